using System.Data;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class WoFunctions
    {
        /// <summary>
        /// CreateWorkTaksLines in the form the purchase posting calls it. Internal runs inside the
        /// caller's tracked transaction, as NewNewAndInsertNotSql does.
        /// </summary>
        public static bool CreateWorkOrderLines(DataTable _dtWorkHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate, Landaro.DAL.db_conn conn, ref OPGLIN_TMP line, ref string line_error, bool run_auto_po, bool _with_loader)
        {
            if (_sqlType == SqlConnectTranactionsType.Internal)
                _sqlType = SqlConnectTranactionsType.NewNewAndInsertNotSql;
            return CreateWorkTaksLines(_dtWorkHvd, _bilagstype, _bilagsNr, _dtLines, _sqlType, _withHeadUpdate, conn);
        }
    }
}
