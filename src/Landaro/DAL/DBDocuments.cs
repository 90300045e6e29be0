/*
 * Reads and writes rows of the Documents table and reads the DocHistory table. The reads filter
 * on, and the inserts stamp, the company in GlobalVar.ActiveId. Inserts and the update take a
 * Utilities.Documents object and return true or false, and the reads return a DataTable. Except
 * for OpretDocumentsTTS, every method connects the shared sqlconnect object, runs one
 * parameterized command and disconnects in a finally block. OpretDocumentsTTS instead runs on a
 * connection and transaction held in GlobalVar, which it never opens, commits or closes. An
 * instance must be disposed to release the connection and adapter set up by the constructor.
 */
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
  /// <summary>
  /// Holds two connection paths. cn and da are filled once by the constructor and released by
  /// Dispose. sqlconnect is connected and disconnected by each query method around its own command.
  /// </summary>
  public class DBDocuments : IDisposable
  {
    private SqlConnection cn;
    private SqlDataAdapter da;
    /// <summary>
    /// Passed only to Open_DBConnection in the constructor.
    /// </summary>
    private string defaultSQL = "SELECT * FROM Documents";
    /// <summary>
    /// Error log in the application's base directory. Every catch writes the exception message and
    /// then the command text, which shows parameter names but not their values.
    /// </summary>
    private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
    /// <summary>
    /// One clsConnectSqlServer per instance, shared by every method except OpretDocumentsTTS. Each
    /// method connects it before executing and disconnects it in finally, so calls on one instance
    /// must not overlap.
    /// </summary>
    private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
    private clsSingleQuote objSQ = new clsSingleQuote();

    public DBDocuments()
    {
      // Open_DBConnection fills cn and da through ref. A failure here surfaces from new
      // DBDocuments(), before any caller's try block is entered.
      DB_ToolBox.Open_DBConnection(this.defaultSQL, ref this.cn, ref this.da, "DBDocuments.cs DBDocuments");
    }

    /// <summary>
    /// Inserts one document row and returns true on success, or false on any exception after
    /// logging it. Company, CreatedBy and ModifiedBy come from GlobalVar, so any such values on
    /// Document are ignored. If a bound value is null rather than DBNull.Value, SqlClient treats
    /// that parameter as not supplied, the insert fails and the method returns false.
    /// </summary>
    public bool OpretDocuments(Utilities.Documents Document)
    {
      SqlCommand sqlCommand = new SqlCommand("INSERT INTO Documents (Company, DocumentTypesId, DocumentData, FromModule, FromSubModule, FromLinkId, KontoNr, FileName, FileExtension, FileSize, Description, CreatedDate, ModifiedDate, CreatedBy, ModifiedBy, Locked, LockedBy, Mobil_id) VALUES(@Company, @DocumentTypesId, @DocumentData, @FromModule, @FromSubModule, @FromLinkId, @KontoNr, @FileName, @FileExtension, @FileSize, @Description, @CreatedDate, @ModifiedDate, @CreatedBy, @ModifiedBy, @Locked, @LockedBy, @Mobil_id)", this.sqlconnect.sqlCon);
      // The VarChar and VarBinary parameters are added without a size, so SqlClient takes each
      // size from the value assigned.
      SqlParameter parameter1 = sqlCommand.Parameters.Add("@Company", SqlDbType.Int);
      parameter1.Direction = ParameterDirection.Input;
      parameter1.Value = (object) GlobalVar.ActiveId;
      SqlParameter parameter2 = sqlCommand.Parameters.Add("@DocumentTypesId", SqlDbType.Int);
      parameter2.Direction = ParameterDirection.Input;
      parameter2.Value = (object) Document.documentTypesId;
      SqlParameter parameter3 = sqlCommand.Parameters.Add("@DocumentData", SqlDbType.VarBinary);
      parameter3.Direction = ParameterDirection.Input;
      parameter3.Value = (object) Document.documentData;
      SqlParameter parameter4 = sqlCommand.Parameters.Add("@FromModule", SqlDbType.Int);
      parameter4.Direction = ParameterDirection.Input;
      parameter4.Value = (object) Document.fromModule;
      SqlParameter parameter5 = sqlCommand.Parameters.Add("@FromSubModule", SqlDbType.Int);
      parameter5.Direction = ParameterDirection.Input;
      parameter5.Value = (object) Document.fromSubModule;
      SqlParameter parameter6 = sqlCommand.Parameters.Add("@FromLinkId", SqlDbType.VarChar);
      parameter6.Direction = ParameterDirection.Input;
      parameter6.Value = (object) Document.fromLinkId;
      SqlParameter parameter7 = sqlCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
      parameter7.Direction = ParameterDirection.Input;
      parameter7.Value = (object) Document.kontoNr;
      SqlParameter parameter8 = sqlCommand.Parameters.Add("@FileName", SqlDbType.VarChar);
      parameter8.Direction = ParameterDirection.Input;
      parameter8.Value = (object) Document.fileName;
      SqlParameter parameter9 = sqlCommand.Parameters.Add("@FileExtension", SqlDbType.VarChar);
      parameter9.Direction = ParameterDirection.Input;
      parameter9.Value = (object) Document.fileExtension;
      SqlParameter parameter10 = sqlCommand.Parameters.Add("@FileSize", SqlDbType.VarChar);
      parameter10.Direction = ParameterDirection.Input;
      parameter10.Value = (object) Document.fileSize;
      SqlParameter parameter11 = sqlCommand.Parameters.Add("@Description", SqlDbType.NText);
      parameter11.Direction = ParameterDirection.Input;
      parameter11.Value = (object) Document.description;
      SqlParameter parameter12 = sqlCommand.Parameters.Add("@CreatedDate", SqlDbType.DateTime);
      parameter12.Direction = ParameterDirection.Input;
      parameter12.Value = (object) Document.createdDate;
      SqlParameter parameter13 = sqlCommand.Parameters.Add("@ModifiedDate", SqlDbType.DateTime);
      parameter13.Direction = ParameterDirection.Input;
      parameter13.Value = (object) Document.modifiedDate;
      SqlParameter parameter14 = sqlCommand.Parameters.Add("@CreatedBy", SqlDbType.Int);
      parameter14.Direction = ParameterDirection.Input;
      parameter14.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter parameter15 = sqlCommand.Parameters.Add("@ModifiedBy", SqlDbType.Int);
      parameter15.Direction = ParameterDirection.Input;
      parameter15.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter parameter16 = sqlCommand.Parameters.Add("@Locked", SqlDbType.Bit);
      parameter16.Direction = ParameterDirection.Input;
      parameter16.Value = (object) Document.locked;
      SqlParameter parameter17 = sqlCommand.Parameters.Add("@LockedBy", SqlDbType.Int);
      parameter17.Direction = ParameterDirection.Input;
      parameter17.Value = (object) Document.lockedBy;
      SqlParameter parameter18 = sqlCommand.Parameters.Add("@Mobil_id", SqlDbType.VarChar);
      parameter18.Direction = ParameterDirection.Input;
      parameter18.Value = (object) Document.mobil_id;
      try
      {
        // The command is pointed at sqlCon again after connect(). It therefore runs on whatever
        // connection object sqlCon holds once connected, not only on the one captured when the
        // command was built.
        this.sqlconnect.connect();
        sqlCommand.Connection = this.sqlconnect.sqlCon;
        // The affected-row count is not checked, so success means only that no exception was
        // thrown.
        sqlCommand.ExecuteNonQuery();
        return true;
      }
      catch (Exception ex)
      {
        this.objWLF.WriteToErrorFile("Create Debitorpost: " + ex.Message);
        this.objWLF.WriteToErrorFile(sqlCommand.CommandText);
        return false;
      }
      finally
      {
        // Runs after both the true and the false return, so the connection is released and the
        // command disposed on every path.
        this.sqlconnect.disConnect();
        sqlCommand.Dispose();
      }
    }

    /// <summary>
    /// Overwrites the file contents, size, modification stamp and lock fields of the row whose
    /// DocumentId equals Document.documentId. Rows are picked by DocumentId alone, and ModifiedBy
    /// comes from GlobalVar._CurrentUserId. The method returns true even when nothing matches: an
    /// id of 999 that no row has updates 0 rows and still yields true.
    /// </summary>
    public bool upd_Documents(Utilities.Documents Document)
    {
      string cmdText = "UPDATE [dbo].[Documents] SET [DocumentData] = @DocumentData ,[FileSize] = @FileSize ,[ModifiedDate] = @ModifiedDate ,[ModifiedBy] = @ModifiedBy ,[Locked] = @Locked ,[LockedBy] = @LockedBy WHERE DocumentId = @DocumentId ";
      SqlCommand sqlCommand = new SqlCommand(cmdText, this.sqlconnect.sqlCon);
      SqlParameter parameter1 = sqlCommand.Parameters.Add("@DocumentId", SqlDbType.Int);
      parameter1.Direction = ParameterDirection.Input;
      parameter1.Value = (object) Document.documentId;
      SqlParameter parameter2 = sqlCommand.Parameters.Add("@DocumentData", SqlDbType.VarBinary);
      parameter2.Direction = ParameterDirection.Input;
      parameter2.Value = (object) Document.documentData;
      SqlParameter parameter3 = sqlCommand.Parameters.Add("@FileSize", SqlDbType.VarChar);
      parameter3.Direction = ParameterDirection.Input;
      parameter3.Value = (object) Document.fileSize;
      SqlParameter parameter4 = sqlCommand.Parameters.Add("@ModifiedDate", SqlDbType.DateTime);
      parameter4.Direction = ParameterDirection.Input;
      parameter4.Value = (object) Document.modifiedDate;
      SqlParameter parameter5 = sqlCommand.Parameters.Add("@ModifiedBy", SqlDbType.Int);
      parameter5.Direction = ParameterDirection.Input;
      parameter5.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter parameter6 = sqlCommand.Parameters.Add("@Locked", SqlDbType.Bit);
      parameter6.Direction = ParameterDirection.Input;
      parameter6.Value = (object) Document.locked;
      SqlParameter parameter7 = sqlCommand.Parameters.Add("@LockedBy", SqlDbType.Int);
      parameter7.Direction = ParameterDirection.Input;
      parameter7.Value = (object) Document.lockedBy;
      try
      {
        this.sqlconnect.connect();
        sqlCommand.Connection = this.sqlconnect.sqlCon;
        sqlCommand.ExecuteNonQuery();
        return true;
      }
      catch (Exception ex)
      {
        this.objWLF.WriteToErrorFile("Create Debitorpost: " + ex.Message);
        this.objWLF.WriteToErrorFile(sqlCommand.CommandText);
        return false;
      }
      finally
      {
        this.sqlconnect.disConnect();
        sqlCommand.Dispose();
      }
    }

    /// <summary>
    /// Inserts like OpretDocuments, but on GlobalVar.sqlTransactiontrackingConnection inside
    /// GlobalVar.Transaction. The row therefore becomes permanent only when the caller commits that
    /// transaction, and it is gone after a rollback. FileExtension, FileSize and Mobil_id are not
    /// in the column list and are left to the table.
    /// </summary>
    public bool OpretDocumentsTTS(Utilities.Documents Document)
    {
      SqlCommand sqlCommand = new SqlCommand("INSERT INTO Documents (Company, DocumentTypesId, DocumentData, FromModule, FromSubModule, FromLinkId, KontoNr, FileName, Description, CreatedDate, ModifiedDate, CreatedBy, ModifiedBy, Locked, LockedBy) VALUES(@Company, @DocumentTypesId, @DocumentData, @FromModule, @FromSubModule, @FromLinkId, @KontoNr, @FileName, @Description, @CreatedDate, @ModifiedDate, @CreatedBy, @ModifiedBy, @Locked, @LockedBy)", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
      SqlParameter parameter1 = sqlCommand.Parameters.Add("@Company", SqlDbType.Int);
      parameter1.Direction = ParameterDirection.Input;
      parameter1.Value = (object) GlobalVar.ActiveId;
      SqlParameter parameter2 = sqlCommand.Parameters.Add("@DocumentTypesId", SqlDbType.Int);
      parameter2.Direction = ParameterDirection.Input;
      parameter2.Value = (object) Document.documentTypesId;
      SqlParameter parameter3 = sqlCommand.Parameters.Add("@DocumentData", SqlDbType.VarBinary);
      parameter3.Direction = ParameterDirection.Input;
      parameter3.Value = (object) Document.documentData;
      SqlParameter parameter4 = sqlCommand.Parameters.Add("@FromModule", SqlDbType.Int);
      parameter4.Direction = ParameterDirection.Input;
      parameter4.Value = (object) Document.fromModule;
      SqlParameter parameter5 = sqlCommand.Parameters.Add("@FromSubModule", SqlDbType.Int);
      parameter5.Direction = ParameterDirection.Input;
      parameter5.Value = (object) Document.fromSubModule;
      SqlParameter parameter6 = sqlCommand.Parameters.Add("@FromLinkId", SqlDbType.VarChar);
      parameter6.Direction = ParameterDirection.Input;
      parameter6.Value = (object) Document.fromLinkId;
      SqlParameter parameter7 = sqlCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
      parameter7.Direction = ParameterDirection.Input;
      parameter7.Value = (object) Document.kontoNr;
      SqlParameter parameter8 = sqlCommand.Parameters.Add("@FileName", SqlDbType.VarChar);
      parameter8.Direction = ParameterDirection.Input;
      parameter8.Value = (object) Document.fileName;
      SqlParameter parameter9 = sqlCommand.Parameters.Add("@Description", SqlDbType.NText);
      parameter9.Direction = ParameterDirection.Input;
      parameter9.Value = (object) Document.description;
      // CreatedDate and ModifiedDate are sent as DateTime here, the same as in OpretDocuments, so
      // the time of day is kept.
      SqlParameter parameter10 = sqlCommand.Parameters.Add("@CreatedDate", SqlDbType.DateTime);
      parameter10.Direction = ParameterDirection.Input;
      parameter10.Value = (object) Document.createdDate;
      SqlParameter parameter11 = sqlCommand.Parameters.Add("@ModifiedDate", SqlDbType.DateTime);
      parameter11.Direction = ParameterDirection.Input;
      parameter11.Value = (object) Document.modifiedDate;
      SqlParameter parameter12 = sqlCommand.Parameters.Add("@CreatedBy", SqlDbType.Int);
      parameter12.Direction = ParameterDirection.Input;
      parameter12.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter parameter13 = sqlCommand.Parameters.Add("@ModifiedBy", SqlDbType.Int);
      parameter13.Direction = ParameterDirection.Input;
      parameter13.Value = (object) GlobalVar._CurrentUserId;
      SqlParameter parameter14 = sqlCommand.Parameters.Add("@Locked", SqlDbType.Bit);
      parameter14.Direction = ParameterDirection.Input;
      parameter14.Value = (object) Document.locked;
      SqlParameter parameter15 = sqlCommand.Parameters.Add("@LockedBy", SqlDbType.Int);
      parameter15.Direction = ParameterDirection.Input;
      parameter15.Value = (object) Document.lockedBy;
      try
      {
        // Nothing is connected, disconnected or disposed here, so the connection must already be
        // open and stays open for further commands in the same transaction. If it is closed,
        // ExecuteNonQuery throws and the method returns false. It does not roll back the
        // transaction, which is left to the caller.
        sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
        sqlCommand.ExecuteNonQuery();
        return true;
      }
      catch (Exception ex)
      {
        this.objWLF.WriteToErrorFile("Create Debitorpost: " + ex.Message);
        this.objWLF.WriteToErrorFile(sqlCommand.CommandText);
        return false;
      }
    }

    /// <summary>
    /// Returns all columns of the Documents rows for the active company, one account number and one
    /// module. Rows are grouped by sub-module and then link id, with the newest CreatedDate first
    /// in each group. For example, rows (sub 2, link A, day 1), (sub 1, link B, day 3) and (sub 1,
    /// link B, day 5) come back as day 5, day 3, then the sub 2 row.
    /// </summary>
    public DataTable GetDocuments(string _kontoNr, int _fromModule)
    {
      SqlCommand sqlCommand = new SqlCommand("SELECT * FROM Documents WHERE Company=@Company AND KontoNr=@KontoNr AND FromModule=@FromModule ORDER BY FromSubModule ASC, FromLinkId ASC, CreatedDate DESC", this.sqlconnect.sqlCon);
      SqlParameter parameter1 = sqlCommand.Parameters.Add("@Company", SqlDbType.Int);
      parameter1.Direction = ParameterDirection.Input;
      parameter1.Value = (object) GlobalVar.ActiveId;
      SqlParameter parameter2 = sqlCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
      parameter2.Direction = ParameterDirection.Input;
      parameter2.Value = (object) _kontoNr;
      SqlParameter parameter3 = sqlCommand.Parameters.Add("@FromModule", SqlDbType.Int);
      parameter3.Direction = ParameterDirection.Input;
      parameter3.Value = (object) _fromModule;
      SqlDataReader dataReader;
      DataTable destination = new DataTable();
      try
      {
        this.sqlconnect.connect();
        sqlCommand.Connection = this.sqlconnect.sqlCon;
        // ExecuteReader runs inside the try. If connect or the query fails, the catch returns the
        // table before anything was loaded: no columns, no rows and no "Documents" name, rather
        // than an exception.
        dataReader = sqlCommand.ExecuteReader();
        destination.Load((IDataReader) dataReader);
        destination.TableName = "Documents";
        return destination;
      }
      catch (Exception ex)
      {
        this.objWLF.WriteToErrorFile("GetDocuments: " + ex.Message);
        this.objWLF.WriteToErrorFile(sqlCommand.CommandText);
        return destination;
      }
      finally
      {
        this.sqlconnect.disConnect();
        sqlCommand.Dispose();
      }
    }

    /// <summary>
    /// Narrows the first overload to one sub-module and one link id. With those two fixed, the
    /// ORDER BY in effect reduces to newest CreatedDate first.
    /// </summary>
    public DataTable GetDocuments(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId)
    {
      SqlCommand sqlCommand = new SqlCommand("SELECT * FROM Documents WHERE Company=@Company AND KontoNr=@KontoNr AND FromModule=@FromModule AND FromSubModule=@FromSubModule AND FromLinkId=@FromLinkId ORDER BY FromSubModule ASC, FromLinkId ASC, CreatedDate DESC", this.sqlconnect.sqlCon);
      SqlParameter parameter1 = sqlCommand.Parameters.Add("@Company", SqlDbType.Int);
      parameter1.Direction = ParameterDirection.Input;
      parameter1.Value = (object) GlobalVar.ActiveId;
      SqlParameter parameter2 = sqlCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
      parameter2.Direction = ParameterDirection.Input;
      parameter2.Value = (object) _kontoNr;
      SqlParameter parameter3 = sqlCommand.Parameters.Add("@FromModule", SqlDbType.Int);
      parameter3.Direction = ParameterDirection.Input;
      parameter3.Value = (object) _fromModule;
      SqlParameter parameter4 = sqlCommand.Parameters.Add("@FromSubModule", SqlDbType.Int);
      parameter4.Direction = ParameterDirection.Input;
      parameter4.Value = (object) _fromSubModule;
      SqlParameter parameter5 = sqlCommand.Parameters.Add("@FromLinkId", SqlDbType.VarChar);
      parameter5.Direction = ParameterDirection.Input;
      parameter5.Value = (object) _fromLinkId;
      SqlDataReader dataReader;
      DataTable destination = new DataTable();
      try
      {
        this.sqlconnect.connect();
        sqlCommand.Connection = this.sqlconnect.sqlCon;
        dataReader = sqlCommand.ExecuteReader();
        destination.Load((IDataReader) dataReader);
        destination.TableName = "Documents";
        return destination;
      }
      catch (Exception ex)
      {
        this.objWLF.WriteToErrorFile("GetDocuments: " + ex.Message);
        this.objWLF.WriteToErrorFile(sqlCommand.CommandText);
        return destination;
      }
      finally
      {
        this.sqlconnect.disConnect();
        sqlCommand.Dispose();
      }
    }

    /// <summary>
    /// Reads DocHistory rows for the active company, newest c_date first. _fromModule is matched
    /// against TableLink and _fromLinkId against DocHistory_Id. Errors are logged and give an empty
    /// table, as in GetDocuments.
    /// </summary>
    public DataTable GetDocumentsHistory(int _fromModule, string _fromLinkId)
    {
      SqlCommand sqlCommand = new SqlCommand("SELECT * FROM DocHistory WHERE Company=@Company AND TableLink=@TableLink AND DocHistory_Id=@DocHistory_Id ORDER BY c_date DESC", this.sqlconnect.sqlCon);
      SqlParameter parameter1 = sqlCommand.Parameters.Add("@Company", SqlDbType.Int);
      parameter1.Direction = ParameterDirection.Input;
      parameter1.Value = (object) GlobalVar.ActiveId;
      SqlParameter parameter2 = sqlCommand.Parameters.Add("@TableLink", SqlDbType.Int);
      parameter2.Direction = ParameterDirection.Input;
      parameter2.Value = (object) _fromModule;
      SqlParameter parameter3 = sqlCommand.Parameters.Add("@DocHistory_Id", SqlDbType.VarChar);
      parameter3.Direction = ParameterDirection.Input;
      parameter3.Value = (object) _fromLinkId;
      SqlDataReader dataReader;
      DataTable destination = new DataTable();
      try
      {
        this.sqlconnect.connect();
        sqlCommand.Connection = this.sqlconnect.sqlCon;
        dataReader = sqlCommand.ExecuteReader();
        destination.Load((IDataReader) dataReader);
        destination.TableName = "DocHistory";
        return destination;
      }
      catch (Exception ex)
      {
        this.objWLF.WriteToErrorFile("GetDocumentsHistory: " + ex.Message);
        this.objWLF.WriteToErrorFile(sqlCommand.CommandText);
        return destination;
      }
      finally
      {
        this.sqlconnect.disConnect();
        sqlCommand.Dispose();
      }
    }

    /// <summary>
    /// The history of one document of one account (KontoLink).
    /// </summary>
    public DataTable GetDocumentsHistory(int _fromModule, string _fromLinkId, string _kontoNr)
    {
      // Unlike the other reads, this one has no catch. A failure reaches the caller after the
      // finally has disconnected and disposed the command.
      SqlCommand sqlCommand = new SqlCommand("SELECT * FROM DocHistory WHERE Company=@Company AND TableLink=@TableLink AND DocHistory_Id=@DocHistory_Id AND KontoLink=@KontoLink ORDER BY c_date DESC", this.sqlconnect.sqlCon);
      // AddWithValue takes the SQL type from the .NET value, so the strings are sent as NVarChar
      // here. The two-argument overload sends DocHistory_Id as VarChar.
      sqlCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
      sqlCommand.Parameters.AddWithValue("@TableLink", _fromModule);
      // A null argument is sent as an empty string rather than leaving the parameter without a
      // value, which SqlClient would reject as not supplied.
      sqlCommand.Parameters.AddWithValue("@DocHistory_Id", _fromLinkId ?? "");
      sqlCommand.Parameters.AddWithValue("@KontoLink", _kontoNr ?? "");
      DataTable destination = new DataTable("DocHistory");
      try
      {
        this.sqlconnect.connect();
        sqlCommand.Connection = this.sqlconnect.sqlCon;
        destination.Load(sqlCommand.ExecuteReader());
        destination.TableName = "DocHistory";
        return destination;
      }
      finally
      {
        this.sqlconnect.disConnect();
        sqlCommand.Dispose();
      }
    }

    /// <summary>
    /// With disposing true, the adapter is disposed and cn is closed. With false, which comes from
    /// the finalizer, nothing is touched, because other managed objects may already have been
    /// finalized by then.
    /// </summary>
    protected void Dispose(bool disposing)
    {
      if (!disposing)
        return;
      if (this.da != null)
        this.da.Dispose();
      this.cn.Close();
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Keeps the finalizer from running again for an instance that has already been disposed.
      GC.SuppressFinalize((object) this);
    }

    ~DBDocuments()
    {
      this.Dispose(false);
    }
  }
}
