/*
 * Holds a Company, a Valuta string, a nullable Kurs, a description, optional flags, dates and
 * amounts, and an int Id; every non-string field except Company and Id may be null.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class VALUTA
    {
        public int Company { get; set; }
        public string Valuta { get; set; }
        public decimal? Kurs { get; set; }
        public string Beskrivelse { get; set; }
        public bool? VarePrisIValuta { get; set; }
        public string KursregFinansNr { get; set; }
        public DateTime? SidstAjourført { get; set; }
        public decimal? max_round_amount { get; set; }
        public int Id { get; set; }
    }
}
