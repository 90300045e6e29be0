using System;
using System.Reflection;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finans → Udskriv konto specifikationer: a choice that the screen refuses closes its wait form again.
    [Collection("Database")]
    public class AccountSpecificationRefusalTests
    {
        private static void Clean() => Exec("DELETE FROM FinansKonti WHERE KontoNr IN ('97621', '97622')");

        // From the later account to the earlier one, and then a period running into the next financial year: each is
        // refused with its message, and the wait form that OK showed is closed.
        [Fact]
        public void Account_specification_refused_choice_closes_the_wait_form()
        {
            Clean();
            try
            {
                Exec("INSERT INTO FinansKonti (Company, KontoNr, account_no, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES"
                    + " (1, '97621', 97621, 'Bank H', 'Balance', 'Konto', 0, 0), (1, '97622', 97622, 'Leje H', 'Drift', 'Konto', 0, 0)");
                var form = MainFormHost.Open<Reports.UdskrivFinSpec>("Finance", "Udskriv konto specifikationer", "", 2);
                var from = SalesOrderJobTests.Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "cbFinansKontoFra");
                var to = SalesOrderJobTests.Field<Infragistics.Win.UltraWinGrid.UltraCombo>(form, "cbFinansKontoTil");
                from.Text = "97622";
                to.Text = "97621";
                // A message's text is in the field that Mono's message box keeps it in.
                var shown = new System.Collections.Generic.List<string>();
                MainFormHost.OnDialog = f =>
                {
                    shown.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                    f.Close();
                    return true;
                };
                foreach (string refused in new[] { "Fra konto må ikke være > til konto", "Valgte periode er ikke inden for sammen Finansperiode" })
                {
                    shown.Clear();
                    FinanceMenuJobsTests.Call(form, "buOk_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { refused }, shown);
                    Assert.True(form._runWaitForm.IsDisposed);
                    from.Text = "97621";
                    to.Text = "97622";
                    form.dtpListStartDate.Value = new DateTime(2026, 3, 1);
                    form.dtpListSlutDate.Value = new DateTime(2027, 3, 31);
                }
                form.Close();
            }
            finally { MainFormHost.OnDialog = null; Clean(); }
        }
    }
}
