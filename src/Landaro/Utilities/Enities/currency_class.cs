/*
 * Maps the Valuta table onto currency_data for LINQ to SQL, one property per named column. No
 * column is marked as primary key, so rows can be queried but not updated or deleted through
 * SubmitChanges, and Company must be non-NULL in every row for loading to succeed.
 */
using System;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Enities
{
    public class currency_class
    {
        [Table(Name = "Valuta")]
        public class currency_data
        {
            [Column(Name = "Company")]
            public int Company { get; set; }
            [Column(Name = "Valuta")]
            public string Valuta { get; set; }
            [Column(Name = "Kurs")]
            public decimal? Kurs { get; set; }
            [Column(Name = "Beskrivelse")]
            public string Beskrivelse { get; set; }
            [Column(Name = "VarePrisIValuta")]
            public bool? VarePrisIValuta { get; set; }
            [Column(Name = "KursregFinansNr")]
            public string KursregFinansNr { get; set; }
            [Column(Name = "SidstAjourført")]
            public DateTime? SidstAjourført { get; set; }
            [Column(Name = "max_round_amount")]
            public decimal? max_round_amount { get; set; }

        }
    }
}
