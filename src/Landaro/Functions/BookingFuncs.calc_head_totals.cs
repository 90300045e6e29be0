/*
 * Rolls sales-line amounts up into header totals and assigns account numbers to item lines. Each
 * calc_head_totals variant walks the lines once. It sums Ialt, AfgiftPrLine and a taxable base,
 * separately for the plain and the RV columns. It can then take a header BundRabatPct off the
 * subtotal and recompute Moms from the header MomsPct, and it writes every figure back onto the
 * header it was given. The variants differ in which line types they skip, whether line Moms is
 * summed or calculated, whether Afgift joins the taxable base, and whether results are rounded.
 * get_sales_item_accounting matches each item line's goods group and the header's customer group
 * against range rows; nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
 
namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Totals only _head_list[0]; other entries are ignored, and an empty list throws. It
        /// counts every line whose LinieType is not 0 and writes the results onto that first entry.
        /// Returns false only when either list is null. Example: lines Ialt 100 (Moms set) and 50
        /// (Moms 0), MomsPct 25, BundRabatPct 10 give Beløb 150, Momspligtigt 100 and Moms 25.00.
        /// The discount of 15.00 then brings Momspligtigt to 85, Moms to 21.25 and Subtotal to 135.
        /// </summary>
        public static bool calc_head_totals_tax_to_subtotal(ref List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            bool _b = false;

            if ((_line_list_calc != null) && (_head_list!=null))
            {
                Decimal _Beløb = 0.00m; // beloeb
                Decimal _Afgift = 0.00m; //afgift
                Decimal _Momspligtigt = 0.00m; //Momsp 
                Decimal _Moms = 0.00m; // moms
                Decimal _IaltInklMoms = 0.00m; // ialtinklmoms

                Decimal _Beløb_RV = 0.00m; // beloeb_rv
                Decimal _Afgift_RV = 0.00m; //afgift_rv
                Decimal _Momspligtigt_RV = 0.00m; //Momsp_rv 
                Decimal _Moms_RV = 0.00m; // moms_rv
                Decimal _IaltInklMoms_RV = 0.00m; // ialtinklmoms_rv

                Decimal _TotalValueBundRabat = 0.00m;
                Decimal _TotalValueBundRabat_RV = 0.00m;

                Decimal _Value1 = 0.00m;
                Decimal _Value2 = 0.00m;

                for (int i = 0; i <= _line_list_calc.Count() - 1; i++)
                {
                    if (_line_list_calc[i].LinieType != 0)
                    {
                        _Afgift += (decimal)_line_list_calc[i].AfgiftPrLine;
                        _Beløb += (decimal)_line_list_calc[i].Ialt;
                    
                        // The line's Moms only decides whether its Ialt counts as taxable; its
                        // value is never added.
                        if (_line_list_calc[i].Moms != 0)
                            _Momspligtigt += (decimal)_line_list_calc[i].Ialt;

                        _Afgift_RV += (decimal)_line_list_calc[i].AfgiftPrLineRV;
                        _Beløb_RV += (decimal)_line_list_calc[i].IaltRV;

                        // The RV base follows the line's own MomsRV, independently of Moms, so a
                        // line can be taxable in one column and not the other.
                        if (_line_list_calc[i].MomsRV != 0)
                            _Momspligtigt_RV += (decimal)_line_list_calc[i].IaltRV;
                    }
                }
                // Moms_RV also depends on the plain Momspligtigt: if no line has non-zero Moms,
                // Moms_RV stays 0 even when RV lines are taxable. Rounding is to two decimals with
                // halves away from zero, e.g. 0.125 becomes 0.13.
                if ((_head_list[0].MomsPct > 0.00m) && _Momspligtigt != 0.00m)
                {               
                    _Moms = 0.00m;
                    _Moms = Math.Round((_Momspligtigt * (decimal)_head_list[0].MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    // reversed                    
                    _Moms_RV = 0.00m;
                    _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100), 2, MidpointRounding.AwayFromZero);
         
                }
                else
                {
                    _Moms = 0.00m;
                    _Moms_RV = 0.00m;
                }

                // Only the plain Beløb is tested, and the RV figures are discounted inside this
                // branch whenever it runs. The discount is Beløb / 100 * BundRabatPct, e.g. 150 /
                // 100 * 10 = 15.
                if (_head_list[0].BundRabatPct > 0.00m && _Beløb != 0.00m)
                {
                    _TotalValueBundRabat = _Beløb / 100 * (decimal)_head_list[0].BundRabatPct;
                    _Value1 = Math.Round(_TotalValueBundRabat, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt != 0.00m)
                    {
                        // The whole rounded discount comes off the taxable base, even when only
                        // part of Beløb was taxable, and Moms is recomputed from the reduced base.
                        _Momspligtigt -= _Value1;

                        _Moms = Math.Round((_Momspligtigt * (decimal)_head_list[0].MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb -= (_Value1);

                    _IaltInklMoms = _Beløb + _Afgift + _Moms;




                    // The RV discount is rounded on its own from Beløb_RV, so Value2 need not
                    // equal Value1.
                    _TotalValueBundRabat_RV = _Beløb_RV / 100 * (decimal)_head_list[0].BundRabatPct;
                    _Value2 = Math.Round(_TotalValueBundRabat_RV, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt_RV != 0.00m)
                    {
                        _Momspligtigt_RV -= _Value2;

                        _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_head_list[0].MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb_RV -= (_Value2);

                    _IaltInklMoms_RV = _Beløb_RV + _Afgift_RV + _Moms_RV;
                }
                else
                {
                    // Without a discount the total is Beløb + Moms; Afgift is not added here,
                    // though it is still stored in excise_tax_hvd.
                    _IaltInklMoms =_Beløb + _Moms;
                    _IaltInklMoms_RV = _Beløb_RV + _Moms_RV;
                }



                // Apart from Moms and the discount, which were rounded above, these sums are
                // written unrounded.
                _head_list[0].excise_tax_hvd = _Afgift;
                _head_list[0].Subtotal = _Beløb;
                _head_list[0].Momspligtigt = _Momspligtigt;
                _head_list[0].Moms = _Moms;
                _head_list[0].Ialt = _IaltInklMoms;


                _head_list[0].excise_tax_hvd_RV = _Afgift_RV;
                _head_list[0].SubtotalRV = _Beløb_RV;
                _head_list[0].MomspligtigtRV = _Momspligtigt_RV;
                _head_list[0].MomsRV = _Moms_RV;
                _head_list[0].IaltRV = _IaltInklMoms_RV;

                _b = true;
            }
            return _b;
            
        }


        /// <summary>
        /// Fills VareSalgsFinansNr, VareForbrugFinansNr and LagerFinansNr on each line of type
        /// vare. The values come from the first _list_kont_sale entry whose inclusive goods-group
        /// and customer-group ranges hold the line's VareGruppe and the header's FakKundeGruppe.
        /// Other line types are untouched. Returns true when at least one item line passed the
        /// group checks, or when there are no item lines. Returns false when item lines exist but
        /// none qualified, or on any exception.
        /// </summary>
        public static bool get_sales_item_accounting(Landaro.Utilities.EF.FAKHVD_TMP _Header, List<Landaro.Utilities.EF.FAKLIN_TMP> _Lines, List<kont_sale.kont_sale_line> _list_kont_sale, string _error_accont, ref string _error_accont_used)
        {
            bool _b = false;
            // Tracks whether any item line exists, so that lines with no items at all still count
            // as success.
            bool _sales_lines = false;

     

            // Any exception, such as from a null _Lines or _Header, is swallowed and yields false;
            // lines updated before the failure keep their new accounts.
            try
            {
                foreach (Landaro.Utilities.EF.FAKLIN_TMP _line_n in _Lines)
                {
                    if ((SalesLineTypes)_line_n.LinieType == SalesLineTypes.vare)
                    {
                        _sales_lines = true;

                        // A negative goods group or customer group skips the line without changing
                        // its accounts or adding a message.
                        if (_line_n.VareGruppe>=0 && _Header.FakKundeGruppe>=0)
                        {
                            int _vare_gruppe = 0;
                            // The groups reach int through their text form; if that text is not an
                            // integer in Int32 range, TryParse fails and the line is skipped the
                            // same way.
                            bool _is_bl1_0 = Int32.TryParse(_line_n.VareGruppe.ToString(), out _vare_gruppe);

                            int _debitor_group = 0;
                            bool _is_baek = Int32.TryParse(Convert.ToString(_Header.FakKundeGruppe), out _debitor_group);

                            if (_is_bl1_0 && _is_baek)
                            {
                                kont_sale.kont_sale_line _line = null;

                                // Find returns the first match in list order, so where ranges
                                // overlap the earlier entry wins; bounds are inclusive, so a range
                                // 10 to 20 matches groups 10 and 20.
                                _line = _list_kont_sale.Find(x => x.FraVareGruppe <= _vare_gruppe && x.TilVareGruppe >= _vare_gruppe &&
                                x.FraDebitorGruppe <= _debitor_group && x.TilDebitorGruppe >= _debitor_group);

                                if (_line != null)
                                {

                                    // Each of the three accounts falls back on its own and appends
                                    // its own message. Only an account equal to "" is replaced by
                                    // _error_accont; a null one is not equal to "" and is copied
                                    // as is.
                                    if (_line.VareSalgFinansNr != "") _line_n.VareSalgsFinansNr = _line.VareSalgFinansNr;
                                    else
                                    {
                                        _line_n.VareSalgsFinansNr = _error_accont;
                                        // Messages are appended to whatever the caller passed in,
                                        // each ending in a space and a newline; the string is
                                        // never cleared here.
                                        _error_accont_used += "Fejlkonto: Omsætning - linjenr. " + _line_n.LinieNr.ToString() + " varenr. " + _line_n.VareNr + " \n"; 
                                    }


                                    if (_line.VareForbrugFinansNr != "") _line_n.VareForbrugFinansNr = _line.VareForbrugFinansNr;
                                    else
                                    {
                                        _line_n.VareForbrugFinansNr = _error_accont;
                                        _error_accont_used += "Fejlkonto: Vareforbrug - linjenr. " + _line_n.LinieNr.ToString() + " varenr. " + _line_n.VareNr + " \n";
                                    }


                                    if (_line.LagerFinansNr != "") _line_n.LagerFinansNr = _line.LagerFinansNr;
                                    else
                                    {
                                        _line_n.LagerFinansNr = _error_accont;
                                        _error_accont_used += "Fejlkonto: Lagerværdi - linjenr. " + _line_n.LinieNr.ToString() + " varenr. " + _line_n.VareNr + " \n";
                                    }



                                }
                                else
                                {
                                    // No range matched: all three accounts get _error_accont, and
                                    // one message covers the line.
                                    _line_n.VareSalgsFinansNr = _error_accont;
                                    _line_n.VareForbrugFinansNr= _error_accont;
                                    _line_n.LagerFinansNr= _error_accont;
                                    _error_accont_used += "Fejlkonto: Salgskontering mangler - linjenr. " + _line_n.LinieNr.ToString() + " varenr. " + _line_n.VareNr + " \n"; 
                                }

                                // Set for every item line that passed the group checks, whether or
                                // not a range matched.
                                _b = true;
                            }
                        }
                    }


                }

                // Reached only without an exception. With no item lines the result is true; with
                // item lines that were all skipped it stays false.
                if (!_b && !_sales_lines)  
                    _b = true;
            }
            catch
            { 
                _b=false;
            }


            return _b;
        }
 
        /// <summary>
        /// Same as the three-argument overload with InclideTaxCalc set to true.
        /// </summary>
        public static bool calc_head_totals(Landaro.Utilities.EF.FAKHVD_TMP _Header, List<Landaro.Utilities.EF.FAKLIN_TMP> _Lines)
        {
            return calc_head_totals(_Header, _Lines, true);
        }
        

        /// <summary>
        /// Sums every line except the overskrift and tekst types, applies BundRabatPct, and stores
        /// each figure rounded to two decimals with halves away from zero. Without a discount, Moms
        /// is the sum of the lines' own Moms rather than a header-rate calculation. InclideTaxCalc
        /// only controls whether AfgiftPrLine enters Afgift. Returns false, changing nothing, when
        /// either argument is null.
        /// </summary>
        public static bool calc_head_totals(Landaro.Utilities.EF.FAKHVD_TMP _Header, List<Landaro.Utilities.EF.FAKLIN_TMP> _Lines, bool InclideTaxCalc)
        {
            bool _b = false;

            if ((_Lines != null)&& (_Header != null))
            {
                Decimal _Beløb = 0.00m; // beloeb
                Decimal _Afgift = 0.00m; //afgift
                Decimal _Momspligtigt = 0.00m; //Momsp 
                // Holds excise from lines with non-zero MomsPct, kept out of Momspligtigt until
                // the header field is written.
                Decimal _AfgiftMomspligtigt = 0.00m;
                Decimal _Moms = 0.00m; // moms
                Decimal _IaltInklMoms = 0.00m; // ialtinklmoms

                Decimal _Vagt_netto = 0.00m;
                Decimal _Vagt_brutto = 0.00m;

                Decimal _Beløb_RV = 0.00m; // beloeb
                Decimal _Afgift_RV = 0.00m; //afgift
                Decimal _Momspligtigt_RV = 0.00m; //Momsp 
                Decimal _AfgiftMomspligtigt_RV = 0.00m;
                Decimal _Moms_RV = 0.00m; // moms
                Decimal _IaltInklMoms_RV = 0.00m; // ialtinklmoms
                
                Decimal _TotalValueBundRabat = 0.00m;
                Decimal _TotalValueBundRabat_RV = 0.00m;

                Decimal _Value1 = 0.00m;
                Decimal _Value2 = 0.00m;

                for (int i = 0; i <= _Lines.Count() - 1; i++)
                {
                    // Text lines and bill of materials lines (whose amounts are their own lines')
                    // are left out of every sum, the weights included.
                    if (_Lines[i].LinieType != (byte)SalesLineTypes.overskrift && _Lines[i].LinieType != (byte)SalesLineTypes.tekst)
                    {
                        _Beløb += (decimal)_Lines[i].Ialt;

                        if (InclideTaxCalc)
                            _Afgift += (decimal)_Lines[i].AfgiftPrLine;

                        // Taxability here follows the line's MomsPct, while the Moms sum follows
                        // the line's Moms, so a line with MomsPct set but Moms 0 adds to the base
                        // and not to Moms.
                        if (_Lines[i].MomsPct != 0.00m)
                        {
                            // This sum ignores InclideTaxCalc, so with the flag false Afgift is 0
                            // but the stored Momspligtigt still includes these lines'
                            // AfgiftPrLine.
                            _AfgiftMomspligtigt += (decimal)_Lines[i].AfgiftPrLine;
                            _Momspligtigt += (decimal)_Lines[i].Ialt;
                        }


                        if (_Lines[i].Moms != 0.00m)
                        {
                            _Moms += (decimal)_Lines[i].Moms;
                        }




                        _Beløb_RV += (decimal)_Lines[i].IaltRV;

                        if (InclideTaxCalc)
                            _Afgift_RV += (decimal)_Lines[i].AfgiftPrLineRV;

                        if (_Lines[i].MomsPct != 0.00m)
                        {
                            _AfgiftMomspligtigt_RV += (decimal)_Lines[i].AfgiftPrLineRV;
                            _Momspligtigt_RV += (decimal)_Lines[i].IaltRV;
                        }

                        if (_Lines[i].MomsRV != 0.00m)
                        {
                            _Moms_RV += (decimal)_Lines[i].MomsRV;
                        }

                        // Weights come from the same lines and are stored unrounded.
                        _Vagt_netto += (decimal)_Lines[i].NetWeight;
                        _Vagt_brutto += (decimal)_Lines[i].GrossWeight;

                    }
                }


                // Example with the flag true: one line has Ialt 100, MomsPct 25, Moms 25 and
                // AfgiftPrLine 4, and one line has Ialt 50 with no tax; the header has MomsPct 25
                // and BundRabatPct 10. That gives Beløb 150, Afgift 4, Momspligtigt 100 and Moms
                // 25. The discount of 15.00 leaves Momspligtigt 85, Moms 21.25, Beløb 135 and Ialt
                // 160.25, and the stored Momspligtigt is 85 + 4 = 89.
                if (_Header.BundRabatPct > 0.00m && _Beløb != 0.00m)
                {
                    _TotalValueBundRabat = _Beløb / 100 * (decimal)_Header.BundRabatPct;
                    _Value1 = Math.Round(_TotalValueBundRabat, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt != 0.00m)
                    {
                        // Removing Afgift and adding it back leaves the base lowered by the
                        // discount alone.
                        _Momspligtigt -= _Afgift;
                        _Momspligtigt -= _Value1;
                        _Momspligtigt += _Afgift;

                        // Replaces the summed line Moms with a header-rate figure on the
                        // discounted base, which excludes AfgiftMomspligtigt.
                        _Moms = Math.Round((_Momspligtigt * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb -= (_Value1);

                    _IaltInklMoms = _Beløb + _Afgift + _Moms;




                    // The RV side is discounted whenever the plain side is, since the branch tests
                    // only the plain Beløb.
                    _TotalValueBundRabat_RV = _Beløb_RV / 100 * (decimal)_Header.BundRabatPct;
                    _Value2 = Math.Round(_TotalValueBundRabat_RV, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt_RV != 0.00m)
                    {
                        _Momspligtigt_RV -= _Afgift_RV;
                        _Momspligtigt_RV -= _Value2;
                        _Momspligtigt_RV += _Afgift_RV;
                        
                        _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb_RV -= (_Value2);

                    _IaltInklMoms_RV = _Beløb_RV + _Afgift_RV + _Moms_RV;
                }
                else
                {
                    // The summed line Moms stands here; in the example above, Ialt would be 150 +
                    // 4 + 25 = 179 and the stored Momspligtigt 104.
                    _IaltInklMoms =  _Beløb + _Afgift + _Moms;
                    _IaltInklMoms_RV = _Beløb_RV + _Afgift_RV + _Moms_RV;
                }







                // Totals are built from unrounded sums and rounded once, so Ialt can differ by
                // 0.01 from the stored parts. For example, Beløb 0.005 and Afgift 0.005 store 0.01
                // each, while Ialt stores 0.01.
                _Header.Subtotal = Math.Round(_Beløb, 2, MidpointRounding.AwayFromZero);
                _Header.SubtotalRV = Math.Round(_Beløb_RV, 2, MidpointRounding.AwayFromZero);

                _Header.excise_tax_hvd = Math.Round(_Afgift, 2, MidpointRounding.AwayFromZero);
                _Header.excise_tax_hvd_RV = Math.Round(_Afgift_RV, 2, MidpointRounding.AwayFromZero);

                _Header.Momspligtigt = Math.Round((_Momspligtigt + _AfgiftMomspligtigt), 2, MidpointRounding.AwayFromZero);
                _Header.MomspligtigtRV = Math.Round(( _Momspligtigt_RV + _AfgiftMomspligtigt_RV), 2, MidpointRounding.AwayFromZero);

                _Header.Moms = Math.Round(_Moms, 2, MidpointRounding.AwayFromZero);
                _Header.MomsRV = Math.Round(_Moms_RV, 2, MidpointRounding.AwayFromZero);

                _Header.NetWeight = _Vagt_netto;
                _Header.GrossWeight = _Vagt_brutto;


                _Header.Ialt = Math.Round(_IaltInklMoms, 2, MidpointRounding.AwayFromZero);
                _Header.IaltRV = Math.Round(_IaltInklMoms_RV, 2, MidpointRounding.AwayFromZero);

                _b = true;
            }
            return _b;

        }

        /// <summary>
        /// Sums lines of every type but overskrift and tekst and treats a line as taxable when its
        /// own Moms is non-zero. Moms is computed from the header MomsPct on a base that includes
        /// all of Afgift. Results are written unrounded except Moms and the discount. Returns false
        /// when either argument is null.
        /// </summary>
        public static bool calc_head_totals_old(Landaro.Utilities.EF.FAKHVD_TMP _Header, List<Landaro.Utilities.EF.FAKLIN_TMP> _Lines)
        {
            bool _b = false;

            if ((_Lines != null) && (_Header != null))
            {
                Decimal _Beløb = 0.00m; // beloeb
                Decimal _Afgift = 0.00m; //afgift
                Decimal _Momspligtigt = 0.00m; //Momsp 
                Decimal _Moms = 0.00m; // moms
                Decimal _IaltInklMoms = 0.00m; // ialtinklmoms

                Decimal _Beløb_RV = 0.00m; // beloeb
                Decimal _Afgift_RV = 0.00m; //afgift
                Decimal _Momspligtigt_RV = 0.00m; //Momsp 
                Decimal _Moms_RV = 0.00m; // moms
                Decimal _IaltInklMoms_RV = 0.00m; // ialtinklmoms

                Decimal _TotalValueBundRabat = 0.00m;
                Decimal _TotalValueBundRabat_RV = 0.00m;

                Decimal _Value1 = 0.00m;
                Decimal _Value2 = 0.00m;

                for (int i = 0; i <= _Lines.Count() - 1; i++)
                {
                    if (_Lines[i].LinieType != (byte)SalesLineTypes.overskrift && _Lines[i].LinieType != (byte)SalesLineTypes.tekst)
                    {
                        _Beløb += (decimal)_Lines[i].Ialt;
                        _Afgift += (decimal)_Lines[i].AfgiftPrLine;

                        if (_Lines[i].Moms != 0)
                            _Momspligtigt += (decimal)_Lines[i].Ialt;

                        _Beløb_RV += (decimal)_Lines[i].IaltRV;
                        _Afgift_RV += (decimal)_Lines[i].AfgiftPrLineRV;

                        if (_Lines[i].MomsRV != 0)
                            _Momspligtigt_RV += (decimal)_Lines[i].IaltRV;
                    }
                }
                // Afgift from every counted line, taxable or not, joins the base before Moms is
                // computed. Example: Ialt 100 with Moms set, Afgift 4 and MomsPct 25 give a base
                // of 104 and Moms 26.00.
                if ((_Header.MomsPct > 0.00m) && _Momspligtigt != 0.00m)
                {
                    _Momspligtigt += _Afgift;
                    _Moms = 0.00m;
                    _Moms = Math.Round((_Momspligtigt * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                    _Momspligtigt_RV += _Afgift_RV;
                    _Moms_RV = 0.00m;
                    _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _Moms = 0.00m;
                    _Moms_RV = 0.00m;
                }


                // Continuing the example with BundRabatPct 10: the discount is 10.00, the base
                // becomes 94, Moms 23.50, Beløb 90 and Ialt 117.50.
                if (_Header.BundRabatPct > 0.00m && _Beløb != 0.00m)
                {
                    _TotalValueBundRabat = _Beløb / 100 * (decimal)_Header.BundRabatPct;
                    _Value1 = Math.Round(_TotalValueBundRabat, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt != 0.00m)
                    {
                        // Afgift is already in the base when Moms was computed above, so taking it
                        // out and putting it back nets to zero and only the discount is removed.
                        _Momspligtigt -= _Afgift;
                        _Momspligtigt -= _Value1;
                        _Momspligtigt += _Afgift;

                        _Moms = Math.Round((_Momspligtigt * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb -= (_Value1);

                    _IaltInklMoms = _Beløb + _Afgift + _Moms;




                    _TotalValueBundRabat_RV = _Beløb_RV / 100 * (decimal)_Header.BundRabatPct;
                    _Value2 = Math.Round(_TotalValueBundRabat_RV, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt_RV != 0.00m)
                    {
                        _Momspligtigt_RV -= _Afgift_RV;
                        _Momspligtigt_RV -= _Value2;
                        _Momspligtigt_RV += _Afgift_RV;

                        _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb_RV -= (_Value2);

                    _IaltInklMoms_RV = _Beløb_RV + _Afgift_RV + _Moms_RV;
                }
                else
                {
                    // Afgift is added into the total in both branches of this method.
                    _IaltInklMoms = _Beløb + _Moms + _Afgift;
                    _IaltInklMoms_RV = _Beløb_RV + _Moms_RV + _Afgift_RV;
                }



                _Header.excise_tax_hvd = _Afgift;
                _Header.Subtotal = _Beløb;
                _Header.Momspligtigt = _Momspligtigt;
                _Header.Moms = _Moms;
                _Header.Ialt = _IaltInklMoms;


                _Header.excise_tax_hvd_RV = _Afgift_RV;
                _Header.SubtotalRV = _Beløb_RV;
                _Header.MomspligtigtRV = _Momspligtigt_RV;
                _Header.MomsRV = _Moms_RV;
                _Header.IaltRV = _IaltInklMoms_RV;

                _b = true;
            }
            return _b;

        }


        /// <summary>
        /// Forwards to the two-argument calc_head_totals, so overskrift and tekst lines are
        /// skipped, InclideTaxCalc is true and results are rounded; the ref header is changed in
        /// place and never replaced.
        /// </summary>
        public static bool calc_head_totals_tax_to_subtotal(ref Landaro.Utilities.EF.FAKHVD_TMP _Header, List<Landaro.Utilities.EF.FAKLIN_TMP> _Lines)
        {
            return calc_head_totals(_Header, _Lines);
        }

        /// <summary>
        /// Header form of the list-based calc_head_totals_tax_to_subtotal, with the same steps and
        /// no Afgift in the total without a discount. It skips LinieType 0 and 3 and writes to
        /// _Header directly, returning false when either argument is null.
        /// </summary>
        public static bool calc_head_totals_tax_to_subtotal_old(ref Landaro.Utilities.EF.FAKHVD_TMP _Header, List<Landaro.Utilities.EF.FAKLIN_TMP> _Lines)
        {
            bool _b = false;

            if ((_Lines != null) && (_Header != null))
            {
                Decimal _Beløb = 0.00m; // beloeb
                Decimal _Afgift = 0.00m; //afgift
                Decimal _Momspligtigt = 0.00m; //Momsp 
                Decimal _Moms = 0.00m; // moms
                Decimal _IaltInklMoms = 0.00m; // ialtinklmoms

                Decimal _Beløb_RV = 0.00m; // beloeb
                Decimal _Afgift_RV = 0.00m; //afgift
                Decimal _Momspligtigt_RV = 0.00m; //Momsp 
                Decimal _Moms_RV = 0.00m; // moms
                Decimal _IaltInklMoms_RV = 0.00m; // ialtinklmoms

                Decimal _TotalValueBundRabat = 0.00m;
                Decimal _TotalValueBundRabat_RV = 0.00m;

                Decimal _Value1 = 0.00m;
                Decimal _Value2 = 0.00m;

                for (int i = 0; i <= _Lines.Count() - 1; i++)
                {
                    // Line types are tested here by raw number, not through SalesLineTypes.
                    if (_Lines[i].LinieType != 0 && _Lines[i].LinieType != 3)
                    {
                        _Afgift += (decimal)_Lines[i].AfgiftPrLine;
                        _Beløb += (decimal)_Lines[i].Ialt;

                        if (_Lines[i].Moms != 0)
                            _Momspligtigt += (decimal)_Lines[i].Ialt;

                        _Afgift_RV += (decimal)_Lines[i].AfgiftPrLineRV;
                        _Beløb_RV += (decimal)_Lines[i].IaltRV;

                        if (_Lines[i].MomsRV != 0)
                            _Momspligtigt_RV += (decimal)_Lines[i].IaltRV;
                    }
                }
                // Moms_RV is computed only when the plain base is non-zero.
                if ((_Header.MomsPct > 0.00m) && _Momspligtigt != 0.00m)
                {
                    _Moms = 0.00m;
                    _Moms = Math.Round((_Momspligtigt * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    // reversed                    
                    _Moms_RV = 0.00m;
                    _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                }
                else
                {
                    _Moms = 0.00m;
                    _Moms_RV = 0.00m;
                }

                // Discount, base reduction and totals follow the list overload step for step,
                // including discounting the RV side under the plain Beløb test.
                if (_Header.BundRabatPct > 0.00m && _Beløb != 0.00m)
                {
                    _TotalValueBundRabat = _Beløb / 100 * (decimal)_Header.BundRabatPct;
                    _Value1 = Math.Round(_TotalValueBundRabat, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt != 0.00m)
                    {
                        _Momspligtigt -= _Value1;

                        _Moms = Math.Round((_Momspligtigt * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb -= (_Value1);

                    _IaltInklMoms = _Beløb + _Afgift + _Moms;




                    _TotalValueBundRabat_RV = _Beløb_RV / 100 * (decimal)_Header.BundRabatPct;
                    _Value2 = Math.Round(_TotalValueBundRabat_RV, 2, MidpointRounding.AwayFromZero);

                    if (_Momspligtigt_RV != 0.00m)
                    {
                        _Momspligtigt_RV -= _Value2;

                        _Moms_RV = Math.Round((_Momspligtigt_RV * (decimal)_Header.MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    _Beløb_RV -= (_Value2);

                    _IaltInklMoms_RV = _Beløb_RV + _Afgift_RV + _Moms_RV;
                }
                else
                {
                    // Without a discount, Ialt and IaltRV leave out Afgift.
                    _IaltInklMoms = _Beløb + _Moms;
                    _IaltInklMoms_RV = _Beløb_RV + _Moms_RV;
                }



                _Header.excise_tax_hvd = _Afgift;
                _Header.Subtotal = _Beløb;
                _Header.Momspligtigt = _Momspligtigt;
                _Header.Moms = _Moms;
                _Header.Ialt = _IaltInklMoms;


                _Header.excise_tax_hvd_RV = _Afgift_RV;
                _Header.SubtotalRV = _Beløb_RV;
                _Header.MomspligtigtRV = _Momspligtigt_RV;
                _Header.MomsRV = _Moms_RV;
                _Header.IaltRV = _IaltInklMoms_RV;

                _b = true;
            }
            return _b;

        }

        /// <summary>
        /// Next number of the named series for the active company (GlobalFunctions.NummerSerie_Next_No).
        /// </summary>
        public static int NummerSerie_Next_No(string _bilagName, string _modul)
        {
            // No checks are made here; the name and module pass unchanged to GlobalFunctions, so
            // any validation or error comes from there.
            return GlobalFunctions.NummerSerie_Next_No(_bilagName, _modul);
        }
    }
}
