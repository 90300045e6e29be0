/*
 * Looks up interface label texts in the Labels table by form name, label name and language. Both
 * lookups reuse the SelectCommand of the adapter that the constructor gets from Open_DBConnection,
 * rewriting its text and parameters on each call. One instance therefore serves one call at a time
 * and must be disposed to close cn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
  public class DBLabels : IDisposable
  {
    SqlConnection cn;
    SqlDataAdapter da;
    string defaultSQL = "";
    LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
    clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
    clsSingleQuote objSQ = new clsSingleQuote();

    public DBLabels()
    {
      DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBLabels.cs DBLabels");
    }

    public string get_label(string form_name, string label_name, string language)
    {
      string label = "";
      DataTable dt = new DataTable();

      // Clearing first keeps the previous call's parameters off this query. Null arguments are
      // sent as empty strings, so each parameter always has a value.
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = CommandType.Text;
      da.SelectCommand.CommandText = "SELECT text FROM Labels WHERE form_name = @form_name AND label_name = @label_name AND language = @language";
      da.SelectCommand.Parameters.AddWithValue("@form_name", form_name ?? "");
      da.SelectCommand.Parameters.AddWithValue("@label_name", label_name ?? "");
      da.SelectCommand.Parameters.AddWithValue("@language", language ?? "");
      // Fill opens the adapter's connection if it is closed and closes it again afterwards, while
      // an already open connection is left open.
      da.Fill(dt);
      // No matching row gives an empty label. With several matches the first row returned is used,
      // and without an ORDER BY the server decides which row that is. A DBNull text converts to an
      // empty string.
      if(dt.Rows.Count != 0)
        label = Convert.ToString(dt.Rows[0]["text"]);
      return label;
    }


    public DataView get_form_labels(string form_name, string language)
    {
      DataTable dt = new DataTable();

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = CommandType.Text;
      da.SelectCommand.CommandText = "SELECT * FROM Labels WHERE form_name = @form_name AND language = @language";
      da.SelectCommand.Parameters.AddWithValue("@form_name", form_name ?? "");
      da.SelectCommand.Parameters.AddWithValue("@language", language ?? "");
      da.Fill(dt);
      // The view has no filter or sort, so it shows every label row of the form in the order
      // returned.
      DataView dv = new DataView(dt);
      return dv;
    }

    protected void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (da != null)
          da.Dispose();
        cn.Close();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~DBLabels()
    {
      Dispose(false);
    }
  }
}
