/*
 * Replaces an old key value with a new one in database rows and deletes Debitor records, all
 * through commands on GlobalVar.sqlTransactiontrackingConnection enlisted in
 * GlobalVar.Transaction. The caller therefore opens that connection, begins the transaction, runs
 * the needed methods and then commits or rolls back, so the whole set of changes is kept or undone
 * together. Each method returns true once its statement has run and false after writing the
 * exception to an error file under the application's base directory; affected row counts are never
 * checked.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_product_merge : IDisposable
    {
        #region upd_table_column_with_product_no

        public bool upd_table_column_with_product_no(string table, string column, string debitor_new, string debitor_old, bool check_company)
        {
            bool _status = false;

            string _sqlTxt;

            _sqlTxt = "UPDATE [dbo].[" + table + "] SET [" + column + "] = @new WHERE " + column + " = @old ";
            // The trailing space in the text above lets the Company condition be appended
            // directly.
            if (check_company)
                _sqlTxt += "AND Company = @Company";


            SqlCommand _sqlCmd = new SqlCommand(_sqlTxt, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // A null value is sent as DBNull; in the WHERE clause that matches no rows, since =
            // NULL is never true.
            _sqlCmd.Parameters.AddWithValue("@new", (object)debitor_new ?? DBNull.Value);
            _sqlCmd.Parameters.AddWithValue("@old", (object)debitor_old ?? DBNull.Value);
            if (check_company)
                _sqlCmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            SqlDataReader _reader = null;
            try
            {
                _sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // ExecuteReader runs the UPDATE; the statement returns no result set, and the
                // reader is only closed in the finally block.
                _reader = _sqlCmd.ExecuteReader();
                // True means the statement ran, even if no row held the old value.
                return true;
            }
            catch (Exception ex)
            {
                // Any error becomes false; the exception is logged here.
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return false;
            }
            finally
            {
                if (_reader != null)
                    _reader.Close();
            }

        }
        #endregion

        #region upd_table_document_column_with_product_no

        /// <summary>
        /// Same shape as the generic update but fixed to KontoNr in Documents and limited to rows
        /// whose FromModule is 3 and FromSubModule is 8; the two numbers are written into the SQL
        /// text as literals.
        /// </summary>
        public bool upd_table_document_column_with_product_no(string _new, string _old, bool check_company)
        {
            bool _status = false;

            string _sqlTxt;

            _sqlTxt = "UPDATE [dbo].[Documents] SET [KontoNr] = @new WHERE KontoNr = @old AND FromModule = " + 3 + " AND FromSubModule = " + 8 + " ";
            if (check_company)
                _sqlTxt += "AND Company = @Company";


            SqlCommand _sqlCmd = new SqlCommand(_sqlTxt, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            _sqlCmd.Parameters.AddWithValue("@new", (object)_new ?? DBNull.Value);
            _sqlCmd.Parameters.AddWithValue("@old", (object)_old ?? DBNull.Value);
            if (check_company)
                _sqlCmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            SqlDataReader _reader = null;
            try
            {
                _sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                _reader = _sqlCmd.ExecuteReader();
                return true;
            }
            catch (Exception ex)
            {
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return false;
            }
            finally
            {
                if (_reader != null)
                    _reader.Close();
            }

        }
        #endregion

        /// <summary>
        /// Repoints TextArchiv rows through their relation column, limited to modul 'Lager' and
        /// form 'Vare'.
        /// </summary>
        public bool upd_table_TextArchiv_column_with_product_no(string _new, string _old, bool check_company)
        {
            bool _status = false;

            string _sqlTxt;

            _sqlTxt = "UPDATE [dbo].[TextArchiv] SET [relation] = @new WHERE relation = @old AND modul = 'Lager' AND form = 'Vare' ";
            if (check_company)
                _sqlTxt += "AND Company = @Company";


            SqlCommand _sqlCmd = new SqlCommand(_sqlTxt, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            _sqlCmd.Parameters.AddWithValue("@new", (object)_new ?? DBNull.Value);
            _sqlCmd.Parameters.AddWithValue("@old", (object)_old ?? DBNull.Value);
            if (check_company)
                _sqlCmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            SqlDataReader _reader = null;
            try
            {
                _sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                _reader = _sqlCmd.ExecuteReader();
                return true;
            }
            catch (Exception ex)
            {
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return false;
            }
            finally
            {
                if (_reader != null)
                    _reader.Close();
            }

        }

        #region del_debitor
        /// <summary>
        /// Deletes the Debitor row and its Deb_values rows for debitor_old in one batch of two
        /// statements; unlike the update methods, these deletes are always limited by Company.
        /// </summary>
        public bool del_debitor(string debitor_old)
        {
            string _sqlTxt = "DELETE FROM [dbo].[Debitor] WHERE DebitorNr = @DebitorNr AND Company = @Company;";
            _sqlTxt += "DELETE FROM [dbo].[Deb_values] WHERE DebitorNr = @DebitorNr AND Company = @Company;";

            bool _status = false;

            SqlCommand _sqlCmd = new SqlCommand(_sqlTxt, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            _sqlCmd.Parameters.AddWithValue("@DebitorNr", (object)debitor_old ?? DBNull.Value);
            _sqlCmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            SqlDataReader _reader = null;
            try
            {
                _sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                _reader = _sqlCmd.ExecuteReader();
                _status = true;
            }
            catch (Exception ex)
            {
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                _status = false;
            }
            finally
            {
                if (_reader != null)
                    _reader.Close();
            }

            return _status;
        }
        #endregion

        #region Dont change

        /// <summary>
        /// The class holds no fields, so these methods and the finalizer release nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
        }

        ~db_product_merge()
        {
            Dispose(false);
        }

        #endregion
    }
}
