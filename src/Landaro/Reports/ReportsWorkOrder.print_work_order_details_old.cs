/*
 * Produces one work order's detail report through FastReport, limited to a date window. It loads
 * every work-order header and keeps those whose BilagsNr equals the requested number. When a
 * developer setting is on, it also keeps their children and grandchildren, linked through
 * ParentId. For each kept header it queries lines, invoices and employee work hours through one
 * Entity Framework context and converts each result list to a DataTable. It then loads the layout,
 * registers those tables under fixed names and sets the parameters, in that order. Finally it
 * hands the report to the shared output routine, while the class-level wait form stays open for
 * the whole run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using FastReport;
using FastReport.Preview;
using Landaro.DAL;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.Loader;
using Landaro.Parameters;
using Landaro.Functions;

namespace Landaro.Reports
{
    public partial class ReportsWorkOrder
    {
        /// <summary>
        /// Builds and outputs the work-order detail report for WorkOrderNo, limited to the period
        /// from the start of PeriodStart's day through the end of PeriodEnd's day. Returns false
        /// when the layout does not exist or any step throws. In the error case a message is shown
        /// and the error is logged. Returns true once output has been handed off.
        /// </summary>
        public static Boolean print_work_order_details_old(ReportDetailData RepDetail, int WorkOrderNo, DateTime PeriodStart, DateTime PeriodEnd, int numberofcopies, String _shortlang, Boolean _show_message_box, SqlDataAdapter da)
        {
            // The db_conn is disposed on every exit, including returns from inside the try. Its
            // adapter is used only for the employee lookup. The layout check uses the da argument
            // instead.
            using (db_conn conn = new db_conn())
            {
                // Any exception not swallowed by the inner catch blocks reaches the outer catch
                // below. There the user sees a message, the error is logged and the method returns
                // false.
                try
                {
                    // The output destination comes from a global setting, not from a parameter, so
                    // two callers with the same arguments can get different outputs. The cast
                    // accepts any integer, including values outside RepOutputType.
                    RepOutputType _OutPutType = (RepOutputType)GlobalVar.PrintOutputTo;

                    // The zero value is overwritten on the next line, so only the parsed value is
                    // ever used.
                    ReportDocTyper _DocumentType = (ReportDocTyper)0;
                    // DocumentType is converted through its text form. If that text is not a whole
                    // number, Int32.Parse throws and the outer catch ends the method with an error
                    // message.
                    _DocumentType = (ReportDocTyper)Int32.Parse(RepDetail.DocumentType.ToString());
                    // The description is used only to build the wait-form caption.
                    string _ReportDocTyperShort = SystemEnums.GetDescription(_DocumentType);
                    // _runWaitForm is not a local variable, which lets the outer catch reach it.
                    // It is shown before the layout check, so it must be closed on the false
                    // branch as well as on success.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + _ReportDocTyperShort + " UDSKRIFT.", 200);
                    // When the layout is missing, the else branch closes the wait form and returns
                    // false without showing any message. The report itself is generated only
                    // inside this branch.
                    if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))
                    {
                        // The same report instance and designer control are later passed by ref to
                        // GenerateReport, which loads the layout into them. RefreshLayout is
                        // called on this designer near the end.
                        Report report = new Report();
                        FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

                        //Oplysninger til summering i rapport for (WorkOrder_LineList)
                        Landaro.Utilities.OpgaveStatusTypes OpgaveStatusType = OpgaveStatusTypes._0;
                        DataTable OpgaveStatusSource = SystemEnums.EnumToDataTable(OpgaveStatusType.GetType());

                        //Liste for (WorkOrder_HeaderList) til (WorkOrder_HeaderList_TMP)
                        List<WorkOrder_HeaderList> _WorkOrder_HeaderList;
                        // FixedLoad is the full header list used only for lookups. TMP collects
                        // the headers that reach the report. TMP keeps the order in which they are
                        // found: all top-level matches first, then, for each top-level header, its
                        // children followed by the grandchildren of each child.
                        List<WorkOrder_HeaderList> _WorkOrder_HeaderList_FixedLoad = new List<WorkOrder_HeaderList>();
                        List<WorkOrder_HeaderList> _WorkOrder_HeaderList_TMP = new List<WorkOrder_HeaderList>();

                        // One Id list per depth. Each list drives its own query loop, which stamps
                        // lines with Level 0, 1 or 2.
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId> WoLinesIdList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId> SubWoLinesIdList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId> SubSubWoLinesIdList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();

                        /*Opgaveoverskrift*/
                        _WorkOrder_HeaderList = Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();

                        // FixedLoad holds the same header objects as the built list. SubItemList
                        // is set on these shared instances, so the change is visible through every
                        // list that holds them.
                        _WorkOrder_HeaderList_FixedLoad.AddRange(_WorkOrder_HeaderList);

                        // With no headers at all, every Id list stays empty. AllWoHeaderNo is then
                        // empty too, so the line, invoice and work-hour queries return nothing.
                        if (_WorkOrder_HeaderList_FixedLoad.Count != 0)
                        {
                            // Only headers whose BilagsNr equals WorkOrderNo form the top level.
                            // If none match, every list stays empty, and the report is still
                            // produced with no order rows.
                            var looplist = (from r in _WorkOrder_HeaderList_FixedLoad
                                            where r.BilagsNr == WorkOrderNo
                                            select r).ToList();

                            // Top-level headers are copied both into TMP, for the header table,
                            // and into WoLinesIdList, which drives the level-0 line queries.
                            _WorkOrder_HeaderList_TMP.AddRange(looplist);
                            // Only the Id is carried into WoLinesId. Lines are later looked up by
                            // wo_head_id against this value.
                            WoLinesIdList.AddRange(looplist.Select(p => new Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = p.Id }).ToList());

                            // Sub-orders are gathered only when this setting is on, and only two
                            // levels down, matched by ParentId. Without the setting, only
                            // top-level headers and their lines reach the report.
                            if (developer_settings.Setting05)
                            {
                                // Each level searches the whole FixedLoad list for every parent.
                                // With n headers, every parent costs one full pass over n.
                                foreach (var Item in looplist)
                                {
                                    // A header whose ParentId points at a top-level match is
                                    // collected here even if its own BilagsNr differs from
                                    // WorkOrderNo. If it also equals WorkOrderNo, it appears twice
                                    // in TMP and its lines are queried at both levels.
                                    var ChildItem = (from c in _WorkOrder_HeaderList_FixedLoad
                                                     where c.ParentId == Item.Id
                                                     select c).ToList();

                                    // Children go into TMP right after the headers already
                                    // gathered. Their BilagsNr values later widen the invoice and
                                    // work-hour queries.
                                    _WorkOrder_HeaderList_TMP.AddRange(ChildItem);
                                    // Child Ids feed the level-1 line loop.
                                    SubWoLinesIdList.AddRange(ChildItem.Select(p => new Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = p.Id }).ToList());

                                    if (ChildItem.Count != 0)
                                    {
                                        // SubItemList is set only when children exist, so a header
                                        // without children keeps its earlier value rather than
                                        // getting an empty list.
                                        Item.SubItemList = ChildItem;

                                        // Grandchildren are searched only under children found in
                                        // this pass. Headers three or more levels below a match
                                        // are never reached.
                                        foreach (var sb in ChildItem)
                                        {
                                            // Same ParentId match as one level up, now against the
                                            // child's Id.
                                            var ParentItemChild = (from c in _WorkOrder_HeaderList_FixedLoad
                                                                   where c.ParentId == sb.Id
                                                                   select c).ToList();

                                            // Grandchildren are added to TMP directly after the
                                            // children of the same top-level header, so the header
                                            // table keeps its per-branch order.
                                            _WorkOrder_HeaderList_TMP.AddRange(ParentItemChild);
                                            // Grandchild Ids feed the level-2 line loop.
                                            SubSubWoLinesIdList.AddRange(ParentItemChild.Select(p => new Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = p.Id }).ToList());

                                            // As for children, SubItemList is left unchanged when
                                            // no grandchildren are found.
                                            if (ParentItemChild.Count != 0)
                                                sb.SubItemList = ParentItemChild;
                                        }
                                    }
                                }
                            }
                        }

                        //(ReportWorkOrderDetails.WoLines)
                        SalesLineTypes SalesLineTypesType = SalesLineTypes._0;
                        // Enum values as Id and Description pairs. They turn each line's LinieType
                        // code into text in memory, and an unmatched code gives an empty string.
                        List<EnumValueClass> LineTypesList = SystemEnums.EnumToList(SalesLineTypesType.GetType());

                        LagerVareTyper ProductTypesType = LagerVareTyper._0;
                        // The same lookup for Varetype. A null Varetype is compared as null, so it
                        // matches no entry and gives an empty text.
                        List<EnumValueClass> ProductTypesList = SystemEnums.EnumToList(ProductTypesType.GetType());

                        // Lines from all three depths end up in this single list, level 0 first,
                        // then 1, then 2. It becomes the OpgaveLinjer table.
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLines> WoLinesList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLines>();
                        // woLinesList, with a lower-case w, is a different list from WoLinesList
                        // above. It holds only line Ids, not whole lines.
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId> woLinesList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId> WoLinesList1 = new List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();
                        List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId> WoLinesList2 = new List<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>();

                        // Invoices and work hours are matched on the BilagsNr of every collected
                        // header, across all levels, while lines are matched on header Id.
                        List<int> AllWoHeaderNo = (from s in _WorkOrder_HeaderList_TMP select s.BilagsNr).ToList();

                        //(ReportWorkOrderDetails.WoInvoice)
                        WorkOrderInvoiceType WorkOrderInvoiceType_ = WorkOrderInvoiceType._0;
                        // The invoice_type codes are translated to descriptions through this list.
                        // Unknown codes give an empty string.
                        List<EnumValueClass> WoInvoiceTypesList = SystemEnums.EnumToList(WorkOrderInvoiceType_.GetType());

                        // If the invoice query throws, this empty list is what gets registered, so
                        // the report still gets a Faktura table with no rows.
                        List<Utilities.Enities.ReportWorkOrderDetails.WoInvoice> WoInvoiceList = new List<Utilities.Enities.ReportWorkOrderDetails.WoInvoice>();

                        //(ReportWorkOrderDetails.WoEmployeeWorkHours)
                        List<Utilities.Enities.ReportWorkOrderDetails.WoEmployeeWorkHours> WoEmployeeWorkHoursList = new List<Utilities.Enities.ReportWorkOrderDetails.WoEmployeeWorkHours>();

                        // The start bound is inclusive at midnight of PeriodStart's day. Example:
                        // PeriodStart 09:15 on the 3rd gives 00:00 on the 3rd. If PeriodStart
                        // falls after PeriodEnd, no line, invoice or work hour can match.
                        DateTime DDbCallPeriodSTart = PeriodStart.Date;
                        // End bound is the day after PeriodEnd at midnight, used exclusively
                        // below, so every time on PeriodEnd itself is included. Example: PeriodEnd
                        // 14:30 on the 10th gives a cutoff of 00:00 on the 11th.
                        DateTime DDbCallPeriodEnd = PeriodEnd.AddDays(1).Date;

                        // All queries below share this one context, which is disposed at the end
                        // of the block. Each query is run with ToList, so the mapping that follows
                        // runs in memory and the enum and employee lookups are never sent to the
                        // database.
                        using (var ef = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // One query per header Id. The Level value (0, 1 or 2) tells the
                            // layout how deep the line's header sits.
                            foreach (var Item in WoLinesIdList)
                            {
                                // The list is reset for every header. If a query or its mapping
                                // throws, the empty catch leaves this list empty, and the loop
                                // goes on to the next header without any message.
                                List<Utilities.Enities.ReportWorkOrderDetails.WoLines> TmpWoLinesList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLines>();

                                try
                                {
                                    // Lines with a null LeveringsDato fail the date test and are
                                    // never included.
                                    var TmpWoLines = ef.OPGLIN_TMP
                                        .Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id && (w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd))
                                        .ToList();

                                    // Costs split Ialt by calculated_work_hours_pct. Example: Ialt
                                    // 1000 at 25 gives ServiceCost 250 and MaterialCost 750. A
                                    // null percentage gives 0 for both costs and 0 for the
                                    // percentage. An explicit 0 gives ServiceCost 0 and
                                    // MaterialCost equal to Ialt.
                                    TmpWoLinesList = (from p in TmpWoLines
                                                      select new Utilities.Enities.ReportWorkOrderDetails.WoLines
                                                      {
                                                          #region #generic baselines#
                                                          // Level is the only field that differs between this
                                                          // mapping and the two that follow. A change to any
                                                          // other field has to be made in all three places.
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
                                                          Varetype = p.Varetype.GetValueOrDefault(),
                                                          VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                                                          #endregion

                                                          calculated_work_hours_pct = p.calculated_work_hours_pct.GetValueOrDefault(0.00M), //0; 25; 50; 75; 100
                                                          ServiceCost = p.calculated_work_hours_pct == null ? 0.00M : (p.Ialt * (decimal)p.calculated_work_hours_pct / 100), //ServiceCost
                                                          MaterialCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * ((100M - (decimal)p.calculated_work_hours_pct) / 100M), //MaterialCost
                                                      }).ToList();
                                }
                                catch (Exception e) { }

                                // Lines are added even when empty, so a header without dated lines
                                // adds nothing here.
                                WoLinesList.AddRange(TmpWoLinesList);
                                // Only level-0 line Ids are kept here. This list is the one
                                // registered as ParentLinesIdList.
                                woLinesList.AddRange(TmpWoLinesList.Select(p => new Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = p.Id }).ToList());
                            }

                            // Lines of first-level sub-orders are selected with the same company
                            // and date window as the top level.
                            foreach (var Item in SubWoLinesIdList)
                            {
                                // Reset for each child header, with the same silent handling of
                                // failures as the level-0 loop.
                                List<Utilities.Enities.ReportWorkOrderDetails.WoLines> TmpWoLinesList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLines>();

                                try
                                {
                                    // This is the same filter as the level-0 query, so the two
                                    // differ only in which header Ids they receive.
                                    var TmpWoLines = ef.OPGLIN_TMP
                                        .Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id && (w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd))
                                        .ToList();

                                    TmpWoLinesList = (from p in TmpWoLines
                                                      select new Utilities.Enities.ReportWorkOrderDetails.WoLines
                                                      {
                                                          #region #generic baselines#
                                                          // Level 1 marks lines belonging to a child header.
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
                                                          Varetype = p.Varetype.GetValueOrDefault(),
                                                          VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                                                          #endregion

                                                          calculated_work_hours_pct = p.calculated_work_hours_pct.GetValueOrDefault(0.00M), //0; 25; 50; 75; 100
                                                          ServiceCost = p.calculated_work_hours_pct == null ? 0.00M : (p.Ialt * (decimal)p.calculated_work_hours_pct / 100), //ServiceCost
                                                          MaterialCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * ((100M - (decimal)p.calculated_work_hours_pct) / 100M), //MaterialCost
                                                      }).ToList();
                                }
                                catch (Exception e) { }

                                // Level-1 lines join the shared list after all level-0 lines.
                                WoLinesList.AddRange(TmpWoLinesList);
                                // Level-1 and level-2 Id lists are collected but never registered
                                // with the report.
                                WoLinesList1.AddRange(TmpWoLinesList.Select(p => new Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = p.Id }).ToList());
                            }

                            // Lines of second-level sub-orders, collected in the same way.
                            foreach (var Item in SubSubWoLinesIdList)
                            {
                                // Reset for each grandchild header, with failures swallowed.
                                List<Utilities.Enities.ReportWorkOrderDetails.WoLines> TmpWoLinesList = new List<Utilities.Enities.ReportWorkOrderDetails.WoLines>();

                                try
                                {
                                    // This query uses the same company and date filter as the two
                                    // loops above.
                                    var TmpWoLines = ef.OPGLIN_TMP
                                        .Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == Item.Id && (w.LeveringsDato >= DDbCallPeriodSTart && w.LeveringsDato < DDbCallPeriodEnd))
                                        .ToList();

                                    TmpWoLinesList = (from p in TmpWoLines
                                                      select new Utilities.Enities.ReportWorkOrderDetails.WoLines
                                                      {
                                                          #region #generic baselines#
                                                          // Level 2 marks lines belonging to a grandchild
                                                          // header.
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
                                                          Varetype = p.Varetype.GetValueOrDefault(),
                                                          VaretypeTxt = ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype) != null ? ProductTypesList.FirstOrDefault(w => w.Id == p.Varetype).Description : "",
                                                          #endregion

                                                          calculated_work_hours_pct = p.calculated_work_hours_pct.GetValueOrDefault(0.00M), //0; 25; 50; 75; 100
                                                          ServiceCost = p.calculated_work_hours_pct == null ? 0.00M : (p.Ialt * (decimal)p.calculated_work_hours_pct / 100), //ServiceCost
                                                          MaterialCost = p.calculated_work_hours_pct == null ? 0.00M : p.Ialt * ((100M - (decimal)p.calculated_work_hours_pct) / 100M), //MaterialCost
                                                      }).ToList();
                                }
                                catch (Exception e) { }

                                // Level-2 lines come last in the shared list.
                                WoLinesList.AddRange(TmpWoLinesList);
                                // The Ids collected here are kept in WoLinesList2.
                                WoLinesList2.AddRange(TmpWoLinesList.Select(p => new Utilities.Enities.ReportWorkOrderDetails.WoLinesId { Id = p.Id }).ToList());
                            }

                            // Invoices and work hours are queried once for all collected BilagsNr
                            // values, not once per header. A failure in one of them leaves only
                            // that list empty.
                            try
                            {
                                // The BilagsNr null test comes before Contains, so the fallback 0
                                // can never match a missing number.
                                var TmpWoInvoices = ef.OPGInvoice
                                    .Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr != null && AllWoHeaderNo.Contains(w.BilagsNr ?? 0) && (w.invDate >= DDbCallPeriodSTart && w.invDate < DDbCallPeriodEnd))
                                    .ToList();
                                // Null amounts become 0.00, and a null Company falls back to the
                                // active company. A null invDate cannot occur here, because the
                                // date filter has already excluded it.
                                WoInvoiceList = (from p in TmpWoInvoices
                                                 select new Utilities.Enities.ReportWorkOrderDetails.WoInvoice
                                                 {
                                                     // Each invoice row keeps its own id. Repeated
                                                     // BilagsNr values in AllWoHeaderNo do not duplicate
                                                     // invoices, because Contains only tests membership.
                                                     id = p.id,
                                                     Company = p.Company ?? GlobalVar.ActiveId,
                                                     BilagsNr = p.BilagsNr.GetValueOrDefault(),
                                                     invSubtotal = p.invSubtotal.GetValueOrDefault(0.00M),
                                                     invIalt = p.invIalt.GetValueOrDefault(0.00M),
                                                     intMoms = p.intMoms.GetValueOrDefault(0.00M),
                                                     invBilagNr = p.invBilagNr.GetValueOrDefault(),
                                                     invDate = p.invDate.GetValueOrDefault(),
                                                     invoice_type = p.invoice_type.GetValueOrDefault(),
                                                     invoice_typeTxt = WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type) != null ? WoInvoiceTypesList.FirstOrDefault(w => w.Id == p.invoice_type).Description : "",
                                                 }).ToList();
                            }
                            catch (Exception e) { }

                            //(ReportWorkOrderDetails.WoEmployeeWorkHours)
                            try
                            {
                                // Time-entry types of the active company only. They supply
                                // time_entry_types_name, which is empty when no id matches.
                                List<Utilities.EF.TimeEntryTypes> TimeEntryTypeList = new List<Utilities.EF.TimeEntryTypes>();
                                TimeEntryTypeList = ef.TimeEntryTypes
                                    .Where(w => w.Company == GlobalVar.ActiveId)
                                    .ToList();

                                List<Utilities.EF.MedarbTimeEntryTypes> MedarbTimeEntryTypeList = new List<Utilities.EF.MedarbTimeEntryTypes>();
                                MedarbTimeEntryTypeList = ef.MedarbTimeEntryTypes
                                    .Where(w => w.company == GlobalVar.ActiveId)
                                    .ToList();

                                // The employee list comes from the in-memory lists, not from this
                                // context.
                                List<Utilities.EF.Medarbejder> EmployeeList = new List<Utilities.EF.Medarbejder>();
                                // Employee names come from the in-memory list. If the Id is
                                // unknown, the name is an empty string.
                                EmployeeList = InMemoryLists.Employees();

                                // Work hours are filtered on start_datetime. A null start is never
                                // included.
                                var TmpWorkTasks = ef.Work_task_lines_Temp
                                    .Where(w => w.Company == GlobalVar.ActiveId && w.work_order_id != null && AllWoHeaderNo.Contains(w.work_order_id ?? 0) && (w.start_datetime >= DDbCallPeriodSTart && w.start_datetime < DDbCallPeriodEnd))
                                    .ToList();

                                // Mapped in memory. A null employee_id or time_entry_types_id is
                                // compared as null, matches nothing and gives an empty name, while
                                // the stored id becomes 0.
                                WoEmployeeWorkHoursList = (from p in TmpWorkTasks
                                                           select new Utilities.Enities.ReportWorkOrderDetails.WoEmployeeWorkHours
                                                           {
                                                               // quantityTimespan is copied as it is, while the
                                                               // other nullable quantities default to 0.00.
                                                               Id = p.Id,
                                                               Company = p.Company ?? GlobalVar.ActiveId,
                                                               employee_id = p.employee_id.GetValueOrDefault(),
                                                               employee_name = EmployeeList.FirstOrDefault(w => w.Id == p.employee_id) != null ? EmployeeList.FirstOrDefault(w => w.Id == p.employee_id).Name : "",
                                                               work_order_id = p.work_order_id.GetValueOrDefault(),
                                                               start_datetime = p.start_datetime.GetValueOrDefault(),
                                                               quantity = p.quantity.GetValueOrDefault(0.00M),
                                                               quantityReal = p.quantityReal.GetValueOrDefault(0.00M),
                                                               quantityTimespan = p.quantityTimespan,
                                                               time_entry_types_id = p.time_entry_types_id.GetValueOrDefault(),
                                                               time_entry_types_name = TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id) != null ? TimeEntryTypeList.FirstOrDefault(w => w.id == p.time_entry_types_id).name : "",
                                                           }).ToList();
                            }
                            catch (Exception e) { }
                        }

                        //Debitorer
                        List<Utilities.EF.Debitor> WorkOrderDebitorList = Functions.InMemoryLists.Customers(false);

                        //Løn
                        DataTable Resourcedt = db_employees_func.get_employee_by_id(GlobalVar._CurrentMedarbejderId, conn.da);

                        //firma
                        List<Utilities.EF.FIRMINFO> WorkOrder_FirmaOplysningerList = new List<Utilities.EF.FIRMINFO>();
                        // Company info is a single object, wrapped in a one-item list so that it
                        // can be converted to a DataTable like the other sources.
                        WorkOrder_FirmaOplysningerList.Add(InMemoryLists.CompanyInfo());


                        // The layout must be loaded before RegisterData and GetDataSource.
                        // Otherwise the names registered below have nothing to bind to.
                        ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                        //firma
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.EF.FIRMINFO>(WorkOrder_FirmaOplysningerList), "Firmaoplysninger");

                        //debitorer
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.EF.Debitor>(WorkOrderDebitorList, "Debitor"), "Debitor");
                        //Lookups end

                        //Opgaveoverskrift
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>(_WorkOrder_HeaderList_TMP, "OPGHVD_TMP"), "Opgaver");

                        //Opgavelinjer
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.Enities.ReportWorkOrderDetails.WoLines>(WoLinesList, "OPGLIN_TMP"), "OpgaveLinjer");

                        //Faktura
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.Enities.ReportWorkOrderDetails.WoInvoice>(WoInvoiceList, "OPGInvoice"), "Faktura");

                        //Arbejdstimer
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.Enities.ReportWorkOrderDetails.WoEmployeeWorkHours>(WoEmployeeWorkHoursList, "Work_task_lines_Temp"), "Arbejdstimer");

                        // Only level-0 line Ids are registered here, under the name the layout
                        // looks up. The converter is given a table name that matches the
                        // registered name.
                        report.RegisterData(ListConverter.ListConverter_ToDataTable<Utilities.Enities.ReportWorkOrderDetails.WoLinesId>(woLinesList, "ParentLinesIdList"), "ParentLinesIdList");
                        //Choice end

                        //Enable tables and set parameters
                        report.GetDataSource("Firmaoplysninger").Enabled = true;

                        // Every registered source is switched on explicitly. Each name here must
                        // match one passed to RegisterData above.
                        report.GetDataSource("Debitor").Enabled = true;

                        // Header, line, invoice, work-hour and Id tables are enabled under the
                        // same names used when they were registered.
                        report.GetDataSource("Opgaver").Enabled = true;
                        report.GetDataSource("OpgaveLinjer").Enabled = true;
                        report.GetDataSource("Faktura").Enabled = true;
                        report.GetDataSource("Arbejdstimer").Enabled = true;
                        report.GetDataSource("ParentLinesIdList").Enabled = true;

                        // Dates are passed as short-date strings in the current culture, not as
                        // DateTime values.
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // The original PeriodStart and PeriodEnd are shown, not the widened query
                        // bounds. The report therefore displays the caller's dates while covering
                        // whole days.
                        report.SetParameterValue("PeriodStart", PeriodStart.ToShortDateString());
                        report.SetParameterValue("PeriodEnd", PeriodEnd.ToShortDateString());
                        // The current user and the connection string are exposed to the layout as
                        // parameters.
                        report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                        //Udford designer.RefreshLayout();
                        designer.RefreshLayout();

                        // The copy count applies to printing only. Other output types ignore it.
                        report.PrintSettings.Copies = numberofcopies;

                        // Output settings are built only inside this test. If it fails, no output
                        // is produced and the method still returns true.
                        if (report != null)
                        {
                            // The order number becomes the file name identification for file
                            // outputs.
                            ReportOutputClass.OutputSettings SetReportOutput = new ReportOutputClass.OutputSettings
                            {
                                ThisReport = report,
                                OutputType = _OutPutType,
                                ReportDetail = RepDetail,
                                FileName_identification = WorkOrderNo.ToString(),
                                ShowMessageBox = _show_message_box
                            };

                            // The result of the output call is not checked. Once it returns, the
                            // method reports success.
                            ReportFunctions.OutPutReport_Mdi(SetReportOutput);
                        }

                        // The wait form stays open until output has been handed off, and is closed
                        // and disposed before the success return.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        return true;
                    }
                    else
                    { _runWaitForm.CloseWaitForm(200); _runWaitForm.Dispose(); return false; }
                }
                catch (Exception print_error)
                {
                    // A failure before the wait form was made finds none, or an earlier disposed one.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        // Closing and disposing here keeps the wait form from staying on screen
                        // after a failure.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }

                    // The error text is shown whatever the value of _show_message_box.
                    LandaroMessageBox.Show("Fejl: " + print_error.Message);

                    // The timestamp has slashes and spaces replaced and colons removed so it fits
                    // in the log identifier.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", print_error, "");
                    // The log entry gets the fixed location label, and the caller only sees false.
                    // The exception is not rethrown.
                    return false;
                }
            }
        }
    }
}
