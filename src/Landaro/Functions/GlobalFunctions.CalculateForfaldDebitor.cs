/*
 * Works out how much a debtor still owes by loading the open postings up to a date and all
 * settlement rows for the account. For each posting it keeps the settlements that match its Id and
 * are not cancelled (FindUdligningerIkkeOphaevet), totals them with SumUdlignetPostId, adjusts the
 * posting's amounts in memory and sums the table with DataTable.Compute. The three
 * CalculateForfaldDebitor variants differ in where the connection comes from, whether a
 * settlement's date is checked, and whether errors reach the caller. The schema lookups run on the
 * shared connection field cn, a small helper sums a filtered column, and an order-line overload
 * forwards with the active id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using InfragisticsWinViewToolLib;
using GlobalFormLib;
using Microsoft.Exchange.WebServices.Data;
using MenuToolLib;
using Infragistics.Win.UltraWinListView;
using System.Data.Linq.Mapping;
using Landaro.BusinessClasses;
using System.Web;
using GlobalCacheAll;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Returns the customer's open balance in local currency up to _toDate, less the
        /// settlements that have not been cancelled. It opens its own connection. Any exception
        /// is logged and passed on to the caller.
        /// </summary>
        public decimal CalculateForfaldDebitor( string _debitorNo, DateTime _toDate)
        {
            // The db_conn is disposed when the block ends, so the adapter db.da is only valid
            // inside it.
            using (var db = new db_conn())
            {
                UdligningsPostType _udlign_type = UdligningsPostType.Debitor;
                // new decimal(0,0,0,false,2) is zero with scale 2, that is 0.00, the start value
                // used for every amount here.
                decimal dcForfalden  = new decimal(0,0,0,false,2);
                try
                {
                    DataTable dt = db_debitorpost_func.get_debitor_posts_open(_debitorNo, false, _toDate, true, db.da);
                    // Settlements are loaded once for the whole account and filtered per posting
                    // in the loop, rather than queried once per posting.
                    DataTable dtUdligninger = DBUdlignFunc.GetUdligningerByKontoType(_debitorNo, (int)_udlign_type);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Only settlements linked to this posting's Id that are not cancelled
                            // are kept; an empty result leaves both deductions at 0.00.
                            DataTable dtU = FindUdligningerIkkeOphaevet(dtUdligninger, Convert.ToInt64(dr["Id"].ToString()));
                            decimal dcRV = new decimal(0, 0, 0, false, 2);
                            decimal dcVal = new decimal(0, 0, 0, false, 2);
                            if (dtU.Rows.Count > 0)
                            {
                                dcRV = SumUdlignetPostId("BelobRV", dtU);
                                dcVal = SumUdlignetPostId("BelobVAL", dtU);
                            }

                            dr["BelobRV"] = (decimal)dr["BelobRV"] - dcVal;
                            dr["BelobVAL"] = (decimal)dr["BelobVAL"] - dcRV; 
                        }
                        // Marks the adjusted rows as unchanged; the table lives only in memory
                        // here and nothing writes it back.
                        dt.AcceptChanges();
                        Object sumObject;
                        // Compute sums the adjusted column over all rows, for example rows of
                        // 100.00 and 50.00 give 150.00.
                        sumObject = dt.Compute("Sum(BelobRV)", "");
                        dcForfalden = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(sumObject.ToString(), out dcForfalden);
                    }
                    else
                    {
                        dcForfalden = new decimal(0, 0, 0, false, 2);
                    }

                }
                catch (Exception e)
                {
                    // The log entry is named after the current time with slashes and spaces turned
                    // into underscores and colons removed; throw then rethrows with the original
                    // stack trace.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CalculateForfaldDebitor", e, "");
                    throw;
                }
                
                return dcForfalden;

            }
        }

        /// <summary>
        /// Fills both the local-currency and the currency total through ref parameters, using the
        /// caller's adapter, and counts settlements only if they fall before _toDate.
        /// </summary>
        public void CalculateForfaldDebitor(string _debitorNo, DateTime _toDate, string currency, SqlDataAdapter da, ref decimal Forfalden, ref decimal Forfalden_VAL)
        {
            UdligningsPostType _udlign_type = UdligningsPostType.Debitor;

            try
            {
                // Passes null as the second filter, where the other variants pass false.
                DataTable dt = db_debitorpost_func.get_debitor_posts_open(_debitorNo, default(bool?), _toDate, true, da);
                DataTable dtUdligninger = db_udlign_func.get_udligninger_by_accounttype(_debitorNo, (int)_udlign_type, da);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        DataTable dtU = FindUdligningerIkkeOphaevet(dtUdligninger, Convert.ToInt64(dr["Id"].ToString()));
                        decimal dcRV = new decimal(0, 0, 0, false, 2);
                        decimal dcVal = new decimal(0, 0, 0, false, 2);
                        
                        // Starts at DateTime.MinValue (0001-01-01); a failed TryParse below also
                        // leaves it there.
                        DateTime _udligningsdato = new DateTime();
                        if (dtU.Rows.Count > 0)
                        {
                            dcRV = SumUdlignetPostId("BelobRV", dtU);
                            dcVal = SumUdlignetPostId("BelobVAL", dtU);
                            // Takes the latest settlement date among the matching settlements;
                            // Field<DateTime> throws on a null date, which the outer catch turns
                            // into two zero totals.
                            DateTime.TryParse(dtU.AsEnumerable().Select(cols => cols.Field<DateTime>("udligningsdato")).OrderByDescending(p => p.Ticks).FirstOrDefault().ToString(), out _udligningsdato);
                        }
                        else
                        {
                            dcRV = new decimal(0, 0, 0, false, 2);
                            dcVal = new decimal(0, 0, 0, false, 2);
                            // With no settlements the due date is used, and if it cannot be read,
                            // the posting date Dato is used instead.
                            DateTime.TryParse(dr["Forfaldsdato"].ToString(), out _udligningsdato);
                            if (_udligningsdato == new DateTime(1, 1, 1, 0, 0, 0))
                                DateTime.TryParse(dr["Dato"].ToString(), out _udligningsdato);
                        }

                        // Example: a settlement dated after _toDate is ignored, so the posting
                        // counts at its full amount for that cut-off.
                        if (_udligningsdato < _toDate)
                        {
                            var res = (decimal)dr["BelobRV"] - dcVal;
                            dr["BelobRV"] = (decimal)dr["BelobRV"] - dcVal;
                            dr["BelobVAL"] = (decimal)dr["BelobVAL"] - dcRV;
                        }
                        else
                        {
                            var res = (decimal)dr["BelobRV"];
                            dr["BelobRV"] = (decimal)dr["BelobRV"];
                            dr["BelobVAL"] = (decimal)dr["BelobVAL"];
                        }
                    }
                    dt.AcceptChanges();
                    Object sumObject;
                    sumObject = dt.Compute("Sum(BelobRV)", "");
                    Object sumObjectVal;
                    sumObjectVal = dt.Compute("Sum(BelobVAL)", "");
                    // The branch only runs when rows exist, so Compute yields a sum that
                    // Convert.ToDecimal can read.
                    Forfalden = Convert.ToDecimal(sumObject.ToString());
                    Forfalden_VAL = Convert.ToDecimal(sumObjectVal.ToString());
                }
                else
                {
                    Forfalden = new decimal(0, 0, 0, false, 2);
                    Forfalden_VAL = new decimal(0, 0, 0, false, 2);
                }
            }
            catch
            {
                // Any error, for example in a query or a date read, is swallowed and both totals
                // are reported as 0.00.
                Forfalden = new decimal(0, 0, 0, false, 2);
                Forfalden_VAL = new decimal(0, 0, 0, false, 2);
            }
        }

    
        /// <summary>
        /// Same calculation as the first variant, but on the caller's adapter, and any exception
        /// gives 0.00 without being logged.
        /// </summary>
        public decimal CalculateForfaldDebitor_old(string _debitorNo, DateTime _toDate,  SqlDataAdapter da)
        {
             UdligningsPostType _udlign_type = UdligningsPostType.Debitor;
            decimal dcForfalden  = new decimal(0,0,0,false,2);
                try
                {
                    DataTable dt = db_debitorpost_func.get_debitor_posts_open(_debitorNo, false, _toDate, true, da);
                    // Loads settlements through db_udlign_func with the caller's adapter, unlike
                    // the first variant's DBUdlignFunc call.
                    DataTable dtUdligninger = db_udlign_func.get_udligninger_by_accounttype(_debitorNo, (int)_udlign_type,da);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            DataTable dtU = FindUdligningerIkkeOphaevet(dtUdligninger, Convert.ToInt64(dr["Id"].ToString()));
                            decimal dcRV = new decimal(0, 0, 0, false, 2);
                            decimal dcVal = new decimal(0, 0, 0, false, 2);
                            if (dtU.Rows.Count > 0)
                            {
                                dcRV = SumUdlignetPostId("BelobRV", dtU);
                                dcVal = SumUdlignetPostId("BelobVAL", dtU);
                            }

                            dr["BelobRV"] = (decimal)dr["BelobRV"] - dcVal;
                            dr["BelobVAL"] = (decimal)dr["BelobVAL"] - dcRV;
                        }
                        dt.AcceptChanges();
                        Object sumObject;
                        sumObject = dt.Compute("Sum(BelobRV)", "");
                        dcForfalden = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(sumObject.ToString(), out dcForfalden);
                    }
                    else
                    {
                        dcForfalden = new decimal(0, 0, 0, false, 2);
                    }

                }
                catch
                {
                    dcForfalden = new decimal(0, 0, 0, false, 2);
                }
                
                return dcForfalden;            
        }
        /// <summary>
        /// GetSysColumnList
        /// </summary>
        public DataTable GetSysColumnList(string _table_name)
        {
            // Returns one row per column of the named table from the INFORMATION_SCHEMA.COLUMNS
            // view; the name is passed as a parameter, and null is sent as an empty string.
            SqlCommand cmd = new SqlCommand("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@table_name", cn);
            cmd.Parameters.AddWithValue("@table_name", _table_name ?? "");
            SqlDataReader SDR;


            DataTable dt = new DataTable();
            try
            {
                cmd.Connection = cn;
                // ExecuteReader needs cn to be open already; if it fails, the error is logged and
                // the empty table is returned.
                SDR = cmd.ExecuteReader();
                dt.Load(SDR);
                return dt;
            }
            catch (Exception e) // exception handling
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs GetSysColumnList (#SQLconnect)", e, "");
                return dt;
            }

        }
        /// <summary>
        /// GetSysTableList
        /// </summary>
        public DataTable GetSysTableList()
        {
            // Lists every table and view the connection can see, sorted by name.
            SqlCommand cmd = new SqlCommand("SELECT * FROM INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME", cn);
            SqlDataReader SDR;


            DataTable dt = new DataTable();
            try
            {
                cmd.Connection = cn;
                SDR = cmd.ExecuteReader();
                dt.Load(SDR);
                return dt;
            }
            catch (Exception e) // exception handling
            {
                // Callers get an empty DataTable on failure, so an empty result does not prove the
                // database has no tables.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs GetSysTableList (#SQLconnect)", e, "");
                return dt;
            }

        }
        /// <summary>
        /// SumCollunmInDataTableWhere
        /// </summary>
        public static decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal dcSum = new decimal(0, 0, 0, false, 2);
            try
            {
                Object sumObject;
                // The column name and the filter are placed straight into a Compute expression, so
                // both must use DataTable expression syntax.
                sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                dcSum = new decimal(0, 0, 0, false, 2);
                // When no row matches the filter, Compute returns DBNull, which does not parse, so
                // the result is zero; a bad column name or filter also gives 0.00 through the
                // catch.
                decimal.TryParse(sumObject.ToString(), out dcSum);
            }
            catch
            {
                dcSum = new decimal(0, 0, 0, false, 2);
            }
            return dcSum;
        }

        /// <summary>
        /// Convenience overload that forwards every argument unchanged and adds GlobalVar.ActiveId
        /// as the first argument.
        /// </summary>
        public static bool inven_transactions_from_order_lines(DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, decimal _bundrabatPct, ref long _identification_id, string _account, string _account_name, int _from_module, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            return inven_transactions_from_order_lines(GlobalVar.ActiveId, _dr_fak_tmp, _is_sales_line_row_added, _this_order_processing, _bundrabatPct, ref _identification_id, _account, _account_name, _from_module, _tax_code, da, cn);
        }
    }
}
