/*
 * Work order line totals, excise and VAT for EF line records are computed by copying each line's
 * amounts into a Work_order_tmp_lines, passing that copy to the overload of the same name, and
 * copying the results back onto the EF record. The EF line is therefore changed in place, and the
 * object returned is the argument itself.
 */
using System;

namespace Landaro.Utilities
{
    /// <summary>
    /// The work order line sums for the lines and headers of the work order context (EF): each
    /// takes the amounts into the work order line class, calculates there and writes them back.
    /// </summary>
    public static partial class order_calculate
    {
        public static EF.OPGLIN_TMP calc_workorder_line_total(EF.OPGLIN_TMP _this_line)
        {
            return CopyBack(calc_workorder_line_total(LineAmounts(_this_line)), _this_line);
        }

        public static EF.OPGLIN_TMP calc_workorder_line_excise_total(EF.OPGHVD_TMP _this_head, EF.OPGLIN_TMP _this_line)
        {
            // Only currency and exchange rate are carried over from the header; every other header
            // field keeps its default.
            var head = new Data_class.WO.Work_order_tmp_detail { Valuta = _this_head.Valuta, Kurs = _this_head.Kurs };
            return CopyBack(calc_workorder_line_excise_total(head, LineAmounts(_this_line)), _this_line);
        }

        public static EF.OPGLIN_TMP calc_workorder_vat_total(EF.OPGLIN_TMP _this_line, bool _calc_with_excise)
        {
            return CopyBack(calc_workorder_vat_total(LineAmounts(_this_line), _calc_with_excise), _this_line);
        }

        /// <summary>
        /// A fresh object is built on each call, so the calculation works on the copy and not on
        /// the EF record.
        /// </summary>
        private static Data_class.WO.Work_order_tmp_lines LineAmounts(EF.OPGLIN_TMP l)
        {
            return new Data_class.WO.Work_order_tmp_lines
            {
                Antal = l.Antal, Pris = l.Pris, RabatPct = l.RabatPct, Ialt = l.Ialt,
                VareMomsKode = l.VareMomsKode, MomsPct = l.MomsPct, Moms = l.Moms,
                AfgiftPrEnhed = l.AfgiftPrEnhed, AfgiftPrEnhedRV = l.AfgiftPrEnhedRV,
                AfgiftPrLine = l.AfgiftPrLine, AfgiftPrLineRV = l.AfgiftPrLineRV,
            };
        }

        /// <summary>
        /// Only computed amounts are written back; quantity, price, discount, VAT code and VAT
        /// percent on the EF line stay as they were.
        /// </summary>
        private static EF.OPGLIN_TMP CopyBack(Data_class.WO.Work_order_tmp_lines c, EF.OPGLIN_TMP l)
        {
            l.Ialt = c.Ialt; l.Moms = c.Moms;
            l.AfgiftPrEnhed = c.AfgiftPrEnhed; l.AfgiftPrEnhedRV = c.AfgiftPrEnhedRV;
            l.AfgiftPrLine = c.AfgiftPrLine; l.AfgiftPrLineRV = c.AfgiftPrLineRV;
            return l;
        }
    }
}
