/*
 * Works out an item's sales price and also supplies a short wrapper for recording inventory
 * transactions from order lines. The price lookup loads the item's first row, then takes the price
 * stored for the given price code and company. If that price code is flagged as VAT-inclusive, the
 * VAT share is divided out. When no price code is given, or no price exists for it, the item's
 * standard sales price (StdSalg) is used instead.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// An empty item number returns 0 without a database lookup; any other value loads the item
        /// and hands it to the table-based overload.
        /// </summary>
        public static decimal GetPrisVare(string _vareNr, string _prisKode, string _momsProcent)
        {
            // find Pris på Varen
            if (_vareNr != "")
            {
                DataTable tempVare = new DataTable();
                tempVare = Landaro.DAL.DBVareFunc.GetVareByVareNr(_vareNr);

                return GetPrisVare(tempVare, _prisKode, _momsProcent);
            }
            return 0;
        }

        /// <summary>
        /// Reads only row 0 of the item table and returns 0 when the table is empty. Any exception
        /// is logged and also leaves the returned price at whatever value it had reached.
        /// </summary>
        public static decimal GetPrisVare(DataTable _dtVaren, string _prisKode, string _momsProcent)
        {
            decimal _pris = 0.00M;

            try
            {
                if (_dtVaren.Rows.Count != 0)
                {
                    DataTable dtVarePris = new DataTable();
                    DataTable dtPrisKode = new DataTable();

                    // With an empty price code, the standard sales price is used directly.
                    if (_prisKode != "")
                    {
                        dtVarePris = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris(_dtVaren.Rows[0]["VareNr"].ToString(),_prisKode, (int)_dtVaren.Rows[0]["Company"]);
                        dtPrisKode = Landaro.DAL.DBPrisKodeFunc.GetAllVareSalgPrisKode((int)_dtVaren.Rows[0]["Company"]);
                      

                        if (dtVarePris.Rows.Count > 0)
                        {
                            _pris = (decimal)dtVarePris.Rows[0]["VarePris"];

                            if (dtPrisKode.Rows.Count > 0)
                            {
                                // Scans all price codes for the matching one and stops at the
                                // first match marked InklMoms; matches without that flag leave the
                                // price unchanged.
                                foreach (DataRow dr in dtPrisKode.Rows)
                                {
                                    if (dr["PrisKode"].ToString() == _prisKode)
                                    {
                                        if ((bool)dr["InklMoms"])
                                        {
                                            try
                                            {
                                                // Underliggende moms
                                                if (_momsProcent != "")
                                                {
                                                    decimal _moms;
                                                    decimal.TryParse(Convert.ToString(_momsProcent), out _moms);
                                                    // Example: a VAT percent of "25" gives a factor of
                                                    // 1.25, so a price of 125 becomes 100. If parsing
                                                    // fails, _moms stays 0, the factor is 1 and the
                                                    // price is unchanged.
                                                    decimal _underliggende_moms = (_moms + 100) / 100;
                                                    _pris = _pris / _underliggende_moms;
                                                }
                                            }
                                            catch { }

                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            _pris = (decimal)_dtVaren.Rows[0]["StdSalg"];
                        }

                    }
                    else
                    {
                        _pris = (decimal)_dtVaren.Rows[0]["StdSalg"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp has slashes and spaces turned into underscores and colons removed
                // before it is passed to the logger.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs GetPrisVare (#_returnPris)", ex, "");
            }

            return _pris;
        }

        #region [gem_inventransaktion]
        public static bool inven_transactions_from_order_lines(System.Data.DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, decimal _bundrabatPct, ref long _identification_id, string _account, string _account_name, int _from_module, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            // Passes GlobalVar.ActiveId as the extra first argument to the fuller overload;
            // _identification_id flows through by ref.
            return inven_transactions_from_order_lines(GlobalVar.ActiveId, _dr_fak_tmp, _is_sales_line_row_added, _this_order_processing, _bundrabatPct, ref _identification_id, _account, _account_name, _from_module, _tax_code, da, cn);
        }
        #endregion
    }
}
