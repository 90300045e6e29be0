/*
 * Reads and writes customer ledger posts in the Debpost table, along with related settlement,
 * reminder and reminder-text rows and one customer field, for whichever company GlobalVar.ActiveId
 * names at call time. Each read method reprograms the caller's SqlDataAdapter SelectCommand. It
 * clears the parameters, sets plain-text SQL with new typed parameters, then fills and returns a
 * fresh DataTable, so the adapter must already carry a SelectCommand bound to a connection. The
 * three insert methods and the two update methods each build a new command, run it with
 * ExecuteNonQuery and turn any exception into a false return. No state is kept between calls, so
 * calls that share one adapter must not overlap.
 */
using System;
using System.Linq;
using Landaro.Utilities;
using System.Data.SqlClient;
using System.Data;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields and no shared state. Every method gets its adapter or connection from the
    /// caller and reads the company from GlobalVar.ActiveId, so one instance can serve any number
    /// of calls in sequence.
    /// </summary>
    public class db_debitorpost : IDisposable
    {
        /// <summary>
        /// The constructor does nothing because there are no fields to set.
        /// </summary>
        public db_debitorpost() { }

        /// <summary>
        /// Tjekker om der er postet på en debitor
        /// </summary>
        /// <param name="_debitor_no">Debitorkonto</param>
        /// <param name="da">Dataadapter</param>
        /// <returns>True hvis der er postet, ellers false</returns>
        public bool debitor_has_poster(string _debitor_no, SqlDataAdapter da)
        {
            // Asks the database whether at least one post exists for the account in the active
            // company. TOP 1 limits the result to a single row however many posts the account
            // holds, and the answer is read from the row count rather than from any column value.
            DataTable Debpost_pCs = new DataTable("Debpost");

            // Only KontoNr is selected, because the row count is all the method needs.
            string debpost_pCs_sql = "SELECT TOP 1 KontoNr FROM Debpost WHERE Company=@Company AND KontoNr=@KontoNr";

            // Clearing first matters because the adapter is shared with every other read method.
            // Without it, the previous query's parameters would stay in the collection and be sent
            // along with the new ones.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debpost_pCs_sql;
            // The company value is read from GlobalVar.ActiveId on every call, so changing the
            // active company between calls changes which rows each method in this class sees.
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;

            // Sized as VarChar(20). SqlClient cuts a longer input string to that size before
            // sending it, so an account number over 20 characters is compared by its first 20
            // characters only.
            SqlParameter paramDebpost_pCs_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar, 20);
            paramDebpost_pCs_KontoNr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_KontoNr.Value = _debitor_no;
            // Fill opens the adapter's connection if it is closed and closes it again afterwards;
            // an already open connection is left open. Database errors are not caught here and
            // reach the caller.
            da.Fill(Debpost_pCs);
            // Zero rows means the account has no posts in the active company, which includes the
            // case where the account number does not exist at all.
            if (Debpost_pCs.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Funktion der henter alle debitor poster i databasen for det aktive firma
        /// </summary>
        /// <param name="da">Dataadapteren som skal fylde datatable</param>
        /// <returns></returns>
        public DataTable get_all_debitor_posts(SqlDataAdapter da)
        {
            // Returns every post of the active company across all accounts with no row limit, so
            // the table grows with the whole ledger of that company.
            DataTable Debpost_pCs = new DataTable("Debpost");

            // Sorting by account ascending and then by date descending keeps each account's posts
            // together, with the most recent post at the top of each group.
            string debpost_pCs_sql = "SELECT * FROM Debpost WHERE Company = @Company ORDER BY KontoNr ASC, Dato DESC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debpost_pCs_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Henter alle debitor poster med forfaldsdato i den angivne periode
        /// </summary>
        /// <param name="from_date">fra dato</param>
        /// <param name="to_date">til dato</param>
        /// <param name="da">SqlDataAdapter</param>
        /// <returns></returns>
        public DataTable get_all_debitor_posts_in_period(DateTime from_date, DateTime to_date, SqlDataAdapter da)
        {
            // Dates are turned into yyyyMMdd text, a form SQL Server reads the same way under any
            // language or date-format setting, and are sent as NVarChar for the server to convert
            // when comparing with Forfaldsdato. Formatting drops the time of day, so from_date
            // covers its whole day.
            string fDate = from_date.ToString("yyyyMMdd");
            // One day is added to the end so the strict less-than in the query still takes in the
            // whole last day. A to_date on the last day of a month becomes the first of the next
            // month, and posts due at any time on that last day match. A to_date of
            // DateTime.MaxValue makes AddDays throw ArgumentOutOfRangeException before any query
            // runs.
            string tDate = to_date.AddDays(1).ToString("yyyyMMdd");

            DataTable Debpost_pCs = new DataTable("Debitor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Filters on the due date (Forfaldsdato) rather than the posting date, and covers all
            // accounts of the company. The start is inclusive and the end exclusive, and rows come
            // back newest posting date first even though the filter is on the due date.
            string debpost_pCs_sql = "SELECT * FROM Debpost WHERE Company = @Company AND (Forfaldsdato >= @from) AND (Forfaldsdato < @to) ORDER BY Dato DESC";
            da.SelectCommand.CommandText = debpost_pCs_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_From = da.SelectCommand.Parameters.Add("@from", System.Data.SqlDbType.NVarChar);
            paramDebpost_pCs_From.Direction = ParameterDirection.Input;
            paramDebpost_pCs_From.Value = fDate;
            SqlParameter paramDebpost_pCs_To = da.SelectCommand.Parameters.Add("@to", System.Data.SqlDbType.NVarChar);
            paramDebpost_pCs_To.Direction = ParameterDirection.Input;
            paramDebpost_pCs_To.Value = tDate;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Returns all posts of one account in the active company, newest posting date first. An
        /// unknown account gives an empty table.
        /// </summary>
        public DataTable get_debitor_posts(string KontoNummer, SqlDataAdapter da)
        {
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debpost_pCs_sql = "SELECT * FROM Debpost WHERE Company = @Company AND KontoNr = @KontoNr ORDER BY Dato DESC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debpost_pCs_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_KontoNr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_KontoNr.Value = KontoNummer;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Returns one account's posts dated strictly before _toDate, filtered by settlement state
        /// through the two flags. The Date parameter carries only the day, so posts dated on
        /// _toDate's own day are left out whatever their time part.
        /// </summary>
        public DataTable get_debitor_posts(string KontoNummer, DateTime _toDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            DataTable Debpost_pCs = new DataTable("Debpost");
            // The base statement ends in a space so that an appended AND clause does not run into
            // @ToDate.
            string debpost_pCs_sql = "SELECT * FROM Debpost WHERE Company = @Company AND KontoNr = @KontoNr AND Dato < @ToDate ";
            // The flags pick the Closed clause that is appended. Open only adds Closed = 0, closed
            // only adds Closed = 1, and both true adds nothing, which returns every post. Both
            // false asks for a value that is neither 0 nor 1; for a bit column no row passes,
            // since 0 and 1 both fail and NULL compares as unknown. The second test uses the
            // non-short-circuit & operator, which gives the same result as && for two bools.
            if (show_open && !show_closed)
                debpost_pCs_sql += "AND Closed=@closed_false";
            else if (!show_open & show_closed)
                debpost_pCs_sql += "AND Closed=@closed_true";
            else if (!show_open && !show_closed)
                debpost_pCs_sql += "AND (Closed<>@closed_false AND Closed<>@closed_true)";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debpost_pCs_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_KontoNr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_KontoNr.Value = KontoNummer;
            SqlParameter paramDebpost_pCs_ToDate = da.SelectCommand.Parameters.Add("@ToDate", System.Data.SqlDbType.Date);
            paramDebpost_pCs_ToDate.Direction = ParameterDirection.Input;
            paramDebpost_pCs_ToDate.Value = _toDate;
            // Both bit parameters are added on every call, whichever clause was chosen, so the SQL
            // can refer to either name. When the chosen clause uses neither, SQL Server does not
            // read them.
            SqlParameter paramDebpost_pCs_Closed_false = da.SelectCommand.Parameters.Add("@closed_false", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_Closed_false.Direction = System.Data.ParameterDirection.Input;
            paramDebpost_pCs_Closed_false.Value = false;

            SqlParameter paramDebpost_pCs_Closed_true = da.SelectCommand.Parameters.Add("@closed_true", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_Closed_true.Direction = System.Data.ParameterDirection.Input;
            paramDebpost_pCs_Closed_true.Value = true;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Uses the same flag handling as the overload above, but the posting-date range is
        /// inclusive at both ends, from _fromDate through _toDate. The Date-typed parameters send
        /// only the day, so when Dato stores no time of day, a range from the first to the last of
        /// a month includes posts on both those days.
        /// </summary>
        public DataTable get_debitor_posts(string KontoNummer, DateTime _fromDate, DateTime _toDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            DataTable Debpost_pCs = new DataTable("Debpost");
            // Here too, the trailing space keeps the appended Closed clause apart from the closing
            // parenthesis of the date range.
            string debpost_pCs_sql = "SELECT * FROM Debpost WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato>=@FromDate AND Dato<=@Todate) ";
            // One flag alone filters on that state, both true applies no state filter, and both
            // false leaves no bit value that can match.
            if (show_open && !show_closed)
                debpost_pCs_sql += "AND Closed=@closed_false";
            else if (!show_open & show_closed)
                debpost_pCs_sql += "AND Closed=@closed_true";
            else if (!show_open && !show_closed)
                debpost_pCs_sql += "AND (Closed<>@closed_false AND Closed<>@closed_true)";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debpost_pCs_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_KontoNr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_KontoNr.Value = KontoNummer;
            SqlParameter paramDebpost_pCs_FromDate = da.SelectCommand.Parameters.Add("@FromDate", System.Data.SqlDbType.Date);
            paramDebpost_pCs_FromDate.Direction = ParameterDirection.Input;
            paramDebpost_pCs_FromDate.Value = _fromDate;
            SqlParameter paramDebpost_pCs_ToDate = da.SelectCommand.Parameters.Add("@ToDate", System.Data.SqlDbType.Date);
            paramDebpost_pCs_ToDate.Direction = ParameterDirection.Input;
            paramDebpost_pCs_ToDate.Value = _toDate;
            SqlParameter paramDebpost_pCs_Closed_false = da.SelectCommand.Parameters.Add("@closed_false", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_Closed_false.Direction = System.Data.ParameterDirection.Input;
            paramDebpost_pCs_Closed_false.Value = false;

            SqlParameter paramDebpost_pCs_Closed_true = da.SelectCommand.Parameters.Add("@closed_true", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_Closed_true.Direction = System.Data.ParameterDirection.Input;
            paramDebpost_pCs_Closed_true.Value = true;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Inserts one post inside the shared transaction held in GlobalVar, so the row becomes
        /// permanent only when that transaction is committed and is removed on rollback. Unlike the
        /// other two inserts, it also writes tax_code. The caller must have opened
        /// GlobalVar.sqlTransactiontrackingConnection and begun GlobalVar.Transaction on it before
        /// calling.
        /// </summary>
        public bool add_debitor_posts_TA(DebitorPost Debpost)
        {
            bool ret = false;
            // Passing the transaction to the constructor is required, because SqlClient refuses to
            // run a command on a connection with a pending local transaction unless the command
            // carries that transaction.
            SqlCommand cmd = new SqlCommand("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, Closed, TransAkt, MomsKode, MomsPct, AppUsers_id, unique_guid, proj_hvd_id, art_id, employee_id, UdlignetBelobRV, tax_code) " +
            "VALUES(@Company, @Dato, @Forfaldsdato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @BilagsType, @UdligningsID, @Closed, @TransAkt, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @proj_hvd_id, @art_id, @employee_id, @UdlignetBelobRV, @tax_code) ",
                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // Company comes from GlobalVar.ActiveId rather than from the DebitorPost object, so
            // the post is stored under the company that is active at call time. The same holds for
            // both other insert methods.
            SqlParameter paramDebpost_pCs_Company = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Dato = cmd.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            paramDebpost_pCs_Dato.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Dato.Value = Debpost.dato;
            SqlParameter paramDebpost_pCs_Forfaldsdato = cmd.Parameters.Add("@Forfaldsdato", System.Data.SqlDbType.Date);
            paramDebpost_pCs_Forfaldsdato.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Forfaldsdato.Value = Debpost.forfaldsdato;
            SqlParameter paramDebpost_pCs_Bilagsnr = cmd.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Bilagsnr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Bilagsnr.Value = Debpost.bilagsnr;
            SqlParameter paramDebpost_pCs_DocType = cmd.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            paramDebpost_pCs_DocType.Direction = ParameterDirection.Input;
            paramDebpost_pCs_DocType.Value = Debpost.doc_type;
            SqlParameter paramDebpost_pCs_Tekst = cmd.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Tekst.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Tekst.Value = Debpost.tekst;
            SqlParameter paramDebpost_pCs_Kontonr = cmd.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Kontonr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Kontonr.Value = Debpost.kontonr;
            SqlParameter paramDebpost_pCs_BelobRV = cmd.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_BelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BelobRV.Value = Debpost.belobrv;
            SqlParameter paramDebpost_pCs_MomsbelobRV = cmd.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsbelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsbelobRV.Value = Debpost.momsbelobrv;
            SqlParameter paramDebpost_pCs_Valuta = cmd.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Valuta.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Valuta.Value = Debpost.valuta;
            SqlParameter paramDebpost_pCs_BelobVAL = cmd.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_BelobVAL.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BelobVAL.Value = Debpost.belobval;
            SqlParameter paramDebpost_pCs_MomsbelobVAL = cmd.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsbelobVAL.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsbelobVAL.Value = Debpost.momsbelobval;
            SqlParameter paramDebpost_pCs_Kurs = cmd.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_Kurs.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Kurs.Value = Debpost.kurs;
            SqlParameter paramDebpost_pCs_Dim = cmd.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Dim.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Dim.Value = Debpost.dim;
            SqlParameter paramDebpost_pCs_Bilagstype = cmd.Parameters.Add("@BilagsType", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Bilagstype.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Bilagstype.Value = Debpost.bilagstype;
            SqlParameter paramDebpost_pCs_UdligningsId = cmd.Parameters.Add("@UdligningsID", System.Data.SqlDbType.Int);
            paramDebpost_pCs_UdligningsId.Direction = ParameterDirection.Input;
            paramDebpost_pCs_UdligningsId.Value = Debpost.udligningsid;
            SqlParameter paramDebpost_pCs_TransAkt = cmd.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            paramDebpost_pCs_TransAkt.Direction = ParameterDirection.Input;
            paramDebpost_pCs_TransAkt.Value = Debpost.TransAkt;
            SqlParameter paramDebpost_pCs_MomsKode = cmd.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            paramDebpost_pCs_MomsKode.Direction = ParameterDirection.Input;
            // The cast to object lets a null MomsKode become DBNull.Value, which stores NULL in
            // the column. A parameter whose Value is plain null is not sent at all, and the INSERT
            // would then fail for a missing parameter. The other members are assigned as they are.
            paramDebpost_pCs_MomsKode.Value = (object)Debpost.MomsKode ?? DBNull.Value;
            SqlParameter paramDebpost_pCs_MomsPct = cmd.Parameters.Add("@MomsPct", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsPct.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsPct.Value = Debpost.MomsPct;
            SqlParameter paramDebpost_pCs_AppUserId = cmd.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_AppUserId.Direction = ParameterDirection.Input;
            paramDebpost_pCs_AppUserId.Value = Debpost.AppUsers_id;
            SqlParameter paramDebpost_pCs_unique_guid = cmd.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            paramDebpost_pCs_unique_guid.Direction = ParameterDirection.Input;
            // The identifier is sent as its string form in an NVarChar parameter.
            paramDebpost_pCs_unique_guid.Value = Debpost.unique_guid.ToString();
            SqlParameter paramDebpost_pCs_proj_hvd_Id = cmd.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_proj_hvd_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_proj_hvd_Id.Value = Debpost.proj_hvd_id;
            SqlParameter paramDebpost_pCs_art_Id = cmd.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_art_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_art_Id.Value = Debpost.art_id;
            SqlParameter paramDebpost_pCs_employee_Id = cmd.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_employee_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_employee_Id.Value = Debpost.employee_id;
            SqlParameter paramDebpost_pCs_closed = cmd.Parameters.Add("@Closed", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_closed.Direction = ParameterDirection.Input;
            paramDebpost_pCs_closed.Value = Debpost.closed;
            SqlParameter paramDebpost_pCs_udlignetBelobRV = cmd.Parameters.Add("@UdlignetBelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_udlignetBelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_udlignetBelobRV.Value = Debpost.udlignetBelobRV;
            SqlParameter paramDebpost_pCs_tax_code = cmd.Parameters.Add("@tax_code", System.Data.SqlDbType.Int);
            paramDebpost_pCs_tax_code.Direction = ParameterDirection.Input;
            paramDebpost_pCs_tax_code.Value = Debpost.tax_code;

            // Any exception, whether from a constraint, a closed connection or a failed
            // conversion, is swallowed and reported only as false. Nothing is rolled back here, so
            // the caller must check the result and decide whether to commit or roll back the
            // shared transaction.
            try
            {
                // This sets the same connection the constructor already gave the command, and the
                // transaction set there stays in place.
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cmd.ExecuteNonQuery();
                ret = true;
            }
            catch
            {
                ret = false;
            }
            // A true result only means ExecuteNonQuery returned without an exception; the
            // affected-row count is not checked.
            return ret;
        }

        /// <summary>
        /// Funktion der tilføjer debitor post
        /// </summary>
        /// <param name="Debpost">Debitorpost med værdier</param>
        /// <returns></returns>
        public bool add_debitor_posts(DebitorPost Debpost, SqlDataAdapter da, SqlConnection cn)
        {
            // Inserts one post on the caller's connection without setting a transaction on the
            // command. If cn has a pending local transaction, execution throws and false is
            // returned; otherwise the row is stored at once. MomsPct and tax_code are not listed,
            // so those columns get their default, or NULL if they have none. cn must be open,
            // because a closed connection makes ExecuteNonQuery throw, which also ends as false.
            bool ret = false;
            string debitor_cmd_str = "INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, Closed, TransAkt, MomsKode, AppUsers_id, unique_guid, proj_hvd_id, art_id, employee_id, UdlignetBelobRV) " +
            "VALUES(@Company, @Dato, @Forfaldsdato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @BilagsType, @UdligningsID, @Closed, @TransAkt, @MomsKode, @AppUsers_id, @unique_guid, @proj_hvd_id, @art_id, @employee_id, @UdlignetBelobRV) ";

            // The adapter's InsertCommand is replaced by a new command on cn at every call, and
            // any InsertCommand it held before is overwritten. Here the adapter only holds the
            // command.
            da.InsertCommand = cn.CreateCommand();
            da.InsertCommand.CommandText = debitor_cmd_str;

            SqlParameter paramDebpost_pCs_Company = da.InsertCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Dato = da.InsertCommand.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            paramDebpost_pCs_Dato.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Dato.Value = Debpost.dato;
            SqlParameter paramDebpost_pCs_Forfaldsdato = da.InsertCommand.Parameters.Add("@Forfaldsdato", System.Data.SqlDbType.Date);
            paramDebpost_pCs_Forfaldsdato.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Forfaldsdato.Value = Debpost.forfaldsdato;
            SqlParameter paramDebpost_pCs_Bilagsnr = da.InsertCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Bilagsnr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Bilagsnr.Value = Debpost.bilagsnr;
            SqlParameter paramDebpost_pCs_DocType = da.InsertCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            paramDebpost_pCs_DocType.Direction = ParameterDirection.Input;
            paramDebpost_pCs_DocType.Value = Debpost.doc_type;
            SqlParameter paramDebpost_pCs_Tekst = da.InsertCommand.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Tekst.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Tekst.Value = Debpost.tekst;
            SqlParameter paramDebpost_pCs_Kontonr = da.InsertCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Kontonr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Kontonr.Value = Debpost.kontonr;
            SqlParameter paramDebpost_pCs_BelobRV = da.InsertCommand.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_BelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BelobRV.Value = Debpost.belobrv;
            SqlParameter paramDebpost_pCs_MomsbelobRV = da.InsertCommand.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsbelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsbelobRV.Value = Debpost.momsbelobrv;
            SqlParameter paramDebpost_pCs_Valuta = da.InsertCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Valuta.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Valuta.Value = Debpost.valuta;
            SqlParameter paramDebpost_pCs_BelobVAL = da.InsertCommand.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_BelobVAL.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BelobVAL.Value = Debpost.belobval;
            SqlParameter paramDebpost_pCs_MomsbelobVAL = da.InsertCommand.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsbelobVAL.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsbelobVAL.Value = Debpost.momsbelobval;
            SqlParameter paramDebpost_pCs_Kurs = da.InsertCommand.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_Kurs.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Kurs.Value = Debpost.kurs;
            SqlParameter paramDebpost_pCs_Dim = da.InsertCommand.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Dim.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Dim.Value = Debpost.dim;
            SqlParameter paramDebpost_pCs_Bilagstype = da.InsertCommand.Parameters.Add("@BilagsType", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Bilagstype.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Bilagstype.Value = Debpost.bilagstype;
            SqlParameter paramDebpost_pCs_UdligningsId = da.InsertCommand.Parameters.Add("@UdligningsID", System.Data.SqlDbType.Int);
            paramDebpost_pCs_UdligningsId.Direction = ParameterDirection.Input;
            paramDebpost_pCs_UdligningsId.Value = Debpost.udligningsid;
            SqlParameter paramDebpost_pCs_TransAkt = da.InsertCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            paramDebpost_pCs_TransAkt.Direction = ParameterDirection.Input;
            paramDebpost_pCs_TransAkt.Value = Debpost.TransAkt;
            SqlParameter paramDebpost_pCs_MomsKode = da.InsertCommand.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            paramDebpost_pCs_MomsKode.Direction = ParameterDirection.Input;
            // As in add_debitor_posts_TA, a null MomsKode is sent as DBNull.Value, so the column
            // gets NULL instead of the parameter being dropped.
            paramDebpost_pCs_MomsKode.Value = (object)Debpost.MomsKode ?? DBNull.Value;
            SqlParameter paramDebpost_pCs_AppUserId = da.InsertCommand.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_AppUserId.Direction = ParameterDirection.Input;
            paramDebpost_pCs_AppUserId.Value = Debpost.AppUsers_id;
            SqlParameter paramDebpost_pCs_unique_guid = da.InsertCommand.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            paramDebpost_pCs_unique_guid.Direction = ParameterDirection.Input;
            paramDebpost_pCs_unique_guid.Value = Debpost.unique_guid.ToString();
            SqlParameter paramDebpost_pCs_proj_hvd_Id = da.InsertCommand.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_proj_hvd_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_proj_hvd_Id.Value = Debpost.proj_hvd_id;
            SqlParameter paramDebpost_pCs_art_Id = da.InsertCommand.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_art_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_art_Id.Value = Debpost.art_id;
            SqlParameter paramDebpost_pCs_employee_Id = da.InsertCommand.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_employee_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_employee_Id.Value = Debpost.employee_id;
            SqlParameter paramDebpost_pCs_closed = da.InsertCommand.Parameters.Add("@Closed", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_closed.Direction = ParameterDirection.Input;
            paramDebpost_pCs_closed.Value = Debpost.closed;
            SqlParameter paramDebpost_pCs_udlignetBelobRV = da.InsertCommand.Parameters.Add("@UdlignetBelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_udlignetBelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_udlignetBelobRV.Value = Debpost.udlignetBelobRV;
            // As with the other inserts, any exception becomes false, and the number of inserted
            // rows is not checked.
            try
            {
                da.InsertCommand.ExecuteNonQuery();
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Runs the same insert as add_debitor_posts with MomsPct added. tax_code is still not
        /// listed, so that column gets its default, or NULL if it has none. The rules on an open
        /// connection, pending transactions and false on exception are the same as in
        /// add_debitor_posts.
        /// </summary>
        public bool create_debitor_record(DebitorPost Debpost, SqlDataAdapter da, SqlConnection cn)
        {
            bool ret = false;
            string debitor_cmd_str = "INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, Closed, TransAkt, MomsKode, MomsPct, AppUsers_id, unique_guid, proj_hvd_id, art_id, employee_id, UdlignetBelobRV) " +
            "VALUES(@Company, @Dato, @Forfaldsdato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @BilagsType, @UdligningsID, @Closed, @TransAkt, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @proj_hvd_id, @art_id, @employee_id, @UdlignetBelobRV) ";

            da.InsertCommand = cn.CreateCommand();
            da.InsertCommand.CommandText = debitor_cmd_str;

            SqlParameter paramDebpost_pCs_Company = da.InsertCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Dato = da.InsertCommand.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            paramDebpost_pCs_Dato.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Dato.Value = Debpost.dato;
            SqlParameter paramDebpost_pCs_Forfaldsdato = da.InsertCommand.Parameters.Add("@Forfaldsdato", System.Data.SqlDbType.Date);
            paramDebpost_pCs_Forfaldsdato.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Forfaldsdato.Value = Debpost.forfaldsdato;
            SqlParameter paramDebpost_pCs_Bilagsnr = da.InsertCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Bilagsnr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Bilagsnr.Value = Debpost.bilagsnr;
            SqlParameter paramDebpost_pCs_DocType = da.InsertCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            paramDebpost_pCs_DocType.Direction = ParameterDirection.Input;
            paramDebpost_pCs_DocType.Value = Debpost.doc_type;
            SqlParameter paramDebpost_pCs_Tekst = da.InsertCommand.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Tekst.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Tekst.Value = Debpost.tekst;
            SqlParameter paramDebpost_pCs_Kontonr = da.InsertCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Kontonr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Kontonr.Value = Debpost.kontonr;
            SqlParameter paramDebpost_pCs_BelobRV = da.InsertCommand.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_BelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BelobRV.Value = Debpost.belobrv;
            SqlParameter paramDebpost_pCs_MomsbelobRV = da.InsertCommand.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsbelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsbelobRV.Value = Debpost.momsbelobrv;
            SqlParameter paramDebpost_pCs_Valuta = da.InsertCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Valuta.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Valuta.Value = Debpost.valuta;
            SqlParameter paramDebpost_pCs_BelobVAL = da.InsertCommand.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_BelobVAL.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BelobVAL.Value = Debpost.belobval;
            SqlParameter paramDebpost_pCs_MomsbelobVAL = da.InsertCommand.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsbelobVAL.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsbelobVAL.Value = Debpost.momsbelobval;
            SqlParameter paramDebpost_pCs_Kurs = da.InsertCommand.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_Kurs.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Kurs.Value = Debpost.kurs;
            SqlParameter paramDebpost_pCs_Dim = da.InsertCommand.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Dim.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Dim.Value = Debpost.dim;
            SqlParameter paramDebpost_pCs_Bilagstype = da.InsertCommand.Parameters.Add("@BilagsType", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Bilagstype.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Bilagstype.Value = Debpost.bilagstype;
            SqlParameter paramDebpost_pCs_UdligningsId = da.InsertCommand.Parameters.Add("@UdligningsID", System.Data.SqlDbType.Int);
            paramDebpost_pCs_UdligningsId.Direction = ParameterDirection.Input;
            paramDebpost_pCs_UdligningsId.Value = Debpost.udligningsid;
            SqlParameter paramDebpost_pCs_TransAkt = da.InsertCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            paramDebpost_pCs_TransAkt.Direction = ParameterDirection.Input;
            paramDebpost_pCs_TransAkt.Value = Debpost.TransAkt;
            SqlParameter paramDebpost_pCs_MomsKode = da.InsertCommand.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            paramDebpost_pCs_MomsKode.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsKode.Value = (object)Debpost.MomsKode ?? DBNull.Value;

            // MomsPct is the only column this insert writes that add_debitor_posts does not.
            SqlParameter paramDebpost_pCs_MomsPct = da.InsertCommand.Parameters.Add("@MomsPct", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_MomsPct.Direction = ParameterDirection.Input;
            paramDebpost_pCs_MomsPct.Value = Debpost.MomsPct;

            SqlParameter paramDebpost_pCs_AppUserId = da.InsertCommand.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_AppUserId.Direction = ParameterDirection.Input;
            paramDebpost_pCs_AppUserId.Value = Debpost.AppUsers_id;
            SqlParameter paramDebpost_pCs_unique_guid = da.InsertCommand.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            paramDebpost_pCs_unique_guid.Direction = ParameterDirection.Input;
            paramDebpost_pCs_unique_guid.Value = Debpost.unique_guid.ToString();
            SqlParameter paramDebpost_pCs_proj_hvd_Id = da.InsertCommand.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_proj_hvd_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_proj_hvd_Id.Value = Debpost.proj_hvd_id;
            SqlParameter paramDebpost_pCs_art_Id = da.InsertCommand.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_art_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_art_Id.Value = Debpost.art_id;
            SqlParameter paramDebpost_pCs_employee_Id = da.InsertCommand.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_employee_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_employee_Id.Value = Debpost.employee_id;
            SqlParameter paramDebpost_pCs_closed = da.InsertCommand.Parameters.Add("@Closed", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_closed.Direction = ParameterDirection.Input;
            paramDebpost_pCs_closed.Value = Debpost.closed;
            SqlParameter paramDebpost_pCs_udlignetBelobRV = da.InsertCommand.Parameters.Add("@UdlignetBelobRV", System.Data.SqlDbType.Decimal);
            paramDebpost_pCs_udlignetBelobRV.Direction = ParameterDirection.Input;
            paramDebpost_pCs_udlignetBelobRV.Value = Debpost.udlignetBelobRV;
            try
            {
                da.InsertCommand.ExecuteNonQuery();
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Funktion der henter debitor posterne frem til angivne dato
        /// </summary>
        /// <param name="KontoNummer">Debitor nummeret</param>
        /// <param name="_fromDate">start dato</param>
        /// <param name="_toDate">slut dato</param>
        /// <param name="da">SQLDataadapteren</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_aldersopdelt(string KontoNummer, DateTime _fromDate, DateTime _toDate, SqlDataAdapter da)
        {
            string fDate = _fromDate.ToString("yyyyMMdd");
            // Adding a day before formatting makes the strict less-than include all of _toDate's
            // day, as in get_all_debitor_posts_in_period; the end of a month becomes the first of
            // the next month.
            string tDate = _toDate.AddDays(1).ToString("yyyyMMdd");

            DataTable Debpost_pCs = new DataTable("Debpost");
            // The LEFT OUTER JOIN keeps posts with no settlement, which come back with NULL in the
            // settlement columns, and the join also requires the settlement row to carry the
            // post's own KontoNr. Grouping per post and per settlement KontoNr and Ophaevet gives
            // the latest settlement date through MAX and the total settled foreign amount through
            // SUM. A post whose settlements carry two different Ophaevet values yields one row per
            // value. Company and KontoNr are tested in HAVING, and because both are grouping
            // columns this keeps the same rows a WHERE test would. Ascending order on
            // udligningsdato puts unsettled posts first, since SQL Server sorts NULL lowest.
            string debitor_str_sql = "SELECT Debpost.id, Debpost.Company, Debpost.Dato, Debpost.Forfaldsdato, Debpost.BilagsNr, Debpost.KontoNr, Debpost.BelobRV, Debpost.Closed, Debpost.UdlignetBelobRV, Udligninger.KontoNr AS udligningskontonr, MAX(Udligninger.Dato) AS udligningsdato, SUM(Udligninger.BelobVAL) AS udligningsbelobval, Udligninger.Ophaevet FROM Debpost LEFT OUTER JOIN Udligninger ON Debpost.id = Udligninger.PostRef AND Debpost.KontoNr = Udligninger.KontoNr WHERE (Debpost.Dato < @Todate) GROUP BY Debpost.id, Debpost.Company, Debpost.Dato, Debpost.Forfaldsdato, Debpost.BilagsNr, Debpost.KontoNr, Debpost.BelobRV, Debpost.UdlignetBelobRV, Debpost.Closed, Udligninger.KontoNr, Udligninger.Ophaevet HAVING (Debpost.Company = @Company) AND (Debpost.KontoNr = @KontoNr) ORDER BY udligningsdato";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebitorCompany = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitorCompany.Direction = ParameterDirection.Input;
            paramDebitorCompany.Value = GlobalVar.ActiveId;
            SqlParameter paramDebitorKontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebitorKontoNr.Direction = ParameterDirection.Input;
            paramDebitorKontoNr.Value = KontoNummer;
            // This @ToDate is NVarChar text in yyyyMMdd form, unlike the Date-typed @ToDate of the
            // get_debitor_posts overloads, and the server converts it when comparing with
            // Debpost.Dato.
            SqlParameter paramDebitorToDate = da.SelectCommand.Parameters.Add("@ToDate", System.Data.SqlDbType.NVarChar);
            paramDebitorToDate.Direction = System.Data.ParameterDirection.Input;
            paramDebitorToDate.Value = tDate;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der henter antal  ikke afsluttede debitor posterne for angivne debitor nummer
        /// </summary>
        /// <param name="KontoNummer">Debitor nummeret</param>
        /// <param name="da">SQLDataadapteren</param>
        /// <returns></returns>
        public int get_debitor_posts_open_count(string KontoNummer, SqlDataAdapter da)
        {
            // Counts the account's open posts in the active company. COUNT without GROUP BY
            // returns exactly one row even when nothing matches, holding 0 in that case, so the
            // zero-row branch below only serves as a fallback.
            DataTable Debpost_pCs = new DataTable("Debpost");

            // Closed = 0 is written as a literal, so this query needs no bit parameter.
            string debitor_str_sql = "SELECT COUNT(id) AS count FROM Debpost WHERE (Company = @Company) AND (KontoNr = @KontoNr) AND (Closed = 0)";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebitorCompany = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitorCompany.Direction = ParameterDirection.Input;
            paramDebitorCompany.Value = GlobalVar.ActiveId;
            SqlParameter paramDebitorKontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebitorKontoNr.Direction = ParameterDirection.Input;
            paramDebitorKontoNr.Value = KontoNummer;
            da.Fill(Debpost_pCs);

            // COUNT yields an SQL int, which Fill stores as Int32, so the unboxing cast to int
            // succeeds.
            if (Debpost_pCs.Rows.Count != 0)
                return (int)Debpost_pCs.Rows[0]["count"];
            else
                return 0;
        }

        /// <summary>
        /// Funktion der henter debitor posterne inkl finansbilags eksterne nr
        /// </summary>
        /// <param name="KontoNummer">Debitor nummeret</param>
        /// <param name="da">SQLDataadapteren</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_with_external_no(string KontoNummer, SqlDataAdapter da)
        {
            // Returns the account's posts with the external voucher number of a matching
            // general-ledger post. A match needs seven columns to agree: company, date, voucher
            // number, both amounts, post type against BilagsType, and TransAkt. With no match,
            // Eksternt_BilagsNr is NULL; when several ledger rows match, the post is repeated once
            // per match.
            DataTable Debpost_pCs = new DataTable("Debpost");

            // Debpost.* followed by one joined column means the returned table has every post
            // column and then Eksternt_BilagsNr.
            string debitor_str_sql = "SELECT Debpost.* , Finansposter.Eksternt_BilagsNr FROM Debpost LEFT OUTER JOIN Finansposter ON Debpost.Company = Finansposter.Company AND Debpost.Dato = Finansposter.Dato AND Debpost.BilagsNr = Finansposter.BilagsNr AND Debpost.BelobRV = Finansposter.BelobRV AND Debpost.BelobVAL = Finansposter.BelobVAL AND Debpost.BilagsType = Finansposter.PostType AND Debpost.TransAkt = Finansposter.TransAkt WHERE Debpost.Company = @Company AND Debpost.KontoNr = @KontoNr ORDER BY Debpost.Dato DESC";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebitorCompany = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitorCompany.Direction = ParameterDirection.Input;
            paramDebitorCompany.Value = GlobalVar.ActiveId;
            SqlParameter paramDebitorKontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebitorKontoNr.Direction = ParameterDirection.Input;
            paramDebitorKontoNr.Value = KontoNummer;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der henter alle åbne eller lukkede debitor poster
        /// </summary>
        /// <param name="KontoNummer">debitoren</param>
        /// <param name="da">daatadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_post_open(string KontoNummer, bool OpenClosed, SqlDataAdapter da)
        {
            // Uses the same join as get_debitor_posts_with_external_no, limited to posts whose
            // Closed equals OpenClosed: true returns closed posts and false returns open ones.
            // DISTINCT drops rows that are identical in every column, which collapses repeats from
            // ledger rows that match on all seven join columns and carry the same external number.
            DataTable Debpost_pCs = new DataTable("Debitor");

            string debitor_str_sql = "SELECT DISTINCT Debpost.* , Finansposter.Eksternt_BilagsNr FROM Debpost LEFT OUTER JOIN Finansposter ON Debpost.Company = Finansposter.Company AND Debpost.Dato = Finansposter.Dato AND Debpost.BilagsNr = Finansposter.BilagsNr AND Debpost.BelobRV = Finansposter.BelobRV AND Debpost.BelobVAL = Finansposter.BelobVAL AND Debpost.BilagsType = Finansposter.PostType AND Debpost.TransAkt = Finansposter.TransAkt WHERE Debpost.Company=@Company AND Debpost.KontoNr=@KontoNr AND Debpost.Closed=@Closed ORDER BY Dato DESC ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebitorCompany = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitorCompany.Direction = ParameterDirection.Input;
            paramDebitorCompany.Value = GlobalVar.ActiveId;
            SqlParameter paramDebitorKontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebitorKontoNr.Direction = ParameterDirection.Input;
            paramDebitorKontoNr.Value = KontoNummer;

            SqlParameter paramDebitorClosed = da.SelectCommand.Parameters.Add("@Closed", System.Data.SqlDbType.Bit);
            paramDebitorClosed.Direction = System.Data.ParameterDirection.Input;
            paramDebitorClosed.Value = OpenClosed;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der henter alle poster der er udlignet sammen med den angivne debpost
        /// </summary>
        /// <param name="KontoNummer">debitoren</param>
        /// <param name="debpost_id">id på debpost</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_belonging(string KontoNummer, int debpost_id, SqlDataAdapter da)
        {
            // Finds every post settled together with the given post. The first Udligninger
            // reference picks the settlement rows of debpost_id on the account, the self join on
            // TransAkt collects all settlement rows of the same transaction, and the last join
            // fetches the Debpost row each of those points to. The given post itself is part of
            // the result, and an id without settlement rows gives an empty table. DISTINCT removes
            // repeats when several settlement rows point at the same post.
            DataTable Debpost_pCs = new DataTable("Debitor");
            
            // The column list is spelled out instead of using Debpost.*, so a column added to
            // Debpost does not appear in this result until it is added to this list.
            string debitor_str_sql = "SELECT DISTINCT Debpost.BilagsNr, Debpost.id, Debpost.Company, Debpost.Dato, Debpost.Forfaldsdato, Debpost.Tekst, Debpost.KontoNr, Debpost.art_id, Debpost.employee_id, Debpost.proj_hvd_id, Debpost.LastInterestDate, Debpost.LastReminder, Debpost.ReminderCode, Debpost.InterestAmount, Debpost.UdlignetBelobRV, Debpost.unique_guid, Debpost.AppUsers_id, Debpost.MomsPct, Debpost.MomsKode, Debpost.cdate, Debpost.doc_type, Debpost.TransAkt, Debpost.Closed, Debpost.UdligningsID, Debpost.BilagsType, Debpost.Dim, Debpost.Kurs, Debpost.MomsbelobVAL, Debpost.BelobVAL, Debpost.Valuta, Debpost.MomsbelobRV, Debpost.BelobRV FROM Udligninger INNER JOIN Udligninger AS Udligninger_1 ON Udligninger.TransAkt = Udligninger_1.TransAkt INNER JOIN Debpost ON Udligninger_1.PostRef = Debpost.id WHERE (Udligninger.Company = @Company) AND (Udligninger.PostRef = @id) AND (Udligninger.KontoNr = @KontoNr)";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebitorCompany = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitorCompany.Direction = ParameterDirection.Input;
            paramDebitorCompany.Value = GlobalVar.ActiveId;
            SqlParameter paramDebitorkpostid = da.SelectCommand.Parameters.Add("@id", System.Data.SqlDbType.Int);
            paramDebitorkpostid.Direction = ParameterDirection.Input;
            paramDebitorkpostid.Value = debpost_id;
            SqlParameter paramDebitorKontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebitorKontoNr.Direction = ParameterDirection.Input;
            paramDebitorKontoNr.Value = KontoNummer;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }



        /// <summary>
        /// Funktion der henter debitor posten for angivne id
        /// </summary>
        /// <param name="id">id på debpost</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_post_by_id(int id, SqlDataAdapter da)
        {
            // Looks up a single post by id, still limited to the active company, so an id that
            // belongs to another company returns an empty table rather than that row.
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM Debpost WHERE Company=@Company AND id = @id ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Id = da.SelectCommand.Parameters.Add("@id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Id.Value = id;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der henter debitor posterne for angivne udlignings id
        /// </summary>
        /// <param name="udlignings_id">Udlignings id</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_by_udlignings_id(int udlignings_id, SqlDataAdapter da)
        {
            // Returns the posts of the active company that carry the given UdligningsID, across
            // all accounts; zero, one or many rows may come back.
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM Debpost WHERE Company = @Company AND UdligningsID = @UdligningsID ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Id = da.SelectCommand.Parameters.Add("@UdligningsID", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Id.Value = udlignings_id;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der henter debitor posterne for angivne bilagsnummer, bilagstype og debitor nummer
        /// </summary>
        /// <param name="_bilansNr">Bilagsnummeret</param>
        /// <param name="_bilagsType">Bilagstypen</param>
        /// <param name="_debitorNr">Debitor nummeret</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_by_bilags_nr(int _bilansNr, string _bilagsType, string _debitorNr, SqlDataAdapter da)
        {
            // Finds posts by voucher number, voucher type and account together. All three must
            // match, so the same voucher number under another type or another account is not
            // returned.
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM Debpost WHERE Company=@Company AND BilagsNr = @BilagsNr AND BilagsType = @BilagsType AND KontoNr = @KontoNr ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Id = da.SelectCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Id.Value = _bilansNr;
            SqlParameter paramDebpost_pCs_BilagsType = da.SelectCommand.Parameters.Add("@BilagsType", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_BilagsType.Direction = ParameterDirection.Input;
            paramDebpost_pCs_BilagsType.Value = _bilagsType;
            SqlParameter paramDebpost_pCs_debitorNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_debitorNr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_debitorNr.Value = _debitorNr;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Henter summen af debitorposterne for debitoren på den angivne dato
        /// </summary>
        /// <param name="_debitorNo">debitor nummeret</param>
        /// <param name="_date">datoen som summen skal hentes for</param>
        /// <param name="is_closed">Bestemmer om det er åbne eller lukkede debitorposter som skal hentes</param>
        /// <param name="da">dataadapteren</param>
        /// <returns>summen af BelobRV eller null</returns>
        public decimal? get_debitor_posts_sum_on_date(string _debitorNo, DateTime _date, bool is_closed, SqlDataAdapter da)
        {
            // Sums BelobRV over the account's posts on one posting date that have the requested
            // Closed state. The HAVING tests fix every grouping column, so at most one group, and
            // therefore at most one row, comes back. With no matching posts there is no row and
            // the method returns null; a sum that is NULL also ends as null through the catch
            // below.
            decimal? _amount = null;
            DataTable Debpost_pCs = new DataTable("Debpost");

            // Closed is tested in both clauses. The WHERE test removes rows before grouping, and
            // the HAVING test repeats it on the group.
            string debitor_str_sql = "SELECT SUM(BelobRV) AS amount_SUM FROM Debpost WHERE (Closed = @is_closed) GROUP BY Company, Dato, KontoNr, Closed HAVING (Company = @Company) AND (KontoNr = @debitorNo) AND (Dato = @date) AND (Closed = @is_closed)";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_debitorNo = da.SelectCommand.Parameters.Add("@debitorNo", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_debitorNo.Direction = ParameterDirection.Input;
            paramDebpost_pCs_debitorNo.Value = _debitorNo;
            // The date is sent as yyyyMMdd text in a VarChar parameter, so any time part of _date
            // is dropped, and the server converts the text when comparing with Dato.
            string _t_date = _date.ToString("yyyyMMdd");
            SqlParameter paramDebpost_pCs_date = da.SelectCommand.Parameters.Add("@date", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_date.Direction = ParameterDirection.Input;
            paramDebpost_pCs_date.Value = _t_date;
            SqlParameter paramDebpost_pCs_is_closed = da.SelectCommand.Parameters.Add("@is_closed", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_is_closed.Direction = ParameterDirection.Input;
            paramDebpost_pCs_is_closed.Value = is_closed;

            da.Fill(Debpost_pCs);

            if (Debpost_pCs.Rows.Count > 0)
            {
                try
                {
                    // Unboxing to decimal throws when the sum is DBNull, which is what SUM gives
                    // when every BelobRV in the group is NULL. The catch turns that, or any other
                    // cast failure, into null.
                    _amount = (decimal)Debpost_pCs.Rows[0]["amount_SUM"];
                }
                catch
                {
                    _amount = null;
                }
            }
            return _amount;
        }

        /// <summary>
        /// Returns the rows behind get_debitor_posts_sum_on_date: the same account, the same
        /// posting date and the same Closed state, as full rows instead of a total. The date is
        /// again sent as yyyyMMdd text, so any time of day in _date is dropped.
        /// </summary>
        public DataTable get_debitor_posts_on_date(string _debitorNo, DateTime _date, bool is_closed, SqlDataAdapter da)
        {
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM Debpost WHERE Company = @Company AND KontoNr = @KontoNr AND Dato = @date AND Closed = @is_closed ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_debitorNo = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_debitorNo.Direction = ParameterDirection.Input;
            paramDebpost_pCs_debitorNo.Value = _debitorNo;
            string _t_date = _date.ToString("yyyyMMdd");
            SqlParameter paramDebpost_pCs_date = da.SelectCommand.Parameters.Add("@date", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_date.Direction = ParameterDirection.Input;
            paramDebpost_pCs_date.Value = _t_date;
            SqlParameter paramDebpost_pCs_is_closed = da.SelectCommand.Parameters.Add("@is_closed", System.Data.SqlDbType.Bit);
            paramDebpost_pCs_is_closed.Direction = ParameterDirection.Input;
            paramDebpost_pCs_is_closed.Value = is_closed;

            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der henter debitor posterne for angivne debitor nummeret
        /// </summary>
        /// <param name="KontoNummer">Debitor nummeret</param>
        /// <param name="OpenClosed">true lykket, false open, null alle</param>
        /// <param name="_toDate">To dato</param>
        /// <param name="_forfald">forfaldsdato = true, posteringsdato = false</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_open(string KontoNummer, bool? OpenClosed, DateTime _toDate, bool _forfald, SqlDataAdapter da)
        {
            // Returns one account's posts before _toDate, with the settlement state and the date
            // test chosen by the two options. With OpenClosed null, every post whose posting date
            // and due date are both before _toDate is returned, and _forfald has no effect. With a
            // value, posts must have that Closed state; _forfald true then also requires the due
            // date to be before _toDate, while false tests only the posting date.
            DataTable Debpost_pCs = new DataTable("Debitor");

            string debitor_str_sql = "";
            if (!OpenClosed.HasValue)
            {
                debitor_str_sql = "SELECT * FROM Debpost WHERE Company=@Company AND KontoNr=@KontoNr AND Dato<@ToDate AND Forfaldsdato<@ToDate";
            }
            else
            {
                // The else-if on !_forfald covers every case the first test leaves, so one of the
                // two statements is chosen whenever OpenClosed has a value.
                if (_forfald)
                    debitor_str_sql = "SELECT * FROM Debpost WHERE Company=@Company AND KontoNr=@KontoNr AND Closed=@Closed AND Dato<@ToDate AND Forfaldsdato<@ToDate";
                else if (!_forfald)
                    debitor_str_sql = "SELECT * FROM Debpost WHERE Company=@Company AND KontoNr=@KontoNr AND Closed=@Closed AND Dato<@ToDate";
            }

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebitorCompany = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitorCompany.Direction = ParameterDirection.Input;
            paramDebitorCompany.Value = GlobalVar.ActiveId;
            SqlParameter paramDebitorKontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebitorKontoNr.Direction = ParameterDirection.Input;
            paramDebitorKontoNr.Value = KontoNummer;
            // @Closed is added only when OpenClosed has a value, which matches the SQL branches
            // above, since the null branch does not refer to it.
            if (OpenClosed.HasValue)
            {
                SqlParameter paramDebitorClosed = da.SelectCommand.Parameters.Add("@Closed", System.Data.SqlDbType.Bit);
                paramDebitorClosed.Direction = ParameterDirection.Input;
                paramDebitorClosed.Value = OpenClosed;
            }
            SqlParameter paramDebitorToDate = da.SelectCommand.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime);
            paramDebitorToDate.Direction = ParameterDirection.Input;
            // _toDate.Date sets the time to midnight, so with the strict less-than, posts dated on
            // _toDate's own day are left out. Convert.ToDateTime on a DateTime returns it
            // unchanged.
            paramDebitorToDate.Value = Convert.ToDateTime(_toDate.Date);
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Opdatere bruger mobilid på debitor.
        /// Denne funktion bruges kun til at opdatere mobilid i tilfælde af debitoren fjernes fra mobil
        /// </summary>
        /// <param name="id">kundeid</param>
        /// <param name="mobil_id">mobilid</param>
        /// <param name="da">Dataadapter</param>
        /// <param name="cn">sqlconnection</param>
        /// <returns>1 hvis succefuld eller 0 hvis ikke</returns>
        public bool upd_debitor_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            // Writes the mobil_id of the customer row in the Debitor table, not Debpost, whose id
            // and company match. The result is true whenever the UPDATE runs without an exception,
            // even if no row had that id, because the affected-row count is not read.
            bool ret = false;
            string sqlcmd =
            "UPDATE [dbo].[Debitor] SET " +
            "[mobil_id] = @mobil_id " +
            "WHERE id = @id AND Company = @Company";

            // The adapter's UpdateCommand is replaced by a new command on cn. cn must be open, or
            // ExecuteNonQuery throws and the method returns false.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sqlcmd;
            SqlParameter paramDebitor_mobil_id = da.UpdateCommand.Parameters.Add("@mobil_id", System.Data.SqlDbType.VarChar);
            paramDebitor_mobil_id.Direction = ParameterDirection.Input;
            // A null mobil_id is stored as an empty string rather than as NULL.
            paramDebitor_mobil_id.Value = (object)mobil_id ?? string.Empty;
            SqlParameter paramDebitor_id = da.UpdateCommand.Parameters.Add("@id", System.Data.SqlDbType.Int);
            paramDebitor_id.Direction = ParameterDirection.Input;
            paramDebitor_id.Value = id;
            SqlParameter paramDebitor_Company = da.UpdateCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebitor_Company.Direction = ParameterDirection.Input;
            paramDebitor_Company.Value = GlobalVar.ActiveId;

            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Hent debitorpost for specifikt konto nummer
        /// </summary>
        /// <param name="account_no">Kundenummer</param>
        /// <param name="da">Dataadapteren</param>
        /// <returns>alle debitor poster for kunde</returns>
        public DataTable get_debitor_poster_on_account_no(string account_no, SqlDataAdapter da)
        {
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM Debpost WHERE Company=@Company AND KontoNr=@account_no ORDER BY Dato DESC";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Accountno = da.SelectCommand.Parameters.Add("@account_no", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_Accountno.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Accountno.Value = account_no;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }

        /// <summary>
        /// Funktion der annulere alle debpost udligninger
        /// </summary>
        /// <param name="debitor_no">Debitorens nr</param>        
        /// <param name="da">Dataadapteren</param>
        /// <param name="cn">forbindelse</param>
        /// <returns>bool 1 eller 0</returns>
        public bool cancel_all_debpostudligninger(string debitor_no, SqlDataAdapter da, SqlConnection cn)
        {
            // Marks every post of the account in the active company as open again and sets its
            // settled amount to 0, all in one UPDATE. Only Debpost is changed by this statement.
            // The method returns true after any run without an exception, including when the
            // account has no posts.
            bool ret = false;
            string sqlcmd =
            "UPDATE [dbo].[Debpost] SET " +
            "[Closed] = 0 " +
            ",[UdlignetBelobRV] = 0 " +
            "WHERE [Company] = @Company AND [KontoNr] = @debitor_no";

            // As in upd_debitor_mobil_id, the adapter's UpdateCommand is replaced by a new command
            // on cn, which must already be open.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sqlcmd;
            SqlParameter paramDebpost_pCs_Company = da.UpdateCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_debitorNo = da.UpdateCommand.Parameters.Add("@debitor_no", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_debitorNo.Direction = ParameterDirection.Input;
            paramDebpost_pCs_debitorNo.Value = debitor_no;


            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Funktion der henter debitor rykker posten for angivne id
        /// </summary>
        /// <param name="id">id på rykker posten</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_rykker_by_id(int id, SqlDataAdapter da)
        {
            // Reads one row from DebpostRykker by id, limited to the active company, so an id from
            // another company gives an empty table.
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM DebpostRykker WHERE Company = @Company AND id = @id ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_Id = da.SelectCommand.Parameters.Add("@id", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Id.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Id.Value = id;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }


        /// <summary>
        /// Funktion der henter debitor rykker posterne for angivne debitor nummer, rykkerkode og rykkerdato
        /// </summary>
        /// <param name="KontoNummer">Debitor nummeret</param>
        /// <param name="_reminderCode">rykkerkoden</param>
        /// <param name="_lastReminder">seneste rykkerdato</param>
        /// <param name="da">dataadapter</param>
        /// <returns></returns>
        public DataTable get_debitor_posts_by_Rcode_Rdate(string KontoNummer, int _reminderCode, DateTime _lastReminder, SqlDataAdapter da)
        {
            // Returns the reminder rows of one account that have the given reminder code and whose
            // LastReminder equals _lastReminder. The Date parameter sends only the day, so any
            // time in _lastReminder is dropped before the comparison.
            DataTable Debpost_pCs = new DataTable("Debpost");

            string debitor_str_sql = "SELECT * FROM DebpostRykker WHERE (Company = @Company AND KontoNr = @KontoNr AND ReminderCode = @ReminderCode AND LastReminder = @LastReminder)";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = debitor_str_sql;
            SqlParameter paramDebpost_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramDebpost_pCs_Company.Direction = ParameterDirection.Input;
            paramDebpost_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramDebpost_pCs_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            paramDebpost_pCs_KontoNr.Direction = ParameterDirection.Input;
            paramDebpost_pCs_KontoNr.Value = KontoNummer;
            SqlParameter paramDebpost_pCs_ReminderCode = da.SelectCommand.Parameters.Add("@ReminderCode", System.Data.SqlDbType.Int);
            paramDebpost_pCs_ReminderCode.Direction = ParameterDirection.Input;
            paramDebpost_pCs_ReminderCode.Value = _reminderCode;
            SqlParameter paramDebpost_pCs_LastReminder = da.SelectCommand.Parameters.Add("@LastReminder", System.Data.SqlDbType.Date);
            paramDebpost_pCs_LastReminder.Direction = ParameterDirection.Input;
            paramDebpost_pCs_LastReminder.Value = _lastReminder;
            SqlParameter paramDebitorClosed = da.SelectCommand.Parameters.Add("@closed_false", System.Data.SqlDbType.Bit);
            paramDebitorClosed.Direction = System.Data.ParameterDirection.Input;
            paramDebitorClosed.Value = false;
            da.Fill(Debpost_pCs);

            return Debpost_pCs;
        }
        /// <summary>
        /// Henter alle tekster omkring rykkerskrivelså
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DataTable get_debitor_rykker_text(SqlDataAdapter da)
        {
            // Returns every reminder text of the active company. The SQL sets no ordering, so row
            // order is whatever the server returns.
            DataTable Rykkertext_pCs = new DataTable("DebRykkerText");

            string rykkertext_pCs_sql = "SELECT * FROM DebRykkerText WHERE (Company=@Company)";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = rykkertext_pCs_sql;
            SqlParameter paramRykkertext_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramRykkertext_pCs_Company.Direction = ParameterDirection.Input;
            paramRykkertext_pCs_Company.Value = GlobalVar.ActiveId;
            da.Fill(Rykkertext_pCs);

            return Rykkertext_pCs;
        }

        /// <summary>
        /// Henter rykkerteksten for angivne rykkerkode
        /// </summary>
        /// <param name="_reminderCode">rykkerkoden</param>
        /// <param name="da">Sqldataadapteren</param>
        /// <returns></returns>
        public DataTable get_debitor_rykker_text(int _reminderCode, SqlDataAdapter da)
        {
            // Returns the reminder texts for one reminder code in the active company. An unknown
            // code gives an empty table, so callers must check the row count before reading the
            // first row.
            DataTable Rykkertext_pCs = new DataTable("DebRykkerText");

            string rykkertext_pCs_sql = "SELECT * FROM DebRykkerText WHERE (Company = @Company AND ReminderCode = @ReminderCode)";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = rykkertext_pCs_sql;
            SqlParameter paramRykkertext_pCs_Company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            paramRykkertext_pCs_Company.Direction = ParameterDirection.Input;
            paramRykkertext_pCs_Company.Value = GlobalVar.ActiveId;
            SqlParameter paramRykkertext_pCs_ReminderCode = da.SelectCommand.Parameters.Add("@ReminderCode", System.Data.SqlDbType.Int);
            paramRykkertext_pCs_ReminderCode.Direction = ParameterDirection.Input;
            paramRykkertext_pCs_ReminderCode.Value = _reminderCode;
            da.Fill(Rykkertext_pCs);

            return Rykkertext_pCs;
        }

        #region DISPOSE
        /// <summary>
        /// The class holds no fields, and neither Dispose overload contains any statement.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
        }
        /// <summary>
        /// The finalizer calls Dispose(false), which has an empty body. Because the finalizer
        /// exists, the garbage collector runs it before reclaiming each instance.
        /// </summary>
        ~db_debitorpost()
        {
            Dispose(false);
        }
        #endregion
    }
}
