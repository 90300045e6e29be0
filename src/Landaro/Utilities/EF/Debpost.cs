/*
 * Entity for one Debpost row, registered in both the finance and POS contexts. An instance loaded
 * through one context is tracked only by that context, so SaveChanges on the other does not
 * persist its changes. Apart from id and Company, every column is nullable.
 */
namespace Landaro.Utilities.EF
{
    using System;

    public partial class Debpost
    {
        public int id { get; set; }
        public int Company { get; set; }
        public Nullable<System.DateTime> Dato { get; set; }
        public Nullable<System.DateTime> Forfaldsdato { get; set; }
        public Nullable<int> BilagsNr { get; set; }
        public string Tekst { get; set; }
        public string KontoNr { get; set; }
        /// <summary>
        /// Amounts come in pairs with RV and VAL suffixes next to Valuta and Kurs; nothing here
        /// computes one from another, so the caller keeps them consistent.
        /// </summary>
        public Nullable<decimal> BelobRV { get; set; }
        public Nullable<decimal> MomsbelobRV { get; set; }
        public string Valuta { get; set; }
        public Nullable<decimal> BelobVAL { get; set; }
        public Nullable<decimal> MomsbelobVAL { get; set; }
        public Nullable<decimal> Kurs { get; set; }
        public string Dim { get; set; }
        public string BilagsType { get; set; }
        public Nullable<int> UdligningsID { get; set; }
        public Nullable<bool> Closed { get; set; }
        /// <summary>
        /// A nullable long, while the other reference-like fields are ints; assigning from an int
        /// widens implicitly, but going back needs a cast.
        /// </summary>
        public Nullable<long> TransAkt { get; set; }
        public Nullable<int> doc_type { get; set; }
        public Nullable<System.DateTime> cdate { get; set; }
        public Nullable<int> MomsKode { get; set; }
        public Nullable<decimal> MomsPct { get; set; }
        public Nullable<int> AppUsers_id { get; set; }
        /// <summary>
        /// unique_guid and unique_guid_line are strings rather than Guid, so no parsing or format
        /// check happens on assignment.
        /// </summary>
        public string unique_guid { get; set; }
        public Nullable<decimal> UdlignetBelobRV { get; set; }
        public Nullable<decimal> InterestAmount { get; set; }
        public Nullable<int> ReminderCode { get; set; }
        public Nullable<System.DateTime> LastReminder { get; set; }
        public Nullable<System.DateTime> LastInterestDate { get; set; }
        public Nullable<int> proj_hvd_id { get; set; }
        public Nullable<int> art_id { get; set; }
        public Nullable<int> employee_id { get; set; }
        /// <summary>
        /// The four pay_date_changed fields are independent columns; setting the flag does not fill
        /// in the date, user or note.
        /// </summary>
        public Nullable<bool> pay_date_changed { get; set; }
        public Nullable<System.DateTime> pay_date_changed_date { get; set; }
        public Nullable<int> pay_date_changed_by { get; set; }
        public string pay_date_changed_note { get; set; }
        public Nullable<int> tax_code { get; set; }
        public string unique_guid_line { get; set; }
        public string note { get; set; }
    }
}
