/*
 * Renumbers the lines of one header in FAKLIN_TMP for the active company with a single SQL UPDATE
 * through a CTE that writes ROW_NUMBER into LinieNr. Each static method differs only in its sort
 * order, sets its SQL as the UpdateCommand on conn's adapter, and returns true on success or false
 * on any exception. Dispose closes this instance's connection.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.kont_sale;
using Landaro.Utilities.Enities.sale_order_class;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Exchange.WebServices.Data;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Sorts by LeveringsDato, with the existing LinieNr breaking ties. For example, rows (day
        /// 2, nr 1), (day 1, nr 2), (day 2, nr 3) get the new numbers 2, 1, 3.
        /// </summary>
        public static bool SortLinesOnDate(int header_id, db_conn conn)
        {
            string sql = "With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = " + header_id + ") AND (Company = " + GlobalVar.ActiveId + ") )UPDATE cte SET LinieNr = RN;";

            // The adapter's UpdateCommand is replaced on every call, so afterwards it holds the
            // last sort that ran.
            conn.da.UpdateCommand = conn.cn.CreateCommand();
            conn.da.UpdateCommand.CommandText = sql;

            try
            {
                _ = conn.da.UpdateCommand.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool SortLinesOnTextProductService(int header_id, db_conn conn)
        {
            // Each CASE yields NULL for rows outside its group, and NULLs sort after values under
            // DESC. So LinieType 0 rows come first, by date. Next come LinieType 1 rows with
            // VareType 0, 3, 4 or 5, by VareNr and then date. Then VareType 1 rows, by VareNr, and
            // then any other rows. VareNr is left-padded to 20 characters, so '9' sorts before
            // '10'.
            string sql = "With cte As ( SELECT *, ROW_NUMBER() OVER ( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, CASE WHEN LinieType = 0 THEN LeveringsDato END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END, CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END  ) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = " + header_id + ") AND (Company = " + GlobalVar.ActiveId + ") )UPDATE cte SET LinieNr = RN;";

            conn.da.UpdateCommand = conn.cn.CreateCommand();
            conn.da.UpdateCommand.CommandText = sql;

            try
            {
                _ = conn.da.UpdateCommand.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool SortLinesOnTextServiceProduct(int header_id, db_conn conn)
        {
            // Uses the same keys as SortLinesOnTextProductService, but the VareType 1 group comes
            // before the VareType 0, 3, 4, 5 group, and only that second group is then sorted by
            // date after VareNr.
            string sql = "With cte As ( SELECT *, ROW_NUMBER() OVER ( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, CASE WHEN LinieType = 0 THEN LeveringsDato END, CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END  ) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = " + header_id + ") AND(Company = " + GlobalVar.ActiveId + ") )UPDATE cte SET LinieNr = RN;";

            conn.da.UpdateCommand = conn.cn.CreateCommand();
            conn.da.UpdateCommand.CommandText = sql;

            try
            {
                _ = conn.da.UpdateCommand.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases da and closes cn; the finalizer path does
            // nothing.
            if (disposing)
            {
                if (da != null)
                {
                    da.Dispose();
                }

                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        ~SalesFunctions()
        {
            Dispose(false);
        }
    }
}
