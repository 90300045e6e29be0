using System.Collections.Generic;
using Landaro.BusinessLogic;
using Landaro.Utilities.Enities;
using Xunit;

namespace Landaro.Tests
{
    // Order totals before posting (043 BookingFuncs.calc_head_totals): VAT base, order discount, excise, text lines.
    public class PostingRulesTests
    {
        private static sales_line_class.sales_line_data Line(decimal amount, decimal vat, decimal excise = 0m, int type = 1) =>
            new sales_line_class.sales_line_data
            {
                LinieType = (short)type, Ialt = amount, IaltRV = amount, Moms = vat, MomsRV = vat,
                AfgiftPrLine = excise, AfgiftPrLineRV = excise
            };

        private static sales_head_class.sales_head_data Totals(decimal vatPct, decimal discountPct, params sales_line_class.sales_line_data[] lines)
        {
            var head = new List<sales_head_class.sales_head_data> { new sales_head_class.sales_head_data { MomsPct = vatPct, BundRabatPct = discountPct } };
            Assert.True(BookingFuncs.calc_head_totals(head, new List<sales_line_class.sales_line_data>(lines)));
            return head[0];
        }

        [Fact]
        public void Totals_take_vat_on_liable_lines_discount_off_the_goods_and_skip_text_lines()
        {
            var plain = Totals(25m, 0m, Line(100m, 25m), Line(50m, 12.5m), Line(999m, 0m, type: 0));
            Assert.Equal(new[] { 150.00m, 150.00m, 37.50m, 187.50m }, new[] { plain.Subtotal.Value, plain.Momspligtigt.Value, plain.Moms.Value, plain.Ialt.Value });
            Assert.Equal(187.50m, plain.IaltRV.Value);

            var discounted = Totals(25m, 10m, Line(100m, 25m), Line(50m, 12.5m));
            Assert.Equal(new[] { 135.00m, 33.75m, 168.75m }, new[] { discounted.Subtotal.Value, discounted.Moms.Value, discounted.Ialt.Value });

            var excise = Totals(25m, 0m, Line(100m, 25m), Line(50m, 12.5m, excise: 10m));
            Assert.Equal(new[] { 160.00m, 40.00m, 200.00m }, new[] { excise.Momspligtigt.Value, excise.Moms.Value, excise.Ialt.Value });

            var vatFree = Totals(25m, 0m, Line(100m, 25m), Line(40m, 0m));
            Assert.Equal(new[] { 140.00m, 100.00m, 25.00m, 165.00m }, new[] { vatFree.Subtotal.Value, vatFree.Momspligtigt.Value, vatFree.Moms.Value, vatFree.Ialt.Value });

            Assert.Equal(0m, Totals(0m, 0m, Line(100m, 25m)).Moms.Value);
        }

        [Fact]
        public void Totals_refuse_a_missing_head_or_line_list()
        {
            Assert.False(BookingFuncs.calc_head_totals(null, new List<sales_line_class.sales_line_data>()));
            Assert.False(BookingFuncs.calc_head_totals(new List<sales_head_class.sales_head_data>(), null));
        }
    }
}
