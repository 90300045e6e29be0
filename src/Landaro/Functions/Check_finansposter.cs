/*
 * Each public check either builds a WHERE fragment with its parameters or a complete query, and
 * gets back a list of fault messages. Show then reports them in one message box. GetFaulty groups
 * each header with its Finansposter rows through a LEFT JOIN on Company and TransAkt, then counts
 * and sums them. Faulty runs a query that returns a ready-made message per row. Every query is
 * limited to GlobalVar.ActiveId through the @Company parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.Functions
{
    /// <summary>
    /// Checks the finance entries of booked sales and purchase documents: each document must have entries
    /// under its TransAkt, and they must balance (BelobRV sums to 0). The documents that fail
    /// are shown.
    /// </summary>
    public static class Check_finansposter
    {
        public static void check_single_sales_order(int FakHvd_id)
        {
            Show(GetFaulty("h.id = @id", new SqlParameter("@id", FakHvd_id)));
        }

        public static void check_all_sales_order(DateTime FromDate, DateTime ToDate)
        {
            // The range covers whole days. FromDate is cut to midnight, and the upper bound is
            // midnight after ToDate, used with <. So a ToDate of day D at any time of day includes
            // all of day D.
            Show(GetFaulty("h.BilagsDato >= @from AND h.BilagsDato < @to", new SqlParameter("@from", FromDate.Date), new SqlParameter("@to", ToDate.Date.AddDays(1))));
        }

        public static void check_single_purchases_order(int PurchTable_id)
        {
            // Only the header table differs from the sales check. The join and the rules are the
            // same.
            Show(GetFaulty("PurchTable", "h.id = @id", new SqlParameter("@id", PurchTable_id)));
        }

        public static void check_all_purchases_order(DateTime FromDate, DateTime ToDate)
        {
            Show(GetFaulty("PurchTable", "h.BilagsDato >= @from AND h.BilagsDato < @to", new SqlParameter("@from", FromDate.Date), new SqlParameter("@to", ToDate.Date.AddDays(1))));
        }

        /// <summary>The document numbers whose finance entries are missing or do not balance.</summary>
        public static List<string> GetFaulty(string where, params SqlParameter[] parameters)
        {
            // Sales documents read the FAKHVD header table.
            return GetFaulty("FAKHVD", where, parameters);
        }

        /// <summary>As GetFaulty, for the booked documents of the header table given (FAKHVD or PurchTable).</summary>
        private static List<string> GetFaulty(string table, string where, params SqlParameter[] parameters)
        {
            List<string> faulty = new List<string>();
            // The table name and the where fragment are pasted into the SQL text, while values
            // travel as parameters. The fragment must therefore use the alias h and parameter
            // names other than @Company. Because of the LEFT JOIN, a header with no entries still
            // returns a row, with a count of 0 and a sum of 0.
            using (SqlConnection cn = new SqlConnection(DatabaseAll.GetConnectionString("")))
            using (SqlCommand cmd = new SqlCommand("SELECT h.BilagsType, h.BilagsNr, COUNT(f.TransAkt) AS antal, COALESCE(SUM(f.BelobRV), 0) AS saldo FROM " + table + " h LEFT JOIN Finansposter f ON f.Company = h.Company AND f.TransAkt = h.TransAkt WHERE h.Company = @Company AND " + where + " GROUP BY h.BilagsType, h.BilagsNr ORDER BY h.BilagsNr", cn))
            {
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                foreach (DataRow row in dt.Rows)
                {
                    // The count is tested first because a document without entries also sums to 0
                    // and would otherwise pass as balanced.
                    if (Convert.ToInt32(row["antal"]) == 0)
                        faulty.Add("Bilag " + row["BilagsNr"] + ": ingen finansposter");
                    else if (Convert.ToDecimal(row["saldo"]) != 0)
                        faulty.Add("Bilag " + row["BilagsNr"] + ": finansposterne balancerer ikke (" + Convert.ToDecimal(row["saldo"]).ToString("N2") + ")");
                }
            }
            return faulty;
        }

        /// <summary>Offsets (not cancelled) whose customer or supplier entry (PostRef) no longer exists.</summary>
        public static void check_udligninger_mod_krepost_debpost()
        {
            // PostType 0 is checked against Debpost and 1 against Krepost. Rows with other
            // PostType values are never reported, and cancelled offsets (Ophaevet not 0) are
            // ignored.
            Show(Faulty("SELECT 'Udligning ' + CAST(u.Id AS varchar(20)) + ': ' + CASE u.PostType WHEN 0 THEN 'debitorpost ' ELSE 'kreditorpost ' END + CAST(u.PostRef AS varchar(20)) + ' findes ikke' FROM Udligninger u WHERE u.Company = @Company AND u.Ophaevet = 0"
                + " AND ((u.PostType = 0 AND NOT EXISTS (SELECT 1 FROM Debpost d WHERE d.Company = u.Company AND d.id = u.PostRef)) OR (u.PostType = 1 AND NOT EXISTS (SELECT 1 FROM Krepost k WHERE k.Company = u.Company AND k.id = u.PostRef))) ORDER BY u.Id"));
        }

        /// <summary>Closed customer and supplier entries that no offset (not cancelled) refers to.</summary>
        public static void check_krepost_debpost_mod_udligninger()
        {
            // The debtor and creditor results are joined with UNION ALL. An entry counts as offset
            // only if some offset for its PostType and id has Ophaevet = 0.
            Show(Faulty("SELECT 'Debitorpost ' + CAST(d.id AS varchar(20)) + ' (bilag ' + CAST(d.BilagsNr AS varchar(20)) + '): lukket uden udligning' FROM Debpost d WHERE d.Company = @Company AND d.Closed = 1"
                + " AND NOT EXISTS (SELECT 1 FROM Udligninger u WHERE u.Company = d.Company AND u.PostType = 0 AND u.PostRef = d.id AND u.Ophaevet = 0)"
                + " UNION ALL SELECT 'Kreditorpost ' + CAST(k.id AS varchar(20)) + ' (bilag ' + CAST(k.BilagsNr AS varchar(20)) + '): lukket uden udligning' FROM Krepost k WHERE k.Company = @Company AND k.Closed = 1"
                + " AND NOT EXISTS (SELECT 1 FROM Udligninger u WHERE u.Company = k.Company AND u.PostType = 1 AND u.PostRef = k.id AND u.Ophaevet = 0)"));
        }

        private static List<string> Faulty(string sql)
        {
            List<string> faulty = new List<string>();
            using (SqlConnection cn = new SqlConnection(DatabaseAll.GetConnectionString("")))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                foreach (DataRow row in dt.Rows) faulty.Add(Convert.ToString(row[0]));
            }
            return faulty;
        }

        private static void Show(List<string> faulty)
        {
            // An empty list gives one all-clear message. Otherwise every fault gets its own line
            // in a single box.
            LandaroMessageBox.Show(faulty.Count == 0 ? "Ingen fejl fundet i finansposterne." : string.Join(Environment.NewLine, faulty));
        }
    }
}
