/*
 * Works out the money figures of a sales order. get_sales_item_accounting gives each item line its
 * revenue, consumption and stock accounts from a table of group ranges. calc_sales_lines runs the
 * per-line calculation routines. The calc_head_totals variants add up the line amounts into
 * subtotal, excise, VAT base, VAT and total on the first head record. The variants differ in how
 * the VAT base is formed and whether the result goes to a DataTable or the database. Only
 * _head_list[0] is ever read or written. The totals read nullable line amounts through .Value and
 * have no try/catch, so those amounts must be set before any head total is computed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolLib;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.BusinessLogic
{
	public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true when at least one item line had non-negative groups and was given accounts,
        /// or when there are no item lines at all. Returns false when item lines exist but every
        /// one was skipped for a negative group, or when any exception is thrown. Lines of other
        /// types are never touched. An account that cannot be found is filled with _error_accont
        /// rather than failing the call, and a message is added to _error_accont_used.
        /// </summary>
        public static bool get_sales_item_accounting(List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list, List<Landaro.Utilities.Enities.kont_sale.kont_sale_line> _list_kont_sale, string _error_accont, ref string _error_accont_used)
        {
            // Stays false until a line is actually matched; the catch block also forces it back to
            // false.
            bool _result = false; // default er exception
            // Set by any item line, even one later skipped for negative groups, so only a list
            // with no item lines at all takes the "nothing to book" success path after the loop.
            bool _has_valid_linenr = false;
            FakturaLineTypes _linie_type;

            // Debitogruppe filter  - returnerer det første resultat med korrekt debitorgruppe og varegruppe
            int _debitor_group;
            int _vare_gruppe;
            bool _accGroup_match = false;

            // Reassigned for each matched line; it holds the range row found for the current line
            // only.
            Landaro.Utilities.Enities.kont_sale.kont_sale_line _sale_kont = null;

            try
            {
                foreach (Landaro.Utilities.Enities.sales_line_class.sales_line_data line in _line_list)
                {
                    // A null LinieType makes .Value throw, which the catch turns into a false
                    // result.
                    _linie_type = (FakturaLineTypes) line.LinieType.Value;

                    if (_linie_type == Landaro.Utilities.FakturaLineTypes.Vare)
                    {
                        // Service-only lists never set this flag, which is what lets them end as
                        // success after the loop.
                        _has_valid_linenr = true; // Hvis kun tjenester ryk ikke ved dem                       

                        // The debtor group always comes from the first head, so every line of the
                        // call is matched against the same customer group. A line whose item group
                        // is negative is left with its accounts unchanged and does not set
                        // _result.
                        if (line.VareGruppe >= 0 && _head_list[0].FakKundeGruppe >= 0)

                        // varegrupp < 0 => Tiche eller lager
                        {
                            _vare_gruppe = 0;
                            // Both groups go through ToString and TryParse, and both parses must
                            // succeed before any lookup is done.
                            _accGroup_match = int.TryParse(line.VareGruppe.ToString(), out _vare_gruppe);

                            _debitor_group = 0;
                            _accGroup_match = _accGroup_match && int.TryParse(_head_list[0].FakKundeGruppe.ToString(), out _debitor_group);

                            if (_accGroup_match)
                            {
                                // Find returns the first row whose item range and debtor range
                                // both contain the values, with both bounds inclusive. When ranges
                                // overlap, list order decides. Example: rows (item 1–10, debtor
                                // 1–5) then (item 5–5, debtor 1–99); item group 5 with debtor
                                // group 3 takes the first row.
                                _sale_kont = _list_kont_sale.Find(
                                    x =>
                                       x.FraVareGruppe <= _vare_gruppe &&
                                       x.TilVareGruppe >= _vare_gruppe &&
                                       x.FraDebitorGruppe <= _debitor_group &&
                                       x.TilDebitorGruppe >= _debitor_group);

                                if (_sale_kont != null)
                                {
                                    // Each of the three accounts is checked on its own. An empty
                                    // string in the matched row replaces only that account with
                                    // the error account and adds one message naming the account
                                    // kind, line number and item number.
                                    if (_sale_kont.VareSalgFinansNr != "") // Omsætning
                                        line.VareSalgsFinansNr = _sale_kont.VareSalgFinansNr;
                                    else
                                    {
                                        line.VareSalgsFinansNr = _error_accont;
                                        // Messages are only appended, never cleared, so text from
                                        // earlier calls stays in the ref string unless the caller
                                        // resets it.
                                        _error_accont_used += "Fejlkonto: Omsætning - linjenr. " + line.LinieNr.ToString() + " varenr. " + line.VareNr + " \n";
                                    }

                                    if (_sale_kont.VareForbrugFinansNr != "") // Vareforbrug
                                        line.VareForbrugFinansNr = _sale_kont.VareForbrugFinansNr;
                                    else
                                    {
                                        line.VareForbrugFinansNr = _error_accont;
                                        _error_accont_used += "Fejlkonto: Vareforbrug - linjenr. " + line.LinieNr.ToString() + " varenr. " + line.VareNr + " \n";
                                    }

                                    if (_sale_kont.LagerFinansNr != "") // Lager
                                        line.LagerFinansNr = _sale_kont.LagerFinansNr;
                                    else
                                    {
                                        line.LagerFinansNr = _error_accont;
                                        _error_accont_used += "Fejlkonto: Lagerværdi - linjenr. " + line.LinieNr.ToString() + " varenr. " + line.VareNr + " \n";
                                    }
                                }
                                else // Manglende sammenkodning 
                                {
                                    // No range row covers the pair, so all three accounts get the
                                    // error account and one message is written for the whole line.
                                    line.VareSalgsFinansNr = _error_accont;
                                    line.VareForbrugFinansNr = _error_accont;
                                    line.LagerFinansNr = _error_accont;

                                    _error_accont_used += "Fejlkonto: Salgskontering mangler - linjenr. " + line.LinieNr.ToString() + " varenr. " + line.VareNr + " \n";
                                }

                                // Success is recorded even when error accounts were used; the
                                // caller has to inspect _error_accont_used to see those cases.
                                _result = true; // Vi finder m0ske ingen linier at booke alligevel !
                            }
                        }
                    }
                }

                // Findes der ikke artikler 
                if ((!_result) && (!_has_valid_linenr)) _result = true;

                // Hvis der er en match er vi gode til at fortsætte. Hvis der ikke er nogle linier - så skal vi bare også have is i vole.
            }
            catch
            {
                // Lines already given accounts before the exception keep their new values, and
                // messages already appended stay in _error_accont_used.
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Runs the order_calculate routines line by line against the first head, in a fixed order
        /// for each line: the RV price with rounding, then the line total, excise, VAT, and
        /// optionally the margin. Returns true only if both lists are non-empty and no call throws.
        /// </summary>
        public static bool calc_sales_lines(List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list, int _round_decimals_to, bool _calc_with_excise, bool _calc_avance)
        {
            bool _result = false; // By default exception has happened

            try
            {
                // An empty line or head list returns false without calling any routine.
                if ((_line_list.Count() > 0) && (_head_list.Count() > 0))
                {
                    for (int y = 0; y <= _line_list.Count() - 1; y++)
                    {
                        // The same head record, _head_list[0], and the same rounding decimals are
                        // passed for every line.
                        Utilities.order_calculate.calc_sales_line_price_RV(_head_list[0], _line_list[y], _round_decimals_to);

                        Utilities.order_calculate.calc_sales_line_total(_line_list[y]);  //Beregn ialt ( ordreliniens Ialt ialt i valuta )
                        Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list[y]); //Beregn afgift sagt i valuta
                        // _calc_with_excise is passed through to the VAT routine unchanged.
                        Utilities.order_calculate.calc_sales_line_vat_total(_line_list[y], _calc_with_excise);  //Beregn moms

                        // The margin is computed only on request, and its basis is taken from the
                        // global sales_settings.cal_avance_from rather than from a parameter.
                        if (_calc_avance)
                            Utilities.order_calculate.calc_sales_line_avance(_line_list[y], sales_settings.cal_avance_from);
                    }

                    _result = true;
                }
                else _result = false;
            }
            catch
            {
                // An exception part-way through leaves the earlier lines recalculated while the
                // later ones are not, and the method still reports false.
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Sums the lines into base and RV totals on _head_list[0], applies the head's VAT
        /// percentage and footer discount, copies the head into _dt_head and writes the table
        /// through cn. Returns false if either list is null or the DataTable copy fails. An empty
        /// head list, or a null line amount, throws to the caller because there is no try/catch
        /// here.
        /// </summary>
        public static bool calc_head_totals(SqlConnection cn, List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc, DataTable _dt_head)
        {
            bool _result = false;

            if ((_line_list_calc != null) && (_head_list != null))
            {
                #region Variable declaring

                // The decimal(0,0,0,false,2) constructor gives zero with scale 2, that is 0.00.
                decimal _subtotal = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount = new decimal(0, 0, 0, false, 2);
                decimal _total_amount = new decimal(0, 0, 0, false, 2);

                // The same six figures are kept a second time for the RV amounts, which are summed
                // from the RV fields of the lines.
                decimal _subtotal_rv = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise_rv = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat_rv = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount_rv = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                decimal _total_amount_rv = new decimal(0, 0, 0, false, 2);

                #endregion

                #region Totalberegning
                for (int y = 0; y <= _line_list_calc.Count() - 1; y++) // Beregn totaler for alle linier
                {
                    // hvis nyt linie type feltet
                    System.Nullable<int> int_value;
                    int int_value_2;

                    int_value = _line_list_calc[y].LinieType;
                    int_value_2 = 0;

                    // Lines with LinieType 0 are left out. A null LinieType is counted, because
                    // null == 0 is false.
                    if (!(int_value == int_value_2))
                        {
                        // .Value throws if Ialt or AfgiftPrLine is null on a counted line.
                        _subtotal += _line_list_calc[y].Ialt.Value; // Salgsbeløb Bruttosalgsbeløb Counter Ialt
                            _subtotal_excise += _line_list_calc[y].AfgiftPrLine.Value; // Samlet afgift for hele salget

                            // A line enters the VAT base only when its own Moms is non-zero. A
                            // null Moms also counts, because null == 0 is false.
                            if (!(_line_list_calc[y].Moms == 0))
                                    _subtotal_vat += _line_list_calc[y].Ialt.Value;

                                _subtotal_rv += _line_list_calc[y].IaltRV.Value;
                                _subtotal_excise_rv += _line_list_calc[y].AfgiftPrLineRV.Value;

                                if (!(_line_list_calc[y].MomsRV == 0))
                                    _subtotal_vat_rv += _line_list_calc[y].IaltRV.Value;
                        }
                }

                // The RV VAT is also gated on the base-currency VAT base being non-zero, not on
                // its own RV base.
                if ((_head_list[0].MomsPct > 0) && (_subtotal_vat != 0))
                {
                    _subtotal_vat += _subtotal_excise;
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                    _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);

                    _subtotal_vat_rv += _subtotal_excise_rv;
                    _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                    _vat_amount_rv = Math.Round((_subtotal_vat_rv * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                }
                else
                {
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                    _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                }

                // Vi tager nu enten rabatbelope ORDERRABATPOST eller ORDER.RABATPCT - men ikke begge dele
                if ((_head_list[0].BundRabatPct > 0) && (_subtotal != Decimal.Zero))
                {
                    // The footer discount is a percentage of the subtotal before excise, rounded
                    // to 2 decimals with midpoints away from zero. Example: 10% of 1000 gives
                    // 100.00.
                    _discount_amount = Math.Round((_subtotal / 100) * _head_list[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                    if (_subtotal_vat != Decimal.Zero)
                    {
                        // Taking excise off and adding it back again leaves the net change at
                        // minus the discount. Continuing the example: 1040 − 40 − 100 + 40 = 940,
                        // and VAT is recalculated as 235.00.
                        _subtotal_vat = _subtotal_vat - _subtotal_excise;
                        _subtotal_vat = _subtotal_vat - _discount_amount;
                        _subtotal_vat = _subtotal_vat + _subtotal_excise;

                        _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    // Continuing the example: the subtotal becomes 900, and the total is 900 + 40
                    // excise + 235 VAT = 1175.
                    _subtotal = _subtotal - _discount_amount;
                    _total_amount = _subtotal + _subtotal_excise + _vat_amount;

                    // The RV discount is rounded in a separate step from the multiplication, with
                    // the same rounding mode as the base discount.
                    _discount_amount_rv = (_subtotal_rv / 100) * _head_list[0].BundRabatPct.Value;
                    _discount_amount_rv = Math.Round(_discount_amount_rv, 2, System.MidpointRounding.AwayFromZero);

                    
                    // The RV VAT base is reduced and its VAT recalculated only when the RV base
                    // itself is non-zero.
                    if (_subtotal_vat_rv != Decimal.Zero)
                    {
                        _subtotal_vat_rv = _subtotal_vat_rv - _subtotal_excise_rv;
                        _subtotal_vat_rv = _subtotal_vat_rv - _discount_amount_rv;
                        _subtotal_vat_rv = _subtotal_vat_rv + _subtotal_excise_rv;

                        _vat_amount_rv = Math.Round((_subtotal_vat_rv * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    _subtotal_rv = _subtotal_rv - _discount_amount_rv;
                    _total_amount_rv = _subtotal_rv + _subtotal_excise_rv + _vat_amount_rv;
                }
                else
                {
                    // With no discount, or a zero subtotal, the total is the plain sum of
                    // subtotal, excise and VAT.
                    _total_amount = _subtotal + _subtotal_excise + _vat_amount;
                    _total_amount_rv = _subtotal_rv + _subtotal_excise_rv + _vat_amount_rv;
                }
                #endregion

                #region Update local HEAD values

                // The results overwrite the head's stored totals whatever they held before;
                // nothing from the old head values is added in.
                _head_list[0].excise_tax_hvd = _subtotal_excise; // afgift i basisvaluta
                _head_list[0].Subtotal = _subtotal;
                _head_list[0].Momspligtigt = _subtotal_vat;
                _head_list[0].Moms = _vat_amount;
                _head_list[0].Ialt = _total_amount;

                _head_list[0].excise_tax_hvd_RV = _subtotal_excise_rv;
                _head_list[0].SubtotalRV = _subtotal_rv;
                _head_list[0].MomspligtigtRV = _subtotal_vat_rv;
                _head_list[0].MomsRV = _vat_amount_rv;
                _head_list[0].IaltRV = _total_amount_rv;

                #endregion

                // The database write runs only after the head has been copied into _dt_head. The
                // return value of DoUpdate_WOC is not checked, so _result is true once the copy
                // succeeds.
                if (Utilities.list_converter.update_datatable_from_sales_head_list(_head_list, _dt_head))
                {
                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_head, 0, 1, true, "id", cn);
                    _result = true;
                }
            }

            return _result;
        }

        /// <summary>
        /// Uses the same arithmetic as the DataTable overload but only updates _head_list[0] in
        /// memory, with no DataTable and no database access. Returns false only when a list is
        /// null; a null line amount or an empty head list throws.
        /// </summary>
        public static bool calc_head_totals(List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc)
        {
            bool _result = false;

            if ((_line_list_calc != null) && (_head_list != null))
            {
                #region Variable declaring

                decimal _subtotal = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount = new decimal(0, 0, 0, false, 2);
                decimal _total_amount = new decimal(0, 0, 0, false, 2);

                decimal _subtotal_rv = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise_rv = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat_rv = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount_rv = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                decimal _total_amount_rv = new decimal(0, 0, 0, false, 2);

                #endregion

                #region Totalberegning
                for (int y = 0; y <= _line_list_calc.Count() - 1; y++) // Beregn totaler for alle linier
                {
                    // hvis nyt linie type feltet
                    System.Nullable<int> int_value;
                    int int_value_2;

                    
                    int_value = _line_list_calc[y].LinieType;
                    int_value_2 = 0;

                    // Lines with LinieType 0 are skipped; null types are counted.
                    if (!(int_value == int_value_2))
                    {
                        _subtotal += _line_list_calc[y].Ialt.Value; // Salgsbeløb Bruttosalgsbeløb Counter Ialt
                        _subtotal_excise += _line_list_calc[y].AfgiftPrLine.Value; // Samlet afgift for hele salget

                        // Only lines with non-zero or null Moms add to the VAT base. The RV base
                        // is filtered by MomsRV in the same way.
                        if (!(_line_list_calc[y].Moms == 0))
                            _subtotal_vat += _line_list_calc[y].Ialt.Value;

                        _subtotal_rv += _line_list_calc[y].IaltRV.Value;
                        _subtotal_excise_rv += _line_list_calc[y].AfgiftPrLineRV.Value;

                        if (!(_line_list_calc[y].MomsRV == 0))
                            _subtotal_vat_rv += _line_list_calc[y].IaltRV.Value;
                    }
                }

                // VAT is charged only for a positive VAT percentage and a non-zero base-currency
                // VAT base, and the excise total is added to the base first.
                if ((_head_list[0].MomsPct > 0) && (_subtotal_vat != 0))
                {
                    _subtotal_vat += _subtotal_excise;
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                    _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);

                    _subtotal_vat_rv += _subtotal_excise_rv;
                    _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                    _vat_amount_rv = Math.Round((_subtotal_vat_rv * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                }
                else
                {
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                    _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                }

                // Vi tager nu enten rabatbelope ORDERRABATPOST eller ORDER.RABATPCT - men ikke begge dele
                if ((_head_list[0].BundRabatPct > 0) && (_subtotal != Decimal.Zero))
                {
                    // The footer discount comes from the undiscounted subtotal, rounded to 2
                    // decimals away from zero.
                    _discount_amount = Math.Round((_subtotal / 100) * _head_list[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                    if (_subtotal_vat != Decimal.Zero)
                    {
                        // The excise is taken off and put back, so the base ends up lowered only
                        // by the discount before the VAT is recalculated.
                        _subtotal_vat = _subtotal_vat - _subtotal_excise;
                        _subtotal_vat = _subtotal_vat - _discount_amount;
                        _subtotal_vat = _subtotal_vat + _subtotal_excise;

                        _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    _subtotal = _subtotal - _discount_amount;
                    // The total includes excise on top of the discounted subtotal and the VAT.
                    _total_amount = _subtotal + _subtotal_excise + _vat_amount;

                    // The RV discount is taken from the RV subtotal with the same percentage and
                    // rounding.
                    _discount_amount_rv = (_subtotal_rv / 100) * _head_list[0].BundRabatPct.Value;
                    _discount_amount_rv = Math.Round(_discount_amount_rv, 2, System.MidpointRounding.AwayFromZero);


                    if (_subtotal_vat_rv != Decimal.Zero)
                    {
                        _subtotal_vat_rv = _subtotal_vat_rv - _subtotal_excise_rv;
                        _subtotal_vat_rv = _subtotal_vat_rv - _discount_amount_rv;
                        _subtotal_vat_rv = _subtotal_vat_rv + _subtotal_excise_rv;

                        _vat_amount_rv = Math.Round((_subtotal_vat_rv * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    _subtotal_rv = _subtotal_rv - _discount_amount_rv;
                    _total_amount_rv = _subtotal_rv + _subtotal_excise_rv + _vat_amount_rv;
                }
                else
                {
                    // With no discount, the totals are the plain sums of subtotal, excise and VAT.
                    _total_amount = _subtotal + _subtotal_excise + _vat_amount;
                    _total_amount_rv = _subtotal_rv + _subtotal_excise_rv + _vat_amount_rv;
                }
                #endregion

                #region Update local HEAD values

                // Only the first head record receives the totals.
                _head_list[0].excise_tax_hvd = _subtotal_excise; // afgift i basisvaluta
                _head_list[0].Subtotal = _subtotal;
                _head_list[0].Momspligtigt = _subtotal_vat;
                _head_list[0].Moms = _vat_amount;
                _head_list[0].Ialt = _total_amount;

                _head_list[0].excise_tax_hvd_RV = _subtotal_excise_rv;
                _head_list[0].SubtotalRV = _subtotal_rv;
                _head_list[0].MomspligtigtRV = _subtotal_vat_rv;
                _head_list[0].MomsRV = _vat_amount_rv;
                _head_list[0].IaltRV = _total_amount_rv;

                #endregion

                // Success is reported once the in-memory head is updated; nothing is persisted
                // here.
                _result = true;
            }

            return _result;
        }

        /// <summary>
        /// Computes base-currency totals only, choosing how VAT is formed from the head's MomsKode,
        /// and then copies the same figures into the RV fields. The head is written into _dt_head
        /// but not to the database. Returns true only when the lists are non-null and the DataTable
        /// copy succeeds.
        /// </summary>
        public static bool calc_head_totals_no_tax(List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc, DataTable _dt_head)
        {
            bool _result = false;

            if ((_line_list_calc != null) && (_head_list != null))
            {
                #region Variable declaring

                decimal _subtotal = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount = new decimal(0, 0, 0, false, 2);
                decimal _total_amount = new decimal(0, 0, 0, false, 2);

                #endregion

                #region Totalberegning
                for (int y = 0; y <= _line_list_calc.Count() - 1; y++) // Beregn totaler for alle linier
                {
                    // hvis nyt linie type feltet
                    System.Nullable<int> int_value;
                    int int_value_2;

                    int_value = _line_list_calc[y].LinieType;
                    int_value_2 = 0;

                    // The same line filter as the other variants: LinieType 0 is skipped and a
                    // null type is counted.
                    if (!(int_value == int_value_2))
                    {
                        _subtotal += _line_list_calc[y].Ialt.Value; // Salgsbeløb Bruttosalgsbeløb Counter Ialt
                        _subtotal_excise += _line_list_calc[y].AfgiftPrLine.Value; // Samlet afgift for hele salget

                        // Lines with non-zero or null Moms form the VAT base, without excise at
                        // this point.
                        if (!(_line_list_calc[y].Moms == 0))
                            _subtotal_vat += _line_list_calc[y].Ialt.Value;
                    }
                }

                if (_head_list[0].MomsPct > 0)
                {
                    // MomsKode 0 clears both the VAT base and the VAT, so the discount step below
                    // also leaves the VAT at zero.
                    if (_head_list[0].MomsKode == 0) // No tax
                    {
                        _subtotal_vat = new decimal(0, 0, 0, false, 2);
                        _vat_amount = new decimal(0, 0, 0, false, 2);
                    }
                    else if (_head_list[0].MomsKode == 1) // Incl. taxes
                    {
                        // MomsKode 1 charges VAT on the line amounts alone, without excise.
                        // Example: base 1000 at 25% gives 250.00.
                        _vat_amount = new decimal(0, 0, 0, false, 2);
                        _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }
                    else if (_head_list[0].MomsKode == 2) // Not incl. taxes etc. then all are subtracted etc.
                    {
                        // MomsKode 2 adds the excise to the base before charging VAT. Example:
                        // 1000 plus excise 40 at 25% gives 260.00.
                        _subtotal_vat += _subtotal_excise;
                        _vat_amount = new decimal(0, 0, 0, false, 2);
                        _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // A VAT percentage of zero or less gives no VAT. The VAT base is still kept as
                    // summed.
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                }

                // Vi tager nu enten rabatbelope ORDERRABATPOST eller ORDER.RABATPCT - men ikke begge dele
                if ((_head_list[0].BundRabatPct > 0) && (_subtotal != Decimal.Zero))
                {
                    _discount_amount = Math.Round((_subtotal / 100) * _head_list[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                    if (_subtotal_vat != Decimal.Zero)
                    {
                        // The discount is subtracted straight from the VAT base here, without the
                        // excise add-back step used in the other variants.
                        _subtotal_vat = _subtotal_vat - _discount_amount;

                        _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    _subtotal = _subtotal - _discount_amount;
                    // The total is the discounted subtotal plus VAT only; excise is not added in,
                    // although it is stored on the head.
                    _total_amount = _subtotal + _vat_amount;
                }
                else
                {
                    _total_amount = _subtotal + _vat_amount;
                }
                #endregion

                #region Update local HEAD values

                // The summed excise is stored even when it played no part in the total.
                _head_list[0].excise_tax_hvd = _subtotal_excise; // afgift i basisvaluta

                _head_list[0].Subtotal = _subtotal;
                _head_list[0].Momspligtigt = _subtotal_vat;
                _head_list[0].Moms = _vat_amount;
                _head_list[0].Ialt = _total_amount;

                // The RV fields receive exactly the base-currency figures, because no RV amounts
                // are summed in this variant.
                _head_list[0].excise_tax_hvd_RV = _subtotal_excise; // afgift i basisvaluta
                _head_list[0].SubtotalRV = _subtotal;
                _head_list[0].MomspligtigtRV = _subtotal_vat;
                _head_list[0].MomsRV = _vat_amount;
                _head_list[0].IaltRV = _total_amount;

                #endregion

                // Only the in-memory DataTable is updated; no database call is made here.
                if (Utilities.list_converter.update_datatable_from_sales_head_list(_head_list, _dt_head))
                {
                    _result = true;
                }
            }

            return _result;
        }

        /// <summary>
        /// Treats every counted line as VAT-liable whatever its Moms value, and keeps excise out of
        /// both the VAT base and the total, for base and RV amounts alike. Although the list is
        /// passed by ref, only _head_list[0] is changed. Returns false only when a list is null.
        /// </summary>
        public static bool calc_head_totals_vat_with_offset_account(ref List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list, List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc)
        {
            bool _result = false;

            if ((_line_list_calc != null) && (_head_list != null))
            {
                #region Variable declaring

                decimal _subtotal = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount = new decimal(0, 0, 0, false, 2);
                decimal _total_amount = new decimal(0, 0, 0, false, 2);

                decimal _subtotal_rv = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_excise_rv = new decimal(0, 0, 0, false, 2);
                decimal _subtotal_vat_rv = new decimal(0, 0, 0, false, 2);
                decimal _discount_amount_rv = new decimal(0, 0, 0, false, 2);
                decimal _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                decimal _total_amount_rv = new decimal(0, 0, 0, false, 2);

                #endregion

                #region Totalberegning
                for (int y = 0; y <= _line_list_calc.Count() - 1; y++) // Beregn totaler for alle linier
                {
                    // hvis nyt linie type feltet
                    System.Nullable<int> int_value;
                    int int_value_2;

                    
                    int_value = _line_list_calc[y].LinieType;
                    int_value_2 = 0;

                    if (!(int_value == int_value_2))
                    {
                        _subtotal += _line_list_calc[y].Ialt.Value; // Salgsbeløb Bruttosalgsbeløb Counter Ialt
                        _subtotal_excise += _line_list_calc[y].AfgiftPrLine.Value; // Samlet afgift for hele salget

                        // Every counted line enters the VAT base, so a line with zero Moms is
                        // charged VAT here. Example: lines of 800 and 200 at 25% give a base of
                        // 1000 and VAT of 250.00.
                        _subtotal_vat += _line_list_calc[y].Ialt.Value; // Ledig konto

                        _subtotal_rv += _line_list_calc[y].IaltRV.Value;
                        _subtotal_excise_rv += _line_list_calc[y].AfgiftPrLineRV.Value;

                        _subtotal_vat_rv += _line_list_calc[y].IaltRV.Value;
                    }
                }

                // VAT depends only on a positive percentage; unlike the other variants there is no
                // non-zero base check and no excise added.
                if (_head_list[0].MomsPct > 0)
                {
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                    _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);

                    _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                    _vat_amount_rv = Math.Round((_subtotal_vat_rv * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                }
                else
                {
                    _vat_amount = new decimal(0, 0, 0, false, 2);
                    _vat_amount_rv = new decimal(0, 0, 0, false, 2);
                }

                // Vi tager nu enten rabatbelope ORDERRABATPOST eller ORDER.RABATPCT - men ikke begge dele
                if ((_head_list[0].BundRabatPct > 0) && (_subtotal != Decimal.Zero))
                {
                    // The discount comes from the undiscounted subtotal, rounded to 2 decimals
                    // away from zero.
                    _discount_amount = Math.Round((_subtotal / 100) * _head_list[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                    if (_subtotal_vat != Decimal.Zero)
                    {
                        // The VAT base is simply lowered by the discount and the VAT recalculated.
                        // Example: 1000 − 100 = 900 gives 225.00 at 25%.
                        _subtotal_vat = _subtotal_vat - _discount_amount;

                        _vat_amount = Math.Round((_subtotal_vat * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    _subtotal = _subtotal - _discount_amount;
                    // The total leaves excise out. Continuing the example: 900 + 225 = 1125.
                    _total_amount = _subtotal + _vat_amount;

                    _discount_amount_rv = (_subtotal_rv / 100) * _head_list[0].BundRabatPct.Value;
                    _discount_amount_rv = Math.Round(_discount_amount_rv, 2, System.MidpointRounding.AwayFromZero);


                    // The RV base is discounted and its VAT recalculated only when the RV base is
                    // non-zero.
                    if (_subtotal_vat_rv != Decimal.Zero)
                    {
                        _subtotal_vat_rv = _subtotal_vat_rv - _discount_amount_rv;

                        _vat_amount_rv = Math.Round((_subtotal_vat_rv * _head_list[0].MomsPct.Value) / 100, 2, System.MidpointRounding.AwayFromZero);
                    }

                    _subtotal_rv = _subtotal_rv - _discount_amount_rv;
                    // The RV total likewise leaves the RV excise out.
                    _total_amount_rv = _subtotal_rv + _vat_amount_rv;
                }
                else
                {
                    _total_amount = _subtotal + _vat_amount;
                    _total_amount_rv = _subtotal_rv + _vat_amount_rv;
                }
                #endregion

                #region Update local HEAD values

                // The excise is still written to the head for both amount sets, even though no
                // total here includes it.
                _head_list[0].excise_tax_hvd = _subtotal_excise; // afgift i basisvaluta
                _head_list[0].Subtotal = _subtotal;
                _head_list[0].Momspligtigt = _subtotal_vat;
                _head_list[0].Moms = _vat_amount;
                _head_list[0].Ialt = _total_amount;

                _head_list[0].excise_tax_hvd_RV = _subtotal_excise_rv;
                _head_list[0].SubtotalRV = _subtotal_rv;
                _head_list[0].MomspligtigtRV = _subtotal_vat_rv;
                _head_list[0].MomsRV = _vat_amount_rv;
                _head_list[0].IaltRV = _total_amount_rv;

                #endregion

                // Success is reported once the in-memory head is updated; nothing is written to a
                // table or the database.
                _result = true;
            }

            return _result;
        }
    }
}
