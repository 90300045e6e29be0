using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Landaro.DAL;

namespace Landaro.Utilities
{
    /// <summary>
    /// The static (in memory) product list: the products of the active company are read once into
    /// GlobalVar._dsStaticVare, table "Vare", and looked up there by number or id, so lines and
    /// searches need no database call per product. The list is read again on request (reload) or
    /// when the wanted active status changes.
    /// </summary>
    public static class ProductTools
    {
        public enum enum_product_VareType
        {
            Vare = 0,
            Ydelse = 1,
            VariantHovedVare = 3,
            SamleVareNormal = 4,
            Stykliste = 5,
        }

        private const string TableName = "Vare";
        private static active_status _loadedStatus = active_status.active;
        private static int _loadedCompany = -1;

        /// <summary>True when the product list is in memory for the active company.</summary>
        public static bool is_static_product_loaeded()
        {
            return _loadedCompany == GlobalVar.ActiveId && GlobalVar._dsStaticVare.Tables.Contains(TableName);
        }

        /// <summary>Reads the products (reload, or when not loaded yet) with the list's active status.</summary>
        public static bool GetStaticProductsList(bool reload = false)
        {
            return GetStaticProductsList(reload, GlobalVar.show_on_vare_list_static, null);
        }

        /// <summary>
        /// Reads the list as GetStaticProductsList(reload); with save_local_csv the product table is
        /// also saved as a CSV file (Vare.csv in the program folder), with show_wait_form a wait form
        /// shows while the list is read.
        /// </summary>
        public static bool GetStaticProductsList(bool reload, bool save_local_csv, bool show_wait_form)
        {
            Loader.WaitFormSmall wait = null;
            if (show_wait_form)
            {
                wait = new Loader.WaitFormSmall();
                wait.Show();
                wait.SetLoaderText("Henter varer..");
            }
            try
            {
                bool loaded = GetStaticProductsList(reload, GlobalVar.show_on_vare_list_static, null);
                if (loaded && save_local_csv) SaveCsv(StaticTable(), System.IO.Path.Combine(GlobalCacheAll.GlobalCache.Instance._appPath, "Vare.csv"));
                return loaded;
            }
            finally
            {
                if (wait != null)
                {
                    wait.CloseWaitForm();
                    wait.Dispose();
                }
            }
        }

        private static void SaveCsv(DataTable dt, string path)
        {
            if (dt == null) return;
            Func<object, string> cell = v =>
            {
                string t = v == null || v == DBNull.Value ? "" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                return t.IndexOfAny(new[] { ';', '"', '\n', '\r' }) >= 0 ? "\"" + t.Replace("\"", "\"\"") + "\"" : t;
            };
            using (System.IO.StreamWriter w = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                w.WriteLine(string.Join(";", dt.Columns.Cast<DataColumn>().Select(c => cell(c.ColumnName))));
                foreach (DataRow row in dt.Rows)
                    w.WriteLine(string.Join(";", row.ItemArray.Select(cell)));
            }
        }

        /// <summary>
        /// Reads the products with the given active status into GlobalVar._dsStaticVare ("Vare")
        /// when reload is set, nothing is loaded yet, or another status is loaded. Returns true
        /// when the list is in memory afterwards.
        /// </summary>
        public static bool GetStaticProductsList(bool reload, active_status status, SqlDataAdapter da)
        {
            if (!reload && is_static_product_loaeded() && _loadedStatus == status) return true;

            DataTable dt;
            if (da != null)
                dt = db_products_func.get_product_list(status, da);
            else
            {
                using (db_conn conn = new db_conn("ProductTools.GetStaticProductsList"))
                {
                    dt = db_products_func.get_product_list(status, conn.da);
                }
            }
            if (dt == null) return false;

            dt.TableName = TableName;
            if (GlobalVar._dsStaticVare.Tables.Contains(TableName))
                GlobalVar._dsStaticVare.Tables.Remove(TableName);
            GlobalVar._dsStaticVare.Tables.Add(dt);
            GlobalVar._dtStaticVare = dt;
            GlobalVar.ProductList = dt.Rows.Cast<DataRow>().Select(ToProduct).ToList();
            _loadedStatus = status;
            _loadedCompany = GlobalVar.ActiveId;
            return true;
        }

        /// <summary>As GetStaticProductsList, and gives the list back as objects.</summary>
        public static List<ProductEnities.product_static_list> GetStaticProductsListEF(active_status status = active_status.active, bool reload = false)
        {
            GetStaticProductsList(reload, status, null);
            List<ProductEnities.product_static_list> list = new List<ProductEnities.product_static_list>();
            DataTable dt = StaticTable();
            if (dt == null) return list;
            foreach (DataRow row in dt.Rows)
                list.Add(ToProduct(row));
            return list;
        }

        /// <summary>The list loaded with the given status, as a DataTable (the "Vare" table).</summary>
        public static DataTable GetSmallProductList(bool reload, active_status status)
        {
            GetStaticProductsList(reload, status, null);
            GlobalVar.SmallProductList = StaticTable();
            return GlobalVar.SmallProductList;
        }

        /// <summary>The products for the "new product" pick list, read from the database.</summary>
        public static DataTable GetVareNewList(active_status status, SqlDataAdapter da)
        {
            return db_products_func.GetVareNewList(status, da);
        }

        /// <summary>The product with that number, or null (the list is read first if needed).</summary>
        public static ProductEnities.product_static_list GetStaticProduct(string product_no)
        {
            DataRow row = FindRow("VareNr", product_no);
            return row == null ? null : ToProduct(row);
        }

        /// <summary>
        /// The product with that number (or barcode, or quick number). When it is not in the list
        /// and read_from_db is set, it is read from the database and added to the list. An empty number finds none.
        /// </summary>
        public static ProductEnities.product_static_list GetStaticProductByNo(string product_no, bool read_from_db, string came_from)
        {
            if (string.IsNullOrEmpty(product_no)) return null;
            DataRow row = FindRow("VareNr", product_no) ?? FindRow("Barcode", product_no) ?? FindRow("QuickNr", product_no);
            if (row != null) return ToProduct(row);
            return read_from_db ? AddUpdStaticProductsToList(product_no, false) : null;
        }

        /// <summary>The product with that id, or null.</summary>
        public static ProductEnities.product_static_list GetStaticProductById(int id)
        {
            DataRow row = FindRow("id", id);
            return row == null ? null : ToProduct(row);
        }

        /// <summary>The product with that number as a list of none or one.</summary>
        public static List<ProductEnities.product_static_list> GetStaticProductToList(string product_no)
        {
            List<ProductEnities.product_static_list> list = new List<ProductEnities.product_static_list>();
            ProductEnities.product_static_list p = GetStaticProduct(product_no);
            if (p != null) list.Add(p);
            return list;
        }

        /// <summary>
        /// Reads the product from the database and puts it into the list (replacing the row that
        /// is there). Returns the product, or null when the database has no such product.
        /// </summary>
        public static ProductEnities.product_static_list AddUpdStaticProductsToList(string product_no, bool update_status)
        {
            DataTable dtProduct;
            using (db_conn conn = new db_conn("ProductTools.AddUpdStaticProductsToList"))
            {
                dtProduct = db_products_func.get_product_by_no(product_no, update_status, conn.da, conn.cn);
            }
            if (dtProduct == null || dtProduct.Rows.Count == 0) return null;

            DataTable dt = StaticTable();
            if (dt != null)
            {
                DataRow existing = FindRowIn(dt, "VareNr", product_no);
                if (existing != null) dt.Rows.Remove(existing);
                DataRow newRow = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                    if (dtProduct.Columns.Contains(col.ColumnName))
                        newRow[col.ColumnName] = dtProduct.Rows[0][col.ColumnName];
                dt.Rows.Add(newRow);
                dt.AcceptChanges();
            }
            return ToProduct(dtProduct.Rows[0]);
        }

        private static DataTable StaticTable()
        {
            if (!is_static_product_loaeded()) GetStaticProductsList(false, _loadedStatus, null);
            return GlobalVar._dsStaticVare.Tables.Contains(TableName) ? GlobalVar._dsStaticVare.Tables[TableName] : null;
        }

        private static DataRow FindRow(string column, object value)
        {
            if (value == null) return null;
            DataTable dt = StaticTable();
            return dt == null ? null : FindRowIn(dt, column, value);
        }

        private static DataRow FindRowIn(DataTable dt, string column, object value)
        {
            if (!dt.Columns.Contains(column)) return null;
            string wanted = Convert.ToString(value);
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (string.Equals(Convert.ToString(row[column]), wanted, StringComparison.Ordinal)) return row;
            }
            return null;
        }

        /// <summary>Copies the row's columns into the properties of the same name (case ignored).</summary>
        private static ProductEnities.product_static_list ToProduct(DataRow row)
        {
            ProductEnities.product_static_list p = new ProductEnities.product_static_list();
            foreach (PropertyInfo prop in typeof(ProductEnities.product_static_list).GetProperties())
            {
                if (!prop.CanWrite || !row.Table.Columns.Contains(prop.Name)) continue;
                object value = row[prop.Name];
                if (value == null || value == DBNull.Value) continue;
                Type target = System.Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                try
                {
                    prop.SetValue(p, target.IsInstanceOfType(value) ? value : Convert.ChangeType(value, target));
                }
                catch (Exception)
                {
                    // A column whose value does not fit the property is left at its default.
                }
            }
            // Vare.Categories holds the category ids as "1|2"; the list holds them as ints (empty when none).
            p.Categories = Landaro.Vare.Inventory_to_excel_2025.CategoriesToList(row.Table.Columns.Contains("Categories") ? Convert.ToString(row["Categories"]) : null, false);
            return p;
        }
    }
}
