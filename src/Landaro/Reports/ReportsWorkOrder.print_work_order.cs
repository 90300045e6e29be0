/*
 * Builds and sends out a FastReport work order for one voucher number. Work order headers are read
 * from the archive or from the active list and filtered to the voucher. When a developer setting
 * is on, they are expanded into two further levels of child headers by ParentId. The lines of each
 * level are then fetched through the data adapter or through Entity Framework. These lists, plus
 * company, customer, salesperson, employee and status tables, are registered as named data sources
 * on a report loaded from its layout. Copy names and parameters are set, and the report goes to
 * the shared output routine. The method returns true only when the layout exists and a header for
 * the voucher was found; any exception is shown, logged and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities.OpgaveEnities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Data;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;


namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {

        /// <summary>
        /// _finishTask chooses archived headers with lines read through da, or active headers with
        /// lines queried through Entity Framework. _shortlang picks the layout language,
        /// numberofcopies sets the print copy count and _show_message_box is passed on to the
        /// output step.
        /// </summary>
        public static bool print_work_order(ReportDetailData RepDetail, int _bilagsnr, int numberofcopies,
    string _shortlang, bool _finishTask, bool ActiveLinesOnly, bool _show_message_box, SqlDataAdapter da)
        {
            // Stays false unless the layout exists and a header for the voucher is found, so both
            // early exits return false.
            bool retValue = false;

            // The adapter of this connection object is used for the salesperson lookup, while the
            // other lookups use the da parameter.
            using (var db_conn = new db_conn())
            {

                try
                {


                    // The global setting is cast straight to the enum, so any integer value is
                    // accepted here.
                    var OutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                    var _documenttype = ReportDocTyper.None;
                    // DocumentType goes through its string form and int.Parse, so a non-numeric
                    // value throws FormatException, which the catch below turns into a message and
                    // false.
                    _documenttype = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                    // This description text drives the wait message and also the copy-name choice
                    // further down.
                    string documenttype_string = SystemEnums.GetDescription(_documenttype);

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + documenttype_string + " UDSKRIFT.", 200);

                    var report1 = new FastReport.Report();
                    var designerControl1 = new DesignerControl();

                    var AllWorkOrderHeads1 = new List<WorkOrder_HeaderList>();
                    var AllWorkOrderHeads2 = new List<WorkOrder_HeaderList>();
                    var WorkOrderHeadList1 = new List<WorkOrder_HeaderList>();
                    var WorkOrderHeadList2 = new List<WorkOrder_HeaderList>();
                    var WorkOrderHeadList3 = new List<WorkOrder_HeaderList>();

                    // AddRange copies references, so the SubItemList assignments below change the
                    // same header objects that the built list holds.
                    AllWorkOrderHeads1 = _finishTask ? Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_Archive_HeaderList() : Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();
                    AllWorkOrderHeads2.AddRange(AllWorkOrderHeads1);

                    if (AllWorkOrderHeads2.Count != 0)
                    {

                        // Every header with this voucher number is kept; only the first one later
                        // supplies the customer, salesperson and total.
                        WorkOrderHeadList1 = AllWorkOrderHeads2.Where(w => w.BilagsNr == _bilagsnr).ToList();

                        // Without Setting05, WorkOrderHeadList2 and WorkOrderHeadList3 stay empty
                        // and are still registered below as empty sources.
                        if (developer_settings.Setting05)
                        {
                            foreach (var Item in WorkOrderHeadList1)
                            {
                                // Example: header Id 10 with children 11 and 12, and header 13
                                // whose ParentId is 11, gives WorkOrderHeadList2 = {11, 12} and
                                // WorkOrderHeadList3 = {13}; descendants below the third level are
                                // not collected.
                                var SubLines1 = AllWorkOrderHeads2.Where(w => w.ParentId == Item.Id).ToList();
                                WorkOrderHeadList2.AddRange(SubLines1);

                                if (SubLines1.Count != 0)
                                {
                                    // SubItemList is assigned only when children exist, so leaf
                                    // headers keep whatever list they already had.
                                    Item.SubItemList = SubLines1;
                                    foreach (var SubItem in SubLines1)
                                    {
                                        var SubSubLines1 = AllWorkOrderHeads2.Where(w => w.ParentId == SubItem.Id).ToList();
                                        WorkOrderHeadList3.AddRange(SubSubLines1);
                                        if (SubSubLines1.Count != 0) SubItem.SubItemList = SubSubLines1;
                                    }
                                }

                            }
                        }
                    }

                    var WorkOrder_HeadLines1 = new List<OPGLIN_TMP>();
                    var WorkOrder_HeadLines2 = new List<OPGLIN_TMP>();
                    var WorkOrder_HeadLines3 = new List<OPGLIN_TMP>();
                    // The context is opened on a connection string produced by
                    // EF_Tools.ChangeConnStr and is created even when _finishTask means it is not
                    // queried.
                    using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {


                        foreach (var Item in WorkOrderHeadList1)
                        {

                            // The EF branch is a deferred query, but AddRange enumerates it at
                            // once while the context is still open, so these loops must stay
                            // inside this using block. Each header costs one separate query.
                            IEnumerable<OPGLIN_TMP> HeadLines1 = _finishTask ? db_work_order_func.get_OPGLIN_by_wo_head_id(Item.Id, false, da).DataTableToList<OPGLIN_TMP>() : context.OPGLIN_TMP
                                .Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id);
                            WorkOrder_HeadLines1.AddRange(HeadLines1);
                        }

                        // Same lookup as above for the second level, filling the lines of the
                        // sub-tasks.
                        foreach (var Item in WorkOrderHeadList2)
                        {

                            IEnumerable<OPGLIN_TMP> HeadLines1 = _finishTask ? db_work_order_func.get_OPGLIN_by_wo_head_id(Item.Id, false, da).DataTableToList<OPGLIN_TMP>() : context.OPGLIN_TMP
                                .Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id);
                            WorkOrder_HeadLines2.AddRange(HeadLines1);
                        }

                        // Same lookup for the third level.
                        foreach (var Item in WorkOrderHeadList3)
                        {

                            IEnumerable<OPGLIN_TMP> HeadLines1 = _finishTask ? db_work_order_func.get_OPGLIN_by_wo_head_id(Item.Id, false, da).DataTableToList<OPGLIN_TMP>() : context.OPGLIN_TMP
                                .Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id);
                            WorkOrder_HeadLines3.AddRange(HeadLines1);
                        }
                    }


                    // The wait form is closed before the layout check, so it is not left on screen
                    // when the layout is missing or while output runs.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // When no layout matches, nothing is shown to the user and the method returns
                    // false.
                    if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse,
                    _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                    {
                        string CopyReportName = ReportFunctions.get_report_path(RepDetail.ReportName,
                        RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false);

                        // The layout is loaded into report1 and designerControl1 by reference, and
                        // all data registration below happens after this load.
                        ReportFunctions.GenerateReport(ref report1, RepDetail.ReportName, RepDetail.ReportType,
                        RepDetail.FileInUse,
                        _shortlang, ref designerControl1, RepDetail.OtherLayoutToPDF, false);

                        var dt_Employees = db_employees_func.get_all_employees(da);

                        // The default value only supplies the enum type, so EnumToDataTable can
                        // turn every status value into a table.
                        var _wostatus = default(OpgaveStatusTypes);
                        DataTable status_Stamdata = SystemEnums.EnumToDataTable(_wostatus.GetType());
                        var Item1 = WorkOrderHeadList1.FirstOrDefault();

                        // With no header for the voucher, no report is produced and retValue stays
                        // false.
                        if (Item1 != null)
                        {
                            string CustomerNo = Item1.FakKundeNr;

                            int _sales_Id;
                            // If sales_person is not a valid integer, TryParse leaves 0 and
                            // employee 0 is looked up.
                            int.TryParse(Convert.ToString(Item1.sales_person), out _sales_Id);

                            // The customer table holds every in-memory customer whose DebitorNr
                            // equals the header's FakKundeNr exactly, which can be zero rows.
                            DataTable dt_Customer = ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Customers(false).Where(w => w.DebitorNr == CustomerNo).ToList(), "Debitor");

                            DataTable dtSalesPerson = db_employees_func.get_employee_by_id(_sales_Id,
                                db_conn.da);

                            var CompanyInfo = new List<FIRMINFO>();
                            CompanyInfo.Add(Landaro.Functions.InMemoryLists.CompanyInfo());

                            // These registration names are the ones the layout refers to. The
                            // Enabled assignments below fetch the same names again, so a renamed
                            // source must be changed in both places.
                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(CompanyInfo),
                                "Firmaoplysninger");

                            report1.RegisterData(
                                    dt_Customer,
                                    "Debitor");

                            report1.RegisterData(
                                    dtSalesPerson,
                                    "Sælger");

                            // All three header levels are converted with the table name
                            // OPGHVD_TMP, and all three line levels with OPGLIN_TMP.
                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(WorkOrderHeadList1, "OPGHVD_TMP"),
                                "Opgaver"
                            );

                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(WorkOrderHeadList2, "OPGHVD_TMP"),
                                "Underopgaver"
                            );

                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(WorkOrderHeadList3, "OPGHVD_TMP"),
                                "UnderUnderopgaver"
                            );

                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(WorkOrder_HeadLines1, "OPGLIN_TMP"),
                                "OpgaveLinjer"
                            );

                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(WorkOrder_HeadLines2, "OPGLIN_TMP"),
                                "UnderopgaveLinjer"
                            );

                            report1.RegisterData(
                                ListConverter.ListConverter_ToDataTable(WorkOrder_HeadLines3, "OPGLIN_TMP"),
                                "UnderUnderopgaveLinjer"
                            );

                            report1.RegisterData(
                                dt_Employees,
                                "Medarbejder");

                            report1.RegisterData(
                                    status_Stamdata,
                                    "OpgaveStatus");



                            ((DataComponentBase)report1.GetDataSource("Firmaoplysninger")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("Debitor")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("Sælger")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("Opgaver")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("Underopgaver")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("UnderUnderopgaver")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("OpgaveLinjer")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("UnderopgaveLinjer")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("UnderUnderopgaveLinjer")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("Medarbejder")).Enabled =
                            true;

                            ((DataComponentBase)report1.GetDataSource("OpgaveStatus")).Enabled =
                            true;

                            // The active connection string is handed to the report as the
                            // DataConnection parameter.
                            report1.SetParameterValue("DataConnection", GlobalVar.ConnectionString);


                            // The dates are passed as short date strings in the current culture.
                            // AddMonths moves an end-of-month day to the last day of a shorter
                            // month.
                            report1.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                            report1.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                            report1.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                            //********************************************************************************
                            // *** printer settings til copirt•ster

                            string[] PrintCopyNames = new string[3];
                            // Only these two document types set copy names; any other type leaves
                            // all three entries null.
                            if (documenttype_string.ToLower() == "faktura")
                            {
                                // A zero total still counts as an invoice; an invoice with Ialt of
                                // -250 prints as KREDITNOTA and KREDITNOTA KOPI.
                                if (Item1.Ialt >= 0)
                                {
                                    PrintCopyNames[1] = documenttype_string ?? "";
                                    PrintCopyNames[2] = documenttype_string + " KOPI";
                                }
                                else
                                {
                                    PrintCopyNames[1] = "KREDITNOTA";
                                    PrintCopyNames[2] = "KREDITNOTA KOPI";
                                }
                            }
                            else if (documenttype_string.ToLower() == "kreditnota")
                            {
                                // Here the test is strict, so a credit note with a total of
                                // exactly 0 prints under the invoice names.
                                if (Item1.Ialt < 0)
                                {
                                    PrintCopyNames[1] = documenttype_string ?? "";
                                    PrintCopyNames[2] = documenttype_string + " KOPI";
                                }
                                else
                                {
                                    PrintCopyNames[1] = "FAKTURA";
                                    PrintCopyNames[2] = "FAKTURA KOPI";
                                }
                            }

                            // Index 0 is never assigned, so the first entry stays null.
                            report1.PrintSettings.CopyNames =
                            PrintCopyNames; // contents are :  "", "First copy".. "last copy"
                            // The description is passed with its first letter in upper case as
                            // DocType.
                            report1.SetParameterValue("DocType", ToolCase.FirstCharToUpper(documenttype_string));

                            report1.PrintSettings.Copies = numberofcopies;
                            //********************************************************************************


                            if (report1 != null)
                            {
                                // The voucher number is passed as the file-name identification for
                                // the output.
                                var outputSettings = new ReportOutputClass.OutputSettings
                                {
                                    ThisReport = report1,
                                    OutputType = OutputType,
                                    ReportDetail = RepDetail,
                                    FileName_identification = _bilagsnr.ToString(),
                                    ShowMessageBox = _show_message_box
                                };

                                // The shared output routine handles the report according to
                                // OutputType and the report details.
                                ReportFunctions.OutPutReport_Mdi(outputSettings);

                                retValue = true;
                            }
                            else retValue = false;

                            // From here on, finding a header for the voucher is enough for the
                            // method to report success.
                            retValue = true;
                        }
                    }
                    else retValue = false;

                    return retValue;
                }
                catch (Exception ex)
                {
                    // The wait form may already have been closed and disposed in the try block
                    // before the exception occurred, or not yet be made; then it is skipped here.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    // The user sees only the exception message; the details go to the error log
                    // below.
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The timestamp turns "/" and spaces into underscores and drops colons. Its
                    // exact form still depends on the current culture's date format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "report_print.cs print_work_order (#print_work_order)",
                    ex, "");
                    // Every failure after the wait form is created ends here with false, whether
                    // in data loading, registration or output.
                    return false;
                }
            }
        }
    }
}
