/*
 * Moves sales head and sales line records between ADO.NET DataTable rows and the typed
 * sales_head_data and sales_line_data objects, in both directions. Reading builds one new object
 * per DataRow with Field<T> calls keyed by column name, and some overloads then filter the list in
 * memory. Writing walks the target table's columns and uses reflection to copy the public property
 * with the same name as each column into an existing row, or into rows it creates. All methods are
 * static and share no state. A failing column is logged through Log_files.Error_log_email and
 * skipped; failures outside that loop are handled differently by each method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Landaro.Utilities.Enities;

namespace Landaro.Utilities
{
    public partial class list_converter
    {


        /// <summary>
        /// Maps every row of dt_lines to a new sales_head_data, one object per row in table order;
        /// an empty table gives an empty list. There is no try/catch, so errors reach the caller: a
        /// missing column makes Field throw ArgumentException, and a DBNull in a column read as
        /// non-nullable (id, Locked, BilagsDato, Kurs, hvd_id and others) makes it throw
        /// InvalidCastException. The two other head readers below read MomsKode, ReportFile_Id,
        /// excise_tax_hvd, excise_tax_hvd_RV and no_excise_tax as non-nullable, so a table that
        /// converts here can still fail there.
        /// </summary>
        public static List<sales_head_class.sales_head_data> make_sales_head_data_list_from_table(DataTable dt_lines)
        {
            // ToList materializes the query at once, so every row is converted, and any conversion
            // error is thrown, before the method returns rather than when the caller first
            // enumerates the result.
            List<sales_head_class.sales_head_data> listHeaderHead =
            (from row in dt_lines.AsEnumerable()
             select new sales_head_class.sales_head_data
             {
                 // The date fields and the columns that a new draft leaves empty (MomsKode, ReportFile_Id,
                 // the excise tax and no_excise_tax) are read as nullable, as the head data holds them.
                 id = row.Field<int>("id"),
                 Company = row.Field<Int32>("Company"),
                 BilagsType = row.Field<int>("BilagsType"),
                 BilagsNr = row.Field<Int32>("BilagsNr"),
                 Locked = row.Field<bool>("Locked"),
                 LockedBy = row.Field<string>("LockedBy"),
                 BilagsDato = row.Field<DateTime>("BilagsDato"),
                 ForfaldsDato = row.Field<DateTime?>("ForfaldsDato"),
                 LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                 MomsKode = row.Field<int?>("MomsKode"),
                 StdMomsKtoNr = row.Field<int?>("StdMomsKtoNr"),
                 FakKundeNr = row.Field<string>("FakKundeNr"),
                 FakKundeNavn = row.Field<string>("FakKundeNavn"),
                 FakKundeAtt = row.Field<string>("FakKundeAtt"),
                 FakKundeAdr1 = row.Field<string>("FakKundeAdr1"),
                 FakKundeAdr2 = row.Field<string>("FakKundeAdr2"),
                 FakKundePostNr = row.Field<string>("FakKundePostNr"),
                 FakKundeBy = row.Field<string>("FakKundeBy"),
                 FakKundeGruppe = row.Field<short?>("FakKundeGruppe"),
                 FakKundeFinansKonto = row.Field<string>("FakKundeFinansKonto"),
                 FakKundeDim = row.Field<string>("FakKundeDim"),
                 LevKundeNr = row.Field<string>("LevKundeNr"),
                 LevKundeNavn = row.Field<string>("LevKundeNavn"),
                 LevKundeAtt = row.Field<string>("LevKundeAtt"),
                 LevKundeAdr1 = row.Field<string>("LevKundeAdr1"),
                 LevKundeAdr2 = row.Field<string>("LevKundeAdr2"),
                 LevKundePostNr = row.Field<string>("LevKundePostNr"),
                 LevKundeBy = row.Field<string>("LevKundeBy"),
                 LevKundeGruppe = row.Field<short?>("LevKundeGruppe"),
                 DebPrisKode = row.Field<string>("DebPrisKode"),
                 BetalBetNr = row.Field<short?>("BetalBetNr"),
                 BetalBetTxt = row.Field<string>("BetalBetTxt"),
                 Levering = row.Field<string>("Levering"),
                 OrdreNr = row.Field<int?>("OrdreNr"),
                 Valuta = row.Field<string>("Valuta"),
                 Kurs = row.Field<decimal>("Kurs"),
                 Subtotal = row.Field<decimal>("Subtotal"),
                 BundRabatPct = row.Field<decimal>("BundRabatPct"),
                 Fragt = row.Field<decimal>("Fragt"),
                 Momspligtigt = row.Field<decimal>("Momspligtigt"),
                 MomsPct = row.Field<decimal>("MomsPct"),
                 Moms = row.Field<decimal>("Moms"),
                 Ialt = row.Field<decimal>("Ialt"),
                 Alfa1 = row.Field<string>("Alfa1"),
                 Alfa2 = row.Field<string>("Alfa2"),
                 Alfa3 = row.Field<string>("Alfa3"),
                 VægtIalt = row.Field<decimal>("VægtIalt"),
                 TransaktionsArt = row.Field<string>("TransaktionsArt"),
                 TransportMåde = row.Field<string>("TransportMåde"),
                 ProjNr = row.Field<int?>("ProjNr"),
                 KontantRabat = row.Field<decimal>("KontantRabat"),
                 EkspNr = row.Field<string>("EkspNr"),
                 Kasse = row.Field<string>("Kasse"),
                 PBSNr = row.Field<string>("PBSNr"),
                 EDato = row.Field<DateTime?>("EDato"),
                 PDFviaEmail = row.Field<bool?>("PDFviaEmail"),
                 PDFEmail = row.Field<string>("PDFEmail"),
                 email_s_offer = row.Field<string>("email_s_offer"),
                 email_s_order = row.Field<string>("email_s_order"),
                 email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                 email_s_book = row.Field<string>("email_s_book"),
                 ReportFile_Id = row.Field<int?>("ReportFile_Id"),
                 Betalingskontrol = row.Field<string>("Betalingskontrol"),
                 FIK_ID = row.Field<string>("FIK_ID"),
                 EANNr = row.Field<string>("EANNr"),
                 EANKontakt = row.Field<string>("EANKontakt"),
                 KundeReference = row.Field<string>("KundeReference"),
                 OrdreReference = row.Field<string>("OrdreReference"),
                 FinansKontoNo = row.Field<string>("FinansKontoNo"),
                 OrdreStatus = row.Field<string>("OrdreStatus"),
                 OrdreStatus_id = row.Field<int>("OrdreStatus_id"),
                 FakUdlaest = row.Field<bool?>("FakUdlaest"),
                 OIO_invoice = row.Field<bool?>("OIO_invoice"),
                 print_invoice = row.Field<bool?>("print_invoice"),
                 FakKundeLand = row.Field<string>("FakKundeLand"),
                 CreatedFrom = row.Field<int?>("CreatedFrom"),
                 hvd_id = row.Field<int>("hvd_id"),
                 hvd_id_tmp = row.Field<int>("hvd_id_tmp"),
                 SubtotalRV = row.Field<decimal>("SubtotalRV"),
                 MomspligtigtRV = row.Field<decimal>("MomspligtigtRV"),
                 MomsRV = row.Field<decimal>("MomsRV"),
                 IaltRV = row.Field<decimal>("IaltRV"),
                 m_date = row.Field<DateTime?>("m_date"),
                 c_date = row.Field<DateTime?>("c_date"),
                 m_by = row.Field<int?>("m_by"),
                 c_by = row.Field<int?>("c_by"),
                 oio_filename = row.Field<string>("oio_filename"),
                 invoice_type = row.Field<int>("invoice_type"),
                 popuptext_invoice = row.Field<string>("popuptext_invoice"),
                 excise_tax_hvd = row.Field<decimal?>("excise_tax_hvd"),
                 excise_tax_hvd_RV = row.Field<decimal?>("excise_tax_hvd_RV"),
                 is_not_detail_invoice = row.Field<bool>("is_not_detail_invoice"),
                 not_detail_line_text = row.Field<string>("not_detail_line_text"),
                 not_detail_line_amount = row.Field<decimal>("not_detail_line_amount"),
                 order_processing = row.Field<int?>("order_processing"),
                 Dim = row.Field<string>("Dim"),
                 department = row.Field<int?>("department"),
                 tax_code = row.Field<int?>("tax_code"),
                 no_excise_tax = row.Field<bool?>("no_excise_tax"),
                 LevKundeEmail = row.Field<string>("LevKundeEmail"),
                 LevKundeTlf = row.Field<string>("LevKundeTlf"),
                 LevKundeMobil = row.Field<string>("LevKundeMobil"),
                 delivery_id = row.Field<int?>("delivery_id"),
             }).ToList();

            // The objects are detached from dt_lines. Writing them back to a table goes through
            // update_datatable_from_sales_head_list or insert_datatable_from_sales_head_list.
            return listHeaderHead;
        }

        /// <summary>
        /// Uses the same mapping as the overload above, then keeps only the objects whose id equals
        /// _id. Every row is converted before the Where filter runs, so a conversion error in any
        /// row, matching or not, throws to the caller. MomsKode, ReportFile_Id, excise_tax_hvd,
        /// excise_tax_hvd_RV and no_excise_tax are read as non-nullable here, so a DBNull in any of
        /// them throws InvalidCastException even where the first overload would succeed.
        /// </summary>
        public static List<sales_head_class.sales_head_data> make_sales_head_data_list_from_table(DataTable dt_lines, int _id)
        {
            List<sales_head_class.sales_head_data> listHeaderHead =
            (from row in dt_lines.AsEnumerable()
             select new sales_head_class.sales_head_data
             {
                 // Apart from the five non-nullable reads named on the method, each column is read
                 // with the same type as in the first overload, including delivery_id as int?.
                 id = row.Field<int>("id"),
                 Company = row.Field<Int32>("Company"),
                 BilagsType = row.Field<int>("BilagsType"),
                 BilagsNr = row.Field<Int32>("BilagsNr"),
                 Locked = row.Field<bool>("Locked"),
                 LockedBy = row.Field<string>("LockedBy"),
                 BilagsDato = row.Field<DateTime>("BilagsDato"),
                 ForfaldsDato = row.Field<DateTime?>("ForfaldsDato"),
                 LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                 MomsKode = row.Field<int>("MomsKode"),
                 StdMomsKtoNr = row.Field<int?>("StdMomsKtoNr"),
                 FakKundeNr = row.Field<string>("FakKundeNr"),
                 FakKundeNavn = row.Field<string>("FakKundeNavn"),
                 FakKundeAtt = row.Field<string>("FakKundeAtt"),
                 FakKundeAdr1 = row.Field<string>("FakKundeAdr1"),
                 FakKundeAdr2 = row.Field<string>("FakKundeAdr2"),
                 FakKundePostNr = row.Field<string>("FakKundePostNr"),
                 FakKundeBy = row.Field<string>("FakKundeBy"),
                 FakKundeGruppe = row.Field<short?>("FakKundeGruppe"),
                 FakKundeFinansKonto = row.Field<string>("FakKundeFinansKonto"),
                 FakKundeDim = row.Field<string>("FakKundeDim"),
                 LevKundeNr = row.Field<string>("LevKundeNr"),
                 LevKundeNavn = row.Field<string>("LevKundeNavn"),
                 LevKundeAtt = row.Field<string>("LevKundeAtt"),
                 LevKundeAdr1 = row.Field<string>("LevKundeAdr1"),
                 LevKundeAdr2 = row.Field<string>("LevKundeAdr2"),
                 LevKundePostNr = row.Field<string>("LevKundePostNr"),
                 LevKundeBy = row.Field<string>("LevKundeBy"),
                 LevKundeGruppe = row.Field<short?>("LevKundeGruppe"),
                 DebPrisKode = row.Field<string>("DebPrisKode"),
                 BetalBetNr = row.Field<short?>("BetalBetNr"),
                 BetalBetTxt = row.Field<string>("BetalBetTxt"),
                 Levering = row.Field<string>("Levering"),
                 OrdreNr = row.Field<int?>("OrdreNr"),
                 Valuta = row.Field<string>("Valuta"),
                 Kurs = row.Field<decimal>("Kurs"),
                 Subtotal = row.Field<decimal>("Subtotal"),
                 BundRabatPct = row.Field<decimal>("BundRabatPct"),
                 Fragt = row.Field<decimal>("Fragt"),
                 Momspligtigt = row.Field<decimal>("Momspligtigt"),
                 MomsPct = row.Field<decimal>("MomsPct"),
                 Moms = row.Field<decimal>("Moms"),
                 Ialt = row.Field<decimal>("Ialt"),
                 Alfa1 = row.Field<string>("Alfa1"),
                 Alfa2 = row.Field<string>("Alfa2"),
                 Alfa3 = row.Field<string>("Alfa3"),
                 VægtIalt = row.Field<decimal>("VægtIalt"),
                 TransaktionsArt = row.Field<string>("TransaktionsArt"),
                 TransportMåde = row.Field<string>("TransportMåde"),
                 ProjNr = row.Field<int?>("ProjNr"),
                 KontantRabat = row.Field<decimal>("KontantRabat"),
                 EkspNr = row.Field<string>("EkspNr"),
                 Kasse = row.Field<string>("Kasse"),
                 PBSNr = row.Field<string>("PBSNr"),
                 EDato = row.Field<DateTime?>("EDato"),
                 PDFviaEmail = row.Field<bool?>("PDFviaEmail"),
                 PDFEmail = row.Field<string>("PDFEmail"),
                 email_s_offer = row.Field<string>("email_s_offer"),
                 email_s_order = row.Field<string>("email_s_order"),
                 email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                 email_s_book = row.Field<string>("email_s_book"),
                 ReportFile_Id = row.Field<int>("ReportFile_Id"),
                 Betalingskontrol = row.Field<string>("Betalingskontrol"),
                 FIK_ID = row.Field<string>("FIK_ID"),
                 EANNr = row.Field<string>("EANNr"),
                 EANKontakt = row.Field<string>("EANKontakt"),
                 KundeReference = row.Field<string>("KundeReference"),
                 OrdreReference = row.Field<string>("OrdreReference"),
                 FinansKontoNo = row.Field<string>("FinansKontoNo"),
                 OrdreStatus = row.Field<string>("OrdreStatus"),
                 OrdreStatus_id = row.Field<int>("OrdreStatus_id"),
                 FakUdlaest = row.Field<bool?>("FakUdlaest"),
                 OIO_invoice = row.Field<bool?>("OIO_invoice"),
                 print_invoice = row.Field<bool?>("print_invoice"),
                 FakKundeLand = row.Field<string>("FakKundeLand"),
                 CreatedFrom = row.Field<int?>("CreatedFrom"),
                 hvd_id = row.Field<int>("hvd_id"),
                 hvd_id_tmp = row.Field<int>("hvd_id_tmp"),
                 SubtotalRV = row.Field<decimal>("SubtotalRV"),
                 MomspligtigtRV = row.Field<decimal>("MomspligtigtRV"),
                 MomsRV = row.Field<decimal>("MomsRV"),
                 IaltRV = row.Field<decimal>("IaltRV"),
                 m_date = row.Field<DateTime?>("m_date"),
                 c_date = row.Field<DateTime?>("c_date"),
                 m_by = row.Field<int?>("m_by"),
                 c_by = row.Field<int?>("c_by"),
                 oio_filename = row.Field<string>("oio_filename"),
                 invoice_type = row.Field<int>("invoice_type"),
                 popuptext_invoice = row.Field<string>("popuptext_invoice"),
                 excise_tax_hvd = row.Field<decimal>("excise_tax_hvd"),
                 excise_tax_hvd_RV = row.Field<decimal>("excise_tax_hvd_RV"),
                 is_not_detail_invoice = row.Field<bool>("is_not_detail_invoice"),
                 not_detail_line_text = row.Field<string>("not_detail_line_text"),
                 not_detail_line_amount = row.Field<decimal>("not_detail_line_amount"),
                 order_processing = row.Field<int?>("order_processing"),
                 Dim = row.Field<string>("Dim"),
                 department = row.Field<int?>("department"),
                 tax_code = row.Field<int?>("tax_code"),
                 no_excise_tax = row.Field<bool>("no_excise_tax"),
                 LevKundeEmail = row.Field<string>("LevKundeEmail"),
                 LevKundeTlf = row.Field<string>("LevKundeTlf"),
                 LevKundeMobil = row.Field<string>("LevKundeMobil"),
                 delivery_id = row.Field<int?>("delivery_id"),
             }).ToList().Where(x => x.id == _id).ToList();

            // For example, with rows whose ids are 7, 9 and 7 and _id = 7, the list holds two
            // objects in table order. With _id = 8 it is an empty list, never null.
            return listHeaderHead;
        }

        /// <summary>
        /// Uses the same mapping as the first head reader without any filter, but more strictly.
        /// MomsKode, ReportFile_Id, excise_tax_hvd, excise_tax_hvd_RV, no_excise_tax and
        /// delivery_id are all read as non-nullable, so a DBNull in any of them throws
        /// InvalidCastException. With no try/catch, that exception goes straight to the caller. An
        /// empty table gives an empty list.
        /// </summary>
        public static List<sales_head_class.sales_head_data> make_sales_head_archive_data_list_from_table(DataTable dt_lines)
        {
            List<sales_head_class.sales_head_data> listHeaderHead =
            (from row in dt_lines.AsEnumerable()
             select new sales_head_class.sales_head_data
             {
                 // delivery_id, at the end of this initializer, is read as int here but as int? in
                 // the two other head readers, so it is the one column that can fail here and
                 // nowhere else.
                 id = row.Field<int>("id"),
                 Company = row.Field<Int32>("Company"),
                 BilagsType = row.Field<int>("BilagsType"),
                 BilagsNr = row.Field<Int32>("BilagsNr"),
                 Locked = row.Field<bool>("Locked"),
                 LockedBy = row.Field<string>("LockedBy"),
                 BilagsDato = row.Field<DateTime>("BilagsDato"),
                 ForfaldsDato = row.Field<DateTime?>("ForfaldsDato"),
                 LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                 MomsKode = row.Field<int>("MomsKode"),
                 StdMomsKtoNr = row.Field<int?>("StdMomsKtoNr"),
                 FakKundeNr = row.Field<string>("FakKundeNr"),
                 FakKundeNavn = row.Field<string>("FakKundeNavn"),
                 FakKundeAtt = row.Field<string>("FakKundeAtt"),
                 FakKundeAdr1 = row.Field<string>("FakKundeAdr1"),
                 FakKundeAdr2 = row.Field<string>("FakKundeAdr2"),
                 FakKundePostNr = row.Field<string>("FakKundePostNr"),
                 FakKundeBy = row.Field<string>("FakKundeBy"),
                 FakKundeGruppe = row.Field<short?>("FakKundeGruppe"),
                 FakKundeFinansKonto = row.Field<string>("FakKundeFinansKonto"),
                 FakKundeDim = row.Field<string>("FakKundeDim"),
                 LevKundeNr = row.Field<string>("LevKundeNr"),
                 LevKundeNavn = row.Field<string>("LevKundeNavn"),
                 LevKundeAtt = row.Field<string>("LevKundeAtt"),
                 LevKundeAdr1 = row.Field<string>("LevKundeAdr1"),
                 LevKundeAdr2 = row.Field<string>("LevKundeAdr2"),
                 LevKundePostNr = row.Field<string>("LevKundePostNr"),
                 LevKundeBy = row.Field<string>("LevKundeBy"),
                 LevKundeGruppe = row.Field<short?>("LevKundeGruppe"),
                 DebPrisKode = row.Field<string>("DebPrisKode"),
                 BetalBetNr = row.Field<short?>("BetalBetNr"),
                 BetalBetTxt = row.Field<string>("BetalBetTxt"),
                 Levering = row.Field<string>("Levering"),
                 OrdreNr = row.Field<int?>("OrdreNr"),
                 Valuta = row.Field<string>("Valuta"),
                 Kurs = row.Field<decimal>("Kurs"),
                 Subtotal = row.Field<decimal>("Subtotal"),
                 BundRabatPct = row.Field<decimal>("BundRabatPct"),
                 Fragt = row.Field<decimal>("Fragt"),
                 Momspligtigt = row.Field<decimal>("Momspligtigt"),
                 MomsPct = row.Field<decimal>("MomsPct"),
                 Moms = row.Field<decimal>("Moms"),
                 Ialt = row.Field<decimal>("Ialt"),
                 Alfa1 = row.Field<string>("Alfa1"),
                 Alfa2 = row.Field<string>("Alfa2"),
                 Alfa3 = row.Field<string>("Alfa3"),
                 VægtIalt = row.Field<decimal>("VægtIalt"),
                 TransaktionsArt = row.Field<string>("TransaktionsArt"),
                 TransportMåde = row.Field<string>("TransportMåde"),
                 ProjNr = row.Field<int?>("ProjNr"),
                 KontantRabat = row.Field<decimal>("KontantRabat"),
                 EkspNr = row.Field<string>("EkspNr"),
                 Kasse = row.Field<string>("Kasse"),
                 PBSNr = row.Field<string>("PBSNr"),
                 EDato = row.Field<DateTime?>("EDato"),
                 PDFviaEmail = row.Field<bool?>("PDFviaEmail"),
                 PDFEmail = row.Field<string>("PDFEmail"),
                 email_s_offer = row.Field<string>("email_s_offer"),
                 email_s_order = row.Field<string>("email_s_order"),
                 email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                 email_s_book = row.Field<string>("email_s_book"),
                 ReportFile_Id = row.Field<int>("ReportFile_Id"),
                 Betalingskontrol = row.Field<string>("Betalingskontrol"),
                 FIK_ID = row.Field<string>("FIK_ID"),
                 EANNr = row.Field<string>("EANNr"),
                 EANKontakt = row.Field<string>("EANKontakt"),
                 KundeReference = row.Field<string>("KundeReference"),
                 OrdreReference = row.Field<string>("OrdreReference"),
                 FinansKontoNo = row.Field<string>("FinansKontoNo"),
                 OrdreStatus = row.Field<string>("OrdreStatus"),
                 OrdreStatus_id = row.Field<int>("OrdreStatus_id"),
                 FakUdlaest = row.Field<bool?>("FakUdlaest"),
                 OIO_invoice = row.Field<bool?>("OIO_invoice"),
                 print_invoice = row.Field<bool?>("print_invoice"),
                 FakKundeLand = row.Field<string>("FakKundeLand"),
                 CreatedFrom = row.Field<int?>("CreatedFrom"),
                 hvd_id = row.Field<int>("hvd_id"),
                 hvd_id_tmp = row.Field<int>("hvd_id_tmp"),
                 SubtotalRV = row.Field<decimal>("SubtotalRV"),
                 MomspligtigtRV = row.Field<decimal>("MomspligtigtRV"),
                 MomsRV = row.Field<decimal>("MomsRV"),
                 IaltRV = row.Field<decimal>("IaltRV"),
                 m_date = row.Field<DateTime?>("m_date"),
                 c_date = row.Field<DateTime?>("c_date"),
                 m_by = row.Field<int?>("m_by"),
                 c_by = row.Field<int?>("c_by"),
                 oio_filename = row.Field<string>("oio_filename"),
                 invoice_type = row.Field<int>("invoice_type"),
                 popuptext_invoice = row.Field<string>("popuptext_invoice"),
                 excise_tax_hvd = row.Field<decimal>("excise_tax_hvd"),
                 excise_tax_hvd_RV = row.Field<decimal>("excise_tax_hvd_RV"),
                 is_not_detail_invoice = row.Field<bool>("is_not_detail_invoice"),
                 not_detail_line_text = row.Field<string>("not_detail_line_text"),
                 not_detail_line_amount = row.Field<decimal>("not_detail_line_amount"),
                 order_processing = row.Field<int?>("order_processing"),
                 Dim = row.Field<string>("Dim"),
                 department = row.Field<int?>("department"),
                 tax_code = row.Field<int?>("tax_code"),
                 no_excise_tax = row.Field<bool>("no_excise_tax"),
                 LevKundeEmail = row.Field<string>("LevKundeEmail"),
                 LevKundeTlf = row.Field<string>("LevKundeTlf"),
                 LevKundeMobil = row.Field<string>("LevKundeMobil"),
                 delivery_id = row.Field<int>("delivery_id"),
             }).ToList();

            // Unlike the _id overload, no row is left out, so the count equals
            // dt_lines.Rows.Count.
            return listHeaderHead;
        }

        /// <summary>
        /// Makes a new list holding a new sales_head_data for each element of dt_lines, in the same
        /// order, and assigns every listed property from the source element. Each result is a
        /// separate object from its source. A property of sales_head_data not assigned in the
        /// initializer keeps its default value in the copy. A null element makes the property reads
        /// throw NullReferenceException, and a null list makes the LINQ query throw; neither is
        /// caught.
        /// </summary>
        public static List<sales_head_class.sales_head_data>
        make_sales_head_data_list_from_list(List<sales_head_class.sales_head_data> dt_lines)
        {
            // dt_lines is a List here, so AsEnumerable is the plain LINQ pass-through, and ToList
            // runs the whole copy before returning.
            List<sales_head_class.sales_head_data> listHeaderHead =
           (from row in dt_lines.AsEnumerable()
            select new sales_head_class.sales_head_data()
            {
                // Adding a property to sales_head_data needs a matching assignment in this
                // initializer; without one, the copy keeps the property's default value instead of
                // the source value.
                id = row.id,
                Company = row.Company,
                BilagsType = row.BilagsType,
                BilagsNr = row.BilagsNr,
                Locked = row.Locked,
                LockedBy = row.LockedBy,
                BilagsDato = row.BilagsDato,
                ForfaldsDato = row.ForfaldsDato,
                LeveringsDato = row.LeveringsDato,
                MomsKode = row.MomsKode,
                StdMomsKtoNr = row.StdMomsKtoNr,
                FakKundeNr = row.FakKundeNr,
                FakKundeNavn = row.FakKundeNavn,
                FakKundeAtt = row.FakKundeAtt,
                FakKundeAdr1 = row.FakKundeAdr1,
                FakKundeAdr2 = row.FakKundeAdr2,
                FakKundePostNr = row.FakKundePostNr,
                FakKundeBy = row.FakKundeBy,
                FakKundeGruppe = row.FakKundeGruppe,
                FakKundeFinansKonto = row.FakKundeFinansKonto,
                FakKundeDim = row.FakKundeDim,
                LevKundeNr = row.LevKundeNr,
                LevKundeNavn = row.LevKundeNavn,
                LevKundeAtt = row.LevKundeAtt,
                LevKundeAdr1 = row.LevKundeAdr1,
                LevKundeAdr2 = row.LevKundeAdr2,
                LevKundePostNr = row.LevKundePostNr,
                LevKundeBy = row.LevKundeBy,
                LevKundeGruppe = row.LevKundeGruppe,
                DebPrisKode = row.DebPrisKode,
                BetalBetNr = row.BetalBetNr,
                BetalBetTxt = row.BetalBetTxt,
                Levering = row.Levering,
                OrdreNr = row.OrdreNr,
                Valuta = row.Valuta,
                Kurs = row.Kurs,
                Subtotal = row.Subtotal,
                BundRabatPct = row.BundRabatPct,
                Fragt = row.Fragt,
                Momspligtigt = row.Momspligtigt,
                MomsPct = row.MomsPct,
                Moms = row.Moms,
                Ialt = row.Ialt,
                Alfa1 = row.Alfa1,
                Alfa2 = row.Alfa2,
                Alfa3 = row.Alfa3,
                VægtIalt = row.VægtIalt,
                TransaktionsArt = row.TransaktionsArt,
                TransportMåde = row.TransportMåde,
                ProjNr = row.ProjNr,
                KontantRabat = row.KontantRabat,
                EkspNr = row.EkspNr,
                Kasse = row.Kasse,
                PBSNr = row.PBSNr,
                EDato = row.EDato,
                PDFviaEmail = row.PDFviaEmail,
                PDFEmail = row.PDFEmail,
                email_s_offer = row.email_s_offer,
                email_s_order = row.email_s_order,
                email_s_delivery_note = row.email_s_delivery_note,
                email_s_book = row.email_s_book,
                ReportFile_Id = row.ReportFile_Id,
                Betalingskontrol = row.Betalingskontrol,
                FIK_ID = row.FIK_ID,
                EANNr = row.EANNr,
                EANKontakt = row.EANKontakt,
                KundeReference = row.KundeReference,
                OrdreReference = row.OrdreReference,
                FinansKontoNo = row.FinansKontoNo,
                OrdreStatus = row.OrdreStatus,
                OrdreStatus_id = row.OrdreStatus_id,
                FakUdlaest = row.FakUdlaest,
                OIO_invoice = row.OIO_invoice,
                print_invoice = row.print_invoice,
                FakKundeLand = row.FakKundeLand,
                CreatedFrom = row.CreatedFrom,
                hvd_id = row.hvd_id,
                hvd_id_tmp = row.hvd_id_tmp,
                SubtotalRV = row.SubtotalRV,
                MomspligtigtRV = row.MomspligtigtRV,
                MomsRV = row.MomsRV,
                IaltRV = row.IaltRV,
                m_date = row.m_date,
                c_date = row.c_date,
                m_by = row.m_by,
                c_by = row.c_by,
                oio_filename = row.oio_filename,
                invoice_type = row.invoice_type,
                popuptext_invoice = row.popuptext_invoice,
                excise_tax_hvd = row.excise_tax_hvd,
                excise_tax_hvd_RV = row.excise_tax_hvd_RV,
                is_not_detail_invoice = row.is_not_detail_invoice,
                not_detail_line_text = row.not_detail_line_text,
                not_detail_line_amount = row.not_detail_line_amount,
                order_processing = row.order_processing,
                Dim = row.Dim,
                department = row.department,
                tax_code = row.tax_code,
                no_excise_tax = row.no_excise_tax,
                LevKundeEmail = row.LevKundeEmail,
                LevKundeTlf = row.LevKundeTlf,
                LevKundeMobil = row.LevKundeMobil,
                delivery_id = row.delivery_id
            }).ToList();

            // The copy has the same count and order as the input, and an empty input gives an
            // empty list.
            return listHeaderHead;
        }

        /// <summary>
        /// Copies property values from each object in dataList into one existing row,
        /// _dt.Rows[_row_index], column by column. For each DataColumn it looks up a public
        /// property with exactly the column's name on the object's runtime type and writes that
        /// property's value. The type parameter named sales_head_data stands for any class, so the
        /// mapping rests only on matching column and property names. A null or empty dataList
        /// returns false and leaves the table untouched.
        /// </summary>
        public static bool update_datatable_from_sales_head_list<sales_head_data>(List<sales_head_data> dataList, DataTable _dt, int _row_index = 0) where sales_head_data : class
        {
            // Only ever set to true inside the loop. With several objects, a later object that
            // leaves no changed columns cannot clear a true set by an earlier one.
            bool value_changed = false;
            // Tracks the column being written so the outer catch can name it in the message box;
            // it holds the last column reached.
            string _colname = "";

            try
            {

                if (dataList != null)
                {
                    // Every object writes into the same row. With two objects, the second
                    // overwrites each column the first set, and only columns the second object has
                    // no property for keep the first object's values.
                    foreach (sales_head_data data in dataList)
                    {

                        // A column with no same-named property, or one that rejects the value,
                        // fails only itself; the loop goes on with the remaining columns.
                        foreach (DataColumn cols in _dt.Columns)
                        {
                            try
                            {
                                _colname = cols.ColumnName;
                                // GetProperty does a case-sensitive search and returns null when
                                // no public property has that name; GetValue on that null then
                                // throws NullReferenceException, which the catch below logs. A
                                // _row_index outside the table also throws here. In that case
                                // every column logs once, and then the GetChangedColumns call
                                // below throws into the outer catch.
                                _dt.Rows[_row_index][cols.ColumnName] = data.GetType().GetProperty(cols.ColumnName).GetValue(data, null);

                            }
                            catch (Exception er)
                            {
                                // The second argument is DateTime.Now as text with slashes and
                                // spaces turned into underscores and colons removed, so its form
                                // follows the current culture. The last argument names the failing
                                // column.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_head_list() 1", er, "(#ColumnName: " + _colname + ")");
                            }
                        }

                        List<DataColumn> m = null;
                        // Runs after all columns are written, so it sees the whole row. It sits
                        // outside the per-column try, so a failure here, such as a bad _row_index,
                        // goes to the outer catch and stops the loop over dataList.
                        m = GetChangedColumns(_dt.Rows[_row_index]);

                        // Only the count matters; which columns changed is not passed on to the
                        // caller.
                        if (m.Count > 0)
                        {
                            value_changed = true;
                        }

                    }

                }

            }
            catch (Exception er)
            {

                // Shows the error to the user instead of logging it. Only failures outside the
                // column loop reach this catch, and the method then returns whatever value_changed
                // held, which may already be true.
                MessageBoxLandaroUtil.Show("Fejl!!",
                    "Kolonnenavn: [" + _colname + "] -- Fejl kode/beskrivelse: " + er.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return value_changed;
        }

        /// <summary>
        /// DataSet form of the method above: the target is
        /// _ds.Tables[_table_name].Rows[_row_index], with the same handling of null or empty
        /// dataList, repeated writes to one row and the true-once result. The string indexer of
        /// DataTableCollection returns null for an unknown name. A wrong _table_name therefore
        /// makes the column loop throw NullReferenceException into the outer catch, which shows a
        /// message box with an empty column name and returns false.
        /// </summary>
        public static bool update_datatable_from_sales_head_list<sales_head_data>(List<sales_head_data> dataList, DataSet _ds, String _table_name, int _row_index = 0) where sales_head_data : class
        {
            bool value_changed = false;
            string _colname = "";

            try
            {

                if (dataList != null)
                {
                    foreach (sales_head_data data in dataList)
                    {

                        foreach (DataColumn cols in _ds.Tables[_table_name].Columns)
                        {
                            try
                            {
                                _colname = cols.ColumnName;
                                // The value is written exactly as returned; a null is not first
                                // turned into DBNull.Value, unlike the DataTable overload of
                                // update_datatable_from_sales_line_list that takes has_changes.
                                object _val = data.GetType().GetProperty(cols.ColumnName).GetValue(data, null);
                                _ds.Tables[_table_name].Rows[_row_index][cols.ColumnName] = _val;
                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_head_list() 2", er, "(#ColumnName: " + _colname + ")");
                            }
                        }

                        List<DataColumn> m = null;
                        // As in the DataTable form, a _row_index past the last row logs one error
                        // per column above and then throws here into the outer catch.
                        m = GetChangedColumns(_ds.Tables[_table_name].Rows[_row_index]);

                        if (m.Count > 0)
                        {
                            value_changed = true;
                        }

                    }

                }

            }
            catch (Exception er)
            {

                MessageBoxLandaroUtil.Show("Fejl!!",
                    "Kolonnenavn: [" + _colname + "] -- Fejl kode/beskrivelse: " + er.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return value_changed;
        }

        /// <summary>
        /// Appends one new row to _dt for each object in dataList, in list order, and fills each
        /// column from the same-named public property. Returns true whenever dataList is not null,
        /// even when the list is empty or every column failed and was logged; a null dataList
        /// returns false. A failure outside the column loop, such as Rows.Add rejecting the row
        /// because of a constraint, shows a message box and returns false, but rows already added
        /// stay in the table.
        /// </summary>
        public static bool insert_datatable_from_sales_head_list<sales_head_data>(List<sales_head_data> dataList, DataTable _dt) where sales_head_data : class
        {
            bool value_changed = false;
            string _debug01Tag = "";
            try
            {

                if (dataList != null)
                {
                    // i runs from 0 to Count() - 1, so an empty list makes no passes and the
                    // method still returns true.
                    for (int i = 0; i <= dataList.Count() - 1; i++)
                    {
                        // NewRow gives a detached row with the table's schema and column default
                        // values; the row joins the table only at Rows.Add.
                        DataRow _row = _dt.NewRow();

                        foreach (DataColumn cols in _dt.Columns)
                        {
                            try
                            {
                                _debug01Tag = cols.ColumnName;
                                // A column with no same-named property keeps its default value in
                                // the new row, and the failure is logged.
                                _row[cols.ColumnName] = dataList[i].GetType().GetProperty(cols.ColumnName).GetValue(dataList[i], null);
                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs inset_datatable_from_system_kladde_sales_list() (#ColumnName: " + _debug01Tag + ")", er, "");
                            }

                        }

                        _dt.Rows.Add(_row);
                        // AcceptChanges runs after each Add and commits every pending change in
                        // the whole table. The new rows, and any earlier edits, end up Unchanged
                        // rather than Added or Modified, so a later GetChanges or DataAdapter
                        // update will not treat them as changes.
                        _dt.AcceptChanges();
                    }

                    // Set after the loop, however many column writes were logged as failed.
                    value_changed = true;

                }
                else
                {
                    value_changed = false;
                }


            }
            catch (Exception er)
            {

                // The message names the last column reached. When Rows.Add fails after all columns
                // were set, that column need not be the cause.
                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _debug01Tag + " - " + er.Message);
                value_changed = false;
            }

            return value_changed;

        }

        /// <summary>
        /// Maps every row of dt_lines to a new sales_line_data in table order. Any exception while
        /// converting any single row, including a null dt_lines, is logged and gives an empty list
        /// instead of a partial one. A caller therefore cannot tell a failed read from a table with
        /// no rows.
        /// </summary>
        public static List<sales_line_class.sales_line_data> make_sales_line_data_list_from_table(DataTable dt_lines)
        {

            try
            {

                // ToList runs the query inside the try, so conversion errors are caught here. A
                // deferred query returned without it would throw only later, in the caller.
                List<sales_line_class.sales_line_data> listLinesHead =
            (from row in dt_lines.AsEnumerable()
             select new sales_line_class.sales_line_data
             {
                 // Columns and types follow sales_line_data: id, Company, BilagsType, BilagsNr and
                 // LinieNr must be non-null in every row; every other column is read as nullable.
                 id = row.Field<int?>("id") ?? 0,
                 Company = row.Field<Int32>("Company"),
                 BilagsType = row.Field<Int32>("BilagsType"),
                 BilagsNr = row.Field<Int32>("BilagsNr"),
                 LinieNr = row.Field<Int16>("LinieNr"),
                 LinieType = row.Field<Int16?>("LinieType"),
                 VareNr = row.Field<string>("VareNr"),
                 Betegnelse = row.Field<string>("Betegnelse"),
                 Antal = row.Field<decimal?>("Antal"),
                 Enhed = row.Field<string>("Enhed"),
                 RabatPct = row.Field<decimal?>("RabatPct"),
                 Pris = row.Field<decimal?>("Pris"),
                 Ialt = row.Field<decimal?>("Ialt"),
                 VareMomsKode = row.Field<Int32?>("VareMomsKode"),
                 VareGruppe = row.Field<Int32?>("VareGruppe"),
                 VareKøbsPris = row.Field<decimal?>("VareKøbsPris"),
                 VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                 VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                 LagerFinansNr = row.Field<string>("LagerFinansNr"),
                 LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                 VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed"),
                 LagerKode = row.Field<Int32?>("LagerKode"),
                 Lokation = row.Field<string>("Lokation"),
                 IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr"),
                 TransaktionsArt = row.Field<string>("TransaktionsArt"),
                 TransportMåde = row.Field<string>("TransportMåde"),
                 Lager = row.Field<string>("Lager"),
                 BatchNr = row.Field<string>("BatchNr"),
                 SnBnKode = row.Field<Int16?>("SnBnKode"),
                 MomsPct = row.Field<decimal?>("MomsPct"),
                 Moms = row.Field<decimal?>("Moms"),
                 AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed"),
                 EkspNr = row.Field<string>("EkspNr"),
                 StrTab = row.Field<Int16?>("StrTab"),
                 StrKod = row.Field<Int16?>("StrKod"),
                 Varetype = row.Field<Int16?>("Varetype"),
                 HovedVareNr = row.Field<string>("HovedVareNr"),
                 OrdreAntal = row.Field<decimal?>("OrdreAntal"),
                 LevAntal = row.Field<decimal?>("LevAntal"),
                 RestAntal = row.Field<decimal?>("RestAntal"),
                 InColli = row.Field<bool?>("InColli"),
                 FakAntal = row.Field<decimal?>("FakAntal"),
                 FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal"),
                 LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp"),
                 FakHvd_id = row.Field<Int32?>("FakHvd_id"),
                 avance = row.Field<decimal?>("avance"),
                 list_price = row.Field<decimal?>("list_price"),
                 PrisRV = row.Field<decimal?>("PrisRV"),
                 IaltRV = row.Field<decimal?>("IaltRV"),
                 MomsRV = row.Field<decimal?>("MomsRV"),
                 note = row.Field<string>("note"),
                 came_from = row.Field<string>("came_from"),
                 c_date = row.Field<DateTime?>("c_date"),
                 c_by = row.Field<Int32?>("c_by"),
                 m_date = row.Field<DateTime?>("m_date"),
                 m_by = row.Field<Int32?>("m_by"),
                 AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV"),
                 AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine"),
                 AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV"),
                 line_type_more = row.Field<Int16?>("line_type_more"),
                 identification_id = row.Field<Int64?>("identification_id"),
                 line_action = row.Field<Int32?>("line_action"),
                 time_entry_id = row.Field<Int32?>("time_entry_id"),
                 Dim = row.Field<string>("Dim"),
                 serial_number = row.Field<string>("serial_number"),
                 batch_number = row.Field<string>("batch_number")
             }).ToList();

                return listLinesHead;

            }
            catch (Exception e)
            {
                // Logged with the tag #FULL01 and no extra detail; the _id overload below also
                // logs the table's column names.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs make_sales_line_data_list_from_table (#FULL01)", e, "");
                return new List<sales_line_class.sales_line_data>();

            }

        }





        /// <summary>
        /// Uses the same mapping as the overload above, then keeps the objects whose id equals _id.
        /// A null id becomes 0 through ?? 0, so _id = 0 returns rows whose id is DBNull as well as
        /// rows whose id is 0. All rows are converted before filtering, so a bad row anywhere gives
        /// an empty list even when the row with _id is valid.
        /// </summary>
        public static List<sales_line_class.sales_line_data> make_sales_line_data_list_from_table(DataTable dt_lines, int _id)
        {

            try
            {
                List<sales_line_class.sales_line_data> listLinesHead =
            (from row in dt_lines.AsEnumerable()
             select new sales_line_class.sales_line_data
             {
                 // Same column mapping as make_sales_line_data_list_from_table.
                 id = row.Field<int?>("id") ?? 0,
                 Company = row.Field<Int32>("Company"),
                 BilagsType = row.Field<Int32>("BilagsType"),
                 BilagsNr = row.Field<Int32>("BilagsNr"),
                 LinieNr = row.Field<Int16>("LinieNr"),
                 LinieType = row.Field<Int16?>("LinieType"),
                 VareNr = row.Field<string>("VareNr"),
                 Betegnelse = row.Field<string>("Betegnelse"),
                 Antal = row.Field<decimal?>("Antal"),
                 Enhed = row.Field<string>("Enhed"),
                 RabatPct = row.Field<decimal?>("RabatPct"),
                 Pris = row.Field<decimal?>("Pris"),
                 Ialt = row.Field<decimal?>("Ialt"),
                 VareMomsKode = row.Field<Int32?>("VareMomsKode"),
                 VareGruppe = row.Field<Int32?>("VareGruppe"),
                 VareKøbsPris = row.Field<decimal?>("VareKøbsPris"),
                 VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                 VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                 LagerFinansNr = row.Field<string>("LagerFinansNr"),
                 LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                 VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed"),
                 LagerKode = row.Field<Int32?>("LagerKode"),
                 Lokation = row.Field<string>("Lokation"),
                 IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr"),
                 TransaktionsArt = row.Field<string>("TransaktionsArt"),
                 TransportMåde = row.Field<string>("TransportMåde"),
                 Lager = row.Field<string>("Lager"),
                 BatchNr = row.Field<string>("BatchNr"),
                 SnBnKode = row.Field<Int16?>("SnBnKode"),
                 MomsPct = row.Field<decimal?>("MomsPct"),
                 Moms = row.Field<decimal?>("Moms"),
                 AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed"),
                 EkspNr = row.Field<string>("EkspNr"),
                 StrTab = row.Field<Int16?>("StrTab"),
                 StrKod = row.Field<Int16?>("StrKod"),
                 Varetype = row.Field<Int16?>("Varetype"),
                 HovedVareNr = row.Field<string>("HovedVareNr"),
                 OrdreAntal = row.Field<decimal?>("OrdreAntal"),
                 LevAntal = row.Field<decimal?>("LevAntal"),
                 RestAntal = row.Field<decimal?>("RestAntal"),
                 InColli = row.Field<bool?>("InColli"),
                 FakAntal = row.Field<decimal?>("FakAntal"),
                 FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal"),
                 LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp"),
                 FakHvd_id = row.Field<Int32?>("FakHvd_id"),
                 avance = row.Field<decimal?>("avance"),
                 list_price = row.Field<decimal?>("list_price"),
                 PrisRV = row.Field<decimal?>("PrisRV"),
                 IaltRV = row.Field<decimal?>("IaltRV"),
                 MomsRV = row.Field<decimal?>("MomsRV"),
                 note = row.Field<string>("note"),
                 came_from = row.Field<string>("came_from"),
                 c_date = row.Field<DateTime?>("c_date"),
                 c_by = row.Field<Int32?>("c_by"),
                 m_date = row.Field<DateTime?>("m_date"),
                 m_by = row.Field<Int32?>("m_by"),
                 AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV"),
                 AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine"),
                 AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV"),
                 line_type_more = row.Field<Int16?>("line_type_more"),
                 identification_id = row.Field<Int64?>("identification_id"),
                 line_action = row.Field<Int32?>("line_action"),
                 time_entry_id = row.Field<Int32?>("time_entry_id"),
                 Dim = row.Field<string>("Dim"),
                 serial_number = row.Field<string>("serial_number"),
                 batch_number = row.Field<string>("batch_number")
             }).ToList().Where(x => x.id == _id).ToList();


                // For example, ids 4, DBNull and 4 with _id = 4 give two objects; with _id = 0
                // they give one, the DBNull row, carrying id 0.
                return listLinesHead;
            }
            catch (Exception e)
            {

                // Collects the table's column names so a schema mismatch can be read from the log
                // entry. Each name is followed by a period, so columns id, Company and LinieNr
                // give "id.Company.LinieNr.".
                String columnNames = "";
                // Stays true unless reading the column names itself fails. That happens, for
                // instance, when dt_lines is null, and columnNames then stays empty.
                Boolean ColumLoopOk = true;
                try
                {
                    // Cast<DataColumn> turns the non-generic column collection into a typed
                    // sequence that Select can project to names.
                    var columnNames1 = dt_lines.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToArray();
                    StringBuilder sb = new StringBuilder();

                    foreach (var name in columnNames1)
                    {
                        sb.Append(name);
                        sb.Append('.');
                    }
                    columnNames = sb.ToString();
                }
                catch (Exception)
                {
                    ColumLoopOk = false;
                }



                // The extra text puts the column list and the flag on separate lines. The method
                // still returns an empty list, never null.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs make_sales_line_data_list_from_table (#FULL02)", e, "columnNames: " + columnNames + Environment.NewLine + "ColumLoopOk: " + ColumLoopOk.ToString() + Environment.NewLine);
                return new List<sales_line_class.sales_line_data>();
            }
        }


        /// <summary>
        /// Maps every row like the line reader above, except that id is read as a non-nullable int,
        /// so a DBNull id throws. It then keeps only lines where Antal - FakAntal is not 0.00. Both
        /// values are decimal?, so if either is null the difference is null, and null != 0.00m is
        /// true, so that line is kept. Example: Antal 5, FakAntal 5 gives 0 and the line is
        /// dropped; Antal 5, FakAntal 2 gives 3 and it is kept; Antal 5, FakAntal null is kept.
        /// </summary>
        public static List<sales_line_class.sales_line_data> make_sales_line_data_list_from_table_alt(DataTable dt_lines)
        {

            try
            {

                // ToList before Where converts all rows first, so a bad row in any position is
                // caught below and empties the whole result.
                List<sales_line_class.sales_line_data> listLinesHead =
                (from row in dt_lines.AsEnumerable()
                 select new sales_line_class.sales_line_data
                 {
                     id = row.Field<int>("id"),
                     Company = row.Field<Int32>("Company"),
                     BilagsType = row.Field<Int32>("BilagsType"),
                     BilagsNr = row.Field<Int32>("BilagsNr"),
                     LinieNr = row.Field<Int16>("LinieNr"),
                     LinieType = row.Field<Int16?>("LinieType"),
                     VareNr = row.Field<string>("VareNr"),
                     Betegnelse = row.Field<string>("Betegnelse"),
                     Antal = row.Field<decimal?>("Antal"),
                     Enhed = row.Field<string>("Enhed"),
                     RabatPct = row.Field<decimal?>("RabatPct"),
                     Pris = row.Field<decimal?>("Pris"),
                     Ialt = row.Field<decimal?>("Ialt"),
                     VareMomsKode = row.Field<Int32?>("VareMomsKode"),
                     VareGruppe = row.Field<Int32?>("VareGruppe"),
                     VareKøbsPris = row.Field<decimal?>("VareKøbsPris"),
                     VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                     VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                     LagerFinansNr = row.Field<string>("LagerFinansNr"),
                     LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                     VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed"),
                     LagerKode = row.Field<Int32?>("LagerKode"),
                     Lokation = row.Field<string>("Lokation"),
                     IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr"),
                     TransaktionsArt = row.Field<string>("TransaktionsArt"),
                     TransportMåde = row.Field<string>("TransportMåde"),
                     Lager = row.Field<string>("Lager"),
                     BatchNr = row.Field<string>("BatchNr"),
                     SnBnKode = row.Field<Int16?>("SnBnKode"),
                     MomsPct = row.Field<decimal?>("MomsPct"),
                     Moms = row.Field<decimal?>("Moms"),
                     AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed"),
                     EkspNr = row.Field<string>("EkspNr"),
                     StrTab = row.Field<Int16?>("StrTab"),
                     StrKod = row.Field<Int16?>("StrKod"),
                     Varetype = row.Field<Int16?>("Varetype"),
                     HovedVareNr = row.Field<string>("HovedVareNr"),
                     OrdreAntal = row.Field<decimal?>("OrdreAntal"),
                     LevAntal = row.Field<decimal?>("LevAntal"),
                     RestAntal = row.Field<decimal?>("RestAntal"),
                     InColli = row.Field<bool?>("InColli"),
                     FakAntal = row.Field<decimal?>("FakAntal"),
                     FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal"),
                     LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp"),
                     FakHvd_id = row.Field<Int32?>("FakHvd_id"),
                     avance = row.Field<decimal?>("avance"),
                     list_price = row.Field<decimal?>("list_price"),
                     PrisRV = row.Field<decimal?>("PrisRV"),
                     IaltRV = row.Field<decimal?>("IaltRV"),
                     MomsRV = row.Field<decimal?>("MomsRV"),
                     note = row.Field<string>("note"),
                     came_from = row.Field<string>("came_from"),
                     c_date = row.Field<DateTime?>("c_date"),
                     c_by = row.Field<Int32?>("c_by"),
                     m_date = row.Field<DateTime?>("m_date"),
                     m_by = row.Field<Int32?>("m_by"),
                     AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV"),
                     AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine"),
                     AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV"),
                     line_type_more = row.Field<Int16?>("line_type_more"),
                     identification_id = row.Field<Int64?>("identification_id"),
                     line_action = row.Field<Int32?>("line_action"),
                     time_entry_id = row.Field<Int32?>("time_entry_id"),
                     Dim = row.Field<string>("Dim"),
                     serial_number = row.Field<string>("serial_number"),
                     batch_number = row.Field<string>("batch_number")
                 }).ToList().Where(x => x.Antal - x.FakAntal != 0.00m).ToList();

                return listLinesHead;

            }
            catch (Exception e)
            {

                // Logged under #FULL without the column list, and an empty list is returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs make_sales_line_data_list_from_table_alt (#FULL)", e, "");
                return new List<sales_line_class.sales_line_data>();

            }

        }


        /// <summary>
        /// Maps every row like make_sales_line_data_list_from_table_alt, with the same non-nullable
        /// id, and keeps only lines whose LevAntal is not 0.00. A null LevAntal compares as not
        /// equal, so it is kept. Example: LevAntal 0 is dropped, while LevAntal 2.5 and LevAntal
        /// null are both kept. Any failure is logged and gives an empty list.
        /// </summary>
        public static List<sales_line_class.sales_line_data> make_sales_line_data_list_from_table_lever_nu(DataTable dt_lines)
        {

            try
            {

                List<sales_line_class.sales_line_data> listLinesHead =
                (from row in dt_lines.AsEnumerable()
                 select new sales_line_class.sales_line_data
                 {
                     id = row.Field<int>("id"),
                     Company = row.Field<Int32>("Company"),
                     BilagsType = row.Field<Int32>("BilagsType"),
                     BilagsNr = row.Field<Int32>("BilagsNr"),
                     LinieNr = row.Field<Int16>("LinieNr"),
                     LinieType = row.Field<Int16?>("LinieType"),
                     VareNr = row.Field<string>("VareNr"),
                     Betegnelse = row.Field<string>("Betegnelse"),
                     Antal = row.Field<decimal?>("Antal"),
                     Enhed = row.Field<string>("Enhed"),
                     RabatPct = row.Field<decimal?>("RabatPct"),
                     Pris = row.Field<decimal?>("Pris"),
                     Ialt = row.Field<decimal?>("Ialt"),
                     VareMomsKode = row.Field<Int32?>("VareMomsKode"),
                     VareGruppe = row.Field<Int32?>("VareGruppe"),
                     VareKøbsPris = row.Field<decimal?>("VareKøbsPris"),
                     VareSalgsFinansNr = row.Field<string>("VareSalgsFinansNr"),
                     VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                     LagerFinansNr = row.Field<string>("LagerFinansNr"),
                     LeveringsDato = row.Field<DateTime?>("LeveringsDato"),
                     VægtPrEnhed = row.Field<decimal?>("VægtPrEnhed"),
                     LagerKode = row.Field<Int32?>("LagerKode"),
                     Lokation = row.Field<string>("Lokation"),
                     IntrastatLøbeNr = row.Field<decimal?>("IntrastatLøbeNr"),
                     TransaktionsArt = row.Field<string>("TransaktionsArt"),
                     TransportMåde = row.Field<string>("TransportMåde"),
                     Lager = row.Field<string>("Lager"),
                     BatchNr = row.Field<string>("BatchNr"),
                     SnBnKode = row.Field<Int16?>("SnBnKode"),
                     MomsPct = row.Field<decimal?>("MomsPct"),
                     Moms = row.Field<decimal?>("Moms"),
                     AfgiftPrEnhed = row.Field<decimal?>("AfgiftPrEnhed"),
                     EkspNr = row.Field<string>("EkspNr"),
                     StrTab = row.Field<Int16?>("StrTab"),
                     StrKod = row.Field<Int16?>("StrKod"),
                     Varetype = row.Field<Int16?>("Varetype"),
                     HovedVareNr = row.Field<string>("HovedVareNr"),
                     OrdreAntal = row.Field<decimal?>("OrdreAntal"),
                     LevAntal = row.Field<decimal?>("LevAntal"),
                     RestAntal = row.Field<decimal?>("RestAntal"),
                     InColli = row.Field<bool?>("InColli"),
                     FakAntal = row.Field<decimal?>("FakAntal"),
                     FlgseddelAntal = row.Field<decimal?>("FlgseddelAntal"),
                     LevAntal_tmp = row.Field<decimal?>("LevAntal_tmp"),
                     FakHvd_id = row.Field<Int32?>("FakHvd_id"),
                     avance = row.Field<decimal?>("avance"),
                     list_price = row.Field<decimal?>("list_price"),
                     PrisRV = row.Field<decimal?>("PrisRV"),
                     IaltRV = row.Field<decimal?>("IaltRV"),
                     MomsRV = row.Field<decimal?>("MomsRV"),
                     note = row.Field<string>("note"),
                     came_from = row.Field<string>("came_from"),
                     c_date = row.Field<DateTime?>("c_date"),
                     c_by = row.Field<Int32?>("c_by"),
                     m_date = row.Field<DateTime?>("m_date"),
                     m_by = row.Field<Int32?>("m_by"),
                     AfgiftPrEnhedRV = row.Field<decimal?>("AfgiftPrEnhedRV"),
                     AfgiftPrLine = row.Field<decimal?>("AfgiftPrLine"),
                     AfgiftPrLineRV = row.Field<decimal?>("AfgiftPrLineRV"),
                     line_type_more = row.Field<Int16?>("line_type_more"),
                     identification_id = row.Field<Int64?>("identification_id"),
                     line_action = row.Field<Int32?>("line_action"),
                     time_entry_id = row.Field<Int32?>("time_entry_id"),
                     Dim = row.Field<string>("Dim"),
                     serial_number = row.Field<string>("serial_number"),
                     batch_number = row.Field<string>("batch_number")
                 }).ToList().Where(x => x.LevAntal != 0.00m).ToList();

                return listLinesHead;

            }
            catch (Exception e)
            {

                // Logged under the same #FULL tag as the _alt reader; only the method name in the
                // text tells the two apart.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs make_sales_line_data_list_from_table_lever_nu (#FULL)", e, "");
                return new List<sales_line_class.sales_line_data>();

            }

        }
        

        /// <summary>
        /// Writes dataList[i] into the existing row _dt.Rows[i] for each index and adds no rows.
        /// Object order must therefore match row order, and the table needs at least as many rows
        /// as the list. If the list is longer, each extra object throws IndexOutOfRangeException on
        /// every column; each is logged and the method still returns true. Rows past the end of the
        /// list are left untouched. No change check is made, so true means the loop ran, not that
        /// any value differed.
        /// </summary>
        public static bool set_datatable_from_sales_line_list<sales_line_data>(List<sales_line_data> dataList, DataTable _dt) where sales_line_data : class
        {
            bool value_changed = false;
            string _debugTag01 = "";
            try
            {

                if (dataList != null)
                {
                    for (int i = 0; i <= dataList.Count() - 1; i++)
                    {
                        // Columns are visited in table order for every index; _debugTag01 follows
                        // them so the outer message can name the last one reached.
                        foreach (DataColumn cols in _dt.Columns)
                        {
                            try
                            {
                                _debugTag01 = cols.ColumnName;
                                // The property is looked up on the runtime type of dataList[i], so
                                // list elements of different classes are each matched by their own
                                // properties.
                                _dt.Rows[i][cols.ColumnName] = dataList[i].GetType().GetProperty(cols.ColumnName).GetValue(dataList[i], null);
                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs set_datatable_from_sales_line_list() (#ColumnName: " + _debugTag01 + ")", er, "");
                            }

                        }
                    }

                    // Set even when the list is empty or every column write failed.
                    value_changed = true;
                }
                else
                {
                    value_changed = false;
                }


            }
            catch (Exception er)
            {

                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _debugTag01 + " - " + er.Message);
                value_changed = false;
            }

            return value_changed;


        }

        /// <summary>
        /// Writes one object's same-named properties into _dt.Rows[_index] and returns the same
        /// DataTable instance it was given. With a null object the table comes back untouched.
        /// There is no outer try: a null _dt throws to the caller, while an out-of-range _index
        /// only produces one logged error per column.
        /// </summary>
        public static DataTable set_datatable_from_sales_line_list<sales_line_data>(sales_line_data dataList, DataTable _dt, int _index) where sales_line_data : class
        {

            String _colname = "";

            if (dataList != null)
            {
                foreach (DataColumn cols in _dt.Columns)
                {
                    try
                    {
                        _colname = cols.ColumnName;
                        // No change check is made; update_datatable_from_sales_line_list is the
                        // variant that reports whether the row changed.
                        _dt.Rows[_index][cols.ColumnName] = dataList.GetType().GetProperty(cols.ColumnName).GetValue(dataList, null);
                    }
                    catch (Exception er)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs set_datatable_from_sales_line_list() (#ColumnName: " + _colname + ")", er, "");
                    }

                }

            }

            return _dt;


        }

        /// <summary>
        /// DataSet form of the overload above; it returns the same _ds. An unknown _table_name
        /// makes Tables return null, and the column loop then throws NullReferenceException to the
        /// caller, because nothing here catches it.
        /// </summary>
        public static DataSet set_datatable_from_sales_line_list<sales_line_data>(sales_line_data dataList, DataSet _ds, String _table_name, int _index) where sales_line_data : class
        {
            String _colname = "";

            if (dataList != null)
            {
                foreach (DataColumn cols in _ds.Tables[_table_name].Columns)
                {
                    try
                    {
                        _colname = cols.ColumnName;
                        // Per-column failures, including an out-of-range _index, are logged and
                        // skipped, so the caller gets _ds back either way.
                        _ds.Tables[_table_name].Rows[_index][cols.ColumnName] = dataList.GetType().GetProperty(cols.ColumnName).GetValue(dataList, null);
                    }
                    catch (Exception er)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs set_datatable_from_sales_line_list() (#ColumnName: " + _colname + ")", er, "");
                    }

                }

            }

            return _ds;


        }

        /// <summary>
        /// Writes one record into row _row_index; see the list overload below.
        /// </summary>
        public static bool update_datatable_from_sales_line_list<sales_line_data>(sales_line_data data, DataTable _dt, int _row_index) where sales_line_data : class
        {
            // has_changes is left null, so the result comes from GetChangedColumns on the row. ref
            // _dt refers to this method's own parameter; the called overload writes into its rows
            // but never replaces it.
            return update_datatable_from_sales_line_list(new List<sales_line_data> { data }, ref _dt, _row_index);
        }

        /// <summary>
        /// Copies property values from each object into the existing row _dt.Rows[_row_index], as
        /// the head update does, but turns null property values into DBNull.Value first. With
        /// has_changes null, the result is true once GetChangedColumns finds changed columns after
        /// any object. With has_changes set, that value is returned as is and the change check is
        /// skipped. A null or empty dataList returns false whatever has_changes holds.
        /// </summary>
        public static bool update_datatable_from_sales_line_list<sales_line_data>(List<sales_line_data> dataList, ref DataTable _dt, int _row_index, bool? has_changes = null) where sales_line_data : class
        {

            // With has_changes null this only moves from false to true; with has_changes set it is
            // reassigned to that same value on every object.
            bool value_changed = false;
            string _colname = "";

            try
            {

                if (dataList != null)
                {
                    foreach (sales_line_data data in dataList)
                    {

                        foreach (DataColumn cols in _dt.Columns)
                        {
                            try
                            {
                                _colname = cols.ColumnName;
                                object _val = data.GetType().GetProperty(cols.ColumnName).GetValue(data, null);
                                // DBNull.Value is the DataTable's marker for a missing value, so a
                                // null from a decimal? or string property is stored as that
                                // marker.
                                if (_val == null) _val = DBNull.Value;
                                _dt.Rows[_row_index][cols.ColumnName] = _val;

                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_line_list() (#ColumnName: " + _colname + ")", er, "");
                            }
                        }



                        // The row is inspected only when the caller gives no answer; the
                        // single-object overload above always takes this path.
                        if (has_changes == null)
                        {

                            List<DataColumn> m = null;

                            m = GetChangedColumns(_dt.Rows[_row_index]);

                            if (m.Count > 0)
                            {
                                value_changed = true;
                            }
                        }
                        else
                        {
                            bool _hc = false;
                            // Convert.ToString of the boxed bool gives "True" or "False", and
                            // TryParse turns that back into the bool. has_changes = false
                            // therefore returns false even if the row's values did change.
                            bool.TryParse(Convert.ToString(has_changes), out _hc);
                            value_changed = _hc;

                        }

                    }

                }

            }
            catch (Exception er)
            {
                // Unlike the head update, this catch only logs and shows nothing to the user. The
                // method then returns the value reached so far, which may be true from an earlier
                // object.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_line_list() 1 (#ColumnName: " + _colname + ")", er, "");
            }

            return value_changed;
        }

        /// <summary>
        /// DataSet form of the list update without the has_changes parameter: the result is true
        /// once GetChangedColumns reports changes after any object. An unknown _table_name makes
        /// Tables return null; the column loop then throws, the outer catch logs it, and false is
        /// returned.
        /// </summary>
        public static bool update_datatable_from_sales_line_list<sales_line_data>(List<sales_line_data> dataList, DataSet _ds, String _table_name, int _row_index) where sales_line_data : class
        {

            bool value_changed = false;
            string _colname = "";

            try
            {

                if (dataList != null)
                {
                    foreach (sales_line_data data in dataList)
                    {

                        foreach (DataColumn cols in _ds.Tables[_table_name].Columns)
                        {
                            try
                            {
                                _colname = cols.ColumnName;
                                // The value is written as returned, with no null-to-DBNull step,
                                // unlike the DataTable overload above.
                                _ds.Tables[_table_name].Rows[_row_index][cols.ColumnName] = data.GetType().GetProperty(cols.ColumnName).GetValue(data, null);
                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_line_list() (#ColumnName: " + _colname + ")", er, "");
                            }
                        }

                        List<DataColumn> m = null;

                        // A _row_index outside the table logs one error per column above and then
                        // throws here to the outer catch.
                        m = GetChangedColumns(_ds.Tables[_table_name].Rows[_row_index]);

                        if (m.Count > 0)
                        {
                            value_changed = true;
                        }

                    }

                }

            }
            catch (Exception er)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_line_list() 2 (#ColumnName: " + _colname + ")", er, "");
            }

            return value_changed;
        }



        /// <summary>
        /// Appends one new row per object in dataList, filled from same-named public properties,
        /// and calls AcceptChanges after each Add, with the same steps and results as
        /// insert_datatable_from_sales_head_list. Returns true for any non-null list, including an
        /// empty one. A failing Rows.Add shows a message box and returns false, leaving the rows
        /// already added in place.
        /// </summary>
        public static bool insert_datatable_from_system_kladde_sales_list<SystemKladdeSales>(List<SystemKladdeSales> dataList, DataTable _dt) where SystemKladdeSales : class
        {
            bool _valueSet = false;
            string _debug01Tag = "";
            try
            {
                if (dataList != null)
                {
                    for (int i = 0; i <= dataList.Count() - 1; i++)
                    {
                        DataRow _row = _dt.NewRow();
                        foreach (DataColumn cols in _dt.Columns)
                        {
                            try
                            {
                                _debug01Tag = cols.ColumnName;
                                _row[cols.ColumnName] = dataList[i].GetType().GetProperty(cols.ColumnName).GetValue(dataList[i], null);
                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs inset_datatable_from_system_kladde_sales_list() (#ColumnName: " + _debug01Tag + ")", er, "");
                            }

                        }

                        _dt.Rows.Add(_row);
                        // Commits the whole table after each row, so the inserted rows read as
                        // Unchanged and are not picked up as additions by GetChanges or a
                        // DataAdapter update.
                        _dt.AcceptChanges();
                    }
                    _valueSet = true;
                }
                else
                {
                    _valueSet = false;
                }


            }
            catch (Exception er)
            {
                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _debug01Tag + " - " + er.Message);
                _valueSet = false;
            }

            return _valueSet;


        }

        /// <summary>
        /// Writes dataList[i] into the existing row _dt.Rows[i], like
        /// set_datatable_from_sales_line_list. The table must already hold a row for each object,
        /// extra objects only log per-column errors, and any non-null list returns true without a
        /// change check. A null dataList returns false; a failure outside the column loop shows a
        /// message box and returns false.
        /// </summary>
        public static bool set_datatable_from_system_kladde_sales_list<SystemKladdeSales>(List<SystemKladdeSales> dataList, DataTable _dt) where SystemKladdeSales : class
        {
            bool _valueSet = false;
            string _debug01Tag = "";
            try
            {
                if (dataList != null)
                {
                    for (int i = 0; i <= dataList.Count() - 1; i++)
                    {

                        foreach (DataColumn cols in _dt.Columns)
                        {
                            try
                            {
                                _debug01Tag = cols.ColumnName;
                                // No rows are added here; when the table does not yet have the
                                // rows, insert_datatable_from_system_kladde_sales_list creates
                                // them.
                                _dt.Rows[i][cols.ColumnName] = dataList[i].GetType().GetProperty(cols.ColumnName).GetValue(dataList[i], null);
                            }
                            catch (Exception er)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs set_datatable_from_system_kladde_sales_list() (#ColumnName: " + _debug01Tag + ")", er, "");
                            }

                        }


                    }
                    _valueSet = true;
                }
                else
                {
                    _valueSet = false;
                }


            }
            catch (Exception er)
            {
                // The message names the last column reached, which is the one being written if the
                // failure came from the column loop's setup.
                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _debug01Tag + " - " + er.Message);
                _valueSet = false;
            }

            return _valueSet;


        }



    }
}
