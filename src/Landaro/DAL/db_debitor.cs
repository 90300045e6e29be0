/*
 * Runs SQL against the Debitor table and related tables (Debpost, DebPost, FAKHVD, FAKLIN, DEBGRP,
 * Deb_values, DebIndbetal, Delivery, DebRenteRykkerHist) and hands back DataTables, a search list
 * or success flags. Every query is limited to the company in GlobalVar.ActiveId. Most read methods
 * borrow the caller's SqlDataAdapter: they clear its SelectCommand parameters, set
 * CommandType.Text, write new CommandText, bind parameters and call Fill, so one adapter can serve
 * many calls one after another. The update methods instead put a new UpdateCommand on the adapter
 * and run it on a connection the caller supplies. The class keeps no data between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System.Linq;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields. A query method needs an adapter whose SelectCommand already exists and has
    /// a connection. Parameters left from the previous call are cleared at the start of the next
    /// one, so one adapter can't serve two overlapping calls.
    /// </summary>
    public class db_debitor : System.IDisposable
    {
        public db_debitor()
        {
        }

        //Get All debitor information, But not Including Balance
        public DataTable get_all_debitor(active_status status, string OrderBY, SqlDataAdapter da)
        {
            // Builds a plain SELECT * over the active company's Debitor rows. It appends an
            // optional is_active filter and an ORDER BY, then fills a new table named "Debitor".
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            string sqlStr = "SELECT * FROM Debitor WHERE Company = " + GlobalVar.ActiveId;
            // active adds is_active = 1 and inactive adds is_active = 0. Any other status value
            // adds no filter, so the call returns every debitor of the company.
            if (status == active_status.active) sqlStr += " AND is_active = 1";
            else if (status == active_status.inactive) sqlStr += " AND is_active = 0";
            // A null or empty OrderBY falls back to DebitorNr. Any other text goes through
            // build_order_by, which throws ArgumentException on a malformed expression before the
            // query is sent.
            if (string.IsNullOrEmpty(OrderBY)) sqlStr += " ORDER BY DebitorNr";
            else sqlStr += " ORDER BY " + build_order_by(OrderBY);
            da.SelectCommand.CommandText = sqlStr;
            // Fill opens the adapter's connection itself if it is closed and returns it to its
            // earlier state afterwards.
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Build ORDER BY list of quoted column names with optional ASC/DESC
        internal static string build_order_by(string OrderBY)
        {
            // Rebuilds the caller's sort text term by term instead of pasting it into SQL. For
            // example, "Navn desc, dbo.DebitorNr" becomes "[Navn] DESC, [dbo].[DebitorNr]".
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            // Each comma-separated term is checked on its own, so one bad term rejects the whole
            // expression.
            foreach (string term in OrderBY.Split(','))
            {
                // Any run of spaces, tabs or line breaks separates the words, so "Navn   DESC"
                // still yields two words.
                string[] words = term.Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty term, such as the one after a trailing comma in "Navn,", gives zero
                // words. A term like "Navn DESC extra" gives three. Both throw.
                if (words.Length == 0 || words.Length > 2) throw new ArgumentException("Invalid sort expression", "OrderBY");
                string direction = "";
                if (words.Length == 2)
                {
                    // The direction is compared in upper case, so "desc", "Desc" and "DESC" are
                    // all accepted. Any other second word throws.
                    direction = words[1].ToUpperInvariant();
                    if (direction != "ASC" && direction != "DESC") throw new ArgumentException("Invalid sort direction", "OrderBY");
                    // The leading space is added only once the word is known to be valid, so a
                    // term without a direction gets no trailing text.
                    direction = " " + direction;
                }
                // A dotted name is split so that each part gets its own brackets. For example,
                // "dbo.Navn" becomes "[dbo].[Navn]".
                string[] names = words[0].Split('.');
                for (int n = 0; n < names.Length; n++)
                {
                    // Trim strips brackets the caller may already have written, so "[Navn]" is not
                    // wrapped twice. It removes only leading and trailing bracket characters.
                    string name = names[n].Trim('[', ']');
                    // A part that is empty after trimming throws, for example "[]" or the middle
                    // segment of "a..b".
                    if (name.Length == 0) throw new ArgumentException("Invalid sort column", "OrderBY");
                    // Doubling a closing bracket keeps it inside the quoted identifier, as T-SQL
                    // requires. For example, "a]b" becomes "[a]]b]".
                    names[n] = "[" + name.Replace("]", "]]") + "]";
                }
                parts.Add(string.Join(".", names) + direction);
            }
            // Terms are joined with ", ". For example, two terms give "[Navn] DESC, [DebitorNr]".
            return string.Join(", ", parts.ToArray());
        }

        //Get All debitor Inofrmation, Including Balance
        public DataTable get_all_debitor_with_balance(active_status status, string OrderBY, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define DateTime values
            DateTime theDate = DateTime.Today;
            // Today's date is written as yyyyMMdd and pasted into the ForfaldenDebSaldo subquery.
            // The query adds three columns, each computed per debitor from that debitor's Debpost
            // rows matched on KontoNr = DebitorNr. DebSaldo is the sum of all BelobRV, or 0 when
            // there are none. ForfaldenDebSaldo is the BelobRV sum minus the UdlignetBelobRV sum,
            // taken only over rows with Closed = 0 whose Forfaldsdato is on or before today.
            // SidsteBevaegelse is the Dato of the newest row.
            string today = theDate.ToString("yyyyMMdd");

            //Define SQL string
            string sqlStr = "SELECT [id] " +
                            ",[Company] " +
                            ",[DebitorNr] " +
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
                            ",[FakturerTil] " +
                            ",[Betalingskode] " +
                            ",[Rykkerkode] " +
                            ",[Rentesats] " +
                            ",[UdskrivKontoudtog] " +
                            ",[KreditMax] " +
                            ",[CheckKreditMax] " +
                            ",[Dim] " +
                            ",[Bem] " +
                            ",[BSNr] " +
                            ",[Blocked] " +
                            ",[Bogftxt] " +
                            ",[PDF] " +
                            ",[PDFMail] " +
                            ",[SalgPrisKode] " +
                            ",[IndBetalingsId] " +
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
                            ",[LineText] " +
                            ",[DiscountGroupId] " +
                            ",[FixedDiscountProcent] " +
                            ",[OIO_invoice] " +
                            ",[print_invoice] " +
                            ",[KundeReference] " +
                            ",[OrdreReference] " +
                            ",[FinansKontoNo] " +
                            ",[AvanceGroupId] " +
                            ",[mobil_id] " +
                            ",[order_processing] " +
                            ",[Mobil] " +
                            ",[is_active] " +
                            ",[vat_code] " +
                            ",[use_for_template] " +
                            ",[email_s_offer] " +
                            ",[email_s_order] " +
                            ",[email_s_delivery_note] " +
                            ",[email_s_book] " +
                            ",[DebitorNr_02] " +
                            ",[budget] " +
                            ",[sales_person] " +
                            ",[tags] " +
                            ",[supplier_payment_service] " +
                            ", (SELECT ISNULL(SUM(BelobRV), 0) FROM [Debpost] WHERE [Debpost].[Company]=" + GlobalVar.ActiveId + " AND [Debpost].[KontoNr]=[Debitor].[DebitorNr]) AS DebSaldo " +
                            ", (SELECT ISNULL(SUM(BelobRV), 0) - ISNULL(SUM(UdlignetBelobRV), 0) FROM [Debpost] WHERE[Debpost].[Company]=" + GlobalVar.ActiveId + " AND [Debpost].[Closed] = 0 AND [Debpost].[KontoNr]=[Debitor].[DebitorNr] AND [Debpost].[Forfaldsdato]<=CONVERT(DATE, '" + today + "', 102)) AS ForfaldenDebSaldo " +
                            ", (SELECT TOP 1 ISNULL([Debpost].Dato, '') FROM[Debpost] WHERE[Debpost].[Company]=" + GlobalVar.ActiveId + " AND [Debpost].[KontoNr]=[Debitor].[DebitorNr] ORDER BY [Debpost].Dato DESC) AS SidsteBevaegelse " +
                            "FROM [Debitor] WHERE [Debitor].[Company]=" + GlobalVar.ActiveId;
            // The status filter and sort follow the same rules as get_all_debitor. The unqualified
            // is_active refers to the outer Debitor table, because the subqueries are already
            // closed at this point.
            if (status == active_status.active) sqlStr += " AND is_active=1";
            else if (status == active_status.inactive) sqlStr += " AND is_active=0";
            // Only the column list passes through build_order_by, so a sort on one of the computed
            // columns (such as "DebSaldo DESC") is accepted too.
            if (string.IsNullOrEmpty(OrderBY)) sqlStr += " ORDER BY DebitorNr";
            else sqlStr += " ORDER BY " + build_order_by(OrderBY);
            da.SelectCommand.CommandText = sqlStr;
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get All debitor templates
        public DataTable get_all_debitor_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define SQL string
            string sqlStr = "SELECT * FROM Debitor WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND use_for_template = 1 ";
            // Always restricts the result to rows with use_for_template = 1, then applies the same
            // status filter as the other list methods.
            if (status == active_status.active) sqlStr += " AND is_active = 1";
            else if (status == active_status.inactive) sqlStr += " AND is_active = 0";
            // A null or empty OrderBY sorts by DebitorNr. Any other text is rebuilt by
            // build_order_by, which throws ArgumentException on bad input.
            if (string.IsNullOrEmpty(OrderBY)) sqlStr += " ORDER BY DebitorNr";
            else sqlStr += " ORDER BY " + build_order_by(OrderBY);
            da.SelectCommand.CommandText = sqlStr;
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get All debitorss for F5 Search
        public System.Collections.Generic.List<Landaro.Utilities.debitor_F5_search> get_all_debitor_for_F5_search(db_conn conn, System.Collections.Generic.List<string> columns)
        {
            // Returns one debitor_F5_search item per active debitor of the company. Each item
            // carries ten text fields and a Search_content string that the search can match
            // against.
            System.Collections.Generic.List<Landaro.Utilities.debitor_F5_search> _list = new System.Collections.Generic.List<Landaro.Utilities.debitor_F5_search>();
            // The query selects only these ten columns. Any name given in the columns list must
            // therefore be one of them, or reading that column fails for every row.
            string sqlStr = "SELECT " +
                            "Debitor.DebitorNr, " +
                            "Debitor.Navn, " +
                            "Debitor.Adresse1, " +
                            "Debitor.PostNr, " +
                            "Debitor.Bynavn, " +
                            "Debitor.secvr, " +
                            "Debitor.Mobil, " +
                            "Debitor.DebitorNr_02, " +
                            "Debitor.EANNr, " +
                            "Debitor.KundeReference" +
                            " FROM [dbo].[Debitor] WHERE " +
                            "( Debitor.Company = " + GlobalVar.ActiveId + " ) AND (is_active = 1)";

            // The command and the reader are disposed by the using blocks. ExecuteReader does not
            // open a connection, so the one handed to the command must be open before this call.
            using (SqlCommand cmd = new SqlCommand(sqlStr, conn.cn))
            {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // The try sits inside the loop. A row that throws is logged and left out,
                        // and reading goes on with the next row, so the list may hold fewer items
                        // than the query returned.
                        try
                        {
                            string search_content = "";

                            // With no columns list, or an empty one, the search text is all ten
                            // columns separated by single spaces.
                            if (columns == null || columns.Count() == 0)
                            {
                                search_content = rdr["DebitorNr"] + " " + rdr["Navn"] + " " + rdr["Adresse1"] + " " + rdr["PostNr"] + " " + rdr["Bynavn"] + " " + rdr["secvr"] + " " + rdr["Mobil"] + " " + rdr["DebitorNr_02"] + " " + rdr["EANNr"] + " " + rdr["KundeReference"];
                            }
                            else
                            {
                                // Each chosen column is followed by a space, so the text ends with
                                // one trailing space. A DBNull value adds nothing, since it
                                // converts to an empty string. An unknown column name throws
                                // IndexOutOfRangeException, which the catch below turns into a
                                // skipped row.
                                foreach (string column in columns)
                                {
                                    search_content += rdr[column] + " ";
                                }
                            }
                            // Each field maps DBNull to an empty string, so callers never see null
                            // in these properties.
                            Landaro.Utilities.debitor_F5_search row = new Landaro.Utilities.debitor_F5_search()
                            {
                                DebitorNr = (rdr["DebitorNr"] != System.DBNull.Value ? Convert.ToString(rdr["DebitorNr"]) : ""),
                                Navn = (rdr["Navn"] != System.DBNull.Value ? Convert.ToString(rdr["Navn"]) : ""),
                                Adresse1 = (rdr["Adresse1"] != System.DBNull.Value ? Convert.ToString(rdr["Adresse1"]) : ""),
                                PostNr = (rdr["PostNr"] != System.DBNull.Value ? Convert.ToString(rdr["PostNr"]) : ""),
                                Bynavn = (rdr["Bynavn"] != System.DBNull.Value ? Convert.ToString(rdr["Bynavn"]) : ""),
                                secvr = (rdr["secvr"] != System.DBNull.Value ? Convert.ToString(rdr["secvr"]) : ""),
                                Mobil = (rdr["Mobil"] != System.DBNull.Value ? Convert.ToString(rdr["Mobil"]) : ""),
                                DebitorNr_02 = (rdr["DebitorNr_02"] != System.DBNull.Value ? Convert.ToString(rdr["DebitorNr_02"]) : ""),
                                EANNr = (rdr["EANNr"] != System.DBNull.Value ? Convert.ToString(rdr["EANNr"]) : ""),
                                KundeReference = (rdr["KundeReference"] != System.DBNull.Value ? Convert.ToString(rdr["KundeReference"]) : ""),

                                Search_content = search_content
                            };
                            _list.Add(row);
                        }
                        catch (Exception ex)
                        {
                            // The timestamp used for the log entry has slashes and spaces turned
                            // into underscores and colons removed.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_all_debitor_for_F5_search (#db_call)", ex, "");
                        }
                    }
                }
            }

            //Returner resultatet
            return _list;
        }

        //Get debitor by debitor number
        public DataTable get_debitor_by_debitor_no(string debitor_no, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM Debitor WHERE Company = " + GlobalVar.ActiveId + " AND DebitorNr = @debitor_no ";
            // A null number is bound as an empty string, so the call then looks for a DebitorNr
            // equal to "".
            da.SelectCommand.Parameters.AddWithValue("@debitor_no", debitor_no ?? "");
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get debitor by no
        public DataTable get_debitor_by_no(string no, SqlDataAdapter da)
        {
            //Initialize needed variables
            string sqlStr = "SELECT TOP(1) * " +
                            "FROM Debitor " +
                            "WHERE ((DebitorNr = @no) OR (';' + DebitorNr_02 + ';' LIKE '%;' + @no + ';%')) AND (Company = " + GlobalVar.ActiveId + ") " +
                            "ORDER BY " +
                            "CASE WHEN DebitorNr = @no THEN DebitorNr END DESC, " +
                            "CASE WHEN (';' + DebitorNr_02 + ';' LIKE '%;' + @no + '%;') THEN DebitorNr_02 END DESC";
            // The query finds a debitor either by an exact DebitorNr or by @no appearing as one
            // whole entry in DebitorNr_02, a semicolon-separated list. Semicolons are wrapped
            // around both sides so that partial values don't match. For example, DebitorNr_02
            // "A1;B2" becomes ";A1;B2;", which matches "%;B2;%" but not "%;B;%". In SQL Server
            // NULLs sort lowest, so under DESC the CASE value puts an exact DebitorNr match ahead
            // of list matches, and TOP(1) keeps that row.
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = sqlStr;
            // A null number is bound as an empty string. Because the match is on whole entries, an
            // empty string matches nothing in a non-empty DebitorNr_02 list.
            da.SelectCommand.Parameters.AddWithValue("@no", no ?? "");
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get debitor by no
        public DataTable get_debitor_by_no_list(System.Collections.Generic.List<string> noList, SqlDataAdapter da)
        {
            //Initialize needed variables
            string sqlStr = "SELECT TOP(1) * " +
                            "FROM Debitor " +
                            "WHERE ((DebitorNr = @no) OR (';' + DebitorNr_02 + ';' LIKE '%;' + @no + ';%')) AND (Company = " + GlobalVar.ActiveId + ") " +
                            "ORDER BY " +
                            "CASE WHEN DebitorNr = @no THEN DebitorNr END DESC, " +
                            "CASE WHEN (';' + DebitorNr_02 + ';' LIKE '%;' + @no + ';%') THEN DebitorNr_02 END DESC";
            // Uses the same single-number lookup as get_debitor_by_no. Only the first entry of
            // noList is ever bound.
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = sqlStr;
            // Indexing entry 0 throws ArgumentOutOfRangeException when the list is empty. A null
            // first entry is bound as "".
            da.SelectCommand.Parameters.AddWithValue("@no", noList[0] ?? "");
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Debitors exist with corresponding debitor group
        public bool debitors_exist_with_debitor_group(short debitor_group, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM Debitor WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND Gruppe=" + debitor_group.ToString() + " ";
            // Fills every debitor row of the given group and then only counts them, so the whole
            // result is loaded even though the answer is a yes or no.
            da.Fill(dtTable);

            // True as soon as at least one debitor of the company has this Gruppe value.
            if (dtTable.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //Get all debitor names
        public string get_debitor_name(string DebitorNr, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM Debitor Where Company = @Company and DebitorNr = @DebitorNr ";

            // The company id is bound as a typed Int parameter here, not pasted into the SQL text.
            SqlParameter Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter deb_nr = da.SelectCommand.Parameters.Add("@DebitorNr", SqlDbType.VarChar);
            deb_nr.Direction = ParameterDirection.Input;
            deb_nr.Value = DebitorNr;

            // Returns Navn of the first row. When several rows share the number, the first row in
            // server order wins. When there is no row, the result is an empty string.
            da.Fill(dtTable);

            //Retunere værdien
            if (dtTable.Rows.Count != 0)
                return dtTable.Rows[0]["Navn"].ToString();
            else
                return "";
        }

        //Get debitor saldo list
        public DataTable get_debitor_saldo_list(SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define SQLstring - All Debitors and all transactions
            string sqlStr = "SELECT D.DebitorNr, D.Navn, SUM(P.BelobRV) As Saldo " +
                            "FROM Debitor D " +
                            "INNER JOIN DebPost P ON P.KontoNr=D.DebitorNr " +
                            "WHERE D.Company=@Company AND P.Company=@Company " +
                            "GROUP BY D.DebitorNr, D.Navn " +
                            "ORDER BY D.DebitorNr ASC ";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;

            // The one @Company parameter serves both the D.Company and P.Company conditions.
            // Because of the INNER JOIN, a debitor with no DebPost rows is missing from the result
            // instead of showing a zero saldo.
            SqlParameter Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get debitor saldo list
        public DataTable get_debitor_saldo_list(System.DateTime _toDate, string currency, SqlDataAdapter da)
        {
            //Initialize needed variabales
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define SQLstring - All Debitors and all transactions since selected period
            string sqlStr = "SELECT D.DebitorNr, D.Navn, D.Gruppe, SUM(P.BelobRV) AS Saldo, SUM(P.BelobVAL) AS Saldo_VAL " +
                            "FROM Debitor D " +
                            "INNER JOIN DebPost P ON P.KontoNr = D.DebitorNr " +
                            "WHERE D.Company = @Company AND P.Company = @Company AND P.Dato < @TilDato ";
            // The currency filter is added only when currency is non-empty. Binding its parameter
            // before the CommandText is set works, because the collection was cleared at the start
            // and only the names matter.
            if (!string.IsNullOrEmpty(currency))
            {
                sqlStr += "AND D.Valuta = @currency ";
                da.SelectCommand.Parameters.AddWithValue("@currency", currency);
            }
            // D.Gruppe has to be in the GROUP BY because it is selected without being summed.
            sqlStr += "GROUP BY D.DebitorNr, D.Navn, D.Gruppe " +
                        "ORDER BY D.DebitorNr ASC ";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;

            SqlParameter Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            // The filter is P.Dato < @TilDato, so postings dated on _toDate itself are not
            // counted. For example, a _toDate of day D sums everything up to the end of day D−1.
            // Taking .Date first drops any time part.
            SqlParameter toDate = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.Date);
            toDate.Direction = ParameterDirection.Input;
            toDate.Value = Convert.ToDateTime(_toDate.Date);

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Omsætning pr debitor for en skabelon(valgt debitorgruppe)
        public DataTable get_debitor_turnover_list(DateTime _from, DateTime _to, string group_no, string group_name, SqlDataAdapter da)
        {
            //Initialize needed variables
            string fromDate = _from.ToString("yyyyMMdd");
            // One day is added to _to so that the exclusive upper bound below takes in invoices
            // dated at any time on _to itself.
            string toDate = (_to.AddDays(1)).ToString("yyyyMMdd");
            // These dd-MM-yyyy strings are only echoed back as the literal [start date] and [end
            // date] columns. They take no part in filtering.
            string from_date_string = _from.ToString("dd-MM-yyyy"); ;
            string to_date_string = _to.ToString("dd-MM-yyyy"); ;
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            // The group condition goes into the SQL only when group_no is non-empty. The @group
            // parameter is still bound further down, holding DBNull when group_no is null, and is
            // simply unused when the clause is absent.
            string debitor_group_clause = "";
            if (!string.IsNullOrEmpty(group_no))
                debitor_group_clause = "AND (Debitor.Gruppe = @group) ";

            //Define SQLstring - All Debitors and all transactions selectionbased on given period
            string sqlStr =
                    "SELECT Debitor.DebitorNr AS [number], Debitor.Navn AS [name], SUM(FAKHVD.Subtotal) AS sum, SUM(FAKHVD.SubtotalRV) AS sumrv, '" + from_date_string + "' AS [start date], '" + to_date_string + "' AS [end date], 'Debitor' AS type, @group_name AS [group name] " +
                    "FROM FAKHVD INNER JOIN Debitor ON FAKHVD.FakKundeNr = Debitor.DebitorNr " +
                    "WHERE (FAKHVD.Company = @Company) AND (Debitor.Company = @Company) AND (FAKHVD.BilagsDato >= @from) AND (FAKHVD.BilagsDato < @to) " + debitor_group_clause +
                    "GROUP BY Debitor.DebitorNr, Debitor.Navn HAVING     (SUM(FAKHVD.SubtotalRV) <> 0) " +
                    "ORDER BY SUM(FAKHVD.SubtotalRV) DESC ";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;

            // The query joins FAKHVD to Debitor on FakKundeNr = DebitorNr and sums Subtotal and
            // SubtotalRV per debitor. HAVING drops debitors whose SubtotalRV total is 0, and rows
            // are ordered from the largest total down.
            SqlParameter Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            // The period bounds are sent as yyyyMMdd strings in NVarChar parameters. The server
            // converts them when it compares them with BilagsDato.
            SqlParameter from = da.SelectCommand.Parameters.Add("@from", SqlDbType.NVarChar);
            from.Direction = ParameterDirection.Input;
            from.Value = fromDate;

            SqlParameter to = da.SelectCommand.Parameters.Add("@to", SqlDbType.NVarChar);
            to.Direction = ParameterDirection.Input;
            to.Value = toDate;

            SqlParameter debitor_group_param = da.SelectCommand.Parameters.Add("@group", SqlDbType.NVarChar);
            debitor_group_param.Direction = ParameterDirection.Input;
            // The cast to object lets the ?? operator pick DBNull.Value when group_no is null.
            debitor_group_param.Value = (object)group_no ?? DBNull.Value;

            // group_name only fills the constant [group name] column. A null value is returned as
            // an empty string.
            da.SelectCommand.Parameters.AddWithValue("@group_name", group_name ?? "");

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //#Côde: Debitor - Overdue items
        public DataTable get_debitor_overdue_items(string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, SqlDataAdapter da)
        {
            //Initialize needed variabales
            DataTable dtTable = new DataTable("Debitor");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //SQLString
            string sqlStr = "SELECT * FROM Debitor WHERE company = " + GlobalVar.ActiveId + " ";

            //Where clause - Product from/to
            if (!string.IsNullOrEmpty(sel_product_from))
            {
                // Each of the four bounds is optional and inclusive. They apply to DebitorNr and
                // Gruppe, and each one is bound only when it is set. With all four empty, the
                // method returns every debitor of the company ordered by DebitorNr.
                sqlStr += "AND (DebitorNr >= @product_from) ";
                da.SelectCommand.Parameters.AddWithValue("@product_from", sel_product_from);
            }
            if (!string.IsNullOrEmpty(sel_product_to))
            {
                sqlStr += "AND (DebitorNr <= @product_to) ";
                da.SelectCommand.Parameters.AddWithValue("@product_to", sel_product_to);
            }

            //Where clause - Product group from/to
            if (!string.IsNullOrEmpty(sel_product_group_from))
            {
                // The group bounds are bound as strings, so how they compare with Gruppe depends
                // on the server's conversion rules for that column.
                sqlStr += "AND (Gruppe >= @product_group_from) ";
                da.SelectCommand.Parameters.AddWithValue("@product_group_from", sel_product_group_from);
            }
            if (!string.IsNullOrEmpty(sel_product_group_to))
            {
                sqlStr += "AND (Gruppe <= @product_group_to) ";
                da.SelectCommand.Parameters.AddWithValue("@product_group_to", sel_product_group_to);
            }

            //OrderBY
            sqlStr += "ORDER BY DebitorNr ";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get debitor sales specifics annex information
        public DataTable get_deb_sales_specifics_headers(string debtor_no, System.DateTime from_date, System.DateTime to_date, SqlDataAdapter da)
        {
            //Dannelse af tekststrengen for fradato som skal benyttes i SQLStatement
            string fromDate = from_date.ToString("yyyyMMdd");

            //Dannelse af tekststrengen for tildato som skal benyttes i SQLStatement
            string toDate = (to_date.AddDays(1)).ToString("yyyyMMdd");

            //Initialize needed variabales
            DataTable dtTable = new DataTable("FAKHVD");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            // Joining to FAKLIN and then grouping on the header columns gives one row per invoice
            // header that has at least one line. A header with no lines is dropped by the INNER
            // JOIN. The date range and customer conditions sit in HAVING, on grouped columns, and
            // toDate is the day after to_date so that the whole last day counts.
            string sqlStr = "SELECT " +
                            "FAKHVD.FakKundeNr AS debtor_no, " +
                            "FAKHVD.FakKundeNavn AS debtor_name, " +
                            "FAKHVD.BilagsDato AS annex_date, " +
                            "FAKHVD.BilagsNr AS annex_no " +
                            "FROM FAKHVD " +
                            "INNER JOIN FAKLIN ON " +
                            "FAKHVD.id = FAKLIN.FakHvd_id AND FAKHVD.Company = FAKLIN.Company " +
                            "WHERE (FAKHVD.Company = " + GlobalVar.ActiveId + ") " +
                            "GROUP BY FAKHVD.FakKundeNr, FAKHVD.FakKundeNavn, FAKHVD.BilagsDato, FAKHVD.BilagsNr " +
                            "HAVING (FAKHVD.BilagsDato >= CONVERT(DATETIME, '" + fromDate + "', 102)) " +
                            "AND (FAKHVD.BilagsDato <  CONVERT(DATETIME, '" + toDate + "', 102)) " +
                            "AND (FAKHVD.FakKundeNr = @debtor_no) " +
                            "ORDER BY annex_date";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;
            // A null customer number is bound as an empty string, which gives an empty result
            // unless FakKundeNr holds "".
            da.SelectCommand.Parameters.AddWithValue("@debtor_no", debtor_no ?? "");

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get debitor sales specifics lines information
        public DataTable get_deb_sales_specifics_lines(string debtor_no, System.DateTime from_date, System.DateTime to_date, SqlDataAdapter da)
        {
            //Dannelse af tekststrengen for fradato som skal benyttes i SQLStatement
            string fromDate = from_date.ToString("yyyyMMdd");

            //Dannelse af tekststrengen for tildato som skal benyttes i SQLStatement
            string toDate = (to_date.AddDays(1)).ToString("yyyyMMdd");

            //Initialize needed variabales
            DataTable dtTable = new DataTable("FAKHVD");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            // Returns one row per invoice line of the customer in the period. Lines with LinieType
            // 0 are left out. cost_price_total is Antal times VareKøbsPris, and DB is IaltRV minus
            // that cost. For example, 3 units at a cost price of 10 with an IaltRV of 50 give a
            // cost_price_total of 30 and a DB of 20.
            string sqlStr = "SELECT " +
                "FAKHVD.Company, " +
                "FAKHVD.id, " +
                "FAKHVD.FakKundeNr AS debtor_no, " +
                "FAKHVD.FakKundeNavn AS debtor_name, " +
                "FAKHVD.BilagsDato AS annex_date, " +
                "FAKHVD.BilagsNr AS annex_no, " +
                "FAKLIN.LinieType AS line_type, " +
                "FAKLIN.LinieNr AS line_no, " +
                "FAKLIN.LeveringsDato AS delivery_date, " +
                "FAKLIN.VareNr AS product_no, " +
                "FAKLIN.Betegnelse AS product_description, " +
                "FAKLIN.Varetype AS product_type, " +
                "FAKLIN.Antal AS quantity, " +
                "FAKLIN.VareKøbsPris AS cost_price, " +
                "FAKLIN.PrisRV AS sales_price, " +
                "(FAKLIN.Antal * FAKLIN.VareKøbsPris) AS cost_price_total, " +
                "FAKLIN.IaltRV AS sales_price_total, " +
                "(FAKLIN.IaltRV - (FAKLIN.Antal * FAKLIN.VareKøbsPris) ) AS DB " +
                "FROM FAKHVD INNER JOIN FAKLIN " +
                "ON FAKHVD.id = FAKLIN.FakHvd_id AND FAKHVD.Company = FAKLIN.Company " +
                "WHERE (FAKHVD.Company = " + GlobalVar.ActiveId + ") " +
                "AND (FAKHVD.BilagsDato >= CONVERT(DATETIME, '" + fromDate + "', 102)) " +
                "AND (FAKHVD.BilagsDato <  CONVERT(DATETIME, '" + toDate + "', 102)) " +
                "AND FAKHVD.FakKundeNr = @debtor_no AND FAKLIN.LinieType <> 0 " +
                "ORDER BY FAKHVD.FakKundeNavn, FAKHVD.BilagsDato, FAKHVD.id, FAKLIN.LinieNr";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;
            // A null customer number is bound as an empty string.
            da.SelectCommand.Parameters.AddWithValue("@debtor_no", debtor_no ?? "");

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Get debitors monthly sales 
        public DataTable get_debs_monthly_sales(System.Collections.Generic.List<string> debitor_list, System.DateTime from_date, System.DateTime to_date, SqlDataAdapter da)
        {
            //Dannelse af tekststrengen for fradato som skal benyttes i SQLStatement
            string fromDate = from_date.ToString("yyyyMMdd");

            //Dannelse af tekststrengen for tildato som skal benyttes i SQLStatement
            string toDate = (to_date.AddDays(1)).ToString("yyyyMMdd");

            //Initialize needed variabales
            DataTable dtTable = new DataTable("FAKHVD");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Query string
            string sqlStr = "SELECT " +
                            "inv_headers.FakKundeNr AS debtor_no, " +
                            "MIN(inv_headers.FakKundeNavn) AS debtor_name, ";

            //Static month sales fields
            DateTime _from_date = from_date, _to_date = to_date;
            // i numbers the month_N columns starting at 1 and carries on into the padding loop
            // below.
            int i = 1;
            // Adds one column per month start from from_date up to and including to_date. For
            // example, from the first of a month to the last day of the third month gives starts
            // on the 1st of months one, two and three. The fourth start falls after to_date, so
            // the loop stops with i = 4.
            for (_from_date = from_date; _from_date <= _to_date; _from_date = _from_date.AddMonths(1))
            {
                // Each month column sums IaltRV over BilagsDato BETWEEN the month start and one
                // month later minus a day, with both ends inclusive. A start on the 15th therefore
                // ends on the 14th of the next month. ISNULL turns a month without sales into 0
                // instead of NULL.
                sqlStr += "ISNULL(SUM(CASE WHEN inv_headers.BilagsDato BETWEEN '" + _from_date.ToString("yyyyMMdd") + "' AND '" + _from_date.AddMonths(1).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.IaltRV END), 0) AS month_" + i + ", ";
                i++;
            }
            // month_total is a single BETWEEN range starting at from_date. The WHERE clause below
            // still keeps only rows before to_date plus one day, so only those rows can reach this
            // sum.
            sqlStr += "ISNULL(SUM(CASE WHEN inv_headers.BilagsDato BETWEEN '" + from_date.ToString("yyyyMMdd") + "' AND '" + (to_date.AddMonths(1).AddDays(-1).ToString("yyyyMMdd")) + "' THEN inv_lines.IaltRV END), 0) AS month_total, ";

            //Empty month sales fields
            do
            {
                // Pads the result with constant empty-string columns up to month_12, so fewer
                // months still yield columns month_1 to month_12. The do-while runs at least once,
                // so one padding column is always added, even after twelve or more real months.
                sqlStr += "'' AS month_" + i + ", ";
                i++;
            } while (i <= 12);

            //Remove last ", "
            sqlStr = sqlStr.Substring(0, sqlStr.Length - 2) + " ";

            // Lines are joined to their header on both Company and id. The header date range uses
            // the yyyyMMdd strings, with toDate exclusive.
            sqlStr += "FROM FAKHVD AS inv_headers INNER JOIN FAKLIN AS inv_lines ON inv_headers.Company = inv_lines.Company AND inv_headers.id = inv_lines.FakHvd_id " +
                      "WHERE (inv_headers.Company = " + GlobalVar.ActiveId + ") AND (inv_headers.BilagsDato >= '" + fromDate + "') AND (inv_headers.BilagsDato < '" + toDate + "') ";

            //Where clause - Debitor from/to
            bool firstFlag = true;
            string where_debitor_no_str = "";
            int debitor_index = 0;
            // Each debitor number gets its own numbered parameter, @debitor_no_0, @debitor_no_1
            // and so on, so repeated numbers never clash. The tests are OR'ed together inside one
            // AND group.
            foreach (string debitor_no in debitor_list)
            {
                string param_name = "@debitor_no_" + debitor_index;
                da.SelectCommand.Parameters.AddWithValue(param_name, debitor_no ?? "");
                debitor_index++;
                if (firstFlag)
                {
                    where_debitor_no_str += "(inv_headers.FakKundeNr = " + param_name + ") ";
                    firstFlag = false;
                }
                else
                    where_debitor_no_str += "OR (inv_headers.FakKundeNr = " + param_name + ") ";
            }
            // An empty debitor_list adds no customer filter, so the result covers every customer
            // that had invoice lines in the period.
            if (!string.IsNullOrEmpty(where_debitor_no_str)) sqlStr += "AND (" + where_debitor_no_str + ")";

            //GROUP BY
            sqlStr += "GROUP BY inv_headers.FakKundeNr " +
                      "ORDER BY inv_headers.FakKundeNr";

            //Set SelectCommand.CommandType - Use SelectCommand.CommandText to set SQLQuery 
            da.SelectCommand.CommandText = sqlStr;

            //General Fill command
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        //Update the debitor table
        public bool upd_debitor_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            //Define SQL string
            bool flag = false;
            // The row id is written into the text as a quoted literal, which the server converts
            // to the column's type. mobil_id is bound as a parameter, and null is sent as "".
            string sqlStr = "UPDATE [dbo].[Debitor] SET [mobil_id] = @mobil_id WHERE id = '" + id + "' AND Company = " + GlobalVar.ActiveId + "";
            // Replaces whatever UpdateCommand the adapter had with a new command on cn.
            // ExecuteNonQuery needs cn to be open already.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sqlStr;
            da.UpdateCommand.Parameters.AddWithValue("@mobil_id", mobil_id ?? "");
            try
            {
                da.UpdateCommand.ExecuteNonQuery(); //Execute the UPdate command

                // The flag becomes true once the command has run, even if no row matched the id.
                flag = true;
            }
            catch
            {
                // Any exception is swallowed and reported only as false. Nothing is logged.
                flag = false;
            }

            return flag;
        }

        //Cleart all debitor_mobil_id
        public bool clear_all_debitor_mobil_id()
        {
            // Sets mobil_id to an empty string on every debitor of the active company. It returns
            // true once the command has run and false on any exception, which is swallowed.
            bool flag = false;
            clsConnectSqlServer cs = new clsConnectSqlServer();
            SqlCommand cmd = new SqlCommand();
            try
            {
                string sqlStr = ("UPDATE [dbo].[Debitor] SET [mobil_id] = '' WHERE company = " + GlobalVar.ActiveId) ?? "";
                cmd = new SqlCommand(sqlStr, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                cs.connect();
                cmd.Connection = cs.sqlCon;

                cmd.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }
            finally
            {
                // The finally block always disconnects the helper and disposes the command,
                // whether the update ran or failed.
                cs.disConnect();
                cmd.Dispose();
            }
            return flag;
        }

        //get all debitor groups
        public DataTable get_all_debitor_groups(SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("DEBGRP");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM DEBGRP WHERE Company = " + GlobalVar.ActiveId.ToString();
            // Returns every debitor group row of the active company in server order, since there
            // is no ORDER BY.
            da.Fill(dtTable);

            //Retunere resultatet
            return dtTable;
        }

        //get debitor group
        public DataTable get_debitor_group(int group, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("DEBGRP");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM DEBGRP WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND GruppeNr = " + group.ToString();
            // Matches one group by GruppeNr. The result is a table, so a missing group gives zero
            // rows, not an exception.
            da.Fill(dtTable);

            //Retunere resultatet
            return dtTable;
        }

        //Get debitor settings
        public DataTable get_debitor_settings(String deb_no, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("Deb_values");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM Deb_values WHERE company = " + GlobalVar.ActiveId.ToString() + " AND DebitorNr = @deb_no ";
            // A null number is bound as an empty string.
            da.SelectCommand.Parameters.AddWithValue("@deb_no", deb_no ?? "");
            da.Fill(dtTable);

            //Retunere resultatet
            return dtTable;
        }

        //Get Debitor indbetalinger
        public System.Data.DataTable get_debitor_indbetal_all(SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("DebIndbetal");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define SQL string
            da.SelectCommand.CommandText = "SELECT * FROM DebIndbetal WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString();

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.Fill(dtTable);

            //Retunere resultatet
            return dtTable;
        }

        //Get Debitor indbetalinger by id (payment methode)
        public System.Data.DataTable get_debitor_indbetal_by_id(int _id, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("DebIndbetal");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define SQL string
            da.SelectCommand.CommandText = "SELECT * FROM DebIndbetal WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND Id=" + _id + "";

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.Fill(dtTable);

            //Retunere resultatet
            return dtTable;
        }

        //Get a single payment method values
        public void get_payment_method_values(int _paymentMethodId, ref string _paytype, ref int _antalDebKonto, ref int _antalFaktura, ref int _antalMax, ref string _creditorNo, SqlDataAdapter da)
        {
            //Initialize needed variables
            DataTable dtTable = new DataTable("DebIndbetal");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Define SQL string
            da.SelectCommand.CommandText = "SELECT ind.*, def.ArtEnumDesc FROM DebIndbetal ind JOIN IndbetalArtDef def ON def.ArtEnumId=ind.OcrArtId WHERE ind.Id=" + _paymentMethodId + " AND ind.OcrLinje='1'";

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.Fill(dtTable);

            //Retunere resultatet
            if (dtTable.Rows.Count > 0)
            {
                // The try covers all five reads, so any failure resets every output to an empty
                // string or 0, including values already set. For example, an AntalFaktura value of
                // "" makes Int32.Parse throw, and _paytype and _antalDebKonto are cleared again.
                try
                {
                    // Only the first row is read, even if the join with IndbetalArtDef returns
                    // more than one.
                    _paytype = dtTable.Rows[0]["ArtEnumDesc"].ToString();
                    _antalDebKonto = Int32.Parse(dtTable.Rows[0]["AntalDebKonto"].ToString());
                    _antalFaktura = Int32.Parse(dtTable.Rows[0]["AntalFaktura"].ToString());
                    _antalMax = Int32.Parse(dtTable.Rows[0]["AntalMax"].ToString());
                    _creditorNo = dtTable.Rows[0]["CreditorNoOCR"].ToString();
                }
                catch
                {
                    _paytype = "";
                    _antalDebKonto = 0;
                    _antalFaktura = 0;
                    _antalMax = 0;
                    _creditorNo = "";
                }
            }
            else
            {
                // With no matching row the outputs get the same defaults as on a parse failure, so
                // callers can't tell the two cases apart.
                _paytype = "";
                _antalDebKonto = 0;
                _antalFaktura = 0;
                _antalMax = 0;
                _creditorNo = "";
            }
        }

        //Get All Debitor delivery information
        public DataTable get_debitor_delivery_all(SqlDataAdapter da)
        {
            //Debitor Delivery
            DataTable dtTable = new DataTable("Delivery");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM Delivery WHERE Company = " + GlobalVar.ActiveId.ToString();
            // Returns all Delivery rows of the active company in server order.
            da.Fill(dtTable);

            //Returner resultatet
            return dtTable;
        }

        // Get Debitor RentRykkerHist by no
        public System.Data.DataTable get_debitor_RenteRykkerHist_by_no(string debitor_no, SqlDataAdapter da)
        {
            //Debitor delivery
            DataTable dtTable = new DataTable("DebRenteRykkerHist");

            //Clear SelectCommand parameters
            da.SelectCommand.Parameters.Clear();

            //Set SelectCommand.CommandType
            da.SelectCommand.CommandType = CommandType.Text;

            //Use SqlDataAdapter (connected to database) to fill a new Table
            da.SelectCommand.CommandText = "SELECT * FROM DebRenteRykkerHist WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND DebitorNr = @debitor_no ";
            // A null number is bound as an empty string, which gives an empty history table unless
            // some DebitorNr is "".
            da.SelectCommand.Parameters.AddWithValue("@debitor_no", debitor_no ?? "");
            da.Fill(dtTable);

            //Returnere resultatet
            return dtTable;
        }

        //Opdater debitors aktiv status
        public bool upd_debitor_active_status(int id, int status, SqlDataAdapter da, SqlConnection cn)
        {
            //Define SQL string
            bool flag = false;
            // All three values, id, status and company, go in as typed Int parameters, so nothing
            // from the caller is pasted into the SQL text.
            string sqlStr = "UPDATE Debitor SET is_active = @status Where id = @id and Company = @Company";
            // Replaces the adapter's UpdateCommand with a new command on cn. cn must be open for
            // ExecuteNonQuery to run.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sqlStr;

            SqlParameter id_param = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            id_param.Direction = ParameterDirection.Input;
            id_param.Value = id;

            SqlParameter Company = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter status_param = da.UpdateCommand.Parameters.Add("@status", SqlDbType.Int);
            status_param.Direction = ParameterDirection.Input;
            status_param.Value = status;

            try
            {
                da.UpdateCommand.ExecuteNonQuery(); //Execute the UPdate command

                // True means the statement ran, not that a row changed. An id from another company
                // updates nothing and still returns true.
                flag = true;
            }
            catch
            {
                // A failure of any kind comes back only as false. The exception itself is
                // discarded.
                flag = false;
            }

            return flag;
        }

        #region Destructors

        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
        }

        ~db_debitor()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        #endregion
    }
}
