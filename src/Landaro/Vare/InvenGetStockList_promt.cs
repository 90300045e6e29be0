/*
 * Runs a dialog that produces inventory counting lines for the active company, one product at a
 * time. Load reads the run-settings row and the location list. Shown reads the existing counting
 * rows, which decides whether the user updates the current draft or deletes it and starts over. On
 * OK, close_form_ok does the run: it collects location ids, may delete the draft, then loads stock
 * sums, counting rows and a filtered product list. It then calls
 * Produktion_funcs.create_inven_reg_counting for each product and submits dc_inventories in
 * batches. The loaded lists and all submitted changes share that single DataContext.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using SplashScreen;
using ToolLib;
using Landaro.DAL;
using Landaro.BusinessLogic;
using GlobalCacheAll;
using MenuToolLib;
using Landaro.Utilities.Data_class.Inventory;
using Landaro.Utilities.Data_class.Products;
using Landaro.Functions;
using Landaro.Produktion;

namespace Landaro.Vare
{
    using Vare = Landaro.Utilities.Data_class.Products.Vare;

    /// <summary>
    /// Modal dialog whose DialogResult is OK only after a run completes; F7, the cancel button or a
    /// failed run leave it Cancel or open.
    /// </summary>
    public class InvenGetStockList_promt : Form
    {
        /// <summary>
        /// Wait window created anew by each close_form_ok call; fill_list_products closes and
        /// disposes it when product loading fails.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Settings table as loaded in GetData; after GetData it always holds at least one row, and
        /// close_form_ok writes to row 0.
        /// </summary>
        DataTable _dtInvenRegCalculate_settings = new DataTable();
        /// <summary>
        /// Holds the settings table so the binding source can reach it by table name, and so
        /// create_inven_reg_counting receives the same table.
        /// </summary>
        public DataSet _dsInvenRegCalculate_settings = new DataSet();
        /// <summary>
        /// Source for the check box bindings; GetData replaces it before BindingData runs, so the
        /// bindings use the instance pointed at the dataset.
        /// </summary>
        BindingSource _bsInvenRegCalculate_settings = new BindingSource();
        
        DataTable _dt_product = new DataTable();
        DataTable _dt_locations = new DataTable();
        /// <summary>
        /// Copied into run_from_date and run_to_date of the settings row on each run.
        /// </summary>
        DateTime _start_date = new DateTime();
        DateTime _end_date = new DateTime();

        /// <summary>
        /// Result of fill_list_products; null signals that product loading failed, and
        /// close_form_ok stops on that.
        /// </summary>
        public List<Vare> list_products;
        public List<InvenSum> list_invenSum;
        public List<inven_counting> list_inven_counting;
        /// <summary>
        /// Location ids as strings, joined into location_ids_run; kept index-aligned with
        /// int_list_location_ids.
        /// </summary>
        public List<string> list_location_ids = new List<string>();
        /// <summary>
        /// Same ids parsed to int for create_inven_reg_counting; a value that does not parse
        /// becomes 0.
        /// </summary>
        public List<Int32> int_list_location_ids = new List<int>();
        Int32 inven_counting_count = 0;

        /// <summary>
        /// Shared context: it loads the stock sums and counting rows and receives the changes that
        /// submit_changes writes; replacing it drops any pending changes.
        /// </summary>
        DataContext dc_inventories = new DataContext(GlobalVar.ConnectionString);

        /// <summary>
        /// Counting grid rows passed in by the caller; its Lokation column supplies the locations
        /// when the existing draft is updated.
        /// </summary>
        DataTable dt_InvenCountingGrid = new DataTable();
        
        /// <summary>
        /// Stores the caller's table and its row count before building controls, so the handlers
        /// always have the grid data available.
        /// </summary>
        public InvenGetStockList_promt(System.Data.DataTable InvenCountingGrid)
        {
            dt_InvenCountingGrid = InvenCountingGrid;
            inven_counting_count = dt_InvenCountingGrid.Rows.Count;
            InitializeComponent();
            // Copies the application path into the menu cache and sets the shared cache's language
            // prefix; both are process-wide singletons, so the change outlives this form.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown see keys before the focused control; the progress bar
        /// stays hidden until a run starts.
        /// </summary>
        private void InvenGetStockList_promt_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            this.progressBar1.Visible = false;
            this.GetData();
        }

        /// <summary>
        /// F6 or Return starts the same run as the OK button; F7 cancels as buCancel does.
        /// </summary>
        private void InvenGetStockList_promt_KeyDown(Object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F6) || (e.KeyCode == Keys.Return))
            {
                close_form_ok();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Loading counting rows here passes true, so dc_inventories is replaced with a fresh
        /// context and the later run starts with nothing pending.
        /// </summary>
        private void InvenGetStockList_promt_Shown(object sender, EventArgs e)
        {
            fill_list_inven_counting(true);
        }

        private void SetLocations()
        {
        }

        /// <summary>
        /// Loads settings and locations inside one connection, makes sure a settings row exists,
        /// then wires the check boxes to it.
        /// </summary>
        private void GetData()
        {
            this.KeyPreview = true;

            using (db_conn conn = new db_conn())
            {
                _dtInvenRegCalculate_settings = db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(conn.da);
                // Copy of the globally cached Vare table, so changes here do not touch the cache.
                _dt_product = GlobalVar._dsStaticVare.Tables["Vare"].Copy();
                _dt_locations = db_inven_locations_func.get_all_inven_locations(conn.da);
                // Binding the grid raises InitializeLayout and InitializeRow for the location
                // rows.
                Grid_location.SetDataBinding(_dt_locations, "");
            }

            #region INDSTILLINGER
            // First run for the company: a default row is built with all run_* flags off and
            // delete_proposal on, then stored.
            if (_dtInvenRegCalculate_settings.Rows.Count == 0)
            {
                #region Opretter første record
                DataRow drInvenRegCalculate_settings = _dtInvenRegCalculate_settings.NewRow();
                drInvenRegCalculate_settings["Company"] = GlobalVar.ActiveId;
                drInvenRegCalculate_settings["last_run_date"] = DateTime.Today;
                drInvenRegCalculate_settings["last_run_by"] = GlobalVar._CurrentUserId;
                drInvenRegCalculate_settings["item_no_from"] = "";
                drInvenRegCalculate_settings["item_no_to"] = "";
                drInvenRegCalculate_settings["run_sales_order"] = false;
                drInvenRegCalculate_settings["run_purch_order"] = false;
                drInvenRegCalculate_settings["run_work_order"] = false;
                drInvenRegCalculate_settings["run_project_order"] = false;
                drInvenRegCalculate_settings["run_to_default_location"] = false;
                drInvenRegCalculate_settings["minimize_proposal"] = false;
                drInvenRegCalculate_settings["delete_proposal"] = true;
                drInvenRegCalculate_settings["c_date"] = DateTime.Today;
                drInvenRegCalculate_settings["c_by"] = GlobalVar._CurrentUserId;
                drInvenRegCalculate_settings["m_date"] = DateTime.Today;
                drInvenRegCalculate_settings["m_by"] = GlobalVar._CurrentUserId;
                drInvenRegCalculate_settings["location_ids_run"] = "";
                _dtInvenRegCalculate_settings.Rows.Add(drInvenRegCalculate_settings);
                // AcceptChanges runs before DoInsert, so the new row is already in the Unchanged
                // state when it is passed on.
                _dtInvenRegCalculate_settings.AcceptChanges();
                DbFunctionsAll.DoInsert(_dtInvenRegCalculate_settings, 0, 1, true);
                #endregion
            }

            // The table keeps whatever name the loader gave it; the DataMember below and
            // close_form_ok both look it up as InvenRegCalculate_settings.
            _dsInvenRegCalculate_settings.Tables.Add(_dtInvenRegCalculate_settings);
            _dsInvenRegCalculate_settings.AcceptChanges();

            this._bsInvenRegCalculate_settings = new BindingSource();
            this._bsInvenRegCalculate_settings.DataSource = _dsInvenRegCalculate_settings;
            this._bsInvenRegCalculate_settings.DataMember = "InvenRegCalculate_settings";

            // Binding must follow the binding source setup, because BindingData reads
            // _bsInvenRegCalculate_settings.
            BindingData();
            #endregion
            SetLocations();
        }
        
        /// <summary>
        /// Clears any earlier bindings in the group box, then binds three check boxes to the
        /// current settings row. OnValidation writes a box's value back to the row when the control
        /// validates; the project-order box is hidden but still bound.
        /// </summary>
        private void BindingData()
        {
            #region BindingData
            //Settings
            DbFunctionsAll.ClearBindingInControl(ugb_take_into_account);
            this.cb_run_sales_order.DataBindings.Add("Checked", this._bsInvenRegCalculate_settings, "run_sales_order", true, DataSourceUpdateMode.OnValidation);
            this.cb_run_work_order.DataBindings.Add("Checked", this._bsInvenRegCalculate_settings, "run_work_order", true, DataSourceUpdateMode.OnValidation);
            this.cb_run_project_order.DataBindings.Add("Checked", this._bsInvenRegCalculate_settings, "run_project_order", true, DataSourceUpdateMode.OnValidation);
            #endregion
        }

        /// <summary>
        /// Advances the bar by its Step, which is set to 1 in the layout, so each processed product
        /// moves it one unit.
        /// </summary>
        private void PerformProgressBar()
        {
            progressBar1.PerformStep();
        }
        
        /// <summary>
        /// Rebuilds both id lists from scratch on every call, so repeated OK clicks do not pile up
        /// entries.
        /// </summary>
        private void fill_list_location_ids()
        {
            list_location_ids.Clear();
            int_list_location_ids.Clear();
            // When the draft is updated, the locations come from the counting grid the caller
            // passed in, not from the user's grid ticks.
            if (cb_update_draft.Checked) //Kladde opdateres
            {
                foreach(DataRow dr in dt_InvenCountingGrid.Rows)
                {
                    object loc_id = dr["Lokation"];
                    // A Lokation value that is not an integer, including DBNull, maps to 0 in the
                    // int list.
                    Int32 loc_id_int = Int32.TryParse(Convert.ToString(loc_id), out loc_id_int) ? loc_id_int : 0;
                    // Duplicates are detected by string, so the locations "3", "3", "7" produce
                    // ["3","7"] and [3,7].
                    if (!list_location_ids.Contains(Convert.ToString(loc_id)))
                    {
                        list_location_ids.Add(Convert.ToString(loc_id));
                        int_list_location_ids.Add(loc_id_int);
                    }
                }
            }
            else
            {
                // Only rows that pass the grid's current filter count, so a ticked row that is
                // filtered out is skipped.
                foreach (UltraGridRow row in Grid_location.Rows.GetFilteredInNonGroupByRows())
                {
                    object MakeThis = row.Cells["MakeThis"].Value;
                    bool cell_value;
                    // Convert.ToString of null or DBNull yields an empty string, which TryParse
                    // reads as false, so an unset MakeThis cell counts as unticked.
                    Boolean.TryParse(Convert.ToString(MakeThis), out cell_value);
                    if (cell_value)
                    {
                        object loc_id = row.Cells["Id"].Value;
                        Int32 loc_id_int;
                        // On failure TryParse sets loc_id_int to 0, so the string and int lists
                        // stay index-aligned.
                        Int32.TryParse(Convert.ToString(loc_id), out loc_id_int);
                        list_location_ids.Add(Convert.ToString(loc_id));
                        int_list_location_ids.Add(loc_id_int);
                    }
                }
            }
        }

        /// <summary>
        /// Picks one of four product sources by check box priority, narrows the result by the
        /// active flag, VareType and Lagerkode, and stores it in list_products. When a branch
        /// yields a List, these filters run in memory; when it yields a table query, they become
        /// part of the SQL.
        /// </summary>
        private void fill_list_products()
        {
            try
            {
                using (DataContext dc = new DataContext(GlobalVar.ConnectionString))
                {
                    IQueryable<Vare> iqProducts = null;

                    // Draft update wins over the other options: only products already present in
                    // the counting rows are loaded.
                    if (cb_update_draft.Checked) //Kladde opdateres
                    {
                        int SsSkip = 0;
                        int Take = 2000;
                        // Each chunk sends at most 2000 product numbers; Contains becomes a SQL IN
                        // list with one parameter per number, and SQL Server rejects more than
                        // 2100 parameters.
                        int total_rows = list_inven_counting.Select(r => r.VareNr).Distinct().Count();
                        int loop_sp = 0;
                        // The loop runs the rounded quotient plus one times, which always covers
                        // all chunks. For example, 4500 numbers give 2.25, rounded to 2, so three
                        // passes cover 6000; 2000 numbers give 1, so the second pass queries an
                        // empty list.
                        double ant_loop = Math.Round(((double)total_rows / Take), 0, MidpointRounding.AwayFromZero);
                        List<Vare> list_temp_products = new List<Vare>();

                        while(loop_sp <= ant_loop)
                        {
                            // Distinct must be recomputed in the same order each pass, so Skip and
                            // Take walk one consistent sequence.
                            List<string> products_in_inven_counting = list_inven_counting.Select(r => r.VareNr).Distinct().Skip(SsSkip).Take(Take).ToList();
                            list_temp_products.AddRange(dc.GetTable<Vare>()
                                .Where(pro => pro.Company == GlobalVar.ActiveId
                                    && products_in_inven_counting.Contains(pro.VareNr)
                                    ).Select(pro_list => pro_list).ToList()
                                );
                            SsSkip = SsSkip + Take;
                            loop_sp++;
                        }
                        iqProducts = list_temp_products.AsQueryable();
                    }
                    else if (cb_run_null.Checked)//Medtag vare med 0 beholdning
                    {
                        // Returns every product of the company as a deferred query; it runs at
                        // ToList below, still inside the using block.
                        iqProducts = dc.GetTable<Vare>()
                            .Where(pro => pro.Company == GlobalVar.ActiveId)
                            .Select(pro_list => pro_list);
                    }
                    else if (cb_all_products_on_sel_locations.Checked)//Samtlige vare for hver valgte lokation
                    {
                        iqProducts = dc.GetTable<Vare>()
                            .Where(pro => pro.Company == GlobalVar.ActiveId
                                    )
                            .Select(pro_list => pro_list);
                    }
                    else
                    {
                        int SsSkip = 0;
                        int Take = 2000;
                        // Default path: products that have stock-sum rows, chunked the same way as
                        // the draft path.
                        int total_rows = list_invenSum.Select(r => r.item_number).Distinct().Count();
                        int loop_sp = 0;
                        double ant_loop = Math.Round(((double)total_rows / Take), 0, MidpointRounding.AwayFromZero);
                        List<Vare> list_temp_products = new List<Vare>();
                        
                        while(loop_sp <= ant_loop)
                        {
                            // Besides the IN list, this path also requires inventory to differ
                            // from 0.
                            List<string> products_in_ivensum = list_invenSum.Select(r => r.item_number).Distinct().Skip(SsSkip).Take(Take).ToList();
                            list_temp_products.AddRange(dc.GetTable<Vare>()
                                .Where(pro => pro.Company == GlobalVar.ActiveId
                                    && products_in_ivensum.Contains(pro.VareNr)
                                        && pro.inventory != (decimal?)0
                                    )
                                    .Select(pro_list => pro_list).ToList()
                                );
                            SsSkip = SsSkip + Take;
                            loop_sp++;
                        }
                        iqProducts = list_temp_products.AsQueryable();
                    }

                    // The box is labelled as a choice to take only active products; when checked,
                    // rows whose is_active is not true are dropped.
                    if (iqProducts != null && cb_not_active_products.Checked)
                        iqProducts = iqProducts.Where(isa => isa.is_active == true);

                    // Applies to every branch: only VareType 5, 0 or 4 with Lagerkode 1 or 2 are
                    // kept.
                    if (iqProducts != null)
                    {
                        iqProducts = iqProducts
                            .Where(w => (w.VareType == 5 || w.VareType == 0 || w.VareType == 4)
                                        && (w.Lagerkode == 1 || w.Lagerkode == 2));
                    }

                    list_products = null;
                    list_products = new List<Vare>();
                    // If an exception is thrown earlier in the try block, the catch below sets
                    // list_products to null and close_form_ok stops on that.
                    list_products = iqProducts.ToList();
                    try
                    {
                        // Any failure in TrimExcess is ignored, so it cannot null the list.
                        list_products.TrimExcess();
                    }
                    catch (Exception)
                    {

                    }
                }

            }
            catch (Exception ex)
            {
                // The wait window is closed here because the caller returns right after seeing
                // null and does not close it itself.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // Null tells close_form_ok to show the data error message and stop.
                list_products = null;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenGetStockList_promt.cs fill_list_products (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Loads every stock-sum row of the active company through the shared context; the full
        /// list is handed to create_inven_reg_counting for each product.
        /// </summary>
        private void fill_list_invenSum()
        {
            list_invenSum = dc_inventories.GetTable<InvenSum>().Where(insum => insum.Company == GlobalVar.ActiveId).Select(invenSum_list => invenSum_list).ToList();
        }
        /// <summary>
        /// Reloads the company's counting rows and adjusts the draft choice: with rows,
        /// update-draft is checked and the groups are locked; without rows, restore is checked and
        /// the groups are enabled.
        /// </summary>
        private void fill_list_inven_counting(bool reset_DataContext)
        {
            // Shown passes true; close_form_ok passes false, so the rows loaded during the run
            // belong to the same context that is later submitted.
            if (reset_DataContext) dc_inventories = new DataContext(GlobalVar.ConnectionString);
            list_inven_counting = dc_inventories.GetTable<inven_counting>().Where(insum => insum.Company == GlobalVar.ActiveId).Select(inven_counting_list => inven_counting_list).ToList();

            if (list_inven_counting.Count() > 0)
            {
                ugb_existing_data.Enabled = true;
                lbl_draft_01.Visible = true;
                lbl_draft_02.Visible = true;
                lbl_draft_03.Visible = true;
                lbl_draft_04.Visible = false;
                cb_update_draft.Visible = true;
                cb_restore_draft.Visible = true;
                // Checking this raises cb_update_draft_CheckedChanged, which unchecks restore and
                // disables the option groups.
                cb_update_draft.CheckState = CheckState.Checked;
            }
            else
            {
                ugb_existing_data.Enabled = false;
                lbl_draft_01.Visible = false;
                lbl_draft_02.Visible = false;
                lbl_draft_03.Visible = false;
                lbl_draft_04.Visible = true;
                cb_update_draft.Visible = false;
                cb_restore_draft.Visible = false;
                // Checking restore here raises its handler, which enables the groups even though
                // the draft group itself stays disabled.
                cb_restore_draft.CheckState = CheckState.Checked;
            }
        }
        
        private void buRun_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Returns false on an optimistic concurrency conflict. The failure is written to the
        /// console, and the caller stops the run.
        /// </summary>
        private bool submit_changes(DataContext DC)
        {
            try
            {
                // Writes every change the context is tracking. Exceptions other than a change
                // conflict pass to the caller.
                DC.SubmitChanges();
                return true;
            }
            catch (ChangeConflictException ex)
            {
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(ex.Message);
                foreach (ObjectChangeConflict occ in DC.ChangeConflicts)
                {
                }
                return false;
            }
        }

        #region Lokationer
        /// <summary>
        /// Hides every column, then shows only the tick column at position 1 and LocationName at
        /// position 2; the loaded location table must contain LocationName.
        /// </summary>
        private void Grid_location_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var VisiblePositionsCounter = 0;
            UltraGridBand band0 = Grid_location.DisplayLayout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;
                // Filter setup and column-chooser exclusion run for every column, including the
                // ones shown again below.
                GridFilter.@default.FilterCols(band0.Columns[i]);
                band0.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            VisiblePositionsCounter = VisiblePositionsCounter + 1;

            #region MakeThis
            // MakeThis is an unbound column added once, so a second layout pass does not duplicate
            // it.
            if (!band0.Columns.Exists("MakeThis"))
                band0.Columns.Add("MakeThis");
            band0.Columns["MakeThis"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band0.Columns["MakeThis"].Header.Caption = "#";
            // Disabled activation blocks typing in the cell; ticking goes through Select_row from
            // the double-click and mouse-up handlers.
            band0.Columns["MakeThis"].CellActivation = Activation.Disabled;
            band0.Columns["MakeThis"].DataType = typeof(bool);
            band0.Columns["MakeThis"].MinWidth = 50;
            band0.Columns["MakeThis"].Width = 50;
            band0.Columns["MakeThis"].MaxWidth = 50;
            band0.Columns["MakeThis"].Header.VisiblePosition = VisiblePositionsCounter;
            band0.Columns["MakeThis"].Hidden = false;
            band0.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Right;
            #endregion

            VisiblePositionsCounter = VisiblePositionsCounter + 1;

            #region Lokation
            band0.Columns["LocationName"].Header.Caption = "Lokation";
            band0.Columns["LocationName"].Width = 250;
            band0.Columns["LocationName"].Header.VisiblePosition = VisiblePositionsCounter;
            band0.Columns["LocationName"].Hidden = false;
            band0.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion

            // Shared grid override helper applied last, after the column setup above.
            ultragrid.set_grid_override_settings(Grid_location, true, true, true, false, null, null);
        }

        /// <summary>
        /// Only reacts when a row is active and its index is not -1; it then toggles the row that
        /// was clicked.
        /// </summary>
        private void Grid_location_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (Grid_location.ActiveRow != null)
            {
                if (Grid_location.ActiveRow.Index != -1)
                {
                    Select_row(e.Row);
                    Grid_location.Refresh();
                }
            }
        }

        /// <summary>
        /// A row left in the green style while MakeThis is false is switched to yellow, so the
        /// colour matches the tick state when rows are set up again.
        /// </summary>
        private void Grid_location_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green")
            {
                // The cast assumes MakeThis holds a bool when the row is initialized.
                if (!(bool)e.Row.Cells["MakeThis"].Value)
                {
                    e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                    e.Row.Cells["MakeThis"].Appearance.ResetForeColor();

                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Refresh();
                }
            }
        }

        /// <summary>
        /// Toggles the active row only when the mouse was released over a check box element inside
        /// a cell; clicks elsewhere in the grid do nothing.
        /// </summary>
        private void Grid_location_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid_location.ActiveRow != null)
            {
                if (Grid_location.ActiveRow.Index != -1)
                {
                    UltraGrid mygrid = (UltraGrid)sender;
                    // LastElementEntered gives the element under the pointer, which is what
                    // identifies a click on the check indicator.
                    UIElement elementEntered = mygrid.DisplayLayout.UIElement.LastElementEntered;

                    if (elementEntered is CheckIndicatorUIElement)
                    {
                        UltraGridCell cell = (UltraGridCell)elementEntered.GetContext(typeof(UltraGridCell));
                        if (cell != null)
                        {
                            Select_row(Grid_location.ActiveRow);
                            Grid_location.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips MakeThis and restyles the row: ticked rows get the green style, unticked rows get
        /// black on white with no style. It always returns true.
        /// </summary>
        private Boolean Select_row(UltraGridRow _thisRow)
        {
            Boolean returnValue = true;

            if (!(bool)_thisRow.Cells["MakeThis"].Value)
            {
                _thisRow.Cells["MakeThis"].Value = true;

                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();

                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["MakeThis"].Value = false;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                // Clearing the style name before setting colours keeps the explicit black and
                // white from being overridden by a style.
                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = System.Drawing.Color.White;

                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }

            return returnValue;
        }

        /// <summary>
        /// Each visible row is set to false first, so the toggle in Select_row always ends on true
        /// and the styles are reapplied.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                row.Cells["MakeThis"].Value = false;
                this.Select_row(row);
            }
            (Grid_location.Rows.FilterRow).Activate();
        }

        /// <summary>
        /// Mirror of the mark-all handler: setting true before the toggle makes every visible row
        /// end unticked.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                row.Cells["MakeThis"].Value = true;
                this.Select_row(row);
            }
            (Grid_location.Rows.FilterRow).Activate();
        }
        #endregion

        /// <summary>
        /// With the one below, keeps the two draft boxes mutually exclusive. Checking update locks
        /// the option groups; unchecking it re-checks restore.
        /// </summary>
        private void cb_update_draft_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_update_draft.CheckState == CheckState.Checked)
            {
                // The other box's handler is detached while it is changed, so the two handlers do
                // not call each other back and forth.
                cb_restore_draft.CheckedChanged -= new System.EventHandler(this.cb_restore_draft_CheckedChanged);
                cb_restore_draft.CheckState = CheckState.Unchecked;
                cb_restore_draft.CheckedChanged += new System.EventHandler(this.cb_restore_draft_CheckedChanged);

                ugb_progress.Enabled = false;
                ugb_take_into_account.Enabled = false;
                ugb_location.Enabled = false;
                ugb_settings.Enabled = false;
            }
            else
                cb_restore_draft.CheckState = CheckState.Checked;
        }
        /// <summary>
        /// Checking restore unlocks the option groups for a fresh run; unchecking it re-checks
        /// update, so one of the two stays checked.
        /// </summary>
        private void cb_restore_draft_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_restore_draft.CheckState == CheckState.Checked)
            {
                cb_update_draft.CheckedChanged -= new System.EventHandler(this.cb_update_draft_CheckedChanged);
                cb_update_draft.CheckState = CheckState.Unchecked;
                cb_update_draft.CheckedChanged += new System.EventHandler(this.cb_update_draft_CheckedChanged);
                
                ugb_progress.Enabled = true;
                ugb_take_into_account.Enabled = true;
                ugb_location.Enabled = true;
                ugb_settings.Enabled = true;
            }
            else
                cb_update_draft.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Any change here, even an uncheck, clears the all-products box, so at most one of the two
        /// is checked.
        /// </summary>
        private void cb_run_null_CheckedChanged(object sender, EventArgs e)
        {
            cb_all_products_on_sel_locations.CheckedChanged -= new System.EventHandler(this.cb_all_products_on_sel_locations_CheckedChanged);
            cb_all_products_on_sel_locations.CheckState = CheckState.Unchecked;
            cb_all_products_on_sel_locations.CheckedChanged += new System.EventHandler(this.cb_all_products_on_sel_locations_CheckedChanged);
        }

        private void cb_all_products_on_sel_locations_CheckedChanged(object sender, EventArgs e)
        {
            cb_run_null.CheckedChanged -= new System.EventHandler(this.cb_run_null_CheckedChanged);
            cb_run_null.CheckState = CheckState.Unchecked;
            cb_run_null.CheckedChanged += new System.EventHandler(this.cb_run_null_CheckedChanged);
        }
        
        private void buOk_Click(object sender, EventArgs e)
        {
            this.close_form_ok();
        }

        /// <summary>
        /// Runs the whole selection and reports the result in a message box. The form closes with
        /// OK only when the line creation finished. Without a location and without the no-location
        /// box it shows a message and creates nothing.
        /// </summary>
        private void close_form_ok()
        {
            // A new wait window per run; it shows progress text until the per-product loop starts.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Samler Data... ");

            bool runFinish = false;
            string ledigtTekst = "";
            _runWaitForm.settext1("Lokation liste... ");
            fill_list_location_ids();

            // Both conditions must hold to stop; with the no-location box checked, an empty
            // location list still runs.
            if (list_location_ids.Count() <= 0 && cbx_without_location.CheckState == CheckState.Unchecked)
            {
                #region Message
                ledigtTekst = ledigtTekst + "Der mangler at blive valgt mindest en lokation " + Environment.NewLine + "eller flueben skal være sat i \"Hent vare uden lokation\"!";
                #endregion
            }
            else
            {
                bool mayRunThis = false;

                #region Slet kladde
                // The draft group is enabled only when counting rows existed at Shown, so deletion
                // needs both existing rows and the restore choice.
                if (ugb_existing_data.Enabled && cb_restore_draft.Checked)
                {
                    using (db_conn conn = new db_conn())
                    {
                        db_inven_counting_func.delete_inven_count(conn.da, conn.cn);
                        mayRunThis = true;
                    }
                }
                else
                    mayRunThis = true;
                #endregion

                if (mayRunThis)
                {
                    
                    string tempExceptionCatch = "";
                    Int32 AntLinesRegCalc1 = 0;
                    Int32 AntLinesRegCalc2 = 0;
                    Int32 AntLinesRegCalc3 = 0;
                    StreamWriter exceptionLog = null;
                    Int32 checkingInvenCountingLines = 0;
                    
                    _runWaitForm.settext1("Henter Lagerposter... ");
                    fill_list_invenSum();
                    // Reloaded after the optional delete so the list reflects the current table;
                    // false keeps the same context.
                    fill_list_inven_counting(false);
                    _runWaitForm.settext1("Henter produktliste... ");
                    // Product loading depends on the two lists above in the draft and default
                    // branches, so the order of these calls matters.
                    fill_list_products();
                    // Null means an exception in fill_list_products; the run stops here without
                    // changing the settings row.
                    if (list_products == null)
                    {
                        MessageBoxLandaro.Show("Vareudvælgelse!", "Vareudvælgelse fejlede! [Datafejl]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    #region SaveSettings
                    _runWaitForm.settext1("Gemmer indstillinger... ");

                    // Row 0 exists because GetData inserts one when the table is empty.
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_sales_order"] = cb_run_sales_order.Checked ? true : false;
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_work_order"] = cb_run_work_order.Checked ? true : false;
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_project_order"] = cb_run_project_order.Checked ? true : false;
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_purch_order"] = cb_run_null.Checked ? true : false;
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["last_run_by"] = GlobalVar._CurrentUserId;
                    // Ids are joined with ';', so the locations 3, 7 and 12 are stored as
                    // "3;7;12"; with no locations the value is empty.
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["location_ids_run"] = string.Join(";", list_location_ids.ToArray());
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["last_run_date"] = DateTime.Now;
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_from_date"] = this._start_date;
                    this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"].Rows[0]["run_to_date"] = this._end_date;
                    // Marks the in-memory row unchanged after the edits; the table is then passed
                    // to create_inven_reg_counting below.
                    _dsInvenRegCalculate_settings.AcceptChanges();
                    #endregion

                    // The wait window closes before any selection dialog so that it cannot cover
                    // the dialog.
                    _runWaitForm.CloseWaitForm(100);
                    
                    #region do all work
                    if (list_products.Count > 0)
                    {
                        // Lets the user move products between two lists; only products moved into
                        // the second list are kept.
                        if (cb_Select_from_Query.Checked) //Set selection one by one
                        {
                            QueryForm_list frmQuery = new QueryForm_list("VareNr", true, false);
                            frmQuery.list_1 = CopyList.To<Landaro.Utilities.EF.Vare>(list_products);
                            frmQuery.list_2 = new List<Landaro.Utilities.EF.Vare>();
                            frmQuery.Name = "Vare aktiv/inaktiv";
                            frmQuery.lbl_list1.Text = "Aktive vare";
                            frmQuery.lbl_list2.Text = "Inaktive vare";

                            DialogResult promptResult = frmQuery.ShowDialog();
                            if (promptResult == DialogResult.OK)
                            {
                                // Products are matched by VareNr, because the dialog works on
                                // copies of another type.
                                list_products = list_products.Where(w => frmQuery.list_2.Any(a => a.VareNr == w.VareNr)).ToList();
                                mayRunThis = true;
                            }
                            else
                                mayRunThis = false;
                        }

                        if (mayRunThis)
                        {
                            try
                            {
                                lbl_progressbar.Text = "";
                                progressBar1.Visible = true;
                                progressBar1.Minimum = 0;
                                // Maximum is Count-1 when that is positive, otherwise Count; for
                                // one product the maximum is 1, for ten it is 9.
                                progressBar1.Maximum = (list_products.Count - 1 > 0 ? list_products.Count - 1 : list_products.Count);
                                progressBar1.Value = 0;

                                string productNr = "";

                                #region UPDATE
                                try
                                {
                                    int linerCount1 = 0;
                                    int linerCount3 = 0;
                                    // Batch size for saving is a tenth of the product count,
                                    // rounded half away from zero: 45 products give 5, and fewer
                                    // than 5 products give 0, so every product is saved on its
                                    // own.
                                    Double Kvotient = Math.Round((((double)(list_products.Count()) / 10)), 0, MidpointRounding.AwayFromZero);
                                    int ProductAntal = list_products.Count();
                                    foreach (Vare product in list_products)
                                    {
                                        int AntLinesRegCalc1_extra = 0;
                                        int AntLinesRegCalc2_extra = 0;
                                        int AntLinesRegCalc3_extra = 0;

                                        // Collects the product numbers since the last save so an
                                        // error log can name them; it is cleared after each
                                        // successful save.
                                        productNr = productNr + " | " + product.VareNr;

                                        lbl_progressbar.Text = "Samler data til optællingslinjer " + (linerCount1 + 1) + " / " + ProductAntal;
                                        lbl_progressbar.Refresh();

                                        // Called with the shared context and lists; the counters
                                        // are filled by reference and added up only when the call
                                        // returns true.
                                        if (Produktion_funcs.create_inven_reg_counting(dc_inventories, list_invenSum, list_inven_counting, product, int_list_location_ids, this._dsInvenRegCalculate_settings.Tables["InvenRegCalculate_settings"]
                                            , this.cb_update_draft.Checked, ref AntLinesRegCalc3_extra, ref AntLinesRegCalc2_extra, ref AntLinesRegCalc1_extra, ref tempExceptionCatch, ref exceptionLog))
                                        {
                                            AntLinesRegCalc1 = AntLinesRegCalc1 + AntLinesRegCalc1_extra;
                                            linerCount3 = linerCount3 + 1;
                                            AntLinesRegCalc2 = AntLinesRegCalc2 + AntLinesRegCalc2_extra;
                                            AntLinesRegCalc3 = AntLinesRegCalc3 + AntLinesRegCalc3_extra;

                                            linerCount1 = linerCount1 + 1;
                                        }

                                        // linerCount1 counts only successful products, so a batch
                                        // closes after Kvotient successes, not after Kvotient
                                        // attempts.
                                        if (linerCount1 >= Kvotient)
                                        {
                                            checkingInvenCountingLines++;
                                            lbl_progressbar.Text = "Gemmer optællingslinjer i databasen: " + (linerCount1) + " / " + ProductAntal + " (Dette kan tag et par minuter)";
                                            // ProductAntal shrinks by each saved batch, so the
                                            // label's second number is the count still left. For
                                            // 45 products in batches of 5, it drops 45, 40, 35.
                                            ProductAntal = ProductAntal - linerCount1;
                                            lbl_progressbar.Refresh();
                                            linerCount1 = 0;
                                            // A conflict is turned into an exception so the catch
                                            // below logs it and the run is reported as failed.
                                            if (!this.submit_changes(dc_inventories))
                                                throw new ChangeConflictException("Optimistic concurrency error.");
                                            productNr = "";
                                        }

                                        PerformProgressBar();
                                    }

                                    lbl_progressbar.Text = "Gemmer optællingslinjer i databasen (Dette kan tag et par minuter)";
                                    // The final save writes whatever is left after the last full
                                    // batch.
                                    if (!this.submit_changes(dc_inventories))
                                        throw new ChangeConflictException("Optimistic concurrency error.");
                                }
                                catch (Exception ex)
                                {
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenGetStockList_promt.cs close_form_ok (#submit_changes(dc_inventories))", ex, "Product: " + productNr);
                                    // Rethrown so the outer catch sets the failure text; runFinish
                                    // stays false and the form stays open.
                                    throw;
                                }

                                #endregion

                                // Reports the summed product count, the number of location ids
                                // used and the created-line count from the per-product counters.
                                ledigtTekst = ledigtTekst + "Vareudvælgelse er fuldført!" + "\n\n" +
                                    "Antal vare -gennemgået: [" + AntLinesRegCalc1.ToString() + 
                                    "] \nAntal lokationer -gennemgået: [" + list_location_ids.Count().ToString() + 
                                    "] \nAntal optællingslinjer oprettet: [" + AntLinesRegCalc3 + "]";
                                progressBar1.Visible = false;
                                lbl_progressbar.Text = "";
                                runFinish = true;
                            }
                            catch
                            {
                                ledigtTekst = ledigtTekst + "Vareudvælgelse fejlede! [Datafejl]";
                                progressBar1.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Adds a blank line only when earlier text exists, so the message never
                        // starts with empty lines.
                        if (!string.IsNullOrEmpty(ledigtTekst))
                            ledigtTekst = ledigtTekst + "\n\n";

                        #region Message
                        ledigtTekst = ledigtTekst + "Der blev ikke fundet nogen produkter" + Environment.NewLine + "Prøv igen med andre indstillinger.";
                        #endregion
                    }

                    // exceptionLog is passed by reference into create_inven_reg_counting; when it
                    // is not null afterwards, the message names the log file path.
                    if (exceptionLog != null)
                    {
                        ledigtTekst = ledigtTekst + "\n\n";
                        ledigtTekst = ledigtTekst + "***** O.B.S. *****\n";
                        ledigtTekst = ledigtTekst + "!! Fejl logfil " + GlobalCacheAll.GlobalCache.Instance._appPath + "log\\" + GlobalVar.log_folder_inven_calc + "\\" + GlobalVar.log_file_inven_calc + ".txt oprettet!\n";
                        ledigtTekst = ledigtTekst + "***** O.B.S. *****\n";
                    }
                    #endregion
                }
            }
            #region Message
            // With no text, as after cancelling the product selection dialog, no message box
            // appears and the form stays open.
            if (ledigtTekst != "")
                MessageBoxLandaro.Show("Vareudvælgelse!", ledigtTekst, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            #endregion

            // Only a full pass through the product loop and the final save sets DialogResult to OK
            // and closes.
            if (runFinish)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Disposes only the designer container; the DataContext fields are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a two-column layout: settings on the left, the location grid on the right, and
        /// buttons with progress underneath. The project-order and all-products boxes start hidden.
        /// The active-only and no-location boxes start checked. The cancel button's DialogResult is
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenGetStockList_promt));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_main = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_buttom = new Infragistics.Win.Misc.UltraPanel();
            this.lbl_progressbar = new Infragistics.Win.Misc.UltraLabel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.progressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.pnl_top_left = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_settings = new System.Windows.Forms.TableLayoutPanel();
            this.ugb_take_into_account = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_run_project_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_run_work_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_run_sales_order = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_settings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_all_products_on_sel_locations = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_all_products_on_sel_locations = new Infragistics.Win.Misc.UltraLabel();
            this.cb_run_null = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_not_active_products = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_existing_data = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_draft_01 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_restore_draft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_draft_03 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_update_draft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_draft_02 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_draft_04 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_progress = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_Select_from_Query = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.pnl_top_right = new Infragistics.Win.Misc.UltraPanel();
            this.ugb_location = new Infragistics.Win.Misc.UltraGroupBox();
            this.Grid_location = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnl_debitor_top = new Infragistics.Win.Misc.UltraPanel();
            this.cbx_without_location = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.InvenRegCalculate_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pnl_main.ClientArea.SuspendLayout();
            this.pnl_main.SuspendLayout();
            this.tbl_layout_main.SuspendLayout();
            this.pnl_buttom.ClientArea.SuspendLayout();
            this.pnl_buttom.SuspendLayout();
            this.pnl_top_left.ClientArea.SuspendLayout();
            this.pnl_top_left.SuspendLayout();
            this.tbl_layout_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_take_into_account)).BeginInit();
            this.ugb_take_into_account.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_project_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_settings)).BeginInit();
            this.ugb_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_all_products_on_sel_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_not_active_products)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_existing_data)).BeginInit();
            this.ugb_existing_data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_restore_draft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_update_draft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_progress)).BeginInit();
            this.ugb_progress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Select_from_Query)).BeginInit();
            this.pnl_top_right.ClientArea.SuspendLayout();
            this.pnl_top_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).BeginInit();
            this.ugb_location.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_without_location)).BeginInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            this.pnl_main.ClientArea.Controls.Add(this.tbl_layout_main);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(988, 450);
            this.pnl_main.TabIndex = 560;
            // 
            // tbl_layout_main
            // 
            this.tbl_layout_main.BackColor = System.Drawing.Color.White;
            this.tbl_layout_main.ColumnCount = 2;
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_layout_main.Controls.Add(this.pnl_buttom, 0, 1);
            this.tbl_layout_main.Controls.Add(this.pnl_top_left, 0, 0);
            this.tbl_layout_main.Controls.Add(this.pnl_top_right, 1, 0);
            this.tbl_layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_main.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_main.Name = "tbl_layout_main";
            this.tbl_layout_main.RowCount = 1;
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbl_layout_main.Size = new System.Drawing.Size(988, 450);
            this.tbl_layout_main.TabIndex = 762;
            // 
            // pnl_buttom
            // 
            this.pnl_buttom.ClientArea.Controls.Add(this.lbl_progressbar);
            this.pnl_buttom.ClientArea.Controls.Add(this.buCancel);
            this.pnl_buttom.ClientArea.Controls.Add(this.buOk);
            this.pnl_buttom.ClientArea.Controls.Add(this.progressBar1);
            this.tbl_layout_main.SetColumnSpan(this.pnl_buttom, 2);
            this.pnl_buttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_buttom.Location = new System.Drawing.Point(3, 373);
            this.pnl_buttom.Name = "pnl_buttom";
            this.pnl_buttom.Size = new System.Drawing.Size(982, 74);
            this.pnl_buttom.TabIndex = 2;
            // 
            // lbl_progressbar
            // 
            this.lbl_progressbar.Location = new System.Drawing.Point(86, 7);
            this.lbl_progressbar.Name = "lbl_progressbar";
            this.lbl_progressbar.Size = new System.Drawing.Size(583, 14);
            this.lbl_progressbar.TabIndex = 755;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(845, 19);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 740;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.buOk.Appearance = appearance2;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.Location = new System.Drawing.Point(709, 19);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 739;
            this.buOk.Text = "Ok (F6)";
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(85, 27);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(322, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 735;
            this.progressBar1.Text = "[Formatted]";
            // 
            // pnl_top_left
            // 
            this.pnl_top_left.ClientArea.Controls.Add(this.tbl_layout_settings);
            this.pnl_top_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_left.Location = new System.Drawing.Point(3, 3);
            this.pnl_top_left.Name = "pnl_top_left";
            this.pnl_top_left.Size = new System.Drawing.Size(488, 364);
            this.pnl_top_left.TabIndex = 0;
            // 
            // tbl_layout_settings
            // 
            this.tbl_layout_settings.ColumnCount = 2;
            this.tbl_layout_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_layout_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbl_layout_settings.Controls.Add(this.ugb_take_into_account, 0, 2);
            this.tbl_layout_settings.Controls.Add(this.ugb_settings, 1, 2);
            this.tbl_layout_settings.Controls.Add(this.ugb_existing_data, 0, 0);
            this.tbl_layout_settings.Controls.Add(this.ugb_progress, 0, 1);
            this.tbl_layout_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_settings.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_settings.Name = "tbl_layout_settings";
            this.tbl_layout_settings.RowCount = 3;
            this.tbl_layout_settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tbl_layout_settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbl_layout_settings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_settings.Size = new System.Drawing.Size(488, 364);
            this.tbl_layout_settings.TabIndex = 762;
            // 
            // ugb_take_into_account
            // 
            this.ugb_take_into_account.ContentPadding.Bottom = 3;
            this.ugb_take_into_account.ContentPadding.Left = 3;
            this.ugb_take_into_account.ContentPadding.Right = 3;
            this.ugb_take_into_account.ContentPadding.Top = 3;
            this.ugb_take_into_account.Controls.Add(this.cb_run_project_order);
            this.ugb_take_into_account.Controls.Add(this.cb_run_work_order);
            this.ugb_take_into_account.Controls.Add(this.cb_run_sales_order);
            this.ugb_take_into_account.Controls.Add(this.ultraLabel13);
            this.ugb_take_into_account.Controls.Add(this.ultraLabel12);
            this.ugb_take_into_account.Controls.Add(this.ultraLabel5);
            this.ugb_take_into_account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_take_into_account.Location = new System.Drawing.Point(3, 168);
            this.ugb_take_into_account.Name = "ugb_take_into_account";
            this.ugb_take_into_account.Size = new System.Drawing.Size(238, 193);
            this.ugb_take_into_account.TabIndex = 685;
            this.ugb_take_into_account.Text = "Medregn i beholdning";
            // 
            // cb_run_project_order
            // 
            this.cb_run_project_order.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_project_order.AutoSize = true;
            this.cb_run_project_order.Location = new System.Drawing.Point(208, 75);
            this.cb_run_project_order.Name = "cb_run_project_order";
            this.cb_run_project_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_project_order.TabIndex = 80;
            this.cb_run_project_order.Visible = false;
            // 
            // cb_run_work_order
            // 
            this.cb_run_work_order.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_work_order.AutoSize = true;
            this.cb_run_work_order.Location = new System.Drawing.Point(208, 50);
            this.cb_run_work_order.Name = "cb_run_work_order";
            this.cb_run_work_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_work_order.TabIndex = 70;
            // 
            // cb_run_sales_order
            // 
            this.cb_run_sales_order.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_sales_order.AutoSize = true;
            this.cb_run_sales_order.Location = new System.Drawing.Point(208, 25);
            this.cb_run_sales_order.Name = "cb_run_sales_order";
            this.cb_run_sales_order.Size = new System.Drawing.Size(14, 13);
            this.cb_run_sales_order.TabIndex = 50;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(13, 75);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(105, 14);
            this.ultraLabel13.TabIndex = 746;
            this.ultraLabel13.Text = "Medtag projektordre";
            this.ultraLabel13.Visible = false;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(13, 50);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel12.TabIndex = 745;
            this.ultraLabel12.Text = "Arbejdsordrelinjer";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(13, 25);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel5.TabIndex = 744;
            this.ultraLabel5.Text = "Salgsordrelinjer";
            // 
            // ugb_settings
            // 
            this.ugb_settings.ContentPadding.Bottom = 3;
            this.ugb_settings.ContentPadding.Left = 3;
            this.ugb_settings.ContentPadding.Right = 3;
            this.ugb_settings.ContentPadding.Top = 3;
            this.ugb_settings.Controls.Add(this.ultraLabel1);
            this.ugb_settings.Controls.Add(this.cb_all_products_on_sel_locations);
            this.ugb_settings.Controls.Add(this.lbl_all_products_on_sel_locations);
            this.ugb_settings.Controls.Add(this.cb_run_null);
            this.ugb_settings.Controls.Add(this.cb_not_active_products);
            this.ugb_settings.Controls.Add(this.ultraLabel14);
            this.ugb_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_settings.Location = new System.Drawing.Point(247, 168);
            this.ugb_settings.Name = "ugb_settings";
            this.ugb_settings.Size = new System.Drawing.Size(238, 193);
            this.ugb_settings.TabIndex = 755;
            this.ugb_settings.Text = "Indstillinger";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel1.TabIndex = 750;
            this.ultraLabel1.Text = "Kun aktive vare";
            // 
            // cb_all_products_on_sel_locations
            // 
            this.cb_all_products_on_sel_locations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_all_products_on_sel_locations.AutoSize = true;
            this.cb_all_products_on_sel_locations.Location = new System.Drawing.Point(208, 75);
            this.cb_all_products_on_sel_locations.Name = "cb_all_products_on_sel_locations";
            this.cb_all_products_on_sel_locations.Size = new System.Drawing.Size(14, 13);
            this.cb_all_products_on_sel_locations.TabIndex = 748;
            this.cb_all_products_on_sel_locations.Visible = false;
            this.cb_all_products_on_sel_locations.CheckedChanged += new System.EventHandler(this.cb_all_products_on_sel_locations_CheckedChanged);
            // 
            // lbl_all_products_on_sel_locations
            // 
            this.lbl_all_products_on_sel_locations.AutoSize = true;
            this.lbl_all_products_on_sel_locations.Location = new System.Drawing.Point(13, 75);
            this.lbl_all_products_on_sel_locations.Name = "lbl_all_products_on_sel_locations";
            this.lbl_all_products_on_sel_locations.Size = new System.Drawing.Size(190, 14);
            this.lbl_all_products_on_sel_locations.TabIndex = 749;
            this.lbl_all_products_on_sel_locations.Text = "Samtlige vare for hver valgte lokation";
            this.lbl_all_products_on_sel_locations.Visible = false;
            // 
            // cb_run_null
            // 
            this.cb_run_null.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_run_null.AutoSize = true;
            this.cb_run_null.Location = new System.Drawing.Point(208, 50);
            this.cb_run_null.Name = "cb_run_null";
            this.cb_run_null.Size = new System.Drawing.Size(14, 13);
            this.cb_run_null.TabIndex = 739;
            this.cb_run_null.CheckedChanged += new System.EventHandler(this.cb_run_null_CheckedChanged);
            // 
            // cb_not_active_products
            // 
            this.cb_not_active_products.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_not_active_products.AutoSize = true;
            this.cb_not_active_products.Checked = true;
            this.cb_not_active_products.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_not_active_products.Location = new System.Drawing.Point(208, 25);
            this.cb_not_active_products.Name = "cb_not_active_products";
            this.cb_not_active_products.Size = new System.Drawing.Size(14, 13);
            this.cb_not_active_products.TabIndex = 741;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(13, 50);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(160, 14);
            this.ultraLabel14.TabIndex = 747;
            this.ultraLabel14.Text = "Medtag vare med 0 beholdning";
            // 
            // ugb_existing_data
            // 
            this.tbl_layout_settings.SetColumnSpan(this.ugb_existing_data, 2);
            this.ugb_existing_data.ContentPadding.Bottom = 3;
            this.ugb_existing_data.ContentPadding.Left = 3;
            this.ugb_existing_data.ContentPadding.Right = 3;
            this.ugb_existing_data.ContentPadding.Top = 3;
            this.ugb_existing_data.Controls.Add(this.lbl_draft_01);
            this.ugb_existing_data.Controls.Add(this.cb_restore_draft);
            this.ugb_existing_data.Controls.Add(this.lbl_draft_03);
            this.ugb_existing_data.Controls.Add(this.cb_update_draft);
            this.ugb_existing_data.Controls.Add(this.lbl_draft_02);
            this.ugb_existing_data.Controls.Add(this.lbl_draft_04);
            this.ugb_existing_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_existing_data.Location = new System.Drawing.Point(3, 3);
            this.ugb_existing_data.Name = "ugb_existing_data";
            this.ugb_existing_data.Size = new System.Drawing.Size(482, 104);
            this.ugb_existing_data.TabIndex = 755;
            this.ugb_existing_data.Text = "Linjer i optællingskladde.";
            // 
            // lbl_draft_01
            // 
            this.lbl_draft_01.AutoSize = true;
            this.lbl_draft_01.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_draft_01.Location = new System.Drawing.Point(13, 25);
            this.lbl_draft_01.Name = "lbl_draft_01";
            this.lbl_draft_01.Size = new System.Drawing.Size(201, 17);
            this.lbl_draft_01.TabIndex = 746;
            this.lbl_draft_01.Text = "Der er linjer i optællingskladde.";
            // 
            // cb_restore_draft
            // 
            this.cb_restore_draft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_restore_draft.AutoSize = true;
            this.cb_restore_draft.Location = new System.Drawing.Point(452, 75);
            this.cb_restore_draft.Name = "cb_restore_draft";
            this.cb_restore_draft.Size = new System.Drawing.Size(14, 13);
            this.cb_restore_draft.TabIndex = 745;
            this.cb_restore_draft.CheckedChanged += new System.EventHandler(this.cb_restore_draft_CheckedChanged);
            // 
            // lbl_draft_03
            // 
            this.lbl_draft_03.AutoSize = true;
            this.lbl_draft_03.Location = new System.Drawing.Point(13, 75);
            this.lbl_draft_03.Name = "lbl_draft_03";
            this.lbl_draft_03.Size = new System.Drawing.Size(220, 14);
            this.lbl_draft_03.TabIndex = 744;
            this.lbl_draft_03.Text = "Slet nuværende kladde og gendan kladden";
            // 
            // cb_update_draft
            // 
            this.cb_update_draft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_update_draft.AutoSize = true;
            this.cb_update_draft.Location = new System.Drawing.Point(452, 50);
            this.cb_update_draft.Name = "cb_update_draft";
            this.cb_update_draft.Size = new System.Drawing.Size(14, 13);
            this.cb_update_draft.TabIndex = 743;
            this.cb_update_draft.CheckedChanged += new System.EventHandler(this.cb_update_draft_CheckedChanged);
            // 
            // lbl_draft_02
            // 
            this.lbl_draft_02.AutoSize = true;
            this.lbl_draft_02.Location = new System.Drawing.Point(13, 50);
            this.lbl_draft_02.Name = "lbl_draft_02";
            this.lbl_draft_02.Size = new System.Drawing.Size(290, 14);
            this.lbl_draft_02.TabIndex = 742;
            this.lbl_draft_02.Text = "Opdatere nuværende kladde med kostpris og beholdning";
            // 
            // lbl_draft_04
            // 
            this.lbl_draft_04.AutoSize = true;
            this.lbl_draft_04.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_draft_04.Location = new System.Drawing.Point(11, 42);
            this.lbl_draft_04.Name = "lbl_draft_04";
            this.lbl_draft_04.Size = new System.Drawing.Size(446, 22);
            this.lbl_draft_04.TabIndex = 747;
            this.lbl_draft_04.Text = "Der er ingen linjer i den nuværende optællingskladde.";
            this.lbl_draft_04.Visible = false;
            // 
            // ugb_progress
            // 
            this.tbl_layout_settings.SetColumnSpan(this.ugb_progress, 2);
            this.ugb_progress.ContentPadding.Bottom = 3;
            this.ugb_progress.ContentPadding.Left = 3;
            this.ugb_progress.ContentPadding.Right = 3;
            this.ugb_progress.ContentPadding.Top = 3;
            this.ugb_progress.Controls.Add(this.cb_Select_from_Query);
            this.ugb_progress.Controls.Add(this.ultraLabel8);
            this.ugb_progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_progress.Location = new System.Drawing.Point(3, 113);
            this.ugb_progress.Name = "ugb_progress";
            this.ugb_progress.Size = new System.Drawing.Size(482, 49);
            this.ugb_progress.TabIndex = 741;
            this.ugb_progress.Text = "Forløb";
            // 
            // cb_Select_from_Query
            // 
            this.cb_Select_from_Query.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Select_from_Query.AutoSize = true;
            this.cb_Select_from_Query.Location = new System.Drawing.Point(452, 22);
            this.cb_Select_from_Query.Name = "cb_Select_from_Query";
            this.cb_Select_from_Query.Size = new System.Drawing.Size(14, 13);
            this.cb_Select_from_Query.TabIndex = 743;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(13, 25);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(248, 14);
            this.ultraLabel8.TabIndex = 742;
            this.ultraLabel8.Text = "Mulighed for at udvælge enkelte vare fra en liste.";
            // 
            // pnl_top_right
            // 
            this.pnl_top_right.ClientArea.Controls.Add(this.ugb_location);
            this.pnl_top_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_right.Location = new System.Drawing.Point(497, 3);
            this.pnl_top_right.Name = "pnl_top_right";
            this.pnl_top_right.Size = new System.Drawing.Size(488, 364);
            this.pnl_top_right.TabIndex = 1;
            // 
            // ugb_location
            // 
            this.ugb_location.ContentPadding.Bottom = 3;
            this.ugb_location.ContentPadding.Left = 3;
            this.ugb_location.ContentPadding.Right = 3;
            this.ugb_location.ContentPadding.Top = 3;
            this.ugb_location.Controls.Add(this.Grid_location);
            this.ugb_location.Controls.Add(this.pnl_debitor_top);
            this.ugb_location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_location.Location = new System.Drawing.Point(0, 0);
            this.ugb_location.Name = "ugb_location";
            this.ugb_location.Size = new System.Drawing.Size(488, 364);
            this.ugb_location.TabIndex = 648;
            this.ugb_location.Text = "Lokationer";
            // 
            // Grid_location
            // 
            this.Grid_location.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.Grid_location.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_location.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_location.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_location.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_location.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_location.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_location.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_location.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_location.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_location.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_location.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_location.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.Grid_location.DisplayLayout.Override.CellPadding = 0;
            this.Grid_location.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.Grid_location.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_location.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_location.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_location.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.Grid_location.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_location.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.Grid_location.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_location.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_location.DisplayLayout.UseFixedHeaders = true;
            this.Grid_location.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_location.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Grid_location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_location.Location = new System.Drawing.Point(6, 54);
            this.Grid_location.Name = "Grid_location";
            this.Grid_location.Size = new System.Drawing.Size(476, 304);
            this.Grid_location.TabIndex = 30;
            this.Grid_location.Text = "ultraGrid1";
            this.Grid_location.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_location.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_location_InitializeLayout);
            this.Grid_location.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_location_InitializeRow);
            this.Grid_location.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.Grid_location_DoubleClickRow);
            this.Grid_location.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_location_MouseUp);
            // 
            // pnl_debitor_top
            // 
            this.pnl_debitor_top.ClientArea.Controls.Add(this.cbx_without_location);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.pnl_debitor_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_debitor_top.Location = new System.Drawing.Point(6, 19);
            this.pnl_debitor_top.Name = "pnl_debitor_top";
            this.pnl_debitor_top.Size = new System.Drawing.Size(476, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // cbx_without_location
            // 
            this.cbx_without_location.Checked = true;
            this.cbx_without_location.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_without_location.Location = new System.Drawing.Point(315, 8);
            this.cbx_without_location.Name = "cbx_without_location";
            this.cbx_without_location.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbx_without_location.Size = new System.Drawing.Size(150, 20);
            this.cbx_without_location.TabIndex = 668;
            this.cbx_without_location.Text = "Hent vare uden lokation";
            // 
            // buUnmarkAllFrom
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.buUnmarkAllFrom.Appearance = appearance3;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(39, 3);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 667;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buMarkAllFrom.Appearance = appearance4;
            this.buMarkAllFrom.Location = new System.Drawing.Point(3, 3);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 666;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // InvenRegCalculate_Fill_Panel
            // 
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.pnl_main);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(988, 450);
            this.InvenRegCalculate_Fill_Panel.TabIndex = 8;
            // 
            // InvenGetStockList_promt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 450);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InvenGetStockList_promt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optælling pr. lagersted";
            this.Load += new System.EventHandler(this.InvenGetStockList_promt_Load);
            this.Shown += new System.EventHandler(this.InvenGetStockList_promt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenGetStockList_promt_KeyDown);
            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            this.tbl_layout_main.ResumeLayout(false);
            this.pnl_buttom.ClientArea.ResumeLayout(false);
            this.pnl_buttom.ResumeLayout(false);
            this.pnl_top_left.ClientArea.ResumeLayout(false);
            this.pnl_top_left.ResumeLayout(false);
            this.tbl_layout_settings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_take_into_account)).EndInit();
            this.ugb_take_into_account.ResumeLayout(false);
            this.ugb_take_into_account.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_project_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_work_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_sales_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_settings)).EndInit();
            this.ugb_settings.ResumeLayout(false);
            this.ugb_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_all_products_on_sel_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_run_null)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_not_active_products)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_existing_data)).EndInit();
            this.ugb_existing_data.ResumeLayout(false);
            this.ugb_existing_data.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_restore_draft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_update_draft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_progress)).EndInit();
            this.ugb_progress.ResumeLayout(false);
            this.ugb_progress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Select_from_Query)).EndInit();
            this.pnl_top_right.ClientArea.ResumeLayout(false);
            this.pnl_top_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_location)).EndInit();
            this.ugb_location.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_location)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbx_without_location)).EndInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel InvenRegCalculate_Fill_Panel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_sales_order;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_work_order;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_project_order;
        private Infragistics.Win.Misc.UltraGroupBox ugb_take_into_account;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_null;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraGroupBox ugb_location;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_location;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        /// <summary>
        /// Public so code outside the form can read the draft group and its two choice boxes.
        /// </summary>
        public Infragistics.Win.Misc.UltraGroupBox ugb_existing_data;
        private Infragistics.Win.Misc.UltraLabel lbl_draft_01;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_restore_draft;
        private Infragistics.Win.Misc.UltraLabel lbl_draft_03;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_update_draft;
        private Infragistics.Win.Misc.UltraLabel lbl_draft_02;
        private Infragistics.Win.Misc.UltraGroupBox ugb_progress;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_Select_from_Query;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_not_active_products;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_main;
        private Infragistics.Win.Misc.UltraPanel pnl_top_left;
        private Infragistics.Win.Misc.UltraPanel pnl_top_right;
        private Infragistics.Win.Misc.UltraGroupBox ugb_settings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_all_products_on_sel_locations;
        private Infragistics.Win.Misc.UltraLabel lbl_all_products_on_sel_locations;
        private Infragistics.Win.Misc.UltraPanel pnl_buttom;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_settings;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lbl_draft_04;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        /// <summary>
        /// When checked, a run with no ticked location still proceeds instead of stopping with a
        /// message.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_without_location;
        private Infragistics.Win.Misc.UltraLabel lbl_progressbar;
    }
}
