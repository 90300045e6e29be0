/*
 * Lists the active company's sales documents that are marked payable at the point of sale, are not
 * yet marked paid there, and carry a non-zero total, returning them as SalesOrder_HeaderList rows.
 * Each call opens its own context, and the flag picks one of two tables. Each branch runs a single
 * filtered projection, which the database executes when ToList is reached. Nullable numeric, date,
 * Guid and flag columns become plain default values during the projection, while string columns
 * pass through unchanged. Nothing is kept between calls, and GlobalVar.ActiveId is the only
 * outside value the query reads.
 */
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Utilities.Enities
{
    public partial class SalesOrderEnities
    {
        /// <summary>
        /// Builds the header rows for documents the active company may settle at the point of sale.
        /// IsBooked picks the source: true reads FAKHVD, false reads FAKHVD_TMP. Both branches use
        /// the same filter and the same projection, so a change to one usually belongs in the
        /// other. The result is never null; a failure is passed on to the caller as an exception.
        /// </summary>
        public static List<SalesOrderEnities.SalesOrder_HeaderList> BuildSalesOrder_HeaderList_InvoicePayment(bool IsBooked)
        {
            // Start with an empty list. The catch blocks below rethrow, so a query that throws
            // reaches the caller as an exception, not as an empty result.
            var list = new List<SalesOrderEnities.SalesOrder_HeaderList>();

            // The context belongs to this call alone and is disposed when the using block ends,
            // including when an exception is rethrown out of it. Both queries call ToList inside
            // this block. Entity Framework throws if a query is enumerated after its context is
            // disposed, so materialization has to stay here rather than move after the block.
            using (var DB = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                // The two tables expose the same column names, which lets both branches share one
                // filter and one field mapping. Only the temporary-table branch fills Locked and
                // LockedBy.
                if (IsBooked)
                {
                    // Any exception from the query or the projection is rethrown here, so the caller
                    // can tell a failure apart from the case where nothing is payable.
                    try
                    {
                        // A row passes only when Company equals GlobalVar.ActiveId at the time the
                        // query runs and allow_paid_from_pos is true, so false or null rows drop
                        // out. paid_from_pos is tested with != true rather than == false; under C#
                        // null rules this also admits rows where it was never set. Ialt only has
                        // to differ from zero: a document totalling 0.00 is skipped, while one
                        // totalling -250.00 is listed. This projection sets neither Locked nor
                        // LockedBy, so booked rows keep whatever values SalesOrder_HeaderList
                        // gives those properties by default.
                        list = DB.FAKHVD.Where(w => w.Company == GlobalVar.ActiveId && w.allow_paid_from_pos == true && w.paid_from_pos != true && w.Ialt != 0.00m).Select(p => new SalesOrderEnities.SalesOrder_HeaderList
                        {
                            id = p.id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            OrdreStatus = p.OrdreStatus,
                            OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                            OrdreReference = p.OrdreReference,
                            order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                            BilagsDato = p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato,
                            ForfaldsDato = p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato,
                            LeveringsDato = p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato,
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            FakKundeAtt = p.FakKundeAtt,
                            FakKundeAdr1 = p.FakKundeAdr1,
                            FakKundeAdr2 = p.FakKundeAdr2,
                            FakKundePostNr = p.FakKundePostNr,
                            FakKundeBy = p.FakKundeBy,
                            FakKundeGruppe = p.FakKundeGruppe == null ? (Int16)0 : (Int16)p.FakKundeGruppe,
                            FakKundeLand = p.FakKundeLand,
                            Subtotal = p.Subtotal == null ? 0.00m : (decimal)p.Subtotal,
                            BundRabatPct = p.BundRabatPct == null ? 0.00m : (decimal)p.BundRabatPct,
                            Fragt = p.Fragt == null ? 0.00m : (decimal)p.Fragt,
                            excise_tax_hvd = p.excise_tax_hvd == null ? 0.00m : (decimal)p.excise_tax_hvd,
                            Momspligtigt = p.Momspligtigt == null ? 0.00m : (decimal)p.Momspligtigt,
                            MomsPct = p.MomsPct == null ? 0.00m : (decimal)p.MomsPct,
                            Moms = p.Moms == null ? 0.00m : (decimal)p.Moms,
                            Ialt = p.Ialt == null ? 0.00m : (decimal)p.Ialt,
                            KontantRabat = p.KontantRabat == null ? 0.00m : (decimal)p.KontantRabat,
                            Alfa1 = p.Alfa1,
                            Alfa2 = p.Alfa2,
                            Alfa3 = p.Alfa3,
                            Alfa4 = p.Alfa4,
                            Alfa5 = p.Alfa5,
                            PDFEmail = p.PDFEmail,
                            KundeReference = p.KundeReference,
                            Valuta = p.Valuta,
                            Kurs = p.Kurs == null ? 0.00m : (decimal)p.Kurs,
                            CreatedFrom = p.CreatedFrom == null ? 0 : (int)p.CreatedFrom,
                            c_by = p.c_by == null ? 0 : (int)p.c_by,
                            c_date = p.c_date == null ? new DateTime() : (DateTime)p.c_date,
                            m_by = p.m_by == null ? 0 : (int)p.m_by,
                            m_date = p.m_date == null ? new DateTime() : (DateTime)p.m_date,
                            EANNr = p.EANNr,
                            EANKontakt = p.EANKontakt,
                            LevKundeNavn = p.LevKundeNavn,
                            LevKundeAdr1 = p.LevKundeAdr1,
                            WoDescription = p.WoDescription,
                            WoInternalText = p.WoInternalText,
                            WoSolution = p.WoSolution,
                            ProFormaNo = p.ProFormaNo == null ? 0 : (int)p.ProFormaNo,
                            hvd_id = p.ProFormaNo == null ? 0 : (int)p.ProFormaNo,
                            hvd_id_tmp = p.ProFormaNo == null ? 0 : (int)p.ProFormaNo,
                            department = p.department == null ? 0 : (int)p.department,
                            sales_person = p.sales_person == null ? 0 : (int)p.sales_person,
                            TaskType = p.TaskType == null ? 0 : (int)p.TaskType,
                            tax_code = p.tax_code == null ? 0 : (int)p.tax_code,
                            ProjNr = p.ProjNr == null ? 0 : (int)p.ProjNr,
                            Dim = p.Dim,
                            NetWeight = p.NetWeight == null ? 0 : (decimal)p.NetWeight,
                            GrossWeight = p.GrossWeight == null ? 0 : (decimal)p.GrossWeight,
                            doc_folder_path = p.doc_folder_path,
                            link_id = p.link_id == null ? new Guid() : (Guid)p.link_id,
                            standing_invoice = p.standing_invoice == null ? false : (bool)p.standing_invoice,
                            archived = p.archived == null ? false : (bool)p.archived,
                            second_wo_no = p.second_wo_no,
                            follow_up_date = p.follow_up_date == null ? new DateTime() : (DateTime)p.follow_up_date,
                            FakKundeNr_02 = p.FakKundeNr_02,
                            LevKundeEANNr = p.LevKundeEANNr

                        }).ToList();
                    }
                    catch (Exception) { throw; }
                }
                else
                {
                    // The failure handling is the same as in the booked branch: an exception
                    // is rethrown to the caller.
                    try
                    {
                        // The projection matches the booked one. Each nullable value is replaced
                        // by a default: 0 or 0.00m for numbers, new DateTime() (DateTime.MinValue)
                        // for dates, new Guid() (Guid.Empty) for link_id, and false for flags. For
                        // example, a row with a null Kurs and a null BilagsDato reaches the caller
                        // with Kurs 0.00 and BilagsDato DateTime.MinValue, so a stored zero cannot
                        // be told apart from a missing value. ProFormaNo, hvd_id and hvd_id_tmp
                        // all take the same value, which is read from ProFormaNo.
                        list = DB.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.allow_paid_from_pos == true && w.paid_from_pos != true && w.Ialt != 0.00m).Select(p => new SalesOrderEnities.SalesOrder_HeaderList
                        {
                            id = p.id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            OrdreStatus = p.OrdreStatus,
                            OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                            OrdreReference = p.OrdreReference,
                            order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                            Locked = p.Locked == null ? false : (bool)p.Locked,
                            LockedBy = p.LockedBy,
                            BilagsDato = p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato,
                            ForfaldsDato = p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato,
                            LeveringsDato = p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato,
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            FakKundeAtt = p.FakKundeAtt,
                            FakKundeAdr1 = p.FakKundeAdr1,
                            FakKundeAdr2 = p.FakKundeAdr2,
                            FakKundePostNr = p.FakKundePostNr,
                            FakKundeBy = p.FakKundeBy,
                            FakKundeGruppe = p.FakKundeGruppe == null ? (Int16)0 : (Int16)p.FakKundeGruppe,
                            FakKundeLand = p.FakKundeLand,
                            Subtotal = p.Subtotal == null ? 0.00m : (decimal)p.Subtotal,
                            BundRabatPct = p.BundRabatPct == null ? 0.00m : (decimal)p.BundRabatPct,
                            Fragt = p.Fragt == null ? 0.00m : (decimal)p.Fragt,
                            excise_tax_hvd = p.excise_tax_hvd == null ? 0.00m : (decimal)p.excise_tax_hvd,
                            Momspligtigt = p.Momspligtigt == null ? 0.00m : (decimal)p.Momspligtigt,
                            MomsPct = p.MomsPct == null ? 0.00m : (decimal)p.MomsPct,
                            Moms = p.Moms == null ? 0.00m : (decimal)p.Moms,
                            Ialt = p.Ialt == null ? 0.00m : (decimal)p.Ialt,
                            KontantRabat = p.KontantRabat == null ? 0.00m : (decimal)p.KontantRabat,
                            Alfa1 = p.Alfa1,
                            Alfa2 = p.Alfa2,
                            Alfa3 = p.Alfa3,
                            Alfa4 = p.Alfa4,
                            Alfa5 = p.Alfa5,
                            PDFEmail = p.PDFEmail,
                            KundeReference = p.KundeReference,
                            Valuta = p.Valuta,
                            Kurs = p.Kurs == null ? 0.00m : (decimal)p.Kurs,
                            CreatedFrom = p.CreatedFrom == null ? 0 : (int)p.CreatedFrom,
                            c_by = p.c_by == null ? 0 : (int)p.c_by,
                            c_date = p.c_date == null ? new DateTime() : (DateTime)p.c_date,
                            m_by = p.m_by == null ? 0 : (int)p.m_by,
                            m_date = p.m_date == null ? new DateTime() : (DateTime)p.m_date,
                            EANNr = p.EANNr,
                            EANKontakt = p.EANKontakt,
                            LevKundeNavn = p.LevKundeNavn,
                            LevKundeAdr1 = p.LevKundeAdr1,
                            WoDescription = p.WoDescription,
                            WoInternalText = p.WoInternalText,
                            WoSolution = p.WoSolution,
                            ProFormaNo = p.ProFormaNo == null ? 0 : (int)p.ProFormaNo,
                            hvd_id = p.ProFormaNo == null ? 0 : (int)p.ProFormaNo,
                            hvd_id_tmp = p.ProFormaNo == null ? 0 : (int)p.ProFormaNo,
                            department = p.department == null ? 0 : (int)p.department,
                            sales_person = p.sales_person == null ? 0 : (int)p.sales_person,
                            TaskType = p.TaskType == null ? 0 : (int)p.TaskType,
                            tax_code = p.tax_code == null ? 0 : (int)p.tax_code,
                            ProjNr = p.ProjNr == null ? 0 : (int)p.ProjNr,
                            Dim = p.Dim,
                            NetWeight = p.NetWeight == null ? 0 : (decimal)p.NetWeight,
                            GrossWeight = p.GrossWeight == null ? 0 : (decimal)p.GrossWeight,
                            doc_folder_path = p.doc_folder_path,
                            link_id = p.link_id == null ? new Guid() : (Guid)p.link_id,
                            standing_invoice = p.standing_invoice == null ? false : (bool)p.standing_invoice,
                            archived = p.archived == null ? false : (bool)p.archived,
                            second_wo_no = p.second_wo_no,
                            follow_up_date = p.follow_up_date == null ? new DateTime() : (DateTime)p.follow_up_date,
                            FakKundeNr_02 = p.FakKundeNr_02,
                            LevKundeEANNr = p.LevKundeEANNr

                        }).ToList();
                    }
                    catch (Exception) { throw; }
                }
            }

            // When no row matches, the caller gets the empty list created at the start, not null.
            // When rows match, this is the list ToList produced, and it no longer depends on the
            // disposed context.
            return list;
        }
    }
}
