/*
 * Reads and writes the Udligninger, UdlignKladde, Debpost and Krepost tables, always limited to
 * the company in GlobalVar.ActiveId. The read methods share the one SqlDataAdapter that the
 * constructor fills. Each read clears that adapter's parameters, sets new SQL text, fills a fresh
 * DataTable and returns it; on any exception it logs the message and SQL and returns the table as
 * it stands, often empty. The write methods build their own SqlCommand, call connect() on the
 * clsConnectSqlServer instance and execute. They return true, or on failure show a message box,
 * log and return false. Dispose disposes the adapter and closes cn.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;
using System.Windows.Forms;

namespace Landaro.DAL
{
    /// <summary>
    /// Uses two database paths: cn and da for reads, and sqlconnect for writes. Dispose only
    /// releases cn and da, so instances should be disposed when the caller is done with them.
    /// </summary>
    public class DBUdlign : IDisposable
    {
        #region "Private Declarations"

        #region "Connect"
        /// <summary>
        /// Filled by reference in the constructor and closed in Dispose(true).
        /// </summary>
        SqlConnection cn;
        /// <summary>
        /// Every read method reuses this adapter's SelectCommand and overwrites its text and
        /// parameters. Two reads on the same instance at the same time would therefore interfere.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Only used to open the connection. Each read method replaces the command text before
        /// filling.
        /// </summary>
        string defaultSQL = "SELECT * FROM Udligninger";
        #endregion

        #region " Parts needed "
        /// <summary>
        /// The log file sits under the application base directory. Each catch writes the exception
        /// message and then the failing SQL text to it.
        /// </summary>
        LogFile objWLF = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Each write method calls connect() on this object and then takes sqlCon as the command's
        /// connection.
        /// </summary>
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();
        #endregion

        #endregion "Private Declarations"


        #region "Constructor"

        public DBUdlign()
        {
            // Fills cn and da by reference, so they exist before any query method runs.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBUdlign.cs DBUdlign");
        }

        #endregion "Constructor"

        #region "Public Methods"

        #region " Get Udligning "

        /// <summary>
        /// Returns the Udligninger rows for one account and post type that have Ophaevet=0 and
        /// whose joined post row has Closed=0, ordered by PostRef. The post type picks whether the
        /// join goes to Debpost or Krepost.
        /// </summary>
        public DataTable GetUdligningerByKontoType(string _kontoNr, int _postType)
        {
            string posttable = "";
            DataTable dt = new DataTable("Udligninger");

            try
            {
                // For any _postType that is neither Debitor nor Kreditor, posttable stays empty.
                // The join text then cannot be parsed, and the catch returns the empty table.
                if (_postType == (int)UdligningsPostType.Debitor) { posttable = "Debpost"; }
                else if (_postType == (int)UdligningsPostType.Kreditor) { posttable = "Krepost"; }

                // The clear is needed because SelectCommand is shared. Without it, parameters from
                // an earlier call would remain and @KontoNr would be added twice.
                da.SelectCommand.Parameters.Clear();
                // A null account number is sent as an empty string, so it matches KontoNr = ''
                // rather than NULL.
                da.SelectCommand.Parameters.AddWithValue("@KontoNr", (object)_kontoNr ?? string.Empty);
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                // Only the account is bound as a parameter. Company and post type are written into
                // the text as numbers. For Debitor the text reads "INNER JOIN Debpost ON
                // Udligninger.PostRef=Debpost.id" and ends with "(Debpost.Closed=0) ORDER BY
                // Udligninger.PostRef".
                da.SelectCommand.CommandText = "SELECT Udligninger.Id, Udligninger.Company, Udligninger.PostType, Udligninger.KontoNr, " +
                                               "Udligninger.TransAkt, Udligninger.Dato, Udligninger.BelobRV, Udligninger.BelobVAL, Udligninger.Ophaevet, Udligninger.PostRef " +
                                               "FROM Udligninger INNER JOIN " + posttable + " ON Udligninger.PostRef=" + posttable + ".id WHERE (Udligninger.Company=" +
                                               GlobalVar.ActiveId + ") AND (Udligninger.PostType=" + _postType + ") AND (Udligninger.KontoNr=@KontoNr) AND " +
                                               "(Udligninger.Ophaevet=0) AND (" + posttable + ".Closed=0) ORDER BY Udligninger.PostRef";

                // Fill creates the columns from the result and adds one row per record.
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                // The SQL text is logged after the message so the exact statement that failed can
                // be rerun.
                objWLF.WriteToErrorFile("ERROR: GetUdligningerByKontoType: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        /// <summary>
        /// Returns all columns of the Udligninger rows for the active company with this TransAkt
        /// value and Ophaevet=0.
        /// </summary>
        public DataTable GetUdligningerByTransAktId(long _transAktId)
        {
            DataTable dt = new DataTable("Udligninger");

            try
            {
                // No parameters are added, but clearing still removes any left by the previous
                // call.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM Udligninger WHERE Company=" + GlobalVar.ActiveId + " AND TransAkt=" + _transAktId.ToString() +
                                               " AND Ophaevet=0";

                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: GetUdligningerByKontoType: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        /// <summary>
        /// Returns all columns of the Udligninger rows with Ophaevet=0 that match this PostRef and
        /// PostType for the active company.
        /// </summary>
        public DataTable GetUdligningerByPostRef(long _postRef, int _postType)
        {
            DataTable dt = new DataTable("Udligninger");

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM Udligninger WHERE PostType = " + _postType + " AND Company=" + GlobalVar.ActiveId +
                                               " AND PostRef=" + _postRef.ToString() + " AND Ophaevet=0";

                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: GetUdligningerByKontoType: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        #endregion

        #region " Udlign Transaktion kladde "

        /// <summary>
        /// Returns the UdlignKladde rows for one account and post type, ordered by PostRefId. There
        /// is no join and no Ophaevet or Closed filter here.
        /// </summary>
        public DataTable GetUdlignKladdeByKontoType(string _kontoNr, int _postType)
        {
            DataTable dt = new DataTable("UdlignKladde");
            try
            {
                da.SelectCommand.Parameters.Clear();
                // As in GetUdligningerByKontoType, a null account becomes an empty string.
                da.SelectCommand.Parameters.AddWithValue("@KontoNr", (object)_kontoNr ?? string.Empty);
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM UdlignKladde WHERE Company=" + GlobalVar.ActiveId + " AND PostType=" + _postType +
                                               " AND KontoNr=@KontoNr ORDER BY PostRefId";
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: GetUdlignKladdeByKontoType: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        /// <summary>
        /// Returns the UdlignKladde rows for one kladde id and line id. The line id is written as a
        /// quoted literal, so 7 becomes KasseKladdeLineId='7' and SQL Server converts it for the
        /// comparison.
        /// </summary>
        public DataTable GetUdlignKladdeByLine(int _lineId, int _kladdeId)
        {
            DataTable dt = new DataTable("UdlignKladde");
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM UdlignKladde WHERE Company=" + GlobalVar.ActiveId + " AND KasseKladdeId=" + _kladdeId.ToString() +
                                               " AND KasseKladdeLineId='" + _lineId.ToString() + "' ORDER BY PostRefId";
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: GetUdlignKladdeByLine: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        /// <summary>
        /// Narrows the two-argument overload to one PostRefId, which is also written as a quoted
        /// literal.
        /// </summary>
        public DataTable GetUdlignKladdeByLine(int _lineId, int _kladdeId, int _postRefId)
        {
            DataTable dt = new DataTable("UdlignKladde");
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM UdlignKladde WHERE Company=" + GlobalVar.ActiveId + " AND KasseKladdeId=" + _kladdeId.ToString() +
                                               " AND KasseKladdeLineId='" + _lineId.ToString() + "' AND PostRefId='" + _postRefId.ToString() + "' ORDER BY PostRefId";
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: GetUdlignKladdeByLine: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        #endregion

        #region " DAL ting - delete"

        /// <summary>
        /// Deletes every Udligninger row of the active company with this TransAkt. It returns true
        /// even when no row matched, because the affected-row count from ExecuteNonQuery is not
        /// checked.
        /// </summary>
        public bool del_Udligning_by_TransAkt(long _transAktId)
        {
            // The TransAkt value is written into the text, and only @Company is referenced in it.
            string s_query = "DELETE FROM [dbo].[Udligninger] WHERE Company = @Company AND TransAkt=" + _transAktId.ToString() + " ";
            // The connection is given again after connect(). The command therefore uses whatever
            // sqlCon holds once connect() has run.
            SqlCommand cmd = new SqlCommand(s_query, sqlconnect.sqlCon);

            SqlParameter param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            SqlParameter param1 = cmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            param1.Direction = ParameterDirection.Input;
            param1.Value = _transAktId;

            try
            {
                // Exceptions from connect() and from execution both reach the same catch.
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex1)
            {
                // The message box is modal, so the calling thread waits for the user before
                // logging and returning false.
                MessageBox.Show("FEJL");
                objWLF.WriteToErrorFile("Open/Luk Debpost ved udligning: " + ex1.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }

        /// <summary>
        /// Deletes every Udligninger row of the active company whose PostRef equals _id, and
        /// returns true whether or not any row matched.
        /// </summary>
        public bool delete_Udligning_by_PostRef(long _id)
        {
            string s_query = "DELETE FROM [dbo].[Udligninger] WHERE Company = @Company AND PostRef=" + _id.ToString() + " ";
            SqlCommand cmd = new SqlCommand(s_query, sqlconnect.sqlCon);

            SqlParameter param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            SqlParameter param1 = cmd.Parameters.Add("@_id", SqlDbType.BigInt);
            param1.Direction = ParameterDirection.Input;
            param1.Value = _id;

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show("FEJL");
                objWLF.WriteToErrorFile("del_Udligning_by_PostRef: " + ex1.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }

        #endregion

        #region " CloseOpenPost "

        /// <summary>
        /// Sets Closed and UdlignetBelobRV on one Debpost row of the active company. For example,
        /// (42, true, 150.00m) gives the row with Id 42 Closed=1 and UdlignetBelobRV=150.00, while
        /// false reopens it with Closed=0.
        /// </summary>
        public bool CloseOpenDebPostByUdligning(int _postId, bool _openClose, decimal _udlBelob)
        {
            string s_query = "UPDATE Debpost SET Closed=@Closed, UdlignetBelobRV=@UdlignetBelobRV WHERE Company=@Company AND Id=" + _postId.ToString() + " ";
            SqlCommand cmd = new SqlCommand(s_query, sqlconnect.sqlCon);

            // Company, Closed and the amount are bound as typed parameters. The post id is written
            // into the text.
            SqlParameter param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            SqlParameter param1 = cmd.Parameters.Add("@Closed", SqlDbType.Bit);
            param1.Direction = ParameterDirection.Input;
            param1.Value = _openClose;

            SqlParameter param2 = cmd.Parameters.Add("@UdlignetBelobRV", SqlDbType.Decimal);
            param2.Direction = ParameterDirection.Input;
            param2.Value = _udlBelob;

            try
            {
                // Follows the same connect, execute, true-or-false pattern as the delete methods.
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show("FEJL");
                objWLF.WriteToErrorFile("Open/Luk Debpost ved udligning: " + ex1.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }

        /// <summary>
        /// Does the same as CloseOpenDebPostByUdligning, but against the Krepost table.
        /// </summary>
        public bool CloseOpenKrePostByUdligning(int _postId, bool _openClose, decimal _udlBelob)
        {
            string s_query = "UPDATE Krepost SET Closed=@Closed, UdlignetBelobRV=@UdlignetBelobRV WHERE Company=@Company AND Id=" + _postId.ToString() + " ";
            SqlCommand cmd = new SqlCommand(s_query, sqlconnect.sqlCon);

            SqlParameter param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            SqlParameter param1 = cmd.Parameters.Add("@Closed", SqlDbType.Bit);
            param1.Direction = ParameterDirection.Input;
            param1.Value = _openClose;

            SqlParameter param2 = cmd.Parameters.Add("@UdlignetBelobRV", SqlDbType.Decimal);
            param2.Direction = ParameterDirection.Input;
            param2.Value = _udlBelob;


            try
            {
                // The flow matches the Debpost variant. On failure it shows the message box, logs
                // and returns false.
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show("FEJL");
                objWLF.WriteToErrorFile("Open/Luk Debpost ved udligning: " + ex1.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }

        #endregion



        #region " Udligningstjek i Kredit og Debitor poster "

        /// <summary>
        /// Sender post type
        /// Sender account
        /// Sender annex_no
        /// 
        /// Sender Posttype som findes (debet/kredit)
        /// </summary>
        public DataTable get_udligning_via_debpost(string post_type, string account_no, int annex_no, int Equalizer_post_type)
        {
            // Returns Udligninger.Id and Debpost.Closed for each Debpost row matching BilagsType,
            // KontoNr and BilagsNr that is linked through Udligninger.PostRef. Only Udligninger
            // rows of PostType Equalizer_post_type count. An empty table means no such link was
            // found, or the query failed.
            DataTable dt = new DataTable("Debpost");
            try
            {
                da.SelectCommand.Parameters.Clear();
                // Both string inputs are bound as parameters, and null becomes an empty string.
                da.SelectCommand.Parameters.AddWithValue("@BilagsType", (object)post_type ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@KontoNr", (object)account_no ?? string.Empty);
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                // annex_no and Equalizer_post_type are written in as integers. The company filter
                // is applied to both joined tables so rows of another company cannot pair up.
                string s_query = "SELECT Udligninger.Id, Debpost.Closed " +
                                 "FROM Debpost INNER JOIN Udligninger ON Debpost.id = Udligninger.PostRef " +
                                 "WHERE (Debpost.Company = " + GlobalVar.ActiveId + ") AND (Debpost.BilagsType = @BilagsType) AND (Debpost.KontoNr = @KontoNr) " +
                                 "AND (Debpost.BilagsNr = " + annex_no + ") AND (Udligninger.Company = " + GlobalVar.ActiveId + ") AND (Udligninger.PostType = " + Equalizer_post_type + ")";
                da.SelectCommand.CommandText = s_query;
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: get_udligning_via_debpost: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        /// <summary>
        /// Links one Udligninger row to the Debpost row found by account, BilagsType and BilagsNr.
        /// It expects those filters to match a single Debpost row.
        /// </summary>
        public bool update_udligning_via_debpost(string post_type, string account_no, int annex_no, int equalizer_id, bool equalizer_closed)
        {

            // The first statement stores equalizer_id in Debpost.UdligningsID. It writes Closed as
            // the string 'True' or 'False' from bool.ToString(), which SQL Server converts to bit
            // 1 or 0.
            string s_query1 = @"UPDATE [dbo].[Debpost] SET [UdligningsID] = " + equalizer_id + @" ,[Closed] = '" + equalizer_closed.ToString() + "' " +
                              "WHERE (Debpost.Company = " + GlobalVar.ActiveId + ") AND (Debpost.KontoNr = @KontoNr) " +
                              "AND (Debpost.BilagsNr = " + annex_no + ") AND (Debpost.BilagsType = @BilagsType);";

            // The second statement sets PostRef of Udligninger row equalizer_id to the id of the
            // matching Debpost row, using UPDATE ... FROM.
            string s_query2 = "UPDATE Udligninger SET Udligninger.PostRef = Debpost.id FROM Debpost WHERE (Debpost.Company = " + GlobalVar.ActiveId + ") " +
                              "AND (Debpost.KontoNr = @KontoNr) AND (Debpost.BilagsNr = " + annex_no + ") AND (Debpost.BilagsType = @BilagsType) " +
                              "AND Udligninger.Id = " + equalizer_id + ";";

            // Both statements are sent as one batch in a single ExecuteNonQuery. No transaction is
            // started here, so a failure in the second does not undo the first.
            string s_query = s_query1 + s_query2;

            SqlCommand cmd = new SqlCommand(s_query, sqlconnect.sqlCon);
            // Both statements use the same @KontoNr and @BilagsType values.
            cmd.Parameters.AddWithValue("@KontoNr", (object)account_no ?? string.Empty);
            cmd.Parameters.AddWithValue("@BilagsType", (object)post_type ?? string.Empty);

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show("FEJL");
                objWLF.WriteToErrorFile("update_udligning_via_debpost: " + ex1.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }

        /// <summary>
        /// Returns the same result as get_udligning_via_debpost, but looks up the Krepost table and
        /// joins through Udligninger.PostRef.
        /// </summary>
        public DataTable get_udligning_via_krepost(string post_type, string account_no, int annex_no, int Equalizer_post_type)
        {
            DataTable dt = new DataTable("Krepost");
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.AddWithValue("@BilagsType", (object)post_type ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@KontoNr", (object)account_no ?? string.Empty);
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                string s_query = "SELECT Udligninger.Id, Krepost.Closed " +
                                 "FROM Krepost INNER JOIN Udligninger ON Krepost.id = Udligninger.PostRef " +
                                 "WHERE (Krepost.Company = " + GlobalVar.ActiveId + ") AND (Krepost.BilagsType = @BilagsType) AND (Krepost.KontoNr = @KontoNr) " +
                                 "AND (Krepost.BilagsNr = " + annex_no + ") AND (Udligninger.Company = " + GlobalVar.ActiveId + ") AND (Udligninger.PostType = " + Equalizer_post_type + ")";
                da.SelectCommand.CommandText = s_query;
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                objWLF.WriteToErrorFile("ERROR: get_udligning_via_krepost: " + ex1.Message);
                objWLF.WriteToErrorFile(da.SelectCommand.CommandText);
            }
            return dt;
        }

        /// <summary>
        /// Does the same as update_udligning_via_debpost, but writes Krepost.UdligningsID and
        /// Closed and points Udligninger.PostRef at the matching Krepost id.
        /// </summary>
        public bool update_udligning_via_krepost(string post_type, string account_no, int annex_no, int equalizer_id, bool equalizer_closed)
        {
            // Closed is again written as the quoted 'True' or 'False' from bool.ToString().
            string s_query1 = @"UPDATE [dbo].[Krepost] SET [UdligningsID] = " + equalizer_id + @" ,[Closed] = '" + equalizer_closed.ToString() + "' " +
                              "WHERE (Krepost.Company = " + GlobalVar.ActiveId + ") AND (Krepost.KontoNr = @KontoNr) " +
                              "AND (Krepost.BilagsNr = " + annex_no + ") AND (Krepost.BilagsType = @BilagsType);";


            string s_query2 = "UPDATE Udligninger SET Udligninger.PostRef = Krepost.id FROM Krepost WHERE (Krepost.Company = " + GlobalVar.ActiveId + ") " + 
                              "AND (Krepost.KontoNr = @KontoNr) AND (Krepost.BilagsNr = " + annex_no + ") AND (Krepost.BilagsType = @BilagsType) " +
                              "AND Udligninger.Id = " + equalizer_id + ";";


            // This batch has the same one-command, no-transaction behaviour as the Debpost
            // variant.
            string s_query = s_query1 + s_query2;

            SqlCommand cmd = new SqlCommand(s_query, sqlconnect.sqlCon);
            cmd.Parameters.AddWithValue("@KontoNr", (object)account_no ?? string.Empty);
            cmd.Parameters.AddWithValue("@BilagsType", (object)post_type ?? string.Empty);

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show("FEJL");
                objWLF.WriteToErrorFile("update_udligning_via_krepost: " + ex1.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
        }

        #endregion

        #endregion

        #region "Public Events"

        /// <summary>
        /// Dispose
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // Only a call from Dispose() releases anything. The adapter is disposed if present and
            // cn is closed.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running for an object that has already
            // been disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deconstructor
        /// </summary>
        ~DBUdlign()
        {
            // The finalizer passes false, so it touches no managed objects.
            Dispose(false);
        }

        #endregion "Public Events"

    }
}
