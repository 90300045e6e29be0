/*
 * Static wrappers that each create a DBNummerSerie in a using block, make one call on it and
 * dispose it before returning. GetNummerSerieByModul limits the lookup to the active company in
 * GlobalVar.ActiveId and passes any exception on to the caller, while NummerSerie_Next_No discards
 * any exception and returns 0 instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities.Database;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class DBNummerSerieFunc
    {
        public static DataTable GetNummerSerieByModul(string modul)
        {
            // This empty table is returned only if the call completes without an assignment; on an
            // error the rethrow leaves the method first.
            DataTable _return = new DataTable();

            using (DBNummerSerie dbNummerSerie = new DBNummerSerie())
            {
                // Errors are passed on to the caller.
                try
                {
                    _return = dbNummerSerie.GetNummerSerieByModul(GlobalVar.ActiveId, modul);
                }
                catch (Exception)
                {
                    throw;
                }

            }
            return _return;
        }

        public static int NummerSerie_Next_No(string _bilagName, string _modul)
        {

            // Stays 0 when the call throws, so a caller sees 0 both for a failed lookup and for a
            // genuine result of 0.
            int _nextId = 0;

            using (DBNummerSerie dbNummerSerie = new DBNummerSerie())
            {
                try
                {
                    _nextId = dbNummerSerie.NummerSerie_Next_No(_bilagName, _modul);
                }
                catch (Exception)
                {
                }

            }

            return _nextId;
        }
    }
}
