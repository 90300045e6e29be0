/*
 * Static wrappers that each create a DBDocuments in a using block, make one call and dispose it,
 * so callers never handle the connection themselves. Read errors are logged with the full
 * exception text and become an empty DataTable. The exception is the three-argument history
 * lookup, which lets errors through.
 */
using System;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
  public class DBDocumentsFunc
  {
    public static DataTable GetDocuments(string _kontoNr, int _fromModule)
    {
      DataTable dt = new DataTable();

      // The constructor runs in the using header, outside the try, so a failure to open the
      // connection propagates instead of being logged.
      using (DBDocuments dbDocuments = new DBDocuments()) 
      {
        try
        {
          dt = dbDocuments.GetDocuments(_kontoNr, _fromModule);
        }
        catch (Exception ex)
        {
          // The inner GetDocuments already logs and swallows query errors, so this catch only sees
          // what escapes it.
          new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
        }
      }
      return dt;
    }

    public static DataTable GetDocuments(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId)
    {
      DataTable dt = new DataTable();

      using (DBDocuments dbDocuments = new DBDocuments())
      {
        try
        {
          dt = dbDocuments.GetDocuments(_kontoNr, _fromModule, _fromSubModule, _fromLinkId);
        }
        catch (Exception ex)
        {
          new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
        }
      }
      return dt;
    }

    /// <summary>
    /// As above; without _withDocumentData the file contents (DocumentData) are left out.
    /// </summary>
    public static DataTable GetDocuments(string _kontoNr, int _fromModule, int _fromSubModule, string _fromLinkId, bool _withDocumentData)
    {
      // The column is removed after the query, so the file contents are still read from the
      // database and only dropped from the returned table. The Contains check covers the
      // column-less table returned after an error.
      DataTable dt = GetDocuments(_kontoNr, _fromModule, _fromSubModule, _fromLinkId);
      if (!_withDocumentData && dt.Columns.Contains("DocumentData"))
        dt.Columns.Remove("DocumentData");
      return dt;
    }

    public static DataTable GetDocumentsHistory(int _fromModule, string _fromLinkId, string _kontoNr)
    {
      using (DBDocuments dbDocuments = new DBDocuments())
      {
        // Returning inside using still disposes dbDocuments, and exceptions from the lookup reach
        // the caller unlogged.
        return dbDocuments.GetDocumentsHistory(_fromModule, _fromLinkId, _kontoNr);
      }
    }

    public static DataTable GetDocumentsHistory(int _fromModule, string _fromLinkId)
    {
      DataTable dt = new DataTable();

      using (DBDocuments dbDocuments = new DBDocuments())
      {
        try
        {
          dt = dbDocuments.GetDocumentsHistory(_fromModule, _fromLinkId);
        }
        catch (Exception ex)
        {
          new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
        }
      }
      return dt;
    }
  }
}
