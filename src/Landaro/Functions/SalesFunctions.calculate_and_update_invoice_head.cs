/*
 * Recomputes invoice header totals from line amounts and writes them back, and creates temporary
 * invoices for a debtor inside a tracked SQL transaction. The two
 * calculate_and_update_invoice_head overloads share one formula. They read MomsKode, MomsPct and
 * BundRabatPct from the first header row, sum line columns from either a DataTable or a list, and
 * then save through DbFunctionsAll, with or without the global transaction. The create_invoice
 * overloads build a head with create_sales_head_from_debtor_no, draw a number from the Temp/Salg
 * series after SqlTracking.StartTrackingOpen, and insert into FAKHVD_TMP, then commit or roll
 * back. The fullest overload also inserts the temporary lines and their inventory transactions in
 * that same transaction, and it updates inventory only after the commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SplashScreen;
using ToolLib;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.inven_transaction;




namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        #region services_functions
        #region I Denne Faktura

        /// <summary>
        /// Sums the DataTable lines into the first row of _dtFakHoved, saves the header and returns
        /// true when no exception was thrown. Any exception, including an empty header table or a
        /// missing column, is swallowed and gives false. Worked case: MomsKode 1, MomsPct 25,
        /// BundRabatPct 2, and an Ialt sum of 1000 of which 800 is on lines with nonzero Moms, with
        /// no AfgiftPrLine. This gives KontantRabat 20, Momspligtigt 780, Moms 195 and Ialt 1175,
        /// while Subtotal stays 1000.
        /// </summary>
        public static bool calculate_and_update_invoice_head(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType, bool _with_loader)
        {
            // The wait form is always created. Without the loader it is disposed at once and never
            // touched again, so the closing block at the end must stay guarded by the same flag.
            CWaitFormSmall fBusy = new CWaitFormSmall();

            if (_with_loader)
            {
                fBusy.Show();
                fBusy.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                fBusy.settext1("Beregner faktura.");
            }
            else
                fBusy.Dispose();

            bool _faktura_kreditgraf_beregneret = false;
            decimal _Moms, _MomsRV, _IaltRV, _Ialt, _Subtotal, _SubtotalRV, _Momspligtigt, _MomspligtigtRV, _cKontantRabat, _cKontantRabatRV, _IaltExt, _IaltExtRV, _KontantRabat, _MomsPct;
            int _MomsKode;


            _MomsKode = 0;
            _Subtotal = 0.00M;
            _SubtotalRV = 0.00M;
            _Ialt = 0.00M;
            _IaltRV = 0.00M;
            _Moms = 0.00M;
            _MomsRV = 0.00M;
            _cKontantRabat = 0.00M;
            _cKontantRabatRV = 0.00M;
            _IaltExt = 0.00M;
            _IaltExtRV = 0.00M;
            _MomsPct = 0.00M;

            _KontantRabat = 0.00M;


            try
            {
                _MomsKode = 0;
                // Unparsable or DBNull header values leave the out variables at zero, so a blank
                // MomsPct gives no moms and a blank BundRabatPct skips the discount branch.
                int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out _MomsKode);
                _MomsPct = 0.00M;
                decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _MomsPct);
                _KontantRabat = 0.00M;
                decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out _KontantRabat);

                _Subtotal = 0.00M;
                // Compute returns DBNull when no row matches, and its empty text fails TryParse.
                // The sum then becomes zero, which is how an invoice with no lines, or none with
                // Moms, ends up with zero totals.
                object _expr = _dtFakLines.Compute("Sum(Ialt)", "");
                decimal.TryParse(_expr.ToString(), out _Subtotal);
                _Momspligtigt = 0.00M;
                // Only lines whose Moms is nonzero count toward the taxable base and the
                // AfgiftPrLine charge; lines with zero Moms still count in the Subtotal.
                _expr = _dtFakLines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(_expr.ToString(), out _Momspligtigt);
                _IaltExt = 0.00M;
                _expr = _dtFakLines.Compute("Sum(AfgiftPrLine)", "Moms <> 0.00");
                decimal.TryParse(_expr.ToString(), out _IaltExt);
                _SubtotalRV = 0.00M;
                _expr = _dtFakLines.Compute("Sum(IaltRV)", "");
                decimal.TryParse(_expr.ToString(), out _SubtotalRV);
                _MomspligtigtRV = 0.00M;
                _expr = _dtFakLines.Compute("Sum(IaltRV)", "Moms <> 0.00");
                decimal.TryParse(_expr.ToString(), out _MomspligtigtRV);
                _IaltExtRV = 0.00M;
                _expr = _dtFakLines.Compute("Sum(AfgiftPrLineRV)", "Moms <> 0.00");
                decimal.TryParse(_expr.ToString(), out _IaltExtRV);

                // moms
                if (_MomsKode == 1)
                {
                    // Moms is MomsPct percent of the taxable sum plus its per-line charges,
                    // rounded to two decimals with halves away from zero. Any MomsKode other than
                    // 1 leaves both moms values at zero.
                    _Moms = Math.Round((_Momspligtigt + _IaltExt) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    _MomsRV = Math.Round((_MomspligtigtRV + _IaltExtRV) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                    _Moms = 0.00M;

                // The discount is taken as a percentage of the full Subtotal but is subtracted
                // only from the taxable base. Moms is then recomputed on the reduced base,
                // replacing the value computed above.
                if (_KontantRabat > 0.00M)
                {
                    decimal _Momspligtigt_edited;
                    decimal _MomspligtigtRV_edited;
                    decimal _Subtotal_edited, _SubtotalRV_edited;

                    _Momspligtigt_edited = 0.00M;
                    _MomspligtigtRV_edited = 0.00M;

                    // For a Subtotal of 1000 and BundRabatPct 2 this is 10 * 2 = 20.00; only the
                    // final amount is rounded.
                    _cKontantRabat = Math.Round((_Subtotal / 100) * _KontantRabat, 2, MidpointRounding.AwayFromZero);
                    _Momspligtigt_edited = _Momspligtigt - _cKontantRabat;
                    _Momspligtigt = _Momspligtigt_edited;
                    if (_MomsKode == 1)
                        _Moms = Math.Round((_Momspligtigt + _IaltExt) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);

                    // Ialt is built from the reduced subtotal, while the Subtotal column written
                    // below keeps the undiscounted sum.
                    _Subtotal_edited = _Subtotal - _cKontantRabat;
                    _Ialt = _Subtotal_edited + _IaltExt + _Moms;

                    // The RV amounts repeat the same steps on their own line columns with the same
                    // percentages, so the two sets are computed side by side and never converted
                    // from each other.
                    _cKontantRabatRV = Math.Round((_SubtotalRV / 100) * _KontantRabat, 2, MidpointRounding.AwayFromZero);
                    _MomspligtigtRV_edited = _MomspligtigtRV - _cKontantRabatRV;
                    _MomspligtigtRV = _MomspligtigtRV_edited;
                    if (_MomsKode == 1)
                        _MomsRV = Math.Round((_MomspligtigtRV + _IaltExtRV) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);

                    _SubtotalRV_edited = _SubtotalRV - _cKontantRabatRV;
                    _IaltRV = _SubtotalRV_edited + _IaltExtRV + _MomsRV;



                }
                else
                {
                    // Without a discount, KontantRabat stays zero and Momspligtigt is left
                    // unreduced.
                    _Ialt = _Subtotal + _IaltExt + _Moms;
                    _IaltRV = _SubtotalRV + _IaltExtRV + _MomsRV;

                }

                // Only the first header row is written. Momspligtigt and MomspligtigtRV are stored
                // with their per-line charges added, which matches the base that moms was computed
                // on.
                _dtFakHoved.Rows[0]["KontantRabat"] = _cKontantRabat;
                _dtFakHoved.Rows[0]["Subtotal"] = _Subtotal;
                _dtFakHoved.Rows[0]["Momspligtigt"] = _Momspligtigt + _IaltExt;
                _dtFakHoved.Rows[0]["Moms"] = _Moms;
                _dtFakHoved.Rows[0]["Ialt"] = _Ialt;

                _dtFakHoved.Rows[0]["SubtotalRV"] = _SubtotalRV;
                _dtFakHoved.Rows[0]["MomspligtigtRV"] = _MomspligtigtRV + _IaltExtRV;
                _dtFakHoved.Rows[0]["MomsRV"] = _MomsRV;
                _dtFakHoved.Rows[0]["IaltRV"] = _IaltRV;

                // AcceptChanges resets the row state to Unchanged before the update call, so the
                // table no longer reports these edits as pending.
                _dtFakHoved.AcceptChanges();

                int _result;
                _result = 0;
                // Any other SqlConnectTranactionsType value skips saving, yet the method still
                // returns true. The transactional branch uses the shared GlobalVar connection and
                // transaction, so it joins whatever transaction is open there.
                if (_sqlType == SqlConnectTranactionsType.No_Transactions_used)
                {
                    _result = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                }
                else if (_sqlType == SqlConnectTranactionsType.Transactions_used)
                {
                    _result = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }



                _faktura_kreditgraf_beregneret = true;
            }
            catch
            {
                _faktura_kreditgraf_beregneret = false;
            }

            // This block runs after the catch, so the form is closed and disposed whether or not
            // the calculation failed.
            if (_with_loader)
            {
                fBusy.CloseWaitForm(10);
                fBusy.Dispose();
            }

            return _faktura_kreditgraf_beregneret;
        }

        /// <summary>
        /// Does the same calculation and save as the DataTable overload, with the sums taken by
        /// LINQ over the line objects. An empty list sums to zero, so every total comes out zero
        /// without any exception. A null list throws inside the try and gives false.
        /// </summary>
        public static bool calculate_and_update_invoice_head(DataTable _dtFakHoved, List<sales_line_class.sales_line_data> FakLines, SqlConnectTranactionsType _sqlType, bool _with_loader)
        {
            CWaitFormSmall fBusy = new CWaitFormSmall();

            if (_with_loader)
            {
                fBusy.Show();
                fBusy.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                fBusy.settext1("Beregner faktura.");
            }
            else
                fBusy.Dispose();

            bool _faktura_kreditgraf_beregneret = false;
            decimal _Moms, _MomsRV, _IaltRV, _Ialt, _Subtotal, _SubtotalRV, _Momspligtigt, _MomspligtigtRV, _cKontantRabat, _cKontantRabatRV, _IaltExt, _IaltExtRV, _KontantRabat, _MomsPct;
            int _MomsKode;
            string _id;


            _MomsKode = 0;
            _Subtotal = 0.00M;
            _SubtotalRV = 0.00M;
            _Ialt = 0.00M;
            _IaltRV = 0.00M;
            _Moms = 0.00M;
            _MomsRV = 0.00M;
            _cKontantRabat = 0.00M;
            _cKontantRabatRV = 0.00M;
            _IaltExt = 0.00M;
            _IaltExtRV = 0.00M;
            _MomsPct = 0.00M;


            try
            {
                // A header row with no column of this name throws here, and the method returns
                // false.
                _id = _dtFakHoved.Rows[0]["id"].ToString();
                _MomsKode = 0;
                int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out _MomsKode);
                _MomsPct = 0.00M;
                decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _MomsPct);
                _KontantRabat = 0.00M;
                decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out _KontantRabat);

                _Subtotal = 0.00M;
                var _Sum_Ialt = FakLines.Sum(item => item.Ialt);
                // The sum is round-tripped through text into _Subtotal; a value that fails to
                // parse leaves it at zero.
                decimal.TryParse(_Sum_Ialt.ToString(), out _Subtotal);

                _Momspligtigt = 0.00M;
                // This Where filter matches the DataTable filter Moms <> 0.00, so both overloads
                // select the same taxable lines.
                var _Sum_Ialt_Moms = FakLines.Where(w => w.Moms != 0.00M).Sum(item => item.Ialt);
                decimal.TryParse(_Sum_Ialt_Moms.ToString(), out _Momspligtigt);

                _IaltExt = 0.00M;
                var _AfgiftPrLine = FakLines.Where(w => w.Moms != 0.00M).Sum(item => item.AfgiftPrLine);
                decimal.TryParse(_AfgiftPrLine.ToString(), out _IaltExt);

                _SubtotalRV = 0.00M;
                var _Sum_IaltRV = FakLines.Sum(item => item.IaltRV);
                decimal.TryParse(_Sum_IaltRV.ToString(), out _SubtotalRV);

                _MomspligtigtRV = 0.00M;
                // _Sum_IaltRV is reused for the filtered sum only after the unfiltered value has
                // already been copied into _SubtotalRV.
                _Sum_IaltRV = FakLines.Where(w => w.Moms != 0.00M).Sum(item => item.IaltRV);
                decimal.TryParse(_Sum_IaltRV.ToString(), out _MomspligtigtRV);

                _IaltExtRV = 0.00M;
                var _AfgiftPrLineRV = FakLines.Where(w => w.Moms != 0.00M).Sum(item => item.AfgiftPrLineRV);
                decimal.TryParse(_AfgiftPrLineRV.ToString(), out _IaltExtRV);

                // moms
                if (_MomsKode == 1)
                {
                    _Moms = Math.Round((_Momspligtigt + _IaltExt) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    _MomsRV = Math.Round((_MomspligtigtRV + _IaltExtRV) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                    _Moms = 0.00M;

                // Uses the same discount steps as the DataTable overload. For example,
                // BundRabatPct 10 on a Subtotal of 500, with all lines taxable at MomsPct 25,
                // gives KontantRabat 50, Momspligtigt 450, Moms 112.50 and Ialt 562.50.
                if (_KontantRabat > 0.00M)
                {
                    decimal _Momspligtigt_edited;
                    decimal _MomspligtigtRV_edited;
                    decimal _Subtotal_edited, _SubtotalRV_edited;

                    _Momspligtigt_edited = 0.00M;
                    _MomspligtigtRV_edited = 0.00M;

                    _cKontantRabat = Math.Round((_Subtotal / 100) * _KontantRabat, 2, MidpointRounding.AwayFromZero);
                    _Momspligtigt_edited = _Momspligtigt - _cKontantRabat;
                    _Momspligtigt = _Momspligtigt_edited;
                    if (_MomsKode == 1)
                        _Moms = Math.Round((_Momspligtigt + _IaltExt) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);

                    _Subtotal_edited = _Subtotal - _cKontantRabat;
                    _Ialt = _Subtotal_edited + _IaltExt + _Moms;

                    _cKontantRabatRV = Math.Round((_SubtotalRV / 100) * _KontantRabat, 2, MidpointRounding.AwayFromZero);
                    _MomspligtigtRV_edited = _MomspligtigtRV - _cKontantRabatRV;
                    _MomspligtigtRV = _MomspligtigtRV_edited;
                    if (_MomsKode == 1)
                        _MomsRV = Math.Round((_MomspligtigtRV + _IaltExtRV) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);

                    _SubtotalRV_edited = _SubtotalRV - _cKontantRabatRV;
                    _IaltRV = _SubtotalRV_edited + _IaltExtRV + _MomsRV;



                }
                else
                {
                    _Ialt = _Subtotal + _IaltExt + _Moms;
                    _IaltRV = _SubtotalRV + _IaltExtRV + _MomsRV;

                }

                _dtFakHoved.Rows[0]["KontantRabat"] = _cKontantRabat;
                _dtFakHoved.Rows[0]["Subtotal"] = _Subtotal;
                _dtFakHoved.Rows[0]["Momspligtigt"] = _Momspligtigt + _IaltExt;
                _dtFakHoved.Rows[0]["Moms"] = _Moms;
                _dtFakHoved.Rows[0]["Ialt"] = _Ialt;

                _dtFakHoved.Rows[0]["SubtotalRV"] = _SubtotalRV;
                _dtFakHoved.Rows[0]["MomspligtigtRV"] = _MomspligtigtRV + _IaltExtRV;
                _dtFakHoved.Rows[0]["MomsRV"] = _MomsRV;
                _dtFakHoved.Rows[0]["IaltRV"] = _IaltRV;

                _dtFakHoved.AcceptChanges();

                int _result;
                _result = 0;
                // As in the first overload, no save happens for any other transaction type value.
                if (_sqlType == SqlConnectTranactionsType.No_Transactions_used)
                {
                    _result = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                }
                else if (_sqlType == SqlConnectTranactionsType.Transactions_used)
                {
                    _result = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }



                _faktura_kreditgraf_beregneret = true;
            }
            catch
            {
                _faktura_kreditgraf_beregneret = false;
            }

            if (_with_loader)
            {
                fBusy.CloseWaitForm(10);
                fBusy.Dispose();
            }

            return _faktura_kreditgraf_beregneret;
        }




        #endregion
        #region Create Invoice

        /// <summary>
        /// Creates only the temporary invoice head for a debtor, with no lines. It goes ahead only
        /// when create_sales_head_from_debtor_no returns exactly one head, and it returns true in
        /// every case, whether or not the head was stored.
        /// </summary>
        public static bool create_invoice(string _debtor_no, DateTime _delivery_date, decimal _bottom_discount_percentage, string _dimension, int _department, int _project_no, FakturaCreatedFrom _created_from, SqlDataAdapter da, SqlConnection cn)
        {

            List<sales_head_class.sales_head_data> _sales_head_list = new List<sales_head_class.sales_head_data>();

            // _annex_no stays -1 when no number is drawn, and that value appears in the message
            // below.
            int _annex_no = -1;

            _sales_head_list = create_sales_head_from_debtor_no(_debtor_no, _delivery_date, _bottom_discount_percentage,
                _dimension, _department, _project_no, _created_from,
                da, cn);

            bool _ok = false;
            if (_sales_head_list.Count() == 1)
            {

                _ok = true;

                #region Create Faktura


                if (_ok)
                {
                    #region Sql_tracking_START 

                    // Every path after StartTrackingOpen ends in exactly one of CommitTransAction
                    // or RollBackTracking below.
                    SqlTracking.StartTrackingOpen();
                    #endregion Sql_tracking_START


                    // A number of zero or less counts as failure and leads to the rollback.
                    _annex_no = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Temp", "Salg");

                    if (_annex_no > 0)
                    {
                        _sales_head_list[0].BilagsNr = _annex_no;
                        _sales_head_list[0].ReportFile_Id = 0;
                        int _faktura_temp_id = 0;

                        if (db_salgsbilag_func.create_fakhvd_tmp_TA(_sales_head_list[0]))
                        {
                            // The new head's key is read from FAKHVD_TMP right after the insert; a
                            // value that is unparsable or not positive counts as failure.
                            string _identity = module_functions.get_identity_from_table_WOC("FAKHVD_TMP", cn);
                            int.TryParse(_identity, out _faktura_temp_id);

                            if (_faktura_temp_id > 0)
                            {
                                _ok = true;
                            }
                            else
                                _ok = false;
                        }
                        else
                            _ok = false;
                    }
                    else
                        _ok = false;





                    #region Commit and rolback SQL-down
                    if (_ok)
                        SqlTracking.CommitTransAction();
                    else
                        SqlTracking.RollBackTracking();
                    #endregion Commit and rolback SQL-down


                }
                #endregion
            }
            // The message box is shown on every path, including when the head count was not one.
            MessageBox.Show("Count: invoice_head_list: " + _sales_head_list.Count().ToString() + " med faktura nr. " + _annex_no);

            return true;
        }

        /// <summary>
        /// This builds the temporary head, its lines and stock transactions in one tracked
        /// transaction, then updates stock after the commit. It returns false on any failure, and
        /// FakHvdTmp_id and _annex_no are set only as far as the steps got.
        /// </summary>
        /// <summary>
        /// As the form below, for callers that do not read the error list.
        /// </summary>
        public static bool create_invoice(string _debtor_no, out int FakHvdTmp_id, out int _annex_no, DateTime _delivery_date, decimal _bottom_discount_percentage,
            string _dimension, int _department, int _project_no, FakturaCreatedFrom _created_from, List<sales_line_class.sales_line_data_tmp> _sales_Line_Data_Tmp_list,
            List<sales_line_class.sales_line_data> _sales_Line_data_list, out List<sales_head_class.sales_head_data> invoice_head_list, SqlDataAdapter da, SqlConnection cn)
        {
            List<string> _error_list;
            return create_invoice(_debtor_no, out FakHvdTmp_id, out _annex_no, _delivery_date, _bottom_discount_percentage, _dimension, _department, _project_no, _created_from,
                _sales_Line_Data_Tmp_list, _sales_Line_data_list, out invoice_head_list, out _error_list, da, cn);
        }

        /// <summary>
        /// Gets its result by chaining steps on _ok. It builds exactly one head, then lines whose
        /// count must equal both input lists together, then inventory transactions. In one tracked
        /// transaction it then draws a number, inserts the FAKHVD_TMP head and each FAKLIN_TMP line
        /// with its inventory transaction, and recomputes and updates the head. Any failure inside
        /// the transaction rolls it back and returns false. _error_list is created empty, and
        /// nothing in this method adds to it.
        /// </summary>
        public static bool create_invoice(string _debtor_no,
            out int FakHvdTmp_id,
            out int _annex_no,
            DateTime _delivery_date,
                                decimal _bottom_discount_percentage,
                               string _dimension, int _department, int _project_no,
                               FakturaCreatedFrom _created_from,
            List<sales_line_class.sales_line_data_tmp> _sales_Line_Data_Tmp_list,
            List<sales_line_class.sales_line_data> _sales_Line_data_list,
                               out List<sales_head_class.sales_head_data> invoice_head_list,
                               out List<string> _error_list,

                               SqlDataAdapter da,
                               SqlConnection cn)
        {

            invoice_head_list = new List<sales_head_class.sales_head_data>();


            List<sales_line_class.sales_line_data> invoice_line_list = new List<sales_line_class.sales_line_data>();

            List<InvenTransactions> _inven_transactions_list = new List<InvenTransactions>();

            _error_list = new List<string>();

            _annex_no = -1;


            bool _ok = false;

            FakHvdTmp_id = 0;

            invoice_head_list = create_sales_head_from_debtor_no(_debtor_no, _delivery_date, _bottom_discount_percentage,
                                                                       _dimension, _department, _project_no, _created_from,
                                                                       da, cn);
            // With zero or several heads nothing is written, and the method returns false with
            // _annex_no -1 and FakHvdTmp_id 0.
            if (invoice_head_list.Count() == 1)
            {
                _ok = false;

                invoice_line_list = create_sales_line_list(invoice_head_list, _sales_Line_Data_Tmp_list, _sales_Line_data_list, _created_from, da, cn);

                int _cnt_Tmp, _cnt_faklin;
                _cnt_Tmp = _sales_Line_Data_Tmp_list.Count();
                _cnt_faklin = _sales_Line_data_list.Count();

                // The line builder must return one line per input item across both lists. For 3
                // temporary and 2 existing lines, any count other than 5 stops the method before a
                // transaction is opened.
                if (invoice_line_list.Count() == _cnt_Tmp + _cnt_faklin)
                    _ok = true;


                if (_ok)
                {
                    _ok = false;
                    for (int i = 0; i < invoice_line_list.Count(); i++)
                    {
                        InvenTransactions _transactLine = new InvenTransactions();


                        // Each transaction is built before any database write, from the line and
                        // from the head's customer name, Valuta, Kurs and tax_code.
                        _transactLine = module_functions.create_inven_transactions_from_sales_line(invoice_line_list[i], order_processing.Use_no_order, _bottom_discount_percentage,

                                                                                            _debtor_no, invoice_head_list[0].FakKundeNavn,
                                                                                            0,
                                                                                            invoice_head_list[0].Valuta,
                                                                                            invoice_head_list[0].Kurs.Value, invoice_head_list[0].tax_code.Value,
                                                                                            da, cn);



                        // A null result just leaves that line without a transaction. Such a line
                        // is later missed by FindIndex and is stored without one.
                        if (_transactLine != null)
                        {
                            _inven_transactions_list.Add(_transactLine);
                        }

                    }


                    // _ok becomes true even when some or all of the transactions came back null.
                    _ok = true;
                }
                #region Create Faktura


                if (_ok)
                {
                    _ok = false;
                    #region Sql_tracking_START 

                    // From here every path ends in either CommitTransAction or RollBackTracking
                    // below.
                    SqlTracking.StartTrackingOpen();

                    #endregion Sql_tracking_START



                    _annex_no = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Temp", "Salg");

                    if (_annex_no > 0)
                    {
                        invoice_head_list[0].BilagsNr = _annex_no;

                        invoice_head_list[0].ReportFile_Id = 0;

                        FakHvdTmp_id = 0;

                        if (db_salgsbilag_func.create_fakhvd_tmp_TA(invoice_head_list[0]))
                        {
                            string _identity = module_functions.get_identity_from_table_WOC("FAKHVD_TMP", cn);
                            // FakHvdTmp_id is an out value, so a caller still sees the parsed
                            // identity, like _annex_no, even when a later step rolls the
                            // transaction back.
                            int.TryParse(_identity, out FakHvdTmp_id);

                            if (FakHvdTmp_id > 0)
                            {
                                _ok = true;



                                #region Calcualate inventransactions_id

                                // This first calc_sales_lines pass runs with its last flag true,
                                // before the lines get BilagsNr and FakHvd_id; the second pass
                                // below passes false.
                                bool _OK_2 = module_functions.calc_sales_lines(invoice_head_list, invoice_line_list, GlobalVar.round_decimals_to, true, true);
                                for (int i = 0; i < invoice_line_list.Count(); i++)
                                {
                                    // Every line gets the drawn BilagsNr, the current time and the
                                    // new head's id as FakHvd_id before it is inserted.
                                    invoice_line_list[i].BilagsNr = _annex_no;
                                    invoice_line_list[i].c_date = DateTime.Now;

                                    invoice_line_list[i].FakHvd_id = FakHvdTmp_id;

                                    long _new_id = 0;
                                    string _identity_trans = "";


                                    int _index_i;
                                    _index_i = -1;
                                    // Transactions are matched to lines by comparing their
                                    // identification_id with the line's LinieNr, so this lookup
                                    // must run before identification_id is replaced below. With
                                    // duplicate LinieNr values, FindIndex returns the first match
                                    // each time.
                                    _index_i = _inven_transactions_list.FindIndex(a => a.identification_id == invoice_line_list[i].LinieNr);

                                    // _ok is reset for each line, so a line without a transaction
                                    // still goes on to its insert.
                                    _ok = true;
                                    if (_index_i >= 0)
                                    {
                                        _new_id = 0;
                                        // A new identification id is requested for each matched
                                        // line and read back directly afterwards from
                                        // TransAkt_Inven_Trans. The same value is then written
                                        // into both the transaction and the line, which links the
                                        // two.
                                        if (!db_no_serie_func.Get_Next_identification_id_TA(DateTime.Now))
                                        {
                                            _ok = false;
                                            // Breaking out with _ok false skips the remaining
                                            // lines and the head update, and leads to the
                                            // rollback.
                                            break;
                                        }

                                        _identity_trans = module_functions.get_identity_from_table_WOC("TransAkt_Inven_Trans", cn);
                                        long.TryParse(_identity_trans, out _new_id);
                                        _inven_transactions_list[_index_i].identification_id = _new_id;
                                        invoice_line_list[i].identification_id = _new_id;

                                        _inven_transactions_list[_index_i].annex_no = _annex_no;
                                    }
                                    else
                                        _ok = true;

                                    if (_ok)
                                    {
                                        // The line is inserted before its inventory transaction,
                                        // and both inserts happen inside the open tracked
                                        // transaction.
                                        if (!db_salgsbilag_func.create_faklin_TMP_TA(invoice_line_list[i]))
                                        {
                                            _ok = false;
                                            break;
                                        }

                                        if (_index_i >= 0)
                                        {
                                            if (!db_inven_transactions_func.create_inven_transaction(_inven_transactions_list[_index_i]))
                                            {
                                                _ok = false;
                                                break;
                                            }
                                        }

                                    }
                                }
                                #endregion Calcualate inventransactions_id


                                #region Calc and update FAKHVD_TMP

                                if (_ok)
                                {
                                    // The head gets the temporary key before the second line pass
                                    // and the totals, so update_fakhvd_tmp receives the key of the
                                    // row inserted above.
                                    invoice_head_list[0].id = FakHvdTmp_id;

                                    bool _OK_3 = module_functions.calc_sales_lines(invoice_head_list, invoice_line_list, GlobalVar.round_decimals_to, true, false);

                                    if (_OK_3)
                                        _OK_3 = module_functions.calc_head_totals(invoice_head_list, invoice_line_list);

                                    // A failed head total or update clears _ok, so the
                                    // transaction is rolled back.
                                    if (_OK_3)
                                        _OK_3 = db_salgsbilag_func.update_fakhvd_tmp(invoice_head_list[0]);

                                    _ok = _OK_3;

                                }


                                #endregion Calc and update FAKHVD_TMP
                            }
                            else
                                _ok = false;
                        }
                        else
                            _ok = false;
                    }
                    else
                        _ok = false;





                    #region Commit and rolback SQL-down
                    if (_ok)
                    {
                        // Inventory is updated only after the commit, so it runs outside the
                        // tracked transaction and cannot undo the committed invoice. On rollback
                        // it is skipped entirely.
                        SqlTracking.CommitTransAction();

                        #region Update inventory

                        bool _FakLin_tmp_updated2 = false;

                        // The caller's adapter is used only when cn is open and da is not null;
                        // otherwise a separate db_conn is opened and then disposed by the using
                        // block.
                        if (cn != null)
                            if (cn.State == ConnectionState.Open)
                                if (da != null)
                                {
                                    _FakLin_tmp_updated2 = true;
                                    module_functions.update_inventory_from_inven_transactions(FakHvdTmp_id, "FAKLIN_TMP", da);
                                }

                        if (!_FakLin_tmp_updated2)
                        {
                            using (var LocSqlConn = new db_conn("create_invoice - update_from_inven_transaction"))
                            {
                                module_functions.update_inventory_from_inven_transactions(FakHvdTmp_id, "FAKLIN_TMP", LocSqlConn.da);

                            }
                        }

                        #endregion Update inventory


                    }
                    else
                        SqlTracking.RollBackTracking();
                    #endregion Commit and rolback SQL-down

                }
                #endregion
            }
            // Returns _ok, which is false when the head count was not one, the line count
            // differed, or any step in the transaction failed.
            return _ok;
        }


        #endregion Create Faktura
        #endregion services_functions
    }
}
