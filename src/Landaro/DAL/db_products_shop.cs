/*
 * Reads and updates webshop product rows in the Vare, Vare_shop_data and Vare_shop_images tables,
 * and every statement is limited to the Company value taken from GlobalVar.ActiveId. Each read
 * reuses the caller's SqlDataAdapter: it clears the SelectCommand parameters, replaces the command
 * text and fills a new DataTable, so the adapter must already own a SelectCommand bound to a
 * connection. Each update replaces the adapter's UpdateCommand with a new command created from the
 * passed connection, runs it directly, and turns any exception into a false result. The class
 * keeps no state between calls, and db_products_shop_func wraps each method with logging.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
  /// <summary>
  /// Has no fields, so a new instance can be made for each call, as the wrappers do, and disposing
  /// it releases nothing.
  /// </summary>
  public class db_products_shop : IDisposable
  {
    #region SELECTS and LOADS
    /// <summary>
    /// A null product number or language is sent as an empty string, so it matches only rows whose
    /// value is empty. It does not widen the filter.
    /// </summary>
    public DataTable get_product_shop_data_on_language( string product_no, string language, SqlDataAdapter da)
    {
      string strSQL = string.Concat("SELECT * FROM Vare_shop_data WHERE (Company = ", GlobalVar.ActiveId.ToString(), ") AND (VareNr = @VareNr) AND (language = @language) ");
      DataTable dtVare_Lines = new DataTable("Vare_shop_data");

      // The adapter is shared between calls, so parameters left by an earlier call must be removed
      // before new ones are added under the same names.
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);
      da.SelectCommand.Parameters.AddWithValue("@language", language ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = strSQL;
      // Fill opens the adapter's connection if it is closed and returns it to its previous state
      // afterwards, so this read does not need an open connection.
      da.Fill(dtVare_Lines);
      return dtVare_Lines;
    }

    public DataTable get_product_shop_data_on_product_no(string product_no, SqlDataAdapter da)
    {
      // Unlike the language variant, this returns the rows for every language of the product.
      string strSQL = "SELECT * FROM Vare_shop_data WHERE (Company = " + GlobalVar.ActiveId.ToString() + ") AND (VareNr = @VareNr) ";
      DataTable dtVare_Lines = new DataTable("Vare_shop_data");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = strSQL;
      da.Fill(dtVare_Lines);
      return dtVare_Lines;
    }

    public DataTable get_product_shop_images_on_product_no(string product_no, SqlDataAdapter da)
    {
      // The ORDER BY gives the images in ascending position, the same value the image update uses
      // to pick a single row.
      string strSQL = "SELECT * FROM Vare_shop_images WHERE (Company = " + GlobalVar.ActiveId.ToString() + ") AND (VareNr = @VareNr) ORDER BY position";
      DataTable dtVare_Lines = new DataTable("Vare_shop_images");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = strSQL;
      da.Fill(dtVare_Lines);
      return dtVare_Lines;
    }

    public DataTable get_products_for_webshop_with_image(active_status status, SqlDataAdapter da)
    {
      // The INNER JOIN keeps only products that have at least one image row, and DISTINCT folds a
      // product with several images into one row. Beskrivelse is returned cut to 100 characters as
      // NVARCHAR.
      string strSQL = "SELECT DISTINCT Vare.id, Vare.Company, Vare.VareNr, Vare.Navn, Vare.StdKost, Vare.StdSalg, CONVERT(NVARCHAR(100), Vare.Beskrivelse) AS Beskrivelse, Vare.show_in_webshop, Vare.is_active, Vare.c_date, Vare.c_by, Vare.m_date, Vare.m_by, Vare.webshop_id, Vare.webshop_needs_upd FROM Vare INNER JOIN Vare_shop_images ON Vare.VareNr = Vare_shop_images.VareNr AND Vare.Company = Vare_shop_images.Company WHERE(Vare.show_in_webshop = 1) AND(Vare.Company = " + GlobalVar.ActiveId.ToString() + ")";
      
      // Only the active and inactive values add a filter. Any other status value returns both
      // kinds of product.
      if (status == active_status.active)
        strSQL += " AND (is_active = 1) ";
      else if (status == active_status.inactive)
        strSQL += " AND (is_active <> 1)";

      DataTable dtVare_Lines = new DataTable("VARE");

      // Clearing is still needed even though this query has no parameters, because parameters left
      // on the shared command would otherwise stay attached.
      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = strSQL;
      da.Fill(dtVare_Lines);
      return dtVare_Lines;
    }

    public DataTable get_products_that_needs_webshop_upd(active_status status, SqlDataAdapter da)
    {
      // Returns products flagged for a webshop push. The flag is set or cleared by
      // upd_all_product_with_webshop_needs_upd.
      string strSQL = "SELECT * FROM Vare WHERE (Vare.Company = " + GlobalVar.ActiveId.ToString() + ") AND (webshop_needs_upd = 1)";

      if (status == active_status.active)
        strSQL = strSQL + " AND (is_active = 1) ";
      else if (status == active_status.inactive)
        strSQL = strSQL + " AND (is_active <> 1)";

      DataTable dtVare_Lines = new DataTable("VARE");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = strSQL;
      da.Fill(dtVare_Lines);
      return dtVare_Lines;
    }

    public DataTable get_products_on_show_in_webshop(SqlDataAdapter da)
    {
      // No is_active filter is applied here, so inactive products that are shown in the webshop
      // are included.
      string strSQL = "SELECT * FROM VARE WHERE (Company = " + GlobalVar.ActiveId.ToString() + ") AND (show_in_webshop = 1) ";
      DataTable dtVare_Lines = new DataTable("VARE");

      da.SelectCommand.Parameters.Clear();
      da.SelectCommand.CommandType = System.Data.CommandType.Text;
      da.SelectCommand.CommandText = strSQL;
      da.Fill(dtVare_Lines);
      return dtVare_Lines;
    }
    #endregion

    #region UPDATES
    // The below returns true if data is updated othervise false
    public bool upd_product_shop_data_with_shop_id(Int32 webshop_id, string product_no, string language, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = false;
      // Only the row for this product, language and active company changes. Zero matching rows
      // still returns true, because only an exception makes the result false.
      string strSQL = "UPDATE [dbo].[Vare_shop_data] " +
                      "SET [webshop_id] = '" + webshop_id + "' " +
                      "WHERE VareNr = @VareNr " + 
                      "AND language = @language " +
                      "AND Company = " + GlobalVar.ActiveId;

    // Since we send in SQL and Conn at method call,
    // we need to recreate 'da.UpdateCommand' according to that SQLCommand and Connection
      da.UpdateCommand = cn.CreateCommand();
      // The command comes from cn and is not run through Fill, so cn must already be open. On a
      // closed connection ExecuteNonQuery throws, and the catch turns that into false.
      da.UpdateCommand.CommandText = strSQL;
      da.UpdateCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);
      da.UpdateCommand.Parameters.AddWithValue("@language", language ?? string.Empty);

      try
      {
        da.UpdateCommand.ExecuteNonQuery();
        upd_done = true;
      }
      catch
      {
        upd_done = false;
      }
      return upd_done;
    }

    // The below returns true if data is updated othervise false
    public bool upd_product_shop_image_with_shop_id(Int32 id, Int32 position, string product_no, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = false;
      // The position value picks one image row of the product, matching the position order used by
      // the image read.
      string strSQL = "UPDATE [dbo].[Vare_shop_images] " +
                      "SET [webshop_id] = '" + id + "' " +
                      "WHERE VareNr = @VareNr " +
                      "AND position = '" + position + "' " +
                      "AND Company = " + GlobalVar.ActiveId;

      // Since we send in SQL and Conn at method call,
      // we need to recreate 'da.UpdateCommand' according to that SQLCommand and Connection
      da.UpdateCommand = cn.CreateCommand();
      da.UpdateCommand.CommandText = strSQL;
      da.UpdateCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);

      try
      {
        da.UpdateCommand.ExecuteNonQuery();
        upd_done = true;
      }
      catch
      {
        upd_done = false;
      }
      return upd_done;
    }

    // The below returns true if data is updated othervise false
    public bool upd_all_product_with_webshop_needs_upd(bool needs_upd, string product_no, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = false;
      // The bool becomes 1 or 0 so that it can be written into the SQL text as '1' or '0'.
      Int32 needs_no = 0;
      
      if (needs_upd)
        needs_no = 1;
      else
        needs_no = 0;

      string strSQL_vare = "UPDATE [dbo].[Vare] " +
                      "SET [webshop_needs_upd] = '" + needs_no + "' " +
                      "WHERE VareNr = @VareNr " +
                      "AND Company = " + GlobalVar.ActiveId + "; "+ Environment.NewLine;

      string strSQL_data = "UPDATE [dbo].[Vare_shop_data] " +
                           "SET [webshop_needs_upd] = '" + needs_no + "' " +
                           "WHERE VareNr = @VareNr " +
                           "AND Company = " + GlobalVar.ActiveId + "; "+ Environment.NewLine;

      string strSQL_imagees = "UPDATE [dbo].[Vare_shop_images] " +
                              "SET [webshop_needs_upd] = '" + needs_no + "' " +
                              "WHERE VareNr = @VareNr " +
                              "AND Company = " + GlobalVar.ActiveId + "; " +Environment.NewLine;

      // Since we send in SQL and Conn at method call,
      // we need to recreate 'da.UpdateCommand' according to that SQLCommand and Connection
      da.UpdateCommand = cn.CreateCommand();
      // The three UPDATE statements go to the server as one batch in a single round trip, and all
      // three use the one @VareNr parameter added below.
      da.UpdateCommand.CommandText = strSQL_vare + strSQL_data + strSQL_imagees;
      da.UpdateCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);

      try
      {
        // True means the whole batch ran without raising an exception. It does not report how many
        // rows each statement touched.
        da.UpdateCommand.ExecuteNonQuery();
        upd_done = true;
      }
      catch
      {
        upd_done = false;
      }
      return upd_done;
    }

    // The below returns true if data is updated othervise false
    public bool upd_product_with_shop_id(Int32 webshop_id, string product_no, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = false;

      // Sets webshop_id on the main Vare row. The shop-data and image rows have their own update
      // methods.
      string strSQL = "UPDATE [dbo].[Vare] " +
                      "SET [webshop_id] = '" + webshop_id + "' " +
                      "WHERE VareNr = @VareNr " +
                      "AND Company = " + GlobalVar.ActiveId;

      // Since we send in SQL and Conn at method call,
      // we need to recreate 'da.UpdateCommand' according to that SQLCommand and Connection
      da.UpdateCommand = cn.CreateCommand();
      da.UpdateCommand.CommandText = strSQL;
      da.UpdateCommand.Parameters.AddWithValue("@VareNr", product_no ?? string.Empty);

      try
      {
        da.UpdateCommand.ExecuteNonQuery();
        upd_done = true;
      }
      catch
      {
        upd_done = false;
      }
      return upd_done;
    }
    #endregion UPDATES

    #region IDisposable Members

    protected void Dispose(Boolean disposing)
    {
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// The finalizer passes false to Dispose(bool), whose body is empty, so finalization performs
    /// no work.
    /// </summary>
    ~db_products_shop()
    {
      Dispose(false);
    }

    #endregion IDisposable Members

  }
}
