/*
 * Builds the figures for a work order detail report: the header tree for one work order, its
 * lines, its invoices in a period, its grouped work hours, and cost and coverage totals. Headers
 * come from WorkOrderEnities.BuildWorkOrder_HeaderList and are filtered in memory. When
 * developer_settings.Setting05 is on, the tree goes two levels below the requested order. Lines,
 * invoices and time entries are read through one Entity Framework context, and every query is
 * limited to GlobalVar.ActiveId. Cost and coverage figures are then computed line by line, spread
 * across the head lines, and summed into the ref totals, in that order, since each later step
 * reads values the earlier step wrote.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Entity;
using FastReport;
using System.Linq;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        #region Public Method


        #region Subscribiton Data


        /// <summary>
        /// Returns true when every step succeeds and false otherwise. The four list outputs are
        /// replaced with new lists at the start, so a false result can leave them partly filled.
        /// The decimal totals are assigned only near the end, so an early failure leaves the
        /// caller's values in them. PeriodStart and PeriodEnd limit only invoices and time entries;
        /// lines are read regardless of date.
        /// </summary>
        public static bool build_work_order_details(int WorkOrderNo, DateTime PeriodStart, DateTime PeriodEnd, SqlDataAdapter da
                                                , ref List<WorkOrder_HeaderList> AllHeader
                                                , ref List<WoLines> AllLines
                                                , ref List<WoInvoice> WoInvoices
                                                , ref List<WoEmployeeWorkHoursGrouped> WoWorkhoursGrouped
                                                , ref decimal TotalMaterialCost
                                                , ref decimal TotalServiceCost
                                                , ref decimal TotalAcontoInvoices
                                                , ref decimal TotalEndInvoices
                                                , ref decimal TotalSubtotal
                                                , ref decimal TotalCoverageMargin
                                                , ref decimal TotalCoverageRate
            )
        {
            // Multiplier that turns ratios into percentages, e.g. 0.3 × 100 = 30 in the work hours
            // percentage and coverage rate.
            var Mask = 100;
            try
            {
                // The lower bound is midnight of the start day. The upper bound is midnight of the
                // day after PeriodEnd and is used as an exclusive "<" limit, so entries at any
                // time on the end day are included.
                var DbCallPeriodStart = PeriodStart.Date;
                var DbCallPeriodEnd = PeriodEnd.AddDays(1).Date;
                AllHeader = new List<WorkOrder_HeaderList>();
                AllLines = new List<WoLines>();
                WoInvoices = new List<WoInvoice>();
                WoWorkhoursGrouped = new List<WoEmployeeWorkHoursGrouped>();
                // AllHeaders holds the full header list. AllHeader holds only the requested order
                // and its descendants. The three id lists separate these headers by depth, 0, 1
                // and 2, so that each depth's lines get the matching Level.
                var AllHeaders = new List<WorkOrder_HeaderList>();
                var AllHeaderIds = new List<WoLinesId>();
                var AllLinesIds = new List<WoLinesId>();
                var AllLinesIds2 = new List<WoLinesId>();
                var WoHeaderList = WorkOrderEnities.BuildWorkOrder_HeaderList();
                AllHeaders.AddRange(WoHeaderList);
                // With no headers at all, AllHeader stays empty, every loop below does nothing,
                // and the method still returns true with zero totals.
                if (AllHeaders.Count != 0)
                {
                    // Every header whose BilagsNr matches is taken as a top-level order, so
                    // duplicate numbers produce several level 0 entries.
                    var WorkOrderHeader = AllHeaders.Where(w => w.BilagsNr == WorkOrderNo).ToList();
                    AllHeader.AddRange(WorkOrderHeader);
                    AllHeaderIds.AddRange(WorkOrderHeader.Select(p => new WoLinesId { Id = p.Id }).ToList());
                    // Without this setting only the requested order itself is reported, and no
                    // child or grandchild headers are collected.
                    if (developer_settings.Setting05)
                    {
                        foreach (var Item in WorkOrderHeader)
                        {
                            // Children are found by ParentId against the parent's Id. They are
                            // added to AllHeader so that later lookups by number, such as the sub
                            // work order cost step, can find them.
                            var SubWorkOrders = AllHeaders.Where(w => w.ParentId == Item.Id).ToList();
                            AllHeader.AddRange(SubWorkOrders);
                            AllLinesIds.AddRange(SubWorkOrders.Select(p => new WoLinesId { Id = p.Id }).ToList());
                            if (SubWorkOrders.Count != 0)
                            {
                                // SubItemList is assigned only when children exist, so a header
                                // without children keeps whatever list it already had.
                                Item.SubItemList = SubWorkOrders;
                                foreach (var SubItem in SubWorkOrders)
                                {
                                    // Grandchildren are the deepest level collected. Headers below
                                    // them are never added and their lines are never read.
                                    var SubSubWorkOrder = AllHeaders.Where(w => w.ParentId == SubItem.Id).ToList();
                                    AllHeader.AddRange(SubSubWorkOrder);
                                    AllLinesIds2.AddRange(SubSubWorkOrder.Select(p => new WoLinesId { Id = p.Id }).ToList());
                                    if (SubSubWorkOrder.Count != 0) SubItem.SubItemList = SubSubWorkOrder;
                                }
                            }
                        }
                    }
                }

                var LineTypesList = SystemEnums.EnumToList(typeof(SalesLineTypes));
                var ProductTypesList = SystemEnums.EnumToList(typeof(LagerVareTyper));
                var WoInvoiceTypesList = SystemEnums.EnumToList(typeof(WorkOrderInvoiceType));

                var AllWoHeaderNo = new List<int>();
                // These order numbers filter the invoice and time entry queries. They cover every
                // header collected, not only the requested one.
                AllWoHeaderNo.AddRange(AllHeader.Select(s => s.BilagsNr).ToList());

                // The context is disposed when the using block ends, so every query and all line
                // calculations that read from it happen inside this block.
                using (var ent = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Level 0 pass: reads the lines of each top-level header.
                    foreach (var Item in AllHeaderIds)
                    {
                        var List = new List<WoLines>();
                        try
                        {
                            // The id always comes from a header already in AllHeader, so this
                            // lookup finds it, and its fields are copied onto every line for
                            // grouping in the report.
                            var WorkOrder = AllHeader.FirstOrDefault(w => w.Id == Item.Id);

                            // ToList runs the database query before Select, so the projection,
                            // which reads the in-memory header and calls GetValueOrDefault, runs
                            // on loaded rows. ServiceCost starts at zero for product type 2 and at
                            // the total cost price otherwise. MaterialCost, CoverageMargin,
                            // CoverageRate and the percentage are copied here but are all
                            // recalculated below.
                            List = ent.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id).ToList().Select(p => new WoLines
                            {
                                WorkOrderNo = WorkOrder.BilagsNr,
                                ParentWorkOrderNo = WorkOrder.ParentNo,
                                WorkOrderDescription = WorkOrder.Beskrivelse,
                                WorkOrderResponsibilityId = WorkOrder.ResponsibilityId,
                                WorkOrderResponsibility = WorkOrder.Ansvarlig,
                                WorkOrderPersonResponsibleId = WorkOrder.AnsvarligPerson,
                                WorkOrderPersonResponsible = WorkOrder.Ansvarligperson,
                                WorkOrderStatus = WorkOrder.Status,
                                WorkOrderSalesResponsibleId = WorkOrder.SalgsansvarligId,
                                WorkOrderSalesResponsible = WorkOrder.Salgsansvarlig,

                                Id = (int)p.Id,
                                LinieNr = p.LinieNr,
                                LinieType = p.LinieType,
                                VareNr = p.VareNr,
                                Variant = p.Variant,
                                Beskrivelse = p.Beskrivelse,
                                Ialt = p.Ialt.GetValueOrDefault(),
                                KostprisIalt = p.KostprisIalt.GetValueOrDefault(),
                                ProductSubType = p.ProductType_Id,
                                ServiceCost = p.ProductType_Id == 2 ? 0.00m : p.KostprisIalt,
                                MaterialCost = p.MaterialCost,
                                CoverageMargin = p.CoverageMargin,
                                CoverageRate = p.CoverageRate,
                                calculated_work_hours_pct = p.calculated_work_hours_pct,
                                DimInfo = p.DimInfo,
                                wo_head_id = p.wo_head_id,
                                Level = 0
                            }).ToList();
                        }
                        catch (Exception)
                        {
                            // This inner catch returns at once without the message box or error
                            // log that the outer catch provides.
                            return false;
                        }
                        // When a line query fails, the build fails and returns false.
                        AllLines.AddRange(List);
                    }
                    // Level 1 pass for the child headers. Its projection is the same as the level
                    // 0 pass except for Level.
                    foreach (var Item in AllLinesIds)
                    {
                        var List = new List<WoLines>();
                        try
                        {
                            var WorkOrder = AllHeader.FirstOrDefault(w => w.Id == Item.Id);

                            List = ent.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id).ToList().Select(p => new WoLines
                            {
                                WorkOrderNo = WorkOrder.BilagsNr,
                                ParentWorkOrderNo = WorkOrder.ParentNo,
                                WorkOrderDescription = WorkOrder.Beskrivelse,
                                WorkOrderResponsibilityId = WorkOrder.ResponsibilityId,
                                WorkOrderResponsibility = WorkOrder.Ansvarlig,
                                WorkOrderPersonResponsibleId = WorkOrder.AnsvarligPerson,
                                WorkOrderPersonResponsible = WorkOrder.Ansvarligperson,
                                WorkOrderStatus = WorkOrder.Status,
                                WorkOrderSalesResponsibleId = WorkOrder.SalgsansvarligId,
                                WorkOrderSalesResponsible = WorkOrder.Salgsansvarlig,

                                Id = (int)p.Id,
                                LinieNr = p.LinieNr,
                                LinieType = p.LinieType,
                                VareNr = p.VareNr,
                                Variant = p.Variant,
                                Beskrivelse = p.Beskrivelse,
                                Ialt = p.Ialt.GetValueOrDefault(),
                                KostprisIalt = p.KostprisIalt.GetValueOrDefault(),
                                ProductSubType = p.ProductType_Id,
                                ServiceCost = p.ProductType_Id == 2 ? 0.00m : p.KostprisIalt,
                                MaterialCost = p.MaterialCost,
                                CoverageMargin = p.CoverageMargin,
                                CoverageRate = p.CoverageRate,
                                calculated_work_hours_pct = p.calculated_work_hours_pct,
                                DimInfo = p.DimInfo,
                                wo_head_id = p.wo_head_id,
                                Level = 1
                            }).ToList();
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                        AllLines.AddRange(List);
                    }
                    // Level 2 pass for the grandchild headers. Its projection is the same apart
                    // from Level.
                    foreach (var Item in AllLinesIds2)
                    {
                        var List = new List<WoLines>();
                        try
                        {
                            var WorkOrder = AllHeader.FirstOrDefault(w => w.Id == Item.Id);

                            List = ent.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id).ToList().Select(p => new WoLines
                            {
                                WorkOrderNo = WorkOrder.BilagsNr,
                                ParentWorkOrderNo = WorkOrder.ParentNo,
                                WorkOrderDescription = WorkOrder.Beskrivelse,
                                WorkOrderResponsibilityId = WorkOrder.ResponsibilityId,
                                WorkOrderResponsibility = WorkOrder.Ansvarlig,
                                WorkOrderPersonResponsibleId = WorkOrder.AnsvarligPerson,
                                WorkOrderPersonResponsible = WorkOrder.Ansvarligperson,
                                WorkOrderStatus = WorkOrder.Status,
                                WorkOrderSalesResponsibleId = WorkOrder.SalgsansvarligId,
                                WorkOrderSalesResponsible = WorkOrder.Salgsansvarlig,

                                Id = (int)p.Id,
                                LinieNr = p.LinieNr,
                                LinieType = p.LinieType,
                                VareNr = p.VareNr,
                                Variant = p.Variant,
                                Beskrivelse = p.Beskrivelse,
                                Ialt = p.Ialt.GetValueOrDefault(),
                                KostprisIalt = p.KostprisIalt.GetValueOrDefault(),
                                ProductSubType = p.ProductType_Id,
                                ServiceCost = p.ProductType_Id == 2 ? 0.00m : p.KostprisIalt,
                                MaterialCost = p.MaterialCost,
                                CoverageMargin = p.CoverageMargin,
                                CoverageRate = p.CoverageRate,
                                calculated_work_hours_pct = p.calculated_work_hours_pct,
                                DimInfo = p.DimInfo,
                                wo_head_id = p.wo_head_id,
                                Level = 2
                            }).ToList();
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                        AllLines.AddRange(List);
                    }

                    // WoInvoices
                    try
                    {
                        // Keeps invoices of the active company whose BilagsNr is one of the
                        // collected order numbers and whose invDate falls in the period, with the
                        // end day included through the exclusive next-midnight bound.
                        WoInvoices = ent.OPGInvoice
                     .Where(w => w.Company == GlobalVar.ActiveId
                              && w.BilagsNr != null && AllWoHeaderNo.Contains(w.BilagsNr ?? 0)
                              && w.invDate >= DbCallPeriodStart && w.invDate < DbCallPeriodEnd)
                     .ToList().Select(p => new WoInvoice
                     {
                         invoice_id = p.invoice_id,
                         BilagsNr = p.BilagsNr,
                         Beskrivelse = p.Beskrivelse,
                         kunde_id = p.kunde_id,
                         invDate = p.invDate,
                         invoice_type = p.invoice_type,
                         wo_head_id = p.wo_head_id,
                         wo_line_id = p.wo_line_id,
                         invSubtotal = p.invSubtotal
                     }).ToList();
                    }
                    catch (Exception)
                    {
                        return false;
                    }


                    // WoWorkhoursGrouped
                    try
                    {
                        // Both rate tables for the company are loaded once, so the per-entry cost
                        // price lookups below run in memory.
                        var TimeEntryTypeList = new List<TimeEntryTypes>();
                        var EmployeeTimeEntryTypeList = new List<MedarbTimeEntryTypes>();
                        var EmployeeList = new List<Medarbejder>();
                        // TimeEntryTypes
                        TimeEntryTypeList = ent.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId)
                                                              .ToList();

                        // EmployeeTimeEntryTypes
                        EmployeeTimeEntryTypeList = ent.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId)
                                                              .ToList();

                        // EmployeeList
                        EmployeeList = InMemoryLists.Employees();


                        // WoEmployeeWorkHours
                        var WoEmployeeWorkHours = new List<WoEmployeeWorkHours>();
                        // Time entries are filtered the same way as invoices: by the collected
                        // order numbers through work_order_id and by start_datetime within the
                        // period.
                        var Emp = ent.Work_task_lines_Temp
                            .Where(w => w.Company == GlobalVar.ActiveId
                                     && w.work_order_id != null && AllWoHeaderNo.Contains(w.work_order_id ?? 0)
                                     && w.start_datetime >= DbCallPeriodStart && w.start_datetime < DbCallPeriodEnd)
                            .ToList();
                        // Names default to an empty string when no employee or entry type matches.
                        // The cost price first uses a matching employee and entry type row that
                        // has a cost price. If that row is missing or its cost price is null, it
                        // uses the entry type's own cost price, and otherwise 0. Example: an entry
                        // type at 400 with an employee row at 450 gives 450, and the same employee
                        // row with a null cost price gives 400.
                        WoEmployeeWorkHours = Emp.Select(p =>
                        new WoEmployeeWorkHours
                        {
                            Id = p.Id,
                            Company = p.Company ?? GlobalVar.ActiveId,
                            employee_id = p.employee_id ?? 0,
                            employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null
                                ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name
                                : "",
                            work_order_id = p.work_order_id ?? 0,
                            start_datetime = p.start_datetime ?? new DateTime(),
                            quantity = p.quantity ?? 0.00m,
                            quantityReal = p.quantityReal ?? 0.00m,
                            quantityTimespan = p.quantityTimespan,
                            time_entry_types_id = p.time_entry_types_id ?? 0,
                            time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null
                                ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name
                                : "",

                            time_entry_types_cost_price =
                                EmployeeTimeEntryTypeList.FirstOrDefault(w => w.employee_id == p.employee_id && w.time_entry_types_id == p.time_entry_types_id) == null
                                ? (TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) == null
                                    ? 0.00m
                                    : TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).cost_price ?? 0.00m)
                                : EmployeeTimeEntryTypeList.FirstOrDefault(w => w.employee_id == p.employee_id && w.time_entry_types_id == p.time_entry_types_id).cost_price
                                  ?? (TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null
                                     ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).cost_price ?? 0.00m : 0.00m)
                        }).ToList();
                        // Groups by order, entry type and resolved cost price, so one entry type
                        // charged at two rates forms two groups. Employee, name and start time
                        // come from the first entry only, although a group can span several
                        // employees. Example: 3 h and 2 h at 450 give quantity 5 and a total of
                        // 2250.
                        WoWorkhoursGrouped = WoEmployeeWorkHours.GroupBy(gb => new { gb.work_order_id, gb.time_entry_types_id, gb.time_entry_types_cost_price })
                            .Select(group => new WoEmployeeWorkHoursGrouped
                            {
                                employee_id = group.FirstOrDefault().employee_id ?? 0,
                                employee_name = group.FirstOrDefault().employee_name,
                                work_order_id = group.Key.work_order_id ?? 0,
                                start_datetime = group.FirstOrDefault().start_datetime ?? new DateTime(),
                                quantity = group.Sum(g => g.quantity) ?? 0.00m,
                                quantityReal = group.Sum(g => g.quantityReal) ?? 0.00m,
                                time_entry_types_id = group.Key.time_entry_types_id ?? 0,
                                time_entry_types_name = group.FirstOrDefault().time_entry_types_name,
                                time_entry_types_cost_price = group.Key.time_entry_types_cost_price,
                                time_entry_types_cost_price_total = (group.Key.time_entry_types_cost_price * (group.Sum(g => g.quantity) ?? 0.00m))
                            })
                            .ToList();

                    }
                    catch (Exception)
                    {
                        // Any failure while loading or grouping hours ends the build here with
                        // false.
                        return false;
                    }


                    // Recalculates every line at all three levels in place. The head level step
                    // below relies on these values.
                    foreach (var WorkOrderLine in AllLines)
                    {
                        decimal MarealsTotal = 0.00m;
                        // Material cost is the line's total cost price only for product type 2 or
                        // a line with a nonzero purchase order number. Every other line is set to
                        // zero, overriding the value read from the database.
                        if (WorkOrderLine.ProductSubType == 2 || (WorkOrderLine.PurchaseOrderNo != null && WorkOrderLine.PurchaseOrderNo != 0))
                        {
                            if (WorkOrderLine.KostprisIalt != 0.00m)
                                MarealsTotal = WorkOrderLine.KostprisIalt;
                        }
                        WorkOrderLine.MaterialCost = MarealsTotal;

                        // Sub work order line
                        if (WorkOrderLine.LinieType == 4 && WorkOrderLine.Level == 0)
                        {
                            // A type 4 line at level 0 stands for a sub work order. Its service
                            // cost is taken from the grouped hours of that sub order and of one
                            // grandchild order.
                            decimal ServicesCalcCost = 0.00m;
                            var WoWorkhoursGroupedFiltered = new List<WoEmployeeWorkHoursGrouped>();
                            // The sub order number comes from VareNr. When the text does not
                            // parse, the number is 0, and the lookups below match only orders
                            // numbered 0.
                            int.TryParse(WorkOrderLine.VareNr, out var SubWorkOrderNo);
                            var SubWorkOrder = AllHeader.FirstOrDefault(w => w.BilagsNr == SubWorkOrderNo);
                            // The result is never null, but it can be empty.
                            var SubWorkOrderWorkHours = WoWorkhoursGrouped.Where(w => w.work_order_id == SubWorkOrderNo).ToList();
                            if (SubWorkOrderWorkHours != null) WoWorkhoursGroupedFiltered.AddRange(SubWorkOrderWorkHours);
                            // FirstOrDefault picks a single header whose ParentNo is the sub
                            // order, so hours of any further grandchildren of that sub order are
                            // not added.
                            var SubSubWorkOrder = AllHeader.FirstOrDefault(w => w.ParentNo == SubWorkOrderNo);
                            var SubSubWorkOrderWorkHours = new List<WoEmployeeWorkHoursGrouped>();
                            if (SubSubWorkOrder != null)
                            {
                                var SubSubWorkOrderNo = SubSubWorkOrder.BilagsNr;
                                SubSubWorkOrderWorkHours = WoWorkhoursGrouped.Where(w => w.work_order_id == SubSubWorkOrderNo).ToList();
                                if (SubSubWorkOrderWorkHours != null) WoWorkhoursGroupedFiltered.AddRange(SubSubWorkOrderWorkHours);
                            }
                            // Each group adds its summed quantity times its cost price, e.g. 5 h
                            // at 450 plus 2 h at 300 gives 2850.
                            foreach (var WoWork in WoWorkhoursGroupedFiltered)
                            {
                                ServicesCalcCost = ServicesCalcCost + (WoWork.quantity ?? 0.00m) * WoWork.time_entry_types_cost_price;
                            }

                            decimal MarealsTotal2 = 0.00m;
                            // The sub order's material cost is the summed cost price of its own
                            // lines and its children's lines that have product type 2.
                            var GetOutWorkOrderLines = AllLines.Where(w => w.WorkOrderNo == SubWorkOrderNo || w.ParentWorkOrderNo == SubWorkOrderNo).ToList();
                            foreach (var GetOutWorkOrderLine in GetOutWorkOrderLines)
                            {
                                if (GetOutWorkOrderLine.ProductSubType == 2) MarealsTotal2 = MarealsTotal2 + GetOutWorkOrderLine.KostprisIalt;
                            }
                            // Both values replace those set above, so a sub work order line's cost
                            // comes from its sub orders rather than from its own cost price.
                            WorkOrderLine.ServiceCost = ServicesCalcCost;
                            WorkOrderLine.MaterialCost = MarealsTotal2;
                        }


                        // A zero total gives 0 for both percentages to avoid dividing by zero.
                        // Example: a total of 1000 with service 300 and material 200 gives 30
                        // percent work hours, a margin of 500 and a rate of 50 percent.
                        if (WorkOrderLine.Ialt != 0.00m)
                        {
                            WorkOrderLine.calculated_work_hours_pct = WorkOrderLine.ServiceCost / WorkOrderLine.Ialt * (decimal)Mask;
                        }
                        else
                        {
                            WorkOrderLine.calculated_work_hours_pct = 0.00m;
                        }
                        WorkOrderLine.CoverageMargin = WorkOrderLine.Ialt - (WorkOrderLine.ServiceCost + WorkOrderLine.MaterialCost);
                        if (WorkOrderLine.Ialt != 0.00m)
                        {
                            WorkOrderLine.CoverageRate = WorkOrderLine.CoverageMargin / WorkOrderLine.Ialt * (decimal)Mask;
                        }
                        else
                        {
                            WorkOrderLine.CoverageRate = 0.00m;
                        }
                    }


                    // Head Level
                    var WorkOrderLines = new List<WoLines>();
                    // Head level lines are split into sub work order lines (type 4) and product
                    // lines (type 1 without product type 2). The lines in these lists are the same
                    // objects as in AllLines, so the changes below show up in the returned list.
                    var ProductLines = new List<WoLines>();

                    var HeadAllLine = AllLines.Where(w => w.Level == 0).ToList();

                    foreach (var HeadLine in HeadAllLine)
                    {
                        if (HeadLine.LinieType == 4)
                            WorkOrderLines.Add(HeadLine);
                        else if (HeadLine.LinieType == 1 && HeadLine.ProductSubType != 2)
                            ProductLines.Add(HeadLine);
                    }

                    decimal TotalTimesSubTotal = 0.00m;
                    decimal TotalTimesCalcCost = 0.00m;
                    decimal TotalTimesCoverageMargin = 0.00m;
                    decimal TotalTimesCoverageRate = 0.00m;

                    // Only the hours booked directly on the requested order are spread over the
                    // head lines. Hours on sub orders were already counted in the sub work order
                    // step.
                    var TotalAll = WoWorkhoursGrouped.Where(w => w.work_order_id == WorkOrderNo).ToList();
                    TotalTimesSubTotal = TotalAll.Sum(s => s.time_entry_types_cost_price_total);

                    // The material total covers lines at every level that have a nonzero purchase
                    // order number or product type 2, counting only lines whose material cost is
                    // not zero.
                    var ProductLinesFilter = AllLines.Where(w => (w.PurchaseOrderNo != null && w.PurchaseOrderNo != 0)
                                                              || (w.ProductSubType == 2 && (w.PurchaseOrderNo == null || w.PurchaseOrderNo == 0)))
                                                     .ToList();
                    ProductLinesFilter = ProductLinesFilter.Where(w => w.MaterialCost != 0.00m).ToList();
                    TotalMaterialCost = ProductLinesFilter.Sum(s => s.MaterialCost ?? 0.00m);

                    // Only one of the two branches runs. When there are sub work order lines,
                    // product lines get no share of hours or material.
                    if (WorkOrderLines.Any())
                    {
                        TotalTimesCoverageMargin = WorkOrderLines.Sum(s => s.Ialt);
                        // The two ratios are the requested order's hour cost and the material
                        // total, each per unit of summed line totals. With a zero sum both stay 0.
                        if (TotalTimesCoverageMargin != 0.00m)
                        {
                            TotalTimesCoverageRate = TotalTimesSubTotal / TotalTimesCoverageMargin;
                            TotalTimesCalcCost = TotalMaterialCost / TotalTimesCoverageMargin;
                        }

                        // Each sub work order line gets a share proportional to its total.
                        // Example: totals 600 and 400, hours 500 and material 200 give ratios 0.5
                        // and 0.2, so the 600 line gains 300 service cost and gets material 120.
                        foreach (var WorkOrderLine in WorkOrderLines)
                        {
                            // The lookup by Id in the head lines finds the line object to update.
                            var WorkOrderSubLine = HeadAllLine.FirstOrDefault(w => w.Id == WorkOrderLine.Id);
                            if (WorkOrderSubLine != null)
                            {
                                WorkOrderSubLine.ServiceCost = WorkOrderSubLine.ServiceCost
                                                              + WorkOrderLine.Ialt * TotalTimesCoverageRate;
                                // Adding the product minus the old value leaves the material cost
                                // equal to the line's total times the material ratio, which
                                // replaces the sub order material set earlier.
                                WorkOrderSubLine.MaterialCost = WorkOrderSubLine.MaterialCost
                                                              + (WorkOrderLine.Ialt * TotalTimesCalcCost - (WorkOrderSubLine.MaterialCost));
                                // Percentages are recalculated because service and material cost
                                // changed. A zero total again gives 0.
                                if (WorkOrderSubLine.Ialt != 0.00m)
                                {
                                    WorkOrderSubLine.calculated_work_hours_pct = WorkOrderSubLine.ServiceCost / WorkOrderSubLine.Ialt * (decimal)Mask;
                                }
                                else
                                {
                                    WorkOrderSubLine.calculated_work_hours_pct = 0.00m;
                                }
                                WorkOrderSubLine.CoverageMargin = WorkOrderSubLine.Ialt - (WorkOrderSubLine.ServiceCost + WorkOrderSubLine.MaterialCost);
                                if (WorkOrderSubLine.Ialt != 0.00m)
                                {
                                    WorkOrderSubLine.CoverageRate = WorkOrderSubLine.CoverageMargin / WorkOrderSubLine.Ialt * (decimal)Mask;
                                }
                                else
                                {
                                    WorkOrderSubLine.CoverageRate = 0.00m;
                                }
                            }
                        }
                    }
                    else if (ProductLines.Any())
                    {
                        // When there are no sub work order lines, the same spreading is done over
                        // the product lines by their totals.
                        TotalTimesCoverageMargin = ProductLines.Sum(s => s.Ialt);
                        if (TotalTimesCoverageMargin != 0.00m)
                        {
                            TotalTimesCoverageRate = TotalTimesSubTotal / TotalTimesCoverageMargin;
                            TotalTimesCalcCost = TotalMaterialCost / TotalTimesCoverageMargin;
                        }

                        foreach (var ProductLine in ProductLines)
                        {
                            var WorkOrderSubLine = HeadAllLine.FirstOrDefault(w => w.Id == ProductLine.Id);
                            if (WorkOrderSubLine != null)
                            {
                                // Same arithmetic as the sub work order branch: service cost gains
                                // a share of the hours and material cost is replaced by its share
                                // of the material total.
                                WorkOrderSubLine.ServiceCost = WorkOrderSubLine.ServiceCost
                                                              + ProductLine.Ialt * TotalTimesCoverageRate;
                                WorkOrderSubLine.MaterialCost = WorkOrderSubLine.MaterialCost
                                                              + (ProductLine.Ialt * TotalTimesCalcCost - (WorkOrderSubLine.MaterialCost));
                                // Percentages are recomputed from the updated costs, with 0 for a
                                // zero total.
                                if (WorkOrderSubLine.Ialt != 0.00m)
                                {
                                    WorkOrderSubLine.calculated_work_hours_pct = WorkOrderSubLine.ServiceCost / WorkOrderSubLine.Ialt * (decimal)Mask;
                                }
                                else
                                {
                                    WorkOrderSubLine.calculated_work_hours_pct = 0.00m;
                                }
                                WorkOrderSubLine.CoverageMargin = WorkOrderSubLine.Ialt - (WorkOrderSubLine.ServiceCost + WorkOrderSubLine.MaterialCost);
                                if (WorkOrderSubLine.Ialt != 0.00m)
                                {
                                    WorkOrderSubLine.CoverageRate = WorkOrderSubLine.CoverageMargin / WorkOrderSubLine.Ialt * (decimal)Mask;
                                }
                                else
                                {
                                    WorkOrderSubLine.CoverageRate = 0.00m;
                                }
                            }
                        }
                    }
                }


                // The report's service total sums hours across the whole order tree, unlike the
                // head level spreading, which used only the requested order's own hours.
                TotalServiceCost = WoWorkhoursGrouped.Sum(s => s.time_entry_types_cost_price_total);
                // Invoices of type 1 count as on-account. Every other type is counted as an end
                // invoice.
                TotalAcontoInvoices = WoInvoices.Where(w => w.invoice_type == 1).Sum(s => s.invSubtotal ?? 0.00m);
                TotalEndInvoices = WoInvoices.Where(w => w.invoice_type != 1).Sum(s => s.invSubtotal ?? 0.00m);

                // The sales subtotal counts only head lines without a product subtype and without
                // a purchase order number.
                TotalSubtotal = AllLines.Where(w => w.Level == 0 && (w.ProductSubType == null || w.ProductSubType == 0) && ((w.PurchaseOrderNo == null || w.PurchaseOrderNo == 0))).Sum(s => s.Ialt);


                // Example: subtotal 10000, service 4000 and material 2500 give a margin of 3500
                // and a rate of 35 percent. A zero subtotal gives a rate of 0.
                TotalCoverageMargin = TotalSubtotal - (TotalServiceCost + TotalMaterialCost);
                if (TotalSubtotal != 0.00m)
                    TotalCoverageRate = (TotalCoverageMargin / TotalSubtotal) * 100;
                else
                    TotalCoverageRate = 0.00m;

                return true;
            }
            catch (Exception ex)
            {
                // Only exceptions outside the inner try blocks reach here, e.g. from building the
                // header list, opening the context or the cost calculations. The shared wait form
                // is closed and disposed before the message box is shown.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The timestamp text has slashes and spaces replaced with underscores and colons
                // removed before it goes to the error log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", ex, "");

                return false;
            }
        }
        #endregion Subscribiton Data




        #endregion Public Method


    }
}
