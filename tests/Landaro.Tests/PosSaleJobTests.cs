/*
 * Drives the till form LandaroPosSale2 as a clerk would, by reflection on its private fields and
 * event handlers, and checks what it writes to the database. Each test seeds its own customer,
 * items, clerk, register and pay types under a register number of its own. It opens the till
 * through MainFormHost, with a dialog hook that answers the register picker once and then records,
 * fills or answers later dialogs. Sales run in a fixed order: clerk login, item on the display, F3
 * onto the receipt, then the payment window. The tests assert receipts, payments, invoices,
 * customer postings and the day's cash statement, and delete the seeded rows before and after.
 */
using System;
using System.Collections.Generic;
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
    // The till (PosMenuClicked "Dallelix Kasse": the register picker, then LandaroPosSale2).
    [Collection("Database")]
    public class PosSaleJobTests
    {
        /// <summary>
        /// Reflection read of a public or private instance field. An unknown name throws, because
        /// GetField returns null.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Finds only non-public instance methods, so a public handler name would not be found
        /// here.
        /// </summary>
        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // A key pressed in a control: its KeyDown handler of the form runs with it.
        private static void Key(Form form, string handler, Keys key) => Call(form, handler, form, new KeyEventArgs(key));

        /// <summary>
        /// Removes every register row in PosKasseKart, not only register 1, along with the cash
        /// customer POS-1.
        /// </summary>
        private static void CleanUp()
        {
            Exec("DELETE FROM PosKasseKart");
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
        }

        // Register 1, unlocked, selling to its cash customer POS-1.
        private static void MakeRegister()
        {
            // Read only for the getter's effect; the value is discarded.
            _ = MainFormHost.Main;
            CleanUp();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'POS-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1, 1)");
            // Locked starts at 0. Opening the till sets it to true and closing it sets it back,
            // which the first test checks.
            Exec("INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning) VALUES (1, 1, 'Kasse 1', 0, 'POS-1', 500)");
        }

        // The text of a message box (Mono's message box draws it, so it is no control's Text).
        internal static string MessageText(Form f) =>
            Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));

        // The clerk picks the pay type (null: the one the payment window shows), types the amount and closes the payment.
        private static DialogResult Pay(NorroNixShow pay, string payType, decimal amount)
        {
            // The return value is read before the finally block runs. The window is closed there
            // only when the payment did not end with OK.
            try
            {
                // Left alone when null, so the window keeps the pay type it preset.
                if (payType != null) Field<Control>(pay, "ucbPayType").Text = payType;
                Field<UltraNumericEditor>(pay, "TbxPayNow").Value = amount;
                // The payment is made before the OK click; the OK handler then decides the
                // window's DialogResult.
                Call(pay, "buMakeBetaling_Click", pay, EventArgs.Empty);
                Call(pay, "buOk_Click", pay, EventArgs.Empty);
                return pay.DialogResult;
            }
            finally { if (pay.DialogResult != DialogResult.OK) pay.Close(); }
        }

        // Opens the till through the menu key; the register picker is answered with register 1.
        private static LandaroPosSale2 OpenTill(List<string> messages)
        {
            // Makes the picker be answered only once; any later LandaroPosKasseValg is treated
            // like any other dialog.
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "1";
                    // The click is posted with BeginInvoke rather than made directly, so it runs
                    // from the picker's own message loop once the dialog is showing.
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                // Any other dialog's text is recorded and false returned; such dialogs are left
                // unanswered here.
                messages.Add(MessageText(f));
                return false;
            };
            // The hook is removed in finally, so it covers only the opening; tests set their own
            // hook for later dialogs.
            try { return MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0); }
            finally { MainFormHost.OnDialog = null; }
        }

        [Fact]
        public void Till_holds_its_register_refuses_an_unknown_clerk_and_a_payment_without_lines_and_frees_it_on_close()
        {
            MakeRegister();
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            LandaroPosSale2 till = null;
            try
            {
                till = OpenTill(messages);
                Assert.True(till != null, string.Join("\n", messages));
                Assert.Empty(MainFormHost.Errors);
                // Opening the till locks the register row.
                Assert.Equal(true, Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1"));
                // Tab 0 is the login page and tab 1 the sale page, as the asserts below and in the
                // other tests use them.
                var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(till, "TabControlMain");
                Assert.Equal(0, tabs.SelectedTab.Index);

                // No POS user 55: the clerk is told so and the sale page stays shut.
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "55";
                // Enter on the employee box runs the lookup; the unknown number is cleared from
                // the box and the label shown.
                Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                Assert.True(Field<Infragistics.Win.Misc.UltraLabel>(till, "lMedarbejderFindesIkke").Visible);
                Assert.Equal("", Field<RichTextBox>(till, "TbxEmployeeNo").Text);
                Assert.Equal(0, tabs.SelectedTab.Index);
                Assert.False(tabs.Tabs[1].Enabled);

                // Payment with no lines on the receipt is refused.
                MainFormHost.OnDialog = f => { messages.Add(MessageText(f)); return false; };
                // The handler returns without opening the payment window, so only its message box
                // reaches the hook.
                try { Call(till, "buBetaling_Click", till, EventArgs.Empty); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Equal("Der skal laves linjer, før betaling kan foretages.", messages.Last());

                // Closing the register (answered Yes) frees it for the next clerk.
                var asked = new List<string>();
                // Every dialog during closing is answered Yes, and its label texts are kept for
                // the assert.
                MainFormHost.OnDialog = f =>
                {
                    asked.Add(string.Join(" ", f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text).Where(t => t.Length > 0)));
                    f.DialogResult = DialogResult.Yes;
                    return true;
                };
                // Closing disposes the form and writes Locked back to false.
                try { Call(till, "buLukKasse_Click", till, EventArgs.Empty); }
                finally { MainFormHost.OnDialog = null; }
                // Exactly one dialog starting with the close question must have been shown.
                Assert.Single(asked, a => a.StartsWith("Ønsker du at lukke kasse 1 ?"));
                Assert.True(till.IsDisposed);
                Assert.Equal(false, Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1"));
            }
            finally
            {
                // Disposing a form already disposed by the close does nothing more; this covers a
                // failed assert before the close.
                till?.Dispose();
                CleanUp();
            }
        }

        [Fact]
        public void Line_discount_typed_in_percent_or_as_an_amount_gives_the_lines_discount_and_total()
        {
            MakeRegister();
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            try
            {
                using (var till = OpenTill(messages))
                {
                    Assert.Empty(MainFormHost.Errors);
                    // Quantity, price, discount percent, discount amount and total of the line
                    // being entered.
                    var quantity = Field<UltraNumericEditor>(till, "tbAntal");
                    var price = Field<UltraNumericEditor>(till, "tbPris");
                    var percent = Field<UltraNumericEditor>(till, "tbRabatProcent");
                    var amount = Field<UltraNumericEditor>(till, "tbRabatBelob");
                    var total = Field<UltraNumericEditor>(till, "tbTotalBelob");
                    // 2 at 62.50 with 10 % off: 12.50 off, 112.50 to pay.
                    quantity.Value = 2m;
                    price.Value = 62.5m;
                    // Setting the percent recalculates the amount and total at once: 2 × 62.50 =
                    // 125, 10 % = 12.50, 125 − 12.50 = 112.50.
                    percent.Value = 10m;
                    Assert.Equal(new[] { 12.5m, 112.5m }, new[] { Convert.ToDecimal(amount.Value), Convert.ToDecimal(total.Value) });

                    // 30 off typed as an amount is 24 % of the 125: 95 to pay.
                    amount.Value = 30m;
                    // An amount typed is taken only when its Leave handler runs, so the test calls
                    // it. 30 / 125 = 24 %, and 125 − 30 = 95.
                    Call(till, "tbRabatBelob_Leave", till, EventArgs.Empty);
                    Assert.Equal(new[] { 24m, 30m, 95m }, new[] { Convert.ToDecimal(percent.Value), Convert.ToDecimal(amount.Value), Convert.ToDecimal(total.Value) });

                    // A return (a negative quantity) gives a negative total.
                    quantity.Value = -2m;
                    // The 24 % stays on the line: -2 × 62.50 = -125, less 24 % is -95.
                    Assert.Equal(-95m, Convert.ToDecimal(total.Value));

                    // 30 off typed as an amount on the return is again 24 %: 95 back, not the full 125.
                    amount.Value = 30m;
                    Call(till, "tbRabatBelob_Leave", till, EventArgs.Empty);
                    // The typed 30 becomes 24 % again, not a 30 off the negative amount, so the
                    // return still refunds -95.
                    Assert.Equal(new[] { 24m, -95m }, new[] { Convert.ToDecimal(percent.Value), Convert.ToDecimal(total.Value) });
                }
                // Checked again after the till is disposed, so errors raised while closing also
                // fail the test.
                Assert.Empty(MainFormHost.Errors);
            }
            finally { CleanUp(); }
        }

        // Four of an item returned ("-1*" and its number on the display) at a register pricing by discount group only, its
        // customer paying 80 a piece for 3 of the group; one return taken off again (answered Yes): the 3 left are 80 each.
        [Fact]
        public void Deleting_one_of_four_returns_of_a_discount_group_prices_the_three_left_at_the_group_price()
        {
            _ = MainFormHost.Main;
            // All seeded rows for register 89. The same script runs before the test to clear
            // leftovers and in finally.
            const string clean = "DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 89); DELETE FROM PosKart WHERE KasseNo = 89; DELETE FROM PosKasseKart WHERE KasseNo = 89;"
                + " DELETE FROM Medarbejder WHERE PosUserId = 89; DELETE FROM VareCustDiscount WHERE ItemRelation = 89; DELETE FROM Vare WHERE VareNr = 'PG-V1'; DELETE FROM Debitor WHERE DebitorNr = 'PG-1'";
            Exec(clean);
            // Register 89 prices by discount group only. The item's DiscountGroupId 89 matches the
            // discount row's ItemRelation, and the row's AccountRelation is PG-1's id, read by the
            // SELECT.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PG-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active, DiscountGroupId) VALUES (1, 'PG-V1', 1, 'Kaffe', 40, 100, 2, 1, 89);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole Hansen', 1, 1, 89, 'Ole');"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect, UsePriceDiscount, UsePriceDiscountGroupOnly) VALUES (1, 89, 'Kasse 89', 0, 'PG-1', 500, 0, 1, 1);"
                + " INSERT INTO VareCustDiscount (Company, ItemCode, ItemRelation, AccountCode, AccountRelation, DiscType, Qty, Rate) SELECT 1, 1, 89, 0, id, 2, '3', 80 FROM Debitor WHERE DebitorNr = 'PG-1'");
            // Built again with true after the items are inserted, before the till looks them up.
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            LandaroPosSale2 till = null;
            bool picked = false;
            // Unlike OpenTill's hook, every dialog after the picker is answered Yes and reported
            // as handled; that is how the removal is confirmed below.
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "89";
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                messages.Add(MessageText(f));
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                till = MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0);
                Assert.True(till != null, string.Join("\n", messages));
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "89";
                Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                // Each pass adds one return of a single coffee: "-1*PG-V1" on the display, Enter,
                // then F3. Four passes make four lines.
                for (int i = 0; i < 4; i++)
                {
                    Field<Control>(till, "tbDisplay").Text = "-1*PG-V1";
                    Key(till, "tbDisplay_KeyDown", Keys.Return);
                    Call(till, "buF3_Click", till, EventArgs.Empty);
                }
                // The first line is the one removed.
                Field<Infragistics.Win.UltraWinGrid.UltraGrid>(till, "GridItems").Rows[0].Activate();
                // Takes no arguments, so Call passes an empty array.
                Call(till, "DeleteKey_Pressed");
                // The removal's question is the only dialog after the picker: adding the four
                // lines showed none.
                Assert.Equal(new[] { "Ønsker du at fjerne vare [ Kaffe ] fra listen ?" }, messages);
                Assert.Empty(MainFormHost.Errors);
                // All three lines remaining are -80.00. Since they are equal, the order STRING_AGG
                // puts them in does not matter.
                Assert.Equal("-80.00|-80.00|-80.00", Exec("SELECT STRING_AGG(CAST(CAST(ItemAmount AS decimal(18,2)) AS varchar(20)), '|') FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 89)"));
            }
            finally
            {
                // The hook answers everything with Yes, so it is removed before the till is
                // disposed.
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec(clean);
            }
        }

        // "Dallelix Kasse" as clerks work it: logged in on the till, two items (100 and 50, the till adding the 25 % VAT) rung
        // up on one receipt and paid in cash with change, then one item paid by card, which the terminal program charges, then
        // one by another clerk; each receipt is numbered with its lines and payment and invoiced to the register's customer.
        [Fact]
        public void Till_sells_two_items_for_cash_and_one_by_card_on_numbered_receipts()
        {
            _ = MainFormHost.Main;
            // All rows the three sales can leave for register 93 and customer PS-1: receipts,
            // lines, payments, stock movements, draft and posted invoices, customer postings and
            // ledger entries whose text names the customer.
            const string clean = "DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 93); DELETE FROM PosPayLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 93);"
                + " DELETE FROM PosKart WHERE KasseNo = 93; DELETE FROM PosKasseKart WHERE KasseNo = 93; DELETE FROM PosPayType WHERE PayType IN ('PS-Kontant', 'PS-Dankort');"
                + " DELETE FROM Medarbejder WHERE PosUserId IN (93, 94); DELETE FROM Vare WHERE VareNr IN ('PS-V1', 'PS-V2'); DELETE FROM InvenTransactions WHERE item_number IN ('PS-V1', 'PS-V2');"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PS-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PS-1';"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PS-1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PS-1'; DELETE FROM Debpost WHERE KontoNr = 'PS-1';"
                + " DELETE FROM Finansposter WHERE Tekst LIKE '%(D:PS-1 %'; DELETE FROM Debitor WHERE DebitorNr = 'PS-1'";
            // The file the card-terminal step writes its commands to, next to the test assembly.
            // It is deleted before the sales so only this run's lines are read.
            string journal = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DKEXE.journal");
            // Runs before the inserts too, so leftovers of an aborted run do not collide with
            // them.
            Exec(clean);
            // The user's own records: the register's customer, the items, the clerk, the register and its pay types.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PS-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'PS-V1', 1, 'Kaffe', 40, 100, 2, 1), (1, 'PS-V2', 1, 'Te', 20, 50, 2, 1);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole Hansen', 1, 1, 93, 'Ole'), (1, 'Eva Berg', 1, 1, 94, 'Eva');"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect) VALUES (1, 93, 'Kasse 93', 0, 'PS-1', 500, 0);"
                + " INSERT INTO PosPayType (Company, PayType, IsCountType, IsBetalingsKort, IsAutomaticCard, IsRoundingType, RoundTo, MergeType, IsActive) VALUES"
                + " (1, 'PS-Kontant', 1, 0, 0, 1, 0.5, 0, 1), (1, 'PS-Dankort', 0, 1, 1, 0, 0, 0, 1)");
            // PS-Kontant is a counted pay type that rounds to 0.50; PS-Dankort is a card handled
            // by the terminal. Neither total here needs rounding.
            ProductTools.GetStaticProductsList(true);
            System.IO.File.Delete(journal);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            // Read by the hook when the payment window opens. The loop sets both before each
            // payment click, so each window gets its own sale's pay type and amount.
            string payWith = null;
            decimal payAmount = 0;
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "93";
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                // The payment window is handled inside the hook. Pay's result, OK or otherwise, is
                // recorded with the pay type for the assert after the loop.
                if (f is NorroNixShow pay)
                {
                    // The clerk picks the pay type, types the amount due and closes the payment.
                    messages.Add("paid " + payWith + " " + Pay(pay, payWith, payAmount));
                    return true;
                }
                messages.Add(MessageText(f));
                return false;
            };
            LandaroPosSale2 till = null;
            try
            {
                // Opened directly rather than through OpenTill, because this hook must stay in
                // place for the payment windows.
                till = MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0);
                Assert.True(till != null, string.Join("\n", messages));
                // Each sale: the clerk logs in with the POS user number, an item number typed on the display and Enter pressed looks
                // the item up, F3 puts it on the receipt, the payment closes the sale and logs the clerk out.
                foreach (var sale in new[] { ("93", new[] { "PS-V1", "PS-V2" }, "PS-Kontant", 200m), ("93", new[] { "PS-V1" }, "PS-Dankort", 125m), ("94", new[] { "PS-V2" }, "PS-Kontant", 62.5m) })
                {
                    // Login is repeated for every sale, because each payment logs the clerk out.
                    Field<RichTextBox>(till, "TbxEmployeeNo").Text = sale.Item1;
                    Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                    // A successful login moves the till to the sale page, tab 1.
                    Assert.Equal(1, Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(till, "TabControlMain").SelectedTab.Index);
                    foreach (var item in sale.Item2)
                    {
                        Field<Control>(till, "tbDisplay").Text = item;
                        Key(till, "tbDisplay_KeyDown", Keys.Return);
                        Call(till, "buF3_Click", till, EventArgs.Empty);
                    }
                    payWith = sale.Item3;
                    payAmount = sale.Item4;
                    // Opens the payment window, which the hook handles before the click returns.
                    Call(till, "buBetaling_Click", till, EventArgs.Empty);
                }
                // Only the "paid" entries are compared; other message texts the hook records are
                // ignored here.
                Assert.Equal(new[] { "paid PS-Kontant OK", "paid PS-Dankort OK", "paid PS-Kontant OK" }, messages.Where(m => m.StartsWith("paid")));
                Assert.Empty(MainFormHost.Errors);
                // The terminal charged the card sale's 125.
                Assert.Equal(new[] { "/Func 1 /Amount " + Functions.DkExeFunc.RemoveDecimal(125m) }, System.IO.File.ReadAllLines(journal));
                // Three receipts numbered in turn with their clerk, lines and payment; the cash paid 200 for 187.50 gave 12.50 back.
                int bon = Convert.ToInt32(Exec("SELECT MIN(BonNo) FROM PosKart WHERE KasseNo = 93 AND BonNo > 0"));
                // Sale 1: 100 + 50 = 150, plus 25 % VAT = 187.50, paid with 200, so 12.50 change.
                // Sale 2: 100 + 25 % = 125 by card. Sale 3: 50 + 25 % = 62.50 by Eva. The numbers
                // must run bon, bon + 1, bon + 2.
                Assert.Equal(new[] { "187.50|Ole|2|PS-Kontant|12.50000", "125.00|Ole|1|PS-Dankort|0.00000", "62.50|Eva|1|PS-Kontant|0.00000" }, Enumerable.Range(bon, 3).Select(b => Convert.ToString(Exec(
                    "SELECT CAST(k.AmountTotal AS varchar(20)) + '|' + k.UserName + '|' + CAST((SELECT COUNT(*) FROM PosLine l WHERE l.Id = k.Id) AS varchar(5)) + '|' + (SELECT MAX(p.PayType) FROM PosPayLine p WHERE p.Id = k.Id)"
                    + " + '|' + CAST(k.ByttePenge AS varchar(20)) FROM PosKart k WHERE k.KasseNo = 93 AND k.BonNo = @bon", new System.Data.SqlClient.SqlParameter("@bon", b)))).ToArray());
                // Each is invoiced as "Pos <receipt>" to the register's customer with its lines and booked on the customer's account.
                Assert.Equal(new[] { "2|187.50", "1|125.00", "1|62.50" }, Enumerable.Range(bon, 3).Select(b => Convert.ToString(Exec(
                    "SELECT CAST((SELECT COUNT(*) FROM FAKLIN l WHERE l.FakHvd_id = h.id) AS varchar(5)) + '|' + CAST((SELECT SUM(d.BelobRV) FROM Debpost d WHERE d.KontoNr = 'PS-1' AND d.BilagsNr = h.BilagsNr) AS varchar(20))"
                    + " FROM FAKHVD h WHERE h.FakKundeNr = 'PS-1' AND h.Alfa1 = @pos", new System.Data.SqlClient.SqlParameter("@pos", "Pos " + b)))).ToArray());
            }
            finally
            {
                // The hook is removed first, so nothing raised while disposing reaches it.
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec(clean);
                System.IO.File.Delete(@"C:\DKEXE\DKEXE.xml");
                if (System.IO.Directory.Exists("C:")) System.IO.Directory.Delete("C:", true);
            }
        }

        // A sale of two items (100 and 50, 187.50 with VAT) paid with the payment window's preset pay type "Kontant": the clerk
        // clicks the line, presses F8, only types the amount, presses Betal and Godkende. The receipt is stored with its cash
        // payment and the day's cash statement shows it.
        [Fact]
        public void Till_sale_paid_with_the_preset_Kontant_is_stored_paid_and_in_the_day_figures()
        {
            // Seeds register 97 with no pay types of its own, so the payment window shows its
            // preset "Kontant".
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 97); DELETE FROM PosPayLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 97);"
                + " DELETE FROM PosKart WHERE KasseNo = 97; DELETE FROM PosKasseKart WHERE KasseNo = 97;"
                + " DELETE FROM Medarbejder WHERE PosUserId = 97; DELETE FROM Vare WHERE VareNr IN ('PK-V1', 'PK-V2'); DELETE FROM InvenTransactions WHERE item_number IN ('PK-V1', 'PK-V2');"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PK-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PK-1';"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PK-1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PK-1'; DELETE FROM Debpost WHERE KontoNr = 'PK-1';"
                + " DELETE FROM Finansposter WHERE Tekst LIKE '%(D:PK-1 %'; DELETE FROM Debitor WHERE DebitorNr = 'PK-1'";
            // Clears leftovers before the inserts; the same script runs again in finally.
            Exec(clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PK-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'PK-V1', 1, 'Kaffe', 40, 100, 2, 1), (1, 'PK-V2', 1, 'Te', 20, 50, 2, 1);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole Hansen', 1, 1, 97, 'Ole');"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect) VALUES (1, 97, 'Kasse 97', 0, 'PK-1', 500, 0)");
            // Built again with true after the items are inserted.
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            LandaroPosSale2 till = null;
            try
            {
                // The picker is answered once, as in OpenTill; here the hook stays set for the
                // payment window too.
                bool picked = false;
                MainFormHost.OnDialog = f =>
                {
                    if (f is LandaroPosKasseValg valg && !picked)
                    {
                        picked = true;
                        valg.tbKasseNo.Text = "97";
                        valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                        return true;
                    }
                    if (f is NorroNixShow pay)
                    {
                        // The pay type is left as the window shows it.
                        messages.Add("pay type " + Field<Control>(pay, "ucbPayType").Text);
                        // Pay type null keeps the preset. 187.50 is (100 + 50) × 1.25, the exact
                        // amount due, so there is no change.
                        messages.Add("paid " + Pay(pay, null, 187.5m));
                        return true;
                    }
                    messages.Add(MessageText(f));
                    return false;
                };
                till = MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0);
                Assert.True(till != null, string.Join("\n", messages));
                // Enter on the employee number logs clerk 97 in.
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "97";
                Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                foreach (var item in new[] { "PK-V1", "PK-V2" })
                {
                    Field<Control>(till, "tbDisplay").Text = item;
                    Key(till, "tbDisplay_KeyDown", Keys.Return);
                    // F3 moves the looked-up item onto the receipt.
                    Call(till, "buF3_Click", till, EventArgs.Empty);
                }
                // A click on the sale's active line selects it (opens no editor), and F8 then opens the payment.
                var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(till, "GridItems");
                // Click and Press are helpers of SalesOrderJobTests. The click goes on the active
                // row's LineNumber cell.
                SalesOrderJobTests.Click(lines, lines.ActiveRow, "LineNumber");
                Assert.False(lines.InnerView.IsCurrentCellInEditMode);
                // F8 is pressed on the grid itself, not on the display, so the grid's key handling
                // must pass it to the payment.
                SalesOrderJobTests.Press(lines, Keys.F8);
                // The window showed "Kontant", and the payment ended with OK.
                Assert.Equal(new[] { "pay type Kontant", "paid OK" }, messages);
                Assert.Empty(MainFormHost.Errors);
                // One paid receipt for register 97: total 187.50, 2 lines, pay type Kontant, and
                // payments summing to 187.50.
                Assert.Equal("187.50|2|Kontant|187.50", Convert.ToString(Exec("SELECT CAST(k.AmountTotal AS varchar(20)) + '|' + CAST((SELECT COUNT(*) FROM PosLine l WHERE l.Id = k.Id) AS varchar(5))"
                    + " + '|' + (SELECT MAX(p.PayType) FROM PosPayLine p WHERE p.Id = k.Id) + '|' + CAST((SELECT SUM(p.Amount) FROM PosPayLine p WHERE p.Id = k.Id) AS varchar(20)) FROM PosKart k WHERE k.KasseNo = 97 AND k.BonNo > 0")));
                // The register closed (answered Yes): its day's cash statement counts the sale's cash.
                MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
                // Every dialog shown while closing is answered Yes.
                Call(till, "buLukKasse_Click", till, EventArgs.Empty);
                // PosJobsTests.OpenWithRegister opens the day's cash statement for register 97;
                // its counted day's sales must equal the one cash sale.
                using (var form = PosJobsTests.OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 97, messages))
                    Assert.Equal(187.5m, Convert.ToDecimal(Field<UltraNumericEditor>(form, "tbOptaelDagSalg").Value));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec(clean);
            }
        }

        // A key of the till's display pressed: its touch keyboard types the key's text into the display and ends it with
        // Enter, which the message loop hands to the display (Mono's SendKeys types nothing where no window is active).
        private static void Display(LandaroPosSale2 till, string text)
        {
            // The display control of the till's sale page.
            var display = Field<Control>(till, "tbDisplay");
            display.Text = text;
            // Enter is sent as a key message rather than by calling the handler; DoEvents then
            // runs the queued messages, so the display's handler has finished when the helper
            // returns.
            GridFunction.send_key(display, Keys.Return);
            Application.DoEvents();
        }

        // The display's pay-out (100 with its cause), pay-in (50) and gift card (200) keys: each amount typed in its dialog,
        // its line stored on a receipt of its own and paid in cash; the day's cash statement shows them.
        [Fact]
        public void Display_pays_out_pays_in_and_sells_a_gift_card_each_on_its_paid_receipt()
        {
            _ = MainFormHost.Main;
            // Besides the rows for register 95, the script blanks the three item-number settings
            // of PosSettings. This undoes the settings screen step, so other tests do not see
            // them.
            const string clean = "DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 95); DELETE FROM PosPayLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 95);"
                + " DELETE FROM PosKart WHERE KasseNo = 95; DELETE FROM PosKasseKart WHERE KasseNo = 95; DELETE FROM PosPayType WHERE PayType = 'PD-Kontant'; DELETE FROM PosGiftCards WHERE KasseNo = 95;"
                + " DELETE FROM Medarbejder WHERE PosUserId = 95; DELETE FROM Vare WHERE VareNr IN ('PD-UD', 'PD-IND', 'PD-GK'); DELETE FROM PosPayInOutCauses WHERE TypeText LIKE 'PD %';"
                + " DELETE FROM InvenTransactions WHERE item_number IN ('PD-UD', 'PD-IND', 'PD-GK'); DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PD-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PD-1';"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PD-1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PD-1'; DELETE FROM Debpost WHERE KontoNr = 'PD-1';"
                + " DELETE FROM Finansposter WHERE Tekst LIKE '%(D:PD-1 %'; DELETE FROM Debitor WHERE DebitorNr = 'PD-1';"
                + " UPDATE PosSettings SET PaymentOutItemNo = '', PaymentInItemNo = '', GiftCardsItemNo = NULL WHERE Company = 1";
            // Run before the inserts as well, so the settings start blank.
            Exec(clean);
            // The three items are the till's pay-out, pay-in and gift-card items, all priced 0;
            // the amounts come from the dialog. PD-Kontant is a counted pay type without rounding.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PD-1', 'Kontantkunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'PD-UD', 1, 'Udbetaling', 0, 0, 0, 1), (1, 'PD-IND', 1, 'Indbetaling', 0, 0, 0, 1), (1, 'PD-GK', 1, 'Gavekort', 0, 0, 0, 1);"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Sara Holm', 1, 1, 95, 'Sara');"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning, PrintBonDirect) VALUES (1, 95, 'Kasse 95', 0, 'PD-1', 500, 0);"
                + " INSERT INTO PosPayType (Company, PayType, IsCountType, IsBetalingsKort, IsAutomaticCard, IsRoundingType, RoundTo, MergeType, IsActive) VALUES (1, 'PD-Kontant', 1, 0, 0, 0, 0, 0, 1)");
            // Built again with true, so the settings combos below can offer the new items.
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            LandaroPosSale2 till = null;
            try
            {
                // The till's item numbers in its settings, and the pay-out's cause, made on their screens.
                using (var form = MainFormHost.Open<LandaroPosSettings>("Pos", "Dallelix", "", 4))
                {
                    // The settings are put in edit mode, filled and saved through the screen's own
                    // tools.
                    PosJobsTests.Tool(form, "edit");
                    // Each setting combo gets its item number, typed through PosJobsTests.Type.
                    foreach (var (combo, item) in new[] { ("cbPayOutItemNo", "PD-UD"), ("cbPayInItemNo", "PD-IND"), ("cbGiftCardsItemNo", "PD-GK") })
                        PosJobsTests.Type(Field<Control>(form, combo), item);
                    PosJobsTests.Tool(form, "save");
                }
                // Makes the cause "PD Udlæg" of type "Udbetalinger"; the pay-out dialog below
                // picks it by its text.
                using (var form = MainFormHost.Open<LandaroPosInOuCauses>("Pos", "Betalings årsager", "", 4))
                {
                    PosJobsTests.Tool(form, "add");
                    PosJobsTests.Type(Field<Control>(form, "TbxTypeText"), "PD Udlæg");
                    PosJobsTests.Type(Field<Control>(form, "CbType"), "Udbetalinger");
                    PosJobsTests.Tool(form, "save");
                }
                // Set by the loop before each display key, and read by the hook when the dialogs
                // that key opens appear.
                decimal amount = 0;
                string key = null;
                bool picked = false;
                MainFormHost.OnDialog = f =>
                {
                    if (f is LandaroPosKasseValg valg && !picked)
                    {
                        picked = true;
                        valg.tbKasseNo.Text = "95";
                        valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                        return true;
                    }
                    // The same dialog type is answered for all three keys. Only the pay-out gets a
                    // cause.
                    if (f is Landaro.Shared_forms.LandaroPosPayOut payOut)
                    {
                        // The clerk types the amount and picks the pay-out's cause.
                        payOut.tbPayOutAmount.Value = amount;
                        if (key == "actionbutton_payout") payOut.cbPayOutType.Text = "PD Udlæg";
                        payOut.DialogResult = DialogResult.OK;
                        return true;
                    }
                    if (f is NorroNixShow pay)
                    {
                        // The pay-out pays -100 out of the till; the pay-in 50 and the gift card
                        // 200 are paid in.
                        messages.Add("paid " + Pay(pay, "PD-Kontant", key == "actionbutton_payout" ? -amount : amount));
                        return true;
                    }
                    messages.Add(MessageText(f));
                    return false;
                };
                till = MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0);
                Assert.True(till != null, string.Join("\n", messages));
                // Each button text typed on the display and ended with Enter fires that action
                // key.
                foreach (var (button, sum) in new[] { ("actionbutton_payout", 100m), ("actionbutton_payment", 50m), ("actionbutton_giftcard", 200m) })
                {
                    // Login is repeated before each key, because each payment logs the clerk out.
                    Field<RichTextBox>(till, "TbxEmployeeNo").Text = "95";
                    Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                    (key, amount) = (button, sum);
                    Display(till, key);
                }
                // One OK payment per key and no other message.
                Assert.Equal(new[] { "paid OK", "paid OK", "paid OK" }, messages);
                Assert.Empty(MainFormHost.Errors);
                // Each on a receipt of its own (sale type 1 pay-in or pay-out, 2 gift card) with its line and its cash payment.
                int bon = Convert.ToInt32(Exec("SELECT MIN(BonNo) FROM PosKart WHERE KasseNo = 95 AND BonNo > 0"));
                // Receipts bon to bon + 2, in order: the pay-out with sale type 1, quantity -1,
                // its cause as text and -100 paid; the pay-in with type 1 and 50; the gift card
                // with type 2 and 200.
                Assert.Equal(new[] { "1|PD-UD|PD Udlæg|-1.00000|-100.00", "1|PD-IND||1.00000|50.00", "2|PD-GK||1.00000|200.00" }, Enumerable.Range(bon, 3).Select(b => Convert.ToString(Exec(
                    "SELECT CAST(k.BonSalesType AS varchar(5)) + '|' + l.ItemNumber + '|' + COALESCE(l.ItemDesc, '') + '|' + CAST(l.ItemQuantity AS varchar(20)) + '|' + CAST((SELECT SUM(p.Amount) FROM PosPayLine p WHERE p.Id = k.Id) AS varchar(20))"
                    + " FROM PosKart k JOIN PosLine l ON l.Id = k.Id WHERE k.KasseNo = 95 AND k.BonNo = @bon", new System.Data.SqlClient.SqlParameter("@bon", b)))).ToArray());
                // The gift card is issued with its 200.
                Assert.Equal("200.00", Convert.ToString(Exec("SELECT CAST(StartAmount AS varchar(20)) FROM PosGiftCards WHERE KasseNo = 95")));
                // The register closed (answered Yes): its day's cash statement shows the pay-out, the pay-in and the cash taken in all.
                MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
                // Closing the register, answered Yes, comes before the cash statement is opened.
                Call(till, "buLukKasse_Click", till, EventArgs.Empty);
                // Out -100 and in 50. The counted day's cash is -100 + 50 + 200 = 150.
                using (var form = PosJobsTests.OpenWithRegister<LandaroDailyCashStatements>("Kasseopgørelse", 95, messages))
                    Assert.Equal(new[] { -100m, 50m, 150m }, new[] { "tbTurnOverOut", "tbTurnOverIn", "tbOptaelDagSalg" }.Select(n => Convert.ToDecimal(Field<UltraNumericEditor>(form, n).Value)));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec(clean);
            }
        }

        // An item scanned by its barcode ("2*" and the code on the display, ended with Enter), F3 and the payment: the line
        // carries the item's number and quantity 2, and is stored, invoiced and booked as a sale by number is.
        [Fact]
        public void Item_scanned_by_its_barcode_is_sold_under_its_number()
        {
            // Register 1 with its customer POS-1; the receipt, invoice and posting rows are
            // removed by the script below, and the register and customer by CleanUp.
            MakeRegister();
            const string clean = "DELETE FROM PosLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 1); DELETE FROM PosPayLine WHERE Id IN (SELECT Id FROM PosKart WHERE KasseNo = 1);"
                + " DELETE FROM PosKart WHERE KasseNo = 1; DELETE FROM Medarbejder WHERE PosUserId = 98; DELETE FROM Vare WHERE VareNr = 'PB-V1'; DELETE FROM InvenTransactions WHERE item_number = 'PB-V1';"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'POS-1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'POS-1'; DELETE FROM Debpost WHERE KontoNr = 'POS-1';"
                + " DELETE FROM Finansposter WHERE Tekst LIKE '%(D:POS-1 %'";
            Exec(clean);
            // The item is found only through its barcode; the display is never given PB-V1.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active, Barcode) VALUES (1, 'PB-V1', 1, 'Kaffe', 40, 100, 2, 1, '5701234567892');"
                + " INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Ole Hansen', 1, 1, 98, 'Ole')");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            LandaroPosSale2 till = null;
            try
            {
                // OpenTill drops its hook after opening, so a new hook is set for the payment
                // window below.
                till = OpenTill(messages);
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "98";
                Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                MainFormHost.OnDialog = f =>
                {
                    if (f is NorroNixShow pay)
                    {
                        // 2 × 100 = 200, plus 25 % VAT = 250, the exact amount due.
                        messages.Add("paid " + Pay(pay, null, 250m));
                        return true;
                    }
                    messages.Add(MessageText(f));
                    return false;
                };
                // "2*" sets the quantity, and the code after it is looked up as a barcode.
                Display(till, "2*5701234567892");
                foreach (Keys key in new[] { Keys.F3, Keys.F8 })
                {
                    // F3 puts the line on the receipt and F8 opens the payment, each sent to the
                    // display and handled by DoEvents before the next key.
                    GridFunction.send_key(Field<Control>(till, "tbDisplay"), key);
                    Application.DoEvents();
                }
                Assert.Equal(new[] { "paid OK" }, messages);
                Assert.Empty(MainFormHost.Errors);
                // One line, PB-V1 with quantity 2. It is joined to its invoice through Alfa1 "Pos
                // <receipt>", which has one line, and to POS-1's postings on that invoice's
                // voucher, summing to 250.
                Assert.Equal("PB-V1|2.00000|1|250.00", Convert.ToString(Exec("SELECT l.ItemNumber + '|' + CAST(l.ItemQuantity AS varchar(20)) + '|' + CAST((SELECT COUNT(*) FROM FAKLIN x WHERE x.FakHvd_id = h.id) AS varchar(5))"
                    + " + '|' + CAST((SELECT SUM(d.BelobRV) FROM Debpost d WHERE d.KontoNr = 'POS-1' AND d.BilagsNr = h.BilagsNr) AS varchar(20))"
                    + " FROM PosKart k JOIN PosLine l ON l.Id = k.Id JOIN FAKHVD h ON h.Alfa1 = 'Pos ' + CAST(k.BonNo AS varchar(10)) AND h.FakKundeNr = 'POS-1' WHERE k.KasseNo = 1 AND k.BonNo > 0")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                till?.Dispose();
                Exec(clean);
                // The per-test rows are removed first, then CleanUp removes the register and its
                // customer.
                CleanUp();
            }
        }

        // The clerk's number typed on the display and ended with its Enter: the clerk is logged in and the till opens its sales tab.
        [Fact]
        public void Clerk_logged_in_on_the_display_with_Enter_reaches_the_sales_tab()
        {
            MakeRegister();
            // Clerk 96 is removed before the insert and again in finally, so a leftover row cannot
            // be doubled.
            Exec("DELETE FROM Medarbejder WHERE PosUserId = 96; INSERT INTO Medarbejder (Company, Name, IsActive, IsPosUser, PosUserId, PosUserName) VALUES (1, 'Sara Holm', 1, 1, 96, 'Sara')");
            MainFormHost.Errors.Clear();
            try
            {
                using (var till = OpenTill(new List<string>()))
                {
                    // The display stands on the sales tab: its Enter reaches its handler as the existing keys' tests press it.
                    Field<Control>(till, "tbDisplay").Text = "96";
                    // Here the number goes to the display, not to the employee box; its Enter
                    // handler logs the clerk in.
                    Key(till, "tbDisplay_KeyDown", Keys.Return);
                    // Lets queued messages from the login run before the label and tab are read.
                    Application.DoEvents();
                    // The login label reads "Medarbejder: (<number>) <POS user name>".
                    Assert.Equal("Medarbejder: (96) Sara", Field<Infragistics.Win.Misc.UltraLabel>(till, "lMedarbejderLoggedIn").Text);
                    Assert.Equal(1, Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(till, "TabControlMain").SelectedTab.Index);
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                CleanUp();
                Exec("DELETE FROM Medarbejder WHERE PosUserId = 96");
            }
        }

        [Fact]
        public void Till_of_a_register_whose_customer_is_missing_closes_at_once()
        {
            MakeRegister();
            // The register still names POS-1, but no such customer remains.
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            try
            {
                // OpenTill may return null, or a till that closes itself while opening.
                var till = OpenTill(messages);
                // Runs queued messages, so a close the till posted for itself has happened before
                // the asserts.
                Application.DoEvents();
                Assert.Empty(MainFormHost.Errors);
                Assert.True(till == null || till.IsDisposed);
                // The missing customer is reported in a message box, which OpenTill's hook
                // recorded.
                Assert.Contains(messages, m => m.Contains("Debitornummer mangler i opsætning."));
            }
            finally { CleanUp(); }
        }
    }
}
