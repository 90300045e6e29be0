/*
 * Shows the batch and serial-number inventory lines of one item in two read-only grids: the upper
 * grid lists the top-level lines, and the lower grid lists the serial numbers behind whichever
 * upper row is active. On Load, get_data reads every line for the item number given to the
 * constructor and keeps them in list_inven_serie_no. It then filters that list into the upper
 * grid's source and may append one summary row that totals the batch-type lines carrying a serial
 * number. Activating an upper row filters the same in-memory list again into the lower grid, so
 * get_data is the only place that queries the database. Each grid's InitializeLayout handler
 * builds two value lists from enums, hides every column, then shows and orders a fixed set of type
 * and quantity columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.inven_class;

namespace Landaro.Functions
{
    /// <summary>
    /// One form per item: the constructor arguments fix which item is shown for the form's whole
    /// life, since get_data reads _item_no and nothing in the class changes it.
    /// </summary>
    public class batch_serie_inven_form : Form
    {
        /// <summary>
        /// Value lists created in the InitializeLayout handlers. Both grids' handlers assign these
        /// fields, so each field refers to whichever list was created last. The columns themselves
        /// look lists up by key on their own layout, not through these fields.
        /// </summary>
        private Infragistics.Win.ValueList v_batch_seriel_line_module_type;
        private Infragistics.Win.ValueList v_batch_seriel_line_type;

        private SplashScreen.CWaitFormSmall _runWaitForm = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel batch_serie_inven_form_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Lower grid, filling the rest of the panel; it is only ever bound to
        /// list_inven_Batch_and_Serie_no_2.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no_2;
        /// <summary>
        /// Upper grid, docked at the top with a fixed height; its active row decides what the lower
        /// grid shows.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no_1;
        private Infragistics.Win.Misc.UltraPanel panel_top;
        /// <summary>
        /// Header label; Load replaces its designer text with the item number and name.
        /// </summary>
        public System.Windows.Forms.Label l_this_item_no;

        /// <summary>
        /// Raw result of the item query in get_data; it is only used to build list_inven_serie_no.
        /// </summary>
        private DataTable _dt_inven_Batch_and_Serie_no = new DataTable();

        /// <summary>
        /// Every line of the item, kept for the form's lifetime so row activation can filter it
        /// without another query.
        /// </summary>
        private List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_inven_serie_no = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
        /// <summary>
        /// Upper grid source: serie_no or blank lines with an empty serial number, plus the summary
        /// row that get_data may append.
        /// </summary>
        private List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_inven_Batch_and_Serie_no_1 = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
        /// <summary>
        /// Lower grid source, replaced on each activation of an upper row; until the first
        /// activation it is the empty list created here.
        /// </summary>
        private List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_inven_Batch_and_Serie_no_2 = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();

        /// <summary>
        /// Batch-type lines that carry a serial number; get_data folds their quantities into the
        /// summary row.
        /// </summary>
        private List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_inven_Serie_no_without_batch = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();

        private List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_inven_Batch_no = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
        private List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_inven_Serie_no = new List<Landaro.Utilities.Enities.inven_class.inven_serie_no>();
     

        private batch_seriel_line_type batch_Seriel_Line_Type = new batch_seriel_line_type();
        private batch_seriel_line_module_type batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();
        /// <summary>
        /// Item number and name from the constructor. The number selects the rows in get_data, and
        /// both appear in the header label.
        /// </summary>
        private string _item_no = "";
        private string _item_name = "";

        /// <summary>
        /// Designer container that owns the toolbars manager; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because CreateTab receives ultraToolbarsManager1,
        /// which InitializeComponent creates. The item fields are stored here but only read later,
        /// in Load and get_data.
        /// </summary>
        public batch_serie_inven_form(string _item_no_parm, string _item_name_parm)
        {
            InitializeComponent();

            _item_no = _item_no_parm;
            _item_name = _item_name_parm;

            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Runs when the form is first shown. Setting KeyPreview lets the form's KeyDown handler
        /// see keys before the focused control does, so the shared shortcuts also work while a grid
        /// has focus.
        /// </summary>
        private void batch_serie_inven_form_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;

            // For an item "1001" named "Bolt", this gives "Batch- Serie- numre [ 1001 | Bolt ]".
            l_this_item_no.Text = "Batch- Serie- numre [ " + _item_no + " | " + _item_name + " ]";

            get_data();
        }

        /// <summary>
        /// Packs the form name, the pressed keys and the control in focus into a shortcuts object
        /// and hands it to the shared handler, which decides what each key does on this form.
        /// </summary>
        private void batch_serie_inven_form_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts s = new shortcuts();
            s.name = this.Name;
            s.keys_pressed = e;
            s.control_in_focus = shortcuts.FindFocusedControl(this);
            shortcuts.run_general_shortcuts(s);
        }

        /// <summary>
        /// Loads all lines of _item_no and rebuilds the upper grid's list from them. It also binds
        /// the lower grid to its current list, which is empty when this runs from Load.
        /// </summary>
        private void get_data()
        {
            // The connection is opened under the form's name and disposed when the block ends,
            // after both grids have been bound.
            using (Landaro.DAL.db_conn _db_conn = new db_conn(this.Name))
            {
                // Both grids are detached before the lists are rebuilt, so each is bound afresh by
                // SetDataBinding at the end.
                grid_batch_serie_no_1.DataSource = null;
                grid_batch_serie_no_2.DataSource = null;

                _dt_inven_Batch_and_Serie_no = db_batch_serie_func.get_inven_serie_no_by_item_no(_item_no, _db_conn.da);

                // Converts the DataTable into entity objects; every filter below works on this
                // list.
                list_inven_serie_no = Landaro.Utilities.list_converter.make_inven_serie_no_list_from_table(_dt_inven_Batch_and_Serie_no);
                
                // Batch-type lines with a serial number. They get no rows of their own in the
                // upper grid and are totalled into one summary row instead. A null serial number
                // counts as non-empty here, because null != "" is true.
                list_inven_Serie_no_without_batch = list_inven_serie_no.Where(x => x.line_type == (int)batch_seriel_line_type.batch_no && x.serie_number != "").ToList();

                // Serie_no and blank lines whose serial number is exactly "". Lines with a serial
                // number stay out of the upper grid, and so does a null serial number, because
                // null == "" is false.
                list_inven_Batch_and_Serie_no_1 = list_inven_serie_no.Where(x => (x.line_type == (int)batch_seriel_line_type.serie_no || x.line_type == (int)batch_seriel_line_type.blank) && x.serie_number == "").ToList();

                // A summary row is added only when at least one batch-type line has a serial
                // number; otherwise the upper grid shows just the serie_no and blank lines.
                if (list_inven_Serie_no_without_batch.Count() > 0)
                {
                    // Running totals for the summary row, starting at zero.
                    decimal _purch_quantity = 0.00M;
                    decimal _mps_quantity = 0.00M;
                    decimal _sales_quantity = 0.00M;

                    decimal temp_amount = 0.00M;

                    foreach (Landaro.Utilities.Enities.inven_class.inven_serie_no x in list_inven_Serie_no_without_batch)
                    {
                        // temp_amount is reset before each quantity, so a null quantity, whose
                        // parse is skipped, adds 0 instead of the previous line's value.
                        temp_amount = 0.00M;
                        // The value goes through ToString and decimal.TryParse with the current
                        // culture, so text that does not parse adds 0 instead of throwing.
                        if (x.purch_quantity != null) decimal.TryParse(x.purch_quantity.ToString(), out temp_amount);
                        _purch_quantity += temp_amount;

                        temp_amount = 0.00M;
                        if (x.sales_quantity != null) decimal.TryParse(x.sales_quantity.ToString(), out temp_amount);
                        _sales_quantity += temp_amount;

                        temp_amount = 0.00M;
                        if (x.mps_quantity != null) decimal.TryParse(x.mps_quantity.ToString(), out temp_amount);
                        _mps_quantity += temp_amount;

                    }

                    

                    // Synthetic summary row with an empty batch number, line_module 3 and
                    // line_type batch_no, carrying the three totals. It exists only in the upper
                    // grid's list and is not written back to the database here.
                    Landaro.Utilities.Enities.inven_class.inven_serie_no l = new inven_serie_no();

                    l.batch_no = "";
                    // The row takes the active company from GlobalVar.ActiveId, cast to int.
                    l.Company = (int)Landaro.Utilities.GlobalVar.ActiveId;
                    l.creditor_no = "";
                    l.debitor_no = "";
                    l.id = 0;
                    l.invoice_date = null;
                    l.invoice_id = 0;
                    l.invoice_no = 0;
                    l.item_no = _item_no;
                    l.line_module = 3;
                    l.line_type = (int)batch_seriel_line_type.batch_no;
                    l.mps_date = null;
                    l.mps_id = 0;
                    l.mps_no = null;
                    l.mps_quantity = _mps_quantity;
                    l.purch_date = null;
                    l.purch_id = null;
                    l.purch_no = null;
                    l.purch_quantity = _purch_quantity;
                    // Rest is purchases plus production minus sales. With totals 10, 2 and 5 it is
                    // 10 + 2 - 5 = 7, and it goes negative when sales exceed the other two.
                    l.rest_quantity = _purch_quantity + _mps_quantity - _sales_quantity;
                    l.sales_id = null;
                    l.sales_quantity = _sales_quantity;
                    l.serie_number = "";
                    l.trans_akt = null;

                    // Appended last, so the summary row follows the query rows, whose order Where
                    // keeps unchanged.
                    list_inven_Batch_and_Serie_no_1.Add(l);
                }

                // An empty data member binds each list itself. Binding the lists raises each
                // grid's InitializeLayout, which configures the columns.
                grid_batch_serie_no_1.SetDataBinding(list_inven_Batch_and_Serie_no_1, "");
                grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
            }
        }

        /// <summary>
        /// Refills the lower grid from list_inven_serie_no whenever a row of the upper grid becomes
        /// active; the choice depends only on that row's batch number.
        /// </summary>
        private void grid_batch_serie_no_1_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_batch_serie_no_1.ActiveRow != null)
            {
                // Read as text. The summary row's batch number is "", so activating it takes the
                // second branch.
                string _batch_no = grid_batch_serie_no_1.ActiveRow.Cells["batch_no"].Value.ToString();

                int _line_module = 1;
                int.TryParse(grid_batch_serie_no_1.ActiveRow.Cells["line_module"].Value.ToString(),out _line_module);

                // A row with a batch number lists that batch's serie_no lines that carry a serial
                // number. For example, activating batch "B1" shows every serie_no line whose
                // batch_no is "B1" and whose serial number is not "".
                if (_batch_no != "")
                {
                    // Detached before the new list is built and bound, in the same way as
                    // get_data.
                    grid_batch_serie_no_2.DataSource = null;

                    list_inven_Batch_and_Serie_no_2 = list_inven_serie_no.Where(x => x.line_type == (int)batch_seriel_line_type.serie_no && x.batch_no == _batch_no && x.serie_number != "").ToList();

                    grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                }
                else if (_batch_no == "")
                {
                    _line_module = 1;
                    grid_batch_serie_no_2.DataSource = null;

                    // With an empty batch number, the lower grid lists the batch-type lines that
                    // have an empty batch number and a serial number. For the summary row, these
                    // are the lines its totals came from, as long as their batch_no is also "".
                    list_inven_Batch_and_Serie_no_2 = list_inven_serie_no.Where(x => x.line_type == (int)batch_seriel_line_type.batch_no && x.batch_no == _batch_no && x.serie_number != "").ToList();
                    
                    grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                }
            }
        }

        /// <summary>
        /// Sets up the upper grid's columns whenever data is bound. The Exists checks let the
        /// handler run again without adding a second list under a key that is already on the
        /// layout.
        /// </summary>
        private void grid_batch_serie_no_1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            batch_seriel_line_type _batch_Seriel_Line_Type = new batch_seriel_line_type();
            DataTable _dt_batch_Seriel_Line_Type = new DataTable();
            // Turns the enum type into a table whose rows carry a Description column; the value
            // list items below are built from these rows.
            _dt_batch_Seriel_Line_Type = Landaro.Utilities.SystemEnums.EnumToDataTable(_batch_Seriel_Line_Type.GetType());

            batch_seriel_line_module_type _batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();
            DataTable _dt_batch_Seriel_Line_Module_Type = new DataTable();
            _dt_batch_Seriel_Line_Module_Type = Landaro.Utilities.SystemEnums.EnumToDataTable(_batch_Seriel_Line_Module_Type.GetType());

            UltraGridLayout _UltraGridLayout = e.Layout;

            //
            // Determine if the ValueList exists.
            //
            if (!_UltraGridLayout.ValueLists.Exists("ValueList_line_module"))
            {
                //
                // Create the ValueList
                //
                v_batch_seriel_line_module_type = _UltraGridLayout.ValueLists.Add("ValueList_line_module");

                //
                // Add values.
                //
                int _int = 0;
                // Keys are given by row position from 0, not read from the table, so a cell value
                // shows the description of the row at that position. With a two-row table the keys
                // are 0 and 1.
                foreach (DataRow dr in _dt_batch_Seriel_Line_Module_Type.Rows)
                {
                    v_batch_seriel_line_module_type.ValueListItems.Add(_int, dr["Description"].ToString());
                    _int++;
                }

                // One extra item follows the enum rows and gets key n for n rows, for example key
                // 2 after a two-row table.
                v_batch_seriel_line_module_type.ValueListItems.Add(_int, "Alle moduler");
            }



            //
            // Determine if the ValueList exists.
            //
            if (!_UltraGridLayout.ValueLists.Exists("ValueList_line_type"))
            {
                //
                // Create the ValueList
                //
                v_batch_seriel_line_type = _UltraGridLayout.ValueLists.Add("ValueList_line_type");

                //
                // Add values.
                //
                int _int = 0;
                // Same position-based keys as the module list, but with no extra item.
                foreach (DataRow dr in _dt_batch_Seriel_Line_Type.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(_int, dr["Description"].ToString());
                    _int++;
                }
            }

            // Counter for VisiblePosition. Each shown column increments it first, so the seven
            // columns land at positions 1 to 7 in the order configured below.
            int temp_int = 0;

            //
            // Dont show captiontext
            //
            grid_batch_serie_no_1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            //
            // Show row selectors.
            //
            grid_batch_serie_no_1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // The row-selector header cell is drawn without its themed background.
            grid_batch_serie_no_1.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Tab moves from cell to cell instead of leaving the grid.
            grid_batch_serie_no_1.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            //
            // Local
            //
            UltraGridBand _band0 = e.Layout.Bands[0];

            // Every column starts hidden and is passed to GridFilter, so only the seven columns
            // re-shown below appear. Any member later added to inven_serie_no stays hidden unless
            // it is configured here.
            for (int x = 0; x <= _band0.Columns.Count - 1; x++)
            {
                _band0.Columns[x].Hidden = true;
                GridFilter.RemoveColumnFromFilterRowDropdownList(_band0.Columns[x]);
            }


            // batch_no is shown first, at position 1.
            temp_int++;
            //
            // Header
            //
            _band0.Columns["batch_no"].Header.Caption = "Batch Nr.";
            //
            // Width
            //
            _band0.Columns["batch_no"].Width = 125;
            //
            // Visibleposition
            //
            _band0.Columns["batch_no"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["batch_no"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["batch_no"].CellAppearance.TextHAlign = HAlign.Left;
            //
            // Sorting disabled on column
            //
            _band0.Columns["batch_no"].SortIndicator = SortIndicator.Disabled;
            // NoEdit lets a cell be activated but not edited; every shown column uses it, so the
            // grid is read-only.
            _band0.Columns["batch_no"].CellActivation = Activation.NoEdit;
            // The filter row matches the typed text anywhere in the batch number.
            _band0.Columns["batch_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header
            //
            _band0.Columns["line_type"].Header.Caption = "Type";           
            //
            // Width
            //
            _band0.Columns["line_type"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["line_type"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["line_type"].Hidden = false;
            _band0.Columns["line_type"].CellAppearance.TextHAlign = HAlign.Left;
            // Looked up by key on this layout, so it works whichever handler created the list.
            // Cell values are matched against the position-based keys.
            _band0.Columns["line_type"].ValueList = _UltraGridLayout.ValueLists["ValueList_line_type"];
            // Null cells stay null and, with the NullText below, are drawn as a single space.
            _band0.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            _band0.Columns["line_type"].NullText = " ";
            //
            // Sorting disabled on column
            //
            _band0.Columns["line_type"].SortIndicator = SortIndicator.Disabled;
            // Tab still stops on this column even though it cannot be edited.
            _band0.Columns["line_type"].TabStop = true;
            //
            // Column minimum width
            //
            _band0.Columns["line_type"].MinWidth = 100;
            // Display only; the type is shown through the value list and cannot be changed here.
            _band0.Columns["line_type"].CellActivation = Activation.NoEdit;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["purch_quantity"].Header.Caption = "Køb";
            //
            // Width
            //
            _band0.Columns["purch_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["purch_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["purch_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["purch_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["purch_quantity"].SortIndicator = SortIndicator.Disabled;
            // Read-only like the other columns.
            _band0.Columns["purch_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["purch_quantity"],true);
            #endregion
            // Contains on a numeric column means the filter row matches the typed text anywhere in
            // the shown value.
            _band0.Columns["purch_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["mps_quantity"].Header.Caption = "Produktion";
            //
            // Width
            //
            _band0.Columns["mps_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["mps_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["mps_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["mps_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["mps_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["mps_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["mps_quantity"],true);
            #endregion
            _band0.Columns["mps_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["sales_quantity"].Header.Caption = "Salg";
            //
            // Width
            //
            _band0.Columns["sales_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["sales_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["sales_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["sales_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["sales_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["sales_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["sales_quantity"],true);
            #endregion
            _band0.Columns["sales_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["rest_quantity"].Header.Caption = "Rest";
            //
            // Width
            //
            _band0.Columns["rest_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["rest_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["rest_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["rest_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["rest_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["rest_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            // The rest column is formatted the same way as the three quantities it is computed
            // from.
            GridValues.amount_decimal_column(_band0.Columns["rest_quantity"],true);
            #endregion
            _band0.Columns["rest_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["line_module"].Header.Caption = "Modul";
            //
            // Width
            //
            _band0.Columns["line_module"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["line_module"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["line_module"].Hidden = false;
            _band0.Columns["line_module"].CellAppearance.TextHAlign = HAlign.Left;
            // Uses the list with the extra "Alle moduler" item, so the summary row's line_module
            // of 3 shows whichever item has key 3 for the enum's row count.
            _band0.Columns["line_module"].ValueList = _UltraGridLayout.ValueLists["ValueList_line_module"];
            _band0.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            _band0.Columns["line_module"].NullText = " ";
            //
            // Sorting disabled on column
            //
            _band0.Columns["line_module"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["line_module"].TabStop = true;
            //
            // Column minimum width
            //
            _band0.Columns["line_module"].MinWidth = 100;
            _band0.Columns["line_module"].CellActivation = Activation.NoEdit;

            // Extended selection allows several rows to be selected at once.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;

            // Clicking any cell selects its whole row instead of entering the cell.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared settings are applied after this handler's own, so they win wherever they
            // touch the same properties.
            ultragrid.set_grid_override_settings(grid_batch_serie_no_1);

            // Row deletion asks for no confirmation.
            grid_batch_serie_no_1.DisplayLayout.ShowDeleteRowsPrompt = false;
        }

        /// <summary>
        /// Same set-up as the upper grid, except that the first column is serie_number instead of
        /// batch_no. The lower grid has no row-activation handler, so selecting in it changes
        /// nothing else.
        /// </summary>
        private void grid_batch_serie_no_2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            batch_seriel_line_type _batch_Seriel_Line_Type = new batch_seriel_line_type();
            DataTable _dt_batch_Seriel_Line_Type = new DataTable();
            // Built again for this grid; when this grid's layout already holds lists with these
            // keys, the tables go unused.
            _dt_batch_Seriel_Line_Type = Landaro.Utilities.SystemEnums.EnumToDataTable(_batch_Seriel_Line_Type.GetType());

            batch_seriel_line_module_type _batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();
            DataTable _dt_batch_Seriel_Line_Module_Type = new DataTable();
            _dt_batch_Seriel_Line_Module_Type = Landaro.Utilities.SystemEnums.EnumToDataTable(_batch_Seriel_Line_Module_Type.GetType());

            UltraGridLayout _UltraGridLayout = e.Layout;

            //
            // Determine if the ValueList exists.
            //
            if (!_UltraGridLayout.ValueLists.Exists("ValueList_line_module"))
            {
                //
                // Create the ValueList
                //
                v_batch_seriel_line_module_type = _UltraGridLayout.ValueLists.Add("ValueList_line_module");

                //
                // Add values.
                //
                int _int = 0;
                // Same position-based keys as the upper grid, so a module value shows the same
                // text in both grids.
                foreach (DataRow dr in _dt_batch_Seriel_Line_Module_Type.Rows)
                {
                    v_batch_seriel_line_module_type.ValueListItems.Add(_int, dr["Description"].ToString());
                    _int++;
                }

                v_batch_seriel_line_module_type.ValueListItems.Add(_int, "Alle moduler");
            }



            //
            // Determine if the ValueList exists.
            //
            if (!_UltraGridLayout.ValueLists.Exists("ValueList_line_type"))
            {
                //
                // Create the ValueList
                //
                v_batch_seriel_line_type = _UltraGridLayout.ValueLists.Add("ValueList_line_type");

                //
                // Add values.
                //
                int _int = 0;
                foreach (DataRow dr in _dt_batch_Seriel_Line_Type.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(_int, dr["Description"].ToString());
                    _int++;
                }
            }

            // Positions 1 to 7 again, with serie_number first.
            int temp_int = 0;

            //
            // Dont show captiontext
            //
            grid_batch_serie_no_2.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            //
            // Show row selectors.
            //
            grid_batch_serie_no_2.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_batch_serie_no_2.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            grid_batch_serie_no_2.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            //
            // Local
            //
            UltraGridBand _band0 = e.Layout.Bands[0];

            // Same hide-all-then-show approach as the upper grid.
            for (int x = 0; x <= _band0.Columns.Count - 1; x++)
            {
                _band0.Columns[x].Hidden = true;
                GridFilter.RemoveColumnFromFilterRowDropdownList(_band0.Columns[x]);
            }


            temp_int++;
            //
            // Header
            //
            _band0.Columns["serie_number"].Header.Caption = "Serie Nr.";
            //
            // Width
            //
            _band0.Columns["serie_number"].Width = 125;
            //
            // Visibleposition
            //
            _band0.Columns["serie_number"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["serie_number"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["serie_number"].CellAppearance.TextHAlign = HAlign.Left;
            //
            // Sorting disabled on column
            //
            _band0.Columns["serie_number"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["serie_number"].CellActivation = Activation.NoEdit;
            // The filter row matches the typed text anywhere in the serial number.
            _band0.Columns["serie_number"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header
            //
            _band0.Columns["line_type"].Header.Caption = "Type";
            //
            // Width
            //
            _band0.Columns["line_type"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["line_type"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["line_type"].Hidden = false;
            _band0.Columns["line_type"].CellAppearance.TextHAlign = HAlign.Left;
            // Taken from this grid's own layout by key, independent of which handler last assigned
            // the field.
            _band0.Columns["line_type"].ValueList = _UltraGridLayout.ValueLists["ValueList_line_type"];
            _band0.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            _band0.Columns["line_type"].NullText = " ";
            //
            // Sorting disabled on column
            //
            _band0.Columns["line_type"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["line_type"].TabStop = true;
            //
            // Column minimum width
            //
            _band0.Columns["line_type"].MinWidth = 100;
            _band0.Columns["line_type"].CellActivation = Activation.NoEdit;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["purch_quantity"].Header.Caption = "Køb";
            //
            // Width
            //
            _band0.Columns["purch_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["purch_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["purch_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["purch_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["purch_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["purch_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["purch_quantity"], true);
            #endregion
            _band0.Columns["purch_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["mps_quantity"].Header.Caption = "Produktion";
            //
            // Width
            //
            _band0.Columns["mps_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["mps_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["mps_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["mps_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["mps_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["mps_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["mps_quantity"], true);
            #endregion
            _band0.Columns["mps_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["sales_quantity"].Header.Caption = "Salg";
            //
            // Width
            //
            _band0.Columns["sales_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["sales_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["sales_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["sales_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["sales_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["sales_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["sales_quantity"], true);
            #endregion
            _band0.Columns["sales_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["rest_quantity"].Header.Caption = "Rest";
            //
            // Width
            //
            _band0.Columns["rest_quantity"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["rest_quantity"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["rest_quantity"].Hidden = false;
            //
            // Alignment
            //
            _band0.Columns["rest_quantity"].CellAppearance.TextHAlign = HAlign.Right;
            //
            // Sorting disabled on column
            //
            _band0.Columns["rest_quantity"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["rest_quantity"].CellActivation = Activation.NoEdit;
            #region "FormatNumbers()"
            GridValues.amount_decimal_column(_band0.Columns["rest_quantity"], true);
            #endregion
            _band0.Columns["rest_quantity"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            temp_int++;
            //
            // Header caption
            //
            _band0.Columns["line_module"].Header.Caption = "Modul";
            //
            // Width
            //
            _band0.Columns["line_module"].Width = 100;
            //
            // Visibleposition
            //
            _band0.Columns["line_module"].Header.VisiblePosition = temp_int;
            //
            // Visible
            //
            _band0.Columns["line_module"].Hidden = false;
            _band0.Columns["line_module"].CellAppearance.TextHAlign = HAlign.Left;
            // Includes the "Alle moduler" item, matching the upper grid's module column.
            _band0.Columns["line_module"].ValueList = _UltraGridLayout.ValueLists["ValueList_line_module"];
            _band0.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            _band0.Columns["line_module"].NullText = " ";
            //
            // Sorting disabled on column
            //
            _band0.Columns["line_module"].SortIndicator = SortIndicator.Disabled;
            _band0.Columns["line_module"].TabStop = true;
            //
            // Column minimum width
            //
            _band0.Columns["line_module"].MinWidth = 100;
            _band0.Columns["line_module"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;

            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Applied last here as well, so the shared settings win over the handler's own where
            // they overlap.
            ultragrid.set_grid_override_settings(grid_batch_serie_no_2);

            grid_batch_serie_no_2.DisplayLayout.ShowDeleteRowsPrompt = false;
        }

        /// <summary>
        /// The key is lowered before comparing, so "ExitForm" and "exitform" both close the form;
        /// other tools do nothing in this handler.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key.ToLower() == "exitform")
            {
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the toolbars manager created with it, and
        /// then lets the base Form dispose its child controls.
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
        /// Builds the designer layout. Inside the fill panel, panel_top is added last and so docks
        /// first at the top, grid_batch_serie_no_1 docks below it at 200 pixels high, and
        /// grid_batch_serie_no_2 fills the remaining height. The toolbar dock areas surround the
        /// panel. It wires Load, KeyDown and ToolClick plus both InitializeLayout handlers;
        /// AfterRowActivate is attached only to the upper grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(batch_serie_inven_form));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.batch_serie_inven_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.grid_batch_serie_no_2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_batch_serie_no_1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel_top = new Infragistics.Win.Misc.UltraPanel();
            this.l_this_item_no = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.SuspendLayout();
            this.batch_serie_inven_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_1)).BeginInit();
            this.panel_top.ClientArea.SuspendLayout();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(992, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 803);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(992, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 748);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(984, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 748);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // batch_serie_inven_form_Fill_Panel
            // 
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.grid_batch_serie_no_2);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.grid_batch_serie_no_1);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.panel_top);
            this.batch_serie_inven_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.batch_serie_inven_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batch_serie_inven_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.batch_serie_inven_form_Fill_Panel.Name = "batch_serie_inven_form_Fill_Panel";
            this.batch_serie_inven_form_Fill_Panel.Size = new System.Drawing.Size(976, 748);
            this.batch_serie_inven_form_Fill_Panel.TabIndex = 8;
            // 
            // grid_batch_serie_no_2
            // 
            this.grid_batch_serie_no_2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_batch_serie_no_2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_batch_serie_no_2.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no_2.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no_2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_batch_serie_no_2.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_batch_serie_no_2.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_batch_serie_no_2.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_batch_serie_no_2.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_batch_serie_no_2.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_batch_serie_no_2.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_batch_serie_no_2.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no_2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no_2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no_2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_batch_serie_no_2.DisplayLayout.Override.CellPadding = 0;
            this.grid_batch_serie_no_2.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_batch_serie_no_2.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_batch_serie_no_2.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_batch_serie_no_2.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance1.TextHAlignAsString = "Left";
            this.grid_batch_serie_no_2.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.grid_batch_serie_no_2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_batch_serie_no_2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_batch_serie_no_2.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_batch_serie_no_2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no_2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_batch_serie_no_2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_batch_serie_no_2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_serie_no_2.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_serie_no_2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_serie_no_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_batch_serie_no_2.Location = new System.Drawing.Point(0, 245);
            this.grid_batch_serie_no_2.Name = "grid_batch_serie_no_2";
            this.grid_batch_serie_no_2.Size = new System.Drawing.Size(976, 503);
            this.grid_batch_serie_no_2.TabIndex = 596;
            this.grid_batch_serie_no_2.Text = "ultraGrid1";
            this.grid_batch_serie_no_2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_2_InitializeLayout);
            // 
            // grid_batch_serie_no_1
            // 
            this.grid_batch_serie_no_1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_batch_serie_no_1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_batch_serie_no_1.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no_1.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no_1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_batch_serie_no_1.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_batch_serie_no_1.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_batch_serie_no_1.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_batch_serie_no_1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_batch_serie_no_1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_batch_serie_no_1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_batch_serie_no_1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no_1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no_1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no_1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_batch_serie_no_1.DisplayLayout.Override.CellPadding = 0;
            this.grid_batch_serie_no_1.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_batch_serie_no_1.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_batch_serie_no_1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_batch_serie_no_1.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance2.TextHAlignAsString = "Left";
            this.grid_batch_serie_no_1.DisplayLayout.Override.HeaderAppearance = appearance2;
            this.grid_batch_serie_no_1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_batch_serie_no_1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_batch_serie_no_1.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_batch_serie_no_1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no_1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_batch_serie_no_1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_batch_serie_no_1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_serie_no_1.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_serie_no_1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_serie_no_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid_batch_serie_no_1.Location = new System.Drawing.Point(0, 45);
            this.grid_batch_serie_no_1.Name = "grid_batch_serie_no_1";
            this.grid_batch_serie_no_1.Size = new System.Drawing.Size(976, 200);
            this.grid_batch_serie_no_1.TabIndex = 595;
            this.grid_batch_serie_no_1.Text = "ultraGrid1";
            this.grid_batch_serie_no_1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_1_InitializeLayout);
            this.grid_batch_serie_no_1.AfterRowActivate += new System.EventHandler(this.grid_batch_serie_no_1_AfterRowActivate);
            // 
            // panel_top
            // 
            this.panel_top.ClientArea.Controls.Add(this.l_this_item_no);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(976, 45);
            this.panel_top.TabIndex = 594;
            // 
            // l_this_item_no
            // 
            this.l_this_item_no.AutoSize = true;
            this.l_this_item_no.BackColor = System.Drawing.Color.White;
            this.l_this_item_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_this_item_no.Location = new System.Drawing.Point(6, 14);
            this.l_this_item_no.Name = "l_this_item_no";
            this.l_this_item_no.Size = new System.Drawing.Size(135, 17);
            this.l_this_item_no.TabIndex = 665;
            this.l_this_item_no.Text = "Batch- Serie- numre";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // batch_serie_inven_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 811);
            this.Controls.Add(this.batch_serie_inven_form_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "batch_serie_inven_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "batch_serie_inven_form";
            this.Load += new System.EventHandler(this.batch_serie_inven_form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.batch_serie_inven_form_KeyDown);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.ResumeLayout(false);
            this.batch_serie_inven_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_1)).EndInit();
            this.panel_top.ClientArea.ResumeLayout(false);
            this.panel_top.ClientArea.PerformLayout();
            this.panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
