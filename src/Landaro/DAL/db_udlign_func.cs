/*
 * Static wrappers over db_udlign for reading and changing udligning data. Each method creates its
 * own db_udlign inside a using block, forwards its arguments and the caller's SqlDataAdapter and
 * SqlConnection unchanged, and returns the result. Any exception is caught, sent to
 * Log_files.Error_log_email with a method tag, and replaced by a default result: an empty
 * DataTable or false. Callers therefore get no exception and must check the returned value.
 */
using System;
using System.Data;
using Landaro.Utilities;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    /// <summary>
    /// All members are static, so the public constructor is never needed to call them.
    /// </summary>
    public class db_udlign_func
    {
        public db_udlign_func()
        {
        }

        #region UDLIGNING

        /// <summary>
        /// Returns an empty DataTable, never null, if the lookup throws.
        /// </summary>
        public static DataTable get_udligninger_by_accounttype(string account_no, int post_type, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            // The try sits inside the using, so fa is disposed both after a normal return and
            // after a caught exception.
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    dt = fa.get_udligninger_by_accounttype(account_no, post_type, da);
                }
                catch (Exception e)
                {
                    
                    // The second argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed, so a time part such as 10:05:07
                    // becomes 100507. The output depends on the current culture's format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs get_udligninger_by_accounttype (#db_call)", e, "");
                } 
            }
            // dt is assigned only when the call succeeds; otherwise the DataTable created above is
            // returned.
            return dt;
        }

        /// <summary>
        /// The caller owns da and cn. This wrapper does not open, close or dispose them.
        /// </summary>
        public static bool delete_Udligning_by_PostRef(long _id, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    ok = fa.delete_Udligning_by_PostRef(_id, da, cn);
                }
                catch (Exception e)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs delete_Udligning_by_PostRef() (#DBCALL)", e, "");
                }
            }
            // false means either that db_udlign returned false or that an exception was logged.
            // The caller cannot tell these apart.
            return ok;
        }

        /// <summary>
        /// Overload that takes both a kladde id and a line id. Its narrower scope is left to
        /// db_udlign's matching overload.
        /// </summary>
        public static bool delete_udligningkladde_marked_from_kladde(long _kalddeId, long _kalddeLineId, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    ok = fa.delete_udligningkladde_marked_from_kladde(_kalddeId, _kalddeLineId, da, cn);

                }
                catch (Exception e)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs delete_udligningkladde_marked_from_kladde() (#DBCALL)", e, "");
                }


            }
            return ok;
        }

        /// <summary>
        /// Overload that takes only the kladde id and calls db_udlign's one-id overload.
        /// </summary>
        public static bool delete_udligningkladde_marked_from_kladde(long _kalddeId, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    ok = fa.delete_udligningkladde_marked_from_kladde(_kalddeId, da, cn);

                }
                catch (Exception e)
                {
                    
                    // This log tag is identical to the one in the two-id overload, so log entries
                    // do not show which overload failed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs delete_udligningkladde_marked_from_kladde() (#DBCALL)", e, "");
                }


            }
            return ok;
        }
        ///<summary>
        ///Denne f. henter udligning linjer til kladde linje.
        ///</summary>
        public static DataTable get_udlign_kladde_by_line(int _lineId, int _kladdeId, SqlDataAdapter da)
        {
            // Line id and kladde id are passed to db_udlign in that order. On failure the result
            // is this empty table.
            DataTable dt = new DataTable();
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    dt = fa.get_udlign_kladde_by_line(_lineId, _kladdeId, da);
                }
                catch (Exception e)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs get_udlign_kladde_by_line (#db_call)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// _openClose and _udlBelob are passed to db_udlign as they are. This wrapper does not
        /// validate them, and it returns false on any exception.
        /// </summary>
        public static bool close_or_open_creditor_record_by_udligning(int _postId, bool _openClose, decimal _udlBelob, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    ok = fa.close_or_open_creditor_record_by_udligning(_postId, _openClose, _udlBelob, da, cn);
                }
                catch (Exception e)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs close_or_open_creditor_record_by_udligning() (#DBCALL)", e, "");
                }
            }
            return ok;
        }

        /// <summary>
        /// Same pattern as the creditor variant, but it calls db_udlign's debitor method and uses
        /// its own log tag.
        /// </summary>
        public static bool close_or_open_debitor_record_by_udligning(int _postId, bool _openClose, decimal _udlBelob, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_udlign fa = new db_udlign())
            {
                try
                {
                    ok = fa.close_or_open_debitor_record_by_udligning(_postId, _openClose, _udlBelob, da, cn);
                }
                catch (Exception e)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "db_udlign_func.cs close_or_open_debitor_record_by_udligning() (#DBCALL)", e, "");
                }
            }
            // Returns false both when the update reports failure and when an exception was caught
            // and logged.
            return ok;
        }

        #endregion
    }
}
