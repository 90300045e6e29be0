/*
 * Builds a new invariant-culture format provider on each read, with a dash date separator, a dot
 * decimal separator and no digit grouping.
 */
using System;
using System.Globalization;

namespace com.landaro.oio.implementations
{
    public static class OIOFormatting
    {
        public static IFormatProvider GetCulture
        {
            get
            {
                CultureInfo ci = new CultureInfo("");
                ci.DateTimeFormat.DateSeparator = "-";
                ci.NumberFormat.NumberDecimalSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = "";

                return ci;
            }
        }
    }
}
