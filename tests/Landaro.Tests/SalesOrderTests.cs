using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // Salgsordre: the posting that the order's booking (BookSalesOrder), the POS and the interest run call
    // (018 BookSalesInvoice), on a draft invoice the test makes; the chart and customer rows are those of PostingTests.
    [Collection("Database")]
    public class SalesOrderTests : IDisposable
    {
        private readonly PostingTests _setup = new PostingTests();
        private static readonly DateTime Day = new DateTime(2026, 6, 15);

        public void Dispose() => _setup.Dispose();

        private static object Exec(string sql, params SqlParameter[] p) => DatabaseTests.Exec(sql, p);

        // A draft invoice for PT-D1 with one line of item PT-1: 2 x 100 + 25 % VAT.
        private static int MakeDraft(string betegnelse)
        {
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code, BetalBetNr,"
                + " VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV, invoice_type,"
                + " excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id)"
                + " VALUES (1, 4, 9001, @d, @d, @d, 1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 100, 200, 0, 0, 200, 25, 50, 250, 200, 1, 1,"
                + " 0, 0, 0, 0, 0, 0, 200, 50, 250, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@d", Day)));
            Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris,"
                + " VareSalgsFinansNr, VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from)"
                + " VALUES (1, 4, 9001, 1, 1, 'PT-1', @b, 2, 'stk', 0, 100, 200, 1, 1, 40, '1010', '1310', '5500', @d, 25, 50, 2, 2, 0, 0, @id, 100, 200, 50, 1, 0, 0, '')",
                new SqlParameter("@b", betegnelse), new SqlParameter("@d", Day), new SqlParameter("@id", id));
            return id;
        }

        private static List<MsgList> Book(int tmpId, ref int fakHvdId)
        {
            using (var c = new db_conn("SalesOrderTests", false))
                return Landaro.Salg.BookSalesInvoice.book_Invoice_WithOutPrint(tmpId, ref fakHvdId, Day, InvoiceMethod.Alt, c.da, c.cn);
        }

        [Fact]
        public void A_draft_invoice_posts_through_BookSalesInvoice_to_the_posted_invoice_and_the_debtor()
        {
            int tmpId = MakeDraft("Posting vare"), fakHvdId = 0;

            var msgs = Book(tmpId, ref fakHvdId);

            Assert.False(msgs.Any(m => m.Type == "ERROR"), string.Join(" | ", msgs.Select(m => m.Text)));
            Assert.True(fakHvdId > 0);
            Assert.Equal(4, Convert.ToInt32(Exec("SELECT BilagsType FROM FAKHVD WHERE id = @id", new SqlParameter("@id", fakHvdId))));
            int bilagsNr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE id = @id", new SqlParameter("@id", fakHvdId)));
            Assert.Equal(250m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
        }

        [Fact]
        public void A_line_without_a_description_is_refused_and_nothing_is_posted()
        {
            int tmpId = MakeDraft(""), fakHvdId = 0;

            var msgs = Book(tmpId, ref fakHvdId);

            Assert.Contains(msgs, m => m.Type == "ERROR" && m.Text.Contains("Mangler en beskrivelse"));
            Assert.Equal(0, fakHvdId);
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId))));
        }
    }
}
