/*
 * Turns one sales-head database row into a sales_head_data object. Each column is read by name
 * with DataRow.Field<T>, and any database null in a numeric, boolean or date column is replaced by
 * a fixed default. Text columns are copied as read and stay null when empty. The method is static
 * and keeps no state, so it can be called once per row of a table in any order.
 */
using Landaro.Utilities.Enities;
using System;
using System.Data;
using static Landaro.Utilities.Enities.sales_head_class;

namespace Landaro.Utilities
{
    public partial class list_converter
    {

        /// <summary>
        /// The row must contain every column named below, spelled exactly, since Field&lt;T&gt;
        /// throws ArgumentException for a missing column name. The stored type must also match the
        /// requested type, otherwise Field&lt;T&gt; throws InvalidCastException. For example,
        /// FakKundeGruppe, LevKundeGruppe and BetalBetNr are read as short, so their columns must
        /// hold Int16, not Int32. Kurs and the other amounts are read as decimal, so the column
        /// must hold decimal values and not double.
        /// </summary>
        internal static sales_head_data to_sales_head_data(DataRow row)
		{
			// Each nullable read that falls back with ?? loses the difference between a database
			// null and a real default. A null Kurs becomes 0.00M and a null Locked becomes false,
			// so they look the same as a stored zero or false. A null BilagsDato, ForfaldsDato,
			// LeveringsDato, EDato, m_date or c_date becomes DateTime.Today, which is the local
			// date at midnight. DateTime.Today is read separately for each of those fields, so
			// conversions on different days give different values for the same null column.
			// Callers cannot tell a missing date from one stored as today.
			return new sales_head_data
			{
				id = row.Field<int?>("id") ?? 0,
				Company = row.Field<int?>("Company") ?? 0,
				BilagsType = row.Field<int?>("BilagsType") ?? 0,
				BilagsNr = row.Field<int?>("BilagsNr") ?? 0,
				Locked = row.Field<bool?>("Locked") ?? false,
				LockedBy = row.Field<string>("LockedBy"),
				BilagsDato = row.Field<DateTime?>("BilagsDato") ?? DateTime.Today,
				ForfaldsDato = row.Field<DateTime?>("ForfaldsDato") ?? DateTime.Today,
				LeveringsDato = row.Field<DateTime?>("LeveringsDato") ?? DateTime.Today,
				MomsKode = row.Field<int?>("MomsKode") ?? 0,
				StdMomsKtoNr = row.Field<int?>("StdMomsKtoNr") ?? 0,
				FakKundeNr = row.Field<string>("FakKundeNr"),
				FakKundeNavn = row.Field<string>("FakKundeNavn"),
				FakKundeAtt = row.Field<string>("FakKundeAtt"),
				FakKundeAdr1 = row.Field<string>("FakKundeAdr1"),
				FakKundeAdr2 = row.Field<string>("FakKundeAdr2"),
				FakKundePostNr = row.Field<string>("FakKundePostNr"),
				FakKundeBy = row.Field<string>("FakKundeBy"),
				FakKundeGruppe = row.Field<short?>("FakKundeGruppe") ?? 0,
				FakKundeFinansKonto = row.Field<string>("FakKundeFinansKonto"),
				FakKundeDim = row.Field<string>("FakKundeDim"),
				LevKundeNr = row.Field<string>("LevKundeNr"),
				LevKundeNavn = row.Field<string>("LevKundeNavn"),
				LevKundeAtt = row.Field<string>("LevKundeAtt"),
				LevKundeAdr1 = row.Field<string>("LevKundeAdr1"),
				LevKundeAdr2 = row.Field<string>("LevKundeAdr2"),
				LevKundePostNr = row.Field<string>("LevKundePostNr"),
				LevKundeBy = row.Field<string>("LevKundeBy"),
				LevKundeGruppe = row.Field<short?>("LevKundeGruppe") ?? 0,
				DebPrisKode = row.Field<string>("DebPrisKode"),
				BetalBetNr = row.Field<short?>("BetalBetNr") ?? 0,
				BetalBetTxt = row.Field<string>("BetalBetTxt"),
				Levering = row.Field<string>("Levering"),
				OrdreNr = row.Field<int?>("OrdreNr") ?? 0,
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
				ProjNr = row.Field<int?>("ProjNr") ?? 0,
				KontantRabat = row.Field<decimal?>("KontantRabat") ?? 0.00M,
				EkspNr = row.Field<string>("EkspNr"),
				Kasse = row.Field<string>("Kasse"),
				PBSNr = row.Field<string>("PBSNr"),
				EDato = row.Field<DateTime?>("EDato") ?? DateTime.Today,
				PDFviaEmail = row.Field<bool?>("PDFviaEmail") ?? false,
				PDFEmail = row.Field<string>("PDFEmail"),
				ReportFile_Id = row.Field<int?>("ReportFile_Id") ?? 0,
				Betalingskontrol = row.Field<string>("Betalingskontrol"),
				FIK_ID = row.Field<string>("FIK_ID"),
				EANNr = row.Field<string>("EANNr"),
				EANKontakt = row.Field<string>("EANKontakt"),
				KundeReference = row.Field<string>("KundeReference"),
				OrdreReference = row.Field<string>("OrdreReference"),
				FinansKontoNo = row.Field<string>("FinansKontoNo"),
				OrdreStatus = row.Field<string>("OrdreStatus"),
				OrdreStatus_id = row.Field<int?>("OrdreStatus_id") ?? 0,
				FakUdlaest = row.Field<bool?>("FakUdlaest") ?? false,
				OIO_invoice = row.Field<bool?>("OIO_invoice") ?? false,
				print_invoice = row.Field<bool?>("print_invoice") ?? false,
				FakKundeLand = row.Field<string>("FakKundeLand"),
				CreatedFrom = row.Field<int?>("CreatedFrom") ?? 0,
				hvd_id = row.Field<int?>("hvd_id") ?? 0,
				hvd_id_tmp = row.Field<int?>("hvd_id_tmp") ?? 0,
				SubtotalRV = row.Field<decimal?>("SubtotalRV") ?? 0.00M,
				MomspligtigtRV = row.Field<decimal?>("MomspligtigtRV") ?? 0.00M,
				MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00M,
				IaltRV = row.Field<decimal?>("IaltRV") ?? 0.00M,
				m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
				c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
				m_by = row.Field<int?>("m_by") ?? 0,
				c_by = row.Field<int?>("c_by") ?? 0,
				oio_filename = row.Field<string>("oio_filename"),
				invoice_type = row.Field<int?>("invoice_type") ?? 0,
				popuptext_invoice = row.Field<string>("popuptext_invoice"),
				excise_tax_hvd = row.Field<decimal?>("excise_tax_hvd") ?? 0.00M,
				excise_tax_hvd_RV = row.Field<decimal?>("excise_tax_hvd_RV") ?? 0.00M,
				is_not_detail_invoice = row.Field<bool?>("is_not_detail_invoice") ?? false,
				not_detail_line_text = row.Field<string>("not_detail_line_text"),
				not_detail_line_amount = row.Field<decimal?>("not_detail_line_amount") ?? 0.00M,
				order_processing = row.Field<int?>("order_processing") ?? 0,
				Dim = row.Field<string>("Dim"),
				department = row.Field<int?>("department") ?? 0,
				tax_code = row.Field<int?>("tax_code") ?? 0,
				no_excise_tax = row.Field<bool?>("no_excise_tax") ?? false,
				LevKundeEmail = row.Field<string>("LevKundeEmail"),
				LevKundeTlf = row.Field<string>("LevKundeTlf"),
				LevKundeMobil = row.Field<string>("LevKundeMobil"),
				delivery_id = row.Field<int?>("delivery_id") ?? 0
			};

        }
    }
}
