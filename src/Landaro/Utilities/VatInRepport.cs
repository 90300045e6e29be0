/*
 * Lists the categories under which a VAT entry can appear on the report, each with Danish display
 * text in a System.ComponentModel Description attribute.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum VatInRepport
    {
        /// <summary>
        /// None is 0, the enum default, so an unassigned value falls here; its text says the entry
        /// is left off the report.
        /// </summary>
        [Description("Bliver ikke vist på rapporten.")]
        None = 0,
        [Description("Salgsmoms (udgående moms).")]
        Sales = 1,
        [Description("Købsmoms (indgående moms).")]
        Purchase = 2,
        /// <summary>
        /// The rubric members continue in sequence from Purchase, taking values 3 through 8.
        /// </summary>
        [Description("Rubrik A - Varer. Værdien uden moms af varekøb i andre EU-lande (EU-erhvervelser).")]
        RubricAProduct = 3,
        [Description("Rubrik A - Ydelser. Værdien uden moms af ydelseskøb i andre EU-lande.")]
        RubricAServices = 4,
        [Description("Rubrik B - Varer. Værdien af varesalg uden moms til andre EU-lande. Skal også indberettes til systemet EU-salg uden moms.")]
        RubricBProductEuSalesVAT = 5,
        [Description("Rubrik B - Varer. Værdien af varesalg uden moms, der ikke skal indberettes til systemet EU-salg uden moms.")]
        RubricBProduct = 6,
        [Description("Rubrik B - Ydelser. Værdien af visse ydelsessalg uden moms til andre EU-lande. Skal også indberettes til EU-salg uden moms.")]
        RubricBService = 7,
        [Description("Rubrik C - Værdien af andre varer og ydelser, der leveres uden afgift her i landet, i andre EU-lande og i lande uden for EU.")]
        RubricCProductService = 8,
        /// <summary>
        /// These two members jump to 100 and 200; casts between integers and this enum rely on
        /// these exact numbers.
        /// </summary>
        [Description("Moms af varekøb i udlandet (både EU og lande uden for EU)")]
        PurchaseProductAbroad = 100,
        [Description("Moms af ydelseskøb i udlandet med omvendt betalingspligt")]
        PurchaseServicesAbroad = 200
    }
}
