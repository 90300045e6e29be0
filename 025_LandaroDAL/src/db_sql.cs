using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    /// <summary>
    /// Små hjælpere til parametriserede kommandoer, fælles for db_products og db_employees: fyld en
    /// tabel gennem adapteren, kør en kommando eller hent én værdi på forbindelsen (åbnes og lukkes
    /// kun hvis den var lukket).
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
