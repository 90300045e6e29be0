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
        Finans = 2
    }
}
