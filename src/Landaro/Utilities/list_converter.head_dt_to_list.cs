/*
 * Turns each row of a sales-head DataTable into one sales_head_class.sales_head_data object and
 * returns them all as a list, in the table's row order. The single static method reads every
 * column by name with the typed DataRow.Field accessor. Nullable value columns are collapsed to
 * their type's default, and text columns pass through as they are. The class is partial, and
 * nothing here keeps state, so calls can be made in any order and from any thread that owns its
 * own table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Landaro.Utilities.Enities;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// The table must carry every column named in the initializer, spelled exactly, including
        /// the non-ASCII names such as VægtIalt and TransportMåde. Reading an absent column name
        /// throws ArgumentException rather than yielding a default. A null table throws
        /// ArgumentNullException from AsEnumerable. A table with no rows returns an empty list, not
        /// null.
        /// </summary>
        public static List<sales_head_class.sales_head_data> head_dt_to_list(DataTable dt)
        {
            // Each value column is read as a nullable type and then defaulted, so DBNull never
            // throws but also can't be told apart from a real value. For example, a row with
            // DBNull in Kurs and BilagsDato gives Kurs = 0m and BilagsDato = DateTime.MinValue,
            // the same as a stored zero rate. Strings keep DBNull as null. The requested type must
            // match the stored column type exactly, because Field unboxes. FakKundeGruppe,
            // LevKundeGruppe and BetalBetNr need Int16 columns, and an Int32 column there throws
            // InvalidCastException. The same holds for decimal columns read from double data.
            List<sales_head_class.sales_head_data> list = dt.AsEnumerable().Select(row =>
        new sales_head_class.sales_head_data
        {
            id = row.Field<int?>("id") ?? default(int),
            Company = row.Field<int?>("Company") ?? default(int),
            BilagsType = row.Field<int?>("BilagsType") ?? default(int),
            BilagsNr = row.Field<int?>("BilagsNr") ?? default(int),
            Locked = row.Field<bool?>("Locked") ?? default(bool),
            LockedBy = row.Field<string>("LockedBy"),
            BilagsDato = row.Field<DateTime?>("BilagsDato") ?? default(DateTime),
            ForfaldsDato = row.Field<DateTime?>("ForfaldsDato") ?? default(DateTime),
            LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? default(DateTime),
            MomsKode = row.Field<int?>("MomsKode") ?? default(int),
            StdMomsKtoNr = row.Field<int?>("StdMomsKtoNr") ?? default(int),
            FakKundeNr = row.Field<string>("FakKundeNr"),
            FakKundeNavn = row.Field<string>("FakKundeNavn"),
            FakKundeAtt = row.Field<string>("FakKundeAtt"),
            FakKundeAdr1 = row.Field<string>("FakKundeAdr1"),
            FakKundeAdr2 = row.Field<string>("FakKundeAdr2"),
            FakKundePostNr = row.Field<string>("FakKundePostNr"),
            FakKundeBy = row.Field<string>("FakKundeBy"),
            FakKundeGruppe = row.Field<Int16?>("FakKundeGruppe") ?? default(Int16),
            FakKundeFinansKonto = row.Field<string>("FakKundeFinansKonto"),
            FakKundeDim = row.Field<string>("FakKundeDim"),
            LevKundeNr = row.Field<string>("LevKundeNr"),
            LevKundeNavn = row.Field<string>("LevKundeNavn"),
            LevKundeAtt = row.Field<string>("LevKundeAtt"),
            LevKundeAdr1 = row.Field<string>("LevKundeAdr1"),
            LevKundeAdr2 = row.Field<string>("LevKundeAdr2"),
            LevKundePostNr = row.Field<string>("LevKundePostNr"),
            LevKundeBy = row.Field<string>("LevKundeBy"),
            LevKundeGruppe = row.Field<Int16?>("LevKundeGruppe") ?? default(Int16),
            DebPrisKode = row.Field<string>("DebPrisKode"),
            BetalBetNr = row.Field<Int16?>("BetalBetNr") ?? default(Int16),
            BetalBetTxt = row.Field<string>("BetalBetTxt"),
            Levering = row.Field<string>("Levering"),
            OrdreNr = row.Field<int?>("OrdreNr") ?? default(int),
            Valuta = row.Field<string>("Valuta"),
            Kurs = row.Field<decimal?>("Kurs") ?? default(decimal),
            Subtotal = row.Field<decimal?>("Subtotal") ?? default(decimal),
            BundRabatPct = row.Field<decimal?>("BundRabatPct") ?? default(decimal),
            Fragt = row.Field<decimal?>("Fragt") ?? default(decimal),
            Momspligtigt = row.Field<decimal?>("Momspligtigt") ?? default(decimal),
            MomsPct = row.Field<decimal?>("MomsPct") ?? default(decimal),
            Moms = row.Field<decimal?>("Moms") ?? default(decimal),
            Ialt = row.Field<decimal?>("Ialt") ?? default(decimal),
            Alfa1 = row.Field<string>("Alfa1"),
            Alfa2 = row.Field<string>("Alfa2"),
            Alfa3 = row.Field<string>("Alfa3"),
            VægtIalt = row.Field<decimal?>("VægtIalt") ?? default(decimal),
            TransaktionsArt = row.Field<string>("TransaktionsArt"),
            TransportMåde = row.Field<string>("TransportMåde"),
            ProjNr = row.Field<int?>("ProjNr") ?? default(int),
            KontantRabat = row.Field<decimal?>("KontantRabat") ?? default(decimal),
            EkspNr = row.Field<string>("EkspNr"),
            Kasse = row.Field<string>("Kasse"),
            PBSNr = row.Field<string>("PBSNr"),
            EDato = row.Field<DateTime?>("EDato") ?? default(DateTime),
            PDFviaEmail = row.Field<bool?>("PDFviaEmail") ?? default(bool),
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
            FakUdlaest = row.Field<bool?>("FakUdlaest") ?? default(bool),
            OIO_invoice = row.Field<bool?>("OIO_invoice") ?? default(bool),
            print_invoice = row.Field<bool?>("print_invoice") ?? default(bool),
            FakKundeLand = row.Field<string>("FakKundeLand"),
            CreatedFrom = row.Field<int?>("CreatedFrom") ?? default(int),
            hvd_id = row.Field<int?>("hvd_id") ?? default(int),
            hvd_id_tmp = row.Field<int?>("hvd_id_tmp") ?? default(int),
            SubtotalRV = row.Field<decimal?>("SubtotalRV") ?? default(decimal),
            MomspligtigtRV = row.Field<decimal?>("MomspligtigtRV") ?? default(decimal),
            MomsRV = row.Field<decimal?>("MomsRV") ?? default(decimal),
            IaltRV = row.Field<decimal?>("IaltRV") ?? default(decimal),
            m_date = row.Field<DateTime?>("m_date") ?? default(DateTime),
            c_date = row.Field<DateTime?>("c_date") ?? default(DateTime),
            m_by = row.Field<int?>("m_by") ?? default(int),
            c_by = row.Field<int?>("c_by") ?? default(int),
            oio_filename = row.Field<string>("oio_filename"),
            invoice_type = row.Field<int?>("invoice_type") ?? default(int),
            popuptext_invoice = row.Field<string>("popuptext_invoice"),

            excise_tax_hvd = row.Field<decimal?>("excise_tax_hvd") ?? default(decimal),
            excise_tax_hvd_RV = row.Field<decimal?>("excise_tax_hvd_RV") ?? default(decimal),
            
            is_not_detail_invoice = row.Field<bool?>("is_not_detail_invoice") ?? default(bool),//Levering(debitor) faktura som kontra
            not_detail_line_text = row.Field<string>("not_detail_line_text"),//Levering(debitor) faktura som kontra
            not_detail_line_amount = row.Field<decimal?>("not_detail_line_amount") ?? default(decimal),//Levering faktura som kontra

            order_processing = row.Field<int?>("order_processing") ?? default(int),//Gør ordren klar til verifiering

            Dim = row.Field<string>("Dim"),

            department = row.Field<int?>("department") ?? default(int),
            tax_code = row.Field<System.Nullable<Int32>>("tax_code") ?? default(Int32),
            no_excise_tax = row.Field<System.Nullable<Boolean>>("no_excise_tax") ?? default(Boolean),

            LevKundeEmail = row.Field<string>("LevKundeEmail"),
            LevKundeTlf = row.Field<string>("LevKundeTlf"),
            LevKundeMobil = row.Field<string>("LevKundeMobil"),
            delivery_id = row.Field<int?>("delivery_id") ?? default(int)


        }).ToList();

            // ToList has already run the whole projection before this return, so any
            // missing-column or cast failure is raised inside this method rather than later. The
            // caller gets a list that is independent of further row enumeration.
            return list;

        }
    }
}
