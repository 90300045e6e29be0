/*
 * Saves the bill-of-materials line that the binding source currently points at, taking one of two
 * paths depending on whether the line has a database id yet. A new line is written into the lines
 * table, may get an inventory transaction, and is inserted. When batch/serial numbers are
 * licensed, a chooser dialog then opens, and its six result lists are written to the serial-number
 * store inside one tracked transaction before the line and its transactions are updated. An
 * existing line touches the database only when its row has changed columns; its inventory
 * transaction is then updated or deleted. Both paths share _line_list[0], _row_index,
 * _identification_id and _dt_inven_transact, and both end by rebuilding _line_list from the table
 * for the grid's active row.
 */
using Landaro.Functions;
using Landaro.Functions.Cmd;
using Landaro.DAL;
using Landaro.DAL.DataSets;
using Landaro.DAL.DataSets.ds_ebilag_TableAdapters;
using Landaro.DAL.DataSets.extended_ds_linaps_vareandring_TableAdapters;
using Landaro.DAL.DataSets.extended_ds_linaps_kredit_TableAdapters;
using Landaro.DAL.DataSets.extended_ds_salg_lager_TableAdapters;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.assembly_class;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Repositories;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.Utilities.Enities.decalarations_class;
using Landaro.Utilities.Enities.item_class;
using Landaro.Utilities.Enities.tasks_class;
using Landaro.DAL.DataSets.extended_reports_lager_TableAdapters;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// Returns nothing; all results are side effects on the lines table, the database and the
        /// form fields. It expects _line_list and _head_list to hold at least one entry, with
        /// _line_list[0] describing the row that _bs_lines.Current points at, and
        /// GridLines.ActiveRow to be set, because the last step reads its "id" cell. New and
        /// existing lines are told apart only by _line_list[0].id being 0 or not.
        /// </summary>
        private void SaveLine()
        {
            // The four-argument form with scale 2 gives a zero written as 0.00. Nothing in this
            // method changes inven_qty, so both inventory transaction calls receive 0.00 as
            // transqty.
            decimal inven_qty = new decimal(0, 0, 0, false, 2);
            // Gates the later steps. It starts true, is reset to true before the batch/serial
            // writes, and turns false only when a serial-number write returns false or throws.
            // When false, the remaining lists are skipped, the tracked transaction is rolled back,
            // and the line update after the dialog does not run.
            bool val_ok = true;
            // Holds the database id returned by the insert of a new line; the batch/serial block
            // runs only if it is above 0. At the end it is reused for the id read from the grid's
            // active row.
            int id = -1;
            string batch_no = "";
            string serie_no = "";
            // end holds the line's stock code as a Lagerkoder value, cast from the nullable
            // LagerKode. Only Normal and Vejl lead to inventory transactions or batch/serial
            // handling.
            Lagerkoder end;
            int? lkode;
            // Filled from the head's OrdreStatus_id just before each inventory transaction call
            // and passed as flowno.
            int ord_status_id;

            // An id of 0 means the line has not been inserted yet. Any other id takes the branch
            // that updates an existing row.
            if (_line_list[0].id == 0)
            {
                //ny linje
                batch_no = "";
                serie_no = "";
                // One connection object supplies both the data adapter (da) and the connection
                // (cn) for every database call on the new-line path, including the dialog writes
                // and the assembly insert. It is disposed when this block ends.
                using (var inst = new db_conn(this.Name))
                {
                    // The row is taken from the binding source, not the grid, and its position in
                    // the table becomes _row_index. Every later read and write on this path
                    // addresses the table through that index.
                    DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                    // AcceptChanges commits pending changes for every row in the table, so their
                    // row states become Unchanged. The insert below is handed the row index
                    // directly.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    // The cast of the nullable LagerKode to int throws InvalidOperationException
                    // when LagerKode is null. Setting end to 0 first does not prevent that.
                    end = (Lagerkoder)0;
                    lkode = _line_list[0].LagerKode;
                    end = (Lagerkoder)((int)lkode);

                    // A new line starts with no link to inventory transactions. The transaction
                    // call below takes this field by ref and may fill it, and the result is
                    // written into the row before the insert.
                    _identification_id = 0;

                    //Opret transaktioner (ved flow status ordre)
                    if (val_ok && _FakturaLineTypes_now == SalesLineTypes.Vare)
                    {
                        // Lines with any other stock code keep _identification_id at 0 and get no
                        // inventory transaction.
                        if (end == Lagerkoder.Normal || end == Lagerkoder.Vejl)
                        {
                            _identification_id = 0;
                            //database get_inven_transactions_by_invoice_id + line_id
                            _dt_inven_transact = new DataTable();
                            // Loads the transactions already stored under the current
                            // identification id, which is 0 at this point. The table is passed to
                            // the builder below as dt_curr.
                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(inst.da, _identification_id);

                            // OrdreStatus_id is converted to a string and parsed. A null or
                            // non-numeric value leaves ord_status_id at 0, which is then passed as
                            // flowno.
                            int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out ord_status_id);

                            // Runs in create mode with no flow status, the order status as flowno,
                            // 0.00 as quantity and no production id. Customer number, customer
                            // name, currency and rate come from the head. The identification id
                            // comes back by ref and is what links the line row to its
                            // transactions.
                            InventoryFunctions.inven_transactions_from_order_lines_TA(dr: dr, dt_curr: _dt_inven_transact, createmode: true, tored: this_order_processing,
                                                                     flow: (Inven_trans_line_status?)null, flowno: ord_status_id, transqty: inven_qty, identification_id: ref _identification_id,
                                                                     debitor_no: _head_list[0].FakKundeNr, debitor_name: _head_list[0].FakKundeNavn, mps_id: 0, currency: _head_list[0].Valuta,
                                                                     currency_ratio: (decimal)_head_list[0].Kurs, inven_transact_id: 0, da: inst.da, cn: inst.cn);
                        }
                    }

                    // An assembly product line is stored with the line product type set in
                    // inventory settings, not as Samlevarer. The value is set both in the list
                    // entry and in the table row, so the insert and the later list-to-table copy
                    // agree.
                    if (_line_list[0].Varetype == (int)ProductType.Samlevarer)
                    {
                        short varekode = default;
                        // Taken from inventory_settings each time this method runs, so a change to
                        // that setting applies to the next saved assembly line.
                        varekode = inventory_settings.assemble_product_type_on_lines;

                        _line_list[0].Varetype = varekode;

                        // Writing into the table row is what makes the insert below store the
                        // replaced type.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = varekode;
                    }

                    // The identification id from the transaction step, or 0 when none was created,
                    // is stored on the row. line_action 0 marks an added line, as the comment
                    // further down states for the list entry.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                    // AcceptChanges runs again after the column writes, so the row is Unchanged
                    // when its index is passed to DoInsert_WOC.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();
                    // The new database id is returned. The batch/serial block below runs only when
                    // it is above 0.
                    id = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, inst.cn);

                    // Batch/serial handling needs the license flag, a successful insert and a
                    // non-empty item number. Lines without an item number skip straight to the
                    // assembly step.
                    if (LicenseUtils.BatchSerie == true && id > 0 && _line_list[0].VareNr != "")
                    {
                        if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                        {
                            if (end == Lagerkoder.Normal || end == Lagerkoder.Vejl)
                            {

                                //save line with batch and serie no
                                var vnr = _line_list[0].VareNr;

                                int line_id = 0;

                                // On this path the id is still 0, so the new database id is copied
                                // into the list entry together with the identification id. That
                                // makes the id > 0 test further down pass and gives the dialog and
                                // the temporary-record key a real line id.
                                if (_line_list[0].id == 0)
                                {
                                    //tilføj
                                    line_id = id;
                                    _line_list[0].id = id;
                                    _line_list[0].identification_id = _identification_id;
                                    _line_list[0].line_action = 0; //0=tilføj, 1=slet
                                }
                                else if (_line_list[0].id != 0)
                                {
                                    //opdatering
                                    line_id = _line_list[0].id;
                                }


                                //tjek 
                                if (vnr != "")
                                {
                                    if (LicenseUtils.BatchSerie == true)
                                    {
                                        // After the id was copied above, this test passes for a
                                        // newly inserted line. A null _line_list would already
                                        // have thrown at the earlier [0] accesses.
                                        if (_line_list != null && _line_list[0].id > 0)
                                        {
                                            string old_batch_no = "";
                                            string old_serie_no = "";

                                            if (_line_list[0].VareNr != "")
                                            {
                                                // The current row and its index are read again, and
                                                // the stock code is cast again, so the rest of the
                                                // block works on the row the binding source points
                                                // at now.
                                                dr = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

                                                line_id = _line_list[0].id;
                                                end = (Lagerkoder)0;
                                                lkode = _line_list[0].LagerKode;
                                                end = (Lagerkoder)((int)lkode);


                                                // Asks whether the item's batch and serial codes
                                                // require numbers for a sales line. If not, no
                                                // dialog opens and the line keeps the values it was
                                                // inserted with.
                                                if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.salg, _item_batch_no_code, _item_serie_no_code))
                                                {
                                                    // The line's current batch and serial numbers are
                                                    // passed to the dialog as the starting selection.
                                                    // They are also kept as old values, which later
                                                    // decide whether temporary reservations are deleted.
                                                    batch_no = _line_list[0].batch_number;
                                                    serie_no = _line_list[0].serial_number;
                                                    old_batch_no = batch_no;
                                                    old_serie_no = serie_no;

                                                    // Antal is round-tripped through its string form. A
                                                    // null Antal leaves q at 0.00, so the dialog is not
                                                    // opened and the quantity message is shown.
                                                    decimal q = new decimal(0, 0, 0, false, 2);
                                                    if (_line_list[0].Antal != null)
                                                    {
                                                        decimal.TryParse(_line_list[0].Antal.ToString(), out q);
                                                    }

                                                    // Decimal comparison ignores scale, so 0 and 0.00
                                                    // both count as zero here. A negative quantity such
                                                    // as -2 is not zero, so the dialog still opens.
                                                    if (q != new decimal(0, 0, 0, false, 2))
                                                    {
                                                        // The dialog is opened for the sales module with the
                                                        // item number, description, quantity, head id, line
                                                        // id and voucher number. The current batch and
                                                        // serial numbers and the item's two codes are also
                                                        // passed, so it can show the existing selection and
                                                        // decide which kinds of numbers apply.
                                                        var batchserfrm = new batch_serie_no_choose_form(MainModuls.Salg, _line_list[0].VareNr,
                                                                                                    _line_list[0].Betegnelse, q,
                                                                                                    _head_list[0].id, line_id,
                                                                                                    _head_list[0].BilagsNr, batch_no, serie_no, _item_batch_no_code, _item_serie_no_code);
                                                        // Only OK applies the selection. On any other result
                                                        // the method goes straight to the reservation
                                                        // cleanup and Dispose, and batch_number and
                                                        // serial_number on the line stay unchanged.
                                                        if (batchserfrm.ShowDialog() == DialogResult.OK)
                                                        {
                                                            // Both values are cleared first, so an empty
                                                            // selection also clears the line's batch and serial
                                                            // number.
                                                            batch_no = "";
                                                            serie_no = "";

                                                            //Batch_no
                                                            //Der bruges kun en batch_no  pr. linje
                                                            if (batchserfrm.list_batch_no_choosed_to_line.Count() == 1)
                                                            {
                                                                batch_no = batchserfrm.list_batch_no_choosed_to_line[0].batch_no;
                                                            }

                                                            //Serie_no
                                                            if (batchserfrm.list_serie_no_choosed_to_line.Count() > 0)
                                                            {
                                                                // Only non-empty serial numbers are collected. If
                                                                // every chosen entry has an empty serial number,
                                                                // serie_no stays empty.
                                                                List<string> ser_list = new List<string>();
                                                                foreach (var serie_rec in batchserfrm.list_serie_no_choosed_to_line)
                                                                {
                                                                    if (serie_rec.serie_number != "")
                                                                    {
                                                                        ser_list.Add(serie_rec.serie_number);
                                                                    }
                                                                }
                                                                if (ser_list.Count() > 0)
                                                                {
                                                                    // The chosen serial numbers are joined into the one
                                                                    // string stored on the line by
                                                                    // module_functions.serie_no_list_to_string.
                                                                    serie_no = module_functions.serie_no_list_to_string(ser_list);
                                                                }
                                                            }

                                                            // The selection is held in the list entry first. It
                                                            // reaches the table row and the database only
                                                            // through the list-to-table copy after the writes
                                                            // below, and only if they succeed.
                                                            _line_list[0].batch_number = batch_no;
                                                            _line_list[0].serial_number = serie_no;

                                                            //Masterlogin
                                                            if (GlobalVar.MasterInfo.MasterStatus == true)
                                                            {
                                                                // Shown only under master login. It gives the sizes
                                                                // of the six result lists used below, which helps
                                                                // when a save writes more or fewer records than
                                                                // expected.
                                                                _ = LandaroMessageBox.Show("Batch...............: " + batchserfrm.list_batch_no_choosed_to_line.Count().ToString() +
                                                                                    "\nBatch remove........: " + batchserfrm.list_batch_no_choosed_to_line_removed.Count().ToString() +
                                                                                    "\n\nBatch_more..........: " + batchserfrm.list_batch_no_choosed_to_line_more.Count().ToString() +
                                                                                    "\nBatch_more remove...: " + batchserfrm.list_batch_no_choosed_to_line_more_removed.Count().ToString() +
                                                                                    "\n\nSerie...............: " + batchserfrm.list_serie_no_choosed_to_line.Count().ToString() +
                                                                                    "\nSerie remove........: " + batchserfrm.list_serie_no_choosed_to_line_removed.Count().ToString(),
                                                                                    @"Gemme! (Masterlogin)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }


                                                            if (old_batch_no != "" || old_serie_no != "")
                                                            {
                                                                //remove tmp data
                                                                string ref_no = _head_list[0].BilagsNr.ToString() + "|" + line_id.ToString();
                                                                int sid = _head_list[0].id;
                                                                DataTable dt_tmp = new DataTable();
                                                                // Goes through the data adapter and runs before the
                                                                // tracked transaction starts, so the deletion is not
                                                                // rolled back if a later write fails.
                                                                db_batch_serie_func.delete_inven_serie_no_tmp(ref_no, sid, inst.da);
                                                            }

                                                            // batch/serie data at accept close (vejledende restlager)
                                                            val_ok = true;
                                                            // Any negative quantity, a fraction such as -0.5 too,
                                                            // skips all batch and serial writes.
                                                            if (_line_list[0].Antal < 0)
                                                            {
                                                                // val_ok stays true, so none of the list writes
                                                                // below run, but the line itself is still saved with
                                                                // the chosen numbers.
                                                                val_ok = true; // ingen opdateringer, da sletning er udført ovenfor
                                                            }
                                                            else
                                                            {
                                                                // Any exception inside this block leads to a
                                                                // rollback and sets val_ok to false, so the line
                                                                // save after the dialog is skipped.
                                                                try
                                                                {
                                                                    // Opens the tracked transaction. Every serial-number
                                                                    // write from the six lists below happens between
                                                                    // this call and the commit or rollback.
                                                                    SqlTracking.StartTrackingOpen();

                                                                    //Set/fjern på nye/vejledende lagerenheder (invoice_id og debitor_no tilbagestilles 0 og "" ) -removed
                                                                    if (val_ok && batchserfrm.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                    {
                                                                        // Removed batch entries are written back first,
                                                                        // before any new records are created. Each entry's
                                                                        // purchase and invoice dates are cleared before the
                                                                        // update.
                                                                        for (int i = 0; i < batchserfrm.list_batch_no_choosed_to_line_removed.Count(); i++)
                                                                        {
                                                                            batchserfrm.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                                                            batchserfrm.list_batch_no_choosed_to_line_removed[i].invoice_date = null;
                                                                            if (val_ok)
                                                                            {
                                                                                // The first update that returns false stops this
                                                                                // loop and sets val_ok to false. Every later block
                                                                                // tests val_ok, so nothing more is written and the
                                                                                // transaction is rolled back.
                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batchserfrm.list_batch_no_choosed_to_line_removed[i]))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    //Set/fjern på nye/vejledende lagerenheder (invoice_id og debitor_no tilbagestilles 0 og "" ) - more_removed
                                                                    if (val_ok && batchserfrm.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                    {
                                                                        // Same handling as the removed list above, for the
                                                                        // list of additional removed batches.
                                                                        for (int i = 0; i < batchserfrm.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                                                                        {
                                                                            batchserfrm.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                                                            batchserfrm.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;
                                                                            if (val_ok)
                                                                            {
                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batchserfrm.list_batch_no_choosed_to_line_more_removed[i]))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }


                                                                    //Set/fjern på nye/vejledende lagerenheder (invoice_id og debitor_no tilbagestilles 0 og "" ) -sales
                                                                    if (val_ok && batchserfrm.list_batch_no_choosed_to_line.Count() > 0)
                                                                    {
                                                                        // For each chosen batch, a new record is created for
                                                                        // this sale and the chosen source record is then
                                                                        // updated. The new record copies the source fields,
                                                                        // with id 0 and invoice_id set to the source
                                                                        // record's id.
                                                                        for (int i = 0; i < batchserfrm.list_batch_no_choosed_to_line.Count(); i++)
                                                                        {
                                                                            // Set to true for assembly entries, so that their
                                                                            // source record is not updated after the copy is
                                                                            // created.
                                                                            bool to_edit = false;

                                                                            // The dates are cleared before the copy is built, so
                                                                            // the new record also gets null purchase and invoice
                                                                            // dates.
                                                                            batchserfrm.list_batch_no_choosed_to_line[i].purch_date = null;
                                                                            batchserfrm.list_batch_no_choosed_to_line[i].invoice_date = null;

                                                                            //Oprettes nye
                                                                            inven_serie_no_Enities s_ent = new inven_serie_no_Enities()
                                                                            {
                                                                                batch_no = batchserfrm.list_batch_no_choosed_to_line[i].batch_no,
                                                                                Company = batchserfrm.list_batch_no_choosed_to_line[i].Company,
                                                                                creditor_no = batchserfrm.list_batch_no_choosed_to_line[i].creditor_no,
                                                                                debitor_no = batchserfrm.list_batch_no_choosed_to_line[i].debitor_no,
                                                                                id = 0,
                                                                                invoice_date = batchserfrm.list_batch_no_choosed_to_line[i].invoice_date,
                                                                                invoice_id = batchserfrm.list_batch_no_choosed_to_line[i].id,
                                                                                invoice_no = batchserfrm.list_batch_no_choosed_to_line[i].invoice_no,
                                                                                item_no = batchserfrm.list_batch_no_choosed_to_line[i].item_no,
                                                                                line_module = (short)batch_seriel_line_module_type.salg,
                                                                                line_type = batchserfrm.list_batch_no_choosed_to_line[i].line_type,
                                                                                mps_date = batchserfrm.list_batch_no_choosed_to_line[i].mps_date,
                                                                                mps_id = batchserfrm.list_batch_no_choosed_to_line[i].mps_id,
                                                                                mps_no = batchserfrm.list_batch_no_choosed_to_line[i].mps_no,
                                                                                mps_quantity = batchserfrm.list_batch_no_choosed_to_line[i].mps_quantity,
                                                                                purch_date = batchserfrm.list_batch_no_choosed_to_line[i].purch_date,
                                                                                purch_id = batchserfrm.list_batch_no_choosed_to_line[i].purch_id,
                                                                                purch_no = batchserfrm.list_batch_no_choosed_to_line[i].purch_no,
                                                                                purch_quantity = batchserfrm.list_batch_no_choosed_to_line[i].purch_quantity,
                                                                                rest_quantity = batchserfrm.list_batch_no_choosed_to_line[i].rest_quantity,
                                                                                sales_id = batchserfrm.list_batch_no_choosed_to_line[i].sales_id,
                                                                                sales_quantity = batchserfrm.list_batch_no_choosed_to_line[i].sales_quantity,
                                                                                serie_number = batchserfrm.list_batch_no_choosed_to_line[i].serie_number,
                                                                                trans_akt = batchserfrm.list_batch_no_choosed_to_line[i].trans_akt
                                                                            };
                                                                            //forskel fra salg-salg->samlevarer tilføj


                                                                            if (batchserfrm.list_batch_no_choosed_to_line[i].line_module == (int)MainModuls.Samlevarer)
                                                                            {
                                                                                //samlevarer fra professionel
                                                                                s_ent.line_module = (short)MainModuls.Samlevarer;
                                                                                // An entry whose line_module is Samlevarer produces
                                                                                // a new record with that module, and its source
                                                                                // record is left as it is.
                                                                                to_edit = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Repeats the module already set in the initializer,
                                                                                // for entries that are not assembly entries.
                                                                                s_ent.line_module = (short)batch_seriel_line_module_type.salg;
                                                                            }

                                                                            //end forskel

                                                                            if (val_ok)
                                                                            {
                                                                                // A failed create stops the loop. The source record
                                                                                // of that entry is then not updated, and the whole
                                                                                // transaction is rolled back.
                                                                                if (!db_batch_serie_func.create_inven_serie_no_TA(s_ent))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            //opdatering
                                                                            if (val_ok && to_edit == false)
                                                                            {
                                                                                // The source record is given sales_id 0 and an empty
                                                                                // customer number before it is written back, so the
                                                                                // sale is recorded on the new copy rather than on
                                                                                // the source.
                                                                                batchserfrm.list_batch_no_choosed_to_line[i].sales_id = 0;
                                                                                batchserfrm.list_batch_no_choosed_to_line[i].debitor_no = "";
                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batchserfrm.list_batch_no_choosed_to_line[i]))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }

                                                                        }
                                                                    }

                                                                    //Set/fjern på nye/vejledende lagerenheder (invoice_id og debitor_no tilbagestilles 0 og "" ) -more
                                                                    if (val_ok && batchserfrm.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                    {
                                                                        // Additional batches follow the same
                                                                        // create-then-update steps, but without the assembly
                                                                        // test. Every entry gets the salg module and has its
                                                                        // source record updated.
                                                                        for (int i = 0; i < batchserfrm.list_batch_no_choosed_to_line_more.Count(); i++)
                                                                        {
                                                                            batchserfrm.list_batch_no_choosed_to_line_more[i].purch_date = null;
                                                                            batchserfrm.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                                                                            //Oprettes nye
                                                                            inven_serie_no_Enities s_ent = new inven_serie_no_Enities()
                                                                            {
                                                                                batch_no = batchserfrm.list_batch_no_choosed_to_line_more[i].batch_no,
                                                                                Company = batchserfrm.list_batch_no_choosed_to_line_more[i].Company,
                                                                                creditor_no = batchserfrm.list_batch_no_choosed_to_line_more[i].creditor_no,
                                                                                debitor_no = batchserfrm.list_batch_no_choosed_to_line_more[i].debitor_no,
                                                                                id = 0,
                                                                                invoice_date = batchserfrm.list_batch_no_choosed_to_line_more[i].invoice_date,
                                                                                invoice_id = batchserfrm.list_batch_no_choosed_to_line_more[i].id,
                                                                                invoice_no = batchserfrm.list_batch_no_choosed_to_line_more[i].invoice_no,
                                                                                item_no = batchserfrm.list_batch_no_choosed_to_line_more[i].item_no,
                                                                                line_module = (short)batch_seriel_line_module_type.salg,
                                                                                line_type = batchserfrm.list_batch_no_choosed_to_line_more[i].line_type,
                                                                                mps_date = batchserfrm.list_batch_no_choosed_to_line_more[i].mps_date,
                                                                                mps_id = batchserfrm.list_batch_no_choosed_to_line_more[i].mps_id,
                                                                                mps_no = batchserfrm.list_batch_no_choosed_to_line_more[i].mps_no,
                                                                                mps_quantity = batchserfrm.list_batch_no_choosed_to_line_more[i].mps_quantity,
                                                                                purch_date = batchserfrm.list_batch_no_choosed_to_line_more[i].purch_date,
                                                                                purch_id = batchserfrm.list_batch_no_choosed_to_line_more[i].purch_id,
                                                                                purch_no = batchserfrm.list_batch_no_choosed_to_line_more[i].purch_no,
                                                                                purch_quantity = batchserfrm.list_batch_no_choosed_to_line_more[i].purch_quantity,
                                                                                rest_quantity = batchserfrm.list_batch_no_choosed_to_line_more[i].rest_quantity,
                                                                                sales_id = batchserfrm.list_batch_no_choosed_to_line_more[i].sales_id,
                                                                                sales_quantity = batchserfrm.list_batch_no_choosed_to_line_more[i].sales_quantity,
                                                                                serie_number = batchserfrm.list_batch_no_choosed_to_line_more[i].serie_number,
                                                                                trans_akt = batchserfrm.list_batch_no_choosed_to_line_more[i].trans_akt
                                                                            };

                                                                            // A failed create stops the loop before that entry's
                                                                            // source record is updated.
                                                                            if (val_ok)
                                                                            {
                                                                                if (!db_batch_serie_func.create_inven_serie_no_TA(s_ent))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            //opdatering
                                                                            if (val_ok)
                                                                            {
                                                                                // As for the chosen batches, the source record is
                                                                                // written back with sales_id 0 and an empty customer
                                                                                // number.
                                                                                batchserfrm.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                                                                batchserfrm.list_batch_no_choosed_to_line_more[i].debitor_no = "";
                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batchserfrm.list_batch_no_choosed_to_line_more[i]))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    //Set/fjern på nye/vejledende lagerenheder (invoice_id og debitor_no tilbagestilles 0 og "" ) - serie_removed
                                                                    if (val_ok && batchserfrm.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                    {
                                                                        // Removed serial numbers are written back with
                                                                        // cleared dates, after all batch lists and before
                                                                        // the chosen serial numbers.
                                                                        for (int i = 0; i < batchserfrm.list_serie_no_choosed_to_line_removed.Count(); i++)
                                                                        {
                                                                            batchserfrm.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                                                            batchserfrm.list_serie_no_choosed_to_line_removed[i].invoice_date = null;
                                                                            if (val_ok)
                                                                            {
                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batchserfrm.list_serie_no_choosed_to_line_removed[i]))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }


                                                                    //Set/fjern på nye/vejledende lagerenheder (invoice_id og debitor_no tilbagestilles 0 og "" ) -serie
                                                                    if (val_ok && batchserfrm.list_serie_no_choosed_to_line.Count() > 0)
                                                                    {
                                                                        // Chosen serial numbers follow the same steps as
                                                                        // chosen batches. The initializer below sets no
                                                                        // line_module, so the module comes only from the
                                                                        // assembly test.
                                                                        for (int i = 0; i < batchserfrm.list_serie_no_choosed_to_line.Count(); i++)
                                                                        {
                                                                            bool to_edit = false;

                                                                            batchserfrm.list_serie_no_choosed_to_line[i].purch_date = null;
                                                                            batchserfrm.list_serie_no_choosed_to_line[i].invoice_date = null;

                                                                            //Oprettes nye
                                                                            inven_serie_no_Enities s_ent = new inven_serie_no_Enities()
                                                                            {
                                                                                batch_no = batchserfrm.list_serie_no_choosed_to_line[i].batch_no,
                                                                                Company = batchserfrm.list_serie_no_choosed_to_line[i].Company,
                                                                                creditor_no = batchserfrm.list_serie_no_choosed_to_line[i].creditor_no,
                                                                                debitor_no = batchserfrm.list_serie_no_choosed_to_line[i].debitor_no,
                                                                                id = 0,
                                                                                invoice_date = batchserfrm.list_serie_no_choosed_to_line[i].invoice_date,
                                                                                invoice_id = batchserfrm.list_serie_no_choosed_to_line[i].id,
                                                                                invoice_no = batchserfrm.list_serie_no_choosed_to_line[i].invoice_no,
                                                                                item_no = batchserfrm.list_serie_no_choosed_to_line[i].item_no,
                                                                                line_type = batchserfrm.list_serie_no_choosed_to_line[i].line_type,
                                                                                mps_date = batchserfrm.list_serie_no_choosed_to_line[i].mps_date,
                                                                                mps_id = batchserfrm.list_serie_no_choosed_to_line[i].mps_id,
                                                                                mps_no = batchserfrm.list_serie_no_choosed_to_line[i].mps_no,
                                                                                mps_quantity = batchserfrm.list_serie_no_choosed_to_line[i].mps_quantity,
                                                                                purch_date = batchserfrm.list_serie_no_choosed_to_line[i].purch_date,
                                                                                purch_id = batchserfrm.list_serie_no_choosed_to_line[i].purch_id,
                                                                                purch_no = batchserfrm.list_serie_no_choosed_to_line[i].purch_no,
                                                                                purch_quantity = batchserfrm.list_serie_no_choosed_to_line[i].purch_quantity,
                                                                                rest_quantity = batchserfrm.list_serie_no_choosed_to_line[i].rest_quantity,
                                                                                sales_id = batchserfrm.list_serie_no_choosed_to_line[i].sales_id,
                                                                                sales_quantity = batchserfrm.list_serie_no_choosed_to_line[i].sales_quantity,
                                                                                serie_number = batchserfrm.list_serie_no_choosed_to_line[i].serie_number,
                                                                                trans_akt = batchserfrm.list_serie_no_choosed_to_line[i].trans_akt
                                                                            };
                                                                            //forskel fra salg - salg->samlevarer add


                                                                            if (batchserfrm.list_serie_no_choosed_to_line[i].line_module == (int)MainModuls.Samlevarer)
                                                                            {
                                                                                // Assembly entries are copied with the Samlevarer
                                                                                // module, and their source record is not updated.
                                                                                s_ent.line_module = (short)MainModuls.Samlevarer;
                                                                                to_edit = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                s_ent.line_module = (short)batch_seriel_line_module_type.salg;
                                                                            }


                                                                            //end forskel

                                                                            if (val_ok)
                                                                            {
                                                                                // A failed create stops the loop and leads to a
                                                                                // rollback of every write made since tracking
                                                                                // started.
                                                                                if (!db_batch_serie_func.create_inven_serie_no_TA(s_ent))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }

                                                                            //opdatering
                                                                            if (val_ok && to_edit == false)
                                                                            {
                                                                                // The source record is written back with sales_id 0
                                                                                // and an empty customer number, as for batches.
                                                                                batchserfrm.list_serie_no_choosed_to_line[i].sales_id = 0;
                                                                                batchserfrm.list_serie_no_choosed_to_line[i].debitor_no = "";
                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batchserfrm.list_serie_no_choosed_to_line[i]))
                                                                                {
                                                                                    val_ok = false;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // Commits only when every write returned true; any
                                                                    // false result rolls all of them back together.
                                                                    if (val_ok)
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
                                                                    // On an exception, everything tracked so far is
                                                                    // rolled back and the line update below is skipped.
                                                                    // The stock-date update after this block still runs.
                                                                    val_ok = false;
                                                                    SqlTracking.RollBackTracking();
                                                                }

                                                                //Tilføj stock_date (to_date time!!!!) - med null som value (ikke i en "Tracking Sql transaktion" -fejl sker)
                                                                db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(da: inst.da, cn: inst.cn);
                                                            }


                                                            //save line with other info in tables
                                                            if (val_ok)
                                                            {

                                                                // The grid's cell-update handler is detached while
                                                                // the table is refreshed from the list, so writing
                                                                // the row does not trigger that handler. It is
                                                                // attached again after the update.
                                                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);

                                                                // Copies the list entry, including the new batch and
                                                                // serial number, into the table row at _row_index.
                                                                // The database update runs only when the copy
                                                                // returns true.
                                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    // Commits pending changes for the whole dataset
                                                                    // before the row at _row_index is written with "id"
                                                                    // as key.
                                                                    _ds_lines.AcceptChanges();
                                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", inst.cn);

                                                                    // The line's identification id is parsed into a
                                                                    // long. A null id leaves it at 0, and then no
                                                                    // transaction is touched.
                                                                    long identi_id = 0;
                                                                    if (_line_list[0].identification_id != null)
                                                                    {
                                                                        long.TryParse(_line_list[0].identification_id.ToString(), out identi_id);
                                                                    }
                                                                    //fra Batch/serie nr
                                                                    if (identi_id > 0)
                                                                    {
                                                                        // Copies the line's serial and batch number onto the
                                                                        // inventory transactions linked to it by
                                                                        // identification id, so those transactions carry the
                                                                        // same numbers as the line.
                                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identi_id, _line_list[0].serial_number,
                                                                                                                                                                _line_list[0].batch_number, inst.cn);
                                                                    }
                                                                }
                                                                GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                                            }
                                                        }

                                                        //Slet resv inven_serie_no_closed records
                                                        if (batchserfrm._closed_by_another_user == false)
                                                        {
                                                            // The reservation record is deleted only when the
                                                            // dialog holds exactly one and reports that another
                                                            // user did not close it. This runs after OK and
                                                            // after any other dialog result.
                                                            if (batchserfrm.list_inven_serie_no_closed.Count() == 1)
                                                            {
                                                                db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batchserfrm.list_inven_serie_no_closed[0].id, inst.cn);
                                                            }
                                                        }

                                                        // The dialog is disposed here, after all its result
                                                        // lists have been read.
                                                        batchserfrm.Dispose();
                                                    }
                                                    else
                                                    {
                                                        //Vis error
                                                        _ = LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                //Vis error
                                                _ = LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Shown when the license flag is false at this check.
                                        LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!",
                                                "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }

                            }
                        }

                    }

                    //isæt samlevare variable
                    if (_line_list[0].HovedVareNr != "")
                    {
                        // The wait cursor covers the assembly insert and is reset right after it.
                        Cursor.Current = Cursors.WaitCursor;

                        assemble_product_salesprice_method setsum = default;
                        // The price method for assembly components is read from inventory settings
                        // and cast to its enum.
                        setsum = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;

                        // Runs whenever the line has a main item number, whatever the batch/serial
                        // outcome was. It receives the head, the line and the open connection
                        // object, so it uses the same connection as the rest of this path.
                        insert_samlelist_items(_head_list[0], _line_list[0], setsum, inst);

                        Cursor.Current = Cursors.Default;
                    }

                    //Refresh datagrid
                    CalcTotals(true);
                }
            }
            else if (_line_list[0].id != 0)
            {
                //eksisterende linje med ændret vare
                DataRow dr = ((DataRowView)_bs_lines.Current).Row;

                // Existing-line path. The row is taken from the binding source, as for a new line.
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

                string this_vareno = "";
                // The item number from before the edit is read from the row's Original version. It
                // is needed after a transaction is deleted, to recalculate the inventory sum for
                // the item the line used to have.
                this_vareno = _ds_lines.Tables[_line_table_name].Rows[_row_index]["VareNr", DataRowVersion.Original].ToString();

                // Only a row with at least one changed column opens a connection and writes
                // anything. An unchanged row goes straight to rebuilding the list.
                if (list_converter.GetChangedColumns(dr, StringComparison.InvariantCulture, false).Count > 0)
                {
                    // One connection object is used for the transaction work and the row update of
                    // an existing line.
                    using (var inst = new db_conn(this.Name))
                    {
                        //dette er en eksistrende/ændret vare
                        _identification_id = 0;
                        // The stored identification id is read from the row's Current version. A
                        // value that cannot be parsed leaves it at 0.
                        long.TryParse(_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id", DataRowVersion.Current].ToString(), out _identification_id);

                        end = (Lagerkoder)0;
                        lkode = _line_list[0].LagerKode;
                        // As on the new-line path, a null LagerKode makes this cast throw.
                        end = (Lagerkoder)((int)lkode);

                        // val_ok is still true here, since nothing on this path sets it to false.
                        if (val_ok)
                        {
                            if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                            {
                                // An item line with stock code Normal or Vejl updates its existing
                                // transactions (create mode false), using the stored
                                // identification id and the head's order status.
                                if (end == Lagerkoder.Normal || end == Lagerkoder.Vejl)
                                {
                                    // Der findes en transaction i inven_transactions, som skal opdateres (100 %)
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(inst.da, _identification_id);

                                    int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out ord_status_id);

                                    InventoryFunctions.inven_transactions_from_order_lines_TA(dr: dr, dt_curr: _dt_inven_transact, createmode: false, tored: this_order_processing,
                                                                                     flow: (Inven_trans_line_status?)null, flowno: ord_status_id, transqty: inven_qty, identification_id: ref _identification_id,
                                                                                     debitor_no: _head_list[0].FakKundeNr, debitor_name: _head_list[0].FakKundeNavn, mps_id: 0, currency: _head_list[0].Valuta,
                                                                                     currency_ratio: (decimal)_head_list[0].Kurs, inven_transact_id: 0, da: inst.da, cn: inst.cn);
                                }
                            }
                            else
                            {
                                // A line that was an item line before and is not one now has its
                                // transactions deleted. The identification id is reset to 0 and
                                // the inventory sum is recalculated for the original item number.
                                // With an identification id of 0, nothing is deleted.
                                if (_FakturaLineTypes_now != SalesLineTypes.Vare && _FakturaLineTypes_before == SalesLineTypes.Vare)
                                {
                                    if (_identification_id > 0)
                                    {
                                        // findes en slette-transaction i inventory_transactions, som skal slettes
                                        _dt_inven_transact = new DataTable();
                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(inst.da, _identification_id);
                                        // Deletes the loaded transaction rows through their "id"
                                        // key.
                                        DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", inst.cn);
                                        // The reset 0 is written to the row below, so the line no
                                        // longer points at the deleted transactions.
                                        _identification_id = 0;

                                        //inventory_updator - her opdateres altid indefra opdateres invertory_sum, ved Trigger er det for langsommt
                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(this_vareno, inst.da, false, false);
                                    }
                                }
                            }
                        }
                        // Writes back the identification id, which is unchanged, updated or reset,
                        // together with line_action 0. The row is then committed in the table and
                        // updated in the database by "id".
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", inst.cn);
                    }
                }
            }


            // The id is read from the grid's active row, not the binding source. A value that
            // cannot be parsed gives 0, so the list below would be built for id 0.
            id = -1;
            // Throws if GridLines has no active row or the "id" cell value is null.
            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out id);

            // Der genopfriskes recorden for totalerne i _line_table
            _line_list = null;
            // _line_list is rebuilt from the table for that id, so the next save and the totals
            // work on the stored values, including new ids, identification ids and batch/serial
            // numbers.
            _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], id);
        }



    }
}
