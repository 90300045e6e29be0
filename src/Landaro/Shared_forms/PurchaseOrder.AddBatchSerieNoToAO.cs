/*
 * Lets the user pick batch and serial numbers for one purchase-order line in a modal dialog, then
 * links or unlinks the matching inventory records. It also handles two grid events that keep the
 * line grid's selection and cell validation in step. AddBatchSerieNoToAO reads the line's type,
 * stock code and quantity and the order head's id and document number, then opens
 * batch_serie_no_choose_form. It writes the picks back onto the line and applies the dialog's
 * lists through db_batch_serie_func inside one SqlTracking transaction. Any failed write rolls the
 * whole transaction back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty.PostNord.PostNord360;
using Landaro.Utilities;
using Landaro.Utilities._3dPart;
using Landaro.Utilities.Classes;
using Landaro.Utilities.DataExportCode;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.EF;
using Landaro.Utilities.MPS;
using Landaro.Utilities.RunningTimeLog;
using GlobalCacheAll.FormsCache;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using LicensLib;
using PO.Lib;
using ToolLib;
using static Landaro.Functions.LandaroNumeric.LandaroNumeric;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using DataGridViewComboBoxCell = System.Windows.Forms.DataGridViewComboBoxCell;
using DataGridViewCellStyle = System.Windows.Forms.DataGridViewCellStyle;
using DateTimePicker = Infragistics.Win.UltraWinSchedule.DateTimePicker;
using Label = System.Windows.Forms.Label;
using PictureBox = System.Windows.Forms.PictureBox;
using RadioButton = System.Windows.Forms.RadioButton;
using TextBox = System.Windows.Forms.TextBox;

namespace Landaro.Shared_forms {
public partial class PurchaseOrder : Form {

    /// <summary>
    /// Works on one temporary order line together with the order head table, whose first row
    /// supplies the order id and document number, and the open connection conn. Nothing happens
    /// unless the batch/serial licence is on, the line has an Id above zero and a non-empty item
    /// number. It acts only for item lines (type 1) stored under Lagerkoder.Lager or
    /// Lagerkoder.Forbrug. When the quantity is zero it shows a message instead of the dialog, and
    /// when the item needs no batch or serial it shows a different message.
    /// </summary>
    private void AddBatchSerieNoToAO(OPGLIN_TMP CurrentWo_TmpLine, DataTable _dt_OPGHVD_TMP, db_conn conn) {
        // The licence check wraps the whole method, so without it the method returns silently and
        // none of the prompts below appear.
        if (LicenseUtils.BatchSerie) {
            // Id must be above zero and VareNr non-empty. A new unsaved line, or a line with no
            // item, is skipped without any message.
            if (CurrentWo_TmpLine.Id > 0 && CurrentWo_TmpLine.VareNr != "") {
                // These hold the line's current batch and serial strings until the dialog returns,
                // and then the picked values that are written back onto the line.
                var batch = "";
                var serie = "";

                var linieSlagNr = 0;
                // LinieType goes through Convert.ToString and TryParse, so a null or non-numeric
                // value gives 0 and is treated as a non-item line.
                Int32.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out linieSlagNr);
                var lineType = linieSlagNr;

                var lagerSted = 0;
                // The stock code is parsed the same way, so a missing code becomes 0 and is cast
                // to Lagerkoder as that value.
                Int32.TryParse(Convert.ToString(CurrentWo_TmpLine.LagerKode), out lagerSted);
                var lagerStedType = (Lagerkoder)0;
                lagerStedType = (Lagerkoder)lagerSted;


                var id = 0;
                // The head table must have at least one row, because Rows[0] is read directly. A
                // non-numeric id or BilagsNr parses to 0.
                Int32.TryParse(Convert.ToString(_dt_OPGHVD_TMP.Rows[0]["id"]), out id);
                var orderVNr = 0;
                // orderVNr is the order's document number. Together with lineId it forms the key
                // used to clear this line's temporary batch/serial rows further down.
                Int32.TryParse(Convert.ToString(_dt_OPGHVD_TMP.Rows[0]["BilagsNr"]), out orderVNr);


                var varetype = CurrentWo_TmpLine.Varetype.Value;

                // Only line type 1 goes on. Every other line type leaves the method without a
                // message.
                if (lineType == 1) //vare linier
                {
                    // Only the Lager and Forbrug stock codes reach the dialog. Lines with any
                    // other stock code end here silently.
                    if (lagerStedType == Lagerkoder.Lager || lagerStedType == Lagerkoder.Forbrug) {
                        var masterItemNo = CurrentWo_TmpLine.VareNr;
                        var lineId = 0;
                        lineId = CurrentWo_TmpLine.Id;
                        if (masterItemNo != "") {
                            if (LicenseUtils.BatchSerie) {
                                if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0) {
                                    var oldBatchNumber = "";
                                    var oldSerielNumber = "";
                                    if (CurrentWo_TmpLine.VareNr != "") {
                                        // lineId and the stock code are read again from the line.
                                        // lagerKode.Value needs LagerKode to hold a value,
                                        // otherwise Nullable<int>.Value throws
                                        // InvalidOperationException.
                                        lineId           = CurrentWo_TmpLine.Id;
                                        lagerStedType = (Lagerkoder)0;
                                        var lagerKode = default(int?);
                                        lagerKode     = CurrentWo_TmpLine.LagerKode;
                                        lagerStedType = (Lagerkoder)lagerKode.Value;


                                        // Asks module_functions whether a purchase-order line with
                                        // the form's current batch and serial codes must carry
                                        // batch/serial data. If it returns false, the user sees
                                        // the message that this line should not have a batch.
                                        if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type
                                                .PurchaseOrder,
                                            _item_batch_no_code, _item_serie_no_code)) {
                                            // The line's existing numbers are passed to the dialog
                                            // as its starting selection. They are also kept in
                                            // oldBatchNumber and oldSerielNumber, so the method
                                            // can tell afterwards whether temporary rows from an
                                            // earlier pick need clearing.
                                            batch = CurrentWo_TmpLine.batch_number;
                                            serie = CurrentWo_TmpLine.serial_number;
                                            oldBatchNumber = batch;
                                            oldSerielNumber = serie;

                                            // Antal is read through its string form. A null
                                            // quantity becomes an empty string, fails TryParse and
                                            // stays 0.00, which leads to the zero-quantity message
                                            // instead of the dialog.
                                            var decLineAmount = 0.00m;
                                            decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal),
                                                out decLineAmount);

                                            // Any non-zero quantity opens the dialog, negative
                                            // ones included. Only the database link step further
                                            // down treats a negative quantity differently.
                                            if (decLineAmount != 0.00m) {
                                                // The dialog gets the module, item number and text,
                                                // the quantity, the order id, the line id, the
                                                // document number, the current batch and serial
                                                // strings, and the two codes. It fills its own lists
                                                // of chosen, added ("more") and removed records for
                                                // the code below to read.
                                                var theBatchSerieDialog = new batch_serie_no_choose_form(
                                                    MainModuls.purchaseorder, CurrentWo_TmpLine.VareNr,
                                                    CurrentWo_TmpLine.Betegnelse, decLineAmount, id, lineId, orderVNr, batch,
                                                    serie, _item_batch_no_code, _item_serie_no_code);

                                                // ShowDialog blocks until the user closes the form.
                                                // The dialog is still read after it closes, so it is
                                                // not disposed until the end of this branch.
                                                var batchserieResult = theBatchSerieDialog.ShowDialog();


                                                // Only OK applies the selection. Any other result
                                                // skips straight to the closed-record cleanup and
                                                // Dispose, and leaves the line and the database
                                                // untouched.
                                                if (batchserieResult == DialogResult.OK) {
                                                    // Both strings are reset so that the line ends up
                                                    // holding only what was picked in the dialog, not
                                                    // the values it had before.
                                                    batch = "";
                                                    serie = "";


                                                    // A batch number is copied to the line only when
                                                    // exactly one batch is chosen. With two or more
                                                    // chosen batches the line's batch_number is left
                                                    // empty, although each batch is still linked below.
                                                    if (theBatchSerieDialog.list_batch_no_choosed_to_line.Count() == 1) {
                                                        batch = theBatchSerieDialog.list_batch_no_choosed_to_line[0].batch_no;
                                                    }

                                                    // Serial numbers are gathered from every chosen
                                                    // serial record and joined into one string by
                                                    // module_functions.serie_no_list_to_string.
                                                    if (theBatchSerieDialog.list_serie_no_choosed_to_line.Count() > 0) {
                                                        var temp_serie_list = new List<string>();
                                                        foreach (var serieitem in theBatchSerieDialog
                                                                     .list_serie_no_choosed_to_line) {
                                                            // Empty serial numbers are skipped. If every chosen
                                                            // record has an empty serial number, serie stays ""
                                                            // and the line's serial_number is cleared.
                                                            if (serieitem.serie_number != "")
                                                                temp_serie_list.Add(serieitem.serie_number);
                                                        }

                                                        // serie_no_list_to_string is called only when at
                                                        // least one non-empty serial number was collected.
                                                        if (temp_serie_list.Count() > 0) {
                                                            serie = module_functions.serie_no_list_to_string(temp_serie_list);
                                                        }
                                                    }

                                                    // The line is updated in memory before any database
                                                    // write. It keeps the new batch and serial strings
                                                    // even if the link step below is skipped or rolled
                                                    // back.
                                                    CurrentWo_TmpLine.batch_number = batch;
                                                    CurrentWo_TmpLine.serial_number = serie;

                                                    // This diagnostic summary is shown only when the
                                                    // lower-cased machine name matches one of two fixed
                                                    // names, or when GlobalVar.MasterInfo.MasterStatus
                                                    // is true. It lists the counts of each of the
                                                    // dialog's six lists and changes no data.
                                                    if (Environment.MachineName.ToLower() == "desktop-dev1.example" ||
                                                        Environment.MachineName.ToLower() ==
                                                        "DESKTOP-DEV2.example".ToLower() ||
                                                        GlobalVar.MasterInfo.MasterStatus) {
                                                        LandaroMessageBox.Show("Batch...............: " +
                                                                            theBatchSerieDialog.list_batch_no_choosed_to_line.Count()
                                                                                .ToString() +
                                                                            "\n" +
                                                                            "Batch remove........: " +
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line_removed
                                                                                .Count().ToString() +
                                                                            "\n" + "\n" +
                                                                            "Batch_more..........: " +
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line_more
                                                                                .Count().ToString() +
                                                                            "\n" +
                                                                            "Batch_more remove...: " +
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line_more_removed
                                                                                .Count().ToString() +
                                                                            "\n" + "\n" +
                                                                            "Serie...............: " +
                                                                            theBatchSerieDialog.list_serie_no_choosed_to_line
                                                                                .Count().ToString() +
                                                                            "\n" +
                                                                            "Serie remove........: " +
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line_removed
                                                                                .Count().ToString(),
                                                                            "Gemme!",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk
                                            );
                                                    }

                                                    // Temporary batch/serial rows are deleted only when
                                                    // the line had a batch or serial number before the
                                                    // dialog opened. A line picked for the first time
                                                    // skips this delete.
                                                    if (oldBatchNumber != "" || oldSerielNumber != "") {
                                                        // The key joins the document number and the line id
                                                        // with a pipe. For example, document number 1042 and
                                                        // line id 7 give "1042|7", which is passed with the
                                                        // order id to delete_inven_serie_no_tmp.
                                                        var bsLinetype =
                                                            orderVNr + "|" + lineId;
                                                        var bsOrderId = id;

                                                        var _nulTable = new DataTable();
                                                        // This delete uses conn.da and runs before
                                                        // SqlTracking.StartTrackingOpen, so it happens even
                                                        // when the negative-quantity check below writes
                                                        // nothing.
                                                        db_batch_serie_func.delete_inven_serie_no_tmp(bsLinetype, bsOrderId,
                                                            conn.da);
                                                    }

                                                    var error = true;
                                                    // Only a non-empty, negative Antal stops the link
                                                    // step, and then nothing is written at all,
                                                    // including the in-stock-date update below.
                                                    if (!String.IsNullOrEmpty(Convert.ToString(CurrentWo_TmpLine.Antal)) &&
                                                        CurrentWo_TmpLine.Antal < 0)
                                                        error = true;
                                                    else {
                                                        // Inside this block error works as a success flag.
                                                        // It starts true, each failed db_batch_serie_func
                                                        // call sets it to false and breaks out of its loop,
                                                        // and every later step first checks that it is still
                                                        // true.
                                                        try {
                                                            // Opens the SqlTracking transaction that the six
                                                            // steps below share. It is closed either by
                                                            // CommitTransAction, when every step succeeded, or
                                                            // by RollBackTracking, on a failure or an exception.
                                                            SqlTracking.StartTrackingOpen();
                                                            //Discannect batch
                                                            if (error &&
                                                                theBatchSerieDialog.list_batch_no_choosed_to_line_removed
                                                                    .Count() > 0) {
                                                                // First step: records the user removed from the
                                                                // chosen batches are updated with their purchase and
                                                                // invoice dates cleared, which unlinks them from
                                                                // this line.
                                                                for (var bn = 0;
                                                                     bn <
                                                                     theBatchSerieDialog
                                                                         .list_batch_no_choosed_to_line_removed.Count();
                                                                     bn++) {
                                                                    // Both dates are set to null on the dialog's own
                                                                    // record before the update, so the same record
                                                                    // object is what gets written back.
                                                                    theBatchSerieDialog
                                                                        .list_batch_no_choosed_to_line_removed[bn]
                                                                        .purch_date = default(DateTime?);

                                                                    theBatchSerieDialog
                                                                        .list_batch_no_choosed_to_line_removed[bn]
                                                                        .invoice_date = default(DateTime?);


                                                                    // The first failed update stops the loop. Because
                                                                    // each later step checks error first, the other five
                                                                    // steps are skipped and the transaction is rolled
                                                                    // back.
                                                                    if (error &&
                                                                        !db_batch_serie_func.update_inven_serie_no_TA(
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line_removed[bn]
                                                                        )) {
                                                                        // Setting error to false here is what later makes
                                                                        // the method call RollBackTracking instead of
                                                                        // CommitTransAction.
                                                                        error = false;
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            //Discannect batch_more
                                                            if (error &&
                                                                theBatchSerieDialog
                                                                    .list_batch_no_choosed_to_line_more_removed.Count() >
                                                                0) {
                                                                // Second step: removed "more" batch records are
                                                                // unlinked in the same way, clearing both dates and
                                                                // updating each one.
                                                                for (var bnm = 0;
                                                                     bnm <
                                                                     theBatchSerieDialog
                                                                         .list_batch_no_choosed_to_line_more_removed
                                                                         .Count();
                                                                     bnm++) {
                                                                    theBatchSerieDialog
                                                                        .list_batch_no_choosed_to_line_more_removed[bnm]
                                                                        .purch_date = default(DateTime?);

                                                                    theBatchSerieDialog
                                                                        .list_batch_no_choosed_to_line_more_removed[bnm]
                                                                        .invoice_date = default(DateTime?);

                                                                    // Stops at the first failed update, just like the
                                                                    // removed-batch loop above.
                                                                    if (error &&
                                                                        !db_batch_serie_func.update_inven_serie_no_TA(
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line_more_removed[
                                                                                    bnm]
                                                                        )) {
                                                                        error = false;
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            //Connect batch
                                                            if (error &&
                                                                theBatchSerieDialog.list_batch_no_choosed_to_line.Count() >
                                                                0) {
                                                                // Third step: each chosen batch gets a new inventory
                                                                // record with id 0, which is created through
                                                                // create_inven_serie_no_TA. Then, unless the source
                                                                // record belongs to module 6, the source is updated
                                                                // to drop its sales link.
                                                                for (var bn = 0;
                                                                     bn <
                                                                     theBatchSerieDialog.list_batch_no_choosed_to_line
                                                                         .Count();
                                                                     bn++) {
                                                                    // Reset for each batch. It marks a source record
                                                                    // with line_module 6, which keeps its sales link and
                                                                    // is not updated after the create.
                                                                    var is_sales_ao = false;

                                                                    // The dates are cleared on the source before the
                                                                    // initializer copies it. For that reason the new
                                                                    // record's purch_date and invoice_date are always
                                                                    // null.
                                                                    theBatchSerieDialog.list_batch_no_choosed_to_line[
                                                                        bn].purch_date = default(DateTime?);

                                                                    theBatchSerieDialog.list_batch_no_choosed_to_line[
                                                                        bn].invoice_date = default(DateTime?);

                                                                    // Copies every field from the chosen record except
                                                                    // id, which is 0 for a new row. invoice_id takes the
                                                                    // source record's id, and line_module is set again
                                                                    // just below.
                                                                    var batchNew = new inven_serie_no_Enities {
                                                                        batch_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .batch_no,
                                                                        Company =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .Company,
                                                                        creditor_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .creditor_no,
                                                                        debitor_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .debitor_no,
                                                                        id = 0,
                                                                        invoice_date =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .invoice_date,
                                                                        invoice_id = theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn].id,
                                                                        invoice_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .invoice_no,
                                                                        item_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .item_no,
                                                                        line_module = (short)5,
                                                                        line_type =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .line_type,
                                                                        mps_date =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .mps_date,
                                                                        mps_id = theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn].mps_id,
                                                                        mps_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .mps_no,
                                                                        mps_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .mps_quantity,
                                                                        purch_date =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .purch_date,
                                                                        purch_id = theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn].purch_id,
                                                                        purch_no =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .purch_no,
                                                                        purch_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .purch_quantity,
                                                                        rest_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .rest_quantity,
                                                                        sales_id = theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn].sales_id,
                                                                        sales_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .sales_quantity,
                                                                        serie_number =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .serie_number,
                                                                        trans_akt =
                                                                            theBatchSerieDialog
                                                                                .list_batch_no_choosed_to_line[bn]
                                                                                .trans_akt
                                                                    };
                                                                    //Prevent batch_no from deleting
                                                                    if ((int?)theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn]
                                                                            .line_module == 6) {
                                                                        // A source with line_module 6 keeps 6 on the new
                                                                        // record, and the later update that clears its sales
                                                                        // link is skipped.
                                                                        batchNew.line_module = 6;
                                                                        is_sales_ao = true;
                                                                    }
                                                                    else {
                                                                        // Every other source, including one whose
                                                                        // line_module is null, gives a new record with
                                                                        // line_module 5.
                                                                        batchNew.line_module = 5;
                                                                    }


                                                                    // A failed create stops the batch loop, and the
                                                                    // transaction is later rolled back.
                                                                    if (error &&
                                                                        !db_batch_serie_func.create_inven_serie_no_TA(
                                                                            batchNew
                                                                        )) {
                                                                        error = false;
                                                                        break;
                                                                    }

                                                                    // For sources outside module 6, sales_id is set to 0
                                                                    // and debitor_no to "" on the dialog's record, which
                                                                    // is then written back. This detaches the source
                                                                    // from its sale after its copy has been created.
                                                                    if (error && !is_sales_ao) {
                                                                        theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn]
                                                                            .sales_id = 0;
                                                                        theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line[bn]
                                                                            .debitor_no = "";

                                                                        // A failure here also ends the loop and leads to a
                                                                        // rollback, even though the new record was already
                                                                        // created within the same transaction.
                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(
                                                                                theBatchSerieDialog
                                                                                    .list_batch_no_choosed_to_line[bn]
                                                                            )) {
                                                                            error = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            //Connect batch_more
                                                            if (error &&
                                                                theBatchSerieDialog.list_batch_no_choosed_to_line_more
                                                                    .Count() > 0) {
                                                                // Fourth step: "more" batches are handled like
                                                                // chosen batches, with two differences. The new
                                                                // record always gets line_module 5, and the source's
                                                                // sales link is always cleared, with no check for
                                                                // module 6.
                                                                for (var bnm = 0;
                                                                     bnm <
                                                                     theBatchSerieDialog
                                                                         .list_batch_no_choosed_to_line_more
                                                                         .Count();
                                                                     bnm++) {
                                                                    theBatchSerieDialog
                                                                        .list_batch_no_choosed_to_line_more[bnm]
                                                                        .purch_date = default(DateTime?);

                                                                    theBatchSerieDialog
                                                                        .list_batch_no_choosed_to_line_more[bnm]
                                                                        .invoice_date = default(DateTime?);

                                                                    // The new record is built inline from the "more"
                                                                    // source after its dates were cleared. Its id is 0
                                                                    // and its invoice_id is the source's id, the same as
                                                                    // for chosen batches.
                                                                    if (error &&
                                                                        !db_batch_serie_func.create_inven_serie_no_TA(
                                                                            new inven_serie_no_Enities {
                                                                                batch_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].batch_no,
                                                                                Company =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].Company,
                                                                                creditor_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].creditor_no,
                                                                                debitor_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].debitor_no,
                                                                                id = 0,
                                                                                invoice_date =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].invoice_date,
                                                                                invoice_id =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].id,
                                                                                invoice_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].invoice_no,
                                                                                item_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].item_no,
                                                                                line_module = 5,
                                                                                line_type =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].line_type,
                                                                                mps_date =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].mps_date,
                                                                                mps_id = theBatchSerieDialog
                                                                                    .list_batch_no_choosed_to_line_more[
                                                                                        bnm].mps_id,
                                                                                mps_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].mps_no,
                                                                                mps_quantity =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].mps_quantity,
                                                                                purch_date =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].purch_date,
                                                                                purch_id =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].purch_id,
                                                                                purch_no =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].purch_no,
                                                                                purch_quantity =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].purch_quantity,
                                                                                rest_quantity =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].rest_quantity,
                                                                                sales_id =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].sales_id,
                                                                                sales_quantity =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].sales_quantity,
                                                                                serie_number =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].serie_number,
                                                                                trans_akt =
                                                                                    theBatchSerieDialog
                                                                                        .list_batch_no_choosed_to_line_more[
                                                                                            bnm].trans_akt
                                                                            }
                                                                        )) {
                                                                        error = false;
                                                                        break;
                                                                    }

                                                                    // This runs whenever the create succeeded. So every
                                                                    // "more" source ends with sales_id 0 and an empty
                                                                    // debitor_no.
                                                                    if (error) {
                                                                        theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line_more[bnm]
                                                                            .sales_id = 0;
                                                                        theBatchSerieDialog
                                                                            .list_batch_no_choosed_to_line_more[bnm]
                                                                            .debitor_no = "";
                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(
                                                                                theBatchSerieDialog
                                                                                    .list_batch_no_choosed_to_line_more[
                                                                                        bnm]
                                                                            )) {
                                                                            error = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }


                                                            //Discannect serie
                                                            if (error &&
                                                                theBatchSerieDialog
                                                                    .list_serie_no_choosed_to_line_removed.Count() > 0) {
                                                                // Fifth step: removed serial records are unlinked by
                                                                // clearing their purchase and invoice dates and
                                                                // updating each one.
                                                                for (var sn = 0;
                                                                     sn <
                                                                     theBatchSerieDialog
                                                                         .list_serie_no_choosed_to_line_removed.Count();
                                                                     sn++) {
                                                                    theBatchSerieDialog
                                                                        .list_serie_no_choosed_to_line_removed[sn]
                                                                        .purch_date = default(DateTime?);

                                                                    theBatchSerieDialog
                                                                        .list_serie_no_choosed_to_line_removed[sn]
                                                                        .invoice_date = default(DateTime?);

                                                                    if (error &&
                                                                        !db_batch_serie_func.update_inven_serie_no_TA(
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line_removed[sn]
                                                                        )) {
                                                                        error = false;
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            //Connect serie
                                                            if (error && theBatchSerieDialog
                                                                    .list_serie_no_choosed_to_line.Count() > 0) {
                                                                // Sixth step: chosen serial records are copied into
                                                                // new records and their sources detached, following
                                                                // the same rules as the chosen-batch loop, module 6
                                                                // exception included.
                                                                for (var sn = 0;
                                                                     sn <
                                                                     theBatchSerieDialog.list_serie_no_choosed_to_line
                                                                         .Count();
                                                                     sn++) {
                                                                    var is_sales_ao = false;

                                                                    theBatchSerieDialog.list_serie_no_choosed_to_line[
                                                                        sn].purch_date = default(DateTime?);

                                                                    theBatchSerieDialog.list_serie_no_choosed_to_line[
                                                                        sn].invoice_date = default(DateTime?);


                                                                    // Unlike the batch initializer, this one does not
                                                                    // set line_module. The value is always assigned
                                                                    // right after, from the source's line_module.
                                                                    var serieNew = new inven_serie_no_Enities {
                                                                        batch_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .batch_no,
                                                                        Company =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .Company,
                                                                        creditor_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .creditor_no,
                                                                        debitor_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .debitor_no,
                                                                        id = 0,
                                                                        invoice_date =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .invoice_date,
                                                                        invoice_id =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn].id,
                                                                        invoice_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .invoice_no,
                                                                        item_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .item_no,
                                                                        line_type =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .line_type,
                                                                        mps_date =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .mps_date,
                                                                        mps_id =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .mps_id,
                                                                        mps_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .mps_no,
                                                                        mps_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .mps_quantity,
                                                                        purch_date =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .purch_date,
                                                                        purch_id = theBatchSerieDialog
                                                                            .list_serie_no_choosed_to_line[sn].purch_id,
                                                                        purch_no =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .purch_no,
                                                                        purch_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .purch_quantity,
                                                                        rest_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .rest_quantity,
                                                                        sales_id = theBatchSerieDialog
                                                                            .list_serie_no_choosed_to_line[sn].sales_id,
                                                                        sales_quantity =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .sales_quantity,
                                                                        serie_number =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .serie_number,
                                                                        trans_akt =
                                                                            theBatchSerieDialog
                                                                                .list_serie_no_choosed_to_line[sn]
                                                                                .trans_akt
                                                                    };
                                                                    //Prevent serie_no from deleting
                                                                    if ((int?)theBatchSerieDialog
                                                                            .list_serie_no_choosed_to_line[sn]
                                                                            .line_module == 6) {
                                                                        // A source with line_module 6 keeps 6 on the new
                                                                        // serial record, and its sales link stays in place.
                                                                        serieNew.line_module = 6;
                                                                        is_sales_ao = true;
                                                                    }
                                                                    else {
                                                                        serieNew.line_module = 5;
                                                                    }


                                                                    // A failed create ends the serial loop and leads to
                                                                    // a rollback.
                                                                    if (error &&
                                                                        !db_batch_serie_func.create_inven_serie_no_TA(
                                                                            serieNew
                                                                        )) {
                                                                        error = false;
                                                                        break;
                                                                    }


                                                                    // For sources outside module 6, sales_id is set to 0
                                                                    // and debitor_no to "", and the source is written
                                                                    // back, as for chosen batches.
                                                                    if (error && !is_sales_ao) {
                                                                        theBatchSerieDialog
                                                                            .list_serie_no_choosed_to_line[sn]
                                                                            .sales_id = 0;
                                                                        theBatchSerieDialog
                                                                            .list_serie_no_choosed_to_line[sn]
                                                                            .debitor_no = "";

                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(
                                                                                theBatchSerieDialog
                                                                                    .list_serie_no_choosed_to_line[sn]
                                                                            )) {
                                                                            error = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The transaction is committed only if all six steps
                                                            // left error true. A step that has nothing to do,
                                                            // such as an empty list, counts as success.
                                                            if (error)
                                                                SqlTracking.CommitTransAction();
                                                            else
                                                                SqlTracking.RollBackTracking();
                                                        }
                                                        catch {
                                                            // Any exception thrown by a db_batch_serie_func call
                                                            // or by the record copying rolls the transaction
                                                            // back as well.
                                                            error = false;
                                                            SqlTracking.RollBackTracking();
                                                        }

                                                        // Runs with conn.da and conn.cn after the
                                                        // transaction has ended, whether it was committed or
                                                        // rolled back. It is skipped only when the
                                                        // negative-quantity check bypassed the link step.
                                                        db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(
                                                            conn.da, conn.cn);
                                                    }
                                                }

                                                // The closed-record cleanup runs after every dialog,
                                                // whether the user pressed OK or not. It deletes
                                                // through conn.cn only when the dialog was not
                                                // closed by another user and holds exactly one
                                                // closed entry.
                                                if (!theBatchSerieDialog._closed_by_another_user &&
                                                    theBatchSerieDialog.list_inven_serie_no_closed.Count() == 1)

                                                    db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(
                                                        theBatchSerieDialog.list_inven_serie_no_closed[0].id, conn.cn);
                                                // Disposed only here, after all of the dialog's
                                                // lists have been read.
                                                theBatchSerieDialog.Dispose();

                                                // Returning here means the zero-quantity message
                                                // below is shown only when the dialog was never
                                                // opened.
                                                return;
                                            }

                                            // Reached when the parsed quantity is 0.00, which
                                            // includes a null or non-numeric Antal. It tells the
                                            // user the line's quantity must not be zero.
                                            LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00",
                                                "Batch/Serie nummer",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else {
                                        // Shown when check_if_line_has_to_use_batch_serie returns
                                        // false for this purchase-order line.
                                        LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            else {
                                LandaroMessageBox.Show(
                                    "Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!",
                                    "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Before a grid row becomes active (skipped for archived orders), this clears the remembered
    /// cell, calls SetLineFromLineType, clears the row selection and switches row selection off.
    /// Any exception is caught and ignored, so a failure in these steps leaves the row change to go
    /// ahead.
    /// </summary>
    private void GridLines_BeforeRowActivate(object sender, RowEventArgs e) {
        // Archived orders skip all of this, so their grid selection state is left as it was.
        if (!IsArchive) {
            try {
                CameFromCell = null;
                // CameFromCell is cleared before SetLineFromLineType runs, so row activation never
                // carries over a cell remembered from an earlier cell change.
                SetLineFromLineType();

                // Clearing the selected rows and setting SelectTypeRow to None stops rows from
                // showing as selected while the user works in the cells.
                GridLines.Selected.Rows.Clear();
                GridLines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Before a grid cell loses focus (skipped for archived orders), this remembers the cell and
    /// validates it. An invalid value shows the error text, cancels the focus change and selects
    /// the cell's contents again. AfterCellUpdate then runs on that cell, whatever the validation
    /// result.
    /// </summary>
    private void GridLines_BeforeCellDeactivate(object sender, CancelEventArgs e) {
        try {
            if (!IsArchive)
            {
                // CameFromCell is set to null first, so it ends up holding the cell that is being
                // left, or null when no cell is active.
                CameFromCell = null;
                if (GridLines.ActiveCell != null) CameFromCell = GridLines.ActiveCell;

                var error = "";
                var c     = GridLines.ActiveCell;

                // ValidateDataCellInGrid returns false for an invalid value and may put a message
                // in error. The third argument is passed as true.
                if (!ValidateDataCellInGrid(c, ref error, true))
                {
                    // A failed validation that sets no text cancels the focus change without any
                    // message.
                    if (!string.IsNullOrEmpty(error))
                        LandaroMessageBox.Show(error + " !",
                            "www.erp-vendor.example",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                    // Setting Cancel keeps the focus on the invalid cell, so the user has to
                    // correct the value before moving on.
                    e.Cancel = true;
                    // The cell is reselected through GridFunction.select_cell with false as its
                    // last argument, and then its whole text is selected so the user can type over
                    // it.
                    GridFunction.select_cell(GridLines, c, false);

                   
                    GridLines.ActiveCell.SelectAll();
                }
                
                // AfterCellUpdate runs on the cell being left even after a failed validation.
                // Whatever it does to the line happens with the value as typed.
                AfterCellUpdate(c);
            }

            
        }
        catch (Exception ex) {
            // The error is logged through Log_files.Error_log_email with a label built from
            // DateTime.Now.ToString(). That label removes colons and turns slashes and spaces into
            // underscores, and its exact form depends on the current culture's date format.
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs GridLines_BeforeCellDeactivate (#FULL)", ex, "");
        }
    }
}

}
