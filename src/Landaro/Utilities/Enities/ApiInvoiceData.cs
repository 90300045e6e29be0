/*
 * Defines plain data-carrying types that hold values and have no behaviour: an invoice record with
 * one Delivery and a list of Line items, a set of types nested inside landaro_business_class, a
 * finance group record, and a creditor transaction record nested inside creditor_transactions. No
 * type here validates, computes or links its values, so whoever fills them must keep any totals
 * consistent. Nested types are named through their outer class, as in
 * creditor_transactions.CreditorTransaction. Reference-type properties start as null and
 * non-nullable DateTime properties start as DateTime.MinValue unless assigned.
 */
using System;
using System.Collections.Generic;


namespace Landaro.Utilities.Enities
{
    /// <summary>
    /// Lines and Delivery are null until assigned, so code that reads Lines should check for null
    /// or assign a list first.
    /// </summary>
    public class ApiInvoiceData
    {
       public string CustomerId { get; set; }
       public string CustomerNumber { get; set; }
       /// <summary>
       /// An unset Date or DeliveryDate reads as DateTime.MinValue, not null, because the type is
       /// non-nullable.
       /// </summary>
       public DateTime Date { get; set; }
       public string Currency { get; set; }
       /// <summary>
       /// ExchangeRate is 0 when unset, and nothing ties it to Currency.
       /// </summary>
       public decimal ExchangeRate { get; set; }
       /// <summary>
       /// NetAmount, VatAmount and GrossAmount are separate stored values, so nothing checks that
       /// 100 net plus 25 VAT is stored as 125 gross, or that they match the sums of the line
       /// totals.
       /// </summary>
       public decimal NetAmount { get; set; }
       public decimal GrossAmount { get; set; }
       public decimal VatAmount { get; set; }
       public string References { get; set; }
       public DateTime DeliveryDate { get; set; }
       public Delivery Delivery { get; set; }
       /// <summary>
       /// The printInvoice, emailInvoice, oioInvoice and postInvoice flags are false unless set,
       /// and nothing stops more than one from being true.
       /// </summary>
       public bool printInvoice { get; set; }
       public bool emailInvoice { get; set; }
       public bool oioInvoice { get; set; }
       public string email { get; set; }
       public string orderText { get; set; }
       public string freeText1 { get; set; }
       public string freeText2 { get; set; }
       public string freeText3 { get; set; }
       public string freeText4 { get; set; }
       public string generalDescription { get; set; }
       public string internalDescription { get; set; }
       public string solutionDescription { get; set; }
       public bool postInvoice { get; set; }
       public List<Line> Lines { get; set; }
    }

    /// <summary>
    /// One item of the invoice's Lines list, and nothing here checks that LineNumber values are
    /// unique or in order.
    /// </summary>
    public class Line
    {       
        public int LineNumber { get; set; }        
        /// <summary>
        /// The initializer sets the same value an int gets by default, so removing it changes
        /// nothing.
        /// </summary>
        public int accountNumber { get; set; } = 0;
        public string ProductId { get; set; }
        public string ProductNumber { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal CostPrice { get; set; }
        public decimal ListPrice { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal DiscountPercentage { get; set; }
        /// <summary>
        /// The three line totals are stored rather than derived from Quantity, SalesPrice and
        /// DiscountPercentage, so they can disagree with those fields if set carelessly.
        /// </summary>
        public decimal TotalNetAmount { get; set; }
        public decimal TotalVatAmount { get; set; }
        public decimal TotalGrossAmount { get; set; }       
    }

    /// <summary>
    /// Every field is a string that is null until assigned, so empty and missing values are told
    /// apart only by null.
    /// </summary>
    public class Delivery
    {
        public string Name { get; set; }
        public string Att { get; set; }
        public string Address { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Country { get; set; }

    }

    /// <summary>
    /// Types nested here are reached by qualifying with the outer class name, such as
    /// landaro_business_class.GridLayouts.
    /// </summary>
    public class landaro_business_class
    {
        public class enum_class
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// The nullable bool?, short? and int? fields can hold "not set" apart from false or zero,
        /// while Id and LastAccess cannot and default to 0 and DateTime.MinValue.
        /// </summary>
        public class LandaroAppUsers
        {

            public int Id { get; set; }
            public string Loginname { get; set; }
            public string Password { get; set; }
            public string Name { get; set; }
            public bool? InUse { get; set; }
            public string UserRole { get; set; }
            public string DefaultPrinter { get; set; }
            public string AutoPrinter { get; set; }
            public short? RunActionsThisUser { get; set; }
            public int? ActiveCompany { get; set; }
            public DateTime LastAccess { get; set; }
            public bool? UseDebitCredit { get; set; }
            public bool? UseOldForm { get; set; }
            public int? MedarbejderId { get; set; }
            public bool? ShowUpdateLogin { get; set; }
            public string settings { get; set; }
            public bool? show_user_info_at_start { get; set; }
            public int? UserTemplate { get; set; }
        }

        public class GridLayouts
        {
            /// <summary>
            /// Primærnøgle
            /// </summary>
            public int GridLayout_id { get; set; }
            /// <summary>
            /// FK til Company
            /// </summary>
            public int? Company { get; set; }
            /// <summary>
            /// real userid!
            /// </summary>
            public int? AppUser_id { get; set; }
            /// <summary>
            /// navn på formen hvis det er et skema. ikke relevant ellers
            /// </summary>
            public string Form_name { get; set; }
            /// <summary>
            /// navn på Gridet evt som en streng. ikke relevant ellers
            /// </summary>
            public string Grid_name { get; set; }
            /// <summary>
            /// binary stream
            /// </summary>
            public byte[] Layout { get; set; }
            /// <summary>
            /// cdate and mdate are nullable, so a layout can exist with neither timestamp set.
            /// </summary>
            public DateTime? cdate { get; set; }
            public DateTime? mdate { get; set; }
        }

    }

    /// <summary>
    /// The int fields default to 0, so an unassigned Company or No is indistinguishable from an
    /// explicit 0.
    /// </summary>
    public class EntFinanceGroups
    {
        public int id { get; set; }
        public int No { get; set; }
        public int Company { get; set; }
        public string Name { get; set; }
        public string DKontoNr { get; set; }
        public string Description { get; set; }
    }

    public class creditor_transactions
    {
        /// <summary>
        /// MomsKode is the only nullable number, so every other unset int, decimal or DateTime
        /// reads as 0 or DateTime.MinValue and cannot be told apart from a real zero or a very
        /// early date.
        /// </summary>
        public class CreditorTransaction
        {
            public int id { get; set; }
            public int Company { get; set; }
            public DateTime Dato { get; set; }
            public DateTime Forfaldsdato { get; set; }
            public int BilagsNr { get; set; }
            public string Tekst { get; set; }
            public string KontoNr { get; set; }
            public decimal BelobRV { get; set; }
            public decimal MomsbelobRV { get; set; }
            public string Valuta { get; set; }
            public decimal BelobVAL { get; set; }
            public decimal MomsbelobVAL { get; set; }
            public decimal Kurs { get; set; }
            public string Dim { get; set; }
            public string BilagsType { get; set; }
            public int UdligningsID { get; set; }
            public string KreBilagsNr { get; set; }
            public bool Closed { get; set; }
            public long TransAkt { get; set; }
            public int doc_type { get; set; }
            public DateTime cdate { get; set; }
            public int? MomsKode { get; set; }
            public decimal MomsPct { get; set; }
            public int AppUsers_id { get; set; }
            public string unique_guid { get; set; }
            public decimal UdlignetBelobRV { get; set; }
            public int proj_hvd_id { get; set; }
            public int art_id { get; set; }
            public int employee_id { get; set; }
            public bool pay_date_changed { get; set; }
            public DateTime pay_date_changed_date { get; set; }
            public int pay_date_changed_by { get; set; }
            public string pay_date_changed_note { get; set; }
            public int tax_code { get; set; }
            public string unique_guid_line { get; set; }
            public string note { get; set; }
            /// <summary>
            /// RunningTotal is only stored here, and nothing in this type adds up values across
            /// transactions to produce it.
            /// </summary>
            public decimal RunningTotal { get; set; }
        }
    }
}
