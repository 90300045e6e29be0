/*
 * Gives read and delete access to the LREGHVD and LREGLIN tables and their _TMP copies, plus a
 * free-text search over a table the caller names. The constructor sets up one SqlConnection and
 * SqlDataAdapter pair, and every method reuses the adapter's SelectCommand: it clears the
 * parameters, replaces the command text and runs it with Fill into a new DataTable. Every query is
 * limited to the company in GlobalVar.ActiveId, which is read at call time, so changing the active
 * company changes what later calls see. SletBilag and SletTempBilag run the private delete helpers
 * in sequence and turn any exception into a false result. Dispose releases the adapter and closes
 * the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBKøbsBilag : IDisposable
    {
        /// <summary>
        /// Assigned by the constructor through a ref argument and closed in Dispose.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Shared by all methods, and each call overwrites its command text and parameters, so
        /// nothing from an earlier call carries over into the next query.
        /// </summary>
        private SqlDataAdapter da;

        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();
        
        private string defaultSQL = "SELECT * FROM LREGHVD_TMP"; // needed to make valid sql connection;

        #region Dataservices Dispose and constructors
        
        #region constructors

        public DBKøbsBilag()
        {
            // Passes the default query and refs to cn and da so both fields get their values here.
            // Every other method dereferences da.SelectCommand and depends on this call having
            // succeeded. The last string identifies this file and class.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKøbsBilag.cs DBKøbsBilag");
        }

        #endregion

        public DataTable GetAllBookedKøbsbilagHoveder()
        {
            //Create a Table
            DataTable table = new DataTable("LREGHVD");
            // The adapter is shared, so this clear is needed: otherwise a @searchText parameter
            // left by GetAllFinPosterFAQ would still be attached to this command.
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns all LREGHVD rows of the active company sorted by BilagsNr, or an empty table
            // if there are none. The company id is concatenated into the text rather than passed
            // as a parameter.
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGHVD WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY BilagsNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetBookedKøbsbilagHoved(int _bilagstype, int _bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGHVD");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Filters on both BilagsType and BilagsNr, so only rows with that pair come back. For
            // example, type 1 and number 1005 give "... AND BilagsType = 1 AND BilagsNr = 1005
            // ORDER BY BilagsNr".
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGHVD WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + 
                " AND BilagsType = " + _bilagstype.ToString() +
                " AND BilagsNr = " + _bilagsnr.ToString() +
                " ORDER BY BilagsNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetAllBookedKøbsbilagLinjer()
        {
            //Create a Table
            DataTable table = new DataTable("LREGLIN");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the LREGLIN rows of every BilagsNr together, ordered only by BilagsNr, so
            // rows within one BilagsNr come back in no set order.
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGLIN WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY BilagsNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetBeloningBookedLinier(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGLIN");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Ordered by LinieNr, unlike the all-rows query, so the rows of one
            // BilagsType/BilagsNr pair come back in line order.
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGLIN WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() +
                " ORDER BY LinieNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetAllKøbsbilagHoveder()
        {
            //Create a Table
            DataTable table = new DataTable("LREGHVD_TMP");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Runs the same reads against LREGHVD_TMP. Each DataTable is named after its source
            // table, so callers can tell LREGHVD rows from _TMP rows by TableName.
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGHVD_TMP WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY BilagsNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetKøbsbilagHoved(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGHVD_TMP");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGHVD_TMP WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() + 
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() +
                " ORDER BY BilagsNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public DataTable GetBeloningKøbsbilagLinier(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGLIN_TMP");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM LREGLIN_TMP WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() +
                " ORDER BY LinieNr ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        private DataTable SletTmpKøbsbilagLinier(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGLIN_TMP");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Runs a DELETE through Fill. The adapter executes the statement, no result set comes
            // back and the returned table stays empty, so callers cannot learn how many rows were
            // removed.
            da.SelectCommand.CommandText =
                "DELETE FROM LREGLIN_TMP WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() + " ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        private DataTable SletTmpKøbsbilagHoved(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGHVD_TMP");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "DELETE FROM LREGHVD_TMP WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() + " ";


            //Fill the table
            da.Fill(table);

            return table;
        }
        private DataTable SletKøbsbilagLinier(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGLIN");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Deletes from LREGLIN by the same company, type and number key. If no rows match, the
            // statement affects nothing and raises no exception.
            da.SelectCommand.CommandText =
                "DELETE FROM LREGLIN WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() + " ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        private DataTable SletKøbsbilagHoved(int bilagstype, int bilagsnr)
        {
            //Create a Table
            DataTable table = new DataTable("LREGHVD");
            da.SelectCommand.Parameters.Clear();

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "DELETE FROM LREGHVD WHERE " +
                "Company = " + GlobalVar.ActiveId.ToString() +
                " AND BilagsType = " + bilagstype.ToString() +
                " AND BilagsNr = " + bilagsnr.ToString() + " ";

            //Fill the table
            da.Fill(table);

            return table;
        }
        public Boolean SletTempBilag(int bilagstype, int bilagsnr)
        {
            // Stays false unless both deletes complete.
            Boolean results = false;

            try
            {
                // The rows in LREGLIN_TMP are deleted before the LREGHVD_TMP rows. If this call
                // throws, the second delete never runs and the method returns false.
                DataTable linier = SletTmpKøbsbilagLinier(bilagstype, bilagsnr);
                // If this second delete throws, the LREGLIN_TMP rows removed just before stay
                // deleted, yet the method still reports false.
                DataTable hoved = SletTmpKøbsbilagHoved(bilagstype, bilagsnr);
                results = true;
            }
            catch
            {
                // Any exception from either delete is swallowed here and reported only as false,
                // with no details kept.
                return results;
            }
            return results;
        }
        public Boolean SletBilag(int bilagstype, int bilagsnr)
        {
            Boolean results = false;

            try
            {
                // Uses the same order as SletTempBilag, LREGLIN first and then LREGHVD, and leaves
                // the _TMP tables untouched.
                DataTable linier = SletKøbsbilagLinier(bilagstype, bilagsnr);
                DataTable hoved = SletKøbsbilagHoved(bilagstype, bilagsnr);
                results = true;
            }
            catch
            {
                return results;
            }
            return results;
        }

        /// <summary>
        /// Searches the table named by _fromTable for rows of the active company where any of
        /// BilagsNr, KontoNr, Tekst, Eksternt_BilagsNr or TransAkt contains _searchText, newest
        /// Dato first. That table must have those columns plus Company and Dato.
        /// </summary>
        public DataTable GetAllFinPosterFAQ(string _searchText, string _fromTable)
        {
            //Create a Table
            DataTable table = new DataTable(_fromTable);
            da.SelectCommand.Parameters.Clear();
            // Wrapping the text in % makes a substring match: "12" becomes "%12%", which matches
            // "12", "3120" or "A12B" in any of the five columns. A null _searchText concatenates
            // as empty, giving "%%", which matches every non-null value.
            da.SelectCommand.Parameters.Add(new SqlParameter { Direction = ParameterDirection.Input, ParameterName = "@searchText", Value = "%" + _searchText + "%", SqlDbType = SqlDbType.NVarChar });

            //SQl and Command objects
            da.SelectCommand.CommandType = CommandType.Text;
            // Only the search text is a parameter, while the table name and company id go into the
            // text. Unlike the other methods, this one writes the company id inside quotes.
            da.SelectCommand.CommandText =
                "SELECT * FROM " + _fromTable + " WHERE " +
                "Company='" + GlobalVar.ActiveId + "'" +
                " AND (BilagsNr LIKE @searchText " +
                "OR KontoNr LIKE @searchText " +
                "OR Tekst LIKE @searchText " +
                "OR Eksternt_BilagsNr LIKE @searchText " +
                "OR TransAkt LIKE @searchText " +
                ") ORDER BY Dato DESC";

            //Fill the table
            da.Fill(table);

            return table;
        }
        #region IDispose lag

        /// <summary>
        /// With disposing false, as when called from the finalizer, nothing is done.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The adapter is disposed only when it was assigned. The connection is closed
                // here, not disposed.
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }

        #region IDisposable Members

        // Implement IDisposable
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Suppresses the finalizer after an explicit Dispose, so Dispose(false) does not run
            // later for this instance.
            GC.SuppressFinalize(this);
        }

        #endregion
        // Destructor
        ~DBKøbsBilag()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }
        #endregion

        #endregion
    }
}
