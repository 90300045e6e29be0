/*
 * Builds and outputs a FastReport document for one work order number, covering the matching work
 * order headers and, when developer_settings.Setting05 is on, their children and grandchildren.
 * Once the layout check succeeds, headers come from BuildWorkOrder_HeaderList and are filtered in
 * memory. One Entity Framework context then loads the lines of each collected header, plus
 * invoices and employee time entries whose numbers match the collected headers, all limited to the
 * requested period. The results are turned into DataTables, registered on the report under fixed
 * names, and handed with period and user parameters to ReportFunctions.OutPutReport_Mdi. A small
 * wait form is shown during the run and closed on the success, no-layout and failure paths, and
 * any exception ends in a message box, an error log entry and a false result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;
using static Landaro.Utilities.ReportOutputClass;

using Loader = Landaro.Utilities.Loader;
namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        /// <summary>
        /// Returns true once a report has been handed to output, and false when no layout file is
        /// found or a step in the try block throws; such exceptions are caught here rather than
        /// passed on. WorkOrderNo selects headers by BilagsNr, PeriodStart and PeriodEnd bound the
        /// dates of lines, invoices and time entries, and da is used only for the layout check.
        /// </summary>
        public static bool print_work_order_details_sub_detail(ReportDetailData RepDetail, int WorkOrderNo, DateTime PeriodStart, DateTime PeriodEnd, int numberofcopies, string _shortlang, bool _show_message_box, SqlDataAdapter da)

        {
            // The connection lives for the whole call; its own data adapter serves the
            // current-employee lookup, separate from the da argument.
            using (db_conn conn = new db_conn())
            {
                // Stays false unless a layout is found and output is reached; every return path
                // returns this value.
                bool rtnBool = false;
                try
                {
                    RepOutputType _output;
                    // The output target is not a parameter; it is whatever GlobalVar.PrintOutputTo
                    // holds at call time.
                    _output = (RepOutputType)GlobalVar.PrintOutputTo;

                    ReportDocTyper _rDocumentType;
                    _rDocumentType = ReportDocTyper.Undefined;
                    // DocumentType is converted through its string form, so a value whose text is
                    // not an integer throws FormatException here, which ends in the outer catch
                    // with a false result.
                    _rDocumentType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());

                    var enumMethodDescriptor = _rDocumentType;
                    // The enum description is used only to build the wait-form text.
                    string str_rDescription = SystemEnums.GetDescription(enumMethodDescriptor);



                    // _runWaitForm is not a local, so the catch block tests it for null and
                    // IsDisposed before closing it; an exception thrown before this assignment
                    // leaves it holding whatever it held before.
                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.SetLoaderText("Generere " + str_rDescription + " UDSKRIFT.", 200);

                    // When no layout file is found, nothing is generated and false is returned.
                    // The wait form opened above is closed before returning.
                    if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                    {
                        // Created empty here and passed by ref to ReportFunctions.GenerateReport
                        // together with designControl, before any data is registered on it.
                        FastReport.Report report = new FastReport.Report();

                        // Also passed by ref to GenerateReport; RefreshLayout is called on it only
                        // after data and parameters have been set.
                        FastReport.Design.StandardDesigner.DesignerControl designControl = new FastReport.Design.StandardDesigner.DesignerControl();

                        //-- HEADERS
                        OpgaveStatusTypes _status = OpgaveStatusTypes.Nyoprettet;
                        DataTable StatusTable = SystemEnums.EnumToDataTable(_status.GetType());


                        //-- WORK ORDER ARRAY GENERATION


                        List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> _AllWork_Orders;
                        // _AllWork_Orders_Parents holds every header returned by
                        // BuildWorkOrder_HeaderList and is only searched; _AllWork_Orders_Children
                        // collects the selected headers first and then their descendants, and is
                        // what the report receives as Opgaver.
                        List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> _AllWork_Orders_Parents;
                        List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> _AllWork_Orders_Children;

                        // These three lists hold the header ids of level 0, 1 and 2 respectively,
                        // and each one drives one of the line-loading loops inside the entity
                        // context.
                        List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId> _MainWork_OrderLineId;
                        List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId> _ChildWork_OrderLineId;
                        List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId> _ChildWork_OrderLineId2;

                        _AllWork_Orders = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();

                        _AllWork_Orders_Parents = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                        _AllWork_Orders_Children = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();

                        _MainWork_OrderLineId = new List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
                        _ChildWork_OrderLineId = new List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
                        _ChildWork_OrderLineId2 = new List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();



                        _AllWork_Orders = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();

                        _AllWork_Orders_Parents.AddRange(_AllWork_Orders);

                        // With no headers at all, every id list stays empty, so no lines are
                        // queried and the invoice and time-entry filters match nothing, yet the
                        // report is still generated with empty tables.
                        if (_AllWork_Orders_Parents.Count != 0)
                        {
                            // Several headers may share the BilagsNr, and each match becomes a
                            // level-0 header; no match leaves every later list empty.
                            var _SelectedWork_Orders = _AllWork_Orders_Parents.Where(w => w.BilagsNr == WorkOrderNo).ToList();

                            _AllWork_Orders_Children.AddRange(_SelectedWork_Orders);

                            // Only the id is carried forward; it is later compared against
                            // wo_head_id to load that header's lines.
                            _MainWork_OrderLineId.AddRange(_SelectedWork_Orders.Select(p => new WoLinesId
                            {
                                Id = p.Id,

                            }).ToList());

                            // When this setting is off, only the selected headers and their own
                            // lines reach the report, without any sub work orders.
                            if (developer_settings.Setting05)
                            {
                                foreach (Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList Item in _SelectedWork_Orders)
                                {
                                    // Children are found by ParentId across the full header list,
                                    // not only among the selected headers.
                                    var _SelectdWork_Orders_Childer = _AllWork_Orders_Parents.Where(w => w.ParentId == Item.Id).ToList();

                                    // A header whose BilagsNr equals WorkOrderNo and whose parent
                                    // is also a selected header is added here a second time, so it
                                    // appears twice in Opgaver and its id sits in both the level-0
                                    // and level-1 id lists.
                                    _AllWork_Orders_Children.AddRange(_SelectdWork_Orders_Childer);

                                    _ChildWork_OrderLineId.AddRange(_SelectdWork_Orders_Childer.Select(p => new WoLinesId
                                    {
                                        Id = p.Id,

                                    }).ToList());

                                    if (_SelectdWork_Orders_Childer.Count != 0)
                                    {
                                        // SubItemList is assigned only when children exist, so a
                                        // header without children keeps whatever SubItemList
                                        // BuildWorkOrder_HeaderList gave it. Item is a reference
                                        // into the full header list, so the change is visible
                                        // there as well.
                                        Item.SubItemList = _SelectdWork_Orders_Childer;

                                        foreach (var SubItem in _SelectdWork_Orders_Childer)
                                        {
                                            // The descent stops at this second level; children of
                                            // grandchildren are neither collected nor given lines.
                                            var _SelectdWork_Orders_Childer2 = _AllWork_Orders_Parents.Where(w => w.ParentId == SubItem.Id).ToList();

                                            _AllWork_Orders_Children.AddRange(_SelectdWork_Orders_Childer2);

                                            _ChildWork_OrderLineId2.AddRange(_SelectdWork_Orders_Childer2.Select(p => new WoLinesId
                                            {
                                                Id = p.Id,

                                            }).ToList());


                                            if (_SelectdWork_Orders_Childer2.Count != 0)
                                            {
                                                // The grandchild list is set on the level-1 header
                                                // only when it is non-empty, as at the first level.
                                                SubItem.SubItemList = _SelectdWork_Orders_Childer2;
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        SalesLineTypes _LineType;
                        _LineType = SalesLineTypes.Ingen;
                        // The three enum lists are built once and serve as in-memory lookups that
                        // turn stored type numbers into descriptions on each projected row; a
                        // number with no enum entry yields an empty string.
                        List<EnumValueClass> LineTypesList = SystemEnums.EnumToList(_LineType.GetType());

                        LagerVareTyper _ProductsType;
                        _ProductsType = LagerVareTyper.Ingen;
                        List<EnumValueClass> ProductTypesList = SystemEnums.EnumToList(_ProductsType.GetType());

                        WorkOrderInvoiceType _WoInvoiceType;
                        _WoInvoiceType = WorkOrderInvoiceType.Undefined;
                        List<EnumValueClass> WoInvoiceTypesList = SystemEnums.EnumToList(_WoInvoiceType.GetType());


                        // Collects the lines of all three levels in one table, told apart by the
                        // Level value 0, 1 or 2.
                        var Work_OrderLines = new List<WoLines>();


                        // _ParentLinesList gathers the ids of level-0 lines and is registered as
                        // ParentLinesIdList; the other two gather level-1 and level-2 line ids.
                        var _ParentLinesList = new List<WoLinesId>();
                        var _ChildLinesList = new List<WoLinesId>();
                        var Child2LinesList = new List<WoLinesId>();

                        var AllWoHeaderNo = new List<Int32>();

                        // Holds the BilagsNr of every collected header and serves as a Contains
                        // filter, translated to an IN list, for invoices and time entries;
                        // repeated numbers do not change which rows match.
                        AllWoHeaderNo.AddRange(_AllWork_Orders_Children.Select(s => s.BilagsNr).ToList()) ;



                        var Work_OrderInvoice = new List<WoInvoice>();

                        var _Lintime_Employees = new List<WoEmployeeWorkHours>();



                        DateTime DDbCallPeriodSTart = PeriodStart.Date;
                        // PeriodStart is cut to midnight and compared with >=, while the end bound
                        // is the start of the day after PeriodEnd and is compared with <. A
                        // PeriodEnd at 14:30 therefore still admits rows dated 23:59 on that day.
                        DateTime DDbCallPeriodEnd = PeriodEnd.AddDays(1).Date;

                        // A single context serves all the queries below, and each query is
                        // materialised with ToList inside this block, so nothing is read after the
                        // context is disposed.
                        using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities entities = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {

                            //-- MainLin

                            foreach (Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId Item in _MainWork_OrderLineId)
                            {

                                var _LinTest = new List<WoLines>();

                                try
                                {
                                    // One round trip per level-0 header, limited to the active
                                    // company, that header and the delivery-date window; rows with
                                    // no delivery date fail the range test in SQL and are left
                                    // out.
                                    var _AllWork_OrdersLines = entities.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id && w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd).ToList();

                                    // The projection runs in memory on the fetched rows, which is
                                    // what allows lookups in plain lists here. ServiceCost and
                                    // MaterialCost split Ialt by calculated_work_hours_pct: Ialt
                                    // 1000 with 40 gives 400 and 600. With no percentage, both
                                    // costs and the percentage itself become 0.
                                    _LinTest = _AllWork_OrdersLines.Select(p => new WoLines
                                    {
                                        Level = 0,

                                        Id = p.Id,
                                        wo_head_id = p.wo_head_id,
                                        Company = p.Company,

                                        BilagsType = p.BilagsType,
                                        BilagsNr = p.BilagsNr,
                                        LinieNr = p.LinieNr,
                                        LinieType = p.LinieType,
                                        LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",

                                        VareNr = p.VareNr,
                                        Betegnelse = p.Betegnelse,
                                        Antal = p.Antal,
                                        RabatPct = p.RabatPct,
                                        Pris = p.Pris,
                                        Ialt = p.Ialt,
                                        LeveringsDato = p.LeveringsDato.GetValueOrDefault(),

                                        Varetype = p.Varetype ?? 0,
                                        VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",

                                        calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                                        ServiceCost = p.calculated_work_hours_pct != null ? p.Ialt * (p.calculated_work_hours_pct / 100) : 0.00M,
                                        MaterialCost = p.calculated_work_hours_pct != null ? p.Ialt * ((100 - p.calculated_work_hours_pct) / 100) : 0.00M,

                                    }).ToList();

                                }
                                catch (Exception)
                                {
                                    // Rethrowing keeps the original stack trace and hands the
                                    // error to the outer catch, which closes the wait form,
                                    // reports the error and returns false; the other catch blocks
                                    // inside the context behave the same way.
                                    throw;
                                }



                                Work_OrderLines.AddRange(_LinTest);

                                // Level-0 line ids, kept for the ParentLinesIdList data source.
                                _ParentLinesList.AddRange(_LinTest.Select(p => new WoLinesId
                                {
                                    Id = p.Id,

                                }).ToList());
                            }

                            //-- ChildLin

                            foreach (Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId Item in _ChildWork_OrderLineId)
                            {
                                // Same query and projection as the level-0 loop, applied to the
                                // level-1 header ids, with each row tagged Level 1.
                                var _LinTest = new List<WoLines>();

                                try
                                {
                                    var _AllWork_OrdersLines = entities.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id && w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd).ToList();

                                    _LinTest = _AllWork_OrdersLines.Select(p => new WoLines
                                    {
                                        Level = 1,
                                        Id = p.Id,
                                        wo_head_id = p.wo_head_id,
                                        Company = p.Company,


                                        BilagsType = p.BilagsType,
                                        BilagsNr = p.BilagsNr,
                                        LinieNr = p.LinieNr,
                                        LinieType = p.LinieType,
                                        LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",

                                        VareNr = p.VareNr,
                                        Betegnelse = p.Betegnelse,
                                        Antal = p.Antal,
                                        RabatPct = p.RabatPct,
                                        Pris = p.Pris,
                                        Ialt = p.Ialt,
                                        LeveringsDato = p.LeveringsDato.GetValueOrDefault(),

                                        Varetype = p.Varetype ?? 0,
                                        VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",

                                        calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                                        ServiceCost = p.calculated_work_hours_pct != null ? p.Ialt * (p.calculated_work_hours_pct / 100) : 0.00M,
                                        MaterialCost = p.calculated_work_hours_pct != null ? p.Ialt * ((100 - p.calculated_work_hours_pct) / 100) : 0.00M
                                    }).ToList();

                                }
                                catch (Exception)
                                {
                                    throw;
                                }

                                Work_OrderLines.AddRange(_LinTest);

                                _ChildLinesList.AddRange(_LinTest.Select(p => new WoLinesId
                                {
                                    Id = p.Id,

                                }).ToList());
                            }

                            //-- Child @ 2.Level

                            foreach (Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId Item in _ChildWork_OrderLineId2)
                            {
                                // Same again for the level-2 header ids, with each row tagged
                                // Level 2; like level 1, these ids exist only when Setting05 is
                                // on.
                                var _LinTest = new List<WoLines>();

                                try
                                {

                                    var _AllWork_OrdersLines = entities.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id && w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd).ToList();

                                    _LinTest = _AllWork_OrdersLines.Select(p => new WoLines
                                    {
                                        Level = 2,
                                        Id = p.Id,
                                        wo_head_id = p.wo_head_id,
                                        Company = p.Company,


                                        BilagsType = p.BilagsType,
                                        BilagsNr = p.BilagsNr,
                                        LinieNr = p.LinieNr,
                                        LinieType = p.LinieType,
                                        LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",

                                        VareNr = p.VareNr,
                                        Betegnelse = p.Betegnelse,
                                        Antal = p.Antal,
                                        RabatPct = p.RabatPct,
                                        Pris = p.Pris,
                                        Ialt = p.Ialt,
                                        LeveringsDato = p.LeveringsDato.GetValueOrDefault(),

                                        Varetype = p.Varetype ?? 0,
                                        VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",

                                        calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                                        ServiceCost = p.calculated_work_hours_pct != null ? p.Ialt * (p.calculated_work_hours_pct / 100) : 0.00M,
                                        MaterialCost = p.calculated_work_hours_pct != null ? p.Ialt * ((100 - p.calculated_work_hours_pct) / 100) : 0.00M,
                                    }).ToList();

                                }
                                catch (Exception)
                                {
                                    throw;
                                }

                                Work_OrderLines.AddRange(_LinTest);

                                Child2LinesList.AddRange(_LinTest.Select(p => new WoLinesId
                                {
                                    Id = p.Id,

                                }).ToList());
                            }

                            try
                            {
                                // Invoices are matched by work order number rather than header id,
                                // through BilagsNr against AllWoHeaderNo, and by invDate in the
                                // same window. The explicit null test stops the ?? 0 fallback from
                                // matching a 0 in the number list.
                                var _AllWork_OrderInvoice = entities.OPGInvoice.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr != null && AllWoHeaderNo.Contains(w.BilagsNr ?? 0) && w.invDate >= DDbCallPeriodSTart && w.invDate < DDbCallPeriodEnd).ToList();

                                // Nullable columns collapse to defaults: missing amounts and
                                // numbers become 0, a missing date becomes DateTime.MinValue and a
                                // missing Company becomes the active company.
                                Work_OrderInvoice = _AllWork_OrderInvoice.Select(p => new WoInvoice
                                {
                                    id = p.id,

                                    Company = p.Company ?? GlobalVar.ActiveId,
                                    BilagsNr = p.BilagsNr ?? 0,
                                    invSubtotal = p.invSubtotal ?? 0.00M,
                                    invIalt = p.invIalt ?? 0.00M,
                                    intMoms = p.intMoms ?? 0.00M,
                                    invBilagNr = p.invBilagNr ?? 0,
                                    invDate = p.invDate.GetValueOrDefault(),

                                    invoice_type = p.invoice_type ?? 0,
                                    invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : "",
                                }).ToList();

                            }
                            catch (Exception)
                            {
                                throw;
                            }

                            try
                            {


                                List<TimeEntryTypes> TimeEntryTypeList = new List<TimeEntryTypes>();
                                // Reference lists for the time-entry projection are loaded once
                                // for the active company, while employees come from InMemoryLists
                                // rather than the context.
                                TimeEntryTypeList = entities.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                                List<MedarbTimeEntryTypes> EMTimeEntryTypeList = new List<MedarbTimeEntryTypes>();
                                EMTimeEntryTypeList = entities.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId).ToList();

                                List<Medarbejder> EmployeeList = new List<Medarbejder>();
                                EmployeeList = InMemoryLists.Employees();


                                // Time entries are linked by work_order_id compared with header
                                // numbers and dated by start_datetime in the same window; the null
                                // test again keeps a null id from matching 0.
                                var _AllWork_OrderLintime_Employees = entities.Work_task_lines_Temp.Where(w => w.Company == GlobalVar.ActiveId && w.work_order_id != null && AllWoHeaderNo.Contains(w.work_order_id ?? 0) && w.start_datetime >= DDbCallPeriodSTart && w.start_datetime < DDbCallPeriodEnd).ToList();

                                // Employee and time-entry type names are looked up by id in the
                                // loaded lists. An id with no match gives an empty name, and a
                                // null id is stored as 0 with an empty name.
                                _Lintime_Employees = _AllWork_OrderLintime_Employees.Select(p => new WoEmployeeWorkHours
                                {
                                    Id = p.Id,


                                    Company = p.Company ?? GlobalVar.ActiveId,
                                    employee_id = p.employee_id ?? 0,
                                    employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",

                                    work_order_id = p.work_order_id ?? 0,
                                    start_datetime = p.start_datetime.GetValueOrDefault(),

                                    quantity = p.quantity ?? 0.00M,
                                    quantityReal = p.quantityReal ?? 0.00M,
                                    quantityTimespan = p.quantityTimespan,

                                    time_entry_types_id = p.time_entry_types_id ?? 0,
                                    time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : "",

                                }).ToList();

                            }
                            catch (Exception)
                            {
                                throw;
                            }


                        }




                        // Customer and company data come from in-memory lists rather than the
                        // entity context, so they are not limited by period or work order.
                        List<Landaro.Utilities.EF.Debitor> _Debitor = InMemoryLists.Customers(false);
                        System.Data.DataTable _Employee = db_employees_func.get_employee_by_id(GlobalVar._CurrentMedarbejderId, conn.da);

                        List<Landaro.Utilities.EF.FIRMINFO> _FIRMINFO = new List<Landaro.Utilities.EF.FIRMINFO>();
                        // The single company record is wrapped in a list so it can go through
                        // ListConverter_ToDataTable like the other sources.
                        _FIRMINFO.Add(InMemoryLists.CompanyInfo());



                        // Runs before any RegisterData call, so the tables are attached only after
                        // GenerateReport has handled report and designControl by ref.
                        ReportFunctions.GenerateReport(ref report,
                               RepDetail.ReportName,
                               RepDetail.ReportType,
                               RepDetail.FileInUse,
                               _shortlang,
                               ref designControl,
                               RepDetail.OtherLayoutToPDF
                               , false);

                        // Each list becomes a DataTable and is registered under a fixed name. The
                        // second ListConverter argument gives the table's own name, which differs
                        // from the registered name for four of the seven sources.
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(_FIRMINFO), "Firmaoplysninger");
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(_Debitor, "Debitor"), "Debitor");
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(_AllWork_Orders_Children, "OPGHVD_TMP"), "Opgaver");
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(Work_OrderLines, "OPGLIN_TMP"), "OpgaveLinjer");
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(Work_OrderInvoice, "OPGInvoice"), "Faktura");
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(_Lintime_Employees, "Work_task_lines_Temp"), "Arbejdstimer");
                        report.RegisterData(ListConverter.ListConverter_ToDataTable(_ParentLinesList, "ParentLinesIdList"), "ParentLinesIdList");

                        // Each source is looked up by the exact name it was registered under and
                        // switched on, so renaming a registration means renaming it here too.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Debitor").Enabled = true;
                        report.GetDataSource("Opgaver").Enabled = true;
                        report.GetDataSource("OpgaveLinjer").Enabled = true;

                        report.GetDataSource("Faktura").Enabled = true;
                        report.GetDataSource("Arbejdstimer").Enabled = true;

                        report.GetDataSource("ParentLinesIdList").Enabled = true;

                        // Dates are passed as short date strings in the current culture rather
                        // than as DateTime values. PeriodEnd is passed as given, not as the
                        // exclusive next-day bound used in the queries.
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("PeriodStart", PeriodStart.ToShortDateString());
                        report.SetParameterValue("PeriodEnd", PeriodEnd.ToShortDateString());
                        report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                        ((FastReport.Design.Designer)designControl).RefreshLayout();
                        // Copies comes straight from numberofcopies with no range check here, so
                        // zero or negative values pass through unchanged.
                        report.PrintSettings.Copies = numberofcopies;



                        // GenerateReport takes report by ref, so this test covers the case where
                        // it was replaced with null.
                        if (report != null)
                        {
                            // WorkOrderNo becomes FileName_identification and _show_message_box
                            // becomes ShowMessageBox; the output type is the value read from
                            // GlobalVar.PrintOutputTo at the start.
                            OutputSettings _OpSettings = new OutputSettings()
                            {

                                ThisReport = report,
                                OutputType = _output,
                                ReportDetail = RepDetail,
                                FileName_identification = WorkOrderNo.ToString(),
                                ShowMessageBox = _show_message_box
                            };

                            // rtnBool becomes true once this call returns without throwing; an
                            // exception from it goes to the outer catch.
                            ReportFunctions.OutPutReport_Mdi(_OpSettings);
                            rtnBool = true;
                        }
                        else
                            rtnBool = false;

                        rtnBool = true;
                    }
                    else
                        rtnBool = false;

                    // The success and no-layout paths both end here, while the failure path closes
                    // the form in the catch block instead.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    return rtnBool;
                }
                catch (Exception ex)
                {
                    // The form may never have been created in this call, or may already be closed
                    // and disposed, so it is closed only when present and not disposed.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // In the timestamp string, slashes and spaces become underscores and colons
                    // are removed, so 14:30:15 becomes 143015; the location label passed with the
                    // exception is fixed text.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", ex, "");
                    rtnBool = false;
                    // The caller learns of the failure only through false; the exception is not
                    // rethrown.
                    return rtnBool;
                }
            }
        }
    }
}
