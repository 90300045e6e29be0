/*
 * Reads variant categories, groups, values and types, and product attribute links, from SQL Server
 * into DataTables. DBVareVarianter holds one connection and one SqlDataAdapter, both set up by
 * DB_ToolBox.Open_DBConnection. Each of its query methods rewrites the adapter's single
 * SelectCommand in the same order: clear the parameters, set the text, add any parameter, then
 * fill a new named DataTable. DBVareVarianterFunc wraps each query in a static method that builds
 * a fresh DBVareVarianter inside a using block, so each call opens and releases its own instance.
 * A query exception becomes a log call plus an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// All query methods share the fields cn and da and change the same SelectCommand, so calls on
    /// one instance must not overlap. Each wrapper in DBVareVarianterFunc creates its own instance
    /// for a single query.
    /// </summary>
    public class DBVareVarianter : IDisposable
    {
        /// <summary>
        /// The constructor assigns cn and da only through ref arguments. Dispose(true) closes cn
        /// after disposing da.
        /// </summary>
        SqlConnection cn;
        SqlDataAdapter da;

        /// <summary>
        /// Only Open_DBConnection receives this text. Every Get method replaces CommandText before
        /// filling, so none of them runs this query.
        /// </summary>
        string defaultSQL = "SELECT * FROM s_Products";

        #region Open/close connection
        public DBVareVarianter()
        {
            // Every Get method dereferences da.SelectCommand, so this call must leave da and its
            // SelectCommand assigned.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBVareVarianter.cs DBVareVarianter");
        }
        #endregion

        #region Get data

        public DataTable GetAllVariant_Kategorier()
        {
            DataTable dt = new DataTable("VariantKategorier");

            // The command is shared, so parameters are cleared first. Otherwise a parameter left
            // by an earlier call, such as @VariantKategori_ID, would be sent with this query, and
            // adding the same name twice makes the next parameterised query fail.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VariantKategorier ORDER BY VariantKategori_ID";

            // If the connection is closed, Fill opens it and closes it again afterwards. The rows
            // go into a table created in this call, so the result holds only this query's rows.
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Reads the same table as the parameterless overload, narrowed to one VariantKategori_ID.
        /// It returns zero or more rows under the same table name, VariantKategorier.
        /// </summary>
        public DataTable GetAllVariant_Kategorier(string _VariantKategori_ID)
        {
            DataTable dt = new DataTable("VariantKategorier");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM [VariantKategorier] WHERE [VariantKategori_ID]=@VariantKategori_ID ORDER BY [VariantKategori_ID]";
            // A null ID is sent as an empty string. A parameter with a null value counts as not
            // supplied, and SQL Server rejects the query. With the empty string the query runs and
            // returns only rows whose ID compares equal to it, possibly none.
            da.SelectCommand.Parameters.AddWithValue("@VariantKategori_ID", _VariantKategori_ID ?? "");

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Reads every group row, ordered by VariantGruppe_ID. It uses no parameter, so only the
        /// Clear call matters here.
        /// </summary>
        public DataTable GetAllVariant_Grupper()
        {
            DataTable dt = new DataTable("VariantGrupper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM [VariantGrupper] ORDER BY [VariantGruppe_ID]";

            da.Fill(dt);
            return dt;
        }

               

        public DataTable GetAllVariant_Kategorier_Grupper()
        {
            DataTable dt = new DataTable("Variant_Kategorier_Grupper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Rows are ordered by KategorierGrupper_Sort rather than by an ID, so the display
            // order follows that column's values.
            da.SelectCommand.CommandText = "SELECT * FROM [Variant_Kategorier_Grupper] ORDER BY [KategorierGrupper_Sort]";

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllVariant_Kategorier_Grupper(string _VariantKategori_ID)
        {
            DataTable dt = new DataTable("Variant_Kategorier_Grupper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM [Variant_Kategorier_Grupper] WHERE [VariantKategori_ID] = @VariantKategori_ID ORDER BY [KategorierGrupper_Sort]";
            // Uses the same null-to-empty-string rule as the category overload, so a null category
            // yields only rows whose VariantKategori_ID compares equal to the empty string.
            da.SelectCommand.Parameters.AddWithValue("@VariantKategori_ID", _VariantKategori_ID ?? "");

            da.Fill(dt);
            return dt;
        }

   

        public DataTable GetAllVariant_Kategorier_Grupper_Join(string _VariantKategori_ID)
        {
            DataTable dt = new DataTable("Variant_Kategorier_Grupper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Inner join: a category-group row whose VariantGruppe_ID has no match in
            // VariantGrupper is dropped, and each kept row gains a VariantGruppe_Navn column. If a
            // group ID matched two VariantGrupper rows, the category-group row would appear twice.
            da.SelectCommand.CommandText = "SELECT [Variant_Kategorier_Grupper].*, [VariantGrupper].[VariantGruppe_Navn] FROM [Variant_Kategorier_Grupper] " + 
                                           "JOIN [VariantGrupper] ON [Variant_Kategorier_Grupper].[VariantGruppe_ID]=[VariantGrupper].[VariantGruppe_ID] " + 
                                           "WHERE [VariantKategori_ID] = @VariantKategori_ID " +
                                           "ORDER BY [KategorierGrupper_Sort]";
            da.SelectCommand.Parameters.AddWithValue("@VariantKategori_ID", _VariantKategori_ID ?? "");

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Reads every value row, ordered by VariantVaerdier_ID.
        /// </summary>
        public DataTable GetAllVariant_Vaerdier()
        {
            DataTable dt = new DataTable("VariantVaerdier");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM [VariantVaerdier] ORDER BY [VariantVaerdier_ID]";

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllAttributesInGroups(string _AttributeCategoryID)
        {
            DataTable dt = new DataTable("s_Attributes_x_Groups");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Narrows the group links to one s_AttributeCategory_ID. A null argument is sent as an
            // empty string, as in the other filtered queries.
            da.SelectCommand.CommandText = "SELECT * FROM s_Attributes_x_Groups WHERE s_AttributeCategory_ID=@AttributeCategoryID ORDER BY s_Attribute_ID";
            da.SelectCommand.Parameters.AddWithValue("@AttributeCategoryID", _AttributeCategoryID ?? "");

            da.Fill(dt);
            return dt;
        }


        public DataTable GetAllVariant_Kategorier_Grupper_Vaerdier()
        {
            DataTable dt = new DataTable("Variant_Kategorier_Grupper_Vaerdier");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Reads the whole table unfiltered, ordered by VariantVaerdier_ID rather than by the
            // table's own key.
            da.SelectCommand.CommandText = "SELECT * FROM [Variant_Kategorier_Grupper_Vaerdier] ORDER BY [VariantVaerdier_ID]";

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllVariant_Gruppe_Vaerdier()
        {
            DataTable dt = new DataTable("Variant_Gruppe_Vaerdier");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Reads the whole table, ordered by Gruppe_Varianter_Vaerdier_ID.
            da.SelectCommand.CommandText = "SELECT * FROM [Variant_Gruppe_Vaerdier] ORDER BY [Gruppe_Varianter_Vaerdier_ID]";

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllVariant_Typer()
        {
            DataTable dt = new DataTable("VariantTyper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Returns every type row. The two methods below split this same table into the rows
            // equal to '0' and those greater than '0'.
            da.SelectCommand.CommandText = "SELECT * FROM [VariantTyper] ORDER BY [VariantType_ID]";

            da.Fill(dt);
            return dt;
        }

        //Hent alle parent VariantTyper
        public DataTable GetAllVariant_Typer_Parent()
        {
            DataTable dt = new DataTable("VariantTyper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Keeps only rows whose VariantType_ID equals '0'. The NotParent query takes rows
            // greater than '0', so rows comparing below '0', or NULL, fall in neither result.
            da.SelectCommand.CommandText = "SELECT * FROM [VariantTyper] WHERE [VariantType_ID]='0' ORDER BY [VariantType_ID]";

            da.Fill(dt);
            return dt;
        }

        //Hent alle ikke parent VariantTyper
        public DataTable GetAllVariant_Typer_NotParent()
        {
            DataTable dt = new DataTable("VariantTyper");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // This is the complement of the '0' filter, using the same comparison. The result
            // keeps the table name VariantTyper, like the other two type queries.
            da.SelectCommand.CommandText = "SELECT * FROM [VariantTyper] WHERE [VariantType_ID]>'0' ORDER BY [VariantType_ID]";

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllAttributesInGroupsJoin(string _AttributeCategoryID)
        {
            DataTable dt = new DataTable("s_Attributes_x_Groups");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Inner join on s_Attribute_ID: each link row gains s_Attribute_Value, and link rows
            // with no matching attribute are left out. The filter and the sort are table-qualified
            // because both tables are named in the query.
            da.SelectCommand.CommandText = "SELECT s_Attributes_x_Groups.*, s_Attributes.s_Attribute_Value FROM s_Attributes_x_Groups " + 
                                           "JOIN s_Attributes ON s_Attributes_x_Groups.s_Attribute_ID=s_Attributes.s_Attribute_ID " + 
                                           "WHERE s_Attributes_x_Groups.s_AttributeCategory_ID=@AttributeCategoryID ORDER BY s_Attributes_x_Groups.s_Attribute_ID";
            da.SelectCommand.Parameters.AddWithValue("@AttributeCategoryID", _AttributeCategoryID ?? "");

            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the raw attribute link rows for one product. Use the Join variant when the
        /// attribute value text is needed as well.
        /// </summary>
        public DataTable GetAllProductAttributes(string _s_Product_ID)
        {
            DataTable dt = new DataTable("s_Products_x_Attributes");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM s_Products_x_Attributes WHERE s_Product_ID=@s_Product_ID ORDER BY s_Products_x_Attributes_ID";
            da.SelectCommand.Parameters.AddWithValue("@s_Product_ID", _s_Product_ID ?? "");

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllProductAttributesJoin(string _s_Product_ID)
        {
            DataTable dt = new DataTable("s_Products_x_Attributes");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Works like GetAllAttributesInGroupsJoin but for one product. A product link whose
            // s_Attribute_ID has no s_Attributes row does not appear, even though
            // GetAllProductAttributes would return it.
            da.SelectCommand.CommandText = "SELECT s_Products_x_Attributes.*, s_Attributes.s_Attribute_Value FROM s_Products_x_Attributes " +
                                           "JOIN s_Attributes ON s_Products_x_Attributes.s_Attribute_ID=s_Attributes.s_Attribute_ID " +
                                           "WHERE s_Product_ID=@s_Product_ID ORDER BY s_Products_x_Attributes_ID";
            da.SelectCommand.Parameters.AddWithValue("@s_Product_ID", _s_Product_ID ?? "");

            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllProductAttributesById(string _s_Products_x_Attributes)
        {
            DataTable dt = new DataTable("s_Products_x_Attributes");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Filters on the link row's own s_Products_x_Attributes_ID, not on a product ID, so
            // the argument must be a link-row ID.
            da.SelectCommand.CommandText = "SELECT * FROM s_Products_x_Attributes WHERE s_Products_x_Attributes_ID=@s_Products_x_Attributes_ID ORDER BY s_Products_x_Attributes_ID";
            da.SelectCommand.Parameters.AddWithValue("@s_Products_x_Attributes_ID", _s_Products_x_Attributes ?? "");

            da.Fill(dt);
            return dt;
        }
        #endregion

        #region Close
        /// <summary>
        /// Only the disposing path releases anything: the adapter is disposed first, then the
        /// connection is closed. From the finalizer, with false, it does nothing, leaving cn and da
        /// to their own finalisation.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                // Closing an already closed SqlConnection has no effect, so a repeated Dispose
                // call only repeats harmless work here.
                cn.Close();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize stops the finalizer from running after an explicit Dispose, since
            // everything has been released by then.
            GC.SuppressFinalize(this);
        }

        ~DBVareVarianter()
        {
            Dispose(false);
        }
        #endregion
    }

    /// <summary>
    /// Each method here follows one pattern: construct an instance, run a single query inside try,
    /// log any exception, and return a table. The caller never needs to dispose anything.
    /// </summary>
    public class DBVareVarianterFunc
    {
        public static DataTable GetAllVariant_Kategorier()
        {
            // This empty table with no TableName is what the caller gets when the query throws.
            // Callers cannot tell a failure from an empty result by the rows, only by the missing
            // name (the filled table is named VariantKategorier).
            DataTable dt = new DataTable();
            // The constructor runs outside the try, so a failure while opening propagates to the
            // caller unlogged. The using block disposes the instance whether the query succeeds or
            // its exception is caught.
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    dt = dbCtrl.GetAllVariant_Kategorier();
                }
                catch (Exception ex)
                {
                    // The second argument is the current time in the current culture's format,
                    // with slashes and spaces turned into underscores and colons removed. For
                    // example, a time part 13:45:07 becomes 134507; any other separator a culture
                    // uses is kept.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Kategorier (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Kategorier(string _VariantKategori_ID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    dt = dbCtrl.GetAllVariant_Kategorier(_VariantKategori_ID);
                }
                catch (Exception ex)
                {
                    // The log label matches the parameterless overload's, so entries from the two
                    // overloads cannot be told apart by that label.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Kategorier (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Grupper()
        {
            DataTable dt = new DataTable();
            // Each call builds a new instance and so makes its own Open_DBConnection call. No
            // connection is kept between wrapper calls.
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    dt = dbCtrl.GetAllVariant_Grupper();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Grupper (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Vaerdier()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // On success dt is replaced by the adapter-filled table, so the pre-made empty
                    // table is discarded.
                    dt = dbCtrl.GetAllVariant_Vaerdier();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Vaerdier (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Kategorier_Grupper()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Returns rows ordered by KategorierGrupper_Sort, or the empty fallback table
                    // if the query throws.
                    dt = dbCtrl.GetAllVariant_Kategorier_Grupper();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Kategorier_Grupper (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Kategorier_Grupper(string _VariantKategori_ID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // A null ID is passed through unchanged; the instance method turns it into an
                    // empty string.
                    dt = dbCtrl.GetAllVariant_Kategorier_Grupper(_VariantKategori_ID);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Kategorier_Grupper (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Kategorier_Grupper_Join(string _VariantKategori_ID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Adds the VariantGruppe_Navn column through the join; the unfiltered table
                    // from the previous wrapper lacks it.
                    dt = dbCtrl.GetAllVariant_Kategorier_Grupper_Join(_VariantKategori_ID);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Kategorier_Grupper_Join (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllAttributesInGroups(string _AttributeCategoryID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // On failure the caller gets an empty table with no columns, not one with the
                    // s_Attributes_x_Groups schema.
                    dt = dbCtrl.GetAllAttributesInGroups(_AttributeCategoryID);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllAttributesInGroups (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }


        public static DataTable GetAllVariant_Kategorier_Grupper_Vaerdier()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Returns the whole table with no filter, so its size grows with the table.
                    dt = dbCtrl.GetAllVariant_Kategorier_Grupper_Vaerdier();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Kategorier_Grupper_Vaerdier (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Gruppe_Vaerdier()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Follows the same construct, query, log pattern, with its own label in the
                    // log call.
                    dt = dbCtrl.GetAllVariant_Gruppe_Vaerdier();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Gruppe_Vaerdier (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllVariant_Typer()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Returns all type rows; the two wrappers below return the '0' split.
                    dt = dbCtrl.GetAllVariant_Typer();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Typer (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        //Hent alle parent VariantTyper
        public static DataTable GetAllVariant_Typer_Parent()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Returns only rows whose VariantType_ID equals '0', or the empty fallback
                    // table.
                    dt = dbCtrl.GetAllVariant_Typer_Parent();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Typer_Parent (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        //Hent alle ikke parent VariantTyper
        public static DataTable GetAllVariant_Typer_NotParent()
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Returns only rows greater than '0'; rows below '0' and NULLs appear in
                    // neither this result nor the previous one.
                    dt = dbCtrl.GetAllVariant_Typer_NotParent();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllVariant_Typer_NotParent (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllAttributesInGroupsJoin(string _AttributeCategoryID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // An empty fallback table and a category with no linked attributes both come
                    // back with zero rows.
                    dt = dbCtrl.GetAllAttributesInGroupsJoin(_AttributeCategoryID);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllAttributesInGroupsJoin (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllProductAttributes(string _s_Product_ID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // The product ID is passed through unchanged, so a null becomes an
                    // empty-string filter in the instance method.
                    dt = dbCtrl.GetAllProductAttributes(_s_Product_ID);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllProductAttributes (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllProductAttributesJoin(string _s_Product_ID)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // Adds s_Attribute_Value; link rows without a matching attribute are missing
                    // from this result.
                    dt = dbCtrl.GetAllProductAttributesJoin(_s_Product_ID);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllProductAttributesJoin (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable GetAllProductAttributesById(string _s_Products_x_Attributes)
        {
            DataTable dt = new DataTable();
            using (DBVareVarianter dbCtrl = new DBVareVarianter())
            {
                try
                {
                    // The argument is a link-row ID, not a product ID, matching the instance
                    // method's filter column.
                    dt = dbCtrl.GetAllProductAttributesById(_s_Products_x_Attributes);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBVareVarianterFunc.cs GetAllProductAttributesById (#DBVareVarianter)", ex, "");
                }
            }
            return dt;
        }
    }
}
