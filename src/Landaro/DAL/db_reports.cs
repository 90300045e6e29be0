/*
 * Reads report definitions from the Rapporter table for the Company in GlobalVar.ActiveId, and can
 * copy definitions from another company into the active one. Every method clears and rewrites
 * da.SelectCommand and then calls Fill. The adapter must therefore come with a SelectCommand bound
 * to a connection, and it cannot serve two of these calls at the same time.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Data;

namespace Landaro.DAL
{
  public class db_reports : IDisposable
  {

    /// <summary>
    /// Each non-null argument adds one AND clause, and a null skips it. For example, Report_Id 5
    /// and Report_Type 2, with the rest null, give "WHERE Company=n AND Report_Id=5 AND
    /// ReportType=2".
    /// </summary>
    public DataTable get_report_detail(
        int? Report_Id,
        string Report_Name,
        int? Report_DocumentType,
        int? Report_Type,
        int? Report_Group,
        string report_lang,
        SqlDataAdapter da)
    {
      DataTable dtReportDetail = new DataTable("Rapporter");

      // Clearing happens before any filter is added, so @ReportName is present only when a name
      // filter is used in this call.
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;

      string strSQL = "SELECT * FROM Rapporter WHERE Company=" + GlobalVar.ActiveId.ToString() + " ";

      if (Report_Id != null)
        strSQL += "AND Report_Id=" + Report_Id.ToString() + " ";

      // Only the name is sent as a parameter, and only when it is not null. Here null means no
      // name filter, while the other methods send null as an empty string.
      if (Report_Name != null)
      {
        strSQL += "AND ReportName=@ReportName ";
        da.SelectCommand.Parameters.AddWithValue("@ReportName", Report_Name);
      }

      if (Report_DocumentType != null)
        strSQL += "AND DocumentType=" + Report_DocumentType.ToString() + " ";

      if (Report_Type != null)
        strSQL += "AND ReportType=" + Report_Type.ToString() + " ";

      if (Report_Group != null)
        strSQL += "AND ReportGroup=" + Report_Group.ToString() + " ";

      da.SelectCommand.CommandText = strSQL;
      da.Fill(dtReportDetail);

      return dtReportDetail;
    }

    /// <summary>
    /// Finds reports by exact name and document type for the active company, with a null name sent
    /// as an empty string.
    /// </summary>
    public DataTable get_report_by_name(string ReportName, int DocumentType, SqlDataAdapter da)
    {
      DataTable dtReport = new DataTable("Rapporter");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@ReportName", ReportName ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = "SELECT * FROM Rapporter WHERE Company=" + GlobalVar.ActiveId.ToString()
                                   +"AND ReportName=@ReportName "
                                   + "AND DocumentType=" + DocumentType.ToString() ?? "";

      da.Fill(dtReport);
      return dtReport;
    }

    public DataTable get_report_multi_reports(int _ReportType, int _ReportGroup, SqlDataAdapter da)
    {
      DataTable dtReport = new DataTable("Rapporter");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      // Only reports marked UseOnListe=1 are returned for the given type and group.
      da.SelectCommand.CommandText  = "SELECT * FROM Rapporter WHERE Company=" + GlobalVar.ActiveId.ToString()
                                    + "AND ReportType='" + _ReportType.ToString() + "' "
                                    + "AND ReportGroup=" + _ReportGroup.ToString()
                                    + " AND UseOnListe=1";

      da.Fill(dtReport);
      return dtReport;
    }

    public DataTable copy_report(string ReportName, int FromCompany, int DocumentType, SqlDataAdapter da)
    {
      DataTable dtReportToSave = new DataTable("Rapporter");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@ReportName", ReportName ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      // Inserts one new row for the active company for each matching Rapporter row of FromCompany.
      // Running it twice inserts the rows twice.
      da.SelectCommand.CommandText = "INSERT INTO Rapporter (Company, ReportType, ReportGroup, " +
                                     "DocumentType, ReportName, NumCopies, AllowEdit, FileInUse) " +

                                     "SELECT " + GlobalVar.ActiveId + ", ReportType, ReportGroup, DocumentType, ReportName, NumCopies, AllowEdit, FileInUse "+
                                     "FROM Rapporter " +
                                     "WHERE ReportName=@ReportName " +
                                     "AND Company=" + FromCompany + 
                                     " AND DocumentType=" + DocumentType.ToString() ?? "";

      // Fill runs the INSERT, which produces no result set, so the returned table holds no rows.
      da.Fill(dtReportToSave);
      return dtReportToSave;
    }

    public void Dispose()
    {
      // Dispose(bool) has an empty body, so disposing a db_reports releases nothing.
      Dispose(true);
    }

    protected void Dispose(Boolean disposing)
    {
    }
  }
}
