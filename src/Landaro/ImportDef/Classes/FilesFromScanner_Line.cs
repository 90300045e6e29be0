/*
 * Holds one record's values as seven public, settable auto-properties, with no validation or
 * behaviour beyond each type's default values.
 */
using System;
using System.Windows.Forms;
using Utilities;
using Landaro.Utilities;

namespace Landaro.ImportDef.Classes
{
    public class FilesFromScanner_Line
    {
        public int type { get; set; }
        public string reference_number { get; set; }
        /// <summary>
        /// Decimal stores fractional quantities exactly, where float or double would round them.
        /// </summary>
        public Decimal quantity { get; set; }
        public string ean { get; set; }
        public DateTime date { get; set; }
        public string device_name { get; set; }
        public string note { get; set; }
    }
}
