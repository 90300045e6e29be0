using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.ReportWorkOrderDetails;

namespace Landaro.DAL.Data
{
    public static class Work_Order
    {
        public static class WorkOrder
        {
            /// <summary>
            /// The work order headers of one company and document type with the given numbers: the
            /// header's Id, with its type and number, from which its lines are read.
            /// </summary>
            public static List<WoLinesId> GetWorkOrderLinesIdList(int Company, int BilagsType, List<int> BilagsNrList)
            {
                using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    return db.OPGHVD_TMP.Where(w => w.Company == Company && w.BilagsType == BilagsType && BilagsNrList.Contains(w.BilagsNr))
                                        .OrderBy(o => o.BilagsNr)
                                        .Select(p => new WoLinesId { Id = p.Id, Type = p.BilagsType, No = p.BilagsNr })
                                        .ToList();
                }
            }
        }
    }
}
