/*
 * Imports a delimited text file into the database according to an import definition stored as XML.
 * The user picks a definition and a file, and the "add" toolbar action disables the form and runs
 * bg_DoWork on a BackgroundWorker. bg_DoWork unpacks the definition's file settings, its per-value
 * action map and its column mapping, then reads the file into _dt_return and walks the rows one by
 * one. For the sales-price type, each row goes to product_price_code, which stages an insert or an
 * update and flushes the batch to VarePrisSalg through SqlBulkCopy; batch size and counters pass
 * between them by ref. bg_RunWorkerCompleted re-enables the form, writes logs for rejected rows
 * and reports the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.GemDocuments;
using GemBox.Spreadsheet;
using MenuToolLib;
using GemBox.Spreadsheet.Charts;

namespace Landaro.Vare
{
    public partial class data_import : Form
    {
        /// <summary>
        /// Rows found for the definition's DefaultVareNr; for definition types that search a
        /// default, the import loop runs only when this table is not empty.
        /// </summary>
        DataTable _dt_default_data = new DataTable();
        /// <summary>
        /// Holds the database lookup result for the current row in product_price_code; its first
        /// row is the starting point for each update row.
        /// </summary>
        DataTable _dt_update_data = new DataTable();
        /// <summary>
        /// Filled from the ActionSettings XML; each row maps an ActionValue found in the file to an
        /// ActionType that replaces the chosen action for that row.
        /// </summary>
        DataTable _dt_action = new DataTable();
        /// <summary>
        /// Staging table for update rows; its columns come from the lookup in data_import_Load, and
        /// it is emptied after every flush.
        /// </summary>
        DataTable _dt_data_to_update = new DataTable();
        /// <summary>
        /// Staging table for new rows; it is bulk-copied straight into VarePrisSalg at each flush
        /// and then emptied.
        /// </summary>
        DataTable _dt_data_to_insert = new DataTable();
        /// <summary>
        /// Receives rows that fail mapping through the ref argument of
        /// ImportFileFunc.DataFromFileToDataRow; bg_RunWorkerCompleted writes them to a log and
        /// then clears the table.
        /// </summary>
        DataTable _dt_data_not_val = new DataTable();
        DataSet _ds_data_import = new DataSet();
        /// <summary>
        /// Import definitions of def_type, bound to cb_choose_import_def; its rows carry the XML
        /// blobs and the DefaultVareNr that bg_DoWork reads from the active row.
        /// </summary>
        DataTable _dt_import_def = new DataTable();
        /// <summary>
        /// Settings from the definition's ImportSettingFile XML; only the first row is read, and it
        /// is also passed to the CSV reader and the row mapper.
        /// </summary>
        DataTable _dt_file_setting = new DataTable();
        /// <summary>
        /// Rows parsed from the chosen file; the import loop walks these, and only the Text file
        /// type fills the table.
        /// </summary>
        DataTable _dt_return = new DataTable();
        /// <summary>
        /// Column mapping rows with FromFeltNavn, ToFeltNavn, DataToColoumn and ActionColoumn, read
        /// from the definition's ImportDefFile XML.
        /// </summary>
        DataTable _dt_column_settings = new DataTable();
        /// <summary>
        /// A new worker is created on each "add" click, and bg_RunWorkerCompleted detaches its
        /// handlers.
        /// </summary>
        public BackgroundWorker bg = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Key of the toolbar tool that started the worker; both the worker and the completion
        /// handler act only when it equals "add".
        /// </summary>
        public string _workerType = "";

        public CWaitFormSmall _runWaitForm;
        public int TallerRecord = 0;
        public int WithTjek = 0;
        /// <summary>
        /// Only the type of this value is used, to build the action list for cbImportAction.
        /// </summary>
        ImportAction _importAction = ImportAction.Default;
        DataTable _dtImportAction = new DataTable();

        /// <summary>
        /// Reused for each XML blob read; every read replaces it with a new stream over the blob's
        /// bytes.
        /// </summary>
        MemoryStream SettingStream = new MemoryStream();

        DateTime _startTime;
        DateTime _endTime;
        /// <summary>
        /// Chooses which definitions are listed, which lookup supplies the staging table columns
        /// and which per-row handler runs.
        /// </summary>
        ImportDefType def_type = ImportDefType.Default;
        /// <summary>
        /// Set when the import loop logged any failed line; it adds a pointer to the log folder in
        /// the final message.
        /// </summary>
        bool import_has_error = false;
        

        /// <summary>
        /// The import type is fixed per form instance. The constructor also sets the shared
        /// application path and language prefix, and builds the toolbar tab named "VareImportLev".
        /// </summary>
        public data_import(ImportDefType _type)
        {
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab("VareImportLev", ultraToolbarsManager1);
            def_type = _type;
        }

        /// <summary>
        /// Fills the action and definition combos and gives the staging tables their columns, with
        /// a wait form shown meanwhile. If anything throws, the error is shown and the wait form is
        /// closed, so the combos may be left unbound.
        /// </summary>
        private void data_import_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            Z.BulkOperations.LicenseManager.AddLicense("LICENSE_NAME", "LICENSE_KEY");
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ data import ]...");

            try
            {
                _dtImportAction = SystemEnums.EnumToDataTable(_importAction.GetType());
                // Removes DeleteOtherThenProce from the choices by matching the ID column against
                // the enum's integer value; AcceptChanges then drops the deleted rows from the
                // table.
                DataRow[] drs = _dtImportAction.Select("ID= '" + (int)ImportAction.DeleteOtherThenProce + "' ");
                foreach (DataRow dr in drs) { dr.Delete(); }
                _dtImportAction.AcceptChanges();
                cbImportAction.DataSource = _dtImportAction;
                cbImportAction.DisplayMember = "Description";
                cbImportAction.ValueMember = "ID";
                // Selecting the first entry ensures that cbImportAction.Value holds an action when
                // bg_DoWork casts it.
                cbImportAction.SelectedIndex = 0;

                _dt_import_def = DBImportDefFunc.get_import_def_by_type(def_type, "Name");
                cb_choose_import_def.DataSource = _dt_import_def;
                cb_choose_import_def.DisplayMember = "Name";
                cb_choose_import_def.ValueMember = "Id";

                switch (def_type)
                {
                    case ImportDefType.Default:
                        // Called with an empty item number only to get the table shape; the Clear
                        // calls below drop any rows but keep the columns that NewRow and the bulk
                        // copy depend on. For any other def_type the staging tables stay without
                        // columns.
                        _dt_data_to_update = DBVareFunc.GetVareByVareNr("");
                        _dt_data_to_insert = DBVareFunc.GetVareByVareNr("");
                        break;
                    case ImportDefType.VarePrisSalg_Lev:
                        _dt_data_to_update = DBPrisKodeFunc.GetVareSalgPris("");
                        _dt_data_to_insert = DBPrisKodeFunc.GetVareSalgPris("");
                        break;
                }

                _dt_data_to_update.Clear();
                _dt_data_to_insert.Clear();

                // Gives the rejected-row table its columns before any import fills it.
                _dt_data_not_val = ImportFileFunc.dt_NotValRows_ad_columns();

                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Because KeyPreview is set in Load, the form sees keys before its controls do, and hands
        /// them with its own name to the shared shortcut handler.
        /// </summary>
        private void data_import_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _keys_pressed = new shortcuts();
            _keys_pressed.name = this.Name;
            _keys_pressed.keys_pressed = e;
            shortcuts.run_general_shortcuts(_keys_pressed);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key is compared in lower case here, but _workerType stores it unchanged, and
            // bg_DoWork compares it with "add" exactly.
            switch (e.Tool.Key.ToLower())
            {
                case "add":

                    // An import needs a chosen definition; otherwise a "no supplier chosen"
                    // message is shown.
                    if (cb_choose_import_def.ActiveRow != null && cb_choose_import_def.Text != "")

                    {
                        // The file must exist, or a "no file chosen or file not found" message is
                        // shown and no worker starts.
                        if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                        {
                            // The form stays disabled until bg_RunWorkerCompleted sets Enabled
                            // back, which blocks a second run while one is active.
                            this.Enabled = false;
                            _workerType = e.Tool.Key;

                            _startTime = DateTime.Now;


                            // A fresh worker and handler set for each run; the handlers are
                            // removed again on completion.
                            bg = new BackgroundWorker();
                            bg.WorkerReportsProgress = true;
                            bg.WorkerSupportsCancellation = true;
                            bg.DoWork += new DoWorkEventHandler(bg_DoWork);
                            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
                            bg.ProgressChanged += new ProgressChangedEventHandler(bg_ProgressChanged);

                            bg.RunWorkerAsync();
                        }
                        else
                        {
                            MessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Ingen leverandør valgt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The dialog result is not checked, so a cancelled dialog leaves an empty name that the
        /// "add" action then rejects.
        /// </summary>
        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog _open = new OpenFileDialog();
            _open.ShowDialog(this);
            tbFileName.Text = _open.FileName;
        }

        /// <summary>
        /// Hides every column, passing each one to GridFilter.@default, then shows only Name and
        /// Text with fixed captions, widths and positions 1 and 2, and allows single-row selection
        /// only.
        /// </summary>
        private void cb_choose_import_def_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _pos = 0;

            cb_choose_import_def.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_choose_import_def.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand _band = e.Layout.Bands[0];

            for (int i = 0; i <= _band.Columns.Count - 1; i++)
            {
                _band.Columns[i].Hidden = true;
                GridFilter.@default = _band.Columns[i];
            }

            _pos++;
            _band.Columns["Name"].Header.Caption = "Navn";
            _band.Columns["Name"].Width = 150;
            _band.Columns["Name"].Header.VisiblePosition = _pos;
            _band.Columns["Name"].Hidden = false;
            _band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            _band.Columns["Text"].Header.Caption = "Beskrivelse";
            _band.Columns["Text"].Width = 300;
            _band.Columns["Text"].Header.VisiblePosition = _pos;
            _band.Columns["Text"].Hidden = false;
            _band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _band.Columns["Text"].SortIndicator = SortIndicator.None;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Fills the VarePrisSalg defaults on a new row in place: active company, empty key fields,
        /// price 0, standard currency, quantity 1 and both timestamps set to now. A missing column
        /// throws, and the empty catch keeps the fields set before it; callers ignore the returned
        /// row.
        /// </summary>
        private DataRow set_insert_default(DataRow _newRow)
        {
            try
            {
                _newRow["Company"] = GlobalVar.ActiveId;
                _newRow["VareNr"] = "";
                _newRow["PrisKode"] = "";
                _newRow["VarePris"] = 0.00m;
                _newRow["Valuta"] = GlobalVar.ActiveStdValuta;
                _newRow["VedAntal"] = 1;
                _newRow["Cdato"] = System.DateTime.Now;
                _newRow["Mdato"] = System.DateTime.Now;
                
            }
            catch
            {

            }

            return _newRow;

        }

        /// <summary>
        /// Runs the "add" import on the worker thread. It unpacks the definition's settings, reads
        /// the file, loads the column map, optionally checks the default item, then maps each file
        /// row and hands it to the per-type handler, and finally writes a line log.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_workerType == "add")
            {
                // Default action for every row. A match in the action map replaces it, and the new
                // value is not reset, so it also applies to the rows that follow.
                ImportAction _do_this_action = ((ImportAction)cbImportAction.Value);
                bool _parseNumbers = true;
                bool _readColumnHeaders = true;

                // A new table on each run, so ReadXml builds its schema from the stored XML.
                _dt_file_setting = new DataTable();

                if (cb_choose_import_def.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
                {
                    Byte[] data = (Byte[])cb_choose_import_def.ActiveRow.Cells["ImportSettingFile"].Value;
                    SettingStream = new MemoryStream(data);
                    _dt_file_setting.ReadXml(SettingStream);

                    // An empty settings blob only shows a message; the method carries on with
                    // whatever _dt_return already holds.
                    if (_dt_file_setting.Rows.Count == 0)
                    {
                        MessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (_dt_file_setting.Rows.Count > 0)
                        {
                            String _codePage = _dt_file_setting.Rows[0]["CodePage"].ToString();
                            String _fileNameToRead = _dt_file_setting.Rows[0]["FileNameToRead"].ToString();
                            String _readToTable = _dt_file_setting.Rows[0]["ReadToTable"].ToString();
                            bool.TryParse(_dt_file_setting.Rows[0]["ParseNumbers"].ToString(), out _parseNumbers);
                            bool.TryParse(_dt_file_setting.Rows[0]["ColumnHeaders"].ToString(), out _readColumnHeaders);
                        }

                        // ActionSettings is a second XML blob nested inside the settings row,
                        // holding the per-value action map.
                        if (_dt_file_setting.Rows[0]["ActionSettings"] != DBNull.Value)
                        {
                            Byte[] actionData = (Byte[])_dt_file_setting.Rows[0]["ActionSettings"];
                            SettingStream = new MemoryStream(actionData);
                            _dt_action.ReadXml(SettingStream);


                            // With an action blob present, the file is read only when the map has
                            // rows.
                            if (_dt_action.Rows.Count == 0)
                            {
                                MessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {

                                // Only ImportFileTypes.Text is read; other file types leave
                                // _dt_return unchanged.
                                switch ((ImportFileTypes)cb_choose_import_def.ActiveRow.Cells["ImportFileType"].Value)
                                {
                                    case ImportFileTypes.Text:
                                        _dt_return = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dt_file_setting);
                                        break;
                                }
                            }

                        }
                        else
                        {
                            switch ((ImportFileTypes)cb_choose_import_def.ActiveRow.Cells["ImportFileType"].Value)
                            {
                                case ImportFileTypes.Text:
                                    _dt_return = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dt_file_setting);
                                    break;
                            }
                        }
                    }



                }

                if (cb_choose_import_def.ActiveRow.Cells["ImportDefFile"].Value != DBNull.Value)
                {
                    Byte[] data = (Byte[])cb_choose_import_def.ActiveRow.Cells["ImportDefFile"].Value;
                    SettingStream = new MemoryStream(data);
                    // Cleared before ReadXml so that mapping rows from an earlier run do not mix
                    // with this definition's rows.
                    _dt_column_settings.Clear();
                    _dt_column_settings.ReadXml(SettingStream);

                    if (_dt_column_settings.Rows.Count == 0)
                    {
                        MessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }


                bool _hasToSearchdefault = true;

                // Price-list definitions do not use a default item, so the default lookup and its
                // gate are skipped for them.
                if (def_type == ImportDefType.VarePrisSalg_Cus || def_type == ImportDefType.VarePrisSalg_Lev)
                    _hasToSearchdefault = false;

                if (_hasToSearchdefault)
                {
                    if (cb_choose_import_def.ActiveRow.Cells["DefaultVareNr"].Value.ToString() != "")
                    {
                        _dt_default_data = DBVareFunc.GetVareByVareNr(cb_choose_import_def.ActiveRow.Cells["DefaultVareNr"].Value.ToString());
                        _dt_update_data = _dt_default_data.Copy();
                        

                        // The default item number must match exactly one item; any other count
                        // only shows a message, and the gate below still lets a run with two or
                        // more matches through.
                        if (_dt_default_data.Rows.Count != 1)
                        {
                            MessageBox.Show("Defalut varenummer fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }



                // Both tables start empty for this run, and _dt_update_data is replaced per row by
                // the lookup anyway.
                _dt_data_to_insert.Rows.Clear();
                _dt_update_data.Rows.Clear();

                // Rows are processed only when the file gave rows, a column map exists and, for
                // types with a default item, that item was found.
                if (_dt_return.Rows.Count > 0 && _dt_column_settings.Rows.Count > 0 &&
                    ((_hasToSearchdefault && _dt_default_data.Rows.Count > 0) || !_hasToSearchdefault))
                {

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Opretter data [START]", 500);

                    int _tallerCount = 0;
                    int _tallerCountUpdate = 0;
                    int _tallerCountHasUpdate = 0;
                    int _tallerCountInsert = 0;
                    int _tallerCountHasInsert = 0;
                    int _tallerSave = 0;
                    // Batch size for flushing to the database; product_price_code writes when the
                    // rows counted in a batch reach _rows_for_save.
                    int _HasToSaveToDatabase = 1000;

                    int _totalCount = _dt_return.Rows.Count;
                    bool _hasNok = false;

                    int iLoops = (int)System.Math.Floor((double)_totalCount / _HasToSaveToDatabase);
                    int _rest = _totalCount - (iLoops * _HasToSaveToDatabase);
                    // -1 means no batch size has been chosen yet. At the start of each batch it
                    // becomes 1000 or the remaining row count. For 2500 rows: 2500 > 1000 gives
                    // 1000, then 1500 > 1000 gives 1000, then 500 gives 500. product_price_code
                    // sets it back to -1 after each flush.
                    int _rows_for_save = -1;

                    import_has_error = false;
                    // The connection object supplies the data adapter that product_price_code uses
                    // for its per-row lookups.
                    using (db_conn conn = new db_conn())
                    {
                        List<String> row_not_found_log = new List<String>();

                        foreach (DataRow _dr_data_import in _dt_return.Rows)
                        {
                            string _data_01 = "";
                            string _data_02 = "";
                            string _data_03 = "";
                            string _data_04 = "";
                            try
                            {
                                
                                // This holds for every row of _dt_return, since the counter rises
                                // once per row; the else branch only guards the count.
                                if (_tallerCount < _totalCount)
                                {

                                    if (_rows_for_save == -1)
                                    {
                                        if (_totalCount - _tallerCount > _HasToSaveToDatabase)
                                        {
                                            _rows_for_save = _HasToSaveToDatabase;
                                        }
                                        else
                                        {
                                            _rows_for_save = _totalCount - _tallerCount;
                                        }
                                    }

                                    _tallerCount++;
                                    _tallerSave++;
                                    // The wait form shows the row position plus U= and I= pairs,
                                    // each pairing rows staged in the current batch with rows
                                    // already flushed.
                                    wait_form.set_counter(_tallerCount, _totalCount, ref _runWaitForm, "Flytter", " U=" + _tallerCountUpdate + "/" + _tallerCountHasUpdate + "  I=" + _tallerCountInsert + "/" + _tallerCountHasInsert);

                                    // For price imports, the mapped VareNr, PrisKode and Valuta
                                    // values are taken from the file row when their mapping has
                                    // DataToColoumn set. The column flagged ActionColoumn supplies
                                    // the value that is looked up in the action map.
                                    foreach (DataRow _dr_col_set in _dt_column_settings.Rows)
                                    {
                                        string _to_field = _dr_col_set["ToFeltNavn"].ToString();
                                        string _from_field = _dr_col_set["FromFeltNavn"].ToString();

                                        switch (def_type)
                                        {
                                            case ImportDefType.Default:



                                                break;
                                            case ImportDefType.VarePrisSalg_Lev:
                                                if (_to_field == "VareNr" && (bool)_dr_col_set["DataToColoumn"])
                                                    _data_02 = _dr_data_import[_from_field].ToString().Trim();
                                                if (_to_field == "PrisKode" && (bool)_dr_col_set["DataToColoumn"])
                                                    _data_03 = _dr_data_import[_from_field].ToString().Trim();
                                                if (_to_field == "Valuta" && (bool)_dr_col_set["DataToColoumn"])
                                                {
                                                    _data_04 = _dr_data_import[_from_field].ToString().Trim();

                                                }
                                                break;

                                        }

                                        if ((bool)_dr_col_set["ActionColoumn"])
                                        {
                                            _data_01 = _dr_data_import[_from_field].ToString();
                                        }


                                    }


                                    // An empty action value keeps the current action; otherwise
                                    // the last map row whose ActionValue matches sets it.
                                    if (_data_01 != "")
                                    {

                                        foreach (DataRow _dr_action in _dt_action.Rows)
                                        {
                                            if (_dr_action["ActionValue"].ToString() == _data_01)
                                            {
                                                _do_this_action = (ImportAction)_dr_action["ActionType"];
                                            }
                                        }
                                    }


                                    switch (def_type)
                                    {
                                        case ImportDefType.Default:
                                            product_price();
                                            break;
                                        case ImportDefType.VarePrisSalg_Lev:
                                            // The three key values shift position here: VareNr,
                                            // PrisKode and Valuta become data_01 to data_03 of
                                            // product_price_code. A false return means the key was
                                            // empty or longer than 20 characters, and the line is
                                            // logged.
                                            if (!product_price_code(_data_02, _data_03, _data_04, _do_this_action, _dr_data_import,
                                                ref _tallerCountUpdate,
                                                ref _tallerCountHasUpdate,
                                                ref _tallerCountInsert,
                                                ref _tallerCountHasInsert,
                                                ref _tallerSave,
                                                ref _rows_for_save, conn.da))
                                                row_not_found_log.Add("Linje " + _tallerCount + ": VareNr " + _data_02);
                                            break;
                                    }
                                }
                                else
                                {

                                    break;
                                }



                              
                            }
                            catch (Exception ex)
                            {
                                // Any row exception is logged with its line number. If that row
                                // completed the batch, product_price_code is called with an empty
                                // key, which skips the lookup but still reaches the flush, so the
                                // staged batch is written.
                                row_not_found_log.Add("Linje " + _tallerCount + ": " + ex.Message);
                                if (def_type == ImportDefType.VarePrisSalg_Lev && _tallerSave == _rows_for_save)
                                    product_price_code("", "", "", _do_this_action, _dr_data_import,
                                        ref _tallerCountUpdate,
                                        ref _tallerCountHasUpdate,
                                        ref _tallerCountInsert,
                                        ref _tallerCountHasInsert,
                                        ref _tallerSave,
                                        ref _rows_for_save, conn.da);
                            }
                        }

                        // Failed lines go to a log named err_list_ plus the current time, with
                        // slashes, spaces and colons removed or replaced.
                        if (row_not_found_log.Count > 0)
                        {
                            import_has_error = true;
                            String _app = "Data_Import";
                            String _filename = "err_list_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                            using (StreamWriter sw = Log_files.create_log_file(_app, _filename, ""))
                            {
                                foreach (String _dr_row in row_not_found_log)
                                {
                                    Log_files.write_line(sw, _dr_row);

                                }
                            }
                        }

                        _runWaitForm.settext1("Opretter data [SLUT][OK]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. It detaches the handlers, re-enables the
        /// form, and for "add" reports rejected rows and the elapsed time.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bg.DoWork -= new DoWorkEventHandler(bg_DoWork);
            bg.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            bg.ProgressChanged -= new ProgressChangedEventHandler(bg_ProgressChanged);

            this.Enabled = true;

            if (e.Cancelled)
            {
                MessageBox.Show("The task has been cancelled");

            }
            else if (e.Error != null)
            {
                MessageBox.Show("Error. Details: " + (e.Error.ToString()));
            }
            else
            {
                if (_workerType == "add")
                {
                    _endTime = DateTime.Now;

                    TimeSpan duration = _endTime.Subtract(_startTime);

                    // Each rejected row becomes one line of its column values joined by " -- ".
                    // For values A and B the loop builds "A -- B -- ", and Substring removes the
                    // trailing four characters to give "A -- B".
                    if (_dt_data_not_val.Rows.Count > 0)
                    {
                        String _errMsg = "";

                        foreach (DataRow dr in _dt_data_not_val.Rows)
                        {
                            foreach (DataColumn dc in _dt_data_not_val.Columns)
                            {
                                _errMsg = _errMsg + dr[dc.ColumnName].ToString() + " -- ";
                            }
                            _errMsg = _errMsg.Substring(0, _errMsg.Length - 4);
                            _errMsg = _errMsg + " " + Environment.NewLine + " ";
                        }

                        String _app = "Data_Import";
                        String _filename = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        // The text is passed to create_log_file, and the using block only disposes
                        // the returned writer.
                        using (StreamWriter sw = Log_files.create_log_file(_app, _filename, _errMsg)) { }

                        if (MessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // Opens in Notepad the file under the application's log folder, in the
                            // Data_Import subfolder and named after the time stamp.
                            String _filePath = GlobalCacheMenu.Instance._appPath + "log\\" + _app + "\\" + _filename + ".txt";
                            Process.Start("notepad.exe", _filePath);
                        }
                        
                        // Cleared so that the next run reports only its own rejected rows.
                        _dt_data_not_val.Clear();
                    }

                    String _message = "Import er udført (Tidsforbrug: " + duration.ToString() + ")";
                    // This second notice covers lines that failed in the import loop, which are
                    // logged apart from the rejected-row log above.
                    if(import_has_error)
                        _message += Environment.NewLine + Environment.NewLine + "Nogle linjer kunne ikke importeres. Se fejllog: " + Environment.NewLine + GlobalCacheAll.GlobalCache.Instance._appPath + "log\\Data_Import";
                    MessageBox.Show(_message);
                }
                else if (_workerType == "MSExcel")
                {

                }
            }
        }

        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_workerType == "add")
            {

            }
        }

        private void product_price() {

        }

        /// <summary>
        /// Handles one price row. data_01, data_02 and data_03 are VareNr, PrisKode and Valuta. The
        /// method looks up an existing price and, depending on the action, stages a new row or an
        /// updated copy. Whenever the batch counter reaches the batch size, it flushes both staging
        /// tables. It returns false only for an empty key or one over 20 characters, and the flush
        /// check runs even then.
        /// </summary>
        private bool product_price_code(string data_01, string data_02, string data_03, ImportAction do_this_action, DataRow _dr_data_import,
            ref int _tallerCountUpdate,
            ref int _tallerCountHasUpdate,
            ref int _tallerCountInsert,
            ref int _tallerCountHasInsert,
            ref int _tallerSave,
            ref int _HasToSaveToDatabase, SqlDataAdapter da)
        {
            bool _return = true;
            

            // Keys that are empty or longer than 20 characters skip the lookup and staging, so the
            // row counts toward the batch without adding data.
            if (data_01 != "" && data_01.Length <= 20 )
            {
                _dt_update_data.Clear();
                // Replaces the table with the existing VarePrisSalg rows for this item, price code
                // and currency, read through the caller's adapter.
                _dt_update_data = db_price_code_func.get_product_sales_price_code(data_01, data_02, data_03, da);


                // AddNew only inserts when no price exists; existing prices are left alone.
                if (do_this_action == ImportAction.AddNew)
                {
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {

                            DataRow _newRow = _dt_data_to_insert.NewRow();
                            // Defaults come first, so any column mapped from the file overwrites
                            // them in DataFromFileToDataRow.
                            set_insert_default(_newRow);

                            if (ImportFileFunc.DataFromFileToDataRow(_dr_data_import, _newRow, _dt_column_settings, 
                                _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePrisSalg_Lev))
                            {
                                DataView dv = new DataView(_dt_data_to_insert);
                                // Quotes are doubled so the values stay literals inside the
                                // RowFilter expression, and Company is compared as a number. A key
                                // already staged in this batch is not added a second time.
                                dv.RowFilter = "Company = " + _newRow["Company"] + " AND VareNr = '" + _newRow["VareNr"].ToString().Replace("'", "''") + "' AND PrisKode = '" + _newRow["PrisKode"].ToString().Replace("'", "''") + "' AND Valuta = '" + _newRow["Valuta"].ToString().Replace("'", "''") + "' ";
                                if (dv.Count == 0)
                                    _dt_data_to_insert.Rows.Add(_newRow);

                                // Counted even when the row was a duplicate and not added, so the
                                // staged count can exceed the rows actually in the table.
                                _tallerCountInsert++;
                            }


                        }
                        catch (Exception ex)
                        {
                            // Rethrown to the import loop, which logs the line.
                            throw;
                        }
                    }
                }
                else if (do_this_action == ImportAction.AddAndUpdate)
                {
                    // AddAndUpdate inserts a missing price and otherwise updates the first
                    // existing match.
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            DataRow _newRow = _dt_data_to_insert.NewRow();
                            set_insert_default(_newRow);

                            if (ImportFileFunc.DataFromFileToDataRow(_dr_data_import, _newRow, _dt_column_settings,
                                _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePrisSalg_Lev))
                            {
                                DataView dv = new DataView(_dt_data_to_insert);
                                dv.RowFilter = "Company = " + _newRow["Company"] + " AND VareNr = '" + _newRow["VareNr"].ToString().Replace("'", "''") + "' AND PrisKode = '" + _newRow["PrisKode"].ToString().Replace("'", "''") + "' AND Valuta = '" + _newRow["Valuta"].ToString().Replace("'", "''") + "' ";
                                if (dv.Count == 0)
                                    _dt_data_to_insert.Rows.Add(_newRow);

                                _tallerCountInsert++;
                            }


                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }
                    else
                    {
                        try
                        {

                            DataRow _newRow = _dt_data_to_update.NewRow();
                            // Starts from the existing database row so unmapped columns keep their
                            // stored values; this needs both tables to share one column layout.
                            _newRow.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            if (ImportFileFunc.DataFromFileToDataRow(_dr_data_import, _newRow, _dt_column_settings,
                              _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePrisSalg_Lev))
                            {
                                _dt_data_to_update.Rows.Add(_newRow);
                                _tallerCountUpdate++;
                            }


                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }
                }

                else if (do_this_action == ImportAction.DeleteOtherThenProce)
                {
                    
                    
                }
                else
                {
                    // UpdateProce only updates existing prices and ignores keys that are not
                    // found.
                    if (do_this_action == ImportAction.UpdateProce)
                    {
                        if (_dt_update_data.Rows.Count != 0)
                        {
                            try
                            {

                                DataRow _newRow = _dt_data_to_update.NewRow();
                                _newRow.ItemArray = _dt_update_data.Rows[0].ItemArray;

                                if (ImportFileFunc.DataFromFileToDataRow(_dr_data_import, _newRow, _dt_column_settings,
                                  _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePrisSalg_Lev))
                                {
                                    _dt_data_to_update.Rows.Add(_newRow);
                                    _tallerCountUpdate++;
                                }


                            }
                            catch (Exception ex)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            else
            {
                _return = false;
            }
        
            // _HasToSaveToDatabase is the caller's _rows_for_save, so this runs on the last row of
            // each batch.
            if (_tallerSave == _HasToSaveToDatabase)
            {
                if (_dt_data_to_update.Rows.Count > 0 || _dt_data_to_insert.Rows.Count > 0)
                {

                    SqlConnection _destinationConnection = new SqlConnection(GlobalVar.ConnectionString);
                    try
                    {
                    _destinationConnection.Open();                 

                    // Updates go through a per-company work table: it is dropped if present,
                    // created empty with VarePrisSalg's columns via SELECT INTO with a false
                    // condition, filled by bulk copy, joined to VarePrisSalg in an UPDATE, and
                    // dropped in the same command.
                    if (_tallerCountUpdate > 0)
                    {
                        using (SqlConnection connx = new SqlConnection(GlobalVar.ConnectionString))
                        using (SqlCommand cmdx = new SqlCommand("", connx))
                        {
                            String _sql = "";
                            String _upd_sql = "";
                            try
                            {

                                connx.Open();

                                _sql = "IF OBJECT_ID('TmpTable_" + GlobalVar.ActiveId + "') IS NOT NULL DROP TABLE TmpTable_" + GlobalVar.ActiveId + ";";
                                cmdx.CommandText = _sql;
                                cmdx.ExecuteNonQuery();

                                cmdx.CommandText = "Select * Into TmpTable_" + GlobalVar.ActiveId + " From VarePrisSalg Where 1 = 2";
                                cmdx.ExecuteNonQuery();

                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connx))
                                {
                                    bulkCopy.BulkCopyTimeout = 660;
                                    bulkCopy.DestinationTableName = "TmpTable_" + GlobalVar.ActiveId;
                                    // Without column mappings, SqlBulkCopy maps by ordinal, so the
                                    // staging table's column order must match VarePrisSalg's.
                                    bulkCopy.WriteToServer(_dt_data_to_update);
                                    bulkCopy.Close();
                                }

                                // Rows match on company, item number, price code and currency.
                                // Price, quantity and creation date are copied, and the modified
                                // date is set by the server.
                                _upd_sql = @"UPDATE T " +
                                    "SET T.[PrisKode] = Temp.[PrisKode], " +
                                        "T.[VarePris] = Temp.[VarePris], " +
                                          "T.[Valuta] = Temp.[Valuta], " +
                                        "T.[VedAntal] = Temp.[VedAntal], " +
                                        "T.[Cdato] = Temp.[Cdato], " +
                                        "T.[Mdato] = GetDate() " +
                                        "FROM VarePrisSalg T " +
                                        "INNER JOIN TmpTable_" + GlobalVar.ActiveId + " Temp " +
                                        "ON T.[VareNr] = Temp.[VareNr] " +
                                        "WHERE " +
                                        "T.Company = " + GlobalVar.ActiveId + " AND " +
                                        "T.VareNr = Temp.[VareNr] AND " +
                                        "T.PrisKode = Temp.[PrisKode] AND " +
                                        "T.Valuta = Temp.[Valuta] " +
                                        "DROP TABLE TmpTable_" + GlobalVar.ActiveId;

                                cmdx.CommandTimeout = 300;

                                cmdx.CommandText = _upd_sql;
                                cmdx.ExecuteNonQuery();

                                connx.Close();
                                // Staged updates move into the flushed total, and the batch count
                                // starts again at zero.
                                _tallerCountHasUpdate = _tallerCountHasUpdate + _tallerCountUpdate;
                                _tallerCountUpdate = 0;
                            }
                            catch (Exception ex)
                            {
                                // A failed update is logged with its SQL, shown to the user and
                                // not counted; the staged rows are still cleared below.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "data_import.cs bg_DoWork (#UPDATE)", ex, "upd_sql:" + _upd_sql);
                                MessageBox.Show("BULK: UPDATE: " + ex.Message);
                                _tallerCountUpdate = 0;
                            }
                            finally
                            {
                                connx.Close();
                            }
                        }
                    }



                    if (_tallerCountInsert > 0)
                    {
                        try
                        {
                            using (SqlConnection _destinationConnectionX = new SqlConnection(GlobalVar.ConnectionString))
                            {
                                _destinationConnectionX.Open();
                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_destinationConnectionX))
                                {
                                    bulkCopy.BulkCopyTimeout = 660;
                                    bulkCopy.DestinationTableName = "VarePrisSalg";
                                    // New rows are bulk-copied straight into VarePrisSalg by
                                    // ordinal, with no work table.
                                    bulkCopy.WriteToServer(_dt_data_to_insert);
                                    bulkCopy.Close();
                                }
                                _destinationConnectionX.Close();
                                _tallerCountHasInsert = _tallerCountHasInsert + _tallerCountInsert;
                                _tallerCountInsert = 0;
                            }
                        }
                        catch (SqlException ex)
                        {
                            _tallerCountInsert = 0;
                            String _test = "";

                            foreach (DataRow _dr_row in _dt_data_to_insert.Rows)
                                _test += "id: " + _dr_row["id"] + " VareNr: " + _dr_row["VareNr"] + " \n\r ";
                            MessageBox.Show("BULK: INSERT: " + ex.Message + " \n\r " + _test);
                            Console.WriteLine(ex.Message);
                        }
                    }

                    }
                    finally
                    {
                        _destinationConnection.Close();
                    }

                    // -1 makes the caller choose the next batch size; the staging tables are
                    // emptied for the next batch.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;
                    _dt_data_to_insert.Rows.Clear();
                    _dt_data_to_update.Rows.Clear();
                }
                else
                {
                    // With nothing staged, only the batch counter and size are reset.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;
                }

            }
            return _return;
        }
    }
}
