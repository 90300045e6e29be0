/*
 * Static wrappers around DBVareCustAvance: each method creates an instance in a using block and
 * returns the result of the method of the same name on it. On an exception, each reports it
 * through Log_files.Error_log_email and returns an empty DataTable. The instance is created
 * outside the try, so a constructor failure reaches the caller.
 */
using System;
using System.Data;
using Landaro.Utilities;
using System.Windows.Forms;

namespace Landaro.DAL
{
    public class DBVareCustAvanceFunc
    {
        public static DataTable GetVareCustAvance()
        {
            DataTable GetVareCustAvance = new DataTable();
            using (DBVareCustAvance objDBSalg = new DBVareCustAvance())
            {
                try
                {
                    GetVareCustAvance = objDBSalg.GetVareCustAvance();
                }
                catch (Exception ex)
                {
                    // The second argument is DateTime.Now as text, with '/' and ' ' replaced by
                    // '_' and ':' removed, so a time part of 14:07:09 becomes 140709. The rest of
                    // the text follows the current culture's date format.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBVareCustAvanceFunc.cs GetVareCustAvance (#DBVareCustAvance)", ex, "");
                }
            }
            return GetVareCustAvance;
        }
        /// <summary>
        /// Forwards the two AvanceCode values and their relation ids in item-then-customer order;
        /// the log label is the same one the parameterless overload uses.
        /// </summary>
        public static DataTable GetVareCustAvance(AvanceCode _itemCode, int _itemRelation, AvanceCode _custCode, int _custRelation)
        {
            DataTable GetVareCustAvance = new DataTable();
            using (DBVareCustAvance objDBSalg = new DBVareCustAvance())
            {
                try
                {
                    GetVareCustAvance = objDBSalg.GetVareCustAvance(_itemCode, _itemRelation, _custCode, _custRelation);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBVareCustAvanceFunc.cs GetVareCustAvance (#DBVareCustAvance)", ex, "");
                }
            }
            return GetVareCustAvance;
        }
        /// <summary>
        /// Same wrapper pattern, around DBVareCustAvance.GetDebitorAvanceGroup.
        /// </summary>
        public static DataTable GetDebitorAvanceGroup()
        {
            DataTable GetDebitorAvanceGroup = new DataTable();
            using (DBVareCustAvance objDBClc = new DBVareCustAvance())
            {
                try
                {
                    GetDebitorAvanceGroup = objDBClc.GetDebitorAvanceGroup();
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBVareCustAvanceFunc.cs GetDebitorAvanceGroup (#DBVareCustAvance)", ex, "");
                }
            }
            return GetDebitorAvanceGroup;
        }
        /// <summary>
        /// Same wrapper pattern, around DBVareCustAvance.GetVareAvanceGroup.
        /// </summary>
        public static DataTable GetVareAvanceGroup()
        {
            DataTable GetVareAvanceGroup = new DataTable();
            using (DBVareCustAvance objDBClc = new DBVareCustAvance())
            {
                try
                {
                    GetVareAvanceGroup = objDBClc.GetVareAvanceGroup();
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBVareCustAvanceFunc.cs GetVareAvanceGroup (#DBVareCustAvance)", ex, "");
                }
            }
            return GetVareAvanceGroup;
        }
    }
}
