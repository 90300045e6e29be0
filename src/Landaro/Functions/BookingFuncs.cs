/*
 * Computes the amounts on sales lines, adds them up into header totals and assigns account numbers
 * to sale lines. The line calculators run a fixed chain of order_calculate steps on each line. The
 * calc_head_totals variants then read the line fields those steps fill (Ialt, AfgiftPrLine, Moms
 * and their RV twins), so lines must be calculated before header totals are built. Every header
 * method uses only the first element of the header list, applies the BundRabatPct discount at
 * header level, and writes the results back into that header object. One calc_head_totals overload
 * also copies the header into a DataTable and can save it through DbFunctionsAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.DAL;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Data.SqlClient;
using ToolLib;
using GemBox.Spreadsheet;
using EF = Landaro.Utilities.EF;


namespace Landaro.Functions
{
   #region class BookingFuncs

    /// <summary>
    /// class BookingFuncs
    /// </summary>
    public partial class BookingFuncs
    {
        /// <summary>
        /// calc_sales_lines without the markup pass.
        /// </summary>
        public static bool calc_sales_lines(Utilities.EF.FAKHVD_TMP _Header, List<Utilities.EF.FAKLIN_TMP> _Lines, int _round_decimals_to, bool _calc_with_excise = false) => calc_sales_lines(_Header, _Lines, _round_decimals_to, _calc_with_excise, false);

        /// <summary>
        /// get_sales_item_accounting
        /// </summary>
        /// <param name="_head_list"></param>
        /// <param name="_line_list"></param>
        /// <param name="_list_kont_sale"></param>
        /// <param name="_error_accont"></param>
        /// <param name="_error_accont_used"></param>
        /// <returns></returns>
        public static bool get_sales_item_accounting(List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list, List<kont_sale.kont_sale_line> _list_kont_sale, string _error_accont, ref string _error_accont_used)
        {
            bool ret_value = false;
            // Records whether any Sale line was seen, so a list of only other line types counts as
            // success while Sale lines that all fail the group checks give false.
            bool sales_item_fund = false;
            SalesLineTypes _value;
                
            try
            {
                foreach (sales_line_class.sales_line_data ld in _line_list)
                {
                    // Only lines whose LinieType maps to SalesLineTypes.Sale get accounts; every
                    // other type is left untouched.
                    _value = (SalesLineTypes)ld.LinieType;
                    if (_value == SalesLineTypes.Sale)
                    {
                        sales_item_fund = true;
                        // Negative groups make the line skipped with no error account and no
                        // message. The debitor group always comes from _head_list[0], so an empty
                        // header list throws here and the catch returns false.
                        if (ld.VareGruppe >= 0 && _head_list[0].FakKundeGruppe >= 0)
                        {
                            int _vare_gruppe = 0;
                            // The value is parsed from its text form, so this passes only when
                            // that text is a valid Int32. If either parse fails the line is
                            // skipped silently, like the negative case above.
                            bool _pass_1 = Int32.TryParse(ld.VareGruppe.ToString(), out _vare_gruppe);
                            int _debitor_group = 0;
                            bool _pass_2 = Int32.TryParse(_head_list[0].FakKundeGruppe.ToString(), out _debitor_group);
                            if (_pass_1 && _pass_2)
                            {
                                //Fi fundet
                                kont_sale.kont_sale_line fi;
                                // Find returns the first entry whose inclusive item-group range
                                // and debitor-group range both contain the values, so list order
                                // decides between overlapping ranges. Example: item group 15 and
                                // debitor group 3 match an entry with FraVareGruppe 10,
                                // TilVareGruppe 20, FraDebitorGruppe 1 and TilDebitorGruppe 5.
                                fi = _list_kont_sale.Find(x => (x.FraVareGruppe <= _vare_gruppe && x.TilVareGruppe >= _vare_gruppe)
                                                                        &&
                                                              (x.FraDebitorGruppe <= _debitor_group && x.TilDebitorGruppe >= _debitor_group));
                                if (fi != null)
                                {
                                    // Each of the three accounts is checked on its own, so a
                                    // matched entry can fill some accounts and send others to
                                    // _error_accont, with one message for each missing account.
                                    if (fi.VareSalgFinansNr != "")
                                        ld.VareSalgsFinansNr = fi.VareSalgFinansNr;
                                    else
                                    {
                                        ld.VareSalgsFinansNr = _error_accont;
                                        // Messages are appended to the caller's string and never
                                        // cleared, so text from earlier calls and earlier lines
                                        // stays, one line per entry separated by "\n".
                                        _error_accont_used += "Fejlkonto: Omsætning - linjenr. " + ld.LinieNr.ToString() + " varenr. " + ld.VareNr + " \n";
                                    }
                                    if (fi.VareForbrugFinansNr != "")
                                        ld.VareForbrugFinansNr = fi.VareForbrugFinansNr;
                                    else
                                    {
                                        ld.VareForbrugFinansNr = _error_accont;
                                        _error_accont_used += "Fejlkonto: Vareforbrug - linjenr. " + ld.LinieNr.ToString() + " varenr. " + ld.VareNr + " \n";
                                    }
                                    if (fi.LagerFinansNr != "")
                                        ld.LagerFinansNr = fi.LagerFinansNr;
                                    else
                                    {
                                        ld.LagerFinansNr = _error_accont;
                                        _error_accont_used += "Fejlkonto: Lagerværdi - linjenr. " + ld.LinieNr.ToString() + " varenr. " + ld.VareNr + " \n";
                                    }
                                }
                                else
                                {
                                    // With no matching range, all three accounts get _error_accont
                                    // and a single message is added for the line.
                                    ld.VareSalgsFinansNr = _error_accont;
                                    ld.VareForbrugFinansNr = _error_accont;
                                    ld.LagerFinansNr = _error_accont;
                                    _error_accont_used += "Fejlkonto: Salgskontering mangler - linjenr. " + ld.LinieNr.ToString() + " varenr. " + ld.VareNr + " \n";
                                }
                                // Set even when error accounts were used, so a true result does
                                // not mean every account was found; the caller has to inspect
                                // _error_accont_used.
                                ret_value = true;
                            }
                        }
                    }
                }
                // Sale lines existed but none passed the group checks, so ret_value stays false.
                if (ret_value == false && sales_item_fund == false)
                    ret_value = true;
            }
            catch
            {
                // Any exception gives false, but lines already handled keep the accounts they were
                // given.
                ret_value = false;
            }
            return ret_value;
        }

        /// <summary>
        /// calc_sales_lines
        /// </summary>
        /// <param name="_head_list"></param>
        /// <param name="_line_list"></param>
        /// <param name="_round_decimals_to"></param>
        /// <param name="_calc_with_excise"></param>
        /// <param name="_calc_avance"></param>
        /// <returns></returns>
        public static bool calc_sales_lines(List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list, int _round_decimals_to, bool _calc_with_excise, bool _calc_avance)
        {
            // Returns true only when both lists are non-empty and every line went through the
            // whole chain without an exception.
            bool ret_value = false;
            try
            {
                // Empty lists return false without touching any line. A null list throws on Count,
                // which the catch also turns into false.
                if (_line_list.Count() > 0 && _head_list.Count() > 0)
                {
                    // Each line goes through price, line total, excise total, vat total and
                    // optionally avance in this order, the same order used by the other line
                    // overloads. Keep the overloads in step when changing the chain.
                    for (int i = 0; i <= _line_list.Count() - 1 ; i++)
                    {
                        //line price
                        order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[i], _round_decimals_to);
                        //sale line total--------------------------------------------------
                        order_calculate.calc_sales_line_total(_line_list[i]);
                        //excise total-----------------------------------------------------
                        order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[i]);
                        //vat total--------------------------------------------------------
                        order_calculate.calc_sales_line_vat_total(_line_list[i], _calc_with_excise);
                        // Avance is calculated only when asked for, and its basis comes from the
                        // static setting sales_settings.cal_avance_from, not from a parameter.
                        if (_calc_avance)
                            order_calculate.calc_sales_line_avance(_line_list[i], sales_settings.cal_avance_from);
                    }
                    // All lines share the one header _head_list[0]; any further header entries are
                    // ignored.
                    ret_value = true;
                }
                else
                    ret_value = false;
            }
            catch
            {
                // An exception on line n leaves lines before n recalculated and lines from n
                // onward unchanged, and the method returns false.
                ret_value = false;
            }
            return ret_value;
        }

        /// <summary>
        /// calc_sales_lines
        /// </summary>
        /// <param name="_Header"></param>
        /// <param name="_Lines"></param>
        /// <param name="_round_decimals_to"></param>
        /// <param name="_calc_with_excise"></param>
        /// <param name="_calc_avance"></param>
        /// <returns></returns>
        public static bool calc_sales_lines(Utilities.EF.FAKHVD_TMP _Header, List<Utilities.EF.FAKLIN_TMP> _Lines, int _round_decimals_to, bool _calc_with_excise, bool _calc_avance)
        {
            // Same chain as the list-based overload, but for the FAKHVD_TMP/FAKLIN_TMP entity
            // types.
            bool ret_value = false;
            try
            {
                // A null header or an empty line list gives false. A null line list throws on
                // Count and is caught as false.
                if (_Lines.Count() > 0 && _Header != null)
                {
                    for (int i = 0; i <= _Lines.Count() - 1; i++)
                    {
                        //line price
                        order_calculate.calc_sales_line_price_RV(_Header, _Lines[i], _round_decimals_to);
                        //sale line total--------------------------------------------------
                        order_calculate.calc_sales_line_total(_Lines[i]);
                        //excise total-----------------------------------------------------
                        order_calculate.calc_sales_line_excise_total(_Header, _Lines[i]);
                        //vat total--------------------------------------------------------
                        order_calculate.calc_sales_line_vat_total(_Lines[i], _calc_with_excise);
                        if (_calc_avance)
                            order_calculate.calc_sales_line_avance(_Lines[i], sales_settings.cal_avance_from);
                    }
                    // True only after every line completed the chain.
                    ret_value = true;
                }
                else
                    ret_value = false;
            }
            catch
            {
                // As in the list overload, a failure partway through leaves the earlier lines
                // already recalculated.
                ret_value = false;
            }
            return ret_value;
        }

        /// <summary>
        /// The fourth argument is fixed to true for _calc_with_excise, and GemFakturaER is passed
        /// on positionally as _calc_avance, so this flag controls the avance step.
        /// </summary>
        public static bool calc_sales_line(Utilities.EF.FAKHVD_TMP _Header, Utilities.EF.FAKLIN_TMP _Line, int _round_decimals_to, bool GemFakturaER)
        {
            return calc_sales_line(_Header, _Line, _round_decimals_to, true, GemFakturaER);
        }

        /// <summary>
        /// calc_sales_line
        /// </summary>
        /// <param name="_Header"></param>
        /// <param name="_Line"></param>
        /// <param name="_round_decimals_to"></param>
        /// <param name="_calc_with_excise"></param>
        /// <param name="_calc_avance"></param>
        /// <returns></returns>
        public static bool calc_sales_line(Utilities.EF.FAKHVD_TMP _Header, Utilities.EF.FAKLIN_TMP _Line, int _round_decimals_to, bool _calc_with_excise, bool _calc_avance)
        {
            // Runs the same five-step chain on a single line.
            bool ret_value = false;
            try
            {
                // Both header and line must be non-null, otherwise false is returned without
                // calculating anything.
                if ( _Line != null && _Header != null )
                {
                        //line price
                        order_calculate.calc_sales_line_price_RV(_Header, _Line, _round_decimals_to);
                        //sale line total--------------------------------------------------
                        order_calculate.calc_sales_line_total(_Line);
                        //excise total-----------------------------------------------------
                        order_calculate.calc_sales_line_excise_total(_Header, _Line);
                        //vat total--------------------------------------------------------
                        order_calculate.calc_sales_line_vat_total(_Line, _calc_with_excise);
                        if (_calc_avance)
                            order_calculate.calc_sales_line_avance(_Line, sales_settings.cal_avance_from);
                    
                    ret_value = true;
                }
                else
                    ret_value = false;
            }
            catch
            {
                // An exception in any step returns false, and the steps that already ran keep
                // their changes on the line.
                ret_value = false;
            }
            return ret_value;
        }

        /// <summary>
        /// Always passes Save2Db true, so the header row is written to the database through cn.
        /// </summary>
        public static bool calc_head_totals(SqlConnection cn, List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc, DataTable _dt_head)
        {
            return calc_head_totals(cn, _head_list, _line_list_calc, _dt_head, true);
        }

        /// <summary>
        /// calc_head_totals opdater også i db
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="_head_list"></param>
        /// <param name="_line_list_calc"></param>
        /// <param name="_dt_head"></param>
        /// <param name="Save2Db"></param>
        /// <returns></returns>
        public static bool calc_head_totals(SqlConnection cn, List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc, DataTable _dt_head, bool Save2Db)
        {
            // True only when the header DataTable was filled successfully, whether or not it was
            // saved.
            bool ret_value = false;
            // Only null lists are checked. An empty header list passes this check and throws at
            // _head_list[0]. This method has no catch, so the exception reaches the caller.
            if (_line_list_calc != null && _head_list != null)
            {
                // Each figure is tracked twice, once plain and once with the RV suffix, and both
                // follow the same steps throughout.
                decimal ialt = 0;
                decimal excise_tax_hvd = 0;
                decimal momspligtigt = 0;
                decimal moms = 0;
                decimal ialt_RV = 0;
                decimal excise_tax_hvd_RV = 0;
                decimal momspligtigt_RV = 0;
                decimal moms_RV = 0;
                decimal rabat = 0;
                decimal rabat_RV = 0;
                decimal faknetweight = 0;
                decimal fakgrossweight = 0;
                decimal subtotal = 0;
                decimal subtotal_RV = 0;

                for (int i = 0; i <= _line_list_calc.Count() - 1; i++)
                {
                    // Lines with LinieType 0 add nothing to any total, not even weight.
                    if ((int?)_line_list_calc[i].LinieType != 0)
                    {
                        ialt += (decimal)_line_list_calc[i].Ialt;
                        excise_tax_hvd += (decimal)_line_list_calc[i].AfgiftPrLine;
                        // A line counts toward momspligtigt when its MomsPct is non-zero, and then
                        // both its excise and its Ialt are added. Example: Ialt 100, AfgiftPrLine
                        // 10 and MomsPct 25 add 110.
                        if ((decimal)_line_list_calc[i].MomsPct != 0)
                        {
                            momspligtigt += (decimal)_line_list_calc[i].AfgiftPrLine;
                            momspligtigt += (decimal)_line_list_calc[i].Ialt;
                        }
                        // moms starts as the sum of the line Moms values and keeps that sum unless
                        // the discount branch below recalculates it.
                        if ((decimal)_line_list_calc[i].Moms != 0)
                            moms += (decimal)_line_list_calc[i].Moms;

                        ialt_RV += (decimal)_line_list_calc[i].IaltRV;
                        excise_tax_hvd_RV += (decimal)_line_list_calc[i].AfgiftPrLineRV;
                        if ((decimal)_line_list_calc[i].MomsPct != 0)
                        {
                            momspligtigt_RV += (decimal)_line_list_calc[i].AfgiftPrLineRV;
                            momspligtigt_RV += (decimal)_line_list_calc[i].IaltRV;
                        }
                        if ((decimal)_line_list_calc[i].MomsRV != 0)
                            moms_RV += (decimal)_line_list_calc[i].MomsRV;
                        // Lines with no weight count as 0.
                        faknetweight += _line_list_calc[i].NetWeight ?? 0;
                        fakgrossweight += _line_list_calc[i].GrossWeight ?? 0;
                    }
                }
                //kalk rabat
                if ((decimal)_head_list[0].BundRabatPct > 0 && ialt != 0)
                {
                    decimal tmp_pct = ialt / 100;
                    rabat = Math.Round(tmp_pct * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    //afgiftpligt - der beregner afgift af ialt inkl. moms + moms af ialt inkl moms + hvis den indeholder name ændres momspligtigt moms
                    if (momspligtigt != 0)
                    {
                        // Subtracting and then re-adding excise_tax_hvd cancels out, so the net
                        // effect is momspligtigt minus rabat. moms is then recalculated from the
                        // header MomsPct and replaces the summed line Moms. Example: 1100 − 25 =
                        // 1075, and at 25 that gives 268.75.
                        momspligtigt -= excise_tax_hvd;
                        momspligtigt -= rabat;
                        momspligtigt += excise_tax_hvd;
                        moms = Math.Round(momspligtigt * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    // ialt is reduced only after rabat has been computed from the undiscounted
                    // ialt.
                    ialt -= rabat;

                    // The grand total is the discounted ialt plus excise plus moms.
                    subtotal = ialt + excise_tax_hvd + moms;

                    // The RV discount is computed from ialt_RV with the same header percentages,
                    // so rounding is done separately for each currency figure.
                    tmp_pct = ialt_RV / 100;
                    rabat_RV = Math.Round(tmp_pct * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    //afgiftpligt - der beregner afgift af ialt inkl. moms + moms af ialt inkl moms + hvis den indeholder name ændres momspligtigt moms
                    if (momspligtigt_RV != 0)
                    {
                        momspligtigt_RV -= excise_tax_hvd_RV;
                        momspligtigt_RV -= rabat_RV;
                        momspligtigt_RV += excise_tax_hvd_RV;
                        moms_RV = Math.Round(momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    ialt_RV -= rabat_RV;
                    subtotal_RV = ialt_RV + excise_tax_hvd_RV + moms_RV;

                }
                else
                {
                    // Without a discount, moms stays the plain sum of the line Moms values and is
                    // not recalculated from the header MomsPct.
                    subtotal = ialt + excise_tax_hvd + moms;
                    subtotal_RV = ialt_RV + excise_tax_hvd_RV + moms_RV;
                }

                //fortsæt...
                _head_list[0].excise_tax_hvd = excise_tax_hvd;
                // The header Subtotal receives the discounted line sum and the header Ialt
                // receives the grand total, so the header Ialt does not mean the same as the line
                // Ialt.
                _head_list[0].Subtotal = ialt;
                _head_list[0].Momspligtigt = momspligtigt;
                _head_list[0].Moms = moms;
                _head_list[0].Ialt = subtotal;
                // RV
                _head_list[0].excise_tax_hvd_RV = excise_tax_hvd_RV;
                _head_list[0].SubtotalRV = ialt_RV;
                _head_list[0].MomspligtigtRV = momspligtigt_RV;
                _head_list[0].MomsRV = moms_RV;
                _head_list[0].IaltRV = subtotal_RV;
                //vægt
                _head_list[0].NetWeight = faknetweight;
                _head_list[0].GrossWeight = fakgrossweight;

                // The header object has already been updated at this point, so a failed conversion
                // returns false but leaves the new totals in _head_list[0]. A save happens only
                // after a successful conversion and only when Save2Db is set.
                if (list_converter.update_datatable_from_sales_head_list<sales_head_class.sales_head_data>(_head_list, _dt_head, 0))
                {
                    if (Save2Db)
                        DbFunctionsAll.DoUpdate_WOC(_dt_head, 0, 1, true, "id", cn);
                    ret_value = true;
                }
            }
            return ret_value;
        }

        /// <summary>
        /// calc_head_totals
        /// </summary>
        /// <param name="_head_list"></param>
        /// <param name="_line_list_calc"></param>
        /// <returns></returns>
        public static bool calc_head_totals(List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            // An empty header list returns false without opening a connection. A null list throws
            // from Any.
            if (_head_list.Any())
            {
                // The connection lives only for this call and is disposed when the recursive call
                // returns.
                using (db_conn conn = new db_conn("calc_head_totals"))
                {
                    // The header row is loaded by the id of the first header, so that the
                    // DataTable passed on matches the header being totalled.
                    DataTable dt_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_head_list[0].id, conn.da);
                    // Save2Db false makes the DataTable get filled but not written, so this
                    // overload only refreshes the header object.
                    return BookingFuncs.calc_head_totals(conn.cn, _head_list, _line_list_calc, dt_head, false);
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the same header fields without weights and without a DataTable, computing moms
        /// from the header percentage in every case.
        /// </summary>
        public static bool calc_head_totals_old(List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            bool ret_value = false;
            if (_line_list_calc != null && _head_list != null)
            {
                decimal ialt = 0;
                decimal ialt_inkl_moms = 0;
                decimal excise_tax_hvd = 0;
                decimal momspligtigt = 0;
                decimal moms = 0;
                decimal ialt_RV = 0;
                decimal ialt_inkl_moms_RV = 0;
                decimal excise_tax_hvd_RV = 0;
                decimal momspligtigt_RV = 0;
                decimal moms_RV = 0;
                decimal rabat = 0;
                decimal rabat_RV = 0;
                // A line's Ialt counts toward momspligtigt only when its Moms is non-zero, and the
                // RV sum depends on MomsRV; excise is not added per line here.
                for (int i = 0; i <= _line_list_calc.Count() - 1; i++)
                {
                    if ((int?)_line_list_calc[i].LinieType != 0)
                    {
                        ialt += (decimal)_line_list_calc[i].Ialt;
                        excise_tax_hvd += (decimal)_line_list_calc[i].AfgiftPrLine;
                        if ((decimal)_line_list_calc[i].Moms != 0)
                            momspligtigt += (decimal)_line_list_calc[i].Ialt;

                        ialt_RV += (decimal)_line_list_calc[i].IaltRV;
                        excise_tax_hvd_RV += (decimal)_line_list_calc[i].AfgiftPrLineRV;
                        if ((decimal)_line_list_calc[i].MomsRV != 0)
                            momspligtigt_RV += (decimal)_line_list_calc[i].IaltRV;


                    }
                }

                // The RV moms uses the same condition, which is based only on the non-RV
                // momspligtigt. If the condition holds, the summed excise joins the taxable base
                // before moms is computed; otherwise both moms values are 0.
                if ((decimal)_head_list[0].MomsPct > 0 && momspligtigt != 0)
                {
                    // Example: taxable Ialt 800 plus excise 40 gives 840, and at MomsPct 25 moms
                    // is 210.00.
                    momspligtigt += excise_tax_hvd;
                    moms = Math.Round(momspligtigt * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    momspligtigt_RV += excise_tax_hvd_RV;
                    moms_RV = Math.Round(momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    moms = 0M;
                    moms_RV = 0M;
                }

                //kalk rabat
                if ((decimal)_head_list[0].BundRabatPct > 0 && ialt != 0)
                {
                    // Same discount rule as calc_head_totals: ialt / 100 × BundRabatPct, rounded
                    // to 2 decimals away from zero.
                    decimal tmp_pct = ialt / 100;
                    rabat = Math.Round(tmp_pct * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    //afgiftpligt - der beregner afgift af ialt inkl. moms + moms af ialt inkl moms + hvis den indeholder name ændres momspligtigt moms
                    if (momspligtigt != 0)
                    {
                        // Removing and re-adding excise cancels out, so only rabat lowers the base
                        // before moms is recalculated.
                        momspligtigt -= excise_tax_hvd;
                        momspligtigt -= rabat;
                        momspligtigt += excise_tax_hvd;
                        moms = Math.Round(momspligtigt * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    ialt -= rabat;
                    // The total includes excise on both the discount and the no-discount path.
                    ialt_inkl_moms = ialt + excise_tax_hvd + moms;

                    tmp_pct = ialt_RV / 100;
                    rabat_RV = Math.Round(tmp_pct * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    //afgiftpligt - der beregner afgift af ialt inkl. moms + moms af ialt inkl moms + hvis den indeholder name ændres momspligtigt moms
                    if (momspligtigt_RV != 0)
                    {
                        momspligtigt_RV -= excise_tax_hvd_RV;
                        momspligtigt_RV -= rabat_RV;
                        momspligtigt_RV += excise_tax_hvd_RV;
                        moms_RV = Math.Round(momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    ialt_RV -= rabat_RV;
                    ialt_inkl_moms_RV = ialt_RV + excise_tax_hvd_RV + moms_RV;

                }
                else
                {
                    ialt_inkl_moms = ialt + excise_tax_hvd + moms;
                    ialt_inkl_moms_RV = ialt_RV + excise_tax_hvd_RV + moms_RV;
                }

                //fortsæt...
                _head_list[0].excise_tax_hvd = excise_tax_hvd;
                _head_list[0].Subtotal = ialt;
                _head_list[0].Momspligtigt = momspligtigt;
                _head_list[0].Moms = moms;
                _head_list[0].Ialt = ialt_inkl_moms;
                // RV
                _head_list[0].excise_tax_hvd_RV = excise_tax_hvd_RV;
                _head_list[0].SubtotalRV = ialt_RV;
                _head_list[0].MomspligtigtRV = momspligtigt_RV;
                _head_list[0].MomsRV = moms_RV;
                _head_list[0].IaltRV = ialt_inkl_moms_RV;

                ret_value = true;
            }
            return ret_value;
        }

        /// <summary>
        /// Every line with a non-zero LinieType counts as taxable, whatever its own Moms or
        /// MomsPct. Excise is summed and stored but kept out of both the taxable base and the grand
        /// total.
        /// </summary>
        public static bool calc_head_totals_vat_with_offset_account(ref List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            bool ret_value = false;
            if (_line_list_calc != null && _head_list != null)
            {
                decimal ialt = 0;
                decimal ialt_inkl_moms = 0;
                decimal excise_tax_hvd = 0;
                decimal momspligtigt = 0;
                decimal moms = 0;
                decimal ialt_RV = 0;
                decimal ialt_inkl_moms_RV = 0;
                decimal excise_tax_hvd_RV = 0;
                decimal momspligtigt_RV = 0;
                decimal moms_RV = 0;
                decimal rabat = 0;
                decimal rabat_RV = 0;
                for (int i = 0; i <= _line_list_calc.Count() - 1; i++)
                {
                    if ((int?)_line_list_calc[i].LinieType != 0)
                    {
                        ialt += (decimal)_line_list_calc[i].Ialt;
                        excise_tax_hvd += (decimal)_line_list_calc[i].AfgiftPrLine;
                        // Only the line Ialt enters momspligtigt, never AfgiftPrLine.
                        momspligtigt += (decimal)_line_list_calc[i].Ialt;

                        ialt_RV += (decimal)_line_list_calc[i].IaltRV;
                        excise_tax_hvd_RV += (decimal)_line_list_calc[i].AfgiftPrLineRV;
                        momspligtigt_RV += (decimal)_line_list_calc[i].IaltRV;

                    }
                }
                //kalk moms
                if ((decimal)_head_list[0].MomsPct > 0)
                {
                    moms = Math.Round(momspligtigt * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    moms_RV = Math.Round(momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    moms = 0;
                    moms_RV = 0;
                }

                //kalk rabat
                if ((decimal)_head_list[0].BundRabatPct > 0 && ialt != 0)
                {
                    // Example: lines with Ialt 200 and 300, MomsPct 25 and BundRabatPct 10 give a
                    // base of 500, rabat 50, a new base of 450, moms 112.50, ialt 450 and a total
                    // of 562.50.
                    decimal tmp_pct = ialt / 100;
                    rabat = Math.Round(tmp_pct * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    if (momspligtigt != 0)
                    {
                        momspligtigt -= rabat;
                        // This recalculation runs on the discounted base without rechecking
                        // MomsPct.
                        moms = Math.Round(momspligtigt * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    ialt -= rabat;
                    // The total here is ialt plus moms only; excise_tax_hvd is stored on the
                    // header but not added to Ialt.
                    ialt_inkl_moms = ialt + moms;

                    tmp_pct = ialt_RV / 100;
                    rabat_RV = Math.Round(tmp_pct * (decimal)_head_list[0].BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    if (momspligtigt_RV != 0)
                    {
                        momspligtigt_RV -= rabat_RV;
                        moms_RV = Math.Round(momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    ialt_RV -= rabat_RV;
                    ialt_inkl_moms_RV = ialt_RV + moms_RV;

                }
                else
                {
                    // Without a discount the total is still ialt plus moms, with no excise.
                    ialt_inkl_moms = ialt + moms;
                    ialt_inkl_moms_RV = ialt_RV + moms_RV;
                }

                //fortsæt...
                _head_list[0].excise_tax_hvd = excise_tax_hvd;
                _head_list[0].Subtotal = ialt;
                _head_list[0].Momspligtigt = momspligtigt;
                _head_list[0].Moms = moms;
                _head_list[0].Ialt = ialt_inkl_moms;
                // RV
                _head_list[0].excise_tax_hvd_RV = excise_tax_hvd_RV;
                _head_list[0].SubtotalRV = ialt_RV;
                _head_list[0].MomspligtigtRV = momspligtigt_RV;
                _head_list[0].MomsRV = moms_RV;
                _head_list[0].IaltRV = ialt_inkl_moms_RV;

                // Returns true whenever both lists are non-null; an empty header list throws
                // before this point.
                ret_value = true;
            }
            return ret_value;
        }

    }
    #endregion class BookingFuncs
}
