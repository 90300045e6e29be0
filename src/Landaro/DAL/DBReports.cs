/*
 * Reads and writes report data in three tables: Reports holds layout content by id, Rapporter
 * holds per-company report definitions, and ReportFiles stores generated files. Every method that
 * runs a query builds a SqlCommand on the shared sqlconnect, connects, executes, then disconnects
 * and disposes the command in finally. Errors raised while a query runs are written to the error
 * file with the command text and turned into a default result: an empty table, false or 0. Company
 * scoping comes from GlobalVar.ActiveId, read at call time. CreateReport and GetReportId share
 * lastCreatedReportId, so call GetReportId on the same instance after CreateReport to get the new
 * id.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
  /// <summary>
  /// Reads and writes report definitions and stores generated report files; each method opens and
  /// closes the shared connection itself.
  /// </summary>
  public class DBReports:IDisposable
  {
    // *******************
    // Code segments
    // *******************
    Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
    /// <summary>
    /// Each method calls connect before it executes and disConnect in its finally block, so the
    /// open and close are paired within a single call.
    /// </summary>
    Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
    Landaro.Utilities.clsSingleQuote objSQ = new Landaro.Utilities.clsSingleQuote();
    string defaultSQL = "SELECT * FROM Reports ";
    /// <summary>
    /// Holds 0 on a new instance, so GetReportId uses its MAX(id) fallback until a CreateReport on
    /// this instance succeeds.
    /// </summary>
    private int lastCreatedReportId = 0;


    /// <summary>
    /// All fields initialise themselves, and no connection is opened until a method runs.
    /// </summary>
    public DBReports()
    { }

    //***************************************
    // n GetReportId
    //***************************************
    public int GetReportId()
    {
      // Returns the id of the report last created by CreateReport on this instance; when there is
      // none, falls back to the highest id in Reports.
      if (lastCreatedReportId > 0)
          return lastCreatedReportId;
      // The MAX covers the whole Reports table and is not restricted to the active company.
      SqlCommand cmd = new SqlCommand("SELECT MAX(id) as id FROM Reports  ", sqlconnect.sqlCon);
      SqlDataReader dr;
      // Starts at 0, so both the catch and a result with no rows return 0.
      int retInt=0;
      try
      {
          sqlconnect.connect();
          // The command is bound to sqlCon again after connect, so it uses whatever connection
          // object connect leaves there.
          cmd.Connection = sqlconnect.sqlCon;
          dr = cmd.ExecuteReader();
          if (dr.HasRows)
          {
              dr.Read();
              // MAX over an empty table gives one row holding NULL, so GetInt32 throws and the
              // catch returns 0.
              retInt = dr.GetInt32(dr.GetOrdinal("id"));
          }

          return retInt;
      }
      catch (Exception ex)
          {
              objWLF.WriteToErrorFile("GetSystemReports: " + ex.Message);
              objWLF.WriteToErrorFile(cmd.CommandText);
              return retInt;
          }
          finally
      {
          sqlconnect.disConnect();
          cmd.Dispose();
      }
    }

    //***************************************
    // n GetReportByName
    //***************************************
    public DataTable GetReportByName(string ReportName, int DocumentType)
    {
        SqlCommand cmd = new SqlCommand("SELECT * FROM Rapporter Where Company = @Company And ReportName = @ReportName AND DocumentType = @DocumentType",sqlconnect.sqlCon);
        SqlParameter param1 = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        param1.Direction = System.Data.ParameterDirection.Input;
        // Only rows of the active company are matched, so the same name under another company is
        // never returned.
        param1.Value = Landaro.Utilities.GlobalVar.ActiveId;
        SqlParameter param2 = cmd.Parameters.Add("@ReportName", System.Data.SqlDbType.NVarChar);
        param2.Direction = System.Data.ParameterDirection.Input;
        param2.Value = ReportName;
        // The int document type is sent as NVarChar, so the server compares it as text converted
        // to the column type.
        SqlParameter param3 = cmd.Parameters.Add("@DocumentType", System.Data.SqlDbType.NVarChar);
        param3.Direction = System.Data.ParameterDirection.Input;
        param3.Value = DocumentType;
        SqlDataReader dr;
        DataTable dtb = new DataTable();
        try
        {
            sqlconnect.connect();
            cmd.Connection = sqlconnect.sqlCon;
            dr = cmd.ExecuteReader();
            // If nothing matches, the table gets the columns but no rows. On an error the same
            // table comes back from the catch, so callers should test Rows.Count rather than
            // expect an exception.
            dtb.Load(dr);
            return dtb;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetReportByName: " + ex.Message);
            objWLF.WriteToErrorFile(cmd.CommandText);
            return dtb;
        }
        finally
        {
            sqlconnect.disConnect();
            cmd.Dispose();
        }
    }

    //***************************************
    // n CopyReport
    //***************************************
    public bool CopyReport(string ReportName, int FromCompany, int DocumentType)
    {
      
        // Copies the definition rows of one report from another company into the active company;
        // the company and document type are numbers formatted into the SQL text, only the name is
        // a parameter.
        SqlCommand cmd = new SqlCommand("INSERT INTO Rapporter " +
            "(Company, ReportType, ReportGroup, DocumentType, ReportName, NumCopies, AllowEdit, FileInUse)" +
            " SELECT " + Landaro.Utilities.GlobalVar.ActiveId + ", ReportType, ReportGroup, DocumentType, ReportName, NumCopies, AllowEdit, FileInUse " +
            "FROM Rapporter WHERE ReportName = @ReportName AND Company = " + FromCompany + " AND DocumentType = " + DocumentType, sqlconnect.sqlCon);
        SqlParameter param1 = cmd.Parameters.Add("@ReportName", System.Data.SqlDbType.NVarChar);
        param1.Direction = System.Data.ParameterDirection.Input;
        // A null name is sent as an empty string, so the query still runs and matches only rows
        // whose ReportName is empty.
        param1.Value = ReportName ?? "";
        
        try
        {
            sqlconnect.connect();
            cmd.Connection = sqlconnect.sqlCon;
            // Example: with ActiveId 5, FromCompany 3 and DocumentType 2, each company-3 row with
            // this name and type 2 is inserted again as a company-5 row. Columns outside the list,
            // UseOnListe among them, take whatever the table gives new rows, so
            // GetSystemFileReports may not list the copy. Nothing checks for an existing copy, so
            // a second call inserts the rows again.
            cmd.ExecuteNonQuery();
            // True also when no row matched and nothing was copied.
            return true;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("Copy Report: " + ex.Message);
            objWLF.WriteToErrorFile(cmd.CommandText);
            return false;
        }
        finally
        {
            sqlconnect.disConnect();
            cmd.Dispose();
        }
    }

    //***************************************
    // n CreateReport
    //***************************************
    public bool CreateReport(string ReportName, string ReportType, string Content)
    {
      // Stores a report layout for the active company; the new id is not returned, see
      // GetReportId.
      SqlCommand cmd = new SqlCommand("Insert into Reports (Company, Reportname, ReportType, Reportcontent) VALUES(@Company, @Reportname, @ReportType, @Reportcontent);SELECT CAST(scope_identity() AS int); ",sqlconnect.sqlCon);
      SqlParameter param1 = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
      param1.Direction = System.Data.ParameterDirection.Input;
      param1.Value = Landaro.Utilities.GlobalVar.ActiveId;
      // The name and type are sent as VarChar and the content as Text, matching the parameters
      // UpdateReport uses for the same content column.
      SqlParameter param2 = cmd.Parameters.Add("@Reportname", System.Data.SqlDbType.VarChar);
      param2.Direction = System.Data.ParameterDirection.Input;
      param2.Value = ReportName;
      SqlParameter param3 = cmd.Parameters.Add("@ReportType", System.Data.SqlDbType.VarChar);
      param3.Direction = System.Data.ParameterDirection.Input;
      param3.Value = ReportType;
      SqlParameter param4 = cmd.Parameters.Add("@Reportcontent", System.Data.SqlDbType.Text);
      param4.Direction = System.Data.ParameterDirection.Input;
      param4.Value = Content;
      // The id is reset before the insert, so a failed create leaves 0 and a following GetReportId
      // falls back to MAX(id).
      lastCreatedReportId = 0;
      try
      {
          sqlconnect.connect();
          cmd.Connection = sqlconnect.sqlCon;
          // ExecuteScalar returns the value of the trailing SELECT because the INSERT yields no
          // result set. The SQL CAST makes the value an int, so the C# cast succeeds whenever the
          // insert produced an identity.
          lastCreatedReportId = (int)cmd.ExecuteScalar();
          // True is returned only after the new id has been stored.
          return true;
      }
      catch (Exception ex)
      {
          objWLF.WriteToErrorFile("Create Report: " + ex.Message);
          objWLF.WriteToErrorFile(cmd.CommandText);
          return false;
      }
      finally
      {
          sqlconnect.disConnect();
          cmd.Dispose();
      }
    }

    //***************************************
    // n GetAllSystemFileReports
    //***************************************
    public DataTable GetAllSystemFileReports(int repportype, string UniqueSql)
    {
        string s = "";
        // Comparison ignores case; UniqueSql must not be null or ToLower throws before the try
        // block.
        if (UniqueSql.ToLower() == "bilagsrapporter")
            s = "SELECT * FROM Rapporter WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND DocumentType > 0";
        else
            s = "SELECT * FROM Rapporter WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND ReportType = " + repportype;
        
        // Example: with ActiveId 5, a UniqueSql of "Bilagsrapporter" lowers to the literal and
        // selects every company-5 row with DocumentType > 0, ignoring repportype. Any other value
        // with repportype 4 selects the company-5 rows with ReportType = 4. Both values are ints
        // formatted into the text, so no quoting is needed.
        SqlCommand cmd = new SqlCommand(s, sqlconnect.sqlCon);
        SqlDataReader dr;
        DataTable dtb = new DataTable("Rapporter");
        try
        {
            sqlconnect.connect();
            cmd.Connection = sqlconnect.sqlCon;
            dr = cmd.ExecuteReader();
            dtb.Load(dr);
            return dtb;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetSystemFileReports: " + ex.Message);
            objWLF.WriteToErrorFile(cmd.CommandText);
            return dtb;
        }
        finally
        {
            sqlconnect.disConnect();
            cmd.Dispose();
        }
    }

    //***************************************
    // n GetSystemFileReports
    //***************************************
    public DataTable GetSystemFileReports(int _ReportType, int _ReportGroup)
    {
      // Only reports flagged UseOnListe=1 are offered for the chosen type and group.
      SqlCommand cmd = new SqlCommand("SELECT * FROM Rapporter Where Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND ReportType = " + _ReportType.ToString() + " AND ReportGroup = " + _ReportGroup.ToString() + " AND UseOnListe=1 ", sqlconnect.sqlCon);
      // Example: with ActiveId 5, type 2 and group 1, the text ends "Company = 5 AND ReportType =
      // 2 AND ReportGroup = 1 AND UseOnListe=1".
      SqlDataReader dr;
      DataTable dtb = new DataTable("Rapporter");
      try
      {
          sqlconnect.connect();
          cmd.Connection = sqlconnect.sqlCon;
          dr = cmd.ExecuteReader();
          dtb.Load(dr);
          return dtb;
      }
      catch (Exception ex)
      {
          // The same label is written by GetAllSystemFileReports and GetSystemFileReportToPrint,
          // so the logged command text is what tells the three apart.
          objWLF.WriteToErrorFile("GetSystemFileReports: " + ex.Message);
          objWLF.WriteToErrorFile(cmd.CommandText);
          return dtb;
      }
      finally
      {
          sqlconnect.disConnect();
          cmd.Dispose();
      }
    }

    /// <summary>
    /// Unlike GetSystemFileReports this does not filter on UseOnListe, so reports hidden from lists
    /// can still be picked for printing.
    /// </summary>
    public DataTable GetSystemFileReportToPrint(int _DocumentType, int _ReportType, int _ReportGroup)
    {
        // All three numbers are matched together with the company. Nothing here limits the result
        // to one row, so a caller printing a single report must choose among the rows it gets.
        SqlCommand cmd = new SqlCommand("SELECT * FROM Rapporter Where Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString()
            + " AND DocumentType = " + _DocumentType.ToString()
            + " AND ReportType = " + _ReportType.ToString()
            + " AND ReportGroup = " + _ReportGroup.ToString() + " ", sqlconnect.sqlCon);
        SqlDataReader dr;
        DataTable dtb = new DataTable("Rapporter");
        try
        {
            sqlconnect.connect();
            cmd.Connection = sqlconnect.sqlCon;
            dr = cmd.ExecuteReader();
            dtb.Load(dr);
            return dtb;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetSystemFileReports: " + ex.Message);
            objWLF.WriteToErrorFile(cmd.CommandText);
            return dtb;
        }
        finally
        {
            sqlconnect.disConnect();
            cmd.Dispose();
        }
    }

    //***************************************
    // n UpdateReport
    //***************************************
    public bool UpdateReport(int id, string Content)
    {
      // Replaces only the content; returns true even when no row has the given id.
      SqlCommand cmd = new SqlCommand("UPDATE Reports SET Reportcontent = @Reportcontent WHERE id = @id ",sqlconnect.sqlCon);
      SqlParameter param1 = cmd.Parameters.Add("@id", System.Data.SqlDbType.Int);
      param1.Direction = System.Data.ParameterDirection.Input;
      param1.Value = id;
      SqlParameter param4 = cmd.Parameters.Add("@Reportcontent", System.Data.SqlDbType.Text);
      param4.Direction = System.Data.ParameterDirection.Input;
      param4.Value = Content;
      try
      {
        sqlconnect.connect();
        cmd.Connection = sqlconnect.sqlCon;
        // The affected-row count is not read, so a missing id and a successful update look the
        // same to the caller.
        cmd.ExecuteNonQuery();
        return true;
      }
      catch (Exception ex)
      {
        // The log text says Create Company although this is the report update.
        objWLF.WriteToErrorFile("Create Company: " + ex.Message);
        // Only the command text with its @ placeholders is logged, so the report content itself
        // never reaches the error file.
        objWLF.WriteToErrorFile(cmd.CommandText);
        return false;
      }
      finally
      {
          sqlconnect.disConnect();
          cmd.Dispose();
      }
    }


    //***************************************
    // n GetReportsById
    //***************************************
    public DataTable GetReportsById(int id)
    {
      // This query reads Reports rather than Rapporter and, unlike the Rapporter queries, does not
      // filter on the active company.
      SqlCommand cmd = new SqlCommand("SELECT * FROM Reports Where id = @id ",sqlconnect.sqlCon);
      SqlParameter param1 = cmd.Parameters.Add("@id", System.Data.SqlDbType.Int);
      param1.Direction = System.Data.ParameterDirection.Input;
      param1.Value = id;
      SqlDataReader dr;
      DataTable dtb = new DataTable();
      try
      {
          sqlconnect.connect();
          cmd.Connection = sqlconnect.sqlCon;
          dr = cmd.ExecuteReader();
          // The returned table keeps every column of Reports, including Reportcontent, which holds
          // the layout passed to CreateReport or UpdateReport.
          dtb.Load(dr);
          return dtb;
      }
        catch (Exception ex)
        {
        objWLF.WriteToErrorFile("GetReportById: " + ex.Message);
        objWLF.WriteToErrorFile(cmd.CommandText);
        return dtb;
      }
      finally
      {
        sqlconnect.disConnect();
        cmd.Dispose();
      }
    }

    //***************************************
    // n AddReportFile
    //***************************************
    public int AddReportFile(string GroupName, string FileName, byte[] FileData, int CopyOf_id, string sent_to, bool is_sent, int from_id, string from_id_tablename, int mailform_id)
    {
        // scope_identity in the same batch returns the id of this insert only, unaffected by
        // triggers or other sessions.
        SqlCommand cmd = new SqlCommand("Insert into ReportFiles (Company, GroupName, FileName, FileData, CopyOf_id, sent_to, is_sent, from_id, from_id_tablename, mailform_id, c_by) VALUES(@Company, @GroupName, @FileName, @FileData, @CopyOf_id, @sent_to, @is_sent, @from_id, @from_id_tablename, @mailform_id, @c_by);SELECT CAST(scope_identity() AS int);", sqlconnect.sqlCon);
        SqlParameter param1 = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        param1.Direction = System.Data.ParameterDirection.Input;
        // The file is always filed under the active company and stamped with the current user as
        // creator.
        param1.Value = Landaro.Utilities.GlobalVar.ActiveId;
        SqlParameter param2 = cmd.Parameters.Add("@GroupName", System.Data.SqlDbType.VarChar);
        param2.Direction = System.Data.ParameterDirection.Input;
        param2.Value = GroupName;
        SqlParameter param3 = cmd.Parameters.Add("@FileName", System.Data.SqlDbType.VarChar);
        param3.Direction = System.Data.ParameterDirection.Input;
        param3.Value = FileName;
        // No size is set, so the parameter takes its length from the array.
        SqlParameter param4 = cmd.Parameters.Add("@FileData", System.Data.SqlDbType.VarBinary);
        param4.Direction = System.Data.ParameterDirection.Input;
        param4.Value = FileData;
        SqlParameter param5 = cmd.Parameters.Add("@CopyOf_id", System.Data.SqlDbType.Int);
        param5.Direction = System.Data.ParameterDirection.Input;
        param5.Value = CopyOf_id;
        SqlParameter param6 = cmd.Parameters.Add("@sent_to", System.Data.SqlDbType.VarChar);
        param6.Direction = System.Data.ParameterDirection.Input;
        param6.Value = sent_to;
        SqlParameter param7 = cmd.Parameters.Add("@is_sent", System.Data.SqlDbType.Bit);
        param7.Direction = System.Data.ParameterDirection.Input;
        param7.Value = is_sent;
        SqlParameter param8 = cmd.Parameters.Add("@from_id", System.Data.SqlDbType.Int);
        param8.Direction = System.Data.ParameterDirection.Input;
        param8.Value = from_id;
        SqlParameter param9 = cmd.Parameters.Add("@from_id_tablename", System.Data.SqlDbType.VarChar);
        param9.Direction = System.Data.ParameterDirection.Input;
        param9.Value = from_id_tablename;
        SqlParameter param10 = cmd.Parameters.Add("@mailform_id", System.Data.SqlDbType.Int);
        param10.Direction = System.Data.ParameterDirection.Input;
        param10.Value = mailform_id;
        SqlParameter param11 = cmd.Parameters.Add("@c_by", System.Data.SqlDbType.Int);
        param11.Direction = System.Data.ParameterDirection.Input;
        param11.Value = Landaro.Utilities.GlobalVar._CurrentUserId;
        // 0 is the failure value and is returned from the catch. The identity is returned directly
        // to the caller rather than kept in a field as CreateReport does.
        int retId = 0;
        try
        {
            sqlconnect.connect();
            cmd.Connection = sqlconnect.sqlCon;
            // The cast needs a non-null identity; any failure, including a null, is logged and 0
            // is returned.
            retId = (int)cmd.ExecuteScalar();
            return retId;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("Added a Reportfile: " + ex.Message);
            objWLF.WriteToErrorFile(cmd.CommandText);
            return retId;
        }
        finally
        {
            sqlconnect.disConnect();
            cmd.Dispose();
        }
    }

    #region IDisposable Members
    /// <summary>
    /// Nothing to release here since every method disposes its own command and disconnects in
    /// finally.
    /// </summary>
    protected void Dispose(bool disposing)
    {
      if (disposing)
      {
      }
    }

    /// <summary>
    /// Lets instances sit in using blocks. Dispose(true) frees nothing, so ending one only
    /// suppresses the finalizer.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Once Dispose has run, the finalizer is skipped.
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Reached only for instances that were never disposed, and Dispose(false) does no work.
    /// </summary>
    ~DBReports()
    {
      Dispose(false);
    }
    #endregion 

  }
}
