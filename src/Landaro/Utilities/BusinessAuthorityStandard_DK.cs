/*
 * Data shapes for VAT codes and a chart of accounts, plus an enum for VAT flow direction whose
 * members carry Danish display text through DescriptionAttribute. The nested classes hold only
 * properties with initialisers, so a new instance starts with empty strings, false flags and zero
 * instead of nulls.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public class BusinessAuthorityStandard_DK
    {
        public class VATcodes
        {
            public string Category { get; set; } = "";
            public string FlowDirection { get; set; } = "";
            public string Headline { get; set; } = "";
            /// <summary>
            /// The rate is kept as text, not a number, so anyone doing arithmetic with it must
            /// parse it first.
            /// </summary>
            public string VATRatePct { get; set; } = "";
            public string RightOfDeduction { get; set; } = "";
            public string VATCodeDesignation { get; set; } = "";
            public string VATCode { get; set; } = "";
            public string VATDeclaration { get; set; } = "";
            public string Guidance { get; set; } = "";
            /// <summary>
            /// These four flags start false and are independent, so a code can be marked for any
            /// combination of them; nothing here makes them exclusive.
            /// </summary>
            public bool ExclusiveTradeDK { get; set; } = false;
            public bool ExclusiveTradeDK_MixedActivities { get; set; } = false;
            public bool AlsoTradeWithForeignCountries { get; set; } = false;
            public bool AlsoTradeWithForeignCountries_MixedActivities { get; set; } = false;
            public bool SpecialCodes { get; set; } = false;

        }

        public class ChartOfAccounts
        {
            public int No { get; set; } = 0;
            public string Name { get; set; } = "";
            public string Category { get; set; } = "";
            public string Type { get; set; } = "";
        }

        /// <summary>
        /// The members are lower-case with values sales = 0 and purchase = 1; the Description text
        /// can be read back through reflection for display.
        /// </summary>
        public enum VATFlowDirection
        {
            [Description("Salg")]
            sales,
            [Description("Køb")]
            purchase

        }
    }
}
