/*
 * Lets the user pick batch and serial numbers for one item, using stock lines read once from the
 * database. get_data splits the item's lines into batch rows for grid 1, and activating a grid 1
 * row filters the matching serial rows into grid 2. The add buttons copy a matched row, or build a
 * new id-0 row when nothing matches, into list_inven_Batch_no or list_inven_Serie_no. They also
 * move one unit from rest to sold on the source row. The lists raise no change events, so each
 * change is followed by unbinding and rebinding the grids, and OK and Cancel only set
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using static Landaro.Utilities.Enities.inven_class;

namespace Landaro.Functions
{
    /// <summary>
    /// Pick dialog for one item. Grid 1 lists batches, grid 2 lists the serial numbers of the
    /// active batch row, and grid 3 lists the serials chosen so far. The caller reads its choices
    /// from the public lists list_inven_Batch_no and list_inven_Serie_no.
    /// </summary>
    public class batch_serie_inven_pick_form : Form
    {
        /// <summary>
        /// Set whenever a layout handler creates "ValueList_line_module", so it ends up holding the
        /// list made by the last such run. The columns look their list up on the layout by name and
        /// never read this field.
        /// </summary>
        private Infragistics.Win.ValueList v_batch_seriel_line_module_type;
        /// <summary>
        /// Like the field above, but for "ValueList_line_type". It is overwritten by each layout
        /// handler that creates that list.
        /// </summary>
        private Infragistics.Win.ValueList v_batch_seriel_line_type;
        private SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Raw result of the single database read in get_data. It is used only to build
        /// list_inven_serie_no and is not read again afterwards.
        /// </summary>
        private DataTable _dt_inven_Batch_and_Serie_no = new DataTable();
        /// <summary>
        /// Every line read for the item. Both grid filters run against this list, so the batch rows
        /// and serial rows are the same objects that are stored here.
        /// </summary>
        private List<inven_serie_no> list_inven_serie_no = new List<inven_serie_no>();
        /// <summary>
        /// Source for grid 1: the batch header lines, plus the one summary row for batch-less
        /// serials when there are any.
        /// </summary>
        private List<inven_serie_no> list_inven_Batch_and_Serie_no_1 = new List<inven_serie_no>();
        /// <summary>
        /// Source for grid 2. It starts empty and is replaced by a new filtered list each time a
        /// grid 1 row is activated.
        /// </summary>
        private List<inven_serie_no> list_inven_Batch_and_Serie_no_2 = new List<inven_serie_no>();
        /// <summary>
        /// The serials chosen so far, bound to grid 3. Its count feeds the "af" label, and the
        /// caller reads it after the form closes.
        /// </summary>
        public List<inven_serie_no> list_inven_Serie_no = new List<inven_serie_no>();
        /// <summary>
        /// The chosen batch. It is replaced rather than appended to, so it holds zero or one entry.
        /// </summary>
        public List<inven_serie_no> list_inven_Batch_no = new List<inven_serie_no>();
        /// <summary>
        /// Serial lines that have no batch. It is used only to sum up the summary row that goes
        /// into grid 1.
        /// </summary>
        private List<inven_serie_no> list_inven_Serie_no_without_batch = new List<inven_serie_no>();
        private batch_seriel_line_type batch_Seriel_Line_Type = new batch_seriel_line_type();
        private batch_seriel_line_module_type batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();

        /// <summary>
        /// Item number from the caller. It is passed to the database query and stamped on every new
        /// row built here.
        /// </summary>
        string _item_no = "";
        /// <summary>
        /// Item name from the caller, used only in the title label.
        /// </summary>
        string _item_name = "";
        /// <summary>
        /// Quantity asked for by the caller. It appears only as the total after "af" in the count
        /// label, and nothing here stops picks from going past it.
        /// </summary>
        int _quantity_int = 0;
        /// <summary>
        /// Count of chosen serials. It is refreshed from list_inven_Serie_no at load and after each
        /// serial add.
        /// </summary>
        int _quantity_serie_int_done = 0;

        /// <summary>
        /// Only stores the item and the quantity. No data is read here; get_data runs later from
        /// the Load handler.
        /// </summary>
        public batch_serie_inven_pick_form(string _item_no_parm, string _item_name_parm, int _quantity_int_parm)
        {
            // The toolbar manager is created in InitializeComponent, so CreateTab must come after
            // it.
            InitializeComponent();
            // The three parameters are copied into fields because the Load handler and the add
            // buttons need them after the constructor returns.
            _item_no = _item_no_parm;
            _item_name = _item_name_parm;
            _quantity_int = _quantity_int_parm;

            //add custom buttons
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        #region load stuff
        /// <summary>
        /// Load runs the steps in order: key preview, title, data read with binding, then the count
        /// label. The label must come after get_data so grid 3 is already bound.
        /// </summary>
        private void batch_serie_inven_pick_form_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before the focused control does, so the shortcut
            // handler below also runs while a grid or text box has focus.
            KeyPreview = true;

            // Title text built from the stored item number and name. Example: item A1 named Bolt
            // gives "Batch- Serie- numre [ A1 | Bolt ]".
            l_this_item_no.Text = "Batch- Serie- numre [ " + _item_no + " | " + _item_name + " ]";

            // Reads and binds all three grids. It leaves list_inven_Serie_no as it is, so the
            // count below reflects only what the caller put in.
            get_data();

            // Counted at load, and again each time a serial is added.
            _quantity_serie_int_done = list_inven_Serie_no.Count();
            // The "#,###" format turns 0 into an empty string, so zero is written out as a literal
            // "0". A count of 1234 shows as "1,234", with the group separator taken from the
            // current culture.
            if (_quantity_serie_int_done == 0) l_angiv_batch_or_serie_count.Text = "Antal serienumre angivet: " + "0" + " af " + _quantity_int.ToString("#,###");
            else l_angiv_batch_or_serie_count.Text = "Antal serienumre angivet: " + _quantity_serie_int_done.ToString("#,###") + " af " + _quantity_int.ToString("#,###");
        }

        /// <summary>
        /// Passes every key press, together with the form name and the focused control, to the
        /// shared shortcut handler.
        /// </summary>
        private void batch_serie_inven_pick_form_KeyDown(object sender, KeyEventArgs e)
        {
            // A fresh shortcuts object is built on each key press and carries the form name, the
            // key and the focused control.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            // FindFocusedControl walks from this form to the control that has focus, so the
            // handler knows whether a grid or a text box is active.
            _shortcuts.control_in_focus = shortcuts.FindFocusedControl(this);
            // The shared handler decides what each key does. This form only passes the data
            // through.
            shortcuts.run_general_shortcuts(_shortcuts);
        }
        #endregion load stuff

        #region get_data
        /// <summary>
        /// Reads the item's lines once, splits them into the grid lists, optionally adds the
        /// summary row, and binds the grids. It must run before any add or remove button is used,
        /// because those buttons work on the lists filled here.
        /// </summary>
        private void get_data()
        {
            // The connection is only needed for the single read, and the using block disposes it
            // before the user starts picking.
            using (db_conn my_db = new db_conn(this.Name))
            {
                // Unbinding all three grids first means no grid is still bound to a list that is
                // about to be replaced.
                grid_batch_serie_no_1.DataSource = null;
                grid_batch_serie_no_2.DataSource = null;
                grid_batch_serie_no_3.DataSource = null;

                // Reads every batch and serial line for the item. The filters below split them
                // into the lists that the grids show.
                _dt_inven_Batch_and_Serie_no = db_batch_serie_func.get_inven_serie_no_by_item_no(_item_no, my_db.da);

                //Fill output
                list_inven_serie_no = list_converter.make_inven_serie_no_list_from_table(_dt_inven_Batch_and_Serie_no);
                // Serial lines with no batch: module 1 or 2, line type 1, something left in stock,
                // and a non-empty serial number. Each one is a single row here, and they are
                // folded into one summary row below so they show up in grid 1.
                list_inven_Serie_no_without_batch = list_inven_serie_no.Where(x => (x.line_module == 1
                || x.line_module == 2) && x.line_type == 1 && x.rest_quantity > 0 && x.serie_number != "").ToList();


                // Batch header lines: module 1 or 2, line type 2 or 0, something left in stock,
                // and an empty serial number. This and the filter above test serie_number in
                // opposite ways, so one database row can never land in both lists.
                list_inven_Batch_and_Serie_no_1 = list_inven_serie_no.Where(x => (x.line_module == 1
                || x.line_module == 2) && (x.line_type == 2
                || x.line_type == 0) && x.rest_quantity > 0 && x.serie_number == "").ToList();


                // Hvis der er noget i bc pga produktion og serie nr, så vis det
                if (list_inven_Serie_no_without_batch.Count() > 0)
                {
                    // These sum the serial-only lines into one summary row. A null quantity, or
                    // one that will not parse, adds 0 instead of throwing.
                    decimal mps_quantity = 0;
                    // Running totals for the summary row. All three start at zero on each call, so
                    // a second call does not add to old sums.
                    decimal purch_quantity = 0;
                    decimal sales_quantity = 0;
                    // Sums across every batch-less serial line. Example: two lines each bought 1
                    // and sold 0 give purch 2 and sales 0.
                    foreach (inven_serie_no inven_serie_no in list_inven_Serie_no_without_batch)
                    {
                        // This is reset before each field. When a field is null, TryParse is
                        // skipped, and the variable would otherwise still hold the previous
                        // field's value.
                        decimal this_quantity = 0;
                        // The value goes through ToString and TryParse, so any non-null value
                        // whose text parses as a decimal is summed. Text that fails to parse adds
                        // 0.
                        if (inven_serie_no.purch_quantity != null) decimal.TryParse(inven_serie_no.purch_quantity.ToString(), out this_quantity);
                        purch_quantity = purch_quantity + this_quantity;
                        this_quantity = 0;
                        // The same null and parse handling as for the purchase count, applied to
                        // the sold count.
                        if (inven_serie_no.sales_quantity != null) decimal.TryParse(inven_serie_no.sales_quantity.ToString(), out this_quantity);
                        sales_quantity = sales_quantity + this_quantity;
                        this_quantity = 0;
                        // Production counts are summed in the same way. They add to the rest below
                        // rather than subtract from it.
                        if (inven_serie_no.mps_quantity != null) decimal.TryParse(inven_serie_no.mps_quantity.ToString(), out this_quantity);
                        mps_quantity = mps_quantity + this_quantity;
                    }
                    // Summary row for serials that have no batch. Its batch_no is empty, and grid
                    // 1 row activation uses that empty value to list the line-type-1 serials in
                    // grid 2. Its id is 0, so it matches no database row.
                    inven_serie_no this_inven_serie_no = new inven_serie_no();
                    // The empty batch_no is what marks this as the summary row. Grid 1 row
                    // activation tests for it to list serials without a batch.
                    this_inven_serie_no.batch_no = "";
                    // Company is taken from GlobalVar.ActiveId, cast to int, as is done for every
                    // new row this form builds.
                    this_inven_serie_no.Company = (int)GlobalVar.ActiveId;
                    this_inven_serie_no.creditor_no = "";
                    this_inven_serie_no.debitor_no = "";
                    // Id 0 matches no database line. The add-batch button treats a picked row with
                    // id 0 as a new batch, and the remove button skips it.
                    this_inven_serie_no.id = 0;
                    this_inven_serie_no.invoice_date = null;
                    this_inven_serie_no.invoice_id = 0;
                    this_inven_serie_no.invoice_no = 0;
                    this_inven_serie_no.item_no = _item_no;
                    // The module and line type are set from the enum members both and En. Grid 1
                    // shows their text through value lists that are keyed by row order.
                    this_inven_serie_no.line_module = (short)batch_seriel_line_module_type.both;
                    this_inven_serie_no.line_type = (short)batch_seriel_line_type.En;
                    this_inven_serie_no.mps_date = null;
                    this_inven_serie_no.mps_id = 0;
                    this_inven_serie_no.mps_no = null;
                    // Summed totals are stored in place of per-line values, so grid 1 shows one
                    // row for all batch-less serials.
                    this_inven_serie_no.mps_quantity = mps_quantity;
                    this_inven_serie_no.purch_date = null;
                    this_inven_serie_no.purch_id = null;
                    this_inven_serie_no.purch_no = null;
                    this_inven_serie_no.purch_quantity = purch_quantity;
                    // Rest is derived here instead of summed from each line. Example: purchased
                    // 10, produced 5, sold 3 gives 10 + 5 - 3 = 12.
                    this_inven_serie_no.rest_quantity = purch_quantity + mps_quantity - sales_quantity;
                    this_inven_serie_no.sales_id = null;
                    this_inven_serie_no.sales_quantity = sales_quantity;
                    // Empty serial_number, like the batch header lines, so this row reads as a
                    // header rather than a serial.
                    this_inven_serie_no.serie_number = "";
                    this_inven_serie_no.trans_akt = null;
                    // Added after the filter above has run, so the summary row is never filtered
                    // out by rest_quantity.
                    list_inven_Batch_and_Serie_no_1.Add(this_inven_serie_no);
                }

                // Grid 2 starts empty; it is filled only when a grid 1 row is activated. Grid 3
                // shows whatever the caller may have put in list_inven_Serie_no before the form
                // was shown.
                grid_batch_serie_no_1.SetDataBinding(list_inven_Batch_and_Serie_no_1, "");
                // Bound to the empty list, so grid 2 shows no rows until a grid 1 row becomes
                // active.
                grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                // Grid 3 is bound to the same list object that the add-serie button appends to,
                // then unbound and rebound after each add.
                grid_batch_serie_no_3.SetDataBinding(list_inven_Serie_no, "");
            }
        }
        #endregion load data

        #region grid_batch_serie_no_1
        /// <summary>
        /// Fills grid 2 with the serial lines that belong to the batch just activated in grid 1,
        /// and copies the batch number into the batch text box.
        /// </summary>
        private void grid_batch_serie_no_1_AfterRowActivate(object sender, EventArgs e)
        {
            // Activation can fire with no active row, for example while the grid is being unbound
            // and rebound. Nothing is done in that case.
            if (grid_batch_serie_no_1.ActiveRow != null)
            {
                // Reading .Value.ToString() assumes batch_no is never null on a bound row. The
                // rows built in this form always set it to a string.
                string _batch_no = grid_batch_serie_no_1.ActiveRow.Cells["batch_no"].Value.ToString();
                int _line_module = 1;
                int.TryParse(grid_batch_serie_no_1.ActiveRow.Cells["line_module"].Value.ToString(), out _line_module);
                // Cleared first, so the text box keeps a batch number only when a real batch row
                // is active.
                tb_batch_no.Text = "";

                // A real batch shows its line-type-2 rows that carry a serial number.
                if (_batch_no != "")
                {
                    // Unbound before the list field is replaced, so the grid never points at the
                    // old list. Where keeps the same row objects, so earlier one-unit changes on
                    // these serials still show when the batch is activated again.
                    grid_batch_serie_no_2.DataSource = null;
                    // valg batches/seriel med specefikt nr og linjer der indeholde serienr
                    list_inven_Batch_and_Serie_no_2 = list_inven_serie_no.Where(x => x.line_type == 2
                        && x.batch_no == _batch_no && x.serie_number != ""
                        ).ToList();
                    // Binding the new list also raises grid 2's InitializeLayout, which hides
                    // every column except the ones set up there.
                    grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                    // Set only for a real batch. For the summary row the text box stays empty, so
                    // the add-batch button does nothing until a number is typed.
                    tb_batch_no.Text = _batch_no;
                }
                else if (_batch_no == "")
                {
                    // This assignment is not read afterwards in this handler.
                    _line_module = 1;
                    // Line type 1 with an empty batch_no picks the serials that have no batch.
                    // Unlike the summary filter, this filter does not test module or
                    // rest_quantity.
                    grid_batch_serie_no_2.DataSource = null;
                    // valg batches/seriel med specefikt nr og linjer der indeholde serienr
                    list_inven_Batch_and_Serie_no_2 = list_inven_serie_no.Where(x => x.line_type == 1
                        && x.batch_no == _batch_no && x.serie_number != ""
                        ).ToList();
                    // Grid 2 now lists the batch-less serials, and picking one of them fills the
                    // serial text box.
                    grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                }
            }
        }
        #endregion grid_batch_serie_no_1

        #region Grid Style POESLA no 1
        /// <summary>
        /// Hides every column, then shows batch, type, the four quantities and module, in that
        /// order. This layout code is repeated in the two handlers below for grids 2 and 3.
        /// </summary>
        private void grid_batch_serie_no_1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The enum instances are created only for GetType, which EnumToDataTable turns into a
            // table whose Description column is read below.
            batch_seriel_line_type batch_Seriel_Line_Type = new batch_seriel_line_type();
            DataTable _dt_batch_Seriel_Line_Type = new DataTable();
            _dt_batch_Seriel_Line_Type = SystemEnums.EnumToDataTable(batch_Seriel_Line_Type.GetType());
            batch_seriel_line_module_type batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();
            DataTable _dt_batch_Seriel_Line_Module_Type = new DataTable();
            // The table is built fresh on every layout run, so a change to the enum shows the next
            // time this grid is laid out.
            _dt_batch_Seriel_Line_Module_Type = SystemEnums.EnumToDataTable(batch_Seriel_Line_Module_Type.GetType());
            // All value lists and column settings below go to this grid's own layout object.
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
            //add values
            if (!layout.ValueLists.Exists("ValueList_line_module"))
            {
                // Add creates the list on this grid's layout, so each of the three grids keeps its
                // own copy. The Exists check stops a later run on the same layout from adding a
                // second list with the same name.
                v_batch_seriel_line_module_type = layout.ValueLists.Add("ValueList_line_module");
                // Items are keyed 0, 1, 2 and so on, by the row order of the enum table, not by
                // the enum's own values. A line_module or line_type value only shows the matching
                // text when the two agree.
                int counter = 0;
                // Walks the enum table in row order. Example: three rows give items keyed 0, 1 and
                // 2.
                foreach (DataRow row in _dt_batch_Seriel_Line_Module_Type.Rows)
                {
                    // The key is the counter, not the row's own value, and the shown text is the
                    // row's Description.
                    v_batch_seriel_line_module_type.ValueListItems.Add(counter, row["Description"].ToString());
                    counter++;
                }
                // One extra item, keyed with the next number, is added after the enum rows. With
                // three enum rows it gets key 3.
                v_batch_seriel_line_module_type.ValueListItems.Add(counter, "Alle moduler");
            }
            // The line type list gets no extra item, so with three enum rows its keys run from 0
            // to 2 only.
            if (!layout.ValueLists.Exists("ValueList_line_type"))
            {
                v_batch_seriel_line_type = layout.ValueLists.Add("ValueList_line_type");
                int counter = 0;
                // Filled in the same way as the module list, keyed by row order starting at 0.
                foreach (DataRow row in _dt_batch_Seriel_Line_Type.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(counter, row["Description"].ToString());
                    counter++;
                }
            }

            // Counts the visible columns as they are placed. Each block below increments it before
            // use.
            int column_index = 0;
            // No caption bar. The form's own labels describe each grid instead.
            grid_batch_serie_no_1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            // Row selectors on the left show which row is active, and that row is what the add
            // buttons read.
            grid_batch_serie_no_1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_batch_serie_no_1.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Tab moves from cell to cell inside the grid rather than leaving the grid.
            grid_batch_serie_no_1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            // Only band 0 exists, because the designer sets the view style to a single band.
            Infragistics.Win.UltraWinGrid.UltraGridBand bandBase = e.Layout.Bands[0];
            // Every column starts hidden, so only the columns set up below are shown. Any property
            // added to inven_serie_no stays invisible until a block is written for it here.
            for (int i = 0; i <= bandBase.Columns.Count - 1; i++)
            {
                // Hiding every column first means any new field on inven_serie_no stays out of
                // view unless it is set up below.
                bandBase.Columns[i].Hidden = true;
                // Each column is passed in turn to the shared GridFilter.@default setter.
                GridFilter.@default = bandBase.Columns[i];
            }


            #region batch_no
            // column_index starts at 0 and is incremented before each use, so the first visible
            // column gets position 1.
            column_index++;
            // Caption, width and position for the batch number. It becomes the first visible
            // column.
            bandBase.Columns["batch_no"].Header.Caption = "Batch Nr.";
            bandBase.Columns["batch_no"].Width = 125;
            bandBase.Columns["batch_no"].Header.VisiblePosition = column_index;
            bandBase.Columns["batch_no"].Hidden = false;
            bandBase.Columns["batch_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Sort indicators are set on this and on every other visible column.
            bandBase.Columns["batch_no"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            // NoEdit lets a click select the cell text, as CellClickAction asks, but the value
            // cannot be changed. The grid stays a read-only picker.
            bandBase.Columns["batch_no"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            // In the filter row a typed value matches anywhere in the cell text. Example: "23"
            // matches batch "A1234".
            bandBase.Columns["batch_no"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region line_type
            column_index++;
            // Type column. Its stored number is shown as text through the line type value list.
            bandBase.Columns["line_type"].Header.Caption = "Type";
            bandBase.Columns["line_type"].Width = 100;
            bandBase.Columns["line_type"].Header.VisiblePosition = column_index;
            bandBase.Columns["line_type"].Hidden = false;
            bandBase.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The list is looked up on this layout by name. It always exists here because the
            // block above creates it when it is missing.
            bandBase.Columns["line_type"].ValueList = layout.ValueLists["ValueList_line_type"];
            // A null type is kept as an empty string rather than causing a lookup failure.
            bandBase.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            // A null cell shows a single space instead of the grid's default null text.
            bandBase.Columns["line_type"].NullText = " ";
            bandBase.Columns["line_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            // TabStop stays on, so Tab still lands on this read-only cell.
            bandBase.Columns["line_type"].TabStop = true;
            // MinWidth matches Width, so autofit cannot shrink the column below 100.
            bandBase.Columns["line_type"].MinWidth = 100;
            bandBase.Columns["line_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            #region purch_quantity
            column_index++;
            // Purchased count, right-aligned like the other quantity columns.
            bandBase.Columns["purch_quantity"].Header.Caption = "Køb";
            bandBase.Columns["purch_quantity"].Width = 90;
            bandBase.Columns["purch_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["purch_quantity"].Hidden = false;
            bandBase.Columns["purch_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["purch_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["purch_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            // Number formatting for this column comes from the shared GridValues helper, as it
            // does for the other three quantities.
            GridValues.amount_decimal_column(bandBase.Columns["purch_quantity"], true);
            // Contains filtering applies to the number's text. Example: "1" matches 10 and 21.
            bandBase.Columns["purch_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region mps_quantity
            column_index++;
            // Produced count. It adds to the rest, in the same way as purchases.
            bandBase.Columns["mps_quantity"].Header.Caption = "Produktion";
            bandBase.Columns["mps_quantity"].Width = 90;
            bandBase.Columns["mps_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["mps_quantity"].Hidden = false;
            bandBase.Columns["mps_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["mps_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["mps_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["mps_quantity"], true);
            bandBase.Columns["mps_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region sales_quantity
            column_index++;
            // Sold count. It goes up by one for each pick made through the add buttons.
            bandBase.Columns["sales_quantity"].Header.Caption = "Salg";
            bandBase.Columns["sales_quantity"].Width = 90;
            bandBase.Columns["sales_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["sales_quantity"].Hidden = false;
            bandBase.Columns["sales_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["sales_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["sales_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["sales_quantity"], true);
            bandBase.Columns["sales_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region rest_quantity
            // Rest, the count that the add and remove buttons lower and raise by one.
            column_index++;
            // Rest is shown as it is held in the list, so a value changed by a pick appears after
            // the rebind.
            bandBase.Columns["rest_quantity"].Header.Caption = "Rest";
            bandBase.Columns["rest_quantity"].Width = 90;
            bandBase.Columns["rest_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["rest_quantity"].Hidden = false;
            bandBase.Columns["rest_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["rest_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["rest_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["rest_quantity"], true);
            bandBase.Columns["rest_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region line_module
            column_index++;
            // Module column, which shows text through the module value list.
            bandBase.Columns["line_module"].Header.Caption = "Modul";
            bandBase.Columns["line_module"].Width = 100;
            bandBase.Columns["line_module"].Header.VisiblePosition = column_index;
            bandBase.Columns["line_module"].Hidden = false;
            bandBase.Columns["line_module"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // With three enum rows, a stored 3 shows the extra "Alle moduler" item.
            bandBase.Columns["line_module"].ValueList = layout.ValueLists["ValueList_line_module"];
            // Null modules are handled like null types: stored as an empty string and shown as a
            // space.
            bandBase.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandBase.Columns["line_module"].NullText = " ";
            bandBase.Columns["line_module"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["line_module"].TabStop = true;
            bandBase.Columns["line_module"].MinWidth = 100;
            bandBase.Columns["line_module"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            // These settings come after the per-column setup; the shared helper call then applies
            // the grid-wide overrides last.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Clicking a cell selects its text, so a value can be copied even though editing is
            // off.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            // The shared helper applies grid-wide overrides after the per-column setup, so any
            // setting it touches replaces the ones made above.
            ultragrid.set_grid_override_settings(grid_batch_serie_no_1, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
            // No confirmation box is shown if rows are ever deleted from this grid.
            grid_batch_serie_no_1.DisplayLayout.ShowDeleteRowsPrompt = false;

        }
        #endregion Grid Style POESLAnrQSHE

        #region Grid Style POESLA no 2
        /// <summary>
        /// Same layout as grid 1, except that the first column is the serial number instead of the
        /// batch number.
        /// </summary>
        private void grid_batch_serie_no_2_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Grid 2 repeats grid 1's setup, because its rows are the same type and need the same
            // value lists.
            batch_seriel_line_type batch_Seriel_Line_Type = new batch_seriel_line_type();
            DataTable _dt_batch_Seriel_Line_Type = new DataTable();
            // As in grid 1, the enum tables are rebuilt on every layout run of this grid.
            _dt_batch_Seriel_Line_Type = SystemEnums.EnumToDataTable(batch_Seriel_Line_Type.GetType());
            batch_seriel_line_module_type batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();
            DataTable _dt_batch_Seriel_Line_Module_Type = new DataTable();
            _dt_batch_Seriel_Line_Module_Type = SystemEnums.EnumToDataTable(batch_Seriel_Line_Module_Type.GetType());
            // Grid 2's layout is a separate object from grid 1's, so the Exists checks below look
            // only at grid 2.
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
            //add values
            if (!layout.ValueLists.Exists("ValueList_line_module"))
            {
                // This overwrites the field set by grid 1. After all three grids are laid out, it
                // refers to the list of the last grid that created one.
                v_batch_seriel_line_module_type = layout.ValueLists.Add("ValueList_line_module");
                int counter = 0;
                foreach (DataRow row in _dt_batch_Seriel_Line_Module_Type.Rows)
                {
                    v_batch_seriel_line_module_type.ValueListItems.Add(counter, row["Description"].ToString());
                    counter++;
                }
                // Grid 2 also gets the extra "Alle moduler" item after the enum rows.
                v_batch_seriel_line_module_type.ValueListItems.Add(counter, "Alle moduler");
            }
            if (!layout.ValueLists.Exists("ValueList_line_type"))
            {
                // Like the module list, this is created only if grid 2's layout does not already
                // have it.
                v_batch_seriel_line_type = layout.ValueLists.Add("ValueList_line_type");
                int counter = 0;
                foreach (DataRow row in _dt_batch_Seriel_Line_Type.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(counter, row["Description"].ToString());
                    counter++;
                }
            }

            // The column count restarts at zero, so the serial column gets position 1.
            int column_index = 0;
            // The same display settings as grid 1, applied to grid 2.
            grid_batch_serie_no_2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_batch_serie_no_2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_batch_serie_no_2.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_batch_serie_no_2.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            // Single band here as well, set that way by the designer.
            Infragistics.Win.UltraWinGrid.UltraGridBand bandBase = e.Layout.Bands[0];
            // Hides every column before the chosen ones are shown again.
            for (int i = 0; i <= bandBase.Columns.Count - 1; i++)
            {
                bandBase.Columns[i].Hidden = true;
                GridFilter.@default = bandBase.Columns[i];
            }


            #region serie_number
            // The serial number takes the first position, where grid 1 shows the batch number.
            column_index++;
            bandBase.Columns["serie_number"].Header.Caption = "Serie Nr.";
            // 125 wide, the same as grid 1's batch column.
            bandBase.Columns["serie_number"].Width = 125;
            bandBase.Columns["serie_number"].Header.VisiblePosition = column_index;
            bandBase.Columns["serie_number"].Hidden = false;
            bandBase.Columns["serie_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandBase.Columns["serie_number"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["serie_number"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            // Typing part of a serial in the filter row narrows grid 2. Example: "07" matches
            // "SN1007".
            bandBase.Columns["serie_number"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region line_type
            // Type column, the same as in grid 1.
            column_index++;
            bandBase.Columns["line_type"].Header.Caption = "Type";
            bandBase.Columns["line_type"].Width = 100;
            bandBase.Columns["line_type"].Header.VisiblePosition = column_index;
            bandBase.Columns["line_type"].Hidden = false;
            bandBase.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Uses grid 2's own line type list, looked up by name.
            bandBase.Columns["line_type"].ValueList = layout.ValueLists["ValueList_line_type"];
            bandBase.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandBase.Columns["line_type"].NullText = " ";
            bandBase.Columns["line_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["line_type"].TabStop = true;
            bandBase.Columns["line_type"].MinWidth = 100;
            bandBase.Columns["line_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            #region purch_quantity
            // The purchase, production, sales and rest blocks below match grid 1's, so the serial
            // rows line up with the batch rows.
            column_index++;
            bandBase.Columns["purch_quantity"].Header.Caption = "Køb";
            bandBase.Columns["purch_quantity"].Width = 90;
            bandBase.Columns["purch_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["purch_quantity"].Hidden = false;
            bandBase.Columns["purch_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["purch_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["purch_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["purch_quantity"], true);
            bandBase.Columns["purch_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region mps_quantity
            // Produced count for the serial line.
            column_index++;
            bandBase.Columns["mps_quantity"].Header.Caption = "Produktion";
            bandBase.Columns["mps_quantity"].Width = 90;
            bandBase.Columns["mps_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["mps_quantity"].Hidden = false;
            bandBase.Columns["mps_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["mps_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["mps_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["mps_quantity"], true);
            bandBase.Columns["mps_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region sales_quantity
            // Sold count for the serial line. The add-serie button raises it by one.
            column_index++;
            bandBase.Columns["sales_quantity"].Header.Caption = "Salg";
            bandBase.Columns["sales_quantity"].Width = 90;
            bandBase.Columns["sales_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["sales_quantity"].Hidden = false;
            bandBase.Columns["sales_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["sales_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["sales_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["sales_quantity"], true);
            bandBase.Columns["sales_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region rest_quantity
            // Rest for the serial line. The add-serie button lowers it by one.
            column_index++;
            bandBase.Columns["rest_quantity"].Header.Caption = "Rest";
            bandBase.Columns["rest_quantity"].Width = 90;
            bandBase.Columns["rest_quantity"].Header.VisiblePosition = column_index;
            bandBase.Columns["rest_quantity"].Hidden = false;
            bandBase.Columns["rest_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandBase.Columns["rest_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["rest_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            GridValues.amount_decimal_column(bandBase.Columns["rest_quantity"], true);
            bandBase.Columns["rest_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region line_module
            // Module column, shown last, as in grid 1.
            column_index++;
            bandBase.Columns["line_module"].Header.Caption = "Modul";
            bandBase.Columns["line_module"].Width = 100;
            bandBase.Columns["line_module"].Header.VisiblePosition = column_index;
            bandBase.Columns["line_module"].Hidden = false;
            bandBase.Columns["line_module"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Grid 2's own module list, including the extra item.
            bandBase.Columns["line_module"].ValueList = layout.ValueLists["ValueList_line_module"];
            bandBase.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandBase.Columns["line_module"].NullText = " ";
            bandBase.Columns["line_module"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["line_module"].TabStop = true;
            bandBase.Columns["line_module"].MinWidth = 100;
            bandBase.Columns["line_module"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            // Single row selection, so only one serial row is active at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            // The same shared overrides as grid 1, applied to grid 2.
            ultragrid.set_grid_override_settings(grid_batch_serie_no_2, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
            // No delete confirmation, as in grid 1.
            grid_batch_serie_no_2.DisplayLayout.ShowDeleteRowsPrompt = false;

        }
        #endregion Grid Style POESLAnrQSHE

        #region ultraToolbarsManager1_ToolClick
        /// <summary>
        /// Compared in lower case, so the toolbar key matches in any letter case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only the key exitform is handled here. Clicks on any other tool do nothing in this
            // handler.
            if (e.Tool.Key.ToLower() == "exitform")
            {
                // Close sets no DialogResult of its own. When the form is shown as a dialog,
                // WinForms then reports Cancel.
                this.Close();
            }
        }
        #endregion ultraToolbarsManager1_ToolClick

        #region grid_batch_serie_no_3
        #region Grid Style POESLA ne 3
        /// <summary>
        /// Grid 3 lists the chosen serials. It shows only the serial, type and module columns, with
        /// a wider serial column.
        /// </summary>
        private void grid_batch_serie_no_3_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Grid 3 builds the same two value lists, because its type and module columns use
            // them.
            batch_seriel_line_type batch_Seriel_Line_Type = new batch_seriel_line_type();
            DataTable _dt_batch_Seriel_Line_Type = new DataTable();
            _dt_batch_Seriel_Line_Type = SystemEnums.EnumToDataTable(batch_Seriel_Line_Type.GetType());
            batch_seriel_line_module_type batch_Seriel_Line_Module_Type = new batch_seriel_line_module_type();
            DataTable _dt_batch_Seriel_Line_Module_Type = new DataTable();
            _dt_batch_Seriel_Line_Module_Type = SystemEnums.EnumToDataTable(batch_Seriel_Line_Module_Type.GetType());
            // Grid 3's own layout, with its own value lists.
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
            //add values
            if (!layout.ValueLists.Exists("ValueList_line_module"))
            {
                // The field is taken over once more when grid 3 creates its list.
                v_batch_seriel_line_module_type = layout.ValueLists.Add("ValueList_line_module");
                int counter = 0;
                foreach (DataRow row in _dt_batch_Seriel_Line_Module_Type.Rows)
                {
                    v_batch_seriel_line_module_type.ValueListItems.Add(counter, row["Description"].ToString());
                    counter++;
                }
                // The extra module item is added here too, so a stored module beyond the enum rows
                // shows "Alle moduler".
                v_batch_seriel_line_module_type.ValueListItems.Add(counter, "Alle moduler");
            }
            if (!layout.ValueLists.Exists("ValueList_line_type"))
            {
                v_batch_seriel_line_type = layout.ValueLists.Add("ValueList_line_type");
                int counter = 0;
                foreach (DataRow row in _dt_batch_Seriel_Line_Type.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(counter, row["Description"].ToString());
                    counter++;
                }
            }

            // Only three columns are placed, so the count reaches 3.
            int column_index = 0;
            grid_batch_serie_no_3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_batch_serie_no_3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_batch_serie_no_3.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_batch_serie_no_3.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            // Band 0 of grid 3, also a single-band view.
            Infragistics.Win.UltraWinGrid.UltraGridBand bandBase = e.Layout.Bands[0];
            for (int i = 0; i <= bandBase.Columns.Count - 1; i++)
            {
                bandBase.Columns[i].Hidden = true;
                GridFilter.@default = bandBase.Columns[i];
            }


            #region serie_number
            // Serial number first, as in grid 2.
            column_index++;
            bandBase.Columns["serie_number"].Header.Caption = "Serie Nr.";
            // 200 wide, because this grid has only three visible columns.
            bandBase.Columns["serie_number"].Width = 200;
            bandBase.Columns["serie_number"].Header.VisiblePosition = column_index;
            bandBase.Columns["serie_number"].Hidden = false;
            bandBase.Columns["serie_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandBase.Columns["serie_number"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["serie_number"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            bandBase.Columns["serie_number"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            #endregion

            #region line_type
            // Type column for the chosen serials.
            column_index++;
            bandBase.Columns["line_type"].Header.Caption = "Type";
            bandBase.Columns["line_type"].Width = 100;
            bandBase.Columns["line_type"].Header.VisiblePosition = column_index;
            bandBase.Columns["line_type"].Hidden = false;
            bandBase.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Looked up on grid 3's layout by name.
            bandBase.Columns["line_type"].ValueList = layout.ValueLists["ValueList_line_type"];
            bandBase.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandBase.Columns["line_type"].NullText = " ";
            bandBase.Columns["line_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["line_type"].TabStop = true;
            bandBase.Columns["line_type"].MinWidth = 100;
            bandBase.Columns["line_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            #region line_module
            // Module column. New serials added as typed carry the No_stock module.
            column_index++;
            bandBase.Columns["line_module"].Header.Caption = "Modul";
            bandBase.Columns["line_module"].Width = 100;
            bandBase.Columns["line_module"].Header.VisiblePosition = column_index;
            bandBase.Columns["line_module"].Hidden = false;
            bandBase.Columns["line_module"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Grid 3's own module list.
            bandBase.Columns["line_module"].ValueList = layout.ValueLists["ValueList_line_module"];
            bandBase.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandBase.Columns["line_module"].NullText = " ";
            bandBase.Columns["line_module"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            bandBase.Columns["line_module"].TabStop = true;
            bandBase.Columns["line_module"].MinWidth = 100;
            bandBase.Columns["line_module"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            #endregion

            // Single row selection in the chosen list.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            // The same shared overrides as the other two grids.
            ultragrid.set_grid_override_settings(grid_batch_serie_no_3, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
            // No delete confirmation prompt.
            grid_batch_serie_no_3.DisplayLayout.ShowDeleteRowsPrompt = false;

        }
        #endregion Grid Style POESLAnrQSHE
        #endregion grid_batch_serie_no_3

        #region grid_batch_serie_no_2_AfterRowActivate
        /// <summary>
        /// Copies the serial number of the active grid 2 row into the serial text box. The text box
        /// is cleared first, so an empty serial leaves it blank.
        /// </summary>
        private void grid_batch_serie_no_2_AfterRowActivate(object sender, EventArgs e)
        {
            // Skipped when no row is active, for example during a rebind.
            if (grid_batch_serie_no_2.ActiveRow != null)
            {
                // Despite its name, _batch_no holds the serial number read from the active grid 2
                // row.
                string _batch_no = grid_batch_serie_no_2.ActiveRow.Cells["serie_number"].Value.ToString();
                // Cleared first, so switching to a row without a serial leaves no stale text
                // behind.
                tb_batch_serie_no.Text = "";
                if ((_batch_no != ""))
                {
                    // The add-serie button reads this text box, so activating a row is enough to
                    // prepare a pick.
                    tb_batch_serie_no.Text = _batch_no;
                }
            }
        }
        #endregion grid_batch_serie_no_2_AfterRowActivate

        #region bu_add_batch
        /// <summary>
        /// Clears the chosen batch so that another batch can be picked. The text box and
        /// list_inven_Batch_no are reset, and the unit moved on the grid row is moved back.
        /// </summary>
        private void bu_remove_batch_Click(object sender, EventArgs e)
        {
            // The chosen-batch box is cleared even when nothing was chosen.
            tb_batch_no_valgt.Text = "";
            // Count is tested first, so [0] is never read from an empty list. Entries with id 0,
            // which are typed or summary batches, have no grid row to give a unit back to.
            if (list_inven_Batch_no.Count() > 0 && list_inven_Batch_no[0].id > 0)
            {
                // The id of the chosen entry links it back to its row in grid 1's list.
                var _id_old = list_inven_Batch_no[0].id;
                // The row is found by id, not by batch number, so the unit goes back to the same
                // row it was taken from.
                int index_find = list_inven_Batch_and_Serie_no_1.FindIndex(a => a.id == _id_old);
                // When the row is no longer in grid 1's list, nothing is given back.
                if (index_find >= 0)
                {
                    // Both start at 0, so a null count on the row is treated as 0.
                    decimal sales_quantity = 0;
                    decimal rest_quantity = 0;
                    // The sold and rest counts are read the same way the add button reads them.
                    if (list_inven_Batch_and_Serie_no_1[index_find].sales_quantity != null) decimal.TryParse(list_inven_Batch_and_Serie_no_1[index_find].sales_quantity.ToString(), out sales_quantity);
                    if (list_inven_Batch_and_Serie_no_1[index_find].rest_quantity != null) decimal.TryParse(list_inven_Batch_and_Serie_no_1[index_find].rest_quantity.ToString(), out rest_quantity);
                    // Reverses the pick. Example: sold 4 and rest 11 become sold 3 and rest 12.
                    list_inven_Batch_and_Serie_no_1[index_find].sales_quantity = sales_quantity - 1;
                    list_inven_Batch_and_Serie_no_1[index_find].rest_quantity = rest_quantity + 1;
                    // Grid 1 is unbound and bound again to show the restored counts. Grid 2's rows
                    // are other objects and are left alone.
                    grid_batch_serie_no_1.DataSource = null;
                    grid_batch_serie_no_1.SetDataBinding(list_inven_Batch_and_Serie_no_1, "");
                }
            }
            // Replaced with an empty list, so a caller reading it after close sees no batch.
            list_inven_Batch_no = new List<inven_serie_no>();
        }

        /// <summary>
        /// Picks one batch, either from grid 1 or as typed. At most one batch can be chosen; a
        /// second pick is refused until the first one is removed.
        /// </summary>
        private void bu_add_batch_Click(object sender, EventArgs e)
        {
            // An empty batch box does nothing and shows no message.
            if (tb_batch_no.Text != "")
            {
                // At most one batch. A second pick shows a warning and changes nothing.
                if (list_inven_Batch_no.Count() > 0)
                {
                    // The warning tells the user to remove the chosen batch before picking a new
                    // one.
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Batchnummer er valgt i forvejen!\n\nFjern det valgte inden valg af nyt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (list_inven_Batch_no.Count() == 0)
                {
                    // The typed or grid-filled batch number decides which row, if any, is used.
                    string _this_batch_no = tb_batch_no.Text;
                    // -1 means no row. It stays -1 unless one of the lookups below finds a match.
                    int index_find = -1;
                    decimal sales_quantity = 0;
                    decimal rest_quantity = 0;
                    #region if grid row
                    // When the typed text still matches the active grid row, the row is found by
                    // id, so equal batch numbers on different rows do not get mixed up. Otherwise
                    // the first row in the list with that batch number is used.
                    if (grid_batch_serie_no_1.ActiveRow != null)
                    {
                        // Compared exactly, so "B1" and "b1" or a trailing space count as
                        // different.
                        string _grid_value = grid_batch_serie_no_1.ActiveRow.Cells["batch_no"].Value.ToString();
                        if (_grid_value == _this_batch_no)
                        {
                            int _id_new = 0;
                            // An id that does not parse leaves _id_new at 0, which skips the
                            // lookup.
                            int.TryParse(grid_batch_serie_no_1.ActiveRow.Cells["id"].Value.ToString(), out _id_new);
                            index_find = -1;
                            // An id of 0 or an id that does not parse leaves index_find at -1. The
                            // summary row built in get_data has id 0, so picking it goes to the
                            // branch that creates a new batch.
                            if (_id_new > 0) index_find = list_inven_Batch_and_Serie_no_1.FindIndex(a => a.id == _id_new);
                        }
                        else if (_grid_value != _this_batch_no)
                        {
                            index_find = -1;
                            // FindIndex returns the first row whose batch number matches exactly,
                            // or -1 if none does.
                            index_find = list_inven_Batch_and_Serie_no_1.FindIndex(a => a.batch_no == _this_batch_no);
                        }
                    }
                    else
                    {
                        // With no active row, the lookup is by the typed number alone.
                        index_find = -1;
                        index_find = list_inven_Batch_and_Serie_no_1.FindIndex(a => a.batch_no == _this_batch_no);
                    }
                    #endregion
                    // A found row means an existing batch. It is copied, and one unit is moved on
                    // the grid row.
                    if (index_find >= 0)
                    {
                        // The chosen box shows the batch, and the input box is emptied for the
                        // next entry.
                        tb_batch_no_valgt.Text = _this_batch_no;
                        tb_batch_no.Text = "";
                        // A new list replaces the old one, so list_inven_Batch_no never holds more
                        // than the one batch.
                        list_inven_Batch_no = new List<inven_serie_no>();
                        // A field-by-field copy, so the quantity changes below apply to the grid
                        // row and not to the chosen entry.
                        inven_serie_no inven_serie_no = new inven_serie_no();
                        // Each field is copied from the found row into a new object, so the chosen
                        // entry is not the same object that the grid shows.
                        inven_serie_no.id = list_inven_Batch_and_Serie_no_1[index_find].id;
                        inven_serie_no.batch_no = list_inven_Batch_and_Serie_no_1[index_find].batch_no;
                        inven_serie_no.Company = list_inven_Batch_and_Serie_no_1[index_find].Company;
                        inven_serie_no.creditor_no = list_inven_Batch_and_Serie_no_1[index_find].creditor_no;
                        inven_serie_no.debitor_no = list_inven_Batch_and_Serie_no_1[index_find].debitor_no;
                        inven_serie_no.invoice_date = list_inven_Batch_and_Serie_no_1[index_find].invoice_date;
                        inven_serie_no.invoice_id = list_inven_Batch_and_Serie_no_1[index_find].invoice_id;
                        inven_serie_no.invoice_no = list_inven_Batch_and_Serie_no_1[index_find].invoice_no;
                        inven_serie_no.item_no = list_inven_Batch_and_Serie_no_1[index_find].item_no;
                        inven_serie_no.line_module = list_inven_Batch_and_Serie_no_1[index_find].line_module;
                        inven_serie_no.line_type = list_inven_Batch_and_Serie_no_1[index_find].line_type;
                        inven_serie_no.mps_date = list_inven_Batch_and_Serie_no_1[index_find].mps_date;
                        inven_serie_no.mps_id = list_inven_Batch_and_Serie_no_1[index_find].mps_id;
                        inven_serie_no.mps_no = list_inven_Batch_and_Serie_no_1[index_find].mps_no;
                        inven_serie_no.mps_quantity = list_inven_Batch_and_Serie_no_1[index_find].mps_quantity;
                        inven_serie_no.purch_date = list_inven_Batch_and_Serie_no_1[index_find].purch_date;
                        inven_serie_no.purch_id = list_inven_Batch_and_Serie_no_1[index_find].purch_id;
                        inven_serie_no.purch_no = list_inven_Batch_and_Serie_no_1[index_find].purch_no;
                        inven_serie_no.purch_quantity = list_inven_Batch_and_Serie_no_1[index_find].purch_quantity;
                        inven_serie_no.rest_quantity = list_inven_Batch_and_Serie_no_1[index_find].rest_quantity;
                        inven_serie_no.sales_id = list_inven_Batch_and_Serie_no_1[index_find].sales_id;
                        inven_serie_no.sales_quantity = list_inven_Batch_and_Serie_no_1[index_find].sales_quantity;
                        inven_serie_no.serie_number = list_inven_Batch_and_Serie_no_1[index_find].serie_number;
                        inven_serie_no.trans_akt = list_inven_Batch_and_Serie_no_1[index_find].trans_akt;
                        // The chosen entry keeps the sold and rest counts from before the change
                        // below.
                        list_inven_Batch_no.Add(inven_serie_no);

                        //Ret tallene til
                        sales_quantity = 0;
                        // One unit is moved from rest to sold on the grid row, so the grid shows
                        // the pick straight away. Example: sold 3 and rest 12 become sold 4 and
                        // rest 11. A null count starts from 0.
                        if (list_inven_Batch_and_Serie_no_1[index_find].sales_quantity != null) decimal.TryParse(list_inven_Batch_and_Serie_no_1[index_find].sales_quantity.ToString(), out sales_quantity);
                        // Rest is read the same way as sold: null or text that does not parse
                        // counts as 0.
                        rest_quantity = 0;
                        if (list_inven_Batch_and_Serie_no_1[index_find].rest_quantity != null) decimal.TryParse(list_inven_Batch_and_Serie_no_1[index_find].rest_quantity.ToString(), out rest_quantity);
                        // The change goes to the row object in grid 1's list, which is also the
                        // object held in list_inven_serie_no.
                        list_inven_Batch_and_Serie_no_1[index_find].sales_quantity = sales_quantity + 1;
                        list_inven_Batch_and_Serie_no_1[index_find].rest_quantity = rest_quantity - 1;
                        // The lists do not raise change notifications, so each grid is unbound and
                        // bound again to show the new numbers.
                        grid_batch_serie_no_1.DataSource = null;
                        // Grid 2 is unbound and rebound alongside grid 1, with its list unchanged.
                        grid_batch_serie_no_2.DataSource = null;
                        grid_batch_serie_no_1.SetDataBinding(list_inven_Batch_and_Serie_no_1, "");
                        // Rebinding also raises each grid's InitializeLayout, which reapplies the
                        // column setup.
                        grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                    }
                    else
                    {
                        // The batch is not in the list, so a new one is built with id 0, today's
                        // dates and no stock, and counted as one sold.
                        tb_batch_no_valgt.Text = _this_batch_no;
                        // The new batch replaces whatever the list held, although the check above
                        // already made sure it was empty.
                        list_inven_Batch_no = new List<inven_serie_no>();
                        //Hvis batchnr ikke findes så opret et nyt før det bruges
                        tb_batch_no.Text = "";
                        inven_serie_no inven_serie_no = new inven_serie_no();
                        // Id 0 marks a batch that is not in the database. The remove button will
                        // then restore no grid counts.
                        inven_serie_no.id = 0;
                        // The batch number is taken as typed, for example "NEW-1".
                        inven_serie_no.batch_no = _this_batch_no;
                        inven_serie_no.Company = (int)GlobalVar.ActiveId;
                        inven_serie_no.creditor_no = "";
                        inven_serie_no.debitor_no = "";
                        // All three dates are set to today with no time part.
                        inven_serie_no.invoice_date = DateTime.Today.Date;
                        inven_serie_no.invoice_id = 0;
                        inven_serie_no.invoice_no = 0;
                        inven_serie_no.item_no = _item_no;
                        // The new row is marked with the enum members No_stock and No_set, as it
                        // does not come from any stock line.
                        inven_serie_no.line_module = (short)batch_seriel_line_module_type.No_stock;
                        inven_serie_no.line_type = (short)batch_seriel_line_type.No_set;
                        inven_serie_no.mps_date = DateTime.Today.Date;
                        inven_serie_no.mps_id = 0;
                        inven_serie_no.mps_no = 0;
                        inven_serie_no.mps_quantity = 0;
                        inven_serie_no.purch_date = DateTime.Today.Date;
                        inven_serie_no.purch_id = 0;
                        inven_serie_no.purch_no = 0;
                        inven_serie_no.purch_quantity = 0;
                        inven_serie_no.rest_quantity = 0;
                        inven_serie_no.sales_id = 0;
                        // One unit counted as sold, with rest 0, because there is no stock behind
                        // it.
                        inven_serie_no.sales_quantity = 1;
                        inven_serie_no.serie_number = "";
                        inven_serie_no.trans_akt = 0;
                        // Only the chosen list changes. Grids 1 and 2 are left untouched, because
                        // this row belongs to neither of them.
                        list_inven_Batch_no.Add(inven_serie_no);
                    }
                }
            }
        }
        #endregion

        #region bu_add_serie
        /// <summary>
        /// Adds one serial to the chosen list, either matched from grid 2 or taken as typed. Each
        /// press adds exactly one entry.
        /// </summary>
        private void bu_add_serie_Click(object sender, EventArgs e)
        {
            // An empty serial box does nothing.
            if (tb_batch_serie_no.Text != "")
            {
                // The serial as typed, or as copied in by grid 2 row activation.
                string _this_serie_no = tb_batch_serie_no.Text;
                // -1 means not found. It stays -1 unless a lookup below succeeds.
                int index_find = -1;
                decimal rest_quantity = 0;
                decimal sales_quantity = 0;
                #region if grid row
                // Lookup rules are the same as for batches: by id when the text matches the active
                // grid 2 row, otherwise the first row in grid 2's list with that serial number.
                // Only the serials of the batch active in grid 1 are searched.
                if (grid_batch_serie_no_2.ActiveRow != null)
                {
                    // Compared exactly with the active grid 2 row's serial.
                    string _grid_value = grid_batch_serie_no_2.ActiveRow.Cells["serie_number"].Value.ToString();
                    // When the text equals the active row's serial, the id lookup is used, so
                    // equal serials on different rows do not mix.
                    if (_grid_value == _this_serie_no)
                    {
                        int _id_new = 0;
                        // An id that does not parse leaves 0, which skips the lookup below.
                        int.TryParse(grid_batch_serie_no_2.ActiveRow.Cells["id"].Value.ToString(), out _id_new);
                        index_find = -1;
                        // If index_find stays -1, the serial falls through to the branch that adds
                        // it as a new line.
                        if (_id_new > 0) index_find = list_inven_Batch_and_Serie_no_2.FindIndex(a => a.id == _id_new);
                    }
                    else if (_grid_value != _this_serie_no)
                    {
                        index_find = -1;
                        // First exact serial match in grid 2's list.
                        index_find = list_inven_Batch_and_Serie_no_2.FindIndex(a => a.serie_number == _this_serie_no);
                    }
                }
                else
                {
                    index_find = -1;
                    // With no active row, the search covers grid 2's current list only. A serial
                    // from another batch is therefore not found and is added as new.
                    index_find = list_inven_Batch_and_Serie_no_2.FindIndex(a => a.serie_number == _this_serie_no);
                }
                #endregion
                // Nothing checks list_inven_Serie_no beforehand. Adding the same serial again
                // creates a second entry and moves another unit on the grid 2 row.
                if (index_find >= 0)
                {
                    // Emptied so the next serial can be typed right away.
                    tb_batch_serie_no.Text = "";
                    // Copied field by field, so the entry in grid 3 keeps the counts from before
                    // the one-unit change below.
                    inven_serie_no inven_serie_no = new inven_serie_no();
                    // The id links the chosen entry to its database line. It is the only link,
                    // since the object itself is a copy.
                    inven_serie_no.id = list_inven_Batch_and_Serie_no_2[index_find].id;
                    inven_serie_no.batch_no = list_inven_Batch_and_Serie_no_2[index_find].batch_no;
                    inven_serie_no.Company = list_inven_Batch_and_Serie_no_2[index_find].Company;
                    inven_serie_no.creditor_no = list_inven_Batch_and_Serie_no_2[index_find].creditor_no;
                    inven_serie_no.debitor_no = list_inven_Batch_and_Serie_no_2[index_find].debitor_no;
                    inven_serie_no.invoice_date = list_inven_Batch_and_Serie_no_2[index_find].invoice_date;
                    inven_serie_no.invoice_id = list_inven_Batch_and_Serie_no_2[index_find].invoice_id;
                    inven_serie_no.invoice_no = list_inven_Batch_and_Serie_no_2[index_find].invoice_no;
                    inven_serie_no.item_no = list_inven_Batch_and_Serie_no_2[index_find].item_no;
                    inven_serie_no.line_module = list_inven_Batch_and_Serie_no_2[index_find].line_module;
                    inven_serie_no.line_type = list_inven_Batch_and_Serie_no_2[index_find].line_type;
                    inven_serie_no.mps_date = list_inven_Batch_and_Serie_no_2[index_find].mps_date;
                    inven_serie_no.mps_id = list_inven_Batch_and_Serie_no_2[index_find].mps_id;
                    inven_serie_no.mps_no = list_inven_Batch_and_Serie_no_2[index_find].mps_no;
                    inven_serie_no.mps_quantity = list_inven_Batch_and_Serie_no_2[index_find].mps_quantity;
                    inven_serie_no.purch_date = list_inven_Batch_and_Serie_no_2[index_find].purch_date;
                    inven_serie_no.purch_id = list_inven_Batch_and_Serie_no_2[index_find].purch_id;
                    inven_serie_no.purch_no = list_inven_Batch_and_Serie_no_2[index_find].purch_no;
                    inven_serie_no.purch_quantity = list_inven_Batch_and_Serie_no_2[index_find].purch_quantity;
                    inven_serie_no.rest_quantity = list_inven_Batch_and_Serie_no_2[index_find].rest_quantity;
                    inven_serie_no.sales_id = list_inven_Batch_and_Serie_no_2[index_find].sales_id;
                    inven_serie_no.sales_quantity = list_inven_Batch_and_Serie_no_2[index_find].sales_quantity;
                    inven_serie_no.serie_number = list_inven_Batch_and_Serie_no_2[index_find].serie_number;
                    inven_serie_no.trans_akt = list_inven_Batch_and_Serie_no_2[index_find].trans_akt;
                    // Appended. Unlike the batch list, this list grows with each add.
                    list_inven_Serie_no.Add(inven_serie_no);

                    //Ret tallene til
                    sales_quantity = 0;
                    // Moves one unit from rest to sold on the grid 2 row, in the same way as for
                    // batches.
                    if (list_inven_Batch_and_Serie_no_2[index_find].sales_quantity != null) decimal.TryParse(list_inven_Batch_and_Serie_no_2[index_find].sales_quantity.ToString(), out sales_quantity);
                    // Rest is read with the same null and parse handling as sold.
                    rest_quantity = 0;
                    if (list_inven_Batch_and_Serie_no_2[index_find].rest_quantity != null) decimal.TryParse(list_inven_Batch_and_Serie_no_2[index_find].rest_quantity.ToString(), out rest_quantity);
                    // Example: sold 0 and rest 1 become sold 1 and rest 0. The change is kept on
                    // the shared object, so it shows again when this batch is reactivated.
                    list_inven_Batch_and_Serie_no_2[index_find].sales_quantity = sales_quantity + 1;
                    list_inven_Batch_and_Serie_no_2[index_find].rest_quantity = rest_quantity - 1;
                    // All three grids are rebound so that the new counts and the new chosen serial
                    // are shown.
                    grid_batch_serie_no_1.DataSource = null;
                    grid_batch_serie_no_2.DataSource = null;
                    // Rebinding grid 2 shows the new sold and rest counts on the picked serial.
                    grid_batch_serie_no_1.SetDataBinding(list_inven_Batch_and_Serie_no_1, "");
                    grid_batch_serie_no_2.SetDataBinding(list_inven_Batch_and_Serie_no_2, "");
                    // Grid 3 is rebound so that the new entry appears.
                    grid_batch_serie_no_3.DataSource = null;
                    grid_batch_serie_no_3.SetDataBinding(list_inven_Serie_no, "");
                }
                else
                {
                    // A serial that is not found is added as a new line: id 0, no batch, no stock,
                    // one sold, and today's dates.
                    tb_batch_serie_no.Text = "";
                    //Hvis serienr ikke findes så opret et nyt før det bruges
                    inven_serie_no inven_serie_no = new inven_serie_no();
                    // Id 0, because the serial is not in grid 2's list.
                    inven_serie_no.id = 0;
                    // The batch number is left empty even when a batch has been chosen.
                    inven_serie_no.batch_no = "";
                    inven_serie_no.Company = (int)GlobalVar.ActiveId;
                    inven_serie_no.creditor_no = "";
                    inven_serie_no.debitor_no = "";
                    inven_serie_no.invoice_date = DateTime.Today.Date;
                    inven_serie_no.invoice_id = 0;
                    inven_serie_no.invoice_no = 0;
                    inven_serie_no.item_no = _item_no;
                    inven_serie_no.line_module = (short)batch_seriel_line_module_type.No_stock;
                    // Line type En, the same member used for the summary row, combined with the
                    // No_stock module.
                    inven_serie_no.line_type = (short)batch_seriel_line_type.En;
                    inven_serie_no.mps_date = DateTime.Today.Date;
                    inven_serie_no.mps_id = 0;
                    inven_serie_no.mps_no = 0;
                    inven_serie_no.mps_quantity = 0;
                    inven_serie_no.purch_date = DateTime.Today.Date;
                    inven_serie_no.purch_id = 0;
                    inven_serie_no.purch_no = 0;
                    inven_serie_no.purch_quantity = 0;
                    inven_serie_no.rest_quantity = 0;
                    inven_serie_no.sales_id = 0;
                    // Counted as one sold with no stock, the same as a typed batch.
                    inven_serie_no.sales_quantity = 1;
                    // Kept exactly as typed.
                    inven_serie_no.serie_number = _this_serie_no;
                    inven_serie_no.trans_akt = 0;
                    // Only grid 3 changes. Grids 1 and 2 have no row for this serial.
                    list_inven_Serie_no.Add(inven_serie_no);
                    // Grid 3 is unbound first, because the list does not tell the grid that it
                    // grew.
                    grid_batch_serie_no_3.DataSource = null;
                    grid_batch_serie_no_3.SetDataBinding(list_inven_Serie_no, "");
                }
                // Recounted from the list after either branch, so it always equals the number of
                // chosen entries.
                _quantity_serie_int_done = list_inven_Serie_no.Count();
                // Example: 3 chosen of 10 reads "Antal serienumre angivet: 3 af 10". If
                // _quantity_int is 0, "#,###" leaves the text after "af" empty.
                if (_quantity_serie_int_done == 0) l_angiv_batch_or_serie_count.Text = "Antal serienumre angivet: " + "0" + " af " + _quantity_int.ToString("#,###");
                else l_angiv_batch_or_serie_count.Text = "Antal serienumre angivet: " + _quantity_serie_int_done.ToString("#,###") + " af " + _quantity_int.ToString("#,###");
            }
        }
        #endregion

        #region designer
        /// <summary>
        /// Created in InitializeComponent and passed to the toolbar manager, so it owns that
        /// manager.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer dispose: the container releases the components it owns, such as the
        /// toolbar manager, and the base class then disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if
            // InitializeComponent created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, whatever the value of disposing, so the base form releases its
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Load, KeyDown, grid layout, row activation, add and
        /// remove batch, add serie and toolbar click handlers. OK and Cancel carry DialogResult
        /// values, so clicking either one closes a form shown as a dialog with that result, without
        /// any handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(batch_serie_inven_pick_form));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.batch_serie_inven_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.grid_batch_serie_no_2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_batch_serie_no_1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel_top = new Infragistics.Win.Misc.UltraPanel();
            this.bu_add_batch = new Infragistics.Win.Misc.UltraButton();
            this.bu_add_serie = new Infragistics.Win.Misc.UltraButton();
            this.l_angiv_batch_or_serie_count = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_batch_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.l_angiv_batch_or_serie_max_info = new System.Windows.Forms.Label();
            this.tb_batch_serie_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_angiv_batch_or_serie = new System.Windows.Forms.Label();
            this.l_this_item_no = new System.Windows.Forms.Label();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.grid_batch_serie_no_3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.bu_remove_batch = new Infragistics.Win.Misc.UltraButton();
            this.bu_remove_serie = new Infragistics.Win.Misc.UltraButton();
            this.tb_batch_no_valgt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.batch_serie_inven_form_Fill_Panel.ClientArea.SuspendLayout();
            this.batch_serie_inven_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_1)).BeginInit();
            this.panel_top.ClientArea.SuspendLayout();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_serie_no)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_3)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no_valgt)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            this.SuspendLayout();
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1377, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 803);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1377, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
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
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1369, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 748);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // batch_serie_inven_form_Fill_Panel
            // 
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.grid_batch_serie_no_2);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.grid_batch_serie_no_1);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.panel_top);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.batch_serie_inven_form_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.batch_serie_inven_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.batch_serie_inven_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batch_serie_inven_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.batch_serie_inven_form_Fill_Panel.Name = "batch_serie_inven_form_Fill_Panel";
            this.batch_serie_inven_form_Fill_Panel.Size = new System.Drawing.Size(1361, 748);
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
            this.grid_batch_serie_no_2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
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
            this.grid_batch_serie_no_2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_batch_serie_no_2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_batch_serie_no_2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_serie_no_2.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_serie_no_2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_serie_no_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_batch_serie_no_2.Location = new System.Drawing.Point(0, 344);
            this.grid_batch_serie_no_2.Name = "grid_batch_serie_no_2";
            this.grid_batch_serie_no_2.Size = new System.Drawing.Size(743, 321);
            this.grid_batch_serie_no_2.TabIndex = 596;
            this.grid_batch_serie_no_2.Text = "ultraGrid1";
            this.grid_batch_serie_no_2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_2_InitializeLayout);
            this.grid_batch_serie_no_2.AfterRowActivate += new System.EventHandler(this.grid_batch_serie_no_2_AfterRowActivate);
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
            this.grid_batch_serie_no_1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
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
            this.grid_batch_serie_no_1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_batch_serie_no_1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_batch_serie_no_1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_serie_no_1.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_serie_no_1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_serie_no_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid_batch_serie_no_1.Location = new System.Drawing.Point(0, 144);
            this.grid_batch_serie_no_1.Name = "grid_batch_serie_no_1";
            this.grid_batch_serie_no_1.Size = new System.Drawing.Size(743, 200);
            this.grid_batch_serie_no_1.TabIndex = 595;
            this.grid_batch_serie_no_1.Text = "ultraGrid1";
            this.grid_batch_serie_no_1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_1_InitializeLayout);
            this.grid_batch_serie_no_1.AfterRowActivate += new System.EventHandler(this.grid_batch_serie_no_1_AfterRowActivate);
            // 
            // panel_top
            // 
            this.panel_top.ClientArea.Controls.Add(this.bu_add_batch);
            this.panel_top.ClientArea.Controls.Add(this.bu_add_serie);
            this.panel_top.ClientArea.Controls.Add(this.l_angiv_batch_or_serie_count);
            this.panel_top.ClientArea.Controls.Add(this.label1);
            this.panel_top.ClientArea.Controls.Add(this.tb_batch_no);
            this.panel_top.ClientArea.Controls.Add(this.label2);
            this.panel_top.ClientArea.Controls.Add(this.l_angiv_batch_or_serie_max_info);
            this.panel_top.ClientArea.Controls.Add(this.tb_batch_serie_no);
            this.panel_top.ClientArea.Controls.Add(this.l_angiv_batch_or_serie);
            this.panel_top.ClientArea.Controls.Add(this.l_this_item_no);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(743, 144);
            this.panel_top.TabIndex = 594;
            // 
            // bu_add_batch
            // 
            appearance13.Image = resources.GetObject("appearance13.Image");
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            this.bu_add_batch.Appearance = appearance13;
            this.bu_add_batch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.bu_add_batch.Location = new System.Drawing.Point(319, 67);
            this.bu_add_batch.Name = "bu_add_batch";
            this.bu_add_batch.Padding = new System.Drawing.Size(3, 0);
            this.bu_add_batch.ShowOutline = false;
            this.bu_add_batch.Size = new System.Drawing.Size(30, 27);
            this.bu_add_batch.TabIndex = 679;
            this.bu_add_batch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_add_batch.Click += new System.EventHandler(this.bu_add_batch_Click);
            // 
            // bu_add_serie
            // 
            appearance14.Image = resources.GetObject("appearance14.Image");
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            this.bu_add_serie.Appearance = appearance14;
            this.bu_add_serie.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.bu_add_serie.Location = new System.Drawing.Point(692, 67);
            this.bu_add_serie.Name = "bu_add_serie";
            this.bu_add_serie.Padding = new System.Drawing.Size(3, 0);
            this.bu_add_serie.ShowOutline = false;
            this.bu_add_serie.Size = new System.Drawing.Size(30, 27);
            this.bu_add_serie.TabIndex = 677;
            this.bu_add_serie.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_add_serie.Click += new System.EventHandler(this.bu_add_serie_Click);
            // 
            // l_angiv_batch_or_serie_count
            // 
            this.l_angiv_batch_or_serie_count.AutoSize = true;
            this.l_angiv_batch_or_serie_count.BackColor = System.Drawing.Color.White;
            this.l_angiv_batch_or_serie_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_angiv_batch_or_serie_count.ForeColor = System.Drawing.Color.Blue;
            this.l_angiv_batch_or_serie_count.Location = new System.Drawing.Point(379, 114);
            this.l_angiv_batch_or_serie_count.Name = "l_angiv_batch_or_serie_count";
            this.l_angiv_batch_or_serie_count.Size = new System.Drawing.Size(223, 17);
            this.l_angiv_batch_or_serie_count.TabIndex = 675;
            this.l_angiv_batch_or_serie_count.Text = "** Antal serienumre angivet: # af #";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 17);
            this.label1.TabIndex = 674;
            this.label1.Text = "OBS: (Max. 50 tegn)";
            // 
            // tb_batch_no
            // 
            appearance3.TextHAlignAsString = "Center";
            this.tb_batch_no.Appearance = appearance3;
            this.tb_batch_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_no.Location = new System.Drawing.Point(9, 66);
            this.tb_batch_no.MaxLength = 100;
            this.tb_batch_no.Name = "tb_batch_no";
            this.tb_batch_no.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_no.TabIndex = 672;
            this.tb_batch_no.TabStop = false;
            this.tb_batch_no.UseAppStyling = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(269, 17);
            this.label2.TabIndex = 673;
            this.label2.Text = "Tast batchnummer og tryk gem knap (F3)";
            // 
            // l_angiv_batch_or_serie_max_info
            // 
            this.l_angiv_batch_or_serie_max_info.AutoSize = true;
            this.l_angiv_batch_or_serie_max_info.BackColor = System.Drawing.Color.White;
            this.l_angiv_batch_or_serie_max_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_angiv_batch_or_serie_max_info.Location = new System.Drawing.Point(379, 97);
            this.l_angiv_batch_or_serie_max_info.Name = "l_angiv_batch_or_serie_max_info";
            this.l_angiv_batch_or_serie_max_info.Size = new System.Drawing.Size(144, 17);
            this.l_angiv_batch_or_serie_max_info.TabIndex = 671;
            this.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn)";
            // 
            // tb_batch_serie_no
            // 
            appearance4.TextHAlignAsString = "Center";
            this.tb_batch_serie_no.Appearance = appearance4;
            this.tb_batch_serie_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_serie_no.Location = new System.Drawing.Point(382, 66);
            this.tb_batch_serie_no.MaxLength = 100;
            this.tb_batch_serie_no.Name = "tb_batch_serie_no";
            this.tb_batch_serie_no.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_serie_no.TabIndex = 668;
            this.tb_batch_serie_no.TabStop = false;
            this.tb_batch_serie_no.UseAppStyling = false;
            // 
            // l_angiv_batch_or_serie
            // 
            this.l_angiv_batch_or_serie.AutoSize = true;
            this.l_angiv_batch_or_serie.BackColor = System.Drawing.Color.White;
            this.l_angiv_batch_or_serie.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_angiv_batch_or_serie.Location = new System.Drawing.Point(379, 46);
            this.l_angiv_batch_or_serie.Name = "l_angiv_batch_or_serie";
            this.l_angiv_batch_or_serie.Size = new System.Drawing.Size(265, 17);
            this.l_angiv_batch_or_serie.TabIndex = 669;
            this.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
            // 
            // l_this_item_no
            // 
            this.l_this_item_no.AutoSize = true;
            this.l_this_item_no.BackColor = System.Drawing.Color.White;
            this.l_this_item_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_this_item_no.Location = new System.Drawing.Point(6, 14);
            this.l_this_item_no.Name = "l_this_item_no";
            this.l_this_item_no.Size = new System.Drawing.Size(223, 17);
            this.l_this_item_no.TabIndex = 665;
            this.l_this_item_no.Text = "Disponible ( Batch- Serie- numre )";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPanel1.ClientArea.Controls.Add(this.grid_batch_serie_no_3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(743, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(618, 665);
            this.ultraPanel1.TabIndex = 598;
            // 
            // grid_batch_serie_no_3
            // 
            this.grid_batch_serie_no_3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_batch_serie_no_3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_batch_serie_no_3.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no_3.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.grid_batch_serie_no_3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_batch_serie_no_3.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_batch_serie_no_3.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_batch_serie_no_3.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_batch_serie_no_3.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_batch_serie_no_3.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grid_batch_serie_no_3.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_batch_serie_no_3.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no_3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no_3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_batch_serie_no_3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_batch_serie_no_3.DisplayLayout.Override.CellPadding = 0;
            this.grid_batch_serie_no_3.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_batch_serie_no_3.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_batch_serie_no_3.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_batch_serie_no_3.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance5.TextHAlignAsString = "Left";
            this.grid_batch_serie_no_3.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.grid_batch_serie_no_3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grid_batch_serie_no_3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_batch_serie_no_3.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_batch_serie_no_3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_serie_no_3.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_batch_serie_no_3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_batch_serie_no_3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_batch_serie_no_3.DisplayLayout.UseFixedHeaders = true;
            this.grid_batch_serie_no_3.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_batch_serie_no_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_batch_serie_no_3.Location = new System.Drawing.Point(0, 107);
            this.grid_batch_serie_no_3.Name = "grid_batch_serie_no_3";
            this.grid_batch_serie_no_3.Size = new System.Drawing.Size(616, 556);
            this.grid_batch_serie_no_3.TabIndex = 596;
            this.grid_batch_serie_no_3.Text = "ultraGrid1";
            this.grid_batch_serie_no_3.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_batch_serie_no_3_InitializeLayout);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.bu_remove_batch);
            this.ultraPanel2.ClientArea.Controls.Add(this.bu_remove_serie);
            this.ultraPanel2.ClientArea.Controls.Add(this.tb_batch_no_valgt);
            this.ultraPanel2.ClientArea.Controls.Add(this.label6);
            this.ultraPanel2.ClientArea.Controls.Add(this.label4);
            this.ultraPanel2.ClientArea.Controls.Add(this.label3);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(616, 107);
            this.ultraPanel2.TabIndex = 598;
            // 
            // bu_remove_batch
            // 
            appearance15.Image = resources.GetObject("appearance15.Image");
            appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            this.bu_remove_batch.Appearance = appearance15;
            this.bu_remove_batch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.bu_remove_batch.Location = new System.Drawing.Point(537, 65);
            this.bu_remove_batch.Name = "bu_remove_batch";
            this.bu_remove_batch.Padding = new System.Drawing.Size(3, 0);
            this.bu_remove_batch.ShowOutline = false;
            this.bu_remove_batch.Size = new System.Drawing.Size(30, 27);
            this.bu_remove_batch.TabIndex = 679;
            this.bu_remove_batch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_remove_batch.Click += new System.EventHandler(this.bu_remove_batch_Click);
            // 
            // bu_remove_serie
            // 
            appearance16.Image = resources.GetObject("appearance16.Image");
            appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.bu_remove_serie.Appearance = appearance16;
            this.bu_remove_serie.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.bu_remove_serie.Location = new System.Drawing.Point(29, 64);
            this.bu_remove_serie.Name = "bu_remove_serie";
            this.bu_remove_serie.Padding = new System.Drawing.Size(3, 0);
            this.bu_remove_serie.ShowOutline = false;
            this.bu_remove_serie.Size = new System.Drawing.Size(30, 27);
            this.bu_remove_serie.TabIndex = 678;
            this.bu_remove_serie.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tb_batch_no_valgt
            // 
            appearance6.TextHAlignAsString = "Center";
            this.tb_batch_no_valgt.Appearance = appearance6;
            this.tb_batch_no_valgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_batch_no_valgt.Location = new System.Drawing.Point(227, 65);
            this.tb_batch_no_valgt.MaxLength = 100;
            this.tb_batch_no_valgt.Name = "tb_batch_no_valgt";
            this.tb_batch_no_valgt.Size = new System.Drawing.Size(304, 28);
            this.tb_batch_no_valgt.TabIndex = 675;
            this.tb_batch_no_valgt.TabStop = false;
            this.tb_batch_no_valgt.UseAppStyling = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(224, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 17);
            this.label6.TabIndex = 676;
            this.label6.Text = "Batchnummer";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(65, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 17);
            this.label4.TabIndex = 672;
            this.label4.Text = "Fjern serienummer";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 17);
            this.label3.TabIndex = 670;
            this.label3.Text = "Valgte ( Batch- Serie- numre )";
            // 
            // PanelBund
            // 
            this.PanelBund.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.PanelBund.ClientArea.Controls.Add(this.buCancel);
            this.PanelBund.ClientArea.Controls.Add(this.buOk);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 665);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(1361, 83);
            this.PanelBund.TabIndex = 597;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance17.Image = resources.GetObject("appearance17.Image");
            this.buCancel.Appearance = appearance17;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(683, 22);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 639;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance18.Image = resources.GetObject("appearance18.Image");
            this.buOk.Appearance = appearance18;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(547, 22);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 638;
            this.buOk.Text = "Godkend (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // batch_serie_inven_pick_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1377, 811);
            this.Controls.Add(this.batch_serie_inven_form_Fill_Panel);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "batch_serie_inven_pick_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "batch_serie_inven_form";
            this.Load += new System.EventHandler(this.batch_serie_inven_pick_form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.batch_serie_inven_pick_form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.batch_serie_inven_form_Fill_Panel.ClientArea.ResumeLayout(false);
            this.batch_serie_inven_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_1)).EndInit();
            this.panel_top.ClientArea.ResumeLayout(false);
            this.panel_top.ClientArea.PerformLayout();
            this.panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_serie_no)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_batch_serie_no_3)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_batch_no_valgt)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The toolbar manager that the constructor passes to CreateTab and whose ToolClick event
        /// goes to the exit handler.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel batch_serie_inven_form_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Grid 2 shows the serials of the active grid 1 row.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no_2;
        /// <summary>
        /// Grid 1 shows the batch rows and the optional summary row.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no_1;
        private Infragistics.Win.Misc.UltraPanel panel_top;
        public System.Windows.Forms.Label l_this_item_no;
        public System.Windows.Forms.Label l_angiv_batch_or_serie_count;
        public System.Windows.Forms.Label label1;
        /// <summary>
        /// Batch input. Activating a grid 1 row fills it, and a successful add empties it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_no;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label l_angiv_batch_or_serie_max_info;
        /// <summary>
        /// Serial input. Activating a grid 2 row fills it, and each add empties it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_serie_no;
        public System.Windows.Forms.Label l_angiv_batch_or_serie;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        /// <summary>
        /// Returns Cancel without running any code in this form.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buCancel;
        /// <summary>
        /// Returns OK. The caller then reads the two public lists.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// Grid 3 shows the chosen serials from list_inven_Serie_no.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_serie_no_3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        /// <summary>
        /// Shows the chosen batch number. It is cleared when the batch is removed.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_no_valgt;
        public System.Windows.Forms.Label label6;
        /// <summary>
        /// Runs bu_add_batch_Click.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bu_add_batch;
        /// <summary>
        /// Runs bu_add_serie_Click.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bu_add_serie;
        /// <summary>
        /// Runs bu_remove_batch_Click, which gives back the unit taken from grid 1.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bu_remove_batch;
        private Infragistics.Win.Misc.UltraButton bu_remove_serie;
        #endregion designer
    }
}
