/*
 * A non-nullable twin of full_product_catalog, plus a one-field shape holding only VareNr.
 * full_product_catalog_import declares the same property names in the same order as
 * full_product_catalog, but every number, flag and id is a plain int, decimal or bool, and every
 * date is a non-nullable DateTime. An instance therefore never holds null for those properties;
 * anything not set reads as 0, 0m, false or the fixed default date. Strings remain null when not
 * set.
 */
using System;

namespace product_class_library
{
    #region full_product_catalog
    /// <summary>
    /// Property for property this matches full_product_catalog, with only nullability removed.
    /// Converting an import instance to the catalog type works by implicit widening (int to int?).
    /// The reverse direction has no implicit conversion, and a value must be chosen for each null,
    /// for example GetValueOrDefault(), which turns a null StdKost into 0m.
    /// </summary>
    public class full_product_catalog_import
    {        
        public int id { get; set; }
        /// <summary>
        /// Non-nullable ints start at 0, so an instance where Company was never assigned cannot be
        /// told apart from one with Company set to 0.
        /// </summary>
        public int Company { get; set; }
        public string VareNr { get; set; }
        public int Gruppe { get; set; }
        public string Navn { get; set; }
        public string Enhedkøb { get; set; }
        public string Enhedsalg { get; set; }
        public decimal Kollikøb { get; set; }
        public decimal Kollisalg { get; set; }
        public decimal Faktorsalg { get; set; }
        public decimal Faktorkøb { get; set; }
        public int Kostmetode { get; set; }
        /// <summary>
        /// Unset bools read as false. Unlike the catalog's Boolean?, there is no separate "not
        /// given" state.
        /// </summary>
        public bool Avanceberegn { get; set; }
        public decimal StdKost { get; set; }
        public decimal StdSalg { get; set; }
        public decimal StdAvance { get; set; }
        public decimal Sidstekost { get; set; }
        public decimal Beholdning { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
        public string Barcode { get; set; }
        public string BarcodeKolli { get; set; }
        public string VareMrk { get; set; }
        public string LevNr { get; set; }
        public bool DoRecalc { get; set; }
        public string Lokation { get; set; }
        public int Lagerkode { get; set; }
        public int Salgsmomskode { get; set; }
        public int Kobsmomskode { get; set; }
        public string ToldPosition { get; set; }
        public decimal SupplerendeEnheder { get; set; }
        public string VaegtPrEnhed { get; set; }
        public string Bemaerkninger { get; set; }
        public string Transportmaade { get; set; }
        public bool Slettemarkeret { get; set; }
        public bool VisPopupBem { get; set; }
        public string PopupBem { get; set; }
        public int SerieNrKode { get; set; }
        public int BatchKode { get; set; }
        public decimal OptaltAntal { get; set; }
        public int VareType { get; set; }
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
        /// These default to 0m. Arithmetic on them never yields null, so a sum such as Num0 + Num1
        /// is always a number, even when neither was filled.
        /// </summary>
        public decimal Num0 { get; set; }
        public decimal Num1 { get; set; }
        public decimal Num2 { get; set; }
        public decimal Num3 { get; set; }
        public decimal Num4 { get; set; }
        public decimal Num5 { get; set; }
        public decimal Num6 { get; set; }
        public decimal Num7 { get; set; }
        public decimal Num8 { get; set; }
        public decimal Num9 { get; set; }
        /// <summary>
        /// Without this initializer an unset DateTime would hold DateTime.MinValue. The initializer
        /// makes an unfilled date read as the same fixed default the catalog type uses.
        /// </summary>
        public System.DateTime Rettet { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Sidstekobsdato { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Sidstesalgsdato { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime OptaltDato { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date0 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date1 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date2 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date3 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date4 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date5 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date6 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date7 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date8 { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime Date9 { get; set; } = new DateTime(2000, 1, 1);
        /// <summary>
        /// Quantities here are plain decimals, so subtracting Modtaget_Køb from Iordre_Køb always
        /// gives a number. For example, 10m - 0m = 10m when receipt was never filled in.
        /// </summary>
        public decimal Iordre_Køb { get; set; }
        public decimal Modtaget_Køb { get; set; }
        public decimal Iordre_Salg { get; set; }
        public decimal Reserveret_Salg { get; set; }
        public decimal Udleveret_Salg { get; set; }
        public decimal DisponibelBeholdning { get; set; }
        public string Beskrivelse { get; set; }
        public string QuickNr { get; set; }
        public int KostPrisModel { get; set; }
        public int DiscountGroupId { get; set; }
        public decimal StdKostDiscount { get; set; }
        public decimal excise_tax { get; set; }
        public int AvanceGroupId { get; set; }
        public int is_active { get; set; }
        public int show_in_POS { get; set; }
        public int show_in_webshop { get; set; }
        public int show_on_mobilapp { get; set; }
        public int negativ_sale_POS { get; set; }
        public string mobil_id { get; set; }
        public int c_by { get; set; }
        public int m_by { get; set; }
        public decimal inventory { get; set; }
        public decimal reserved { get; set; }
        public decimal ordered { get; set; }
        public decimal delivered { get; set; }
        public decimal received { get; set; }
        public decimal sales_line { get; set; }
        public decimal purch_line { get; set; }
        public decimal sales_work_line { get; set; }
        public decimal sales_project_line { get; set; }
        public decimal inventory_value { get; set; }
        public decimal delivered_value { get; set; }
        public decimal received_value { get; set; }
        /// <summary>
        /// Same fixed default as the other dates, so an import instance never carries a null
        /// creation or change date.
        /// </summary>
        public System.DateTime c_date { get; set; } = new DateTime(2000, 1, 1);
        public System.DateTime m_date { get; set; } = new DateTime(2000, 1, 1);
        public string supplier_no1 { get; set; }
        public string supplier_no2 { get; set; }
        public string supplier_no3 { get; set; }
        public string supplier_no4 { get; set; }
        public string supplier_no5 { get; set; }
        public int InvenPosition_id { get; set; }
        public decimal purchase_order_qty { get; set; }
        public int reg_calculate_this_item { get; set; }
        public string note { get; set; }
        public string supplier_no6 { get; set; }
        public string supplier_no7 { get; set; }
        public string supplier_no8 { get; set; }
        public string supplier_no9 { get; set; }
        public string supplier_no10 { get; set; }
        public string webshop_id { get; set; }
        public bool webshop_needs_upd { get; set; }
        public string name_02 { get; set; }
    }
    #endregion

    #region full_product_numbers
    /// <summary>
    /// Holds only a string VareNr. It has nothing else, so it suits any input that supplies product
    /// numbers alone.
    /// </summary>
    public class full_product_numbers_import
    {
        public string VareNr { get; set; }
    }
    #endregion
}
