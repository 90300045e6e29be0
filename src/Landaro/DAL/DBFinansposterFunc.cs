/*
 * Each method here creates its own query object, forwards its arguments unchanged to the method of
 * the same name on that object, and hands back whatever comes back. Nothing is shared between
 * calls or between methods, so they can be called in any order. Before each query, the method
 * prepares a fallback value, which is an empty DataTable or 0. If the query throws, that fallback
 * is returned instead. As a result, a failed lookup looks exactly like an account or transaction
 * with no entries.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Landaro.DAL
{
  /// <summary>
  /// Static wrappers over the ledger query classes; every error is swallowed and an empty table or
  /// a zero balance is returned.
  /// </summary>
  public class DBFinansposterFunc
  {
    public static decimal GetKontoSaldo(string KontoNummer, DateTime FraDato, DateTime TilDato)
    {
      // The balance starts at 0 so every path returns a defined value. A query that throws and an
      // account whose balance is really 0 both come back as 0, so callers cannot tell the two
      // apart.
      decimal num = 0.00M;
      // DBFinansposter is created without using or Dispose here, unlike the DBFinansKonti and
      // DBKøbsBilag calls below.
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        num = sqlDbFinansposter.GetKontoSaldo(KontoNummer, FraDato, TilDato);
      }
      catch (Exception ex)
      {
        num = 0.00M;
        string str = ex.Message;
      }
      return num;
    }

    public static DataTable GetPoster(string KontoNummer)
    {
      // The table is built before the query so that a failure returns a DataTable with no columns
      // and no rows rather than null. Callers can still read dt.Rows safely, but a lookup by
      // column name on it finds nothing.
      DataTable dt = new DataTable();
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        // The fallback table is replaced only when the query returns; if the query throws, the
        // assignment never happens and the empty table is kept.
        dt = sqlDbFinansposter.GetPoster(KontoNummer);
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      return dt;
    }

    public static DataTable GetAllFinansPosterByTransAktId(long _transAktId)
    {
      DataTable dt = new DataTable();
      
      // DBFinansKonti is disposed through using, so its connection is released even when the query
      // throws.
      using (DBFinansKonti dbFinansKonti = new DBFinansKonti())
      {
        try
        {
          dt = dbFinansKonti.GetAllFinansPosterByTransAktId(_transAktId);
        }
        catch (Exception ex)
        {
          string str = ex.Message;
        }
      }
      return dt;
    }

    public static DataTable GetAllDebitorPosterByTransAktId(long _transAktId)
    {
      DataTable dt = new DataTable();

      using (DBFinansKonti dbFinansKonti = new DBFinansKonti())
      {
        try
        {
          // This has the same shape as the financial-entry lookup above. The long transaction id
          // is passed through unchanged, here to read debtor entries.
          dt = dbFinansKonti.GetAllDebitorPosterByTransAktId(_transAktId);
        }
        catch (Exception ex)
        {
          string str = ex.Message;
        }
      }
      return dt;
    }

    public static DataTable GetAllKreditorPosterByTransAktId(long _transAktId)
    {
      DataTable dt = new DataTable();

      using (DBFinansKonti dbFinansKonti = new DBFinansKonti())
      {
        try
        {
          // Creditor entries for the same transaction id come from the same DBFinansKonti class as
          // the debtor and financial entries.
          dt = dbFinansKonti.GetAllKreditorPosterByTransAktId(_transAktId);
        }
        catch (Exception ex)
        {
          string str = ex.Message;
        }
      }
      return dt;
    }

    public static DataTable GetFinansPosterPrimoPrKonto(string KontoNummer, DateTime FraDato, DateTime TilDato)
    {
      DataTable dt = new DataTable();
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        dt = sqlDbFinansposter.GetFinansPosterPrimoPrKonto(KontoNummer, FraDato, TilDato);
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      return dt;
    }

    public static DataTable GetFinansPosterPrimoPrKonto0(string KontoNummer, DateTime FraDato, DateTime TilDato)
    {
      DataTable dt = new DataTable();
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        // This method takes the same arguments as GetFinansPosterPrimoPrKonto and differs only in
        // which DBFinansposter method it calls.
        dt = sqlDbFinansposter.GetFinansPosterPrimoPrKonto0(KontoNummer, FraDato, TilDato);
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      return dt;
    }

    /// <summary>
    /// resultonly and list_dim are passed through unchanged; their filtering is done in
    /// DBFinansposter.
    /// </summary>
    public static DataTable GetFinansPosterPrKonto(string KontoNummer, DateTime FraDato, DateTime TilDato, bool resultonly, List<int> list_dim = null)
    {
      DataTable dt = new DataTable();
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        // When the caller omits list_dim, null is forwarded as is.
        dt = sqlDbFinansposter.GetFinansPosterPrKonto(KontoNummer, FraDato, TilDato, resultonly, list_dim);
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      return dt;
    }

    public static DataTable GetFinansPosterPeriode(DateTime FraDato, DateTime TilDato, bool resultonly, List<int> list_dim = null)
    {
      DataTable dt = new DataTable();
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        // Unlike GetFinansPosterPrKonto, no account number is passed here. Only the date range,
        // resultonly and list_dim reach the query.
        dt = sqlDbFinansposter.GetFinansPosterPeriode(FraDato, TilDato, resultonly, list_dim);
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      return dt;
    }

    public static DataTable GetAllFinPosterFAQ(string _searchText, string _fromTable)
    {
        DataTable dt = new DataTable();
      // Search over entries is served by DBKøbsBilag, not DBFinansposter.
      using (DBKøbsBilag dbReports = new DBKøbsBilag()) 
      {
        try
        {
          // _searchText and _fromTable are forwarded without checks, so empty or null values reach
          // DBKøbsBilag unchanged.
          dt = dbReports.GetAllFinPosterFAQ(_searchText, _fromTable);
        }
        catch (Exception ex)
        {
          string str = ex.Message;
        }
      }
      return dt;
    }

    public static DataTable GetAllFinansPoster(DateTime FraDato, DateTime TilDato)
    {
      DataTable dt = new DataTable();
      DBFinansposter sqlDbFinansposter = new DBFinansposter();
      try
      {
        // Only the two dates are sent, with none of the resultonly or list_dim filtering that the
        // period query offers.
        dt = sqlDbFinansposter.GetAllFinansPoster(FraDato, TilDato);
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      return dt;
    }
  }
}
