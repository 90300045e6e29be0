/*
 * Reads and updates product rows in Vare and the related tables InvenPosition, VARGRP, VareSamle,
 * VarePrisSalg and VareSalgPrisKode, and every query is limited to one company through an @Company
 * parameter. Methods that return a DataTable pass their SQL text, a table name and their
 * parameters to fill. Methods that return object lists go through read, which runs a data reader
 * on the caller's connection and maps each row with read_list and convert_value. status_filter
 * appends an is_active condition to the SQL text, so it must come after a WHERE clause. Most
 * methods take the company from GlobalVar.ActiveId, while a few take it as an argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Database;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.vare_pris_palg;
using product_class_library;
using static Landaro.DAL.db_sql;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;

namespace Landaro.DAL
{
    /// <summary>
    /// Varekartotek (Vare): opslag og opdateringer for db_products_func. Alle opslag er begrænset
    /// til et regnskab (Company); værdier går som parametre, aldrig ind i SQL teksten.
    /// </summary>
    public class db_products : IDisposable
    {
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        public db_products()
        {
        }

        #region Hjælpere

        // is_active: aktiv = 1, inaktiv = 0, begge = intet filter
        public static string status_filter(active_status status, string table)
        {
            // Passing a table qualifies the column, so status_filter(active_status.active, "Vare")
            // gives " AND Vare.is_active = 1" for the joined queries. Passing null or "" gives "
            // AND is_active = 1". The leading " AND " requires a WHERE clause already in the SQL.
            string col = string.IsNullOrEmpty(table) ? "is_active" : table + ".is_active";
            if (status == active_status.active) return " AND " + col + " = 1";
            if (status == active_status.inactive) return " AND " + col + " = 0";
            return "";
        }

        private static SqlParameter company(int id)
        {
            // A new parameter is built on every call because one SqlParameter instance can belong
            // to only one command's parameter collection at a time.
            return new SqlParameter("@Company", SqlDbType.Int) { Value = id };
        }

        // Læser rækkerne ind i objekter: hver kolonne sættes på den egenskab der har samme navn
        // (uden hensyn til store/små bogstaver). NULL giver typens standardværdi.
        public static List<T> read_list<T>(IDataReader rdr) where T : new()
        {
            List<T> list = new List<T>();
            // Only public, writable instance properties take part, so read-only and static
            // properties are never set.
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(w => w.CanWrite).ToArray();
            Dictionary<int, PropertyInfo> map = new Dictionary<int, PropertyInfo>();
            for (int i = 0; i < rdr.FieldCount; i++)
            {
                // The map from column index to property is built once, before any row is read. A
                // property is claimed by the first column whose name matches it, and columns with
                // no matching property are ignored. With the SELECT * in vare_med_gruppe, Vare's
                // columns come before VARGRP's, so Vare.Company and Vare.Navn fill Company and
                // Navn, not the group's values.
                PropertyInfo pi = props.FirstOrDefault(f => string.Equals(f.Name, rdr.GetName(i), StringComparison.OrdinalIgnoreCase));
                if (pi != null && !map.ContainsValue(pi)) map.Add(i, pi);
            }
            while (rdr.Read())
            {
                T item = new T();
                foreach (KeyValuePair<int, PropertyInfo> kv in map)
                {
                    object value = rdr.GetValue(kv.Key);
                    // A NULL column is skipped, so the property keeps whatever value new T() gave
                    // it.
                    if (value == DBNull.Value || value == null) continue;
                    kv.Value.SetValue(item, convert_value(value, kv.Value.PropertyType), null);
                }
                list.Add(item);
            }
            return list;
        }

        public static object convert_value(object value, Type target)
        {
            // A nullable target is unwrapped first, so an int column can fill an int? property
            // through the int path.
            Type t = System.Nullable.GetUnderlyingType(target) ?? target;
            // A value that already has the target type is returned unchanged, with no conversion.
            if (t.IsInstanceOfType(value)) return value;
            if (t == typeof(bool))
            {
                // Text forms are checked first. "1" and "true" (any case) give true, and "0",
                // "false" and an empty string give false.
                string s = value.ToString().Trim();
                if (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                if (s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase) || s == "") return false;
                // Any other value counts as a number, so "2" or -1 gives true. Text that is not a
                // number makes Convert.ToDecimal throw, which ends the whole read.
                return Convert.ToDecimal(value) != 0;
            }
            if (t == typeof(string)) return Convert.ToString(value);
            // A Guid is parsed from its text form, and malformed text throws.
            if (t == typeof(Guid)) return new Guid(value.ToString());
            // A number becomes the enum member with that value. For example, 2 gives the member
            // whose value is 2, and a value with no defined member is still accepted.
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt32(value));
            // InvariantCulture makes the text "12.50" convert to 12.50 under any current culture,
            // including one that uses a decimal comma.
            return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        private List<T> read<T>(SqlConnection cn, string sql, params SqlParameter[] parameters) where T : new()
        {
            bool opened = false;
            // The method opens the connection only if it was not already open and records that it
            // did so.
            if (cn.State != ConnectionState.Open) { cn.Open(); opened = true; }
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.AddRange(parameters);
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                        return read_list<T>(rdr);
                }
            }
            finally
            {
                // It closes only a connection it opened itself, so a connection the caller already
                // had open stays open for the caller's next command.
                if (opened) cn.Close();
            }
        }

        /// <summary>
        /// The LEFT OUTER JOIN keeps products that have no matching group, and their VARGRP columns
        /// come back as NULL. The text ends inside the WHERE clause, so callers append " AND ..."
        /// conditions and the ORDER BY.
        /// </summary>
        private const string vare_med_gruppe = "SELECT * FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] WHERE Vare.Company = @Company";

        #endregion

        #region Produktlister

        public DataTable get_product_list(active_status status, SqlDataAdapter da)
        {
            // This overload uses GlobalVar.ActiveId as the company.
            return get_product_list(status, GlobalVar.ActiveId, da);
        }

        /// <summary>
        /// For example, VareNr "42" becomes 18 spaces followed by "42", so it sorts before "100" as
        /// text. A NULL VareNr gives 20 spaces, and a number longer than 20 characters keeps only
        /// its last 20.
        /// </summary>
        public DataTable get_product_list(active_status status, int _regnskabsId, SqlDataAdapter da)
        {
            // The list carries the name of each item's group as Varegruppe, and the number right-aligned in
            // 20 characters as Vare_nr (the sort key that the product grids and the catalogue's save read).
            return fill(da, "Vare", "SELECT RIGHT(space(20)+ISNULL(Vare.VareNr, ''),20) AS Vare_nr, Vare.*, VARGRP.Navn AS Varegruppe FROM Vare LEFT OUTER JOIN VARGRP ON VARGRP.Company = Vare.Company AND VARGRP.GruppeNr = Vare.Gruppe WHERE Vare.Company = @Company" + status_filter(status, "Vare") + " ORDER BY Vare.VareNr", company(_regnskabsId));
        }

        public DataTable get_all_products(SqlDataAdapter da)
        {
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        public DataTable get_all_products_by_active_status(active_status status, SqlDataAdapter da)
        {
            // Any status other than active or inactive adds no condition, so both active and
            // inactive products are returned.
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company" + status_filter(status, "") + " ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        // Varenumre med placering (InvenPosition_id) og lokation
        public DataTable get_all_products_positions(SqlDataAdapter da)
        {
            // Only the columns needed to show and assign each product's position are read.
            return fill(da, "Vare", "SELECT id, VareNr, Navn, Lokation, InvenPosition_id FROM Vare WHERE Company = @Company ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        public DataTable get_all_inven_position(SqlDataAdapter da)
        {
            return get_all_inven_position(da, GlobalVar.ActiveId);
        }

        public DataTable get_all_inven_position(SqlDataAdapter da, int company_id)
        {
            // Positions are ordered by name, not by id.
            return fill(da, "InvenPosition", "SELECT * FROM InvenPosition WHERE Company = @Company ORDER BY name", company(company_id));
        }

        public DataTable GetVareNewList(active_status status, SqlDataAdapter da)
        {
            return fill(da, "VARE", "SELECT * FROM Vare WHERE Company = @Company" + status_filter(status, "") + " ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        // Ydelser (VareType = LagerVareTyper.Ydelse)
        public DataTable get_all_service_products(SqlDataAdapter da)
        {
            // VareType is sent as the integer value of LagerVareTyper.Ydelse. This query always
            // keeps only active rows, because it takes no status argument.
            SqlParameter pType = new SqlParameter("@VareType", SqlDbType.Int) { Value = (int)LagerVareTyper.Ydelse };
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareType = @VareType AND is_active = 1 ORDER BY VareNr", company(GlobalVar.ActiveId), pType);
        }

        public DataTable get_full_product_by_product_group(active_status status, string group_no, SqlDataAdapter da)
        {
            // The group number is compared as text. group_no "5" matches Gruppe 5, but "05" or "
            // 5" does not.
            return fill(da, "Vare", vare_med_gruppe + " AND CAST(Vare.Gruppe AS NVARCHAR(20)) = @Gruppe" + status_filter(status, "Vare") + " ORDER BY Vare.VareNr", company(GlobalVar.ActiveId), text("@Gruppe", group_no));
        }

        public DataTable get_all_products_for_mobilapp(active_status status, SqlDataAdapter da)
        {
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND show_on_mobilapp = 1" + status_filter(status, "") + " ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        public DataTable get_all_product_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            string sql = "SELECT * FROM Vare WHERE Company = @Company AND use_for_template = 1" + status_filter(status, "");
            // When OrderBY is null or empty, rows are sorted by VareNr. Otherwise the ORDER BY
            // text is whatever db_debitor.build_order_by returns for it.
            sql += string.IsNullOrEmpty(OrderBY) ? " ORDER BY VareNr" : " ORDER BY " + db_debitor.build_order_by(OrderBY);
            return fill(da, "Vare", sql, company(GlobalVar.ActiveId));
        }

        public DataTable get_all_products_groups(SqlDataAdapter da)
        {
            return fill(da, "VARGRP", "SELECT * FROM VARGRP WHERE Company = @Company ORDER BY GruppeNr", company(GlobalVar.ActiveId));
        }

        public DataTable get_all_products_with_space_in_item_no(SqlDataAdapter da)
        {
            // The literal pattern keeps every product whose number contains a space, such as "AB
            // 12".
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareNr LIKE '% %' ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        #endregion

        #region Enkelt produkt

        public DataTable get_product_by_product_no(active_status status, string product_no, int company_id, SqlDataAdapter da)
        {
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareNr = @VareNr" + status_filter(status, ""), company(company_id), text("@VareNr", product_no));
        }

        public DataTable get_product_by_no(active_status status, string no, int company_id, SqlDataAdapter da)
        {
            // This runs the same query as get_product_by_product_no with a status filter.
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareNr = @VareNr" + status_filter(status, ""), company(company_id), text("@VareNr", no));
        }

        public DataTable get_product_by_product_no(string product_no, int acountId, SqlDataAdapter da)
        {
            // There is no status filter here, so inactive products are found as well.
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareNr = @VareNr", company(acountId), text("@VareNr", product_no));
        }

        public DataTable get_product_by_no_list(List<string> product_no_list, SqlDataAdapter da)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(company(GlobalVar.ActiveId));
            List<string> names = new List<string>();
            int i = 0;
            // A null list is treated as empty. Each number gets its own numbered parameter, so
            // ["A", "B"] gives IN (@VareNr0, @VareNr1).
            foreach (string no in product_no_list ?? new List<string>())
            {
                names.Add("@VareNr" + i);
                parameters.Add(text("@VareNr" + i, no));
                i++;
            }
            // En tom liste giver en tom tabel med Vare's kolonner
            string where = names.Count == 0 ? " AND 1 = 0" : " AND VareNr IN (" + string.Join(", ", names.ToArray()) + ")";
            // Together with @Company, one command can hold at most SQL Server's 2100 parameters,
            // which limits the list to 2099 numbers.
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company" + where + " ORDER BY VareNr", parameters.ToArray());
        }

        public DataTable get_product_by_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND mobil_id = @mobil_id", company(GlobalVar.ActiveId), text("@mobil_id", mobil_id));
        }

        public DataTable get_product_by_barcode(string barcode, SqlDataAdapter da)
        {
            // The same @Barcode parameter is tested against both columns, so either the single
            // barcode or the pack barcode (BarcodeKolli) matches.
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND (Barcode = @Barcode OR BarcodeKolli = @Barcode)", company(GlobalVar.ActiveId), text("@Barcode", barcode));
        }

        public DataTable get_product_by_quick_no(string quick_no, SqlDataAdapter da)
        {
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND QuickNr = @QuickNr", company(GlobalVar.ActiveId), text("@QuickNr", quick_no));
        }

        public DataTable get_product_by_product_type(int product_type, SqlDataAdapter da)
        {
            SqlParameter pType = new SqlParameter("@VareType", SqlDbType.Int) { Value = product_type };
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareType = @VareType ORDER BY VareNr", company(GlobalVar.ActiveId), pType);
        }

        // Varianter: varenumre der starter med hovedvarens nummer efterfulgt af varianttegnet
        public DataTable get_product_varianter_by_product_no(string product_no, string variantTegn, SqlDataAdapter da)
        {
            // For product_no "10_0" and variantTegn "-", the pattern becomes "10\_0-%". The
            // underscore is then matched literally instead of as any single character, and null
            // parts count as "".
            string prefix = like_escape((product_no ?? "") + (variantTegn ?? "")) + "%";
            return fill(da, "Vare", "SELECT * FROM Vare WHERE Company = @Company AND VareNr LIKE @Prefix ESCAPE '\\' ORDER BY VareNr", company(GlobalVar.ActiveId), text("@Prefix", prefix));
        }

        public static string like_escape(string value)
        {
            // The backslash must be escaped first. Otherwise the backslashes added for %, _ and [
            // would be doubled again. For example, "A_1%" becomes "A\_1\%", which matches the
            // ESCAPE '\' in the query.
            return value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace("[", "\\[");
        }

        // Samlelister/styklister som varen indgår i
        public DataTable get_product_BelongToPickList(string product_no, SqlDataAdapter da)
        {
            // With the assembly's own product type (VareType), which the list shows.
            return fill(da, "VareSamle", "SELECT s.*, v.VareType FROM VareSamle s LEFT JOIN Vare v ON v.Company = s.Company AND v.VareNr = s.SamleVareNr WHERE s.Company = @Company AND s.VareNr = @VareNr ORDER BY s.SamleVareNr", company(GlobalVar.ActiveId), text("@VareNr", product_no));
        }

        // En vare kan slettes når den ikke har lagerposter og ikke indgår i en samleliste
        public bool product_is_deletable(string product_no, SqlDataAdapter da)
        {
            // One round trip adds the inventory transaction count and the count of assembly lists
            // that use the product. @VareNr is used in both subqueries.
            DataTable dt = fill(da, "Count",
                "SELECT (SELECT COUNT(*) FROM InvenTransactions WHERE Company = @Company AND item_number = @VareNr) + " +
                "(SELECT COUNT(*) FROM VareSamle WHERE Company = @Company AND VareNr = @VareNr) AS used",
                company(GlobalVar.ActiveId), text("@VareNr", product_no));
            // The result is true only when both counts are zero, and an empty result table gives
            // false.
            return dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["used"]) == 0;
        }

        public full_product get_full_product_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            List<full_product> list = read<full_product>(cn, "SELECT * FROM Vare WHERE Company = @Company AND VareNr = @VareNr", company(GlobalVar.ActiveId), text("@VareNr", product_no));
            // When no row matches, the method returns a new, empty full_product, not null.
            return list.Count > 0 ? list[0] : new full_product();
        }

        public full_product_catalog_import get_product_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            List<full_product_catalog_import> list = read<full_product_catalog_import>(cn, vare_med_gruppe + " AND Vare.VareNr = @VareNr", company(GlobalVar.ActiveId), text("@VareNr", product_no));
            // Unlike get_full_product_by_product_no, this overload returns null when the number is
            // not found, so callers must check for null.
            return list.Count > 0 ? list[0] : null;
        }

        #endregion

        #region Lister af objekter

        public List<product_F5_search> get_all_products_for_F5_search(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            // ISNULL turns a missing inventory or price into 0, so the numeric properties get 0
            // and not their constructor value.
            List<product_F5_search> list = read<product_F5_search>(cn,
                "SELECT VareNr, Navn, QuickNr, Barcode, ISNULL(inventory, 0) AS Inventory, ISNULL(StdKost, 0) AS StdKost, ISNULL(StdSalg, 0) AS StdSalg, ISNULL(StdKostDiscount, 0) AS StdKostDiscount FROM Vare WHERE Company = @Company" + status_filter(status, "") + " ORDER BY VareNr",
                company(GlobalVar.ActiveId));
            foreach (product_F5_search row in list)
                row.Search_content = row.VareNr + " " + row.Navn + " " + row.QuickNr + " " + row.Barcode;
            return list;
        }

        public List<full_product_catalog_import> get_all_products_list(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            // Each product comes with its group's columns. Where names clash, read_list keeps the
            // Vare value.
            return read<full_product_catalog_import>(cn, vare_med_gruppe + status_filter(status, "Vare") + " ORDER BY Vare.VareNr", company(GlobalVar.ActiveId));
        }

        public HashSet<full_product_catalog_import> get_all_products_hashset(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            // Which rows count as duplicates depends on the Equals and GetHashCode of
            // full_product_catalog_import.
            return new HashSet<full_product_catalog_import>(get_all_products_list(status, da, cn));
        }

        public List<full_product_numbers_import> get_all_product_numbers(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            return read<full_product_numbers_import>(cn, "SELECT * FROM Vare WHERE Company = @Company" + status_filter(status, "") + " ORDER BY VareNr", company(GlobalVar.ActiveId));
        }

        public List<full_product_catalog> TEST_get_all_products_by_active_status_read(active_status status, SqlDataAdapter da, SqlConnection cn, bool super_fast)
        {
            // This returns the same rows as get_all_products_list, mapped to full_product_catalog.
            // super_fast does not change the query.
            return read<full_product_catalog>(cn, vare_med_gruppe + status_filter(status, "Vare") + " ORDER BY Vare.VareNr", company(GlobalVar.ActiveId));
        }

        public List<VarePrisSalg> get_VarePrisSalg_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            // Prices are grouped by price code and then ordered by quantity break (VedAntal)
            // within each code.
            return read<VarePrisSalg>(cn, "SELECT * FROM VarePrisSalg WHERE Company = @Company AND VareNr = @VareNr ORDER BY PrisKode, VedAntal", company(GlobalVar.ActiveId), text("@VareNr", product_no));
        }

        public List<VareSalgPrisKode> get_all_VareSalgPrisKode(SqlDataAdapter da, SqlConnection cn)
        {
            return read<VareSalgPrisKode>(cn, "SELECT * FROM VareSalgPrisKode WHERE Company = @Company ORDER BY PrisKode", company(GlobalVar.ActiveId));
        }

        #endregion

        #region Opdateringer

        public bool upd_product_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            SqlParameter pId = new SqlParameter("@id", SqlDbType.Int) { Value = id };
            // Company is part of the WHERE clause, so an id that belongs to another company
            // updates nothing and the method returns false.
            return execute(cn, "UPDATE Vare SET mobil_id = @mobil_id WHERE Company = @Company AND id = @id", company(GlobalVar.ActiveId), text("@mobil_id", mobil_id), pId) > 0;
        }

        public bool clear_all_product_mobil_id()
        {
            using (db_conn conn = new db_conn("db_products.cs clear_all_product_mobil_id"))
            {
                // The method opens its own db_conn instead of using a caller's connection, and the
                // using block disposes it. A count of 0 or more counts as success, so a company
                // with no products still returns true.
                return execute(conn.cn, "UPDATE Vare SET mobil_id = NULL WHERE Company = @Company", company(GlobalVar.ActiveId)) >= 0;
            }
        }

        public bool upd_product_active_status_by_id(int id, int status, int company_id, SqlDataAdapter da, SqlConnection cn)
        {
            SqlParameter pId = new SqlParameter("@id", SqlDbType.Int) { Value = id };
            SqlParameter pStatus = new SqlParameter("@is_active", SqlDbType.Int) { Value = status };
            // The company comes from company_id, not from GlobalVar.ActiveId. m_date is set by
            // GETDATE(), which is the server clock.
            return execute(cn, "UPDATE Vare SET is_active = @is_active, m_date = GETDATE() WHERE Company = @Company AND id = @id", company(company_id), pStatus, pId) > 0;
        }

        public bool upd_product_active_status_by_product_no(string product_no, int status, SqlDataAdapter da, SqlConnection cn)
        {
            SqlParameter pStatus = new SqlParameter("@is_active", SqlDbType.Int) { Value = status };
            // The method returns true only when at least one row with this number exists in the
            // active company.
            return execute(cn, "UPDATE Vare SET is_active = @is_active, m_date = GETDATE() WHERE Company = @Company AND VareNr = @VareNr", company(GlobalVar.ActiveId), pStatus, text("@VareNr", product_no)) > 0;
        }

        #endregion

        public void Dispose()
        {
            // Only finalization is suppressed here, and no resource is released.
            GC.SuppressFinalize(this);
        }
    }
}
