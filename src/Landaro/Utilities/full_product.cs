/*
 * Holds one product row as a flat set of public auto-properties with no logic, so every value,
 * including counts and stock figures, is whatever the caller assigned. Member names mix Danish and
 * English, and several contain æ or ø, which any code that maps columns by name must match
 * exactly.
 */
using System;

namespace Landaro.Utilities
{
    public class full_product
    {
        /// <summary>
        /// Int32 and Decimal members default to 0 and strings to null when they are not assigned.
        /// </summary>
        public Int32 id { get; set; }
        public Int32 Company { get; set; }
        public String VareNr { get; set; }
        public Int32 Gruppe { get; set; }
        public String Navn { get; set; }
        public String Enhedkøb { get; set; }
        public String Enhedsalg { get; set; }
        /// <summary>
        /// The Kolli, Faktor and Std figures are separate values. StdAvance is not computed from
        /// StdKost and StdSalg here, and Avanceberegn does not trigger any calculation.
        /// </summary>
        public Decimal Kollikøb { get; set; }
        public Decimal Kollisalg { get; set; }
        public Decimal Faktorsalg { get; set; }
        public Decimal Faktorkøb { get; set; }
        public Int32 Kostmetode { get; set; }
        public bool Avanceberegn { get; set; }
        public Decimal StdKost { get; set; }
        public Decimal StdSalg { get; set; }
        public Decimal StdAvance { get; set; }
        public Decimal Sidstekost { get; set; }
        /// <summary>
        /// Beholdning, Minimum and Maximum are unlinked stored numbers, and no rule keeps
        /// Beholdning between the other two.
        /// </summary>
        public Decimal Beholdning { get; set; }
        public Decimal Minimum { get; set; }
        public Decimal Maximum { get; set; }
        public String Barcode { get; set; }
        public String BarcodeKolli { get; set; }
        /// <summary>
        /// Every DateTime member is non-nullable and reads as DateTime.MinValue until it is set.
        /// </summary>
        public DateTime Rettet { get; set; }
        public String VareMrk { get; set; }
        public String LevNr { get; set; }
        public bool DoRecalc { get; set; }
        public String Lokation { get; set; }
        public Int32 Lagerkode { get; set; }
        public Int32 Salgsmomskode { get; set; }
        public Int32 Kobsmomskode { get; set; }
        public DateTime Sidstekobsdato { get; set; }
        public DateTime Sidstesalgsdato { get; set; }
        public String ToldPosition { get; set; }
        public Decimal SupplerendeEnheder { get; set; }
        public String VaegtPrEnhed { get; set; }
        public String Bemaerkninger { get; set; }
        public String Transportmaade { get; set; }
        /// <summary>
        /// These flags are bool, while is_active, show_in_POS and similar members further down are
        /// Int32, so the two groups are tested differently.
        /// </summary>
        public bool Slettemarkeret { get; set; }
        public bool VisPopupBem { get; set; }
        public string PopupBem { get; set; }
        public Int32 SerieNrKode { get; set; }
        public Int32 BatchKode { get; set; }
        public Decimal OptaltAntal { get; set; }
        public DateTime OptaltDato { get; set; }
        public Int32 VareType { get; set; }
        /// <summary>
        /// Tekst, Num and Date each come in ten numbered members. Tekst4 is declared ahead of
        /// Tekst3, which matters only to code that relies on declaration order.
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
        public Decimal Num0 { get; set; }
        public Decimal Num1 { get; set; }
        public Decimal Num2 { get; set; }
        public Decimal Num3 { get; set; }
        public Decimal Num4 { get; set; }
        public Decimal Num5 { get; set; }
        public Decimal Num6 { get; set; }
        public Decimal Num7 { get; set; }
        public Decimal Num8 { get; set; }
        public Decimal Num9 { get; set; }
        public DateTime Date0 { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        public DateTime Date3 { get; set; }
        public DateTime Date4 { get; set; }
        public DateTime Date5 { get; set; }
        public DateTime Date6 { get; set; }
        public DateTime Date7 { get; set; }
        public DateTime Date8 { get; set; }
        public DateTime Date9 { get; set; }
        /// <summary>
        /// The order and stock quantities, from Iordre_Køb and DisponibelBeholdning to the English
        /// inventory, reserved and ordered members, are all stored separately. Setting one never
        /// updates another, so totals such as available stock are not recalculated here.
        /// </summary>
        public Decimal Iordre_Køb { get; set; }
        public Decimal Modtaget_Køb { get; set; }
        public Decimal Iordre_Salg { get; set; }
        public Decimal Reserveret_Salg { get; set; }
        public Decimal Udleveret_Salg { get; set; }
        public Decimal DisponibelBeholdning { get; set; }
        public String Beskrivelse { get; set; }
        public String QuickNr { get; set; }
        public Int32 KostPrisModel { get; set; }
        public Int32 DiscountGroupId { get; set; }
        public Decimal StdKostDiscount { get; set; }
        public Decimal excise_tax { get; set; }
        public Int32 AvanceGroupId { get; set; }
        /// <summary>
        /// These Int32 flags accept any integer, and the class does not restrict them to particular
        /// values.
        /// </summary>
        public Int32 is_active { get; set; }
        public Int32 show_in_POS { get; set; }
        public Int32 show_in_webshop { get; set; }
        public Int32 show_on_mobilapp { get; set; }
        public Int32 negativ_sale_POS { get; set; }
        public String mobil_id { get; set; }
        /// <summary>
        /// c_by and m_by are Int32 values stored next to c_date and m_date, and nothing here
        /// updates m_date when other members change.
        /// </summary>
        public DateTime c_date { get; set; }
        public Int32 c_by { get; set; }
        public DateTime m_date { get; set; }
        public Int32 m_by { get; set; }
        public Decimal inventory { get; set; }
        public Decimal reserved { get; set; }
        public Decimal ordered { get; set; }
        public Decimal delivered { get; set; }
        public Decimal received { get; set; }
        public Decimal sales_line { get; set; }
        public Decimal purch_line { get; set; }
        public Decimal sales_work_line { get; set; }
        public Decimal sales_project_line { get; set; }
        public Decimal inventory_value { get; set; }
        public Decimal delivered_value { get; set; }
        public Decimal received_value { get; set; }
        /// <summary>
        /// The supplier numbers are split, with supplier_no1 to supplier_no5 here and supplier_no6
        /// to supplier_no10 further down: ten strings in all, with no duplicate check.
        /// </summary>
        public string supplier_no1 { get; set; }
        public string supplier_no2 { get; set; }
        public string supplier_no3 { get; set; }
        public string supplier_no4 { get; set; }
        public string supplier_no5 { get; set; }
        public Int32 InvenPosition_id { get; set; }
        public Decimal purchase_order_qty { get; set; }
        public Int32 reg_calculate_this_item { get; set; }
        public string note { get; set; }
        public string supplier_no6 { get; set; }
        public string supplier_no7 { get; set; }
        public string supplier_no8 { get; set; }
        public string supplier_no9 { get; set; }
        public string supplier_no10 { get; set; }
        public string webshop_id { get; set; }
        public bool webshop_needs_upd { get; set; }
        public string name_02 { get; set; }
        public Int32 use_for_template { get; set; }
        public Int32 own_production { get; set; }
        public string entrie { get; set; }
        /// <summary>
        /// mps_line and mps_consumption are the only nullable members, so only they can tell an
        /// absent value apart from 0.
        /// </summary>
        public decimal? mps_line { get; set; }
        public decimal? mps_consumption { get; set; }
        /// <summary>
        /// GrossWeightPerUnit is a decimal while VaegtPrEnhed is a string, and this class never
        /// converts one into the other.
        /// </summary>
        public decimal GrossWeightPerUnit { get; set; }
    }
}
