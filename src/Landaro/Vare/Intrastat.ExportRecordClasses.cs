/*
 * Declares, inside the partial form class, five nested data classes whose members are all public
 * auto-implemented string properties named Felt with a number. The classes differ only in how many
 * properties they hold, from three to thirteen. A new instance has every property null until a
 * caller sets it.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using GemBox.Spreadsheet;

using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.Enities;


namespace Landaro.Vare
{
    public partial class Intrastat : Form
    {

        /// <summary>
        /// Holds four strings, Felt1 to Felt4. Because it is public and nested, outside code refers
        /// to it as Intrastat.create_class_record_00.
        /// </summary>
        public class create_class_record_00
        {
            public string Felt1 { get; set; }
            public string Felt2 { get; set; }
            public string Felt3 { get; set; }
            public string Felt4 { get; set; }
        }

        /// <summary>
        /// Has the same three properties as create_class_record_10 but is a separate type, so one
        /// cannot be used in place of the other.
        /// </summary>
        public class create_class_record_01
        {
            public string Felt1 { get; set; }
            public string Felt2 { get; set; }
            public string Felt3 { get; set; }
        }

        public class create_class_record_02
        {
            public string Felt1 { get; set; }
            public string Felt2 { get; set; }
            public string Felt3 { get; set; }
            public string Felt4 { get; set; }
            public string Felt5 { get; set; }
            public string Felt6 { get; set; }
            public string Felt7 { get; set; }
        }

        /// <summary>
        /// The widest class, with thirteen properties; a setter stores its value without checking
        /// or trimming it.
        /// </summary>
        public class create_class_record_03
        {
            public string Felt1 { get; set; }
            public string Felt2 { get; set; }
            public string Felt3 { get; set; }
            public string Felt4 { get; set; }
            public string Felt5 { get; set; }
            public string Felt6 { get; set; }
            public string Felt7 { get; set; }
            public string Felt8 { get; set; }
            public string Felt9 { get; set; }
            public string Felt10 { get; set; }
            public string Felt11 { get; set; }
            public string Felt12 { get; set; }
            public string Felt13 { get; set; }
        }

        public class create_class_record_10
        {
            public string Felt1 { get; set; }
            public string Felt2 { get; set; }
            public string Felt3 { get; set; }
        }
    }
}
