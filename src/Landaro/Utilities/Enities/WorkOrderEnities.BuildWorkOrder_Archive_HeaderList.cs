/*
 * Loads the OPGHVD header rows that belong to the active company and returns them as a list of
 * WorkOrder_HeaderList objects. The single static method opens its own
 * LandaroStdDirectoriesEntities context with a connection string from EF_Tools.ChangeConnStr. It
 * runs one query whose filter and projection are both sent to the database, then copies each
 * column into a flat object. Nullable numeric, flag, date and link_id columns are given a plain
 * default when null, while text columns pass through as they are. No state is kept between calls,
 * because each call creates and disposes its own context.
 */
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Utilities.Enities
{
    public partial class WorkOrderEnities
    {
        /// <summary>
        /// The method takes no arguments; the company filter reads GlobalVar.ActiveId when the
        /// query runs, so the result depends on whichever company is active at the moment of the
        /// call. There is one element per matching row, and they come in whatever order the
        /// database returns, since no OrderBy is applied.
        /// </summary>
        public static List<WorkOrder_HeaderList> BuildWorkOrder_Archive_HeaderList()
        {
            // The list starts empty so the method still returns a non-null list when no rows match
            // or when the query inside the try block does not complete.
            List<WorkOrder_HeaderList> HeaderDatas = new List<WorkOrder_HeaderList>();
            // The context name is passed to EF_Tools.ChangeConnStr, and whatever string comes back
            // is used as the connection string for the context below.
            var connString = Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities");
            // The using block disposes the context and its connection when control leaves it,
            // whether the query completes or throws.
            using (var ctx = new LandaroStdDirectoriesEntities(connString))
            {
                // Any exception raised while building or running the query is caught here and
                // discarded, which leaves HeaderDatas as the empty list created above.
                try
                {
                    // Where and Select form one LINQ to Entities query, so the company filter and
                    // the column list are translated to SQL and only the mapped columns are read.
                    // ToList runs it while the context is open, which matters because a deferred
                    // query would fail after the using block disposes the context. Each null check
                    // becomes part of the translated query and supplies false, 0, new DateTime()
                    // (the minimum date) or new Guid(). For example, a row with Kurs and
                    // BilagsDato both null yields Kurs 0 and the minimum date, which look the same
                    // as those values stored directly.
                    HeaderDatas = ctx.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId)
                                    .Select(p => new WorkOrder_HeaderList()
                                    {
                                        //Header
                                        Id = p.Id,
                                        Company = p.Company,
                                        BilagsType = p.BilagsType,
                                        BilagsNr = p.BilagsNr,

                                        //Header master
                                        Locked = (p.Locked == null ? false : (bool)p.Locked),
                                        LockedBy = p.LockedBy,
                                        BilagsDato = (p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato),
                                        ForfaldsDato = (p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato),
                                        LeveringsDato = (p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato),
                                        Levering = p.Levering,
                                        FakKundeNr = p.FakKundeNr,
                                        FakKundeNavn = p.FakKundeNavn,
                                        FakKundeAtt = p.FakKundeAtt,
                                        FakKundeAdr1 = p.FakKundeAdr1,
                                        FakKundeAdr2 = p.FakKundeAdr2,
                                        FakKundePostNr = p.FakKundePostNr,
                                        FakKundeBy = p.FakKundeBy,
                                        FakKundeTlf = p.FakKundeTlf,
                                        FakKundeMobil = p.FakKundeMobil,
                                        LevKundeNr = p.LevKundeNr,
                                        LevKundeNavn = p.LevKundeNavn,
                                        LevKundeAtt = p.LevKundeAtt,
                                        LevKundeAdr1 = p.LevKundeAdr1,
                                        LevKundeAdr2 = p.LevKundeAdr2,
                                        LevKundePostNr = p.LevKundePostNr,
                                        LevKundeBy = p.LevKundeBy,
                                        Valuta = p.Valuta,
                                        Kurs = (p.Kurs == null ? 0 : (decimal)p.Kurs),
                                        Subtotal = (p.Subtotal == null ? 0 : (decimal)p.Subtotal),
                                        BundRabatPct = (p.BundRabatPct == null ? 0 : (decimal)p.BundRabatPct),
                                        Alfa1 = p.Alfa1,
                                        Alfa2 = p.Alfa2,
                                        Alfa3 = p.Alfa3,
                                        Alfa4 = p.Alfa4,
                                        Alfa5 = p.Alfa5,
                                        PDFEmail = p.PDFEmail,
                                        EANNr = p.EANNr,
                                        EANKontakt = p.EANKontakt,
                                        KundeReference = p.KundeReference,
                                        OrdreReference = p.OrdreReference,
                                        OpgTitle = p.OpgTitle,
                                        OpgBeskrivelse = p.OpgBeskrivelse,
                                        OpgInternTxt = p.OpgInternTxt,
                                        OpgLoesning = p.OpgLoesning,
                                        OpgStatus = (p.OpgStatus == null ? 0 : (int)p.OpgStatus),
                                        OpgAnsvarlig = (p.OpgAnsvarlig == null ? 0 : (int)p.OpgAnsvarlig),
                                        OpgPlanStartDate = (p.OpgPlanStartDate == null ? new DateTime() : (DateTime)p.OpgPlanStartDate),
                                        OpgPlanSlutDate = (p.OpgPlanSlutDate == null ? new DateTime() : (DateTime)p.OpgPlanSlutDate),
                                        OpgCreatedDate = (p.OpgCreatedDate == null ? new DateTime() : (DateTime)p.OpgCreatedDate),
                                        ProjType = (p.ProjType == null ? 0 : (int)p.ProjType),
                                        proj_no = (p.proj_no == null ? 0 : (int)p.proj_no),
                                        sync_to_mobil = (p.sync_to_mobil == null ? false : (bool)p.sync_to_mobil),
                                        department = (p.department == null ? 0 : (int)p.department),
                                        sales_person = (p.sales_person == null ? 0 : (int)p.sales_person),
                                        ProFormaNo = (p.ProFormaNo == null ? 0 : (int)p.ProFormaNo),
                                        is_critical = (p.is_critical == null ? false : (bool)p.is_critical),
                                        ParentId = (p.ParentId == null ? 0 : (int)p.ParentId),
                                        ParentNo = (p.ParentNo == null ? 0 : (int)p.ParentNo),
                                        ParentHierarchy = p.ParentHierarchy,
                                        ChildrenLevelCount = (p.ChildrenLevelCount == null ? 0 : (int)p.ChildrenLevelCount),
                                        ChildDisplayNo = p.ChildDisplayNo,
                                        c_date = (p.c_date == null ? new DateTime() : (DateTime)p.c_date),
                                        c_by = (p.c_by == null ? 0 : (int)p.c_by),
                                        m_date = (p.m_date == null ? new DateTime() : (DateTime)p.m_date),
                                        m_by = (p.m_by == null ? 0 : (int)p.m_by),
                                        Momspligtigt = (p.Momspligtigt == null ? 0 : (decimal)p.Momspligtigt),
                                        Moms = (p.Moms == null ? 0 : (decimal)p.Moms),
                                        MomsPct = (p.MomsPct == null ? 0 : (decimal)p.MomsPct),
                                        Ialt = (p.Ialt == null ? 0 : (decimal)p.Ialt),
                                        SubtotalRest = (p.SubtotalRest == null ? 0 : (decimal)p.SubtotalRest),
                                        MomspligtigtRest = (p.MomspligtigtRest == null ? 0 : (decimal)p.MomspligtigtRest),
                                        MomsRest = (p.MomsRest == null ? 0 : (decimal)p.MomsRest),
                                        IaltRest = (p.IaltRest == null ? 0 : (decimal)p.IaltRest),
                                        time_entry_types_id = (p.time_entry_types_id == null ? 0 : (int)p.time_entry_types_id),
                                        BetalBetNr = (p.BetalBetNr == null ? 0 : (int)p.BetalBetNr),
                                        BetalBetTxt = p.BetalBetTxt,
                                        cost_price = (p.cost_price == null ? 0 : (decimal)p.cost_price),
                                        cost_price_rest = (p.cost_price_rest == null ? 0 : (decimal)p.cost_price_rest),
                                        list_price = (p.list_price == null ? 0 : (decimal)p.list_price),
                                        list_price_rest = (p.list_price_rest == null ? 0 : (decimal)p.list_price_rest),
                                        doc_folder_path = p.doc_folder_path,
                                        link_id = (p.link_id == null ? new Guid() : (Guid)p.link_id),
                                        hours_calculated = (p.hours_calculated == null ? 0 : (decimal)p.hours_calculated),
                                        hours_estimated = (p.hours_estimated == null ? 0 : (decimal)p.hours_estimated),
                                        hours_employee = (p.hours_employee == null ? 0 : (decimal)p.hours_employee),
                                        hours_extra_added = (p.hours_extra_added == null ? 0 : (decimal)p.hours_extra_added),
                                        second_wo_no = p.second_wo_no,
                                    })
                                    .ToList();
                }
                catch (Exception ex)
                {

                }
            }
            // Returns the list filled by the query, or the empty list from the start of the method
            // if no row matched the active company or the query threw.
            return HeaderDatas;
        }
    }
}
