using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    /// <summary>
    /// Work orders under a parent work order: ParentId/ParentNo point at the parent, ParentHierarchy
    /// lists the parent's number and each ancestor up to the top, each followed by '|'
    /// ("30|20|10|"), and the parent holds a line of type 4 whose VareNr is the sub order's number.
    /// </summary>
    public partial class WoFunctions
    {
        /// <summary>Line type of the parent's line that stands for a sub work order.</summary>
        private const short SubWorkOrderLineType = 4;

        public static string BuildParentHierarchy(int ParentNo, List<OPGHVD_TMP> AllWoTmp)
        {
            if (ParentNo > 0)
            {
                string ParentHierarchy = ParentNo.ToString() + "|";

                int LoopParentNo = ParentNo;
                while (LoopParentNo > 0)
                {
                    int.TryParse(Convert.ToString(AllWoTmp.Where(w => w.BilagsNr == LoopParentNo).FirstOrDefault().ParentNo), out LoopParentNo);

                    if (LoopParentNo > 0)
                    {
                        ParentHierarchy += LoopParentNo.ToString() + "|";
                    }
                }

                return ParentHierarchy;
            }

            return "";
        }

        private static void BuildParentHierarchy_Parent2Child(int ParentNo, List<OPGHVD_TMP> AllWoTmp)
        {
            if (ParentNo > 0)
            {
                foreach (var w in AllWoTmp.Where(w => w.ParentNo == ParentNo).ToList())
                {
                    w.ParentHierarchy = BuildParentHierarchy(w.BilagsNr, AllWoTmp);
                    BuildParentHierarchy_Parent2Child(w.BilagsNr, AllWoTmp);
                }
            }
        }

        /// <summary>
        /// 0 with no children, 1 when children exist but none has its own, 2 as soon as one
        /// grandchild is found.
        /// </summary>
        public static int CalcChildrenLevels(int WoId, List<OPGHVD_TMP> AllWoTmp)
        {
            int MaxLevelOne = 0;

            foreach (var LevelOne in AllWoTmp.Where(w => w.ParentNo == WoId).ToList())
            {
                if (MaxLevelOne == 0)
                {
                    MaxLevelOne = 1;
                }

                if (AllWoTmp.Any(w => w.ParentNo == LevelOne.BilagsNr))
                {
                    MaxLevelOne = 2;
                    break;
                }
            }

            return MaxLevelOne;
        }

        /// <summary>
        /// Recomputes the level count and the hierarchy below every order named in ParentHierarchy.
        /// Only the tracked entities in AllWoTmp change; the caller saves them.
        /// </summary>
        public static void SetChildrenLevels(string ParentHierarchy, List<OPGHVD_TMP> AllWoTmp)
        {
            if (string.IsNullOrEmpty(ParentHierarchy)) return;

            foreach (var ArrayItem in ParentHierarchy.Split('|'))
            {
                if (!string.IsNullOrEmpty(ArrayItem))
                {
                    int.TryParse(ArrayItem, out int int_ArrayItem);
                    OPGHVD_TMP ParentItem = AllWoTmp.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == int_ArrayItem).FirstOrDefault();

                    if (ParentItem != null)
                    {
                        ParentItem.ChildrenLevelCount = CalcChildrenLevels(ParentItem.Id, AllWoTmp);
                        BuildParentHierarchy_Parent2Child(ParentItem.BilagsNr, AllWoTmp);
                    }
                }
            }
        }

        /// <summary>The number of the top order of the hierarchy (its last entry); 0 when empty.</summary>
        public static int GetTopParentWoNo(string ParentHierarchy)
        {
            int TopParentWoNo = 0;
            if (!string.IsNullOrEmpty(ParentHierarchy))
            {
                int.TryParse(ParentHierarchy.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault(), out TopParentWoNo);
            }
            return TopParentWoNo;
        }

        /// <summary>
        /// Puts the order WoId under the parent order and recomputes the levels along the old and
        /// the new chain. Returns the moved header (null when not found).
        /// </summary>
        public static OPGHVD_TMP MoveToParent(int WoId, int ParentWoId, int ParentWoNo)
        {
            return MoveToParent(WoId, ParentWoId, ParentWoNo, false);
        }

        /// <summary>
        /// As MoveToParent; with AddParentLine the parent gets a line of type 4 for the order.
        /// </summary>
        public static OPGHVD_TMP MoveToParent(int WoId, int ParentWoId, int ParentWoNo, bool AddParentLine)
        {
            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var query = context.OPGHVD_TMP.Where(a => a.Company == GlobalVar.ActiveId).ToList();

                var headerTmp = query.Where(w => w.Id == WoId).FirstOrDefault();
                if (headerTmp == null) return null;

                string oldParentHierarchy = headerTmp.ParentHierarchy;
                headerTmp.ParentId = ParentWoId;
                headerTmp.ParentNo = ParentWoNo;
                headerTmp.ParentHierarchy = BuildParentHierarchy(ParentWoNo, query);
                headerTmp.ChildrenLevelCount = CalcChildrenLevels(WoId, query);

                SetChildrenLevels(oldParentHierarchy, query);
                SetChildrenLevels(headerTmp.ParentHierarchy, query);

                if (AddParentLine)
                {
                    string WoNo = headerTmp.BilagsNr.ToString();
                    var parentLines = context.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == ParentWoId).ToList();
                    if (!parentLines.Any(w => w.LinieType == SubWorkOrderLineType && w.VareNr == WoNo))
                    {
                        context.OPGLIN_TMP.Add(new OPGLIN_TMP
                        {
                            Company = GlobalVar.ActiveId,
                            BilagsType = headerTmp.BilagsType,
                            BilagsNr = ParentWoNo,
                            wo_head_id = ParentWoId,
                            LinieNr = (short)(parentLines.Count == 0 ? 1 : parentLines.Max(w => w.LinieNr) + 1),
                            LinieType = SubWorkOrderLineType,
                            VareNr = WoNo,
                            Betegnelse = headerTmp.OpgTitle,
                            LeveringsDato = headerTmp.LeveringsDato,
                        });
                    }
                }

                context.SaveChanges();
                return headerTmp;
            }
        }

        /// <summary>
        /// Gives every order below the order wo_head_id (all levels) the status. A null context
        /// opens its own.
        /// </summary>
        public static void UpdSubWorkOrdersStatus(LandaroStdDirectoriesEntities context, int wo_head_id, OpgaveStatusTypes status)
        {
            if (context == null)
            {
                using (var own = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    UpdSubWorkOrdersStatus(own, wo_head_id, status);
                }
                return;
            }

            var children = context.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.ParentId == wo_head_id).ToList();
            foreach (var child in children)
            {
                child.OpgStatus = (int)status;
            }
            context.SaveChanges();

            foreach (var child in children)
            {
                UpdSubWorkOrdersStatus(context, child.Id, status);
            }
        }

        /// <summary>
        /// Brings the parent's line for this sub order up to date: title, delivery date and total.
        /// </summary>
        public static void UpdWorkorderLine(OPGHVD_TMP header)
        {
            if (header == null || header.ParentNo.GetValueOrDefault() <= 0) return;

            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                string WoNo = header.BilagsNr.ToString();
                var line = context.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId
                    && w.LinieType == SubWorkOrderLineType
                    && w.VareNr == WoNo
                    && w.BilagsNr == header.ParentNo).FirstOrDefault();
                if (line != null)
                {
                    line.Betegnelse = header.OpgTitle;
                    line.LeveringsDato = header.LeveringsDato;
                    line.Ialt = header.Subtotal.GetValueOrDefault();
                    context.SaveChanges();
                }
            }
        }
    }
}
