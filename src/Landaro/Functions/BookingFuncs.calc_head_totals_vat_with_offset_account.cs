/*
 * Computes the VAT for an invoice header from its lines, in two parallel sets of figures: the
 * plain amounts and the RV amounts. It sums the qualifying lines, applies the header's VAT
 * percentage and then, if set, a cash discount percentage. The VAT is recomputed on the discounted
 * net, and both VAT values are returned through ref parameters. Each VAT and discount step is
 * rounded to two decimals away from zero.
 */
using System.Linq;
using Landaro.DAL;
using GlobalCacheAll;
using System;
using System.Collections.Generic;
using Landaro.Utilities;
using System.Data.Entity;
using System.Data.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true only when both the header and the lines are non-null; otherwise it returns
        /// false and leaves VatVal and VatRv unchanged.
        /// </summary>
        public static bool calc_head_totals_vat_with_offset_account(FAKHVD_TMP _Header, List<FAKLIN_TMP> _Lines,
            ref decimal VatVal, ref decimal VatRv)
        {
            var result = false;
            if ((_Lines != null) && ((_Header != null)))
            {
                decimal _TotalAmount = 0.00M;
                decimal _TotalTax = 0.00M;
                decimal _TotalNet = 0.00M;
                decimal _CashDiscount = 0.00M;
                decimal _FinalVat = 0.00M;
                decimal _FinalNet = 0.00M;

                decimal _TotalAmountRv = 0.00M;
                decimal _TotalTaxRv = 0.00M;
                decimal _TotalNetRv = 0.00M;
                decimal _FinalVatRv = 0.00M;
                decimal _FinalNetRv = 0.00M;

                int k = 0;
                while (k <= (_Lines.Count) - 1)
                {
                    // Lines of type 0 and 3 add nothing. Every other line adds its Ialt to both
                    // the amount and net totals and its AfgiftPrLine to the tax total, with the RV
                    // fields summed the same way.
                    if ((!(_Lines[k].LinieType == 0)) && (!(_Lines[k].LinieType == 3)))
                    {
                        _TotalAmount = _TotalAmount + (decimal) _Lines[k].Ialt;
                        _TotalTax = _TotalTax + (decimal) _Lines[k].AfgiftPrLine;
                        _TotalNet = _TotalNet + (decimal) _Lines[k].Ialt;
                        _TotalAmountRv = _TotalAmountRv + (decimal) _Lines[k].IaltRV;
                        _TotalTaxRv = _TotalTaxRv + (decimal) _Lines[k].AfgiftPrLineRV;
                        _TotalNetRv = _TotalNetRv + (decimal) _Lines[k].IaltRV;
                    }
                    k++;
                }

                if ((_Header.MomsPct > 0.00M))
                {
                    _FinalVat = 0.00M;
                    // VAT is net times MomsPct divided by 100, rounded to two places, so a net of
                    // 200.00 at 25 gives 50.00; a zero or negative percentage leaves both VAT
                    // values at zero.
                    _FinalVat = Math.Round(((_TotalNet*(decimal) _Header.MomsPct)/100), 2, MidpointRounding.AwayFromZero);
                    _FinalVatRv = 0.00M;
                    _FinalVatRv = Math.Round(((_TotalNetRv*(decimal) _Header.MomsPct)/100), 2,
                        MidpointRounding.AwayFromZero);
                }
                else
                {
                    _FinalVat = 0.00M;
                    _FinalVatRv = 0.00M;
                }

                // The discount branch runs only when BundRabatPct is positive and the plain total
                // is non-zero; the RV figures are discounted inside it too, so a zero plain total
                // skips the RV discount even when the RV total is non-zero.
                if ((_Header.BundRabatPct > 0.00M) && (_TotalAmount.Equals(decimal.Zero) == false))
                {
                    _CashDiscount = 0.00M;
                    _CashDiscount = Math.Round((_TotalAmount/(100))*((decimal) _Header.BundRabatPct), 2,
                        MidpointRounding.AwayFromZero);

                    if ((_TotalNet != decimal.Zero))
                    {
                        _TotalNet = _TotalNet - (decimal) _CashDiscount;
                        // Continuing the example, 2 percent of 200.00 is 4.00, so the net becomes
                        // 196.00 and the VAT at 25 percent becomes 49.00.
                        _FinalVat = Math.Round((_TotalNet*(decimal) _Header.MomsPct)/100, 2,
                            MidpointRounding.AwayFromZero);
                    }

                    _TotalAmount = _TotalAmount - (decimal) _CashDiscount;
                    _FinalNet = _TotalAmount + _FinalVat;

                    _CashDiscount = 0.00M;
                    // The RV discount uses the same percentage but is taken from the RV total, so
                    // it is rounded separately from the plain discount.
                    _CashDiscount = Math.Round((_TotalAmountRv/(100))*((decimal) _Header.BundRabatPct), 2,
                        MidpointRounding.AwayFromZero);

                    if ((_TotalNetRv != decimal.Zero))
                    {
                        _TotalNetRv = _TotalNetRv - (decimal) _CashDiscount;
                        _FinalVatRv = Math.Round((_TotalNetRv*(decimal) _Header.MomsPct)/100, 2,
                            MidpointRounding.AwayFromZero);
                    }

                    _TotalAmountRv = _TotalAmountRv - (decimal) _CashDiscount;
                    _FinalNetRv = _TotalAmountRv + _FinalVatRv;
                }
                else
                {
                    _FinalNet = _TotalAmount + _FinalVat;
                    _FinalNetRv = _TotalAmountRv + _FinalVatRv;
                }

                VatVal = _FinalVat;
                VatRv = _FinalVatRv;

                result = true;
            }
            return result;
        }
    }
}
