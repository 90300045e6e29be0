/*
 * Attaches stock batch and serial numbers to the selected sales order line and stores the choice
 * in three places: the inventory batch/serial rows, the line's row in the bound DataSet, and the
 * line's stock transaction. The inputs are the line entity at _line_list[0] and the header at
 * _head_list[0], while _bs_lines, _ds_lines and _row_index tie that entity back to its grid row.
 * In the dialog-driven flow, the chooser form returns lists of added and removed entries, and
 * these are applied in a fixed release-then-create order inside one tracked transaction. The line
 * row is written only when that transaction commits. In the older flow, the SalesLine TMP link
 * tables decide whether an existing batch is being cleared or a first one assigned, and each write
 * goes straight to one shared connection. Both flows detach GridLines.AfterCellUpdate while the
 * DataTable row is rewritten and attach it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors.NumericEditor;
using Landaro.Utilities;
using Landaro.Utilities.Enities.sales_header_class;
using Landaro.Utilities.Enities.web_shop_class;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.creditor_class;
using static Landaro.Utilities.Enities.debitor_class;
using Landaro.Utilities.Enities.reminder_class;
using static Landaro.Utilities.Enities.inven_class;
using System.Data.OleDb;
using Landaro.DAL;
using LandaroBusinessLogic;
using Landaro.BusinessLogic;
using ToolLib;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.Produktion;
using Z.Data.EntityFramework.Classic;
using Landaro.BusinessLogic.Forms;

namespace Landaro.Salg.Forms
{
    #region sales_order_form
    public partial class sales_order_form : Form
    {
        #region Properties(local)

        /// <summary>
        /// Assigns batch and serial numbers to the first entry of _line_list, the selected sales
        /// order line. GlobalVar.BatchSerie_new_way picks between two flows. The new way opens
        /// batch_serie_no_choose_form and writes its result lists inside one tracked transaction.
        /// The old way keeps one batch per line in the SalesLine batch/serie TMP tables and adjusts
        /// quantities directly.
        /// </summary>
        private void show_batch_Click(object sender, EventArgs e)
        {
            // New registration method. Both the license check and a saved line (id > 0) are
            // required. Nothing is shown when _line_list is null or the line is unsaved.
            if (GlobalVar.BatchSerie_new_way)
            {
                // In this flow the license is checked before anything about the line is looked at.
                // A missing license therefore shows the license message even when no line is
                // selected or the line is unsaved.
                if (LicenseUtils.ModBatchSerie)
                {
                    // The line is always read at index 0 without checking the count. A non-null
                    // _line_list must therefore hold the selected line as its first element
                    // whenever this handler runs.
                    if (_line_list != null)
                    {
                        // An id of 0 or less means the line is not in the database yet. The TMP
                        // and reservation rows key on the line id, so they cannot refer to it.
                        if (_line_list[0].id > 0)
                        {
                            // The _org values are snapshots taken before the dialog. _batch_no and
                            // _serie_no are overwritten from the dialog result, so only these
                            // copies can still tell whether the line carried numbers, and so a
                            // reservation, before the user opened the chooser.
                            string _batch_no_org = "";
                            // It holds the serial text as it stood on the line. This may be one
                            // packed string of several serial numbers, and here it is only tested
                            // for being empty.
                            string _serie_no_org = "";

                            // Working values. First they are sent to the dialog as the current
                            // selection, then they are cleared and rebuilt from the dialog's
                            // result lists when the user confirms.
                            string _batch_no = "";
                            // The serial counterpart of _batch_no. It ends up either empty or the
                            // packed string of the chosen serial numbers.
                            string _serie_no = "";

                            // Lines without an item number are skipped silently. The "should not
                            // have batch" message belongs to the item check further down, not to
                            // this test.
                            if (_line_list[0].VareNr != "")
                            {
                                // _row_index is taken from the bound current row now. It is reused
                                // after the dialog closes to write the line back to the same
                                // DataTable row.
                                DataRow r = ((DataRowView)_bs_lines.Current).Row;

                                // The index is a position in the DataTable's Rows collection, not
                                // in the grid or in the binding source's view. That is why the
                                // DataRowView is unwrapped to its DataRow before IndexOf is
                                // called, so sorting or filtering in the grid does not shift the
                                // target row.
                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r);

                                // This line id is sent to the dialog as part of the reservation
                                // identity, and it becomes the second half of the key used to
                                // delete an earlier reservation.
                                int _sale_line_id = _line_list[0].id;

                                Lagerkoder _line_lagerkode = Lagerkoder.BlankAktiv;

                                _line_lagerkode = (Lagerkoder)_line_list[0].LagerKode;

                                // Only items whose batch or serial code requires registration
                                // reach the dialog. Every other item falls to the "should not have
                                // batch" message.
                                if (module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.sales, _item_batch_no_code, _item_serie_no_code))
                                {
                                    // The original values are kept. A non-empty original means an
                                    // earlier reservation exists and must be removed after the
                                    // dialog returns OK.
                                    _batch_no_org = _line_list[0].batch_number;
                                    // It is taken from the entity, not from the grid cell. It
                                    // therefore reflects the last value written to the line
                                    // entity, including one set by an earlier run of this handler.
                                    _serie_no_org = _line_list[0].serial_number;

                                    // The working copies start equal to the originals, so the
                                    // dialog opens with what the line already holds.
                                    _batch_no = _batch_no_org;
                                    _serie_no = _serie_no_org;

                                    // It starts at zero, so a null Antal or a value that does not
                                    // parse is treated as zero and ends at the "quantity must not
                                    // be 0.00" message below.
                                    decimal _antal = 0.00m;

                                    // Both ToString and decimal.TryParse use the current culture,
                                    // so the value round-trips through text. When Antal is null
                                    // the parse is skipped and _antal stays 0.
                                    if (_line_list[0].Antal != null)
                                        decimal.TryParse(_line_list[0].Antal.ToString(), out _antal);

                                    // A zero quantity has nothing to assign. Negative quantities
                                    // are allowed through to the dialog.
                                    if (_antal != 0.00m)
                                    {
                                        // The dialog gets the current batch and serial text so it
                                        // can preselect what the line already holds. The header id
                                        // plus BilagsNr and the line id identify the reservation.
                                        batch_serie_no_choose_form _f = new batch_serie_no_choose_form(MainModuls.Sales, _line_list[0].VareNr, _line_list[0].Betegnelse, _antal, _head_list[0].id, _sale_line_id, _head_list[0].BilagsNr, _batch_no, _serie_no, _item_batch_no_code, _item_serie_no_code);

                                        // ShowDialog blocks until the chooser closes. All of its
                                        // result lists are read afterwards from the form object,
                                        // which stays usable until the Dispose call at the end of
                                        // this block.
                                        DialogResult r2 = _f.ShowDialog();

                                        // Only OK applies the result. Cancel or closing the window
                                        // skips every write and goes straight to the lock cleanup
                                        // and disposal further down.
                                        if (r2 == DialogResult.OK)
                                        {
                                            // Both values are rebuilt from the dialog result.
                                            // Items the user deselected therefore drop off the
                                            // line.
                                            _batch_no = "";
                                            // With both values cleared, a confirmed dialog that
                                            // returns no batches and no serial numbers leaves the
                                            // line with empty numbers once it is written back.
                                            _serie_no = "";

                                            // A batch number is written to the line only when
                                            // exactly one batch was chosen. With zero or several
                                            // batches the line's batch_number becomes empty, while
                                            // the individual batches are still stored as rows
                                            // below.
                                            if (_f.list_batch_no_choosed_to_line.Count() == 1)
                                                _batch_no = _f.list_batch_no_choosed_to_line[0].batch_no;

                                            // Serial numbers are packed into one string by
                                            // serie_no_list_to_string. Empty entries are dropped
                                            // first. If all entries are empty, _serie_no stays "".
                                            if (_f.list_serie_no_choosed_to_line.Count() > 0)
                                            {
                                                // It collects the non-empty serial numbers in dialog
                                                // order. For example, entries "A1", "" and "B7" give
                                                // a two-item list, which is then packed into one
                                                // string for serial_number.
                                                List<string> _lstr = new List<string>();

                                                // Every entry in the list is visited. The
                                                // empty-string test below is the only filter, and
                                                // duplicates are kept as they are.
                                                foreach (inven_serie_no_Enities item in _f.list_serie_no_choosed_to_line)
                                                {
                                                    if (item.serie_number != "")
                                                        _lstr.Add(item.serie_number);
                                                }

                                                // The packing call runs only when at least one
                                                // non-empty serial remains. A list of nothing but
                                                // empty entries therefore leaves _serie_no as "" and
                                                // not as whatever packing an empty list would give.
                                                if (_lstr.Count() > 0)
                                                    _serie_no = module_functions.serie_no_list_to_string(_lstr);
                                            }

                                            // The line entity is changed here, before the database
                                            // writes. If those writes fail and roll back, the
                                            // in-memory line still holds the new values, because
                                            // the DataTable sync below runs only on success.
                                            _line_list[0].batch_number = _batch_no;
                                            // From here on, the entity carries the new numbers.
                                            // Later code in this method that reads
                                            // _line_list[0].batch_number or serial_number sees
                                            // these values, not the originals.
                                            _line_list[0].serial_number = _serie_no;

                                            // A master login gets a diagnostic summary with the
                                            // count of each result list from the dialog.
                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                // The caption marks the box as a save summary for
                                                // the master login.
                                                string str_caption = "Gemme! (Masterlogin)";
                                                // The six counts match the six lists that the
                                                // transaction below works through. Each "remove"
                                                // count is the number of release updates, and each
                                                // chosen count is the number of create-then-detach
                                                // pairs that step will try.
                                                string str_text = "Batch...............: " + _f.list_batch_no_choosed_to_line.Count().ToString() + "\n" +
                                                                    "Batch remove........: " + _f.list_batch_no_choosed_to_line_removed.Count().ToString() + "\n\n" +
                                                                     "Batch_more..........: " + _f.list_batch_no_choosed_to_line_more.Count().ToString() + "\n" +
                                                                     "Batch_more remove...: " + _f.list_batch_no_choosed_to_line_more_removed.Count().ToString() + "\n\n" +
                                                                     "Serie...............: " + _f.list_serie_no_choosed_to_line.Count().ToString() + "\n" +
                                                                     "Serie remove........: " + _f.list_serie_no_choosed_to_line_removed.Count().ToString();

                                                // The box is modal, so no reservation delete and no
                                                // stock write starts until the master user closes
                                                // it.
                                                MessageBoxLandaroUtil.Show(str_caption, str_text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            // Slet evt. tidligere reservation (alle bruger)
                                            if (_batch_no_org != "" || _serie_no_org != "")
                                            {
                                                // This delete happens before
                                                // SqlTracking.StartTrackingOpen and outside the try
                                                // block below. It uses a db_conn opened only for
                                                // this call and disposed straight after.
                                                using (db_conn conn = new db_conn(this.Name))
                                                {
                                                    // The header's BilagsNr, not its id, makes up the
                                                    // first half of the reservation key.
                                                    int _item_table_index = _head_list[0].BilagsNr;

                                                    // The key format is "<BilagsNr>|<sale line id>". For
                                                    // example, BilagsNr 1042 and line 77 give "1042|77".
                                                    // It must match the format used when the reservation
                                                    // was made.
                                                    string _sale_line_id_and_header_table_id = _item_table_index.ToString() + "|" + _sale_line_id.ToString();

                                                    // The header id is passed alongside the composite
                                                    // key, so the delete is narrowed by both the order's
                                                    // number and its row id.
                                                    int _sales_id = _head_list[0].id;

                                                    DataTable _dt_reserve = new DataTable();

                                                    _dt_reserve = db_batch_serie_func.delete_inven_serie_no_tmp(_sale_line_id_and_header_table_id, _sales_id, conn.da);
                                                }
                                            }

                                            // The flag starts true, so it stays true both for
                                            // returns and for a confirmed dialog whose lists are
                                            // all empty. In both cases the line row is still
                                            // written below. The return test that follows casts
                                            // Antal to int, which truncates toward zero, so a
                                            // quantity such as -0.5 gives 0 and takes the
                                            // inventory branch.
                                            bool _execute_update_or_insert = true;

                                            // For a negative quantity (a return) no inventory rows
                                            // are written and the flag stays true. The line is
                                            // still updated below with the new numbers.
                                            if ((int)_line_list[0].Antal < 0)
                                            {
                                                // This assignment is already implied by the initial
                                                // value. It only makes the return path explicit.
                                                _execute_update_or_insert = true;
                                            }
                                            else
                                            {
                                                // All writes below run in one SqlTracking
                                                // transaction. Any failure sets the flag to false
                                                // and rolls back everything, so the stock rows never
                                                // end up half applied. The order of the steps is:
                                                // release removed batches, then create and update
                                                // chosen batches, then remove and add serial
                                                // numbers.
                                                try
                                                {
                                                    // This opens the tracked transaction that every *_TA
                                                    // call below runs in. Every path out of the try
                                                    // block ends in either CommitTransAction or
                                                    // RollBackTracking.
                                                    SqlTracking.StartTrackingOpen();

                                                    //Slet
                                                    if (_execute_update_or_insert)
                                                    {
                                                        // Batches the user deselected are released by
                                                        // updating their existing stock rows, not deleting
                                                        // them. purch_date and invoice_date are cleared
                                                        // first, the same as for every row this method
                                                        // writes.
                                                        if (_f.list_batch_no_choosed_to_line_removed.Count() > 0)
                                                        {
                                                            // The list is not changed inside the loop, so each
                                                            // removed batch is visited once, in dialog order,
                                                            // unless an update fails and the loop breaks.
                                                            for (int i = 0; i < _f.list_batch_no_choosed_to_line_removed.Count(); i++)
                                                            {
                                                                // The dates are cleared on the dialog's own entity
                                                                // object, so the update writes null purch_date and
                                                                // invoice_date for each released row.
                                                                _f.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                                                _f.list_batch_no_choosed_to_line_removed[i].invoice_date = null;

                                                                // The inner flag check is always true inside the
                                                                // loop, because the loop breaks as soon as the flag
                                                                // turns false.
                                                                if (_execute_update_or_insert)
                                                                {
                                                                    // update_inven_serie_no_TA reports failure by
                                                                    // returning false. The empty then-branch simply
                                                                    // moves on to the next entry.
                                                                    if (db_batch_serie_func.update_inven_serie_no_TA(_f.list_batch_no_choosed_to_line_removed[i]))
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        // A false flag makes every later block in the try
                                                                        // skip its work, and it leads to the rollback after
                                                                        // the last block.
                                                                        _execute_update_or_insert = false;
                                                                        // The break leaves only this for loop. Control
                                                                        // passes to the next flag-guarded block, which then
                                                                        // does nothing.
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    //Slet
                                                    if (_execute_update_or_insert)
                                                    {
                                                        // This is the same release step for the
                                                        // list_batch_no_choosed_to_line_more set.
                                                        if (_f.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                                                        {
                                                            // It uses the same loop shape as above. Each
                                                            // deselected entry from the second batch set is
                                                            // written back in place through one update.
                                                            for (int i = 0; i < _f.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                                                            {
                                                                _f.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                                                _f.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;

                                                                // This guard is true on every pass that reaches it,
                                                                // because a false flag breaks out of the loop first.
                                                                if (_execute_update_or_insert)
                                                                {
                                                                    // One update per entry and no insert. Releasing a
                                                                    // batch from this set is only a rewrite of its
                                                                    // existing row.
                                                                    if (db_batch_serie_func.update_inven_serie_no_TA(_f.list_batch_no_choosed_to_line_more_removed[i]))
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        _execute_update_or_insert = false;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    //Opret/update
                                                    if (_execute_update_or_insert)
                                                    {
                                                        // Each chosen batch causes two writes. The first
                                                        // inserts a new row (id 0) that copies the source
                                                        // row and records the sale. The second updates the
                                                        // source row with sales_id 0 and debitor_no "". A
                                                        // failure in either write stops the loop and leads
                                                        // to rollback.
                                                        if (_f.list_batch_no_choosed_to_line.Count() > 0)
                                                        {
                                                            // Each chosen batch is handled on its own. One
                                                            // failure ends the loop, and the remaining batches
                                                            // are not attempted before rollback.
                                                            for (int i = 0; i < _f.list_batch_no_choosed_to_line.Count(); i++)
                                                            {
                                                                // Web order batches get the inserted row only. Their
                                                                // source row is not cleared, because the web order
                                                                // keeps its own link.
                                                                bool _batch_internet = false;

                                                                // Clearing the dates on the source entity first
                                                                // means the copy built below and the later update of
                                                                // the source both carry null dates.
                                                                _f.list_batch_no_choosed_to_line[i].purch_date = null;
                                                                _f.list_batch_no_choosed_to_line[i].invoice_date = null;

                                                                // A new entity is built field by field. The source
                                                                // entity keeps its own id, which the detach update
                                                                // further down needs in order to rewrite the
                                                                // original stock row.
                                                                inven_serie_no_Enities _inven_sn = new inven_serie_no_Enities();

                                                                // Identity fields are copied first. Batch number and
                                                                // company carry over unchanged, so the new row
                                                                // belongs to the same batch in the same company.
                                                                _inven_sn.batch_no = _f.list_batch_no_choosed_to_line[i].batch_no;
                                                                _inven_sn.Company = _f.list_batch_no_choosed_to_line[i].Company;
                                                                _inven_sn.creditor_no = _f.list_batch_no_choosed_to_line[i].creditor_no;
                                                                // debitor_no is copied before the source's own
                                                                // debitor_no is blanked further down, so the new row
                                                                // keeps the customer reference.
                                                                _inven_sn.debitor_no = _f.list_batch_no_choosed_to_line[i].debitor_no;

                                                                // id 0 makes create_inven_serie_no_TA insert a new
                                                                // row instead of updating the source.
                                                                _inven_sn.id = 0;
                                                                // This is null for every row made here, because the
                                                                // source's invoice_date was cleared a few lines
                                                                // above.
                                                                _inven_sn.invoice_date = _f.list_batch_no_choosed_to_line[i].invoice_date;
                                                                // invoice_id takes the source row's id. This links
                                                                // the new row back to the stock row it was split
                                                                // from.
                                                                _inven_sn.invoice_id = _f.list_batch_no_choosed_to_line[i].id;
                                                                // invoice_no is copied as is. Only invoice_id is
                                                                // replaced with the source row's id.
                                                                _inven_sn.invoice_no = _f.list_batch_no_choosed_to_line[i].invoice_no;

                                                                // The item number is copied unchanged, so the new
                                                                // row stays with the same stock item.
                                                                _inven_sn.item_no = _f.list_batch_no_choosed_to_line[i].item_no;
                                                                // This default is replaced just below, depending on
                                                                // the source row's line_module.
                                                                _inven_sn.line_module = (short)sales_order_module.orders;

                                                                // For example, a source row whose line_module equals
                                                                // web_orders produces a new row also marked
                                                                // web_orders and sets _batch_internet, which skips
                                                                // the source update below. Any other line_module
                                                                // produces a row marked orders.
                                                                if (_f.list_batch_no_choosed_to_line[i].line_module == (short)sales_order_module.web_orders)
                                                                {
                                                                    _inven_sn.line_module = (short)sales_order_module.web_orders;
                                                                    _batch_internet = true;
                                                                }
                                                                else
                                                                    _inven_sn.line_module = (short)sales_order_module.orders;

                                                                // The line type is carried over so that the new row
                                                                // is classified like its source.
                                                                _inven_sn.line_type = _f.list_batch_no_choosed_to_line[i].line_type;

                                                                // The mps_* fields are copied unchanged, so the new
                                                                // row keeps the same production references as its
                                                                // source.
                                                                _inven_sn.mps_date = _f.list_batch_no_choosed_to_line[i].mps_date;
                                                                _inven_sn.mps_id = _f.list_batch_no_choosed_to_line[i].mps_id;
                                                                _inven_sn.mps_no = _f.list_batch_no_choosed_to_line[i].mps_no;
                                                                _inven_sn.mps_quantity = _f.list_batch_no_choosed_to_line[i].mps_quantity;

                                                                // purch_date and invoice_date on the source were
                                                                // cleared above, so the new row is always created
                                                                // with both dates null.
                                                                _inven_sn.purch_date = _f.list_batch_no_choosed_to_line[i].purch_date;
                                                                // The purch_* identifiers and the purchase quantity
                                                                // are copied unchanged, so the new row still points
                                                                // at the purchase its source came from.
                                                                _inven_sn.purch_id = _f.list_batch_no_choosed_to_line[i].purch_id;
                                                                _inven_sn.purch_no = _f.list_batch_no_choosed_to_line[i].purch_no;
                                                                _inven_sn.purch_quantity = _f.list_batch_no_choosed_to_line[i].purch_quantity;

                                                                // rest_quantity is copied as it stands on the entity
                                                                // returned by the dialog. This method does not
                                                                // recompute it.
                                                                _inven_sn.rest_quantity = _f.list_batch_no_choosed_to_line[i].rest_quantity;

                                                                // sales_id is read from the source entity here,
                                                                // before that entity's sales_id is set to 0 in the
                                                                // detach step.
                                                                _inven_sn.sales_id = _f.list_batch_no_choosed_to_line[i].sales_id;
                                                                // sales_quantity is likewise taken as the dialog
                                                                // left it on the source entity.
                                                                _inven_sn.sales_quantity = _f.list_batch_no_choosed_to_line[i].sales_quantity;

                                                                // The serial number field is copied even for batch
                                                                // entries, so whatever the dialog placed there goes
                                                                // into the new row.
                                                                _inven_sn.serie_number = _f.list_batch_no_choosed_to_line[i].serie_number;

                                                                // trans_akt is copied unchanged from the source
                                                                // entity.
                                                                _inven_sn.trans_akt = _f.list_batch_no_choosed_to_line[i].trans_akt;

                                                                // The creator and modifier are the current user, not
                                                                // the source row's values.
                                                                _inven_sn.c_by = GlobalVar._CurrentUserId;
                                                                // Both audit fields get the same user id, since the
                                                                // row is created and last modified in the same step.
                                                                _inven_sn.m_by = GlobalVar._CurrentUserId;

                                                                // The create runs first. Only after it returns true
                                                                // is the source row changed, so a failed create
                                                                // never leaves a detached source without its copy
                                                                // inside this pass.
                                                                if (db_batch_serie_func.create_inven_serie_no_TA(_inven_sn))
                                                                {
                                                                    // The flag is true whenever this point is reached,
                                                                    // so the web-order test is what decides. Web-order
                                                                    // sources keep their sales_id and debitor_no.
                                                                    if (_execute_update_or_insert && _batch_internet == false)
                                                                    {
                                                                        // The source row is detached from the customer and
                                                                        // sale after its copy exists. It must happen after
                                                                        // the create succeeds, otherwise the sale link would
                                                                        // be lost.
                                                                        _f.list_batch_no_choosed_to_line[i].sales_id = 0;
                                                                        // debitor_no becomes the empty string rather than
                                                                        // null when the source is detached.
                                                                        _f.list_batch_no_choosed_to_line[i].debitor_no = "";

                                                                        // This update writes the detached source row back by
                                                                        // the id it still carries, inside the same
                                                                        // transaction as the insert above.
                                                                        if (db_batch_serie_func.update_inven_serie_no_TA(_f.list_batch_no_choosed_to_line[i]))
                                                                        {
                                                                        }
                                                                        else
                                                                        {
                                                                            // Together with the break below, this stops the loop
                                                                            // and leaves the insert just made to be undone by
                                                                            // the rollback.
                                                                            _execute_update_or_insert = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A failed create leads to the same stop and
                                                                    // rollback as a failed update. The catch block is
                                                                    // not involved, because these calls report failure
                                                                    // by return value.
                                                                    _execute_update_or_insert = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    //Opret/update
                                                    if (_execute_update_or_insert)
                                                    {
                                                        // This is the same create-then-detach step for the
                                                        // _more batch set. It differs in one way:
                                                        // line_module is always orders, and the source row
                                                        // is always cleared, web orders included.
                                                        if (_f.list_batch_no_choosed_to_line_more.Count() > 0)
                                                        {
                                                            // This loop has no _batch_internet flag. Every
                                                            // created copy from the second set is followed by a
                                                            // detach update of its source.
                                                            for (int i = 0; i < _f.list_batch_no_choosed_to_line_more.Count(); i++)
                                                            {
                                                                // The dates are cleared on the source first, just as
                                                                // for the first batch set, so the copy and the
                                                                // source update both write null dates.
                                                                _f.list_batch_no_choosed_to_line_more[i].purch_date = null;
                                                                _f.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                                                                // Again a fresh entity, so the source keeps its id
                                                                // for the detach update.
                                                                inven_serie_no_Enities _inven_sn = new inven_serie_no_Enities();

                                                                _inven_sn.batch_no = _f.list_batch_no_choosed_to_line_more[i].batch_no;
                                                                _inven_sn.Company = _f.list_batch_no_choosed_to_line_more[i].Company;
                                                                _inven_sn.creditor_no = _f.list_batch_no_choosed_to_line_more[i].creditor_no;
                                                                // The customer reference is taken before the source
                                                                // is blanked below, so the copy keeps it.
                                                                _inven_sn.debitor_no = _f.list_batch_no_choosed_to_line_more[i].debitor_no;

                                                                // An id of 0 marks an insert, and invoice_id carries
                                                                // the source row's id as the link back to it.
                                                                _inven_sn.id = 0;
                                                                _inven_sn.invoice_date = _f.list_batch_no_choosed_to_line_more[i].invoice_date;
                                                                _inven_sn.invoice_id = _f.list_batch_no_choosed_to_line_more[i].id;
                                                                _inven_sn.invoice_no = _f.list_batch_no_choosed_to_line_more[i].invoice_no;

                                                                _inven_sn.item_no = _f.list_batch_no_choosed_to_line_more[i].item_no;
                                                                // This is fixed to orders, with no check of the
                                                                // source's line_module, even for sources from web
                                                                // orders.
                                                                _inven_sn.line_module = (short)sales_order_module.orders;

                                                                _inven_sn.line_type = _f.list_batch_no_choosed_to_line_more[i].line_type;

                                                                // Production references carry over unchanged, the
                                                                // same as in the first batch loop.
                                                                _inven_sn.mps_date = _f.list_batch_no_choosed_to_line_more[i].mps_date;
                                                                _inven_sn.mps_id = _f.list_batch_no_choosed_to_line_more[i].mps_id;
                                                                _inven_sn.mps_no = _f.list_batch_no_choosed_to_line_more[i].mps_no;
                                                                _inven_sn.mps_quantity = _f.list_batch_no_choosed_to_line_more[i].mps_quantity;

                                                                // This is null here as well, because the source's
                                                                // purch_date was cleared at the top of this
                                                                // iteration.
                                                                _inven_sn.purch_date = _f.list_batch_no_choosed_to_line_more[i].purch_date;
                                                                _inven_sn.purch_id = _f.list_batch_no_choosed_to_line_more[i].purch_id;
                                                                _inven_sn.purch_no = _f.list_batch_no_choosed_to_line_more[i].purch_no;
                                                                _inven_sn.purch_quantity = _f.list_batch_no_choosed_to_line_more[i].purch_quantity;

                                                                _inven_sn.rest_quantity = _f.list_batch_no_choosed_to_line_more[i].rest_quantity;

                                                                // sales_id and sales_quantity are read before the
                                                                // source's sales_id is reset to 0 further down.
                                                                _inven_sn.sales_id = _f.list_batch_no_choosed_to_line_more[i].sales_id;
                                                                _inven_sn.sales_quantity = _f.list_batch_no_choosed_to_line_more[i].sales_quantity;

                                                                _inven_sn.serie_number = _f.list_batch_no_choosed_to_line_more[i].serie_number;

                                                                _inven_sn.trans_akt = _f.list_batch_no_choosed_to_line_more[i].trans_akt;

                                                                // The current user is stamped as both creator and
                                                                // modifier of the new row.
                                                                _inven_sn.c_by = GlobalVar._CurrentUserId;
                                                                _inven_sn.m_by = GlobalVar._CurrentUserId;

                                                                // The create has to succeed before the source is
                                                                // touched. On failure the flag drops and the loop
                                                                // breaks.
                                                                if (db_batch_serie_func.create_inven_serie_no_TA(_inven_sn))
                                                                {
                                                                    // This guard is true whenever it is reached, so
                                                                    // every created copy in this set is followed by
                                                                    // clearing its source.
                                                                    if (_execute_update_or_insert)
                                                                    {
                                                                        // This detaches the source from the sale and the
                                                                        // customer after its copy exists, matching the first
                                                                        // batch loop.
                                                                        _f.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                                                        _f.list_batch_no_choosed_to_line_more[i].debitor_no = "";

                                                                        // The source row is rewritten by its own id within
                                                                        // the tracked transaction.
                                                                        if (db_batch_serie_func.update_inven_serie_no_TA(_f.list_batch_no_choosed_to_line_more[i]))
                                                                        {
                                                                        }
                                                                        else
                                                                        {
                                                                            _execute_update_or_insert = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    _execute_update_or_insert = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Ser numre

                                                    //Slet
                                                    if (_execute_update_or_insert)
                                                    {
                                                        // Deselected serial numbers are released through
                                                        // update, and the current user is stamped as both
                                                        // creator and modifier.
                                                        if (_f.list_serie_no_choosed_to_line_removed.Count() > 0)
                                                        {
                                                            // Each deselected serial number is visited once,
                                                            // unless an update fails.
                                                            for (int i = 0; i < _f.list_serie_no_choosed_to_line_removed.Count(); i++)
                                                            {
                                                                // As in the batch loops, both dates are written back
                                                                // as null for each released serial row.
                                                                _f.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                                                _f.list_serie_no_choosed_to_line_removed[i].invoice_date = null;

                                                                // Unlike the batch release loops above, this one
                                                                // also stamps c_by and m_by with the current user
                                                                // before the update.
                                                                _f.list_serie_no_choosed_to_line_removed[i].c_by = GlobalVar._CurrentUserId;
                                                                _f.list_serie_no_choosed_to_line_removed[i].m_by = GlobalVar._CurrentUserId;

                                                                if (_execute_update_or_insert)
                                                                {
                                                                    // A false return marks the whole transaction for
                                                                    // rollback, through the flag and the break below.
                                                                    if (db_batch_serie_func.update_inven_serie_no_TA(_f.list_serie_no_choosed_to_line_removed[i]))
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        _execute_update_or_insert = false;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    //Opret/update
                                                    if (_execute_update_or_insert)
                                                    {
                                                        // This is the same create-then-detach step as for
                                                        // batches. Web order serial numbers keep their
                                                        // source row untouched.
                                                        if (_f.list_serie_no_choosed_to_line.Count() > 0)
                                                        {
                                                            // Serial numbers follow the same two-write pattern,
                                                            // one create-and-detach pair for each chosen serial
                                                            // row, and the first failure stops the loop.
                                                            for (int i = 0; i < _f.list_serie_no_choosed_to_line.Count(); i++)
                                                            {
                                                                // This flag has the batch name but here marks a
                                                                // serial row that comes from a web order. Such rows
                                                                // get their copy but no detach update.
                                                                bool _batch_internet = false;

                                                                // The dates are cleared on the source before it is
                                                                // copied, so the copy and any later update of the
                                                                // source carry null dates.
                                                                _f.list_serie_no_choosed_to_line[i].purch_date = null;
                                                                _f.list_serie_no_choosed_to_line[i].invoice_date = null;

                                                                // A fresh entity again, so the source entity keeps
                                                                // its id for the detach update below.
                                                                inven_serie_no_Enities _inven_sn = new inven_serie_no_Enities();

                                                                _inven_sn.batch_no = _f.list_serie_no_choosed_to_line[i].batch_no;
                                                                _inven_sn.Company = _f.list_serie_no_choosed_to_line[i].Company;
                                                                _inven_sn.creditor_no = _f.list_serie_no_choosed_to_line[i].creditor_no;
                                                                _inven_sn.debitor_no = _f.list_serie_no_choosed_to_line[i].debitor_no;

                                                                // id 0 sends the create down its insert path, and
                                                                // invoice_id holds the source row's id as the link.
                                                                _inven_sn.id = 0;
                                                                _inven_sn.invoice_date = _f.list_serie_no_choosed_to_line[i].invoice_date;
                                                                _inven_sn.invoice_id = _f.list_serie_no_choosed_to_line[i].id;
                                                                _inven_sn.invoice_no = _f.list_serie_no_choosed_to_line[i].invoice_no;

                                                                _inven_sn.item_no = _f.list_serie_no_choosed_to_line[i].item_no;

                                                                // For example, a serial row with line_module
                                                                // web_orders yields a copy marked web_orders and no
                                                                // detach. Any other value yields a copy marked
                                                                // orders, followed by a detach.
                                                                if (_f.list_serie_no_choosed_to_line[i].line_module == (short)sales_order_module.web_orders)
                                                                {
                                                                    _inven_sn.line_module = (short)sales_order_module.web_orders;
                                                                    _batch_internet = true;
                                                                }
                                                                else
                                                                    _inven_sn.line_module = (short)sales_order_module.orders;

                                                                _inven_sn.line_type = _f.list_serie_no_choosed_to_line[i].line_type;

                                                                // The mps_* production fields are copied unchanged
                                                                // from the source serial row.
                                                                _inven_sn.mps_date = _f.list_serie_no_choosed_to_line[i].mps_date;
                                                                _inven_sn.mps_id = _f.list_serie_no_choosed_to_line[i].mps_id;
                                                                _inven_sn.mps_no = _f.list_serie_no_choosed_to_line[i].mps_no;
                                                                _inven_sn.mps_quantity = _f.list_serie_no_choosed_to_line[i].mps_quantity;

                                                                // This is null, because the source's purch_date was
                                                                // cleared at the top of this iteration.
                                                                _inven_sn.purch_date = _f.list_serie_no_choosed_to_line[i].purch_date;
                                                                _inven_sn.purch_id = _f.list_serie_no_choosed_to_line[i].purch_id;
                                                                _inven_sn.purch_no = _f.list_serie_no_choosed_to_line[i].purch_no;
                                                                _inven_sn.purch_quantity = _f.list_serie_no_choosed_to_line[i].purch_quantity;

                                                                _inven_sn.rest_quantity = _f.list_serie_no_choosed_to_line[i].rest_quantity;

                                                                // sales_id and sales_quantity are read from the
                                                                // source before any detach resets its sales_id.
                                                                _inven_sn.sales_id = _f.list_serie_no_choosed_to_line[i].sales_id;
                                                                _inven_sn.sales_quantity = _f.list_serie_no_choosed_to_line[i].sales_quantity;

                                                                // The serial number itself is copied, so the new row
                                                                // carries the same number as its source.
                                                                _inven_sn.serie_number = _f.list_serie_no_choosed_to_line[i].serie_number;

                                                                _inven_sn.trans_akt = _f.list_serie_no_choosed_to_line[i].trans_akt;

                                                                // The current user is set as creator and modifier of
                                                                // the copy.
                                                                _inven_sn.c_by = GlobalVar._CurrentUserId;
                                                                _inven_sn.m_by = GlobalVar._CurrentUserId;

                                                                // The copy has to be inserted before the source can
                                                                // be detached. A failed insert sets the flag and
                                                                // breaks.
                                                                if (db_batch_serie_func.create_inven_serie_no_TA(_inven_sn))
                                                                {
                                                                    // Only non-web-order serial rows are detached. The
                                                                    // flag part of this test is true whenever it is
                                                                    // reached.
                                                                    if (_execute_update_or_insert && _batch_internet == false)
                                                                    {
                                                                        // The source serial row loses its sale and customer
                                                                        // reference once its copy holds them.
                                                                        _f.list_serie_no_choosed_to_line[i].sales_id = 0;
                                                                        _f.list_serie_no_choosed_to_line[i].debitor_no = "";

                                                                        // The detach is written by the source row's own id
                                                                        // inside the tracked transaction.
                                                                        if (db_batch_serie_func.update_inven_serie_no_TA(_f.list_serie_no_choosed_to_line[i]))
                                                                        {
                                                                        }
                                                                        else
                                                                        {
                                                                            _execute_update_or_insert = false;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    _execute_update_or_insert = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Commit happens only when every step succeeded. A
                                                    // false flag from any loop rolls back all of the
                                                    // previous steps together.
                                                    if (_execute_update_or_insert)
                                                        SqlTracking.CommitTransAction();
                                                    else
                                                        SqlTracking.RollBackTracking();
                                                }
                                                catch
                                                {
                                                    // An exception from any call in the try block also
                                                    // ends in rollback and leaves the flag false. The
                                                    // line row below is then not written, and the user
                                                    // gets no error message.
                                                    _execute_update_or_insert = false;
                                                    SqlTracking.RollBackTracking();
                                                }

                                                // This runs outside the transaction, whether the
                                                // writes succeeded or not. It clears the in-stock
                                                // date through
                                                // update_inven_serie_no_in_stock_date_with_null.
                                                using (db_conn conn = new db_conn(this.Name))
                                                {
                                                    // This is reached only for non-negative quantities,
                                                    // because it sits in the else branch of the return
                                                    // check. Returns never reach this call.
                                                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn.da, conn.cn);
                                                }
                                            }

                                            // The line row and its stock transaction are written
                                            // only when the inventory writes succeeded, or for
                                            // returns, where none were made.
                                            if (_execute_update_or_insert)
                                            {
                                                // One connection serves both the line row update and
                                                // the stock transaction update below.
                                                using (db_conn conn = new db_conn(this.Name))
                                                {
                                                    // The handler is detached while the DataTable is
                                                    // rewritten from the entity. Otherwise the grid's
                                                    // cell update logic would fire on this programmatic
                                                    // change. It is attached again afterwards, even if
                                                    // the sync returns false.
                                                    GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);

                                                    // The handler has just been detached. A false result
                                                    // here skips both database writes, but the handler
                                                    // is still attached again after this if block.
                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                    {
                                                        // AcceptChanges runs before DoUpdate_WOC, which is
                                                        // given the row index and key column "id"
                                                        // explicitly, so it does not rely on the row's
                                                        // RowState.
                                                        _ds_lines.AcceptChanges();
                                                        // Only the single row at _row_index is written.
                                                        // Other pending edits in _ds_lines are not sent by
                                                        // this call.
                                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);

                                                        // The id is parsed into a long from its text form. A
                                                        // null value or text that does not parse leaves 0,
                                                        // and the transaction update is skipped.
                                                        long _identification_id = 0;
                                                        // The stock transaction is found by
                                                        // identification_id. Null, unparsable or values of 0
                                                        // or less mean the line has no transaction, and that
                                                        // step is skipped.
                                                        if (_line_list[0].identification_id != null)
                                                            long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id);
                                                        // The values sent are the line's current numbers.
                                                        // After a confirmed dialog with nothing chosen, both
                                                        // are empty strings.
                                                        if (_identification_id > 0)
                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, conn.cn);
                                                    }

                                                    GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                                }
                                            }
                                        }

                                        // This runs whether the dialog returned OK or not. The
                                        // dialog's "closed" lock row is removed only when the
                                        // dialog reports that no other user closed it, and only
                                        // when exactly one such row exists.
                                        if (!_f._closed_by_another_user)
                                        {
                                            // The lock row is read from the dialog's list. A count
                                            // of 0, or of more than 1, leaves any such rows in
                                            // place.
                                            if (_f.list_inven_serie_no_closed.Count() == 1)
                                            {
                                                // The lock cleanup uses its own short-lived
                                                // connection, separate from the ones opened for the
                                                // reservation delete and the line update.
                                                using (db_conn conn = new db_conn(this.Name))
                                                {
                                                    // The lock row is deleted by its id through the _WOC
                                                    // call, which takes the connection object rather
                                                    // than a data adapter.
                                                    db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(_f.list_inven_serie_no_closed[0].id, conn.cn);
                                                }
                                            }
                                        }

                                        // The dialog is disposed explicitly because it was shown
                                        // modally with ShowDialog.
                                        _f.Dispose();
                                    }
                                    else
                                        MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Antal på linje/vare skal <> 0.00", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // This else belongs to the registration-requirement check. Lines
                                // with an empty item number never reach it and end with no message
                                // in this flow.
                                MessageBoxLandaroUtil.Show("Batch/Serie nummer", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                else
                {
                    // In this flow, a missing license is the only case that shows a message before
                    // any check on the line.
                    MessageBoxLandaroUtil.Show("Licenstjek", "Mangler licens til Batch-/Serie- nummer styring\n" +
                                                            "Kontakt din Landaro Business+ forhandler for yderlige information!",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else  // Gammel måde
            {
                // Old registration method. The line's BatchNr field must mark the line as a web
                // order or a batch/serial sales order line. Otherwise the "should not have batch"
                // message is shown.
                if (_line_list != null)
                {
                    // Here the null check on _line_list comes before the license check, which is
                    // the reverse of the new flow. A null list therefore shows no license message.
                    if (LicenseUtils.ModBatchSerie)
                    {
                        // Unsaved lines, with an id of 0 or less, end here with no message in the
                        // old flow.
                        if (_line_list[0].id > 0)
                        {
                            // It starts at 0. No member of sales_order_module is assumed to be 0
                            // here, and the parse result alone decides the comparison below.
                            int tmp_batchnr = 0;
                            // A BatchNr that cannot be parsed leaves 0, which matches neither
                            // allowed value, so the line is refused.
                            int.TryParse(_line_list[0].BatchNr.ToString(), out tmp_batchnr);

                            // Both conditions must hold. For example, a non-empty VareNr with
                            // BatchNr equal to the web_orders value passes, while an empty VareNr
                            // fails even when BatchNr matches. BatchNr is compared only with
                            // sales_order_module values.
                            if (_line_list[0].VareNr != "" && (tmp_batchnr == (int)sales_order_module.web_orders ||
                                                               tmp_batchnr == (int)sales_order_module.batch_serie_no_sales_order))
                            {
                                // This line id is the key for every TMP table read and delete in
                                // this flow.
                                int _sale_line_id = _line_list[0].id;

                                Lagerkoder _line_lagerkode = Lagerkoder.BlankAktiv;

                                // _line_lagerkode is the gate for first assignment further down.
                                // Only SalgAktiv and BlankAktiv lines may be given a batch there.
                                _line_lagerkode = (Lagerkoder)_line_list[0].LagerKode;

                                // A single connection serves every read, write and dialog step in
                                // the old flow. Nothing here is wrapped in a transaction.
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    // An existing TMP batch row means a batch is already assigned.
                                    // The user is asked whether to keep it (Yes, no change) or
                                    // clear it (No), after which this menu item can assign a new
                                    // one. The else branch handles first assignment.
                                    DataTable _dt_line_batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(_sale_line_id, conn.da);

                                    // Any TMP batch row counts as an existing assignment. Only
                                    // Rows[0]'s batch_no appears in the question, while the
                                    // cleanup after No handles all rows.
                                    if (_dt_line_batch_tmp.Rows.Count > 0)
                                    {
                                        // Yes closes the box with no change. Only No runs the
                                        // cleanup that follows.
                                        if (MessageBoxLandaroUtil.Show("Batchnummer", "Denne linje har [ " + _dt_line_batch_tmp.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\n" +
                                                                                   "Er det rigtigt?\n\n" +
                                                                                   "- [Ja] Angivet batchnummer forbliver uændret!\n" +
                                                                                   "- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            // Any exception during cleanup is logged and mailed
                                            // instead of shown. Writes already made on conn.cn are
                                            // not undone, because the old way runs without a
                                            // transaction.
                                            try
                                            {
                                                // _row_index is refreshed here because the cleanup
                                                // writes the line row back at its end.
                                                DataRow r = ((DataRowView)_bs_lines.Current).Row;

                                                // This is a position in the DataTable, taken from
                                                // the unwrapped DataRow, just as in the new flow.
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r);

                                                LagerVareTyper _vare_type = LagerVareTyper.Vare;

                                                _vare_type = LagerVareTyper.Vare;
                                                _vare_type = (LagerVareTyper)_line_list[0].Varetype;

                                                // Cleanup applies only when the current line type is
                                                // an item line. _vare_type is read but does not
                                                // affect the flow.
                                                if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                {
                                                    string _item_no = _line_list[0].VareNr;

                                                    int _sales_order_table_id = 0;

                                                    // The header id is compared further down with each
                                                    // stock row's purch_id. A match, together with a
                                                    // matching sales_id, marks a batch that was created
                                                    // from this sale.
                                                    _sales_order_table_id = _head_list[0].id;

                                                    // The line id is reassigned from the same entity
                                                    // value it already held.
                                                    _sale_line_id = _line_list[0].id;

                                                    // Finde igangværende registreringer
                                                    DataTable _dt_batch_no_line = new DataTable();

                                                    // The TMP rows are read again here, without reusing
                                                    // _dt_line_batch_tmp from the question above.
                                                    _dt_batch_no_line = db_batch_serie_func.get_SalesLine_batch_TMP(_sale_line_id, conn.da);

                                                    // Each TMP batch row points to a stock row through
                                                    // inven_serie_no_id. Rows with a null or
                                                    // non-positive id are skipped, yet all TMP rows for
                                                    // the line are still deleted afterwards.
                                                    if (_dt_batch_no_line.Rows.Count > 0)
                                                    {
                                                        // Each TMP link row is handled on its own. A problem
                                                        // with one row does not stop the rest unless it
                                                        // throws.
                                                        foreach (DataRow row_tmp in _dt_batch_no_line.Rows)
                                                        {
                                                            // -1 means no stock row. A DBNull leaves -1, and
                                                            // text that does not parse gives 0. Both fail the >
                                                            // 0 test below.
                                                            int _inven_serie_no_id = -1;

                                                            // The DBNull check comes before ToString, so a null
                                                            // column is skipped without being parsed as an empty
                                                            // string.
                                                            if (row_tmp["inven_serie_no_id"] != DBNull.Value)
                                                                int.TryParse(row_tmp["inven_serie_no_id"].ToString(), out _inven_serie_no_id);

                                                            // Only links with a positive stock row id lead to a
                                                            // lookup. Other rows are left for the bulk TMP
                                                            // delete after the loop.
                                                            if (_inven_serie_no_id > 0)
                                                            {
                                                                bool _delete_or_update = false;

                                                                // A fresh table is loaded for each link, so the row
                                                                // index 0 used below always refers to this link's
                                                                // stock row.
                                                                DataTable _dt_batch_no = new DataTable();

                                                                // The stock row is loaded by id into its own
                                                                // DataTable, so it can be passed straight to
                                                                // DoDelete_WOC or DoUpdate_WOC at row 0.
                                                                _dt_batch_no = db_batch_serie_func.get_inven_serie_no(_inven_serie_no_id, conn.da);

                                                                // Exactly one stock row is expected. With zero or
                                                                // several, that row is left alone.
                                                                if (_dt_batch_no.Rows.Count == 1)
                                                                {
                                                                    // A DBNull purch_id or sales_id reads as 0, fails
                                                                    // the > 0 test, and sends the row down the restore
                                                                    // path.
                                                                    int _purch_id = 0;
                                                                    int _sales_id = 0;

                                                                    // The purchase id is read only when present.
                                                                    // Otherwise it stays 0.
                                                                    if (_dt_batch_no.Rows[0]["purch_id"] != DBNull.Value)
                                                                        int.TryParse(_dt_batch_no.Rows[0]["purch_id"].ToString(), out _purch_id);

                                                                    if (_dt_batch_no.Rows[0]["sales_id"] != DBNull.Value)
                                                                        int.TryParse(_dt_batch_no.Rows[0]["sales_id"].ToString(), out _sales_id);

                                                                    // Hvis både indkøb og salg har id og dem det vedkommer, så slet registreringen
                                                                    if (_sales_id > 0 && _purch_id > 0)
                                                                    {
                                                                        if (_sales_id == _sale_line_id && _purch_id == _sales_order_table_id)
                                                                            _delete_or_update = true;
                                                                    }

                                                                    // Deletion is taken only when both the ids are
                                                                    // positive and both match. Every other case falls
                                                                    // through to the restore branch.
                                                                    if (_delete_or_update)
                                                                    {
                                                                        // Da den er tilknyttet salget som er defineret er vi sikre på, at den er oprettet her pga ændring af batcnr til salg

                                                                        // slet persobatch
                                                                        int _delete_result_new = ToolLib.DbFunctionsAll.DoDelete_WOC(_dt_batch_no, 0, "id", conn.cn);
                                                                    }
                                                                    else if (_delete_or_update == false)
                                                                    {
                                                                        // Missing quantities count as 0 before Antal is
                                                                        // added back.
                                                                        decimal _rest_quantity = 0.00m;
                                                                        decimal _sales_quantity = 0.00m;

                                                                        // rest_quantity is read only when it is not DBNull,
                                                                        // so a null column stays 0.
                                                                        if (_dt_batch_no.Rows[0]["rest_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(_dt_batch_no.Rows[0]["rest_quantity"].ToString(), out _rest_quantity);

                                                                        if (_dt_batch_no.Rows[0]["sales_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(_dt_batch_no.Rows[0]["sales_quantity"].ToString(), out _sales_quantity);

                                                                        int _update_result_new = -1;

                                                                        // The line quantity is returned to the batch. For
                                                                        // example, rest 8, sales 2 and Antal 2 become rest
                                                                        // 10, sales 0. A null Antal makes both results null.
                                                                        _dt_batch_no.Rows[0]["rest_quantity"] = _rest_quantity + _line_list[0].Antal;
                                                                        _dt_batch_no.Rows[0]["sales_quantity"] = _sales_quantity - _line_list[0].Antal;
                                                                        // AcceptChanges runs before the write, just as in
                                                                        // the new flow. DoUpdate_WOC is given row 0 and key
                                                                        // "id" explicitly and does not rely on RowState.
                                                                        _dt_batch_no.AcceptChanges();

                                                                        _update_result_new = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_batch_no, 0, 1, true, "id", conn.cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // The line's TMP batch links are deleted after the
                                                        // loop, including those whose stock row was not
                                                        // found.
                                                        db_batch_serie_func.delete_SalesLine_batch_TMP_id(_sale_line_id, conn.da);
                                                    }

                                                    // Serial numbers get the same cleanup as batches,
                                                    // with one difference on restore: each serial number
                                                    // counts as one unit, so it is reset to rest 1,
                                                    // sales 0 instead of adding back Antal.
                                                    DataTable _dt_serie_no_line = new DataTable();

                                                    // The serial TMP rows are read for the same line id
                                                    // whether or not any batch rows existed.
                                                    _dt_serie_no_line = db_batch_serie_func.get_SalesLine_serie_TMP(_sale_line_id, conn.da);

                                                    // An empty result skips both the loop and the serial
                                                    // TMP delete.
                                                    if (_dt_serie_no_line.Rows.Count > 0)
                                                    {
                                                        foreach (DataRow row_tmp in _dt_serie_no_line.Rows)
                                                        {
                                                            // The same sentinel rules apply as for batches.
                                                            // DBNull leaves -1, a failed parse gives 0, and both
                                                            // are skipped.
                                                            int _inven_serie_no_id = -1;

                                                            if (row_tmp["inven_serie_no_id"] != DBNull.Value)
                                                                int.TryParse(row_tmp["inven_serie_no_id"].ToString(), out _inven_serie_no_id);

                                                            // Only a positive stock row id leads to a lookup of
                                                            // the serial stock row.
                                                            if (_inven_serie_no_id > 0)
                                                            {
                                                                bool _delete_or_update = false;

                                                                DataTable _dt_serie_no = new DataTable();

                                                                // The serial stock row is loaded by its id into a
                                                                // fresh table, so the update or delete below targets
                                                                // row 0.
                                                                _dt_serie_no = db_batch_serie_func.get_inven_serie_no(_inven_serie_no_id, conn.da);

                                                                // Exactly one row is expected. Zero or several rows
                                                                // leave this serial row untouched, although its TMP
                                                                // link is still deleted after the loop.
                                                                if (_dt_serie_no.Rows.Count == 1)
                                                                {
                                                                    int _purch_id = 0;
                                                                    int _sales_id = 0;

                                                                    // A missing purch_id stays 0, which sends the row to
                                                                    // the restore branch.
                                                                    if (_dt_serie_no.Rows[0]["purch_id"] != DBNull.Value)
                                                                        int.TryParse(_dt_serie_no.Rows[0]["purch_id"].ToString(), out _purch_id);

                                                                    if (_dt_serie_no.Rows[0]["sales_id"] != DBNull.Value)
                                                                        int.TryParse(_dt_serie_no.Rows[0]["sales_id"].ToString(), out _sales_id);

                                                                    // Hvis både indkøb og salg har id og dem det vedkommer, så slet registreringen
                                                                    if (_sales_id > 0 && _purch_id > 0)
                                                                    {
                                                                        // This is the same ownership test as for batches:
                                                                        // sales_id must be this line and purch_id this
                                                                        // header for the serial row to be deleted.
                                                                        if (_sales_id == _sale_line_id && _purch_id == _sales_order_table_id)
                                                                            _delete_or_update = true;
                                                                    }

                                                                    // A serial row created from this sale is deleted
                                                                    // outright. Any other serial row is restored.
                                                                    if (_delete_or_update)
                                                                    {
                                                                        // Da den er tilknyttet salget som er defineret er vi sikre på, at den er oprettet her pga ændring af batcnr til salg

                                                                        // slet persobatch
                                                                        int _delete_result_new = ToolLib.DbFunctionsAll.DoDelete_WOC(_dt_serie_no, 0, "id", conn.cn);
                                                                    }
                                                                    else if (_delete_or_update == false)
                                                                    {
                                                                        decimal _rest_quantity = 0.00m;
                                                                        decimal _sales_quantity = 0.00m;

                                                                        // These reads leave the quantities in local
                                                                        // variables only. The restore below writes fixed
                                                                        // values.
                                                                        if (_dt_serie_no.Rows[0]["rest_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(_dt_serie_no.Rows[0]["rest_quantity"].ToString(), out _rest_quantity);

                                                                        if (_dt_serie_no.Rows[0]["sales_quantity"] != DBNull.Value)
                                                                            decimal.TryParse(_dt_serie_no.Rows[0]["sales_quantity"].ToString(), out _sales_quantity);

                                                                        // The values read above do not affect the result. A
                                                                        // serial number is always restored to fully in
                                                                        // stock.
                                                                        _dt_serie_no.Rows[0]["rest_quantity"] = 1.00m;
                                                                        _dt_serie_no.Rows[0]["sales_quantity"] = 0.00m;

                                                                        _dt_serie_no.AcceptChanges();

                                                                        // Row 0 is written back by its id on the shared
                                                                        // connection.
                                                                        int _update_result_new = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_serie_no, 0, 1, true, "id", conn.cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // All serial TMP links for the line are removed
                                                        // after the loop, including links whose stock row
                                                        // was skipped.
                                                        db_batch_serie_func.delete_SalesLine_serie_TMP_id(_sale_line_id, conn.da);
                                                    }

                                                    // Both numbers are cleared on the line and its stock
                                                    // transaction. A new batch can then be given through
                                                    // this menu item.
                                                    _line_list[0].serial_number = "";
                                                    // Clearing both numbers on the entity is what the
                                                    // DataTable sync and the transaction update below
                                                    // write out.
                                                    _line_list[0].batch_number = "";

                                                    // The handler is detached so that rewriting the row
                                                    // from the entity does not run the grid's
                                                    // cell-update handling.
                                                    GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);

                                                    // A false result from the sync skips the row write
                                                    // and the transaction update, but the handler is
                                                    // still attached again below.
                                                    if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                    {
                                                        _ds_lines.AcceptChanges();
                                                        // Only the row at _row_index is written, keyed by
                                                        // "id".
                                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);

                                                        long _identification_id = 0;
                                                        if (_line_list[0].identification_id != null)
                                                            long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id);
                                                        // This path calls the batch-and-serial transaction
                                                        // update, so both cleared numbers are stored. First
                                                        // assignment below uses the batch-only update.
                                                        if (_identification_id > 0)
                                                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, conn.cn);
                                                    }

                                                    // The handler is attached again inside the try,
                                                    // after the sync and the writes.
                                                    GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The first three arguments for the error mail are a
                                                // fixed tag, a timestamp text and a message naming
                                                // the order number and line id.
                                                string _mt1 = "TryCatch";
                                                // Slashes and spaces become underscores and colons
                                                // are dropped. For example, a time part of 14:07:09
                                                // becomes 140709.
                                                string _mt2 = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                                // BilagsNr is read from the line entity, not from
                                                // the header, in this message.
                                                string _mt3 = "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + _line_list[0].BilagsNr + " linje id: " + _line_list[0].id;

                                                // The exception is not rethrown. The user sees
                                                // nothing, and writes already made on the connection
                                                // stay in place.
                                                Log_files.Error_log_email(_mt1, _mt2, _mt3, ex, "");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // First assignment (no TMP batch row yet). It requires an
                                        // item line with stock code SalgAktiv or BlankAktiv, and
                                        // an item whose batch or serial code is BatchKoder or
                                        // serienummerkode.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            // An empty item number ends first assignment with no
                                            // message.
                                            if (_line_list[0].VareNr != "")
                                            {
                                                LagerVareTyper _vare_type = LagerVareTyper.Vare;

                                                _vare_type = LagerVareTyper.Vare;
                                                _vare_type = (LagerVareTyper)_line_list[0].Varetype;

                                                // The line type is read from the form field
                                                // _FakturaLineTypes_now, not from the line entity.
                                                // Any type other than Vare ends here with no
                                                // message.
                                                if (_FakturaLineTypes_now == FakturaLineTypes.Vare)
                                                {
                                                    // Any other stock code ends first assignment with no
                                                    // message.
                                                    if (_line_lagerkode == Lagerkoder.SalgAktiv || _line_lagerkode == Lagerkoder.BlankAktiv)
                                                    {
                                                        string _item_no = _line_list[0].VareNr;

                                                        // _batch_no receives the batch text from whichever
                                                        // dialog runs. It stays empty if no dialog produces
                                                        // a usable number.
                                                        string _batch_no = "";

                                                        int _sales_order_table_id = 0;

                                                        // The header id is later given to the create form,
                                                        // stored in the TMP row, and used to look up the
                                                        // batch created from this sale.
                                                        _sales_order_table_id = _head_list[0].id;

                                                        _sale_line_id = _line_list[0].id;

                                                        // VareNr was already checked as non-empty above, so
                                                        // this test holds whenever it is reached.
                                                        if (_item_no != "")
                                                        {
                                                            // Either code field may hold either value and still
                                                            // pass. The batch-specific test that follows is
                                                            // narrower.
                                                            if (_item_batch_no_code == LagerBatch_SerieNrkoder.BatchKoder || _item_batch_no_code == LagerBatch_SerieNrkoder.serienummerkode ||
                                                                _item_serie_no_code == LagerBatch_SerieNrkoder.BatchKoder || _item_serie_no_code == LagerBatch_SerieNrkoder.serienummerkode)
                                                            {
                                                                // Only the batch code leads to a batch dialog. An
                                                                // item that is coded for serial numbers only passes
                                                                // the outer test but gets nothing assigned here.
                                                                if (_item_batch_no_code == LagerBatch_SerieNrkoder.BatchKoder || _item_batch_no_code == LagerBatch_SerieNrkoder.serienummerkode)
                                                                {
                                                                    // The TMP batch rows are fetched again on the shared
                                                                    // connection, just before deciding between the
                                                                    // create and pick modes.
                                                                    DataTable _dt_batch_no_line = new DataTable();
                                                                    _dt_batch_no_line = db_batch_serie_func.get_SalesLine_batch_TMP(_sale_line_id, conn.da);

                                                                    // This re-check guards against a TMP batch row
                                                                    // created since the first query. It uses the same
                                                                    // connection.
                                                                    if (_dt_batch_no_line.Rows.Count == 0)
                                                                    {
                                                                        // This table decides the mode. Its row count chooses
                                                                        // create or pick, and it becomes the source of the
                                                                        // grid shown in pick mode.
                                                                        DataTable _dt_batch_no = new DataTable();
                                                                        // These are stock batches for the item that can
                                                                        // cover the line quantity. With none, the user
                                                                        // creates a new batch for this sale. With some, the
                                                                        // user picks one.
                                                                        _dt_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(_item_no, (decimal)_line_list[0].Antal, conn.da);

                                                                        // Zero rows means no stock batch covers the
                                                                        // quantity, so a new batch must be created for this
                                                                        // sale.
                                                                        if (_dt_batch_no.Rows.Count == 0)
                                                                        {
                                                                            // The quantity is rounded up to a whole count for
                                                                            // the create form. For example, 2.3 rounds to 2 and
                                                                            // is then raised to 3, and 2.5 rounds to even 2 and
                                                                            // is then raised to 3. An exact 4 stays 4. Values
                                                                            // under zero, such as -1.5, round to -2 and are then
                                                                            // raised to -1. A null Antal throws on the cast.
                                                                            decimal _tmp = (decimal)_line_list[0].Antal;

                                                                            // The rounded count goes into the shared
                                                                            // GlobalVar.quantity_seriel_no_to_take, which is
                                                                            // also passed straight into the create form's
                                                                            // constructor.
                                                                            GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(_tmp, MidpointRounding.ToEven);

                                                                            if ((decimal)GlobalVar.quantity_seriel_no_to_take < _tmp)
                                                                                GlobalVar.quantity_seriel_no_to_take++;

                                                                            // The "from sales" mode creates a batch tied to this
                                                                            // line and order. That is why the cleanup above
                                                                            // recognises it by sales_id being this line and
                                                                            // purch_id being this header.
                                                                            batch_serie_number_create _f_batch_serie = new batch_serie_number_create(inven_batch_or_seriel_no_type.Batch, 1.00m, _sale_line_id, _sales_order_table_id, inven_batch_or_seriel_no_from.sales, true, _item_no, GlobalVar.quantity_seriel_no_to_take, "");
                                                                            // The form gets a copy of the empty result table.
                                                                            // Changes the form makes to it do not reach
                                                                            // _dt_batch_no.
                                                                            _f_batch_serie._dt_batch_serie = _dt_batch_no.Copy();
                                                                            // The title is set after construction and before
                                                                            // ShowDialog, so it is in place at first display. It
                                                                            // asks the user to enter one batch number.
                                                                            _f_batch_serie.Text = "Angiv (1) batch nummer";
                                                                            // The prompt tells the user to type the batch number
                                                                            // and press the save button (F3).
                                                                            _f_batch_serie.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                            // The length note appears only in create mode. Pick
                                                                            // mode blanks this label.
                                                                            _f_batch_serie.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                                            // The create form runs modally. Its result value is
                                                                            // read from the form before it is disposed.
                                                                            DialogResult _result = _f_batch_serie.ShowDialog();

                                                                            // Only OK is inspected further. Any other result
                                                                            // goes to the else branch, which just disposes the
                                                                            // form.
                                                                            if (_result == DialogResult.OK)
                                                                            {
                                                                                // _return_value_create is copied out before Dispose,
                                                                                // because the form's field is the only way the
                                                                                // create result comes back.
                                                                                int _value = _f_batch_serie._return_value_create;

                                                                                _f_batch_serie.Dispose();

                                                                                // A positive _return_value_create means a batch was
                                                                                // created. It is then looked up again by item,
                                                                                // header and line to get its batch number and stock
                                                                                // row id.
                                                                                if (_value > 0) // Persobatch created
                                                                                {
                                                                                    _dt_batch_no = new DataTable();

                                                                                    // The lookup uses the item number, header id and
                                                                                    // line id, which are the same keys the create form
                                                                                    // received.
                                                                                    _dt_batch_no = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(_item_no, _sales_order_table_id, _sale_line_id, conn.da);

                                                                                    // Only Rows[0] is used if several created batches
                                                                                    // match the lookup.
                                                                                    if (_dt_batch_no.Rows.Count > 0)
                                                                                    {
                                                                                        _batch_no = "";

                                                                                        // The batch text is read straight from the first
                                                                                        // row. A DBNull gives "" and blocks the link below.
                                                                                        _batch_no = _dt_batch_no.Rows[0]["batch_no"].ToString();

                                                                                        int _inven_seriel_no_id = 0;
                                                                                        // A failed parse leaves 0, which also blocks the
                                                                                        // link below.
                                                                                        int.TryParse(_dt_batch_no.Rows[0]["id"].ToString(), out _inven_seriel_no_id);

                                                                                        // The line is linked only when both the number and
                                                                                        // the stock row id are valid. Otherwise nothing is
                                                                                        // written and the dialog result is dropped.
                                                                                        if (_batch_no != "" && _inven_seriel_no_id > 0)
                                                                                        {
                                                                                            // The TMP row ties line, header, batch text and
                                                                                            // stock row together. The cleanup path above needs
                                                                                            // all of these.
                                                                                            DataRow new_row_batch = _dt_batch_no_line.NewRow();

                                                                                            // Company is the active company id from GlobalVar.
                                                                                            // fak_line_id and fak_table_id hold the sales line
                                                                                            // id and header id.
                                                                                            new_row_batch["Company"] = GlobalVar.ActiveId;
                                                                                            new_row_batch["fak_line_id"] = _sale_line_id;
                                                                                            new_row_batch["batch_no"] = _batch_no;
                                                                                            new_row_batch["fak_table_id"] = _sales_order_table_id;
                                                                                            // This id is what the cleanup path later reads to
                                                                                            // find the stock row for this link.
                                                                                            new_row_batch["inven_serie_no_id"] = _inven_seriel_no_id;

                                                                                            // Rows.Add followed by AcceptChanges leaves the new
                                                                                            // row with RowState Unchanged. DoInsert_WOC is
                                                                                            // therefore given the row's index, which is the last
                                                                                            // one, instead of finding it by state.
                                                                                            _dt_batch_no_line.Rows.Add(new_row_batch);
                                                                                            _dt_batch_no_line.AcceptChanges();

                                                                                            // Indsæt ny batchnr på linjen
                                                                                            int _create_result = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_batch_no_line, _dt_batch_no_line.Rows.Count - 1, 1, true, conn.cn);

                                                                                            // Only the batch number is written to the line and
                                                                                            // its stock transaction, through the batch-only
                                                                                            // update, so the serial number is left as it is.
                                                                                            _line_list[0].batch_number = _batch_no;

                                                                                            // The row index is read again, because the dialogs
                                                                                            // may have changed the grid's current position.
                                                                                            DataRow r_on_current_line = ((DataRowView)_bs_lines.Current).Row;
                                                                                            // The row index is taken again from the current
                                                                                            // DataRowView, after both modal dialogs have closed.
                                                                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r_on_current_line);

                                                                                            GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);

                                                                                            // If the sync fails, the row write and the
                                                                                            // transaction update are both skipped, but the
                                                                                            // handler is still attached again below.
                                                                                            if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                                            {
                                                                                                _ds_lines.AcceptChanges();
                                                                                                // Only the row at _row_index is written, keyed by
                                                                                                // "id".
                                                                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);

                                                                                                long _identification_id = 0;
                                                                                                if (_line_list[0].identification_id != null)
                                                                                                    long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id);
                                                                                                // The batch-only transaction update leaves the
                                                                                                // transaction's serial number as it was, matching
                                                                                                // the entity, where only batch_number changed.
                                                                                                if (_identification_id > 0)
                                                                                                    db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(_identification_id, _line_list[0].batch_number, conn.cn);
                                                                                            }

                                                                                            // The handler is attached again after the sync,
                                                                                            // whether or not it succeeded.
                                                                                            GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // A result other than OK disposes the create form
                                                                                // and assigns nothing. No TMP row is written and the
                                                                                // line is not changed.
                                                                                _f_batch_serie.Dispose();
                                                                            }
                                                                        }
                                                                        else if (_dt_batch_no.Rows.Count > 0)
                                                                        {
                                                                            // The picking mode shows the existing batches copied
                                                                            // from the query result. The user's active grid row
                                                                            // is the choice.
                                                                            batch_serie_number_create _f_batch_serie = new batch_serie_number_create(inven_batch_or_seriel_no_type.Batch, 1.00m, _sale_line_id, _sales_order_table_id, inven_batch_or_seriel_no_from.purch);
                                                                            // Pick mode uses the shorter constructor with the
                                                                            // purch origin. Unlike create mode, no item number
                                                                            // or quantity is passed.
                                                                            _f_batch_serie._dt_batch_serie = _dt_batch_no.Copy();
                                                                            // The title asks the user to choose one batch number
                                                                            // from the grid.
                                                                            _f_batch_serie.Text = "Vælg (1) batch nummer";
                                                                            _f_batch_serie.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                            // The length note is blanked, since no new text is
                                                                            // typed in pick mode.
                                                                            _f_batch_serie.l_angiv_batch_or_serie_max_info.Text = "";
                                                                            // The pick form runs modally. Its grid's active row
                                                                            // is read before the form is disposed.
                                                                            DialogResult _result = _f_batch_serie.ShowDialog();

                                                                            if (_result == DialogResult.OK)
                                                                            {
                                                                                // Closing with OK but no active row assigns nothing.
                                                                                if (_f_batch_serie.grid_batch_serie_no.ActiveRow != null)
                                                                                {
                                                                                    // Master users see the chosen batch number in a
                                                                                    // plain MessageBox before it is applied.
                                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                                        System.Windows.Forms.MessageBox.Show(_f_batch_serie.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                                                    // The batch value is reset before it is read from
                                                                                    // the active grid row.
                                                                                    _batch_no = "";

                                                                                    // The values are read from the grid before the form
                                                                                    // is disposed. The cells are not available once the
                                                                                    // form is disposed.
                                                                                    _batch_no = _f_batch_serie.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();

                                                                                    int _inven_seriel_no_id = 0;
                                                                                    // The id cell is parsed from text. A failed parse
                                                                                    // leaves 0, which blocks the assignment below.
                                                                                    int.TryParse(_f_batch_serie.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out _inven_seriel_no_id);

                                                                                    // The form is disposed only after both cell values
                                                                                    // have been copied into locals.
                                                                                    _f_batch_serie.Dispose();

                                                                                    // Both a non-empty batch number and a positive stock
                                                                                    // row id are needed. Otherwise the pick is dropped
                                                                                    // and nothing is written.
                                                                                    if (_batch_no != "" && _inven_seriel_no_id > 0)
                                                                                    {
                                                                                        // This is the same TMP link row as in create mode,
                                                                                        // here pointing at an existing stock batch chosen by
                                                                                        // the user.
                                                                                        DataRow new_row_batch = _dt_batch_no_line.NewRow();

                                                                                        new_row_batch["Company"] = GlobalVar.ActiveId;
                                                                                        new_row_batch["fak_line_id"] = _sale_line_id;
                                                                                        new_row_batch["batch_no"] = _batch_no;
                                                                                        new_row_batch["fak_table_id"] = _sales_order_table_id;
                                                                                        new_row_batch["inven_serie_no_id"] = _inven_seriel_no_id;

                                                                                        // Add followed by AcceptChanges leaves the row
                                                                                        // Unchanged, so the insert below is given its index,
                                                                                        // the last row, explicitly.
                                                                                        _dt_batch_no_line.Rows.Add(new_row_batch);
                                                                                        _dt_batch_no_line.AcceptChanges();

                                                                                        // Indsæt ny batchnr på linjen
                                                                                        int _create_result = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_batch_no_line, _dt_batch_no_line.Rows.Count - 1, 1, true, conn.cn);

                                                                                        // Only batch_number changes on the entity.
                                                                                        // serial_number keeps its current value.
                                                                                        _line_list[0].batch_number = _batch_no;

                                                                                        DataRow r_on_current_line = ((DataRowView)_bs_lines.Current).Row;
                                                                                        // The index is taken again from the current grid
                                                                                        // row, because the pick dialog has been shown since
                                                                                        // the last read.
                                                                                        _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r_on_current_line);

                                                                                        GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);

                                                                                        // A failed sync skips the row write and the
                                                                                        // batch-only transaction update, but the handler is
                                                                                        // still attached again below.
                                                                                        if (list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                                        {
                                                                                            _ds_lines.AcceptChanges();
                                                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", conn.cn);

                                                                                            long _identification_id = 0;
                                                                                            if (_line_list[0].identification_id != null)
                                                                                                long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id);
                                                                                            // The transaction gets only the batch number,
                                                                                            // matching the batch-only change on the line.
                                                                                            if (_identification_id > 0)
                                                                                                db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(_identification_id, _line_list[0].batch_number, conn.cn);
                                                                                        }

                                                                                        GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);

                                                                                        // The chosen batch's quantity is reserved by moving
                                                                                        // Antal from rest to sales. For example, rest 10,
                                                                                        // sales 0 and Antal 3 become rest 7, sales 3. The
                                                                                        // cleanup path reverses this.
                                                                                        int _inven_seriel_no_row_pos = -1;

                                                                                        // The id lookup uses a DataTable filter expression
                                                                                        // on the loaded copy of the batches, not a new
                                                                                        // query.
                                                                                        DataRow[] dr = _dt_batch_no.Select("id='" + _inven_seriel_no_id + "'");

                                                                                        // Select returns an empty array when the id is not
                                                                                        // in the loaded table. The batch quantities are then
                                                                                        // left as loaded, while the link row and line number
                                                                                        // are already written.
                                                                                        if (dr.Count() > 0)
                                                                                        {
                                                                                            // IndexOf turns the found row back into its
                                                                                            // position, which DoUpdate_WOC needs as its row
                                                                                            // index.
                                                                                            _inven_seriel_no_row_pos = _dt_batch_no.Rows.IndexOf(dr[0]);

                                                                                            // The position is checked for 0 or more before it is
                                                                                            // used as a row index.
                                                                                            if (_inven_seriel_no_row_pos >= 0)
                                                                                            {
                                                                                                // Opdater kvantiteten på indkøbsline
                                                                                                decimal _rest_quantity = 0.00m;
                                                                                                decimal _sales_quantity = 0.00m;

                                                                                                // A DBNull rest_quantity counts as 0 before Antal is
                                                                                                // subtracted.
                                                                                                if (_dt_batch_no.Rows[_inven_seriel_no_row_pos]["rest_quantity"] != DBNull.Value)
                                                                                                    decimal.TryParse(_dt_batch_no.Rows[_inven_seriel_no_row_pos]["rest_quantity"].ToString(), out _rest_quantity);

                                                                                                if (_dt_batch_no.Rows[_inven_seriel_no_row_pos]["sales_quantity"] != DBNull.Value)
                                                                                                    decimal.TryParse(_dt_batch_no.Rows[_inven_seriel_no_row_pos]["sales_quantity"].ToString(), out _sales_quantity);

                                                                                                // The new values live only in the loaded table until
                                                                                                // DoUpdate_WOC below writes the row.
                                                                                                _dt_batch_no.Rows[_inven_seriel_no_row_pos]["rest_quantity"] = _rest_quantity - (decimal)_line_list[0].Antal;
                                                                                                _dt_batch_no.Rows[_inven_seriel_no_row_pos]["sales_quantity"] = _sales_quantity + (decimal)_line_list[0].Antal;
                                                                                                _dt_batch_no.AcceptChanges();

                                                                                                // Only the row at _inven_seriel_no_row_pos is
                                                                                                // written, keyed by "id", on the shared connection.
                                                                                                _create_result = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_batch_no, _inven_seriel_no_row_pos, 1, true, "id", conn.cn);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                { _f_batch_serie.Dispose(); }
                                                                            }
                                                                            else if (_result != DialogResult.OK)
                                                                            {
                                                                                // A result other than OK disposes the pick form. No
                                                                                // TMP link, line change or quantity move is made.
                                                                                _f_batch_serie.Dispose();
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
                                }
                            }
                            else
                            {
                                // Shown when the line has no item number or its BatchNr does not
                                // mark it as a batch/serial line.
                                MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
    #endregion
}
