/*
 * Entity for one Debitor row, with no validation or logic of its own. It is registered in the
 * finance, inventory and sales-order contexts, and each context tracks its own separate instances.
 * Reference types and Nullable<T> properties accept database nulls. Company and
 * supplier_payment_service are value types that can never be null, so a new object saved without
 * setting them writes their type defaults. Because the class is partial, other files can add
 * members.
 */
namespace Landaro.Utilities.EF
{
    using System;

    public partial class Debitor
    {
        public int id { get; set; }
        /// <summary>
        /// Non-nullable int, so every Debitor carries a company value and a LINQ filter like
        /// Company == x needs no null handling, unlike the nullable company on Deb_values.
        /// </summary>
        public int Company { get; set; }
        public string DebitorNr { get; set; }
        public string Navn { get; set; }
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string PostNr { get; set; }
        public string Bynavn { get; set; }
        public string Telefon { get; set; }
        public string SECVR { get; set; }
        public string Email { get; set; }
        public string Homepage { get; set; }
        public string Valuta { get; set; }
        public string Kontakt { get; set; }
        /// <summary>
        /// Gruppe, Momskode, Betalingskode and Rykkerkode are nullable ints, so a row may leave any
        /// of them unset; reading Value without checking HasValue throws when the column is null.
        /// </summary>
        public Nullable<int> Gruppe { get; set; }
        public Nullable<int> Momskode { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states: true, false and unset; a query on InclMoms ==
        /// true matches only rows holding true and excludes null ones.
        /// </summary>
        public Nullable<bool> InclMoms { get; set; }
        public string EANNr { get; set; }
        public string EANKontakt { get; set; }
        public string FakturerTil { get; set; }
        public Nullable<int> Betalingskode { get; set; }
        public Nullable<int> Rykkerkode { get; set; }
        public Nullable<decimal> Rentesats { get; set; }
        public Nullable<bool> UdskrivKontoudtog { get; set; }
        public Nullable<decimal> KreditMax { get; set; }
        public Nullable<bool> CheckKreditMax { get; set; }
        public string Dim { get; set; }
        public string Bem { get; set; }
        public string BSNr { get; set; }
        public Nullable<bool> Blocked { get; set; }
        public string Bogftxt { get; set; }
        public Nullable<bool> PDF { get; set; }
        public string PDFMail { get; set; }
        public string SalgPrisKode { get; set; }
        /// <summary>
        /// Tekst0 to Tekst9 are ten string slots; Tekst4 is declared before Tekst3, which has no
        /// effect because properties are matched by name, not by position.
        /// </summary>
        public string Tekst0 { get; set; }
        public string Tekst1 { get; set; }
        public string Tekst2 { get; set; }
        public string Tekst4 { get; set; }
        public string Tekst3 { get; set; }
        public string Tekst5 { get; set; }
        public string Tekst6 { get; set; }
        public string Tekst7 { get; set; }
        public string Tekst8 { get; set; }
        public string Tekst9 { get; set; }
        /// <summary>
        /// Num0 to Num9 and the Date0 to Date9 block below repeat the ten-slot pattern as nullable
        /// decimals and nullable dates.
        /// </summary>
        public Nullable<decimal> Num0 { get; set; }
        public Nullable<decimal> Num1 { get; set; }
        public Nullable<decimal> Num2 { get; set; }
        public Nullable<decimal> Num3 { get; set; }
        public Nullable<decimal> Num4 { get; set; }
        public Nullable<decimal> Num5 { get; set; }
        public Nullable<decimal> Num6 { get; set; }
        public Nullable<decimal> Num7 { get; set; }
        public Nullable<decimal> Num8 { get; set; }
        public Nullable<decimal> Num9 { get; set; }
        public Nullable<System.DateTime> Date0 { get; set; }
        public Nullable<System.DateTime> Date1 { get; set; }
        public Nullable<System.DateTime> Date2 { get; set; }
        public Nullable<System.DateTime> Date3 { get; set; }
        public Nullable<System.DateTime> Date4 { get; set; }
        public Nullable<System.DateTime> Date5 { get; set; }
        public Nullable<System.DateTime> Date6 { get; set; }
        public Nullable<System.DateTime> Date7 { get; set; }
        public Nullable<System.DateTime> Date8 { get; set; }
        public Nullable<System.DateTime> Date9 { get; set; }
        public Nullable<int> IndBetalingsId { get; set; }
        public Nullable<int> addresse_id { get; set; }
        public string Land { get; set; }
        public string PopupNotat { get; set; }
        public string LineText { get; set; }
        public Nullable<int> DiscountGroupId { get; set; }
        public Nullable<decimal> FixedDiscountProcent { get; set; }
        public Nullable<bool> OIO_invoice { get; set; }
        public Nullable<bool> print_invoice { get; set; }
        public string KundeReference { get; set; }
        public string OrdreReference { get; set; }
        public string FinansKontoNo { get; set; }
        public Nullable<int> AvanceGroupId { get; set; }
        public string mobil_id { get; set; }
        public Nullable<int> order_processing { get; set; }
        public string Mobil { get; set; }
        /// <summary>
        /// is_active, show_in_webshop, use_for_template and order_processing are nullable ints
        /// rather than bools; nothing here restricts them to 0 and 1, so callers must compare
        /// against specific values and also allow for null.
        /// </summary>
        public Nullable<int> is_active { get; set; }
        public Nullable<int> vat_code { get; set; }
        public Nullable<int> use_for_template { get; set; }
        public string email_s_offer { get; set; }
        public string email_s_order { get; set; }
        public string email_s_delivery_note { get; set; }
        public string email_s_book { get; set; }
        public Nullable<int> delivery_id { get; set; }
        /// <summary>
        /// A second debitor number string beside DebitorNr; this class does nothing to keep the two
        /// consistent.
        /// </summary>
        public string DebitorNr_02 { get; set; }
        public Nullable<int> show_in_webshop { get; set; }
        public string webshop_id { get; set; }
        /// <summary>
        /// A nullable flag that this class never sets or clears; whoever changes webshop data must
        /// maintain it.
        /// </summary>
        public Nullable<bool> webshop_needs_upd { get; set; }
        public Nullable<decimal> budget { get; set; }
        public Nullable<int> sales_person { get; set; }
        public Nullable<int> time_entry_types_id { get; set; }
        /// <summary>
        /// Non-nullable Guid: unlike the nullable columns, a value is always written on save,
        /// whether or not the caller assigned one.
        /// </summary>
        public System.Guid api_id { get; set; }
        public bool supplier_payment_service { get; set; }
        public string doc_folder_name { get; set; }
        public string tags { get; set; }
        /// <summary>
        /// bool? is the same type as the Nullable&lt;bool&gt; used elsewhere in this class; the
        /// shorthand changes nothing in the mapping.
        /// </summary>
        public bool? DetailInvoice { get; set; }
    }
}
