/*
 * Builds ReportWorkOrderDetails results for work-order reports. Each public method picks the
 * work-order headers in scope and loads temporary report lines, either for one order number or for
 * a company and period from GenerateOPGFilter. It maps those lines, plus invoice and employee time
 * rows, into WoLines, WoInvoice and WoEmployeeWorkHours, filling in text from enum and lookup
 * lists. The list overload first attaches sub-orders through ExtractSubItems, and
 * FetchListOfOrdersRecursive hands off to the single-order overload when the order's parent is in
 * its header tree. Each public method catches exceptions, shows the message in a MessageBox and
 * returns whatever it had filled so far.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;
using Landaro.Utilities.Enities;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region WorkOrder Details

        /// <summary>
        /// Loads one work order when WorkOrderNo is positive, otherwise every line of the company
        /// in the filter period, and returns an empty result object, never null, when nothing is
        /// found.
        /// </summary>
        public ReportWorkOrderDetails FetchListOfOrders(int CompanyId, int WorkOrderNo, int searchId = 3, DateTime? searchdatefrom = null, DateTime? searchdateto = null, string searchtext = "")
        {
            ReportWorkOrderDetails retValue = new ReportWorkOrderDetails();
            try
            {
                // Only the period bounds DDbCallPeriodSTart and DDbCallPeriodEnd of the generated
                // filter are read below, so searchId and searchtext affect the result only through
                // those two dates.
                var generatedFilter = GenerateOPGFilter(searchId, searchdatefrom, searchdateto, searchtext);
                IQueryable<OPGLIN_TMP> WorkOrderLines_Tmp_List;
                // With a positive number, the header lookup is limited to the filter period, but
                // the lines are fetched by order number alone.
                if (WorkOrderNo > 0)
                {
                    var WorkOrderHeader_List = FetchWorkOrderHeaderList(CompanyId, WorkOrderNo, generatedFilter.DDbCallPeriodSTart, generatedFilter.DDbCallPeriodEnd);
                    // A missing or empty header list ends the call before any lines are read, so
                    // an order outside the period yields an empty result even if it has lines.
                    if (WorkOrderHeader_List == null || WorkOrderHeader_List.Count <= 0)
                    {
                        return retValue;  // No data
                    }
                    // SelectedWorkOrder stays null when none of the period-filtered headers has
                    // BilagsNr equal to WorkOrderNo, and the lines are still loaded in that case.
                    retValue.SelectedWorkOrder = WorkOrderHeader_List.FirstOrDefault(w => w.BilagsNr == WorkOrderNo);
                    WorkOrderLines_Tmp_List = GetTmpWorkOrderLineReport(WorkOrderNo, false);
                }
                else
                {
                    // With zero or a negative number, the lines for the whole company within the
                    // period are taken and SelectedWorkOrder is left unset.
                    WorkOrderLines_Tmp_List =
                        GetTmpWorkOrderLineReport(CompanyId, generatedFilter.DDbCallPeriodSTart, generatedFilter.DDbCallPeriodEnd);
                }
                // Both branches can yield null or an empty query, and either one returns the
                // result with only SelectedWorkOrder possibly set.
                if (WorkOrderLines_Tmp_List == null || WorkOrderLines_Tmp_List.AsEnumerable().Count() <= 0)
                {
                    return retValue;  // No data
                }
                // Collect list of Description
                var LineTypesList = Conversions.GetEnumValueList(typeof(EArkBilLinieType));
                var ProductTypesList = Conversions.GetEnumValueList(typeof(EArkOPGVareTypeEnum));

                // Lines are sorted by Id and all get Level 0. A LinieType or Varetype that is null
                // or absent from its enum list gets an empty description. Example: Ialt 1000 with
                // calculated_work_hours_pct 30 gives ServiceCost 1000 × 0.30 = 300 and
                // MaterialCost 1000 × 0.70 = 700, and a null percentage gives 0 for both.
                retValue.WoLinesList = (from p in WorkOrderLines_Tmp_List.AsEnumerable()
                                        orderby p.Id
                                        select new WoLines()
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
                                            LeveringsDato = p.LeveringsDato ?? DateTime.MinValue,
                                            Varetype = p.Varetype ?? 0,
                                            VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                                            calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                                            ServiceCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * (p.calculated_work_hours_pct / 100),
                                            MaterialCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)
                                        }).ToList();
                // Collect Invoice List for this WO:
                var WorkOrderInvoice_Tmp_List = GetTmpInvoiceList(WorkOrderNo, false);
                // WoInvoiceList is only assigned when invoices exist, so it keeps whatever value
                // the new result object starts with otherwise. The invoice lookup uses WorkOrderNo
                // as passed, including in the company-wide branch.
                if (WorkOrderInvoice_Tmp_List != null && WorkOrderInvoice_Tmp_List.Any())
                {
                    var WoInvoiceTypesList = Conversions.GetEnumValueList(typeof(EArkUBilagstype));
                    // Null fields fall back to defaults: Company to GlobalVar.ActiveId, numbers to
                    // 0, invDate to DateTime.MinValue. An unknown invoice_type gets an empty
                    // invoice_typeTxt.
                    retValue.WoInvoiceList = WorkOrderInvoice_Tmp_List.Select(p => new WoInvoice
                    {
                        id = p.id,
                        Company = p.Company ?? GlobalVar.ActiveId,
                        BilagsNr = p.BilagsNr ?? 0,
                        invSubtotal = p.invSubtotal ?? 0.00M,
                        invIalt = p.invIalt ?? 0.00M,
                        intMoms = p.intMoms ?? 0.00M,
                        invBilagNr = p.invBilagNr ?? 0,
                        invDate = p.invDate ?? DateTime.MinValue,
                        invoice_type = p.invoice_type ?? 0,
                        invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : ""
                    }).ToList();
                }
                // Collect employee lines for this WO:
                var WorkOrder_TmpEmployee_List = GetTmpEmployeeList(WorkOrderNo, false);
                // The employee and time-entry-type lists are loaded only when there are employee
                // rows, which avoids two lookups for orders without time entries.
                if (WorkOrder_TmpEmployee_List != null && WorkOrder_TmpEmployee_List.Any())
                {
                    var EmployeeList = MedarbejderTable.FetchEmployeeList(CompanyId);
                    var TimeEntryTypeList = TimeEntryTypesTable.FetchTimeEntryTypeList(CompanyId);
                    // ApplyEmployeeNr runs on the employee list before any name is read from it.
                    ApplyEmployeeNr(EmployeeList);
                    // An employee_id or time_entry_types_id missing from its lookup list gives an
                    // empty name rather than an exception. Null quantities become 0 and a null
                    // start_datetime becomes DateTime.MinValue.
                    retValue.WoEmployeeWorkHoursList = WorkOrder_TmpEmployee_List.Select(p => new WoEmployeeWorkHours
                    {
                        Id = p.Id,
                        Company = p.Company ?? GlobalVar.ActiveId,
                        employee_id = p.employee_id ?? 0,
                        employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",
                        work_order_id = p.work_order_id ?? 0,
                        start_datetime = p.start_datetime ?? DateTime.MinValue,
                        quantity = p.quantity ?? 0.00M,
                        quantityReal = p.quantityReal ?? 0.00M,
                        quantityTimespan = p.quantityTimespan,
                        time_entry_types_id = p.time_entry_types_id ?? 0,
                        time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : ""
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // The error only reaches the user through this message box, and the method still
                // returns the partly filled result, for example WoLinesList without invoices if
                // the invoice step threw.
                MessageBox.Show(ex.Message);
            }
            return retValue;
        }

        #region Work order list functions
        /// <summary>
        /// Builds one combined report for a given list of headers. ExtractSubItems first fills each
        /// header's Subs. Then all company lines in the period are loaded and only those whose
        /// BilagsNr matches a header in hin_List are kept.
        /// </summary>
        public ReportWorkOrderDetails FetchListOfOrders(int CompanyId, List<WorkOrder_HeaderList> hin_List,
            int searchId = 3, DateTime? searchdatefrom = null, DateTime? searchdateto = null, string searchtext = "")
        {
            // Created before the try block so the same object is returned on early exits and after
            // a caught exception.
            ReportWorkOrderDetails retValue = new ReportWorkOrderDetails();
            try
            {
                // Parents and subs
                ExtractSubItems(CompanyId, hin_List);
                // Filters
                var generatedFilter = GenerateOPGFilter(searchId, searchdatefrom, searchdateto, searchtext);
                // Lines are loaded for the whole company and period, not per header, and are
                // narrowed to hin_List in memory below.
                var WorkOrderLines_Tmp_List = GetTmpWorkOrderLineReport(CompanyId, generatedFilter.DDbCallPeriodSTart, generatedFilter.DDbCallPeriodEnd);
                if (WorkOrderLines_Tmp_List == null || WorkOrderLines_Tmp_List.AsEnumerable().Count() <= 0)
                {
                    return retValue;  // No data
                }
                // Collect list of Description
                var LineTypesList = Conversions.GetEnumValueList(typeof(EArkBilLinieType));
                var ProductTypesList = Conversions.GetEnumValueList(typeof(EArkOPGVareTypeEnum));

                // The predicate has a side effect: it writes the matching header's Id into
                // wo_head_id of each visited line, or null when no header in hin_List has that
                // BilagsNr. Because the query is deferred, the writes happen when the Select below
                // is enumerated by ToList.
                var WorkOrderLines_Tmp_List_Filtered =
                    WorkOrderLines_Tmp_List.AsEnumerable()
                        .Where(
                            p =>
                            {
                                p.wo_head_id = hin_List.FirstOrDefault(w => w.BilagsNr == p.BilagsNr)?.Id;
                                return p.wo_head_id != null;
                            });

                // Unlike the single-order overload, these lines are not sorted and keep the order
                // of the temporary query. The same ServiceCost and MaterialCost split by
                // calculated_work_hours_pct applies.
                retValue.WoLinesList = WorkOrderLines_Tmp_List_Filtered.Select(p => new WoLines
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
                    LeveringsDato = p.LeveringsDato ?? DateTime.MinValue,
                    Varetype = p.Varetype ?? 0,
                    VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                    calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                    ServiceCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * (p.calculated_work_hours_pct / 100),
                    MaterialCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)
                }).ToList();
                // Collect Invoice List for this WO:
                var AllWorkOrderNo = hin_List.Select(s => s.BilagsNr).ToList();
                // Invoices are fetched for every BilagsNr in hin_List in one call. Headers added
                // as Subs by ExtractSubItems are not part of this number list.
                var WorkOrderInvoice_Tmp_List = GetTmpInvoiceList(AllWorkOrderNo, false);
                if (WorkOrderInvoice_Tmp_List != null && WorkOrderInvoice_Tmp_List.Any())
                {
                    var WoInvoiceTypesList = Conversions.GetEnumValueList(typeof(EArkUBilagstype));
                    retValue.WoInvoiceList = WorkOrderInvoice_Tmp_List.Select(p => new WoInvoice
                    {
                        id = p.id,
                        Company = p.Company ?? GlobalVar.ActiveId,
                        BilagsNr = p.BilagsNr ?? 0,
                        invSubtotal = p.invSubtotal ?? 0.00M,
                        invIalt = p.invIalt ?? 0.00M,
                        intMoms = p.intMoms ?? 0.00M,
                        invBilagNr = p.invBilagNr ?? 0,
                        invDate = p.invDate ?? DateTime.MinValue,
                        invoice_type = p.invoice_type ?? 0,
                        invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : ""
                    }).ToList();
                }
                // Collect employee line for this WO:
                var WorkOrder_TmpEmployee_List = GetTmpEmployeeList(AllWorkOrderNo, false);
                // The employee rows use the same number list as the invoices, and names and
                // time-entry types are looked up per company as in the single-order overload.
                if (WorkOrder_TmpEmployee_List != null && WorkOrder_TmpEmployee_List.Any())
                {
                    var EmployeeList = MedarbejderTable.FetchEmployeeList(CompanyId);
                    var TimeEntryTypeList = TimeEntryTypesTable.FetchTimeEntryTypeList(CompanyId);
                    ApplyEmployeeNr(EmployeeList);
                    retValue.WoEmployeeWorkHoursList = WorkOrder_TmpEmployee_List.Select(p => new WoEmployeeWorkHours
                    {
                        Id = p.Id,
                        Company = p.Company ?? GlobalVar.ActiveId,
                        employee_id = p.employee_id ?? 0,
                        employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",
                        work_order_id = p.work_order_id ?? 0,
                        start_datetime = p.start_datetime ?? DateTime.MinValue,
                        quantity = p.quantity ?? 0.00M,
                        quantityReal = p.quantityReal ?? 0.00M,
                        quantityTimespan = p.quantityTimespan,
                        time_entry_types_id = p.time_entry_types_id ?? 0,
                        time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : ""
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, the exception is shown and swallowed, and callers
                // cannot tell a failed load from an empty one.
                MessageBox.Show(ex.Message);
            }
            return retValue;
        }
        #endregion Work order list functions
        /// <summary>
        /// For each header in hin_List, walks the entries whose ParentId chains down from it and
        /// replaces its Subs with headers fetched from the database. This changes the passed list
        /// in place, and one newParents list is shared across all items.
        /// </summary>
        private void ExtractSubItems(int CompanyId, List<WorkOrder_HeaderList> hin_List)
        {
            var newParents = new List<WorkOrder_HeaderList>();
            foreach (var Item in hin_List)
            {
                var newSubs = new List<WorkOrder_HeaderList>();
                // Only the direct children within hin_List start a walk. The recursive call then
                // follows deeper descendants, so every descendant reachable through hin_List lands
                // flat in the same newSubs list.
                foreach (var SubItem in hin_List.Where(w => w.ParentId == Item.Id))
                {
                    ExtractSubItemsRecursive(CompanyId, hin_List, newSubs, newParents, SubItem.Id);
                }
                // Subs is replaced even when no children were found, so an item without children
                // ends up with an empty list.
                Item.Subs = newSubs;
            }
            // Every header placed in any Subs list gets Level 1, however deep it sat in the chain.
            hin_List.ForEach(f => f.Subs?.ForEach(s => s.Level = 1));
        }

        /// <summary>
        /// Adds the header with id ItemId to newSubs and then recurses into the hin_List entries
        /// whose ParentId equals that header's Id, giving a depth-first, parent-before-child order.
        /// </summary>
        private void ExtractSubItemsRecursive(int CompanyId, List<WorkOrder_HeaderList> hin_List, List<WorkOrder_HeaderList> newSubs, List<WorkOrder_HeaderList> newParents, int ItemId)
        {
            // An id already present in newParents is moved into newSubs instead of being fetched
            // again, and its own children are not walked.
            var foundSubItem = newParents.FirstOrDefault(f => f.Id == ItemId);
            if (foundSubItem != null)
            {// Item already found
                newSubs.Add(foundSubItem);
                newParents.Remove(foundSubItem);
                return; // Item already operated, Skip to next Item
            }
            // Go to see if more children
            var SubItem = FetchWorkOrderHeader(CompanyId, ItemId);
            // A header that FetchWorkOrderHeader cannot find ends this branch, and its children in
            // hin_List are not visited.
            if (SubItem == null) return;  // No more levels found
            newSubs.Add(SubItem);
            foreach (var Item in hin_List.Where(w => w.ParentId == SubItem.Id))
            {
                ExtractSubItemsRecursive(CompanyId, hin_List, newSubs, newParents, Item.Id);
            }
        }

        /// <summary>
        /// Loads the full header tree for WorkOrderNo without the period filter. It returns through
        /// the single-order overload when the selected order has a parent inside that tree.
        /// Otherwise it reports lines for every header in the tree, with invoices and employees for
        /// WorkOrderNo only.
        /// </summary>
        public ReportWorkOrderDetails FetchListOfOrdersRecursive(int CompanyId, int WorkOrderNo, int searchId = 3, DateTime? searchdatefrom = null, DateTime? searchdateto = null, string searchtext = "")
        {
            ReportWorkOrderDetails retValue = new ReportWorkOrderDetails();
            try
            {
                var generatedFilter = GenerateOPGFilter(searchId, searchdatefrom, searchdateto, searchtext);
                // FetchWorkOrderHeaderListFull takes no period arguments, unlike the header lookup
                // in the single-order overload, so the tree is complete regardless of the dates.
                var WorkOrderHeader_List = FetchWorkOrderHeaderListFull(CompanyId, WorkOrderNo);
                if (WorkOrderHeader_List == null || !WorkOrderHeader_List.Any())
                {
                    return retValue;  // No data
                }
                // The selected header is matched on BilagsNr, and its Id is then used to find the
                // matching Work_order_header record below.
                retValue.SelectedWorkOrder = WorkOrderHeader_List.FirstOrDefault(w => w.BilagsNr == WorkOrderNo);
                // GetWorkOrderHeaderIds is called with all tree Ids, and the record whose id
                // equals the selected header's Id supplies parent_id. With no selected header the
                // lookup is skipped and the method returns at the next check.
                Work_order_header SelectedWorkOrderNo = retValue.SelectedWorkOrder == null ? null :
                    WorkOrderHeaderTable.GetWorkOrderHeaderIds(CompanyId, WorkOrderHeader_List.Select(w => w.Id).ToList())
                        .FirstOrDefault(w => w.id == retValue.SelectedWorkOrder.Id);
                if (SelectedWorkOrderNo == null)
                {
                    return retValue;  // No thing to find
                }
                // A parent_id that is null or points outside the tree gives no match, and the
                // selected order is then treated as the top of its tree.
                var ParentWinWorkOrderNo = WorkOrderHeader_List.FirstOrDefault(w => w.Id == SelectedWorkOrderNo.parent_id);
                if (ParentWinWorkOrderNo != null)
                {// (Parent has changed) Search the owner and fetch list from there
                    // The hand-off passes only CompanyId and the parent's BilagsNr, so the
                    // single-order overload runs with its default search arguments, not the ones
                    // given here.
                    return FetchListOfOrders(CompanyId, ParentWinWorkOrderNo.BilagsNr);
                }
                // Filters
                var WorkOrderLines_Tmp_List = GetTmpWorkOrderLineReport(CompanyId, generatedFilter.DDbCallPeriodSTart, generatedFilter.DDbCallPeriodEnd);
                // Lines are loaded for the whole company and period and narrowed in memory to the
                // headers of the tree below.
                if (WorkOrderLines_Tmp_List == null || WorkOrderLines_Tmp_List.AsEnumerable().Count() <= 0)
                {
                    return retValue;  // No data
                }
                // Collect list of Description
                var LineTypesList = Conversions.GetEnumValueList(typeof(EArkBilLinieType));
                var ProductTypesList = Conversions.GetEnumValueList(typeof(EArkOPGVareTypeEnum));

                // As in the list overload, the predicate writes the matching header Id into
                // wo_head_id of each visited line, or null for a line outside the tree, when the
                // Select below is enumerated.
                var WorkOrderLines_Tmp_List_Filtered =
                    WorkOrderLines_Tmp_List.AsEnumerable()
                        .Where(
                            p =>
                            {
                                p.wo_head_id = WorkOrderHeader_List.FirstOrDefault(w => w.BilagsNr == p.BilagsNr)?.Id;
                                return p.wo_head_id != null;
                            });

                // Lines are first mapped with Level 2 and reset to 0 at the end of the method.
                // Cost fields are split by calculated_work_hours_pct as in the other methods.
                retValue.WoLinesList = WorkOrderLines_Tmp_List_Filtered.Select(p => new WoLines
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
                    calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                    ServiceCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * (p.calculated_work_hours_pct / 100),
                    MaterialCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)
                }).ToList();
                // Collect Invoice List for this WO:
                var WorkOrderInvoice_Tmp_List = GetTmpInvoiceList(WorkOrderNo, false);
                // Invoices are read for WorkOrderNo alone, while the lines above cover every
                // BilagsNr in the tree.
                if (WorkOrderInvoice_Tmp_List != null && WorkOrderInvoice_Tmp_List.Any())
                {
                    var WoInvoiceTypesList = Conversions.GetEnumValueList(typeof(EArkUBilagstype));
                    retValue.WoInvoiceList = WorkOrderInvoice_Tmp_List.Select(p => new WoInvoice
                    {
                        id = p.id,
                        Company = p.Company ?? GlobalVar.ActiveId,
                        BilagsNr = p.BilagsNr ?? 0,
                        invSubtotal = p.invSubtotal ?? 0.00M,
                        invIalt = p.invIalt ?? 0.00M,
                        intMoms = p.intMoms ?? 0.00M,
                        invBilagNr = p.invBilagNr ?? 0,
                        invDate = p.invDate ?? DateTime.MinValue,
                        invoice_type = p.invoice_type ?? 0,
                        invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : ""
                    }).ToList();
                }
                // Collect employee lines for this WO:
                var WorkOrder_TmpEmployee_List = GetTmpEmployeeList(WorkOrderNo, false);
                // Employee rows are also limited to WorkOrderNo, with names and time-entry types
                // resolved from the company lookups.
                if (WorkOrder_TmpEmployee_List != null && WorkOrder_TmpEmployee_List.Any())
                {
                    var EmployeeList = MedarbejderTable.FetchEmployeeList(CompanyId);
                    var TimeEntryTypeList = TimeEntryTypesTable.FetchTimeEntryTypeList(CompanyId);
                    ApplyEmployeeNr(EmployeeList);
                    retValue.WoEmployeeWorkHoursList = WorkOrder_TmpEmployee_List.Select(p => new WoEmployeeWorkHours
                    {
                        Id = p.Id,
                        Company = p.Company ?? GlobalVar.ActiveId,
                        employee_id = p.employee_id ?? 0,
                        employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",
                        work_order_id = p.work_order_id ?? 0,
                        start_datetime = p.start_datetime ?? DateTime.MinValue,
                        quantity = p.quantity ?? 0.00M,
                        quantityReal = p.quantityReal ?? 0.00M,
                        quantityTimespan = p.quantityTimespan,
                        time_entry_types_id = p.time_entry_types_id ?? 0,
                        time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : ""
                    }).ToList();
                }
                // Level 0 and sorted
                retValue.WoLinesList.ForEach(f => f.Level = 0);
                // After the reset every Level is 0, so this ordering comes down to sorting the
                // lines by Id.
                retValue.WoLinesList = retValue.WoLinesList.OrderBy(o => o.Level).ThenBy(t => t.Id).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Reached after success and after a caught exception, so a partial result can come
            // back without any sign of the error besides the message box.
            return retValue;
        }
        #endregion WorkOrder Details
    }
}
