/*
 * Reads invoice data for EU trade reporting: sales invoices to, and purchase invoices from,
 * accounts whose country is an EU member other than DK, within a date period, for the company in
 * GlobalVar.ActiveId. Every query runs through a SqlDataAdapter that the caller supplies. Each
 * method clears the adapter's parameters, sets its command text and fills a new DataTable, so the
 * adapter keeps the last query after each call. The tax-code variants first fill the period table
 * and then run a second query on the same adapter, keeping only the rows whose header has one tax
 * code. db_intra_statistics_func wraps each call in a using block and logs failures; most wrappers
 * then return an empty table or false, while the two plain period wrappers rethrow.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_intra_statistics : IDisposable
    {
        /// <summary>
        /// Joins each sales invoice to its customer through FakKundeNr, and the customer's Land to
        /// Countries. The inner join drops customers whose Land has no Countries row, and the WHERE
        /// clause keeps only EU members other than DK with a non-empty Land. The RV amounts are
        /// read as stored on FAKHVD, and rows are ordered by country, customer number and invoice
        /// date.
        /// </summary>
        public DataTable get_all_sales_invoice_period(DateTime _from_date, DateTime _to_date, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("sales_intra_statistics");
            // Removes the parameters of whatever query the shared adapter ran before, so none of
            // them stay on this command.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string _sql = "";

            _sql =
                "SELECT Debitor.Land, 'export' AS record_type, Debitor.SECVR AS CVR, FAKHVD.FakKundeNavn AS Kundenavn, FAKHVD.FakKundeNr AS Kundenummer, FAKHVD.BilagsNr AS Faktura, FAKHVD.BilagsDato AS Dato, FAKHVD.Valuta, FAKHVD.Kurs, FAKHVD.MomsPct, FAKHVD.Subtotal, " +
                "FAKHVD.Momspligtigt, FAKHVD.Moms, FAKHVD.Ialt, FAKHVD.id, FAKHVD.TransAkt, FAKHVD.SubtotalRV, FAKHVD.MomspligtigtRV, " +
                "FAKHVD.MomsRV, FAKHVD.IaltRV " +
                "FROM FAKHVD INNER JOIN Debitor ON FAKHVD.Company = Debitor.Company AND FAKHVD.FakKundeNr = Debitor.DebitorNr INNER " +
                "JOIN Countries ON Debitor.Land=Countries.Country_ShortName " +
                "WHERE(FAKHVD.BilagsDato>=@FromDate AND FAKHVD.BilagsDato<@ToDate) AND(FAKHVD.Company=@Company) " +
                "AND ((Debitor.Land <> N'DK') AND (Debitor.Land <> N'') AND (Debitor.Land IS NOT NULL)) AND Countries.is_eu_member=1 ORDER BY Debitor.Land, FAKHVD.FakKundeNr, FAKHVD.BilagsDato";

            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@Company"].Value = GlobalVar.ActiveId;

            da.SelectCommand.Parameters.Add("@FromDate", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@FromDate"].Value = _from_date;

            // The end bound is exclusive (<), so the to date is moved forward one day to take in
            // the whole last day. A to date at midnight becomes midnight of the next day, so an
            // invoice stamped at any time on the last day still counts. A to date of
            // DateTime.MaxValue makes AddDays throw ArgumentOutOfRangeException.
            _to_date = _to_date.AddDays(1);
            da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@ToDate"].Value = _to_date;

            da.SelectCommand.CommandText = _sql;
            da.Fill(dt);
            // The column is added after Fill, so the rows that are already loaded take its
            // default.
            add_invoice_selected(dt);
            return dt;
        }

        /// <summary>
        /// Uses the same period, country and EU filters as the sales query, but on PurchTable
        /// joined to Kreditor through FakKundeNr = KreditorNr, with record_type import. The RV
        /// amounts are worked out here as amount times Kurs / 100, rounded to two decimals. A Kurs
        /// of 100 leaves an amount as it is, and a Kurs of 200 doubles it.
        /// </summary>
        public DataTable get_all_purch_invoice_period(DateTime _from_date, DateTime _to_date, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("purch_intra_statistics");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string _sql = "";

            _sql =
                "SELECT Kreditor.Land, 'import' AS record_type, Kreditor.SECVR AS CVR, PurchTable.FakKundeNavn AS Kundenavn, " +
                "PurchTable.FakKundeNr AS Kundenummer, PurchTable.BilagsNr AS Faktura, PurchTable.BilagsDato AS Dato, PurchTable.Valuta, PurchTable.Kurs, " +
                "PurchTable.MomsPct, PurchTable.Subtotal, PurchTable.Momspligtigt, PurchTable.Moms, PurchTable.Ialt, PurchTable.id, PurchTable.TransAkt, " +
                "ROUND(PurchTable.Subtotal * (PurchTable.Kurs / 100), 2) AS SubtotalRV, ROUND(PurchTable.Momspligtigt * (PurchTable.Kurs / 100), 2) AS MomspligtigtRV, " +
                "ROUND(PurchTable.Moms * (PurchTable.Kurs / 100), 2) AS MomsRV, ROUND(PurchTable.Ialt * (PurchTable.Kurs / 100), 2) AS IaltRV " +
                "FROM PurchTable INNER JOIN Kreditor ON PurchTable.Company = Kreditor.Company AND PurchTable.FakKundeNr = Kreditor.KreditorNr " +
                "INNER JOIN Countries ON Kreditor.Land=Countries.Country_ShortName " +
                "WHERE(PurchTable.BilagsDato>=@FromDate AND PurchTable.BilagsDato<@ToDate) AND (PurchTable.Company=@Company) " +
                "AND((Kreditor.Land <> N'DK') AND(Kreditor.Land <> N'') AND(Kreditor.Land IS NOT NULL)) AND Countries.is_eu_member=1 " +
                "ORDER BY Kreditor.Land, PurchTable.FakKundeNr, PurchTable.BilagsDato";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@Company"].Value = GlobalVar.ActiveId;

            da.SelectCommand.Parameters.Add("@FromDate", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@FromDate"].Value = _from_date;

            // Uses the same one-day shift of the exclusive end bound as the sales query.
            _to_date = _to_date.AddDays(1);
            da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@ToDate"].Value = _to_date;

            da.SelectCommand.CommandText = _sql;
            da.Fill(dt);
            add_invoice_selected(dt);
            return dt;
        }

        // The invoice's tick on the Intrastat screens (InvoiceSelected): every invoice found starts
        // ticked, as its lines do.
        private static void add_invoice_selected(DataTable dt)
        {
            // Meant for a freshly filled table. Calling it a second time on the same table would
            // make Columns.Add throw DuplicateNameException, because the name is already taken.
            dt.Columns.Add(new DataColumn("InvoiceSelected", typeof(bool)) { DefaultValue = true });
        }
        /// <summary>
        /// The sales invoices of the period delivered to another EU country: the columns of
        /// get_all_sales_invoice_period, with the country and VAT number of the delivery customer
        /// (LevKundeNr) instead of the invoice customer's.
        /// </summary>
        public DataTable get_all_sales_invoice_period_delivery(DateTime _from_date, DateTime _to_date, SqlDataAdapter da)
        {
            // Only the join key differs from get_all_sales_invoice_period. Kundenavn and
            // Kundenummer still come from the invoice customer fields on FAKHVD, so a row can show
            // one customer's name and number with the delivery customer's country and CVR.
            DataTable dt = new DataTable("sales_intra_statistics");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT Debitor.Land, 'export' AS record_type, Debitor.SECVR AS CVR, FAKHVD.FakKundeNavn AS Kundenavn, FAKHVD.FakKundeNr AS Kundenummer, FAKHVD.BilagsNr AS Faktura, FAKHVD.BilagsDato AS Dato, FAKHVD.Valuta, FAKHVD.Kurs, FAKHVD.MomsPct, FAKHVD.Subtotal, " +
                "FAKHVD.Momspligtigt, FAKHVD.Moms, FAKHVD.Ialt, FAKHVD.id, FAKHVD.TransAkt, FAKHVD.SubtotalRV, FAKHVD.MomspligtigtRV, " +
                "FAKHVD.MomsRV, FAKHVD.IaltRV " +
                "FROM FAKHVD INNER JOIN Debitor ON FAKHVD.Company = Debitor.Company AND FAKHVD.LevKundeNr = Debitor.DebitorNr " +
                "INNER JOIN Countries ON Debitor.Land=Countries.Country_ShortName " +
                "WHERE (FAKHVD.BilagsDato>=@FromDate AND FAKHVD.BilagsDato<@ToDate) AND (FAKHVD.Company=@Company) " +
                "AND (Debitor.Land <> N'DK') AND (Debitor.Land <> N'') AND (Debitor.Land IS NOT NULL) AND Countries.is_eu_member=1 ORDER BY Debitor.Land, FAKHVD.FakKundeNr, FAKHVD.BilagsDato";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@FromDate", SqlDbType.DateTime).Value = _from_date;
            // Moves the exclusive end bound forward one day, the same way as the other period
            // queries, but inline and without changing _to_date.
            da.SelectCommand.Parameters.Add("@ToDate", SqlDbType.DateTime).Value = _to_date.AddDays(1);
            da.Fill(dt);
            add_invoice_selected(dt);
            return dt;
        }

        /// <summary>
        /// True when the customer account lies in an EU country other than Denmark.
        /// </summary>
        public bool check_invoice_account_country_for_eu_tax(string _account, SqlDataAdapter da)
        {
            // Returns true when the query gives any row. An account number that is not found, an
            // account with Land DK, or a Land with no EU member row in Countries all give false.
            DataTable dt = new DataTable();
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT Debitor.Land FROM Debitor INNER JOIN Countries ON Debitor.Land=Countries.Country_ShortName " +
                "WHERE Debitor.Company=@Company AND Debitor.DebitorNr=@Account AND Debitor.Land <> N'DK' AND Countries.is_eu_member=1";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@Account", SqlDbType.VarChar, 20).Value = _account;
            da.Fill(dt);
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// The intra-EU sales invoices of the period (as get_all_sales_invoice_period) that carry the
        /// VAT-free tax code.
        /// </summary>
        public DataTable get_all_sales_EU_with_VATfree(DateTime _from_date, DateTime _to_date, int _tax_code, SqlDataAdapter da)
        {
            // The period query runs first. with_tax_code then replaces the adapter's command text
            // and parameters again.
            DataTable dt = get_all_sales_invoice_period(_from_date, _to_date, da);
            return with_tax_code(dt, "FAKHVD", _tax_code, da);
        }

        /// <summary>
        /// The intra-EU purchase invoices of the period that carry the VAT-free tax code.
        /// </summary>
        public DataTable get_all_purch_EU_with_VATfree(DateTime _from_date, DateTime _to_date, int _tax_code, SqlDataAdapter da)
        {
            DataTable dt = get_all_purch_invoice_period(_from_date, _to_date, da);
            return with_tax_code(dt, "PurchTable", _tax_code, da);
        }

        // Keeps the rows whose invoice header has the tax code.
        private DataTable with_tax_code(DataTable dt, string _table, int _tax_code, SqlDataAdapter da)
        {
            // Fetches every header id of the active company that has the tax code, from any date,
            // and deletes the rows of dt whose id is not among them; ids found outside the period
            // are ignored. For example, period rows with ids 5, 7 and 9 and tax-code ids 7 and 12
            // leave only row 7.
            DataTable ids = new DataTable();
            da.SelectCommand.Parameters.Clear();
            // CommandType is not set here, so it stays Text from the period query that ran just
            // before.
            da.SelectCommand.CommandText = "SELECT id FROM " + _table + " WHERE Company=@Company AND tax_code=@tax_code";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@tax_code", SqlDbType.Int).Value = _tax_code;
            da.Fill(ids);
            System.Collections.Generic.HashSet<int> keep = new System.Collections.Generic.HashSet<int>();
            foreach (DataRow r in ids.Rows) keep.Add(Convert.ToInt32(r["id"]));
            // dt.Select() returns an array of the rows, so deleting inside the loop does not
            // disturb the loop. The rows came from Fill and are Unchanged, so Delete marks them
            // Deleted and AcceptChanges then takes them out of the table.
            foreach (DataRow r in dt.Select())
                if (!keep.Contains(Convert.ToInt32(r["id"]))) r.Delete();
            dt.AcceptChanges();
            return dt;
        }
        //-----------------------------------------------------------------------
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
        //-----------------------------------------------------------------------
    }

    /// <summary>
    /// Static entry points that create a new db_intra_statistics for each call and log any
    /// exception through Log_files.Error_log_email.
    /// </summary>
    public class db_intra_statistics_func
    {
        public static DataTable get_all_sales_EU_with_VATfree(DateTime _from_date, DateTime _to_date, int _tax_code, SqlDataAdapter da)
        {
            // If the call throws, dt stays this empty table with no columns, so a failure and a
            // period without invoices both return zero rows.
            DataTable dt = new DataTable();
            using (db_intra_statistics rg = new db_intra_statistics())
            {
                try
                {
                    dt = rg.get_all_sales_EU_with_VATfree(_from_date, _to_date, _tax_code, da);
                }
                catch (Exception er)
                {
                    // The second argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed, so the stamp holds no slash,
                    // space or colon.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_intra_statistics_func.cs get_all_sales_EU_with_VATfree (#get_all_sales_EU_with_VATfree)", er, "");
                }
            }
            return dt;
        }

        public static DataTable get_all_purch_EU_with_VATfree(DateTime _from_date, DateTime _to_date, int _tax_code, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_intra_statistics rg = new db_intra_statistics())
            {
                try
                {
                    dt = rg.get_all_purch_EU_with_VATfree(_from_date, _to_date, _tax_code, da);
                }
                catch (Exception er)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_intra_statistics_func.cs get_all_purch_EU_with_VATfree (#get_all_purch_EU_with_VATfree)", er, "");
                }
            }
            return dt;
        }

        public static DataTable get_all_sales_invoice_period_delivery(DateTime _from_date, DateTime _to_date, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_intra_statistics rg = new db_intra_statistics())
            {
                try
                {
                    dt = rg.get_all_sales_invoice_period_delivery(_from_date, _to_date, da);
                }
                catch (Exception er)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_intra_statistics_func.cs get_all_sales_invoice_period_delivery (#get_all_sales_invoice_period_delivery)", er, "");
                }
            }
            return dt;
        }

        public static bool check_invoice_account_country_for_eu_tax(string _account, SqlDataAdapter da)
        {
            // A failure is logged and then reported as false, the same answer a non-EU account
            // gets.
            using (db_intra_statistics rg = new db_intra_statistics())
            {
                try
                {
                    return rg.check_invoice_account_country_for_eu_tax(_account, da);
                }
                catch (Exception er)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_intra_statistics_func.cs check_invoice_account_country_for_eu_tax (#check_invoice_account_country_for_eu_tax)", er, "");
                }
            }
            return false;
        }

        /// <summary>
        /// Any exception is logged and then rethrown, so callers can tell a failure from a period
        /// with no invoices.
        /// </summary>
        public static DataTable get_all_sales_invoice_period(DateTime _from_date, DateTime _to_date, SqlDataAdapter da)
        {
            // This empty table is returned only if the call succeeds and dt is then overwritten,
            // because the catch block below rethrows.
            DataTable dt = new DataTable();
            using (db_intra_statistics rg = new db_intra_statistics())
            {
                try
                {
                    dt = rg.get_all_sales_invoice_period(_from_date, _to_date, da);
                }
                catch (Exception er)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_intra_statistics_func.cs get_all_sales_invoice_period (#get_all_sales_invoice_period)", er, "");
                    // throw; rethrows the caught exception with its original stack trace, and the
                    // using block still calls Dispose on the way out.
                    throw;
                }
            }
            return dt;
        }

        public static DataTable get_all_purch_invoice_period(DateTime _from_date, DateTime _to_date, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_intra_statistics rg = new db_intra_statistics())
            {
                try
                {
                    dt = rg.get_all_purch_invoice_period(_from_date, _to_date, da);
                }
                catch (Exception er)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_intra_statistics_func.cs get_all_purch_invoice_period (#get_all_purch_invoice_period)", er, "");
                    // Rethrows after logging, as in the sales wrapper, so no table is returned on
                    // failure.
                    throw;
                }
            }
            return dt;
        }
    }
}
