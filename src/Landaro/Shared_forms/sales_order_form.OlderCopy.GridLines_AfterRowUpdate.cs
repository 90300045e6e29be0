/*
 * Saves a sales-order grid row once it is committed, either inserting a new line or writing back
 * an edited one, and keeps inventory transactions, batch/serial records, production pick lists and
 * header totals in step with it. Both paths find the row through the binding source's current item
 * and share form state: the line entity `_line_list[0]`, the header `_head_list[0]`, `_ds_lines`,
 * `_row_index` and `_identification_id`. An insert may open a dialog to choose batch and serial
 * numbers. The chosen records are then saved in one tracked transaction by the three static
 * helpers at the end, after which the row is saved again. An update saves only when a column has
 * really changed, and it drops the line's inventory transaction when the line stops being a
 * standard line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Shared;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabs;
using System.Collections;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// Runs once per committed grid row. A line entity id of 0 selects the insert path; any
        /// other id selects the update path. Both paths read `_line_list[0]` and `_head_list[0]`,
        /// so these must describe the row being committed.
        /// </summary>
        private void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            #region 1. Decleration Section    
            // This is set once and never changed in this method, so the inventory blocks below
            // depend only on the line type and the warehouse code.
            bool go_inventory_update = true;

            decimal c_00;
            // The decimal constructor with scale 2 gives zero written as 0.00. Comparing it with
            // `!=` is numeric, so a quantity of 0 still counts as equal to it.
            c_00 = new decimal(0, 0, 0, false, 2);

            #endregion     

            #region INSERT

            // An id of 0 means the line has never been stored, so this branch creates the database
            // row and everything that hangs off it.
            if (_line_list[0].id == 0)
            {
                string _batch_no = "";
                string _serie_no = "";

                // Opens a single connection for the whole insert. Its data adapter and connection
                // are passed to every database helper below, and it is disposed when the block
                // ends.
                using (Landaro.DAL.db_conn this_conn = new Landaro.DAL.db_conn(this.Name))
                {
                    System.Data.DataRow _rwx = ((DataRowView)_bs_lines.Current).Row;

                    // The row index into the lines table is kept in `_row_index`. The insert,
                    // update and write-back calls below all address the row by this index, not by
                    // the row object.
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_rwx);

                    // Marks the row unchanged before the inventory transaction is built from it.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    Lagerkoder _l_kode = 0;

                    int? _Lkode = _line_list[0].LagerKode;
                    // `.Value` throws if the line has no warehouse code, so a null `LagerKode`
                    // aborts the whole handler.
                    _l_kode = (Lagerkoder)(_Lkode.Value);

                    #region 1 SalesLineTypes WH_INVEN_TRANSACTION Transefer
                    // A new line starts with no inventory transaction. The id is passed by
                    // reference below so the call can set it, and whatever it holds afterwards is
                    // stored in the row's `identification_id` column.
                    _identification_id = 0;

                    // Only standard lines on warehouse `Lager_1` or `Lager_2` get an inventory
                    // transaction. The `true` argument in the call sets this path apart from the
                    // update path, which passes `false`.
                    if (go_inventory_update && _FakturaLineTypes_now == SalesLineTypes.Standard)
                    {

                        if (_l_kode == Lagerkoder.Lager_1 || _l_kode == Lagerkoder.Lager_2)
                        {
                            _identification_id = 0;

                            _dt_inven_transact = new DataTable();
                            _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(this_conn.da, _identification_id);

                            int _order_status_number;
                            // When `OrdreStatus_id` is null or not numeric, TryParse fails and the
                            // status number stays 0.
                            int.TryParse(System.Convert.ToString(_head_list[0].OrdreStatus_id), out _order_status_number);

                            Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_TA(_rwx, _dt_inven_transact, true, this_order_processing,
                                                                null, _order_status_number, c_00, ref _identification_id,
                                                                _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta,
                                                                (decimal)_head_list[0].Kurs, 0, this_conn.da, this_conn.cn);
                        }
                    }
                    #endregion

                    #region Setting for KIT items
                    LagerVareTyper _V_type;
                    _V_type = 0;
                    _V_type = 0;
                    // The original item type is kept in `_V_type` even when a kit item is
                    // rewritten below. The pick-list check further down therefore still sees the
                    // type the line was entered with.
                    _V_type = (LagerVareTyper)(_line_list[0].Varetype.Value);
                    // A kit item's type is replaced by the configured assembled-product type. The
                    // entity and the table row are both updated so the insert stores the new type.
                    if (_V_type == LagerVareTyper.KitItem)
                    {
                        short _assemble_product_type;
                        _assemble_product_type = 0;
                        _assemble_product_type = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;

                        _line_list[0].Varetype = _assemble_product_type;

                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = _assemble_product_type;
                    }
                    #endregion

                    // The transaction id and a `line_action` of 0 are written into the row before
                    // it is inserted, so they go into the database with it.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                    _ds_lines.Tables[_line_table_name].AcceptChanges();
                    // Inserts the row at `_row_index`. A positive result is used below as the new
                    // line's id, and any result of 0 or less skips the batch/serial and pick-list
                    // work.
                    int _line_insert = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, this_conn.cn);

                    #region Batch / serie numbers
                    // Batch/serial selection is offered only with the batch/serial licence, a
                    // successful insert and an item number. It also needs a standard line on
                    // warehouse 1 or 2, the same lines that got an inventory transaction.
                    if (LicenseUtils.BatchSerie && _line_insert > 0 && _line_list[0].VareNr != "")
                    {
                        if (_FakturaLineTypes_now == SalesLineTypes.Standard)
                        {
                            if (_l_kode == Lagerkoder.Lager_1 || _l_kode == Lagerkoder.Lager_2)
                            {
                                string _item_no = _line_list[0].VareNr;
                                int _line_id = 0;

                                // On this path the entity id is still 0, so the insert result
                                // becomes the line's id. The entity also takes the transaction id
                                // and `line_action` that were stored in the row.
                                if (_line_list[0].id == 0)
                                {
                                    _line_id = _line_insert;
                                    _line_list[0].id = _line_insert;
                                    _line_list[0].identification_id = _identification_id;
                                    _line_list[0].line_action = 0;
                                }
                                else if (_line_list[0].id != 0)
                                {
                                    _line_id = _line_list[0].id;
                                }

                                if (_item_no != "")
                                {
                                    if (LicenseUtils.BatchSerie)
                                    {
                                        if (_line_list != null && _line_list[0].id > 0)
                                        {
                                            string _batch_no_before = "";
                                            string _serie_no_before = "";

                                            if (_line_list[0].VareNr != "")
                                            {
                                                // Re-reads the current row and its index, so the
                                                // batch/serial save below writes to the row the
                                                // binding source points at now.
                                                _rwx = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_rwx);

                                                _line_id = _line_list[0].id;

                                                _l_kode = 0;
                                                _Lkode = _line_list[0].LagerKode;
                                                _l_kode = (Lagerkoder)(_Lkode.Value);

                                                // Whether the item needs batch or serial numbers is
                                                // decided from the item's batch and serial code
                                                // fields. When it does not, nothing further happens
                                                // for this line.
                                                if (Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.sales, _item_batch_no_code, _item_serie_no_code))
                                                {
                                                    _batch_no = _line_list[0].batch_number;
                                                    _serie_no = _line_list[0].serial_number;

                                                    // The numbers the line held before the dialog are
                                                    // kept. A non-empty value later triggers removal of
                                                    // the temporary records under this line's key.
                                                    _batch_no_before = _batch_no;
                                                    _serie_no_before = _serie_no;

                                                    decimal _quantity = c_00;
                                                    // The nullable quantity goes through its string form
                                                    // into a decimal. A null quantity stays at 0.00,
                                                    // which leads to the message that the quantity must
                                                    // be non-zero.
                                                    if (_line_list[0].Antal.HasValue)
                                                    {
                                                        decimal.TryParse(_line_list[0].Antal.ToString(), out _quantity);
                                                    }

                                                    if (_quantity != c_00)
                                                    {
                                                        // The dialog is given the item, its description, the
                                                        // quantity, the order id and document number, the
                                                        // line id, the current numbers and the item's
                                                        // batch/serial codes.
                                                        Landaro.Functions.batch_serie_no_choose_form _choose_form = new Landaro.Functions.batch_serie_no_choose_form(MainModuls.Sales, _line_list[0].VareNr, _line_list[0].Betegnelse, _quantity,
                                                                                        _head_list[0].id, _line_id, _head_list[0].BilagsNr, _batch_no, _serie_no, _item_batch_no_code, _item_serie_no_code);

                                                        if (_choose_form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                        {
                                                            // After OK the line's numbers are rebuilt from what
                                                            // was chosen and are no longer based on the old
                                                            // values.
                                                            _batch_no = "";
                                                            _serie_no = "";

                                                            // A batch number is stored on the line only when
                                                            // exactly one batch is chosen. With none, or with
                                                            // two or more, the line's batch number is empty.
                                                            if (_choose_form.list_batch_no_choosed_to_line.Count() == 1)
                                                            {
                                                                _batch_no = _choose_form.list_batch_no_choosed_to_line[0].batch_no;
                                                            }

                                                            bool _saved_ok;

                                                            if (_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                                                            {
                                                                List<string> _serie_list = new List<string>();
                                                                // Blank serial numbers are skipped. If every chosen
                                                                // entry is blank, the serial number field stays
                                                                // empty.
                                                                foreach (Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _serie in _choose_form.list_serie_no_choosed_to_line)
                                                                {
                                                                    if (_serie.serie_number != "")
                                                                    {
                                                                        _serie_list.Add(_serie.serie_number);
                                                                    }
                                                                }

                                                                if (_serie_list.Count() > 0)
                                                                {
                                                                    // The remaining serial numbers are joined into the
                                                                    // one string that the line's `serial_number` field
                                                                    // holds.
                                                                    _serie_no = Landaro.Functions.module_functions.serie_no_list_to_string(_serie_list);
                                                                }
                                                            }

                                                            _line_list[0].batch_number = _batch_no;
                                                            _line_list[0].serial_number = _serie_no;

                                                            // With a master login, a summary shows how many
                                                            // batch and serial entries were chosen and removed
                                                            // in each list before saving.
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                            {
                                                                Landaro.Utilities.LandaroMessageBox.Show("Batch...............: " + _choose_form.list_batch_no_choosed_to_line.Count().ToString()
                                                                    + "\nBatch remove........: " + _choose_form.list_batch_no_choosed_to_line_removed.Count().ToString()
                                                                    + "\n\nBatch_more..........: " + _choose_form.list_batch_no_choosed_to_line_more.Count().ToString()
                                                                    + "\nBatch_more remove...: " + _choose_form.list_batch_no_choosed_to_line_more_removed.Count().ToString()
                                                                    + "\n\nSerie...............: " + _choose_form.list_serie_no_choosed_to_line.Count().ToString()
                                                                    + "\nSerie remove........: " + _choose_form.list_serie_no_choosed_to_line_removed.Count().ToString(),
                                                                    "Gemme! (Masterlogin)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                            }

                                                            if (_batch_no_before != "" || _serie_no_before != "")
                                                            {
                                                                string _tmp_key = _head_list[0].BilagsNr.ToString() + "|" + _line_id.ToString();
                                                                Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_tmp(_tmp_key, _head_list[0].id, this_conn.da);
                                                            }

                                                            _saved_ok = true;

                                                            // A negative quantity, a fractional one such as -0.5
                                                            // too, skips the serial record updates.
                                                            if (_line_list[0].Antal.Value < 0)
                                                            {
                                                                _saved_ok = true;
                                                            }
                                                            else
                                                            {
                                                                // The six list saves run in a fixed order: first the
                                                                // removed batches, then the removed extra batches,
                                                                // the chosen batches, the chosen extra batches, the
                                                                // removed serials and finally the chosen serials.
                                                                // Each step runs only if every earlier step
                                                                // succeeded. One failure commits nothing and rolls
                                                                // the whole tracked transaction back, and so does
                                                                // any exception.
                                                                try
                                                                {
                                                                    Landaro.Utilities.SqlTracking.StartTrackingOpen();

                                                                    if (_saved_ok)
                                                                        _saved_ok = update_removed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line_removed);

                                                                    if (_saved_ok)
                                                                        _saved_ok = update_removed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line_more_removed);

                                                                    // For the main chosen batches and the chosen
                                                                    // serials, `true` keeps a line module of 4 on the
                                                                    // new record. For the extra batches, `false` always
                                                                    // resets it to 0.
                                                                    if (_saved_ok)
                                                                        _saved_ok = create_choosed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line, true);

                                                                    if (_saved_ok)
                                                                        _saved_ok = create_choosed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line_more, false);

                                                                    if (_saved_ok)
                                                                        _saved_ok = update_removed_inven_serie_no_list(_choose_form.list_serie_no_choosed_to_line_removed);

                                                                    if (_saved_ok)
                                                                        _saved_ok = create_choosed_inven_serie_no_list(_choose_form.list_serie_no_choosed_to_line, true);

                                                                    if (_saved_ok)
                                                                    {
                                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                    }
                                                                    else
                                                                    {
                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    _saved_ok = false;
                                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                }

                                                                // This runs after both commit and rollback, on the
                                                                // form's own connection rather than the tracked
                                                                // transaction.
                                                                Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(this_conn.da, this_conn.cn);
                                                            }

                                                            if (_saved_ok)
                                                            {
                                                                // The cell-update handler is detached while values
                                                                // are copied back into the grid's table. This stops
                                                                // the write-back from being handled as user edits,
                                                                // and the handler is attached again once the save is
                                                                // done.
                                                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);

                                                                // The entity, now holding the chosen numbers, is
                                                                // copied into the row at `_row_index`. The row is
                                                                // marked unchanged and then saved by its `id`
                                                                // column, just as the update path saves it.
                                                                if (Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    _ds_lines.AcceptChanges();
                                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", this_conn.cn);

                                                                    long _line_identification_id = 0;
                                                                    if (_line_list[0].identification_id.HasValue)
                                                                    {
                                                                        long.TryParse(_line_list[0].identification_id.ToString(), out _line_identification_id);
                                                                    }

                                                                    // The batch and serial numbers are copied onto the
                                                                    // line's inventory transaction only when the line
                                                                    // has one. An identification id of 0 or a null one
                                                                    // skips this.
                                                                    if (_line_identification_id > 0)
                                                                    {
                                                                        Landaro.DAL.db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_line_identification_id,
                                                                            _line_list[0].serial_number, _line_list[0].batch_number, this_conn.cn);
                                                                    }
                                                                }

                                                                GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                                            }
                                                        }

                                                        // When the dialog was not closed by another user and
                                                        // reports exactly one entry in its closed list, that
                                                        // entry is deleted by id. This happens whether or
                                                        // not the dialog ended with OK.
                                                        if (!_choose_form._closed_by_another_user && _choose_form.list_inven_serie_no_closed.Count() == 1)
                                                        {
                                                            Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(_choose_form.list_inven_serie_no_closed[0].id, this_conn.cn);
                                                        }

                                                        // The dialog is disposed on every path through this
                                                        // block, whatever it returned.
                                                        _choose_form.Dispose();
                                                    }
                                                    else
                                                    {
                                                        Landaro.Utilities.LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", "Licenstjek", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region MPS Pick list
                    // Bill-of-materials items need the production licence. Their pick-list entries
                    // get the new line id and are inserted row by row in one tracked transaction.
                    if (LicenseUtils.Production && _V_type == LagerVareTyper.Stykliste) // Stykliste
                    {
                        if (_line_insert > 0)
                        {
                            if (_mps_salesline_pick_list.Count() > 0)
                            {

                                foreach (var item in _mps_salesline_pick_list)
                                {
                                    item.line_id = _line_insert;
                                }

                                DataTable _dt_pick_list;
                                _dt_pick_list = new DataTable();
                                // An empty table with the database layout of `mps_sales_pick_list`
                                // is filled from the entity list. The converter's result replaces
                                // the table variable.
                                _dt_pick_list = Landaro.DAL.db_get_empty_tables_func.get_empty_table(this_conn.da, "mps_sales_pick_list");
                                _dt_pick_list = Landaro.Utilities.list_converter.convert_list_to_datatable_insert(_mps_salesline_pick_list, _dt_pick_list);

                                _dt_pick_list.AcceptChanges();

                                if (_dt_pick_list.Rows.Count > 0)
                                {
                                    try
                                    {
                                        Landaro.Functions.DBTransactionTracking.StartTracking();

                                        // Each row is inserted by its index through the global
                                        // tracking connection and transaction. Any exception rolls
                                        // back every pick-list row and shows a message.
                                        for (int x = 0; x <= _dt_pick_list.Rows.Count - 1; x++)
                                        {
                                            ToolLib.DbFunctionsAll.DoInsertTA(_dt_pick_list, x, 1, true,
                                                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                        Landaro.Functions.DBTransactionTracking.CommitTransAction();
                                    }
                                    catch
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show("Fejl gemme stykliste i database", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        Landaro.Functions.DBTransactionTracking.RollBackTracking();
                                    }

                                }
                            }
                        }
                    }
                    #endregion

                    // A line with a non-empty `HovedVareNr` also gets its component items
                    // inserted. They are priced by the configured assembled-product price method,
                    // and the wait cursor shows while this runs.
                    if (_line_list[0].HovedVareNr != "")
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        assemble_product_salesprice_method _sales_line_assemble_price_method;
                        _sales_line_assemble_price_method = 0;
                        _sales_line_assemble_price_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;

                        insert_samlelist_items(_head_list[0], _line_list[0], _sales_line_assemble_price_method, this_conn);

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }

                    // The header totals are recalculated last, after every line and component
                    // insert, on the same connection.
                    calc_head_totals(this_conn.cn);

                }
            }
            #endregion

            #region UPDATE
            else if (_line_list[0].id != 0)
            {
                System.Data.DataRow _rwx = ((DataRowView)_bs_lines.Current).Row;

                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_rwx);

                string MyItemNo = "";

                // The item number is read from the row's original version, the value before the
                // edit. It is used below to recompute stock for the item the line held before,
                // even if the item number was changed.
                MyItemNo = _ds_lines.Tables[_line_table_name].Rows[_row_index]["VareNr", System.Data.DataRowVersion.Original].ToString();

                // Columns whose current value differs from the original are collected. If none
                // changed, nothing is saved and no connection is opened.
                List<DataColumn> my_direct_change = Landaro.Utilities.list_converter.GetChangedColumns(_rwx, StringComparison.InvariantCulture, false);

                if (my_direct_change.Count > 0)
                {
                    using (Landaro.DAL.db_conn this_conn = new Landaro.DAL.db_conn(this.Name))
                    {
                        _identification_id = 0;
                        // The stored transaction id comes from the row's current values. If the
                        // value is not a number or is empty, TryParse leaves it at 0.
                        long.TryParse(_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id", System.Data.DataRowVersion.Current].ToString(), out _identification_id);

                        Lagerkoder _l_kode = 0;

                        int? _Lkode = _line_list[0].LagerKode;
                        _l_kode = (Lagerkoder)(_Lkode.Value);

                        #region 1 SalesLineTypes WH_INVEN_TRANSACTION Transefer

                        if (go_inventory_update)
                        {
                            if (_FakturaLineTypes_now == SalesLineTypes.Standard)
                            {
                                if (_l_kode == Lagerkoder.Lager_1 || _l_kode == Lagerkoder.Lager_2)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(this_conn.da, _identification_id);

                                    int _order_status_number;
                                    int.TryParse(System.Convert.ToString(_head_list[0].OrdreStatus_id), out _order_status_number);

                                    // This is the same call as on the insert path, but with
                                    // `false`. It is given the line's existing transaction id,
                                    // which the call may replace.
                                    Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_TA(_rwx, _dt_inven_transact, false, this_order_processing,
                                                                    null, _order_status_number, c_00, ref _identification_id,
                                                                    _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta,
                                                                    (decimal)_head_list[0].Kurs, 0, this_conn.da, this_conn.cn);
                                }
                            }

                            // A line that was standard and is now another type loses its inventory
                            // transaction. The first transaction row is deleted, the id is reset
                            // to 0 and the stock total of the original item is recalculated.
                            if (_FakturaLineTypes_now != SalesLineTypes.Standard)
                            {
                                if (_FakturaLineTypes_before == SalesLineTypes.Standard && _identification_id > 0)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(this_conn.da, _identification_id);
                                    ToolLib.DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", this_conn.cn);

                                    _identification_id = 0;

                                    Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(MyItemNo,
                                                this_conn.da, false, false);
                                }
                            }
                        }
                        #endregion

                        // The id, possibly new or 0, and a `line_action` of 0 go back into the
                        // row. AcceptChanges then makes these values the original version, so the
                        // next edit is compared against them.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        // Saves the row at `_row_index` using `id` as the key, then refreshes the
                        // header totals on the same connection.
                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", this_conn.cn);

                        calc_head_totals(this_conn.cn);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Clears the purchase and invoice dates on each entry and stores it. The loop stops at the
        /// first failed update and returns false, leaving later entries unsaved. An empty list
        /// returns true.
        /// </summary>
        private static bool update_removed_inven_serie_no_list(IList<Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities> _serie_no_list)
        {
            for (int x = 0; x < _serie_no_list.Count(); x++)
            {
                _serie_no_list[x].purch_date = null;
                _serie_no_list[x].invoice_date = null;

                if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(_serie_no_list[x]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stores a new copy of each chosen entry. A copy keeps line module 4 only when
        /// `_keep_module_4` is true and the source has module 4. For example, with the flag set and
        /// a source of module 4 the source is left as it is. Otherwise the copy gets module 0, and
        /// the source's sales id and debitor number are cleared and saved. Returns false at the
        /// first failed create or update.
        /// </summary>
        private static bool create_choosed_inven_serie_no_list(IList<Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities> _serie_no_list, bool _keep_module_4)
        {
            for (int x = 0; x < _serie_no_list.Count(); x++)
            {
                bool _is_module_4 = false;

                // The dates are cleared before the copy is made, so the copy carries null purchase
                // and invoice dates as well.
                _serie_no_list[x].purch_date = null;
                _serie_no_list[x].invoice_date = null;

                Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _new_serie_no = copy_inven_serie_no_to_line(_serie_no_list[x]);

                if (_keep_module_4 && _serie_no_list[x].line_module == 4)
                {
                    _new_serie_no.line_module = 4;
                    _is_module_4 = true;
                }
                else
                {
                    _new_serie_no.line_module = 0;
                }

                if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(_new_serie_no))
                {
                    return false;
                }

                if (!_is_module_4)
                {
                    _serie_no_list[x].sales_id = 0;
                    _serie_no_list[x].debitor_no = "";

                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(_serie_no_list[x]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a new entity from the source. An id of 0 means it is stored as a new record, and
        /// `invoice_id` holds the source record's id. The line module is always 0, and the caller
        /// sets it again afterwards.
        /// </summary>
        private static Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities copy_inven_serie_no_to_line(Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _source)
        {
            Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _copy = new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities();

            _copy.batch_no = _source.batch_no;
            _copy.Company = _source.Company;
            _copy.creditor_no = _source.creditor_no;
            _copy.debitor_no = _source.debitor_no;
            _copy.id = 0;
            _copy.invoice_date = _source.invoice_date;
            _copy.invoice_id = _source.id;
            _copy.invoice_no = _source.invoice_no;
            _copy.item_no = _source.item_no;
            _copy.line_module = 0;
            _copy.line_type = _source.line_type;
            _copy.mps_date = _source.mps_date;
            _copy.mps_id = _source.mps_id;
            _copy.mps_no = _source.mps_no;
            _copy.mps_quantity = _source.mps_quantity;
            _copy.purch_date = _source.purch_date;
            _copy.purch_id = _source.purch_id;
            _copy.purch_no = _source.purch_no;
            _copy.purch_quantity = _source.purch_quantity;
            _copy.rest_quantity = _source.rest_quantity;
            _copy.sales_id = _source.sales_id;
            _copy.sales_quantity = _source.sales_quantity;
            _copy.serie_number = _source.serie_number;
            _copy.trans_akt = _source.trans_akt;

            return _copy;
        }


        #endregion
    }
}
