/*
 * Each method passes its arguments unchanged to the matching DBKreditorpost method and returns
 * that result. The instance is created in a using block, so its Dispose runs whether the call
 * returns or throws.
 */
using System;
using System.Data;

namespace Landaro.DAL
{

  /// <summary>
  /// Static wrappers over DBKreditorpost; each call opens and disposes its own instance and
  /// rethrows exceptions, except the sum lookup, which returns null on error.
  /// </summary>
  public class DBKreditorpostFunc
  {
    public static DataTable GetKrePosterByEksBilag(string KontoNummer, string _eksBilagNo)
    {
      // Replaced by the lookup's result on success. On failure the rethrow means this table is
      // never returned.
      DataTable dt = new DataTable();

      using (DBKreditorpost dbKreditorpost = new DBKreditorpost())
      {
        try
        {
          dt = dbKreditorpost.GetKrePosterByEksBilag(KontoNummer, _eksBilagNo);
        }
        catch (Exception ex)
        {
          string str = ex.Message;
          // The bare throw rethrows the same exception with its original stack trace, and
          // dbKreditorpost is disposed as the using block unwinds.
          throw;
        }
      }
      return dt;
    }

    public static DataTable GetKrePoster(string KontoNummer)
    {
        DataTable dt = new DataTable();

        using (DBKreditorpost dbKreditorpost = new DBKreditorpost())
        {
            try
            {
                dt = dbKreditorpost.GetKreposter(KontoNummer);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                throw;
            }
        }
        return dt;
    }

    public static DataTable GetKrePoster_aldersopdelt(string KontoNummer, DateTime _fromDate, DateTime _toDate)
    {
        DataTable dt = new DataTable();

        using (DBKreditorpost dbKreditorpost = new DBKreditorpost()) 
        {
            try
            {
                dt = dbKreditorpost.GetKrePoster_aldersopdelt(KontoNummer, _fromDate, _toDate);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                throw;
            }
        }
        return dt;
    }

    public static int get_open_kreposter_count(string KontoNummer)
    {
      // A failed count throws rather than returning 0.
      int cnt = 0;

        using (DBKreditorpost dbKreditorpost = new DBKreditorpost()) 
        {
            try
            {
                cnt = dbKreditorpost.get_open_kreposter_count(KontoNummer);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                throw;
            }
        }
        return cnt;
    }

    public static DataTable GetKrePosterUdligningsId(int _udligningsID)
    {
      DataTable dt = new DataTable();

      using (DBKreditorpost dbKreditorpost = new DBKreditorpost())
      {
        try
        {
          dt = dbKreditorpost.GetKrePosterUdligningsId(_udligningsID);
        }
        catch (Exception ex)
        {
          string str = ex.Message;
          throw;
        }
      }
      return dt;
    }

    public static decimal? GetKrePoster_sum_on_date(string _kreditorNo, DateTime _date, bool is_closed)
    {
        // Starts as null and stays null when the lookup throws, because this catch does not
        // rethrow. A null result can therefore mean a failed query, and callers cannot tell it
        // apart from a null returned by the lookup itself.
        decimal? amount;

        amount = null;

        using (DBKreditorpost dbKreditorpost = new DBKreditorpost()) 
        {
            try
            {
                amount = dbKreditorpost.GetKrePoster_sum_on_date(_kreditorNo, _date, is_closed);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }
        }
        return amount;
    }

    /// <summary>
    /// Takes the same inputs as GetKrePoster_sum_on_date but returns the rows, and rethrows on
    /// failure instead of yielding null.
    /// </summary>
    public static DataTable GetKrePoster_on_date(string _kreditorNo, DateTime _date, bool is_closed)
    {
        DataTable dt = new DataTable();

        using (DBKreditorpost dbKreditorpost = new DBKreditorpost())
        {
            try
            {
                dt = dbKreditorpost.GetKrePoster_on_date(_kreditorNo, _date, is_closed);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                throw;
            }
        }
        return dt;
    }
  }
}
