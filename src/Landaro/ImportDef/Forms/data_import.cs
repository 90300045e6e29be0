/*
 * Imports the rows of a delimited file into sales prices (VarePrisSalg), customers (Debitor) or
 * suppliers (Kreditor), as described by a stored import definition, with the work running on a
 * BackgroundWorker. Load builds the action list and the definition combo, and creates empty insert
 * and update buffers shaped like the target table. The add tool starts the worker. bg_DoWork reads
 * the definition's XML settings and the file, picks out key and action values for each row, and
 * passes the row to product_price_code, Customers or Suppliers. Those methods queue inserts and
 * updates in the shared buffers and write each batch of up to 1,000 file rows with bulk copy and a
 * work-table UPDATE. bg_RunWorkerCompleted enables the form again and reports the time taken, the
 * rows that failed validation and the error log.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ComponentModel;
using Landaro.Utilities;

namespace Landaro.ImportDef.Forms
{
    /// <summary>
    /// The fields below are the state shared by the UI handlers, the worker and the per-type row
    /// methods. The buffers and counters persist between runs in the same form instance, so each
    /// run clears what it reuses before its first row.
    /// </summary>
    public class data_import : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced by a new instance twice: once for the load progress in data_import_Load and
        /// once for the row progress in bg_DoWork. Each instance is disposed after it closes.
        /// </summary>
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Set when the add tool starts the worker and read in bg_RunWorkerCompleted together with
        /// _endTime to give the elapsed time shown in the final message.
        /// </summary>
        DateTime _startTime;
        DateTime _endTime;

        #region - Data Tables -
        /// <summary>
        /// The template record looked up by the definition's DefaultVareNr. set_insert_default
        /// copies values from its Rows[0] into each new customer or supplier row, and bg_DoWork
        /// only processes rows once this table holds at least one row, except for price imports.
        /// </summary>
        private System.Data.DataTable _dt_default_data = new DataTable();
        /// <summary>
        /// The lookup result for the current file row, replaced on every row by the per-type
        /// method. No rows means the key is new, and otherwise Rows[0] is the stored record that an
        /// update row starts from.
        /// </summary>
        private System.Data.DataTable _dt_update_data = new DataTable();
        /// <summary>
        /// Maps file values (ActionValue) to an ImportAction (ActionType). It is filled from the
        /// ActionSettings blob inside the file settings and scanned for every file row whose action
        /// column holds a value.
        /// </summary>
        private System.Data.DataTable _dt_action = new DataTable();
        /// <summary>
        /// The pending updates of the open batch. Its columns come from the target table's layout
        /// loaded in data_import_Load, and it is bulk copied into the per-company work table before
        /// the UPDATE runs, then emptied.
        /// </summary>
        private System.Data.DataTable _dt_data_to_update = new DataTable();
        /// <summary>
        /// The pending inserts of the open batch. It is bulk copied straight into the target table,
        /// so its columns must keep that table's order, and it is emptied after each batch write.
        /// </summary>
        private System.Data.DataTable _dt_data_to_insert = new DataTable();
        /// <summary>
        /// Receives the rows that fail validation, through the ref parameter of
        /// DataFromFileToDataRow. It keeps rows across batches until bg_RunWorkerCompleted writes
        /// them to a log and clears the table.
        /// </summary>
        private System.Data.DataTable _dt_data_not_val = new DataTable();
        private System.Data.DataSet _ds_data_import = new DataSet();
        /// <summary>
        /// The definitions of this form's type, bound to cb_choose_import_def. Each row carries the
        /// blobs ImportSettingFile and ImportDefFile, the ImportFileType and DefaultVareNr, which
        /// the worker reads from the combo's active row.
        /// </summary>
        private System.Data.DataTable _dt_import_def = new DataTable();
        /// <summary>
        /// Row 0 of this table holds the file settings read from ImportSettingFile. The whole table
        /// is also passed to the CSV reader and to DataFromFileToDataRow, which get their reading
        /// and conversion rules from it.
        /// </summary>
        private System.Data.DataTable _dt_file_setting = new DataTable();
        /// <summary>
        /// The file content as a table with one DataRow per data line. bg_DoWork walks it row by
        /// row, and its row count sets the batch sizes.
        /// </summary>
        private System.Data.DataTable _dt_return = new DataTable();
        /// <summary>
        /// The column mapping read from ImportDefFile. Each row names a file column (FromFeltNavn)
        /// and a table column (ToFeltNavn), and flags whether the column feeds the match key
        /// (DataToColoumn) or holds the row's action (ActionColoumn).
        /// </summary>
        private System.Data.DataTable _dt_column_settings = new DataTable();
        #endregion

        #region - [ BackgroundWorker ] -
        /// <summary>
        /// Replaced by a new worker on each add, so this field always points at the worker of the
        /// latest run.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bg = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Holds the tool key exactly as the toolbar gives it; it is not lower-cased. bg_DoWork and
        /// bg_RunWorkerCompleted compare it with "add" exactly, so their work runs only when the
        /// toolbar key is spelled in lower case.
        /// </summary>
        public string _workerType = "";
        public int TallerRecord = 0;
        public int WithTjek = 0;
        #endregion

        /// <summary>
        /// Used at load only for its type, to list the ImportAction values in the action combo.
        /// </summary>
        private Landaro.Utilities.ImportAction _importAction = Utilities.ImportAction.NONE;
        /// <summary>
        /// The action choices bound to cbImportAction, with SKIP removed during load.
        /// </summary>
        private DataTable _dtImportAction = new DataTable();
        /// <summary>
        /// Replaced with a new stream over each settings blob before that blob is read as XML.
        /// </summary>
        private MemoryStream SettingStream = new MemoryStream();
        /// <summary>
        /// Fixed by the constructor. It selects the target table's layout at load, the template
        /// lookup, the key fields picked from each row and the row method that queues and writes
        /// the data.
        /// </summary>
        ImportDefType def_type = Utilities.ImportDefType.VareImport;
        /// <summary>
        /// Set to false at the start of the data loop and to true when the row error list is
        /// written to a log. The completion message reads it.
        /// </summary>
        bool import_has_error = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caller passes the kind of data to import, for example a value chosen in
        /// Prompt_data_import. Only VareImport, VarePris, DebitorDef and KreditorDef get buffer
        /// layouts in data_import_Load.
        /// </summary>
        public data_import(Utilities.ImportDefType _type)
        {
            InitializeComponent();
            Functions.StyleLayout.InitializeControlsLayout(this.Controls);

            // The menu cache gets the application path here. bg_RunWorkerCompleted later builds
            // the path of the validation log file from it when it opens the file.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            Functions.MenuClass.CreateTab("VareImportLev", ultraToolbarsManager1);
            def_type = _type;
        }

        /// <summary>
        /// Prepares everything the worker reads from the UI: the action combo, the definition combo
        /// and the empty insert and update buffers shaped like the target table.
        /// </summary>
        private void data_import_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;

            Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");

            // The wait form stays open until the lookups below finish, and it is closed and
            // disposed in both the success and the error path.
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ data import ]...");

            // Any failure shows its message and closes the wait form. Tables loaded before the
            // failure keep their data, and the rest stay as their field initializers left them.
            try
            {
                // Turns the ImportAction enum into a table of ID and Description rows, which the
                // combo then binds to.
                _dtImportAction = Utilities.SystemEnums.EnumToDataTable(_importAction.GetType());
                // SKIP is removed from the action list the user can pick. The Select compares ID
                // as text.
                DataRow[] _skip = _dtImportAction.Select("ID= '" + ((int)Utilities.ImportAction.SKIP).ToString() + "' ");
                for (int i = 0; i < _skip.Length; i++)
                    _skip[i].Delete();
                // AcceptChanges removes the rows marked deleted, so the combo never shows them.
                _dtImportAction.AcceptChanges();

                cbImportAction.DataSource = _dtImportAction;
                cbImportAction.DisplayMember = "Description";
                cbImportAction.ValueMember = "ID";
                // Starts on the first remaining action so cbImportAction.Value is never empty when
                // an import starts.
                cbImportAction.SelectedIndex = 0;

                // Only definitions stored for this form's import type are loaded, so the combo
                // cannot offer a definition made for another target table.
                _dt_import_def = DAL.DBImportDefFunc.get_import_def_by_type(def_type, "Name");

                // Id is the value member. The worker does not read the value, only cells of
                // ActiveRow, so the combo must have an active row when an import starts.
                cb_choose_import_def.DataSource = _dt_import_def;
                cb_choose_import_def.DisplayMember = "Name";
                cb_choose_import_def.ValueMember = "Id";

                // The empty key loads no records, only the table layout. The insert and update
                // buffers then match the target table's columns, and bulk copy depends on that.
                switch (def_type)
                {
                    // Any type without a case here, such as NONE, leaves both buffers as the empty
                    // tables created with the fields, without columns.
                    case ImportDefType.VareImport:
                        _dt_data_to_update = Landaro.DAL.DBVareFunc.GetVareByVareNr("");
                        _dt_data_to_insert = Landaro.DAL.DBVareFunc.GetVareByVareNr("");
                        break;
                    case ImportDefType.VarePris:
                        _dt_data_to_update = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris("");
                        _dt_data_to_insert = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris("");
                        break;
                    case ImportDefType.DebitorDef:
                        // The connection is disposed as soon as both layouts are loaded, because
                        // nothing else in Load needs it.
                        using (Landaro.DAL.db_conn _db = new DAL.db_conn(this.Name + " Customer"))
                        {
                            _dt_data_to_update = Landaro.DAL.db_debitor_func.get_debitor_by_no("", _db.da);
                            _dt_data_to_insert = Landaro.DAL.db_debitor_func.get_debitor_by_no("", _db.da);
                            
                        }
                        break;
                    case ImportDefType.KreditorDef:
                        using (Landaro.DAL.db_conn _db = new DAL.db_conn(this.Name + " Supplier"))
                        {
                            _dt_data_to_update = Landaro.DAL.db_creditor_func.get_creditor_by_no("", _db.da);
                            _dt_data_to_insert = Landaro.DAL.db_creditor_func.get_creditor_by_no("", _db.da);
                        }
                        break;
                }

                // Clears any rows the empty-key lookups returned so the buffers start empty.
                _dt_data_to_update.Clear();
                _dt_data_to_insert.Clear();
                // The validation log table gets its columns here. Rows are added during the import
                // and read in bg_RunWorkerCompleted.
                _dt_data_not_val = Functions.ImportFileFunc.dt_NotValRows_ad_columns();

                // The short delays passed with the loader text and the close call set how long the
                // wait form takes to go.
                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            }
            catch (Exception ex)
            {
                // Shows the message of the exception only; the form stays open with whatever
                // loaded before the failure.
                Utilities.LandaroMessageBox.Show($"Error: {ex.Message}");

                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// KeyPreview, turned on in Load, lets the form see keys before the focused control does.
        /// The form's name is passed along with the key data so the shared shortcut handler knows
        /// which form the keys come from.
        /// </summary>
        private void data_import_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _facts = new shortcuts();
            _facts.name = this.Name;
            _facts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_facts);
        }


        #region - ultraToolbarsManager1_ToolClick -
        /// <summary>
        /// Keys are lower-cased for the switch, so "Add" and "add" both start an import here, while
        /// unknown keys do nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {

                case "add":
                    if (cb_choose_import_def.ActiveRow != null && cb_choose_import_def.Text != "")
                    {
                        // Import starts only with a chosen definition and an existing file. The
                        // form is disabled until the worker completes and enables it again.
                        if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                        {
                            this.Enabled = false;
                            // Stored in its original case. bg_DoWork runs the import only when
                            // this equals "add" exactly.
                            _workerType = e.Tool.Key;
                            // Taken before the worker starts, so the elapsed time shown at the end
                            // includes reading the file and the settings.
                            _startTime = DateTime.Now;
                            // A new worker is made for every run. Its handlers are removed on
                            // completion so each run's events fire once.
                            bg = new System.ComponentModel.BackgroundWorker();
                            bg.WorkerReportsProgress = true;
                            bg.WorkerSupportsCancellation = true;
                            bg.DoWork += new System.ComponentModel.DoWorkEventHandler(bg_DoWork);
                            bg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
                            bg.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bg_ProgressChanged);

                            // DoWork runs on a thread-pool thread, while RunWorkerCompleted is
                            // raised back on the UI thread that started the worker, which is where
                            // the form is enabled again.
                            bg.RunWorkerAsync();

                        }
                        else
                        {
                            Utilities.LandaroMessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }
                    else
                    {
                        Utilities.LandaroMessageBox.Show("Ingen leverandør valgt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    break;

                case "exitform":
                    // Closing the form goes through Dispose, which releases the component
                    // container that holds the toolbars manager.
                    this.Close();
                    break;
            }

        }
        #endregion - ultraToolbarsManager1_ToolClick -

        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog _open_file_dialog = new OpenFileDialog();
            _open_file_dialog.ShowDialog(this);

            // A cancelled dialog gives an empty FileName, which the add action rejects.
            tbFileName.Text = _open_file_dialog.FileName;
            // Dispose is called directly, so the dialog is released even though it is not in a
            // using block.
            _open_file_dialog.Dispose();
        }

        /// <summary>
        /// Raised when the definition table is bound to the combo, and it sets which columns the
        /// drop-down shows.
        /// </summary>
        private void cb_choose_import_def_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int idx = 0;

            // Row selectors are turned on here, which overrides the designer setting of False for
            // this combo.
            this.cb_choose_import_def.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_choose_import_def.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand _band = e.Layout.Bands[0];
            // Every column is hidden first, then only Name and Text are shown, in that order, so
            // new columns in the definition table stay out of the drop-down.
            for (int i = 0; i <= _band.Columns.Count - 1; i++)
            {
                _band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = _band.Columns[i];
            }

            // idx goes to 1 and then 2, so Name comes before Text in the drop-down.
            idx++;
            _band.Columns["Name"].Header.Caption = "Navn";
            _band.Columns["Name"].Width = 150;
            _band.Columns["Name"].Header.VisiblePosition = idx;
            _band.Columns["Name"].Hidden = false;
            _band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            idx++;
            _band.Columns["Text"].Header.Caption = "Beskrivelse";
            _band.Columns["Text"].Width = 300;
            _band.Columns["Text"].Header.VisiblePosition = idx;
            _band.Columns["Text"].Hidden = false;
            _band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The ascending sort indicator on Text orders the drop-down rows by their description.
            _band.Columns["Text"].SortIndicator = SortIndicator.Ascending;

            // Single-row selection with click-to-select makes a click on any cell choose the whole
            // definition row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Fills a new insert row before file values are applied. Customer and supplier rows copy
        /// every column from the default record except the listed identity and contact fields, so
        /// the default record must hold exactly one row. With no row, Rows[0] throws, and the error
        /// is shown and the row is returned half-filled.
        /// </summary>
        private DataRow set_insert_default(DataRow _newRow)
        {
            try
            {
                // Item imports fall into the first case and get no defaults here, so their new
                // rows keep only the values NewRow gives them.
                switch (def_type)
                {
                    case ImportDefType.VareImport: /* Vare Import */
                        break;

                    case ImportDefType.VarePris: /* Vare pris */
                        // Price rows have no default record. Every required field gets a fixed
                        // start value, and the company is always the active one.
                        _newRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        _newRow["VareNr"] = "";
                        _newRow["PrisKode"] = "";
                        // The price starts at 0.00 and the quantity break at 1, so a file that
                        // maps only the key columns still gives a complete row.
                        _newRow["VarePris"] = 0.00m;
                        _newRow["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                        _newRow["VedAntal"] = 1;
                        // Both dates get the time of the row's creation. For updates the UPDATE
                        // statement sets Mdato to the server's time anyway.
                        _newRow["Cdato"] = DateTime.Now;
                        _newRow["Mdato"] = DateTime.Now;
                        break;

                    case ImportDefType.DebitorDef: /* Debitor Definitioner */

                        // Columns in the list are not copied from the default record, so a new
                        // customer does not inherit its name, address, id or contact. Company,
                        // api_id and supplier_payment_service are set explicitly below. The others
                        // stay as the file or the column default leaves them.
                        foreach (DataColumn dc in this._dt_default_data.Columns)
                        {
                            if (
                                dc.ColumnName != "id" &&
                                dc.ColumnName != "Company" &&
                                dc.ColumnName != "Navn" &&
                                dc.ColumnName != "Adresse1" &&
                                dc.ColumnName != "Adresse2" &&
                                dc.ColumnName != "PostNr" &&
                                dc.ColumnName != "Bynavn" &&
                                dc.ColumnName != "Telefon" &&
                                dc.ColumnName != "SECVR" &&
                                dc.ColumnName != "Email" &&
                                dc.ColumnName != "Homepage" &&
                                dc.ColumnName != "Kontakt" &&
                                dc.ColumnName != "PDFMail" &&
                                dc.ColumnName != "api_id" &&
                                dc.ColumnName != "supplier_payment_service")
                            {
                                // Example: if the template customer has Gruppe 10 and the file
                                // does not map Gruppe, every new customer gets Gruppe 10. Address
                                // and name fields are skipped, so they stay empty unless the file
                                // fills them.
                                _newRow[dc.ColumnName] = this._dt_default_data.Rows[0][dc.ColumnName];
                            }
                            else
                            {
                                if (dc.ColumnName == "Company")
                                {
                                    // The company always comes from the active company, never from
                                    // the template, so imports land in the company the user works
                                    // in.
                                    _newRow[dc.ColumnName] = Landaro.Utilities.GlobalVar.ActiveId;
                                }
                                else if (dc.ColumnName == "api_id")
                                    _newRow[dc.ColumnName] = Guid.NewGuid();
                                else if (dc.ColumnName == "supplier_payment_service")
                                    _newRow[dc.ColumnName] = false;
                            }
                        }
                        break;

                    case ImportDefType.KreditorDef: /* Kreditor Definitioner */
                        // Same copy rule as customers, but api_id and supplier_payment_service are
                        // not in the exclusion list, so for suppliers those values come from the
                        // default record.
                        foreach (DataColumn dc in this._dt_default_data.Columns)
                            if (
                                    dc.ColumnName != "id" &&
                                    dc.ColumnName != "Company" &&
                                    dc.ColumnName != "Navn" &&
                                    dc.ColumnName != "Adresse1" &&
                                    dc.ColumnName != "Adresse2" &&
                                    dc.ColumnName != "PostNr" &&
                                    dc.ColumnName != "Bynavn" &&
                                    dc.ColumnName != "Telefon" &&
                                    dc.ColumnName != "SECVR" &&
                                    dc.ColumnName != "Email" &&
                                    dc.ColumnName != "Homepage" &&
                                    dc.ColumnName != "Kontakt" &&
                                    dc.ColumnName != "PDFMail")
                            {
                                // For suppliers, every column that is not excluded, including
                                // api_id, is copied from the template record.
                                _newRow[dc.ColumnName] = this._dt_default_data.Rows[0][dc.ColumnName];
                            }
                            else
                            {
                                if (dc.ColumnName == "Company")
                                    _newRow[dc.ColumnName] = Landaro.Utilities.GlobalVar.ActiveId;
                            }
                        break;

                }
            }
            catch (System.Exception _Error)
            {
                // The error is shown, and the row still goes back to the caller, filled only up to
                // the failing column.
                Landaro.Utilities.Log_files.DebugErrorDialoge("", _Error);
            }

            // The same row object that was passed in is returned. The callers ignore the return
            // value and keep using their own reference.
            return _newRow;
        }



        #region - bg_DoWork -
        /// <summary>
        /// Runs on the worker thread. It reads the definition's settings from the combo's active
        /// row, loads the file and the template, and then hands each file row to the type's row
        /// method while counting batches.
        /// </summary>
        private void bg_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            if (_workerType == "add")
            {
                // The action chosen in the form becomes the action for every row, unless the row's
                // action column matches an entry in the action settings.
                Landaro.Utilities.ImportAction _action = (Utilities.ImportAction)cbImportAction.Value;
                bool _parse_numbers = true;
                bool _has_column_headers = true;

                // A new table for each run, so the columns and row 0 read from the previous
                // definition do not mix with this one.
                _dt_file_setting = new DataTable();

                #region - [ Læs fil ind ] -
                // ImportSettingFile holds the file settings as DataTable XML. Row 0 carries code
                // page, header flag, number parsing and optional action settings.
                if (cb_choose_import_def.ActiveRow.Cells["ImportSettingFile"].Value != System.DBNull.Value)
                {
                    // The cell holds the XML bytes. DataTable.ReadXml on a table without columns
                    // needs an inline schema in that XML to build them.
                    byte[] bf = (byte[])cb_choose_import_def.ActiveRow.Cells["ImportSettingFile"].Value;
                    SettingStream = new MemoryStream(bf);

                    _dt_file_setting.ReadXml(SettingStream);

                    // With no settings row, no file is read, and the data loop below is skipped
                    // whenever the file table is empty.
                    if (_dt_file_setting.Rows.Count == 0)
                    {
                        Utilities.LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        if (_dt_file_setting.Rows.Count > 0)
                        {
                            string _codepage = _dt_file_setting.Rows[0]["CodePage"].ToString();
                            string _file_to_read = _dt_file_setting.Rows[0]["FileNameToRead"].ToString();
                            string _read_to_table = _dt_file_setting.Rows[0]["ReadToTable"].ToString();

                            bool.TryParse(_dt_file_setting.Rows[0]["ParseNumbers"].ToString(), out _parse_numbers);
                            bool.TryParse(_dt_file_setting.Rows[0]["ColumnHeaders"].ToString(), out _has_column_headers);
                        }

                        #region - [ Læs handlinger ind ] -
                        // ActionSettings is itself DataTable XML mapping file values to actions.
                        // Without it, every row uses the action chosen in the form.
                        if (_dt_file_setting.Rows[0]["ActionSettings"] != System.DBNull.Value)
                        {
                            // The action settings are a blob nested in the file settings, so they
                            // are read as their own XML table.
                            byte[] _action_setting = (byte[])_dt_file_setting.Rows[0]["ActionSettings"];
                            SettingStream = new MemoryStream(_action_setting);

                            _dt_action.ReadXml(SettingStream);

                            // An empty action table stops the file read for this definition.
                            // Without a file table, no rows are imported.
                            if (_dt_action.Rows.Count == 0)
                            {
                                Utilities.LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                /* Læs fil ind og omdan data til et datatabel .. */
                                switch ((Utilities.ImportFileTypes)cb_choose_import_def.ActiveRow.Cells["ImportFileType"].Value)
                                {
                                    // Only delimited files are read. For any other file type no
                                    // reader runs here.
                                    case Landaro.Utilities.ImportFileTypes.delimited:
                                        // The reader gets the file path and the settings table,
                                        // and returns one DataRow for each data line of the file.
                                        _dt_return = Landaro.GemDocuments.GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dt_file_setting);
                                        break;
                                }
                            }
                        }
                        #endregion - [ Læs handlinger ind ] -
                        else
                        {
                            /* Læs fil ind og omdan data til et datatabel .. */
                            switch ((Utilities.ImportFileTypes)cb_choose_import_def.ActiveRow.Cells["ImportFileType"].Value)
                            {
                                case Utilities.ImportFileTypes.delimited:
                                    // Same reader as above, used when the definition has no action
                                    // settings.
                                    _dt_return = Landaro.GemDocuments.GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dt_file_setting);
                                    break;
                            }
                        }




                    }
                }
                #endregion - [ Læs fil ind ] -


                #region - [ Læs hvordan feltte skal anvendes ind ] -

                // ImportDefFile maps file columns (FromFeltNavn) to table columns (ToFeltNavn) and
                // flags key and action columns.
                if (cb_choose_import_def.ActiveRow.Cells["ImportDefFile"].Value != System.DBNull.Value)
                {
                    byte[] df = (byte[])cb_choose_import_def.ActiveRow.Cells["ImportDefFile"].Value;
                    SettingStream = new MemoryStream(df);
                    // Cleared before reading so the mappings from an earlier run do not add to
                    // this one.
                    _dt_column_settings.Clear();
                    _dt_column_settings.ReadXml(SettingStream);

                    // An empty mapping stops the import: the data loop needs at least one mapping
                    // row.
                    if (_dt_column_settings.Rows.Count == 0)
                    {
                        Utilities.LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                #endregion - [ Læs hvordan feltte skal anvendes ind ] -

                #region - [ Læs default værdier ind ] -

                // Item, customer and supplier imports need a template record, and the data loop
                // runs for them only when that record loaded.
                bool _has_default = true;
                // Price rows get fixed defaults in set_insert_default, so no default record is
                // looked up for them.
                if (def_type == ImportDefType.NONE || def_type == ImportDefType.VarePris)
                    _has_default = false;

                // DefaultVareNr holds the key of the record used as a template, for customers and
                // suppliers as well as items.
                if (_has_default &&
                    cb_choose_import_def.ActiveRow.Cells["DefaultVareNr"].Value.ToString().ToString() != "")
                {
                    switch (def_type)
                    {
                        case ImportDefType.VareImport: // Vare Import
                            // The template is read by the key stored in DefaultVareNr, and the
                            // result must have exactly one row to pass the check below.
                            _dt_default_data = Landaro.DAL.DBVareFunc.GetVareByVareNr(cb_choose_import_def.ActiveRow.Cells["DefaultVareNr"].Value.ToString().ToString());
                            _dt_update_data = _dt_default_data.Copy();

                            // The template must resolve to exactly one record. With zero rows the
                            // import stops at the check further down. With several,
                            // set_insert_default still uses the first.
                            if (_dt_default_data.Rows.Count != 1)
                                Utilities.LandaroMessageBox.Show("Default varenummer fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            break;

                        case ImportDefType.DebitorDef: /* Debitor Definitioner */
                            using (Landaro.DAL.db_conn _db = new DAL.db_conn())
                            {
                                // The customer template is found by customer number, through a
                                // connection that is disposed right after the lookup.
                                _dt_default_data = Landaro.DAL.db_debitor_func.get_debitor_by_no(
                                    Convert.ToString(cb_choose_import_def.ActiveRow.Cells["DefaultVareNr"].Value), _db.da);
                                _dt_update_data = _dt_default_data.Copy();

                                if (_dt_default_data.Rows.Count != 1)
                                    Utilities.LandaroMessageBox.Show("Default debitornummer fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            break;

                        case ImportDefType.KreditorDef: /* Kreditor */
                            using (Landaro.DAL.db_conn _db = new DAL.db_conn())
                            {
                                // The supplier template is found by supplier number in the same
                                // way.
                                _dt_default_data = Landaro.DAL.db_creditor_func.get_creditor_by_no(
                                Convert.ToString(cb_choose_import_def.ActiveRow.Cells["DefaultVareNr"].Value), _db.da);
                                _dt_update_data = _dt_default_data.Copy();

                                if (_dt_default_data.Rows.Count != 1)
                                    Utilities.LandaroMessageBox.Show("Default kreditornummer fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            break;
                    }
                }

                #endregion - [ Læs default værdier ind ] -

                // Pending inserts and the lookup table are emptied before the first row so nothing
                // from an earlier run is written again.
                _dt_data_to_insert.Rows.Clear();
                _dt_update_data.Rows.Clear();

                /*Går kun videre med importen hvis vi har læst en fil*/
                if (_dt_return.Rows.Count > 0 && _dt_column_settings.Rows.Count > 0)
                {
                    // Customer and supplier imports need their default record loaded. Price
                    // imports set _has_default to false and go ahead without one.
                    if ((_has_default && _dt_default_data.Rows.Count > 0) || !_has_default)
                    {
                        #region - [ Datahåntering .. ] -


                        // A new wait form shows the row progress through set_counter. It is closed
                        // after the error log is written.
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Opretter data [START]", 500);


                        // Counts every processed file row from the start of the file. It is the
                        // line number used in error entries, so the first row is "Linje 1".
                        int _tallerCountData = 0;
                        // Counts the rows of the open batch. The row method compares it with
                        // _checkSaveToNext and sets it back to 0 after each write.
                        int _taller = 0;

                        // Each pair is pending/done: pending counts rows queued in the open batch,
                        // and done is the total already written. The row methods move pending into
                        // done after a write.
                        int _tallerCountUpdate = 0;
                        int _tallerHasUpdate = 0;
                        int _tallerCountInsert = 0;
                        int _tallerCountHasInsert = 0;

                        // The largest batch. A write happens after at most this many file rows, so
                        // the work table and bulk copies handle at most 1,000 rows at a time.
                        int _chunkHasToSaveToDatabase = 1000;

                        int _rowCount = _dt_return.Rows.Count;
                        bool _hasDataToSaveToDatabase = false;

                        // Integer division already floors before the cast. 2,500 rows give 2 full
                        // chunks of 1,000 and a rest of 500.
                        int _tallerSave = (int)System.Math.Floor((double)(_rowCount / _chunkHasToSaveToDatabase));
                        int _tallerSaveRest = _rowCount - (_tallerSave * _chunkHasToSaveToDatabase);

                        // The size of the open batch, passed by ref to the row method, which sets
                        // it to -1 once it writes.
                        int _checkSaveToNext = -1;



                        // Reset for this run, so a failure in an earlier run does not show the
                        // error hint again.
                        import_has_error = false;

                        // One connection for the whole run. Its data adapter is passed to every
                        // row method for the key lookups, while the batch writes open their own
                        // connections.
                        using (Landaro.DAL.db_conn _db = new DAL.db_conn())
                        {
                            // Collects one line for each row whose key was rejected or whose
                            // handling threw, prefixed with "Linje" and the row number, for the
                            // log file written after the loop.
                            List<string> _err_list = new List<string>();

                            // Each file row is handled inside its own try, so one bad row does not
                            // stop the rest of the file.
                            foreach (DataRow _dr_data_import in _dt_return.Rows)
                            {
                                // Reset for every row: _data_01 is the key (item, customer or
                                // supplier number), _data_02 the price code, _data_03 the currency
                                // and _data_04 the action value.
                                string _data_01 = "";
                                string _data_02 = "";
                                string _data_03 = "";
                                string _data_04 = "";
                            
                                try
                                {
                                    // Guard against processing more rows than counted at the
                                    // start.
                                    if (_tallerCountData < _rowCount)
                                    {
                                        // -1 means "no batch open". Each batch is the smaller of
                                        // 1,000 and the rows left. With 2,500 rows the writes
                                        // happen after rows 1,000, 2,000 and 2,500, so the last
                                        // partial batch is written without a separate pass after
                                        // the loop.
                                        if (_checkSaveToNext == -1)
                                        {
                                            // Strictly greater than: with exactly 1,000 rows left
                                            // the else branch also gives 1,000, so both paths
                                            // agree at the boundary.
                                            if ((_rowCount - _tallerCountData) > _chunkHasToSaveToDatabase)
                                            {
                                                _checkSaveToNext = _chunkHasToSaveToDatabase;
                                            }
                                            else
                                            {
                                                _checkSaveToNext = (_rowCount - _tallerCountData);
                                            }
                                        }



                                        _tallerCountData++;
                                        // _taller is passed by ref to the per-type method, which
                                        // resets it to 0 after a write. _tallerCountData keeps
                                        // counting the whole file for the progress text.
                                        _taller++;

                                        // The progress text shows U=pending/done and
                                        // I=pending/done updates and inserts. The pending counts
                                        // drop to 0 after each batch write.
                                        Landaro.Utilities.wait_form.set_counter(_tallerCountData, _rowCount, ref _runWaitForm, "Flytter", " U=" + _tallerCountUpdate.ToString() + "/" + _tallerHasUpdate.ToString() + "  I=" + _tallerCountInsert.ToString() + "/" + _tallerCountHasInsert.ToString());

                                        // Every mapping row is checked for each file row. If two
                                        // mappings feed the same key field, the later one in the
                                        // mapping table decides the value.
                                        foreach (DataRow _dr_column_settings in _dt_column_settings.Rows)
                                        {
                                            // The file column is read by the name in FromFeltNavn,
                                            // so a mapping that names a column the file lacks
                                            // throws, and the row catch logs that row.
                                            string _toField = _dr_column_settings["ToFeltNavn"].ToString();
                                            string _fromField = _dr_column_settings["FromFeltNavn"].ToString();
                                            // Only the key fields are picked out here. All other
                                            // mapping is done by DataFromFileToDataRow in the
                                            // per-type methods.
                                            switch (def_type)
                                            {
                                                case ImportDefType.VareImport: /* Vare Import */


                                                    break;

                                                case ImportDefType.VarePris: /* VarePriser */

                                                    // DataToColoumn marks the columns that feed the
                                                    // match key. Values are trimmed so padded cells
                                                    // still match stored keys.
                                                    if (_toField == "VareNr" && (bool)_dr_column_settings["DataToColoumn"])
                                                        _data_01 = _dr_data_import[_fromField].ToString().Trim();

                                                    if (_toField == "PrisKode" && (bool)_dr_column_settings["DataToColoumn"])
                                                        _data_02 = _dr_data_import[_fromField].ToString().Trim();

                                                    if (_toField == "Valuta" && (bool)_dr_column_settings["DataToColoumn"])
                                                    {
                                                        _data_03 = _dr_data_import[_fromField].ToString().Trim();
                                                    }
                                                    break;

                                                case ImportDefType.DebitorDef: /* Debitor Definitioner */

                                                    // Customers are matched by DebitorNr alone. Price
                                                    // code and currency stay empty for this type.
                                                    if (_toField == "DebitorNr" && (bool)_dr_column_settings["DataToColoumn"])
                                                        _data_01 = _dr_data_import[_fromField].ToString().Trim();

                                                    break;

                                                case ImportDefType.KreditorDef: /* Kreditor Definitioner */

                                                    // Suppliers are matched by KreditorNr alone.
                                                    if (_toField == "KreditorNr" && (bool)_dr_column_settings["DataToColoumn"])
                                                        _data_01 = _dr_data_import[_fromField].ToString().Trim();

                                                    break;
                                            }

                                            // The action column may be any mapped column. Its raw,
                                            // untrimmed text is compared with ActionValue entries
                                            // in the action settings below.
                                            if ((bool)_dr_column_settings["ActionColoumn"])
                                            {
                                                // If several mappings are marked as action columns,
                                                // the last one read decides _data_04.
                                                _data_04 = _dr_data_import[_fromField].ToString();
                                            }
                                        }

                                        // A row's action value that matches an ActionValue
                                        // replaces the action chosen in the form. With duplicate
                                        // ActionValues, the last matching entry wins.
                                        if (_data_04 != "")
                                        {
                                            foreach (DataRow _dr_action in _dt_action.Rows)
                                            {
                                                if (_dr_action["ActionValue"].ToString() == _data_04)
                                                {
                                                    // _action is not reset for each row, so once a row
                                                    // matches an ActionValue, later rows whose value
                                                    // matches nothing keep that action rather than the
                                                    // one chosen in the form.
                                                    _action = (Utilities.ImportAction)_dr_action["ActionType"];
                                                }
                                            }
                                        }

                                        switch (def_type)
                                        {
                                            case ImportDefType.VareImport: // [ Vare Import ]
                                                product_price();

                                                break;

                                            case ImportDefType.VarePris: // [ Vare Pris ]
                                                // A false return means the key was empty or longer
                                                // than 20 characters. Example: row 17 with no item
                                                // number adds "Linje 17: VareNr " to the error list.
                                                if (!product_price_code(_data_01, _data_02, _data_03,
                                                        _action,
                                                        _dr_data_import,
                                                        ref _tallerCountUpdate,
                                                        ref _tallerHasUpdate,
                                                        ref _tallerCountInsert,
                                                        ref _tallerCountHasInsert,
                                                        ref _taller,
                                                        ref _checkSaveToNext,
                                                        _db.da))
                                                    _err_list.Add("Linje " + _tallerCountData + ": VareNr " + _data_01);


                                                break;

                                            case ImportDefType.DebitorDef: // [ Debitor ]
                                                // A customer number that is empty or too long is
                                                // logged with its row number and the value that was
                                                // read.
                                                if (!this.Customers(_data_01,
                                                        _action,
                                                        _dr_data_import,
                                                        ref _tallerCountUpdate,
                                                        ref _tallerHasUpdate,
                                                        ref _tallerCountInsert,
                                                        ref _tallerCountHasInsert,
                                                        ref _taller,
                                                        ref _checkSaveToNext,
                                                        _db.da))
                                                    _err_list.Add("Linje " + _tallerCountData + ": DebitorNr " + _data_01);

                                                break;

                                            case ImportDefType.KreditorDef: // [ Kreditor / Leverandør ]
                                                // Suppliers follow the same rule, logging KreditorNr
                                                // instead.
                                                if (!this.Suppliers(_data_01,
                                                                        _action,
                                                                        _dr_data_import,
                                                                        ref _tallerCountUpdate,
                                                                        ref _tallerHasUpdate,
                                                                        ref _tallerCountInsert,
                                                                        ref _tallerCountHasInsert,
                                                                        ref _taller,
                                                                        ref _checkSaveToNext,
                                                                        _db.da))
                                                    _err_list.Add("Linje " + _tallerCountData + ": KreditorNr " + _data_01);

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
                                    // The counter was incremented before the row work began, so
                                    // the line number refers to the row that failed.
                                    _err_list.Add("Linje " + _tallerCountData + ": " + ex.Message);
                                    // A failed row that closes a batch still writes the batch.
                                    if (_taller == _checkSaveToNext && def_type == ImportDefType.VarePris)
                                        product_price_code("", "", "", _action, _dr_data_import, ref _tallerCountUpdate, ref _tallerHasUpdate, ref _tallerCountInsert, ref _tallerCountHasInsert, ref _taller, ref _checkSaveToNext, _db.da);
                                    else if (_taller == _checkSaveToNext && def_type == ImportDefType.DebitorDef)
                                        this.Customers("", _action, _dr_data_import, ref _tallerCountUpdate, ref _tallerHasUpdate, ref _tallerCountInsert, ref _tallerCountHasInsert, ref _taller, ref _checkSaveToNext, _db.da);
                                    else if (_taller == _checkSaveToNext && def_type == ImportDefType.KreditorDef)
                                        this.Suppliers("", _action, _dr_data_import, ref _tallerCountUpdate, ref _tallerHasUpdate, ref _tallerCountInsert, ref _tallerCountHasInsert, ref _taller, ref _checkSaveToNext, _db.da);
                                }
                            }

                            #region - logfile -
                            // The error log is written only when at least one row was rejected or
                            // threw. Validation failures from DataFromFileToDataRow are logged
                            // apart, after the worker completes.
                            if (_err_list.Count != 0)
                            {
                                import_has_error = true;
                                string _logFolder = "Data_Import";
                                // The name is built from the current time, with '/', ' ' and ':'
                                // replaced so it can be used as a file name. Its exact form
                                // follows the culture's date format.
                                string _logFile = "err_list_" +
                                        System.DateTime.Now
                                        .ToString()
                                        .Replace("/", "_")
                                        .Replace(" ", "_")
                                        .Replace(":", "");

                                // The file is created empty, and each error becomes one line. The
                                // using block closes the writer once every line has been written.
                                using (StreamWriter _log_file = Utilities.Log_files.create_log_file(_logFolder, _logFile, ""))
                                {
                                    foreach (string _row in _err_list)
                                    {
                                        Utilities.Log_files.write_line(_log_file, _row);
                                    }
                                }
                            }
                            #endregion - logfile -

                            // Reached after the loop even when rows failed, so the wait form
                            // reports OK whatever the error count.
                            _runWaitForm.SetLoaderText("Opretter data [SLUT][OK]", 500);
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                        }

                        #endregion
                    }
                }

           }
        }
        #endregion - bg_DoWork -

        /// <summary>
        /// Runs on the UI thread after bg_DoWork returns or throws. It is the only place the form
        /// is enabled again after an import starts.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Removes the handlers attached when this worker was created, so the worker being
            // released keeps no references to the form, and enables the form after any outcome.
            bg.DoWork -= new System.ComponentModel.DoWorkEventHandler(bg_DoWork);
            bg.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            bg.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(bg_ProgressChanged);

            // Enabled before any message, so the form works again even if the reporting below
            // throws.
            this.Enabled = true;

            if (e.Cancelled)
            {
                Utilities.LandaroMessageBox.Show("The task has been cancelled");
            }
            else
            {
                // An exception that escapes bg_DoWork, for example from reading the settings XML,
                // arrives here as e.Error and is shown in full.
                if (e.Error != null)
                {
                    Utilities.LandaroMessageBox.Show("Error. Details: " + (e.Error.ToString()));
                }
                else
                {
                    if (_workerType == "add")
                    {
                        _endTime = DateTime.Now;
                        // Example: a run started at 10:00:00 that completes at 10:01:05 shows a
                        // TimeSpan of 00:01:05 with its fractional seconds.
                        TimeSpan _spGem = _endTime.Subtract(_startTime);

                        if (_dt_data_not_val.Rows.Count > 0)
                        {
                            string _log = "";

                            // Each invalid row becomes one line of its column values joined by "
                            // -- ". A row with the values A1 and Fejl gives "A1 -- Fejl".
                            foreach (DataRow _dr in _dt_data_not_val.Rows)
                            {
                                foreach (DataColumn _dc in _dt_data_not_val.Columns)
                                {
                                    _log += _dr[_dc.ColumnName].ToString() + " -- ";
                                }

                                // Drops the trailing " -- " (4 characters) left after the last
                                // column of each line.
                                _log = _log.Substring(0, _log.Length - 4);
                                // Each line ends with " \r\n " so the next row starts on a new
                                // line in Notepad.
                                _log += " \r\n ";
                            }

                            // The same folder as the row error log, so both logs of a run end up
                            // under log\Data_Import.
                            string _logFolder = "Data_Import";
                            // A name built from the current time, with '/', ' ' and ':' replaced
                            // so it is a valid file name. The exact form depends on the current
                            // culture's date format.
                            string _logFile = System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                            // The whole text is passed to create_log_file, and the empty using
                            // block closes the returned writer at once.
                            using (Utilities.Log_files.create_log_file(_logFolder, _logFile, _log)) { }

                            if (Utilities.LandaroMessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Must match the folder and name passed to create_log_file, plus
                                // the ".txt" added to them.
                                string _file = MenuToolLib.GlobalCacheMenu.Instance._appPath + "log" + @"\" + _logFolder + @"\" + _logFile + ".txt";
                                // Notepad opens the file by path; if the name does not match what
                                // create_log_file wrote, Notepad opens an empty or missing file.
                                Process.Start("notepad.exe", _file);
                            }

                            // Cleared so the next run in the same form only reports its own
                            // invalid rows.
                            _dt_data_not_val.Clear();
                        }
                        // The message always carries the elapsed time, and the error hint is added
                        // below it when row errors were logged.
                        string msg = "Import er udført (Tidsforbrug: " + _spGem.ToString() + ")";
                        // import_has_error is set only when the row error list gathered during the
                        // run has entries. Validation failures are reported above separately.
                        if (import_has_error)
                            msg += Environment.NewLine + Environment.NewLine + "Nogle linjer kunne ikke importeres. Se fejllog: " + Environment.NewLine + GlobalCacheAll.GlobalCache.Instance._appPath + @"log\Data_Import";
                        Utilities.LandaroMessageBox.Show(msg);
                    }
                    else if (_workerType == "MSExcel")
                    {

                    }
                }
            }
        }


        #region - bg_ProgressChanged -
        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_workerType == "add")
            {
            }
        }



        private void product_price()
        {


        }


        /// <summary>
        /// Handles one file row of a price import, then checks whether the batch is complete and
        /// writes it. data_01 to data_03 are item number, price code and currency; _tallerSave and
        /// _HasToSaveToDatabase are the caller's batch count and batch size. It returns false only
        /// for a bad key, and exceptions from queueing are rethrown to the caller's row catch.
        /// </summary>
        private bool product_price_code(string data_01,
                    string data_02,
                    string data_03,
                    Utilities.ImportAction do_this_action,
                    System.Data.DataRow _dr_data_import,
                    ref int _tallerCountUpdate, ref int _tallerCountHasUpdate,
                    ref int _tallerCountInsert, ref int _tallerCountHasInsert,
                    ref int _tallerSave, ref int _HasToSaveToDatabase, SqlDataAdapter da)
        {
            // Stays true for every valid key, even when the row is later dropped as a duplicate or
            // fails validation.
            bool _result = true;

            // The key must be present and at most 20 characters. Otherwise no lookup is done and
            // false is returned, but the batch check below still runs so a write due on this row
            // is not missed.
            if (data_01 != "" && data_01.Length <= 20)
            {
                _dt_update_data.Clear();
                // The lookup key is item number, price code and currency. The result decides
                // insert or update.
                _dt_update_data = Landaro.DAL.db_price_code_func.get_product_sales_price_code(data_01, data_02, data_03, da);

                // INDS_UPD here only inserts new keys. Rows whose key already exists are left
                // alone in this branch.
                if (do_this_action == Utilities.ImportAction.INDS_UPD)
                {
                    // No stored price for this key means the row is new and is queued for insert.
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            // NewRow only creates a detached row with the buffer's columns. It
                            // joins the buffer through Rows.Add, after it passes validation and is
                            // not a duplicate.
                            DataRow dr_insert = _dt_data_to_insert.NewRow();
                            // Defaults go in before the file values, so mapped file columns
                            // overwrite them.
                            set_insert_default(dr_insert);

                            // Fills the row from the file per the column settings. A false return
                            // means the row failed validation, and it is expected to be recorded
                            // in _dt_data_not_val, which is shown after the run.
                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_insert, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                // Read back after defaults and file values are applied, so the
                                // duplicate check uses the final key values.
                                object company = dr_insert["Company"];
                                object item_no = dr_insert["VareNr"];
                                object pris_kode = dr_insert["PrisKode"];
                                object valuta = dr_insert["Valuta"];

                                // Duplicate key check within the current batch only. A second file
                                // row with the same company, item, price code and currency is not
                                // added again, so the bulk insert gets one row per key. Rows
                                // already written in earlier batches are not checked here.
                                DataView dw = new DataView(_dt_data_to_insert);
                                // Example: active company 3, item A100, price code STD, currency
                                // DKK gives "Company = 3 AND VareNr = 'A100' AND PrisKode = 'STD'
                                // AND Valuta = 'DKK' ".
                                dw.RowFilter = "Company = " + Utilities.GlobalVar.ActiveId + " AND VareNr = '" + item_no + "' AND PrisKode = '" + pris_kode + "' AND Valuta = '" + valuta + "' ";

                                if (dw.Count == 0)
                                    _dt_data_to_insert.Rows.Add(dr_insert);

                                // The pending count grows even when the duplicate is not added, so
                                // it counts accepted file rows, not rows in the buffer. Any count
                                // above 0 makes the batch write run its insert step.
                                _tallerCountInsert = _tallerCountInsert + 1;
                            }

                        }
                        catch
                        {
                            // A rethrow keeps the original stack trace and passes the exception to
                            // the caller's per-row catch, which logs it with the row number.
                            throw;
                        }
                    }
                }
                else if (do_this_action == Utilities.ImportAction.INDS)
                {
                    // INDS inserts new keys and turns rows for existing keys into updates.
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            DataRow dr_insert = _dt_data_to_insert.NewRow();
                            set_insert_default(dr_insert);



                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_insert, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                object company = dr_insert["Company"];
                                object item_no = dr_insert["VareNr"];
                                object pris_kode = dr_insert["PrisKode"];
                                object valuta = dr_insert["Valuta"];

                                DataView dw = new DataView(_dt_data_to_insert);
                                dw.RowFilter = "Company = " + Utilities.GlobalVar.ActiveId + " AND VareNr = '" + item_no + "' AND PrisKode = '" + pris_kode + "' AND Valuta = '" + valuta + "' ";

                                if (dw.Count == 0)
                                    _dt_data_to_insert.Rows.Add(dr_insert);

                                _tallerCountInsert = _tallerCountInsert + 1;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                    else
                    {
                        try
                        {
                            DataRow dr_update = _dt_data_to_update.NewRow();
                            // The new row starts as a full copy of the stored record. Fields the
                            // import definition does not map keep their database values, and the
                            // UPDATE then writes them back unchanged.
                            dr_update.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_update, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                // Only rows that pass validation are queued. The pending update
                                // count then decides whether the UPDATE step runs at the batch
                                // write.
                                _dt_data_to_update.Rows.Add(dr_update);
                                _tallerCountUpdate = _tallerCountUpdate + 1;
                            }

                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
                else if (do_this_action == Utilities.ImportAction.OPD)
                {
                    // OPD only updates keys that already exist; rows for new keys are passed over
                    // without an error entry.
                    if (_dt_update_data.Rows.Count != 0)
                    {
                        try
                        {
                            DataRow _dr_update = _dt_data_to_update.NewRow();

                            _dr_update.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, _dr_update, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                _dt_data_to_update.Rows.Add(_dr_update);
                                _tallerCountUpdate = _tallerCountUpdate + 1;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
            }
            else
            {
                // The key is rejected, but the method still goes on to the batch check below.
                _result = false;
            }


            // A batch is written when the rows counted since the last write reach the size set for
            // this batch. Both counters are then reset, and the next row sets a new batch size.
            // Rows skipped for a bad key still count, so the batch boundary stays tied to file
            // rows and not to rows queued.
            if (_tallerSave == _HasToSaveToDatabase)
            {
                                
                // Even with both buffers empty, the counters are reset in the else branch below,
                // so the next row opens a new batch.
                if (_dt_data_to_update.Rows.Count > 0 || _dt_data_to_insert.Rows.Count > 0)
                {
                    using (SqlConnection _sqlConnection1 = new System.Data.SqlClient.SqlConnection(Utilities.GlobalVar.ConnectionString))
                    {
                    _sqlConnection1.Open();
                    
                    /* ** UPDATE ** */
                    if (_tallerCountUpdate > 0)
                    {
                        // The update step uses its own connection, opened inside the try, so a
                        // failure is caught and logged here rather than ending the run.
                        using (SqlConnection _sqlConnectionUpdate = new SqlConnection(Utilities.GlobalVar.ConnectionString))
                        {
                            using (SqlCommand _commandUpdate = new SqlCommand("", _sqlConnectionUpdate))
                            {
                                string _ocdIsAvailibleQuery = "";

                                try
                                {

                                    _sqlConnectionUpdate.Open();

                                    // The work table is named per company, so two companies
                                    // importing at once do not share it. Any table left from an
                                    // earlier run that stopped before its final DROP is removed
                                    // first, because SELECT INTO fails if the table already
                                    // exists.
                                    string _ocd = "IF OBJECT_ID('TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + "') IS NOT NULL DROP TABLE TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + ";";
                                    _commandUpdate.CommandText = _ocd;
                                    _commandUpdate.ExecuteNonQuery();

                                    // WHERE 1 = 2 copies the column layout of VarePrisSalg with no
                                    // rows. This gives SqlBulkCopy a target whose columns match
                                    // the update rows, which were built from the same table.
                                    _commandUpdate.CommandText = "Select * Into TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + " From VarePrisSalg Where 1 = 2";
                                    // The work table is created fresh for each batch and dropped
                                    // by the UPDATE batch below.
                                    _commandUpdate.ExecuteNonQuery();

                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_sqlConnectionUpdate))
                                    {
                                        // Allows up to 660 seconds for the bulk copy into the work
                                        // table.
                                        bulkCopy.BulkCopyTimeout = 660;
                                        bulkCopy.DestinationTableName = "TmpTable_" + Utilities.GlobalVar.ActiveId.ToString();

                                        // Columns are matched by position, so the update rows,
                                        // copied from a VarePrisSalg row, line up with the work
                                        // table made from VarePrisSalg.
                                        bulkCopy.WriteToServer(_dt_data_to_update);
                                        bulkCopy.Close();
                                    }

                                    /* Update Main Table from Temp Table */
                                    _ocdIsAvailibleQuery = "UPDATE T SET " +
                                       "T.[PrisKode] = Temp.[PrisKode], " +
                                       "T.[VarePris] = Temp.[VarePris], " +
                                       "T.[Valuta] = Temp.[Valuta], " +
                                       "T.[VedAntal] = Temp.[VedAntal], " +
                                       "T.[Cdato] = Temp.[Cdato], " +
                                       "T.[Mdato] = GetDate() " +
                                       "FROM " +
                                       "VarePrisSalg T INNER JOIN TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + " Temp ON T.[VareNr] = Temp.[VareNr] WHERE " +
                                       "T.Company = " + Utilities.GlobalVar.ActiveId.ToString() + " AND T.VareNr = Temp.[VareNr] AND T.PrisKode = Temp.[PrisKode] AND T.Valuta = Temp.[Valuta] DROP TABLE TmpTable_" + Utilities.GlobalVar.ActiveId.ToString();


                                    // The UPDATE joins on VareNr and keeps only rows of the active
                                    // company whose price code and currency also match. It copies
                                    // price, quantity break and Cdato from the work table, sets
                                    // Mdato to the server's time, and drops the work table in the
                                    // same batch.
                                    _commandUpdate.CommandTimeout = 300;
                                    _commandUpdate.CommandText = _ocdIsAvailibleQuery;
                                    _commandUpdate.ExecuteNonQuery();



                                    // Closed here on success. The finally block closes it again,
                                    // which does nothing to an already closed SqlConnection.
                                    _sqlConnectionUpdate.Close();

                                    // Moves the batch count into the running total shown as "done"
                                    // in the progress text.
                                    _tallerCountHasUpdate = _tallerCountHasUpdate + _tallerCountUpdate;
                                    _tallerCountUpdate = 0;

                                    
                                }
                                catch (Exception _ex)
                                {
                                    // The log entry carries the SQL text of the UPDATE, which is
                                    // empty if the failure happened before that text was built.
                                    Utilities.Log_files.Error_log_email("TryCatch",
                                        System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "data_import.cs bg_DoWork (#UPDATE)", _ex, "upd_sql:" + _ocdIsAvailibleQuery);
                                    Utilities.LandaroMessageBox.Show("BULK: UPDATE: " + _ex.Message);

                                    // The batch's pending updates are dropped and not added to the
                                    // done total, so the progress text shows only the updates that
                                    // were written.
                                    _tallerCountUpdate = 0;

                                }
                                finally
                                {
                                    _sqlConnectionUpdate.Close();
                                }
                            }
                        }
                    }
      
                    // Inserts run after the update step and apart from it, so a failed UPDATE does
                    // not stop the batch's inserts.
                    if (_tallerCountInsert > 0)
                    {
                        try
                        {
                            using (SqlConnection destinationConnection = new SqlConnection(Utilities.GlobalVar.ConnectionString))
                            {
                                destinationConnection.Open();

                                // Inserts go straight into VarePrisSalg. Column mapping is by
                                // position, since no mappings are set, so _dt_data_to_insert must
                                // keep the table's column order, which it gets from the schema
                                // loaded at form start.
                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection))
                                {
                                    // Bulk copy may run for up to 660 seconds and the UPDATE up to
                                    // 300 seconds, longer than the defaults, for batches of up to
                                    // 1,000 rows.
                                    bulkCopy.BulkCopyTimeout = 660;
                                    // Rows go straight into the live price table, so a duplicate
                                    // key already stored in the database makes the whole bulk copy
                                    // fail.
                                    bulkCopy.DestinationTableName = "VarePrisSalg";

                                    bulkCopy.WriteToServer(_dt_data_to_insert);
                                    bulkCopy.Close();
                                }

                                destinationConnection.Close();

                                // Adds the batch's accepted-row count, including file rows dropped
                                // as duplicates, to the done total.
                                _tallerCountHasInsert = _tallerCountHasInsert + _tallerCountInsert;
                                _tallerCountInsert = 0;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException _ex)
                        {
                            // Only SqlException is caught here. Any other exception leaves the
                            // method and reaches the caller's row catch.
                            _tallerCountInsert = 0;

                            string _colRow = "";

                            // Lists id and VareNr for every row of the failed batch, so the
                            // message shows what was not inserted.
                            foreach (DataRow _dt_rwo_item in _dt_data_to_insert.Rows)
                                _colRow += "id: " + _dt_rwo_item["id"] + " VareNr: " + _dt_rwo_item["VareNr"] + " \n\r ";

                            Landaro.Utilities.LandaroMessageBox.Show("BULK: INSERT: " + _ex.Message + " \n\r " + _colRow);
                            System.Console.WriteLine(_ex.Message);
                        }
                    }
                    _sqlConnection1.Close();
                    }

                    // -1 tells the main loop to size a new batch on the next row, and _tallerSave
                    // restarts the row count for it.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;

                    // Cleared after both writes so each batch only holds rows read since the last
                    // write.
                    _dt_data_to_insert.Rows.Clear();
                    _dt_data_to_update.Rows.Clear();
                }
                else
                {
                    // The batch is complete but nothing was queued, so the counters are simply
                    // reset.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;
                }
            }




            // True unless the key was rejected, whatever happened in the queueing or the write.
            return _result;
        }


        /// <summary>
        /// Handles one row of a customer import, following the same steps and batch rule as
        /// product_price_code, with data_01 as the customer number. One difference: in the INDS_UPD
        /// branch, errors are shown in a dialog and the row is skipped instead of being rethrown.
        /// </summary>
        private bool Customers(string data_01,
                    Utilities.ImportAction do_this_action,
                    System.Data.DataRow _dr_data_import,
                    ref int _tallerCountUpdate, ref int _tallerCountHasUpdate,
                    ref int _tallerCountInsert, ref int _tallerCountHasInsert,
                    ref int _tallerSave, ref int _HasToSaveToDatabase, SqlDataAdapter da)
        {
            // Stays true for every valid key, even when the row is skipped because of an error.
            bool _result = true;

            // Empty, null or over-20-character customer numbers skip the lookup. The batch check
            // below still runs.
            if (!string.IsNullOrEmpty(data_01) && data_01.Length <= 20)
            {
                _dt_update_data.Clear();
                // Looks up the existing customer by number. No rows means the customer is new.
                _dt_update_data = Landaro.DAL.db_debitor_func.get_debitor_by_no(data_01, da);

                // INDS_UPD only inserts customers whose number is not yet stored.
                if (do_this_action == Utilities.ImportAction.INDS_UPD)
                {
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            DataRow dr_insert = _dt_data_to_insert.NewRow();
                            set_insert_default(dr_insert);

                            // The default fill and validation for new customers runs with the
                            // price-import type flag, as given.
                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_insert, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                // Keeps one pending insert per customer number within the batch.
                                // The key comes from the filled row, after defaults and file
                                // values are applied.
                                DataView dw = new DataView(_dt_data_to_insert);
                                // Company is taken from the filled row. set_insert_default sets it
                                // to the active company unless the file maps Company. Example:
                                // company 3 and customer K1 gives "Company = 3 AND DebitorNr =
                                // 'K1' ".
                                dw.RowFilter =
                                    "Company = " + dr_insert["Company"] +
                                    " AND DebitorNr = '" + dr_insert["DebitorNr"] + "' ";

                                if (dw.Count == 0)
                                    _dt_data_to_insert.Rows.Add(dr_insert);

                                _tallerCountInsert = _tallerCountInsert + 1;
                            }

                        }
                        catch (Exception _ex)
                        {
                            // The error is shown and swallowed, so the row gets no entry in the
                            // error list and import_has_error is not set by it.
                            Utilities.Log_files.DebugErrorDialoge("", _ex);
                        }
                    }
                }
                else if (do_this_action == Utilities.ImportAction.INDS)
                {
                    // INDS inserts new customers and updates existing ones.
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            DataRow dr_insert = _dt_data_to_insert.NewRow();
                            set_insert_default(dr_insert);



                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_insert, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                DataView dw = new DataView(_dt_data_to_insert);
                                dw.RowFilter =
                                    "Company = " + dr_insert["Company"] +
                                    " AND DebitorNr = '" + dr_insert["DebitorNr"] + "' ";

                                if (dw.Count == 0)
                                    _dt_data_to_insert.Rows.Add(dr_insert);

                                _tallerCountInsert = _tallerCountInsert + 1;
                            }


                        }
                        catch
                        {
                            // Errors in this branch are rethrown and logged by the caller with the
                            // row number.
                            throw;
                        }
                    }
                    else
                    {
                        try
                        {
                            DataRow dr_update = _dt_data_to_update.NewRow();
                            // The stored customer is copied first, so unmapped fields survive the
                            // update.
                            dr_update.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_update, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                _dt_data_to_update.Rows.Add(dr_update);
                                _tallerCountUpdate = _tallerCountUpdate + 1;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
                else if (do_this_action == Utilities.ImportAction.OPD)
                {
                    // OPD only updates customers that are already stored.
                    if (_dt_update_data.Rows.Count != 0)
                    {
                        try
                        {
                            DataRow dr_update = _dt_data_to_update.NewRow();

                            dr_update.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            // The update path for customers uses the customer type flag.
                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import, dr_update, _dt_column_settings, _dt_file_setting, ref _dt_data_not_val, ImportDefType.DebitorDef))
                            {
                                _dt_data_to_update.Rows.Add(dr_update);
                                _tallerCountUpdate = _tallerCountUpdate + 1;
                            }
                        }
                        catch { throw; }
                    }
                }
            }
            else
            {
                _result = false;
            }


            // Same batch check and write sequence as for prices, with Debitor as the target.
            if (_tallerSave == _HasToSaveToDatabase)
            {

                if (_dt_data_to_update.Rows.Count > 0 || _dt_data_to_insert.Rows.Count > 0)
                {
                    using (SqlConnection _sqlConnection1 = new System.Data.SqlClient.SqlConnection(Utilities.GlobalVar.ConnectionString))
                    {
                    _sqlConnection1.Open();

                    /* ** UPDATE ** */
                    if (_tallerCountUpdate > 0)
                    {
                        // The update step uses its own connection, opened inside the try, so a
                        // failure is caught and logged here.
                        using (SqlConnection _sqlConnectionUpdate = new SqlConnection(Utilities.GlobalVar.ConnectionString))
                        {
                            using (SqlCommand _commandUpdate = new SqlCommand("", _sqlConnectionUpdate))
                            {
                                string _ocdIsAvailibleQuery = "";

                                try
                                {
                                    _sqlConnectionUpdate.Open();


                                    // Same per-company work table as the price import, created
                                    // from Debitor so the bulk copy columns line up with rows
                                    // cloned from existing customers.
                                    string _ocd = "IF OBJECT_ID('TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + "') IS NOT NULL DROP TABLE TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + ";";
                                    _commandUpdate.CommandText = _ocd;
                                    _commandUpdate.ExecuteNonQuery();

                                    // An empty copy of Debitor, so the update rows, which were
                                    // cloned from stored customers, line up with it by column
                                    // position.
                                    _commandUpdate.CommandText = "Select * Into TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + " From Debitor Where 1 = 2";
                                    _commandUpdate.ExecuteNonQuery();

                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_sqlConnectionUpdate))
                                    {
                                        bulkCopy.BulkCopyTimeout = 660;
                                        bulkCopy.DestinationTableName = "TmpTable_" + Utilities.GlobalVar.ActiveId.ToString();

                                        // Bulk copy maps by column position, which holds because
                                        // both the rows and the work table take their layout from
                                        // Debitor.
                                        bulkCopy.WriteToServer(_dt_data_to_update);
                                        bulkCopy.Close();
                                    }

                                    /* Update Main Table from Temp Table */

                                    _ocdIsAvailibleQuery = "UPDATE T SET " +
                                        "T.[Navn] = Temp.[Navn], " +
                                        "T.[Adresse1] = Temp.[Adresse1], " +
                                        "T.[Adresse2] = Temp.[Adresse2], " +
                                        "T.[PostNr] = Temp.[PostNr], " +
                                        "T.[Bynavn] = Temp.[Bynavn], " +
                                        "T.[Telefon] = Temp.[Telefon], " +
                                        "T.[SECVR] = Temp.[SECVR], " +
                                        "T.[Email] = Temp.[Email], " +
                                        "T.[Homepage] = Temp.[Homepage], " +
                                        "T.[Valuta] = Temp.[Valuta], " +
                                        "T.[Kontakt] = Temp.[Kontakt], " +
                                        "T.[Gruppe] = Temp.[Gruppe], " +
                                        "T.[Momskode] = Temp.[Momskode], " +
                                        "T.[InclMoms] = Temp.[InclMoms], " +
                                        "T.[EANNr] = Temp.[EANNr], " +
                                        "T.[EANKontakt] = Temp.[EANKontakt], " +
                                        "T.[FakturerTil] = Temp.[FakturerTil], " +
                                        "T.[Betalingskode] = Temp.[Betalingskode], " +
                                        "T.[Rykkerkode] = Temp.[Rykkerkode], " +
                                        "T.[Rentesats] = Temp.[Rentesats], " +
                                        "T.[UdskrivKontoudtog] = Temp.[UdskrivKontoudtog], " +
                                        "T.[KreditMax] = Temp.[KreditMax], " +
                                        "T.[CheckKreditMax] = Temp.[CheckKreditMax], " +
                                        "T.[Dim] = Temp.[Dim], " +
                                        "T.[Bem] = Temp.[Bem], " +
                                        "T.[BSNr] = Temp.[BSNr], " +
                                        "T.[Blocked] = Temp.[Blocked], " +
                                        "T.[Bogftxt] = Temp.[Bogftxt], " +
                                        "T.[PDF] = Temp.[PDF], " +
                                        "T.[PDFMail] = Temp.[PDFMail], " +
                                        "T.[SalgPrisKode] = Temp.[SalgPrisKode], " +
                                        "T.[IndBetalingsId] = Temp.[IndBetalingsId], " +
                                        "T.[Tekst0] = Temp.[Tekst0], " +
                                        "T.[Tekst1] = Temp.[Tekst1], " +
                                        "T.[Tekst2] = Temp.[Tekst2], " +
                                        "T.[Tekst3] = Temp.[Tekst3], " +
                                        "T.[Tekst4] = Temp.[Tekst4], " +
                                        "T.[Tekst5] = Temp.[Tekst5], " +
                                        "T.[Tekst6] = Temp.[Tekst6], " +
                                        "T.[Tekst7] = Temp.[Tekst7], " +
                                        "T.[Tekst8] = Temp.[Tekst8], " +
                                        "T.[Tekst9] = Temp.[Tekst9], " +
                                        "T.[Num0] = Temp.[Num0], " +
                                        "T.[Num1] = Temp.[Num1], " +
                                        "T.[Num2] = Temp.[Num2], " +
                                        "T.[Num3] = Temp.[Num3], " +
                                        "T.[Num4] = Temp.[Num4], " +
                                        "T.[Num5] = Temp.[Num5], " +
                                        "T.[Num6] = Temp.[Num6], " +
                                        "T.[Num7] = Temp.[Num7], " +
                                        "T.[Num8] = Temp.[Num8], " +
                                        "T.[Num9] = Temp.[Num9], " +
                                        "T.[Date0] = Temp.[Date0], " +
                                        "T.[Date1] = Temp.[Date1], " +
                                        "T.[Date2] = Temp.[Date2], " +
                                        "T.[Date3] = Temp.[Date3], " +
                                        "T.[Date4] = Temp.[Date4], " +
                                        "T.[Date5] = Temp.[Date5], " +
                                        "T.[Date6] = Temp.[Date6], " +
                                        "T.[Date7] = Temp.[Date7], " +
                                        "T.[Date8] = Temp.[Date8], " +
                                        "T.[Date9] = Temp.[Date9], " +
                                        "T.[addresse_id] = Temp.[addresse_id], " +
                                        "T.[Land] = Temp.[Land], " +
                                        "T.[PopupNotat] = Temp.[PopupNotat], " +
                                        "T.[LineText] = Temp.[LineText], " +
                                        "T.[DiscountGroupId] = Temp.[DiscountGroupId], " +
                                        "T.[FixedDiscountProcent] = Temp.[FixedDiscountProcent], " +
                                        "T.[OIO_invoice] = Temp.[OIO_invoice], " +
                                        "T.[print_invoice] = Temp.[print_invoice], " +
                                        "T.[KundeReference] = Temp.[KundeReference], " +
                                        "T.[OrdreReference] = Temp.[OrdreReference], " +
                                        "T.[FinansKontoNo] = Temp.[FinansKontoNo], " +
                                        "T.[AvanceGroupId] = Temp.[AvanceGroupId], " +
                                        "T.[mobil_id] = Temp.[mobil_id], " +
                                        "T.[order_processing] = Temp.[order_processing], " +
                                        "T.[Mobil] = Temp.[Mobil], " +
                                        "T.[is_active] = Temp.[is_active], " +
                                        "T.[vat_code] = Temp.[vat_code], " +
                                        "T.[use_for_template] = Temp.[use_for_template], " +
                                        "T.[email_s_offer] = Temp.[email_s_offer], " +
                                        "T.[email_s_order] = Temp.[email_s_order], " +
                                        "T.[email_s_delivery_note] = Temp.[email_s_delivery_note], " +
                                        "T.[email_s_book] = Temp.[email_s_book], " +
                                        "T.[delivery_id] = Temp.[delivery_id], " +
                                        "T.[DebitorNr_02] = Temp.[DebitorNr_02], " +
                                        "T.[show_in_webshop] = Temp.[show_in_webshop], " +
                                        "T.[webshop_id] = Temp.[webshop_id], " +
                                        "T.[webshop_needs_upd] = Temp.[webshop_needs_upd], " +
                                        "T.[budget] = Temp.[budget], " +
                                        "T.[sales_person] = Temp.[sales_person] " +
                                        "FROM " +
                                        "Debitor T INNER JOIN TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + " Temp ON T.[DebitorNr] = Temp.[DebitorNr] WHERE " +
                                        "T.Company = " + Utilities.GlobalVar.ActiveId.ToString() + " AND T.DebitorNr = Temp.[DebitorNr] DROP TABLE TmpTable_" + Utilities.GlobalVar.ActiveId.ToString();


                                    // Columns missing from the SET list, such as DebitorNr and
                                    // Company, are not changed by the UPDATE. The join on
                                    // DebitorNr is limited to the active company, and the work
                                    // table is dropped in the same batch.
                                    _commandUpdate.CommandTimeout = 300;
                                    _commandUpdate.CommandText = _ocdIsAvailibleQuery;
                                    _commandUpdate.ExecuteNonQuery();

                                    _sqlConnectionUpdate.Close();

                                    _tallerCountHasUpdate = _tallerCountHasUpdate + _tallerCountUpdate;
                                    _tallerCountUpdate = 0;
                                }
                                catch (Exception _ex)
                                {
                                    // Logs the failed UPDATE together with its SQL text, then
                                    // shows the message.
                                    Utilities.Log_files.Error_log_email("TryCatch",
                                        System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "data_import.cs bg_DoWork (#UPDATE)", _ex, "upd_sql:" + _ocdIsAvailibleQuery);
                                    Utilities.LandaroMessageBox.Show("BULK: UPDATE: " + _ex.Message);

                                    // The batch's pending updates are dropped and not added to the
                                    // done total.
                                    _tallerCountUpdate = 0;

                                }
                                finally
                                {
                                    _sqlConnectionUpdate.Close();
                                }
                            }
                        }
                    }

                    // The insert step runs even when the update step failed.
                    if (_tallerCountInsert > 0)
                    {
                        try
                        {
                            using (SqlConnection destinationConnection = new SqlConnection(Utilities.GlobalVar.ConnectionString))
                            {
                                destinationConnection.Open();

                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection))
                                {
                                    bulkCopy.BulkCopyTimeout = 660;
                                    // New customers go straight into Debitor, and columns are
                                    // matched by position with the layout loaded at form start.
                                    bulkCopy.DestinationTableName = "Debitor";

                                    bulkCopy.WriteToServer(_dt_data_to_insert);
                                    bulkCopy.Close();
                                }

                                destinationConnection.Close();

                                _tallerCountHasInsert = _tallerCountHasInsert + _tallerCountInsert;
                                _tallerCountInsert = 0;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException _ex)
                        {
                            // Only SqlException is caught; the pending count is dropped and the
                            // rows are listed below.
                            _tallerCountInsert = 0;

                            string _colRow = "";

                            // Lists id and DebitorNr of every pending row, so the user can see
                            // which customers were not inserted.
                            foreach (DataRow _dt_rwo_item in _dt_data_to_insert.Rows)
                                _colRow += "id: " + _dt_rwo_item["id"] + " DebitorNr: " + _dt_rwo_item["DebitorNr"] + " \n\r ";

                            Landaro.Utilities.LandaroMessageBox.Show("BULK: INSERT: " + _ex.Message + " \n\r " + _colRow);
                            System.Console.WriteLine(_ex.Message);
                        }
                    }
                    _sqlConnection1.Close();
                    }

                    // The write is done, so a new batch opens on the next row.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;

                    _dt_data_to_insert.Rows.Clear();
                    _dt_data_to_update.Rows.Clear();
                }
                else
                {
                    // The batch is complete but nothing was queued, so only the counters are
                    // reset.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;
                }
            }


            // True unless the customer number was rejected.
            return _result;
        }


        /// <summary>
        /// Handles one row of a supplier import, with data_01 as the supplier number, following the
        /// same steps and batch rule as Customers. Errors in the INDS_UPD branch are shown and
        /// swallowed in the same way.
        /// </summary>
        private bool Suppliers(string data_01,
                    Utilities.ImportAction do_this_action,
                    System.Data.DataRow _dr_data_import,
                    ref int _tallerCountUpdate, ref int _tallerCountHasUpdate,
                    ref int _tallerCountInsert, ref int _tallerCountHasInsert,
                    ref int _tallerSave, ref int _HasToSaveToDatabase, SqlDataAdapter da)
        {
            // Stays true for every valid supplier number.
            bool _result = true;

            // Empty, null or over-20-character supplier numbers skip the lookup. The batch check
            // below still runs.
            if (!string.IsNullOrEmpty(data_01) && data_01.Length <= 20)
            {
                _dt_update_data.Clear();
                // Looks up the existing supplier by number. No rows means the supplier is new.
                _dt_update_data = Landaro.DAL.db_creditor_func.get_creditor_by_no(data_01, da);

                // INDS_UPD only inserts suppliers whose number is not yet stored.
                if (do_this_action == Utilities.ImportAction.INDS_UPD)
                {
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            DataRow dr_insert = _dt_data_to_insert.NewRow();
                            set_insert_default(dr_insert);

                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import,
                                        dr_insert,
                                        _dt_column_settings,
                                        _dt_file_setting,
                                        ref _dt_data_not_val,
                                        ImportDefType.DebitorDef))
                            {
                                // Keeps one pending insert per supplier number within the batch.
                                DataView dw = new DataView(_dt_data_to_insert);
                                // Example: company 3 and supplier L7 gives "Company = 3 AND
                                // KreditorNr = 'L7' ".
                                dw.RowFilter =
                                    "Company = " + dr_insert["Company"] +
                                    " AND KreditorNr = '" + dr_insert["KreditorNr"] + "' ";

                                if (dw.Count == 0)
                                    _dt_data_to_insert.Rows.Add(dr_insert);

                                _tallerCountInsert = _tallerCountInsert + 1;
                            }

                        }
                        catch (Exception _ex)
                        {
                            // Shown and swallowed, so the row is skipped without an entry in the
                            // error list.
                            Utilities.Log_files.DebugErrorDialoge("", _ex);
                        }
                    }
                }
                else if (do_this_action == Utilities.ImportAction.INDS)
                {
                    // INDS inserts new suppliers and updates existing ones.
                    if (_dt_update_data.Rows.Count == 0)
                    {
                        try
                        {
                            DataRow dr_insert = _dt_data_to_insert.NewRow();
                            set_insert_default(dr_insert);



                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import,
                                        dr_insert, _dt_column_settings, _dt_file_setting,
                                        ref _dt_data_not_val,
                                        ImportDefType.DebitorDef))
                            {
                                DataView dw = new DataView(_dt_data_to_insert);
                                dw.RowFilter =
                                    "Company = " + dr_insert["Company"] +
                                    " AND KreditorNr = '" + dr_insert["KreditorNr"] + "' ";

                                if (dw.Count == 0)
                                    _dt_data_to_insert.Rows.Add(dr_insert);

                                _tallerCountInsert = _tallerCountInsert + 1;
                            }
                        }
                        catch
                        {
                            // Rethrown to the caller's row catch, which logs the row number.
                            throw;
                        }
                    }
                    else
                    {
                        try
                        {
                            DataRow dr_update = _dt_data_to_update.NewRow();
                            // The stored supplier is copied first, so unmapped fields survive the
                            // update.
                            dr_update.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import,
                                        dr_update, _dt_column_settings, _dt_file_setting,
                                        ref _dt_data_not_val, ImportDefType.DebitorDef))
                            {
                                _dt_data_to_update.Rows.Add(dr_update);
                                _tallerCountUpdate = _tallerCountUpdate + 1;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
                else if (do_this_action == Utilities.ImportAction.OPD)
                {
                    // OPD only updates suppliers that are already stored.
                    if (_dt_update_data.Rows.Count != 0)
                    {
                        try
                        {
                            DataRow dr_update = _dt_data_to_update.NewRow();

                            dr_update.ItemArray = _dt_update_data.Rows[0].ItemArray;

                            if (Functions.ImportFileFunc.DataFromFileToDataRow(_dr_data_import,
                                        dr_update, _dt_column_settings, _dt_file_setting,
                                        ref _dt_data_not_val, ImportDefType.VarePris))
                            {
                                _dt_data_to_update.Rows.Add(dr_update);
                                _tallerCountUpdate = _tallerCountUpdate + 1;
                            }
                        }
                        catch { throw; }
                    }
                }
            }
            else
            {
                _result = false;
            }

            // Same batch check and write sequence, with Kreditor as the target.
            if (_tallerSave == _HasToSaveToDatabase)
            {
                if (_dt_data_to_update.Rows.Count > 0 ||
                    _dt_data_to_insert.Rows.Count > 0)
                {
                    using (SqlConnection _sqlConnection1 = new System.Data.SqlClient.SqlConnection(Utilities.GlobalVar.ConnectionString))
                    {
                    _sqlConnection1.Open();

                    /* ** UPDATE ** */
                    if (_tallerCountUpdate > 0)
                    {
                        // The update step uses its own connection, opened inside the try, so a
                        // failure is caught and logged here.
                        using (SqlConnection _sqlConnectionUpdate = new SqlConnection(Utilities.GlobalVar.ConnectionString))
                        {
                            using (SqlCommand _commandUpdate = new SqlCommand("", _sqlConnectionUpdate))
                            {
                                string _ocdIsAvailibleQuery = "";

                                try
                                {
                                    _sqlConnectionUpdate.Open();


                                    // Same per-company work table, created here from Kreditor.
                                    string _ocd = "IF OBJECT_ID('TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + "') IS NOT NULL DROP TABLE TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + ";";
                                    _commandUpdate.CommandText = _ocd;
                                    _commandUpdate.ExecuteNonQuery();

                                    // An empty copy of Kreditor, so the work table's column order
                                    // matches the update rows.
                                    _commandUpdate.CommandText = "Select * Into TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + " From Kreditor Where 1 = 2";
                                    _commandUpdate.ExecuteNonQuery();

                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_sqlConnectionUpdate))
                                    {
                                        bulkCopy.BulkCopyTimeout = 660;
                                        bulkCopy.DestinationTableName = "TmpTable_" + Utilities.GlobalVar.ActiveId.ToString();

                                        // Maps by column position, which holds because both
                                        // layouts come from Kreditor.
                                        bulkCopy.WriteToServer(_dt_data_to_update);
                                        bulkCopy.Close();
                                    }

                                    /* Update Main Table from Temp Table */
                                    _ocdIsAvailibleQuery = "UPDATE T SET " +
                                        "T.[Navn] = Temp.[Navn], " +
                                        "T.[Adresse1] = Temp.[Adresse1], " +
                                        "T.[Adresse2] = Temp.[Adresse2], " +
                                        "T.[PostNr] = Temp.[PostNr], " +
                                        "T.[Bynavn] = Temp.[Bynavn], " +
                                        "T.[Telefon] = Temp.[Telefon], " +
                                        "T.[SECVR] = Temp.[SECVR], " +
                                        "T.[Email] = Temp.[Email], " +
                                        "T.[Homepage] = Temp.[Homepage], " +
                                        "T.[Valuta] = Temp.[Valuta], " +
                                        "T.[Kontakt] = Temp.[Kontakt], " +
                                        "T.[Gruppe] = Temp.[Gruppe], " +
                                        "T.[Momskode] = Temp.[Momskode], " +
                                        "T.[InclMoms] = Temp.[InclMoms], " +
                                        "T.[EANNr] = Temp.[EANNr], " +
                                        "T.[EANKontakt] = Temp.[EANKontakt], " +
                                        "T.[Betalingskode] = Temp.[Betalingskode], " +
                                        "T.[Rentesats] = Temp.[Rentesats], " +
                                        "T.[UdskrivKontoudtog] = Temp.[UdskrivKontoudtog], " +
                                        "T.[Dim] = Temp.[Dim], " +
                                        "T.[VortNr] = Temp.[VortNr], " +
                                        "T.[Tekst0] = Temp.[Tekst0], " +
                                        "T.[Tekst1] = Temp.[Tekst1], " +
                                        "T.[Tekst2] = Temp.[Tekst2], " +
                                        "T.[Tekst3] = Temp.[Tekst3], " +
                                        "T.[Tekst4] = Temp.[Tekst4], " +
                                        "T.[Tekst5] = Temp.[Tekst5], " +
                                        "T.[Tekst6] = Temp.[Tekst6], " +
                                        "T.[Tekst7] = Temp.[Tekst7], " +
                                        "T.[Tekst8] = Temp.[Tekst8], " +
                                        "T.[Tekst9] = Temp.[Tekst9], " +
                                        "T.[Num0] = Temp.[Num0], " +
                                        "T.[Num1] = Temp.[Num1], " +
                                        "T.[Num2] = Temp.[Num2], " +
                                        "T.[Num3] = Temp.[Num3], " +
                                        "T.[Num4] = Temp.[Num4], " +
                                        "T.[Num5] = Temp.[Num5], " +
                                        "T.[Num6] = Temp.[Num6], " +
                                        "T.[Num7] = Temp.[Num7], " +
                                        "T.[Num8] = Temp.[Num8], " +
                                        "T.[Num9] = Temp.[Num9], " +
                                        "T.[Date0] = Temp.[Date0], " +
                                        "T.[Date1] = Temp.[Date1], " +
                                        "T.[Date2] = Temp.[Date2], " +
                                        "T.[Date3] = Temp.[Date3], " +
                                        "T.[Date4] = Temp.[Date4], " +
                                        "T.[Date5] = Temp.[Date5], " +
                                        "T.[Date6] = Temp.[Date6], " +
                                        "T.[Date7] = Temp.[Date7], " +
                                        "T.[Date8] = Temp.[Date8], " +
                                        "T.[Date9] = Temp.[Date9], " +
                                        "T.[addresse_id] = Temp.[addresse_id], " +
                                        "T.[Land] = Temp.[Land], " +
                                        "T.[PopupNotat] = Temp.[PopupNotat], " +
                                        "T.[BankOcrLinje] = Temp.[BankOcrLinje], " +
                                        "T.[BankOcrArtId] = Temp.[BankOcrArtId], " +
                                        "T.[BankCreditorNoOCR] = Temp.[BankCreditorNoOCR], " +
                                        "T.[BankRegNr] = Temp.[BankRegNr], " +
                                        "T.[BankKontoNr] = Temp.[BankKontoNr], " +
                                        "T.[BankNavn] = Temp.[BankNavn], " +
                                        "T.[BankAdr1] = Temp.[BankAdr1], " +
                                        "T.[BankAdr2] = Temp.[BankAdr2], " +
                                        "T.[BankLand] = Temp.[BankLand], " +
                                        "T.[BankIBAN] = Temp.[BankIBAN], " +
                                        "T.[BankSWITFT] = Temp.[BankSWITFT], " +
                                        "T.[BankPopupFinKladde] = Temp.[BankPopupFinKladde], " +
                                        "T.[LineText] = Temp.[LineText], " +
                                        "T.[BankForslag] = Temp.[BankForslag], " +
                                        "T.[order_processing] = Temp.[order_processing], " +
                                        "T.[BankPaymentProposals] = Temp.[BankPaymentProposals], " +
                                        "T.[is_active] = Temp.[is_active], " +
                                        "T.[vat_code] = Temp.[vat_code], " +
                                        "T.[email_p_default] = Temp.[email_p_default], " +
                                        "T.[email_p_requisition] = Temp.[email_p_requisition], " +
                                        "T.[email_p_delivery_note] = Temp.[email_p_delivery_note], " +
                                        "T.[invoice_line_type] = Temp.[invoice_line_type], " +
                                        "T.[invoice_line_number] = Temp.[invoice_line_number], " +
                                        "T.[invoice_line_action] = Temp.[invoice_line_action], " +
                                        "T.[use_for_template] = Temp.[use_for_template] " +
                                        "FROM " +
                                        "Kreditor T INNER JOIN TmpTable_" + Utilities.GlobalVar.ActiveId.ToString() + " Temp ON T.[KreditorNr] = Temp.[KreditorNr] WHERE " +
                                        "T.Company = " + Utilities.GlobalVar.ActiveId.ToString() + " AND T.KreditorNr = Temp.[KreditorNr] DROP TABLE TmpTable_" + Utilities.GlobalVar.ActiveId.ToString();


                                    // The SET list includes the bank and payment fields.
                                    // KreditorNr and Company are not in it and keep their stored
                                    // values. The join is limited to the active company, and the
                                    // work table is dropped in the same batch.
                                    _commandUpdate.CommandTimeout = 300;
                                    _commandUpdate.CommandText = _ocdIsAvailibleQuery;
                                    _commandUpdate.ExecuteNonQuery();

                                    _sqlConnectionUpdate.Close();

                                    _tallerCountHasUpdate = _tallerCountHasUpdate + _tallerCountUpdate;
                                    _tallerCountUpdate = 0;
                                }
                                catch (Exception _ex)
                                {
                                    // Logs the failed UPDATE together with its SQL text, then
                                    // shows the message.
                                    Utilities.Log_files.Error_log_email("TryCatch",
                                        System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "data_import.cs bg_DoWork (#UPDATE)", _ex, "upd_sql:" + _ocdIsAvailibleQuery);
                                    Utilities.LandaroMessageBox.Show("BULK: UPDATE: " + _ex.Message);

                                    // The batch's pending updates are dropped and not added to the
                                    // done total.
                                    _tallerCountUpdate = 0;

                                }
                                finally
                                {
                                    _sqlConnectionUpdate.Close();
                                }
                            }
                        }
                    }

                    // The insert step runs even when the update step failed.
                    if (_tallerCountInsert > 0)
                    {
                        try
                        {
                            using (SqlConnection destinationConnection = new SqlConnection(Utilities.GlobalVar.ConnectionString))
                            {
                                destinationConnection.Open();

                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection))
                                {
                                    bulkCopy.BulkCopyTimeout = 660;
                                    // New suppliers go straight into Kreditor, and columns are
                                    // matched by position.
                                    bulkCopy.DestinationTableName = "Kreditor";

                                    bulkCopy.WriteToServer(_dt_data_to_insert);
                                    bulkCopy.Close();
                                }

                                destinationConnection.Close();

                                _tallerCountHasInsert = _tallerCountHasInsert + _tallerCountInsert;
                                _tallerCountInsert = 0;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException _ex)
                        {
                            // Only SqlException is caught; the pending count is dropped before the
                            // rows are listed.
                            _tallerCountInsert = 0;

                            string _colRow = "";

                            // Lists id and KreditorNr of every pending row in the message.
                            foreach (DataRow _dt_rwo_item in _dt_data_to_insert.Rows)
                                _colRow += "id: " + _dt_rwo_item["id"] + " KreditorNr: " + _dt_rwo_item["KreditorNr"] + " \n\r ";

                            Landaro.Utilities.LandaroMessageBox.Show("BULK: INSERT: " + _ex.Message + " \n\r " + _colRow);
                            System.Console.WriteLine(_ex.Message);
                        }
                    }
                    _sqlConnection1.Close();
                    }

                    // The write is done, so a new batch opens on the next row.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;

                    _dt_data_to_insert.Rows.Clear();
                    _dt_data_to_update.Rows.Clear();
                }
                else
                {
                    // The batch is complete but nothing was queued, so only the counters are
                    // reset.
                    _HasToSaveToDatabase = -1;
                    _tallerSave = 0;

                }
            }




            // True unless the supplier number was rejected.
            return _result;
        }

        #endregion - bg_ProgressChanged -

        /// <summary>
        /// Disposes the component container, which holds the toolbars manager created in
        /// InitializeComponent, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the form's events: ToolClick on the toolbars manager, Load
        /// and KeyDown on the form, InitializeLayout on the definition combo and Click on the file
        /// button. data_import_Load later binds cbImportAction to the action table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(data_import));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbImportAction = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_choose_import_def = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buLoadFileName = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.data_import_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPriceUpdate = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._data_import_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._data_import_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._data_import_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._data_import_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_choose_import_def)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).BeginInit();
            this.data_import_Fill_Panel.ClientArea.SuspendLayout();
            this.data_import_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).BeginInit();
            this.tcPriceUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(669, 624);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox1.Controls.Add(this.cbImportAction);
            this.ultraGroupBox1.Controls.Add(this.cb_choose_import_def);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.tbFileName);
            this.ultraGroupBox1.Controls.Add(this.buLoadFileName);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance1;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(669, 114);
            this.ultraGroupBox1.TabIndex = 559;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(15, 81);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel14.TabIndex = 652;
            this.ultraLabel14.Text = "Handling";
            // 
            // cbImportAction
            // 
            valueListItem1.DataValue = ",";
            valueListItem1.DisplayText = "(\",\") Komma";
            valueListItem2.DataValue = ".";
            valueListItem2.DisplayText = "(\".\") Punktum";
            this.cbImportAction.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbImportAction.Location = new System.Drawing.Point(96, 80);
            this.cbImportAction.Name = "cbImportAction";
            this.cbImportAction.Size = new System.Drawing.Size(113, 21);
            this.cbImportAction.TabIndex = 40;
            // 
            // cb_choose_import_def
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_choose_import_def.DisplayLayout.Appearance = appearance2;
            this.cb_choose_import_def.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_choose_import_def.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_choose_import_def.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cb_choose_import_def.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_choose_import_def.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_choose_import_def.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_choose_import_def.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cb_choose_import_def.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_choose_import_def.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.cb_choose_import_def.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_choose_import_def.DisplayLayout.Override.CellAppearance = appearance9;
            this.cb_choose_import_def.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_choose_import_def.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_choose_import_def.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cb_choose_import_def.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cb_choose_import_def.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_choose_import_def.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.cb_choose_import_def.DisplayLayout.Override.RowAppearance = appearance12;
            this.cb_choose_import_def.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_choose_import_def.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cb_choose_import_def.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_choose_import_def.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_choose_import_def.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_choose_import_def.Location = new System.Drawing.Point(96, 25);
            this.cb_choose_import_def.Name = "cb_choose_import_def";
            this.cb_choose_import_def.Size = new System.Drawing.Size(181, 22);
            this.cb_choose_import_def.TabIndex = 10;
            this.cb_choose_import_def.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_choose_import_def_InitializeLayout);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 54);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel1.TabIndex = 649;
            this.ultraLabel1.Text = "Fil til import";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(96, 53);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(283, 21);
            this.tbFileName.TabIndex = 20;
            // 
            // buLoadFileName
            // 
            appearance14.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance14.TextHAlignAsString = "Center";
            appearance14.TextVAlignAsString = "Middle";
            this.buLoadFileName.Appearance = appearance14;
            this.buLoadFileName.Location = new System.Drawing.Point(385, 49);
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
            this.label5.Location = new System.Drawing.Point(15, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Fil opsætning";
            // 
            // data_import_Fill_Panel
            // 
            // 
            // data_import_Fill_Panel.ClientArea
            // 
            this.data_import_Fill_Panel.ClientArea.Controls.Add(this.tcPriceUpdate);
            this.data_import_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.data_import_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.data_import_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.data_import_Fill_Panel.Name = "data_import_Fill_Panel";
            this.data_import_Fill_Panel.Size = new System.Drawing.Size(669, 624);
            this.data_import_Fill_Panel.TabIndex = 0;
            // 
            // tcPriceUpdate
            // 
            this.tcPriceUpdate.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPriceUpdate.Controls.Add(this.ultraTabPageControl1);
            this.tcPriceUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPriceUpdate.Location = new System.Drawing.Point(0, 0);
            this.tcPriceUpdate.Name = "tcPriceUpdate";
            this.tcPriceUpdate.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPriceUpdate.Size = new System.Drawing.Size(669, 624);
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(669, 624);
            // 
            // _data_import_Toolbars_Dock_Area_Left
            // 
            this._data_import_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._data_import_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._data_import_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._data_import_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._data_import_Toolbars_Dock_Area_Left.Name = "_data_import_Toolbars_Dock_Area_Left";
            this._data_import_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 624);
            this._data_import_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _data_import_Toolbars_Dock_Area_Right
            // 
            this._data_import_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._data_import_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._data_import_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._data_import_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(677, 55);
            this._data_import_Toolbars_Dock_Area_Right.Name = "_data_import_Toolbars_Dock_Area_Right";
            this._data_import_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 624);
            this._data_import_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _data_import_Toolbars_Dock_Area_Top
            // 
            this._data_import_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._data_import_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._data_import_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._data_import_Toolbars_Dock_Area_Top.Name = "_data_import_Toolbars_Dock_Area_Top";
            this._data_import_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(685, 55);
            this._data_import_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _data_import_Toolbars_Dock_Area_Bottom
            // 
            this._data_import_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._data_import_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._data_import_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._data_import_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._data_import_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._data_import_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 679);
            this._data_import_Toolbars_Dock_Area_Bottom.Name = "_data_import_Toolbars_Dock_Area_Bottom";
            this._data_import_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(685, 8);
            this._data_import_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // data_import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 687);
            this.Controls.Add(this.data_import_Fill_Panel);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._data_import_Toolbars_Dock_Area_Top);
            this.Name = "data_import";
            this.Text = "Vareimport (Leverandør)";
            this.Load += new System.EventHandler(this.data_import_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.data_import_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbImportAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_choose_import_def)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName)).EndInit();
            this.data_import_Fill_Panel.ClientArea.ResumeLayout(false);
            this.data_import_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).EndInit();
            this.tcPriceUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel data_import_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _data_import_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Read by the add tool to check that the file exists and by bg_DoWork as the path given to
        /// the CSV reader.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        /// <summary>
        /// The worker reads the settings blobs, the file type and DefaultVareNr from this combo's
        /// ActiveRow, so a definition must stay selected for the whole run.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_choose_import_def;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        /// <summary>
        /// Bound at load to the action table. Its value is cast to ImportAction at the start of
        /// each run.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbImportAction;
    }
}
