/*
 * Three private helpers of this report class gather data for printing work orders, each scoped to
 * the company in GlobalVar.ActiveId. One turns a document's temporary time entries into
 * WoEmployeeWorkHours rows, with names and cost prices looked up in lists loaded up front. Another
 * builds the header list to print: the given order, plus its direct children when its number
 * appears in the grouped time-entry lines. The third flattens the lines of the given orders, their
 * children and their grandchildren into one list tagged Level 0, 1 or 2, with the cost split into
 * service and material parts. The line mapping reads the class's LineTypesList and
 * ProductTypesList, so those must be filled before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;
using Infragistics.Win;
using System.Data.Entity;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.DAL.Data;
using Landaro.Utilities.Enities.FinanceEntities;


namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        /// <summary>
        /// Builds one row per temporary time entry of the document given by bilagstype and
        /// bilagsnr. Employees, time-entry types and employee-specific type prices are each loaded
        /// once, and every entry is resolved against these in-memory lists.
        /// </summary>
        private List<WoEmployeeWorkHours> Get_EmployeeWorkHounrs_For_WorkOrderLines(int bilagstype, int bilagsnr)
        {
            List<WoEmployeeWorkHours> ret_list = new List<WoEmployeeWorkHours>();
            List<Medarbejder> EmployeeList = Landaro.DAL.Query.Medarbejder.GetMedarbList(GlobalVar.ActiveId);
            List<TimeEntryTypes> TimeEntryTypeList = Landaro.DAL.Query.Timeentry.GetTimeEntryTypesList(GlobalVar.ActiveId);
            List<MedarbTimeEntryTypes> EmployeeTimeEntryTypeList = Landaro.DAL.Query.Timeentry.GetEmployeeSpecifikTimeEntryTypesList(GlobalVar.ActiveId);
            // Nullable entry fields fall back to defaults: Company to the active company, ids and
            // quantities to 0, start_datetime to DateTime.MinValue. An unknown employee or type
            // gives an empty name. The cost price is taken first from the employee-specific type
            // record, then from the general type, then 0. For example, if employee 7 on type 3 has
            // a specific price of 250, that price wins. If the specific price is null and type 3
            // costs 200, the result is 200. If neither record exists, the result is 0.
            ret_list = Landaro.DAL.Query.timeentry_class.Get_Temp_Time_Entrys_By_Work_order(GlobalVar.ActiveId, bilagstype, bilagsnr).Select(p => new WoEmployeeWorkHours()
            {
                Id = p.Id,
                Company = p.Company ?? GlobalVar.ActiveId,
                employee_id = p.employee_id ?? 0,
                employee_name = (EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null) ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",
                work_order_id = p.work_order_id ?? 0,
                start_datetime = p.start_datetime ?? new DateTime(),
                quantity = p.quantity ?? 0.00M,
                quantityReal = p.quantityReal ?? 0.00M,
                quantityTimespan = p.quantityTimespan,
                time_entry_types_id = p.time_entry_types_id ?? 0,
                time_entry_types_name = (TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null) ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : "",
                time_entry_types_cost_price = ((EmployeeTimeEntryTypeList.FirstOrDefault(w => w.employee_id == p.employee_id && w.time_entry_types_id == p.time_entry_types_id) == null) ? ((TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) == null) ? 0.00M : TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).cost_price ?? 0.00M) : (EmployeeTimeEntryTypeList.FirstOrDefault(w => w.employee_id == p.employee_id && w.time_entry_types_id == p.time_entry_types_id).cost_price ?? ((TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null) ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).cost_price ?? 0.00M : 0.00M)))
            }).ToList();
            return ret_list;
        }
        /// <summary>
        /// Returns the headers to print, with the given order first. work_order must not be null on
        /// entry, because its BilagsNr is read before any null check.
        /// </summary>
        private List<WorkOrder_HeaderList> Get_Work_Order_With_SubWork_Orders_For_Print(WorkOrder_HeaderList work_order, bool only_sub_work_order)
        {
            List<WorkOrder_HeaderList> ret_list = new List<WorkOrder_HeaderList>();
            // The grouped time-entry lines are queried by the original order's number and then
            // used to test both that order and its children for having any lines.
            List<WoEmployeeWorkHoursGrouped> work_order_lines = Landaro.DAL.Query.WorkOrder.WorkOrderLines.GetGroupedTimeEntryLinesByWorkOrder(GlobalVar.ActiveId, work_order.BilagsNr);
            List<int?> sub_work_order_list = new List<int?>();
            int SubWorkOrderNo;

            // In this mode the passed header is replaced with a fresh copy from the header list,
            // matched by BilagsNr. If no header matches, the result stays empty.
            if (only_sub_work_order == true)
            {
                work_order = Landaro.DAL.Query.WorkOrder.WorkOrder.GetWorkOrderHeaderList(GlobalVar.ActiveId).FirstOrDefault(w => w.BilagsNr == work_order.BilagsNr);
            }
            if (work_order != null)
            {
                ret_list.Add(work_order);
                // Children are added only when sub-orders are requested and the parent itself has
                // at least one grouped time-entry line. Otherwise only the single header is
                // returned.
                if (only_sub_work_order == false)
                {
                    SubWorkOrderNo = work_order.BilagsNr;
                    if (work_order_lines.Where(w => w.work_order_id == SubWorkOrderNo).Count() > 0)
                    {
                        // Direct children are matched on ParentNo, which is the parent's document
                        // number, not its Id. Only one level below the parent is collected.
                        List<WorkOrder_HeaderList> all_work_orders = Landaro.DAL.Query.WorkOrder.WorkOrder.GetWorkOrderHeaderList(GlobalVar.ActiveId).Where(w => w.ParentNo == SubWorkOrderNo).ToList();
                        foreach (WorkOrder_HeaderList item in all_work_orders)
                        {
                            ret_list.Add(item);
                            int SubSubWorkOrderNo = item.BilagsNr;
                            if (work_order_lines.Where(w => w.work_order_id == SubSubWorkOrderNo).Count() > 0)
                            {
                                sub_work_order_list.Add(item.BilagsNr);
                            }
                        }
                    }
                }
            }
            return ret_list;
        }
        /// <summary>
        /// Collects the lines of the orders in work_orders and of their descendants, two levels
        /// deep, into one flat list. The result is ordered depth-first: a top-level order's lines,
        /// then each child's lines, each followed by the lines of that child's own children.
        /// </summary>
        private List<WoLines> Get_All_WorkOrder_Lines_From_Work_Orders(int BilagsType, List<WorkOrder_HeaderList> work_orders)
        {
            List<WoLines> All_Work_Order_Lines = new List<WoLines>();
            // The full header list is loaded once and reused to resolve each order and to find
            // children and grandchildren by ParentId.
            List<WorkOrder_HeaderList> WorkOrderList = Landaro.DAL.Query.WorkOrder.WorkOrder.GetWorkOrderHeaderList(GlobalVar.ActiveId);
            List<WoLines> WoLine_list = new List<WoLines>();
            
            List<int> all_wo_bilagsnr = work_orders.Select(p => p.BilagsNr).ToList();
            // Yields the type, number and Id of each requested order of type BilagsType. These
            // entries drive the outer loop, so an order with no entry here contributes nothing.
            List<WoLinesId> tmp_WorkOrderLinesId_List = Work_Order.WorkOrder.GetWorkOrderLinesIdList(GlobalVar.ActiveId, BilagsType, all_wo_bilagsnr).ToList();

            foreach (WoLinesId Item in tmp_WorkOrderLinesId_List)
            {
                // The header is matched by Id. When none is found, every line below gets
                // WorkOrderNo and ParentWorkOrderNo 0 and an empty case number and title.
                WorkOrder_HeaderList WorkOrder = WorkOrderList.FirstOrDefault(w => w.Id == Item.Id);
                // The three mappings in this method differ only in Level and in which order's
                // lines they read. KostprisIalt is the unit cost times quantity. ServiceCost and
                // MaterialCost split that total by calculated_work_hours_pct: cost 80, quantity 5
                // and 25 percent give 400, split into 100 service and 300 material. A null
                // percentage makes both parts 0. PurchaseOrderNo is set only when came_from starts
                // with "KO" and CameFromNo parses as an integer; otherwise it is 0. CoverageMargin
                // and CoverageRate are left at zero in this method.
                WoLine_list = Landaro.DAL.Query.WorkOrder.WorkOrder.GetWorkOrderLines(GlobalVar.ActiveId, Item.Type, Item.No).Select(p => new WoLines
                {
                    WorkOrderNo = WorkOrder?.BilagsNr ?? 0,
                    ParentWorkOrderNo = WorkOrder?.ParentNo ?? 0,
                    WorkOrderCaseNo = WorkOrder != null ? WorkOrder.second_wo_no : "",
                    WorkOrderCaseTitle = WorkOrder != null ? WorkOrder.OpgTitle : "",
                    Level = 0,
                    Id = p.Id,
                    wo_head_id = p.wo_head_id,
                    Company = p.Company,
                    BilagsType = p.BilagsType,
                    BilagsNr = p.BilagsNr,
                    LinieNr = p.LinieNr,
                    LinieType = p.LinieType,
                    LinieTypeTxt = this.LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? this.LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",
                    VareNr = p.VareNr,
                    Betegnelse = p.Betegnelse,
                    Antal = p.Antal,
                    RabatPct = p.RabatPct,
                    Kostpris = p.VareKøbsPris,
                    KostprisIalt = p.VareKøbsPris * p.Antal,
                    Pris = p.Pris,
                    Ialt = p.Ialt,
                    LeveringsDato = p.LeveringsDato ?? new DateTime(),
                    Varetype = p.Varetype ?? 0,
                    VaretypeTxt = this.ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? this.ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                    ProductSubType = p.product_sub_type ?? 0,
                    calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                    ServiceCost = ((p.calculated_work_hours_pct != null) ? p.VareKøbsPris * p.Antal * (p.calculated_work_hours_pct / 100) : 0.00M),
                    MaterialCost = ((p.calculated_work_hours_pct != null) ? p.VareKøbsPris * p.Antal * ((100 - p.calculated_work_hours_pct) / 100) : 0.00M),
                    CoverageMargin = 0.00M,
                    CoverageRate = 0.00M,
                    PurchaseOrderNo = p.came_from.StartsWith("KO") ? (int.TryParse(p.CameFromNo, out int tmp_CameFromNo) ? tmp_CameFromNo : 0 ) : 0,
                }).ToList();
                // Concat followed by ToList builds a new list on each pass, so the running list
                // grows in the depth-first order described above.
                All_Work_Order_Lines = All_Work_Order_Lines.Concat(WoLine_list).ToList();
                List<WorkOrder_HeaderList> SubWorkOrders = new List<WorkOrder_HeaderList>();
                // Children are matched on ParentId against the top-level order's Id, unlike the
                // print helper, which matches ParentNo.
                SubWorkOrders = WorkOrderList.Where(w => w.ParentId == Item.Id).ToList();
                List<WorkOrder_HeaderList> SubSubWorkOrders = new List<WorkOrder_HeaderList>();
                foreach (WorkOrder_HeaderList SubItem in SubWorkOrders)
                {
                    // Child lines are read with a fixed type of 5 and the child's BilagsNr, not
                    // with the type taken from the id list. Their WorkOrderNo, ParentWorkOrderNo,
                    // case number and title still come from the top-level header, so only Level
                    // and BilagsNr tell child lines apart from their parent's lines.
                    WoLine_list = Landaro.DAL.Query.WorkOrder.WorkOrder.GetWorkOrderLines(GlobalVar.ActiveId, 5, SubItem.BilagsNr).Select(p => new WoLines
                    {
                        WorkOrderNo = WorkOrder?.BilagsNr ?? 0,
                        ParentWorkOrderNo = WorkOrder?.ParentNo ?? 0,
                        WorkOrderCaseNo = WorkOrder != null ? WorkOrder.second_wo_no : "",
                        WorkOrderCaseTitle = WorkOrder != null ? WorkOrder.OpgTitle : "",
                        Level = 1,
                        Id = p.Id,
                        wo_head_id = p.wo_head_id,
                        Company = p.Company,
                        BilagsType = p.BilagsType,
                        BilagsNr = p.BilagsNr,
                        LinieNr = p.LinieNr,
                        LinieType = p.LinieType,
                        LinieTypeTxt = this.LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? this.LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",
                        VareNr = p.VareNr,
                        Betegnelse = p.Betegnelse,
                        Antal = p.Antal,
                        RabatPct = p.RabatPct,
                        Kostpris = p.VareKøbsPris,
                        KostprisIalt = p.VareKøbsPris * p.Antal,
                        Pris = p.Pris,
                        Ialt = p.Ialt,
                        LeveringsDato = p.LeveringsDato ?? new DateTime(),
                        Varetype = p.Varetype ?? 0,
                        VaretypeTxt = this.ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? this.ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                        ProductSubType = p.product_sub_type ?? 0,
                        calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                        ServiceCost = ((p.calculated_work_hours_pct != null) ? p.VareKøbsPris * p.Antal * (p.calculated_work_hours_pct / 100) : 0.00M),
                        MaterialCost = ((p.calculated_work_hours_pct != null) ? p.VareKøbsPris * p.Antal * ((100 - p.calculated_work_hours_pct) / 100) : 0.00M),
                        CoverageMargin = 0.00M,
                        CoverageRate = 0.00M,
                        PurchaseOrderNo = p.came_from.StartsWith("KO") ? (int.TryParse(p.CameFromNo, out int tmp_CameFromNo) ? tmp_CameFromNo : 0 ) : 0,
                    }).ToList();
                    
                    All_Work_Order_Lines = All_Work_Order_Lines.Concat(WoLine_list).ToList();
                    // Grandchildren are found by the child's Id. Orders nested deeper than this
                    // are not read.
                    SubSubWorkOrders = WorkOrderList.Where(w => w.ParentId == SubItem.Id).ToList();
                    foreach (WorkOrder_HeaderList SubSubItem in SubSubWorkOrders)
                    {
                        // Grandchild lines are read the same way as child lines, also with the
                        // fixed type 5, and are tagged Level 2 while keeping the top-level
                        // header's number, case number and title.
                        WoLine_list = Landaro.DAL.Query.WorkOrder.WorkOrder.GetWorkOrderLines(GlobalVar.ActiveId, 5, SubSubItem.BilagsNr).Select(p => new WoLines
                        {
                            WorkOrderNo = WorkOrder?.BilagsNr ?? 0,
                            ParentWorkOrderNo = WorkOrder?.ParentNo ?? 0,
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
                            LinieTypeTxt = this.LineTypesList.FirstOrDefault(w => w.Id == p.LinieType) != null ? this.LineTypesList.FirstOrDefault(w => w.Id == p.LinieType).Description : "",
                            VareNr = p.VareNr,
                            Betegnelse = p.Betegnelse,
                            Antal = p.Antal,
                            RabatPct = p.RabatPct,
                            Kostpris = p.VareKøbsPris,
                            KostprisIalt = p.VareKøbsPris * p.Antal,
                            Pris = p.Pris,
                            Ialt = p.Ialt,
                            LeveringsDato = p.LeveringsDato ?? new DateTime(),
                            Varetype = p.Varetype ?? 0,
                            VaretypeTxt = this.ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? this.ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                            ProductSubType = p.product_sub_type ?? 0,
                            calculated_work_hours_pct = p.calculated_work_hours_pct ?? 0.00M,
                            ServiceCost = ((p.calculated_work_hours_pct != null) ? p.VareKøbsPris * p.Antal * (p.calculated_work_hours_pct / 100) : 0.00M),
                            MaterialCost = ((p.calculated_work_hours_pct != null) ? p.VareKøbsPris * p.Antal * ((100 - p.calculated_work_hours_pct) / 100) : 0.00M),
                            CoverageMargin = 0.00M,
                            CoverageRate = 0.00M,
                            PurchaseOrderNo = p.came_from.StartsWith("KO") ? (int.TryParse(p.CameFromNo, out int tmp_CameFromNo) ? tmp_CameFromNo : 0 ) : 0,
                        }).ToList();
                        
                        All_Work_Order_Lines = All_Work_Order_Lines.Concat(WoLine_list).ToList();
                    }
                }
            }
            // When work_orders is empty or no line ids are found, the result is an empty list, not
            // null.
            return All_Work_Order_Lines;
        }
    }
}
