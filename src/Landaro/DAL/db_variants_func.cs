/*
 * Gives static access to variant lookup tables and to the link tables that tie categories, groups,
 * values and variant types together. Bulk reads create one db_variants per call, while fill_by_id
 * writes its own SELECT into the caller's adapter. Writes go through execute on the caller's
 * connection: it adds the company parameter, lets each public method add its own, and then either
 * reads the new id back into the item or counts the affected rows. Every SQL statement built here
 * is limited to or stamped with GlobalVar.ActiveId as Company. Errors are logged and never
 * rethrown, so reads return empty tables and writes return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers around db_variants: each opens one instance in a using block, logs any
    /// exception with a method tag, and returns an empty table on failure.
    /// </summary>
    public class db_variants_func
    {
       // ***********************************************************************
        #region variant_categories
        public static DataTable get_all_variant_categories(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_categories
            DataTable dt = new DataTable();
            // The try sits inside the using block, so the instance is disposed whether or not the
            // query throws.
            using (db_variants db = new db_variants())
            {
                try
                {
                    // The caller's adapter and type are passed through unchanged.
                    dt = db.get_all_variant_categories(da, _type);
                }
                catch (Exception f)
                {
                    // The time argument has '/' and ' ' replaced by '_' and ':' removed, for
                    // example "14:07:09" becomes "140709".
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                                                "db_variants_func.cs get_all_variant_categories (#get_all_variant_categories)", f, "");
                }
            }

            // An empty table here means either no rows or a logged failure.
            return dt;
        } // END get_all_variant_categories()
        #endregion


        // ***********************************************************************
        #region variant_groups
        public static DataTable get_all_variant_groups(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_groups
            DataTable dt = new DataTable();
            // Same pattern as the categories wrapper: a fresh db_variants for this call only,
            // disposed when the block ends, even after an exception.
            using (db_variants db = new db_variants())
            {
                try
                {
                    // The caller's adapter and _type are handed on as given; how _type narrows the
                    // rows is decided inside db_variants.
                    dt = db.get_all_variant_groups(da, _type);
                }
                catch (Exception f)
                {
                    // The tag names this method, so the log entry can be traced to it; the time
                    // text is built the same way in every wrapper here.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_groups (#get_all_variant_groups)", f, "");
                }
            }

            // The caller cannot tell an empty result from a logged failure.
            return dt;
        } // END get_all_variant_groups()
        #endregion


        // ***********************************************************************
        #region variant_types
        public static DataTable get_all_variant_types(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_types
            DataTable dt = new DataTable();
            // No state is kept between calls: each call builds and disposes its own db_variants.
            using (db_variants db = new db_variants())
            {
                try
                {
                    dt = db.get_all_variant_types(da, _type);
                }
                catch (Exception f)
                {
                    // The exception stops here, so the caller gets the empty table created above
                    // instead of an error.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_types (#get_all_variant_types)", f, "");
                }
            }

            // Either the filled table or the empty one from the start.
            return dt;
        } // END get_all_variant_types()
        #endregion


        // ***********************************************************************
        #region variant_values
        public static DataTable get_all_variant_values(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_values
            DataTable dt = new DataTable();
            using (db_variants db = new db_variants())
            {
                try
                {
                    // Returns whatever table db_variants produces for this adapter and type.
                    dt = db.get_all_variant_values(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_values (#get_all_variant_values)", f, "");
                }
            }

            // Empty when nothing matched or when the call failed.
            return dt;
        } // END get_all_variant_values()
        #endregion


        // ***********************************************************************
        #region variant_categorie_group
        public static DataTable get_all_variant_categorie_groups(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_categorie_groups
            DataTable dt = new DataTable();
            using (db_variants db = new db_variants())
            {
                try
                {
                    // Reads the category-to-group links that create_, update_ and
                    // delete_variant_categorie_groups below maintain.
                    dt = db.get_all_variant_categorie_groups(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_categorie_groups (#get_all_variant_categorie_groups)", f, "");
                }
            }

            // Same empty-on-failure result as the other wrappers.
            return dt;
        } // END get_all_variant_categorie_groups()
        #endregion


        // ***********************************************************************
        #region variant_group_values
        public static DataTable get_all_variant_group_values(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_group_values
            DataTable dt = new DataTable();
            using (db_variants db = new db_variants())
            {
                try
                {
                    // Reads the group-to-value links that the variant_group_values methods below
                    // write.
                    dt = db.get_all_variant_group_values(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_group_values (#get_all_variant_group_values)", f, "");
                }
            }

            // Empty when nothing matched or when the call failed.
            return dt;
        } // END get_all_variant_group_values()
        #endregion

        
        // ***********************************************************************
        #region variant_categorie_group_values
        public static DataTable get_all_variant_categorie_group_values(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_categorie_group_values
            DataTable dt = new DataTable();
            using (db_variants db = new db_variants())
            {
                try
                {
                    // Reads the category-group-value links that the variant_categorie_group_values
                    // methods below write.
                    dt = db.get_all_variant_categorie_group_values(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_categorie_group_values (#get_all_variant_categorie_group_values)", f, "");
                }
            }

            // Empty when nothing matched or when the call failed.
            return dt;
        } // END get_all_variant_categorie_group_values()
        #endregion

        // Samme opslag under de navne formularerne bruger (filtreret på varianttype)
        public static DataTable get_all_variant_categories_by_type(SqlDataAdapter da, int _type) { return get_all_variant_categories(da, _type); }
        /// <summary>
        /// Adds only a second name; logging and the empty-table fallback come from the wrapped
        /// method.
        /// </summary>
        public static DataTable get_all_variant_groups_by_type(SqlDataAdapter da, int _type) { return get_all_variant_groups(da, _type); }
        public static DataTable get_all_variant_types_by_type(SqlDataAdapter da, int _type) { return get_all_variant_types(da, _type); }
        /// <summary>
        /// The shorter name maps to get_all_variant_values, not to a method called get_all_values.
        /// </summary>
        public static DataTable get_all_values_by_type(SqlDataAdapter da, int _type) { return get_all_variant_values(da, _type); }
        public static DataTable get_all_variant_categorie_groups_by_type(SqlDataAdapter da, int _type) { return get_all_variant_categorie_groups(da, _type); }
        public static DataTable get_all_variant_categorie_group_values_by_type(SqlDataAdapter da, int _type) { return get_all_variant_categorie_group_values(da, _type); }

        #region Kategori opslag pr. id
        /// <summary>
        /// Runs its own SELECT on the caller's adapter instead of going through db_variants. Table
        /// and column are joined into the SQL text, and the only values passed in are the literals
        /// from the three wrappers below. Company and id go in as parameters.
        /// </summary>
        private static DataTable fill_by_id(SqlDataAdapter da, string table, string column, long id)
        {
            // The result table carries the queried table's name, for example "variant_categories",
            // whether or not the query succeeds.
            DataTable dt = new DataTable(table);
            // If da or its SelectCommand is null, the exception is caught below and the empty
            // named table is returned.
            try
            {
                // The adapter is shared with the caller, so parameters from earlier use are
                // removed first; otherwise stale or repeated names would be sent with this query.
                da.SelectCommand.Parameters.Clear();
                // Resets the command type, because the adapter may have been set up for another
                // kind of command before this call.
                da.SelectCommand.CommandType = CommandType.Text;
                // Example: table "variant_categorie_groups" and column "categorie_id" give SELECT
                // * FROM variant_categorie_groups WHERE Company = @Company AND categorie_id = @id
                // ORDER BY id.
                da.SelectCommand.CommandText = "SELECT * FROM " + table + " WHERE Company = @Company AND " + column + " = @id ORDER BY id";
                // Rows are limited to the company currently active in GlobalVar.
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                // id is a long; the int ids from the public wrappers widen to it with no loss.
                da.SelectCommand.Parameters.AddWithValue("@id", id);
                // DbDataAdapter.Fill opens and closes the connection itself if it is closed, and
                // the rows arrive ordered by id.
                da.Fill(dt);
                // Leaves the shared command without this query's parameters for the next user.
                da.SelectCommand.Parameters.Clear();
            }
            catch (Exception cyEx)
            {
                // The log tag carries the table name, not a method name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_variants_func.cs " + table + " (#db_call)", cyEx, "");
            }
            return dt;
        }

        /// <summary>
        /// Matches the category's own id column, so at most the rows with that id for the active
        /// company come back.
        /// </summary>
        public static DataTable get_one_variant_categories_by_id(SqlDataAdapter da, int _id) { return fill_by_id(da, "variant_categories", "id", _id); }
        /// <summary>
        /// Example: categorie id 5 returns every category-group link of category 5 for the active
        /// company, ordered by link id.
        /// </summary>
        public static DataTable get_all_variant_categorie_groups_by_categorie_id(SqlDataAdapter da, int _categorie_id) { return fill_by_id(da, "variant_categorie_groups", "categorie_id", _categorie_id); }
        /// <summary>
        /// Reads variant_categorie_group_values despite the "categorie_values" name, filtered on
        /// categorie_id.
        /// </summary>
        public static DataTable get_all_variant_categorie_values_by_categorie_id(SqlDataAdapter da, int _categorie_id) { return fill_by_id(da, "variant_categorie_group_values", "categorie_id", _categorie_id); }
        #endregion

        #region Opret / ret / slet koblinger
        // Kører kommandoen på forbindelsen; fejl logges og giver false
        private static bool execute(SqlConnection cn, string sql, string from, Action<SqlCommand> set_parameters, Action<object> set_id)
        {
            try
            {
                // The command is disposed on exit, but cn is neither opened nor closed here. A
                // closed connection makes the execute call throw, which is logged and returns
                // false.
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    // @Company is added for every statement, so set_parameters must not add it
                    // again.
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    // Each public method's lambda adds the remaining parameters, after @Company.
                    set_parameters(cmd);
                    // A set_id callback marks an INSERT with OUTPUT INSERTED.id, whose single
                    // value is read back instead of a row count.
                    if (set_id != null)
                    {
                        // ExecuteScalar returns the first column of the first row, which here is
                        // the new id.
                        object id = cmd.ExecuteScalar();
                        // No row or a NULL id counts as failure, and item.id is left unchanged.
                        if (id == null || id == DBNull.Value) return false;
                        // The callback converts the id to the item's id type and stores it.
                        set_id(id);
                        return true;
                    }
                    // Updates and deletes report success only when at least one row changed; an id
                    // that does not exist for the active company gives 0 and so false.
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception cyEx)
            {
                // Tags the log entry with the name passed in as from by the public method.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_variants_func.cs " + from + " (#db_call)", cyEx, "");
                return false;
            }
        }

        /// <summary>
        /// A parameter whose Value is null is treated as not supplied rather than as SQL NULL, so
        /// nulls become DBNull.Value. A nullable with no value boxes to null: position null becomes
        /// DBNull.Value, while position 3 stays 3.
        /// </summary>
        private static object db_value(object value)
        {
            return value ?? DBNull.Value;
        }

        /// <summary>
        /// Adds the parameters the three link tables share; each statement uses only those its SQL
        /// names. Unused link columns are passed as null and become DBNull.
        /// </summary>
        private static void set_common(SqlCommand cmd, int type, int? categorie_id, int? group_id, long? value_id, int? position, DateTime? c_date, int? c_by, DateTime? m_date, int? m_by)
        {
            // type is not nullable and goes in as is.
            cmd.Parameters.AddWithValue("@type", type);
            cmd.Parameters.AddWithValue("@categorie_id", db_value(categorie_id));
            cmd.Parameters.AddWithValue("@group_id", db_value(group_id));
            cmd.Parameters.AddWithValue("@value_id", db_value(value_id));
            cmd.Parameters.AddWithValue("@position", db_value(position));
            cmd.Parameters.AddWithValue("@c_date", db_value(c_date));
            cmd.Parameters.AddWithValue("@c_by", db_value(c_by));
            cmd.Parameters.AddWithValue("@m_date", db_value(m_date));
            cmd.Parameters.AddWithValue("@m_by", db_value(m_by));
        }

        /// <summary>
        /// Inserts a category-group link. value_id is passed as null, and variant_type_id is added
        /// on top of the common set.
        /// </summary>
        public static bool create_variant_categorie_groups(Utilities.Enities.variants.variant_categorie_groups item, SqlConnection cn)
        {
            // On success the new id is written into item.id as an int, so the caller's object is
            // updated in place.
            return execute(cn, "INSERT INTO variant_categorie_groups (Company, type, categorie_id, group_id, variant_type_id, position, c_date, c_by, m_date, m_by) OUTPUT INSERTED.id VALUES (@Company, @type, @categorie_id, @group_id, @variant_type_id, @position, @c_date, @c_by, @m_date, @m_by)", "create_variant_categorie_groups",
                cmd => { set_common(cmd, item.type, item.categorie_id, item.group_id, null, item.position, item.c_date, item.c_by, item.m_date, item.m_by); cmd.Parameters.AddWithValue("@variant_type_id", db_value(item.variant_type_id)); }, id => item.id = Convert.ToInt32(id));
        }

        /// <summary>
        /// Changes type, the links, position and the modification fields of the row matched by
        /// company and item.id; variant_type_id and the creation fields are not in the SET list.
        /// </summary>
        public static bool update_variant_categorie_groups(Utilities.Enities.variants.variant_categorie_groups item, SqlConnection cn)
        {
            return execute(cn, "UPDATE variant_categorie_groups SET type = @type, categorie_id = @categorie_id, group_id = @group_id, position = @position, m_date = @m_date, m_by = @m_by WHERE Company = @Company AND id = @id", "update_variant_categorie_groups",
                cmd => { set_common(cmd, item.type, item.categorie_id, item.group_id, null, item.position, item.c_date, item.c_by, item.m_date, item.m_by); cmd.Parameters.AddWithValue("@id", item.id); }, null);
        }

        public static bool delete_variant_categorie_groups_by_id(int _id, SqlConnection cn)
        {
            // Returns false when no row with this id exists for the active company.
            return execute(cn, "DELETE FROM variant_categorie_groups WHERE Company = @Company AND id = @id", "delete_variant_categorie_groups_by_id", cmd => cmd.Parameters.AddWithValue("@id", _id), null);
        }

        /// <summary>
        /// Inserts a group-value link; categorie_id is passed as null because this table has no
        /// such column in the statement.
        /// </summary>
        public static bool create_variant_group_values(Utilities.Enities.variants.variant_group_values item, SqlConnection cn)
        {
            // variant_type_id is added beside the common set, and the new id is stored as an int.
            return execute(cn, "INSERT INTO variant_group_values (Company, type, group_id, value_id, variant_type_id, position, c_date, c_by, m_date, m_by) OUTPUT INSERTED.id VALUES (@Company, @type, @group_id, @value_id, @variant_type_id, @position, @c_date, @c_by, @m_date, @m_by)", "create_variant_group_values",
                cmd => { set_common(cmd, item.type, null, item.group_id, item.value_id, item.position, item.c_date, item.c_by, item.m_date, item.m_by); cmd.Parameters.AddWithValue("@variant_type_id", db_value(item.variant_type_id)); }, id => item.id = Convert.ToInt32(id));
        }

        public static bool update_variant_group_values(Utilities.Enities.variants.variant_group_values item, SqlConnection cn)
        {
            // Matches on company and item.id; returns false when no such row is found.
            return execute(cn, "UPDATE variant_group_values SET type = @type, group_id = @group_id, value_id = @value_id, position = @position, m_date = @m_date, m_by = @m_by WHERE Company = @Company AND id = @id", "update_variant_group_values",
                cmd => { set_common(cmd, item.type, null, item.group_id, item.value_id, item.position, item.c_date, item.c_by, item.m_date, item.m_by); cmd.Parameters.AddWithValue("@id", item.id); }, null);
        }

        public static bool delete_variant_group_values_by_id(int _id, SqlConnection cn)
        {
            // Returns false when no row with this id exists for the active company.
            return execute(cn, "DELETE FROM variant_group_values WHERE Company = @Company AND id = @id", "delete_variant_group_values_by_id", cmd => cmd.Parameters.AddWithValue("@id", _id), null);
        }

        /// <summary>
        /// Inserts a category-group-value link using only the common parameters. Unlike the two
        /// inserts above, no variant_type_id is written.
        /// </summary>
        public static bool create_variant_categorie_group_values(Utilities.Enities.variants.variant_categorie_group_values item, SqlConnection cn)
        {
            // The new id is read as a 64-bit value and stored in item.id.
            return execute(cn, "INSERT INTO variant_categorie_group_values (Company, type, categorie_id, group_id, value_id, position, c_date, c_by, m_date, m_by) OUTPUT INSERTED.id VALUES (@Company, @type, @categorie_id, @group_id, @value_id, @position, @c_date, @c_by, @m_date, @m_by)", "create_variant_categorie_group_values",
                cmd => set_common(cmd, item.type, item.categorie_id, item.group_id, item.value_id, item.position, item.c_date, item.c_by, item.m_date, item.m_by), id => item.id = Convert.ToInt64(id));
        }

        /// <summary>
        /// Besides the common fields, this update writes item_no through db_value and passes
        /// default_value as is.
        /// </summary>
        public static bool update_variant_categorie_group_values(Utilities.Enities.variants.variant_categorie_group_values item, SqlConnection cn)
        {
            return execute(cn, "UPDATE variant_categorie_group_values SET type = @type, categorie_id = @categorie_id, group_id = @group_id, value_id = @value_id, position = @position, item_no = @item_no, default_value = @default_value, m_date = @m_date, m_by = @m_by WHERE Company = @Company AND id = @id", "update_variant_categorie_group_values",
                cmd => { set_common(cmd, item.type, item.categorie_id, item.group_id, item.value_id, item.position, item.c_date, item.c_by, item.m_date, item.m_by); cmd.Parameters.AddWithValue("@item_no", db_value(item.item_no)); cmd.Parameters.AddWithValue("@default_value", item.default_value); cmd.Parameters.AddWithValue("@id", item.id); }, null);
        }

        /// <summary>
        /// Takes a long id, matching the 64-bit ids that the insert above stores on these items.
        /// </summary>
        public static bool delete_variant_categorie_group_values_by_id(long _id, SqlConnection cn)
        {
            // Returns false when no row with this id exists for the active company.
            return execute(cn, "DELETE FROM variant_categorie_group_values WHERE Company = @Company AND id = @id", "delete_variant_categorie_group_values_by_id", cmd => cmd.Parameters.AddWithValue("@id", _id), null);
        }
        #endregion
    } // END db_variants_func
}
