/*
 * Loads sales order header rows for the active company, taken from `GlobalVar.ActiveId`, into
 * `SalesOrder_HeaderList` objects, replacing null columns with defaults such as 0, false, a
 * default `DateTime` or an empty `Guid`. `IsBooked` chooses the source table. Booked rows from
 * `FAKHVD` are narrowed to a document-date range inside the database query. Rows from `FAKHVD_TMP`
 * are loaded in full for the company and then narrowed in memory by their archived flag. Each call
 * opens its own context and disposes it before returning, and the result depends on
 * `GlobalVar.ActiveId` being set before the call.
 */
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Landaro.Utilities.Enities
{
    public partial class SalesOrderEnities
    {

        /// <summary>
        /// `IsBooked` picks the table, and `IsArchive` is read only when `IsBooked` is false.
        /// `StartDate` is inclusive and `EndDateAddDay` is exclusive, and both are read only when
        /// `IsBooked` is true. To get one whole day D, a caller passes D at midnight and D plus one
        /// day at midnight, so a row stamped 23:59 on D is kept and one stamped midnight of the
        /// next day is not.
        /// </summary>
        public static List<SalesOrderEnities.SalesOrder_HeaderList> BuildSalesOrder_HeaderList(bool IsBooked, bool IsArchive, DateTime StartDate, DateTime EndDateAddDay)
        {
            // Starts as an empty list, so an unmatched company returns an empty list rather than
            // null.
            List<SalesOrder_HeaderList> l_header = new List<SalesOrder_HeaderList>();
            // The connection string comes from `EF_Tools.ChangeConnStr` for the named entry, so
            // the database used is whatever that call returns. Every `ToList` must stay inside
            // this using block, because LINQ to Entities queries run lazily, and enumerating one
            // after the context is disposed fails.
            using (LandaroSalesOrdersEntities context = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {

                // Booked and unbooked orders live in separate tables with almost the same columns.
                // Each branch therefore repeats the same projection, and a column added to one
                // mapping usually has to be added to the other.
                if (IsBooked)
                {
                    // Any exception from the query is passed on to the caller.
                    try
                    {
                        // The company filter runs on the raw entity before the projection. The
                        // date `Where` comes after `Select` but before `ToList`, so it is still
                        // translated into SQL and tested against the defaulted `BilagsDato`. A row
                        // with a null document date becomes the default `DateTime` (year 1), so it
                        // is dropped unless `StartDate` is that minimum value. This mapping leaves
                        // `Locked` and `LockedBy` unassigned and turns a null `doc_folder_path`
                        // into an empty string.
                        l_header = context.FAKHVD.Where(w => w.Company == GlobalVar.ActiveId).Select(p => new SalesOrder_HeaderList
                        {
                            id = p.id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            OrdreStatus = p.OrdreStatus,
                            OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                            OrdreReference = p.OrdreReference,
                            order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                            BilagsDato = (p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato),
                            ForfaldsDato = (p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato),
                            LeveringsDato = (p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato),
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            FakKundeAtt = p.FakKundeAtt,
                            FakKundeAdr1 = p.FakKundeAdr1,
                            FakKundeAdr2 = p.FakKundeAdr2,
                            FakKundePostNr = p.FakKundePostNr,
                            FakKundeBy = p.FakKundeBy,
                            FakKundeGruppe = p.FakKundeGruppe ?? (short)0,
                            FakKundeLand = p.FakKundeLand,
                            Subtotal = (p.Subtotal == null ? 0 : (decimal)p.Subtotal),
                            BundRabatPct = (p.BundRabatPct == null ? 0 : (decimal)p.BundRabatPct),
                            Fragt = (p.Fragt == null ? 0 : (decimal)p.Fragt),
                            excise_tax_hvd = (p.excise_tax_hvd == null ? 0 : (decimal)p.excise_tax_hvd),
                            Momspligtigt = (p.Momspligtigt == null ? 0 : (decimal)p.Momspligtigt),
                            MomsPct = (p.MomsPct == null ? 0 : (decimal)p.MomsPct),
                            Moms = (p.Moms == null ? 0 : (decimal)p.Moms),
                            Ialt = (p.Ialt == null ? 0 : (decimal)p.Ialt),
                            KontantRabat = (p.KontantRabat == null ? 0 : (decimal)p.KontantRabat),
                            Alfa1 = p.Alfa1,
                            Alfa2 = p.Alfa2,
                            Alfa3 = p.Alfa3,
                            Alfa4 = p.Alfa4,
                            Alfa5 = p.Alfa5,
                            PDFEmail = p.PDFEmail,
                            KundeReference = p.KundeReference,
                            Valuta = p.Valuta,
                            Kurs = (p.Kurs == null ? 0 : (decimal)p.Kurs),
                            CreatedFrom = (p.CreatedFrom == null ? 0 : (int)p.CreatedFrom),
                            c_by = (p.c_by == null ? 0 : (int)p.c_by),
                            c_date = (p.c_date == null ? new DateTime() : (DateTime)p.c_date),
                            m_by = (p.m_by == null ? 0 : (int)p.m_by),
                            m_date = (p.m_date == null ? new DateTime() : (DateTime)p.m_date),
                            EANNr = p.EANNr,
                            EANKontakt = p.EANKontakt,
                            LevKundeNavn = p.LevKundeNavn,
                            LevKundeAdr1 = p.LevKundeAdr1,
                            WoDescription = p.WoDescription,
                            WoInternalText = p.WoInternalText,
                            WoSolution = p.WoSolution,
                            ProFormaNo = (p.ProFormaNo == null ? 0 : (int)p.ProFormaNo),
                            hvd_id = (p.ProFormaNo == null ? 0 : (int)p.ProFormaNo),
                            hvd_id_tmp = (p.ProFormaNo == null ? 0 : (int)p.ProFormaNo),
                            department = (p.department == null ? 0 : (int)p.department),
                            sales_person = (p.sales_person == null ? 0 : (int)p.sales_person),
                            TaskType = (p.TaskType == null ? 0 : (int)p.TaskType),
                            tax_code = (p.tax_code == null ? 0 : (int)p.tax_code),
                            ProjNr = (p.ProjNr == null ? 0 : (int)p.ProjNr),
                            Dim = p.Dim,
                            NetWeight = (p.NetWeight == null ? 0 : (decimal)p.NetWeight),
                            GrossWeight = (p.GrossWeight == null ? 0 : (decimal)p.GrossWeight),
                            doc_folder_path = p.doc_folder_path ?? "",
                            link_id = p.link_id == null ?new Guid() : (Guid)p.link_id,
                            standing_invoice = (p.standing_invoice == null ? false : (bool)p.standing_invoice),
                            archived = (p.archived == null ? false : (bool)p.archived),
                            second_wo_no = p.second_wo_no,
                            follow_up_date = (p.follow_up_date == null ? new DateTime() : (DateTime)p.follow_up_date),
                            FakKundeNr_02 = p.FakKundeNr_02,
                            LevKundeEANNr = p.LevKundeEANNr,
                        })
                        .Where(w => w.BilagsDato >= StartDate && w.BilagsDato < EndDateAddDay)
                        .ToList();
                    }
                    catch (Exception ex)
                    {
                        // A bare `throw` rethrows the original exception with its stack trace
                        // intact. As it leaves, the using block still disposes the context.
                        throw;
                    }

                }
                else
                {
                    // Same error handling as the booked branch: any failure is passed on to the caller.
                    try
                    {

                        // Unlike the booked mapping, this one fills `Locked` (null becomes false)
                        // and `LockedBy`, reads `hvd_id` and `hvd_id_tmp` from their own columns,
                        // and copies `doc_folder_path` as is, so it can be null. `ToList` here
                        // pulls every row for the company from the database; `StartDate` and
                        // `EndDateAddDay` play no part in this branch.
                        l_header = context.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).Select(p => new SalesOrder_HeaderList
                        {
                            id = p.id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            OrdreStatus = p.OrdreStatus,
                            OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                            OrdreReference = p.OrdreReference,
                            order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                            Locked = (p.Locked == null ? false : (bool)p.Locked),
                            LockedBy = p.LockedBy,
                            BilagsDato = (p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato),
                            ForfaldsDato = (p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato),
                            LeveringsDato = (p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato),
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            FakKundeAtt = p.FakKundeAtt,
                            FakKundeAdr1 = p.FakKundeAdr1,
                            FakKundeAdr2 = p.FakKundeAdr2,
                            FakKundePostNr = p.FakKundePostNr,
                            FakKundeBy = p.FakKundeBy,
                            FakKundeGruppe = p.FakKundeGruppe ?? (short)0,
                            FakKundeLand = p.FakKundeLand,
                            Subtotal = (p.Subtotal == null ? 0 : (decimal)p.Subtotal),
                            BundRabatPct = (p.BundRabatPct == null ? 0 : (decimal)p.BundRabatPct),
                            Fragt = (p.Fragt == null ? 0 : (decimal)p.Fragt),
                            excise_tax_hvd = (p.excise_tax_hvd == null ? 0 : (decimal)p.excise_tax_hvd),
                            Momspligtigt = (p.Momspligtigt == null ? 0 : (decimal)p.Momspligtigt),
                            MomsPct = (p.MomsPct == null ? 0 : (decimal)p.MomsPct),
                            Moms = (p.Moms == null ? 0 : (decimal)p.Moms),
                            Ialt = (p.Ialt == null ? 0 : (decimal)p.Ialt),
                            KontantRabat = (p.KontantRabat == null ? 0 : (decimal)p.KontantRabat),
                            Alfa1 = p.Alfa1,
                            Alfa2 = p.Alfa2,
                            Alfa3 = p.Alfa3,
                            Alfa4 = p.Alfa4,
                            Alfa5 = p.Alfa5,
                            PDFEmail = p.PDFEmail,
                            KundeReference = p.KundeReference,
                            Valuta = p.Valuta,
                            Kurs = (p.Kurs == null ? 0 : (decimal)p.Kurs),
                            CreatedFrom = (p.CreatedFrom == null ? 0 : (int)p.CreatedFrom),
                            c_by = (p.c_by == null ? 0 : (int)p.c_by),
                            c_date = (p.c_date == null ? new DateTime() : (DateTime)p.c_date),
                            m_by = (p.m_by == null ? 0 : (int)p.m_by),
                            m_date = (p.m_date == null ? new DateTime() : (DateTime)p.m_date),
                            EANNr = p.EANNr,
                            EANKontakt = p.EANKontakt,
                            LevKundeNavn = p.LevKundeNavn,
                            LevKundeAdr1 = p.LevKundeAdr1,
                            WoDescription = p.WoDescription,
                            WoInternalText = p.WoInternalText,
                            WoSolution = p.WoSolution,
                            ProFormaNo = (p.ProFormaNo == null ? 0 : (int)p.ProFormaNo),
                            hvd_id = (p.hvd_id == null ? 0 : (int)p.hvd_id),
                            hvd_id_tmp = (p.hvd_id_tmp == null ? 0 : (int)p.hvd_id_tmp),
                            department = (p.department == null ? 0 : (int)p.department),
                            sales_person = (p.sales_person == null ? 0 : (int)p.sales_person),
                            TaskType = (p.TaskType == null ? 0 : (int)p.TaskType),
                            tax_code = (p.tax_code == null ? 0 : (int)p.tax_code),
                            ProjNr = (p.ProjNr == null ? 0 : (int)p.ProjNr),
                            Dim = p.Dim,
                            NetWeight = (p.NetWeight == null ? 0 : (decimal)p.NetWeight),
                            GrossWeight = (p.GrossWeight == null ? 0 : (decimal)p.GrossWeight),
                            doc_folder_path = p.doc_folder_path,
                            link_id = p.link_id == null ? new Guid() : (Guid)p.link_id,
                            standing_invoice = (p.standing_invoice == null ? false : (bool)p.standing_invoice),
                            archived = (p.archived == null ? false : (bool)p.archived),
                            second_wo_no = p.second_wo_no,
                            follow_up_date = (p.follow_up_date == null ? new DateTime() : (DateTime)p.follow_up_date),
                            FakKundeNr_02 = p.FakKundeNr_02,
                            LevKundeEANNr = p.LevKundeEANNr,
                        })
                        .ToList();

                        // This filter runs in memory over the list already loaded, and each
                        // assignment builds a new list. Because the projection mapped a null
                        // `archived` to false, null rows count as not archived. For example, rows
                        // flagged true, false and null give one result when `IsArchive` is true
                        // and two when it is false.
                        if (IsArchive)
                            l_header = l_header.Where(w => w.archived).ToList();
                        else
                            l_header = l_header.Where(w => w.archived != true).ToList();
                    }
                    catch (Exception ex)
                    {
                        // The exception rethrown here can come from the database query or from the
                        // in-memory archive filter, and the context is disposed either way.
                        throw;
                    }

                }

            }
            // Returns an empty list, never null, when there are no matches.
            return l_header;
        }
    }
}
