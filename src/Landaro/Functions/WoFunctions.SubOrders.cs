using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Linq;

namespace Landaro.Functions
{
    public partial class WoFunctions
    {
        /// <summary>
        /// Gives the open sub work orders of a work order (ParentId = its id) the parent's customer,
        /// delivery address, customer reference, dimension and department.
        /// </summary>
        public static void UpdSubWorkOrdersFromParent(Landaro.Utilities.Data_class.WO.Work_order_tmp_detail parent)
        {
            if (parent == null) return;
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                foreach (OPGHVD_TMP sub in db.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.ParentId == parent.Id).ToList())
                {
                    sub.FakKundeNr = parent.FakKundeNr;
                    sub.FakKundeNavn = parent.FakKundeNavn;
                    sub.FakKundeAtt = parent.FakKundeAtt;
                    sub.FakKundeAdr1 = parent.FakKundeAdr1;
                    sub.FakKundeAdr2 = parent.FakKundeAdr2;
                    sub.FakKundePostNr = parent.FakKundePostNr;
                    sub.FakKundeBy = parent.FakKundeBy;
                    sub.LevKundeNr = parent.LevKundeNr;
                    sub.LevKundeNavn = parent.LevKundeNavn;
                    sub.LevKundeAtt = parent.LevKundeAtt;
                    sub.LevKundeAdr1 = parent.LevKundeAdr1;
                    sub.LevKundeAdr2 = parent.LevKundeAdr2;
                    sub.LevKundePostNr = parent.LevKundePostNr;
                    sub.LevKundeBy = parent.LevKundeBy;
                    sub.KundeReference = parent.KundeReference;
                    sub.Dim = parent.Dim;
                    sub.department = parent.department;
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Removes the sub work order lines (LinieType PakkeVarer, VareNr the work order's number)
        /// that point at this work order from the open work orders of the active company.
        /// </summary>
        public static void RemoveTypeWorkOrderLine(int WorkOrderNo)
        {
            string _wo_no = WorkOrderNo.ToString();
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                db.OPGLIN_TMP.RemoveRange(db.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.LinieType == (int)SalesWorkOrderLineTypes.PakkeVarer && w.VareNr == _wo_no).ToList());
                db.SaveChanges();
            }
        }
    }
}
