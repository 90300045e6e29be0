/*
 * Shows the stock position of one item number for each of its locations. GetData loads the item's
 * rows, and when there are none it inserts a zeroed row for the product's location or the default
 * location. It binds the rows through one BindingSource to the grid on the list tab and to the
 * editors on the general tab, and it sums every row into the public dec_ totals. Opening the
 * general tab runs Set_inventory_controls, which works out the available quantities for the active
 * grid row. The toolbar handler covers add, edit, save, cancel, refresh and exit, and _closeForm
 * carries the load outcome from Load and GetData to Shown.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Vare
{
    public partial class InvenSumForm : Form
    {
        /// <summary>
        /// Rows for the current item, one per location. Every GetData replaces it with a fresh
        /// table from the data layer, and save removes its location_name column before writing it
        /// back.
        /// </summary>
        DataTable _dt_invenSum = new DataTable();
        /// <summary>
        /// Recreated on each GetData so the fresh table can be added to it. A DataTable can belong
        /// to only one DataSet, so reusing the old set would fail.
        /// </summary>
        DataSet _ds_invenSum = new DataSet();
        /// <summary>
        /// Shared by the grid and the general tab editors, so the grid's current row decides what
        /// the editors show. Save reads its Current row to find the row to write.
        /// </summary>
        BindingSource _bs_invenSum = new BindingSource();
        /// <summary>
        /// Created in Load. It is closed in Load when there is no item number or an error occurs,
        /// and otherwise in Shown.
        /// </summary>
        SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// An empty value means nothing is loaded and the form closes itself in Shown.
        /// </summary>
        string _item_number = "";
        string _default_location = "";
        /// <summary>
        /// Set to true at the start of Load. GetData clears it and sets it again only when the
        /// product itself is not found. Shown closes the form while it is true.
        /// </summary>
        bool _closeForm = false;

        /// <summary>
        /// These totals cover every location row. GetData resets them to zero and re-adds all rows
        /// each time it runs. Set_inventory_controls does not read them; it uses only the active
        /// row's cells.
        /// </summary>
        public decimal dec_inventory = 0;
        public decimal dec_reserved = 0;
        public decimal dec_ordered = 0;
        public decimal dec_sales_line = 0;
        public decimal dec_sales_work_line = 0;
        public decimal dec_sales_project_line = 0;
        public decimal dec_purch_line = 0;
        public decimal dec_delivered = 0;
        public decimal dec_received = 0;
        public decimal dec_inventory_value = 0;
        public decimal dec_delivered_value = 0;
        public decimal dec_received_value = 0;
        public decimal dec_mps_line = 0;
        public decimal dec_mps_consumption = 0;


        /// <summary>
        /// The item number and location come in through the constructor, and Load uses the item
        /// number to fetch data. CreateTab builds the toolbar for this form's Name. The ToolClick
        /// handler depends on that toolbar having tools keyed add, edit, save, cancel, refresh and
        /// exitform.
        /// </summary>
        public InvenSumForm(string _item_number_parm, string _default_location_parm)
        {
            InitializeComponent();
            // Copies the application path into the menu cache, and sets the global language
            // prefix, before CreateTab builds the toolbar.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            _item_number = _item_number_parm;
            _default_location = _default_location_parm;
        }

        private void InvenSum_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before the focused control, so InvenSum_KeyDown can
            // run the shared shortcuts from anywhere on the form.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
            // Closing is the default outcome. Only a GetData call that finds the product, or its
            // rows, leaves the flag false.
            _closeForm = true;

            // Loads the inventory settings. GetData falls back to their default_location when the
            // product row has no usable location.
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            #region Waitform
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName,
                        "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Lagerlokationer ]..", 500);
            #endregion Waitform

            // Applies the shared decimal formatting to every numeric editor in both group boxes.
            tools.format_ultra_numric_editor_decimal(gb_inventory, false);
            tools.format_ultra_numric_editor_decimal(gb_inven_sum, false);

            try
            {

                // Fills the coverage type combo from the coverage_type enum, showing Description
                // and storing ID. The binding added later in GetData overwrites the initial index
                // 0 with the row's stored coverage_type.
                coverage_type _enum = new coverage_type();
                DataTable dt = Landaro.Utilities.SystemEnums.EnumToDataTable(_enum.GetType());
                cb_type.DataSource = dt;
                cb_type.DisplayMember = "Description";
                cb_type.ValueMember = "ID";
                cb_type.SelectedIndex = 0;

                // With no item number there is nothing to load. The wait form is closed here and
                // Shown then closes the form, because _closeForm is still true.
                if (_item_number != "")
                {
                    GetData(0, false);
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _closeForm = true;
                }
            }
            catch
            {
                // Any exception from the combo setup or from GetData ends up here. The wait form
                // is closed and the form is flagged so that Shown closes it.
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                _closeForm = true;
            }
        }

        private void InvenSum_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the key event to the shared shortcut handler. No key
            // handling happens locally.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        private void InvenSum_Shown(object sender, EventArgs e)
        {
            // When Load or GetData flagged the form for closing, it closes as soon as it is shown.
            // Otherwise the wait form left open after a successful load is closed here.
            if (_closeForm)
            {
                this.Close();
            }
            else
            {
                #region Waitform
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion Waitform
            }
        }

        /// <summary>
        /// Reloads the item's rows and rebinds the grid and editors, then activates row _thisRow,
        /// or row 0 if that index does not exist. When _update is true, the item's summary is first
        /// rebuilt through the module function and the rows are read again.
        /// </summary>
        private void GetData(int _thisRow, bool _update)
        {
            _closeForm = false;
            // A new DataSet and BindingSource are needed because the fresh table cannot join the
            // old set.
            _ds_invenSum = new DataSet();
            _bs_invenSum = new BindingSource();
            // Removes the old bindings from both group boxes. WinForms throws when a control
            // property is bound twice, so the DataBindings.Add calls below would fail on a second
            // GetData without this.
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_inven_sum);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_inventory);

            // -1 means no location chosen yet. If TryParse fails it overwrites this with 0, and
            // both values fail the "> 0" tests below.
            int location_id = -1;

            #region get inventory
            using (DAL.db_conn db = new DAL.db_conn())
            {
                _dt_invenSum = DAL.db_inven_sum_func.get_inven_sum_list(db.da, _item_number);
                // With no rows, the code looks up the product. If it exists, a zeroed row is
                // inserted for its location, and if the product is missing the form is flagged to
                // close. When neither the product nor the settings give a positive location,
                // nothing is inserted and the grid stays empty.
                if (_dt_invenSum.Rows.Count == 0)
                {
                    #region no record, please create default location
                    DataTable dt_product = DAL.db_products_func.get_product_by_product_no(_item_number, true, db.da);
                    if (dt_product.Rows.Count > 0)
                    {
                        // A blank or non-numeric Lokation parses to 0. That fails the test below,
                        // so the settings default is used instead; for example, Lokation "" with
                        // default_location 4 inserts a row for location 4.
                        int.TryParse(dt_product.Rows[0]["Lokation"].ToString(), out location_id);
                        if (!(location_id > 0))
                        {
                            location_id = inventory_settings.default_location;
                        }
                        if (location_id > 0)
                        {
                            // Looks up location_name case-insensitively and drops it before the
                            // insert, as the add tool does. The reload after the insert brings the
                            // column back.
                            bool dt_add_location_has_column = false;
                            foreach (DataColumn dc in _dt_invenSum.Columns)
                            {
                                if (dc.ColumnName.ToLower() == "location_name")
                                {
                                    dt_add_location_has_column = true;
                                    break;
                                }
                            }
                            if (dt_add_location_has_column)
                            {
                                _dt_invenSum.Columns.Remove("location_name");
                                _dt_invenSum.AcceptChanges();
                            }

                            // The new row starts with every quantity and value at zero, coverage
                            // type and period at 0, and the creation and modification fields set
                            // to the current user and time.
                            DataRow dr_add = _dt_invenSum.NewRow();
                            dr_add["Company"] = GlobalVar.ActiveId;
                            dr_add["item_number"] = _item_number;
                            dr_add["location_id"] = location_id;
                            dr_add["inventory"] = 0.00m;
                            dr_add["reserved"] = 0.00m;
                            dr_add["ordered"] = 0.00m;
                            dr_add["delivered"] = 0.00m;
                            dr_add["received"] = 0.00m;

                            dr_add["sales_line"] = 0.00m;
                            dr_add["purch_line"] = 0.00m;
                            dr_add["sales_work_line"] = 0.00m;
                            dr_add["sales_project_line"] = 0.00m;

                            dr_add["inventory_value"] = 0.00m;
                            dr_add["delivered_value"] = 0.00m;
                            dr_add["received_value"] = 0.00m;
                            dr_add["mps_line"] = 0.00m;
                            dr_add["mps_consumption"] = 0.00m;

                            dr_add["coverage_type"] = 0;
                            dr_add["period"] = 0;
                            dr_add["minimum"] = 0.00m;
                            dr_add["maximum"] = 0.00m;

                            dr_add["c_date"] = System.DateTime.Now;
                            dr_add["c_by"] = GlobalVar._CurrentUserId;
                            dr_add["m_date"] = System.DateTime.Now;
                            dr_add["m_by"] = GlobalVar._CurrentUserId;

                            _dt_invenSum.Rows.Add(dr_add);
                            // The table was empty, so the new row sits at index 0, and that is the
                            // index passed to DoInsert.
                            _dt_invenSum.AcceptChanges();
                            int x = ToolLib.DbFunctionsAll.DoInsert(_dt_invenSum, 0, 1, true);

                            // Reads the rows again so the grid gets the stored row together with
                            // its location_name.
                            _dt_invenSum = DAL.db_inven_sum_func.get_inven_sum_list(db.da, _item_number);
                        }
                    }
                    else
                    {
                        _closeForm = true;
                    }
                    #endregion no record, please create default location
                }

                // The module function is given the item_number read back from the first row, and
                // the rows are then reloaded to show its result. When there are no rows, the
                // refresh only reloads.
                if (_update)
                {
                    if (_dt_invenSum.Rows.Count > 0)
                    {
                        string _item_no = "";
                        _item_no = _dt_invenSum.Rows[0]["item_number"].ToString();
                        module_functions.update_invensum_from_inven_transactions_one_product(_item_no, db.da, true);
                        _dt_invenSum = DAL.db_inven_sum_func.get_inven_sum_list(db.da, _item_number);
                    }
                }

                // Resets the totals before summing, so repeated calls do not build on earlier
                // results. For example, two locations with inventory 5 and 3 give dec_inventory 8.
                dec_inventory = dec_reserved = dec_ordered = dec_sales_line = dec_sales_work_line = dec_sales_project_line = dec_purch_line = 0;
                dec_delivered = dec_received = dec_inventory_value = dec_delivered_value = dec_received_value = dec_mps_line = dec_mps_consumption = 0;
                foreach (DataRow dr_update in _dt_invenSum.Rows)
                {
                    // Each cell is parsed from its string form with decimal.Parse rather than
                    // TryParse.
                    dec_inventory += decimal.Parse(dr_update["inventory"].ToString());
                    dec_reserved += decimal.Parse(dr_update["reserved"].ToString());
                    dec_ordered += decimal.Parse(dr_update["ordered"].ToString());
                    dec_sales_line += decimal.Parse(dr_update["sales_line"].ToString());
                    dec_sales_work_line += decimal.Parse(dr_update["sales_work_line"].ToString());
                    dec_sales_project_line += decimal.Parse(dr_update["sales_project_line"].ToString());
                    dec_purch_line += decimal.Parse(dr_update["purch_line"].ToString());
                    dec_delivered += decimal.Parse(dr_update["delivered"].ToString());
                    dec_received += decimal.Parse(dr_update["received"].ToString());
                    dec_inventory_value += decimal.Parse(dr_update["inventory_value"].ToString());
                    dec_delivered_value += decimal.Parse(dr_update["delivered_value"].ToString());
                    dec_received_value += decimal.Parse(dr_update["received_value"].ToString());
                    dec_mps_line += decimal.Parse(dr_update["mps_line"].ToString());
                    dec_mps_consumption += decimal.Parse(dr_update["mps_consumption"].ToString());
                }
            }
            #endregion get inventory

            // The table is always the one just returned by get_inven_sum_list in this call, so it
            // belongs to no other DataSet yet.
            _ds_invenSum.Tables.Add(_dt_invenSum);
            _ds_invenSum.AcceptChanges();
            _bs_invenSum.DataSource = _ds_invenSum;
            // Binding by table name requires the loaded table to be named InvenSum.
            _bs_invenSum.DataMember = "InvenSum";

            // Clearing the data source first forces a full rebind, which raises InitializeLayout
            // and rebuilds the column setup.
            grid_inven_sum.DataSource = null;
            grid_inven_sum.SetDataBinding(_bs_invenSum, "");

            tbx_location_name.DataBindings.Add("Text", _bs_invenSum, "location_name");

            // ReadValue pushes the current row's value into the combo at once. For cb_type this
            // raises ValueChanged, and enabel_controls runs as a result.
            cb_type.DataBindings.Add("Value", _bs_invenSum, "coverage_type").ReadValue();
            cb_period.DataBindings.Add("Value", _bs_invenSum, "period").ReadValue();
            tbx_minimum.DataBindings.Add("Value", _bs_invenSum, "minimum"); ;
            tbx_maximum.DataBindings.Add("Value", _bs_invenSum, "maximum"); ;

            grid_inven_sum.Selected.Rows.Clear();
            grid_inven_sum.ActiveRow = null;
            // The requested row is reselected when it exists. For example, with 3 rows and
            // _thisRow 5, row 0 is chosen instead, and with no rows nothing is activated.
            if (grid_inven_sum.Rows.Count > _thisRow)
            {
                grid_inven_sum.Rows[_thisRow].Activate();
                grid_inven_sum.Rows[_thisRow].Selected = true;
            }
            else if (grid_inven_sum.Rows.Count > 0)
            {
                this.grid_inven_sum.Rows[0].Activate();
                this.grid_inven_sum.Rows[0].Selected = true;
            }
            grid_inven_sum.Focus();
        }

        /// <summary>
        /// Fills the read-only general tab fields from the active grid row. Reserved, sales lines,
        /// MPS consumption and delivered are shown negated. Cells that fail to parse count as 0.
        /// </summary>
        private void Set_inventory_controls()
        {
            if (grid_inven_sum.ActiveRow != null)
            {
                // Skips rows that report index -1 and so have no position among the data rows.
                if (!(grid_inven_sum.ActiveRow.Index == -1))
                {
                    decimal _inventory = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["inventory"].Value.ToString(), out _inventory);

                    decimal _reserved = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["reserved"].Value.ToString(), out _reserved);

                    decimal _ordered = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["ordered"].Value.ToString(), out _ordered);

                    decimal _sales_line = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["sales_line"].Value.ToString(), out _sales_line);
                    decimal _sales_work_line = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["sales_work_line"].Value.ToString(), out _sales_work_line);
                    decimal _sales_project_line = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["sales_project_line"].Value.ToString(), out _sales_project_line);

                    decimal _purch_line = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["purch_line"].Value.ToString(), out _purch_line);

                    decimal _delivered = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["delivered"].Value.ToString(), out _delivered);

                    decimal _received = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["received"].Value.ToString(), out _received);

                    decimal _inventory_value = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["inventory_value"].Value.ToString(), out _inventory_value);
                    decimal _delivered_value = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["delivered_value"].Value.ToString(), out _delivered_value);
                    decimal _received_value = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["received_value"].Value.ToString(), out _received_value);

                    decimal _mps_line = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["mps_line"].Value.ToString(), out _mps_line);

                    decimal _mps_consumption = 0;
                    decimal.TryParse(grid_inven_sum.ActiveRow.Cells["mps_consumption"].Value.ToString(), out _mps_consumption);

                    tbx_inventory.Value = _inventory;

                    tbx_reserved.Value = (_reserved * -1);

                    tbx_ordered.Value = _ordered;

                    // First available quantity = inventory - reserved + ordered. For example, 100
                    // - 20 + 10 = 90.
                    decimal disponsible_1 = (_inventory - _reserved);
                    disponsible_1 = disponsible_1 + _ordered;

                    tbx_disponible_01.Value = disponsible_1;

                    tbx_sales_line.Value = (_sales_line * -1);
                    tbx_sales_work_line.Value = (_sales_work_line * -1);
                    tbx_sales_project_line.Value = (_sales_project_line * -1);
                    tbx_mps_consumption.Value = (_mps_consumption * -1);

                    decimal _disponsible_2 = disponsible_1;
                    // Subtracting the negated sum is the same as adding the three sales line
                    // values. With 5, 3 and 2, the example's 90 becomes 100. MPS consumption is
                    // displayed but is not part of this or the next total.
                    _disponsible_2 = _disponsible_2 - ((_sales_line + _sales_work_line + _sales_project_line) * -1);

                    tbx_disponible_02.Value = _disponsible_2;

                    tbx_purch_line.Value = _purch_line;
                    tbx_mps_line.Value = _mps_line;

                    decimal _disponsible_3 = _disponsible_2;
                    // Third available quantity = second + purch_line + mps_line. For example, 100
                    // + 15 + 5 = 120.
                    _disponsible_3 = _disponsible_3 + _purch_line + _mps_line;

                    tbx_disponible_03.Value = _disponsible_3;

                    tbx_delivered.Value = (_delivered * -1);
                    tbx_received.Value = _received;

                    tbx_inventory_value.Value = _inventory_value;
                    tbx_delivered_value.Value = _delivered_value;
                    tbx_received_value.Value = _received_value;
                }
            }
        }

        #region grid methods

        /// <summary>
        /// Runs on every rebind. It hides all columns and then shows eleven of them in a fixed
        /// order, each with a caption, width, alignment and number format.
        /// </summary>
        private void grid_inven_sum_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _colIndx = 0;

            grid_inven_sum.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_inven_sum.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Every column starts hidden, so any column added to the data only shows up if it is
            // set visible below.
            for (int a = 0; a <= band.Columns.Count - 1; a++)
            {
                band.Columns[a].Hidden = true;
                GridFilter.@default = band.Columns[a];
            }
            // Visible positions start at 1, so location_name comes first and each following block
            // takes the next number.
            _colIndx = _colIndx + 1;

            // location_name is added as an empty unbound column when the table lacks it. The other
            // columns are looked up by name without that check, so the loaded table must contain
            // each of them.
            if (!band.Columns.Exists("location_name")) band.Columns.Add("location_name");
            band.Columns["location_name"].Header.Caption = "Lokation";
            band.Columns["location_name"].Width = 100;
            band.Columns["location_name"].Header.VisiblePosition = _colIndx;
            band.Columns["location_name"].Hidden = false;
            band.Columns["location_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _colIndx = _colIndx + 1;

            band.Columns["inventory"].Header.Caption = "Beholdning";
            band.Columns["inventory"].Width = 90;
            band.Columns["inventory"].Header.VisiblePosition = _colIndx;
            band.Columns["inventory"].Hidden = false;
            band.Columns["inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["inventory_value"].Header.Caption = "B.Værdi";
            band.Columns["inventory_value"].Width = 100;
            band.Columns["inventory_value"].Header.VisiblePosition = _colIndx;
            band.Columns["inventory_value"].Hidden = false;
            band.Columns["inventory_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["sales_line"].Header.Caption = "S.Linje";
            band.Columns["sales_line"].Width = 90;
            band.Columns["sales_line"].Header.VisiblePosition = _colIndx;
            band.Columns["sales_line"].Hidden = false;
            band.Columns["sales_line"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["purch_line"].Header.Caption = "K.Linje";
            band.Columns["purch_line"].Width = 90;
            band.Columns["purch_line"].Header.VisiblePosition = _colIndx;
            band.Columns["purch_line"].Hidden = false;
            band.Columns["purch_line"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["reserved"].Header.Caption = "Reserveret";
            band.Columns["reserved"].Width = 90;
            band.Columns["reserved"].Header.VisiblePosition = _colIndx;
            band.Columns["reserved"].Hidden = false;
            band.Columns["reserved"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["received"].Header.Caption = "Modtaget";
            band.Columns["received"].Width = 90;
            band.Columns["received"].Header.VisiblePosition = _colIndx;
            band.Columns["received"].Hidden = false;
            band.Columns["received"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["received_value"].Header.Caption = "M.Værdi";
            band.Columns["received_value"].Width = 100;
            band.Columns["received_value"].Header.VisiblePosition = _colIndx;
            band.Columns["received_value"].Hidden = false;
            band.Columns["received_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["ordered"].Header.Caption = "Bestilt";
            band.Columns["ordered"].Width = 90;
            band.Columns["ordered"].Header.VisiblePosition = _colIndx;
            band.Columns["ordered"].Hidden = false;
            band.Columns["ordered"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["delivered"].Header.Caption = "Leveret";
            band.Columns["delivered"].Width = 90;
            band.Columns["delivered"].Header.VisiblePosition = _colIndx;
            band.Columns["delivered"].Hidden = false;
            band.Columns["delivered"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _colIndx = _colIndx + 1;

            band.Columns["delivered_value"].Header.Caption = "L.Værdi";
            band.Columns["delivered_value"].Width = 100;
            band.Columns["delivered_value"].Header.VisiblePosition = _colIndx;
            band.Columns["delivered_value"].Hidden = false;
            band.Columns["delivered_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Quantity columns get two decimals and value columns get currency formatting.
            GridValues.amount_2_decimal_column(band.Columns["inventory"]);
            GridValues.currency_column(band.Columns["inventory_value"]);
            GridValues.amount_2_decimal_column(band.Columns["sales_line"]);
            GridValues.amount_2_decimal_column(band.Columns["purch_line"]);
            GridValues.amount_2_decimal_column(band.Columns["reserved"]);
            GridValues.amount_2_decimal_column(band.Columns["received"]);
            GridValues.currency_column(band.Columns["received_value"]);
            GridValues.amount_2_decimal_column(band.Columns["ordered"]);
            GridValues.amount_2_decimal_column(band.Columns["delivered"]);
            GridValues.currency_column(band.Columns["delivered_value"]);

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Replaces the designer's CellSelect with RowSelect, so a click selects the whole
            // single row.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(grid_inven_sum, true, true, true, false);
        }

        #endregion grid methods

        #region ultraToolbarsManager1
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are lowercased before matching. Any key not listed falls through and does
            // nothing.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    #region add
                    using (DAL.db_conn db = new DAL.db_conn())
                    {
                        // Puts the toolbar into its editing state while the location dialog is
                        // open. The same six tools are restored below, whatever the user chose.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                        // Only locations the item does not have yet are offered. When there are
                        // none, no dialog opens and only the toolbar is restored.
                        DataTable dt_add_location = DAL.db_inven_locations_func.get_not_added_inven_locations(_item_number, db.da);
                        if (dt_add_location.Rows.Count == 0)
                        {

                        }
                        else
                        {
                            using (Functions.InvenLocation_add_prompt Item_add_from_ProductCard_prompt = new Functions.InvenLocation_add_prompt())
                            {
                                Item_add_from_ProductCard_prompt.dt_add_location = dt_add_location;
                                Item_add_from_ProductCard_prompt.Text = "Tilføj et lagersted til vare: " + _item_number;
                                DialogResult res = Item_add_from_ProductCard_prompt.ShowDialog();
                                if (res == DialogResult.OK)
                                {
                                    int location_id = -1;
                                    // A null selection leaves location_id at -1, and an unparsable
                                    // one sets it to 0. Either way nothing is inserted.
                                    if (Item_add_from_ProductCard_prompt.cb_locations.Value != null) int.TryParse(Item_add_from_ProductCard_prompt.cb_locations.Value.ToString(), out location_id);
                                    if (location_id > 0)
                                    {
                                        bool dt_add_location_has_column = false;
                                        // Clone copies only the schema, so the new row is the
                                        // single row at index 0 for DoInsert, and _dt_invenSum
                                        // itself is left unchanged.
                                        DataTable dt_add_location_clone = _dt_invenSum.Clone();
                                        foreach (DataColumn dc in dt_add_location_clone.Columns)
                                        {
                                            if (dc.ColumnName.ToLower() == "location_name")
                                            {
                                                dt_add_location_has_column = true;
                                                break;
                                            }
                                        }
                                        if (dt_add_location_has_column)
                                        {
                                            dt_add_location_clone.Columns.Remove("location_name");
                                            dt_add_location_clone.AcceptChanges();
                                        }

                                        DataRow dr_add = dt_add_location_clone.NewRow();
                                        dr_add["Company"] = GlobalVar.ActiveId;
                                        dr_add["item_number"] = _item_number;
                                        dr_add["location_id"] = location_id;
                                        dr_add["inventory"] = 0.00m;
                                        dr_add["reserved"] = 0.00m;
                                        dr_add["ordered"] = 0.00m;
                                        dr_add["delivered"] = 0.00m;
                                        dr_add["received"] = 0.00m;

                                        dr_add["sales_line"] = 0.00m;
                                        dr_add["purch_line"] = 0.00m;
                                        dr_add["sales_work_line"] = 0.00m;
                                        dr_add["sales_project_line"] = 0.00m;

                                        dr_add["inventory_value"] = 0.00m;
                                        dr_add["delivered_value"] = 0.00m;
                                        dr_add["received_value"] = 0.00m;
                                        dr_add["mps_line"] = 0.00m;
                                        dr_add["mps_consumption"] = 0.00m;

                                        dr_add["coverage_type"] = 0;
                                        dr_add["period"] = 0;
                                        dr_add["minimum"] = 0.00m;
                                        dr_add["maximum"] = 0.00m;

                                        dr_add["c_date"] = System.DateTime.Now;
                                        dr_add["c_by"] = GlobalVar._CurrentUserId;
                                        dr_add["m_date"] = System.DateTime.Now;
                                        dr_add["m_by"] = GlobalVar._CurrentUserId;

                                        dt_add_location_clone.Rows.Add(dr_add);
                                        dt_add_location_clone.AcceptChanges();
                                        ToolLib.DbFunctionsAll.DoInsert(dt_add_location_clone, 0, 1, true);
                                        // Reloads so the grid shows the new location's stored row,
                                        // with the first row selected.
                                        GetData(0, false);
                                    }
                                }
                                Item_add_from_ProductCard_prompt.Dispose();
                            }
                        }
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                    }
                    #endregion add
                    break;
                case "edit":
                    #region edit
                    // Puts the toolbar into edit state until save or cancel is clicked.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

                    // The general group gets "enable" and the inventory group gets the empty value
                    // that save and cancel also use to reset both groups.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inven_sum, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");

                    // Runs after the group is enabled, so its per-type settings for the period,
                    // minimum and maximum editors are applied last. The location name then stays
                    // disabled.
                    enabel_controls();
                    tbx_location_name.Enabled = false;

                    this.Refresh();
                    // Moves to the Generelt tab, index 1, and disables the Liste tab, so the grid
                    // cannot be reached until save or cancel.
                    if (tc_inven_sum.SelectedTab.Index == 0)
                    {
                        tc_inven_sum.SelectedTab = tc_inven_sum.Tabs[1];
                        tc_inven_sum.ActiveTab = tc_inven_sum.Tabs[1];
                    }
                    tc_inven_sum.Tabs[0].Enabled = false;
                    #endregion edit
                    break;
                case "save":
                    #region save
                    // Moving focus to the tab control lets the editor being typed in validate and
                    // push its value into the bound row before the write.
                    tc_inven_sum.Focus();
                    cb_period.Enabled = true;
                    tbx_minimum.Enabled = true;
                    tbx_maximum.Enabled = true;
                    
                    // Finds the bound row's index in the table, and DoUpdate writes that row keyed
                    // on Id.
                    DataRow _thisRow = ((DataRowView)_bs_invenSum.Current).Row;
                    int _rowIndex = _dt_invenSum.Rows.IndexOf(_thisRow);

                    // location_name is dropped before the update, so it is not sent with the row.
                    if (_dt_invenSum.Columns.Contains("location_name")) 
                    {
                         _dt_invenSum.Columns.Remove("location_name");
                    }
                    int x = ToolLib.DbFunctionsAll.DoUpdate(_dt_invenSum, _rowIndex, 1, true, "Id");

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inven_sum, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");
                    tc_inven_sum.Tabs[0].Enabled = true;

                    // Reloads and reselects the same grid position. The Liste tab is re-enabled
                    // just above and becomes the selected tab again.
                    GetData(grid_inven_sum.ActiveRow.Index, false);

                    if (tc_inven_sum.SelectedTab.Index != 0)
                    {
                        tc_inven_sum.SelectedTab = tc_inven_sum.Tabs[0];
                        tc_inven_sum.ActiveTab = tc_inven_sum.Tabs[0];
                    }
                    this.Refresh();
                    #endregion save
                    break;
                case "cancel":
                    #region cancel
                    // Passes the binding source, dataset and table name to the shared cancel
                    // helper. The code then restores the same toolbar, group and tab state as
                    // save, but does not reload.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_invenSum, _ds_invenSum, "InvenSum", 1, true, "id");
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inven_sum, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_inventory, "");

                    tc_inven_sum.Tabs[0].Enabled = true;
                    if (tc_inven_sum.SelectedTab.Index != 0)
                    {
                        tc_inven_sum.SelectedTab = tc_inven_sum.Tabs[0];
                        tc_inven_sum.ActiveTab = tc_inven_sum.Tabs[0];
                    }
                    this.Refresh();
                    #endregion cancel
                    break;
                case "refresh":
                    #region refresh
                    // Rebuilds the item's summary before reloading, and then selects the first
                    // row.
                    GetData(0, true);
                    #endregion refresh
                    break;
                case "exitform":
                    #region exitform
                    this.Close();
                    #endregion exitform
                    break;
            }



        }

        #endregion ultraToolbarsManager1

        private void tc_inven_sum_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Only switching to Generelt, index 1, refills the computed fields, so each visit
            // shows the row that is active in the grid at that moment.
            if (tc_inven_sum.SelectedTab.Index == 1)
                Set_inventory_controls();
        }

        private void cb_type_ValueChanged(object sender, EventArgs e)
        {
            // Runs whenever the value changes, including when the binding sets it during GetData.
            // Enabled states therefore follow the bound row even outside edit mode.
            enabel_controls();
        }

        private void enabel_controls()
        {
            // Compares the value's string form. Type 2 enables only period, type 3 enables only
            // minimum and maximum, and any other type disables all three.
            if (cb_type.Value.ToString() == "2")
            {
                cb_period.Enabled = true;
                tbx_minimum.Enabled = false;
                tbx_maximum.Enabled = false;
            }
            else if (cb_type.Value.ToString() == "3")
            {
                cb_period.Enabled = false;
                tbx_minimum.Enabled = true;
                tbx_maximum.Enabled = true;
            }
            else
            {
                cb_period.Enabled = false;
                tbx_minimum.Enabled = false;
                tbx_maximum.Enabled = false;
            }
        }

        private void grid_inven_sum_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {

        }

        private void grid_inven_sum_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Opens the Generelt tab. The tab change then raises SelectedTabChanged, which fills
            // the fields for the double-clicked row, and when that tab is already selected nothing
            // changes.
            if (tc_inven_sum.SelectedTab.Index != 1)
            {
                tc_inven_sum.SelectedTab = tc_inven_sum.Tabs[1];
                tc_inven_sum.ActiveTab = tc_inven_sum.Tabs[1];
            }

        }
    }
}
