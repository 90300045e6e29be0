/*
 * Static entry points to product, barcode, quick-number, popup-text and inventory location
 * lookups. Each one opens a DBVare for the single call and disposes it before returning. Only the
 * DBVare call sits inside the try, so an exception from creating or disposing DBVare still reaches
 * the caller, while one from the lookup itself becomes an empty DataTable (or "" for the popup
 * text). Some wrappers also write the full exception to the error file under the application base
 * directory, and the others keep no record of the failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.DatabaseLogin;
using Landaro.Utilities.Licens;

namespace Landaro.DAL
{
    /// <summary>
    /// Static facade over DBVare; each method opens a fresh DBVare, calls the matching instance
    /// method and disposes it.
    /// </summary>
    public class DBVareFunc
    {
        public static DataTable GetVare()
        {
            // The fallback table has no name and no columns, so code reading the result should
            // test Rows.Count before indexing a row or column.
            DataTable dt = new DataTable();
            // The using block disposes DBVare on both the success path and the exception path,
            // before the table is returned.
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    // Exceptions are caught and logged here, so a failed query returns an empty
                    // DataTable rather than throwing.
                    dt = dbVare.GetVare();
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    // ex.ToString() keeps the exception type and stack trace, which the message
                    // alone would lose.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }

        /// <summary>
        /// Same as GetVare() but filtered by active_status; an error again yields an empty table.
        /// </summary>
        public static DataTable GetVare(active_status status)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVare(status);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }

        /// <summary>
        /// db_products_func rebuilds GlobalVar._dtStaticVare from this method with
        /// active_status.active after every status change. A failure here therefore turns that
        /// in-memory list into an empty table, and nothing is logged.
        /// </summary>
        public static DataTable GetVareNewList(active_status status)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVareNewList(status);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// The overload with _regnskabsId passes an explicit id through instead of relying on the
        /// active one alone.
        /// </summary>
        public static DataTable GetVareNewList(active_status status, Int32 _regnskabsId)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVareNewList(status, _regnskabsId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }


        /// <summary>
        /// Returns an empty table both when the product number is not found and when the lookup
        /// fails.
        /// </summary>
        public static DataTable GetVareByVareNr(string varenr)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVareByVareNr(varenr);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }

        /// <summary>
        /// Unlike the one-argument overload, a failure here is not written to the error file.
        /// </summary>
        public static DataTable GetVareByVareNr(string varenr, Int32 _regnskabsId)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVareByVareNr(varenr, _regnskabsId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// A barcode with no match and a failed lookup both return an empty table, and only the
        /// failure leaves an entry in the error file.
        /// </summary>
        public static DataTable GetVareByBarcode(string Barcode)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVareByBarcode(Barcode);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }

        /// <summary>
        /// A quick number that is not found and a lookup that throws both give an empty table, and
        /// neither case is logged.
        /// </summary>
        public static DataTable GetVareByQuickNr(string QuickNr)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetVareByQuickNr(QuickNr);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Starts from an empty string, so a missing text and a failed lookup both return "".
        /// </summary>
        public static string GetPopUpText(string VareNummer)
        {
            string textPopup = "";
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    // The "" start value survives only when the call throws. Whatever DBVare
                    // returns, null included, is passed on unchanged.
                    textPopup = dbVare.GetPopUpText(VareNummer);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return textPopup;
        }

        /// <summary>
        /// sort_by is handed through unchanged to DBVare.GetAllInvenLocations.
        /// </summary>
        public static DataTable GetAllInvenLocations(string sort_by)
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    dt = dbVare.GetAllInvenLocations(sort_by);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return dt;
        }

        public static DataTable GetAllInvenPositions()
        {
            DataTable dt = new DataTable();
            using (DBVare dbVare = new DBVare())
            {
                try
                {
                    // An exception here returns the empty table with no log entry, unlike
                    // GetAllInvenLocations above, which writes to the error file.
                    dt = dbVare.GetAllInvenPositions();
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }
    }
}
