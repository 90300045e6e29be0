/*
 * Builds one work order's detail report for a date period and sends it to output. The method
 * checks that the report layout exists and loads it into a Report and a designer control. It calls
 * build_work_order_details to fill the header, line, invoice and work-hour lists and seven totals,
 * then splits the lines into three filtered sets. Each list is registered as a named data source
 * and the totals are set as parameters before the report goes to the shared output routine. A wait
 * form is shown during the run and closed after a normal finish or an exception.
 */
using System;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.SystemEnums;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        /// <summary>
        /// Returns true once the report has been handed to output. It returns false when the layout
        /// is missing, when building the data fails, or when an exception is caught. The da adapter
        /// is passed to both the existence check and the builder, and _shortlang goes to the layout
        /// lookup and loading calls.
        /// </summary>
        public static bool print_work_order_details(ReportDetailData RepDetail, int WorkOrderNo, DateTime PeriodStart, DateTime PeriodEnd, int numberofcopies, string _shortlang, bool _show_message_box, SqlDataAdapter da)
        {
            bool result = false;

            // The db_conn scope encloses the whole body, including the catch, so it is disposed on
            // every return path.
            using (new db_conn())
            {
                try
                {
                    var _output_style = (RepOutputType)GlobalVar.PrintOutputTo;
                    ReportDocTyper doctype = ReportDocTyper.HAR_INGEN_DOC_TYPE;

                    // DocumentType is turned into text and parsed as an integer, so the default
                    // assigned just above is replaced on every path that goes on. Text that does
                    // not parse throws a FormatException, which the catch below handles.
                    doctype = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());

                    var doctypename = SystemEnums.GetDescription(doctype);

                    // The wait form is kept in a member rather than a local, so the catch block
                    // can reach it and close it.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + doctypename + " UDSKRIFT.", 200);

                    if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                    {
                        Report _rep = new Report();
                        DesignerControl _drep = new DesignerControl();
                        ReportFunctions.GenerateReport(ref _rep, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref _drep, RepDetail.OtherLayoutToPDF, false);

                        var _customers = InMemoryLists.Customers(false);

                        var _wo_header = new List<WorkOrder_HeaderList>();
                        var _wo_work_lines = new List<WoLines>();
                        var _wo_invoice = new List<WoInvoice>();
                        var _wo_work_hours = new List<WoEmployeeWorkHoursGrouped>();

                        decimal _wo_total_matcost = 0.00M;
                        decimal _wo_total_servcost = 0.00M;
                        decimal _wo_total_acontoinvoice = 0.00M;
                        decimal _wo_total_endinvoice = 0.00M;
                        decimal _wo_total_subtotal = 0.00M;
                        decimal _wo_total_coveragemargin = 0.00M;
                        decimal _wo_total_coveragerate = 0.00M;

                        var _firmaoplysnginger = new List<FIRMINFO>();
                        _firmaoplysnginger.Add(InMemoryLists.CompanyInfo());

                        // The lists and totals are filled only through these ref arguments.
                        // Nothing is registered or output unless the builder returns true.
                        if (build_work_order_details(WorkOrderNo, PeriodStart, PeriodEnd, da, ref _wo_header, ref _wo_work_lines, ref _wo_invoice, ref _wo_work_hours, ref _wo_total_matcost, ref _wo_total_servcost, ref _wo_total_acontoinvoice, ref _wo_total_endinvoice, ref _wo_total_subtotal, ref _wo_total_coveragemargin, ref _wo_total_coveragerate))
                        {
                            var DDbCallPeriodSTart = PeriodStart.Date;
                            // Adding a day and taking Date makes the upper bound exclusive at
                            // midnight after PeriodEnd. For example, a PeriodEnd of 14:00 on a
                            // given day becomes 00:00 the next day, so a delivery at 18:00 on the
                            // end day is still counted.
                            var DDbCallPeriodEnd = PeriodEnd.AddDays(1).Date;

                            // Because && binds tighter than ||, this keeps level-0 lines whose
                            // ProductSubType is not 2 and whose PurchaseOrderNo is null or 0.
                            // Material lines (subtype 2 without a purchase order) go to the third
                            // set at any level. Lines with a purchase order go only to the second
                            // set, and only if their delivery date falls in the window. A purchase
                            // line delivered outside the window appears in none of the three sets,
                            // though it is still in OpgaveLinjer.
                            List<WoLines> lines_linked_to_prouct_parent = _wo_work_lines.Where(w => w.Level == 0 && (w.ProductSubType != 2 && w.PurchaseOrderNo == null) || (w.Level == 0 && (w.ProductSubType != 2 && w.PurchaseOrderNo == 0))).ToList();
                            List<WoLines> lines_linked_to_prouct_purchase = _wo_work_lines.Where(w => w.PurchaseOrderNo != null && w.PurchaseOrderNo != 0 && (w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd)).ToList();
                            List<WoLines> lines_linked_to_prouct_material = _wo_work_lines.Where(w => w.ProductSubType == 2 && (w.PurchaseOrderNo == null || w.PurchaseOrderNo == 0)).ToList();

                            // The names registered here are the ones GetDataSource looks up below.
                            // Each Enabled line depends on a RegisterData call with the same name.
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_firmaoplysnginger), "Firmaoplysninger");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_customers, "Debitor"), "Debitor");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_wo_header, "OPGHVD_TMP"), "Opgaver");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_wo_work_lines, "OPGLIN_TMP"), "OpgaveLinjer");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(lines_linked_to_prouct_parent, "OPGLIN_TMP"), "LinesParent");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(lines_linked_to_prouct_purchase, "OPGLIN_TMP"), "LinesPurchase");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(lines_linked_to_prouct_material, "OPGLIN_TMP"), "LinesMaterial");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_wo_invoice, "OPGInvoice"), "Faktura");
                            _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_wo_work_hours, "Work_task_lines_Temp"), "Arbejdstimer");

                            _rep.GetDataSource("Firmaoplysninger").Enabled = true;
                            _rep.GetDataSource("Debitor").Enabled = true;
                            _rep.GetDataSource("Opgaver").Enabled = true;
                            _rep.GetDataSource("OpgaveLinjer").Enabled = true;
                            _rep.GetDataSource("LinesParent").Enabled = true;
                            _rep.GetDataSource("LinesPurchase").Enabled = true;
                            _rep.GetDataSource("LinesMaterial").Enabled = true;
                            _rep.GetDataSource("Faktura").Enabled = true;
                            _rep.GetDataSource("Arbejdstimer").Enabled = true;

                            // The period bounds are passed as short date strings in the current
                            // culture's format. The totals are passed as decimals, unformatted.
                            _rep.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                            _rep.SetParameterValue("PeriodStart", PeriodStart.ToShortDateString());
                            _rep.SetParameterValue("PeriodEnd", PeriodEnd.ToShortDateString());
                            _rep.SetParameterValue("ByUser", GlobalVar._CurrentUser);
                            _rep.SetParameterValue("TotalMaterialCost", _wo_total_matcost);
                            _rep.SetParameterValue("TotalServiceCost", _wo_total_servcost);
                            _rep.SetParameterValue("TotalAcontoInvoices", _wo_total_acontoinvoice);
                            _rep.SetParameterValue("TotalEndInvoices", _wo_total_endinvoice);
                            _rep.SetParameterValue("TotalSubtotal", _wo_total_subtotal);
                            _rep.SetParameterValue("TotalCoverageMargin", _wo_total_coveragemargin);
                            _rep.SetParameterValue("TotalCoverageRate", _wo_total_coveragerate);

                            _drep.RefreshLayout();
                            // The copy count is set on the report's print settings before the
                            // report is handed to the output routine.
                            _rep.PrintSettings.Copies = numberofcopies;
                            if (_rep != null)
                            {
                                // The work order number is passed as FileName_identification, and
                                // the output type comes from the global print setting read at the
                                // start.
                                var outputToSettings3 = new ReportOutputClass.OutputSettings
                                {
                                    ThisReport = _rep,
                                    OutputType = _output_style,
                                    ReportDetail = RepDetail,
                                    FileName_identification = WorkOrderNo.ToString(),
                                    ShowMessageBox = _show_message_box
                                };

                                ReportFunctions.OutPutReport_Mdi(outputToSettings3);

                                result = true;
                            }
                            else
                            {
                                result = false;
                            }

                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }

                    // The wait form is closed and disposed on every path that ends without an
                    // exception, whatever the result.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    return result;
                }
                catch (Exception ex)
                {
                    // The null and IsDisposed checks are needed because the exception may come
                    // before the form is created. An example is a parse failure on DocumentType,
                    // where the member may still be null or may hold a form that was already
                    // disposed.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The second argument is the current time with slashes and spaces replaced by
                    // underscores and colons removed. Its exact form depends on the culture's
                    // default DateTime format.
                    Log_files.Error_log_email(
                        "TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "report_print.cs print_work_order (#print_work_order)",
                        ex,
                        "");
                    result = false;
                    return result;
                }

            }
        }
    }
}
