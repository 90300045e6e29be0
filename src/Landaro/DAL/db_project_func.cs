/*
 * Static wrappers around db_project: each method creates an instance in a using block, forwards
 * its argument and the caller's adapter, and on any exception logs it through
 * Log_files.Error_log_email and returns a fallback instead of throwing. The fallbacks are an empty
 * DataTable for the two table queries and false for the existence check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.DAL
{
    public class db_project_func
    {
        // ***********************************************************************
        public static DataTable get_proj_invoice_by_HvdId(int _projHvd_id, SqlDataAdapter da)
        {
            // henter prosjekter på fakturanivå
            //  Hvd_id for prosjektposen pr. faktura bilagsnr
            
            DataTable dt = new DataTable();
            // The table stays empty, with no columns, if the query throws, so callers see zero
            // rows rather than an exception.
            using (db_project db = new db_project())
            {
                try
                {
                    dt = db.get_proj_invoice_by_HvdId(_projHvd_id, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                                                "db_project_func.cs get_proj_invoice_by_HvdId (#DBCall)", f, "");
                }
            }
            return dt;
        } // END get_proj_invoice_by_HvdId()


        // ***********************************************************************
        public static DataTable get_proj_Hvd_by_annex_no(int annex_no, SqlDataAdapter da)
        {
            // Finne det prosjektet (posten som tilhører dette prosjektet)
            
            DataTable dt = new DataTable();
            using (db_project db = new db_project())
            {
                try
                {
                    // The annex number is passed on unchanged, and db_project matches it against
                    // BilagsNr.
                    dt = db.get_proj_Hvd_by_annex_no(annex_no, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "db_project_func.cs get_proj_Hvd_by_annex_no (#DBCall)", f, "");
                }
            }
            return dt;
        } // END get_proj_Hvd_by_annex_no()



        // ***********************************************************************
        public static bool get_proj_Tmp_exist(int Hvd_id, SqlDataAdapter da)
        {
            // Se om prosjekt(Hvd_id) finnes i ProjHVD_TMP

            bool exist = false;
            using (db_project db = new db_project())
            {
                try
                {
                    // The argument is named Hvd_id here, but db_project compares it with the id
                    // column of ProjHVD_TMP.
                    exist = db.get_proj_Tmp_exist(Hvd_id, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                                                "db_project_func.cs get_proj_Tmp_exist (#DBCall)", f, "");
                }
            }
            // False is returned both when no row exists and when the query fails, so a false
            // result does not prove that the row is absent.
            return exist;
        } // END get_proj_Tmp_exist()


    } // END db_project_func
}
