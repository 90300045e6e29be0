/*
 * Helper routines for sales and point-of-sale work: reading a table's last identity value,
 * left-padding strings, splitting and joining pipe-separated serial numbers, due dates and texts
 * from a list of payment terms, currency rates from a cached list, sales line and head totals, and
 * an item price lookup. Most methods catch their own exceptions and return a fixed fallback (null
 * or "", 1980-01-01, rate 100 and multiplier 1.00, false, or the price reached so far). The two
 * head-total methods sum the per-line Ialt, AfgiftPrLine and Moms values and their RV twins, so
 * those fields must hold values before they run. Each head-level result is read from and written
 * to the first element of the head list only.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        #region pOS functions

        /// <summary>
        /// _table_name, cn
        /// </summary>
        public static string get_identity_from_table_WOC(string _table_name, SqlConnection cn)
        {
            string id = "";

            // With no connection passed in, a db_conn is opened for this call and disposed by the
            // using block. With a connection passed in, the caller's connection is used and this
            // method does not close it.
            if (cn == null)
            {
                using (db_conn ConnDb = new db_conn("get_identity_from_table_WOC"))
                {
                    // IDENT_CURRENT returns the last identity value generated for the named table
                    // in any session. It returns NULL for an unknown table or one without an
                    // identity column, and ExecuteScalar gives DBNull, so the result becomes "".
                    // The table name is sent as a parameter, not built into the SQL text.
                    string sql = @"SELECT IDENT_CURRENT(@tbl_from) AS LastIdentity;";

                    SqlCommand cmd = new SqlCommand(sql, ConnDb.cn);
                    SqlParameter sp = cmd.Parameters.Add("@tbl_from", SqlDbType.VarChar);
                    sp.Direction = ParameterDirection.Input;
                    sp.Value = _table_name;

                    try
                    {
                        id = cmd.ExecuteScalar().ToString();
                    }
                    catch (Exception ex)
                    {
                        // Any exception during execution yields null, which callers can tell apart
                        // from the "" that a NULL identity produces.
                        id = null;
                    }
                    finally
                    {
                        cmd.Dispose();
                    }
                }
            }
            else
            {
                // The same query runs on the caller's connection. Only the command is disposed
                // here.
                string sql = @"SELECT IDENT_CURRENT(@tbl_from) AS LastIdentity;";

                SqlCommand cmd = new SqlCommand(sql, cn);
                SqlParameter sp = cmd.Parameters.Add("@tbl_from", SqlDbType.VarChar);
                sp.Direction = ParameterDirection.Input;
                sp.Value = _table_name;

                try
                {
                    id = cmd.ExecuteScalar().ToString();
                }
                catch (Exception ex)
                {
                    id = null;
                }
                finally
                {
                    cmd.Dispose();
                }
            }

            return id;
        }

        public static string FillWithZeroLeft(string _inputString, int _toLenght)
        {
            string resultString = "";

            // PadLeft only pads and never truncates. For example, "42" to length 5 gives "00042",
            // and "123456" to length 5 stays "123456". A null input throws, because nothing here
            // catches it.
            resultString = _inputString.PadLeft(_toLenght, '0');

            return resultString;
        }

        public static List<string> serie_no_string_to_list(string _serie_no_string)
        {
            List<string> _serie_no_list = new List<string>();

            // An empty string gives an empty list. A null argument is not equal to "", so it
            // reaches Contains and throws.
            if (_serie_no_string != "")
            {
                if (_serie_no_string.Contains("|"))
                {
                    // Split keeps empty tokens. "A||B" gives three entries, the middle one empty,
                    // and a trailing pipe gives a trailing empty entry.
                    string[] tokens = _serie_no_string.Split('|');
                    foreach (string item in tokens)
                    {
                        _serie_no_list.Add(item);
                    }
                }
                else
                    _serie_no_list.Add(_serie_no_string);
            }
            return _serie_no_list;
        }

        public static string serie_no_list_to_string(List<string> _serie_no_list)
        {
            string _serie_no_string = "";

            // This is the reverse of serie_no_string_to_list. ["A","B"] joins to "A|B", and an
            // empty list gives "". A list holding one empty item also gives "", which splits back
            // to an empty list, not to [""].
            if (_serie_no_list.Count() > 0)
            {
                int counter = 0;
                foreach (string item in _serie_no_list)
                {
                    counter++;

                    // The first item goes in without a separator, so the pipe only ever sits
                    // between items.
                    if (counter == 1)
                        _serie_no_string = item;
                    else
                        _serie_no_string = _serie_no_string + "|" + item;
                }
            }

            return _serie_no_string;
        }

        public static DateTime get_due_date(List<globale_class.BETALBET> _BETALBET_list, int _payId, DateTime _fromDate)
        {
            // 1980-01-01 is the value returned when anything in the calculation throws, for
            // example when Dage or Løbende cannot be converted to an int.
            DateTime _due_date = new DateTime(1980, 01, 01);
            try
            {
                // The date is rebuilt from year, month and day to drop any time of day, so the
                // result starts at midnight.
                DateTime _my_datetime = new DateTime(_fromDate.Year, _fromDate.Month, _fromDate.Day);
                // An empty list, or no entry whose Nr equals _payId, returns the from date itself
                // with its time removed.
                if (_BETALBET_list.Count() > 0)
                {
                    globale_class.BETALBET _temp_BETALBET = new globale_class.BETALBET();
                    _temp_BETALBET = _BETALBET_list.FirstOrDefault(x => x.Nr.Equals(_payId));
                    if (_temp_BETALBET != null)
                    {
                        // Dage is added last, on top of whatever base date the Løbende switch
                        // chooses.
                        int _dage = Convert.ToInt32(_temp_BETALBET.Dage);

                        int _lob_dage = Convert.ToInt32(_temp_BETALBET.Løbende);

                        // Løbende picks the base date: 0 keeps the from date, 1 moves to the next
                        // day, 2 takes the week end from ToolLib.DatesClass, and 3 takes the month
                        // end. Any other value falls through the switch and acts like 0. With
                        // Løbende 3 and Dage 14, the due date is the last day of the month plus 14
                        // days.
                        switch (_lob_dage)
                        {
                            case 0:
                                break;
                            case 1:
                                _my_datetime = _my_datetime.AddDays(1);
                                break;
                            case 2:
                                // The week number of _fromDate is worked out first, so that
                                // GetStartAndEndOfWeek can return the end of that same week.
                                int _weekIndex = ToolLib.DatesClass.WeekNum(_fromDate);
                                DateTime _week_start_date = new DateTime(2000, 01, 01);
                                DateTime _week_end_date = new DateTime(2000, 01, 01);

                                ToolLib.DatesClass.GetStartAndEndOfWeek(_fromDate, _fromDate.Year, _weekIndex, out _week_start_date, out _week_end_date);
                                _my_datetime = _week_end_date;
                                break;
                            case 3:
                                DateTime _month_start_date = new DateTime(2000, 01, 01);
                                DateTime _month_end_date = new DateTime(2000, 01, 01);

                                ToolLib.DatesClass.GetStartAndEndOfMonth(_fromDate.Year, _fromDate, out _month_start_date, out _month_end_date);
                                _my_datetime = _month_end_date;
                                break;
                        }
                        // A negative Dage moves the due date before the base date. A Dage of 0
                        // leaves the base date as it is.
                        _my_datetime = _my_datetime.AddDays(_dage);
                        _due_date = _my_datetime;
                    }
                    else
                        _due_date = _my_datetime;
                }
                else
                    _due_date = _my_datetime;
            }
            catch
            {
                _due_date = new DateTime(1980, 01, 01);
            }

            return _due_date;
        }

        public static string get_payment_text(List<globale_class.BETALBET> _BETALBET_list, int _payId)
        {
            string _payment_text = "";
            try
            {
                // A null list throws at Count and is caught, giving "". An entry found with a null
                // Tekst returns null rather than "".
                if (_BETALBET_list.Count() > 0)
                {
                    globale_class.BETALBET _temp_BETALBET = new globale_class.BETALBET();
                    // Only the first entry whose Nr equals _payId is used if Nr values repeat.
                    _temp_BETALBET = _BETALBET_list.FirstOrDefault(x => x.Nr.Equals(_payId));
                    if (_temp_BETALBET != null)
                    {
                        _payment_text = _temp_BETALBET.Tekst;
                    }
                    else
                        _payment_text = "";
                }
                else
                    _payment_text = "";
            }
            catch
            {
                _payment_text = "";
            }

            return _payment_text;
        }

        public static bool exist_currency(string _Valuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)
        {
            bool _return_result = false;
            // The defaults express a rate per 100 units: 100 and its multiplier 1.00 mean one to
            // one. They are returned whenever the currency is not found or an error occurs.
            _kurs = 100.00M;
            _kursDec = 1.00M;
            try
            {
                // GlobalVar.currency_list acts as a cache that is loaded from the database only
                // while it is empty. Once it is filled, later calls never reread the rates. An
                // empty currency table leaves the list empty, so the next call queries the
                // database again.
                if (GlobalVar.currency_list.Count() == 0)
                {
                    //get
                    DataTable _dt = db_currency_func.get_all_currency(da);

                    if (_dt.Rows.Count > 0)
                    {
                        GlobalVar.currency_list = list_converter.create_currency_list_from_table(_dt);
                        if (GlobalVar.currency_list.Count() == 0)
                        {
                        }
                    }
                }
                if (GlobalVar.currency_list.Count() > 0)
                {
                    currency_class.currency_data _temp_currency_Data = new currency_class.currency_data();
                    // Currency codes are matched without regard to case, and the first match wins.
                    _temp_currency_Data = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta.Equals(_Valuta, StringComparison.OrdinalIgnoreCase));

                    if (_temp_currency_Data != null)
                    {
                        _return_result = true;
                        // The rate comes from Kurs, and the multiplier is that rate divided by
                        // 100. For example, Kurs 745.50 gives _kurs 745.50 and _kursDec 7.455.
                        decimal.TryParse(get_currency_kurs(_Valuta, _temp_currency_Data).ToString(), out _kurs);
                        decimal.TryParse(get_currency_kurs_decimal(_kurs).ToString(), out _kursDec);
                    }
                    else
                    {
                        _return_result = false;
                        _kurs = 100.00M;
                        _kursDec = 1.00M;
                    }
                }
                else
                {
                    _return_result = false;
                    _kurs = 100.00M;
                    _kursDec = 1.00M;
                }
            }
            catch
            {
                _return_result = false;
                _kurs = 100.00M;
                _kursDec = 1.00M;
            }
            return _return_result;
        }

        public static decimal get_currency_kurs(string _Valuta, currency_class.currency_data _this_currency_Data)
        {
            decimal _kurs = 100.00M;

            try
            {
                // If Kurs does not parse, TryParse sets _kurs to 0, not to the 100 default. Only
                // an exception, such as a null _this_currency_Data, restores 100.
                decimal.TryParse(_this_currency_Data.Kurs.ToString(), out _kurs);
            }
            catch
            {
                _kurs = 100.00M;
            }

            return _kurs;
        }

        public static decimal get_currency_kurs_decimal(decimal _valKurs)
        {
            decimal _kursDec = 1.00M;

            try
            {
                // Dividing by 100 turns the per-100 rate into a multiplier, for example 745 into
                // 7.45, and 100 into 1.
                decimal.TryParse((_valKurs / 100).ToString(), out _kursDec);
            }
            catch
            {
                _kursDec = 1.00M;
            }
            return _kursDec;
        }

        #endregion

        #region order calculation

        public static bool calc_sales_lines(List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list, int _round_decimals_to, bool _calc_with_excise, bool _calc_avance)
        {
            bool _return_result = false;
            try
            {
                // An empty list of either kind returns false with nothing calculated. A null list
                // throws at Count and is caught as false.
                if (_line_list.Count() > 0 && _head_list.Count() > 0)
                {
                    //loop lines
                    for (int row = 0; row <= _line_list.Count() - 1; row++)
                    {
                        // Every line is priced against _head_list[0] only, and the steps run in
                        // this fixed order per line. If any step throws, the loop stops: earlier
                        // lines keep their new values, later lines are untouched, and false is
                        // returned.
                        order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[row], _round_decimals_to);
                        order_calculate.calc_sales_line_total(_line_list[row]);
                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[row]);
                        order_calculate.calc_sales_line_vat_total(_line_list[row], _calc_with_excise);
                        if (_calc_avance)
                            order_calculate.calc_sales_line_avance(_line_list[row], sales_settings.cal_avance_from);

                    }

                    // True means every line went through all the steps without an exception.
                    _return_result = true;
                }
                else
                    _return_result = false;
            }
            catch
            {
                _return_result = false;
            }

            return _return_result;
        }

        public static bool calc_head_totals(List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            bool _return_result = false;

            // Only null lists are guarded here. An empty head list still throws at _head_list[0],
            // which nothing in this method catches. An empty line list gives all-zero totals.
            if (_line_list_calc != null && _head_list != null)
            {
                decimal _Subtotal = decimal.Zero;
                decimal _excise_tax_hvd = 0;
                decimal _Momspligtigt = 0;
                decimal _BundRabat = 0;
                decimal _Moms = 0;
                decimal _Ialt = 0;

                decimal _SubtotalRV = decimal.Zero;
                decimal _excise_tax_hvdRV = 0;
                decimal _MomspligtigtRV = 0;
                decimal _BundRabatRV = 0;
                decimal _MomsRV = 0;
                decimal _IaltRV = decimal.Zero;

                for (int row = 0; row <= _line_list_calc.Count() - 1; row++)
                {
                    // Lines whose LinieType is 0 are left out of every total. .Value on the line
                    // fields throws if any of them is null.
                    if (_line_list_calc[row].LinieType != default(Int32))
                    {
                        _Subtotal += _line_list_calc[row].Ialt.Value;
                        _excise_tax_hvd += _line_list_calc[row].AfgiftPrLine.Value;
                        // A line counts toward the VAT base Momspligtigt only when its own Moms is
                        // nonzero. Every counted line still adds to Subtotal.
                        if (_line_list_calc[row].Moms != default(Decimal))
                        {
                            _Momspligtigt += _line_list_calc[row].Ialt.Value;
                        }
                        _SubtotalRV += _line_list_calc[row].IaltRV.Value;
                        _excise_tax_hvdRV += _line_list_calc[row].AfgiftPrLineRV.Value;
                        if (_line_list_calc[row].MomsRV != default(Decimal))
                        {
                            _MomspligtigtRV += _line_list_calc[row].IaltRV.Value;
                        }
                    }
                }

                //Moms
                if (_head_list[0].MomsPct > 0 && _Momspligtigt != decimal.Zero)
                {
                    _Momspligtigt += _excise_tax_hvd;
                    //calc moms
                    _Moms = decimal.Zero;
                    _Moms = Math.Round((_Momspligtigt * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);

                    _MomspligtigtRV += _excise_tax_hvdRV;
                    _MomsRV = decimal.Zero;
                    _MomsRV = Math.Round((_MomspligtigtRV * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    //set moms = 0
                    _Moms = decimal.Zero;
                    _MomsRV = decimal.Zero;
                }

                //Bundrabat
                if (_head_list[0].BundRabatPct > 0 && _Subtotal != decimal.Zero)
                {
                    decimal _calc1 = _Subtotal / 100;
                    _BundRabat = Math.Round(_calc1 * (_head_list[0].BundRabatPct.Value), 2, MidpointRounding.AwayFromZero);

                    //recalc moms after bundrabat (excise is taxed too)
                    #region recalc moms after bundrabat (excise is taxed too)

                    if(_Momspligtigt != decimal.Zero)
                    {
                        // Taking the excise out, subtracting the discount and adding the excise
                        // back has the net effect of lowering the base by the discount alone. In
                        // the example, 1050 becomes 950 and Moms becomes 237.50. When VAT did not
                        // apply, the excise was never added, so only the discount comes off and
                        // Moms stays 0 at MomsPct 0.
                        _Momspligtigt = _Momspligtigt - _excise_tax_hvd;
                        _Momspligtigt = _Momspligtigt - _BundRabat;
                        _Momspligtigt = _Momspligtigt + _excise_tax_hvd;

                        _Moms = decimal.Zero;
                        _Moms = Math.Round((_Momspligtigt * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    // Ialt is the discounted subtotal plus excise plus VAT. In the example, 900 +
                    // 50 + 237.50 gives 1187.50.
                    _Subtotal = _Subtotal - _BundRabat;
                    _Ialt = _Subtotal + _excise_tax_hvd + _Moms;

                    // The RV totals are computed independently from the RV line values with their
                    // own rounding. They are not converted from the non-RV results.
                    decimal _calc2 = _SubtotalRV / 100;
                    _BundRabatRV = Math.Round(_calc2 * (_head_list[0].BundRabatPct.Value), 2, MidpointRounding.AwayFromZero);

                    if (_MomspligtigtRV != decimal.Zero)
                    {
                        _MomspligtigtRV = _MomspligtigtRV - _excise_tax_hvdRV;
                        _MomspligtigtRV = _MomspligtigtRV - _BundRabatRV;
                        _MomspligtigtRV = _MomspligtigtRV + _excise_tax_hvdRV;

                        _MomsRV = decimal.Zero;
                        _MomsRV = Math.Round((_MomspligtigtRV * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    _SubtotalRV = _SubtotalRV - _BundRabatRV;
                    _IaltRV = _SubtotalRV + _excise_tax_hvdRV + _MomsRV;
                    #endregion
                }
                else
                {
                    // Without a discount, the VAT from the earlier step stands unchanged.
                    _Ialt = _Subtotal + _excise_tax_hvd + _Moms;

                    _IaltRV = _SubtotalRV + _excise_tax_hvdRV + _MomsRV;
                }

                // Momspligtigt is stored as it stands at the end, which includes the excise
                // whenever VAT applied.
                _head_list[0].excise_tax_hvd = _excise_tax_hvd;
                _head_list[0].Subtotal = _Subtotal;
                _head_list[0].Momspligtigt = _Momspligtigt;
                _head_list[0].Moms = _Moms;
                _head_list[0].Ialt = _Ialt;

                _head_list[0].excise_tax_hvd_RV = _excise_tax_hvdRV;
                _head_list[0].SubtotalRV = _SubtotalRV;
                _head_list[0].MomspligtigtRV = _MomspligtigtRV;
                _head_list[0].MomsRV = _MomsRV;
                _head_list[0].IaltRV = _IaltRV;

                _return_result = true;
            }


            return _return_result;
        }
        /// <summary>
        /// Lines are summed the same way as in calc_head_totals. The difference is that excise
        /// never enters the VAT base here: it is added only to the final total.
        /// </summary>
        public static bool calc_head_totals_tax_to_subtotal(ref List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            bool _return_result = false;

            if (_line_list_calc != null && _head_list != null)
            {
                decimal _Subtotal = decimal.Zero;
                decimal _excise_tax_hvd = 0;
                decimal _Momspligtigt = 0;
                decimal _BundRabat = 0;
                decimal _Moms = 0;
                decimal _Ialt = 0;

                decimal _SubtotalRV = decimal.Zero;
                decimal _excise_tax_hvdRV = 0;
                decimal _MomspligtigtRV = 0;
                decimal _BundRabatRV = 0;
                decimal _MomsRV = 0;
                decimal _IaltRV = decimal.Zero;

                for (int row = 0; row <= _line_list_calc.Count() - 1; row++)
                {
                    if (_line_list_calc[row].LinieType != default(Int32))
                    {
                        _excise_tax_hvd += _line_list_calc[row].AfgiftPrLine.Value;
                        _Subtotal += _line_list_calc[row].Ialt.Value;
                        if (_line_list_calc[row].Moms != default(Decimal))
                        {
                            _Momspligtigt += _line_list_calc[row].Ialt.Value;
                        }
                        _excise_tax_hvdRV += _line_list_calc[row].AfgiftPrLineRV.Value;
                        _SubtotalRV += _line_list_calc[row].IaltRV.Value;
                        if (_line_list_calc[row].MomsRV != default(Decimal))
                        {
                            _MomspligtigtRV += _line_list_calc[row].IaltRV.Value;
                        }
                    }
                }

                //Moms
                if (_head_list[0].MomsPct > 0 && _Momspligtigt != decimal.Zero)
                {
                    //calc moms
                    _Moms = decimal.Zero;
                    _Moms = Math.Round((_Momspligtigt * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);

                    _MomsRV = decimal.Zero;
                    _MomsRV = Math.Round((_MomspligtigtRV * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    //set moms = 0
                    _Moms = decimal.Zero;
                    _MomsRV = decimal.Zero;
                }

                //Bundrabat
                if (_head_list[0].BundRabatPct > 0 && _Subtotal != decimal.Zero)
                {
                    decimal _calc1 = _Subtotal / 100;
                    _BundRabat = Math.Round(_calc1 * (_head_list[0].BundRabatPct.Value), 2, MidpointRounding.AwayFromZero);

                    //recalc moms after bundrabat (excise is taxed too)
                    #region recalc moms after bundrabat (excise is taxed too)

                    if (_Momspligtigt != decimal.Zero)
                    {
                        _Momspligtigt = _Momspligtigt - _BundRabat;

                        _Moms = decimal.Zero;
                        _Moms = Math.Round((_Momspligtigt * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    _Subtotal = _Subtotal - _BundRabat;
                    _Ialt = _Subtotal + _excise_tax_hvd + _Moms;

                    // The RV discount and VAT are worked out separately from the RV sums, each
                    // rounded to 2 decimals.
                    decimal _calc2 = _SubtotalRV / 100;
                    _BundRabatRV = Math.Round(_calc2 * (_head_list[0].BundRabatPct.Value), 2, MidpointRounding.AwayFromZero);

                    if (_MomspligtigtRV != decimal.Zero)
                    {
                        _MomspligtigtRV = _MomspligtigtRV - _BundRabatRV;

                        _MomsRV = decimal.Zero;
                        _MomsRV = Math.Round((_MomspligtigtRV * (_head_list[0].MomsPct.Value)) / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    _SubtotalRV = _SubtotalRV - _BundRabatRV;
                    _IaltRV = _SubtotalRV + _excise_tax_hvdRV + _MomsRV;
                    #endregion
                }
                else
                {
                    _Ialt = _Subtotal + _Moms;

                    _IaltRV = _SubtotalRV + _MomsRV;
                }


                // All results are written onto the first head element, just as calc_head_totals
                // does.
                _head_list[0].excise_tax_hvd = _excise_tax_hvd;
                _head_list[0].Subtotal = _Subtotal;
                _head_list[0].Momspligtigt = _Momspligtigt;
                _head_list[0].Moms = _Moms;
                _head_list[0].Ialt = _Ialt;

                _head_list[0].excise_tax_hvd_RV = _excise_tax_hvdRV;
                _head_list[0].SubtotalRV = _SubtotalRV;
                _head_list[0].MomspligtigtRV = _MomspligtigtRV;
                _head_list[0].MomsRV = _MomsRV;
                _head_list[0].IaltRV = _IaltRV;

                _return_result = true;
            }


            return _return_result;
        }


        /// <summary>
        /// The return value is the price in _valuta, and _prisRV is the price in
        /// GlobalVar.ActiveStdValuta, as the conversions below show. _kurs is a rate per 100 units,
        /// as in exist_currency.
        /// </summary>
        public static decimal get_price_item(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal _momsProcent, out decimal _prisRV, full_product _full_product, int _round_decimals, SqlDataAdapter da, SqlConnection cn)
        {
            _prisRV = decimal.Zero;
            decimal _calc_pris = decimal.Zero;
            int _moms;

            // A rounding of 0 is treated as 2 decimals, so whole-number rounding cannot be
            // requested.
            if (_round_decimals == 0)
                _round_decimals = 2;

            try
            {
                // An empty item number or a null _full_product returns 0, with _prisRV also 0.
                if (_vareNr != "")
                {
                    List<Landaro.Utilities.EF.VareSalgPrisKode> _VareSalgPrisKode_list = new List<Landaro.Utilities.EF.VareSalgPrisKode>();
                    List<Landaro.Utilities.Enities.vare_pris_palg.VarePrisSalg> _VarePrisSalg_list = new List<Landaro.Utilities.Enities.vare_pris_palg.VarePrisSalg>();

                    if (_full_product != null)
                    {
                        if (_prisKode != "")
                        {
                            // With a price code, the item's price rows and all price codes are
                            // read from the database on every call.
                            _VarePrisSalg_list = db_products_func.get_VarePrisSalg_by_product_no(_vareNr, da, cn);
                            _VareSalgPrisKode_list = db_products_func.get_all_VareSalgPrisKode(da, cn);

                            Landaro.Utilities.Enities.vare_pris_palg.VarePrisSalg _this_VarePrisSalg = new Landaro.Utilities.Enities.vare_pris_palg.VarePrisSalg();
                            Landaro.Utilities.EF.VareSalgPrisKode _this_VareSalgPrisKode = new Landaro.Utilities.EF.VareSalgPrisKode();

                            // A row in the requested currency is preferred. Failing that, the row
                            // with the same price code in GlobalVar.ActiveStdValuta is used.
                            _this_VarePrisSalg = _VarePrisSalg_list.FirstOrDefault(x => x.Valuta.Equals(_valuta, StringComparison.OrdinalIgnoreCase) && x.PrisKode.Equals(_prisKode, StringComparison.OrdinalIgnoreCase));
                            if (_this_VarePrisSalg == null)
                            {
                                _this_VarePrisSalg = _VarePrisSalg_list.FirstOrDefault(x => x.Valuta.Equals(GlobalVar.ActiveStdValuta, StringComparison.OrdinalIgnoreCase) && x.PrisKode.Equals(_prisKode, StringComparison.OrdinalIgnoreCase));
                            }

                            if (_this_VarePrisSalg != null)
                            {
                                _this_VareSalgPrisKode = _VareSalgPrisKode_list.FirstOrDefault(x => x.PrisKode.Equals(_prisKode, StringComparison.OrdinalIgnoreCase));

                                // This comparison ignores case, like the lookup above.
                                if (_this_VarePrisSalg.Valuta.Equals(_valuta, StringComparison.OrdinalIgnoreCase))
                                {
                                    // A null VarePris leaves the price at 0. A foreign price is
                                    // converted to the standard currency with the per-100 rate, so
                                    // a price of 100 at _kurs 745 gives a _prisRV of 745.00.
                                    if (_this_VarePrisSalg.VarePris.HasValue)
                                        _calc_pris = _this_VarePrisSalg.VarePris.Value;

                                    if (_valuta != GlobalVar.ActiveStdValuta)
                                    {
                                        if (_calc_pris != decimal.Zero)
                                            _prisRV = Math.Round(_calc_pris * (_kurs / 100), _round_decimals, MidpointRounding.AwayFromZero);
                                        else
                                            _prisRV = _calc_pris;
                                    }
                                    else
                                    {
                                        _prisRV = _calc_pris;
                                    }

                                }
                                else if (!_this_VarePrisSalg.Valuta.Equals(_valuta, StringComparison.OrdinalIgnoreCase) && _this_VarePrisSalg.Valuta.Equals(GlobalVar.ActiveStdValuta, StringComparison.OrdinalIgnoreCase))
                                {
                                    // A price stored only in the standard currency is converted
                                    // into _valuta by dividing by _kurs/100. For example, 745 at
                                    // _kurs 745 gives 100.00, while _prisRV keeps the stored 745
                                    // unrounded.
                                    _calc_pris = _this_VarePrisSalg.VarePris.Value;

                                    _calc_pris = Math.Round(_calc_pris / (_kurs / 100), _round_decimals, MidpointRounding.AwayFromZero);

                                    _prisRV = _this_VarePrisSalg.VarePris.Value;
                                }

                                // When the price code has InklMoms set, the stored prices include
                                // VAT. Both figures are then divided by 1 + _momsProcent/100
                                // without rounding, for example 125 at 25 percent to 100.
                                if (_this_VareSalgPrisKode != null)
                                {
                                    bool _inklMoms = false;
                                    if (_this_VareSalgPrisKode.InklMoms.HasValue)
                                        bool.TryParse(_this_VareSalgPrisKode.InklMoms.ToString(), out _inklMoms);
                                    //set the right price if inclusive vat = true
                                    if (_inklMoms)
                                    {
                                        try
                                        {
                                            // A _momsProcent of 0 leaves the stored prices
                                            // unchanged. Any exception in the division is caught
                                            // and ignored here.
                                            if (_momsProcent != decimal.Zero)
                                            {
                                                decimal _momsMulti = (_momsProcent + 100) / 100;
                                                _calc_pris = _calc_pris / _momsMulti;
                                                _prisRV = _prisRV / _momsMulti;
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }



                            }
                            else
                            {
                                // With no matching price row, the product's StdSalg is used as a
                                // standard-currency amount. The -1 is always overwritten, because
                                // TryParse sets _moms to 0 when Salgsmomskode does not parse.
                                _moms = -1;
                                int.TryParse(_full_product.Salgsmomskode.ToString(), out _moms);
                                decimal _stdSalg = decimal.Zero;
                                decimal.TryParse(_full_product.StdSalg.ToString(), out _stdSalg);

                                if (_valuta != GlobalVar.ActiveStdValuta)
                                {
                                    // For a foreign currency, StdSalg is divided by _kurs/100. For
                                    // example, 745 at _kurs 745 gives 100.00, and _prisRV is
                                    // StdSalg rounded.
                                    _calc_pris = Math.Round(_stdSalg / (_kurs / 100), _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                }
                                else if (_valuta == GlobalVar.ActiveStdValuta)
                                {
                                    _calc_pris = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                }

                                // VAT is divided out only when Salgsmomskode is 1. Unlike the
                                // price-code path, the result is rounded, so 125 at 25 percent
                                // gives 100.00.
                                if (_momsProcent != decimal.Zero && _moms == 1)
                                {
                                    decimal _momsMulti = (_momsProcent + 100) / 100;
                                    _calc_pris = Math.Round(_calc_pris / _momsMulti, _round_decimals, MidpointRounding.AwayFromZero);
                                    _prisRV = Math.Round(_prisRV / _momsMulti, _round_decimals, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        else
                        {
                            // Without a price code, no database reads are made, and the StdSalg
                            // fallback is applied directly.
                            _moms = -1;
                            int.TryParse(_full_product.Salgsmomskode.ToString(), out _moms);
                            decimal _stdSalg = decimal.Zero;
                            decimal.TryParse(_full_product.StdSalg.ToString(), out _stdSalg);

                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                _calc_pris = Math.Round(_stdSalg / (_kurs / 100), _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                            }
                            else if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                _calc_pris = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_stdSalg, _round_decimals, MidpointRounding.AwayFromZero);
                            }

                            if (_momsProcent != decimal.Zero && _moms == 1)
                            {
                                decimal _momsMulti = (_momsProcent + 100) / 100;
                                _calc_pris = Math.Round(_calc_pris / _momsMulti, _round_decimals, MidpointRounding.AwayFromZero);
                                _prisRV = Math.Round(_prisRV / _momsMulti, _round_decimals, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The error is logged together with the item number. The method then returns
                // whatever _calc_pris held when the exception occurred, and _prisRV keeps its last
                // assigned value.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "module_functions.cs get_price_item (" + _vareNr + ")", ex, "");
            }
            return _calc_pris;
        }

        
        #endregion
    }
}
