/*
 * Computes per-line money amounts for sales lines and work-order lines: a unit price converted
 * with the header's Kurs, a line total after a percentage discount, per-unit and per-line excise
 * amounts, a percentage tax amount, and a margin percentage. Each method reads and writes fields
 * on the line object it is given, and most return that same object so callers can chain them. The
 * fields they read impose an order: PrisRV must be set before the totals and the margin, and the
 * totals and excise before the tax step. Currency handling is shared: a header Valuta that is
 * non-empty, differs from GlobalVar.ActiveStdValuta and has a positive Kurs triggers conversion by
 * Kurs/100; otherwise the value is copied. Most methods catch every exception, log it through
 * Log_files.Error_log_email and leave the line with whatever fields had been set before the
 * failure.
 */
using System;
namespace Landaro.Utilities
{
    public static partial class order_calculate
    {
        
        /// <summary>
        /// Sets PrisRV from Pris, rounding to _round_decimals_to places with midpoints away from
        /// zero; for example Pris 10.00 with Kurs 745 gives 10.00 × 7.45 = 74.50. A Pris of zero or
        /// below yields PrisRV 0, and an empty or standard Valuta or a Kurs of zero or below copies
        /// Pris unchanged. Math.Round throws for a decimals count outside 0 to 28; that exception
        /// is caught and logged, and PrisRV keeps its previous value. Run this before
        /// calc_sales_line_total and calc_sales_line_avance, which both read PrisRV.
        /// </summary>
        public static void calc_sales_line_price_RV(Enities.sales_head_class.sales_head_data _this_head, Enities.sales_line_class.sales_line_data _this_line, int _round_decimals_to)
        {
            try
            {
                // beregn stykpris i valuta som er oplyst på professionel kontrakt
                if (_this_line.Pris > 0.00m)
                {
                    if (_this_head.Valuta != "" && _this_head.Valuta != GlobalVar.ActiveStdValuta && _this_head.Kurs > 0.00m)
                    {
                        _this_line.PrisRV = Math.Round((decimal)(_this_line.Pris * (_this_head.Kurs / 100.00m)), _round_decimals_to, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // samme priser ved begge valutaer
                        _this_line.PrisRV = _this_line.Pris;
                    }
                }
                else
                {
                    _this_line.PrisRV = 0.00m;
                }
            }
            catch (Exception ex)
            {
                // The log key is the current time formatted by the current culture, with slashes
                // and spaces turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_total_line()", ex, "");
            }
        }

        /// <summary>
        /// Same conversion as the overload above, but it always rounds to 2 places and returns the
        /// line so it can be chained; for example Pris 9.99 with Kurs 133 gives 13.2867, stored as
        /// 13.29.
        /// </summary>
        public static Enities.sales_line_class.sales_line_data calc_sales_line_price_RV(Enities.sales_head_class.sales_head_data _this_head, Enities.sales_line_class.sales_line_data _this_line)
        {
            try
            {
                // beregn stykpris i valuta som er oplyst på professionel kontrakt
                if (_this_line.Pris > 0.00m)
                {
                    if (_this_head.Valuta != "" && _this_head.Valuta != GlobalVar.ActiveStdValuta && _this_head.Kurs > 0.00m)
                    {
                        _this_line.PrisRV = Math.Round((decimal)_this_line.Pris * ((decimal)_this_head.Kurs / 100.00m), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // samme priser ved begge valutaer
                        _this_line.PrisRV = _this_line.Pris;
                    }
                }
                else
                {
                    _this_line.PrisRV = 0.00m;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_total_line()", ex, "");
            }
            return _this_line;
        }
        /// <summary>
        /// Computes Ialt and IaltRV as the count still to settle, Antal minus FakAntal, times Pris
        /// and PrisRV respectively, so PrisRV must already be set. A negative remaining count
        /// passes the nonzero check and gives negative totals. A Pris of zero or below zeroes both
        /// totals even when PrisRV is positive.
        /// </summary>
        public static Enities.sales_line_class.sales_line_data calc_sales_line_total(Enities.sales_line_class.sales_line_data _this_line)
        {
            try
            {
                decimal line_cnt_to_be_invoiceCnt = 0.00m;
                // hvis der ikke er nogle der skal afregnes
                decimal.TryParse((_this_line.Antal - _this_line.FakAntal).ToString(), out line_cnt_to_be_invoiceCnt);
                if (line_cnt_to_be_invoiceCnt != 0.00m && _this_line.Pris > 0.00m)
                {
                    _this_line.Ialt = (decimal)line_cnt_to_be_invoiceCnt * _this_line.Pris;
                    _this_line.IaltRV = (decimal)line_cnt_to_be_invoiceCnt * _this_line.PrisRV;
                    // RabatPct is applied as a percentage of the unrounded total; for example Ialt
                    // 200.00 with RabatPct 10 removes 20.00 and leaves 180.00. Any nonzero value,
                    // negative included, is applied, and IaltRV is reduced by the same percentage.
                    if (_this_line.RabatPct != 0.00m)
                    {
                        // rabat
                        decimal rabat = 0.00m;
                        // A failed parse of the discount string would leave rabat at zero and Ialt
                        // undiscounted.
                        decimal.TryParse(((_this_line.Ialt / 100.00m) * _this_line.RabatPct).ToString(), out rabat);
                        _this_line.Ialt = (decimal)_this_line.Ialt - rabat;
                        // PrisRV
                        decimal rabatRv = 0.00m;
                        decimal.TryParse(((_this_line.IaltRV / 100.00m) * _this_line.RabatPct).ToString(), out rabatRv);
                        _this_line.IaltRV = _this_line.IaltRV - rabatRv;
                    }
                    // Rounding happens once, after the discount, so the discount is taken from the
                    // full-precision product and not from an already rounded amount.
                    _this_line.Ialt = Math.Round((decimal)_this_line.Ialt, 2, MidpointRounding.AwayFromZero);
                    _this_line.IaltRV = Math.Round((decimal)_this_line.IaltRV, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _this_line.Ialt = 0.00m;
                    _this_line.IaltRV = 0.00m;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_total_line()", ex, "");
            }
            return _this_line;
        }

        /// <summary>
        /// Derives AfgiftPrEnhed from AfgiftPrEnhedRV, then multiplies both by the remaining count
        /// (Antal minus FakAntal) into AfgiftPrLine and AfgiftPrLineRV, each rounded to 2 places.
        /// The _this_head argument supplies Valuta and Kurs for the conversion. Only the inner part
        /// sits inside the try block, so an exception from the first comparison or the first
        /// assignment reaches the caller instead of being logged.
        /// </summary>
        public static Enities.sales_line_class.sales_line_data calc_sales_line_excise_total(Enities.sales_head_class.sales_head_data _this_head, Enities.sales_line_class.sales_line_data _this_line)
        {
            int procent = 100;
            if (_this_line.AfgiftPrEnhedRV != 0.00m)
            {
                // på kontrakt kan afgift være angivet i RV, men ikke i standard valuta
                // standard afgiften angivet som RV - Opdaterer afgiften i stadard valuta
                _this_line.AfgiftPrEnhed = _this_line.AfgiftPrEnhedRV;

                try
                {
                    decimal line_cnt_to_be_invoiceCnt = 0.00m;
                    // hvis der ikke er nogle der skal afregnes
                    decimal.TryParse((_this_line.Antal - _this_line.FakAntal).ToString(), out line_cnt_to_be_invoiceCnt);
                    // When the remaining count is zero or AfgiftPrEnhedRV is negative, this block
                    // is skipped. AfgiftPrEnhed then keeps the copied RV value, and AfgiftPrLine
                    // and AfgiftPrLineRV keep whatever they held before.
                    if (line_cnt_to_be_invoiceCnt != 0.00m && _this_line.AfgiftPrEnhedRV > 0.00m)
                    {
                        // check om i utenlandsk valuta - og beregn
                        if (_this_head.Valuta != "" && _this_head.Valuta != GlobalVar.ActiveStdValuta && _this_head.Kurs > 0.00m)
                        {
                            // This divides by the rate, where the price conversion multiplies by
                            // it. For example, AfgiftPrEnhedRV 74.50 with Kurs 745 gives 74.50 /
                            // 7.45 = 10.00. A Kurs of 0 or below skips the conversion,
                            // leaving AfgiftPrEnhed equal to the RV value.
                            _this_line.AfgiftPrEnhed = Math.Round((decimal)(_this_line.AfgiftPrEnhedRV / (_this_head.Kurs / procent)), 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_this_head.Valuta == "" || _this_head.Valuta == GlobalVar.ActiveStdValuta)
                        {
                            _this_line.AfgiftPrEnhed = _this_line.AfgiftPrEnhedRV;
                        }

                        // Both line amounts use the unrounded count and are rounded only
                        // afterwards; for example a count of 3 with AfgiftPrEnhed 10.00 and
                        // AfgiftPrEnhedRV 74.50 gives 30.00 and 223.50.
                        _this_line.AfgiftPrLine = (decimal)line_cnt_to_be_invoiceCnt * _this_line.AfgiftPrEnhed;
                        _this_line.AfgiftPrLineRV = (decimal)line_cnt_to_be_invoiceCnt * _this_line.AfgiftPrEnhedRV;
                        _this_line.AfgiftPrLine = Math.Round((decimal)_this_line.AfgiftPrLine, 2, MidpointRounding.AwayFromZero);
                        _this_line.AfgiftPrLineRV = Math.Round((decimal)_this_line.AfgiftPrLineRV, 2, MidpointRounding.AwayFromZero);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_total_line_excise_tax (decimal)", ex, "");
                }
            }
            else
            {
                if (_this_line.AfgiftPrEnhedRV == 0.00m)
                {
                    // Reached only when AfgiftPrEnhedRV is zero; all four excise fields are
                    // cleared so that no earlier per-unit or per-line amount survives on the line.
                    _this_line.AfgiftPrEnhedRV = 0.00m;
                    _this_line.AfgiftPrEnhed = 0.00m;
                    _this_line.AfgiftPrLine = 0.00m;
                    _this_line.AfgiftPrLineRV = 0.00m;

                    _this_line.AfgiftPrLine = 0.00m;
                    _this_line.AfgiftPrLineRV = 0.00m;
                }
            }
            return _this_line;
        }

        /// <summary>
        /// Sets Moms and MomsRV to MomsPct percent of Ialt and IaltRV, adding AfgiftPrLine and
        /// AfgiftPrLineRV first when _calc_with_excise is true. The total and excise methods must
        /// therefore run before this one. Both results are rounded to 2 places with midpoints away
        /// from zero.
        /// </summary>
        public static Enities.sales_line_class.sales_line_data calc_sales_line_vat_total(Enities.sales_line_class.sales_line_data _this_line, bool _calc_with_excise)
        {
            int procent = 100;
            try
            {
                // Both Ialt and IaltRV must be nonzero. A line with either total at zero, a
                // MomsPct of zero or below, or a negative VareMomsKode gets zero amounts. Negative
                // totals pass the check and give negative amounts.
                if (_this_line.MomsPct > 0.00m && _this_line.VareMomsKode >= 0 && (_this_line.Ialt != 0.00m && _this_line.IaltRV != 0.00m))
                {
                    switch (_this_line.VareMomsKode)
                    {
                        // For example Ialt 180.00, AfgiftPrLine 20.00 and MomsPct 25 give (200.00
                        // × 25) / 100 = 50.00 with excise included, or 45.00 without it.
                        case 0: // Moms
                            if (_calc_with_excise)
                            {
                                decimal _Moms = Math.Round((((decimal)_this_line.Ialt + (decimal)_this_line.AfgiftPrLine) * (decimal)_this_line.MomsPct) / 100, 2, MidpointRounding.AwayFromZero);
                                decimal _Moms_RV = Math.Round((((decimal)_this_line.IaltRV + (decimal)_this_line.AfgiftPrLineRV) * (decimal)_this_line.MomsPct) / 100, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                                _this_line.MomsRV = _Moms_RV;
                            }
                            else if (!_calc_with_excise)
                            {
                                decimal _Moms = Math.Round((((decimal)_this_line.Ialt) * (decimal)_this_line.MomsPct) / 100, 2, MidpointRounding.AwayFromZero);
                                decimal _Moms_RV = Math.Round((((decimal)_this_line.IaltRV) * (decimal)_this_line.MomsPct) / 100, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                                _this_line.MomsRV = _Moms_RV;
                            }
                            break;

                        // Code 1 computes exactly the same amounts as code 0, since dividing by
                        // procent (100) matches the literal 100 used there.
                        case 1: // med i kr.
                            if (_calc_with_excise)
                            {
                                decimal _Moms = Math.Round((((decimal)_this_line.Ialt + (decimal)_this_line.AfgiftPrLine) * (decimal)_this_line.MomsPct) / (decimal)procent, 2, MidpointRounding.AwayFromZero);
                                decimal _Moms_RV = Math.Round((((decimal)_this_line.IaltRV + (decimal)_this_line.AfgiftPrLineRV) * (decimal)_this_line.MomsPct) / (decimal)procent, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                                _this_line.MomsRV = _Moms_RV;
                            }
                            else if (!_calc_with_excise)
                            {
                                decimal _Moms = Math.Round((((decimal)_this_line.Ialt) * (decimal)_this_line.MomsPct) / (decimal)procent, 2, MidpointRounding.AwayFromZero);
                                decimal _Moms_RV = Math.Round((((decimal)_this_line.IaltRV) * (decimal)_this_line.MomsPct) / (decimal)procent, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                                _this_line.MomsRV = _Moms_RV;
                            }
                            break;

                        // Code 2, and every code above 2 through the default branch, gives zero
                        // amounts even with a positive MomsPct.
                        case 2: // ingen moms
                            _this_line.Moms = 0.00m;
                            _this_line.MomsRV = 0.00m;
                            break;

                        default: // ingen moms med 0%
                            _this_line.Moms = 0.00m;
                            _this_line.MomsRV = 0.00m;
                            break;
                    }
                }
                else
                {
                    _this_line.Moms = 0.00m;
                    _this_line.MomsRV = 0.00m;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_line_vat_total(decimal)", ex, "");
            }
            return _this_line;
        }

        /// <summary>
        /// Sets avance to the percentage by which PrisRV exceeds the chosen base price:
        /// VareKøbsPris for "cost_price" or list_price for "list_price". For example PrisRV 125.00
        /// over a base of 100.00 gives 25, and a PrisRV below the base gives a negative figure. A
        /// base of zero or below yields 100, and any other _calc_from value stores 0. The result is
        /// not rounded, and PrisRV must already be set.
        /// </summary>
        public static Enities.sales_line_class.sales_line_data calc_sales_line_avance(Enities.sales_line_class.sales_line_data _this_line, string _calc_from)
        {
            try
            {
                decimal AvanceProcent = 0.00m;
                if (_calc_from == "cost_price")
                {
                    // udregn avance procent;
                    if (_this_line.VareKøbsPris > 0.00m)
                    {
                        AvanceProcent = (((decimal)_this_line.PrisRV / (decimal)_this_line.VareKøbsPris) - 1) * 100;
                    }
                    else
                    {
                        AvanceProcent = 100.00m;
                    }
                }
                else if (_calc_from == "list_price")
                {
                    // udregn avance procent;
                    if (_this_line.list_price > 0.00m)
                    {
                        AvanceProcent = (((decimal)_this_line.PrisRV / (decimal)_this_line.list_price) - 1) * 100;
                    }
                    else
                    {
                        AvanceProcent = 100.00m;
                    }
                }

                // indsæt de nye værdi i prisfelterne
                _this_line.avance = AvanceProcent;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_sales_line_avance(decimal)", ex, "");
            }
            return _this_line;
        }

        /// <summary>
        /// Work-order counterpart of calc_sales_line_total. It uses the full Antal, with no settled
        /// count subtracted, and computes only Ialt. The same percentage discount is applied before
        /// a single 2-place rounding, so Antal 4, Pris 50.00 and RabatPct 5 give 200.00 − 10.00 =
        /// 190.00. A zero Antal or a Pris of zero or below sets Ialt to 0.
        /// </summary>
        public static Data_class.WO.Work_order_tmp_lines calc_workorder_line_total(Data_class.WO.Work_order_tmp_lines _this_line)
        {
            try
            {
                if (_this_line.Antal != 0.00m && _this_line.Pris > 0.00m)
                {
                    _this_line.Ialt = _this_line.Antal * _this_line.Pris;

                    if (_this_line.RabatPct != 0.00m)
                    {
                        // rabat
                        decimal rabat = 0.00m;
                        // The discount is round-tripped through its string form; a failed parse
                        // would leave rabat at zero and Ialt undiscounted.
                        decimal.TryParse(((_this_line.Ialt / 100.00m) * _this_line.RabatPct).ToString(), out rabat);
                        _this_line.Ialt = _this_line.Ialt - rabat;
                    }
                    _this_line.Ialt = Math.Round(_this_line.Ialt, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _this_line.Ialt = 0.00m;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_workorder_line_total()", ex, "");
            }
            return _this_line;
        }

        /// <summary>
        /// Work-order counterpart of calc_sales_line_excise_total. It takes Valuta and Kurs from a
        /// Work_order_tmp_detail header and multiplies by the full Antal instead of a remaining
        /// count. As there, a zero Antal or a negative AfgiftPrEnhedRV leaves AfgiftPrLine and
        /// AfgiftPrLineRV unchanged, and only the inner part is inside the try block.
        /// </summary>
        public static Data_class.WO.Work_order_tmp_lines calc_workorder_line_excise_total(Data_class.WO.Work_order_tmp_detail _this_head, Data_class.WO.Work_order_tmp_lines _this_line)
        {
            int procent = 100;
            if (_this_line.AfgiftPrEnhedRV != 0.00m)
            {
                // på kontrakt kan afgift være angivet i RV, men ikke i standard valuta
                // standard afgiften angivet som RV - Opdaterer afgiften i stadard valuta
                _this_line.AfgiftPrEnhed = _this_line.AfgiftPrEnhedRV;

                try
                {
                    // afgiftsberegning ved prisliste
                    if (_this_line.Antal != 0.00m && _this_line.AfgiftPrEnhedRV > 0.00m)
                    {
                        // check om i utenlandsk valuta - og beregn
                        if (_this_head.Valuta != "" && _this_head.Valuta != GlobalVar.ActiveStdValuta && _this_head.Kurs > 0.00m)
                        {
                            // A Kurs of 0 or below skips the conversion, leaving
                            // AfgiftPrEnhed equal to the RV value.
                            _this_line.AfgiftPrEnhed = Math.Round((decimal)(_this_line.AfgiftPrEnhedRV / (_this_head.Kurs / procent)), 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_this_head.Valuta == "" || _this_head.Valuta == GlobalVar.ActiveStdValuta)
                        {
                            _this_line.AfgiftPrEnhed = _this_line.AfgiftPrEnhedRV;
                        }

                        // For example Antal 2 with AfgiftPrEnhedRV 74.50 and Kurs 745 gives
                        // AfgiftPrEnhed 10.00, AfgiftPrLine 20.00 and AfgiftPrLineRV 149.00.
                        _this_line.AfgiftPrLine = _this_line.Antal * _this_line.AfgiftPrEnhed;
                        _this_line.AfgiftPrLineRV = _this_line.Antal * _this_line.AfgiftPrEnhedRV;
                        _this_line.AfgiftPrLine = Math.Round((decimal)_this_line.AfgiftPrLine, 2, MidpointRounding.AwayFromZero);
                        _this_line.AfgiftPrLineRV = Math.Round((decimal)_this_line.AfgiftPrLineRV, 2, MidpointRounding.AwayFromZero);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_workorder_line_excise_total (decimal)", ex, "");
                }
            }
            else
            {
                if (_this_line.AfgiftPrEnhedRV == 0.00m)
                {
                    // Reached only for a zero AfgiftPrEnhedRV; every excise field on the line is
                    // cleared.
                    _this_line.AfgiftPrEnhedRV = 0.00m;
                    _this_line.AfgiftPrEnhed = 0.00m;
                    _this_line.AfgiftPrLine = 0.00m;
                    _this_line.AfgiftPrLineRV = 0.00m;

                    _this_line.AfgiftPrLine = 0.00m;
                    _this_line.AfgiftPrLineRV = 0.00m;
                }
            }
            return _this_line;
        }
        /// <summary>
        /// Work-order counterpart of calc_sales_line_vat_total that sets only Moms, from Ialt plus
        /// AfgiftPrLine when _calc_with_excise is true. It requires only Ialt to be nonzero. Codes
        /// 0 and 1 compute the same amount, while code 2 and any higher code give zero.
        /// </summary>
        public static Data_class.WO.Work_order_tmp_lines calc_workorder_vat_total(Data_class.WO.Work_order_tmp_lines _this_line, bool _calc_with_excise)
        {
            int procent = 100;
            try
            {
                if (_this_line.MomsPct > 0.00m && _this_line.VareMomsKode >= 0 && (_this_line.Ialt != 0.00m))
                {
                    switch (_this_line.VareMomsKode)
                    {
                        case 0: // Moms
                            if (_calc_with_excise)
                            {
                                decimal _Moms = Math.Round((((decimal)_this_line.Ialt + (decimal)_this_line.AfgiftPrLine) * (decimal)_this_line.MomsPct) / 100, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                            }
                            else if (!_calc_with_excise)
                            {
                                // For example Ialt 190.00 with MomsPct 25 gives 47.50.
                                decimal _Moms = Math.Round(((_this_line.Ialt) * _this_line.MomsPct) / 100, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                            }
                            break;

                        case 1: // med i kr.
                            if (_calc_with_excise)
                            {
                                decimal _Moms = Math.Round((((decimal)_this_line.Ialt + (decimal)_this_line.AfgiftPrLine) * (decimal)_this_line.MomsPct) / (decimal)procent, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                            }
                            else if (!_calc_with_excise)
                            {
                                decimal _Moms = Math.Round(((_this_line.Ialt) * _this_line.MomsPct) / (decimal)procent, 2, MidpointRounding.AwayFromZero);
                                _this_line.Moms = _Moms;
                            }
                            break;

                        case 2: // ingen moms
                            _this_line.Moms = 0.00m;
                            break;

                        default: // ingen moms med 0%
                            _this_line.Moms = 0.00m;
                            break;
                    }
                }
                else
                {
                    _this_line.Moms = 0.00m;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_line_vat_total(decimal)", ex, "");
            }
            return _this_line;
        }

        /// <summary>
        /// Returns the converted price instead of writing a line field, using the same rule as
        /// calc_sales_line_price_RV. A positive currency_price is multiplied by Exchange_rate/100
        /// when Currency is non-empty, differs from GlobalVar.ActiveStdValuta and the rate is
        /// positive; otherwise it is returned as is. A price of zero or below gives 0. A failure,
        /// such as an out-of-range _round_decimals_to, is logged and also returns 0.
        /// </summary>
        public static decimal calc_line_standard_currency_price(string Currency, decimal Exchange_rate, decimal currency_price, int _round_decimals_to)
        {
            decimal ValutaPrisRV = 0.00m;
            try
            {
                // beregn stykpris i valuta som er oplyst på professionel kontrakt
                if (currency_price > 0.00m)
                {
                    if (Currency != "" && Currency != GlobalVar.ActiveStdValuta && Exchange_rate > 0.00m)
                    {
                        ValutaPrisRV = Math.Round(currency_price * (Exchange_rate / 100.00m), _round_decimals_to, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // samme priser ved begge valutaer
                        ValutaPrisRV = currency_price;
                    }
                }
                else
                {
                    ValutaPrisRV = 0.00m;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "order_calculate.cs calc_total_line()", ex, "");
            }
            return ValutaPrisRV;
        }
        /// <summary>
        /// Returns _calc_from_price raised by _procentAvance percent and rounded to 2 places; for
        /// example 80.00 with 25 gives 100.00. When the result rounds to zero, for instance with a
        /// zero base or a percentage of −100, the ref argument is set to 0, so the caller sees a
        /// percentage of 0 alongside a price of 0. There is no try block, so an overflow reaches
        /// the caller.
        /// </summary>
        public static decimal Calc_new_price_avance(decimal _calc_from_price, ref decimal _procentAvance)
        {
            decimal _SalgsPrisRv = 0.00m;
            _SalgsPrisRv = Math.Round((decimal)_calc_from_price * (1.00m + (_procentAvance / 100)), 2, MidpointRounding.AwayFromZero);
            if (_SalgsPrisRv == 0.00m) _procentAvance = 0.00m;
            return _SalgsPrisRv;
        }
    }
}
