/*
 * Two menu styles, 0 and 1, described as "Stil 1" and "Stil 2".
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
   public enum MainMenuStyle
    {
        [Description("Stil 1")]
        Listbar = 0,

        [Description("Stil 2")]
        OutlookNavigationPane = 1,
    }
}
