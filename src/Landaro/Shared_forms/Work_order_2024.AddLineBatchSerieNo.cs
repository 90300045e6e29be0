/*
 * Records the batch and serial numbers picked for a work-order line, writes them to the inventory
 * serial-number store, and also sets up two grid layouts and product auto-complete.
 * AddLineBatchSerieNo copies the picker form's choices into CurrentWo_TmpLine and the active grid
 * row, and may delete the line's earlier temporary records. It then replays the form's chosen and
 * removed lists through the data-layer calls inside one tracked transaction. If nothing failed, it
 * saves the work order and updates the matching inventory transaction. GridLines_AfterCellUpdate
 * is detached while that runs, so the edits do not re-enter the cell-update handler.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

#endregion

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024
    {
        /// <summary>
        /// Takes the lists gathered by the picker form and the line's previous batch and serial
        /// values, and pushes the choices into the line, the grid and the database. The order is
        /// fixed: set the line values, delete the old temporary records, run the transactional
        /// writes, then reload. Each database step after the delete runs only while isOk is true,
        /// so the first failed call stops the rest and causes a rollback.
        /// </summary>
        private void AddLineBatchSerieNo(batch_serie_no_choose_form _batch_serie_no_choose_form, int _current_line_id,
            string _batch_no_before, string _serie_no_before)
        {
            #region check batch

            // Both values start empty, so a line with no chosen batch or serial stores empty
            // strings rather than null.
            var batch_no = "";
            var serie_no = "";

            // A batch number is stored only when exactly one batch was chosen. With zero or two or
            // more batches, batch_no stays empty, although every chosen batch is still written to
            // the database further down.
            if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() == 1)
            {
                batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[0].batch_no;
            }

            // Serial numbers are gathered into a list and joined by serie_no_list_to_string. The
            // joined value is stored only if at least one of them is non-empty.
            if (_batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
            {
                var list_serie = new System.Collections.Generic.List<string>();
                foreach (var item in _batch_serie_no_choose_form.list_serie_no_choosed_to_line)
                {
                    // Blank serial entries are skipped, so three chosen rows with serials "A", ""
                    // and "B" put only "A" and "B" into the list.
                    if (item.serie_number != "") list_serie.Add(item.serie_number);
                }

                if (list_serie.Count() > 0)
                    serie_no = module_functions.serie_no_list_to_string(list_serie);
            }

            // The in-memory line is updated before the grid, so SetLineBatchSerieNo and the later
            // save both read the new values.
            CurrentWo_TmpLine.batch_number = batch_no;
            CurrentWo_TmpLine.serial_number = serie_no;

            // The grid cells are written only when a row is active. With no active row, only
            // CurrentWo_TmpLine carries the new values.
            if (GridLines.ActiveRow != null)
            {
                GridLines.ActiveRow.Cells["serial_number"].Value = serie_no;
                GridLines.ActiveRow.Cells["batch_number"].Value = batch_no;

                // Called after both cells are filled, so it sees the serial and batch values that
                // were just set.
                SetLineBatchSerieNo(GridLines.ActiveRow);
            }

            // The count summary appears only on one named machine or when
            // GlobalVar.MasterInfo.MasterStatus is true. On every other machine this block does
            // nothing, and the writes below are not affected.
            if (Environment.MachineName.ToLower() == "DESKTOP-DEV01".ToLower() ||
                GlobalVar.MasterInfo.MasterStatus)
            {
                LandaroMessageBox.Show(
                    $"Batch...............: {_batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count()}" +
                    $"\nBatch remove........: {_batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count()}" +
                    $"\n\nBatch_more..........: {_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count()}" +
                    $"\nBatch_more remove...: {_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count()}" +
                    $"\n\nSerie...............: {_batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count()}" +
                    $"\nSerie remove........: {_batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count()}",
                    "Gemme!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            #endregion

            #region remove batch from list

            // The old temporary records for the line are deleted only if the line already had a
            // batch or a serial number. This delete runs on its own connection before the tracked
            // transaction starts, so a later rollback does not restore them.
            if (_batch_no_before != "" || _serie_no_before != "")
                using (var con = new Landaro.DAL.db_conn(Name))
                {
                    string query_bilag_nr_and_line_id = CurrentWo_TmpHeader.BilagsNr + "|" + _current_line_id;
                    var id = CurrentWo_TmpHeader.Id;

                    // The header Id is passed alongside the composite key. Both come from
                    // CurrentWo_TmpHeader, so the header has to be loaded before this method is
                    // called.
                    Landaro.DAL.db_batch_serie_func
                        .delete_inven_serie_no_tmp(query_bilag_nr_and_line_id, id, con.da);
                }

            #endregion

            #region Transaction create batch serie no

            // Starts true, so if every list is empty the commit still runs and the reload section
            // follows.
            var isOk = true;

            #region check antal

            // A negative quantity skips the whole transactional write and the in-stock-date call.
            // isOk stays true, so the save and reload below still run. A quantity of zero takes
            // the else branch.
            if (CurrentWo_TmpLine.Antal < 0)
            {
                isOk = true;
            }
            else
            {
                try
                {
                    // Opens the tracked transaction. The _TA calls below take no connection
                    // argument and all run between this call and the commit or rollback at the end
                    // of the try block.
                    SqlTracking.StartTrackingOpen();

                    #region create removed batch serie no

                    // Removed batches are written back first, so their records are updated before
                    // the new choices are created.
                    if (isOk && _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count() > 0)
                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count();
                             i++)
                        {
                            // Purchase and invoice dates are cleared on each removed item before
                            // it is written back with update_inven_serie_no_TA.
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].invoice_date = null;

                            // Any failed update sets isOk to false and breaks out of the loop. The
                            // isOk guards on the later blocks then skip all remaining writes.
                            if (isOk &&
                                !Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i]))
                            {
                                isOk = false;
                                break;
                            }
                        }

                    #endregion

                    #region create removed batch more serie no

                    // Same handling as the removed batches, applied to the form's second batch
                    // list ("more"), and still before any create.
                    if (isOk && _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                        for (var i = 0;
                             i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                        {
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].purch_date =
                                null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].invoice_date =
                                null;

                            if (isOk &&
                                !Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i]))
                            {
                                isOk = false;
                                break;
                            }
                        }

                    #endregion

                    #region create batch serie no

                    // Each chosen batch gets a new record built from the chosen item, followed by
                    // an update of the item itself unless it belongs to a sales order.
                    if (isOk && _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() > 0)
                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count(); i++)
                        {
                            // Reset for each item. It decides below whether the item's sales link
                            // is cleared after the insert.
                            var trans_is_sales_order = false;

                            #region update batch

                            // The dates are cleared before obj_insert is built. Because obj_insert
                            // copies invoice_date and purch_date from this item, the new record is
                            // created with null dates.
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date = null;

                            //Insert_inventory_transaction
                            Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities obj_insert =
                                new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities()
                                {
                                    batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].batch_no,
                                    Company = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].Company,
                                    creditor_no =
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].creditor_no,
                                    debitor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no,
                                    id = 0,
                                    invoice_date =
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date,
                                    invoice_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].id,
                                    invoice_no =
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_no,
                                    item_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].item_no,
                                    line_module = 5
                                };
                            // A null line_module counts as 5. So null and 5 both give module 5,
                            // and only an explicit 6 produces a module-6 record and marks the item
                            // as a sales order.
                            if ((_batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_module ?? 5) == 6)
                            {
                                obj_insert.line_module = 6;
                                trans_is_sales_order = true;
                            }
                            else
                            {
                                obj_insert.line_module = 5;
                            }

                            // The remaining fields are copied unchanged from the chosen item. id
                            // was set to 0 above and invoice_id takes the item's own id, so the
                            // new record points back to the item it came from.
                            obj_insert.line_type = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .line_type;
                            obj_insert.mps_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .mps_date;
                            obj_insert.mps_id =
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_id;
                            obj_insert.mps_no =
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_no;
                            obj_insert.mps_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .mps_quantity;
                            obj_insert.purch_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .purch_date;
                            obj_insert.purch_id =
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_id;
                            obj_insert.purch_no =
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_no;
                            obj_insert.purch_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .purch_quantity;
                            obj_insert.rest_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .rest_quantity;
                            obj_insert.sales_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .sales_id;
                            obj_insert.sales_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .sales_quantity;
                            obj_insert.serie_number = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]
                                .serie_number;
                            obj_insert.trans_akt =
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].trans_akt;

                            // Creates the new record. A failure breaks out of the loop before the
                            // item's own update is attempted.
                            if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(obj_insert))
                            {
                                isOk = false;
                                break;
                            }

                            #endregion

                            #region Update batch

                            // For items that are not module 6, the sales id is set to 0 and the
                            // debtor number to "" before the update. Module-6 items keep both
                            // values and are not updated.
                            if (isOk && !trans_is_sales_order)
                            {
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id = 0;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no = "";

                                if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]))
                                {
                                    isOk = false;
                                    break;
                                }
                            }

                            #endregion
                        }

                    #endregion

                    #region create batch more serie no

                    // The "more" batch list is treated like the chosen batches, except that
                    // line_module is always 5. Every item in it has its sales id and debtor number
                    // cleared after its insert.
                    if (isOk && _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count() > 0)
                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count(); i++)
                        {
                            #region update batch

                            // Cleared before the copy, so the new record again receives null
                            // purchase and invoice dates.
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                            // The record is built from the item's fields. invoice_id takes the
                            // item's id, and line_module is 5 whatever the item's own module is.
                            var obj_insert = new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities
                            {
                                batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].batch_no,
                                Company = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].Company,
                                creditor_no =
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].creditor_no,
                                debitor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].debitor_no,
                                id = 0,
                                invoice_date =
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_date,
                                invoice_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].id,
                                invoice_no =
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_no,
                                item_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].item_no,
                                line_module = 5,
                                line_type = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .line_type,
                                mps_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_date,
                                mps_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_id,
                                mps_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_no,
                                mps_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .mps_quantity,
                                purch_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .purch_date,
                                purch_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_id,
                                purch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_no,
                                purch_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .purch_quantity,
                                rest_quantity =
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].rest_quantity,
                                sales_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_id,
                                sales_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .sales_quantity,
                                serie_number = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .serie_number,
                                trans_akt = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]
                                    .trans_akt
                            };

                            // On a successful insert, the else branch updates the source item. On
                            // failure the loop stops with isOk false.
                            if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(obj_insert))
                            {
                                isOk = false;
                                break;
                            }
                            else
                            {
                                // isOk is necessarily true here, because the loop only runs when
                                // isOk is true and every failure breaks out straight away.
                                if (isOk)
                                {
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                    _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].debitor_no = "";

                                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]))
                                    {
                                        isOk = false;
                                        break;
                                    }
                                }
                            }

                            #endregion
                        }

                    #endregion

                    #region create removed serie no

                    // Removed serial numbers are written back after all batch work and before the
                    // chosen serial numbers are created.
                    if (isOk && _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count() > 0)
                        for (var i = 0;
                             i < _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count(); i++)
                        {
                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].invoice_date = null;

                            // No isOk test inside the loop is needed, because the loop is entered
                            // only while isOk is true and a failure breaks out at once.
                            if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                    _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i]))
                            {
                                isOk = false;
                                break;
                            }
                        }

                    #endregion

                    #region create serie no

                    // Chosen serial numbers follow the same insert-then-update pattern as the
                    // chosen batches, with the same module-6 rule.
                    if (isOk && _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                        for (var i = 0; i < _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count(); i++)
                        {
                            var trans_is_sales_order = false;

                            #region update batch

                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date = null;
                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date = null;

                            Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities obj_insert =
                                new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities()
                                {
                                    batch_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].batch_no,
                                    Company = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].Company,
                                    creditor_no =
                                        _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].creditor_no,
                                    debitor_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no,
                                    id = 0,
                                    invoice_date =
                                        _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date,
                                    invoice_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].id,
                                    invoice_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                        .invoice_no,
                                    item_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].item_no
                                };
                            // As with batches, a null line_module counts as 5. An item with
                            // line_module 6 is written with module 6 and keeps its sales id and
                            // debtor number.
                            if ((_batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_module ?? 5) == 6)
                            {
                                obj_insert.line_module = 6;
                                trans_is_sales_order = true;
                            }
                            else
                            {
                                obj_insert.line_module = 5;
                            }

                            obj_insert.line_type = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .line_type;
                            obj_insert.mps_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .mps_date;
                            obj_insert.mps_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_id;
                            obj_insert.mps_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_no;
                            obj_insert.mps_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .mps_quantity;
                            obj_insert.purch_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .purch_date;
                            obj_insert.purch_id =
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_id;
                            obj_insert.purch_no =
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_no;
                            obj_insert.purch_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .purch_quantity;
                            obj_insert.rest_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .rest_quantity;
                            obj_insert.sales_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .sales_id;
                            obj_insert.sales_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .sales_quantity;
                            obj_insert.serie_number = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]
                                .serie_number;
                            obj_insert.trans_akt =
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].trans_akt;

                            // A failed insert stops the loop before the item's own update.
                            if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(obj_insert))
                            {
                                isOk = false;
                                break;
                            }

                            #endregion

                            #region update batch

                            // Clears the sales link and writes the item back only for items that
                            // are not module 6.
                            if (isOk && !trans_is_sales_order)
                            {
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id = 0;
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no = "";

                                if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(
                                        _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]))
                                {
                                    isOk = false;
                                    break;
                                }
                            }

                            #endregion
                        }

                    #endregion

                    // All or none: one failed call anywhere above rolls back every write made
                    // since StartTrackingOpen.
                    if (isOk)
                        SqlTracking.CommitTransAction();
                    else
                        SqlTracking.RollBackTracking();
                }
                catch (Exception ex)
                {
                    // An exception also rolls back and marks the operation failed, so the reload
                    // section below is skipped.
                    isOk = false;
                    SqlTracking.RollBackTracking();
                    LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Runs on a new connection after the try/catch, whether the transaction committed,
                // rolled back or threw, but only for non-negative quantities.
                using (var rs = new Landaro.DAL.db_conn(Name))
                {
                    Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(rs.da, rs.cn);
                }
            }

            #endregion

            #endregion

            #region reload

            // Saving and syncing the inventory transaction happen only when the database writes
            // succeeded or were skipped for a negative quantity.
            if (isOk)
            {
                using (var con = new Landaro.DAL.db_conn(Name))
                {
                    // Detaching the handler first keeps the save and grid updates from firing
                    // GridLines_AfterCellUpdate.
                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;

                    try
                    {
                        // The work order is saved before the inventory transaction update, and
                        // that update uses the line values set at the top of this method.
                        SaveWorkOrderContext();

                        #region Check transaction batch and serie no up to date

                        // Stays 0 when identification_id is null or does not parse, and 0 skips
                        // the update.
                        long transactions_id = 0;

                        // identification_id is converted through its string form, so "123" gives
                        // 123, while a value such as "abc" fails TryParse and leaves 0.
                        if (CurrentWo_TmpLine.identification_id != null)
                            long.TryParse(
                                CurrentWo_TmpLine.identification_id.ToString(),
                                out transactions_id);

                        if (transactions_id > 0)
                        {
                            // Copies the line's final serial_number and batch_number onto the
                            // inventory transaction with that identification id. When several
                            // batches were chosen, batch_number is the empty string set at the
                            // top.
                            Landaro.DAL.db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(
                                transactions_id, CurrentWo_TmpLine.serial_number,
                                CurrentWo_TmpLine.batch_number, con.cn);
                        }

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Removing before adding leaves exactly one subscription, even if the handler
                    // was already attached.
                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                    GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                }
            }

            #endregion
        }

        /// <summary>
        /// Sets up the delivery-method dropdown so that only the delivery name column is shown and
        /// a click selects a whole row.
        /// </summary>
        private void Cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Tracks the visible position. Only one column is placed, so it ends at 1.
            int count_pos = 0;
            cb_delivery.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first, so any column the data source adds stays hidden unless
            // it is made visible below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // Assigned on each pass, so after the loop GridFilter.@default holds the band's
                // last column.
                GridFilter.@default = band.Columns[i];
            }

            #region delevery_name

            // The delivery name column takes visible position 1, with a fixed width of 150 and
            // left-aligned text.
            count_pos += 1;
            band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band.Columns["delevery_name"].Width = 150;
            band.Columns["delevery_name"].Header.VisiblePosition =
                count_pos;
            band.Columns["delevery_name"].Hidden = false;
            band.Columns["delevery_name"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            #endregion

            
            // Single row selection plus row-select on click means a click picks one delivery
            // method rather than editing a cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction =
                Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Runs the product line search when the product assistant goes idle, unless a Tab or Enter
        /// key press has been flagged or auto-complete is turned off in the sales settings.
        /// </summary>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            { 
                // Both conditions are read on the thread that raised the event, before the search
                // is marshalled.
                if (TabEnterReturn_pressed == false && Landaro.Parameters.sales_settings.sales_product_lines_auto_complete)
                {
                    // Invoke runs the search on the form's UI thread, which the grid and controls
                    // it touches require. Invoke blocks until the search returns.
                    this.Invoke(new Action(() =>
                    {
                        Landaro.Functions.Search.LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.Value1);
                    }));
                }
            }
            catch (Exception ex)
            {
               var tst = ex.Message;
            }
        }

        /// <summary>
        /// Forwards layout setup to ProductsOnLines_InitializeLayout only while the lines grid has
        /// both an active row and an active cell. Otherwise the dropdown keeps its default layout.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null) ProductsOnLines_InitializeLayout(e);
        }
    }
}
