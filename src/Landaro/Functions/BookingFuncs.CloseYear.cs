/*
 * Year-end closing, stock-field updates and document-history inserts for the company in
 * GlobalVar.ActiveId, which every query and row here uses as its company key. GetYearResult sums
 * income-statement postings over a date range, PostYearResult writes an amount as one posting to a
 * given account, GetResultAccount reads an account number from Fastekonti, CloseYear marks
 * income-statement postings as closed and SetNewYear moves the AccountYear dates. These are
 * separate calls that share no transaction, and nothing here runs them in a fixed order. The
 * SqlCommand methods each open and close their own connection and log failures to the error file
 * instead of throwing. CreateDocHistory instead writes through SqlTracking on the global
 * transaction connection.
 */
using Microsoft.SqlServer.Server;
using System;
using Landaro.Utilities;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities.Database;
using System.Windows.Forms;
using Landaro.DAL;
using static Landaro.Utilities.Enities.accounting_record;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        #region CheckKontoBilag

        /// <summary>
        /// Scans an already loaded table in memory, with no database access, for a row whose
        /// KontoNr and BilagsNr both match. It stops at the first hit and returns false for an
        /// empty table. A null table throws, and so does a table missing either column.
        /// </summary>
        public bool TjekPostBilagKonto(DataTable _dtBogfoert, string _kontoTjek, string _bilagTjek)
        {
            bool _lRetur = false;
            if (_dtBogfoert.Rows.Count > 0)
            {
                foreach (DataRow dr in _dtBogfoert.Rows)
                {
                    // Both cells are compared as strings, ordinal and case-sensitive, so "0100"
                    // does not match "100". A DBNull cell becomes "" and therefore matches an
                    // empty argument.
                    if (dr["KontoNr"].ToString() == _kontoTjek && dr["BilagsNr"].ToString() == _bilagTjek)
                    {

                        _lRetur = true;
                        break;
                    }
                }
            }
            return _lRetur;
        }

        #endregion CheckKontoBilag

        #region Lukkeregnskab

        /// <summary>
        /// Returns the OvfRes value of the first Fastekonti row for the active company, or "" when
        /// there is no row or the read fails.
        /// </summary>
        public string GetResultAccount()
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();

            string strRetur = "";
            string strSQL = "";
            SqlDataReader dr;

            #endregion Variables

            #region SQL
            strSQL = "";
            // Without ORDER BY, if a company had several rows, which one is read first is up to
            // the server.
            strSQL = "SELECT OvfRes FROM Fastekonti ";
            strSQL = strSQL + "WHERE Company = @Company ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            try
            {
                cls_connect.connect();

                // The command is pointed at sqlCon again after connect(), so it uses whatever
                // connection object sqlCon holds once connected.
                myCommand.Connection = cls_connect.sqlCon;
                dr = myCommand.ExecuteReader();

                #region Data exists

                // Only the first row is read. A DBNull OvfRes makes GetString throw, which lands
                // in the catch and returns "".
                if (dr.HasRows)
                {
                    dr.Read();
                    strRetur = dr.GetString(dr.GetOrdinal("OvfRes"));
                }

                #endregion Data exists

                return strRetur;
            }
            catch (System.Exception Ex)
            {
                // Both the message and the SQL text go to the error log. The caller only sees the
                // empty string and cannot tell a failure from a missing row.
                logFile.WriteToErrorFile("GetSalesstat: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
                return strRetur;
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        /// <summary>
        /// The result of the account year GlobalVar.FromYear to ToYear. FromYear and ToYear go
        /// through Convert.ToDateTime, so they must parse as dates.
        /// </summary>
        public decimal GetYearResult()
        {
            return GetYearResult(Convert.ToDateTime(GlobalVar.FromYear), Convert.ToDateTime(GlobalVar.ToYear));
        }

        /// <summary>
        /// Sums BelobRV over income-statement postings (Type 'Resultatopgørelse', KontoType
        /// 'Konto') dated within _fromDate to _toDate. Returns 0 on error.
        /// </summary>
        public decimal GetYearResult(DateTime _fromDate, DateTime _toDate)
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();

            // The sum starts at 0, which is what the method returns if the query fails.
            decimal deSalgsres = 0;
            string strSQL = "";
            SqlDataReader dr;

            #endregion Variables

            #region SQL
            strSQL = "";
            // SUM with no GROUP BY yields exactly one row. When no posting matches, that row holds
            // NULL rather than 0.
            strSQL = "SELECT SUM(P.BelobRV) AS Resultat ";
            strSQL = strSQL + "FROM Finansposter P INNER JOIN [FinansKonti] K ON K.Company=P.Company AND K.KontoNr=P.KontoNr ";
            // The join keeps only postings whose account is an income-statement account of type
            // 'Konto', matched on both Company and KontoNr. BETWEEN includes both end dates, so
            // postings dated on _fromDate and on _toDate both count.
            strSQL = strSQL + "WHERE (P.Company=@Company) AND (K.Type='Resultatopgørelse') AND (K.KontoType='Konto') AND (P.Dato Between @FraDato AND @TilDato)";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            // With SqlDbType.Date the server compares whole days, matching the date-only Dato
            // filter.
            param = myCommand.Parameters.Add("@FraDato", SqlDbType.Date);
            param.Direction = ParameterDirection.Input;
            // .Date drops any time part.
            param.Value = _fromDate.Date;

            param = myCommand.Parameters.Add("@TilDato", SqlDbType.Date);
            param.Direction = ParameterDirection.Input;
            param.Value = _toDate.Date;


            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                dr = myCommand.ExecuteReader();

                #region Data exists

                if (dr.HasRows)
                {
                    // The loop body runs once because of the single aggregate row. If that row is
                    // NULL, GetDecimal throws, the error is logged and the method returns 0.
                    while (dr.Read())
                    {
                        decimal _lSalgsRes = dr.GetDecimal(dr.GetOrdinal("Resultat"));

                        deSalgsres = deSalgsres + _lSalgsRes;
                    }
                }

                #endregion Data exists

                // The sign is that of the stored BelobRV values. For example, postings of -500 and
                // 200 give -300.
                return deSalgsres;
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("GetYearResult: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
                return deSalgsres;
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        /// <summary>
        /// Sets Closed = 1 on the active company's postings to income-statement 'Konto' accounts.
        /// There is no date filter, so postings from any year on those accounts are marked.
        /// </summary>
        public void CloseYear()
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();
            string strSQL = "";

            #endregion Variables

            #region SQL
            strSQL = "";
            // The UPDATE ... FROM join restricts the update to Finansposter rows whose account has
            // the matching Type and KontoType. Rows already closed are set to 1 again.
            strSQL = "Update [Finansposter] SET Closed = 1  FROM [Finansposter] P INNER JOIN [FinansKonti] K ON P.KontoNr = K.KontoNr AND K.Company = P.Company ";
            strSQL = strSQL + "Where  K.Type in ('Resultatopgørelse') AND K.KontoType in ('Konto') AND P.Company = @Company ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;


            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                // The affected-row count is discarded, and failures are only logged, so the caller
                // gets no signal either way.
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("GetYearResult: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        /// <summary>
        /// Inserts one posting of Driftresultat to konto with voucher 0 and rate 100. If konto is
        /// an income-statement account and CloseYear runs afterwards, this posting is closed as
        /// well. Returns whether the posting was written.
        /// </summary>
        public bool PostYearResult(decimal Driftresultat, string konto, DateTime PostingDate)
        {
            #region Variables

            // Builds one INSERT with a fixed voucher number and rate. It returns true when
            // execution raised no exception and false after logging one.
            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();

            string strSQL = "";

            #endregion Variables

            #region SQL
            strSQL = "";
            // The voucher number 0 and the rate 100 are literals in the SQL. The other columns
            // come from parameters, and any column not listed takes its table default.
            strSQL = "INSERT INTO [Finansposter] (Company,Dato, BilagsNr, Tekst, KontoNr, BelobRV, BelobVAL, Kurs) VALUES(@Company,@Dato, 0, @Tekst, @KontoNr, @BelobRV, @BelobVAL,100) ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            param = myCommand.Parameters.Add("@Dato", SqlDbType.Date);
            param.Direction = ParameterDirection.Input;
            param.Value = PostingDate;

            param = myCommand.Parameters.Add("@Tekst", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            // Month is not zero-padded, so a posting date in March gives text ending in "3-"
            // followed by the four-digit year.
            param.Value = "Overført driftresultat til " + PostingDate.Month.ToString() + "-" + PostingDate.Year.ToString();

            param = myCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = konto;

            param = myCommand.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            // The same amount goes into both BelobRV and BelobVAL, matching the fixed rate of 100.
            param.Value = Driftresultat;

            param = myCommand.Parameters.Add("@BelobVAL", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            param.Value = Driftresultat;


            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                // ExecuteScalar on an INSERT yields no useful value, and the result is ignored.
                // Success is judged only by the absence of an exception.
                myCommand.ExecuteScalar();
                return true;
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("PostYearResult: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
                return false;
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        /// <summary>
        /// Overwrites StartDate and EndDate on the active company's AccountYear rows. If no row
        /// exists for the company, nothing is inserted and no error arises.
        /// </summary>
        public void SetNewYear(DateTime Start, DateTime End)
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();
            string strSQL = "";

            #endregion Variables

            #region SQL
            strSQL = "";
            // Every AccountYear row with this Company is updated, because no other key narrows the
            // WHERE.
            strSQL = "UPDATE [AccountYear] SET StartDate = @Start, EndDate = @End WHERE  Company = @Company ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;


            param = myCommand.Parameters.Add("@Start", SqlDbType.Date);
            param.Direction = ParameterDirection.Input;
            param.Value = Start;

            param = myCommand.Parameters.Add("@End", SqlDbType.Date);
            param.Direction = ParameterDirection.Input;
            param.Value = End;

            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("SetNewYear: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }
        #endregion Lukkeregnskab

        #region BeholdningsFunc
        /// <summary>
        /// Writes _antal as the new Beholdning value rather than adding it to the stored one. For
        /// example, a stock of 10 with _antal 3 becomes 3, not 13.
        /// </summary>
        public static void UpdateBeholdning(string _varenr, decimal _antal)
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();
            string strSQL = "";

            #endregion Variables

            #region SQL
            strSQL = "";
            // An unknown VareNr updates zero rows without an error, and the caller is not told.
            strSQL = "UPDATE Vare SET Beholdning=@Beholdning WHERE Company=@Company AND VareNr=@VareNr ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            param = myCommand.Parameters.Add("@VareNr", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _varenr;

            param = myCommand.Parameters.Add("@Beholdning", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            param.Value = _antal;

            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("Updatebeholdning: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        /// <summary>
        /// Same pattern as UpdateBeholdning, but it replaces DisponibelBeholdning with _antal and
        /// leaves Beholdning untouched.
        /// </summary>
        public static void UpdateDisponibelBeholdning(string _varenr, decimal _antal)
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();
            string strSQL = "";

            #endregion Variables

            #region SQL
            strSQL = "";
            // The parameter name @Beholdning is reused here for the DisponibelBeholdning column.
            strSQL = "UPDATE Vare SET DisponibelBeholdning=@Beholdning WHERE Company=@Company AND VareNr=@VareNr ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            param = myCommand.Parameters.Add("@VareNr", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _varenr;

            param = myCommand.Parameters.Add("@Beholdning", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            param.Value = _antal;

            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("Updatebeholdning: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        /// <summary>
        /// Stores _kostPris as StdKost and _kostPrisOld as Sidstekost, and stamps Sidstekobsdato
        /// with today's date on each call.
        /// </summary>
        public static void UpdateKostPris(string _varenr, decimal _kostPris, decimal _kostPrisOld)
        {
            #region Variables

            LogFile logFile = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            clsConnectSqlServer cls_connect = new clsConnectSqlServer();

            clsSingleQuote cls_SingleQuote = new clsSingleQuote();
            string strSQL = "";

            #endregion Variables

            #region SQL
            strSQL = "";
            // All three columns change in one statement, so they are updated together or not at
            // all.
            strSQL = "UPDATE Vare SET StdKost=@StdKost, Sidstekost=@Sidstekost, Sidstekobsdato=@Sidstekobsdato WHERE Company=@Company AND VareNr=@VareNr ";


            SqlCommand myCommand = new SqlCommand(strSQL, cls_connect.sqlCon);

            SqlParameter param = myCommand.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            param = myCommand.Parameters.Add("@VareNr", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input;
            param.Value = _varenr;

            param = myCommand.Parameters.Add("@StdKost", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            param.Value = _kostPris;

            param = myCommand.Parameters.Add("@Sidstekost", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input;
            param.Value = _kostPrisOld;

            param = myCommand.Parameters.Add("@Sidstekobsdato", SqlDbType.Date);
            param.Direction = ParameterDirection.Input;
            // DateTime.Today already has no time part. Together with SqlDbType.Date, the stored
            // value is today's calendar date on the machine running the code.
            param.Value = DateTime.Today.Date;


            try
            {
                cls_connect.connect();

                myCommand.Connection = cls_connect.sqlCon;
                myCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                logFile.WriteToErrorFile("UpdateKostPris: " + Ex.Message);
                logFile.WriteToErrorFile(myCommand.CommandText);
            }
            finally
            {
                cls_connect.disConnect();
                myCommand.Dispose();
            }

            #endregion SQL
        }

        #endregion BeholdningsFunc

        #region DocumentHistory

        /// <summary>
        /// Inserts one document-history row with no file data. Tracking starts before the try, the
        /// row is inserted through DoInsertTA on the global transaction connection, and the
        /// transaction is committed on success or rolled back on any exception. Exceptions are
        /// swallowed, and the result is only true or false.
        /// </summary>
        public static Boolean CreateDocHistory(DocHistoryLinkFromModule _linkFrom, string _kontoLink, DocHistoryDocTypes _docType, string _docTextShort, string _docTextLong)
        {
            #region Create Tabel

            Boolean lRetur = false;

            System.Data.DataTable _dtDocHistory = new System.Data.DataTable();
            // Tracking starts outside the try, so an exception from StartTracking itself reaches
            // the caller, and no rollback runs for it.
            SqlTracking.StartTracking();

            try
            {
                // The table comes back with the DocHistory columns. Clearing its rows makes the
                // inserted row the only one passed to DoInsertTA.
                _dtDocHistory = DBDebitorFunc.GetDocHistoryEmty();
                _dtDocHistory.Rows.Clear();

                System.Data.DataRow drNewRow = _dtDocHistory.NewRow();

                // InitRecord runs before the explicit assignments, so any value it sets for
                // Company, TableLink, the text fields, c_date, FileData or DocHistory_Id is
                // overwritten below.
                ToolLib.DbFunctionsAll.InitRecord(_dtDocHistory, drNewRow);
                drNewRow["Company"] = GlobalVar.ActiveId;
                drNewRow["TableLink"] = (int)_linkFrom;
                drNewRow["KontoLink"] = _kontoLink;
                drNewRow["DocTextShort"] = _docTextShort;
                drNewRow["DocTextLong"] = _docTextLong;
                drNewRow["DocType"] = (int)_docType;
                drNewRow["CurrentUserId"] = GlobalVar._CurrentUserId;
                drNewRow["c_date"] = DateTime.Now;
                drNewRow["FileData"] = System.DBNull.Value;
                // DBNull is stored for both FileData and DocHistory_Id here, whereas the overload
                // with file data writes the given id, 0 by default.
                drNewRow["DocHistory_Id"] = System.DBNull.Value;

                _dtDocHistory.Rows.Add(drNewRow);
                // After AcceptChanges the new row's RowState is Unchanged rather than Added when
                // DoInsertTA receives the table.
                _dtDocHistory.AcceptChanges();

                // The insert runs on GlobalVar.sqlTransactiontrackingConnection inside
                // GlobalVar.Transaction, which ties it to the tracking started above.
                ToolLib.DbFunctionsAll.DoInsertTA(_dtDocHistory, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                // The commit is the last step in the try, so lRetur becomes true only if it
                // succeeds. A failing commit falls into the catch and triggers a rollback.
                SqlTracking.CommitTransAction();
                lRetur = true;
            }
            catch
            {
                // Every exception type is caught, including ones from building the row, and none
                // is logged or passed on.
                SqlTracking.RollBackTracking();
                lRetur = false;
            }
            #endregion Create Table

            return lRetur;
        }

        /// <summary>
        /// Same flow as the overload without file data, but it stores _FileData and _docHistory_Id.
        /// </summary>
        public static Boolean CreateDocHistory(DocHistoryLinkFromModule _linkFrom, string _kontoLink, DocHistoryDocTypes _docType, string _docTextShort, string _docTextLong, byte[] _FileData, int _docHistory_Id = 0)
        {
            #region Create Tabel

            Boolean lRetur = false;

            System.Data.DataTable _dtDocHistory = new System.Data.DataTable();
            SqlTracking.StartTracking();

            try
            {
                _dtDocHistory = DBDebitorFunc.GetDocHistoryEmty();
                _dtDocHistory.Rows.Clear();

                System.Data.DataRow drNewRow = _dtDocHistory.NewRow();

                ToolLib.DbFunctionsAll.InitRecord(_dtDocHistory, drNewRow);
                drNewRow["Company"] = GlobalVar.ActiveId;
                drNewRow["TableLink"] = (int)_linkFrom;
                drNewRow["KontoLink"] = _kontoLink;
                drNewRow["DocTextShort"] = _docTextShort;
                drNewRow["DocTextLong"] = _docTextLong;
                drNewRow["DocType"] = (int)_docType;
                drNewRow["CurrentUserId"] = GlobalVar._CurrentUserId;
                drNewRow["c_date"] = DateTime.Now;
                // A null _FileData assigned to a DataRow cell is stored as DBNull.
                drNewRow["FileData"] = _FileData;
                // Unlike the shorter overload, the default id of 0 is written as 0, not as DBNull.
                drNewRow["DocHistory_Id"] = _docHistory_Id;

                _dtDocHistory.Rows.Add(drNewRow);
                _dtDocHistory.AcceptChanges();

                ToolLib.DbFunctionsAll.DoInsertTA(_dtDocHistory, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                SqlTracking.CommitTransAction();
                lRetur = true;
            }
            catch
            {
                SqlTracking.RollBackTracking();
                lRetur = false;
            }
            #endregion Create Table

            return lRetur;
        }
        #endregion DocumentHistory
    }
}
