/*
 * Part of a Windows Forms form that checks imported purchase lines shown in the Infragistics grid
 * GridFinalLines, with a drop-down grid CbProductsOnLines for picking what a line refers to.
 * Keyboard moves between line cells go through line_next_cell, which compares the active column
 * with LastLineColumn; FindLastLineColumn works out which column that is from the column headers.
 * When the drop-down lays itself out, the LinieType text of the active line row picks a product
 * layout or an account layout, and the chosen type is kept in _FakturaLineTypes_now. The mark and
 * unmark buttons write the MarkThis cell of every row, and check_has_selected reads those same
 * cells to decide whether work may go on. The product layout also depends on the
 * inventory_settings price flags, and product auto-complete depends on creditor_settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;

namespace Landaro.ThirdParty
{
    /// <summary>
    /// Purchase Import Check Form
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public partial class PurchaseImportCheck : Form
    {
        #region Methode
        /// <summary>
        /// Lines the next cell.
        /// </summary>
        /// <param name="move_direction">The move direction.</param>
        /// <param name="message">The message.</param>
        private void line_next_cell(move_to_cell_direction move_direction, ref string message)
        {
            // Nothing happens without an active cell, so a grid with no focus ignores navigation
            // requests.
            if (GridFinalLines.ActiveCell != null)
            {
                string cur_key = GridFinalLines.ActiveCell.Column.Key.ToLower();
                bool IsLastColumn = false;

                // This compares the key exactly as stored, so it is case-sensitive. The
                // lower-cased cur_key is used only for the tax_code test. LastLineColumn must hold
                // the key in the same form that FindLastLineColumn returns.
                if (GridFinalLines.ActiveCell.Column.Key == this.LastLineColumn)
                    IsLastColumn = true;
                else
                    IsLastColumn = false;

                if (IsLastColumn)
                {
                    // From the last column, "next" wraps to the next row instead of the next cell,
                    // while "previous" still steps back one cell. Any other direction value leaves
                    // the active cell where it is.
                    if (move_direction == move_to_cell_direction.next)
                        GridFunction.select_next_row(GridFinalLines, null);
                    else if (move_direction == move_to_cell_direction.previous)
                        GridFunction.select_previous_cell(GridFinalLines, null, false);
                }
                else
                {
                    // In every other column, each move goes one cell forward or back through
                    // GridFunction.
                    if (cur_key == "tax_code")
                    {
                        if (move_direction == move_to_cell_direction.next)
                            GridFunction.select_next_cell(GridFinalLines, null, false);
                        else if (move_direction == move_to_cell_direction.previous)
                            GridFunction.select_previous_cell(GridFinalLines, null, false);

                    }
                    else
                    {
                        if (move_direction == move_to_cell_direction.next)
                            GridFunction.select_next_cell(GridFinalLines, null, false);
                        else if (move_direction == move_to_cell_direction.previous)
                            GridFunction.select_previous_cell(GridFinalLines, null, false);

                    }
                }

            }
        }


        /// <summary>
        /// Finds the last line column.
        /// </summary>
        /// <returns></returns>
        private string FindLastLineColumn()
        {
            // Only the top band is scanned, so columns of any child band are never considered.
            UltraGridBand band = GridFinalLines.DisplayLayout.Bands[0];
            // The current LastLineColumn is the starting result. If no column qualifies, the
            // previous value is returned unchanged.
            string last_column = LastLineColumn;
            int visible_pos = 0;


            // This keeps the visible, tab-stop column with the highest header VisiblePosition. For
            // example, with A at 2, B at 5 (hidden) and C at 4, the result is C. The comparison is
            // strict, so on a tie the first column found wins. A qualifying column at position 0
            // cannot replace the starting value.
            foreach (UltraGridColumn col in band.Columns)
                if (!col.Hidden && col.TabStop)
                    if (visible_pos < band.Columns[col.Index].Header.VisiblePosition)
                    {
                        last_column = band.Columns[col.Index].Key.ToString();
                        visible_pos = band.Columns[col.Index].Header.VisiblePosition;
                    }

            return last_column;

        }

        /// <summary>
        /// Checks the has selected.
        /// </summary>
        /// <returns></returns>
        private bool check_has_selected()
        {
            // The result is true unless the guarded case below applies. In that case at least one
            // marked row is needed.
            bool return_val = false;

            // A check is needed only when RekvNoExist is set, the purchase is not booked, and
            // ScanIdExist is true. A null ScanIdExist counts as false, so that case goes straight
            // to true.
            if (RekvNoExist && !IsBooked && ScanIdExist.GetValueOrDefault())
            {
                if (ScanIdExist.GetValueOrDefault() && !IsBooked)
                {
                    // Only the top-level rows of GridFinalLines are examined. The loop stops at
                    // the first marked row.
                    foreach (UltraGridRow row in GridFinalLines.Rows)
                    {
                        bool check = false;
                        // The cell value goes through Convert.ToString and bool.TryParse. A null
                        // value becomes an empty string, and any unparsable text leaves check
                        // false. Both "True" and "true" count as marked.
                        object chk_value = row.Cells["MarkThis"].Value;
                        bool.TryParse(Convert.ToString(chk_value), out check);
                        if (check)
                        {
                            return_val = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Outside the guarded case, nothing has to be marked.
                return_val = true;
            }

            return return_val;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not during
            // finalization. The base form is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region EVents

        /// <summary>
        /// Handles the Idled event of the Product_assistant control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            // Any exception is caught and discarded, including one from Invoke or from the search
            // itself. The handler therefore never throws back to whatever raised Idled.
            try
            {
                // Auto-complete runs only when the creditor setting enables it. Otherwise the idle
                // event does nothing.
                if (creditor_settings.buy_product_lines_auto_complete)
                {
                    // Invoke runs the search on the thread that owns the form's handle, whichever
                    // thread raises Idled. The search is given the product line search object and
                    // the VareNr auto-complete column.
                    this.Invoke(new MethodInvoker(delegate { LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.VareNr); }));
                }
            }
            catch (Exception ex) { string message = ex.Message; }
        }

        /// <summary>
        /// Handles the InitializeLayout event of the CbProductsOnLines control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="InitializeLayoutEventArgs"/> instance containing the event data.</param>
        private void CbProductsOnLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Without both an active row and an active cell, no layout is applied and
            // _FakturaLineTypes_now keeps its previous value.
            if (GridFinalLines.ActiveRow != null && GridFinalLines.ActiveCell != null)
            {
                // The LinieType cell shows the enum description, so it is mapped back to a
                // PurchaseLineTypes value. The value is stored in a field so other code can see
                // which kind of line the drop-down was laid out for.
                this._FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<PurchaseLineTypes>(GridFinalLines.ActiveRow.Cells["LinieType"].Text);

                // Only Products and Account have layouts. Any other line type leaves the drop-down
                // layout as the grid created it.
                if (this._FakturaLineTypes_now == PurchaseLineTypes.Products)
                    ProductsOnLines_InitializeLayout(e);
                else if (this._FakturaLineTypes_now == PurchaseLineTypes.Account)
                    FinancialOnLines_InitializeLayout(e);
            }
        }
        /// <summary>
        /// Products the on lines initialize layout.
        /// </summary>
        /// <param name="e">The <see cref="InitializeLayoutEventArgs"/> instance containing the event data.</param>
        private void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            // Every setting applies to the drop-down's top band only.
            UltraGridBand cl_band = e.Layout.Bands[0];
            int visible_pos = 0;
            // These keys are never offered in the column chooser after the loop below. The price
            // columns among them are handled separately further down.
            string[] unvisableCollumns = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };

            // First every column is hidden and added to the column chooser, then each column in
            // the list above is taken out of it. The match uses string Equals on the key, so it is
            // exact and case-sensitive. Columns not set up below stay hidden but can still be
            // shown from the chooser.
            for (int i = 0; i <= cl_band.Columns.Count - 1; i++)
            {
                cl_band.Columns[i].Hidden = true;
                GridFilter.@default = cl_band.Columns[i];
                cl_band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                if (unvisableCollumns.Any(cl_band.Columns[i].Key.Equals)) cl_band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            //Position 1
            visible_pos = visible_pos + 1;
            // VisiblePosition rises by one for each column set up, whether or not that column is
            // shown. VareNr therefore gets position 1 and Inventory gets position 10.
            cl_band.Columns["VareNr"].Header.Caption = "Vare Nr";
            cl_band.Columns["VareNr"].Width = 150;
            cl_band.Columns["VareNr"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["VareNr"].Hidden = false;
            cl_band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            cl_band.Columns["QuickNr"].Width = 100;
            cl_band.Columns["QuickNr"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["QuickNr"].Hidden = false;
            cl_band.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["QuickNr"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["Navn"].Header.Caption = "Navn";
            cl_band.Columns["Navn"].Width = 200;
            cl_band.Columns["Navn"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["Navn"].Hidden = false;
            cl_band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            // name_02, VareMrk, Gruppe, VareType and LagerKode are given captions and positions
            // but kept hidden. They are also out of the chooser, so the user cannot bring them
            // back.
            cl_band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            cl_band.Columns["name_02"].Width = 200;
            cl_band.Columns["name_02"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["name_02"].Hidden = true;
            cl_band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["name_02"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["VareMrk"].Header.Caption = "Varemærke";
            cl_band.Columns["VareMrk"].Width = 100;
            cl_band.Columns["VareMrk"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["VareMrk"].Hidden = true;
            cl_band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["VareMrk"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["Barcode"].Header.Caption = "EAN Nr.";
            cl_band.Columns["Barcode"].Width = 100;
            cl_band.Columns["Barcode"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["Barcode"].Hidden = false;
            cl_band.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            cl_band.Columns["Gruppe"].Width = 75;
            cl_band.Columns["Gruppe"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["Gruppe"].Hidden = true;
            cl_band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["VareType"].Header.Caption = "Produkttype";
            cl_band.Columns["VareType"].Width = 100;
            cl_band.Columns["VareType"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["VareType"].Hidden = true;
            cl_band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["VareType"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            cl_band.Columns["LagerKode"].Width = 100;
            cl_band.Columns["LagerKode"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["LagerKode"].Hidden = true;
            cl_band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["LagerKode"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["Inventory"].Header.Caption = "Beholdning";
            cl_band.Columns["Inventory"].Width = 100;
            cl_band.Columns["Inventory"].Header.VisiblePosition = visible_pos;
            // Inventory is visible, and because it is in the exclusion list the user cannot hide
            // it through the chooser.
            cl_band.Columns["Inventory"].Hidden = false;
            cl_band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            // Inventory and the price columns share the global decimal format. FormattedText makes
            // the grid show the formatted value rather than the raw one.
            cl_band.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            cl_band.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            cl_band.Columns["Inventory"].CellAppearance.TextHAlign = HAlign.Left;

            // Each price column takes the next position only when its setting is on. For example,
            // if cost is off and list and sales are on, Listepris gets 11 and Salgspris gets 12.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                visible_pos = visible_pos + 1;
                cl_band.Columns["StdKost"].Header.Caption = "Kostpris";
                cl_band.Columns["StdKost"].Width = 100;
                cl_band.Columns["StdKost"].Header.VisiblePosition = visible_pos;
                cl_band.Columns["StdKost"].Hidden = false;
                cl_band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                cl_band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                cl_band.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                cl_band.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;

                // A shown price column is removed from the chooser, so it cannot be hidden there.
                // This overrides the loop's exclusion, which had already set the same value.
                cl_band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            else
            {
                cl_band.Columns["StdKost"].Hidden = true;
                // A price column turned off in settings stays hidden but goes back into the
                // chooser, which undoes the exclusion made in the first loop.
                cl_band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (inventory_settings.show_product_list_price_on_F5)
            {
                visible_pos = visible_pos + 1;
                cl_band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                cl_band.Columns["StdKostDiscount"].Width = 100;
                cl_band.Columns["StdKostDiscount"].Header.VisiblePosition = visible_pos;
                cl_band.Columns["StdKostDiscount"].Hidden = false;
                cl_band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                cl_band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                cl_band.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                cl_band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;

                cl_band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            else
            {
                cl_band.Columns["StdKostDiscount"].Hidden = true;
                cl_band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (inventory_settings.show_product_sales_price_on_F5)
            {
                visible_pos = visible_pos + 1;
                cl_band.Columns["StdSalg"].Header.Caption = "Salgspris";
                cl_band.Columns["StdSalg"].Width = 100;
                cl_band.Columns["StdSalg"].Header.VisiblePosition = visible_pos;
                cl_band.Columns["StdSalg"].Hidden = false;
                cl_band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                cl_band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                cl_band.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                cl_band.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;

                cl_band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            else
            {
                cl_band.Columns["StdSalg"].Hidden = true;
                cl_band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            // Row selectors are shown, only one row can be selected at a time, and clicking any
            // cell selects the whole row.
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            // This call runs after all the column settings, so any layout it applies to
            // CbProductsOnLines comes on top of the defaults set above.
            ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");

            // Row filtering is turned off last, after the display-layout call, so it ends up off
            // regardless of what that call applied.
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;

        }

        /// <summary>
        /// Financials the on lines initialize layout.
        /// </summary>
        /// <param name="e">The <see cref="InitializeLayoutEventArgs"/> instance containing the event data.</param>
        private void FinancialOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            // The account layout uses the same steps as the product layout, with a shorter column
            // set.
            UltraGridBand cl_band = e.Layout.Bands[0];
            int visible_pos = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            // Every column is hidden and put in the chooser, with no exclusions. Only the three
            // columns below are shown, at positions 1 to 3.
            for (int i = 0; i <= cl_band.Columns.Count - 1; i++)
            {
                cl_band.Columns[i].Hidden = true;
                GridFilter.@default = cl_band.Columns[i];
                cl_band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            //Position 1
            visible_pos = visible_pos + 1;
            cl_band.Columns["account_no"].Header.Caption = "Konto";
            cl_band.Columns["account_no"].Width = 80;
            cl_band.Columns["account_no"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["account_no"].Hidden = false;
            cl_band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            cl_band.Columns["Beskrivelse"].Width = 250;
            cl_band.Columns["Beskrivelse"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["Beskrivelse"].Hidden = false;
            cl_band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            visible_pos = visible_pos + 1;
            cl_band.Columns["KontoType"].Header.Caption = "Konto type";
            cl_band.Columns["KontoType"].Width = 100;
            cl_band.Columns["KontoType"].Header.VisiblePosition = visible_pos;
            cl_band.Columns["KontoType"].Hidden = false;
            cl_band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            cl_band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;

            // Unlike the product layout, no sel_displaylayout call is made here. These settings
            // are the final account layout.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;

            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }
        /// <summary>
        /// Handles the Click event of the buMarkAllFrom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            // Every top-level row is marked, including rows that a filter may hide.
            // check_has_selected later reads these MarkThis values.
            foreach (UltraGridRow FromRow in GridFinalLines.Rows)
            {
                FromRow.Cells["MarkThis"].Value = true;
            }
            // Activating the filter row afterwards moves the active position out of the data rows.
            GridFinalLines.Rows.FilterRow.Activate();
        }
        /// <summary>
        /// Handles the Click event of the buUnmarkAllFrom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            // Clears MarkThis on every top-level row in the same way. Once all rows are cleared,
            // check_has_selected returns false in the guarded case.
            foreach (UltraGridRow FromRow in GridFinalLines.Rows)
            {
                FromRow.Cells["MarkThis"].Value = false;
            }
            // As in the mark-all handler, focus is moved to the filter row after the values
            // change.
            GridFinalLines.Rows.FilterRow.Activate();
        }
        #endregion
    }


}
