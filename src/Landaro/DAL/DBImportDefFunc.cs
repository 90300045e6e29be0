/*
 * Wraps DBImportDef lookups of import definitions, by type or by id, in static methods. Each
 * method opens its own DBImportDef in a using block, makes one query and returns the resulting
 * DataTable. Any exception is caught and passed to Log_files.Error_log_email along with a tag
 * naming the source, and the caller then gets the empty DataTable that was created before the
 * query. The overloads without a sort_by argument forward an empty string.
 */
using System;
using System.Data;

namespace Landaro.DAL
{
    /// <summary>
    /// Static facade over DBImportDef; failures are logged and an empty table is returned.
    /// </summary>
    public class DBImportDefFunc
    {
        public static DataTable GetImportDefByType(Landaro.Utilities.ImportDefType _type, String sort_by)
        {
            // The table is created before the using block so that the method still has something
            // to return when the query throws: a table with no columns and no rows.
            DataTable dt = new DataTable();
            using (DBImportDef dbfunction = new DBImportDef())
            {
                try
                {
                    // The enum is cast to int here, so this overload reaches the same DBImportDef
                    // method as the int overload below.
                    dt = dbfunction.GetImportDefByType((int)_type, sort_by);
                }
                catch (Exception ex)
                {
                    // The timestamp is cleaned of slashes, spaces and colons so it can be used in
                    // a log name.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBImportDefFunc.cs GetImportDefByType (#DBImportDef)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetImportDefByType(Landaro.Utilities.ImportDefType _type) => GetImportDefByType(_type, "");

        /// <summary>
        /// The int overload is for callers that already hold the type as a number; its body is the
        /// same as the enum overload above, without the cast.
        /// </summary>
        public static DataTable GetImportDefByType(int _type, String sort_by)
        {
            DataTable dt = new DataTable();
            using (DBImportDef dbfunction = new DBImportDef())
            {
                try
                {
                    dt = dbfunction.GetImportDefByType(_type, sort_by);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBImportDefFunc.cs GetImportDefByType (#DBImportDef)", ex, "");
                }
            }
            return dt;
        }




        /// <summary>
        /// This snake_case variant passes the ImportDefType enum itself to
        /// DBImportDef.get_import_def_by_type, so it calls a different database method from
        /// GetImportDefByType even though it takes the same arguments.
        /// </summary>
        public static DataTable get_import_def_by_type(Landaro.Utilities.ImportDefType _type, String sort_by)
        {
            DataTable dt = new DataTable();
            using (DBImportDef dbfunction = new DBImportDef())
            {
                try
                {
                    dt = dbfunction.get_import_def_by_type(_type, sort_by);
                }
                catch (Exception ex)
                {
                    // The log tag reads GetImportDefByType, so failures from this method are
                    // logged under that name.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBImportDefFunc.cs GetImportDefByType (#DBImportDef)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// This overload forwards an empty sort_by, in the same way as the short ImportDefType
        /// overload of GetImportDefByType.
        /// </summary>
        public static DataTable GetImportDefBy_id(int id) { return GetImportDefBy_id(id, ""); }
        public static DataTable GetImportDefBy_id(int id, String sort_by)
        {
            DataTable dt = new DataTable();
            using (DBImportDef dbfunction = new DBImportDef())
            {
                try
                {
                    dt = dbfunction.GetImportDefBy_id(id, sort_by);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBImportDefFunc.cs GetImportDefBy_id (#DBImportDef)", ex, "");
                }
            }
            // If the query failed, dt is still the table created above, with no columns. Callers
            // should therefore check Rows.Count before reading a field from row 0.
            return dt;
        }
    }


}
