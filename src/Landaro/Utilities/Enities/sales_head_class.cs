/*
 * Declares the sales document header as a plain data holder: sales_head_data only stores values
 * and has no methods, checks or calculations. Any relation between its fields, such as totals,
 * currency, addresses or lock state, must therefore be kept by the code that fills and reads it.
 * Most members are nullable, so null is a separate state from zero or false, while the few
 * non-nullable members read as their type's default when unset.
 */
using System;

namespace Landaro.Utilities.Enities
{
    /// <summary>
    /// Container only; the header data class is nested so callers name it as
    /// sales_head_class.sales_head_data.
    /// </summary>
    public class sales_head_class
    {
        /// <summary>
        /// Sales document header. Company, BilagsType and BilagsNr are non-nullable and default to
        /// 0 when unset.
        /// </summary>
        public class sales_head_data 
        {
            /// <summary>
            /// Also a non-nullable int, so an unset id reads as 0 and cannot be told apart from a
            /// stored 0.
            /// </summary>
            public int id { get; set; }
            public Int32 Company { get; set; }
            public Int32 BilagsType { get; set; }
            public Int32 BilagsNr { get; set; }
            /// <summary>
            /// Locked and LockedBy are independent; a header can have Locked true with a null
            /// LockedBy, or the reverse, and null Locked is neither true nor false.
            /// </summary>
            public bool? Locked { get; set; }
            public int? sales_person { get; set; }
            public string SECVR { get; set; }
            public string LevSECVR { get; set; }
            /// <summary>
            /// NetWeight, GrossWeight and VægtIalt are stored separately; nothing here sums them
            /// from the lines' own NetWeight and GrossWeight.
            /// </summary>
            public decimal? NetWeight { get; set; }
            public decimal? GrossWeight { get; set; }
            public int? ProFormaNo { get; set; }
            public string LockedBy { get; set; }
            /// <summary>
            /// All three dates are nullable, and no order between BilagsDato, ForfaldsDato and
            /// LeveringsDato is checked here.
            /// </summary>
            public DateTime? BilagsDato { get; set; }
            public DateTime? ForfaldsDato { get; set; }
            public DateTime? LeveringsDato { get; set; }
            /// <summary>
            /// MomsKode and tax_code are separate nullable fields; nothing here keeps them equal.
            /// </summary>
            public int? MomsKode { get; set; }
            public int? StdMomsKtoNr { get; set; }
            /// <summary>
            /// The FakKunde members and the LevKunde members are two separate sets of customer
            /// fields; nothing copies one set into the other, so a caller wanting them equal must
            /// fill both.
            /// </summary>
            public string FakKundeNr { get; set; }
            public string FakKundeNavn { get; set; }
            public string FakKundeAtt { get; set; }
            public string FakKundeAdr1 { get; set; }
            public string FakKundeAdr2 { get; set; }
            public string FakKundePostNr { get; set; }
            public string FakKundeBy { get; set; }
            /// <summary>
            /// short? holds at most 32767; larger group numbers do not fit.
            /// </summary>
            public short? FakKundeGruppe { get; set; }
            public string FakKundeFinansKonto { get; set; }
            public string FakKundeDim { get; set; }
            public string LevKundeNr { get; set; }
            public string LevKundeNavn { get; set; }
            public string LevKundeAtt { get; set; }
            public string LevKundeAdr1 { get; set; }
            public string LevKundeAdr2 { get; set; }
            public string LevKundePostNr { get; set; }
            public string LevKundeBy { get; set; }
            public short? LevKundeGruppe { get; set; }
            public string DebPrisKode { get; set; }
            /// <summary>
            /// BetalBetTxt is not derived from BetalBetNr; changing the number leaves the text as
            /// it was.
            /// </summary>
            public short? BetalBetNr { get; set; }
            public string BetalBetTxt { get; set; }
            public string Levering { get; set; }
            public int? OrdreNr { get; set; }
            /// <summary>
            /// Valuta and Kurs are set independently; a currency code with a null Kurs is not
            /// prevented.
            /// </summary>
            public string Valuta { get; set; }
            /// <summary>
            /// Kurs is nullable; code that converts with it must handle null itself, since no
            /// default is supplied here.
            /// </summary>
            public decimal? Kurs { get; set; }
            /// <summary>
            /// Totals are stored, not computed: changing lines does not update Subtotal, Moms or
            /// Ialt on this object.
            /// </summary>
            public decimal? Subtotal { get; set; }
            /// <summary>
            /// BundRabatPct, Fragt and MomsPct are stored inputs; nothing here applies them to
            /// Subtotal, Momspligtigt or Moms.
            /// </summary>
            public decimal? BundRabatPct { get; set; }
            public decimal? Fragt { get; set; }
            public decimal? Momspligtigt { get; set; }
            public decimal? MomsPct { get; set; }
            public decimal? Moms { get; set; }
            public decimal? Ialt { get; set; }
            public string Alfa1 { get; set; }
            public string Alfa2 { get; set; }
            public string Alfa3 { get; set; }
            public decimal? VægtIalt { get; set; }
            public string TransaktionsArt { get; set; }
            public string TransportMåde { get; set; }
            public int? ProjNr { get; set; }
            public decimal? KontantRabat { get; set; }
            public string EkspNr { get; set; }
            public string Kasse { get; set; }
            public string PBSNr { get; set; }
            public DateTime? EDato { get; set; }
            /// <summary>
            /// PDFviaEmail and PDFEmail are separate, so a true flag with a null or empty address
            /// is not prevented here.
            /// </summary>
            public bool? PDFviaEmail { get; set; }
            public string PDFEmail { get; set; }
            public string email_s_offer { get; set; }
            public string email_s_order { get; set; }
            public string email_s_delivery_note { get; set; }
            public string email_s_book { get; set; }
            public int? ReportFile_Id { get; set; }
            public string Betalingskontrol { get; set; }
            public string FIK_ID { get; set; }
            public string EANNr { get; set; }
            public string EANKontakt { get; set; }
            public string KundeReference { get; set; }
            public string OrdreReference { get; set; }
            public string FinansKontoNo { get; set; }
            /// <summary>
            /// OrdreStatus and OrdreStatus_id are two unsynchronised forms of the status; updating
            /// one leaves the other unchanged.
            /// </summary>
            public string OrdreStatus { get; set; }
            public int? OrdreStatus_id { get; set; }
            public bool? FakUdlaest { get; set; }
            public bool? OIO_invoice { get; set; }
            public bool? print_invoice { get; set; }
            public string FakKundeLand { get; set; }
            public int? CreatedFrom { get; set; }
            public int? hvd_id { get; set; }
            public int? hvd_id_tmp { get; set; }
            /// <summary>
            /// The RV members are a second set of totals beside Subtotal, Momspligtigt, Moms and
            /// Ialt; set both sets together or they drift apart.
            /// </summary>
            public decimal? SubtotalRV { get; set; }
            public decimal? MomspligtigtRV { get; set; }
            public decimal? MomsRV { get; set; }
            public decimal? IaltRV { get; set; }
            public DateTime? m_date { get; set; }
            public DateTime? c_date { get; set; }
            public int? m_by { get; set; }
            public int? c_by { get; set; }
            public string oio_filename { get; set; }
            public int? invoice_type { get; set; }
            public string popuptext_invoice { get; set; }
            /// <summary>
            /// This excise pair follows the same pattern as the other RV totals, and no_excise_tax
            /// below is a separate flag that does not clear these amounts.
            /// </summary>
            public decimal? excise_tax_hvd { get; set; }
            public decimal? excise_tax_hvd_RV { get; set; }
            /// <summary>
            /// When is_not_detail_invoice is true, not_detail_line_text and not_detail_line_amount
            /// hold the single summary line; they are nullable and unchecked here.
            /// </summary>
            public bool? is_not_detail_invoice { get; set; }
            public string not_detail_line_text { get; set; }
            public decimal? not_detail_line_amount { get; set; }
            public int? order_processing { get; set; }
            public string Dim { get; set; }
            public int? department { get; set; }
            public int? tax_code { get; set; }
            public bool? no_excise_tax { get; set; }
            public string LevKundeEmail { get; set; }
            public string LevKundeTlf { get; set; }
            public string LevKundeMobil { get; set; }
            public int? delivery_id { get; set; }            
            /// <summary>
            /// Belongs with not_detail_line_text and not_detail_line_amount even though it sits
            /// apart from them; it is nullable and unchecked.
            /// </summary>
            public DateTime? not_detail_line_date { get; set; }
            public string FakKundeTlf { get; set; }
            public string FakKundeMobil { get; set; }
            public string AutoBookSettings { get; set; }
            /// <summary>
            /// BookingInProgress and BookedDate are independent; nothing here clears the flag when
            /// a date is set.
            /// </summary>
            public bool? BookingInProgress { get; set; }
            public DateTime? BookedDate { get; set; }
            /// <summary>
            /// Non-nullable Guid, so an unset value is Guid.Empty rather than null; a check for no
            /// identifier must compare against Guid.Empty.
            /// </summary>
            public Guid api_id { get; set; }
            public bool? paid_from_pos { get; set; }
            public bool? allow_paid_from_pos { get; set; }
            public string LevKundeLand { get; set; }
            public string doc_folder_path { get; set; }
            /// <summary>
            /// Nullable flags: null is a third state beside true and false, so callers must decide
            /// how to read it.
            /// </summary>
            public bool? standing_invoice { get; set; }
            public bool? archived { get; set; }
        }
    }
}
