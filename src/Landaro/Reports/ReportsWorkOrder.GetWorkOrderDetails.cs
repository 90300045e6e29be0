/*
 * Gathers the lines for a work-order detail report and returns them with shared cost totals
 * attached to every line. Rows of the order are read from OPGLIN_TMP and mapped into two levels:
 * level 0 from rows with BilagsType 1 and level 1 from rows with BilagsType 0. When the order
 * counts as external, level 1 is reloaded from a wider query. Time entries from a stored procedure
 * become extra level-1 lines, invoices are read from OPWORK_HEADER or else OPGLDC_TMP, and
 * placeholder lines are added when nothing else is found. The lines are then sorted, totalled and
 * stored in a cache that the next call checks first.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using GlobalGridViewSettingLayoutPL;
using Landaro.Functions;
using FastReport;
using Tools.CacheTool;
//using Tools.CacheTool; (no such namespace)
using Landaro.Utilities.Enities.OtherInvoice;
using Landaro.Utilities.Helpers;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {        
        /// <summary>
        /// Each lookup list maps an Id to a Description. Every text field built from them falls
        /// back to an empty string when no entry matches, but a null list throws as soon as it is
        /// searched. On the computed path the result is never empty, because a placeholder line is
        /// added when there are no lines and no type-1 invoices.
        /// </summary>
        public static List<WoLines> GetWorkOrderDetails(int WoNo, string netConnectionString, List<EnumValueClass> LineTypesList, List<EnumValueClass> ProductTypesList, List<EnumValueClass> ProductSubTypesList, List<EnumValueClass> WoInvoiceTypesList)
        {
            // A cached list for this work order, when present, is returned as it is and nothing
            // below runs, so none of the queries or totals are recomputed.
            var c = new GlobalCacheAll.GlobalCache<List<WoLines>>();
            List<WoLines> cached = c.GetCacheItem();
            // The cache is read with no key argument, so the first line's BilagsNr is the only
            // test that the stored list belongs to WoNo. Every line of a computed list carries
            // BilagsNr equal to WoNo, so a list cached by an earlier call for the same order
            // passes this test.
            if (cached != null && cached.Count > 0 && cached[0].BilagsNr == WoNo)
                return cached;
            else
            {
                List<WoLines> emptyList = new List<WoLines>();

                // All queries below go through the GlobalEntities context of this one DAL_SQL
                // instance.
                DAL_SQL dbLandaro = new DAL_SQL(LookUpVar.coLandaro);

                // One query fetches every row of the order. The level splits below then filter
                // this in-memory list instead of querying again.
                List<OPGLIN_TMP> AllWoLinesList = dbLandaro.GlobalEntities.OPGLIN_TMP.Where(w=> w.BilagsNr == WoNo).ToList();
                // Level 0 keeps only rows of the coLandaro company with BilagsType 1 and LinieNr
                // 0. Rows with any other LinieNr appear at neither level here.
                List<OPGLIN_TMP> AllWoLinesList_Level0 = AllWoLinesList.Where(w => w.Company == LookUpVar.coLandaro && w.BilagsType == 1 && w.LinieNr == 0).ToList();
                // Level 1 uses the same company and LinieNr filters but BilagsType 0, so the two
                // levels never share a row.
                List<OPGLIN_TMP> AllWoLinesList_Level1 = AllWoLinesList.Where(w => w.Company == LookUpVar.coLandaro && w.BilagsType == 0 && w.LinieNr == 0).ToList();

                // The cost split applies the row's work-hour percentage to its total. Ialt 1000
                // with calculated_work_hours_pct 40 gives ServiceCost 400 and MaterialCost 600. A
                // null percentage gives 0 for both costs and stores a percentage of 0. A null Ialt
                // with a percentage gives null costs. PurchaseOrderNo and ProductSubType are not
                // assigned here, so later tests on them see the values WoLines gives by itself.
                List<WoLines> WoLines_Level0 = AllWoLinesList_Level0.Select(p => new WoLines
                {
                    Level = 0,
                    Id = p.Id,
                    wo_head_id = p.wo_head_id,
                    Company = p.Company,
                    BilagsType = p.BilagsType,
                    BilagsNr = p.BilagsNr,
                    LinieNr = p.LinieNr,
                    LinieType = (Int16?)p.LinieType,
                    LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == (Int16?)(Int16?)p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == (Int16?)(Int16?)p.LinieType).Description : "",
                    VareNr = p.VareNr,
                    Betegnelse = p.Betegnelse,
                    Antal = p.Antal,
                    RabatPct = p.RabatPct,
                    Pris = p.Pris,
                    Ialt = p.Ialt,
                    LeveringsDato = p.LeveringsDato.GetValueOrDefault(),
                    Varetype = p.Varetype.GetValueOrDefault(),
                    VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == (Int16?)p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == (Int16?)p.Varetype ).Description : "",
                    calculated_work_hours_pct = p.calculated_work_hours_pct.GetValueOrDefault(),
                    ServiceCost = p.calculated_work_hours_pct != null ? (p.Ialt*(p.calculated_work_hours_pct/100)) : 0,
                    MaterialCost = p.calculated_work_hours_pct != null ? (p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)) : 0
                }).ToList();

                // Same mapping as level 0, tagged Level 1. This projection and the one in the
                // reload below have to be kept in step with the level-0 one when a field is added.
                List<WoLines> WoLines_Level1 = AllWoLinesList_Level1.Select(p => new WoLines
                {
                    Level = 1,
                    Id = p.Id,
                    wo_head_id = p.wo_head_id,
                    Company = p.Company,
                    BilagsType = p.BilagsType,
                    BilagsNr = p.BilagsNr,
                    LinieNr = p.LinieNr,
                    LinieType = (Int16?)p.LinieType,
                    LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == (Int16?)p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == (Int16?)p.LinieType).Description : "",
                    VareNr = p.VareNr,
                    Betegnelse = p.Betegnelse,
                    Antal = p.Antal,
                    RabatPct = p.RabatPct,
                    Pris = p.Pris,
                    Ialt = p.Ialt,
                    LeveringsDato = p.LeveringsDato.GetValueOrDefault(),
                    Varetype = p.Varetype.GetValueOrDefault(),
                    VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == (Int16?)p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == (Int16?)p.Varetype).Description : "",
                    calculated_work_hours_pct = p.calculated_work_hours_pct.GetValueOrDefault(),
                    ServiceCost = p.calculated_work_hours_pct != null ? (p.Ialt * (p.calculated_work_hours_pct / 100)) : 0,
                    MaterialCost = p.calculated_work_hours_pct != null ? (p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)) : 0
                }).ToList();

                List<int> AllWoHeaderNo = new List<int>();

                // The order counts as external when any level-0 line has a nonzero
                // PurchaseOrderNo, or has ProductSubType 2 without one (null or 0). This flag
                // later picks the sort order of the result and blocks the time-entry lines.
                var ExternalWoPurchaseOrder = WoLines_Level0.FirstOrDefault(w => (w.PurchaseOrderNo != null && w.PurchaseOrderNo != 0) || (w.ProductSubType == 2 && (w.PurchaseOrderNo == null || w.PurchaseOrderNo == 0))) != null;
                // The reload runs only for an external order whose level-0 lines all have a
                // MaterialCost of 0 or null.
                if (ExternalWoPurchaseOrder == true && WoLines_Level0.Where(w => w.MaterialCost != 0 && w.MaterialCost != null).Count() == 0)
                {
                    // Every level-1 line already carries BilagsNr equal to WoNo. This list
                    // therefore holds WoNo once per level-1 line with a nonzero MaterialCost, or
                    // is empty when there is none.
                    AllWoHeaderNo = WoLines_Level1.Where(w => w.MaterialCost != 0 && w.MaterialCost != null).Select(s => s.BilagsNr).ToList();
                    // The reload matches only on BilagsNr and drops the Company, BilagsType and
                    // LinieNr filters used above. An empty number list returns no rows and leaves
                    // level 1 empty.
                    AllWoLinesList = dbLandaro.GlobalEntities.OPGLIN_TMP.Where(w => AllWoHeaderNo.Contains(w.BilagsNr)).ToList();

                    // Every reloaded row is tagged Level 1, whatever its BilagsType or LinieNr.
                    WoLines_Level1 = AllWoLinesList.Select(p => new WoLines
                    {
                        Level = 1,
                        Id = p.Id,
                        wo_head_id = p.wo_head_id,
                        Company = p.Company,
                        BilagsType = p.BilagsType,
                        BilagsNr = p.BilagsNr,
                        LinieNr = p.LinieNr,
                        LinieType = (Int16?)p.LinieType,
                        LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == (Int16?)p.LinieType) != null ? LineTypesList.FirstOrDefault(w => w.Id == (Int16?)p.LinieType).Description : "",
                        VareNr = p.VareNr,
                        Betegnelse = p.Betegnelse,
                        Antal = p.Antal,
                        RabatPct = p.RabatPct,
                        Pris = p.Pris,
                        Ialt = p.Ialt,
                        LeveringsDato = p.LeveringsDato.GetValueOrDefault(),
                        Varetype = p.Varetype.GetValueOrDefault(),
                        VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == (Int16?)p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == (Int16?)p.Varetype).Description : "",
                        calculated_work_hours_pct = p.calculated_work_hours_pct.GetValueOrDefault(),
                        ServiceCost = p.calculated_work_hours_pct != null ? (p.Ialt * (p.calculated_work_hours_pct / 100)) : 0,
                        MaterialCost = p.calculated_work_hours_pct != null ? (p.Ialt * ((100 - p.calculated_work_hours_pct) / 100)) : 0
                    }).ToList();
                }

                // Level-0 lines come first. The time-entry and fallback lines below are appended
                // to this list.
                List<WoLines> WoLinesList = WoLines_Level0.Concat(WoLines_Level1).ToList();

                // Database.SqlQuery maps the procedure's result columns onto WoEmployeeWorkHours
                // by name, so a column whose name matches no property leaves that property at its
                // default.
                List<WoEmployeeWorkHours> WoEmployeeWorkHoursList = dbLandaro.GlobalEntities.Database.SqlQuery<WoEmployeeWorkHours>("EXEC PROC_WorkOrder_DetailsReport_EmployeeWorkHours @WoNo",
                    new System.Data.SqlClient.SqlParameter("@WoNo", WoNo)).ToList();
                // Entries are grouped per work order, time entry type and cost price, summing
                // quantity and quantityReal. Employee, name and start time come from the group's
                // first entry only, so two employees with the same type and price merge into one
                // line under the first name. The total multiplies the price by quantity, not
                // quantityReal: entries of 2 and 3 at a price of 500 give quantity 5 and a total
                // of 2500.
                List<WoEmployeeWorkHoursGrouped> WoIncomePurchaseList = WoEmployeeWorkHoursList.GroupBy(x => new { x.work_order_id, x.time_entry_types_id, x.time_entry_types_cost_price })
                                                            .Select(group => new WoEmployeeWorkHoursGrouped
                                                            {
                                                                employee_id = group.FirstOrDefault().employee_id.GetValueOrDefault(),
                                                                employee_name = group.FirstOrDefault().employee_name,
                                                                work_order_id = group.Key.work_order_id.GetValueOrDefault(),
                                                                start_datetime = group.FirstOrDefault().start_datetime.GetValueOrDefault(),
                                                                quantity = group.Sum(g => g.quantity).GetValueOrDefault(),
                                                                quantityReal = group.Sum(g => g.quantityReal).GetValueOrDefault(),
                                                                time_entry_types_id = group.Key.time_entry_types_id.GetValueOrDefault(),
                                                                time_entry_types_name = group.FirstOrDefault().time_entry_types_name,
                                                                time_entry_types_cost_price = group.Key.time_entry_types_cost_price,
                                                                time_entry_types_cost_price_total = group.Key.time_entry_types_cost_price * group.Sum(g => g.quantity).GetValueOrDefault()
                                                            }).ToList(); 

                // The service line is the first level-0 line with no purchase order (null or 0)
                // and ProductSubType 1 or 2. The two halves of the test reduce to that.
                WoLines ServiceLine = WoLinesList.FirstOrDefault(w => w.Level == 0 && ( (w.ProductSubType == 1 && (w.PurchaseOrderNo == 0 || w.PurchaseOrderNo == null)) || ((w.PurchaseOrderNo == null || w.PurchaseOrderNo == 0) && (w.ProductSubType == 2 && (w.PurchaseOrderNo == 0 || w.PurchaseOrderNo == null)))) );
                // Time-entry lines are added only for a non-external order that has a service line
                // and at least one grouped entry. They take their head id, company and BilagsNr
                // from the service line.
                if (ExternalWoPurchaseOrder == false && ServiceLine != null && WoIncomePurchaseList.Count > 0)
                {
                    // Both branches build the same lines, one per grouped entry. Any existing
                    // level-1 lines are kept, and the time-entry lines follow them.
                    if (WoLinesList.Where(w => w.Level == 1).Count() == 0)
                    {
                        foreach (WoEmployeeWorkHoursGrouped item in WoIncomePurchaseList)
                        {
                            WoLines newWoLines = new WoLines();
                            newWoLines.Level = 1;
                            newWoLines.wo_head_id = ServiceLine.wo_head_id;
                            newWoLines.Company = ServiceLine.Company;
                            newWoLines.BilagsType = 0;
                            newWoLines.BilagsNr = ServiceLine.BilagsNr;
                            newWoLines.LinieNr = 0;
                            newWoLines.LinieType = 1;
                            newWoLines.LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == 1) != null ? LineTypesList.FirstOrDefault(w => w.Id == 1).Description : "";
                            // VareNr holds the employee id as text, and Betegnelse reads as the
                            // employee name followed by the time entry type name in parentheses.
                            newWoLines.VareNr = item.employee_id.ToString();
                            newWoLines.Betegnelse = item.employee_name + " (" + item.time_entry_types_name + ")";
                            newWoLines.Antal = item.quantity;
                            newWoLines.Pris = item.time_entry_types_cost_price;
                            // Ialt is the price times the summed quantity. As a level-1 value it
                            // enters the CalcMaterial total computed at the end.
                            newWoLines.Ialt = item.time_entry_types_cost_price_total;
                            newWoLines.LeveringsDato = item.start_datetime;
                            newWoLines.Varetype = 0;
                            newWoLines.VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == 0) != null ? ProductTypesList.FirstOrDefault(w => w.Id == 0).Description : "";
                            newWoLines.calculated_work_hours_pct = 0;
                            newWoLines.ServiceCost = 0;
                            newWoLines.MaterialCost = 0;
                            newWoLines.PurchaseOrderNo = 0;
                            WoLinesList.Add(newWoLines);
                        }
                    }
                    else
                    {
                        foreach(WoEmployeeWorkHoursGrouped item in WoIncomePurchaseList)
                        {
                            WoLines newWoLines = new WoLines();
                            newWoLines.Level = 1;
                            newWoLines.wo_head_id = ServiceLine.wo_head_id;
                            newWoLines.Company = ServiceLine.Company;
                            newWoLines.BilagsType = 0;
                            newWoLines.BilagsNr = ServiceLine.BilagsNr;
                            newWoLines.LinieNr = 0; //0=Specifikation
                            newWoLines.LinieType = 1;
                            newWoLines.LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == 1) != null ? LineTypesList.FirstOrDefault(w => w.Id == 1).Description : "";
                            newWoLines.VareNr = item.employee_id.ToString();
                            newWoLines.Betegnelse = item.employee_name + " (" + item.time_entry_types_name + ")";
                            newWoLines.Antal = item.quantity;
                            newWoLines.Pris = item.time_entry_types_cost_price;
                            newWoLines.Ialt = item.time_entry_types_cost_price_total;
                            newWoLines.LeveringsDato = item.start_datetime;
                            newWoLines.Varetype = 0;
                            newWoLines.VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == 0) != null ? ProductTypesList.FirstOrDefault(w => w.Id == 0).Description : "";
                            newWoLines.calculated_work_hours_pct = 0;
                            newWoLines.ServiceCost = 0;
                            newWoLines.MaterialCost = 0;
                            newWoLines.PurchaseOrderNo = 0;
                            WoLinesList.Add(newWoLines);
                        }
                    }
                }

                DateTime DDbCallPeriodSTart = new DateTime(1900, 1, 1);
                // Only the end date is used below, as the delivery date of the synthesized invoice
                // line.
                DateTime DDbCallPeriodEnd = new DateTime(2049, 12, 31);

                // Each matching OPWORK_HEADER row yields one WoInvoice built from its first
                // invoicedetails entry, so further detail entries under the same header are not
                // read. Results are ordered by invoice_no.
                List<WoInvoice> WoInvoiceList = dbLandaro.GlobalEntities.OPWORK_HEADER.Where(w => w.BilagsNr == WoNo).Select(p => new WoInvoice
                {
                    invoice_no = p.invoicedetails.FirstOrDefault().invoice_no,
                    invoice_date = p.invoicedetails.FirstOrDefault().invoice_date,
                    is_invoiced = p.invoicedetails.FirstOrDefault().is_invoiced,
                    invoice_type = p.invoicedetails.FirstOrDefault().invoice_type,
                    invoice_typeTxt = "",
                    customer_name = p.invoicedetails.FirstOrDefault().customer_name,
                    invoice_reference = p.invoicedetails.FirstOrDefault().invoice_reference,
                    sale_person_id = p.invoicedetails.FirstOrDefault().sale_person_id,
                    sale_person_name = p.invoicedetails.FirstOrDefault().sale_person_name,
                    responsible_employee_id = p.invoicedetails.FirstOrDefault().responsible_employee_id,
                    responsible_employee_name = p.invoicedetails.FirstOrDefault().responsible_employee_name,
                    invSubtotal = p.invoicedetails.FirstOrDefault().invSubtotal
                }).OrderBy(w => w.invoice_no).ToList();

                // OPGLDC_TMP is queried with the same projection only when no OPWORK_HEADER row
                // matched the order.
                if (WoInvoiceList.Count == 0)
                {
                    WoInvoiceList = dbLandaro.GlobalEntities.OPGLDC_TMP.Where(w => w.BilagsNr == WoNo).Select(p => new WoInvoice
                    {
                        invoice_no = p.invoicedetails.FirstOrDefault().invoice_no,
                        invoice_date = p.invoicedetails.FirstOrDefault().invoice_date,
                        is_invoiced = p.invoicedetails.FirstOrDefault().is_invoiced,
                        invoice_type = p.invoicedetails.FirstOrDefault().invoice_type,
                        invoice_typeTxt = "",
                        customer_name = p.invoicedetails.FirstOrDefault().customer_name,
                        invoice_reference = p.invoicedetails.FirstOrDefault().invoice_reference,
                        sale_person_id = p.invoicedetails.FirstOrDefault().sale_person_id,
                        sale_person_name = p.invoicedetails.FirstOrDefault().sale_person_name,
                        responsible_employee_id = p.invoicedetails.FirstOrDefault().responsible_employee_id,
                        responsible_employee_name = p.invoicedetails.FirstOrDefault().responsible_employee_name,
                        invSubtotal = p.invoicedetails.FirstOrDefault().invSubtotal
                    }).OrderBy(w => w.invoice_no).ToList();
                }

                // The type text is filled here in memory from WoInvoiceTypesList, since the query
                // projection left it as an empty string. An unknown type keeps it empty.
                foreach (WoInvoice item in WoInvoiceList)
                {
                    item.invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == (Int16?)item.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == (Int16?)item.invoice_type).Description : "";
                }

                // With no order lines at all, invoices of type 1 still give the report one line
                // that carries their combined subtotal.
                if (WoLinesList.Count == 0)
                {
                    if (WoInvoiceList.Where(w => w.invoice_type.GetValueOrDefault() == 1).Count() > 0)
                    {
                        //Efterkalk(altså en harmonikeddel - invoicetype = 1) linje for IkkeFaktureretTidsRegistrering
                        int lineNumber = 0;
                        // Null subtotals count as 0. Subtotals of 1200 and 300 give one line with
                        // Antal 1 and both Pris and Ialt at 1500.
                        decimal IkkeFaktureretTidsRegistrering = WoInvoiceList.Where(w => w.invoice_type.GetValueOrDefault() == 1).Sum(s => s.invSubtotal.GetValueOrDefault());
                        WoLines newWoLines = new WoLines();
                        newWoLines.Level = 1;
                        newWoLines.wo_head_id = 0;
                        newWoLines.Company = 0;
                        newWoLines.BilagsType = 0;
                        newWoLines.BilagsNr = WoNo;
                        newWoLines.LinieNr = lineNumber;
                        newWoLines.LinieType = 1;
                        newWoLines.LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == 1) != null ? LineTypesList.FirstOrDefault(w => w.Id == 1).Description : "";
                        newWoLines.VareNr = "";
                        // The description text is read by key from the LandaroReportsWorkOrderNew
                        // resources.
                        newWoLines.Betegnelse = new ResourceManagerLib("LandaroReportsWorkOrderNew").GetValue("WorkOrderDetails_WithoutInvoiceType1");
                        newWoLines.Antal = 1;
                        newWoLines.Pris = IkkeFaktureretTidsRegistrering;
                        newWoLines.Ialt = IkkeFaktureretTidsRegistrering;
                        newWoLines.LeveringsDato = DDbCallPeriodEnd;
                        newWoLines.Varetype = 0;
                        newWoLines.VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == 0) != null ? ProductTypesList.FirstOrDefault(w => w.Id == 0).Description : "";
                        newWoLines.calculated_work_hours_pct = 0;
                        newWoLines.ServiceCost = 0;
                        newWoLines.MaterialCost = 0;
                        newWoLines.PurchaseOrderNo = 0;
                        WoLinesList.Add(newWoLines);
                    }
                }

                // When nothing at all was found, a zero-priced NoData line is added. The returned
                // and cached list is then never empty, and its first line carries WoNo for the
                // cache test.
                if (WoLinesList.Count() == 0)
                {
                    int lineNumber = 0;
                    WoLines newWoLines = new WoLines();
                    newWoLines.Level = 1;
                    newWoLines.wo_head_id = 0;
                    newWoLines.Company = 0;
                    newWoLines.BilagsType = 0;
                    newWoLines.BilagsNr = WoNo;
                    newWoLines.LinieNr = lineNumber;
                    newWoLines.LinieType = 1;
                    newWoLines.LinieTypeTxt = LineTypesList.FirstOrDefault(w => w.Id == 1) != null ? LineTypesList.FirstOrDefault(w => w.Id == 1).Description : ""; 
                    newWoLines.VareNr = "";
                    newWoLines.Betegnelse = new ResourceManagerLib("LandaroReportsWorkOrderNew").GetValue("WorkOrderDetails_NoData");
                    newWoLines.Antal = 1;
                    newWoLines.Pris = (decimal)0;
                    newWoLines.Ialt = (decimal)0;
                    newWoLines.LeveringsDato = Convert.ToDateTime("2049/01/01");
                    newWoLines.Varetype = 0;
                    newWoLines.VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == 0) != null ? ProductTypesList.FirstOrDefault(w => w.Id == 0).Description : "";
                    newWoLines.calculated_work_hours_pct = 0;
                    newWoLines.ServiceCost = 0;
                    newWoLines.MaterialCost = 0;
                    newWoLines.PurchaseOrderNo = 0;
                    WoLinesList.Add(newWoLines);
                }

                // A non-external order is sorted by ProductSubType and then LinieNr.
                if (ExternalWoPurchaseOrder == false)
                {
                    WoLinesList = WoLinesList.OrderBy(w => w.ProductSubType).ThenBy(w => w.LinieNr).ToList();
                }
                else
                {
                    foreach ( WoInvoice item in WoInvoiceList)
                    {
                        if (item.invSubtotal.GetValueOrDefault() != 0)
                            item.CompletetionPercentage = (int)((WoLinesList.Where(w => w.Level == 0).Sum(s => s.ServiceCost) / item.invSubtotal)*100);
                    }
                    // External orders put level-0 service lines (no purchase order, ProductSubType
                    // 1 or 2) first. Lines with a nonzero MaterialCost come next, then the rest,
                    // and non-service lines within each group run by ascending MaterialCost. A
                    // service line, a line with MaterialCost 50, one with 20 and one with 0 end up
                    // as service, 20, 50, 0.
                    WoLinesList = WoLinesList.OrderBy(w=> (w.Level == 0 && (w.PurchaseOrderNo == 0 || w.PurchaseOrderNo == null) && (w.ProductSubType == 1 || w.ProductSubType == 2)) ? 0 :1)
                                              .ThenBy(w => (w.MaterialCost != null && w.MaterialCost != 0) ? 0 : 1)
                                              .ThenBy(w=> !(w.Level == 0 && (w.PurchaseOrderNo == 0 || w.PurchaseOrderNo == null) && (w.ProductSubType == 1 || w.ProductSubType == 2)) ? w.MaterialCost : 0).ToList();
                }

                // Sum over decimal? skips null Ialt values and yields 0 when nothing matches, so
                // none of these totals is null.
                decimal? CalcServiceLevel0 = WoLinesList.Where(w => w.Level == 0).Sum(s => s.Ialt);
                // CalcService takes the level-0 lines that are ProductSubType 1 or have no
                // purchase order.
                decimal? CalcService = WoLinesList.Where(w => w.Level == 0 && (w.ProductSubType == 1 || (w.PurchaseOrderNo == null || w.PurchaseOrderNo.Value == 0))).Sum(s => s.Ialt);
                // The level-0 terms cancel except for lines with a purchase order and a
                // ProductSubType other than 1. Level 0 of 1000 without and 300 with a purchase
                // order, plus level 1 of 800, gives 1000 + 800 - 1300 = 500.
                decimal? CalcMaterial = (CalcService + WoLinesList.Where(w => w.Level == 1).Sum(s => s.Ialt)) - CalcServiceLevel0;
                // CalcEfterkalk is the sum of type-1 invoice subtotals, with null counted as 0.
                decimal? CalcEfterkalk = WoInvoiceList.Where(w => w.invoice_type.GetValueOrDefault() == 1).Sum(s => s.invSubtotal.GetValueOrDefault());
                // The purchase-order level-0 lines are subtracted once more here. Continuing the
                // example with 200 of type-1 invoices gives 500 + 200 - 300 = 400.
                decimal? CalcMaterialAccurrent = (CalcMaterial + CalcEfterkalk - WoLinesList.Where(w => w.Level == 0 && (w.ProductSubType != 1 && w.PurchaseOrderNo != null && w.PurchaseOrderNo.Value != 0)).Sum(s => s.Ialt));

                // Each line gets the same four totals, so any row of the returned list carries
                // them. CalcEfterkalk itself is not stored on the lines.
                foreach (WoLines item in WoLinesList)
                {
                    item.CalcServiceLevel0 = CalcServiceLevel0;
                    item.CalcService = CalcService;
                    item.CalcMaterial = CalcMaterial;
                    item.CalcMaterialAccurrent = CalcMaterialAccurrent;
                }

                // returnList refers to the same list object, not a copy.
                List<WoLines> returnList = WoLinesList;
                // The cache receives the list in the order set above, and a later cache hit
                // returns it in that order.
                c.SetCacheItem(returnList);                         
                // OrderBy creates a new list sorted by LinieNr and is stable. Lines that share a
                // LinieNr keep the order from the earlier sort, and that includes every line given
                // LinieNr 0 above.
                return returnList.OrderBy( w=> w.LinieNr).ToList();
            }
        }
    }
}
