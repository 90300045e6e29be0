/*
 * Static checks that decide whether master data and sales invoices are complete enough to save or
 * post. Master data covers debtors, creditors, items, accounts, payment terms, employees and work
 * orders. Each check returns a bool, and most report a Danish message through a ref string, a ref
 * list or a MsgList. Lookups go through one of four routes: a db_conn opened and disposed inside
 * the method, a SqlDataAdapter supplied by the caller, DAL helpers that take no adapter, or
 * DataTables the caller loaded beforehand and that are filtered in memory. The creation checks run
 * their steps in a fixed order and stop at the first failing one, while the EAN invoice checks
 * collect every problem before reporting. The DataTable invoice line checks also fill in missing
 * posting accounts on the rows and write those rows back to the database before they judge the
 * line content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using System.Linq;
using System.IO;

namespace Landaro.Functions
{
    /// <summary>
    /// The class holds no state. Every member is static except the two private GetVaren helpers,
    /// which need an instance to be called.
    /// </summary>
    public class Validatecontent
    {
        /// <summary>
        /// True when every line that carries a tax code has the same one (no lines: true).
        /// </summary>
        public static bool Check_AllLineVatAreTheSame(List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> lines)
        {
            // Tax codes are compared by value after lines without one are dropped. Codes 1, null
            // and 1 give the distinct set {1} and true, while codes 1 and 2 give two distinct
            // values and false.
            return lines.Where(w => w.tax_code.HasValue).Select(s => s.tax_code.Value).Distinct().Count() <= 1;
        }

        /// <summary>
        /// Validerer debitor oplysning, bruges ved debitor oprettelse
        /// </summary>
        public static bool ValidateDebitor(string debnr, string grp, string valuta, string cvr, ref string error)
        {
            // The connection lives for the whole method and serves the group and currency lookups,
            // while the VAT setup goes through DBMomskontiFunc.GetMoms, which takes no adapter.
            // Steps run in the order number, group, currency, VAT setup and CVR, each only while
            // valid is still true. So error holds the message of the first failing step and is
            // left as the caller passed it when every step passes.
            using (db_conn dbc = new db_conn())
            {
                bool valid = true;
                // Only the empty string counts as missing. The number itself is not looked up
                // here, so a number that already exists also passes this step.
                if (debnr == "")
                {
                    valid = false;
                    error = "Debitornr mangler ";
                }
                if (valid)
                {
                    if (grp != "")
                    {
                        int igrp = 0;
                        // A group text that isn't a number leaves igrp at 0, so "abc" is looked up
                        // as group 0 and fails only if no group 0 row exists.
                        int.TryParse(grp, out igrp);
                        DataTable group = new DataTable();
                        group = db_debitor_func.get_debitor_group(igrp, dbc.da);
                        // The group lookup must return at least one row, and only the first row
                        // returned is examined below.
                        if (group.Rows.Count == 0)
                        {
                            valid = false;
                            error = "Debitor gruppe findes ikke";
                        }
                        else
                        {
                            // The group must carry a collective account. A NULL column value
                            // prints as an empty string through ToString, so it fails this test
                            // like an empty one.
                            if (group.Rows[0]["SamleFinansNr"].ToString() == "")
                            {
                                valid = false;
                                error = "Samlekonto på debitorgruppe ikke opsat";
                            }
                        }
                    }
                    else
                    {
                        valid = false;
                        error = "Debitor gruppe ikke valgt";
                    }
                }
                if (valid)
                {
                    // An empty currency stops here with its own message, before any lookup, so the
                    // currency query never runs with an empty code.
                    if (valuta == "")
                    {
                        valid = false;
                        error = "Valuta ikke angivet";
                    }
                    else
                    {
                        DataTable cu = new DataTable();
                        // The currency must exist as a row in the currency table, looked up by its
                        // code on the same connection as the group.
                        cu = db_currency_func.get_currency_by_code(valuta, dbc.da);
                        if (cu.Rows.Count == 0)
                        {
                            valid = false;
                            error = "Den valgte valuta findes ikke";
                        }
                    }
                }


                if (valid)
                {
                    DataTable mk = new DataTable();
                    // The VAT setup is read with the first argument 0 and the debtor's currency,
                    // and only its first row is examined. The debtor side needs the outgoing VAT
                    // account UdgåendeFinansNr to be filled in.
                    mk = DBMomskontiFunc.GetMoms(0, valuta);
                    if (mk.Rows.Count == 0)
                    {
                        valid = false;
                        error = "Momskonto opsætning mangler";
                    }
                    else
                    {
                        if (mk.Rows[0]["UdgåendeFinansNr"].ToString() == "")
                        {
                            valid = false;
                            error = "Kontonr til udgående moms i momsopsætning mangler";
                        }
                    }
                }

                if (valid)
                {
                    // CVR is required only when the currency differs from
                    // GlobalVar.ActiveStdValuta, compared as exact text. With the standard
                    // currency an empty CVR passes.
                    if (valuta != GlobalVar.ActiveStdValuta && cvr == "")
                    {
                        //CVR på udenlandske debitorer skal være udfyldt 
                        valid = false;
                        error = "CVR Nr på udenlandske debitorer skal være udfyldt";
                    }
                }

                return valid;
            }
        }

        /// <summary>
        /// Same steps and messages as the overload above, but every lookup runs through the
        /// caller's adapter, the VAT setup included. The caller owns the connection and the method
        /// opens none.
        /// </summary>
        public static bool ValidateDebitor(string debnr, string grp, string valuta, string cvr, ref string error, SqlDataAdapter da)
        {
                bool valid = true;
                if (debnr == "")
                {
                    valid = false;
                    error = "Debitornr mangler ";
                }
                if (valid)
                {
                    if (grp != "")
                    {
                        int igrp = 0;
                        int.TryParse(grp, out igrp);
                        DataTable group = new DataTable();
                        // The group is read through the caller's adapter; a group text that isn't
                        // a number is looked up as group 0, as in the first overload.
                        group = db_debitor_func.get_debitor_group(igrp, da);
                        if (group.Rows.Count == 0)
                        {
                            valid = false;
                            error = "Debitor gruppe findes ikke";
                        }
                        else
                        {
                            if (group.Rows[0]["SamleFinansNr"].ToString() == "")
                            {
                                valid = false;
                                error = "Samlekonto på debitorgruppe ikke opsat";
                            }
                        }
                    }
                    else
                    {
                        valid = false;
                        error = "Debitor gruppe ikke valgt";
                    }
                }
                if (valid)
                {
                    if (valuta == "")
                    {
                        valid = false;
                        error = "Valuta ikke angivet";
                    }
                    else
                    {
                        DataTable cu = new DataTable();
                        // The currency lookup uses the same adapter, so with a transaction on that
                        // connection it sees uncommitted currency rows too.
                        cu = db_currency_func.get_currency_by_code(valuta, da);
                        if (cu.Rows.Count == 0)
                        {
                            valid = false;
                            error = "Den valgte valuta findes ikke";
                        }
                    }
                }


                if (valid)
                {
                    DataTable mk = new DataTable();
                    // Here the VAT setup comes from db_VAT_accounts_func.get_VAT_account through
                    // the caller's adapter, with the same 0 and currency arguments. Only the first
                    // row's UdgåendeFinansNr is tested.
                    mk = db_VAT_accounts_func.get_VAT_account(0, valuta,da);
                    if (mk.Rows.Count == 0)
                    {
                        valid = false;
                        error = "Momskonto opsætning mangler";
                    }
                    else
                    {
                        if (mk.Rows[0]["UdgåendeFinansNr"].ToString() == "")
                        {
                            valid = false;
                            error = "Kontonr til udgående moms i momsopsætning mangler";
                        }
                    }
                }

                if (valid)
                {
                    // The comparison uses whatever GlobalVar.ActiveStdValuta holds at call time,
                    // so that value has to be set before debtors are validated.
                    if (valuta != GlobalVar.ActiveStdValuta && cvr == "")
                    {
                        //CVR på udenlandske debitorer skal være udfyldt 
                        valid = false;
                        error = "CVR Nr på udenlandske debitorer skal være udfyldt";
                    }
                }

                return valid;
        }

        /// <summary>
        /// Variant for bulk work. Group, currency and tax code are found by filtering tables the
        /// caller loaded once, instead of querying for each call, and only the fallback VAT setup
        /// lookup uses the adapter. It adds two checks the other overloads lack: a non-zero
        /// exchange rate and, when a VAT code is given, that code's own posting account.
        /// </summary>
        public static bool ValidateDebitor(string debnr, string grp, string valuta, string cvr, string _vat_code, ref string error, DataTable _dt_dbgrp_all,DataTable _dt_valuta_all,DataTable _dt_tax_code_all, SqlDataAdapter da)
        {
            bool valid = true;
            if (debnr == "")
            {
                valid = false;
                error = "Debitornr mangler ";
            }
            if (valid)
            {
                if (grp != "")
                {
                    int igrp = 0;
                    int.TryParse(grp, out igrp);
                    if (igrp >= 0)
                    {
                        // The filter compares GruppeNr with the parsed number written as a quoted
                        // string, and exactly one matching row is required. Zero matches and
                        // several matches both give "Debitor gruppe findes ikke".
                        DataRow[] sele1 = _dt_dbgrp_all.Select("GruppeNr='" + igrp.ToString() + "'");
                        if (sele1.Count() == 1)
                        {
                            // The account is accepted when its text is non-empty. A NULL value
                            // prints as an empty string, so it fails through the inner test.
                            if (sele1[0]["SamleFinansNr"] != null)
                            {
                                if (sele1[0]["SamleFinansNr"].ToString() == "")
                                {
                                    valid = false;
                                    error = "Samlekonto på debitorgruppe ikke opsat";
                                }
                            }
                            else
                            {
                                valid = false;
                                error = "Samlekonto på debitorgruppe ikke opsat";
                            }
                        }
                        else
                        {
                            valid = false;
                            error = "Debitor gruppe findes ikke";
                        }
                    }
                }
                else
                {
                    valid = false;
                    error = "Debitor gruppe ikke valgt";
                }
            }

            if (valid)
            {
                if (valuta == "")
                {
                    valid = false;
                    error = "Valuta ikke angivet";
                }
                else
                {
                    // The currency code goes into the filter as given, and exactly one row must
                    // match. The messages in this overload name the code, for example "Den valgte
                    // valuta EUR findes ikke".
                    DataRow[] selv = _dt_valuta_all.Select("Valuta='" + valuta + "'");
                    if (selv.Count() == 1)
                    {
                        if (selv[0]["Kurs"] != null)
                        {
                            decimal _kurs = 0.00M;
                            // A rate that is missing, can't be parsed or is exactly zero ends as 0
                            // and fails. So every currency a debtor may use needs a non-zero Kurs
                            // in the preloaded table.
                            decimal.TryParse(selv[0]["Kurs"].ToString(), out _kurs);
                            if (_kurs == 0.00M)
                            {
                                valid = false;
                                error = "Kurs på " + valuta + " valuta ikke angivet!";
                            }
                        }
                        else
                        {
                            valid = false;
                            error = "Kurs på " + valuta + " valuta ikke angivet!";
                        }
                    }
                    else
                    {
                        valid = false;
                        error = "Den valgte valuta " + valuta + " findes ikke";
                    }
                }
            }

            if (valid)
            {
                // A VAT code on the debtor replaces the general VAT setup check. With a code, only
                // that code's own account is checked; with an empty code, the setup lookup in the
                // else branch runs instead.
                if (_vat_code != "")
                {
                    int ivatic = 0;
                    int.TryParse(_vat_code, out ivatic);
                    // A code that is non-empty but doesn't parse to a positive number, such as "0"
                    // or "x", is neither looked up nor replaced by the setup check, so the VAT
                    // step passes for it.
                    if (ivatic > 0)
                    {
                        // The tax code is matched on the id column of the preloaded table, again
                        // as a quoted string of the parsed number.
                        DataRow[] tax = _dt_tax_code_all.Select("id='" + ivatic.ToString() + "'");
                        if (tax.Count() == 1)
                        {
                            // A rate that is missing or can't be parsed counts as 0. A code whose
                            // rate is 0 needs no posting account, so only codes with a positive
                            // rate must name vat_account.
                            decimal _vatrate = 0.00M;
                            if (tax[0]["vat_rate"] != null)
                                decimal.TryParse(tax[0]["vat_rate"].ToString(), out _vatrate);
                            if (_vatrate > 0.00M)
                            {
                                if (tax[0]["vat_account"] != null)
                                {
                                    if (tax[0]["vat_account"].ToString() == "")
                                    {
                                        valid = false;
                                        error = "Valgt Momskode: Finanskonto til bogføring ikke opsat";
                                    }
                                }
                                else
                                {
                                    valid = false;
                                    error = "Valgt Momskode: Finanskonto til bogføring ikke opsat";
                                }
                            }
                        }
                        else
                        {
                            // Zero tax rows and several tax rows with that id both give this
                            // message.
                            valid = false;
                            error = "Momskode findes ikke";
                        }
                    }
                }
                else
                {
                    // Same general VAT setup check as the second overload, used only when the
                    // debtor has no VAT code.
                    DataTable mk = new DataTable();
                    mk = db_VAT_accounts_func.get_VAT_account(0, valuta, da);
                    if (mk.Rows.Count == 0)
                    {
                        valid = false;
                        error = "Momskonto opsætning mangler";
                    }
                    else
                    {
                        if (mk.Rows[0]["UdgåendeFinansNr"].ToString() == "")
                        {
                            valid = false;
                            error = "Kontonr til udgående moms i momsopsætning mangler";
                        }
                    }
                }
            }

                if (valid)
                {
                    // The CVR rule is the same as in the other overloads and runs whichever path
                    // the VAT step took, provided everything before it passed.
                    if (valuta != GlobalVar.ActiveStdValuta && cvr == "")
                    {
                        //CVR på udenlandske debitorer skal være udfyldt 
                        valid = false;
                        error = "CVR Nr på udenlandske debitorer skal være udfyldt!";
                    }
                }

                return valid;
        }

        /// <summary>
        /// Validerer kreditor oplysning, bruges ved kreditor oprettelse
        /// </summary>
        public static bool ValidateKreditor(string krenr, string grp, string valuta, string cvr, ref string error)
        {
            // Creditor counterpart of the first ValidateDebitor, with the same order and the same
            // stop at the first failing step. The group comes from DBKregrpFunc without an
            // adapter. Only the currency lookup opens a db_conn, which is disposed straight after
            // that single query.
            bool valid = true;
            if (krenr == "")
            {
                valid = false;
                error = "Kreditornr mangler ";
            }
            if (valid)
            {
                if (grp != "")
                {
                    int igrp = 0;
                    // As for debtors, a group text that isn't a number is looked up as group 0.
                    int.TryParse(grp, out igrp);
                    DataTable group = new DataTable();
                    group = DBKregrpFunc.GetKreditorGruppe(igrp);
                    if (group.Rows.Count == 0)
                    {
                        valid = false;
                        error = "Kreditor gruppe findes ikke";
                    }
                    else
                    {
                        // A creditor group must carry a collective account SamleFinansNr, and a
                        // NULL value fails this test as an empty string.
                        if (group.Rows[0]["SamleFinansNr"].ToString() == "")
                        {
                            valid = false;
                            error = "Samlekonto på debitorgruppe ikke opsat";
                        }
                    }
                }
                else
                {
                    valid = false;
                    error = "Kreditor gruppe ikke valgt";
                }
            }
            if (valid)
            {
                if (valuta == "")
                {
                    valid = false;
                    error = "Valuta ikke angivet";
                }
                else
                {
                    DataTable cu = new DataTable();
                    // The connection is scoped to this one lookup, and the table it returns stays
                    // usable after the connection is disposed.
                    using (db_conn dbc = new db_conn())
                    {
                        cu = db_currency_func.get_currency_by_code(valuta, dbc.da);
                    }
                    if (cu.Rows.Count == 0)
                    {
                        valid = false;
                        error = "Den valgte valuta findes ikke";
                    }
                }
            }

            if (valid)
            {
                DataTable mk = new DataTable();
                // The VAT setup is read with 0 and the currency like the debtor check. Creditors,
                // however, are tested on the incoming VAT account IndgåendeFinansNr, while debtors
                // need the outgoing one.
                mk = DBMomskontiFunc.GetMoms(0, valuta);
                if (mk.Rows.Count == 0)
                {
                    valid = false;
                    error = "Momskonto opsætning mangler";
                }
                else
                {
                    if (mk.Rows[0]["IndgåendeFinansNr"].ToString() == "")
                    {
                        valid = false;
                        error = "Kontonr til indgående moms i momsopsætning mangler";
                    }
                }
            }
            if (valid)
            {
                // Same CVR rule as for debtors: only a currency other than
                // GlobalVar.ActiveStdValuta requires a CVR number.
                if (valuta != GlobalVar.ActiveStdValuta && cvr == "")
                {
                    //CVR på udenlandske kreditorer skal være udfyldt 
                    valid = false;
                    error = "CVR Nr på udenlandske kreditorer skal være udfyldt";
                }
            }
            return valid;
        }

        /// <summary>
        /// Validerer kreditor oplysning som ovenfor; en valgt momskode skal have en finanskonto til bogføring
        /// </summary>
        public static bool ValidateKreditor(string krenr, string grp, string valuta, string cvr, string _vat_code, ref string error, DataTable _dt_tax_code_all)
        {
            // All base checks run first, and the tax code check is added only when they passed. So
            // error keeps the base message when both would fail.
            bool valid = ValidateKreditor(krenr, grp, valuta, cvr, ref error);
            int ivatic = 0;
            // An empty or non-numeric code parses to 0 and skips the extra check.
            int.TryParse(_vat_code, out ivatic);
            if (valid && ivatic > 0)
            {
                DataRow[] tax = _dt_tax_code_all.Select("id='" + ivatic.ToString() + "'");
                decimal _vatrate = 0.00M;
                // The && chain is evaluated left to right and stops early, so the row is read only
                // after exactly one match is confirmed. Only a single row with a positive parsed
                // rate and an empty account fails. No row, several rows, or a zero or unparsable
                // rate all pass this step.
                if (tax.Count() == 1 && decimal.TryParse(tax[0]["vat_rate"].ToString(), out _vatrate) && _vatrate > 0.00M && tax[0]["vat_account"].ToString() == "")
                {
                    valid = false;
                    error = "Valgt Momskode: Finanskonto til bogføring ikke opsat";
                }
            }
            return valid;
        }

        /// <summary>
        /// Validering af vare 
        /// </summary>
        public static bool ValidateVare(string varenr, string grp, ref string error, SqlDataAdapter da)
        {
            // Checks run in the order item number, group, sales rule and purchase rule. The first
            // one to fail sets the message, and the later ones are skipped.
            bool valid = true;
            if (varenr == "")
            {
                valid = false;
                error = "Varenr mangler";
            }
            if (valid)
            {
                if (grp != "")
                {
                    int igrp = 0;
                    // A non-numeric group parses to 0, and the messages show that parsed number.
                    // Group "abc" is therefore reported as group 0.
                    int.TryParse(grp, out igrp);
                    DataTable ds = new DataTable();
                    // An item group needs both a sales accounting rule and a purchase accounting
                    // rule in the setup. The purchase rule is looked up only when the sales rule
                    // was found.
                    ds = db_accounting_func.check_sales_accounting_itemgroup(igrp, da);
                    if (ds.Rows.Count == 0)
                    {
                        valid = false;
                        error = "Salgskonterings regel for varegruppe " + igrp + " mangler i opsætning";
                    }
                    if (valid)
                    {
                        DataTable dt = new DataTable();
                        dt = db_accounting_func.check_purch_accounting_itemgroup(igrp, da);
                        if (dt.Rows.Count == 0)
                        {
                            valid = false;
                            error = "Købskonterings regel for varegruppe " + igrp + " mangler i opsætning";
                        }
                    }
                }
                else
                {
                    valid = false;
                    error = "Varegruppe mangler";
                }
            }
            return valid;
        }

        /// <summary>
        /// Check om debitorNR findes 
        /// </summary>
        public static bool ValidateDebitorExist(string debitornr)
        {
            // True when the lookup by debtor number returns at least one row. The number is passed
            // as given, without trimming.
            using (db_conn dbc = new db_conn())
            {
                bool exist = true;
                DataTable debitor = new DataTable();
                debitor = db_debitor_func.get_debitor_by_debitor_no(debitornr, dbc.da);
                if (debitor.Rows.Count != 0)
                    exist = true;
                else
                    exist = false;

                return exist;
            }
        }

        /// <summary>
        /// False when the debtor is missing or its Valuta differs from the given code. The text
        /// comparison is exact and case-sensitive, so "dkk" does not match "DKK".
        /// </summary>
        public static bool ValidateDebitorValuta(string debitornr, string valuta)
        {
            using (db_conn dbc = new db_conn())
            {
                bool exist = true;
                DataTable debitor = new DataTable();
                debitor = db_debitor_func.get_debitor_by_debitor_no(debitornr, dbc.da);
                if (debitor.Rows.Count != 0)
                {
                    // Only the first debtor row returned is compared, and a NULL Valuta prints as
                    // empty text.
                    if (debitor.Rows[0]["Valuta"].ToString() == valuta)
                        exist = true;
                    else
                        exist = false;
                }
                else
                    exist = false;

                return exist;
            }
        }
        /// <summary>
        /// Check om KreditorNR findes 
        /// </summary>
        public static bool ValidateKreditorExist(string kreditornr)
        {
            // Creditor lookup through DBKreditorFunc, which takes no adapter. True when at least
            // one row comes back.
            bool exist = true;
            DataTable debitor = new DataTable();
            debitor = DBKreditorFunc.GetKreditorByKreditorNumber(kreditornr);
            if (debitor.Rows.Count != 0)
                exist = true;
            else
                exist = false;

            return exist;
        }

        public static bool ValidateKreditorValuta(string debitornr, string valuta)
        {
            // Same rule as ValidateDebitorValuta, applied to the creditor found by number through
            // db_creditor_func. It is false when that creditor doesn't exist.
            using (db_conn dbc = new db_conn())
            {
                bool exist = true;
                DataTable debitor = new DataTable();
                debitor = db_creditor_func.get_creditor_by_no(debitornr, dbc.da);
                if (debitor.Rows.Count != 0)
                {
                    if (debitor.Rows[0]["Valuta"].ToString() == valuta)
                        exist = true;
                    else
                        exist = false;
                }
                else
                    exist = false;
                return exist;
            }
        }

        /// <summary>
        /// Check om VareNr findes 
        /// </summary>
        public static bool ValidateVareExist(string varenr)
        {
            // True when DBVareFunc finds at least one item row for the number as given.
            bool exist = true;
            DataTable vare = new DataTable();
            vare = DBVareFunc.GetVareByVareNr(varenr);
            if (vare.Rows.Count != 0)
                exist = true;
            else
                exist = false;

            return exist;
        }

   
        /// <summary>
        /// Check om kreditorgruppe findes 
        /// </summary>
        public static bool ValidateKreditorGruppeExist(int gruppe_nr)
        {
            // True when DBKregrpFunc returns a row for the creditor group number.
            DataTable data = DBKregrpFunc.GetKreditorGruppe(gruppe_nr);
            return data.Rows.Count != 0;
        }
        /// <summary>
        /// Check om varegruppe findes 
        /// </summary>
        public static bool ValidateVareGruppeExist(int gruppe_nr)
        {
            // True when DBVaregrupperFunc returns a row for the item group id.
            bool exist = true;
            DataTable data = new DataTable();
            data = DBVaregrupperFunc.GetVaregruppeById(gruppe_nr);
            if (data.Rows.Count != 0)
                exist = true;
            else
                exist = false;

            return exist;
        }

        /// <summary>
        /// Check om finansgruppe findes
        /// </summary>
        public static bool ValidateFinanceGroupExist(int group_no)
        {
            using (db_conn dbc = new db_conn())
            {
                // The row count is read inside the using block, so the query finishes before the
                // connection is disposed.
                return db_finance_groups_func.GetFinaceGroupByNo(group_no, dbc.da).Rows.Count != 0;
            }
        }

        #region EDIFakt confition
        /// <summary>
        /// Returns true only when the EDI module is licensed and both the invoice header and the
        /// OIOUBL setup are complete. Without the module it returns false at once and leaves
        /// error_msg untouched. Unlike the creation checks, every test here runs and every problem
        /// is collected before anything is reported.
        /// </summary>
        public static bool Validate_EAN_faktura(string EAN,string EANkontakt, string EanFinKonto, string KundeRef, string FakKundeNr, string FakNavn, string FakAdr1,string FakPostNr, string FakBy, string Betaling,bool show_msg,ref string error_msg)
        {
            /* Første trin er at tjekke fakturahoved
             * Tredje trin er at checke oioubl opsætning
             */
            bool ErrorFound = false;
            if (LicenseUtils.ModEDI)
            {
                // Inside this block ErrorFound starts true, and any failed test sets it false, so
                // at the end it is true when every test passed.
                ErrorFound = true;
                string err_head = "";
              
                // Header fields count as missing when null or empty, and a value of only spaces
                // passes. Each missing field appends its own phrase ending in a space, so several
                // problems run together on one line.
                if (string.IsNullOrEmpty(EAN))
                {
                    err_head += "EANNr. skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(EANkontakt))
                {
                    err_head += "EANkontakt skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(EanFinKonto))
                {
                    err_head += "Finanskonto skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(KundeRef))
                {
                    err_head += "Kundereference skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(FakKundeNr))
                {
                    err_head += "KundeNr. skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(FakNavn))
                {
                    err_head += "Navn skal være udfyldt ";
                    ErrorFound = false;
                }
                // Street, postal code and city form one check, so any one of them missing gives a
                // single address message.
                if (string.IsNullOrEmpty(FakAdr1) || string.IsNullOrEmpty(FakPostNr) || string.IsNullOrEmpty(FakBy))
                {
                    err_head += "Adresse skal være udfyldt med gade, postnr. og by ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(Betaling))
                {
                    err_head += "En betalingsbetingelse skal være valgt ";
                    ErrorFound = false;
                }
                // The heading is added only when at least one header problem was found. Otherwise
                // err_head stays empty and adds nothing to the final text.
                if (!string.IsNullOrEmpty(err_head))
                    err_head = "Der er mangler i faktura hovedet for at kunne generer en EAN faktura:\n\r" + err_head;

                string err_OIOUBL = "";
                DataTable dt = new DataTable();
                // The OIOUBL setup is read through DBOIOonfFunc without an adapter, and only its
                // first row is examined.
                dt = DBOIOonfFunc.GetOIOConfig();
                if (dt.Rows.Count == 0)
                {
                    // A missing setup adds two lines, one of which tells the user where the setup
                    // screen is in the menu. The field tests below are skipped because there is no
                    // row to read.
                    err_OIOUBL += "OIOUBL Opsætning mangler at blive oprettet for at lave EAN faktura.\n\r";
                    err_OIOUBL += "OIOUBL Opsætning findes i menuen til venstre under Generalt > Opsætning > OIOUBL Opsætning\n\r";
                    ErrorFound = false;
                }
                else
                {
                    DataRow oio = dt.Rows[0];
                    // The outbound folder path comes from the OIO configuration section
                    // diskfileconnector, key outbound, and the folder must exist on disk at the
                    // time of the check. Directory.Exists also returns false for an empty or null
                    // path.
                    string _Outbound = oio_config.GetSectionOIOConfig("diskfileconnector", "outbound"); 
                    if (!Directory.Exists(_Outbound))
                    {
                        err_OIOUBL += "Mappen til OIO filer findes ikke.\n\r";
                        ErrorFound = false;
                    }
                    // Setup fields are read as text through ToString, so a NULL column counts as
                    // empty and fails.
                    if (string.IsNullOrEmpty(oio["EndPointID"].ToString()))
                    {
                        err_OIOUBL += "nemhandel id skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["MomsNr"].ToString()))
                    {
                        err_OIOUBL += "momsnr. skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["FirmaNavn"].ToString()))
                    {
                        err_OIOUBL += "navn skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["Gade"].ToString()) || string.IsNullOrEmpty(oio["ByNavn"].ToString()) || string.IsNullOrEmpty(oio["FirmaNavn"].ToString()))
                    {
                        err_OIOUBL += "Adresse skal være udfyldt med gade, postnr. og by\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["FIKKreditorId"].ToString()))
                    {
                        err_OIOUBL += "kreditor id skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    // The setup heading is added only when at least one setup problem was found,
                    // as with the header.
                    if (!string.IsNullOrEmpty(err_OIOUBL))
                        err_OIOUBL = "Der er mangler OIOUBL Opsætning:\n\r" + err_OIOUBL;
                }

                // error_msg is written only on failure, as the header text, a "\n\r" separator and
                // the setup text. Either part can be empty: when only the folder is missing, the
                // message starts with the separator.
                if (!ErrorFound)
                {
                    error_msg = err_head + "\n\r" + err_OIOUBL;
                    // With show_msg set, the same text appears in a modal warning box that blocks
                    // the calling UI thread until it is closed.
                    if (show_msg)
                        MessageBox.Show(err_head + "\n\r" + err_OIOUBL, "EAN faktura opsætning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return ErrorFound;
        }


        /// <summary>
        /// Same checks as the first overload, with the invoice country as one more required
        /// header field.
        /// </summary>
        public static bool Validate_EAN_faktura(string EAN, string EANkontakt, string EanFinKonto, string KundeRef, string FakKundeNr, string FakNavn, string FakAdr1, string FakPostNr, string FakBy, string FakLand, string Betaling, bool show_msg, ref string error_msg)
        {
            // show_msg is passed on only when a country is present. A missing country then leads
            // to one combined box below instead of two boxes.
            bool ok = Validate_EAN_faktura(EAN, EANkontakt, EanFinKonto, KundeRef, FakKundeNr, FakNavn, FakAdr1, FakPostNr, FakBy, Betaling, show_msg && !string.IsNullOrEmpty(FakLand), ref error_msg);
            // A missing country fails the check only when the EDI module is licensed. The country
            // text is put in front of error_msg, which still holds the caller's value when the
            // other checks passed.
            if (LicenseUtils.ModEDI && string.IsNullOrEmpty(FakLand))
            {
                error_msg = "Land skal være udfyldt " + error_msg;
                if (show_msg)
                    MessageBox.Show(error_msg, "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return ok;
        }

        /// <summary>
        /// Same checks and messages as the first overload. The only difference is that the OIOUBL
        /// setup is read through db_OIOUBL_func with the caller's adapter.
        /// </summary>
        public static bool Validate_EAN_faktura(string EAN, string EANkontakt, string EanFinKonto, string KundeRef, string FakKundeNr, string FakNavn, string FakAdr1, string FakPostNr, string FakBy, string Betaling, bool show_msg, SqlDataAdapter da, ref string error_msg)
        {
            /* Første trin er at tjekke fakturahoved
             * Tredje trin er at checke oioubl opsætning
             */
            bool ErrorFound = false;
            if (LicenseUtils.ModEDI)
            {
                ErrorFound = true;
                string err_head = "";

                if (string.IsNullOrEmpty(EAN))
                {
                    err_head += "EANNr. skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(EANkontakt))
                {
                    err_head += "EANkontakt skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(EanFinKonto))
                {
                    err_head += "Finanskonto skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(KundeRef))
                {
                    err_head += "Kundereference skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(FakKundeNr))
                {
                    err_head += "KundeNr. skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(FakNavn))
                {
                    err_head += "Navn skal være udfyldt ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(FakAdr1) || string.IsNullOrEmpty(FakPostNr) || string.IsNullOrEmpty(FakBy))
                {
                    err_head += "Adresse skal være udfyldt med gade, postnr. og by ";
                    ErrorFound = false;
                }
                if (string.IsNullOrEmpty(Betaling))
                {
                    err_head += "En betalingsbetingelse skal være valgt ";
                    ErrorFound = false;
                }
                if (!string.IsNullOrEmpty(err_head))
                    err_head = "Der er mangler i faktura hovedet for at kunne generer en EAN faktura:\n\r" + err_head;

                string err_OIOUBL = "";
                DataTable dt = new DataTable();
                // Only this lookup uses da. The folder test below still reads the OIO
                // configuration directly, with the same section and key as the first overload.
                dt = db_OIOUBL_func.get_OIOUBL_config(da);
                if (dt.Rows.Count == 0)
                {
                    err_OIOUBL += "OIOUBL Opsætning mangler at blive oprettet for at lave EAN faktura.\n\r";
                    err_OIOUBL += "OIOUBL Opsætning findes i menuen til venstre under Generalt > Opsætning > OIOUBL Opsætning\n\r";
                    ErrorFound = false;
                }
                else
                {
                    DataRow oio = dt.Rows[0];
                    string _Outbound = oio_config.GetSectionOIOConfig("diskfileconnector", "outbound");
                    if (!Directory.Exists(_Outbound))
                    {
                        err_OIOUBL += "Mappen til OIO filer findes ikke.\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["EndPointID"].ToString()))
                    {
                        err_OIOUBL += "nemhandel id skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["MomsNr"].ToString()))
                    {
                        err_OIOUBL += "momsnr. skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["FirmaNavn"].ToString()))
                    {
                        err_OIOUBL += "navn skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["Gade"].ToString()) || string.IsNullOrEmpty(oio["ByNavn"].ToString()) || string.IsNullOrEmpty(oio["FirmaNavn"].ToString()))
                    {
                        err_OIOUBL += "Adresse skal være udfyldt med gade, postnr. og by\n\r";
                        ErrorFound = false;
                    }
                    if (string.IsNullOrEmpty(oio["FIKKreditorId"].ToString()))
                    {
                        err_OIOUBL += "kreditor id skal være udfyldt\n\r";
                        ErrorFound = false;
                    }
                    if (!string.IsNullOrEmpty(err_OIOUBL))
                        err_OIOUBL = "Der er mangler OIOUBL Opsætning:\n\r" + err_OIOUBL;
                }

                // As in the first overload, error_msg is left untouched on success and the message
                // box appears only with show_msg set.
                if (!ErrorFound)
                {
                    error_msg = err_head + "\n\r" + err_OIOUBL;
                    if (show_msg)
                        MessageBox.Show(err_head + "\n\r" + err_OIOUBL, "EAN faktura opsætning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return ErrorFound;
        }
        #endregion

        public static bool ValidatePaymentTermsExist(int No)
        {
            using (db_conn dbc = new db_conn())
            {

                bool exist = true;
                DataTable payment = new DataTable();
                // True when db_payment_func finds at least one payment terms row for the number.
                payment = db_payment_func.get_payment_terms(No, dbc.da);
                if (payment.Rows.Count != 0)
                    exist = true;
                else
                    exist = false;

                return exist;
            }
        }


        /// <summary>
        /// Opens its own connection and delegates, so both overloads share one rule.
        /// </summary>
        public static bool ValidateDebitorGroupExist(int group)
        {
            using (db_conn dbc = new db_conn())
            {
                return ValidateDebitorGroupExist(group, dbc.da);
            }
        }

        public static bool ValidateDebitorGroupExist(int group, SqlDataAdapter da)
        {
            bool exist = true;
            DataTable dg = new DataTable();
            // True when the debtor group lookup through the given adapter returns at least one
            // row.
            dg = db_debitor_func.get_debitor_group(group, da);
            if (dg.Rows.Count != 0)
                exist = true;
            else
                exist = false;

            return exist;
        }

        /// <summary>
        /// Checks only the format of the number, not whether the terms exist;
        /// ValidatePaymentTermsExist does that.
        /// </summary>
        public static bool ValidatePaymentTerms(string No, ref string error)
        {
            using (db_conn dbc = new db_conn())
            { 
                bool valid = true;
                int d;
                // int.TryParse accepts surrounding white space and a sign. So " 5" passes, "-3"
                // fails only through the positive test below, and "abc" leaves d at 0.
                int.TryParse(System.Convert.ToString(No), out d);
                // A null number is not equal to "", so it falls to the next test, where it fails
                // as a non-positive value.
                if (No == "")
                {
                    valid = false;
                    error = "Betalingsbetingelse nr. mangler ";
                }

                else if (!(d > 0))
                {
                    valid = false;
                    error = "Betalingsbetingelse nr. skal være et helt tal større end 0 ";
                }

                return valid;
            }
        }
        #region GetVaren
        /// <summary>
        /// Returns the first row of _dtV whose VareNr equals the given number. It returns null when
        /// nothing matches or when Select throws, for example on a filter the expression parser
        /// rejects.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow _dr = null;
            try
            {
                DataRow[] drVaren = _dtV.Select("VareNr='" + _vareNr + "'");
                if (drVaren.Length != 0)
                {
                    _dr = drVaren[0];
                }
                else
                {
                    _dr = null;
                }
            }
            catch
            {
                _dr = null;
            }
            return _dr;
        }
        /// <summary>
        /// Like GetVaren, but copies every matching row into a new DataTable with the source's
        /// schema. The Length test is needed because CopyToDataTable throws on an empty sequence,
        /// so no match gives null rather than an empty table.
        /// </summary>
        private DataTable GetVaren_dt(string _vareNr, DataTable _dtV)
        {
            DataTable _dr = null;
            try
            {
                DataRow[] drVaren = _dtV.Select("VareNr='" + _vareNr + "'");
                if (drVaren.Length != 0)
                {
                    _dr = drVaren.CopyToDataTable<DataRow>();
                }
                else
                {
                    _dr = null;
                }
            }
            catch
            {
                _dr = null;
            }
            return _dr;
        }
        #endregion
        #region Validate_InvoiceLines
        /// <summary>
        /// Validates the lines of one invoice before posting, as the DataTable overload does, and
        /// returns one ERROR message for each line that can't be posted.
        /// </summary>
        public static List<MsgList> Validate_InvoiceLines(Landaro.Utilities.Enities.sales_head_class.sales_head_data _head, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _lines, SqlDataAdapter da)
        {
            // Unlike the DataTable overloads, this one neither fills posting accounts nor writes
            // anything back. It only reads the lines and looks products up through the adapter.
            List<MsgList> list_error = new List<MsgList>();
            foreach (var line in _lines)
            {
                string LineErrorMessage = "";
                // Null fields are read as empty text or 0. So a line with no price counts as price
                // 0 in both the blank-line test and the discount test.
                string VareNr = (line.VareNr ?? "").Trim();
                string Betegnelse = line.Betegnelse ?? "";
                decimal antal = line.Antal ?? 0M;
                decimal IJ = line.Pris ?? 0M;
                decimal rabat = line.RabatPct ?? 0M;
                decimal ialt = line.Ialt ?? 0M;

                // Text lines only need a description. Every line type other than Tekst and Vare
                // gets no checks at all.
                if (line.LinieType == (short)SalesLineTypes.Tekst)
                {
                    if (Betegnelse.Length <= 0)
                        LineErrorMessage = " - Mangler en beskrivelse";
                }
                else if (line.LinieType == (short)SalesLineTypes.Vare && !(VareNr == "" && Betegnelse == "" && IJ == 0.00M))
                {
                    // The product lookup runs only when the description is present. A line missing
                    // both therefore reports only the missing description.
                    if (Betegnelse == "")
                        LineErrorMessage += " - Mangler en beskrivelse";
                    else if (db_products_func.get_product_by_product_no(VareNr, true, da).Rows.Count <= 0)
                        LineErrorMessage += " - Vare findes ikke";
                    if (antal == 0M)
                        LineErrorMessage += " - Antal må ikke være 0";
                    // The stored total must equal quantity times price minus the discount percent,
                    // rounded to 2 decimals with halves away from zero. Example: 3 at 19.99 with
                    // 10 percent gives 53.973, so Ialt must be 53.97.
                    if (Math.Round((antal * IJ * (1.00M - (rabat / 100.00M))), 2, MidpointRounding.AwayFromZero) != ialt)
                        LineErrorMessage += " - Fejl i rabatten";
                }
                // Each bad line gets one message listing all its problems, and good lines add
                // nothing. An empty list therefore means every line passed.
                if (LineErrorMessage != "")
                {
                    MsgList me = new MsgList();
                    me.Type = "ERROR";
                    me.Annex_no = _head.BilagsNr;
                    // The text has the form "Linje 3: [A100 - Skrue] - Antal må ikke være 0",
                    // tagged with the head's annex number.
                    me.Text = "Linje " + line.LinieNr + ": [" + VareNr + " - " + Betegnelse + "]" + LineErrorMessage;
                    list_error.Add(me);
                }
            }
            return list_error;
        }
        /// <summary>
        /// Each row goes through two phases. First, a row whose LinieType parses to a non-zero
        /// number and that has any of the three posting accounts empty gets those accounts looked
        /// up, and the row is written back at once. Then the row's content is checked according to
        /// its LinieType text. Every row is processed even after a failure.
        /// </summary>
        public static bool Validate_InvoiceLines(DataTable _lines, string deb_group_no, bool yes_no_messagebox, SqlDataAdapter da)
        {
            string ErrorMessage = "Følgende linjer vil ikke kunne bogføres: " + Environment.NewLine;
            // The fallback account for blank rule accounts and failed lookups is read once, before
            // the loop.
            string FinanceError = db_finance_accounts_func.get_error_account(da);
            bool valid = true;
            foreach (DataRow row in _lines.Rows)
            {
                bool LineIsOkay = true;
                string LineErrorMessage = "";

                int _linetype = 0;
                int.TryParse(row["LinieType"].ToString(), out _linetype);
                if (_linetype != 0)
                {
                    // The lookup runs when any one of the three account columns is empty after
                    // trimming, and all three are then overwritten from the rule.
                    if (string.IsNullOrEmpty(row["VareSalgsFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["VareForbrugFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["LagerFinansNr"].ToString().Trim()))
                    {
                        try
                        {
                            // The direct cast needs VareNr to be a string, so a NULL value throws.
                            // An unknown product also throws when Rows[0] is read, and both cases
                            // land in the catch.
                            DataTable variable = db_products_func.get_product_by_product_no((string)row["VareNr"], true, da);
                            int fakid = -1;
                            // int.TryParse replaces the -1 with 0 when deb_group_no isn't a
                            // number, so the rule is then looked up for debtor group 0.
                            int.TryParse(deb_group_no, out fakid);
                            int _vare_grp = 0;
                            // A product group that isn't numeric leaves _vare_grp at 0, and the
                            // rule is then looked up for item group 0.
                            bool success = Int32.TryParse(variable.Rows[0]["Gruppe"].ToString(), out _vare_grp);
                            DataTable result = new DataTable();
                            // The sales accounting rule is chosen by the pair of item group and
                            // debtor group, and only its first row is used.
                            result = db_accounting_func.get_sales_accounting(_vare_grp, fakid, da);
                            if (result.Rows.Count > 0)
                            {
                                row["VareSalgsFinansNr"] = result.Rows[0]["VareSalgFinansNr"];
                                row["VareForbrugFinansNr"] = result.Rows[0]["VareForbrugFinansNr"];
                                row["LagerFinansNr"] = result.Rows[0]["LagerFinansNr"];
                                // Blank accounts in the rule are replaced by the fallback account.
                                // After a rule is found, none of the three columns is left empty.
                                if (Convert.ToString(result.Rows[0]["VareSalgFinansNr"]) == "") row["VareSalgsFinansNr"] = FinanceError;
                                if (Convert.ToString(result.Rows[0]["VareForbrugFinansNr"]) == "") row["VareForbrugFinansNr"] = FinanceError;
                                if (Convert.ToString(result.Rows[0]["LagerFinansNr"]) == "") row["LagerFinansNr"] = FinanceError;
                            }
                            else
                            {
                                // A missing rule leaves the row's accounts as they were and marks
                                // the line as failing. The row is still written back below.
                                LineErrorMessage += "\n\r - Fejl i Salgskonteringsreglerne for varegruppe: " + variable.Rows[0]["Gruppe"] + " med debitorgruppe: " + fakid;
                                LineIsOkay = false;
                            }
                        }
                        catch
                        {
                            // Any exception in the lookup puts the fallback account in all three
                            // columns without marking the line as failing.
                            row["VareSalgsFinansNr"] = FinanceError;
                            row["VareForbrugFinansNr"] = FinanceError;
                            row["LagerFinansNr"] = FinanceError;
                        }

                        // The row is written back by its index in _lines, with the column name Id
                        // passed along. This happens before the content check, so the accounts are
                        // saved even when the line fails later.
                        int varem = _lines.Rows.IndexOf(row);
                        int up = ToolLib.DbFunctionsAll.DoUpdate(_lines, varem, 1, true, "Id");
                    }
                }
                // The content checks read the row again, after any account changes above. Numbers
                // that can't be parsed count as 0.
                string Linietype = row["LinieType"].ToString().Trim();
                string VareNr = row["VareNr"].ToString().Trim();
                string Betegnelse = row["Betegnelse"].ToString();
                decimal antal = 0M;
                decimal.TryParse(row["Antal"].ToString(), out antal);
                decimal IJ = 0M;
                decimal.TryParse(row["Pris"].ToString(), out IJ);
                decimal rabat = 0M;
                decimal.TryParse(row["RabatPct"].ToString(), out rabat);
                decimal ialt = 0M;
                decimal.TryParse(row["Ialt"].ToString(), out ialt);

                if (Linietype == "Tekst")
                {
                    if (Betegnelse.Length <= 0)
                    {
                        LineIsOkay = false;
                        LineErrorMessage = "\n\r - Mangler en beskrivelse";
                    }
                }
                else if (Linietype == "Vare")
                {
                    // A Vare row whose item number and description are empty and whose price is
                    // zero counts as a blank placeholder and gets no checks.
                    if (VareNr == "" && Betegnelse == "" && IJ == 0.00M)
                    {
                        //skip validering
                    }
                    else
                    {
                        // The product is looked up even when the description is missing, but its
                        // result is used only when the description is present.
                        DataTable R = db_products_func.get_product_by_product_no(VareNr, true, da);
                        if (Betegnelse == "")
                        {
                            LineErrorMessage += "\n\r - Mangler en beskrivelse";
                            LineIsOkay = false;
                        }
                        else if (R.Rows.Count <= 0)
                        {
                            LineErrorMessage += "\n\r - Vare findes ikke";
                            LineIsOkay = false;
                        }

                        // A zero quantity is reported in addition to any description or product
                        // problem on the same line.
                        if (antal == 0M)
                        {
                            LineErrorMessage += "\n\r - Antal må ikke være 0";
                            LineIsOkay = false;
                        }
                        // Midpoints round away from zero. For example, 1 at 10.05 with 50 percent
                        // gives 5.025, so Ialt must be 5.03, not 5.02.
                        if (Math.Round((antal * IJ * (1.00M - (rabat / 100.00M))), 2, MidpointRounding.AwayFromZero) != ialt)
                        {
                            LineErrorMessage += "\n\r - Fejl i rabatten";
                            LineIsOkay = false;
                        }
                    }
                }
                else if (Linietype == "Finans")
                {
                }
                else if (Linietype == "Ressource")
                {
                }
                // Each failing line's text is added to ErrorMessage. valid turns false at the
                // first bad line and stays false while the remaining rows are still filled and
                // checked.
                if (!LineIsOkay)
                    ErrorMessage += "\n\r Linje " + row["LinieNr"] + ": [" + VareNr + " - " + Betegnelse + "]" + LineErrorMessage + "\n\r";
                if (valid)
                    valid = LineIsOkay;
            }
            if (!valid)
            {
            }
            return valid;
        }

        /// <summary>
        /// Same phases as the overload above, except that the row is written back with DoUpdate_WOC
        /// on the connection cn the caller supplies.
        /// </summary>
        public static bool Validate_InvoiceLines(DataTable _lines, string deb_group_no, bool yes_no_messagebox, SqlDataAdapter da, SqlConnection cn)
        {
            string ErrorMessage = "Følgende linjer vil ikke kunne bogføres: " + Environment.NewLine;
            string FinanceError = db_finance_accounts_func.get_error_account(da);
            bool valid = true;
            foreach (DataRow row in _lines.Rows)
            {
                bool LineIsOkay = true;
                string LineErrorMessage = "";

                int _linetype = 0;
                int.TryParse(row["LinieType"].ToString(), out _linetype);
                if (_linetype != 0)
                {
                    if (string.IsNullOrEmpty(row["VareSalgsFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["VareForbrugFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["LagerFinansNr"].ToString().Trim()))
                    {
                        try
                        {
                            DataTable variable = db_products_func.get_product_by_product_no((string)row["VareNr"], true, da);
                            int fakid = -1;
                            int.TryParse(deb_group_no, out fakid);
                            int _vare_grp = 0;
                            bool success = Int32.TryParse(variable.Rows[0]["Gruppe"].ToString(), out _vare_grp);
                            DataTable result = new DataTable();
                            result = db_accounting_func.get_sales_accounting(_vare_grp,fakid, da);
                            if (result.Rows.Count > 0)
                            {
                                row["VareSalgsFinansNr"] = result.Rows[0]["VareSalgFinansNr"];
                                row["VareForbrugFinansNr"] = result.Rows[0]["VareForbrugFinansNr"];
                                row["LagerFinansNr"] = result.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(result.Rows[0]["VareSalgFinansNr"]) == "") row["VareSalgsFinansNr"] = FinanceError;
                                if (Convert.ToString(result.Rows[0]["VareForbrugFinansNr"]) == "") row["VareForbrugFinansNr"] = FinanceError;
                                if (Convert.ToString(result.Rows[0]["LagerFinansNr"]) == "") row["LagerFinansNr"] = FinanceError;
                            }
                            else
                            {
                                LineErrorMessage += "\n\r - Fejl i Salgskonteringsreglerne for varegruppe: " + variable.Rows[0]["Gruppe"] + " med debitorgruppe: " + fakid;
                                LineIsOkay = false;
                            }
                        }
                        catch
                        {
                            row["VareSalgsFinansNr"] = FinanceError;
                            row["VareForbrugFinansNr"] = FinanceError;
                            row["LagerFinansNr"] = FinanceError;
                        }

                        int varem = _lines.Rows.IndexOf(row);
                        // The write-back goes through the caller's connection cn, while the
                        // lookups still go through da.
                        int up = ToolLib.DbFunctionsAll.DoUpdate_WOC(_lines, varem, 1, true, "Id",cn);
                    }
                }
                string Linietype = row["LinieType"].ToString().Trim();
                string VareNr = row["VareNr"].ToString().Trim();
                string Betegnelse = row["Betegnelse"].ToString();
                decimal antal = 0M;
                decimal.TryParse(row["Antal"].ToString(), out antal);
                decimal IJ = 0M;
                decimal.TryParse(row["Pris"].ToString(), out IJ);
                decimal rabat = 0M;
                decimal.TryParse(row["RabatPct"].ToString(), out rabat);
                decimal ialt = 0M;
                decimal.TryParse(row["Ialt"].ToString(), out ialt);

                if (Linietype == "Tekst")
                {
                    if (Betegnelse.Length <= 0)
                    {
                        LineIsOkay = false;
                        LineErrorMessage = "\n\r - Mangler en beskrivelse";
                    }
                }
                else if (Linietype == "Vare")
                {
                    if (VareNr == "" && Betegnelse == "" && IJ == 0.00M)
                    {
                        //skip validering
                    }
                    else
                    {
                        DataTable R = db_products_func.get_product_by_product_no(VareNr, true, da);
                        if (Betegnelse == "")
                        {
                            LineErrorMessage += "\n\r - Mangler en beskrivelse";
                            LineIsOkay = false;
                        }
                        else if (R.Rows.Count <= 0)
                        {
                            LineErrorMessage += "\n\r - Vare findes ikke";
                            LineIsOkay = false;
                        }

                        if (antal == 0M)
                        {
                            LineErrorMessage += "\n\r - Antal må ikke være 0";
                            LineIsOkay = false;
                        }

                        if (Math.Round((antal * IJ * (1.00M - (rabat / 100.00M))), 2, MidpointRounding.AwayFromZero) != ialt)
                        {
                            LineErrorMessage += "\n\r - Fejl i rabatten";
                            LineIsOkay = false;
                        }
                    }
                }
                else if (Linietype == "Finans")
                {
                }
                else if (Linietype == "Ressource")
                {
                }
                if (!LineIsOkay)
                    ErrorMessage += "\n\r Linje " + row["LinieNr"] + ": [" + VareNr + " - " + Betegnelse + "]" + LineErrorMessage + "\n\r";
                if (valid)
                    valid = LineIsOkay;
            }
            if (!valid)
            {
            }
            return valid;
        }

        /// <summary>
        /// Variant without an adapter. The fallback account comes from DBFaste.GetfejlkontoKonto,
        /// and products and rules come from DBVareFunc and DBSalgskonteringFunc. The fallback
        /// account is read again for every row that needs accounts.
        /// </summary>
        public static bool Validate_InvoiceLines(DataTable _lines, string deb_group_no, bool yes_no_messagebox)
        {
            string ErrorMessage = "Følgende linjer vil ikke kunne bogføres: " + Environment.NewLine;
            bool valid = true;
            foreach (DataRow row in _lines.Rows)
            {
                bool LineIsOkay = true;
                string LineErrorMessage = "";

                int _linetype = 0;
                int.TryParse(row["LinieType"].ToString(), out _linetype);
                if (_linetype != 0)
                {
                    if (string.IsNullOrEmpty(row["VareSalgsFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["VareForbrugFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["LagerFinansNr"].ToString().Trim()))
                    {
                        DBFaste dbf = new DBFaste();
                        string _accountno = dbf.GetfejlkontoKonto();
                        try
                        {
                            DataTable variable = new DataTable();
                            variable = DBVareFunc.GetVareByVareNr((string)row["VareNr"]);
                            int fakid = -1;
                            int.TryParse(deb_group_no, out fakid);
                            // The direct int cast needs Gruppe to be stored as an int. A NULL or
                            // other type throws and lands in the catch, which fills in the
                            // fallback account.
                            DataTable result = DBSalgskonteringFunc.GetSalgskonteringskonti((int)variable.Rows[0]["Gruppe"], fakid);
                            if (result.Rows.Count > 0)
                            {
                                row["VareSalgsFinansNr"] = result.Rows[0]["VareSalgFinansNr"];
                                row["VareForbrugFinansNr"] = result.Rows[0]["VareForbrugFinansNr"];
                                row["LagerFinansNr"] = result.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(result.Rows[0]["VareSalgFinansNr"]) == "") row["VareSalgsFinansNr"] = _accountno;
                                if (Convert.ToString(result.Rows[0]["VareForbrugFinansNr"]) == "") row["VareForbrugFinansNr"] = _accountno;
                                if (Convert.ToString(result.Rows[0]["LagerFinansNr"]) == "") row["LagerFinansNr"] = _accountno;
                            }
                            else
                            {
                                LineErrorMessage += "\n\r - Fejl i Salgskonteringsreglerne for varegruppe: " + variable.Rows[0]["Gruppe"] + " med debitorgruppe: " + fakid;
                                LineIsOkay = false;
                            }
                        }
                        catch
                        {
                            row["VareSalgsFinansNr"] = _accountno;
                            row["VareForbrugFinansNr"] = _accountno;
                            row["LagerFinansNr"] = _accountno;
                        }

                        int varem = _lines.Rows.IndexOf(row);
                        int up = ToolLib.DbFunctionsAll.DoUpdate(_lines, varem, 1, true, "Id");
                    }
                }
                string Linietype = row["LinieType"].ToString().Trim();
                string VareNr = row["VareNr"].ToString().Trim();
                string Betegnelse = row["Betegnelse"].ToString();
                decimal antal = 0M;
                decimal.TryParse(row["Antal"].ToString(), out antal);
                decimal IJ = 0M;
                decimal.TryParse(row["Pris"].ToString(), out IJ);
                decimal rabat = 0M;
                decimal.TryParse(row["RabatPct"].ToString(), out rabat);
                decimal ialt = 0M;
                decimal.TryParse(row["Ialt"].ToString(), out ialt);

                if (Linietype == "Tekst")
                {
                    if (Betegnelse.Length <= 0)
                    {
                        LineIsOkay = false;
                        LineErrorMessage = "\n\r - Mangler en beskrivelse";
                    }
                }
                else if (Linietype == "Vare")
                {
                    if (VareNr == "" && Betegnelse == "" && IJ == 0.00M)
                    {
                        //skip validering
                    }
                    else
                    {
                        DataTable R = new DataTable();
                        R = Landaro.DAL.DBVareFunc.GetVareByVareNr(VareNr);
                        // In this overload the first test is on the item number. An empty VareNr
                        // adds the description message and skips the existence test.
                        if (VareNr == "")
                        {
                            LineErrorMessage += "\n\r - Mangler en beskrivelse";
                            LineIsOkay = false;
                        }
                        else if (R.Rows.Count <= 0)
                        {
                            LineErrorMessage += "\n\r - Vare findes ikke";
                            LineIsOkay = false;
                        }
                        if (antal == 0.00M)
                        {
                            LineErrorMessage += "\n\r - Antal må ikke være 0";
                            LineIsOkay = false;
                        }
                        // Same rounding rule as the other overloads: 2 decimals, with halves away
                        // from zero.
                        if (Math.Round((antal * IJ * (1.00M - (rabat / 100.00M))),2,MidpointRounding.AwayFromZero) != ialt)
                        {
                            LineErrorMessage += "\n\r - Fejl i rabatten";
                            LineIsOkay = false;
                        }
                    }
                }
                else if (Linietype == "Finans")
                {
                }
                else if (Linietype == "Ressource")
                {
                }
                if (!LineIsOkay)
                    ErrorMessage += "\n\r Linje " + row["LinieNr"] + ": [" + VareNr + " - " + Betegnelse + "]" + LineErrorMessage + "\n\r";
                if (valid)
                    valid = LineIsOkay;
            }
            if (!valid)
            {
            }
            return valid;
        }

        /// <summary>
        /// Shows a small wait form while it runs the same phases as the previous overload on
        /// _lines. deb_group_no is always the empty string here, so TryParse sets fakid to 0 and
        /// every rule is looked up with debtor group 0.
        /// </summary>
        public static bool Validate_InvoiceLines(DataTable _head, DataTable _lines, bool yes_no_messagebox)
        {
            SplashScreen.CWaitFormSmall _sf = new SplashScreen.CWaitFormSmall();
            _sf.Show();
            _sf.Apptext(ToolLib.MyAssemblyInfo.Product, "Version: " + ToolLib.MyAssemblyInfo.FileVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100); 


            string deb_group_no = "";

            string ErrorMessage = "Følgende linjer vil ikke kunne bogføres: \n\r";
            bool valid = true;
            foreach (DataRow row in _lines.Rows)
            {
                bool LineIsOkay = true;
                string LineErrorMessage = "";

                int _linetype = 0;
                int.TryParse(row["LinieType"].ToString(), out _linetype);

                if (_linetype != 0)
                {
                    if (string.IsNullOrEmpty(row["VareSalgsFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["VareForbrugFinansNr"].ToString().Trim()) || string.IsNullOrEmpty(row["LagerFinansNr"].ToString().Trim()))
                    {
                        DBFaste dbf = new DBFaste();
                        string _accountno = dbf.GetfejlkontoKonto();
                        try
                        {
                            DataTable variable = new DataTable();
                            variable = DBVareFunc.GetVareByVareNr((string)row["VareNr"]);
                            int fakid = -1;
                            int.TryParse(deb_group_no, out fakid);
                            DataTable result = DBSalgskonteringFunc.GetSalgskonteringskonti((int)variable.Rows[0]["Gruppe"], fakid);
                            if (result.Rows.Count > 0)
                            {
                                row["VareSalgsFinansNr"] = result.Rows[0]["VareSalgFinansNr"];
                                row["VareForbrugFinansNr"] = result.Rows[0]["VareForbrugFinansNr"];
                                row["LagerFinansNr"] = result.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(result.Rows[0]["VareSalgFinansNr"]) == "") row["VareSalgsFinansNr"] = _accountno;
                                if (Convert.ToString(result.Rows[0]["VareForbrugFinansNr"]) == "") row["VareForbrugFinansNr"] = _accountno;
                                if (Convert.ToString(result.Rows[0]["LagerFinansNr"]) == "") row["LagerFinansNr"] = _accountno;
                            }
                            else
                            {
                                LineErrorMessage += "\n\r - Fejl i Salgskonteringsreglerne for varegruppe: " + variable.Rows[0]["Gruppe"] + " med debitorgruppe: " + fakid;
                                LineIsOkay = false;
                            }
                        }
                        catch
                        {
                            row["VareSalgsFinansNr"] = _accountno;
                            row["VareForbrugFinansNr"] = _accountno;
                            row["LagerFinansNr"] = _accountno;
                        }

                        int varem = _lines.Rows.IndexOf(row);
                        int up = ToolLib.DbFunctionsAll.DoUpdate(_lines, varem, 1, true, "Id");
                    }
                }
                string Linietype = row["LinieType"].ToString().Trim();
                string VareNr = row["VareNr"].ToString().Trim();
                string Betegnelse = row["Betegnelse"].ToString();
                decimal antal = 0M;
                decimal.TryParse(row["Antal"].ToString(), out antal);
                decimal IJ = 0M;
                decimal.TryParse(row["Pris"].ToString(), out IJ);
                decimal rabat = 0M;
                decimal.TryParse(row["RabatPct"].ToString(), out rabat);
                decimal ialt = 0M;
                decimal.TryParse(row["Ialt"].ToString(), out ialt);

                if (Linietype == "Tekst")
                {
                    if (Betegnelse.Length <= 0)
                    {
                        LineIsOkay = false;
                        LineErrorMessage = "\n\r - Mangler en beskrivelse";
                    }
                }
                else if (Linietype == "Vare")
                {
                    if (VareNr == "" && Betegnelse == "" && IJ == 0.00M)
                    {
                        //skip validering
                    }
                    else
                    {
                        DataTable R = new DataTable();
                        R = Landaro.DAL.DBVareFunc.GetVareByVareNr(VareNr);
                        if (VareNr == "")
                        {
                            LineErrorMessage += "\n\r - Mangler en beskrivelse";
                            LineIsOkay = false;
                        }
                        else if (R.Rows.Count <= 0)
                        {
                            LineErrorMessage += "\n\r - Vare findes ikke";
                            LineIsOkay = false;
                        }
                        if (antal == 0.00M)
                        {
                            LineErrorMessage += "\n\r - Antal må ikke være 0";
                            LineIsOkay = false;
                        }
                        // This is written as 1 - rabat / 100.00M, which gives the same value as
                        // the other overloads.
                        if (Math.Round((antal * IJ * (1 - rabat / 100.00M)), 2, MidpointRounding.AwayFromZero) != ialt)
                        {
                            LineErrorMessage += "\n\r - Fejl i rabatten";
                            LineIsOkay = false;
                        }
                    }
                }
                else if (Linietype == "Finans")
                {
                }
                else if (Linietype == "Ressource")
                {
                }
                if (!LineIsOkay)
                    ErrorMessage += "\n\r Linje " + row["LinieNr"] + ": [" + VareNr + " - " + Betegnelse + "]" + LineErrorMessage + "\n\r";
                if (valid)
                    valid = LineIsOkay;
            }
            if (!valid)
            {
            }

            // The wait form is closed once every row has been handled, just before the result is
            // returned.
            _sf.Close();
            return valid;
        }
        #endregion

        #region Validate_employee_with_email_exist
        /// <summary>
        /// True when another employee already uses the email. Any match with a different id counts.
        /// For a new employee, with id 0, any match at all counts. The employee's own row alone
        /// gives false, so saving without changing the email passes.
        /// </summary>
        public static bool Validate_employee_with_email_exist(int employee_id, string email)
        {
            bool found_email = false;
            using (db_conn dbc = new db_conn())
            {
                DataTable dt = new DataTable();
                dt = db_employees_func.get_employee_by_email(email, dbc.da);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The cast needs id to be stored as an int.
                        if ((int)dr["id"] != employee_id || employee_id == 0)
                            found_email = true;


                        string _id = dr["id"].ToString();
                    }
                }
            }

            return found_email;
        }
        #endregion
        #region validate_work_order
        /// <summary>
        /// Check om arbejdsordre findes 
        /// </summary>
        /// <param name="annex_no"></param>
        /// <returns></returns>
        public static bool ValidateWorkOrderExist(int annex_no)
        {
            using (db_conn dbc = new db_conn())
            {
                // Whether the work order exists is decided entirely by
                // db_work_order_func.work_order_tmp_exist on a connection opened for this call.
                bool exist = db_work_order_func.work_order_tmp_exist(annex_no, dbc.da);
                return exist;
            }
        }
        #endregion

        #region Validate_account_no
        /// <summary>
        /// Adds every problem to ErrorMsg rather than stopping at the first one. It returns true
        /// only when the list is empty afterwards, so entries already in the caller's list also
        /// make it false.
        /// </summary>
        public static bool Validate_account_no(string account_no, bool val_account_no_exist, ref List<string> ErrorMsg)
        {
            int account_no_int = 0;
            int.TryParse(account_no, out account_no_int);

            // A null or empty number gets both this message and the format message below, since it
            // differs from "0".
            if (string.IsNullOrEmpty(account_no))
                ErrorMsg.Add("Kontonummer mangler");

            // The round trip through int is what enforces the format. "007" parses to 7 and comes
            // back as "7", " 12" comes back as "12", and "12a" fails to parse, leaves 0 and comes
            // back as "0". Each of these therefore differs from the input and is rejected. "0" and
            // negative numbers round-trip to themselves, so they are rejected by the value test.
            if (account_no != System.Convert.ToString(account_no_int) || account_no_int <= 0)
                ErrorMsg.Add("Kontonummer skal være et naturlige tal: " + System.Environment.NewLine +
                " - Skal være større end 0 " + System.Environment.NewLine +
                " - Må ikke starte med 0 " + System.Environment.NewLine +
                " - Må ikke indeholde mellemrum, bogstaver eller symboler");

            // The existence lookup uses the parsed number, so with an invalid text it asks about
            // account 0. A duplicate is reported for a valid number that already exists.
            if (val_account_no_exist && Validate_account_no_exist(account_no_int))
                ErrorMsg.Add("Kontonummer " + account_no_int + " findes i forvejen, kan ikke oprettes igen!");

            if (ErrorMsg.Count == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The format check alone, its messages joined into one text.
        /// </summary>
        public static bool Validate_account_no(string account_no, ref string ErrorMsg)
        {
            List<string> errors = new List<string>();
            // The existence lookup is switched off here, so only the empty and format tests run.
            bool valid = Validate_account_no(account_no, false, ref errors);
            // ErrorMsg is always overwritten, and holds no text at all on success.
            ErrorMsg = string.Join(System.Environment.NewLine, errors);
            return valid;
        }

        public static bool Validate_account_no_exist(string account_no)
        {
            int account_no_int = 0;
            // A non-numeric text is checked as account 0.
            int.TryParse(account_no, out account_no_int);
            return Validate_account_no_exist(account_no_int);
        }

        public static bool Validate_account_no_exist(int account_no)
        {
            bool exist = true;
            using (db_conn dbc = new db_conn())
            {
                DataTable Ft = new DataTable();
                // True when a finance account row with that number exists. The connection is
                // opened and disposed inside this call.
                Ft = db_finance_accounts_func.get_finance_account(account_no, dbc.da);
                if (Ft.Rows.Count != 0)
                    exist = true;
                else
                    exist = false;
            }
            return exist;
        }
        #endregion
    }
}
