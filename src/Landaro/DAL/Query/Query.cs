using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;

namespace Landaro.DAL.Query
{
    /// <summary>
    /// The employees of one company.
    /// </summary>
    public static class Medarbejder
    {
        public static List<Landaro.Utilities.EF.Medarbejder> GetMedarbList(int Company)
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                return db.Medarbejder.Where(w => w.Company == Company).OrderBy(o => o.Id).ToList();
            }
        }
    }

    /// <summary>
    /// The time entry types of one company, and the employees' own prices for them.
    /// </summary>
    public static class Timeentry
    {
        public static List<TimeEntryTypes> GetTimeEntryTypesList(int Company)
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                return db.TimeEntryTypes.Where(w => w.Company == Company).OrderBy(o => o.id).ToList();
            }
        }

        public static List<MedarbTimeEntryTypes> GetEmployeeSpecifikTimeEntryTypesList(int Company)
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                return db.MedarbTimeEntryTypes.Where(w => w.company == Company).OrderBy(o => o.id).ToList();
            }
        }
    }

    /// <summary>
    /// The time lines booked on one work order: the lines whose work_order_id is the order's number
    /// and whose hvd_company is its company, as the work order time reports join them.
    /// </summary>
    public static class timeentry_class
    {
        public static List<Work_task_lines_Temp> Get_Temp_Time_Entrys_By_Work_order(int Company, int BilagsType, int BilagsNr)
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                if (!db.OPGHVD_TMP.Any(h => h.Company == Company && h.BilagsType == BilagsType && h.BilagsNr == BilagsNr))
                    return new List<Work_task_lines_Temp>();
                return db.Work_task_lines_Temp.Where(w => w.hvd_company == Company && w.work_order_id == BilagsNr)
                                              .OrderBy(o => o.start_datetime).ThenBy(o => o.Id).ToList();
            }
        }
    }
}

namespace Landaro.DAL.Query.WorkOrder
{
    /// <summary>
    /// The work order headers and lines of one company.
    /// </summary>
    public static class WorkOrder
    {
        public static List<WorkOrderEnities.WorkOrder_HeaderList> GetWorkOrderHeaderList(int Company)
        {
            return WorkOrderEnities.BuildWorkOrder_HeaderList().Where(w => w.Company == Company).ToList();
        }

        public static List<OPGLIN_TMP> GetWorkOrderLines(int Company, int BilagsType, int BilagsNr)
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                return db.OPGLIN_TMP.Where(w => w.Company == Company && w.BilagsType == BilagsType && w.BilagsNr == BilagsNr)
                                    .OrderBy(o => o.LinieNr).ThenBy(o => o.Id).ToList();
            }
        }
    }

    /// <summary>
    /// The hours booked on one work order, one row for each time entry type and cost price, the
    /// cost price being the employee's own price for the type before the type's.
    /// </summary>
    public static class WorkOrderLines
    {
        public static List<WoEmployeeWorkHoursGrouped> GetGroupedTimeEntryLinesByWorkOrder(int Company, int BilagsNr)
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                return db.Database.SqlQuery<WoEmployeeWorkHours>("EXEC PROC_WorkOrder_DetailsReport_EmployeeWorkHours @WoNo", new SqlParameter("@WoNo", BilagsNr))
                    .ToList()
                    .Where(w => w.Company == Company)
                    .GroupBy(g => new { g.work_order_id, g.time_entry_types_id, g.time_entry_types_cost_price })
                    .Select(group => new WoEmployeeWorkHoursGrouped
                    {
                        employee_id = group.First().employee_id,
                        employee_name = group.First().employee_name,
                        work_order_id = group.Key.work_order_id,
                        start_datetime = group.First().start_datetime,
                        quantity = group.Sum(s => s.quantity ?? 0.00m),
                        quantityReal = group.Sum(s => s.quantityReal ?? 0.00m),
                        time_entry_types_id = group.Key.time_entry_types_id,
                        time_entry_types_name = group.First().time_entry_types_name,
                        time_entry_types_cost_price = group.Key.time_entry_types_cost_price,
                        time_entry_types_cost_price_total = group.Key.time_entry_types_cost_price * group.Sum(s => s.quantity ?? 0.00m)
                    }).ToList();
            }
        }
    }
}
