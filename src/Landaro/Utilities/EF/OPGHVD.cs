/*
 * Defines a flat record of auto-properties with no constructor, methods, navigation properties or
 * validation, so each value is whatever the last setter or loader assigned. On a new instance the
 * four non-nullable ints (Id, Company, BilagsType, BilagsNr) read 0 and every string reads null.
 * Every Nullable<T> member reads null, which stays distinct from 0, false, DateTime.MinValue or
 * Guid.Empty. Callers read and write the properties directly, and nothing here keeps totals,
 * dates, flags or parent links consistent with one another.
 */
using Landaro.Utilities.EF;
using System;

namespace Landaro.Utilities.EF
{
    public class OPGHVD
    {
        /// <summary>
        /// Non-nullable, so an instance that has not been loaded or assigned reports 0 here, never
        /// null.
        /// </summary>
        public int Id { get; set; }
        public int Company { get; set; }
        public int BilagsType { get; set; }
        public int BilagsNr { get; set; }
        /// <summary>
        /// Three-state value where null is not false: test it with == true or GetValueOrDefault(),
        /// because .Value throws InvalidOperationException when it is null.
        /// </summary>
        public Nullable<bool> Locked { get; set; }
        public string LockedBy { get; set; }
        /// <summary>
        /// A missing date is null here rather than a DateTime.MinValue placeholder, so date
        /// comparisons must handle null first; a lifted comparison with null yields false.
        /// </summary>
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
        /// The short range is -32768 to 32767, and assigning an int needs an explicit cast that
        /// silently wraps in an unchecked context: (short)40000 stores -25536.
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
        /// Lifted decimal arithmetic propagates null: if Subtotal is 100m and this is null,
        /// Subtotal * Kurs is null, not 0 or 100m.
        /// </summary>
        public Nullable<decimal> Kurs { get; set; }
        /// <summary>
        /// Sums over these members need GetValueOrDefault() where a missing part should count as
        /// zero: 100m + (decimal?)null is null, but 100m + Fragt.GetValueOrDefault() is 100m when
        /// Fragt is null.
        /// </summary>
        public Nullable<decimal> Subtotal { get; set; }
        public Nullable<decimal> BundRabatPct { get; set; }
        public Nullable<decimal> Fragt { get; set; }
        public Nullable<decimal> Momspligtigt { get; set; }
        public Nullable<decimal> MomsPct { get; set; }
        public Nullable<decimal> Moms { get; set; }
        public Nullable<decimal> Ialt { get; set; }
        public string Alfa1 { get; set; }
        public string Alfa2 { get; set; }
        public string Alfa3 { get; set; }
        /// <summary>
        /// The identifier contains non-ASCII letters, which C# allows; any lookup by string name,
        /// such as reflection or a column map, must use exactly these characters.
        /// </summary>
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
        public Nullable<int> OpgStatus { get; set; }
        public Nullable<System.DateTime> OpgCreatedDate { get; set; }
        public Nullable<System.DateTime> OpgPlanStartDate { get; set; }
        public Nullable<System.DateTime> OpgPlanSlutDate { get; set; }
        public string OpgPlanTo { get; set; }
        public string OpgCreatedBy { get; set; }
        public Nullable<int> OpgAnsvarlig { get; set; }
        /// <summary>
        /// Nothing in this class stamps c_date, c_by, m_date or m_by, so they stay null unless a
        /// caller or loader sets them.
        /// </summary>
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
        /// ParentId, ParentNo, ParentHierarchy and ChildrenLevelCount are independent properties:
        /// nothing checks that they agree with one another or that ParentId names an existing row.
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
        /// Has the same Nullable&lt;decimal&gt; type as Subtotal but no link to it, so setting one
        /// never changes the other.
        /// </summary>
        public Nullable<decimal> SubtotalRest { get; set; }
        public Nullable<decimal> MomspligtigtRest { get; set; }
        public Nullable<decimal> MomsRest { get; set; }
        public Nullable<decimal> IaltRest { get; set; }
        /// <summary>
        /// Another nullable flag, so a reader must treat null the same as false explicitly, for
        /// example BookingInProgress == true.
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
        /// Null and Guid.Empty are different values here, so a check for "no link" must decide
        /// which of the two it accepts.
        /// </summary>
        public Nullable<System.Guid> link_id { get; set; }
        public Nullable<decimal> hours_calculated { get; set; }
        public Nullable<decimal> hours_estimated { get; set; }
        public Nullable<decimal> hours_employee { get; set; }
        public Nullable<decimal> hours_extra_added { get; set; }
        public string second_wo_no { get; set; }
        public Nullable<System.DateTime> follow_up_date { get; set; }
        public string FakKundeNr_02 { get; set; }
        public Nullable<bool> is_not_detail_invoice { get; set; }
        public string not_detail_line_text { get; set; }
        public Nullable<decimal> not_detail_line_amount { get; set; }
        public Nullable<System.DateTime> not_detail_line_date { get; set; }
        /// <summary>
        /// OPGHVD_TMP declares this same member list with the same types and adds Lokation, so
        /// copying a temporary header into this class has nowhere to put Lokation or its lines.
        /// </summary>
        public string LevKundeEANNr { get; set; }
    }
}
