/*
 * Nests the data shapes used for sales lines: a booked invoice line for export, a small input line
 * and the full sales line record. The input line shares many property names with the full record,
 * such as VareNr, Antal, Pris, RabatPct, avance, list_price, note, came_from, EkspNr, Dim and
 * time_entry_id, but nothing here copies one into the other. The types are plain properties with
 * no checks or defaults beyond those of C#.
 */
using System;

namespace Landaro.Utilities.Enities
{
    /// <summary>
    /// Only a container; the three classes are named as sales_line_class.BookedInvoiceLines and so
    /// on.
    /// </summary>
    public class sales_line_class
    {
        /// <summary>
        /// A booked invoice line with its invoice's date, number and currency, for the export of
        /// the period's invoice lines.
        /// </summary>
        public class BookedInvoiceLines
        {
            /// <summary>
            /// Company, Bilagsnummer and Linjenummer are non-nullable, so an unset value reads as
            /// 0, while Nullable&lt;T&gt; members such as Bilagsdato read as null.
            /// </summary>
            public int Company { get; set; }
            public Nullable<DateTime> Bilagsdato { get; set; }
            public int Bilagsnummer { get; set; }
            public string Valuta { get; set; }
            public Nullable<decimal> Kurs { get; set; }
            /// <summary>
            /// A short, so line numbers outside -32768 to 32767 cannot be stored.
            /// </summary>
            public short Linjenummer { get; set; }
            public Nullable<DateTime> Leveringsdato { get; set; }
            public string Linietype { get; set; }
            public string Nummer { get; set; }
            public string Betegnelse { get; set; }
            public Nullable<decimal> Antal { get; set; }
            public Nullable<decimal> Lever_nu { get; set; }
            public string Lagersted { get; set; }
            public string Dimension { get; set; }
            public Nullable<int> Varegruppe { get; set; }
            public Nullable<decimal> Kostpris { get; set; }
            public Nullable<decimal> Listepris { get; set; }
            public Nullable<decimal> Avance { get; set; }
            public Nullable<decimal> Pris { get; set; }
            public Nullable<decimal> Pris_valuta { get; set; }
            public Nullable<decimal> Linjerabat_pct { get; set; }
            public Nullable<decimal> Ialt { get; set; }
            public Nullable<decimal> Ialt_valuta { get; set; }
            public string Enhed { get; set; }
            public string Intern_note { get; set; }
            public string Batchnummer { get; set; }
            public string Serienummer { get; set; }
        }
        /// <summary>
        /// A line as given to the invoice builder (SalesFunctions.create_sales_line_list) before it
        /// is made into a sales_line_data.
        /// </summary>
        public class sales_line_data_tmp
        {
            public DateTime? lineDate {get;set;}
            public Int16? LinieType {get;set;}
            public string VareNr {get;set;}
            public string Betegnelse {get;set;}
            public decimal? Antal {get;set;}
            public decimal? Pris {get;set;}
            public decimal? RabatPct {get;set;}
            public decimal? KostPris {get;set;}
            public decimal? avance {get;set;}
            public decimal? list_price {get;set;}
            public string note {get;set;}
            public string came_from {get;set;}
            public string EkspNr {get;set;}
            public string Dim {get;set;}
            public Int32? time_entry_id {get;set;}
            /// <summary>
            /// Unlike the other members, location_id is a plain int, so a line built without it
            /// reports location 0 instead of null.
            /// </summary>
            public int location_id {get;set;}
        }
        /// <summary>
        /// The full sales line record. Company, BilagsType, BilagsNr and LinieNr are the only
        /// non-nullable numbers and default to 0. Several members with æ, ø or å in their names
        /// (VareKøbsPris, VægtPrEnhed, IntrastatLøbeNr, TransportMåde) must be spelled exactly that
        /// way by any code that binds by name.
        /// </summary>
        public class sales_line_data
        {
            public int id {get;set;}
            public Int32 Company {get;set;}
            public Int32 BilagsType {get;set;}
            public Int32 BilagsNr {get;set;}
            public Int16 LinieNr {get;set;}
            public Int16? LinieType {get;set;}
            public string VareNr {get;set;}
            public string Betegnelse {get;set;}
            public decimal? Antal {get;set;}
            public string Enhed {get;set;}
            public decimal? RabatPct {get;set;}
            public decimal? Pris {get;set;}
            public decimal? Ialt {get;set;}
            public Int32? VareMomsKode {get;set;}
            public Int32? VareGruppe {get;set;}
            public decimal? VareKøbsPris {get;set;}
            public string VareSalgsFinansNr {get;set;}
            public string VareForbrugFinansNr {get;set;}
            public string LagerFinansNr {get;set;}
            public DateTime? LeveringsDato {get;set;}
            public decimal? VægtPrEnhed {get;set;}
            public Int32? LagerKode {get;set;}
            public string Lokation {get;set;}
            public decimal? IntrastatLøbeNr {get;set;}
            public string TransaktionsArt {get;set;}
            public string TransportMåde {get;set;}
            public string Lager {get;set;}
            public string BatchNr {get;set;}
            public Int16? SnBnKode {get;set;}
            public decimal? MomsPct {get;set;}
            public decimal? Moms {get;set;}
            public decimal? AfgiftPrEnhed {get;set;}
            public string EkspNr {get;set;}
            public Int16? StrTab {get;set;}
            public Int16? StrKod {get;set;}
            public Int16? Varetype {get;set;}
            public string HovedVareNr {get;set;}
            /// <summary>
            /// OrdreAntal, LevAntal, RestAntal, FakAntal, FlgseddelAntal and LevAntal_tmp are
            /// independent values; nothing here keeps RestAntal equal to OrdreAntal minus LevAntal.
            /// </summary>
            public decimal? OrdreAntal {get;set;}
            public decimal? LevAntal {get;set;}
            public decimal? RestAntal {get;set;}
            public bool? InColli {get;set;}
            public decimal? FakAntal {get;set;}
            public decimal? FlgseddelAntal {get;set;}
            public decimal? LevAntal_tmp {get;set;}
            public Int32? FakHvd_id {get;set;}
            public decimal? avance {get;set;}
            public decimal? list_price {get;set;}
            /// <summary>
            /// The RV members (PrisRV, IaltRV, MomsRV, AfgiftPrEnhedRV, AfgiftPrLineRV) stand
            /// beside their unsuffixed pairs, and nothing in the type derives one from the other.
            /// </summary>
            public decimal? PrisRV {get;set;}
            public decimal? IaltRV {get;set;}
            public decimal? MomsRV {get;set;}
            public string note {get;set;}
            public string came_from {get;set;}
            public DateTime? c_date {get;set;}
            public Int32? c_by {get;set;}
            public DateTime? m_date {get;set;}
            public Int32? m_by {get;set;}
            public decimal? AfgiftPrEnhedRV {get;set;}
            public decimal? AfgiftPrLine {get;set;}
            public decimal? AfgiftPrLineRV {get;set;}
            public Int16? line_type_more {get;set;}
            public Int64? identification_id {get;set;}
            public Int32? line_action {get;set;}
            public Int32? time_entry_id {get;set;}
            public string Dim {get;set;}
            public string serial_number {get;set;}
            public string batch_number {get;set;}
            public string remark {get;set;}
            public decimal? NetWeight {get;set;}
            public decimal? GrossWeight {get;set;}
            public int? tax_code {get;set;}
            public decimal? calculated_work_hours_pct {get;set;}
            /// <summary>
            /// A Guid?, so lines with no group hold null rather than Guid.Empty.
            /// </summary>
            public Guid? group_id { get; set; }
        }
    }
}
