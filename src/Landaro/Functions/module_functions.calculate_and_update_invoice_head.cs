/*
 * Computes the header totals of an invoice from its lines and saves them, and creates new
 * temporary invoices together with their lines and inventory transactions. The two
 * calculate_and_update_invoice_head overloads run the same arithmetic; one reads the lines from a
 * DataTable and the other from a list. Both then write the results into the header row and save it
 * either on a plain connection or inside the shared tracking transaction. The create_invoice path
 * builds a header, then its lines, then one inventory transaction per line. It then numbers them
 * and inserts them under SqlTracking, and commits or rolls back as one unit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;

using System.Windows.Forms.VisualStyles;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinListView;

using Landaro.Utilities;


using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using SplashScreen;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Data.SqlClient;
using MenuNetwork;
using Landaro.DAL;
using Infragistics.Win.UltraWinExplorerBar;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;
using ToolLib;
using static Landaro.Utilities.inven_transaction;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Static wait form shared by this partial class; the second create_invoice writes per-line
        /// progress text into it but never creates or closes it.
        /// </summary>
        public static CWaitFormSmall _runWaitForm = null;
        #region common

        /// <summary>
        /// Reads MomsKode, MomsPct and BundRabatPct from header row 0 and sums the line columns. It
        /// derives KontantRabat, Subtotal, Momspligtigt, Moms and Ialt, plus a parallel RV set, and
        /// writes both back to row 0 before saving. Returns false if anything in the try block
        /// throws, including an empty header table or a missing column.
        /// </summary>
        public static bool calculate_and_update_invoice_head(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType, bool _with_loader)
        {
            // With _with_loader false the form is disposed at once and never shown; the closing
            // block below then skips it for the same flag.
            CWaitFormSmall _waitForm = new CWaitFormSmall();
            if (_with_loader)
            {
                _waitForm.Show();
                _waitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _waitForm.settext1("Beregner faktura.");
            }
            else
                _waitForm.Dispose();

            // The _tmp and _corr variables only hold intermediate values, and all totals start at
            // 0 so the no-discount path writes zeros for KontantRabat.
            bool _functionret = false;
            decimal _moms = 0;
            decimal _moms_rv = 0;
            decimal _total_momsplicgtcigt = 0;
            decimal _total_momsplicgtcigt_rv = 0;
            decimal _total_ialt = 0;
            decimal _total_ialt_rv = 0;
            decimal _total_momsplicgtcigt_tmp = 0;
            decimal _total_moms_corr = 0;
            decimal _total_momsplicgtcigt_tmp_rv = 0;
            decimal _total_moms_corr_rv = 0;
            decimal _share_from_bottom_in_felt_ialt = 0;
            decimal _share_from_bottom_in_felt_ialt_rv = 0;
            decimal toiletPaper_fee = 0m;
            try
            {
                int _has_moms = 0;
                // TryParse leaves 0 on an unparsable or DBNull value, so a blank MomsKode means no
                // Moms and a blank BundRabatPct means no discount branch.
                int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out _has_moms);
                decimal _moms_pct = 0;
                decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _moms_pct);
                decimal _bundrabat = 0;
                decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out _bundrabat);

                decimal _total_ialt_all = 0;
                // Compute returns DBNull when no rows exist; its ToString is empty, TryParse fails
                // and the total becomes 0 rather than throwing.
                object _mySum = _dtFakLines.Compute("Sum(Ialt)", "");
                decimal.TryParse(_mySum.ToString(), out _total_ialt_all);

                // momsplicgtcigt
                _total_momsplicgtcigt = 0;
                // Only lines whose Moms value is nonzero count toward the taxable base; lines with
                // Moms 0 still count in the full Subtotal above.
                _mySum = _dtFakLines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(_mySum.ToString(), out _total_momsplicgtcigt);

                toiletPaper_fee = 0m;
                // The per-line AfgiftPrLine amounts of taxable lines are added to the base before
                // the Moms percentage is applied and are also added to Ialt.
                _mySum = _dtFakLines.Compute("Sum(AfgiftPrLine)", "Moms <> 0.00");
                decimal.TryParse(_mySum.ToString(), out toiletPaper_fee);
                
                // sum fra rv kolonne
                decimal _total_ialt_all_rv = 0;
                // The RV figures repeat the same calculation on the IaltRV and AfgiftPrLineRV
                // columns, using the same MomsPct and BundRabatPct as the main figures.
                _mySum = _dtFakLines.Compute("Sum(IaltRV)", "");
                decimal.TryParse(_mySum.ToString(), out _total_ialt_all_rv);

                _total_momsplicgtcigt_rv = 0;
                _mySum = _dtFakLines.Compute("Sum(IaltRV)", "Moms <> 0.00");
                decimal.TryParse(_mySum.ToString(), out _total_momsplicgtcigt_rv);

                _mySum = _dtFakLines.Compute("Sum(AfgiftPrLineRV)", "Moms <> 0.00");
                decimal afgiftprLinerv_total = 0m;
                decimal.TryParse(_mySum.ToString(), out afgiftprLinerv_total);
                // ===============
                if (_has_moms == 1) // opkræves moms
                {
                    _moms = Decimal.Round(((_total_momsplicgtcigt + toiletPaper_fee) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
                    _moms_rv = Decimal.Round(((_total_momsplicgtcigt_rv + afgiftprLinerv_total) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
                }
                // When a discount applies, Moms is computed again on the reduced base, so the
                // value set just above is replaced.
                if (_bundrabat > 0) // der er gennemført bundrabat
                {
                    _total_momsplicgtcigt_tmp = 0;
                    _total_moms_corr = 0;
                    // The discount share is taken from the whole Subtotal, including lines without
                    // Moms, but is subtracted entirely from the taxable base. Example: Subtotal
                    // 1000 at 10% gives 100.00, so a taxable base of 800 becomes 700.
                    _share_from_bottom_in_felt_ialt = Decimal.Round((_total_ialt_all / 100) * _bundrabat, 2, MidpointRounding.AwayFromZero);
                    _total_momsplicgtcigt_tmp = _total_momsplicgtcigt - _share_from_bottom_in_felt_ialt;
                    _total_momsplicgtcigt = _total_momsplicgtcigt_tmp;
                    //med don_andel
                    if (_has_moms == 1)
                        _moms = Decimal.Round(((_total_momsplicgtcigt + toiletPaper_fee) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);

                    // Continuing the example: 1000 − 100 = 900, Moms = (700 + 20) × 25 / 100 =
                    // 180.00, so Ialt = 900 + 20 + 180 = 1100.
                    decimal _total_sum_tmp = 0;
                    _total_sum_tmp = _total_ialt_all - _share_from_bottom_in_felt_ialt;
                    _total_ialt = _total_sum_tmp + toiletPaper_fee + _moms;

                    _total_momsplicgtcigt_tmp_rv = 0;
                    _total_moms_corr_rv = 0;
                    // Same discount step on the RV sums; its share is rounded separately, so it
                    // can differ from the main share by rounding.
                    _share_from_bottom_in_felt_ialt_rv = Decimal.Round((_total_ialt_all_rv / 100) * _bundrabat, 2, MidpointRounding.AwayFromZero);
                    _total_momsplicgtcigt_tmp_rv = _total_momsplicgtcigt_rv - _share_from_bottom_in_felt_ialt_rv;
                    _total_momsplicgtcigt_rv = _total_momsplicgtcigt_tmp_rv;
                    //med don_andel
                    if (_has_moms == 1)
                        _moms_rv = Decimal.Round(((_total_momsplicgtcigt_rv + afgiftprLinerv_total) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);

                    decimal _total_sum_tmp_rv = 0;
                    _total_sum_tmp_rv = _total_ialt_all_rv - _share_from_bottom_in_felt_ialt_rv;
                    _total_ialt_rv = _total_sum_tmp_rv + afgiftprLinerv_total + _moms_rv;
                }
                else
                {
                    // No discount: Ialt = Subtotal + fee + Moms, for example 1000 + 20 + 205 =
                    // 1225.
                    _total_ialt = _total_ialt_all + toiletPaper_fee + _moms; // ekskl off_pct.....
                    _total_ialt_rv = _total_ialt_all_rv + afgiftprLinerv_total + _moms_rv; // ekskl off_pct..
                }


                // KontantRabat holds the discount share, or 0 when BundRabatPct is not above 0.
                _dtFakHoved.Rows[0]["KontantRabat"] = _share_from_bottom_in_felt_ialt;
                _dtFakHoved.Rows[0]["Subtotal"] = _total_ialt_all;
                // Momspligtigt is written with the fee included (700 + 20 = 720 in the discount
                // example), matching the base the Moms was computed on.
                _dtFakHoved.Rows[0]["Momspligtigt"] = _total_momsplicgtcigt + toiletPaper_fee;
                _dtFakHoved.Rows[0]["Moms"] = _moms;
                _dtFakHoved.Rows[0]["Ialt"] = _total_ialt;

                _dtFakHoved.Rows[0]["SubtotalRV"] = _total_ialt_all_rv;
                _dtFakHoved.Rows[0]["MomspligtigtRV"] = _total_momsplicgtcigt_rv + afgiftprLinerv_total;
                _dtFakHoved.Rows[0]["MomsRV"] = _moms_rv;
                _dtFakHoved.Rows[0]["IaltRV"] = _total_ialt_rv;
                // AcceptChanges marks the row Unchanged before the table is passed to the update
                // helpers; the values written above stay in the row.
                _dtFakHoved.AcceptChanges();
                int _retval = 0;

                // Any other _sqlType value skips the database write, yet the method still returns
                // true; the helper's return value is not checked.
                if (_sqlType == SqlConnectTranactionsType.SQLConnectType)
                {
                    _retval = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                }
                else if (_sqlType == SqlConnectTranactionsType.SQLTransactionType)
                {
                    // This branch writes inside the transaction held in GlobalVar, so the change
                    // is committed or rolled back together with whatever else that transaction
                    // holds.
                    _retval = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                }
                _functionret = true;
            }
            catch
            {
                // Every exception is swallowed here; the caller only sees false and the header row
                // may already hold the new values.
                _functionret = false;
            }
            // The wait form is closed on both success and failure because this block sits after
            // the catch.
            if (_with_loader)
            {
                _waitForm.CloseWaitForm(10);
                _waitForm.Dispose();
            }
            return _functionret;
        }
        /// <summary>
        /// Performs the same calculation and save as the DataTable overload, but sums the lines
        /// from a list with LINQ instead of DataTable.Compute.
        /// </summary>
        public static bool calculate_and_update_invoice_head(DataTable _dtFakHoved, List<sales_line_data> FakLines, SqlConnectTranactionsType _sqlType, bool _with_loader)
        {
            CWaitFormSmall _waitForm = new CWaitFormSmall();
            if (_with_loader)
            {
                _waitForm.Show();
                _waitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _waitForm.settext1("Beregner faktura.");
            }
            else
                _waitForm.Dispose();

            bool _functionret = false;
            decimal _moms = 0;
            decimal _moms_rv = 0;
            decimal _total_momsplicgtcigt = 0;
            decimal _total_momsplicgtcigt_rv = 0;
            decimal _total_ialt = 0;
            decimal _total_ialt_rv = 0;
            decimal _total_momsplicgtcigt_tmp = 0;
            decimal _total_moms_corr = 0;
            decimal _total_momsplicgtcigt_tmp_rv = 0;
            decimal _total_moms_corr_rv = 0;
            decimal _share_from_bottom_in_felt_ialt = 0;
            decimal _share_from_bottom_in_felt_ialt_rv = 0;
            decimal toiletPaper_fee = 0m;
            string id = "";
            try
            {
                id = _dtFakHoved.Rows[0]["id"].ToString();
                int _has_moms = 0;
                int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out _has_moms);
                decimal _moms_pct = 0;
                decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _moms_pct);
                decimal _bundrabat = 0;
                decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out _bundrabat);
                decimal _total_ialt_all = 0;

                // Sum over an empty list returns 0, so an invoice without lines gives all-zero
                // totals, as the DataTable version does through its DBNull fallback.
                object _mySum = FakLines.Sum(item => item.Ialt);
                decimal.TryParse(_mySum.ToString(), out _total_ialt_all);

                // momsplicgtcigt
                _total_momsplicgtcigt = 0;
                // The filter Moms != 0.00m matches the DataTable expression Moms <> 0.00, so both
                // overloads pick the same taxable lines.
                _mySum = FakLines.Where(w => w.Moms != 0.00m).Sum(item => item.Ialt);
                decimal.TryParse(_mySum.ToString(), out _total_momsplicgtcigt);


                toiletPaper_fee = 0m;
                _mySum = FakLines.Where(w => w.Moms != 0.00m).Sum(item => item.AfgiftPrLine);
                decimal.TryParse(_mySum.ToString(), out toiletPaper_fee);
                // sum fra rv kolonne
                decimal _total_ialt_all_rv = 0;
                // The RV totals mirror the main ones on IaltRV and AfgiftPrLineRV.
                _mySum = FakLines.Sum(item => item.IaltRV);
                decimal.TryParse(_mySum.ToString(), out _total_ialt_all_rv);

                _total_momsplicgtcigt_rv = 0;
                _mySum = FakLines.Where(w => w.Moms != 0.00m).Sum(item => item.IaltRV);
                decimal.TryParse(_mySum.ToString(), out _total_momsplicgtcigt_rv);

                _mySum = FakLines.Where(w => w.Moms != 0.00m).Sum(item => item.AfgiftPrLineRV);
                decimal afgiftprLinerv_total = 0m;
                decimal.TryParse(_mySum.ToString(), out afgiftprLinerv_total);
                // ===============
                if (_has_moms == 1) // opkræves moms
                {
                    _moms = Decimal.Round(((_total_momsplicgtcigt + toiletPaper_fee) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
                    _moms_rv = Decimal.Round(((_total_momsplicgtcigt_rv + afgiftprLinerv_total) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);
                }
                // The discount and total logic below matches the DataTable overload step for step;
                // a change to one should be made in both.
                if (_bundrabat > 0) // der er gennemført bundrabat
                {
                    _total_momsplicgtcigt_tmp = 0;
                    _total_moms_corr = 0;
                    _share_from_bottom_in_felt_ialt = Decimal.Round((_total_ialt_all / 100) * _bundrabat, 2, MidpointRounding.AwayFromZero);
                    _total_momsplicgtcigt_tmp = _total_momsplicgtcigt - _share_from_bottom_in_felt_ialt;
                    _total_momsplicgtcigt = _total_momsplicgtcigt_tmp;
                    //med don_andel
                    if (_has_moms == 1)
                        _moms = Decimal.Round(((_total_momsplicgtcigt + toiletPaper_fee) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);

                    decimal _total_sum_tmp = 0;
                    _total_sum_tmp = _total_ialt_all - _share_from_bottom_in_felt_ialt;
                    _total_ialt = _total_sum_tmp + toiletPaper_fee + _moms;

                    _total_momsplicgtcigt_tmp_rv = 0;
                    _total_moms_corr_rv = 0;
                    _share_from_bottom_in_felt_ialt_rv = Decimal.Round((_total_ialt_all_rv / 100) * _bundrabat, 2, MidpointRounding.AwayFromZero);
                    _total_momsplicgtcigt_tmp_rv = _total_momsplicgtcigt_rv - _share_from_bottom_in_felt_ialt_rv;
                    _total_momsplicgtcigt_rv = _total_momsplicgtcigt_tmp_rv;
                    //med don_andel
                    if (_has_moms == 1)
                        _moms_rv = Decimal.Round(((_total_momsplicgtcigt_rv + afgiftprLinerv_total) * _moms_pct) / 100, 2, MidpointRounding.AwayFromZero);

                    decimal _total_sum_tmp_rv = 0;
                    _total_sum_tmp_rv = _total_ialt_all_rv - _share_from_bottom_in_felt_ialt_rv;
                    _total_ialt_rv = _total_sum_tmp_rv + afgiftprLinerv_total + _moms_rv;
                }
                else
                {
                    _total_ialt = _total_ialt_all + toiletPaper_fee + _moms; // ekskl off_pct.....
                    _total_ialt_rv = _total_ialt_all_rv + afgiftprLinerv_total + _moms_rv; // ekskl off_pct..
                }


                // Header row 0 receives the same column set as in the DataTable overload.
                _dtFakHoved.Rows[0]["KontantRabat"] = _share_from_bottom_in_felt_ialt;
                _dtFakHoved.Rows[0]["Subtotal"] = _total_ialt_all;
                _dtFakHoved.Rows[0]["Momspligtigt"] = _total_momsplicgtcigt + toiletPaper_fee;
                _dtFakHoved.Rows[0]["Moms"] = _moms;
                _dtFakHoved.Rows[0]["Ialt"] = _total_ialt;

                _dtFakHoved.Rows[0]["SubtotalRV"] = _total_ialt_all_rv;
                _dtFakHoved.Rows[0]["MomspligtigtRV"] = _total_momsplicgtcigt_rv + afgiftprLinerv_total;
                _dtFakHoved.Rows[0]["MomsRV"] = _moms_rv;
                _dtFakHoved.Rows[0]["IaltRV"] = _total_ialt_rv;
                _dtFakHoved.AcceptChanges();
                int _retval = 0;

                // As above, an unknown _sqlType saves nothing and still returns true.
                if (_sqlType == SqlConnectTranactionsType.SQLConnectType)
                {
                    _retval = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                }
                else if (_sqlType == SqlConnectTranactionsType.SQLTransactionType)
                {
                    _retval = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                }
                _functionret = true;
            }
            catch
            {
                _functionret = false;
            }
            if (_with_loader)
            {
                _waitForm.CloseWaitForm(10);
                _waitForm.Dispose();
            }
            return _functionret;
        }
        #endregion

        #region createNewInvoice
        /// <summary>
        /// Creates only a temporary invoice header for a debtor, with no lines. The insert's
        /// outcome decides commit or rollback, but the method returns true whatever happens and
        /// always shows a message box with the header count and number.
        /// </summary>
        public static bool create_invoice(string _debtor_no, DateTime _delivery_date, decimal _bottom_discount_percentage, string _dimension, int _project_no, FakturaCreatedFrom _created_from, SqlDataAdapter da, SqlConnection cn)
        {
            List<sales_head_data> FakHoved_list = new List<sales_head_data>();
            int _annex_no = -1;
            // The header builder returns a list; the code only continues when it holds exactly one
            // entry.
            FakHoved_list = create_sales_head_from_debtor_no(_debtor_no, _delivery_date, _bottom_discount_percentage, _dimension, _project_no, _created_from, da, cn);
            bool _functionret = false;

            // With zero or several headers no tracking transaction is opened, and _annex_no stays
            // −1 in the message.
            if (FakHoved_list.Count() == 1)
            {
                _functionret = true;
                // finding Serienummer
                if (_functionret)
                {
                    // The numbering, the header insert and the identity read all run inside the
                    // tracking transaction opened here.
                    SqlTracking.StartTrackingOpen();
                    // The next number comes from the series selected by the active id, "Temp" and
                    // "Salg"; a value of 0 or below counts as failure.
                    _annex_no = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Temp", "Salg");
                    if (_annex_no > 0)
                    {
                        FakHoved_list[0].BilagsNr = _annex_no;
                        FakHoved_list[0].ReportFile_Id = 0;
                        int _id_from_FakHoved = 0;
                        if (db_salgsbilag_func.create_fakhvd_tmp_TA(FakHoved_list[0]))
                        {
                            // The new header's id is read back from FAKHVD_TMP through cn, and an
                            // id of 0 or unparsable text counts as failure.
                            string _identity = get_identity_from_table_WOC("FAKHVD_TMP", cn);
                            int.TryParse(_identity, out _id_from_FakHoved);
                            if (_id_from_FakHoved > 0)
                            {
                                _functionret = true;
                            }
                            else _functionret = false;

                        }
                        else _functionret = false;
                    }
                    else _functionret = false;
                    // Exactly one of commit or rollback runs, so the tracking transaction is
                    // always closed once opened.
                    if (_functionret) SqlTracking.CommitTransAction();
                    else SqlTracking.RollBackTracking();
                }
            }

            // The message is shown even when the header count is not 1 or the insert failed.
            MessageBox.Show("Count: invoice_head_list: " + FakHoved_list.Count().ToString() + " med faktura nr. " + _annex_no);

            return true;
        }
        /// <summary>
        /// Create new invoice from debtor_no and sales_line_list
        /// </summary>
        public static bool create_invoice(string _debtor_no, out int _annex_no, DateTime _delivery_date, decimal _bottom_discount_percentage, string _dimension, int _project_no, FakturaCreatedFrom _created_from, List<sales_line_data_tmp> _sales_Line_Data_Tmp_list, List<sales_line_data> _sales_Line_data_list, out List<string> _error_list, SqlDataAdapter da, SqlConnection cn)
        {
            // Flow: build one header, build lines and check their count, build one inventory
            // transaction per line, then number and insert everything in one tracking transaction.
            // Header totals are recalculated before commit, and inventory is updated only after
            // the commit. Returns false with _annex_no set to the number already drawn (or −1)
            // when any step fails.
            List<sales_head_data> FakHoved_list = new List<sales_head_data>();
            List<sales_line_data> invoice_line_list = new List<sales_line_data>();
            List<InvenTransactions> invenTransactions_list = new List<InvenTransactions>();
            _error_list = new List<string>();
            // The out parameters get defaults first, so callers get them set on every return path;
            // _error_list is returned empty.
            _annex_no = -1;
            bool _functionret = false;
            int _id_from_FakHoved = 0;
            // danner FAKHVD List
            FakHoved_list = create_sales_head_from_debtor_no(_debtor_no, _delivery_date, _bottom_discount_percentage, _dimension, _project_no, _created_from, da, cn);
            // aflæser FAKHVD List checker FAKHVD
            if (FakHoved_list.Count() == 1)
            {
                _functionret = false;
                // danner FAKLIN List
                invoice_line_list = create_sales_line_list(FakHoved_list, _sales_Line_Data_Tmp_list, _sales_Line_data_list, _created_from, da, cn);

                // The built line list must hold exactly one line per input entry. Example: 3
                // temporary lines and 2 sales lines need 5 built lines, otherwise nothing is
                // written.
                int _temptolin = _sales_Line_Data_Tmp_list.Count();
                int _salesline = _sales_Line_data_list.Count();
                // gennemgår Faklin  og tjekker for antal sammenhæng.2
                if (invoice_line_list.Count() == (_temptolin + _salesline))
                    _functionret = true;
            }
            else _functionret = false;

            // create invenTransactions
            if (_functionret)
            {
                _functionret = false;
                // Each line gets a transaction built from the header's customer name, currency,
                // rate and tax code.
                for (int i = 0; i < invoice_line_list.Count(); i++)
                {
                    InvenTransactions _trans = new InvenTransactions();
                    _trans = create_inven_transactions_from_sales_line(invoice_line_list[i], order_processing.no_ordre, _bottom_discount_percentage,
                        _debtor_no, FakHoved_list[0].FakKundeNavn, 0, FakHoved_list[0].Valuta, FakHoved_list[0].Kurs.Value, FakHoved_list[0].tax_code.Value, da, cn);
                    // Lines whose transaction comes back null have none; later they are inserted
                    // as lines only, because FindIndex then returns −1.
                    if (_trans != null)
                    {
                        invenTransactions_list.Add(_trans);
                    }
                }
                // Success here does not depend on how many transactions were built.
                _functionret = true;
            }


            // updatering af data

            if (_functionret)
            {
                _functionret = false;
                // finding Serienummer
                SqlTracking.StartTrackingOpen();
                // Failing to get a number leaves the transaction open until the rollback below,
                // which the else branches reach.
                _annex_no = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Temp", "Salg");
                if (_annex_no > 0)
                {
                    FakHoved_list[0].BilagsNr = _annex_no;
                    FakHoved_list[0].ReportFile_Id = 0;
                    _id_from_FakHoved = 0;
                    // Steps from here to the commit depend on each other: the header id is needed
                    // for FakHvd_id, and the number is needed for BilagsNr on lines and
                    // transactions.
                    if (db_salgsbilag_func.create_fakhvd_tmp_TA(FakHoved_list[0]))
                    {
                        // The header id is read back from FAKHVD_TMP through cn after the insert.
                        string _identity = get_identity_from_table_WOC("FAKHVD_TMP", cn);
                        int.TryParse(_identity, out _id_from_FakHoved);
                        if (_id_from_FakHoved > 0)
                        {
                            _functionret = true;
                            // ---- FORLOBENDE TJEK ----
                            // ------- CALC ------------
                            bool _functionretcal = calc_sales_lines(FakHoved_list, invoice_line_list, GlobalVar.round_decimals_to, true, true);
                            // ------------------------
                            for (int i = 0; i < invoice_line_list.Count(); i++)
                            {
                                // Progress text goes to the shared static wait form, numbered from
                                // 1, for example "1/5".
                                _runWaitForm.settext1("Opretter linjer - [ Behandler Linje " + (i + 1) + "/" + invoice_line_list.Count() + "]..");
                                // Each line is stamped with the invoice number, the current time
                                // and the new header id before it is inserted.
                                invoice_line_list[i].BilagsNr = _annex_no;
                                invoice_line_list[i].c_date = DateTime.Now;
                                invoice_line_list[i].FakHvd_id = _id_from_FakHoved;
                                // henter ID
                                // find indeks for invenTransactions der har samme id som invoice_line_list[i]
                                // hvis det findes vil det have et indeks / eller hvis den er -1
                                // så skal der sådan til at indsætte noget nyt
                                long _id_inventransaction = 0;
                                string _identity_trans = "";
                                // hvis den findes giver den indeks tilbage 0,1,2,3 osv ellers -1 
                                int _inventransactionID = invenTransactions_list.FindIndex(a => a.identification_id == invoice_line_list[i].LinieNr);
                                // Reset per line, so a line with no transaction proceeds to the
                                // insert.
                                _functionret = true;
                                // The match works because identification_id holds the line's
                                // LinieNr at this point; it is replaced right below by a freshly
                                // drawn id.
                                if (_inventransactionID >= 0)
                                {
                                    _id_inventransaction = 0;
                                    // A new identification id is drawn for the current date; a
                                    // failure stops the loop and leads to rollback.
                                    if (!db_no_serie_func.Get_Next_identification_id_TA(DateTime.Now))
                                    {
                                        _functionret = false;
                                        break;
                                    }
                                    // The drawn id is read back from TransAkt_Inven_Trans and
                                    // shared by the transaction and the line, linking the two
                                    // rows.
                                    _identity_trans = get_identity_from_table_WOC("TransAkt_Inven_Trans", cn);
                                    long.TryParse(_identity_trans, out _id_inventransaction);
                                    // If the identity text does not parse, the id becomes 0 and is
                                    // still stored on both objects.
                                    invenTransactions_list[_inventransactionID].identification_id = _id_inventransaction;
                                    // sættes med faklin bilagsnr - der skulle opstå forskel ved levering og faktura
                                    invoice_line_list[i].identification_id = _id_inventransaction;
                                    invenTransactions_list[_inventransactionID].annex_no = _annex_no;
                                }
                                else _functionret = true;

                                // The line is inserted before its transaction, and any failed
                                // insert breaks the loop with _functionret false.
                                if (_functionret)
                                {
                                    // indsæt faklin
                                    if (!db_salgsbilag_func.create_faklin_TMP_TA(invoice_line_list[i]))
                                    {
                                        _functionret = false;
                                        break;
                                    }
                                    // Only lines matched to a transaction insert one; the loop
                                    // ends on the first failure.
                                    if (_inventransactionID >= 0)
                                    {
                                        if (!db_inven_transactions_func.create_inven_transaction(invenTransactions_list[_inventransactionID]))
                                        {
                                            _functionret = false;
                                            break;
                                        }
                                    }
                                }
                            }//endfor

                            // Reached with _functionret true only when every line and its
                            // transaction were inserted, or when there were no lines.
                            if (_functionret)
                            {
                                // The header object needs the database id before update_fakhvd_tmp
                                // saves the recalculated totals.
                                FakHoved_list[0].id = _id_from_FakHoved;
                                // Lines are recalculated and the header totals recomputed only
                                // after all lines exist. The outcome of this step sets
                                // _functionret, so a failed header update is rolled back.
                                bool _retvall = calc_sales_lines(FakHoved_list, invoice_line_list, GlobalVar.round_decimals_to, true, false);
                                // faktura header is calc
                                if (_retvall)
                                    _retvall = calc_head_totals(FakHoved_list, invoice_line_list);

                                // Each step runs only if the previous one succeeded, so a failed
                                // line calculation skips the header update.
                                if (_retvall)
                                    _retvall = db_salgsbilag_func.update_fakhvd_tmp(FakHoved_list[0]);
                                _functionret = _retvall;
                            }
                        }
                        else _functionret = false;

                    }
                    else _functionret = false;
                }
                else _functionret = false;
                // One commit or rollback covers the header, all lines and all inventory
                // transactions together.
                if (_functionret)
                {
                    // The inventory update below runs after the commit, outside the tracking
                    // transaction, so a failure there does not undo the invoice.
                    SqlTracking.CommitTransAction();
                    // updatere directly
                    bool _conn_exist = false;
                    // The caller's adapter is reused only when the connection exists, is open and
                    // an adapter was passed.
                    if (cn != null)
                    {
                        if (cn.State == ConnectionState.Open)
                        {
                            if (da != null)
                            {
                                _conn_exist = true;
                                update_inventory_from_inven_transactions(_id_from_FakHoved, "FAKLIN_TMP", da);
                            }

                        }
                    }
                    // Otherwise a local db_conn is opened for the inventory update and released by
                    // the using block.
                    if (!_conn_exist)
                    {
                        using (db_conn cn_local = new db_conn("create_invoice - update_from_inven_transaction"))
                        {
                            // Inventory is updated from the transactions linked to the new header
                            // id through FAKLIN_TMP.
                            update_inventory_from_inven_transactions(_id_from_FakHoved, "FAKLIN_TMP", cn_local.da);
                        }
                    }
                }
                else SqlTracking.RollBackTracking();
            }

            // True means everything up to the commit succeeded; the inventory update's result does
            // not change it.
            return _functionret;
        }
        #endregion



    }
}
