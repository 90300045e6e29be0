using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.DAL
{
    /// <summary>
    /// Returns the column layout of a table without any rows, read through the caller's adapter.
    /// </summary>
    public class db_get_empty_tables : IDisposable
    {
        /// <summary>
        /// Empty table
        /// </summary>
        /// <param name="da"></param>
        /// <param name="_table_name"></param>
        public DataTable get_empty_table(SqlDataAdapter da, string _table_name)
        {
            DataTable dt_result = new DataTable(_table_name);

            // The name is concatenated into the SQL, so only letters, digits, underscore, dot and
            // brackets are allowed. A null name passes this check, and the SELECT then fails.
            foreach (char c in _table_name ?? "")
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.' && c != '[' && c != ']')
                    throw new ArgumentException("Invalid table name", "_table_name");
            }

            // clear parameters
            da.SelectCommand.Parameters.Clear();
            // Sets the type of command text
            da.SelectCommand.CommandType = CommandType.Text;
            // Sets the Query

            da.SelectCommand.CommandText = "SET FMTONLY ON SELECT * FROM " + _table_name + " SET FMTONLY OFF ";

            // Fill DataTable
            da.Fill(dt_result);
            return dt_result;
        }//## get_empty_table



        /// <summary>
        /// Empty InvenTransactions
        /// </summary>
        /// <param name="da"></param>
        public DataTable get_empty_inven_transactions(SqlDataAdapter da)
        {
            DataTable dt_result = new DataTable("InvenTransactions");

            // clear parameters
            da.SelectCommand.Parameters.Clear();
            // Sets the type of command text
            da.SelectCommand.CommandType = CommandType.Text;
            // Sets the Query

            da.SelectCommand.CommandText = "SET FMTONLY ON SELECT * FROM InvenTransactions SET FMTONLY OFF ";

            // Fill DataTable
            da.Fill(dt_result);
            return dt_result;
        }//## get_empty_inven_transactions



        /// <summary>
        /// C#.NET IDisposable interface
        /// C#.NET IDisposable Implementation
        /// </summary>
        /// <see cref="http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.100).aspx"/>
        /// <see cref="http://msdn.microsoft.com/en-us/library/ms244737%28v=vs.85%29.aspx"/>        
        /// <see cref="http://msdn.microsoft.com/en-us/library/System.IDisposable.aspx"/>
        public void Dispose()
        {
            // There are no resources to release. Dispose exists so callers can use the class in a
            // using block.
            Dispose(true);
        }//## Dispose

        /// <summary>
        /// Basisklasse til db_get_empty_tables
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                disposing = true;
            }
        }//## Dispose





    } //## db_get_empty_tables
}
