/*
 * Defines four distinct purchase line kinds, values 0 to 3, and many alternative names that share
 * those values.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
   /// <summary>
   /// Member names are Danish and match their Descriptions.
   /// </summary>
   public enum PurchaseLineTypes
    {
        [Description("Tekst")]
        Tekst = 0,

        [Description("Vare")]
        Vare = 1,

        [Description("Finans")]
        Finans = 2,
        /// <summary>
        /// Aliases share the underlying value, so a value such as 1 compares equal whichever name
        /// is used.
        /// </summary>
        Product = Vare,
        Products = Vare,
        Financial = Finans,
        Account = Finans,
        /// <summary>
        /// Value 3 has no alias.
        /// </summary>
        [Description("Faktura")]
        Faktura = 3,

        [Description("Tekst")] Kommentar = Tekst,
        [Description("Tekst")] Column = Tekst,
        [Description("Vare")] Varelinje = Vare,
        [Description("Vare")] Produkt = Vare,
        [Description("Finans")] Konto = Finans,
        [Description("Finans")] Finanslinje = Finans,
        [Description("Finans")] Wage = Finans,
        [Description("Finans")] Aktiv = Finans,
        ChartOfAccount = Finans,
        vare = Vare,
        /// <summary>
        /// Refers to another alias, so it resolves to Finans, value 2.
        /// </summary>
        konto = Konto
    }
}
