/*
 * Defines one theme, Blue = 0, so default(ColorTheme) is Blue.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
   public enum ColorTheme
    {
        [Description("Blå")]
        Blue = 0
    }
}
