/*
 * Handles keyboard, mouse, activation and update events for the GridFinalLines grid, and builds
 * dt_merged by pairing rows of dt_purchase_invoice with rows of a copy of dt_lines.
 * GridFinalLines_AfterCellActivate stores the active cell in _current_cell, which the KeyDown
 * handler and GridFinalLines_auto_complete read afterwards. KeyDown marks every key as handled
 * first and gives it back to the grid only in chosen cases. Arrows, Tab and Enter move between
 * cells through line_next_cell, and F5 opens product or work-order searches that write into the
 * active row. Edits to key columns set MarkThis on the row and refresh buOk, and scrolling
 * GridFinalLines moves GridCurrentLines and GridImportLines to the same position.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Utilities;
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Web;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.ThirdParty
{
    public partial class PurchaseImportCheck : Form
    {
        #region Purchase Grid

        #region GridLines_KeyDown
        /// <summary>
        /// Keyboard handler for the final-lines grid. Each branch decides whether the grid still
        /// gets its own default handling, by leaving e.Handled true or setting it back to false.
        /// When there is no active row, most keys fall through to GridFinalLines_auto_complete.
        /// </summary>
        private void GridFinalLines_KeyDown(object sender, KeyEventArgs e)
        {
            // Collects messages from line_next_cell, which takes it by ref.
            string info = "";
            try
            {
                // Swallowing the key by default means only the branches that set e.Handled back to
                // false let the grid process it.
                e.Handled = true;

                switch (e.KeyCode)
                {
                    case Keys.Back:
                        if (GridFinalLines.ActiveRow != null)
                        {
                            // Counts leading spaces. For example, "  ab" gives 4 - 2 = 2.
                            int amount_of_empty_chars_at_cell_start = GridFinalLines.ActiveCell.Text.Length - GridFinalLines.ActiveCell.Text.TrimStart(' ').Length;
                            bool active_cell_can_decrement_text = false;
                            // The caret counts as being at the start when it is at 0 or just after
                            // the leading spaces. With "  ab" and SelStart 2, Backspace is
                            // swallowed, so the leading spaces cannot be deleted from there.
                            if (GridFinalLines.ActiveCell.SelStart == 0 || GridFinalLines.ActiveCell.SelStart == amount_of_empty_chars_at_cell_start)
                                active_cell_can_decrement_text = true;

                            // Anywhere else the key goes back to the grid, so the character before
                            // the caret is deleted.
                            if (!active_cell_can_decrement_text)
                            {
                                // remove last char in cell
                                e.Handled = false;
                            }
                        }
                        else
                            GridFinalLines_auto_complete();
                        break;

                    case Keys.F5:
                        // Dispatches on the lower-cased key of the cell stored by
                        // AfterCellActivate, so the match ignores case. On any other column F5
                        // does nothing.
                        switch (_current_cell.Column.Key.ToLower())
                        {
                            case "varenr": GridFinalLines_F5_Vare(); break;
                            case "proj_hvd_id": GridFinalLines_F5_Proj_hvd_id(); break;
                            case "tax_code":
                                GridFinalLines.PerformAction(UltraGridAction.ToggleCheckbox);
                                break;
                        }
                        break;

                    case Keys.Space:
                        // Only the tax_code column reacts to Space, by toggling its checkbox. On
                        // other columns Space stays handled.
                        switch (_current_cell.Column.Key.ToLower())
                        {
                            case "tax_code":
                                GridFinalLines.PerformAction(UltraGridAction.ToggleCheckbox);
                                break;
                        }
                        break;

                    case Keys.Left:
                    case Keys.Right:
                        if (GridFinalLines.ActiveRow != null)
                        {
                            // With a row but no active cell, the arrow keys enter the row at its
                            // LeveringsDato cell.
                            if (GridFinalLines.ActiveCell == null)
                                GridFunction.select_cell(GridFinalLines, GridFinalLines.ActiveRow.Cells["LeveringsDato"], false);
                            else
                            {
                                // A drop-down list cell has no caret to move, so Left and Right
                                // always jump to the neighbouring cell.
                                if (GridFinalLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList)
                                    line_next_cell(e.KeyCode == Keys.Left ? move_to_cell_direction.left : move_to_cell_direction.right, ref info);
                                else
                                {
                                    int amount_of_empty_chars_at_cell_start = GridFinalLines.ActiveCell.Text.Length - GridFinalLines.ActiveCell.Text.TrimStart(' ').Length;
                                    int amount_of_empty_chars_at_cell_ending = GridFinalLines.ActiveCell.Text.Length - GridFinalLines.ActiveCell.Text.TrimEnd(' ').Length;

                                    bool text_is_selected = false;
                                    // The text counts as selected only when the selection covers
                                    // the whole non-empty text.
                                    if (GridFinalLines.ActiveCell.SelLength == GridFinalLines.ActiveCell.Text.Length && !String.IsNullOrEmpty(GridFinalLines.ActiveCell.Text))
                                        text_is_selected = true;

                                    bool cell_cursor_is_at_start = false;
                                    if (GridFinalLines.ActiveCell.SelStart == 0 || GridFinalLines.ActiveCell.SelStart == amount_of_empty_chars_at_cell_start)
                                        cell_cursor_is_at_start = true;

                                    bool cell_cursor_at_end = false;
                                    // The caret counts as being at the end when it sits at the
                                    // text length or just before trailing spaces. For example,
                                    // with "ab  " and SelStart 2, the check 4 - 2 = 2 matches, so
                                    // Right jumps to the next cell.
                                    if (GridFinalLines.ActiveCell.SelStart == GridFinalLines.ActiveCell.Text.Length || GridFinalLines.ActiveCell.SelStart == GridFinalLines.ActiveCell.Text.Length - amount_of_empty_chars_at_cell_ending)
                                        cell_cursor_at_end = true;

                                    bool cell_cursor_is_in_middle_of_cell_text = false;
                                    if (!text_is_selected && !cell_cursor_is_at_start && !cell_cursor_at_end)
                                        cell_cursor_is_in_middle_of_cell_text = true;

                                    int start_length_to_field_text = GridFinalLines.ActiveCell.Text.TrimStart(' ').Length;
                                    int end_length_to_field_text = GridFinalLines.ActiveCell.Text.TrimEnd(' ').Length;
                                    switch (e.KeyCode)
                                    {
                                        case Keys.Left:
                                            // The checks run in a fixed order. A full selection is
                                            // collapsed to the caret at 0 before the start-of-text
                                            // rule is tried, so the first Left never leaves the
                                            // cell.
                                            if (text_is_selected)
                                            {
                                                GridFinalLines.ActiveCell.SelStart = 0;
                                                GridFinalLines.ActiveCell.SelLength = 0;
                                            }
                                            else if (cell_cursor_is_at_start)
                                                // jump to previues column cell
                                                line_next_cell(move_to_cell_direction.left, ref info);
                                            else
                                                // move cursor 1 place to left
                                                GridFinalLines.ActiveCell.SelStart = GridFinalLines.ActiveCell.SelStart - 1;
                                            break;

                                        case Keys.Right:
                                            if (text_is_selected)
                                                // Move cursor to end of line
                                                GridFinalLines.ActiveCell.SelStart = GridFinalLines.ActiveCell.Text.Length;
                                            else if (cell_cursor_at_end)
                                                // jump to next column cell
                                                line_next_cell(move_to_cell_direction.right, ref info);
                                            else
                                                e.Handled = false;
                                            break;

                                        default:
                                            e.Handled = false;
                                            break;
                                    }
                                }
                            }
                        }
                        else
                            GridFinalLines_auto_complete();
                        break;


                    case Keys.Tab:
                        // til næste celle
                        if (GridFinalLines.ActiveRow != null)
                        {
                            if (GridFinalLines.ActiveCell != null)
                            {
                                // Shift+Tab moves backwards and plain Tab moves forwards. If the
                                // row has no active cell, Tab stays swallowed and nothing moves.
                                if (e.Modifiers == Keys.Shift)
                                    line_next_cell(move_to_cell_direction.left, ref info);
                                else
                                    line_next_cell(move_to_cell_direction.right, ref info);
                            }
                        }
                        else
                            GridFinalLines_auto_complete();
                        break;

                    case Keys.Enter:
                        if (GridFinalLines.ActiveRow != null || GridFinalLines.ActiveRow != null)
                        {
                            if (GridFinalLines.ActiveCell != null)
                            {
                                // Enter behaves like Tab here: Shift moves backwards and plain
                                // Enter moves forwards.
                                if (e.Modifiers == Keys.Shift)
                                    line_next_cell(move_to_cell_direction.left, ref info);
                                else
                                    line_next_cell(move_to_cell_direction.right, ref info);
                            }
                        }
                        else
                            GridFinalLines_auto_complete();
                        break;

                    case Keys.Down:
                        if (GridFinalLines.ActiveRow != null)
                        {
                            if (GridFinalLines.ActiveCell != null)
                            {
                                // Up and Down reach the grid only while a DropDown or DropDownList
                                // cell is open, so they move through the list. Otherwise they stay
                                // handled and the active row does not change.
                                if ((GridFinalLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList || GridFinalLines.ActiveCell.StyleResolved == ColumnStyle.DropDown) && GridFinalLines.ActiveCell.DroppedDown)
                                    e.Handled = false;
                            }
                        }
                        else
                            GridFinalLines_auto_complete();
                        break;

                    case Keys.Up:
                        if (GridFinalLines.ActiveRow != null)
                        {
                            if (GridFinalLines.ActiveCell != null)
                            {
                                if ((GridFinalLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList || GridFinalLines.ActiveCell.StyleResolved == ColumnStyle.DropDown) && GridFinalLines.ActiveCell.DroppedDown)
                                    e.Handled = false;
                            }
                        }
                        else
                            GridFinalLines_auto_complete();
                        break;

                    default:
                        // Any other key keeps e.Handled true and triggers auto-complete for the
                        // product column.
                        GridFinalLines_auto_complete();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failing key press does not end the
                // form. The timestamp is made path-friendly by replacing slashes and spaces with
                // underscores and removing colons.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseImportCheck.cs GridLines_KeyDown(#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Calls Product_assistant.TextChanged only when all of these hold: a cell is stored, its
        /// column key is exactly "VareNr" (case-sensitive, unlike the lower-cased match in
        /// KeyDown), the creditor setting buy_product_lines_auto_complete is on, and
        /// TabEnterReturn_pressed is false. If Product_assistant is null, nothing happens.
        /// </summary>
        private void GridFinalLines_auto_complete()
        {
            if (_current_cell != null)
            {
                if (_current_cell.Column.Key == "VareNr")
                {
                    if (Parameters.creditor_settings.buy_product_lines_auto_complete)
                    {
                        if (!TabEnterReturn_pressed)
                            Product_assistant?.TextChanged();
                    }
                }
            }
        }
        #endregion

        #region GridFinalLines_F5_
        /// <summary>
        /// Reloads the static product list behind a small wait form, then opens the product search
        /// seeded with the row's current VareNr. It writes the chosen number back or refocuses the
        /// cell.
        /// </summary>
        private void GridFinalLines_F5_Vare()
        {
            UltraGridCell ac = GridFinalLines.ActiveCell;

            SelectSearchFromGridForm_3 SelectProductsearch = new SelectSearchFromGridForm_3();

            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
            _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
            using (db_conn conn = new db_conn(this.Name))
            {
                // The true argument is passed to ProductTools.GetStaticProductsList, so the search
                // below works on a freshly loaded list.
                ProductTools.GetStaticProductsList(true);
            }
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            DialogResult drg = System.Windows.Forms.DialogResult.None;
            // Convert.ToString turns a null VareNr into an empty string, so the search opens
            // unseeded. drg receives the dialog result by ref.
            string prd_varenr = F5_search.search_of_products(Convert.ToString(GridFinalLines.ActiveRow.Cells["VareNr"].Value), ref drg, this.Name);
            // On OK with an empty product number, nothing changes and focus stays where it is.
            if (drg == DialogResult.OK)
            {

                if (!String.IsNullOrEmpty(prd_varenr))
                {
                    GridFinalLines.ActiveRow.Cells["VareNr"].Value = prd_varenr;

                    // After a product is chosen, focus moves on as if Tab had been pressed.
                    GridFunction.select_next_cell_by_tab(GridFinalLines);
                }
            }
            else
            {
                // When the search is not confirmed, focus returns to VareNr with its text
                // selected, so typing replaces it.
                GridFunction.select_cell(GridFinalLines, GridFinalLines.ActiveRow.Cells["VareNr"], false);
                GridFinalLines.ActiveCell.SelectAll();
            }
            SelectProductsearch.Dispose();
        }

        /// <summary>
        /// Loads work orders, fills CbWorkOrderId once, and opens the work-order search seeded with
        /// the row's Proj_hvd_id. The result sets or clears the row's project link.
        /// </summary>
        private void GridFinalLines_F5_Proj_hvd_id()
        {
            string BilagsNr = "";

            UltraGridCell ac = GridFinalLines.ActiveCell;

            SelectSearchFromGridForm_3 ssfg = new SelectSearchFromGridForm_3();

            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre ]..", 200);

            // Work orders are fetched with type 0 and sorted by BilagsNr descending. The fetch
            // runs on every F5, so _dtOpgaver always holds the latest list.
            _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, "BilagsNr DESC");

            // The combo is bound only on its first use, and to a copy of the table. Later reloads
            // of _dtOpgaver replace that field without changing the combo's rows.
            if (CbWorkOrderId.DataSource == null)
            {
                DataTable DtCbCopy = _dtOpgaver.Copy();

                CbWorkOrderId.DataSource = DtCbCopy;

                CbWorkOrderId.DisplayMember = "BilagsNr";
                CbWorkOrderId.ValueMember = "BilagsNr";
            }
            DataTable DtOpgaverFinish = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                                
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            DialogResult drg = System.Windows.Forms.DialogResult.None;
            Dictionary<string, object> d = F5_search.search_of_work_orders(_dtOpgaver, GridFinalLines.ActiveRow.Cells["Proj_hvd_id"].Value.ToString(), ref drg);

            if (drg == DialogResult.OK)
            {
                // A confirmed search that returns no BilagsNr entry leaves BilagsNr empty, which
                // leads to the clearing branch below.
                if (d.Any() && d.TryGetValue("BilagsNr", out object BilagsNr_by))
                    BilagsNr = BilagsNr_by.ToString();
            }

            if (!String.IsNullOrEmpty(BilagsNr))
            {
                // A value that does not parse gives 0. For example, "1234" stores 1234 in
                // Proj_hvd_id and sets arbj_proj_type to 1.
                Int32.TryParse(Convert.ToString(BilagsNr), out Int32 proj_hvd);
                GridFinalLines.ActiveRow.Cells["Proj_hvd_id"].Value = proj_hvd;
                GridFinalLines.ActiveRow.Cells["arbj_proj_type"].Value = 1;
            }
            else
            {
                GridFinalLines.ActiveRow.Cells["Proj_hvd_id"].Value = null;
                GridFinalLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
            }
            ssfg.Dispose();
        }

        #endregion

        #region SECTION - Grid generel

        #region GridLines_MouseEnter
        /// <summary>
        /// Subscribes this grid's scroll handler only once, guarded by merged_scroll_event_added.
        /// From then on, scrolling this grid drives the other two grids.
        /// </summary>
        private void GridFinalLines_MouseEnter(object sender, EventArgs e)
        {
            if (!merged_scroll_event_added)
                GridFinalLines.AfterRowRegionScroll += new RowScrollRegionEventHandler(GridFinalLines_AfterRowRegionScroll);

            merged_scroll_event_added = true;
        }
        #endregion

        #region GridFinalLines_MouseUp
        /// <summary>
        /// Toggles a cell's value when the mouse is released over a checkbox indicator or a
        /// MarkThis cell, but only while the active row has a real index.
        /// </summary>
        private void GridFinalLines_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridFinalLines.ActiveRow != null && GridFinalLines.ActiveRow.Index != -1)
            {
                UltraGrid grid = (UltraGrid)sender;
                // LastElementEntered is the element under the mouse at release, which tells apart
                // a click on a checkbox from a click elsewhere in the row.
                UIElement elem = grid.DisplayLayout.UIElement.LastElementEntered;
                if (elem != null)
                {
                    UltraGridCell cell = elem.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                    if (elem is CheckIndicatorUIElement || (cell != null && cell.Column.Key == "MarkThis"))
                    {
                        bool is_checked = false;
                        object isChecked = cell.Value;
                        // A value that does not parse as a boolean, including null, counts as
                        // false, so the click sets it to true. "True" becomes false.
                        bool.TryParse(Convert.ToString(isChecked), out is_checked);
                        cell.Value = !is_checked;
                    }
                }
            }
        }
        #endregion

        #region GridFinalLines_BeforeColumnChooserDisplayed
        /// <summary>
        /// Hands column-chooser display to GridColumnChooser, passing the grid's display
        /// definition, the grid itself and the form name.
        /// </summary>
        private void GridFinalLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(df_grid_display_FinalLines, GridFinalLines, this.Name, e, df_grid_display_FinalLines);
        }
        #endregion

        #region GridFinalLines_AfterCellActivate
        /// <summary>
        /// Stores the newly active cell in _current_cell, or null when no cell is active. For
        /// VareNr cells with auto-complete enabled, it rebinds the line-search combo to match the
        /// row's line type.
        /// </summary>
        private void GridFinalLines_AfterCellActivate(object sender, EventArgs e)
        {
            _current_cell = null;
            if (GridFinalLines.ActiveCell != null)
                _current_cell = GridFinalLines.ActiveCell;

            if (_current_cell.Value != null)
            {
                if (_current_cell.Column.Key == "VareNr")
                {
                    if (Parameters.creditor_settings.buy_product_lines_auto_complete)
                    {
                        // LinieType holds the enum's description text, which is mapped back to a
                        // PurchaseLineTypes value.
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<PurchaseLineTypes>(GridFinalLines.ActiveRow.Cells["LinieType"].Text);

                        // Product lines bind to "products" and Financial lines to "Financial". Any
                        // other line type leaves the previous binding in place.
                        if (_FakturaLineTypes_now == PurchaseLineTypes.Product)
                            LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                        else if (_FakturaLineTypes_now == PurchaseLineTypes.Financial)
                            LineSearch.BindingComboDataColumns("Financial", Product_LineSearch);
                    }
                }
            }
        }
        #endregion

        #region GridFinalLines_AfterRowRegionScroll
        /// <summary>
        /// Removes the other two grids' scroll handlers before setting their positions, so those
        /// assignments do not run their handlers and scroll this grid back. Their flags are cleared
        /// so the removal happens once.
        /// </summary>
        private void GridFinalLines_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            if (purchase_scroll_event_added)
            {
                GridCurrentLines.AfterRowRegionScroll -= new RowScrollRegionEventHandler(GridCurrentLines_AfterRowRegionScroll);
                purchase_scroll_event_added = false;
            }
            if (oio_scroll_event_added)
            {
                GridImportLines.AfterRowRegionScroll -= new RowScrollRegionEventHandler(GridImportLines_AfterRowRegionScroll);
                oio_scroll_event_added = false;
            }

            // Both grids get the same scroll position as this grid, which keeps their rows side by
            // side.
            GridCurrentLines.ActiveRowScrollRegion.ScrollPosition = GridFinalLines.ActiveRowScrollRegion.ScrollPosition;
            GridImportLines.ActiveRowScrollRegion.ScrollPosition = GridFinalLines.ActiveRowScrollRegion.ScrollPosition;
        }
        #endregion

        #region GridFinalLines_AfterRowUpdate
        private void GridFinalLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }
        #endregion

        #region GridFinalLines_AfterCellUpdate
        /// <summary>
        /// After a cell update in a valid active row, recomputes whether buOk can be pressed.
        /// </summary>
        private void GridFinalLines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (GridFinalLines.ActiveRow != null && GridFinalLines.ActiveRow.Index != -1)
            {
                UltraGrid grid = (UltraGrid)sender;
                switch (e.Cell.Column.Key.ToLower())
                {
                    // An edit to VareNr, Proj_hvd_id or tax_code selects the line through
                    // MarkThis. The flag is written to the active row, not taken from e.Cell's
                    // row.
                    case "varenr":
                    case "proj_hvd_id":
                    case "tax_code":
                        GridFinalLines.ActiveRow.Cells["MarkThis"].Value = 1;
                        break;
                }

                // Runs for every updated column, not only the three above, so buOk tracks the
                // current selection state after any edit.
                buOk.Enabled = check_has_selected();
            }
        }
        #endregion

        #endregion

        #endregion

        #region Figur Grid
        /// <summary>
        /// Lays out the work-order combo's drop-down. Every column starts hidden, read-only and
        /// unsorted, and then only BilagsNr, FakKundeNr and FakKundeNavn are shown.
        /// </summary>
        private void CbWorkOrderId_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            // This loop runs over every column, including those shown again further down.
            for (int j = 0; j <= (band.Columns.Count - 1); j++)
            {
                band.Columns[j].CellActivation = Activation.NoEdit;
                band.Columns[j].Hidden = true;
                GridFilter.@default = band.Columns[j];
                band.Columns[j].SortIndicator = SortIndicator.Disabled;
            }
            // i counts up before each shown column, placing BilagsNr, FakKundeNr and FakKundeNavn
            // at visible positions 1, 2 and 3.
            ++i;
            band.Columns["BilagsNr"].Header.Caption = "Projekt";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = i;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["BilagsNr"].NullText = " ";
            // BilagsNr is the only shown column with an ascending sort indicator, although
            // _dtOpgaver is loaded in descending BilagsNr order.
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;
            ++i;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            band.Columns["FakKundeNr"].Width = 80;
            band.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNr"].NullText = " ";
            band.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;
            ++i;
            band.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNavn"].NullText = " ";
            band.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // A click selects the whole row, and only one row can be selected at a time, so one
            // work order is picked per click.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        #endregion Figur Grid
        #region CreateMerged DT and fill final grid

        #region create_dt_merged
        /// <summary>
        /// Builds dt_merged. Each dt_purchase_invoice row is paired with at most one dt_lines row,
        /// the differences are recorded in Note, and unpaired rows from both sides are then
        /// appended with their own notes.
        /// </summary>
        private void create_dt_merged()
        {
            // tilføj alle rækker fra dt_lines her til
            DataTable dtNotMerged = dt_lines.Copy();

            bool are_identical = true;
            foreach (DataRow dr in dt_purchase_invoice.Rows)
            {
                // Candidates must have the active company and the same BilagsNr. In addition,
                // either supplier_no1 equals this row's supplier_no1 or its VareNr, or the
                // candidate is a Financial line with the same VareNr. Single quotes are doubled so
                // the values fit inside the filter's string literals.
                var result = dtNotMerged.Select($"Company = {GlobalVar.ActiveId.ToString()} AND BilagsNr = {dr["BilagsNr"]?.ToString()} AND ((supplier_no1 = '{dr["supplier_no1"]?.ToString().Replace("'", "''")}' OR supplier_no1 = '{dr["VareNr"]?.ToString().Replace("'", "''")}') OR (LinieType = {(int)PurchaseLineTypes.Financial} AND VareNr = '{dr["VareNr"]?.ToString().Replace("'", "''")}'))");

                if (result.Any())
                {
                    bool varenr = false;
                    string p_productno = Convert.ToString(dr["VareNr"]);
                    // With several candidates, the list is narrowed in turn by VareNr, Antal, Pris
                    // and RabatPct. Each step keeps its filter only if at least one row is left,
                    // so result[0] is always a candidate.
                    if (result.Count() > 1)
                    {
                        var result_lvl2 = result.AsEnumerable().Where(w => w.Field<string>("VareNr") == p_productno);
                        if (result_lvl2.Count() > 0) result = result_lvl2.ToArray();
                    }

                    string fk_productno = Convert.ToString(result[0]["VareNr"]);
                    if (p_productno == fk_productno)
                        varenr = true;

                    bool antal = false;
                    decimal p_quantity = 0;
                    decimal.TryParse(dr["Antal"].ToString(), out p_quantity);
                    if (result.Count() > 1)
                    {
                        var result_lvl2 = result.AsEnumerable().Where(w => w.Field<decimal>("Antal") == p_quantity);
                        if (result_lvl2.Count() > 0) result = result_lvl2.ToArray();
                    }
                    decimal fk_quantity = 0;
                    decimal.TryParse(result[0]["Antal"].ToString(), out fk_quantity);
                    if (p_quantity == fk_quantity)
                        antal = true;

                    bool pris = false;
                    decimal p_price = 0;
                    decimal.TryParse(dr["Pris"].ToString(), out p_price);
                    if (result.Count() > 1)
                    {
                        var result_lvl2 = result.AsEnumerable().Where(w => w.Field<decimal>("Pris") == p_price);
                        if (result_lvl2.Count() > 0) result = result_lvl2.ToArray();
                    }
                    decimal fk_price = 0;
                    decimal.TryParse(result[0]["Pris"].ToString(), out fk_price);
                    // Price and discount are compared after rounding to 2 decimals, away from
                    // zero. For example, 10.005 and 10.01 both round to 10.01 and count as equal.
                    if (Math.Round(p_price, 2, MidpointRounding.AwayFromZero) == Math.Round(fk_price, 2, MidpointRounding.AwayFromZero))
                        pris = true;

                    bool rabat = false;
                    decimal p_discount_pct = 0;
                    decimal.TryParse(dr["RabatPct"].ToString(), out p_discount_pct);
                    if (result.Count() > 1)
                    {
                        var result_lvl2 = result.AsEnumerable().Where(w => w.Field<decimal>("RabatPct") == p_discount_pct);
                        if (result_lvl2.Count() > 0) result = result_lvl2.ToArray();
                    }
                    decimal fk_discount_pct = 0;
                    decimal.TryParse(result[0]["RabatPct"].ToString(), out fk_discount_pct);
                    if (Math.Round(p_discount_pct, 2, MidpointRounding.AwayFromZero) == Math.Round(fk_discount_pct, 2, MidpointRounding.AwayFromZero))
                        rabat = true;

                    // Lists the columns that differ. For example, if Antal and Pris differ, Note
                    // becomes "Der er kolonner som ikke er ens: Antal, Pris, . ". A fully matching
                    // row gets an empty Note.
                    string col_not_identical = "";
                    if (!varenr) col_not_identical += "VareNr, ";
                    if (!antal) col_not_identical += "Antal, ";
                    if (!pris) col_not_identical += "Pris, ";
                    if (!rabat) col_not_identical += "Rabat,";

                    if (!String.IsNullOrEmpty(col_not_identical))
                    {
                        are_identical = false;
                        col_not_identical = "Der er kolonner som ikke er ens: " + col_not_identical + ". ";
                    }
                    // Overwrites the paired row with the purchase row's identity, texts, tax and
                    // project fields. Antal, Pris and RabatPct are not copied, so the merged row
                    // keeps the values from dt_lines.
                    result[0]["Company"] = dr["Company"];
                    result[0]["BilagsNr"] = dr["BilagsNr"];
                    result[0]["LinieType"] = dr["LinieType"];
                    result[0]["VareNr"] = dr["VareNr"];
                    result[0]["Betegnelse"] = dr["Betegnelse"];
                    result[0]["sales_price"] = dr["sales_price"];
                    result[0]["list_price"] = dr["list_price"];
                    result[0]["MomsPct"] = dr["MomsPct"];
                    result[0]["Moms"] = dr["Moms"];
                    result[0]["tax_code"] = dr["tax_code"];
                    result[0]["Proj_hvd_id"] = dr["Proj_hvd_id"];
                    result[0]["arbj_proj_type"] = dr["arbj_proj_type"];
                    result[0]["Note"] = col_not_identical;
                    result[0]["Id"] = dr["id"];

                    // The row is copied into dt_merged and then removed from dtNotMerged. This way
                    // it cannot pair with a later purchase row and is not appended again as
                    // unpaired.
                    dt_merged.ImportRow(result[0]);
                    dtNotMerged.Rows.Remove(result[0]);
                }
                else
                {
                    // Note text saying this line is not on the imported invoice.
                    dr["Note"] = "Denne linje findes ikke på importeret fakturaen.";
                    dt_merged.ImportRow(dr);
                }
            }

            // tilføj rækker som endnu ikke er fjernet
            foreach (DataRow dr in dtNotMerged.Rows)
            {
                // Rows still in dtNotMerged were never paired, and their Note says the line is not
                // in the purchase order.
                dr["Note"] = "Denne linje findes ikke i købsordre.";
                dt_merged.ImportRow(dr);
            }
        }
        #endregion

        #region status_translate
        /// <summary>
        /// Shows one of three scan statuses on LblScanStatus, each with its own text and colour.
        /// Any other status string leaves the label unchanged.
        /// </summary>
        private void status_translate(string status)
        {
            switch (status)
            {
                case "successful":
                    LblScanStatus.Text = "Status:" + Environment.NewLine + "Vellykket";
                    LblScanStatus.ForeColor = Color.FromArgb(6, 115, 2);
                    break;
                case "hdr_processing":
                    LblScanStatus.Text = "Status:" + Environment.NewLine + "Scannes for 100% korrekt";
                    LblScanStatus.ForeColor = Color.FromArgb(0, 132, 200);
                    break;
                case "processing_failed":
                    LblScanStatus.Text = "Status:" + Environment.NewLine + "Fejl i scannet bilag";
                    LblScanStatus.ForeColor = Color.FromArgb(164, 13, 18);
                    break;
            }
        }
        #endregion

        #region GenerateStreamFromString
        /// <summary>
        /// Writes the string into a new MemoryStream with StreamWriter's default encoding and
        /// rewinds it. The caller receives the stream positioned at the start.
        /// </summary>
        public static MemoryStream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            // The writer is not disposed, because disposing a StreamWriter also closes the stream
            // it wraps, and the stream is returned open.
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinding is needed because writing leaves the position at the end, and a reader
            // would otherwise see no data.
            stream.Position = 0;
            return stream;
        }

        #endregion

        #endregion CreateMerged DT and fill final grid
    }
}
