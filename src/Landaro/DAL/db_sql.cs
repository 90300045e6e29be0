using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    /// <summary>
    /// Små hjælpere, fælles for DAL-klasserne: fyld en tabel gennem adapteren, kør en kommando eller
    /// hent én værdi på forbindelsen (åbnes og lukkes kun hvis den var lukket), sortér eller afgræns
    /// en hentet tabel.
    /// </summary>
    internal static class db_sql
    {
        internal static DataTable fill(SqlDataAdapter da, string tablename, string sql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable(tablename);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            foreach (SqlParameter p in parameters)
                da.SelectCommand.Parameters.Add(p);
            da.Fill(dt);
            da.SelectCommand.Parameters.Clear();
            return dt;
        }

        // Rækkerne sorteret efter orderBy (fx "Dato ASC" eller "Debpost.Dato", hvor tabelnavnet foran kolonnen
        // falder bort); tom orderBy beholder forespørgslens orden.
        internal static DataTable sorted(DataTable dt, string orderBy)
        {
            if (string.IsNullOrEmpty(orderBy))
                return dt;
            dt.DefaultView.Sort = System.Text.RegularExpressions.Regex.Replace(orderBy, @"\b\w+\.", "");
            return dt.DefaultView.ToTable();
        }

        // Med activeOnly kun de aktive rækker (is_active = 1), og med selectTop over 0 kun de første selectTop.
        internal static DataTable active_top(DataTable dt, bool activeOnly, decimal selectTop)
        {
            if (activeOnly && dt.Columns.Contains("is_active"))
            {
                foreach (DataRow row in dt.Select("is_active IS NULL OR is_active <> 1"))
                    dt.Rows.Remove(row);
            }
            while (selectTop > 0 && dt.Rows.Count > selectTop)
                dt.Rows.RemoveAt(dt.Rows.Count - 1);
            return dt;
        }

        internal static object scalar(SqlConnection cn, string sql, params SqlParameter[] parameters)
        {
            bool opened = false;
            if (cn.State != ConnectionState.Open) { cn.Open(); opened = true; }
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteScalar();
                }
            }
            finally
            {
                if (opened) cn.Close();
            }
        }

        internal static int execute(SqlConnection cn, string sql, params SqlParameter[] parameters)
        {
            bool opened = false;
            if (cn.State != ConnectionState.Open) { cn.Open(); opened = true; }
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (opened) cn.Close();
            }
        }

        internal static SqlParameter int_param(string name, int value)
        {
            return new SqlParameter(name, SqlDbType.Int) { Value = value };
        }

        internal static SqlParameter text(string name, string value)
        {
            return new SqlParameter(name, SqlDbType.NVarChar, 4000) { Value = (object)value ?? DBNull.Value };
        }
    }
}
