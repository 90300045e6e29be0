/*
 * Commits one edited sales order line from the grid to the database, and keeps its stock booking,
 * batch and serial numbers, rental pick list, kit components and order totals in step with it. The
 * edited line is read from _line_list[0] and from the current row of _bs_lines. That row is
 * located by index in the line table of _ds_lines, and the index is kept in _row_index for every
 * later write. A new line is inserted and booked in stock where its type allows. It then gets
 * batch or serial numbers through one of two dialog flows and is written back from the list item
 * to the row and the database. An existing line is rebooked, or loses its stock transaction, and
 * is then updated. The booking id travels in _identification_id from the booking call into the
 * row, the list item and the stock transaction. Each index-based insert and update is preceded by
 * AcceptChanges, and the grid's cell handler is detached while the list is copied into the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.mps_class;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using ToolLib;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Runs when the user leaves an edited grid row. A line with id 0 is inserted and booked in
        /// stock. It gets batch and serial numbers where the item needs them, followed by its
        /// rental pick list and kit components. A line with an id is updated only when at least one
        /// column changed. Both paths end by recalculating the order totals. Only _line_list[0] is
        /// read, so the list must hold the edited line at index 0 and must not be empty, or the
        /// indexer throws.
        /// </summary>
        private void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // This is the zero amount handed to the stock booking and compared with the quantity.
            // new decimal(0, 0, 0, false, 2) is 0.00 with scale 2. Decimal equality ignores scale,
            // so 0.00 == 0m is true and any zero quantity matches.
            decimal zerobeloeb = new decimal(0, 0, 0, false, 2);
            // This is set to true and never reassigned in this method, so the stock booking below
            // depends only on the line type and the stock code.
            bool use_batchserie_new_way = true;

            // The branch follows the id held by the list item, not the RowState of the table row.
            // An id of 0 means the line has no database row yet. The else branch at the bottom
            // tests the exact opposite, so exactly one of the two branches runs on each call.
            if (_line_list[0].id == 0) // New line
            {
                // These two hold the batch and serial numbers that the chosen flow finally writes
                // onto the line. Both start empty, and a flow that never assigns one of them
                // writes that empty value. For example, the serial-only flow further down always
                // stores an empty batch number.
                string currentBatch = "";
                string currentSerialNo = "";

                // Every database call of the insert path runs on this connection, except the
                // rental pick-list inserts, which use the tracked transaction connection. The
                // using block disposes the connection even when a dialog or a write throws.
                using (var c = new db_conn(this.Name))
                {
                    // The binding source's current row is the row just edited. Its index is kept
                    // in _row_index, because the insert and every later write-back address the row
                    // by index rather than by reference.
                    DataRow dr_insert = ((DataRowView)_bs_lines.Current).Row;
                    // The current row must belong to the line table. IndexOf returns -1 for a row
                    // that is not in the collection, and every later Rows[_row_index] access would
                    // then throw. This method adds no rows to the line table and removes none, so
                    // the index keeps pointing at the same row until it is recomputed further
                    // down.
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_insert);
                    // After AcceptChanges every row in the table is Unchanged, and its original
                    // values equal its current ones.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    // This starts as lager and is replaced on the next statements. The value is
                    // read again by the batch and serial test further down, which uses the same
                    // line-type and stock-code rule. The batch and serial handling therefore never
                    // runs for a line that the booking rule skipped.
                    Lagerkoder lagerkode_now = Lagerkoder.lager;

                    // The stock code comes from the list item, not from the table row, so whatever
                    // the list holds at this point decides both the booking and the batch and
                    // serial test.
                    int? t_LagerKode = _line_list[0].LagerKode;
                    // A line without a stock code is treated as lager. Example: a null LagerKode
                    // gives Lagerkoder.lager.
                    lagerkode_now = (Lagerkoder)(t_LagerKode ?? (int)Lagerkoder.lager);

                    // Cleared so that an id from a previously saved line cannot be written onto
                    // this one. The booking call below receives it through ref, and it stays 0
                    // when no booking is made.
                    _identification_id = 0;
                    if (use_batchserie_new_way)
                    {

                        // Only ordinary lines whose stock code is lager or lager_til_forbrug move
                        // stock. Any other line type or code inserts the line with
                        // identification_id 0.
                        if (_FakturaLineTypes_now == FakturaLineTypes.line &&
                            (lagerkode_now == Lagerkoder.lager ||
                             lagerkode_now == Lagerkoder.lager_til_forbrug))
                        {
                            // This repeats the reset made just above. Nothing between the two
                            // changes _identification_id, so the lookup and the booking both start
                            // from 0 inside this branch.
                            _identification_id = 0;
                            // _dt_inven_transact is a form field shared with the update branch at
                            // the bottom. The empty table created here is replaced at once by the
                            // query result, so only that result reaches the booking call.
                            _dt_inven_transact = new DataTable();
                            // For a new line the lookup runs with identification id 0. Its result
                            // is handed to the booking call as the table of existing transactions.
                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(c.da, _identification_id);

                            // cc receives the header's order status as an integer. It is passed to
                            // the booking call together with the zero amount and the header's
                            // customer, currency and rate.
                            int cc;
                            // A status that is null or not an integer leaves cc at 0.
                            // Convert.ToString turns a null object into an empty string, and
                            // TryParse sets its out value to 0 on failure.
                            int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out cc);

                            // true marks the line as new; the update path at the bottom passes
                            // false to the same call. The booking id comes back through ref and is
                            // stored on the line below. The return value does not change the flow,
                            // so the line is inserted on either result.
                            if (InventoryFunctions.inven_transactions_from_order_lines_TA(dr_insert, _dt_inven_transact, true, this_order_processing, null, cc, zerobeloeb, ref _identification_id,
                                                    _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, (decimal)_head_list[0].Kurs, 0,
                                                    c.da, c.cn))
                            { }
                        }
                    }

                    LagerVareTyper varetype = LagerVareTyper.salgsvare;
                    // The salgsvare start value is overwritten at once. A null Varetype is cast
                    // from 0, and only the exact value assembly triggers the replacement below, so
                    // no other entered type is changed here.
                    LagerVareTyper varetype_new = LagerVareTyper.salgsvare;
                    // varetype_new keeps the type as entered, because it is read before the
                    // assembly type is replaced below. The rental test further down therefore sees
                    // the entered type, not the configured one.
                    varetype_new = (LagerVareTyper)(_line_list[0].Varetype ?? 0);
                    // An assembly item is stored with the type from
                    // inventory_settings.assemble_product_type_on_lines. Both the list item and
                    // the table row are changed, so the later list-to-table write-back does not
                    // put the old type back.
                    if (varetype_new == LagerVareTyper.assembly)
                    {
                        // The 0 start value is always replaced on the next line by the configured
                        // assembly type.
                        short type_new = 0;
                        type_new = inventory_settings.assemble_product_type_on_lines;
                        _line_list[0].Varetype = type_new;
                        // Writing into the row after the earlier AcceptChanges makes it Modified
                        // again. The AcceptChanges after the next two assignments returns it to
                        // Unchanged, which happens before the insert reads it.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = type_new;
                    }

                    // The table row must carry the booking id and the insert action before
                    // DoInsert_WOC reads it by index.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                    // The insert action is stored in the row as the enum value. The list item
                    // later receives the same action cast to int, so the list-to-table copy does
                    // not change it.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = update_line_action.insert;
                    // As before every insert or update by row index in this method, the table is
                    // accepted first, so the row is Unchanged when it is written.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    // new_id is the database id of the inserted line. The batch and serial rows
                    // and the pick list link to it, and those steps run only when it is greater
                    // than 0.
                    int new_id = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, c.cn);

                    // Batch and serial handling needs the batch/serial licence, a successfully
                    // inserted line and a non-empty item number.
                    if (LicenseUtils.ModBatchSerie && new_id > 0 && _line_list[0].VareNr != "")
                    {
                        LagerVareTyper line_vare_type = LagerVareTyper.salgsvare;
                        line_vare_type = (LagerVareTyper)(_line_list[0].Varetype ?? 0);

                        // This is the same line-type and stock-code rule as the booking above, so
                        // numbers are only taken for lines that moved stock.
                        if (_FakturaLineTypes_now == FakturaLineTypes.line &&
                            (lagerkode_now == Lagerkoder.lager ||
                             lagerkode_now == Lagerkoder.lager_til_forbrug))
                        {
                            // The item number is captured once here and tested again just below.
                            // The dialogs further in read VareNr from the list item, which this
                            // method does not change, so both see the same number.
                            string item_no = _line_list[0].VareNr;
                            // This test always holds on this path, since only id-0 lines get here.
                            // The database id and booking id are copied into the list item so that
                            // list_converter.update_datatable_from_sales_line_list writes them
                            // back into the row instead of the old zeros.
                            if (_line_list[0].id == 0)
                            {
                                // From here on _line_list[0].id holds the new database id. The id
                                // > 0 test in the dialog flow therefore passes, while a repeat of
                                // this id == 0 test would not.
                                _line_list[0].id = new_id;
                                _line_list[0].identification_id = _identification_id;
                                // The action is stored as an int on the list item and matches the
                                // insert action already written into the row.
                                _line_list[0].line_action = (int)update_line_action.insert;
                            }

                            // This repeats the item-number test of the enclosing condition and
                            // therefore holds on this path.
                            if (item_no != "")
                            {
                                // There are two flows. With GlobalVar.BatchSerie_new_way,
                                // batch_serie_no_choose_form opens and its change lists are stored
                                // in one tracked transaction. Otherwise the dialogs in the else
                                // branch below create or pick numbers step by step and write link
                                // rows straight away.
                                if (GlobalVar.BatchSerie_new_way)
                                {
                                    // The enclosing condition already required this licence, so
                                    // this test holds here. The licence message further down is
                                    // the else branch of this test.
                                    if (LicenseUtils.ModBatchSerie)
                                    {
                                        // _line_list has already been indexed above, so it is not
                                        // null here and this test holds.
                                        if (_line_list != null)
                                        {
                                            // The id was set to new_id above, and new_id is
                                            // greater than 0 on this path, so this test holds.
                                            if (_line_list[0].id > 0)
                                            {
                                                // Both copies start empty. They are filled only when
                                                // the item requires numbers and the quantity is
                                                // read, and they are checked after the dialog
                                                // closes.
                                                string tmp_batch_no = "";
                                                string tmp_serialnos = "";

                                                // The else branch of this item-number test holds the
                                                // message about a line that should have no batch.
                                                // The batch and serial requirement test further in
                                                // has no else branch of its own, so an item that
                                                // needs no numbers passes through here with no
                                                // message.
                                                if (_line_list[0].VareNr != "")
                                                {
                                                    // The current row and _row_index are read again, and
                                                    // the write-back further down uses this index.
                                                    DataRow dr_insert_BS = ((DataRowView)_bs_lines.Current).Row;
                                                    // The current row has not changed since the start of
                                                    // the method, so this gives the same index as
                                                    // before.
                                                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_insert_BS);

                                                    // new_id already equals the list id, which was set
                                                    // from it above, so this assignment leaves the value
                                                    // unchanged.
                                                    new_id = _line_list[0].id;

                                                    // The stock code is recomputed with the same null
                                                    // rule as at the top. LagerKode has not been changed
                                                    // in between, so the result equals the earlier
                                                    // value.
                                                    lagerkode_now = Lagerkoder.lager;
                                                    t_LagerKode = _line_list[0].LagerKode;
                                                    lagerkode_now = (Lagerkoder)(t_LagerKode ?? (int)Lagerkoder.lager);

                                                    // Only items whose batch or serial code requires
                                                    // numbers on a sales line get the dialog; all others
                                                    // get the message at the end of this block.
                                                    if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.salesline,
                                                                                                                _item_batch_no_code,
                                                                                                                _item_serie_no_code))
                                                    {
                                                        // The line's numbers from before the dialog are kept
                                                        // in tmp_batch_no and tmp_serialnos. After OK, the
                                                        // code uses them to tell whether the line already
                                                        // had numbers whose temporary rows must go.
                                                        currentBatch = _line_list[0].batch_number;
                                                        currentSerialNo = _line_list[0].serial_number;

                                                        tmp_batch_no = currentBatch;
                                                        tmp_serialnos = currentSerialNo;
                                                        // amount starts at zero and is replaced only from a
                                                        // quantity that has a value.
                                                        decimal amount = (decimal)0.00;

                                                        // A null quantity leaves amount at 0, which skips
                                                        // the dialog and shows the quantity message instead.
                                                        if (_line_list[0].Antal.HasValue)
                                                        {
                                                            // Antal.ToString and decimal.TryParse both use the
                                                            // current culture, so the quantity comes back
                                                            // unchanged from the round trip. A quantity of 2.50
                                                            // gives 2.50.
                                                            decimal.TryParse(_line_list[0].Antal.ToString(), out amount);
                                                        }
                                                        // The dialog needs a non-zero quantity, which may be
                                                        // positive or negative.
                                                        if (amount != zerobeloeb)
                                                        {
                                                            // The dialog receives the item number, its
                                                            // description, the quantity, the header id, the new
                                                            // line id, the voucher number, the line's current
                                                            // numbers and both item codes. Its results are read
                                                            // from the lists it exposes after it closes.
                                                            batch_serie_no_choose_form batch_Bynr = new batch_serie_no_choose_form(MainModuls.inventory, _line_list[0].VareNr, _line_list[0].Betegnelse,
                                                                                                                                    amount, _head_list[0].id, new_id, _head_list[0].BilagsNr, currentBatch, currentSerialNo,
                                                                                                                                    _item_batch_no_code, _item_serie_no_code);
                                                            // ShowDialog blocks until the user closes the
                                                            // dialog. The rest of this handler, including every
                                                            // write below, waits for that choice.
                                                            DialogResult diares_batch_Bynr = batch_Bynr.ShowDialog();
                                                            // Any result other than OK skips the list handling
                                                            // and the line write-back. The closed-entry cleanup
                                                            // and Dispose further down still run.
                                                            if (diares_batch_Bynr == DialogResult.OK)
                                                            {
                                                                // On OK the line's numbers are rebuilt from the
                                                                // dialog alone. They are cleared first, so a
                                                                // selection without batches or serials leaves the
                                                                // line with empty numbers.
                                                                currentBatch = "";
                                                                currentSerialNo = "";

                                                                // The line carries a batch only when exactly one
                                                                // batch was chosen. With none or several,
                                                                // batch_number stays empty, while every chosen batch
                                                                // is still written to stock below.
                                                                if (batch_Bynr.list_batch_no_choosed_to_line.Count() == 1)
                                                                {
                                                                    // For example, a single chosen batch gives that
                                                                    // entry's batch_no, while two chosen batches leave
                                                                    // currentBatch empty.
                                                                    currentBatch = batch_Bynr.list_batch_no_choosed_to_line[0].batch_no;
                                                                }
                                                                // Serial numbers that are empty strings are left
                                                                // out. If every chosen serial is empty,
                                                                // serial_number stays empty.
                                                                if (batch_Bynr.list_serie_no_choosed_to_line.Count() > 0)
                                                                {
                                                                    // This list keeps only the non-empty serial numbers,
                                                                    // in the order the dialog returned them.
                                                                    var _dt_serie_temp_lines = new List<string>();
                                                                    foreach (var dt_inven_serie_no in batch_Bynr.list_serie_no_choosed_to_line)
                                                                    {
                                                                        if (dt_inven_serie_no.serie_number != "")
                                                                            _dt_serie_temp_lines.Add(dt_inven_serie_no.serie_number);
                                                                    }
                                                                    // serie_no_list_to_string is called only with at
                                                                    // least one number. An empty list never reaches it,
                                                                    // and currentSerialNo stays empty.
                                                                    if (_dt_serie_temp_lines.Count() > 0)
                                                                        currentSerialNo = module_functions.serie_no_list_to_string(_dt_serie_temp_lines);
                                                                }

                                                                // Until update_datatable_from_sales_line_list runs
                                                                // further down, the list item holds the new numbers
                                                                // while the table row still holds the old ones.
                                                                _line_list[0].batch_number = currentBatch;
                                                                _line_list[0].serial_number = currentSerialNo;
                                                                // Shown only under
                                                                // GlobalVar.MasterInfo.MasterStatus. It gives the
                                                                // size of each list the dialog returns, as a check
                                                                // of what is about to be written.
                                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                                {
                                                                    MessageBoxLandaroUtil.Show("Gemme! (Masterlogin)", ((("Batch...............: " + batch_Bynr.list_batch_no_choosed_to_line.Count().ToString()) +
                                                                                                                        "\nBatch remove........: " + batch_Bynr.list_batch_no_choosed_to_line_removed.Count().ToString() +
                                                                                                                        "\n\nBatch_more..........: " + batch_Bynr.list_batch_no_choosed_to_line_more.Count().ToString()) +
                                                                                                                        "\nBatch_more remove...: " + batch_Bynr.list_batch_no_choosed_to_line_more_removed.Count().ToString() +
                                                                                                                        "\n\nSerie...............: " + batch_Bynr.list_serie_no_choosed_to_line.Count().ToString()) +
                                                                                                                        "\nSerie remove........: " + batch_Bynr.list_serie_no_choosed_to_line_removed.Count().ToString() + "",
                                                                                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                                }

                                                                // The line's temporary serial rows are removed only
                                                                // when the line had numbers before the dialog. They
                                                                // are keyed by voucher number and line id joined
                                                                // with '|', so BilagsNr 1042 and line id 77 give
                                                                // "1042|77".
                                                                if (tmp_batch_no != "" || tmp_serialnos != "")
                                                                {
                                                                    string x_tjek1 = _head_list[0].BilagsNr.ToString() + "|" + new_id.ToString();

                                                                    var _dt_tmp_serie = new DataTable();
                                                                    _dt_tmp_serie = db_batch_serie_func.delete_inven_serie_no_tmp(x_tjek1, _head_list[0].id, c.da);
                                                                }

                                                                // A negative quantity skips every stock-number write
                                                                // below but keeps the status true, so the line
                                                                // itself is still written back. Antal has a value
                                                                // here, because a null quantity never reaches the
                                                                // dialog. The int cast truncates toward zero: -1.2
                                                                // becomes -1 and skips the writes, while -0.5
                                                                // becomes 0 and does not.
                                                                bool save_batch_serieno_status = true;
                                                                if ((int)_line_list[0].Antal < 0)
                                                                    save_batch_serieno_status = true;
                                                                else
                                                                {
                                                                    // The six blocks below run in this order inside one
                                                                    // tracked transaction: removed batches, removed
                                                                    // extra batches, chosen batches, chosen extra
                                                                    // batches, removed serials, chosen serials. Each
                                                                    // block starts only if all earlier writes succeeded.
                                                                    // The first failed write stops its loop with the
                                                                    // status false, so nothing later is tried and
                                                                    // everything is rolled back.
                                                                    try
                                                                    {
                                                                        // The _TA calls below are given no connection
                                                                        // argument, unlike the _WOC calls elsewhere in this
                                                                        // method, which receive c.cn. The tracking started
                                                                        // here is committed or rolled back at the end of
                                                                        // this try block.
                                                                        SqlTracking.StartTrackingOpen();

                                                                        //save serie_no removed
                                                                        if (save_batch_serieno_status)
                                                                        {
                                                                            // A dialog that removed no batch returns an empty
                                                                            // list, so this block does nothing and the status
                                                                            // stays true.
                                                                            if (batch_Bynr.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                            {
                                                                                // ix runs over the removed batch entries in list
                                                                                // order and stops at the first failed write.
                                                                                for (int ix = 0; ix < batch_Bynr.list_batch_no_choosed_to_line_removed.Count(); ix++)
                                                                                {
                                                                                    // Both dates are cleared on each entry before it is
                                                                                    // written, and every block below does the same.
                                                                                    batch_Bynr.list_batch_no_choosed_to_line_removed[ix].purch_date = null;
                                                                                    batch_Bynr.list_batch_no_choosed_to_line_removed[ix].invoice_date = null;

                                                                                    // Inside the loop this test is always true when
                                                                                    // reached, because a failed write sets the status to
                                                                                    // false and breaks out at once.
                                                                                    if (save_batch_serieno_status)
                                                                                    {
                                                                                        // The removed entry is written back with its dates
                                                                                        // cleared. Every other field value is written as the
                                                                                        // dialog left it.
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_Bynr.list_batch_no_choosed_to_line_removed[ix]))
                                                                                        {
                                                                                            save_batch_serieno_status = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        //save serie_no removed

                                                                        //save batch_more from line removed
                                                                        if (save_batch_serieno_status)
                                                                        {
                                                                            // This block handles the extra batches that the
                                                                            // dialog removed from the line, in the same way as
                                                                            // the removed batches above.
                                                                            if (batch_Bynr.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                            {
                                                                                for (int ix = 0; ix < batch_Bynr.list_batch_no_choosed_to_line_more_removed.Count(); ix++)
                                                                                {
                                                                                    batch_Bynr.list_batch_no_choosed_to_line_more_removed[ix].purch_date = null;
                                                                                    batch_Bynr.list_batch_no_choosed_to_line_more_removed[ix].invoice_date = null;

                                                                                    if (save_batch_serieno_status)
                                                                                    {
                                                                                        // A failed write here also stops the remaining
                                                                                        // removed extra batches and every block after this
                                                                                        // one.
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(batch_Bynr.list_batch_no_choosed_to_line_more_removed[ix]))
                                                                                        {
                                                                                            save_batch_serieno_status = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        //save batch_more from line removed

                                                                        //save batch_no from line
                                                                        if (save_batch_serieno_status)
                                                                        {
                                                                            // Each chosen batch produces a new record and, for
                                                                            // entries that are not returns, an update of its
                                                                            // source entry. One entry can therefore cost two
                                                                            // writes, and a failure in either one stops the
                                                                            // loop.
                                                                            if (batch_Bynr.list_batch_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                for (int ix = 0; ix < batch_Bynr.list_batch_no_choosed_to_line.Count(); ix++)
                                                                                {
                                                                                    // The return flag is reset for every entry, so one
                                                                                    // return entry does not change how the next entry is
                                                                                    // handled.
                                                                                    bool item_module_type_is_salesline_return = false;
                                                                                    // The dates are cleared before the copy below, so
                                                                                    // the new record also gets a null purch_date and
                                                                                    // invoice_date.
                                                                                    batch_Bynr.list_batch_no_choosed_to_line[ix].purch_date = null;
                                                                                    batch_Bynr.list_batch_no_choosed_to_line[ix].invoice_date = null;

                                                                                    // A new stock record is built from the chosen entry.
                                                                                    // id 0 makes create_inven_serie_no_TA insert it, and
                                                                                    // invoice_id holds the chosen entry's id as the link
                                                                                    // back to it.
                                                                                    inven_serie_no_Enities batch_on_fak_Line = new inven_serie_no_Enities();
                                                                                    batch_on_fak_Line.batch_no = batch_Bynr.list_batch_no_choosed_to_line[ix].batch_no;
                                                                                    batch_on_fak_Line.Company = batch_Bynr.list_batch_no_choosed_to_line[ix].Company;
                                                                                    batch_on_fak_Line.creditor_no = batch_Bynr.list_batch_no_choosed_to_line[ix].creditor_no;
                                                                                    batch_on_fak_Line.debitor_no = batch_Bynr.list_batch_no_choosed_to_line[ix].debitor_no;
                                                                                    batch_on_fak_Line.id = 0;
                                                                                    batch_on_fak_Line.invoice_date = batch_Bynr.list_batch_no_choosed_to_line[ix].invoice_date;
                                                                                    batch_on_fak_Line.invoice_id = batch_Bynr.list_batch_no_choosed_to_line[ix].id;
                                                                                    batch_on_fak_Line.invoice_no = batch_Bynr.list_batch_no_choosed_to_line[ix].invoice_no;
                                                                                    batch_on_fak_Line.item_no = batch_Bynr.list_batch_no_choosed_to_line[ix].item_no;
                                                                                    // Both branches of the return test below set this
                                                                                    // value again, so the module that is stored always
                                                                                    // comes from that test.
                                                                                    batch_on_fak_Line.line_module = (short)batch_seriel_line_module_type.salesline;
                                                                                    // An entry that came from a sales-line return keeps
                                                                                    // that module on the new record. It is also marked
                                                                                    // so that its source entry is not touched below.
                                                                                    if ((int?)batch_Bynr.list_batch_no_choosed_to_line[ix].line_module == (int)batch_seriel_line_module_type.salesline_return)
                                                                                    {
                                                                                        // The return module is kept on the new record. The
                                                                                        // flag tells the code after a successful create to
                                                                                        // leave the source entry as it is.
                                                                                        batch_on_fak_Line.line_module = (short)batch_seriel_line_module_type.salesline_return;
                                                                                        item_module_type_is_salesline_return = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Every other module gives salesline on the new
                                                                                        // record. A null line_module takes this branch too,
                                                                                        // because the nullable comparison is false.
                                                                                        batch_on_fak_Line.line_module = (short)batch_seriel_line_module_type.salesline;
                                                                                    }
                                                                                    batch_on_fak_Line.line_type = batch_Bynr.list_batch_no_choosed_to_line[ix].line_type;
                                                                                    batch_on_fak_Line.mps_date = batch_Bynr.list_batch_no_choosed_to_line[ix].mps_date;
                                                                                    batch_on_fak_Line.mps_id = batch_Bynr.list_batch_no_choosed_to_line[ix].mps_id;
                                                                                    batch_on_fak_Line.mps_no = batch_Bynr.list_batch_no_choosed_to_line[ix].mps_no;
                                                                                    batch_on_fak_Line.mps_quantity = batch_Bynr.list_batch_no_choosed_to_line[ix].mps_quantity;
                                                                                    batch_on_fak_Line.purch_date = batch_Bynr.list_batch_no_choosed_to_line[ix].purch_date;
                                                                                    batch_on_fak_Line.purch_id = batch_Bynr.list_batch_no_choosed_to_line[ix].purch_id;
                                                                                    batch_on_fak_Line.purch_no = batch_Bynr.list_batch_no_choosed_to_line[ix].purch_no;
                                                                                    batch_on_fak_Line.purch_quantity = batch_Bynr.list_batch_no_choosed_to_line[ix].purch_quantity;
                                                                                    // rest_quantity and sales_quantity are copied
                                                                                    // unchanged from the chosen entry. Nothing in this
                                                                                    // flow adjusts them on the new record.
                                                                                    batch_on_fak_Line.rest_quantity = batch_Bynr.list_batch_no_choosed_to_line[ix].rest_quantity;
                                                                                    batch_on_fak_Line.sales_id = batch_Bynr.list_batch_no_choosed_to_line[ix].sales_id;
                                                                                    batch_on_fak_Line.sales_quantity = batch_Bynr.list_batch_no_choosed_to_line[ix].sales_quantity;
                                                                                    batch_on_fak_Line.serie_number = batch_Bynr.list_batch_no_choosed_to_line[ix].serie_number;
                                                                                    // At this point every field copied from the chosen
                                                                                    // entry is set, and create_inven_serie_no_TA below
                                                                                    // is the first write for this entry.
                                                                                    batch_on_fak_Line.trans_akt = batch_Bynr.list_batch_no_choosed_to_line[ix].trans_akt;
                                                                                    // A failed create stops the loop. The source entry
                                                                                    // is then left unchanged and the whole transaction
                                                                                    // is rolled back.
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(batch_on_fak_Line))
                                                                                    {
                                                                                        save_batch_serieno_status = false;
                                                                                        break;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // This test is always true at this point, since the
                                                                                        // status can only become false together with a
                                                                                        // break.
                                                                                        if (save_batch_serieno_status)
                                                                                        {
                                                                                            // For every entry that is not a return, the source
                                                                                            // entry's sales_id is set to 0 and its debitor_no to
                                                                                            // an empty string. It is written back only after the
                                                                                            // new record exists.
                                                                                            if (!item_module_type_is_salesline_return)
                                                                                            {
                                                                                                // These values are set on the dialog's own entry
                                                                                                // before the write. If the write fails, the entry
                                                                                                // keeps them in memory while the transaction is
                                                                                                // rolled back.
                                                                                                batch_Bynr.list_batch_no_choosed_to_line[ix].sales_id = 0;
                                                                                                batch_Bynr.list_batch_no_choosed_to_line[ix].debitor_no = "";
                                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batch_Bynr.list_batch_no_choosed_to_line[ix]))
                                                                                                {
                                                                                                    save_batch_serieno_status = false;
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        //save batch_no from line

                                                                        //save batch_more from line
                                                                        if (save_batch_serieno_status)
                                                                        {
                                                                            // Extra batches are copied the same way, with two
                                                                            // differences: the new record is always a salesline,
                                                                            // whatever line_module the source has, and the
                                                                            // source is always cleared.
                                                                            if (batch_Bynr.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                            {
                                                                                // Each extra batch is handled in list order, with
                                                                                // the create first and the source update second,
                                                                                // until a write fails.
                                                                                for (int ix = 0; ix < batch_Bynr.list_batch_no_choosed_to_line_more.Count(); ix++)
                                                                                {
                                                                                    batch_Bynr.list_batch_no_choosed_to_line_more[ix].purch_date = null;
                                                                                    batch_Bynr.list_batch_no_choosed_to_line_more[ix].invoice_date = null;

                                                                                    inven_serie_no_Enities batch_on_fak_Line = new inven_serie_no_Enities();
                                                                                    batch_on_fak_Line.batch_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].batch_no;
                                                                                    batch_on_fak_Line.Company = batch_Bynr.list_batch_no_choosed_to_line_more[ix].Company;
                                                                                    batch_on_fak_Line.creditor_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].creditor_no;
                                                                                    batch_on_fak_Line.debitor_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].debitor_no;
                                                                                    batch_on_fak_Line.id = 0;
                                                                                    batch_on_fak_Line.invoice_date = batch_Bynr.list_batch_no_choosed_to_line_more[ix].invoice_date;
                                                                                    batch_on_fak_Line.invoice_id = batch_Bynr.list_batch_no_choosed_to_line_more[ix].id;
                                                                                    batch_on_fak_Line.invoice_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].invoice_no;
                                                                                    batch_on_fak_Line.item_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].item_no;
                                                                                    batch_on_fak_Line.line_module = (short)batch_seriel_line_module_type.salesline;
                                                                                    batch_on_fak_Line.line_type = batch_Bynr.list_batch_no_choosed_to_line_more[ix].line_type;
                                                                                    batch_on_fak_Line.mps_date = batch_Bynr.list_batch_no_choosed_to_line_more[ix].mps_date;
                                                                                    batch_on_fak_Line.mps_id = batch_Bynr.list_batch_no_choosed_to_line_more[ix].mps_id;
                                                                                    batch_on_fak_Line.mps_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].mps_no;
                                                                                    batch_on_fak_Line.mps_quantity = batch_Bynr.list_batch_no_choosed_to_line_more[ix].mps_quantity;
                                                                                    batch_on_fak_Line.purch_date = batch_Bynr.list_batch_no_choosed_to_line_more[ix].purch_date;
                                                                                    batch_on_fak_Line.purch_id = batch_Bynr.list_batch_no_choosed_to_line_more[ix].purch_id;
                                                                                    batch_on_fak_Line.purch_no = batch_Bynr.list_batch_no_choosed_to_line_more[ix].purch_no;
                                                                                    batch_on_fak_Line.purch_quantity = batch_Bynr.list_batch_no_choosed_to_line_more[ix].purch_quantity;
                                                                                    batch_on_fak_Line.rest_quantity = batch_Bynr.list_batch_no_choosed_to_line_more[ix].rest_quantity;
                                                                                    batch_on_fak_Line.sales_id = batch_Bynr.list_batch_no_choosed_to_line_more[ix].sales_id;
                                                                                    batch_on_fak_Line.sales_quantity = batch_Bynr.list_batch_no_choosed_to_line_more[ix].sales_quantity;
                                                                                    batch_on_fak_Line.serie_number = batch_Bynr.list_batch_no_choosed_to_line_more[ix].serie_number;
                                                                                    batch_on_fak_Line.trans_akt = batch_Bynr.list_batch_no_choosed_to_line_more[ix].trans_akt;
                                                                                    // A failed create leaves this source entry untouched
                                                                                    // and ends the whole save with a rollback.
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(batch_on_fak_Line))
                                                                                    {
                                                                                        save_batch_serieno_status = false;
                                                                                        break;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (save_batch_serieno_status)
                                                                                        {
                                                                                            batch_Bynr.list_batch_no_choosed_to_line_more[ix].sales_id = 0;
                                                                                            batch_Bynr.list_batch_no_choosed_to_line_more[ix].debitor_no = "";
                                                                                            if (!db_batch_serie_func.update_inven_serie_no_TA(batch_Bynr.list_batch_no_choosed_to_line_more[ix]))
                                                                                            {
                                                                                                save_batch_serieno_status = false;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        //save batch_more from line

                                                                        //save serie_no_removed
                                                                        if (save_batch_serieno_status)
                                                                        {
                                                                            // Removed serials only have their dates cleared and
                                                                            // are written back; no new record is made.
                                                                            if (batch_Bynr.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                            {
                                                                                // Each removed serial entry is written back in list
                                                                                // order until one write fails.
                                                                                for (int ix = 0; ix < batch_Bynr.list_serie_no_choosed_to_line_removed.Count(); ix++)
                                                                                {
                                                                                    batch_Bynr.list_serie_no_choosed_to_line_removed[ix].purch_date = null;
                                                                                    batch_Bynr.list_serie_no_choosed_to_line_removed[ix].invoice_date = null;

                                                                                    // This loop has no inner status test. The status is
                                                                                    // true on every pass that reaches the write, because
                                                                                    // the block starts only when it is true and any
                                                                                    // failure breaks out.
                                                                                    if (!db_batch_serie_func.update_inven_serie_no_TA(batch_Bynr.list_serie_no_choosed_to_line_removed[ix]))
                                                                                    {
                                                                                        save_batch_serieno_status = false;
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        //save serie_no_removed

                                                                        //save serie_no_from line
                                                                        if (save_batch_serieno_status)
                                                                        {
                                                                            // Chosen serials follow the same rules as chosen
                                                                            // batches. Each gets a new record linked by
                                                                            // invoice_id, keeps the return module, and has its
                                                                            // source cleared only when it is not a return.
                                                                            if (batch_Bynr.list_serie_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                for (int ix = 0; ix < batch_Bynr.list_serie_no_choosed_to_line.Count(); ix++)
                                                                                {
                                                                                    // The return flag is reset for each serial entry, as
                                                                                    // in the chosen-batch loop.
                                                                                    bool item_module_type_is_salesline_return = false;
                                                                                    batch_Bynr.list_serie_no_choosed_to_line[ix].purch_date = null;
                                                                                    batch_Bynr.list_serie_no_choosed_to_line[ix].invoice_date = null;

                                                                                    inven_serie_no_Enities batch_on_fak_Line = new inven_serie_no_Enities();
                                                                                    batch_on_fak_Line.batch_no = batch_Bynr.list_serie_no_choosed_to_line[ix].batch_no;
                                                                                    batch_on_fak_Line.Company = batch_Bynr.list_serie_no_choosed_to_line[ix].Company;
                                                                                    batch_on_fak_Line.creditor_no = batch_Bynr.list_serie_no_choosed_to_line[ix].creditor_no;
                                                                                    batch_on_fak_Line.debitor_no = batch_Bynr.list_serie_no_choosed_to_line[ix].debitor_no;
                                                                                    batch_on_fak_Line.id = 0;
                                                                                    batch_on_fak_Line.invoice_date = batch_Bynr.list_serie_no_choosed_to_line[ix].invoice_date;
                                                                                    batch_on_fak_Line.invoice_id = batch_Bynr.list_serie_no_choosed_to_line[ix].id;
                                                                                    batch_on_fak_Line.invoice_no = batch_Bynr.list_serie_no_choosed_to_line[ix].invoice_no;
                                                                                    batch_on_fak_Line.item_no = batch_Bynr.list_serie_no_choosed_to_line[ix].item_no;
                                                                                    // A null line_module compares as not equal and gives
                                                                                    // salesline, as it does for chosen batches.
                                                                                    if ((int?)batch_Bynr.list_serie_no_choosed_to_line[ix].line_module == (int)batch_seriel_line_module_type.salesline_return)
                                                                                    {
                                                                                        batch_on_fak_Line.line_module = (short)batch_seriel_line_module_type.salesline_return;
                                                                                        item_module_type_is_salesline_return = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        batch_on_fak_Line.line_module = (short)batch_seriel_line_module_type.salesline;
                                                                                    }
                                                                                    batch_on_fak_Line.line_type = batch_Bynr.list_serie_no_choosed_to_line[ix].line_type;
                                                                                    batch_on_fak_Line.mps_date = batch_Bynr.list_serie_no_choosed_to_line[ix].mps_date;
                                                                                    batch_on_fak_Line.mps_id = batch_Bynr.list_serie_no_choosed_to_line[ix].mps_id;
                                                                                    batch_on_fak_Line.mps_no = batch_Bynr.list_serie_no_choosed_to_line[ix].mps_no;
                                                                                    batch_on_fak_Line.mps_quantity = batch_Bynr.list_serie_no_choosed_to_line[ix].mps_quantity;
                                                                                    batch_on_fak_Line.purch_date = batch_Bynr.list_serie_no_choosed_to_line[ix].purch_date;
                                                                                    batch_on_fak_Line.purch_id = batch_Bynr.list_serie_no_choosed_to_line[ix].purch_id;
                                                                                    batch_on_fak_Line.purch_no = batch_Bynr.list_serie_no_choosed_to_line[ix].purch_no;
                                                                                    batch_on_fak_Line.purch_quantity = batch_Bynr.list_serie_no_choosed_to_line[ix].purch_quantity;
                                                                                    batch_on_fak_Line.rest_quantity = batch_Bynr.list_serie_no_choosed_to_line[ix].rest_quantity;
                                                                                    batch_on_fak_Line.sales_id = batch_Bynr.list_serie_no_choosed_to_line[ix].sales_id;
                                                                                    batch_on_fak_Line.sales_quantity = batch_Bynr.list_serie_no_choosed_to_line[ix].sales_quantity;
                                                                                    batch_on_fak_Line.serie_number = batch_Bynr.list_serie_no_choosed_to_line[ix].serie_number;
                                                                                    batch_on_fak_Line.trans_akt = batch_Bynr.list_serie_no_choosed_to_line[ix].trans_akt;
                                                                                    // The create is the first write for each serial.
                                                                                    // When it fails, neither this serial's source nor
                                                                                    // any later serial is touched, and everything is
                                                                                    // rolled back.
                                                                                    if (!db_batch_serie_func.create_inven_serie_no_TA(batch_on_fak_Line))
                                                                                    {
                                                                                        save_batch_serieno_status = false;
                                                                                        break;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (save_batch_serieno_status)
                                                                                        {
                                                                                            // A serial that came from a sales-line return keeps
                                                                                            // its source entry as it is. Every other serial has
                                                                                            // its source's sales_id set to 0 and its debitor_no
                                                                                            // emptied before the write.
                                                                                            if (!item_module_type_is_salesline_return)
                                                                                            {
                                                                                                batch_Bynr.list_serie_no_choosed_to_line[ix].sales_id = 0;
                                                                                                batch_Bynr.list_serie_no_choosed_to_line[ix].debitor_no = "";
                                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(batch_Bynr.list_serie_no_choosed_to_line[ix]))
                                                                                                {
                                                                                                    save_batch_serieno_status = false;
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        //save serie_no_from line

                                                                        if (save_batch_serieno_status)
                                                                            SqlTracking.CommitTransAction();
                                                                        else
                                                                            SqlTracking.RollBackTracking();
                                                                    }
                                                                    catch
                                                                    {
                                                                        // Any exception from a write or from the tracking
                                                                        // calls ends up here. It is not rethrown and no
                                                                        // message is shown. The false status stops the line
                                                                        // write-back below, so the line's database row does
                                                                        // not get the new numbers, although the list item
                                                                        // already holds them.
                                                                        save_batch_serieno_status = false;
                                                                        SqlTracking.RollBackTracking();
                                                                    }

                                                                    // This runs after the commit or rollback, on the
                                                                    // plain connection and outside the tracked
                                                                    // transaction. It runs only when the quantity check
                                                                    // above let the writes go ahead.
                                                                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(c.da, c.cn);
                                                                }

                                                                // The line is written back when every stock write
                                                                // succeeded, or when the quantity was negative and
                                                                // no writes were made.
                                                                if (save_batch_serieno_status)
                                                                {
                                                                    // The grid's cell handler is detached while the
                                                                    // bound table is rewritten from the list and
                                                                    // reattached right after. Removing a freshly created
                                                                    // delegate works because delegates are equal when
                                                                    // their target and method match.
                                                                    GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                    // The list item now holds the new numbers, id and
                                                                    // booking id. They are copied into the table row,
                                                                    // accepted, and written to the database by id.
                                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                    {
                                                                        // AcceptChanges on the DataSet accepts every table
                                                                        // it holds, not only the line table.
                                                                        _ds_lines.AcceptChanges();
                                                                        // The row is written through its id column, which
                                                                        // holds new_id after the list-to-table copy.
                                                                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);

                                                                        // The booking id is taken from the list item, which
                                                                        // equals _identification_id on this path. A null or
                                                                        // 0 means no transaction exists, and nothing is
                                                                        // stamped.
                                                                        long identification_ID = 0;
                                                                        // identification_id on the list item is nullable. A
                                                                        // null skips the parse and leaves identification_ID
                                                                        // at 0, so no transaction is stamped.
                                                                        if (_line_list[0].identification_id != null)
                                                                            long.TryParse(_line_list[0].identification_id.ToString(), out identification_ID);
                                                                        // The stock transaction gets the same serial and
                                                                        // batch numbers as the line.
                                                                        if (identification_ID > 0)
                                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_ID, _line_list[0].serial_number, _line_list[0].batch_number, c.cn);
                                                                    }
                                                                    // The handler is attached again whether or not the
                                                                    // list-to-table copy reported success.
                                                                    GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);

                                                                }
                                                            }

                                                            // The single closed entry is deleted by id only when
                                                            // the dialog does not report _closed_by_another_user
                                                            // and list_inven_serie_no_closed holds exactly one
                                                            // entry. This runs whether the dialog ended with OK
                                                            // or cancel.
                                                            if (!batch_Bynr._closed_by_another_user)
                                                            {
                                                                // With zero closed entries, or with several, nothing
                                                                // is deleted here.
                                                                if (batch_Bynr.list_inven_serie_no_closed.Count() == 1)
                                                                {
                                                                    // The closed entry is removed by its id on this
                                                                    // method's own connection, outside the tracked
                                                                    // transaction.
                                                                    db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(batch_Bynr.list_inven_serie_no_closed[0].id, c.cn);
                                                                }
                                                            }

                                                            // All of the dialog's lists are read above, and
                                                            // nothing may read them after this point.
                                                            batch_Bynr.Dispose();
                                                        }
                                                        else
                                                        {
                                                            // Shown when the quantity is null or zero.
                                                            MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Antal på linje/vare skal <> 0.00", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This else belongs to the item-number test, so this
                                                    // message appears only when VareNr is empty at that
                                                    // point.
                                                    MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This else belongs to the ModBatchSerie test inside the
                                        // new-way flow.
                                        MessageBoxLandaroUtil.Show("Licenstjek", "Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    // Only items whose batch or serial code is unikt_noplus or
                                    // unikt_plus get numbers here. Other codes leave the line's
                                    // numbers untouched.
                                    string tmp_serialnos = "";

                                    // The outer test passes when either code is unikt_noplus or
                                    // unikt_plus. The two inner tests then choose the batch path
                                    // or the serial-only path. An item with a unique batch code
                                    // goes only through the batch path, even when its serial code
                                    // is unique too.
                                    if (_item_batch_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                        _item_batch_no_code == LagerBatch_SerieNrkoder.unikt_plus ||
                                        _item_serie_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                        _item_serie_no_code == LagerBatch_SerieNrkoder.unikt_plus)
                                    {
                                        // This is the batch path. When the serial code is unique
                                        // as well, serials are taken for the chosen batch inside
                                        // this path. The serial-only path further down excludes
                                        // these items.
                                        if (_item_batch_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                            _item_batch_no_code == LagerBatch_SerieNrkoder.unikt_plus)
                                        {
                                            // The empty table is replaced by the query result. The
                                            // columns of that result are used later to build the
                                            // batch link row.
                                            DataTable _dt_batch = new DataTable();
                                            // A line that already has temporary batch rows is left
                                            // as it is, with no dialog.
                                            _dt_batch = db_batch_serie_func.get_SalesLine_batch_TMP(new_id, c.da);

                                            // Only a line with no temporary batch rows goes on to
                                            // choose or create a batch. Any other line leaves this
                                            // path with its numbers unchanged.
                                            if (_dt_batch.Rows.Count == 0)
                                            {
                                                DataTable dt_batch_no = new DataTable();
                                                // The cast needs Antal to have a value. A null
                                                // quantity throws InvalidOperationException here,
                                                // before any dialog opens.
                                                dt_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(_line_list[0].VareNr, (decimal)_line_list[0].Antal, c.da);
                                                // No batch is available for the item and quantity,
                                                // so a new batch is created.
                                                if (dt_batch_no.Rows.Count == 0)
                                                {
                                                    // The number of serials to take is the quantity
                                                    // rounded up to a whole number. Rounding to even can
                                                    // round down, so 1 is added when it did. For
                                                    // example, 2.3 rounds to 2 and becomes 3, 2.5 rounds
                                                    // to 2 and becomes 3, and 3.5 rounds to 4 and stays
                                                    // 4. A negative quantity is never raised: -2.3
                                                    // rounds to -2, which is not below -2.3. The result
                                                    // goes into GlobalVar.quantity_seriel_no_to_take,
                                                    // which every path below sets the same way before it
                                                    // opens a dialog.
                                                    decimal antal_temp = (decimal)_line_list[0].Antal;
                                                    GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(antal_temp, MidpointRounding.ToEven);
                                                    if ((decimal)GlobalVar.quantity_seriel_no_to_take < antal_temp)
                                                        GlobalVar.quantity_seriel_no_to_take = GlobalVar.quantity_seriel_no_to_take + 1;

                                                    // The dialog creates exactly one batch for this
                                                    // header and line; the serial count is passed along
                                                    // too.
                                                    batch_serie_number_create _batch_No = new batch_serie_number_create(inven_batch_or_seriel_no_type.batch_no, decimal.One, new_id, _head_list[0].id,
                                                                                                                            inven_batch_or_seriel_no_from.FromSalesLine, true, _line_list[0].VareNr, GlobalVar.quantity_seriel_no_to_take, "");
                                                    // Copy gives the dialog its own table with the same
                                                    // columns and rows, so changes the dialog makes to
                                                    // its table do not reach dt_batch_no.
                                                    _batch_No._dt_batch_serie = dt_batch_no.Copy();
                                                    // The caption and both labels are set after
                                                    // construction and before ShowDialog, so the user
                                                    // sees them as soon as the dialog opens.
                                                    _batch_No.Text = "Angiv (1) batch nummer";
                                                    _batch_No.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                    _batch_No.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";

                                                    // The create dialog is modal. This method reads only
                                                    // the id the dialog reports after it closes.
                                                    DialogResult res_batch_No = _batch_No.ShowDialog();
                                                    if (res_batch_No == DialogResult.OK)
                                                    {
                                                        // The created id is read before Dispose. A value of
                                                        // 0 or less means nothing was created, and no link
                                                        // row is made.
                                                        int new_id_bs_line = _batch_No._return_value_create;
                                                        _batch_No.Dispose();
                                                        if (new_id_bs_line > 0)
                                                        {
                                                            dt_batch_no = new DataTable();
                                                            // The batch is read back from stock by item, header
                                                            // and line, and only the first row is used.
                                                            dt_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(_line_list[0].VareNr, _head_list[0].id, new_id, c.da);
                                                            // When the created batch cannot be read back,
                                                            // nothing is linked and the line is not written back
                                                            // on this path.
                                                            if (dt_batch_no.Rows.Count > 0)
                                                            {
                                                                currentBatch = "";
                                                                // currentBatch is cleared first. The first row's
                                                                // batch_no then becomes the line's batch. A DBNull
                                                                // field gives an empty string here, which blocks the
                                                                // link row below.
                                                                currentBatch = dt_batch_no.Rows[0]["batch_no"].ToString();
                                                                int new_inven_batch_no_id = 0;
                                                                // A non-numeric or DBNull id leaves
                                                                // new_inven_batch_no_id at 0, which also blocks the
                                                                // link row below.
                                                                int.TryParse(dt_batch_no.Rows[0]["id"].ToString(), out new_inven_batch_no_id);

                                                                // A link row needs both the batch number and its
                                                                // stock id.
                                                                if (currentBatch != "" && new_inven_batch_no_id > 0)
                                                                {
                                                                    // _dt_batch came from the temporary-batch query, so
                                                                    // it has that table's columns. The new row is added,
                                                                    // accepted and inserted as the table's last row,
                                                                    // which is index 0 when the table was empty.
                                                                    DataRow dr_new_line = _dt_batch.NewRow();
                                                                    // Company takes GlobalVar.ActiveId. The link row
                                                                    // joins the new line id, the header id and the id of
                                                                    // the batch's stock entry.
                                                                    dr_new_line["Company"] = GlobalVar.ActiveId;
                                                                    dr_new_line["fak_line_id"] = new_id;
                                                                    dr_new_line["batch_no"] = (string)currentBatch;
                                                                    dr_new_line["fak_table_id"] = _head_list[0].id;
                                                                    dr_new_line["inven_serie_no_id"] = new_inven_batch_no_id;
                                                                    _dt_batch.Rows.Add(dr_new_line);
                                                                    _dt_batch.AcceptChanges();

                                                                    // Only the row just added is inserted, by passing
                                                                    // Count - 1 as the index.
                                                                    int new_batch_id_bs_line = DbFunctionsAll.DoInsert_WOC(_dt_batch, _dt_batch.Rows.Count - 1, 1, true, c.cn);

                                                                    // This collects the serials linked on this path. It
                                                                    // stays empty when the item has no unique serial
                                                                    // code, and that empty value still replaces the
                                                                    // line's serials further down.
                                                                    string tmp_serialnos_temp = "";
                                                                    // Serials are handled inside the batch path only for
                                                                    // a unique serial code. Other codes write the line
                                                                    // back with the batch alone.
                                                                    if (_item_serie_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                                                        _item_serie_no_code == LagerBatch_SerieNrkoder.unikt_plus)
                                                                    {
                                                                        DataTable _dt_serie = new DataTable();
                                                                        // A line that already has temporary serial rows gets
                                                                        // no new serials here.
                                                                        _dt_serie = db_batch_serie_func.get_SalesLine_serie_TMP(new_id, c.da);

                                                                        if (_dt_serie.Rows.Count == 0)
                                                                        {
                                                                            DataTable dt_serie_no = new DataTable();
                                                                            // Serials are created only when the new batch has
                                                                            // none in stock yet. When some exist, none are
                                                                            // linked here.
                                                                            dt_serie_no = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_line_list[0].VareNr, currentBatch, c.da);
                                                                            if (dt_serie_no.Rows.Count == 0)
                                                                            {
                                                                                // The batch dialog was disposed above, so the
                                                                                // variable is reused for the serial dialog.
                                                                                _batch_No = new batch_serie_number_create(inven_batch_or_seriel_no_type.serie_no, decimal.One, new_id, _head_list[0].id,
                                                                                                                        inven_batch_or_seriel_no_from.FromSalesLine, true, _line_list[0].VareNr, GlobalVar.quantity_seriel_no_to_take, currentBatch);
                                                                                // The dialog gets a copy of the empty serial table
                                                                                // together with the batch just created, passed as
                                                                                // its last constructor argument.
                                                                                _batch_No._dt_batch_serie = dt_serie_no.Copy();
                                                                                // For example, a quantity of 2.3 gives a caption
                                                                                // asking for 3 serial numbers, using the rounded-up
                                                                                // count set earlier.
                                                                                _batch_No.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                                _batch_No.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                                _batch_No.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                                                // The serial dialog is modal as well. On any result
                                                                                // other than OK it is disposed and nothing is
                                                                                // linked.
                                                                                var res_serie_no = _batch_No.ShowDialog();
                                                                                if (res_serie_no == DialogResult.OK)
                                                                                {
                                                                                    // The created serials are copied out before the
                                                                                    // dialog is disposed.
                                                                                    dt_serie_no.Rows.Clear();
                                                                                    dt_serie_no = _batch_No._dt_batch_serie.Copy();
                                                                                    _batch_No.Dispose();

                                                                                    // This count is shown only for a master login and
                                                                                    // does not change what is saved.
                                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                                        MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + dt_serie_no.Rows.Count.ToString());

                                                                                    if (dt_serie_no.Rows.Count > 0)
                                                                                    {
                                                                                        // _dt_serie was empty when checked above and nothing
                                                                                        // has been added to it since, so this test holds.
                                                                                        if (_dt_serie.Rows.Count == 0)
                                                                                        {
                                                                                            // Each created serial gets a link row to the line,
                                                                                            // and rows with no id or an empty number are
                                                                                            // skipped. The numbers are joined with '|', so "A1"
                                                                                            // and "A2" give "A1|A2".
                                                                                            foreach (DataRow dr in dt_serie_no.Rows)
                                                                                            {
                                                                                                tmp_serialnos = dr["serie_number"].ToString();
                                                                                                // The id is reset before each parse, so a row whose
                                                                                                // id does not parse cannot reuse the id of the
                                                                                                // previous row.
                                                                                                new_inven_batch_no_id = 0;
                                                                                                int.TryParse(dr["id"].ToString(), out new_inven_batch_no_id);

                                                                                                if (new_inven_batch_no_id > 0 && tmp_serialnos != "")
                                                                                                {
                                                                                                    DataRow dr_new_serie_line = _dt_serie.NewRow();
                                                                                                    dr_new_serie_line["Company"] = GlobalVar.ActiveId;
                                                                                                    dr_new_serie_line["fak_line_id"] = new_id;
                                                                                                    dr_new_serie_line["serie_no"] = tmp_serialnos;
                                                                                                    dr_new_serie_line["fak_table_id"] = _head_list[0].id;
                                                                                                    dr_new_serie_line["inven_serie_no_id"] = new_inven_batch_no_id;
                                                                                                    _dt_serie.Rows.Add(dr_new_serie_line);
                                                                                                    _dt_serie.AcceptChanges();

                                                                                                    // Each link row is inserted as soon as it is added,
                                                                                                    // one database call per serial, using the last index
                                                                                                    // of _dt_serie.
                                                                                                    int new_batch_id_bs_line2 = DbFunctionsAll.DoInsert_WOC(_dt_serie, _dt_serie.Rows.Count - 1, 1, true, c.cn);
                                                                                                    if (tmp_serialnos_temp == "")
                                                                                                        tmp_serialnos_temp = tmp_serialnos;
                                                                                                    else
                                                                                                        tmp_serialnos_temp = tmp_serialnos_temp + "|" + tmp_serialnos;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Cancel disposes the dialog and links no serials.
                                                                                    // The line is still written back below, with the new
                                                                                    // batch and an empty serial list.
                                                                                    _batch_No.Dispose();
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // serial_number is replaced by the joined list. That
                                                                    // list is empty when no serial was created, so
                                                                    // earlier serials on the line are dropped.
                                                                    _line_list[0].batch_number = currentBatch;
                                                                    _line_list[0].serial_number = tmp_serialnos_temp;

                                                                    // Detaching keeps GridLines_AfterCellUpdate from
                                                                    // running while the bound table row is rewritten
                                                                    // from the list.
                                                                    GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                    {
                                                                        _ds_lines.AcceptChanges();
                                                                        // The row is written through its id and now carries
                                                                        // the created batch and the joined serials.
                                                                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);

                                                                        // Here _identification_id is used directly rather
                                                                        // than the list item's copy, and the two hold the
                                                                        // same value on this path.
                                                                        if (_identification_id > 0)
                                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, c.cn);
                                                                    }
                                                                    GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When the batch dialog is cancelled, nothing is
                                                        // linked and the line is not written back on this
                                                        // path.
                                                        _batch_No.Dispose();
                                                    }
                                                }
                                                else if (dt_batch_no.Rows.Count > 0)
                                                {
                                                    //Velg batch fra inven
                                                    batch_serie_number_create _batch_No = new batch_serie_number_create(inven_batch_or_seriel_no_type.batch_no, decimal.One, new_id, _head_list[0].id, inven_batch_or_seriel_no_from.unknown);
                                                    // The available batches are handed over as a copy.
                                                    // The user's choice is read from the dialog's grid
                                                    // after it closes.
                                                    _batch_No._dt_batch_serie = dt_batch_no.Copy();
                                                    _batch_No.Text = "Vælg (1) batch nummer";
                                                    _batch_No.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                    _batch_No.l_angiv_batch_or_serie_max_info.Text = "";

                                                    // The choose dialog is modal, and its ActiveRow is
                                                    // read only after an OK result.
                                                    DialogResult res_batch_No = _batch_No.ShowDialog();
                                                    if (res_batch_No == DialogResult.OK)
                                                    {
                                                        // The grid's active row is taken as the choice; with
                                                        // no active row, nothing is stored.
                                                        if (_batch_No.grid_batch_serie_no.ActiveRow != null)
                                                        {
                                                            // This is shown only for a master login and displays
                                                            // the chosen batch number.
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                MessageBox.Show(_batch_No.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                            currentBatch = "";
                                                            // The batch number and id are read from the grid
                                                            // before the dialog is disposed.
                                                            currentBatch = _batch_No.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                            int inven_batch_no_id = 0;
                                                            // A non-numeric id cell leaves inven_batch_no_id at
                                                            // 0, which stops the link row below.
                                                            int.TryParse(_batch_No.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out inven_batch_no_id);
                                                            _batch_No.Dispose();

                                                            // Both the batch number and its stock id are needed.
                                                            // Otherwise the choice is dropped, no serials are
                                                            // handled and the line is not written back.
                                                            if (currentBatch != "" && inven_batch_no_id > 0)
                                                            {
                                                                DataRow dr_new_line = _dt_batch.NewRow();
                                                                dr_new_line["Company"] = GlobalVar.ActiveId;
                                                                dr_new_line["fak_line_id"] = new_id;
                                                                dr_new_line["batch_no"] = (string)currentBatch;
                                                                dr_new_line["fak_table_id"] = _head_list[0].id;
                                                                dr_new_line["inven_serie_no_id"] = inven_batch_no_id;
                                                                _dt_batch.Rows.Add(dr_new_line);
                                                                _dt_batch.AcceptChanges();

                                                                // The link row is inserted before the batch's
                                                                // quantities are moved below.
                                                                int new_batch_id_bs_line = DbFunctionsAll.DoInsert_WOC(_dt_batch, _dt_batch.Rows.Count - 1, 1, true, c.cn);

                                                                //change the rest and sales on inven_serie_no
                                                                int _row_index_inven_serie = -1;
                                                                // The picked batch is found again by id in the table
                                                                // shown in the dialog, so its quantities can be
                                                                // moved.
                                                                var _dr_inven_serie_no = dt_batch_no.Select("id='" + inven_batch_no_id + "'");
                                                                // The filter compares the id column with the chosen
                                                                // id. With no match the batch's quantities stay as
                                                                // they are.
                                                                if (_dr_inven_serie_no.Count() > 0)
                                                                {
                                                                    // IndexOf gives the row's position in dt_batch_no,
                                                                    // which DoUpdate_WOC needs as its index.
                                                                    _row_index_inven_serie = dt_batch_no.Rows.IndexOf(_dr_inven_serie_no[0]);
                                                                    // This always holds when a match was found, since
                                                                    // the row came from this same table.
                                                                    if (_row_index_inven_serie >= 0)
                                                                    {
                                                                        // Missing quantities count as 0. The line's quantity
                                                                        // moves from rest to sold: rest 10 and sold 2 with a
                                                                        // quantity of 3 become rest 7 and sold 5.
                                                                        decimal rest_quantity = 0.00m;
                                                                        decimal sales_quantity = 0.00m;
                                                                        if (dt_batch_no.Rows[_row_index_inven_serie]["rest_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(dt_batch_no.Rows[_row_index_inven_serie]["rest_quantity"].ToString(), out rest_quantity);
                                                                        if (dt_batch_no.Rows[_row_index_inven_serie]["sales_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(dt_batch_no.Rows[_row_index_inven_serie]["sales_quantity"].ToString(), out sales_quantity);

                                                                        dt_batch_no.Rows[_row_index_inven_serie]["rest_quantity"] = rest_quantity - _line_list[0].Antal;
                                                                        dt_batch_no.Rows[_row_index_inven_serie]["sales_quantity"] = sales_quantity + _line_list[0].Antal;
                                                                        // Accepted before DoUpdate_WOC writes the row by its
                                                                        // id.
                                                                        dt_batch_no.AcceptChanges();

                                                                        // Only the picked batch row is written, through its
                                                                        // id.
                                                                        new_batch_id_bs_line = DbFunctionsAll.DoUpdate_WOC(dt_batch_no, _row_index_inven_serie, 1, true, "id", c.cn);
                                                                    }
                                                                }

                                                                bool serie_no_created = false;
                                                                // These are the joined serial numbers for this path.
                                                                // They replace the line's serials at the end, even
                                                                // when they are empty.
                                                                string tmp_serialnos_temp = "";
                                                                // Only a unique serial code leads to choosing or
                                                                // creating serials here. ikke_unikt and ingen take
                                                                // the automatic branch further down, and any other
                                                                // code links no serials.
                                                                if (_item_serie_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                                                    _item_serie_no_code == LagerBatch_SerieNrkoder.unikt_plus)
                                                                {
                                                                    DataTable _dt_serie = new DataTable();
                                                                    // A line that already has temporary serial rows
                                                                    // skips all serial handling in this branch.
                                                                    _dt_serie = db_batch_serie_func.get_SalesLine_serie_TMP(new_id, c.da);

                                                                    // Serials are taken only when the line has no
                                                                    // temporary serial rows yet.
                                                                    if (_dt_serie.Rows.Count == 0)
                                                                    {
                                                                        DataTable dt_serie_no = new DataTable();
                                                                        // Stock serials are looked up for this item and the
                                                                        // batch just chosen.
                                                                        dt_serie_no = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_line_list[0].VareNr, currentBatch, c.da);
                                                                        // Serials exist for the batch, so the user picks
                                                                        // them from a two-list form.
                                                                        if (dt_serie_no.Rows.Count > 0)
                                                                        {
                                                                            decimal antal_temp = (decimal)_line_list[0].Antal;
                                                                            // The count is computed again here, because this
                                                                            // path does not go through the create-batch step
                                                                            // that set it earlier.
                                                                            GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(antal_temp, MidpointRounding.ToEven);
                                                                            if ((decimal)GlobalVar.quantity_seriel_no_to_take < antal_temp)
                                                                                GlobalVar.quantity_seriel_no_to_take = GlobalVar.quantity_seriel_no_to_take + 1;

                                                                            // A zero or negative quantity opens no picker.
                                                                            if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                                            {
                                                                                DataTable dt_serie_no2 = new DataTable();
                                                                                // Copy followed by Clear gives the chosen list the
                                                                                // same columns as the available list, with no rows.
                                                                                dt_serie_no2 = dt_serie_no.Copy();
                                                                                dt_serie_no2.Clear();

                                                                                // The picker gets the available serials as _dt_list1
                                                                                // and the empty chosen list as _dt_list2. _dt_list2
                                                                                // is read after OK.
                                                                                QueryForm_2 getSerieNo = new QueryForm_2("serie_number", true, true);
                                                                                // For example, a quantity of 2.3 asks the user to
                                                                                // choose 3 serial numbers.
                                                                                getSerieNo.ultraLabel2.Text = ("Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( ") + GlobalVar.quantity_seriel_no_to_take.ToString() + " ) serienumre )";
                                                                                getSerieNo._dt_list1 = dt_serie_no;
                                                                                getSerieNo._dt_list2 = dt_serie_no2;
                                                                                getSerieNo.lbl_list1.Text = "Tilgængelige serienumre";
                                                                                getSerieNo.lbl_list2.Text = "Valgte serienumre";

                                                                                var res_serieno = getSerieNo.ShowDialog();
                                                                                if (res_serieno == DialogResult.OK)
                                                                                {
                                                                                    // The wait cursor stays on until every chosen serial
                                                                                    // is linked and updated. It is set only after OK.
                                                                                    Cursor.Current = Cursors.WaitCursor;

                                                                                    // The number chosen is not compared with the
                                                                                    // requested count; every row in the chosen list is
                                                                                    // stored.
                                                                                    int list2_count = getSerieNo._dt_list2.Rows.Count;
                                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                                        MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: " + getSerieNo._dt_list2.Rows.Count.ToString());
                                                                                    if (list2_count > 0)
                                                                                    {
                                                                                        // dt_serie is a copy of the chosen rows in the same
                                                                                        // order. _row_index2 is raised at the top of each
                                                                                        // pass, so it starts at 0 and
                                                                                        // dt_serie.Rows[_row_index2] is always the copy of
                                                                                        // dr.
                                                                                        DataTable dt_serie = new DataTable();
                                                                                        dt_serie = getSerieNo._dt_list2.Copy();

                                                                                        int _row_index2 = -1;
                                                                                        foreach (DataRow dr in getSerieNo._dt_list2.Rows)
                                                                                        {
                                                                                            _row_index2++;

                                                                                            tmp_serialnos = dr["serie_number"].ToString();
                                                                                            // inven_batch_no_id is reused from the batch step.
                                                                                            // TryParse sets it to 0 when the id does not parse,
                                                                                            // so a bad row cannot carry the batch's id.
                                                                                            int.TryParse(dr["id"].ToString(), out inven_batch_no_id);
                                                                                            // Rows without an id or with an empty number are
                                                                                            // skipped. _row_index2 was already raised for them,
                                                                                            // so the alignment with dt_serie still holds.
                                                                                            if (inven_batch_no_id > 0 && tmp_serialnos != "")
                                                                                            {
                                                                                                DataRow dr_new_serie_line = _dt_serie.NewRow();
                                                                                                dr_new_serie_line["Company"] = GlobalVar.ActiveId;
                                                                                                dr_new_serie_line["fak_line_id"] = new_id;
                                                                                                dr_new_serie_line["serie_no"] = tmp_serialnos;
                                                                                                dr_new_serie_line["fak_table_id"] = _head_list[0].id;
                                                                                                dr_new_serie_line["inven_serie_no_id"] = inven_batch_no_id;
                                                                                                _dt_serie.Rows.Add(dr_new_serie_line);
                                                                                                _dt_serie.AcceptChanges();

                                                                                                // The link row is inserted before the serial's
                                                                                                // quantities are changed.
                                                                                                int new_batch_id_bs_line2 = DbFunctionsAll.DoInsert_WOC(_dt_serie, _dt_serie.Rows.Count - 1, 1, true, c.cn);
                                                                                                serie_no_created = true;
                                                                                                if (tmp_serialnos_temp == "")
                                                                                                    tmp_serialnos_temp = tmp_serialnos;
                                                                                                else
                                                                                                    tmp_serialnos_temp = tmp_serialnos_temp + "|" + tmp_serialnos;

                                                                                                //change the rest and sales on inven_serie_no
                                                                                                if (_row_index2 >= 0)
                                                                                                {
                                                                                                    decimal rest_quantity = 0.00m;
                                                                                                    decimal sales_quantity = 0.00m;
                                                                                                    if (dt_serie.Rows[_row_index2]["rest_quantity"] != DBNull.Value)
                                                                                                        decimal.TryParse(dt_serie.Rows[_row_index2]["rest_quantity"].ToString(), out rest_quantity);
                                                                                                    if (dt_serie.Rows[_row_index2]["sales_quantity"] != DBNull.Value)
                                                                                                        decimal.TryParse(dt_serie.Rows[_row_index2]["sales_quantity"].ToString(), out sales_quantity);

                                                                                                    // Each serial stands for one unit. Once sold, its
                                                                                                    // rest is 0 and its sold count is 1, whatever the
                                                                                                    // stored values were.
                                                                                                    dt_serie.Rows[_row_index2]["rest_quantity"] = 0.00m;
                                                                                                    dt_serie.Rows[_row_index2]["sales_quantity"] = 1.00m;
                                                                                                    dt_serie.AcceptChanges();

                                                                                                    // The chosen serial's stock row is written from the
                                                                                                    // copy, through its id.
                                                                                                    new_batch_id_bs_line = DbFunctionsAll.DoUpdate_WOC(dt_serie, _row_index2, 1, true, "id", c.cn);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    Cursor.Current = Cursors.Default;
                                                                                }

                                                                                // The picker is disposed after OK and after cancel
                                                                                // alike.
                                                                                getSerieNo.Dispose();
                                                                            }
                                                                        }
                                                                        else if (dt_serie_no.Rows.Count == 0)
                                                                        {
                                                                            // This repeats the unique-serial test of the
                                                                            // enclosing branch and holds here.
                                                                            if (_item_serie_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                                                                _item_serie_no_code == LagerBatch_SerieNrkoder.unikt_plus)
                                                                            {
                                                                                decimal antal_temp = (decimal)_line_list[0].Antal;
                                                                                GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(antal_temp, MidpointRounding.ToEven);
                                                                                if ((decimal)GlobalVar.quantity_seriel_no_to_take < antal_temp)
                                                                                    GlobalVar.quantity_seriel_no_to_take = GlobalVar.quantity_seriel_no_to_take + 1;

                                                                                // No stock serials exist for this batch, so the
                                                                                // create dialog asks for new ones with the chosen
                                                                                // batch, as in the create-batch path.
                                                                                _batch_No = new batch_serie_number_create(inven_batch_or_seriel_no_type.serie_no, decimal.One, new_id, _head_list[0].id,
                                                                                                                        inven_batch_or_seriel_no_from.FromSalesLine, true, _line_list[0].VareNr, GlobalVar.quantity_seriel_no_to_take, currentBatch);
                                                                                _batch_No._dt_batch_serie = dt_serie_no.Copy();
                                                                                _batch_No.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                                                _batch_No.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                                                _batch_No.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                                                var res_serie_no = _batch_No.ShowDialog();
                                                                                if (res_serie_no == DialogResult.OK)
                                                                                {
                                                                                    dt_serie_no.Rows.Clear();
                                                                                    dt_serie_no = _batch_No._dt_batch_serie.Copy();
                                                                                    _batch_No.Dispose();

                                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                                        MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + dt_serie_no.Rows.Count.ToString());

                                                                                    if (dt_serie_no.Rows.Count > 0)
                                                                                    {
                                                                                        // This is still true, since nothing has been added
                                                                                        // to _dt_serie on this path.
                                                                                        if (_dt_serie.Rows.Count == 0)
                                                                                        {
                                                                                            foreach (DataRow dr in dt_serie_no.Rows)
                                                                                            {
                                                                                                tmp_serialnos = dr["serie_number"].ToString();
                                                                                                int.TryParse(dr["id"].ToString(), out inven_batch_no_id);

                                                                                                // Only rows with an id and a number are linked.
                                                                                                // Other rows are also left out of the joined list.
                                                                                                if (inven_batch_no_id > 0 && tmp_serialnos != "")
                                                                                                {
                                                                                                    DataRow dr_new_serie_line = _dt_serie.NewRow();
                                                                                                    dr_new_serie_line["Company"] = GlobalVar.ActiveId;
                                                                                                    dr_new_serie_line["fak_line_id"] = new_id;
                                                                                                    dr_new_serie_line["serie_no"] = tmp_serialnos;
                                                                                                    dr_new_serie_line["fak_table_id"] = _head_list[0].id;
                                                                                                    dr_new_serie_line["inven_serie_no_id"] = inven_batch_no_id;
                                                                                                    _dt_serie.Rows.Add(dr_new_serie_line);
                                                                                                    _dt_serie.AcceptChanges();

                                                                                                    int new_batch_id_bs_line2 = DbFunctionsAll.DoInsert_WOC(_dt_serie, _dt_serie.Rows.Count - 1, 1, true, c.cn);
                                                                                                    serie_no_created = true;
                                                                                                    if (tmp_serialnos_temp == "")
                                                                                                        tmp_serialnos_temp = tmp_serialnos;
                                                                                                    else
                                                                                                        tmp_serialnos_temp = tmp_serialnos_temp + "|" + tmp_serialnos;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Cancel links no serials, but the line is still
                                                                                    // written back below with the chosen batch and an
                                                                                    // empty serial list.
                                                                                    _batch_No.Dispose();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (_item_serie_no_code == LagerBatch_SerieNrkoder.ikke_unikt ||
                                                                            _item_serie_no_code == LagerBatch_SerieNrkoder.ingen)
                                                                {
                                                                    // For items whose serial code is ikke_unikt or
                                                                    // ingen, the serials found for the chosen batch are
                                                                    // linked without any dialog.
                                                                    DataTable dt_serie_no3 = new DataTable();
                                                                    dt_serie_no3 = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_line_list[0].VareNr, currentBatch, c.da);
                                                                    if (dt_serie_no3.Rows.Count > 0)
                                                                    {
                                                                        // The cast needs the quantity to have a value, as on
                                                                        // the other paths.
                                                                        decimal antal_temp = (decimal)_line_list[0].Antal;

                                                                        DataTable _dt_serie_temp = new DataTable();
                                                                        _dt_serie_temp = db_batch_serie_func.get_SalesLine_serie_TMP(new_id, c.da);

                                                                        // This happens only when the line has no temporary
                                                                        // serial rows and a positive quantity.
                                                                        if (_dt_serie_temp.Rows.Count == 0 && antal_temp > 0.00m)
                                                                        {
                                                                            DataTable dt_serie_no3_temp = new DataTable();
                                                                            // Updates go to a copy while the original table is
                                                                            // iterated. The copy keeps the same row order, so
                                                                            // _row_index2 points to the same serial in both.
                                                                            dt_serie_no3_temp = dt_serie_no3.Copy();

                                                                            int _row_index2 = -1;
                                                                            foreach (DataRow dr in dt_serie_no3.Rows)
                                                                            {
                                                                                _row_index2++;

                                                                                // One serial is taken per unit, so with a whole
                                                                                // quantity the loop stops once that many are stored.
                                                                                // Example: a quantity of 2 with five serials listed
                                                                                // takes the first two. Rows with no id or an empty
                                                                                // number are skipped and use no quantity.
                                                                                if (antal_temp <= 0.00m)
                                                                                {
                                                                                    break;
                                                                                }
                                                                                tmp_serialnos = dr["serie_number"].ToString();
                                                                                int.TryParse(dr["id"].ToString(), out inven_batch_no_id);
                                                                                if (inven_batch_no_id > 0 && tmp_serialnos != "")
                                                                                {
                                                                                    // The link rows use the columns of the
                                                                                    // temporary-serial query. Each points at the new
                                                                                    // line and the header.
                                                                                    DataRow dr_new_serie_line = _dt_serie_temp.NewRow();
                                                                                    dr_new_serie_line["Company"] = GlobalVar.ActiveId;
                                                                                    dr_new_serie_line["fak_line_id"] = new_id;
                                                                                    dr_new_serie_line["serie_no"] = tmp_serialnos;
                                                                                    dr_new_serie_line["fak_table_id"] = _head_list[0].id;
                                                                                    dr_new_serie_line["inven_serie_no_id"] = inven_batch_no_id;
                                                                                    _dt_serie_temp.Rows.Add(dr_new_serie_line);
                                                                                    _dt_serie_temp.AcceptChanges();

                                                                                    int new_batch_id_bs_line2 = DbFunctionsAll.DoInsert_WOC(_dt_serie_temp, _dt_serie_temp.Rows.Count - 1, 1, true, c.cn);
                                                                                    if (tmp_serialnos_temp == "")
                                                                                        tmp_serialnos_temp = tmp_serialnos;
                                                                                    else
                                                                                        tmp_serialnos_temp = tmp_serialnos_temp + "|" + tmp_serialnos;

                                                                                    //change the rest and sales on inven_serie_no
                                                                                    if (_row_index2 >= 0)
                                                                                    {
                                                                                        decimal rest_quantity = 0.00m;
                                                                                        decimal sales_quantity = 0.00m;
                                                                                        if (dt_serie_no3_temp.Rows[_row_index2]["rest_quantity"] != DBNull.Value)
                                                                                            decimal.TryParse(dt_serie_no3_temp.Rows[_row_index2]["rest_quantity"].ToString(), out rest_quantity);
                                                                                        if (dt_serie_no3_temp.Rows[_row_index2]["sales_quantity"] != DBNull.Value)
                                                                                            decimal.TryParse(dt_serie_no3_temp.Rows[_row_index2]["sales_quantity"].ToString(), out sales_quantity);

                                                                                        // The serial's stock row is set to rest 0 and sold 1
                                                                                        // in the copy and then written through its id. The
                                                                                        // table the loop walks over is left as it was.
                                                                                        dt_serie_no3_temp.Rows[_row_index2]["rest_quantity"] = 0.00m;
                                                                                        dt_serie_no3_temp.Rows[_row_index2]["sales_quantity"] = 1.00m;
                                                                                        dt_serie_no3_temp.AcceptChanges();

                                                                                        new_batch_id_bs_line = DbFunctionsAll.DoUpdate_WOC(dt_serie_no3_temp, _row_index2, 1, true, "id", c.cn);
                                                                                    }

                                                                                    // For example, a quantity of 1.5 takes a first
                                                                                    // serial and leaves 0.5, which is still above 0. A
                                                                                    // second serial is then taken, and the loop stops at
                                                                                    // -0.5.
                                                                                    antal_temp--;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // The batch chosen above and the joined serials
                                                                // replace the line's numbers. The row is then
                                                                // written back and the stock transaction stamped the
                                                                // same way as above.
                                                                _line_list[0].batch_number = currentBatch;
                                                                _line_list[0].serial_number = tmp_serialnos_temp;

                                                                // As in the other flows, the handler is off only for
                                                                // the list-to-table copy and the database writes
                                                                // that follow it.
                                                                GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                // The copy targets the _row_index found at the start
                                                                // of the dialog flow, which still points at the
                                                                // edited row.
                                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    _ds_lines.AcceptChanges();
                                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);


                                                                    if (_identification_id > 0)
                                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, c.cn);
                                                                }
                                                                GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                            } //if (currentBatch != "")
                                                        }
                                                        else
                                                        {
                                                            // OK without an active row in the dialog's grid
                                                            // disposes the dialog and stores nothing.
                                                            _batch_No.Dispose();
                                                        }
                                                    }
                                                    else if (res_batch_No != DialogResult.OK)
                                                    {
                                                        // This else-if is reached for every result other
                                                        // than OK, so the dialog is disposed on cancel as
                                                        // well.
                                                        _batch_No.Dispose();
                                                    }
                                                }
                                            }
                                        }


                                        // This path is for serial-only items, which have no unique
                                        // batch code but a unique serial code. It never overlaps
                                        // the batch path above, which needs a unique batch code.
                                        if ((_item_batch_no_code == LagerBatch_SerieNrkoder.ingen ||
                                             _item_batch_no_code == LagerBatch_SerieNrkoder.ikke_unikt) &&
                                            (_item_serie_no_code == LagerBatch_SerieNrkoder.unikt_noplus ||
                                             _item_serie_no_code == LagerBatch_SerieNrkoder.unikt_plus))
                                        {
                                            //insert serie on line
                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                MessageBoxLandaroUtil.Show("Information!", "Serienummer only!!!!");

                                            DataTable _dt_serie = new DataTable();
                                            // As above, only a line without temporary serial rows
                                            // gets serials.
                                            _dt_serie = db_batch_serie_func.get_SalesLine_serie_TMP(new_id, c.da);

                                            // Only a line without temporary serial rows gets any
                                            // serial dialog on this path.
                                            if (_dt_serie.Rows.Count == 0)
                                            {
                                                int new_inven_batch_no_id = 0;
                                                DataTable dt_serie_no = new DataTable();
                                                // An empty batch number asks for the item's serials
                                                // that are not tied to a batch.
                                                dt_serie_no = db_batch_serie_func.get_inven_seriel_no_by_item_and_batch_no_from_sales(_line_list[0].VareNr, "", c.da);
                                                // When serials without a batch exist, the user picks
                                                // from them. Otherwise new ones are created in the
                                                // branch further down.
                                                if (dt_serie_no.Rows.Count > 0)
                                                {
                                                    // The count is computed here because this path does
                                                    // not pass through the rounding on the batch path.
                                                    decimal antal_temp = (decimal)_line_list[0].Antal;
                                                    GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(antal_temp, MidpointRounding.ToEven);
                                                    if ((decimal)GlobalVar.quantity_seriel_no_to_take < antal_temp)
                                                        GlobalVar.quantity_seriel_no_to_take = GlobalVar.quantity_seriel_no_to_take + 1;

                                                    // A zero or negative quantity opens no picker, and
                                                    // the line is not written back here.
                                                    if (GlobalVar.quantity_seriel_no_to_take > 0)
                                                    {
                                                        DataTable dt_serie_no2 = new DataTable();
                                                        dt_serie_no2 = dt_serie_no.Copy();
                                                        dt_serie_no2.Clear();

                                                        // The picker works as in the batch path, with the
                                                        // serials that have no batch as the available list.
                                                        QueryForm_2 getSerieNo = new QueryForm_2("serie_number", true, true);
                                                        getSerieNo.ultraLabel2.Text = ("Dobbeltklik eller tryk enter på det ønsket valg fra listen. ( Vælg ( ") + GlobalVar.quantity_seriel_no_to_take.ToString() + " ) serienumre )";
                                                        getSerieNo._dt_list1 = dt_serie_no;
                                                        getSerieNo._dt_list2 = dt_serie_no2;
                                                        getSerieNo.lbl_list1.Text = "Tilgængelige serienumre";
                                                        getSerieNo.lbl_list2.Text = "Valgte serienumre";

                                                        var res_serieno = getSerieNo.ShowDialog();
                                                        if (res_serieno == DialogResult.OK)
                                                        {
                                                            bool has_serie_created = false;
                                                            string tmp_serialnos_temp = "";
                                                            // The wait cursor covers the link inserts and the
                                                            // quantity updates, and is reset after them.
                                                            Cursor.Current = Cursors.WaitCursor;

                                                            int list2_count = getSerieNo._dt_list2.Rows.Count;
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                                MessageBoxLandaroUtil.Show("Tilbage!", "Antal serienumre valgt: " + getSerieNo._dt_list2.Rows.Count.ToString());
                                                            if (list2_count > 0)
                                                            {
                                                                DataTable dt_serie = new DataTable();
                                                                dt_serie = getSerieNo._dt_list2.Copy();

                                                                // This uses the same alignment as above: dt_serie is
                                                                // a copy of the chosen list, and _row_index2 follows
                                                                // the foreach from 0.
                                                                int _row_index2 = -1;
                                                                foreach (DataRow dr in getSerieNo._dt_list2.Rows)
                                                                {
                                                                    _row_index2++;

                                                                    tmp_serialnos = dr["serie_number"].ToString();
                                                                    // The id is reset before each parse, so a failed
                                                                    // parse cannot reuse the previous serial's id.
                                                                    new_inven_batch_no_id = 0;
                                                                    int.TryParse(dr["id"].ToString(), out new_inven_batch_no_id);
                                                                    if (new_inven_batch_no_id > 0 && tmp_serialnos != "")
                                                                    {
                                                                        DataRow dr_new_line = _dt_serie.NewRow();
                                                                        dr_new_line["Company"] = GlobalVar.ActiveId;
                                                                        dr_new_line["fak_line_id"] = new_id;
                                                                        dr_new_line["serie_no"] = tmp_serialnos;
                                                                        dr_new_line["fak_table_id"] = _head_list[0].id;
                                                                        dr_new_line["inven_serie_no_id"] = new_inven_batch_no_id;
                                                                        _dt_serie.Rows.Add(dr_new_line);
                                                                        _dt_serie.AcceptChanges();

                                                                        // Each chosen serial is linked to the new line and
                                                                        // the header as soon as its row is added.
                                                                        int new_batch_id_bs_line2 = DbFunctionsAll.DoInsert_WOC(_dt_serie, _dt_serie.Rows.Count - 1, 1, true, c.cn);
                                                                        has_serie_created = true;
                                                                        if (tmp_serialnos_temp == "")
                                                                            tmp_serialnos_temp = tmp_serialnos;
                                                                        else
                                                                            tmp_serialnos_temp = tmp_serialnos_temp + "|" + tmp_serialnos;

                                                                        //change the rest and sales on inven_serie_no
                                                                        if (_row_index2 >= 0)
                                                                        {
                                                                            decimal rest_quantity = 0.00m;
                                                                            decimal sales_quantity = 0.00m;
                                                                            if (dt_serie.Rows[_row_index2]["rest_quantity"] != DBNull.Value)
                                                                                decimal.TryParse(dt_serie.Rows[_row_index2]["rest_quantity"].ToString(), out rest_quantity);
                                                                            if (dt_serie.Rows[_row_index2]["sales_quantity"] != DBNull.Value)
                                                                                decimal.TryParse(dt_serie.Rows[_row_index2]["sales_quantity"].ToString(), out sales_quantity);

                                                                            // Each chosen serial becomes one sold unit, with
                                                                            // rest 0 and sold 1.
                                                                            dt_serie.Rows[_row_index2]["rest_quantity"] = 0.00m;
                                                                            dt_serie.Rows[_row_index2]["sales_quantity"] = 1.00m;
                                                                            dt_serie.AcceptChanges();

                                                                            int new_batch_id_bs_line3 = DbFunctionsAll.DoUpdate_WOC(dt_serie, _row_index2, 1, true, "id", c.cn);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            Cursor.Current = Cursors.Default;
                                                            // On this path currentBatch still holds the empty
                                                            // string it started with, so the line's batch is
                                                            // written empty.
                                                            _line_list[0].batch_number = currentBatch;
                                                            _line_list[0].serial_number = tmp_serialnos_temp;

                                                            // The write-back runs after OK even when no serial
                                                            // was linked, so the line's serial number can be
                                                            // written empty.
                                                            GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                            {
                                                                _ds_lines.AcceptChanges();
                                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);


                                                                if (_identification_id > 0)
                                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, c.cn);
                                                            }
                                                            GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                        }
                                                        // The picker is disposed on every result; on cancel
                                                        // nothing is written.
                                                        getSerieNo.Dispose();
                                                    }
                                                }
                                                else if (dt_serie_no.Rows.Count == 0)
                                                {
                                                    // This uses the same rounding up as above, so 1.2
                                                    // gives 2.
                                                    decimal antal_temp = (decimal)_line_list[0].Antal;
                                                    GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(antal_temp, MidpointRounding.ToEven);
                                                    if ((decimal)GlobalVar.quantity_seriel_no_to_take < antal_temp)
                                                        GlobalVar.quantity_seriel_no_to_take = GlobalVar.quantity_seriel_no_to_take + 1;

                                                    // Both this test and the next repeat conditions
                                                    // already known to hold in this branch, so the
                                                    // create dialog always opens here.
                                                    if (_dt_serie.Rows.Count == 0)
                                                    {
                                                        if (dt_serie_no.Rows.Count == 0)
                                                        {
                                                            // The serial create dialog gets an empty batch
                                                            // number as its last argument.
                                                            batch_serie_number_create _batch_No = new batch_serie_number_create(inven_batch_or_seriel_no_type.serie_no, decimal.One, new_id, _head_list[0].id,
                                                                                                                    inven_batch_or_seriel_no_from.FromSalesLine, true, _line_list[0].VareNr, GlobalVar.quantity_seriel_no_to_take, "");
                                                            _batch_No._dt_batch_serie = dt_serie_no.Copy();
                                                            _batch_No.Text = "Angiv (" + GlobalVar.quantity_seriel_no_to_take + ") serie nummer(e)";
                                                            _batch_No.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                                            _batch_No.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";

                                                            DialogResult res_serie_no = _batch_No.ShowDialog();
                                                            bool has_serie_created = false;

                                                            if (res_serie_no == DialogResult.OK)
                                                            {
                                                                dt_serie_no.Rows.Clear();
                                                                dt_serie_no = _batch_No._dt_batch_serie.Copy();
                                                                _batch_No.Dispose();

                                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                                    MessageBoxLandaroUtil.Show("Tilbage", "Serienummer er oprettet = antal: " + dt_serie_no.Rows.Count.ToString());

                                                                // These are the joined numbers of the serials
                                                                // created here. They stay empty when none were
                                                                // created or none had both an id and a number.
                                                                string tmp_serialnos_temp = "";
                                                                if (dt_serie_no.Rows.Count > 0)
                                                                {
                                                                    if (_dt_serie.Rows.Count == 0)
                                                                    {
                                                                        foreach (DataRow dr in dt_serie_no.Rows)
                                                                        {
                                                                            tmp_serialnos = dr["serie_number"].ToString();
                                                                            new_inven_batch_no_id = 0;
                                                                            int.TryParse(dr["id"].ToString(), out new_inven_batch_no_id);

                                                                            if (new_inven_batch_no_id > 0 && tmp_serialnos != "")
                                                                            {
                                                                                DataRow dr_new_line = _dt_serie.NewRow();
                                                                                dr_new_line["Company"] = GlobalVar.ActiveId;
                                                                                dr_new_line["fak_line_id"] = new_id;
                                                                                dr_new_line["serie_no"] = tmp_serialnos;
                                                                                dr_new_line["fak_table_id"] = _head_list[0].id;
                                                                                dr_new_line["inven_serie_no_id"] = new_inven_batch_no_id;
                                                                                _dt_serie.Rows.Add(dr_new_line);
                                                                                _dt_serie.AcceptChanges();

                                                                                int new_batch_id_bs_line2 = DbFunctionsAll.DoInsert_WOC(_dt_serie, _dt_serie.Rows.Count - 1, 1, true, c.cn);
                                                                                has_serie_created = true;
                                                                                if (tmp_serialnos_temp == "")
                                                                                    tmp_serialnos_temp = tmp_serialnos;
                                                                                else
                                                                                    tmp_serialnos_temp = tmp_serialnos_temp + "|" + tmp_serialnos;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                //change the DataTable with serie numbers on the sales-line
                                                                _line_list[0].batch_number = currentBatch;
                                                                // Empty when no serial was created, which clears the
                                                                // line's serials.
                                                                _line_list[0].serial_number = tmp_serialnos_temp;

                                                                GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                                if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    _ds_lines.AcceptChanges();
                                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);


                                                                    if (_identification_id > 0)
                                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, c.cn);
                                                                }
                                                                GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
                                                            }
                                                            else
                                                            {
                                                                // Cancel disposes the create dialog and leaves the
                                                                // line's numbers as they were inserted.
                                                                _batch_No.Dispose();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Rental items get their pick list saved under the line. This needs the
                    // ModProduktion_2 licence and a line that was inserted.
                    if (LicenseUtils.ModProduktion_2)
                    {
                        if (varetype_new == LagerVareTyper.udlejning)
                        {
                            // Without an inserted line there is no id to link the pick list to, so
                            // nothing is saved.
                            if (new_id > 0)
                            {
                                // _mps_salesline_pick_list is a form field that this method does
                                // not fill. An empty list saves nothing.
                                if (_mps_salesline_pick_list.Count() > 0)
                                {
                                    // Every pick entry is pointed at the new line id before it is
                                    // turned into table rows.
                                    foreach (mps_sales_pick_list_class pick_from_list in _mps_salesline_pick_list)
                                    {
                                        // The entries are changed in place, so the form's list
                                        // still holds the new line id after the save.
                                        pick_from_list.line_id = new_id;
                                    }

                                    var _dt_temp_pick = new DataTable();
                                    // The empty table supplies the mps_sales_pick_list columns for
                                    // the conversion.
                                    _dt_temp_pick = db_get_empty_tables_func.get_empty_table(c.da, "mps_sales_pick_list");
                                    // convert_list_to_datatable_insert fills the empty table from
                                    // the list entries.
                                    _dt_temp_pick = list_converter.convert_list_to_datatable_insert(_mps_salesline_pick_list, _dt_temp_pick);
                                    // The rows are accepted before DoInsertTA reads them by index.
                                    _dt_temp_pick.AcceptChanges();
                                    if (_dt_temp_pick.Rows.Count > 0)
                                    {
                                        // All pick rows are inserted in one transaction on
                                        // GlobalVar.sqlTransactiontrackingConnection, not on this
                                        // method's connection. Either all of them are saved, or
                                        // the message is shown and none are.
                                        try
                                        {
                                            // Tracking starts before the first insert and is
                                            // committed after the last. An exception in any insert
                                            // skips the commit and goes to the rollback.
                                            DBTransactionTracking.StartTracking();

                                            // ix runs from 0 to Count - 1, so each pick row is
                                            // inserted once, in table order.
                                            for (int ix = 0; ix <= _dt_temp_pick.Rows.Count - 1; ix++)
                                            {
                                                DbFunctionsAll.DoInsertTA(_dt_temp_pick, ix, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            }
                                            DBTransactionTracking.CommitTransAction();
                                        }
                                        catch
                                        {
                                            // The message is shown before the rollback, and the
                                            // exception is not rethrown. The line and its numbers,
                                            // written earlier, stay saved.
                                            MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                            DBTransactionTracking.RollBackTracking();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Kit components are inserted only for lines with a HovedVareNr. The
                    // sales-price method from inventory_settings is passed along.
                    if (_line_list[0].HovedVareNr != "")
                    {
                        // The wait cursor covers the component inserts and is reset afterwards.
                        Cursor.Current = Cursors.WaitCursor;
                        var _assemble_product_salesprice_method = assemble_product_salesprice_method.no_use;
                        // The stored setting is cast to the enum and replaces the no_use start
                        // value.
                        _assemble_product_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;

                        // The header and the line item are passed together with both the
                        // connection and the adapter of this method's db_conn.
                        insert_samlelist_items(_head_list[0], _line_list[0], _assemble_product_salesprice_method, c.cn, c.da);
                        Cursor.Current = Cursors.Default;
                    }


                    // This runs last, after the line, its numbers, pick list and components are
                    // written.
                    calc_head_totals(c.cn);
                }
            }
            else if (_line_list[0].id != 0)
            {
                // The binding source's current row is the edited line. It is located by index as
                // in the insert branch.
                DataRow dr_update = ((DataRowView)_bs_lines.Current).Row;
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr_update);
                string vnr_update = "";
                // This is the item number before the edit. If the stock transaction is removed
                // below, stock sums are recalculated for this item. Reading the Original version
                // requires the row to have one, which holds for a row loaded or accepted earlier;
                // an Added row has none and the read throws.
                vnr_update = _ds_lines.Tables[_line_table_name].Rows[_row_index]["VareNr", System.Data.DataRowVersion.Original].ToString();
                List<DataColumn> changedColumns = null;
                // No database work happens at all when no column of the row changed.
                changedColumns = list_converter.GetChangedColumns(dr_update);
                if (changedColumns.Count > 0)
                {
                    // The connection is opened only after a change is found, and it is disposed
                    // when the block ends.
                    using (var c = new db_conn(this.Name))
                    {
                        // This is cleared before parsing, so a row without a booking id gives 0
                        // rather than a value left over from an earlier line.
                        _identification_id = 0;
                        // Read from the current version of the row. DBNull, or text that is not a
                        // number, gives 0.
                        long.TryParse(_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id", System.Data.DataRowVersion.Current].ToString(), out _identification_id);

                        Lagerkoder lagerkode_now = Lagerkoder.lager;
                        int? t_LagerKode = _line_list[0].LagerKode;
                        // This uses the same rule as the insert branch, where a null stock code
                        // counts as lager.
                        lagerkode_now = (Lagerkoder)(t_LagerKode ?? (int)Lagerkoder.lager);

                        if (use_batchserie_new_way)
                        {
                            // A line that is ordinary and has stock code lager or
                            // lager_til_forbrug is rebooked. Every other case goes to the removal
                            // test in the else branch.
                            if (_FakturaLineTypes_now == FakturaLineTypes.line &&
                                (lagerkode_now == Lagerkoder.lager ||
                                 lagerkode_now == Lagerkoder.lager_til_forbrug))
                            {
                                _dt_inven_transact = new DataTable();
                                // The existing transaction is looked up by the id stored on the
                                // row. With an id of 0 the lookup runs with 0, as it does for a
                                // new line.
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(c.da, _identification_id);

                                int cc;
                                int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out cc);

                                // false marks an existing line. The booking works on the
                                // transaction found by _identification_id and receives the id back
                                // through ref.
                                if (InventoryFunctions.inven_transactions_from_order_lines_TA(dr_update, _dt_inven_transact, false, this_order_processing, null, cc, zerobeloeb, ref _identification_id,
                                                        _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, (decimal)_head_list[0].Kurs, 0,
                                                        c.da, c.cn))
                                { }
                            }
                            else
                            {
                                // A line that was an ordinary line and no longer is, and that has
                                // a stock transaction, loses that transaction. The row at index 0
                                // of the lookup is deleted by id, the id is cleared, and the stock
                                // sums of the original item are recalculated. A line that stays
                                // ordinary but gets another stock code keeps its transaction.
                                if (_FakturaLineTypes_now != FakturaLineTypes.line && _FakturaLineTypes_before == FakturaLineTypes.line)
                                {
                                    // Without a booking id there is no transaction to remove, and
                                    // the line keeps identification_id 0.
                                    if (_identification_id > 0)
                                    {
                                        _dt_inven_transact = new DataTable();
                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(c.da, _identification_id);

                                        // The transaction row is deleted through its id column on
                                        // this method's connection.
                                        int new_id = DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", c.cn);
                                        _identification_id = 0;

                                        // vnr_update holds the item number from before the edit,
                                        // so the sums are recalculated for the item that carried
                                        // the booking.
                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(vnr_update, c.da, false, false);
                                    }
                                }
                            }
                        }


                        // The row carries the id left after the booking, which is 0 when the
                        // transaction was removed.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        // The update action replaces whatever action the row held before.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = update_line_action.update;
                        // After this the row's original values equal the saved ones, so the next
                        // edit of this line is compared with what was just stored.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        // The row is written through its id column after AcceptChanges, on the
                        // same connection as the booking.
                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", c.cn);

                        // The totals are recalculated after the line is stored.
                        calc_head_totals(c.cn);
                    }
                }
            }
        }
    }
}
