/*
 * Loads the whole product table in several ways and reports progress through a small wait form.
 * ultraButton1 and ultraButton3 run on the UI thread: they read every product through
 * db_products_func into dt_products and turn the rows into product_F5_search objects with
 * gen_product_list, one driving the wait form's counter and the other timing the work in message
 * boxes. ultraButton2 starts a BackgroundWorker whose bg_DoWork reads a template product and all
 * products, then walks the rows and builds insert rows from the template through
 * set_insert_default. Its status text reaches bg_ProgressChanged through ReportProgress, and
 * bg_RunWorkerCompleted reports the outcome, re-enables the form and closes the wait form, so
 * _runWaitForm must exist before the worker starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro
{
    public partial class Loader_test : Form
    {



        public Loader_test()
        {
            // InitializeComponent has to run first, so that Controls already holds the designer's
            // buttons and label when StyleLayout walks them.
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// <summary>
        /// Shared by ultraButton1 and ultraButton3; each click replaces it with a freshly loaded
        /// table, so it holds whatever the last click loaded.
        /// </summary>
        DataTable dt_products = new DataTable();
         

        /// <summary>
        /// Set when ultraButton2 starts the worker and read in bg_RunWorkerCompleted to show the
        /// total run time.
        /// </summary>
        DateTime _startTime;
        DateTime _endTime;

        private void ultraButton1_Click(object sender, EventArgs e)
        {

            // The wait form is shown before the database call, so its text is visible while the
            // synchronous load blocks the UI thread.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ FInans ]..", 500);



            _runWaitForm.SetLoaderText("Henter vare tbl");
            using (db_conn conn = new db_conn())
            {
                  // All products, whatever their active status, are read through the connection's
                  // data adapter, and the connection is disposed as soon as the table is filled.
                  dt_products = db_products_func.get_all_products_by_active_status(active_status.all, conn.da);
            }

            int _counter = 0;

            // The loop only drives the wait form's counter; the rows themselves are not read.
            // Post-increment passes 0 up to Count - 1 as the current position.
            foreach (DataRow dr in dt_products.Rows)
            {
                wait_form.set_counter(_counter++, dt_products.Rows.Count, ref _runWaitForm, "Looper vare tbl: ");
            }


            _runWaitForm.SetLoaderText("Ændre vare tbl ti liste");

            // Builds the typed list from the same table, so its count matches the row count unless
            // the projection fails and an empty list comes back.
            List < product_F5_search > _modelList = gen_product_list(dt_products);


            _counter = 0;

            foreach (product_F5_search _model in _modelList)
            { 
                wait_form.set_counter(_counter++, _modelList.Count, ref _runWaitForm, "Looper vare list: ");
            }



            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            // The wait form is closed and then disposed; a later click creates a new one, as
            // _runWaitForm is reassigned at the start of each handler.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Projects each product row into a product_F5_search. String columns come through
        /// Field&lt;string&gt;, which gives null for DBNull; decimal columns are read as nullable
        /// and fall back to 0. Search_content joins VareNr, Navn and QuickNr with spaces; a null
        /// part concatenates as an empty string, so VareNr "100", Navn "Bolt" and a null QuickNr
        /// give "100 Bolt ".
        /// </summary>
        private List<product_F5_search> gen_product_list(DataTable dt_products)
        {
            List<product_F5_search> _modelList = new List<product_F5_search>();

            try
            {
                // ToList runs the whole projection at once, so one bad row (a missing column or a
                // value of another type) throws before the assignment, and the catch then leaves
                // the empty list created above as the result.
                _modelList = (from DataRow row
                          in dt_products.AsEnumerable()
                          select new product_F5_search
                          {
                              VareNr = row.Field<string>("VareNr"),
                              Navn = row.Field<string>("Navn"),
                              QuickNr = row.Field<string>("QuickNr"),
                              Barcode = row.Field<string>("Barcode"),
                              Inventory = row.Field<decimal?>("inventory") ?? 0,
                              StdKost = row.Field<decimal?>("StdKost") ?? 0,
                              StdSalg = row.Field<decimal?>("StdSalg") ?? 0,
                              StdKostDiscount = row.Field<decimal?>("StdKostDiscount") ?? 0,
                              Search_content = row.Field<string>("VareNr") + " " + row.Field<string>("Navn") + " " + row.Field<string>("QuickNr")
                          }).ToList();

            }
            catch (Exception )
            {
            }

            return _modelList;

        }


        /// <summary>
        /// Starts the product run on a background thread so the form stays responsive while the
        /// wait form shows progress.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            _startTime = DateTime.Now;
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.SetLoaderText("Henter vare [START]");
            // Showing with this as owner is what makes Owner non-null on the next line and in
            // bg_RunWorkerCompleted.
            _runWaitForm.Show(this);
            // Disabling the owner blocks input to this form until bg_RunWorkerCompleted enables it
            // again, which it does on the cancelled, error and success paths alike.
            _runWaitForm.Owner.Enabled = false;

            // A new worker is created and wired on every click, so the handlers of a run are
            // attached only to that run's worker.
            this.bg = new BackgroundWorker();
            // ReportProgress throws unless this flag is set, and bg_DoWork calls it several times.
            this.bg.WorkerReportsProgress = true;
            this.bg.WorkerSupportsCancellation = true;
            this.bg.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
            this.bg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_RunWorkerCompleted);
            this.bg.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg_ProgressChanged);
            // DoWork runs on a thread-pool thread; ProgressChanged and RunWorkerCompleted are
            // raised back on the UI thread that started the worker, which lets those handlers
            // touch the wait form.
            this.bg.RunWorkerAsync();

        }


        public String _workerType = "";
        public int TallerRecord = 0;
        public int WithTjek = 0;
        ImportAction _importAction = ImportAction.none;
        /// <summary>
        /// Raw copies of products: _dtVareDefault holds the template product, _dtVareUpdate a
        /// working copy of its structure, and _dtVareDefault row 0 supplies most values in
        /// set_insert_default.
        /// </summary>
        DataTable _dtVare = new DataTable();
        DataTable _dtVareDefault = new DataTable();
        DataTable _dtVareUpdate = new DataTable();
        DataTable _dtVareUpdatedate = new DataTable();
        DataTable _dtVareImport = new DataTable();
        /// <summary>
        /// Maps ActionValue text to an ActionType in bg_DoWork; the action mode is taken from a
        /// matching row.
        /// </summary>
        DataTable _dtHandling = new DataTable();
        DataTable _dtAllVare = new DataTable();
        DataTable _dtImportAction = new DataTable();
         
        /// <summary>
        /// Collect rows for the run: _dtUpdateVare receives copies of existing products,
        /// _dtInsertVare new rows, and _dtNotValVare's rows are listed in bg_RunWorkerCompleted.
        /// </summary>
        DataTable _dtUpdateVare = new DataTable();
        DataTable _dtInsertVare = new DataTable();
        DataTable _dtNotValVare = new DataTable();
        DataSet _dsVareImport = new DataSet();
         
        BindingSource _bsVareImport = new BindingSource();
        DataTable _dtVareGrp = new DataTable();
        DataTable _dtImportDef = new DataTable();
        DataTable _dtFileSetting = new DataTable();
        /// <summary>
        /// Receives every product read by bg_DoWork; the row loop walks this table.
        /// </summary>
        DataTable _dtReturn = new DataTable();
        /// <summary>
        /// The instance created here is replaced by ultraButton2_Click before any run starts.
        /// </summary>
        public BackgroundWorker bg = new BackgroundWorker();
        DataTable dt_import_list = new DataTable();
        private bool import_has_error = false;

        /// <summary>
        /// Shared between the click handlers, bg_ProgressChanged and bg_RunWorkerCompleted; it
        /// stays null until a button creates it, so the progress and completion handlers depend on
        /// the click having run first.
        /// </summary>
        WaitFormSmall _runWaitForm = null;

        /// <summary>
        /// Runs on the worker thread. It loads the template product, reads all products, and for
        /// each row with a usable VareNr builds an insert or update row according to _mode. Status
        /// text is passed to the UI through ReportProgress rather than by touching the wait form
        /// directly.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            // Carries the status text handed to ReportProgress as its user state.
            Object speciel_wc_data = "";

            string _defaultVarenr = "SOLARVARE";
            if (_defaultVarenr != "")
            {
                //Henter default variant hvis en varenr er angivet
                _dtVareDefault = DBVareFunc.GetVareByVareNr(_defaultVarenr);
                // Copy takes both columns and rows, so _dtVareUpdate starts with the template's
                // structure.
                _dtVareUpdate = _dtVareDefault.Copy();
                // A count other than one only shows a message; the run goes on, and with zero rows
                // the check before the row loop skips all product handling.
                if (_dtVareDefault.Rows.Count != 1)
                {
                    LandaroMessageBox.Show("Defalut varenummer fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Clone copies the columns only, so _dtInsertVare shares the template's structure and
            // starts with no rows.
            _dtInsertVare = _dtVareDefault.Clone();
            // The rows are dropped but the copied columns stay.
            _dtVareUpdate.Rows.Clear();

            speciel_wc_data = "Henter vare [START]";
            bg.ReportProgress(0, speciel_wc_data);


            using (db_conn conn = new db_conn())
                _dtReturn = db_products_func.get_all_products_by_active_status(active_status.all, conn.da);

            // Both tables must have rows: the loop needs products to walk, and set_insert_default
            // reads _dtVareDefault.Rows[0].
            if (_dtReturn.Rows.Count > 0 && _dtVareDefault.Rows.Count > 0)
            {
                speciel_wc_data = "Opretter vare";
                bg.ReportProgress(0, speciel_wc_data);

                int _Counter = 0;
                int _Counter_process = 0;
                int _Counter_new = 0;
                int _Counter_exsisting = 0;
                int _Counter_updated = 0;
                int _Counter_created = 0;
                // Batch size used to split the rows; for 2500 rows the whole batches come to 2 and
                // the remainder to 500.
                int max_rec_count = 1000;
                int TBL_COUNT = _dtReturn.Rows.Count;

                // When true, every numbered checkpoint stops the per-row stopwatch, shows its
                // elapsed time and restarts it, so checkpoints 1 to 7 show time accumulated since
                // the row began.
                bool time_control = false;
                // TBL_COUNT / max_rec_count is already integer division, so the Floor leaves the
                // result unchanged; 2500 rows give 2.
                int _loops_cnt = (int)Math.Floor((decimal)(TBL_COUNT / max_rec_count));
                int _rest_rec_cnt = TBL_COUNT - ((int)_loops_cnt * max_rec_count);

                // -1 marks that the size of the current batch has not been set yet.
                int _rec_current_loop = -1;

                Stopwatch st = new Stopwatch();
                TimeSpan ts;
                string elapsedTime;

                bool _error_trace = false;
                int _action_value = 0;
                // The mode is the ImportAction whose value is 0, and it changes only when a
                // _dtHandling row matches the row's action text.
                ImportAction _mode = (ImportAction)_action_value;

                using (db_conn conn = new db_conn())
                {
                    List<string> returns = new List<string>();


                    foreach (DataRow row in _dtReturn.Rows)
                    {


                        bool Continue = true;
                        if (time_control) {
                            // A new stopwatch per row makes every checkpoint time relative to the
                            // start of that row.
                            st = new Stopwatch();
                            st.Start();
                        }


                        string _vareNr = row["VareNr"].ToString();
                        string _action = "";

                        try
                        {
                            // Guards the counter against the table's row count; once it is reached
                            // the loop leaves through the break below.
                            if (_Counter < _dtReturn.Rows.Count)
                            {

                                // Set once: if more than max_rec_count rows remain it takes
                                // max_rec_count, otherwise the remaining count. For 2500 rows and
                                // _Counter 0 the difference is 2500, so it becomes 1000.
                                if (_rec_current_loop == -1)
                                {
                                    if ((_dtReturn.Rows.Count - _Counter) > max_rec_count)
                                    {
                                        _rec_current_loop = max_rec_count;
                                    }
                                    else
                                    {
                                        _rec_current_loop = (_dtReturn.Rows.Count - _Counter);
                                    }
                                }

                                if (time_control) {
                                    st.Stop();
                                    ts = st.Elapsed;
                                    // Milliseconds / 10 gives hundredths, so 1.234 seconds is
                                    // shown as 00:00:01.23.
                                    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("1 RunTime (Start) " + elapsedTime);
                                    st.Start();
                                }



                                // Counted before the wait form call, so the first row reports 1 of
                                // TBL_COUNT.
                                _Counter++;
                                _Counter_process++;

                                string s;
                                // The updated and created counts are sent as extra text. When the
                                // call returns true, its out string becomes the progress text sent
                                // to the UI thread.
                                if (wait_form.upd_counter(_Counter, TBL_COUNT, ref _runWaitForm, "Kører: ", Environment.NewLine + "Ændret = " + _Counter_updated.ToString() + " / Oprettet = " + _Counter_created.ToString(), 0, out s)) {
                                String _VareNr = s;
                                speciel_wc_data = _VareNr;
                                bg.ReportProgress(0, speciel_wc_data);
                                }





                                if (time_control)
                                {
                                    st.Stop();
                                    ts = st.Elapsed;
                                    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("2 RunTime (Start) " + elapsedTime);
                                    st.Start();
                                }

                                if (time_control)
                                {
                                    st.Stop();
                                    ts = st.Elapsed;
                                    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("3 RunTime (Start) " + elapsedTime);
                                    st.Start();
                                }

                                // With empty action text no lookup runs and the mode set before
                                // the loop is kept.
                                if (_action != "")
                                {
                                    foreach (DataRow r in _dtHandling.Rows)
                                    {
                                        // Every matching row overwrites the mode, so the last
                                        // match in _dtHandling wins.
                                        if (r["ActionValue"].ToString() == _action)
                                            _mode = (ImportAction)(r["ActionType"]);
                                    }
                                }



                                if (time_control)
                                {
                                    st.Stop();
                                    ts = st.Elapsed;
                                    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("4 RunTime (Start) " + elapsedTime);
                                    st.Start();
                                }

                                //Hvis der er fundet en action skal denne udføres for produktet
                                if (_vareNr != "" && _vareNr.Length <= 20)
                                {
                                    // The working table is emptied before each row, so the
                                    // row-count checks below see only what was loaded for this
                                    // product.
                                    _dtVareUpdate.Clear();
                                    if (time_control)
                                    {
                                        st.Stop();
                                        ts = st.Elapsed;
                                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        LandaroMessageBox.Show("5 RunTime (Start) " + elapsedTime);
                                        st.Start();
                                    }

                                    // Insert-only mode builds a new row from the template and adds
                                    // it unless an equal row is already queued.
                                    if (_mode == ImportAction.InsertOnly)
                                    {

                                        if (_dtVareUpdate.Rows.Count == 0)
                                        {
                                            try
                                            {

                                                // NewRow needs _dtInsertVare to have the product
                                                // columns that set_insert_default writes. They are
                                                // taken from the template table at the start of the
                                                // run, and an unknown column throws here and the
                                                // catch hides it.
                                                DataRow _newRow = _dtInsertVare.NewRow();
                                                //Info tilknyttes og indsættes i vareinsert
                                                _newRow = set_insert_default(_newRow);
                                                // set_insert_default leaves VareNr empty, so the
                                                // source row's number is written afterwards.
                                                _newRow["VareNr"] = _vareNr;
                                                //Der bliver fjernet duplikater
                                                DataView _view = new DataView(_dtInsertVare);
                                                // The filter text is built by joining strings. A
                                                // VareNr that contains a single quote makes the
                                                // expression invalid, and the exception is then
                                                // swallowed below. The filter matches Company plus
                                                // the VareNr copied from the source row.
                                                _view.RowFilter = "Company= " + _newRow["Company"] + " AND VareNr = '" + _newRow["VareNr"] + "'";

                                                // Int32.TryParse writes 0 when the text does not
                                                // parse, so the template group is used only when
                                                // Gruppe parses to -1; an empty Gruppe gives 0 and
                                                // is kept.
                                                String _currVareNr = _newRow["VareNr"].ToString();
                                                int _varegruppe = -1;
                                                Int32.TryParse(_newRow["Gruppe"].ToString(), out _varegruppe);

                                                if (_varegruppe == -1)
                                                    _newRow["Gruppe"] = _dtVareDefault.Rows[0]["Gruppe"];
                                                //Tilføj ny record
                                                if (_view.Count == 0)
                                                    _dtInsertVare.Rows.Add(_newRow);
                                                _Counter_new++;
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (_mode == ImportAction.InsertAndUpdateAll || _mode == ImportAction.InsertAndKOACurrentPrice)
                                    {

                                        if (_dtVareUpdate.Rows.Count == 0)
                                        {
                                            try
                                            {
                                                DataRow _newRow = _dtInsertVare.NewRow();
                                                _newRow = set_insert_default(_newRow);
                                                _newRow["VareNr"] = _vareNr;

                                                String r01 = _newRow["StdKost"].ToString();
                                                Type t01 = _newRow["StdKost"].GetType();

                                                //Der bliver fjernet duplikater
                                                DataView _view = new DataView(_dtInsertVare);
                                                // The duplicate filter here uses GlobalVar.ActiveId
                                                // directly, the same value set_insert_default writes
                                                // into Company.
                                                String _pkb1 = _newRow["VareNr"].ToString();
                                                String _pkb2 = _newRow["StdKost"].ToString();
                                                _view.RowFilter = "Company= " + GlobalVar.ActiveId.ToString() + " AND VareNr = '" + _pkb1 + "'";

                                                int _varegruppe = -1;
                                                Int32.TryParse(_newRow["Gruppe"].ToString(), out _varegruppe);

                                                if (_varegruppe == -1)
                                                    _newRow["Gruppe"] = _dtVareDefault.Rows[0]["Gruppe"];
                                                //Tilføj ny record
                                                if (_view.Count == 0)
                                                    _dtInsertVare.Rows.Add(_newRow);
                                                _Counter_new++;
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {

                                                //Sikrer korrekth kolonne strukturen
                                                DataRow _newRow = _dtUpdateVare.NewRow();
                                                _newRow.ItemArray = _dtVareUpdate.Rows[0].ItemArray;

                                                int _varegruppe = -1;
                                                Int32.TryParse(_newRow["Gruppe"].ToString(), out _varegruppe);

                                                if (_varegruppe == -1)
                                                    _newRow["Gruppe"] = _dtVareUpdate.Rows[0]["Gruppe"];

                                                _dtUpdateVare.Rows.Add(_newRow);
                                                _Counter_exsisting++;
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (_mode == ImportAction.UpdateExisitng)
                                    {
                                        //Items som skal opdateres linjevis
                                        if (_dtVareUpdate.Rows.Count != 0)
                                        {
                                            try
                                            {
                                                //Sikrer korrekth kolonne strukturen
                                                DataRow _newRow = _dtUpdateVare.NewRow();
                                                _newRow.ItemArray = _dtVareUpdate.Rows[0].ItemArray;

                                                int _varegruppe = -1;
                                                Int32.TryParse(_newRow["Gruppe"].ToString(), out _varegruppe);

                                                if (_varegruppe == -1)
                                                    _newRow["Gruppe"] = _dtVareDefault.Rows[0]["Gruppe"];

                                                _dtUpdateVare.Rows.Add(_newRow);
                                                _Counter_exsisting++;
                                            }
                                            catch (Exception) { }
                                        }
                                    }

                                    if (time_control)
                                    {
                                        st.Stop();
                                        ts = st.Elapsed;
                                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        LandaroMessageBox.Show("6 RunTime (Start) " + elapsedTime);
                                        st.Start();
                                    }
                                }
                                else
                                {
                                    Continue = false;
                                }
                            }
                            else
                                   { 
                                break;
                            }
                            if (time_control)
                            {
                                st.Stop();
                                ts = st.Elapsed;
                                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                LandaroMessageBox.Show("7 RunTime (Start) " + elapsedTime);
                            }
                        }
                        catch
                        {
                            // The exception is rethrown after marking the row, so it leaves DoWork
                            // and reaches bg_RunWorkerCompleted as e.Error.
                            Continue = false;
                            throw;
                        }
                    }



                    // Sent after the loop finishes, so the wait form shows completion before
                    // RunWorkerCompleted runs.
                    speciel_wc_data = "Opretter vare [SLUT][OK] bg_DoWork";
                    bg.ReportProgress( 0 ,speciel_wc_data);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. Cancellation and errors only show a message;
        /// success also shows the elapsed time and the rows collected in _dtNotValVare. Every path
        /// re-enables the owner and closes the wait form.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled == true)
            {
                LandaroMessageBox.Show("The task has been cancelled");
            }
            else if (e.Error != null)
            {
                // An exception rethrown in bg_DoWork arrives here; its full ToString, stack trace
                // included, goes into the message.
                LandaroMessageBox.Show("Error. Details: " + (e.Error.ToString()));
            }
            else
            {
                _endTime = DateTime.Now;
                // Measured from the moment the click started the worker, so it covers the database
                // read and the row loop.
                TimeSpan diff = _endTime.Subtract(_startTime);

                // Removing a new delegate instance works because delegates compare by target and
                // method, so the ones added in ultraButton2_Click are detached.
                bg.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
                bg.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_RunWorkerCompleted);
                bg.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(this.bg_ProgressChanged);


                if (_dtNotValVare.Rows.Count > 0)
                {
                    String _Message = "";
                    // Each row becomes one line with its column values separated by spaces.
                    foreach (DataRow r in _dtNotValVare.Rows)
                    {
                        foreach (DataColumn c in _dtNotValVare.Columns)
                        {
                            _Message += r[c.ColumnName] + " ";
                        }
                        _Message += " \r\n ";
                    }

                    string _listname = "VareImport";
                    // DateTime.ToString uses the current culture; slashes and spaces become
                    // underscores and colons are removed, so the text can be used in a file name.
                    string _timestamp = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    // The dialog has Yes and No buttons, and Yes opens the log file in Notepad.
                    if (LandaroMessageBox.Show("Ikke alle filer blev importeret. Klik OK for at se log fil.", "Fejl i vareimport", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // The log path is the application path, then log\VareImport\, then the
                        // timestamp and .txt.
                        string _path = GlobalCacheMenu.Instance._appPath + "log\\" + _listname + "\\" + _timestamp + ".txt";
                        System.Diagnostics.Process.Start("notepad.exe", _path);
                    }


                    // Clearing the rows keeps the next run from listing them again.
                    _dtNotValVare.Clear();
                }

                String msg = "Import er udført (Tidsforbrug: " + diff.ToString() + ")";
                LandaroMessageBox.Show(msg);
            }
            // Owner is this form, set by Show(this) in the click handler; it is re-enabled
            // whatever the outcome was.
            _runWaitForm.Owner.Enabled = true;


            _runWaitForm.SetLoaderText("Opretter vare [SLUT][OK] ultraButton2_Click", 500);

            _runWaitForm.CloseWaitForm(1000);
            _runWaitForm.Dispose();
        }

        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is the object passed to ReportProgress in bg_DoWork, so each call replaces
            // the wait form's text with that status string.
            _runWaitForm.SetLoaderText(e.UserState.ToString());
        }



        /// <summary>
        /// Fills a new product row with template values from _dtVareDefault.Rows[0] plus fixed
        /// starting values. The caller must ensure the template has a row, which bg_DoWork checks
        /// before the loop, and the row's table must have every column named here. VareNr is left
        /// empty for the caller to set, and the author and modification fields get the current user
        /// and time.
        /// </summary>
        private DataRow set_insert_default(DataRow _newRow)
        {
            _newRow["Company"] = GlobalVar.ActiveId;
            _newRow["VareNr"] = "";
            _newRow["Navn"] = _dtVareDefault.Rows[0]["Navn"];
            _newRow["Gruppe"] = _dtVareDefault.Rows[0]["Gruppe"]; //Varegruppe.
            _newRow["Barcode"] = "";
            _newRow["Barcodekolli"] = "";
            _newRow["Varemrk"] = _dtVareDefault.Rows[0]["Varemrk"];
            _newRow["Enhedkøb"] = _dtVareDefault.Rows[0]["Enhedkøb"];
            _newRow["Kollikøb"] = 1.00m;
            _newRow["Faktorkøb"] = 1.00m;
            _newRow["Kobsmomskode"] = _dtVareDefault.Rows[0]["Kobsmomskode"];
            _newRow["Enhedsalg"] = _dtVareDefault.Rows[0]["Enhedsalg"];
            _newRow["Kollisalg"] = _dtVareDefault.Rows[0]["Kollisalg"];
            _newRow["Faktorsalg"] = _dtVareDefault.Rows[0]["Faktorsalg"];
            _newRow["Salgsmomskode"] = _dtVareDefault.Rows[0]["Salgsmomskode"];
            _newRow["Rettet"] = DateTime.Now;
            _newRow["Slettemarkeret"] = _dtVareDefault.Rows[0]["Slettemarkeret"];
            _newRow["Lokation"] = _dtVareDefault.Rows[0]["Lokation"];
            _newRow["LagerKode"] = _dtVareDefault.Rows[0]["LagerKode"];
            _newRow["VareType"] = _dtVareDefault.Rows[0]["VareType"];
            _newRow["BatchKode"] = _dtVareDefault.Rows[0]["BatchKode"];
            _newRow["SerieNrKode"] = _dtVareDefault.Rows[0]["SerieNrKode"];
            _newRow["VisPopupBem"] = _dtVareDefault.Rows[0]["VisPopupBem"];
            _newRow["PopupBem"] = _dtVareDefault.Rows[0]["PopupBem"];
            _newRow["Toldposition"] = _dtVareDefault.Rows[0]["Toldposition"];
            _newRow["SupplerendeEnheder"] = _dtVareDefault.Rows[0]["SupplerendeEnheder"];
            _newRow["Transportmaade"] = _dtVareDefault.Rows[0]["Transportmaade"];
            _newRow["VaegtPrEnhed"] = _dtVareDefault.Rows[0]["VaegtPrEnhed"];

            _newRow["Beholdning"] = 0.00m;

            _newRow["DoRecalc"] = _dtVareDefault.Rows[0]["DoRecalc"];
            //Min
            _newRow["Minimum"] = 0.00m;
            //Max
            _newRow["Maximum"] = 0.00m;
            //Salgspris
            _newRow["StdSalg"] = 0.00m;

            //Avance
            _newRow["StdAvance"] = (_dtVareDefault.Rows[0]["StdAvance"] != DBNull.Value) ? _dtVareDefault.Rows[0]["StdAvance"] : 0.00m;
            //Mpg/FastMpg
            _newRow["Avanceberegn"] = _dtVareDefault.Rows[0]["Avanceberegn"];
            //Kostmetode
            _newRow["Kostmetode"] = _dtVareDefault.Rows[0]["Kostmetode"];
            //Standardkost
            _newRow["Stdkost"] = (_dtVareDefault.Rows[0]["Stdkost"] != DBNull.Value) ? _dtVareDefault.Rows[0]["Stdkost"] : 0.00m;
            //Sidste kost
            _newRow["Sidstekost"] = (_dtVareDefault.Rows[0]["Sidstekost"] != DBNull.Value) ? _dtVareDefault.Rows[0]["Sidstekost"] : 0.00m;
            //Standardkost proc.
            _newRow["StdKostDiscount"] = (_dtVareDefault.Rows[0]["StdKostDiscount"] != DBNull.Value) ? _dtVareDefault.Rows[0]["StdKostDiscount"] : 0.00m;

            // Order, receipt, reservation and stock quantities always start at zero for a new
            // product.
            _newRow["Iordre_Køb"] = 0.00m;
            _newRow["Modtaget_Køb"] = 0.00m;
            _newRow["Reserveret_Salg"] = 0.00m;
            _newRow["Udleveret_Salg"] = 0.00m;
            _newRow["DisponibelBeholdning"] = 0.00m;
            decimal excisetax = 0;
            // TryParse leaves 0 when the template value is DBNull or does not parse, so excise_tax
            // is always a decimal.
            decimal.TryParse(_dtVareDefault.Rows[0]["excise_tax"].ToString(), out excisetax);
            _newRow["excise_tax"] = excisetax;
            _newRow["AvanceGroupId"] = _dtVareDefault.Rows[0]["AvanceGroupId"];
            _newRow["is_active"] = _dtVareDefault.Rows[0]["is_active"];
            _newRow["show_in_POS"] = _dtVareDefault.Rows[0]["show_in_POS"];
            _newRow["show_in_webshop"] = _dtVareDefault.Rows[0]["show_in_webshop"];
            _newRow["show_on_mobilapp"] = _dtVareDefault.Rows[0]["show_on_mobilapp"];
            _newRow["negativ_sale_POS"] = _dtVareDefault.Rows[0]["negativ_sale_POS"];
            _newRow["mobil_id"] = "";
            _newRow["c_date"] = DateTime.Now;
            _newRow["c_by"] = GlobalVar._CurrentUserId;
            _newRow["m_date"] = DateTime.Now;
            _newRow["m_by"] = GlobalVar._CurrentUserId;



            return _newRow;
        }


        /// <summary>
        /// Times the synchronous load and the list projection. The first message shows the time
        /// before any work, near zero, and the second the time through the projection together with
        /// the number of rows read.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {


            Stopwatch st = new Stopwatch();
            bool time_control = true;

            if (time_control)
            {
                st = new Stopwatch();
                st.Start();
            }



            if (time_control)
            {
                st.Stop();
                TimeSpan ts = st.Elapsed;
                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                LandaroMessageBox.Show("(Start) " + elapsedTime);
                // Start after Stop resumes the same stopwatch, so the second message shows the
                // total since the click, not only the load.
                st.Start();
            }

            using (db_conn conn = new db_conn())
            {
                dt_products = db_products_func.get_all_products_by_active_status(active_status.all, conn.da);
            }


            List<product_F5_search> _modelList = gen_product_list(dt_products);
            if (time_control)
            {
                st.Stop();
                TimeSpan ts = st.Elapsed;
                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                LandaroMessageBox.Show("(Slut) " + elapsedTime + " Vare_count: " + dt_products.Rows.Count.ToString());
                st.Start();
            }
        }

        private void ultraButton4_Click(object sender, EventArgs e)
        {

        }

        private void ultraButton5_Click(object sender, EventArgs e)
        {

        }


    }
}
