/*
 * Static wrappers that read and change sales document data through db_salgsbilag, covering draft
 * (_tmp) heads and lines, heads and lines without that suffix, history searches, flag updates and
 * deletions. Most methods create their own db_salgsbilag in a using block, forward their arguments
 * unchanged and dispose the object before the caller gets the result. The caller's SqlDataAdapter,
 * and in the update methods also a SqlConnection, is passed through and never disposed here.
 * Exceptions from the inner call are caught, except in GetNextLinieNr and get_highest_bilagsnr,
 * which log and rethrow. On a caught exception a table getter returns an empty DataTable, and a
 * bool method returns false, or true in the two debitor_has checks. The db_salgsbilag constructor
 * runs outside every try, so an exception it throws reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows;


using Landaro.Utilities;
using Landaro.MainAccess;

namespace Landaro.DAL
{
    public partial class db_salgsbilag_func
    {

        #region FAKHVD_TMP
        /// <summary>
        /// Returns whatever table db_salgsbilag.get_empty_fakhvd_tmp builds with the caller's
        /// adapter. Whether that table carries columns is decided there, not here.
        /// </summary>
        public static DataTable get_empty_fakhvd_tmp(SqlDataAdapter da)
        {
            // A fresh db_salgsbilag is made for each call and disposed when the using block ends,
            // after dt has been taken as the return value.
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                // Creating the table before the try means a non-null DataTable always comes back.
                // After a failure it has no columns and no rows, so code that reads columns by
                // name must allow for that case.
                DataTable dt = new DataTable();
                try
                {
                    // If this call throws, dt keeps the empty table from above, so the caller
                    // cannot tell a failed query from a result without rows.
                    dt = objSave.get_empty_fakhvd_tmp(da);
                }
                catch (Exception ex)
                {
                    // Only the message is read. The exception is neither logged nor rethrown, so
                    // the failure stops in this method.
                    string message = ex.Message;
                }
                return dt;
            }
        }



        /// <summary>
        /// Line-level counterpart of get_empty_fakhvd_tmp, with the same fallback of an empty table
        /// without columns when the inner call throws.
        /// </summary>
        public static DataTable get_empty_faklin_tmp(SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_empty_faklin_tmp(da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
 

        /// <summary>
        /// The open sales documents of one document type, or all of them when bilagstype is null.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp(int? bilagstype, SqlDataAdapter da)
        {
            // Example: bilagstype = 5 calls _get_all_fakhvd_tmp_by_type(5, da), while a null
            // bilagstype calls the overload that takes only the adapter and passes no type at all.
            return bilagstype.HasValue ? _get_all_fakhvd_tmp_by_type(bilagstype.Value, da) : get_all_fakhvd_tmp(da);
        }

        /// <summary>
        /// The overload chosen for a null bilagstype. It hands db_salgsbilag nothing but the
        /// adapter.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp(SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp(da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
        /// <summary>
        /// Despite the leading underscore it is public, so it can be called directly with a plain
        /// int, bypassing the null check in the nullable overload.
        /// </summary>
        public static DataTable _get_all_fakhvd_tmp_by_type(int bilagstype, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_type(bilagstype, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// The result is a table rather than a single row. After a failure the caller gets an empty
        /// table without columns instead of an exception.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_id(int FakHvd_tmp_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// _debitor_no is passed exactly as given. Trimming, case and a null value are all left to
        /// db_salgsbilag.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_debitor_no(string _debitor_no, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_debitor_no(_debitor_no, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
        /// <summary>
        /// First of four overloads with this name. Each later one adds one more int filter
        /// (contact, then activity, then bilagsnr), and every overload forwards its arguments in
        /// the same order to the db_salgsbilag overload of the same shape.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, OrdreStatus_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
        /// <summary>
        /// Adds _contact_id after OrdreStatus_id. Because these arguments are all ints, swapping
        /// two of them would still compile, so the order must match the inner overload.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, int _contact_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, OrdreStatus_id, _contact_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// Adds _activity_id after _contact_id. Exceptions are swallowed here as in the shorter
        /// overloads, with no logging.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, int _contact_id, int _activity_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, OrdreStatus_id, _contact_id, _activity_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// Widest overload. _bilagsnr is the last filter before the adapter, and all five values
        /// reach db_salgsbilag unchanged.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, int _contact_id, int _activity_id, int _bilagsnr, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, OrdreStatus_id, _contact_id, _activity_id, _bilagsnr, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }




        /// <summary>
        /// Unlike the other draft-head getters, this one logs the exception before returning the
        /// empty table.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_type_no(int bilagstype, int bilagsnr, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_tmp_by_type_no(bilagstype, bilagsnr, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    // The second argument is DateTime.Now in the current culture's format, with
                    // slashes and spaces turned into underscores and colons removed, so a time
                    // part such as 14:07:09 becomes 140709. The third argument names the file and
                    // method so a log entry can be traced to this call.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs get_all_fakhvd_tmp_by_type_no (#get_all_fakhvd_tmp_by_type_no)", ex, "");
                }
                return dt;
            }
        }
        /// <summary>
        /// Draft heads linked to one work order number. A failure gives the empty table, without
        /// logging.
        /// </summary>
        public static DataTable get_all_fakhvd_tmp_by_workorder_no(int workorder_no, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {

                    dt = objSave.get_all_fakhvd_tmp_by_workorder_no(workorder_no, da);


                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }


        /// <summary>
        /// line_type, annex_type, id and group_description are forwarded untouched, and how they
        /// shape the overview is decided in db_salgsbilag. get_FAKHVD_overview_list is the same
        /// call for heads without the _tmp suffix.
        /// </summary>
        public static DataTable get_FAKHVD_TMP_overview_list(int line_type, int annex_type, int id, bool group_description, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_FAKHVD_TMP_overview_list(line_type, annex_type, id, group_description, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// The departments list is handed on as the same reference. This method neither copies it
        /// nor checks it for null or emptiness.
        /// </summary>
        public static DataTable get_fakhvd_tmp_on_departments(List<int> departments, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_fakhvd_tmp_on_departments(departments, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        #endregion FAKHVD_TMp


        #region FAKLIN_TMP

        /// <summary>
        /// All draft lines. A failure gives the empty table, without logging.
        /// </summary>
        public static DataTable get_all_faklin_tmp(SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_faklin_tmp(da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
        /// <summary>
        /// Forwards its int argument unchanged to db_salgsbilag.get_all_faklin_tmp_by_FakHvd_id.
        /// The selection rule is applied there.
        /// </summary>
        public static DataTable get_all_faklin_tmp_by_FakHvd_id(int bilagstype, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_faklin_tmp_by_FakHvd_id(bilagstype, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }



        /// <summary>
        /// A single draft line looked up by _id, still returned as a table, so callers read the
        /// first row themselves.
        /// </summary>
        public static DataTable get_faklin_tmp_by_id(int _id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_faklin_tmp_by_id(_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }




        /// <summary>
        /// Line-level counterpart of _get_all_fakhvd_tmp_by_type. It is public despite the
        /// underscore and forwards to get_all_faklin_tmp_by_type.
        /// </summary>
        public static DataTable _get_all_faklin_tmp_by_type(int bilagstype, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_faklin_tmp_by_type(bilagstype, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
        #endregion FAKLIN_TMP

        #region FAKHVD

        /// <summary>
        /// Heads without the _tmp suffix come from separate db_salgsbilag methods from the draft
        /// heads above, with the same empty-table fallback.
        /// </summary>
        public static DataTable get_all_fakhvd(SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd(da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
 
        /// <summary>
        /// Looks up by FakHvd_id. The exception is dropped without logging, like most getters in
        /// this region.
        /// </summary>
        public static DataTable get_all_fakhvd_by_id(int FakHvd_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_by_id(FakHvd_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }
        
        /// <summary>
        /// transAktId is an Int64, wider than the int ids used elsewhere here, and is passed on
        /// without narrowing.
        /// </summary>
        public static DataTable get_all_fakhvd_by_transakt(Int64 transAktId, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_by_transakt(transAktId, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }


        /// <summary>
        /// Annex_type, Annex_no and debitor are forwarded in that order. A failure gives the empty
        /// table, without logging.
        /// </summary>
        public static DataTable get_all_fakhvd_by_type_no_deb(int Annex_type, int Annex_no, string debitor, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {

                        dt = objSave.get_all_fakhvd_by_type_no_deb(Annex_type ,Annex_no, debitor, da);


                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// The same lookup as get_all_fakhvd_by_type_no_deb without the debitor argument.
        /// </summary>
        public static DataTable get_all_fakhvd_by_no(int Annex_type, int Annex_no, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    
                        dt = objSave.get_all_fakhvd_by_no(Annex_type, Annex_no, da);
                        
                    
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }



        /// <summary>
        /// Overview for heads without the _tmp suffix, taking the same four arguments as
        /// get_FAKHVD_TMP_overview_list.
        /// </summary>
        public static DataTable get_FAKHVD_overview_list(int line_type, int annex_type, int id, bool group_description, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_FAKHVD_overview_list(line_type, annex_type, id, group_description, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }




        /// <summary>
        /// Debitor_no takes the place of the int id in get_FAKHVD_overview_list. The other three
        /// arguments keep their positions.
        /// </summary>
        public static DataTable get_FAKHVD_overview_list_on_debitor(int line_type, int annex_type, string Debitor_no, bool group_description, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_FAKHVD_overview_list_on_debitor(line_type, annex_type, Debitor_no, group_description, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }



        /// <summary>
        /// Looks up by debtor number. The string is forwarded as given, and a failure gives the
        /// empty table.
        /// </summary>
        public static DataTable get_all_fakhvd_by_debitor_no(string _debitor_no,  SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_fakhvd_by_debitor_no(_debitor_no, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }


       

        /// <summary>
        /// Same list handling as get_fakhvd_tmp_on_departments: the caller's list goes through
        /// uncopied and unchecked.
        /// </summary>
        public static DataTable get_fakhvd_on_departments(List<int> departments, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_fakhvd_on_departments(departments, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }






        #endregion FAKHVD

        /// <summary>
        /// date is passed with its time part and Kind as given. Any cut-off to whole days is up to
        /// db_salgsbilag.
        /// </summary>
        public static DataTable get_faklin_ongoing_from_date(DateTime date, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_faklin_ongoing_from_date(date, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// StartDate and EndDate are forwarded without any check on their order, and product_groups
        /// is passed by reference.
        /// </summary>
        public static DataTable get_faklin_item_sold_stat(DateTime StartDate, DateTime EndDate, List<int> product_groups, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_faklin_item_sold_stat(StartDate, EndDate, product_groups, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }


        /// <summary>
        /// The update wrappers take both the adapter and a SqlConnection and pass them on as given.
        /// function_res starts false, so a logged exception and an update that db_salgsbilag
        /// reports as failed both return false.
        /// </summary>
        public static bool Upd_FakHvd_ReportFile(int ReportFile_Id, int FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.Upd_FakHvd_ReportFile(ReportFile_Id, FakHvd_id, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs Upd_FakHvd_ReportFile() (#db_call)", ex, "");
                }
            }
            return function_res;
        }

        /// <summary>
        /// _IsPrinted is an int, not a bool, and reaches the inner call unchanged together with the
        /// head id.
        /// </summary>
        public static bool Upd_FakHvd_IsPrinted(int _IsPrinted, int FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.Upd_FakHvd_IsPrinted(_IsPrinted, FakHvd_id, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs Upd_FakHvd_IsPrinted() (#db_call)", ex, "");
                }
            }
            return function_res;
        }
        /// <summary>
        /// Same pattern for the PDF-via-email flag: the int value and the head id are forwarded,
        /// and an exception is logged and gives false.
        /// </summary>
        public static bool Upd_FakHvd_PDFviaEmail(int _PDFviaEmail, int FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.Upd_FakHvd_PDFviaEmail(_PDFviaEmail, FakHvd_id, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs Upd_FakHvd_PDFviaEmail() (#db_call)", ex, "");
                }
            }
            return function_res;
        }

        /// <summary>
        /// A query that throws is logged and gives true, so false means no draft documents for
        /// the debtor.
        /// </summary>
        public static bool debitor_has_fakhvd_tmp(string _debitor_no, SqlDataAdapter da)
        {
            // Starts false. It is then replaced either by the inner result or, on an exception, by
            // true.
            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.debitor_has_fakhvd_tmp(_debitor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs debitor_has_fakhvd_tmp (#debitor_has_fakhvd_tmp)", ex, "");
                    // Reporting true on failure means a caller that goes ahead only on false will
                    // not go ahead when the check itself could not run.
                    function_res = true;
                }
            }
            return function_res;
        }

        /// <summary>
        /// Same meaning of false as debitor_has_fakhvd_tmp, applied to posted documents.
        /// </summary>
        public static bool debitor_has_fakhvd(string _debitor_no, SqlDataAdapter da)
        {
            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.debitor_has_fakhvd(_debitor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs debitor_has_fakhvd (#debitor_has_fakhvd)", ex, "");
                    // A failed check reports true here too, so the result errs toward the debtor
                    // having documents.
                    function_res = true;
                }
            }
            return function_res;
        }


        #region SALGSBILAG

        #region HEAD

       
        /// <summary>
        /// All lines without the _tmp suffix. A failure gives the empty table, without logging.
        /// </summary>
        public static DataTable get_all_faklin(SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_faklin(da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// Unlike most getters in this file, this one logs the exception before returning the empty
        /// table.
        /// </summary>
        public static DataTable get_all_faklin_by_FakHvd_id(int FakHvd_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs get_all_faklin_by_FakHvd_id (#get_all_faklin_by_FakHvd_id)", ex, "");
                }
                return dt;
            }
        }
        /// <summary>
        /// Like get_all_faklin_by_FakHvd_id, this DataTable getter both logs the exception and
        /// returns the empty table. Most others drop the exception silently.
        /// </summary>
        public static DataTable get_all_faklin_to_copy_by_FakHvd_id(int FakHvd_id, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.get_all_faklin_to_copy_by_FakHvd_id(FakHvd_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs get_all_faklin_to_copy_by_FakHvd_id (#get_all_faklin_to_copy_by_FakHvd_id)", ex, "");
                }
                return dt;
            }
        }

        /// <summary>
        /// The eight values are forwarded in this order: quantity, price, total, VAT, annex_type,
        /// FakHvd_tmp_id, line_no, id. total and VAT are not derived from quantity and price here,
        /// so the caller supplies all four.
        /// </summary>
        public static bool upd_FAKLIN_amounts(decimal quantity, decimal price, decimal total, decimal VAT, int annex_type, int FakHvd_tmp_id, int line_no, int id, SqlDataAdapter da, SqlConnection cn)
        {
            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.upd_FAKLIN_amounts(quantity, price, total, VAT, annex_type, FakHvd_tmp_id, line_no, id, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs Upd_FakLin_amounts (#Upd_FakLin_amounts)", ex, "");
                }
            }
            return function_res;
        }

        #endregion HEAD

        public static bool Update_FakHVD_amounts(decimal Subtotal, decimal Momspligtigt, decimal Moms, decimal Ialt, int bilagstype, int bilagsnr)
        {
            return false;
        }

        public static bool Update_FakLin_amounts(decimal Antal, decimal Pris, decimal Ialt, decimal Moms, int bilagstype, int FakHvd_tmp_id, int linienr, int id)
        {
            return false;
        }

        #region linier


        
        /// <summary>
        /// The return sits inside both try and using, so the db_salgsbilag object is disposed
        /// before the value reaches the caller. An exception is logged and turned into false.
        /// </summary>
        public static bool Delete_debpost_finansposter(string _posttype, int _doc_type, int bilagsnr, string kontonr)
        {
            // Unlike most wrappers here, this one takes no adapter, so db_salgsbilag runs the
            // delete without one from the caller.
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    return objSave.Delete_debpost_finansposter(_posttype, _doc_type, bilagsnr, kontonr);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs Delete_debpost_finansposter (#Delete_debpost_finansposter)", ex, "");
                    return false;
                }
            }
        }


        /// <summary>
        /// Same shape as Delete_debpost_finansposter. False means either nothing was deleted or the
        /// call threw, and only the second case is logged.
        /// </summary>
        public static bool Delete_Temp_SalesOrder(int id)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    // id is forwarded as given. Nothing here checks that the draft order exists
                    // before the delete.
                    return objSave.Delete_Temp_SalesOrder(id);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs Delete_Temp_SalesOrder (#Delete_Temp_SalesOrder)", ex, "");
                    return false;
                }
            }
        }
        #endregion linier
        #region Functions
     


        /// <summary>
        /// Exceptions give false and are logged.
        /// </summary>
        public static bool SletSamleVareLinjer(int FakHvd_id, string samlevarenr, SqlDataAdapter da)
        {

            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    // FakHvd_id and samlevarenr are forwarded. Which lines count as belonging to
                    // samlevarenr is decided by db_salgsbilag.
                    function_res = objSave.SletSamleVareLinjer(FakHvd_id, samlevarenr, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs SletSamleVareLinjer (#SletSamleVareLinjer)", ex, "");
                }
            }
            return function_res;
        }
        /// <summary>
        /// 0 is the starting value. When the inner call throws, the exception is logged and
        /// rethrown, so no line number is returned after a failure.
        /// </summary>
        public static int GetNextLinieNr(int FakHvd_id)
        {
            // The db_conn exists only to supply its da. It is disposed as soon as the line number
            // comes back, so that adapter is used only within this call.
            using (db_conn dbc = new db_conn())
            {
                return GetNextLinieNr(FakHvd_id, dbc.da);
            }
        }

        public static int GetNextLinieNr(int FakHvd_id, SqlDataAdapter da)
        {
            int function_res = 0;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.GetNextLinieNr(FakHvd_id, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs GetNextLinieNr (#GetNextLinieNr)", ex, "");
                    // throw without an argument keeps the original stack trace, so after logging
                    // the caller sees the db_salgsbilag failure itself.
                    throw;
                }
            }
            return function_res;
        }


        /// <summary>
        /// A standing invoice is kept as the template of the next ones, so its draft is not
        /// deleted; any other draft is.
        /// </summary>
        public static bool SletTempBilag(int FakHvd_tmp_id, bool standing_invoice, SqlDataAdapter da)
        {
            // true is returned without any database call. It is the same value a successful delete
            // gives, so the caller goes on as if the draft were gone.
            if (standing_invoice)
                return true;
            return SletTempBilag(FakHvd_tmp_id, da);
        }

        /// <summary>
        /// Has no standing-invoice check, so calling it directly deletes the draft whatever kind of
        /// document it belongs to. Exceptions are logged and give false.
        /// </summary>
        public static bool SletTempBilag(int FakHvd_tmp_id, SqlDataAdapter da)
        {

            bool function_res = false;
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                try
                {
                    function_res = objSave.SletTempBilag(FakHvd_tmp_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs SletTempBilag() (#db_call)", ex, "");
                }
            }
            return function_res;
        }
        

        /// <summary>
        /// Returns 0 for a document type with no documents yet. When the inner call throws, the
        /// exception is logged and rethrown.
        /// </summary>
        public static int get_highest_bilagsnr(int bilagstype, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                int nr = 0;
                try
                {
                    // Example: if db_salgsbilag reports 41 for the type, 41 is returned as is. Any
                    // increment to get the next number is left to the caller.
                    nr =  objSave.get_highest_bilagsnr(bilagstype, da);


                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs get_highest_bilagsnr (#get_highest_bilagsnr)", ex, "");
                    throw;
                }
                return nr;
            }
        }

        #endregion Functions

        #region Salgsbilag history

        /// <summary>
        /// _searchText and _fromTable are handed on as plain strings. Which table is read and how
        /// the text is matched are decided in db_salgsbilag.
        /// </summary>
        public static DataTable GetAllFakturaFAQ(string _searchText, string _fromTable, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.GetAllFakturaFAQ(_searchText, _fromTable,da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// Adds _fromTableJoin to the arguments of GetAllFakturaFAQ for the line-level search. A
        /// failure gives the empty table, without logging.
        /// </summary>
        public static DataTable GetAllFakturaLinesFAQ(string _searchText, string _fromTable, string _fromTableJoin, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.GetAllFakturaLinesFAQ(_searchText, _fromTable, _fromTableJoin, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        /// <summary>
        /// Sales variant of the document history search, taking the same two strings as
        /// GetAllFakturaFAQ and with the same empty-table fallback.
        /// </summary>
        public static DataTable GetAllDocHistoryFAQ_sales(string _searchText, string _fromTable, SqlDataAdapter da)
        {
            using (db_salgsbilag objSave = new db_salgsbilag())
            {
                DataTable dt = new DataTable();
                try
                {
                    dt = objSave.GetAllDocHistoryFAQ_sales(_searchText, _fromTable, da);
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
                return dt;
            }
        }

        #endregion Salgsbilag history

        #endregion SALGSBILAG
    }
}
