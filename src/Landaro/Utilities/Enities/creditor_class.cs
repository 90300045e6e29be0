/*
 * Maps two LINQ to SQL entity types, nested inside creditor_class, onto the tables Kreditor and
 * Kreditor_gruppe through Table and Column attributes from System.Data.Linq.Mapping. Each property
 * is bound to the column whose name its attribute gives, so property order in the class has no
 * effect on reading or writing. Value-type properties declared nullable accept NULL from the
 * database, while non-nullable ones such as Company need a value in every row. Only the creditor
 * type marks a primary key, which LINQ to SQL needs in order to track, update and delete rows.
 */
using System;
using System.Data.Linq.Mapping;

namespace Landaro.Utilities.Enities
{
    public class creditor_class
    {
        /// <summary>
        /// Rows of Kreditor are materialized into this type by a DataContext query; every mapped
        /// property has a public setter so LINQ to SQL can fill it.
        /// </summary>
        [Table(Name = "Kreditor")]
        public class creditor
        {
            /// <summary>
            /// IsDbGenerated tells LINQ to SQL to leave this column out of the INSERT and read back
            /// the value the database assigns, so a value set before insert is not sent;
            /// IsPrimaryKey makes it the identity LINQ to SQL uses to match rows for update and
            /// delete.
            /// </summary>
            [Column(IsPrimaryKey = true, IsDbGenerated = true, Name = "id")]
            public int id { get; set; }
            /// <summary>
            /// Non-nullable int: a row whose Company column is NULL cannot be loaded into this
            /// type, and LINQ to SQL throws while reading it.
            /// </summary>
            [Column(Name = "Company")]
            public int Company { get; set;}
            [Column(Name = "KreditorNr")]
            public string KreditorNr { get; set; }
            [Column(Name = "Navn")]
            public string Navn { get; set; }
            [Column(Name = "Adresse1")]
            public string Adresse1 { get; set; }
            [Column(Name = "Adresse2")]
            public string Adresse2 { get; set; }
            [Column(Name = "PostNr")]
            public string PostNr { get; set; }
            [Column(Name = "Bynavn")]
            public string Bynavn { get; set; }
            [Column(Name = "Telefon")]
            public string Telefon { get; set; }
            [Column(Name = "SECVR")]
            public string SECVR { get; set; }
            [Column(Name = "Email")]
            public string Email { get; set; }
            [Column(Name = "Homepage")]
            public string Homepage { get; set; }
            [Column(Name = "Valuta")]
            public string Valuta { get; set; }
            [Column(Name = "Kontakt")]
            public string Kontakt { get; set; }
            /// <summary>
            /// From here on many value-type columns are nullable, so code reading them has to
            /// handle null, for example with ?? or HasValue, before using the value.
            /// </summary>
            [Column(Name = "Gruppe")]
            public int? Gruppe { get; set; }
            [Column(Name = "Momskode")]
            public int? Momskode { get; set; }
            [Column(Name = "InclMoms")]
            public bool? InclMoms { get; set; }
            [Column(Name = "EANNr")]
            public string EANNr { get; set; }
            [Column(Name = "EANKontakt")]
            public string EANKontakt { get; set; }
            [Column(Name = "Betalingskode")]
            public int? Betalingskode { get; set; }
            [Column(Name = "Rentesats")]
            public decimal? Rentesats { get; set; }
            [Column(Name = "UdskrivKontoudtog")]
            public bool? UdskrivKontoudtog { get; set; }
            [Column(Name = "Dim")]
            public string Dim { get; set; }
            [Column(Name = "VortNr")]
            public string VortNr { get; set; }
            [Column(Name = "Tekst0")]
            public string Tekst0 { get; set; }
            [Column(Name = "Tekst1")]
            public string Tekst1 { get; set; }
            [Column(Name = "Tekst2")]
            public string Tekst2 { get; set; }
            /// <summary>
            /// Tekst4 is declared before Tekst3; mapping goes by the Name in each Column attribute,
            /// not by position, so the order has no effect.
            /// </summary>
            [Column(Name = "Tekst4")]
            public string Tekst4 { get; set; }
            [Column(Name = "Tekst3")]
            public string Tekst3 { get; set; }
            [Column(Name = "Tekst5")]
            public string Tekst5 { get; set; }
            [Column(Name = "Tekst6")]
            public string Tekst6 { get; set; }
            [Column(Name = "Tekst7")]
            public string Tekst7 { get; set; }
            [Column(Name = "Tekst8")]
            public string Tekst8 { get; set; }
            [Column(Name = "Tekst9")]
            public string Tekst9 { get; set; }
            [Column(Name = "Num0")]
            public decimal? Num0 { get; set; }
            [Column(Name = "Num1")]
            public decimal? Num1 { get; set; }
            [Column(Name = "Num2")]
            public decimal? Num2 { get; set; }
            [Column(Name = "Num3")]
            public decimal? Num3 { get; set; }
            [Column(Name = "Num4")]
            public decimal? Num4 { get; set; }
            [Column(Name = "Num5")]
            public decimal? Num5 { get; set; }
            [Column(Name = "Num6")]
            public decimal? Num6 { get; set; }
            [Column(Name = "Num7")]
            public decimal? Num7 { get; set; }
            [Column(Name = "Num8")]
            public decimal? Num8 { get; set; }
            [Column(Name = "Num9")]
            public decimal? Num9 { get; set; }
            [Column(Name = "Date0")]
            public DateTime? Date0 { get; set; }
            [Column(Name = "Date1")]
            public DateTime? Date1 { get; set; }
            [Column(Name = "Date2")]
            public DateTime? Date2 { get; set; }
            [Column(Name = "Date3")]
            public DateTime? Date3 { get; set; }
            [Column(Name = "Date4")]
            public DateTime? Date4 { get; set; }
            [Column(Name = "Date5")]
            public DateTime? Date5 { get; set; }
            [Column(Name = "Date6")]
            public DateTime? Date6 { get; set; }
            [Column(Name = "Date7")]
            public DateTime? Date7 { get; set; }
            [Column(Name = "Date8")]
            public DateTime? Date8 { get; set; }
            [Column(Name = "Date9")]
            public DateTime? Date9 { get; set; }
            [Column(Name = "addresse_id")]
            public int? addresse_id { get; set; }
            [Column(Name = "Land")]
            public string Land { get; set; }
            [Column(Name = "PopupNotat")]
            public string PopupNotat { get; set; }
            [Column(Name = "BankOcrLinje")]
            public bool? BankOcrLinje { get; set; }
            [Column(Name = "BankOcrArtId")]
            public int? BankOcrArtId { get; set; }
            [Column(Name = "BankCreditorNoOCR")]
            public string BankCreditorNoOCR { get; set; }
            [Column(Name = "BankRegNr")]
            public string BankRegNr { get; set; }
            [Column(Name = "BankKontoNr")]
            public string BankKontoNr { get; set; }
            [Column(Name = "BankNavn")]
            public string BankNavn { get; set; }
            [Column(Name = "BankAdr1")]
            public string BankAdr1 { get; set; }
            [Column(Name = "BankAdr2")]
            public string BankAdr2 { get; set; }
            [Column(Name = "BankLand")]
            public string BankLand { get; set; }
            [Column(Name = "BankIBAN")]
            public string BankIBAN { get; set; }
            [Column(Name = "BankSWITFT")]
            public string BankSWITFT { get; set; }
            [Column(Name = "BankPopupFinKladde")]
            public bool? BankPopupFinKladde { get; set; }
            [Column(Name = "LineText")]
            public string LineText { get; set; }
            [Column(Name = "BankForslag")]
            public int? BankForslag { get; set; }
            [Column(Name = "order_processing")]
            public int? order_processing { get; set; }
            [Column(Name = "BankPaymentProposals")]
            public int? BankPaymentProposals { get; set; }
            /// <summary>
            /// is_active is an int? rather than a bool?, so it can hold any integer or null, unlike
            /// the bool? flags such as InclMoms.
            /// </summary>
            [Column(Name = "is_active")]
            public int? is_active { get; set; }
            /// <summary>
            /// vat_code and Momskode are separate columns, both int?; setting one does not change
            /// the other.
            /// </summary>
            [Column(Name = "vat_code")]
            public int? vat_code { get; set; }
            [Column(Name = "email_p_default")]
            public string email_p_default { get; set; }
            [Column(Name = "email_p_request")]
            public string email_p_request { get; set; }
            [Column(Name = "email_p_requisition")]
            public string email_p_requisition { get; set; }
            [Column(Name = "email_p_delivery_note")]
            public string email_p_delivery_note { get; set; }
            [Column(Name = "invoice_line_type")]
            public int? invoice_line_type { get; set; }
            [Column(Name = "invoice_line_number")]
            public string invoice_line_number { get; set; }
            /// <summary>
            /// The three invoice_line properties mix int? and string types, so each can be null
            /// independently of the other two.
            /// </summary>
            [Column(Name = "invoice_line_action")]
            public int? invoice_line_action { get; set; }

        }

        /// <summary>
        /// Has no column marked IsPrimaryKey, so LINQ to SQL can query Kreditor_gruppe rows into
        /// this type but cannot update or delete them through SubmitChanges.
        /// </summary>
        [Table(Name = "Kreditor_gruppe")]
        public class creditor_group
        {
            [Column(Name = "Company")]
            public int Company { get; set; }
            /// <summary>
            /// Declared short, so it holds values from -32768 to 32767; comparing it with an int?
            /// such as creditor.Gruppe widens it to int first.
            /// </summary>
            [Column(Name = "GruppeNr")]
            public short GruppeNr { get; set; }
            [Column(Name = "Navn")]
            public string Navn { get; set; }
            /// <summary>
            /// The column and property names keep the non-ASCII letter æ; the Name string must
            /// match the database column exactly.
            /// </summary>
            [Column(Name = "Bemærkning")]
            public string Bemærkning { get; set; }
            [Column(Name = "SamleFinansNr")]
            public string SamleFinansNr { get; set; }
        }
    }
}
