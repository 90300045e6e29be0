/*
 * Fills the read-only summary boxes under the sales line from the first entry of _line_list. The
 * discount amount is rebuilt from quantity, price and percentage, then added back to Ialt to show
 * the subtotal before discount. Every value is read with .Value, so _line_list must hold at least
 * one entry and its used fields must not be null.
 */
using Landaro.Functions;
using Landaro.Shared_forms.sales;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region Private calculate method
        // Kalkulere totale nederst i salgslinjen
        private void calculate_line_totales_bottom()
        {
            decimal discountSum = 0.00m;

            // A null RabatPct makes the lifted comparison false, so the discount stays zero.
            if (_line_list[0].RabatPct > 0.00m && _line_list[0].Pris.GetValueOrDefault() != 0.00m)
            {
                // For example, Antal 3, Pris 200 and RabatPct 10 give 3 * 200 / 100 * 10 = 60.
                discountSum = (_line_list[0].Antal.Value * _line_list[0].Pris.Value / 100.00m) * _line_list[0].RabatPct.Value;
            }
            // Beregner subtotal
            tbLinjeSubtotal.Text = String.Format("{0:F2}", (_line_list[0].Ialt.Value + discountSum).ToString("#,##0.00"));
            tbAfgiftPrEnhed.Text = String.Format("{0:F2}", (_line_list[0].AfgiftPrEnhed.Value).ToString("#,##0.00"));
            tbAfgiftPrLinje.Text = String.Format("{0:F2}", (_line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));
            // The Moms base is Ialt plus the line levy, for example 540 + 20 = 560.
            tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (_line_list[0].Ialt.Value + _line_list[0].AfgiftPrLine.Value).ToString("#,##0.00"));
            tbLinjeMomsProcent.Text = String.Format("{0:F2}", (_line_list[0].MomsPct.Value).ToString("#,##0.00"));
            tbLinjeMomsBelob.Text = String.Format("{0:F2}", (_line_list[0].Moms.Value).ToString("#,##0.00"));
            tbLinjeRabatBelob.Text = String.Format("{0:F2}", discountSum.ToString("#,##0.00"));
            tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (_line_list[0].Ialt.Value + _line_list[0].AfgiftPrLine.Value + _line_list[0].Moms.Value).ToString("#,##0.00"));
            // Quantities use the configured decimal format instead of the fixed two-decimal money
            // format.
            tbLinjeTotalLevAntal.Text = String.Format("{0:F2}", (_line_list[0].FlgseddelAntal.Value).ToString(GlobalVar.use_decimals_format));
            tbLinjeTotalFakAntal.Text = String.Format("{0:F2}", (_line_list[0].FakAntal.Value).ToString(GlobalVar.use_decimals_format));
          
        }
        #endregion
    }
}
