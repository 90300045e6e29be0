using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Dallelix;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The POS jobs of PosMenuClicked (001 MainformLandaro.PosMenuClicked) that PosTests does not take.
    [Collection("Database")]
    public class PosJobsTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Typing into a bound editor and leaving it writes the value to the row.
        internal static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // The text of a message box (Mono's message box draws it, so it is no control's Text).
        private static string MessageText(Form f) =>
            Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));

        // Opens a key whose register picker comes first: the picker is answered with the register number,
        // the messages that follow are recorded and closed.
        internal static T OpenWithRegister<T>(string key, int register, System.Collections.Generic.List<string> messages) where T : Form
        {
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = register.ToString();
                    // Clicked from the picker's own message loop, so that a message it shows is seen in turn.
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                if (MessageText(f) != "") messages.Add(MessageText(f));
                return false;
            };
            try { return MainFormHost.Open<T>("Pos", key, "", 0); }
            finally { MainFormHost.OnDialog = null; }
        }

        internal static void MakeRegister(bool locked, bool useFinance = false) =>
            Exec("INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, UseFinance, MorgenBeholdning, BookedForced, FinansKontoBehold) " +
                 "VALUES (1, 1, 'Kasse 1', @l, 'POS-1', @f, 500, 1, '58917')", new System.Data.SqlClient.SqlParameter("@l", locked), new System.Data.SqlClient.SqlParameter("@f", useFinance));

        [Fact]
        public void Receipts_report_key_only_says_it_is_not_available()
        {
            var main = MainFormHost.Main;
            var messages = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f => { messages.Add(MessageText(f)); return false; };
            Form[] before = main.MdiChildren;
            try { MainFormHost.Open<Form>("Pos", "Bonér", "", 2); }
            finally { MainFormHost.OnDialog = null; }
            Assert.Equal(new[] { "Ikke tilgængelig i denne version" }, messages);
            Assert.Equal(before.Length, main.MdiChildren.Length);
        }

        [Fact]
        public void Cash_statement_counts_the_days_cash_of_the_chosen_register_and_locks_it()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosKasseKart");
            Exec("DELETE FROM PosKart WHERE BonNo IN (9911, 9912, 9913)");
            Exec("DELETE FROM PosPayLine WHERE Id LIKE 'pj-%'");
            MakeRegister(false);
            // Today on register 1: paid 120 in cash, 20 back; yesterday's and register 2's sales are not this count's.
            Exec("INSERT INTO PosKart (Id, Company, KasseNo, BonNo, BonDate, BonSalesType, AmountTotal, ByttePenge) VALUES " +
                 "('pj-1', 1, 1, 9911, GETDATE(), 0, 100, 20), ('pj-2', 1, 1, 9912, DATEADD(day, -1, GETDATE()), 0, 40, 0), ('pj-3', 1, 2, 9913, GETDATE(), 0, 50, 0)");
            Exec("INSERT INTO PosPayLine (Id, LineNumber, Company, PayType, Amount, AmountRounded) VALUES " +
                 "('pj-1', 1, 1, 'Kontant', 120, 0), ('pj-2', 1, 1, 'Kontant', 40, 0), ('pj-3', 1, 1, 'Kontant', 50, 0)");
            try
            {
                var messages = new System.Collections.Generic.List<string>();
                using (var form = OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 1, messages))
                {
                    Assert.True(form != null, string.Join("\n", messages));
                    Assert.Equal(100m, Convert.ToDecimal(Field<UltraNumericEditor>(form, "tbOptaelDagSalg").Value));
                    Assert.Equal(500m, Convert.ToDecimal(Field<UltraNumericEditor>(form, "tbMorgenBeholdning").Value));
                    Assert.Equal(true, Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1"));
                }
            }
            finally
            {
                Exec("DELETE FROM PosKasseKart");
                Exec("DELETE FROM PosKart WHERE BonNo IN (9911, 9912, 9913)");
                Exec("DELETE FROM PosPayLine WHERE Id LIKE 'pj-%'");
            }
        }

        // The day's cash is what the drawer took: a receipt's change comes off once and a line of a counted pay type counts as
        // that type only. With the seed's one counted type: 187,50 paid Dankort 100 + Kontant 100 (12,50 back) and 62,50 in
        // cash; then with a second counted type "Euro" made on Betalingstyper: 187,50 paid 200 in cash (12,50 back) and 62,50.
        [Fact]
        public void Cash_statement_takes_a_receipts_change_once_and_a_counted_types_line_only_as_that_type()
        {
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM PosKasseKart; DELETE FROM PosKart WHERE Id LIKE 'pc-%'; DELETE FROM PosPayLine WHERE Id LIKE 'pc-%'; DELETE FROM PosPayType WHERE PayType = 'Euro'";
            Exec(clean);
            MakeRegister(false);
            var messages = new System.Collections.Generic.List<string>();
            // The day's cash, cash sales, bank card and other card totals the statement shows for the receipts and pay lines.
            Func<string, decimal[]> day = lines =>
            {
                Exec("DELETE FROM PosKart WHERE Id LIKE 'pc-%'; DELETE FROM PosPayLine WHERE Id LIKE 'pc-%'; UPDATE PosKasseKart SET Locked = 0");
                Exec("INSERT INTO PosKart (Id, Company, KasseNo, BonNo, BonDate, BonSalesType, AmountTotal, ByttePenge) VALUES ('pc-1', 1, 1, 9931, GETDATE(), 0, 187.5, 12.5), ('pc-2', 1, 1, 9932, GETDATE(), 0, 62.5, 0)");
                Exec("INSERT INTO PosPayLine (Id, LineNumber, Company, PayType, Amount, AmountRounded) VALUES " + lines + ", ('pc-2', 1, 1, 'Kontant', 62.5, 0)");
                using (var form = OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 1, messages))
                    return new[] { "tbOptaelDagSalg", "tbSalgKontDD", "tbOptaelDagSalgBank", "tbOptaelDagSalgAndre" }.Select(f => Convert.ToDecimal(Field<UltraNumericEditor>(form, f).Value)).ToArray();
            };
            try
            {
                Assert.Equal(new[] { 150m, 150m, 0m, 100m }, day("('pc-1', 1, 1, 'Dankort', 100, 0), ('pc-1', 2, 1, 'Kontant', 100, 0)"));
                using (var types = MainFormHost.Open<NorroNixTypes>("Pos", "Betalingstyper", "", 4))
                {
                    Tool(types, "add");
                    Type(Field<UltraTextEditor>(types, "tbText"), "Euro");
                    foreach (var box in new[] { "rbIsCountType", "rbIsActive" })
                    {
                        Field<CheckBox>(types, box).Checked = true;
                        Field<CheckBox>(types, box).DataBindings["Checked"].WriteValue();
                    }
                    Tool(types, "save");
                }
                Assert.Equal(new[] { 250m, 250m, 0m, 0m }, day("('pc-1', 1, 1, 'Kontant', 200, 0)"));
                Assert.Empty(messages);
            }
            finally
            {
                Exec(clean);
            }
        }

        // The dealer's older count screen with a second counted type "Euro": the day's 100 by Dankort counts once as other card
        // and the 62,50 in cash once as cash, not once for each counted type.
        [Fact]
        public void Dealer_cash_statement_takes_each_pay_line_once_with_two_counted_types()
        {
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM PosKasseKart; DELETE FROM PosKart WHERE Id LIKE 'pd-%'; DELETE FROM PosPayLine WHERE Id LIKE 'pd-%'; DELETE FROM PosPayType WHERE PayType = 'Euro'; DELETE FROM Medarbejder WHERE PosUserId = 93";
            Exec(clean);
            MakeRegister(false);
            Exec("INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'PD', 1, 1, 93, 'Ole');"
                + " INSERT INTO PosPayType (Company, PayType, IsCountType, IsBetalingsKort, IsAutomaticCard, IsRoundingType, RoundTo, MergeType, IsActive) VALUES (1, 'Euro', 1, 0, 0, 0, 0, 0, 1);"
                + " INSERT INTO PosKart (Id, Company, KasseNo, BonNo, BonDate, BonSalesType, AmountTotal, ByttePenge) VALUES ('pd-1', 1, 1, 9941, GETDATE(), 0, 100, 0), ('pd-2', 1, 1, 9942, GETDATE(), 0, 62.5, 0);"
                + " INSERT INTO PosPayLine (Id, LineNumber, Company, PayType, Amount, AmountRounded) VALUES ('pd-1', 1, 1, 'Dankort', 100, 0), ('pd-2', 1, 1, 'Kontant', 62.5, 0)");
            bool master = GlobalVar.MasterInfo.MasterStatus;
            GlobalVar.MasterInfo.MasterStatus = true;
            try
            {
                using (var form = OpenWithRegister<LandaroDailyCashStatements_old>("Kasseopgørelse", 1, new System.Collections.Generic.List<string>()))
                {
                    // The register's first count: its warning of gaps is answered Yes.
                    Field<Control>(form, "tbMedarbejderNo").Text = "93";
                    MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
                    try { Field<Infragistics.Win.Misc.UltraButton>(form, "BtnOpenLogin").PerformClick(); }
                    finally { MainFormHost.OnDialog = null; }
                    Assert.Equal(new[] { 62.5m, 100m }, new[] { "tbOptaelDagSalg", "tbOptaelDagSalgAndre" }.Select(f => Convert.ToDecimal(Field<UltraNumericEditor>(form, f).Value)).ToArray());
                }
            }
            finally
            {
                GlobalVar.MasterInfo.MasterStatus = master;
                Exec(clean);
            }
        }

        // "Kasseopgørelse": the clerk logs in with his number in the display and Enter, counts the drawer (the morning's 500
        // and the day's cash sale of 100, six 100-kroner notes on the count's field) and presses Godkend: the count is stored
        // with the clerk's name and number, the register's morning balance moves to the evening's 600 and the register is freed.
        [Fact]
        public void Cash_statement_approved_stores_the_count_with_the_clerk_and_moves_the_registers_balance()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosKasseKart; DELETE FROM PosCounted; DELETE FROM Medarbejder WHERE PosUserId = 92; DELETE FROM PosKart WHERE Id = 'pj-9'; DELETE FROM PosPayLine WHERE Id = 'pj-9'");
            MakeRegister(false);
            Exec("INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole Hansen', 1, 1, 92, 'Ole')");
            // Yesterday's count, and today's sale of 100 paid in cash.
            Exec("INSERT INTO PosCounted (Company, CountDate, KasseNo, CountOfDay) VALUES (1, DATEADD(day, -1, CAST(GETDATE() AS date)), 1, 100)");
            Exec("INSERT INTO PosKart (Id, Company, KasseNo, BonNo, BonDate, BonSalesType, AmountTotal, ByttePenge) VALUES ('pj-9', 1, 1, 9921, GETDATE(), 0, 100, 0)");
            Exec("INSERT INTO PosPayLine (Id, LineNumber, Company, PayType, Amount, AmountRounded) VALUES ('pj-9', 1, 1, 'Kontant', 100, 0)");
            try
            {
                var messages = new System.Collections.Generic.List<string>();
                var form = OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 1, messages);
                Assert.True(form != null, string.Join("\n", messages));
                using (form)
                {
                    // Yesterday was counted, so the login asks nothing; a question would be answered Yes.
                    MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
                    try { Login(form, "92"); }
                    finally { MainFormHost.OnDialog = null; }
                    Assert.False(Field<Control>(form, "paMedArbejderLogin").Visible);
                    var notes = Field<UltraNumericEditor>(form, "tbOptael100kr");
                    notes.Focus();
                    notes.Text = "6";
                    GridFunction.send_key(notes, Keys.Return);
                    Application.DoEvents();
                    MainFormHost.OnDialog = f => { messages.Add(MessageText(f)); f.DialogResult = DialogResult.No; return true; };
                    try { Field<Infragistics.Win.Misc.UltraButton>(form, "buGodkendKasseOptaelling").PerformClick(); }
                    finally { MainFormHost.OnDialog = null; }
                }
                Assert.Equal("Ole|92|600.00|600.00|100.00|0.00000", Convert.ToString(Exec(
                    "SELECT UserName + '|' + CAST(UserPosId AS varchar(10)) + '|' + CAST(CAST(CountOfDay AS decimal(18,2)) AS varchar(20)) + '|' + CAST(EndCashBalance AS varchar(20)) + '|' + CAST(CAST(CashSale AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CashDiff AS varchar(20)) FROM PosCounted WHERE KasseNo = 1 AND CountOfDay <> 100")));
                Assert.Equal("600.00|0", Convert.ToString(Exec("SELECT CAST(CAST(MorgenBeholdning AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(Locked AS int) AS varchar(5)) FROM PosKasseKart WHERE KasseNo = 1")));
            }
            finally
            {
                Exec("DELETE FROM PosKasseKart; DELETE FROM PosCounted; DELETE FROM Medarbejder WHERE PosUserId = 92; DELETE FROM PosKart WHERE Id = 'pj-9'; DELETE FROM PosPayLine WHERE Id = 'pj-9'");
            }
        }

        // The clerk's number typed into the display, which has the focus as the screen opens, and Enter: the login looks the
        // clerk up and checks the day, then sends Enter on to the employee field it focused (by SendKeys, which types nothing
        // under Mono where no window is active: the message loop hands it to the form's active control).
        private static void Login(Form form, string number)
        {
            var display = Field<Control>(form, "tbDisplay");
            Assert.True(display.Focused);
            display.Text = number;
            GridFunction.send_key(display, Keys.Return);
            Application.DoEvents();
            GridFunction.send_key(form.ActiveControl, Keys.Return);
            Application.DoEvents();
        }

        // An unknown number is refused and the login stays open on the display; Luk kasse, pressed before any login,
        // frees the register.
        [Fact]
        public void Cash_statement_refuses_an_unknown_clerk_and_closes_the_register_before_a_login()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosKasseKart");
            MakeRegister(false);
            try
            {
                var messages = new System.Collections.Generic.List<string>();
                var form = OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 1, messages);
                Assert.True(form != null, string.Join("\n", messages));
                // The message box's header, text and footer.
                MainFormHost.OnDialog = f => { messages.Add(string.Join(" ", f.Controls[0].Controls.OfType<Label>().Select(l => l.Text))); return false; };
                try { Login(form, "9999"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Contains("Det indtastede medarbejder nummer findes ikke!", Assert.Single(messages));
                Assert.True(Field<Control>(form, "paMedArbejderLogin").Visible && Field<Control>(form, "tbDisplay").Focused);
                Field<Button>(form, "buLukKasse").PerformClick();
                Assert.True(form.IsDisposed);
                Assert.Equal(false, Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1"));
            }
            finally
            {
                Exec("DELETE FROM PosKasseKart");
            }
        }

        [Fact]
        public void Cash_statement_of_a_register_kept_in_the_ledger_starts_from_the_cash_accounts_balance()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosKasseKart");
            Exec("DELETE FROM Finansposter WHERE KontoNr = '58917'");
            MakeRegister(false, true);
            // The balance of the register's cash account up to the statement's day, not the register's fixed 500.
            Exec("INSERT INTO Finansposter (Company, Dato, BilagsNr, KontoNr, BelobRV) VALUES " +
                 "(1, @d, 1, '58917', 300), (1, @d, 2, '58917', -50), (2, @d, 3, '58917', 1000)",
                 new System.Data.SqlClient.SqlParameter("@d", Convert.ToDateTime(GlobalVar.FromYear)));
            try
            {
                var messages = new System.Collections.Generic.List<string>();
                using (var form = OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 1, messages))
                    Assert.Equal(250m, Convert.ToDecimal(Field<UltraNumericEditor>(form, "tbMorgenBeholdning").Value));
            }
            finally
            {
                Exec("DELETE FROM PosKasseKart");
                Exec("DELETE FROM Finansposter WHERE KontoNr = '58917'");
            }
        }

        [Fact]
        public void Register_picker_refuses_a_register_in_use_and_an_unknown_one()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosKasseKart");
            MakeRegister(true);
            try
            {
                var messages = new System.Collections.Generic.List<string>();
                Assert.Null(OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 1, messages));
                Assert.Null(OpenWithRegister<Form>("Dallelix Kasse", 7, messages));
                Assert.Equal(new[] { "Kasse er i brug, og kan ikke benyttes!", "Kasse findes ikke!" }, messages);
            }
            finally
            {
                Exec("DELETE FROM PosKasseKart");
            }
        }

        [Fact]
        public void Sales_history_lists_the_receipts_of_today_for_the_active_company()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosKart WHERE BonNo IN (9901, 9902, 9903)");
            Exec("INSERT INTO PosKart (Id, Company, KasseNo, BonNo, BonDate, BonSalesType, UserName, Amount, AmountVat, AmountTotal) VALUES " +
                 "('pj-1', 1, 1, 9901, GETDATE(), 0, 'admin', 80, 20, 100), ('pj-2', 1, 1, 9902, DATEADD(day, -2, GETDATE()), 0, 'admin', 8, 2, 10), " +
                 "('pj-3', 2, 1, 9903, GETDATE(), 0, 'admin', 8, 2, 10)");
            try
            {
                using (var form = MainFormHost.Open<LandaroPosBoner>("Pos", "Historik salg", "", 1))
                {
                    var grid = Field<UltraGrid>(form, "gridBetalType");
                    Assert.Equal(new[] { 9901 }, grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt32(r.Cells["BonNo"].Value)).Where(b => b >= 9901).ToArray());
                }
            }
            finally
            {
                Exec("DELETE FROM PosKart WHERE BonNo IN (9901, 9902, 9903)");
            }
        }

        // "Betalings årsager": a cause added keeps the type its screen shows (payments, unless another is picked), so the
        // till lists it among its pay-ins or pay-outs.
        [Fact]
        public void Pay_causes_screen_adds_causes_with_their_type()
        {
            _ = MainFormHost.Main;
            Exec("DELETE FROM PosPayInOutCauses WHERE TypeText LIKE 'PJ %'");
            try
            {
                using (var form = MainFormHost.Open<LandaroPosInOuCauses>("Pos", "Betalings årsager", "", 4))
                {
                    var type = Field<UltraComboEditor>(form, "CbType");
                    foreach (var cause in new[] { "PJ Byttepenge", "PJ Udlæg" })
                    {
                        Tool(form, "add");
                        Type(Field<UltraTextEditor>(form, "TbxTypeText"), cause);
                        Type(Field<UltraTextEditor>(form, "TbxTypeDesc"), cause + " til kassen");
                        if (cause == "PJ Udlæg") Type(type, "Udbetalinger");
                        else Assert.Equal("Indbetalinger", type.Text);
                        Tool(form, "save");
                    }
                }

                Assert.Equal(new[] { "PJ Byttepenge|0|1", "PJ Udlæg|1|1" }, new[] { "PJ Byttepenge", "PJ Udlæg" }.Select(c => Convert.ToString(Exec(
                    "SELECT TypeText + '|' + COALESCE(CAST(Type AS varchar(10)), 'null') + '|' + CAST(Company AS varchar(10)) FROM PosPayInOutCauses WHERE TypeText = @t",
                    new System.Data.SqlClient.SqlParameter("@t", c)))).ToArray());
                Assert.Equal(new[] { "PJ Udlæg" }, Landaro.DAL.DBPosFunc.GetPosPayInOutCauses(1).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["TypeText"])).Where(t => t.StartsWith("PJ ")).ToArray());
            }
            finally
            {
                Exec("DELETE FROM PosPayInOutCauses WHERE TypeText LIKE 'PJ %'");
            }
        }

        [Fact]
        public void Pos_settings_screen_makes_the_company_default_and_saves_an_edit()
        {
            _ = MainFormHost.Main;
            // The company's settings row set aside (restored after), so that the screen finds none.
            Exec("UPDATE PosSettings SET Company = -1 WHERE Company = 1");
            try
            {
                using (var form = MainFormHost.Open<LandaroPosSettings>("Pos", "Dallelix", "", 4))
                {
                    // No settings yet: the screen saves the company's default row at once.
                    Assert.Equal("Tak for besøget, og på gensyn!", Convert.ToString(Exec("SELECT BonTextDownLine1 FROM PosSettings WHERE Company = 1")));
                    Tool(form, "edit");
                    Type(Field<UltraTextEditor>(form, "tbTextBon1"), "Tak for handlen");
                    Tool(form, "save");
                }

                Assert.Equal("1|Tak for handlen", Convert.ToString(Exec(
                    "SELECT CAST(COUNT(*) AS varchar(10)) + '|' + MAX(BonTextDownLine1) FROM PosSettings WHERE Company = 1")));
            }
            finally
            {
                Exec("DELETE FROM PosSettings WHERE Company = 1; UPDATE PosSettings SET Company = 1 WHERE Company = -1");
            }
        }
    }
}
