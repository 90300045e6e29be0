/*
 * VAT categories for reports, whose Description attributes hold the Danish label text used for
 * display.
 */
namespace Landaro.Utilities
{
    // This is for use in reporting only
    public enum VatCodeInRepport
    {
        /// <summary>
        /// As the default zero value, none marks a code whose description says it is left off the
        /// printout.
        /// </summary>
        [System.ComponentModel.Description("Bliver ikke vist på udskrften")]
        none,
        [System.ComponentModel.Description("Salgsmoms (udgående moms)")]
        Sales,
        [System.ComponentModel.Description("Købsmoms (indgående moms)")]
        Purchase,
        [System.ComponentModel.Description("Moms af varekøb i udlandet (både EU og lande uden for EU)")]
        PurchaseProductAbroad,
        [System.ComponentModel.Description("Moms af ydelseskøb i udlandet med omvendt betalingspligt")]
        PurchaseServicesAbroad
    }
}
