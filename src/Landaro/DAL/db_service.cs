/*
 * Reads service agreements (ServiceKartotek), their product lines and the service types for the
 * active company, each method filling a new named DataTable through the caller's SqlDataAdapter.
 * Every method clears the adapter's select parameters, sets its own command text and parameters,
 * then calls Fill, so the adapter keeps the last query run. The status-filtered lookups share
 * fill_service, which sends the company as a parameter, while the other methods write
 * GlobalVar.ActiveId into the SQL text. The invoicing queries join each agreement to its DEBITOR
 * row and pick agreements due within a date window.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Data;

namespace Landaro.DAL
{
  /// <summary>
  /// Service contract queries. Every query is limited to the active company through
  /// GlobalVar.ActiveId.
  /// </summary>
  public class db_service : IDisposable
  {
    #region SELECT and INSERT

    /// <summary>
    /// Returns every agreement of the active company with no status filter, ordered by ServiceNo;
    /// clearing first drops parameters left from the adapter's previous query.
    /// </summary>
    public DataTable get_all_service_kart(SqlDataAdapter da)
    {
      var dtCustomers = new DataTable("ServiceKartotek");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = "SELECT * FROM ServiceKartotek " +
                                     " WHERE Company=" + GlobalVar.ActiveId + 
                                     " ORDER BY ServiceNo";

      da.Fill(dtCustomers);

      return dtCustomers;
    }

    /// <summary>
    /// The active company's agreements by status (db_products.status_filter), ordered by OrderBY
    /// or by ServiceNo.
    /// </summary>
    public DataTable get_all_service_kart(active_status status, string OrderBY, SqlDataAdapter da)
    {
      // Passing null as the debitor number makes fill_service add no @DebitorNo parameter, which
      // this SQL does not reference.
      return fill_service(da, "SELECT * FROM ServiceKartotek WHERE Company = @Company" + db_products.status_filter(status, ""), OrderBY, null);
    }

    public DataTable get_all_service_kart_by_debitor_no(active_status status, string OrderBY, string _debitor_no, SqlDataAdapter da)
    {
      // The null-coalescing keeps the debitor number non-null, so fill_service always adds
      // @DebitorNo here, and a null input matches only rows whose DebitorNo is an empty string.
      return fill_service(da, "SELECT * FROM ServiceKartotek WHERE Company = @Company AND DebitorNo = @DebitorNo" + db_products.status_filter(status, ""), OrderBY, _debitor_no ?? string.Empty);
    }

    /// <summary>
    /// The agreements marked use_for_template, which a new agreement can be made from.
    /// </summary>
    public DataTable get_all_service_templates(active_status status, string OrderBY, SqlDataAdapter da)
    {
      return fill_service(da, "SELECT * FROM ServiceKartotek WHERE Company = @Company AND use_for_template = 1" + db_products.status_filter(status, ""), OrderBY, null);
    }

    private static DataTable fill_service(SqlDataAdapter da, string sql, string OrderBY, string _debitor_no)
    {
      var dtService = new DataTable("ServiceKartotek");
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
      if (_debitor_no != null)
        da.SelectCommand.Parameters.AddWithValue("@DebitorNo", _debitor_no);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      // A null or empty OrderBY gives " ORDER BY ServiceNo"; any other value goes through
      // db_debitor.build_order_by, and its result is appended after ORDER BY.
      da.SelectCommand.CommandText = sql + (string.IsNullOrEmpty(OrderBY) ? " ORDER BY ServiceNo" : " ORDER BY " + db_debitor.build_order_by(OrderBY));
      da.Fill(dtService);
      return dtService;
    }

    /// <summary>
    /// Overload without a status filter: all of the debitor's agreements, with the company written
    /// into the SQL text and only the debitor number sent as a parameter.
    /// </summary>
    public DataTable get_all_service_kart_by_debitor_no(string _debitor_no, SqlDataAdapter da)
    {
      var dtCustomers = new DataTable("ServiceKartotek");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@DebitorNo", _debitor_no ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = "SELECT * FROM ServiceKartotek " +
                                     " WHERE Company=" + GlobalVar.ActiveId + 
                                     " AND DebitorNo=@DebitorNo" + 
                                     " ORDER BY ServiceNo";

      da.Fill(dtCustomers);

      return dtCustomers;

    }

    /// <summary>
    /// A null service number is sent as an empty string, and a number not found for the active
    /// company gives an empty table.
    /// </summary>
    public DataTable get_service_by_service_no(string _serviceNr, SqlDataAdapter da)
    {
      var dtCustomers = new DataTable("ServiceKartotek");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@ServiceNo", _serviceNr ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = "SELECT * FROM ServiceKartotek" +
                                     " WHERE Company=" + GlobalVar.ActiveId +
                                     " AND ServiceNo=@ServiceNo" + 
                                     " ORDER BY ServiceNo";

      da.Fill(dtCustomers);

      return dtCustomers;
    }

    public DataTable get_service_product_lines(string _serviceNo, SqlDataAdapter da)
    {
      var dtCustomers = new DataTable("ServiceProduktLine");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@ServiceNo", _serviceNo ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = "SELECT * FROM ServiceProduktLine" +
                                     " WHERE Company=" + GlobalVar.ActiveId +
                                     " AND ServiceNo=@ServiceNo" +
                                     " ORDER BY VareNr";

      da.Fill(dtCustomers);

      return dtCustomers;
    }

    public DataTable get_service_lines_to_invoice(DateTime _FromDate, DateTime _ToDate, Boolean _medtagTidligere, SqlDataAdapter da)
    {
      var dtService = new DataTable("ServiceKartotek");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      // With _medtagTidligere true, only NextDate <= @T is checked, so an agreement due before @F
      // is still returned; an agreement whose SlutDate is before @F is also kept while SlutDate is
      // later than the server's GETDATE(). With @F the first and @T the last day of a month, an
      // agreement due the month before is returned here but not by the other branch.
      if (_medtagTidligere)
      {
        da.SelectCommand.CommandText = "SELECT " +
      " L.[Id], L.[Company], L.[ServiceNo], L.[ServiceType], L.[DebitorNo], D.[Navn], L.[Text] " +
      ", L.[Beskrivelse], L.[FastPrisYesNo] ,L.[FastPris] ,L.[OurResponsible], L.[GarantiStart], L.[GarantiSlut]" +
      ", L.[Modelnavn], L.[NyPris], L.[ProduktNavn], L.[StartDate], L.[Interval], L.[ProduktSerieNo] " +
      ", L.[SidsteDoneDato], L.[NextDate], L.[SlutDate], L.[VareNr], D.[PostNr], D.[Bynavn] " +
      "FROM ServiceKartotek L INNER JOIN DEBITOR D " +
      "ON D.DebitorNr = L.DebitorNo AND D.Company = L.Company " +
      "WHERE ( " +
      "(L.Company=" + GlobalVar.ActiveId + ") " +
      "AND (L.StartDate <= @T) " +
      "AND (L.SlutDate IS NULL OR L.SlutDate >= @F OR L.SlutDate > GETDATE()) " +
      "AND (L.NextDate <= @T OR L.NextDate IS NULL) " +
      ")";
      }
      else if (!_medtagTidligere)
      {
        // With _medtagTidligere false, NextDate must fall between @F and @T inclusive or be NULL.
        da.SelectCommand.CommandText = "SELECT " +
      " L.[Id], L.[Company], L.[ServiceNo], L.[ServiceType], L.[DebitorNo], D.[Navn], L.[Text] " +
      ", L.[Beskrivelse], L.[FastPrisYesNo] ,L.[FastPris] ,L.[OurResponsible], L.[GarantiStart], L.[GarantiSlut]" +
      ", L.[Modelnavn], L.[NyPris], L.[ProduktNavn], L.[StartDate], L.[Interval], L.[ProduktSerieNo] " +
      ", L.[SidsteDoneDato], L.[NextDate], L.[SlutDate], L.[VareNr], D.[PostNr], D.[Bynavn] " +
      "FROM ServiceKartotek L INNER JOIN DEBITOR D " +
      "ON D.DebitorNr = L.DebitorNo AND D.Company = L.Company " +
      "WHERE ( " +
      "(L.Company=" + GlobalVar.ActiveId + ") " +
      "AND (L.StartDate <= @T) " +
      "AND (L.SlutDate IS NULL OR L.SlutDate >= @F) " +
      "AND ((L.NextDate BETWEEN @F AND @T) OR L.NextDate IS NULL) " +
      ")";
      }

      // SqlDbType.Date drops the time part, so BETWEEN includes every contract due on the whole of
      // the @T day.
      SqlParameter prmFrom = da.SelectCommand.Parameters.Add("@F", SqlDbType.Date);
      SqlParameter prmTo = da.SelectCommand.Parameters.Add("@T", SqlDbType.Date);
      prmFrom.Direction = ParameterDirection.Input;
      prmTo.Direction = ParameterDirection.Input;
      prmFrom.Value = _FromDate;
      prmTo.Value = _ToDate;

      // @F and @T are added after the command text is chosen, so the same two parameters serve
      // either branch.
      da.Fill(dtService);

      return dtService;

    }

    /// <summary>
    /// Same selection as the overload above, further limited to agreements whose ServiceType equals
    /// the parsed _type.
    /// </summary>
    public DataTable get_service_lines_to_invoice(DateTime _FromDate, DateTime _ToDate, Boolean _medtagTidligere, string _type, SqlDataAdapter da)
    {
      var dtService = new DataTable("ServiceKartotek");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      // This true branch has no GETDATE() clause, so an agreement is kept only when SlutDate is
      // NULL or on or after @F. The ServiceType test in both parenthesised groups gives the same
      // result as a single test.
      if (_medtagTidligere)
      {
        da.SelectCommand.CommandText = "SELECT " +
      " L.[Id], L.[Company], L.[ServiceNo], L.[ServiceType], L.[DebitorNo], D.[Navn], L.[Text] " +
      ", L.[Beskrivelse], L.[FastPrisYesNo] ,L.[FastPris] ,L.[OurResponsible], L.[GarantiStart], L.[GarantiSlut]" +
      ", L.[Modelnavn], L.[NyPris], L.[ProduktNavn], L.[StartDate], L.[Interval], L.[ProduktSerieNo] " +
      ", L.[SidsteDoneDato], L.[NextDate], L.[SlutDate], L.[VareNr], D.[PostNr], D.[Bynavn] " +
      "FROM ServiceKartotek L INNER JOIN DEBITOR D " +
      "ON D.DebitorNr = L.DebitorNo AND D.Company = L.Company " +
      "WHERE ( " +
      "(L.Company=" + GlobalVar.ActiveId + ") " +
      "AND (L.StartDate <= @T) " +
      "AND (L.SlutDate IS NULL OR L.SlutDate >= @F) " +
      "AND (L.ServiceType=@Type) " +
      ") AND ( " +
      "( (L.NextDate <= @T) OR (L.NextDate IS NULL) ) " +
      "AND (L.ServiceType=@Type) " +
      ")";
      }
      else if (!_medtagTidligere)
      {
        da.SelectCommand.CommandText = "SELECT " +
      " L.[Id], L.[Company], L.[ServiceNo], L.[ServiceType], L.[DebitorNo], D.[Navn], L.[Text] " +
      ", L.[Beskrivelse], L.[FastPrisYesNo] ,L.[FastPris] ,L.[OurResponsible], L.[GarantiStart], L.[GarantiSlut]" +
      ", L.[Modelnavn], L.[NyPris], L.[ProduktNavn], L.[StartDate], L.[Interval], L.[ProduktSerieNo] " +
      ", L.[SidsteDoneDato], L.[NextDate], L.[SlutDate], L.[VareNr], D.[PostNr], D.[Bynavn] " +
      "FROM ServiceKartotek L INNER JOIN DEBITOR D " +
      "ON D.DebitorNr = L.DebitorNo AND D.Company = L.Company " +
      "WHERE ( " +
      "(L.Company=" + GlobalVar.ActiveId + ") " +
      "AND (L.StartDate <= @T) " +
      "AND (L.SlutDate IS NULL OR L.SlutDate >= @F) " +
      "AND (L.ServiceType=@Type) " +
      ") AND ( " +
      "( (L.NextDate BETWEEN @F AND @T) OR (L.NextDate IS NULL) ) " +
      "AND (L.ServiceType=@Type) " +
      ")";
      }

      SqlParameter prmFrom = da.SelectCommand.Parameters.Add("@F", SqlDbType.Date);
      SqlParameter prmTo = da.SelectCommand.Parameters.Add("@T", SqlDbType.Date);
      prmFrom.Direction = ParameterDirection.Input;
      prmTo.Direction = ParameterDirection.Input;

      prmFrom.Value = _FromDate;
      prmTo.Value = _ToDate;

      int typ_no = 0;
      // A _type that is null or not numeric parses to 0, so the query then matches ServiceType 0
      // only.
      Int32.TryParse(_type, out typ_no);
      // @Type is an Int parameter, so ServiceType is compared as a number; TryParse accepts
      // surrounding spaces, so " 12 " becomes 12.
      SqlParameter prmType = da.SelectCommand.Parameters.Add("@Type", SqlDbType.Int);
      prmType.Direction = ParameterDirection.Input;
      prmType.Value = typ_no;


      da.Fill(dtService);

      return dtService;

    }

    /// <summary>
    /// Lists the active company's service types; no parameters are added, so the cleared collection
    /// stays empty.
    /// </summary>
    public DataTable get_all_service_types(SqlDataAdapter da)
    {
      var dtServType = new DataTable("ServiceType");

      // The can not be aliases for the column names!
      // You have to COPY-PASTE from Design table view
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;

      // Ordering by Id gives the service types a stable order.
      da.SelectCommand.CommandText = "SELECT * FROM ServiceType " +
                                     "WHERE Company=" + GlobalVar.ActiveId + 
                                     " ORDER BY Id";

      da.Fill(dtServType);

      return dtServType;
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Neither Dispose method does anything, and the adapter passed to the methods stays with the
    /// caller, so the using blocks around this class release nothing.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    protected void Dispose(Boolean disposing)
    {
    }

    #endregion IDisposable Members

  }
}
