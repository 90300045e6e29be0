/*
 * Static entry points for the product webshop data access. Each one creates a db_products_shop,
 * forwards the call with the caller's adapter and connection, and logs any exception through
 * Log_files.Error_log_email instead of letting it reach the caller. When a read fails, the caller
 * gets an empty unnamed DataTable with no columns, which looks the same as a query that found
 * nothing. Update wrappers return the inner boolean. The inner methods already catch failures of
 * ExecuteNonQuery, so these catch blocks only see exceptions raised outside that try, such as a
 * null adapter or connection.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
  /// <summary>
  /// Holds no state, and the using blocks only call the empty Dispose of db_products_shop, so all
  /// of these methods can be called in any order.
  /// </summary>
  public class db_products_shop_func
  {

    // A wrapper that is called from outside
    public static DataTable get_product_shop_data_on_language(string product_no, string language, SqlDataAdapter da)
    {
      // This empty table is what the caller receives when the query throws. The inner method's
      // named table replaces it only on success.
      DataTable dt = new DataTable();
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          dt = db_p.get_product_shop_data_on_language(product_no, language, da);
        }
        catch (Exception ex)
        {
          // The second argument is DateTime.Now printed in the current culture, with slashes and
          // spaces turned into underscores and colons removed, giving a token without those
          // characters. The third argument names the file, method and call tag.
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs get_product_shop_data_on_language (#dbcall)", ex, "");
        }
      }
      return dt;
    }

    // A wrapper that is called from outside
    public static DataTable get_product_shop_data_on_product_no(string product_no, SqlDataAdapter da)
    {
      DataTable dt = new DataTable();
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // Passes the adapter through unchanged, so its SelectCommand is left holding this
          // query's text and parameters after the call.
          dt = db_p.get_product_shop_data_on_product_no(product_no, da);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs get_product_shop_data_on_product_no (#dbcall)", ex, "");
        }
      }
      return dt;
    }

    // A wrapper that is called from outside
    public static DataTable get_product_shop_images_on_product_no(string product_no, SqlDataAdapter da)
    {
      // A new empty table is created for each call, so a failure never returns rows from an
      // earlier call.
      DataTable dt = new DataTable();
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          dt = db_p.get_product_shop_images_on_product_no(product_no, da);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs get_product_shop_images_on_product_no (#dbcall)", ex, "");
        }
      }
      return dt;
    }

    // A wrapper that is called from outside
    public static DataTable get_products_on_show_in_webshop(SqlDataAdapter da)
    {
      DataTable dt = new DataTable();
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // Any exception from the query, including a missing SelectCommand on the adapter, ends
          // up in the log, and the caller receives no error.
          dt = db_p.get_products_on_show_in_webshop(da);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs get_product_on_show_in_webshop (#dbcall)", ex, "");
        }
      }
      return dt;
    }

    // A wrapper that is called from outside
    public static DataTable get_products_for_webshop_with_image(active_status status, SqlDataAdapter da)
    {
      DataTable dt = new DataTable();
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // The status value is passed through untouched, and the inner method decides which
          // values add an is_active filter.
          dt = db_p.get_products_for_webshop_with_image(status, da);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs get_products_for_webshop_with_image (#db_call)", ex, "");
        }
      }
      return dt;
    }

    // A wrapper that is called from outside
    public static DataTable get_products_that_needs_webshop_upd(active_status status, SqlDataAdapter da)
    {
      DataTable dt = new DataTable();
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // A logged failure gives an empty table here, which a caller cannot tell apart from no
          // products being flagged.
          dt = db_p.get_products_that_needs_webshop_upd(status, da);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs get_products_that_needs_webshop_upd (#db_call)", ex, "");
        }
      }
      return dt;
    }

    // A wrapper that is called from outside
    public static bool upd_product_shop_data_with_shop_id(Int32 webshop_id, string product_no, string language, SqlDataAdapter da, SqlConnection cn)
    {
      // The inner method normally supplies the value, and its false covers failed execution of the
      // UPDATE.
      bool upd_done = true;  // When in "try" valure is set 'true' or 'false'
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          upd_done= db_p.upd_product_shop_data_with_shop_id(webshop_id, product_no, language, da, cn);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs upd_product_shop_data_with_shop_id (#dbcall)", ex, "");
        }
      }
      return upd_done;
    }

    // A wrapper that is called from outside
    public static bool upd_product_shop_image_with_shop_id(Int32 id, Int32 position, string product_no, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = true;
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // Passes id on as the image's webshop id, together with the position that picks the
          // image row.
          upd_done = db_p.upd_product_shop_image_with_shop_id(id, position, product_no, da, cn);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs upd_product_shop_image_with_shop_id (#dbcall)", ex, "");
        }
      }
      return upd_done;
    }

    // A wrapper that is called from outside
    public static bool upd_all_product_with_webshop_needs_upd(bool needs_upd, string product_no, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = true;
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // A true result here means all three table updates in the batch ran without an
          // exception.
          upd_done = db_p.upd_all_product_with_webshop_needs_upd(needs_upd, product_no, da, cn);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs upd_all_product_with_webshop_needs_upd (#dbcall)", ex, "");
        }
      }
      return upd_done;
    }

    // A wrapper that is called from outside
    public static bool upd_product_with_webshop_id(Int32 webshop_id, string product_no, SqlDataAdapter da, SqlConnection cn)
    {
      bool upd_done = true;  // When in "try" valure is set 'true' or 'false'
      using (db_products_shop db_p = new db_products_shop())
      {
        try
        {
          // Forwards to upd_product_with_shop_id, which updates the main Vare row. The name of
          // this wrapper differs from the inner method's name.
          upd_done = db_p.upd_product_with_shop_id(webshop_id, product_no, da, cn);
        }
        catch (Exception ex)
        {
          Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_shop_func.cs upd_product_with_webshop_id (#dbcall)", ex, "");
        }
      }
      return upd_done;
    }

  }
}
