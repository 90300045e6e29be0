/*
 * Wraps a nested finance_account_data class that holds one finance account as plain properties,
 * with no logic and no link between its fields.
 */
using System;
using System.Data.Odbc;
using GlobalCacheAll;

namespace Landaro.Utilities {
    public class finance_account_class {
        public finance_account_class() {
        }
        public class finance_account_data
        {
            public int Company { get; set; }
            /// <summary>
            /// KontoNr is a string while account_no is an int; the class keeps both separately and
            /// never converts one into the other, so the two can disagree, as can Momskode and
            /// tax_code.
            /// </summary>
            public string KontoNr { get; set; }
            public string Beskrivelse { get; set; }
            public string Type { get; set; }
            public string KontoType { get; set; }
            public string Momskode { get; set; }
            public string Sammentaelling { get; set; }
            /// <summary>
            /// The nullable members have no initializers, so they start as null, and readers must
            /// handle a missing value.
            /// </summary>
            public decimal? Perioden { get; set; }
            public decimal? Saldo { get; set; }
            public bool? TvungenDim { get; set; }
            public bool? Blocked { get; set; }
            public int? CFrom { get; set; }
            public int? CTo { get; set; }
            public string LineText { get; set; }
            public string Valuta { get; set; }
            public int account_no { get; set; }
            public int? tax_code { get; set; }
            public bool? accrual { get; set; }
        }
    }
}
