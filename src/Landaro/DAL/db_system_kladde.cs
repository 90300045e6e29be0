/*
 * Reads, deletes and sums rows of SystemKladde and SystemKladdeSales for the current user
 * (Utilities.GlobalVar._CurrentUserId) within the active company. Each method rewrites the
 * SelectCommand of the shared adapter and runs it with Fill, so even DELETE statements go through
 * Fill and come back as an empty table. The balance checks sum Belob, or BelobVAL and BelobRV for
 * the sales journal, and treat a zero or missing sum as balanced. The Return variants give the sum
 * as text or per DKontoNr.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Landaro.DAL
{
    public class db_system_kladde : IDisposable
    {
        public db_system_kladde()
        {
        }

        /// <summary>
        /// Returns every row of the journal that belongs to this user and company, with no
        /// ordering.
        /// </summary>
        public DataTable GetSysKladde(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM SystemKladde WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);
            return myTable;
        }

        /// <summary>
        /// Fill executes the DELETE. The statement returns no result set, so the returned table has
        /// no columns and no rows.
        /// </summary>
        public DataTable DeleteSysKladde(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM SystemKladde WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);
            return myTable;
        }

        public bool SysKladdeInBlance(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // SUM over no rows gives NULL. An empty journal then counts as balanced.
            da.SelectCommand.CommandText = "SELECT SUM(Belob) as Balance FROM SystemKladde WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);

            // An aggregate without GROUP BY returns one row even over no rows, so Rows[0] always
            // exists here. The direct (decimal) cast needs the column to arrive as a decimal.
            if (myTable.Rows[0]["Balance"] == DBNull.Value || (decimal)myTable.Rows[0]["Balance"] == (decimal)0.00) return true;
            else return false;
            
        }

        /// <summary>
        /// Returns the sum formatted in the current culture. When the journal is empty, the sum is
        /// DBNull, the cast throws and the catch returns "".
        /// </summary>
        public string ReturnSysKladdeInBlance(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT SUM(Belob) as Balance FROM SystemKladde WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);
            try
            {
                decimal balance = (decimal)myTable.Rows[0]["Balance"];
                return balance.ToString();
            }
            catch
            {
                return "";
            }
            
        }

        public DataTable ReturnSysKladdeInBlanceGroupBy(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladde");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns one row per DKontoNr with that account's summed Belob. Accounts whose sum is
            // zero still appear.
            da.SelectCommand.CommandText = "SELECT DKontoNr, SUM(Belob) as Balance FROM SystemKladde WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString() + " GROUP BY DKontoNr";
            da.Fill(myTable);
            return myTable;

        }

        /// <summary>
        /// Works like GetSysKladde but reads the sales journal table.
        /// </summary>
        public DataTable GetSysKladdeSales(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladdeSales");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM SystemKladdeSales WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);
            return myTable;
        }

        /// <summary>
        /// Runs the same Fill-driven DELETE as DeleteSysKladde, limited to SystemKladdeSales for
        /// this user and company.
        /// </summary>
        public DataTable DeleteSysKladdeSales(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladdeSales");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM SystemKladdeSales WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);
            return myTable;
        }

        public bool SysKladdeInBlanceSales(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladdeSales");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Both sums come back in one row, and the return value below is decided by BalanceVAL.
            da.SelectCommand.CommandText = "SELECT SUM(BelobVAL) as BalanceVAL, SUM(BelobRV) as BalanceRV FROM SystemKladdeSales WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);

            decimal _BalanceVal = 0;
            // DBNull becomes "", which fails to parse and leaves 0, so an empty sales journal
            // counts as balanced. Example: BelobVAL rows of 150.00 and -150.00 sum to 0, so the
            // method returns true.
            decimal.TryParse(myTable.Rows[0]["BalanceVAL"].ToString(), out _BalanceVal);

            decimal _BalanceRV = 0;
            decimal.TryParse(myTable.Rows[0]["BalanceRV"].ToString(), out _BalanceRV);

            if (_BalanceVal == (decimal)0.00) return true;
            else return false;

        }

        public string ReturnSysKladdeInBlanceSales(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladdeSales");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Sums BelobVAL, the same value that SysKladdeInBlanceSales tests.
            da.SelectCommand.CommandText = "SELECT SUM(BelobVAL) as Balance FROM SystemKladdeSales WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString();
            da.Fill(myTable);
            try
            {
                // DBNull from an empty sales journal makes this cast throw, and the caller then
                // receives "".
                decimal balance = (decimal)myTable.Rows[0]["Balance"];
                return balance.ToString();
            }
            catch
            {
                return "";
            }

        }

        public DataTable ReturnSysKladdeInBlanceGroupBySales(SqlDataAdapter da)
        {
            DataTable myTable = new DataTable("SystemKladdeSales");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Unlike the total above, this per-account grouping sums BelobRV, not BelobVAL.
            da.SelectCommand.CommandText = "SELECT DKontoNr, SUM(BelobRV) as Balance FROM SystemKladdeSales WHERE UserId = " + Utilities.GlobalVar._CurrentUserId.ToString() + " AND Company = " + Utilities.GlobalVar.ActiveId.ToString() + " GROUP BY DKontoNr";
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
