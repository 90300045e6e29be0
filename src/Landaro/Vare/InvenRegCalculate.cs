/*
 * Runs a stock requirement calculation from a form and keeps its settings in one database row.
 * Load calls GetData, which reads the settings, products, locations and proposals, creates a
 * default settings row if none exists, binds row 0 to the editors in BindingData and builds the
 * location checklist in SetLocations. The "run" tool turns the checked locations into id strings,
 * loads product rows by the chosen method, saves the run settings back to row 0 and calls
 * create_inven_reg_calculate once per product while stepping the progress bar. A summary or error
 * box ends the run. The item number boxes check typed numbers against a product table and open an
 * F5 search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using ToolLib;
using MenuToolLib;
using Landaro.DAL;
using Landaro.Functions;
using SplashScreen;
using GlobalCacheAll;
using MenuClass = MenuToolLib.MenuClass;

namespace Landaro.Vare
{
    public partial class InvenRegCalculate : Form
    {
        #region Database Tables
        /// <summary>
        /// Must be named InvenRegCalculate_settings, because the code later finds it in the dataset
        /// under that name; only row 0 is ever read or written.
        /// </summary>
        DataTable _dtInvenRegCalculate_settings = new DataTable();
        DataSet _dsInvenRegCalculate_settings = new DataSet();
        /// <summary>
        /// Every editor in BindingData is bound through this source. GetData replaces it before
        /// binding.
        /// </summary>
        BindingSource _bsInvenRegCalculate_settings = new BindingSource();
        /// <summary>
        /// Product table for the item number lookups. It is read from the database only when it has
        /// no rows.
        /// </summary>
        DataTable _dt_product = new DataTable();
        /// <summary>
        /// Product rows for the current run: each row's VareNr gets one calculation call, and the
        /// row count sets the progress bar range.
        /// </summary>
        DataTable _dt_product_run = new DataTable();
        /// <summary>
        /// Row order must match the item order of lbcLokationer, because the run reads each checked
        /// item's Id from the row at the same index.
        /// </summary>
        DataTable _dt_locations = new DataTable();
        /// <summary>
        /// After load it holds the unused proposals that decide whether the proposal tool is
        /// enabled; the run assigns it several times.
        /// </summary>
        DataTable _dt_inven_proposal = new DataTable();
        #endregion

        #region Vars

        //public
        public CWaitFormSmall _runWaitForm;

        //private
        private DateTime _start_date = new DateTime();
        private DateTime _end_date = new DateTime();        
        /// <summary>
        /// Comma-separated ids of the checked locations, passed to the product queries; for example
        /// "3, 7".
        /// </summary>
        private string _locations_ids_run_select = "";
        /// <summary>
        /// The same ids with a semicolon after each, for example "3;7;", stored in location_ids_run
        /// and passed to each calculation call.
        /// </summary>
        private string _locations_ids_run = "";
        /// <summary>
        /// Splitting "3;7;" gives "3", "7" and an empty last element, so ids 3 and 7 still match.
        /// </summary>
        string[] _location_id;
        /// <summary>
        /// Set while the checklist is being rebuilt and cleared afterwards, also when the rebuild
        /// throws.
        /// </summary>
        bool _locations_is_beeing_set = false;
        int OkSelected = 0;
        /// <summary>
        /// Only its enum type is used here, to build the method combo list.
        /// </summary>
        private calculation_proposal_method _calculation_proposal_method = calculation_proposal_method.at_given_period;
        /// <summary>
        /// Method for the current run, cast from the integer value of cb_metode.
        /// </summary>
        private calculation_proposal_method _calculation_proposal_method_run = calculation_proposal_method.at_given_period;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, so that ultraToolbarsManager1 exists before
        /// CreateTab builds the menu tab for this form's Name.
        /// </summary>
        public InvenRegCalculate()
        {
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void InvenRegCalculate_Load(object sender, EventArgs e)
        {

            // KeyPreview lets the form's KeyDown see keys before the focused control does, so the
            // shared shortcuts work on any field.
            KeyPreview = true;
            progressBar1.Visible = false;
            GetData();
        }

        #region KeyDown events

        /// <summary>
        /// Sends every key press to the shared shortcut routine, together with the form name.
        /// </summary>
        private void InvenRegCalculate_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts _shortcutsSearch = new Landaro.Utilities.shortcuts();
            _shortcutsSearch.name = this.Name;            
            _shortcutsSearch.keys_pressed = e;            
            shortcuts.run_general_shortcuts(_shortcutsSearch);
        }
        #endregion

        /// <summary>
        /// Rebuilds the checklist from _dt_locations in row order and checks each location whose Id
        /// is in the stored location_ids_run. For example, stored "3;7;" and rows with Id 3, 5 and
        /// 7 give checked, unchecked and checked. If the row or column is missing, the catch resets
        /// both flags and the list may be left partly filled.
        /// </summary>
        private void SetLocations()
        {
            _locations_is_beeing_set = true;
            try
            {
                _locations_ids_run = _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["location_ids_run"].ToString();
                _location_id = _locations_ids_run.Split(';');

                lbcLokationer.Items.Clear();
                OkSelected = 1;
                foreach (DataRow Row in _dt_locations.Rows)
                {
                    Int32 ok = 0;
                    // Compares the location against every stored id, so the cost is locations
                    // times stored ids; any match sets ok to 1.
                    foreach (var checkItem in _location_id)
                    {
                        if (checkItem == Row["Id"].ToString())
                        {
                            ok = 1;
                        }
                    }
                    // ok can only be 0 or 1 here, so one of the two branches always adds the item.
                    if (ok == 0)
                    {
                        lbcLokationer.Items.Add(Row["LocationName"].ToString(), CheckState.Unchecked);
                    }
                    else if (ok == 1)
                    {
                        lbcLokationer.Items.Add(Row["LocationName"].ToString(), CheckState.Checked);
                    }
                }
                OkSelected = 0;
            }
            catch
            {
                OkSelected = 0;
                _locations_is_beeing_set = false;
            }
            _locations_is_beeing_set = false;
        }

        #region GetData

        /// <summary>
        /// The order of steps matters: the settings table must be in the dataset before the binding
        /// source names it as DataMember, and binding must be done before SetLocations reads row 0
        /// through the dataset.
        /// </summary>
        private void GetData()
        {
            this.KeyPreview = true;

            // Enables the controls inside the settings group box.
            DbFunctionsAll.SetMemGroupEnable(gb_InvenRegCalculate_settings, "enable");

            //combobox
            System.Data.DataTable holdtable = Landaro.Utilities.SystemEnums.EnumToDataTable(_calculation_proposal_method.GetType());
            // The combo gets an ID/Description table made from the enum. SelectedIndex 0 is only a
            // starting value, because the binding in BindingData then shows run_calculation_method
            // from the row.
            cb_metode.DataSource = holdtable;
            cb_metode.DisplayMember = "Description";
            cb_metode.ValueMember = "ID";
            cb_metode.SelectedIndex = 0;
            // One connection serves all four reads. The product table is a Copy of the global
            // cache table, so the lookups here work on a separate table.
            using (var db = new db_conn())
            {
                _dtInvenRegCalculate_settings = db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(db.da);
                _dt_product = GlobalVar._dsStaticVare.Tables["Vare"].Copy(); // Key Fields => VareNr
                _dt_locations = db_inven_locations_func.get_all_inven_locations(db.da);
                _dt_inven_proposal = db_inven_proposal_func.get_inven_proposal_not_used(db.da);
            }
            // On first use there is no settings row. One is built with defaults, accepted and
            // handed to DoInsert, so row 0 exists for binding and for the run.
            if (_dtInvenRegCalculate_settings.Rows.Count == 0)
            {
                DataRow MyRow = _dtInvenRegCalculate_settings.NewRow();
                MyRow["Company"] = GlobalVar.ActiveId;
                MyRow["last_run_date"] = DateTime.Today;
                MyRow["last_run_by"] = GlobalVar._CurrentUserId;
                MyRow["item_no_from"] = "";
                MyRow["item_no_to"] = "";
                MyRow["run_sales_order"] = false;
                MyRow["run_purch_order"] = false;
                MyRow["run_work_order"] = false;
                MyRow["run_project_order"] = false;
                MyRow["run_to_default_location"] = false;
                MyRow["minimize_proposal"] = false;
                // delete_proposal is the only default set to true, so earlier proposals are
                // deleted on a run unless the user changes it.
                MyRow["delete_proposal"] = true;
                MyRow["c_date"] = DateTime.Today;
                MyRow["c_by"] = GlobalVar._CurrentUserId;
                MyRow["m_date"] = DateTime.Today;
                MyRow["m_by"] = GlobalVar._CurrentUserId;
                MyRow["location_ids_run"] = "";
                _dtInvenRegCalculate_settings.Rows.Add(MyRow);
                _dtInvenRegCalculate_settings.AcceptChanges();
                DbFunctionsAll.DoInsert(_dtInvenRegCalculate_settings, 0, 1, true);
            }
            // proposal goes in the first key list only when unused proposals exist, and in the
            // second list otherwise; run and exitform are always in the first.
            if (_dt_inven_proposal.Rows.Count > 0) MenuClass.ToolbarManagerEnableDisable("run|exitform|proposal", "", ultraToolbarsManager1);
            else MenuClass.ToolbarManagerEnableDisable("run|exitform", "proposal", ultraToolbarsManager1);

            // The table has to be in the dataset before the binding source can use it as its
            // DataMember.
            _dsInvenRegCalculate_settings.Tables.Add(_dtInvenRegCalculate_settings);
            _dsInvenRegCalculate_settings.AcceptChanges();
            
            // Binding
            _bsInvenRegCalculate_settings = new BindingSource();
            _bsInvenRegCalculate_settings.DataSource = _dsInvenRegCalculate_settings;
            _bsInvenRegCalculate_settings.DataMember = "InvenRegCalculate_settings";
            BindingData();
            // Runs after BindingData so the checklist reflects the same row 0 that the editors
            // show.
            SetLocations();

            // The last run date is shown only; the run sets it, not the user.
            dt_last_run_date.ReadOnly = true;
            dt_last_run_date.Enabled = false;
            
        }

        #endregion

        #region BindingData
        /// <summary>
        /// Old bindings are cleared first, because binding the same property of a control a second
        /// time throws. ReadValue fills each control from the current row at once. The checkboxes
        /// write back to the row only when the control validates.
        /// </summary>
        private void BindingData()
        {
            DbFunctionsAll.ClearBindingInControl(gb_InvenRegCalculate_settings);            
            dt_run_from_date.DataBindings.Add("Value", _bsInvenRegCalculate_settings, "run_from_date").ReadValue();
            dt_run_to_date.DataBindings.Add("Value", _bsInvenRegCalculate_settings, "run_to_date").ReadValue();
            tb_item_no_from.DataBindings.Add("Text", _bsInvenRegCalculate_settings, "item_no_from").ReadValue();
            tb_item_no_to.DataBindings.Add("Text", _bsInvenRegCalculate_settings, "item_no_to").ReadValue();            
            cb_run_sales_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_sales_order", true, DataSourceUpdateMode.OnValidation);
            cb_run_purch_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_purch_order", true, DataSourceUpdateMode.OnValidation);
            cb_run_work_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_work_order", true, DataSourceUpdateMode.OnValidation);
            cb_run_project_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_project_order", true, DataSourceUpdateMode.OnValidation);
            cb_minimize_proposal.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "minimize_proposal", true, DataSourceUpdateMode.OnValidation);
            cb_run_to_default_location.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_to_default_location", true, DataSourceUpdateMode.OnValidation);
            cb_delete_proposal.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "delete_proposal", true, DataSourceUpdateMode.OnValidation);
            //metode 
            cb_metode.DataBindings.Add("Value", _bsInvenRegCalculate_settings, "run_calculation_method").ReadValue();

            dt_last_run_date.DataBindings.Add("Value", _bsInvenRegCalculate_settings, "last_run_date").ReadValue();

        }
        #endregion

        /// <summary>
        /// Advances by the bar's Step, which is 1, once per product processed.
        /// </summary>
        private void PerformProgressBar()
        {
            progressBar1.PerformStep();
        }
        #region ToolClick

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            #region Switch            
            // Tool keys are compared in lower case, so they match whatever case the toolbar
            // defines.
            switch (e.Tool.Key.ToLower())
            {
                case "run":
                    #region Run
                    // Starts true. A missing location choice or an exception in the calculation
                    // sets it false, and at the end it decides between the information icon and
                    // the error icon.
                    Boolean _correct_settings_run = true;
                    // Moves focus off the editors so that the control losing focus validates, and
                    // a checkbox bound with OnValidation writes its value to the row first.
                    this.tcInvenJourName.Focus();
                    String _errorMsg = "";
                    String _runMsg = "";
                    int _goodRecords = 0;
                    int _totalProposal = 0;
                    int _totalForecast = 0;
                    System.IO.StreamWriter _logFile = null;
                    Boolean _delete_proposal = false;
                    Int32 _proposal_no_per_run = 0;

                    //Date
                    DateTime.TryParse(dt_run_from_date.Value.ToString(), out _start_date);
                    // Reads the dates through their text form; if parsing fails, TryParse leaves
                    // DateTime.MinValue.
                    DateTime.TryParse(dt_run_to_date.Value.ToString(), out _end_date);

                    Int32 _method = 0;
                    // If the combo value does not parse, _method stays 0 and is cast to the enum
                    // value 0.
                    Int32.TryParse(cb_metode.Value.ToString(), out _method);
                    _calculation_proposal_method_run = (calculation_proposal_method)_method;

                    //Vælg lokation(er)
                    DataTable _dt_locations_run = _dt_locations.Copy();
                    // The index walks the list items and the _dt_locations rows together, which
                    // only works because SetLocations and buValgAllLocations_Click add items in
                    // row order.
                    int lokationer_ite = 0;
                    _locations_ids_run = "";
                    _locations_ids_run_select = "";
                    foreach (var checkItem in lbcLokationer.Items)
                    {
                        // Of the CheckState names Unchecked, Checked and Indeterminate, only
                        // Checked starts with C, so only checked items are taken.
                        string _row_status = lbcLokationer.GetItemCheckState(lokationer_ite).ToString();
                        if (_row_status.StartsWith("c") || _row_status.StartsWith("C"))
                        {
                            // For checked rows with Id 3 and then 7, this builds "3, 7" here and
                            // "3;7;" below.
                            if (_locations_ids_run_select == "") _locations_ids_run_select = _dt_locations.Rows[lokationer_ite]["Id"].ToString();
                            else _locations_ids_run_select += ", " + _dt_locations.Rows[lokationer_ite]["Id"].ToString();
                            if (_locations_ids_run == "") _locations_ids_run =_dt_locations.Rows[lokationer_ite]["Id"].ToString() +";";
                            else _locations_ids_run += _dt_locations.Rows[lokationer_ite]["Id"].ToString() +";";
                        }
                        else
                        {
                            // Delete only marks the row in the copy; AcceptChanges below removes
                            // the marked rows, so Rows.Count then counts the selected locations
                            // only.
                            _dt_locations_run.Rows[lokationer_ite].Delete();
                        }
                        lokationer_ite++;
                    }
                    _dt_locations_run.AcceptChanges();

                    // Only records the error; the product query and the settings update below
                    // still run.
                    if (_dt_locations_run.Rows.Count == 0)
                    {
                        _errorMsg += "Lokation fejl: Valg af lokation(er) mangler!";
                        _correct_settings_run = false;
                    }

                    // If the method is neither of the two handled values, this table stays empty
                    // and the calculation is skipped.
                    _dt_product_run = new DataTable();
                    if (_calculation_proposal_method_run == calculation_proposal_method.at_given_period)
                    {
                        using (var db = new db_conn())
                        {
                            // Product rows with stock movement between the two dates in the
                            // selected locations.
                            _dt_product_run = db_inven_transactions_func.get_all_inven_transactions_with_stock_movement_period(_start_date, _end_date, _locations_ids_run_select,db.da);
                        }
                    }
                    else if (_calculation_proposal_method_run == calculation_proposal_method.at_stocklevel)
                    {
                        using (var db = new db_conn())
                        {
                            // Product rows with summed stock in the selected locations; the dates
                            // are not used by this method.
                            _dt_product_run = db_inven_transactions_func.get_all_inven_sum_in_locations(_locations_ids_run_select,db.da);
                        }
                    }

                    //UpdateRunInformation
                    dt_last_run_date.Value = DateTime.Now;
                    // Run information is written to row 0 and saved through DoUpdate keyed on id,
                    // even when the location check failed.
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["last_run_by"] = GlobalVar._CurrentUserId;
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["location_ids_run"] = _locations_ids_run;
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["last_run_date"] = DateTime.Now;
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["item_no_from"] = tb_item_no_from.Text;
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["item_no_to"] = tb_item_no_to.Text;
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_from_date"] = _start_date;
                    _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_to_date"] = _end_date;
                    _dsInvenRegCalculate_settings.AcceptChanges();

                    DbFunctionsAll.DoUpdate(_dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"], 0, 1, true, "id");
                    #endregion

                    #region Start beregning

                    // Calculates only if the settings passed, at least one product row came back
                    // and at least one location is selected; otherwise only the message step runs.
                    if (_correct_settings_run && _dt_product_run.Rows.Count > 0 && _dt_locations_run.Rows.Count > 0)
                    {
                        Boolean _delete = cb_delete_proposal.Checked;
                        // Round-trips the checkbox value through its text, so _delete_proposal
                        // ends equal to cb_delete_proposal.Checked.
                        Boolean.TryParse(_delete.ToString(), out _delete_proposal);
                        // Begin wait loop

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Kører [ behovsberegning ]..VENT..", 500);
                        try
                        {

                            progressBar1.Visible = true;
                            progressBar1.Minimum = 0;
                            // With N product rows the maximum is N-1 when that is positive,
                            // otherwise N; for example 5 rows give 4, and 1 row gives 1.
                            progressBar1.Maximum = _dt_product_run.Rows.Count - 1 > 0 ? _dt_product_run.Rows.Count - 1 : _dt_product_run.Rows.Count;
                            progressBar1.Value = 0;

                            using (var db = new db_conn())
                            {
                                // All proposals are re-read, and they are deleted only when the
                                // option is set and at least one exists.
                                _dt_inven_proposal = db_inven_proposal_func.get_inven_proposal(db.da);
                                if (_delete_proposal && _dt_inven_proposal.Rows.Count > 0) // Slet tidligere forslag - default is true
                                {
                                    _runWaitForm.settext1("Sletter tidligere forslag....", 100);
                                    _dt_inven_proposal = db_inven_proposal_func.delete_inven_proposal(db.da);
                                }
                                _dt_inven_proposal = db_inven_proposal_func.get_inven_proposal_marked_to_create_by_creditor("", db.da);
                                // Clear removes the rows but keeps the columns, so every
                                // calculation call below starts from the same empty proposal table
                                // structure.
                                _dt_inven_proposal.Clear();
                                // Settings and active creditors are loaded once and shared by all
                                // item calls.
                                DataTable _dt = db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(db.da);
                                DataTable _dtCreditors = db_creditor_func.get_all_creditor(active_status.aktiv, null,db.da);

                                //loop the entire product transactions
                                foreach (DataRow Rw in _dt_product_run.Rows)
                                {
                                    // Per-item counters start at zero and are filled by ref. They
                                    // are added to the run totals only when the call returns true,
                                    // while _runMsg and _logFile are carried over all items.
                                    int _total_proposal = 0;
                                    int _total_forecast = 0;
                                    int _total_forecast_on_location = 0;
                                    string _item_no = Rw["VareNr"].ToString();
                                    _runWaitForm.settext1("Nu beregnes: Varenr. " + _item_no, 10);

                                    //Opret forslag
                                    if (Landaro.Produktion.Produktion_funcs.create_inven_reg_calculate(_item_no, _locations_ids_run, _dt_locations_run, _dt, _dt_inven_proposal, _dtCreditors, ref _total_forecast_on_location, ref _total_proposal, ref _total_forecast, ref _runMsg, ref _logFile,db.da,db.cn))
                                    {
                                        _totalForecast += _total_forecast;
                                        _goodRecords++;
                                        _totalProposal += _total_proposal;
                                        _proposal_no_per_run += _total_forecast_on_location;
                                    }
                                    // Stepped for every item, whether or not its calculation
                                    // succeeded.
                                    PerformProgressBar();
                                }
                            }


                            // Reached only when no item call threw, so the success text follows
                            // the whole loop.
                            _runWaitForm.settext1("behovsberegning slutter.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            //End wait loop
                            _errorMsg += "Behovsberegning er fuldført!\n\n" +
                                         "Antal vare -gennemgået: [" + _totalForecast + "] " +
                                         "\nAntal lokationer -gennemgået: [" + _dt_locations_run.Rows.Count + "] " +
                                         "\nAntal forslag oprettet: [" + _proposal_no_per_run + "]";

                            // The proposal tool is enabled only when the run reported at least one
                            // proposal in _proposal_no_per_run.
                            if (_proposal_no_per_run > 0) MenuClass.ToolbarManagerEnableDisable("run|exitform|proposal", "", ultraToolbarsManager1);
                            else MenuClass.ToolbarManagerEnableDisable("run|exitform", "proposal", ultraToolbarsManager1);
                            progressBar1.Visible = false;
                        }
                        catch
                        {
                            // Any exception in the block ends the run: the wait form is closed,
                            // the progress bar is hidden, and the message reports a data error
                            // without the partial counts.
                            _correct_settings_run = false;
                            _runWaitForm.settext1("behovsberegning slutter....  [ 'fejl' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            _errorMsg += "Behovsberegning fejlede! [Datafejl]";
                            progressBar1.Visible = false;
                        }
                    }
                    #endregion


                    #region Run message
                    // A non-null _logFile means at least one item call opened the error log, so
                    // the message adds the log file path built from the app path and the global
                    // log names.
                    if (_logFile != null)
                    {
                        _errorMsg += "\n\n";
                        _errorMsg += "***** O.B.S. *****\n";
                        _errorMsg += "!! Fejl logfil " + GlobalCacheAll.GlobalCache.Instance._appPath +  "log\\" + GlobalVar.log_folder_inven_calc + "\\" + GlobalVar.log_file_inven_calc + ".txt oprettet!\n";
                        _errorMsg += "***** O.B.S. *****\n";
                    }

                    // Only one of these two boxes can show. If _errorMsg is empty, for example
                    // when locations were chosen but no product rows came back, no box is shown.
                    if (_errorMsg != "" & _correct_settings_run) MessageBoxLandaro.Show("Behovsberegning!", _errorMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (_errorMsg != "" && !_correct_settings_run) MessageBoxLandaro.Show("Behovsberegning!", _errorMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    #endregion
                    break;
                
                // Opens the proposal form as a child of the same MDI parent, at the top-left
                // corner.
                case "proposal":
                    //Indkøbsforslag
                    InvenProposal newInvenProposal = new InvenProposal();
                    newInvenProposal.Text = "Indkøbsforslag";
                    newInvenProposal.MdiParent = this.MdiParent;
                    newInvenProposal.Top = 0;
                    newInvenProposal.Left = 0;
                    newInvenProposal.Show();
                    break;

                case "exitform":
                    this.Close();
                    break;
            }
            #endregion
        }

        #endregion
        #region Søg op i lister


        /// <summary>
        /// Returns true if at least one row has VareNr equal to the given number. Quotes are
        /// doubled for the filter syntax, so O'Neil becomes 'O''Neil', and null is treated as an
        /// empty string. Any exception from Select, such as a missing VareNr column, gives false.
        /// </summary>
        private Boolean GetVareNummerFromDataTable(DataTable _dtVareSoeg, String _vareNo)
        {
            Boolean _found = false;
            DataRow _vare = null;

            try
            {
                DataRow[] _rowVare = _dtVareSoeg.Select("VareNr='" + (_vareNo ?? "").Replace("'", "''") + "'");
                if (_rowVare.Length > 0)
                {
                    _found = true;
                    _vare = _rowVare[0];
                }
                else
                {
                    _found = false;
                    _vare = null;
                }
            }
            catch
            {
                _found = false;
                _vare = null;
            }
            return _found;
        }
        #endregion

        private void tb_item_no_from_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab or Return checks a non-empty entry: products are loaded only if the table has no
            // rows, and a message names the number when it is not found.
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                if (tb_item_no_from.Focused)
                {
                    if (tb_item_no_from.Text != "")
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..", 200);
                        if (_dt_product.Rows.Count == 0)
                        {
                            using (var db = new db_conn())
                            {
                                _dt_product = db_products_func.get_all_products_with_space_in_item_no(db.da);
                            }
                        }
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        if (!GetVareNummerFromDataTable(_dt_product, tb_item_no_from.Text))
                        {
                            MessageBoxLandaro.Show("Varenummer " + tb_item_no_from.Text, "!");
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                String text = "";
                if (tb_item_no_from.Focused)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    if (_dt_product.Rows.Count == 0)
                    {
                        using (var db = new db_conn())
                        {
                            _dt_product = db_products_func.get_all_products_with_space_in_item_no(db.da);
                        }
                    }
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult dr = DialogResult.None;
                    String tmpNewText = F5_search.search_of_products(tb_item_no_from.Text, ref dr, this.Name);
                    if (dr == DialogResult.OK)
                    {
                        if (tmpNewText != "")
                            text = tmpNewText;
                    }
                    if (text != "")
                    {
                        tb_item_no_from.Text = text;
                    }
                }
            }
        }

        /// <summary>
        /// Same behaviour as tb_item_no_from_KeyDown, applied to the to-box.
        /// </summary>
        private void tb_item_no_to_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                if (tb_item_no_to.Focused)
                {
                    if (tb_item_no_to.Text != "")
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..", 200);
                        if (_dt_product.Rows.Count == 0)
                        {
                            using (var db = new db_conn())
                            {
                                _dt_product = db_products_func.get_all_products_with_space_in_item_no(db.da);
                            }
                        }
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        if (!GetVareNummerFromDataTable(_dt_product, tb_item_no_to.Text))
                        {
                            MessageBoxLandaro.Show("Varenummer " + tb_item_no_to.Text, "!");
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                String text = "";
                if (tb_item_no_to.Focused)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    if (_dt_product.Rows.Count == 0)
                    {
                        using (var db = new db_conn())
                        {
                            _dt_product = db_products_func.get_all_products_with_space_in_item_no(db.da);
                        }
                    }
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult dr = DialogResult.None;
                    String tmpNewText = F5_search.search_of_products(tb_item_no_to.Text, ref dr, this.Name);
                    if (dr == DialogResult.OK)
                    {
                        if (tmpNewText != "")
                            text = tmpNewText;
                    }
                    if (text != "")
                    {
                        tb_item_no_to.Text = text;
                    }
                }
            }
        }

        /// <summary>
        /// Attached to ItemCheck but empty, so check changes have no effect until a run reads the
        /// list.
        /// </summary>
        private void lbcLokationer_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        #region  Vælg alle lokationer
        /// <summary>
        /// Rebuilds the list from _dt_locations in row order, so the run's index pairing still
        /// holds, and checks every item. The stored selection changes only at the next run.
        /// </summary>
        private void buValgAllLocations_Click(object sender, EventArgs e)
        {
            
            _locations_is_beeing_set = true;
            try
            {
                _locations_ids_run = _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["location_ids_run"].ToString();
                _location_id = _locations_ids_run.Split(';');

                lbcLokationer.Items.Clear();
                OkSelected = 1;
                foreach (DataRow Row in _dt_locations.Rows)
                {
                        lbcLokationer.Items.Add(Row["LocationName"].ToString(), CheckState.Checked);
                }
                OkSelected = 0;
            }
            catch
            {
                OkSelected = 0;
                _locations_is_beeing_set = false;
            }
            _locations_is_beeing_set = false;
        }
        #endregion
    }
}
