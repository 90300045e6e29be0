/*
 * Holds the same header columns as OPGHVD, member for member with identical types, plus a string
 * Lokation and a WoLineTmp collection of OPGLIN_TMP items. The constructor fills WoLineTmp with an
 * empty HashSet, so a new instance can take lines at once without a null check. The collection is
 * virtual, so a subclass such as a lazy-loading proxy can override it. Values copy to or from
 * OPGHVD property by property with no conversion, except that OPGHVD has no members for Lokation
 * or the lines. As in OPGHVD, non-nullable ints start at 0, strings and Nullable<T> members at
 * null, and no member is computed from another.
 */
using Landaro.Utilities.EF;
using System;

namespace Landaro.Utilities.EF
{
    public class OPGHVD_TMP
    {
        /// <summary>
        /// The only code in the class; it runs before any object initializer, so an initializer
        /// that assigns WoLineTmp replaces the empty set made here.
        /// </summary>
        public OPGHVD_TMP()
        {
            // The set starts empty, and Add of an item it already holds, by OPGLIN_TMP's own
            // equality, returns false and leaves the count unchanged. The public setter can later
            // put null here, and then enumerating or adding throws NullReferenceException.
            this.WoLineTmp = new System.Collections.Generic.HashSet<OPGLIN_TMP>();
        }

        /// <summary>
        /// Lines of this work order (OPGLIN_TMP.wo_head_id).
        /// </summary>
        public virtual System.Collections.Generic.ICollection<OPGLIN_TMP> WoLineTmp { get; set; }

        /// <summary>
        /// Non-nullable, so this reads 0 until assigned, and a 0 cannot be told apart from a real
        /// value of 0.
        /// </summary>
        public int Id { get; set; }
        public int Company { get; set; }
        public int BilagsType { get; set; }
        public int BilagsNr { get; set; }
        /// <summary>
        /// Null, false and true are three distinct states; use == true or GetValueOrDefault(),
        /// because .Value throws when the flag is null.
        /// </summary>
        public Nullable<bool> Locked { get; set; }
        public string LockedBy { get; set; }
        public Nullable<System.DateTime> BilagsDato { get; set; }
        public Nullable<System.DateTime> ForfaldsDato { get; set; }
        public Nullable<System.DateTime> LeveringsDato { get; set; }
        public Nullable<int> MomsKode { get; set; }
        public Nullable<int> StdMomsKtoNr { get; set; }
        public string FakKundeNr { get; set; }
        public string FakKundeNavn { get; set; }
        public string FakKundeAtt { get; set; }
        public string FakKundeAdr1 { get; set; }
        public string FakKundeAdr2 { get; set; }
        public string FakKundePostNr { get; set; }
        public string FakKundeBy { get; set; }
        /// <summary>
        /// An int assigned here needs an explicit cast to short, and out-of-range values wrap in
        /// unchecked code: (short)70000 stores 4464.
        /// </summary>
        public Nullable<short> FakKundeGruppe { get; set; }
        public string FakKundeFinansKonto { get; set; }
        public string FakKundeDim { get; set; }
        public string LevKundeNr { get; set; }
        public string LevKundeNavn { get; set; }
        public string LevKundeAtt { get; set; }
        public string LevKundeAdr1 { get; set; }
        public string LevKundeAdr2 { get; set; }
        public string LevKundePostNr { get; set; }
        public string LevKundeBy { get; set; }
        public Nullable<short> LevKundeGruppe { get; set; }
        public string DebPrisKode { get; set; }
        public Nullable<short> BetalBetNr { get; set; }
        public string BetalBetTxt { get; set; }
        public string Levering { get; set; }
        public Nullable<int> OrdreNr { get; set; }
        public string Valuta { get; set; }
        /// <summary>
        /// Multiplying by this when it is null yields null, for example Subtotal 250m * null is
        /// null, so currency conversions need a null check first.
        /// </summary>
        public Nullable<decimal> Kurs { get; set; }
        public Nullable<decimal> Subtotal { get; set; }
        public Nullable<decimal> BundRabatPct { get; set; }
        public Nullable<decimal> Fragt { get; set; }
        public Nullable<decimal> Momspligtigt { get; set; }
        public Nullable<decimal> MomsPct { get; set; }
        public Nullable<decimal> Moms { get; set; }
        /// <summary>
        /// Not derived from Subtotal, Fragt or Moms; a caller that changes any of those must set
        /// this again, and a sum over them stays null if one part is null.
        /// </summary>
        public Nullable<decimal> Ialt { get; set; }
        public string Alfa1 { get; set; }
        public string Alfa2 { get; set; }
        public string Alfa3 { get; set; }
        public Nullable<decimal> VægtIalt { get; set; }
        public string TransaktionsArt { get; set; }
        public string TransportMåde { get; set; }
        public Nullable<int> ProjNr { get; set; }
        public Nullable<decimal> KontantRabat { get; set; }
        public string EkspNr { get; set; }
        public string Kasse { get; set; }
        public string PBSNr { get; set; }
        public Nullable<System.DateTime> EDato { get; set; }
        public Nullable<bool> PDFviaEmail { get; set; }
        public string PDFEmail { get; set; }
        public Nullable<int> ReportFile_Id { get; set; }
        public string Betalingskontrol { get; set; }
        public string FIK_ID { get; set; }
        public string EANNr { get; set; }
        public string EANKontakt { get; set; }
        public string KundeReference { get; set; }
        public string OrdreReference { get; set; }
        public string FinansKontoNo { get; set; }
        public string OrdreStatus { get; set; }
        public string OpgTitle { get; set; }
        public string OpgBeskrivelse { get; set; }
        public string OpgLoesning { get; set; }
        public string OpgInternTxt { get; set; }
        /// <summary>
        /// A nullable int with no range check, so any int, negative values included, and null are
        /// all accepted.
        /// </summary>
        public Nullable<int> OpgStatus { get; set; }
        public Nullable<System.DateTime> OpgCreatedDate { get; set; }
        public Nullable<System.DateTime> OpgPlanStartDate { get; set; }
        public Nullable<System.DateTime> OpgPlanSlutDate { get; set; }
        public string OpgPlanTo { get; set; }
        public string OpgCreatedBy { get; set; }
        public Nullable<int> OpgAnsvarlig { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<int> ProjType { get; set; }
        public Nullable<bool> OIO_invoice { get; set; }
        public Nullable<bool> print_invoice { get; set; }
        public string FakKundeLand { get; set; }
        public Nullable<int> art_id { get; set; }
        public Nullable<int> proj_no { get; set; }
        public Nullable<int> proj_hvd_id { get; set; }
        public Nullable<int> CreatedFrom { get; set; }
        public Nullable<bool> sync_to_mobil { get; set; }
        public Nullable<bool> is_sync_to_mobil { get; set; }
        public string mobil_id { get; set; }
        public string Alfa4 { get; set; }
        public string Alfa5 { get; set; }
        public Nullable<bool> is_fixed_price { get; set; }
        public Nullable<decimal> material_price { get; set; }
        public Nullable<decimal> ydelser_price { get; set; }
        public Nullable<decimal> fixed_price { get; set; }
        public Nullable<decimal> excise_tax_hvd { get; set; }
        public Nullable<decimal> excise_tax_hvd_RV { get; set; }
        public string Dim { get; set; }
        public Nullable<int> department { get; set; }
        public Nullable<int> tax_code { get; set; }
        public string LevKundeEmail { get; set; }
        public string LevKundeTlf { get; set; }
        public string LevKundeMobil { get; set; }
        public Nullable<int> sales_person { get; set; }
        public string SECVR { get; set; }
        public string LevSECVR { get; set; }
        public string LevKundeLand { get; set; }
        public Nullable<int> delivery_id { get; set; }
        public Nullable<bool> UseCalcLineProfit { get; set; }
        public string CalcLineProfitPriceType { get; set; }
        public Nullable<decimal> CalcLineProfitProduct { get; set; }
        public Nullable<decimal> CalcLineProfitServices { get; set; }
        public Nullable<decimal> CalcLineProfitCollection { get; set; }
        public Nullable<decimal> CalcLineProfitBOM { get; set; }
        public Nullable<bool> UseCalcLineProfitProduct { get; set; }
        public Nullable<bool> UseCalcLineProfitServices { get; set; }
        public Nullable<bool> UseCalcLineProfitCollection { get; set; }
        public Nullable<bool> UseCalcLineProfitBOM { get; set; }
        public Nullable<int> ProFormaNo { get; set; }
        public string ProductSurchargeProduct { get; set; }
        public string ProductSurchargeText { get; set; }
        public Nullable<decimal> ProductSurchargePct { get; set; }
        public string ServiceSurchargeProduct { get; set; }
        public string ServiceSurchargeText { get; set; }
        public Nullable<decimal> ServiceSurchargePct { get; set; }
        public Nullable<bool> is_critical { get; set; }

        /// <summary>
        /// The parent fields are plain values with no navigation property, so moving a row in the
        /// hierarchy means updating ParentId, ParentNo, ParentHierarchy and ChildrenLevelCount
        /// together by hand.
        /// </summary>
        public Nullable<int> ParentId { get; set; }
        public Nullable<int> ParentNo { get; set; }
        public string ParentHierarchy { get; set; }
        public Nullable<int> ChildrenLevelCount { get; set; }
        public string ChildDisplayNo { get; set; }
        public string FakKundeTlf { get; set; }
        public string FakKundeMobil { get; set; }
        public string AutoBookSettings { get; set; }
        /// <summary>
        /// Independent of Subtotal despite the shared type; neither property reads or updates the
        /// other.
        /// </summary>
        public Nullable<decimal> SubtotalRest { get; set; }
        public Nullable<decimal> MomspligtigtRest { get; set; }
        public Nullable<decimal> MomsRest { get; set; }
        public Nullable<decimal> IaltRest { get; set; }
        /// <summary>
        /// A nullable flag, so code that tests it should treat null the same as false explicitly.
        /// </summary>
        public Nullable<bool> BookingInProgress { get; set; }
        public Nullable<System.DateTime> BookedDate { get; set; }
        public Nullable<int> time_entry_types_id { get; set; }
        public Nullable<bool> sync_to_clocking_system { get; set; }
        public string clocking_id { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public Nullable<decimal> cost_price_rest { get; set; }
        public Nullable<decimal> list_price { get; set; }
        public Nullable<decimal> list_price_rest { get; set; }
        public string doc_folder_path { get; set; }
        /// <summary>
        /// Null and Guid.Empty are distinct here, and only HasValue tells whether a Guid was
        /// stored.
        /// </summary>
        public Nullable<System.Guid> link_id { get; set; }
        public Nullable<decimal> hours_calculated { get; set; }
        public Nullable<decimal> hours_estimated { get; set; }
        public Nullable<decimal> hours_employee { get; set; }
        public Nullable<decimal> hours_extra_added { get; set; }
        public string second_wo_no { get; set; }
        public Nullable<System.DateTime> follow_up_date { get; set; }
        public string FakKundeNr_02 { get; set; }
        /// <summary>
        /// A three-state flag like the others: a false check written as == false does not match
        /// null.
        /// </summary>
        public Nullable<bool> is_not_detail_invoice { get; set; }
        public string not_detail_line_text { get; set; }
        public Nullable<decimal> not_detail_line_amount { get; set; }
        public Nullable<System.DateTime> not_detail_line_date { get; set; }
        public string LevKundeEANNr { get; set; }
        /// <summary>
        /// The one scalar member with no counterpart in OPGHVD, so it is lost when a temporary
        /// header is copied into that class; OPGLIN also declares a string Lokation.
        /// </summary>
        public string Lokation { get; set; }
    }
}
