/*
 * Recalculates a work order's totals from its line rows, writes them into the first head row and
 * saves that row, with an overload that forwards inventory-transaction creation using the active
 * id. The totals are summed from the lines' Ialt column, split into all lines and lines with
 * nonzero Moms, reduced by the head's BundRabatPct discount, taxed at MomsPct when MomsKode is 1,
 * and then stored in five head columns. The save goes through DbFunctionsAll using either a plain
 * update or the shared tracking connection and transaction, chosen by the caller's
 * SqlConnectTranactionsType.
 */
using Atp.Mail;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.FormInterfaces;
using gvar = Landaro.Utilities.GlobalVar;
using Landaro.Utilities.MailInterfaces;
using ToolLib;
using ToolLib.Extensions.ControlExtensions;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;
using MailBee.Mime;
using MailBee.NET;
using Microsoft.Exchange.WebServices.Data;

namespace Landaro.Functions
{
    public partial class module_functions
    {

        /// <summary>
        /// Returns true once the totals are written and the save branch has run, and false if any
        /// step throws, since every exception is caught. Only row 0 of dt_workorder_head is read
        /// and written. If _sqlType is neither Regular nor Tracking, no save is made but true is
        /// still returned.
        /// </summary>
        public static bool calculate_and_update_workorder_head(DataTable dt_workorder_head,
                                                               DataTable dt_workorder_lines,
                                                               SqlConnectTranactionsType _sqlType,
                                                               bool _with_loader)
        {
            // The wait form is created in every case; it is shown when _with_loader is true and
            // disposed at once otherwise, and it is only closed again further down when
            // _with_loader is true.
            SplashScreen.CWaitFormSmall wf = new SplashScreen.CWaitFormSmall();

            if (_with_loader)
            {
                wf.Show();
                wf.Apptext(Application.ProductName,
                           "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                wf.settext1("Beregner arbejdsordre.");
            }
            else
                wf.Dispose();

            bool _ret = false;
            decimal _moms = 0.00m;
            decimal _ialt = 0.00m;
            decimal _momspligtigt2 = 0.00m;
            decimal _subtotal = 0.00m;
            decimal _summomsfri = 0.00m;
            decimal _summomspligtig = 0.00m;
            decimal _sumkontantrabat = 0.00m;
            decimal _taxPct = 0.00m;
            decimal _bundrabatpct = 0.00m;
            int _totTaxCode = 0;

            try
            {
                _totTaxCode = 0;
                // An empty head table throws here and the method returns false; a text that does
                // not parse leaves the value at 0, so MomsKode then counts as non-taxable.
                int.TryParse(dt_workorder_head.Rows[0]["MomsKode"].ToString(), out _totTaxCode);

                _taxPct = 0.00m;
                decimal.TryParse(dt_workorder_head.Rows[0]["MomsPct"].ToString(), out _taxPct);

                _bundrabatpct = 0.00m;
                decimal.TryParse(dt_workorder_head.Rows[0]["BundRabatPct"].ToString(), out _bundrabatpct);

                _summomsfri = 0.00m;
                // Compute returns DBNull when no line rows match, whose text fails TryParse and
                // leaves the sum at 0. This sum covers every line, whatever its Moms value.
                object obj1 = dt_workorder_lines.Compute("Sum(Ialt)", "");
                decimal.TryParse(obj1.ToString(), out _summomsfri);

                _summomspligtig = 0.00m;
                // Only lines whose Moms is not zero count toward the taxable base.
                obj1 = dt_workorder_lines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(obj1.ToString(), out _summomspligtig);

                if (_totTaxCode == 1) //moms pligtigt salg
                {
                    // VAT is rounded to two decimals with midpoints away from zero, so 12.345
                    // becomes 12.35; with MomsKode other than 1 it stays 0.
                    _moms = Math.Round((_summomspligtig*_taxPct)/100, 2, MidpointRounding.AwayFromZero);
                }

                if (_bundrabatpct > 0.00m)
                {
                    _momspligtigt2 = 0.00m;
                    // The discount is a percentage of the all-lines total but is subtracted from
                    // the taxable base. For example, with all lines at 1000, taxable lines at 800,
                    // BundRabatPct 2 and MomsPct 25, the discount is 20, the taxable base 780, VAT
                    // 195.00, the subtotal 980 and Ialt 1175.00.
                    _sumkontantrabat = Math.Round(((_summomsfri/100)*_bundrabatpct), 2, MidpointRounding.AwayFromZero);
                    _momspligtigt2 = _summomspligtig - _sumkontantrabat;
                    _summomspligtig = _momspligtigt2;
                    // VAT is recalculated here only when MomsKode is 1.
                    if (_totTaxCode == 1)
                        _moms = Math.Round(((_summomspligtig*_taxPct)/100), 2, MidpointRounding.AwayFromZero);

                    _subtotal = _summomsfri - _sumkontantrabat;
                    _ialt = _subtotal + _moms;
                }
                else
                {
                    // Without a discount the total is all lines plus VAT, so the example above
                    // gives 1000 + 200 = 1200.
                    _ialt = _summomsfri + _moms;
                }

                dt_workorder_head.Rows[0]["KontantRabat"] = _sumkontantrabat;
                // Subtotal receives the undiscounted all-lines sum, not the discounted _subtotal
                // used for Ialt.
                dt_workorder_head.Rows[0]["Subtotal"] = _summomsfri;
                dt_workorder_head.Rows[0]["Momspligtigt"] = _summomspligtig;
                dt_workorder_head.Rows[0]["Moms"] = _moms;
                dt_workorder_head.Rows[0]["Ialt"] = _ialt;

                // AcceptChanges sets the head row's state to Unchanged before it is handed to the
                // update calls.
                dt_workorder_head.AcceptChanges();



                int _count = 0;
                //update transactions
                if (_sqlType == SqlConnectTranactionsType.Regular)
                {
                    _count = DbFunctionsAll.DoUpdate(dt_workorder_head,
                                                     0,
                                                     1,
                                                     true,
                                                     "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.Tracking)
                {
                    // The tracking branch runs on the shared connection and transaction in
                    // GlobalVar, so the caller must have opened them beforehand and is the one who
                    // commits or rolls back.
                    _count = DbFunctionsAll.DoUpdateTA(dt_workorder_head,
                                                       0,
                                                       1,
                                                       true,
                                                       "id",
                                                       gvar.sqlTransactiontrackingConnection,
                                                       gvar.Transaction);
                }

                _ret = true;
            }
            catch
            {
                _ret = false;
            }

            if (_with_loader)
            {
                // The wait form is closed outside the try block, so it also closes after a
                // failure.
                wf.CloseWaitForm(10);
                wf.Dispose();
            }

            return _ret;
        }


        /// <summary>
        /// Forwards every argument to the overload that takes an active id as its first parameter,
        /// passing GlobalVar.ActiveId; _identification_id is passed by ref, so a value set there
        /// comes back to the caller.
        /// </summary>
        public static bool create_inven_transactions_from_order_lines(DataRow _dr_fak_tmp,
                                                                      bool _is_sales_line_row_added,
                                                                      order_processing _this_order_processing,
                                                                      decimal _bundrabatPct,
                                                                      ref long _identification_id,
                                                                      string _account,
                                                                      string _account_name,
                                                                      int _from_module,
                                                                      string _valuta,
                                                                      decimal _kurs,
                                                                      int _tax_code,
                                                                      SqlDataAdapter da,
                                                                      SqlConnection cn,
                                                                      bool _with_invensum_update)
        {
            return create_inven_transactions_from_order_lines(GlobalVar.ActiveId,
                                                              _dr_fak_tmp,
                                                              _is_sales_line_row_added,
                                                              _this_order_processing,
                                                              _bundrabatPct,
                                                              ref _identification_id,
                                                              _account,
                                                              _account_name,
                                                              _from_module,
                                                              _valuta,
                                                              _kurs,
                                                              _tax_code,
                                                              da,
                                                              cn,
                                                              _with_invensum_update);

        }            
           
    }
}
