/*
 * Reads and changes settlement rows (Udligninger), draft settlement rows (UdlignKladde) and the
 * closed state and settled amount of debtor and creditor posts. Each method takes an adapter, and
 * for writes a connection, from the caller, replaces the relevant command on that adapter and runs
 * it directly, with every statement limited to GlobalVar.ActiveId as Company. Reads fill and
 * return a new DataTable, while writes return true when execution does not throw and false when it
 * does. The write methods call ExecuteNonQuery themselves, so the caller must open cn before
 * calling them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
namespace Landaro.DAL
{
    /* Udligninger (settlements) for debitor and kreditor posts
     * 
     * *************/
    public class db_udlign : IDisposable
    {
        #region Constructor, Properties and Methods
        /* Constructor */
        public db_udlign()
        {
        }
        /* End Constructor */
        /* Udligninger for konto */
        public DataTable get_udligninger_by_accounttype(string account_no, int post_type,  SqlDataAdapter da)
        {
            /* Create instance of DataTable */
            DataTable udligningerDT = new DataTable("Debitor");
            /* Setup the Adapter parameters */
            da.SelectCommand.Parameters.Clear();

            string _postTable = "";

            // The post type picks which post table is joined: 0 joins debtor posts (Debpost), 1
            // joins creditor posts (Krepost).
            if (post_type == 0) _postTable = "Debpost"; // debitor
            else if (post_type == 1) _postTable = "Krepost"; // kreditor

            // The join and filters keep only settlements that are not cancelled (Ophaevet=0) and
            // whose referenced post is still open (Closed=0). The rows are ordered by PostRef, so
            // all settlements against one post come out next to each other. Company and post type
            // are written into the text; only the account number goes in as a parameter.
            string _sql = "SELECT Udligninger.Id, Udligninger.Company, Udligninger.PostType, Udligninger.KontoNr, Udligninger.TransAkt, Udligninger.Dato, Udligninger.BelobRV, Udligninger.BelobVAL, Udligninger.Ophaevet, Udligninger.PostRef FROM Udligninger INNER JOIN " + _postTable + " ON Udligninger.PostRef=" + _postTable + ".id WHERE (Udligninger.Company=" + GlobalVar.ActiveId + ") AND (Udligninger.PostType=" + post_type + ") AND (Udligninger.KontoNr=@KontoNr) AND (Udligninger.Ophaevet=0) AND (" + _postTable + ".Closed=0) ORDER BY Udligninger.PostRef";

            // A null account number is replaced with an empty string, so the parameter always has
            // a value to send.
            da.SelectCommand.Parameters.AddWithValue("@KontoNr", account_no ?? "");
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = _sql;
            /* Fill the DataTable */
            da.Fill(udligningerDT);
            return udligningerDT;

        }
        /* Delete udligning
            */
        public bool delete_Udligning_by_PostRef(long _id, SqlDataAdapter da, SqlConnection cn)
        {
            bool _result = false;
            // This removes every settlement row that points at the given post in the active
            // company, not just one settlement.
            string _sql = "DELETE FROM [dbo].[Udligninger] WHERE Company = " + GlobalVar.ActiveId + " AND PostRef=" + _id + " ";

            // A new command from cn overwrites any DeleteCommand already on the adapter. It is
            // executed here rather than through da.Update, and if cn is not open, ExecuteNonQuery
            // throws and the method returns false.
            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = _sql;
            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                // True only means no exception was thrown; a post with no settlement rows still
                // gives true.
                _result = true;
            }
            catch
            {
                // The exception is discarded without logging, unlike in the two update methods
                // below.
                _result = false;
            }
            return _result;
        } // delete data


        /// <summary>
        /// Deletes the draft settlement rows tied to one line of one kladde. The overload below
        /// drops the line filter and clears the whole kladde.
        /// </summary>
        public bool delete_udligningkladde_marked_from_kladde(long _kalddeId, long _kalddeLineId, SqlDataAdapter da, SqlConnection cn)
        {
            bool _result = false;
            string _sql = "DELETE FROM [dbo].[UdlignKladde] WHERE Company = " + GlobalVar.ActiveId + " AND KasseKladdeId=" + _kalddeId + " AND KasseKladdeLineId=" + _kalddeLineId + " ";

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = _sql;
            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                _result = true;
            }
            catch
            {
                _result = false;
            }
            return _result;
        } // delete data

        /* Delete udligningkladde
          */
        public bool delete_udligningkladde_marked_from_kladde(long _kalddeId, SqlDataAdapter da, SqlConnection cn)
        {
            bool _result = false;
            // With no line id in the filter, this clears draft rows for every line of the kladde.
            string _sql = "DELETE FROM [dbo].[UdlignKladde] WHERE Company = " + GlobalVar.ActiveId + " AND KasseKladdeId=" + _kalddeId + " ";

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = _sql;
            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                _result = true;
            }
            catch
            {
                _result = false;
            }
            return _result;
        } // delete data


        /* Get UdlignKladde */
        public DataTable get_udlign_kladde_by_line(int _lineId, int _kladdeId, SqlDataAdapter da)
        {
            /* Create instance of DataTable */
            DataTable udlignKladde = new DataTable("UdlignKladde");
            /* Setup the Adapter parameters */
            da.SelectCommand.Parameters.Clear();
            
            da.SelectCommand.CommandType = CommandType.Text;
            // Rows are ordered by PostRefId, so the draft settlements come out grouped by the post
            // they target.
            da.SelectCommand.CommandText = "SELECT * FROM UdlignKladde WHERE Company=" + GlobalVar.ActiveId + " AND KasseKladdeId=" + _kladdeId + " AND KasseKladdeLineId='" + _lineId + "' ORDER BY PostRefId";
            /* Fill the DataTable */
            da.Fill(udlignKladde);
            return udlignKladde;

        }


        /// <summary>
        /// Updates one Debpost row. Passing true for _openClose sets Closed=1 and false reopens the
        /// post. _udlBelob replaces the stored UdlignetBelobRV rather than being added to it, so
        /// the caller must pass the new total.
        /// </summary>
        public bool close_or_open_debitor_record_by_udligning(int _postId, Boolean _openClose, decimal _udlBelob, SqlDataAdapter da, SqlConnection cn)
        {
            bool _result = false;
            string _sql = "UPDATE Debpost SET Closed=@Closed, UdlignetBelobRV=@UdlignetBelobRV WHERE Company=@Company AND Id=@id ";

            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = _sql;
            da.UpdateCommand.Parameters.Clear();
            // Every value, including the company, goes in as a typed parameter here, unlike the
            // string-built delete and select statements above.
            SqlParameter paraId = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            paraId.Direction = ParameterDirection.Input;
            paraId.Value = _postId;

            SqlParameter paraCompany = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            paraCompany.Direction = ParameterDirection.Input;
            paraCompany.Value = GlobalVar.ActiveId;

            SqlParameter paraClosed = da.UpdateCommand.Parameters.Add("@Closed", SqlDbType.Bit);
            paraClosed.Direction = ParameterDirection.Input;
            paraClosed.Value = _openClose;
            SqlParameter paraUdlignetBelobRV = da.UpdateCommand.Parameters.Add("@UdlignetBelobRV", SqlDbType.Decimal);
            paraUdlignetBelobRV.Direction = ParameterDirection.Input;
            paraUdlignetBelobRV.Value = _udlBelob;

            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                _result = true;
            }
            catch (Exception ex)
            {
                // The full exception text is appended to the error file in the application base
                // directory before false is returned.
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                _result = false;
            }
            return _result;

        } // close or open debitor record


        /// <summary>
        /// This mirrors the debtor method above line for line but updates Krepost, so any change to
        /// one should be made to both.
        /// </summary>
        public bool close_or_open_creditor_record_by_udligning(int _postId, Boolean _openClose, decimal _udlBelob, SqlDataAdapter da, SqlConnection cn)
        {
            bool _result = false;
            string _sql = "UPDATE Krepost SET Closed=@Closed, UdlignetBelobRV=@UdlignetBelobRV WHERE Company=@Company AND Id=@id ";

            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = _sql;
            da.UpdateCommand.Parameters.Clear();
            SqlParameter paraId = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            paraId.Direction = ParameterDirection.Input;
            paraId.Value = _postId;

            SqlParameter paraCompany = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            paraCompany.Direction = ParameterDirection.Input;
            paraCompany.Value = GlobalVar.ActiveId;

            SqlParameter paraClosed = da.UpdateCommand.Parameters.Add("@Closed", SqlDbType.Bit);
            paraClosed.Direction = ParameterDirection.Input;
            paraClosed.Value = _openClose;
            SqlParameter paraUdlignetBelobRV = da.UpdateCommand.Parameters.Add("@UdlignetBelobRV", SqlDbType.Decimal);
            paraUdlignetBelobRV.Direction = ParameterDirection.Input;
            paraUdlignetBelobRV.Value = _udlBelob;

            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                _result = true;
            }
            catch (Exception ex)
            {
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                _result = false;
            }
            return _result;

        } // close or open kreditor record
        #endregion
        #region IDisposable Members

        /* Implement IDisposable. */
        protected void Dispose(bool disposing){}
        /// <summary>
        /// Dispose does nothing because the class holds no resources of its own; the adapter and
        /// connection stay owned by the caller.
        /// </summary>
        public void Dispose()
        {
        } 
        /* Use C# destructor syntax for finalization code. */
        ~db_udlign()
        {
            // The finalizer only calls the empty Dispose(bool), so finalization does no work.
            Dispose(false);
        }
        #endregion
    }
}
