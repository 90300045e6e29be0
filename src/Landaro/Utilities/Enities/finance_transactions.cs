/*
 * Declares a nested data type for one posted transaction, reached as
 * finance_transactions.finance_transaction. Apart from id, Company and tax_code, every value-type
 * member is nullable, so an unset date, amount or flag reads as null rather than zero.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class finance_transactions
    {
        public class finance_transaction
        {
            public int id { get; set; }
            public int Company { get; set; }
            public DateTime? Dato { get; set; }
            public int? BilagsNr { get; set; }
            public string Tekst { get; set; }
            public string KontoNr { get; set; }
            public decimal? BelobRV { get; set; }
            public decimal? MomsbelobRV { get; set; }
            public string Valuta { get; set; }
            public decimal? BelobVAL { get; set; }
            public decimal? MomsbelobVAL { get; set; }
            public decimal? Kurs { get; set; }
            public string Dim { get; set; }
            public string PostType { get; set; }
            public int? PosteringsListeNr { get; set; }
            public bool? Closed { get; set; }
            public string Eksternt_BilagsNr { get; set; }
            public long? TransAkt { get; set; }
            public int? doc_type { get; set; }
            public DateTime? cdate { get; set; }
            /// <summary>
            /// MomsKode is int? here but a string on finance_journal_Line, so moving values between
            /// the two types needs an explicit conversion.
            /// </summary>
            public int? MomsKode { get; set; }
            public decimal? MomsPct { get; set; }
            public int? AppUsers_id { get; set; }
            public string unique_guid { get; set; }
            public string line_post_type { get; set; }
            public int? proj_hvd_id { get; set; }
            public int? art_id { get; set; }
            public int? employee_id { get; set; }
            /// <summary>
            /// Non-nullable, so an instance where it isn't set holds 0.
            /// </summary>
            public int tax_code { get; set; }
        }
    }
}
