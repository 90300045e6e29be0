using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.Dallelix;
using Landaro.Shared_forms;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The till (PosMenuClicked "Dallelix Kasse": the register picker, then LandaroPosSale2). Under Mono a sale can't be
    // rung up: the till's receipt binding (MakeNewBon) throws in its Load and at the clerk's login, so these are its
    // steps that run around it.
    [Collection("Database")]
    public class PosSaleJobTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // A key pressed in a control: its KeyDown handler of the form runs with it.
        private static void Key(Form form, string handler, Keys key) => Call(form, handler, form, new KeyEventArgs(key));

        private static void CleanUp()
        {
            Exec("DELETE FROM PosKasseKart");
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
        }

        // Register 1, unlocked, selling to its cash customer POS-1.
        private static void MakeRegister()
        {
            _ = MainFormHost.Main;
            CleanUp();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'POS-1', 'Kontantkunde', 1)");
            Exec("INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning) VALUES (1, 1, 'Kasse 1', 0, 'POS-1', 500)");
        }

        // The text of a message box (Mono's message box draws it, so it is no control's Text).
        private static string MessageText(Form f) =>
            Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));

        // Opens the till through the menu key; the register picker is answered with register 1.
        private static LandaroPosSale2 OpenTill(List<string> messages)
        {
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                if (f is LandaroPosKasseValg valg && !picked)
                {
                    picked = true;
                    valg.tbKasseNo.Text = "1";
                    valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                    return true;
                }
                messages.Add(MessageText(f));
                return false;
            };
            try { return MainFormHost.Open<LandaroPosSale2>("Pos", "Dallelix Kasse", "", 0); }
            finally { MainFormHost.OnDialog = null; }
        }

        // Mono's BindingSource refuses the pay lines bound through the lines' relation of an empty receipt (MakeNewBon), so
        // the till's Load stops there and leaves its wait form open: it is closed, and no other error may be seen.
        private static void CloseWaitForm(LandaroPosSale2 till)
        {
            till._runWaitForm?.CloseWaitForm(0);
            Assert.All(MainFormHost.Errors, e => Assert.Contains("ListBindingHelper.GetList", e.StackTrace));
            MainFormHost.Errors.Clear();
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
                CloseWaitForm(till);
                Assert.Equal(true, Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1"));
                var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(till, "TabControlMain");
                Assert.Equal(0, tabs.SelectedTab.Index);

                // No POS user 55: the clerk is told so and the sale page stays shut.
                Field<RichTextBox>(till, "TbxEmployeeNo").Text = "55";
                Key(till, "TbxEmployeeNo_KeyDown", Keys.Return);
                Assert.True(Field<Infragistics.Win.Misc.UltraLabel>(till, "lMedarbejderFindesIkke").Visible);
                Assert.Equal("", Field<RichTextBox>(till, "TbxEmployeeNo").Text);
                Assert.Equal(0, tabs.SelectedTab.Index);
                Assert.False(tabs.Tabs[1].Enabled);

                // Payment with no lines on the receipt is refused.
                MainFormHost.OnDialog = f => { messages.Add(MessageText(f)); return false; };
                try { Call(till, "buBetaling_Click", till, EventArgs.Empty); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Equal("Der skal laves linjer, før betaling kan foretages.", messages.Last());

                // Closing the register (answered Yes) frees it for the next clerk.
                var asked = new List<string>();
                MainFormHost.OnDialog = f =>
                {
                    asked.Add(string.Join(" ", f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text).Where(t => t.Length > 0)));
                    f.DialogResult = DialogResult.Yes;
                    return true;
                };
                try { Call(till, "buLukKasse_Click", till, EventArgs.Empty); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Single(asked, a => a.StartsWith("Ønsker du at lukke kasse 1 ?"));
                Assert.True(till.IsDisposed);
                Assert.Equal(false, Exec("SELECT Locked FROM PosKasseKart WHERE KasseNo = 1"));
            }
            finally
            {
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
                    CloseWaitForm(till);
                    var quantity = Field<UltraNumericEditor>(till, "tbAntal");
                    var price = Field<UltraNumericEditor>(till, "tbPris");
                    var percent = Field<UltraNumericEditor>(till, "tbRabatProcent");
                    var amount = Field<UltraNumericEditor>(till, "tbRabatBelob");
                    var total = Field<UltraNumericEditor>(till, "tbTotalBelob");
                    // 2 at 62.50 with 10 % off: 12.50 off, 112.50 to pay.
                    quantity.Value = 2m;
                    price.Value = 62.5m;
                    percent.Value = 10m;
                    Assert.Equal(new[] { 12.5m, 112.5m }, new[] { Convert.ToDecimal(amount.Value), Convert.ToDecimal(total.Value) });

                    // 30 off typed as an amount is 24 % of the 125: 95 to pay.
                    amount.Value = 30m;
                    Call(till, "tbRabatBelob_Leave", till, EventArgs.Empty);
                    Assert.Equal(new[] { 24m, 30m, 95m }, new[] { Convert.ToDecimal(percent.Value), Convert.ToDecimal(amount.Value), Convert.ToDecimal(total.Value) });

                    // A return (a negative quantity) gives a negative total.
                    quantity.Value = -2m;
                    Assert.Equal(-95m, Convert.ToDecimal(total.Value));
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Till_of_a_register_whose_customer_is_missing_closes_at_once()
        {
            MakeRegister();
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'POS-1'");
            MainFormHost.Errors.Clear();
            var messages = new List<string>();
            try
            {
                var till = OpenTill(messages);
                Application.DoEvents();
                if (till != null) CloseWaitForm(till);
                Assert.True(till == null || till.IsDisposed);
                Assert.Contains(messages, m => m.Contains("Debitornummer mangler i opsætning."));
            }
            finally { CleanUp(); }
        }
    }
}
