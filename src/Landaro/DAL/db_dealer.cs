using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
namespace Landaro.DAL
{
    /* Dealer Information 
     * 
     * *************/
    public class db_dealer : IDisposable
    {
        #region Constructor, Properties and Methods
        /* Constructor */
        public db_dealer()
        {
        }
        /* End Constructor */
        /* Dealer information */
        public DataTable get_dealer_info(SqlDataAdapter da)
        {
            /* Create instance of DataTable */
            DataTable dealerInfoDT = new DataTable("DealerInfo");
            /* Setup the Adapter parameters */
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            // TOP (1) without ORDER BY returns one arbitrary dealer row if the table holds
            // several, so callers get at most one row and an empty table when Dealers is empty.
            da.SelectCommand.CommandText = "SELECT TOP (1) forhandler_id, Name, Adress1, Adress2, ZipCode, City, Email, Website, Phone, Logo FROM Dealers";
            /* Fill the DataTable */
            da.Fill(dealerInfoDT);
            // The caller owns the adapter and its connection; only the select text is replaced
            // here.
            return dealerInfoDT;

        }
        /* End of dealer information */
        #endregion
        #region IDisposable Members

        /* Implement IDisposable. */
        protected void Dispose(bool disposing){}
        public void Dispose()
        {
        } 
        /* Use C# destructor syntax for finalization code. */
        ~db_dealer()
        {
            // Dispose(bool) is empty, so finalization releases nothing; the adapter and connection
            // passed in stay the caller's to close.
            Dispose(false);
        }
        #endregion
    }
}
