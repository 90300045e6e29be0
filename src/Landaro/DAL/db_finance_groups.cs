/*
 * Reads finance groups for the active company through an adapter the caller supplies. Each method
 * replaces the adapter's SelectCommand text and parameters with its own query, binds Company to
 * GlobalVar.ActiveId and fills a new table named finance_groups. The caller's adapter is therefore
 * left holding the last query run. Exceptions from Fill are not caught here;
 * db_finance_groups_func wraps these calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_finance_groups : IDisposable
    {
        public db_finance_groups()
        { }//public db_finance_groups()
        //
        // GetAllFinanceGroups
        public DataTable GetAllFinanceGroups(SqlDataAdapter da)
        {
            // Mod the command
            DataTable dt = new DataTable("finance_groups");
            string SQLString = "";
            SQLString = "SELECT * FROM finance_groups WHERE Company=@Company";
            // Clearing first is required because the same adapter is reused between calls, and a
            // parameter left from an earlier query would otherwise stay bound to this command.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQLString;

            SqlParameter Comp_Parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Comp_Parameter.Direction = ParameterDirection.Input;
            Comp_Parameter.Value = GlobalVar.ActiveId;

            // Fill opens the adapter's connection if it is closed and closes it again afterwards;
            // a company with no groups yields an empty table that still has the columns of
            // finance_groups.
            da.Fill(dt);

            return dt;
        }//public DataTable GetAllFinanceGroups(SqlDataAdapter da)
        //
        // GetFinaceGroupByNo
        public DataTable GetFinaceGroupByNo(int GroupNo, SqlDataAdapter da)
        {
            // Mod the command
            DataTable dt = new DataTable("finance_groups");
            string SQLString = "";
            SQLString = "SELECT * FROM finance_groups WHERE Company = @Company AND No = @No";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = SQLString;

            // SqlClient binds parameters by name, so adding @No before @Company does not change
            // the query.
            SqlParameter GroupNo_Parameter = da.SelectCommand.Parameters.Add("@No", SqlDbType.Int);
            GroupNo_Parameter.Direction = ParameterDirection.Input;
            GroupNo_Parameter.Value = GroupNo;

            SqlParameter Comp_Parameter = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Comp_Parameter.Direction = ParameterDirection.Input;
            Comp_Parameter.Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }//public DataTable GetFinaceGroupByNo(int GroupNo, SqlDataAdapter da)
        //
        public void Dispose()
        {
            // Reached when a using block in db_finance_groups_func ends.
            Dispose(true);
        }//public void Dispose()
        //
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                // Dispose objects
                if (disposing)
                { }
                disposing = true;
            }//if(!disposing)
        }//protected void Dispose(bool disposing)
    }//public class db_finance_groups : IDisposable
}//namespace Landaro.DAL
