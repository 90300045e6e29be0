/*
 * Plain record classes each carry one row of data as public get/set properties, with no methods,
 * validation or navigation properties, so every rule about which values belong together sits with
 * the code that fills and reads them. Nullable types mark the values that may be absent.
 * Non-nullable value types fall back to 0, false or DateTime.MinValue when left unset.
 * KomOgGaaEntities is an Entity Framework 6 DbContext that takes its model and connection from the
 * configuration entry it names. It exposes ten DbSet properties, and of the classes declared here
 * only groups and hourtypes are reached through them.
 */
namespace Landaro.Utilities.EF
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    /// <summary>
    /// Every property here is non-nullable except the four amounts. A new instance that is saved
    /// without assignments therefore carries 0 for month, year_start, year_end, status_type and
    /// is_closed, and 0001-01-01 for both dates. If the mapped date columns use SQL Server's
    /// datetime type, that default is below its range and the save fails.
    /// </summary>
    public class finance_period
    {
        public int id { get; set; }
        public int Company { get; set; }
        public int month { get; set; }
        public System.DateTime start_date { get; set; }
        public System.DateTime end_date { get; set; }
        public string year_text { get; set; }
        public int year_start { get; set; }
        public int year_end { get; set; }
        /// <summary>
        /// C# lifted arithmetic spreads null: amount_primo = 100 plus a null amount_ultimo gives
        /// null, not 100. LINQ Sum skips nulls instead, so summing 10, null and 5 gives 15. Pick
        /// the form on purpose when totalling these.
        /// </summary>
        public Nullable<decimal> amount_primo { get; set; }
        public Nullable<decimal> amount_ultimo { get; set; }
        public Nullable<decimal> amount_primo_VAL { get; set; }
        public Nullable<decimal> amount_ultimo_VAL { get; set; }
        public int status_type { get; set; }
        public int is_closed { get; set; }
    }

    /// <summary>
    /// finance_period_id has the same int type as finance_period.id. No navigation property joins
    /// the two, so any link between them is made by matching values in queries.
    /// </summary>
    public class finance_primo
    {
        public int id { get; set; }
        public int finance_period_id { get; set; }
        public int Company { get; set; }
        public string account_no { get; set; }
        public System.DateTime start_date { get; set; }
        public System.DateTime end_date { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<decimal> amount_primo { get; set; }
        public Nullable<decimal> amount_ultimo { get; set; }
        public string text { get; set; }
        public string account_text { get; set; }
        public Nullable<int> type { get; set; }
        public Nullable<int> account_type { get; set; }
        public Nullable<System.DateTime> created_date { get; set; }
        public Nullable<System.DateTime> modified_date { get; set; }
        /// <summary>
        /// is_closed is int? here but plain int on finance_period. Code that copies between the two
        /// must decide what a null becomes, for example with `?? 0`.
        /// </summary>
        public Nullable<int> is_closed { get; set; }
        public Nullable<int> primo_run_type { get; set; }
        public Nullable<decimal> amount_VAL { get; set; }
        public Nullable<decimal> amount_primo_VAL { get; set; }
        public Nullable<decimal> amount_ultimo_VAL { get; set; }
        public string valuta { get; set; }
        public Nullable<int> finans_post_id { get; set; }
        /// <summary>
        /// TransAkt uses the same long? type as Finansposter.TransAkt and KasseKladdeBogf.TransAkt,
        /// so values can be compared or copied across these classes without conversion.
        /// </summary>
        public Nullable<long> TransAkt { get; set; }
        public Nullable<decimal> kurs { get; set; }
    }

    /// <summary>
    /// Both a string KontoNr and an int? account_no are present. Nothing here converts one to the
    /// other or keeps them in step, so each must be set on its own.
    /// </summary>
    public class FinansKonti
    {
        public int Company { get; set; }
        public string KontoNr { get; set; }
        public string Beskrivelse { get; set; }
        public string Type { get; set; }
        public string KontoType { get; set; }
        public string Momskode { get; set; }
        public string Sammentaelling { get; set; }
        public Nullable<decimal> Perioden { get; set; }
        public Nullable<decimal> Saldo { get; set; }
        /// <summary>
        /// These bool? flags have three states. `if (x.Blocked == true)` treats null as false,
        /// while `x.Blocked.Value` throws InvalidOperationException on null.
        /// </summary>
        public Nullable<bool> TvungenDim { get; set; }
        public Nullable<bool> Blocked { get; set; }
        public Nullable<int> CFrom { get; set; }
        public Nullable<int> CTo { get; set; }
        public string LineText { get; set; }
        public string Valuta { get; set; }
        public Nullable<int> account_no { get; set; }
        public Nullable<int> tax_code { get; set; }
        public Nullable<bool> accrual { get; set; }
        public Nullable<int> FinanceGroup { get; set; }
        public Nullable<bool> BankReconciliation { get; set; }
        /// <summary>
        /// Id sits among the last properties, but the order properties are declared in has no
        /// effect on how values are read or written.
        /// </summary>
        public int Id { get; set; }
        public int Standard_DK_Account { get; set; }
        public string AccountingInstructions { get; set; }
    
    }

    /// <summary>
    /// Dato is DateTime? here but non-nullable DateTime on KasseKladde and KasseKladdeBogf. Copying
    /// a row from those classes is direct, while copying the other way needs a fallback for null.
    /// </summary>
    public class Finansposter
    {
        public int id { get; set; }
        public int Company { get; set; }
        public Nullable<System.DateTime> Dato { get; set; }
        public Nullable<int> BilagsNr { get; set; }
        public string Tekst { get; set; }
        public string KontoNr { get; set; }
        /// <summary>
        /// The RV and VAL amount pairs and Kurs are set independently. No property derives one from
        /// another, so a change to one leaves the others as they were.
        /// </summary>
        public Nullable<decimal> BelobRV { get; set; }
        public Nullable<decimal> MomsbelobRV { get; set; }
        public string Valuta { get; set; }
        public Nullable<decimal> BelobVAL { get; set; }
        public Nullable<decimal> MomsbelobVAL { get; set; }
        public Nullable<decimal> Kurs { get; set; }
        public string Dim { get; set; }
        public string PostType { get; set; }
        public Nullable<int> PosteringsListeNr { get; set; }
        public Nullable<bool> Closed { get; set; }
        public string Eksternt_BilagsNr { get; set; }
        public Nullable<long> TransAkt { get; set; }
        public Nullable<int> doc_type { get; set; }
        public Nullable<System.DateTime> cdate { get; set; }
        public Nullable<int> MomsKode { get; set; }
        public Nullable<decimal> MomsPct { get; set; }
        public Nullable<int> AppUsers_id { get; set; }
        /// <summary>
        /// The guid-named properties are strings, not Guid. In C#, == compares them ordinally and
        /// case-sensitively, so "ABC…" and "abc…" differ. Inside a LINQ-to-Entities query the
        /// database collation decides instead.
        /// </summary>
        public string unique_guid { get; set; }
        public string line_post_type { get; set; }
        public Nullable<int> proj_hvd_id { get; set; }
        public Nullable<int> art_id { get; set; }
        public Nullable<int> employee_id { get; set; }
        public Nullable<int> tax_code { get; set; }
        public string AccountChanges { get; set; }
        public Nullable<bool> Reconciled { get; set; }
        public string ReconciledId { get; set; }
        public string ReconciledFileLines { get; set; }
        public string unique_guid_line { get; set; }
        public string note { get; set; }
        public Nullable<bool> is_vat_offset { get; set; }
    
    }
    
    /// <summary>
    /// Unlike most classes here, this one has both an int Company and a separate int Id, and each
    /// is set on its own.
    /// </summary>
    public class FIRMINFO
    {
        public int Company { get; set; }
        public string Navn { get; set; }
        public string Adresse1 { get; set; }
        public string Adresse2 { get; set; }
        public string PostNr { get; set; }
        public string Bynavn { get; set; }
        public string Land { get; set; }
        public string Telefon { get; set; }
        public string Telefax { get; set; }
        public string Mobil { get; set; }
        public string Banknavn { get; set; }
        public string Bankkonto { get; set; }
        public string IBAN { get; set; }
        public string CvrNr { get; set; }
        public string Valuta { get; set; }
        public Nullable<int> StdMomsKode { get; set; }
        /// <summary>
        /// The three byte[] properties load in full whenever a row of this class is materialised.
        /// Queries that need only text fields can project into an anonymous type to avoid reading
        /// the blobs.
        /// </summary>
        public byte[] FirmaLogo { get; set; }
        public string OcrCreditorNo { get; set; }
        public Nullable<int> color { get; set; }
        public string SWITFT { get; set; }
        public string settings { get; set; }
        public string Email { get; set; }
        public string Homepage { get; set; }
        public byte[] watermark { get; set; }
        public Nullable<int> tax_code { get; set; }
        public string dev_settings { get; set; }
        public int Id { get; set; }
        public string streetnumber { get; set; }
        public string building { get; set; }
        public string region { get; set; }
        public Nullable<int> contact_person { get; set; }
        public byte[] dashboard_img { get; set; }
        public Nullable<int> dashboard_imglayout { get; set; }
        public Nullable<int> watermark_transparency { get; set; }
    }

    /// <summary>
    /// company_id is a Guid here, while most classes here use an int Company. The two cannot be
    /// compared with == in C#, and no property maps one to the other.
    /// </summary>
    public class groups
    {
        public int id { get; set; }
        public System.Guid company_id { get; set; }
        public int group_no { get; set; }
        public string group_name { get; set; }
    }

    /// <summary>
    /// hourtypes carries both an int id and a Guid hourtype_id, and nothing ties them together.
    /// Lookups must use whichever the caller stores.
    /// </summary>
    public class hourtypes
    {
        public int id { get; set; }
        public System.Guid hourtype_id { get; set; }
        public System.Guid company_id { get; set; }
        public string hourtype_name { get; set; }
        public int priority { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword internal serve as a property name. The property itself
        /// is named internal, which is the name the mapping sees.
        /// </summary>
        public bool @internal { get; set; }
        public bool active { get; set; }
    }

    /// <summary>
    /// Company is int? here, so a row may carry no value for it. Filters such as `Company == 5`
    /// skip those rows.
    /// </summary>
    public class ImportDef
    {
        public int Id { get; set; }
        public Nullable<int> Company { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Nullable<int> ImportType { get; set; }
        public Nullable<int> ImportFileType { get; set; }
        /// <summary>
        /// The two byte[] properties are loaded whole with each row, the same as the images on
        /// FIRMINFO.
        /// </summary>
        public byte[] ImportDefFile { get; set; }
        public byte[] ImportSettingFile { get; set; }
        public string DefaultVareNr { get; set; }
        public Nullable<int> ImportFixedBankFileType { get; set; }
        public string CustomSettings { get; set; }
    }

    /// <summary>
    /// The c_by/c_date and m_by/m_date pairs are plain nullable fields. Nothing here fills them on
    /// insert or update, so the caller must set them.
    /// </summary>
    public class InvenLocation
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string LocationName { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public string mobil_id { get; set; }
    }

    /// <summary>
    /// InvenLocation_id is int?, matching the type of InvenLocation.id. A null leaves the row
    /// without a location value.
    /// </summary>
    public class InvenPosition
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string name { get; set; }
        public Nullable<int> InvenLocation_id { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
    }

    /// <summary>
    /// id is long here, unlike the int keys of most classes, so code holding these ids in int
    /// variables needs a cast that can overflow.
    /// </summary>
    public class InvenSum
    {
        public long id { get; set; }
        public int Company { get; set; }
        public string item_number { get; set; }
        /// <summary>
        /// location_id is non-nullable int here but int? on InvenTransactions. Carrying a
        /// transaction's null location into this class needs an explicit fallback.
        /// </summary>
        public int location_id { get; set; }
        public Nullable<decimal> inventory { get; set; }
        public Nullable<decimal> reserved { get; set; }
        public Nullable<decimal> ordered { get; set; }
        public Nullable<decimal> delivered { get; set; }
        public Nullable<decimal> received { get; set; }
        public Nullable<decimal> sales_line { get; set; }
        public Nullable<decimal> purch_line { get; set; }
        public Nullable<decimal> sales_work_line { get; set; }
        public Nullable<decimal> sales_project_line { get; set; }
        public Nullable<decimal> inventory_value { get; set; }
        public Nullable<decimal> delivered_value { get; set; }
        public Nullable<decimal> received_value { get; set; }
        public Nullable<int> coverage_type { get; set; }
        public Nullable<int> period { get; set; }
        public Nullable<decimal> minimum { get; set; }
        public Nullable<decimal> maximum { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<decimal> mps_line { get; set; }
        public Nullable<decimal> mps_consumption { get; set; }
    }

    /// <summary>
    /// Amounts come in plain and _rv-suffixed pairs. No property computes one from the other or
    /// from exchange_rate.
    /// </summary>
    public class InvenTransactions
    {
        public long id { get; set; }
        public int Company { get; set; }
        public System.DateTime trans_date { get; set; }
        public string item_number { get; set; }
        public string posting_text { get; set; }
        public Nullable<int> location_id { get; set; }
        public Nullable<int> line_type { get; set; }
        public Nullable<int> line_status { get; set; }
        public Nullable<int> annex_no { get; set; }
        public string currency { get; set; }
        public Nullable<decimal> exchange_rate { get; set; }
        public Nullable<decimal> quantity { get; set; }
        public string dimension { get; set; }
        public string serial_number { get; set; }
        public string batch_number { get; set; }
        public Nullable<bool> closed { get; set; }
        public Nullable<decimal> cost_price { get; set; }
        public Nullable<decimal> sales_price { get; set; }
        public Nullable<decimal> sales_price_rv { get; set; }
        public Nullable<decimal> amount_total { get; set; }
        public Nullable<decimal> amount_total_rv { get; set; }
        public string vat_code { get; set; }
        public Nullable<decimal> vat_amount { get; set; }
        public Nullable<decimal> vat_amount_rv { get; set; }
        public Nullable<decimal> line_discount { get; set; }
        public Nullable<decimal> bottom_discount { get; set; }
        public string account { get; set; }
        public string account_name { get; set; }
        public Nullable<int> line_action { get; set; }
        public Nullable<long> trans_akt { get; set; }
        public Nullable<long> identification_id { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<int> tax_code { get; set; }
        public Nullable<int> order_status { get; set; }
    }

    /// <summary>
    /// Opdateret is a non-nullable bool, so an unset instance saves false. The other counting
    /// fields default to null.
    /// </summary>
    public class inven_counting
    {
        public long id { get; set; }
        public int Company { get; set; }
        public string VareNr { get; set; }
        public string Lokation { get; set; }
        public string serial_number { get; set; }
        public string batch_number { get; set; }
        /// <summary>
        /// Barstk and BarKolli are strings, not numbers, so leading zeros and non-digit characters
        /// stay as they are.
        /// </summary>
        public string Barstk { get; set; }
        public string BarKolli { get; set; }
        public Nullable<decimal> StkInKolli { get; set; }
        public string Betegnelse { get; set; }
        public Nullable<decimal> Beholdning { get; set; }
        public Nullable<System.DateTime> Klargjort { get; set; }
        public Nullable<decimal> OptaltAntal { get; set; }
        public Nullable<System.DateTime> OptaltTid { get; set; }
        public bool Opdateret { get; set; }
        public string ScannerId { get; set; }
        public Nullable<System.DateTime> ScanTime { get; set; }
        public Nullable<decimal> KostPris { get; set; }
    }

    public class inven_serie_no
    {
        public int id { get; set; }
        public Nullable<int> Company { get; set; }
        /// <summary>
        /// line_module and line_type are short? here. Assigning an int needs a cast, and an
        /// unchecked cast of 40000 wraps to -25536.
        /// </summary>
        public Nullable<short> line_module { get; set; }
        public Nullable<short> line_type { get; set; }
        public string item_no { get; set; }
        public string batch_no { get; set; }
        public string serie_number { get; set; }
        public Nullable<int> purch_no { get; set; }
        public Nullable<int> purch_id { get; set; }
        public Nullable<System.DateTime> purch_date { get; set; }
        public string creditor_no { get; set; }
        public Nullable<decimal> purch_quantity { get; set; }
        public Nullable<decimal> rest_quantity { get; set; }
        public Nullable<int> invoice_no { get; set; }
        public Nullable<int> invoice_id { get; set; }
        public Nullable<System.DateTime> invoice_date { get; set; }
        public string debitor_no { get; set; }
        public Nullable<int> sales_id { get; set; }
        public Nullable<decimal> sales_quantity { get; set; }
        public Nullable<long> trans_akt { get; set; }
        public Nullable<int> mps_no { get; set; }
        public Nullable<int> mps_id { get; set; }
        public Nullable<System.DateTime> mps_date { get; set; }
        public Nullable<decimal> mps_quantity { get; set; }
        public Nullable<System.DateTime> c_date { get; set; }
        public Nullable<int> c_by { get; set; }
        public Nullable<System.DateTime> m_date { get; set; }
        public Nullable<int> m_by { get; set; }
        public Nullable<System.DateTime> in_stock_date { get; set; }
    }

    /// <summary>
    /// Like InvenSum, this class keys on long id. Company and closed are nullable, so a filter on
    /// closed == true leaves out rows holding null.
    /// </summary>
    public class inven_serie_no_closed
    {
        public long id { get; set; }
        public Nullable<int> Company { get; set; }
        public string item_no { get; set; }
        public Nullable<bool> closed { get; set; }
        public Nullable<System.DateTime> closed_date { get; set; }
        public string closed_by_user { get; set; }
    }

    /// <summary>
    /// MomsKode is a string while tax_code is int?. Both are kept with no conversion between them.
    /// </summary>
    public class KasseKladde
    {
        public int id { get; set; }
        public int Company { get; set; }
        public int KladdeId { get; set; }
        /// <summary>
        /// Dato and BilagsNr are non-nullable, so an unset instance saves 0001-01-01 and 0.
        /// </summary>
        public System.DateTime Dato { get; set; }
        public int BilagsNr { get; set; }
        public string DType { get; set; }
        public string DKontoNr { get; set; }
        public string Tekst { get; set; }
        public string MomsKode { get; set; }
        public Nullable<decimal> Belob { get; set; }
        public string MType { get; set; }
        public string Mkonto { get; set; }
        public string Dim { get; set; }
        public string Valuta { get; set; }
        public Nullable<decimal> Kurs { get; set; }
        public Nullable<decimal> Moms { get; set; }
        public Nullable<decimal> Netto { get; set; }
        public string Eksternt_BilagsNr { get; set; }
        public Nullable<int> line_no { get; set; }
        public string post_type { get; set; }
        public Nullable<System.DateTime> due_date { get; set; }
        public Nullable<int> proj_hvd_id { get; set; }
        public Nullable<int> art_id { get; set; }
        public Nullable<int> employee_id { get; set; }
        public Nullable<decimal> BelobRV { get; set; }
        public Nullable<decimal> NettoRV { get; set; }
        public string line_note { get; set; }
        public string unique_guid_line { get; set; }
        public Nullable<int> tax_code { get; set; }
    }

    /// <summary>
    /// It repeats every KasseKladde property with the same types, and adds TransAkt, AppUsers_id,
    /// cdate, unique_guid and KasseKladderBogf_id. Values can therefore be copied property by
    /// property without conversion.
    /// </summary>
    public class KasseKladdeBogf
    {
        public int id { get; set; }
        public int Company { get; set; }
        public int KladdeId { get; set; }
        public System.DateTime Dato { get; set; }
        public int BilagsNr { get; set; }
        public string DType { get; set; }
        public string DKontoNr { get; set; }
        public string Tekst { get; set; }
        public string MomsKode { get; set; }
        public Nullable<decimal> Belob { get; set; }
        public string MType { get; set; }
        public string Mkonto { get; set; }
        public string Dim { get; set; }
        public string Valuta { get; set; }
        public Nullable<decimal> Kurs { get; set; }
        public Nullable<decimal> Moms { get; set; }
        public Nullable<decimal> Netto { get; set; }
        public string Eksternt_BilagsNr { get; set; }
        public Nullable<long> TransAkt { get; set; }
        public Nullable<int> AppUsers_id { get; set; }
        public Nullable<System.DateTime> cdate { get; set; }
        public string unique_guid { get; set; }
        public Nullable<int> line_no { get; set; }
        public string post_type { get; set; }
        public Nullable<System.DateTime> due_date { get; set; }
        /// <summary>
        /// KasseKladderBogf_id is int?, the same type as KasseKladderBogf.id. Any link between the
        /// two is made by matching values.
        /// </summary>
        public Nullable<int> KasseKladderBogf_id { get; set; }
        public Nullable<int> proj_hvd_id { get; set; }
        public Nullable<int> art_id { get; set; }
        public Nullable<int> employee_id { get; set; }
        public Nullable<decimal> BelobRV { get; set; }
        public Nullable<decimal> NettoRV { get; set; }
        public string line_note { get; set; }
        public string unique_guid_line { get; set; }
        public Nullable<int> tax_code { get; set; }
    }

    /// <summary>
    /// Most of the flags are bool?, so null, false and true are three separate stored states.
    /// </summary>
    public class KasseKladder
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string Kladdenavn { get; set; }
        public string UserName { get; set; }
        public Nullable<bool> InUse { get; set; }
        public Nullable<bool> Standing { get; set; }
        public Nullable<bool> Keep { get; set; }
        public Nullable<System.DateTime> LastBookedDate { get; set; }
        public string NummerSerieName { get; set; }
        public Nullable<bool> UdligningerPopup { get; set; }
        public string MType { get; set; }
        public string MKonto { get; set; }
        public Nullable<bool> Auto_F5 { get; set; }
        public Nullable<bool> external_annex_col { get; set; }
        public Nullable<bool> manual_number_series { get; set; }
        public Nullable<bool> project { get; set; }
        public Nullable<bool> post_type_col { get; set; }
        /// <summary>
        /// The three annex_no values are independent nullable ints. Nothing in this class keeps
        /// current between min and max, so the caller must check that range if it relies on it.
        /// </summary>
        public Nullable<int> annex_no_current { get; set; }
        public Nullable<int> annex_no_min { get; set; }
        public Nullable<int> annex_no_max { get; set; }
        public string unique_guid_tmp { get; set; }
        public Nullable<bool> Auto_F5_MKonto { get; set; }
        public Nullable<bool> valuta_col { get; set; }
        public Nullable<bool> dim_col { get; set; }
        public Nullable<bool> AccountAutoComplete { get; set; }
        public Nullable<bool> OffsetAccountAutoComplete { get; set; }
    }

    /// <summary>
    /// company is lower-case and nullable here, unlike the int Company on KasseKladde. Equality
    /// filters leave out rows where it is null.
    /// </summary>
    public class KasseKladderBogf
    {
        public int id { get; set; }
        public Nullable<int> company { get; set; }
        public Nullable<int> kladdeId { get; set; }
        public string name { get; set; }
        public Nullable<System.DateTime> cdate { get; set; }
        public string unique_guid { get; set; }
        public string unique_guid_tmp { get; set; }
    }

    /// <summary>
    /// The context exposes DbSet properties for groups, hourtypes and eight more types. EF6 assigns
    /// every public DbSet property when the context is built, so none of them is null after
    /// construction.
    /// </summary>
    public class KomOgGaaEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF look up a connection string with that key in the application
        /// configuration. If the key is missing, the constructor fails rather than falling back to
        /// a default database.
        /// </summary>
        public KomOgGaaEntities()
            : base("name=KomOgGaaEntities")
        {
        }
    
        /// <summary>
        /// EF6 calls this only when it builds the model by Code First. Throwing
        /// UnintentionalCodeFirstException makes that path fail at once, so the context works only
        /// when the configured connection supplies the model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The sets are virtual so tests or subclasses can override them with substitutes.
        /// </summary>
        public virtual DbSet<breaks> breaks { get; set; }
        public virtual DbSet<causes> causes { get; set; }
        public virtual DbSet<company> company { get; set; }
        public virtual DbSet<users> users { get; set; }
        public virtual DbSet<workhours> workhours { get; set; }
        public virtual DbSet<workorders> workorders { get; set; }
        public virtual DbSet<customers> customers { get; set; }
        /// <summary>
        /// Queries on this set compare company_id as a Guid, so callers holding only an int company
        /// number cannot filter this set by it directly.
        /// </summary>
        public virtual DbSet<groups> groups { get; set; }
        public virtual DbSet<worksessions> worksessions { get; set; }
        public virtual DbSet<hourtypes> hourtypes { get; set; }
    }

    /// <summary>
    /// The two customer-group bounds are short but the item-group bounds are int?. Assigning an int
    /// to the short bounds needs a cast, which wraps values above 32767.
    /// </summary>
    public class KONTBUY
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public Nullable<int> FraVareGruppe { get; set; }
        public Nullable<int> TilVareGruppe { get; set; }
        public short FraKreditorGruppe { get; set; }
        public short TilKreditorGruppe { get; set; }
        /// <summary>
        /// This property name contains a non-ASCII character. C# accepts it, and the mapped name
        /// must match it exactly.
        /// </summary>
        public string VareKøbFinansNr { get; set; }
        public string LagerRegFinansNr { get; set; }
        public string LagerFinansNr { get; set; }
        public string Reserveret1 { get; set; }
        public string Reserveret2 { get; set; }
    }

    /// <summary>
    /// The structure mirrors KONTBUY: int? item-group bounds, short customer-group bounds and
    /// string account fields. Code that handles both classes can share logic but must use their
    /// differing property names.
    /// </summary>
    public class KONTSALE
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public Nullable<int> FraVareGruppe { get; set; }
        public Nullable<int> TilVareGruppe { get; set; }
        public short FraDebitorGruppe { get; set; }
        public short TilDebitorGruppe { get; set; }
        public string VareSalgFinansNr { get; set; }
        public string VareForbrugFinansNr { get; set; }
        public string LagerFinansNr { get; set; }
        public string Reserveret1 { get; set; }
        public string Reserveret2 { get; set; }
    }
}
