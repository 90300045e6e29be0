/*
 * Lets a user pick batch and serial numbers for the current sales order line and saves the choice.
 * The click handler checks the licence and the state of `_line_list[0]`, then opens
 * `batch_serie_no_choose_form` as a modal dialog. It writes the chosen numbers back to the line.
 * Inside one `SqlTracking` transaction it releases the records that were removed, then creates
 * sales copies of the chosen ones through `create_sales_copy_of_serie_no`. If every write
 * succeeds, it pushes the line row from `_line_list` into `_ds_lines` and the database, and copies
 * the numbers onto the linked inventory transaction. A second handler counts temporary serie rows
 * for a fixed sales line id.
 */
#region Using Directives

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using infra = Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static Landaro.DAL.db_batch_serie_func;
using Row = Infragistics.Win.UltraWinGrid.UltraGridRow;
using ToolLib;
#endregion

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Sales order form.
    /// </summary>
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Reads and writes the form's shared state (`_line_list[0]`, `_head_list[0]`, `_bs_lines`,
        /// `_ds_lines`, `_line_table_name`, `_row_index` and the two item codes), so these must be
        /// loaded for the selected line before the button is used.
        /// </summary>
        private void show_batch_Click(object sender, EventArgs e)
        {

            if (LicenseUtils.BatchSerie)
            {
                // When `_line_list` is null or the first line's id is zero or below, the click
                // does nothing and shows no message.
                if (_line_list != null && _line_list[0].id > 0)
                {
                    string batch_no_start_value = "";
                    string serie_no_start_value = "";
                    string first_batch_no_to_register = "";
                    string first_serie_no_to_register = "";

                    // An empty `VareNr` skips all work and shows the message in the else branch
                    // below instead.
                    if (_line_list[0].VareNr != "")
                    {

                        // The position of the binding source's current row in the lines table is
                        // kept in `_row_index`, so the write-back after a successful save updates
                        // this same row.
                        DataRow cur_row = ((DataRowView)_bs_lines.Current).Row;

                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cur_row);

                        int item_id = _line_list[0].id;
                        int warehouse_code = _line_list[0].LagerKode.Value;

                        // When the line does not need batch or serial numbers, nothing further
                        // happens and the method leaves through the return below without a
                        // message.
                        if (Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.sales, _item_batch_no_code, _item_serie_no_code))
                        {
                            // The `first_*` copies keep the line's numbers from before the dialog.
                            // They decide later whether old temporary rows must be deleted, while
                            // the `*_start_value` variables are overwritten with the dialog
                            // result.
                            batch_no_start_value = _line_list[0].batch_number;
                            serie_no_start_value = _line_list[0].serial_number;
                            first_batch_no_to_register = batch_no_start_value;
                            first_serie_no_to_register = serie_no_start_value;
                            decimal line_qty = 0.00M;
                            if(_line_list[0].Antal != null)
                            {
                                // `Antal` is parsed through its string form. A failed parse leaves
                                // `line_qty` at 0, which leads to the zero-quantity message.
                                decimal.TryParse(_line_list[0].Antal.ToString(), out line_qty);
                            }
                            // Only a quantity of exactly zero is rejected here; negative
                            // quantities still open the dialog.
                            if (line_qty != 0.00M)
                            {

                                Landaro.Functions.batch_serie_no_choose_form batch_serie_no_choose_form = new Landaro.Functions.batch_serie_no_choose_form(MainModuls.Sales, _line_list[0].VareNr, _line_list[0].Betegnelse, line_qty, _head_list[0].id, item_id, _head_list[0].BilagsNr, batch_no_start_value, serie_no_start_value, _item_batch_no_code, _item_serie_no_code);

                                // Only an OK result saves anything. The closed-entry cleanup and
                                // the `Dispose` further down run on any result.
                                if (batch_serie_no_choose_form.ShowDialog() == DialogResult.OK)
                                {
                                    // The start values are cleared so the line takes only what the
                                    // dialog returns. For example, if the line had batch "B1" and
                                    // the user removes every batch, `batch_number` becomes "".
                                    batch_no_start_value = "";
                                    serie_no_start_value = "";
                                    // A batch number goes on the line only when exactly one batch
                                    // was chosen. With two or more, `batch_number` is set to "".
                                    if (batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() == 1)
                                    {
                                        batch_no_start_value = batch_serie_no_choose_form.list_batch_no_choosed_to_line[0].batch_no;
                                    }

                                    if (batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                                    {
                                        List<string> list_serie_no_to_string = new List<string>();

                                        foreach (var cur_serie_item in batch_serie_no_choose_form.list_serie_no_choosed_to_line)
                                        {
                                            // Entries with an empty `serie_number` are skipped. If
                                            // no entries are left, `serial_number` stays "".
                                            if (cur_serie_item.serie_number != "")
                                            {
                                                list_serie_no_to_string.Add(cur_serie_item.serie_number);
                                            }
                                        }
                                        if (list_serie_no_to_string.Count() > 0)
                                        {
                                            serie_no_start_value = Landaro.Functions.module_functions.serie_no_list_to_string(list_serie_no_to_string);
                                        }
                                    }

                                    // These values stay in `_line_list` even if the database
                                    // writes below fail, because only the DataTable and database
                                    // write-back depend on `all_ok`.
                                    _line_list[0].batch_number = batch_no_start_value;
                                    _line_list[0].serial_number = serie_no_start_value;

                                    if (GlobalVar.MasterInfo.MasterStatus)
                                    {
                                        // Shown only under a master login. It lists the sizes of
                                        // the six result lists and does not change the flow.
                                        LandaroMessageBox.Show("Batch...............: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count().ToString()
                                            + "\nBatch remove........: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count().ToString()
                                            + "\n\nBatch_more..........: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count().ToString()
                                            + "\nBatch_more remove...: " + batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count().ToString()
                                            + "\n\nSerie...............: " + batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count().ToString()
                                            + "\nSerie remove........: " + batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count().ToString(), "Gemme! (Masterlogin)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    // `all_ok` gates every later step. The first failed write sets
                                    // it false, and each later block then skips its work.
                                    bool all_ok = true;
                                    // Temporary rows are deleted only when the line had a batch or
                                    // serial number before the dialog opened.
                                    if (first_batch_no_to_register != "" || first_serie_no_to_register != "")
                                    {
                                        using (var scope = new db_conn(this.Name))
                                        {

                                            // The key joins the head's `BilagsNr` and the item id
                                            // with a pipe. For example, `BilagsNr` 1001 and item
                                            // id 57 give "1001|57".
                                            string identification_id = _head_list[0].BilagsNr.ToString() + "|" + item_id.ToString();

                                            DataTable dt_batch_serie_no_tmp = new DataTable();

                                            int _source_id_tmp = _head_list[0].id;

                                            // The deletion uses its own connection and runs
                                            // before, and outside, the tracking transaction, so a
                                            // later rollback does not restore these rows.
                                            db_batch_serie_func.delete_inven_serie_no_tmp(identification_id, _source_id_tmp, scope.da);

                                        }
                                    }

                                    // A negative quantity skips all tracking writes and leaves
                                    // all_ok true. The chosen numbers are still written to the
                                    // order line. A fractional quantity such as -0.5 also
                                    // counts as negative.
                                    if (_line_list[0].Antal.Value < 0)
                                    {
                                        all_ok = true;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The writes run in a fixed order: removed batches,
                                            // removed extra batches, chosen batches, chosen extra
                                            // batches, removed series, then chosen series. After a
                                            // failure the loop breaks and the guarded blocks that
                                            // follow are skipped.
                                            SqlTracking.StartTrackingOpen();

                                            var list_batch_removed = batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed;
                                            if (all_ok && list_batch_removed.Count() > 0)
                                            {
                                                for (int index = 0; index < list_batch_removed.Count(); index++)
                                                {
                                                    // Removed batch records are saved with both dates
                                                    // cleared; nothing else on them is changed here.
                                                    list_batch_removed[index].purch_date = null;
                                                    list_batch_removed[index].invoice_date = null;
                                                    if (all_ok && !db_batch_serie_func.update_inven_serie_no_TA(list_batch_removed[index]))
                                                    {
                                                        all_ok = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            // Removed extra batches get the same treatment as
                                            // removed batches.
                                            var list_batch_more_removed = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed;
                                            if (all_ok && list_batch_more_removed.Count() > 0)
                                            {
                                                for (int index = 0; index < list_batch_more_removed.Count(); index++)
                                                {
                                                    list_batch_more_removed[index].purch_date = null;
                                                    list_batch_more_removed[index].invoice_date = null;
                                                    if (all_ok && !db_batch_serie_func.update_inven_serie_no_TA(list_batch_more_removed[index]))
                                                    {
                                                        all_ok = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            var list_batch = batch_serie_no_choose_form.list_batch_no_choosed_to_line;
                                            if (all_ok && list_batch.Count() > 0)
                                            {
                                                for (int index = 0; index < list_batch.Count(); index++)
                                                {
                                                    var cur_serie_no = list_batch[index];
                                                    cur_serie_no.purch_date = null;
                                                    cur_serie_no.invoice_date = null;

                                                    // The copy is built after the dates were nulled, so
                                                    // it also carries null purchase and invoice dates.
                                                    // It also takes the source's `sales_id` and
                                                    // `debitor_no` before the source is cleared below.
                                                    inven_serie_no_Enities new_serie_no = create_sales_copy_of_serie_no(cur_serie_no);
                                                    // For a source with `line_module` 4, the copy keeps
                                                    // module 4 instead of the helper's 0, and the source
                                                    // record is left as it is.
                                                    bool is_line_module_4 = cur_serie_no.line_module == 4;
                                                    if (is_line_module_4)
                                                    {
                                                        new_serie_no.line_module = 4;
                                                    }

                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(new_serie_no))
                                                    {
                                                        all_ok = false;
                                                        break;
                                                    }
                                                    // Every other source is released by setting
                                                    // `sales_id` to 0 and `debitor_no` to "" and saving
                                                    // it, after its copy was created.
                                                    if (all_ok && !is_line_module_4)
                                                    {
                                                        cur_serie_no.sales_id = 0;
                                                        cur_serie_no.debitor_no = "";
                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(cur_serie_no))
                                                        {
                                                            all_ok = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // Extra batches have no `line_module` check. Their
                                            // copies always get `line_module` 0, and their sources
                                            // are always cleared and saved.
                                            var list_batch_more = batch_serie_no_choose_form.list_batch_no_choosed_to_line_more;
                                            if (all_ok && list_batch_more.Count() > 0)
                                            {
                                                for (int index = 0; index < list_batch_more.Count(); index++)
                                                {
                                                    var cur_serie_no = list_batch_more[index];
                                                    cur_serie_no.purch_date = null;
                                                    cur_serie_no.invoice_date = null;

                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(create_sales_copy_of_serie_no(cur_serie_no)))
                                                    {
                                                        all_ok = false;
                                                        break;
                                                    }
                                                    if (all_ok)
                                                    {
                                                        cur_serie_no.sales_id = 0;
                                                        cur_serie_no.debitor_no = "";
                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(cur_serie_no))
                                                        {
                                                            all_ok = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            var list_serie_removed = batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed;
                                            if (all_ok && list_serie_removed.Count() > 0)
                                            {
                                                for (int index = 0; index < list_serie_removed.Count(); index++)
                                                {
                                                    list_serie_removed[index].purch_date = null;
                                                    list_serie_removed[index].invoice_date = null;
                                                    // Unlike removed batches, removed serial records are
                                                    // also stamped with the current user as creator and
                                                    // modifier before they are saved.
                                                    list_serie_removed[index].c_by = GlobalVar._CurrentUserId;
                                                    list_serie_removed[index].m_by = GlobalVar._CurrentUserId;
                                                    if (!db_batch_serie_func.update_inven_serie_no_TA(list_serie_removed[index]))
                                                    {
                                                        all_ok = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            // Chosen serial numbers follow the same copy, module-4
                                            // and release rules as chosen batches.
                                            var list_serie = batch_serie_no_choose_form.list_serie_no_choosed_to_line;
                                            if (all_ok && list_serie.Count() > 0)
                                            {
                                                for (int index = 0; index < list_serie.Count(); index++)
                                                {
                                                    var cur_serie_no = list_serie[index];
                                                    cur_serie_no.purch_date = null;
                                                    cur_serie_no.invoice_date = null;

                                                    inven_serie_no_Enities new_serie_no = create_sales_copy_of_serie_no(cur_serie_no);
                                                    bool is_line_module_4 = cur_serie_no.line_module == 4;
                                                    if (is_line_module_4)
                                                    {
                                                        new_serie_no.line_module = 4;
                                                    }

                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(new_serie_no))
                                                    {
                                                        all_ok = false;
                                                        break;
                                                    }
                                                    if (all_ok && !is_line_module_4)
                                                    {
                                                        cur_serie_no.sales_id = 0;
                                                        cur_serie_no.debitor_no = "";
                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(cur_serie_no))
                                                        {
                                                            all_ok = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            // All the tracked writes are committed together, or
                                            // all of them are rolled back if any single write
                                            // returned false.
                                            if (all_ok)
                                            {
                                                SqlTracking.CommitTransAction();
                                            }
                                            else
                                            {
                                                SqlTracking.RollBackTracking();
                                            }
                                        }
                                        catch
                                        {
                                            // An exception in any write counts as failure, so the
                                            // transaction is rolled back and the line write-back
                                            // below is skipped.
                                            all_ok = false;
                                            SqlTracking.RollBackTracking();
                                        }

                                        using (var cnn = new db_conn(this.Name))
                                        {
                                            // Runs after both commit and rollback, on a new
                                            // connection outside the tracking transaction.
                                            db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(cnn.da, cnn.cn);
                                        }
                                    }

                                    // Reached with `all_ok` true after a successful commit, and
                                    // always for negative quantities, where no tracked writes ran.
                                    if (all_ok)
                                    {
                                        using (var cnn = new db_conn(this.Name))
                                        {
                                            // The grid's AfterCellUpdate handler is detached while
                                            // the line is written back, so updating the DataTable
                                            // from the line list does not fire it. It is attached
                                            // again in a finally, also when the update returns false
                                            // or throws.
                                            GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);
                                            try
                                            {
                                            // Copies `_line_list` into the DataTable row at
                                            // `_row_index`. When this returns false, nothing is
                                            // written to the database and the inventory
                                            // transaction is not touched.
                                            if (list_converter.update_datatable_from_sales_line_list<Landaro.Utilities.Enities.sales_line_class.sales_line_data>(_line_list, _ds_lines, _line_table_name, _row_index))
                                            {
                                                _ds_lines.AcceptChanges();

                                                DbFunctionsAll.DoUpdate_WOC( _ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", cnn.cn);

                                                long line_identification_id = 0;
                                                // `identification_id` may be null. It is parsed
                                                // through its string form, and a failed parse or a
                                                // value of 0 or below skips the transaction update.
                                                if (_line_list[0].identification_id!=null)
                                                {
                                                    long.TryParse(_line_list[0].identification_id.ToString(), out line_identification_id);
                                                }

                                                if (line_identification_id > 0)
                                                {
                                                    // The serial number is passed before the batch
                                                    // number.
                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(line_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, cnn.cn);
                                                }

                                            }
                                            }
                                            finally
                                            {
                                                GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);
                                            }
                                        }
                                    }
                                }

                                // Runs whatever the dialog returned. A single closed entry is
                                // deleted by its id, unless the dialog reports that the record was
                                // closed by another user.
                                if (!batch_serie_no_choose_form._closed_by_another_user)
                                {
                                    if(batch_serie_no_choose_form.list_inven_serie_no_closed.Count()==1)
                                    {
                                        using (var cnn = new db_conn(this.Name))
                                        {
                                            db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batch_serie_no_choose_form.list_inven_serie_no_closed[0].id, cnn.cn);
                                        }
                                    }                                        
                                }
                                // The dialog is disposed only after all its result lists have been
                                // read.
                                batch_serie_no_choose_form.Dispose();
                            }
                            else
                            {
                                // Shown when the line's quantity is exactly zero or cannot be
                                // parsed.
                                LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }

                        // Ends the handler once the line with a `VareNr` has been handled, whether
                        // or not it needed numbers.
                        return;
                    }
                    else
                    {
                        LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                // Without the batch/serial licence, only this message is shown.
                LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!",
                   "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds a new unsaved record (id 0) from `source`, copying most of its fields.
        /// `invoice_id` is set to the source's own id, which links the copy to the record it came
        /// from. `line_module` is reset to 0, and creator and modifier are set to the current user.
        /// The source is not changed, so any field cleared on it first (such as the dates) is
        /// copied as cleared.
        /// </summary>
        private inven_serie_no_Enities create_sales_copy_of_serie_no(inven_serie_no_Enities source)
        {
            return new inven_serie_no_Enities
            {
                batch_no = source.batch_no,
                Company = source.Company,
                creditor_no = source.creditor_no,
                debitor_no = source.debitor_no,
                id = 0,
                invoice_date = source.invoice_date,
                invoice_id = source.id,
                invoice_no = source.invoice_no,
                item_no = source.item_no,
                line_module = 0,
                line_type = source.line_type,
                mps_date = source.mps_date,
                mps_id = source.mps_id,
                mps_no = source.mps_no,
                mps_quantity = source.mps_quantity,
                purch_date = source.purch_date,
                purch_id = source.purch_id,
                purch_no = source.purch_no,
                purch_quantity = source.purch_quantity,
                rest_quantity = source.rest_quantity,
                sales_id = source.sales_id,
                sales_quantity = source.sales_quantity,
                serie_number = source.serie_number,
                trans_akt = source.trans_akt,
                c_by = GlobalVar._CurrentUserId,
                m_by = GlobalVar._CurrentUserId
            };
        }

        private void show_serie_Click(object sender, EventArgs e)
        {
            int SalesLine_id = 161339;

            int record_count = 0;

            // Opens a connection, reads the temporary serie rows for `SalesLine_id` and keeps only
            // their row count in `record_count`.
            using (var scope = new db_conn(this.Name))
            {
                DataTable test_tbl = get_SalesLine_serie_TMP(SalesLine_id, scope.da);

                record_count = test_tbl.Rows.Count;
            }

        }
    }
}
