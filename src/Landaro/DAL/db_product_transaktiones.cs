/*
 * Reads rows of the Varepost table for the active company through a SqlDataAdapter that the caller
 * supplies. It returns either all rows sorted by VareNr or only the rows whose id is -1. Each
 * method resets the adapter's parameters and command text before filling a new table named
 * Varepost.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Landaro.DAL
{
    public class db_product_transaktiones : IDisposable
    {
        public db_product_transaktiones()
        {
        }

        /// <summary>
        /// Fill adds the Varepost columns even when no row has id -1, so the returned table carries
        /// the schema even when it is empty.
        /// </summary>
        public DataTable GetVarepostTable(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("Varepost");
            // The adapter is passed in and reused, so parameters left by an earlier query are
            // removed before the text is replaced.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT TOP 1 * FROM Varepost WHERE Company='" + Utilities.GlobalVar.ActiveId.ToString() + "' AND id='-1' ORDER BY id";
            da.Fill(myTable);
            return myTable;
        }

        public DataTable get_all_vare_post(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("Varepost");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Varepost WHERE Company='" + Utilities.GlobalVar.ActiveId.ToString() + "' ORDER BY VareNr";
            da.Fill(myTable);
            return myTable;
        }


        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                // Release unmanaged resources. If disposing is false, 
                // only the following code is executed.

                if (disposing)
                {
                    // Release managed resources.
                }
                disposing = true;
            }
        }
    }
}
