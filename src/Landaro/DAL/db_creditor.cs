/*
 * Reads creditors (Kreditor), their postings (Krepost) and creditor groups (KREGRP) for the
 * company in GlobalVar.ActiveId, and switches a creditor's is_active flag. Every query method
 * reuses the caller's SqlDataAdapter: it clears the SelectCommand parameters, sets plain-text
 * mode, writes new SQL and fills a fresh DataTable. The adapter must already have a SelectCommand
 * with a usable connection. Caller-supplied sort strings pass through build_order_by, which quotes
 * each column name before it is added to the SQL. The one update method builds its own command on
 * the connection it is given and returns success as a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields; all state comes from the adapter or connection passed to each call and from
    /// GlobalVar.ActiveId, so one instance can serve any number of calls in any order.
    /// </summary>
    public class db_creditor : IDisposable
    {
        public db_creditor()
        {
        }

        /// <summary>
        /// Returns every column of the company's creditors. An active status keeps is_active = 1,
        /// inactive keeps is_active = 0, and any other value adds no filter.
        /// </summary>
        public DataTable get_all_creditor(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            // The same SelectCommand is shared between calls, so parameters left by an earlier
            // call such as get_creditor_by_no must be removed before new SQL is set.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string SQLString = "SELECT * FROM Kreditor WHERE Company= " + GlobalVar.ActiveId;
            if (status == active_status.active) SQLString += " AND is_active = 1";
            else if (status == active_status.inactive) SQLString += " AND is_active = 0";
            // A null or empty sort string sorts by KreditorNr. Any other string goes through
            // build_order_by, which throws ArgumentException on a malformed term before any query
            // runs.
            if (string.IsNullOrEmpty(OrderBY)) SQLString += " ORDER BY KreditorNr";
            else SQLString += " ORDER BY " + build_order_by(OrderBY);
            da.SelectCommand.CommandText = SQLString;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the same rows as get_all_creditor, with an explicit column list plus three
        /// computed columns taken from each creditor's Krepost rows.
        /// </summary>
        public DataTable get_all_creditor_with_balance(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The DateTime assigned here is replaced on the next line; only today's date is used.
            DateTime dtDate = new DateTime();
            dtDate = DateTime.Today;
            // Today's date written as eight digits (year, month, day) is the due-date cutoff for
            // ForfaldenKreSaldo, compared with <= so items due today count as due.
            string sForfaldsdato = dtDate.ToString("yyyyMMdd");
            // Each subquery matches Krepost rows by Company and by KontoNr = KreditorNr. KreSaldo
            // sums BelobRV over all rows, with ISNULL giving 0 when there are none.
            // ForfaldenKreSaldo takes only open (Closed = 0) rows due by today and subtracts the
            // UdlignetBelobRV sum: rows with BelobRV 100 and 50 and UdlignetBelobRV 0 and 30 give
            // 150 - 30 = 120. SidsteBevaegelse is the newest Dato, and is NULL when the creditor
            // has no rows.
            string SQLString = "SELECT [id] " +
                                    ",[Company] " +
                                    ",[KreditorNr] " +
                                    ",[Navn] " +
                                    ",[Adresse1] " +
                                    ",[Adresse2] " +
                                    ",[PostNr] " +
                                    ",[Bynavn] " +
                                    ",[Telefon] " +
                                    ",[SECVR] " +
                                    ",[Email] " +
                                    ",[Homepage] " +
                                    ",[Valuta] " +
                                    ",[Kontakt] " +
                                    ",[Gruppe] " +
                                    ",[Momskode] " +
                                    ",[InclMoms] " +
                                    ",[EANNr] " +
                                    ",[EANKontakt] " +
                                    ",[Betalingskode] " +
                                    ",[Rentesats] " +
                                    ",[UdskrivKontoudtog] " +
                                    ",[Dim] " +
                                    ",[VortNr] " +
                                    ",[Tekst0] " +
                                    ",[Tekst1] " +
                                    ",[Tekst2] " +
                                    ",[Tekst4] " +
                                    ",[Tekst3] " +
                                    ",[Tekst5] " +
                                    ",[Tekst6] " +
                                    ",[Tekst7] " +
                                    ",[Tekst8] " +
                                    ",[Tekst9] " +
                                    ",[Num0] " +
                                    ",[Num1] " +
                                    ",[Num2] " +
                                    ",[Num3] " +
                                    ",[Num4] " +
                                    ",[Num5] " +
                                    ",[Num6] " +
                                    ",[Num7] " +
                                    ",[Num8] " +
                                    ",[Num9] " +
                                    ",[Date0] " +
                                    ",[Date1] " +
                                    ",[Date2] " +
                                    ",[Date3] " +
                                    ",[Date4] " +
                                    ",[Date5] " +
                                    ",[Date6] " +
                                    ",[Date7] " +
                                    ",[Date8] " +
                                    ",[Date9] " +
                                    ",[addresse_id] " +
                                    ",[Land] " +
                                    ",[PopupNotat] " +
                                    ",[BankOcrLinje] " +
                                    ",[BankOcrArtId] " +
                                    ",[BankCreditorNoOCR] " +
                                    ",[BankRegNr] " +
                                    ",[BankKontoNr] " +
                                    ",[BankNavn] " +
                                    ",[BankAdr1] " +
                                    ",[BankAdr2] " +
                                    ",[BankLand] " +
                                    ",[BankIBAN] " +
                                    ",[BankSWITFT] " +
                                    ",[BankPopupFinKladde] " +
                                    ",[LineText] " +
                                    ",[BankForslag] " +
                                    ",[order_processing] " +
                                    ",[BankPaymentProposals] " +
                                    ",[is_active] " +
                                    ",[vat_code] " +
                                    ",[email_p_default] " +
                                    ",[email_p_request] " + 
                                    ",[email_p_requisition] " +
                                    ",[email_p_delivery_note] " +
                                    ",[invoice_line_type] " +
                                    ",[invoice_line_number] " +
                                    ",[invoice_line_action] " +
                                    ",[use_for_template] " +
                                    ",[PoDescriptionTags] " +
                                    ",[tags] " +
                                     ",(SELECT ISNULL(SUM(BelobRV), 0) FROM [Krepost] WHERE [Krepost].[Company]=" + GlobalVar.ActiveId + " AND [Krepost].[KontoNr]=[Kreditor].[KreditorNr]) AS KreSaldo " +
                                     ",(SELECT ISNULL(SUM(BelobRV), 0)-ISNULL(SUM(UdlignetBelobRV), 0) FROM [Krepost] WHERE [Krepost].[Company]=" + GlobalVar.ActiveId + " AND [Krepost].[Closed]=0 AND [Krepost].[KontoNr]=[Kreditor].[KreditorNr] AND [Krepost].[Forfaldsdato]<=CONVERT(DATE, '" + sForfaldsdato + "', 102)) AS ForfaldenKreSaldo " +
                                     ",(SELECT TOP 1 ISNULL([Krepost].Dato, '') FROM [Krepost] WHERE [Krepost].[Company]=" + GlobalVar.ActiveId + " AND [Krepost].[KontoNr]=[Kreditor].[KreditorNr] ORDER BY [Krepost].Dato DESC) AS SidsteBevaegelse " +
                                 "FROM [Kreditor] " + 
                                 "WHERE [Kreditor].[Company]=" + GlobalVar.ActiveId;
            // Same status filter and sort handling as get_all_creditor.
            if (status == active_status.active) SQLString += " AND is_active = 1";
            else if (status == active_status.inactive) SQLString += " AND is_active = 0";
            if (string.IsNullOrEmpty(OrderBY)) SQLString += " ORDER BY KreditorNr";
            else SQLString += " ORDER BY " + build_order_by(OrderBY);
            da.SelectCommand.CommandText = SQLString;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same filters and sort as get_all_creditor, limited to rows with use_for_template = 1.
        /// </summary>
        public DataTable get_all_creditor_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string SQLString = "SELECT * FROM Kreditor WHERE Company = " + GlobalVar.ActiveId + " AND use_for_template = 1 ";
            if (status == active_status.active) SQLString += " AND is_active = 1";
            else if (status == active_status.inactive) SQLString += " AND is_active = 0";
            if (string.IsNullOrEmpty(OrderBY)) SQLString += " ORDER BY KreditorNr";
            else SQLString += " ORDER BY " + build_order_by(OrderBY);
            da.SelectCommand.CommandText = SQLString;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Turns a caller's sort list into quoted ORDER BY text. Each comma-separated term is a
        /// column name, optionally followed by ASC or DESC in any case. Example: "Navn desc,
        /// dbo.KreditorNr" gives "[Navn] DESC, [dbo].[KreditorNr]". An empty term, as with a
        /// trailing comma, or a term with more than two words, makes it throw.
        /// </summary>
        private static string build_order_by(string OrderBY)
        {
            string[] terms = OrderBY.Split(',');
            using (SqlCommandBuilder quoter = new SqlCommandBuilder())
            {
                for (int i = 0; i < terms.Length; i++)
                {
                    // A null separator array splits on whitespace, and RemoveEmptyEntries lets
                    // repeated spaces pass. "Navn   ASC" still gives two parts.
                    string[] parts = terms[i].Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0 || parts.Length > 2 ||
                        (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)))
                        throw new ArgumentException("Invalid sort expression.", "OrderBY");
                    string[] names = parts[0].Split('.');
                    for (int j = 0; j < names.Length; j++)
                        names[j] = quoter.QuoteIdentifier(names[j].Trim('[', ']'));
                    // The direction is upper-cased, so "desc" becomes "DESC". A term without a
                    // direction is left with none, and SQL then sorts it ascending.
                    terms[i] = string.Join(".", names) + (parts.Length == 2 ? " " + parts[1].ToUpperInvariant() : "");
                }
            }
            return string.Join(", ", terms);
        }
        /// <summary>
        /// True when at least one of the company's creditors has Gruppe equal to KreGruppe. Only
        /// KreditorNr is selected, because the rows are only counted.
        /// </summary>
        public bool is_creditorgroup_used(short KreGruppe, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT KreditorNr FROM Kreditor WHERE Company='" + GlobalVar.ActiveId + "' AND Gruppe='" + KreGruppe + "'";
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the company's creditors with this KreditorNr, passed as a parameter. A null
        /// number is sent as an empty string, so it matches only rows whose KreditorNr is empty.
        /// </summary>
        public DataTable get_creditor_by_no(string _kreditornr, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company='" + GlobalVar.ActiveId + "' AND KreditorNr=@KreditorNr";
            da.SelectCommand.Parameters.AddWithValue("@KreditorNr", _kreditornr ?? "");
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Matches SECVR against the number as given or against a lowercased copy with every "dk"
        /// removed. "DK12345678" also matches a stored "12345678". _no must not be null, since
        /// ToLower is called on it.
        /// </summary>
        public DataTable get_creditor_by_VAT_no(string _no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company='" + GlobalVar.ActiveId + "' AND (SECVR = @SECVR OR SECVR = @SECVRPlain) ";
            da.SelectCommand.Parameters.AddWithValue("@SECVR", _no);
            da.SelectCommand.Parameters.AddWithValue("@SECVRPlain", _no.ToLower().Replace("dk", ""));
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the KREGRP row or rows with this GruppeNr for the active company.
        /// </summary>
        public DataTable get_creditor_group(Int32 group, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KREGRP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KREGRP WHERE Company = " + GlobalVar.ActiveId + " AND GruppeNr = " + group;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns all of the active company's KREGRP rows.
        /// </summary>
        public DataTable get_all_creditor_groups(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KREGRP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KREGRP WHERE Company = " + GlobalVar.ActiveId + "" ?? "";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns creditors that have open postings, each with a Saldo column, ordered by Navn.
        /// The derived table groups Krepost rows with Closed &lt;&gt; 1 by Company and KontoNr and
        /// keeps only groups whose BelobVAL sum is below zero. Rows with BelobVAL -100 and -40 and
        /// UdlignetBelobRV -10 and 0 are kept (sum -140) and give Saldo (100 - 10) + (40 + 0) =
        /// 130. The inner join drops creditors with no such group.
        /// </summary>
        public DataTable get_bank_creditors(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string SQLString;
            SQLString = "SELECT c.*, Saldo " +
                        "FROM Kreditor c " +
                        "JOIN" +
                        "(SELECT p.Company, p.KontoNr, SUM(-BelobVAL + UdlignetBelobRV) AS Saldo " +
                        "FROM  Krepost p WHERE Closed<>1 " +
                        "GROUP BY p.Company, p.KontoNr " +
                        "HAVING SUM(BelobVAL) < 0) x " +
                        "ON x.Company=c.Company AND x.KontoNr = c.KreditorNr " +
                        "WHERE c.Company=" + GlobalVar.ActiveId +
                        "ORDER BY c.Navn";
            da.SelectCommand.CommandText = SQLString;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Despite the parameter names, the four bounds filter Kreditor rows by a KreditorNr range
        /// and a Gruppe range. The query reads only the Kreditor table.
        /// </summary>
        public DataTable get_creditor_overdue_items(string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string SQLString = "";
            SQLString = "SELECT * FROM Kreditor WHERE company = " + GlobalVar.ActiveId + " ";

            // Each bound is added only when non-empty, adding the condition and its parameter
            // together so the SQL and the parameter list stay in step. With all four empty, every
            // creditor of the company is returned.
            if (!string.IsNullOrEmpty(sel_product_from)) { SQLString += "AND (KreditorNr >= @KreditorNrFrom) "; da.SelectCommand.Parameters.AddWithValue("@KreditorNrFrom", sel_product_from); };
            if (!string.IsNullOrEmpty(sel_product_to)) { SQLString += "AND (KreditorNr <= @KreditorNrTo) "; da.SelectCommand.Parameters.AddWithValue("@KreditorNrTo", sel_product_to); };
            if (!string.IsNullOrEmpty(sel_product_group_from)) { SQLString += "AND (Gruppe >= @GruppeFrom) "; da.SelectCommand.Parameters.AddWithValue("@GruppeFrom", sel_product_group_from); };
            if (!string.IsNullOrEmpty(sel_product_group_to)) { SQLString += "AND (Gruppe <= @GruppeTo) "; da.SelectCommand.Parameters.AddWithValue("@GruppeTo", sel_product_group_to); };

            SQLString += "ORDER BY KreditorNr ";
            da.SelectCommand.CommandText = SQLString;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the company's open Krepost rows (Closed &lt;&gt; 1). Sorting by KontoNr, then
        /// Forfaldsdato, then BilagsNr keeps each creditor's rows together, earliest due first, in
        /// line with the per-KontoNr totals of get_bank_creditors.
        /// </summary>
        public DataTable get_bank_creditorsLines(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string SQLString;
            SQLString = "SELECT * FROM Krepost WHERE Company=" + GlobalVar.ActiveId + " AND Closed<>1 " +
                        "ORDER BY KontoNr ASC, Forfaldsdato ASC, BilagsNr ASC";
            da.SelectCommand.CommandText = SQLString;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Sets is_active to status for the creditor with this id, but only within the active
        /// company. Callers should pass 1 or 0, since the read methods filter on exactly those
        /// values. The result is true whenever the statement runs without an exception, even if no
        /// row matched, because the affected-row count is not checked.
        /// </summary>
        public bool upd_creditor_active_status(int id, int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool result = false;

            string SQLString = "UPDATE Kreditor SET is_active = @status Where id = @id and Company = @Company";

            // Replaces whatever UpdateCommand the adapter held with a new command on cn, so cn
            // must be open for ExecuteNonQuery to succeed.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = SQLString;

            SqlParameter sqlp1;
            sqlp1 = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            sqlp1.Direction = ParameterDirection.Input;
            sqlp1.Value = id;
            SqlParameter sqlp2;
            sqlp2 = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            sqlp2.Direction = ParameterDirection.Input;
            sqlp2.Value = GlobalVar.ActiveId;
            SqlParameter sqlp3;
            sqlp3 = da.UpdateCommand.Parameters.Add("@status", SqlDbType.Int);
            sqlp3.Direction = ParameterDirection.Input;
            sqlp3.Value = status;

            try
            {
                // Any exception, such as a closed connection or a database error, is caught and
                // reported only as false. The error details are lost.
                da.UpdateCommand.ExecuteNonQuery();
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The class holds no resources, so there is nothing to release here. The adapter and
        /// connection stay owned by the caller.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                disposing = true;
            }
        }
    }
}
