/*
 * Exposes purchase posting setup lookups as static calls. Each one creates a DBKøbskontering in a
 * using block, forwards its arguments and returns the resulting DataTable. The methods differ only
 * in their arguments and in whether a failure is hidden behind an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers that open a fresh DBKøbskontering for each call. Errors are swallowed and
    /// turn into an empty DataTable, except in GetKøbskonteringskonti, which passes them on.
    /// </summary>
    public class DBKøbskonteringFunc
    {
        public static DataTable GetKøbskonteringer()
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbskontering dbKøbskontering = new DBKøbskontering())
            {
                try
                {
                    results = dbKøbskontering.GetKøbskonteringer();
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
        /// <summary>
        /// Looks up the accounts for one combination of item group and supplier group. Both values
        /// are forwarded as given.
        /// </summary>
        public static DataTable GetKøbskonteringskonti(int Varegruppe, int Kreditorgruppe)
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbskontering dbKøbskontering = new DBKøbskontering())
            {
                try
                {
                    results = dbKøbskontering.GetKøbskonteringskonti(Varegruppe, Kreditorgruppe);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                    // A bare throw keeps the original stack trace. The using block still disposes
                    // the instance, and the caller gets the exception instead of an empty table.
                    throw;
                }
            }

            return results;
        }
        /// <summary>
        /// Takes only the item group. A query error gives an empty table, just as a group with no
        /// matching rows does.
        /// </summary>
        public static DataTable CheckKøbskonteringskontiVare(int Varegruppe)
        {
            System.Data.DataTable results = new System.Data.DataTable();

            using (DBKøbskontering dbKøbskontering = new DBKøbskontering())
            {
                try
                {
                    results = dbKøbskontering.CheckKøbskonteringskontiVare(Varegruppe);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }

    }
}
