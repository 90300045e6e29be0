/*
 * Maps the Finanskonto table onto finance_account_data for LINQ to SQL, binding each property to
 * the column named in its attribute. No column is marked as primary key, so rows can be queried
 * but not updated or deleted through SubmitChanges.
 */
using System;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Enities
{
    public class finance_account_class
    {
        [Table(Name = "Finanskonto")]
        public class finance_account_data
        {
            [Column(Name = "Company")]
            public int Company { get; set; }
            /// <summary>
            /// KontoNr is a string while account_no below is int?; they are separate columns, and
            /// nothing here keeps them in step.
            /// </summary>
            [Column(Name = "KontoNr")]
            public string KontoNr { get; set; }
            [Column(Name = "Beskrivelse")]
            public string Beskrivelse { get; set; }
            [Column(Name = "Type")]
            public string Type { get; set; }
            [Column(Name = "KontoType")]
            public string KontoType { get; set; }
            [Column(Name = "Momskode")]
            public string Momskode { get; set; }
            [Column(Name = "Sammentaelling")]
            public string Sammentaelling { get; set; }
            [Column(Name = "Perioden")]
            public decimal? Perioden { get; set; }
            [Column(Name = "Saldo")]
            public decimal? Saldo { get; set; }
            [Column(Name = "TvungenDim")]
            public bool? TvungenDim { get; set; }
            [Column(Name = "Blocked")]
            public bool? Blocked { get; set; }
            [Column(Name = "CFrom")]
            public int? CFrom { get; set; }
            [Column(Name = "CTo")]
            public int? CTo { get; set; }
            [Column(Name = "LineText")]
            public string LineText { get; set; }
            [Column(Name = "Valuta")]
            public string Valuta { get; set; }
            [Column(Name = "account_no")]
            public int? account_no { get; set; }
            /// <summary>
            /// tax_code is a non-nullable int, unlike Momskode, which is a string, so a NULL in
            /// this column makes the row fail to load.
            /// </summary>
            [Column(Name = "tax_code")]
            public int tax_code { get; set; }
        }
    }
}
