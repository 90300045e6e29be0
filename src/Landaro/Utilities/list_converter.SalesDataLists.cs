/*
 * Converts the rows of an ADO.NET DataTable into typed lists of sales header and sales line
 * objects, one object per row, in the table's row order. Each property is filled from the column
 * with the same name, so both methods depend on the table's column names and column types matching
 * what they read. Missing values (DBNull) are swapped for fixed defaults: zero for numbers, false
 * for flags and today's date for dates, while text columns pass null through unchanged. The two
 * methods share no state, read nothing but the table passed in, and can be called in any order or
 * on the same table.
 */
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Builds one sales_head_data per row of dt by reading every header column by name. A null
        /// dt makes AsEnumerable throw ArgumentNullException. An empty table yields an empty list,
        /// not null. Because every nullable column falls back to a default, a caller cannot tell a
        /// stored zero, false or today's date from a missing value. For example, a row whose Kurs
        /// is DBNull and a row whose Kurs is 0 both produce Kurs = 0.00M.
        /// </summary>
        public static List<sales_head_data> GetSalesHeadDataList(DataTable dt)
        {
                // AsEnumerable exposes the rows as an IEnumerable of DataRow, and the query
                // projects each row through an object initializer. ToList runs the projection once
                // over all rows, so any bad cell throws here, before the method returns. A partial
                // list is never returned.
                List<sales_head_data> list = (from row in dt.AsEnumerable()
                                              select new sales_head_data
                {
                    // Field<T> reads the cell by column name and unboxes it to T, turning DBNull
                    // into null for nullable types. The column must exist, or an ArgumentException
                    // is thrown. Its stored type must also be exactly T: a smallint column has to
                    // be read as Int16?, as StdMomsKtoNr and the other Gruppe and BetalBetNr
                    // columns are, and reading it as int? would throw InvalidCastException. The ??
                    // operator then turns null into the default. For example, a DBNull Company
                    // gives 0. A DBNull BilagsDato gives DateTime.Today, which is today's local
                    // date at midnight and is evaluated again for each field of each row.
                    id = row.Field<int?>("id") ?? default(int),
                    Company = row.Field<int?>("Company") ?? default(int),
                    BilagsType = row.Field<int?>("BilagsType") ?? default(int),
                    BilagsNr = row.Field<int?>("BilagsNr") ?? default(int),
                    BilagsDato = row.Field<DateTime?>("BilagsDato") ?? DateTime.Today,
                    ForfaldsDato = row.Field<DateTime?>("ForfaldsDato") ?? DateTime.Today,
                    LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? DateTime.Today,
                    MomsKode = row.Field<int?>("MomsKode") ?? default(int),
                    StdMomsKtoNr = row.Field<Int16?>("StdMomsKtoNr") ?? default(Int16),
                    FakKundeNr = row.Field<string>("FakKundeNr"),
                    FakKundeNavn = row.Field<string>("FakKundeNavn"),
                    FakKundeAtt = row.Field<string>("FakKundeAtt"),
                    FakKundeAdr1 = row.Field<string>("FakKundeAdr1"),
                    FakKundeAdr2 = row.Field<string>("FakKundeAdr2"),
                    FakKundePostNr = row.Field<string>("FakKundePostNr"),
                    FakKundeBy = row.Field<string>("FakKundeBy"),
                    FakKundeGruppe = row.Field<Int16?>("FakKundeGruppe") ?? (Int16)0,
                    FakKundeFinansKonto = row.Field<string>("FakKundeFinansKonto"),
                    FakKundeDim = row.Field<string>("FakKundeDim"),
                    LevKundeNr = row.Field<string>("LevKundeNr"),
                    LevKundeNavn = row.Field<string>("LevKundeNavn"),
                    LevKundeAtt = row.Field<string>("LevKundeAtt"),
                    LevKundeAdr1 = row.Field<string>("LevKundeAdr1"),
                    LevKundeAdr2 = row.Field<string>("LevKundeAdr2"),
                    LevKundePostNr = row.Field<string>("LevKundePostNr"),
                    LevKundeBy = row.Field<string>("LevKundeBy"),
                    LevKundeGruppe = row.Field<Int16?>("LevKundeGruppe") ?? (Int16)0,
                    DebPrisKode = row.Field<string>("DebPrisKode"),
                    BetalBetNr = row.Field<Int16?>("BetalBetNr") ?? (Int16)0,
                    BetalBetTxt = row.Field<string>("BetalBetTxt"),
                    Levering = row.Field<string>("Levering"),
                    OrdreNr = row.Field<int?>("OrdreNr") ?? default(int),
                    Valuta = row.Field<string>("Valuta"),
                    Kurs = row.Field<decimal?>("Kurs") ?? 0.00M,
                    Subtotal = row.Field<decimal?>("Subtotal") ?? 0.00M,
                    BundRabatPct = row.Field<decimal?>("BundRabatPct") ?? 0.00M,
                    Fragt = row.Field<decimal?>("Fragt") ?? 0.00M,
                    Momspligtigt = row.Field<decimal?>("Momspligtigt") ?? 0.00M,
                    MomsPct = row.Field<decimal?>("MomsPct") ?? 0.00M,
                    Moms = row.Field<decimal?>("Moms") ?? 0.00M,
                    Ialt = row.Field<decimal?>("Ialt") ?? 0.00M,
                    Alfa1 = row.Field<string>("Alfa1"),
                    Alfa2 = row.Field<string>("Alfa2"),
                    Alfa3 = row.Field<string>("Alfa3"),
                    VægtIalt = row.Field<decimal?>("VægtIalt") ?? 0.00M,
                    TransaktionsArt = row.Field<string>("TransaktionsArt"),
                    TransportMåde = row.Field<string>("TransportMåde"),
                    ProjNr = row.Field<int?>("ProjNr") ?? default(int),
                    KontantRabat = row.Field<decimal?>("KontantRabat") ?? 0.00M,
                    EkspNr = row.Field<string>("EkspNr"),
                    Kasse = row.Field<string>("Kasse"),
                    PBSNr = row.Field<string>("PBSNr"),
                    EDato = row.Field<DateTime?>("EDato") ?? DateTime.Today,
                    PDFviaEmail = row.Field<bool?>("PDFviaEmail") ?? false,
                    PDFEmail = row.Field<string>("PDFEmail"),
                    email_s_offer = row.Field<string>("email_s_offer"),
                    email_s_order = row.Field<string>("email_s_order"),
                    email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                    email_s_book = row.Field<string>("email_s_book"),
                    ReportFile_Id = row.Field<int?>("ReportFile_Id") ?? default(int),
                    Betalingskontrol = row.Field<string>("Betalingskontrol"),
                    FIK_ID = row.Field<string>("FIK_ID"),
                    EANNr = row.Field<string>("EANNr"),
                    EANKontakt = row.Field<string>("EANKontakt"),
                    KundeReference = row.Field<string>("KundeReference"),
                    OrdreReference = row.Field<string>("OrdreReference"),
                    FinansKontoNo = row.Field<string>("FinansKontoNo"),
                    OrdreStatus = row.Field<string>("OrdreStatus"),
                    OrdreStatus_id = row.Field<int?>("OrdreStatus_id") ?? default(int),
                    FakUdlaest = row.Field<bool?>("FakUdlaest") ?? false,
                    OIO_invoice = row.Field<bool?>("OIO_invoice") ?? false,
                    print_invoice = row.Field<bool?>("print_invoice") ?? false,
                    FakKundeLand = row.Field<string>("FakKundeLand"),
                    CreatedFrom = row.Field<int?>("CreatedFrom") ?? default(int),
                    hvd_id = row.Field<int?>("hvd_id") ?? default(int),
                    hvd_id_tmp = row.Field<int?>("hvd_id_tmp") ?? default(int),
                    SubtotalRV = row.Field<decimal?>("SubtotalRV") ?? 0.00M,
                    MomspligtigtRV = row.Field<decimal?>("MomspligtigtRV") ?? 0.00M,
                    MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00M,
                    IaltRV = row.Field<decimal?>("IaltRV") ?? 0.00M,
                    m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                    c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                    m_by = row.Field<int?>("m_by") ?? default(int),
                    c_by = row.Field<int?>("c_by") ?? default(int),
                    oio_filename = row.Field<string>("oio_filename"),
                    invoice_type = row.Field<int?>("invoice_type") ?? default(int),
                    popuptext_invoice = row.Field<string>("popuptext_invoice"),
                    excise_tax_hvd = row.Field<decimal?>("excise_tax_hvd") ?? 0.00M,
                    excise_tax_hvd_RV = row.Field<decimal?>("excise_tax_hvd_RV") ?? 0.00M,
                    is_not_detail_invoice = row.Field<bool?>("is_not_detail_invoice") ?? false,
                    not_detail_line_text = row.Field<string>("not_detail_line_text"),
                    not_detail_line_amount = row.Field<decimal?>("not_detail_line_amount") ?? 0.00M,
                    order_processing = row.Field<int?>("order_processing") ?? default(int),
                    Dim = row.Field<string>("Dim"),
                    department = row.Field<int?>("department") ?? default(int),
                    tax_code = row.Field<int?>("tax_code") ?? default(int),
                    no_excise_tax = row.Field<bool?>("no_excise_tax") ?? false,
                    LevKundeEmail = row.Field<string>("LevKundeEmail"),
                    LevKundeTlf = row.Field<string>("LevKundeTlf"),
                    LevKundeMobil = row.Field<string>("LevKundeMobil"),
                    delivery_id = row.Field<int?>("delivery_id") ?? default(int),
                }).ToList();

            // The list is filled by ToList and contains one entry per row of dt, in the same
            // order. A table with no rows gives Count == 0.
            return list;
        }
        /// <summary>
        /// Builds one sales_line_data per row of dt, using the same row-to-object projection as the
        /// header method but with the line columns. It does not group, filter or check lines
        /// against any header. Rows from several documents come back mixed, in table order, and are
        /// linked only through the Company, BilagsType and BilagsNr values copied into each object.
        /// A null dt throws ArgumentNullException from AsEnumerable, and an empty table gives an
        /// empty list.
        /// </summary>
        public static List<sales_line_data> GetSalesLineDataList(DataTable dt)
        {
            // The projection runs once per DataRow, and ToList forces the whole table to be read
            // before returning. A cell whose column is missing or has a different stored type
            // raises its exception during this call and stops the whole conversion.
            List<sales_line_data> list = (from row in dt.AsEnumerable()
                                          select new sales_line_data
                                          {
                                              // The same rule applies as for the header columns.
                                              // Each Field<T> type must match the column's stored
                                              // type exactly: short and Int16 are the same type,
                                              // so LinieNr, LinieType, SnBnKode, StrTab, StrKod,
                                              // Varetype and line_type_more all need smallint
                                              // columns. identification_id needs a bigint column,
                                              // and its literal 0 default widens to long. String
                                              // columns such as VareNr, Betegnelse and
                                              // serial_number keep null when the cell is DBNull.
                                              // Decimal columns fall back to 0.00M, and the
                                              // nullable bool InColli falls back to false. For
                                              // example, a row whose Antal is DBNull and whose
                                              // Pris is 25.00 produces Antal = 0.00M and Pris =
                                              // 25.00M. Ialt stays whatever the table holds and is
                                              // not recalculated from Antal and Pris.
                                              id = row.Field<int?>("id") ?? default(int),
                                              Company = row.Field<int?>("Company") ?? default(int),
                                              BilagsType = row.Field<int?>("BilagsType") ?? default(int),
                                              BilagsNr = row.Field<int?>("BilagsNr") ?? default(int),
                                              LinieNr = row.Field<short?>("LinieNr") ?? (short)0,
                                              LinieType = row.Field<short?>("LinieType") ?? (short)0,
                                              VareNr = row.Field<string>("VareNr"),
                                              Betegnelse = row.Field<string>("Betegnelse"),
                                              Antal = row.Field<decimal?>("Antal") ?? 0.00M,
                                              Enhed = row.Field<string>("Enhed"),
                                              RabatPct = row.Field<decimal?>("RabatPct") ?? 0.00M,
                                              Pris = row.Field<decimal?>("Pris") ?? 0.00M,
                                              Ialt = row.Field<decimal?>("Ialt") ?? 0.00M,
                                              VareMomsKode = row.Field<int?>("VareMomsKode") ?? default(int),
                                              VareGruppe = row.Field<int?>("VareGruppe") ?? default(int),
                                              VareKøbsPris = row.Field<decimal?>("VareKøbsPris") ?? 0.00M,
                                              VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                                              VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                                              LagerFinansNr = row.Field<string>("LagerFinansNr"),
                                              LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? DateTime.Today,
                                              VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed") ?? 0.00M,
                                              LagerKode = row.Field<int?>("LagerKode") ?? default(int),
                                              Lokation = row.Field<string>("Lokation"),
                                              IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr") ?? 0.00M,
                                              TransaktionsArt = row.Field<string>("TransaktionsArt"),
                                              TransportMåde = row.Field<string>("TransportMåde"),
                                              Lager = row.Field<string>("Lager"),
                                              BatchNr = row.Field<string>("BatchNr"),
                                              SnBnKode = row.Field<short?>("SnBnKode") ?? (short)0,
                                              MomsPct = row.Field<decimal?>("MomsPct") ?? 0.00M,
                                              Moms = row.Field<decimal?>("Moms") ?? 0.00M,
                                              AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed") ?? 0.00M,
                                              EkspNr = row.Field<string>("EkspNr"),
                                              StrTab = row.Field<Int16?>("StrTab") ?? (Int16)0,
                                              StrKod = row.Field<Int16?>("StrKod") ?? (Int16)0,
                                              Varetype = row.Field<Int16?>("Varetype") ?? (Int16)0,
                                              HovedVareNr = row.Field<string>("HovedVareNr"),
                                              OrdreAntal = row.Field<decimal?>("OrdreAntal") ?? 0.00M,
                                              LevAntal = row.Field<decimal?>("LevAntal") ?? 0.00M,
                                              RestAntal = row.Field<decimal?>("RestAntal") ?? 0.00M,
                                              InColli = row.Field<bool?>("InColli") ?? false,
                                              FakAntal = row.Field<decimal?>("FakAntal") ?? 0.00M,
                                              FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal") ?? 0.00M,
                                              LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp") ?? 0.00M,
                                              FakHvd_id = row.Field<int?>("FakHvd_id") ?? default(int),
                                              avance = row.Field<decimal?>("avance") ?? 0.00M,
                                              list_price = row.Field<decimal?>("list_price") ?? 0.00M,
                                              PrisRV = row.Field<decimal?>("PrisRV") ?? 0.00M,
                                              IaltRV = row.Field<decimal?>("IaltRV") ?? 0.00M,
                                              MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00M,
                                              note = row.Field<string>("note"),
                                              came_from = row.Field<string>("came_from"),
                                              c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                              c_by = row.Field<int?>("c_by") ?? default(int),
                                              m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                              m_by = row.Field<int?>("m_by") ?? default(int),
                                              AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV") ?? 0.00M,
                                              AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine") ?? 0.00M,
                                              AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV") ?? 0.00M,
                                              line_type_more = row.Field<short?>("line_type_more") ?? (short)0,
                                              identification_id = row.Field<Int64?>("identification_id") ?? 0,
                                              line_action = row.Field<int?>("line_action") ?? default(int),
                                              time_entry_id = row.Field<int?>("time_entry_id") ?? default(int),
                                              Dim = row.Field<string>("Dim"),
                                              serial_number = row.Field<string>("serial_number"),
                                              batch_number = row.Field<string>("batch_number")
                                          }).ToList();

            // The list is filled by ToList, with one sales_line_data for each row of dt in table
            // order.
            return list;
        }
    }
}
