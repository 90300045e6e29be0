/*
 * Reads and writes rows of the Krepost table for the company held in GlobalVar.ActiveId, which
 * every statement binds as @Company. The insert method runs on the shared transaction-tracking
 * connection and transaction from GlobalVar. The query methods instead reuse a SqlDataAdapter that
 * the caller supplies: each clears the adapter's SelectCommand parameters, sets its own SQL and
 * parameters, and fills a new DataTable. The update method builds a fresh UpdateCommand on the
 * caller's connection. The caller therefore owns the connections, the transaction and the
 * adapter's lifetime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Indeholder kredit vendor statement DAL specifikt for LandaroBASE
    /// </summary>
    public class db_creditorpost : IDisposable
    {
        /// <param name="Krepost"></param>
        /// <returns></returns>
        public bool add_kreditor_posts_TA(KreditorPost Krepost)
        {
            bool success = false;

            // create command
            SqlCommand cmd = new SqlCommand(
                "Insert Into Krepost (Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, KreBilagsNr, Closed, TransAkt, MomsKode, MomsPct, AppUsers_id, unique_guid, proj_hvd_id, art_id, employee_id, UdlignetBelobRV, tax_code) " +
                "VALUES(@Company, @Dato, @Forfaldsdato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @BilagsType, @UdligningsID, @KreBilagsNr, @Closed, @TransAkt, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @proj_hvd_id, @art_id, @employee_id, @UdlignetBelobRV, @tax_code) "
                , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            // The company is taken from the global active id so that every inserted row lands
            // under the company the rest of this class filters on.
            SqlParameter param_Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            param_Company.Value = GlobalVar.ActiveId;

            SqlParameter param_Dato = cmd.Parameters.Add("@Dato", SqlDbType.Date);
            param_Dato.Direction = ParameterDirection.Input;
            param_Dato.Value = Krepost.dato;

            SqlParameter param_Forfaldsdato = cmd.Parameters.Add("@Forfaldsdato", SqlDbType.Date);
            param_Forfaldsdato.Direction = ParameterDirection.Input;
            param_Forfaldsdato.Value = Krepost.forfaldsdato;

            SqlParameter param_BilagsNr = cmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            param_BilagsNr.Direction = ParameterDirection.Input;
            param_BilagsNr.Value = Krepost.bilagsnr;

            SqlParameter param_doc_type = cmd.Parameters.Add("@doc_type", SqlDbType.Int);
            param_doc_type.Direction = ParameterDirection.Input;
            param_doc_type.Value = Krepost.doc_type;

            SqlParameter param_Text = cmd.Parameters.Add("@Tekst", SqlDbType.VarChar);
            param_Text.Direction = ParameterDirection.Input;
            param_Text.Value = Krepost.tekst;

            SqlParameter param_Kontonr = cmd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            param_Kontonr.Direction = ParameterDirection.Input;
            param_Kontonr.Value = Krepost.kontonr;

            SqlParameter param_Belobrv = cmd.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            param_Belobrv.Direction = ParameterDirection.Input;
            param_Belobrv.Value = Krepost.belobrv;

            SqlParameter param_Momsbelobrv = cmd.Parameters.Add("@MomsbelobRV", SqlDbType.Decimal);
            param_Momsbelobrv.Direction = ParameterDirection.Input;
            param_Momsbelobrv.Value = Krepost.momsbelobrv;

            SqlParameter param_Valuta = cmd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            param_Valuta.Direction = ParameterDirection.Input;
            param_Valuta.Value = Krepost.valuta;

            SqlParameter param_Belobval = cmd.Parameters.Add("@BelobVAL", SqlDbType.Decimal);
            param_Belobval.Direction = ParameterDirection.Input;
            param_Belobval.Value = Krepost.belobval;

            SqlParameter param_Momsbelobval = cmd.Parameters.Add("@MomsbelobVAL", SqlDbType.Decimal);
            param_Momsbelobval.Direction = ParameterDirection.Input;
            param_Momsbelobval.Value = Krepost.momsbelobval;

            SqlParameter param_Kurs = cmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            param_Kurs.Direction = ParameterDirection.Input;
            param_Kurs.Value = Krepost.kurs;

            SqlParameter param_Dim = cmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            param_Dim.Direction = ParameterDirection.Input;
            param_Dim.Value = Krepost.dim;

            SqlParameter param_Bilagstype = cmd.Parameters.Add("@BilagsType", SqlDbType.VarChar);
            param_Bilagstype.Direction = ParameterDirection.Input;
            param_Bilagstype.Value = Krepost.bilagstype;

            SqlParameter param_Udligningsid = cmd.Parameters.Add("@UdligningsID", SqlDbType.Int);
            param_Udligningsid.Direction = ParameterDirection.Input;
            param_Udligningsid.Value = Krepost.udligningsid;

            SqlParameter param_Krebilagsnr = cmd.Parameters.Add("@KreBilagsNr", SqlDbType.VarChar);
            param_Krebilagsnr.Direction = ParameterDirection.Input;
            param_Krebilagsnr.Value = Krepost.krebilagsnr;


            // TransAkt is bound as BigInt, so the property must fit in a 64-bit integer. It is
            // also one of the columns get_creditor_post_open matches against Finansposter.
            SqlParameter param_TransAkt = cmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            param_TransAkt.Direction = ParameterDirection.Input;
            param_TransAkt.Value = Krepost.TransAkt;

            SqlParameter param_MomsKode = cmd.Parameters.Add("@MomsKode", SqlDbType.Int);
            param_MomsKode.Direction = ParameterDirection.Input;
            // Only this parameter maps a null to DBNull.Value, so a NULL can reach the MomsKode
            // column. All the other parameters take the property values as they are.
            param_MomsKode.Value = (object)Krepost.MomsKode ?? DBNull.Value;
            
            SqlParameter param_MomsPct = cmd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            param_MomsPct.Direction = ParameterDirection.Input;
            param_MomsPct.Value = Krepost.MomsPct;

            SqlParameter param_AppUsers_id = cmd.Parameters.Add("@AppUsers_id", SqlDbType.Int);
            param_AppUsers_id.Direction = ParameterDirection.Input;
            param_AppUsers_id.Value = Krepost.AppUsers_id;

            SqlParameter param_unique_guid = cmd.Parameters.Add("@unique_guid", SqlDbType.NVarChar);
            param_unique_guid.Direction = ParameterDirection.Input;
            // The GUID is stored as its string form in an NVarChar parameter rather than as a
            // uniqueidentifier value.
            param_unique_guid.Value = Krepost.unique_guid.ToString();

            SqlParameter param_proj_hvd_id = cmd.Parameters.Add("@proj_hvd_id", SqlDbType.Int);
            param_proj_hvd_id.Direction = ParameterDirection.Input;
            param_proj_hvd_id.Value = Krepost.proj_hvd_id;

            SqlParameter param_art_id = cmd.Parameters.Add("@art_id", SqlDbType.Int);
            param_art_id.Direction = ParameterDirection.Input;
            param_art_id.Value = Krepost.art_id;

            SqlParameter param_employee_id = cmd.Parameters.Add("@employee_id", SqlDbType.Int);
            param_employee_id.Direction = ParameterDirection.Input;
            param_employee_id.Value = Krepost.employee_id;

            SqlParameter param_UdlignetBelobRV = cmd.Parameters.Add("@UdlignetBelobRV", SqlDbType.Decimal);
            param_UdlignetBelobRV.Direction = ParameterDirection.Input;
            param_UdlignetBelobRV.Value = Krepost.udlignetBelobRV;

            // Closed and UdlignetBelobRV are the two columns that cancel_all_krepostudligninger
            // later resets to 0 for a whole account.
            SqlParameter param_Closed = cmd.Parameters.Add("@Closed", SqlDbType.Bit);
            param_Closed.Direction = ParameterDirection.Input;
            param_Closed.Value = Krepost.closed;

            SqlParameter param_tax_code = cmd.Parameters.Add("@tax_code", SqlDbType.Int);
            param_tax_code.Direction = ParameterDirection.Input;
            param_tax_code.Value = Krepost.tax_code; 

            // Any exception is caught here and shown to the user with the prefix "fejl". The
            // method then returns false instead of throwing, so the caller must check the result
            // and decide whether to roll back the shared transaction.
            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cmd.ExecuteNonQuery();
                success = true;
            }
            catch (Exception e)
            {
                MessageBoxLandaro.Show("", "fejl " + e.Message);
                success = false;
            }
            return success;

        }

        /// <summary>
        /// Returns every post on one account for the active company, newest Dato first. The adapter
        /// must already have a SelectCommand with a connection, because this method only replaces
        /// its text and parameters. If nothing matches, Fill leaves the table empty.
        /// </summary>
        public DataTable get_creditor_poster_on_account_no(string account_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            string sql =
                "SELECT * FROM Krepost " +
                "WHERE Company=@Company AND KontoNr=@account_no ORDER BY Dato DESC";

            // Parameters are cleared first because the adapter is shared between these methods. A
            // parameter left over from an earlier query would otherwise still be sent.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_account_no = da.SelectCommand.Parameters.Add("@account_no", SqlDbType.VarChar);
            param_account_no.Direction = ParameterDirection.Input;
            param_account_no.Value = account_no;

            // Fill opens the adapter's connection if it is closed and restores that state
            // afterwards, so the caller may pass the adapter with either an open or a closed
            // connection.
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns all posts of the active company, grouped by account number ascending and, within
        /// each account, newest Dato first.
        /// </summary>
        public DataTable get_all_creditor_poster(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            string sql =
                "SELECT * FROM Krepost " +
                "WHERE Company=@Company ORDER BY KontoNr ASC, Dato DESC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the posts whose due date (Forfaldsdato, not Dato) falls within from_date to
        /// to_date inclusive, ordered by Dato descending. The resulting table is named "Kreditor",
        /// unlike the "Krepost" name the other queries use.
        /// </summary>
        public DataTable get_all_creditor_posts_in_period(DateTime from_date, DateTime to_date, SqlDataAdapter da)
        {

            // Formatting as yyyyMMdd drops any time of day, and SQL Server reads that eight-digit
            // form the same way regardless of language settings. For example, a from_date late in
            // the evening still starts the range at midnight of that day.
            string from = from_date.ToString("yyyyMMdd");
            // One day is added and the SQL uses a strict less-than. A to_date of day D therefore
            // becomes the string for D+1, and every row due at any time on D is included.
            string to = to_date.AddDays(1).ToString("yyyyMMdd");

            DataTable dt = new DataTable("Kreditor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT * FROM Krepost WHERE Company = @Company AND (Forfaldsdato >= @from) AND (Forfaldsdato < @to) ORDER BY Dato DESC";

            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_from = da.SelectCommand.Parameters.Add("@from", SqlDbType.NVarChar);
            param_from.Direction = ParameterDirection.Input;
            param_from.Value = from;

            SqlParameter param_to = da.SelectCommand.Parameters.Add("@to", SqlDbType.NVarChar);
            param_to.Direction = ParameterDirection.Input;
            param_to.Value = to;

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Reports whether the account has at least one post in the active company. TOP 1 stops the
        /// query after the first match, so the table holds zero or one row. The argument is matched
        /// against KontoNr, bound as VarChar of length 20.
        /// </summary>
        public bool creditor_has_poster(string _debitor_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            string sql =
                "SELECT TOP 1 KontoNr FROM Krepost " +
                "WHERE Company=@Company AND KontoNr=@KontoNr";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar, 20);
            param_KontoNr.Direction = ParameterDirection.Input;
            param_KontoNr.Value = _debitor_no;

            da.Fill(dt);

            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the same rows in the same order as get_creditor_poster_on_account_no: all posts
        /// on one account, newest Dato first.
        /// </summary>
        public DataTable get_creditor_posts(string KontoNummer, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            string sql = "SELECT * FROM Krepost WHERE Company = @Company AND KontoNr = @KontoNr ORDER BY Dato DESC";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            param_Company.Value = GlobalVar.ActiveId;

            SqlParameter param_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            param_KontoNr.Direction = ParameterDirection.Input;
            param_KontoNr.Value = KontoNummer;

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Returns the posts on one account whose Closed flag equals OpenClosed, so true yields
        /// closed posts and false yields open ones. Each row carries Eksternt_BilagsNr from a
        /// matching Finansposter row.
        /// </summary>
        public DataTable get_creditor_post_open(string KontoNummer, bool OpenClosed, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            // The left join matches on seven columns, so a post with no exactly matching
            // Finansposter row is still returned, with a null Eksternt_BilagsNr. DISTINCT merges
            // identical rows produced when several Finansposter rows match. If matching rows
            // differ in Eksternt_BilagsNr, the same post appears once per distinct value.
            string sql =
                "SELECT DISTINCT Krepost.* , Finansposter.Eksternt_BilagsNr " +
                "FROM Krepost LEFT OUTER JOIN Finansposter ON Krepost.Company = Finansposter.Company AND Krepost.Dato = Finansposter.Dato AND Krepost.BilagsNr = Finansposter.BilagsNr AND Krepost.BelobRV = Finansposter.BelobRV AND Krepost.BelobVAL = Finansposter.BelobVAL AND Krepost.BilagsType = Finansposter.PostType AND Krepost.TransAkt = Finansposter.TransAkt " +
                "WHERE Krepost.Company=@Company AND Krepost.KontoNr=@KontoNr AND Krepost.Closed=@Closed ORDER BY Krepost.Dato DESC ";


            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            param_KontoNr.Direction = ParameterDirection.Input;
            param_KontoNr.Value = KontoNummer;

            SqlParameter param_Closed = da.SelectCommand.Parameters.Add("@Closed", SqlDbType.Bit);
            param_Closed.Direction = ParameterDirection.Input;
            param_Closed.Value = OpenClosed;

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Returns the Krepost rows settled together with the post whose id is debpost_id on the
        /// given account. The starting post itself is included, because the self-join also pairs
        /// each Udligninger row with itself.
        /// </summary>
        public DataTable get_creditor_posts_belonging(string KontoNummer, int debpost_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");
            // Udligninger is first filtered to the starting post, then joined to itself on
            // TransAkt to find every entry in the same settlement transactions. Those entries are
            // then joined to Krepost through PostRef. DISTINCT over the explicit column list
            // removes repeats when a post shares more than one TransAkt with the starting post.
            string sql = "SELECT DISTINCT Krepost.BilagsNr, Krepost.id, Krepost.Company, Krepost.Dato, Krepost.Forfaldsdato, Krepost.Tekst, Krepost.KontoNr, Krepost.art_id, Krepost.employee_id, Krepost.proj_hvd_id, Krepost.UdlignetBelobRV, Krepost.unique_guid, Krepost.AppUsers_id, Krepost.MomsPct, Krepost.MomsKode, Krepost.cdate, Krepost.doc_type, Krepost.TransAkt, Krepost.Closed, Krepost.UdligningsID, Krepost.BilagsType, Krepost.Dim, Krepost.Kurs, Krepost.MomsbelobVAL, Krepost.BelobVAL, Krepost.Valuta, Krepost.MomsbelobRV, Krepost.BelobRV " +
                          "FROM Udligninger INNER JOIN Udligninger AS Udligninger_1 ON Udligninger.TransAkt = Udligninger_1.TransAkt INNER JOIN Krepost ON Udligninger_1.PostRef = Krepost.id WHERE (Udligninger.Company = @Company) AND (Udligninger.PostRef = @id) AND (Udligninger.KontoNr = @KontoNr)";


            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_id = da.SelectCommand.Parameters.Add("@id", SqlDbType.Int);
            param_id.Direction = ParameterDirection.Input;
            param_id.Value = debpost_id;

            SqlParameter param_KontoNr = da.SelectCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            param_KontoNr.Direction = ParameterDirection.Input;
            param_KontoNr.Value = KontoNummer;

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Marks every post on the creditor account as open again by setting Closed and
        /// UdlignetBelobRV to 0, and returns false instead of throwing if the update fails. Only
        /// Krepost rows are changed by this statement.
        /// </summary>
        public bool cancel_all_krepostudligninger(string kreditornr, SqlDataAdapter da, SqlConnection cn)
        {
            bool _ok = false;

            string sql_ =
                "UPDATE [dbo].[Krepost] " +
                "SET [Closed] = 0 " +
                ",[UdlignetBelobRV] = 0 " +
                "WHERE [Company] = @Company AND [KontoNr] = @kreditornr";

            // The adapter's UpdateCommand is replaced with a new command on cn and stays set after
            // this method returns. Any later Update on the same adapter would use this statement.
            // No transaction is assigned here, so the statement runs outside
            // GlobalVar.Transaction.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sql_;

            SqlParameter param_Company_Certification = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_KontoNr = da.UpdateCommand.Parameters.Add("@kreditornr", SqlDbType.VarChar);
            param_KontoNr.Direction = ParameterDirection.Input;
            param_KontoNr.Value = kreditornr;

            try
            {
                // ExecuteNonQuery requires cn to be open already; unlike Fill, it does not open
                // the connection itself.
                da.UpdateCommand.ExecuteNonQuery();
                _ok = true;
            }
            catch
            {
                _ok = false;
            }

            return _ok;
        }


        /// <summary>
        /// Looks up a post by its id, restricted to the active company, so an id from another
        /// company gives an empty table.
        /// </summary>
        public DataTable get_creditor_post_by_id(int id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            string sql = "SELECT * FROM Krepost WHERE Company=@Company AND id=@id ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_id = da.SelectCommand.Parameters.Add("@id", SqlDbType.Int);
            param_id.Direction = ParameterDirection.Input;
            param_id.Value = id;

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Returns every post of the active company whose UdligningsID equals the given value, in
        /// no specified order.
        /// </summary>
        public DataTable get_creditor_posts_by_udlignings_id(int udlignings_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");

            string sql = "SELECT * FROM Krepost WHERE Company=@Company AND UdligningsID=@UdligningsID ";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter param_Company_Certification = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            param_Company_Certification.Direction = ParameterDirection.Input;
            param_Company_Certification.Value = GlobalVar.ActiveId;

            SqlParameter param_UdligningsID = da.SelectCommand.Parameters.Add("@UdligningsID", SqlDbType.Int);
            param_UdligningsID.Direction = ParameterDirection.Input;
            param_UdligningsID.Value = udlignings_id;

            da.Fill(dt);
            return dt;
        }


        #region IDisposable Members

        /// <summary>
        /// Forwards to the protected overload with disposing set to true. The class declares no
        /// fields, so it holds nothing of its own to release; the adapters and connections passed
        /// in remain the caller's to dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }

                disposing = true;
            }
        }
        #endregion

    }
}
