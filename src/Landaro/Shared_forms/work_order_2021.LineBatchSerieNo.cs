/*
 * Handles the delivery dropdown layout, product-number autocomplete on the lines grid, and the
 * storing of batch and serial numbers picked for a work order line. AddLineBatchSerieNo is the
 * central piece. It takes the picks held by a batch_serie_no_choose_form and writes a batch string
 * and a serial string onto CurrentWo_TmpLine and the active grid row. Then, for a non-negative
 * quantity, it replays the form's removed and chosen lists against the inventory serial records
 * inside one tracked transaction. On success it saves the work order and copies the strings to the
 * linked inventory transaction. The two InitializeLayout handlers configure Infragistics grids,
 * the second only when the lines grid has an active row and cell.
 */
using Landaro.DAL;
using Landaro.CustomLibs;
using Landaro.CustomLibs.Events;
using Landaro.CustomLibs.ULTRAGUID;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Functions.CustomControl;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.CustomLibs.Infragistics;
using Landaro.Utilities.Enities.sales_class;
using Landaro.Utilities;
using Landaro.ProductDataAccess.MSSQL2005DAL;
using Landaro.ProductDataAccess;
using static Landaro.CodeCommon.common_class;
using static Landaro.Data.className.common_class;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Enities.purch_class;
using Landaro.Utilities.Enities.invoice_class;
using FastReport;
using static Landaro.Reports.Reports;
using System.Data.SqlClient;




namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region delivery
        /// <summary>
        /// Builds the delivery dropdown so that exactly one column is visible, whatever columns the
        /// bound data source brings. Any extra column added to the source stays hidden unless it is
        /// unhidden here.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Running visible position; it is bumped before each shown column, so the first one
            // shown gets position 1.
            int VisPos = 0;
            cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // First pass hides every column and hands each one to GridFilter.@default; the
            // following block then unhides only the column that should be seen.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // Only "delevery_name" is made visible, with a fixed width of 150 and left-aligned
            // text; the column key must match the data source spelling exactly or the indexer
            // lookup fails.
            VisPos += 1;
            band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band.Columns["delevery_name"].Width = 150;
            band.Columns["delevery_name"].Header.VisiblePosition = VisPos;
            band.Columns["delevery_name"].Hidden = false;
            band.Columns["delevery_name"].CellAppearance.TextHAlign = HAlign.Left;
            // Single-row selection with row-select on click means a click anywhere in a row picks
            // that whole delivery entry rather than entering a cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        #endregion
        #region Lines
        #region Product No

        /// <summary>
        /// Fires when the product assistant goes idle and, if allowed, runs the product-number
        /// search for the lines grid. Any exception is caught here, so a failed search never
        /// reaches the caller.
        /// </summary>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            {

                // The search is skipped right after a Tab/Enter/Return press and when product-line
                // autocomplete is turned off in the sales settings; both must allow it.
                if (!TabEnterReturn_pressed
                   && sales_settings.sales_product_lines_auto_complete)
                {

                    // Invoke runs the search synchronously on the thread that owns the form's
                    // handle, so the grid and search controls are touched only from that thread.
                    this.Invoke((MethodInvoker)(() =>
                   {
                       LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.ProductNo_GridLines);

                   }));
                }

            }
            catch (Exception ex)
            {
                String dd = ex.Message;
            }
        }

        #endregion
        #region Batchchoose
        /// <summary>
        /// Stores the batch and serial numbers picked in the chooser form on the current work order
        /// line. _current_line_id builds the key for removing earlier temporary picks, and the
        /// "before" values decide whether that removal happens at all. Database writes run only
        /// when the line quantity is not negative, and the final save runs only if no write failed.
        /// </summary>
        private void AddLineBatchSerieNo(batch_serie_no_choose_form _batch_serie_no_choose_form, int _current_line_id, string _batch_no_before, string _serie_no_before)
        {

            var serie_no_string = "";
            var batch_no_string = "";



            // A batch string is set only when exactly one batch was chosen; with zero or two or
            // more batches, batch_no_string stays "" and the line gets no batch number.
            if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() == 1)
            {
                batch_no_string = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[0].batch_no;
            }

            // Serial numbers are collected into a plain list first so that empty entries can be
            // dropped before formatting.
            if (_batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
            {
                var tmp_list_of_serie_no = new List<String>();
                foreach (var serie_no in _batch_serie_no_choose_form.list_serie_no_choosed_to_line)
                {

                    // Entries with an empty serie_number are skipped; for picks "A", "", "B" the
                    // list becomes "A", "B".
                    if (serie_no.serie_number != "")
                        tmp_list_of_serie_no.Add(serie_no.serie_number);
                }

                // module_functions.serie_no_list_to_string is called only when at least one
                // non-empty serial remains; otherwise serie_no_string keeps its "" default.
                if (tmp_list_of_serie_no.Count() > 0)
                {
                    serie_no_string = module_functions.serie_no_list_to_string(tmp_list_of_serie_no);
                }
            }

            // The in-memory line is updated before the grid so that both hold the same strings
            // when SaveWorkOrderContext runs later.
            CurrentWo_TmpLine.batch_number = batch_no_string;
            CurrentWo_TmpLine.serial_number = serie_no_string;


            // Without an active row, only CurrentWo_TmpLine is changed and the grid cells are left
            // as they are.
            if (grid_lines.ActiveRow != null)
            {

                grid_lines.ActiveRow.Cells["serial_number"].Value = serie_no_string;
                grid_lines.ActiveRow.Cells["batch_number"].Value = batch_no_string;

                // Runs after both cells are written, so SetLineBatchSerieNo sees the new values on
                // the row.
                SetLineBatchSerieNo(grid_lines.ActiveRow);
            }


            // Shows a summary of how many entries each chooser list holds. It appears only when
            // the machine name matches the fixed name (compared in lower case) or when
            // GlobalVar.MasterInfo.MasterStatus is true, and it does not change the flow.
            if (System.Environment.MachineName.ToLower() == "DESKTOP-DEVBOX".ToLower()
                || GlobalVar.MasterInfo.MasterStatus)
            {
                MessageBoxLandaroUtil.Show("Gemme!",

                    "Batch...............: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count()
                    + "\nBatch remove........: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count()
                    + "\n\nBatch_more..........: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count()
                    + "\nBatch_more remove...: " + _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count()
                    + "\n\nSerie...............: " + _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count()
                    + "\nSerie remove........: " + _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count()
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
 

            // Earlier temporary serial records for this line are deleted only when the line
            // already had a batch or a serial number before the chooser was opened.
            if (_batch_no_before != "" || _serie_no_before != "")
            {
                
                using (db_conn conn = new db_conn(this.Name))
                {
                    // The key joins the document number and the line id with a pipe; for BilagsNr
                    // 1042 and line id 7 it is "1042|7".
                    var _wo_bilagsnr = CurrentWo_TmpHeader.BilagsNr.ToString() + "|" + _current_line_id.ToString();
                    var _wo_tmp_header_id = CurrentWo_TmpHeader.Id;
                    System.Data.DataTable table = new System.Data.DataTable();
                    table = db_batch_serie_func.delete_inven_serie_no_tmp(_wo_bilagsnr, _wo_tmp_header_id, conn.da);
                }
            }

            // Starts as true and is cleared by the first failing write; every later section checks
            // it, so one failure skips all remaining writes and leads to a rollback.
            var ok = true;

            // For a negative quantity, no inventory serial records are touched and ok stays true,
            // so the work order is still saved below with the new strings.
            if (CurrentWo_TmpLine.Antal < 0)
            {
                ok = true;
            }
            else
            {
                try
                {
                    // All creates and updates below share the tracked transaction opened here and
                    // are ended together by the commit or rollback at the end.
                    SqlTracking.StartTrackingOpen();
                    if (ok)
                    {
                        // Batches the user removed are written back first, before any new picks
                        // are created. Each record's purch_date and invoice_date are set to null
                        // before its update.
                        if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count() > 0)
                        {
                            for (int i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed.Count(); i++)
                            {

                                // Both dates are cleared on the chooser's own object, so the value
                                // sent to update_inven_serie_no_TA carries null dates.
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].purch_date = null;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i].invoice_date = null;

                                if (ok)
                                {
                                    if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line_removed[i]))
                                    {
                                        ok = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The same write-back is done for batches removed from the list of extra
                    // batches.
                    if (ok)
                    {
                        if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count() > 0)
                        {
                            for (int i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed.Count(); i++)
                            {

                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].purch_date = null;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i].invoice_date = null;

                                if (ok)
                                {
                                    if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more_removed[i]))
                                    {
                                        ok = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // For each chosen batch, a new record is created from a copy of the chosen
                    // one. Then, unless the source is a purchase line, the source record is
                    // updated with sales_id 0 and an empty debitor_no.
                    if (ok)
                    {
                        if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count() > 0)
                        {
                            for (int i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line.Count(); i++)
                            {
                                // Set when the source record belongs to a purchase line; it then
                                // blocks the later update of the source record.
                                bool update_line = false;

                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date = null;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date = null;


                                // A new entity is filled field by field; purch_date and
                                // invoice_date were nulled just above, so the new record gets null
                                // for both.
                                inven_serie_no_Enities invenSerieNoData = new inven_serie_no_Enities();
                                invenSerieNoData.batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].batch_no;
                                invenSerieNoData.Company = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].Company;
                                invenSerieNoData.creditor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].creditor_no;
                                invenSerieNoData.debitor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no;
                                // id 0 makes this a new record, and invoice_id takes the source
                                // record's id, which links the copy back to its origin.
                                invenSerieNoData.id = 0;
                                invenSerieNoData.invoice_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_date;
                                invenSerieNoData.invoice_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].id;
                                invenSerieNoData.invoice_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].invoice_no;
                                invenSerieNoData.item_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].item_no;
                                invenSerieNoData.line_module = (short)ModuleName.INVOICE_LINE;
                                // A null line_module counts as 0. Only PURCHASE_LINE is kept; any
                                // other value, including null, becomes INVOICE_LINE and overrides
                                // the default set just above.
                                if ((_batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_module ?? 0) == (int)ModuleName.PURCHASE_LINE)
                                {
                                    invenSerieNoData.line_module = (short)ModuleName.PURCHASE_LINE;
                                    update_line = true;
                                }
                                else
                                    invenSerieNoData.line_module = (short)ModuleName.INVOICE_LINE;
                                invenSerieNoData.line_type = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].line_type;
                                invenSerieNoData.mps_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_date;
                                invenSerieNoData.mps_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_id;
                                invenSerieNoData.mps_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_no;
                                invenSerieNoData.mps_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].mps_quantity;
                                invenSerieNoData.purch_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_date;
                                invenSerieNoData.purch_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_id;
                                invenSerieNoData.purch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_no;
                                invenSerieNoData.purch_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].purch_quantity;
                                invenSerieNoData.rest_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].rest_quantity;
                                invenSerieNoData.sales_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id;
                                invenSerieNoData.sales_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_quantity;
                                invenSerieNoData.serie_number = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].serie_number;
                                invenSerieNoData.trans_akt = _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].trans_akt;

                                // A failed create stops the loop at once; earlier rows of this
                                // transaction are undone by the rollback at the end.
                                if (!db_batch_serie_func.create_inven_serie_no_TA(invenSerieNoData))
                                {
                                    ok = false;
                                    break;
                                }
                                else
                                {
                                    // The source record gets sales_id 0 and an empty debitor_no
                                    // before its update, so it no longer carries this sale's
                                    // customer.
                                    if (ok && !update_line)
                                    {
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].sales_id = 0;
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line[i].debitor_no = "";

                                        if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line[i]))
                                        {
                                            ok = false;
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Extra batches follow the same copy-and-update steps as the chosen batches,
                    // with two differences: line_module is always INVOICE_LINE, and the source
                    // record is always updated.
                    if (ok)
                    {
                        if (_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count() > 0)
                        {
                            for (int i = 0; i < _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more.Count(); i++)
                            {
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_date = null;
                                _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_date = null;

                                inven_serie_no_Enities invenSerieNoData = new inven_serie_no_Enities();
                                invenSerieNoData.batch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].batch_no;
                                invenSerieNoData.Company = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].Company;
                                invenSerieNoData.creditor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].creditor_no;
                                invenSerieNoData.debitor_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].debitor_no;
                                invenSerieNoData.id = 0;
                                invenSerieNoData.invoice_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_date;
                                invenSerieNoData.invoice_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].id;
                                invenSerieNoData.invoice_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].invoice_no;
                                invenSerieNoData.item_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].item_no;
                                // There is no PURCHASE_LINE check for this list, so every copy
                                // made from an extra batch is stored as an invoice line.
                                invenSerieNoData.line_module = (short)ModuleName.INVOICE_LINE;
                                invenSerieNoData.line_type = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].line_type;
                                invenSerieNoData.mps_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_date;
                                invenSerieNoData.mps_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_id;
                                invenSerieNoData.mps_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_no;
                                invenSerieNoData.mps_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].mps_quantity;
                                invenSerieNoData.purch_date = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_date;
                                invenSerieNoData.purch_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_id;
                                invenSerieNoData.purch_no = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_no;
                                invenSerieNoData.purch_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].purch_quantity;
                                invenSerieNoData.rest_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].rest_quantity;
                                invenSerieNoData.sales_id = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_id;
                                invenSerieNoData.sales_quantity = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_quantity;
                                invenSerieNoData.serie_number = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].serie_number;
                                invenSerieNoData.trans_akt = _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].trans_akt;

                                if (!db_batch_serie_func.create_inven_serie_no_TA(invenSerieNoData))
                                {
                                    ok = false;
                                    break;
                                }
                                else
                                {

                                    // No update_line flag exists in this loop, so each successful
                                    // create is followed by clearing sales_id and debitor_no on
                                    // the source record.
                                    if (ok)
                                    {
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].sales_id = 0;
                                        _batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i].debitor_no = "";

                                        if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_batch_no_choosed_to_line_more[i]))
                                        {
                                            ok = false;
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Serial numbers the user removed are written back with cleared dates, after
                    // all batch work and before new serial picks are created.
                    if (ok)
                    {
                        if (_batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count() > 0)
                        {
                            for (int i = 0; i < _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed.Count(); i++)
                            {
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].purch_date = null;
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i].invoice_date = null;


                                if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_serie_no_choosed_to_line_removed[i]))
                                {
                                    ok = false;
                                    break;
                                }
                            }
                        }

                    }

                    // Each chosen serial number is copied and its source is updated by the same
                    // rules as the chosen batches, including the purchase-line exception.
                    if (ok)
                    {
                        if (_batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                        {
                            for (int i = 0; i < _batch_serie_no_choose_form.list_serie_no_choosed_to_line.Count(); i++)
                            {
                                bool update_line = false;

                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date = null;
                                _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date = null;


                                inven_serie_no_Enities invenSerieNoData = new inven_serie_no_Enities();
                                invenSerieNoData.batch_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].batch_no;
                                invenSerieNoData.Company = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].Company;
                                invenSerieNoData.creditor_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].creditor_no;
                                invenSerieNoData.debitor_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no;
                                invenSerieNoData.id = 0;
                                invenSerieNoData.invoice_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_date;
                                invenSerieNoData.invoice_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].id;
                                invenSerieNoData.invoice_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].invoice_no;
                                invenSerieNoData.item_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].item_no;
                                // A source on a purchase line keeps PURCHASE_LINE and sets
                                // update_line, so its source record is left untouched after the
                                // create.
                                if ((_batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_module ?? 0) == (int)ModuleName.PURCHASE_LINE)
                                {
                                    invenSerieNoData.line_module = (short)ModuleName.PURCHASE_LINE;
                                    update_line = true;
                                }
                                else
                                    invenSerieNoData.line_module = (short)ModuleName.INVOICE_LINE;
                                invenSerieNoData.line_type = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].line_type;
                                invenSerieNoData.mps_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_date;
                                invenSerieNoData.mps_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_id;
                                invenSerieNoData.mps_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_no;
                                invenSerieNoData.mps_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].mps_quantity;
                                invenSerieNoData.purch_date = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_date;
                                invenSerieNoData.purch_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_id;
                                invenSerieNoData.purch_no = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_no;
                                invenSerieNoData.purch_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].purch_quantity;
                                invenSerieNoData.rest_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].rest_quantity;
                                invenSerieNoData.sales_id = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id;
                                invenSerieNoData.sales_quantity = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_quantity;
                                invenSerieNoData.serie_number = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].serie_number;
                                invenSerieNoData.trans_akt = _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].trans_akt;


                                if (!db_batch_serie_func.create_inven_serie_no_TA(invenSerieNoData))
                                {
                                    ok = false;
                                    break;
                                }
                                else
                                {
                                    // ok is always true at this point, since any failure has
                                    // already broken the loop; !update_line is the test that
                                    // decides the outcome.
                                    if (ok && !update_line)
                                    {

                                        _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].sales_id = 0;
                                        _batch_serie_no_choose_form.list_serie_no_choosed_to_line[i].debitor_no = "";

                                        if (!db_batch_serie_func.update_inven_serie_no_TA(_batch_serie_no_choose_form.list_serie_no_choosed_to_line[i]))
                                        {
                                            ok = false;
                                            break;

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Commit only if every write in every section succeeded; otherwise all of them
                    // are rolled back together.
                    if (ok)
                        SqlTracking.CommitTransAction();
                    else
                        SqlTracking.RollBackTracking();
                }
                catch (Exception ex)
                {
                    // An exception anywhere in the sections also rolls back and shows its message;
                    // ok becomes false, so the save below is skipped.
                    ok = false;
                    SqlTracking.RollBackTracking();
                    MessageBoxLandaroUtil.Show("Fejl", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                ////@section RESETTING INVEN SERIE NO DATES TO NULL
                using (db_conn conn = new db_conn(this.Name))
                {
                    // Runs on a separate connection after the commit or rollback, whether the
                    // transaction succeeded or failed, but only for a non-negative quantity.
                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(conn.da, conn.cn);
                }
                //@endsection
            }

            
            // The work order is saved only when no write failed, or when the quantity was negative
            // and no writes were tried.
            if (ok)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // The AfterCellUpdate handler is detached while saving so that cell changes
                    // made during the save do not trigger it. It is attached again after the
                    // try/catch, even when the save throws.
                    grid_lines.AfterCellUpdate -= grid_lines_AfterCellUpdate;
                    try
                    {
                        SaveWorkOrderContext();

                        long identification_id = 0;
                        // identification_id is turned into a long through its string form; a null
                        // value, or one that does not parse, leaves it at 0.
                        if (CurrentWo_TmpLine.identification_id.HasValue)
                            long.TryParse(CurrentWo_TmpLine.identification_id.ToString(), out identification_id);
                        // The inventory transaction is updated only for an id above 0; it receives
                        // the serial and batch strings built at the start, for example "" for the
                        // batch when several batches were chosen.
                        if(identification_id>0)
                            db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(identification_id, CurrentWo_TmpLine.serial_number, CurrentWo_TmpLine.batch_number, conn.cn);
                      

                    }
                    catch (Exception ex)
                    {
                        MessageBoxLandaroUtil.Show("Fejl", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Reattached outside the try, so a failed save that was caught above still
                    // restores the handler.
                    grid_lines.AfterCellUpdate += grid_lines_AfterCellUpdate;
                }
            }
        }
        #endregion

        #region Batches

        private void gbDebinfoLev_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the layout event to ProductsOnLines_InitializeLayout only while the lines grid
        /// has both an active row and an active cell; otherwise the dropdown keeps its default
        /// layout.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            if(grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
                ProductsOnLines_InitializeLayout(e);
        }
    }
    #endregion
    #endregion
}
