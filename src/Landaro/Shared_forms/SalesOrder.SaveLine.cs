/*
 * Saves the sales order line under the current binding position and keeps its stock, batch/serial
 * and production data in step. A line whose id in _line_list[0] is 0 goes through
 * InventoryFunctions.inven_transactions_from_order_lines_TA, which may set _identification_id by
 * ref. It is then inserted, and with a positive new id the user can pick batch/serial numbers,
 * whose records are written in one SqlTracking transaction. Production pick rows and sales kit
 * items follow, then header totals. A line that already has an id is saved only when a column
 * changed, and its stock transactions are refreshed or deleted. In both cases _line_list is
 * finally rebuilt from the table, focused on the grid's active row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LicensLib;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;

using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.mps_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.DAL;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region================================ FUNKTIONER
        /// <summary>
        /// Takes no arguments and works on form state: _line_list[0] and _head_list[0] must exist,
        /// _bs_lines.Current must be a DataRowView of the lines table, and GridLines.ActiveRow must
        /// be set for the final refocus. Indexing an empty or null list throws before any database
        /// write.
        /// </summary>
        void SaveLine()
        {
            // Stays 0 for the whole method and is passed unchanged to both inventory transaction
            // calls.
            decimal item_at_stock = 0.00M;
            // Set to true and never changed here, so the stock identification blocks run whenever
            // their line type and stock code conditions hold.
            bool activate_type1_item_check_another_company = true;


            // An id of 0 marks a line that is not yet in the database and takes the insert path.
            // Any other id takes the update path below, so a new grid row with id 0 is inserted
            // and a loaded row with id 77 is updated.
            if (_line_list[0].id == 0) // indsættelse af ny linje
            {
                // These two locals carry the batch number and the serial number string into and
                // out of the batch/serial dialog.
                string enteredData = "";
                string item_serie_no = "";

                // One connection serves the whole insert path: its da and cn are handed to every
                // database helper below and released only after calc_head_totals.
                using (db_conn conn_line = new db_conn(this.Name))
                {
                    // The DataRow behind the current binding item is found first so that
                    // _row_index can address the same row for every later read and write on the
                    // table.
                    DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                    // Accepting the table's pending changes here leaves the row Unchanged before
                    // the identification and action columns are written at 88 and 89.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    Lagerkoder varelager = Lagerkoder.Salgslager;
                    // The Salgslager default is replaced at once, so the stock code always comes
                    // from the line. The enum cast does not check the value, so an unknown code
                    // simply matches neither branch below.
                    varelager = (Lagerkoder)_line_list[0].LagerKode;
                    // Starting from 0 means the id stored on the row at 88 is only what the
                    // inventory call sets by ref. A line that skips that call keeps 0.
                    _identification_id = 0;
                    #region identifikation serie/batch nummer linje id

                    if (activate_type1_item_check_another_company)
                    {
                        // Only item lookup lines on Hovedlager or Salgslager get stock
                        // transactions. Any other line type or stock code leaves
                        // _identification_id at 0.
                        if (_FakturaLineTypes_now == SalesLineTypes.Vareopslag_salg)
                        {
                            if (varelager == Lagerkoder.Hovedlager || varelager == Lagerkoder.Salgslager)
                            {
                                _identification_id = 0;
                                _dt_inven_transact = new DataTable();
                                // The fresh DataTable is replaced straight away by the query
                                // result for identification id 0, which is the table handed to the
                                // inventory call.
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn_line.da, _identification_id);
                                int ordre_status_id = 0;
                                // A null status turns into an empty string under Convert.ToString,
                                // TryParse then fails and ordre_status_id stays 0. A non-numeric
                                // status also gives 0.
                                int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out ordre_status_id);

                                // The third argument is true on this insert path and false on the
                                // update path at 678. The header's Kurs.Value is read, so the rate
                                // must be set. Its result comes back only through ref
                                // _identification_id.
                                InventoryFunctions.inven_transactions_from_order_lines_TA(
                                    dr, _dt_inven_transact, true, this_order_processing, null, ordre_status_id, item_at_stock, ref _identification_id,
                                    _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0,
                                    _head_list[0].Valuta, _head_list[0].Kurs.Value, 0,
                                    conn_line.da, conn_line.cn);
                            }
                        }
                    }

                    #endregion identifikation serie/batch nummer linje id

                    #region ændre linjetype - slet eventuel lageriddentifikation og fjern eventuelle linksvarer

                    LagerVareTyper item_type = LagerVareTyper.Alm_vare;
                    item_type = LagerVareTyper.Alm_vare;
                    // The Alm_vare defaults are overwritten by the line's Varetype, which must
                    // hold a value or .Value throws. item_type keeps this original type even if
                    // the line's type is changed just below, and the production check at 590 tests
                    // that original type.
                    item_type = (LagerVareTyper)_line_list[0].Varetype.Value;
                    // A main item with linked items attached on insertion is stored with the
                    // configured assemble_product_type_on_lines type instead. Both _line_list[0]
                    // and the DataRow get the new value so that the later list-to-table copy at
                    // 516 does not restore the old type.
                    if (item_type == LagerVareTyper.Hovedvare_med_tilkoblede_linkvarer_ved__indlæggelse)
                    {
                        short new_type = 0;
                        new_type = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;
                        _line_list[0].Varetype = new_type;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = new_type;
                    }

                    #endregion ændre linjetype - slet eventuel lageriddentifikation og fjern eventuelle linksvarer

                    // The identification id and a line_action of 0 are written, then accepted, so
                    // the row the insert reads by _row_index holds these values and is Unchanged.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    int new_id = 0;
                    // The return value is treated as the new line id: a positive value enables the
                    // batch/serial step and the production pick list. A result of 0 or less skips
                    // both, while the sales kit step and the header totals still run.
                    new_id = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn_line.cn);


                    #region SerieBatch indsættelse ***********************************************
                    // Batch/serial handling needs the license flag, a successful insert and a
                    // non-empty item number. Inside, it also needs an item lookup line on
                    // Hovedlager or Salgslager.
                    if (LicenseUtils.BatchSerie && new_id > 0 && _line_list[0].VareNr != "")
                    {
                        LagerVareTyper line_item_type = (LagerVareTyper)_line_list[0].Varetype.Value;
                                if (_FakturaLineTypes_now == SalesLineTypes.Vareopslag_salg)
                                {
                                    if (varelager == Lagerkoder.Hovedlager || varelager == Lagerkoder.Salgslager)
                                    {
                                        string itemno = _line_list[0].VareNr;
                                        int item_line_id = 0;
                                        int head_id = _head_list[0].id;

                                        // The list still holds id 0 at this point, so the new
                                        // database id, the identification id and line_action 0 are
                                        // copied into _line_list[0]. That lets the id > 0 check at
                                        // 124 pass and keeps the list in line with the inserted
                                        // row for the later write-back at 516.
                                        if (_line_list[0].id == 0)
                                        {
                                            item_line_id = new_id;
                                            _line_list[0].id = new_id;
                                            _line_list[0].identification_id = _identification_id;
                                            _line_list[0].line_action = 0;
                                        }
                                        else if (_line_list[0].id != 0)
                                        {
                                            item_line_id = _line_list[0].id;
                                        }

                                        if (itemno != "")
                                        {
                                            if (LicenseUtils.BatchSerie)
                                            {
                                                if (_line_list != null && _line_list[0].id > 0)
                                                {
                                                    string old_enteredData_batch = "";
                                                    string old_enteredData_item_serie_no = "";

                                                    if (_line_list[0].VareNr != "")
                                                    {
                                                        // The current row and its index are read again, and
                                                        // item_line_id and the stock code are refreshed from
                                                        // the list, so the dialog and later writes use the
                                                        // row as it stands after the insert.
                                                        dr = ((DataRowView)_bs_lines.Current).Row;
                                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                                                        
                                                        item_line_id = _line_list[0].id;
                                                        varelager = Lagerkoder.Salgslager;
                                                        varelager = (Lagerkoder)_line_list[0].LagerKode;
                                                        // Module type 0 and the form's batch and serial
                                                        // codes decide whether this item needs batch/serial
                                                        // numbers. When it does not, the user gets the
                                                        // message at 569 and nothing further is written.
                                                        if (module_functions.check_if_line_has_to_use_batch_serie((batch_seriel_line_module_type)0, _item_batch_no_code, _item_serie_no_code))
                                                        {
                                                            // The line's current batch and serial values preset
                                                            // the dialog and are kept as old values. When either
                                                            // was non-empty, the temporary serial records for
                                                            // this line are deleted after the dialog closes with
                                                            // OK.
                                                            enteredData = _line_list[0].batch_number;
                                                            item_serie_no = _line_list[0].serial_number;
                                                            old_enteredData_batch = enteredData;
                                                            old_enteredData_item_serie_no = item_serie_no;

                                                            // The quantity goes through its string form, so a
                                                            // null or unparsable Antal gives 0. A quantity of 0
                                                            // shows the message at 561 instead of opening the
                                                            // dialog.
                                                            decimal item_line_antal = 0.00M;
                                                            if (_line_list[0].Antal != null)
                                                            { decimal.TryParse(_line_list[0].Antal.ToString(), out item_line_antal); }

                                                            if (item_line_antal != 0.00M)
                                                            {
                                                                // The dialog gets the sales module, item number,
                                                                // description, quantity, head id, line id, voucher
                                                                // number, current batch and serial values and the
                                                                // two codes. Its result lists drive every database
                                                                // write below.
                                                                batch_serie_no_choose_form batch_serie_form = new batch_serie_no_choose_form(
                                                                    MainModuls.Salg,
                                                                    _line_list[0].VareNr,
                                                                    _line_list[0].Betegnelse,
                                                                    item_line_antal,
                                                                    _head_list[0].id,
                                                                    item_line_id,
                                                                    _head_list[0].BilagsNr,
                                                                    enteredData,
                                                                    item_serie_no,
                                                                    _item_batch_no_code,
                                                                    _item_serie_no_code
                                                                    );

                                                                // try/finally disposes the dialog even when a later
                                                                // step throws, including the closed-record cleanup
                                                                // at 544.
                                                                try
                                                                {
                                                                // Only OK applies the choices. Cancel skips straight
                                                                // to the closed-record cleanup at 544 and leaves the
                                                                // line's batch and serial values as they were.
                                                                if (batch_serie_form.ShowDialog() == DialogResult.OK)
                                                                {
                                                                    // Both values are cleared first, and a batch number
                                                                    // is kept only when exactly one batch was chosen.
                                                                    // With two batches chosen the line's batch_number
                                                                    // becomes empty, and the batches are kept only in
                                                                    // the records written below.
                                                                    enteredData = "";
                                                                    item_serie_no = "";

                                                                    if (batch_serie_form.list_batch_no_choosed_to_line.Count() == 1)
                                                                    {
                                                                        enteredData = batch_serie_form.list_batch_no_choosed_to_line[0].batch_no;
                                                                    }

                                                                    // Chosen serial numbers that are not empty strings
                                                                    // are collected and joined by
                                                                    // serie_no_list_to_string. When every entry is
                                                                    // empty, item_serie_no stays empty.
                                                                    if (batch_serie_form.list_serie_no_choosed_to_line.Count() > 0)
                                                                    {
                                                                        List<string> list_serie_nos = new List<string>();

                                                                        foreach (inven_serie_no_Enities serie_no_enities in batch_serie_form.list_serie_no_choosed_to_line)
                                                                        {
                                                                            if (serie_no_enities.serie_number != "")
                                                                            {
                                                                                list_serie_nos.Add(serie_no_enities.serie_number);
                                                                            }
                                                                        }

                                                                        if (list_serie_nos.Count() > 0)
                                                                        {
                                                                            item_serie_no = module_functions.serie_no_list_to_string(list_serie_nos);
                                                                        }
                                                                    }

                                                                    // The new values go to the list now, but they reach
                                                                    // the DataRow and database only through the
                                                                    // write-back at 516, which runs when
                                                                    // db_serie_no_update is still true.
                                                                    _line_list[0].batch_number = enteredData;
                                                                    _line_list[0].serial_number = item_serie_no;
                                                                    
                                                                    // Under master login the sizes of the six result
                                                                    // lists are shown. The message has no effect on what
                                                                    // is saved.
                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                    {
                                                                        LandaroMessageBox.Show(
                                                                            "Batch...............: " + batch_serie_form.list_batch_no_choosed_to_line.Count().ToString() + "\n" +
                                                                            "Batch remove........: " + batch_serie_form.list_batch_no_choosed_to_line_removed.Count().ToString() + "\n\n" +
                                                                            "Batch_more..........: " + batch_serie_form.list_batch_no_choosed_to_line_more.Count().ToString() + "\n" +
                                                                            "Batch_more remove...: " + batch_serie_form.list_batch_no_choosed_to_line_more_removed.Count().ToString() + "\n\n" +
                                                                            "Serie...............: " + batch_serie_form.list_serie_no_choosed_to_line.Count().ToString() + "\n" +
                                                                            "Serie remove........: " + batch_serie_form.list_serie_no_choosed_to_line_removed.Count().ToString()
                                                                            , "Gemme! (Masterlogin)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
                                                                    }


                                                                    if (old_enteredData_batch != "" || old_enteredData_item_serie_no != "")
                                                                    {
                                                                        string batch_sales_no = _head_list[0].BilagsNr.ToString() + "|" + item_line_id.ToString();
                                                                        int batch_invoice_id = _head_list[0].id;
                                                                        DataTable dt_temp_serie_no = new DataTable();
                                                                        dt_temp_serie_no = db_batch_serie_func.delete_inven_serie_no_tmp(batch_sales_no, batch_invoice_id, conn_line.da);
                                                                    }

                                                                    // A single success flag gates every step that
                                                                    // follows. The first failed write sets it false and
                                                                    // breaks out of its loop, later groups are skipped,
                                                                    // and the transaction is rolled back at 494.
                                                                    bool db_serie_no_update = true;

                                                                    #region update Status in stock i serienumrene ****************************
                                                                    // When the quantity is negative, the stock status
                                                                    // updates below are skipped and the save goes ahead.
                                                                    // A fraction such as -0.5 also counts as
                                                                    // negative.
                                                                    if (item_line_antal < 0.00M)
                                                                    {
                                                                        db_serie_no_update = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        // The writes run in a fixed order: removed batches,
                                                                        // removed extra batches, chosen batches, chosen
                                                                        // extra batches, removed serials, then chosen
                                                                        // serials. All of them share the SqlTracking
                                                                        // transaction opened here, and any exception lands
                                                                        // in the catch below.
                                                                        try
                                                                        {
                                                                            SqlTracking.StartTrackingOpen();

                                                                            // Each removed batch record has its purchase and
                                                                            // invoice dates cleared before it is written back
                                                                            // with update_inven_serie_no_TA.
                                                                            if (db_serie_no_update && batch_serie_form.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                            {
                                                                                for (int b = 0; b < batch_serie_form.list_batch_no_choosed_to_line_removed.Count(); b++)
                                                                                {
                                                                                    batch_serie_form.list_batch_no_choosed_to_line_removed[b].purch_date = null;
                                                                                    batch_serie_form.list_batch_no_choosed_to_line_removed[b].invoice_date = null;

                                                                                    if (db_serie_no_update)
                                                                                    {
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_form.list_batch_no_choosed_to_line_removed[b]))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Removed extra batch records are handled the same
                                                                            // way as the removed batches above.
                                                                            if (db_serie_no_update && batch_serie_form.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                            {
                                                                                for (int c = 0; c < batch_serie_form.list_batch_no_choosed_to_line_more_removed.Count(); c++)
                                                                                {
                                                                                    batch_serie_form.list_batch_no_choosed_to_line_more_removed[c].purch_date = null;
                                                                                    batch_serie_form.list_batch_no_choosed_to_line_more_removed[c].invoice_date = null;

                                                                                    if (db_serie_no_update)
                                                                                    {
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_form.list_batch_no_choosed_to_line_more_removed[c]))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // For each chosen batch a new record is created as a
                                                                            // copy, and unless the batch comes from production,
                                                                            // the source record is then updated with its sales
                                                                            // link cleared.
                                                                            if (db_serie_no_update && batch_serie_form.list_batch_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                for (int n = 0; n < batch_serie_form.list_batch_no_choosed_to_line.Count(); n++)
                                                                                {
                                                                                    bool update_batch = false;
                                                                                    // The dates are cleared on the source record before
                                                                                    // it is copied, so the new record's invoice_date and
                                                                                    // purch_date are null as well.
                                                                                    batch_serie_form.list_batch_no_choosed_to_line[n].purch_date = null;
                                                                                    batch_serie_form.list_batch_no_choosed_to_line[n].invoice_date = null;
                                                                                    inven_serie_no_Enities serie_batch_item_remove = new inven_serie_no_Enities();
                                                                                    serie_batch_item_remove.batch_no = batch_serie_form.list_batch_no_choosed_to_line[n].batch_no;
                                                                                    serie_batch_item_remove.Company = batch_serie_form.list_batch_no_choosed_to_line[n].Company;
                                                                                    serie_batch_item_remove.creditor_no = batch_serie_form.list_batch_no_choosed_to_line[n].creditor_no;
                                                                                    serie_batch_item_remove.debitor_no = batch_serie_form.list_batch_no_choosed_to_line[n].debitor_no;
                                                                                    // An id of 0 lets create_inven_serie_no_TA add a new
                                                                                    // record instead of addressing the source one.
                                                                                    serie_batch_item_remove.id = 0;
                                                                                    serie_batch_item_remove.invoice_date = batch_serie_form.list_batch_no_choosed_to_line[n].invoice_date;
                                                                                    // The copy's invoice_id holds the source record's
                                                                                    // id, not an invoice number, which links the new
                                                                                    // record back to the one it was made from.
                                                                                    serie_batch_item_remove.invoice_id = batch_serie_form.list_batch_no_choosed_to_line[n].id;
                                                                                    serie_batch_item_remove.invoice_no = batch_serie_form.list_batch_no_choosed_to_line[n].invoice_no;
                                                                                    serie_batch_item_remove.item_no = batch_serie_form.list_batch_no_choosed_to_line[n].item_no;
                                                                                    serie_batch_item_remove.line_module =(short)0;

                                                                                    // Only line_module 4 is carried over, and it also
                                                                                    // marks the batch as coming from production. A null
                                                                                    // or any other value becomes 0, so module 4 gives a
                                                                                    // copy with 4 and an untouched source, while module
                                                                                    // 2 gives a copy with 0.
                                                                                    if (batch_serie_form.list_batch_no_choosed_to_line[n].line_module == null)
                                                                                    {
                                                                                        serie_batch_item_remove.line_module = (short)0;
                                                                                    }
                                                                                    else if (batch_serie_form.list_batch_no_choosed_to_line[n].line_module == 4) // produktion
                                                                                    {
                                                                                        serie_batch_item_remove.line_module = (short)4;
                                                                                        update_batch = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        serie_batch_item_remove.line_module = (short)0;
                                                                                    }


                                                                                    serie_batch_item_remove.line_type = batch_serie_form.list_batch_no_choosed_to_line[n].line_type;
                                                                                    serie_batch_item_remove.mps_date = batch_serie_form.list_batch_no_choosed_to_line[n].mps_date;
                                                                                    serie_batch_item_remove.mps_id = batch_serie_form.list_batch_no_choosed_to_line[n].mps_id;
                                                                                    serie_batch_item_remove.mps_no = batch_serie_form.list_batch_no_choosed_to_line[n].mps_no;
                                                                                    serie_batch_item_remove.mps_quantity = batch_serie_form.list_batch_no_choosed_to_line[n].mps_quantity;
                                                                                    serie_batch_item_remove.purch_date = batch_serie_form.list_batch_no_choosed_to_line[n].purch_date;
                                                                                    serie_batch_item_remove.purch_id = batch_serie_form.list_batch_no_choosed_to_line[n].purch_id;
                                                                                    serie_batch_item_remove.purch_no = batch_serie_form.list_batch_no_choosed_to_line[n].purch_no;
                                                                                    serie_batch_item_remove.purch_quantity = batch_serie_form.list_batch_no_choosed_to_line[n].purch_quantity;
                                                                                    serie_batch_item_remove.rest_quantity = batch_serie_form.list_batch_no_choosed_to_line[n].rest_quantity;
                                                                                    serie_batch_item_remove.sales_id = batch_serie_form.list_batch_no_choosed_to_line[n].sales_id;
                                                                                    serie_batch_item_remove.sales_quantity = batch_serie_form.list_batch_no_choosed_to_line[n].sales_quantity;
                                                                                    serie_batch_item_remove.serie_number = batch_serie_form.list_batch_no_choosed_to_line[n].serie_number;
                                                                                    serie_batch_item_remove.trans_akt = batch_serie_form.list_batch_no_choosed_to_line[n].trans_akt;

                                                                                    if (db_serie_no_update)
                                                                                    {
                                                                                        // A failed create stops the loop before the source
                                                                                        // record is changed, so no source is cleared without
                                                                                        // its copy.
                                                                                        if (!db_batch_serie_func.create_inven_serie_no_TA(serie_batch_item_remove))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }

                                                                                    if (db_serie_no_update && !update_batch) // skal ikke opdateres når det kommer fra produktion
                                                                                    {
                                                                                        // The source record loses its sales id and debitor
                                                                                        // number before it is written back.
                                                                                        batch_serie_form.list_batch_no_choosed_to_line[n].sales_id = 0;
                                                                                        batch_serie_form.list_batch_no_choosed_to_line[n].debitor_no = "";

                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_form.list_batch_no_choosed_to_line[n]))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Extra chosen batches always get a copy with
                                                                            // line_module 0, and the source is always cleared
                                                                            // afterwards. Unlike the chosen batches above, there
                                                                            // is no production exception here.
                                                                            if (db_serie_no_update && batch_serie_form.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                            {
                                                                                for (int o = 0; o < batch_serie_form.list_batch_no_choosed_to_line_more.Count(); o++)
                                                                                {
                                                                                    batch_serie_form.list_batch_no_choosed_to_line_more[o].purch_date = null;
                                                                                    batch_serie_form.list_batch_no_choosed_to_line_more[o].invoice_date = null;
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(new inven_serie_no_Enities
                                                                                    {
                                                                                        batch_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].batch_no,
                                                                                        Company = batch_serie_form.list_batch_no_choosed_to_line_more[o].Company,
                                                                                        creditor_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].creditor_no,
                                                                                        debitor_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].debitor_no,
                                                                                        id = 0,
                                                                                        invoice_date = batch_serie_form.list_batch_no_choosed_to_line_more[o].invoice_date,
                                                                                        invoice_id = batch_serie_form.list_batch_no_choosed_to_line_more[o].id,
                                                                                        invoice_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].invoice_no,
                                                                                        item_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].item_no,
                                                                                        line_module = 0,
                                                                                        line_type = batch_serie_form.list_batch_no_choosed_to_line_more[o].line_type,
                                                                                        mps_date = batch_serie_form.list_batch_no_choosed_to_line_more[o].mps_date,
                                                                                        mps_id = batch_serie_form.list_batch_no_choosed_to_line_more[o].mps_id,
                                                                                        mps_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].mps_no,
                                                                                        mps_quantity = batch_serie_form.list_batch_no_choosed_to_line_more[o].mps_quantity,
                                                                                        purch_date = batch_serie_form.list_batch_no_choosed_to_line_more[o].purch_date,
                                                                                        purch_id = batch_serie_form.list_batch_no_choosed_to_line_more[o].purch_id,
                                                                                        purch_no = batch_serie_form.list_batch_no_choosed_to_line_more[o].purch_no,
                                                                                        purch_quantity = batch_serie_form.list_batch_no_choosed_to_line_more[o].purch_quantity,
                                                                                        rest_quantity = batch_serie_form.list_batch_no_choosed_to_line_more[o].rest_quantity,
                                                                                        sales_id = batch_serie_form.list_batch_no_choosed_to_line_more[o].sales_id,
                                                                                        sales_quantity = batch_serie_form.list_batch_no_choosed_to_line_more[o].sales_quantity,
                                                                                        serie_number = batch_serie_form.list_batch_no_choosed_to_line_more[o].serie_number,
                                                                                        trans_akt = batch_serie_form.list_batch_no_choosed_to_line_more[o].trans_akt
                                                                                    }))
                                                                                    {
                                                                                        db_serie_no_update = false;
                                                                                        break;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (db_serie_no_update)
                                                                                        {
                                                                                            batch_serie_form.list_batch_no_choosed_to_line_more[o].sales_id = 0;
                                                                                            batch_serie_form.list_batch_no_choosed_to_line_more[o].debitor_no = "";

                                                                                            if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_form.list_batch_no_choosed_to_line_more[o]))
                                                                                            {
                                                                                                db_serie_no_update = false;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Removed serial records are written back with
                                                                            // cleared dates, in the same way as the removed
                                                                            // batches.
                                                                            if (db_serie_no_update && batch_serie_form.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                            {
                                                                                for (int r = 0; r < batch_serie_form.list_serie_no_choosed_to_line_removed.Count(); r++)
                                                                                {
                                                                                    batch_serie_form.list_serie_no_choosed_to_line_removed[r].purch_date = null;
                                                                                    batch_serie_form.list_serie_no_choosed_to_line_removed[r].invoice_date = null;

                                                                                    if (db_serie_no_update)
                                                                                    {
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_form.list_serie_no_choosed_to_line_removed[r]))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Chosen serial numbers follow the same
                                                                            // create-copy-then-clear pattern as the chosen
                                                                            // batches above.
                                                                            if (db_serie_no_update && batch_serie_form.list_serie_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                for (int s = 0; s < batch_serie_form.list_serie_no_choosed_to_line.Count(); s++)
                                                                                {
                                                                                    bool update_serie = false;

                                                                                    batch_serie_form.list_serie_no_choosed_to_line[s].purch_date = null;
                                                                                    batch_serie_form.list_serie_no_choosed_to_line[s].invoice_date = null;
                                                                                    inven_serie_no_Enities serie_no_remove = new inven_serie_no_Enities();

                                                                                    serie_no_remove.batch_no = batch_serie_form.list_serie_no_choosed_to_line[s].batch_no;
                                                                                    serie_no_remove.Company = batch_serie_form.list_serie_no_choosed_to_line[s].Company;
                                                                                    serie_no_remove.creditor_no = batch_serie_form.list_serie_no_choosed_to_line[s].creditor_no;
                                                                                    serie_no_remove.debitor_no = batch_serie_form.list_serie_no_choosed_to_line[s].debitor_no;
                                                                                    serie_no_remove.id = 0;
                                                                                    serie_no_remove.invoice_date = batch_serie_form.list_serie_no_choosed_to_line[s].invoice_date;
                                                                                    serie_no_remove.invoice_id = batch_serie_form.list_serie_no_choosed_to_line[s].id;
                                                                                    serie_no_remove.invoice_no = batch_serie_form.list_serie_no_choosed_to_line[s].invoice_no;
                                                                                    serie_no_remove.item_no = batch_serie_form.list_serie_no_choosed_to_line[s].item_no;

                                                                                    // Serial records use the same line_module mapping: 4
                                                                                    // is kept and leaves the source untouched, while
                                                                                    // null or any other value becomes 0.
                                                                                    if (batch_serie_form.list_serie_no_choosed_to_line[s].line_module == null)
                                                                                    {
                                                                                        serie_no_remove.line_module = (short)0;
                                                                                    }
                                                                                    else if (batch_serie_form.list_serie_no_choosed_to_line[s].line_module == 4) // produktion
                                                                                    {
                                                                                        serie_no_remove.line_module = (short)4;
                                                                                        update_serie = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        serie_no_remove.line_module = (short)0;
                                                                                    }


                                                                                    serie_no_remove.line_type = batch_serie_form.list_serie_no_choosed_to_line[s].line_type;
                                                                                    serie_no_remove.mps_date = batch_serie_form.list_serie_no_choosed_to_line[s].mps_date;
                                                                                    serie_no_remove.mps_id = batch_serie_form.list_serie_no_choosed_to_line[s].mps_id;
                                                                                    serie_no_remove.mps_no = batch_serie_form.list_serie_no_choosed_to_line[s].mps_no;
                                                                                    serie_no_remove.mps_quantity = batch_serie_form.list_serie_no_choosed_to_line[s].mps_quantity;
                                                                                    serie_no_remove.purch_date = batch_serie_form.list_serie_no_choosed_to_line[s].purch_date;
                                                                                    serie_no_remove.purch_id = batch_serie_form.list_serie_no_choosed_to_line[s].purch_id;
                                                                                    serie_no_remove.purch_no = batch_serie_form.list_serie_no_choosed_to_line[s].purch_no;
                                                                                    serie_no_remove.purch_quantity = batch_serie_form.list_serie_no_choosed_to_line[s].purch_quantity;
                                                                                    serie_no_remove.rest_quantity = batch_serie_form.list_serie_no_choosed_to_line[s].rest_quantity;
                                                                                    serie_no_remove.sales_id = batch_serie_form.list_serie_no_choosed_to_line[s].sales_id;
                                                                                    serie_no_remove.sales_quantity = batch_serie_form.list_serie_no_choosed_to_line[s].sales_quantity;
                                                                                    serie_no_remove.serie_number = batch_serie_form.list_serie_no_choosed_to_line[s].serie_number;
                                                                                    serie_no_remove.trans_akt = batch_serie_form.list_serie_no_choosed_to_line[s].trans_akt;

                                                                                    if (db_serie_no_update)
                                                                                    {
                                                                                        if (!db_batch_serie_func.create_inven_serie_no_TA(serie_no_remove))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }

                                                                                    // Serial records from production keep their sales id
                                                                                    // and debitor number. All others are cleared after
                                                                                    // their copy is created.
                                                                                    if (db_serie_no_update && !update_serie) // skal ikke opdateres når det kommer fra produktion
                                                                                    {
                                                                                        batch_serie_form.list_serie_no_choosed_to_line[s].sales_id = 0;
                                                                                        batch_serie_form.list_serie_no_choosed_to_line[s].debitor_no = "";

                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_serie_form.list_serie_no_choosed_to_line[s]))
                                                                                        {
                                                                                            db_serie_no_update = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                            // The transaction is committed only when every write
                                                                            // in all six groups succeeded. Otherwise all of them
                                                                            // are rolled back together.
                                                                            if (db_serie_no_update)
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
                                                                            // Any exception in the writes clears the flag, so
                                                                            // the line row is not updated at 510, rolls back the
                                                                            // transaction and tells the user that saving the
                                                                            // batch/serial numbers failed.
                                                                            db_serie_no_update = false;
                                                                            SqlTracking.RollBackTracking();
                                                                            LandaroMessageBox.Show("Fejl gemme batch/serie nummer i database", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                        }

                                                                        // This runs after the tracked transaction has been
                                                                        // committed or rolled back and uses conn_line, not
                                                                        // the tracked connection. It runs only for
                                                                        // quantities that are not negative.
                                                                        db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn_line.da, conn_line.cn);

                                                                    }
                                                                    #endregion update status in stock  i serienumrene *********


                                                                    // The line row is written back only when the
                                                                    // batch/serial records were saved, or when the
                                                                    // quantity was negative and their writes were
                                                                    // skipped.
                                                                    if (db_serie_no_update)
                                                                    {
                                                                        // The grid's AfterCellUpdate handler is detached
                                                                        // while the list values are copied into the dataset,
                                                                        // so these changes do not run
                                                                        // GridLines_AfterCellUpdate. The finally block
                                                                        // reattaches it even if the copy or update throws.
                                                                        GridLines.AfterCellUpdate -= this.GridLines_AfterCellUpdate;
                                                                        try
                                                                        {

                                                                        // update_datatable_from_sales_line_list copies
                                                                        // _line_list into the row at _row_index. When it
                                                                        // returns false, neither the row update nor the
                                                                        // stock transaction update runs.
                                                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                        {
                                                                            _ds_lines.AcceptChanges();
                                                                            // The dataset's changes are accepted and then the
                                                                            // row is updated using "id" as its key column, so
                                                                            // the batch and serial values from the list reach
                                                                            // the database.
                                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn_line.cn);
                                                                            // The identification id goes through its string
                                                                            // form, so a null gives 0. Only a positive id
                                                                            // updates the batch and serial numbers on the stock
                                                                            // transactions that share that identification.
                                                                            long line_identification_tmp = 0;
                                                                            if (_line_list[0].identification_id != null)
                                                                            {
                                                                                long.TryParse(_line_list[0].identification_id.ToString(), out line_identification_tmp);
                                                                            }

                                                                            if (line_identification_tmp > 0)
                                                                            {
                                                                                db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(
                                                                                    line_identification_tmp,
                                                                                    _line_list[0].serial_number,
                                                                                    _line_list[0].batch_number,
                                                                                    conn_line.cn);
                                                                            }
                                                                        }

                                                                        }
                                                                        finally
                                                                        {
                                                                        GridLines.AfterCellUpdate += this.GridLines_AfterCellUpdate;
                                                                        }
                                                                    }
                                                                }

                                                                // This runs after OK and Cancel alike: unless the
                                                                // dialog reports the record as closed by another
                                                                // user, a single closed-record entry is deleted by
                                                                // its id. With zero or several entries nothing is
                                                                // deleted.
                                                                if (!batch_serie_form._closed_by_another_user)
                                                                {
                                                                    if (batch_serie_form.list_inven_serie_no_closed.Count() == 1)
                                                                    {
                                                                        db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(
                                                                            batch_serie_form.list_inven_serie_no_closed[0].id, conn_line.cn);
                                                                    }
                                                                }

                                                                }
                                                                finally
                                                                {
                                                                batch_serie_form.Dispose();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Shown when the line quantity is 0 or could not be
                                                                // parsed, in which case the dialog is not opened.
                                                                LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00",
                                                                    "Batch/Serie nummer",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Shown when the item does not require batch/serial
                                                        // numbers.
                                                        LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!",
                                                  "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                }
                    }

                    #endregion SerieBatch opdatering ***********************************************


                    #region produktionsmoduler *****************************
                    // Production pick rows are stored only with the production license, a
                    // successful insert, an original item type of Dele_vare and a non-empty pick
                    // list.
                    if (LicenseUtils.Production)
                    {
                        if (item_type == LagerVareTyper.Dele_vare && new_id > 0)
                        {
                            if (_mps_salesline_pick_list.Count() > 0)
                            {
                                // Every pick row is given the new line id before conversion, so
                                // the inserted rows point at the line just saved.
                                foreach (mps_sales_pick_list_class next_pick_row in _mps_salesline_pick_list)
                                {
                                    next_pick_row.line_id = new_id;
                                }
                                DataTable item_line_mps = new DataTable();
                                // An empty table with the mps_sales_pick_list layout is fetched
                                // and filled from the list, and its changes are accepted before
                                // the rows are inserted one by one.
                                item_line_mps = db_get_empty_tables_func.get_empty_table(conn_line.da, "mps_sales_pick_list");
                                item_line_mps = list_converter.convert_list_to_datatable_insert(_mps_salesline_pick_list, item_line_mps);
                                item_line_mps.AcceptChanges();
                                if (item_line_mps.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // The pick rows are inserted in their own
                                        // DBTransactionTracking transaction on the global tracking
                                        // connection. It is separate from the batch/serial
                                        // transaction, so a failure here does not undo the
                                        // batch/serial records.
                                        DBTransactionTracking.StartTracking();
                                        for (int insert_next = 0; insert_next <= item_line_mps.Rows.Count - 1; insert_next++)
                                        {
                                            ToolLib.DbFunctionsAll.DoInsertTA(item_line_mps, insert_next, 1, true,
                                                Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                        }
                                        DBTransactionTracking.CommitTransAction();
                                    }
                                    catch
                                    {
                                        LandaroMessageBox.Show("Fejl gemme stykliste i database", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                                        DBTransactionTracking.RollBackTracking();
                                    }
                                }
                            }
                        }
                    }
                    #endregion produktionsmoduler

                    #region Salgsstykliste **************************************************
                    // A line with a main item number gets its sales kit items inserted. This does
                    // not depend on new_id, so it also runs when the insert returned 0.
                    if (_line_list[0].HovedVareNr != "")
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        assemble_product_salesprice_method salgsstyklistemetode = assemble_product_salesprice_method.Totalpris_inkl_tilkoblede_linkvarer;
                        // The Totalpris default is replaced by the configured sales price method
                        // for kits, and that method is passed on to insert_samlelist_items.
                        salgsstyklistemetode = (assemble_product_salesprice_method)Parameters.inventory_settings.assemble_product_salesprice_method;
                        insert_samlelist_items(_head_list[0], _line_list[0], salgsstyklistemetode, conn_line);

                        Cursor.Current = Cursors.Default;
                    }
                    #endregion Salgsstykliste ***********************************************

                    // Header totals are recomputed as the last step on this connection, after the
                    // line, batch/serial, pick list and kit writes.
                    calc_head_totals(conn_line.cn);
                }
            }


            else if (_line_list[0].id != 0) // allerede oprettet linje
            {
                // The update path locates the current row and its table index in the same way as
                // the insert path.
                DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);


                string itemno_original = "";


                // The item number is read from the row's Original version, meaning its value as
                // last accepted. That needs the row to have an Original version, which a row in
                // the Added state lacks. It is the item whose stock sum is recalculated at 697
                // when the stock transactions are removed.
                itemno_original = _ds_lines.Tables[_line_table_name].Rows[_row_index]["VareNr", DataRowVersion.Original].ToString();

                // Nothing is written when no column differs between the row's original and current
                // values. The invariant-culture comparison means values that differ only by case
                // still count as changed. _line_list is still rebuilt at 720.
                if (list_converter.GetChangedColumns(dr, System.StringComparison.InvariantCulture).Count > 0)
                {
                    using (db_conn conn_line = new db_conn(this.Name))
                    {
                        #region Lagerudspecifikation og vareantal ****************************
                        #region identifikation serie/batch nummer linje id og varenummer

                        _identification_id = 0;
                        // The stored identification id is read from the row's current values. A
                        // DBNull or unparsable value makes TryParse fail and leaves
                        // _identification_id at 0.
                        long.TryParse(_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id", DataRowVersion.Current].ToString(), out _identification_id);

                        Lagerkoder varelager = Lagerkoder.Salgslager;
                        varelager = (Lagerkoder)_line_list[0].LagerKode;

                        if (activate_type1_item_check_another_company)
                        {
                            if (_FakturaLineTypes_now == SalesLineTypes.Vareopslag_salg)
                            {
                                if (varelager == Lagerkoder.Hovedlager || varelager == Lagerkoder.Salgslager)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn_line.da, _identification_id);
                                    int ordre_status_id = 0;
                                    int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out ordre_status_id);

                                    // The same inventory call as on the insert path, but with
                                    // false as its third argument. Its boolean result changes
                                    // nothing, and its effect comes back only through ref
                                    // _identification_id.
                                    if (InventoryFunctions.inven_transactions_from_order_lines_TA(
                                        dr, _dt_inven_transact, false, this_order_processing, null, ordre_status_id, item_at_stock, ref _identification_id,
                                        _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0,
                                        _head_list[0].Valuta, _head_list[0].Kurs.Value, 0,
                                        conn_line.da, conn_line.cn))
                                    {
                                        //ok
                                    }
                                }
                            }

                            // When a line that was an item lookup line is changed to another type
                            // and still has stock transactions, those transactions are deleted.
                            // The identification id is reset and the stock sum of the original
                            // item is recalculated. For a lookup line with id 512 turned into
                            // another line type, 0 is then stored on the row.
                            if (_FakturaLineTypes_now != SalesLineTypes.Vareopslag_salg &&
                                _FakturaLineTypes_before == SalesLineTypes.Vareopslag_salg &&
                                _identification_id > 0)
                            {
                                _dt_inven_transact = new DataTable();
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn_line.da, _identification_id);
                                ToolLib.DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", conn_line.cn);
                                _identification_id = 0;
                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(
                                    itemno_original, conn_line.da,false,false
                                    );
                            }
                        }

                        #endregion identifikation serie/batch nummer linje id
                        #endregion Lagerudspecifikation og vareantal ****************************



                        #region Opdater linjen i databsen
                        // The identification id and line_action 0 are written and accepted, and
                        // the row is then updated in the database with "id" as its key column.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn_line.cn);

                        // Header totals are recomputed after the updated line has been written.
                        calc_head_totals(conn_line.cn);
                        #endregion Opdater linje
                    }
                }
            }
            // The focus id starts at -1, but int.TryParse writes 0 when it fails, so an empty id
            // cell gives 0. A null Value throws on ToString.
            int line_id_focus = -1;
            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out line_id_focus);
            // On both paths _line_list is replaced by a list built from the whole lines table with
            // the grid's active row id as focus. This gives the next save fresh ids and values.
            _line_list = null;
            _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], line_id_focus);


        }
        #endregion================================ FUNKTIONER
    }
}
