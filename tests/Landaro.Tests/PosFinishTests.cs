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
using Landaro.Utilities.EF;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finishing a till sale. 002 FinishPOS stamps the receipt with its number and totals and posts its payment through
    // the register's cash journal; nothing in the program calls it yet, so it is called as its signature is meant to
    // be, on a sale that the test makes. The till (LandaroPosSale2) finishes its own sales: rung up, paid, numbered.
    [Collection("Database")]
    public class PosFinishTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // The text of a message box (Mono's message box draws it, so it is no control's Text).
        private static string MessageText(Form f) =>
            Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));

        private static void CleanUp()
        {
            Exec("DELETE FROM PosKart WHERE KasseNo = 91; DELETE FROM PosKasseKart WHERE KasseNo = 91; DELETE FROM Vare WHERE VareNr = 'PF-V1'; DELETE FROM Medarbejder WHERE PosUserId = 91;"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PF-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PF-1'; DELETE FROM InvenTransactions WHERE item_number = 'PF-V1'; DELETE FROM PosLine WHERE Company = 1 AND ItemNumber = 'PF-V1'; DELETE FROM PosPayLine WHERE PayType = 'PF-Kontant'");
            Exec("DELETE FROM PosKart WHERE Id = 'pf-1'; DELETE FROM PosLine WHERE Id = 'pf-1'; DELETE FROM PosPayLine WHERE Id = 'pf-1';"
                + " DELETE FROM PosPayType WHERE PayType = 'PF-Kontant';"
                + " DELETE FROM FAKHVD WHERE FakKundeNr = 'PF-1'; DELETE FROM Debpost WHERE KontoNr = 'PF-1'; DELETE FROM Debitor WHERE DebitorNr = 'PF-1';"
                + " DELETE FROM Finansposter WHERE KontoNr IN ('97401', '1490') OR Tekst LIKE '%PF-1%';"
                + " DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn LIKE 'Salgsordre/POS kladde (Kasse 91)%');"
                + " DELETE FROM KasseKladder WHERE Kladdenavn LIKE 'Salgsordre/POS kladde (Kasse 91)%';"
                + " DELETE FROM KasseKladdeBogf WHERE DKontoNr = 'PF-1'; DELETE FROM KasseKladderBogf WHERE name LIKE 'Salgsordre/POS kladde (Kasse 91)%'; DELETE FROM FinansKonti WHERE KontoNr = '97401'");
        }

        // The accounts, the cash pay type and customer PF-1, and (unless lines is 0) a receipt pf-1 of register 91 with
        // lines of the given amount (VAT included) paid in cash with the given rounding.
        private static void MakeSale(decimal lines, decimal paid, decimal rounded)
        {
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, is_active) VALUES (1, 'PF-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1);"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97401', 'Kasse', 'Balance', 'Konto', 0, 0);"
                + " INSERT INTO PosPayType (Company, PayType, FinansKonto, IsCountType, IsBetalingsKort, IsAutomaticCard, IsRoundingType, RoundTo, MergeType, IsActive) VALUES (1, 'PF-Kontant', '97401', 1, 0, 0, 1, 0.5, 0, 1)");
            if (lines == 0) return;
            Exec("INSERT INTO PosKart (Id, Company, KasseNo, AmountTotal) VALUES ('pf-1', 1, 91, 0);"
                + " INSERT INTO PosLine (Id, LineNumber, Company, ItemAmount, CalcMoms) VALUES ('pf-1', 1, 1, @l, 1);"
                + " INSERT INTO PosPayLine (Id, LineNumber, Company, PayType, Amount, AmountRounded) VALUES ('pf-1', 1, 1, 'PF-Kontant', @p, @r)",
                new SqlParameter("@l", lines), new SqlParameter("@p", paid), new SqlParameter("@r", rounded));
        }

        // The register's receipt finished with the given end discount on the booked invoice 9401 of customer PF-1 (the
        // receipt printed when the register prints it at once, else the drawer opened).
        private static int Finish(decimal discount, decimal discountPct, bool printReceipt = false)
        {
            int invoice = Convert.ToInt32(Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, FakKundeNr, Alfa1) VALUES (1, 0, 9401, 'PF-1', 'Kontantsalg'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            GlobalVar.FixedAccounts = null;
            var register = new PosKasseKart { KasseNo = 91, PrintBonDirect = printReceipt, FinansKontoBehold = "97401", NummerSerieName = "Kassekladde" };
            FinishPOS.FinishPayment(new PosKart { Id = "pf-1", Company = 1, KasseNo = 91 }, new Landaro.Utilities.EF.PosSettings(), register,
                new Medarbejder { PosUserName = "Ole", PosUserId = 7 }, false, discount, discountPct, new FAKHVD { id = invoice, BilagsNr = 9401, FakKundeNr = "PF-1" });
            return invoice;
        }

        private static decimal Sum(string sql) => Convert.ToDecimal(Exec(sql));

        [Fact]
        public void Finishing_a_sale_stamps_the_receipt_and_posts_its_cash_payment_with_the_change()
        {
            _ = MainFormHost.Main;
            CleanUp();
            MakeSale(100m, 120m, 0m);
            try
            {
                MainFormHost.Dialogs.Clear();
                int invoice = Finish(0m, 0m, true);
                // The receipt went to the printer through its seeded report and layout: nothing asked or failed.
                Assert.Empty(MainFormHost.Dialogs);
                Assert.Equal("100.00|20.00|120.00|80.00|Ole|7", Convert.ToString(Exec(
                    "SELECT CAST(AmountTotal AS varchar(20)) + '|' + CAST(CAST(ByttePenge AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(PengeModtaget AS decimal(18,2)) AS varchar(20)) + '|' + CAST(Amount AS varchar(20)) + '|' + UserName + '|' + CAST(UserPosId AS varchar(10)) FROM PosKart WHERE Id = 'pf-1'")));
                int bon = Convert.ToInt32(Exec("SELECT BonNo FROM PosKart WHERE Id = 'pf-1'"));
                Assert.True(bon > 0);
                Assert.Equal(bon, Convert.ToInt32(Exec("SELECT BonId FROM PosPayLine WHERE Id = 'pf-1'")));
                Assert.Equal("Kontantsalg (Pos " + bon + ")", Convert.ToString(Exec("SELECT Alfa1 FROM FAKHVD WHERE id = " + invoice)));
                // Posted: 120 into the till, 20 back out of it; the customer is credited the 100 the sale was.
                Assert.Equal(100m, Sum("SELECT SUM(BelobRV) FROM Finansposter WHERE KontoNr = '97401'"));
                Assert.Equal(-100m, Sum("SELECT SUM(BelobRV) FROM Debpost WHERE KontoNr = 'PF-1'"));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladder WHERE Kladdenavn LIKE 'Salgsordre/POS kladde (Kasse 91)%'")));
            }
            finally
            {
                CleanUp();
                GlobalVar.FixedAccounts = null;
            }
        }

        [Fact]
        public void Finishing_a_sale_with_an_end_discount_takes_it_off_the_VAT_lines_and_posts_the_rounding_to_the_fixed_account()
        {
            _ = MainFormHost.Main;
            CleanUp();
            // Lines of 124.80 less 25.00 at the end is 99.80, paid with 100.00 rounded up by 0.20.
            MakeSale(124.8m, 100m, 0.2m);
            try
            {
                Finish(25m, 20m);
                Assert.Equal("99.80|124.80|79.84|19.96|0.00", Convert.ToString(Exec(
                    "SELECT CAST(AmountTotal AS varchar(20)) + '|' + CAST(AmountTotalBeforeDiscount AS varchar(20)) + '|' + CAST(Amount AS varchar(20)) + '|' + CAST(AmountVat AS varchar(20)) + '|' + CAST(CAST(ByttePenge AS decimal(18,2)) AS varchar(20)) FROM PosKart WHERE Id = 'pf-1'")));
                Assert.Equal(100m, Sum("SELECT SUM(BelobRV) FROM Finansposter WHERE KontoNr = '97401'"));
                Assert.Equal(-0.2m, Sum("SELECT SUM(BelobRV) FROM Finansposter WHERE KontoNr = '1490'"));
                Assert.Equal(-99.8m, Sum("SELECT SUM(BelobRV) FROM Debpost WHERE KontoNr = 'PF-1'"));
            }
            finally
            {
                CleanUp();
                GlobalVar.FixedAccounts = null;
            }
        }

        // The till (PosMenuClicked "Dallelix Kasse"): an item rung up, paid in cash, the sale finished and its invoice made.
        [Fact]
        public void Till_sale_rung_up_and_paid_in_cash_is_finished_and_invoiced_to_the_registers_customer()
        {
            _ = MainFormHost.Main;
            CleanUp();
            MakeSale(0m, 0m, 0m);
            Exec("INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect, FinansKontoBehold) VALUES (1, 91, 'Kasse 91', 0, 'PF-1', 500, 0, '97401');"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'PF-V1', 1, 'Kaffe', 40, 100, 2, 1);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole', 1, 1, 91, 'Ole');"
                // Prices rung up include VAT (the POS settings screen's choice); the payment screen shows each amount
                // in the settings' second currency as well.
                + " UPDATE PosSettings SET ItemPriceInclVat = 1 WHERE Company = 1");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            LandaroPosSale2 till = null;
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "91";
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                if (f is NorroNixShow pay)
                {
                    // The clerk picks cash and types the 120 received.
                    Field<Control>(pay, "ucbPayType").Text = "PF-Kontant";
                    Field<UltraNumericEditor>(pay, "TbxPayNow").Value = 120m;
                    Call(pay, "buMakeBetaling_Click", pay, EventArgs.Empty);
                    Call(pay, "buOk_Click", pay, EventArgs.Empty);
                    messages.Add("paid " + pay.DialogResult);
                    Assert.Equal(DialogResult.OK, pay.DialogResult);
                    return true;
                }
                messages.Add(f.GetType().Name + ": " + MessageText(f));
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
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "91";
                Call(till, "TbxEmployeeNo_KeyDown", till, new KeyEventArgs(Keys.Return));
                string id = Convert.ToString(Exec("SELECT Id FROM PosKart WHERE KasseNo = 91"));
                Field<Control>(till, "tbVareNo").Text = "PF-V1";
                Call(till, "tbVareNo_Leave", till, EventArgs.Empty);
                Field<UltraNumericEditor>(till, "tbAntal").Value = 1m;
                Field<UltraNumericEditor>(till, "tbPris").Value = 100m;
                Call(till, "buF3_Click", till, EventArgs.Empty);
                // The finished sale opens a new, empty receipt (MakeNewBon), whose lines Mono's BindingSource can't bind either.
                var fault = Record.Exception(() => Call(till, "buBetaling_Click", till, EventArgs.Empty));
                Assert.True(fault == null || fault.InnerException.StackTrace.Contains("MakeNewBon"), Convert.ToString(fault));
                Assert.Equal(new[] { "paid" }, messages.Where(m => m.StartsWith("paid")).Select(m => m.Substring(0, 4)));
                // Finished: the receipt numbered and stamped with its total, the 20 given back and the clerk; its pay line tagged.
                int bon = Convert.ToInt32(Exec("SELECT BonNo FROM PosKart WHERE Id = @i", new SqlParameter("@i", id)));
                Assert.True(bon > 0);
                Assert.Equal("100.00|20.00|Ole|91", Convert.ToString(Exec("SELECT CAST(AmountTotal AS varchar(20)) + '|' + CAST(CAST(ByttePenge AS decimal(18,2)) AS varchar(20)) + '|' + UserName + '|' + CAST(UserPosId AS varchar(10)) FROM PosKart WHERE Id = @i", new SqlParameter("@i", id))));
                Assert.Equal(bon, Convert.ToInt32(Exec("SELECT BonId FROM PosPayLine WHERE Id = @i AND PayType = 'PF-Kontant' AND Amount = 120", new SqlParameter("@i", id))));
                // The sales invoice made from the receipt: the register's customer, the receipt's number, its item line.
                Assert.Equal("4|Pos " + bon + "|PF-V1|1.00|100.00|1", Convert.ToString(Exec("SELECT CAST(h.BilagsType AS varchar(5)) + '|' + h.Alfa1 + '|' + l.VareNr + '|' + CAST(CAST(l.Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(l.Ialt AS varchar(20)) + '|' + CAST(l.LinieType AS varchar(5))"
                    + " FROM FAKHVD_TMP h JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PF-1'")));
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec("UPDATE PosSettings SET ItemPriceInclVat = 0 WHERE Company = 1");
                CleanUp();
                GlobalVar.FixedAccounts = null;
            }
        }
    }
}
