/*
 * Lets the user attach a batch number to the first selected sales line of an order, or release the
 * batch already attached, working through a temporary table that links sales lines to inventory
 * serial/batch records. If the line already has a temp batch row, the user is asked to confirm it.
 * Answering No releases every batch and serial link of the line, deletes or restocks the inventory
 * record behind each link, blanks the line's numbers and saves the line. If no temp row exists,
 * the user either creates a new batch or picks one from stock in the batch_serie_number_create
 * dialog, and the result is stored as a new temp row, written back into the line and copied to the
 * inventory transaction; a picked batch also has the line quantity deducted from its stock. All
 * work runs on one db_conn opened per click, and the code reads the first entry of _line_list and
 * _head_list together with the grid's current row, taking them to be the same line.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using Landaro.Utilities;
using Enities = Landaro.Utilities.Enities;
using ColorConstant = Landaro.Utilities.ColorConstant;
using InvenCons = Landaro.Utilities.ConstantValuesFunc;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.EDI;
using HelpFunc = Landaro.Functions.HelpFunctions;
using Landaro.Functions;
using UltraWinGridUtils = Landaro.Utilities.UltraWinGridUtility;

using ToolLib;

#endregion


namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        #region B4b. Class member methods

        // Tilføj batch/serie nr.
        private void show_batch_Click(object sender, System.EventArgs e)
        {
            // Each of these guards ends the click silently: no selected lines, no batch/serial
            // license module, or a first line whose id is not positive. Only the item and
            // batch-code check further down tells the user why nothing happens.
            if (_line_list != null)
            {
                if (LicenseUtils.ModBatchSerie)
                {
                    if (_line_list[0].id > 0)
                    {
                        // Starts at zero so that a BatchNr which cannot be parsed falls through to
                        // the message at the end, exactly like an unsupported code.
                        int _item_batch_no_code_value = 0;
                        // BatchNr is read through its string form, so a non-numeric value leaves
                        // the code at 0. Only the codes 2 and 3 go on, and only for a line that
                        // has an item number; any other value, 0 included, ends at the message in
                        // the else branch.
                        int.TryParse(_line_list[0].BatchNr.ToString(), out _item_batch_no_code_value);
                        if (_line_list[0].VareNr != "" &&
                            (_item_batch_no_code_value == 2 || _item_batch_no_code_value == 3)
                            )
                        {
                            // The line id read here keys every temp-table lookup, insert and
                            // delete below. It is also compared with the sales_id stored on
                            // inventory serial/batch records to decide whether such a record
                            // belongs to this line.
                            int sales_line_id = _line_list[0].id;
                            Lagerkoder item_lagerKode = Lagerkoder.Ingen;
                            // LagerKode must hold a value at this point, because .Value on an
                            // empty nullable throws before any database work begins. The storage
                            // code read here is used only later, in the branch that offers a
                            // batch.
                            item_lagerKode = (Lagerkoder)_line_list[0].LagerKode.Value;
                            //oprydning i kald til [show_batch] og [show_serie_Click];
                            using (DAL.db_conn Conn = new DAL.db_conn(this.Name))
                            {
                                //undersøg linje 1 (den øverste) - tjek om den har batchnummer angivet
                                DataTable dt = db_batch_serie_func.get_SalesLine_batch_TMP(sales_line_id, Conn.da);
                                // This first read of the batch temp table picks the branch. Any
                                // row means a batch is already linked and the user is asked about
                                // it; no row means the user is offered a new or an existing batch.
                                // Only the first row's batch_no is shown, even when several rows
                                // exist.
                                if (dt.Rows.Count > 0)
                                {
                                    // Answering Yes ends the click with nothing changed. Answering
                                    // No runs the cleanup below, after which running this menu
                                    // item again finds no temp row and lands in the branch that
                                    // offers a new batch.
                                    if (MessageBoxLandaroUtil.Show("Batchnummer", "Denne linje har [ " + dt.Rows[0]["batch_no"].ToString() + " ] batchnummer angivet!\n\nEr det rigtigt?\n\n- [Ja] Angivet batchnummer forbliver uændret!\n- [Nej] fjernes det aktuelle batchnummer, og der gives mulighed for at angive et nyt via dette menupunkt!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    {
                                        // Any exception in the cleanup is caught and logged below.
                                        // Writes already sent through the connection before the
                                        // failure are not undone by this catch, so a failure part
                                        // way can leave some inventory records changed while temp
                                        // rows of the line are still present.
                                        try
                                        {
                                            #region update business layer
                                            //Find index på rækken der retter på vej
                                            DataRow cr_row = ((System.Data.DataRowView)_bs_lines.Current).Row;
                                            // The index of the grid's current row is kept in the
                                            // shared field _row_index. The converter and
                                            // DoUpdate_WOC use it further down to write the line
                                            // back to that exact row of the lines table.
                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cr_row);

                                            //item_no
                                            LagerVareTyper item_type = LagerVareTyper.Vare;
                                            item_type = LagerVareTyper.Vare;
                                            item_type = (LagerVareTyper)_line_list[0].Varetype.Value;

                                            // The cleanup runs only for order lines. For any other
                                            // line type the try block ends once the row index has
                                            // been stored, and no data is changed.
                                            if (_FakturaLineTypes_now == FakturaLineTypes.Order)
                                            {
                                                string _item_identifier = _line_list[0].VareNr;
                                                int _head_id = 0;
                                                // The id of the first order head is compared with
                                                // the purch_id of each inventory record to decide
                                                // whether that record was created for this order.
                                                _head_id = _head_list[0].id;
                                                sales_line_id = _line_list[0].id;

                                                #region  SalesLine_batch_TMP
                                                DataTable dtSalesLineBatchTmp = new DataTable();
                                                // All temp batch rows of the line are read again.
                                                // Each may carry an inven_serie_no_id pointing at
                                                // the inventory serial/batch record the batch was
                                                // taken from or created as.
                                                dtSalesLineBatchTmp = db_batch_serie_func.get_SalesLine_batch_TMP(sales_line_id, Conn.da);
                                                if (dtSalesLineBatchTmp.Rows.Count > 0)
                                                {
                                                    foreach (DataRow dr in dtSalesLineBatchTmp.Rows)
                                                    {
                                                        // Starts at -1 so that a null id skips the inventory
                                                        // step; a value that fails to parse becomes 0 and is
                                                        // skipped the same way.
                                                        int inven_serie_no_id = -1;
                                                        if (dr["inven_serie_no_id"] != DBNull.Value)
                                                        {
                                                            if (int.TryParse(dr["inven_serie_no_id"].ToString(), out inven_serie_no_id))
                                                            { }
                                                        }
                                                        // A row without a positive inventory id gets no
                                                        // inventory step. The row itself is still removed,
                                                        // because the delete after the loop drops all batch
                                                        // temp rows of the line at once, not row by row.
                                                        if (inven_serie_no_id > 0)
                                                        {
                                                            bool do_delete = false;
                                                            DataTable dtInvenSerieNo = new DataTable();
                                                            // Reads the one inventory serial/batch record named
                                                            // by the temp row, with its purch_id, sales_id and
                                                            // quantity columns.
                                                            dtInvenSerieNo = db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, Conn.da);
                                                            // The inventory record is handled only when exactly
                                                            // one row comes back for the id. Zero rows or
                                                            // several rows leave it untouched, and the temp row
                                                            // is still deleted after the loop.
                                                            if (dtInvenSerieNo.Rows.Count == 1)
                                                            {
                                                                #region dt
                                                                // Both ids default to 0, so a null or unparsable
                                                                // column counts as unset and the record cannot
                                                                // qualify for deletion.
                                                                int db_purch_id = 0;
                                                                int db_sales_id = 0;
                                                                if (dtInvenSerieNo.Rows[0]["purch_id"] != DBNull.Value)
                                                                {
                                                                    if (int.TryParse(dtInvenSerieNo.Rows[0]["purch_id"].ToString(), out db_purch_id))
                                                                    { }
                                                                }
                                                                if (dtInvenSerieNo.Rows[0]["sales_id"] != DBNull.Value)
                                                                {
                                                                    if (int.TryParse(dtInvenSerieNo.Rows[0]["sales_id"].ToString(), out db_sales_id))
                                                                    { }
                                                                }
                                                                if (db_sales_id > 0 && db_purch_id > 0)
                                                                {
                                                                    if (db_sales_id == sales_line_id &&
                                                                        db_purch_id == _head_id)
                                                                        do_delete = true;
                                                                }
                                                                if (do_delete)
                                                                {
                                                                    // The record is passed to DoDelete_WOC as row 0,
                                                                    // keyed on id. Its result is stored but not checked.
                                                                    int delete_result = DbFunctionsAll.DoDelete_WOC(dtInvenSerieNo, 0, "id", Conn.cn);
                                                                }
                                                                else if (!do_delete)
                                                                {
                                                                    // Missing or unparsable quantities count as zero, so
                                                                    // a record with a null rest_quantity is restocked
                                                                    // starting from zero.
                                                                    decimal db_rest_quantity = 0.00M;
                                                                    decimal db_Sales_quantity = 0.00M;
                                                                    if (dtInvenSerieNo.Rows[0]["rest_quantity"] != DBNull.Value)
                                                                    {
                                                                        if (decimal.TryParse(dtInvenSerieNo.Rows[0]["rest_quantity"].ToString(), out db_rest_quantity))
                                                                        {
                                                                        }
                                                                    }
                                                                    if (dtInvenSerieNo.Rows[0]["sales_quantity"] != DBNull.Value)
                                                                    {
                                                                        if (decimal.TryParse(dtInvenSerieNo.Rows[0]["sales_quantity"].ToString(), out db_Sales_quantity))
                                                                        {
                                                                        }
                                                                    }

                                                                    // The line quantity goes back into stock: it is
                                                                    // added to rest_quantity and taken off
                                                                    // sales_quantity, the reverse of the deduction made
                                                                    // when an existing batch is picked. Example: rest 5,
                                                                    // sales 3 and Antal 2 become rest 7 and sales 1.
                                                                    dtInvenSerieNo.Rows[0]["rest_quantity"] = db_rest_quantity + _line_list[0].Antal;
                                                                    dtInvenSerieNo.Rows[0]["sales_quantity"] = db_Sales_quantity - _line_list[0].Antal;
                                                                    // AcceptChanges marks the edited row as unchanged.
                                                                    // The row is then handed to DoUpdate_WOC as row 0,
                                                                    // keyed on id; the result is not checked.
                                                                    dtInvenSerieNo.AcceptChanges();

                                                                    int save_result = DbFunctionsAll.DoUpdate_WOC(dtInvenSerieNo, 0, 1, true, "id", Conn.cn);
                                                                }
                                                                #endregion dt
                                                            }
                                                        }
                                                    }
                                                    //Slet alle linjer
                                                    db_batch_serie_func.delete_SalesLine_batch_TMP_id(sales_line_id, Conn.da);
                                                }
                                                #endregion  SalesLine_batch_TMP

                                                #region SalesLine_serie_TMP
                                                DataTable dtSalesLineSerieTmp = new DataTable();
                                                // The line's serial temp rows are released after the
                                                // batch rows, with the same rule for deleting or
                                                // keeping each inventory record. Only the restock
                                                // step differs.
                                                dtSalesLineSerieTmp = db_batch_serie_func.get_SalesLine_serie_TMP(sales_line_id, Conn.da);
                                                if (dtSalesLineSerieTmp.Rows.Count > 0)
                                                {
                                                    foreach (DataRow dr in dtSalesLineSerieTmp.Rows)
                                                    {
                                                        int inven_serie_no_id = -1;
                                                        if (dr["inven_serie_no_id"] != DBNull.Value)
                                                        {
                                                            if (int.TryParse(dr["inven_serie_no_id"].ToString(), out inven_serie_no_id))
                                                            { }
                                                        }
                                                        // As with batches, a row without a positive
                                                        // inventory id gets no inventory step. It is removed
                                                        // only by the delete of all the line's serial temp
                                                        // rows after the loop.
                                                        if (inven_serie_no_id > 0)
                                                        {
                                                            bool do_delete = false;
                                                            DataTable dtInvenSerieNo = new DataTable();
                                                            dtInvenSerieNo = db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, Conn.da);
                                                            // Only a lookup that returns exactly one record is
                                                            // acted on.
                                                            if (dtInvenSerieNo.Rows.Count == 1)
                                                            {
                                                                #region dt
                                                                int db_purch_id = 0;
                                                                int db_sales_id = 0;
                                                                if (dtInvenSerieNo.Rows[0]["purch_id"] != DBNull.Value)
                                                                {
                                                                    if (int.TryParse(dtInvenSerieNo.Rows[0]["purch_id"].ToString(), out db_purch_id))
                                                                    { }
                                                                }
                                                                if (dtInvenSerieNo.Rows[0]["sales_id"] != DBNull.Value)
                                                                {
                                                                    if (int.TryParse(dtInvenSerieNo.Rows[0]["sales_id"].ToString(), out db_sales_id))
                                                                    { }
                                                                }
                                                                // The same sales_id and purch_id match used for
                                                                // batches decides between deleting the record and
                                                                // restocking it.
                                                                if (db_sales_id > 0 && db_purch_id > 0)
                                                                {
                                                                    if (db_sales_id == sales_line_id &&
                                                                        db_purch_id == _head_id)
                                                                        do_delete = true;
                                                                }
                                                                if (do_delete)
                                                                {
                                                                    // Deleted as row 0, keyed on id, through
                                                                    // DoDelete_WOC.
                                                                    int delete_result = DbFunctionsAll.DoDelete_WOC(dtInvenSerieNo, 0, "id", Conn.cn);
                                                                }
                                                                else if (!do_delete)
                                                                {
                                                                    decimal db_rest_quantity = 0.00M;
                                                                    decimal db_Sales_quantity = 0.00M;
                                                                    if (dtInvenSerieNo.Rows[0]["rest_quantity"] != DBNull.Value)
                                                                    {
                                                                        if (decimal.TryParse(dtInvenSerieNo.Rows[0]["rest_quantity"].ToString(), out db_rest_quantity))
                                                                        {
                                                                        }
                                                                    }
                                                                    if (dtInvenSerieNo.Rows[0]["sales_quantity"] != DBNull.Value)
                                                                    {
                                                                        if (decimal.TryParse(dtInvenSerieNo.Rows[0]["sales_quantity"].ToString(), out db_Sales_quantity))
                                                                        {
                                                                        }
                                                                    }

                                                                    // A kept serial record is reset to one unit in stock
                                                                    // and none sold, whatever quantities were read just
                                                                    // above and whatever the line quantity is. Example:
                                                                    // rest 0 and sales 1 become rest 1 and sales 0.
                                                                    dtInvenSerieNo.Rows[0]["rest_quantity"] = 1.00M;
                                                                    dtInvenSerieNo.Rows[0]["sales_quantity"] = 0.00M;

                                                                    dtInvenSerieNo.AcceptChanges();

                                                                    // The reset serial record is saved as row 0, keyed
                                                                    // on id, after AcceptChanges, in the same way as a
                                                                    // batch record.
                                                                    int save_result = DbFunctionsAll.DoUpdate_WOC(dtInvenSerieNo, 0, 1, true, "id", Conn.cn);
                                                                }
                                                                #endregion dt
                                                            }
                                                        }
                                                    }
                                                    //Slet alle linjer
                                                    db_batch_serie_func.delete_SalesLine_serie_TMP_id(sales_line_id, Conn.da);
                                                }
                                                #endregion SalesLine_serie_TMP

                                                //opfrisk opdaterede felter mm.
                                                _line_list[0].serial_number = "";
                                                // Both numbers on the in-memory line are blanked.
                                                // The converter writes these blank values into the
                                                // grid row, and the inventory transaction receives
                                                // them below.
                                                _line_list[0].batch_number = "";

                                                // Linje
                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                // AfterCellUpdate is unhooked for the write-back.
                                                // Otherwise the programmatic cell changes would run
                                                // the grid's own edit handling again. It is hooked
                                                // back in a finally, so an exception from the
                                                // converter or the update does not leave it
                                                // unhooked.
                                                try
                                                {
                                                // The converter copies the _line_list entries into
                                                // the lines table of _ds_lines at _row_index. Only
                                                // when it returns true is the line saved and the
                                                // transaction updated; otherwise the blanked numbers
                                                // stay in memory only, while the temp rows and
                                                // inventory records have already been changed.
                                                if (list_converter.update_datatable_from_sales_line_list<Enities.sales_line_class.sales_line_data>(
                                                                _line_list,
                                                                _ds_lines,
                                                                _line_table_name,
                                                                _row_index)
                                                            )
                                                {
                                                    // AcceptChanges on the whole dataset marks the rows
                                                    // of every table as unchanged. The row at _row_index
                                                    // is then passed to DoUpdate_WOC, keyed on id.
                                                    _ds_lines.AcceptChanges();

                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],
                                                                                _row_index,
                                                                                1,
                                                                                true,
                                                                                "id",
                                                                                Conn.cn);

                                                    //ret inven_transactions
                                                    long _identification_id = 0;
                                                    // identification_id is nullable. It is read through
                                                    // its string form into a long, and a missing,
                                                    // unparsable or non-positive value skips the
                                                    // transaction update.
                                                    if (_line_list[0].identification_id.HasValue)
                                                    {
                                                        if (long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id))
                                                        { }
                                                    }
                                                    if (_identification_id > 0)
                                                    {
                                                        // Sets both the serial and the batch number of the
                                                        // linked inventory transaction, here to the blank
                                                        // values set above.
                                                        db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_identification_id, _line_list[0].serial_number, _line_list[0].batch_number, Conn.cn);
                                                    }
                                                }
                                                }
                                                finally
                                                {
                                                    gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                }
                                            }
                                            #endregion update business layer
                                        }
                                        catch (Exception exp_batch_serie)
                                        {
                                            // The second argument is the current local time as
                                            // text, with slashes and spaces turned into
                                            // underscores and colons removed. The message names
                                            // the order's BilagsNr and the line id.
                                            Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString() + "",
                                                exp_batch_serie, "");
                                        }
                                    }

                                }
                                else
                                {
                                    // Reached only when the line has no batch temp row. The
                                    // license and item-number checks are repeated before a batch
                                    // is offered.
                                    if (LicenseUtils.ModBatchSerie && _line_list[0].VareNr != "")
                                    {
                                        //item_no
                                        LagerVareTyper item_type = LagerVareTyper.Vare;
                                        item_type = LagerVareTyper.Vare;
                                        item_type = (LagerVareTyper)_line_list[0].Varetype.Value;
                                        // A batch is offered only on order lines whose storage
                                        // code is Batch or SerieOgBatch. item_lagerKode was read
                                        // from the line before the connection was opened.
                                        if (_FakturaLineTypes_now == FakturaLineTypes.Order &&
                                            (item_lagerKode == Lagerkoder.Batch || item_lagerKode == Lagerkoder.SerieOgBatch)
                                            )
                                        {
                                            string _item_identifier = _line_list[0].VareNr;
                                            string _batch_no = "";
                                            int _head_id = 0;
                                            // _head_id links the new temp row, and the batch
                                            // record created from the dialog, to the order head.
                                            _head_id = _head_list[0].id;
                                            if (_item_identifier != "")
                                            {
                                                // _item_batch_no_code and _item_serie_no_code are
                                                // form fields set outside this handler. The outer
                                                // test also accepts the two serial codes, but the
                                                // inner test passes only when the batch code itself
                                                // is ViaIndkobOduleveret or ViaSalgOduleveret, so an
                                                // item with only a matching serial code does nothing
                                                // here.
                                                if (_item_batch_no_code == LagerBatch_SerieNrkoder.ViaIndkobOduleveret ||
                                                    _item_batch_no_code == LagerBatch_SerieNrkoder.ViaSalgOduleveret ||
                                                    _item_serie_no_code == LagerBatch_SerieNrkoder.ViaIndkobOduleveret ||
                                                    _item_serie_no_code == LagerBatch_SerieNrkoder.ViaSalgOduleveret)
                                                {
                                                    if (_item_batch_no_code == LagerBatch_SerieNrkoder.ViaIndkobOduleveret ||
                                                        _item_batch_no_code == LagerBatch_SerieNrkoder.ViaSalgOduleveret)
                                                    {
                                                        dt = new DataTable();
                                                        // The batch temp table is read again, and work goes
                                                        // on only if the line still has no batch row. At
                                                        // most one batch row is therefore added per click.
                                                        dt = db_batch_serie_func.get_SalesLine_batch_TMP(sales_line_id, Conn.da);
                                                        if (dt.Rows.Count == 0)
                                                        {
                                                            DataTable dt_batch_serie = new DataTable();
                                                            // Fetches the item's candidate batches from stock
                                                            // for the line quantity; Antal must hold a value
                                                            // here. An empty result leads to creating a new
                                                            // batch, and any rows lead to picking an existing
                                                            // one.
                                                            dt_batch_serie = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales(_item_identifier, _line_list[0].Antal.Value, Conn.da);

                                                            if (dt_batch_serie.Rows.Count == 0)
                                                            {
                                                                decimal antal_Sales_lines = _line_list[0].Antal.Value;
                                                                // The quantity to take is the line quantity rounded
                                                                // up to a whole number. Rounding is to even, and one
                                                                // is added when the result falls below the quantity.
                                                                // Example: 2.5 rounds to 2, which is below 2.5, so
                                                                // 3; 2.2 gives 2, then 3; 3.5 rounds to 4 and stays
                                                                // 4. The value is kept in the shared
                                                                // GlobalVar.quantity_seriel_no_to_take and also
                                                                // passed to the dialog.
                                                                GlobalVar.quantity_seriel_no_to_take = (int)Math.Round(antal_Sales_lines, MidpointRounding.ToEven);
                                                                if ((decimal)GlobalVar.quantity_seriel_no_to_take < antal_Sales_lines)
                                                                    GlobalVar.quantity_seriel_no_to_take++;

                                                                // Builds the creation dialog with the sales origin,
                                                                // the line and head ids, the item identifier and the
                                                                // rounded quantity. It also receives a copy of the
                                                                // empty candidate table.
                                                                batch_serie_number_create f4 = new batch_serie_number_create(inven_batch_or_seriel_no_type.Frigiven, Decimal.One, sales_line_id, _head_id, inven_batch_or_seriel_no_from.Sales, true, _item_identifier, GlobalVar.quantity_seriel_no_to_take, "");
                                                                f4._dt_batch_serie = dt_batch_serie.Copy();
                                                                f4.Text = "Angiv (1) batch nummer";
                                                                f4.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                f4.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                                                // The dialog is modal, so the code below runs only
                                                                // after the user closes it. Any result other than OK
                                                                // disposes it and stores nothing.
                                                                DialogResult result = f4.ShowDialog();
                                                                if (result == DialogResult.OK)
                                                                {
                                                                    // The return value is read before the dialog is
                                                                    // disposed. A positive value counts as a successful
                                                                    // creation; zero or less adds nothing.
                                                                    int rv = f4._return_value_create;
                                                                    f4.Dispose();

                                                                    if (rv > 0)
                                                                    {
                                                                        //Hent nyligt oprettet serie/batch nr.
                                                                        dt_batch_serie = new DataTable();
                                                                        // Looks up the record just created by item, head and
                                                                        // line. Only the first row returned is used.
                                                                        dt_batch_serie = db_batch_serie_func.get_inven_batch_no_by_item_no_from_sales_created(_item_identifier, _head_id, sales_line_id, Conn.da);

                                                                        //Hent batch nr. og saml disse med identifikation nr.
                                                                        if (dt_batch_serie.Rows.Count > 0)
                                                                        {
                                                                            _batch_no = "";
                                                                            _batch_no = dt_batch_serie.Rows[0]["batch_no"].ToString();
                                                                            int _inven_serie_no_id = 0;
                                                                            // An unparsable id leaves 0. That fails the check
                                                                            // below, just as a blank batch_no does.
                                                                            int.TryParse(dt_batch_serie.Rows[0]["id"].ToString(), out _inven_serie_no_id);

                                                                            //Tjek igen
                                                                            if (_batch_no != "" && _inven_serie_no_id > 0)
                                                                            {
                                                                                // The new temp row is built on the table returned by
                                                                                // the earlier read, so it has that table's columns.
                                                                                // It links the active company, the sales line, the
                                                                                // order head, the batch number and the inventory
                                                                                // record id.
                                                                                DataRow dr = dt.NewRow();
                                                                                dr["Company"] = GlobalVar.ActiveId;
                                                                                dr["fak_line_id"] = sales_line_id;
                                                                                dr["batch_no"] = _batch_no;
                                                                                dr["fak_table_id"] = _head_id;
                                                                                dr["inven_serie_no_id"] = _inven_serie_no_id;
                                                                                dt.Rows.Add(dr);
                                                                                dt.AcceptChanges();
                                                                                // After AcceptChanges, the new row's index, the last
                                                                                // row of the table, is passed to DoInsert_WOC. The
                                                                                // result is not checked.
                                                                                int _result = DbFunctionsAll.DoInsert_WOC(dt, dt.Rows.Count - 1, 1, true, Conn.cn);

                                                                                //opfrisk opdaterede felter mm.
                                                                                _line_list[0].batch_number = _batch_no;
                                                                                // Linje
                                                                                DataRow cr_row = ((System.Data.DataRowView)_bs_lines.Current).Row;
                                                                                // The row index is taken from the binding source's
                                                                                // current row again, because the dialog has run in
                                                                                // between. The converter then writes _line_list, now
                                                                                // carrying the batch number, into that row.
                                                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cr_row);
                                                                                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                                                if (list_converter.update_datatable_from_sales_line_list<Enities.sales_line_class.sales_line_data>(
                                                                                                _line_list,
                                                                                                _ds_lines,
                                                                                                _line_table_name,
                                                                                                _row_index)
                                                                                            )
                                                                                {
                                                                                    // Marks the dataset unchanged before the row at
                                                                                    // _row_index is saved, keyed on id.
                                                                                    _ds_lines.AcceptChanges();

                                                                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],
                                                                                                                _row_index,
                                                                                                                1,
                                                                                                                true,
                                                                                                                "id",
                                                                                                                Conn.cn);

                                                                                    //ret inven_transactions
                                                                                    long _identification_id = 0;
                                                                                    // A missing, unparsable or non-positive
                                                                                    // identification_id skips the transaction update.
                                                                                    if (_line_list[0].identification_id.HasValue)
                                                                                    {
                                                                                        if (long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id))
                                                                                        { }
                                                                                    }
                                                                                    if (_identification_id > 0)
                                                                                    {
                                                                                        // Only the batch number of the linked inventory
                                                                                        // transaction is updated in this branch; its serial
                                                                                        // number is not touched.
                                                                                        db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(_identification_id, _line_list[0].batch_number, Conn.cn);
                                                                                    }
                                                                                }
                                                                                // The grid handler is hooked back after the
                                                                                // write-back, whether or not the converter returned
                                                                                // true.
                                                                                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else f4.Dispose();
                                                            }
                                                            else if (dt_batch_serie.Rows.Count > 0)
                                                            {
                                                                // Existing batches are offered in the same dialog,
                                                                // this time with the purchase origin and without the
                                                                // item or quantity arguments, so the user can pick
                                                                // one row of the copied candidate table.
                                                                batch_serie_number_create f4 = new batch_serie_number_create(inven_batch_or_seriel_no_type.Frigiven, Decimal.One, sales_line_id, _head_id, inven_batch_or_seriel_no_from.Purchase);
                                                                f4._dt_batch_serie = dt_batch_serie.Copy();
                                                                f4.Text = "Vælg (1) batch nummer";
                                                                f4.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                                // No length hint is shown, because the user picks an
                                                                // existing batch here instead of typing a new one.
                                                                f4.l_angiv_batch_or_serie_max_info.Text = "";
                                                                DialogResult result = f4.ShowDialog();
                                                                if (result == DialogResult.OK)
                                                                {
                                                                    // The pick is the dialog grid's active row. With no
                                                                    // active row the dialog is disposed and nothing is
                                                                    // stored.
                                                                    if (f4.grid_batch_serie_no.ActiveRow != null)
                                                                    {
                                                                        // When GlobalVar.MasterInfo.MasterStatus is set, the
                                                                        // picked batch number is shown first in a plain
                                                                        // message box.
                                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                                            MessageBox.Show(f4.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());

                                                                        _batch_no = "";
                                                                        _batch_no = f4.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                                        int _inven_serie_no_id = 0;
                                                                        // The batch number and id are read from the dialog's
                                                                        // grid before the dialog is disposed in the next
                                                                        // step, because the grid belongs to the dialog.
                                                                        int.TryParse(f4.grid_batch_serie_no.ActiveRow.Cells["id"].Value.ToString(), out _inven_serie_no_id);

                                                                        f4.Dispose();

                                                                        //Tjek igen
                                                                        if (_batch_no != "" && _inven_serie_no_id > 0)
                                                                        {
                                                                            // As in the creation branch, a temp row linking
                                                                            // company, line, head, batch number and inventory id
                                                                            // is added to the temp table and inserted as its
                                                                            // last row.
                                                                            DataRow dr = dt.NewRow();
                                                                            dr["Company"] = GlobalVar.ActiveId;
                                                                            dr["fak_line_id"] = sales_line_id;
                                                                            dr["batch_no"] = _batch_no;
                                                                            dr["fak_table_id"] = _head_id;
                                                                            dr["inven_serie_no_id"] = _inven_serie_no_id;
                                                                            dt.Rows.Add(dr);
                                                                            dt.AcceptChanges();
                                                                            int _result = DbFunctionsAll.DoInsert_WOC(dt, dt.Rows.Count - 1, 1, true, Conn.cn);

                                                                            //opfrisk opdaterede felter mm.
                                                                            _line_list[0].batch_number = _batch_no;
                                                                            // Linje
                                                                            DataRow cr_row = ((System.Data.DataRowView)_bs_lines.Current).Row;
                                                                            // The current row's index is stored again so that
                                                                            // the converter and DoUpdate_WOC target the line
                                                                            // being edited.
                                                                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(cr_row);
                                                                            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                                                                            if (list_converter.update_datatable_from_sales_line_list<Enities.sales_line_class.sales_line_data>(
                                                                                            _line_list,
                                                                                            _ds_lines,
                                                                                            _line_table_name,
                                                                                            _row_index)
                                                                                        )
                                                                            {
                                                                                _ds_lines.AcceptChanges();

                                                                                // Saves the written-back line row, keyed on id,
                                                                                // after the dataset is marked unchanged.
                                                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],
                                                                                                            _row_index,
                                                                                                            1,
                                                                                                            true,
                                                                                                            "id",
                                                                                                            Conn.cn);

                                                                                //ret inven_transactions
                                                                                long _identification_id = 0;
                                                                                if (_line_list[0].identification_id.HasValue)
                                                                                {
                                                                                    if (long.TryParse(_line_list[0].identification_id.ToString(), out _identification_id))
                                                                                    { }
                                                                                }
                                                                                if (_identification_id > 0)
                                                                                {
                                                                                    // As in the creation branch, only the batch number
                                                                                    // of the inventory transaction is set.
                                                                                    db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(_identification_id, _line_list[0].batch_number, Conn.cn);
                                                                                }
                                                                            }
                                                                            // Hooked back after the write-back, whatever the
                                                                            // converter returned.
                                                                            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                                                            //opdater [sales_quantity] & [rest_quantity]
                                                                            //[sales_quantity] += antal
                                                                            //[rest_quantity] -= antal
                                                                            int orw_index2 = -1;
                                                                            // The picked record is found in the local candidate
                                                                            // table by id. This works because the dialog was
                                                                            // given a copy of this same table. The filter
                                                                            // compares id with a quoted string, and only the
                                                                            // first match is used.
                                                                            DataRow[] fly_row2 = dt_batch_serie.Select("id='" + _inven_serie_no_id + "'");
                                                                            if (fly_row2.Count() > 0)
                                                                            {
                                                                                orw_index2 = dt_batch_serie.Rows.IndexOf(fly_row2[0]);
                                                                                // A match always has a non-negative index. No match
                                                                                // leaves the stock quantities as they are, even
                                                                                // though the temp row and the line were already
                                                                                // saved.
                                                                                if (orw_index2 >= 0)
                                                                                {
                                                                                    decimal db_rest_quantity = 0.00M;
                                                                                    decimal db_Sales_quantity = 0.00M;
                                                                                    // Missing or unparsable quantities count as zero
                                                                                    // before the line quantity is applied.
                                                                                    if (dt_batch_serie.Rows[orw_index2]["rest_quantity"] != DBNull.Value)
                                                                                    {
                                                                                        if (decimal.TryParse(dt_batch_serie.Rows[orw_index2]["rest_quantity"].ToString(), out db_rest_quantity))
                                                                                        {
                                                                                        }
                                                                                    }
                                                                                    if (dt_batch_serie.Rows[orw_index2]["sales_quantity"] != DBNull.Value)
                                                                                    {
                                                                                        if (decimal.TryParse(dt_batch_serie.Rows[orw_index2]["sales_quantity"].ToString(), out db_Sales_quantity))
                                                                                        {
                                                                                        }
                                                                                    }
                                                                                    // Moves the line quantity from stock to sold on the
                                                                                    // picked record, the reverse of the restock done
                                                                                    // during cleanup. Example: rest 10, sales 0 and
                                                                                    // Antal 4 become rest 6 and sales 4.
                                                                                    dt_batch_serie.Rows[orw_index2]["rest_quantity"] = (db_rest_quantity - _line_list[0].Antal);
                                                                                    dt_batch_serie.Rows[orw_index2]["sales_quantity"] = (db_Sales_quantity + _line_list[0].Antal);
                                                                                    dt_batch_serie.AcceptChanges();
                                                                                    // After AcceptChanges, the row at orw_index2 is
                                                                                    // passed to DoUpdate_WOC, keyed on id. The result is
                                                                                    // not checked.
                                                                                    int _result2 = DbFunctionsAll.DoUpdate_WOC(dt_batch_serie,
                                                                                                                orw_index2,
                                                                                                                1,
                                                                                                                true,
                                                                                                                "id",
                                                                                                                Conn.cn);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        f4.Dispose();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Closing the selection dialog without OK disposes
                                                                    // it and stores nothing.
                                                                    f4.Dispose();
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
                            // Shown when the line has no item number, or when its batch code is
                            // neither 2 nor 3.
                            MessageBoxLandaroUtil.Show("Batch", "Denne linje/vare skal ikke have angivet batch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        private void show_serie_Click(object sender, System.EventArgs e)
        {
            int sales_line_id = 0;
            using (DAL.db_conn Conn = new DAL.db_conn(this.Name))
            {
                //undersøg linje 1 (den øverste) - tjek om den har serienummer angivet
                DataTable dt = db_batch_serie_func.get_SalesLine_serie_TMP(sales_line_id, Conn.da);
                if (dt.Rows.Count > 0)
                {
                }
            }
        }

        #endregion Slut B4b
    }
}
