/*
 * Event handlers behind a purchase order form. They stop the order processing choice from changing
 * once lines exist, and they lay out the location, dimension and VAT code drop-down grids. When
 * the location or dimension drop-down loses focus, its value is copied into the active row of
 * gridLines, and the line total can be checked against a typed check value. chance_location_Click
 * moves order lines, and the inventory transaction of each moved line, to a chosen location,
 * writing each change to the database. show_batch_no_Click removes or asks for a batch number on
 * the active saved line. Many field handlers share one key scheme: Return sends a Tab, F3 focuses
 * buSave and Escape clicks buCancel; the PurchLine_TMP table in _dsLines is the shared line data.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Functions.prompt;
using Infragistics.Shared;
using SplashScreen;
using System;
using ToolLib;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.ThirdParty;
using Landaro.Utilities;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {

        /// <summary>
        /// Undoes a change of the order processing choice once the lines grid holds rows, putting
        /// SelectedIndex back to _currentStatus after a warning.
        /// </summary>
        private void cb_order_processing_ValueChanged(object sender, EventArgs e)
        {
            // When the grid is empty or the combo is read-only, any new choice is kept as it is.
            if (gridLines.Rows.Count > 0 & !cb_order_processing.ReadOnly)
            {
                // A negative _currentStatus skips the revert, so SelectedIndex is never set to a
                // negative value here.
                if (_currentStatus >= 0)
                {
                    MessageBoxLandaro.Show("Advarsel", "Ordre process kan ikke ændres, når der er tastet linjer!");
                    // The handler is detached while SelectedIndex is reset, because the reset
                    // raises ValueChanged again and would repeat the warning; it is attached again
                    // right after.
                    this.cb_order_processing.ValueChanged -= new System.EventHandler(this.cb_order_processing_ValueChanged);
                    cb_order_processing.SelectedIndex = _currentStatus;
                    this.cb_order_processing.ValueChanged += new System.EventHandler(this.cb_order_processing_ValueChanged);
                }
            }

        }

        /// <summary>
        /// Opens the note dialog first when the line type text is "Tekst". It then moves the grid's
        /// active cell to Betegnelse and selects all text in the control that raised the event.
        /// </summary>
        private void tb_enter(object sender, EventArgs e)
        {
            if (cbLinjeType.Text == "Tekst")
            {
                note_dialog_popup();
            }

            // The cell is moved only when both an active row and an active cell exist, so entering
            // the field with nothing active in the grid does not touch the grid.
            if (gridLines.ActiveRow != null)
            {
                if (gridLines.ActiveCell != null)
                {
                    gridLines.ActiveRow.Cells["Betegnelse"].Activate();
                }
            }
            controls.select_all(sender);
        }





        /// <summary>
        /// Hides every column of the location drop-down and shows only LocationName, at width 80
        /// and visible position 1. It allows one row to be selected at a time, makes a click select
        /// the whole row and hides the column headers.
        /// </summary>
        private void cbLokation_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int n = 0;

            cbLokation.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLokation.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Disabled;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hiding all columns first means any other column in the bound data stays out of view
            // unless it is named below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            // Set the header captions,position and hidden state as desired
            n++;
            // n starts at 0 and is raised before each shown column, so this column gets visible
            // position 1.
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 80;
            band.Columns["LocationName"].Header.VisiblePosition = n;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Return is turned into a Tab so Enter moves focus to the next field, F3 jumps to the save
        /// button and Escape clicks the cancel button.
        /// </summary>
        private void cbLokation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Writes the chosen location into the Lokation cell of the active grid row, as text.
        /// </summary>
        private void cbLokation_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            try
            {
                // With no choice made, the default location from Parameters.inventory_settings is
                // written to both the cell and the combo, so the line never keeps an empty
                // location.
                if (cbLokation.Value != null)
                {
                    // If gridLines has no active row, this throws; the catch below ignores the
                    // exception, so neither the cell nor the combo is changed.
                    gridLines.ActiveRow.Cells["Lokation"].Value = cbLokation.Value.ToString();
                }
                else
                {
                    //It wasn't set by the person, set to the default.
                    gridLines.ActiveRow.Cells["Lokation"].Value = Parameters.inventory_settings.default_location.ToString();
                    cbLokation.Value = Parameters.inventory_settings.default_location;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Makes Lokation the active cell of the active row while the location field is being
        /// edited, but only when the grid already has an active cell.
        /// </summary>
        private void cbLokation_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null)
            {
                if (gridLines.ActiveCell != null)
                {
                    gridLines.ActiveRow.Cells["Lokation"].Activate();
                }
            }


        }

        /// <summary>
        /// Builds the dimension drop-down the same way as the location drop-down. Only the Value
        /// column is shown, captioned "Dimension", at width 80 and position 1, and the column
        /// headers are hidden.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int n = 0;

            cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Disabled;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            // Set the header captions,position and hidden state as desired

            n++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 80;
            band.Columns["Value"].Header.VisiblePosition = n;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Uses the shared key scheme, and Backspace also sets the dimension value to null so the
        /// line can be left without a dimension.
        /// </summary>
        private void cbDimension_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cbDimension.Value = null;
            }

        }

        /// <summary>
        /// Copies the chosen dimension into the Dim cell of the active row as text.
        /// </summary>
        private void cbDimension_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            try
            {
                if (cbDimension.Value != null)
                {
                    gridLines.ActiveRow.Cells["Dim"].Value = cbDimension.Value.ToString();
                }
                else
                {
                    // Unlike the location field there is no default here: an empty choice writes
                    // null to both the cell and the combo. A missing active row makes the write
                    // throw, and the catch ignores it.
                    gridLines.ActiveRow.Cells["Dim"].Value = null;
                    cbDimension.Value = null;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Makes Dim the active cell of the active row while the dimension field has focus, when an
        /// active cell exists.
        /// </summary>
        private void cbDimension_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null)
            {
                if (gridLines.ActiveCell != null)
                {
                    gridLines.ActiveRow.Cells["Dim"].Activate();
                }
            }


        }

        /// <summary>
        /// Same layout as cbDimension but for cbDim: the Value column is 180 wide, cells use the
        /// full editor display, and the column headers stay visible because ColHeadersVisible is
        /// not set.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int n = 0;

            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Disabled;
            cbDim.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            // Set the header captions,position and hidden state as desired

            n++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = n;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;




        }

        /// <summary>
        /// Turning the total check on runs check_total at once. Turning it off only clears the
        /// difference text; check_total also clears that text as its first step.
        /// </summary>
        private void cb_use_total_check_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cb_use_total_check.CheckState == CheckState.Checked)
            {
                check_total();
            }
            else
            {
                this.tbx_total_check_error.Text = "";
            }

        }

        /// <summary>
        /// Each change of the check value runs the comparison again, so the difference text follows
        /// what is typed.
        /// </summary>
        private void tbx_total_check_value_ValueChanged(object sender, EventArgs e)
        {
            check_total();
        }

        /// <summary>
        /// Compares the total in tbTotal with the typed check value and writes the difference to
        /// tbx_total_check_error when they differ. It returns false on a difference and true
        /// otherwise, including whenever the check box is not checked.
        /// </summary>
        bool check_total()
        {
            bool ok_check = true;

            this.tbx_total_check_error.Text = "";

            if (this.cb_use_total_check.CheckState == CheckState.Checked)
            {

                decimal line_total = 0;
                // TryParse leaves 0 when the text is not a valid decimal, so an empty or invalid
                // field counts as 0 in the comparison.
                decimal.TryParse(tbTotal.Text, out line_total);
                decimal total_check_value = 0;
                decimal.TryParse(tbx_total_check_value.Text, out total_check_value);

                if (line_total == total_check_value)
                {
                    ok_check = true;
                }
                else
                {
                    // The value shown is check value minus line total: total 1000 and check value
                    // 1250 give "Difference: 250"; total 1250 and check 1000 give "Difference:
                    // -250".
                    this.tbx_total_check_error.Text = "Difference: " + (total_check_value - line_total).ToString();
                    ok_check = false;
                }
            }

            return ok_check;
        }

        /// <summary>
        /// For each row of the order list grid, stores the total-check difference and colours the
        /// status cell and the row selector by OrdreStatus_id.
        /// </summary>
        private void gridBilag_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            decimal ialt1 = 0;
            // ToString is called on the cell value, and an empty or invalid result leaves 0
            // through TryParse.
            decimal.TryParse(e.Row.Cells["ialt"].Value.ToString(), out ialt1);
            decimal total_check_value1 = 0;
            decimal.TryParse(e.Row.Cells["total_check_value"].Value.ToString(), out total_check_value1);

            bool use = false;
            // bool.TryParse accepts only true or false text, ignoring case; any other text leaves
            // use false, and the diff cell is not written.
            bool.TryParse(e.Row.Cells["use_total_check"].Value.ToString(), out use);


            if (e.Row.Cells.Exists("diff") & use)
            {
                // Here the sign is total minus check value: ialt 1000 and check 1250 give -250,
                // the opposite sign of the text check_total shows for the same numbers.
                e.Row.Cells["diff"].Value = (ialt1 - total_check_value1);
            }


            // The cast expects OrdreStatus_id to hold a boxed int. Values 0 to 4 each get their
            // own style and selector colour, while 5 and any other value leave the row as it was.
            if ((int)e.Row.Cells["OrdreStatus_id"].Value == 0)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 01 White";
                e.Row.RowSelectorAppearance.BackColor = Color.White;
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 1)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 2)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(174, 213, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 3)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 4)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 5)
            {
            }


        }


        /// <summary>
        /// Uses the shared key scheme; Backspace also clears the list price value of the line.
        /// </summary>
        private void tblistprice_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)
            {
                tblistprice_line.Value = null;
            }

        }

        /// <summary>
        /// Leaving the price field passes cal_line_approach.total to CalculateLine, so the line is
        /// computed again with the new price.
        /// </summary>
        private void tblistprice_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
        }

        /// <summary>
        /// Moves order lines to a location chosen in a dialog. The dialog also picks the scope:
        /// every line, or only lines of one item type. Each changed line is written at once, and so
        /// is its inventory transaction when one matches.
        /// </summary>
        private void chance_location_Click(object sender, EventArgs e)
        {
            bool update = false;

            // Both license flags must be set; otherwise the click does nothing and shows no
            // message.
            if (!LicenseUtils.ModMultiStore) return;
            if (!LicenseUtils.ModKreOrder) return;

            int location = 0;
            change_item_type table_to_change = change_item_type.HoleOrder;


            // With no lines in PurchLine_TMP no dialog is shown, and the dialog is created and
            // disposed only inside this branch.
            if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
            {
                change_to_location_on_lines ChangeToLocationOnLines = new change_to_location_on_lines();
                // The dialog receives a copy of the locations table, so changes made to it in the
                // dialog do not reach _dt_inven_locations.
                ChangeToLocationOnLines._dt_all_locations = _dt_inven_locations.Copy();

                DialogResult dr = ChangeToLocationOnLines.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        table_to_change = change_item_type.HoleOrder;

                        int type = 0;
                        // The selected item type is parsed as int, with 0 on failure, and cast
                        // directly to change_item_type; whichever value equals HoleOrder means all
                        // lines are changed.
                        int.TryParse(ChangeToLocationOnLines.cb_item_type.Value.ToString(), out type);
                        table_to_change = (change_item_type)type;

                        LagerVareTyper item_type = LagerVareTyper.Vare;

                        // Maps the same number to the line item type used for filtering: 0 and 1
                        // both give Vare, 2 DeklVare, 3 Serv_dage, 4 Serv_timer, and any other
                        // number falls back to Vare.
                        switch (type)
                        {
                            case 0:
                                item_type = LagerVareTyper.Vare;
                                break;
                            case 1:
                                item_type = LagerVareTyper.Vare;
                                break;
                            case 2:
                                item_type = LagerVareTyper.DeklVare;
                                break;
                            case 3:
                                item_type = LagerVareTyper.Serv_dage;
                                break;
                            case 4:
                                item_type = LagerVareTyper.Serv_timer;
                                break;
                            default:
                                item_type = LagerVareTyper.Vare;
                                break;
                        }

                        location = 0;
                        // A target location that cannot be parsed becomes 0, and that 0 is then
                        // written to the lines.
                        int.TryParse(ChangeToLocationOnLines.cb_to_location.Value.ToString(), out location);

                        // Nothing is changed unless the user answers Yes; each line is saved at
                        // once, so there is no single save to undo.
                        if (MessageBoxLandaroUtil.Show("Information!",
                                "Bemærk: Ændring kan ikke fortrydes!\n\n" +
                                "Er du sikker?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            long identification_id = 0;
                            int i = -1;


                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                            _runWaitForm.settext1("Retter linjer... [ Købsmodul ]..", 50);

                            // i must rise for every row, skipped or not, because it is passed to
                            // DoUpdate_WOC as the row position in PurchLine_TMP.
                            foreach (DataRow dr1 in _dsLines.Tables["PurchLine_TMP"].Rows)
                            {
                                i++;
                                _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (i + 1) + "/" + _dsLines.Tables["PurchLine_TMP"].Rows.Count + "].." + "");

                                // Whole-order mode changes every line whatever its Varetype; the
                                // Varetype read below plays no part in this branch.
                                if (table_to_change == change_item_type.HoleOrder)
                                {
                                    int id = 0;
                                    if (dr1["Varetype"] != System.DBNull.Value) int.TryParse(dr1["Varetype"].ToString(), out id);
                                    LagerVareTyper Varetype = LagerVareTyper.Vare;
                                    Varetype = (LagerVareTyper)id;

                                    dr1["Lokation"] = location;
                                    update = true;
                                    // The line is written to the database right away by its
                                    // position i and the key column "id", before its inventory
                                    // transaction is looked at.
                                    int res = DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables["PurchLine_TMP"], i, 1, true, "id", conn.cn);
                                    string itemNo = dr1["VareNr"].ToString();

                                    identification_id = 0;
                                    long.TryParse(dr1["identification_id"].ToString(), out identification_id);

                                    // Only lines with an identification_id above 0 and an item
                                    // number are linked to an inventory transaction; other lines
                                    // change only in the line table.
                                    if (identification_id > 0 && itemNo != "")
                                    {
                                        _dt_inven_transact.Clear();
                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                        // The transaction's location is changed only when exactly
                                        // one transaction is found; with none or several, the
                                        // inventory side is left as it is.
                                        if (_dt_inven_transact.Rows.Count == 1)
                                        {
                                            _dt_inven_transact.Rows[0]["location_id"] = location;
                                            DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                            // After the transaction moves, the stock summary for
                                            // that one item is built again from its transactions,
                                            // so stock per location follows the move.
                                            module_functions.update_invensum_from_inven_transactions_one_product(itemNo, conn.da, false);
                                        }
                                    }
                                }
                                else if (table_to_change != change_item_type.HoleOrder)
                                {
                                    // A DBNull or non-numeric Varetype counts as 0 before the
                                    // cast, and only lines whose type equals the item type chosen
                                    // above are moved.
                                    int id = 0;
                                    if (dr1["Varetype"] != System.DBNull.Value) int.TryParse(dr1["Varetype"].ToString(), out id);
                                    LagerVareTyper Varetype = LagerVareTyper.Vare;
                                    Varetype = (LagerVareTyper)id;

                                    if (Varetype == item_type)
                                    {
                                        dr1["Lokation"] = location;
                                        update = true;
                                        int res = DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables["PurchLine_TMP"], i, 1, true, "id", conn.cn);
                                        string itemNo = dr1["VareNr"].ToString();

                                        identification_id = 0;
                                        long.TryParse(dr1["identification_id"].ToString(), out identification_id);

                                        if (identification_id > 0 && itemNo != "")
                                        {
                                            _dt_inven_transact.Clear();
                                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                            if (_dt_inven_transact.Rows.Count == 1)
                                            {
                                                _dt_inven_transact.Rows[0]["location_id"] = location;
                                                DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                module_functions.update_invensum_from_inven_transactions_one_product(itemNo, conn.da, false);
                                            }
                                        }
                                    }
                                }
                            }

                            // The rows are already written one by one, so AcceptChanges only marks
                            // them unchanged in memory and they no longer show as pending edits.
                            if (update)
                            {
                                _dsLines.Tables["PurchLine_TMP"].AcceptChanges();
                            }

                            // The wait form is shown, closed and disposed only on the Yes path;
                            // answering No leaves it untouched.
                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                    }

                    
                }

                ChangeToLocationOnLines.Dispose();
            }
        }

        /// <summary>
        /// Uses the shared key scheme for the line unit field.
        /// </summary>
        private void tbEnhed_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace clears the line unit field this handler belongs to.
                tbEnhed_line.Text = "";
            }

        }

        /// <summary>
        /// Leaving the unit field passes cal_line_approach.total to CalculateLine, the same as the
        /// list price field.
        /// </summary>
        private void tbEnhed_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            CalculateLine(cal_line_approach.total);
        }


        /// <summary>
        /// Shows three columns in the VAT code drop-down at positions 1, 2 and 3: the short code
        /// (width 100), the text (180) and the rate (80). All other columns stay hidden.
        /// </summary>
        private void cb_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int n = 0;

            cb_vat_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Disabled;
            cb_vat_code.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            // Set the header captions,position and hidden state as desired

            n++;
            band.Columns["vat_short_code"].Header.Caption = "Kode";
            band.Columns["vat_short_code"].Width = 100;
            band.Columns["vat_short_code"].Header.VisiblePosition = n;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            n++;
            band.Columns["vat_code_txt"].Header.Caption = "Tekst";
            band.Columns["vat_code_txt"].Width = 180;
            band.Columns["vat_code_txt"].Header.VisiblePosition = n;
            band.Columns["vat_code_txt"].Hidden = false;
            band.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            n++;
            band.Columns["vat_rate"].Header.Caption = "%";
            band.Columns["vat_rate"].Width = 80;
            band.Columns["vat_rate"].Header.VisiblePosition = n;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;



            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;




        }

        /// <summary>
        /// Deals with the batch number of the active purchase line. An existing batch can be kept,
        /// or removed everywhere it is stored; a line without one can get a single batch number
        /// through a dialog.
        /// </summary>
        private void show_batch_no_Click(object sender, EventArgs e)
        {
            // Requires an active row in both the order list and the lines grid, and the row edit
            // template must be closed; otherwise the click does nothing.
            if (gridBilag.ActiveRow != null)
            {
                if (gridLines.ActiveRow != null)
                {
                    if (!rowEditTemplateLine.IsShown)
                    {
                        int bilag_id = -1;
                        int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out bilag_id);

                        // The row index used for all writes below comes from the binding source's
                        // current row, looked up in PurchLine_TMP, not from the grid's list index.
                        DataRow dr = ((DataRowView)_bsLines.Current).Row;
                        int linenumber = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);
                        int ix = gridLines.ActiveRow.ListIndex;
                        int BilagsNr = 0;
                        int.TryParse(gridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        int Id = 0;
                        int.TryParse(gridLines.ActiveRow.Cells["Id"].Value.ToString(), out Id);
                        long identification_id = 0;
                        long.TryParse(gridLines.ActiveRow.Cells["identification_id"].Value.ToString(), out identification_id);
                        string item_number_str = "";
                        item_number_str = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                        // Lines not yet saved (Id 0 or less) get no message at all.
                        if (Id > 0)
                        {
                            int batch = 0;
                            int.TryParse(gridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out batch);


                            // Only lines with an item number whose batch flag equals the batch or
                            // the serial value go on; every other saved line gets the "no batch"
                            // message below.
                            if (item_number_str != "" &&
                                (batch == (int)Landaro.Utilities.LagerBatch.batch ||
                                batch == (int)Landaro.Utilities.LagerBatch.serie))
                            {
                                
                                
                                int lagerkode = 0;
                                int.TryParse(gridLines.ActiveRow.Cells["LagerKode"].Value.ToString(), out lagerkode);
                                Lagerkoder lagerkode1 = Lagerkoder.NormalVare;
                                lagerkode1 = (Lagerkoder)lagerkode;

                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    DataTable _dt_batch = new DataTable();

                                    // Any rows in the temporary batch table for this line id mean
                                    // a batch number is already set.
                                    _dt_batch = db_batch_serie_func.get_PurchLine_batch_TMP(Id, conn.da);

                                    if (_dt_batch.Rows.Count > 0)
                                    {
                                        // Answering Yes keeps the batch number as it is; only No
                                        // runs the removal.
                                        if (MessageBoxLandaroUtil.Show("Batchnummer",
                                                               "Denne linje har [ " + _dt_batch.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\n" +
                                                               "Er det rigtigt?\n\n" +
                                                               "- [Ja] Angivet batchnummer forbliver uændret!\n" +
                                                               "- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!",
                                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            try
                                            {

                                                //slet batch og giv mulighed for at angive
                                                DataTable _dt_batch_delete = new DataTable();
                                                // Both the batch and the serial rows for the line
                                                // are deleted, so a line that held either is
                                                // cleared.
                                                _dt_batch_delete = db_batch_serie_func.delete_PurchLine_batch_TMP_id(Id, conn.da);
                                                _dt_batch_delete.Clear();

                                                _dt_batch_delete = db_batch_serie_func.delete_PurchLine_serie_TMP_id(Id, conn.da);
                                                _dt_batch_delete.Clear();

                                                _dt_batch_delete.Dispose();

                                                // Sync to the code table.
                                                _dsLines.Tables["PurchLine_TMP"].Rows[linenumber]["serial_number"] = "";
                                                // Blanking both fields on the line keeps it in step
                                                // with the deleted batch and serial rows before the
                                                // line is written by its row index.
                                                _dsLines.Tables["PurchLine_TMP"].Rows[linenumber]["batch_number"] = "";
                                                _dsLines.AcceptChanges();
                                                int res = DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables["PurchLine_TMP"], linenumber, 1, true, "id", conn.cn);

                                                
                                                // Lines with no linked inventory transaction skip
                                                // the transaction update; the line and the batch
                                                // tables are still cleared.
                                                if (identification_id > 0)
                                                {
                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, "", "", conn.cn);
                                                }
                                            }
                                            catch (Exception eksepsion)
                                            {
                                                // Any failure in the removal is logged with the
                                                // order number and line id. The timestamp in the log
                                                // name has its slashes and spaces turned into
                                                // underscores and its colons removed.
                                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på købsordre " + BilagsNr.ToString() + " linje id: " + Id.ToString(), eksepsion, "");
                                            }
                                        }
                                    }
                                    else
                                    {

                                        if (batch == (int)Landaro.Utilities.LagerBatch.batch || batch == (int)Landaro.Utilities.LagerBatch.serie)
                                        {
                                            DataTable _dt_batch_select = new DataTable();
                                            // The batch table is read again and the dialog opens
                                            // only when it is still empty for this line.
                                            _dt_batch_select = db_batch_serie_func.get_PurchLine_batch_TMP(Id, conn.da);
                                            int rows = _dt_batch_select.Rows.Count;
                                            if (rows < 1)
                                            {

                                                // The dialog always asks for one batch number of the
                                                // batch type, for this line id and order id, even
                                                // when the line's flag is the serial value.
                                                batch_serie_number_create batch_serie = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.batch, (decimal)1, Id, bilag_id, Landaro.Utilities.inven_batch_or_seriel_no_from.kob);
                                                batch_serie._dt_batch_serie = _dt_batch_select.Copy();

                                                batch_serie.Text = "Angiv (1) batch nummer";
                                                batch_serie.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                batch_serie.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";

                                                // Only OK changes anything; cancelling leaves the
                                                // line and the transaction alone.
                                                DialogResult dialog = batch_serie.ShowDialog();

                                                if (dialog == DialogResult.OK)
                                                {
                                                    //Få batchnumrene og læg dem på linjen
                                                    string number = "";
                                                    // The number is read from the first row of the table
                                                    // the dialog filled in; no row or a DBNull leaves it
                                                    // empty.
                                                    if (batch_serie._dt_batch_serie.Rows.Count > 0)
                                                    {
                                                        if (batch_serie._dt_batch_serie.Rows[0]["batch_no"] != System.DBNull.Value)
                                                            number = batch_serie._dt_batch_serie.Rows[0]["batch_no"].ToString();
                                                    }

                                                    // An empty number is not written to the inventory
                                                    // transaction, and neither is any number when the
                                                    // line has no identification_id.
                                                    if (number != "")
                                                    {
                                                        if (identification_id > 0)
                                                        {
                                                            db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, number, conn.cn);
                                                        }

                                                    }

                                                    // Sync to the code table.
                                                    _dsLines.Tables["PurchLine_TMP"].Rows[linenumber]["batch_number"] = number;
                                                    // The line's batch_number is set and written even
                                                    // when number is empty, which clears any earlier
                                                    // value on the line.
                                                    _dsLines.AcceptChanges();

                                                    DbFunctionsAll.DoUpdate_WOC(_dsLines.Tables["PurchLine_TMP"], linenumber, 1, true, "Id", conn.cn);
                                                }

                                                // The dialog and the table read for it are disposed
                                                // only when the dialog was opened.
                                                batch_serie.Dispose();
                                                _dt_batch_select.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shown for saved lines with no item number or with a batch flag
                                // that is neither batch nor serial.
                                MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                    }
                }
            }
        }


    }
}
