/*
 * Static entry points over db_ledger_journal: each static method creates an instance in a using
 * block, forwards its arguments unchanged, and reports any exception through
 * Log_files.Error_log_email with a timestamp and a label naming the method. Most of them then
 * return a default value (an empty DataTable, false or 0), so for the table-returning ones a
 * failure looks the same as an empty result. get_ledger_journal_lines,
 * get_ledger_journal_lines_w_debit_kredit and get_ledger_journal_Last_line_number log and then
 * rethrow instead. The caller owns the SqlDataAdapter and SqlConnection passed through and must
 * have them configured, and open where a command needs it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_ledger_journal_func
    {

        public static DataTable get_ledger_journal(SqlDataAdapter da)
        {
            // Starting with an empty table means a failed query still returns a non-null
            // DataTable, with no rows and no columns.
            DataTable dataTable = new DataTable();

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    dataTable = objLedger_journal.get_ledger_journal(da);
                }
                catch (Exception ex)
                {
                    // The timestamp is DateTime.Now.ToString() with slashes and spaces turned into
                    // underscores and colons removed, so a time part like 14:05:09 becomes 140509.
                    // The rest of the text still follows the current culture's date format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs get_ledger_journal (#db_call)", ex, "");
                }

            }

            return dataTable;
        }

        public static DataTable get_ledger_journal(int kladde_id, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable();

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    dataTable = objLedger_journal.get_ledger_journal(kladde_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs get_ledger_journal(int kladde_id) (#db_call)", ex, "");
                }

            }

            return dataTable;
        }

        public static DataTable get_ledger_journal_lines(int kladde_id, string order_by, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable();

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    dataTable = objLedger_journal.get_ledger_journal_lines(kladde_id, order_by, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs get_ledger_journal_lines(int kladde_id) (#db_call)", ex, "");
                    // Unlike get_ledger_journal, this rethrows after logging, so a bad order_by or
                    // a failed query reaches the caller instead of coming back as an empty table.
                    throw;
                }

            }

            return dataTable;
        }

        public static DataTable get_ledger_journal_lines_w_debit_kredit(int kladde_id, string order_by, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable();

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    dataTable = objLedger_journal.get_ledger_journal_lines_w_debit_kredit(kladde_id, order_by, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs get_ledger_journal_lines_w_debit_kredit(int kladde_id) (#db_call)", ex, "");
                    // Rethrows after logging, so query errors reach the caller, as in
                    // get_ledger_journal_lines.
                    throw;
                }

            }

            return dataTable;
        }

        public static int get_ledger_journal_Last_line_number(int kladde_id, SqlDataAdapter da)
        {
            int resultValue = 0;

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    resultValue = objLedger_journal.get_ledger_journal_Last_line_number(kladde_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs get_ledger_journal_Last_line_number(int kladde_id) (#db_call)", ex, "");
                    // Rethrows after logging. A journal without lines is not an error here; the
                    // inner method returns 0 for it.
                    throw;
                }
            }

            return resultValue;
        }

        public static bool delete_ledger_journal(int _kalddeId, SqlDataAdapter da, SqlConnection cn)
        {
            bool result = false;
            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    // The inner method already turns errors from ExecuteNonQuery into false, so
                    // this catch only sees exceptions raised before the command runs, such as a
                    // null cn or da.
                    result = objLedger_journal.delete_ledger_journal(_kalddeId, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs delete_ledger_journal() (#DBCALL)", ex, "");
                }

            }

            return result;
        }

        public static bool delete_ledger_journal_records(int _kalddeId, SqlDataAdapter da, SqlConnection cn)
        {
            bool result = false;
            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    // Same pattern as delete_ledger_journal: false comes either from the inner
                    // catch or from an exception caught here.
                    result = objLedger_journal.delete_ledger_journal_records(_kalddeId, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs delete_ledger_journal_records() (#DBCALL)", ex, "");
                }

            }

            return result;
        }

        public static DataTable get_ledger_journal_opening(string _journal_name, SqlDataAdapter da)
        {
            DataTable dataTable = new DataTable();

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    // A failed lookup returns an empty table, the same as a name with no match, so
                    // a caller checking Rows.Count gets 0 in both cases.
                    dataTable = objLedger_journal.get_ledger_journal_opening(_journal_name, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs get_ledger_journal_opening(string _journal_name) (#db_call)", ex, "");
                }
            }

            return dataTable;
        }

        public static bool create_finance_journal(LandaroKasseKladde _kasseKladde, bool _withTransAkt, out int _kladdeId, SqlDataAdapter da, SqlConnection cn)
        {
            // C# requires the out parameter to be assigned on every path, including the catch, and
            // this keeps it 0 when the inner call throws, for instance on a null _kasseKladde.
            // resultValue then stays false.
            _kladdeId = 0;
            bool resultValue = false;

            using (db_ledger_journal objLedger_journal = new db_ledger_journal())
            {
                try
                {
                    resultValue = objLedger_journal.create_finance_journal(_kasseKladde, _withTransAkt, out _kladdeId, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "db_ledger_journal_func.cs create_finance_journal(##) (#db_call)", ex, "");
                }
            }

            return resultValue;
        }

        public DataTable GetKladdeList()
        {
            DataTable dataTable = new DataTable();

            return dataTable;
        }

        public Int32 GetKladdeId(string Kladde)
        {
            Int32 result = 0;

            return result;
        }

        public bool OpretKladde(string Kladde)
        {
            bool result = false;

            return result;
        }

        public bool LockOnLockKladde(bool Lock, int kassekladde_id)
        {
            bool result = false;

            return result;
        }

        public bool SletKladdeId(int KasseKladdeId)
        {
            bool result = false;

            return result;
        }

    }
}
