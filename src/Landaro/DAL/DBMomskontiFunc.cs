/*
 * Static readers for VAT account data: each method opens a DBMomskonti, calls the matching reader
 * on it and returns that table, and the using block disposes the instance even when the read
 * throws.
 */
using System;
using System.Data;

namespace Landaro.DAL
{
    public class DBMomskontiFunc
    {
        #region Momskonti
        /// <summary>
        /// Each call opens and disposes its own DBMomskonti, so these static readers share no state
        /// between calls.
        /// </summary>
        public static DataTable GetMomskonti()
        {
            DataTable dt = new DataTable();
            using (DBMomskonti dbMomsk = new DBMomskonti())
            {
                try
                {
                    // The reader called here is GetVMomskonti, so the wrapper's name differs from
                    // the method it forwards to.
                    dt = dbMomsk.GetVMomskonti();
                }
                catch (Exception e)
                {
                    // Exceptions are rethrown, so a failed read is not mistaken for an empty
                    // result.
                    string errMsg = e.Message;
                    throw;
                }
            }
            // The empty table created above is only a placeholder: on success it is replaced, and
            // on failure the rethrow means it is never returned.
            return dt;
        }

        public static DataTable GetMoms(int nr, string valuta)
        {
            DataTable dt = new DataTable();
            using (DBMomskonti dbMomsk = new DBMomskonti())
            {
                try
                {
                    // The number and the currency are passed through unchanged; a null valuta or
                    // an unknown nr is left to DBMomskonti to handle.
                    dt = dbMomsk.GetMoms(nr, valuta);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetMomsFromValuta(string valuta)
        {
            DataTable dt = new DataTable();
            using (DBMomskonti dbMomsk = new DBMomskonti())
            {
                try
                {
                    dt = dbMomsk.GetMomsFromValuta(valuta);
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetTaxOther()
        {
            DataTable dt = new DataTable();
            using (DBMomskonti dbMomsk = new DBMomskonti())
            {
                try
                {
                    // Takes no filter argument, so which rows come back is decided entirely inside
                    // DBMomskonti.GetTaxOther.
                    dt = dbMomsk.GetTaxOther();
                }
                catch (Exception e)
                {
                    string errMsg = e.Message;
                    throw;
                }
            }
            return dt;
        }
        #endregion
    }
}
