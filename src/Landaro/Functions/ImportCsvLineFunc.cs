using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Hands the scanner's stock lines (type 3) on to the count sheet import: each line is applied with the
    /// import profile, the count sheet and the stock list loaded once; the messages of the last run are kept.
    /// </summary>
    public class ImportCsvLineFunc
    {
        private static List<MsgList> Type3MsgList = new List<MsgList>();

        public static void AddCsvLine(List<string> CsvLines, char LineSeperator, int ImportProfileId)
        {
            Type3MsgList = new List<MsgList>();
            DataTable _dt_ImportDef = DBImportDefFunc.GetImportDefBy_id(ImportProfileId, "");
            DataTable _dt_inven_counting;
            using (db_conn db = new db_conn())
                _dt_inven_counting = db_inven_counting_func.get_all_inven_count(db.da);
            List<Landaro.Utilities.EF.InvenSum> _list_invenSum;
            using (var invenDB = new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "ImportCsvLineFunc: AddCsvLine")))
                _list_invenSum = invenDB.InvenSum.Where(w => w.Company == GlobalVar.ActiveId).ToList();
            foreach (string CsvLine in CsvLines)
                Type3MsgList.AddRange(ImportFileFunc.AddCsvLineData(CsvLine, LineSeperator, ImportProfileId, new DataTable(), _dt_inven_counting, _dt_ImportDef, _list_invenSum));
        }

        public static List<MsgList> GetType3MsgList()
        {
            return Type3MsgList;
        }
    }
}
