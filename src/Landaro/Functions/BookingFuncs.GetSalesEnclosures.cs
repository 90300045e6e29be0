/*
 * Static methods in the first regions each create a DBSale or DBKassekladder object in a using
 * block, pass on a date range, row limit or guid, and return the DataTable that object gives back.
 * The instance methods in the legacy region either query the KasseKladde table directly, through
 * clsConnectSqlServer and a parameterized SqlCommand, or hand kladde, line, number-series and
 * posting objects to other data classes. The three query methods sum belobRV for one kladde id,
 * and each disconnects and disposes its command in finally. KladdeBalance_3 logs an error and
 * rethrows it, while KladdeDebet and KladdeKredit log it and return the value held at that point.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Parameters;
using Landaro.DAL;

namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        #region SalesEnclosures
        /// <summary>
        /// Returns sales enclosures for the date range, with no row limit passed on; the DBSale
        /// object is disposed when the using block ends, after the table has been taken from it.
        /// </summary>
        public static DataTable GetSalesEnclosures(DateTime from_date, DateTime to_date)
        {
            DataTable tmpDT = new DataTable();
            using (DBSale _dbSale = new DBSale())
            {
                tmpDT = _dbSale.GetSalesEnclosures(from_date, to_date);
            }
            return tmpDT;
        }

        /// <summary>
        /// Same as the two-argument overload, but _selectTop is passed to DBSale as the batch size.
        /// </summary>
        public static DataTable GetSalesEnclosures(DateTime _fromDate, DateTime _toDate, int _selectTop)
        {
            DataTable tmpDT = new DataTable();
            using (DBSale _dbSale = new DBSale())
            {
                tmpDT = _dbSale.GetSalesEnclosures(_fromDate, _toDate, _selectTop);
            }
            return tmpDT;
        }

        /// <summary>
        /// Forwards the range and row limit to DBSale.GetSalesEnclosuresOpen and returns its table
        /// unchanged.
        /// </summary>
        public static DataTable GetSalesEnclosuresOpen(DateTime _fromDate, DateTime _toDate, int _selectTop)
        {
            DataTable tmpDT = new DataTable();
            using (DBSale _dbSale = new DBSale())
            {
                tmpDT = _dbSale.GetSalesEnclosuresOpen(_fromDate, _toDate, _selectTop);
            }
            return tmpDT;
        }
        #endregion SalesEnclosures

        #region Purchase Enclosures
        /// <summary>
        /// Purchase-side counterpart of GetSalesEnclosuresOpen; the Kob method calls
        /// GetKreEnclosuresOpen on DBSale, so no separate purchase data class is involved.
        /// </summary>
        public static DataTable GetKobEnclosuresOpen(DateTime _fromDate, DateTime _toDate, int _selectTop)
        {
            DataTable tmpDT = new DataTable();
            using (DBSale _dbSale = new DBSale())
            {
                tmpDT = _dbSale.GetKreEnclosuresOpen(_fromDate, _toDate, _selectTop);
            }
            return tmpDT;
        }

        /// <summary>
        /// Get Kobs enclosures. 
        /// </summary>
        /// <param name="_fromDate"></param>
        /// <param name="_toDate"></param>
        /// <param name="_selectTop">Number of enclosures (batch) to select.</param>
        /// <returns></returns>
        public static DataTable GetKobEnclosures(DateTime _fromDate, DateTime _toDate, int _selectTop)
        {
            DataTable tmpDT = new DataTable();
            using (DBSale _dbSale = new DBSale())
            {
                // The purchase query runs through DBSale.GetKreEnclosures, and the table is
                // returned as received.
                tmpDT = _dbSale.GetKreEnclosures(_fromDate, _toDate, _selectTop);
            }
            return tmpDT;
        }
        #endregion PurchaseEnclosures

        #region KassekladderRVs
        /// <summary>
        /// Get booked journal kladder in period. Return the one kladde header for each id.
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static DataTable get_booked_ledger_journal_in_period(DateTime StartDate,
                                                                        DateTime EndDate)
        {
            DataTable tmpDT = new DataTable();
            using (DBKassekladder _Kassekladde = new DBKassekladder())
            {
                // The DBKassekladder instance lives only for this call and is disposed before the
                // table is returned.
                tmpDT = _Kassekladde.get_booked_ledger_journal_in_period(StartDate, EndDate);
            }
            return tmpDT;
        }

        /// <summary>
        /// get booked ledger jounal lines.
        /// </summary>
        /// <param name="unique_guid">Unique guid can identify the journal.</param>
        /// <returns></returns>
        public static DataTable get_booked_ledger_journal_lines(string unique_guid)
        {
            DataTable tmpDT = new DataTable();
            using (DBKassekladder _Kassekladde = new DBKassekladder())
            {
                // The guid is passed on as given; no null or empty check is made at this level.
                tmpDT = _Kassekladde.get_booked_ledger_journal_lines(unique_guid);
            }
            return tmpDT;
        }

        /// <summary>
        /// get booked ledger jounal header.
        /// </summary>
        /// <param name="unique_guid">Unique guid can identify the journal.</param>
        /// <returns></returns>
        public static DataTable get_booked_ledger_journal_header(string unique_guid)
        {
            DataTable tmpDT = new DataTable();
            using (DBKassekladder _Kassekladde = new DBKassekladder())
            {
                // Uses the same guid as get_booked_ledger_journal_lines, so a caller can fetch the
                // header and lines of one journal with a single key.
                tmpDT = _Kassekladde.get_booked_ledger_journal_header(unique_guid);
            }
            return tmpDT;
        }

        #endregion KassekladderRVs

        #region Legacy code
        /// <summary>
        /// Sums belobRV for one kladde, counting only lines whose Mkonto is empty or null. Example:
        /// lines of 100, -40 and -60 with no Mkonto, plus a line of 500 with Mkonto set, give 100 -
        /// 40 - 60 = 0, and the 500 is left out.
        /// </summary>
        public decimal KladdeBalance_3(int id)
        {
            LogFile _LogFile = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            clsConnectSqlServer SQlCn = new clsConnectSqlServer();
            clsSingleQuote SingleQuoteObj = new clsSingleQuote();
            decimal _DBBalance = 0.00M;
            string _Temp = "";

            SqlCommand SQlCmd = new SqlCommand("SELECT SUM(belobRV) as Balance " +
                                           "FROM KasseKladde " +
                                           "WHERE KladdeId = @id " +
                                           "AND ((Mkonto = '') OR (Mkonto is null)) ", SQlCn.sqlCon);
            // Passing id as an Int parameter keeps the value out of the SQL text.
            SqlParameter paramIdBal = SQlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramIdBal.Direction = ParameterDirection.Input;
            paramIdBal.Value = id;
            try
            {
                SQlCn.connect();
                // The command is bound to sqlCon again after connect, so it runs on the connection
                // that was just opened.
                SQlCmd.Connection = SQlCn.sqlCon;

                SqlDataReader _SQlRd = SQlCmd.ExecuteReader();

                if (_SQlRd.HasRows == true)
                {
                    while (_SQlRd.Read() == true)
                    {
                        // SUM returns NULL when no line matches; the balance then stays 0.
                        if (_SQlRd.IsDBNull(_SQlRd.GetOrdinal("Balance")))
                        {
                            continue;
                        }
                        // The decimal is turned into text and parsed back with decimal.TryParse;
                        // if parsing failed, the out argument would reset the balance to 0.
                        _Temp = _SQlRd.GetDecimal(_SQlRd.GetOrdinal("Balance")).ToString();
                        decimal.TryParse(_Temp, out _DBBalance);
                    }
                }
                // Returns 0 when nothing was read.
                return _DBBalance;
            }
            catch (Exception ex)
            {
                _LogFile.WriteToErrorFile("Get Kladde Balance: " + ex.Message);
                _LogFile.WriteToErrorFile(SQlCmd.CommandText);
                // Errors are logged and passed on, so callers can tell a failure from a zero total.
                throw;
            }
            finally
            {
                // finally runs after both the return and the rethrow, so the connection is closed
                // and the command disposed in both cases.
                SQlCn.disConnect();
                SQlCmd.Dispose();
            }
        }

        /// <summary>
        /// Sums only the positive belobRV amounts of one kladde. Example: lines of 100, 50 and -30
        /// give a debit of 150.
        /// </summary>
        public decimal KladdeDebet(int id)
        {
            LogFile _LogFile = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            clsConnectSqlServer SQlCn = new clsConnectSqlServer();
            clsSingleQuote SingleQuoteObj = new clsSingleQuote();
            decimal _Debet = 0.00M;

            SqlCommand SQlCmd = new SqlCommand("SELECT SUM(belobRV) as Debet " +
                                               "FROM KasseKladde " +
                                               "WHERE KladdeId = @id and BelobRV > 0 ", SQlCn.sqlCon);
            SqlParameter paramIdKredit = SQlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramIdKredit.Direction = ParameterDirection.Input;
            paramIdKredit.Value = id;
            try
            {
                SQlCn.connect();
                SQlCmd.Connection = SQlCn.sqlCon;

                SqlDataReader _SQlRd = SQlCmd.ExecuteReader();

                // SUM without GROUP BY yields one row, so this loop runs once and _Debet takes
                // that row's value.
                while (_SQlRd.Read() == true)
                {
                    _Debet = _SQlRd.GetDecimal(_SQlRd.GetOrdinal("Debet"));
                }
                return _Debet;
            }
            catch (Exception ex)
            {
                _LogFile.WriteToErrorFile("Get Kladde Balance: " + ex.Message);
                _LogFile.WriteToErrorFile(SQlCmd.CommandText);
                // On any exception the message and SQL text are logged, and _Debet is returned,
                // which is 0 unless the read had already set it.
                return _Debet;
            }
            finally
            {
                SQlCn.disConnect();
                SQlCmd.Dispose();
            }
        }

        /// <summary>
        /// Sums only the negative belobRV amounts, keeping the sign. Example: lines of 100, 50 and
        /// -30 give a credit of -30, so KladdeDebet plus KladdeKredit equals the total of all
        /// lines.
        /// </summary>
        public decimal KladdeKredit(int id)
        {
            LogFile _LogFile = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            clsConnectSqlServer SQlCn = new clsConnectSqlServer();
            clsSingleQuote SingleQuoteObj = new clsSingleQuote();
            decimal _Kredit = 0.00M;

            SqlCommand SQlCmd = new SqlCommand("SELECT SUM(belobRV) as Kredit " +
                                               "FROM KasseKladde " +
                                               "WHERE KladdeId = @id and BelobRV < 0 ", SQlCn.sqlCon);
            SqlParameter paramIdKredit = SQlCmd.Parameters.Add("@id", SqlDbType.Int);
            paramIdKredit.Direction = ParameterDirection.Input;
            paramIdKredit.Value = id;
            try
            {
                SQlCn.connect();
                SQlCmd.Connection = SQlCn.sqlCon;

                SqlDataReader _SQlRd = SQlCmd.ExecuteReader();

                // As in KladdeDebet, the single aggregate row sets _Kredit once.
                while (_SQlRd.Read() == true)
                {
                    _Kredit = _SQlRd.GetDecimal(_SQlRd.GetOrdinal("Kredit"));

                }
                return _Kredit;
            }
            catch (Exception ex)
            {
                _LogFile.WriteToErrorFile("Get Kladde Balance: " + ex.Message);
                _LogFile.WriteToErrorFile(SQlCmd.CommandText);
                // Errors are logged and the value held so far is returned rather than thrown,
                // unlike KladdeBalance_3.
                return _Kredit;
            }
            finally
            {
                SQlCn.disConnect();
                SQlCmd.Dispose();
            }
        }

        public bool CreateKasseKladde(LandaroKasseKladde _kasseKladde, bool _withTransAkt, out int _kladdeId)
        {
            DBKassekladde _DBKasseKladde = new DBKassekladde();
            // The data layer sets _kladdeId and the returned bool; _withTransAkt is passed through
            // unchanged.
            bool _Ret = _DBKasseKladde.CreateKasseKladde(_kasseKladde, _withTransAkt, out _kladdeId);
            return _Ret;
        }

        public bool CreateKasseKladdeLinje(LandaroKasseKladdePost _kasseKladdePost, bool _withTransAkt)
        {
            DBKassekladde _DBKasseKladde = new DBKassekladde();
            // Adds one line through DBKassekladde.CreateKasseKladdeLinie and returns its success
            // flag as received.
            bool _Ret = _DBKasseKladde.CreateKasseKladdeLinie(_kasseKladdePost, _withTransAkt);
            return _Ret;
        }

        public bool SetNummerSerieBilag(string _serieNavn, int _nextBilag, string _modul, bool _withTransAkt)
        {
            DBKassekladde _DBKasseKladde = new DBKassekladde();
            // Stores the next bilag number for the named series and module by passing all four
            // arguments to DBKassekladde.
            bool _Ret = _DBKasseKladde.SetNummerSerieBilag(_serieNavn, _nextBilag, _modul, _withTransAkt);
            return _Ret;
        }

        /// <summary>
        /// Opretter finanspost.
        /// </summary>
        /// <param name="FinansPost">Denne klasse indeholder alle oplysninger om den pågældende post.</param>
        private void Sys_Nettopost(FinanceTransActions FinansPost)
        {
            // The DBFinansposter object is created for this one call and not kept.
            new DBFinansposter().OpretFinansPost(FinansPost);
        }

        /// <summary>
        /// Opretter post i debitorreskontro.
        /// </summary>
        /// <param name="DebPost">Denne klasse indeholder alle oplysninger om den pågældende post.</param>
        private void Sys_DebNettopost(DebitorPost DebPost)
        {
            // db_conn supplies both the data adapter and the connection to add_debitor_posts, and
            // it is disposed when the posting call returns.
            using (db_conn _db_conn = new db_conn())
            {
                db_debitorpost_func.add_debitor_posts(DebPost, _db_conn.da, _db_conn.cn);
            }
        }

        /// <summary>
        /// Opretter post i kreditorreskontro.
        /// </summary>
        /// <param name="KrePost">Denne klasse indeholder alle oplysninger om den pågældende post.</param>
        private void Sys_KreditorNettopost(KreditorPost KrePost)
        {
            // The DBKreditorpost object is disposed right after OpretKreditorPost returns.
            using (DBKreditorpost _dbKreditorpost = new DBKreditorpost()) _dbKreditorpost.OpretKreditorPost(KrePost);
        }

        /// <summary>
        /// Create transactions for Medlem konto
        /// </summary>
        /// <param name="_Medpost"></param>
        private void Sys_MedlemNettopost(Medarbejderpost _Medpost)
        {
            // A static data-layer call, so no instance or connection is managed at this level.
            DBMedpost.OpretMedlemsPost(_Medpost);
        }

        #endregion
    }
}
