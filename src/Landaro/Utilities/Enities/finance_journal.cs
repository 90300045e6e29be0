/*
 * Declares the shape of one journal line as a nested type, reached as
 * finance_journal.finance_journal_Line; the outer class itself holds nothing. Every member is an
 * auto-property with no validation or derived value, so a new line holds zero, null strings and
 * DateTime.MinValue for Dato and due_date until it is filled.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class finance_journal
    {
        public class finance_journal_Line
        {
            public int id { get; set; }
            public int Company { get; set; }
            public int KladdeId { get; set; }
            public DateTime Dato { get; set; }
            public int BilagsNr { get; set; }
            public string DType { get; set; }
            public string DKontoNr { get; set; }
            public string Tekst { get; set; }
            public string MomsKode { get; set; }
            public decimal Belob { get; set; }
            public string MType { get; set; }
            public string Mkonto { get; set; }
            public string Dim { get; set; }
            public string Valuta { get; set; }
            public decimal Kurs { get; set; }
            public decimal Moms { get; set; }
            public decimal Netto { get; set; }
            public string Eksternt_BilagsNr { get; set; }
            public int line_no { get; set; }
            public string post_type { get; set; }
            public DateTime due_date{ get; set; }
            public int proj_hvd_id { get; set; }
            public int art_id { get; set; }
            public int employee_id { get; set; }
            /// <summary>
            /// BelobRV and NettoRV are stored next to Belob and Netto, and nothing here computes
            /// one pair from the other or from Kurs, so each value must be set separately.
            /// </summary>
            public decimal BelobRV { get; set; }
            public decimal NettoRV { get; set; }
            public string line_note { get; set; }
            public int tax_code { get; set; }

        }
    }
}
