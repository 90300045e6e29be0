/*
 * Lets the user choose stock locations in a checked list and then creates counting lines for every
 * product row returned for those locations, reporting the totals in a message box. On load,
 * GetData reads the settings table, inserting a default row if none exists. It also reads the
 * product and location tables, binds three check editors to settings row 0, and calls SetLocations
 * to re-check the locations saved by the last run. buRun_Click maps list items to location rows by
 * position, so the list must keep the same order as _dt_locations. It writes the chosen ids and
 * options back into row 0 and calls Produktion_funcs.create_inven_reg_countion once per product
 * row.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Produktion;
using ToolLib;

namespace Landaro.Vare
{
    public partial class InvenRegCounting : Form
    {
        /// <summary>
        /// Settings table; only row 0 is ever read or written.
        /// </summary>
        DataTable _dtInvenRegCalculate_settings = new DataTable();
        /// <summary>
        /// Holds the settings table. The binding source and buRun_Click look it up by the name
        /// "InvenRegCalculate_settings", so the table returned by the settings query must carry
        /// that name.
        /// </summary>
        DataSet _dsInvenRegCalculate_settings = new DataSet();
        private BindingSource _bsInvenRegCalculate_settings = new BindingSource();
        DataTable _dt_product = new DataTable();
        /// <summary>
        /// Filled by buRun_Click with the rows to process, one call to the production helper per
        /// row.
        /// </summary>
        DataTable _dt_product_run = new DataTable();
        /// <summary>
        /// All locations in query order; item i of lbcLokationer always stands for row i of this
        /// table.
        /// </summary>
        DataTable _dt_locations = new DataTable();
        string[] _location_id;

        /// <summary>
        /// This and _end_date keep their default value in the shown code; they are stored as
        /// run_from_date and run_to_date.
        /// </summary>
        DateTime _start_date = new DateTime();
        DateTime _end_date = new DateTime();
        /// <summary>
        /// Comma-separated ids of checked locations, such as "3, 7", passed to the stock query.
        /// </summary>
        string _locations_ids_run_select = "";
        /// <summary>
        /// Semicolon-terminated ids, such as "3;7;", saved in the settings row and split again by
        /// SetLocations.
        /// </summary>
        string _locations_ids_run = "";

        public SplashScreen.CWaitFormSmall _runWaitForm;

        public InvenRegCounting()
        {
            InitializeComponent();
            // The menu cache gets the application path before CreateTab builds the ribbon tab
            // named after this form.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void InvenRegCalculate_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see keys before the focused child control, so
            // shortcuts work anywhere on the form.
            this.KeyPreview = true;
            progressBar1.Visible = false;
            GetData();
        }

        private void InvenRegCalculate_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _s = new shortcuts();
            _s.name = this.Name;
            _s.keys_pressed = e;
            shortcuts.run_general_shortcuts(_s);
        }

        /// <summary>
        /// Raised while the location list is rebuilt; the ItemCheck handler is empty, so these
        /// flags are only set and cleared.
        /// </summary>
        bool _locations_is_beeing_set = false;
        int OkSelected = 0;

        /// <summary>
        /// Rebuilds the list from _dt_locations, checking each location whose Id appears in the
        /// saved string. With "3;7;" saved, the split gives "3", "7" and an empty last piece, so
        /// locations 3 and 7 are checked and the others are not.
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
                foreach (DataRow dr in _dt_locations.Rows)
                {
                    int OK = 0;
                    foreach (string id in _location_id)
                    {
                        // Ids are compared as exact strings, so "03" would not match "3".
                        if (id == dr["Id"].ToString())
                        {
                            OK = 1;
                        }
                    }
                    if (OK == 0)
                    {
                        lbcLokationer.Items.Add(dr["LocationName"].ToString(), CheckState.Unchecked);
                    }
                    else if (OK == 1)
                    {
                        lbcLokationer.Items.Add(dr["LocationName"].ToString(), CheckState.Checked);
                    }
                }
                OkSelected = 0;
            }
            catch
            {
                // On any failure, such as a missing row 0, the list keeps whatever items were
                // already added and the flags are reset.
                OkSelected = 0;
                _locations_is_beeing_set = false;
            }
            _locations_is_beeing_set = false;
        }

        private void GetData()
        {
            this.KeyPreview = true;
            DbFunctionsAll.SetMemGroupEnable(gb_InvenRegCalculate_settings, "enable");

            using (db_conn conn = new db_conn())
            {
                _dtInvenRegCalculate_settings = db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(conn.da);
                // A copy, so local changes never alter the globally cached product table.
                _dt_product = GlobalVar._dsStaticVare.Tables["Vare"].Copy();
                _dt_locations = db_inven_locations_func.get_all_inven_locations(conn.da);

            }
            // First use: a default row is built with every run option off and no saved locations.
            // It is accepted locally and then written through DoInsert.
            if (_dtInvenRegCalculate_settings.Rows.Count == 0)
            {

                DataRow new_row = _dtInvenRegCalculate_settings.NewRow();
                new_row["Company"] = GlobalVar.ActiveId;
                new_row["last_run_date"] = DateTime.Today;
                new_row["last_run_by"] = GlobalVar._CurrentUserId;
                new_row["item_no_from"] = "";
                new_row["item_no_to"] = "";
                new_row["run_sales_order"] = false;
                new_row["run_purch_order"] = false;
                new_row["run_work_order"] = false;
                new_row["run_project_order"] = false;
                new_row["run_to_default_location"] = false;
                new_row["minimize_proposal"] = false;
                new_row["delete_proposal"] = true;
                new_row["c_date"] = DateTime.Today;
                new_row["c_by"] = GlobalVar._CurrentUserId;
                new_row["m_date"] = DateTime.Today;
                new_row["m_by"] = GlobalVar._CurrentUserId;
                new_row["location_ids_run"] = "";
                
                _dtInvenRegCalculate_settings.Rows.Add(new_row);
                _dtInvenRegCalculate_settings.AcceptChanges();
                //INSERT NEW
                DbFunctionsAll.DoInsert(_dtInvenRegCalculate_settings, 0, 1, true);
            }

            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("run|exitform", "proposal", ultraToolbarsManager1);

            // The binding source reaches the table through the DataSet by its table name.
            _dsInvenRegCalculate_settings.Tables.Add(_dtInvenRegCalculate_settings);
            _dsInvenRegCalculate_settings.AcceptChanges();
            _bsInvenRegCalculate_settings = new BindingSource();
            _bsInvenRegCalculate_settings.DataSource = _dsInvenRegCalculate_settings;
            _bsInvenRegCalculate_settings.DataMember = "InvenRegCalculate_settings";
            this.BindingData();
            SetLocations();
        }

        /// <summary>
        /// Existing bindings in the group box are cleared first, because WinForms throws when the
        /// same property is bound twice. OnValidation writes a changed value back when the editor
        /// loses focus. cb_run_null is not bound; buRun_Click copies it by hand.
        /// </summary>
        private void BindingData()
        {
            //************************************* settings ******************************************
            DbFunctionsAll.ClearBindingInControl(gb_InvenRegCalculate_settings);
            //Bind the check editors
            cb_run_sales_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_sales_order", true, DataSourceUpdateMode.OnValidation);
            cb_run_work_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_work_order", true, DataSourceUpdateMode.OnValidation);
            cb_run_project_order.DataBindings.Add("Checked", _bsInvenRegCalculate_settings, "run_project_order", true, DataSourceUpdateMode.OnValidation);
         }

        private void PerformProgressBar()
        {
            // One step per product row; Step is 1 in the designer.
            progressBar1.PerformStep();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are compared in lower case. "run" reuses the button handler so both paths
            // follow the same logic.
            switch (e.Tool.Key.ToLower())
            {
                case "run":
                    buRun.PerformClick();
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Returns true when at least one row has VareNr equal to _vareNo. Null is treated as
        /// empty, single quotes are doubled for the Select filter, and any Select error yields
        /// false. The found row is kept only in a local variable.
        /// </summary>
        bool GetVareNummerFromDataTable(DataTable _dtVareSoeg, string _vareNo)
        {
            bool _return = false;
            DataRow dr_get_vare = null;

            try
            {
                DataRow[] foundVareRows;
                foundVareRows = _dtVareSoeg.Select("VareNr='" + (_vareNo ?? "").Replace("'", "''") + "'");
                if (foundVareRows.Length > 0)
                {
                    _return = true;
                    dr_get_vare = foundVareRows[0];
                }
                else
                {
                    _return = false;
                    dr_get_vare = null;
                }
            }
            catch
            {
                _return = false;
                dr_get_vare = null;
            }
            return _return;
        }

        private void lbcLokationer_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the list with every location checked. The settings row is not changed until a
        /// run.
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
                foreach (DataRow dr in _dt_locations.Rows)
                {
                    lbcLokationer.Items.Add(dr["LocationName"].ToString(), CheckState.Checked);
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

        private void buRun_Click(object sender, EventArgs e)
        {
            bool _all_ok = true;
            // Moving focus off the check editors lets their OnValidation bindings push pending
            // values; the Checked values are also copied directly below.
            tcInvenJourName.Focus();
            int _lok_no = -1;
            int _kvit_no = -1;
            string _Unique_stamp = "";
            string _note_add = "";
            int indsat = 0;
            int _vare_behandlet = 0;
            int _total_antal_linjer = 0;
            StreamWriter st = null; 
            bool _log_file_created = false;

            //start optælling 

            int _total_antal_vare = 0;

            // A working copy: rows for unchecked locations are deleted, so it ends up holding only
            // the chosen locations.
            DataTable _dt_locations_local_run = _dt_locations.Copy();
            int lok_no_local = 0;

            _locations_ids_run = "";
            _locations_ids_run_select = "";
            // Items are matched to rows by index. GetItemCheckState gives "Checked", "Unchecked"
            // or "Indeterminate", so only "Checked" passes the test. With Ids 3, 5 and 7 and the
            // first and third checked, the select string is "3, 7", the saved string is "3;7;",
            // and the copy keeps 2 rows.
            foreach (var item in lbcLokationer.Items)
            {
                string state = lbcLokationer.GetItemCheckState(lok_no_local).ToString();
                if (state.StartsWith("c") || state.StartsWith("C"))
                {
                    if (_locations_ids_run_select == "") _locations_ids_run_select = _dt_locations.Rows[lok_no_local]["Id"].ToString(); else _locations_ids_run_select = _locations_ids_run_select + ", " + _dt_locations.Rows[lok_no_local]["Id"].ToString();
                    if (_locations_ids_run == "") _locations_ids_run = _dt_locations.Rows[lok_no_local]["Id"].ToString() + ";"; else _locations_ids_run = _locations_ids_run + _dt_locations.Rows[lok_no_local]["Id"].ToString() + ";";             
                }
                else
                {
                    _dt_locations_local_run.Rows[lok_no_local].Delete();
                }
                lok_no_local += 1;
            }
            // AcceptChanges removes the deleted rows, so Count below reflects only checked
            // locations.
            _dt_locations_local_run.AcceptChanges();
            // With no location chosen, the run is blocked, but the query and the settings update
            // below still execute.
            if(_dt_locations_local_run.Rows.Count == 0)
            { _note_add += ("Lokation fejl: Valg af lokation(er) mangler!"); _all_ok = false; }

            _dt_product_run = new DataTable();

            using (db_conn conn = new db_conn())
            {
                // The query gets the comma form of the ids, for example "3, 7".
                _dt_product_run = db_inven_transactions_func.get_all_inven_sum_in_locations_to_counting(_locations_ids_run_select, conn.da);
            }


            // The four options are copied from the editors into row 0. The value of cb_run_null,
            // labelled "Medtag beholdning 0", goes into the run_purch_order column.
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_sales_order"] = (cb_run_sales_order.Checked);
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_work_order"] = (cb_run_work_order.Checked);
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_project_order"] = (cb_run_project_order.Checked);
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_purch_order"] = (cb_run_null.Checked);
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["last_run_by"] = GlobalVar._CurrentUserId;
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["location_ids_run"] = _locations_ids_run;
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["last_run_date"] = DateTime.Now;
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_from_date"] = _start_date;
            _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_to_date"] = _end_date;
            
            // Marks row 0 unchanged; the same table is then passed to each helper call.
            _dsInvenRegCalculate_settings.AcceptChanges();

            // Processing needs no earlier error, at least one product row and at least one chosen
            // location.
            if (_all_ok && _dt_product_run.Rows.Count > 0 && _dt_locations_local_run.Rows.Count > 0)
            {
                try
                {

                    progressBar1.Visible = true;
                    progressBar1.Minimum = 0;
                    // For 10 rows the maximum is 9; for a single row it is 1, since 0 would give
                    // an empty range.
                    progressBar1.Maximum = _dt_product_run.Rows.Count-1 > 0 ? _dt_product_run.Rows.Count-1 : _dt_product_run.Rows.Count;
                    progressBar1.Value = 0;
                    using (db_conn conn = new db_conn())
                    {
                        DataTable _dtCreditorList = db_creditor_func.get_all_creditor(active_status.All, null, conn.da);

                        int _max_no_of_vare = 0;

                        foreach (DataRow dr_vare in _dt_product_run.Rows)
                        {
                            int _antal = 0;
                            int _anatl_oprettet = 0;
                            int _antal_linjer = 0;
                            string _vareNr = dr_vare["VareNr"].ToString();
                            DataTable _dtInvenJourCreateList = new DataTable();

                            // One call per product on the shared connection. The ref counters
                            // return this product's counts, and _Unique_stamp and st are carried
                            // from call to call, so the helper can reuse a stamp and a log writer.
                            // Totals grow only when the call returns true, but the progress bar
                            // steps either way.
                            if (Produktion_funcs.create_inven_reg_countion(_vareNr, _locations_ids_run, _dt_locations_local_run, _dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"], ref _antal_linjer, ref _anatl_oprettet, ref _antal, ref _Unique_stamp, ref st, conn.da, conn.cn))
                            {
                                _total_antal_vare += _antal;
                                _vare_behandlet += 1;
                                indsat += _anatl_oprettet;
                                _total_antal_linjer += _antal_linjer;
                            }

                            PerformProgressBar();

                        }
                    }
                         
                    // The "vare" figure is the sum of _antal from each call, not the number of
                    // product rows.
                    _note_add = _note_add + "Vareudvælgelse er fuldført!\n\nAntal vare -gennemgået: [" + _total_antal_vare.ToString() + "] \nAntal lokationer -gennemgået: [" + _dt_locations_local_run.Rows.Count.ToString() + "] \nAntal optællingslinjer oprettet: [" + _total_antal_linjer + "]";

                    progressBar1.Visible = false;
                    // Close does not end this method, so the summary message below still appears
                    // after the form closes.
                    this.DialogResult = DialogResult.OK;
                    
                    this.Close();

                }
                catch
                {
                    // Any exception in the loop leaves the form open and switches the message to
                    // the error icon.
                    _all_ok = false;
                    _note_add = _note_add + "Vareudvælgelse fejlede! [Datafejl]";
                    progressBar1.Visible = false;
                }
               
            }

           
            // A writer set by the helper means a log file was created; its path under the
            // application folder is added to the message.
            if (st != null)
            {
                _note_add = _note_add + "\n\n";
                _note_add = _note_add + "***** O.B.S. *****\n";
                _note_add = _note_add + "!! Fejl logfil " + GlobalCacheAll.GlobalCache.Instance._appPath + @"log\" + GlobalVar.log_folder_inven_calc + "\\" + GlobalVar.log_file_inven_calc + ".txt oprettet!\n";
                _note_add = _note_add + "***** O.B.S. *****\n";
            }
            // Information icon on success, error icon otherwise. When locations were chosen but no
            // product rows came back, _note_add stays empty and no message is shown.
            if (_note_add != "" & _all_ok) MessageBoxLandaro.Show("Vareudvælgelse!", _note_add, MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (_note_add != "" && !_all_ok) MessageBoxLandaro.Show("Vareudvælgelse!", _note_add, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
}
