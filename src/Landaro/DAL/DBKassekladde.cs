/*
 * Reads and writes the KasseKladde, KasseKladder, KasseKladdeBogf, KasseKladderBogf, NummerSerie
 * and BeholdningsKonti tables, mostly scoped to the company in GlobalVar.ActiveId, and returns
 * DataTables, booleans or ints. Most methods follow one pattern. They build a parameterised
 * SqlCommand, connect the shared clsConnectSqlServer wrapper inside try, and run the command. A
 * caught exception is written with its SQL text to the error log, and an empty or false result is
 * returned. The wrapper is then disconnected and the command disposed in finally. The two insert
 * methods and SetNummerSerieBilag can instead enlist in a connection and transaction held in
 * GlobalVar, and in that mode they neither open, close nor dispose anything. GetKladde alone goes
 * through the adapter that the constructor sets up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Implements IDisposable because the connection and adapter set up in the constructor stay
    /// alive until Dispose. Every other query opens and closes the sqlconnect wrapper within its
    /// own call.
    /// </summary>
    public class DBKassekladde : IDisposable
    {
        /// <summary>
        /// Assigned by DB_ToolBox.Open_DBConnection in the constructor and closed in Dispose(true).
        /// Apart from that, only the adapter's Fill in GetKladde works against it.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Assigned alongside cn. GetKladde overwrites its SelectCommand text and clears its
        /// parameters on every call, so the command always holds the text of the most recent
        /// GetKladde query.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Error log based in the application's base directory. Each catch block writes two
        /// entries: the exception message, then the text of the failing command.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Connection wrapper shared by all methods on this instance. Each non-transactional call
        /// connects at the start of its try and disconnects in its finally, so no connection stays
        /// open between calls.
        /// </summary>
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        private clsSingleQuote objSQ = new clsSingleQuote();
        /// <summary>
        /// The query text handed to Open_DBConnection when cn and da are set up.
        /// </summary>
        private string defaultSQL = "SELECT * FROM KasseKladde";

        public DBKassekladde()
        {
            // cn and da are passed by ref so the helper can assign both fields. Dispose depends on
            // them afterwards.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKassekladde.cs DBKassekladde");
        }

        #region seek

        /// <summary>
        /// Returns every KasseKladde line of the active company with this KladdeId, highest Id
        /// first. On failure an empty DataTable without columns is returned, so a caller cannot
        /// tell an error from "no lines" by the row count alone.
        /// </summary>
        public DataTable GetKladde_on_id(int kassekladde_id)
        {
            // The connection given here is set again after connect() below. The command only runs
            // on the connection as it is after connecting.
            SqlCommand sqlCmd = new SqlCommand("SELECT * FROM KasseKladde WHERE Company = @Company AND KladdeId = @KladdeId Order By Id Desc ", sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            // ActiveId is read when the command is built, so the rows belong to whichever company
            // is active at the moment of the call.
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramKladdeId = sqlCmd.Parameters.Add("@KladdeId", SqlDbType.Int);
            paramKladdeId.Direction = ParameterDirection.Input;
            paramKladdeId.Value = kassekladde_id;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                // Load reads the reader to its end and builds the table's columns from the
                // reader's schema.
                dt.Load(dr);

                // Returning from inside try still runs finally, so the wrapper is disconnected
                // before the caller receives dt.
                return dt;
            }
            catch (Exception exp)
            {
                // The exception is swallowed here. The caller only sees the empty table that is
                // returned just below.
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Fetches KasseKladdeBogf rows of the active company linked by unique_guid, highest Id
        /// first. When with_bilagnr_0 is false, rows whose BilagsNr is 0 are left out. For example,
        /// rows with BilagsNr 0, 5 and 7 give two rows when it is false and three when it is true.
        /// </summary>
        public DataTable GetKasseKladdeBogf_on_unique_guid(Guid unique_guid, bool with_bilagnr_0)
        {
            string sql = "SELECT * FROM KasseKladdeBogf WHERE Company = @Company AND unique_guid = @unique_guid ";
            // The clause ends in a space, so the ORDER BY appended next joins correctly whether or
            // not this filter was added.
            if (!with_bilagnr_0)
                sql += "AND BilagsNr <> 0 ";

            sql += "Order By Id Desc;";

            SqlCommand sqlCmd = new SqlCommand(sql, sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            // Guid.ToString() gives the 36-character hyphenated lower-case form, so the column is
            // compared against that text as a VarChar.
            SqlParameter paramKladdeId = sqlCmd.Parameters.Add("@unique_guid", SqlDbType.VarChar);
            paramKladdeId.Direction = ParameterDirection.Input;
            paramKladdeId.Value = unique_guid.ToString();

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                dt.Load(dr);

                return dt;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Same query keyed on KladdeId instead of the guid. with_bilagnr_0 defaults to false, so
        /// one-argument calls skip rows whose BilagsNr is 0.
        /// </summary>
        public DataTable GetKasseKladdeBogf_on_id(int kassekladde_id, bool with_bilagnr_0 = false)
        {
            string sql = "SELECT * FROM KasseKladdeBogf WHERE Company = @Company AND KladdeId = @KladdeId ";
            if (!with_bilagnr_0)
                sql += "AND BilagsNr <> 0 ";

            sql += "Order By Id Desc;";

            SqlCommand sqlCmd = new SqlCommand(sql, sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramKladdeId = sqlCmd.Parameters.Add("@KladdeId", SqlDbType.Int);
            paramKladdeId.Direction = ParameterDirection.Input;
            paramKladdeId.Value = kassekladde_id;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                dt.Load(dr);

                return dt;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Returns all KasseKladdeBogf rows of one KladdeId for the active company, including those
        /// with BilagsNr 0. They are sorted by BilagsNr ascending rather than by Id.
        /// </summary>
        public DataTable GetKladdeBogf_on_id(int kassekladde_id)
        {
            SqlCommand sqlCmd = new SqlCommand("SELECT * FROM KasseKladdeBogf WHERE Company = @Company AND KladdeId = @KladdeId ORDER BY BilagsNr ", sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramKladdeId = sqlCmd.Parameters.Add("@KladdeId", SqlDbType.Int);
            paramKladdeId.Direction = ParameterDirection.Input;
            paramKladdeId.Value = kassekladde_id;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                dt.Load(dr);

                return dt;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the KasseKladde lines of one KladdeId for the active company through the shared
        /// adapter, sorted by order_by. Because order_by is spliced into the SQL text, it is
        /// checked against a character pattern first.
        /// </summary>
        public DataTable GetKladde(int kladdeID, string order_by)
        {
            // The table is named "KasseKladde", so it carries that name if it is added to a
            // DataSet or bound to a grid.
            DataTable dtKladde = new DataTable("KasseKladde");
            // The pattern allows only word characters, whitespace, commas, square brackets and
            // dots. "Dato, BilagsNr" and "[Id] DESC" pass. "Id;" fails and becomes "Id", as do
            // null and "" (the pattern needs at least one character).
            if (order_by == null || !Regex.IsMatch(order_by, @"^[\w\s,\[\]\.]+$"))
                order_by = "Id";
            // Parameters are cleared because the new text has no placeholders. The values are
            // concatenated as quoted literals: company 3 and kladde 12 give Company = '3' AND
            // KladdeId = '12'.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladde WHERE Company = '" + GlobalVar.ActiveId + "' AND KladdeId = '" + kladdeID + "' Order By " + order_by + "";
            // Fill opens cn itself if it is closed and returns it to that state afterwards. Unlike
            // the other readers, this call is not inside try, so an SQL error reaches the caller.
            da.Fill(dtKladde);
            return dtKladde;
        }

        /// <summary>
        /// Returns every KasseKladderBogf row of the active company, ordered by kladdeId. The query
        /// has only the company condition.
        /// </summary>
        public DataTable GetKasseKladderBogf_period(DateTime from_date, DateTime to_date)
        {
            string sql = "SELECT * FROM KasseKladderBogf WHERE Company = @Company ORDER BY kladdeId ";

            SqlCommand sqlCmd = new SqlCommand(sql, sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                // As elsewhere, an error leaves dt empty, and the catch below returns that empty
                // table.
                dt.Load(dr);

                return dt;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Returns one row per distinct KladdeId that has rows in KasseKladdeBogf for the active
        /// company, in ascending order. GROUP BY with no aggregate acts as DISTINCT here.
        /// </summary>
        public DataTable GetKasseKladdeBogf_groupby_kladdeid()
        {
            string sql = "SELECT KladdeId FROM KasseKladdeBogf WHERE (Company = @Company) GROUP BY KladdeId ORDER BY KladdeId";

            SqlCommand sqlCmd = new SqlCommand(sql, sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                dt.Load(dr);

                return dt;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// True when the active company has at least one KasseKladder row with InUse = 1. Any
        /// exception is logged and returns false, which a caller sees the same way as "no open
        /// rows".
        /// </summary>
        public bool HarÅbneKladder()
        {
            SqlCommand sqlCmd = new SqlCommand("SELECT id FROM KasseKladder WHERE Company = @id and InUse = 1 ", sqlconnect.sqlCon);
            // The company id is sent here as VarChar, while most other methods send it as Int.
            SqlParameter paraId = sqlCmd.Parameters.Add("@id", SqlDbType.VarChar);
            paraId.Direction = ParameterDirection.Input;
            paraId.Value = GlobalVar.ActiveId;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                SqlDataReader dr = sqlCmd.ExecuteReader();
                // Only HasRows is checked, so no row is actually read. One matching row or many
                // gives the same true.
                if (dr.HasRows)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("HasOpenKladder: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// True when KasseKladde holds any line for the active company, across all KladdeIds.
        /// </summary>
        public bool HarKladdePoster()
        {
            SqlCommand sqlCmd = new SqlCommand("SELECT id FROM KasseKladde WHERE Company = @id ", sqlconnect.sqlCon);
            SqlParameter paraId = sqlCmd.Parameters.Add("@id", SqlDbType.VarChar);
            paraId.Direction = ParameterDirection.Input;
            paraId.Value = GlobalVar.ActiveId;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                SqlDataReader dr = sqlCmd.ExecuteReader();
                if (dr.HasRows)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("HasKladdeLines: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Overload that checks one KladdeId. Its filter is on KladdeId only, with no Company
        /// condition, so a matching line of any company counts.
        /// </summary>
        public bool HarKladdePoster(int _kladdeId)
        {
            SqlCommand sqlCmd = new SqlCommand("SELECT id FROM KasseKladde WHERE KladdeId = @id ", sqlconnect.sqlCon);
            SqlParameter paramKladdeId = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramKladdeId.Direction = ParameterDirection.Input;
            paramKladdeId.Value = _kladdeId;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                SqlDataReader dr = sqlCmd.ExecuteReader();
                if (dr.HasRows)
                {
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("HasKladdeLines: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        #endregion

        #region update

        /// <summary>
        /// Replaces the old number GlKontoNr with NytKontoNr in DKontoNr on every KasseKladde row
        /// of the active company whose DType is 'Finans'; rows of other DTypes keep their number.
        /// The result is true whenever the statement runs, even if no row matched, because the
        /// affected count is not read.
        /// </summary>
        public bool RetDebetFinansKontoNr(string GlKontoNr, string NytKontoNr)
        {
            SqlCommand sqlCmd = new SqlCommand("UPDATE KasseKladde SET DKontoNr = @NewKontoNr WHERE Company = @id AND DType = 'Finans' AND DKontoNr = @OldKontoNr ", sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramOldKontoNr = sqlCmd.Parameters.Add("@OldKontoNr", SqlDbType.VarChar);
            paramOldKontoNr.Direction = ParameterDirection.Input;
            paramOldKontoNr.Value = GlKontoNr;

            SqlParameter paramNewKontoNr = sqlCmd.Parameters.Add("@NewKontoNr", SqlDbType.VarChar);
            paramNewKontoNr.Direction = ParameterDirection.Input;
            paramNewKontoNr.Value = NytKontoNr;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                // ExecuteReader runs the UPDATE here. The returned reader is not kept.
                sqlCmd.ExecuteReader();
                return true;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("ChangeDebetKontoNr: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Counterpart of RetDebetFinansKontoNr for the MKonto column, filtered on MType =
        /// 'Finans'. It returns true on any successful run, whatever the match count.
        /// </summary>
        public bool RetModkontoFinansKontoNr(string GlKontoNr, string NytKontoNr)
        {
            SqlCommand sqlCmd = new SqlCommand("UPDATE KasseKladde SET MKonto = @NewKontoNr WHERE Company = @id AND MType = 'Finans' AND MKonto = @OldKontoNr ", sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramOldKontoNr = sqlCmd.Parameters.Add("@OldKontoNr", SqlDbType.VarChar);
            paramOldKontoNr.Direction = ParameterDirection.Input;
            paramOldKontoNr.Value = GlKontoNr;

            SqlParameter paramNewKontoNr = sqlCmd.Parameters.Add("@NewKontoNr", SqlDbType.VarChar);
            paramNewKontoNr.Direction = ParameterDirection.Input;
            paramNewKontoNr.Value = NytKontoNr;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                sqlCmd.ExecuteReader();
                return true;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("ChangeModkontoNr: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        #endregion

        #region ins

        /// <summary>
        /// Inserts one KasseKladder header and reports its new id through _kladdeId. When
        /// _withTransAkt is true, the command runs on GlobalVar.sqlTransactiontrackingConnection
        /// inside GlobalVar.Transaction, which the caller must already have open and must later
        /// commit or roll back. Otherwise the command runs on sqlconnect.
        /// </summary>
        public bool CreateKasseKladde(LandaroKasseKladde _kasseKladde, bool _withTransAkt, out int _kladdeId)
        {
            // The out parameter must be assigned on every path. Zero is what a caller gets when
            // the insert fails.
            _kladdeId = 0;
            // This command is replaced in both branches below, since a bool is either true or
            // false.
            SqlCommand sqlCmd = new SqlCommand();
            if (_withTransAkt)
            {
                sqlCmd = new SqlCommand("INSERT INTO KasseKladder ([Company] ,[Kladdenavn] ,[UserName] ,[InUse] ,[Standing] ,[Keep] ,[LastBookedDate] ,[NummerSerieName] ,[UdligningerPopup] ,[MType] ,[MKonto], [unique_guid_tmp]) VALUES(@Company, @Kladdenavn, @UserName, @InUse, @Standing, @Keep, @LastBookedDate, @NummerSerieName, @UdligningerPopup, @MType, @MKonto, @unique_guid_tmp) ", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            }
            else if (!_withTransAkt)
            {
                sqlCmd = new SqlCommand("INSERT INTO KasseKladder ([Company] ,[Kladdenavn] ,[UserName] ,[InUse] ,[Standing] ,[Keep] ,[LastBookedDate] ,[NummerSerieName] ,[UdligningerPopup] ,[MType] ,[MKonto], [unique_guid_tmp]) VALUES(@Company, @Kladdenavn, @UserName, @InUse, @Standing, @Keep, @LastBookedDate, @NummerSerieName, @UdligningerPopup, @MType, @MKonto, @unique_guid_tmp) ", sqlconnect.sqlCon);
            }
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramKladdenavn = sqlCmd.Parameters.Add("@Kladdenavn", SqlDbType.VarChar);
            paramKladdenavn.Direction = ParameterDirection.Input;
            paramKladdenavn.Value = _kasseKladde.Kladddenavn;

            SqlParameter paramUsername = sqlCmd.Parameters.Add("@UserName", SqlDbType.VarChar);
            paramUsername.Direction = ParameterDirection.Input;
            paramUsername.Value = _kasseKladde.Username;

            SqlParameter paramInUse = sqlCmd.Parameters.Add("@InUse", SqlDbType.Bit);
            paramInUse.Direction = ParameterDirection.Input;
            paramInUse.Value = _kasseKladde.InUse;

            SqlParameter paramStanding = sqlCmd.Parameters.Add("@Standing", SqlDbType.Bit);
            paramStanding.Direction = ParameterDirection.Input;
            paramStanding.Value = _kasseKladde.Standing;

            SqlParameter paramKeep = sqlCmd.Parameters.Add("@Keep", SqlDbType.Bit);
            paramKeep.Direction = ParameterDirection.Input;
            paramKeep.Value = _kasseKladde.Keep;

            SqlParameter paramLastBookedDate = sqlCmd.Parameters.Add("@LastBookedDate", SqlDbType.Date);
            paramLastBookedDate.Direction = ParameterDirection.Input;
            // .Date drops the time of day, so 14:30 on a given day is stored as midnight of that
            // day.
            paramLastBookedDate.Value = _kasseKladde.LastBookedDate.Date;

            SqlParameter paramNummerSerieName = sqlCmd.Parameters.Add("@NummerSerieName", SqlDbType.VarChar);
            paramNummerSerieName.Direction = ParameterDirection.Input;
            paramNummerSerieName.Value = _kasseKladde.NummerSerieName;

            SqlParameter paramUdligningerPopup = sqlCmd.Parameters.Add("@UdligningerPopup", SqlDbType.Bit);
            paramUdligningerPopup.Direction = ParameterDirection.Input;
            paramUdligningerPopup.Value = _kasseKladde.UdligningerPopup;


            SqlParameter paramMType = sqlCmd.Parameters.Add("@MType", SqlDbType.VarChar);
            paramMType.Direction = ParameterDirection.Input;
            // MType and MKonto are always inserted as NULL, whatever _kasseKladde holds.
            paramMType.Value = DBNull.Value;

            SqlParameter paramMkonto = sqlCmd.Parameters.Add("@MKonto", SqlDbType.VarChar);
            paramMkonto.Direction = ParameterDirection.Input;
            paramMkonto.Value = DBNull.Value;

            SqlParameter paramUID = sqlCmd.Parameters.Add("@unique_guid_tmp", SqlDbType.NVarChar);
            paramUID.Direction = ParameterDirection.Input;
            paramUID.Value = _kasseKladde.unique_guid_tmp;

            try
            {
                if (_withTransAkt)
                {
                    // In transaction mode the connection is neither opened here nor checked. If it
                    // is closed, the execute throws, which is logged and returns false.
                    sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                }
                else if (!_withTransAkt)
                {
                    sqlconnect.connect();
                    sqlCmd.Connection = sqlconnect.sqlCon;
                }
                sqlCmd.ExecuteNonQuery();

                _kladdeId = 0;
                // The new id comes back from GetIdentityFromTable as a string. TryParse turns "57"
                // into 57, and empty or non-numeric text leaves 0 while the method still returns
                // true.
                DB_ToolBox dbTool = new DB_ToolBox();
                string ident = dbTool.GetIdentityFromTable("KasseKladder");
                Int32.TryParse(ident, out _kladdeId);

                return true;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("CreateKasseKladde: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                // In transaction mode the command is left undisposed and the shared connection
                // untouched, so the caller's transaction stays usable for its next statements.
                if (!_withTransAkt)
                {
                    sqlconnect.disConnect();
                    sqlCmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Inserts one KasseKladde line. Of its 21 columns, Company comes from ActiveId and the
        /// other 20 come from _kasseKladdePost. Transaction handling matches CreateKasseKladde: the
        /// caller supplies connection and transaction, or sqlconnect is used.
        /// </summary>
        public bool CreateKasseKladdeLinie(LandaroKasseKladdePost _kasseKladdePost, bool _withTransAkt)
        {
            SqlCommand sqlCmd = new SqlCommand();

            if (_withTransAkt)
            {
                sqlCmd = new SqlCommand("INSERT INTO [KasseKladde] ([Company], [KladdeId], [Dato], [BilagsNr], [DType], [DKontoNr], [Tekst], [MomsKode], [Belob], [MType], [Mkonto], [Dim], [Valuta], [Kurs], [Moms], [Netto], [Eksternt_BilagsNr], [post_type], [due_date], [BelobRV], [NettoRV]) VALUES(@Company, @KladdeId, @Dato, @BilagsNr, @DType, @DKontoNr, @Tekst, @MomsKode, @Belob, @MType, @Mkonto, @Dim, @Valuta, @Kurs, @Moms, @Netto, @Eksternt_BilagsNr, @post_type, @due_date, @BelobRV, @NettoRV)", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            }
            else if (!_withTransAkt)
            {
                sqlCmd = new SqlCommand("INSERT INTO [KasseKladde] ([Company], [KladdeId], [Dato], [BilagsNr], [DType], [DKontoNr], [Tekst], [MomsKode], [Belob], [MType], [Mkonto], [Dim], [Valuta], [Kurs], [Moms], [Netto], [Eksternt_BilagsNr], [post_type], [due_date], [BelobRV], [NettoRV]) VALUES(@Company, @KladdeId, @Dato, @BilagsNr, @DType, @DKontoNr, @Tekst, @MomsKode, @Belob, @MType, @Mkonto, @Dim, @Valuta, @Kurs, @Moms, @Netto, @Eksternt_BilagsNr, @post_type, @due_date, @BelobRV, @NettoRV)", sqlconnect.sqlCon);

            }

            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramKladdeID = sqlCmd.Parameters.Add("@KladdeId", SqlDbType.Int);
            paramKladdeID.Direction = ParameterDirection.Input;
            paramKladdeID.Value = _kasseKladdePost.KladdeId;

            SqlParameter paramDato = sqlCmd.Parameters.Add("@Dato", SqlDbType.Date);
            paramDato.Direction = ParameterDirection.Input;
            // Only the date part of Dato is sent. For example, a value at 09:15 is stored as that
            // day.
            paramDato.Value = _kasseKladdePost.Dato.Date;

            SqlParameter paramBilagsNr = sqlCmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            paramBilagsNr.Direction = ParameterDirection.Input;
            paramBilagsNr.Value = _kasseKladdePost.BilagsNr;

            SqlParameter paramDType = sqlCmd.Parameters.Add("@DType", SqlDbType.VarChar);
            paramDType.Direction = ParameterDirection.Input;
            paramDType.Value = _kasseKladdePost.DType;

            SqlParameter paramDKontoNr = sqlCmd.Parameters.Add("@DKontoNr", SqlDbType.VarChar);
            paramDKontoNr.Direction = ParameterDirection.Input;
            paramDKontoNr.Value = _kasseKladdePost.DKontoNr;

            SqlParameter paramTekst = sqlCmd.Parameters.Add("@Tekst", SqlDbType.VarChar);
            paramTekst.Direction = ParameterDirection.Input;
            paramTekst.Value = _kasseKladdePost.Tekst;

            SqlParameter paramMomsKode = sqlCmd.Parameters.Add("@MomsKode", SqlDbType.VarChar);
            paramMomsKode.Direction = ParameterDirection.Input;
            paramMomsKode.Value = _kasseKladdePost.MomsKode;

            SqlParameter paramBelob = sqlCmd.Parameters.Add("@Belob", SqlDbType.Decimal);
            paramBelob.Direction = ParameterDirection.Input;
            paramBelob.Value = _kasseKladdePost.Belob;

            SqlParameter paramMType = sqlCmd.Parameters.Add("@MType", SqlDbType.VarChar);
            paramMType.Direction = ParameterDirection.Input;
            paramMType.Value = _kasseKladdePost.MType;

            SqlParameter paramMkonto = sqlCmd.Parameters.Add("@Mkonto", SqlDbType.VarChar);
            paramMkonto.Direction = ParameterDirection.Input;
            paramMkonto.Value = _kasseKladdePost.Mkonto;

            SqlParameter paramDim = sqlCmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            paramDim.Direction = ParameterDirection.Input;
            paramDim.Value = _kasseKladdePost.Dim;

            SqlParameter paramValuta = sqlCmd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            paramValuta.Direction = ParameterDirection.Input;
            paramValuta.Value = _kasseKladdePost.Valuta;

            SqlParameter paramKurs = sqlCmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            paramKurs.Direction = ParameterDirection.Input;
            paramKurs.Value = _kasseKladdePost.Kurs;

            SqlParameter paramMoms = sqlCmd.Parameters.Add("@Moms", SqlDbType.Decimal);
            paramMoms.Direction = ParameterDirection.Input;
            paramMoms.Value = _kasseKladdePost.Moms;

            SqlParameter paramNetto = sqlCmd.Parameters.Add("@Netto", SqlDbType.Decimal);
            paramNetto.Direction = ParameterDirection.Input;
            paramNetto.Value = _kasseKladdePost.Netto;

            SqlParameter paramEksternt_BilagsNr = sqlCmd.Parameters.Add("@Eksternt_BilagsNr", SqlDbType.VarChar);
            paramEksternt_BilagsNr.Direction = ParameterDirection.Input;
            paramEksternt_BilagsNr.Value = _kasseKladdePost.Eksternt_BilagsNr;

            SqlParameter paramPostType = sqlCmd.Parameters.Add("@post_type", SqlDbType.VarChar);
            paramPostType.Direction = ParameterDirection.Input;
            paramPostType.Value = _kasseKladdePost.post_type;

            SqlParameter paramDueDate = sqlCmd.Parameters.Add("@due_date", SqlDbType.Date);
            paramDueDate.Direction = ParameterDirection.Input;
            paramDueDate.Value = _kasseKladdePost.due_date;

            SqlParameter paramBelobRV = sqlCmd.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            paramBelobRV.Direction = ParameterDirection.Input;
            paramBelobRV.Value = _kasseKladdePost.belobRV;

            SqlParameter paramNettoRV = sqlCmd.Parameters.Add("@NettoRV", SqlDbType.Decimal);
            paramNettoRV.Direction = ParameterDirection.Input;
            paramNettoRV.Value = _kasseKladdePost.nettoRV;

            try
            {
                if (_withTransAkt)
                {
                    // The caller's connection is used as it stands. Nothing here opens it.
                    sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                }
                else if (!_withTransAkt)
                {
                    sqlconnect.connect();
                    sqlCmd.Connection = sqlconnect.sqlCon;
                }

                sqlCmd.ExecuteNonQuery();

                return true;
            }
            catch (SqlException sqlExp)
            {
                objWLF.WriteToErrorFile("CreateKasseKladdeLinie: " + sqlExp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                // Non-transactional cleanup happens on every exit path.
                if (!_withTransAkt)
                {
                    sqlconnect.disConnect();
                    sqlCmd.Dispose();
                }
            }
        }
        #endregion

        #region NUMMERSERIE
        /// <summary>
        /// Reads the Bilag value of the NummerSerie row that matches the active company, series
        /// name and module. If no row matches, Rows[0] throws. If Bilag is NULL, ToString gives ""
        /// and Convert.ToInt32 throws. Both are logged and return 0, so 0 also signals failure.
        /// </summary>
        public int GetNummerSerieBilag(string _serieNavn, string _modul)
        {
            SqlCommand sqlCmd = new SqlCommand("SELECT Bilag from NummerSerie WHERE Company=@Company AND SerieNavn=@SerieNavn AND Modul=@Modul ", sqlconnect.sqlCon);

            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramSerieNavn = sqlCmd.Parameters.Add("@SerieNavn", SqlDbType.NVarChar);
            paramSerieNavn.Direction = ParameterDirection.Input;
            paramSerieNavn.Value = _serieNavn;

            SqlParameter paramModul = sqlCmd.Parameters.Add("@Modul", SqlDbType.VarChar);
            paramModul.Direction = ParameterDirection.Input;
            paramModul.Value = _modul;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            // Stays 0 unless the conversion below succeeds, which makes 0 the result on every
            // error path.
            int nextBilag = 0;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                dt.Load(dr);

                // Only the first row is used; any further matching rows are ignored. The value
                // passes through a string, so Bilag 1042 becomes "1042" and then 1042.
                nextBilag = Convert.ToInt32(dt.Rows[0]["Bilag"].ToString());

                return nextBilag;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("GetNummerSerieBilag: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return nextBilag;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Stores _nextBilag as Bilag on the matching NummerSerie row of the active company, either
        /// inside the caller's transaction or on sqlconnect. It returns true whenever the statement
        /// runs, even if no row matched.
        /// </summary>
        public bool SetNummerSerieBilag(string _serieNavn, int _nextBilag, string _modul, bool _withTransAkt)
        {
            SqlCommand sqlCmd = new SqlCommand();
            if (_withTransAkt)
            {
                sqlCmd = new SqlCommand("UPDATE NummerSerie SET Bilag=@Bilag WHERE Company=@Company AND SerieNavn=@SerieNavn AND Modul=@Modul ", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            }
            else if (!_withTransAkt)
            {
                sqlCmd = new SqlCommand("UPDATE NummerSerie SET Bilag=@Bilag WHERE Company=@Company AND SerieNavn=@SerieNavn AND Modul=@Modul ", sqlconnect.sqlCon);
            }

            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramBilag = sqlCmd.Parameters.Add("@Bilag", SqlDbType.Int);
            paramBilag.Direction = ParameterDirection.Input;
            paramBilag.Value = _nextBilag;

            // SerieNavn is sent as VarChar here, while GetNummerSerieBilag sends it as NVarChar.
            SqlParameter paramSerieNavn = sqlCmd.Parameters.Add("@SerieNavn", SqlDbType.VarChar);
            paramSerieNavn.Direction = ParameterDirection.Input;
            paramSerieNavn.Value = _serieNavn;

            SqlParameter paramModul = sqlCmd.Parameters.Add("@Modul", SqlDbType.VarChar);
            paramModul.Direction = ParameterDirection.Input;
            paramModul.Value = _modul;

            try
            {
                if (_withTransAkt)
                {
                    sqlCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                }
                else if (!_withTransAkt)
                {
                    sqlconnect.connect();
                    sqlCmd.Connection = sqlconnect.sqlCon;
                }

                sqlCmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("SetNummerSerieBilag: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                // As with the line insert, the class's connection is closed on every exit path
                // when not in a transaction.
                if (!_withTransAkt)
                {
                    sqlconnect.disConnect();
                    sqlCmd.Dispose();
                }
            }
        }
        #endregion

        #region beholdningskonti

        /// <summary>
        /// Returns the BeholdningsKonti rows of one KladdeId ordered by Position. Like
        /// HarKladdePoster(int), this query has no Company condition.
        /// </summary>
        public DataTable GetKladdeBeholdningsKonti(int kladdeID)
        {
            SqlCommand sqlCmd = new SqlCommand("SELECT * FROM BeholdningsKonti WHERE KladdeId = @KladdeId Order By Position ", sqlconnect.sqlCon);
            SqlParameter paramKladdeId = sqlCmd.Parameters.Add("@KladdeId", SqlDbType.Int);
            paramKladdeId.Direction = ParameterDirection.Input;
            paramKladdeId.Value = kladdeID;

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                dr = sqlCmd.ExecuteReader();

                dt.Load(dr);

                return dt;
            }
            catch (Exception exp)
            {
                objWLF.WriteToErrorFile("Get G/L Ladger Entries: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        #endregion

        #region Annex

        /// <summary>
        /// Sets annex_no_current on the KasseKladder row with this id in the active company. It
        /// returns true whenever the statement runs, even if no row matched.
        /// </summary>
        public bool upd_annex_no_current(int id, int annex_no_current)
        {
            SqlCommand sqlCmd = new SqlCommand("UPDATE KasseKladder SET annex_no_current = @annex_no_current Where company = @Company AND  id = @id ", sqlconnect.sqlCon);
            SqlParameter paramCompany = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramId = sqlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramId.Direction = ParameterDirection.Input;
            paramId.Value = id;

            SqlParameter paramAnnexCurrent = sqlCmd.Parameters.Add("@annex_no_current", SqlDbType.Int);
            paramAnnexCurrent.Direction = ParameterDirection.Input;
            paramAnnexCurrent.Value = annex_no_current;

            try
            {
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;
                sqlCmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception exp)
            {
                // The log entry is labelled "Create GL Entry Line", so look for that text when
                // tracing failures of this method in the error file.
                objWLF.WriteToErrorFile("Create GL Entry Line: " + exp.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlCmd.Dispose();
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// When disposing is true, the adapter is released and cn is closed. When called from the
        /// finalizer with false, nothing is touched, since other managed objects may already have
        /// been finalized.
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
            // Suppressing finalization means the finalizer does not run again after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Runs only if Dispose was never called. It passes false, which releases nothing.
        /// </summary>
        ~DBKassekladde()
        {
            Dispose(false);
        }
        #endregion
    }
}
