/*
 * Reads payment terms from BETALBET for the active company, either all of them ordered by Nr or
 * the one with a given Nr. Both methods reuse the caller's adapter, clearing its parameters and
 * replacing its select command. Dispose releases nothing, so the adapter stays with the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class db_payment : IDisposable
    {
        #region Constructors

        public db_payment()
        {
        }

        #endregion

        #region Payment Terms

        public DataTable get_all_payment_terms(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("BETALBET");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM BETALBET WHERE Company = @Company ORDER BY Nr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// The Company filter keeps out terms with the same Nr that belong to other companies. An
        /// unknown Nr gives an empty table, not an exception.
        /// </summary>
        public DataTable get_payment_terms(int Nr, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("BETALBET");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM BETALBET WHERE Company = @Company AND Nr = @Nr ORDER BY Nr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@Nr", Nr);
            da.Fill(dt);

            return dt;
        }
        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing == false)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }

        #endregion
    }
}
