using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;
using Xunit;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Tests
{
    // Posting (043 BookingFuncs) through the entry the sales order screen calls, on rows the test makes.
    [Collection("Database")]
    public class PostingTests : IDisposable
    {
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
        private static readonly DateTime Day = new DateTime(2026, 6, 15);

        public PostingTests()
        {
            File.WriteAllText(_file, "<settings><add key=\"Database\" value=\"" + DatabaseTests.Conn + "\" /></settings>");
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            GlobalVar._CurrentUserId = 1;
            DbFunctionsAll.supresserrormessages = true;
            Exec("DELETE FROM FasteKonti WHERE Company = 1; DELETE FROM KONTSALE WHERE Company = 1;"
                + " DELETE FROM Debitor WHERE DebitorNr = 'PT-D1'; DELETE FROM Vare WHERE VareNr = 'PT-1';"
                + " INSERT INTO FasteKonti (Company, UdgMoms, IndgMoms, Fejlkonto, BundRabatSalg, BundRabatKob, LinjeRabatSalg, LinjeRabatKob, RoundingAccount)"
                + " VALUES (1, '14100', '14200', '99999', '1070', '2070', '1060', '2060', '99990');"
                + " UPDATE DEBGRP SET SamleFinansNr = '5600' WHERE Company = 1 AND GruppeNr = 1;"
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode) VALUES (1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, is_active) VALUES (1, 'PT-1', 1, 'Posting vare', 40, 100, 40, 10, 2, 1);");
        }

        public void Dispose()
        {
            DbFunctionsAll.supresserrormessages = false;
            File.Delete(_file);
        }

        private static object Exec(string sql, params SqlParameter[] p) => DatabaseTests.Exec(sql, p);

        private static DataTable Rows(string sql, params SqlParameter[] p)
        {
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            using (var da = new SqlDataAdapter(sql, cn))
            {
                da.SelectCommand.Parameters.AddRange(p);
                var dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        // A sales invoice (type 4) on FAKHVD_TMP/FAKLIN_TMP for PT-D1 with one line of item PT-1: antal x 100, 25 % VAT.
        private static int MakeSalesInvoice(decimal antal)
        {
            decimal net = antal * 100m, vat = net * 0.25m;
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code,"
                // The amounts and flags the order screen's create_fakhvd_tmp_TA always writes (0 / false when unset).
                + " VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV, invoice_type,"
                + " excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id)"
                + " VALUES (1, 4, 0, @d, @d, @d, 1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 100, @net, 0, 0, @net, 25, @vat, @ialt, @net, 1,"
                + " 0, 0, 0, 0, 0, 0, @net, @vat, @ialt, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@d", Day), new SqlParameter("@net", net), new SqlParameter("@vat", vat), new SqlParameter("@ialt", net + vat)));
            Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris,"
                + " VareSalgsFinansNr, VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code)"
                + " VALUES (1, 4, 0, 1, @type, 'PT-1', 'Posting vare', @antal, 'stk', 0, 100, @net, 1, 1, 40, '1010', '1310', '5500', @d, 25, @vat, @antal, @antal, 0, @antal, @id, 100, @net, @vat, 1)",
                new SqlParameter("@type", (int)FakturaLineTypes.Vare), new SqlParameter("@antal", antal), new SqlParameter("@net", net), new SqlParameter("@vat", vat),
                new SqlParameter("@d", Day), new SqlParameter("@id", id));
            return id;
        }

        // Books the temporary invoice as the sales order screen does (sales_order_form: book_sales_invoice_one_conn_partial_delivery
        // with the head and lines read back from the temporary tables).
        private static bool BookSales(int tmpId, ref int bilagsType, ref int bilagsNr, ref string error)
        {
            string accountError = "";
            int fakHvdId = 0;
            using (var c = new db_conn("PostingTests", false))
            {
                DataTable head = Rows("SELECT * FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId));
                DataTable lines = Rows("SELECT * FROM FAKLIN_TMP WHERE FakHvd_id = @id ORDER BY LinieNr", new SqlParameter("@id", tmpId));
                return new BookingFuncs().book_sales_invoice_one_conn_partial_delivery(
                    list_converter.make_sales_head_data_list_from_table(head), list_converter.make_sales_line_data_list_from_table(lines),
                    list_converter.make_sales_head_data_list_from_table(head), list_converter.make_sales_line_data_list_from_table(lines),
                    ref bilagsType, "Faktura", ref bilagsNr, tmpId, false, ref fakHvdId, ref error, ref accountError, 0,
                    InvoiceMethod.Full, c.da, c.cn);
            }
        }

        [Fact]
        public void A_sales_invoice_is_refused_without_an_error_account_or_lines_and_posts_nothing()
        {
            Exec("UPDATE FasteKonti SET Fejlkonto = NULL WHERE Company = 1");
            int tmpId = MakeSalesInvoice(1m);
            int bilagsType = 4, bilagsNr = 0;
            string error = "";
            int before = Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter"));

            Assert.False(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error));
            Assert.Contains("ingen fejlkonto", error);

            Exec("UPDATE FasteKonti SET Fejlkonto = '99999' WHERE Company = 1; DELETE FROM FAKLIN_TMP WHERE FakHvd_id = @id", new SqlParameter("@id", tmpId));
            error = "";
            Assert.False(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error));
            Assert.Contains("ingen linjer", error);

            Assert.Equal(before, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter")));
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId))));
        }
    }
}
