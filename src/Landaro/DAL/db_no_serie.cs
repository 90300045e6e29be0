/*
 * Runs number-series queries and counter stored procedures through a caller-supplied
 * SqlDataAdapter, overwriting its SelectCommand's parameters, command type and text on each call.
 * The series lookup goes through Fill, which opens the connection if needed, while the next-number
 * and next-id methods call the procedures directly with ExecuteScalar or ExecuteNonQuery, so for
 * those the command's connection must already be open. Each of the three counter methods turns any
 * exception into a return value of 0, which callers have to treat as failure. db_no_serie_func
 * wraps these methods for callers.
 */
using System;
using System.Data;

using Landaro.Utilities;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class db_no_serie : IDisposable
    {
        #region function get_nummer_serie_by_modul()

        ///<summary>
        ///function get_nummer_serie_by_modul()
        ///</summary>
        ///<param name="da"></param>
        ///<returns>DataTable</returns>
        public DataTable get_nummer_serie_by_modul(string _modul, SqlDataAdapter da)
        {
            var ds = new DataTable("NummerSerie");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId.ToString());
            // A null module is sent as DBNull; with the default ANSI_NULLS setting Modul=NULL is
            // never true, so that returns no rows.
            da.SelectCommand.Parameters.AddWithValue("@Modul", (object)_modul ?? DBNull.Value);
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM NummerSerie WHERE Company=@Company AND Modul=@Modul ORDER BY SerieNavn";
            da.Fill(ds);

            return ds;
        }

        #endregion function get_nummer_serie_by_modul()

        /// <summary>
        /// Asks the stored procedure dbo.NummerSerie_Next_No for the next number of the series
        /// named _bilagName in module _modul for the given company.
        /// </summary>
        public int NummerSerie_Next_No(int _company, string _bilagName, string _modul, SqlDataAdapter da)
        {
            int _bilag = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@company", SqlDbType.Int).Value = _company;
                da.SelectCommand.Parameters.Add("@navn", SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.Parameters.Add("@Modul", SqlDbType.VarChar).Value = _modul;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.NummerSerie_Next_No";
                // ExecuteScalar gives the first column of the first row; if no row comes back it
                // is null and the unboxing cast throws, as it also does for a non-int column,
                // which lands in the catch and yields 0.
                _bilag = (int)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                string exstr = ex.Message;
                // Every failure, including a closed connection, becomes 0, so the initial -1 is
                // never returned.
                _bilag = 0;
            }

            return _bilag;
        }

        public long Get_Next_TransAkt(SqlDataAdapter da)
        {
            long _akt_No = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The procedure hands back the new id through the output parameter @Table1ID
                // rather than a result set, so ExecuteNonQuery is enough to run it.
                da.SelectCommand.Parameters.Add("@Table1ID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                da.SelectCommand.CommandText = "dbo.Get_Next_TransAkt";
                da.SelectCommand.ExecuteNonQuery();
                // The output value can only be read after execution; a DBNull there makes
                // Convert.ToInt64 throw, which gives 0.
                _akt_No = Convert.ToInt64(da.SelectCommand.Parameters["@Table1ID"].Value);

            }
            catch (Exception ex)
            {
                string exstr = ex.Message;
                _akt_No = 0;
            }

            return _akt_No;
        }
        /// <summary>
        /// Same pattern as Get_Next_TransAkt, but it calls dbo.Get_Next_TransAkt_Inven_Trans
        /// instead.
        /// </summary>
        public long Get_Next_identification_id(SqlDataAdapter da)
        {
            long _akt_No = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.Add("@Table1ID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                da.SelectCommand.CommandText = "dbo.Get_Next_TransAkt_Inven_Trans";
                da.SelectCommand.ExecuteNonQuery();
                _akt_No = Convert.ToInt64(da.SelectCommand.Parameters["@Table1ID"].Value);

            }
            catch (Exception ex)
            {
                string exstr = ex.Message;
                _akt_No = 0;
            }

            return _akt_No;
        }

        #region IDisposable Members

        /// <summary>
        /// No fields are held, so Dispose releases nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }

        #endregion IDisposable Members
    }
}
