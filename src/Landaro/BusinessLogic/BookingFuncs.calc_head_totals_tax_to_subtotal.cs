/*
 * Sums the invoice lines into the first sales header, keeping two parallel sets of totals: the
 * order amounts and the RV amounts. One pass over the lines collects excise, subtotal and
 * VAT-liable sums. VAT is then taken at the header's MomsPct, and if the header has a BundRabatPct
 * the discount is taken off and VAT is recomputed on the reduced VAT-liable base. All results go
 * onto _head_list[0], which is why the header list is passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Func.Varer;
using System.Windows.Forms;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Totals the lines other than text and bill of materials lines into _head_list[0] for both
        /// the order amounts and the RV amounts. Returns false and leaves the header untouched when
        /// either list is null; an empty line list writes all-zero totals.
        /// </summary>
        public static bool calc_head_totals_tax_to_subtotal(ref List<sales_head_class.sales_head_data> _head_list, List<sales_line_class.sales_line_data> _line_list_calc)
        {
            // Stays false unless both lists were given and the header fields were written.
            bool _btn = false;

            if ((_line_list_calc != null) && (_head_list != null))
            {
             
                // Order-side accumulators; tmp_info_total becomes the subtotal and
                // tmp_momsplig_total_check the VAT-liable base.
                decimal tmp_afgift_total = 0.00M;
                decimal tmp_momsplig_total_check = 0.00M;
                decimal tmp_info_total = 0.00M;
                decimal tmp_bundet_rabat_total = 0.00M;
                decimal tmp_moms_total = 0.00M;
                decimal tmp_ialt_total = 0.00M;

                // RV-side accumulators; tmp_momsplig_total_rv holds the RV subtotal over all
                // counted lines, not only the VAT-liable ones.
                decimal tmp_afgift_total_rv = 0.00M;
                decimal tmp_momsplig_total_rv = 0.00M;
                decimal tmp_total_momspligtigt_check_RV = 0.00M;
                decimal tmp_bundet_rabat_total_rv = 0.00M;
                decimal tmp_moms_total_rv = 0.00M;
                decimal tmp_ialt_total_rv = 0.00M;

                for (int i = 0; i <= _line_list_calc.Count() - 1; i++)
                {
                    // Text lines and bill of materials lines (whose amounts are their own lines')
                    // add nothing to any total.
                    if (_line_list_calc[i].LinieType != 0 && _line_list_calc[i].LinieType != (int)SalesLineTypes.BillOfMaterials)
                    {
                        // The nullable line amounts are read with .Value, so a counted line with a
                        // null amount throws InvalidOperationException.
                        tmp_afgift_total += _line_list_calc[i].AfgiftPrLine.Value;
                        tmp_info_total += _line_list_calc[i].Ialt.Value;
                        // A line joins the VAT-liable base only when its Moms is non-zero;
                        // otherwise it counts in the subtotal alone.
                        if ((_line_list_calc[i].Moms != 0))
                        {
                            tmp_momsplig_total_check += _line_list_calc[i].Ialt.Value;
                        }

                        tmp_afgift_total_rv += _line_list_calc[i].AfgiftPrLineRV.Value;
                        tmp_momsplig_total_rv += _line_list_calc[i].IaltRV.Value;
                        if ((_line_list_calc[i].MomsRV != 0))
                        {
                            tmp_total_momspligtigt_check_RV += _line_list_calc[i].IaltRV.Value;
                        }
                    }
                }

                // The header list must hold at least one element from here on. A null MomsPct
                // fails the lifted comparison, so both VAT totals stay zero. RV VAT is also gated
                // by the order-side base, not by the RV base.
                if ((_head_list[0].MomsPct > 0) && (tmp_momsplig_total_check != 0.00M))
                {
                    tmp_moms_total = 0.00M;
                    // Example: a VAT-liable base of 100.00 at 25 percent gives 25.00, rounded to
                    // cents with midpoints away from zero.
                    tmp_moms_total = (tmp_momsplig_total_check * _head_list[0].MomsPct.Value / 100);
                    tmp_moms_total = Math.Round(tmp_moms_total, 2, MidpointRounding.AwayFromZero);


                    tmp_moms_total_rv = 0.00M;
                    tmp_moms_total_rv = (tmp_total_momspligtigt_check_RV * _head_list[0].MomsPct.Value / 100);
                    tmp_moms_total_rv = Math.Round(tmp_moms_total_rv, 2, MidpointRounding.AwayFromZero);

                }
                else
                {
                    tmp_moms_total = 0.00M;
                    tmp_moms_total_rv = 0.00M;
                }

                if (_head_list[0].BundRabatPct > 0 && tmp_info_total != 0.00M)
                {
                    // The discount is taken on the whole subtotal. Example: a subtotal of 150.00
                    // at 10 percent gives 15.00.
                    tmp_bundet_rabat_total = ((tmp_info_total / 100) * _head_list[0].BundRabatPct.Value);
                    tmp_bundet_rabat_total = Math.Round(tmp_bundet_rabat_total, 2, MidpointRounding.AwayFromZero);

                    if (tmp_momsplig_total_check != 0.00M)
                    {
                        // The whole discount comes off the VAT-liable base, even the part earned
                        // on VAT-free lines. Example: 100.00 less 15.00 gives 85.00, so VAT at 25
                        // percent becomes 21.25.
                        tmp_momsplig_total_check -= tmp_bundet_rabat_total;

                        tmp_moms_total = 0.00M;
                        // GetValueOrDefault makes VAT zero here when MomsPct is null.
                        tmp_moms_total = (tmp_momsplig_total_check * _head_list[0].MomsPct.GetValueOrDefault() / 100);
                        tmp_moms_total = Math.Round(tmp_moms_total, 2, MidpointRounding.AwayFromZero);
                        
                    }

                    tmp_info_total -= tmp_bundet_rabat_total;
                    // Continuing the example with no excise: 135.00 plus 21.25 gives a total of
                    // 156.25.
                    tmp_ialt_total = tmp_info_total + tmp_afgift_total + tmp_moms_total;

                    // The RV discount uses the RV subtotal as its base, mirroring the order-side
                    // step.
                    tmp_bundet_rabat_total_rv = ((tmp_momsplig_total_rv / 100) * _head_list[0].BundRabatPct.Value);
                    tmp_bundet_rabat_total_rv = Math.Round(tmp_bundet_rabat_total_rv, 2, MidpointRounding.AwayFromZero);

                    if (tmp_total_momspligtigt_check_RV != 0.00M)
                    {
                        tmp_total_momspligtigt_check_RV -= tmp_bundet_rabat_total_rv;

                        tmp_moms_total_rv = 0.00M;
                        tmp_moms_total_rv = (tmp_total_momspligtigt_check_RV * _head_list[0].MomsPct.GetValueOrDefault() / 100);
                        tmp_moms_total_rv = Math.Round(tmp_moms_total_rv, 2, MidpointRounding.AwayFromZero);
                    } 
                   
                    tmp_momsplig_total_rv -= tmp_bundet_rabat_total_rv;
                    tmp_ialt_total_rv = tmp_momsplig_total_rv + tmp_afgift_total_rv + tmp_moms_total_rv;
                }
                else
                {
                    // Without a discount, the total is the subtotal plus VAT only.
                    tmp_ialt_total = tmp_info_total + tmp_moms_total;
                    tmp_ialt_total_rv = tmp_momsplig_total_rv + tmp_moms_total_rv;
                }

                // The reduced VAT-liable base, not the raw line sum, is stored as Momspligtigt,
                // and the same holds for MomspligtigtRV.
                _head_list[0].excise_tax_hvd = tmp_afgift_total; 
                _head_list[0].Subtotal = tmp_info_total;  
                _head_list[0].Momspligtigt = tmp_momsplig_total_check;    
                _head_list[0].Moms = tmp_moms_total;  
                _head_list[0].Ialt = tmp_ialt_total;

                _head_list[0].excise_tax_hvd_RV = tmp_afgift_total_rv; 
                _head_list[0].SubtotalRV = tmp_momsplig_total_rv;
                _head_list[0].MomspligtigtRV = tmp_total_momspligtigt_check_RV;    
                _head_list[0].MomsRV = tmp_moms_total_rv; 
                _head_list[0].IaltRV = tmp_ialt_total_rv;  

                _btn = true;
            }
            return _btn;
        }
    }
}
