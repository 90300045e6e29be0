/*
 * Wraps the finance-account queries of DBFinansKonti as static methods that return DataTables,
 * decimals, bools or strings for balances, period results, VAT entries and account lookups. Each
 * wrapper sets a default result, replaces it with the value of the matching DBFinansKonti call and
 * returns it, using only locals, so calls do not depend on each other or need any order. The
 * filtered GetBalance overload first gets the plain balance, then reads the account list through
 * its own db_conn and deletes rows outside the chosen groups. GetFinansType touches no database
 * and builds a fixed lookup table in memory.
 */
using System;
using Landaro.DTO;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
    {
        /// <summary>
        /// Static facade over DBFinansKonti: each call opens its own DBFinansKonti inside a using
        /// block, so it is disposed even when the call throws. Most calls catch and drop any
        /// exception, while GetPeriodeDrift, GetFinanskonto, GetPeriodeDriftResult, FinansKontoFindes
        /// and HarFinansKontoPoster rethrow it. For the others, callers cannot tell a database
        /// failure from a genuinely empty result: tables come back empty with no columns, decimals
        /// as 0, bools as false and names as "".
        /// </summary>
        public partial class DBFinansKontiFunc
        {

            #region Get Finanskonti

            #region Get Finanskonti med saldoer

            public static DataTable GetFinansKontiWithSaldo(DateTime FraDato, DateTime TilDato)
            {
                // The table is created up front so that a throwing call still returns a non-null
                // table with no columns and no rows, and callers can test Rows.Count without a
                // null check.
                DataTable tblFinansKonti=new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetFinansKontiWithSaldo(FraDato, TilDato);
                    }
                    catch (Exception Ex)
                    {
                        // The exception text goes into a local that is never read, and execution
                        // falls through to the return with the initial table.
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }

            /// <summary>
            /// Both date ranges go to DBFinansKonti unchanged and in the same order, the saldo pair
            /// first and the period pair second, so swapping arguments here would swap them in the
            /// query as well.
            /// </summary>
            public static DataTable get_finansKonti_with_saldo_period(DateTime saldo_from_date, DateTime saldo_to_date, DateTime period_from_date, DateTime period_to_date)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.get_finansKonti_with_saldo_period(saldo_from_date, saldo_to_date, period_from_date, period_to_date);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }

            /// <summary>
            /// Same as the four-date overload, but _konto_no is passed as the first argument of the
            /// matching DBFinansKonti overload. The string first parameter is what makes the
            /// compiler pick this overload.
            /// </summary>
            public static DataTable get_finansKonti_with_saldo_period(string _konto_no, DateTime saldo_from_date, DateTime saldo_to_date, DateTime period_from_date, DateTime period_to_date)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.get_finansKonti_with_saldo_period(_konto_no, saldo_from_date, saldo_to_date, period_from_date, period_to_date);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }

            #endregion

            /// <summary>
            /// Returns 0.00m when the period has no result; a failed query throws.
            /// </summary>
            public static decimal GetPeriodeDrift(DateTime FraDato, DateTime TilDato, string Thiskonto)
            {
                decimal mValue= 0.00m;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        mValue = _db.GetPeriodeDrift(FraDato, TilDato, Thiskonto);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                        // A bare throw keeps the original stack trace, unlike throw Ex. The using
                        // block still disposes _db while the exception leaves the method.
                        throw;
                    }
                }
                return mValue;
            }

            /// <summary>
            /// Separate call from GetPeriodeDrift, with a fallback of 0.00m on any
            /// exception.
            /// </summary>
            public static decimal GetPeriodeDriftWith0(DateTime FraDato, DateTime TilDato, string Thiskonto)
            {
                decimal mValue = 0.00m;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // This calls a different DBFinansKonti method from GetPeriodeDrift, not
                        // GetPeriodeDrift with a catch added, so the two can differ in more than
                        // their error handling.
                        mValue = _db.GetPeriodeDriftWith0(FraDato, TilDato, Thiskonto);
                    }
                    catch (Exception Ex)
                    {
                        // With no rethrow here, a failure returns the initial 0.00m, which looks
                        // the same as a real zero result.
                        string message = Ex.Message;
                    }
                }
                return mValue;
            }

            /// <summary>
            /// The public name differs from the DBFinansKonti method it calls, GetAllFinansKonti,
            /// so searching for one name does not find the other.
            /// </summary>
            public static DataTable GetAllFianskonti()
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetAllFinansKonti();
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }
            /// <summary>
            /// An unknown account number gives an empty table and a failed query throws, so check
            /// Rows.Count before reading row 0.
            /// </summary>
            public static DataTable GetFinanskonto(string _kontoNr)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetFinansKonto(_kontoNr);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                        // Rethrowing here is what lets callers tell a failed lookup apart from an
                        // unknown account number, which returns an empty table.
                        throw;
                    }
                }
                return tblFinansKonti;
            }
            public static DataTable GetAllFinansKontiPrimo()
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // A pass-through with the same fallback as the other table wrappers: on
                        // failure the caller gets a table with no columns, so reading a column by
                        // name from it throws.
                        tblFinansKonti = _db.GetAllFinansKontiPrimo();
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }
            /// <summary>
            /// The date-only overload of three GetPeriodeMomsPoster wrappers. Each one forwards its
            /// arguments to the DBFinansKonti overload with the same parameter list.
            /// </summary>
            public static DataTable GetPeriodeMomsPoster(DateTime FraDato, DateTime TilDato)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetPeriodeMomsPoster(FraDato, TilDato);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }
            /// <summary>
            /// Takes two account strings, _kontoInd and _kontoUd, and differs from the one-account
            /// overload below only by that extra string. A call with two strings, two dates and a
            /// bool binds here.
            /// </summary>
            public static DataTable GetPeriodeMomsPoster(string _kontoInd, string _kontoUd, DateTime FraDato, DateTime TilDato,bool _with_primo_record)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetPeriodeMomsPoster(_kontoInd, _kontoUd, FraDato, TilDato, _with_primo_record);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }
            /// <summary>
            /// The one-account variant. _with_primo_record is passed through unchanged, and its
            /// effect is decided inside DBFinansKonti.
            /// </summary>
            public static DataTable GetPeriodeMomsPoster(string _konto, DateTime FraDato, DateTime TilDato, bool _with_primo_record)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetPeriodeMomsPoster(_konto,FraDato, TilDato, _with_primo_record);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }
            /// <summary>
            /// Dim is the last parameter here but the first in GetFinansKontiPrDim. The filtered
            /// overload below calls this method, so a failure here passes an empty table on to the
            /// filter.
            /// </summary>
            public static DataTable GetBalance(DateTime FraDato, DateTime TilDato, string Dim)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        tblFinansKonti = _db.GetBalance(FraDato, TilDato, Dim);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }
            /// <summary>
            /// The balance as above; with account groups on the reports and groups chosen, only the
            /// accounts whose FinanceGroup is one of them are kept.
            /// </summary>
            public static DataTable GetBalance(DateTime FraDato, DateTime TilDato, string Dim, System.Collections.Generic.List<string> FinanceGroup_list, bool account_groups_on_repports)
            {
                // If the plain balance query failed, this table has no rows, so the delete loop
                // further down does nothing and no KontoNr column is read.
                DataTable tblFinansKonti = GetBalance(FraDato, TilDato, Dim);
                // An empty or null group list means no filter at all, not "keep nothing". For
                // example, account_groups_on_repports = true with a list of zero groups returns
                // the whole balance.
                if (!account_groups_on_repports || FinanceGroup_list == null || FinanceGroup_list.Count == 0)
                    return tblFinansKonti;
                DataTable tblAccounts;
                // This lookup has no try/catch of its own, so unlike the plain GetBalance this
                // overload can throw from the account read. The db_conn is disposed as soon as the
                // read ends.
                using (db_conn conn = new db_conn())
                    tblAccounts = db_finance_accounts_func.get_all_finance_accounts(true, true, true, conn.da);
                // The set holds the account numbers to keep, so each balance row costs one hash
                // lookup. For groups {"A","B"} and accounts K1 in A and K2 in C, keep becomes
                // {K1}.
                System.Collections.Generic.HashSet<string> keep = new System.Collections.Generic.HashSet<string>();
                // List.Contains compares with ordinal string equality, so a group value that
                // differs only in case or spacing from a list entry is not matched.
                foreach (DataRow row in tblAccounts.Rows)
                    if (FinanceGroup_list.Contains(Convert.ToString(row["FinanceGroup"])))
                        keep.Add(Convert.ToString(row["KontoNr"]));
                // Select() returns an array of the rows, so deleting while looping does not change
                // the collection being enumerated. Continuing the example, balance rows K1, K2 and
                // K3 leave only K1.
                foreach (DataRow row in tblFinansKonti.Select())
                    if (!keep.Contains(Convert.ToString(row["KontoNr"])))
                        row.Delete();
                // AcceptChanges removes the rows marked Deleted. Without it they would stay in
                // Rows and still count in Rows.Count, and reading their fields would throw
                // DeletedRowInaccessibleException.
                tblFinansKonti.AcceptChanges();
                return tblFinansKonti;
            }
            /// <summary>
            /// Returns the period result; a failed query throws instead of returning 0.00m.
            /// </summary>
            public static decimal GetPeriodeDriftResult(DateTime fradato, DateTime tildato)
            {
                decimal mValue = 0.00m;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // This takes only the date range and no account, unlike GetPeriodeDrift.
                        // That is why the two wrappers cannot share a signature.
                        mValue = _db.GetPeriodeDriftResult(fradato, tildato);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                        throw;
                    }
                }
                return mValue;
            }
            /// <summary>
            /// There are no parameters, so the date range is chosen inside DBFinansKonti, and
            /// callers cannot set it through this wrapper.
            /// </summary>
            public static decimal GetPeriodeDriftÅrTilDato()
            {
          
                decimal mValue = 0.00m;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        mValue = _db.GetPeriodeDriftÅrTilDato();
                    }
                    catch (Exception Ex)
                    {
                        // On failure the initial 0.00m comes back and cannot be told apart from a
                        // real zero result.
                        string message = Ex.Message;
                    }
                }
                return mValue;   
            }
            public static DataTable GetFinansKontoList()
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // A plain pass-through; how its rows differ from those of
                        // GetFinansKontoSelectList is decided by DBFinansKonti.
                        tblFinansKonti = _db.GetFinansKontoList();
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }

            public static DataTable GetFinansKontoSelectList()
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // A pass-through with the same empty-table fallback on failure as
                        // GetFinansKontoList.
                        tblFinansKonti = _db.GetFinansKontoSelectList();
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }

            /// <summary>
            /// Retunere de Finanskonti som har poster mellem 2 datoer 
            /// </summary>
            /// <param name="FraDato">Fra dato</param>
            /// <param name="TilDato">Til dato</param>
            /// <returns></returns>
            public static DataTable GetFinansKonti(DateTime FraDato, DateTime TilDato)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // The date range is forwarded as is; FraDato and TilDato are not checked,
                        // so a reversed range goes to the query unchanged.
                        tblFinansKonti = _db.GetFinansKonti(FraDato, TilDato);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }


            public static DataTable GetFinansType()
            {
                // The table is built in memory with no database call, so each call returns a new
                // table with the same four rows.
                DataTable tblFinansKontoType = new DataTable();
                try
                {
                    // All three columns are typed String, so the integers 1 to 4 passed to
                    // Rows.Add are stored as the strings "1" to "4". Compare TypeID as text, for
                    // example row["TypeID"].ToString() == "2" for Debitor.
                    tblFinansKontoType.Columns.Add("TypeID", typeof(String));
                    tblFinansKontoType.Columns.Add("TypeName", typeof(String));
                    tblFinansKontoType.Columns.Add("Description", typeof(String));
                    tblFinansKontoType.Rows.Add(1, "Finans", "Dette er Finans");
                    tblFinansKontoType.Rows.Add(2, "Debitor", "Dette er Debitor");
                    tblFinansKontoType.Rows.Add(3, "Kreditor", "Dette er Kreditor");
                    tblFinansKontoType.Rows.Add(4, "Medlem", "Dette er Medlem");
                }
                catch (Exception Ex)
                {
                    string message = Ex.Message;
                }
                return tblFinansKontoType;
            }

            public static DataTable GetFinansKontiResultat(DateTime FraDato, DateTime TilDato)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // The third argument is always false here, and callers have no way to pass
                        // true through this wrapper.
                        tblFinansKonti = _db.GetFinansKontiResultat(FraDato, TilDato, false);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }

            public static DataTable GetFinansKontiPrDim(string Dim, DateTime FraDato, DateTime TilDato)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // Dim comes first in both PrDim wrappers and is forwarded in that
                        // position. Because the parameter types differ, the compiler rejects a
                        // call with the arguments in the wrong order.
                        tblFinansKonti = _db.GetFinansKontiPrDim(Dim, FraDato, TilDato);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }
            public static DataTable GetFinansKontiResultatPrDim(string Dim, DateTime FraDato, DateTime TilDato)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // Same argument order and fallback as GetFinansKontiPrDim, but it calls
                        // the result query of DBFinansKonti, not the account query.
                        tblFinansKonti = _db.GetFinansKontiResultatPrDim(Dim, FraDato, TilDato);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }
            #endregion


            public static DataTable GetAllFianskontiList()
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // Like GetAllFianskonti, the public name differs from the
                        // GetAllFinansKontiList method it calls.
                        tblFinansKonti = _db.GetAllFinansKontiList();
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return tblFinansKonti;
            }

            /// <summary>
            /// False means that the account does not exist; a failed lookup throws.
            /// </summary>
            public static bool FinansKontoFindes(string KontoNummer)
            {
                bool _ReturnValue = false;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        _ReturnValue = _db.FinansKontoFindes(KontoNummer);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                        throw;
                    }
                    // The return sits inside the using block, so the value is read first and
                    // Dispose runs as the method exits.
                    return _ReturnValue;
                }
            }

            /// <summary>
            /// False means "no entries"; a failed query throws.
            /// </summary>
            public static bool HarFinansKontoPoster(string KontoNummer)
            {
                bool _ReturnValue = false;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        _ReturnValue = _db.HarFinansKontoPoster(KontoNummer);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                        throw;
                    }
                    return _ReturnValue;
                }
            }
            public static bool RetKontoNrPoster(string GammeltKontoNummer, string NytKontoNr)
            {
                // Here false covers both a false result from the data layer and any exception,
                // since this catch does not rethrow.
                bool _ReturnValue = false;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // RetKontoNrPoster and RetKontoNr each get their own DBFinansKonti
                        // instance. The code shown does not tie the two together, so calling both,
                        // and in which order, is left to the caller.
                        _ReturnValue = _db.RetKontoNrPoster(GammeltKontoNummer, NytKontoNr);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                    return _ReturnValue;
                }
            }
            public static bool RetKontoNr(string GammeltKontoNummer, string NytKontoNr)
            {
                bool _ReturnValue = false;
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // As in RetKontoNrPoster, false comes back either from the data layer or
                        // from a dropped exception, and callers cannot tell which.
                        _ReturnValue = _db.RetKontoNr(GammeltKontoNummer, NytKontoNr);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                    return _ReturnValue;
                }
            }

            public static string GetFinansKontoNavn(string KontoNummer)
            {
                // The empty string is only the fallback for a failed call. Whatever
                // _db.GetFinansKontoNavn returns otherwise, null included, is passed back
                // unchanged.
                string _ReturnValue = "";
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        _ReturnValue = _db.GetFinansKontoNavn(KontoNummer);
                    }
                    catch (Exception Ex)
                    {
                        string message = Ex.Message;
                    }
                }
                return _ReturnValue;
            }


            /// <summary>
            /// Retunere de Finanskonti som har balancepoter - Director Report
            /// </summary>
            /// <param name="FraDato">Fra dato</param>
            /// <param name="TilDato">Til dato</param>
            /// <param name="kontoNummer">Account number</param>
            /// <param name="Dim">Dimesion</param>
            /// <returns></returns>
            public static DataTable GetBalanceDashBorad(DateTime FraDato, DateTime TilDato, string Dim, string kontoNummer)
            {
                DataTable tblFinansKonti = new DataTable();
                using (DBFinansKonti _db = new DBFinansKonti())
                {
                    try
                    {
                        // The wrapper's name is spelled GetBalanceDashBorad, while the method it
                        // calls is GetBalanceDashBoard. The arguments keep their order, with Dim
                        // before kontoNummer.
                        tblFinansKonti = _db.GetBalanceDashBoard(FraDato, TilDato, Dim, kontoNummer);
                    }
                    catch (Exception Ex)
                    {
                        // On failure the dashboard gets a table with no columns, so code that
                        // binds to named columns must check Columns or Rows.Count first.
                        string message = Ex.Message;
                    }

                }
                return tblFinansKonti;
            }

        }
    }
