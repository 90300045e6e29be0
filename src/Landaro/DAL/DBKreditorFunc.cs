/*
 * Gives static entry points to DBKreditor queries. Each method creates a DBKreditor in a using
 * block. So every call opens its own adapter connection through the constructor and disposes it,
 * closing that connection, when the call ends. The result starts as an empty DataTable, false or
 * an empty string and is replaced by what the query returns. Most wrappers catch and rethrow
 * exceptions from the query unchanged. GetKreditorByVATNumber and GetKreditorName catch them and
 * return the initial empty value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Keeps no state; every member is static and works on its own short-lived DBKreditor.
    /// </summary>
    public class DBKreditorFunc
    {
        public static DataTable GetKreditor()
        {
            DataTable dtKreditor = new DataTable();
            // The DBKreditor constructor runs before the inner try, so a failure opening its
            // connection reaches the caller whatever the catch below does.
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    dtKreditor = DB.GetKreditor();
                }
                catch (Exception ex)
                {
                    // The exception is passed on, so a failure is not mistaken for no data.
                    string ExMsg = ex.Message;
                    throw;
                }
            }
            return dtKreditor;
        }
        public static bool KreditorGruppeFindesOnKreditor(short _GrpNr)
        {
            // False is the result when no supplier uses the group.
            bool res = false;
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    res = DB.KreditorGruppeFindesOnKreditor(_GrpNr);
                }
                catch (Exception ex)
                {
                    string ExMsg = ex.Message;
                    throw;
                }
            }
            return res;
        }
        public static DataTable GetKreditorByKreditorNumber(string _kreditornr)
        {
            DataTable dtKreditor = new DataTable();
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    dtKreditor = DB.GetKreditorByKreditorNumber(_kreditornr);
                }
                catch (Exception ex)
                {
                    string ExMsg = ex.Message;
                    throw;
                }
            }
            return dtKreditor;
        }
        public static DataTable GetKreditorByVATNumber(string _vatnr)
        {
            DataTable dtKreditor = new DataTable();
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    dtKreditor = DB.GetKreditorByVATNumber(_vatnr);
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown here, so the empty DataTable created above is
                    // returned to the caller.
                    string ExMsg = ex.Message;
                }
            }
            return dtKreditor;
        }
        public static DataTable GetAllCreditors()
        {
            DataTable dtAllCreditors = new DataTable();
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    // DB.GetKreditors logs its own query failures and returns an empty table, so
                    // most errors end there rather than in this catch.
                    dtAllCreditors = DB.GetKreditors();
                }
                catch (Exception ex)
                {
                    string ExMsg = ex.Message;
                    throw;
                }
            }
            return dtAllCreditors;
        }

        public static string GetKreditorName(string _kreditornr)
        {
            string kreditorName = "";

            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    // DB.GetKreditorName already turns a missing supplier or a query failure into
                    // an empty string.
                    kreditorName = DB.GetKreditorName(_kreditornr);
                }
                catch (Exception ex)
                {
                    string ExMsg = ex.Message;
                }
            }

            return kreditorName;
        }

        public static DataTable Get_Kre_TurnoverList(DateTime _from, DateTime _to, string group_no, string group_name)
        {
            DataTable dtKreditor = new DataTable();
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    dtKreditor = DB.Get_Kre_TurnoverList(_from, _to, group_no, group_name);
                }
                catch (Exception ex)
                {
                    string ExMsg = ex.Message;
                    throw;
                }
            }
            return dtKreditor;
        }

        public static DataTable get_kre_with_movement(DateTime _from, DateTime _to)
        {
            DataTable dtKreditor = new DataTable();
            using (DBKreditor DB = new DBKreditor())
            {
                try
                {
                    dtKreditor = DB.get_kre_with_movement(_from, _to);
                }
                catch (Exception ex)
                {
                    string ExMsg = ex.Message;
                    throw;
                }
            }
            return dtKreditor;
        }


    }

}
