/*
 * Holds one item record as settable properties with no logic, so nothing here validates values or
 * keeps related fields in step; Beholdning, inventory and available_inventory, for example, are
 * three separate properties. Only id, Company and api_id are non-nullable value types. Every other
 * property is a nullable value or a string and may be null, so read them with GetValueOrDefault or
 * ?? rather than .Value, which throws on null.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class Vare
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string VareNr { get; set; }
        public int? Gruppe { get; set; }
        public string Navn { get; set; }
        /// <summary>
        /// Names mix ø with ASCII spellings, e.g. Enhedkøb and Modtaget_Køb beside Kobsmomskode, so
        /// code that looks properties up by name string must match each exact spelling.
        /// </summary>
        public string Enhedkøb { get; set; }
        public string Enhedsalg { get; set; }
        public decimal? Kollikøb { get; set; }
        public decimal? Kollisalg { get; set; }
        public decimal? Faktorsalg { get; set; }
        public decimal? Faktorkøb { get; set; }
        public int? Kostmetode { get; set; }
        public bool? Avanceberegn { get; set; }
        public decimal? StdKost { get; set; }
        public decimal? StdSalg { get; set; }
        public decimal? StdAvance { get; set; }
        public decimal? Sidstekost { get; set; }
        public decimal? Beholdning { get; set; }
        public decimal? Minimum { get; set; }
        public decimal? Maximum { get; set; }
        public string Barcode { get; set; }
        public string BarcodeKolli { get; set; }
        public DateTime? Rettet { get; set; }
        public string VareMrk { get; set; }
        public string LevNr { get; set; }
        public bool? DoRecalc { get; set; }
        public string Lokation { get; set; }
        public int? Lagerkode { get; set; }
        public int? Salgsmomskode { get; set; }
        public int? Kobsmomskode { get; set; }
        public DateTime? Sidstekobsdato { get; set; }
        public DateTime? Sidstesalgsdato { get; set; }
        public string ToldPosition { get; set; }
        public decimal? SupplerendeEnheder { get; set; }
        /// <summary>
        /// VaegtPrEnhed is a string, whereas GrossWeightPerUnit further down is decimal?.
        /// </summary>
        public string VaegtPrEnhed { get; set; }
        public string Bemaerkninger { get; set; }
        public string Transportmaade { get; set; }
        /// <summary>
        /// bool? fields such as Slettemarkeret are three-valued: for null, x == true and x != false
        /// give different answers, so choose the test on purpose.
        /// </summary>
        public bool? Slettemarkeret { get; set; }
        public bool? VisPopupBem { get; set; }
        public string PopupBem { get; set; }
        public int? SerieNrKode { get; set; }
        public int? BatchKode { get; set; }
        public decimal? OptaltAntal { get; set; }
        public DateTime? OptaltDato { get; set; }
        public int? VareType { get; set; }
        /// <summary>
        /// Tekst4 is declared before Tekst3; access by name is unaffected, and Type.GetProperties
        /// does not promise declaration order anyway, so code that walks Tekst0 to Tekst9 should
        /// build each name from its index, e.g. "Tekst" + 3.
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
        /// Num0 to Num9 and Date0 to Date9 follow the same 0 to 9 numbering as Tekst0 to Tekst9,
        /// giving ten nullable slots of each kind.
        /// </summary>
        public decimal? Num0 { get; set; }
        public decimal? Num1 { get; set; }
        public decimal? Num2 { get; set; }
        public decimal? Num3 { get; set; }
        public decimal? Num4 { get; set; }
        public decimal? Num5 { get; set; }
        public decimal? Num6 { get; set; }
        public decimal? Num7 { get; set; }
        public decimal? Num8 { get; set; }
        public decimal? Num9 { get; set; }
        public DateTime? Date0 { get; set; }
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public DateTime? Date3 { get; set; }
        public DateTime? Date4 { get; set; }
        public DateTime? Date5 { get; set; }
        public DateTime? Date6 { get; set; }
        public DateTime? Date7 { get; set; }
        public DateTime? Date8 { get; set; }
        public DateTime? Date9 { get; set; }
        public decimal? Iordre_Køb { get; set; }
        public decimal? Modtaget_Køb { get; set; }
        public decimal? Iordre_Salg { get; set; }
        public decimal? Reserveret_Salg { get; set; }
        public decimal? Udleveret_Salg { get; set; }
        public decimal? DisponibelBeholdning { get; set; }
        public string Beskrivelse { get; set; }
        public string QuickNr { get; set; }
        public int? KostPrisModel { get; set; }
        public int? DiscountGroupId { get; set; }
        public decimal? StdKostDiscount { get; set; }
        public decimal? excise_tax { get; set; }
        public int? AvanceGroupId { get; set; }
        public bool? is_active { get; set; }
        /// <summary>
        /// show_in_POS, show_in_webshop, show_on_mobilapp and negativ_sale_POS are int?, not bool?
        /// like webshop_needs_upd, so compare them with numbers; null is a further state distinct
        /// from every number.
        /// </summary>
        public int? show_in_POS { get; set; }
        public int? show_in_webshop { get; set; }
        public int? show_on_mobilapp { get; set; }
        public int? negativ_sale_POS { get; set; }
        public string mobil_id { get; set; }
        /// <summary>
        /// c_date with c_by and m_date with m_by are separate nullable pairs that the class never
        /// sets, so a new instance has all four null.
        /// </summary>
        public DateTime? c_date { get; set; }
        public int? c_by { get; set; }
        public DateTime? m_date { get; set; }
        public int? m_by { get; set; }
        /// <summary>
        /// inventory through received_value are a second set of decimal? quantities and values
        /// beside Beholdning, Iordre_Køb and the others above; nothing here derives one set from
        /// the other.
        /// </summary>
        public decimal? inventory { get; set; }
        public decimal? reserved { get; set; }
        public decimal? ordered { get; set; }
        public decimal? delivered { get; set; }
        public decimal? received { get; set; }
        public decimal? sales_line { get; set; }
        public decimal? purch_line { get; set; }
        public decimal? sales_work_line { get; set; }
        public decimal? sales_project_line { get; set; }
        public decimal? inventory_value { get; set; }
        public decimal? delivered_value { get; set; }
        public decimal? received_value { get; set; }
        /// <summary>
        /// supplier_no1 to supplier_no5 are declared here and supplier_no6 to supplier_no10 further
        /// down, so the ten slots are split over two blocks.
        /// </summary>
        public string supplier_no1 { get; set; }
        public string supplier_no2 { get; set; }
        public string supplier_no3 { get; set; }
        public string supplier_no4 { get; set; }
        public string supplier_no5 { get; set; }
        public int? InvenPosition_id { get; set; }
        public decimal? purchase_order_qty { get; set; }
        public int? reg_calculate_this_item { get; set; }
        public string note { get; set; }
        public string supplier_no6 { get; set; }
        public string supplier_no7 { get; set; }
        public string supplier_no8 { get; set; }
        public string supplier_no9 { get; set; }
        public string supplier_no10 { get; set; }
        public string webshop_id { get; set; }
        public bool? webshop_needs_upd { get; set; }
        public string name_02 { get; set; }
        /// <summary>
        /// use_for_template, own_production and reg_calculate_this_item are also int? rather than
        /// bool?.
        /// </summary>
        public int? use_for_template { get; set; }
        public int? own_production { get; set; }
        public string entrie { get; set; }
        public decimal? mps_line { get; set; }
        public decimal? mps_consumption { get; set; }
        public bool? ShowPopupRemarkPurch { get; set; }
        public string RemarkPurch { get; set; }
        public int? item_statistics_id { get; set; }
        public decimal? available_inventory { get; set; }
        public decimal? GrossWeightPerUnit { get; set; }
        public int? QuantityReportingType { get; set; }
        public bool? ExcludeSurchargeWO { get; set; }
        public bool? ExcludeCalcLineProfitWO { get; set; }
        public string Categories { get; set; }
        public string CountryOfOrigin { get; set; }
        public Guid api_id { get; set; }
        public decimal? costprice_subsidy { get; set; }
        public decimal? costprice_costs { get; set; }
        public decimal? costprice_freight { get; set; }
        public bool? calculated_work_hours_active { get; set; }
        public decimal? calculated_work_hours_pct { get; set; }
        public string doc_folder_name { get; set; }
        public int? product_sub_type { get; set; }
        public bool? mobil_needs_upd { get; set; }
        public bool? inventory_need_upd { get; set; }
    }
}
