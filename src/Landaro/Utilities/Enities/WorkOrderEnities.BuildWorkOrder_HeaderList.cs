/*
 * Reads work-order header rows from OPGHVD_TMP for the active company and maps each one to a
 * WorkOrder_HeaderList item. Nullable database columns are replaced with defaults along the way.
 * The query is narrowed first by department and then by customer number and/or work-order number.
 * It runs once, when one of the ToList calls materializes it, and the resulting list is returned
 * to the caller.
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
		/// CustomerNo filters on FakKundeNr and WorkOrderNo filters on BilagsNr; an empty
		/// CustomerNo or a WorkOrderNo of 0 means "don't filter on this". DepartmentList is only
		/// read when AllDepartments is false.
		/// </summary>
		public static List<WorkOrder_HeaderList> BuildWorkOrder_HeaderList(string CustomerNo, int WorkOrderNo, bool AllDepartments, List<int> DepartmentList)
		{
			// Starts as an empty list, so it is what the method returns when no branch below
			// assigns it or when an exception is caught.
			List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> WorkOrder_HeaderList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();

			// The context is disposed when the using block ends, which is safe here because every
			// result is materialized with ToList before the return.
			using (EF.LandaroStdDirectoriesEntities entities = new EF.LandaroStdDirectoriesEntities(EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
			{
				try
				{
					// The query is deferred, so the Where clauses added later are composed into
					// this same query and sent to the database as one statement.
					var WorkOrder = from wo in entities.OPGHVD_TMP
									where wo.Company == GlobalVar.ActiveId
									select new WorkOrder_HeaderList()
									{
										Id = wo.Id,
										Company = wo.Company,
										BilagsType = wo.BilagsType,
										BilagsNr = wo.BilagsNr,
										Locked = wo.Locked == null ? false : (bool)wo.Locked,
										LockedBy = wo.LockedBy,
										BilagsDato = wo.BilagsDato == null ? new DateTime() : (DateTime)wo.BilagsDato,
										ForfaldsDato = wo.ForfaldsDato == null ? new DateTime() : (DateTime)wo.ForfaldsDato,
										LeveringsDato = wo.LeveringsDato == null ? new DateTime() : (DateTime)wo.LeveringsDato,
										Levering = wo.Levering,
										FakKundeNr = wo.FakKundeNr,
										FakKundeNavn = wo.FakKundeNavn,
										FakKundeAtt = wo.FakKundeAtt,
										FakKundeAdr1 = wo.FakKundeAdr1,
										FakKundeAdr2 = wo.FakKundeAdr2,
										FakKundePostNr = wo.FakKundePostNr,
										FakKundeBy = wo.FakKundeBy,
										FakKundeTlf = wo.FakKundeTlf,
										FakKundeMobil = wo.FakKundeMobil,
										LevKundeNr = wo.LevKundeNr,
										LevKundeNavn = wo.LevKundeNavn,
										LevKundeAtt = wo.LevKundeAtt,
										LevKundeAdr1 = wo.LevKundeAdr1,
										LevKundeAdr2 = wo.LevKundeAdr2,
										LevKundePostNr = wo.LevKundePostNr,
										LevKundeBy = wo.LevKundeBy,
										Valuta = wo.Valuta,
										Kurs = wo.Kurs == null ? 0 : (decimal)wo.Kurs,
										Subtotal = wo.Subtotal == null ? 0 : (decimal)wo.Subtotal,
										BundRabatPct = wo.BundRabatPct == null ? 0 : (decimal)wo.BundRabatPct,
										Alfa1 = wo.Alfa1,
										Alfa2 = wo.Alfa2,
										Alfa3 = wo.Alfa3,
										Alfa4 = wo.Alfa4,
										Alfa5 = wo.Alfa5,
										PDFEmail = wo.PDFEmail,
										EANNr = wo.EANNr,
										EANKontakt = wo.EANKontakt,
										KundeReference = wo.KundeReference,
										OrdreReference = wo.OrdreReference,
										OpgTitle = wo.OpgTitle,
										OpgBeskrivelse = wo.OpgBeskrivelse,
										OpgInternTxt = wo.OpgInternTxt,
										OpgLoesning = wo.OpgLoesning,
										OpgStatus = wo.OpgStatus == null ? 0 : (int)wo.OpgStatus,
										OpgAnsvarlig = wo.OpgAnsvarlig == null ? 0 : (int)wo.OpgAnsvarlig,
										OpgPlanStartDate = wo.OpgPlanStartDate == null ? new DateTime() : (DateTime)wo.OpgPlanStartDate,
										OpgPlanSlutDate = wo.OpgPlanSlutDate == null ? new DateTime() : (DateTime)wo.OpgPlanSlutDate,
										OpgCreatedDate = wo.OpgCreatedDate == null ? new DateTime() : (DateTime)wo.OpgCreatedDate,
										ProjType = wo.ProjType == null ? 0 : (int)wo.ProjType,
										proj_no = wo.proj_no == null ? 0 : (int)wo.proj_no,
										sync_to_mobil = wo.sync_to_mobil == null ? false : (bool)wo.sync_to_mobil,
										department = wo.department == null ? 0 : (int)wo.department,
										sales_person = wo.sales_person == null ? 0 : (int)wo.sales_person,
										ProFormaNo = wo.ProFormaNo == null ? 0 : (int)wo.ProFormaNo,
										is_critical = wo.is_critical == null ? false : (bool)wo.is_critical,
										ParentId = wo.ParentId == null ? 0 : (int)wo.ParentId,
										ParentNo = wo.ParentNo == null ? 0 : (int)wo.ParentNo,
										ParentHierarchy = wo.ParentHierarchy,
										ChildrenLevelCount = wo.ChildrenLevelCount == null ? 0 : (int)wo.ChildrenLevelCount,
										ChildDisplayNo = wo.ChildDisplayNo,
										c_date = wo.c_date == null ? new DateTime() : (DateTime)wo.c_date,
										c_by = wo.c_by == null ? 0 : (int)wo.c_by,
										m_date = wo.m_date == null ? new DateTime() : (DateTime)wo.m_date,
										m_by = wo.m_by == null ? 0 : (int)wo.m_by,
										Momspligtigt = wo.Momspligtigt == null ? 0 : (decimal)wo.Momspligtigt,
										Moms = wo.Moms == null ? 0 : (decimal)wo.Moms,
										MomsPct = wo.MomsPct == null ? 0 : (decimal)wo.MomsPct,
										Ialt = wo.Ialt == null ? 0 : (decimal)wo.Ialt,
										SubtotalRest = wo.SubtotalRest == null ? 0 : (decimal)wo.SubtotalRest,
										MomspligtigtRest = wo.MomspligtigtRest == null ? 0 : (decimal)wo.MomspligtigtRest,
										MomsRest = wo.MomsRest == null ? 0 : (decimal)wo.MomsRest,
										IaltRest = wo.IaltRest == null ? 0 : (decimal)wo.IaltRest,
										time_entry_types_id = wo.time_entry_types_id == null ? 0 : (int)wo.time_entry_types_id,
										BetalBetNr = wo.BetalBetNr == null ? 0 : (int)wo.BetalBetNr,
										BetalBetTxt = wo.BetalBetTxt,
										cost_price = wo.cost_price == null ? 0 : (decimal)wo.cost_price,
										cost_price_rest = wo.cost_price_rest == null ? 0 : (decimal)wo.cost_price_rest,
										list_price = wo.list_price == null ? 0 : (decimal)wo.list_price,
										list_price_rest = wo.list_price_rest == null ? 0 : (decimal)wo.list_price_rest,
										doc_folder_path = wo.doc_folder_path,
										link_id = wo.link_id == null ? new Guid() : (Guid)wo.link_id,
										hours_calculated = wo.hours_calculated == null ? 0 : (decimal)wo.hours_calculated,
										hours_estimated = wo.hours_estimated == null ? 0 : (decimal)wo.hours_estimated,
										hours_employee = wo.hours_employee == null ? 0 : (decimal)wo.hours_employee,
										hours_extra_added = wo.hours_extra_added == null ? 0 : (decimal)wo.hours_extra_added,
										second_wo_no = wo.second_wo_no
									};
					// The filter runs against the projected department, where null has already
					// become 0, so a 0 in DepartmentList also matches rows with no department.
					// With AllDepartments false and an empty list, no department filter is
					// applied. With AllDepartments false and a null list, Any throws, the
					// exception is caught below, and an empty list is returned.
					if (!AllDepartments && DepartmentList.Any())
						WorkOrder = WorkOrder.Where(wo => DepartmentList.Contains(wo.department));
					
					// Exactly one of these four branches runs for any WorkOrderNo of 0 or more.
					// For example, CustomerNo "" with WorkOrderNo 0 returns every row, while
					// CustomerNo "100" with WorkOrderNo 5 returns only rows matching both values.
					// A negative WorkOrderNo matches no branch, so the empty list is returned.
					if (string.IsNullOrEmpty(CustomerNo) && WorkOrderNo == 0)
						WorkOrder_HeaderList = WorkOrder.ToList();
					if (!string.IsNullOrEmpty(CustomerNo) && WorkOrderNo == 0)
						WorkOrder_HeaderList = WorkOrder.Where(wo => wo.FakKundeNr == CustomerNo).ToList();
					if (!string.IsNullOrEmpty(CustomerNo) && WorkOrderNo > 0)
						WorkOrder_HeaderList = WorkOrder.Where(wo => wo.FakKundeNr == CustomerNo && wo.BilagsNr == WorkOrderNo).ToList();
					if (string.IsNullOrEmpty(CustomerNo) && WorkOrderNo > 0)
						WorkOrder_HeaderList = WorkOrder.Where(wo => wo.BilagsNr == WorkOrderNo).ToList();
					
				}
				catch (Exception)
				{
				}
				// Any exception thrown while building or running the query ends up here with the
				// list still empty, since ToList throws before the assignment happens.
				return WorkOrder_HeaderList;
			}
		}
		
	}
}
