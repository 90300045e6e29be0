/*
 * Data-layer tests call DBFinansKonti, DBBilagFunc, DBKassekladde, DBFaste and db_accounting
 * directly against the test database. Each test first points GlobalVar.ConnectionString at Conn
 * and sets ActiveId to 1, inserts rows under fixed keys, and checks the stored or returned values.
 * Clean removes those keys before and after the tests that use it; the journal line test deletes
 * its own KasseKladde row.
 */
using System;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Data layer: ledger balances up to a date, header totals during a posting, a group's collective account.
    [Collection("Database")]
    public class LedgerDataLayerTests
    {
        /// <summary>
        /// Every key here, account 97655, document 97655, debtor I5-D1 and group 919, belongs only
        /// to these tests, so a run that stopped midway is cleared by the next one.
        /// </summary>
        private static void Clean() => Exec("DELETE FROM Finansposter WHERE KontoNr = '97655'; DELETE FROM FinansKonti WHERE KontoNr = '97655';"
            + " DELETE FROM FAKHVD_TMP WHERE BilagsNr = 97655; DELETE FROM Debitor WHERE DebitorNr = 'I5-D1'; DELETE FROM DEBGRP WHERE GruppeNr = 919");

        // 100 on 31 March and 50 on 1 April: the balances up to 31 March hold the 100 alone.
        [Fact]
        public void Account_balance_to_a_date_leaves_out_the_next_day()
        {
            Clean();
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            try
            {
                // Two postings straddle the end of March: 100 on the 31st and 50 on 1 April.
                Exec("INSERT INTO FinansKonti (Company, KontoNr, account_no, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97655', 97655, 'Bank I', 'Balance', 'Konto', 0, 0);"
                    + " INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV, BelobVAL, Dim) VALUES"
                    + " (1, '2026-03-31', 1, 'A', '97655', 100, 100, ''), (1, '2026-04-01', 2, 'B', '97655', 50, 50, '')");
                // Both lookups get the same from and to dates, so PERIODE and TOTAL cover the same
                // span, and both must be 100.
                DateTime from = new DateTime(2026, 3, 1), to = new DateTime(2026, 3, 31);
                using (var db = new DBFinansKonti())
                {
                    // The all-accounts query is narrowed to the test account; Single also fails if
                    // that account appears twice.
                    DataRow all = db.GetFinansKontiWithSaldo(from, to).Rows.Cast<DataRow>().Single(r => (string)r["KontoNr"] == "97655");
                    DataRow one = db.get_finansKonti_with_saldo_period("97655", from, to, from, to).Rows.Cast<DataRow>().Single();
                    foreach (DataRow r in new[] { all, one })
                        Assert.Equal(new[] { 100m, 100m }, new[] { Convert.ToDecimal(r["PERIODE"]), Convert.ToDecimal(r["TOTAL"]) });
                }
            }
            finally { Clean(); }
        }

        // The sales and purchase totals write the header while the posting transaction is open.
        [Fact]
        public void Header_totals_are_written_while_a_posting_transaction_is_open()
        {
            Clean();
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            // The header is inserted through Exec before the tracked connection is opened.
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsNr) VALUES (1, 97655); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // The two updates run while the tracked connection is open, and finally closes it even
            // when an assertion throws.
            GlobalVar.ConnectWithTracking();
            try
            {
                // The last amount of each call is the total the header must show: 125 in Ialt, and
                // 250 in IaltRV for the accounting-currency call.
                Assert.True(DBBilagFunc.Update_HVD_amounts("FAKHVD_TMP", 100, 100, 25, 125, id));
                Assert.True(DBBilagFunc.Update_HVD_amounts_RV("FAKHVD_TMP", 200, 200, 50, 250, id));
            }
            finally { GlobalVar.disConnectTracking(true); }
            try
            {
                // These are read after the tracked connection is closed, so they show the values
                // it left stored.
                Assert.Equal(125m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = " + id)));
                Assert.Equal(250m, Convert.ToDecimal(Exec("SELECT IaltRV FROM FAKHVD_TMP WHERE id = " + id)));
            }
            finally { Clean(); }
        }

        // A journal line of 125.00 gross and 100.00 net in the accounting currency keeps the net amount in NettoRV.
        [Fact]
        public void Journal_line_stores_its_net_amount_in_the_accounting_currency()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            // Gross 125 less VAT 25 leaves net 100, and the accounting-currency fields repeat
            // those amounts; KladdeId 97655 is the key for the lookup and cleanup.
            var line = new LandaroKasseKladdePost { KladdeId = 97655, Dato = new DateTime(2026, 3, 10), BilagsNr = 1, DType = "Finans", DKontoNr = "1000",
                Tekst = "Netto", MomsKode = "", Belob = 125m, MType = "Finans", Mkonto = "", Dim = "", Valuta = "DKK", Kurs = 100m, Moms = 25m, Netto = 100m,
                Eksternt_BilagsNr = "", post_type = "", due_date = new DateTime(2026, 3, 10), belobRV = 125m, nettoRV = 100m };
            try
            {
                Assert.True(new DBKassekladde().CreateKasseKladdeLinie(line, false));
                Assert.Equal(100m, Convert.ToDecimal(Exec("SELECT NettoRV FROM KasseKladde WHERE KladdeId = 97655")));
            }
            finally { Exec("DELETE FROM KasseKladde WHERE KladdeId = 97655"); }
        }

        // A customer group whose collective account is left empty posts to the error account (99999 in the seed).
        [Fact]
        public void Group_without_a_collective_account_falls_back_to_the_error_account()
        {
            Clean();
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            try
            {
                // The group is inserted with no collective account, and the debtor is placed in
                // it.
                Exec("INSERT INTO DEBGRP (GruppeNr, Company, Navn) VALUES (919, 1, 'Uden samlekonto');"
                    + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I5-D1', 'Kunde', 919, 'DKK', 1, 1)");
                // The fallback is checked twice: by debtor number through DBFaste and by group
                // number through db_accounting.
                Assert.Equal("99999", new DBFaste().GetDebSamleKonto("I5-D1"));
                using (var c = new db_conn("test", false))
                using (var acc = new db_accounting())
                    Assert.Equal("99999", acc.get_debtor_collect_account(919, c.da));
            }
            finally { Clean(); }
        }
    }
}
