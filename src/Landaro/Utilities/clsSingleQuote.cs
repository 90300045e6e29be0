/*
 * Doubles every apostrophe, for example "it's" becomes "it''s". A null value throws when Contains
 * is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Utilities
{
    public class clsSingleQuote
    {
        public string  CheckAndReplaceQuote(String value) {

            if (value.Contains("'"))
                value = value.Replace("'", "''");

            return value;
        }
    }
}
