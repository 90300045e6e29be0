/*
 * Builds FastReport reports for work orders: a day-by-employee heat map grid, a time-used listing,
 * and per-company print reports built from headers, lines, invoices and employee hours.
 * Heat_Map_WO and GetWorkOrdersAndTimeUsed fetch rows, register them as "Results" under a template
 * prepared by SetReportSettings, and return an RPDiverse holding either the report or the
 * exception message. ReportsWorkOrderList reads the DBA printer configuration and groups headers
 * by company in GetReportsLogin, which fills each group through the line, invoice and hour
 * loaders. It then passes each group to ReportReadyToPrint, which puts the tables into one DataSet
 * and adds named relations between them. ReportProjectListReadyForPrint follows the same pattern
 * with project and sub-work-order tables. In both builders the DataSet is registered before the
 * relations look up their data sources by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Utilities.EF;
using FastReport;
using FastReport.Data;
using Infragistics.Win.Misc;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;
using Infragistics.Win;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region UI and Report Initialization
        /// <summary>
        /// Returns a grid with one row per employee and one column per day of the month that has
        /// work orders in the range. Each cell shows the employee's largest-quantity work order for
        /// that day, or "-". Columns are keyed on day of month only, so day 3 of two different
        /// months shares the column Day3. Any exception, including a null start_datetime reaching
        /// .Value, is caught and returned as ReportError with a null Report, so callers must check
        /// Report before use.
        /// </summary>
        public RPDiverse Heat_Map_WO(DateTime StartDate, DateTime EndDate)
        {
            RPDiverse Return = new RPDiverse();

            try
            {
                // Set before the data call so the wait cursor shows during the fetch; the finally
                // block restores it on both the success and the error path.
                Cursor.Current = Cursors.WaitCursor;

                Color redBase = Color.FromArgb(38, 38, 38);
                Color redHot = Color.FromArgb(232, 20, 20);


                // All work orders for the range are loaded once, and every later grouping step
                // filters this in-memory list.
                var WOs = LandaroCfg.WO.GetWorkOrdersForHeatMap(StartDate, EndDate);

                // Distinct employee ids in ascending order become the row order; an employee only
                // appears if a work order in the range carries their id.
                var WOEmployee = (from c in WOs let e = c.employee_id orderby e select e ).Distinct().ToArray();
                // Distinct days of the month in ascending order become the column order; for
                // example, work orders on days 17, 3 and 17 give WODays = [3, 17].
                var WODays = (from c in WOs let e = c.start_datetime.Value.Day orderby e select e).Distinct().ToArray();

                var ds = new System.Data.DataSet();
                var dsTable = new System.Data.DataTable();
                // Each column is created under a temporary name and then renamed to "Day" plus the
                // day number, with the bare number as the caption. WODays = [3, 17] yields columns
                // Day3 (caption "3") and Day17 (caption "17"). Cells are later addressed by that
                // "Day" name.
                for (var c = 0; c <= WODays.Length - 1; c++)
                {
                    var aDayName = "D" + c.ToString();

                    dsTable.Columns.Add(aDayName, typeof(string));
                    dsTable.Columns[aDayName].ColumnName = "Day" + WODays[c].ToString();
                    dsTable.Columns["Day" + WODays[c].ToString()].Caption = WODays[c].ToString();
                }
                // A row is built for every employee but is only added to the table if at least one
                // of its cells gets a real value.
                for (var c = 0; c <= WOEmployee.Length - 1; c++)
                {
                    var includeEmployee = false;
                    var row = dsTable.NewRow();
                    for (var cc = 0; cc <= WODays.Length - 1; cc++)
                    {
                        // Selects the work orders for this employee on this day; the list is
                        // rebuilt for every cell, so the work grows with employees × days × work
                        // orders.
                        var WoObjList = WOs.Where(w => w.start_datetime.Value.Day == WODays[cc] && w.employee_id == WOEmployee[c]).ToList();

                        if (WoObjList != null && WoObjList.Count > 0)
                        {
                            // Entries with a non-positive employee id or a zero work order id are
                            // dropped here. If none are left, the cell gets "-" and this cell does
                            // not mark the employee for inclusion.
                            WoObjList = WoObjList.Where(w => w.employee_id > 0 && w.work_order_id != 0).ToList();

                            // Of the remaining entries, the one with the largest quantity is the
                            // one shown in the cell.
                            var objwo = WoObjList.OrderByDescending(w => w.quantity).FirstOrDefault();
                            if (objwo == null)
                            {
                                row["Day" + WODays[cc].ToString()] = "-";
                                continue;
                            }
                            var ntotal = objwo.quantity;
                            var countId = WoObjList.Count();

                            // Two or more qualifying entries in the cell pick redBase, and exactly
                            // one picks redHot.
                            var color = countId > 1 ? redBase : redHot;
                            var colorLegend = countId > 1 ? redBase : redHot;

                            // Cell text for BilagsNr 1042, employee 7 and quantity 3.5 is "A: 1042
                            // E:7 FT:3.5". When the quantity is 0 the FT part is left out, giving
                            // "A: 1042 E:7".
                            var value = "A: " + objwo.BilagsNr.ToString() + " E:" + objwo.employee_id.ToString() + " FT:" + ntotal.ToString();
                            if (ntotal == 0)
                            {
                                value = "A: " + objwo.BilagsNr.ToString() + " E:" + objwo.employee_id.ToString();
                            }

                            includeEmployee = true;

                            row["Day" + WODays[cc].ToString()] = value;
                        }
                        else
                        {
                            row["Day" + WODays[cc].ToString()] = "-";
                        }
                    }

                    // Employees whose cells all ended as "-" are left out, so the grid only lists
                    // people with at least one qualifying work order in the range.
                    if (includeEmployee == true)
                    {
                        dsTable.Rows.Add(row);
                    }

                }

                ds.Tables.Add(dsTable);

                // SetReportSettings loads the template first, so the data and header registered
                // below apply to the loaded template.
                var MyReport = new FastReport.Report();
                // Loads the template file, then sets the preview control and parameters.
                SetReportSettings(MyReport, "WorkOrdHeatMapRpt");

                // The template reads its data from the source named "Results", so the name and the
                // Enabled flag must match what the template expects.
                MyReport.RegisterData(ds, "Results");
                MyReport.GetDataSource("Results").Enabled = true;

                // The header week is the ISO week of StartDate only, even when the range covers
                // several weeks.
                Util.addReportHeader(MyReport, "Employee", Util.PadHebStart("Uge: " + LocMessage.GetText("wk") + Util.GetIsoWeekOfYear(StartDate).ToString()));

                var startEndTxt = "Periodetxt: " + StartDate.ToString("d") + " - " + EndDate.ToString("d");
                return new RPDiverse { Report = MyReport, ReportError = "" };
            }
            catch (Exception ex)
            {
                // The inner exception is logged when one exists, otherwise the exception itself;
                // the caller only receives the outer message through ReportError.
                Util.Writelog("Program.cs ReportsWorkOrder Heat_Map_WO", (ex.InnerException ?? ex).ToString());
                return new RPDiverse { Report = null, ReportError = ex.Message };
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the time-used report. The five filter arguments go unchanged to the data layer,
        /// and the header week comes from SstartDate, as in the heat map. Errors are returned in
        /// ReportError with a null Report, the same contract as Heat_Map_WO.
        /// </summary>
        public RPDiverse GetWorkOrdersAndTimeUsed(DateTime SstartDate, DateTime sEndDate, int sEmployeeId, string sCustomerId, bool workOrderClosed)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var rpData = LandaroCfg.WO.GetWorkORderTimeUsedRows(SstartDate, sEndDate, sEmployeeId, sCustomerId, workOrderClosed);
                var MyReport = new FastReport.Report();
                SetReportSettings(MyReport, "WorkOrdTimeUseedRpt");

                MyReport.RegisterData(rpData, "Results");
                MyReport.GetDataSource("Results").Enabled = true;

                Util.addReportHeader(MyReport, "Employee", Util.PadHebStart("Uge: " + LocMessage.GetText("wk") + Util.GetIsoWeekOfYear(SstartDate).ToString()));

                return new RPDiverse { Report = MyReport, ReportError = "" };
            }
            catch (Exception ex)
            {
                Util.Writelog("Program.cs ReportsWorkOrder GetWorkOrdersAndTimeUsed", (ex.InnerException ?? ex).ToString());
                return new RPDiverse { Report = null, ReportError = ex.Message };
            }
            finally { Cursor.Current = Cursors.Default;}
        }

        /// <summary>
        /// Shared setup for the heat map and time-used reports. It loads the template, then sets the
        /// preview control and the CompanyName parameter, then sets ShowGridLines from the
        /// RP_OPGAVE_HEAD "ColorBy" setting, converted to an int.
        /// </summary>
        private static void SetReportSettings(Report MyReport, string reportName)
        {
            // Load comes first because loading a template replaces the report's contents; preview
            // and parameter values set before it would not carry into the loaded template.
            MyReport.Load(Util.GetReportFile(reportName));
            MyReport.Preview = Util.GetReportControl();
            MyReport.SetParameterValue("CompanyName", GlobalVar.ActiveCompanyName);
            var setColorBy = Util.Int(GlobalCache.GetSettingValue(SettingType.RP_OPGAVE_HEAD, "ColorBy"));
            MyReport.SetParameterValue("ShowGridLines", setColorBy);
        }
        #endregion

        #region BusinessLogic
        /// <summary>
        /// Passes the company first and then the date range to the data service, and returns its
        /// header list unchanged.
        /// </summary>
        public List<WorkOrderEnities.WorkOrderHeader> FilterWorkOrderListV2(DateTime fromdate, DateTime todateFilter, int ActiveCompany)
        {
            var workOrderData = WorkOrderDataService.GetWorkOrderHeaders(ActiveCompany, fromdate, todateFilter); // from wordkorderservice
            return workOrderData;
        }

        /// <summary>
        /// Returns an empty list, never null, when there are no work orders, no DBA printer
        /// configuration, or no company group with configuration. Each company group goes to
        /// ReportReadyToPrint on its own, so each group gets its own DataSet, and SelectMany
        /// flattens the resulting reports into one list.
        /// </summary>
        public List<RPDiverse> ReportsWorkOrderList(List<WorkOrderEnities.WorkOrderHeaderExt> workOrderIdList)
        {
            var printViewList = new List<RPDiverse>();
            if (workOrderIdList == null || workOrderIdList.Count == 0) return printViewList;

            // The DBA printer configuration is read here to stop early when there is none;
            // ReportReadyToPrint reads it again when it builds the reports.
            var fscfgReports = LandaroCfg.Report.GetPrinterCfg(PrinterType.DBA);
            if (fscfgReports == null || fscfgReports.Count == 0) return printViewList;

            var ReportsLogin = GetReportsLogin(workOrderIdList, fscfgReports);
            if (ReportsLogin == null || ReportsLogin.Count == 0) return printViewList;

            return ReportsLogin.SelectMany(r => ReportReadyToPrint(new List<ReportWorkOrderDetails.ReportWorkOrder> { r })).ToList();
        }

        /// <summary>
        /// Wraps one header in a list and reuses the list path; the returned array is empty when
        /// that path produces no report.
        /// </summary>
        public RPDiverse[] ReportsWorkOrderPreview(WorkOrderEnities.WorkOrderHeaderExt workOrderId)
        {
            var workOrderIdsList = new List<WorkOrderEnities.WorkOrderHeaderExt>();
            workOrderIdsList.Add(workOrderId);

            var workOrderPrintReportsList = ReportsWorkOrderList(workOrderIdsList);
            return workOrderPrintReportsList.ToArray();
        }

        /// <summary>
        /// Groups the headers by company and builds one ReportWorkOrder per company that has a DBA
        /// configuration entry. Companies without an entry are skipped, so their work orders
        /// produce no report.
        /// </summary>
        private List<ReportWorkOrderDetails.ReportWorkOrder> GetReportsLogin(List<WorkOrderEnities.WorkOrderHeaderExt> workOrderList, List<Landaro.Utilities.EF.Report_DBA_Config> fscfgReportsList)
        {
            var fWoCompanyList = (from b in workOrderList select b.Company).Distinct().ToList();
            var ret = new List<ReportWorkOrderDetails.ReportWorkOrder>();

            if (workOrderList == null || workOrderList.Count == 0) return ret;

            foreach (var companyId in fWoCompanyList)
            {
                // Only the first configuration entry for a company is used to decide whether that
                // company is included.
                var fscfgReports = fscfgReportsList.FirstOrDefault(w => w.Company == companyId);
                if (fscfgReports == null) continue;

                var woList = new List<WorkOrderEnities.WorkOrder_HeaderList>();
                // The Ext headers are added to a WorkOrder_HeaderList list unchanged; the Ext type
                // is assignable to that type, so no field mapping happens here.
                foreach (var kund in workOrderList.Where(w => w.Company == companyId))
                {
                    woList.Add(kund);
                }

                // Each loader matches the headers on a different key: lines use the header Id and
                // default_sub_invoice_header_id, while invoices and employee hours use BilagsNr.
                var data = new ReportWorkOrderDetails.ReportWorkOrder
                {
                    Company = companyId,
                    Header = woList,
                    Lines = GetWorkOrderLine(woList, companyId),
                    Invoice = GetWorkOrderInvoice(woList, companyId),
                    EmployeeWorkHours = GetWorkOrderEmployeeWorkHours(woList, companyId),
                };

                ret.Add(data);
            }
            return ret;
        }

        /// <summary>
        /// Collects lines from two sources. Temporary lines come from OPGLIN_TMP, matched on the
        /// headers' default_sub_invoice_header_id. Regular lines are fetched by header Id. The two
        /// lists are merged into one.
        /// </summary>
        private List<ReportWorkOrderDetails.RawTable> GetWorkOrderLine(List<WorkOrderEnities.WorkOrder_HeaderList> workOrders, int Company)
        {
            var workOrder = (from d in workOrders select d).ToList();

            var woIdList = new List<Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
            foreach (var id in workOrder)
            {
                // Only the Id is copied into WoLinesId, which is the form LoadLines_ALL expects.
                woIdList.Add(new Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = id.Id });
            }

            // Each header's default_sub_invoice_header_id becomes a wo_head_id filter value for
            // the temporary line table.
            var fDefaultRpt = (from d in workOrders select d.default_sub_invoice_header_id).ToList();
            var woTMPIdList = new List<Landaro.Utilities.EF.OPGLIN_TMP>();
            foreach (var id in fDefaultRpt)
            {
                woTMPIdList.Add(new Landaro.Utilities.EF.OPGLIN_TMP { wo_head_id = id });
            }

            // Keeps the company's OPGLIN_TMP rows whose wo_head_id equals any collected
            // default_sub_invoice_header_id. No header is passed, so the WorkOrderNo and case
            // fields on these lines stay at 0 or "".
            var woLinesTMPList = LoadLines_TMP(
            from p in LandaroCfg.dba.OPGLIN_TMP.LoadData(LandaroCfg.dba.DataSource, Company).Where(w => woTMPIdList.Any(a => w.wo_head_id == a.wo_head_id))
            select p);

            var woLinesList = LoadLines_ALL(woIdList);
            // Union keeps the temporary lines first and drops any element that compares equal,
            // under RawTable's equality, to one already added.
            var linesOut = woLinesTMPList.Union(woLinesList).ToList();

            return linesOut;
        }
        /// <summary>
        /// Fetches invoices by the headers' BilagsNr within the company. A null Company falls back
        /// to GlobalVar.ActiveId, null amounts and numbers become 0, and invoice_typeTxt is "" when
        /// the type id has no match in WoInvoiceTypesList.
        /// </summary>
        private List<ReportWorkOrderDetails.RawTable> GetWorkOrderInvoice(List<WorkOrderEnities.WorkOrder_HeaderList> workOrders, int Company)
        {
            var workOrder = (from d in workOrders select d).ToList();
            var WONoList = new List<int>();

            foreach (var id in workOrder)
            {
                WONoList.Add(id.BilagsNr);
            }

            var invOutPut = WO_Data.GetInvoice_WONoBasedData(WONoList, Company);

            var Invoice = invOutPut.Select(p => new Landaro.Utilities.Enities.ReportWorkOrderDetails.WoInvoice
            {
                id = p.id,
                Company = p.Company ?? Landaro.Utilities.GlobalVar.ActiveId,
                BilagsNr = p.BilagsNr.GetValueOrDefault(),
                invSubtotal = p.invSubtotal.GetValueOrDefault(0.00M),
                invIalt = p.invIalt.GetValueOrDefault(0.00M),
                intMoms = p.intMoms.GetValueOrDefault(0.00M),
                invBilagNr = p.invBilagNr.GetValueOrDefault(),
                invDate = p.invDate.GetValueOrDefault(),
                invoice_type = p.invoice_type ?? 0,
                invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : ""

            }).ToList<ReportWorkOrderDetails.RawTable>();

            return Invoice;

        }

        /// <summary>
        /// Fetches employee hour rows by the headers' BilagsNr. The employee and time-entry-type
        /// lists are loaded once per call for the company and used to fill names. An unmatched id
        /// gives "", and null ids become 0.
        /// </summary>
        private List<ReportWorkOrderDetails.RawTable> GetWorkOrderEmployeeWorkHours(List<WorkOrderEnities.WorkOrder_HeaderList> workOrders, int Company)
        {
            var fWoHeadNo = (from d in workOrders select d.BilagsNr).ToList();

            var EmployeeWorkHours = WO_Data.GetWorkOrderEmployeeWorkHour_WONoBasedData(fWoHeadNo, Company);

            var EmployeeList = LandaroCfg.dba.Medarbejder.LoadData(LandaroCfg.dba.DataSource, Company);
            var TimeEntryTypeList = LandaroCfg.dba.TimeEntryTypes.LoadData(LandaroCfg.dba.DataSource, Company);

            var output = EmployeeWorkHours.Select(p => new ReportWorkOrderDetails.WoEmployeeWorkHours
            {
                Id = p.Id,
                Company = p.Company ?? Landaro.Utilities.GlobalVar.ActiveId,
                employee_id = p.employee_id ?? 0,
                employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",
                work_order_id = p.work_order_id.GetValueOrDefault(),
                start_datetime = p.start_datetime.GetValueOrDefault(),
                quantity = p.quantity.GetValueOrDefault(0.00M),
                quantityReal = p.quantityReal.GetValueOrDefault(0.00M),
                quantityTimespan = p.quantityTimespan,
                time_entry_types_id = p.time_entry_types_id ?? 0,
                time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : "",


            }).ToList<ReportWorkOrderDetails.RawTable>();

            return output;

        }
        /// <summary>
        /// Returns the raw hour rows for the headers' BilagsNr without the name lookups or the null
        /// fallbacks of the mapping method above.
        /// </summary>
        private List<Work_task_lines_Temp> GetWorkOrderEmployeeWorkHoursDataTemp(List<WorkOrderEnities.WorkOrder_HeaderList> workOrders, int Company)
        {
            var fWoHeadNo = (from d in workOrders select d.BilagsNr).ToList();

            return WO_Data.GetWorkOrderEmployeeWorkHour_WONoBasedData(fWoHeadNo, Company);
        }
        private List<WorkOrderEnities.WorkOrder_HeaderList> GetWorkOrderHeaders(List<WorkOrderEnities.WorkOrderHeaderExt> workOrders, int Company)
        {

            // Maps Ext headers to WorkOrder_HeaderList. Null numbers become 0, null flags become
            // false, null dates become DateTime.MinValue, ekstra_subject becomes "", and a null
            // Company becomes GlobalVar.ActiveId. OpgaveStatus is the one nullable field left
            // null.
            var data = from w in workOrders
                       select new WorkOrderEnities.WorkOrder_HeaderList
                       {
                           Id = w.Id,
                           Company = w.Company ?? GlobalVar.ActiveId,
                           IdStr = w.IdStr,
                           CustomerId = w.customer_id ?? 0,
                           EmployeeId = w.employee_id ?? 0,
                           BilagsNr = w.WorkOrderNo ?? 0,
                           LeveringsDato = w.StartDate ?? DateTime.MinValue,
                           OpgaveStatus = w.Status != null ? w.Status.Value : (int?)null,
                           projectNo = w.projectNo ?? 0,
                           ParentNo = w.ParentNo ?? 0,
                           OpgTitle = w.OpgTitle,
                           default_sub_invoice_header_id = (int)w.default_sub_invoice_header_id,
                           second_wo_no = w.second_wo_no,

                           Standardpris = w.Standardpris ?? false,
                           KoreKladd = w.KoreKladd ?? false,
                           Kostpris = w.Kostpris ?? 0.0M,
                           AntalEnheder = w.AntalEnheder ?? 0.0M,
                           Pris = w.Pris ?? 0.0M,
                           Ialt = w.Ialt ?? 0.0M,
                           RabatPct = w.RabatPct ?? 0.0M,
                           RabBelob = w.RabBelob ?? 0.0M,
                           Momssats = w.Momssats ?? 0.0M,
                           Moms = w.Moms ?? 0.0M,
                           InvoiceProposalId = w.InvoiceProposalId ?? 0,
                           Betalingsbetingelser = w.Betalingsbetingelser ?? 0,
                           interne_opgavebidrag = w.interne_opgavebidrag ?? 0.0M,
                           diverse = w.diverse ?? 0.0M,

                           ekstra_subject = w.ekstra_subject ?? "",
                           udf_dato_udført_arbejde = w.udf_dato_udført_arbejde ?? DateTime.MinValue

                       };

            return data.ToList();
        }

        /// <summary>
        /// Builds one shared DataSet with the tables Lines, Headers, Invoices and
        /// WorkOrdEmployeeTimeLog from the given reports; the caller passes one company's at a time.
        /// </summary>
        private List<RPDiverse> ReportReadyToPrint(List<ReportWorkOrderDetails.ReportWorkOrder> reports)
        {
            var reportList = new List<RPDiverse>();

            // Joins each header's BilagsNr to the line's wo_head_id and keeps only four fields.
            // Distinct on the anonymous type compares by value, so two lines with the same Level,
            // wo_head_id, BilagsNr and LinieNr become one row.
            var rLines = (from d in reports from m in d.Header from n in d.Lines where m.BilagsNr == n.wo_head_id select new { n.Level, n.wo_head_id, n.BilagsNr, n.LinieNr }).Distinct().ToArray();

            var ds = new DataSet();
            var dsTable = Util.ConvertTo<ReportWorkOrderDetails.WoLines>(rLines);
            dsTable.TableName = "Lines";
            ds.Tables.Add(dsTable);

            // Headers are added without filtering, so a header with no lines still appears in the
            // Headers table.
            dsTable = Util.ConvertTo<ReportWorkOrderDetails.WoHeader>((from d in reports from m in d.Header select m).ToArray());
            dsTable.TableName = "Headers";
            ds.Tables.Add(dsTable);

            dsTable = Util.ConvertTo<ReportWorkOrderDetails.WoInvoice>((from d in reports from m in d.Invoice select m).ToArray());
            dsTable.TableName = "Invoices";
            ds.Tables.Add(dsTable);

            dsTable = Util.ConvertTo<ReportWorkOrderDetails.WoEmployeeWorkHours>((from d in reports from x in d.EmployeeWorkHours select x).ToArray());
            dsTable.TableName = "WorkOrdEmployeeTimeLog";
            ds.Tables.Add(dsTable);

            var fscfgReports = LandaroCfg.Report.GetPrinterCfg(PrinterType.DBA);

            // Only report groups whose company has a DBA configuration entry produce a report, and
            // a blank template name skips the group as well.
            foreach (var setupWork in reports.Where(company => fscfgReports.Where(w => w.Company == company.Company).Count() > 0))
            {
                var rpDbaConfig = fscfgReports.Where(w => w.Company == setupWork.Company).FirstOrDefault();
                if (rpDbaConfig == null) continue;
                if (rpDbaConfig.WOP_rptFName == "") continue;

                var MyReport = new Report();
                MyReport.Load(Util.GetReportFile(rpDbaConfig.WOP_rptFName));
                // The same DataSet instance is registered in every report built in this loop, so
                // all of them read the same tables.
                MyReport.RegisterData(ds, "Results");

                (MyReport.Report.Dictionary.DataSources.FindByAlias("Header") == null ? MyReport.GetDataSource("Headers") : MyReport.Report.Dictionary.DataSources.FindByAlias("Header")).Enabled = true;

                // Wherever the template defines a data source aliased "Header", "Lines" or
                // "WorkOrdEmployeeTimeLog", that source is used; otherwise the registered table of
                // that name is used. This relation links the header Id to the line wo_head_id.
                var relationLines = new Relation
                {
                    Name = "Header_Lines",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Header") == null ? MyReport.GetDataSource("Headers") : MyReport.Report.Dictionary.DataSources.FindByAlias("Header"),
                    ParentColumns = new string[] { "Id" },
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Lines") == null ? MyReport.GetDataSource("Lines") : MyReport.Report.Dictionary.DataSources.FindByAlias("Lines"),
                    ChildColumns = new string[] { "wo_head_id" }
                };
                // Template bands refer to relations by name, so the names Header_Lines,
                // Header_Invoice and Header_EmployeeWorkHours must match the template.
                MyReport.Report.Dictionary.Relations.Add(relationLines);

                // Header BilagsNr links to invoice BilagsNr.
                var relationInvoices = new Relation
                {
                    Name = "Header_Invoice",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Header") == null ? MyReport.GetDataSource("Headers") : MyReport.Report.Dictionary.DataSources.FindByAlias("Header"),
                    ParentColumns = new string[] { "BilagsNr" },
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Invoices") == null ? MyReport.GetDataSource("Invoices") : MyReport.Report.Dictionary.DataSources.FindByAlias("Invoices"),
                    ChildColumns = new string[] { "BilagsNr" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationInvoices);

                // Links the header Id to the hour rows' work_order_id. Those rows were fetched by
                // BilagsNr, so a header only shows hours whose work_order_id also equals its Id.
                var relationEmployeeHourUsed = new Relation
                {
                    Name = "Header_EmployeeWorkHours",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Header") == null ? MyReport.GetDataSource("Headers") : MyReport.Report.Dictionary.DataSources.FindByAlias("Header"),
                    ParentColumns = new string[] { "Id" },
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("WorkOrdEmployeeTimeLog") == null ? MyReport.GetDataSource("WorkOrdEmployeeTimeLog") : MyReport.Report.Dictionary.DataSources.FindByAlias("WorkOrdEmployeeTimeLog"),
                    ChildColumns = new string[] { "work_order_id" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationEmployeeHourUsed);

                // The preview control and CompanyName are set after the data and relations.
                // ReportError is left unset on these results.
                MyReport.Preview = Util.GetReportControl();
                MyReport.SetParameterValue("CompanyName", GlobalVar.ActiveCompanyName);

                reportList.Add(new RPDiverse { Report = MyReport });
            }
            return reportList;
        }

        #endregion

        #region WorkorderLogic
        //DAL Service
        private List<ReportWorkOrderDetails.RawTable> LoadLines_TMP(IEnumerable<Landaro.Utilities.EF.OPGLIN_TMP> lines, WorkOrderEnities.WorkOrder_HeaderList WorkOrder = null, DbEntities db = null)
        {
            // Maps temporary lines. Header fields come from WorkOrder when it is given, otherwise
            // 0 or "". Kostpris is VareKøbsPris, and KostprisIalt is that value times Antal. With
            // a percentage, ServiceCost is that total times pct/100 and MaterialCost is the rest.
            // For example, 200 × 3 = 600 at 40% gives 240 and 360; with no percentage both are 0.
            // PurchaseOrderNo is CameFromNo parsed as an int when came_from starts with "KO", and
            // 0 otherwise. CoverageMargin and CoverageRate are fixed at 0.
            return 
                lines.Select(p => new Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLines()
                {
                    WorkOrderNo = WorkOrder != null ? WorkOrder.BilagsNr : 0,
                    ParentWorkOrderNo = WorkOrder != null ? WorkOrder.ParentNo : 0,
                    WorkOrderCaseNo = WorkOrder != null ? WorkOrder.second_wo_no : "",
                    WorkOrderCaseTitle = WorkOrder != null ? WorkOrder.OpgTitle : "",
                    Level = 2,
                    Id = p.Id,
                    wo_head_id = p.wo_head_id,
                    Company = p.Company,
                    BilagsType = p.BilagsType,
                    BilagsNr = p.BilagsNr,
                    LinieNr = p.LinieNr,
                    LinieType = p.LinieType,
                    VareNr = p.VareNr,
                    Betegnelse = p.Betegnelse,
                    Antal = p.Antal,
                    RabatPct = p.RabatPct,
                    Kostpris = p.VareKøbsPris,
                    KostprisIalt =  p.VareKøbsPris * p.Antal,
                    Pris = p.Pris,
                    Ialt = p.Ialt,
                    LeveringsDato = p.LeveringsDato ?? DateTime.MinValue,
                    Varetype = p.Varetype ?? 0,
                    calculated_work_hours_pct = (p.calculated_work_hours_pct ?? 0.00M),

                    ProductSubType = p.product_sub_type ?? 0,
                    PurchaseOrderNo = (p.came_from.StartsWith("KO")) ? (int.TryParse(p.CameFromNo, out int coRequireInt) ? coRequireInt : 0) : 0,

                    ServiceCost = (p.calculated_work_hours_pct == null) ? 0.00M : ( p.VareKøbsPris * p.Antal ) * (p.calculated_work_hours_pct / 100),
                    MaterialCost = (p.calculated_work_hours_pct == null) ? 0.00M :  ( p.VareKøbsPris * p.Antal ) * ((100 - p.calculated_work_hours_pct) / 100),

                    CoverageMargin = 0.00M,
                    CoverageRate = 0.00M,

                    LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",
                    VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : ""
                }).ToList<ReportWorkOrderDetails.RawTable>();
        }
        /// <summary>
        /// Maps regular lines fetched by header Id. Unlike the temporary lines, the cost split uses
        /// Ialt: Ialt 1000 at 25% gives ServiceCost 250 and MaterialCost 750. Kostpris,
        /// PurchaseOrderNo and the work order header fields are not set here.
        /// </summary>
        private List<ReportWorkOrderDetails.RawTable> LoadLines_ALL(IEnumerable<ReportWorkOrderDetails.WoLinesId> lines)
        {
            return WO_Data.GetLines_IdBasedData(lines).Select(p => new Landaro.Utilities.Enities.ReportWorkOrderDetails.WoLines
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
                LeveringsDato = p.LeveringsDato ?? DateTime.MinValue,
                Varetype = p.Varetype ?? 0,
                VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                calculated_work_hours_pct = (p.calculated_work_hours_pct ?? 0.00M),

                ServiceCost = (p.calculated_work_hours_pct == null) ? 0.00M : p.Ialt * (p.calculated_work_hours_pct / 100),
                MaterialCost = (p.calculated_work_hours_pct == null) ? 0.00M : p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)
            }).ToList<ReportWorkOrderDetails.RawTable>();

        }
        /// <summary>
        /// Uses the same invoice mapping as GetWorkOrderInvoice, but the data call takes only the
        /// BilagsNr values and no company argument.
        /// </summary>
        private List<ReportWorkOrderDetails.RawTable> LoadInvoice_ForWO(IEnumerable<int> lines)
        {
            return WO_Data.GetInvoice_WONoBasedData(lines).Select(p => new Landaro.Utilities.Enities.ReportWorkOrderDetails.WoInvoice()
            {
                id = p.id,
                Company = p.Company ?? Landaro.Utilities.GlobalVar.ActiveId,
                BilagsNr = p.BilagsNr.GetValueOrDefault(),
                invSubtotal = p.invSubtotal.GetValueOrDefault(0.00M),
                invIalt = p.invIalt.GetValueOrDefault(0.00M),
                intMoms = p.intMoms.GetValueOrDefault(0.00M),
                invBilagNr = p.invBilagNr.GetValueOrDefault(),
                invDate = p.invDate.GetValueOrDefault(),
                invoice_type = p.invoice_type ?? 0,
                invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : ""
            }).ToList<ReportWorkOrderDetails.RawTable>();
        }
        #endregion

        /// <summary>
        /// Rounds to the nearest multiple of the divider, with halves rounded away from zero. With
        /// divider 5: 12.5 gives 15, 12 gives 10, and -12.5 gives -15. A divider of 0 throws
        /// DivideByZeroException from the decimal division.
        /// </summary>
        public decimal RoundTo(decimal val, int roundToDivider = 5) =>
            Math.Round(val / roundToDivider, MidpointRounding.AwayFromZero) * roundToDivider;

        /// <summary>
        /// Builds project reports from six tables in one DataSet: Project (headers), Lines (the
        /// distinct four-field projection), LinesPerSubWo (full matched lines), SubWOEmployTimeLog
        /// (grouped hours), and WO_EmployeeTimeLog and WO_EmployeeTimeLogOther (hours). Each
        /// configured company gets its own report on the shared DataSet, with five relations from
        /// Project and an extra NotUsedTimesInReport parameter.
        /// </summary>
        private List<RPDiverse> ReportProjectListReadyForPrint(List<ReportWorkOrderDetails.ReportWorkOrder> reports)
        {
            var reportList = new List<RPDiverse>();


            var rLines   = (from d in reports from m in d.Header from n in d.Lines where m.BilagsNr == n.wo_head_id select new { n.Level, n.wo_head_id, n.BilagsNr, n.LinieNr }).Distinct().ToArray();

            var ds = new DataSet();

            var dsTableHeader = Util.ConvertTo<ReportWorkOrderDetails.WoHeader>((from d in reports from m in d.Header select m).ToArray());
            dsTableHeader.TableName = "Project";
            ds.Tables.Add(dsTableHeader);

            var dsTableLines    = Util.ConvertTo<ReportWorkOrderDetails.WoLines>(rLines);
            dsTableLines.TableName = "Lines";
            ds.Tables.Add(dsTableLines);

            // Unlike the Lines table, every matched line is kept here with all its fields, and no
            // Distinct is applied.
            var dsTableLinesPerSubwo = Util.ConvertTo<ReportWorkOrderDetails.WoLines>((from d in reports from m in d.Header from n in d.Lines where m.BilagsNr == n.wo_head_id select n ).ToArray() );
            dsTableLinesPerSubwo.TableName = "LinesPerSubWo";
            ds.Tables.Add(dsTableLinesPerSubwo);

            var nestedForId = (from d in ds.Tables["Project"].AsEnumerable().ToList() from n in ds.Tables["Lines"].AsEnumerable().ToList() where (int)d["BilagsNr"] == (int)n["wo_head_id"] select n["id"]).ToArray();

            // Grouped hour rows are kept when their work_order_id equals a Project row's BilagsNr.
            // The (int) unboxing requires the BilagsNr column to hold int values.
            var dsTableHoursPerSubWo = Util.ConvertTo<ReportWorkOrderDetails.WoEmployeeWorkHoursGrouped>((from d in ds.Tables["Project"].AsEnumerable().ToList()
                                                                                                          from n in reports from nn in n.EmployeeWorkHoursGrouped
                                                                                                          where (int)d["BilagsNr"] == nn.work_order_id
                                                                                                          select nn).ToArray());
            dsTableHoursPerSubWo.TableName = "SubWOEmployTimeLog";
            ds.Tables.Add(dsTableHoursPerSubWo);

            var works = (from d in ds.Tables["Project"].AsEnumerable().ToList() select (int)d["BilagsNr"]).ToArray();
            // This is a cross join against the Project rows, so an hour row is repeated once for
            // each Project row with the same BilagsNr. For example, two headers with BilagsNr 50
            // give each matching hour row twice.
            var dsTableTimeLogEmpWO = Util.ConvertTo<ReportWorkOrderDetails.WoEmployeeWorkHours>((from d in ds.Tables["Project"].AsEnumerable().ToList()
                                                                                                 from n in reports from nn in n.EmployeeWorkHours
                                                                                                  where (int)d["BilagsNr"] == nn.work_order_id
                                                                                                  select nn).ToArray());
            dsTableTimeLogEmpWO.TableName = "WO_EmployeeTimeLog";
            ds.Tables.Add(dsTableTimeLogEmpWO);

            // Uses the same BilagsNr set as the table above but tests membership with Contains, so
            // each hour row with a value appears at most once, and rows with a null work_order_id
            // are left out.
            dsTableTimeLogEmpWO = Util.ConvertTo<ReportWorkOrderDetails.WoEmployeeWorkHours>((from n in reports from nn in n.EmployeeWorkHours where nn.work_order_id.HasValue && works.Contains(nn.work_order_id.Value) select nn).ToArray());
            dsTableTimeLogEmpWO.TableName = "WO_EmployeeTimeLogOther";
            ds.Tables.Add(dsTableTimeLogEmpWO);

            var fscfgReports = LandaroCfg.Report.GetPrinterCfg(PrinterType.DBA);
            foreach (var setupWork in reports.Where(company=> fscfgReports.Where(w=>w.Company ==company.Company ).Count()>0))
            {
                var rpDbaConfig = fscfgReports.Where(w => w.Company == setupWork.Company).FirstOrDefault();
                if (rpDbaConfig == null) continue;
                if (rpDbaConfig.WOP_rptFName == "") continue;

                var MyReport = new Report();
                MyReport.Load(Util.GetReportFile(rpDbaConfig.WOP_rptFName));
                MyReport.RegisterData(ds, "Results");

                // Unlike ReportReadyToPrint, the Project source is taken only by its registered
                // name, with no alias lookup.
                MyReport.GetDataSource("Project").Enabled = true;

                // Links Project Id to Lines wo_head_id, and the next relation links Project "id"
                // to LinesPerSubWo wo_head_id. The three hour relations all link Project BilagsNr
                // to work_order_id.
                var relationLines = new Relation
                {
                    Name = "Project_Lines",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Project") == null ? MyReport.GetDataSource("Project") : MyReport.Report.Dictionary.DataSources.FindByAlias("Project"),
                    ParentColumns = new string[] { "Id" },
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Lines") == null ? MyReport.GetDataSource("Lines") : MyReport.Report.Dictionary.DataSources.FindByAlias("Lines"),
                    ChildColumns = new string[] { "wo_head_id" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationLines);

                var relationLinesReport = new Relation
                {
                    Name = "Project_LinesPerSubWo",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Project") == null ? MyReport.GetDataSource("Project") : MyReport.Report.Dictionary.DataSources.FindByAlias("Project"),
                    ParentColumns = new string[] { "id" },
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("LinesPerSubWo") == null ? MyReport.GetDataSource("LinesPerSubWo") : MyReport.Report.Dictionary.DataSources.FindByAlias("LinesPerSubWo"),
                    ChildColumns = new string[] { "wo_head_id" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationLinesReport);

                var relationEmployeeHourUsed = new Relation
                {
                    Name = "Project_SubWoEmployeeWorkHours",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Project") == null ? MyReport.GetDataSource("Project") : MyReport.Report.Dictionary.DataSources.FindByAlias("Project"),
                    ParentColumns = new string[] {"BilagsNr"},
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("SubWOEmployTimeLog") == null ? MyReport.GetDataSource("SubWOEmployTimeLog") : MyReport.Report.Dictionary.DataSources.FindByAlias("SubWOEmployTimeLog"),
                    ChildColumns = new string[] { "work_order_id" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationEmployeeHourUsed);

                var relationEmployeeHourAll = new Relation
                {
                    Name = "Project_WOEmployeeWorkHours",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Project") == null ? MyReport.GetDataSource("Project") : MyReport.Report.Dictionary.DataSources.FindByAlias("Project"),
                    ParentColumns = new string[] {"BilagsNr"},
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("WO_EmployeeTimeLog") == null ? MyReport.GetDataSource("WO_EmployeeTimeLog") : MyReport.Report.Dictionary.DataSources.FindByAlias("WO_EmployeeTimeLog"),
                    ChildColumns = new string[] { "work_order_id" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationEmployeeHourAll);

                var relationEmployeeHourOther = new Relation
                {
                    Name = "Project_WoEmployeeWorkHoursOther",
                    ParentDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("Project") == null ? MyReport.GetDataSource("Project") : MyReport.Report.Dictionary.DataSources.FindByAlias("Project"),
                    ParentColumns = new string[] { "BilagsNr" },
                    ChildDataSource = MyReport.Report.Dictionary.DataSources.FindByAlias("WO_EmployeeTimeLogOther") == null ? MyReport.GetDataSource("WO_EmployeeTimeLogOther") : MyReport.Report.Dictionary.DataSources.FindByAlias("WO_EmployeeTimeLogOther"),
                    ChildColumns = new string[] { "work_order_id" }
                };
                MyReport.Report.Dictionary.Relations.Add(relationEmployeeHourOther);

                MyReport.Preview = Util.GetReportControl();
                MyReport.SetParameterValue("CompanyName", GlobalVar.ActiveCompanyName);
                // The NotUsedTimesInReport parameter value is converted with Fill.Int before it is
                // handed to the template.
                MyReport.SetParameterValue("NotUsedTimesInReport", Fill.Int(LandaroCfg.Parameter.GetParameter(ParameterCode.NotUsedTimesInReport)));

                reportList.Add(new RPDiverse { Report = MyReport });
            }
            return reportList;
        }

    }
}
