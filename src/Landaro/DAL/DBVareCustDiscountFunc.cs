/*
 * Wraps DBVareCustDiscount for one lookup. It passes two discount codes with their relation
 * numbers through, and on any exception it logs through Log_files and returns an empty DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.DatabaseLogin;

namespace Landaro.DAL
{
    public class DBVareCustDiscountFunc
    {
        public static DataTable GetVareCustDiscount(DiscountCode _itemCode, Int32 _itemRelation, DiscountCode _custCode, Int32 _custRelation)
        {
            DataTable dt = new DataTable();
            using (DBVareCustDiscount dbVareCustDiscount = new DBVareCustDiscount())
            {
                try
                {
                    dt = dbVareCustDiscount.GetVareCustDiscount(_itemCode, _itemRelation, _custCode, _custRelation);
                }
                catch (Exception ex)
                {
                    // The timestamp text is DateTime.Now in the current culture's format, with
                    // slashes and spaces turned into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                        "DBVareCustDiscountFunc.cs GetVareCustDiscount (#DBVareCustDiscount)", ex, "");
                }
            }
            return dt;
        }
    }
}
