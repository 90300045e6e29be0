/*
 * Reads MPS header, line and pick-list rows for the active company, and deletes pick-list rows, by
 * reusing a SqlDataAdapter that the caller owns. Each method clears the SelectCommand parameters,
 * sets the command to plain text, and writes a query whose Company filter comes from
 * GlobalVar.ActiveId at call time. It then fills a new DataTable named after the queried table.
 * The adapter's SelectCommand keeps the last query text after each call. Dispose does no work, so
 * the class can sit in a using block without releasing anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    #region ÆÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅÅ    sql db_mps

    class db_mps : IDisposable
    {
        public db_mps()
        {
        }




        public DataTable get_mps_table(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("mps_table");
            // Parameters are cleared because values are written into the command text; parameters
            // left on the shared command by an earlier caller would otherwise be sent with this
            // query.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Sorted by newest plan start date first, then by status and annex number; the tmp
            // variant below sorts annex number descending before status.
            da.SelectCommand.CommandText = "SELECT * FROM mps_table WHERE Company=" + GlobalVar.ActiveId + " ORDER BY mps_plan_start_data DESC, mps_status, annex_no";
            da.Fill(dt);
            return dt;
        }

        public DataTable get_mps_table(int _hvd_id, SqlDataAdapter da)
        {
           DataTable dt = new DataTable("mps_table");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Filters on both company and id, so an id that belongs to another company returns an
            // empty table.
            da.SelectCommand.CommandText = "SELECT * FROM mps_table WHERE Company=" + GlobalVar.ActiveId + " AND id=" + _hvd_id + " ";
            da.Fill(dt);
            return dt;
        }

        public DataTable get_mps_table_tmp(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("mps_table_tmp");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM mps_table_tmp WHERE Company=" + GlobalVar.ActiveId + " ORDER BY mps_plan_start_data DESC, annex_no DESC, mps_status";
            da.Fill(dt);
            return dt;
        }
        public DataTable get_mps_table_tmp(int _hvd_id,SqlDataAdapter da)
        {
            DataTable dt = new DataTable("mps_table_tmp");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM mps_table_tmp WHERE Company=" + GlobalVar.ActiveId + " AND id=" + _hvd_id + " ";
            da.Fill(dt);
            return dt;
        }

       public DataTable get_mps_line(int _hvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("mps_line");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM mps_line WHERE Company=" + GlobalVar.ActiveId + " AND hvd_id=" + _hvd_id + " ORDER BY line_no";
            da.Fill(dt);
            return dt;
        }
      public DataTable get_mps_line_tmp(int _hvd_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("mps_line_tmp");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM mps_line_tmp WHERE Company=" + GlobalVar.ActiveId + " AND hvd_id=" + _hvd_id + " ORDER BY line_no";
            da.Fill(dt);
            return dt;
        }

      public DataTable get_mps_sales_pick_list(int _hvd_id, int _line_id, SqlDataAdapter da)
      {
          DataTable dt = new DataTable("mps_sales_pick_list");
          da.SelectCommand.Parameters.Clear();
          da.SelectCommand.CommandType = CommandType.Text;
          // Pick-list rows are matched on both the header id and the line id, and come back
          // ordered by LinieNr.
          da.SelectCommand.CommandText = "SELECT * FROM mps_sales_pick_list WHERE Company=" + GlobalVar.ActiveId + " AND hvd_id=" + _hvd_id + " AND line_id=" + _line_id + " ORDER BY LinieNr";
          da.Fill(dt);
          return dt;
      }
        public DataTable delete_mps_sales_pick_list(int _hvd_id, int _line_id, SqlDataAdapter da)
      {
          DataTable dt = new DataTable("mps_sales_pick_list");
          da.SelectCommand.Parameters.Clear();
          da.SelectCommand.CommandType = CommandType.Text;
          da.SelectCommand.CommandText = "DELETE FROM mps_sales_pick_list WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND hvd_id=" + _hvd_id + " AND line_id=" + _line_id+ " ";
          // Fill runs the DELETE through the select command; the statement returns no result set,
          // so the returned table is empty and only carries its name.
          da.Fill(dt);
          return dt;
      }
      
        /// <summary>
        /// Dispose(true) calls an empty method; the instance holds no resources to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        protected void Dispose(bool disposing)
        {
        }
     }

    #endregion
}
