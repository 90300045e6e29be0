using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.Dallelix;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // A till sale posted (PosMenuClicked "Dallelix Kasse": the register picker, then LandaroPosSale2). Finishing the sale
    // makes the register customer's invoice from the receipt and books it at once, unless posting waits for the cash
    // statement; the cash itself is posted with the cash statement.
    [Collection("Database")]
    public class PosInvoicePostingTests
    {
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // The text of a message box (Mono's message box draws it, so it is no control's Text).
        internal static string MessageText(Form f) =>
            Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));

        private static string Row(string sql) => Convert.ToString(Exec(sql));

        private static void CleanUp()
        {
            Exec("DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 92); DELETE FROM PosPayLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 92); DELETE FROM PosKart WHERE KasseNo = 92;"
                + " DELETE FROM PosPayType WHERE PayType = 'PP-Kontant'; DELETE FROM PosKasseKart WHERE KasseNo = 92; DELETE FROM Medarbejder WHERE PosUserId = 92; UPDATE PosSettings SET ItemPriceInclVat = 0 WHERE Company = 1;"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PP-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PP-1';"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PP-1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PP-1';"
                + " DELETE FROM InvenTransactions WHERE item_number = 'PP-V1'; DELETE FROM Vare WHERE VareNr = 'PP-V1'; DELETE FROM Debpost WHERE KontoNr = 'PP-1'; DELETE FROM Debitor WHERE DebitorNr = 'PP-1';"
                + " DELETE FROM Finansposter WHERE KontoNr IN ('97501', '97502', '97504', '97509') OR Tekst LIKE '%(D:PP-1 %';"
                + " DELETE FROM FinansKonti WHERE KontoNr IN ('97501', '97502', '97504', '97509');"
                + " DELETE FROM KONTSALE WHERE Company = 1; DELETE FROM SystemKladde WHERE UserId = 1 AND Company = 1");
        }

        // Register 92 selling to customer PP-1 (paying net 8 days unless terms is null), item PP-V1 at 100 on its card, the
        // chart and posting rules of a sale, and the till settings (the item card's prices include VAT or not).
        internal static void MakeShop(bool pricesInclVat, int? terms = 1)
        {
            CleanUp();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PP-1', 'Kontantkunde', 1, 'DKK', 1, 1, @t, 1);"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '97501', 'Kasse', 'Status', 97501), (1, '97502', 'Salg', 'Drift', 97502),"
                + " (1, '97504', 'Debitorer', 'Status', 97504), (1, '97509', 'Fejl', 'Status', 97509);"
                + " UPDATE DEBGRP SET SamleFinansNr = '97504' WHERE Company = 1 AND GruppeNr = 1;"
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '97502', '97502', '97502');"
                + " INSERT INTO PosPayType (Company, PayType, FinansKonto, IsCountType, IsBetalingsKort, IsAutomaticCard, IsRoundingType, RoundTo, MergeType, IsActive) VALUES (1, 'PP-Kontant', '97501', 1, 0, 0, 1, 0.5, 0, 1);"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect, FinansKontoBehold) VALUES (1, 92, 'Kasse 92', 0, 'PP-1', 500, 0, '97501');"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'PP-V1', 1, 'Kaffe', 40, 100, 2, 1);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole', 1, 1, 92, 'Ole');"
                + " UPDATE PosSettings SET ItemPriceInclVat = @v WHERE Company = 1",
                new SqlParameter("@t", (object)terms ?? DBNull.Value), new SqlParameter("@v", pricesInclVat));
            ProductTools.GetStaticProductsList(true);
        }

        // Opens the till of register 92 through the menu key, logs clerk 92 in and rings up one PP-V1 at the price the till
        // gives it; then (unless pay is 0) pays that price in cash and finishes the sale. Returns the till's price; the texts
        // of the messages shown go to messages.
        internal static decimal Sell(decimal pay, List<string> messages)
        {
            // The company's standard VAT code, as the company choice sets it (the host does not).
            int stdVat = GlobalVar.ActiveStdMomsKode;
            GlobalVar.ActiveStdMomsKode = Convert.ToInt32(Exec("SELECT StdMomsKode FROM FIRMINFO WHERE Company = 1"));
            GlobalVar.FixedAccounts = null;
            MainFormHost.Errors.Clear();
            LandaroPosSale2 till = null;
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "92";
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                if (f is NorroNixShow payment)
                {
                    // The clerk picks cash, types the amount received and closes the payment.
                    try
                    {
                        Field<Control>(payment, "ucbPayType").Text = "PP-Kontant";
                        Field<UltraNumericEditor>(payment, "TbxPayNow").Value = pay;
                        Call(payment, "buMakeBetaling_Click", payment, EventArgs.Empty);
                        Call(payment, "buOk_Click", payment, EventArgs.Empty);
                        messages.Add("paid " + payment.DialogResult);
                    }
                    finally { if (payment.DialogResult != DialogResult.OK) payment.Close(); }
                    return true;
                }
                messages.Add(MessageText(f));
                return false;
            };
            try
            {
                till = MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0);
                Assert.True(till != null, string.Join("\n", messages));
                till._runWaitForm?.CloseWaitForm(0);
                MainFormHost.Errors.Clear();
                // Mono's BindingSource refuses the relation of an empty receipt, so the receipt's head is made first,
                // as ringing up its first item makes it.
                Call(till, "MakePayKart");
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "92";
                Call(till, "TbxEmployeeNo_KeyDown", till, new KeyEventArgs(Keys.Return));
                // The item number typed on the display and Enter pressed: the till looks the item up and prices it.
                Field<Control>(till, "tbDisplay").Text = "PP-V1";
                Call(till, "tbDisplay_KeyDown", till, new KeyEventArgs(Keys.Return));
                decimal price = Convert.ToDecimal(Field<UltraNumericEditor>(till, "tbPris").Value);
                if (pay == 0) return price;
                Call(till, "buF3_Click", till, EventArgs.Empty);
                // The finished sale opens a new, empty receipt (MakeNewBon), whose lines Mono's BindingSource can't bind either.
                var fault = Record.Exception(() => Call(till, "buBetaling_Click", till, EventArgs.Empty));
                Assert.True(fault == null || fault.InnerException.StackTrace.Contains("MakeNewBon"), Convert.ToString(fault));
                Assert.Contains("paid OK", messages);
                Assert.Empty(MainFormHost.Errors);
                return price;
            }
            finally
            {
                MainFormHost.OnDialog = null;
                till?.Dispose();
                GlobalVar.ActiveStdMomsKode = stdVat;
                GlobalVar.FixedAccounts = null;
            }
        }

        // Runs a test and puts back what it changed: its rows, the customer group's account and the till's settings (the
        // till saves the company's defaults when it finds none).
        internal static void Run(Action test)
        {
            _ = MainFormHost.Main;
            string group = Row("SELECT SamleFinansNr FROM DEBGRP WHERE Company = 1 AND GruppeNr = 1");
            string settings = Row("SELECT ParmIniFile FROM Parameters WHERE Company = 1 AND ParmName = 'pos_settings' AND ParmUserId = 0");
            bool wait = Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements;
            try { test(); }
            finally
            {
                CleanUp();
                Exec("UPDATE DEBGRP SET SamleFinansNr = @g WHERE Company = 1 AND GruppeNr = 1", new SqlParameter("@g", group == "" ? (object)DBNull.Value : group));
                Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements = wait;
                Exec(settings == "" ? "DELETE FROM Parameters WHERE Company = 1 AND ParmName = 'pos_settings' AND ParmUserId = 0"
                    : "UPDATE Parameters SET ParmIniFile = @s WHERE Company = 1 AND ParmName = 'pos_settings' AND ParmUserId = 0", new SqlParameter("@s", settings));
            }
        }

        [Fact]
        public void Till_sale_paid_in_cash_posts_the_registers_customer_invoice_to_the_sales_and_VAT_accounts()
        {
            Run(() =>
            {
                MakeShop(true);
                var messages = new List<string>();
                // The item card's 100 includes VAT, so the till sells it at 100.
                Assert.Equal(100m, Sell(100m, messages));
                int bon = Convert.ToInt32(Exec("SELECT BonNo FROM PosKart WHERE KasseNo = 92 AND BonNo > 0"));
                // Posted: the draft is gone, the invoice booked under the receipt's number with the till's line.
                Assert.Equal("0", Row("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'PP-1'"));
                Assert.Equal("4|Pos " + bon + "|PP-V1", Row("SELECT CAST(h.BilagsType AS varchar(5)) + '|' + h.Alfa1 + '|' + l.VareNr FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PP-1'"));
                int voucher = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PP-1'"));
                decimal net = Convert.ToDecimal(Exec("SELECT Subtotal FROM FAKHVD WHERE FakKundeNr = 'PP-1'"));
                decimal total = Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD WHERE FakKundeNr = 'PP-1'"));
                // The line is priced without VAT and the VAT is added once: the customer owes the 100 that was paid.
                Assert.Equal(new[] { 80m, 80m, 100m }, new[] { Convert.ToDecimal(Exec("SELECT l.Pris FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PP-1'")), net, total });
                // The customer owes the invoice; the sale and its VAT are credited, the customers' collective account debited.
                Assert.Equal(voucher + "|" + total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "|P-Salg", Row("SELECT CAST(BilagsNr AS varchar(10)) + '|' + CAST(BelobRV AS varchar(20)) + '|' + LEFT(Tekst, 6) FROM Debpost WHERE KontoNr = 'PP-1'"));
                string vat = Row("SELECT UdgåendeFinansNr FROM KONTMOMS WHERE Company = 1 AND Nr = 1 AND Valuta = 'DKK'");
                Assert.Equal(new[] { -net, total, net - total }, new[] { "97502", "97504", vat }.Select(a => Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Finansposter WHERE KontoNr = @a AND BilagsNr = @v",
                    new SqlParameter("@a", a), new SqlParameter("@v", voucher)))));
                Assert.DoesNotContain(messages, m => m.Contains("bogføring"));
            });
        }

        [Fact]
        public void Till_adds_VAT_to_the_item_cards_price_unless_the_settings_say_it_includes_VAT()
        {
            Run(() =>
            {
                MakeShop(false);
                Assert.Equal(125m, Sell(0m, new List<string>()));
            });
        }

        [Fact]
        public void Till_sale_stays_an_unposted_invoice_while_posting_waits_for_the_cash_statement_or_when_posting_fails()
        {
            string Unposted() => Row("SELECT CAST(COUNT(*) AS varchar(5)) FROM FAKHVD_TMP WHERE FakKundeNr = 'PP-1'") + "|" + Row("SELECT CAST(COUNT(*) AS varchar(5)) FROM FAKHVD WHERE FakKundeNr = 'PP-1'")
                + "|" + Row("SELECT CAST(COUNT(*) AS varchar(5)) FROM Finansposter WHERE Tekst LIKE '%(D:PP-1 %'");
            var messages = new List<string>();
            Run(() =>
            {
                MakeShop(true);
                // Saved as the settings screen saves it; the till loads it when it opens.
                Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements = true;
                Landaro.Parameters.pos_settings.save_settings(1, 0, 1);
                Sell(100m, messages);
                Assert.Equal("1|0|0", Unposted());
                Assert.DoesNotContain(messages, m => m.Contains("bogføring"));
            });
            Run(() =>
            {
                // A customer without payment terms can't be invoiced: the clerk is told, the draft stays, nothing is posted.
                MakeShop(true, null);
                Sell(100m, messages);
                Assert.Equal("1|0|0", Unposted());
                Assert.Contains(messages, m => m.StartsWith("Der opstod en fejl ved bogføring."));
            });
        }
    }
}
