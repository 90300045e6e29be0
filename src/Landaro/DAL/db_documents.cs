/*
 * Queries the Documents and DocHistory tables for the company in GlobalVar.ActiveId, either to
 * test whether matching documents exist or to return them. All methods reuse the caller's
 * da.SelectCommand, clearing its parameters before setting new text, and leave the adapter and its
 * connection to the caller. The existence checks fill a table and test Rows.Count.
 * mobil_document_exist rethrows errors, while both document_exist overloads turn them into false.
 * The get methods let exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Keeps no state. Dispose and the finalizer do nothing, and disposing never touches the
    /// caller's adapter.
    /// </summary>
    public class db_documents : IDisposable
    {
        #region // Constructors //
        public db_documents()
        {

        }
        #endregion

        #region // Public Methodos
        /// <summary>
        /// Returns true when at least one row of the active company has this mobile id. Any
        /// exception, such as a missing SelectCommand or a lost connection, reaches the caller,
        /// so "query failed" is never reported as "not found".
        /// </summary>
        public bool mobil_document_exist(string mobil_id, SqlDataAdapter da)
        {
            bool b = false;

            try
            {
                DataTable dt = new DataTable("Documents");

                // Parameters left by an earlier query on the shared SelectCommand would otherwise
                // be sent along with this one.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                // Only mobil_id is selected because only the row count is used. The company id is
                // joined into the text, while mobil_id goes through a parameter, and a null
                // mobil_id is sent as an empty string.
                da.SelectCommand.CommandText = "SELECT mobil_id FROM Documents WHERE Company = " + GlobalVar.ActiveId + " AND mobil_id = @mobil_id;";
                SqlParameter param1 = da.SelectCommand.Parameters.Add("@mobil_id", System.Data.SqlDbType.VarChar);
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.Value = mobil_id ?? "";

                da.Fill(dt);

                if (dt.Rows.Count > 0)
                    b = true;

            }
            catch
            {
                // throw; rethrows the same exception object with its original stack trace.
                throw;
            }

            return b;
        }

        /// <summary>
        /// Unlike mobil_document_exist, any exception here returns false, so a failed query reads
        /// as no documents. One such case is a null _kontoNr, which is sent as a parameter without
        /// a value and rejected by SQL Server.
        /// </summary>
        public bool document_exist(string _kontoNr, int _fromModule, SqlDataAdapter da)
        {
            bool b = false;

            try
            {
                DataTable dt = new DataTable("Documents");

                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                // Uses the same text as get_documents, so both see the same rows, but only the
                // count is used here.
                da.SelectCommand.CommandText = "SELECT * FROM Documents WHERE Company=@Company AND KontoNr=@KontoNr AND FromModule=@FromModule ORDER BY FromSubModule ASC, FromLinkId ASC, CreatedDate DESC";
                SqlParameter param1 = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.Value = GlobalVar.ActiveId;
                SqlParameter param2 = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
                param2.Direction = System.Data.ParameterDirection.Input;
                param2.Value = _kontoNr;

                SqlParameter param3 = da.SelectCommand.Parameters.Add("@FromModule", System.Data.SqlDbType.Int);
                param3.Direction = System.Data.ParameterDirection.Input;
                param3.Value = _fromModule;

                da.Fill(dt);

                if (dt.Rows.Count > 0)
                    b = true;

            }
            catch
            {
                b = false;
            }

            return b;
        }

        /// <summary>
        /// Rows come grouped by FromSubModule, then FromLinkId, with the newest CreatedDate first
        /// inside each group. Example: the sub module 1 rows for links A and B come before any sub
        /// module 2 row, and the link A rows run from newest to oldest. Exceptions are not caught.
        /// </summary>
        public DataTable get_documents(string _kontoNr, int _fromModule, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Documents");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Documents WHERE Company=@Company AND KontoNr=@KontoNr AND FromModule=@FromModule ORDER BY FromSubModule ASC, FromLinkId ASC, CreatedDate DESC";
            SqlParameter param1 = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            param1.Direction = System.Data.ParameterDirection.Input;
            param1.Value = GlobalVar.ActiveId;
            SqlParameter param2 = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            param2.Direction = System.Data.ParameterDirection.Input;
            param2.Value = _kontoNr;

            SqlParameter param3 = da.SelectCommand.Parameters.Add("@FromModule", System.Data.SqlDbType.Int);
            param3.Direction = System.Data.ParameterDirection.Input;
            param3.Value = _fromModule;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Adds FromSubModule and FromLinkId to the account and module filter, so it matches the
        /// documents of one linked item. With those two columns fixed, the ORDER BY in effect sorts
        /// only by CreatedDate. As in the other overload, errors return false.
        /// </summary>
        public bool document_exist(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId, SqlDataAdapter da)
        {

            bool b = false;

            try
            {
                DataTable dt = new DataTable("Documents");

                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM Documents WHERE Company=@Company AND KontoNr=@KontoNr AND FromModule=@FromModule AND FromSubModule=@FromSubModule AND FromLinkId=@FromLinkId ORDER BY FromSubModule ASC, FromLinkId ASC, CreatedDate DESC";
                SqlParameter param1 = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.Value = GlobalVar.ActiveId;
                SqlParameter param2 = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
                param2.Direction = System.Data.ParameterDirection.Input;
                param2.Value = _kontoNr;

                SqlParameter param3 = da.SelectCommand.Parameters.Add("@FromModule", System.Data.SqlDbType.Int);
                param3.Direction = System.Data.ParameterDirection.Input;
                param3.Value = _fromModule;

                SqlParameter param4 = da.SelectCommand.Parameters.Add("@FromSubModule", System.Data.SqlDbType.Int);
                param4.Direction = System.Data.ParameterDirection.Input;
                param4.Value = _fromSubModule;


                SqlParameter param5 = da.SelectCommand.Parameters.Add("@FromLinkId", System.Data.SqlDbType.VarChar);
                param5.Direction = System.Data.ParameterDirection.Input;
                param5.Value = _fromLinkId;

              
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                    b = true;

            }
            catch
            {
                b = false;
            }

            return b;
        }

        /// <summary>
        /// Same filter as the five-argument document_exist, returning the rows newest first.
        /// Exceptions are not caught.
        /// </summary>
        public DataTable get_documents(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Documents");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Documents WHERE Company=@Company AND KontoNr=@KontoNr AND FromModule=@FromModule AND FromSubModule=@FromSubModule AND FromLinkId=@FromLinkId ORDER BY FromSubModule ASC, FromLinkId ASC, CreatedDate DESC";
            SqlParameter param1 = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            param1.Direction = System.Data.ParameterDirection.Input;
            param1.Value = GlobalVar.ActiveId;
            SqlParameter param2 = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            param2.Direction = System.Data.ParameterDirection.Input;
            param2.Value = _kontoNr;

            SqlParameter param3 = da.SelectCommand.Parameters.Add("@FromModule", System.Data.SqlDbType.Int);
            param3.Direction = System.Data.ParameterDirection.Input;
            param3.Value = _fromModule;

            SqlParameter param4 = da.SelectCommand.Parameters.Add("@FromSubModule", System.Data.SqlDbType.Int);
            param4.Direction = System.Data.ParameterDirection.Input;
            param4.Value = _fromSubModule;

            SqlParameter param5 = da.SelectCommand.Parameters.Add("@FromLinkId", System.Data.SqlDbType.VarChar);
            param5.Direction = System.Data.ParameterDirection.Input;
            param5.Value = _fromLinkId;

           
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// _fromModule is matched against DocHistory.TableLink and _fromLinkId against
        /// DocHistory_Id, always within the active company. Rows come with the newest c_date first.
        /// </summary>
        public DataTable get_documents_history( int _fromModule, string _fromLinkId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("DocHistory");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM DocHistory WHERE Company=@Company AND TableLink=@TableLink AND DocHistory_Id=@DocHistory_Id ORDER BY c_date DESC";
            SqlParameter param1 = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            param1.Direction = System.Data.ParameterDirection.Input;
            param1.Value = GlobalVar.ActiveId;
            

            SqlParameter param3 = da.SelectCommand.Parameters.Add("@TableLink", System.Data.SqlDbType.Int);
            param3.Direction = System.Data.ParameterDirection.Input;
            param3.Value = _fromModule;

            SqlParameter param5 = da.SelectCommand.Parameters.Add("@DocHistory_Id", System.Data.SqlDbType.VarChar);
            param5.Direction = System.Data.ParameterDirection.Input;
            param5.Value = _fromLinkId;


            da.Fill(dt);

            return dt;
        }
        #endregion

        protected void Dispose(bool disposing)
        {
            
        }

        public void Dispose()
        {
            
        }

        ~db_documents()
        {
            Dispose(false);
        }
    }
}
