/*
 * Each static method creates a db_reports inside a using block, passes its arguments and the
 * caller's SqlDataAdapter through to the method of the same name, and on any exception hands it to
 * Log_files.Error_log_email with a timestamp string and a tag naming this file and method. The
 * result variable is created before the call, so a failed call returns that fresh empty DataTable.
 * copy_report turns the outcome into a bool by reading the report back once the copy has run.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static report wrappers that log exceptions and return an empty table instead of throwing.
    /// </summary>
    public class db_reports_func
    {
      
      public static DataTable get_report_detail(int? Report_Id, 
                                                string Report_Name,
                                                int? Report_DocumentType,
                                                int? Report_Type,
                                                int? Report_Group,
                                                string report_lang,
                                                SqlDataAdapter da)
      {
        DataTable dtReportDetail = new DataTable();

        // db_r is disposed after the catch has run, so a logged exception still leaves the using
        // block normally.
        using (db_reports db_r = new db_reports())
        {
          try
          {
            dtReportDetail = db_r.get_report_detail(Report_Id,
                                                    Report_Name,
                                                    Report_DocumentType,
                                                    Report_Type,
                                                    Report_Group,
                                                    report_lang,
                                                    da);
          }
          catch(Exception ex)
          {
            // The timestamp is DateTime.Now in the current culture's format, with slashes and
            // spaces turned into underscores and colons removed, so a time part such as 10:05:07
            // becomes 100507.
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_reports_func.cs get_report_detail() (#db_reports_func)", ex, "");
          }
        }
        return dtReportDetail;

      }

      public static DataTable get_report_by_name(string ReportName, int DocumentType, SqlDataAdapter da)
      {
        DataTable dtReport = new DataTable();

        using (db_reports db_r = new db_reports())
        {
          try
          {
            dtReport = db_r.get_report_by_name(ReportName, DocumentType, da);
          }
          catch (Exception ex)
          {
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_reports_func.cs get_report_by_name() (#db_reports_func)", ex, "");
          }
        }
        return dtReport;
      }

      public static DataTable get_report_multi_reports(int _ReportType, int _ReportGroup, SqlDataAdapter da)
      {
        DataTable dtReport = new DataTable();

        using (db_reports db_r = new db_reports())
        {
          try
          {
            dtReport = db_r.get_report_multi_reports(_ReportType, _ReportGroup, da);
          }
          catch (Exception ex)
          {
             Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_reports_func.cs get_report_multi_reports() (#db_reports_func)", ex, "");
          }
        }
        return dtReport;

      }

      /// <returns>Returns true if the rapport is copied othervise false</returns>
      public static bool copy_report(string ReportName, int FromCompany, int DocumentType, SqlDataAdapter da)
      {
        DataTable dtReport = new DataTable();
        // Starts false and becomes true only when the read-back returns one or more rows; an
        // exception anywhere in the try also leaves it false.
        bool done = false;

        using (db_reports db_r = new db_reports())
        {
          try
          {
            db_r.copy_report(ReportName, FromCompany, DocumentType, da);
            // copy_report returns an INSERT with no rows, so success is judged from the report now
            // standing under the active company.
            dtReport = db_r.get_report_detail(null, ReportName, DocumentType, null, null, null, da);
            if (dtReport.Rows.Count < 1)
              done = false;
            else
              done = true;
          }
          catch (Exception ex)
          {
            done = false;
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_reports_func.cs copy_report() (#db_reports_func)", ex, "");
          }
        }
        return done;
      }
    }
}
