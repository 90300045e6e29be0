using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.Functions
{
    /// <summary>
    /// Checks the finance entries of booked sales documents: each document must have entries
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
            Show(GetFaulty("h.BilagsDato >= @from AND h.BilagsDato < @to", new SqlParameter("@from", FromDate.Date), new SqlParameter("@to", ToDate.Date.AddDays(1))));
        }

        /// <summary>The document numbers whose finance entries are missing or do not balance.</summary>
        public static List<string> GetFaulty(string where, params SqlParameter[] parameters)
        {
            List<string> faulty = new List<string>();
            using (SqlConnection cn = new SqlConnection(DatabaseAll.GetConnectionString("")))
            using (SqlCommand cmd = new SqlCommand("SELECT h.BilagsType, h.BilagsNr, COUNT(f.TransAkt) AS antal, COALESCE(SUM(f.BelobRV), 0) AS saldo FROM FAKHVD h LEFT JOIN Finansposter f ON f.Company = h.Company AND f.TransAkt = h.TransAkt WHERE h.Company = @Company AND " + where + " GROUP BY h.BilagsType, h.BilagsNr ORDER BY h.BilagsNr", cn))
            {
                cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                foreach (DataRow row in dt.Rows)
                {
                    if (Convert.ToInt32(row["antal"]) == 0)
                        faulty.Add("Bilag " + row["BilagsNr"] + ": ingen finansposter");
                    else if (Convert.ToDecimal(row["saldo"]) != 0)
                        faulty.Add("Bilag " + row["BilagsNr"] + ": finansposterne balancerer ikke (" + Convert.ToDecimal(row["saldo"]).ToString("N2") + ")");
                }
            }
            return faulty;
        }

        private static void Show(List<string> faulty)
        {
            LandaroMessageBox.Show(faulty.Count == 0 ? "Ingen fejl fundet i finansposterne." : string.Join(Environment.NewLine, faulty));
        }
    }
}
