/*
 * Applies the batch and serial numbers picked in a batch/serial chooser to the current work-order
 * line, and sets up two grid layouts and a product auto-complete hook for the same form.
 * AddLineBatchSerieNo first writes the summary numbers into the in-memory line and the active grid
 * row. It then clears any temporary serial rows the line had before and writes the removed and
 * chosen batch/serial records inside one tracked transaction that is committed only if every write
 * succeeds. Only after a successful commit, or when the line quantity is negative, does it save
 * the work order and copy the numbers onto the linked inventory transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the chooser after it has closed, the id of the line being edited, and the batch
        /// and serial numbers the line had before, so it can tell whether old temporary rows must
        /// be deleted; the local result flag decides whether the final save runs.
        /// </summary>
        private void AddLineBatchSerieNo(batch_serie_no_choose_form _batch_serie_no_choose_form, int _current_line_id, string _batch_no_before, string _serie_no_before)
        {
            // Both summary values default to empty strings, which is what the line and grid
            // receive when nothing usable was chosen.
            string _serie_no = "";
            string _batch_no = "";

            // A batch number is stored on the line only when exactly one batch was chosen; with
            // zero or with two or more chosen batches, for example three, the line keeps an empty
            // batch number.
            if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() == 1)
            {
                _batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[0].batch_no;
            }

            // All chosen serials are joined into one string for the line, unlike batches, which
            // are kept only when there is a single one.
            if (_batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
            {
                var list_serie_no = new List<string>();
                foreach (var serie in _batch_serie_no_choose_form.list_serie_no_choosed_to_line)
                {
                    // Entries with an empty serial number are left out; if every entry is empty,
                    // list_serie_no stays empty and _serie_no remains "".
                    if (serie.serie_number != "")
                    {
                        list_serie_no.Add(serie.serie_number);
                    }
                }

                if (list_serie_no.Count() > 0)
                    _serie_no = module_functions.serie_no_list_to_string(list_serie_no);
            }

            // The in-memory line is updated before the grid so both hold the same values when the
            // save further down reads CurrentWo_TmpLine.
            CurrentWo_TmpLine.batch_number = _batch_no;
            CurrentWo_TmpLine.serial_number = _serie_no;

            // Without an active row the grid is left untouched and only the in-memory line carries
            // the new numbers.
            if (GridLines.ActiveRow != null)
            {
                GridLines.ActiveRow.Cells["serial_number"].Value = _serie_no;
                GridLines.ActiveRow.Cells["batch_number"].Value = _batch_no;
                SetLineBatchSerieNo(GridLines.ActiveRow);
            }

            // A diagnostic box with the size of each chooser list is shown when the machine name
            // matches this value, compared case-insensitively, or when the master status flag is
            // set; other users never see it.
            if (Environment.MachineName.ToLower() == "DESKTOP-WORKSTATION1".ToLower() || GlobalVar.MasterInfo.MasterStatus)
            {
                LandaroMessageBox.Show("Batch...............: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count().ToString() +
                    "\nBatch remove........: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count().ToString() +
                    "\n\nBatch_more..........: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count().ToString() +
                    "\nBatch_more remove...: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count().ToString() +
                    "\n\nSerie...............: " + _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count().ToString() +
                    "\nSerie remove........: " + _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count().ToString(), "Gemme!"
                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Runs only when the line already had a batch or serial number, so a first-time pick
            // does not issue the delete.
            if (_batch_no_before != "" || _serie_no_before != "")
            {
                using (db_conn cn = new db_conn(Name))
                {
                    string tekst = CurrentWo_TmpHeader.BilagsNr.ToString() + "|" + _current_line_id.ToString();
                    int ordre_header_id = CurrentWo_TmpHeader.Id;

                    var return_DataTable = new DataTable();
                    // The delete uses its own connection and runs before the tracked transaction
                    // starts, so it is not undone if the later writes are rolled back.
                    db_batch_serie_func.delete_inven_serie_no_tmp(tekst, ordre_header_id, cn.da);

                }
            }

            // result stays true unless a database write fails or throws, and only a true result
            // lets the work order be saved at the end.
            bool result = true;

            // For a negative quantity none of the chooser lists are written to the database and
            // the method goes straight on to the save with result still true.
            if (CurrentWo_TmpLine.Antal < 0)
            {
                result = true;
            }
            else
            {
                try
                {
                    // Tracking is opened before any write so that every create and update below
                    // can be committed together or rolled back together at the end of the try
                    // block.
                    SqlTracking.StartTrackingOpen();
                    // Each block below is guarded by result, so after the first failed write the
                    // remaining lists are skipped and the whole set is rolled back.
                    if (result && _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count() > 0)
                    {
                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count(); i++)
                        {
                            // Purchase and invoice dates are cleared on each removed batch record
                            // before it is written back, and the loop stops at the first update
                            // that returns false.
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].invoice_date = null;

                            if (result && !db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i]))
                            {
                                result = false;
                                break;
                            }
                        }
                    }

                    // The removed entries of the extra batch list are handled exactly like the
                    // removed batches above, with both dates cleared before the update.
                    if (result && _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                    {
                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                        {
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;

                            if (result && !db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i]))
                            {
                                result = false;
                                break;
                            }
                        }
                    }

                    // For each chosen batch a new record is created for this line and the source
                    // record is then updated; the order matters because the new record copies
                    // sales_id and debitor_no before they are reset on the source.
                    if (result && _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() > 0)
                    {

                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count(); i++)
                        {
                            var is_sales_line = false;
                            // The dates are nulled on the source first, so the new record also
                            // receives null invoice_date and purch_date when they are copied
                            // below.
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date = null;

                            // id 0 makes this a new record, and invoice_id takes the source
                            // record's id, which links the new row back to the one it was derived
                            // from.
                            inven_serie_no_Enities inv_ser_batch_Enities = new inven_serie_no_Enities()
                            {
                                batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].batch_no,
                                Company = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].Company,
                                creditor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].creditor_no,
                                debitor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no,
                                id = 0,
                                invoice_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date,
                                invoice_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].id,
                                invoice_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_no,
                                item_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].item_no,
                                line_module = 5,
                            };

                            // A source with line_module 6 keeps 6 and is marked as a sales line;
                            // any other value, for example 3, is written as 5.
                            if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_module == 6)
                            {
                                inv_ser_batch_Enities.line_module = 6;
                                is_sales_line = true;
                            }
                            else
                                inv_ser_batch_Enities.line_module = 5;

                            inv_ser_batch_Enities.line_type = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_type;
                            inv_ser_batch_Enities.mps_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_date;
                            inv_ser_batch_Enities.mps_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_id;
                            inv_ser_batch_Enities.mps_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_no;
                            inv_ser_batch_Enities.mps_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_quantity;
                            inv_ser_batch_Enities.purch_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date;
                            inv_ser_batch_Enities.purch_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_id;
                            inv_ser_batch_Enities.purch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_no;
                            inv_ser_batch_Enities.purch_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_quantity;
                            inv_ser_batch_Enities.rest_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].rest_quantity;
                            inv_ser_batch_Enities.sales_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id;
                            inv_ser_batch_Enities.sales_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_quantity;
                            inv_ser_batch_Enities.serie_number = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].serie_number;
                            inv_ser_batch_Enities.trans_akt = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].trans_akt;

                            // A failed create stops the loop before the source is updated, so the
                            // source keeps its sales_id and debitor_no in memory, and the
                            // transaction is rolled back.
                            if (!db_batch_serie_func.create_inven_serie_no_TA(inv_ser_batch_Enities))
                            {
                                result = false;
                                break;
                            }

                            // Only sources that are not sales lines have sales_id set to 0 and
                            // debitor_no cleared and written back; a source with line_module 6 is
                            // not updated at all.
                            if (result && !is_sales_line)
                            {
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id = 0;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no = "";

                                if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]))
                                {
                                    result = false;
                                    break;
                                }
                            }


                        }
                    }

                    // The extra batch list always produces records with line_module 5, and every
                    // source in it has its sales reference cleared afterwards, with no check for
                    // sales lines.
                    if (result && _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count() > 0)
                    {
                        for (var i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count(); i++)
                        {
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_date = null;
                            _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                            // The new record is built inline with the same field mapping as the
                            // chosen batches, including id 0 and invoice_id taken from the source
                            // id.
                            if (!db_batch_serie_func.create_inven_serie_no_TA(new inven_serie_no_Enities()
                            {
                                batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].batch_no,
                                Company = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].Company,
                                creditor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].creditor_no,
                                debitor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].debitor_no,
                                id = 0,
                                invoice_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_date,
                                invoice_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].id,
                                invoice_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_no,
                                item_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].item_no,
                                line_module = 5,
                                line_type = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].line_type,
                                mps_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_date,
                                mps_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_id,
                                mps_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_no,
                                mps_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_quantity,
                                purch_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_date,
                                purch_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_id,
                                purch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_no,
                                purch_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_quantity,
                                rest_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].rest_quantity,
                                sales_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_id,
                                sales_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_quantity,
                                serie_number = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].serie_number,
                                trans_akt = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].trans_akt,
                            }))
                            {
                                result = false;
                                break;
                            }

                            // result is necessarily true here, because a failed create leaves the
                            // loop through the break above.
                            if (result)
                            {
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].debitor_no = "";

                                if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]))
                                {
                                    result = false;
                                    break;
                                }
                            }

                        }
                    }

                    // Removed serial records get the same treatment as removed batches: dates
                    // cleared, then updated, with the loop stopping at the first failure.
                    if (result && _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count() > 0)
                    {
                        for (var i = 0; i < _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count(); i++)
                        {
                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].invoice_date = null;

                            if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i]))
                            {
                                result = false;
                                break;
                            }
                        }
                    }

                    // Chosen serials follow the same create-then-update pattern as chosen batches,
                    // including the line_module 6 rule that leaves sales-line sources unchanged.
                    if (result && _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                    {

                        for (var i = 0; i < _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count(); i++)
                        {
                            var is_sales_line = false;

                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date = null;
                            _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date = null;

                            // line_module is left out of the initializer here because the if/else
                            // below always sets it to either 6 or 5.
                            inven_serie_no_Enities inv_ser_batch_Enities = new inven_serie_no_Enities()
                            {
                                batch_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].batch_no,
                                Company = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].Company,
                                creditor_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].creditor_no,
                                debitor_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no,
                                id = 0,
                                invoice_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date,
                                invoice_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].id,
                                invoice_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_no,
                                item_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].item_no,
                            };

                            if (_batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_module == 6)
                            {
                                inv_ser_batch_Enities.line_module = 6;
                                is_sales_line = true;
                            }
                            else
                                inv_ser_batch_Enities.line_module = 5;

                            inv_ser_batch_Enities.line_type = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_type;
                            inv_ser_batch_Enities.mps_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_date;
                            inv_ser_batch_Enities.mps_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_id;
                            inv_ser_batch_Enities.mps_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_no;
                            inv_ser_batch_Enities.mps_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_quantity;
                            inv_ser_batch_Enities.purch_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date;
                            inv_ser_batch_Enities.purch_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_id;
                            inv_ser_batch_Enities.purch_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_no;
                            inv_ser_batch_Enities.purch_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_quantity;
                            inv_ser_batch_Enities.rest_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].rest_quantity;
                            inv_ser_batch_Enities.sales_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id;
                            inv_ser_batch_Enities.sales_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_quantity;
                            inv_ser_batch_Enities.serie_number = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].serie_number;
                            inv_ser_batch_Enities.trans_akt = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].trans_akt;

                            if (!db_batch_serie_func.create_inven_serie_no_TA(inv_ser_batch_Enities))
                            {
                                result = false;
                                break;
                            }

                            // As with batches, a non-sales source has its sales reference cleared
                            // and saved only after its new record was created successfully.
                            if (result && !is_sales_line)
                            {
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id = 0;
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no = "";

                                if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]))
                                {
                                    result = false;
                                    break;
                                }
                            }

                        }
                    }

                    // Commit happens only when every write in all six blocks succeeded; a single
                    // false return rolls back everything written since tracking was opened.
                    if (result)
                        SqlTracking.CommitTransAction();
                    else
                        SqlTracking.RollBackTracking();
                }
                catch (Exception ex)
                {
                    // Any exception thrown by a write or by the tracking calls rolls the
                    // transaction back and sets result to false, so the work order is not saved
                    // afterwards.
                    result = false;
                    SqlTracking.RollBackTracking();
                    LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // This call runs on a new connection after the commit or rollback, whichever
                // happened, including after an exception, because it sits outside the try block.
                using (var cn = new db_conn(Name))
                {
                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(cn.da, cn.cn);
                }
            }

            // Skipped when any write failed or threw, so the line keeps its new numbers in memory
            // and in the grid but the work order is not saved.
            if (result)
            {
                using (var da = new db_conn(Name))
                {
                    // The cell-update handler is detached while saving so that setting values here
                    // does not call it again. It is reattached below, even if the save throws,
                    // because the catch handles all exceptions.
                    GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;

                    try
                    {
                        // The work order is saved before the linked inventory transaction is
                        // updated, so if the save throws, the catch below shows the error and the
                        // transaction update is skipped.
                        SaveWorkOrderContext();

                        long identification_id = 0;

                        // identification_id is read through its text form, so a null value or text
                        // that does not parse as a long leaves it at 0 and skips the update below.
                        if (CurrentWo_TmpLine.identification_id != null)
                            long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);

                        // The linked inventory transaction receives the same serial and batch
                        // strings that were put on the line at the start of the method.
                        if (identification_id > 0)
                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id( identification_id, CurrentWo_TmpLine.serial_number,  CurrentWo_TmpLine.batch_number, da.cn);

                    }
                    catch (Exception ex)
                    {
                        // Errors from the save or the transaction update are only shown to the
                        // user; the method does not retry and does not change result.
                        LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                } //using

            }


        }

        private void GbDebinfoLev_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets up the delivery combo so that all columns are hidden first and then only the
        /// delivery name column is shown, placed at visible position 1 and left aligned, with one
        /// whole row selected per click.
        /// </summary>
        void Cb_delivery_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            cb_delivery.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            // Hiding every column first means any column the data source adds later stays hidden
            // unless it is named explicitly after this loop.
            for (int k = 0; k <= band.Columns.Count - 1; k++)
            {
                band.Columns[k].Hidden = true;
                GridFilter.@default = band.Columns[k];
            }

            // i is raised from 0 to 1 before being used as the visible position of the one shown
            // column.
            i = i + 1;
            band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band.Columns["delevery_name"].Width = 150;
            band.Columns["delevery_name"].Header.VisiblePosition = i;
            band.Columns["delevery_name"].Hidden = false;
            band.Columns["delevery_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


        }


        /// <summary>
        /// On idle, the line search runs only when Tab or Enter was not just pressed and
        /// auto-complete is turned on in the sales settings.
        /// </summary>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                // Invoke moves the search onto the form's UI thread, which the grid and search
                // controls require when the idle event is raised from another thread.
                if (!TabEnterReturn_pressed && sales_settings.sales_product_lines_auto_complete)
                    Invoke(new MethodInvoker(() => { LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.id); }));
            }
            catch (Exception ex)
            {
                // Exceptions from the check or the invoked search are caught and discarded here,
                // so auto-complete failures show nothing to the user.
                _ = ex.Message;
            }
        }

        /// <summary>
        /// The product combo on the lines grid gets its layout only when the grid has both an
        /// active row and an active cell; otherwise the layout event changes nothing.
        /// </summary>
        void CbProductsOnLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                this.ProductsOnLines_InitializeLayout(e);
            }

        }


    }
}
