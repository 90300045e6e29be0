using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.Dallelix;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.PosInvoicePostingTests;

namespace Landaro.Tests
{
    // The till jobs (PosMenuClicked, 001 MainformLandaro.PosMenuClicked) that no other test runs.
    [Collection("Database")]
    public class CashRegisterAndStatementTests
    {
        private static string Row(string sql, params System.Data.SqlClient.SqlParameter[] parameters) => Convert.ToString(Exec(sql, parameters));

        // "Dallelix Kasse" with the customer setting that opens the other till (LandaroPosCashRegister): register 92 picked,
        // clerk 92 logged in, PP-V1 rung up, paid in cash and the sale finished; the register customer's invoice is posted.
        [Fact]
        public void Cash_register_till_sells_at_the_cards_VAT_inclusive_price_and_invoices_it_without_VAT()
        {
            bool setting = developer_settings.CustomerSetting00005;
            int stdVat = GlobalVar.ActiveStdMomsKode;
            var messages = new List<string>();
            try
            {
                Run(() =>
                {
                    MakeShop(true);
                    developer_settings.CustomerSetting00005 = true;
                    GlobalVar.ActiveStdMomsKode = Convert.ToInt32(Exec("SELECT StdMomsKode FROM FIRMINFO WHERE Company = 1"));
                    GlobalVar.FixedAccounts = null;
                    MainFormHost.Errors.Clear();
                    LandaroPosCashRegister till = null;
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
                            try
                            {
                                Field<Control>(payment, "ucbPayType").Text = "PP-Kontant";
                                Field<UltraNumericEditor>(payment, "TbxPayNow").Value = 100m;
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
                        till = MainFormHost.Open<LandaroPosCashRegister>("Pos", "Dallelix Kasse", "", 0);
                        Assert.True(till != null, string.Join("\n", messages));
                        till._runWaitForm?.CloseWaitForm(0);
                        MainFormHost.Errors.Clear();
                        // The receipt's head first, as ringing up its first item makes it (Mono's BindingSource refuses the
                        // relation of an empty receipt).
                        Call(till, "MakePayKart");
                        Field<RichTextBox>(till, "TbxEmployeeNo").Text = "92";
                        Call(till, "TbxEmployeeNo_KeyDown", till, new KeyEventArgs(Keys.Return));
                        Field<Control>(till, "tbDisplay").Text = "PP-V1";
                        Call(till, "tbDisplay_KeyDown", till, new KeyEventArgs(Keys.Return));
                        // The item goes on the receipt as the keys the till sends itself run; the settings say the card's 100
                        // includes VAT: the till sells it at 100.
                        var lines = Field<System.Data.DataSet>(till, "_dsPos").Tables["PosLine"];
                        Assert.Equal("PP-V1|100", string.Join(";", lines.Rows.Cast<System.Data.DataRow>().Select(r => r["ItemNumber"] + "|" + Convert.ToDecimal(r["ItemPrice"]).ToString("0.##"))));
                        // The finished sale opens a new, empty receipt (MakeNewBon), whose lines Mono's BindingSource can't bind.
                        var fault = Record.Exception(() => Call(till, "buBetaling_Click", till, EventArgs.Empty));
                        Assert.True(fault == null || fault.InnerException.StackTrace.Contains("MakeNewBon"), Convert.ToString(fault));
                        Assert.Contains("paid OK", messages);
                        Assert.Empty(MainFormHost.Errors);
                    }
                    finally
                    {
                        MainFormHost.OnDialog = null;
                        till?.Dispose();
                    }
                    // Finished under its receipt number, its invoice posted: the line without VAT, the VAT added once.
                    int bon = Convert.ToInt32(Exec("SELECT BonNo FROM PosKart WHERE KasseNo = 92 AND BonNo > 0"));
                    Assert.Equal("0", Row("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = 'PP-1'"));
                    Assert.Equal("Pos " + bon + "|PP-V1", Row("SELECT h.Alfa1 + '|' + l.VareNr FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PP-1'"));
                    Assert.Equal(new[] { 80m, 100m }, new[] { Convert.ToDecimal(Exec("SELECT l.Pris FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PP-1'")),
                        Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD WHERE FakKundeNr = 'PP-1'")) });
                    Assert.Equal(100m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE KontoNr = 'PP-1'")));
                });
            }
            finally
            {
                developer_settings.CustomerSetting00005 = setting;
                GlobalVar.ActiveStdMomsKode = stdVat;
                GlobalVar.FixedAccounts = null;
            }
        }

        // The cash register till pricing by discount group only, its customer paying 80 a piece from 5 of the group: 1, 3 and
        // 3 of PP-V1 rung up. The last 3 with the 3 before reach 6 and are sold at 80; the 1 left with the oldest line's 1
        // does not reach 5, so that line stays at 100.
        [Fact]
        public void Cash_register_till_prices_the_lines_that_reach_the_group_quantity_and_not_the_line_after_them()
        {
            bool setting = developer_settings.CustomerSetting00005;
            var messages = new List<string>();
            try
            {
                Run(() =>
                {
                    MakeShop(true);
                    developer_settings.CustomerSetting00005 = true;
                    Exec("UPDATE PosKasseKart SET UsePriceDiscount = 1, UsePriceDiscountGroupOnly = 1 WHERE KasseNo = 92; UPDATE Vare SET DiscountGroupId = 92 WHERE VareNr = 'PP-V1';"
                        + " DELETE FROM VareCustDiscount WHERE ItemRelation = 92;"
                        + " INSERT INTO VareCustDiscount (Company, ItemCode, ItemRelation, AccountCode, AccountRelation, DiscType, Qty, Rate) SELECT 1, 1, 92, 0, id, 2, '5', 80 FROM Debitor WHERE DebitorNr = 'PP-1'");
                    ProductTools.GetStaticProductsList(true);
                    MainFormHost.Errors.Clear();
                    LandaroPosCashRegister till = null;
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
                        messages.Add(MessageText(f));
                        return false;
                    };
                    try
                    {
                        till = MainFormHost.Open<LandaroPosCashRegister>("Pos", "Dallelix Kasse", "", 0);
                        Assert.True(till != null, string.Join("\n", messages));
                        till._runWaitForm?.CloseWaitForm(0);
                        MainFormHost.Errors.Clear();
                        Call(till, "MakePayKart");
                        Field<RichTextBox>(till, "TbxEmployeeNo").Text = "92";
                        Call(till, "TbxEmployeeNo_KeyDown", till, new KeyEventArgs(Keys.Return));
                        foreach (string entry in new[] { "1*PP-V1", "3*PP-V1", "3*PP-V1" })
                        {
                            Field<Control>(till, "tbDisplay").Text = entry;
                            Call(till, "tbDisplay_KeyDown", till, new KeyEventArgs(Keys.Return));
                        }
                        var lines = Field<System.Data.DataSet>(till, "_dsPos").Tables["PosLine"];
                        Assert.Equal("1|100;3|240;3|240", string.Join(";", lines.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["ItemQuantity"]).ToString("0.##") + "|" + Convert.ToDecimal(r["ItemAmount"]).ToString("0.##"))));
                        Assert.Empty(MainFormHost.Errors);
                    }
                    finally
                    {
                        MainFormHost.OnDialog = null;
                        till?.Dispose();
                        Exec("DELETE FROM VareCustDiscount WHERE ItemRelation = 92");
                    }
                });
            }
            finally
            {
                developer_settings.CustomerSetting00005 = setting;
            }
        }

        // "Kasseopgørelse": register 1 picked, the clerk logged in, six 100 notes counted and 200 put in the bank, the
        // count approved: the day's count is saved, the evening balance becomes the register's morning balance and the
        // register is freed. With the dealer's flag (MasterStatus) the key opens the older count screen, which does the same.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Cash_statement_approved_saves_the_count_and_carries_the_evening_balance_to_the_register(bool dealer)
        {
            _ = MainFormHost.Main;
            bool master = GlobalVar.MasterInfo.MasterStatus;
            GlobalVar.MasterInfo.MasterStatus = dealer;
            void CleanUp() => Exec("DELETE FROM PosKasseKart; DELETE FROM PosKart WHERE Id = 'i20-1';"
                + " DELETE FROM PosPayLine WHERE Id = 'i20-1'; DELETE FROM PosCounted WHERE KasseNo = 1; DELETE FROM Medarbejder WHERE PosUserId = 7 AND Name = 'I20'");
            CleanUp();
            PosJobsTests.MakeRegister(false);
            // Today on register 1: 120 paid in cash for 100, 20 back.
            Exec("INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'I20', 1, 1, 7, 'Ole');"
                + " INSERT INTO PosKart (Id, Company, KasseNo, BonNo, BonDate, BonSalesType, AmountTotal, ByttePenge) VALUES ('i20-1', 1, 1, 9921, GETDATE(), 0, 100, 20);"
                + " INSERT INTO PosPayLine (Id, LineNumber, Company, PayType, Amount, AmountRounded) VALUES ('i20-1', 1, 1, 'Kontant', 120, 0)");
            var messages = new List<string>();
            try
            {
                var form = PosJobsTests.OpenWithRegister<Form>("Kasseopgørelse", 1, messages);
                Assert.True(form != null, string.Join("\n", messages));
                Assert.IsType(dealer ? typeof(LandaroDailyCashStatements_old) : typeof(LandaroDailyCashStatements), form);
                using (form)
                {
                    // The clerk's number typed on the display for the number field and Enter pressed (the older screen: typed
                    // into the field and its login button clicked); the first count of the register is confirmed (its warning
                    // of gaps in the counts answered Yes), then the field's own Enter.
                    var asked = new List<string>();
                    MainFormHost.OnDialog = f =>
                    {
                        asked.Add(string.Join(" ", f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text).Where(t => t.Length > 0)));
                        f.DialogResult = DialogResult.Yes;
                        return true;
                    };
                    try
                    {
                        if (dealer)
                        {
                            Field<Control>(form, "tbMedarbejderNo").Text = "7";
                            Call(form, "BtnOpenLogin_Click", form, EventArgs.Empty);
                        }
                        else
                        {
                            Call(form, "tbMedarbejderNo_Enter", form, EventArgs.Empty);
                            Field<Control>(form, "tbDisplay").Text = "7";
                            Call(form, "tbDisplay_KeyDown", form, new KeyEventArgs(Keys.Return));
                        }
                    }
                    finally { MainFormHost.OnDialog = null; }
                    Assert.True(Field<bool>(form, "_loggedIn"), string.Join("\n", asked));
                    if (!dealer && Field<Control>(form, "paMedArbejderLogin").Visible) Call(form, "tbMedarbejderNo_KeyDown", form, new KeyEventArgs(Keys.Return));
                    Field<UltraNumericEditor>(form, "tbOptael100kr").Value = 6;
                    Call(form, "tbOptael100kr_KeyDown", form, new KeyEventArgs(Keys.Return));
                    Field<UltraNumericEditor>(form, "tbIndsaetBank").Value = 200;
                    Call(form, "tbIndsaetBank_KeyDown", form, new KeyEventArgs(Keys.Return));
                    var shown = new List<string>();
                    MainFormHost.OnDialog = f => { shown.Add(f.Text + " " + MessageText(f)); return false; };
                    try { Call(form, "buGodkendKasseOptaelling_Click", form, EventArgs.Empty); }
                    finally { MainFormHost.OnDialog = null; }
                    Assert.True(form.IsDisposed, string.Join("\n", shown));
                }
                // The older screen keeps the bank deposit as money out of the till (negative).
                Assert.Equal("500|600|100|" + (dealer ? "-200" : "200") + "|0|400", Row("SELECT CAST(CAST(StartCashBalance AS int) AS varchar(9)) + '|' + CAST(CAST(CountOfDay AS int) AS varchar(9)) + '|' + CAST(CAST(CashSale AS int) AS varchar(9))"
                    + " + '|' + CAST(CAST(CashInBank AS int) AS varchar(9)) + '|' + CAST(CAST(CashDiff AS int) AS varchar(9)) + '|' + CAST(CAST(EndCashBalance AS int) AS varchar(9)) FROM PosCounted WHERE Company = 1 AND KasseNo = 1"));
                Assert.Equal("400|False", Row("SELECT CAST(CAST(MorgenBeholdning AS int) AS varchar(9)) FROM PosKasseKart WHERE KasseNo = 1") + "|" + Convert.ToString(Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1")));
            }
            finally
            {
                GlobalVar.MasterInfo.MasterStatus = master;
                CleanUp();
            }
        }

        // "Kasseopgørelse" while the till's invoices wait for the cash statement: the booking date asked, the register's
        // waiting invoice (a till sale of register 92) locked and queued for posting on that date by the batch invoicing,
        // then the count opens on that date, which can't be changed.
        [Fact]
        public void Cash_statement_waiting_for_the_tills_invoices_queues_them_for_posting_first_and_counts_on_their_date()
        {
            var messages = new List<string>();
            Run(() =>
            {
                MakeShop(true);
                Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements = true;
                Landaro.Parameters.pos_settings.save_settings(1, 0, 1);
                Sell(100m, messages);
                int invoice = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PP-1'"));
                // The till closed as its clerk closes it.
                Exec("UPDATE PosKasseKart SET Locked = 0 WHERE KasseNo = 92");
                GlobalVar.finance_period_list.Clear();
                GlobalVar.SalesOrderToBook.Clear();
                LandaroDailyCashStatements form = null;
                bool picked = false;
                int submitted = 0;
                MainFormHost.OnDialog = f =>
                {
                    if (f is LandaroPosKasseValg valg && !picked)
                    {
                        picked = true;
                        valg.tbKasseNo.Text = "92";
                        valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                        return true;
                    }
                    // The booking date: today, as the prompt proposes it.
                    if (f is GlobalFormLib.SelectToDate date) { date.DialogResult = DialogResult.OK; return true; }
                    // The batch invoicing's own submit, on the invoices it lists checked; closed if it has not closed itself
                    // within five seconds.
                    if (f is Landaro.Salg.Forms.MassInvoicing mass && submitted++ == 0)
                    {
                        mass.BeginInvoke(new Action(() => Call(mass, "Btn_submit_Click", mass, EventArgs.Empty)));
                        return true;
                    }
                    if (f is Landaro.Salg.Forms.MassInvoicing) { if (submitted < 50) return true; messages.Add("batch invoicing not closed"); return false; }
                    messages.Add(f.Text + " " + MessageText(f));
                    return false;
                };
                try
                {
                    form = MainFormHost.Open<LandaroDailyCashStatements>("Pos", "Kasseopgørelse", "", 0);
                    Assert.True(form != null, string.Join("\n", messages));
                    Assert.Equal(DateTime.Today, form.cbDateForStatement.DateTime.Date);
                    Assert.False(form.cbDateForStatement.Enabled);
                    Assert.Equal(new[] { invoice }, GlobalVar.SalesOrderToBook.Select(o => o.Id).ToArray());
                    Assert.Equal("1|" + DateTime.Today.ToString("yyyy-MM-dd"), Row("SELECT CAST(CAST(Locked AS int) AS varchar(1)) + '|' + CONVERT(varchar(10), BilagsDato, 120) FROM FAKHVD_TMP WHERE id = @id AND AutoBookSettings IS NOT NULL",
                        new System.Data.SqlClient.SqlParameter("@id", invoice)));
                }
                finally
                {
                    MainFormHost.OnDialog = null;
                    form?.Dispose();
                    GlobalVar.SalesOrderToBook.Clear();
                    GlobalVar.finance_period_list.Clear();
                }
            });
        }
    }
}
