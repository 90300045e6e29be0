/*
 * Maps the DebitorKarthotek table onto debtor_transaction with LINQ to SQL attributes and extends
 * it with DebtorTransaction, which adds properties that have no column behind them. Queries
 * materialize table rows into the base type, and the derived type's extra values come only from
 * code that sets them after reading. Most value-type columns are nullable, but Company and
 * tax_code must hold a value in every row for loading to succeed.
 */
using System;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Enities
{
    public class debtor_transactions
    {
        [Table(Name = "DebitorKarthotek")]
        public class debtor_transaction 
        {
            /// <summary>
            /// Mapped without IsPrimaryKey, and no other column is marked as key, so LINQ to SQL
            /// can read these rows but cannot update or delete them through SubmitChanges.
            /// </summary>
            [Column(Name = "id")]
            public int id { get; set; }
            [Column(Name = "Company")]
            public int Company { get; set; }
            [Column(Name = "Dato")]
            public DateTime? Dato { get; set; }
            [Column(Name = "Forfaldsdato")]
            public DateTime? Forfaldsdato { get; set; }
            [Column(Name = "BilagsNr")]
            public int? BilagsNr { get; set; }
            [Column(Name = "Tekst")]
            public string Tekst { get; set; }
            [Column(Name = "KontoNr")]
            public string KontoNr { get; set; }
            [Column(Name = "BelobRV")]
            public decimal? BelobRV { get; set; }
            [Column(Name = "MomsbelobRV")]
            public decimal? MomsbelobRV { get; set; }
            [Column(Name = "Valuta")]
            public string Valuta { get; set; }
            [Column(Name = "BelobVAL")]
            public decimal? BelobVAL { get; set; }
            [Column(Name = "MomsbelobVAL")]
            public decimal? MomsbelobVAL { get; set; }
            [Column(Name = "Kurs")]
            public decimal? Kurs { get; set; }
            [Column(Name = "Dim")]
            public string Dim { get; set; }
            [Column(Name = "BilagsType")]
            public string BilagsType { get; set; }
            [Column(Name = "UdligningsID")]
            public int? UdligningsID { get; set; }
            /// <summary>
            /// Closed is bool?, so besides true and false it can be null; a test such as Closed ==
            /// true treats null like false, while reading Closed.Value throws on null.
            /// </summary>
            [Column(Name = "Closed")]
            public bool? Closed { get; set; }
            [Column(Name = "TransAkt")]
            public long? TransAkt { get; set; }
            [Column(Name = "doc_type")]
            public int? doc_type { get; set; }
            [Column(Name = "cdate")]
            public DateTime? cdate { get; set; }
            [Column(Name = "MomsKode")]
            public int? MomsKode { get; set; }
            [Column(Name = "MomsPct")]
            public decimal? MomsPct { get; set; }
            [Column(Name = "AppUsers_id")]
            public int? AppUsers_id { get; set; }
            /// <summary>
            /// unique_guid is stored as a string, not a Guid, so comparisons are string comparisons
            /// and differences in case or formatting make two values unequal.
            /// </summary>
            [Column(Name = "unique_guid")]
            public string unique_guid { get; set; }
            [Column(Name = "UdlignetBelobRV")]
            public decimal? UdlignetBelobRV { get; set; }
            [Column(Name = "InterestAmount")]
            public decimal? InterestAmount { get; set; }
            [Column(Name = "ReminderCode")]
            public int? ReminderCode { get; set; }
            [Column(Name = "LastReminder")]
            public DateTime? LastReminder { get; set; }
            [Column(Name = "LastInterestDate")]
            public DateTime? LastInterestDate { get; set; }
            [Column(Name = "proj_hvd_id")]
            public int? proj_hvd_id { get; set; }
            [Column(Name = "art_id")]
            public int? art_id { get; set; }
            [Column(Name = "employee_id")]
            public int? employee_id { get; set; }
            [Column(Name = "pay_date_changed")]
            public bool? pay_date_changed { get; set; }
            [Column(Name = "pay_date_changed_date")]
            public DateTime? pay_date_changed_date { get; set; }
            [Column(Name = "pay_date_changed_by")]
            public int? pay_date_changed_by { get; set; }
            [Column(Name = "pay_date_changed_note")]
            public string pay_date_changed_note { get; set; }
            /// <summary>
            /// Unlike the other numeric columns, tax_code is a non-nullable int, so a NULL in this
            /// column makes loading the row fail.
            /// </summary>
            [Column(Name = "tax_code")]
            public int tax_code { get; set; }

        }

        /// <summary>
        /// A ledger entry as the customer card shows it: the entry with its line guid, its note
        /// and the running balance up to and including it.
        /// </summary>
        public class DebtorTransaction : debtor_transaction
        {
            /// <summary>
            /// No Column attribute, so LINQ to SQL neither reads nor writes these three properties;
            /// unique_guid_line and note stay null and RunningTotal stays 0 until code assigns
            /// them.
            /// </summary>
            public string unique_guid_line { get; set; }
            public string note { get; set; }
            public decimal RunningTotal { get; set; }
        }
    }
}
