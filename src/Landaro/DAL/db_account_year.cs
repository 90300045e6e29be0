/*
 * Reads the open accounting year rows (ClosedYear = 0) of the active company from AccountYear into
 * a new DataTable through the caller's SqlDataAdapter. Both query methods ask for the same rows,
 * but get_account_settings writes the company id into the SQL text while get_account_year binds it
 * as the Int parameter @Company.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_account_year : IDisposable
    {
        public db_account_year() { }

        /// <summary>
        /// Get account year
        /// temporarily since we only contain 1 account year
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable get_account_settings(SqlDataAdapter da)
        {
            // Zero rows come back when no open year exists for the company, and more than one when
            // several are open.
            DataTable _dataTable = new DataTable("AccountYear");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AccountYear WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND ClosedYear = 0";
            da.Fill(_dataTable);
            return _dataTable;
        }

        public DataTable get_account_year(SqlDataAdapter da)
        {
            string _select_stmt = "SELECT * FROM AccountYear Where Company = @Company And ClosedYear = 0 ";
            System.Data.DataTable _dataTable = new System.Data.DataTable("AccountYear");
            // Cleared before @Company is added so the command holds exactly one parameter of that
            // name when it runs.
            da.SelectCommand.Parameters.Clear();

            SqlParameter sqlpm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            sqlpm_Company.Direction = ParameterDirection.Input;
            sqlpm_Company.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _select_stmt;
            da.Fill(_dataTable);

            return _dataTable;
        }

        /// <summary>
        /// Allows use in a using block, and no resources are held by the class.
        /// </summary>
        public void Dispose() { Dispose(true); }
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
    }
}
