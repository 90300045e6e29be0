/*
 * Keeps a template of stock-summary rows (company 500, location 500) and uses it to set up new
 * stock locations. On Load, GetData reads the stored template into _dt_inven_sum_default, which is
 * bound to grid_default_inven_sum, and fills the location and coverage-type combos. The user can
 * import a semicolon CSV into grid_default_csv_file and copy it into the template, save the
 * template back to the database, or apply it to the location picked in cb_inven_locations.
 * Applying creates zero stock rows, books inventory journal lines and then updates stock sums and
 * product data. The field grid points to the template grid, so the journal-line helpers and the
 * toolbar booking path all work on that grid and on _dsInvenJourEntries.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using System.Linq;
using Landaro.DAL;
using Landaro.BusinessLogic;

namespace Landaro.Vare
{
    public partial class InvenLocationDefault : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by set_last_row_values from the last real row's date cell. It falls back to today's
        /// date when parsing leaves it at DateTime.MinValue.
        /// </summary>
        private DateTime last_row_date;
        /// <summary>
        /// Working copy of the template rows behind grid_default_inven_sum. GetData and the CSV
        /// copy button replace or refill it, the save button inserts it row by row, and the apply
        /// button turns it into a list. A failed CSV copy swaps in a new instance, so any code
        /// holding a reference to it must re-read this field.
        /// </summary>
        private DataTable _dt_inven_sum_default = new DataTable();
        /// <summary>
        /// Snapshot of the template rows already stored for company 500 / location 500, read when
        /// Save is pressed. It decides whether to ask before overwriting and is the source table
        /// for the delete.
        /// </summary>
        private DataTable _dt_inven_sum_default_saved_db = new DataTable();

        private DataTable _dtInvenJourName = new DataTable();
        private DataSet _dsInvenJourName = new DataSet();
        private BindingSource _bsInvenJourName = new BindingSource();

        /// <summary>
        /// Journal-line table, held inside _dsInvenJourEntries under lines_tbl_name.
        /// DeleteKey_Pressed finds the DataRow to delete through _bsInvenJourEntries.Current, so
        /// the binding source's position must follow the grid's active row.
        /// </summary>
        private DataTable _dtInvenJourEntries = new DataTable();
        private DataSet _dsInvenJourEntries = new DataSet();
        private BindingSource _bsInvenJourEntries = new BindingSource();

        /// <summary>
        /// Key used to look up the line table in _dsInvenJourEntries. calc_total_of_journal uses
        /// the literal "InvenJourEntries" instead, so the two must stay equal.
        /// </summary>
        private readonly string lines_tbl_name = "InvenJourEntries";
        private DataTable _dtInvenLocation = new DataTable();
        private DataTable _dtVare = new DataTable();
        private DataTable _dtNummerSerie = new DataTable();

        private bool RowMoved = false;
        private int _currentrecord = 0;
        /// <summary>
        /// Captured once when the form is built. ValidateDataCellInGrid uses its day, month and
        /// year to fill blank parts of a masked date, and uses the whole value when the typed text
        /// still cannot be parsed.
        /// </summary>
        private DateTime Addrow_date = DateTime.Now;
        private Utilities.Inven_jour_entries_line_action _Inven_jour_entries_line_action = new Utilities.Inven_jour_entries_line_action();
        private DataTable _dt_inven_jour_entries_line_action = new DataTable();
        /// <summary>
        /// Passed as the flag argument to get_product_by_no in both product lookups. It is false
        /// unless changed elsewhere.
        /// </summary>
        private bool _product_active_if_not_active = false;

        /// <summary>
        /// Filled by bu_create_inven_sum_Click from _dt_inven_sum_default through
        /// Helper.DataTableToList; the filtered copy made from it drives the apply run.
        /// </summary>
        private System.Collections.Generic.List<Utilities.inven_sum.invensum> _inven_sum_default_list = new System.Collections.Generic.List<Utilities.inven_sum.invensum>();

        int Posteringslistenr = 0;
        /// <summary>
        /// Alias set in the constructor to grid_default_inven_sum. set_last_row_values, the
        /// validators, InsertNewRowIntoGrid, DeleteKey_Pressed and the toolbar booking path all
        /// read rows through this field.
        /// </summary>
        UltraGrid grid = null;
        private int last_row_annex_no = 0;
        private bool _is_counting_jornal = false;
        /// <summary>
        /// Journal id passed to booking, to line and journal deletion, and written into new line
        /// rows as inven_jour_id.
        /// </summary>
        public int current_id;
        /// <summary>
        /// Journal settings object. InsertNewRowIntoGrid and set_last_row_values read and raise
        /// annex_current, and booking reads Keep; all of them use it without a null check, so it
        /// must be set before they run.
        /// </summary>
        private inventory_journal_ IJ_settings;

        /// <summary>
        /// InitializeComponent must run first, because CreateTab is handed ultraToolbarsManager1
        /// and the grid alias needs the created control. The menu library gets its application path
        /// from the global cache before the ribbon tab named after this.Name is built.
        /// LanguagePriFix is set on the shared GlobalCache singleton, so the "GB" prefix applies to
        /// every screen that reads it afterwards.
        /// </summary>
        public InvenLocationDefault()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            grid = grid_default_inven_sum;
        }

        /// <summary>
        /// Shared wait-form field. Every long-running handler creates a new instance, shows it,
        /// sets its text, then closes and disposes it on each exit path; the field is simply
        /// overwritten on the next run.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see key presses before the focused control
        /// does, so the general shortcuts work from any child control. GetData then loads the data
        /// the grids and combos need before the buttons are used.
        /// </summary>
        private void InvenJourEntries_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            GetData();
        }

        private void InvenJourEntries_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Packs the form name and the key event into a shortcuts object and lets
        /// run_general_shortcuts decide what to do; nothing is handled here directly.
        /// </summary>
        private void InvenJourEntries_KeyDown(object sender, KeyEventArgs e)
        {
            Utilities.shortcuts sh = new Utilities.shortcuts();
            sh.name = this.Name;
            sh.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(sh);
        }

        private void InvenJourEntries_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Loads both tables inside one connection that is disposed before any binding, so the grid
        /// and combo work on detached DataTables. The order of binding matters: cb_type must
        /// already have its data when SetDataBinding raises the grid's InitializeLayout, because
        /// that handler uses cb_type as the coverage_type ValueList.
        /// </summary>
        private void GetData()
        {
            using (db_conn cn = new db_conn())
            {
                // Company 500 and location 500 are the same pair the save button queries and the
                // CSV copy writes, so this loads whatever template was last saved; "c_date" is
                // passed as the last argument.
                _dt_inven_sum_default = db_inven_sum_func.get_inven_sum(cn.da, 500, 500, "c_date");
                _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(cn.da);
            }

            // Builds a DataTable from the coverage_type enum with ID and Description columns. The
            // combo stores the ID and shows the Description, which is how the grid's integer
            // coverage_type cells get their text.
            Landaro.Utilities.coverage_type t = new Landaro.Utilities.coverage_type();
            DataTable dt_type = Landaro.Utilities.SystemEnums.EnumToDataTable(t.GetType());
            this.cb_type.DataSource = dt_type;
            this.cb_type.DisplayMember = "Description";
            this.cb_type.ValueMember = "ID";

            // Locations combo: shows LocationName and returns the id column as Value, which
            // bu_create_inven_sum_Click parses as the target location.
            cb_inven_locations.DataSource = _dtInvenLocation;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";

            // Binding raises InitializeLayout once and InitializeRow for each row; the latter
            // fills the unbound location_name column.
            grid_default_inven_sum.SetDataBinding(_dt_inven_sum_default, "");
          
        }

        private void BindingData()
        {
        }
    
        /// <summary>
        /// Asks for print settings with one copy preselected. On OK it stores the chosen output
        /// index and copy count in GlobalVar and creates a ReportEditor, but no report call follows
        /// here. The prompt is disposed on both paths. _print starts as true and is not changed, so
        /// callers get true after OK and after Cancel.
        /// </summary>
        private bool print_journal()
        {
            bool _print = true;
            Landaro.Functions.PromptPrint prompt = new Landaro.Functions.PromptPrint(false);
            prompt.tbNumberOfCopies.Value = 1;

            DialogResult dialogResult = prompt.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                Utilities.GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                Utilities.GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;

                Reports.ReportEditor rptEdit = new Reports.ReportEditor(false, true, 2, false, "", "");
            }
            else if (dialogResult == DialogResult.Cancel)
            {
            }

            prompt.Dispose();
            return _print;
        }

        /// <summary>
        /// Same prompt as the overload without arguments, but on OK it also totals the lines and
        /// prints the inventory journal report from the given table. Like the other overload it
        /// returns true after both OK and Cancel, so a caller's booking step runs whichever button
        /// was pressed.
        /// </summary>
        private bool print_journal(DataTable _dt_inven_jour_entries_parm, System.Collections.Generic.List<Utilities.Enities.inven_jour_entries.InvenJourEntries> _inven_jour_entries_list_parm)
        {
            bool _print = true;
            Landaro.Functions.PromptPrint prompt = new Landaro.Functions.PromptPrint(false);
            prompt.tbNumberOfCopies.Value = 1;

            DialogResult dialogResult = prompt.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                Utilities.GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                Utilities.GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;

                Reports.ReportEditor rptEdit = new Reports.ReportEditor(false, true, 2, false, "", "");

                decimal quantity_positive = 0.00M;
                decimal quantity_negative = 0.00M;
                decimal quantity_all = 0.00M;
                decimal amount_total_positive = 0.00M;
                decimal amount_total_negative = 0.00M;
                decimal amount_total_all = 0.00M;

                // Lines are split by the sign of quantity. For lines with quantities 3, -2 and 0
                // and totals 30, -20 and 0, the result is positive 3/30, negative -2/-20 and all
                // 1/10. A zero or null quantity adds to none of the six sums, because both lifted
                // comparisons are false.
                foreach (Utilities.Enities.inven_jour_entries.InvenJourEntries item in _inven_jour_entries_list_parm)
                {
                    if (item.quantity > 0)
                    {
                        // quantity.Value is reached only after the > 0 test, but
                        // amount_total.Value is read without a test, so every line with a non-zero
                        // quantity must carry an amount_total.
                        quantity_positive += item.quantity.Value;
                        amount_total_positive += item.amount_total.Value;

                        quantity_all += item.quantity.Value;
                        amount_total_all += item.amount_total.Value;
                    }
                    else if (item.quantity < 0)
                    {
                        quantity_negative += item.quantity.Value;
                        amount_total_negative += item.amount_total.Value;

                        quantity_all += item.quantity.Value;
                        amount_total_all += item.amount_total.Value;
                    }
                    
                }

                // The six totals, the copy count from the prompt and a trailing 0 go to the report
                // together with the table, whose rows are printed as lines.
                rptEdit.Print_inventory_jounal(_dt_inven_jour_entries_parm, quantity_positive, quantity_negative, quantity_all, amount_total_positive, amount_total_negative, amount_total_all, (int)prompt.tbNumberOfCopies.Value, 0);
            }
            else if (dialogResult == DialogResult.Cancel)
            {
            }

            prompt.Dispose();
            return _print;
        }

        /// <summary>
        /// Reads the date and annex number from the last grid row that is not an add row, so that
        /// new lines or the journal header can continue from it. With rows 0..4 and row 4 a
        /// template add row, row 3 is used. If the grid has a single row and it is an add row,
        /// index 0 is read again. TryParse writes zero values on failure, so an unreadable annex
        /// becomes 0 and an unreadable date becomes today.
        /// </summary>
        private void set_last_row_values(bool on_load, bool on_close)
        {
            if (grid.Rows.Count > 0)
            {
                int row = grid.Rows.Count - 1 < 0 ? 0 : grid.Rows.Count - 1;
                UltraGridRow tmp = grid.Rows[row];
                if (tmp.IsAddRow || tmp.IsTemplateAddRow || tmp.IsUnmodifiedTemplateAddRow)
                {
                    row = grid.Rows.Count - 2 < 0 ? 0 : grid.Rows.Count - 2;
                    tmp = grid.Rows[row];
                }

                DateTime.TryParse(tmp.Cells["Dato"].Value.ToString(), out last_row_date);
                Int32.TryParse(tmp.Cells["annex_no"].Value.ToString(), out last_row_annex_no);
            }
            if (last_row_date == DateTime.MinValue)
                last_row_date = DateTime.Now.Date;

            // On load the annex is taken from the settings, not from the row: annex_current + 1,
            // replacing whatever was parsed above.
            if (on_load)
                last_row_annex_no = IJ_settings.annex_current + 1;

            // When closing with at most one row, one is taken off again. The booking path calls
            // this with both flags set, so with annex_current 12 it stores 13 when the grid has
            // two or more rows, and 12 when it has one or none.
            if (grid.Rows.Count <= 1 && on_close)
                last_row_annex_no--;
        }
    
        private void gridInvenJourEntries_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Checks a single cell of the active row against its line type. A blank line_type skips
        /// every check and returns true. For the lager and refil_text types an empty item_number
        /// cell fails: a message is shown, focus goes back to the cell and its OriginalValue is
        /// restored. grid.ActiveRow must be set before this is called.
        /// </summary>
        private bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            bool _valid = true;
            string key = current_Cell.Column.Key;
            if (grid.ActiveRow.Cells["line_type"].Text.TrimEnd() != "")
            {
                Utilities.Inven_jour_entries_line_action current_line_type = new Utilities.Inven_jour_entries_line_action();
                // The cell's Text is the displayed description, so it is mapped back to the enum
                // by description. It therefore depends on the line_type column showing the enum
                // descriptions.
                current_line_type = Utilities.SystemEnums.GetEnumFromDescription<Utilities.Inven_jour_entries_line_action>(grid.ActiveRow.Cells["line_type"].Text);

                if (current_line_type == Utilities.Inven_jour_entries_line_action.lager)
                {
                    if (key == "item_number" && current_Cell.Text == "")
                    {
                        MessageBox.Show(key + " skal udfyldes");
                        _valid = false;
                    }
                    
                    
                }
                else if (current_line_type == Utilities.Inven_jour_entries_line_action.refil_text)
                {
                    if (key == "item_number" && current_Cell.Text == "")
                    {
                        MessageBox.Show(key + " skal udfyldes");
                        _valid = false;
                    }

                    
                }

                if (!_valid)
                {
                    current_Cell.Activate();
                    current_Cell.Value = current_Cell.OriginalValue;
                    current_Cell.Refresh();
                }
            }

            
            return _valid;
        }

        /// <summary>
        /// Validates the cell that was just edited and fills in dependent cells. The column is
        /// taken from _cell, but values are read from grid.ActiveRow, so _cell must belong to the
        /// active row. With no active row or cell it returns true without checking. On failure
        /// errormessage is set for the caller. Totals are recalculated only after a branch ends
        /// valid.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            bool _valid = true;

            if (grid.ActiveRow != null && grid.ActiveCell != null)
            {
                string _checktext = "";
                string originalvalue = "";

                // The date cell is read both as a Value (the old date) and as Text (what was
                // typed), so the comparison at the end only writes when the result differs.
                if (_cell.Column.Key == "dato")
                {
                    try
                    {

                        DateTime oldValue = DateTime.MinValue;
                        DateTime.TryParse(grid.ActiveRow.Cells["dato"].Value.ToString(), out oldValue);
                        _checktext = grid.ActiveRow.Cells["dato"].Text;
                        DateTime _date;

                        // Blank mask parts are filled from Addrow_date. The year ("-____") goes
                        // first so that "-__-" can only match the month, and "__-" then matches
                        // the day. For example "15-__-____" becomes "15-M-Y" with Addrow_date's
                        // month and year.
                        if (!DateTime.TryParse(_checktext, out _date))
                        {
                            _checktext = _checktext.Replace("-____", "-" + Addrow_date.Year);
                            _checktext = _checktext.Replace("-__-", "-" + Addrow_date.Month + "-");
                            _checktext = _checktext.Replace("__-", Addrow_date.Day + "-");
                        }
                        // If the text is still not a date after filling, Addrow_date is used as
                        // is, so the branch does not fail on unreadable text; only an exception
                        // reaches the catch.
                        if (!DateTime.TryParse(_checktext, out _date))
                            _date = Addrow_date;

                        if (oldValue != _date)
                            grid.ActiveRow.Cells["dato"].Value = _date;
                            
                    }
                    catch
                    {
                        _valid = false;
                        errormessage = "Den tastede dato er ikke lovlig!";

                    }
                }

                else if (_cell.Column.Key == "item_number")
                {
                    if (_valid)
                    {
                        if (grid.ActiveRow.Cells["item_number"].Text != "")
                        {
                            if (grid.ActiveCell.DataChanged)
                            {
                                DataTable dt = new DataTable();
                                using (db_conn cn = new db_conn())
                                {
                                    dt = db_products_func.get_product_by_no(grid.ActiveRow.Cells["item_number"].Text, _product_active_if_not_active, cn.da, cn.cn);
                                }

                                if (dt.Rows.Count != 0)
                                {

                                    #region [LOKATION]

                                    // Location defaults go in two steps: the product's own
                                    // Lokation, then the inventory default location when that is 0
                                    // or less. Only cells holding 0 or less (or unreadable values,
                                    // which parse to 0) are replaced, so locations the user chose
                                    // stay.
                                    int _location = -1;
                                    Int32.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out _location);
                                    int _location_to = -1;
                                    Int32.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out _location_to);

                                    int default_location = -1;
                                    Int32.TryParse(dt.Rows[0]["Lokation"].ToString(), out default_location);
                                    if (default_location <= 0)
                                        default_location = Landaro.Parameters.inventory_settings.default_location;

                                    if (_location <= 0)
                                        _location = default_location;

                                    if (_location_to <= 0)
                                        _location_to = default_location;

                                    #region [QUA - PRI - AMT]
                                    decimal quantity = 0.00M;
                                    decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out quantity);

                                    decimal price = 0.00M;
                                    decimal amount = 0.00M;

                                    // The amount column holds the unit price. A price of zero
                                    // means "not set yet" and is replaced by the product's
                                    // StdKost.
                                    decimal.TryParse(grid.ActiveRow.Cells["amount"].Value.ToString(), out price);

                                    #endregion [QUA - PRI - AMT]
                                    
                                    grid.ActiveRow.Cells["item_number"].Value = dt.Rows[0]["VareNr"].ToString();
                                    
                                    if(_location > 0)
                                        grid.ActiveRow.Cells["location_id"].Value = _location;

                                    if (_location_to > 0)
                                        grid.ActiveRow.Cells["location_to_id"].Value = _location_to;

                                    // Example: quantity 4, amount 0 and StdKost 12.50 give amount
                                    // 12.50 and amount_total 50.00. The direct cast needs StdKost
                                    // to come back as a decimal column; DBNull gives 0.
                                    if (price == 0.00M)
                                    {
                                        amount = dt.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)dt.Rows[0]["StdKost"] : 0.00M;
                                        grid.ActiveRow.Cells["amount"].Value = amount;
                                        price = amount;
                                    }
                                    grid.ActiveRow.Cells["amount_total"].Value = (decimal)quantity * (decimal)price;
                                    
                                    #endregion [LOKATION]
                                }
                                else
                                {
                                    _valid = false;
                                    errormessage = "Vare findes ikke!";
                                }
                            }
                        }
                        
                        // A blank item number fails even when it was not changed, so a row cannot
                        // be left without a product.
                        if (grid.ActiveRow.Cells["item_number"].Text == "")
                        {
                            _valid = false;
                            errormessage = "Vare findes ikke!";
                        }
                    }
                }

                else if (_cell.Column.Key == "quantity")
                {
                    if (_cell.Text != "")
                    {
                        if (_cell.DataChanged)
                        {
                            decimal qua = 0.00M;
                            decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out qua);

                            decimal pri = 0.00M;
                            decimal.TryParse(grid.ActiveRow.Cells["amount"].Value.ToString(), out pri);

                            grid.ActiveRow.Cells["amount_total"].Value = (decimal)qua * (decimal)pri;
                        }
                    }
                }

                else if (_cell.Column.Key == "amount")
                {
                    if (_cell.Text != "")
                    {
                        if (_cell.DataChanged)
                        {
                            decimal qua = 0.00M;
                            decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out qua);

                            decimal pri = 0.00M;
                            decimal.TryParse(grid.ActiveRow.Cells["amount"].Value.ToString(), out pri);

                            grid.ActiveRow.Cells["amount_total"].Value = (decimal)qua * (decimal)pri;
                        }
                    }
                }

                else if (_cell.Column.Key == "location_id")
                {
                    if (_cell.Text != "")
                    {
                        if (_cell.DataChanged)
                        {
                            int act_current_value = 0;
                            Int32.TryParse(cb_inven_locations.Value.ToString(), out act_current_value);

                            int current_location = -1;
                            Int32.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out current_location);
                            if (act_current_value != current_location)
                                grid.ActiveRow.Cells["location_id"].Value = act_current_value;
                        }
                    }
                }

                else if (_cell.Column.Key == "location_to_id")
                {
                    if (_cell.Text != "")
                    {
                        if (_cell.DataChanged)
                        {
                            int act_current_value = 0;
                            Int32.TryParse(cb_inven_locations.Value.ToString(), out act_current_value);

                            int current_location = -1;
                            Int32.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out current_location);
                            if (act_current_value != current_location)
                                grid.ActiveRow.Cells["location_to_id"].Value = act_current_value;
                        }
                    }
                }
                else
                {
                    _valid = true;
                }

                #region [Calculate total]

                // Runs after any valid branch, including the columns that need no checks.
                if (_valid)
                {
                    calc_total_of_journal();
                }

                #endregion [Calculate total]
            }
            else
            {
                _valid = true;
            }


            return _valid;
        }

        /// <summary>
        /// EndEdit first pushes the pending binding-source edit into the table, so the new row
        /// exists as an Added row. RejectChanges then drops it along with any other change since
        /// the last AcceptChanges. InsertNewRowIntoGrid calls AcceptChanges before adding, so
        /// normally only the new row is rolled back.
        /// </summary>
        private void remove_tmp_row()
        {
            _bsInvenJourEntries.EndEdit();
            _dsInvenJourEntries.Tables[lines_tbl_name].RejectChanges();
            grid.PerformAction(UltraGridAction.BelowRow);
        }

        private void InsertNewRowIntoGrid()
        {
            DateTime rowdate = new DateTime(2000, 01, 01);
            int linenumber = 0;

            if (grid.Rows.Count > 0)
            {

                Int32.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["line_number"].Value.ToString(), out linenumber);
                linenumber++;

                int anno_last = 0;
                Int32.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["annex_no"].Value.ToString(), out anno_last);
                if (IJ_settings.annex_current < anno_last + 1)
                    IJ_settings.annex_current = anno_last + 1;

                // The out parameter is overwritten even on failure, so an unreadable date becomes
                // DateTime.MinValue, not the 2000-01-01 start value.
                DateTime.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["dato"].Value.ToString(), out rowdate);
            }
            else
            {
                rowdate = DateTime.Today;
                IJ_settings.annex_current = IJ_settings.annex_current + 1;
            }

            int location = Parameters.inventory_settings.default_location;

            // Commits all pending changes before the row is added, so the new row is the only
            // Added row and remove_tmp_row can discard exactly that row.
            _dsInvenJourEntries.AcceptChanges();

            DataRow _row = _dsInvenJourEntries.Tables[lines_tbl_name].NewRow();
            _row["Company"] = Utilities.GlobalVar.ActiveId;
            _row["inven_jour_id"] = current_id;

            _row["dato"] = rowdate;
            _row["annex_no"] = IJ_settings.annex_current;
            _row["line_number"] = linenumber;
            // line_type is stored as the enum's integer value, matching how the line-type combo
            // and ToolClick read it back.
            _row["line_type"] = (int)Utilities.Inven_jour_entries_line_action.lager;
            
            _row["quantity"] = 1;
            _row["location_id"] = location;
            _row["amount"] = 0.00M;
            
            _row["currency"] = Utilities.GlobalVar.ActiveStdValuta;
            // The new row gets quantity 1, unit price 0, exchange rate 100 and the active default
            // currency and VAT code. Both location columns get the inventory default location.
            _row["exchange_rate"] = 100.00M;
            _row["vat_code"] = Utilities.GlobalVar.ActiveStdMomsKode;
            _row["vat_amount"] = 0.00M;
            _row["amount_total"] = 0.00M;

            
            _row["location_to_id"] = location;
            _row["force_location"] = false;

            #region [Old code]
            _dsInvenJourEntries.Tables[lines_tbl_name].Rows.Add(_row);

            // The count is read after the add, so it includes the new row. The last row in the
            // collection is taken as that row, made active and opened for editing at its date
            // cell.
            int count = grid.Rows.Count;
            if (count > 0)
            {
                UltraGridRow activeRow = grid.Rows.Last();

                activeRow.Activate();
                activeRow.Selected = true;
                if (activeRow != null)
                {
                    activeRow.Cells["dato"].Activate();
                    activeRow.Cells["dato"].Selected = true;
                }
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            #endregion [Old code]
        }

        /// <summary>
        /// Asks for confirmation, then deletes the active line in the database and in the grid, and
        /// renumbers the remaining lines. The DataRow comes from _bsInvenJourEntries.Current, while
        /// the text in the dialog comes from grid.ActiveRow, so both must point at the same line.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            bool _canDelete = true;

            if (grid.ActiveRow != null)
            {
                DialogResult dialogResult = MessageBox.Show("Ønsker du at slette linjen" + Environment.NewLine + "[ " + grid.ActiveRow.Cells["line_number"].Value.ToString() + " ] med varenummer: " + grid.ActiveRow.Cells["item_number"].Value.ToString(), "www.erp-vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {

                    DataRow _row = ((DataRowView)_bsInvenJourEntries.Current).Row;
                    int index = _dsInvenJourEntries.Tables[lines_tbl_name].Rows.IndexOf(_row);
                    int selected_row = grid.ActiveRow.ListIndex;

                    int Id = 0;
                    Int32.TryParse(_row["id"].ToString(), out Id);
                    string varenr = "";
                    varenr = grid.ActiveRow.Cells["item_number"].Value.ToString();
                    if (_canDelete)
                    {
                        grid.Refresh();
                        // DoDelete is given the row's index in the table and "Id" as the key
                        // column. Only a result of exactly 1 goes on; any other count leaves the
                        // grid unchanged without a message.
                        int rows = ToolLib.DbFunctionsAll.DoDelete(_dsInvenJourEntries.Tables[lines_tbl_name], index, "Id");

                        if (rows == 1)
                        {
                            grid.ActiveRow.Delete(false);
                            _dsInvenJourEntries.AcceptChanges();

                            try
                            {
                                if (grid.Rows.Count > 0)
                                {
                                    // Every remaining row gets line_number = its grid index + 1
                                    // and is written back one by one. With five lines and the one
                                    // at index 3 deleted, the remaining four become 1..4 and index
                                    // 2 is activated.
                                    foreach (UltraGridRow row in grid.Rows)
                                    {
                                        DataRow rowchange = (row.ListObject as DataRowView).Row;
                                        int index2 = _dsInvenJourEntries.Tables[lines_tbl_name].Rows.IndexOf(rowchange);
                                        _dsInvenJourEntries.Tables[lines_tbl_name].Rows[index2]["line_number"] = (row.Index + 1);
                                        int rows2 = ToolLib.DbFunctionsAll.DoUpdate(_dsInvenJourEntries.Tables[lines_tbl_name], index2, 1, true, "Id");
                                    }
                                    _dsInvenJourEntries.Tables[lines_tbl_name].AcceptChanges();
                                    grid.Refresh();

                                    // Selection moves to the row just above the deleted one, or to
                                    // the first row when the first row was deleted.
                                    if (selected_row > 0)
                                    {
                                        grid.Rows[selected_row - 1].Activate();
                                        grid.Rows[selected_row - 1].Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[0].Activate();
                                        grid.Rows[0].Selected = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors while renumbering or reselecting are only logged. The
                                // timestamp has slashes, spaces and colons removed so it can be
                                // used in a log name. Totals are still recalculated afterwards.
                                Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs DeleteKey_Pressed (#ActivateRow)", ex, "");
                            }
                            calc_total_of_journal();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Linje: [ " + grid.ActiveRow.Cells["line_number"].Value.ToString() + " ] med varenummer: " + grid.ActiveRow.Cells["item_number"].Value.ToString() + " kunne ikke slettes!\nPrøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the lookup key for the active cell. On item_number it opens the product search;
        /// on line_type and the location columns it steps back one cell. On any other column, or
        /// with no active row or cell, nothing happens.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string result = "";
            string _sqlQuery = "";

            if (grid.ActiveRow != null && grid.ActiveCell != null)
            {
                UltraGridCell _current_cell = grid.ActiveCell;
                if (_current_cell.Column.Key == "item_number")
                {

                    #region [splashscreen]

                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    // The product list is loaded only while _dtVare is empty, so later searches
                    // reuse the table held on the form and the wait form only shows the messages.
                    if (_dtVare.Rows.Count == 0)
                        _dtVare = DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.active);
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    #endregion [splashscreen]

                    DialogResult dialogResult = DialogResult.None;
                    // The search starts from the cell's current text, and its result is used only
                    // when the dialog returns OK.
                    string keys = Functions.F5_search.search_of_products(grid.ActiveRow.Cells["item_number"].Text, ref dialogResult, this.Name);
                    if (dialogResult == DialogResult.OK)
                    {
                        result = keys;
                    }

                    if (result != "")
                    {
                        DataTable dt = new DataTable();
                        using (db_conn cn = new db_conn())
                        {
                            // dt.Rows[0] is read without a count check, so the search must return
                            // a product number that the lookup finds.
                            dt = db_products_func.get_product_by_no(result, _product_active_if_not_active, cn.da, cn.cn);
                        }

                        int location = -1;
                        Int32.TryParse(dt.Rows[0]["Lokation"].ToString(), out location);

                        if (location <= 0)
                            location = Parameters.inventory_settings.default_location;
                        grid.ActiveRow.Cells["location_id"].Value = location;
                        grid.ActiveRow.Cells["location_to_id"].Value = location;

                        decimal _quantity = 0.00M;
                        decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out _quantity);

                        // A zero quantity counts as 1 only for the total; the quantity cell itself
                        // is not changed. With quantity 0 and StdKost 8, amount becomes 8 and
                        // amount_total 8.
                        if (_quantity == 0.00M)
                            _quantity = 1.00M;

                        decimal _unit_price = 0.00M;
                        decimal.TryParse(dt.Rows[0]["StdKost"].ToString(), out _unit_price);
                        grid.ActiveRow.Cells["amount"].Value = _unit_price;
                        grid.ActiveRow.Cells["amount_total"].Value = _quantity * _unit_price;
                        
                        // The item_number cell is activated and written last, after location,
                        // price and total are already set.
                        grid.ActiveRow.Cells["item_number"].Activate();
                        grid.ActiveRow.Cells["item_number"].Value = result;
                    }
                }

                else if (_current_cell.Column.Key == "line_type" || _current_cell.Column.Key == "location_id" || _current_cell.Column.Key=="location_to_id")
                {
                    // Steps back one cell when the key is pressed on line_type or a location
                    // column.
                    grid.PerformAction(UltraGridAction.PrevCellByTab);
                    
                }
            }
        }

        private void gridInvenJourEntries_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
        }

         private void gridInvenJourEntries_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void gridInvenJourEntries_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gridInvenJourEntries_DragOver(object sender, DragEventArgs e)
        {
        }

        private void gridInvenJourEntries_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void gridInvenJourEntries_Leave(object sender, EventArgs e)
        {
        }

        private void gridInvenJourEntries_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridInvenJourEntries_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void gridInvenJourEntries_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
        }

        private void gridInvenJourEntries_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
        }

        private void calc_total_of_journal()
        {
            try
            {
                decimal _total_amount_incl_no_vat = 0.00M;
                decimal _total_quantity_incl_no_vat = 0.00M;

                decimal minus_total_quantity_incl_no_vat = 0.00M;
                decimal minus_total_amount_incl_no_vat = 0.00M;

                decimal total_amount_all = 0.00M;
                decimal total_quantity_all = 0.00M;

                // Each sum goes through ToString and TryParse, so a null or DBNull sum (no
                // matching rows) becomes 0.
                decimal.TryParse(Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("quantity", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity>0").ToString(), out _total_quantity_incl_no_vat);
                decimal.TryParse(Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("amount_total", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity>0").ToString(), out _total_amount_incl_no_vat);

                decimal.TryParse(Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("quantity", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity<0").ToString(), out minus_total_quantity_incl_no_vat);
                decimal.TryParse(Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("amount_total", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity<0").ToString(), out minus_total_amount_incl_no_vat);

                decimal.TryParse(Functions.GlobalFunctionsFunc.SumCollunmInDataTable("quantity", _dsInvenJourEntries.Tables["InvenJourEntries"]).ToString(), out total_quantity_all);
                decimal.TryParse(Functions.GlobalFunctionsFunc.SumCollunmInDataTable("amount_total", _dsInvenJourEntries.Tables["InvenJourEntries"]).ToString(), out total_amount_all);
            }
            catch
            {
            }
        }

        private void gridInvenJourEntries_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }
        
        private void gridInvenJourEntries_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

       
        private void gridInvenJourEntries_AfterRowInsert(object sender, RowEventArgs e)
        {
           
        }

        private void gridInvenJourEntries_ClickCellButton(object sender, CellEventArgs e)
        {

        }

         /// <summary>
         /// Tool keys are compared in lower case, so the casing of the ribbon keys does not matter.
         /// Only bookjournal does work here beyond a prompt or closing the form.
         /// </summary>
         private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "bookjournal":

                    bool _dobooking = true;
                    string _errormsg = "";
                    string _warningmsg = "";
                    using (db_conn cn = new db_conn())
                    {
                        // The system-journal check runs before anything else. If it fails, no
                        // booking is tried and the else branch below shows the error.
                        if (!BookingFuncs.SysKladdeBookAllowedSales(true, cn.da))
                        {
                            _dobooking = false;
                            _errormsg = _errormsg + "Fejl i systemkladde, kontakt forhandler!";
                        }

                        string keepOrDelete = "Lagerkladde";

                        string feedbackstring = "Kladden er bogført";
                        MessageBoxIcon messageboxicon = new MessageBoxIcon();
                        bool close = true;
                        // The row count comes from the grid alias, so booking is skipped with the
                        // "no lines" message when that grid is empty.
                        if (_dobooking && grid.Rows.Count > 0)
                        {
                            
                            try
                            {
                                if (print_journal())
                                {


                                    BookingFuncs db = new BookingFuncs();
                                    _errormsg = "";
                                    _warningmsg = "";

                                    // Booking runs inside the tracked transaction started here.
                                    // Each path below either commits it or calls RollBackTracking.
                                    BookingFuncs.StartTracking();

                                    if (db.inven_entries_book(current_id, ref _errormsg, ref _warningmsg, cn.da))
                                    {
                                        if (_errormsg == "")
                                        {
                                            // The commit comes before the inventory-sum and
                                            // product updates, so those later writes are not
                                            // covered by the booking transaction.
                                            BookingFuncs.CommitTransAction();

                                            #region [Update inven_sum]

                                            if (_dsInvenJourEntries.Tables["InvenJourEntries"].Rows.Count > 0)
                                            {
                                                foreach (DataRow item_row in _dsInvenJourEntries.Tables["InvenJourEntries"].Rows)
                                                {
                                                    string item_no = item_row["item_number"].ToString();

                                                    // Stock sums are recalculated per line, so an item
                                                    // that appears on several lines is recalculated once
                                                    // for each of them.
                                                    Functions.module_functions.update_invensum_from_inven_transactions_one_product(item_no, cn.da, true);

                                                    int optalt_type = 0;
                                                    Int32.TryParse(item_row["line_type"].ToString(), out optalt_type);

                                                    Utilities.Inven_jour_entries_line_action optalt_line_type = new Utilities.Inven_jour_entries_line_action();
                                                    optalt_line_type = (Utilities.Inven_jour_entries_line_action)optalt_type;


                                                    // For lines of the optalt type, the line's date and
                                                    // quantity are written to the product's OptaltDato
                                                    // and OptaltAntal. This happens only when the lookup
                                                    // returns exactly one product row.
                                                    if (optalt_line_type == Utilities.Inven_jour_entries_line_action.optalt)
                                                    {
                                                        DateTime optalt_date = new DateTime(2000, 01, 01);
                                                        DateTime.TryParse(item_row["dato"].ToString(), out optalt_date);

                                                        decimal optalt_quantity = 0.00M;
                                                        decimal.TryParse(item_row["quantity"].ToString(), out optalt_quantity);
                                                        DataTable dt_item_no = Landaro.DAL.db_products_func.get_product_by_product_no(item_no, true, cn.da);
                                                        if (dt_item_no.Rows.Count == 1)
                                                        {
                                                            dt_item_no.Rows[0]["OptaltDato"] = optalt_date;
                                                            dt_item_no.Rows[0]["OptaltAntal"] = optalt_quantity;
                                                            dt_item_no.AcceptChanges();
                                                            int rows2 = ToolLib.DbFunctionsAll.DoUpdate(dt_item_no, 0, 1, true, "id");
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion [Update inven_sum]

                                            bool _dobooking2 = BookingFuncs.SysKladdeBookAllowedSales(true, cn.da);
                                            if (_warningmsg != "" )
                                            {
                                                keepOrDelete = "Lagerkladde (tjek opsætning!)";
                                                feedbackstring = "Lagerkladde er bogført!\n\n" + _warningmsg;
                                            }
                                            else
                                            {
                                                feedbackstring = ("Lagerkladde er bogført!");
                                            }
                                        }
                                        else if (_errormsg != "")
                                        {
                                            BookingFuncs.RollBackTracking();
                                            feedbackstring = (_errormsg + "Bogføring afbrydes!");
                                            messageboxicon = MessageBoxIcon.Hand;
                                        }

                                        #region [Delete all entries]
                                        // Clean-up depends on IJ_settings.Keep. With Keep set, the
                                        // journal header stays, its current annex number is
                                        // updated and only the lines are deleted. Otherwise the
                                        // lines are deleted and then the journal itself. If a
                                        // deletion fails, close is cleared so the form stays open
                                        // and the message says to delete by hand.
                                        if (close)
                                        {

                                            if (IJ_settings.Keep)
                                            {
                                                // Called with both flags set: the stored annex is
                                                // annex_current + 1, or annex_current when the grid
                                                // holds at most one row (see set_last_row_values).
                                                set_last_row_values(true, true);
                                                db_inven_journal_func.upd_annex_no_current(current_id, last_row_annex_no, cn.da, cn.cn);
                                                if (!db_inven_jour_entries_func.delete_inventory_journal_lines(current_id, cn.da, cn.cn))
                                                {
                                                    close = false;
                                                    feedbackstring = feedbackstring + "Der opstod en fejl under sletning af bogførte poster\n Slet poster manuelt!";
                                                    messageboxicon = MessageBoxIcon.Hand;
                                                }
                                            }
                                            else
                                            {
                                                DBKassekladderFunc kk = new DBKassekladderFunc();

                                                if (db_inven_jour_entries_func.delete_inventory_journal_lines(current_id, cn.da, cn.cn ))
                                                    db_inven_journal_func.delete_inventory_journal(current_id,cn.da, cn.cn);
                                                else
                                                {
                                                    close = false;
                                                    feedbackstring = "Der opstod en fejl under sletning af bogførte poster og kladde\n Slet poster og kladde manuelt!";
                                                    messageboxicon = MessageBoxIcon.Hand;
                                                }
                                            }
                                        }
                                        #endregion [Delete all entries]
                                    }
                                    else
                                    {
                                        BookingFuncs.RollBackTracking();
                                        feedbackstring = (_errormsg + "Bogføring afbrydes!");
                                        messageboxicon = MessageBoxIcon.Hand;
                                    }
                                }
                            }
                            catch
                            {
                                BookingFuncs.RollBackTracking();
                                feedbackstring = ("Bogføring afbrydes!");
                                messageboxicon = MessageBoxIcon.Hand;
                            }
                        }
                        else
                        {
                            if (_errormsg != "")
                            {
                                feedbackstring = (_errormsg + "Bogføring afbrydes!");
                                messageboxicon = MessageBoxIcon.Hand;
                            }
                            else
                            {
                                feedbackstring = ("Ingen linjer i kladde. Bogføring afbrydes!");
                                messageboxicon = MessageBoxIcon.Asterisk;
                            }
                     
                        }

                        // The message caption says whether the journal was kept; the form then
                        // closes unless a deletion failure cleared close.
                        Utilities.MessageBoxLandaro.Show(keepOrDelete, feedbackstring, "www.erp-vendor.example", "", MessageBoxButtons.OK, messageboxicon);
                        if(close)
                            this.Close();
                    }
                    break;

                case "print_journal":
                    // Shows the print-settings prompt; the result is not used further here.
                    if (print_journal())
                    {
                    }
                    break;

                case "deletejournal":
                    break;

                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Writes the location combo's Value into the active row's location_id or location_to_id
        /// cell, depending on which column is active, but only when the value differs.
        /// grid.ActiveCell must be set when this runs.
        /// </summary>
        private void cb_inven_locations_AfterCloseUp(object sender, EventArgs e)
        {
            string key = grid.ActiveCell.Column.Key.ToString();
            if (key == "location_id")
            {
                int act_current_value = 0;
                Int32.TryParse(cb_inven_locations.Value.ToString(), out act_current_value);

                int current_location = -1;
                Int32.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out current_location);
                if (act_current_value != current_location)
                    grid.ActiveRow.Cells["location_id"].Value = act_current_value;
            }
            else if (key == "location_to_id")
            {
                int act_current_value = 0;
                Int32.TryParse(cb_inven_locations.Value.ToString(), out act_current_value);

                int current_location = -1;
                Int32.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out current_location);
                if (act_current_value != current_location)
                    grid.ActiveRow.Cells["location_to_id"].Value = act_current_value;
            }
        }

        /// <summary>
        /// Same layout as cb_inven_locations_InitializeLayout_1: every column is hidden, read-only
        /// and unsorted, and only LocationName is shown, left-aligned and sorted ascending, with no
        /// column headers and whole-row selection on click.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int form_col_pos = 0;
            UltraCombo mc = cb_inven_locations;
            mc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            mc.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.ActivateOnly;
                band.Columns[i].Hidden = true;
                // Each column is also handed to Utilities.GridFilter through its default property;
                // what that does lives in that class.
                Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            form_col_pos++;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = form_col_pos;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Sets up the line-type combo's dropdown: every column is hidden and read-only, and only
        /// Description is shown, captioned "Linietype", sorted ascending, with column headers
        /// hidden.
        /// </summary>
        private void cb_inven_jour_entries_line_action_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int form_col_pos = 0;
            UltraCombo mc = cb_inven_locations;
            mc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            mc.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.ActivateOnly;
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            form_col_pos++;
            band.Columns["Description"].Header.Caption = "Linietype";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = form_col_pos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Copies the chosen line-type value into the active row's line_type cell when the active
        /// cell is that column and the value differs. Any exception, such as having no active cell,
        /// is swallowed.
        /// </summary>
        private void cb_inven_jour_entries_line_action_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                string key = grid.ActiveCell.Column.Key.ToString();
                if (key == "line_type")
                {
                    int act_current_value = 0;
                    Int32.TryParse(cb_inven_jour_entries_line_action.Value.ToString(), out act_current_value);

                    int current_location = -1;
                    Int32.TryParse(grid.ActiveRow.Cells["line_type"].Value.ToString(), out current_location);
                    if (act_current_value != current_location)
                        grid.ActiveRow.Cells["line_type"].Value = act_current_value;

                }

            }
            catch { }
        }

        private void gridInvenJourEntries_BeforeRowActivate(object sender, RowEventArgs e)
        {
        }

        private void gridInvenJourEntries_AfterCellActivate(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The text box takes whatever FileName holds after the dialog closes, whatever button
        /// closed it. The import button then decides whether a file was chosen from this text
        /// alone.
        /// </summary>
        private void bu_bowse_default_csv_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.ShowDialog(this);
            tb_default_csv_file.Text = dialog.FileName;
        }

        /// <summary>
        /// Reads the chosen file into a new DataTable and shows it in the CSV grid. The grid's
        /// DataSource is cleared first so that a file with different columns gets a fresh layout.
        /// </summary>
        private void bu_import_default_csv_file_Click(object sender, EventArgs e)
        {
            if (tb_default_csv_file.Text != "")
            {
                grid_default_csv_file.DataSource = null;

                // Settings for the reader: semicolon-separated, code page 852, column headers in
                // the first line, reading from row 1, numbers not parsed (cells arrive as text)
                // and "." as decimal separator.
                Landaro.GemDocuments.SettingCSV settingcsv = new Landaro.GemDocuments.SettingCSV();
                settingcsv.TypeSCV = GemBox.Spreadsheet.CsvType.SemicolonDelimited;
                settingcsv.CodePage = 852;
                settingcsv.CountLinesToDef = 0;
                settingcsv.ReadToTable = "";
                settingcsv.ParseNumbers = false;
                settingcsv.FileToRead = "";
                settingcsv.DecimalSeperator = ".";
                settingcsv.ColumnHeaders = true;
                settingcsv.StartRow = 1;

                // The copy button expects the columns VareNr, Min, Max, Beholdning, Type and
                // Behovsberegning; a file without them fails in that step, not here.
                DataTable ImportTable = Landaro.GemDocuments.GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tb_default_csv_file.Text, settingcsv);
                ImportTable.TableName = "default_csv";
                grid_default_csv_file.DataSource = ImportTable;
            }
            else
            {
                Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel", "Ingen csv fil er valgt!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the imported CSV rows into the in-memory template. Nothing is written to the
        /// database here; the save button does that. It does nothing when the CSV grid is empty,
        /// and asks before replacing template rows that are already loaded.
        /// </summary>
        private void bu_create_default_inven_sum_500_Click(object sender, EventArgs e)
        {
            if (grid_default_csv_file.Rows.Count > 0)
            {
                DataTable dt_old = new DataTable();

                #region [splashscreen]

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Opretter default lagersted...[START]", 500);
                
                #endregion [splashscreen]

                decimal min = 0.00M;
                decimal max = 0.00M;
                decimal qty = 0.00M;
                int type_ = 3;
                int recalulate = 0;


                // The backup is taken before any clearing, so the catch block can put the previous
                // template back.
                dt_old = _dt_inven_sum_default.Copy();
                bool create = true;
                if (_dt_inven_sum_default.Rows.Count > 0)
                {
                    create = false;
                    if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel", "Du er ved at overskrive default lagersted som aktuelt ligger i grid!" +
                        "\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The grid is unbound before its table is cleared and bound again after
                        // the loop has refilled it.
                        grid.DataSource = null;
                        _dt_inven_sum_default.Rows.Clear();
                        create = true;
                    }
                    else
                    {
                        // On No the wait form is closed here and create stays false, so the
                        // template is left untouched.
                        _runWaitForm.settext1("Opretter default lagersted...[AFBRUDT]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        create = false;
                    }
                }

                if (create)
                {
                    try
                    {
                        foreach (UltraGridRow row in grid_default_csv_file.Rows)
                        {
                            // Rows with an empty item number are skipped. A missing VareNr column
                            // throws, which leads to the restore in the catch block.
                            if (row.Cells["VareNr"].Value.ToString() != string.Empty)
                            {
                                _runWaitForm.settext1("Varenummer...gemmes [ '" + row.Cells["VareNr"].Value.ToString() + "' ]", 5);
                                // All parsed values are reset to 0 for each row. The null checks
                                // do not catch DBNull, but DBNull gives an empty string that
                                // TryParse turns into 0.
                                min = 0.00M;
                                max = 0.00M;
                                qty = 0.00M;
                                type_ = 0;
                                recalulate = 0;

                                if (row.Cells["Min"].Value != null)
                                    decimal.TryParse(row.Cells["Min"].Value.ToString(), out min);
                                else
                                    min = 0.00M;

                                if (row.Cells["Max"].Value != null)
                                    decimal.TryParse(row.Cells["Max"].Value.ToString(), out max);
                                else
                                    max = 0.00M;

                                if (row.Cells["Beholdning"].Value != null)
                                    decimal.TryParse(row.Cells["Beholdning"].Value.ToString(), out qty);
                                else
                                    qty = 0.00M;

                                if (row.Cells["Type"].Value != null)
                                    Int32.TryParse(row.Cells["Type"].Value.ToString(), out type_);
                                else
                                    type_ = 0;

                                if (row.Cells["Behovsberegning"].Value != null)
                                    Int32.TryParse(row.Cells["Behovsberegning"].Value.ToString(), out recalulate);
                                else
                                    recalulate = 0;

                                // The new template row gets company and location 500, the file's
                                // Beholdning as inventory, Type as coverage_type and Min/Max, with
                                // every other quantity and value field 0 and period 0.
                                DataRow _row = _dt_inven_sum_default.NewRow();
                                _row["Company"] = 500;
                                _row["item_number"] = row.Cells["VareNr"].Value.ToString();
                                _row["location_id"] = 500;
                                _row["inventory"] = qty;
                                _row["reserved"] = 0.00M;
                                _row["ordered"] = 0.00M;
                                _row["delivered"] = 0.00M;
                                _row["received"] = 0.00M;
                                _row["sales_line"] = 0.00M;
                                _row["purch_line"] = 0.00M;
                                _row["sales_work_line"] = 0.00M;
                                _row["sales_project_line"] = 0.00M;
                                _row["inventory_value"] = 0.00M;
                                _row["delivered_value"] = 0.00M;
                                _row["received_value"] = 0.00M;
                                _row["coverage_type"] = type_;
                                _row["period"] = 0;
                                _row["minimum"] = min;
                                _row["maximum"] = max;
                                _row["c_date"] = DateTime.Now;
                                _row["c_by"] = Utilities.GlobalVar._CurrentUserId;
                                _row["m_date"] = DateTime.Now;
                                // m_by holds the Behovsberegning flag rather than a user id. The
                                // grid shows it as "Disponer" (0 Nej, 1 Ja), and the apply button
                                // copies it into the product's reg_calculate_this_item.
                                _row["m_by"] = recalulate;

                                _dt_inven_sum_default.Rows.Add(_row);
                                // Rows are accepted one by one, so the table holds no pending
                                // changes; the save button inserts every row by index in any case.
                                _dt_inven_sum_default.AcceptChanges();
                            }
                        }

                        _runWaitForm.settext1("Opretter default lagersted...[SLUT]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        grid.DataSource = null;
                        grid.SetDataBinding(_dt_inven_sum_default, "");

                        // Switches to the first tab so the refilled template grid is shown.
                        tcInvenJourEntries.ActiveTab = tcInvenJourEntries.Tabs[0];
                        tcInvenJourEntries.SelectedTab = tcInvenJourEntries.Tabs[0];
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Færdig", "Default lagersted er nu oprettet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        // The restore replaces the field with a new copy of the backup and rebinds
                        // the grid to it, so the grid and the field point to the same table again.
                        _dt_inven_sum_default.Rows.Clear();
                        _dt_inven_sum_default = dt_old.Copy();    
                        grid.DataSource = null;
                        grid.SetDataBinding(_dt_inven_sum_default, "");

                        _runWaitForm.settext1("Opretter default lagersted...[FEJL]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Default lagersted kunne ikke oprettes!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the template grid's columns each time it is bound. It adds the Disponer value
        /// list only when missing, hides every column, and then shows, in this order, item number,
        /// location text, inventory, coverage type, period, minimum, maximum and Disponer.
        /// </summary>
        private void grid_default_inven_sum_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region [valuelist]
            UltraGridLayout layout = e.Layout;

            // The Exists check matters because InitializeLayout runs again on every
            // SetDataBinding, and adding a second list with the same key would fail.
            if (!layout.ValueLists.Exists("ValueListDisponer"))
            {
                Infragistics.Win.ValueList valueListVejret = layout.ValueLists.Add("ValueListDisponer");
                valueListVejret.ValueListItems.Add(0, "Nej");
                valueListVejret.ValueListItems.Add(1, "Ja");
            }
            #endregion [valuelist]

            int form_col_pos = 0;
            grid_default_inven_sum.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        
            grid_default_inven_sum.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_default_inven_sum.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            grid_default_inven_sum.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            grid_default_inven_sum.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
            }
            #region [Common]
            form_col_pos++;
            band.Columns["item_number"].Header.Caption = "Varenummer";
            band.Columns["item_number"].Width = 100;
            band.Columns["item_number"].Header.VisiblePosition = form_col_pos;
            band.Columns["item_number"].Hidden = false;
            band.Columns["item_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The item number cannot be edited; it comes from the CSV copy or from the stored
            // template.
            band.Columns["item_number"].CellActivation = Activation.NoEdit;


            form_col_pos++;
            // location_name is an unbound column added to the band and filled by InitializeRow;
            // the check avoids adding it twice on rebinding.
            if (!band.Columns.Exists("location_name"))
                band.Columns.Add("location_name");
            band.Columns["location_name"].Header.Caption = "Lokation";
            band.Columns["location_name"].Width = 100;
            band.Columns["location_name"].Header.VisiblePosition = form_col_pos;
            band.Columns["location_name"].Hidden = false;
            band.Columns["location_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["location_name"].CellActivation = Activation.NoEdit;

            form_col_pos++;
            
            band.Columns["inventory"].Header.Caption = "Beholdning";
            band.Columns["inventory"].Width = 90;
            band.Columns["inventory"].Header.VisiblePosition = form_col_pos;
            band.Columns["inventory"].Hidden = false;
            band.Columns["inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["inventory"].CellActivation = Activation.AllowEdit;

            form_col_pos++;

            band.Columns["coverage_type"].Header.Caption = "Type";
            band.Columns["coverage_type"].Width = 100;
            band.Columns["coverage_type"].Header.VisiblePosition = form_col_pos;
            band.Columns["coverage_type"].Hidden = false;
            band.Columns["coverage_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Using cb_type as the ValueList shows the coverage enum's Description for the stored
            // integer ID, and limits edits to the combo's entries.
            band.Columns["coverage_type"].ValueList = this.cb_type;
            band.Columns["coverage_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["coverage_type"].NullText = " ";
            band.Columns["coverage_type"].SortIndicator = SortIndicator.Disabled;
            band.Columns["coverage_type"].TabStop = true;
            band.Columns["coverage_type"].CellActivation = Activation.AllowEdit;

            form_col_pos++;
            band.Columns["period"].Header.Caption = "Periode";
            band.Columns["period"].Width = 100;
            band.Columns["period"].Header.VisiblePosition = form_col_pos;
            band.Columns["period"].Hidden = false;
            band.Columns["period"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["period"].CellActivation = Activation.AllowEdit;

            form_col_pos++;
            band.Columns["minimum"].Header.Caption = "Minimum";
            band.Columns["minimum"].Width = 100;
            band.Columns["minimum"].Header.VisiblePosition = form_col_pos;
            band.Columns["minimum"].Hidden = false;
            band.Columns["minimum"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["minimum"].CellActivation = Activation.AllowEdit;

            form_col_pos++;
            band.Columns["maximum"].Header.Caption = "Maximum";
            band.Columns["maximum"].Width = 100;
            band.Columns["maximum"].Header.VisiblePosition = form_col_pos;
            band.Columns["maximum"].Hidden = false;
            band.Columns["maximum"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["maximum"].CellActivation = Activation.AllowEdit;

            form_col_pos++;

            band.Columns["m_by"].Header.Caption = "Disponer";
            band.Columns["m_by"].Width = 100;
            band.Columns["m_by"].Header.VisiblePosition = form_col_pos;
            band.Columns["m_by"].Hidden = false;
            band.Columns["m_by"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // m_by is edited through the Nej/Ja list, so it holds 0 or 1 as the recalculation
            // flag.
            band.Columns["m_by"].ValueList = layout.ValueLists["ValueListDisponer"];
            band.Columns["m_by"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["m_by"].NullText = " ";
            band.Columns["m_by"].SortIndicator = SortIndicator.Disabled;
            band.Columns["m_by"].TabStop = true;
            band.Columns["m_by"].CellActivation = Activation.AllowEdit;
            #endregion [Common]

            // Inventory, period, minimum and maximum get two-decimal formatting from GridValues.
            Utilities.GridValues.amount_2_decimal_column(band.Columns["inventory"], false);
            Utilities.GridValues.amount_2_decimal_column(band.Columns["period"], false);
            Utilities.GridValues.amount_2_decimal_column(band.Columns["minimum"], false);
            Utilities.GridValues.amount_2_decimal_column(band.Columns["maximum"], false);

            Functions.ultragrid.set_grid_override_settings(grid_default_inven_sum, true, true, true, false, null, Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect);
        }

        /// <summary>
        /// Every template row shows the fixed text "default" in the unbound location column,
        /// whatever its location_id; nothing is written to the table.
        /// </summary>
        private void grid_default_inven_sum_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            e.Row.Cells["location_name"].Value = "default";
        }

        /// <summary>
        /// Sets up the coverage-type combo's dropdown like the line-type combo: every column is
        /// hidden, and only Description is shown, captioned "Linietype", sorted ascending, with
        /// headers hidden.
        /// </summary>
        private void cb_type_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {          
            int form_col_pos = 0;
            UltraCombo mc = cb_inven_locations;
            mc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            mc.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.ActivateOnly;
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            form_col_pos++;
            band.Columns["Description"].Header.Caption = "Linietype";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = form_col_pos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            band.Columns["Description"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Applies the template to the chosen location. It refuses when that location already has
        /// stock rows for the active company. For each template item with a number, it creates an
        /// empty stock row at the location and a journal line for the template quantity, books
        /// those lines, then recalculates stock sums and copies coverage settings and the
        /// recalculation flag from the template.
        /// </summary>
        private void bu_create_inven_sum_Click(object sender, EventArgs e)
        {
            int location = 0;
            // A location must be chosen. Empty text, a null Value or an unreadable Value all leave
            // location at 0 and show the message.
            if (cb_inven_locations.Text != "")
            {
                if (cb_inven_locations.Value != null)
                    Int32.TryParse(cb_inven_locations.Value.ToString(), out location);
            }

            if (location <= 0)
            {
                Landaro.Utilities.MessageBoxLandaroUtil.Show("Bogfør default lagersted", "Der skal vælges et lagersted!", "www.erp-vendor.example", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DataTable dt_check = new DataTable();
            using (db_conn cn = new db_conn())
            {
                // Any row returned for this location and the active company means the location is
                // already in use, which sends control to the refusal message at the end.
                dt_check = db_inven_sum_func.get_inven_sum(cn.da, location, Utilities.GlobalVar.ActiveId, "item_number");
                
            }

            if (dt_check.Rows.Count == 0)
            {

                // Pending row changes in the template table are accepted before it is turned into
                // a list of invensum objects.
                _dt_inven_sum_default.AcceptChanges();
                _inven_sum_default_list = Utilities.Helper.DataTableToList<Landaro.Utilities.inven_sum.invensum>(_dt_inven_sum_default);
                System.Collections.Generic.List<Utilities.inven_sum.invensum> _inven_sum_default_list_x = new System.Collections.Generic.List<Utilities.inven_sum.invensum>();
                // Template rows with an empty item number are dropped; the rest are processed in
                // list order.
                _inven_sum_default_list_x = _inven_sum_default_list.Where(x => x.item_number != "").ToList();

                if(_inven_sum_default_list_x.Count() == 0)
                {
                    if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Bogfør default lagersted", "Denne bogføring indeholder ingen ændringer, ingen bogføring vil ske!" + "\n\nVil du lukke dette skærmbillede?", "www.erp-vendor.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        this.Close();
                }

                else if (_inven_sum_default_list_x.Count() > 0)
                {
                    if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Bogfør opgørelse", "Ønsker du at bogføre??", "www.erp-vendor.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        using (db_conn cn = new db_conn())
                        {


                            // One document number from the "Lager" series is used as annex_no for
                            // every journal line of this run.
                            int _docNo = BookingFuncs.NummerSerie_Next_No("Lager", "Lager");

                            System.Collections.Generic.List<Utilities.Enities.inven_jour_entries.InvenJourEntries> _inven_jour_entries_list = new System.Collections.Generic.List<Utilities.Enities.inven_jour_entries.InvenJourEntries>();

                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Klargøring..............", 500);
                            int cnt = 0;
                            foreach (Utilities.inven_sum.invensum item in _inven_sum_default_list_x)
                            {
                                cnt++;

                                _runWaitForm.settext1("Klargøring " + item.item_number + " (" + cnt + " af " + _inven_sum_default_list_x.Count().ToString() + ")", 50); 

                                DataTable _dt_Item_value = Landaro.DAL.db_products_func.get_product_by_product_no(item.item_number, true, cn.da);
                                // Only items whose product lookup returns exactly one row get a
                                // stock row and a journal line; others are skipped without a
                                // message.
                                if (_dt_Item_value.Rows.Count == 1)
                                {

                                    Utilities.inven_sum.invensum i = new Utilities.inven_sum.invensum();
                                    i.Company = Utilities.GlobalVar.ActiveId;
                                    // The stock row starts with zero quantities and values, c_by
                                    // and m_by set to 1 and today's dates. Period, minimum and
                                    // maximum stay 0 here and are copied from the template only
                                    // after a successful booking.
                                    i.c_by = 1;
                                    i.c_date = DateTime.Today;
                                    i.delivered = 0.00M;
                                    i.delivered_value = 0.00M;
                                    i.id = 0;
                                    i.inventory = 0.00M;
                                    i.inventory_value = 0.00M;
                                    i.item_number = item.item_number;
                                    i.location_id = location;
                                    i.maximum = 0.00M;
                                    i.minimum = 0.00M;
                                    i.m_by = 1;
                                    i.m_date = DateTime.Today;
                                    i.ordered = 0.00M;
                                    i.period = 0;
                                    i.purch_line = 0.00M;
                                    i.received = 0.00M;
                                    i.received_value = 0.00M;
                                    i.reserved = 0.00M;
                                    i.sales_line = 0.00M;
                                    i.sales_project_line = 0.00M;
                                    i.sales_work_line = 0.00M;

                                    try
                                    {
                                        // Each item's stock row is created in its own tracked
                                        // transaction. A failure or exception rolls back that item
                                        // only, and it gets no journal line.
                                        Landaro.BusinessLogic.BookingFuncs.StartTracking();

                                        if (db_inven_sum_func.create_inven_sum(i))
                                        {
                                            Landaro.BusinessLogic.BookingFuncs.CommitTransAction();

                                            Utilities.Enities.inven_jour_entries.InvenJourEntries h = new Utilities.Enities.inven_jour_entries.InvenJourEntries();

                                            decimal amount = 0.00M;
                                            // Unit price is the product's StdKost, with DBNull as
                                            // 0. Example: template inventory 6 and StdKost 2.50
                                            // give amount 2.50 and amount_total 15.00. A null
                                            // inventory gives a total of 0 but leaves the line's
                                            // quantity null.
                                            if (_dt_Item_value.Rows[0]["StdKost"] != System.DBNull.Value)
                                                decimal.TryParse(_dt_Item_value.Rows[0]["StdKost"].ToString(), out amount);

                                            decimal qty = 0.00M;
                                            if (item.inventory.HasValue)
                                                decimal.TryParse(item.inventory.ToString(), out qty);

                                            h.amount = amount;
                                            h.amount_total = qty * amount;
                                            h.annex_no = _docNo;
                                            h.Company = Utilities.GlobalVar.ActiveId;
                                            h.currency = Utilities.GlobalVar.ActiveStdValuta;
                                            h.dato = DateTime.Today;
                                            h.exchange_rate = 100.00M;
                                            h.force_location = false;
                                            h.id = 0;
                                            h.inven_jour_id = 0;
                                            h.item_number = item.item_number;
                                            h.line_number = 0;
                                            // Lines carry line_number 0, line_type 0 and
                                            // inven_jour_id 0, because they are booked straight
                                            // from the list and not from a stored journal.
                                            h.line_type = 0;
                                            h.location_id = location;
                                            h.location_to_id = location;
                                            h.posting_text = "Lager default (" + item.item_number + ")";
                                            h.quantity = item.inventory;
                                            h.vat_amount = 0.00M;
                                            h.vat_code = "";

                                            _inven_jour_entries_list.Add(h);
                                        }
                                        else
                                            Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                    }
                                    catch
                                    {
                                        Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                    }

                                }
                            }
                            _runWaitForm.settext1("Klargøring [ 'Færdig' ]", 500);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            // When every item was skipped or rolled back, nothing is booked and no
                            // message follows.
                            if (_inven_jour_entries_list.Count() > 0)
                            {
                                bool _dobooking = true;
                                string _errormsg = "";
                                string _warningmsg = "";

                                string keepOrDelete = "Lagerdefault";

                                string feedbackstring = "Lagerdefault er bogført";
                                MessageBoxIcon messageboxicon = new MessageBoxIcon();
                                bool close = true;
                                if (!BookingFuncs.SysKladdeBookAllowedSales(true, cn.da))
                                {
                                    _dobooking = false;
                                    _errormsg = _errormsg + "Fejl i systemkladde, kontakt forhandler!";
                                }

                                if (_dobooking )
                                {

                                    try
                                    {
                                        // An empty InvenJourEntries table from the database is
                                        // filled from the list, so the report has the real table
                                        // layout.
                                        DataTable _dt = Landaro.DAL.db_get_empty_tables_func.get_empty_table(cn.da, "InvenJourEntries");
                                        _dt = Utilities.list_converter.convert_list_to_datatable_insert(_inven_jour_entries_list, _dt);


                                        // The report prints only on OK, but booking follows the
                                        // method's return value, which is true for both buttons.
                                        if (print_journal(_dt, _inven_jour_entries_list))
                                        {


                                            BookingFuncs db = new BookingFuncs();
                                            _errormsg = "";
                                            _warningmsg = "";

                                            BookingFuncs.StartTracking();

                                            // Books the in-memory list with journal id 0 inside
                                            // the tracked transaction started just above.
                                            if (db.inven_entries_book(0, ref _errormsg, ref _warningmsg, _inven_jour_entries_list, cn.da))
                                            {
                                                if (_errormsg == "")
                                                {
                                                    // After the commit, every following update runs in
                                                    // its own transaction, so a failure there leaves the
                                                    // booking in place.
                                                    BookingFuncs.CommitTransAction();

                                                    #region [Update inven_sum]
                                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                    _runWaitForm.Show();
                                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                                    _runWaitForm.settext1("Opdatering beholdninger..............", 500);
                                                    cnt = 0;
                                                    foreach (Utilities.Enities.inven_jour_entries.InvenJourEntries item in _inven_jour_entries_list)
                                                    {
                                                        cnt++;

                                                        _runWaitForm.settext1("Opdatering beholdninger.. " + item.item_number + " (" + cnt + " af " + _inven_jour_entries_list.Count().ToString() + ")", 0);

                                                        string item_no = item.item_number;
                                                        bool update_inven_sum_return = true;

                                                        string item_number = item_no;


                                                        // Each item's stock sum is recalculated in its own
                                                        // SqlTracking transaction. A false result or an
                                                        // exception rolls back only that item.
                                                        if (item_number != "")
                                                        {
                                                            Utilities.SqlTracking.StartTrackingOpen();
                                                            try
                                                            {
                                                                if (!db_inven_sum_func.update_inven_sum(item_number))
                                                                    update_inven_sum_return = false;

                                                                if (update_inven_sum_return == true)
                                                                    Utilities.SqlTracking.CommitTransAction();
                                                                else
                                                                    Utilities.SqlTracking.RollBackTracking();
                                                            }
                                                            catch
                                                            {
                                                                Utilities.SqlTracking.RollBackTracking();
                                                            }

                                                        }

                                                    }
                                                    _runWaitForm.settext1("Opdatering beholdninger.. [ 'Færdig' ]", 500);
                                                    _runWaitForm.CloseWaitForm(200);
                                                    _runWaitForm.Dispose();


                                                    #region [Updat Product] (opdater stamdata ellerlign. FRA _inven_sum_default_list)

                                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                    _runWaitForm.Show();
                                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                                    _runWaitForm.settext1("Opdatering stamdata..........", 500);

                                                    cnt = 0;

                                                    // Runs over the template items, not the booked
                                                    // lines, so items whose stock row failed are also
                                                    // visited here.
                                                    foreach (Utilities.inven_sum.invensum item in _inven_sum_default_list_x)
                                                    {
                                                        string item_number = item.item_number;
                                                        cnt++;
                                                        _runWaitForm.settext1("Opdatering stamdata " + item_number + " (" + cnt + " af " + _inven_sum_default_list_x.Count().ToString() + ")", 50);

                                                        DataTable _dt1 = Landaro.DAL.db_products_func.get_product_by_product_no(item_number, true, cn.da);
                                                        if (_dt1.Rows.Count == 1)
                                                        {

                                                            int _regner = 0;
                                                            if (_dt1.Rows[0]["reg_calculate_this_item"] != System.DBNull.Value)
                                                                Int32.TryParse(_dt1.Rows[0]["reg_calculate_this_item"].ToString(), out _regner);

                                                            // The product's reg_calculate_this_item is rewritten
                                                            // only when it differs from the template's m_by
                                                            // flag, and its m_date and m_by then become today
                                                            // and the current user.
                                                            if (_regner != item.m_by)
                                                            {
                                                                _dt1.Rows[0]["m_date"] = DateTime.Today;
                                                                _dt1.Rows[0]["m_by"] = Utilities.GlobalVar._CurrentUserId;
                                                                _dt1.Rows[0]["reg_calculate_this_item"] = item.m_by;
                                                                _dt1.AcceptChanges();
                                                                int rows1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt1, 0, 1, true, "id", cn.cn);
                                                            }
                                                        }

                                                        // Reads back the stock row created for this item at
                                                        // the new location; coverage type, period, minimum
                                                        // and maximum are copied only when exactly one row
                                                        // comes back.
                                                        DataTable _dt_sum = Landaro.DAL.db_inven_sum_func.get_inven_sum(cn.da, item_number, location);

                                                        if (_dt_sum.Rows.Count == 1)
                                                        {
                                                            _dt_sum.Rows[0]["coverage_type"] = item.coverage_type;
                                                            _dt_sum.Rows[0]["period"] = item.period;
                                                            _dt_sum.Rows[0]["minimum"] = item.minimum;
                                                            _dt_sum.Rows[0]["maximum"] = item.maximum;

                                                            _dt_sum.AcceptChanges();

                                                            int rows1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_sum, 0, 1, true, "id", cn.cn);
                                                        }
                                                    }

                                                    _runWaitForm.settext1("Henter stamdata......", 10);
                                                    // The global static product dataset is rebuilt from
                                                    // active products, so other screens that read
                                                    // GlobalVar see the changed product data.
                                                    Utilities.GlobalVar._dsStaticVare = new DataSet();
                                                    Utilities.GlobalVar._dtStaticVare = Landaro.DAL.db_products_func.GetVareNewList(Landaro.Utilities.active_status.active, cn.da);

                                                    Utilities.GlobalVar._dsStaticVare.Tables.Add(Utilities.GlobalVar._dtStaticVare);
                                                    Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                                                    Utilities.GlobalVar.show_on_vare_list_static = Landaro.Utilities.active_status.active;


                                                    _runWaitForm.settext1("Klargøring [ 'Færdig' ]", 500);
                                                    _runWaitForm.CloseWaitForm(200);
                                                    _runWaitForm.Dispose();

                                                    #endregion [Updat Product]

                                                    #endregion [Update inven_sum]

                                                    bool _dobooking2 = BookingFuncs.SysKladdeBookAllowedSales(true, cn.da);
                                                    if (_warningmsg != "")
                                                    {
                                                        keepOrDelete = "Lagersted default (tjek opsætning!)";
                                                        feedbackstring = "Default lagersted er bogført!\n\n" + _warningmsg;
                                                    }
                                                    else
                                                    {
                                                        feedbackstring = ("Default lagersted er bogført!");
                                                    }
                                                }
                                                else if (_errormsg != "")
                                                {
                                                    BookingFuncs.RollBackTracking();
                                                    feedbackstring = (_errormsg + "Bogføring afbrydes!");
                                                    messageboxicon = MessageBoxIcon.Hand;
                                                }


                                            }
                                            else
                                            {
                                                BookingFuncs.RollBackTracking();
                                                feedbackstring = (_errormsg + "Bogføring afbrydes!");
                                                messageboxicon = MessageBoxIcon.Hand;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        BookingFuncs.RollBackTracking();
                                        feedbackstring = ("Bogføring afbrydes!");
                                        messageboxicon = MessageBoxIcon.Hand;
                                    }
                                }
                                else
                                {
                                    if (_errormsg != "")
                                    {
                                        feedbackstring = (_errormsg + "Bogføring afbrydes!");
                                        messageboxicon = MessageBoxIcon.Hand;
                                    }
                                    else
                                    {
                                        feedbackstring = ("Ingen linjer i opgørelse. Bogføring afbrydes!");
                                        messageboxicon = MessageBoxIcon.Asterisk;
                                    }

                                }

                                // close is set to true and not changed in this method, so after
                                // the message the form closes whenever booking was reached.
                                Utilities.MessageBoxLandaro.Show(keepOrDelete, feedbackstring, "www.erp-vendor.example", "", MessageBoxButtons.OK, messageboxicon);
                                if (close)
                                    this.Close();
                            }
                        }
                    }
                }
            }
            else
            {
                // Shown when the chosen location already has stock rows; nothing is created or
                // booked.
                Landaro.Utilities.MessageBoxLandaroUtil.Show("Bogfør default lagersted", "Der har være bevægelser på valgte lagersted, bogføring afbrydes!", "www.erp-vendor.example", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Handler attached to cb_inven_locations in InitializeComponent: all columns are hidden
        /// and read-only, and only LocationName is shown as "Lagersted", sorted ascending, with no
        /// header and whole-row selection.
        /// </summary>
        private void cb_inven_locations_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            int form_col_pos = 0;
            UltraCombo mc = cb_inven_locations;
            mc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            mc.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.ActivateOnly;
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            form_col_pos++;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = form_col_pos;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Writes the in-memory template to the database as the rows for company 500 / location
        /// 500. It re-reads what is stored, asks before overwriting existing rows, deletes them,
        /// and then inserts every row of _dt_inven_sum_default. It does nothing when the template
        /// grid is empty.
        /// </summary>
        private void bu_save_inven_sum_default_db_Click(object sender, EventArgs e)
        {        
            if (grid_default_inven_sum.Rows.Count > 0)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Gemmer default lagersted...[START]", 500);

                decimal min = 0.00M;
                decimal max = 0.00M;
                decimal qty = 0.00M;
                int type_ = 3;
                int recalulate = 0;

                using (Landaro.DAL.db_conn cn = new Landaro.DAL.db_conn())
                {
                    _dt_inven_sum_default_saved_db = Landaro.DAL.db_inven_sum_func.get_inven_sum(cn.da, 500, 500, "c_date");
                }

                bool save_default_table = true;
                if (_dt_inven_sum_default_saved_db.Rows.Count > 0)
                {
                    save_default_table = false;
                    if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel", "Du er ved at overskrive default lagersted\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The delete runs and commits in its own SqlTracking transaction, before
                        // the inserts start. The rollback in the insert block below therefore
                        // covers only the inserts.
                        Utilities.SqlTracking.StartTracking();

                        #region [try catch Delete]
                        try
                        {
                            _runWaitForm.settext1("Overskriver default lagersted...[START]", 500);
                            // DoDeleteTA is given row 0 of the stored snapshot with "Company" as
                            // the key column, using the shared tracking connection and
                            // transaction.
                            ToolLib.DbFunctionsAll.DoDeleteTA(_dt_inven_sum_default_saved_db, 0, "Company", Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                            Utilities.SqlTracking.CommitTransAction();
                            save_default_table = true;

                        }
                        catch
                        {
                            // If the delete fails, it is rolled back, the wait form is closed and
                            // save_default_table stays false, so no inserts are tried.
                            Utilities.SqlTracking.RollBackTracking();

                            _runWaitForm.settext1("Gemmer default lagersted...[FEJL]", 500);
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            save_default_table = false;
                            Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Default lagersted kunne ikke slettes!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        #endregion
                    }
                    else
                    {
                        _runWaitForm.settext1("Gemmer default lagersted...[AFBRUDT]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        save_default_table = false;
                    }
                }

                if (save_default_table)
                {
                    Utilities.SqlTracking.StartTracking();

                    #region [try catch insert]
                    try
                    {
                        
                        // Each row is inserted by index on the shared transaction; the commit
                        // comes only after the last row, so an exception rolls back every insert
                        // of this run.
                        for (int j = 0; j <= _dt_inven_sum_default.Rows.Count - 1; j++)
                        {
                            _runWaitForm.settext1("Varenummer...gemmes [ '" + _dt_inven_sum_default.Rows[j]["item_number"].ToString() + "' ]", 5);

                            ToolLib.DbFunctionsAll.DoInsertTA(_dt_inven_sum_default, j, 1, true, Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                        }
                        Utilities.SqlTracking.CommitTransAction();

                        _runWaitForm.settext1("Gemmer default lagersted...[SLUT]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        // The grid is rebound to the same table and the first tab is shown to
                        // confirm what was saved.
                        grid.DataSource = null;
                        grid.SetDataBinding(_dt_inven_sum_default, "");

                        tcInvenJourEntries.ActiveTab = tcInvenJourEntries.Tabs[0];
                        tcInvenJourEntries.SelectedTab = tcInvenJourEntries.Tabs[0];
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Færdig", "Default lagersted er nu gemt, så det kan åbnes igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        Utilities.SqlTracking.RollBackTracking();
                        _runWaitForm.settext1("Gemmer default lagersted...[FEJL]", 500);
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Default lagersted kunne ikke oprettes!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    #endregion [try catch insert]
                }
            }
        }

        /// <summary>
        /// The CSV preview grid gets the shared override settings; its columns come from the
        /// imported file.
        /// </summary>
        private void grid_default_csv_file_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Functions.ultragrid.set_grid_override_settings(grid_default_csv_file, true, true, true, false, null, null);
        }
    }
}
