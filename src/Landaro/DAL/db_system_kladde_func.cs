/*
 * Sums columns of an in-memory DataTable and decides whether a sales journal table balances.
 * Alongside this, wrappers pass journal reads, deletes and balance checks on to db_system_kladde.
 * The sum helpers build a DataTable.Compute expression from the column name and turn every failure
 * or empty result into zero. The DataTable overload of SysKladdeInBlanceSales is built on those
 * helpers and needs no database. The adapter-based methods each create and dispose a
 * db_system_kladde per call and return its result unchanged on success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers over db_system_kladde. Each opens a fresh instance per call, swallows any
    /// exception (the deletes log it) and returns an empty table, false or an empty string instead.
    /// </summary>
    public class db_system_kladde_func
    {
        #region Get all system kladde in datatable
        /// <summary>
        /// Compute returns DBNull when no rows qualify, and its ToString is empty, so TryParse
        /// fails and amount stays 0. An unknown or non-numeric column makes Compute throw, which is
        /// also turned into 0. The column name goes into the expression without brackets, so names
        /// with spaces or symbols fail the same way.
        /// </summary>
        public static decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            decimal amount = 0.00m;
            try
            {
                object SumValue = _dtSum.Compute("Sum(" + _collunmName + ")", "");

                amount = 0.00m;
                // The sum passes through its string form and back, using the current culture both
                // ways. TryParse sets amount to 0 if parsing fails.
                decimal.TryParse(SumValue.ToString(), out amount);
            }
            catch
            {
                amount = 0.00m;
            }
            return amount;
        }

        public static decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal amount = 0.00m;
            try
            {
                // _where is a DataTable filter expression; for example, "Col = 5" sums only the
                // matching rows, and no matching rows gives 0.
                object SumValue = _dtSum.Compute("Sum(" + _collunmName + ")", _where);

                amount = 0.00m;
                decimal.TryParse(SumValue.ToString(), out amount);
            }
            catch
            {
                amount = 0.00m;
            }
            return amount;
        }

        #region General
        /// <summary>
        /// Errors are dropped without logging, so a failed read looks the same as an empty journal.
        /// </summary>
        public static DataTable GetSysKladde(SqlDataAdapter da)
        {
            DataTable _dt_sys_kladde = new DataTable();
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    _dt_sys_kladde = da_sys_kladde_func.GetSysKladde(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return _dt_sys_kladde;
        }

        /// <summary>
        /// Delete failures are passed to a LogFile built from the application base directory, and
        /// then an empty table is returned.
        /// </summary>
        public static DataTable DeleteSysKladde(SqlDataAdapter da)
        {
            DataTable _dt_sys_kladde = new DataTable();
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    _dt_sys_kladde = da_sys_kladde_func.DeleteSysKladde(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return _dt_sys_kladde;
        }

        /// <summary>
        /// A failure returns false, the same value as an unbalanced journal.
        /// </summary>
        public static bool SysKladdeInBlance(SqlDataAdapter da)
        {
            bool returnvalue = false;
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    returnvalue = da_sys_kladde_func.SysKladdeInBlance(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Returns the text from db_system_kladde, or an empty string if the call throws.
        /// </summary>
        public static string ReturnSysKladdeInBlance(SqlDataAdapter da)
        {
            string returnvalue = "";
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    returnvalue = da_sys_kladde_func.ReturnSysKladdeInBlance(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return returnvalue;
        }


        /// <summary>
        /// An exception yields an empty table, which looks the same as a result with no rows.
        /// </summary>
        public static DataTable ReturnSysKladdeInBlanceGroupBy(SqlDataAdapter da)
        {
            DataTable _dt_sys_kladde = new DataTable();
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    _dt_sys_kladde = da_sys_kladde_func.ReturnSysKladdeInBlanceGroupBy(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return _dt_sys_kladde;
        }
        #endregion

        #region Sales
        /// <summary>
        /// Sales-side read, with errors dropped as in GetSysKladde.
        /// </summary>
        public static DataTable GetSysKladdeSales(SqlDataAdapter da)
        {
            DataTable _dt_sys_kladde = new DataTable();
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    _dt_sys_kladde = da_sys_kladde_func.GetSysKladdeSales(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return _dt_sys_kladde;
        }

        /// <summary>
        /// Logged like DeleteSysKladde, and returns an empty table on failure.
        /// </summary>
        public static DataTable DeleteSysKladdeSales(SqlDataAdapter da)
        {
            DataTable _dt_sys_kladde = new DataTable();
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    _dt_sys_kladde = da_sys_kladde_func.DeleteSysKladdeSales(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                }
            }
            return _dt_sys_kladde;
        }

        /// <summary>
        /// Returns false on any exception.
        /// </summary>
        public static bool SysKladdeInBlanceSales(SqlDataAdapter da)
        {
            bool returnvalue = false;
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    returnvalue = da_sys_kladde_func.SysKladdeInBlanceSales(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Returns true only when both BelobVAL and BelobRV sum to exactly zero. For example,
        /// BelobVAL 100 and -100 with BelobRV 50 and -49.99 gives sums of 0 and 0.01, so the result
        /// is false. The sum helper turns an empty table, a missing column or a non-numeric column
        /// into zero, so each of those cases reports true.
        /// </summary>
        public static bool SysKladdeInBlanceSales(DataTable _dt_sys_kladde)
        {
            bool returnvalue = false;

            try
            {
                // The -1 starting values never survive, because TryParse overwrites the out value
                // whether or not it succeeds.
                decimal belobVal = -1.00m;
                decimal.TryParse(SumCollunmInDataTable("BelobVAL", _dt_sys_kladde).ToString(), out belobVal);

                decimal belobRv = -1.00m;
                decimal.TryParse(SumCollunmInDataTable("BelobRV", _dt_sys_kladde).ToString(), out belobRv);

                if (belobRv == 0.00m && belobVal == 0.00m)
                    returnvalue = true;
                else
                    returnvalue = false;
            }
            catch
            {
                returnvalue = false;
            }
                
            
            return returnvalue;
        }

        /// <summary>
        /// Returns an empty string on failure, otherwise the text from db_system_kladde.
        /// </summary>
        public static string ReturnSysKladdeInBlanceSales(SqlDataAdapter da)
        {
            string returnvalue = "";
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    returnvalue = da_sys_kladde_func.ReturnSysKladdeInBlanceSales(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return returnvalue;
        }


        /// <summary>
        /// An exception yields an empty table.
        /// </summary>
        public static DataTable ReturnSysKladdeInBlanceGroupBySales(SqlDataAdapter da)
        {
            DataTable _dt_sys_kladde = new DataTable();
            using (db_system_kladde da_sys_kladde_func = new db_system_kladde())
            {
                try
                {
                    _dt_sys_kladde = da_sys_kladde_func.ReturnSysKladdeInBlanceGroupBySales(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            return _dt_sys_kladde;
        }
        #endregion

        #endregion
    }
}
