using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_dealer : IDisposable
    {
        public db_dealer()
        {
            
        }

        /// <summary>
        /// The caller owns da. Its SelectCommand parameters and text are replaced, and only the
        /// first Dealers row comes back.
        /// </summary>
        public DataTable get_dealer_info(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("DealerInfo");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = @"SELECT TOP (1) forhandler_id, Name, Adress1, Adress2, ZipCode, City, Email, Website, Phone, Logo FROM Dealers";
            da.Fill(dt);

            return dt;
        }


        #region Dispose methods

        /// <summary>
        /// Dispose implementation
        /// </summary>
        /// <param name="disposing">Indicates whether if Dispose is called by the consumer</param>
        protected void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Implementation of Dispose pattern
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~db_dealer()
        {
            // Dispose(bool) is empty here, so finalizing and disposing both do nothing.
            Dispose(false);
        }

        #endregion


    }
}
