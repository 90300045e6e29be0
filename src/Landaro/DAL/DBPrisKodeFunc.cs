/*
 * Gives static access to the queries of DBPrisKode. Each method opens a DBPrisKode in a using
 * block, runs the matching query and returns its table. The using block disposes it even when the
 * query throws. Overloads without a company argument use the active company id from GlobalVar,
 * either directly here or inside DBPrisKode.
 */
using Landaro.Utilities;
using System;
using System.Data;


namespace Landaro.DAL
{
    /// <summary>
    /// Summary description for DBPrisKodeFunc.
    /// </summary>
    public class DBPrisKodeFunc
    {
        /// <summary>
        /// All wrappers in this class pass any database exception on to the caller, so a
        /// database error is not mistaken for no price data. Each creates and disposes its own
        /// DBPrisKode, which means one connection per call.
        /// </summary>
        public static DataTable GetAllVareSalgPrisKode()
        {
            DataTable dt = new DataTable();
            using (DBPrisKode DB = new DBPrisKode())
            {
                try
                {
                    // Passes GlobalVar.ActiveId as the company, so it returns the same table as
                    // GetAllVareSalgPrisKode(GlobalVar.ActiveId).
                    dt = DB.GetAllVareSalgPrisKode(GlobalVar.ActiveId);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetAllVareSalgPrisKode(int company)
        {
            DataTable dt = new DataTable();
            // Passes the company straight through, letting callers read the price codes of a
            // company other than the active one.
            using (DBPrisKode DB = new DBPrisKode())
            {
                try
                {
                    dt = DB.GetAllVareSalgPrisKode(company);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetAllVarePrisSalg()
        {
            DataTable dt = new DataTable();
            using (DBPrisKode DB = new DBPrisKode())
            {
                try
                {
                    dt = DB.GetAllVarePrisSalg();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetVareSalgPris(string _varenr)
        {
            DataTable dt = new DataTable();
            // A null item number reaches DBPrisKode, which sends it as an empty string.
            using (DBPrisKode DB = new DBPrisKode())
            {
                try
                {
                    dt = DB.GetVareSalgPris(_varenr);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return dt;
        }

        public static DataTable GetVareSalgPris(string _varenr, string _priskode, int company)
        {
            DataTable dt = new DataTable();
            // Of the three GetVareSalgPris overloads, only this one takes the company as an
            // argument; the other two use the active company.
            using (DBPrisKode DB = new DBPrisKode())
            {
                try
                {
                    dt = DB.GetVareSalgPris(_varenr, _priskode, company);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return dt;
        }
        public static DataTable GetVareSalgPris(string _varenr, string _priskode, string _valuta)
        {
            DataTable dt = new DataTable();
            // Filters by currency as well as by item and price code, for the active company.
            using (DBPrisKode DB = new DBPrisKode())
            {
                try
                {
                    dt = DB.GetVareSalgPris(_varenr, _priskode, _valuta);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return dt;
        }
    }
}
