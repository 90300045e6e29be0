/*
 * Collects static helpers for sales, purchase, work-order and finance screens: item prices with
 * currency and VAT, line, excise and VAT amounts, due dates from payment terms, balance totaling,
 * e-mail checks, deletion checks, alerts and message boxes. Many methods create a GlobalFunctions
 * instance in a using block, forward the call and turn any exception into a default result. Others
 * query through a caller-supplied SqlDataAdapter or open their own db_conn. Shared state lives in
 * GlobalVar: the active company id, the standard currency, a cached tax-code list, the zip list
 * and the transaction used by the update calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Landaro.Utilities;
using Landaro.Utilities.Database;
using SplashScreen;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using ToolLib;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using System.Data.Linq.Mapping;
using System.Linq;

namespace Landaro.Functions
{
    /// <summary>
    /// Static helpers for prices, VAT, excise, currency, due dates, balance totals, deletion checks
    /// and messages. Most members wrap an instance call on GlobalFunctions, catch every exception
    /// and return a default value, so a false, empty or zero result can mean either "not found" or
    /// "failed".
    /// </summary>
    public class GlobalFunctionsFunc
    {
        Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        #region "public static bool book_exchange_diff(int _bogf_bilagsNr, decimal _kurs_diff, decimal _kurs_diff_val, book_exchange_diff_type _book_exchange_diff_type, ref string error_msg, string _kontonr, string _book_text, string _valutaFraKartotek, string _samlekonto, string _afrundingskonto, book_diff_type _book_diff_type)"
        /// <summary>
        /// Bogfører en valutadifference.
        /// </summary>
        /// <returns>bool</returns>
        public static bool book_exchange_diff(int _bogf_bilagsNr, decimal _kurs_diff, decimal _kurs_diff_val, book_exchange_diff_type _book_exchange_diff_type, ref string error_msg, string _kontonr, string _book_text, string _valutaFraKartotek, string _samlekonto, string _afrundingskonto, book_diff_type _book_diff_type, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Starts false, so an exception inside the forwarded call is reported the same way as
            // a booking that returns false.
            bool bo_diff = false;

            // The GlobalFunctions instance exists only for this one call and is disposed when the
            // block ends, including when the call throws.
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // error_msg is passed by ref, so any text the inner call writes reaches the
                    // caller at once. If the call then throws, that text stays while the result
                    // becomes false. The adapter da is handed on unchanged, so the booking runs on
                    // whatever connection and command state the caller set up.
                    bo_diff = gf.book_exchange_diff(_bogf_bilagsNr, _kurs_diff, _kurs_diff_val, _book_exchange_diff_type, ref error_msg, _kontonr, _book_text, _valutaFraKartotek, _samlekonto, _afrundingskonto, _book_diff_type, da);
                }
                catch
                {
                    // The exception is discarded without logging; only error_msg, if the inner
                    // call filled it, tells the caller why the booking failed.
                    bo_diff = false;
                }
            }

            return bo_diff;
        }
        #endregion "public static bool book_exchange_diff(int _bogf_bilagsNr, decimal _kurs_diff, decimal _kurs_diff_val, book_exchange_diff_type _book_exchange_diff_type, ref string error_msg, string _kontonr, string _book_text, string _valutaFraKartotek, string _samlekonto, string _afrundingskonto, book_diff_type _book_diff_type)"

        #region "public static bool ContainColumn(string columnName, DataTable table)"
        /// <summary>
        /// Throws if table is null, because the column collection is read without a null check.
        /// </summary>
        public static bool ContainColumn(string columnName, DataTable table)
        {
            // DataColumnCollection.Contains ignores case when only one column matches, so asking
            // for "ialt" finds a column named "Ialt".
            bool isPresent = false;

            DataColumnCollection columns = table.Columns;
            if (columns.Contains(columnName))
            {
                isPresent = true;
            }

            return isPresent;
        }
        #endregion "public static bool ContainColumn(string columnName, DataTable table)"

        #region "public static bool IsAllColumnExist(DataTable tableNameToCheck, List<String> columnsNames)"
        /// <summary>
        /// An empty column list yields true. A null table, or null columns, yields false.
        /// </summary>
        public static bool IsAllColumnExist(DataTable tableNameToCheck, List<String> columnsNames)
        {
            // Starts true, so an empty name list passes. The first missing name sets false and
            // ends the loop, so later names are not checked.
            bool columnExist = true;

            try
            {
                // A null columnsNames list is not tested here. The foreach throws on it, the empty
                // catch swallows that, and the start value true is returned.
                if (tableNameToCheck != null && tableNameToCheck.Columns != null)
                {
                    // Names are checked in list order; a duplicate name is simply checked twice.
                    foreach (var columnName in columnsNames)
                    {
                        if (!tableNameToCheck.Columns.Contains(columnName))
                        {
                            columnExist = false;
                            break;
                        }
                    }
                }
                else
                {
                    columnExist = false;
                }
            }
            catch (Exception)
            {
            }

            return columnExist;
        }
        #endregion "public static bool IsAllColumnExist(DataTable tableNameToCheck, List<String> columnsNames)"

        #region "public static string get_debitor_samle_konto(string _debitornummer, SqlDataAdapter da)"
        /// <summary>
        /// (DIC) - Finder debitorens samlekonto ud fra debitornummer i parameteren _debitornummer og returnerer dette samlekonto.
        /// </summary>
        /// <param name="_debitornummer"></param>
        /// <returns></returns>
        public static string get_debitor_samle_konto(string _debitornummer, SqlDataAdapter da)
        {
            // Stays empty unless both the debitor and its group are found, so "" means either a
            // missing debitor, a missing group, an empty SamleFinansNr or a failed query.
            string _gruppe_samle_konto = string.Empty;

            int _debitor_gruppe = 0;

            System.Data.DataTable dtDebitor = new System.Data.DataTable();
            System.Data.DataTable dtDebGruppe = new System.Data.DataTable();

            try
            {
                // The debitor is read through the caller's adapter. Only row 0 is used if several
                // rows come back.
                dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitornummer, da);

                if (dtDebitor.Rows.Count != 0)
                {
                    _gruppe_samle_konto = string.Empty;
                    // A Gruppe value that does not parse leaves 0, and group 0 is still looked up
                    // rather than skipped.
                    int.TryParse(dtDebitor.Rows[0]["Gruppe"].ToString(), out _debitor_gruppe);
                    // The group's collective account is the second lookup; its row 0 supplies
                    // SamleFinansNr as text.
                    dtDebGruppe = db_debitor_func.get_debitor_group(_debitor_gruppe, da);

                    if (dtDebGruppe.Rows.Count != 0)
                        _gruppe_samle_konto = dtDebGruppe.Rows[0]["SamleFinansNr"].ToString();
                    else
                        _gruppe_samle_konto = string.Empty;
                }

                // The empty-string reset above and the else branch below leave the value "" on
                // every path that does not reach the group row.
                return _gruppe_samle_konto;
            }
            catch (Exception Ex)
            {
                // The message is kept only in a local. The caller gets the same empty result it
                // would get for a debitor that does not exist.
                string error = Ex.Message;
                return _gruppe_samle_konto;
            }
        }
        #endregion "public static string get_debitor_samle_konto(string _debitornummer, SqlDataAdapter da)"

        #region "public static bool is_ok_to_delete_creditor(string _creditor_no)"
        /// <summary>
        /// True only when the creditor has no entries and no temporary purchases. The checks run in
        /// order and stop at the first hit. Any exception answers false, so a database error blocks
        /// the deletion.
        /// </summary>
        public static bool is_ok_to_delete_creditor(string _creditor_no)
        {
            // bo_diag_catch turns true as soon as one check finds data, and bo_ok is its inverse
            // at the end. The reset below repeats the start value.
            bool bo_diag_catch = false;
            bool bo_ok = false;

            try
            {
                // søg i creditorpost
                bo_diag_catch = false;

                // All checks share one connection, which is disposed before the result is
                // returned.
                using (var cn = new Landaro.DAL.db_conn())
                {
                    // Each check runs only while no earlier check has found anything, so a
                    // creditor with entries never triggers the temporary-purchase query.
                    if (bo_diag_catch == false)
                        bo_diag_catch = db_creditorpost_func.creditor_has_poster(_creditor_no, cn.da);

                    // The second check reads temporary purchase documents through the same adapter
                    // as the first.
                    if (bo_diag_catch == false)
                        bo_diag_catch = db_purchase_func.creditor_has_purch_tmp(_creditor_no, cn.da);

                    if (bo_diag_catch == false)
                        bo_ok = true;
                    else
                        bo_ok = false;
                }

                return bo_ok;
            }
            catch
            {
                bo_ok = false;
                return bo_ok;
            }
        }
        #endregion "public static bool is_ok_to_delete_creditor(string _creditor_no)"

        #region "public static bool is_ok_to_delete_debitor(string _debitor_no)"
        /// <summary>
        /// True only when the debitor has no entries, temporary invoices, temporary work orders or
        /// documents of type 1. Any exception answers false.
        /// </summary>
        public static bool is_ok_to_delete_debitor(string _debitor_no)
        {
            // Same pattern as is_ok_to_delete_creditor, with four checks instead of two.
            bool bo_diag_catch = false;
            bool bo_ok = false;

            try
            {
                // søg i debitorpost
                bo_diag_catch = false;
                // One db_conn serves all four checks and is disposed before the result is
                // returned.
                using (var cn = new Landaro.DAL.db_conn())
                {
                    // Entries are checked first; a hit here skips the three remaining queries.
                    if (bo_diag_catch == false)
                        bo_diag_catch = db_debitorpost_func.debitor_has_poster(_debitor_no, cn.da);

                    if (bo_diag_catch == false)
                        bo_diag_catch = db_salgsbilag_func.debitor_has_fakhvd_tmp(_debitor_no, cn.da);

                    // Temporary work orders are the third check, reached only when neither entries
                    // nor temporary invoices were found.
                    if (bo_diag_catch == false)
                        bo_diag_catch = db_work_order_func.debitor_has_work_order_tmp(_debitor_no, cn.da);

                    // The document type 1 is passed as a literal. Documents of any other type are
                    // not looked at, so they do not block the deletion.
                    if (bo_diag_catch == false)
                        bo_diag_catch = db_documents_func.document_exist(_debitor_no, 1, cn.da);

                    if (bo_diag_catch == false)
                        bo_ok = true;
                    else
                        bo_ok = false;
                }

                return bo_ok;
            }
            catch
            {
                // A database error answers false, which blocks the deletion rather than allowing
                // it.
                bo_ok = false;
                return bo_ok;
            }
        }
        #endregion "public static bool is_ok_to_delete_debitor(string _debitor_no)"

#region "public static bool IsValidEmailAdresse(string email)"
        public static bool IsValidEmailAdresse(string email)
        {
            bool isOk = true;

            try
            {

                // Null and "" are rejected before any parsing.
                if (string.IsNullOrEmpty(email))
                {
                    isOk = false;
                }
                else
                {
                    // A string without ';' is checked as one address, so a single address never
                    // goes through Split.
                    if (email.Contains(";"))
                    {
                        string[] emailSplitet = email.Split(';');
                        // Empty parts, such as one from ";;", are checked like any other and fail.
                        foreach (string em_adr in emailSplitet)
                        {
                            // Each part is lower-cased before checking, because the character list
                            // in IsValidEmail holds only lower-case letters.
                            if (!IsValidEmail(em_adr.Trim().ToLower()))
                            {
                                isOk = false;
                            }
                        }
                    }
                    else
                    {
                        if (!IsValidEmail(email.Trim().ToLower()))
                        {
                            isOk = false;
                        }
                    }
                }
            }
            catch
            {
                // An unexpected exception from either branch, including one thrown by IsValidEmail
                // itself, answers false.
                isOk = false;
            }

            return isOk;
        }
#endregion "public static bool IsValidEmailAdresse(string email)"

#region "private static bool IsValidEmail(string email)"
        /// <summary>
        /// Expects lower-cased input. Rules: the string must pass the MailAddress parse; the first
        /// character after '@' must be a letter or digit; there must be a '.' after '@', followed
        /// by a letter or digit; only letters, digits and _ @ . - may appear; no two separators (_
        /// . -) may be adjacent; no separator may stand right before '@' or before the first dot
        /// after '@'; the string may not start or end with a separator.
        /// </summary>
        private static bool IsValidEmail(string email)
        {
            bool isOk = false;
            // apenr is the position of the first '@'; dotnr is the position of the first '.' after
            // it. Both are reused by the separator checks at the end.
            int apenr, dotnr;
            // Collects the positions of every '_', '.' and '-' in the whole string. After sorting,
            // neighbouring entries show separators that stand side by side.
            List<int> inDexEmail = new List<int>();
            char atApenr, atDotnr;
            // Only lower-case letters are listed, so an upper-case letter after '@' or '.' fails
            // unless the caller lower-cases first.
            string str_test = "qwertyuiopasdfghjklzxcvbnm0123456789";

            // The MailAddress constructor is used only as a gate; the parsed object is not read.
            try
            {
                // Brug .net til at undersøge: @ eksisterer eller ikke
                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(email);
                // Reaching this line means MailAddress accepted the text, so it contains an '@'.
                isOk = true;
            }
            catch
            {

                // A parse failure returns at once, before any of the hand-written rules run.
                isOk = false;
                return isOk;
            }
            // Reset, because the MailAddress check only gates entry. Each following rule sets the
            // result itself.
            isOk = false;


            // Find indexnummeret på apenr til @
            apenr = email.IndexOf('@');
            // Checke efter at næste tegn efter @ er en letter
            atApenr = Convert.ToChar(email.Substring(apenr + 1, 1));

            // A linear scan of str_test; a match on the character right after '@' sets isOk. The
            // Substring above has no try of its own, so if it threw, the catch in
            // IsValidEmailAdresse would turn that into false.
            foreach (char t_0 in str_test)
            {
                if (atApenr == t_0)
                {
                    isOk = true;
                    break;
                }
            }

            // retunere falsk hvis isOk = false
            if (!isOk)
                return (isOk);

            // Find indexnummre på . (dot = nøglehulspunktum)

            dotnr = email.IndexOf('.', apenr + 1);
            // "a@localhost" stops here, since at least one dot after '@' is required.
            if (dotnr == -1)
            {
                // Der skal min. være 1 værdi, ellers isOk false;
                isOk = false;
            }
            else
            {
                // Reset before the next test, so the outcome now depends only on the character
                // after the dot.
                isOk = false;
                // Checke efter at næste tegn efter . er en letter / nummer
                try
                {
                    // For an address that ends in that dot, such as "a@b.", dotnr + 1 is past the
                    // end. Substring throws and the catch below returns false.
                    atDotnr = Convert.ToChar(email.Substring(dotnr + 1, 1));
                    foreach (char t_1 in str_test)
                    {
                        if (atDotnr == t_1)
                        {
                            isOk = true;
                            break;
                        }
                    }
                }
                catch
                {
                    // Only a Substring or conversion failure reaches this catch.
                    isOk = false;
                    return isOk;
                }

                // Lav RegEx til at checke hvert tegn i email
                // Hvis der er andre tegn end @ . og - skal retuneret være false (isOk = false)
                System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex(
                @"^[a-zA-Z0-9_@.-]*$");

                // The pattern allows an empty string, but the earlier checks have already demanded
                // characters after '@' and '.'.
                isOk = regex.IsMatch(email);
                // retunere falsk hvis isOk = false
                if (!isOk)
                {
                    return isOk;
                }

                int X = 0;
                while (email.IndexOf('_', X) != -1)
                {
                    inDexEmail.Add(email.IndexOf('_', X));
                    X = email.IndexOf('_', X) + 1;
                }

                // The dot positions include the dot after '@', so the list always has at least one
                // entry when this code is reached.
                X = 0;
                while (email.IndexOf('.', X) != -1)
                {
                    inDexEmail.Add(email.IndexOf('.', X));
                    X = email.IndexOf('.', X) + 1;
                }

                // Hyphens are collected last. Sorting afterwards makes the order of the three
                // loops irrelevant.
                X = 0;
                while (email.IndexOf('-', X) != -1)
                {
                    inDexEmail.Add(email.IndexOf('-', X));
                    X = email.IndexOf('-', X) + 1;
                }

                // hvor mange inDex har vi 
                int t = inDexEmail.Count();

                // sort dem i stigende rækkefølge
                inDexEmail.Sort();

                // loope dem igennem : hvis 2 værdier er ens = isOk = false
                for (int N = 0; N < t - 1; N++)
                {
                    // Two separators next to each other, such as "a_.b", are rejected.
                    if (inDexEmail[N] + 1 == inDexEmail[N + 1])
                    {
                        // Only neighbours in the sorted list are compared, which is enough,
                        // because two adjacent positions always end up next to each other.
                        isOk = false;
                        break;
                    }

                    if (inDexEmail[N] + 1 == apenr || inDexEmail[N] + 1 == dotnr)
                    {
                        isOk = false;
                        break;
                    }
                }

                // retunere falsk hvis isOk = false, dvs flere _ er ens etter hinanden
                if (!isOk)
                    return isOk;

                // The list is never empty here, because the dot after '@' was found. That makes
                // index 0 and index t-1 safe. A separator in the first or last position fails.
                if (inDexEmail[t - 1] == email.Length - 1 || inDexEmail[0] == 0)
                {
                    isOk = false;
                }

            }

            // Only a string that survived every rule still holds true here.
            return isOk;
        }
        #endregion "private static bool IsValidEmail(string email)"

        #region "public static void cal_data(DataRow _newRow, int show_doc_type, int show_doc_no, bool get_open_lines)"
        /// <summary>
        /// old name: calData
        /// </summary>
        /// <param name="_newRow"></param>
        /// <param name="show_doc_type"></param>
        /// <param name="show_doc_no"></param>
        /// <param name="get_open_lines"></param>
        public static void cal_data(DataRow _newRow, int show_doc_type, int show_doc_no, bool get_open_lines)
        {

            #region "init"
            // Both queries select by document type and number. The flag picks the _tmp query for
            // open lines or the other one for finished lines.
            System.Data.DataTable dt = new System.Data.DataTable();

            // The line table drives everything below; its columns LinieType, Antal, VareKøbsPris,
            // Varetype and Ialt are read by name.
            if (get_open_lines)
                dt = DBOpgavebilagFunc.get_opglin_type_tmp_no(show_doc_type, show_doc_no);
            else
                dt = DBOpgavebilagFunc.get_opglin_type_no(show_doc_type, show_doc_no);

            // decimal(0, 0, 0, false, 2) is zero with scale 2, so it prints as 0.00. The same
            // constructor is used for every zero start value in this class.
            decimal kostpris = new decimal(0, 0, 0, false, 2);
            decimal omsaetning = new decimal(0, 0, 0, false, 2);
            decimal material_cost = new decimal(0, 0, 0, false, 2);
            decimal salary_cost = new decimal(0, 0, 0, false, 2);
            #endregion "init"

            // Turnover is the sum of "Ialt" over all lines, whatever their line type. Cost counts
            // only lines of type 1.
            omsaetning = SumCollunmInDataTable("Ialt", dt);

            #region "kostpris"
            // A row that throws, for example on a missing column, ends the loop through the empty
            // catch. The totals gathered so far are still written below.
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int linie_type = 0;
                    // A LinieType that does not parse counts as 0 and adds no cost.
                    int.TryParse(dr["LinieType"].ToString(), out linie_type);
                    // Only type 1 lines carry cost here. Lines of other types, such as type 2,
                    // which the sum_sales_cost_price methods count as Finans, add turnover through
                    // Ialt but no cost.
                    if (linie_type == 1)
                    {
                        decimal antal = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["Antal"].ToString(), out antal);
                        decimal koebspris = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["VareKøbsPris"].ToString(), out koebspris);
                        // The purchase price is taken as an absolute value, so a negative price
                        // still adds cost. Antal keeps its sign, so a credit quantity lowers cost.
                        koebspris = Math.Abs(koebspris);
                        // Example: Antal 4 and VareKøbsPris 12.50 give a line cost of 50.00, added
                        // to kostpris and to one of the two cost parts.
                        decimal linie_kostpris = antal * koebspris;
                        kostpris += linie_kostpris;

                        // Varetype "1" counts as salary cost. Every other value, empty included,
                        // counts as material cost.
                        if (dr["Varetype"].ToString() != "1")
                            material_cost += linie_kostpris;
                        else
                            salary_cost += linie_kostpris;
                    }
                }
            }
            catch { }
            #endregion "kostpris"

            // These writes sit outside any try. The row must already have turnover, material_cost,
            // salary_cost, DB and DG columns, or the method throws to its caller.
            _newRow["turnover"] = omsaetning;
            _newRow["material_cost"] = material_cost;
            _newRow["salary_cost"] = salary_cost;

            // Example: turnover 1234.567 and cost 0 give the text 1,234.57 in an English culture,
            // which parses back as 1234.57.
            decimal db = new decimal(0, 0, 0, false, 2);
            // The contribution is rounded to 2 decimals by formatting and parsing it again. The
            // parse uses the current culture, which also wrote the string.
            decimal.TryParse((omsaetning - kostpris).ToString("#,##0.00"), out db);
            _newRow["DB"] = db;

            // Contribution ratio in percent. Example: turnover 200.00 and cost 150.00 give DB
            // 50.00 and DG 25. Zero turnover gives DG 0 instead of dividing by zero.
            decimal dg = omsaetning != 0 ? db / omsaetning * new decimal(100) : omsaetning;
            _newRow["DG"] = dg;
        }
        #endregion "public static void cal_data(DataRow _newRow, int show_doc_type, int show_doc_no, bool get_open_lines)"

        /// <summary>
        /// As cal_data, with the turnover of an order in another currency turned into the company's currency
        /// (kurs per 100 units, as on the order); the cost prices are the company's own.
        /// </summary>
        public static void cal_data(DataRow _newRow, int show_doc_type, int show_doc_no, bool get_open_lines, decimal kurs)
        {
            // The base overload fills the row first. This overload then rescales turnover and
            // rebuilds DB and DG from the converted value.
            cal_data(_newRow, show_doc_type, show_doc_no, get_open_lines);
            // Example: turnover 1000.00 with kurs 745.00 gives 7450.00. The casts require decimals
            // in the row, which the base overload has just written.
            decimal omsaetning = Math.Round((decimal)_newRow["turnover"] * kurs / 100, 2);
            // kostpris in the base overload is always material plus salary cost. So this is the
            // same formula as there, minus the format-and-parse rounding, and applied to the
            // converted turnover.
            decimal db = omsaetning - (decimal)_newRow["material_cost"] - (decimal)_newRow["salary_cost"];
            _newRow["turnover"] = omsaetning;
            _newRow["DB"] = db;
            // Zero turnover after conversion gives DG 0 instead of dividing by zero, the same rule
            // as in the base overload.
            _newRow["DG"] = omsaetning != 0 ? db / omsaetning * new decimal(100) : omsaetning;
        }

        #region "public static void sum_sales_cost_price_by_item_type(DataTable _dtLinjer, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)"
        /// <summary>
        /// Summerer salg og kostpris for varer, ydelser og finanslinjer
        /// </summary>
        public static void sum_sales_cost_price_by_item_type(DataTable _dtLinjer, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)
        {
            // The ref totals are added to and never reset. A caller must zero them for a fresh
            // sum, or can call repeatedly to accumulate several tables.
            try
            {
                foreach (DataRow dr in _dtLinjer.Rows)
                {
                    int linie_type = 0;
                    // A LinieType that does not parse is 0, which matches neither branch, so the
                    // line is skipped.
                    int.TryParse(dr["LinieType"].ToString(), out linie_type);

                    // Type 1 lines are split by Varetype: 1 goes to the Ydelse totals, any other
                    // value, an unparsable one included, to the Vare totals. Type 2 goes to the
                    // Finans totals, and every other type is ignored.
                    if (linie_type == 1)
                    {
                        decimal antal = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["Antal"].ToString(), out antal);
                        decimal koebspris = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["VareKøbsPris"].ToString(), out koebspris);
                        decimal ialt = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["Ialt"].ToString(), out ialt);
                        int vare_type = 0;
                        int.TryParse(dr["Varetype"].ToString(), out vare_type);

                        // Example: Antal 3, VareKøbsPris -20.00 and Ialt 90.00 on a type 1 line
                        // with Varetype 0 add 60.00 to _costVare and 90.00 to _salesVare.
                        koebspris = Math.Abs(koebspris);
                        if (vare_type == 1)
                        {
                            _costYdelse = _costYdelse + antal * koebspris;
                            _salesYdelse = _salesYdelse + ialt;
                        }
                        else
                        {
                            _costVare = _costVare + antal * koebspris;
                            _salesVare = _salesVare + ialt;
                        }
                    }
                    else if (linie_type == 2)
                    {
                        // Finance lines use the same cost and sales formula as item lines, with no
                        // split by Varetype.
                        decimal antal = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["Antal"].ToString(), out antal);
                        decimal koebspris = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["VareKøbsPris"].ToString(), out koebspris);
                        koebspris = Math.Abs(koebspris);
                        _costFinans = _costFinans + antal * koebspris;
                        decimal ialt = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(dr["Ialt"].ToString(), out ialt);
                        _salesFinans = _salesFinans + ialt;
                    }
                }
            }
            catch { }
        }
        #endregion "public static void sum_sales_cost_price_by_item_type(DataTable _dtLinjer, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)"

        #region "public static void sum_sales_cost_price_by_item_type(List<sales_line_class.sales_line_data> _list_fak_line_book, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)"
        /// <summary>
        /// Summerer salg og kostpris for varer, ydelser og finanslinjer
        /// </summary>
        public static void sum_sales_cost_price_by_item_type(List<sales_line_class.sales_line_data> _list_fak_line_book, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)
        {
            // Same rules as the DataTable overload, read from the list items' properties. Each
            // value goes through ToString and TryParse, so one that does not parse counts as 0.
            try
            {
                // Count() is the LINQ extension on the list. The loop indexes the list directly,
                // so the list must not change while it runs.
                for (int i = 0; i < _list_fak_line_book.Count(); i++)
                {
                    int linie_type = 0;
                    int.TryParse(_list_fak_line_book[i].LinieType.ToString(), out linie_type);

                    if (linie_type == 1)
                    {
                        decimal antal = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_list_fak_line_book[i].Antal.ToString(), out antal);
                        decimal koebspris = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_list_fak_line_book[i].VareKøbsPris.ToString(), out koebspris);
                        decimal ialt = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_list_fak_line_book[i].Ialt.ToString(), out ialt);
                        int vare_type = 0;
                        int.TryParse(_list_fak_line_book[i].Varetype.ToString(), out vare_type);

                        // The sign of the purchase price is dropped here too, so cost follows the
                        // sign of Antal only.
                        koebspris = Math.Abs(koebspris);
                        if (vare_type == 1)
                        {
                            _costYdelse = _costYdelse + antal * koebspris;
                            _salesYdelse = _salesYdelse + ialt;
                        }
                        else
                        {
                            _costVare = _costVare + antal * koebspris;
                            _salesVare = _salesVare + ialt;
                        }
                    }
                    else if (linie_type == 2)
                    {
                        decimal antal = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_list_fak_line_book[i].Antal.ToString(), out antal);
                        decimal koebspris = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_list_fak_line_book[i].VareKøbsPris.ToString(), out koebspris);
                        koebspris = Math.Abs(koebspris);
                        _costFinans = _costFinans + antal * koebspris;
                        decimal ialt = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_list_fak_line_book[i].Ialt.ToString(), out ialt);
                        _salesFinans = _salesFinans + ialt;
                    }
                }
            }
            catch { }
        }
        #endregion "public static void sum_sales_cost_price_by_item_type(List<sales_line_class.sales_line_data> _list_fak_line_book, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)"

        /// <summary>
        /// Summerer salg og kostpris for varer, ydelser og finanslinjer (kladdens linjer)
        /// </summary>
        public static void sum_sales_cost_price_by_item_type(List<Landaro.Utilities.EF.FAKLIN_TMP> _lines, ref decimal _salesVare, ref decimal _costVare, ref decimal _salesYdelse, ref decimal _costYdelse, ref decimal _salesFinans, ref decimal _costFinans)
        {
            // Nullable amounts count as 0. Unlike the other two overloads there is no try, so an
            // exception such as a null list reaches the caller, and the ref totals keep whatever
            // was added before it.
            foreach (var line in _lines)
            {
                decimal antal = line.Antal ?? 0m;
                // Math.Abs runs after the null default, so a missing purchase price adds no cost.
                decimal koebspris = Math.Abs(line.VareKøbsPris ?? 0m);
                decimal ialt = line.Ialt ?? 0m;
                // The branch order gives the same split as the other overloads. A null LinieType
                // compares unequal to 1 and 2 and matches no branch.
                if (line.LinieType == 1 && line.Varetype == 1)
                {
                    _costYdelse = _costYdelse + antal * koebspris;
                    _salesYdelse = _salesYdelse + ialt;
                }
                else if (line.LinieType == 1)
                {
                    _costVare = _costVare + antal * koebspris;
                    _salesVare = _salesVare + ialt;
                }
                else if (line.LinieType == 2)
                {
                    // Type 2 lines ignore Varetype, as in the other overloads.
                    _costFinans = _costFinans + antal * koebspris;
                    _salesFinans = _salesFinans + ialt;
                }
            }
        }

        #region "public static decimal RoundUpOrDownToNearestPOS(decimal passednumber, decimal roundto)"
        /// <summary>
        /// Afrunder beløb op eller ned ud fra decimalerne (kasseafrunding)
        /// </summary>
        public static decimal RoundUpOrDownToNearestPOS(decimal passednumber, decimal roundto)
        {
            // Starts as the input, so any value that matches no branch below comes back unchanged.
            decimal _returned = passednumber;
            string _text = passednumber.ToString();
            // The decimal separator follows the current culture, so both '.' and ',' are accepted.
            char _separator = _text.Contains(".") ? '.' : ',';

            // A value whose text has no separator, such as 5m, is returned unchanged. Note that
            // 5.00m prints with its two decimals and does go on to the checks.
            if (_text.Contains(_separator.ToString()))
            {
                // Format "F" gives two decimals, so _dec falls in 0–99.
                string _decimals = passednumber.ToString("F").Substring(_text.IndexOf(_separator) + 1);
                // The two digits after the separator, read as a number, pick the rounding
                // direction.
                int _dec = 0;
                int.TryParse(_decimals, out _dec);

                // Cents 0 return the input. Otherwise 1–24 and 51–74 round down and 25–50 and
                // 75–99 round up, each through a tools helper given roundto. Example: 12.30 has
                // cents 30 and goes to RoundUpToNearest; 12.60 has cents 60 and goes to
                // RoundDownToNearest.
                if (_dec == 0)
                {
                    _returned = passednumber;
                }
                else if (_dec > 0)
                {
                    // The four ranges cover 1–99 without gaps, so every positive cents value picks
                    // exactly one helper.
                    if (_dec <= 24)
                        _returned = Landaro.Utilities.tools.RoundDownToNearest(passednumber, roundto);
                    else if (_dec >= 25 && _dec <= 50)
                        _returned = Landaro.Utilities.tools.RoundUpToNearest(passednumber, roundto);
                    else if (_dec >= 51 && _dec <= 74)
                        _returned = Landaro.Utilities.tools.RoundDownToNearest(passednumber, roundto);
                    else if (_dec >= 75 && _dec <= 99)
                        _returned = Landaro.Utilities.tools.RoundUpToNearest(passednumber, roundto);
                }
            }

            return _returned;
        }
        #endregion "public static decimal RoundUpOrDownToNearestPOS(decimal passednumber, decimal roundto)"

        #region "public static bool DeletePosBon(string _Id)"
        /// <summary>
        /// Forwards to GlobalFunctions.DeletePosBon with the active company id from GlobalVar and
        /// _Id. An exception gives false, and its message goes no further than a local.
        /// </summary>
        public static bool DeletePosBon(string _Id)
        {
            bool delete_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    delete_ok = gf.DeletePosBon(GlobalVar.ActiveId, _Id);
                }
                catch (Exception _ex)
                {
                    delete_ok = false;
                    string _text = _ex.Message;
                }
            }

            return delete_ok;
        }
        #endregion "public static bool DeletePosBon(string _Id)"

        #region "public static bool DeletePosBonPark(string _Id)"
        /// <summary>
        /// Same pattern as DeletePosBon, forwarding to DeletePosBonPark with GlobalVar.ActiveId and
        /// _Id.
        /// </summary>
        public static bool DeletePosBonPark(string _Id)
        {
            bool delete_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    delete_ok = gf.DeletePosBonPark(GlobalVar.ActiveId, _Id);
                }
                catch (Exception _ex)
                {
                    delete_ok = false;
                    string _text = _ex.Message;
                }
            }

            return delete_ok;
        }
        #endregion "public static bool DeletePosBonPark(string _Id)"


        #region "public static bool DeletePosBonCommittee(string _Id)"
        /// <summary>
        /// Same pattern as DeletePosBon, forwarding to DeletePosBonCommittee with
        /// GlobalVar.ActiveId and _Id.
        /// </summary>
        public static bool DeletePosBonCommittee(string _Id)
        {
            bool delete_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    delete_ok = gf.DeletePosBonCommittee(GlobalVar.ActiveId, _Id);
                }
                catch (Exception _ex)
                {
                    delete_ok = false;
                    string _text = _ex.Message;
                }
            }

            return delete_ok;
        }
        #endregion "public static bool DeletePosBonCommittee(string _Id)"

        #region "public static bool DeletePosPayLine(string _Id)"
        /// <summary>
        /// Same pattern as DeletePosBon, forwarding to DeletePosPayLine with GlobalVar.ActiveId and
        /// _Id.
        /// </summary>
        public static bool DeletePosPayLine(string _Id)
        {
            bool delete_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    delete_ok = gf.DeletePosPayLine(GlobalVar.ActiveId, _Id);
                }
                catch (Exception _ex)
                {
                    delete_ok = false;
                    string _text = _ex.Message;
                }
            }

            return delete_ok;
        }
        #endregion "public static bool DeletePosPayLine(string _Id)"

        #region "public static void CreateErrorDataTable(ref DataTable _errorTable)"
        /// <summary>
        /// Keeps a table that already has columns. Otherwise it builds a new "ErrorTable" with
        /// ErrorId and ErrorText. A null argument throws on .Columns and lands in the catch, which
        /// builds the same table except that ErrorId there does not allow null.
        /// </summary>
        public static void CreateErrorDataTable(ref DataTable _errorTable)
        {
            try
            {
                // A table that already has columns is kept as it is, whatever those columns are;
                // it is not checked for ErrorId or ErrorText.
                if (_errorTable.Columns.Count > 0)
                {
                    // ok
                }
                else
                {
                    // The ref parameter is replaced, so the caller's variable ends up pointing at
                    // the new table.
                    _errorTable = new DataTable();
                    _errorTable.Clear();
                    _errorTable.TableName = "ErrorTable";

                    DataColumn auto_Id = new DataColumn("ErrorId");
                    auto_Id.DataType = System.Type.GetType("System.String");
                    // ErrorId accepts null on this path, so rows may be added with only ErrorText
                    // filled.
                    auto_Id.AllowDBNull = true;
                    _errorTable.Columns.Add(auto_Id);
                    //
                    DataColumn auto_Text = new DataColumn("ErrorText");
                    auto_Text.DataType = System.Type.GetType("System.String");
                    // ErrorText is required; adding a row without it fails when the row is added
                    // to the table.
                    auto_Text.AllowDBNull = false;
                    _errorTable.Columns.Add(auto_Text);
                }
            }
            catch
            {
                _errorTable = new DataTable();
                _errorTable.Clear();
                _errorTable.TableName = "ErrorTable";

                DataColumn auto_Id = new DataColumn("ErrorId");
                auto_Id.DataType = System.Type.GetType("System.String");
                // On this path ErrorId does not accept null, so rows need both values.
                auto_Id.AllowDBNull = false;
                _errorTable.Columns.Add(auto_Id);
                //
                DataColumn auto_Text = new DataColumn("ErrorText");
                auto_Text.DataType = System.Type.GetType("System.String");
                auto_Text.AllowDBNull = false;
                _errorTable.Columns.Add(auto_Text);
            }
        }
        #endregion "public static void CreateErrorDataTable(ref DataTable _errorTable)"

        #region "public static bool MoveToFinishToProject(DataTable _TmpFaklin, int _bilagsnr, DataTable _dtBeskrivelse, bool _udskrivBeskrivelse)"
        // Flyt til projekt
        public static bool MoveToFinishToProject(DataTable _TmpFaklin, int _bilagsnr, DataTable _dtBeskrivelse, bool _udskrivBeskrivelse)
        {
            // Stays false when GlobalFunctions throws; the exception message is dropped.
            bool moveInvoice = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The lines table, document number, description table and print flag are
                    // handed on as they are.
                    moveInvoice = gf.MoveToFinishToProject(_TmpFaklin, _bilagsnr, _dtBeskrivelse, _udskrivBeskrivelse);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return moveInvoice;
        }
        #endregion "public static bool MoveToFinishToProject(DataTable _TmpFaklin, int _bilagsnr, DataTable _dtBeskrivelse, bool _udskrivBeskrivelse)"

        #region "public static DataTable CreateFakturaLineDataTable()"
        /// <summary>
        /// return datatable faklin or faklin_tmp
        /// </summary>
        /// <returns></returns>
        public static DataTable CreateFakturaLineDataTable()
        {
            // On failure the caller gets an empty table without columns, not null. A Rows.Count
            // check is therefore safe, but column access is not.
            DataTable dlin = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    dlin = gf.CreateFakturaLineDataTable();

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return dlin;
        }
        #endregion "public static DataTable CreateFakturaLineDataTable()"

        #region "public static DataTable CreateOpgaveLineDataTable()"
        public static DataTable CreateOpgaveLineDataTable()
        {
            // Same fallback as CreateFakturaLineDataTable: an empty, column-less table when the
            // inner call throws.
            DataTable d_factLineTmp = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    d_factLineTmp = gf.CreateOpgaveLineDataTable();

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return d_factLineTmp;
        }
        #endregion "public static DataTable CreateOpgaveLineDataTable()"

        #region "public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Type 0 = regnskab, 1 = statistik, Beregner og opdaterer denne faktura. Her i kan modtages faktura_hoved <tmp> or <faktura>
        /// </summary>
        /// <param name="_dtFakHoved"></param>
        /// <param name="_sqlType"></param>
        /// <returns></returns>
        public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)
        {
            // Forwards to the GlobalFunctions overload that takes only the head; _sqlType is
            // passed on as given.
            bool upOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    upOk = gf.CalculateUpdateInvoice(_dtFakHoved, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    upOk = false;
                }
            }

            return upOk;
        }
        #endregion "public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType)"

        /// <summary>
        /// Type 0 = regnskab, 1 = statistik, Beregner og opdaterer denne faktura. Her i kan modtages faktura_hoved <tmp> or <faktura>
        /// </summary>
        /// <param name="_dtFakHoved"></param>
        /// <param name="_dtFakLines"></param>
        /// <param name="_sqlType"></param>
        /// <returns></returns>
        public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType)
        {
            // Forwards to the overload that also receives a lines table.
            // CreateInvoceLines_FAKLIN_TMP passes only the newly created lines here.
            bool upOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    upOk = gf.CalculateUpdateInvoice(_dtFakHoved, _dtFakLines, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    upOk = false;
                }
            }

            return upOk;
        }
        #endregion "public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType)"

        /// <summary>
        /// Converts the entity list to a DataTable and uses the DataTable overload. The sent flag
        /// is set on rows of the converted table.
        /// </summary>
        public static bool mark_work_order_lines(System.Collections.Generic.List<Landaro.Utilities.EF.OPGLIN_TMP> _linesFrom)
        {
            return mark_work_order_lines(Landaro.Utilities.ListConverter.ListConverter_ToDataTable(_linesFrom));
        }

        #region "public static bool mark_work_order_lines(DataTable _dtLineFrom)"
        /// <summary>
        /// For each work-order line, deletes its open stock transactions when it has an
        /// identification_id, then marks the line as sent to invoice. Each row is written at once
        /// through the shared transaction. An empty table counts as success.
        /// </summary>
        public static bool mark_work_order_lines(DataTable _dtLineFrom)
        {
            // Starts true, so only an exception can make the result false.
            bool work_order_ok = true;

            // Reset before the loop and overwritten by each row. A value that does not parse
            // leaves 0, so the stock delete is skipped for that row.
            long identification_id_ = 0;
            string _start_VareNr_ = "";
            try
            {
                // An empty table skips all work and returns true.
                if (_dtLineFrom.Rows.Count > 0)
                {
                    #region "slet åbne lagertranstioner"
                    identification_id_ = 0;
                    // xie starts at -1 and is increased at the top of each pass, so it equals the
                    // current row's position in the table.
                    int xie = -1;
                    foreach (DataRow rw_this in _dtLineFrom.Rows)
                    {
                        xie++;
                        // The item number is read per row but not used further in this method.
                        _start_VareNr_ = rw_this["VareNr"].ToString();
                        // long.TryParse on the text means a missing value or DBNull gives 0 and no
                        // stock delete.
                        long.TryParse(rw_this["identification_id"].ToString(), out identification_id_);

                        // Only positive ids lead to a delete.
                        if (identification_id_ > 0)
                        {
                            // Each stock delete opens its own connection, separate from the
                            // GlobalVar.Transaction used for the row update below.
                            using (Landaro.DAL.db_conn tranact = new Landaro.DAL.db_conn())
                            {
                                DataTable dt_trans = new DataTable();
                                // The returned table is cleared straight away; only the delete
                                // itself matters here.
                                dt_trans = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id_, tranact.da);
                                dt_trans.Clear();
                            }
                        }

                        #region "marker arbejdsordrelinje"
                        // The flag is set in memory first; the write follows through DoUpdateTA.
                        rw_this["is_sendt_to_invoice"] = true;
                        // AcceptChanges runs before DoUpdateTA. DoUpdateTA then gets the row
                        // position xie, which must match the row order of _dtLineFrom.
                        _dtLineFrom.AcceptChanges();

                        // Opdarter Transaktion tracking, Work Order Line
                        DbFunctionsAll.DoUpdateTA(
                            _dtLineFrom,
                            xie,
                            1,  // true
                            true,
                            "Id",
                            GlobalVar.sqlTransactiontrackingConnection,
                            GlobalVar.Transaction);
                        #endregion "marker arbejdsordrelinje"
                    }

                    // Reached after the whole table was handled without an exception.
                    work_order_ok = true;
                    #endregion "slet åbne lagertranstioner"
                }
                else
                    work_order_ok = true;
            }
            catch 
            {
                // A throw on any row stops the loop. Rows already handled stay marked and written,
                // so false does not mean that nothing changed.
                work_order_ok = false;
                
            }


            return work_order_ok;
        }
        #endregion "public static bool mark_work_order_lines(DataTable _dtLineFrom)"


        #region "public static bool CreateInvoiceFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, DateTime delivery_date)"
        /// <summary>
        /// DataTable _dtHvdFrom bliver en rad i datatable (faktura_hoved eller faktura_hoved_tmp)
        /// Faktura linie template som DataTable :: der bliver laver faktura linier ud fra template
        /// </summary>
        /// <param name="_bilagstype"></param>
        /// <param name="_bilagsNr"></param>
        /// <param name="_dtHvdFrom"></param>
        /// <param name="_dtLineFrom"></param>
        /// <param name="_dtTempLine"></param>
        /// <param name="_createdFrom"></param>
        /// <param name="_projNr"></param>
        /// <param name="_slutRabatProcent"></param>
        /// <returns></returns>
        public static bool CreateInvoiceFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, DateTime delivery_date)
        {
            // An out parameter needs a value on every path, so it is zeroed here, and again inside
            // the try before the call.
            _bilagsNr = 0;
            bool makeInvoice_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    _bilagsNr = 0;
                    // _bilagsNr is passed as out straight through. A number the inner call writes
                    // before throwing stays with the caller even though the result is false.
                    makeInvoice_ok = gf.CreateInvoiceFromModule(_bilagstype, out _bilagsNr, _dtHvdFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _invoiceType, _popup_text_to_invoice, _sqlType, delivery_date);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    makeInvoice_ok = false;
                }
            }

            return makeInvoice_ok;
        }
        #endregion "public static bool CreateInvoiceFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, DateTime delivery_date)"


        #region "public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, DateTime delivery_date, DateTime annex_date, string _dimension)"
        public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, DateTime delivery_date, DateTime annex_date, string _dimension)
        {
            // Both out values are set to 0 before anything else, so a failing call reports 0
            // unless the inner call already wrote something.
            _FakHvd_id = 0;
            _bilagsNr = 0;
            bool makeInvoice_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    _FakHvd_id = 0;
                    _bilagsNr = 0;
                    // The delivery date, the annex date and the dimension text are forwarded
                    // unchanged.
                    makeInvoice_ok = gf.CreateInvoiceFromDebitor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _FakHvd_id, delivery_date, annex_date, _dimension);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    makeInvoice_ok = false;
                }
            }

            return makeInvoice_ok;
        }
        #endregion "public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, DateTime delivery_date, DateTime annex_date, string _dimension)"

        #region "public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da, SqlConnection cn)"
        /// <summary>
        /// Opretter faktura fra debitor med en eksisterende forbindelse
        /// </summary>
        /// <param name="_bilagstype"></param>
        /// <param name="_bilagsNr"></param>
        /// <param name="_dtDebitorFrom"></param>
        /// <param name="_dtLineFrom"></param>
        /// <param name="_dtTempLine"></param>
        /// <param name="_createdFrom"></param>
        /// <param name="_projNr"></param>
        /// <param name="_slutRabatProcent"></param>
        /// <param name="_sqlType"></param>
        /// <param name="_FakHvd_id"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            // Variant for callers that already hold a connection: da and cn are handed to
            // GlobalFunctions rather than a new connection being opened here.
            _FakHvd_id = 0;
            _bilagsNr = 0;
            bool makeInvoice_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    _FakHvd_id = 0;
                    _bilagsNr = 0;
                    // The returned invoice head id comes back through _FakHvd_id; 0 after a
                    // failure unless the inner call had already set it.
                    makeInvoice_ok = gf.CreateInvoiceFromDebitor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _FakHvd_id, da, cn);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    makeInvoice_ok = false;
                }
            }

            return makeInvoice_ok;
        }
        #endregion "public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da, SqlConnection cn)"

        #region "public static bool CreateWorkOrdreFromModule(int _workordre_type, out int _workordre_no, DataTable _dtHeaddFrom, DataTable _dtLineFrom, DataTable _dtTempLine, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// DataTable _dtHeaddFrom bliver en rad i datatable (faktura_hoved eller faktura_hoved_tmp)
        /// Faktura linie template som DataTable :: der bliver laver faktura linier ud fra template
        /// </summary>
        /// <param name="_workordre_type"></param>
        /// <param name="_workordre_no"></param>
        /// <param name="_dtHeaddFrom"></param>
        /// <param name="_dtLineFrom"></param>
        /// <param name="_dtTempLine"></param>
        /// <param name="_createdFrom"></param>
        /// <param name="_projNr"></param>
        /// <returns></returns>
        public static bool CreateWorkOrdreFromModule(int _workordre_type, out int _workordre_no, DataTable _dtHeaddFrom, DataTable _dtLineFrom, DataTable _dtTempLine, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType)
        {
            // The work-order number is zeroed before the call, so a failure reports 0 unless the
            // inner call wrote one first.
            _workordre_no = 0;
            bool makeWorkOrdre_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    _workordre_no = 0;
                    // The head and line tables, the template lines, the origin and the project
                    // number are passed on as they are.
                    makeWorkOrdre_ok = gf.CreateWorkOrdreFromModule(_workordre_type, out _workordre_no, _dtHeaddFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    makeWorkOrdre_ok = false;
                }
            }

            return makeWorkOrdre_ok;
        }
        #endregion "public static bool CreateWorkOrdreFromModule(int _workordre_type, out int _workordre_no, DataTable _dtHeaddFrom, DataTable _dtLineFrom, DataTable _dtTempLine, WorkOrdreCreatedFrom _createdFrom, int _projNr, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CalculateUpdateWorkOrder(DataTable _dtHeaddFrom, DataTable _dtLineFrom, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Type 0 = regnskab, 1 = statistik
        /// 
        /// Beregner og opdaterer denne faktura. Her i kan modtages faktura_hoved <tmp> or <faktura>
        /// </summary>
        /// <param name="_dtHeaddFrom"></param>
        /// <param name="_dtLineFrom"></param>
        /// <param name="_sqlType"></param>
        /// <returns></returns>
        public static bool CalculateUpdateWorkOrder(DataTable _dtHeaddFrom, DataTable _dtLineFrom, SqlConnectTranactionsType _sqlType)
        {
            bool upWorkOrdre_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The head and line tables are forwarded with _sqlType; any exception answers
                    // false.
                    upWorkOrdre_ok = gf.CalculateUpdateWorkOrder(_dtHeaddFrom, _dtLineFrom, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    upWorkOrdre_ok = false;
                }
            }

            return upWorkOrdre_ok;
        }
        #endregion "public static bool CalculateUpdateWorkOrder(DataTable _dtHeaddFrom, DataTable _dtLineFrom, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CreateInvoceLines_FAKLIN_TMP(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, out bool _isCreated, bool _withHeadUpdate)"
        /// <summary>
        /// Creates temporary invoice lines. When _withHeadUpdate is set, it then recalculates the
        /// head with only the lines just created. Without a head update, _isCreated reports line
        /// creation alone.
        /// </summary>
        public static bool CreateInvoceLines_FAKLIN_TMP(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, out bool _isCreated, bool _withHeadUpdate)
        {
            // The out flag starts false and is set by the inner call; the catch sets it false
            // again.
            _isCreated = false;
            // Holds the lines the inner call reports as created. After a throw it stays this empty
            // table.
            DataTable linesCreated = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // Note the call goes to CreateInvoiceLines_FAKLIN_TMP on the instance, while
                    // this wrapper is named CreateInvoceLines_FAKLIN_TMP.
                    linesCreated = gf.CreateInvoiceLines_FAKLIN_TMP(_dtFakHvd, _bilagstype, _bilagsNr, _Hvd_Id, _dtLines, _sqlType, out _isCreated);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    _isCreated = false;
                }
            }

            // A failed creation skips the head update. A successful one without _withHeadUpdate
            // returns true without recalculating anything.
            if (_isCreated && _withHeadUpdate)
            {
                // The head is recalculated from the created lines only, and the result replaces
                // _isCreated. A failing update therefore reports false even though the lines
                // exist.
                _isCreated = CalculateUpdateInvoice(_dtFakHvd, linesCreated, _sqlType);
            }

            return _isCreated;
        }

        #endregion "public static bool CreateInvoceLines_FAKLIN_TMP(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, out bool _isCreated, bool _withHeadUpdate)"

        #region "public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Type 0 = regnskab, 1 = statistik, Beregner og opdaterer denne arbejdsordre. Her i kan modtages projekt_hoved <tmp> or <tmp>
        /// </summary>
        /// <param name="_dtWorkHoved"></param>
        /// <param name="_sqlType"></param>
        /// <returns></returns>
        public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, SqlConnectTranactionsType _sqlType)
        {
            // Forwards the head with _sqlType only; the lines are not passed, so the inner call
            // decides which lines to use.
            bool upOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    upOk = gf.CalculateAndUpdateWorkTask(_dtWorkHoved, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    upOk = false;
                }
            }

            return upOk;
        }
        #endregion "public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Type 0 = regnskab, 1 = statistik, Beregner og opdaterer denne arbejdsordre. Her i kan modtages projekt_hoved <tmp> or <tmp>
        /// </summary>
        /// <param name="_dtWorkHoved"></param>
        /// <param name="_dtWorkLines"></param>
        /// <param name="_sqlType"></param>
        /// <returns></returns>
        public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)
        {
            // Variant that hands over an explicit lines table; CreateWorkTaksLines and
            // CreateProjectLines pass just the lines they created.
            bool upOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    upOk = gf.CalculateAndUpdateWorkTask(_dtWorkHoved, _dtWorkLines, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    upOk = false;
                }
            }

            return upOk;

        }
        #endregion "public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CreateWorkTaksLines(DataTable _dtWorkHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate)"
        /// <summary>
        /// Same pattern as the invoice lines: create the lines, then optionally recalculate the
        /// head from the created lines.
        /// </summary>
        public static bool CreateWorkTaksLines(DataTable _dtWorkHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate)
        {
            // Local result flag, filled through out by the inner call and set false by the catch.
            bool isCreated = false;
            DataTable linesCreated = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The instance returns the created lines and reports success through out.
                    linesCreated = gf.CreateWorkTaksLines(_dtWorkHvd, _bilagstype, _bilagsNr, _dtLines, _sqlType, out isCreated);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    isCreated = false;
                }
            }

            // As with invoice lines, the head update runs only after a successful creation, and
            // only when asked for.
            if (isCreated && _withHeadUpdate)
            {
                // The update result replaces the creation flag, so a failing update makes the
                // method report false.
                isCreated = CalculateAndUpdateWorkTask(_dtWorkHvd, linesCreated, _sqlType);
            }

            return isCreated;
        }

        #endregion "public static bool CreateWorkTaksLines(DataTable _dtWorkHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate)"

        #region "public static bool CalculateAndUpdateProject(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Type 0 = regnskab, 1 = statistik, Beregner og opdaterer denne arbejdsordre. Her i kan modtages projekt_hoved <tmp> or <tmp>
        /// </summary>
        /// <param name="_dtWorkHoved"></param>
        /// <param name="_dtWorkLines"></param>
        /// <param name="_sqlType"></param>
        /// <returns></returns>
        public static bool CalculateAndUpdateProject(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)
        {
            // Forwards head, lines and _sqlType; CreateProjectLinesFromModule calls this after
            // creating lines.
            bool upOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    upOk = gf.CalculateAndUpdateProject(_dtWorkHoved, _dtWorkLines, _sqlType);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    upOk = false;
                }
            }

            return upOk;

        }
        #endregion "public static bool CalculateAndUpdateProject(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CreateProjectLines(DataTable _dtWorkHvd, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate)"
        /// <summary>
        /// Opretter projektlinjer og opdaterer evt. hovedet
        /// </summary>
        /// <param name="_dtWorkHvd"></param>
        /// <param name="_bilagsNr"></param>
        /// <param name="_Hvd_Id"></param>
        /// <param name="_dtLines"></param>
        /// <param name="_sqlType"></param>
        /// <param name="_withHeadUpdate"></param>
        /// <returns></returns>
        public static bool CreateProjectLines(DataTable _dtWorkHvd, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate)
        {
            // Set through out by the inner call; stays false if the call throws.
            bool isCreated = false;
            DataTable linesCreated = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The head id _Hvd_Id is passed so the new lines attach to that head.
                    linesCreated = gf.CreateProjectLines(_dtWorkHvd, _bilagsNr, _Hvd_Id, _dtLines, _sqlType, out isCreated);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    isCreated = false;
                }
            }

            if (isCreated && _withHeadUpdate)
            {
                // Project lines are followed by CalculateAndUpdateWorkTask here, not
                // CalculateAndUpdateProject.
                isCreated = CalculateAndUpdateWorkTask(_dtWorkHvd, linesCreated, _sqlType);
            }

            // True only when the lines were created and, if requested, the update also succeeded.
            return isCreated;
        }
        #endregion "public static bool CreateProjectLines(DataTable _dtWorkHvd, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate)"

        #region "public static bool CreateProjectLinesFromModule(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, WorkOrdreCreatedFrom _createdFrom, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate, bool _withHeadUpdate)"
        /// <summary>
        /// This metode is new for "Flyt til opgave"
        /// </summary>
        /// <param name="_dtFakHvd_tmp"></param>
        /// <param name="_dtLinesFromModule"></param>
        /// <param name="_dtTempLines"></param>
        /// <param name="_createdFrom"></param>
        /// <param name="_bilagsNr"></param>
        /// <param name="_sqlType"></param>
        /// <param name="_okCreate"></param>
        /// <returns></returns>
        public static bool CreateProjectLinesFromModule(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, WorkOrdreCreatedFrom _createdFrom, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate, bool _withHeadUpdate)
        {
            // The out flag and the return value carry the same result; it is assigned at the end.
            _okCreate = false;

            // Local flag filled by the inner call through out.
            bool okCreateItems = false;

            DataTable linesCreated = new DataTable();

            //
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The module lines, the template lines and the origin are forwarded with the
                    // document number and head id.
                    linesCreated = gf.CreateProjectLinesFromModule(_dtFakHvd_tmp, _dtLinesFromModule, _dtTempLines, _createdFrom, _bilagsNr, _Hvd_id, _sqlType, out okCreateItems);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    okCreateItems = false;
                }
            }

            // The head is read again by _Hvd_id from the temporary project heads instead of using
            // _dtFakHvd_tmp, so the recalculation works on the stored row.
            if (okCreateItems && _withHeadUpdate)
            {
                DataTable dtProjHvd = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(_Hvd_id);

                // A failed recalculation replaces the success flag with false, even though the
                // lines were created.
                okCreateItems = CalculateAndUpdateProject(dtProjHvd, linesCreated, _sqlType);
            }

            // The out copy is set just before the return, so both results always agree.
            _okCreate = okCreateItems;

            return okCreateItems;
        }
        #endregion "public static bool CreateProjectLinesFromModule(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, WorkOrdreCreatedFrom _createdFrom, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate, bool _withHeadUpdate)"

        #region "public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime)"
        /// <summary>
        /// Default - start now & end - end of next day
        /// </summary>
        /// <param name="_start_this_datetime"></param>
        /// <param name="_end_this_datetime"></param>
        /// <returns></returns>
        public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime)
        {
            // Forwards both ref dates; the inner call sets them.
            bool _return_bol = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The ref dates may have been changed by the inner call even when it then
                    // throws and the result is false.
                    _return_bol = gf.create_default_start_and_end_time_workorder(ref _start_this_datetime, ref _end_this_datetime);
                }
                catch (Exception _ex)
                {
                    _return_bol = false;
                    string ex_msg = _ex.Message;
                }
            }

            return _return_bol;
        }
        #endregion "public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime)"

        #region "public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, ref DateTime _delivery_date)"
        /// <summary>
        /// Default start og slut som ovenfor; leveringsdato er dagen efter slut.
        /// </summary>
        public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, ref DateTime _delivery_date)
        {
            // The delivery date is set only when the base overload succeeds; otherwise the
            // caller's value is kept. Example: an end at 18:00 on the 10th gives a delivery at
            // 18:00 on the 11th, because AddDays keeps the time of day.
            bool _return_bol = create_default_start_and_end_time_workorder(ref _start_this_datetime, ref _end_this_datetime);
            if (_return_bol)
                _delivery_date = _end_this_datetime.AddDays(1.00);
            return _return_bol;
        }
        #endregion "public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, ref DateTime _delivery_date)"

        #region "public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, TimeSpan _start_time, TimeSpan _work_order_duration_parm)"
        /// <summary>
        /// Default - start now & end - end of next day
        /// </summary>
        /// <param name="_start_this_datetime"></param>
        /// <param name="_end_this_datetime"></param>
        /// <returns></returns>
        public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, TimeSpan _start_time, TimeSpan _work_order_duration_parm)
        {
            // Variant that passes an explicit start time and duration to the inner call.
            bool _return_bol = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // Any exception answers false; the ref dates keep whatever the inner call had
                    // written.
                    _return_bol = gf.create_default_start_and_end_time_workorder(ref _start_this_datetime, ref _end_this_datetime, _start_time, _work_order_duration_parm);
                }
                catch (Exception _ex)
                {
                    _return_bol = false;
                    string ex_msg = _ex.Message;
                }
            }

            return _return_bol;
        }
        #endregion "public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, TimeSpan _start_time, TimeSpan _work_order_duration_parm)"

        /// <summary>
        /// Start and end from the start time and duration; the delivery date is the day after the end.
        /// </summary>
        public static bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, TimeSpan _start_time, TimeSpan _work_order_duration_parm, ref DateTime _delivery_date)
        {
            // Same rule as the three-argument wrapper: one day is added to the end, only after a
            // successful call.
            bool _return_bol = create_default_start_and_end_time_workorder(ref _start_this_datetime, ref _end_this_datetime, _start_time, _work_order_duration_parm);
            if (_return_bol)
                _delivery_date = _end_this_datetime.AddDays(1.00);
            return _return_bol;
        }

        #region "public static DataTable create_wo_from_reeft(reeft_ordre _reeft_data, ref int _hvd_id_return, ref string line_error, string procesing_directory, string file)"
        /// <summary>
        /// Ved creering af arbejdsordre fra reeft, gemm fil efter at den er behandlet succesful.
        /// </summary>
        /// <param name="_reeft_data"></param>
        /// <param name="_hvd_id_return"></param>
        /// <param name="line_error"></param>
        /// <param name="procesing_directory"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static DataTable create_wo_from_reeft(reeft_ordre _reeft_data, ref int _hvd_id_return, ref string line_error, string procesing_directory, string file)
        {
            // On failure the caller gets an empty table, not null.
            DataTable _return_datatable = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // line_error and _hvd_id_return are passed by ref, so values written by the
                    // inner call reach the caller even if it throws later.
                    _return_datatable = gf.create_wo_from_reeft(_reeft_data, ref _hvd_id_return, ref line_error, procesing_directory, file);
                }
                catch (Exception _ex)
                {
                    string ex_msg = _ex.Message;
                }
            }

            return _return_datatable;
        }
        #endregion "public static DataTable create_wo_from_reeft(reeft_ordre _reeft_data, ref int _hvd_id_return, ref string line_error, string procesing_directory, string file)"

        #region "public static bool create_wo_line_from_reeft(reeft_vare _reeft_data, ref int _wo_hvd_id)"
        /// <summary>
        /// Ved creering af arbejdsordre fra reeft, gemm fil efter at den er behandlet succesful.
        /// </summary>
        /// <param name="_reeft_data"></param>
        /// <param name="line_error"></param>
        /// <param name="_wo_hvd_id"></param>
        /// <returns></returns>
        public static bool create_wo_line_from_reeft(reeft_vare _reeft_data, ref string line_error, ref int _wo_hvd_id)
        {
            // Stays false if the inner call throws.
            bool _return_bol = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The head id is passed by ref, so the inner call can change it for the
                    // caller.
                    _return_bol = gf.create_wo_line_from_reeft(_reeft_data, ref line_error, ref _wo_hvd_id);
                }
                catch (Exception _ex)
                {
                    string ex_msg = _ex.Message;
                }
            }

            return _return_bol;
        }
        #endregion "public static bool create_wo_line_from_reeft(reeft_vare _reeft_data, ref int _wo_hvd_id)"

        #region "public static DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DateTime _next_service_startdate)"
        public static DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DateTime _next_service_startdate)
        {
            // An empty, column-less table is returned when the inner call fails.
            DataTable FakHoveds = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The next service start date is forwarded with the debitor, type, number,
                    // origin and project number.
                    FakHoveds = gf.CreateArbejdsOrdre(_debitorNo, _bilagstype, _bilagsNr, _createdFrom, _projNr, _next_service_startdate);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return FakHoveds;
        }
        #endregion "public static DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DateTime _next_service_startdate)"

        #region "public static DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DataTable _newTempHvd)"
        public static DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DataTable _newTempHvd)
        {
            // Same as the overload above, with a prepared head table instead of a start date.
            DataTable FakHoveds = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    FakHoveds = gf.CreateArbejdsOrdre(_debitorNo, _bilagstype, _bilagsNr, _createdFrom, _projNr, _newTempHvd);

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return FakHoveds;
        }
        #endregion "public static DataTable CreateArbejdsOrdre(string _debitorNo, int _bilagstype, int _bilagsNr, FakturaCreatedFrom _createdFrom, int _projNr, DataTable _newTempHvd)"

        #region "public static bool CreateArbejdsOrdreLinje(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Counts as created only when the returned line table holds at least one row.
        /// </summary>
        public static bool CreateArbejdsOrdreLinje(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType)
        {
            // Success is judged by the returned table, not by a flag from the inner call.
            bool isCreated = false;
            DataTable linesCreated = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // Funktionen returner '<faklin> or <faklin_tmp>'
                    linesCreated = gf.CreateArbejdsOrdreLinje(_dtFakHvd, _bilagstype, _bilagsNr, _dtLines, _sqlType);
                    // A null result throws on Rows and lands in the catch, which also reports
                    // false.
                    if (linesCreated.Rows.Count > 0)
                    {
                        isCreated = true;
                    }
                    else
                    {
                        isCreated = false;
                    }

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    isCreated = false;
                }
            }
            return isCreated;

        }
        #endregion "public static bool CreateArbejdsOrdreLinje(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType)"

        #region "public static bool CalcAndUpdateArbejdsOrdreTotal(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)"
        /// <summary>
        /// Totals one work order head from its lines and writes row 0 back. The VAT percent is read
        /// from the head, and VAT applies only for MomsKode 1. Example with total 1000.00, taxable
        /// 800.00, 25 % VAT and 10 % bottom discount: discount 100.00, taxable 700.00, VAT 175.00,
        /// net 900.00, total 1075.00.
        /// </summary>
        public static bool CalcAndUpdateArbejdsOrdreTotal(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)
        {
            // Reaches true only after the writes; any throw along the way answers false.
            bool calcAndUpdate = false;

            #region "init"
            // opgave_date carries the VAT amount and is written to the Moms column below.
            decimal opgave_total = new decimal(00, 00, 00, false, 2);
            // Stays 0 unless MomsKode is 1, so every other code totals without VAT.
            decimal opgave_date = new decimal(00, 00, 00, false, 2);
            decimal opgave_total_moms = new decimal(00, 00, 00, false, 2);
            decimal opgave_momspligtig = new decimal(00, 00, 00, false, 2);
            decimal opgave_rabat = new decimal(00, 00, 00, false, 2);
            decimal opgave_exmoms = new decimal(00, 00, 00, false, 2);
            #endregion "init"

            #region "CalcAndUpdateArbejdsOrdreTotal"
            try
            {
                // Direct casts need int and decimal column types in row 0. An empty head table or
                // a DBNull throws, and the method returns false.
                int opg_billno = (int)_dtFakHoved.Rows[0]["BilagsNr"];
                int opg_billtype = (int)_dtFakHoved.Rows[0]["BilagsType"];
                int opg_MomsKode = (int)_dtFakHoved.Rows[0]["MomsKode"];
                decimal opg_Moms_pct = (decimal)_dtFakHoved.Rows[0]["MomsPct"];

                // Both totals come from the work order's lines in the database, found by type and
                // number and summed over Ialt; the second uses the taxable-total query.
                opgave_total = DBOpgavebilagFunc.GetTotalOpgave(opg_billtype, opg_billno, "Ialt");
                // Without a bottom discount this taxable total is written unchanged to
                // Momspligtigt.
                opgave_momspligtig = DBOpgavebilagFunc.GetMomspligtigTotalOpgave(opg_billtype, opg_billno, "Ialt");

                /// Standard fakturamoms = 1                  
                if (opg_MomsKode == 1)
                {
                    // VAT is rounded half away from zero to 2 decimals. Example: 333.33 at 25 %
                    // gives 83.3325, which rounds to 83.33.
                    opgave_date = Math.Round(((opgave_momspligtig * opg_Moms_pct) / 100), 2, MidpointRounding.AwayFromZero);
                }

                // Convert.ToDecimal reads the text in the current culture. A DBNull gives "",
                // which throws and ends in false.
                decimal _BundRabatPct = Convert.ToDecimal(_dtFakHoved.Rows[0]["BundRabatPct"].ToString());

                // Without a bottom discount, VAT stays 0 for any code other than 1. Net and
                // taxable then equal the line sums.
                if (_BundRabatPct > new decimal(00, 00, 00, false, 2))
                {
                    // The discount is taken from the full total, not from the taxable part.
                    // Example: total 999.99 at 2.5 % gives 24.99975, rounded to 25.00.
                    decimal _rabatBeloeb = Math.Round(((opgave_total / 100) * _BundRabatPct), 2, MidpointRounding.AwayFromZero);
                    // Taxable minus the full discount can go below zero when most of the total is
                    // not taxable.
                    opgave_momspligtig = opgave_momspligtig - _rabatBeloeb;
                    if (opg_MomsKode == 1)
                        opgave_date = Math.Round(((opgave_momspligtig * opg_Moms_pct) / 100), 2, MidpointRounding.AwayFromZero);
                    // The discount lowers both the taxable amount and the net total. VAT is
                    // recalculated from the reduced taxable amount.
                    opgave_exmoms = opgave_total - _rabatBeloeb;
                    // With the discount the total is net plus VAT, where net is the total minus
                    // the discount.
                    opgave_total_moms = opgave_exmoms + opgave_date;
                    opgave_rabat = _rabatBeloeb;
                }
                else
                {
                    // With no discount, KontantRabat stays 0 and the total is the line sum plus
                    // VAT.
                    opgave_total_moms = opgave_total + opgave_date;
                }


                // All five amounts go into row 0 of the head; the columns must exist.
                _dtFakHoved.Rows[0]["KontantRabat"] = opgave_rabat;
                _dtFakHoved.Rows[0]["Subtotal"] = opgave_total;
                _dtFakHoved.Rows[0]["Momspligtigt"] = opgave_momspligtig;
                _dtFakHoved.Rows[0]["Moms"] = opgave_date;
                _dtFakHoved.Rows[0]["Ialt"] = opgave_total_moms;
                // m_date is set in memory before the write, whatever _sqlType is.
                _dtFakHoved.Rows[0]["m_date"] = DateTime.Now;

                int billno_return = 0;
                // Any other _sqlType skips the write and still returns true.
                if (_sqlType == SqlConnectTranactionsType.ToRegnskab)
                {
                    // ToRegnskab writes through DoUpdate on row 0, with the key column id.
                    billno_return = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.ToTransaction)
                {
                    // ToTransaction writes on the tracking connection with the transaction held in
                    // GlobalVar, so the write joins that transaction.
                    billno_return = DbFunctionsAll.DoUpdateTA(
                        _dtFakHoved, 0, 1, true, "id",
                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                }

                // Reached for any _sqlType once the amounts are set, whether or not a write
                // happened.
                calcAndUpdate = true;
            }
            catch 
            {
                calcAndUpdate = false;
            }


            #endregion "CalcAndUpdateArbejdsOrdreTotal"
            return calcAndUpdate;



        }
        #endregion "public static bool CalcAndUpdateArbejdsOrdreTotal(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)"

        #region "public static bool create_purch_from_creditor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, PurchOrdreCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da)"
        /// <summary>
        /// Create purch data from creditor data
        /// </summary>
        /// <param name="_bilagstype"></param>
        /// <param name="_bilagsNr"></param>
        /// <param name="_dtDebitorFrom"></param>
        /// <param name="_dtLineFrom"></param>
        /// <param name="_dtTempLine"></param>
        /// <param name="_createdFrom"></param>
        /// <param name="_projNr"></param>
        /// <param name="_slutRabatProcent"></param>
        /// <param name="_sqlType"></param>
        /// <param name="_FakHvd_id"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static bool create_purch_from_creditor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, PurchOrdreCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da)
        {
            // Both out values are zeroed first so they have a value on every path.
            _FakHvd_id = 0;
            _bilagsNr = 0;

            bool makeInvoice_ok = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    _FakHvd_id = 0;
                    _bilagsNr = 0;

                    // The creditor table, lines, template lines, origin, project, end discount and
                    // adapter are forwarded unchanged.
                    makeInvoice_ok = gf.create_purch_from_creditor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _FakHvd_id, da);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    makeInvoice_ok = false;
                }
            }

            return makeInvoice_ok;
        }
        #endregion "public static bool create_purch_from_creditor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, PurchOrdreCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da)"

        #region "public static string GetIdentityFromTable(string tbl_from)"
        /// <summary>
        /// Returns whatever DB_ToolBox.GetIdentityFromTable gives for tbl_from; "" if it throws.
        /// </summary>
        public static string GetIdentityFromTable(string tbl_from)
        {
            string _returned = "";

            try
            {
                DB_ToolBox db_dt = new DB_ToolBox();
                // A new DB_ToolBox is created for each call and is not disposed here.
                _returned = db_dt.GetIdentityFromTable(tbl_from);
            }
            catch (Exception _ex)
            {
                _returned = "";
                string _exception = _ex.Message;
            }

            return _returned;
        }
        #endregion "public static string GetIdentityFromTable(string tbl_from)"

        #region "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, int _round_decimals, SqlDataAdapter da)"

        /// <summary>
        /// Beregn Pris til Varelinie
        /// </summary>
        /// <param name="_vareNr"></param>
        /// <param name="_prisKode"></param>
        /// <param name="_kurs"></param>
        /// <param name="_valuta"></param>
        /// <param name="_momsProcent"></param>
        /// <param name="_prisRV"></param>
        /// <returns></returns>
        public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, int _round_decimals, SqlDataAdapter da)
        {

            // Both prices start at 0, so every early exit and every failure returns 0 unless a
            // branch already set a value.
            _prisRV = new decimal(00, 00, 00, false, 2);
            decimal _returnPris = new decimal(00, 00, 00, false, 2);
            int _vareMomsNr = 0;
            try
            {
                // An empty item number returns 0 for both prices. A null item number is not equal
                // to "" and goes on to the lookup.
                if (_vareNr != "")
                {
                    DataTable _dtVaren = new DataTable();
                    DataTable _dtPris = new DataTable();
                    DataTable _dtGruppe = new DataTable();

                    // The product is read through the caller's adapter; only row 0 is used below.
                    _dtVaren = db_products_func.get_product_by_product_no(_vareNr, true, da);

                    // An unknown item gives 0 for both prices.
                    if (_dtVaren.Rows.Count>=1)
                    {
                        
                        // With a price code the price-code table is tried first. Without one, the
                        // item's StdSalg is used.
                        if (_prisKode != "")
                        {
                            _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, _valuta, da);
                            if (_dtPris.Rows.Count == 0)
                            {
                                // With no price under this price code in the requested currency,
                                // the code falls back to the standard currency's price for the
                                // same code.
                                _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, GlobalVar.ActiveStdValuta, da);
                            }
                            // Exactly one price row is required. Zero rows, or more than one, fall
                            // through to the item's standard sales price below.
                            if (_dtPris.Rows.Count == 1)
                            {
                                // The price groups are read only when one price row was found;
                                // they decide whether that price includes VAT.
                                _dtGruppe = db_price_code_func.get_product_sales_price_groups(da);

                                // The branches go by the row's own currency. A row in neither
                                // _valuta nor the standard currency matches no branch, and both
                                // prices stay 0.
                                if (_dtPris.Rows[0]["Valuta"].ToString() == _valuta)
                                {
                                    // The (decimal) cast needs a decimal VarePris. A DBNull
                                    // throws, is logged, and the method returns 0.
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    // The price row is in _valuta already. The standard-currency
                                    // value is derived only when _valuta is foreign.
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        // Example: a price of 10.00 in the foreign currency at
                                        // kurs 745.00 gives a standard-currency value of 74.50.
                                        _prisRV = Math.Round((_returnPris * (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        // In the standard currency both prices are the stored
                                        // price itself, unrounded.
                                        _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                    }
                                }
                                else if (_dtPris.Rows[0]["Valuta"].ToString() != _valuta && _dtPris.Rows[0]["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                                {
                                    // Here the row was the standard-currency fallback, so it must
                                    // be turned into _valuta.
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    // Example: 74.50 at kurs 745.00 gives 10.00, and _prisRV keeps
                                    // 74.50. A kurs of 0 throws here; the catch logs it, the
                                    // unconverted price is returned and _prisRV stays 0.
                                    _returnPris = Math.Round((_returnPris / (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                }

                                // An empty group list leaves both prices as they stand.
                                if (_dtGruppe.Rows.Count > 0)
                                {
                                    foreach (DataRow _dtGrRow in _dtGruppe.Rows)
                                    {
                                        // Groups are matched by their PrisKode text against the
                                        // price code passed in.
                                        if (_dtGrRow["PrisKode"].ToString() == _prisKode)
                                        {
                                            // For a price group marked as including VAT, both
                                            // prices are taken net of VAT. Example: 125.00 at 25 %
                                            // gives 125 / 1.25 = 100.00. This division is not
                                            // rounded.
                                            if ((bool)_dtGrRow["InklMoms"] == true)
                                            {
                                                // The inner try keeps any failure in the VAT removal
                                                // from the outer catch, so the prices stay as they
                                                // were before it.
                                                try
                                                {
                                                    // A zero VAT percent leaves both prices unchanged
                                                    // even for an inclusive group.
                                                    if (_momsProcent != new decimal(00, 00, 00, false, 2))
                                                    {
                                                        decimal _faktor = ((_momsProcent + 100) / 100);
                                                        _returnPris = _returnPris / _faktor;
                                                        _prisRV = _prisRV / _faktor;
                                                    }
                                                }
                                                catch 
                                                {
                                                    
                                                }

                                                // Only the first group with a matching price code is
                                                // used.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the price code gave zero or several rows, so the
                                // item's standard price is used, as if no code were given.
                                _vareMomsNr = -1;
                                int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                                decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                                // A StdSalg that does not parse leaves 0, so both prices come back
                                // 0.
                                decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                                // StdSalg is treated as a standard-currency amount.
                                if (_valuta != GlobalVar.ActiveStdValuta)
                                {
                                    // Example: StdSalg 149.00 at kurs 745.00 gives 20.00, and
                                    // _prisRV keeps 149.00.
                                    _returnPris = Math.Round((_stdSalg / (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                }
                                else if (_valuta == GlobalVar.ActiveStdValuta)
                                {
                                    // With no conversion both prices are the same rounded value.
                                    _returnPris = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                }

                                // The standard sales price is taken net of VAT only when the
                                // item's sales VAT code is 1 and a VAT percent was given. A code
                                // that does not parse leaves -1, and then no VAT is removed.
                                if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                                {
                                    // Example: 99.95 at 25 % gives 79.96 with two decimals.
                                    decimal _faktor = ((_momsProcent + 100) / 100);
                                    _returnPris = Math.Round((_returnPris / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round((_prisRV / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        else
                        {
                            // The no-price-code branch repeats the StdSalg steps above.
                            _vareMomsNr = -1;
                            int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                            decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                            decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                            // The same currency rule as the price-code fallback: foreign prices
                            // are divided by kurs / 100.
                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round((_stdSalg / (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                            }
                            else if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                            }

                            // The VAT removal again requires a non-zero percent and a parsed sales
                            // VAT code of 1.
                            if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                            {
                                decimal _faktor = ((_momsProcent + 100) / 100);
                                _returnPris = Math.Round((_returnPris / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round((_prisRV / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                }

            }
            catch (Exception _ex)
            {
                // The error is logged with a time stamp whose slashes, spaces and colons are
                // removed. Whatever price was computed before the failure is returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs GetPriceItem (#GetPrisVare)", _ex, "");
            }


            // Only the _valuta price is returned; the standard-currency value goes out through
            // _prisRV.
            return _returnPris;
        }
        #endregion "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, int _round_decimals, SqlDataAdapter da)"

        #region "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, SqlDataAdapter da)"

        /// <summary>
        /// Beregn Pris til Varelinie
        /// </summary>
        /// <param name="_vareNr"></param>
        /// <param name="_prisKode"></param>
        /// <param name="_kurs"></param>
        /// <param name="_valuta"></param>
        /// <param name="_momsProcent"></param>
        /// <param name="_prisRV"></param>
        /// <returns></returns>
        public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, SqlDataAdapter da)
        {

            // Same steps as the overload with _round_decimals, with every rounding fixed at 2
            // decimals.
            _prisRV = new decimal(00, 00, 00, false, 2);
            decimal _returnPris = new decimal(00, 00, 00, false, 2);
            int _vareMomsNr = 0;
            try
            {
                // An empty item number skips all lookups and returns 0.
                if (_vareNr != "")
                {
                    DataTable _dtVaren = new DataTable();
                    DataTable _dtPris = new DataTable();
                    DataTable _dtGruppe = new DataTable();

                    // The product row is fetched here; the DataTable overloads receive it from the
                    // caller instead.
                    _dtVaren = db_products_func.get_product_by_product_no(_vareNr, true, da);

                    if (_dtVaren.Rows.Count >= 1)
                    {

                        if (_prisKode != "")
                        {
                            // Henter forbrugerpris via pris koden
                            _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, _valuta, da);
                            // The second query uses the standard currency; the branches below tell
                            // the two cases apart by the row's Valuta.
                            if (_dtPris.Rows.Count == 0)
                            {
                                _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, GlobalVar.ActiveStdValuta, da);
                            }
                            if (_dtPris.Rows.Count == 1)
                            {
                                // Groups are loaded for the one price row, whether or not the
                                // matched group turns out to include VAT.
                                _dtGruppe = db_price_code_func.get_product_sales_price_groups(da);

                                if (_dtPris.Rows[0]["Valuta"].ToString() == _valuta)
                                {
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        // Two-decimal rounding here matches the rest of this
                                        // overload.
                                        _prisRV = Math.Round((_returnPris * (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                    }
                                }
                                else if (_dtPris.Rows[0]["Valuta"].ToString() != _valuta && _dtPris.Rows[0]["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    // A zero kurs throws; the catch logs it and the unconverted
                                    // price is returned.
                                    _returnPris = Math.Round((_returnPris / (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                    _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                }

                                if (_dtGruppe.Rows.Count > 0)
                                {
                                   

                                    foreach (DataRow _dtGrRow in _dtGruppe.Rows)
                                    {
                                        if (_dtGrRow["PrisKode"].ToString() == _prisKode)
                                        {
                                            // A DBNull in InklMoms throws on the cast and goes to
                                            // the outer catch, which returns the price before any
                                            // VAT removal.
                                            if ((bool)_dtGrRow["InklMoms"] == true)
                                            {

                                                try
                                                {
                                                    if (_momsProcent != new decimal(00, 00, 00, false, 2))
                                                    {
                                                        decimal _faktor = ((_momsProcent + 100) / 100);
                                                        // The VAT removal in an inclusive group is not
                                                        // rounded here, unlike the StdSalg branches below.
                                                        _returnPris = _returnPris / _faktor;
                                                        _prisRV = _prisRV / _faktor;
                                                    }
                                                }
                                                catch 
                                                {
                                                    
                                                }

                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Zero or several price rows lead to the item's StdSalg here.
                                _vareMomsNr = -1;
                                int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                                decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                                decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                                if (_valuta != GlobalVar.ActiveStdValuta)
                                {
                                    // Example: StdSalg 100.00 at kurs 800.00 gives 12.50.
                                    _returnPris = Math.Round((_stdSalg / (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (_valuta == GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                }

                                // A price-code path ending here still needs sales VAT code 1 for
                                // the VAT to come off.
                                if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                                {
                                    decimal _faktor = ((_momsProcent + 100) / 100);
                                    _returnPris = Math.Round((_returnPris / _faktor), 2, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round((_prisRV / _faktor), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        else
                        {
                            // No price code at all: the same StdSalg steps as the branch above.
                            _vareMomsNr = -1;
                            int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                            decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                            decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round((_stdSalg / (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                            }

                            // Example: 250.00 at 25 % gives 200.00 for both prices.
                            if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                            {
                                decimal _faktor = ((_momsProcent + 100) / 100);
                                _returnPris = Math.Round((_returnPris / _faktor), 2, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round((_prisRV / _faktor), 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                }

            }
            catch (Exception _ex)
            {
                // Same logging as the other overloads. The caller sees 0, or a partial price,
                // without any flag.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs GetPriceItem (#GetPrisVare)", _ex,"");
            }


            return _returnPris;
        }
        #endregion "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, SqlDataAdapter da)"

        /// <summary>
        /// As GetPriceItem with the product's row, taken from the product in the static list.
        /// </summary>
        public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, Landaro.Utilities.ProductEnities.product_static_list _product, SqlDataAdapter da)
        {
            // The single product is wrapped in a one-item list and converted to a DataTable. The
            // DataTable overload then reads Salgsmomskode and StdSalg from its columns, so the
            // property names must match those column names.
            DataTable _dtVaren = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(new System.Collections.Generic.List<Landaro.Utilities.ProductEnities.product_static_list> { _product });
            // The adapter is still needed for the price-code and price-group lookups.
            return GetPriceItem(_vareNr, _prisKode, _kurs, _valuta, _momsProcent, out _prisRV, _dtVaren, da);
        }

        #region "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, DataTable _dtVaren, SqlDataAdapter da)"
        /// <summary>
        /// Beregn Pris til Varelinie
        /// </summary>
        /// <param name="_vareNr"></param>
        /// <param name="_prisKode"></param>
        /// <param name="_kurs"></param>
        /// <param name="_valuta"></param>
        /// <param name="_momsProcent"></param>
        /// <param name="_prisRV"></param>
        /// <returns></returns>
        public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, DataTable _dtVaren, SqlDataAdapter da)
        {
            
            // Same as the two-decimal overload, but the product row comes from _dtVaren instead of
            // a lookup; only its row 0 is read.
            _prisRV = new decimal(00, 00, 00, false, 2);
            decimal _returnPris = new decimal(00, 00, 00, false, 2);
            int _vareMomsNr = 0;
            try
            {
                // An empty item number returns 0 even when _dtVaren holds a row.
                if (_vareNr != "")
                {
                    DataTable _dtPris = new DataTable();
                    DataTable _dtGruppe = new DataTable();

                    // A null _dtVaren throws here; the catch logs it and 0 is returned.
                    if (_dtVaren.Rows.Count >= 1)
                    {

                        if (_prisKode != "")
                        {
                            // Price rows are still read through da, even though the product row
                            // was supplied.
                            _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, _valuta, da);
                            if (_dtPris.Rows.Count == 0)
                            {
                                _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, GlobalVar.ActiveStdValuta, da);
                            }
                            if (_dtPris.Rows.Count == 1)
                            {
                                // The group table is read on each call; none of these overloads
                                // caches it.
                                _dtGruppe = db_price_code_func.get_product_sales_price_groups(da);

                                if (_dtPris.Rows[0]["Valuta"].ToString() == _valuta)
                                {
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        // Fixed 2-decimal rounding; the overload below takes
                                        // _round_decimals instead.
                                        _prisRV = Math.Round((_returnPris * (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                    }
                                }
                                else if (_dtPris.Rows[0]["Valuta"].ToString() != _valuta && _dtPris.Rows[0]["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    // Example: 149.00 at kurs 745.00 gives 20.00.
                                    _returnPris = Math.Round((_returnPris / (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                    _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                }

                                if (_dtGruppe.Rows.Count > 0)
                                {
                                    foreach (DataRow _dtGrRow in _dtGruppe.Rows)
                                    {
                                        if (_dtGrRow["PrisKode"].ToString() == _prisKode)
                                        {
                                            if ((bool)_dtGrRow["InklMoms"] == true)
                                            {

                                                try
                                                {
                                                    if (_momsProcent != new decimal(00, 00, 00, false, 2))
                                                    {
                                                        decimal _faktor = ((_momsProcent + 100) / 100);
                                                        // Not rounded, as in the other inclusive-group
                                                        // branches.
                                                        _returnPris = _returnPris / _faktor;
                                                        _prisRV = _prisRV / _faktor;
                                                    }
                                                }
                                                catch 
                                                {
                                                    
                                                }

                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The supplied product row gives Salgsmomskode and StdSalg here.
                                _vareMomsNr = -1;
                                int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                                decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                                decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                                if (_valuta != GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = Math.Round((_stdSalg / (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (_valuta == GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                }

                                // The standard price loses VAT only for sales VAT code 1.
                                if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                                {
                                    decimal _faktor = ((_momsProcent + 100) / 100);
                                    _returnPris = Math.Round((_returnPris / _faktor), 2, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round((_prisRV / _faktor), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        else
                        {
                            // With no price code the supplied row's StdSalg is used directly.
                            _vareMomsNr = -1;
                            int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                            decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                            decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round((_stdSalg / (_kurs / 100)), 2, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, 2, MidpointRounding.AwayFromZero);
                            }

                            // Example: 62.50 at 25 % gives 50.00.
                            if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                            {
                                decimal _faktor = ((_momsProcent + 100) / 100);
                                _returnPris = Math.Round((_returnPris / _faktor), 2, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round((_prisRV / _faktor), 2, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                }

            }
            catch (Exception _ex)
            {
                // The same log label as the other GetPriceItem overloads, so the entries cannot be
                // told apart by their text.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs GetPriceItem (#GetPrisVare)", _ex, "");
            }


            // The returned value may have more than 2 decimals when an inclusive group removed
            // VAT.
            return _returnPris;
        }
        #endregion "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, DataTable _dtVaren, SqlDataAdapter da)"

        #region "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, DataTable _dtVaren, int _round_decimals, SqlDataAdapter da)"
        /// <summary>
        /// Beregn Pris til Varelinie
        /// </summary>
        /// <param name="_vareNr"></param>
        /// <param name="_prisKode"></param>
        /// <param name="_kurs"></param>
        /// <param name="_valuta"></param>
        /// <param name="_momsProcent"></param>
        /// <param name="_prisRV"></param>
        /// <param name="_round_decimals"></param>
        /// <returns></returns>
        public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, DataTable _dtVaren, int _round_decimals, SqlDataAdapter da)
        {

            // Combines a supplied product row with a caller-chosen number of decimals.
            _prisRV = new decimal(00, 00, 00, false, 2);
            decimal _returnPris = new decimal(00, 00, 00, false, 2);
            int _vareMomsNr = 0;
            try
            {
                // An empty item number returns 0.
                if (_vareNr != "")
                {
                    DataTable _dtPris = new DataTable();
                    DataTable _dtGruppe = new DataTable();

                    // Only row 0 of the supplied table is read.
                    if (_dtVaren.Rows.Count >= 1)
                    {

                        if (_prisKode != "")
                        {
                            // The price query still uses the adapter.
                            _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, _valuta, da);
                            if (_dtPris.Rows.Count == 0)
                            {
                                _dtPris = db_price_code_func.get_product_sales_price_code(_vareNr, _prisKode, GlobalVar.ActiveStdValuta, da);
                            }
                            if (_dtPris.Rows.Count == 1)
                            {
                                // Groups are read once per call.
                                _dtGruppe = db_price_code_func.get_product_sales_price_groups(da);

                                if (_dtPris.Rows[0]["Valuta"].ToString() == _valuta)
                                {
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        // The price row is in the foreign currency, so the
                                        // standard-currency value is found by multiplying by
                                        // kurs / 100.
                                        _prisRV = Math.Round((_returnPris * (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                    }
                                }
                                else if (_dtPris.Rows[0]["Valuta"].ToString() != _valuta && _dtPris.Rows[0]["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = (decimal)_dtPris.Rows[0]["VarePris"];
                                    // Division by kurs / 100, rounded to _round_decimals. Example
                                    // with 3 decimals: 100.00 at kurs 745.00 gives 13.423.
                                    _returnPris = Math.Round((_returnPris / (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = (decimal)_dtPris.Rows[0]["VarePris"];
                                }

                                if (_dtGruppe.Rows.Count > 0)
                                {
                                    foreach (DataRow _dtGrRow in _dtGruppe.Rows)
                                    {
                                        if (_dtGrRow["PrisKode"].ToString() == _prisKode)
                                        {
                                            if ((bool)_dtGrRow["InklMoms"] == true)
                                            {

                                                try
                                                {
                                                    if (_momsProcent != new decimal(0, 0, 0, false, 2))
                                                    {
                                                        decimal _faktor = ((_momsProcent + 100) / 100);
                                                        // The inclusive-group removal is unrounded, as in
                                                        // the other overloads.
                                                        _returnPris = _returnPris / _faktor;
                                                        _prisRV = _prisRV / _faktor;
                                                    }
                                                }
                                                catch 
                                                {
                                                    
                                                }

                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The StdSalg branch is reached when the price code did not give
                                // exactly one row.
                                _vareMomsNr = -1;
                                int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                                decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                                decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                                if (_valuta != GlobalVar.ActiveStdValuta)
                                {
                                    // Example with 0 decimals: StdSalg 149.00 at kurs 745.00 gives
                                    // 20.
                                    _returnPris = Math.Round((_stdSalg / (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                }
                                else if (_valuta == GlobalVar.ActiveStdValuta)
                                {
                                    _returnPris = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                }

                                if (_momsProcent != new decimal(0, 0, 0, false, 2) && _vareMomsNr == 1)
                                {
                                    decimal _faktor = ((_momsProcent + 100) / 100);
                                    _returnPris = Math.Round((_returnPris / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                                    // Here _prisRV is rounded to 2 decimals, not to
                                    // _round_decimals.
                                    _prisRV = Math.Round((_prisRV / _faktor), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        else
                        {
                            // The no-price-code branch uses _round_decimals for all of its
                            // roundings.
                            _vareMomsNr = -1;
                            int.TryParse(_dtVaren.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsNr);

                            decimal _stdSalg = new decimal(00, 00, 00, false, 2);
                            decimal.TryParse(_dtVaren.Rows[0]["StdSalg"].ToString(), out _stdSalg);

                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round((_stdSalg / (_kurs / 100)), _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                            }
                            else if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                _returnPris = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                            }

                            if (_momsProcent != new decimal(00, 00, 00, false, 2) && _vareMomsNr == 1)
                            {
                                decimal _faktor = ((_momsProcent + 100) / 100);
                                // Both prices are rounded to _round_decimals on this path.
                                _returnPris = Math.Round((_returnPris / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round((_prisRV / _faktor), _round_decimals, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                }

            }
            catch (Exception _ex)
            {
                // A failure is logged, and the price computed so far is returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs GetPriceItem (#GetPrisVare)", _ex,"");
            }


            return _returnPris;
        }
        #endregion "public static decimal GetPriceItem(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, DataTable _dtVaren, int _round_decimals, SqlDataAdapter da)"

        #region "public static void CalcNewPriceAvance(ref decimal _procentAvance, decimal _avanceProcentNow, decimal _calcPrice, decimal _kursDecimal, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)"
        /// <summary>
        /// Beregn Pris til Varelinie
        /// </summary>
        /// <param name="_procentAvance"></param>
        /// <param name="_avanceProcentNow"></param>
        /// <param name="_calcPrice"></param>
        /// <param name="_kursDecimal"></param>
        /// <param name="_valuta"></param>
        /// <param name="_priceVAL"></param>
        /// <param name="_priceRV"></param>
        public static void CalcNewPriceAvance(ref decimal _procentAvance, decimal _avanceProcentNow, decimal _calcPrice, decimal _kursDecimal, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)
        {
            // _calcMoms holds the price in the line's currency and _calcRV the standard-currency
            // value; both start at 0.
            decimal _calcMoms = new decimal(00, 00, 00, false, 2);
            decimal _calcRV = new decimal(00, 00, 00, false, 2);
            try
            {
                // A markup applies only when there is no current markup and a new percent is
                // given; otherwise the price passes through unchanged. Example: 80.00 with 25 %
                // gives 100.00.
                if (_avanceProcentNow == new decimal(00, 00, 00, false, 2) && _procentAvance != new decimal(00, 00, 00, false, 2))
                {
                    // Rounded half away from zero to 2 decimals after the markup.
                    _calcMoms = Math.Round((_calcPrice * ((decimal)1 + (_procentAvance / 100))), 2, MidpointRounding.AwayFromZero);
                    // In the standard currency both prices are equal.
                    if (_valuta == GlobalVar.ActiveStdValuta)
                    {
                        _calcRV = _calcMoms;
                    }
                    else
                    {
                        // _kursDecimal is a multiplier here, such as 7.45, not a rate per 100.
                        // Example: 100.00 × 7.45 gives 745.00.
                        _calcRV = Math.Round((_calcMoms * _kursDecimal), 2, MidpointRounding.AwayFromZero);
                    }
                    // A markup that gives a zero price also resets the percent to 0.
                    if (_calcMoms == new decimal(00, 00, 00, false, 2))
                        _procentAvance = new decimal(00, 00, 00, false, 2);
                    // Both ref prices are replaced on this path, a zero price included.
                    _priceVAL = _calcMoms;
                    _priceRV = _calcRV;
                }
                else
                {
                    // Pass-through: the incoming price is used as the currency price without
                    // rounding.
                    if (_valuta == GlobalVar.ActiveStdValuta)
                    {
                        _calcMoms = _calcPrice;
                        _calcRV = _calcPrice;
                    }
                    else
                    {
                        _calcMoms = _calcPrice;
                        // Only the standard-currency value is rounded on the pass-through path.
                        _calcRV = Math.Round((_calcMoms * _kursDecimal), 2, MidpointRounding.AwayFromZero);
                    }
                    _priceVAL = _calcMoms;
                    _priceRV = _calcRV;
                }
                // In master mode the resulting percent is shown in a message box.
                if (GlobalVar.MasterInfo.MasterStatus)
                {
                    MessageBox.Show("Efter avance = Procent:" + _procentAvance.ToString());
                }

            }
            catch (Exception _ex)
            {
                // A failure is logged and the ref values keep whatever was assigned before it.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcAvanceItem", _ex,"");
            }
        }
        #endregion "public static void CalcNewPriceAvance(ref decimal _procentAvance, decimal _avanceProcentNow, decimal _calcPrice, decimal _kursDecimal, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)"



        #region "public static void CalcNewPriceAvanceRV(ref decimal _procentAvance, decimal _avanceProcentNow, decimal _calcPrice, decimal _kursDecimal, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)"
        /// <summary>
        /// Beregn Pris til Varelinie
        /// </summary>
        /// <param name="_procentAvance"></param>
        /// <param name="_avanceProcentNow"></param>
        /// <param name="_calcPrice"></param>
        /// <param name="_kursDecimal"></param>
        /// <param name="_valuta"></param>
        /// <param name="_priceVAL"></param>
        /// <param name="_priceRV"></param>
        public static void CalcNewPriceAvanceRV(ref decimal _procentAvance, decimal _avanceProcentNow, decimal _calcPrice, decimal _kursDecimal, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)
        {
            // _calcMoms is the currency price and _calcRV the standard-currency price; here the
            // input is the standard-currency side.
            decimal _calcMoms;
            decimal _calcRV;
            decimal _kurs;

            // Both start at 0 so the branches below can test them.
            _calcMoms = 0;
            _calcRV = 0;
            _kurs = 0;
            // The multiplier is copied through its text in the current culture before use.
            decimal.TryParse(_kursDecimal.ToString(), out _kurs);

            try
            {
                // Here _calcPrice is a standard-currency amount: the markup is applied to it, and
                // the currency price is found by dividing by the multiplier. Example: 80.00 at 25
                // % gives 100.00, and with 7.45 a currency price of 13.42. When a markup already
                // exists, no branch runs and the ref prices stay as passed in.
                if (_avanceProcentNow == 0 && _procentAvance != 0)
                {
                    // Rounded half away from zero to 2 decimals.
                    _calcRV = Math.Round((_calcPrice * ((decimal)1 + (_procentAvance / 100))), 2, MidpointRounding.AwayFromZero);
                    if (_valuta == GlobalVar.ActiveStdValuta)
                    {
                        _calcMoms = _calcRV;
                    }
                    else
                    {
                        // A multiplier of 0 throws here and is logged; the ref prices keep their
                        // earlier values because they are assigned afterwards.
                        _calcMoms = Math.Round((_calcRV / _kurs), 2, MidpointRounding.AwayFromZero);
                    }
                    // A markup that gives zero resets the percent for the caller.
                    if (_calcRV == new decimal(00, 00, 00, false, 2))
                        _procentAvance = new decimal(00, 00, 00, false, 2);
                    _priceVAL = _calcMoms;
                    _priceRV = _calcRV;
                }
                else if (_avanceProcentNow == 0 && _procentAvance == 0)
                {
                    // With no markup on either side the price is only rounded to 2 decimals.
                    _calcRV = Math.Round((_calcPrice), 2, MidpointRounding.AwayFromZero);
                    if (_valuta == GlobalVar.ActiveStdValuta)
                    {
                        _calcMoms = _calcRV;
                    }
                    else
                    {
                        // The same division by the multiplier as in the markup branch.
                        _calcMoms = Math.Round((_calcRV / _kurs), 2, MidpointRounding.AwayFromZero);
                    }
                    _priceVAL = _calcMoms;
                    _priceRV = _calcRV;
                }

                // The master-mode message shows the percent after both branches.
                if (GlobalVar.MasterInfo.MasterStatus)
                {
                    MessageBox.Show("Efter avance = Procent:" + _procentAvance.ToString());
                }
            }
            catch (Exception _ex)
            {
                // The error is logged and the ref values stay as they were before the failure.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcNewPriceAvanceRV", _ex,"");
            }
        }
        #endregion "public static void CalcNewPriceAvanceRV(ref decimal _procentAvance, decimal _avanceProcentNow, decimal _calcPrice, decimal _kursDecimal, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)"

        #region "public static void CalcNewPriceDiscount(decimal _belobRabat, decimal _prisRabat, decimal _kurs, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)"
        /// <summary>
        /// Opdaterer varepris med rabat.
        /// </summary>
        /// <param name="_belobRabat"></param>
        /// <param name="_prisRabat"></param>
        /// <param name="_kurs"></param>
        /// <param name="_valuta"></param>
        /// <param name="_priceVAL"></param>
        /// <param name="_priceRV"></param>
        public static void CalcNewPriceDiscount(decimal _belobRabat, decimal _prisRabat, decimal _kurs, string _valuta,
            ref decimal _priceVAL, ref decimal _priceRV)
        {
            // The working prices start at 0; a zero result is never written back.
            decimal _calcMoms = new decimal(00, 00, 00, false, 2);
            decimal _calcRV = new decimal(00, 00, 00, false, 2);
            try
            {
                // Nothing changes unless an amount discount or a discount price is given.
                if (_belobRabat != new decimal(00, 00, 00, false, 2) || _prisRabat != new decimal(00, 00, 00, false, 2))
                {
                    // An amount discount needs a positive current price.
                    if (_belobRabat != new decimal(00, 00, 00, false, 2) && _priceVAL > new decimal(00, 00, 00, false, 2))
                    {
                        // Example: 100.00 less 15.00 gives 85.00.
                        _calcMoms = Math.Round((_priceVAL - _belobRabat), 2, MidpointRounding.AwayFromZero);
                        if (_valuta != GlobalVar.ActiveStdValuta)
                        {
                            // _kurs is a multiplier here. Example: 85.00 × 7.45 gives 633.25.
                            _calcRV = Math.Round((_calcMoms * _kurs), 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            _calcRV = _calcMoms;
                        }
                    }
                    // A discount price replaces the result of the amount discount, so when both
                    // are given, the discount price wins.
                    if (_prisRabat != new decimal(00, 00, 00, false, 2))
                    {
                        // The discount price is taken as it stands, unrounded.
                        _calcMoms = _prisRabat;
                        if (_valuta != GlobalVar.ActiveStdValuta)
                        {
                            _calcRV = Math.Round((_calcMoms * _kurs), 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            _calcRV = _calcMoms;
                        }
                    }
                    // A result of exactly 0 is not written, so a discount that brings the price to
                    // 0 leaves the old prices in place.
                    if (_calcMoms != new decimal(00, 00, 00, false, 2))
                    {
                        _priceVAL = _calcMoms;
                        _priceRV = _calcRV;
                    }
                }

            }
            catch (Exception _ex)
            {
                // The log text names CalcDiscountLine, not the method's own name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcDiscountLine", _ex,"");
            }
        }
        #endregion "public static void CalcNewPriceDiscount(decimal _belobRabat, decimal _prisRabat, decimal _kurs, string _valuta, ref decimal _priceVAL, ref decimal _priceRV)"

        #region "public static void CalcTotalLine(decimal _quantity, decimal _priceVAL, decimal _priceRV, decimal _discountProcent, ref decimal _totalVAL, ref decimal _totalRV)"
        /// <summary>
        /// Beregner totale beløb af en varelinie
        /// </summary>
        /// <param name="_quantity"></param>
        /// <param name="_priceVAL"></param>
        /// <param name="_priceRV"></param>
        /// <param name="_discountProcent"></param>
        /// <param name="_totalVAL"></param>
        /// <param name="_totalRV"></param>
        public static void CalcTotalLine(decimal _quantity, decimal _priceVAL, decimal _priceRV, decimal _discountProcent, ref decimal _totalVAL, ref decimal _totalRV)
        {
            // Working totals for the currency and standard-currency sides.
            decimal _calcMoms = new decimal(00, 00, 00, false, 2);
            decimal _calcRV = new decimal(00, 00, 00, false, 2);
            try
            {
                // A zero or negative price gives totals of 0. A negative quantity is allowed and
                // gives negative totals.
                if (_quantity != new decimal(00, 00, 00, false, 2) && _priceVAL > new decimal(00, 00, 00, false, 2) && _priceRV > new decimal(00, 00, 00, false, 2))
                {
                    // The quantity multiplies both prices, unrounded until after the discount.
                    _calcMoms = _quantity * _priceVAL;
                    _calcRV = _quantity * _priceRV;
                    if (_discountProcent != new decimal(00, 00, 00, false, 2))
                    {
                        // Example: 3 × 20.00 = 60.00, and a 10 % discount gives 54.00.
                        decimal _discTemp = _calcMoms / 100 * _discountProcent;
                        _calcMoms = _calcMoms - _discTemp;
                        decimal _discTemp2 = _calcRV / 100 * _discountProcent;
                        _calcRV = _calcRV - _discTemp2;

                    }
                    // Rounded half away from zero to 2 decimals only at the end, so the discount
                    // works on the full-precision product.
                    _calcMoms = Math.Round(_calcMoms, 2, MidpointRounding.AwayFromZero);
                    _calcRV = Math.Round(_calcRV, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // The zero path still writes 0 to both ref totals below.
                    _calcMoms = new decimal(00, 00, 00, false, 2);
                    _calcRV = new decimal(00, 00, 00, false, 2);
                }
                // Both ref totals are always overwritten unless an exception occurs first.
                _totalVAL = _calcMoms;
                _totalRV = _calcRV;

            }
            catch (Exception _ex)
            {
                // After a failure the ref totals keep their incoming values.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcTotalLine (decimal)", _ex,"");
            }
        }
        #endregion "public static void CalcTotalLine(decimal _quantity, decimal _priceVAL, decimal _priceRV, decimal _discountProcent, ref decimal _totalVAL, ref decimal _totalRV)"

        #region "public static void CalcTotalLine_excise_tax(decimal _quantity, decimal _excise_tax_RV, decimal _kurs, string _valuta, ref decimal _excise_tax_VAL, ref decimal _total_excise_tax_VAL, ref decimal _total_excise_tax_RV)"
        /// <summary>
        /// Beregner totale afgiftsbeløb af en varelinie
        /// </summary>
        /// <param name="_quantity"></param>
        /// <param name="_excise_tax_RV"></param>
        /// <param name="_kurs"></param>
        /// <param name="_valuta"></param>
        /// <param name="_excise_tax_VAL"></param>
        /// <param name="_total_excise_tax_VAL"></param>
        /// <param name="_total_excise_tax_RV"></param>
        public static void CalcTotalLine_excise_tax(decimal _quantity, decimal _excise_tax_RV, decimal _kurs, string _valuta,
            ref decimal _excise_tax_VAL, ref decimal _total_excise_tax_VAL, ref decimal _total_excise_tax_RV)
        {
            // Working totals for the currency and standard-currency sides.
            decimal _calcMoms = new decimal(00, 00, 00, false, 2);
            decimal _calcRV = new decimal(00, 00, 00, false, 2);

            // The per-unit amount in the line currency starts as the standard-currency amount, so
            // on the zero path it equals _excise_tax_RV.
            _excise_tax_VAL = _excise_tax_RV;

            try
            {
                // A zero quantity or a non-positive excise amount gives totals of 0.
                if (_quantity != new decimal(00, 00, 00, false, 2) && _excise_tax_RV > new decimal(00, 00, 00, false, 2))
                {

                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        // _kurs is a rate per 100 here. Example: 7.45 per unit at kurs 745.00
                        // gives 1.00. A kurs of 0 throws and is logged, and the totals stay as
                        // passed in.
                        _excise_tax_VAL = Math.Round(_excise_tax_RV / (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                    }
                    else if (_valuta == GlobalVar.ActiveStdValuta)
                    {
                        _excise_tax_VAL = _excise_tax_RV;
                    }
                    

                    // Example: 4 units at 1.00 give 4.00 in the currency and, at 7.45, 29.80 in
                    // the standard currency.
                    _calcMoms = _quantity * _excise_tax_VAL;
                    _calcRV = _quantity * _excise_tax_RV;
                    // Rounded half away from zero to 2 decimals after the multiplication.
                    _calcMoms = Math.Round(_calcMoms, 2, MidpointRounding.AwayFromZero);
                    _calcRV = Math.Round(_calcRV, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _calcMoms = new decimal(00, 00, 00, false, 2);
                    _calcRV = new decimal(00, 00, 00, false, 2);
                }
                // Both totals are always replaced unless an exception came first.
                _total_excise_tax_VAL = _calcMoms;
                _total_excise_tax_RV = _calcRV;

            }
            catch (Exception _ex)
            {
                // The error is logged; the per-unit currency amount may already have been changed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcTotalLine_excise_tax (decimal)", _ex, "");
            }
        }
        #endregion "public static void CalcTotalLine_excise_tax(decimal _quantity, decimal _excise_tax_RV, decimal _kurs, string _valuta, ref decimal _excise_tax_VAL, ref decimal _total_excise_tax_VAL, ref decimal _total_excise_tax_RV)"

        /// <summary>
        /// As CalcVatAmountSalesItem; _vatFactor is what the amount without VAT is multiplied by
        /// to give the amount with VAT (1 when the line bears no VAT).
        /// </summary>
        public static void CalcVatAmountSalesItem(decimal _totalVAL, decimal _totalRV, decimal _totalVAL_excise, decimal _totalRV_excise, int _itemVatCode, decimal _vatProcent,
            out decimal _vatFactor, out decimal _vatAmountVAL, out decimal _vatAmountRV, out decimal _vatAmountVAL_W_excise, out decimal _vatAmountRV_W_excise)
        {
            // The out values must be set before they can be passed by ref to the other overload.
            _vatAmountVAL = 0.00m; _vatAmountRV = 0.00m; _vatAmountVAL_W_excise = 0.00m; _vatAmountRV_W_excise = 0.00m;
            // The ref overload computes all four VAT amounts.
            CalcVatAmountSalesItem(_totalVAL, _totalRV, _totalVAL_excise, _totalRV_excise, _itemVatCode, _vatProcent, ref _vatAmountVAL, ref _vatAmountRV, ref _vatAmountVAL_W_excise, ref _vatAmountRV_W_excise);
            // Example: code 1 and 25 % give 1.25; code 2, a negative code, or 0 % give 1.
            _vatFactor = (_itemVatCode == 0 || _itemVatCode == 1) && _vatProcent > 0.00m ? 1 + _vatProcent / 100 : 1;
        }

        #region "public static void CalcVatAmountSalesItem(decimal _totalVAL, decimal _totalRV, decimal _totalVAL_excise, decimal _totalRV_excise, int _itemVatCode, decimal _vatProcent, ref decimal _vatAmountVAL, ref decimal _vatAmountRV, ref decimal _vatAmountVAL_W_excise, ref decimal _vatAmountRV_W_excise)"
        /// <summary>
        /// Udregner moms for varelinie
        /// </summary>
        /// <param name="_totalVAL"></param>
        /// <param name="_totalRV"></param>
        /// <param name="_itemVatCode"></param>
        /// <param name="_vatProcent"></param>
        /// <param name="_vatAmountVAL"></param>
        /// <param name="_vatAmountRV"></param>
        public static void CalcVatAmountSalesItem(decimal _totalVAL, decimal _totalRV, decimal _totalVAL_excise, decimal _totalRV_excise, int _itemVatCode, decimal _vatProcent,
            ref decimal _vatAmountVAL, ref decimal _vatAmountRV, 
            ref decimal _vatAmountVAL_W_excise, ref decimal _vatAmountRV_W_excise)
        {
            // Working values, copied to the ref results at the end.
            decimal _vatAmount_VAL = new decimal(00, 00, 00, false, 2);
            decimal _vatAmount_RV = new decimal(00, 00, 00, false, 2);
            decimal _vatAmount_VAL_W_excise = new decimal(00, 00, 00, false, 2);
            decimal _vatAmount_RV_W_excise = new decimal(00, 00, 00, false, 2);
            try
            {
                // VAT is computed only for a positive percent, a code of 0 or more and non-zero
                // totals in both currencies; otherwise all four results are 0. A negative total is
                // allowed and gives negative VAT.
                if (_vatProcent > new decimal(00, 00, 00, false, 2) && _itemVatCode >= 0 && _totalVAL != new decimal(00, 00, 00, false, 2) && _totalRV != new decimal(00, 00, 00, false, 2))
                {
                    // Codes 0 and 1 compute the same way: amount × percent / 100, rounded half
                    // away from zero. Example: 100.00 at 25 % gives 25.00, and with 8.00 excise
                    // the excise-inclusive VAT is 27.00.
                    if (_itemVatCode == 0)
                    {
                        decimal _VatAmountVALTemp = Math.Round(_totalVAL * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRVTemp = Math.Round(_totalRV * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        // The excise amount joins the base before VAT, so the excise itself is
                        // taxed.
                        decimal _VatAmountVAL_W_excise = Math.Round((_totalVAL + _totalVAL_excise) * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRV_W_excise = Math.Round((_totalRV + _totalRV_excise) * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        _vatAmount_VAL = _VatAmountVALTemp;
                        _vatAmount_RV = _VatAmountRVTemp;

                        _vatAmount_VAL_W_excise = _VatAmountVAL_W_excise;
                        _vatAmount_RV_W_excise = _VatAmountRV_W_excise;

                        

                    }
                    else if (_itemVatCode == 1)
                    {
                        // Code 1 repeats the code 0 formula line by line.
                        decimal _VatAmountVALTemp = Math.Round(_totalVAL * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRVTemp = Math.Round(_totalRV * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        decimal _VatAmountVAL_W_excise = Math.Round((_totalVAL + _totalVAL_excise) * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRV_W_excise = Math.Round((_totalRV + _totalRV_excise) * _vatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        _vatAmount_VAL = _VatAmountVALTemp;
                        _vatAmount_RV = _VatAmountRVTemp;

                        _vatAmount_VAL_W_excise = _VatAmountVAL_W_excise;
                        _vatAmount_RV_W_excise = _VatAmountRV_W_excise;
                    }
                    else if (_itemVatCode == 2)
                    {
                        // Code 2 clears only the plain VAT amounts. The excise-inclusive amounts
                        // keep their zero start values.
                        _vatAmount_VAL = new decimal(00, 00, 00, false, 2);
                        _vatAmount_RV = new decimal(00, 00, 00, false, 2);
                    }

                }
                else
                {
                    // A code above 2 matches none of the branches and also ends with all four at
                    // 0.
                    _vatAmount_VAL = new decimal(00, 00, 00, false, 2);
                    _vatAmount_RV = new decimal(00, 00, 00, false, 2);
                    _vatAmount_VAL_W_excise = new decimal(00, 00, 00, false, 2);
                    _vatAmount_RV_W_excise = new decimal(00, 00, 00, false, 2);
                }
                // The ref results are replaced only after all values are computed.
                _vatAmountVAL = _vatAmount_VAL;
                _vatAmountRV = _vatAmount_RV;

                //
                _vatAmountVAL_W_excise = _vatAmount_VAL_W_excise;
                _vatAmountRV_W_excise = _vatAmount_RV_W_excise;
            }
            catch (Exception _ex)
            {
                // After a failure the ref results keep their incoming values.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcVatAmountSales (decimal)", _ex, "");
            }
        }
        #endregion "public static void CalcVatAmountSalesItem(decimal _totalVAL, decimal _totalRV, decimal _totalVAL_excise, decimal _totalRV_excise, int _itemVatCode, decimal _vatProcent, ref decimal _vatAmountVAL, ref decimal _vatAmountRV, ref decimal _vatAmountVAL_W_excise, ref decimal _vatAmountRV_W_excise)"

        #region "public static void CalcVatAmountFromGross(decimal _GrossVAL, decimal _GrossRV, decimal _GrossVAL_excise, decimal _GrossRV_excise, int _TaxCode, ref decimal _VatProcent, ref decimal _VatAmountVAL, ref decimal _VatAmountRV, ref decimal _VatAmountVAL_W_excise, ref decimal _VatAmountRV_W_excise, ref decimal _NetVAL, ref decimal _NetRV, ref decimal _NetVAL_excise, ref decimal _NetRV_excise, ref tax_code_data tax_code_item)"

        /// <summary>
        /// Udregner moms for varelinie ud fra bruttobeløb
        /// </summary>
        /// <param name="_GrossVAL"></param>
        /// <param name="_GrossRV"></param>
        /// <param name="_TaxCode"></param>
        /// <param name="_VatProcent"></param>
        /// <param name="_VatAmountVAL"></param>
        /// <param name="_VatAmountRV"></param>
        public static void CalcVatAmountFromGross(
            decimal _GrossVAL, decimal _GrossRV, decimal _GrossVAL_excise, decimal _GrossRV_excise,
            int _TaxCode, ref decimal _VatProcent,
            ref decimal _VatAmountVAL, ref decimal _VatAmountRV, 
            ref decimal _VatAmountVAL_W_excise, ref decimal _VatAmountRV_W_excise,
            ref decimal _NetVAL, ref decimal _NetRV,
            ref decimal _NetVAL_excise, ref decimal _NetRV_excise, 
            ref tax_code_class.tax_code_data tax_code_item)
        {
            // Først findes tax_code_data
            if (tax_code_item == null || tax_code_item.Company == 0)
                tax_code_item = GetTaxCodeData(_TaxCode, true, true);

            // The percent comes from the tax code when one is found. TryParse through text sets
            // _VatProcent to 0 if the rate does not parse. A null item, or one with Company 0, is
            // first fetched again with fallback and a reload, so each such call reads the tax
            // codes from the database.
            if (tax_code_item != null)
                decimal.TryParse(Convert.ToString(tax_code_item.vat_rate), out _VatProcent);

            // Net = gross / (1 + percent / 100). Example: 125.00 at 25 % gives 100.00. This is not
            // rounded, and it runs before the try, so a null tax code with an unchanged percent
            // still divides.
            _NetVAL = (_GrossVAL / ((decimal)1 + (_VatProcent / 100)));
            // Example: gross 125.00 at 25 % gives net 100.00.
            _NetRV = (_GrossRV / ((decimal)1 + (_VatProcent / 100)));
            _NetVAL_excise = (_GrossVAL_excise / ((decimal)1 + (_VatProcent / 100)));
            _NetRV_excise = (_GrossRV_excise / ((decimal)1 + (_VatProcent / 100)));

            

            // Only the VAT amounts are guarded; the net values above are already set.
            try
            {
                // vat_type decides here, not _TaxCode. A vat_type other than 0, 1 or 2 matches no
                // branch, and the VAT ref values keep what the caller passed in.
                if (_VatProcent > new decimal(00, 00, 00, false, 2) && tax_code_item != null && _NetVAL != new decimal(00, 00, 00, false, 2) && _NetRV != new decimal(00, 00, 00, false, 2))
                {
                    // vat_type 0 means no VAT. Types 1 and 2 compute VAT from the net amounts
                    // found above.
                    if (tax_code_item.vat_type == 0)
                    {
                        // All four VAT amounts are cleared for vat_type 0.
                        _VatAmountVAL = new decimal(00, 00, 00, false, 2);
                        _VatAmountRV = new decimal(00, 00, 00, false, 2);

                        _VatAmountVAL_W_excise = new decimal(00, 00, 00, false, 2);
                        _VatAmountRV_W_excise = new decimal(00, 00, 00, false, 2);
                    }
                    else if (tax_code_item.vat_type == 1 || tax_code_item.vat_type == 2)
                    {
                        // Example: net 100.00 at 25 % gives VAT 25.00.
                        _VatAmountVAL = Math.Round(_NetVAL * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        _VatAmountRV = Math.Round(_NetRV * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        // The net excise amounts are added before VAT, so VAT also falls on the
                        // excise.
                        _VatAmountVAL_W_excise = Math.Round((_NetVAL + _NetVAL_excise) * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        _VatAmountRV_W_excise = Math.Round((_NetRV + _NetRV_excise) * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                    }                
                }
                else
                {
                    // A zero percent, a missing tax code or a zero net amount clears all four VAT
                    // results.
                    _VatAmountVAL = new decimal(00, 00, 00, false, 2);
                    _VatAmountRV = new decimal(00, 00, 00, false, 2);

                    _VatAmountVAL_W_excise = new decimal(00, 00, 00, false, 2);
                    _VatAmountRV_W_excise = new decimal(00, 00, 00, false, 2);                    
                }

            }
            catch (Exception _ex)
            {
                // A failure is logged; the net amounts are already set by then.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcVatAmountFromGross (decimal)", _ex, "");
            }
            

        }
        #endregion "public static void CalcVatAmountFromGross(decimal _GrossVAL, decimal _GrossRV, decimal _GrossVAL_excise, decimal _GrossRV_excise, int _TaxCode, ref decimal _VatProcent, ref decimal _VatAmountVAL, ref decimal _VatAmountRV, ref decimal _VatAmountVAL_W_excise, ref decimal _VatAmountRV_W_excise, ref decimal _NetVAL, ref decimal _NetRV, ref decimal _NetVAL_excise, ref decimal _NetRV_excise, ref tax_code_data tax_code_item)"

        #region "public static void CalcVatAmountFromNetto_NOT_TESTED(decimal _NetVAL, decimal _NetRV, decimal _NetVAL_excise, decimal _NetRV_excise, int _VatCode, decimal _VatProcent, ref decimal _VatAmountVAL, ref decimal _VatAmountRV, ref decimal _VatAmountVAL_W_excise, ref decimal _VatAmountRV_W_excise)"
        /// <summary>
        /// Same VAT rules as CalcVatAmountSalesItem, applied to net amounts.
        /// </summary>
        public static void CalcVatAmountFromNetto_NOT_TESTED(
            decimal _NetVAL, decimal _NetRV, 
            decimal _NetVAL_excise, decimal _NetRV_excise,
            int _VatCode, decimal _VatProcent,
            ref decimal _VatAmountVAL, ref decimal _VatAmountRV,
            ref decimal _VatAmountVAL_W_excise, ref decimal _VatAmountRV_W_excise)
        {
            // Working values, copied to the ref results only when all are computed.
            decimal _VatAmountVAL_internal = new decimal(00, 00, 00, false, 2);
            decimal _VatAmountRV_internal = new decimal(00, 00, 00, false, 2);
            decimal _VatAmountVAL_W_excise_internal = new decimal(00, 00, 00, false, 2);
            decimal _VatAmountRV_W_excise_internal = new decimal(00, 00, 00, false, 2);
            try
            {
                // A positive percent, a non-negative code and non-zero nets on both sides are
                // required.
                if (_VatProcent > new decimal(00, 00, 00, false, 2) && _VatCode >= 0 && _NetVAL != new decimal(00, 00, 00, false, 2) && _NetRV != new decimal(00, 00, 00, false, 2))
                {
                    // Codes 0 and 1 add VAT on top of the net amounts. Example: 80.00 at 25 %
                    // gives 20.00.
                    if (_VatCode == 0)
                    {
                        decimal _VatAmountVALTemp = Math.Round(_NetVAL * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRVTemp = Math.Round(_NetRV * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        decimal _VatAmountVAL_W_exciseTemp = Math.Round((_NetVAL + _NetVAL_excise) * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRV_W_exciseTemp = Math.Round((_NetRV + _NetRV_excise) * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        _VatAmountVAL_internal = _VatAmountVALTemp;
                        _VatAmountRV_internal = _VatAmountRVTemp;

                        _VatAmountVAL_W_excise_internal = _VatAmountVAL_W_exciseTemp;
                        _VatAmountRV_W_excise_internal = _VatAmountRV_W_exciseTemp;

                    }
                    else if (_VatCode == 1)
                    {
                        decimal _VatAmountVALTemp = Math.Round(_NetVAL * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRVTemp = Math.Round(_NetRV * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        decimal _VatAmountVAL_W_exciseTemp = Math.Round((_NetVAL + _NetVAL_excise) * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);
                        decimal _VatAmountRV_W_exciseTemp = Math.Round((_NetRV + _NetRV_excise) * _VatProcent / 100, 2, MidpointRounding.AwayFromZero);

                        _VatAmountVAL_internal = _VatAmountVALTemp;
                        _VatAmountRV_internal = _VatAmountRVTemp;

                        _VatAmountVAL_W_excise_internal = _VatAmountVAL_W_exciseTemp;
                        _VatAmountRV_W_excise_internal = _VatAmountRV_W_exciseTemp;
                    }
                    else if (_VatCode == 2)
                    {
                        // Code 2 clears only the plain VAT amounts; the excise-inclusive ones keep
                        // their zero start values.
                        _VatAmountVAL_internal = new decimal(00, 00, 00, false, 2);
                        _VatAmountRV_internal = new decimal(00, 00, 00, false, 2);
                    }
                }
                else
                {
                    // All four results are 0 on the rejected path.
                    _VatAmountVAL_internal = new decimal(00, 00, 00, false, 2);
                    _VatAmountRV_internal = new decimal(00, 00, 00, false, 2);

                    _VatAmountVAL_W_excise_internal = new decimal(00, 00, 00, false, 2);
                    _VatAmountRV_W_excise_internal = new decimal(00, 00, 00, false, 2);
                }
                // Codes above 2 reach this point with all four at their zero start values.
                _VatAmountVAL = _VatAmountVAL_internal;
                _VatAmountRV = _VatAmountRV_internal;
                _VatAmountVAL_W_excise = _VatAmountVAL_W_excise_internal;
                _VatAmountRV_W_excise = _VatAmountRV_W_excise_internal;
            }
            catch (Exception _ex)
            {
                // The log label says CalcVatAmountFromNetto.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcVatAmountFromNetto (decimal)", _ex, "");
            }

        }
        #endregion "public static void CalcVatAmountFromNetto_NOT_TESTED(decimal _NetVAL, decimal _NetRV, decimal _NetVAL_excise, decimal _NetRV_excise, int _VatCode, decimal _VatProcent, ref decimal _VatAmountVAL, ref decimal _VatAmountRV, ref decimal _VatAmountVAL_W_excise, ref decimal _VatAmountRV_W_excise)"

        #region "public static tax_code_data GetTaxCodeData(int _TaxCode, bool GetDefaultFallback, bool reload_tax_code_list)"
        /// <summary>
        /// Finder momskoden for det aktive regnskab, evt. med standardmomskoden som fallback
        /// </summary>
        /// <param name="_TaxCode"></param>
        /// <param name="GetDefaultFallback"></param>
        /// <param name="reload_tax_code_list"></param>
        /// <returns></returns>
        public static tax_code_class.tax_code_data GetTaxCodeData(int _TaxCode, bool GetDefaultFallback, bool reload_tax_code_list)
        {
            
            // reload_tax_code_list is needed when time have passed at this module.
            if (GlobalVar.tax_code_list == null | reload_tax_code_list == true)
            {
                // The connection is opened only for a reload and disposed right after.
                using (Landaro.DAL.db_conn connection = new db_conn("GlobalFunctionsFunc - CalcVatAmountFromGross"))
                {
                    DataTable _dtMoms = new DataTable();
                    // Every tax code is read; the filter by company happens in memory below.
                    _dtMoms = db_tax_code_func.get_all_tax_code(connection.da);
                    // The cache is replaced by an empty list before filling, so an empty tax-code
                    // table leaves an empty list instead of null.
                    GlobalVar.tax_code_list = new List<tax_code_class.tax_code_data>();
                    // The converter builds the list from the table. The cached list is shared by
                    // every later call through GlobalVar.
                    if (_dtMoms.Rows.Count > 0)
                        GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(_dtMoms);
                }
            }

            // The new instance is overwritten by the query, so null comes back when nothing
            // matches and no fallback is asked for.
            tax_code_class.tax_code_data _tax_code_data_item = new tax_code_class.tax_code_data();
            // Matches the active company and the code id. With no match and no fallback the result
            // is null.
            _tax_code_data_item = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.id == _TaxCode).FirstOrDefault();
            // If _TaxCode is not found; because is blank or wrong code? Get default Tax code.
            if (_tax_code_data_item == null && GetDefaultFallback)
            {
                // Again the new instance is replaced by the query result at once.
                _tax_code_data_item = new tax_code_class.tax_code_data();
                // The fallback is finance_settings.default_sales_vat within the active company;
                // the result is null if that code is missing too.
                _tax_code_data_item = GlobalVar.tax_code_list.Where(x => x.Company == GlobalVar.ActiveId && x.id == Landaro.Parameters.finance_settings.default_sales_vat).FirstOrDefault();
            }



            // Callers such as CalcVatAmountFromGross test for null before using the item.
            return _tax_code_data_item;
        }
        #endregion "public static tax_code_data GetTaxCodeData(int _TaxCode, bool GetDefaultFallback, bool reload_tax_code_list)"

        /// <summary>
        /// Finder momskoden (tax_code) for det aktive regnskab, evt. med standardmomskoden som fallback
        /// </summary>
        public static Landaro.Utilities.EF.tax_code GetTaxCodeData(int _TaxCode, bool GetDefaultFallback)
        {
            // Reads InMemoryLists.VatCodes rather than the GlobalVar cache, and there is no reload
            // flag in this overload.
            Landaro.Utilities.EF.tax_code _tax_code = InMemoryLists.VatCodes().Where(x => x.Company == GlobalVar.ActiveId && x.id == _TaxCode).FirstOrDefault();
            // Falls back to the default sales VAT code of the active company when asked to.
            if (_tax_code == null && GetDefaultFallback)
                _tax_code = InMemoryLists.VatCodes().Where(x => x.Company == GlobalVar.ActiveId && x.id == Landaro.Parameters.finance_settings.default_sales_vat).FirstOrDefault();
            return _tax_code;
        }

        #region "public static void CalcVatAmountSalesAccount_(decimal _totalVAL, decimal _totalRV, int _itemVatCode, decimal _vatProcent, ref decimal _vatAmountVAL, ref decimal _vatAmountRV)"
        /// <summary>
        /// Udregner moms for finansposteing
        /// </summary>
        /// <param name="_totalVAL"></param>
        /// <param name="_totalRV"></param>
        /// <param name="_itemVatCode"></param>
        /// <param name="_vatProcent"></param>
        /// <param name="_vatAmountVAL"></param>
        /// <param name="_vatAmountRV"></param>
        public static void CalcVatAmountSalesAccount_(decimal _totalVAL, decimal _totalRV, int _itemVatCode, decimal _vatProcent, ref decimal _vatAmountVAL, ref decimal _vatAmountRV)
        {
            // Working values for the two currencies.
            decimal _vatAmountVAL_internal = new decimal(00, 00, 00, false, 2);
            decimal _vatAmountRV_internal = new decimal(00, 00, 00, false, 2);
            try
            {
                // A positive percent, a non-negative code and non-zero totals in both currencies
                // are needed.
                if (_vatProcent > new decimal(00, 00, 00, false, 2) && _itemVatCode >= 0 && _totalVAL != new decimal(00, 00, 00, false, 2) && _totalRV != new decimal(00, 00, 00, false, 2))
                {
                    if (_itemVatCode == 0)
                    {
                        // Code 0 adds VAT on top of the total.
                        decimal _VatAmountVALTemp = (_totalVAL * _vatProcent / 100);
                        decimal _VatAmountRVTemp = (_totalRV * _vatProcent / 100);

                        _vatAmountVAL_internal = Math.Round(_VatAmountVALTemp, 2, MidpointRounding.AwayFromZero);
                        _vatAmountRV_internal = Math.Round(_VatAmountRVTemp, 2, MidpointRounding.AwayFromZero);
                    }
                    else if (_itemVatCode == 1)
                    {
                        // Code 1 treats the total as VAT-inclusive and extracts the VAT part.
                        // Example: 125.00 at 25 % gives 125.00 − 100.00 = 25.00, whereas code 0 on
                        // 125.00 would give 31.25.
                        decimal _VatAmountVALTemp = _totalVAL - _totalVAL / ((decimal)1 + _vatProcent / 100);
                        decimal _VatAmountRVTemp = _totalRV - _totalRV / ((decimal)1 + _vatProcent / 100);

                        _vatAmountVAL_internal = Math.Round(_VatAmountVALTemp, 2, MidpointRounding.AwayFromZero);
                        _vatAmountRV_internal = Math.Round(_VatAmountRVTemp, 2, MidpointRounding.AwayFromZero);
                    }
                    else if (_itemVatCode == 2)
                    {
                        // Code 2 gives no VAT; codes above 2 also leave 0.
                        _vatAmountVAL_internal = new decimal(00, 00, 00, false, 2);
                        _vatAmountRV_internal = new decimal(00, 00, 00, false, 2);
                    }

                }
                else
                {
                    // The rejected path writes 0 to both ref results.
                    _vatAmountVAL_internal = new decimal(00, 00, 00, false, 2);
                    _vatAmountRV_internal = new decimal(00, 00, 00, false, 2);
                }
                // The ref results are written only here, after the branches.
                _vatAmountVAL = _vatAmountVAL_internal;
                _vatAmountRV = _vatAmountRV_internal;
            }
            catch (Exception _ex)
            {
                // The log label says CalcVatAmountSales, shared with CalcVatAmountSalesItem.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs CalcVatAmountSales (decimal)", _ex,"");
            }
        }
        #endregion "public static void CalcVatAmountSalesAccount_(decimal _totalVAL, decimal _totalRV, int _itemVatCode, decimal _vatProcent, ref decimal _vatAmountVAL, ref decimal _vatAmountRV)"

        #region "public static void GetAccountingSales(int _itemGroup, int _customerGroup, string _failAccount, ref string _salesAccount, ref string _spendingAccount, ref string _valueAccount)"
        /// <summary>
        /// Returnerer salgskontering ud fra varegruppe og debitorgruppe
        /// </summary>
        /// <param name="_itemGroup"></param>
        /// <param name="_customerGroup"></param>
        /// <param name="_failAccount"></param>
        /// <param name="_salesAccount"></param>
        /// <param name="_spendingAccount"></param>
        /// <param name="_valueAccount"></param>
        public static void GetAccountingSales(int _itemGroup, int _customerGroup, string _failAccount, ref string _salesAccount, ref string _spendingAccount, ref string _valueAccount)
        {
            // The outputs are cleared first. If the query itself throws, they stay empty rather
            // than taking _failAccount, and the error is logged.
            _salesAccount = "";
            _spendingAccount = "";
            _valueAccount = "";
            try
            {
                // The accounting row is found by item group and customer group.
                DataTable _dtSalesAccounting = Landaro.DAL.DBSalgskonteringFunc.GetSalgskonteringskonti(_itemGroup, _customerGroup);
                try
                {
                    // No row means all three accounts become _failAccount.
                    if (_dtSalesAccounting.Rows.Count > 0)
                    {
                        // Only the first row is used. Each empty account falls back to
                        // _failAccount on its own.
                        _salesAccount = _dtSalesAccounting.Rows[0]["VareSalgFinansNr"].ToString();
                        _spendingAccount = _dtSalesAccounting.Rows[0]["VareForbrugFinansNr"].ToString();
                        _valueAccount = _dtSalesAccounting.Rows[0]["LagerFinansNr"].ToString();
                        // Kontroller
                        if (_salesAccount == "") _salesAccount = _failAccount;
                        if (_spendingAccount == "") _spendingAccount = _failAccount;
                        if (_valueAccount == "") _valueAccount = _failAccount;
                    }
                    else
                    {
                        // With no row, all three accounts get the fallback.
                        _salesAccount = _failAccount;
                        _spendingAccount = _failAccount;
                        _valueAccount = _failAccount;
                    }
                }
                catch
                {
                    // A read error on the row, such as a missing column, also gives the fallback
                    // for all three.
                    _salesAccount = _failAccount;
                    _spendingAccount = _failAccount;
                    _valueAccount = _failAccount;
                }
            }
            catch (Exception _ex)
            {
                // Only a failure of the query lands here, and it leaves the accounts empty.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs GetAccountingSales", _ex,"");
            }
        }
        #endregion "public static void GetAccountingSales(int _itemGroup, int _customerGroup, string _failAccount, ref string _salesAccount, ref string _spendingAccount, ref string _valueAccount)"

        #region "public static void GetAccountingSales(int _itemGroup, int _customerGroup, string _failAccount, ref string _salesAccount, ref string _spendingAccount, ref string _valueAccount, SqlDataAdapter da)"
        /// <summary>
        /// Returnerer salgskontering ud fra varegruppe og debitorgruppe
        /// </summary>
        /// <param name="_itemGroup"></param>
        /// <param name="_customerGroup"></param>
        /// <param name="_failAccount"></param>
        /// <param name="_salesAccount"></param>
        /// <param name="_spendingAccount"></param>
        /// <param name="_valueAccount"></param>
        public static void GetAccountingSales(int _itemGroup, int _customerGroup, string _failAccount, ref string _salesAccount, ref string _spendingAccount, ref string _valueAccount, SqlDataAdapter da)
        {
            // Same as the overload above, but the query runs through the caller's adapter.
            _salesAccount = "";
            _spendingAccount = "";
            _valueAccount = "";
            try
            {
                DataTable _dtSalesAccounting = new DataTable();
                // The accounting row comes from db_accounting_func instead of
                // DBSalgskonteringFunc.
                _dtSalesAccounting = db_accounting_func.get_sales_accounting(_itemGroup, _customerGroup, da);
                try
                {
                    // The fallback rules below match the overload above.
                    if (_dtSalesAccounting.Rows.Count > 0)
                    {
                        _salesAccount = _dtSalesAccounting.Rows[0]["VareSalgFinansNr"].ToString();
                        _spendingAccount = _dtSalesAccounting.Rows[0]["VareForbrugFinansNr"].ToString();
                        _valueAccount = _dtSalesAccounting.Rows[0]["LagerFinansNr"].ToString();
                        // Kontroller
                        if (_salesAccount == "") _salesAccount = _failAccount;
                        if (_spendingAccount == "") _spendingAccount = _failAccount;
                        if (_valueAccount == "") _valueAccount = _failAccount;
                    }
                    else
                    {
                        _salesAccount = _failAccount;
                        _spendingAccount = _failAccount;
                        _valueAccount = _failAccount;
                    }
                }
                catch
                {
                    // A failure while reading the row gives the fallback for all three accounts.
                    _salesAccount = _failAccount;
                    _spendingAccount = _failAccount;
                    _valueAccount = _failAccount;
                }
            }
            catch (Exception _ex)
            {
                // A query failure leaves all three empty and is logged.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFunctionsFunc.cs GetAccountingSales(da)", _ex,"");
            }
        }
        #endregion "public static void GetAccountingSales(int _itemGroup, int _customerGroup, string _failAccount, ref string _salesAccount, ref string _spendingAccount, ref string _valueAccount, SqlDataAdapter da)"

        #region "public static DataTable GetNumberSeries()"
        /// <summary>
        /// Returns an empty table without columns if the inner call throws.
        /// </summary>
        public static DataTable GetNumberSeries()
        {
            DataTable dt = new DataTable();
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // Whatever GlobalFunctions returns is passed straight back.
                    dt = gf.GetNumberSeries();

                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return dt;

        }
        #endregion "public static DataTable GetNumberSeries()"

        #region "public static int GetUsersId(string loginname)"
        /// <summary>
        /// Returns 0 when the inner call throws, the same value as a user without an id.
        /// </summary>
        public static int GetUsersId(string loginname)
        {
            int _usersId = 0;
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The login name is forwarded as given.
                    _usersId = gf.GetUsersId(loginname);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return _usersId;
        }
        #endregion "public static int GetUsersId(string loginname)"

        #region "public static bool get_show_user_info_at_start(int _current_user_id)"
        /// <summary>
        /// Get if user will see his information at start of the program
        /// </summary>
        /// <param name="_current_user_id"></param>
        /// <returns></returns>
        public static bool get_show_user_info_at_start(int _current_user_id)
        {
            // False is both the "do not show" answer and the failure answer.
            bool _bl_show_or_not = false;
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The user id is forwarded as given.
                    _bl_show_or_not = gf.get_show_user_info_at_start(_current_user_id);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return _bl_show_or_not;
        }
        #endregion "public static bool get_show_user_info_at_start(int _current_user_id)"

        #region "public static int GetMedarbejderId()"
        /// <summary>
        /// Returns 0 when the inner call fails.
        /// </summary>
        public static int GetMedarbejderId()
        {
            int _medario = 0;
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The inner method is called GetMearbejderId.
                    _medario = gf.GetMearbejderId();
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return _medario;
        }
        #endregion "public static int GetMedarbejderId()"

        /// <summary>
        /// Id of the employee in the active company that the user is linked to, 0 when none.
        /// </summary>
        public static int GetMedarbejderId(int user_id)
        {
            // Opens an EF context with the connection string from EF_Tools.ChangeConnStr and
            // disposes it on return. There is no try, so errors reach the caller.
            using (var data = new Landaro.Utilities.EF.LandaroGeneralDataEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                // FirstOrDefault takes the first match if the user is linked to several employees.
                var m = data.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.user_id == user_id).FirstOrDefault();
                // 0 stands for "no employee".
                return m == null ? 0 : m.Id;
            }
        }

        /// <summary>
        /// The city of a postal code (ZIP), "" when the code is unknown.
        /// </summary>
        public static string GetCityByZipCode(string zip_code)
        {
            // The command text is fixed and the code travels as a parameter.
            using (db_conn conn = new db_conn())
            using (SqlCommand cmd = new SqlCommand("SELECT [By] FROM ZIP WHERE PostNr = @PostNr", conn.cn))
            {
                // A null code becomes "", which then matches only a row with an empty PostNr.
                cmd.Parameters.AddWithValue("@PostNr", zip_code ?? "");
                // db_conn may hand over a connection that is already open, so it is opened only
                // when it is not.
                if (conn.cn.State != ConnectionState.Open) conn.cn.Open();
                // ExecuteScalar gives null for no row, and Convert.ToString turns null and DBNull
                // into "". Only the first column of the first row is read.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        #region "public static bool SetActiveCompany(string loginname)"
        /// <summary>
        /// False when the inner call fails, so a failure looks like an unknown login.
        /// </summary>
        public static bool SetActiveCompany(string loginname)
        {
            bool _isthere = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The login name is forwarded as given.
                    _isthere = gf.SetActiveCompany(loginname);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _isthere;
        }
        #endregion "public static bool SetActiveCompany(string loginname)"

        #region "public static bool SetUserOnline(string loginname)"
        /// <summary>
        /// Same failure rule as SetActiveCompany.
        /// </summary>
        public static bool SetUserOnline(string loginname)
        {
            bool _isthere = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The login name is forwarded as given.
                    _isthere = gf.SetUserOnline(loginname);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _isthere;
        }
        #endregion "public static bool SetUserOnline(string loginname)"

        #region "public static bool set_show_user_info_at_start(int _curent_user_id, bool _show_this)"
        /// <summary>
        /// Set if user will see his information at start of the program
        /// </summary>
        /// <param name="_curent_user_id"></param>
        /// <param name="_show_this"></param>
        /// <returns></returns>
        public static bool set_show_user_info_at_start(int _curent_user_id, bool _show_this)
        {
            // False when the inner call fails.
            bool _isthere = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The user id and the flag are forwarded as given.
                    _isthere = gf.set_show_user_info_at_start(_curent_user_id, _show_this);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _isthere;
        }
        #endregion "public static bool set_show_user_info_at_start(int _curent_user_id, bool _show_this)"
        
        #region "public static bool SetUserOffline(string loginname)"
        /// <summary>
        /// False when the inner call fails.
        /// </summary>
        public static bool SetUserOffline(string loginname)
        {
            bool _isthere = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The login name is forwarded as given.
                    _isthere = gf.SetUserOffline(loginname);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _isthere;
        }
        #endregion "public static bool SetUserOffline(string loginname)"

        #region "public static bool ErNummerSerieIBrug(string _modul, string type)"
        /// <summary>
        /// A failure answers false, the same as "not in use".
        /// </summary>
        public static bool ErNummerSerieIBrug(string _modul, string type)
        {
            bool _isthere = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The module and type texts are forwarded as given.
                    _isthere = gf.ErNummerSerieIBrug(_modul, type);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _isthere;
        }
        #endregion "public static bool ErNummerSerieIBrug(string _modul, string type)"

        #region "public static void HasAccess(int userid, string userrole, string accesslevel, ref bool access, ref bool create, ref bool change, ref bool delete)"
        /// <summary>
        /// The four flags are ref and keep the caller's values if the call throws, unless the inner
        /// call had already changed them.
        /// </summary>
        public static void HasAccess(int userid, string userrole, string accesslevel, ref bool access, ref bool create, ref bool change, ref bool delete)
        {
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // User id, role and access level are forwarded as given.
                    gf.HasAccess(userid, userrole, accesslevel, ref access, ref create, ref change, ref delete);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

        }
        #endregion "public static void HasAccess(int userid, string userrole, string accesslevel, ref bool access, ref bool create, ref bool change, ref bool delete)"

        #region "public static string get_zity_by_zip_code(string zip_code)"
        /// <summary>
        /// Kan ikke hente fra db da dette kan vaere efter delete.
        /// </summary>
        /// <param name="zip_code"></param>
        /// <returns></returns>
        public static string get_zity_by_zip_code(string zip_code)
        {
            // Starts empty, which is what the caller gets when the cached list is missing.
            string _return = "";

            // Reads only the cached GlobalVar.zip_code_list, never the database.
            if (GlobalVar.zip_code_list != null)
            {
                try
                {
                    // Find returns the first item with an equal PostNr, compared as exact strings.
                    // An unknown code returns the not-found message text rather than "".
                    zip_class zip_dr = GlobalVar.zip_code_list.Find(x => x.PostNr == zip_code);
                    if (zip_dr != null)
                        _return = zip_dr.By;
                    else
                        _return = "Postnr. findes ikke!";

                }
                catch (Exception _ex)
                {
                    string _test = _ex.Message;
                }
            }

            return _return;
        }
        #endregion "public static string get_zity_by_zip_code(string zip_code)"

        #region "public static string CalcCheckCiffer(string _input)"
        /// <summary>
        /// Returns "" when the inner call fails.
        /// </summary>
        public static string CalcCheckCiffer(string _input)
        {
            string _returnstring = "";
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The input is forwarded as given; GetPaymentMethodID applies this to the
                    // padded number string.
                    _returnstring = gf.CalcCheckCiffer(_input);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return _returnstring;
        }
        #endregion "public static string CalcCheckCiffer(string _input)"

        #region "public static string FillWithZeroLeft(string _inputString, int _toLenght)"
        /// <summary>
        /// PadLeft never shortens the string, so "12345" padded to 3 stays "12345". A null input
        /// throws.
        /// </summary>
        public static string FillWithZeroLeft(string _inputString, int _toLenght)
        {
            string _returnString = "";

            // Example: "42" padded to 6 gives "000042".
            _returnString = _inputString.PadLeft(_toLenght, '0');

            return _returnString;

        }
        #endregion "public static string FillWithZeroLeft(string _inputString, int _toLenght)"

        #region "public static string FillWithZeroRight(string _inputString, int _toLenght)"
        /// <summary>
        /// Like FillWithZeroLeft, but the zeros go on the right.
        /// </summary>
        public static string FillWithZeroRight(string _inputString, int _toLenght)
        {
            string _returnString = "";

            // Example: "12" padded to 5 gives "12000"; a longer input is returned as it is.
            _returnString = _inputString.PadRight(_toLenght, '0');

            return _returnString;
        }
        #endregion "public static string FillWithZeroRight(string _inputString, int _toLenght)"

        #region "public static void GetPaymentMethodValues(int _paymentMethodId, ref string _paytype, ref int _antalDebKonto, ref int _antalFaktura, ref int _antalMax, ref string _creditorNo)"
        /// <summary>
        /// The ref values keep the caller's values if the inner call throws first.
        /// </summary>
        public static void GetPaymentMethodValues(int _paymentMethodId, ref string _paytype, ref int _antalDebKonto, ref int _antalFaktura, ref int _antalMax, ref string _creditorNo)
        {
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The payment method id is forwarded with all five ref fields.
                    gf.GetPaymentMethodValues(_paymentMethodId, ref _paytype, ref _antalDebKonto, ref _antalFaktura, ref _antalMax, ref _creditorNo);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

        }
        #endregion "public static void GetPaymentMethodValues(int _paymentMethodId, ref string _paytype, ref int _antalDebKonto, ref int _antalFaktura, ref int _antalMax, ref string _creditorNo)"

        #region "public static DataTable get_all_indbetal_art(SqlDataAdapter da)"
        /// <summary>
        /// Returns an empty table without columns when the inner call fails.
        /// </summary>
        public static DataTable get_all_indbetal_art(SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The caller's adapter is passed on.
                    _dt = gf.get_all_indbetal_art(da);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _dt;
        }
        #endregion "public static DataTable get_all_indbetal_art(SqlDataAdapter da)"

        #region "public static DataTable get_dimensioner(SqlDataAdapter da)"
        /// <summary>
        /// Same fallback as get_all_indbetal_art.
        /// </summary>
        public static DataTable get_dimensioner(SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The caller's adapter is passed on.
                    _dt = gf.get_dimensioner(da);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _dt;
        }
        #endregion "public static DataTable get_dimensioner(SqlDataAdapter da)"

        #region "public static string GetPaymentMethodID(int _paymentMethodId, string _custNo, string _bilagNo)"
        /// <summary>
        /// Builds the payment line as paytype&lt;ID+creditor&lt;. The ID is the customer number and
        /// the document number, each zero-padded to its configured width, then passed through the
        /// check-digit routine and left-padded with spaces to 16. If the combined length exceeds
        /// the maximum, the customer number is dropped first. A customer number that is too long,
        /// or not numeric, is also dropped. An empty payment type gives an empty string.
        /// </summary>
        public static string GetPaymentMethodID(int _paymentMethodId, string _custNo, string _bilagNo)
        {
            // Stays "" for an empty payment type.
            string retId = "";
            string paytype = "";
            int antal_debcustkonto = 0;
            int antal_faktura = 0;
            int antal_max = 0;
            string cred_custNo = "";
            try
            {
                // Reads the type, the widths for the customer and document numbers, the maximum
                // combined length and the creditor number of the payment method.
                GetPaymentMethodValues(_paymentMethodId, ref paytype, ref antal_debcustkonto, ref antal_faktura, ref antal_max, ref cred_custNo);
                // An empty type means no payment line, and the result is "".
                if (paytype != "")
                {
                    // Example: maximum 10, document "123456", customer "78901". The total of 11 is
                    // over the limit, so only the document number is kept.
                    if (_bilagNo.Length + _custNo.Length > antal_max)
                    {
                        // The customer number is dropped first when the combined length is too
                        // long.
                        _custNo = "";
                        // A document number that is too long on its own is dropped as well,
                        // leaving only zeros.
                        if (_bilagNo.Length > antal_max)
                        {
                            _bilagNo = "";
                        }
                    }
                    // Only a customer number that is still present goes through the width and
                    // numeric checks.
                    if (_custNo != "")
                    {
                        // A customer number longer than its field width is dropped.
                        if (_custNo.Length > antal_debcustkonto)
                        {
                            _custNo = "";
                        }
                        if (_custNo != "")
                        {
                            // A non-numeric customer number is dropped, so letters never reach the
                            // check-digit routine.
                            if (!ToolCase.IsNumeric(_custNo))
                            {
                                _custNo = "";
                            }
                        }
                    }
                    // Example: widths 5 and 8, customer "78", document "1234": "00078" followed by
                    // "00001234", then the check-digit routine and space-padding to 16.
                    retId = FillWithZeroLeft(_custNo, antal_debcustkonto);

                    // The document number is zero-padded to its own width and appended after the
                    // customer part.
                    retId = retId + FillWithZeroLeft(_bilagNo, antal_faktura);
                    // The check-digit routine gets the full digit string; it returns "" if its own
                    // call fails.
                    retId = CalcCheckCiffer(retId);
                    // Padding to 16 is with spaces on the left; a longer string is kept as it is.
                    retId = retId.PadLeft(16, ' ');
                    // The result has the form paytype<ID+creditor<.
                    retId = paytype + "<" + retId + "+" + cred_custNo + "<";
                }
                else
                {
                    retId = "";
                }
            }
            catch
            {

                // A null customer or document number throws on Length and lands here. The catch
                // still builds a line: 15 zeros padded to 16, wrapped with the type and creditor
                // read so far.
                retId = "";
                // Example: FillWithZeroLeft("", 15) gives fifteen zeros, and PadLeft adds one
                // space.
                retId = FillWithZeroLeft(retId, 15);
                retId = retId.PadLeft(16, ' ');
                retId = paytype + "<" + retId + "+" + cred_custNo + "<";

            }
            return retId;
        }
        #endregion "public static string GetPaymentMethodID(int _paymentMethodId, string _custNo, string _bilagNo)"

        #region "public static string get_payment_method_values(int _paymentMethodId, string _custNo, string _bilagNo, SqlDataAdapter da)"
        /// <summary>
        /// Same layout as GetPaymentMethodID, with the payment settings read through the supplied
        /// adapter.
        /// </summary>
        public static string get_payment_method_values(int _paymentMethodId, string _custNo, string _bilagNo, SqlDataAdapter da)
        {
            // Same layout as GetPaymentMethodID.
            string retId = "";
            string paytype = "";
            int antal_debcustkonto = 0;
            int antal_faktura = 0;
            int antal_max = 0;
            string cred_custNo = "";
            try
            {
                // The settings come from db_debitor_func through da instead of GlobalFunctions.
                db_debitor_func.get_payment_method_values(_paymentMethodId, ref paytype, ref antal_debcustkonto, ref antal_faktura, ref antal_max, ref cred_custNo, da);
                if (paytype != "")
                {
                    // The same order of dropping: the customer number first, then a document
                    // number that is too long.
                    if (_bilagNo.Length + _custNo.Length > antal_max)
                    {
                        _custNo = "";
                        if (_bilagNo.Length > antal_max)
                        {
                            _bilagNo = "";
                        }
                    }
                    if (_custNo != "")
                    {
                        if (_custNo.Length > antal_debcustkonto)
                        {
                            _custNo = "";
                        }
                        if (_custNo != "")
                        {
                            if (!ToolCase.IsNumeric(_custNo))
                            {
                                _custNo = "";
                            }
                        }
                    }
                    // The same padding, check digit and wrapping as GetPaymentMethodID.
                    retId = FillWithZeroLeft(_custNo, antal_debcustkonto);

                    retId = retId + FillWithZeroLeft(_bilagNo, antal_faktura);
                    retId = CalcCheckCiffer(retId);
                    retId = retId.PadLeft(16, ' ');
                    retId = paytype + "<" + retId + "+" + cred_custNo + "<";
                }
                else
                {
                    retId = "";
                }
            }
            catch
            {

                // The fallback placeholder line is built exactly as in GetPaymentMethodID.
                retId = "";
                retId = FillWithZeroLeft(retId, 15);
                retId = retId.PadLeft(16, ' ');
                retId = paytype + "<" + retId + "+" + cred_custNo + "<";

            }
            return retId;
        }
        #endregion "public static string get_payment_method_values(int _paymentMethodId, string _custNo, string _bilagNo, SqlDataAdapter da)"

        /// <summary>
        /// Due date counted from today.
        /// </summary>
        public static DateTime GetdueDate(int _payId)
        {
            // DateTime.Today already has no time of day.
            return GetdueDate(_payId, DateTime.Today);
        }

        #region "public static DateTime GetdueDate(int _payId, DateTime _fromDate)"
        /// <summary>
        /// Due date = the start date (time of day dropped), moved by the running-term type, then
        /// plus the term's days. Example: NextDay with 8 days from the 10th gives the 19th. An
        /// unknown term returns the start date. An error returns the 1980-01-01 sentinel.
        /// </summary>
        public static DateTime GetdueDate(int _payId, DateTime _fromDate)
        {
            // Opens its own db_conn for the term lookup and disposes it after the return.
            using (Landaro.DAL.db_conn cn = new Landaro.DAL.db_conn())
            {
                // default return new date
                DateTime _dt = new DateTime(1980, 01, 01);
                try
                {
                    // The time of day is dropped, so the plain paths return midnight.
                    DateTime _checkDate = new DateTime(_fromDate.Year, _fromDate.Month, _fromDate.Day);


                    DataTable _dtPaym = new DataTable();
                    // The term is read by id.
                    _dtPaym = Landaro.DAL.db_payment_func.get_payment_terms(_payId, cn.da);
                    // Exactly one term row is required; zero or several return the start date
                    // unchanged.
                    if (_dtPaym.Rows.Count == 1)
                    {
                        // Convert.ToInt32 throws on DBNull, which gives the sentinel date.
                        int _dage = Convert.ToInt32(_dtPaym.Rows[0]["Dage"]);
                        // The term's type decides where counting starts. A type with no matching
                        // case starts from the plain date.
                        switch (Convert.ToInt32(_dtPaym.Rows[0]["Løbende"]))
                        {
                            // None counts the days from the start date itself.
                            case (int)BetalingsBetingelsesTyper.None:

                                break;
                            // NextDay starts one day later. Example: 8 days from the 10th gives
                            // the 19th.
                            case (int)BetalingsBetingelsesTyper.NextDay:
                                _checkDate = _checkDate.AddDays(1);
                                break;
                            // NextWeek starts from the end of the week that holds _fromDate, as
                            // given by DatesClass.
                            case (int)BetalingsBetingelsesTyper.NextWeek:
                                // The week number and the year of _fromDate are both passed to the
                                // helper.
                                int _wc = DatesClass.WeekNum(_fromDate);
                                DateTime _newWeekStart;
                                DateTime _newWeekEnd;
                                DatesClass.GetStartAndEndOfWeek(_fromDate, _fromDate.Year, _wc, out _newWeekStart, out _newWeekEnd);
                                _checkDate = _newWeekEnd;
                                break;
                            // NextMonth starts from the end of the month that holds _fromDate, as
                            // given by DatesClass.
                            case (int)BetalingsBetingelsesTyper.NextMonth:
                                DateTime _newMonStart;
                                DateTime _newMonEnd;
                                DatesClass.GetStartAndEndOfMonth(_fromDate.Year, _fromDate, out _newMonStart, out _newMonEnd);
                                _checkDate = _newMonEnd;
                                break;
                        }

                        // The term's days are added after the start has been moved.
                        _checkDate = _checkDate.AddDays(_dage);

                        _dt = _checkDate;
                    }
                    else
                    {
                        // Without a single term row the date without time is returned.
                        _dt = _checkDate;
                    }
                }
                catch
                {
                    // Any failure, such as a DBNull in Dage, gives the fixed fallback date.
                    _dt = new DateTime(1980, 01, 01);
                }
                return _dt;
            }
        }
        #endregion "public static DateTime GetdueDate(int _payId, DateTime _fromDate)"

        #region "public static DateTime GetdueDate(int _payId, DateTime _fromDate, SqlDataAdapter da)"
        /// <summary>
        /// The same steps as the overload above, through the caller's adapter.
        /// </summary>
        public static DateTime GetdueDate(int _payId, DateTime _fromDate, SqlDataAdapter da)
        {

            // default return new date
            DateTime _dt = new DateTime(1980, 01, 01);
            try
            {
                DateTime _checkDate = new DateTime(_fromDate.Year, _fromDate.Month, _fromDate.Day);


                DataTable _dtPaym = new DataTable();
                // Read through the caller's adapter; no connection is opened here.
                _dtPaym = Landaro.DAL.db_payment_func.get_payment_terms(_payId, da);
                if (_dtPaym.Rows.Count == 1)
                {
                    // Convert.ToInt32 throws on DBNull, which ends in the fallback date.
                    int _dage = Convert.ToInt32(_dtPaym.Rows[0]["Dage"]);
                    switch (Convert.ToInt32(_dtPaym.Rows[0]["Løbende"]))
                    {
                        case (int)BetalingsBetingelsesTyper.None:

                            break;
                        case (int)BetalingsBetingelsesTyper.NextDay:
                            _checkDate = _checkDate.AddDays(1);
                            break;
                        case (int)BetalingsBetingelsesTyper.NextWeek:
                            int _wc = DatesClass.WeekNum(_fromDate);
                            DateTime _newWeekStart;
                            DateTime _newWeekEnd;
                            DatesClass.GetStartAndEndOfWeek(_fromDate, _fromDate.Year, _wc, out _newWeekStart, out _newWeekEnd);
                            _checkDate = _newWeekEnd;
                            break;
                        case (int)BetalingsBetingelsesTyper.NextMonth:
                            DateTime _newMonStart;
                            DateTime _newMonEnd;
                            DatesClass.GetStartAndEndOfMonth(_fromDate.Year, _fromDate, out _newMonStart, out _newMonEnd);
                            _checkDate = _newMonEnd;
                            break;
                    }

                    _checkDate = _checkDate.AddDays(_dage);

                    _dt = _checkDate;
                }
                else
                {
                    // Zero or several term rows return the date without time.
                    _dt = _checkDate;
                }
            }
            catch
            {
                // A failure returns the fixed fallback date.
                _dt = new DateTime(1980, 01, 01);
            }
            return _dt;

        }
        #endregion "public static DateTime GetdueDate(int _payId, DateTime _fromDate, SqlDataAdapter da)"

        #region "public static DataTable get_one_payment_from_table(int _payment_no, DataTable _dt_from_table)"
        /// <summary>
        /// Brug denne funktion til at finde relevant betaling from datatable.
        /// 
        /// Denne funktion forbedre performance dramatisk da der spares tid med at lave ny db kald.
        /// </summary>
        /// <param name="_payment_no"></param>
        /// <param name="_dt_from_table"></param>
        /// <returns></returns>
        public static DataTable get_one_payment_from_table(int _payment_no, DataTable _dt_from_table)
        {
            // Without a match an empty table named temp, without columns, is returned; callers
            // test Rows.Count.
            DataTable dt_returned = new DataTable("temp");
            try
            {
                // The payment number is inserted into a filter on the Nr column.
                DataRow[] rows = _dt_from_table.Select("Nr='" + _payment_no + "'");
                // Several matches are all copied; get_due_date then needs exactly one.
                if (rows.Count() > 0)
                {
                    dt_returned = new DataTable("BETALBET");
                    // CopyToDataTable builds a new table with the rows and the schema, so the
                    // table created just above is discarded.
                    dt_returned = rows.CopyToDataTable();
                    // The copy gets the BETALBET name.
                    dt_returned.TableName = "BETALBET";
                }
            }
            catch
            {
                // nothing
            }

            return dt_returned;
        }
        #endregion "public static DataTable get_one_payment_from_table(int _payment_no, DataTable _dt_from_table)"

        #region "public static DateTime get_due_date(int _payId, DateTime _fromDate, DataTable _dt_payment, SqlDataAdapter da)"
        /// <summary>
        /// Passes null for the preloaded table, so the term is always read through da.
        /// </summary>
        public static DateTime get_due_date(int _payId, DateTime _fromDate, SqlDataAdapter da)
        {
            // The four-argument overload does the work.
            return get_due_date(_payId, _fromDate, null, da);
        }

        /// <summary>
        /// Beregner forfaldsdato ud fra betalingsbetingelse
        /// </summary>
        /// <param name="_payId"></param>
        /// <param name="_fromDate"></param>
        /// <param name="_dt_payment"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DateTime get_due_date(int _payId, DateTime _fromDate, DataTable _dt_payment, SqlDataAdapter da)
        {

            // default return new date
            DateTime _dt = new DateTime(1980, 01, 01);
            // Starts at the fixed fallback date, which is also what a _payId of 0 or less returns.
            try
            {
                // A _payId of 0 or less skips everything and returns the fixed fallback date
                // straight away.
                if (_payId > 0)
                {
                    DataTable _dtPaym = new DataTable();
                    // The time of day is dropped from the start date.
                    DateTime _checkDate = new DateTime(_fromDate.Year, _fromDate.Month, _fromDate.Day);

                    // A non-empty preloaded table is searched in memory; an empty or null one
                    // falls back to the query.
                    if (_dt_payment != null)
                    {
                        // Passing the full term table avoids one query for each call.
                        if (_dt_payment.Rows.Count > 0)
                            _dtPaym = get_one_payment_from_table(_payId, _dt_payment);
                        else
                            _dtPaym = db_payment_func.get_payment_terms(_payId, da);
                    }
                    else
                    {
                        // The query path, as in the other overloads.
                        _dtPaym = db_payment_func.get_payment_terms(_payId, da);
                    }

                    // Exactly one row is needed, whether it came from memory or from the query.
                    if (_dtPaym.Rows.Count == 1)
                    {
                        int _dage = 0;
                        // TryParse means a bad Dage or Løbende counts as 0, instead of throwing as
                        // in GetdueDate.
                        int.TryParse(_dtPaym.Rows[0]["Dage"].ToString(), out _dage);
                        int _type = 0;
                        int.TryParse(_dtPaym.Rows[0]["Løbende"].ToString(), out _type);

                        // The parsed number is cast straight to the enum, so any integer is
                        // accepted.
                        BetalingsBetingelsesTyper _bill_term_type = new BetalingsBetingelsesTyper();
                        // Unknown type numbers match no case, so only the days are added.
                        _bill_term_type = (BetalingsBetingelsesTyper)_type;

                        switch (_bill_term_type)
                        {
                            case BetalingsBetingelsesTyper.None:

                                break;
                            case BetalingsBetingelsesTyper.NextDay:
                                _checkDate = _checkDate.AddDays(1);
                                break;
                            case BetalingsBetingelsesTyper.NextWeek:
                                int _wc = DatesClass.WeekNum(_fromDate);
                                DateTime _newWeekStart;
                                DateTime _newWeekEnd;
                                DatesClass.GetStartAndEndOfWeek(_fromDate, _fromDate.Year, _wc, out _newWeekStart, out _newWeekEnd);
                                _checkDate = _newWeekEnd;
                                break;
                            case BetalingsBetingelsesTyper.NextMonth:
                                DateTime _newMonStart;
                                DateTime _newMonEnd;
                                DatesClass.GetStartAndEndOfMonth(_fromDate.Year, _fromDate, out _newMonStart, out _newMonEnd);
                                _checkDate = _newMonEnd;
                                break;
                        }

                        // Example: None with 14 days from the 3rd gives the 17th.
                        _checkDate = _checkDate.AddDays(_dage);

                        _dt = _checkDate;
                    }
                    else
                    {
                        // No single term row gives the date without time.
                        _dt = _checkDate;
                    }
                }
            }
            catch
            {
                // An exception, such as one from the date helpers, gives the fallback date.
                _dt = new DateTime(1980, 01, 01);
            }
            return _dt;

        }
        #endregion "public static DateTime get_due_date(int _payId, DateTime _fromDate, DataTable _dt_payment, SqlDataAdapter da)"

        #region "public static bool CheckPaymentTerms(string _payId)"
        /// <summary>
        /// True only when exactly one payment term has this id. A non-numeric id throws inside the
        /// try and answers false.
        /// </summary>
        public static bool CheckPaymentTerms(string _payId)
        {
           // Opens its own connection for the check.
           using (Landaro.DAL.db_conn cn = new Landaro.DAL.db_conn())
            {
                bool _checkPaymentTerm = false;
                try
                {
                    DataTable _dtPaym = new DataTable();
                    // int.Parse throws for text that is not a whole number, which answers false.
                    _dtPaym = Landaro.DAL.db_payment_func.get_payment_terms(int.Parse(_payId), cn.da);
                    // Several rows with the same id also answer false.
                    if (_dtPaym.Rows.Count == 1)
                    {
                        _checkPaymentTerm = true;
                    }
                    else
                    {
                        _checkPaymentTerm = false;
                    }
                }
                catch
                {
                    _checkPaymentTerm = false;
                }
                return _checkPaymentTerm;
            }
        }
        #endregion "public static bool CheckPaymentTerms(string _payId)"

        #region "public static bool CheckPaymentTerms(string _payId, SqlDataAdapter da)"
        /// <summary>
        /// Same check through the caller's adapter.
        /// </summary>
        public static bool CheckPaymentTerms(string _payId, SqlDataAdapter da)
        {
            bool _checkPaymentTerm = false;
            try
            {
                DataTable _dtPaym = new DataTable();
                // A non-numeric id throws on parsing and answers false.
                _dtPaym = Landaro.DAL.db_payment_func.get_payment_terms(int.Parse(_payId), da);
                if (_dtPaym.Rows.Count == 1)
                {
                    _checkPaymentTerm = true;
                }
                else
                {
                    _checkPaymentTerm = false;
                }
            }
            catch
            {
                _checkPaymentTerm = false;
            }
            return _checkPaymentTerm;
        }
        #endregion "public static bool CheckPaymentTerms(string _payId, SqlDataAdapter da)"

        #region "public static bool CheckStyklisteLagerKode(string _hovedVareNr, int _hovedVareNrLagerkode)"
        /// <summary>
        /// False when the inner call fails.
        /// </summary>
        public static bool CheckStyklisteLagerKode(string _hovedVareNr, int _hovedVareNrLagerkode)
        {
            bool isOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The parent item number and its stock code are forwarded as given.
                    isOk = gf.CheckStyklisteLagerKode(_hovedVareNr, _hovedVareNrLagerkode);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                    isOk = false;
                }
            }
            return isOk;


        }
        #endregion "public static bool CheckStyklisteLagerKode(string _hovedVareNr, int _hovedVareNrLagerkode)"

        #region "public static decimal CalculateKostPrisStykliste(string _hovedVareNr)"
        /// <summary>
        /// Returns 0 when the inner call fails.
        /// </summary>
        public static decimal CalculateKostPrisStykliste(string _hovedVareNr)
        {
            decimal koastpris = new decimal(00, 00, 00, false, 2);

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The parent item number is forwarded as given.
                    koastpris = gf.CalculateKostPrisStykliste(_hovedVareNr);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return koastpris;
        }
        #endregion "public static decimal CalculateKostPrisStykliste(string _hovedVareNr)"

        #region "public static decimal CalculateKostPrisStykliste(string _hovedVareNr, ref DataTable _dt)"
        /// <summary>
        /// _dt is ref, so the inner call can hand back a table with the component rows.
        /// </summary>
        public static decimal CalculateKostPrisStykliste(string _hovedVareNr, ref DataTable _dt)
        {
            decimal koastpris = new decimal(00, 00, 00, false, 2);

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // Any exception gives a cost of 0, and _dt keeps whatever the inner call had
                    // set.
                    koastpris = gf.CalculateKostPrisStykliste(_hovedVareNr, ref _dt);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return koastpris;
        }
        #endregion "public static decimal CalculateKostPrisStykliste(string _hovedVareNr, ref DataTable _dt)"

        #region "public static decimal GetVareStdKostPris(string _VareNr)"
        /// <summary>
        /// Returns 0 when the inner call fails, the same as an item whose cost is 0.
        /// </summary>
        public static decimal GetVareStdKostPris(string _VareNr)
        {
            decimal _stdKoPris = new decimal(00, 00, 00, false, 2);

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The item number is forwarded as given.
                    _stdKoPris = gf.GetVareStdKostPris(_VareNr);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _stdKoPris;
        }
        #endregion "public static decimal GetVareStdKostPris(string _VareNr)"

        #region "public static DataTable BalanceCalculateTotaling(DataTable _thisBalance)"
        /// <summary>
        /// Beregner saldo på subtotal deltotal og totaling felt på den passede balance
        /// </summary>
        /// <param name="_thisBalance"></param>
        public static DataTable BalanceCalculateTotaling(DataTable _thisBalance)
        {
            // Holds the rows whose KontoType is 'Sammentælling'.
            DataRow[] sammentalling;

            foreach (DataColumn item in _thisBalance.Columns)
            {
                // Columns are made writable so the totals can be written back.
                item.ReadOnly = false;
            }
            // AcceptChanges clears the row states before any totals are written.
            _thisBalance.AcceptChanges();
            // Stays an empty table when there are no totaling rows, so the loop below does
            // nothing.
            DataTable copySammentaelling = new DataTable();
            //standard Sammentaelling
            sammentalling = _thisBalance.Select("KontoType='Sammentælling'");
            // CopyToDataTable throws on an empty array, so it is only called when rows exist.
            if (sammentalling.Length != 0)
            {
                // The totaling rows are copied, so later writes to _thisBalance do not change the
                // collection being iterated.
                copySammentaelling = sammentalling.CopyToDataTable();
            }
            // Totals are computed in table order. A totaling that includes another totaling row
            // reads that row's value as it stands at that moment, which may not be updated yet,
            // because only KontoType 'Konto' rows are summed anyway.
            foreach (DataRow _dr in copySammentaelling.Rows)
            {
                // Each totaling row has its own try, so one bad row does not stop the rest.
                try
                {
                    // The Sammentaelling text lists parts joined by '|', each being one account
                    // number or a from-to range. Example: "1000-1999|2500" sums the Konto rows
                    // 1000 to 1999 and account 2500.
                    if (_dr["Sammentaelling"].ToString() != "")
                    {
                        //finder og layder numre i hver del af totalled
                        string _row = _dr["Sammentaelling"].ToString();
                        // The split pieces of a range; only the first two are used.
                        string[] _fromto;
                        string _from = "";
                        string _to = "";
                        // The running total for the TOTAL column; the next line holds the PERIODE
                        // total.
                        decimal _saldo = new decimal(00, 00, 00, false, 2);
                        decimal _periode = new decimal(00, 00, 00, false, 2);
                        // Har to sammentalles samen
                        if (_row.Contains("|"))
                        {
                            // Each part is summed separately and added to the running totals.
                            string[] _countSetup = _row.Split(new char[] { '|' });
                            foreach (string _sumRow in _countSetup)
                            {
                                //laver summering ud fra from-to
                                if (_sumRow.Contains("-"))
                                {
                                    // Only the first two pieces of a split are used, so
                                    // "1000-1999-2500" ignores the third piece.
                                    _fromto = _sumRow.Split(new char[] { '-' });
                                    _from = _fromto[0];
                                    _to = _fromto[1];
                                    try
                                    {
                                        //Total
                                        Object _calcVal = _thisBalance.Compute("Sum(TOTAL)", "KontoType='Konto' AND (account_no>='" + _from + "' AND account_no<='" + _to + "')");
                                        // With no matching rows Compute gives DBNull, whose text
                                        // fails the parse and adds 0.
                                        decimal _fraTo = 0;
                                        // The current culture parses the text that Compute's
                                        // result produces.
                                        decimal.TryParse(_calcVal.ToString(), out _fraTo);
                                        _saldo = _saldo + _fraTo;

                                        //Periode
                                        _calcVal = _thisBalance.Compute("Sum(PERIODE)", "KontoType='Konto' AND (account_no>='" + _from + "' AND account_no<='" + _to + "')");
                                        decimal _fraToPeriode = 0;
                                        decimal.TryParse(_calcVal.ToString(), out _fraToPeriode);
                                        _periode = _periode + _fraToPeriode;
                                    }
                                    catch (Exception _ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFinctionFunc.cs BalanceCalculateTotaling (#Contains | Contains -)", _ex, "CountSetup: " + _row);
                                    }
                                }
                                else
                                {
                                    // A part without '-' is a single account.
                                    _from = _sumRow;
                                    _to = "";
                                    //laver sum ud fra værdierne
                                    try
                                    {
                                        // Total
                                        Object _calcVal = _thisBalance.Compute("Sum(TOTAL)", "KontoType='Konto' AND account_no='" + _from + "'");
                                        // A single account without rows adds 0.
                                        decimal _valMat = new decimal(00, 00, 00, false, 2);
                                        decimal.TryParse(_calcVal.ToString(), out _valMat);
                                        _saldo = _saldo + _valMat;

                                        //Periode
                                        _calcVal = _thisBalance.Compute("Sum(PERIODE)", "KontoType='Konto' AND account_no='" + _from + "'");
                                        decimal _valMatPeriode = new decimal(00, 00, 00, false, 2);
                                        decimal.TryParse(_calcVal.ToString(), out _valMatPeriode);
                                        _periode = _periode + _valMatPeriode;
                                    }
                                    catch (Exception _ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFinctionFunc.cs BalanceCalculateTotaling (#Contains | NotContains -NotContains)", _ex, "CountSetup: " + _row);
                                    }
                                }
                            }
                            //retter saldo
                            DataRow[] _flereInArray = _thisBalance.Select("account_no='" + ((string)_dr["KontoNr"]) + "'");
                            // The target row is found by account_no equal to the totaling row's
                            // KontoNr. With no match, index [0] throws and the whole row goes to
                            // the message-box catch.
                            int _flereInIndex = _thisBalance.Rows.IndexOf(_flereInArray[0]);
                            // Total
                            _thisBalance.Rows[_flereInIndex]["TOTAL"] = _saldo;

                            //Periode
                            _thisBalance.Rows[_flereInIndex]["PERIODE"] = _periode;

                            // AcceptChanges after each written row keeps the table free of pending
                            // changes.
                            _thisBalance.AcceptChanges();
                        }
                        else
                        {
                            // This test always holds inside the else of the '|' check.
                            if (!_row.Contains("|"))
                            {
                                // Kept outside the try so the log entry can show which row index
                                // was reached.
                                int _flereInIndex = 0;
                                // Har kun en sammentalling
                                if (_row.Contains("-"))
                                {
                                    // A single range without '|' is handled here.
                                    _fromto = _row.Split(new char[] { '-' });
                                    _from = _fromto[0];
                                    _to = _fromto[1];
                                    // laver sum ud fra fra og til
                                    try
                                    {
                                        //Total
                                        Object _calcVal = _thisBalance.Compute("Sum(TOTAL)", "KontoType='Konto' AND (account_no>='" + _from + "' AND account_no<='" + _to + "')");
                                        // A range with no Konto rows gives 0.
                                        decimal _valSaldo = 0;
                                        decimal.TryParse(_calcVal.ToString(), out _valSaldo);
                                        // A single range sets the saldo outright instead of adding
                                        // to it. The start value is 0 either way.
                                        _saldo = _valSaldo;

                                        //Periode
                                        _calcVal = _thisBalance.Compute("Sum(PERIODE)", "KontoType='Konto' AND (account_no>='" + _from + "' AND account_no<='" + _to + "')");
                                        decimal _valPeriode = new decimal(00, 00, 00, false, 2);
                                        decimal.TryParse(_calcVal.ToString(), out _valPeriode);
                                        // The period total is added, which gives the same result
                                        // since it starts at 0.
                                        _periode = _periode + _valPeriode;

                                        //retter saldo
                                        DataRow[] _flereInArray = _thisBalance.Select("account_no='" + ((string)_dr["KontoNr"]) + "'");

                                        // A missing target row throws here; the inner catch logs
                                        // it and the loop goes on.
                                        _flereInIndex = _thisBalance.Rows.IndexOf(_flereInArray[0]);

                                        // Total
                                        _thisBalance.Rows[_flereInIndex]["TOTAL"] = _saldo;

                                        //Periode
                                        _thisBalance.Rows[_flereInIndex]["PERIODE"] = _periode;

                                        // The change is committed to the table state at once.
                                        _thisBalance.AcceptChanges();
                                    }
                                    catch (Exception _ex)
                                    {
                                        // The log text includes the setup string, the number of
                                        // range pieces, the index and the account number.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFinctionFunc.cs BalanceCalculateTotaling (#NotContains | Contains -)", _ex, "CountSetup: " + _row + " fromto.length: " + _fromto.Length + " indexNumber: " + _flereInIndex + " KontoNr: " + _dr["KontoNr"]);
                                    }
                                }
                                else
                                {
                                    // Har kun 1 sammentælling
                                    // laver sum ud fra værdien
                                    _from = _row;
                                    // A single account without '-' or '|'; _to is set but not used
                                    // in the filter.
                                    _to = _row;
                                    try
                                    {
                                        // Total
                                        Object _calcVal = _thisBalance.Compute("Sum(TOTAL)", "KontoType='Konto' AND account_no='" + _from + "'");
                                        decimal _valMat = new decimal(00, 00, 00, false, 2);
                                        decimal.TryParse(_calcVal.ToString(), out _valMat);
                                        // The sum is added to a zero start, so it equals the
                                        // account's total.
                                        _saldo = _saldo + _valMat;

                                        // Periode
                                        _calcVal = _thisBalance.Compute("Sum(PERIODE)", "KontoType='Konto' AND account_no='" + _from + "'");
                                        decimal _valMatPeriode = new decimal(00, 00, 00, false, 2);
                                        decimal.TryParse(_calcVal.ToString(), out _valMatPeriode);
                                        _periode = _periode + _valMatPeriode;

                                        //retter saldo
                                        DataRow[] _flereInArray = _thisBalance.Select("account_no='" + ((string)_dr["KontoNr"]) + "'");

                                        // Index [0] throws when no row has this account number;
                                        // the inner catch logs it.
                                        _flereInIndex = _thisBalance.Rows.IndexOf(_flereInArray[0]);

                                        // Total
                                        _thisBalance.Rows[_flereInIndex]["TOTAL"] = _saldo;

                                        //Periode
                                        _thisBalance.Rows[_flereInIndex]["PERIODE"] = _periode;

                                        _thisBalance.AcceptChanges();
                                    }
                                    catch (Exception _ex)
                                    {
                                        // The log names the setup text, the index and the account
                                        // number.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GlobalFinctionFunc.cs BalanceCalculateTotaling (#NotContains | NotContains -)", _ex, "CountSetup: " + _row + " indexNumber: " + _flereInIndex + " KontoNr: " + _dr["KontoNr"]);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception _ex)
                {
                    // Errors outside the inner catches are shown in a message box with the account
                    // number, and the loop continues.
                    MessageBox.Show(_ex + " på konto FLERE: " + _dr["KontoNr"].ToString());
                }
            }
            // The same table object is returned after being changed in place.
            return _thisBalance;
        }
        #endregion "public static DataTable BalanceCalculateTotaling(DataTable _thisBalance)"

        #region "public static decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)"
        /// <summary>
        /// Sums a column with DataTable.Compute. An empty table gives DBNull, which fails the parse
        /// and returns 0, and so does an unknown column.
        /// </summary>
        public static decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            // Zero with scale 2 is the result for every failure.
            decimal _returnBeloeb = new decimal(00, 00, 00, false, 2);
            try
            {
                // The column name goes into the aggregate text unquoted, so a name with spaces
                // fails to parse and gives 0.
                Object _calcVal = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                _returnBeloeb = new decimal(00, 00, 00, false, 2);
                // The result's text is parsed in the current culture.
                decimal.TryParse(_calcVal.ToString(), out _returnBeloeb);
            }
            catch
            {
                _returnBeloeb = new decimal(00, 00, 00, false, 2);
            }

            return _returnBeloeb;
        }
        #endregion "public static decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)"

        #region "public static decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)"
        /// <summary>
        /// _where is a DataTable filter expression and is passed through unchanged.
        /// </summary>
        public static decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            // Zero with scale 2 is the result for every failure.
            decimal _returnBeloeb = new decimal(00, 00, 00, false, 2);
            try
            {
                // An invalid filter throws and gives 0, the same as an empty match.
                Object _calcVal = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                _returnBeloeb = new decimal(00, 00, 00, false, 2);
                decimal.TryParse(_calcVal.ToString(), out _returnBeloeb);
            }
            catch
            {
                _returnBeloeb = new decimal(00, 00, 00, false, 2);
            }

            return _returnBeloeb;
        }
        #endregion "public static decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)"

        #region "public static decimal CalculateForfaldDebitor(string _debitorNo, DateTime _toDate)"
        /// <summary>
        /// Returns 0 when the inner call fails.
        /// </summary>
        public static decimal CalculateForfaldDebitor(string _debitorNo, DateTime _toDate)
        {
            decimal _returnForfalde = new decimal(00, 00, 00, false, 2);

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The debitor number and the end date are forwarded as given.
                    _returnForfalde = gf.CalculateForfaldDebitor(_debitorNo, _toDate);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return _returnForfalde;
        }
        #endregion "public static decimal CalculateForfaldDebitor(string _debitorNo, DateTime _toDate)"

        #region "public static void CalculateForfaldDebitor(string _debitorNo, DateTime _toDate, string currency, SqlDataAdapter da, ref decimal Forfalden, ref decimal Forfalden_VAL)"
        /// <summary>
        /// Beregner forfaldent beløb for debitor
        /// </summary>
        /// <param name="_debitorNo"></param>
        /// <param name="_toDate"></param>
        /// <param name="currency"></param>
        /// <param name="da"></param>
        /// <param name="Forfalden"></param>
        /// <param name="Forfalden_VAL"></param>
        public static void CalculateForfaldDebitor(string _debitorNo, DateTime _toDate, string currency, SqlDataAdapter da, ref decimal Forfalden, ref decimal Forfalden_VAL)
        {
            // Both ref amounts keep the caller's values if the inner call throws first.
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The currency and the adapter are passed on, so the inner call can return
                    // amounts in both currencies.
                    gf.CalculateForfaldDebitor(_debitorNo, _toDate, currency, da, ref Forfalden, ref Forfalden_VAL);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
        }
        #endregion "public static void CalculateForfaldDebitor(string _debitorNo, DateTime _toDate, string currency, SqlDataAdapter da, ref decimal Forfalden, ref decimal Forfalden_VAL)"


        #region "public static bool DeleteRegnskab(int _thisRegnskab)"
        /// <summary>
        /// Deletes the company's rows from every table that has a Company column, while showing a
        /// wait form. It stops at the first table whose delete fails and returns false.
        /// </summary>
        public static bool DeleteRegnskab(int _thisRegnskab)
        {
            // The list of tables from GetSysTableList; each row needs a TABLE_NAME column.
            DataTable _dtTabels = new DataTable();

            DataTable _dtColumns = new DataTable();

            // A wait form shown for the whole run.
            CWaitFormSmall WFSmall;

            // Starts true; an empty table list leaves it true.
            bool _return = true;

            // A failed read gives an empty table, and the method then returns true without
            // deleting anything.
            _dtTabels = GetSysTableList();

            // The form is created after the table list has been read.
            WFSmall = new CWaitFormSmall();

            WFSmall.Show();
            // The number 100 is passed to the form as given.
            WFSmall.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            // Without tables the loop is skipped.
            if (_dtTabels.Rows.Count > 0)
            {
                // Tables are processed in the order GetSysTableList returns them.
                foreach (DataRow _dr in _dtTabels.Rows)
                {
                    // Once a delete fails, the next row takes the else branch and the loop ends.
                    if (_return)
                    {
                        try
                        {
                            // The table name is shown on the wait form and used for the column
                            // lookup.
                            String _tabelname = _dr["TABLE_NAME"].ToString();

                            // The form text is updated before each table's column list is read.
                            WFSmall.settext1("Behandler kartotek [" + _tabelname + "]..", 100);

                            // A failed column read gives an empty table, and the table is skipped.
                            _dtColumns = GetSysColumnList(_dr["TABLE_NAME"].ToString());

                            // Tables without columns in the list are skipped.
                            if (_dtColumns.Rows.Count > 0)
                            {
                                // Set when a Company column is found.
                                bool _colunnExists = false;

                                foreach (DataRow _drCol in _dtColumns.Rows)
                                {
                                    // The column name is compared without regard to case.
                                    if (_drCol["COLUMN_NAME"].ToString().ToLower() == "Company".ToLower())
                                    {
                                        // The first match is enough.
                                        _colunnExists = true;
                                        break;
                                    }
                                }
                                // Tables without a Company column keep their data.
                                if (_colunnExists)
                                {
                                    WFSmall.settext1("Sletter i kartotek [" + _dr["TABLE_NAME"].ToString() + "]..", 100);
                                    // DeleteCompany's result decides whether the loop continues.
                                    _return = DeleteCompany(_thisRegnskab, _dr["TABLE_NAME"].ToString());
                                }
                            }
                        }
                        catch
                        {
                            // An exception on one table stops the loop at the next row.
                            _return = false;
                        }
                    }
                    else
                    {
                        // Reached only after a failure.
                        break;
                    }
                }
            }
            // The wait form is closed after the loop, whether or not a delete failed.
            WFSmall.CloseWaitForm(200);
            // The form is disposed after closing.
            WFSmall.Dispose();
            return _return;
        }
        #endregion "public static bool DeleteRegnskab (int _thisRegnskab)"

        #region "public static bool DeleteCompany(int CompanyId, string _tableName)"

        /// <summary>
        /// Delete records based on specified _tableName.
        /// </summary>
        /// <param name="CompanyId"> company id.</param>
        /// <param name="_tableName"> table name.</param>
        public static bool DeleteCompany(int CompanyId, string _tableName)
        {
            // False when the inner call fails.
            bool returnOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The company id and the table name are forwarded as given; DeleteRegnskab
                    // calls this for each table.
                    returnOk = gf.DeleteCompany(CompanyId, _tableName);
                }
                catch (Exception _ex)
                {
                    returnOk = false;
                    string _text = _ex.Message;
                }
            }

            return returnOk;
        }
        #endregion "public static bool DeleteCompany(int CompanyId, string _tableName)"

        #region "public static bool DeleteCompanies(int CompanyId)"
        /// <summary>
        /// Delete records from comPany table
        /// </summary>
        /// <param name="CompanyId"></param>
        public static bool DeleteCompanies(int CompanyId)
        {
            // False when the inner call fails.
            bool returnOk = false;

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // The company id is forwarded as given.
                    returnOk = gf.DeleteCompanies(CompanyId);
                }
                catch (Exception _ex)
                {
                    returnOk = false;
                    string _text = _ex.Message;
                }
            }
            
            return returnOk;
        }
        #endregion "public static bool DeleteCompanies(int CompanyId)"

        #region "public static DataTable GetSysTableList()"
        /// <summary>
        /// Returns an empty, column-less table when the inner call fails.
        /// </summary>
        public static DataTable GetSysTableList()
        {
            DataTable dt = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // DeleteRegnskab reads TABLE_NAME from this result.
                    dt = gf.GetSysTableList();
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }

            return dt;
        }
        #endregion "public static DataTable GetSysTableList()"

        #region "public static DataTable GetSysColumnList(string _tableName)"
        /// <summary>
        /// Returns an empty table when the inner call fails.
        /// </summary>
        public static DataTable GetSysColumnList(string _tableName)
        {
            DataTable dt = new DataTable();

            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // DeleteRegnskab reads COLUMN_NAME from this result.
                    dt = gf.GetSysColumnList(_tableName);
                }
                catch (Exception _ex)
                {
                    string _text = _ex.Message;
                }
            }
            return dt;

        }
        #endregion "public static DataTable GetSysColumnList(string _tableName)"

        #region "public static void create_desktop_alert(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer_text, string key)"
        /// <summary>
        /// Shows a stacked alert at the bottom right with yellow body colours. Null texts become
        /// empty. The key gets the current ticks appended, so repeated alerts with the same key do
        /// not collide.
        /// </summary>
        public static void create_desktop_alert(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer_text, string key)
        {

            // A null control does nothing.
            if (ctrl_deskTop_alert != null)
            {
                // A new window info is built for each alert.
                UltraDesktopAlertShowWindowInfo _newwindow = new UltraDesktopAlertShowWindowInfo();
                // Stacked display lets several alerts be visible at once.
                ctrl_deskTop_alert.MultipleWindowDisplayStyle = MultipleWindowDisplayStyle.Stacked;

                // The null checks let the texts be used below without failing.
                if (string.IsNullOrEmpty(caption))
                    caption = "";

                if (string.IsNullOrEmpty(text))
                    text = "";

                if (string.IsNullOrEmpty(footer_text))
                    footer_text = "";

                if (string.IsNullOrEmpty(key))
                    key = "";

                _newwindow.Caption = caption;
                // Only the body text goes through ToHtml; the caption and footer are plain text.
                _newwindow.Text = text.ToHtml();
                _newwindow.FooterText = footer_text;
                // A null key has become "", so the key is then a space and the ticks.
                _newwindow.Key = key + " " + DateTime.Now.Ticks.ToString();
                // Shown at the bottom right of the screen.
                _newwindow.ScreenPosition = ScreenPosition.BottomRight;

                // These appearance settings are set on the shared control, so they also apply to
                // later alerts shown by it.
                ctrl_deskTop_alert.Appearance.BackColor = System.Drawing.Color.Yellow;
                ctrl_deskTop_alert.Appearance.BackColor2 = System.Drawing.Color.Yellow;
                ctrl_deskTop_alert.CaptionAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);
                ctrl_deskTop_alert.CaptionAreaImageSize = new System.Drawing.Size(12, 12);
                ctrl_deskTop_alert.GripAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);
                
                // The window is shown with the settings above.
                ctrl_deskTop_alert.Show(_newwindow);
            }
        }
        #endregion "public static void create_desktop_alert(UltraDesktopAlert ctrl_deskTop_alert, string caption, string text, string footer_text, string key)"

        #region "public static void CreatePopUpDebitor(UltraDesktopAlert _deskTopAlert, string _popUpNotat, string _debNo, string _debNavn)"
        /// <summary>
        /// Vis Popup notat for debitor
        /// </summary>
        /// <param name="_deskTopAlert"></param>
        /// <param name="_popUpNotat"></param>
        /// <param name="_debNo"></param>
        /// <param name="_debNavn"></param>
        public static void CreatePopUpDebitor(UltraDesktopAlert _deskTopAlert, string _popUpNotat, string _debNo, string _debNavn)
        {
            // The alert is placed 100 pixels below the top-centre position. The position is read
            // while TopCenter is set, and then switched to Indeterminate so the explicit location
            // takes effect.
            UltraDesktopAlertShowWindowInfo _newwindow = new UltraDesktopAlertShowWindowInfo();
            // Stacked so that several notes can be shown together.
            _deskTopAlert.MultipleWindowDisplayStyle = MultipleWindowDisplayStyle.Stacked;
            _newwindow.Caption = "Debitor/faktura BEMÆRK!";
            // The note is converted with ToHtml before display.
            _newwindow.Text = _popUpNotat.ToHtml();
            // The footer shows the number in brackets followed by the name.
            _newwindow.FooterText = "(" + _debNo + ")  " + _debNavn;
            // The ticks make each key unique even for the same debitor.
            _newwindow.Key = _debNo + " " + DateTime.Now.Ticks.ToString();
            // TopCenter is set first so that ScreenLocation reflects that position.
            _newwindow.ScreenPosition = ScreenPosition.TopCenter;


            // The coordinates are read while TopCenter is set.
            int _x = _newwindow.ScreenLocation.X;
            int _y = _newwindow.ScreenLocation.Y;

            // Indeterminate lets the explicit location below take effect.
            _newwindow.ScreenPosition = ScreenPosition.Indeterminate;
            // The new point is 100 pixels lower than the top-centre position.
            System.Drawing.Point _newpoint = new System.Drawing.Point(_x, _y + 100);
            _newwindow.ScreenLocation = _newpoint;

            // The body colours are set on the shared control.
            _deskTopAlert.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 150, 225);
            _deskTopAlert.Appearance.BackColor2 = System.Drawing.Color.FromArgb(235, 243, 248);
            _deskTopAlert.CaptionAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);
            _deskTopAlert.CaptionAreaImageSize = new System.Drawing.Size(12, 12);
            _deskTopAlert.GripAreaAppearance.BackColor = System.Drawing.Color.FromArgb(5, 134, 202);

            // The yellow highlight goes to the grip area with the Blend style, and to the caption
            // area otherwise.
            if (_deskTopAlert.StyleResolved == Infragistics.Win.Misc.DesktopAlertStyle.Blend)
            {
                // A fresh Appearance replaces the grip-area appearance, so only its BackColor is
                // set.
                Infragistics.Win.Appearance _appear = new Infragistics.Win.Appearance();
                _appear.BackColor = System.Drawing.Color.Yellow;
                _deskTopAlert.GripAreaAppearance = _appear;
            }
            else
            {
                Infragistics.Win.Appearance _appear = new Infragistics.Win.Appearance();
                _appear.BackColor = System.Drawing.Color.Yellow;
                _deskTopAlert.CaptionAreaAppearance = _appear;
                _deskTopAlert.CaptionAreaImageSize = new System.Drawing.Size(12, 12);

            }
            // Shown with the position and colours above.
            _deskTopAlert.Show(_newwindow);
        }
        #endregion "public static void CreatePopUpDebitor(UltraDesktopAlert _deskTopAlert, string _popUpNotat, string _debNo, string _debNavn)"

        #region "public static void CreatePopUpKreditor(UltraDesktopAlert _deskTopAlert, string _popUpNotat, string _kontoNo, string _Navn)"
        /// <summary>
        /// Vis Popup notat for kreditor
        /// </summary>
        /// <param name="_deskTopAlert"></param>
        /// <param name="_popUpNotat"></param>
        /// <param name="_kontoNo"></param>
        /// <param name="_Navn"></param>
        public static void CreatePopUpKreditor(UltraDesktopAlert _deskTopAlert, string _popUpNotat, string _kontoNo, string _Navn)
        {
            // Same as the debitor pop-up, without the 100 pixel offset.
            UltraDesktopAlertShowWindowInfo _newwindow = new UltraDesktopAlertShowWindowInfo();
            // Stacked display, as for the debitor note.
            _deskTopAlert.MultipleWindowDisplayStyle = MultipleWindowDisplayStyle.Stacked;
            _newwindow.Caption = "Kreditor BEMÆRK!";
            _newwindow.Text = _popUpNotat.ToHtml();
            _newwindow.FooterText = "(" + _kontoNo + ")  " + _Navn;
            _newwindow.Key = _kontoNo + " " + DateTime.Now.Ticks.ToString();

            // Shown at the top centre with no offset.
            _newwindow.ScreenPosition = ScreenPosition.TopCenter;

            // With the Blend style the yellow goes to the grip area; otherwise to the caption
            // area.
            if (_deskTopAlert.StyleResolved == Infragistics.Win.Misc.DesktopAlertStyle.Blend)
            {
                Infragistics.Win.Appearance _appear = new Infragistics.Win.Appearance();
                _appear.BackColor = System.Drawing.Color.Yellow;
                _deskTopAlert.GripAreaAppearance = _appear;
            }
            else
            {
                Infragistics.Win.Appearance _appear = new Infragistics.Win.Appearance();
                _appear.BackColor = System.Drawing.Color.Yellow;
                _deskTopAlert.CaptionAreaAppearance = _appear;
                _deskTopAlert.CaptionAreaImageSize = new System.Drawing.Size(12, 12);
            }

            // The same control settings carry over to later alerts.
            _deskTopAlert.Show(_newwindow);
        }
        #endregion "public static void CreatePopUpKreditor(UltraDesktopAlert _deskTopAlert, string _popUpNotat, string _kontoNo, string _Navn)"

        #region "public static string AddErrorMessage (string _error, string error_string)"
        /// <summary>
        /// Append the error messages to a variable of type string.
        /// Public method for adding the error messages to an error message variable which is normally passed by reference.
        /// </summary>
        /// <param name="_error">Actually error messages string which is appended.</param>
        /// <param name="error_string">A variable of type string.</param>
        /// <returns>A error message of type string.</returns>
        public static string AddErrorMessage(string _error, string error_string)
        {
            // A null error_string is not equal to "", so it takes this branch and the separator is
            // added after an empty start.
            if (error_string != "")
            {
                // Example: "A" followed by "B" gives "A", a newline, "--Error--", a newline, then
                // "B".
                error_string = error_string + System.Environment.NewLine + "--Error--" + System.Environment.NewLine + _error;
            }
            else
            {
                // The first message is stored without a separator.
                error_string = _error;

            }

            return error_string;
        }
        #endregion "public static string AddErrorMessage (string _error, string error_string)"

        #region "public static StringBuilder AddErrorMessage(string _error, StringBuilder error_string)"
        /// <summary>
        /// Append the error messages to a variable of type StringBuilder.
        /// Public method for adding the error messages to an error message variable which is normally passed by reference.
        /// </summary>
        /// <param name="_error">Actually error messages string which is appended.</param>
        /// <param name="error_string">A variable og type StringBuilder.</param>
        /// <returns>A error message of the type StringBuilder.</returns>
        public static StringBuilder AddErrorMessage(string _error, StringBuilder error_string)
        {
            // Both branches append the same line.
            if (error_string.Length > 0)
            {
                // Each message gets a '-' prefix and a trailing newline. The same StringBuilder is
                // changed and returned.
                error_string.AppendLine("-" + _error);
            }
            else
            {
                error_string.AppendLine("-" + _error);
            }

            return error_string;
        }
        #endregion "public static StringBuilder AddErrorMessage(string _error, StringBuilder error_string)"

        #region "public static List<String> AddErrorMessage(string _error, List<String> error_string)"
        /// <summary>
        /// Append the error messages to a variable of type List.
        /// Public method for adding the error messages to an error message variable which is normally passed by reference.
        /// </summary>
        /// <param name="_error">Actually error messages string which is appended.</param>
        /// <param name="error_string">A variable of type list.</param>
        /// <returns>A error message of the type List.</returns>
        public static List<string> AddErrorMessage(string _error, List<string> error_string)
        {
            // The list is changed in place and returned, so the return value is the same object.
            error_string.Add(_error);

            return error_string;
        }
        #endregion "public static List<String> AddErrorMessage(string _error, List<String> error_string)"

        #region "public static void ShowErrorMessage(string _starttext, List<string> error_msg_sb)"
        /// <summary>
        /// Vis fejlbeskederne der er i listen error_msg_sb fra begyndelsen og til slutningen
        ///  med mention af antal fejlbeskeder der er i alt.
        /// </summary>
        /// <param name="_starttext"></param>
        /// <param name="error_msg_sb"></param>
        public static void ShowErrorMessage(string _starttext, List<string> error_msg_sb)
        {
            // Counts the messages shown; an empty list shows nothing.
            int _row = 0;
            // The foreach goes through the list in order.
            foreach (String _str in error_msg_sb)
            {
                // Every message except the last asks whether to show the next one.
                if (_row + 1 < error_msg_sb.Count)
                {
                    // Example with three messages: the boxes read (1 af 3), (2 af 3), then (3 af
                    // 3).
                    if (MessageBox.Show(_starttext + ": (" + (_row + 1).ToString() + " af " + error_msg_sb.Count + ")" + Environment.NewLine + _str + "\n\nVis næste fejl?",
                    "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        // Yes moves to the next message.
                        _row++;
                    }
                    else
                    {
                        // No ends the sequence; the remaining messages are not shown.
                        break;
                    }
                }
                else if (_row + 1 == error_msg_sb.Count)
                {
                    // The last message gets an OK box without the question.
                    MessageBox.Show(_starttext + ": (" + (_row + 1).ToString() + " af " + error_msg_sb.Count + ")" + Environment.NewLine + _str,
                     "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion "public static void ShowErrorMessage(string _starttext, List<string> error_msg_sb)"

        #region "public static void ShowWarningMessage(string _headertext, string _starttext, string _footertext, List<string> error_msg_sb, bool _ask_open)"

        /// <summary>
        /// Vis en advarsel for hver meddelelse i listen error_msg_sb
        /// </summary>
        /// <param name="_headertext"></param>
        /// <param name="_starttext"></param>
        /// <param name="_footertext"></param>
        /// <param name="error_msg_sb"></param>
        /// <param name="_ask_open"></param>
        public static void ShowWarningMessage(string _headertext, string _starttext, string _footertext, List<string> error_msg_sb, bool _ask_open)
        {
            // Counts the messages shown, as in ShowErrorMessage.
            int _row = 0;
            // With a log file coming, the footer text is replaced by the fixed notice.
            if (_ask_open == true)
                _footertext = "Print logfil kommer efterfølgende!";

            // The same Yes/No walk as in ShowErrorMessage, with warning icons.
            foreach (String _str in error_msg_sb)
            {
                if (_row + 1 < error_msg_sb.Count)
                {
                    // MessageBoxLandaroUtil.Show takes a header, text, caption and footer.
                    if (MessageBoxLandaroUtil.Show(_headertext, _starttext + ": (" + (_row + 1).ToString() + " af " + error_msg_sb.Count + ")" + Environment.NewLine + _str + "\n\nVis næste meddelse?", "www.landaro.dk", _footertext,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        _row++;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (_row + 1 == error_msg_sb.Count)
                {
                    MessageBoxLandaroUtil.Show(_headertext, _starttext + ": (" + (_row + 1).ToString() + " af " + error_msg_sb.Count + ")" + Environment.NewLine + _str,
                     "www.landaro.dk", _footertext, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The log is written for all messages, including those the user skipped.
            if (_ask_open)
            {
                // The random number is not used in the file name. The name comes from the current
                // time.
                System.Random r = new System.Random();
                int myrnd = r.Next(1000000, 9999999);

                // The base path comes from the menu cache singleton.
                String _appPath = MenuToolLib.GlobalCacheMenu.Instance._appPath;

                // The log folder is a fixed sub-path below the application path.
                _appPath = _appPath + "log\\purch_warning\\";

                // Slashes, spaces and colons are replaced so the time stamp is valid in a file
                // name.
                String timedate = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                // The first line of the file is a fixed heading.
                LogFile.WriteProcessLog(@"-> Information fra indkøbsordre <-", timedate + ".txt", _appPath);

                // One log line for each message.
                foreach (String _str in error_msg_sb)
                {
                    LogFile.WriteProcessLog(_str, timedate + ".txt", _appPath);
                }

                // The user chooses whether to open the log file.
                if (MessageBoxLandaroUtil.Show("Logfil", "Der er dannet en logfil [" + timedate + ".txt]" +
                        " med informationer" + Environment.NewLine + "Klik JA for at se log fil."
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The file name is the time stamp plus .txt.
                    string filename = _appPath + timedate + ".txt";
                    // Starts Notepad with the log file.
                    System.Diagnostics.Process.Start("notepad.exe", filename);
                }
            }
        }
        #endregion "public static void ShowWarningMessage(string _headertext, string _starttext, string _footertext, List<string> error_msg_sb, bool _ask_open)"

        #region "public static bool ExistValutaGetKurs(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec)"
        /// <summary>
        /// Finder valuta og kurs
        /// </summary>
        /// <param name="_Valuta"></param>
        /// <param name="_dtSearch"></param>
        /// <param name="_dtValuta"></param>
        /// <param name="_kurs"></param>
        /// <param name="_kursDec"></param>
        public static bool ExistValutaGetKurs(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec)
        {
            // Defaults: rate 100.00 (decimal(10000,..,2)) and multiplier 1.00 (decimal(100,..,2)),
            // the values for the standard currency. They stay in place when the call throws.
            bool isok = false;
            // _dtSearch.Copy runs before any try, so a null search table throws to the caller.
            _dtValuta = _dtSearch.Copy();
            // 100.00 is the rate per 100 units and 1.00 the multiplier; both are defaults for the
            // standard currency.
            _kurs = new decimal(10000, 00, 00, false, 2);
            _kursDec = new decimal(100, 00, 00, false, 2);

            // Unlike the adapter overload, this one goes through GlobalFunctions.ExistValuta.
            using (GlobalFunctions gf = new GlobalFunctions())
            {
                try
                {
                    // _dtValuta, _kurs and _kursDec are written by the inner call through out.
                    isok = gf.ExistValuta(_Valuta, _dtSearch, out _dtValuta, out _kurs, out _kursDec);
                }
                catch (Exception _ex)
                {
                    // A failure resets the rate and multiplier to the defaults; _dtValuta keeps
                    // what it last held.
                    isok = false;
                    _kurs = new decimal(10000, 00, 00, false, 2);
                    _kursDec = new decimal(100, 00, 00, false, 2);
                    string _text = _ex.Message;
                }
            }

            return isok;
        }
        #endregion "public static bool ExistValutaGetKurs(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec)"

        #region "public static bool ExistValutaGetKurs(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)"
        /// <summary>
        /// Finder valuta og kurs
        /// </summary>
        /// <param name="_Valuta"></param>
        /// <param name="_dtSearch"></param>
        /// <param name="_dtValuta"></param>
        /// <param name="_kurs"></param>
        /// <param name="_kursDec"></param>
        public static bool ExistValutaGetKurs(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta,
            out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)
        {
            bool isok = false;
            // The copy is made before the try, so a null table throws to the caller.
            _dtValuta = _dtSearch.Copy();
            _kurs = new decimal(10000, 00, 00, false, 2);
            _kursDec = new decimal(100, 00, 00, false, 2);

            try
            {
                // Uses the static ExistValuta with da instead of GlobalFunctions.
                isok = ExistValuta(_Valuta, _dtSearch, out _dtValuta, out _kurs, out _kursDec, da);
            }
            catch (Exception _ex)
            {
                // A failure resets the defaults, as in the first overload.
                isok = false;
                _kurs = new decimal(10000, 00, 00, false, 2);
                _kursDec = new decimal(100, 00, 00, false, 2);
                string _text = _ex.Message;
            }

            return isok;
        }
        #endregion "public static bool ExistValutaGetKurs(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)"

        #region "public static bool ExistValuta(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)"
        /// <summary>
        /// If not a valid ISO number. It will return false
        /// </summary>
        /// <param name="_Valuta"></param>
        /// <param name="_dtSearch"></param>
        /// <param name="_dtValuta"></param>
        /// <param name="_kurs"></param>
        /// <param name="_kursDec"></param>
        public static bool ExistValuta(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)
        {
            bool isok = false;
            // Throws on a null search table before the try.
            _dtValuta = _dtSearch.Copy();
            _kurs = new decimal(10000, 00, 00, false, 2);
            _kursDec = new decimal(100, 00, 00, false, 2);
            // Both outputs keep their defaults unless a match is found.
            try
            {
                // A table named VALUTA is used as the currency list; any other name triggers a
                // fresh read of all currencies.
                if (_dtValuta.TableName != "VALUTA")
                {
                    // The freshly read table is returned through _dtValuta, so callers can pass it
                    // back in to avoid a second read.
                    _dtValuta = Landaro.DAL.db_currency_func.get_all_currency(da);
                }

                // The currency code goes straight into the filter text, so a code that contains a
                // quote breaks the expression, and that ends up as false.
                DataRow[] drArray = _dtValuta.Select("Valuta='" + _Valuta + "'");
                // No match leaves false and the default rate.
                foreach (DataRow _dr in drArray)
                {
                    // Any match makes the result true.
                    isok = true;
                    // GetValutaKurs takes the last matching row, so each pass gives the same rate.
                    // A rate that does not parse ends as 0.
                    decimal.TryParse(GetValutaKurs(_Valuta, _dtValuta).ToString(), out _kurs);
                    // The multiplier is the rate divided by 100.
                    decimal.TryParse(GetValutaKursDecimal(_kurs).ToString(), out _kursDec);
                }
            }
            catch
            {
                // A failure leaves the rate at its default unless a pass had already set it.
                isok = false;
            }

            return isok;
        }
        #endregion "public static bool ExistValuta(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)"

        #region "public static bool GetConversionRate(string _from_valuta, string _to_valuta, string _date, SqlDataAdapter da, out decimal _conv_rate)"
        /// <summary>
        /// Omregningsfaktor fra en valuta til en anden (beløb i _from_valuta * faktor = beløb i _to_valuta).
        /// VALUTA holder kun den aktuelle kurs, så _date bruges ikke til opslag.
        /// </summary>
        public static bool GetConversionRate(string _from_valuta, string _to_valuta, string _date, SqlDataAdapter da, out decimal _conv_rate)
        {
            // The factor starts at 1, which is also the result for the same currency.
            _conv_rate = 1;
            // The same currency returns true without any lookup.
            if (_from_valuta == _to_valuta) return true;

            // A new table has no VALUTA name, so the first call reads all currencies into it.
            DataTable dtValuta = new DataTable();
            decimal _kurs_from, _kurs_to, _kursDec;
            // The first call returns the currency table through dtValuta for reuse by the second.
            bool isok = ExistValutaGetKurs(_from_valuta, dtValuta, out dtValuta, out _kurs_from, out _kursDec, da);
            // The second call always runs, and both must succeed for true. When one fails, the
            // factor is still computed from the default rate.
            isok = ExistValutaGetKurs(_to_valuta, dtValuta, out dtValuta, out _kurs_to, out _kursDec, da) && isok;
            // Example: a rate of 745.00 into 100.00 gives 7.45, so 10.00 in the first currency is
            // 74.50 in the second.
            if (_kurs_to != 0)
                _conv_rate = _kurs_from / _kurs_to;
            // _date plays no part in the result.
            return isok;
        }
        #endregion "public static bool GetConversionRate(string _from_valuta, string _to_valuta, string _date, SqlDataAdapter da, out decimal _conv_rate)"

        #region "public static decimal GetValutaKurs(string _Valuta, DataTable _dtSearch)"
        /// <summary>
        /// The last matching row wins. An unknown code returns 100.00.
        /// </summary>
        public static decimal GetValutaKurs(string _Valuta, DataTable _dtSearch)
        {
            // 100.00 is the rate returned when no row matches.
            decimal _returnBeloeb = new decimal(10000, 00, 00, false, 2);
            try
            {
                // The currency code is inserted into the filter text.
                DataRow[] drArray = _dtSearch.Select("Valuta='" + _Valuta + "'");
                foreach (DataRow _dr in drArray)
                {
                    // A Kurs that does not parse sets 0, since TryParse writes 0 on failure.
                    decimal.TryParse(_dr["Kurs"].ToString(), out _returnBeloeb);
                }
            }
            catch
            {
                // A filter failure gives the default rate of 100.00.
                _returnBeloeb = new decimal(10000, 00, 00, false, 2);
            }

            return _returnBeloeb;
        }
        #endregion "public static decimal GetValutaKurs(string _Valuta, DataTable _dtSearch)"

        #region "public static decimal GetValutaKursDecimal(decimal _valKurs)"
        /// <summary>
        /// Turns a rate per 100 units into a multiplier. Example: 745.00 gives 7.45.
        /// </summary>
        public static decimal GetValutaKursDecimal(decimal _valKurs)
        {
            // 1.00 is the default multiplier.
            decimal _returnKurs = new decimal(100, 00, 00, false, 2);
            try
            {
                // The rate is divided by 100 and read back from its text in the current culture.
                decimal.TryParse((_valKurs / 100).ToString(), out _returnKurs);
            }
            catch
            {
                _returnKurs = new decimal(100, 00, 00, false, 2);
            }

            return _returnKurs;
        }
        #endregion "public static decimal GetValutaKursDecimal(decimal _valKurs)"

    }
}
