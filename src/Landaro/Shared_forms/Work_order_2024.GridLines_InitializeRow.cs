/*
 * Keeps the work order lines grid in step with its data and moves serial and batch records when
 * lines go to a sales document. GridLines_InitializeRow fills display-only cells for each row from
 * the line type: status text and style, work hours, note marker, batch and serial text, cell
 * colours and activation. It detaches GridLines_AfterCellUpdate while it writes those cells and
 * reattaches it at the end. MoveBatchSerieNoLocation and MoveBatchSerieNoLocation_org both read
 * CurrentWo_TmpHeader and CurrentWo_TmpLines. For each temporary line that carries a serial or
 * batch number, they re-point the matching inven_serie_no records to a line of the sales document
 * _fak_hvd_id. GridLines_BeforeCellUpdate records the item number in VareNr before an edit
 * replaces it.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Func_DB.Sql_Parameters;
using global::GlobalFormLib;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Application_mails;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.LandaroOrder;
using Landaro.Utilities.Enities.Freight_clasess;
using Landaro.Utilities.Enities.Job_order;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.SqlFunc;
using Landaro.Utilities.XmlSqlss;
using global::Landaro.Utilities.Enities.Job_order;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Opc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        
        #region variable


        #endregion

        /// <summary>
        /// All layout work is handed to GridLinesInitializeLayout, so column setup lives in one
        /// place.
        /// </summary>
        private void GridLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            GridLinesInitializeLayout();            
        }        

        /// <summary>
        /// Runs for each row the grid initializes or reinitializes. Every value written here is
        /// derived from other cells of the same row or from wo_HeaderList.
        /// </summary>
        private void GridLines_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Detached first so that the cell writes below do not run GridLines_AfterCellUpdate.
            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
            // The shared flag is set to true on every call, whatever the row holds.
            _isAllLinesOk = true;
            // A row without a LinieType column gets none of the derived cells, but the handler is
            // still reattached at the end.
            if (e.Row.Cells.Exists("LinieType"))
            {                
                // Cleared before the type checks, so a row that is not a Work_order line shows no
                // status text.
                e.Row.Cells["StatusTxt"].Value = "";
                last_line_col = Find_last_line_column(last_line_col);                
                // A null or non-numeric LinieType makes TryParse yield 0, and that 0 is then cast
                // to SalesLineTypes like any other value.
                int.TryParse(Convert.ToString(e.Row.Cells["LinieType"].Value), out int _LineType);
                SalesLineTypes _lineType = (SalesLineTypes)_LineType;
                if (_lineType is SalesLineTypes.Vare)
                {                    
                    // Work hours are computed and written only when this customer setting is on.
                    // The result is formatted with GlobalVar.use_decimals_format_default.
                    if (developer_settings.CustomerSettingLormebexGenerelt)
                    {
                        decimal calculated_work_hours = Calc_calculated_work_hours(e.Row);
                        e.Row.Cells["calculated_work_hours"].Value = calculated_work_hours.ToString(GlobalVar.use_decimals_format_default);
                    }
                    // Only Vare lines get their batch and serial text filled here.
                    SetLineBatchSerieNo(e.Row);
                }
                else if (_lineType is SalesLineTypes.Work_order)
                {                    
                    if (e.Row.Cells.Exists("StatusTxt"))
                    {
                        try
                        {
                            // On a Work_order line, VareNr holds the work order number that is
                            // matched against BilagsNr in wo_HeaderList. Text that is not a number
                            // gives 0.
                            int.TryParse(Convert.ToString(e.Row.Cells["VareNr"].Value), out int WorkOrderNo);

                            // If several headers share the number, only the first one in the list
                            // is used.
                            var wo_status = wo_HeaderList.FirstOrDefault(w => w.BilagsNr == WorkOrderNo);

                            if (wo_status != null)
                            {
                                var OpgStatus = (OpgaveStatusTypes)0;
                                // The header's integer status is cast to OpgaveStatusTypes, and
                                // GetDescription supplies the text shown in StatusTxt.
                                OpgStatus = (OpgaveStatusTypes)wo_status.OpgStatus;
                                e.Row.Cells["StatusTxt"].Value = OpgStatus.GetDescription();
                                // The hours come from the header's hours_calculated rather than
                                // from Calc_calculated_work_hours, which only Vare lines use.
                                e.Row.Cells["calculated_work_hours"].Value = wo_status.hours_calculated.ToString(GlobalVar.use_decimals_format_default);
                                // Maps the status value to a grid style. For example, status 3
                                // gives "GridStatus 5". Status 6 and any value outside 0 to 6 both
                                // get "GridStatus 8".
                                switch (wo_status.OpgStatus)
                                {
                                    case 0:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";// "Gl.Åbn.ordr";
                                        break;
                                    case 1:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";// "Start opgave";
                                        break;
                                    case 2:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";// "Mangler dele";
                                        break;
                                    case 3:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";// "Meld Færdig";
                                        break; ;
                                    case 4:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";// "Afslut opgave";
                                        break;
                                    case 5:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";// "Afvist opgave";
                                        break;
                                    case 6:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";// "Ukendt";
                                        break;
                                    default:
                                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                                        break;
                                }
                            }
                            else
                            {
                                // With no matching header, the row shows the Ukendt description
                                // with the same style as an unknown status.
                                e.Row.Cells["StatusTxt"].Value = OpgaveStatusTypes.Ukendt.GetDescription();
                                e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";// "Ukendt";
                            }
                        }
                        catch (System.Exception ex)
                        {                            
                            // The timestamp becomes part of the log name: '/' and ' ' are turned
                            // into '_' and ':' is removed. After logging, the row continues with
                            // the note and colour steps below.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs GridLines_InitializeRow (#OpgStatus color)", ex);
                        }
                    }                    
                }
                // Applies to every line type. The marker is "N" when Betegnelse spans several
                // lines and "n" otherwise.
                if (tools.IsMultiLine(Convert.ToString(e.Row.Cells["Betegnelse"].Value)))
                {
                    e.Row.Cells["NotatText"].Value = "N";
                }
                else
                {
                    e.Row.Cells["NotatText"].Value = "n";
                }

                // A null or unparsable value leaves is_sendt_to_invoice false, so the row gets the
                // normal colouring path.
                bool.TryParse(Convert.ToString(e.Row.Cells["is_sendt_to_invoice"].Value), out bool is_sendt_to_invoice);
                if (is_sendt_to_invoice)
                {
                    // Invoiced rows are hidden only while _show_noshow_invoiced_lines is true.
                    // They become activate-only, so they can be selected but not edited, and they
                    // skip SetLineCellColors.
                    e.Row.Hidden = _show_noshow_invoiced_lines;
                    e.Row.Activation = Activation.ActivateOnly;
                    e.Row.Appearance.StyleResourceName = "GridStatus 1";
                }
                else
                {
                    SetLineCellColors(e.Row, _lineType);
                }
                // The delete button is read-only for every Work_order line and editable for every
                // other type. This is set after the invoiced check, so it applies to invoiced rows
                // too.
                if (_lineType is SalesLineTypes.Work_order)
                {
                    SetCellColors(e.Row.Cells["DeleteButton"], GridLineCellStatus.ReadOnly);
                }
                else
                {
                    SetCellColors(e.Row.Cells["DeleteButton"], GridLineCellStatus.Editable);
                } 
            }
            // Removing before adding leaves exactly one subscription, because removing a handler
            // that is not attached does nothing.
            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
        }

        /// <summary>
        /// Does nothing unless LicenseUtils.BatchSerie is set. BatchNoText is built from the
        /// BatchNr code and batch_number, and SerieNrText from the SnBnKode code and serial_number.
        /// For codes 2, 3, 6 and 7, an empty number shows "#" in red; otherwise the number is shown
        /// in blue. Any other code shows the number in blue, or "-" in black when it is empty. For
        /// example, BatchNr 3 with no batch_number gives a red "#".
        /// </summary>
        private void SetLineBatchSerieNo(UltraGridRow _row)
        {            
            if (LicenseUtils.BatchSerie)
            {
                bool exists = false;
                string x_nummer = "";
                Int16 lot_serie = 0;

                // When the column is missing, batch_number is still read but nothing is written
                // back to the row.
                if (_row.Cells.Exists("BatchNoText"))
                {
                    exists = true;
                    _row.Cells["BatchNoText"].Value = "";
                }
                // A null or unparsable BatchNr leaves lot_serie at 0, which falls through to the
                // last branch.
                if (_row.Cells["BatchNr"].Value != null)
                {
                    Int16.TryParse(_row.Cells["BatchNr"].Value.ToString(), out lot_serie);
                }
                if (lot_serie == 2 || lot_serie == 3)
                {
                    // A null batch_number counts as empty, the same as an empty string.
                    if (_row.Cells["batch_number"].Value != null) x_nummer = _row.Cells["batch_number"].Value.ToString();
                    if (exists)
                    {
                        // The colours are set on ForeColorDisabled, so they show while the cell is
                        // disabled.
                        if (x_nummer == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = x_nummer;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else if (lot_serie == 6 || lot_serie == 7)
                {
                    if (_row.Cells["batch_number"].Value != null) x_nummer = _row.Cells["batch_number"].Value.ToString();
                    if (exists)
                    {
                        if (x_nummer == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = x_nummer;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else
                {
                    // For other codes a missing number is shown as "-" rather than "#", so it is
                    // not marked in red.
                    if (_row.Cells["batch_number"].Value != null) x_nummer = _row.Cells["batch_number"].Value.ToString();
                    if (exists)
                    {
                        if (x_nummer != "")
                        {
                            _row.Cells["BatchNoText"].Value = x_nummer;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = "-";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                }
                // The serial side repeats the batch logic, using SnBnKode, serial_number and
                // SerieNrText instead.
                string y_nummer = "";
                Int16 serie_kode = 0;
                bool serie_exists = false;

                // As on the batch side, SerieNrText is cleared before it is filled, and it is only
                // written when the column exists.
                if (_row.Cells.Exists("SerieNrText"))
                {
                    serie_exists = true;
                    _row.Cells["SerieNrText"].Value = "";
                }
                // A null or unparsable SnBnKode leaves serie_kode at 0, which takes the last
                // branch.
                if (_row.Cells["SnBnKode"].Value != null)
                {
                    Int16.TryParse(_row.Cells["SnBnKode"].Value.ToString(), out serie_kode);
                }
                if (serie_kode == 2 || serie_kode == 3)
                {
                    if (_row.Cells["serial_number"].Value != null) y_nummer = _row.Cells["serial_number"].Value.ToString();
                    if (serie_exists)
                    {
                        if (y_nummer == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = y_nummer;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else if (serie_kode == 6 || serie_kode == 7)
                {
                    if (_row.Cells["serial_number"].Value != null) y_nummer = _row.Cells["serial_number"].Value.ToString();
                    if (serie_exists)
                    {
                        if (y_nummer == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = y_nummer;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else
                {
                    if (_row.Cells["serial_number"].Value != null) y_nummer = _row.Cells["serial_number"].Value.ToString();
                    if (serie_exists)
                    {
                        if (y_nummer != "")
                        {
                            _row.Cells["SerieNrText"].Value = y_nummer;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = "-";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each temporary line with a serial or batch number, finds inven_serie_no records in
        /// the active company with the same item, a debitor_no of "&lt;header BilagsNr&gt;|&lt;line
        /// Id&gt;", the line's wo_head_id and line_module 5 or 6. Each record is moved to the
        /// matching line of _fak_hvd_id. For example, header 1001 and line Id 7 give "1001|7".
        /// </summary>
        private void MoveBatchSerieNoLocation(int _fak_hvd_id)
        {
            // Without a current header nothing runs, including the stock date update at the end.
            if (CurrentWo_TmpHeader != null)
            {
                // Lines with neither a serial nor a batch number are dropped before any database
                // work.
                var workorder_lines = CurrentWo_TmpLines.Where(a => (!string.IsNullOrEmpty(a.serial_number) || !string.IsNullOrEmpty(a.batch_number))).ToList();                

                List<sales_line_data> sales_lines = new();
                using (var dt = new db_conn(Name))
                {
                    // The sales lines of _fak_hvd_id are loaded once and then matched in memory
                    // for every record.
                    sales_lines = list_converter.make_sales_line_data_list_from_table(db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id, dt.da));
                }
                // One try covers every line. An exception stops the remaining lines, but records
                // already saved stay saved because SaveChanges runs per record.
                try
                {

                foreach (var workorder_line in workorder_lines)
                {                   
                    // The values are copied into an anonymous object so that the query below
                    // compares against fixed values.
                    var rh = new
                    {
                        wo_debitor_no = CurrentWo_TmpHeader.BilagsNr.ToString() + "|" + workorder_line.Id.ToString(),
                        wo_item_no = workorder_line.VareNr,
                        wo_sales_id = workorder_line.wo_head_id,
                        wo_line_module_list = new List<short>() { 5, 6 }
                    };
                    // A new context is created for each work order line, using a connection string
                    // from EF_Tools.ChangeConnStr.
                    using (LandaroInventoryEntities ectx = new(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "MoveBatchSerieNoLocation")))
                    {
                        
                        // Records with a null line_module are excluded before the cast to short
                        // that Contains needs.
                        var projectilesFilter = ectx.inven_serie_no.Where(w => w.Company == GlobalVar.ActiveId
                                                                    && w.item_no == rh.wo_item_no
                                                                    && w.debitor_no == rh.wo_debitor_no
                                                                    && w.sales_id == rh.wo_sales_id                                                                    
                                                                    && w.line_module != null && rh.wo_line_module_list.Contains((short)w.line_module));
                        foreach (var invent_serieno in projectilesFilter.ToList())
                        {
                            if (invent_serieno != null)
                            {
                                // Matching is on serial, batch, VareNr and Antal, and the first
                                // match wins. Two work order lines that agree on all four are
                                // moved to the same sales line.
                                var sales_line = sales_lines.Where(s => s.serial_number == workorder_line.serial_number
                                                                        && s.batch_number == workorder_line.batch_number
                                                                        && s.VareNr == workorder_line.VareNr
                                                                        && s.Antal == workorder_line.Antal).FirstOrDefault();

                                if (sales_line != null)
                                {
                                    short line_module = 0;
                                    int? serie_module = invent_serieno.line_module;
                                    // Module 6 becomes 4; module 5, the only other value the
                                    // filter lets through, becomes 0.
                                    if (serie_module == 6)
                                    {
                                        line_module = 4;
                                    }
                                    else
                                    {
                                        line_module = 0;
                                    }
                                    // The new debitor_no has the same "<BilagsNr>|<id>" shape, now
                                    // pointing at the sales line.
                                    string debitor_no = sales_line.BilagsNr + "|" + sales_line.id;
                                    int sales_id = _fak_hvd_id;
                                    invent_serieno.line_module = line_module;
                                    invent_serieno.debitor_no = debitor_no;
                                    invent_serieno.sales_id = sales_id;
                                    // Saving inside the loop commits each record before the next
                                    // one is read.
                                    ectx.SaveChanges();
                                }
                            }
                        }                        
                    }
                }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs MoveBatchSerieNoLocation", ex);
                }
                // Runs after the try, so it also runs after a logged exception. It uses a fresh
                // connection because the first one is already disposed.
                using (var dt = new db_conn(Name))
                {
                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(dt.da, dt.cn);
                }
            }
        }

        /// <summary>
        /// Works like MoveBatchSerieNoLocation, but reads and writes through db_batch_serie_func
        /// and DataTables on one connection. It matches sales lines on LinieNr instead of VareNr.
        /// Each work order line's updates sit between SqlTracking.StartTrackingOpen and
        /// CommitTransAction, and an exception calls RollBackTracking before logging.
        /// </summary>
        private void MoveBatchSerieNoLocation_org(int _fak_hvd_id)
        {
            if (CurrentWo_TmpHeader != null)
            {
                // Same filter as above: only lines with a serial or a batch number are processed.
                var workorder_lines = CurrentWo_TmpLines.Where(a => (!string.IsNullOrEmpty(a.serial_number) || !string.IsNullOrEmpty(a.batch_number))).ToList();

                
                using (var dt = new db_conn(Name))
                {                    
                    List<sales_line_data> sales_lines = list_converter.make_sales_line_data_list_from_table(db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id, dt.da));

                    try
                    {
                        foreach (var workorder_line in workorder_lines)
                        {
                            string debitor_no;
                            // Builds the same "<BilagsNr>|<line Id>" key that the records
                            // currently hold for this line.
                            debitor_no = CurrentWo_TmpHeader.BilagsNr.ToString() + "|" + workorder_line.Id.ToString();

                            string varenr = workorder_line.VareNr;
                            int sales_id = workorder_line.wo_head_id;
                            List<int> line_module_list = new() { 5, 6 };

                            // Fetches the candidate records for this item, key, head id and
                            // modules 5 and 6 through the open connection.
                            var dt_inven_serie_nos = db_batch_serie_func.get_inven_serie_no_to_line(varenr, debitor_no, sales_id, line_module_list, dt.da);
                            var inven_serie_no_list = list_converter.make_inven_serie_no_list_from_table(dt_inven_serie_nos);

                            
                            // Opened once per work order line and committed once after all of that
                            // line's records.
                            SqlTracking.StartTrackingOpen();

                            foreach (var invent_serieno in inven_serie_no_list)
                            {
                                var sales_line = sales_lines.Where(s => s.serial_number == workorder_line.serial_number
                                                                        && s.batch_number == workorder_line.batch_number
                                                                        && s.LinieNr == workorder_line.LinieNr
                                                                        && s.Antal == workorder_line.Antal).FirstOrDefault();

                                // Records with no matching sales line are left untouched.
                                if (sales_line != null)
                                {
                                    short line_module = 0;
                                    int? serie_module = invent_serieno.line_module;
                                    if (serie_module == 6)
                                    {
                                        // Uses the same module change as above: 6 becomes 4,
                                        // anything else becomes 0.
                                        line_module = 4;
                                    }
                                    else
                                    {
                                        line_module = 0;
                                    }

                                    string debitor_no1 = sales_line.BilagsNr + "|" + sales_line.id;
                                    int sales_id1 = _fak_hvd_id;
                                    invent_serieno.line_module = line_module;
                                    invent_serieno.debitor_no = debitor_no1;
                                    invent_serieno.sales_id = sales_id1;
                                    // Each changed record is written through
                                    // update_inven_serie_no_TA while the tracking opened above is
                                    // in progress.
                                    db_batch_serie_func.update_inven_serie_no_TA(invent_serieno);
                                }
                           
                            }
                            SqlTracking.CommitTransAction();
                        }
                        }
                    catch (Exception ex)
                    {
                        // The rollback runs before the error is logged, and the stock date update
                        // below still follows.
                        SqlTracking.RollBackTracking();
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs MoveBatchSerieNoLocation_org", ex);
                    }
                    // Still inside the using block, so it reuses the same data adapter and
                    // connection.
                    db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(dt.da, dt.cn);
                }
            }
        }

        /// <summary>
        /// Acts only on a VareNr edit with an active cell and non-empty text. Cell.Value still
        /// holds the value from before the edit, so _change_vareNr keeps the old item number, or ""
        /// when that value is null. _change_vare is reset to false for the change that follows.
        /// </summary>
        private void GridLines_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (GridLines.ActiveCell != null && e.Cell.Column.Key == "VareNr" && e.Cell.Text != "")
            {
                _change_vareNr = e.Cell.Value != null ? e.Cell.Value.ToString() : "";                
                _change_vare = false;
            }
        }
    }
}
