/*
 * Lets the user pick batch and serial numbers for the current sales order line and then stores the
 * choice. The click handler checks, in order, the licence, a saved line, an item number, whether
 * the item needs tracking and a non-zero quantity, and only then opens the chooser dialog. On OK
 * it sets the line's batch and serial fields and clears earlier temporary rows. For a positive
 * quantity it then copies and detaches inventory records in one tracked transaction, and if that
 * succeeds it writes the line back to the grid's DataTable, the database and the stock movement.
 * The handler shares form state: _line_list[0], _head_list[0], the _bs_lines and _ds_lines binding
 * data, _row_index and the item's batch and serial codes. A second handler reads temporary serial
 * rows for line id 0 and counts them.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Handles the batch/serial action for the line in _line_list[0]. Each guard that fails
        /// ends the handler, either silently or with one message box, before any dialog is created.
        /// Once the dialog has been shown, the closed-record cleanup and Dispose run whether the
        /// user pressed OK or Cancel.
        /// </summary>
        private void show_batch_Click(object sender, EventArgs e)
        {
            // The licence flag is checked first, so no line data is read and no database call is
            // made when it is false.
            if (LicenseUtils.BatchSerie)
            {
                // Nothing happens without a selected, saved line. An id of 0 or less means the
                // line is not stored yet.
                if (_line_list != null && _line_list[0].id > 0)
                {
                    // These four locals start empty. serial_number and batch_number hold the
                    // values that will be written to the line. before and before1 keep the line's
                    // values from before the dialog, which decide below whether temporary rows are
                    // deleted.
                    string serial_number = "";
                    string batch_number = "";
                    string before = "";
                    string before1 = "";
                    // A line with an empty item number gets the message that it should not have a
                    // batch.
                    if (_line_list[0].VareNr != "")
                    {
                        // The current binding-source item must be a DataRowView. If Current is
                        // null, the cast yields null and reading .Row throws, which ends the
                        // handler before anything is saved.
                        DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                        // The row index is kept so that the write-back below updates the same grid
                        // row that was current when the dialog opened.
                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                        // The line id is handed to the dialog and later forms the second half of
                        // the temporary-row key.
                        int dlink_id = _line_list[0].id;
                        int? nullable = _line_list[0].LagerKode;
                        // LagerKode must have a value. Reading .Value on a null nullable throws,
                        // which ends the action before anything is shown or saved.
                        _ = nullable.Value;
                        // Only items whose batch or serial codes call for tracking on this line
                        // type get the dialog. Other lines fall through without any message.
                        if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.Invoice, _item_batch_no_code, _item_serie_no_code))
                        {
                            // These are the line's stored values before the dialog opens. They are
                            // passed to the dialog as its starting selection and copied into
                            // before/before1.
                            batch_number = _line_list[0].batch_number;
                            serial_number = _line_list[0].serial_number;
                            before = batch_number;
                            before1 = serial_number;
                            // If the text does not parse, TryParse leaves dec_qty at 0, so the
                            // handler shows the zero-quantity message instead of opening the
                            // dialog. Example: an Antal of 3 gives dec_qty 3 and opens the dialog.
                            // An Antal of -2 also opens it, but later skips the inventory writes.
                            decimal dec_qty = 0.00M;
                            // A null Antal leaves dec_qty at 0, which leads to the zero-quantity
                            // message instead of the dialog.
                            if (_line_list[0].Antal.HasValue)
                                decimal.TryParse(_line_list[0].Antal.ToString(), out dec_qty);
                            // The dialog only opens for a non-zero quantity. Both positive and
                            // negative quantities pass this check.
                            if (dec_qty != 0.00M)
                            {
                                // The dialog gets the sales module, the item number and
                                // description, the quantity, the order head id and number, the
                                // line id, the current batch and serial values, and both tracking
                                // codes. It fills the chosen, removed, "more" and closed lists
                                // that are read below.
                                batch_serie_no_choose_form dialog = new batch_serie_no_choose_form(
                                    MainModuls.Sales,
                                    _line_list[0].VareNr,
                                    _line_list[0].Betegnelse,
                                    dec_qty,
                                    _head_list[0].id,
                                    dlink_id,
                                    _head_list[0].BilagsNr,
                                    batch_number,
                                    serial_number,
                                    _item_batch_no_code,
                                    _item_serie_no_code
                                    );

                                // Any result other than OK skips every write and the line update.
                                // The closed-record cleanup and Dispose further down still run.
                                if (dialog.ShowDialog() == DialogResult.OK)
                                {
                                    // Both fields are cleared first, so an OK with nothing chosen
                                    // leaves the line with no batch and no serial number.
                                    batch_number = "";
                                    serial_number = "";
                                    // The line's batch field is filled only when exactly one batch
                                    // was chosen. With two or more, it stays empty even though
                                    // every batch is still stored below.
                                    if (dialog.list_batch_no_choosed_to_line.Count() == 1)
                                        batch_number = dialog.list_batch_no_choosed_to_line[0].batch_no;

                                    // The chosen serial numbers are collected in list order and
                                    // joined by serie_no_list_to_string. Unlike the batch field,
                                    // any number of serials can end up on the line.
                                    if (dialog.list_serie_no_choosed_to_line.Count() > 0)
                                    {
                                        List<string> ss = new List<string>();
                                        // Only serie_number is read here. The full records are
                                        // handled later in the transaction.
                                        foreach (inven_serie_no_Enities b in dialog.list_serie_no_choosed_to_line)
                                        {
                                            // Empty serial numbers are dropped. If none remain,
                                            // serial_number stays empty instead of being set to an
                                            // empty joined string.
                                            if (b.serie_number != "")
                                                ss.Add(b.serie_number);
                                        }
                                        // Example: chosen serials "A1", "" and "B2" leave ss with
                                        // two entries, and only those two are joined into
                                        // serial_number.
                                        if (ss.Count() > 0)
                                            serial_number = module_functions.serie_no_list_to_string(ss);
                                    }

                                    // The in-memory line gets the new values here, before any
                                    // database write. If the transaction below fails,
                                    // _line_list[0] still holds these values, but the write-back
                                    // at the end is skipped.
                                    _line_list[0].batch_number = batch_number;
                                    _line_list[0].serial_number = serial_number;
                                    // The count summary appears only for a master login and only
                                    // for information. Saving continues the same way after it is
                                    // closed.
                                    if (GlobalVar.MasterInfo.MasterStatus)
                                    {
                                        // The dialog's six lists are counted for display only. The
                                        // counts do not affect anything that follows.
                                        LandaroMessageBox.Show("Batch...............: " + dialog.list_batch_no_choosed_to_line.Count().ToString() +
                                                          "\nBatch remove........: " + dialog.list_batch_no_choosed_to_line_removed.Count().ToString() +
                                                          "\n\nBatch_more..........: " + dialog.list_batch_no_choosed_to_line_more.Count().ToString() +
                                                          "\nBatch_more remove...: " + dialog.list_batch_no_choosed_to_line_more_removed.Count().ToString() +
                                                          "\n\nSerie...............: " + dialog.list_serie_no_choosed_to_line.Count().ToString() +
                                                          "\nSerie remove........: " + dialog.list_serie_no_choosed_to_line_removed.Count().ToString(),
                                                          "Gemme! (Masterlogin)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                    // Temporary rows are deleted only when the line already had a
                                    // batch or serial number before the dialog opened. Lines that
                                    // start empty skip this step.
                                    if (before != "" || before1 != "")
                                    {
                                        // A short-lived connection is opened only for this delete
                                        // and closed before the tracked transaction starts.
                                        using (db_conn conn_tmp = new db_conn(Name))
                                        {
                                            // Key example: BilagsNr 1001 and line id 57 give
                                            // "1001|57".
                                            string wc = _head_list[0].BilagsNr.ToString() + "|" + dlink_id.ToString();
                                            // The head id is passed along with the key string, so
                                            // the delete is given both the order identity and the
                                            // line.
                                            int id = _head_list[0].id;
                                            db_batch_serie_func.delete_inven_serie_no_tmp(wc, id, conn_tmp.da);
                                        }
                                    }
                                    // ok controls the rest of the save. Every write step checks
                                    // it, and only a true value at the end leads to commit and to
                                    // the line write-back.
                                    bool ok = true;

                                    // A negative quantity skips every inventory write below, yet
                                    // ok stays true, so the chosen batch and serial numbers are
                                    // still written to the order line and its stock movement
                                    // further down.
                                    if (dec_qty < 0)
                                    {
                                        // The else branch is never entered for a negative
                                        // quantity, so the transaction is not started and no
                                        // in-stock-date update runs.
                                        ok = true;
                                    }

                                    else
                                    {
                                        // The steps run in a fixed order: removed batches, removed
                                        // "more" batches, chosen batches, chosen "more" batches,
                                        // removed serials, then chosen serials. A failure in one
                                        // step leaves ok false, so every later step is skipped.
                                        try
                                        {
                                            // Every create and update until the commit or rollback
                                            // belongs to one tracked transaction. The first
                                            // failure stops the remaining steps and undoes the
                                            // earlier ones. Any exception is caught and also rolls
                                            // back.
                                            SqlTracking.StartTrackingOpen();

                                            //Fjernelser (alle batch-/serie-nr med aktuelle linieid)
                                            if (ok && dialog.list_batch_no_choosed_to_line_removed.Count() > 0)
                                            {
                                                // Each removed batch record is updated in place, not
                                                // copied. The loop stops at the first update that
                                                // returns false.
                                                for (int i = 0; i < dialog.list_batch_no_choosed_to_line_removed.Count(); i++)
                                                {
                                                    // Both dates are cleared on each record before it is
                                                    // saved. Removed and newly chosen records are all
                                                    // saved with purch_date and invoice_date set to
                                                    // null.
                                                    dialog.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                                    dialog.list_batch_no_choosed_to_line_removed[i].invoice_date = null;
                                                    if (ok && !(db_batch_serie_func.update_inven_serie_no_TA(dialog.list_batch_no_choosed_to_line_removed[i])))
                                                    {
                                                        ok = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            // Removed "more" batches get the same treatment as
                                            // removed batches: dates cleared, then updated one by
                                            // one until the first failure.
                                            if (ok && dialog.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                            {
                                                for (int i = 0; i < dialog.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                                                {
                                                    // The dates are cleared on the source object from
                                                    // the dialog's list, so that object keeps the null
                                                    // dates after this handler.
                                                    dialog.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                                    dialog.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;
                                                    if (ok && !(db_batch_serie_func.update_inven_serie_no_TA(dialog.list_batch_no_choosed_to_line_more_removed[i])))
                                                    {
                                                        ok = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            // For each chosen batch, a new record is created from
                                            // a copy of the source. Unless the source has
                                            // line_module 4, the source is then detached from its
                                            // sale.
                                            if (ok && dialog.list_batch_no_choosed_to_line.Count() > 0)
                                            {
                                                for (int i = 0; i < dialog.list_batch_no_choosed_to_line.Count(); i++)
                                                {
                                                    dialog.list_batch_no_choosed_to_line[i].purch_date = null;
                                                    dialog.list_batch_no_choosed_to_line[i].invoice_date = null;

                                                    // Fields are copied one by one from the dialog's
                                                    // record. Because the dates were cleared just above,
                                                    // the copy's invoice_date and purch_date are null as
                                                    // well.
                                                    inven_serie_no_Enities inven = new inven_serie_no_Enities();
                                                    inven.batch_no = dialog.list_batch_no_choosed_to_line[i].batch_no;
                                                    inven.Company = dialog.list_batch_no_choosed_to_line[i].Company;
                                                    inven.creditor_no = dialog.list_batch_no_choosed_to_line[i].creditor_no;
                                                    // debitor_no and, further down, sales_id are copied
                                                    // before the source is detached, so the new record
                                                    // keeps the source's original customer and sale
                                                    // link.
                                                    inven.debitor_no = dialog.list_batch_no_choosed_to_line[i].debitor_no;
                                                    // id 0 makes this a new record rather than an
                                                    // overwrite. invoice_id carries the id of the record
                                                    // it was copied from.
                                                    inven.id = 0;
                                                    inven.invoice_date = dialog.list_batch_no_choosed_to_line[i].invoice_date;
                                                    inven.invoice_id = dialog.list_batch_no_choosed_to_line[i].id;
                                                    inven.invoice_no = dialog.list_batch_no_choosed_to_line[i].invoice_no;
                                                    inven.item_no = dialog.list_batch_no_choosed_to_line[i].item_no;
                                                    // line_module defaults to 0 for the copy and is
                                                    // raised to 4 only in the branch below.
                                                    inven.line_module = 0;
                                                    // licensTrue is declared inside the loop, so each
                                                    // record starts as false and only its own
                                                    // line_module decides whether its source is
                                                    // detached.
                                                    bool licensTrue = false;
                                                    // Records whose line_module is 4 keep line_module 4
                                                    // on the new record. Their source record is not
                                                    // updated afterwards, so its sales_id and debitor_no
                                                    // stay as they are.
                                                    if ((dialog.list_batch_no_choosed_to_line[i].line_module ?? 0) == 4)
                                                    {
                                                        inven.line_module = 4;
                                                        licensTrue = true;
                                                    }
                                                    inven.line_type = dialog.list_batch_no_choosed_to_line[i].line_type;
                                                    inven.mps_date = dialog.list_batch_no_choosed_to_line[i].mps_date;
                                                    inven.mps_id = dialog.list_batch_no_choosed_to_line[i].mps_id;
                                                    inven.mps_no = dialog.list_batch_no_choosed_to_line[i].mps_no;
                                                    inven.mps_quantity = dialog.list_batch_no_choosed_to_line[i].mps_quantity;
                                                    inven.purch_date = dialog.list_batch_no_choosed_to_line[i].purch_date;
                                                    inven.purch_id = dialog.list_batch_no_choosed_to_line[i].purch_id;
                                                    inven.purch_no = dialog.list_batch_no_choosed_to_line[i].purch_no;
                                                    inven.purch_quantity = dialog.list_batch_no_choosed_to_line[i].purch_quantity;
                                                    // The quantities are copied unchanged from the
                                                    // source. This code does not recompute any quantity.
                                                    inven.rest_quantity = dialog.list_batch_no_choosed_to_line[i].rest_quantity;
                                                    inven.sales_id = dialog.list_batch_no_choosed_to_line[i].sales_id;
                                                    inven.sales_quantity = dialog.list_batch_no_choosed_to_line[i].sales_quantity;
                                                    inven.serie_number = dialog.list_batch_no_choosed_to_line[i].serie_number;
                                                    inven.trans_akt = dialog.list_batch_no_choosed_to_line[i].trans_akt;
                                                    // The copy is stamped with the current user as
                                                    // creator and modifier, whoever created the source.
                                                    inven.c_by = GlobalVar._CurrentUserId;
                                                    inven.m_by = GlobalVar._CurrentUserId;
                                                    // If the create fails, the loop stops before the
                                                    // source is updated, and ok false leads to rollback
                                                    // of everything written so far.
                                                    if (!(db_batch_serie_func.create_inven_serie_no_TA(inven)))
                                                    {
                                                        ok = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // After the copy is stored, the source record is
                                                        // detached from the sale by setting sales_id to 0
                                                        // and clearing debitor_no. If that update fails, the
                                                        // whole transaction is rolled back.
                                                        if (ok && !licensTrue)
                                                        {
                                                            // The source object in the dialog's list is changed
                                                            // in memory as well as in the database, with
                                                            // sales_id 0 and an empty debitor_no.
                                                            dialog.list_batch_no_choosed_to_line[i].sales_id = 0;
                                                            dialog.list_batch_no_choosed_to_line[i].debitor_no = "";
                                                            if (!(db_batch_serie_func.update_inven_serie_no_TA(dialog.list_batch_no_choosed_to_line[i])))
                                                            {
                                                                ok = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The "more" batches are copied the same way, but the
                                            // record is built with an object initializer.
                                            if (ok && dialog.list_batch_no_choosed_to_line_more.Count() > 0)
                                            {
                                                for (int i = 0; i < dialog.list_batch_no_choosed_to_line_more.Count(); i++)
                                                {
                                                    dialog.list_batch_no_choosed_to_line_more[i].purch_date = null;
                                                    dialog.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                                                    // line_module is fixed at 0 for these copies, even
                                                    // when the source record has line_module 4.
                                                    inven_serie_no_Enities inven = new inven_serie_no_Enities()
                                                    {
                                                        batch_no = dialog.list_batch_no_choosed_to_line_more[i].batch_no,
                                                        Company = dialog.list_batch_no_choosed_to_line_more[i].Company,
                                                        creditor_no = dialog.list_batch_no_choosed_to_line_more[i].creditor_no,
                                                        debitor_no = dialog.list_batch_no_choosed_to_line_more[i].debitor_no,
                                                        id = 0,
                                                        invoice_date = dialog.list_batch_no_choosed_to_line_more[i].invoice_date,
                                                        invoice_id = dialog.list_batch_no_choosed_to_line_more[i].id,
                                                        invoice_no = dialog.list_batch_no_choosed_to_line_more[i].invoice_no,
                                                        item_no = dialog.list_batch_no_choosed_to_line_more[i].item_no,
                                                        line_module = 0,
                                                        line_type = dialog.list_batch_no_choosed_to_line_more[i].line_type,
                                                        mps_date = dialog.list_batch_no_choosed_to_line_more[i].mps_date,
                                                        mps_id = dialog.list_batch_no_choosed_to_line_more[i].mps_id,
                                                        mps_no = dialog.list_batch_no_choosed_to_line_more[i].mps_no,
                                                        mps_quantity = dialog.list_batch_no_choosed_to_line_more[i].mps_quantity,
                                                        purch_date = dialog.list_batch_no_choosed_to_line_more[i].purch_date,
                                                        purch_id = dialog.list_batch_no_choosed_to_line_more[i].purch_id,
                                                        purch_no = dialog.list_batch_no_choosed_to_line_more[i].purch_no,
                                                        purch_quantity = dialog.list_batch_no_choosed_to_line_more[i].purch_quantity,
                                                        rest_quantity = dialog.list_batch_no_choosed_to_line_more[i].rest_quantity,
                                                        sales_id = dialog.list_batch_no_choosed_to_line_more[i].sales_id,
                                                        sales_quantity = dialog.list_batch_no_choosed_to_line_more[i].sales_quantity,
                                                        serie_number = dialog.list_batch_no_choosed_to_line_more[i].serie_number,
                                                        trans_akt = dialog.list_batch_no_choosed_to_line_more[i].trans_akt,
                                                        c_by = GlobalVar._CurrentUserId,
                                                        m_by = GlobalVar._CurrentUserId
                                                    };

                                                    if (!(db_batch_serie_func.create_inven_serie_no_TA(inven)))
                                                    {
                                                        ok = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // Unlike the other two create loops, there is no
                                                        // line_module 4 check here. Every source record in
                                                        // the "more" list has its sales_id set to 0 and its
                                                        // debitor_no cleared once its copy is created.
                                                        if (ok)
                                                        {
                                                            dialog.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                                            dialog.list_batch_no_choosed_to_line_more[i].debitor_no = "";
                                                            if (!(db_batch_serie_func.update_inven_serie_no_TA(dialog.list_batch_no_choosed_to_line_more[i])))
                                                            {
                                                                ok = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Removed serial numbers are stamped with the current
                                            // user as both creator and modifier before they are
                                            // saved. Removed batch records keep their existing
                                            // c_by and m_by.
                                            if (ok && dialog.list_serie_no_choosed_to_line_removed.Count() > 0)
                                            {
                                                // Removed serial records are updated in place like
                                                // removed batches. They are not copied.
                                                for (int i = 0; i < dialog.list_serie_no_choosed_to_line_removed.Count(); i++)
                                                {
                                                    dialog.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                                    dialog.list_serie_no_choosed_to_line_removed[i].invoice_date = null;
                                                    dialog.list_serie_no_choosed_to_line_removed[i].c_by = GlobalVar._CurrentUserId;
                                                    dialog.list_serie_no_choosed_to_line_removed[i].m_by = GlobalVar._CurrentUserId;
                                                    if (ok && !(db_batch_serie_func.update_inven_serie_no_TA(dialog.list_serie_no_choosed_to_line_removed[i])))
                                                    {
                                                        ok = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Chosen serials follow the same pattern as chosen
                                            // batches: copy, create, then detach the source unless
                                            // its line_module is 4.
                                            if (ok && dialog.list_serie_no_choosed_to_line.Count() > 0)
                                            {
                                                for (int i = 0; i < dialog.list_serie_no_choosed_to_line.Count(); i++)
                                                {
                                                    // This flag is reset for each serial record because
                                                    // it is declared inside the loop.
                                                    bool licensTrue = false;
                                                    dialog.list_serie_no_choosed_to_line[i].purch_date = null;
                                                    dialog.list_serie_no_choosed_to_line[i].invoice_date = null;

                                                    inven_serie_no_Enities inven = new inven_serie_no_Enities();
                                                    inven.batch_no = dialog.list_serie_no_choosed_to_line[i].batch_no;
                                                    inven.Company = dialog.list_serie_no_choosed_to_line[i].Company;
                                                    inven.creditor_no = dialog.list_serie_no_choosed_to_line[i].creditor_no;
                                                    inven.debitor_no = dialog.list_serie_no_choosed_to_line[i].debitor_no;
                                                    // id 0 marks the copy as a new record. The source id
                                                    // goes into invoice_id on the next lines.
                                                    inven.id = 0;
                                                    inven.invoice_date = dialog.list_serie_no_choosed_to_line[i].invoice_date;
                                                    inven.invoice_id = dialog.list_serie_no_choosed_to_line[i].id;
                                                    inven.invoice_no = dialog.list_serie_no_choosed_to_line[i].invoice_no;
                                                    inven.item_no = dialog.list_serie_no_choosed_to_line[i].item_no;
                                                    inven.line_module = 0;
                                                    // The line_module 4 rule works the same way as for
                                                    // batches. The source record stays attached to its
                                                    // sale.
                                                    if ((dialog.list_serie_no_choosed_to_line[i].line_module ?? 0) == 4)
                                                    {
                                                        inven.line_module = 4;
                                                        licensTrue = true;
                                                    }
                                                    inven.line_type = dialog.list_serie_no_choosed_to_line[i].line_type;
                                                    inven.mps_date = dialog.list_serie_no_choosed_to_line[i].mps_date;
                                                    inven.mps_id = dialog.list_serie_no_choosed_to_line[i].mps_id;
                                                    inven.mps_no = dialog.list_serie_no_choosed_to_line[i].mps_no;
                                                    inven.mps_quantity = dialog.list_serie_no_choosed_to_line[i].mps_quantity;
                                                    inven.purch_date = dialog.list_serie_no_choosed_to_line[i].purch_date;
                                                    inven.purch_id = dialog.list_serie_no_choosed_to_line[i].purch_id;
                                                    inven.purch_no = dialog.list_serie_no_choosed_to_line[i].purch_no;
                                                    inven.purch_quantity = dialog.list_serie_no_choosed_to_line[i].purch_quantity;
                                                    inven.rest_quantity = dialog.list_serie_no_choosed_to_line[i].rest_quantity;
                                                    inven.sales_id = dialog.list_serie_no_choosed_to_line[i].sales_id;
                                                    inven.sales_quantity = dialog.list_serie_no_choosed_to_line[i].sales_quantity;
                                                    inven.serie_number = dialog.list_serie_no_choosed_to_line[i].serie_number;
                                                    inven.trans_akt = dialog.list_serie_no_choosed_to_line[i].trans_akt;
                                                    inven.c_by = GlobalVar._CurrentUserId;
                                                    inven.m_by = GlobalVar._CurrentUserId;
                                                    // The first failed create or detach stops the serial
                                                    // loop, and the rollback below undoes all six steps.
                                                    if (!(db_batch_serie_func.create_inven_serie_no_TA(inven)))
                                                    {
                                                        ok = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (ok && !licensTrue)
                                                        {
                                                            dialog.list_serie_no_choosed_to_line[i].sales_id = 0;
                                                            dialog.list_serie_no_choosed_to_line[i].debitor_no = "";
                                                            if (!(db_batch_serie_func.update_inven_serie_no_TA(dialog.list_serie_no_choosed_to_line[i])))
                                                            {
                                                                ok = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Commit and rollback both end the tracking started at
                                            // StartTrackingOpen. Exactly one of them runs on the
                                            // normal path.
                                            if (ok)
                                                SqlTracking.CommitTransAction();
                                            else
                                                SqlTracking.RollBackTracking();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Setting ok false here also skips the line
                                            // write-back, so the order line in the database keeps
                                            // its earlier batch and serial values.
                                            ok = false;
                                            SqlTracking.RollBackTracking();
                                            // The exception text is shown to the user after the
                                            // rollback. The method then goes on with the
                                            // in-stock-date update and the closed-record cleanup.
                                            LandaroMessageBox.Show("Batch-/Serie- nummer blev ikke gemt:\n" + ex.Message, "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        // This runs after the commit or rollback, on its own
                                        // connection, so it takes effect even when the
                                        // batch/serial changes were rolled back.
                                        using (db_conn mainCon = new db_conn(Name))
                                        {
                                            // It is given both the data adapter and the connection
                                            // of this new connection, not the tracked transaction.
                                            db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(mainCon.da, mainCon.cn);
                                        }

                                    }

                                    // This point is reached with ok true after a commit and also
                                    // on the negative-quantity path, which wrote no inventory
                                    // records.
                                    if (ok)
                                    {

                                        // One connection is used for both the line update and the
                                        // stock-movement update.
                                        using (db_conn conn = new db_conn(Name))
                                        {
                                            // The handler is detached while the line is written
                                            // back from _line_list, so this update from code does
                                            // not raise the cell-edit logic. It is attached again
                                            // afterwards whether or not the write-back succeeds.
                                            GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                            // The database update and the stock movement update
                                            // run only when copying the list into the DataTable
                                            // succeeds. AcceptChanges runs before DoUpdate_WOC,
                                            // which is given the row index directly.
                                            if (Utilities.list_converter.update_datatable_from_sales_line_list<sales_line_data>(_line_list, _ds_lines, _line_table_name, _row_index))
                                            {
                                                _ds_lines.AcceptChanges();
                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);
                                                // identification_id is parsed from text the same way
                                                // as the quantity. A missing or unparsable value
                                                // gives 0, which skips the stock-movement update.
                                                long identification_id = 0;
                                                if (_line_list[0].identification_id.HasValue)
                                                    long.TryParse(_line_list[0].identification_id.ToString(), out identification_id);
                                                // The stock movement is updated only when the line
                                                // has a positive identification_id. Lines without
                                                // one keep only the order-line change.
                                                if(identification_id>0)
                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, _line_list[0].serial_number, _line_list[0].batch_number, conn.cn);
                                            }
                                            // The handler is attached again inside the using
                                            // block. If an exception is thrown between detach and
                                            // attach, it stays detached.
                                            GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                        }
                                    }
                                }

                                // This runs after both OK and Cancel. The single closed record is
                                // deleted only when no other user closed the dialog.
                                if (!dialog._closed_by_another_user && dialog.list_inven_serie_no_closed.Count() == 1)
                                {
                                    // A separate connection is opened only for this delete. It
                                    // uses the id of the first and only closed record.
                                    using (db_conn conn = new db_conn(Name))
                                    {
                                        db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(dialog.list_inven_serie_no_closed[0].id, conn.cn);
                                    }
                                }

                                // The dialog is disposed on every path after it is shown. Its
                                // lists are no longer used after this point.
                                dialog.Dispose();
                            }
                            else
                            {
                                // The dialog is never created on this branch, so no cleanup or
                                // Dispose is needed.
                                LandaroMessageBox.Show(
                                        "Antal på linje/vare skal <> 0.00",
                                        "Batch/Serie nummer",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        // This message comes before LagerKode is read, so a line without an item
                        // number never reaches that check.
                        LandaroMessageBox.Show(
                                "Denne linje/vare skal ikke have angivet batch",
                                "Batch/Serie nummer",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                // Without the batch/serial licence, only this message is shown. Nothing is read or
                // written.
                LandaroMessageBox.Show(
                "Mangler licens til Batch-/Serie- nummer styring" + "\n" +
                "Kontakt din Landaro Business+ forhandler for yderlige information!",
                "Licenstjek",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads temporary serial rows for a sales line and counts them. The line id is fixed at 0,
        /// and nothing is shown or stored.
        /// </summary>
        private void show_serie_Click(object sender, EventArgs e)
        {
            int SalesLineId = 0;
            DataTable dt;
            using (db_conn conn = new db_conn(Name))
            {
                // The DataTable is filled inside the using block, and the connection is closed
                // before the rows are counted.
                dt = db_batch_serie_func.get_SalesLine_serie_TMP(SalesLineId, conn.da);
            }
            // The count is kept only in this local variable, so the handler has no visible effect.
            int cnt = dt.Rows.Count;
        }
    }

}
