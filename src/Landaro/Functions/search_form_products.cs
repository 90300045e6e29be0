/*
 * A modal product picker that builds an in-memory list of product rows, binds it to an UltraGrid,
 * narrows the rows as the user types, and exposes the chosen product number in sel_product_no once
 * the form closes. Load reads the inventory settings and calls load_data_to_grid. Its first bind
 * raises InitializeLayout, which arranges the columns and applies the saved per-form layout before
 * the real list is built. Each keystroke restarts a TypeAssistant timer; when typing pauses,
 * assistant_Idled moves to the UI thread and single_search_field rebinds the grid to a filtered
 * copy of product_list, which stays the unfiltered source for every search. Enter or a
 * double-click closes with OK, and FormClosing reads VareNr from the active row, while toggling
 * the show-all checkbox rebuilds product_list on a BackgroundWorker and sends the grid updates
 * back through ReportProgress under a faded overlay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Parameters;
using System.Data;
using Landaro.DAL;
using System.Data.SqlClient;
using System.Diagnostics;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;

namespace Landaro.Functions
{
    public class search_form_products : Form
    {
        /// <summary>
        /// Debounces search input. tbSearchText_TextChanged and bw_DoWork both call TextChanged on
        /// it, and its Idled event is handled by assistant_Idled.
        /// </summary>
        TypeAssistant assistant;

        /// <summary>
        /// ts and elapsedTime hold stopwatch readings that set_filter_single formats into message
        /// boxes, which happens only while use_stopwatch is true.
        /// </summary>
        TimeSpan ts;
        string elapsedTime;

        /// <summary>
        /// The unfiltered product list. Searches only read it and bind new filtered lists, so
        /// searching never changes it. Only load_data_to_grid and bw_DoWork replace it, and
        /// FormClosing clears it. It is null until the first load.
        /// </summary>
        List<product_F5_search> product_list = null;
        bool enter_pressed = false;

        /// <summary>
        /// The dialog's result, empty until FormClosing copies VareNr from the active row. With no
        /// active row, or a null VareNr, it stays empty.
        /// </summary>
        public string sel_product_no = "";

        Stopwatch stopWatch = new Stopwatch(); // test måling
        bool use_stopwatch = false;

        /// <summary>
        /// came_from appears only in error-log messages. A non-empty came_from_mps makes
        /// load_data_to_grid and bw_DoWork call gen_product_list_mps instead of gen_product_list.
        /// </summary>
        string came_from = "";
        string came_from_mps = "";
        /// <summary>
        /// Serialized grid layouts from get_displaylayout, handed to the column chooser. They start
        /// as empty arrays rather than null, so the chooser always receives an array.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];

        /// <summary>
        /// Runs only the show-all reload. Its three handlers are attached once, in Load.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();

        /// <summary>
        /// InitializeComponent creates the controls that Load and the grid events use. The
        /// assistant gets a 600 ms delay and its Idled handler, and an empty came_from_mps selects
        /// the full cached list rather than the VareType 5 one.
        /// </summary>
        public search_form_products(string _came_from)
        {
            InitializeComponent();
            assistant = new TypeAssistant(600);
            assistant.Idled += new EventHandler(assistant_Idled);
            came_from = _came_from;

            came_from_mps = "";
        }
        /// <summary>
        /// Same setup as the one-argument constructor, except that any non-empty _came_from_mps
        /// makes every load use gen_product_list_mps.
        /// </summary>
        public search_form_products(string _came_from, string _came_from_mps)
        {
            InitializeComponent();
            assistant = new TypeAssistant(600);
            assistant.Idled += new EventHandler(assistant_Idled);
            came_from = _came_from;
            came_from_mps = _came_from_mps;
        }
        /// <summary>
        /// The settings must be loaded before the grid binds. gridValgFrom_InitializeLayout reads
        /// the same settings to decide which price columns to show.
        /// </summary>
        private void SelectFromGridForm_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            // searchtext_method.ValueChanged is wired to tbSearchText_TextChanged. If this
            // assignment changes the option, it also restarts the idle timer, and once the delay
            // passes a search runs over the still-empty box, which just rebinds the full list.
            this.searchtext_method.Value = generally_settings.F5_searchtext_method;
           
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // With this flag off, the checkbox is hidden and stays unchecked. Every load then
            // takes the cached-table branch of the list builders.
            if (inventory_settings.product_active_if_not_active == false)
            {
                cb_show_all_products.Visible = false;
            }
            // Each optional price column adds 100 px to the form, the same width given to that
            // column in InitializeLayout.
            if (inventory_settings.show_product_cost_price_on_F5 == true)
            {
                // Example: with cost and sales price on and list price off, the form grows by 200
                // px, matching the two extra 100 px columns.
                this.Width += 100;
            }
            if (inventory_settings.show_product_list_price_on_F5 == true)
            {
                this.Width += 100;
            }
            if (inventory_settings.show_product_sales_price_on_F5 == true)
            {
                this.Width += 100;
            }


            // The worker is wired here and used only when the show-all checkbox reloads the list.
            // The first load below runs on the UI thread.
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);

            // This captures the layout before the first bind. Shown captures it again after
            // binding, which overwrites this value.
            grid_display = gridValgFrom.get_displaylayout();
            // The first load runs synchronously here, before the form is shown, so Shown finds the
            // grid already bound.
            load_data_to_grid();
        }
        /// <summary>
        /// Binding an empty list first makes the grid build its band from product_F5_search, so
        /// InitializeLayout can address the columns by key. That must happen before
        /// gen_product_list checks name_02 and VareMrk visibility.
        /// </summary>
        private void load_data_to_grid()
        {
            // Setting null first makes the next assignment a real change of source, even when a
            // list was bound before.
            gridValgFrom.DataSource = null;
            gridValgFrom.DataSource = new List<product_F5_search>();

            // The else-if repeats the opposite test, so exactly one builder runs and product_list
            // is always assigned. Both builders return a list, which is empty on failure.
            if (came_from_mps == "")
            {
                product_list = gen_product_list(cb_show_all_products.Checked);
            }
            else if (came_from_mps != "")
            {
                product_list = gen_product_list_mps(cb_show_all_products.Checked);
            }

            // Binds the cached list itself. Searches later bind separate filtered lists and rebind
            // this one when the box is emptied.
            gridValgFrom.DataSource = product_list;

            // The checkbox is disabled while a show-all reload runs, and each place that binds the
            // grid turns it back on.
            if (!cb_show_all_products.Enabled)
                cb_show_all_products.Enabled = true;

            // Clearing the selection and the active row first leaves at most one row, row 0, both
            // selected and active, which is what the Enter check requires.
            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;

            // With no products the grid is hidden and the user is told there is nothing to choose.
            // The form stays open.
            if (gridValgFrom.Rows.Count > 0)
            {
                // Focus goes to the grid here, but Shown later moves it to the search box.
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
                gridValgFrom.Focus();
            }
            else if (gridValgFrom.Rows.Count == 0)
            {
                gridValgFrom.Visible = false;
                MessageBox.Show("Der findes ingen data at vælge?\nHandling afbrydes!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Because KeyPreview is set in Load, this handler sees Enter and Escape even while the
        /// search box has focus. The flag is reset on every key so that only the Enter keystroke
        /// blocks the idle search.
        /// </summary>
        private void SelectFromGridForm_KeyDown(object sender, KeyEventArgs e)
        {
            enter_pressed = false;

            if (e.KeyCode == Keys.Enter)
            {
                enter_pressed = true;

                // Enter accepts only a single selected row that is also active. FormClosing reads
                // the product number from ActiveRow.
                if ((gridValgFrom.Selected.Rows.Count == 1) && (gridValgFrom.ActiveRow != null))
                {
                    // DialogResult is set before Close so that ShowDialog returns OK. FormClosing
                    // then reads the product number from this same active row.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Ingen linje er markeret som valg!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Cancel tells the caller to ignore sel_product_no, which FormClosing still fills.
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        /// <summary>
        /// Focus moves to the search box so the user can type at once. Up and Down in
        /// tbSearchText_KeyDown still move through the grid rows.
        /// </summary>
        private void SelectFromGridForm_Shown(object sender, EventArgs e)
        {
            tbSearchText.Focus();

            // This capture runs after InitializeLayout has applied the saved per-form layout
            // through sel_displaylayout, so it holds the layout the user currently sees.
            grid_display = gridValgFrom.get_displaylayout();
        }
        /// <summary>
        /// All columns start hidden and are kept out of the column chooser. Only the keys in
        /// band_columns_exclude can be offered to the user. The visible ones are then placed in
        /// order by the running index.
        /// </summary>
        private void gridValgFrom_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // index counts visible positions, and each positioned column increments it before use,
            // so VareNr gets 1. With all three price flags on, the order is VareNr 1, QuickNr 2,
            // Navn 3, name_02 4, VareMrk 5, Barcode 6, Gruppe 7, VareType 8, LagerKode 9,
            // Inventory 10, StdKost 11, StdKostDiscount 12, StdSalg 13. With only the sales price
            // on, StdSalg gets 11.
            int index = 0;
            UltraGridBand band = e.Layout.Bands[0];

            ((UltraGrid)gridValgFrom).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ((UltraGrid)gridValgFrom).DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            string[] band_columns_exclude = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };

            // The loop covers every column the band built from product_F5_search, including
            // Search_content. Only the listed keys are released to the chooser, so Search_content
            // stays hidden and out of reach, and VareNr, QuickNr, Navn and Barcode, shown below,
            // are not offered in the chooser.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.filter(band.Columns[i]);
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // The match calls string.Equals on each key, so it is exact and case-sensitive. A
                // key spelled "varemrk" would stay excluded.
                if (band_columns_exclude.Any(band.Columns[i].Key.Equals))
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }


            index = index + 1;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = index;
            band.Columns["VareNr"].Hidden = false;
            // Contains is the default operator in the filter row for this column, so typing there
            // matches anywhere in the text unless the user picks another operator.
            band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            band.Columns["QuickNr"].Width = 100;
            band.Columns["QuickNr"].Header.VisiblePosition = index;
            band.Columns["QuickNr"].Hidden = false;
            band.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index = index + 1;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = index;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            // name_02 and VareMrk get positions and captions but start hidden. A saved layout
            // applied further down may show them, and gen_product_list reads that visibility to
            // decide what goes into Search_content.
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = index;
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = index;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            band.Columns["Barcode"].Header.Caption = "EAN Nr.";
            band.Columns["Barcode"].Width = 100;
            band.Columns["Barcode"].Header.VisiblePosition = index;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = index;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            band.Columns["VareType"].Header.Caption = "VareType";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = index;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index = index + 1;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = index;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index = index + 1;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = index;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            // Inventory and the price columns use the shared decimal format with FormattedText
            // display, so the format string governs how their cells read.
            band.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            band.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // A price column is shown only when its setting is on. Otherwise it is hidden and
            // removed from the chooser, so the user cannot reveal a price the settings hide.
            if (inventory_settings.show_product_cost_price_on_F5 == true)
            {
                index = index + 1;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = index;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_list_price_on_F5 == true)
            {
                index = index + 1;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = index;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_sales_price_on_F5 == true)
            {
                index = index + 1;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = index;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            // Single row selection, together with RowSelect on click, keeps at most one selected
            // row, which the Enter check counts. It replaces the designer's EditAndSelectText
            // click action.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            gridValgFrom.set_grid_override_settings(true, true, true, true, AutoFitStyle.ExtendLastColumn);

            // df_grid_display holds the built-in default layout. The saved per-form layout is
            // applied on top of it afterwards, which may unhide name_02 or VareMrk.
            df_grid_display = gridValgFrom.get_displaylayout();
            // Applied after df_grid_display is taken, so the default snapshot never contains the
            // user's saved changes.
            gridValgFrom.sel_displaylayout(this.Name);

            // The search label and box start hidden in the designer. They appear here, only once
            // the grid's layout has been built.
            build_search_tbx();
        }
        /// <summary>
        /// A double-click closes with OK without the single-row check that Enter makes. FormClosing
        /// still takes the product number from the active row.
        /// </summary>
        private void gridValgFrom_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the grid's active row while focus stays in the search box. Enter is
            // left to the form's KeyDown, which receives keys first because KeyPreview is on.
            if (e.KeyCode == Keys.Down)
            {
                gridValgFrom.PerformAction(UltraGridAction.NextRow);
            }
            else if (e.KeyCode == Keys.Up)
            {
                gridValgFrom.PerformAction(UltraGridAction.PrevRow);
            }
            else if (e.KeyCode == Keys.Enter)
            {
            }
        }
        /// <summary>
        /// Also wired to searchtext_method.ValueChanged, so switching between prefix and contains
        /// search restarts the idle timer and reruns the search in the new mode.
        /// </summary>
        private void tbSearchText_TextChanged(object sender, EventArgs e)
        {
            // While Enter is being handled, typing does not restart the idle timer. That keeps the
            // grid from being rebuilt under the row about to be returned.
            if (enter_pressed == false)
                assistant.TextChanged();
        }
        /// <summary>
        /// TypeAssistant raises Idled after 600 ms without typing, and that can happen off the UI
        /// thread. Invoke moves the search onto the UI thread. Exceptions here, for example when
        /// the form is already disposed, are swallowed so they do not crash the timer's thread.
        /// </summary>
        void assistant_Idled(object sender, EventArgs e)
        {

            try
            {
                // Invoke blocks the timer's thread until MethodInvoker_code has finished on the UI
                // thread.
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => MethodInvoker_code()));

            }
            catch (Exception ex)
            {
                string except = ex.Message;

            }

        }
        /// <summary>
        /// After each new data source the first row is selected again. Enter and the close logic
        /// need exactly one selected, active row.
        /// </summary>
        void MethodInvoker_code()
        {
            // Rebinding the grid drops its selection, so the lines below restore row 0 as selected
            // and active.
            single_search_field();

            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;

            if (gridValgFrom.Rows.Count > 0)
            {
                // Unlike load_data_to_grid, this does not focus the grid, so the user can keep
                // typing in the search box.
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
            }

        }
        private void single_search_field()
        {
            // An empty box shows the whole cached list again, without filtering.
            if (tbSearchText.Text.Length >= 1)
            {
                try
                {
                    // The text is padded with a space on each side so the quote checks below also
                    // find a quote at the first or last character.
                    string tbx_value = " " + tbSearchText.Text + " ";
                    // Splitting on single spaces turns runs of spaces into empty terms: "ab  cd"
                    // gives "ab", "", "cd", and the empty one is skipped below.
                    string[] rows = tbSearchText.Text.Trim().Split(' ');
                    List<string> allowed = new List<string>();
                    if (tbx_value.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1 &&
                        tbx_value.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        // A phrase only counts as quoted when a quote follows a space and another
                        // quote precedes a space. The padding added on the line above lets a quote
                        // at the very start or end of the text match.
                        string max = rebuild_search_array(tbx_value);
                        // rebuild_search_array returns terms separated by '|'. This split replaces
                        // the space split above, so a quoted phrase stays one term with its inner
                        // spaces.
                        rows = max.Trim().Split('|');
                    }
                    // Terms are lowered here and product fields are lowered in the queries, so
                    // "ABC" and "abc" find the same rows.
                    foreach (string item in rows)
                    {
                        if (string.IsNullOrEmpty(item) == false)
                            allowed.Add(item.ToLower());
                    }

                    // The value 0 is "starts with", matching the first option item, and anything
                    // else is "contains". If the value does not parse, the search falls back to 0.
                    int searchMethod = 0;
                    // The option set's data values are the shorts 0 and 1, so ToString gives "0"
                    // or "1".
                    int.TryParse(searchtext_method.Value.ToString(), out searchMethod);
                    // Prefix mode tests the four key fields one by one. Contains mode tests the
                    // single Search_content string, which the cached-table builders fill from
                    // number, name and quick number, plus name_02 and VareMrk when shown, but
                    // never from Barcode.
                    if (searchMethod == 0)
                    {
                        try
                        {
                            // In prefix mode a product matches when any of its four key fields
                            // starts with any of the terms. This is an OR across both terms and
                            // fields.
                            var list1 = (from x in product_list
                                         where (x.VareNr == null ? "" : x.VareNr.ToLower()).StartsWithAny(allowed)
                                         select x).ToList();
                            // Each null check maps a missing field to an empty string, so a
                            // product without a QuickNr or Barcode simply goes unmatched through
                            // that field instead of throwing.
                            var list2 = (from x in product_list
                                         where (x.Navn == null ? "" : x.Navn.ToLower()).StartsWithAny(allowed)
                                         select x).ToList();
                            var list3 = (from x in product_list
                                         where (x.QuickNr == null ? "" : x.QuickNr.ToLower()).StartsWithAny(allowed)
                                         select x).ToList();
                            var list4 = (from x in product_list
                                         where (x.Barcode == null ? "" : x.Barcode.ToLower()).StartsWithAny(allowed)
                                         select x).ToList();
                            // The capacity counts only three of the four lists. It is only a
                            // starting size, so adding list4 still works.
                            List<product_F5_search> combined_ = new List<product_F5_search>(list1.Count + list2.Count + list3.Count);
                            combined_.AddRange(list1);
                            combined_.AddRange(list2);
                            combined_.AddRange(list3);
                            combined_.AddRange(list4);
                            // A product hit by several fields appears in several lists, so
                            // Distinct keeps only the first one. Order stays by field: number hits
                            // first, then name, then quick number, then barcode.
                            List<product_F5_search> list_dist = combined_.Distinct().ToList();

                            // Each search binds a new list object, so product_list keeps every row
                            // for the next search or for an empty box.
                            gridValgFrom.DataSource = null;
                            gridValgFrom.DataSource = list_dist;

                            if (!cb_show_all_products.Enabled)
                                cb_show_all_products.Enabled = true;
                        }
                        catch (Exception ex1)
                        {
                            // The second argument is the current time with slashes and spaces
                            // turned into underscores and colons removed. The third names the
                            // method and branch, so each catch block can be told apart in the log.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs single_search_field (#StartsWithAny)", ex1, "came_from: " + came_from + System.Environment.NewLine); 
                        }
                    }
                    else
                    {
                        // list_result starts empty. If the query throws, the grid is still
                        // rebound, to an empty list, instead of keeping the previous result.
                        var list_result = new List<product_F5_search>();
                        // Example: for Search_content "A1 Red Box", the terms "red" and "a1"
                        // match, while "red" and "lid" do not, because every term has to be found.
                        try
                        {
                            // In contains mode every term must occur somewhere in Search_content.
                            // This is an AND across terms. Search_content is built per row in
                            // gen_product_list.
                            list_result = (from x in product_list
                                           where (x.Search_content == null ? "" : x.Search_content.ToLower()).ContainsAll(allowed)
                                           select x).ToList();
                        }
                        catch (Exception ex0)
                        {

                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs single_search_field (#List_result)", ex0, "tbSearchText.Text: " + tbSearchText.Text + System.Environment.NewLine + "came_from: " + came_from + System.Environment.NewLine);
                        }
                        try
                        {
                            // Binding has its own try, so a failure here is logged together with
                            // the result count and the checkbox state.
                            gridValgFrom.DataSource = null;
                            gridValgFrom.DataSource = list_result;

                            if (!cb_show_all_products.Enabled)
                                cb_show_all_products.Enabled = true;
                        }
                        catch (Exception ex01)
                        {

                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs single_search_field (#gridValgFrom.DataSource)", ex01, "List_result.count: " + list_result.Count() + System.Environment.NewLine + "cb_show_all_products.Enabled: " + cb_show_all_products.Enabled.ToString() + System.Environment.NewLine + "tbSearchText.Text: " + tbSearchText.Text + System.Environment.NewLine + "came_from: " + came_from + System.Environment.NewLine);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch covers the parsing above. When it fires, the grid is not
                    // rebound and keeps the rows it showed before.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs single_search_field (#full)", ex, "came_from: " + came_from + System.Environment.NewLine);
                }

            }
            else
            {
                gridValgFrom.DataSource = null;
                gridValgFrom.DataSource = product_list;

                if (!cb_show_all_products.Enabled)
                    cb_show_all_products.Enabled = true;
            }
        }
        /// <summary>
        /// Each term is added to each key column in turn and dropped from a column if it leaves no
        /// rows. Terms kept for VareNr and Navn are then added a second time below.
        /// </summary>
        private void set_filter_single(string tbx_value, string field_nam, FilterComparisionOperator filter_type, FilterLogicalOperator operator_type_column, FilterLogicalOperator operator_type_between_columns)
        {

            // An empty value takes the else branch, which clears the conditions of all four key
            // columns. Otherwise the terms are parsed the same way as in single_search_field.
            if (string.IsNullOrEmpty(tbx_value) == false)
            {
                // These filters act on the grid's live rows, not on product_list, so every
                // condition added below changes FilteredInRowCount at once.
                UltraGridBand band = ((UltraGrid)gridValgFrom).DisplayLayout.Bands[0];

                // The band operator joins conditions across columns. operator_type_column, set on
                // each key column below, joins conditions inside a single column.
                band.ColumnFilters.LogicalOperator = operator_type_between_columns;

                string tbx_value_extended = " " + tbx_value + " ";
                string[] rows = tbx_value.Trim().Split(' ');
                if (tbx_value_extended.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1 &&
                    tbx_value_extended.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    string max = rebuild_search_array(tbx_value_extended);
                    rows = max.Trim().Split('|');
                }

                if (string.IsNullOrEmpty("VareNr") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["VareNr"].LogicalOperator = operator_type_column;
                }
                if (string.IsNullOrEmpty("Navn") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Navn"].LogicalOperator = operator_type_column;
                }
                if (string.IsNullOrEmpty("QuickNr") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["QuickNr"].LogicalOperator = operator_type_column;
                }
                if (string.IsNullOrEmpty("Barcode") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Barcode"].LogicalOperator = operator_type_column;
                }

                // The lists collect terms kept in the first pass, and the second pass below adds
                // each kept term again to its column.
                List<string> allowed_1 = new List<string>();
                List<string> allowed_2 = new List<string>();
                List<string> allowed_3 = new List<string>();
                List<string> allowed_4 = new List<string>();
                if (use_stopwatch)
                    stopWatch.Start(); // test 


                foreach (string item in rows)
                {
                    stopWatch = new Stopwatch();

                    if (use_stopwatch)
                    {
                        stopWatch.Stop(); // test 
                        // Check the result.
                        ts = stopWatch.Elapsed;
                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                            ts.Milliseconds / 10);
                        MessageBox.Show("(set_filter_single ############# loop start ##############) " + elapsedTime);
                        stopWatch.Start();
                    }

                    if (string.IsNullOrEmpty(item) == false)
                    {
                        // Each term is tried against VareNr, Navn, QuickNr and Barcode in that
                        // order. Kept conditions stay in the grid, so later tests for the same
                        // term see the earlier ones.
                        FilterCondition FilCon_1a = add_filter_conditions(filter_type, item, "VareNr");
                        // FilteredInRowCount reflects every condition added so far, across all
                        // columns, under the band's logical operator.
                        if (((UltraGrid)gridValgFrom).Rows.FilteredInRowCount != 0)
                        {
                            allowed_1.Add(item);
                        }
                        else
                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["VareNr"].FilterConditions.Remove(FilCon_1a);

                        if (use_stopwatch)
                        {
                            stopWatch.Stop(); // test 
                            // Check the result.
                            ts = stopWatch.Elapsed;
                            elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                                ts.Milliseconds / 10);
                            MessageBox.Show("(set_filter_single #1) " + System.Environment.NewLine + item + System.Environment.NewLine + elapsedTime);
                            stopWatch.Start();
                        }

                        // The Navn test runs while the VareNr condition for the same term may
                        // still be in place, so its row count depends on the band operator joining
                        // the two columns.
                        FilterCondition FilCon_1b = add_filter_conditions(filter_type, item, "Navn");
                        if (use_stopwatch)
                        {
                            stopWatch.Stop(); // test 
                            // Check the result.
                            ts = stopWatch.Elapsed;
                            elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                                ts.Milliseconds / 10);
                            MessageBox.Show("(set_filter_single #2) " + System.Environment.NewLine + item + System.Environment.NewLine + elapsedTime);
                            stopWatch.Start();
                        }
                        if (((UltraGrid)gridValgFrom).Rows.FilteredInRowCount != 0)
                        {
                            allowed_2.Add(item);

                            if (use_stopwatch)
                            {
                                stopWatch.Stop(); // test 
                                // Check the result.
                                ts = stopWatch.Elapsed;
                                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                                    ts.Milliseconds / 10);
                                MessageBox.Show("(set_filter_single #3) " + System.Environment.NewLine + item + System.Environment.NewLine + elapsedTime);
                                stopWatch.Start();
                            }
                        }
                        else
                        {
                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Navn"].FilterConditions.Remove(FilCon_1b);
                            if (use_stopwatch)
                            {
                                stopWatch.Stop(); // test 
                                // Check the result.
                                ts = stopWatch.Elapsed;
                                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                                    ts.Milliseconds / 10);
                                MessageBox.Show("(set_filter_single #4) " + System.Environment.NewLine + item + System.Environment.NewLine + elapsedTime);
                                stopWatch.Start();
                            }
                        }

                        FilterCondition FilCon_1c = add_filter_conditions(filter_type, item, "QuickNr");
                        if (((UltraGrid)gridValgFrom).Rows.FilteredInRowCount != 0)
                            allowed_2.Add(item);
                        else
                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["QuickNr"].FilterConditions.Remove(FilCon_1c);

                        FilterCondition FilCon_1d = add_filter_conditions(filter_type, item, "Barcode");
                        if (((UltraGrid)gridValgFrom).Rows.FilteredInRowCount != 0)
                            allowed_2.Add(item);
                        else
                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Barcode"].FilterConditions.Remove(FilCon_1d);

                        if (use_stopwatch)
                        {
                            stopWatch.Stop(); // test 
                            // Check the result.
                            ts = stopWatch.Elapsed;
                            elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                                ts.Milliseconds / 10);
                            MessageBox.Show("(set_filter_single ############# loop end ##############) " + elapsedTime);
                            stopWatch.Start();
                        }
                    }
                }

                if (use_stopwatch)
                {
                    stopWatch.Stop(); // test 
                    // Check the result.
                    ts = stopWatch.Elapsed;
                    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                        ts.Milliseconds / 10);
                    MessageBox.Show("(set_filter_single #5) " + elapsedTime);
                    stopWatch.Start();
                }
                if ((allowed_1.Count != 0 || allowed_2.Count != 0 || allowed_3.Count != 0 || allowed_4.Count != 0))
                {
                    if (string.IsNullOrEmpty("VareNr") == false)
                    {
                        foreach (string item in allowed_1)
                        {
                            FilterCondition FilCon = new FilterCondition();
                            FilCon.ComparisionOperator = filter_type;
                            FilCon.CompareValue = item;

                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["VareNr"].FilterConditions.Add(FilCon);
                        }
                    }
                    if (string.IsNullOrEmpty("Navn") == false)
                    {
                        foreach (string item in allowed_2)
                        {
                            FilterCondition FilCon = new FilterCondition();
                            FilCon.ComparisionOperator = filter_type;
                            FilCon.CompareValue = item;

                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Navn"].FilterConditions.Add(FilCon);
                        }
                    }
                    if (string.IsNullOrEmpty("QuickNr") == false)
                    {
                        foreach (string item in allowed_3)
                        {
                            FilterCondition FilCon = new FilterCondition();
                            FilCon.ComparisionOperator = filter_type;
                            FilCon.CompareValue = item;

                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["QuickNr"].FilterConditions.Add(FilCon);
                        }
                    }
                    if (string.IsNullOrEmpty("Barcode") == false)
                    {
                        foreach (string item in allowed_4)
                        {
                            FilterCondition FilCon = new FilterCondition();
                            FilCon.ComparisionOperator = filter_type;
                            FilCon.CompareValue = item;

                            ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Barcode"].FilterConditions.Add(FilCon);
                        }
                    }
                }
                else
                {
                    // When no term matched any column, a condition that no product number equals
                    // hides all rows.
                    FilterCondition FilCon = new FilterCondition();
                    FilCon.ComparisionOperator = FilterComparisionOperator.Equals;
                    FilCon.CompareValue = -9999999999;
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["VareNr"].FilterConditions.Add(FilCon);
                }
                if (use_stopwatch)
                {
                    stopWatch.Stop(); // test 
                    // Check the result.
                    ts = stopWatch.Elapsed;
                    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds,
                        ts.Milliseconds / 10);
                    MessageBox.Show("(set_filter_single #6) " + elapsedTime);
                    stopWatch.Start();
                }
                if (use_stopwatch)
                    stopWatch.Stop(); // test
            }
            else
            {
                if (string.IsNullOrEmpty("VareNr") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["VareNr"].FilterConditions.Clear();
                }
                if (string.IsNullOrEmpty("Navn") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Navn"].FilterConditions.Clear();
                }
                if (string.IsNullOrEmpty("QuickNr") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["QuickNr"].FilterConditions.Clear();
                }
                if (string.IsNullOrEmpty("Barcode") == false)
                {
                    ((UltraGrid)gridValgFrom).Rows.ColumnFilters["Barcode"].FilterConditions.Clear();
                }
            }
        }
        /// <summary>
        /// Adds the condition to the live grid and returns it, so the caller can remove that exact
        /// instance if it filters out everything.
        /// </summary>
        private FilterCondition add_filter_conditions(FilterComparisionOperator filter_type, string filter_text, string field_name)
        {
            // The condition is added to the grid's root rows, so the grid evaluates it against its
            // rows as soon as it is added.
            FilterCondition FilCon = new FilterCondition();
            FilCon.ComparisionOperator = filter_type;
            FilCon.CompareValue = filter_text;
            gridValgFrom.Rows.ColumnFilters[field_name].FilterConditions.Add(FilCon);
            return FilCon;
        }
        /// <summary>
        /// Adds one filter condition per term, then removes any condition that leaves no rows or
        /// changes nothing. Only terms that narrow the result are kept.
        /// </summary>
        private void set_filter(string tbx_value, string field_name, FilterComparisionOperator filter_type, FilterLogicalOperator operator_type)
        {

            if (string.IsNullOrEmpty(tbx_value) == false)
            {
                string tbx_value_extended = " " + tbx_value + " ";
                string[] rows = tbx_value.Trim().Split(' ');
                if (tbx_value_extended.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1 &&
                    tbx_value_extended.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    string max = rebuild_search_array(tbx_value_extended);
                    rows = max.Trim().Split('|');
                }

                // This is the row count before any condition is added. A term that leaves the
                // count unchanged is treated as useless and removed.
                int rowcount_base = gridValgFrom.Rows.FilteredInRowCount;

                // This operator joins only the conditions within field_name.
                gridValgFrom.Rows.ColumnFilters[field_name].LogicalOperator = operator_type;

                foreach (string filter_text in rows)
                {
                    if (string.IsNullOrEmpty(filter_text) == false)
                    {
                        FilterCondition filCon = new FilterCondition();
                        filCon.ComparisionOperator = filter_type;
                        filCon.CompareValue = filter_text;

                        gridValgFrom.Rows.ColumnFilters[field_name].FilterConditions.Add(filCon);

                        // rowcount_base is never updated, so each term is compared with the count
                        // taken before any term was added. Example with And and 50 rows: "ab"
                        // leaves 12 and is kept, "cd" also leaves 12 and is kept because 12
                        // differs from 50, and "zz" leaves 0 and is removed. With Or, a term that
                        // matches all 50 rows is removed.
                        if (gridValgFrom.Rows.FilteredInRowCount == 0 || gridValgFrom.Rows.FilteredInRowCount == rowcount_base)
                            gridValgFrom.Rows.ColumnFilters[field_name].FilterConditions.Remove(filCon);
                    }
                }
            }
            else
                gridValgFrom.Rows.ColumnFilters[field_name].FilterConditions.Clear();
        }
        /// <summary>
        /// Pulls quoted phrases out as single terms and splits the remaining words on spaces,
        /// joined by '|'. Example: ` "red box" lid ` gives `red box|lid`. If there are no quotes
        /// the result starts with '|', which yields an empty first term that callers skip.
        /// </summary>
        private string rebuild_search_array(string str_array)
        {
            // The lazy pattern pairs quotes from left to right, so ` "a b" "c" ` yields "a b|c". A
            // lone unmatched quote is left in the text.
            string result_quote = string.Join("|", Regex.Matches(str_array, "\"(.+?)\"")
                                     .Cast<Match>()
                                     .Select(m => m.Groups[1].Value).ToArray());
            // The joined phrases are split again so that each one can be cut out of the text on
            // its own.
            string[] rows_quote = result_quote.ToString().Trim().Split('|');
            foreach (string item in rows_quote)
            {
                // Each phrase is removed together with its quotes. With no phrase, the array holds
                // one empty string, and this removes pairs of adjacent quotes.
                str_array = str_array.Replace("\"" + item + "\"", "");
            }
            // Every remaining space becomes a separator, so a removed phrase in the middle leaves
            // an empty term: ` x "a b" y ` becomes "a b|x||y".
            return result_quote + "|" + str_array.Trim().Replace(" ", "|");
        }
        private void build_search_tbx()
        {
            lbl_search.Visible = true;
            tbSearchText.Visible = true;
            tbSearchText.Focus();
        }
        /// <summary>
        /// Selects all of the editor's text when it is entered, so the next keystroke replaces it.
        /// The handler expects its sender to be an UltraTextEditor.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            UltraTextEditor wat = sender as UltraTextEditor;
            wat.SelectionStart = 0;
            wat.SelectionLength = wat.Text.Length;
        }
        /// <summary>
        /// sel_product_no is read from the active row before the grid is disposed, and it is set
        /// even on Cancel. Callers should check DialogResult before using it. All errors during
        /// teardown are ignored.
        /// </summary>
        private void search_form_products_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (gridValgFrom.ActiveRow != null && gridValgFrom.ActiveRow.Cells["VareNr"].Value != null)
                    sel_product_no = gridValgFrom.ActiveRow.Cells["VareNr"].Value.ToString();

                // The grid is disposed only after the product number has been read from it.
                gridValgFrom.Dispose();

                // This assumes product_list was set. A failed load still returns an empty list,
                // not null, so Clear is valid here.
                product_list.Clear();
                product_list = null;
                assistant = null;
                this.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// The checkbox is disabled until the reload rebinds the grid. That stops a second toggle
        /// while the worker is busy, and the binding code enables it again.
        /// </summary>
        private void cb_show_all_products_CheckedChanged(object sender, EventArgs e)
        {
            cb_show_all_products.Enabled = false;
            load_product_to_list();
        }
        /// <summary>
        /// A faded snapshot of the grid with an animated image is laid over it while the worker
        /// runs. The overlay is added to the grid's own Controls, where RunWorkerCompleted looks it
        /// up by name. Toggles made while the worker is busy are ignored.
        /// </summary>
        private void load_product_to_list()
        {
            if (bw.IsBusy != true)
            {
                // The animated image is loaded from a relative path, which resolves against the
                // process's current directory. RunWorkerCompleted disposes it together with the
                // overlay.
                Image stockImage = Image.FromFile("logo_ani.gif");

                Bitmap bmp = new Bitmap(gridValgFrom.Width, gridValgFrom.Height);
                // The snapshot captures the grid as currently painted, before its source is
                // cleared below, so the overlay shows the old rows faded.
                gridValgFrom.DrawToBitmap(bmp, gridValgFrom.ClientRectangle);

                PictureBox MyIndicator = new PictureBox();
                MyIndicator.Name = "MyIndicator";
                MyIndicator.Size = gridValgFrom.Size;
                MyIndicator.Location = new Point(0, 0);
                MyIndicator.Image = stockImage;
                MyIndicator.BackgroundImage = MakeFadeScale((Bitmap)bmp, Color.Azure);
                // MakeFadeScale returns a new bitmap, so the snapshot can be disposed here while
                // the faded copy lives on as the overlay's background.
                bmp.Dispose();
                MyIndicator.BackgroundImageLayout = ImageLayout.Stretch;
                // The faded snapshot is stretched to fill the box, while the animation is drawn
                // unscaled in its centre.
                MyIndicator.SizeMode = PictureBoxSizeMode.CenterImage;

                this.Controls.Add(MyIndicator);
                gridValgFrom.Controls.Add(MyIndicator);
                // Refresh paints the overlay before the grid is emptied and the worker starts.
                this.Refresh();

                // Clearing the source leaves the grid empty under the overlay until the Updating
                // step rebinds it.
                gridValgFrom.DataSource = null;

                // The Checked value is passed as the worker argument, so DoWork does not read the
                // checkbox off the UI thread.
                bw.RunWorkerAsync(cb_show_all_products.Checked);
            }
        }
        /// <summary>
        /// Returns a tinted copy of the same size. The caller owns the returned bitmap.
        /// </summary>
        public static Bitmap MakeFadeScale(Bitmap original, Color fadeColor)
        {
            // Create a graphics object and a new image of the right dimensions
            Bitmap bmp = new Bitmap(original.Width, original.Height);
            Graphics g = Graphics.FromImage(bmp);

            ImageAttributes ia = Filter(fadeColor);
            // The attributes apply the colour matrix to every pixel as it is drawn. With Azure, a
            // pixel (100, 200, 50) becomes about (94, 200, 50), since 100 × 240 / 255 ≈ 94.
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, ia);

            // Cleanup
            g.Dispose();

            // Done
            return bmp;
        }
        /// <summary>
        /// Multiplies each RGB channel by the channel of the given color, scaled to 0..1, and
        /// leaves alpha as it is. With Azure (240,255,255), red becomes 240/255 ≈ 0.94 and green
        /// and blue stay 1, giving a slight cyan tint.
        /// </summary>
        public static ImageAttributes Filter(Color color)
        {

            // The cast to float before dividing keeps the fraction, so 240 gives about 0.941
            // instead of 0.
            float a = (float)color.R / 255;
            float b = (float)color.G / 255;
            float c = (float)color.B / 255;

            // Only the diagonal scales the channels. The fourth entry keeps alpha, and the zero
            // last row adds no offset, so Color.White gives the identity matrix and an unchanged
            // copy.
            ColorMatrix matrix = new ColorMatrix(new float[][]
	             {
	                 new float[]{a, 0, 0, 0, 0},
	                 new float[]{0, b, 0, 0, 0},
	                 new float[]{0, 0, c, 0, 0},
	                 new float[]{0, 0, 0, 1, 0},
	                 new float[]{0, 0, 0, 0, 1}
	             });

            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(matrix);
            return attributes;
        }
        /// <summary>
        /// Any failure is logged and an empty list is returned, so callers never get null.
        /// </summary>
        private List<product_F5_search> gen_product_list(bool full_product_list)
        {
                // Both flags default to false. If a column does not exist, Search_content falls
                // back to number, name and quick number.
                bool name_02_shown = false;
                bool VareMrk_shown = false;


                // Search_content includes name_02 and VareMrk only when those columns are visible
                // at load time. Showing them later has no effect on contains-mode search until the
                // list is rebuilt.
                MethodInvoker read_columns = delegate
                {
                    // Exists guards against a band that lacks these columns, so the Hidden check
                    // is only made on columns that are present.
                    if (gridValgFrom.DisplayLayout.Bands[0].Columns.Exists("name_02") && gridValgFrom.DisplayLayout.Bands[0].Columns["name_02"].Hidden == false)
                        name_02_shown = true;
                    if (gridValgFrom.DisplayLayout.Bands[0].Columns.Exists("VareMrk") && gridValgFrom.DisplayLayout.Bands[0].Columns["VareMrk"].Hidden == false)
                        VareMrk_shown = true;
                };
                // gen_product_list also runs from bw_DoWork on the worker thread. The grid is then
                // read through Invoke, which blocks until the UI thread has run the delegate.
                if (gridValgFrom.InvokeRequired)
                    gridValgFrom.Invoke(read_columns);
                else
                    read_columns();
            // The builder receives plain flags, so it never touches the grid and can be called
            // without the form.
            return BuildProductSearchList(full_product_list, name_02_shown, VareMrk_shown);
        }

        /// <summary>
        /// The list the search shows, built without the form (the line search of the order screens uses it too).
        /// </summary>
        public static List<product_F5_search> BuildProductSearchList(bool full_product_list, bool name_02_shown, bool VareMrk_shown)
        {
            // The list starts empty and is only replaced when a query finishes, so an exception
            // leaves the caller with an empty list rather than a partial one.
            List<product_F5_search> product_list_static_ = new List<product_F5_search>();

            try
            {
                DataTable dt = new DataTable();
                if (full_product_list == false)
                {
                    // Reads the first table of the cached DataSet held in GlobalVar. Nothing here
                    // reloads it from the database.
                    dt = GlobalVar._dsStaticVare.Tables[0];
                    // Null numeric fields become 0. In Search_content a null string part joins as
                    // empty, but the separating spaces stay.
                    product_list_static_ = (from DataRow row in dt.AsEnumerable()
                                            select new product_F5_search()
                                            {
                                                // Search_content example with name_02 shown and
                                                // VareMrk hidden: a row with VareNr A1, Navn Box, a
                                                // null QuickNr and name_02 Kasse gives "A1 Box
                                                // Kasse", with two spaces where QuickNr would be.
                                                VareNr = row.Field<string>("VareNr"),
                                                Navn = row.Field<string>("Navn"),
                                                QuickNr = row.Field<string>("QuickNr"),
                                                Barcode = row.Field<string>("Barcode"),
                                                Inventory = row.Field<decimal?>("inventory") ?? 0,
                                                StdKost = row.Field<decimal?>("StdKost") ?? 0,
                                                StdSalg = row.Field<decimal?>("StdSalg") ?? 0,
                                                StdKostDiscount = row.Field<decimal?>("StdKostDiscount") ?? 0,

                                                name_02 = row.Field<string>("name_02"),
                                                Gruppe = row.Field<int?>("Gruppe") ?? 0,
                                                VareType = row.Field<int?>("VareType") ?? 0,
                                                LagerKode = row.Field<int?>("LagerKode") ?? 0,
                                                VareMrk = row.Field<string>("VareMrk"),

                                                Search_content = (name_02_shown && VareMrk_shown) ?
                                                                  row.Field<string>("VareNr") + " " + row.Field<string>("Navn") + " " + row.Field<string>("QuickNr") + " " + row.Field<string>("name_02") + " " + row.Field<string>("VareMrk") :
                                                                 (name_02_shown && VareMrk_shown == false) ?
                                                                  row.Field<string>("VareNr") + " " + row.Field<string>("Navn") + " " + row.Field<string>("QuickNr") + " " + row.Field<string>("name_02") :
                                                                 (name_02_shown == false && VareMrk_shown) ?
                                                                  row.Field<string>("VareNr") + " " + row.Field<string>("Navn") + " " + row.Field<string>("QuickNr") + " " + row.Field<string>("VareMrk") :
                                                                  row.Field<string>("VareNr") + " " + row.Field<string>("Navn") + " " + row.Field<string>("QuickNr")
                                            }).ToList();
                }
                else if (full_product_list == true)
                {
                    // The using block disposes the connection once the call returns, even if the
                    // call throws.
                    using (db_conn conn = new db_conn())
                    {
                        // Show-all loads active and inactive products from the database instead of
                        // the cached table. Rows from this path do not go through the
                        // Search_content rules above.
                        product_list_static_ = db_products_func.get_all_products_for_F5_search(active_status.Both, conn.da, conn.cn, true);
                    }
                }
            }
            catch (Exception ex1)
            {
                // Only the log records the failure. On the first load the caller gets an empty
                // list, so load_data_to_grid hides the grid and shows its no-data message.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs gen_product_list (#FULL)", ex1, "full_product_list: " + full_product_list.ToString() + System.Environment.NewLine);
            }



            return product_list_static_;
        }
        private List<product_F5_search> gen_product_list_mps(bool full_product_list)
        {
            List<product_F5_search> product_list_static_ = new List<product_F5_search>();

            DataTable dt = new DataTable();

            try
            {
                // Select returns only the rows that match the expression, and CopyToDataTable puts
                // them in a new table, so the shared cached table is not changed.
                if (full_product_list == false)
                {
                    // The mps variant limits the cached rows to VareType 5. If no row matches,
                    // CopyToDataTable throws, the error is logged, and an empty list is returned.
                    dt = GlobalVar._dsStaticVare.Tables[0].Select("VareType=5").CopyToDataTable();
                    // Only numbers, name, codes and prices are filled here. name_02, VareMrk,
                    // Gruppe, VareType and LagerKode keep their defaults, and Search_content holds
                    // only the three base fields whatever columns are shown.
                    product_list_static_ = (from DataRow row in dt.AsEnumerable()
                                            select new product_F5_search()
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
                else if (full_product_list == true)
                {
                    // Show-all returns the same database list as gen_product_list, with no
                    // VareType filter.
                    using (db_conn conn = new db_conn())
                    {
                        product_list_static_ = db_products_func.get_all_products_for_F5_search(active_status.Both, conn.da, conn.cn, true);
                    }
                }
            }
            catch (Exception ex1)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs gen_product_list (#FULL)", ex1, "full_product_list: " + full_product_list.ToString() + System.Environment.NewLine);
            }



            return product_list_static_;
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the worker, here the UI thread.
        /// The three posted states arrive in the order bw_DoWork sent them.
        /// </summary>
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the GridState passed to ReportProgress. The percentage argument is
            // not read.
            switch ((GridState)e.UserState)
            {
                case GridState.BeiginUpdate:
                    gridValgFrom.BeginUpdate();
                    break;
                case GridState.Updating:
                    try
                    {
                        // product_list is null only if FormClosing has already cleared it, in
                        // which case the rebind is skipped.
                        if (product_list != null)
                        {

                            gridValgFrom.DataSource = null;
                            gridValgFrom.DataSource = product_list;
                            // The grid is made visible again, because load_data_to_grid hides it
                            // when a list comes back empty.
                            gridValgFrom.Visible = true;

                            if (!cb_show_all_products.Enabled)
                                cb_show_all_products.Enabled = true;

                        }
                    }
                    catch (Exception ex)
                    {
                        // The log message reads product_list.Count, so it relies on the list still
                        // being set.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs bw_ProgressChanged (set  gridValgFrom.DataSource)", ex, "product_list.Count(): " + product_list.Count() + System.Environment.NewLine + "cb_show_all_products.Enabled: " + cb_show_all_products.Enabled.ToString() + System.Environment.NewLine + "came_from: " + came_from + System.Environment.NewLine);
                    }
                    break;
                case GridState.EndUpdate:
                    // EndUpdate resumes painting, so the rebind above appears in one step.
                    gridValgFrom.EndUpdate();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// This runs on a worker thread, so grid changes go through ReportProgress, which runs them
        /// on the UI thread. BeginUpdate, rebind and EndUpdate are sent in that order. TextChanged
        /// then restarts the idle search, so the current search text is applied to the new list.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // BeginUpdate is posted before the slow load, so the grid stops painting while the
            // list is built.
            bw.ReportProgress(0, GridState.BeiginUpdate);
            // The checkbox state is passed in as the worker argument.
            product_list = came_from_mps == "" ? gen_product_list((bool)e.Argument) : gen_product_list_mps((bool)e.Argument);
            bw.ReportProgress(0, GridState.Updating);
            bw.ReportProgress(1, GridState.EndUpdate);
            assistant.TextChanged();
        }
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // The overlay belongs to the grid's Controls, so it is looked up there. Removing it
            // from the form's Controls does nothing if it is not there.
            PictureBox indicator = (PictureBox)gridValgFrom.Controls["MyIndicator"];
            this.Controls.Remove(indicator);
            if (indicator != null)
            {
                Image img = indicator.Image;
                Image bg = indicator.BackgroundImage;
                // The images are read off the overlay before it is disposed and are then disposed
                // separately: the animated file image and the faded snapshot.
                indicator.Dispose();
                if (img != null)
                    img.Dispose();
                if (bg != null)
                    bg.Dispose();
            }

            this.Refresh();
        }
        /// <summary>
        /// Each value is posted as a ReportProgress state object. ProgressChanged acts on each one
        /// and ignores any other value.
        /// </summary>
        private enum GridState { BeiginUpdate, Updating, EndUpdate };
        /// <summary>
        /// Passes the layout captured at Shown and the default captured in InitializeLayout, so the
        /// chooser can save or reset against them.
        /// </summary>
        private void gridValgFrom_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridValgFrom, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Designer container for components such as ultraFormManager1. Dispose below releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel SelectFromGridForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// gridValgFrom and tbSearchText are public, so code holding the form can reach them
        /// directly.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lbl_search;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbSearchText;
        /// <summary>
        /// The option set's values are the shorts 0 for starts-with and 1 for contains, read in
        /// single_search_field.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet searchtext_method;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_show_all_products;

        /// <summary>
        /// Releases the designer components only when called with disposing true, then defers to
        /// the base form.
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
        /// Builds the controls and wires the form's Load, Shown, KeyDown and FormClosing handlers,
        /// plus the grid's InitializeLayout, DoubleClickRow and column chooser events. The search
        /// box and the option set both send ValueChanged to tbSearchText_TextChanged. The search
        /// label and box start hidden, and the grid allows filtering through a filter row but no
        /// edits, adds or deletes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(search_form_products));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.SelectFromGridForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_show_all_products = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_search = new Infragistics.Win.Misc.UltraLabel();
            this.searchtext_method = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromGridForm_Fill_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_show_all_products)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // SelectFromGridForm_Fill_Panel
            // 
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.SelectFromGridForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromGridForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromGridForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromGridForm_Fill_Panel.Name = "SelectFromGridForm_Fill_Panel";
            this.SelectFromGridForm_Fill_Panel.Size = new System.Drawing.Size(902, 477);
            this.SelectFromGridForm_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 111);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(902, 366);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            this.gridValgFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridValgFrom.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(902, 366);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            this.gridValgFrom.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridValgFrom_BeforeColumnChooserDisplayed);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_show_all_products);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search);
            this.ultraPanel2.ClientArea.Controls.Add(this.searchtext_method);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSearchText);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(902, 111);
            this.ultraPanel2.TabIndex = 1;
            // 
            // cb_show_all_products
            // 
            this.cb_show_all_products.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_show_all_products.AutoSize = true;
            this.cb_show_all_products.BackColor = System.Drawing.Color.Transparent;
            this.cb_show_all_products.BackColorInternal = System.Drawing.Color.Transparent;
            this.cb_show_all_products.Location = new System.Drawing.Point(711, 6);
            this.cb_show_all_products.Name = "cb_show_all_products";
            this.cb_show_all_products.Size = new System.Drawing.Size(185, 17);
            this.cb_show_all_products.TabIndex = 563;
            this.cb_show_all_products.Text = "Vis alle vare (aktive / ikke aktive)";
            this.cb_show_all_products.CheckedChanged += new System.EventHandler(this.cb_show_all_products_CheckedChanged);
            // 
            // lbl_search
            // 
            this.lbl_search.Location = new System.Drawing.Point(6, 35);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Size = new System.Drawing.Size(43, 17);
            this.lbl_search.TabIndex = 113;
            this.lbl_search.Text = "Søg:";
            this.lbl_search.Visible = false;
            // 
            // searchtext_method
            // 
            this.searchtext_method.BackColor = System.Drawing.Color.Transparent;
            this.searchtext_method.BackColorInternal = System.Drawing.Color.Transparent;
            this.searchtext_method.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.searchtext_method.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Starter med søgetekst";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Indeholder søgetekst";
            this.searchtext_method.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.searchtext_method.Location = new System.Drawing.Point(6, 9);
            this.searchtext_method.Name = "searchtext_method";
            this.searchtext_method.Size = new System.Drawing.Size(300, 17);
            this.searchtext_method.TabIndex = 110;
            this.searchtext_method.TabStop = false;
            this.searchtext_method.Text = "Starter med søgetekst";
            this.searchtext_method.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            // 
            // ultraLabel2
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(4, 83);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(438, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchText.Location = new System.Drawing.Point(6, 55);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(334, 24);
            this.tbSearchText.TabIndex = 112;
            this.tbSearchText.Visible = false;
            this.tbSearchText.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Left";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Right
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(910, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(918, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(918, 8);
            // 
            // search_form_products
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(918, 517);
            this.Controls.Add(this.SelectFromGridForm_Fill_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "search_form_products";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vare søgning";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.search_form_products_FormClosing);
            this.Load += new System.EventHandler(this.SelectFromGridForm_Load);
            this.Shown += new System.EventHandler(this.SelectFromGridForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromGridForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromGridForm_Fill_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_show_all_products)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
