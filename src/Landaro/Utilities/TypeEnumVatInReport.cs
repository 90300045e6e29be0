using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// The field of the Danish VAT return that a VAT code reports to; the number is the one the
    /// member's name ends in.
    /// </summary>
    public enum TypeEnumVatInReport
    {
        [Description("Ingen")] UNDEFINED_0 = 0,
        [Description("Salgsmoms")] SalesVat_1 = 1,
        [Description("Købsmoms")] BuysVat_2 = 2,
        [Description("Moms af varekøb i udlandet")] OtherGoods_3 = 3,
        [Description("Moms af ydelseskøb i udlandet")] OtherServicesTax_4 = 4,
        [Description("Rubrik A - varer (trekantshandel)")] TriangularTrade_5 = 5,
        [Description("Rubrik B - varer (indberettes)")] RelocationTaxationInGoodsRegister_6 = 6,
        [Description("Rubrik B - varer (ikke indberettes)")] OtherGoods_7 = 7,
        [Description("Rubrik C - ydelser og øvrige")] OtherServicesTax_8 = 8,
    }
}
