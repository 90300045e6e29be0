/*
 * Static data-access facade for products: each method opens a db_products in a using block,
 * forwards its arguments, and on an exception logs it and returns a default result (an empty
 * DataTable, an empty list or set, a new object, or false). Overloads without a company argument
 * read GlobalVar.ActiveId at call time and pass it on. Lookups by product number can reactivate an
 * inactive product when update_status is true, and every status update rebuilds the in-memory
 * GlobalVar._dsStaticVare. get_static_product_by_no reads that in-memory set without touching the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Linq;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.vare_pris_palg;
using System.Windows.Forms;
using product_class_library;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds only static members, so the public constructor below has no state to set up and
    /// callers never need an instance.
    /// </summary>
    public class db_products_func
    {
        public db_products_func()
        {
        }
        //****************product

        public static DataTable get_product_list(active_status status, SqlDataAdapter da)
        {
            // Starts as an empty table with no columns, so when the lookup throws, the caller
            // still gets a non-null table with zero rows. If the inner call itself returns null,
            // that null replaces the table and is returned as it is.
            DataTable _dtProducts = new DataTable();
            // A new db_products is made for every call and the using block disposes it, including
            // after the catch has run. The caller's SqlDataAdapter is only passed through and is
            // not disposed here.
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_product_list(status, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_list (#get_product_list)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Same as the overload above, with _regnskabsId forwarded as the extra second argument of
        /// the inner call.
        /// </summary>
        public static DataTable get_product_list(active_status status, int _regnskabsId, SqlDataAdapter da)
        {
            // Empty-table default, as in the overload above.
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // The inner call receives the status, the _regnskabsId value and the caller's
                    // adapter in this order.
                    _dtProducts = p.get_product_list(status, _regnskabsId, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_list (#get_product_list)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Takes no status filter. Every argument but the adapter is left to db_products.
        /// </summary>
        public static DataTable get_all_products(SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // The timestamp passed to the logger is DateTime.Now with slashes and spaces
                    // turned into underscores and colons removed, so a time part such as 14:05:09
                    // becomes 140509.
                    _dtProducts = p.get_all_products(da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "get_all_products.cs get_all_products (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Thin pass-through: an empty table on failure and the inner result otherwise.
        /// </summary>
        public static DataTable get_all_products_positions(SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_all_products_positions(da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_positions (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Takes no company argument, unlike the overload below. Any company filtering is left to
        /// db_products.
        /// </summary>
        public static DataTable get_all_inven_position(SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_all_inven_position(da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_inven_position (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Forwards the company id as given, so callers can query a company other than
        /// GlobalVar.ActiveId.
        /// </summary>
        public static DataTable get_all_inven_position(SqlDataAdapter da, int company)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // The adapter comes first and the company second, matching this method's own
                    // parameter order.
                    _dtProducts = p.get_all_inven_position(da, company);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_inven_position (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Unlike its neighbours, this method does not pass an exception to Log_files. The message
        /// is read into a local and the empty table is returned.
        /// </summary>
        public static DataTable GetVareNewList(active_status status, SqlDataAdapter da)
        {
            DataTable dtPoolProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // Returns whatever db_products gives for the status filter. The caller owns
                    // the adapter.
                    dtPoolProducts = p.GetVareNewList(status, da);
                }
                catch (Exception ex)
                {
                    string mes = ex.Message;
                }
            }
            return dtPoolProducts;
        }

        /// <summary>
        /// Pass-through for service products: an empty table when the query throws.
        /// </summary>
        public static DataTable get_all_service_products(SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_all_service_products(da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_service_products (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// The status filter goes straight to db_products. No reactivation or cache update happens
        /// here.
        /// </summary>
        public static DataTable get_all_products_by_active_status(active_status status, SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_all_products_by_active_status(status, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_by_active_status (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// Returns a list, not a DataTable. On failure the caller gets the empty list created
        /// below, never null. The connection is forwarded together with the adapter.
        /// </summary>
        public static List<product_F5_search> get_all_products_for_F5_search(active_status status, SqlDataAdapter da, SqlConnection cn, bool super_fast)
        {
            List<product_F5_search> lstVare = new List<product_F5_search>();
            using (db_products p = new db_products())
            {
                try
                {
                    // Only status, adapter and connection reach the inner call.
                    lstVare = p.get_all_products_for_F5_search(status, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_by_active_status (#db_call)", ex, ""); }
            }
            return lstVare;
        }

        /// <summary>
        /// On failure the caller gets a default-constructed full_product rather than null, so a
        /// failed lookup and an empty product look the same unless the caller inspects its fields.
        /// </summary>
        public static full_product get_full_product_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            full_product fp = new full_product();
            using (db_products p = new db_products())
            {
                try
                {
                    // The product number is forwarded unchanged. No null or empty check is made
                    // before the database call.
                    fp = p.get_full_product_by_product_no(product_no, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_full_product_by_product_no (#db_call)", ex, ""); }
            }
            return fp;
        }

        /// <summary>
        /// Filters by active status and group number. Both are forwarded as they are.
        /// </summary>
        public static DataTable get_full_product_by_product_group(active_status status, string group_no, SqlDataAdapter da)
        {
            DataTable fp = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    fp = p.get_full_product_by_product_group(status, group_no, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_full_product_by_product_group (#db_call)", ex, ""); }
            }
            return fp;
        }

        /// <summary>
        /// Empty-table default. The status filter is applied by db_products.
        /// </summary>
        public static DataTable get_all_products_for_mobilapp(active_status status, SqlDataAdapter da)
        {
            DataTable dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    dtProducts = p.get_all_products_for_mobilapp(status, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_for_mobilapp (#db_call)", ex, ""); }
            }
            return dtProducts;
        }

        /// <summary>
        /// OrderBY is passed through verbatim. How it is applied to the query is up to db_products.
        /// </summary>
        public static DataTable get_all_product_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_all_product_templates(status, OrderBY, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_product_templates (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// henter produktet fra det statiske dataset istede for at slå det op i databasen, for at gøre det super hurtigt
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static DataTable get_static_product_by_no(string no)
        {
            // Stays an empty table with no columns when the VARE table is absent or no row
            // matches, so callers test Rows.Count rather than null.
            DataTable _dtProduct = new DataTable();
            // The Contains check avoids indexing a missing table. _dsStaticVare itself is not
            // null-checked, and this method has no try block, so exceptions here reach the caller.
            if (Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE"))
            {
                // Field<string> throws InvalidCastException if VareNr is not a string column. The
                // == comparison is ordinal and case-sensitive, so "a1" does not match "A1", and a
                // null no matches rows whose VareNr is DBNull.
                EnumerableRowCollection<DataRow> selectedData = Landaro.Utilities.GlobalVar._dsStaticVare.Tables["VARE"].AsEnumerable()
                                .Where(SelectProduct => SelectProduct.Field<string>("VareNr") == no);
                // CopyToDataTable throws InvalidOperationException on an empty sequence, so the
                // Any check is what lets a miss return the empty table instead of failing.
                if (selectedData.Any())
                    _dtProduct = selectedData.CopyToDataTable();
            }
            return _dtProduct;
        }

        /// <summary>
        /// henter om der er et produkt i systemet og med id
        /// </summary>
        /// <param name="no"></param>
        /// <param name="update_status"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public static DataTable get_product_by_no(string no, bool update_status, SqlDataAdapter da, SqlConnection cn)
        {
            // Resolves the company from GlobalVar.ActiveId at the moment of the call and delegates
            // to the company overload.
            return get_product_by_no(no, update_status, GlobalVar.ActiveId, da, cn);
        }

        /// <summary>
        /// Example trace with update_status true: product "A1" is inactive with id 42. The active
        /// lookup returns 0 rows, and the status-both lookup returns its row with is_active 0.
        /// Product 42 is then set to 1 for this company, and the active lookup runs again and now
        /// returns the row. With update_status false, an inactive product yields an empty table.
        /// </summary>
        public static DataTable get_product_by_no(string no, bool update_status, int company, SqlDataAdapter da, SqlConnection cn)
        {
            // Initialised here so that a null or empty number, which skips the database entirely,
            // still yields an empty table.
            DataTable _dtProduct = new DataTable();
            // A null or empty number returns at once without creating a db_products.
            if (!string.IsNullOrEmpty(no))
            {
                using (db_products p = new db_products())
                {
                    try
                    {
                        // The first try asks for an active product through
                        // get_product_by_product_no. The fallbacks below use get_product_by_no
                        // instead.
                        _dtProduct = p.get_product_by_product_no(active_status.active, no, company, da);

                        if (update_status && _dtProduct.Rows.Count == 0)
                        {
                            // Only reached when the caller allows reactivation and no active
                            // product matched. This second lookup uses active_status.both, so it
                            // finds the product whatever its status.
                            _dtProduct = p.get_product_by_no(active_status.both, no, company, da);

                            if (_dtProduct.Rows.Count != 0)
                            {
                                int _statusInActive = 0;
                                // is_active is read through ToString. A DBNull gives an empty
                                // string, and a bit column gives "True" or "False". Both fail
                                // int.TryParse and leave 0, so such rows count as inactive and go
                                // on to be reactivated.
                                int.TryParse(_dtProduct.Rows[0]["is_active"].ToString(), out _statusInActive);

                                if (_statusInActive != 1)
                                {
                                    int _productId = 0;
                                    // If id does not parse, 0 is what gets passed to the status
                                    // update.
                                    int.TryParse(_dtProduct.Rows[0]["id"].ToString(), out _productId);

                                    // Calls this class's own company overload. That overload
                                    // catches and logs its own exceptions and rebuilds
                                    // GlobalVar._dsStaticVare, so the in-memory product list
                                    // reflects the reactivation before this method returns.
                                    upd_product_active_status_by_id(_productId, 1, company, da, cn);
                                    // Reading again with active status makes the returned table
                                    // reflect the new state. If the update did not take effect,
                                    // the result is an empty table.
                                    _dtProduct = p.get_product_by_no(active_status.active, no, company, da);
                                }
                            }
                        }
                        else if (!update_status && _dtProduct.Rows.Count == 0)
                        {
                            // Reached only without reactivation and with no active match. The
                            // fresh table is at once replaced by the result of a second active
                            // lookup, made this time through p.get_product_by_no.
                            _dtProduct = new DataTable();
                            _dtProduct = p.get_product_by_no(active_status.active, no, company, da);
                        }
                    }
                    catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product (#db_call)", ex, "product:" + no); }
                }
            }
            // Holds whichever lookup ran last. After an exception it holds what had been assigned
            // before the failure.
            return _dtProduct;
        }

        /// <summary>
        /// henter om der er et produkt i systemet og med vare nummer
        /// </summary>
        /// <param name="product_no"></param>
        /// <param name="update_status"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_product_by_product_no(string product_no, bool update_status, SqlDataAdapter da)
        {
            // Fills in GlobalVar.ActiveId as the company and delegates.
            return get_product_by_product_no(product_no, update_status, GlobalVar.ActiveId, da);
        }

        /// <summary>
        /// Differs from get_product_by_no: there is no null or empty guard, the fallback asks for
        /// inactive products only, and the status update runs on a db_conn opened here rather than
        /// on a connection from the caller.
        /// </summary>
        public static DataTable get_product_by_product_no(string product_no, bool update_status, int company, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // The first lookup always uses active status. With update_status false, a miss
                    // here is the final result.
                    _dtProduct = p.get_product_by_product_no(active_status.active, product_no, company, da);
                    if (update_status && _dtProduct.Rows.Count == 0)
                    {
                        // The fallback is limited to inactive rows, so the is_active test below
                        // mainly guards against a row that is already marked 1.
                        _dtProduct = p.get_product_by_product_no(active_status.inactive, product_no, company, da);
                        if (_dtProduct.Rows.Count != 0)
                        {
                            int _statusInActive = 0;
                            // Same parsing as in get_product_by_no: a value that will not parse as
                            // an integer counts as 0 and therefore as inactive.
                            int.TryParse(_dtProduct.Rows[0]["is_active"].ToString(), out _statusInActive);

                            if (_statusInActive != 1)
                            {
                                int _productId = 0;
                                int.TryParse(_dtProduct.Rows[0]["id"].ToString(), out _productId);

                                // The update gets the adapter and connection of this new db_conn.
                                // The re-read on the next lines still uses the caller's adapter.
                                // Both run before the db_conn is disposed.
                                using (db_conn c = new db_conn())
                                {
                                    // Besides the update, this call rebuilds the static product
                                    // dataset, and any failure inside it is logged there rather
                                    // than in this method's catch.
                                    upd_product_active_status_by_id(_productId, 1, company, c.da, c.cn);
                                    _dtProduct = p.get_product_by_product_no(active_status.active, product_no, company, da);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_products_by_product_no (#db_call)", ex, ""); }
            }
            // On an exception the table holds the result of the last lookup that completed, or the
            // initial empty table.
            return _dtProduct;
        }

        /// <summary>
        /// henter om der er et produkt i systemet og med vare nummer
        /// </summary>
        /// <param name="product_no"></param>
        /// <param name="update_status"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_product_by_product_no(string product_no, bool update_status, active_status status, SqlDataAdapter da)
        {
            // Adds GlobalVar.ActiveId as the company and keeps the caller's status filter.
            return get_product_by_product_no(product_no, update_status, status, GlobalVar.ActiveId, da);
        }

        /// <summary>
        /// The caller's status drives only the first lookup. The reactivation fallback is the same
        /// as in the overload without a status. Example: with status inactive and update_status
        /// true, a miss leads to the same inactive query being run a second time.
        /// </summary>
        public static DataTable get_product_by_product_no(string product_no, bool update_status, active_status status, int company, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // Whatever status is requested, a found row is returned at once without any
                    // reactivation.
                    _dtProduct = p.get_product_by_product_no(status, product_no, company, da);
                    if (update_status && _dtProduct.Rows.Count == 0)
                    {
                        // The fallback searches inactive products regardless of the status the
                        // caller asked for.
                        _dtProduct = p.get_product_by_product_no(active_status.inactive, product_no, company, da);
                        if (_dtProduct.Rows.Count != 0)
                        {
                            int _statusInActive = 0;
                            int.TryParse(_dtProduct.Rows[0]["is_active"].ToString(), out _statusInActive);

                            if (_statusInActive != 1)
                            {
                                int _productId = 0;
                                int.TryParse(_dtProduct.Rows[0]["id"].ToString(), out _productId);

                                using (db_conn c = new db_conn())
                                {
                                    // After reactivation the product is read again with active
                                    // status, not with the caller's status.
                                    upd_product_active_status_by_id(_productId, 1, company, c.da, c.cn);
                                    _dtProduct = p.get_product_by_product_no(active_status.active, product_no, company, da);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_products_by_product_no (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        /// <summary>
        /// Passes the list as it is. An empty or null list is not checked here.
        /// </summary>
        public static DataTable get_product_by_no_list(List<string> product_no_list, SqlDataAdapter da)
        {
            DataTable _dtProducts = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProducts = p.get_product_by_no_list(product_no_list, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_no_list (#db_call)", ex, ""); }
            }
            return _dtProducts;
        }

        /// <summary>
        /// A different overload: it takes an account id and a product number, and it never
        /// reactivates anything or opens a connection.
        /// </summary>
        public static DataTable get_product_by_product_no(string product_no, int acountId, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProduct = p.get_product_by_product_no(product_no, acountId, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_products_by_product_no (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        /// <summary>
        /// Direct lookup by the mobile id column. The empty table is the miss or failure result.
        /// </summary>
        public static DataTable get_product_by_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProduct = p.get_product_by_mobil_id(mobil_id, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_mobil_id (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        /// <summary>
        /// Barcode lookup with no reactivation logic. Failures return an empty table.
        /// </summary>
        public static DataTable get_product_by_barcode(string barcode, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProduct = p.get_product_by_barcode(barcode, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_barcode (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        /// <summary>
        /// Pass-through lookup by quick number.
        /// </summary>
        public static DataTable get_product_by_quick_no(string quick_no, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProduct = p.get_product_by_quick_no(quick_no, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_quick_no (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        /// <summary>
        /// The product type is an int forwarded unchanged. The meaning of its values is up to
        /// db_products.
        /// </summary>
        public static DataTable get_product_by_product_type(int product_type, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProduct = p.get_product_by_product_type(product_type, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_product_type (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        public static DataTable get_product_old(string _no, SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            return _dtProduct;
        }

        /// <summary>
        /// Both the product number and the variant character go to db_products, which builds the
        /// variant result.
        /// </summary>
        public static DataTable get_product_varianter_by_product_no(string product_no, string variantTegn, SqlDataAdapter da)
        {
            DataTable _dtVarianter = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtVarianter = p.get_product_varianter_by_product_no(product_no, variantTegn, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_varianter_by_product_no (#db_call)", ex, ""); }
            }
            return _dtVarianter;
        }

        /// <summary>
        /// Returns the rows db_products reports for this query, or an empty table on failure.
        /// </summary>
        public static DataTable get_all_products_with_space_in_item_no(SqlDataAdapter da)
        {
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dtProduct = p.get_all_products_with_space_in_item_no(da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_with_space_in_item_no (#db_call)", ex, ""); }
            }
            return _dtProduct;
        }

        /// <summary>
        /// Empty-table default. The picklist query is built by db_products.
        /// </summary>
        public static DataTable get_product_BelongToPickList(string product_no, SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    _dt = p.get_product_BelongToPickList(product_no, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_varianter_by_product_no (#db_call)", ex, ""); }
            }
            return _dt;
        }

        /// <summary>
        /// metoden er lavet til at se om produkter er arkiveret eller aktive
        /// </summary>
        /// <param name="_no">produkt nr</param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        /// <returns></returns>
        public static bool check_product_exist(string _no, SqlDataAdapter da, SqlConnection cn)
        {
            // Returns false on a null or empty number, on a miss and on any exception.
            bool _return = false;
            DataTable _dtProduct = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    // Passing update_status true means this check reactivates an archived product
                    // for GlobalVar.ActiveId and then reports it as existing. The outer
                    // db_products is not used by this call.
                    _dtProduct = get_product_by_no(_no, true, da, cn);
                    if (_dtProduct.Rows.Count != 0)
                        _return = true;

                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs check_product_exist (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// Returns the update flag from db_products. False stands for both a rejected update and a
        /// caught exception.
        /// </summary>
        public static bool upd_product_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool _return = false;
            using (db_products p = new db_products())
            {
                try
                {
                    _return = p.upd_product_mobil_id(id, mobil_id, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs upd_product_mobil_id (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// Takes no adapter or connection. The inner call manages its own database access.
        /// </summary>
        public static bool clear_all_product_mobil_id()
        {
            bool _return = false;
            using (db_products p = new db_products())
            {
                try
                {
                    _return = p.clear_all_product_mobil_id();
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs clear_all_product_mobil_id (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// tjekker om produktet kan slettes
        /// </summary>
        /// <param name="product_no"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static bool product_is_deletable(string product_no, SqlDataAdapter da)
        {
            // False is the safe default here: a caught exception makes the product count as not
            // deletable.
            bool _return = false;
            using (db_products p = new db_products())
            {
                try
                {
                    _return = p.product_is_deletable(product_no, da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs product_is_deletable (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// henter gruppe nr fra det aktive system, hvis det findes
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_all_products_groups(SqlDataAdapter da)
        {
            // Returns the group table, or an empty table when the query throws.
            DataTable dtGroupNo = new DataTable();
            using (db_products p = new db_products())
            {
                try
                {
                    dtGroupNo = p.get_all_products_groups(da);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_groups (#db_call)", ex, ""); }
            }
            return dtGroupNo;
        }

        /// <summary>
        /// Uses GlobalVar.ActiveId as the company. Otherwise it works like the company overload
        /// below, including the static cache rebuild.
        /// </summary>
        public static bool upd_product_active_status_by_id(int id, int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool _return = false;
            using (db_products p = new db_products())
            {
                try
                {
                    // The result flag is kept, but the cache rebuild below runs whether it is true
                    // or false. If this call throws, the rebuild is skipped and _dsStaticVare
                    // keeps its previous contents.
                    _return = p.upd_product_active_status_by_id(id, status, GlobalVar.ActiveId, da, cn);

                    //opdater det statiske dataset med vare informationer
                    Landaro.Utilities.GlobalVar._dsStaticVare = new DataSet();
                    // Replacing the DataSet first and filling it after means a failure on the next
                    // lines leaves _dsStaticVare empty, so get_static_product_by_no finds nothing
                    // until a later rebuild. The reload filter is always active, for any status
                    // written.
                    Landaro.Utilities.GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.active);
                    // DataTable.Add throws if the table already belongs to another DataSet.
                    // get_static_product_by_no finds rows only if this table is named VARE.
                    Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                    // Marks the rebuilt set as unchanged, so its rows start in the Unchanged
                    // state.
                    Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs upd_product_active_status_by_id (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// The caller chooses the company for the update. The reload below passes no company, so
        /// the rebuilt cache comes from the same DBVareFunc call as in the ActiveId overload.
        /// </summary>
        public static bool upd_product_active_status_by_id(int id, int status, int company, SqlDataAdapter da, SqlConnection cn)
        {
            bool _return = false;
            using (db_products p = new db_products())
            {
                try
                {
                    // The status value is written as given. The lookups above always pass 1 here
                    // to reactivate.
                    _return = p.upd_product_active_status_by_id(id, status, company, da, cn);

                    //opdater det statiske dataset med vare informationer
                    Landaro.Utilities.GlobalVar._dsStaticVare = new DataSet();
                    // Same rebuild order and failure behaviour as in the overload above: a fresh
                    // DataSet first, then the active product list.
                    Landaro.Utilities.GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.active);
                    Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                    Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs upd_product_active_status_by_id (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// Updates by product number instead of id, then refreshes the static product dataset.
        /// </summary>
        public static bool upd_product_active_status_by_product_no(string product_no, int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool _return = false;
            using (db_products p = new db_products())
            {
                try
                {
                    // The db_products call returns the flag this method returns. The rebuild below
                    // runs even when that flag is false.
                    _return = p.upd_product_active_status_by_product_no(product_no, status, da, cn);

                    // The db_conn is disposed right after the rebuild. The rebuild calls shown
                    // inside the block do not take it as an argument.
                    using (db_conn c = new db_conn())
                    {
                        //opdater det statiske dataset med vare informationer
                        Landaro.Utilities.GlobalVar._dsStaticVare = new DataSet();
                        // Reloads only active products, so a product just set inactive drops out
                        // of the in-memory set.
                        Landaro.Utilities.GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.active);
                        Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                        Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                    }
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs upd_product_active_status_by_product_no (#db_call)", ex, ""); }
            }
            return _return;
        }

        /// <summary>
        /// Returns the sales price rows as a list. On failure the caller gets the empty list, never
        /// null.
        /// </summary>
        public static List<VarePrisSalg> get_VarePrisSalg_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            List<VarePrisSalg> dtVarePrisSalg = new List<VarePrisSalg>();
            using (db_products db = new db_products())
            {
                try
                {
                    dtVarePrisSalg = db.get_VarePrisSalg_by_product_no(product_no, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_VarePrisSalg_by_product_no (#db_call)", ex, ""); }
            }
            return dtVarePrisSalg;
        }

        /// <summary>
        /// Lists every sales price code. It is not filtered by product, and an empty list is
        /// returned on failure.
        /// </summary>
        public static List<VareSalgPrisKode> get_all_VareSalgPrisKode(SqlDataAdapter da, SqlConnection cn)
        {
            List<VareSalgPrisKode> dtVarePrisSalg = new List<VareSalgPrisKode>();
            using (db_products db = new db_products())
            {
                try
                {
                    dtVarePrisSalg = db.get_all_VareSalgPrisKode(da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_VareSalgPrisKode (#db_call)", ex, ""); }
            }
            return dtVarePrisSalg;
        }

        /// <summary>
        /// Returns catalogue import objects in a List, so duplicates kept by db_products stay in
        /// the result.
        /// </summary>
        public static List<product_class_library.full_product_catalog_import> get_all_products_list(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            List<product_class_library.full_product_catalog_import> lstVare = new List<product_class_library.full_product_catalog_import>();
            using (db_products p = new db_products())
            {
                try
                {
                    lstVare = p.get_all_products_list(status, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "get_all_products.cs get_all_products (#db_call List<full_product_catalog>)", ex, ""); }
            }
            return lstVare;
        }

        /// <summary>
        /// The HashSet comes from db_products. Which items count as duplicates depends on how
        /// full_product_catalog_import defines equality.
        /// </summary>
        public static HashSet<product_class_library.full_product_catalog_import> get_all_products_hashset(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            HashSet<product_class_library.full_product_catalog_import> lstVare = new HashSet<product_class_library.full_product_catalog_import>();
            using (db_products p = new db_products())
            {
                try
                {
                    lstVare = p.get_all_products_hashset(status, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "get_all_products.cs get_all_products (#db_call List<full_product_catalog>)", ex, ""); }
            }
            return lstVare;
        }

        /// <summary>
        /// Returns product-number import objects for the status filter, or an empty list when the
        /// query throws.
        /// </summary>
        public static List<product_class_library.full_product_numbers_import> get_all_product_numbers(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            List<product_class_library.full_product_numbers_import> lstVare = new List<product_class_library.full_product_numbers_import>();
            using (db_products p = new db_products())
            {
                try
                {
                    lstVare = p.get_all_product_numbers(status, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "get_all_products.cs get_all_products (#db_call List<full_product_catalog>)", ex, ""); }
            }
            return lstVare;
        }

        /// <summary>
        /// Unlike get_all_products_for_F5_search, this method forwards super_fast to db_products.
        /// </summary>
        public static List<product_class_library.full_product_catalog> TEST_get_all_products_by_active_status_read(active_status status, SqlDataAdapter da, SqlConnection cn, bool super_fast)
        {
            List<product_class_library.full_product_catalog> lstVare = new List<product_class_library.full_product_catalog>();
            using (db_products p = new db_products())
            {
                try
                {
                    lstVare = p.TEST_get_all_products_by_active_status_read(status, da, cn, super_fast);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_by_active_status (#db_call)", ex, ""); }
            }
            return lstVare;
        }

        /// <summary>
        /// Chosen over the DataTable overloads by its (string, SqlDataAdapter, SqlConnection)
        /// signature. It returns one catalogue import object, or a default-constructed one when the
        /// lookup throws.
        /// </summary>
        public static product_class_library.full_product_catalog_import get_product_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            product_class_library.full_product_catalog_import _Product = new product_class_library.full_product_catalog_import();
            using (db_products p = new db_products())
            {
                try
                {
                    _Product = p.get_product_by_product_no(product_no, da, cn);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_product_no (#db_call full_product_catalog)", ex, ""); }
            }
            return _Product;
        }
    }
}
