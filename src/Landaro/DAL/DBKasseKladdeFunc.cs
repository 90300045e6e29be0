/*
 * Static wrappers that each open a DBKassekladde in a using block, forward one call to it and
 * return its result. Any exception thrown by the forwarded call is caught and not rethrown, so the
 * caller gets a default instead: an empty DataTable with no columns, false, or 0. DBKassekladde is
 * constructed before the try, so a failure there still reaches the caller. Each call builds and
 * disposes its own instance, so no state is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.Utilities.DatabaseLogin;

namespace Landaro.DAL
{
    public class DBKasseKladdeFunc
    {
        /// <summary>
        /// Returns the lower layer's table for the given id. On failure the caller gets the fresh
        /// DataTable created below, which has zero rows and no columns and is never null.
        /// </summary>
        public static DataTable GetKladde_on_id(Int32 kassekladde_id)
        {
            DataTable dt = new DataTable();
            // The using block ends after the try has finished, so disposal runs whether the call
            // succeeded or threw.
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    dt = dbKassekladde.GetKladde_on_id(kassekladde_id);
                }
                catch (Exception ex)
                {
                    // The exception stops here and execution falls through to return dt unchanged;
                    // every method in this class repeats this pattern.
                    string s = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// order_by is passed through unchanged; DBKassekladde decides what it accepts.
        /// </summary>
        public static DataTable GetKladde(Int32 kladdeId, string order_by)
        {
            DataTable dt = new DataTable();
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    dt = dbKassekladde.GetKladde(kladdeId, order_by);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// A false result means either that DBKassekladde reported false or that the call threw;
        /// the caller sees the two cases the same way.
        /// </summary>
        public static Boolean HarÅbneKladder()
        {
            Boolean bOK = false;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    bOK = dbKassekladde.HarÅbneKladder();
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return bOK;
        }

        public static Boolean HarKladdePoster()
        {
            Boolean bOK = false;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    bOK = dbKassekladde.HarKladdePoster();
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return bOK;
        }

        public static Boolean HarKladdePoster(Int32 _kladdeId)
        {
            Boolean bOK = false;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    bOK = dbKassekladde.HarKladdePoster(_kladdeId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return bOK;
        }

        /// <summary>
        /// GlKontoNr and NytKontoNr are passed through in that order. A false result does not tell
        /// the caller whether nothing changed or the call failed.
        /// </summary>
        public static Boolean RetDebetFinansKontoNr(string GlKontoNr, string NytKontoNr)
        {
            Boolean bOK = false;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    bOK = dbKassekladde.RetDebetFinansKontoNr(GlKontoNr, NytKontoNr);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return bOK;
        }

        public static Boolean RetModkontoFinansKontoNr(string GlKontoNr, string NytKontoNr)
        {
                Boolean bOK = false;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    bOK = dbKassekladde.RetModkontoFinansKontoNr(GlKontoNr, NytKontoNr);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return bOK;
        }

        /// <summary>
        /// A failure returns 0, which callers cannot tell apart from a 0 returned by DBKassekladde
        /// itself.
        /// </summary>
        public static Int32 GetNummerSerieBilag(string _serieNavn, string _modul)
        {
            Int32 _bilagsNr = 0;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    _bilagsNr = dbKassekladde.GetNummerSerieBilag(_serieNavn, _modul);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return _bilagsNr;
        }

        /// <summary>
        /// b_ok starts false, so it stays false unless upd_annex_no_current returns normally with
        /// true.
        /// </summary>
        public static Boolean upd_annex_no_current(Int32 id, Int32 annex_no_current)
        {
            Boolean b_ok = false;
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    b_ok = dbKassekladde.upd_annex_no_current(id, annex_no_current);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return b_ok;
        }

        /// <summary>
        /// Uses the same empty-table fallback as GetKladde_on_id.
        /// </summary>
        public static DataTable GetKladdeBeholdningsKonti(Int32 kladdeId)
        {
            DataTable dt = new DataTable();
            using (DBKassekladde dbKassekladde = new DBKassekladde())
            {
                try
                {
                    dt = dbKassekladde.GetKladdeBeholdningsKonti(kladdeId);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }
            }
            return dt;
        }
    }
}
