/*
 * Handles a change of the VAT code on a sales order or invoice and pushes the new rate through the
 * head and its lines. When the dropdown closes on a new code and the user confirms, the code and
 * rate are written to a typed head list. The lines are converted to a typed list, and any line
 * with a nonzero LinieType gets the new rate. The lines are recalculated and written back to the
 * lines table, and the head is saved. Each line row is then stored in the database and has its
 * inventory transactions rebuilt. Finally the line grid is reloaded from the database and the
 * previously active line is reactivated.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using System.Linq;
using TouchKeyBoard.Forms;
using Microsoft.Win32;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Compares the code now in cb_vat_code with tax_code in row 0 of the FAKHVD_TMP head
        /// table, and acts only when they differ and _head_list is set. Declining the confirmation
        /// puts the old code back. Accepting it runs either the full head-and-lines update or, when
        /// the order has no lines, a head-only update.
        /// </summary>
        private void cb_vat_code_AfterCloseUp(object sender, EventArgs e)
        {
            // Fixed-price or first-line invoices are refused before anything is changed, and the
            // dropdown is put back to the stored code.
            if (rbNotDetailInvoice.Checked)
            {
                LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (_head_list != null)
                {
                    // If the stored tax_code does not parse as an integer, TryParse leaves 0, so
                    // the dropdown is reset to 0.
                    int _vat_code_stored = 0;
                    int.TryParse(_ds_head.Tables["FAKHVD_TMP"].Rows[0]["tax_code"].ToString(), out _vat_code_stored);
                    // The handler is detached while Value is assigned so the programmatic reset
                    // cannot re-enter this method; it is attached again right after.
                    cb_vat_code.AfterCloseUp -= cb_vat_code_AfterCloseUp;
                    cb_vat_code.Value = _vat_code_stored;
                    cb_vat_code.AfterCloseUp += cb_vat_code_AfterCloseUp;
                }
                return;
            }
            if (!rbNotDetailInvoice.Checked && _head_list != null)
            {
                // Convert.ToString turns a null Value into an empty string, which fails to parse,
                // so a cleared dropdown counts as code 0 and is compared as such.
                int _vat_code_id = 0;
                int.TryParse(Convert.ToString(cb_vat_code.Value), out _vat_code_id);
                int _vat_code_old = 0;
                int.TryParse(_ds_head.Tables["FAKHVD_TMP"].Rows[0]["tax_code"].ToString(), out _vat_code_old);
                if (_vat_code_id != _vat_code_old)
                {
                    if (LandaroMessageBox.Show("Skift af momskode på denne faktura/ordre!\n\nEr du sikker?", "Skift af momskode", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        tbAlfa3.Focus();
                        cb_vat_code.Focus();
                        // Remembers the LinieNr of the active grid row so the same line can be
                        // found again after the grid is rebuilt further down; it stays 0 when no
                        // row is active.
                        int _activate_this_row = 0;
                        bool _rows_changed = false;
                        // Without either license flag the confirmation is accepted but nothing is
                        // changed or saved.
                        if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
                        {
                            if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                            {
                                int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                            }
                            decimal _vat_amount = 0.00m;
                            change_item_type _change_what = change_item_type.Nonstock;
                            List<sales_head_class.sales_head_data> _head_datalist = null;
                            // The head and line tables are copied into typed lists; all edits
                            // happen on these lists and are written back to the tables only after
                            // recalculation.
                            _head_datalist = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                            List<sales_line_class.sales_line_data> _line_datalist = null;
                            _line_datalist = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                            // Orders with at least one line take the full path below; orders
                            // without lines take the head-only branch further down, which shows no
                            // wait form.
                            if (_line_datalist.Count > 0)
                            {
                                using (db_conn dbconn = new db_conn(this.Name))
                                {
                                    // _change_what is set to Nonstock here and at its declaration
                                    // and is not changed anywhere else, so the Nonstock check
                                    // inside the loop always passes.
                                    _change_what = change_item_type.Nonstock;
                                    int _vat_code_one_int = _vat_code_id;
                                    _head_datalist[0].tax_code = _vat_code_id;
                                    decimal _vat_rate = 0.00m;
                                    // For code 0, or a code not found for the active company,
                                    // tax_code is still set to the selected id above, but MomsPct
                                    // keeps whatever value the head already had.
                                    if (_vat_code_one_int > 0)
                                    {
                                        tax_code _taxc = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();
                                        if (_taxc != null)
                                        {
                                            _head_datalist[0].tax_code = _vat_code_one_int;
                                            // If vat_rate does not parse, _vat_rate stays 0 and
                                            // the head gets 0%.
                                            decimal.TryParse(Convert.ToString(_taxc.vat_rate), out _vat_rate);
                                            string _vat_import_offset_account = "";
                                            if (_taxc.vat_import_offset_account != null)
                                            {
                                                _vat_import_offset_account = _taxc.vat_import_offset_account;
                                            }
                                            // A code with a non-empty import offset account gives
                                            // the head 0% VAT; otherwise the code's own rate is
                                            // used. For example, a code with rate 25 and an offset
                                            // account yields MomsPct 0, and the same code without
                                            // one yields 25.
                                            if (_vat_import_offset_account != "")
                                            {
                                                _head_datalist[0].MomsPct = 0.00m;
                                            }
                                            else
                                            {
                                                _head_datalist[0].MomsPct = _vat_rate;
                                            }
                                        }
                                    }
                                    _vat_amount = _head_datalist[0].MomsPct.Value;
                                    // The wait form opened here is closed after both outcomes of
                                    // the line update, just before the connection is disposed.
                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText($"Retter linjer... [ Salgsmodul ]..", 50);
                                    long _identification_id = 0;
                                    // The counter climbs while i2 walks backwards from the last
                                    // line, so the progress text reads 1/N, 2/N and so on even
                                    // though lines are handled last to first.
                                    int _alt_factor_data_index = -1;
                                    for (int i2 = _line_datalist.Count - 1; i2 >= 0; i2--)
                                    {
                                        _alt_factor_data_index++;
                                        _runWaitForm.SetLoaderText($"Tjekker og ændre - [ Behandler Linje {_alt_factor_data_index + 1}/{_line_datalist.Count}]..");
                                        if (_change_what == change_item_type.Nonstock)
                                        {
                                            int _lintype = 0;
                                            if (_line_datalist[i2].Varetype != null)
                                            {
                                                int.TryParse(_line_datalist[i2].Varetype.ToString(), out _lintype);
                                            }
                                            // Only lines with a nonzero LinieType take the new
                                            // rate. If every line has LinieType 0, _rows_changed
                                            // stays false and only the head is saved in the
                                            // else-branch below.
                                            if (_line_datalist[i2].LinieType != 0)
                                            {
                                                _line_datalist[i2].MomsPct = _vat_amount;
                                                _rows_changed = true;
                                            }
                                        }
                                    }
                                    if (_rows_changed)
                                    {
                                        // Grid events are switched off while the bound line table
                                        // is rewritten, so the grid's event handlers do not run
                                        // for each changed cell; they are switched back on once
                                        // the saves are done.
                                        GridEventManager eMgrSetting = GridLines.EventManager; 
                                        if (eMgrSetting.AllEventsEnabled)
                                        { eMgrSetting.AllEventsEnabled = false; }

                                        // The steps that follow are chained through
                                        // _saved_successfull: each runs only if the one before
                                        // returned true, so the first failure skips the rest of
                                        // the line work.
                                        bool _saved_successfull = true;
                                        bool _updated_header_row = true;
                                        if (_saved_successfull)
                                        {
                                            _saved_successfull =  BookingFuncs.calc_sales_lines(_head_datalist, _line_datalist, GlobalVar.round_decimals_to, true, false);
                                        }
                                        if (_saved_successfull)
                                        {
                                            _saved_successfull = list_converter.set_datatable_from_sales_line_list(_line_datalist, _ds_lines.Tables[_line_table_name]);
                                        }
                                        // The head is written and saved even if the line
                                        // recalculation failed. The line table is written again
                                        // right after only when the earlier steps succeeded.
                                        if (list_converter.update_datatable_from_sales_head_list(_head_datalist, _ds_head, _head_table_name, 0))
                                        {
                                            _ds_head.AcceptChanges();
                                            SaveHeader(dbconn, 0);
                                        }
                                        if (_saved_successfull)
                                        {
                                            _saved_successfull = list_converter.set_datatable_from_sales_line_list(_line_datalist, _ds_lines.Tables[_line_table_name]);
                                        }
                                        if (_saved_successfull)
                                        {                                            
                                            // If the line steps failed, head totals are not
                                            // recomputed and _updated_header_row keeps its initial
                                            // true, so _head_list is still refreshed from the head
                                            // table.
                                            _updated_header_row = BookingFuncs.calc_head_totals(dbconn.cn, _head_datalist, _line_datalist, _ds_head.Tables[_head_table_name]);
                                        }
                                        if (_updated_header_row)
                                        {
                                            // Later steps read discount, status, customer,
                                            // currency and exchange rate from _head_list, so it is
                                            // rebuilt here from the head table just written.
                                            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                                        }
                                        if (_saved_successfull)
                                        {
                                            // The head's bottom discount percent is handed to the
                                            // inventory step for every line; it stays 0 when
                                            // BundRabatPct has no value.
                                            decimal _onlyget_rabatpct = 0.00m;
                                            if (_head_list[0].BundRabatPct.HasValue)
                                            {
                                                decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _onlyget_rabatpct);
                                            }
                                            // Rows are stored last to first, each by its id
                                            // column. _line_datalist is indexed with the same i2,
                                            // so this relies on the list and the table rows having
                                            // the same order and count.
                                            for (int i2 = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i2 >= 0; i2--)
                                            {
                                                _runWaitForm.SetLoaderText($"Gemmer - [ Behandler Linje {i2 + 1}/{_ds_lines.Tables[_line_table_name].Rows.Count}]..");
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i2, 1, true, "id", dbconn.cn);
                                                string _itemno = _line_datalist[i2].VareNr;
                                                _identification_id = 0;
                                                if (_line_datalist[i2].identification_id.HasValue)
                                                {
                                                    long.TryParse(_line_datalist[i2].identification_id.ToString(), out _identification_id);
                                                }
                                                // Inventory transactions are rebuilt only for lines
                                                // with a positive identification_id and a non-empty
                                                // item number. The existing transactions are fetched
                                                // by that id, and the id is passed by ref so the
                                                // call can update it.
                                                if (_identification_id > 0 && _itemno != "")
                                                {
                                                    _dt_inven_transact = new DataTable();
                                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(dbconn.da, _identification_id);
                                                    // If the head status does not parse, 0 is passed as
                                                    // the status.
                                                    int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out int _head_status);
                                                    InventoryFunctions.inven_transactions_from_order_lines_TA(_ds_lines.Tables[_line_table_name].Rows[i2], _dt_inven_transact, false, this_order_processing, null, _head_status, _onlyget_rabatpct, ref _identification_id, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, _head_list[0].Kurs.Value, 0, dbconn.da, dbconn.cn);
                                                }
                                            }                                            
                                        }
                                        if (!eMgrSetting.AllEventsEnabled)
                                        { eMgrSetting.AllEventsEnabled = true; }
                                        // Once the saves are done, the grid is rebuilt from the
                                        // database rather than from the in-memory tables: a new
                                        // BindingSource and DataSet are bound to lines reloaded by
                                        // the head id.
                                        _bs_lines = new BindingSource();
                                        _ds_lines = new DataSet();
                                        GridLines.DataSource = null;
                                        _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, dbconn.da);
                                        // A head id of 0 means the head is not yet stored, so any
                                        // loaded rows are cleared and the grid shows no lines.
                                        if (_head_list[0].id == 0) { _dt_lines.Rows.Clear(); }
                                        _ds_lines.Tables.Add(_dt_lines);
                                        _ds_lines.AcceptChanges();
                                        _bs_lines.DataSource = _ds_lines;
                                        _bs_lines.DataMember = _line_table_name;
                                        GridLines.SetDataBinding(_bs_lines, "");
                                        // Looks for the line remembered before the update by
                                        // comparing LinieNr as text. With no remembered line (0)
                                        // and no line numbered 0, the fallback to the last row
                                        // below is used.
                                        UltraGridRow _find_row = GridLines.Rows.Where(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString()).FirstOrDefault();
                                        if (_find_row != null)
                                        {
                                            // A matching row that is filtered out gets no
                                            // activation, and the fallback below is not taken
                                            // either, so no row is activated.
                                            if (!_find_row.IsFilteredOut)
                                            {
                                                _find_row.Activate();
                                                GridLines.ActiveRow.Selected = true;
                                                ScrollRowToMiddle(GridLines.ActiveRow);
                                                // The cell that receives edit mode follows the
                                                // settings in order: delivery date if enabled, else
                                                // line type if enabled, else item number.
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
                                            // The fallback activates and selects a cell in the
                                            // last row but, unlike the branch above, does not
                                            // enter edit mode or scroll.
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
                                    else if (list_converter.update_datatable_from_sales_head_list(_head_datalist, _ds_head, _head_table_name, 0))
                                    {
                                        // Reached when the order has lines but none was changed:
                                        // only the head with its new code and rate is written back
                                        // and saved.
                                        _ds_head.AcceptChanges();
                                        SaveHeader(dbconn, 0);
                                    }
                                    _runWaitForm.SetLoaderText($"Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                }
                            }
                            else
                            {
                                // Head-only path for orders without lines: the same code and rate
                                // rules as above, then the head is written back and saved, with no
                                // recalculation and no wait form.
                                using (db_conn dbconn = new db_conn(this.Name))
                                {
                                    int _vat_code_one_int = _vat_code_id;
                                    _head_datalist[0].tax_code = _vat_code_id;
                                    decimal _vat_rate = 0.00m;
                                    if (_vat_code_one_int > 0)
                                    {
                                        tax_code _taxc = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();
                                        if (_taxc != null)
                                        {
                                            _head_datalist[0].tax_code = _vat_code_one_int;
                                            decimal.TryParse(Convert.ToString(_taxc.vat_rate), out _vat_rate);
                                            string _vat_import_offset_account = "";
                                            if (_taxc.vat_import_offset_account != null)
                                            {
                                                _vat_import_offset_account = _taxc.vat_import_offset_account;
                                            }
                                            if (_vat_import_offset_account != "")
                                            {
                                                _head_datalist[0].MomsPct = 0.00m;
                                            }
                                            else
                                            {
                                                _head_datalist[0].MomsPct = _vat_rate;
                                            }
                                        }
                                    }
                                    if (list_converter.update_datatable_from_sales_head_list(_head_datalist, _ds_head, _head_table_name, 0))
                                    {
                                        _ds_head.AcceptChanges();
                                        SaveHeader(dbconn, 0);
                                    }
                                }
                            }
                        }
                    }
                    else 
                    {
                        // On No, the previous code is restored without re-entering this handler.
                        // Focus moves to tbAlfa3 and back before the handler is attached again.
                        cb_vat_code.AfterCloseUp -= cb_vat_code_AfterCloseUp;
                        cb_vat_code.Value = _vat_code_old;
                        tbAlfa3.Focus();
                        cb_vat_code.Focus();
                        cb_vat_code.AfterCloseUp += cb_vat_code_AfterCloseUp;
                    }
                }
            }            
        }
        /// <summary>
        /// Applies the shared grid override settings to the Line grid when its layout is
        /// initialized.
        /// </summary>
        private void Line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings(Line, true);
        }
    }
}
