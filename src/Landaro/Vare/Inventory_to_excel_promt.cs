/*
 * Asks the user which inventory locations to count and builds one product row per chosen location
 * for the caller, read from the public list_products_to_return after the dialog closes with OK. On
 * Load, GetData reads the settings and the location table and binds the locations to a grid, where
 * rows are ticked through the MakeThis column. On OK (button, F6 or Return), close_form_ok runs
 * these steps in order: fill_list_location_ids, fill_list_invenSum, fill_list_products, an
 * optional product picker, and then a product × location expansion that copies each product with
 * Copy. Any errors are gathered into one message box, and the form closes with OK only when a
 * result list was built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Functions;
using SplashScreen;
using Landaro.Utilities.Data_class.Products;
using Landaro.Utilities.Data_class.Inventory;
using System.Linq;

namespace Landaro.Vare
{
    using Vare = Landaro.Utilities.Data_class.Products.Vare;

    public partial class Inventory_to_excel_promt : Form
    {
        /// <summary>
        /// Created by close_form_ok; the catch in fill_list_products also closes and disposes it,
        /// so fill_list_products must only run after close_form_ok has assigned this field.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Loaded in GetData, where a default row is inserted if the table is empty, and then
        /// exposed through the DataSet and BindingSource below.
        /// </summary>
        private System.Data.DataTable _dtInvenRegCalculate_settings = new System.Data.DataTable();
        private System.Data.DataSet _dsInvenRegCalculate_settings = new System.Data.DataSet();
        private BindingSource _bsInvenRegCalculate_settings = new BindingSource();

        private System.Data.DataTable _dt_product = new System.Data.DataTable();
        /// <summary>
        /// Products that pass the filters in fill_list_products. The field is null after a failed
        /// load, which close_form_ok reports as an error.
        /// </summary>
        private List<Vare> list_products;
        /// <summary>
        /// Result handed to the caller: one Vare copy per product and location, holding that
        /// location's stock figures. It is rebuilt on each successful OK.
        /// </summary>
        public List<Vare> list_products_to_return;
        /// <summary>
        /// Location rows bound to Grid_location. The grid layout code expects it to hold Id and
        /// LocationName columns.
        /// </summary>
        private System.Data.DataTable _dt_locations = new System.Data.DataTable();
        /// <summary>
        /// Every InvenSum row for the active company, held in memory. The non-zero branch of
        /// fill_list_products and the expansion loop in close_form_ok both read it, so it must be
        /// filled first.
        /// </summary>
        private List<InvenSum> list_invenSum;

        private DateTime _start_date = new DateTime();
        private DateTime _end_date = new DateTime();
        /// <summary>
        /// Filled together with int_list_location_ids from the ticked grid rows. Only this string
        /// list is read when the result is built.
        /// </summary>
        private List<string> list_location_ids = new List<string>();
        private List<int> int_list_location_ids = new List<int>();

        /// <summary>
        /// Lives as long as the form and is used only by fill_list_invenSum, whereas
        /// fill_list_products opens its own short-lived context.
        /// </summary>
        private System.Data.Linq.DataContext dc_inventories = new System.Data.Linq.DataContext(GlobalVar.ConnectionString);

        /// <summary>
        /// Besides building the controls, this copies the application path into the menu cache and
        /// sets the global language prefix to "GB", which affects more than this form.
        /// </summary>
        public Inventory_to_excel_promt()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void Inventory_to_excel_promt_Load(object sender, EventArgs e)
        {
            // KeyPreview sends keys to Inventory_to_excel_promt_KeyDown before the focused control
            // gets them, so Return starts the OK path even while a grid cell has focus.
            this.KeyPreview = true;
            GetData();
        }

        private void Inventory_to_excel_promt_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 and Return go through the same path as the Ok button. F7 mirrors the Cancel
            // button.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                close_form_ok();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void Inventory_to_excel_promt_Shown(object sender, EventArgs e)
        {
        }

        private void SetLocations()
        {

        }

        /// <summary>
        /// Reads the settings, a copy of the cached Vare table and all locations over one db_conn,
        /// which is disposed at the end of the using block. Only the locations are bound to a
        /// control, as the grid's data source.
        /// </summary>
        private void GetData()
        {
            this.KeyPreview = true;
            using (db_conn _conn = new db_conn())
            {
                _dtInvenRegCalculate_settings = db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(_conn.da);
                _dt_product = GlobalVar._dsStaticVare.Tables["Vare"].Copy();
                _dt_locations = db_inven_locations_func.get_all_inven_locations(_conn.da);
                Grid_location.SetDataBinding(_dt_locations, "");
            }

            // When no settings row exists yet, a default row is built for the active company and
            // current user, with empty item range and location list, and handed to DoInsert.
            if (_dtInvenRegCalculate_settings.Rows.Count == 0)
            {
                DataRow dr = _dtInvenRegCalculate_settings.NewRow();
                dr["Company"] = GlobalVar.ActiveId;
                dr["last_run_date"] = System.DateTime.Today;
                dr["last_run_by"] = GlobalVar._CurrentUserId;
                dr["item_no_from"] = "";
                dr["item_no_to"] = "";
                dr["run_sales_order"] = false;
                dr["run_purch_order"] = false;
                dr["run_work_order"] = false;
                dr["run_project_order"] = false;
                dr["run_to_default_location"] = false;
                dr["minimize_proposal"] = false;
                dr["delete_proposal"] = true;
                dr["c_date"] = System.DateTime.Today;
                dr["c_by"] = GlobalVar._CurrentUserId;
                dr["m_date"] = System.DateTime.Today;
                dr["m_by"] = GlobalVar._CurrentUserId;
                dr["location_ids_run"] = "";
                _dtInvenRegCalculate_settings.Rows.Add(dr);
                _dtInvenRegCalculate_settings.AcceptChanges();
                ToolLib.DbFunctionsAll.DoInsert(_dtInvenRegCalculate_settings);
            }
            // The BindingSource looks the table up by the name "InvenRegCalculate_settings", so
            // this binding only resolves if the loaded table has that name.
            _dsInvenRegCalculate_settings.Tables.Add(_dtInvenRegCalculate_settings);
            _dsInvenRegCalculate_settings.AcceptChanges();
            _bsInvenRegCalculate_settings = new BindingSource();
            _bsInvenRegCalculate_settings.DataSource = _dsInvenRegCalculate_settings;
            _bsInvenRegCalculate_settings.DataMember = "InvenRegCalculate_settings";

            SetLocations();

        }

        /// <summary>
        /// Only filtered-in, non-group-by rows are read, so ticked rows hidden by the grid's filter
        /// row are left out. Both lists are cleared first, so repeated OK clicks don't pile up ids.
        /// </summary>
        private void fill_list_location_ids()
        {
            list_location_ids.Clear();
            int_list_location_ids.Clear();
            foreach (UltraGridRow _thisRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                object obj_selected = _thisRow.Cells["MakeThis"].Value;
                bool b_selected;
                // Convert.ToString turns a null or DBNull value into an empty string, which
                // TryParse rejects, so a cell that was never set counts as not ticked.
                bool.TryParse(Convert.ToString(obj_selected), out b_selected);
                if (b_selected)
                {
                    object obj_id = _thisRow.Cells["Id"].Value;
                    int n_id;
                    // A non-numeric id still goes into the string list. The int list gets 0 for
                    // it, and 0 is skipped later when rows are built.
                    int.TryParse(Convert.ToString(obj_id), out n_id);
                    list_location_ids.Add(Convert.ToString(obj_id));
                    int_list_location_ids.Add(n_id);
                }
            }
        }

        /// <summary>
        /// Picks the products to count. When the zero-stock box is ticked, all of the company's
        /// products are used. Otherwise only products that appear in list_invenSum and have
        /// non-zero inventory are used. The active-only option and the type and stock-code rule are
        /// applied to both sets.
        /// </summary>
        private void fill_list_products()
        {
            try
            {
                using (System.Data.Linq.DataContext dc_products = new System.Data.Linq.DataContext(GlobalVar.ConnectionString))
                {
                    IQueryable<Vare> query_item = null;
                    // This branch stays an IQueryable on the database, so the filters below become
                    // part of the SQL sent by ToList.
                    if (cb_run_null.Checked)
                    {
                        query_item = dc_products.GetTable<Vare>()
                                .Where(pro => pro.Company == GlobalVar.ActiveId)
                                .Select(pro_list => pro_list);
                    }
                    else
                    {
                        // Distinct item numbers from list_invenSum are sent in batches of 2000, so
                        // no single Contains list grows beyond that size. The matching products
                        // are collected in list_varer.
                        List<Vare> list_varer = new List<Vare>();
                        int itemsToSkip = 0; //The number of items that you want to skip.
                        int itemsPerPage = 2000; //The number of items per batch.
                        int countProducts = list_invenSum.Select(r => r.item_number).Distinct().Count();
                        int pageNumber = 0;//Your current page number.                   
                        // The integer division runs before the conversion, so the Round call has
                        // nothing left to round. For example, 4500 items gives 4500 / 2000 = 2,
                        // and pages 0 to 2 skip 0, 2000 and 4000. With 4000 items the value is
                        // also 2, so the third batch is empty.
                        double pageNumberDouble = Convert.ToDouble(countProducts / itemsPerPage);
                        double rest = Math.Round(pageNumberDouble, 0, MidpointRounding.AwayFromZero);
                        while (pageNumber <= rest)
                        {
                            List<String> products_in_ivensum =
                                list_invenSum.Select(r => r.item_number).Distinct()
                                .Skip(itemsToSkip)
                                .Take(itemsPerPage)
                                .ToList();
                                // Each batch is a separate database query whose item list LINQ to
                                // SQL sends as the IN values. Its results are materialised right
                                // away and added to list_varer.
                                list_varer.AddRange(
                                            dc_products.GetTable<Vare>()
                                            .Where(pro => 
                                                pro.Company == GlobalVar.ActiveId && 
                                                products_in_ivensum.Contains(pro.VareNr) && 
                                                pro.inventory != 0
                                             ).Select(pro_list => pro_list).ToList()
                                            );
                            itemsToSkip = itemsToSkip + itemsPerPage;
                            pageNumber++;
                        }
                        query_item = list_varer.AsQueryable();
                    }

                    // In the non-zero branch, query_item wraps an in-memory list, so this filter
                    // and the next one are evaluated in memory rather than in SQL.
                    if (query_item != null && cb_not_active_products.Checked) //Hvis ja tages kun aktive vare med i query
                        query_item = query_item.Where(isa => isa.is_active == true);

                    if (query_item != null) //Varer skal være VareType = 0, 4 eller 5 og Lagerkode = 1 eller 2
                    {
                        query_item = query_item.Where(w => (w.VareType == 5 || w.VareType == 0 || w.VareType == 4) && (w.Lagerkode == 1 || w.Lagerkode == 2));
                    }
                    list_products = null;
                    list_products = new List<Vare>();
                    // Runs the composed query. Any exception from it or from the earlier queries
                    // is caught below, leaving list_products null.
                    list_products = query_item.ToList();
                    try { list_products.TrimExcess();  } catch (Exception ex) { }
                }
            }
            catch (Exception ex)
            {
                // On failure the wait form is closed here, and list_products is left null so the
                // caller tells the user instead of using an earlier attempt's list.
                list_products = null;
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Inventory_to_excel_promt.cs fill_list_products (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Loads every InvenSum row of the active company, with no location filter. Narrowing to
        /// the chosen locations happens later, per product, in close_form_ok.
        /// </summary>
        private void fill_list_invenSum()
        {
            list_invenSum = dc_inventories.GetTable<InvenSum>()
                                        .Where(insum => insum.Company == GlobalVar.ActiveId)
                                        .Select(invenSum_list => invenSum_list).ToList();
        }

        /// <summary>
        /// Hides every bound column and removes it from the column chooser. It then shows only an
        /// unbound boolean MakeThis tick column at position 1 and LocationName at position 2,
        /// before the shared grid override settings are applied.
        /// </summary>
        private void Grid_location_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i_pos = 0;
            UltraGridBand band_1 = Grid_location.DisplayLayout.Bands[0];
            //skjul alle kolonner
            for (int i = 0; i <= band_1.Columns.Count - 1; i++)
            {
                band_1.Columns[i].Hidden = true;
                GridFilter.text = band_1.Columns[i];
                band_1.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            i_pos += 1;

            // 
            // MakeThis
            // 
            if (!band_1.Columns.Exists("MakeThis"))
                band_1.Columns.Add("MakeThis");

            band_1.Columns["MakeThis"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band_1.Columns["MakeThis"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band_1.Columns["MakeThis"].Header.Caption = "#";
            // MakeThis can't be edited directly. Its value changes only through Select_row,
            // reached by double-clicking a row, by the mouse-up check-box handling, or by the mark
            // and unmark buttons.
            band_1.Columns["MakeThis"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band_1.Columns["MakeThis"].DataType = typeof(System.Boolean);
            band_1.Columns["MakeThis"].MinWidth = 50;
            band_1.Columns["MakeThis"].Width = 50;
            band_1.Columns["MakeThis"].MaxWidth = 50;
            band_1.Columns["MakeThis"].Header.VisiblePosition = i_pos;
            band_1.Columns["MakeThis"].Hidden = false;
            band_1.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Center;
            i_pos += 1;

            // 
            // Lager
            // 
            band_1.Columns["LocationName"].Header.Caption = "Lokation";
            // The LocationName indexer throws if the location table has no column of that name.
            band_1.Columns["LocationName"].Width = 200;
            band_1.Columns["LocationName"].Header.VisiblePosition = i_pos;
            band_1.Columns["LocationName"].Hidden = false;
            band_1.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            Landaro.Functions.ultragrid.set_grid_override_settings(Grid_location);
        }

        /// <summary>
        /// Toggles the double-clicked row, but only when the grid has an active row with a real
        /// index. Index -1 covers special rows that are not data rows.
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
        /// A row still styled green while its MakeThis is false gets its cell colours reset and is
        /// restyled to the yellow resource. The bool cast only runs on rows already styled green,
        /// which Select_row gives only to ticked rows.
        /// </summary>
        private void Grid_location_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((string)e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green")
            {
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
        /// Acts only when the element under the mouse is a check indicator that belongs to a cell.
        /// It then toggles the grid's active row, not the row computed from the mouse position.
        /// </summary>
        private void Grid_location_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid_location.ActiveRow != null)
            {
                if (Grid_location.ActiveRow.Index != -1)
                {
                    UltraGrid grid = sender as UltraGrid;

                    Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;

                    // determine what visible element of the cell was clicked on by 
                    // casting the element parameter to a CheckIndicatorUIElement
                    //
                    if (element is CheckIndicatorUIElement)
                    {
                        // get the UltraGridCell from the CheckIndicatorUIElement  
                        //
                        UltraGridCell cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                        // only cause a recalc if a cell is actually returned from 
                        // the CheckIndicatorUIElement, indicating that the check box
                        // itself was clicked  
                        //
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
        /// Flips MakeThis and styles the row to match: green when ticked, and black on white with
        /// no style resource when unticked. It always returns true. The unboxing cast needs the
        /// cell to already hold a bool.
        /// </summary>
        private Boolean Select_row(UltraGridRow _thisRow)
        {
            Boolean _return = true;
            if ((bool)_thisRow.Cells["MakeThis"].Value == false)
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
                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = System.Drawing.Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }
            return _return;
        }

        /// <summary>
        /// Each filtered-in row is first forced to false, so the toggle in Select_row always ends
        /// at true. This ticks every visible row whatever its earlier state, and then focus moves
        /// to the filter row.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow _thisRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                _thisRow.Cells["MakeThis"].Value = false;
                Select_row(_thisRow);
            }
            Grid_location.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Same trick in reverse: each row is forced to true, so the toggle always clears it.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow _thisRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                _thisRow.Cells["MakeThis"].Value = true;
                Select_row(_thisRow);
            }
            Grid_location.Rows.FilterRow.Activate();
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            close_form_ok();
        }

        /// <summary>
        /// Runs the whole OK path: location ids, InvenSum rows and products are loaded in that
        /// order behind the wait form. The products are then optionally narrowed through a picker
        /// and expanded per location. Error text collects in string_error, and OK2Close alone
        /// decides whether the dialog closes with OK.
        /// </summary>
        private void close_form_ok()
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Samler Data... ");

            Boolean OK2Close = false;
            string string_error = "";

            _runWaitForm.settext1("Lokation liste... ");
            fill_list_location_ids();
            // With no ticked location, no data is loaded at all and only the error message
            // follows.
            if (list_location_ids.Count() <= 0)
            {
                string_error += "Der mangler at blive valgt mindest en lokation " +
                    Environment.NewLine + "eller flueben skal være sat i \"Hent vare uden lokation\"!";
            }
            else
            {
                _runWaitForm.settext1("Henter Lagerposter... ");
                // Must run before fill_list_products, whose non-zero branch reads list_invenSum
                // for its item numbers.
                fill_list_invenSum();

                // get product inveto list
                _runWaitForm.settext1("Henter produktliste... ");
                fill_list_products();
                _runWaitForm.CloseWaitForm(100);


                // A null list means fill_list_products hit an exception, not that it found no
                // products. The empty case is handled by the final else branch.
                if (list_products == null)
                    string_error += "Der opstod en fejl under hentning af produktlisten.";
                else if (list_products.Count > 0)
                {
                    if (cb_Select_from_Query.Checked)
                    {
                        // The picker gets copies of the products converted to the EF Vare type in
                        // list_1 and an empty list_2. Products are matched back by VareNr
                        // afterwards.
                        QueryForm_list _form = new QueryForm_list("VareNr");
                        _form.list_1 = CopyList.To<Landaro.Utilities.EF.Vare>(list_products);
                        _form.list_2 = new List<Landaro.Utilities.EF.Vare>();
                        _form.Name = "Vare aktiv/inaktiv";
                        _form.lbl_list1.Text = "Aktive vare";
                        _form.lbl_list2.Text = "Inaktive vare";
                        DialogResult _result = _form.ShowDialog();
                        if (_result == DialogResult.OK)
                        {
                            // Keeps only products whose VareNr ends up in the picker's list_2, so
                            // if the user confirms without moving any products, the result is
                            // empty.
                            list_products = list_products.Where(w => _form.list_2.Any(a => a.VareNr == w.VareNr)).ToList();
                            OK2Close = true;
                        }
                        else
                        {
                            // Cancelling the picker leaves the form open without a message, and
                            // the user can change settings and press OK again.
                            OK2Close = false;
                        }
                    }
                    else
                        OK2Close = true;

                    if (OK2Close)
                    {
                        // loop products
                        list_products_to_return = new List<Vare>();
                        try
                        {
                            foreach (Vare product in list_products)
                            {
                                foreach (string s in list_location_ids)
                                {
                                    int location_id;
                                    int.TryParse(s, out location_id);
                                    // Ids that fail to parse become 0 here and are skipped without
                                    // an error.
                                    if(location_id != 0)
                                    {
                                        // Each product and location pair scans the whole in-memory
                                        // list_invenSum. Count() and the foreach below each
                                        // enumerate the filter again.
                                        var insum_to_insert = list_invenSum.Where(a => a.item_number == product.VareNr && a.location_id == location_id).AsQueryable();
                                        // Example with product A having stock rows only at
                                        // location 1, and locations 1 and 2 ticked. With the
                                        // zero-stock box ticked, A gives a row with its figures at
                                        // 1 and an all-zero row at 2. With the box unticked, A
                                        // gives a row at 1 only. Several InvenSum rows for one
                                        // pair give several rows.
                                        if (cb_run_null.Checked && insum_to_insert.Count() == 0) //run was selected with null proposal.
                                        {
                                            Vare item_null = new Vare();
                                            Copy(product, item_null);
                                            item_null.Lokation = s;
                                            item_null.inventory = 0;
                                            item_null.sales_line = 0;
                                            item_null.sales_work_line = 0;
                                            item_null.sales_project_line = 0;
                                            item_null.purch_line = 0;
                                            item_null.inventory_value = 0;
                                            list_products_to_return.Add(item_null);
                                        }
                                        else
                                        {
                                            // loop invenSum > 0
                                            foreach (InvenSum insum in insum_to_insert)
                                            {
                                                // Each row is a fresh Vare that copies the product's
                                                // properties and then takes the location id and the
                                                // stock and order-line figures of this InvenSum row.
                                                Vare item = new Vare();
                                                Copy(product, item);
                                                item.Lokation = s;
                                                item.inventory = insum.inventory;
                                                item.sales_line = insum.sales_line;
                                                item.sales_work_line = insum.sales_work_line;
                                                item.sales_project_line = insum.sales_project_line;
                                                item.purch_line = insum.purch_line;
                                                item.inventory_value = insum.inventory_value;
                                                list_products_to_return.Add(item);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure in the expansion is logged, turned into a user message
                            // that includes the exception text, and keeps the form open.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenGetStockList_promt.cs close_form_ok (#submit_changes(dc_inventories))", ex, "");
                            OK2Close = false;
                            string_error += "Der opstod en fejl under indlæsning af lagerlisten." + Environment.NewLine + ex.Message;
                        }
                    }
                }
                else
                {
                    OK2Close = false;
                    if (!string.IsNullOrEmpty(string_error))
                        string_error += "\n\n";

                    string_error += "Der blev ikke fundet nogen produkter" +
                        Environment.NewLine + "Prøv igen med andre indstillinger.";
                }
            }
            // Every error raised during this call is shown in a single message box, whichever
            // branch produced it.
            if (string_error != "")
            {
                MessageBoxLandaro.Show("Vareudvælgelse!", string_error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // DialogResult is set before Close, so the caller sees OK and can read
            // list_products_to_return.
            if (OK2Close)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Shallow copy by reflection: each readable source property is written to the target
        /// property of the same name if that property exists and is writable. Reference-type values
        /// end up shared between the two objects.
        /// </summary>
        public static void Copy(Object fromObj, Object toObj)
        {
            Type fromObjType = fromObj.GetType();
            Type toObjType = toObj.GetType();

            foreach (var p in fromObjType.GetProperties())
            {
                if (p.CanRead)
                {
                    // get properties we're trying to set to, to check 
                    // if it's the right type and if it's writable.
                    var propertyName = p.Name;
                    var fromPropertyType = p.PropertyType;
                    var toProperty = toObjType.GetProperty(propertyName);
                    var toPropertyType = toProperty != null ? toProperty.PropertyType : null;

                    // There is no type check, so SetValue throws ArgumentException when a
                    // same-named property on a different target type has an incompatible type. In
                    // this form both sides are Vare, so the types match.
                    if (toProperty != null && toProperty.CanWrite)
                    {
                        var fromPropertyValue = p.GetValue(fromObj, null);
                        toProperty.SetValue(toObj, fromPropertyValue, null);
                    }
                }
            }
        }

        /// <summary>
        /// For each source property, copies the value into the first destination property with the
        /// same name whose type accepts it. For example, a string source can fill an object-typed
        /// destination, but an int source can't fill a string destination.
        /// </summary>
        public static void CopyProperties(object objSource, object objDestination)
        {
            // Iterate the Properties of the destination instance and  
            // populate them from their source counterparts  
            PropertyInfo[] destProperties = objDestination.GetType().GetProperties();
            foreach (PropertyInfo destPropertyInfo in objSource.GetType().GetProperties())
            {
                foreach (PropertyInfo destProperty in destProperties)
                {
                    // IsAssignableFrom checks that the source property's type can be stored in the
                    // destination property, and break stops at the first matching name.
                    if (destProperty.Name == destPropertyInfo.Name && destProperty.PropertyType.IsAssignableFrom(destPropertyInfo.PropertyType))
                    {
                        var val = destPropertyInfo.GetValue(objSource, null);
                        destProperty.SetValue(objDestination, destPropertyInfo.GetValue(objSource, null), null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Closes with Cancel, so list_products_to_return is not rebuilt.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

    }
}
