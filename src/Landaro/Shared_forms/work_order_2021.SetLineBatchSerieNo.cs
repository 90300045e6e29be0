/*
 * Prepares and shows the work order's line grid, and moves the batch and serial number records of
 * work order lines onto the sales invoice built from the order. Each row passes through
 * grid_lines_InitializeRow, which calls SetLineBatchSerieNo to fill the BatchNoText and
 * SerieNrText cells from the row's tracking codes and numbers, then greys out and locks lines
 * already sent to invoice. MoveBatchSerieNoLocation takes the new invoice head id and rewrites the
 * matching inven_serie_no rows so they point at the invoice lines instead of the work order lines.
 * MoveBatchSerieNoLocation_org runs the same move through DataTable helpers, with one tracked
 * transaction per work order line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Entities = Landaro.Utilities.Enities;
using Landaro.DAL;
using Landaro.Utilities;
using Register = GlobalCacheAll.RegistryParam.IConfiguration;
using Landaro.Utilities.EF;
using ToolLib.ExecuteResult;
using static Landaro.Utilities.Enities.sales_line_class;
using InvHelp = Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.config_class;
using ToolLib.LegacyParam;
using static Landaro.Utilities.Enities.sales_head_class;
using OPGHVD = Landaro.Utilities.EF.OPGHVD_TMP;
using OPGLIN = Landaro.Utilities.EF.OPGLIN_TMP;
using Landaro.Shared_forms.UserControls.sales_UC;
using OPGOPH = Landaro.Utilities.EF.OPGOPH_TMP;
using static Landaro.Utilities.sales_definer;
using static Landaro.Shared_forms.sales_invoice_2021;
using Serilog;
using Landaro.Utilities.Logging;
using Landaro.Shared_forms.FastReport.Data;
using FastReport;
using FastReport.Export.PdfSimple;
using Landaro.Utilities.C_Tools;
using Buttons = Landaro.Utilities.GlobalListsVar.B_Buttons;
using Landaro.Utilities.Enities.mails;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        private void grid_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Passes the layout setup to GridLinesInitializeLayout, so the event arguments are not
            // used here.
            GridLinesInitializeLayout();
        }

        private void grid_lines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs for every row the grid initializes and passes in the value it had from the
            // previous row.
            last_line_col = find_last_line_column(last_line_col);


            //check line types for font style und editable
            int _linetype = 0;
            // A value that is not numeric leaves _linetype at 0. The cast below then turns any
            // integer into a FakturaLineTypes value, whether or not the enum names it.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out _linetype);
            FakturaLineTypes _type = 0;
            _type = (FakturaLineTypes)_linetype;

            // Set to true on each row initialization and not changed again in this handler.
            _isAllLinesOk = true;

            // Must run before the invoiced check below, so the batch and serial text cells are
            // filled even for rows that end up hidden.
            SetLineBatchSerieNo(e.Row);

            //tool tip 
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
                e.Row.Cells["NotatText"].Value = "N";
            else
                e.Row.Cells["NotatText"].Value = "n";

            bool _is_sendt_to_invoice = false;
            var _val = e.Row.Cells["is_sendt_to_invoice"].Value;
            // Convert.ToString turns a null cell into an empty string, so a missing value parses
            // as false and the row is treated as not invoiced.
            bool.TryParse(Convert.ToString(_val), out _is_sendt_to_invoice);

            if (_is_sendt_to_invoice)
            {
                // Hides invoiced rows only while _show_noshow_invoiced_lines is true. ActivateOnly
                // lets the user select the cells but not edit them.
                e.Row.Hidden = _show_noshow_invoiced_lines;
                e.Row.Activation = Activation.ActivateOnly;
                e.Row.Appearance.StyleResourceName = "color gray 25%";
            }
            else
            {
                // Only rows not yet invoiced get the line-type colouring, so the gray style on
                // invoiced rows is not overwritten.
                set_line_cell_colors(e, _type);
            }
        }



        /// <summary>
        /// Builds the text in the two display cells from the tracking codes BatchNr and SnBnKode.
        /// Codes 2, 3, 6 and 7 mark a number as expected, so a blank number shows a red "#" and a
        /// filled one shows blue. Any other code shows the number in blue if present, or a black
        /// "-" otherwise. For example, BatchNr 3 with an empty batch_number gives a red "#", and
        /// BatchNr 0 with "B12" gives "B12" in blue. The method does nothing unless both the new
        /// batch/serie mode and the module license are on.
        /// </summary>
        private void SetLineBatchSerieNo(UltraGridRow _row)
        {
            if (GlobalVar.BatchSerie_new_way)
            {
                if (LicenseUtils.ModBatchSerie)
                {
                    // Clears both display cells first, so a row initialized again never keeps text
                    // from an earlier pass.
                    _row.Cells["BatchNoText"].Value = "";
                    _row.Cells["SerieNrText"].Value = "";

                    string _s_no = "";
                    string _d_no = "";
                    short _BatchNr = 0;
                    short _SnBnKode = 0;
                    // A null cell, or text that does not parse as a short, leaves the code at 0
                    // and falls into the final else branch.
                    if (_row.Cells["BatchNr"].Value != null)
                        short.TryParse(_row.Cells["BatchNr"].Value.ToString(), out _BatchNr);
                    if (_row.Cells["SnBnKode"].Value != null)
                        short.TryParse(_row.Cells["SnBnKode"].Value.ToString(), out _SnBnKode);


                    // Codes 2/3 and 6/7 give the same output here. They are kept as separate
                    // branches but lead to identical cell values and colours.
                    if (_BatchNr == 2 || _BatchNr == 3)
                    {
                        if (_row.Cells["batch_number"].Value != null)
                            _d_no = _row.Cells["batch_number"].Value.ToString();

                        if (_d_no == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            // ForeColorDisabled only takes effect while the cell is shown
                            // disabled, which is how these read-only text cells show the colour.
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = _d_no;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                            
                        }
                    }
                    else if (_BatchNr == 6 || _BatchNr == 7)
                    {
                        if (_row.Cells["batch_number"].Value != null)
                            _d_no = _row.Cells["batch_number"].Value.ToString();

                        if (_d_no == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = _d_no;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                    else
                    {
                        if (_row.Cells["batch_number"].Value != null)
                            _d_no = _row.Cells["batch_number"].Value.ToString();

                        if (_d_no != "")
                        {
                            _row.Cells["BatchNoText"].Value = _d_no;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                            
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = "-";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = System.Drawing.Color.Black;
                        }
                    }
                    // The serial number check repeats the batch logic on its own, using SnBnKode
                    // and serial_number. Each display cell therefore depends only on its own code.
                    if (_SnBnKode == 2 || _SnBnKode == 3)
                    {
                        if (_row.Cells["serial_number"].Value != null)
                            _s_no = _row.Cells["serial_number"].Value.ToString();

                        if (_s_no == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = _s_no;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                    else if (_SnBnKode == 6 || _SnBnKode == 7)
                    {
                        if (_row.Cells["serial_number"].Value != null)
                            _s_no = _row.Cells["serial_number"].Value.ToString();

                        if (_s_no == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = _s_no;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                    }
                    else
                    {
                        if (_row.Cells["serial_number"].Value != null)
                            _s_no = _row.Cells["serial_number"].Value.ToString();

                        if (_s_no != "")
                        {
                            _row.Cells["SerieNrText"].Value = _s_no;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = "-";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = System.Drawing.Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-points the serial and batch inventory records from the work order to the sales
        /// invoice with head id _fak_hvd_id. The sales lines are read once through db_conn. Then,
        /// for each work order line with a serial or batch number, the inven_serie_no rows are
        /// found by the key "WorkOrderBilagsNr|LineId", the item number, the work order head id and
        /// a line_module of 5 or 6. Each row is moved to the first invoice line with the same
        /// serial, batch, item and quantity.
        /// </summary>
        private void MoveBatchSerieNoLocation(int _fak_hvd_id)
        {
            if (GlobalVar.BatchSerie_new_way)
            {
                if (CurrentWo_TmpHeader != null)
                {
                    // Lines with neither a serial nor a batch number have no inventory records to
                    // move, so they are skipped here.
                    var worderLines = CurrentWo_TmpHeader.WoLineTmp.Where(a => !string.IsNullOrEmpty(a.serial_number) || !string.IsNullOrEmpty(a.batch_number)).ToList();


                    List<sales_line_data> _s_line = new List<sales_line_data>();
                    // The connection is disposed right after the read, and the update below goes
                    // through Entity Framework instead.
                    using (db_conn connection = new db_conn(this.Name))
                    {
                        DataTable _s_line_tble = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id, connection.da);
                        _s_line = list_converter.make_sales_line_data_list_from_table(_s_line_tble);
                    }

                    try
                    {
                        foreach (var workorder_line in worderLines)
                        {
                            // Copies the values into one object so the LINQ query below can use
                            // them as plain values. For example, header BilagsNr "1001" and line
                            // Id 7 give the key "1001|7".
                            var z = new { wo_debitor_no = CurrentWo_TmpHeader.BilagsNr + "|" + workorder_line.Id, wo_item_no = workorder_line.VareNr, wo_sales_id = workorder_line.wo_head_id, wo_line_module_list = new List<short> { 5, 6 } };

                            // A new context is opened and disposed for each work order line, so
                            // tracked entities are not carried from one line to the next.
                            using (LandaroInventoryEntities inv = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities")))
                            {
                                // The null check on line_module comes before the cast to short, so
                                // rows with no module are left out instead of being cast.
                                var inven_serie_list = inv.inven_serie_no.Where(w => 
                                                    w.Company == (int?)GlobalVar.ActiveId
                                                    && w.item_no == z.wo_item_no
                                                    && w.debitor_no == z.wo_debitor_no
                                                    && w.sales_id == z.wo_sales_id
                                                    && w.line_module != null
                                                    && z.wo_line_module_list.Contains((short)w.line_module)
                                                    ).ToList();

                                foreach (var item in inven_serie_list)
                                {
                                    if (item != null)
                                    {
                                        // The match does not use the inventory row, so every
                                        // inventory row of one work order line goes to the same
                                        // first matching invoice line. If no invoice line matches
                                        // on serial, batch, item and quantity, the rows are left
                                        // untouched.
                                        var sales_line = _s_line.Where(s =>
                                                s.serial_number == workorder_line.serial_number
                                                && s.batch_number == workorder_line.batch_number
                                                && s.VareNr == workorder_line.VareNr
                                                && (s.Antal == workorder_line.Antal)
                                                ).FirstOrDefault();

                                        if (sales_line != null)
                                        {
                                            short _line_module = 0;
                                            // Module 6 becomes 4 and every other matched module,
                                            // which by the query can only be 5, becomes 0.
                                            if (item.line_module == 6)
                                                _line_module = 4;
                                            else
                                                _line_module = 0;

                                            // Builds the new key in the same "BilagsNr|id" form,
                                            // now from the invoice line. For example, invoice
                                            // BilagsNr "5002" and line id 12 give "5002|12", and
                                            // sales_id becomes the invoice head id.
                                            var debitor_no = sales_line.BilagsNr + "|" + sales_line.id;
                                            var sales_id = _fak_hvd_id;
                                            item.line_module = _line_module;
                                            item.debitor_no = debitor_no;
                                            item.sales_id = sales_id;
                                            // Saves once per moved row, so rows saved before an
                                            // exception stay written. The catch below logs the
                                            // error and stops the loop.
                                            inv.SaveChanges();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The timestamp's slashes and spaces become underscores and its colons are
                        // removed before it is passed as the log entry's name argument.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs MoveBatchSerieNoLocation", ex, "");
                    }
                    // This runs after the loop whether or not the move threw, because the catch
                    // only logs the exception.
                    using (db_conn connection = new db_conn(this.Name))
                    {
                        // Opens its own connection, because the earlier one was disposed after the
                        // sales lines were read.
                        db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(connection.da, connection.cn);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same move as MoveBatchSerieNoLocation, but with one db_conn for the whole
        /// run and with invoice lines matched on LinieNr instead of VareNr. The inventory rows come
        /// through get_inven_serie_no_to_line and are written with update_inven_serie_no_TA.
        /// </summary>
        private void MoveBatchSerieNoLocation_org(int _fak_hvd_id)
        {
            if (GlobalVar.BatchSerie_new_way)
            {
                if (CurrentWo_TmpHeader != null)
                {
                    var worderLines = CurrentWo_TmpHeader.WoLineTmp.Where(a => !string.IsNullOrEmpty(a.serial_number) || !string.IsNullOrEmpty(a.batch_number)).ToList();

                    using (db_conn connection = new db_conn(this.Name))
                    {
                        //for salg-oppdatere line_modul og debitor_no-til customers
                        //bare workorderlines, som har serie nr
                        DataTable _s_line_tble = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id, connection.da);
                        List<sales_line_data> _s_line = list_converter.make_sales_line_data_list_from_table(_s_line_tble);


                        try
                        {
                            foreach (var workorder_line in worderLines)
                            {
                                var _bilagsNr = CurrentWo_TmpHeader.BilagsNr + "|" + workorder_line.Id;
                                var _item_no = workorder_line.VareNr;
                                var _sales_id = workorder_line.wo_head_id;
                                // The module list is built as ints here for the DataTable helper,
                                // while the EF version uses shorts.
                                var _line_modules = new List<int> { 5, 6 };
                                DataTable _tble = db_batch_serie_func.get_inven_serie_no_to_line(_item_no, _bilagsNr, _sales_id, _line_modules, connection.da);
                                List<InvHelp.inven_serie_no> _inv_serie_list = list_converter.make_inven_serie_no_list_from_table(_tble);

                                // A new tracking session is started for each work order line and
                                // committed after its inventory rows are updated, so each line is
                                // committed on its own.
                                SqlTracking.StartTrackingOpen();
                                foreach (var item in _inv_serie_list)
                                {
                                    if (item != null)
                                    {
                                        var sales_line = _s_line.Where(s =>
                                                s.serial_number == workorder_line.serial_number
                                                && s.batch_number == workorder_line.batch_number
                                                && s.LinieNr == workorder_line.LinieNr
                                                && (s.Antal == workorder_line.Antal)
                                                ).FirstOrDefault();

                                        if (sales_line != null)
                                        {
                                            short _line_module = 0;
                                            if (item.line_module == 6)
                                                _line_module = 4;
                                            else
                                                _line_module = 0;

                                            var debitor_no = sales_line.BilagsNr + "|" + sales_line.id;
                                            var sales_id = _fak_hvd_id;
                                            item.line_module = _line_module;
                                            item.debitor_no = debitor_no;
                                            item.sales_id = sales_id;
                                            db_batch_serie_func.update_inven_serie_no_TA(item);
                                        }
                                    }
                                }
                                // Any exception in the loop skips the remaining work order lines.
                                // RollBackTracking is then called, and lines committed before the
                                // failure keep their changes.
                                SqlTracking.CommitTransAction();
                            }
                        }
                        catch
                        {
                            SqlTracking.RollBackTracking();
                        }
                        // Called on the shared connection after the loop, whether the loop ended
                        // normally or through the catch.
                        db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(connection.da, connection.cn);
                    }
                }
            }
        }

        /// <summary>
        /// BeforeCellUpdate fires before the new value is committed, so e.Cell.Value still holds
        /// the old item number when it is read here.
        /// </summary>
        private void grid_lines_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (grid_lines.ActiveCell != null)
            {
                // Records in upd_line whether the active cell has uncommitted changes, so later
                // handlers can check whether a line edit is pending.
                if (grid_lines.ActiveCell.DataChanged)
                    upd_line = true;
                else
                    upd_line = false;

                if (e.Cell.Column.Key == "VareNr")//the col_name is use here as it is in sales line tmp and not wo
                {
                    //get var with old value saved
                    if (e.Cell.Text != "")
                    {
                        // Runs only when the cell already shows text, so a first entry into an
                        // empty VareNr cell leaves _change_vareNr as it was. _change_vare is reset
                        // so the change can be flagged again once the new value is known.
                        _change_vareNr = e.Cell.Value != null ? e.Cell.Value.ToString() : "";
                        _change_vare = false;
                    }
                }
            }
        }
    }
}
