/*
 * Wraps each db_text_archiv method in a using block and a try/catch, so callers get a result
 * instead of an exception. On failure the exception goes to Log_files.Error_log_email together
 * with a label for the operation and a timestamp. The timestamp is DateTime.Now.ToString() with
 * slashes and spaces turned into underscores and colons removed. Read wrappers then return an
 * empty, unnamed DataTable and write wrappers return false. The adapter and connection are passed
 * straight through, so managing their state remains the caller's job.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_text_archiv_func
    {
        #region TextArchiv

        #region get

        #region GetAllTextArchiv
        /// <summary>
        /// On success the returned table is the one named TextArchiv; on failure it is the unnamed
        /// new DataTable() created at the start, so callers should check Rows.Count rather than the
        /// table name.
        /// </summary>
        public static DataTable GetAllTextArchiv(SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                // The catch covers errors raised inside the inner call, such as a null adapter or
                // a failed Fill; DateTime.Now.ToString() follows the current culture, so the
                // timestamp format can differ between machines.
                try
                {
                    dtb = DB_text_archiv.GetAllTextArchiv(da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs GetAllTextArchiv (#db_call)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #region GetTextArchiv_selected_list
        public static DataTable GetTextArchiv_selected_list(string modul, string form, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    dtb = DB_text_archiv.GetTextArchiv_selected_list(modul, form, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs GetTextArchiv_selected_list (#db_call)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #region GetTextArchiv_selected_list_form
        public static DataTable GetTextArchiv_selected_list_form(string modul, string form, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    dtb = DB_text_archiv.GetTextArchiv_selected_list_form(modul, form, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs GetTextArchiv_selected_list_form (#GetTextArchiv_selected_list_form)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #region GetTextArchiv_by_modul_form_relation
        /// <summary>
        /// This catch also takes the ArgumentException that build_order_by throws for a malformed
        /// order_by, so a bad sort expression gives an empty table and a log entry instead of an
        /// unhandled exception.
        /// </summary>
        public static DataTable GetTextArchiv_by_modul_form_relation(string modul, string form, string relation, string order_by, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    dtb = DB_text_archiv.GetTextArchiv_by_modul_form_relation(modul, form, relation, order_by, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs GetTextArchiv_by_modul_form_relation (#db_call)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #region add_to_TextArchiv
        /// <summary>
        /// Insert to TextArchiv
        /// </summary>
        /// <param name="modul"></param>
        /// <param name="form"></param>
        /// <param name="text"></param>
        /// <param name="shortcut"></param>
        /// <param name="relation"></param>
        /// <param name="category"></param>
        /// <param name="longtext"></param>
        /// <param name="m_date"></param>
        /// <param name="m_by"></param>
        /// <param name="mobil_id"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        /// <returns>true | false</returns>
        public static bool add_to_TextArchiv(string modul
            , string form
            , string text
            , string shortcut
            , string relation
            , int category
            , string longtext
            , DateTime m_date
            , int m_by
            , string mobil_id
            , SqlDataAdapter da
            , SqlConnection cn)
        {
            // db_text_archiv.add_to_TextArchiv already turns a failed ExecuteNonQuery into false,
            // so this catch only sees errors raised while the command is built, for example a
            // NullReferenceException when da or cn is null.
            bool success = false;

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    success = DB_text_archiv.add_to_TextArchiv(modul, form, text, shortcut, relation, category, longtext, m_date, m_by, mobil_id, da, cn);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs add_to_TextArchiv (#db_call)", exc, ""); }
            }

            return success;
        }

        #endregion

        #region get_TextArchiv_on_mobil_id
        /// <summary>
        /// The mobil_id lookup is wrapped like the other reads, and any failure leaves the unnamed
        /// empty table as the result.
        /// </summary>
        public static DataTable get_TextArchiv_on_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    dtb = DB_text_archiv.get_TextArchiv_on_mobil_id(mobil_id, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs get_TextArchiv_on_mobil_id (#db_call)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #endregion

        #region upd

        #region upd_text_archiv_mobil_id
        /// <summary>
        /// As with the insert, the inner method already returns false when execution fails; this
        /// catch handles exceptions thrown before execution, such as a null cn.
        /// </summary>
        public static bool upd_text_archiv_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool success = false;

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    success = DB_text_archiv.upd_text_archiv_mobil_id(id, mobil_id, da, cn);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs upd_debitor_mobil_id (#db_call)", exc, ""); }
            }

            return success;
        }
        #endregion
        #endregion

        #region Get_all_fixed_texts
        public static DataTable Get_all_fixed_texts(SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    dtb = DB_text_archiv.Get_all_fixed_texts(da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs Get_all_fixed_texts (#Get_all_fixed_texts)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #region Get_form_fixed_texts
        /// <summary>
        /// form_id is passed as an int, so the inner LIKE pattern always contains a number; on
        /// failure the unnamed empty table is returned.
        /// </summary>
        public static DataTable Get_form_fixed_texts(int form_id, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                try
                {
                    dtb = DB_text_archiv.Get_form_fixed_texts(form_id, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs Get_form_fixed_texts (#Get_form_fixed_texts)", exc, ""); }
            }

            return dtb;
        }
        #endregion

        #region del_text_archiv
        /// <summary>
        /// SQL starts empty and is filled by the inner call through ref, so an exception thrown
        /// after the statement is built is logged with its text, while one thrown earlier logs only
        /// "SQL: ".
        /// </summary>
        public static bool del_text_archiv(string modul, string form, string relation, SqlDataAdapter da, SqlConnection cn)
        {
            bool success = false;

            using (db_text_archiv DB_text_archiv = new db_text_archiv())
            {
                string SQL = "";

                try
                {
                    success = DB_text_archiv.del_text_archiv(modul, form, relation, da, cn, ref SQL);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_text_archiv_func.cs Get_form_fixed_texts (#Get_form_fixed_texts)", exc, "SQL: " + SQL); }
            }

            return success;
        }
        #endregion
        #endregion
    }
}
