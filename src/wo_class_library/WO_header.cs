/*
 * A property-only shape for one document header, and a smaller one for task type records. In
 * WO_header only Id, Company, BilagsType and BilagsNr are non-nullable ints that read as 0 when
 * unset. Every other value-type property is nullable, and no date has an initializer, so all dates
 * start as null. This differs from the product classes, which give dates a fixed default. There
 * are no methods and no shared state.
 */
using System;

namespace wo_class_library
{
    #region WO_header
    // The Type must be int rather byte
    // OIO only works with int.
    public class WO_header
    {
        public Int32 Id { get; set; }

        /// <summary>
        /// Non-nullable, so a header with no company assigned reads as 0 rather than null. The same
        /// holds for BilagsType and BilagsNr.
        /// </summary>
        public Int32 Company { get; set; }

        public Int32 BilagsType { get; set; }

        public Int32 BilagsNr { get; set; }

        /// <summary>
        /// Three-state: null, true or false. A check written as Locked == true treats null as
        /// unlocked.
        /// </summary>
        public Boolean? Locked { get; set; }

        public String LockedBy { get; set; }

        /// <summary>
        /// No initializer, so this date and every other DateTime? here is null until assigned.
        /// </summary>
        public DateTime? BilagsDato { get; set; }

        public DateTime? ForfaldsDato { get; set; }

        public DateTime? LeveringsDato { get; set; }

        public Int32? MomsKode { get; set; }

        public Int32? StdMomsKtoNr { get; set; }

        public String FakKundeNr { get; set; }

        public String FakKundeNavn { get; set; }

        public String FakKundeAtt { get; set; }

        public String FakKundeAdr1 { get; set; }

        public String FakKundeAdr2 { get; set; }

        public String FakKundePostNr { get; set; }

        public String FakKundeBy { get; set; }

        /// <summary>
        /// Int16? holds only -32768 to 32767, and an int needs an explicit cast to fit. In an
        /// unchecked context (short)40000 becomes -25536 (40000 - 65536). In a checked context it
        /// throws OverflowException. BetalBetNr and LevKundeGruppe share this range.
        /// </summary>
        public Int16? FakKundeGruppe { get; set; }

        public String FakKundeFinansKonto { get; set; }

        public String FakKundeDim { get; set; }

        public String LevKundeNr { get; set; }

        public String LevKundeNavn { get; set; }

        public String LevKundeAtt { get; set; }

        public String LevKundeAdr1 { get; set; }

        public String LevKundeAdr2 { get; set; }

        public String LevKundePostNr { get; set; }

        public String LevKundeBy { get; set; }

        public Int16? LevKundeGruppe { get; set; }

        public String DebPrisKode { get; set; }

        public Int16? BetalBetNr { get; set; }

        public String BetalBetTxt { get; set; }

        public String Levering { get; set; }

        public Int32? OrdreNr { get; set; }

        public String Valuta { get; set; }

        /// <summary>
        /// Decimal? arithmetic is lifted, so an amount times Kurs is null whenever Kurs is null.
        /// For example, 100m * null is null.
        /// </summary>
        public Decimal? Kurs { get; set; }

        public Decimal? Subtotal { get; set; }

        public Decimal? BundRabatPct { get; set; }

        public Decimal? Fragt { get; set; }

        public Decimal? Momspligtigt { get; set; }

        public Decimal? MomsPct { get; set; }

        public Decimal? Moms { get; set; }

        public Decimal? Ialt { get; set; }

        public String Alfa1 { get; set; }

        public String Alfa2 { get; set; }

        public String Alfa3 { get; set; }

        public Decimal? VægtIalt { get; set; }

        public String TransaktionsArt { get; set; }

        public String TransportMåde { get; set; }

        public Int32? ProjNr { get; set; }

        public Decimal? KontantRabat { get; set; }

        public String EkspNr { get; set; }

        public String Kasse { get; set; }

        public String PBSNr { get; set; }

        public DateTime? EDato { get; set; }

        public Boolean? PDFviaEmail { get; set; }

        public String PDFEmail { get; set; }

        public Int32? ReportFile_Id { get; set; }

        public String Betalingskontrol { get; set; }

        public String FIK_ID { get; set; }

        public String EANNr { get; set; }

        public String EANKontakt { get; set; }

        public String KundeReference { get; set; }

        public String OrdreReference { get; set; }

        public String FinansKontoNo { get; set; }

        public String OrdreStatus { get; set; }

        public String OpgTitle { get; set; }

        public String OpgBeskrivelse { get; set; }

        public String OpgLoesning { get; set; }

        public String OpgInternTxt { get; set; }

        public Int32? OpgStatus { get; set; }

        public DateTime? OpgCreatedDate { get; set; }

        public DateTime? OpgPlanStartDate { get; set; }

        public DateTime? OpgPlanSlutDate { get; set; }

        public String OpgPlanTo { get; set; }

        public String OpgCreatedBy { get; set; }

        public Int32? OpgAnsvarlig { get; set; }

        public DateTime? c_date { get; set; }

        public Int32? c_by { get; set; }

        public DateTime? m_date { get; set; }

        public Int32? m_by { get; set; }

        public Int32? ProjType { get; set; }

        public Boolean? OIO_invoice { get; set; }

        public Boolean? print_invoice { get; set; }

        public String FakKundeLand { get; set; }

        public Int32? art_id { get; set; }

        public Int32? proj_no { get; set; }

        public Int32? proj_hvd_id { get; set; }

        public Int32? CreatedFrom { get; set; }

        public Boolean? sync_to_mobil { get; set; }

        public Boolean? is_sync_to_mobil { get; set; }

        public String mobil_id { get; set; }

        public String Alfa4 { get; set; }

        public String Alfa5 { get; set; }

        public Boolean? is_fixed_price { get; set; }

        public Decimal? material_price { get; set; }

        public Decimal? ydelser_price { get; set; }

        public Decimal? fixed_price { get; set; }

        public Decimal? excise_tax_hvd { get; set; }

        public Decimal? excise_tax_hvd_RV { get; set; }

        public String Dim { get; set; }
        /// <summary>
        /// int? is the same type as the Int32? used elsewhere, only spelled with the C# keyword.
        /// </summary>
        public int? department { get; set; }
        public int? tax_code { get; set; }
    }

    #endregion
        #region WO_task_types
        /// <summary>
        /// Here c_date and m_date are nullable, but c_by and m_by are plain ints. A record with no
        /// creator or modifier recorded therefore reads 0 for those fields while its dates read
        /// null.
        /// </summary>
        public class WO_task_types
{
    public int id { get; set; }
    public int Company { get; set; }
    public int type_id { get; set; }
    public string name { get; set; }
    public int type { get; set; }
    public DateTime? c_date { get; set; }
    public int c_by { get; set; }
    public DateTime? m_date { get; set; }
    public int m_by { get; set; }
    public int? department { get; set; }
    public string doc_type_with_end_invoice { get; set; }        
}
#endregion
}
