using System;
using System.Linq;

namespace Landaro.Utilities
{
    public class clsSingleQuote
    {
        /// <summary>
        /// Denne funktion tilføjer ekstra enkeltfuttering i teksten pga der er problemer 
        /// med teksten indeholder enkelfushtegn.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string CheckAndReplaceQuote(string value)
        {
            // Null input throws here because Contains is called on it. Each single quote is
            // doubled so the text can sit inside a SQL string literal, e.g. O'Hara becomes
            // O''Hara. Empty text comes back unchanged.
            if (value.Contains("'"))
                value = value.Replace("'", "''");
                
            return value;
        }
    }
}
