/*
 * Persists the grid row the user has just committed on a line form and then recalculates the
 * totals. A line whose first list entry has id 0 follows the insert path. That path may write
 * stock transactions, stores the row, and can open a batch/serial dialog whose choices are saved
 * in one tracked transaction. It then expands an assembly item when a main item number is set. Any
 * other line follows the update path, which writes only when a column changed and creates, updates
 * or deletes its stock transactions depending on the line type now and before. Both paths share
 * the form fields _line_list[0], _head_list[0], _ds_lines, _bs_lines.Current, _row_index and
 * _identification_id, and they rely on the binding source's current item being the committed row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using Infragistics.Win.UltraWinGanttView;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Infragistics.Documents.Excel;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Debtor.List;
using Infragistics.Win.UltraWinTree;
using Landaro.Parameters;
using LicensLib;
using ToolLib;
using System.ComponentModel.Design;
using Infragistics.Win;
using Landaro.Mailservice;
using Landaro.MailService;
using System.Net.Mail;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.inven_class;
using Path = System.IO.Path;
using Newtonsoft.Json;
using Landaro.Cache;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
#pragma warning restore IDE1006 // Namensstile
        /// <summary>
        /// Saves the grid row the user just committed. A line with id 0 is inserted as a new line;
        /// any other line is updated only if some column changed. Stock transactions, batch/serial
        /// numbers and bill-of-material expansion are handled along the way, and totals are
        /// recalculated in both cases.
        /// </summary>
        private void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // This stays 0 and is passed as the quantity argument to both inventory transaction
            // calls below.
            decimal _antal = 0.00M;
            // This is always true in this method, so the inventory steps are gated only by line
            // type and stock code.
            bool _test_inventory_transact = true;
            // This holds the batch number that ends up on the line. On the insert path it starts
            // from the line's current batch number and, after the dialog returns OK, is rebuilt
            // from the dialog's choices.
            string _batch_no = "";
            // This holds the serial text for the line. After the dialog it may contain several
            // serial numbers joined into one string by serie_no_list_to_string.
            string _serie_no = "";
            // This refers to the DataRow behind the binding source's current item. It is passed to
            // the inventory transaction call on both paths, and on the update path it is also
            // passed to GetChangedColumns.
            DataRow dataRow;
            // The line's stock code, cast to Lagerkoder, decides together with the current line
            // type whether stock transactions and batch/serial steps run. Only Finanslager and
            // Produktionslager qualify.
            Utilities.Lagerkoder tmp_lagerkode = 0;



            // Only the first entry of _line_list is used throughout, as the line being edited.
            if (this._line_list[0].id == 0)
            {
                // add new one

                _batch_no = "";
                // Both strings are empty at the start of the insert path. They only get values
                // inside the batch/serial branch, once the dialog is about to be shown.
                _serie_no = "";

                // The connection is created with the form's name and disposed when the using block
                // ends. Every database call on the insert path uses this connection's da or cn,
                // including the tmp-pointer delete, the line update after the dialog and the
                // assembly expansion.
                using (var conn = new db_conn(this.Name))
                {

                    // The row is taken from the binding source's current item, so the grid's
                    // current row must be the row that was just updated.
                    dataRow = ((DataRowView)_bs_lines.Current).Row;

                    // The row index is kept in a field and used for every later Rows[_row_index]
                    // access, including the one made after the batch/serial dialog has closed.
                    this._row_index = _ds_lines.Tables[this._line_table_name].Rows.IndexOf(dataRow);
                    // AcceptChanges makes the row's Original version equal its Current version, so
                    // change tracking for this row starts over from here.
                    this._ds_lines.Tables[this._line_table_name].AcceptChanges();

                    tmp_lagerkode = (Lagerkoder)0;
                    // LagerKode.Value throws if LagerKode has no value.
                    tmp_lagerkode = (Lagerkoder)_line_list[0].LagerKode.Value;
                    // For a new line the identification id starts at 0. It changes only if the
                    // transaction call below runs and returns a value through its ref argument, so
                    // a line that is not a stock product line is stored with identification_id 0.
                    this._identification_id = 0;



                    // Stock transactions are only written for product lines that use a
                    // stock-keeping code.
                    if (_test_inventory_transact == true && this._FakturaLineTypes_now == Utilities.SalesLineTypes.Produktlinie)
                    {
                        // must we update SQL inventory transact

                        if (tmp_lagerkode == Lagerkoder.Finanslager || tmp_lagerkode == Lagerkoder.Produktionslager)
                        {
                            // update inven_transact if kode is inventory program

                            this._identification_id = 0;
                            // The field _dt_inven_transact ends up holding the transactions found
                            // for the identification id. The same field is reused for the lookups
                            // on the update path.
                            this._dt_inven_transact = new DataTable();
                            // A new line has no identification id yet, so this lookup uses 0.
                            this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, this._identification_id);

                            // The status, like the customer number, customer name, currency and
                            // rate passed in the same call, comes from the first head entry.
                            int _ordre_status_id = 0;
                            // If OrdreStatus_id is null or not a number, TryParse leaves the
                            // status at 0.
                            int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out _ordre_status_id);

                            // The true flag marks this as a new line; the update path passes
                            // false. The identification id is passed by ref, and the value it
                            // returns is written to the row before the insert.
                            InventoryFunctions.inven_transactions_from_order_lines_TA(dataRow, this._dt_inven_transact, true, this.this_order_processing, null, _ordre_status_id, _antal, ref this._identification_id, this._head_list[0].FakKundeNr, this._head_list[0].FakKundeNavn, 0, this._head_list[0].Valuta, this._head_list[0].Kurs.Value, 0, conn.da, conn.cn);
                        }
                    }

                    // Type 4 is replaced with the configured assembly line type before the insert,
                    // so the stored row never keeps type 4. The in-memory list is updated as well,
                    // so later checks see the same value.
                    if (_line_list[0].Varetype == 4)
                    {
                        // it is a assemble item - change to ashembles item from bill of material

                        short tmp_new_product_type = 0;
                        // The replacement type is read from the inventory settings at the moment
                        // of the insert, so a change in the settings affects the next new line of
                        // type 4.
                        tmp_new_product_type = inventory_settings.assemble_product_type_on_lines;
                        // The list entry is changed before the data row, and both hold the same
                        // type before the insert is written.
                        _line_list[0].Varetype = tmp_new_product_type;
                        // The row is reached through _row_index, which was computed from the
                        // current binding-source row. The assignment marks the row as modified
                        // until the next AcceptChanges.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = tmp_new_product_type;
                    }

                    // The identification id returned by the transaction call is stored on the row
                    // so that the line stays linked to its stock transactions.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = this._identification_id;
                    // line_action is set to 0 on the row before it is stored. The update path
                    // writes the same value before its own update.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                    // AcceptChanges is called again so that these edits count as the baseline, not
                    // as pending changes.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    // Only a result greater than 0 allows batch/serial handling below; in that
                    // case the result is used as the new line id.
                    int valg = DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, conn.cn);




                    // find batch batch serie nummer list
                    if (LicenseUtils.BatchSerie == true && valg > 0 && _line_list[0].VareNr != "")
                    {
                                // This repeats the line-type and stock-code gate used for
                                // transactions, so batch/serial numbers are only picked for stock
                                // product lines.
                                if (this._FakturaLineTypes_now == Utilities.SalesLineTypes.Produktlinie)
                                {
                                    // must we update SQL inventory transact

                                    if (tmp_lagerkode == Lagerkoder.Finanslager || tmp_lagerkode == Lagerkoder.Produktionslager)
                                    {
                                        // update inven_transact if kode is inventory program

                                        string var_nr = _line_list[0].VareNr;
                                        // int_valg is the line id handed to the dialog and used in
                                        // the tmp-pointer key "voucher|line".
                                        int int_valg = 0;


                                        // This head id is overwritten in both branches below, so
                                        // int_valg always ends up as the line id.
                                        int_valg = _head_list[0].id;

                                        // On this insert path the id is still 0, so the id
                                        // returned by the insert is stored together with the
                                        // identification id. The id > 0 check further down depends
                                        // on this assignment.
                                        if (_line_list[0].id == 0)
                                        {
                                            // add nyt record

                                            int_valg = valg;
                                            // Once the list entry holds the new id, a later run of
                                            // this handler for the same entry takes the update
                                            // path instead of inserting again.
                                            _line_list[0].id = valg;
                                            // The identification id is copied into the list as
                                            // well. The list is what
                                            // update_datatable_from_sales_line_list writes back to
                                            // the table later, and it is what the check before the
                                            // transaction batch/serial update reads.
                                            _line_list[0].identification_id = this._identification_id;
                                            // The list's line_action matches the 0 just written to
                                            // the row.
                                            _line_list[0].line_action = 0;
                                        }
                                        else if (_line_list[0].id != 0)
                                        {
                                            // update record

                                            int_valg = _line_list[0].id;
                                        }

                                        if (var_nr != "")
                                        {
                                            if (LicenseUtils.BatchSerie == true)
                                            {

                                                if (_line_list != null)
                                                {
                                                    // The dialog and the tmp-pointer key both take the
                                                    // line id, so a positive id is needed before either
                                                    // is used.
                                                    if (_line_list[0].id > 0)
                                                    {

                                                        string fixed_batch_no = "";
                                                        string fixed_serie_no = "";

                                                        if (this._line_list[0].VareNr != "")
                                                        {

                                                            // The row and index are taken again from the current
                                                            // binding-source row before the dialog is opened.
                                                            dataRow = ((DataRowView)_bs_lines.Current).Row;

                                                            // The recomputed index replaces the field. Every
                                                            // Rows[_row_index] access after the dialog,
                                                            // including the data-table rewrite and the update by
                                                            // id, uses this value.
                                                            this._row_index = _ds_lines.Tables[this._line_table_name].Rows.IndexOf(dataRow);

                                                            // On the insert path this is the id just returned by
                                                            // the insert, the same value already held in
                                                            // int_valg.
                                                            int_valg = _line_list[0].id;

                                                            tmp_lagerkode = (Lagerkoder)0;
                                                            // As at the top of the method, LagerKode.Value
                                                            // throws if the line has no stock code.
                                                            tmp_lagerkode = (Lagerkoder)_line_list[0].LagerKode.Value;


                                                            // The dialog is shown only when the item's batch or
                                                            // serial codes require it for sales lines.
                                                            if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.Sales, this._item_batch_no_code, this._item_serie_no_code))
                                                            {

                                                                // The dialog is seeded with the batch and serial
                                                                // numbers the line already holds, so it can show
                                                                // them as current choices.
                                                                _batch_no = this._line_list[0].batch_number;
                                                                _serie_no = this._line_list[0].serial_number;

                                                                // These keep the values from before the dialog, so
                                                                // the code can tell whether the line already had
                                                                // batch/serial numbers.
                                                                fixed_batch_no = _batch_no;
                                                                fixed_serie_no = _serie_no;

                                                                // This quantity is passed to the dialog. The line's
                                                                // stock transaction was written with the zero
                                                                // _antal, not with this value.
                                                                decimal _antal_used = 0.00M;

                                                                if (this._line_list[0].Antal != null)
                                                                {
                                                                    // Antal is parsed through ToString; if parsing
                                                                    // fails, the quantity becomes 0 and the dialog is
                                                                    // not shown.
                                                                    decimal.TryParse(this._line_list[0].Antal.ToString(), out _antal_used);
                                                                }
                                                                // The dialog needs a non-zero quantity; a zero
                                                                // quantity only shows a message.
                                                                if (_antal_used != 0.00M)
                                                                {


                                                                    // The dialog gets the sales module, item number,
                                                                    // description, quantity, head id, line id, voucher
                                                                    // number, current batch and serial numbers, and the
                                                                    // item's batch and serial codes. It returns its
                                                                    // choices through the lists read below.
                                                                    batch_serie_no_choose_form form_inven_serie_no_choose = new batch_serie_no_choose_form(Utilities.MainModuls.Sales, this._line_list[0].VareNr, this._line_list[0].Betegnelse, _antal_used, this._head_list[0].id, int_valg, this._head_list[0].BilagsNr, _batch_no, _serie_no, this._item_batch_no_code, this._item_serie_no_code);

                                                                    // Only a result of OK changes the line or the
                                                                    // batch/serial records. On any other result, the
                                                                    // lock cleanup and Dispose below still run.
                                                                    if (form_inven_serie_no_choose.ShowDialog() == DialogResult.OK)
                                                                    {

                                                                        // After OK, the line's batch/serial values are
                                                                        // rebuilt from the dialog result alone.
                                                                        _batch_no = "";
                                                                        // Clearing both values means a dialog that returns
                                                                        // OK with nothing chosen leaves the line with empty
                                                                        // batch and serial numbers.
                                                                        _serie_no = "";

                                                                        // A batch number is stored on the line only when
                                                                        // exactly one batch was chosen. If none or several
                                                                        // were chosen, the field stays empty.
                                                                        if (form_inven_serie_no_choose.list_batch_no_choosed_to_line.Count() == 1)
                                                                        {
                                                                            _batch_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[0].batch_no;
                                                                        }

                                                                        if (form_inven_serie_no_choose.list_serie_no_choosed_to_line.Count() > 0)
                                                                        {

                                                                            // This list collects the non-empty serial numbers
                                                                            // from the dialog's chosen serial records, in the
                                                                            // order the dialog lists them.
                                                                            List<string> list_serie_no_choosed_to_line = new List<string>();

                                                                            foreach (var item in form_inven_serie_no_choose.list_serie_no_choosed_to_line)
                                                                            {
                                                                                // Empty serial numbers are skipped so that they do
                                                                                // not end up in the joined string.
                                                                                if (item.serie_number != "")
                                                                                {
                                                                                    list_serie_no_choosed_to_line.Add(item.serie_number);
                                                                                }
                                                                            }

                                                                            // When every chosen serial record had an empty
                                                                            // serial number, _serie_no stays empty even though
                                                                            // the chosen list was not.
                                                                            if (list_serie_no_choosed_to_line.Count() > 0)
                                                                            {
                                                                                // All chosen serial numbers are joined into the
                                                                                // single serial_number field on the line.
                                                                                _serie_no = module_functions.serie_no_list_to_string(list_serie_no_choosed_to_line);
                                                                            }
                                                                        }

                                                                        // The new values are set on the list entry before
                                                                        // any database write. They reach the data table only
                                                                        // if _test_ok is still true below.
                                                                        this._line_list[0].batch_number = _batch_no;
                                                                        // After a rollback the list entry keeps these
                                                                        // values, but the table and the stored line are not
                                                                        // rewritten with them.
                                                                        this._line_list[0].serial_number = _serie_no;


                                                                        // The count summary is shown only to a master login.
                                                                        if (GlobalVar.MasterInfo.MasterStatus == true)
                                                                        {

                                                                            // The six counts are read from the dialog's lists
                                                                            // before any batch/serial record is written, so they
                                                                            // show what will be attempted, not what succeeded.
                                                                            LandaroMessageBox.Show("Batch...............: " + form_inven_serie_no_choose.list_batch_no_choosed_to_line.Count().ToString() + "\nBatch remove........: " + form_inven_serie_no_choose.list_batch_no_choosed_to_line_removed.Count().ToString() + "\n\nBatch_more..........: " + form_inven_serie_no_choose.list_batch_no_choosed_to_line_more.Count().ToString() + "\nBatch_more remove...: " + form_inven_serie_no_choose.list_batch_no_choosed_to_line_more_removed.Count().ToString() + "\n\nSerie...............: " + form_inven_serie_no_choose.list_serie_no_choosed_to_line.Count().ToString() + "\nSerie remove........: " + form_inven_serie_no_choose.list_serie_no_choosed_to_line_removed.Count().ToString(), "Gemme! (Masterlogin)", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                                        }

                                                                        // Temporary pointers are deleted only when the line
                                                                        // already had batch/serial numbers before the
                                                                        // dialog. The key is the voucher number and the line
                                                                        // id joined with a bar, for example "1005|42".
                                                                        if (fixed_batch_no != "" || fixed_serie_no != "")
                                                                        {

                                                                            // delete all tmp pointers to this line
                                                                            string _bilags_nr_line_id = this._head_list[0].BilagsNr.ToString() + "|" + int_valg.ToString();
                                                                            // The head id is passed as the invoice id for the
                                                                            // delete.
                                                                            int _invoice_id = this._head_list[0].id;

                                                                            // This delete runs on the form's connection before
                                                                            // the tracked transaction starts, so a later
                                                                            // rollback does not restore the deleted pointers.
                                                                            db_batch_serie_func.delete_inven_serie_no_tmp(_bilags_nr_line_id, _invoice_id, conn.da);

                                                                        }

                                                                        // The flag becomes false only inside the try block.
                                                                        // Its value decides whether the line is rewritten
                                                                        // from the list afterwards.
                                                                        bool _test_ok = true;

                                                                        // A negative quantity, a fraction such as -0.5 too,
                                                                        // skips all batch/serial
                                                                        // writes, but _test_ok stays true, so the line
                                                                        // itself is still updated.
                                                                        if (_line_list[0].Antal.Value < 0)
                                                                        {
                                                                            // With a negative quantity the flag keeps its true
                                                                            // value, and the in-stock-date update below is
                                                                            // skipped as well, since it sits in the other
                                                                            // branch.
                                                                            _test_ok = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            // opdater inventory batch serie no

                                                                            try
                                                                            {

                                                                                // All removals and creations below run in one
                                                                                // tracked transaction. Each loop stops at its first
                                                                                // failure, and every later block checks _test_ok, so
                                                                                // a single failure rolls back everything.
                                                                                SqlTracking.StartTrackingOpen();

                                                                                // klar batch numre
                                                                                if (_test_ok == true && form_inven_serie_no_choose.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                                                {
                                                                                    // Records in the removed list are written back with
                                                                                    // the two cleared dates and are otherwise as the
                                                                                    // dialog left them; no new record is created for
                                                                                    // them.
                                                                                    for (int i = 0; i < form_inven_serie_no_choose.list_batch_no_choosed_to_line_removed.Count(); i++)
                                                                                    {
                                                                                        // Purchase and invoice dates are cleared on every
                                                                                        // record before it is written. This happens the same
                                                                                        // way in each loop below.
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line_removed[i].invoice_date = null;
                                                                                        // update_inven_serie_no_TA reports failure by
                                                                                        // returning false, which the loop turns into the
                                                                                        // flag and a break.
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(form_inven_serie_no_choose.list_batch_no_choosed_to_line_removed[i]))
                                                                                        {
                                                                                            // Setting the flag here makes every later block skip
                                                                                            // its writes and leads to the rollback below.
                                                                                            _test_ok = false;
                                                                                            // Records after the failing one in this list are not
                                                                                            // written.
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }



                                                                                // klar batch numre
                                                                                if (_test_ok == true && form_inven_serie_no_choose.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                                                {
                                                                                    // The extra removed batch records are handled the
                                                                                    // same way as the removed list: dates cleared, then
                                                                                    // each one written back, with a stop at the first
                                                                                    // failure.
                                                                                    for (int i = 0; i < form_inven_serie_no_choose.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                                                                                    {
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;
                                                                                        if (_test_ok == true)
                                                                                        {
                                                                                            // A false result marks the whole batch/serial save
                                                                                            // as failed.
                                                                                            if (!db_batch_serie_func.update_inven_serie_no_TA(form_inven_serie_no_choose.list_batch_no_choosed_to_line_more_removed[i]))
                                                                                            {
                                                                                                _test_ok = false;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // klar rest batch numre
                                                                                if (_test_ok == true && form_inven_serie_no_choose.list_batch_no_choosed_to_line.Count() > 0)
                                                                                {
                                                                                    // Each chosen batch record is copied into a new
                                                                                    // record first. Only if the copy succeeds is the
                                                                                    // source record updated.
                                                                                    for (int i = 0; i < form_inven_serie_no_choose.list_batch_no_choosed_to_line.Count(); i++)
                                                                                    {
                                                                                        // Records with line_module 4 are copied with module
                                                                                        // 4 and skip the rest update. All others are copied
                                                                                        // with module 0.
                                                                                        bool tmp_serie_line = false;
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].purch_date = null;
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].invoice_date = null;

                                                                                        // The copy takes every field from the source record.
                                                                                        // id, invoice_id and line_module are the only fields
                                                                                        // set differently.
                                                                                        inven_serie_no_Enities tmp_inven_serie_no = new inven_serie_no_Enities();

                                                                                        tmp_inven_serie_no.batch_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].batch_no;
                                                                                        tmp_inven_serie_no.Company = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].Company;
                                                                                        tmp_inven_serie_no.creditor_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].creditor_no;
                                                                                        tmp_inven_serie_no.debitor_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].debitor_no;
                                                                                        // An id of 0 makes create_inven_serie_no_TA add a
                                                                                        // new record instead of touching the source.
                                                                                        tmp_inven_serie_no.id = 0;
                                                                                        // The source's invoice_date was set to null just
                                                                                        // above, so the copy also gets null here.
                                                                                        tmp_inven_serie_no.invoice_date = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].invoice_date;
                                                                                        // The new record's invoice_id is taken from the
                                                                                        // source record's id.
                                                                                        tmp_inven_serie_no.invoice_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].id;
                                                                                        // The invoice number is copied as it stands in the
                                                                                        // source record.
                                                                                        tmp_inven_serie_no.invoice_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].invoice_no;
                                                                                        tmp_inven_serie_no.item_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].item_no;
                                                                                        tmp_inven_serie_no.line_module = 0;
                                                                                        // For example, a source with line_module 4 gives a
                                                                                        // copy with module 4 and leaves the source
                                                                                        // unchanged. A source with line_module 2 gives a
                                                                                        // copy with module 0, and the source is then written
                                                                                        // with sales_id 0 and an empty debtor number.
                                                                                        if (form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].line_module == 4)
                                                                                        {
                                                                                            tmp_inven_serie_no.line_module = 4;
                                                                                            // This marks the record so that the source reset
                                                                                            // after the create is skipped.
                                                                                            tmp_serie_line = true;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            tmp_inven_serie_no.line_module = 0;
                                                                                        }
                                                                                        // Line type and the mps fields are copied unchanged
                                                                                        // from the source.
                                                                                        tmp_inven_serie_no.line_type = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].line_type;
                                                                                        tmp_inven_serie_no.mps_date = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].mps_date;
                                                                                        tmp_inven_serie_no.mps_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].mps_id;
                                                                                        tmp_inven_serie_no.mps_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].mps_no;
                                                                                        tmp_inven_serie_no.mps_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].mps_quantity;
                                                                                        // Like invoice_date, this is null because the
                                                                                        // source's purch_date was cleared above.
                                                                                        tmp_inven_serie_no.purch_date = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].purch_date;
                                                                                        tmp_inven_serie_no.purch_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].purch_id;
                                                                                        tmp_inven_serie_no.purch_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].purch_no;
                                                                                        tmp_inven_serie_no.purch_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].purch_quantity;
                                                                                        // The rest quantity is copied as it is; no quantity
                                                                                        // is recalculated anywhere in this method.
                                                                                        tmp_inven_serie_no.rest_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].rest_quantity;
                                                                                        // The sales id is copied before the source is reset,
                                                                                        // so the new record keeps the link to the sale.
                                                                                        tmp_inven_serie_no.sales_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].sales_id;
                                                                                        // The sales quantity also stays on the copy, while
                                                                                        // the source keeps its own value after the reset.
                                                                                        tmp_inven_serie_no.sales_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].sales_quantity;
                                                                                        tmp_inven_serie_no.serie_number = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].serie_number;
                                                                                        // trans_akt is copied unchanged.
                                                                                        tmp_inven_serie_no.trans_akt = form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].trans_akt;

                                                                                        // create_inven_serie_no_TA returns false on failure.
                                                                                        // That ends this loop and blocks all later writes
                                                                                        // through the flag.
                                                                                        if (!db_batch_serie_func.create_inven_serie_no_TA(tmp_inven_serie_no))
                                                                                        {
                                                                                            // The flag makes the commit check fail, so the
                                                                                            // earlier writes in this transaction are rolled
                                                                                            // back.
                                                                                            _test_ok = false;
                                                                                            break;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // After the copy succeeds, the source record has its
                                                                                            // sales id and debtor cleared. The new record
                                                                                            // carries them from here on.
                                                                                            if (_test_ok == true && tmp_serie_line == false)
                                                                                            {
                                                                                                // opdater serie nr til rest
                                                                                                form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].sales_id = 0;
                                                                                                // The debtor number on the source is emptied along
                                                                                                // with its sales id before it is written back.
                                                                                                form_inven_serie_no_choose.list_batch_no_choosed_to_line[i].debitor_no = "";
                                                                                                // If the source update fails, the copy already
                                                                                                // created is undone by the rollback.
                                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(form_inven_serie_no_choose.list_batch_no_choosed_to_line[i]))
                                                                                                {
                                                                                                    _test_ok = false;
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }






                                                                                // tilføj batch_no i listen
                                                                                if (_test_ok == true && form_inven_serie_no_choose.list_batch_no_choosed_to_line_more.Count() > 0)
                                                                                {
                                                                                    // The extra chosen batch records follow the same
                                                                                    // copy-then-reset steps as the chosen batch list,
                                                                                    // except that no record is kept at module 4.
                                                                                    for (int i = 0; i < form_inven_serie_no_choose.list_batch_no_choosed_to_line_more.Count(); i++)
                                                                                    {

                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_date = null;
                                                                                        form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                                                                                        // Extra batch records are always created with
                                                                                        // line_module 0, so every successful copy also
                                                                                        // resets its source record.
                                                                                        if (!db_batch_serie_func.create_inven_serie_no_TA(new inven_serie_no_Enities()
                                                                                        {
                                                                                            batch_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].batch_no,
                                                                                            Company = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].Company,
                                                                                            creditor_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].creditor_no,
                                                                                            debitor_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].debitor_no,
                                                                                            id = 0,
                                                                                            invoice_date = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].invoice_date,
                                                                                            invoice_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].id,
                                                                                            invoice_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].invoice_no,
                                                                                            item_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].item_no,
                                                                                            line_module = 0,
                                                                                            line_type = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].line_type,
                                                                                            mps_date = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_date,
                                                                                            mps_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_id,
                                                                                            mps_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_no,
                                                                                            mps_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].mps_quantity,
                                                                                            purch_date = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_date,
                                                                                            purch_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_id,
                                                                                            purch_no = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_no,
                                                                                            purch_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].purch_quantity,
                                                                                            rest_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].rest_quantity,
                                                                                            sales_id = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].sales_id,
                                                                                            sales_quantity = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].sales_quantity,
                                                                                            serie_number = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].serie_number,
                                                                                            trans_akt = form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].trans_akt
                                                                                        }))
                                                                                        {
                                                                                            // A failed create stops the loop; the transaction is
                                                                                            // rolled back below.
                                                                                            _test_ok = false;
                                                                                            break;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Since every copy here uses module 0, every
                                                                                            // successful create is followed by a reset of its
                                                                                            // source.
                                                                                            if (_test_ok == true)
                                                                                            {
                                                                                                form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                                                                                form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i].debitor_no = "";
                                                                                                // A failure while resetting the source stops the
                                                                                                // loop and leads to the rollback.
                                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(form_inven_serie_no_choose.list_batch_no_choosed_to_line_more[i]))
                                                                                                {
                                                                                                    _test_ok = false;
                                                                                                    break;
                                                                                                }

                                                                                            }
                                                                                        }

                                                                                    }

                                                                                }


                                                                                // klar serie no
                                                                                if (_test_ok == true && form_inven_serie_no_choose.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                                                {
                                                                                    // Removed serial records are handled like removed
                                                                                    // batch records: dates cleared, then each one
                                                                                    // written back, with a stop at the first failure.
                                                                                    for (int i = 0; i < form_inven_serie_no_choose.list_serie_no_choosed_to_line_removed.Count(); i++)
                                                                                    {
                                                                                        form_inven_serie_no_choose.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                                                                        form_inven_serie_no_choose.list_serie_no_choosed_to_line_removed[i].invoice_date = null;
                                                                                        // Serial records are written through the same
                                                                                        // function as batch records.
                                                                                        if (!db_batch_serie_func.update_inven_serie_no_TA(form_inven_serie_no_choose.list_serie_no_choosed_to_line_removed[i]))
                                                                                        {
                                                                                            _test_ok = false;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }


                                                                                // tilføj serie_no i listen
                                                                                if (_test_ok == true && form_inven_serie_no_choose.list_serie_no_choosed_to_line.Count() > 0)
                                                                                {
                                                                                    // Chosen serial records are copied and their sources
                                                                                    // reset exactly as chosen batch records are,
                                                                                    // including the rule that a source with line_module
                                                                                    // 4 is left untouched.
                                                                                    for (int i = 0; i < form_inven_serie_no_choose.list_serie_no_choosed_to_line.Count(); i++)
                                                                                    {
                                                                                        // The module-4 marker is reset for each record, so
                                                                                        // one module-4 record does not affect the ones after
                                                                                        // it.
                                                                                        bool tmp_serie_line = false;
                                                                                        form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].purch_date = null;
                                                                                        form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].invoice_date = null;

                                                                                        // The copy is built field by field like the batch
                                                                                        // copy above.
                                                                                        inven_serie_no_Enities tmp_inven_serie_no = new inven_serie_no_Enities();


                                                                                        tmp_inven_serie_no.batch_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].batch_no;
                                                                                        tmp_inven_serie_no.Company = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].Company;
                                                                                        tmp_inven_serie_no.creditor_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].creditor_no;
                                                                                        tmp_inven_serie_no.debitor_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].debitor_no;
                                                                                        tmp_inven_serie_no.id = 0;
                                                                                        tmp_inven_serie_no.invoice_date = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].invoice_date;
                                                                                        // As with batches, the copy's invoice_id is the
                                                                                        // source record's id.
                                                                                        tmp_inven_serie_no.invoice_id = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].id;
                                                                                        tmp_inven_serie_no.invoice_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].invoice_no;
                                                                                        tmp_inven_serie_no.item_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].item_no;
                                                                                        // A source with line_module 4 keeps that module on
                                                                                        // the copy and is not updated afterwards.
                                                                                        if (form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].line_module == 4)
                                                                                        {
                                                                                            tmp_inven_serie_no.line_module = 4;
                                                                                            tmp_serie_line = true;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            tmp_inven_serie_no.line_module = 0;
                                                                                        }
                                                                                        tmp_inven_serie_no.line_type = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].line_type;
                                                                                        tmp_inven_serie_no.mps_date = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].mps_date;
                                                                                        tmp_inven_serie_no.mps_id = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].mps_id;
                                                                                        tmp_inven_serie_no.mps_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].mps_no;
                                                                                        tmp_inven_serie_no.mps_quantity = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].mps_quantity;
                                                                                        tmp_inven_serie_no.purch_date = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].purch_date;
                                                                                        tmp_inven_serie_no.purch_id = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].purch_id;
                                                                                        tmp_inven_serie_no.purch_no = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].purch_no;
                                                                                        tmp_inven_serie_no.purch_quantity = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].purch_quantity;
                                                                                        tmp_inven_serie_no.rest_quantity = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].rest_quantity;
                                                                                        // The sale link stays on the copy, while the source
                                                                                        // loses it in the reset below.
                                                                                        tmp_inven_serie_no.sales_id = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].sales_id;
                                                                                        tmp_inven_serie_no.sales_quantity = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].sales_quantity;
                                                                                        tmp_inven_serie_no.serie_number = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].serie_number;
                                                                                        tmp_inven_serie_no.trans_akt = form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].trans_akt;

                                                                                        // A failed create sets the flag and stops the loop.
                                                                                        if (!db_batch_serie_func.create_inven_serie_no_TA(tmp_inven_serie_no))
                                                                                        {
                                                                                            _test_ok = false;
                                                                                            break;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (_test_ok == true && tmp_serie_line == false)
                                                                                            {
                                                                                                // opdater serie nr til rest
                                                                                                form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].sales_id = 0;
                                                                                                // After a successful copy, the source's debtor
                                                                                                // number is emptied together with its sales id.
                                                                                                form_inven_serie_no_choose.list_serie_no_choosed_to_line[i].debitor_no = "";
                                                                                                // A failure here still rolls back the copy created
                                                                                                // just before.
                                                                                                if (!db_batch_serie_func.update_inven_serie_no_TA(form_inven_serie_no_choose.list_serie_no_choosed_to_line[i]))
                                                                                                {
                                                                                                    _test_ok = false;
                                                                                                    break;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // The transaction is committed only when every write
                                                                                // succeeded; otherwise it is rolled back.
                                                                                if (_test_ok == true)
                                                                                {
                                                                                    // Committing makes all removals, creations and
                                                                                    // resets of this save take effect together.
                                                                                    SqlTracking.CommitTransAction();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // A rollback undoes every write made since
                                                                                    // StartTrackingOpen. The line list still holds the
                                                                                    // new batch and serial values.
                                                                                    SqlTracking.RollBackTracking();
                                                                                }
                                                                            }
                                                                            catch
                                                                            {
                                                                                // An exception in any write also rolls back the
                                                                                // whole transaction.
                                                                                _test_ok = false;
                                                                                // The catch has no exception type, so any exception
                                                                                // thrown in the try, including one from
                                                                                // StartTrackingOpen, ends up here.
                                                                                SqlTracking.RollBackTracking();
                                                                            }

                                                                            // This runs after commit or rollback, on the form's
                                                                            // own connection and outside the tracked
                                                                            // transaction.
                                                                            db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn.da, conn.cn);

                                                                        }

                                                                        // The line is rewritten when the tracked writes
                                                                        // committed or when the quantity was negative. After
                                                                        // a rollback or exception the table and the stored
                                                                        // line keep their earlier batch/serial values.
                                                                        if (_test_ok == true)
                                                                        {
                                                                            // The cell-update handler is detached while the data
                                                                            // table is rewritten from the line list, so the
                                                                            // rewrite does not set off cell-update logic. It is
                                                                            // reattached on the same path.
                                                                            this.GridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);

                                                                            // The converter copies the list entry into the table
                                                                            // row at _row_index and returns true on success.
                                                                            // Only then are the line and its transactions
                                                                            // updated.
                                                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, this._line_table_name, this._row_index) == true)
                                                                            {
                                                                                // AcceptChanges clears the row state before the
                                                                                // explicit update by id.
                                                                                this._ds_lines.AcceptChanges();

                                                                                // The row is written by its id column on the form's
                                                                                // connection. This write is outside the tracked
                                                                                // transaction.
                                                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);

                                                                                // update batch serie in identification_id
                                                                                long _tmp_id = 0;

                                                                                // A null identification id leaves _tmp_id at 0,
                                                                                // which skips the transaction update.
                                                                                if (_line_list[0].identification_id != null)
                                                                                {
                                                                                    // If the value cannot be parsed, _tmp_id stays 0 and
                                                                                    // no transaction is touched.
                                                                                    long.TryParse(_line_list[0].identification_id.ToString(), out _tmp_id);
                                                                                }


                                                                                // Stock transactions are updated with the new
                                                                                // batch/serial numbers only when the line is linked
                                                                                // to an identification id.
                                                                                if (_tmp_id > 0)
                                                                                {
                                                                                    // The serial and batch numbers written to the
                                                                                    // transactions are the ones just set on the list
                                                                                    // entry from the dialog.
                                                                                    db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_tmp_id, _line_list[0].serial_number, _line_list[0].batch_number, conn.cn);
                                                                                }

                                                                            }

                                                                            // The handler is reattached whether or not the
                                                                            // converter succeeded.
                                                                            this.GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridLines_AfterCellUpdate);
                                                                        }

                                                                    }


                                                                    // are we lock used batch / serial numbers for this order line and this user

                                                                    if (form_inven_serie_no_choose._closed_by_another_user == false && form_inven_serie_no_choose.list_inven_serie_no_closed.Count() == 1)
                                                                    {
                                                                        // The lock record is removed only when the dialog
                                                                        // was not closed by another user and holds exactly
                                                                        // one lock record. With none or several, nothing is
                                                                        // deleted. This runs whatever the dialog returned.
                                                                        db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(form_inven_serie_no_choose.list_inven_serie_no_closed[0].id, conn.cn);
                                                                    }


                                                                    // A form shown with ShowDialog is not disposed when
                                                                    // it closes, so it is disposed here explicitly.
                                                                    form_inven_serie_no_choose.Dispose();
                                                                }
                                                                else
                                                                {
                                                                    // This message replaces the dialog when the parsed
                                                                    // quantity is 0, including when Antal could not be
                                                                    // parsed.
                                                                    LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // This message is shown when the line's item number
                                                            // is empty at this point.
                                                            LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // This message is shown when the batch/serial
                                                // license flag is not set.
                                                LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring" + "\nKontakt din Landaro Business+ forhandler for yderlige information!", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }


                                    }


                                }
                    }

                    // maybe mounday create assemble items on line from hovedvarenr 

                    if (_line_list[0].HovedVareNr != "")
                    {

                        // Expanding the assembly can take time, so a wait cursor is shown. It runs
                        // on the same connection, after the line has been stored.
                        Cursor.Current = Cursors.WaitCursor;
                        // The enum value starts at 0 and is replaced by the configured method on
                        // the next line.
                        assemble_product_salesprice_method _tmp_salesprice_method = 0;
                        // The configured sales-price method decides how prices of the expanded
                        // items are set.
                        _tmp_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                        // The expansion gets the first head entry, the stored line (now holding
                        // its new id) and the connection of this using block.
                        insert_samlelist_items(_head_list[0], _line_list[0], _tmp_salesprice_method, conn);
                        // The default cursor is set again after insert_samlelist_items returns.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            else if (this._line_list[0].id != 0)
            {

                // The update path also takes the row from the binding source's current item.
                dataRow = ((DataRowView)_bs_lines.Current).Row;

                // This index is used for every row access on the update path.
                this._row_index = _ds_lines.Tables[this._line_table_name].Rows.IndexOf(dataRow);


                // This is read before any write on this path, because the AcceptChanges below
                // makes Original equal Current.
                string _this_varenr = "";
                // The Original version holds the item number from before the edit. It is used to
                // recalculate stock for that item if its transactions are deleted.
                _this_varenr = this._ds_lines.Tables[this._line_table_name].Rows[this._row_index]["VareNr", DataRowVersion.Original].ToString();

                // For example, when only the quantity column changed, the list holds one name and
                // the row is written. When nothing changed, the list is empty and the database is
                // not touched.
                List<string> list_column_names = new List<string>();
                // Only a row with changed columns is written. With no changes there is no database
                // work, but totals are still recalculated.
                list_column_names = list_converter.GetChangedColumns(dataRow).Select(c => c.ColumnName).ToList();

                // A row with changes opens its own connection for the transaction work and the
                // update.
                if (list_column_names.Count() > 0)
                {

                    // update with new values

                    using (var conn = new db_conn(this.Name))
                    {

                        // The id is reset first so that a value that cannot be parsed leaves 0
                        // rather than the previous line's id.
                        this._identification_id = 0;
                        // The existing link to stock transactions is read from the row. If the
                        // value cannot be parsed it stays 0.
                        long.TryParse(this._ds_lines.Tables[this._line_table_name].Rows[this._row_index]["identification_id", DataRowVersion.Current].ToString(), out this._identification_id);

                        tmp_lagerkode = (Lagerkoder)0;
                        // LagerKode.Value throws here as well if the line has no stock code.
                        tmp_lagerkode = (Lagerkoder)_line_list[0].LagerKode.Value;

                        // Since this flag is always true, only the line type now, the line type
                        // before and the stock code choose between the transaction call and the
                        // delete.
                        if (_test_inventory_transact == true)
                        {
                            // A line that is a product line now has its transactions written or
                            // updated, as long as it uses a stock-keeping code.
                            if (_FakturaLineTypes_now == Utilities.SalesLineTypes.Produktlinie)
                            {
                                // A product line with any other stock code gets no transaction
                                // work on this path.
                                if (tmp_lagerkode == Lagerkoder.Finanslager || tmp_lagerkode == Lagerkoder.Produktionslager)
                                {
                                    // update inven_transact if kode is inventory program

                                    this._dt_inven_transact = new DataTable();
                                    // The lookup uses the id read from the row, so an existing
                                    // line's current transactions are passed to the call.
                                    this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, this._identification_id);

                                    int _ordre_status_id = 0;
                                    // As on the insert path, a status that cannot be parsed stays
                                    // 0.
                                    int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out _ordre_status_id);

                                    // The false flag marks an existing line.
                                    if (InventoryFunctions.inven_transactions_from_order_lines_TA(dataRow, this._dt_inven_transact, false, this.this_order_processing, null, _ordre_status_id, _antal, ref this._identification_id, this._head_list[0].FakKundeNr, this._head_list[0].FakKundeNavn, 0, this._head_list[0].Valuta, this._head_list[0].Kurs.Value, 0, conn.da, conn.cn) == false)
                                    {
                                        // fejl

                                    }
                                }
                            }
                            else if (_FakturaLineTypes_now != Utilities.SalesLineTypes.Produktlinie && this._FakturaLineTypes_before == Utilities.SalesLineTypes.Produktlinie && this._identification_id > 0)
                            {
                                // delete from inventory_transact

                                this._dt_inven_transact = new DataTable();
                                // For example, a line that was a product line with identification
                                // id 17 and now has another type gets the transactions for 17
                                // fetched and deleted, its id set to 0, and the stock totals of
                                // the old item number recalculated.
                                this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, this._identification_id);

                                // The returned transaction table is passed with row index 0.
                                DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", conn.cn);

                                // With the link cleared, the row is stored with identification_id
                                // 0 below.
                                this._identification_id = 0;

                                // Stock totals are recalculated for the item number from before
                                // the edit.
                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(_this_varenr, conn.da, false);
                            }
                        }

                        // The link, which may now be 0, is written back to the row. AcceptChanges
                        // then clears the changes before the explicit update by id.
                        this._ds_lines.Tables[this._line_table_name].Rows[this._row_index]["identification_id"] = this._identification_id;
                        // line_action is set to 0 on the row, as on the insert path.
                        this._ds_lines.Tables[this._line_table_name].Rows[this._row_index]["line_action"] = 0;
                        // AcceptChanges here makes the changed-column check see a clean row the
                        // next time this handler runs for it.
                        this._ds_lines.Tables[this._line_table_name].AcceptChanges();

                        // The row is written by its id column, using the row index found from the
                        // current binding-source item.
                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);

                    }

                }
            }

            // Totals are recalculated after both the insert path and the update path, even when
            // nothing was saved.
            this.CalcTotals(true);

        }
    }
}
