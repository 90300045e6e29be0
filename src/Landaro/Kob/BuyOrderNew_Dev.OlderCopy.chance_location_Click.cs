/*
 * Event handlers for an order-entry form whose lines sit in the table _dsLines.Tables[Tbl_lines],
 * which backs gridLines. The handlers set up the drop-down layouts for the location, dimension and
 * VAT pickers. They give several editors the same keys: Enter moves to the next field, F3 focuses
 * save, Escape cancels, and Backspace clears the field. When an editor is left, its value is
 * written into the active grid row. check_total compares the order total with a control figure the
 * user typed in. Two menu handlers write straight to the database over one db_conn: one moves
 * lines, and their single matching inventory transaction, to another location; the other clears or
 * records a line's batch number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SplashScreen;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using ToolLib;

using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.ThirdParty.Dev;
using Landaro.Utilities.fileMgmt;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Stops the order-processing choice from changing once lines exist and the combo is
        /// editable, by putting the selection back to _currentStatus.
        /// </summary>
        private void cb_order_processing_ValueChanged(object sender, EventArgs e)
        {
            // If there are no lines, or the combo is read-only, any change is allowed to stand.
            if (gridLines.Rows.Count > 0 && cb_order_processing.ReadOnly==false)
            {
                // A negative _currentStatus skips the revert, so the new value is kept even though
                // lines exist.
                if (_currentStatus >= 0)
                { 
                    MessageBoxLandaro.Show("Advarsel", "Ordre process kan ikke ændres, når der er tastet linjer!");
                    // The handler is detached while SelectedIndex is set back. Setting it fires
                    // ValueChanged again, and without the detach the warning would show a second
                    // time and the handler would run inside itself.
                    cb_order_processing.ValueChanged -= new EventHandler(cb_order_processing_ValueChanged);
                    cb_order_processing.SelectedIndex = _currentStatus;
                    cb_order_processing.ValueChanged += new EventHandler(cb_order_processing_ValueChanged);
                }
            }
        }

        /// <summary>
        /// Shared Enter handler for the line editors.
        /// </summary>
        private void tb_enter(Object sender, System.EventArgs e)
        {
            // For a line of type "Tekst", the note dialog opens first.
            if (cbLinjeType.Text == "Tekst")
                note_dialog_popup();

            // Activates the Betegnelse cell so the grid's active cell matches the field being
            // edited. This is skipped when no row or cell is active.
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Betegnelse"].Activate();

            // Selects the editor's whole content so typing replaces it.
            controls.select_all(sender);
        }

        /// <summary>
        /// Sets up the location drop-down to show one column, LocationName, captioned "Lagersted",
        /// with single-row selection and no column headers.
        /// </summary>
        private void cbLokation_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int SortOrder = 0;
            this.cbLokation.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbLokation.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Every column in band 0 is hidden first, so only the column shown explicitly below is
            // visible, whatever columns the data source brings.
            UltraGridBand band0 = e.Layout.Bands[0];

            // Hide all other columns
            for (int Int = 0; Int <= band0.Columns.Count - 1; Int++)
            {
                band0.Columns[Int].Hidden = true;
            }

            //Lokation.
            SortOrder = SortOrder + 1;
            band0.Columns["LocationName"].Header.Caption = "Lagersted";
            band0.Columns["LocationName"].Width = 80;
            // SortOrder is 1 here, so LocationName takes visible position 1.
            band0.Columns["LocationName"].Header.VisiblePosition = SortOrder;
            band0.Columns["LocationName"].Hidden = false;
            band0.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;

            // This code places the UltraDropDown into single-select mode.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            // Clicking a cell selects the whole row
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Column headers are turned off, so the list shows only the location names.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Keys for the location picker. Enter or Return sends a Tab to move to the next control,
        /// F3 moves focus to the save button, and Escape clicks cancel.
        /// </summary>
        private void cbLokation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)  // Save with F3 key
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)  // Cancel with ESC key
            {
                buCancel.PerformClick();
            }

        }

        /// <summary>
        /// Copies the chosen location into the active line's Lokation cell.
        /// </summary>
        private void cbLokation_Leave(object sender, System.EventArgs e)
        {
            // Clears any earlier error message before the value is written back.
            ShowError(false, "");

            // If gridLines has no active row, the cell access throws and the empty catch drops the
            // exception, so leaving the picker then changes nothing.
            try
            {
                if (cbLokation.Value != null)
                    gridLines.ActiveRow.Cells["Lokation"].Value = cbLokation.Value.ToString();
                else
                {
                    // With no selection, the line falls back to
                    // inventory_settings.default_location, and the picker is set to the same value
                    // so both show it.
                    gridLines.ActiveRow.Cells["Lokation"].Value = inventory_settings.default_location.ToString();
                    cbLokation.Value = inventory_settings.default_location;
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the grid's active cell to the line's Lokation cell while the location picker has
        /// focus. This is skipped when there is no active row or cell.
        /// </summary>
        private void cbLokation_Enter(System.Object sender, System.EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Lokation"].Activate();
        }

        /// <summary>
        /// Same layout as the location picker, except the single visible column is Value, captioned
        /// "Dimension".
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int SortOrder = 0;
            this.cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band0 = e.Layout.Bands[0];

            // Hide all other columns
            for (int Int = 0; Int <= band0.Columns.Count - 1; Int++)
            {
                band0.Columns[Int].Hidden = true;
            }

            //Dimension.
            SortOrder = SortOrder + 1;
            // Every other column is already hidden by the loop above, so Value is the only column
            // the drop-down shows.
            band0.Columns["Value"].Header.Caption = "Dimension";
            band0.Columns["Value"].Width = 80;
            band0.Columns["Value"].Header.VisiblePosition = SortOrder;
            band0.Columns["Value"].Hidden = false;
            band0.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            // This code places the UltraDropDown into single-select mode.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            // Clicking a cell selects the whole row
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Column headers are hidden, as in the location picker.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Uses the same keys as the location picker, plus Backspace, which sets the picker's whole
        /// value to null rather than deleting one character.
        /// </summary>
        private void cbDimension_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)  // Save with F3 key
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)  // Cancel with ESC key
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)  // Back space clear
            {
                cbDimension.Value = null;
            }
        }

        /// <summary>
        /// Unlike the location picker, an empty dimension does not fall back to a default: the
        /// line's Dim cell is set to null.
        /// </summary>
        private void cbDimension_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "");

            // A missing active row makes the cell access throw, and the empty catch ignores it.
            try
            {
                if (cbDimension.Value != null)
                    gridLines.ActiveRow.Cells["Dim"].Value = cbDimension.Value.ToString();
                else
                {
                    gridLines.ActiveRow.Cells["Dim"].Value = null;
                    cbDimension.Value = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the grid's active cell to the Dim cell while the dimension picker has focus.
        /// </summary>
        private void cbDimension_Enter(System.Object sender, System.EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Dim"].Activate();
        }

        /// <summary>
        /// Sets up cbDim the same way as the dimension picker. Here the Value column is wider
        /// (180), cells show plain text, and the column headers stay visible.
        /// </summary>
        private void cbDim_InitializeLayout(object sender,Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            //Code for Tracking visible column position.
            int SortOrder = 0;

            //This block of code makes the RowSelectors appear by default. Your users can just click the header area above the RowSelectors and drag down to select all the rows, which you might not want.
            this.cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

            // This block of code makes the RowSelector header transparent (invisible), so it's not so obtrusive.
            this.cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            //This code sets the row appearance.
            this.cbDim.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;

            // Get a reference to the band
            UltraGridBand band0 = e.Layout.Bands[0];

            // Hide all other columns
            for (int Int = 0; Int <= band0.Columns.Count - 1; Int++)
            {
                band0.Columns[Int].Hidden = true;
            }

            //Dimension
            SortOrder = SortOrder + 1;
            band0.Columns["Value"].Header.Caption = "Dimension";
            band0.Columns["Value"].Width = 180;
            band0.Columns["Value"].Header.VisiblePosition = SortOrder;
            band0.Columns["Value"].Hidden = false;
            band0.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            // This code places the UltraDropDown into single-select mode.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            // Clicking a cell selects the whole row
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Checking the box runs the comparison at once. Unchecking only clears the difference
        /// text, because check_total would show nothing anyway while the box is unchecked.
        /// </summary>
        private void cb_use_total_check_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_use_total_check.CheckState == CheckState.Checked)
                check_total();
            else
                tbx_total_check_error.Text = "";
        }

        /// <summary>
        /// Each edit of the control figure runs the comparison again.
        /// </summary>
        private void tbx_total_check_value_ValueChanged(object sender, EventArgs e)
        {
            check_total();
        }

        /// <summary>
        /// Returns false only when the check is on and the order total differs from the control
        /// figure; otherwise it returns true.
        /// </summary>
        private bool check_total()
        {
            // The function also writes the difference into tbx_total_check_error. Both callers in
            // this file ignore the return value and rely only on that text.
            bool b_return = true;

            // The old difference is cleared first, so a stale message never remains after the
            // totals match.
            tbx_total_check_error.Text = "";

            if (cb_use_total_check.CheckState == CheckState.Checked)
            {
                decimal order_total = 0;
                // Text that does not parse leaves the value at 0. An empty control field therefore
                // counts as 0 and shows the whole order total as the difference.
                decimal.TryParse(tbTotal.Text, out order_total);

                decimal control_total = 0;
                decimal.TryParse(tbx_total_check_value.Text, out control_total);

                if (order_total != control_total)
                {
                    // The difference is the control figure minus the order total. For example, an
                    // order total of 1500 with a control figure of 1450 shows "Difference: -50".
                    tbx_total_check_error.Text = "Difference: " + (control_total - order_total).ToString();
                    b_return = false;
                }
            }

            return b_return;
        }

        /// <summary>
        /// Uses the same keys as the dimension picker. Backspace sets the list-price field to null.
        /// </summary>
        private void tblistprice_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)  // Save with F3 key
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)  // Cancel with ESC key
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)  // Back_Space clear
            {
                tblistprice_line.Value = null;
            }

        }

        /// <summary>
        /// After the list price is edited, the line is recalculated through CalculateLine with the
        /// total approach.
        /// </summary>
        private void tblistprice_line_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
        }

        /// <summary>
        /// Moves order lines to a new stock location chosen in a dialog. It can move every line or
        /// only lines of one item type, and it updates each moved line's inventory transaction and
        /// the product's inventory summary.
        /// </summary>
        private void chance_location_Click(object sender, System.EventArgs e)
        {
            bool b_changed_location = false;

            // Does anything only when both license modules are enabled, and only when the order
            // has lines.
            if (LicenseUtils.ModMultiStore && LicenseUtils.ModKreOrder)
            {
                int new_location = 0;
                change_item_type chg_type = change_item_type.all;
                // Hvis der findes linjer
                if (_dsLines.Tables[Tbl_lines].Rows.Count > 0)
                {
                    Functions.prompt.change_to_location_on_lines frm = new Functions.prompt.change_to_location_on_lines();
                    // The dialog gets a copy of the location table, so nothing it does to the
                    // table reaches _dt_inven_locations.
                    frm._dt_all_locations = _dt_inven_locations.Copy();
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            chg_type = change_item_type.all;
                            int intVareArt = 0;
                            // The item-type selection is read once as an int. The same number is
                            // cast to change_item_type, which picks between all lines and a
                            // filter, and mapped to LagerVareTyper for the filter.
                            int.TryParse(frm.cb_item_type.Value.ToString(), out intVareArt);
                            chg_type = (change_item_type)intVareArt;

                            LagerVareTyper chg_item_art = LagerVareTyper.Ingen;
                            chg_item_art = LagerVareTyper.Ingen;
                            // Mapping from the dialog's item type to the line Varetype it matches:
                            // 0 and 1 give Ingen, 2 gives Vare, 3 gives Serviceydelse, 4 gives
                            // Kollivarenr, and any other value gives Ingen.
                            switch (intVareArt)
                            {
                                case 0:
                                    chg_item_art = LagerVareTyper.Ingen;
                                    break;
                                case 1:
                                    chg_item_art = LagerVareTyper.Ingen;
                                    break;
                                case 2:
                                    chg_item_art = LagerVareTyper.Vare;
                                    break;
                                case 3:
                                    chg_item_art = LagerVareTyper.Serviceydelse;
                                    break;
                                case 4:
                                    chg_item_art = LagerVareTyper.Kollivarenr;
                                    break;
                                default:
                                    chg_item_art = LagerVareTyper.Ingen;
                                    break;
                            }

                            new_location = 0;
                            // A location value that does not parse leaves new_location at 0.
                            int.TryParse(frm.cb_to_location.Value.ToString(), out new_location);
 
                            // The user is warned that the change cannot be undone. Only Yes goes
                            // on; No leaves every line unchanged.
                            if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                long i_identification_id = 0;
                                // line_no starts at -1 and is incremented at the top of each pass.
                                // It therefore holds the zero-based index of LineRow, which
                                // DoUpdate_WOC uses to find the row to write.
                                int line_no = -1;
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName,
                                    "Version: " + Application.ProductVersion +
                                    " ... " +
                                    ToolLib.MyAssemblyInfo.Copyright, 50);
                                _runWaitForm.settext1("Retter linjer... [ Købsmodul ]..", 50);


                                foreach (DataRow LineRow in _dsLines.Tables[Tbl_lines].Rows)
                                {
                                    line_no = line_no + 1;

                                    // Shows one-based progress. The first of five lines reads
                                    // "1/5".
                                    _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (line_no + 1).ToString() + "/" + _dsLines.Tables[Tbl_lines].Rows.Count.ToString() + "]..");

                                    if (chg_type == change_item_type.all)
                                    {
                                        int i_varetype = 0;
                                        // A DBNull Varetype stays 0 and is cast to LagerVareTyper
                                        // as 0.
                                        if (LineRow["Varetype"] != DBNull.Value)
                                            int.TryParse(LineRow["Varetype"].ToString(), out i_varetype);
                                        LagerVareTyper item_art = LagerVareTyper.Ingen;
                                        item_art = (LagerVareTyper)i_varetype;

                                        LineRow["Lokation"] = new_location;
                                        b_changed_location = true;

                                        // Each line is written to the database as soon as its
                                        // Lokation is set, using the row at index line_no in the
                                        // lines table.
                                        DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables[Tbl_lines], line_no, 1, true, "id", conn.cn);

                                        string product_no = LineRow["VareNr"].ToString();
                                        i_identification_id = 0;
                                        long.TryParse(LineRow["identification_id"].ToString(), out i_identification_id);
                                        // Only lines with a positive identification_id and a
                                        // product number have their inventory transaction moved as
                                        // well.
                                        if (i_identification_id > 0 && product_no != "")
                                        {
                                            // _dt_inven_transact is replaced by a fresh query
                                            // result for this line's identification_id.
                                            _dt_inven_transact.Clear();
                                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, i_identification_id);
                                            // The transaction is moved only when exactly one row
                                            // matches. With none or several, the transaction stays
                                            // where it was, while the line itself has already been
                                            // moved.
                                            if (_dt_inven_transact.Rows.Count == 1)
                                            {
                                                _dt_inven_transact.Rows[0]["location_id"] = new_location;
                                                DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                // After the transaction's location is saved, the
                                                // inventory summary for this one product is rebuilt
                                                // from its transactions.
                                                Functions.module_functions.update_invensum_from_inven_transactions_one_product(product_no, conn.da);
                                            }
                                        }

                                    }
                                    else if (chg_type != change_item_type.all)
                                    {

                                        int i_varetype = 0;
                                        if (LineRow["Varetype"] != DBNull.Value)
                                            int.TryParse(LineRow["Varetype"].ToString(), out i_varetype);
                                        LagerVareTyper item_art = LagerVareTyper.Ingen;
                                        item_art = (LagerVareTyper)i_varetype;

                                        // In the filtered branch, a line is moved only when its
                                        // Varetype, cast to LagerVareTyper, equals the type picked
                                        // in the dialog. The steps that follow are the same as in
                                        // the all-lines branch.
                                        if (item_art == chg_item_art)
                                        {

                                            LineRow["Lokation"] = new_location;
                                            b_changed_location = true;

                                            DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables[Tbl_lines], line_no, 1, true, "id", conn.cn);

                                            string product_no = LineRow["VareNr"].ToString();
                                            i_identification_id = 0;
                                            long.TryParse(LineRow["identification_id"].ToString(), out i_identification_id);
                                            if (i_identification_id > 0 && product_no != "")
                                            {
                                                _dt_inven_transact.Clear();
                                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, i_identification_id);
                                                if (_dt_inven_transact.Rows.Count == 1)
                                                {
                                                    _dt_inven_transact.Rows[0]["location_id"] = new_location;
                                                    DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                    Functions.module_functions.update_invensum_from_inven_transactions_one_product(product_no, conn.da);
                                                }
                                            }
                                        }
                                    }
                                }

                                // The rows have already been written one by one, so AcceptChanges
                                // only marks the in-memory rows as unchanged. It runs only if at
                                // least one line was moved.
                                if (b_changed_location == true)
                                {
                                    _dsLines.Tables[Tbl_lines].AcceptChanges();
                                }

                                // The wait form is closed and disposed only on the Yes path, the
                                // only place it is created.
                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                    }
                    // The dialog is disposed whatever the user answered.
                    frm.Dispose();
                } // Linjer Availiabel.
            } 
        }

        /// <summary>
        /// Uses the same keys as the other line editors. Backspace clears the whole unit text.
        /// </summary>
        private void tbEnhed_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)  // Save with F3 key
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)  // Cancel with ESC key
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)  // Back_Space clear
            {
                tbEnhed.Text = "";
            }

        }

        /// <summary>
        /// After the unit is edited, the line is recalculated the same way as after a list-price
        /// edit.
        /// </summary>
        private void tbEnhed_line_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
        }

        /// <summary>
        /// Sets up the VAT drop-down to show three columns in this order: short code, text and
        /// rate, captioned "Kode", "Tekst" and "%".
        /// </summary>
        private void cb_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int SortOrder = 0;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.cb_vat_code.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;

            // All columns are hidden first. The three that are shown get visible positions 1, 2
            // and 3 through SortOrder.
            UltraGridBand band0 = e.Layout.Bands[0];

            // Hide all other columns
            for (int Int = 0; Int <= band0.Columns.Count - 1; Int++)
            {
                band0.Columns[Int].Hidden = true;
            }

            //Kode
            SortOrder = SortOrder + 1;
            band0.Columns["vat_short_code"].Header.Caption = "Kode";
            band0.Columns["vat_short_code"].Width = 100;
            band0.Columns["vat_short_code"].Header.VisiblePosition = SortOrder;
            band0.Columns["vat_short_code"].Hidden = false;
            band0.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            //Tekst
            SortOrder = SortOrder + 1;
            band0.Columns["vat_code_txt"].Header.Caption = "Tekst";
            band0.Columns["vat_code_txt"].Width = 180;
            band0.Columns["vat_code_txt"].Header.VisiblePosition = SortOrder;
            band0.Columns["vat_code_txt"].Hidden = false;
            band0.Columns["vat_code_txt"].CellAppearance.TextHAlign = HAlign.Left;
            //(%)
            SortOrder = SortOrder + 1;
            band0.Columns["vat_rate"].Header.Caption = "%";
            band0.Columns["vat_rate"].Width = 80;
            band0.Columns["vat_rate"].Header.VisiblePosition = SortOrder;
            band0.Columns["vat_rate"].Hidden = false;
            band0.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Left;

            // Single-row selection, and clicking a cell selects the whole row, as in the other
            // pickers.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            // Clicking a cell selects the whole row
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }


        /// <summary>
        /// Handles the batch number of the focused order line. If a temporary batch record exists,
        /// the user can keep it or remove it; otherwise a dialog opens to enter one.
        /// </summary>
        private void show_batch_no_Click(object sender, EventArgs e)
        {

            // Needs an active row in both gridBilag and gridLines, and the row edit template must
            // not be showing.
            if (gridBilag.ActiveRow != null && gridLines.ActiveRow != null && rowEditTemplateLine.IsShown == false)
            {

                int i_id = -1;
                // The id from the active gridBilag row is passed on to the batch dialog.
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out i_id);
                DataRow focusedRow = ((DataRowView)_bsLines.Current).Row;
                // The row that gets updated is located by its index in the lines table, from the
                // binding source's current row, not from the grid's ListIndex. This index is what
                // DoUpdate_WOC uses to find the row.
                int focusedrow_line_no = _dsLines.Tables[Tbl_lines].Rows.IndexOf(focusedRow);
                int intActiveRowIndex = gridLines.ActiveRow.ListIndex;      // Get locations of ActiveRow in the Grid.

                // Bilagsnr er bilagsnr fra ordren.
                int i_bilagsnr = 0;
                int.TryParse(gridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out i_bilagsnr);

                int LineId = 0;
                int.TryParse(gridLines.ActiveRow.Cells["Id"].Value.ToString(), out LineId);

                long inven_transaction_identification_id = 0;
                long.TryParse(gridLines.ActiveRow.Cells["identification_id"].Value.ToString(), out inven_transaction_identification_id);

                string product_no = "";
                product_no = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                // A line id of 0, or one that does not parse, skips everything, because the
                // temporary batch records are looked up by line id.
                if (LineId > 0)
                {
                    int i_batch_type = 0;
                    // The BatchNr cell holds a type code. Only 2 and 3 lead to batch handling; any
                    // other value, or an empty product number, shows the "no batch" message.
                    int.TryParse(gridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out i_batch_type);

                    if (product_no != "" && (i_batch_type == 2 || i_batch_type == 3))
                    {
                        int intLagerKode = 0;
                        int.TryParse(gridLines.ActiveRow.Cells["LagerKode"].Value.ToString(), out intLagerKode);
                        Lagerkoder LagerKode = Lagerkoder.Ingen;
                        LagerKode = (Lagerkoder)intLagerKode;

                        using (db_conn conn = new db_conn(this.Name))
                        {
                            DataTable dt_batch_serie = new DataTable();
                            dt_batch_serie = db_batch_serie_func.get_PurchLine_batch_TMP(LineId, conn.da);
                            // An existing temporary batch record means a batch number is already
                            // set. The user is asked whether to keep it.
                            if (dt_batch_serie.Rows.Count > 0)
                            {
                                if (MessageBoxLandaroUtil.Show("Batchnummer",
                                    "Denne linje har [ " + dt_batch_serie.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!" +
                                    "\n\nEr det rigtigt?\n\n- [Ja] Angivet batchnummer forbliver uændret!" +
                                    "\n- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!"
                                    ,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    // Answering No removes the temporary batch and serial records
                                    // for the line and blanks serial_number and batch_number on
                                    // the line. Any failure is logged, not shown.
                                    try 
                                    {
                                        DataTable dummy = new DataTable();
                                        dummy = db_batch_serie_func.delete_PurchLine_batch_TMP_id(LineId, conn.da);
                                        dummy.Clear();
                                        dummy = db_batch_serie_func.delete_PurchLine_serie_TMP_id(LineId, conn.da);
                                        dummy.Clear();
                                        dummy.Dispose();

                                        _dsLines.Tables[Tbl_lines].Rows[focusedrow_line_no]["serial_number"] = "";
                                        _dsLines.Tables[Tbl_lines].Rows[focusedrow_line_no]["batch_number"] = "";

                                        // AcceptChanges runs before DoUpdate_WOC here, and the row
                                        // is still written by its index.
                                        _dsLines.AcceptChanges();
                                        DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables[Tbl_lines], focusedrow_line_no, 1, true, "id", conn.cn);

                                        // The inventory transaction's batch and serial numbers are
                                        // cleared only when the line has a positive
                                        // identification_id.
                                        if (inven_transaction_identification_id > 0)
                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(inven_transaction_identification_id, "", "", conn.cn);
                                    }
                                    catch (Exception expClearTable)
                                    {
                                        // The log entry's name is the current time with slashes
                                        // and spaces turned into underscores and colons removed.
                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på købsordre " + i_bilagsnr.ToString() + " linje id: " + LineId.ToString(), expClearTable, "");
                                    }
                                }

                            }
                            else
                            {
                                if (i_batch_type == 2 || i_batch_type == 3)
                                {
                                    DataTable dt_batch = new DataTable();
                                    dt_batch = db_batch_serie_func.get_PurchLine_batch_TMP(LineId, conn.da);
                                    int RowCount = dt_batch.Rows.Count;

                                    // The dialog opens only when no temporary batch record exists
                                    // for the line. It asks for one batch number for a quantity of
                                    // one.
                                    if (RowCount < 1)   // ADD ITEM=1
                                    {
                                        Functions.batch_serie_number_create frm =
                                            new Functions.batch_serie_number_create(
                                                Landaro.Utilities.inven_batch_or_seriel_no_type.batch,
                                                decimal.One,
                                                LineId,
                                                i_id,
                                                inven_batch_or_seriel_no_from.KoeOrdre
                                                );
                                        // The dialog gets a copy of the empty batch table, and the
                                        // entered batch number is read back from its
                                        // _dt_batch_serie.
                                        frm._dt_batch_serie = dt_batch.Copy();
                                        frm.Text = "Angiv (1) batch nummer";
                                        frm.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                        frm.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";

                                        DialogResult dr = frm.ShowDialog();
                                        if (dr == DialogResult.OK)
                                        {
                                            string batch_no = "";
                                            // The batch number stays empty if the dialog's table
                                            // has no row or the batch_no is DBNull.
                                            if (frm._dt_batch_serie.Rows.Count > 0)
                                                if (frm._dt_batch_serie.Rows[0]["batch_no"] != DBNull.Value)
                                                    batch_no = frm._dt_batch_serie.Rows[0]["batch_no"].ToString();

                                            // The inventory transaction is updated only for a
                                            // non-empty batch number and a positive
                                            // identification_id. The line's batch_number is
                                            // written either way, even when it is empty.
                                            if (batch_no != "")
                                                if (inven_transaction_identification_id > 0)
                                                    db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(inven_transaction_identification_id, batch_no, conn.cn);

                                            _dsLines.Tables[Tbl_lines].Rows[focusedrow_line_no]["batch_number"] = batch_no;
                                            _dsLines.AcceptChanges();
                                            DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables[Tbl_lines], focusedrow_line_no, 1, true, "Id", conn.cn);
                                        }
                                        frm.Dispose();
                                        dt_batch.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shown when the line has no product number or its batch type is neither 2
                        // nor 3.
                        MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                }
            }
        }
 
    }
}
