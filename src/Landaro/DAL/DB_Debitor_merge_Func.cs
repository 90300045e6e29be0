/*
 * Wraps each debitor merge operation of db_debitor_merge in a static method of the same name, in
 * the same shape as the creditor wrappers. Each wrapper opens a new db_debitor_merge in a using
 * block, forwards its two account strings in the order received, and returns the bool the context
 * gives back. An exception from that call is caught and handed to Log_files.Error_log_email with a
 * timestamp and a tag naming this file and method. After such an exception the update wrappers
 * still return true, while del_debitor returns false. Nothing is shared between calls, so the
 * order of steps is left entirely to the caller.
 */
using System;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields, and every method shown is static, so no instance state is involved in any
    /// merge call.
    /// </summary>
    public class db_debitor_merge_func
    {
        /// <summary>
        /// Does nothing; the class can be instantiated, but no member uses an instance.
        /// </summary>
        public db_debitor_merge_func()
        {
        }

        #region UPDATE DEBITOR

        /// <summary>
        /// Forwards debitor_new and debitor_old, in that order, to db_debitor_merge.upd_deb_AbbKart
        /// and returns its bool. The work on the rows is done by the context method, not here.
        /// </summary>
        public static bool upd_deb_AbbKart(string debitor_new, string debitor_old)
        {
            // True is the default and survives when the context call throws. This wrapper
            // therefore returns false only when upd_deb_AbbKart itself returns false.
            bool ret_value = true;

            // One context per wrapper call, disposed when the using block ends, after any logging
            // in the catch. The constructor runs before the try, so a failure there propagates to
            // the caller unlogged.
            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    // Assigns the context's answer directly, with no retry and no check of the
                    // strings, so null or empty account names reach the context as they are.
                    ret_value = ctx.upd_deb_AbbKart(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    // The tag "db_debitor_merge_func.cs upd_deb_AbbKart (#db_call)" lets the log
                    // show which step failed. The timestamp is DateTime.Now.ToString() in the
                    // current culture, with "/" and spaces turned into "_" and colons dropped, so
                    // "10:05:07" becomes "100507".
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_AbbKart (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Same shape as upd_deb_AbbKart but forwards to upd_deb_AbbLines. The two are independent
        /// calls with separate contexts, so one can succeed while the other throws.
        /// </summary>
        public static bool upd_deb_AbbLines(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_AbbLines(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_AbbLines (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_Addresses on a db_debitor_merge context. The creditor wrapper of the
        /// same name uses db_creditor_merge, so the two are separate calls.
        /// </summary>
        public static bool upd_deb_Addresses(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_Addresses(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_Addresses (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards both account strings to upd_deb_CRMContacts. A true result does not show that
        /// no exception occurred; only the log records that.
        /// </summary>
        public static bool upd_deb_CRMContacts(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_CRMContacts(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_CRMContacts (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_Deb_values; the arguments are passed through in the received order
        /// without any change.
        /// </summary>
        public static bool upd_deb_Deb_values(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_Deb_values(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_Deb_values (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_Debpost and returns its bool, or true if the call threw.
        /// </summary>
        public static bool upd_deb_Debpost(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_Debpost(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_Debpost (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_DebpostRykker. This is a separate call from upd_deb_Debpost, so
        /// calling one does not run the other.
        /// </summary>
        public static bool upd_deb_DebpostRykker(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_DebpostRykker(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_DebpostRykker (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_DebRenteRykkerHist with its own context; its log tag carries that
        /// method name so its errors can be told apart.
        /// </summary>
        public static bool upd_deb_DebRenteRykkerHist(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_DebRenteRykkerHist(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_DebRenteRykkerHist (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_DocHistory. Like every update wrapper here, it swallows the
        /// exception after logging it.
        /// </summary>
        public static bool upd_deb_DocHistory(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_DocHistory(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_DocHistory (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// The parameters here are named main_creditor and sub_creditor, but they are debitor
        /// accounts passed to db_debitor_merge.upd_deb_Documents. The first parameter takes the
        /// place of debitor_new in the other wrappers.
        /// </summary>
        public static bool upd_deb_Documents(string main_creditor, string sub_creditor)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_Documents(main_creditor, sub_creditor);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_Documents (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_FAKHVD. It does not call upd_deb_FAKHVD_TMP, so a caller wanting
        /// both must call each.
        /// </summary>
        public static bool upd_deb_FAKHVD(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_FAKHVD(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_FAKHVD (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// The _TMP counterpart of upd_deb_FAKHVD, with the same argument order and the same error
        /// handling, but a call of its own.
        /// </summary>
        public static bool upd_deb_FAKHVD_TMP(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_FAKHVD_TMP(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_FAKHVD_TMP (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_InvenTransactions. The creditor side has a wrapper of the same shape
        /// on a different context class.
        /// </summary>
        public static bool upd_deb_InvenTransactions(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_InvenTransactions(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_InvenTransactions (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_KasseKladde and returns the context's result unchanged.
        /// </summary>
        public static bool upd_deb_KasseKladde(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_KasseKladde(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_KasseKladde (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_KasseKladdeBogf. This call is independent of upd_deb_KasseKladde and
        /// opens its own context.
        /// </summary>
        public static bool upd_deb_KasseKladdeBogf(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_KasseKladdeBogf(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_KasseKladdeBogf (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_OPGHVD. The _TMP variant below is a separate call.
        /// </summary>
        public static bool upd_deb_OPGHVD(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_OPGHVD(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_OPGHVD (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_OPGHVD_TMP with the same argument order as upd_deb_OPGHVD.
        /// </summary>
        public static bool upd_deb_OPGHVD_TMP(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_OPGHVD_TMP(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_OPGHVD_TMP (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_PosComplaint; any exception is logged under that method name and the
        /// wrapper returns true.
        /// </summary>
        public static bool upd_deb_PosComplaint(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_PosComplaint(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_PosComplaint (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_PosKasseKart with the accounts passed in the order received.
        /// </summary>
        public static bool upd_deb_PosKasseKart(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_PosKasseKart(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_PosKasseKart (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_ProjHVD. It does not call upd_deb_ProjHVD_TMP, which must be called
        /// on its own.
        /// </summary>
        public static bool upd_deb_ProjHVD(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_ProjHVD(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_ProjHVD (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// The _TMP counterpart of upd_deb_ProjHVD, with identical structure and its own log tag.
        /// </summary>
        public static bool upd_deb_ProjHVD_TMP(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_ProjHVD_TMP(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_ProjHVD_TMP (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_TextArchiv; the timestamp and tag are built as in every other
        /// wrapper.
        /// </summary>
        public static bool upd_deb_TextArchiv(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_TextArchiv(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_TextArchiv (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_ServiceKartotek, one context per call as everywhere in this class.
        /// </summary>
        public static bool upd_deb_ServiceKartotek(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_ServiceKartotek(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_ServiceKartotek (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_Udligninger, returning false only when the context returns false.
        /// </summary>
        public static bool upd_deb_Udligninger(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_Udligninger(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_Udligninger (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_UdlignKladde. This call is independent of upd_deb_Udligninger.
        /// </summary>
        public static bool upd_deb_UdlignKladde(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_UdlignKladde(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_UdlignKladde (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Forwards to upd_deb_Varepost; this is the last update wrapper before the delete.
        /// </summary>
        public static bool upd_deb_Varepost(string debitor_new, string debitor_old)
        {
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.upd_deb_Varepost(debitor_new, debitor_old);
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs upd_deb_Varepost (#db_call)", e, "");
                }
            }
            return ret_value;
        }

        /// <summary>
        /// Deletes debitor_old. It takes only the account being removed. An exception is logged
        /// and false is returned, as a failed delete does.
        /// </summary>
        public static bool del_debitor(string debitor_old)
        {
            // Only a false from ctx.del_debitor or a caught exception makes this method return
            // false.
            bool ret_value = true;

            using (db_debitor_merge ctx = new db_debitor_merge())
            {
                try
                {
                    ret_value = ctx.del_debitor(debitor_old);
                }
                catch (Exception e)
                {
                    // Overwrites the starting true, which the upd_deb_ wrappers leave in place
                    // when their call throws.
                    ret_value = false;
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs del_debitor (#db_call)", e, "");
                }
            }
            return ret_value;
        }
        #endregion UPDATE DEBITOR
    }
}
