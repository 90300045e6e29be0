/*
 * Loads sales order header rows for the company in GlobalVar.ActiveId and hands them back through
 * a ref list. When IsBooked is true it reads FAKHVD and keeps only rows whose document date falls
 * in a date window. Otherwise it reads FAKHVD_TMP and returns every row for the company. Both
 * branches copy each entity into a SalesOrder_HeaderList and replace nulls with defaults. Any
 * exception is swallowed, so the caller gets an empty list instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace Landaro.Utilities.Enities
{
	public partial class SalesOrderEnities
    {
        /// <summary>
        /// The caller's list is replaced, not appended to, so whatever it held before the call is
        /// dropped. StartDate is inclusive and EndDateAddDay is exclusive, so a row dated exactly
        /// at EndDateAddDay is left out. Both dates are used only when IsBooked is true.
        /// </summary>
        public static void BuildSalesOrder_HeaderList_IQueryable(ref List<SalesOrder_HeaderList> List, Landaro.Utilities.EF.LandaroSalesOrdersEntities DataContext, Boolean IsBooked, DateTime StartDate, DateTime EndDateAddDay)
        {
            // Starting with an empty list means a failed query still leaves a usable, non-null
            // list to hand back.
            List<SalesOrder_HeaderList> result = new List<SalesOrder_HeaderList>();

            // This choice picks both the source table and whether a date filter applies. The
            // unbooked branch ignores StartDate and EndDateAddDay entirely.
            if (IsBooked)
            {
                // The empty catch hides every failure, including connection and mapping errors.
                // The caller sees only an empty list and cannot tell it apart from a query that
                // found no rows.
                try
                {
					// The company filter runs before the projection and the date filter runs after
					// it, all on the same IQueryable, so ToList sends one combined query. Because
					// the date test uses the projected BilagsDato, a null date has already become
					// new DateTime(), which is DateTime.MinValue. Such rows are dropped unless
					// StartDate is DateTime.MinValue. The other nulls also get defaults: numbers
					// become 0, flags become false, link_id becomes Guid.Empty and dates become
					// DateTime.MinValue.
					result = DataContext.FAKHVD.Where(w => w.Company == GlobalVar.ActiveId).Select(p => new SalesOrder_HeaderList
					{
						id = p.id,
						Company = p.Company,
						BilagsType = p.BilagsType,
						BilagsNr = p.BilagsNr,
						OrdreStatus = p.OrdreStatus,
						OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
						OrdreReference = p.OrdreReference,
						order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
						BilagsDato = p.BilagsDato ?? new DateTime(),
						ForfaldsDato = p.ForfaldsDato ?? new DateTime(),
						LeveringsDato = p.LeveringsDato ?? new DateTime(),
						FakKundeNr = p.FakKundeNr,
						FakKundeNavn = p.FakKundeNavn,
						FakKundeAtt = p.FakKundeAtt,
						FakKundeAdr1 = p.FakKundeAdr1,
						FakKundeAdr2 = p.FakKundeAdr2,
						FakKundePostNr = p.FakKundePostNr,
						FakKundeBy = p.FakKundeBy,
						FakKundeGruppe = p.FakKundeGruppe ?? 0,
						FakKundeLand = p.FakKundeLand,
						Subtotal = p.Subtotal ?? 0,
						BundRabatPct = p.BundRabatPct ?? 0,
						Fragt = p.Fragt ?? 0,
						excise_tax_hvd = p.excise_tax_hvd ?? 0,
						Momspligtigt = p.Momspligtigt ?? 0,
						MomsPct = p.MomsPct ?? 0,
						Moms = p.Moms ?? 0,
						Ialt = p.Ialt ?? 0,
						KontantRabat = p.KontantRabat ?? 0,
						Alfa1 = p.Alfa1,
						Alfa2 = p.Alfa2,
						Alfa3 = p.Alfa3,
						Alfa4 = p.Alfa4,
						Alfa5 = p.Alfa5,
						PDFEmail = p.PDFEmail,
						KundeReference = p.KundeReference,
						Valuta = p.Valuta,
						Kurs = p.Kurs ?? 0,
						CreatedFrom = p.CreatedFrom ?? 0,
						c_by = p.c_by ?? 0,
						c_date = p.c_date ?? new DateTime(),
						m_by = p.m_by ?? 0,
						m_date = p.m_date ?? new DateTime(),
						EANNr = p.EANNr,
						EANKontakt = p.EANKontakt,
						LevKundeNavn = p.LevKundeNavn,
						LevKundeAdr1 = p.LevKundeAdr1,
						WoDescription = p.WoDescription,
						WoInternalText = p.WoInternalText,
						WoSolution = p.WoSolution,
						ProFormaNo = p.ProFormaNo ?? 0,
						hvd_id = p.hvd_id ?? 0,
						hvd_id_tmp = p.hvd_id_tmp ?? 0,
						department = p.department ?? 0,
						sales_person = p.sales_person ?? 0,
						TaskType = p.TaskType ?? 0,
						tax_code = p.tax_code ?? 0,
						ProjNr = p.ProjNr ?? 0,
						Dim = p.Dim,
						NetWeight = p.NetWeight ?? 0,
						GrossWeight = p.GrossWeight ?? 0,
						doc_folder_path = p.doc_folder_path,
						link_id = p.link_id ?? new Guid(),
						standing_invoice = p.standing_invoice ?? false,
						archived = p.archived ?? false,
						second_wo_no = p.second_wo_no,
						follow_up_date = p.follow_up_date ?? new DateTime(),
						FakKundeNr_02 = p.FakKundeNr_02,
						LevKundeEANNr = p.LevKundeEANNr,
                    }).Where(w => w.BilagsDato >= StartDate && w.BilagsDato < EndDateAddDay).ToList();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // This branch has no date filter, so every FAKHVD_TMP row for the active company
                // is loaded, however old.
                try
                {
					// Unlike the booked branch, this projection also fills Locked, defaulting to
					// false when null, and LockedBy.
					result = DataContext.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).Select(p => new SalesOrder_HeaderList
					{
						id = p.id,
						Company = p.Company,
						BilagsType = p.BilagsType,
						BilagsNr = p.BilagsNr,
						OrdreStatus = p.OrdreStatus,
						OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
						OrdreReference = p.OrdreReference,
						order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
						Locked = p.Locked ?? false,
						LockedBy = p.LockedBy,
						BilagsDato = p.BilagsDato ?? new DateTime(),
						ForfaldsDato = p.ForfaldsDato ?? new DateTime(),
						LeveringsDato = p.LeveringsDato ?? new DateTime(),
						FakKundeNr = p.FakKundeNr,
						FakKundeNavn = p.FakKundeNavn,
						FakKundeAtt = p.FakKundeAtt,
						FakKundeAdr1 = p.FakKundeAdr1,
						FakKundeAdr2 = p.FakKundeAdr2,
						FakKundePostNr = p.FakKundePostNr,
						FakKundeBy = p.FakKundeBy,
						FakKundeGruppe = p.FakKundeGruppe ?? 0,
						FakKundeLand = p.FakKundeLand,
						Subtotal = p.Subtotal ?? 0,
						BundRabatPct = p.BundRabatPct ?? 0,
						Fragt = p.Fragt ?? 0,
						excise_tax_hvd = p.excise_tax_hvd ?? 0,
						Momspligtigt = p.Momspligtigt ?? 0,
						MomsPct = p.MomsPct ?? 0,
						Moms = p.Moms ?? 0,
						Ialt = p.Ialt ?? 0,
						KontantRabat = p.KontantRabat ?? 0,
						Alfa1 = p.Alfa1,
						Alfa2 = p.Alfa2,
						Alfa3 = p.Alfa3,
						Alfa4 = p.Alfa4,
						Alfa5 = p.Alfa5,
						PDFEmail = p.PDFEmail,
						KundeReference = p.KundeReference,
						Valuta = p.Valuta,
						Kurs = p.Kurs ?? 0,
						CreatedFrom = p.CreatedFrom ?? 0,
						c_by = p.c_by ?? 0,
						c_date = p.c_date ?? new DateTime(),
						m_by = p.m_by ?? 0,
						m_date = p.m_date ?? new DateTime(),
						EANNr = p.EANNr,
						EANKontakt = p.EANKontakt,
						LevKundeNavn = p.LevKundeNavn,
						LevKundeAdr1 = p.LevKundeAdr1,
						WoDescription = p.WoDescription,
						WoInternalText = p.WoInternalText,
						WoSolution = p.WoSolution,
						ProFormaNo = p.ProFormaNo ?? 0,
						hvd_id = p.hvd_id ?? 0,
						hvd_id_tmp = p.hvd_id_tmp ?? 0,
						department = p.department ?? 0,
						sales_person = p.sales_person ?? 0,
						TaskType = p.TaskType ?? 0,
						tax_code = p.tax_code ?? 0,
						ProjNr = p.ProjNr ?? 0,
						Dim = p.Dim,
						NetWeight = p.NetWeight ?? 0,
						GrossWeight = p.GrossWeight ?? 0,
						doc_folder_path = p.doc_folder_path,
						link_id = p.link_id ?? new Guid(),
						standing_invoice = p.standing_invoice ?? false,
						archived = p.archived ?? false,
						second_wo_no = p.second_wo_no,
						follow_up_date = p.follow_up_date ?? new DateTime(),
						FakKundeNr_02 = p.FakKundeNr_02,
						LevKundeEANNr = p.LevKundeEANNr,
					}).ToList();
                }
                catch (Exception)
                {
                }
            }

            // The caller's variable now refers to this new list. If either query threw, it is the
            // empty list created at the start, because result is only assigned after ToList
            // succeeds.
            List = result;
        }
    }
}
