/*
 * Wraps each creditor merge operation of db_creditor_merge in a static method of the same name,
 * with no logic of its own beyond error handling. Each wrapper opens its own db_creditor_merge in
 * a using block, forwards its two account strings in the order it received them, and returns the
 * bool the context gives back. An exception from that call is caught and passed to
 * Log_files.Error_log_email with a timestamp and a tag naming this file and method. After such an
 * exception the update wrappers still return true, while del_creditor returns false. No state is
 * shared between calls, so each step can be called on its own and the caller decides the order.
 */
using System;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields and only static wrappers, so nothing is kept between calls and the methods are
    /// called on the class.
    /// </summary>
    public class db_creditor_merge_func
    {
        /// <summary>
        /// Does nothing; none of the wrappers need an instance.
        /// </summary>
        public db_creditor_merge_func()
        {
        }

        #region UPDATE CREDITOR

        /// <summary>
        /// Passes main_creditor and sub_creditor unchanged to db_creditor_merge.upd_cre_Addresses
        /// and returns its result; what is done with the two accounts is decided by that method,
        /// not here.
        /// </summary>
        public static bool upd_cre_Addresses(string main_creditor, string sub_creditor)
        {
            // Starts at true. The try either replaces it with the context's result or, if the call
            // throws, leaves it at true, so after a caught exception this method still returns
            // true.
            bool ret_value = true;

            // The using block disposes the context when the method leaves, including after the
            // catch has logged. The constructor runs outside the try, so an exception from it is
            // not logged here and reaches the caller.
            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    // The context's answer is returned as it is, so a false from the context is
                    // the only way this wrapper returns false. Null or empty names are not checked
                    // and go to the context as they are.
                    ret_value = ctx.upd_cre_Addresses(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    // The second argument is the current local time as text in the current
                    // culture's format. Slashes and spaces become "_" and colons are dropped, so a
                    // time part "10:05:07" becomes "100507". The caught exception itself is the
                    // fourth argument.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_Addresses (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Same pattern as upd_cre_Addresses, forwarding to upd_cre_DocHistory. Its log tag names
        /// upd_cre_DocHistory, which lets the log show which step threw.
        /// </summary>
        public static bool upd_cre_DocHistory(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_DocHistory(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_DocHistory (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_Documents with its own fresh context, so a failure here does not
        /// affect any earlier or later step.
        /// </summary>
        public static bool upd_cre_Documents(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_Documents(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_Documents (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// The parameters are named creditor_new and creditor_old instead of main/sub, but they sit
        /// in the same positions. The first argument therefore lines up with main_creditor in the
        /// other wrappers.
        /// </summary>
        public static bool upd_cre_InvenTransactions(string creditor_new, string creditor_old)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_InvenTransactions(creditor_new, creditor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_InvenTransactions (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_KasseKladde. A true result does not show that no exception occurred;
        /// only the log records that.
        /// </summary>
        public static bool upd_cre_KasseKladde(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_KasseKladde(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_KasseKladde (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_KasseKladdeBogf. This call is independent of upd_cre_KasseKladde, so
        /// a caller wanting both must call each.
        /// </summary>
        public static bool upd_cre_KasseKladdeBogf(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_KasseKladdeBogf(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_KasseKladdeBogf (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_Krepost and returns its bool, or true if the call threw.
        /// </summary>
        public static bool upd_cre_Krepost(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_Krepost(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_Krepost (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Uses the creditor_new/creditor_old naming, forwarded in order to upd_cre_PurchTable.
        /// </summary>
        public static bool upd_cre_PurchTable(string creditor_new, string creditor_old)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_PurchTable(creditor_new, creditor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_PurchTable (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// A separate call from upd_cre_PurchTable: running one does not run the other, and each
        /// gets its own context.
        /// </summary>
        public static bool upd_cre_PurchTable_TMP(string creditor_new, string creditor_old)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_PurchTable_TMP(creditor_new, creditor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_PurchTable_TMP (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_TextArchiv; the timestamp and tag are built the same way as in every
        /// other wrapper.
        /// </summary>
        public static bool upd_cre_TextArchiv(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_TextArchiv(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_TextArchiv (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_Udligninger with the arguments in the order received.
        /// </summary>
        public static bool upd_cre_Udligninger(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_Udligninger(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_Udligninger (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_UdlignKladde. This call is independent of upd_cre_Udligninger.
        /// </summary>
        public static bool upd_cre_UdlignKladde(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_UdlignKladde(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_UdlignKladde (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_Vare. Like the other wrappers, it only returns false when the
        /// context itself returns false.
        /// </summary>
        public static bool upd_cre_Vare(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_Vare(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_Vare (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_cre_Kreditor with both accounts; this is the last update wrapper before
        /// the delete.
        /// </summary>
        public static bool upd_cre_Kreditor(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.upd_cre_Kreditor(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs upd_cre_Kreditor (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Deletes sub_creditor. It takes only the account to remove, so it cannot confuse the kept
        /// and old accounts. A thrown exception is logged and returns false, as a failed delete
        /// does.
        /// </summary>
        public static bool del_creditor(string sub_creditor)
        {
            // Only a false from ctx.del_creditor or a caught exception makes this method return
            // false.
            bool ret_value = true;

            using (db_creditor_merge ctx = new db_creditor_merge())
            {
                try
                {
                    ret_value = ctx.del_creditor(sub_creditor);
                }
                catch (Exception e)
                {
                    // Overwrites the starting true, which the upd_cre_ wrappers leave in place on
                    // an exception.
                    ret_value = false;
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_merge_func.cs del_creditor (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        #endregion UPDATE CREDITOR
    }
}
