/*
 * Sets up the Infragistics grids of mps_table_form whenever one raises InitializeLayout: the line
 * grid gridLines and several dropdown grids, three of which (cb_item_type, cb_inven_locations,
 * cbDim) act as value lists for line columns. Every handler first hides all bound columns, then
 * reveals and styles a chosen few. A local counter gives them rising VisiblePosition values, so
 * the on-screen order follows the order of the code. The line grid handler adds delete and drag
 * image columns, shows some columns only when license flags are set, and locks the per-unit
 * quantity once the status passes Udkast. It makes the grid read-only in archive mode and leaves a
 * column name in the last_line_col field.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using System.Data.Linq;
using Landaro.BusinessLogic;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;


namespace Landaro.Produktion
{
    public partial class mps_table_form : Form
    {
        /// <summary>
        /// Reads the fields sales_settings, _mps_status_enum_crrent, _valuta_label and _is_archive
        /// and the LicenseUtils flags at the moment the event fires. Those values must be in place
        /// before the grid is bound, because nothing here re-runs the layout when they change
        /// later.
        /// </summary>
        protected void gridLines_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            //Styles
            UltraGridLayout layout = e.Layout;
            // The existence check means that when the event fires again for the same layout, the
            // list already stored under this key is reused instead of being added a second time.
            if (!layout.ValueLists.Exists("ValueListType"))
            {
                ValueList LOV = layout.ValueLists.Add("ValueListType");
                LOV.ValueListItems.Add(0, "Tekst");
                LOV.ValueListItems.Add(1, "Vare");
                LOV.ValueListItems.Add(2, "Finans");
            }
            // Incremented before each column that is shown, so the visible columns get positions
            // 1, 2, 3 and onward in code order.
            int order = 0;

            gridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            gridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            // Every bound column is hidden and unsorted first, so any column the data source
            // brings that is not named below stays invisible. With an empty band, the loop does
            // nothing.
            UltraGridBand band_line = layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {

                band_line.Columns[n].Hidden = true;
                band_line.Columns[n].SortIndicator = SortIndicator.Disabled;
            }

            //button columns
            if (!band_line.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn col_button_delete;
                col_button_delete = band_line.Columns.Add("DeleteButton");
                col_button_delete.Width = 20;
                col_button_delete.Header.Caption = "";
                col_button_delete.CellAppearance.Image = Properties.Resources.Delete_16bit;
                col_button_delete.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                col_button_delete.Style = ColumnStyle.Image;
                // Tab skips both button columns, so TabNavigation.NextCell moves only through data
                // cells.
                col_button_delete.TabStop = false;
                col_button_delete.SortIndicator = SortIndicator.Disabled;
                col_button_delete.CellActivation = Activation.AllowEdit;
            }
            if (!band_line.Columns.Exists("DragButton"))
            {
                UltraGridColumn col_button_drag;
                col_button_drag = band_line.Columns.Add("DragButton");
                col_button_drag.Width = 20;
                col_button_drag.Header.Caption = "";
                // Set on the column itself, so a click on the drag cell selects the whole row,
                // even though the layout default set further down is EditAndSelectText.
                col_button_drag.CellClickAction = CellClickAction.RowSelect;
                col_button_drag.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                col_button_drag.TabStop = false;
                col_button_drag.SortIndicator = SortIndicator.Disabled;
                col_button_drag.CellActivation = Activation.AllowEdit;
            }

            // Fixed part of the order: item_number 1, item_type 2, item_name 3, quantity_one 4,
            // quantity 5. Positions after that depend on the license flags.
            order++;
            band_line.Columns["item_number"].Header.Caption = "Nummer";
            band_line.Columns["item_number"].Width = 120;
            band_line.Columns["item_number"].Header.VisiblePosition = order;
            band_line.Columns["item_number"].Hidden = false;
            band_line.Columns["item_number"].CellAppearance.TextHAlign = HAlign.Left;
            band_line.Columns["item_number"].ValueList = null;
            band_line.Columns["item_number"].SortIndicator = SortIndicator.Disabled;
            band_line.Columns["item_number"].CellActivation = Activation.AllowEdit;
            band_line.Columns["item_number"].MinWidth = 100;
            band_line.Columns["item_number"].MaxWidth = 150;
            band_line.Columns["item_number"].TabStop = true;
            // Each configured column overwrites last_line_col in turn, so the value left after the
            // method is whichever assignment ran last.
            last_line_col = "item_number";

            order++;
            band_line.Columns["item_type"].Header.Caption = "Varetype";
            band_line.Columns["item_type"].Width = 60;
            band_line.Columns["item_type"].Header.VisiblePosition = order;
            band_line.Columns["item_type"].Hidden = false;
            band_line.Columns["item_type"].CellAppearance.TextHAlign = HAlign.Left;
            // The cb_item_type dropdown grid supplies the choices for this cell. Its own layout is
            // set in cb_item_type_InitializeLayout.
            band_line.Columns["item_type"].ValueList = cb_item_type;
            band_line.Columns["item_type"].Nullable = Nullable.Automatic;
            // A single space is shown for null cells, so an empty type displays as blank text
            // rather than the grid's default null text.
            band_line.Columns["item_type"].NullText = " ";
            band_line.Columns["item_type"].SortIndicator = SortIndicator.Disabled;
            band_line.Columns["item_type"].TabStop = true;
            band_line.Columns["item_type"].MinWidth = 55;
            band_line.Columns["item_type"].MaxWidth = 60;
            band_line.Columns["item_type"].CellActivation = Activation.AllowEdit;
            last_line_col = "item_type";

            order++;
            band_line.Columns["item_name"].Header.Caption = "Betegnelse";
            band_line.Columns["item_name"].Width = 210;
            band_line.Columns["item_name"].Header.VisiblePosition = order;
            band_line.Columns["item_name"].Hidden = false;
            band_line.Columns["item_name"].CellAppearance.TextHAlign = HAlign.Left;
            band_line.Columns["item_name"].CellAppearance.TextVAlign = VAlign.Bottom;
            // FormattedText renders the cell value as formatted text, and TipStyleCell shows the
            // cell content as a tooltip, which helps when a long name is wider than the 250 pixel
            // maximum.
            band_line.Columns["item_name"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band_line.Columns["item_name"].CellActivation = Activation.AllowEdit;
            band_line.Columns["item_name"].SortIndicator = SortIndicator.Disabled;
            band_line.Columns["item_name"].TabStop = true;
            band_line.Columns["item_name"].TipStyleCell = TipStyle.Show;
            band_line.Columns["item_name"].MinWidth = 180;
            band_line.Columns["item_name"].MaxWidth = 250;
            band_line.Columns["item_name"].CellActivation = Activation.AllowEdit;

            // item_name is recorded only when the description field takes part in tabbing. Either
            // way, the columns configured after it replace the value again.
            if (sales_settings.description_field_tab == true) last_line_col = "item_name";

            order++;
            band_line.Columns["quantity_one"].Header.Caption = "Antal stk.";
            band_line.Columns["quantity_one"].Width = 100;
            band_line.Columns["quantity_one"].Header.VisiblePosition = order;
            band_line.Columns["quantity_one"].Hidden = false;
            band_line.Columns["quantity_one"].CellAppearance.TextHAlign = HAlign.Right;
            band_line.Columns["quantity_one"].SortIndicator = SortIndicator.Disabled;

            // The enum comparison uses the underlying values, so every status declared after
            // Udkast makes the cell ActivateOnly. In that state the cell can take focus but cannot
            // be edited. Udkast itself and any earlier status keep the cell editable.
            if (_mps_status_enum_crrent > Utilities.mps_status.Udkast) band_line.Columns["quantity_one"].CellActivation = Activation.ActivateOnly;
            else band_line.Columns["quantity_one"].CellActivation = Activation.AllowEdit;


            band_line.Columns["quantity_one"].TabStop = true;
            GridValues.amount_decimal_column(band_line.Columns["quantity_one"], false);
            // Equal minimum and maximum widths fix the column at 100 pixels, so the user cannot
            // resize it.
            band_line.Columns["quantity_one"].MinWidth = 100;
            band_line.Columns["quantity_one"].MaxWidth = 100;
            last_line_col = "quantity_one";

            order++;
            band_line.Columns["quantity"].Header.Caption = "Antal ialt";
            band_line.Columns["quantity"].Width = 100;
            band_line.Columns["quantity"].Header.VisiblePosition = order;
            band_line.Columns["quantity"].Hidden = false;
            band_line.Columns["quantity"].CellAppearance.TextHAlign = HAlign.Right;
            band_line.Columns["quantity"].SortIndicator = SortIndicator.Disabled;
            band_line.Columns["quantity"].CellActivation = Activation.AllowEdit;
            // The total quantity stays editable, but Tab skips it and moves from quantity_one to
            // the next tab-stop column.
            band_line.Columns["quantity"].TabStop = false;
            GridValues.amount_decimal_column(band_line.Columns["quantity"], false);
            band_line.Columns["quantity"].MinWidth = 100;
            band_line.Columns["quantity"].MaxWidth = 100;
            last_line_col = "quantity";

            // The optional columns shift the positions of everything after them. With neither
            // ModMultiStore nor ModDim set, cost_price is at 6. With only one of them set, it is
            // at 7. With both set, it is at 8.
            if (LicenseUtils.ModMultiStore)
            {
                order++;
                band_line.Columns["location_id"].Header.Caption = "Lagersted";
                band_line.Columns["location_id"].Width = 80;
                band_line.Columns["location_id"].Header.VisiblePosition = order;
                band_line.Columns["location_id"].Hidden = false;
                band_line.Columns["location_id"].CellAppearance.TextHAlign = HAlign.Left;
                // Choices come from the cb_inven_locations dropdown grid, laid out by
                // cb_inven_locations_InitializeLayout, which shows only its LocationName column.
                band_line.Columns["location_id"].ValueList = cb_inven_locations;
                band_line.Columns["location_id"].Nullable = Nullable.Automatic;
                band_line.Columns["location_id"].NullText = " ";
                band_line.Columns["location_id"].SortIndicator = SortIndicator.Disabled;
                band_line.Columns["location_id"].TabStop = true;
                band_line.Columns["location_id"].CellActivation = Activation.AllowEdit;
                band_line.Columns["location_id"].MinWidth = 70;
                band_line.Columns["location_id"].MaxWidth = 90;
                last_line_col = "location_id";
            }

            //Dim
            if (LicenseUtils.ModDim)
            {
                order++;
                band_line.Columns["Dim"].Header.Caption = "Dim";
                band_line.Columns["Dim"].Width = 80;
                band_line.Columns["Dim"].Header.VisiblePosition = order;
                band_line.Columns["Dim"].Hidden = false;
                band_line.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                // Uses cbDim, whose handler shows only its Value column. This is a separate
                // control from cb_dim further down.
                band_line.Columns["Dim"].ValueList = cbDim;
                band_line.Columns["Dim"].Nullable = Nullable.Automatic;
                band_line.Columns["Dim"].NullText = " ";
                band_line.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band_line.Columns["Dim"].TabStop = true;
                band_line.Columns["Dim"].MinWidth = 70;
                band_line.Columns["Dim"].MaxWidth = 90;
                band_line.Columns["Dim"].CellActivation = Activation.AllowEdit;
                last_line_col = "Dim";

            }

            order++;
            // The caption is built by concatenation, so the header shows the text held in
            // _valuta_label inside parentheses after "Kostpris".
            band_line.Columns["cost_price"].Header.Caption = "Kostpris (" + _valuta_label + ")";
            band_line.Columns["cost_price"].Width = 100;
            band_line.Columns["cost_price"].Header.VisiblePosition = order;
            band_line.Columns["cost_price"].Hidden = false;
            band_line.Columns["cost_price"].TabStop = true;
            band_line.Columns["cost_price"].CellActivation = Activation.AllowEdit;
            band_line.Columns["cost_price"].SortIndicator = SortIndicator.Disabled;
            GridValues.amount_decimal_column(band_line.Columns["cost_price"], false);
            band_line.Columns["cost_price"].MinWidth = 80;
            band_line.Columns["cost_price"].MaxWidth = 100;
            // This assignment is unconditional and the last one in the method, so last_line_col
            // always ends as "cost_price" after the layout runs, whatever the license flags and
            // settings are.
            last_line_col = "cost_price";

            // Both button columns are made visible here because, on a repeated run, the hide loop
            // above hid them. Min and max of 20 pin them at the width given when they were
            // created.
            band_line.Columns["DeleteButton"].Hidden = false;
            band_line.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band_line.Columns["DeleteButton"].MinWidth = 20;
            band_line.Columns["DeleteButton"].MaxWidth = 20;
            band_line.Columns["DragButton"].Hidden = false;
            band_line.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            band_line.Columns["DragButton"].MinWidth = 20;
            band_line.Columns["DragButton"].MaxWidth = 20;
            // line_no gets the next position after cost_price: 7 with neither optional module, 9
            // with both.
            order++;


            band_line.Columns["line_no"].Header.Caption = "LinieNr";
            band_line.Columns["line_no"].Width = 100;
            band_line.Columns["line_no"].Header.VisiblePosition = order;
            // Kept hidden, but its descending sort indicator still sets the row order by line
            // number while the other columns have sorting disabled.
            band_line.Columns["line_no"].Hidden = true;
            band_line.Columns["line_no"].TabStop = false;
            band_line.Columns["line_no"].CellAppearance.TextHAlign = HAlign.Right;
            band_line.Columns["line_no"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band_line.Columns["line_no"].SortIndicator = SortIndicator.Descending;
            band_line.Columns["item_number"].CellActivation = Activation.AllowEdit;



            // Only one row can be selected at a time. A click enters edit mode and selects the
            // cell text, except in the drag column, which sets its own click action.
            layout.Override.SelectTypeRow = SelectType.Single;
            layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            // The shared helper receives the grid and named options: cell selection and moving are
            // on, adding rows is allowed and deleting is not, and the last column is stretched to
            // fill the width.
            ultragrid.set_grid_override_settings(ultragrid: gridLines, cell_selection: true, move_enabled: true, allow_add: true, allow_delete: false, auto_fit: AutoFitStyle.ExtendLastColumn, cell_click: CellClickAction.EditAndSelectText);

            // With the prompt off, the grid does not ask for confirmation of its own when rows are
            // deleted.
            gridLines.DisplayLayout.ShowDeleteRowsPrompt = false;

            // Archive mode runs last, so it overrides the edit settings made above.
            if (_is_archive)
            {
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                // Setting the band-level override as well keeps a band setting from taking
                // precedence over the layout-level False.
                gridLines.DisplayLayout.Bands[0].Override.AllowUpdate = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                gridLines.DisplayLayout.Bands[0].Override.AllowDelete = DefaultableBoolean.False;
                // Disabled activation stops the two button cells from being activated, so neither
                // delete nor drag can start from them in an archived record.
                gridLines.DisplayLayout.Bands[0].Columns["DragButton"].CellActivation = Activation.Disabled;
                gridLines.DisplayLayout.Bands[0].Columns["DeleteButton"].CellActivation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Sets up the cbDim dropdown that backs the line grid's Dim column. Every column is made
        /// read-only, hidden, unfilterable and unsorted. Only Value is then shown, sorted
        /// ascending, with row-select clicks and no column headers.
        /// </summary>
        protected void cbDim_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            // The counter reaches only 1, because a single column is shown.
            int order = 0;

            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band_line = e.Layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {
                band_line.Columns[n].CellActivation = Activation.NoEdit;
                band_line.Columns[n].Hidden = true;
                GridFilter.filter_not_allowed(band_line.Columns[n]);
                band_line.Columns[n].SortIndicator = SortIndicator.Disabled;
            }
            order++;
            band_line.Columns["Value"].Header.Caption = "Dim";
            band_line.Columns["Value"].Width = 80;
            band_line.Columns["Value"].Header.VisiblePosition = order;
            band_line.Columns["Value"].Hidden = false;
            band_line.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            // EmptyString stores a cleared value as an empty string rather than null, and NullText
            // shows such cells as a blank space.
            band_line.Columns["Value"].Nullable = Nullable.EmptyString;
            band_line.Columns["Value"].NullText = " ";
            // The only sorted column, so the entries appear in ascending Value order.
            band_line.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Headers are hidden because the dropdown shows a single column.
            e.Layout.Bands[0].ColHeadersVisible = false;

        }

        /// <summary>
        /// Same pattern as the cbDim handler, applied to the location dropdown. Only LocationName
        /// stays visible, 150 pixels wide and sorted ascending, and every other column is
        /// read-only, hidden and unfilterable.
        /// </summary>
        protected void cb_inven_locations_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int order = 0;

            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band_line = e.Layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {
                band_line.Columns[n].CellActivation = Activation.NoEdit;
                band_line.Columns[n].Hidden = true;
                GridFilter.filter_not_allowed(band_line.Columns[n]);
                band_line.Columns[n].SortIndicator = SortIndicator.Disabled;
            }
            order++;
            band_line.Columns["LocationName"].Header.Caption = "Lagersted";
            band_line.Columns["LocationName"].Width = 150;
            band_line.Columns["LocationName"].Header.VisiblePosition = order;
            band_line.Columns["LocationName"].Hidden = false;
            band_line.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            band_line.Columns["LocationName"].Nullable = Nullable.EmptyString;
            band_line.Columns["LocationName"].NullText = " ";
            band_line.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }


        /// <summary>
        /// Lighter setup than the value-list dropdowns. Columns are only hidden, so their edit,
        /// filter and sort settings are left as they were, and column headers stay visible. All
        /// cells render as formatted text.
        /// </summary>
        protected void cb_department_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int order = 0;

            cb_department.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_department.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_department.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band_line = e.Layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {
                band_line.Columns[n].Hidden = true;
            }

            order++;
            band_line.Columns["name"].Header.Caption = "Afdeling";
            band_line.Columns["name"].Width = 180;
            band_line.Columns["name"].Header.VisiblePosition = order;
            band_line.Columns["name"].Hidden = false;
            band_line.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Repeats the location dropdown layout for the grid that raises this event. Its two
        /// row-selector lines write to cb_inven_locations' layout, while the column and override
        /// settings go to e.Layout.
        /// </summary>
        protected void cb_location_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int order = 0;

            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band_line = e.Layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {
                band_line.Columns[n].CellActivation = Activation.NoEdit;
                band_line.Columns[n].Hidden = true;
                GridFilter.filter_not_allowed(band_line.Columns[n]);
                band_line.Columns[n].SortIndicator = SortIndicator.Disabled;
            }
            order++;
            band_line.Columns["LocationName"].Header.Caption = "Lagersted";
            band_line.Columns["LocationName"].Width = 150;
            band_line.Columns["LocationName"].Header.VisiblePosition = order;
            band_line.Columns["LocationName"].Hidden = false;
            band_line.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            band_line.Columns["LocationName"].Nullable = Nullable.EmptyString;
            band_line.Columns["LocationName"].NullText = " ";
            band_line.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }

        /// <summary>
        /// Same pattern as cb_department_InitializeLayout, showing only the Value column under the
        /// caption "Dimension" with headers left visible. It configures cb_dim, not cbDim.
        /// </summary>
        protected void cb_dim_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int order = 0;

            cb_dim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_dim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_dim.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band_line = e.Layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {
                band_line.Columns[n].Hidden = true;
            }

            order++;
            band_line.Columns["Value"].Header.Caption = "Dimension";
            band_line.Columns["Value"].Width = 180;
            band_line.Columns["Value"].Header.VisiblePosition = order;
            band_line.Columns["Value"].Hidden = false;
            band_line.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Lays out cb_item_type, the value list of the line grid's item_type column. Only
        /// Description is shown, captioned "Type", with single-row selection and row-select clicks.
        /// </summary>
        private void cb_item_type_InitializeLayout(Object sender, InitializeLayoutEventArgs e)
        {
            int order = 0;

            cb_item_type.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_item_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_item_type.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band_line = e.Layout.Bands[0];
            for (int n = 0; n <= band_line.Columns.Count - 1; n++)
            {
                // Only the Hidden flag is changed, so the hidden columns keep their default
                // activation and sorting.
                band_line.Columns[n].Hidden = true;
            }

            order++;
            band_line.Columns["Description"].Header.Caption = "Type";
            band_line.Columns["Description"].Width = 180;
            band_line.Columns["Description"].Header.VisiblePosition = order;
            band_line.Columns["Description"].Hidden = false;
            band_line.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }
    }

}
