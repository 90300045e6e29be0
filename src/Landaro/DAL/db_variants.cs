/*
 * Reads seven variant tables for one company and one type, each into a new DataTable named after
 * its table: categories, groups, types and values, plus three tables keyed by categorie_id,
 * group_id or both. All the methods share one shape: clear the parameters of the caller's adapter,
 * write Company from GlobalVar.ActiveId and the given _type into the SQL text, fill and return.
 * The ORDER BY clauses fix the row order, so rows that share a parent id come out grouped
 * together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields. Instances exist only to be used in a using block, and disposing one releases
    /// nothing.
    /// </summary>
    public class db_variants : IDisposable
    {
        #region variant_CATEGORIES
        // ***********************************************************************
        public DataTable get_all_variant_categories(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_categories");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // _type is appended as a number, and only rows whose type column equals it are
            // returned; categories come back sorted by categorie_name.
            da.SelectCommand.CommandText = "SELECT * FROM variant_categories WHERE Company=" + GlobalVar.ActiveId + 
                                           " AND type=" + _type + " ORDER BY categorie_name";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_categories()
        #endregion


        #region variant_groups
        // ***********************************************************************
        public DataTable get_all_variant_groups(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_groups");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Groups sort by group_name, so the row order is alphabetical rather than by id.
            da.SelectCommand.CommandText = "SELECT * FROM variant_groups WHERE Company=" + GlobalVar.ActiveId + 
                                           " AND type=" + _type + " ORDER BY group_name";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_groups()
        #endregion


        #region variant_types
        // ***********************************************************************
        public DataTable get_all_variant_types(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_types");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Types sort by type_name, the same alphabetical scheme as categories and groups.
            da.SelectCommand.CommandText = "SELECT * FROM variant_types WHERE Company=" + GlobalVar.ActiveId + 
                                           " AND type=" + _type + " ORDER BY type_name";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_types()
        #endregion


        #region variant_values
        // ***********************************************************************
        public DataTable get_all_variant_values(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_values");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Values sort by their position column rather than by name, unlike the three lookups
            // above.
            da.SelectCommand.CommandText = "SELECT * FROM variant_values WHERE Company=" + GlobalVar.ActiveId +
                                           " AND type=" + _type + " ORDER BY position";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_values()
        #endregion


        #region variant_categorie_groups
        // ***********************************************************************
        public DataTable get_all_variant_categorie_groups(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_categorie_groups");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Sorting by categorie_id and then position keeps the rows of each category together
            // and in position order, so a caller can build each category's group list in one pass.
            da.SelectCommand.CommandText = "SELECT * FROM variant_categorie_groups WHERE Company=" + GlobalVar.ActiveId + 
                                           " AND type=" + _type + " ORDER BY categorie_id, position";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_categorie_groups()
        #endregion


        #region variant_group_values
        // ***********************************************************************
        public DataTable get_all_variant_group_values(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_group_values");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Uses the same two-level order, group_id then position; for example, rows (group 2,
            // pos 1), (group 1, pos 3), (group 1, pos 1) come back as 1/1, 1/3, 2/1.
            da.SelectCommand.CommandText = "SELECT * FROM variant_group_values WHERE Company=" + GlobalVar.ActiveId +
                                           " AND type=" + _type + " ORDER BY group_id, position";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_group_values()
        #endregion
        

        #region variant_categorie_group_values
        // ***********************************************************************
        public DataTable get_all_variant_categorie_group_values(SqlDataAdapter da, int _type)
        {
            DataTable dt = new DataTable("variant_categorie_group_values");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Uses a three-level order: categorie_id, then group_id within it, then position, so
            // all rows for one category and group pair are contiguous.
            da.SelectCommand.CommandText = "SELECT * FROM variant_categorie_group_values WHERE Company=" + GlobalVar.ActiveId + 
                                           " AND type=" + _type + " ORDER BY categorie_id, group_id, position";
            da.Fill(dt);

            return dt;
        } // END get_all_variant_categorie_group_values()
        #endregion


        #region dispose
        // dispose database accounting.
        // ***********************************************************************
        public void Dispose()
        {
            // Calls the protected overload with true, which has an empty body, so disposing has no
            // effect beyond ending the using scope.
            Dispose(true);
        }

        // Following the Dispose pattern
        // ***********************************************************************
        protected void Dispose(bool disposing)
        {
        } // END Dispose()
        #endregion


    } // END db_variants
}
