using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Z.BulkOperations;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using VareImportLev = form_library.VareImportLev;
namespace Landaro.Vare
{
    /// <summary>
    /// Holds the whole import in instance fields: the toolbar, grid and button handlers fill them
    /// and the background worker reads them. These are the queue table, the per-file settings
    /// tables, the in-memory product cache and the current Entity Framework context. A run starts
    /// from the add tool, which disables the form. It ends in the completion handler, which
    /// re-enables the form after a successful run and re-enables the wait form's owner in every
    /// case.
    /// </summary>
    public class VareImportLev_EF : Form
    {
        #region wait form and time variable
        /// <summary>
        /// Created in the load handler and again by the add tool for each run. The completion
        /// handler reads its Owner to undo the disabling and then disposes it, so it must have been
        /// shown with an owner before the worker finishes.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        /// <summary>
        /// Set by the add tool just before the worker starts. The completion handler subtracts it
        /// from _endTime to show the time the run took.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;

        /// <summary>
        /// Replaced by a new context for each queued file and each chunk; the last one is disposed
        /// when the worker ends.
        /// </summary>
        private LandaroInventoryEntities InventoryContext = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "VareImportLev_EF"));
        /// <summary>
        /// Template for new products and source of the fallback group. It starts as an empty
        /// instance and is replaced from the cached product list for each queued entry that names a
        /// default number. An entry with no default number keeps whatever the previous entry set.
        /// </summary>
        Landaro.Utilities.EF.Vare DefaultItem = new Landaro.Utilities.EF.Vare();
        /// <summary>
        /// Groups of the active company. They are reloaded with the product cache at the start of
        /// each run and cleared at its end. The mapping resolves the group column against this
        /// list, first by name and then by number.
        /// </summary>
        List<VARGRP> ItemGroups = new List<VARGRP>();


        /// <summary>
        /// Every product of the active company as loaded at the start of a run, plus each product
        /// created during it. Lookups fall back to scanning it, and the default item is found in
        /// it.
        /// </summary>
        List<Landaro.Utilities.EF.Vare> FullProductList = new List<Landaro.Utilities.EF.Vare>();
        /// <summary>
        /// From here on there is one list per first character of the product number: the letters A
        /// to Z in both cases, the three Danish letters and the ten digits. Additions and lookups
        /// use the same first-character switch, so a product is kept in the list that a later
        /// lookup of its number scans.
        /// </summary>
        List<Landaro.Utilities.EF.Vare> FullStartsWithA = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithB = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithC = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithD = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithE = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithF = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithG = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithH = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithI = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithJ = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithK = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithL = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithM = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithN = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithO = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithP = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithQ = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithR = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithS = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithT = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithU = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithV = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithW = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithX = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithY = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithZ = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithAE = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithOE = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWithAA = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith0 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith1 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith2 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith3 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith4 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith5 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith6 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith7 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith8 = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.Vare> FullStartsWith9 = new List<Landaro.Utilities.EF.Vare>();



        /// <summary>
        /// Lower-cased product numbers of the active company, used as a quick existence test before
        /// scanning any list.
        /// </summary>
        HashSet<string> FullItemNoList = new HashSet<string>();

        /// <summary>
        /// Lower-cased numbers of products created in the current chunk's context; reset after each
        /// save.
        /// </summary>
        List<string> CurrentLoopAdded = new List<string>();







        /// <summary>
        /// Filled by ReadXml from the definition's action settings blob. When that read leaves it
        /// empty, the file of that entry is not read and a message is shown instead.
        /// </summary>
        private DataTable _dtHandling = new DataTable();
        /// <summary>
        /// Validation failures of the whole run, one row per failing value with the value, the
        /// message and the time. The columns are added in the load handler.
        /// </summary>
        private DataTable _dtNotValVare = new DataTable();
        /// <summary>
        /// Import definitions of the product type, bound to the definition combo. The add-to-list
        /// button copies the blobs, the file type and the default number from its active row into
        /// the queue.
        /// </summary>
        private DataTable _dtImportDef = new DataTable();
        /// <summary>
        /// Settings of the queued entry being processed, replaced for each entry. Row 0 holds the
        /// separator type, the header option and the decimal separator, and a file is read only
        /// when this row exists. The mapping reads the decimal separator from the same row.
        /// </summary>
        private DataTable _dtFileSetting = new DataTable();
        /// <summary>
        /// Rows read from the queued file, replaced for each entry. The table is collapsed to one
        /// row per product number and, when the file has headers, its first row is removed before
        /// the rows are mapped.
        /// </summary>
        private DataTable dt_file_products = new DataTable();
        /// <summary>
        /// Filled from each queued entry's definition; only settings with a target field and
        /// transfer flag are applied.
        /// </summary>
        private List<Vare.ColumnSettings> ColumnSettings_list = new List<ColumnSettings>();
        #endregion
        #region InitializeComponent
        /// <summary>
        /// The worker that runs DoWork. Its ReportProgress calls carry the text that the progress
        /// handler puts on the wait form.
        /// </summary>
        public BackgroundWorker bg = new BackgroundWorker();
        /// <summary>
        /// Key of the tool that started the run. DoWork, the progress handler and the completion
        /// handler act only when it is "add", so it is set before RunWorkerAsync.
        /// </summary>
        public string _workerType = "";
        /// <summary>
        /// Used only for its type, to build the action list from the enum in the load handler.
        /// </summary>
        private ImportAction _importAction = ImportAction.Unselected;

        /// <summary>
        /// Action list built from the enum. After the load handler removes two IDs, it backs the
        /// action combo, whose value is stored in each queued row.
        /// </summary>
        private DataTable _dtImportAction = new DataTable();
        /// <summary>
        /// Reused for every blob the worker reads. Each read replaces it with a new stream over
        /// that blob's bytes.
        /// </summary>
        private MemoryStream SettingStream = new MemoryStream();

        /// <summary>
        /// The queue behind the grid. Each row keeps the text shown for supplier, file and action
        /// next to the value the worker uses. It also holds copies of the definition's settings
        /// blob, definition blob, file type and default product number.
        /// </summary>
        private DataTable dt_import_list = new DataTable();

        /// <summary>
        /// Reset at the start of each run and set when any queued file logs failed lines. The
        /// completion handler then adds the PriceImport log folder to its final message.
        /// </summary>
        private bool import_has_error = false;
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel VareImportLev_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLev_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLev_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLev_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareImportLev_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_import_list;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLevValgt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbImportAction;
        private Infragistics.Win.Misc.UltraButton btn_add_to_list;

        /// <summary>
        /// Builds the controls, applies the shared control style, copies the application path to
        /// the menu cache, sets the language prefix and creates this screen's menu tab on the
        /// toolbar manager. Data is loaded later, in the load handler.
        /// </summary>
        public VareImportLev_EF()
        {

            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            Landaro.Functions.MenuClass.CreateTab("VareImportLev", ultraToolbarsManager1);
        }

        #endregion InitializeComponent

        /// <summary>
        /// Prepares the screen under a small wait form. list_has_row runs before the grid is bound,
        /// while the grid has no rows, so the add tool starts disabled until a file is queued.
        /// </summary>
        private void VareImportLev_Load(object sender, EventArgs e)
        {

            // Lets the form see key presses before the focused control does, so the general
            // shortcuts in the form's KeyDown handler work from any control.
            KeyPreview = true;
            // Initialize the AddLicense 
            Z.BulkOperations.LicenseManager.AddLicense("<LICENSE_NAME>", "<LICENSE_KEY>");
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Scenic;

            list_has_row();

            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Vareimport (Leverandør) ]..");
            try
            {
                // The action list is built from the import action enum. IDs 0 and 3 are deleted
                // and AcceptChanges removes them for good, so they cannot be chosen.
                _dtImportAction = Landaro.Utilities.SystemEnums.EnumToDataTable(_importAction.GetType());

                // The queue table is created here with its columns and then bound to the grid. The
                // worker reads the supplier text and the value columns, the two blob columns, the
                // file type and DefaultVareNr. The grid layout handler shows only the four text
                // columns.
                dt_import_list = new DataTable("Import_list");
                dt_import_list.Columns.Add("supplier", typeof(string));
                dt_import_list.Columns.Add("supplier_value", typeof(string));

                dt_import_list.Columns.Add("file_to_import", typeof(string));
                dt_import_list.Columns.Add("file_to_import_value", typeof(string));

                dt_import_list.Columns.Add("action", typeof(string));
                dt_import_list.Columns.Add("action_value", typeof(string));

                dt_import_list.Columns.Add("has_run", typeof(string));

                dt_import_list.Columns.Add("ImportSettingFile", typeof(byte[]));
                dt_import_list.Columns.Add("ImportFileType", typeof(string));
                dt_import_list.Columns.Add("ImportDefFile", typeof(byte[]));
                dt_import_list.Columns.Add("DefaultVareNr", typeof(string));

                // Binding the table lets the grid layout handler run, and that handler hides every
                // column except supplier, file, action and has-run.
                grid_import_list.DataSource = dt_import_list;


                DataRow[] dr_remove2 = _dtImportAction.Select("ID= '" + ((int)ImportAction.Insert).ToString() + "' ");


                for (int i = 0; i < _dtImportAction.Rows.Count; i++)
                {
                    // Rows are marked deleted rather than removed, so the loop's row count and
                    // indexes stay valid while iterating.
                    if ((_dtImportAction.Rows[i]["ID"].ToString() == "0") || (_dtImportAction.Rows[i]["ID"].ToString() == "3"))
                    { _dtImportAction.Rows[i].Delete(); }
                }
                _dtImportAction.AcceptChanges();
                // The combo shows the enum description, and its value is the enum ID. That value
                // is stored as action_value in the queued row, and the worker casts it back to the
                // enum.
                cbImportAction.DataSource = _dtImportAction;
                cbImportAction.DisplayMember = "Description";
                cbImportAction.ValueMember = "ID";
                // Preselects the first action left after the removal.
                cbImportAction.SelectedIndex = 0;


                // Only definitions of the product import type are offered, sorted by name.
                _dtImportDef = DBImportDefFunc.GetImportDefByType((int)ImportFileTypes.VARE, "Name");
                // The combo's value is the definition Id, and its active row supplies the blobs. A
                // queued entry therefore depends on the row that was selected when it was added.
                cbLevValgt.DataSource = _dtImportDef;
                cbLevValgt.DisplayMember = "Name";
                cbLevValgt.ValueMember = "Id";

                // Collects validation failures across all queued files; the completion handler
                // writes them to a log.
                _dtNotValVare.Columns.Add("VarNr", typeof(string));
                _dtNotValVare.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValVare.Columns.Add("Date", typeof(DateTime));

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            }
            catch (Exception fe)
            {
                // A failure during loading shows its message and still closes and disposes the
                // wait form. The screen then opens with whatever was set before the failure.
                LandaroMessageBox.Show("Error: " + fe.Message);
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]");
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }



        #region buLoadFileName_Click
        /// <summary>
        /// The chosen path is written even when the dialog is cancelled, which leaves an empty text
        /// box.
        /// </summary>
        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.ShowDialog(this);
            tbFileName.Text = openFileDialog1.FileName;
        }
        #endregion
        #region VareImportLev_KeyDown
        /// <summary>
        /// Passes the form name and the key event to the shared shortcut handler. KeyPreview, set
        /// in the load handler, routes keys here first.
        /// </summary>
        private void VareImportLev_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts shortcut = new shortcuts();
            shortcut.name = Name;
            shortcut.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcut);
        }


        #endregion

        /// <summary>
        /// Checks a file row before mapping. The product number may be at most 20 characters, and
        /// StdKost and StdSalg must parse as decimals in the current culture, with an empty value
        /// treated as 0. Every failure adds a line to the not-valid table, which is written to a
        /// log when the run completes. Only mapped settings with a target field are checked.
        /// </summary>
        private bool val_import_product(DataRow _drFrom, List<ColumnSettings> SettingCollumn, string product_no)
        {
            // Starts true and is only ever set to false, so the loop checks every mapped column
            // and records each failure, not just the first.
            bool retVal = true;
            foreach (ColumnSettings _setting in SettingCollumn)
            {
                string ToFeltNavn = _setting.ToFeltNavn;
                bool DoAction = _setting.DataToColoumn;
                // The single & evaluates both operands. A setting is checked only when it has a
                // non-empty target field and its transfer flag is set.
                if ((ToFeltNavn != "") & DoAction)
                {
                    // A setting whose source column is not in the file is skipped without
                    // recording a failure.
                    if (_drFrom.Table.Columns.Contains(_setting.FromFeltNavn))
                    {
                        string _value = _drFrom[_setting.FromFeltNavn].ToString();

                        if (ToFeltNavn.ToLower() == "varenr")
                        {
                            // The parameter is overwritten with this row's number. Messages from
                            // columns checked after the product number column show this number,
                            // while messages from columns checked before it show the number passed
                            // by the caller.
                            product_no = _drFrom[_setting.FromFeltNavn].ToString();
                            // The length test uses the untrimmed cell text.
                            if (_drFrom[_setting.FromFeltNavn].ToString().Length > 20)
                            {
                                retVal = false;
                                _dtNotValVare.Rows.Add(_drFrom[_setting.FromFeltNavn].ToString(), "(" + product_no + ") --- VarNr er over 20 char --- ", DateTime.Now);
                            }
                        }
                        else if (ToFeltNavn.ToLower() == "StdKost".ToLower() || ToFeltNavn.ToLower() == "StdSalg".ToLower())
                        {
                            string str_replaceValue = Convert.ToString(_drFrom[_setting.FromFeltNavn]);
                            // An empty cost or price counts as 0 and so passes validation.
                            if (string.IsNullOrEmpty(str_replaceValue)) str_replaceValue = "0";
                            decimal decimal_replaceValue;
                            // Parsing uses the current culture and does not replace separators,
                            // unlike the mapping step.
                            if (!decimal.TryParse(str_replaceValue, out decimal_replaceValue))
                            {
                                retVal = false;
                                _dtNotValVare.Rows.Add(_drFrom[_setting.FromFeltNavn].ToString(), "(" + product_no + ") --- " + ToFeltNavn + " er ikke decimal --- ", DateTime.Now);
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Validates a row and then copies each mapped column onto the product. Returns false for a
        /// null product, a failed validation or any exception during mapping. The product number
        /// column is never copied, so the number used for the lookup stays on the entity.
        /// </summary>
        private bool DataFromFileToDataRow_list(DataRow _drFromFile, Landaro.Utilities.EF.Vare _product, List<ColumnSettings> SettingCollumn, DataTable _dtFileSetting)
        {
            // Starts false, so a null product returns false without validation and without any
            // field being touched.
            bool retVal = false;
            if (_product != null)
            {
                // The product's current number is passed only as text for validation messages.
                retVal = val_import_product(_drFromFile, SettingCollumn, _product.VareNr);

                if (retVal)
                {
                    // Holds a step marker, which the catch block copies into a local. The marker
                    // is not returned.
                    string where = "";
                    try
                    {
                        // Settings are applied in list order. When two settings target the same
                        // plain property, the later one is applied last.
                        foreach (ColumnSettings _setting in SettingCollumn)
                        {
                            // Settings whose source column is missing from the file are skipped,
                            // so a definition may name more columns than a given file has.
                            if (_drFromFile.Table.Columns.Contains(_setting.FromFeltNavn))
                            {
                                where = "1";
                                string FromFeltNavn = _setting.FromFeltNavn;
                                string ToFeltNavn = _setting.ToFeltNavn;
                                string FromFeltValue = Convert.ToString(_drFromFile[_setting.FromFeltNavn]);
                                where = "2";
                                // Only settings with a target field and the transfer flag set
                                // change the product.
                                if (_setting.ToFeltNavn != "" && _setting.DataToColoumn)
                                {
                                    where = "3";

                                    object inp_value = _drFromFile[FromFeltNavn];
                                    // Convert.ToString turns DBNull into an empty string. An empty
                                    // cell therefore writes empty text to a text property and
                                    // leaves decimal and int properties unchanged. It sets a bool
                                    // property to false and a date property to DateTime.MinValue.
                                    string str_replaceValue = Convert.ToString(inp_value);

                                    // A group is matched first by name and then, if the text is a
                                    // whole number, by group number. If neither matches, the group
                                    // already on the product is kept.
                                    if (_setting.ToFeltNavn.ToLower() == "gruppe")
                                    {
                                        int int_replaceValue;

                                        // Name matching is exact and case-sensitive. Example: with
                                        // a group named Tools numbered 12, the text Tools or 12
                                        // sets Gruppe to 12. The text tools matches neither by
                                        // name nor as a number, so the product keeps its group.
                                        VARGRP groupToGet = ItemGroups.Where(w => w.Navn == FromFeltValue).FirstOrDefault();
                                        if (groupToGet == null && int.TryParse(str_replaceValue, out int_replaceValue))
                                            groupToGet = ItemGroups.Where(w => w.GruppeNr == int_replaceValue).FirstOrDefault();

                                        // When no group matches, Gruppe is left as it was, so a
                                        // new product keeps the group it got from the default
                                        // item.
                                        if (groupToGet != null) _product.Gruppe = groupToGet.GruppeNr;
                                    }
                                    else if (_setting.ToFeltNavn.ToLower() == "note")
                                    {
                                        where = "4.2";
                                        // [Date] is replaced with today's date in dd.MM.yyyy form
                                        // and [user] with the current user's name. Both
                                        // placeholders are case-sensitive.
                                        str_replaceValue = str_replaceValue.ToString()
                                          .Replace("[Date]", DateTime.Now.ToString("dd.MM.yyyy"))
                                          .Replace("[user]", GlobalVar._CurrentUser);
                                        // The note is replaced, not added to.
                                        _product.note = str_replaceValue;
                                    }
                                    else if (_setting.ToFeltNavn.ToLower() == "navn")
                                    {
                                        where = "4.3";
                                        // The file name replaces the product name only when the
                                        // replace-name setting is on. Otherwise it fills in only
                                        // an empty name.
                                        if (Parameters.inventory_settings.import_replace_productname || (!Parameters.inventory_settings.import_replace_productname && string.IsNullOrEmpty(_product.Navn)))
                                            _product.Navn = str_replaceValue;
                                    }
                                    else if (_setting.ToFeltNavn.ToLower() == "varenr")
                                    {
                                        where = "4.4";
                                        //Don't to anything, we don't want the value in the file to overwrite the looked up value
                                    }
                                    else
                                    {
                                        where = "5";
                                        // GetProperty matches the target field name exactly,
                                        // including case. A name that matches no property gives
                                        // null, reading its type below then throws, and the catch
                                        // block ends mapping for the row.
                                        PropertyInfo propertyInfo = _product.GetType().GetProperty(_setting.ToFeltNavn);
                                        Type PropType;
                                        // The target type is read from the property type name. A
                                        // nullable property such as Nullable<Decimal> also
                                        // contains "Decimal" and maps to decimal. "Int" matches
                                        // any type name containing it. Any other type is written
                                        // as a string.
                                        if (propertyInfo.PropertyType.FullName.Contains("Decimal")) PropType = typeof(decimal);
                                        else if (propertyInfo.PropertyType.FullName.Contains("Int")) PropType = typeof(int);
                                        else if (propertyInfo.PropertyType.FullName.Contains("Boolean")) PropType = typeof(bool);
                                        else if (propertyInfo.PropertyType.FullName.Contains("DateTime")) PropType = typeof(DateTime);
                                        else PropType = typeof(string);

                                        where = "6";

                                        if (PropType == typeof(decimal))
                                        {
                                            // When the definition states "." as the decimal
                                            // separator, dots are turned into the current culture's
                                            // decimal separator before parsing. Example: "12.50"
                                            // reads as 12.50. With any other setting the text is
                                            // parsed as it stands.
                                            if (_dtFileSetting.Rows[0]["DecimalSeperator"].ToString() == ".")
                                            {
                                                // Example: with "." as the stated separator and a
                                                // culture that uses ",", the text 12.50 becomes
                                                // 12,50 before it is parsed.
                                                if (_drFromFile[FromFeltNavn].ToString().Contains("."))
                                                    str_replaceValue = str_replaceValue.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                            }

                                            decimal decimal_replaceValue;
                                            // A value that does not parse leaves the property
                                            // unchanged rather than failing the row.
                                            if (decimal.TryParse(str_replaceValue, out decimal_replaceValue))
                                                propertyInfo.SetValue(_product, decimal_replaceValue, null);
                                        }
                                        else if (PropType == typeof(int))
                                        {
                                            int int_replaceValue;
                                            // int.TryParse with default styles accepts no decimal
                                            // part, so the text 12.0 leaves an int property
                                            // unchanged.
                                            if (int.TryParse(str_replaceValue, out int_replaceValue))
                                                propertyInfo.SetValue(_product, int_replaceValue, null);
                                        }
                                        else if (PropType == typeof(string))
                                        {
                                            // Any type not recognised above receives the raw text.
                                            // A property of another non-string type makes SetValue
                                            // throw, which fails the row.
                                            propertyInfo.SetValue(_product, str_replaceValue, null);
                                        }
                                        else if (PropType == typeof(bool))
                                        {
                                            // "1" and "0" are accepted as true and false. Any
                                            // other text that bool.TryParse rejects sets the
                                            // property to false.
                                            if (str_replaceValue == "1") str_replaceValue = "true";
                                            else if (str_replaceValue == "0") str_replaceValue = "false";
                                            bool.TryParse(str_replaceValue, out bool bool_replaceValue);
                                            propertyInfo.SetValue(_product, bool_replaceValue, null);
                                        }
                                        else if (PropType == typeof(DateTime))
                                        {
                                            // A date that does not parse is written as
                                            // DateTime.MinValue, because TryParse sets its out
                                            // value to that on failure.
                                            DateTime.TryParse(str_replaceValue, out DateTime date_replaceValue);
                                            propertyInfo.SetValue(_product, date_replaceValue, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
#pragma warning disable RCS1075 // Avoid empty catch clause that catches System.Exception.
                        // Any exception makes the row fail, but values set before it stay on the
                        // product object. The caller's create path detaches such a product from
                        // the context.
                        string error_pos = where;
#pragma warning restore RCS1075 // Avoid empty catch clause that catches System.Exception.
                        retVal = false;
                    }
                }
            }
            return retVal;
        }



        /// <summary>
        /// Earlier form of the mapping. It takes the target type from the current value of the
        /// property rather than its declared type, so a property that is currently null is treated
        /// as a string. Unlike the newer form, it does not skip the product number column and does
        /// not check that the source column exists.
        /// </summary>
        private bool DataFromFileToDataRow_list_Org(DataRow _drFromFile, Landaro.Utilities.EF.Vare _product, List<ColumnSettings> SettingCollumn, DataTable _dtFileSetting)
        {
            bool retVal = val_import_product(_drFromFile, SettingCollumn, _product.VareNr);
            if (retVal)
            {
                string where = "";
                try
                {
                    foreach (ColumnSettings _setting in SettingCollumn)
                    {
                        where = "1";
                        string FromFeltNavn = _setting.FromFeltNavn;
                        string ToFeltNavn = _setting.ToFeltNavn;
                        string FromFeltValue = Convert.ToString(_drFromFile[_setting.FromFeltNavn]);
                        where = "2";
                        if (_setting.ToFeltNavn != "" && _setting.DataToColoumn)
                        {
                            where = "3";

                            object inp_value = _drFromFile[FromFeltNavn];
                            string str_replaceValue = Convert.ToString(inp_value);

                            if (_setting.ToFeltNavn.ToLower() == "gruppe")
                            {
                                int int_replaceValue;

                                Landaro.Utilities.EF.VARGRP groupToGet = ItemGroups.Where(w => w.Navn == FromFeltValue).FirstOrDefault();
                                if (groupToGet == null && int.TryParse(str_replaceValue, out int_replaceValue))
                                    groupToGet = ItemGroups.Where(w => w.GruppeNr == int_replaceValue).FirstOrDefault();

                                if (groupToGet != null) _product.Gruppe = groupToGet.GruppeNr;
                            }
                            else if (_setting.ToFeltNavn.ToLower() == "note")
                            {
                                where = "4.2";
                                str_replaceValue = str_replaceValue.ToString()
                                  .Replace("[Date]", DateTime.Now.ToString("dd.MM.yyyy"))
                                  .Replace("[user]", GlobalVar._CurrentUser);
                                _product.note = str_replaceValue;
                            }
                            else if (_setting.ToFeltNavn.ToLower() == "navn")
                            {
                                where = "4.3";
                                if (Parameters.inventory_settings.import_replace_productname || ((!Parameters.inventory_settings.import_replace_productname) && String.IsNullOrEmpty(_product.Navn)))
                                    _product.Navn = str_replaceValue;
                            }
                            else
                            {
                                where = "5";
                                PropertyInfo propertyInfo = _product.GetType().GetProperty(_setting.ToFeltNavn);
                                object thisVal = _product.GetType().GetProperties().Where(prop => prop.Name == _setting.ToFeltNavn).Select(p => p.GetValue(_product, null)).FirstOrDefault();
                                Type PropType;
                                // With a null current value the text is written directly, whatever
                                // the declared type of the property.
                                if (thisVal == null) PropType = typeof(string);
                                else PropType = thisVal.GetType();
                                where = "6";
                                if (PropType == typeof(decimal))
                                {
                                    if (_dtFileSetting.Rows[0]["DecimalSeperator"].ToString() == ".")
                                    {
                                        if (_drFromFile[FromFeltNavn].ToString().Contains("."))
                                            str_replaceValue = str_replaceValue.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    }

                                    decimal decimal_replaceValue;
                                    if (decimal.TryParse(str_replaceValue, out decimal_replaceValue))
                                    {
                                        propertyInfo.SetValue(_product, decimal_replaceValue, null);
                                    }
                                }
                                else if (PropType == typeof(int))
                                {
                                    int int_replaceValue;
                                    if (Int32.TryParse(str_replaceValue, out int_replaceValue))
                                    {
                                        propertyInfo.SetValue(_product, int_replaceValue, null);
                                    }
                                }
                                else if (PropType == typeof(string))
                                {
                                    propertyInfo.SetValue(_product, str_replaceValue, null);
                                }
                                else if (PropType == typeof(bool))
                                {
                                    Boolean.TryParse(str_replaceValue, out bool bool_replaceValue);
                                    propertyInfo.SetValue(_product, bool_replaceValue, null);
                                }
                                else if (PropType == typeof(DateTime))
                                {
                                    DateTime.TryParse(str_replaceValue, out DateTime date_replaceValue);
                                    propertyInfo.SetValue(_product, date_replaceValue, null);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    string error_pos = where;
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Fills a new product from the default item, with fixed zeros for stock, prices and
        /// counters. Creation and modification stamps use the current user and time. Dates on the
        /// default item that are missing or not later than 2000-01-01 are set to that date, which
        /// gives the floor for last-purchase, last-sale and count dates.
        /// </summary>
        private void set_insert_default(Landaro.Utilities.EF.Vare _newRow, string ThisItemNo)
        {
            DateTime minDate = new DateTime(2000, 1, 1);

            // The name and barcodes start empty. Because the name is empty, a mapped name column
            // fills it even when the replace-name setting is off.
            _newRow.Navn = "";
            // Null defaults on the template item become 0, false or 0.00 so non-nullable columns
            // are always filled.
            _newRow.Gruppe = DefaultItem.Gruppe ?? 0;
            _newRow.Barcode = "";
            _newRow.BarcodeKolli = "";
            _newRow.VareMrk = DefaultItem.VareMrk;
            _newRow.Enhedkøb = DefaultItem.Enhedkøb;
            // Purchase pack size and factor are always 1 regardless of the default item.
            _newRow.Kollikøb = 1.00m;
            _newRow.Faktorkøb = 1.00m;
            _newRow.Kobsmomskode = DefaultItem.Kobsmomskode ?? 0;
            _newRow.Enhedsalg = DefaultItem.Enhedsalg;
            _newRow.Kollisalg = DefaultItem.Kollisalg ?? 0.00m;
            _newRow.Faktorsalg = DefaultItem.Faktorsalg ?? 0.00m;
            _newRow.Salgsmomskode = DefaultItem.Salgsmomskode ?? 0;
            // Rettet and the creation and change stamps each read the clock when this runs, so
            // products created in one run carry slightly different times.
            _newRow.Rettet = DateTime.Now;
            _newRow.Slettemarkeret = DefaultItem.Slettemarkeret ?? false;
            _newRow.Lokation = DefaultItem.Lokation;
            _newRow.Lagerkode = DefaultItem.Lagerkode ?? 0;
            _newRow.VareType = DefaultItem.VareType ?? 0;
            _newRow.BatchKode = DefaultItem.BatchKode ?? 0;
            _newRow.SerieNrKode = DefaultItem.SerieNrKode ?? 0;
            _newRow.VisPopupBem = DefaultItem.VisPopupBem ?? false;
            _newRow.PopupBem = DefaultItem.PopupBem;
            _newRow.ToldPosition = DefaultItem.ToldPosition;
            _newRow.SupplerendeEnheder = DefaultItem.SupplerendeEnheder ?? 0.00m;
            _newRow.Transportmaade = DefaultItem.Transportmaade;
            _newRow.VaegtPrEnhed = DefaultItem.VaegtPrEnhed;
            _newRow.Beholdning = 0.00m;
            _newRow.DoRecalc = DefaultItem.DoRecalc ?? false;
            _newRow.Minimum = 0.00m;
            _newRow.Maximum = 0.00m;
            // The sales price is fixed at 0, while the cost prices and the mark-up come from the
            // default item. A file without a sales price column therefore creates products priced
            // at 0.
            _newRow.StdSalg = 0.00m;
            _newRow.StdAvance = DefaultItem.StdAvance ?? 0.00m;
            _newRow.Avanceberegn = DefaultItem.Avanceberegn ?? false;
            _newRow.Kostmetode = DefaultItem.Kostmetode ?? 0;
            _newRow.StdKost = DefaultItem.StdKost ?? 0.00m;
            _newRow.Sidstekost = DefaultItem.Sidstekost ?? 0.00m;
            _newRow.StdKostDiscount = DefaultItem.StdKostDiscount ?? 0.00m;
            _newRow.Iordre_Køb = 0.00m;
            _newRow.Modtaget_Køb = 0.00m;
            _newRow.Reserveret_Salg = 0.00m;
            _newRow.Udleveret_Salg = 0.00m;
            _newRow.DisponibelBeholdning = 0.00m;
            _newRow.excise_tax = DefaultItem.excise_tax ?? 0.00m;
            _newRow.AvanceGroupId = DefaultItem.AvanceGroupId ?? 0;
            _newRow.is_active = DefaultItem.is_active ?? false;
            _newRow.show_in_POS = DefaultItem.show_in_POS ?? 0;
            _newRow.show_in_webshop = DefaultItem.show_in_webshop ?? 0;
            _newRow.show_on_mobilapp = DefaultItem.show_on_mobilapp ?? 0;
            _newRow.negativ_sale_POS = DefaultItem.negativ_sale_POS ?? 0;
            _newRow.mobil_id = "";
            _newRow.c_date = DateTime.Now;
            // Created-by and changed-by both take the id of the logged-in user.
            _newRow.c_by = GlobalVar._CurrentUserId;
            _newRow.m_date = DateTime.Now;
            _newRow.m_by = GlobalVar._CurrentUserId;

            _newRow.Sidstekobsdato = (DefaultItem.Sidstekobsdato.HasValue && DefaultItem.Sidstekobsdato > minDate) ? DefaultItem.Sidstekobsdato.Value : minDate;
            _newRow.Sidstesalgsdato = (DefaultItem.Sidstesalgsdato.HasValue && DefaultItem.Sidstesalgsdato > minDate) ? DefaultItem.Sidstesalgsdato.Value : minDate;
            _newRow.OptaltDato = (DefaultItem.OptaltDato.HasValue && DefaultItem.OptaltDato > minDate) ? DefaultItem.OptaltDato.Value : minDate;
        }

        /// <summary>
        /// Processes every queued row in the grid in order. For each row it reads the file and
        /// definition, maps rows to products and saves in chunks of 2500. Rows that could not be
        /// written are logged to a PriceImport log. All failures inside are swallowed, and the
        /// caches are cleared in finally.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            // Holds only the final progress text. DoWork does not set a result for the completion
            // handler.
            object returnValue = "";

            // Only the add job does any work. Any other worker type ends at once with nothing
            // done.
            if (_workerType == "add")
            {
                try
                {
                    // Progress is sent as text in the user state with a percentage of 0. The
                    // progress handler puts the text on the wait form.
                    bg.ReportProgress(0, ("Henter hele produktkartotek"));

                    // The product and group caches are loaded once for all queued files. Products
                    // created by an earlier file are added to them, so later files see those
                    // products as existing.
                    LoopListsCreate();
                    // The error flag is reset once per run, so failed lines of any queued file
                    // reach the completion message.
                    import_has_error = false;

                    // Walks the data rows of the grid's only band, one queued file per row, in the
                    // grid's row order.
                    UltraGridBand band = grid_import_list.DisplayLayout.Bands[0];
                    foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                    {
                        // Each queued file gets its own context, with automatic change detection
                        // off so thousands of added or attached entities do not slow every call.
                        InventoryContext = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "bg_DoWork"));
                        InventoryContext.Configuration.AutoDetectChangesEnabled = false;
                        bg.ReportProgress(0, ("Henter import indstillinger"));
                        string ImportFiDefId_value = row.Cells["supplier_value"].Value.ToString();
                        string ImportFiDefId_text = row.Cells["supplier"].Value.ToString();
                        string file_to_import_value = row.Cells["file_to_import_value"].Value.ToString();
                        // A value that does not parse leaves 0 in action_value.
                        Int32.TryParse(row.Cells["action_value"].Value.ToString(), out int action_value);
                        byte[] impdef = null;
                        // Definition blobs may be DBNull in the queued row. Then no settings or
                        // column mappings are read, and the file is skipped by the check below.
                        if (!(row.Cells["ImportDefFile"].Value == DBNull.Value))
                            impdef = (byte[])row.Cells["ImportDefFile"].Value;
                        byte[] SettingStreamByteArray = null;
                        // The settings blob is read the same way. Without it no settings row
                        // exists, and the file of this entry is not read.
                        if (!(row.Cells["ImportSettingFile"].Value == DBNull.Value))
                            SettingStreamByteArray = (byte[])row.Cells["ImportSettingFile"].Value;
                        Int32.TryParse(row.Cells["ImportFileType"].Value.ToString(), out int ImportFileType);
                        string DefaultItemNo = row.Cells["DefaultVareNr"].Value.ToString();
                        // ";" is the separator used when the definition gives none or an unknown
                        // type. It is also the separator used to join failed rows in the error
                        // log.
                        string _fileSeparator = ";";
                        int _configSeparator;

                        bg.ReportProgress(0, ("Henter linjer fra Importfilen"));
                        // The stored ID is cast back to the enum. The action then decides, row by
                        // row below, whether products are created, updated or both.
                        ImportAction importAction = (ImportAction)action_value;


                        bool _bReadNumbers = true;
                        // Both flags default to true and are overwritten from the settings row
                        // when one exists. bool.TryParse writes false when the text is not a
                        // boolean, so a missing or unreadable header option turns header removal
                        // off.
                        bool _bColumnHeaders = true;

                        // Both tables are renewed for each entry. An entry whose file is not read
                        // keeps an empty file table and fails the row-count test further down.
                        _dtFileSetting = new DataTable();
                        dt_file_products = new DataTable();
                        if (SettingStreamByteArray != null)
                        {
                            byte[] byteArray = SettingStreamByteArray;
                            SettingStream = new MemoryStream(byteArray);
                            // ReadXml builds the table's schema and rows from the blob.
                            _dtFileSetting.ReadXml(SettingStream);


                            // An empty settings table means the definition is incomplete. A
                            // message is shown and the file is not read.
                            if (_dtFileSetting.Rows.Count == 0)
                            { LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
                            else
                            {
                                if (_dtFileSetting.Rows.Count > 0)
                                {

                                    // The separator type is read as an integer and compared with
                                    // the file-type enum values.
                                    Int32.TryParse(_dtFileSetting.Rows[0]["TypeSCV"].ToString(), out _configSeparator);

                                    if (_configSeparator == (int)ConvertFileTypes.Comma)
                                        _fileSeparator = ",";
                                    else if (_configSeparator == (int)ConvertFileTypes.SemiColon)
                                        _fileSeparator = ";";
                                    else if (_configSeparator == (int)ConvertFileTypes.Tab)
                                        _fileSeparator = "\t";

                                    string _codePage = _dtFileSetting.Rows[0]["CodePage"].ToString();
                                    string _cffio = _dtFileSetting.Rows[0]["FileNameToRead"].ToString();
                                    string _crftt = _dtFileSetting.Rows[0]["ReadToTable"].ToString();

                                    bool.TryParse(_dtFileSetting.Rows[0]["ParseNumbers"].ToString(), out _bReadNumbers);
                                    bool.TryParse(_dtFileSetting.Rows[0]["ColumnHeaders"].ToString(), out _bColumnHeaders);
                                }

                                // When action settings are present they are read into the handling
                                // table before the file is read. The file is parsed only for
                                // definitions of the product import type.
                                if (!(_dtFileSetting.Rows[0]["ActionSettings"] == System.DBNull.Value))
                                {
                                    // The action settings are a blob stored inside the settings
                                    // table. They are read into the handling table through the
                                    // same stream field.
                                    byte[] actionByteArray = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                                    SettingStream = new MemoryStream(actionByteArray);
                                    _dtHandling.ReadXml(SettingStream);
                                    // An empty handling table stops the file from being read.
                                    // Otherwise the file is read only for product definitions,
                                    // with the settings table describing its format.
                                    if (_dtHandling.Rows.Count == 0) LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    else if (ImportFileType == (int)ImportFileTypes.VARE) dt_file_products = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(file_to_import_value, _dtFileSetting, false, false, false);
                                }
                                else
                                {
                                    // Without action settings the same read is done directly.
                                    if (ImportFileType == (int)ImportFileTypes.VARE) dt_file_products = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(file_to_import_value, _dtFileSetting, false, false, false);

                                }

                            }
                        }

                        // Renewed for each entry. When the entry has no definition blob, the list
                        // stays empty.
                        ColumnSettings_list = new List<ColumnSettings>();
                        if (impdef != null)
                        {
                            byte[] byteArray = impdef;
                            SettingStream = new MemoryStream(byteArray);
                            DataTable _sampleSettingsHead = new DataTable();

                            _sampleSettingsHead.Clear();
                            _sampleSettingsHead.ReadXml(SettingStream);
                            // Column mappings come from the import definition. A setting counts
                            // only if its target field is filled and its transfer flag is true.
                            ColumnSettings_list = gen_ColumnSettings_list(_sampleSettingsHead);

                            // The message is shown after the list is built, and an empty
                            // definition table gives an empty list.
                            if (_sampleSettingsHead.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejler/mangler!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // With no default number, the entry keeps the DefaultItem left by the
                        // previous entry, or the empty instance created with the form for the
                        // first entry.
                        if (DefaultItemNo != "")
                        {
                            // The default item supplies defaults for new products and the fallback
                            // group. It is looked up in the cached product list, so it must belong
                            // to the active company.
                            DefaultItem = FullProductList.Where(w => w.VareNr == DefaultItemNo).FirstOrDefault();
                            // The lookup above is exact and case-sensitive, unlike the case-blind
                            // lookup used for file rows, so the default number must be written as
                            // it is stored.
                            if (DefaultItem == null)
                                LandaroMessageBox.Show("Default varenummer ( " + DefaultItemNo + ") fejler/mangler!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }




                        // A file is processed only when it has rows, has mappings and a default
                        // item was found. Otherwise the queued entry is skipped without further
                        // messages.
                        if (dt_file_products.Rows.Count > 0 && ColumnSettings_list != null && DefaultItem != null)
                        {
                            // Stays empty when no setting maps to VareNr with the transfer flag
                            // set.
                            string product_no_col = "";
                            #region Handling Rules

                            foreach (Vare.ColumnSettings _setting in ColumnSettings_list)
                            {

                                // The product number column is found by an exact, case-sensitive
                                // match on "VareNr".
                                if (_setting.ToFeltNavn == "VareNr" && _setting.DataToColoumn)
                                {
                                    product_no_col = _setting.FromFeltNavn;
                                }
                            }
                            // Collapses the file to one row per product number so a number that
                            // appears twice is created or updated only once. All rows in a group
                            // share the same key, so the descending sort does not choose by
                            // content; the stable sort leaves the first row of each key in file
                            // order. Example: rows A1, B2, A1 become A1, B2, keeping the first A1.
                            dt_file_products = dt_file_products.AsEnumerable()
                                .GroupBy(l => l[product_no_col])
                                .Select(g => g.OrderByDescending(c => c[product_no_col]).FirstOrDefault())
                                .CopyToDataTable();
                            #endregion
                            // The header row is removed only after de-duplication. Groups keep the
                            // order of their first occurrence, so the header's group still comes
                            // first and Skip(1) drops it. This holds unless a product number
                            // equals the header text, in which case that product shares the
                            // header's group.
                            if (_bColumnHeaders && dt_file_products.Rows.Count > 0) dt_file_products = dt_file_products.Rows.Count > 1 ? dt_file_products.AsEnumerable().Skip(1).CopyToDataTable() : dt_file_products.Clone();

                            // currentRowIdx counts rows handled in this file and currentCountIdx
                            // counts rows in the current chunk. chunkModified and chunkInserted
                            // count updates and creations since the last save, and are added to
                            // the two run totals after each save.
                            int currentRowIdx = 0;
                            int currentCountIdx = 0;
                            int currentModified = 0;
                            int currentInserted = 0;
                            int chunkModified = 0;
                            int chunkInserted = 0;

                            int chunkSize = 2500;
                            // Counted after de-duplication and header removal, so chunking and
                            // progress cover only the rows that are mapped.
                            int predicatedRowCount = dt_file_products.Rows.Count;
                            // Integer division runs before the cast, so this is a whole-number
                            // count of full chunks. Example: 6200 rows give 2 chunks and a residue
                            // of 6200 - 2*2500 = 1200.
                            int chunks = (int)Math.Floor((decimal)(predicatedRowCount / chunkSize));
                            int rowResidue = predicatedRowCount - chunks *
                                                    chunkSize;

                            // -1 means the threshold for the current chunk has not been set yet.
                            // It is set on the chunk's first row and reset to -1 after each save.
                            int nSizeToClear = -1;
                            Stopwatch stopwatch = new Stopwatch();


                            bg.ReportProgress(0, ("Kører: " + currentRowIdx.ToString() + " af " + predicatedRowCount.ToString()
                                + Environment.NewLine + "Ændret = " + currentModified.ToString() + " / Oprettet = " + currentInserted.ToString()));

                            // Lines of this file that could not be written, each joined with the
                            // file's separator. They go to a PriceImport log after the last row.
                            List<String> err_list = new List<string>();
                            // File rows counted as created or updated since the last save. They
                            // are kept so that a failed save can log them.
                            List<DataRow> chunkRows = new List<DataRow>();

                            // Renewed for each queued file, together with the new context created
                            // for it.
                            CurrentLoopAdded = new List<string>();

                            // Each row runs inside its own try, so one failing row does not stop
                            // the rest of the file.
                            foreach (DataRow _drFromFile in dt_file_products.Rows)
                            {
                                // Any row that ends with this flag false is copied into the error
                                // log with its original column values.
                                bool write2DB = true;
                                string CurrentvareNr = "";
                                try
                                {
                                    if (currentRowIdx < predicatedRowCount)
                                    {
                                        // At the start of each chunk the save threshold is set to
                                        // the smaller of 2500 and the rows left. That makes the
                                        // last, shorter chunk save on its final row. Example: 6200
                                        // rows give thresholds of 2500, 2500 and 1200.
                                        if (nSizeToClear == -1)
                                        {
                                            // Example: with 2600 rows, the first chunk's threshold
                                            // is 2500. The second threshold, 100, is set when
                                            // currentRowIdx has reached 2500.
                                            if (predicatedRowCount - currentRowIdx > chunkSize)
                                                nSizeToClear = chunkSize;
                                            else
                                                nSizeToClear = predicatedRowCount - currentRowIdx;
                                        }

                                        // Both counters advance before the row is examined, so
                                        // rows that are skipped or fail still count toward the
                                        // chunk threshold and the progress total. Example: in a
                                        // 3-row file the threshold is 3, and the save runs on the
                                        // third row even if the first two were rejected.
                                        currentCountIdx++;

                                        // The counter helper decides how often progress is posted,
                                        // and the text is sent only when it returns true.
                                        if (wait_form.upd_counter(++currentRowIdx, predicatedRowCount, ref _runWaitForm, "Kører: ",
                                            Environment.NewLine + "Ændret = " + currentModified.ToString() + " / Oprettet = " + currentInserted.ToString(), 250, out string progressText))
                                        {
                                            bg.ReportProgress(0, progressText);
                                        }

                                        // If more than one setting targets VareNr, the last one
                                        // wins. The number is trimmed here but not in validation.
                                        foreach (ColumnSettings _setting in ColumnSettings_list)
                                        {
                                            // Example: a cell holding " AB12 " gives the number
                                            // AB12.
                                            if (_setting.ToFeltNavn == "VareNr" && _setting.DataToColoumn)
                                                CurrentvareNr = _drFromFile[_setting.FromFeltNavn].ToString().Trim();
                                        }

                                        // Rows with an empty product number or one longer than 20
                                        // characters are not imported and go to the error log.
                                        if (CurrentvareNr != "" && CurrentvareNr.Length <= 20)
                                        {
                                            #region DefaultVareNr

                                            // The lookup ignores case. Example: the file number
                                            // ab12 finds a stored AB12, and that product is then
                                            // updated rather than created.
                                            Landaro.Utilities.EF.Vare checkIfExist_context = LoopListsGetItem(CurrentvareNr);

                                            // An existing product with no valid group gets the
                                            // default item's group before mapping.
                                            if (checkIfExist_context != null && checkIfExist_context.Gruppe <= 0)
                                                checkIfExist_context.Gruppe = DefaultItem.Gruppe;


                                            // An action other than Create, Insert and Update
                                            // leaves Unselected. The row is then neither created
                                            // nor updated, and it is not logged as failed.
                                            ImportAction actionType = ImportAction.Unselected;
                                            // Create only adds products that do not exist. Insert
                                            // adds missing products and updates existing ones.
                                            // Update only updates.
                                            if (importAction == ImportAction.Create)
                                            {
                                                actionType = ImportAction.Create;
                                            }
                                            else if (importAction == ImportAction.Insert)
                                            {
                                                //Create if not existing, otherwise update
                                                if (checkIfExist_context == null)
                                                    actionType = ImportAction.Create;
                                                else
                                                    actionType = ImportAction.Update;
                                            }
                                            else if (importAction == ImportAction.Update)
                                            {
                                                //Update
                                                actionType = ImportAction.Update;
                                            }
                                            #endregion

                                            #region Update || Insert
                                            if (actionType == ImportAction.Create)
                                            {
                                                // Under Create, a row whose product already exists
                                                // is passed over. It is not counted and, because
                                                // write2DB stays true, it is not logged.
                                                if (checkIfExist_context == null)
                                                {
                                                    try
                                                    {
                                                        Landaro.Utilities.EF.Vare context = new Landaro.Utilities.EF.Vare();
                                                        // The new product gets the active company and the
                                                        // trimmed number before defaults are applied.
                                                        context.Company = GlobalVar.ActiveId;
                                                        context.VareNr = CurrentvareNr;
                                                        // The entity is added to the context before defaults
                                                        // and file values are set. Detecting changes before
                                                        // save picks up those later values.
                                                        InventoryContext.Vare.Add(context);
                                                        // Defaults are set before the file values, so each
                                                        // mapped column overrides its default.
                                                        set_insert_default(context, CurrentvareNr);

                                                        if (DataFromFileToDataRow_list(_drFromFile, context, ColumnSettings_list, _dtFileSetting))
                                                        {
                                                            // A group of -1 after mapping is replaced by the
                                                            // default item's group.
                                                            if (context.Gruppe == -1) context.Gruppe = DefaultItem.Gruppe;
                                                            // The row is counted and kept for the chunk only
                                                            // when mapping succeeded.
                                                            chunkInserted++;
                                                            chunkRows.Add(_drFromFile);

                                                            // The product is cached only when mapping succeeded, so
                                                            // later rows with the same number treat it as
                                                            // existing.
                                                            LoopListsAddItem(context);
                                                        }
                                                        else
                                                        {
                                                            // A product that failed validation or mapping is
                                                            // taken out of the context so it is not saved.
                                                            InventoryContext.Entry(context).State = System.Data.Entity.EntityState.Detached;
                                                            write2DB = false;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                }
                                            }
                                            else if (actionType == ImportAction.Update)
                                            {
                                                try
                                                {
                                                    // Products created in this chunk are already tracked
                                                    // as Added in the current context. Only products not
                                                    // created in this chunk are attached, so an Added
                                                    // entity is not attached a second time.
                                                    if (checkIfExist_context != null && !CurrentLoopAdded.Contains(checkIfExist_context.VareNr.ToLower()))
                                                        InventoryContext.Vare.Attach(checkIfExist_context);

                                                    // Under Update with no existing product, null is
                                                    // passed and mapping returns false. The row is then
                                                    // neither changed nor logged.
                                                    if (DataFromFileToDataRow_list(_drFromFile, checkIfExist_context, ColumnSettings_list, _dtFileSetting))
                                                    {
                                                        // Flags the product for a webshop update. This
                                                        // happens only when the file values were applied.
                                                        checkIfExist_context.webshop_needs_upd = true;
                                                        if (checkIfExist_context.Gruppe == -1) checkIfExist_context.Gruppe = DefaultItem.Gruppe;
                                                        chunkModified++;
                                                        chunkRows.Add(_drFromFile);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                            write2DB = false;

                                        // The chunk is saved once the threshold is reached.
                                        // Counters move from chunk to run totals only here, so
                                        // progress text lags by up to one chunk.
                                        if (currentCountIdx >= nSizeToClear)
                                        {

                                            #region SaveChanges

                                            // Runs on the last row of each chunk, including when
                                            // that row was itself rejected.
                                            try
                                            {
                                                List<DbEntityEntry> addedEntries = InventoryContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                                                List<DbEntityEntry> modifiedEntries = InventoryContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();

                                                bg.ReportProgress(0, ("Kører: " + currentRowIdx.ToString() + " af " + predicatedRowCount.ToString()
                                                    + Environment.NewLine + "Ændret = " + currentModified.ToString() + " / Oprettet = " + currentInserted.ToString() + " [Gemmer til databasen]"));

                                                // Automatic change detection is off on this context.
                                                // Values written through reflection or plain setters
                                                // on attached entities are picked up only by this
                                                // explicit call, so it must run before SaveChanges.
                                                InventoryContext.ChangeTracker.DetectChanges();

                                                bool saveFailed;
                                                int tryNO = 0;
                                                // SaveChanges is retried at most 10 times. Each
                                                // concurrency conflict reloads the conflicting entry
                                                // from the database, which replaces its current
                                                // values with the stored ones, and then retries.
                                                // Single() expects exactly one conflicting entry.
                                                do
                                                {
                                                    tryNO++;
                                                    // After ten failed attempts the loop leaves without
                                                    // an exception, so the catch below does not run for
                                                    // that chunk.
                                                    if (tryNO > 10)
                                                    {
                                                        break;
                                                    }
                                                    saveFailed = false;

                                                    try
                                                    {
                                                        // One SaveChanges call writes every added and
                                                        // changed product of the chunk.
                                                        InventoryContext.SaveChanges();
                                                    }
                                                    catch (DbUpdateConcurrencyException ex)
                                                    {
                                                        // A concurrency conflict marks this attempt as
                                                        // failed. Any other exception leaves the loop and
                                                        // reaches the outer catch.
                                                        saveFailed = true;

                                                        // Reload the conflicting entity from the database and try again
                                                        DbEntityEntry entry = ex.Entries.Single();
                                                        entry.Reload();
                                                    }
                                                } while (saveFailed);
                                            }
                                            catch (Exception)
                                            {
                                                // A failed save marks every row written in that
                                                // chunk as not written, as the whole chunk was in
                                                // that save.
                                                write2DB = false;
                                                // The current row is left out because the write2DB
                                                // test after the row body logs it once.
                                                foreach (DataRow chunkRow in chunkRows.Where(r => r != _drFromFile))
                                                    err_list.Add(String.Join(_fileSeparator, chunkRow.ItemArray.Select(o => o.ToString())));
                                            }
                                            // A new context is created after every chunk so its
                                            // change tracker never holds more than one chunk of
                                            // entities. Entities saved in an earlier chunk are no
                                            // longer tracked and are attached again on update.
                                            InventoryContext = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities"));
                                            // The new context also has automatic change detection
                                            // off, like the one created for each file.
                                            InventoryContext.Configuration.AutoDetectChangesEnabled = false;


                                            #endregion

                                            // The chunk's counts are added to the run totals after
                                            // the save attempt, whether or not it succeeded.
                                            currentCountIdx = 0;
                                            currentModified += chunkModified;
                                            chunkModified = 0;

                                            currentInserted += chunkInserted;
                                            chunkInserted = 0;

                                            nSizeToClear = -1;
                                            // The created-in-this-chunk list is reset together
                                            // with the context, because the new context tracks
                                            // none of those products.
                                            CurrentLoopAdded = new List<string>();
                                            chunkRows.Clear();
                                        }

                                    }
                                    else
                                    {
                                        break;
                                    }

                                }
                                catch (Exception)
                                {
                                    // Any other exception in the row body marks the row as failed,
                                    // so it is written to the error log below.
                                    write2DB = false;
                                }

                                // A failed row is written back joined with the file's own
                                // separator, so the log lines can be re-imported in the same
                                // format.
                                if (write2DB == false)
                                {
                                    // The line is rebuilt from the de-duplicated table by column
                                    // position, which keeps the column order of the file as read.
                                    List<string> stList = new List<string>();
                                    foreach (DataColumn dc in dt_file_products.Columns)
                                    {
                                        stList.Add(_drFromFile[dc.Ordinal].ToString());
                                    }
                                    err_list.Add(String.Join(_fileSeparator, stList));
                                }


                            }




                            if (err_list.Count != 0)
                            {
                                import_has_error = true;

                                // Each queued file with failures writes its own log under the
                                // PriceImport name. The log is named from the time it is written.
                                string _file = "PriceImport";
                                // The log name is built from the current time with "/", spaces and
                                // ":" replaced, which keeps it a valid file name.
                                string _src = "err_list_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                // The log helper returns an open writer, and the using block
                                // closes it after the last line.
                                using (StreamWriter sw = Log_files.create_log_file(_file, _src, ""))
                                {
                                    foreach (string errRow in err_list)
                                    {
                                        Log_files.write_line(sw, errRow);
                                    }
                                }
                            }

                            // Posted once for each file that was processed. Skipped entries post
                            // nothing.
                            returnValue = "Opretter vare [SLUT][OK]";
                            bg.ReportProgress(0, returnValue);
                        }
                    }
                }
                catch (Exception)
                {
                    // Rethrown after the finally block has run, so the worker hands the exception
                    // to the completion handler as its Error.
                    throw;
                }
                finally
                {
                    // The caches are emptied after every run, so the next run reloads current data
                    // from the database.
                    LoopListClear();
                    // Turns automatic change detection back on for the last context before that
                    // context is disposed.
                    InventoryContext.Configuration.AutoDetectChangesEnabled = true;
                    InventoryContext.Dispose();
                }
            }
        }




        /// <summary>
        /// Runs on the UI thread when the worker ends. It writes the validation log, shows the
        /// result and time used, and always closes the wait form and re-enables the owner.
        /// </summary>
        void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)  // The user canceled the operation.
            {
                LandaroMessageBox.Show("The task has been cancelled");
            }
            else if (e.Error != null)  // There was an error during the operation.
            {
                // The message shows the full exception text, including its stack trace.
                string msg = String.Format("Error. Details: {0}", (e.Error as Exception).ToString());
                LandaroMessageBox.Show(msg);
            }
            else // operation was successfull
            {
                // The result handling applies only to the add job.
                if (_workerType == "add")
                {
                    _endTime = DateTime.Now;
                    // The time covers everything from the add click, including loading the caches
                    // and every queued file.
                    var _timeUsed = _endTime.Subtract(_startTime);
                    // The handlers are removed from this worker because every run creates a new
                    // worker and subscribes again.
                    bg.DoWork -= bg_DoWork;
                    bg.RunWorkerCompleted -= bg_RunWorkerCompleted;
                    bg.ProgressChanged -= bg_ProgressChanged;

                    // The form is re-enabled here. The wait form's owner is re-enabled at the end,
                    // whatever the outcome.
                    Enabled = true;

                    // Validation failures from every queued file of the run go into one log.
                    if (_dtNotValVare.Rows.Count > 0)
                    {
                        string _file = "VareImport";
                        // The same timestamp text names the log file and is reused below to build
                        // the path that is opened.
                        string _src = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        string _content = "";
                        foreach (DataRow row in _dtNotValVare.Rows)
                        {
                            foreach (DataColumn d in _dtNotValVare.Columns)
                            {
                                // Each validation failure becomes one line of its values separated
                                // by spaces.
                                _content += row[d.ColumnName].ToString() + " ";
                            }
                            _content += " \r\n ";
                        }

                        // The whole text is passed to the log helper, and the empty using block
                        // only disposes the writer the helper returns.
                        using (StreamWriter sw = Log_files.create_log_file(_file, _src, _content))
                        { }
                        // Answering Yes opens the log in Notepad. Any other answer goes straight
                        // on to the final message.
                        if (LandaroMessageBox.Show("Ikke alle filer blev importeret. Klik OK for at se log fil.", "Fejl i vareimport", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // Opens the log at appPath\log\VareImport\<timestamp>.txt. This path
                            // must match where the log file helper wrote it.
                            string _errlogFilename = GlobalCacheMenu.Instance._appPath + @"log\" + _file + @"\" + _src + ".txt";
                            Process.Start("notepad.exe", _errlogFilename);
                        }
                        // The validation table is cleared so failures are not repeated in the next
                        // run's log.
                        _dtNotValVare.Clear();
                    }

                    string import_had_error_text = "";
                    // The path shown is the PriceImport folder, because each file's log has its
                    // own name inside it.
                    if (import_has_error)
                        import_had_error_text = Environment.NewLine + Environment.NewLine + "Nogle linjer kunne ikke importeres. Se fejllog: " + Environment.NewLine + GlobalCacheAll.GlobalCache.Instance._appPath + @"log\PriceImport";
                    LandaroMessageBox.Show("Import er udført (Tidsforbrug: " + _timeUsed.ToString() + ")" + import_had_error_text);
                }

                else if (_workerType == "MSExcel")
                {
                }
            }

            // Undoes the disabling done when the run started.
            _runWaitForm.Owner.Enabled = true;
            _runWaitForm.SetLoaderText("Opretter vare [SLUT][OK]");
            _runWaitForm.CloseWaitForm(1000);
            _runWaitForm.Dispose();
        }



        /// <summary>
        /// Runs on the UI thread for each ReportProgress call made by the worker.
        /// </summary>
        void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress text is shown only for the add run. Any text posted by the worker replaces
            // the wait form label.
            if (_workerType == "add")
            {
                // The handler ignores the percentage and uses only the text.
                _runWaitForm.SetLoaderText(e.UserState.ToString());
            }
        }

        /// <summary>
        /// Loads all products and groups of the active company into memory once, and fills the
        /// first-character buckets. Lookups during the import use these lists instead of the
        /// database.
        /// </summary>
        private void LoopListsCreate()
        {
            // The cache is read through a separate, short-lived context that is disposed at the
            // end. An import context must therefore attach a cached product before its changes can
            // be saved.
            using (Landaro.Utilities.EF.LandaroInventoryEntities _DB = new Landaro.Utilities.EF.LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "LoopListsCreate")))
            {


                // Only products of the active company are loaded. Numbers that differ only in case
                // collapse to one entry in the lower-cased set.
                FullProductList = _DB.Vare.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                // Numbers are stored lower-cased so membership tests ignore case.
                FullItemNoList = FullProductList.Select(s => s.VareNr.ToLower()).ToHashSet();


                // Buckets hold products by first character, with upper and lower case together.
                // This keeps each lookup scan to roughly one letter's share of the products. A
                // product can be in only one bucket because only its first character counts.
                FullStartsWithA = FullProductList.Where(w => w.VareNr.StartsWith("a") || w.VareNr.StartsWith("A") || w.VareNr.StartsWith("aa") || w.VareNr.StartsWith("AA")).ToList();
                FullStartsWithB = FullProductList.Where(w => w.VareNr.StartsWith("b") || w.VareNr.StartsWith("B")).ToList();
                FullStartsWithC = FullProductList.Where(w => w.VareNr.StartsWith("c") || w.VareNr.StartsWith("C")).ToList();
                FullStartsWithD = FullProductList.Where(w => w.VareNr.StartsWith("d") || w.VareNr.StartsWith("D")).ToList();
                FullStartsWithE = FullProductList.Where(w => w.VareNr.StartsWith("e") || w.VareNr.StartsWith("E")).ToList();
                FullStartsWithF = FullProductList.Where(w => w.VareNr.StartsWith("f") || w.VareNr.StartsWith("F")).ToList();
                FullStartsWithG = FullProductList.Where(w => w.VareNr.StartsWith("g") || w.VareNr.StartsWith("G")).ToList();
                FullStartsWithH = FullProductList.Where(w => w.VareNr.StartsWith("h") || w.VareNr.StartsWith("H")).ToList();
                FullStartsWithI = FullProductList.Where(w => w.VareNr.StartsWith("i") || w.VareNr.StartsWith("I")).ToList();
                FullStartsWithJ = FullProductList.Where(w => w.VareNr.StartsWith("j") || w.VareNr.StartsWith("J")).ToList();
                FullStartsWithK = FullProductList.Where(w => w.VareNr.StartsWith("k") || w.VareNr.StartsWith("K")).ToList();
                FullStartsWithL = FullProductList.Where(w => w.VareNr.StartsWith("l") || w.VareNr.StartsWith("L")).ToList();
                FullStartsWithM = FullProductList.Where(w => w.VareNr.StartsWith("m") || w.VareNr.StartsWith("M")).ToList();
                FullStartsWithN = FullProductList.Where(w => w.VareNr.StartsWith("n") || w.VareNr.StartsWith("N")).ToList();
                FullStartsWithO = FullProductList.Where(w => w.VareNr.StartsWith("o") || w.VareNr.StartsWith("O")).ToList();
                FullStartsWithP = FullProductList.Where(w => w.VareNr.StartsWith("p") || w.VareNr.StartsWith("P")).ToList();
                FullStartsWithQ = FullProductList.Where(w => w.VareNr.StartsWith("q") || w.VareNr.StartsWith("Q")).ToList();
                FullStartsWithR = FullProductList.Where(w => w.VareNr.StartsWith("r") || w.VareNr.StartsWith("R")).ToList();
                FullStartsWithS = FullProductList.Where(w => w.VareNr.StartsWith("s") || w.VareNr.StartsWith("S")).ToList();
                FullStartsWithT = FullProductList.Where(w => w.VareNr.StartsWith("t") || w.VareNr.StartsWith("T")).ToList();
                FullStartsWithU = FullProductList.Where(w => w.VareNr.StartsWith("u") || w.VareNr.StartsWith("U")).ToList();
                FullStartsWithV = FullProductList.Where(w => w.VareNr.StartsWith("v") || w.VareNr.StartsWith("V")).ToList();
                FullStartsWithW = FullProductList.Where(w => w.VareNr.StartsWith("w") || w.VareNr.StartsWith("W")).ToList();
                FullStartsWithX = FullProductList.Where(w => w.VareNr.StartsWith("x") || w.VareNr.StartsWith("X")).ToList();
                FullStartsWithY = FullProductList.Where(w => w.VareNr.StartsWith("y") || w.VareNr.StartsWith("Y")).ToList();
                FullStartsWithZ = FullProductList.Where(w => w.VareNr.StartsWith("z") || w.VareNr.StartsWith("Z")).ToList();
                FullStartsWithAE = FullProductList.Where(w => w.VareNr.StartsWith("æ") || w.VareNr.StartsWith("Æ")).ToList();
                FullStartsWithOE = FullProductList.Where(w => w.VareNr.StartsWith("ø") || w.VareNr.StartsWith("Ø")).ToList();
                FullStartsWithAA = FullProductList.Where(w => w.VareNr.StartsWith("å") || w.VareNr.StartsWith("Å")).ToList();
                // Digits have no case, so each digit list tests only one character.
                FullStartsWith0 = FullProductList.Where(w => w.VareNr.StartsWith("0")).ToList();
                FullStartsWith1 = FullProductList.Where(w => w.VareNr.StartsWith("1")).ToList();
                FullStartsWith2 = FullProductList.Where(w => w.VareNr.StartsWith("2")).ToList();
                FullStartsWith3 = FullProductList.Where(w => w.VareNr.StartsWith("3")).ToList();
                FullStartsWith4 = FullProductList.Where(w => w.VareNr.StartsWith("4")).ToList();
                FullStartsWith5 = FullProductList.Where(w => w.VareNr.StartsWith("5")).ToList();
                FullStartsWith6 = FullProductList.Where(w => w.VareNr.StartsWith("6")).ToList();
                FullStartsWith7 = FullProductList.Where(w => w.VareNr.StartsWith("7")).ToList();
                FullStartsWith8 = FullProductList.Where(w => w.VareNr.StartsWith("8")).ToList();
                FullStartsWith9 = FullProductList.Where(w => w.VareNr.StartsWith("9")).ToList();

                // Groups are loaded with the products, so the group column is resolved in memory
                // for every row.
                ItemGroups = _DB.VARGRP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
            }

        }


        /// <summary>
        /// Returns the cached product with this number in any letter case, or null when the number
        /// is not in the set.
        /// </summary>
        private Landaro.Utilities.EF.Vare LoopListsGetItem(string ThisItemNo)
        {
            Landaro.Utilities.EF.Vare ThisItem = null;
            // The hash set of lower-cased numbers gives a cheap membership test. A number not in
            // it returns null without scanning any list.
            if (FullItemNoList.Contains(ThisItemNo.ToLower()))
            {
                // The first character picks the bucket list to scan. The caller passes only
                // non-empty, trimmed numbers, so index 0 exists. Matching ignores case on both
                // sides.
                switch (ThisItemNo[0])
                {
                    case 'a':
                    case 'A':
                        // Both the company and the lower-cased number are compared. When two
                        // stored numbers differ only in case, the first in list order is returned.
                        ThisItem = FullStartsWithA.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'b':
                    case 'B':
                        ThisItem = FullStartsWithB.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'c':
                    case 'C':
                        ThisItem = FullStartsWithC.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'd':
                    case 'D':
                        ThisItem = FullStartsWithD.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'e':
                    case 'E':
                        ThisItem = FullStartsWithE.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'f':
                    case 'F':
                        ThisItem = FullStartsWithF.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'g':
                    case 'G':
                        ThisItem = FullStartsWithG.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'h':
                    case 'H':
                        ThisItem = FullStartsWithH.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'i':
                    case 'I':
                        ThisItem = FullStartsWithI.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'j':
                    case 'J':
                        ThisItem = FullStartsWithJ.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'k':
                    case 'K':
                        ThisItem = FullStartsWithK.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'l':
                    case 'L':
                        ThisItem = FullStartsWithL.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'm':
                    case 'M':
                        ThisItem = FullStartsWithM.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'n':
                    case 'N':
                        ThisItem = FullStartsWithN.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'o':
                    case 'O':
                        ThisItem = FullStartsWithO.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'p':
                    case 'P':
                        ThisItem = FullStartsWithP.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'q':
                    case 'Q':
                        ThisItem = FullStartsWithQ.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'r':
                    case 'R':
                        ThisItem = FullStartsWithR.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 's':
                    case 'S':
                        ThisItem = FullStartsWithS.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 't':
                    case 'T':
                        ThisItem = FullStartsWithT.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'u':
                    case 'U':
                        ThisItem = FullStartsWithU.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'v':
                    case 'V':
                        ThisItem = FullStartsWithV.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'w':
                    case 'W':
                        ThisItem = FullStartsWithW.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'x':
                    case 'X':
                        ThisItem = FullStartsWithX.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'y':
                    case 'Y':
                        ThisItem = FullStartsWithY.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'z':
                    case 'Z':
                        ThisItem = FullStartsWithZ.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'Æ':
                    case 'æ':
                        ThisItem = FullStartsWithAE.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'Ø':
                    case 'ø':
                        ThisItem = FullStartsWithOE.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case 'Å':
                    case 'å':
                        ThisItem = FullStartsWithAA.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '0':
                        ThisItem = FullStartsWith0.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '1':
                        ThisItem = FullStartsWith1.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '2':
                        ThisItem = FullStartsWith2.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '3':
                        ThisItem = FullStartsWith3.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '4':
                        ThisItem = FullStartsWith4.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '5':
                        ThisItem = FullStartsWith5.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '6':
                        ThisItem = FullStartsWith6.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '7':
                        ThisItem = FullStartsWith7.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '8':
                        ThisItem = FullStartsWith8.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                    case '9':
                        ThisItem = FullStartsWith9.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
                        break;
                }
                // A number whose first character has no bucket, such as '-' or '#', is found by
                // scanning the full list.
                if (ThisItem == null)
                    ThisItem = FullProductList.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr.ToLower() == ThisItemNo.ToLower()).FirstOrDefault();
            }


            return ThisItem;
        }

        private void LoopListsAddItem(Landaro.Utilities.EF.Vare Item)
        {
            // A new product is added to the full list, to the lower-cased number set and to its
            // bucket. Later rows in the same file then see it as existing, so a later update in
            // the same run finds it.
            FullProductList.Add(Item);
            FullItemNoList.Add(Item.VareNr.ToLower());
            // Records that this product was created in the current chunk's context, so the update
            // path does not attach it again.
            CurrentLoopAdded.Add(Item.VareNr.ToLower());

            // Mirrors the switch in LoopListsGetItem, so a product added here is found by a later
            // lookup in the same run.
            switch (Item.VareNr[0])
            {
                case 'a':
                case 'A':
                    FullStartsWithA.Add(Item);
                    break;
                case 'b':
                case 'B':
                    FullStartsWithB.Add(Item);
                    break;
                case 'c':
                case 'C':
                    FullStartsWithC.Add(Item);
                    break;
                case 'd':
                case 'D':
                    FullStartsWithD.Add(Item);
                    break;
                case 'e':
                case 'E':
                    FullStartsWithE.Add(Item);
                    break;
                case 'f':
                case 'F':
                    FullStartsWithF.Add(Item);
                    break;
                case 'g':
                case 'G':
                    FullStartsWithG.Add(Item);
                    break;
                case 'h':
                case 'H':
                    FullStartsWithH.Add(Item);
                    break;
                case 'i':
                case 'I':
                    FullStartsWithI.Add(Item);
                    break;
                case 'j':
                case 'J':
                    FullStartsWithJ.Add(Item);
                    break;
                case 'k':
                case 'K':
                    FullStartsWithK.Add(Item);
                    break;
                case 'l':
                case 'L':
                    FullStartsWithL.Add(Item);
                    break;
                case 'm':
                case 'M':
                    FullStartsWithM.Add(Item);
                    break;
                case 'n':
                case 'N':
                    FullStartsWithN.Add(Item);
                    break;
                case 'o':
                case 'O':
                    FullStartsWithO.Add(Item);
                    break;
                case 'p':
                case 'P':
                    FullStartsWithP.Add(Item);
                    break;
                case 'q':
                case 'Q':
                    FullStartsWithQ.Add(Item);
                    break;
                case 'r':
                case 'R':
                    FullStartsWithR.Add(Item);
                    break;
                case 's':
                case 'S':
                    FullStartsWithS.Add(Item);
                    break;
                case 't':
                case 'T':
                    FullStartsWithT.Add(Item);
                    break;
                case 'u':
                case 'U':
                    FullStartsWithU.Add(Item);
                    break;
                case 'v':
                case 'V':
                    FullStartsWithV.Add(Item);
                    break;
                case 'w':
                case 'W':
                    FullStartsWithW.Add(Item);
                    break;
                case 'x':
                case 'X':
                    FullStartsWithX.Add(Item);
                    break;
                case 'y':
                case 'Y':
                    FullStartsWithY.Add(Item);
                    break;
                case 'z':
                case 'Z':
                    FullStartsWithZ.Add(Item);
                    break;
                case 'Æ':
                case 'æ':
                    FullStartsWithAE.Add(Item);
                    break;
                case 'Ø':
                case 'ø':
                    FullStartsWithOE.Add(Item);
                    break;
                case 'Å':
                case 'å':
                    FullStartsWithAA.Add(Item);
                    break;
                case '0':
                    FullStartsWith0.Add(Item);
                    break;
                case '1':
                    FullStartsWith1.Add(Item);
                    break;
                case '2':
                    FullStartsWith2.Add(Item);
                    break;
                case '3':
                    FullStartsWith3.Add(Item);
                    break;
                case '4':
                    FullStartsWith4.Add(Item);
                    break;
                case '5':
                    FullStartsWith5.Add(Item);
                    break;
                case '6':
                    FullStartsWith6.Add(Item);
                    break;
                case '7':
                    FullStartsWith7.Add(Item);
                    break;
                case '8':
                    FullStartsWith8.Add(Item);
                    break;
                case '9':
                    FullStartsWith9.Add(Item);
                    break;
                default:
                    FullProductList.Add(Item);
                    break;
            }
        }

        /// <summary>
        /// Empties the product list, the number set, every first-character list and the groups at
        /// the end of each run. CurrentLoopAdded is not cleared here; it is renewed when the next
        /// file starts.
        /// </summary>
        private void LoopListClear()
        {
            FullProductList.Clear();
            FullItemNoList.Clear();

            FullStartsWithA.Clear();
            FullStartsWithB.Clear();
            FullStartsWithC.Clear();
            FullStartsWithD.Clear();
            FullStartsWithE.Clear();
            FullStartsWithF.Clear();
            FullStartsWithG.Clear();
            FullStartsWithH.Clear();
            FullStartsWithI.Clear();
            FullStartsWithJ.Clear();
            FullStartsWithK.Clear();
            FullStartsWithL.Clear();
            FullStartsWithM.Clear();
            FullStartsWithN.Clear();
            FullStartsWithO.Clear();
            FullStartsWithP.Clear();
            FullStartsWithQ.Clear();
            FullStartsWithR.Clear();
            FullStartsWithS.Clear();
            FullStartsWithT.Clear();
            FullStartsWithU.Clear();
            FullStartsWithV.Clear();
            FullStartsWithW.Clear();
            FullStartsWithX.Clear();
            FullStartsWithY.Clear();
            FullStartsWithZ.Clear();
            FullStartsWithAE.Clear();
            FullStartsWithOE.Clear();
            FullStartsWithAA.Clear();
            FullStartsWith0.Clear();
            FullStartsWith1.Clear();
            FullStartsWith2.Clear();
            FullStartsWith3.Clear();
            FullStartsWith4.Clear();
            FullStartsWith5.Clear();
            FullStartsWith6.Clear();
            FullStartsWith7.Clear();
            FullStartsWith8.Clear();
            FullStartsWith9.Clear();

            ItemGroups.Clear();
        }

        /// <summary>
        /// The "add" tool runs the whole queue on a background worker. It needs a selected
        /// definition and an existing file in the text box, even though the worker uses the file
        /// paths stored in the queued rows.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are compared in lower case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // A selected row with empty text also counts as no definition.
                    if (cbLevValgt.ActiveRow != null && cbLevValgt.Text != "")
                    {
                        // Only the path in the text box is checked here. Each queued row keeps its
                        // own path, and those paths are not checked at this point.
                        if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                        {
                            // Inventory settings are reloaded for the active company before the
                            // run, so the replace-name option reflects the current setting.
                            Parameters.inventory_settings.set_settings(GlobalVar.ActiveId, 0);

                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.SetLoaderText("Henter vare [START]");
                            // Showing the wait form with this form as owner gives it the Owner
                            // that the next line disables and the completion handler re-enables.
                            _runWaitForm.Show(this);

                            // The owner and this form stay disabled until the completion handler
                            // re-enables them. This blocks queue edits while the worker reads the
                            // grid.
                            _runWaitForm.Owner.Enabled = false;
                            Enabled = false;
                            // The key is stored as given, and the worker and the handlers compare
                            // it with "add".
                            _workerType = e.Tool.Key;
                            _startTime = DateTime.Now;
                            // A new worker is created for each run, and the old one's handlers
                            // were removed in the completion handler.
                            bg = new BackgroundWorker();

                            bg.WorkerReportsProgress = true;
                            bg.WorkerSupportsCancellation = true;
                            bg.DoWork += bg_DoWork;
                            bg.RunWorkerCompleted += bg_RunWorkerCompleted;
                            bg.ProgressChanged += bg_ProgressChanged;

                            // RunWorkerAsync returns at once. The form stays disabled until the
                            // completion handler runs.
                            bg.RunWorkerAsync();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }
                    else
                    {
                        LandaroMessageBox.Show("Ingen leverandør valgt!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
                case "exitform":
                    Close();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// All columns are hidden first, then only supplier, file, action and has-run are shown in
        /// that order.
        /// </summary>
        private void grid_import_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_count = 0;
            // Row selectors are switched on, with a transparent header.
            grid_import_list.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_import_list.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            grid_import_list.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            column_count += 1;
            band.Columns["supplier"].Header.Caption = "Leverandør";
            band.Columns["supplier"].Width = 180;
            band.Columns["supplier"].Header.VisiblePosition = column_count;
            band.Columns["supplier"].Hidden = false;
            band.Columns["supplier"].CellAppearance.TextHAlign = HAlign.Left;

            column_count += 1;
            band.Columns["file_to_import"].Header.Caption = "Fil til import";
            band.Columns["file_to_import"].Width = 350;
            band.Columns["file_to_import"].Header.VisiblePosition = column_count;
            band.Columns["file_to_import"].Hidden = false;
            band.Columns["file_to_import"].CellAppearance.TextHAlign = HAlign.Left;

            column_count += 1;
            band.Columns["action"].Header.Caption = "Handling";
            band.Columns["action"].Width = 50;
            band.Columns["action"].Header.VisiblePosition = column_count;
            band.Columns["action"].Hidden = false;
            band.Columns["action"].CellAppearance.TextHAlign = HAlign.Left;

            column_count += 1;
            band.Columns["has_run"].Header.Caption = "Er kørt";
            band.Columns["has_run"].Width = 50;
            band.Columns["has_run"].Header.VisiblePosition = column_count;
            band.Columns["has_run"].Hidden = false;
            band.Columns["has_run"].CellAppearance.TextHAlign = HAlign.Left;

            // Extended selection with drag, and row selection on click, replace the single
            // selection set in the designer.
            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(grid_import_list, true, true, true, false);
        }

        /// <summary>
        /// Shows only the definition name and remarks, in that order, and allows one selected row.
        /// </summary>
        private void cbLevValgt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_count = 0;
            cbLevValgt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLevValgt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbLevValgt.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            column_count += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = column_count;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;


            column_count += 1;
            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 200;
            band.Columns["Text"].Header.VisiblePosition = column_count;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// Appends a queued entry with the chosen definition, file and action. The definition's
        /// settings blobs, file type and default product number are copied into the row, so the
        /// worker needs no access to the combo.
        /// </summary>
        private void btn_add_to_list_Click(object sender, EventArgs e)
        {
            UltraGridRow ug_ = null;
            try
            {
                // AddNew adds a row to the bound queue table through the grid.
                ug_ = grid_import_list.DisplayLayout.Bands[0].AddNew();
                // The new row is the last row, and it is activated so the following cell writes go
                // to it.
                grid_import_list.Rows[grid_import_list.Rows.Count - 1].Activate();
                grid_import_list.Rows[grid_import_list.Rows.Count - 1].Selected = true;

                // The display text and the value of each input are stored side by side. The value
                // of the definition combo is the definition Id, and the value of the action combo
                // is the action ID.
                grid_import_list.ActiveRow.Cells["supplier"].Value = cbLevValgt.Text;
                grid_import_list.ActiveRow.Cells["supplier_value"].Value = cbLevValgt.Value;
                grid_import_list.ActiveRow.Cells["file_to_import"].Value = tbFileName.Text;
                grid_import_list.ActiveRow.Cells["file_to_import_value"].Value = tbFileName.Value;
                grid_import_list.ActiveRow.Cells["action"].Value = cbImportAction.Text;
                grid_import_list.ActiveRow.Cells["action_value"].Value = cbImportAction.Value;
                // Any exception, such as no active definition row, removes the new row again and
                // shows a message.
                grid_import_list.ActiveRow.Cells["has_run"].Value = 0;
                grid_import_list.ActiveRow.Cells["ImportSettingFile"].Value = (byte[])cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value;

                grid_import_list.ActiveRow.Cells["ImportFileType"].Value = (ImportFileTypes)(Int32)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value;
                grid_import_list.ActiveRow.Cells["ImportDefFile"].Value = (byte[])cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value;
                grid_import_list.ActiveRow.Cells["DefaultVareNr"].Value = cbLevValgt.ActiveRow.Cells["DefaultVareNr"].Value;
                // Leaves edit mode so the cell values are committed to the bound row before the
                // add tool state is updated.
                grid_import_list.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                list_has_row();
            }
            catch (Exception)
            {
                // Delete with false removes the new row without asking.
                if (ug_ != null)
                {
                    ug_.Delete(false);
                    list_has_row();
                }
                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.product-suite.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The Add tool is enabled only while the queue has at least one row. It is called after
        /// every add and delete.
        /// </summary>
        private void list_has_row()
        {
            if (grid_import_list.Rows.Count == 0)
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            else
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;

        }

        private void grid_import_list_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete asks for confirmation and removes only the active row, then updates the Add
            // tool state.
            if (e.KeyCode == Keys.Delete)
            {
                // Marking the key as handled keeps the grid from acting on Delete itself, so rows
                // are removed only through this prompt.
                e.Handled = true;
                if (grid_import_list.ActiveRow != null)
                {
                    DialogResult answer = LandaroMessageBox.Show("Er du sikker?\nSlet linje : [ " + grid_import_list.ActiveRow.Cells["supplier"].Value.ToString() + " ]", "www.product-suite.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // No and Cancel both keep the row.
                    if (answer == DialogResult.Yes)
                    {
                        grid_import_list.ActiveRow.Delete(false);
                        list_has_row();
                    }
                }
            }
        }

        /// <summary>
        /// Builds column mappings from the definition table. Null flags become false, and any read
        /// error is logged and gives an empty list.
        /// </summary>
        private List<Vare.ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<Vare.ColumnSettings> _list = new List<ColumnSettings>();
            try
            {
                // Field<string> and Field<bool?> give null for DBNull, so a missing name becomes
                // null and a missing flag becomes false. A column absent from the definition table
                // makes Field throw, and the catch then leaves an empty list.
                _list = dt.AsEnumerable().Select(row => new Vare.ColumnSettings
                {
                    FromFeltNavn = row.Field<string>("FromFeltNavn"),
                    FromFeltType = row.Field<string>("FromFeltType"),
                    DataFromFile = row.Field<string>("DataFromFile"),
                    DataToColoumn = row.Field<bool?>("DataToColoumn")??false,
                    ToFeltNavn = row.Field<string>("ToFeltNavn"),
                    ToFeltType = row.Field<string>("ToFeltType"),
                    ActionColoumn = row.Field<bool?>("ActionColoumn")??false
                }).ToList();
            }
            catch (Exception tryCatch)
            {
                // The error goes to the shared error log under a time-based name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareImportLev.cs gen_product_list (#FULL)", tryCatch, "");
            }
            return _list;
        }
        /// <summary>
        /// Opens the form imported under the VareImportLev alias as a modal dialog.
        /// </summary>
        public void Bla()
        {
            VareImportLev _f = new VareImportLev();
            _f.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The group box with the definition, file and action
        /// inputs docks at the top of the tab page, and the queue grid fills the rest. It also
        /// wires the load, key, layout, click and tool events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VareImportLev_EF));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_import_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_add_to_list = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbImportAction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbLevValgt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buLoadFileName = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.VareImportLev_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPriceUpdate = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._VareImportLev_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            this._VareImportLev_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareImportLev_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._VareImportLev_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_import_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevValgt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.VareImportLev_Fill_Panel.ClientArea.SuspendLayout();
            this.VareImportLev_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).BeginInit();
            this.tcPriceUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_import_list);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1298, 624);
            // 
            // grid_import_list
            // 
            this.grid_import_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_import_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_import_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_import_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_import_list.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_import_list.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_import_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_import_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_import_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_import_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_import_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_import_list.DisplayLayout.Override.CellPadding = 0;
            this.grid_import_list.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_import_list.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_import_list.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_import_list.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_import_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_import_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_import_list.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_import_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_import_list.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_import_list.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_import_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_import_list.DisplayLayout.UseFixedHeaders = true;
            this.grid_import_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_import_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_import_list.Location = new System.Drawing.Point(0, 110);
            this.grid_import_list.Name = "grid_import_list";
            this.grid_import_list.Size = new System.Drawing.Size(1298, 514);
            this.grid_import_list.TabIndex = 644;
            this.grid_import_list.Text = "ultraGrid2";
            this.grid_import_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_import_list_InitializeLayout);
            this.grid_import_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_import_list_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btn_add_to_list);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox1.Controls.Add(this.cbImportAction);
            this.ultraGroupBox1.Controls.Add(this.cbLevValgt);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.buLoadFileName);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1298, 110);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Leverandør og fil";
            // 
            // btn_add_to_list
            // 
            this.btn_add_to_list.Location = new System.Drawing.Point(337, 78);
            this.btn_add_to_list.Name = "btn_add_to_list";
            this.btn_add_to_list.Size = new System.Drawing.Size(150, 23);
            this.btn_add_to_list.TabIndex = 653;
            this.btn_add_to_list.Text = "Tilføj til batch liste";
            this.btn_add_to_list.Click += new System.EventHandler(this.btn_add_to_list_Click);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(41, 84);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel14.TabIndex = 652;
            this.ultraLabel14.Text = "Handling";
            // 
            // cbImportAction
            // 
            this.cbImportAction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ",";
            valueListItem1.DisplayText = "(\",\") Komma";
            valueListItem2.DataValue = ".";
            valueListItem2.DisplayText = "(\".\") Punktum";
            this.cbImportAction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbImportAction.Location = new System.Drawing.Point(96, 80);
            this.cbImportAction.Name = "cbImportAction";
            this.cbImportAction.Size = new System.Drawing.Size(181, 21);
            this.cbImportAction.TabIndex = 40;
            // 
            // cbLevValgt
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbLevValgt.DisplayLayout.Appearance = appearance1;
            this.cbLevValgt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbLevValgt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevValgt.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevValgt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cbLevValgt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbLevValgt.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cbLevValgt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbLevValgt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLevValgt.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbLevValgt.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cbLevValgt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbLevValgt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cbLevValgt.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbLevValgt.DisplayLayout.Override.CellAppearance = appearance8;
            this.cbLevValgt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbLevValgt.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbLevValgt.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cbLevValgt.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cbLevValgt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbLevValgt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cbLevValgt.DisplayLayout.Override.RowAppearance = appearance11;
            this.cbLevValgt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbLevValgt.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cbLevValgt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbLevValgt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbLevValgt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbLevValgt.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbLevValgt.Location = new System.Drawing.Point(96, 25);
            this.cbLevValgt.Name = "cbLevValgt";
            this.cbLevValgt.Size = new System.Drawing.Size(181, 22);
            this.cbLevValgt.TabIndex = 10;
            this.cbLevValgt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbLevValgt_InitializeLayout);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 57);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(96, 53);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(181, 21);
            this.tbFileName.TabIndex = 20;
            // 
            // buLoadFileName
            // 
            appearance13.Image = resources.GetObject("appearance13.Image");
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.buLoadFileName.Appearance = appearance13;
            this.buLoadFileName.Location = new System.Drawing.Point(283, 52);
            this.buLoadFileName.Name = "buLoadFileName";
            this.buLoadFileName.Padding = new System.Drawing.Size(3, 0);
            this.buLoadFileName.ShowOutline = false;
            this.buLoadFileName.Size = new System.Drawing.Size(25, 25);
            this.buLoadFileName.TabIndex = 30;
            this.buLoadFileName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buLoadFileName.Click += new System.EventHandler(this.buLoadFileName_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Leverandør";
            // 
            // VareImportLev_Fill_Panel
            // 
            // 
            // VareImportLev_Fill_Panel.ClientArea
            // 
            this.VareImportLev_Fill_Panel.ClientArea.Controls.Add(this.tcPriceUpdate);
            this.VareImportLev_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.VareImportLev_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VareImportLev_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.VareImportLev_Fill_Panel.Name = "VareImportLev_Fill_Panel";
            this.VareImportLev_Fill_Panel.Size = new System.Drawing.Size(1298, 624);
            this.VareImportLev_Fill_Panel.TabIndex = 0;
            // 
            // tcPriceUpdate
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.TextHAlignAsString = "Right";
            this.tcPriceUpdate.Appearance = appearance14;
            this.tcPriceUpdate.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPriceUpdate.Controls.Add(this.ultraTabPageControl1);
            this.tcPriceUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPriceUpdate.Location = new System.Drawing.Point(0, 0);
            this.tcPriceUpdate.Name = "tcPriceUpdate";
            this.tcPriceUpdate.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPriceUpdate.Size = new System.Drawing.Size(1298, 624);
            this.tcPriceUpdate.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.tcPriceUpdate.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Vareimport";
            this.tcPriceUpdate.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1298, 624);
            // 
            // _VareImportLev_Toolbars_Dock_Area_Left
            // 
            this._VareImportLev_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLev_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareImportLev_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._VareImportLev_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLev_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._VareImportLev_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._VareImportLev_Toolbars_Dock_Area_Left.Name = "_VareImportLev_Toolbars_Dock_Area_Left";
            this._VareImportLev_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 624);
            this._VareImportLev_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _VareImportLev_Toolbars_Dock_Area_Right
            // 
            this._VareImportLev_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLev_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareImportLev_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._VareImportLev_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLev_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._VareImportLev_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1306, 55);
            this._VareImportLev_Toolbars_Dock_Area_Right.Name = "_VareImportLev_Toolbars_Dock_Area_Right";
            this._VareImportLev_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 624);
            this._VareImportLev_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareImportLev_Toolbars_Dock_Area_Top
            // 
            this._VareImportLev_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLev_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareImportLev_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._VareImportLev_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLev_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._VareImportLev_Toolbars_Dock_Area_Top.Name = "_VareImportLev_Toolbars_Dock_Area_Top";
            this._VareImportLev_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1314, 55);
            this._VareImportLev_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _VareImportLev_Toolbars_Dock_Area_Bottom
            // 
            this._VareImportLev_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._VareImportLev_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._VareImportLev_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._VareImportLev_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._VareImportLev_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._VareImportLev_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 679);
            this._VareImportLev_Toolbars_Dock_Area_Bottom.Name = "_VareImportLev_Toolbars_Dock_Area_Bottom";
            this._VareImportLev_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1314, 8);
            this._VareImportLev_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // VareImportLev_EF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1314, 687);
            this.Controls.Add(this.VareImportLev_Fill_Panel);
            this.Controls.Add(this._VareImportLev_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._VareImportLev_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._VareImportLev_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._VareImportLev_Toolbars_Dock_Area_Top);
            this.Name = "VareImportLev_EF";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.VareImportLev_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareImportLev_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_import_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevValgt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.VareImportLev_Fill_Panel.ClientArea.ResumeLayout(false);
            this.VareImportLev_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).EndInit();
            this.tcPriceUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
