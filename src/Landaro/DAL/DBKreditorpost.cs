/*
 * Reads and writes creditor posts in the Krepost table, and every statement is scoped to the
 * company in GlobalVar.ActiveId. The insert runs on the transaction connection held in GlobalVar,
 * so it commits or rolls back with whatever the caller later does on GlobalVar.Transaction. Each
 * read method builds its own parameterised command on the helper in sqlconnect, loads the rows
 * into a DataTable and disconnects in finally. Errors are written to the log file together with
 * the SQL text, and the caller gets a false, zero, null or empty-table result instead of an
 * exception. The connection and adapter obtained in the constructor are released only through
 * Dispose.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using ToolLib;

namespace Landaro.DAL {
    public class DBKreditorpost : IDisposable {
        private SqlConnection cn;
        private SqlDataAdapter da;
        /// <summary>
        /// Error log rooted at the application's base directory. Every catch block below writes the
        /// exception message and then the command text; no parameter values are logged.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);                                             
        /// <summary>
        /// Connection helper shared by all read methods. Each read calls connect() before executing
        /// and disConnect() in its finally block, so the disconnect also happens when the query
        /// throws.
        /// </summary>
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();
        /// <summary>
        /// Only handed to Open_DBConnection in the constructor; the methods below build their own
        /// commands.
        /// </summary>
        private string defaultSQL = "SELECT * FROM Krepost";

        public DBKreditorpost() {
            // Assigns cn and da through the ref arguments. Dispose later disposes da and closes
            // cn, so an instance is meant to live in a using block or be disposed explicitly.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKreditorpost.cs DBKreditorpost");
        }

        /// <summary>
        /// Inserts one post inside GlobalVar.Transaction. The caller must already have opened
        /// GlobalVar.sqlTransactiontrackingConnection and begun that transaction, and must commit
        /// or roll back afterwards, because nothing here does either. Closed is written as the
        /// literal 0, so every new post starts open. Company comes from GlobalVar.ActiveId, not
        /// from the Krepost object. Returns true once the statement has run, and false after
        /// logging any exception.
        /// </summary>
        public bool OpretKreditorPost(KreditorPost Krepost) {
            SqlCommand objCmd = new SqlCommand("Insert Into Krepost (" +
             "Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, " +
                "BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, KreBilagsNr, Closed, TransAkt, " +
             "MomsKode, MomsPct, AppUsers_id, unique_guid, proj_hvd_id, art_id, employee_id, UdlignetBelobRV" +
                ") VALUES(@Company, @Dato, @Forfaldsdato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, " +
                "@BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @BilagsType, @UdligningsID, @KreBilagsNr, 0, @TransAkt, " +
             "@MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @proj_hvd_id, @art_id, @employee_id, @UdlignetBelobRV) ", 
                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter paraKeys = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            paraKeys.Direction = ParameterDirection.Input;
            paraKeys.Value = GlobalVar.ActiveId;

            // SqlDbType.Date keeps only the day, so any time part in Krepost.dato is dropped; the
            // same holds for Forfaldsdato below.
            SqlParameter paraDato = objCmd.Parameters.Add("@Dato", SqlDbType.Date);
            paraDato.Direction = ParameterDirection.Input;
            paraDato.Value = Krepost.dato;

            SqlParameter paraForfdato = objCmd.Parameters.Add("@Forfaldsdato", SqlDbType.Date);
            paraForfdato.Direction = ParameterDirection.Input;
            paraForfdato.Value = Krepost.forfaldsdato;

            SqlParameter paraBilagsnr = objCmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            paraBilagsnr.Direction = ParameterDirection.Input;
            paraBilagsnr.Value = Krepost.bilagsnr;

            SqlParameter paraDocType = objCmd.Parameters.Add("@doc_type", SqlDbType.Int);
            paraDocType.Direction = ParameterDirection.Input;
            paraDocType.Value = Krepost.doc_type;

            SqlParameter paraTekst = objCmd.Parameters.Add("@Tekst", SqlDbType.VarChar);
            paraTekst.Direction = ParameterDirection.Input;
            paraTekst.Value = Krepost.tekst;

            SqlParameter paraKontoNr = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            paraKontoNr.Direction = ParameterDirection.Input;
            paraKontoNr.Value = Krepost.kontonr;

            SqlParameter paraBelobRV = objCmd.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            paraBelobRV.Direction = ParameterDirection.Input;
            paraBelobRV.Value = Krepost.belobrv;

            SqlParameter paraMomBelobRV = objCmd.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            paraMomBelobRV.Direction = System.Data.ParameterDirection.Input;
            paraMomBelobRV.Value = Krepost.momsbelobrv;

            SqlParameter paraValuta = objCmd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            paraValuta.Direction = ParameterDirection.Input;
            paraValuta.Value = Krepost.valuta;

            SqlParameter paraBelobVAL = objCmd.Parameters.Add("@BelobVAL", SqlDbType.Decimal);
            paraBelobVAL.Direction = ParameterDirection.Input;
            paraBelobVAL.Value = Krepost.belobval;

            SqlParameter paraMomsbelobVAL = objCmd.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            paraMomsbelobVAL.Direction = System.Data.ParameterDirection.Input;
            paraMomsbelobVAL.Value = Krepost.momsbelobval;

            SqlParameter paraKurs = objCmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            paraKurs.Direction = ParameterDirection.Input;
            paraKurs.Value = Krepost.kurs;

            SqlParameter paraDim = objCmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            paraDim.Direction = ParameterDirection.Input;
            paraDim.Value = Krepost.dim;

            SqlParameter paraBilT = objCmd.Parameters.Add("@BilagsType", SqlDbType.VarChar);
            paraBilT.Direction = ParameterDirection.Input;
            paraBilT.Value = Krepost.bilagstype;

            SqlParameter paraUid = objCmd.Parameters.Add("@UdligningsID", System.Data.SqlDbType.Int);
            paraUid.Direction = ParameterDirection.Input;
            paraUid.Value = Krepost.udligningsid;

            SqlParameter paraCbnr = objCmd.Parameters.Add("@KreBilagsNr", SqlDbType.VarChar);
            paraCbnr.Direction = ParameterDirection.Input;
            paraCbnr.Value = Krepost.krebilagsnr;

            SqlParameter paraTransAkt = objCmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            paraTransAkt.Direction = ParameterDirection.Input;
            paraTransAkt.Value = Krepost.TransAkt;

            SqlParameter para12 = objCmd.Parameters.Add("@MomsKode", SqlDbType.Int);
            para12.Direction = ParameterDirection.Input;
            // Only MomsKode is mapped to DBNull when null, so a missing VAT code is stored as SQL
            // NULL. SqlClient treats a plain null Value as a parameter that was not supplied.
            para12.Value = (object)Krepost.MomsKode ?? DBNull.Value;

            SqlParameter para13 = objCmd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            para13.Direction = ParameterDirection.Input;
            para13.Value = Krepost.MomsPct;

            SqlParameter para14 = objCmd.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            para14.Direction = ParameterDirection.Input;
            para14.Value = Krepost.AppUsers_id;

            SqlParameter para15 = objCmd.Parameters.Add("@unique_guid", SqlDbType.NVarChar);
            para15.Direction = ParameterDirection.Input;
            // The Guid is sent as its default string form, 36 characters with hyphens, in an
            // NVarChar parameter.
            para15.Value = Krepost.unique_guid.ToString();

            SqlParameter para16 = objCmd.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            para16.Direction = ParameterDirection.Input;
            para16.Value = Krepost.proj_hvd_id;

            SqlParameter para17 = objCmd.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            para17.Direction = ParameterDirection.Input;
            para17.Value = Krepost.art_id;

            SqlParameter para18 = objCmd.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            para18.Direction = ParameterDirection.Input;
            para18.Value = Krepost.employee_id;

            SqlParameter para19 = objCmd.Parameters.Add("@UdlignetBelobRV", System.Data.SqlDbType.Decimal);
            para19.Direction = ParameterDirection.Input;
            para19.Value = Krepost.udlignetBelobRV;

            try
            {
                objCmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Runs under GlobalVar.Transaction, so the row becomes permanent only when the
                // caller commits.
                objCmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // Failure reaches the caller only through the false return. The log holds the
                // message and the SQL text but none of the values that were being inserted.
                objWLF.WriteToErrorFile("Create Kreditorpost: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return false;
            }

        }

        /// <summary>
        /// Returns the posts of one creditor account whose KreBilagsNr equals the given external
        /// voucher number, newest Dato first.
        /// </summary>
        public DataTable GetKrePosterByEksBilag(string KontoNummer, string _eksBilagNo)
        {
            SqlCommand objCmd = new SqlCommand("SELECT * FROM Krepost WHERE Company=@Company AND KontoNr=@KontoNr AND KreBilagsNr=@KreBilagsNr ORDER BY Dato DESC", sqlconnect.sqlCon);

            SqlParameter para2 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para2.Direction = ParameterDirection.Input;
            para2.Value = GlobalVar.ActiveId;

            SqlParameter para3 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para3.Direction = ParameterDirection.Input;
            para3.Value = KontoNummer;

            SqlParameter para4 = objCmd.Parameters.Add("@KreBilagsNr", SqlDbType.VarChar);
            para4.Direction = ParameterDirection.Input;
            para4.Value = _eksBilagNo;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                // Connection is assigned again after connect(), so the command runs on whatever
                // sqlCon holds once connected, not on the value captured when the command was
                // built.
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                // DataTable.Load reads the reader to the end and closes it before disConnect()
                // runs in finally.
                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex)
            {
                // The same DataTable comes back, empty unless Load failed part-way. A caller
                // cannot tell an error apart from an account with no matching posts.
                objWLF.WriteToErrorFile("GetKreditortransactions: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }

        /// <summary>
        /// Returns all posts of one creditor account for the active company, open and closed alike,
        /// newest Dato first.
        /// </summary>
        public DataTable GetKreposter(string KontoNummer)
        {
            SqlCommand objCmd = new SqlCommand("SELECT * FROM Krepost Where Company = @Company and KontoNr = @KontoNr ORDER BY Dato DESC", sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;
                        
            SqlParameter para2 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = KontoNummer;
                        
            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetKreditortransactions: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }

        /// <summary>
        /// Counts the open posts (Closed = 0) of one creditor account. COUNT without GROUP BY
        /// yields exactly one row, and its value arrives as an int, which the direct cast relies
        /// on.
        /// </summary>
        public int get_open_kreposter_count(string KontoNummer)
        {
            SqlCommand objCmd = new SqlCommand("SELECT COUNT(id) AS count FROM Krepost WHERE (Company = @Company) AND (KontoNr = @KontoNr) AND (Closed = 0)", sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = KontoNummer;
            
            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);

                if (objDt.Rows.Count != 0) return (int)objDt.Rows[0]["count"];
                return 0;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetKreditortransactions: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                // Any exception gives 0, the same value as an account with no open posts.
                return 0;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }
        }

        public DataTable GetKrePoster(string KontoNummer, DateTime _toDate)
        {
            SqlCommand objCmd = new SqlCommand("SELECT * FROM KrePost WHERE Company=@Company AND KontoNr=@KontoNr AND Dato<@ToDate ", sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = KontoNummer;

            SqlParameter para4 = objCmd.Parameters.Add("@ToDate", SqlDbType.Date);
            para4.Direction = ParameterDirection.Input;
            para4.Value = _toDate;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetKreditorPrimopost: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }

        /// <summary>
        /// Supplies the rows for an ageing breakdown. Each post of the account is left-joined to
        /// its settlement rows in Udligninger on PostRef and KontoNr. Grouping gives one row per
        /// post and per distinct settlement KontoNr and Ophaevet value, carrying the latest
        /// settlement date and the summed BelobVAL. A post without settlements comes back once,
        /// with NULL in those columns.
        /// </summary>
        public DataTable GetKrePoster_aldersopdelt(string KontoNummer, DateTime _fromDate, DateTime _toDate)
        {
            string _fromDateString = _fromDate.ToString("yyyyMMdd");
            // Adding one day and comparing with < keeps every post dated on _toDate itself,
            // whatever its time of day.
            string _toDateString = _toDate.AddDays(1).ToString("yyyyMMdd");

            // HAVING filters Company and KontoNr after grouping; both are grouping columns, so the
            // rows kept match a WHERE filter. Ascending ORDER BY udligningsdato puts posts with no
            // settlement, whose date is NULL, first.
            string sql_string = @"SELECT Krepost.id, Krepost.Company, Krepost.Dato, Krepost.Forfaldsdato, Krepost.BilagsNr, Krepost.KontoNr, Krepost.BelobRV, Krepost.Closed, Krepost.UdlignetBelobRV, 
                      Udligninger.KontoNr AS udligningskontonr, MAX(Udligninger.Dato) AS udligningsdato, SUM(Udligninger.BelobVAL) AS udligningsbelobval, Udligninger.Ophaevet
                FROM         Krepost LEFT OUTER JOIN
                      Udligninger ON Krepost.id = Udligninger.PostRef AND Krepost.KontoNr = Udligninger.KontoNr
                WHERE (Krepost.Dato < @Todate)
                GROUP BY Krepost.id, Krepost.Company, Krepost.Dato, Krepost.Forfaldsdato, Krepost.BilagsNr, Krepost.KontoNr, Krepost.BelobRV, Krepost.UdlignetBelobRV, Krepost.Closed, Udligninger.KontoNr, Udligninger.Ophaevet
                HAVING (Krepost.Company = @Company) AND (Krepost.KontoNr = @KontoNr)
                ORDER BY udligningsdato";

            SqlCommand objCmd = new SqlCommand(sql_string, sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = KontoNummer;

            // @ToDate is sent as text, and SQL Server converts it to compare with Dato. The
            // yyyyMMdd form makes that conversion independent of language and date-format
            // settings.
            SqlParameter para5 = objCmd.Parameters.Add("@ToDate", System.Data.SqlDbType.NVarChar);
            para5.Direction = ParameterDirection.Input;
            para5.Value = _toDateString;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetDebtorPrimopost: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }

        /// <summary>
        /// Returns the posts of one account with Dato from _fromDate to _toDate, both days
        /// included, filtered on Closed by the two flags. Open only adds Closed = 0, closed only
        /// adds Closed = 1, and both true adds no Closed filter. Both false requires Closed to
        /// differ from both 0 and 1.
        /// </summary>
        public DataTable GetKrePoster(string KontoNummer, DateTime _fromDate, DateTime _toDate, bool show_open, bool show_closed) {
            string sql_string = "SELECT * FROM KrePost WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato>=@FromDate AND Dato<=@Todate) ";
            if (show_open && !show_closed) {
                sql_string += "AND Closed=@closed_false";
            }
            else if (!show_open & show_closed) {
                sql_string += "AND Closed=@closed_true";
            }
            else if (!show_open && !show_closed) {
                sql_string += "AND (Closed<>@closed_false AND Closed<>@closed_true)";
            }

            SqlCommand objCmd = new SqlCommand(sql_string, sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = KontoNummer;

            SqlParameter para3 = objCmd.Parameters.Add("@FromDate", System.Data.SqlDbType.Date);
            para3.Direction = ParameterDirection.Input;
            para3.Value = _fromDate;

            SqlParameter para4 = objCmd.Parameters.Add("@ToDate", System.Data.SqlDbType.Date);
            para4.Direction = ParameterDirection.Input;
            para4.Value = _toDate;

            // Both bit parameters are added whatever the flags are; SQL Server ignores the one the
            // statement text does not reference.
            SqlParameter para6 = objCmd.Parameters.Add("@closed_false", SqlDbType.Bit);
            para6.Direction = ParameterDirection.Input;
            para6.Value = false;

            SqlParameter para7 = objCmd.Parameters.Add("@closed_true", SqlDbType.Bit);
            para7.Direction = ParameterDirection.Input;
            para7.Value = true;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetKreditorPrimopost: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }

        /// <summary>
        /// Returns all posts of the active company that belong to one settlement, matched on
        /// UdligningsID across every account.
        /// </summary>
        public DataTable GetKrePosterUdligningsId(int _udligningsID)
        {
            SqlCommand objCmd = new SqlCommand("SELECT * FROM Krepost WHERE Company=@Company AND UdligningsID=@UdligningsID ", sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@UdligningsID", SqlDbType.Int);
            para2.Direction = ParameterDirection.Input;
            para2.Value = _udligningsID;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetKrePosterUdligningsId: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }
        
        /// <summary>
        /// Sum of BelobRV for one account on one date, or null when there are no rows or on error.
        /// The WHERE keeps only rows of the requested state.
        /// </summary>
        public decimal? GetKrePoster_sum_on_date(string _kreditorNo, DateTime _date, bool is_closed)
        {
            // The WHERE drops rows of the other Closed state before grouping. Grouping on Company,
            // Dato, KontoNr and Closed, with all four fixed in HAVING, leaves at most one group,
            // so the result is one row or none.
            string sql_string = "SELECT SUM(BelobRV) AS amount_SUM FROM "+
                                "Krepost " +
                                "WHERE (Closed = @is_closed) GROUP BY Company, Dato, KontoNr, Closed HAVING (Company = @Company) AND (KontoNr = @kreditorNo) AND (Dato = @date) AND (Closed = @is_closed)";

            SqlCommand objCmd = new SqlCommand(sql_string, sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@kreditorNo", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = _kreditorNo;

            // The date travels as yyyyMMdd text in a VarChar parameter, and SQL Server converts it
            // to compare with Dato. That format reads the same under any language setting, and the
            // DateTime's time part is not included.
            string _dateString = _date.ToString("yyyyMMdd");
            SqlParameter para3 = objCmd.Parameters.Add("@date", SqlDbType.VarChar);
            para3.Direction = ParameterDirection.Input;
            para3.Value = _dateString;

            SqlParameter para4 = objCmd.Parameters.Add("@is_closed", System.Data.SqlDbType.Bit);
            para4.Direction = ParameterDirection.Input;
            para4.Value = is_closed;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();
            decimal? _sum;
            _sum = null;

            try
            {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);

                if (objDt.Rows.Count > 0)
                {
                    try
                    {
                        // Unboxing DBNull to decimal? throws. A SUM that is NULL, because every
                        // BelobRV in the group is NULL, therefore ends in the inner catch and
                        // yields null.
                        _sum = (decimal?)objDt.Rows[0]["amount_SUM"];
                    }
                    catch
                    {
                        _sum = null;
                    }
                    
                }

                return _sum;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetDebPosterByBilagsNr: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                // Also null, so null covers no rows, a NULL sum and a failed query alike.
                return _sum;
            }
            finally
            {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }

        }


        /// <summary>
        /// Returns the posts of one account on exactly one date in the requested Closed state. The
        /// date is matched through yyyyMMdd text as in GetKrePoster_sum_on_date, so these are the
        /// rows whose BelobRV that method sums.
        /// </summary>
        public DataTable GetKrePoster_on_date(string KontoNummer, DateTime _date, bool is_closed) {
            SqlCommand objCmd = new SqlCommand("SELECT * FROM Krepost WHERE Company = @Company AND KontoNr = @KontoNr AND Dato = @date AND Closed = @is_closed ", sqlconnect.sqlCon);

            SqlParameter para1 = objCmd.Parameters.Add("@Company", SqlDbType.Int);
            para1.Direction = ParameterDirection.Input;
            para1.Value = GlobalVar.ActiveId;

            SqlParameter para2 = objCmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            para2.Direction = ParameterDirection.Input;
            para2.Value = KontoNummer;

            string _dateString = _date.ToString("yyyyMMdd");
            SqlParameter para3 = objCmd.Parameters.Add("@date", SqlDbType.VarChar);
            para3.Direction = ParameterDirection.Input;
            para3.Value = _dateString;

            SqlParameter para4 = objCmd.Parameters.Add("@is_closed", System.Data.SqlDbType.Bit);
            para4.Direction = ParameterDirection.Input;
            para4.Value = is_closed;

            SqlDataReader sqldrObj;
            DataTable objDt = new DataTable();

            try {
                sqlconnect.connect();
                objCmd.Connection = sqlconnect.sqlCon;
                sqldrObj = objCmd.ExecuteReader();

                objDt.Load(sqldrObj);
                return objDt;
            }
            catch (Exception ex) {
                objWLF.WriteToErrorFile("GetKrePoster_on_date: " + ex.Message);
                objWLF.WriteToErrorFile(objCmd.CommandText);
                return objDt;
            }
            finally {
                sqlconnect.disConnect();
                objCmd.Dispose();
            }
            
        }

        #region IDisposable Members

        /// <summary>
        /// Does its cleanup only when called from Dispose(). The finalizer passes false and leaves
        /// cn and da alone, since other managed objects may already have been finalized by then.
        /// </summary>
        protected void Dispose(bool disposing) {
            if (disposing) {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        public void Dispose() {
            Dispose(true);
            // The finalizer is suppressed because the cleanup has already run.
            GC.SuppressFinalize(this);
        }

        #endregion
        
        ~DBKreditorpost() {
            // Dispose(false) does nothing, so only an explicit Dispose() disposes da and closes
            // cn.
            Dispose(false);
        }
    }
}
