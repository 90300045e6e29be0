/*
 * Reads point-of-sale tables (registers, pay types, receipts and their lines, pay lines, parked
 * receipts, gift cards, committee data, settings, pay-in and pay-out causes) into DataTables, most
 * of them filtered to rows whose Company equals GlobalVar.ActiveId. There are two access paths.
 * Most methods reuse the one SqlDataAdapter opened in the constructor: each rewrites its select
 * command's type, text and parameters, fills a new table, and usually restores defaultSQL.
 * GetPosCounted, GetPayTypeFinansKonto and GetPosKartForToday instead build their own
 * parameterized SqlCommand on the clsConnectSqlServer wrapper, connecting before and disconnecting
 * after each read. Calls on one instance share that command state, so they must not overlap, and
 * Dispose releases the adapter and closes cn.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBPos : IDisposable
    {
        /// <summary>
        /// Error log rooted at the application's base directory; the three command-based methods
        /// write both the exception message and the failing SQL text here, one entry each.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Connection wrapper used only by GetPosCounted, GetPayTypeFinansKonto and
        /// GetPosKartForToday; each calls connect() before reading and disConnect() in its finally
        /// block.
        /// </summary>
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        private clsSingleQuote objSQ = new clsSingleQuote();
        /// <summary>
        /// Text the adapter is opened with and that most adapter-based methods put back after
        /// filling; the GetPosBonPayData overloads and delete_PosBonPayData_by_pos_kart_id leave
        /// their own text in place, which is harmless only because every method sets its text
        /// before use.
        /// </summary>
        string defaultSQL = "SELECT * FROM PosPayType";
        //Connect SqlServer
        private SqlConnection cn;
        /// <summary>
        /// Shared adapter whose SelectCommand every adapter-based method overwrites; its
        /// parameters, command type and text carry over from one call to the next until replaced.
        /// </summary>
        private SqlDataAdapter da;

        public DBPos()
        {
            // Both cn and da come back through the ref parameters; every adapter-based method
            // dereferences da.SelectCommand, so they depend on this call having set them.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBPos.cs DBPos");
        }
        /// <summary>
        /// GetPosKasseKartAll
        /// </summary>
        public DataTable GetPosKasseKartAll()
        {
            DataTable dt = new DataTable("PosKasseKart");
            // Clearing is needed because earlier calls leave parameters such as @Id on the shared
            // command; without it a repeated lookup would add a second parameter of the same name.
            da.SelectCommand.Parameters.Clear();
            // Reset on every call because Bilag_Next_No switches the shared command to
            // StoredProcedure.
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKasseKart WHERE Company=" + GlobalVar.ActiveId + " ORDER BY KasseNo";
            // Fill opens the adapter's connection if it is closed and returns it to its prior
            // state afterward; the table may come back with zero rows.
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }
        /// <summary>
        /// GetPosKasseKartOne
        /// </summary>
        public DataTable GetPosKasseKartOne(int _kasseNo)
        {
            DataTable dt = new DataTable("PosKasseKart");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Both values are embedded as quoted text, so register 3 becomes KasseNo='3'; no
            // matching register yields an empty table, not an exception.
            da.SelectCommand.CommandText = "SELECT * FROM PosKasseKart WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND KasseNo='" + _kasseNo + "' ORDER BY KasseNo";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }
        /// <summary>
        /// GetPosCounted
        /// </summary>
        public DataTable GetPosCounted(DateTime _thisDateFrom, DateTime _thisDateTo, int _kasseNo)
        {
            // The date window is half-open: rows with CountDate equal to the from value are
            // included, rows equal to the to value are not, so passing midnight of one day and
            // midnight of the next covers exactly that day.
            SqlCommand cmd = new
            SqlCommand("SELECT * FROM PosCounted WHERE Company=@Company " +
                "AND (CountDate>=@CountDateFrom AND CountDate<@CountDateTo) AND KasseNo=@KasseNo", sqlconnect.sqlCon);
            SqlParameter Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = System.Data.ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter CountDateFrom = cmd.Parameters.Add("@CountDateFrom", SqlDbType.DateTime);
            CountDateFrom.Direction = System.Data.ParameterDirection.Input;
            CountDateFrom.Value = _thisDateFrom;

            SqlParameter CountDateTo = cmd.Parameters.Add("@CountDateTo", SqlDbType.DateTime);
            CountDateTo.Direction = System.Data.ParameterDirection.Input;
            CountDateTo.Value = _thisDateTo;

            SqlParameter KasseNo = cmd.Parameters.Add("@KasseNo", SqlDbType.Int);
            KasseNo.Direction = System.Data.ParameterDirection.Input;
            KasseNo.Value = _kasseNo;


            SqlDataReader reader = null;
            DataTable dtSql = new DataTable("PosCounted");

            try
            {
                sqlconnect.connect();
                // The connection is reassigned after connect() so the command uses whatever sqlCon
                // holds once connected rather than the value captured at construction.
                cmd.Connection = sqlconnect.sqlCon;
                reader = cmd.ExecuteReader();
                dtSql.Load(reader);
                // show the data

                return dtSql;
            }
            catch (Exception ex)
            {
                // Failures are logged and a table returned instead of an exception, so a failed
                // read looks to the caller like an empty or short result.
                objWLF.WriteToErrorFile("GetPosCounted: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return dtSql;
            }
            finally
            {
                // close
                sqlconnect.disConnect();
                // The finally block runs after either return, so the wrapper is disconnected and
                // the command disposed on success and on failure alike.
                cmd.Dispose();
            }


        }
        /// <summary>
        /// GetPosPayTypesIsActive
        /// </summary>
        public DataTable GetPosPayTypesIsActive()
        {
            DataTable dt = new DataTable("PosPayType");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only pay types flagged IsActive='1', ordered by PayType.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayType WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND IsActive='1' ORDER BY PayType";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }
        /// <summary>
        /// GetPosPayTypes
        /// </summary>
        public DataTable GetPosPayTypes()
        {
            DataTable dt = new DataTable("PosPayType");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same as GetPosPayTypesIsActive but without the IsActive filter, so inactive pay
            // types are included.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayType WHERE Company='" + GlobalVar.ActiveId.ToString() + "' ORDER BY PayType";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }

        /// <summary>
        /// GetPosPayTypesCardAuto
        /// </summary>
        public DataTable GetPosPayTypesCardAuto()
        {
            DataTable dt = new DataTable("PosPayType");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Restricts to pay types with IsBetalingsKort='1'.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayType WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND IsBetalingsKort='1' ORDER BY PayType";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }
        /// <summary>
        /// GetPayTypeFinansKonto
        /// </summary>
        public string GetPayTypeFinansKonto(string _payType)
        {
            // Returns the FinansKonto of the first matching row as text; with no match Rows[0]
            // throws, which is caught, logged and answered with an empty string, and a database
            // NULL also becomes an empty string through ToString.
            SqlCommand cmd = new
            SqlCommand("SELECT FinansKonto from PosPayType WHERE Company=@Company AND PayType=@PayType ", sqlconnect.sqlCon);
            SqlParameter Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = System.Data.ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter PayType = cmd.Parameters.Add("@PayType", SqlDbType.NVarChar);
            PayType.Direction = System.Data.ParameterDirection.Input;
            PayType.Value = _payType;

            SqlDataReader reader = null;
            DataTable dtSql = new DataTable();
            string result = "";

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                reader = cmd.ExecuteReader();
                dtSql.Load(reader);
                // show the data
                result = dtSql.Rows[0]["FinansKonto"].ToString();
                return result;
            }
            catch (Exception ex)
            {
                // Logged under the label GetFejlkonto rather than this method's name, which
                // matters when searching the error file.
                objWLF.WriteToErrorFile("GetFejlkonto: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return result;
            }
            finally
            {
                // close
                sqlconnect.disConnect();
                cmd.Dispose();
            }

        }
        /// <summary>
        /// GetPosKartForToday
        /// </summary>
        public DataTable GetPosKartForToday(DateTime _startDate, DateTime _endDate, int _bonSalesType)
        {

            SqlCommand cmd = new SqlCommand();
            // Receipts in the half-open window from _startDate up to but excluding _endDate, for
            // one BonSalesType, oldest BonDate first; failures are logged and the table returned
            // as it stands.
            cmd = new SqlCommand("SELECT * FROM PosKart WHERE Company=@Company AND BonDate>=@FraDato AND BonDate<@TilDato AND BonSalesType=@BonSalesType ORDER BY BonDate ASC", sqlconnect.sqlCon);

            SqlParameter Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = System.Data.ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter FraDato = cmd.Parameters.Add("@FraDato", SqlDbType.DateTime);
            FraDato.Direction = System.Data.ParameterDirection.Input;
            FraDato.Value = _startDate;

            SqlParameter TilDato = cmd.Parameters.Add("@TilDato", SqlDbType.DateTime);
            TilDato.Direction = System.Data.ParameterDirection.Input;
            TilDato.Value = _endDate;

            SqlParameter BonSalesType = cmd.Parameters.Add("@BonSalesType", SqlDbType.Int);
            BonSalesType.Direction = System.Data.ParameterDirection.Input;
            BonSalesType.Value = _bonSalesType;


            SqlDataReader reader = null;
            DataTable dtSql = new DataTable("PosKart");

            try
            {
                sqlconnect.connect();
                cmd.Connection = sqlconnect.sqlCon;
                reader = cmd.ExecuteReader();
                dtSql.Load(reader);
                // show the data

                return dtSql;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetPosKartForToday: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return dtSql;
            }
            finally
            {
                // close
                sqlconnect.disConnect();
                // Disposes the command in the finally block, on both the success and the error
                // path.
                cmd.Dispose();
            }

        }

        /// <summary>
        /// GetPosKartForId
        /// </summary>
        public DataTable GetPosKartForId(string _id)
        {

            DataTable dt = new DataTable("PosKart");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKart WHERE Id=@Id";
            // A null id is replaced before binding because a parameter whose Value is null is not
            // sent to SQL Server and the query would fail for a missing parameter.
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosGiftCardById
        /// </summary>
        public DataTable GetPosGiftCardById(int _id)
        {

            DataTable dt = new DataTable("PosGiftCards");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The integer id is embedded as quoted text, so 42 becomes Id='42'; there is no
            // Company filter here, unlike the register and pay-type queries.
            da.SelectCommand.CommandText = "SELECT * FROM PosGiftCards WHERE Id='" + _id + "'";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosCustomerCommitteeById
        /// </summary>
        public DataTable GetPosCustomerCommitteeById(int _id)
        {

            DataTable dt = new DataTable("PosCustomerCommittee");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same lookup pattern as GetPosGiftCardById, on the committee table and without a
            // Company filter.
            da.SelectCommand.CommandText = "SELECT * FROM PosCustomerCommittee WHERE Id='" + _id + "'";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosCustomerCommitteeById
        /// </summary>
        public DataTable GetPosCustomerCommitteeById()
        {

            DataTable dt = new DataTable("PosCustomerCommittee");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This parameterless overload returns every committee row across all companies,
            // ordered by addresse_id then CommitteeNo.
            da.SelectCommand.CommandText = "SELECT * FROM PosCustomerCommittee ORDER BY addresse_id, CommitteeNo";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosKartCommitteeForId
        /// </summary>
        public DataTable GetPosKartCommitteeForId(string _id)
        {

            DataTable dt = new DataTable("PosKartCommittee");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKartCommittee WHERE Id=@Id";
            // Header row for one committee receipt; the null-to-empty substitution matches
            // GetPosKartForId.
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosLineCommitteeForId
        /// </summary>
        public DataTable GetPosLineCommitteeForId(string _id)
        {

            DataTable dt = new DataTable("PosLineCommittee");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosLineCommittee WHERE Id=@Id ORDER BY LineNumber";
            // Lines come back in LineNumber order so callers can rebuild the receipt in sequence.
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosKartParkForUserId
        /// </summary>
        public DataTable GetPosKartParkForUserId(string _userId)
        {

            DataTable dt = new DataTable("PosKartPark");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKartPark WHERE UserPosId=@UserPosId";
            // Parked receipts are keyed by the POS user rather than by company, so this can return
            // several rows.
            da.SelectCommand.Parameters.AddWithValue("@UserPosId", _userId ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }

        /// <summary>
        /// GetPosKartParkForId
        /// </summary>
        public DataTable GetPosKartParkForId(string _id)
        {

            DataTable dt = new DataTable("PosKartPark");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosKartPark WHERE Id=@Id";
            // One parked receipt by Id; GetPosLineParkForId returns its lines.
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }

        /// <summary>
        /// GetPosKartAll
        /// </summary>
        public DataTable GetPosKartAll()
        {

            DataTable dt = new DataTable("PosKart");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Every receipt for the active company, highest BonNo first.
            da.SelectCommand.CommandText = "SELECT * FROM PosKart WHERE Company=" + GlobalVar.ActiveId + " ORDER BY BonNo DESC";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosSettings
        /// </summary>
        public DataTable GetPosSettings()
        {
            DataTable dt = new DataTable("PosSettings");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Settings rows for the active company ordered by Id; callers get all rows, not a
            // single record.
            da.SelectCommand.CommandText = "SELECT * FROM PosSettings WHERE Company=" + GlobalVar.ActiveId + " ORDER BY Id";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }
        /// <summary>
        /// GetPosLineForId
        /// </summary>
        public DataTable GetPosLineForId(string _id)
        {

            DataTable dt = new DataTable("PosLine");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Lines of one receipt ordered by LineNumber; GetPosPayLineForId gives the matching
            // payment lines.
            da.SelectCommand.CommandText = "SELECT * FROM PosLine WHERE Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosLineParkForId
        /// </summary>
        public DataTable GetPosLineParkForId(string _id)
        {

            DataTable dt = new DataTable("PosLinePark");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Parked counterpart of GetPosLineForId, read from PosLinePark.
            da.SelectCommand.CommandText = "SELECT * FROM PosLinePark WHERE Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosLineAll
        /// </summary>
        public DataTable GetPosLineAll()
        {

            DataTable dt = new DataTable("PosLine");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // All lines for the active company, grouped by receipt Id and then LineNumber within
            // each receipt.
            da.SelectCommand.CommandText = "SELECT * FROM PosLine WHERE Company=" + GlobalVar.ActiveId + " ORDER BY Id, LineNumber";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosPayLineForId
        /// </summary>
        public DataTable GetPosPayLineForId(string _id)
        {

            DataTable dt = new DataTable("PosPayLine");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // All payment lines of one receipt, including any PayType 'Afrundning' rows.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayLine WHERE Id=@Id ORDER BY LineNumber";
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        public DataTable GetPosPayLineForIdUdenAfrundning(string _id)
        {

            DataTable dt = new DataTable("PosPayLine");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same as GetPosPayLineForId except rows whose PayType is 'Afrundning' are left out.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayLine WHERE Id=@Id AND PayType<>'Afrundning' ORDER BY LineNumber";
            da.SelectCommand.Parameters.AddWithValue("@Id", _id ?? "");
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }
        /// <summary>
        /// GetPosPayLineAll
        /// </summary>
        public DataTable GetPosPayLineAll()
        {

            DataTable dt = new DataTable("PosPayLine");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // All payment lines for the active company, ordered by receipt Id then LineNumber.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayLine WHERE Company=" + GlobalVar.ActiveId + " ORDER BY Id, LineNumber";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }

        /// <summary>
        /// Bilag_Next_No
        /// </summary>
        public Int32 Bilag_Next_No(string _bilagName)
        {
            // The initial -1 is overwritten on every path: the procedure's value on success, 0 on
            // any exception.
            Int32 ReturnCode = -1;

            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.Add("@navn", SqlDbType.NVarChar).Value = _bilagName;
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.CommandText = "dbo.Bilag_Next_No";
                // ExecuteScalar does not open the connection itself, so this needs da's connection
                // already open; the cast also throws if the first column is NULL, missing or not
                // an int, and each of those cases returns 0.
                ReturnCode = (Int32)da.SelectCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // The error is shown in a modal message box from the data layer and 0 returned, so
                // 0 signals failure to callers.
                MessageBox.Show(ex.Message);
                ReturnCode = 0;
            }
            return ReturnCode;

        }
        /// <summary>
        /// GetPosBonPayData
        /// </summary>
        public DataTable GetPosBonPayData(string _posKartId)
        {
            DataTable dt = new DataTable("PosBonPayData");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // All pay data for one receipt, with no Company filter and no reset of the shared
            // command text afterward.
            da.SelectCommand.CommandText = "SELECT * FROM PosBonPayData WHERE PosKartId=@PosKartId ";
            da.SelectCommand.Parameters.AddWithValue("@PosKartId", _posKartId ?? "");
            da.Fill(dt);
            return dt;



        }

        public DataTable GetPosBonPayData(string _posKartId,DKEXEFileTypes _DKEXEType)
        {
            // The enum is stored as its integer value and embedded quoted, so a member whose value
            // is 2 becomes FileType='2'.
            int type = (int)_DKEXEType;

            DataTable dt = new DataTable("PosBonPayData");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PosBonPayData WHERE PosKartId=@PosKartId AND FileType='" + type.ToString()+"'";
            da.SelectCommand.Parameters.AddWithValue("@PosKartId", _posKartId ?? "");
            da.Fill(dt);
            return dt;



        }
        /// <summary>
        /// GetPosBonPayData
        /// </summary>
        public DataTable GetPosBonPayData(string _Id, string _posKartId)
        {
            DataTable dt = new DataTable("PosBonPayData");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Company is embedded as quoted text while Id and PosKartId are bound as parameters;
            // all three must match for a row to be returned.
            da.SelectCommand.CommandText = "SELECT * FROM PosBonPayData WHERE Company='" +
                GlobalVar.ActiveId.ToString() + "' AND Id=@Id AND PosKartId=@PosKartId ";
            da.SelectCommand.Parameters.AddWithValue("@Id", _Id ?? "");
            da.SelectCommand.Parameters.AddWithValue("@PosKartId", _posKartId ?? "");
            da.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// delete_PosBonPayData_by_pos_kart_id
        /// </summary>
        public DataTable delete_PosBonPayData_by_pos_kart_id(string _PosKartId)
        {
            DataTable dt = new DataTable("PosBonPayData");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The DELETE runs through the adapter's select command via Fill, so the returned table
            // has no rows and the number of deleted rows is not reported.
            da.SelectCommand.CommandText = "DELETE FROM PosBonPayData WHERE Company = " +
                GlobalVar.ActiveId.ToString() + " AND PosKartId=@PosKartId";
            da.SelectCommand.Parameters.AddWithValue("@PosKartId", _PosKartId ?? "");
            da.Fill(dt);
            return dt;
        }
    
        /// <summary>
        /// GetPosPayInOutCauses
        /// </summary>
        public DataTable GetPosPayInOutCauses(int _inOrOut)
        {

            DataTable dt = new DataTable("PosPayInOutCauses");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The in-or-out value is embedded quoted, so 1 becomes Type='1'; the causes are not
            // filtered by Company.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayInOutCauses WHERE Type='"+_inOrOut.ToString()+"' ORDER BY TypeText";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;

        }


        /// <summary>
        /// All pay-in and pay-out causes.
        /// </summary>
        public DataTable GetPosPayInOutCausesAll()
        {
            DataTable dt = new DataTable("PosPayInOutCauses");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Both kinds of cause in one table, grouped by Type and then ordered by TypeText
            // within each group.
            da.SelectCommand.CommandText = "SELECT * FROM PosPayInOutCauses ORDER BY Type, TypeText";
            da.Fill(dt);
            da.SelectCommand.CommandText = defaultSQL;
            return dt;
        }

        #region Dispose

        /// <summary>
        /// Only the disposing path releases anything: the adapter is disposed and cn closed, while
        /// the finalizer path does nothing; the clsConnectSqlServer wrapper is not touched here
        /// because each command-based method disconnects it itself.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the finalizer from running again after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }

        ~DBPos()
        {
            // Passes false, so nothing is released from the finalizer thread, where the adapter
            // and connection may already have been finalized.
            Dispose(false);
        }
        #endregion

    }
}
