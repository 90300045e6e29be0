/*
 * Handles the sales order form's VAT-code combo after its drop-down closes: it either refuses the
 * change and restores the stored code, or, after confirmation, applies the chosen code and its
 * rate to the order head and lines and saves them. The head and line DataTables are turned into
 * typed lists, the rate is copied onto the lines, BookingFuncs recalculates lines and totals, and
 * the lists are written back to the tables. The head and line rows are then saved over one
 * db_conn, with inventory transactions refreshed for lines that carry an identification id.
 * Afterwards the lines grid is rebound to lines reloaded from the database, and the handler tries
 * to reactivate the line that was active before. The handler unhooks itself while it sets the
 * combo's value in code, so that assignment does not re-enter it.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Parameters;
using Infragistics.Shared;
using Landaro.DAL;
using Landaro.Utilities.EF;
using Landaro.Functions;
using static Landaro.Utilities.Enities.sales_line_class;
using System.Collections.Generic;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.Loader;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region "Vat code"

        /// <summary>
        /// Runs after the VAT combo's drop-down closes. The stored code is always read from row 0
        /// of the FAKHVD_TMP table in _ds_head, while the edits and saves below use the head table
        /// named by _head_table_name.
        /// </summary>
        private void cb_vat_code_AfterCloseUp(object sender, EventArgs e)
        {
            // A first-line or fixed-price invoice cannot change VAT code, so the handler stops
            // here before anything is saved, and the combo is reset to the stored code.
            if (rbNotDetailInvoice.Checked)
            {
                LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The combo is only reset when a head list has been loaded; otherwise only the
                // message is shown before returning.
                if (_head_list != null)
                {
                    int _stored_vat_code = 0;
                    // TryParse leaves 0 when the stored tax_code is empty or not numeric, so the
                    // combo is then set to 0.
                    int.TryParse(_ds_head.Tables["FAKHVD_TMP"].Rows[0]["tax_code"].ToString(), out _stored_vat_code);
                    // The handler is unhooked around the assignment so that setting the value in
                    // code does not fire this handler again; it is hooked back right after.
                    cb_vat_code.AfterCloseUp -= new EventHandler(cb_vat_code_AfterCloseUp);
                    cb_vat_code.Value = _stored_vat_code;
                    cb_vat_code.AfterCloseUp += new EventHandler(cb_vat_code_AfterCloseUp);
                }
                return;
            }

            // This is always true here, because the checked case returned above.
            if (rbNotDetailInvoice.Checked == false)
            {
                if (_head_list != null)
                {
                    int _cb_vat_code = 0;
                    // Convert.ToString turns a null combo value into an empty string, which
                    // TryParse reads as 0.
                    int.TryParse(System.Convert.ToString(cb_vat_code.Value), out _cb_vat_code);
                    int _head_list_vat_code = 0;
                    int.TryParse(_ds_head.Tables["FAKHVD_TMP"].Rows[0]["tax_code"].ToString(), out _head_list_vat_code);

                    // Nothing happens when the chosen code equals the stored one, for example
                    // reselecting code 3 when the head already holds 3.
                    if (_head_list_vat_code != _cb_vat_code)
                    {
                        DialogResult dr = LandaroMessageBox.Show("Skift af momskode på denne faktura/ordre!\n\nEr du sikker?", "Skift af momskode", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            tbAlfa3.Focus();
                            cb_vat_code.Focus();
                            // _activate_this_row keeps the active line's LinieNr so the same line
                            // can be found again after the grid is rebound; it stays 0 when no row
                            // is active.
                            int _activate_this_row = 0;
                            bool changed_meanwhile = false;
                            // With neither license flag set, a confirmed change does nothing
                            // further, and the combo keeps the new value without any save.
                            if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
                            {
                                if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                                {
                                    int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                                }
                                decimal _change_mompct = 0.00m;
                                var _change_type = change_item_type.none;


                                List<sales_head_data> sales_head_list = null;
                                // The head and lines are worked on as typed lists built from the
                                // bound tables; the tables are updated from these lists later.
                                sales_head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);


                                List<sales_line_data> sales_line_list = null;
                                sales_line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                                // When lines exist, the rate goes onto the lines and everything is
                                // recalculated; otherwise only the head is resaved in the else
                                // branch.
                                if (sales_line_list.Count > 0)
                                {
                                    // One connection serves every lookup and save below and is
                                    // disposed at the end of the block.
                                    using (db_conn _db_conn_ = new db_conn(Name))
                                    {
                                        _change_type = change_item_type.none; // if not set in case vat select is on existing records
                                        int _vat_code_one_int = _cb_vat_code;
                                        sales_head_list[0].tax_code = _cb_vat_code;

                                        decimal _taxrate_one = 0.00m;
                                        // Code 0, or a code not found for the active company,
                                        // leaves the head's MomsPct as it was, and that unchanged
                                        // value is then pushed to the lines.
                                        if (_vat_code_one_int > 0)
                                        {
                                            var m1 = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();
                                            if (m1 != null)
                                            {
                                                sales_head_list[0].tax_code = _vat_code_one_int;
                                                decimal.TryParse(Convert.ToString(m1.vat_rate), out _taxrate_one);
                                                string _import_offset_account_single = "";
                                                if (m1.vat_import_offset_account != null) _import_offset_account_single = m1.vat_import_offset_account;
                                                // An import offset account on the VAT code gives the
                                                // head a rate of 0. For example, a code with rate 25
                                                // and no offset account gives MomsPct 25, while the
                                                // same code with an offset account gives 0.
                                                if (!string.IsNullOrEmpty(_import_offset_account_single))
                                                {
                                                    sales_head_list[0].MomsPct = 0.00m;
                                                }
                                                else
                                                {
                                                    sales_head_list[0].MomsPct = _taxrate_one;
                                                }

                                            }
                                        }

                                        // This head rate is the value copied onto each eligible
                                        // line below.
                                        _change_mompct = sales_head_list[0].MomsPct.Value;

                                        // The wait form is stored in the shared _runWaitForm field
                                        // and shown before the try block whose finally closes it.
                                        _runWaitForm = new WaitFormSmall();
                                        _runWaitForm.Show();

                                        _runWaitForm.SetLoaderText("Retter linjer... [ Salgsmodul ]..", 50);
                                        try
                                        {

                                        long _inventrans_id = 0;
                                        bool _update_ok = true;
                                        int _loop_tel = -1;
                                        // Lines are walked from last to first while _loop_tel
                                        // counts up. With 3 lines, i runs 2, 1, 0 and the text
                                        // shows 1/3, 2/3, 3/3.
                                        for (int i = sales_line_list.Count - 1; i >= 0; i--)
                                        {
                                            _loop_tel++;
                                            _runWaitForm.SetLoaderText("Tjekker og ændre - [ " + "Behandler Linje " + (_loop_tel + 1).ToString() + "/" + sales_line_list.Count.ToString() + "]..");

                                            // _change_type is set to none above and never changed
                                            // in the loop, so this test holds for every line.
                                            if (_change_type == change_item_type.none)
                                            {
                                                int _vare_type = 0;
                                                if (sales_line_list[i].Varetype != null) int.TryParse(sales_line_list[i].Varetype.ToString(), out _vare_type);
                                                // Only lines with a LinieType other than 0 take the
                                                // new rate. changed_meanwhile records that at least
                                                // one did, and it decides between full recalculation
                                                // and a head-only save.
                                                if (sales_line_list[i].LinieType != 0)
                                                {
                                                    sales_line_list[i].MomsPct = _change_mompct;
                                                    changed_meanwhile = true;
                                                }
                                            }
                                        }

                                        if (changed_meanwhile)
                                        {
                                            // Grid events are turned off while the bound tables
                                            // are rewritten and saved, and they are turned back on
                                            // in the finally block.
                                            GridEventManager _event_manager = GridLines.EventManager;
                                            if (_event_manager.AllEventsEnabled)
                                            {
                                                _event_manager.AllEventsEnabled = false;
                                            }

                                            try
                                            {
                                            bool _lines_ok = true;
                                            bool _totals_ok = true;
                                            if (_lines_ok)
                                            {
                                                // calc_sales_lines recalculates the lines with the
                                                // new rates using the global rounding setting; its
                                                // result gates each later step.
                                                _lines_ok = BookingFuncs.calc_sales_lines(sales_head_list, sales_line_list, GlobalVar.round_decimals_to, true, false);
                                            }
                                            if (_lines_ok)
                                            {
                                                _lines_ok = list_converter.set_datatable_from_sales_line_list<sales_line_data>(sales_line_list, _ds_lines.Tables[_line_table_name]);
                                            }
                                            bool _calc_ok = _lines_ok;
                                            // Only when the line calculation succeeded is the header
                                            // table updated, accepted and saved on the same
                                            // connection before the totals are calculated.
                                            if (_calc_ok && list_converter.update_datatable_from_sales_head_list<sales_head_data>(sales_head_list, _ds_head, _head_table_name, 0))
                                            {
                                                _ds_head.AcceptChanges();
                                                SaveHeader(_db_conn_, 0);
                                                _lines_ok = true;
                                            }
                                            // The lines are written back to the table again here,
                                            // and this result, with the line calculation, decides
                                            // whether totals are calculated and lines saved.
                                            _lines_ok = _calc_ok && list_converter.set_datatable_from_sales_line_list<sales_line_data>(sales_line_list, _ds_lines.Tables[_line_table_name]);
                                            if (_lines_ok)
                                            {
                                                // Totals are calculated against the open connection
                                                // and written into the head table.
                                                _totals_ok = BookingFuncs.calc_head_totals(_db_conn_.cn, sales_head_list, sales_line_list, _ds_head.Tables[_head_table_name]);
                                            }
                                            // _totals_ok starts true, so _head_list is rebuilt
                                            // from the head table even when the line steps failed
                                            // and no totals were calculated.
                                            if (_totals_ok)
                                            {
                                                _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                                            }

                                            // If the lines could not be written back, no line is
                                            // saved and the run is marked as failed.
                                            if (_lines_ok)
                                            {
                                                decimal _bund_rabat_pct = 0.00m;
                                                // The head's bottom discount percent goes to the
                                                // inventory update for each line; it stays 0 when
                                                // unset.
                                                if (_head_list[0].BundRabatPct.HasValue) decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _bund_rabat_pct);

                                                // Rows are saved from last to first through
                                                // DoUpdate_WOC, keyed on the "id" column. The same
                                                // index is used into sales_line_list, so the list
                                                // and the table rows must stay in the same order and
                                                // count.
                                                for (int id = _ds_lines.Tables[_line_table_name].Rows.Count - 1; id >= 0; id--)
                                                {
                                                    _runWaitForm.SetLoaderText("Gemmer - [ " + "Behandler Linje " + (id + 1).ToString() + "/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + "]..");
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], id, 1, true, "id", _db_conn_.cn);

                                                    string _vare_nr = sales_line_list[id].VareNr;
                                                    _inventrans_id = 0;
                                                    if (sales_line_list[id].identification_id.HasValue) long.TryParse(sales_line_list[id].identification_id.ToString(), out _inventrans_id);
                                                    // Inventory transactions are only refreshed for
                                                    // lines with an identification id above 0 and a
                                                    // non-empty item number. A failure marks the run as
                                                    // failed but does not stop the loop.
                                                    if (_inventrans_id > 0 && _vare_nr != "")
                                                    {
                                                        _dt_inven_transact = new DataTable();
                                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(_db_conn_.da, _inventrans_id);
                                                        int _ordre_status = 0;
                                                        // The order status comes from the rebuilt head list
                                                        // and is 0 when it is missing or not numeric.
                                                        int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out _ordre_status);
                                                        if (!InventoryFunctions.inven_transactions_from_order_lines_TA(_ds_lines.Tables[_line_table_name].Rows[id], _dt_inven_transact, false, this_order_processing, null, _ordre_status, _bund_rabat_pct, ref _inventrans_id, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, _head_list[0].Kurs.Value, 0, _db_conn_.da, _db_conn_.cn))
                                                            _update_ok = false;
                                                    }
                                                }
                                            }
                                            else
                                                _update_ok = false;
                                            }
                                            finally
                                            {
                                            // Events are re-enabled here even when recalculation
                                            // or saving threw.
                                            if (!_event_manager.AllEventsEnabled)
                                            {
                                                _event_manager.AllEventsEnabled = true;
                                            }
                                            }

                                            // The grid is rebound to new objects holding the lines
                                            // as now stored in the database, so it shows the saved
                                            // values rather than the edited lists.
                                            _bs_lines = new BindingSource();
                                            _ds_lines = new DataSet();
                                            GridLines.DataSource = null;
                                            _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, _db_conn_.da);
                                            // A head id of 0 has no stored lines of its own, so
                                            // any rows loaded for it are dropped.
                                            if (_head_list[0].id == 0)
                                            {
                                                _dt_lines.Rows.Clear();
                                            }
                                            _ds_lines.Tables.Add(_dt_lines);
                                            // AcceptChanges marks the loaded rows as unchanged, so
                                            // they do not count as pending edits.
                                            _ds_lines.AcceptChanges();
                                            _bs_lines.DataSource = _ds_lines;
                                            _bs_lines.DataMember = _line_table_name;
                                            GridLines.SetDataBinding(_bs_lines, "");

                                            // The search looks for the row whose LinieNr matches
                                            // the remembered number; with 0 remembered, only a
                                            // line numbered 0 would match.
                                            UltraGridRow _row_to_activate = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                            if (_row_to_activate != null)
                                            {
                                                // A filtered-out row is not activated, and no other
                                                // row is chosen in that case.
                                                if (!_row_to_activate.IsFilteredOut)
                                                {
                                                    _row_to_activate.Activate();
                                                    GridLines.ActiveRow.Selected = true;
                                                    ScrollRowToMiddle(GridLines.ActiveRow);
                                                    // The settings pick which cell gets focus and edit
                                                    // mode: delivery date first, then line type,
                                                    // otherwise item number.
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else if (sales_settings.linetype_field_tab)
                                                    {
                                                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else
                                                    {
                                                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                }
                                            }
                                            else if (GridLines.Rows.Count > 0)
                                            {
                                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                    GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                    GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                        }
                                        else if (list_converter.update_datatable_from_sales_head_list<sales_head_data>(sales_head_list, _ds_head, _head_table_name, 0))
                                        {
                                            // No line takes a VAT rate, but the head's new code and rate are saved.
                                            _ds_head.AcceptChanges();
                                            SaveHeader(_db_conn_, 0);
                                        }

                                        // The status text only reflects the line-save and
                                        // inventory steps; _update_ok stays true when no line
                                        // changed.
                                        if (_update_ok)
                                            _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ].." + "  [ '" + "ok" + "' ]", 200);
                                        else
                                            _runWaitForm.SetLoaderText("Opdater.. [ Fejl ]..", 200);
                                        }
                                        finally
                                        {
                                        _runWaitForm.CloseWaitForm(200);
                                        // The wait form is closed and disposed even when nothing
                                        // changed or an exception is thrown, since it was opened
                                        // before the loop.
                                        _runWaitForm.Dispose();
                                        }
                                    }
                                }
                                else // no lines so just resave head
                                {
                                    using (db_conn _db_conn_ = new db_conn(Name))
                                    {
                                        // This is the same VAT lookup as in the branch above,
                                        // applied to the head only because there are no lines.
                                        int _vat_code_one_int = _cb_vat_code;
                                        sales_head_list[0].tax_code = _cb_vat_code;
                                        decimal _taxrate_one = 0.00m;
                                        if (_vat_code_one_int > 0)
                                        {
                                            var m1 = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();
                                            if (m1 != null)
                                            {
                                                sales_head_list[0].tax_code = _vat_code_one_int;
                                                decimal.TryParse(Convert.ToString(m1.vat_rate), out _taxrate_one);
                                                string _import_offset_account_single = "";
                                                if (m1.vat_import_offset_account != null) _import_offset_account_single = m1.vat_import_offset_account;
                                                // _import_offset_account_single cannot be null at
                                                // this point, so comparing it with "" matches the
                                                // IsNullOrEmpty test used above.
                                                if (_import_offset_account_single != "")
                                                {
                                                    sales_head_list[0].MomsPct = 0.00m;
                                                }
                                                else
                                                {
                                                    sales_head_list[0].MomsPct = _taxrate_one;
                                                }
                                            }
                                        }

                                        // The head is saved only when the table update from the
                                        // list succeeds.
                                        if (list_converter.update_datatable_from_sales_head_list<sales_head_data>(sales_head_list, _ds_head, _head_table_name, 0))
                                        {
                                            _ds_head.AcceptChanges();
                                            SaveHeader(_db_conn_, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the change is declined, the combo goes back to the stored code
                            // with the handler unhooked, so restoring it does not prompt again.
                            cb_vat_code.AfterCloseUp -= new EventHandler(cb_vat_code_AfterCloseUp);
                            cb_vat_code.Value = _head_list_vat_code;

                            tbAlfa3.Focus();
                            cb_vat_code.Focus();

                            cb_vat_code.AfterCloseUp += new EventHandler(cb_vat_code_AfterCloseUp);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the shared grid override settings to the Line grid each time its layout is
        /// initialized.
        /// </summary>
        private void Line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Landaro.Functions.ultragrid.set_grid_override_settings(Line, true, true, true);
        }
        #endregion

    }
}
