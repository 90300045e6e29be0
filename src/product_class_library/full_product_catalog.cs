/*
 * Two property-only shapes for one product record, with no methods and no shared state.
 * full_product_catalog makes every value-type property nullable, so a missing value stays null and
 * is not confused with zero or false. Its date properties start with a fixed default date rather
 * than null. Any code that fills or reads an instance works directly through the public
 * auto-properties, in any order.
 */
using System;

namespace product_class_library
{
    #region full_product_catalog
    /// <summary>
    /// Each value-type property here is nullable and each string is a reference type, so a new
    /// instance has no number, flag or text set. Only the date properties start non-null, through
    /// their initializers. Because Int32? and Decimal? accept plain int and decimal implicitly,
    /// copying from a non-nullable source of the same shape needs no casts.
    /// </summary>
    public class full_product_catalog
    {        
        public Int32? id { get; set; }
        public Int32? Company { get; set; }
        public String VareNr { get; set; }
        public Int32? Gruppe { get; set; }
        public String Navn { get; set; }
        public String Enhedkøb { get; set; }
        public String Enhedsalg { get; set; }
        public Decimal? Kollikøb { get; set; }
        public Decimal? Kollisalg { get; set; }
        public Decimal? Faktorsalg { get; set; }
        public Decimal? Faktorkøb { get; set; }
        public Int32? Kostmetode { get; set; }
        /// <summary>
        /// A Boolean? has three states, so a test such as Avanceberegn == true treats both null and
        /// false as not set. Writing if (Avanceberegn) does not compile without .Value or a
        /// comparison.
        /// </summary>
        public Boolean? Avanceberegn { get; set; }
        public Decimal? StdKost { get; set; }
        public Decimal? StdSalg { get; set; }
        public Decimal? StdAvance { get; set; }
        public Decimal? Sidstekost { get; set; }
        public Decimal? Beholdning { get; set; }
        public Decimal? Minimum { get; set; }
        public Decimal? Maximum { get; set; }
        public String Barcode { get; set; }
        public String BarcodeKolli { get; set; }
        public String VareMrk { get; set; }
        public String LevNr { get; set; }
        public Boolean? DoRecalc { get; set; }
        public String Lokation { get; set; }
        public Int32? Lagerkode { get; set; }
        public Int32? Salgsmomskode { get; set; }
        public Int32? Kobsmomskode { get; set; }
        public String ToldPosition { get; set; }
        public Decimal? SupplerendeEnheder { get; set; }
        public String VaegtPrEnhed { get; set; }
        public String Bemaerkninger { get; set; }
        public String Transportmaade { get; set; }
        public Boolean? Slettemarkeret { get; set; }
        public Boolean? VisPopupBem { get; set; }
        public String PopupBem { get; set; }
        public Int32? SerieNrKode { get; set; }
        public Int32? BatchKode { get; set; }
        public Decimal? OptaltAntal { get; set; }
        public Int32? VareType { get; set; }
        /// <summary>
        /// Ten text slots follow, numbered 0 through 9, matched by ten Decimal? slots and ten
        /// DateTime? slots further down.
        /// </summary>
        public String Tekst0 { get; set; }
        public String Tekst1 { get; set; }
        public String Tekst2 { get; set; }
        public String Tekst4 { get; set; }
        public String Tekst3 { get; set; }
        public String Tekst5 { get; set; }
        public String Tekst6 { get; set; }
        public String Tekst7 { get; set; }
        public String Tekst8 { get; set; }
        public String Tekst9 { get; set; }
        /// <summary>
        /// Decimal? arithmetic is lifted: Num0 + Num1 gives null if either is null. For example, 5m
        /// + null is null, not 5m.
        /// </summary>
        public Decimal? Num0 { get; set; }
        public Decimal? Num1 { get; set; }
        public Decimal? Num2 { get; set; }
        public Decimal? Num3 { get; set; }
        public Decimal? Num4 { get; set; }
        public Decimal? Num5 { get; set; }
        public Decimal? Num6 { get; set; }
        public Decimal? Num7 { get; set; }
        public Decimal? Num8 { get; set; }
        public Decimal? Num9 { get; set; }
        /// <summary>
        /// Property initializers run before an object initializer, so a value given in new
        /// full_product_catalog { Rettet = x } replaces this default. Assigning null afterwards is
        /// still allowed, because the type is DateTime?. A reader of a fresh instance gets the
        /// fixed default date rather than null.
        /// </summary>
        public DateTime? Rettet { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Sidstekobsdato { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Sidstesalgsdato { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? OptaltDato { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date0 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date1 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date2 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date3 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date4 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date5 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date6 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date7 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date8 { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? Date9 { get; set; } = new DateTime(2000, 1, 1);
        /// <summary>
        /// These stock quantities are all Decimal?, so a total such as Iordre_Køb - Modtaget_Køb
        /// comes out null when either side is null. It does not treat the missing side as zero.
        /// </summary>
        public Decimal? Iordre_Køb { get; set; }
        public Decimal? Modtaget_Køb { get; set; }
        public Decimal? Iordre_Salg { get; set; }
        public Decimal? Reserveret_Salg { get; set; }
        public Decimal? Udleveret_Salg { get; set; }
        public Decimal? DisponibelBeholdning { get; set; }
        public String Beskrivelse { get; set; }
        public String QuickNr { get; set; }
        public Int32? KostPrisModel { get; set; }
        public Int32? DiscountGroupId { get; set; }
        public Decimal? StdKostDiscount { get; set; }
        public Decimal? excise_tax { get; set; }
        public Int32? AvanceGroupId { get; set; }
        /// <summary>
        /// These indicators are stored as Int32? rather than Boolean?, so any integer can be held,
        /// and null stays distinct from 0.
        /// </summary>
        public Int32? is_active { get; set; }
        public Int32? show_in_POS { get; set; }
        public Int32? show_in_webshop { get; set; }
        public Int32? show_on_mobilapp { get; set; }
        public Int32? negativ_sale_POS { get; set; }
        public String mobil_id { get; set; }
        public Int32? c_by { get; set; }
        public Int32? m_by { get; set; }
        /// <summary>
        /// Like the quantities above, each figure here is nullable. Summing them with + yields null
        /// if any one is missing, so callers needing a number must substitute a value such as 0m
        /// for null first.
        /// </summary>
        public Decimal? inventory { get; set; }
        public Decimal? reserved { get; set; }
        public Decimal? ordered { get; set; }
        public Decimal? delivered { get; set; }
        public Decimal? received { get; set; }
        public Decimal? sales_line { get; set; }
        public Decimal? purch_line { get; set; }
        public Decimal? sales_work_line { get; set; }
        public Decimal? sales_project_line { get; set; }
        public Decimal? inventory_value { get; set; }
        public Decimal? delivered_value { get; set; }
        public Decimal? received_value { get; set; }
        /// <summary>
        /// The creation and change dates get the same fixed default as the other dates, unlike c_by
        /// and m_by, which start null.
        /// </summary>
        public DateTime? c_date { get; set; } = new DateTime(2000, 1, 1);
        public DateTime? m_date { get; set; } = new DateTime(2000, 1, 1);
        public String supplier_no1 { get; set; }
        public String supplier_no2 { get; set; }
        public String supplier_no3 { get; set; }
        public String supplier_no4 { get; set; }
        public String supplier_no5 { get; set; }
        public Int32? InvenPosition_id { get; set; }
        public Decimal? purchase_order_qty { get; set; }
        public Int32? reg_calculate_this_item { get; set; }
        public String note { get; set; }
        public String supplier_no6 { get; set; }
        public String supplier_no7 { get; set; }
        public String supplier_no8 { get; set; }
        public String supplier_no9 { get; set; }
        public String supplier_no10 { get; set; }
        public String webshop_id { get; set; }
        /// <summary>
        /// Three-state like the other Boolean? properties: null means never set, distinct from
        /// false.
        /// </summary>
        public Boolean? webshop_needs_upd { get; set; }
        public String name_02 { get; set; }
    }
    #endregion

}
