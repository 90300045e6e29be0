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
            using (db_variants db = new db_variants())
            {
                try
                {
                    dt = db.get_all_variant_groups(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_groups (#get_all_variant_groups)", f, "");
                }
            }

            return dt;
        } // END get_all_variant_groups()
        #endregion


        // ***********************************************************************
        #region variant_types
        public static DataTable get_all_variant_types(SqlDataAdapter da, int _type)
        {
            // Hente alle variant_types
            DataTable dt = new DataTable();
            using (db_variants db = new db_variants())
            {
                try
                {
                    dt = db.get_all_variant_types(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_types (#get_all_variant_types)", f, "");
                }
            }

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
                    dt = db.get_all_variant_values(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_values (#get_all_variant_values)", f, "");
                }
            }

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
                    dt = db.get_all_variant_categorie_groups(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_categorie_groups (#get_all_variant_categorie_groups)", f, "");
                }
            }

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
                    dt = db.get_all_variant_group_values(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_group_values (#get_all_variant_group_values)", f, "");
                }
            }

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
                    dt = db.get_all_variant_categorie_group_values(da, _type);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_variants_func.cs get_all_variant_categorie_group_values (#get_all_variant_categorie_group_values)", f, "");
                }
            }

            return dt;
        } // END get_all_variant_categorie_group_values()
        #endregion


    } // END db_variants_func
}
