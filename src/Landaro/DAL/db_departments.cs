/*
 * Reads the departments of the active company (GlobalVar.ActiveId) into a DataTable named
 * Departments, sorted by name, through a SqlDataAdapter the caller supplies; db_departments_func
 * wraps it with error logging.
 */
using System;
using System.Data;

using Landaro.Utilities;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class db_departments : IDisposable
    {
        #region function get_all_departments()

        ///<summary>
        ///function get_all_departments()
        ///</summary>
        ///<param name="da"></param>
        ///<returns>DataTable</returns>
        public DataTable get_all_departments(SqlDataAdapter da)
        {
            var ds = new DataTable("Departments");

            // The adapter's SelectCommand is shared with other queries, so its old parameters are
            // cleared first; otherwise parameters left from the adapter's previous query would be
            // sent along with this one.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Departments WHERE Company=@Company ORDER BY name";
            // Fill opens the adapter's connection itself if it is closed; a company with no
            // departments gives an empty table.
            da.Fill(ds);

            return ds;
        }

        #endregion function get_all_departments()


        #region IDisposable Members

        /// <summary>
        /// The class holds no fields, so disposing releases nothing; it only lets callers scope an
        /// instance in a using block.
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
