/*
 * Seeds one account, two dimension rows and three postings through Exec, sets LicenseUtils.ModDim
 * and drives the Reports.UdskrivFinSpec form through its private buOk_Click handler. A
 * MainFormHost.OnDialog hook answers the Prompt_checklist and PromptPrint dialogs that the run
 * opens. The test then checks the form's _dtFinansposterUltimo rows for the account, and its
 * finally block restores both globals, closes preview windows and deletes the seeded rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finans → Udskriv konto specifikationer with the dimension module: the closing balance of the chosen dimensions.
    [Collection("Database")]
    public class AccountSpecificationDimensionsTests
    {
        /// <summary>
        /// Runs before the test as well as after it, so rows left by an aborted earlier run cannot
        /// change the totals.
        /// </summary>
        private static void Clean() => Exec("DELETE FROM Finansposter WHERE KontoNr = '97651'; DELETE FROM FinansKonti WHERE KontoNr = '97651';"
            + " DELETE FROM Dimensioner WHERE Value IN ('G210A', 'G210B')");

        /// <summary>
        /// GetMethod finds only non-public instance methods, so a wrong or public name gives null
        /// and Invoke then throws NullReferenceException.
        /// </summary>
        private static void Call(object o, string method) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        // An opening of 1000 from February and March entries of 100 and 50 on two dimensions, both chosen: the
        // account closes March at 1150, the opening counted once.
        [Fact]
        public void Account_specification_over_two_dimensions_counts_the_opening_balance_once()
        {
            Clean();
            bool dim = LicenseUtils.ModDim;
            int output = GlobalVar.PrintOutputTo;
            try
            {
                Exec("INSERT INTO FinansKonti (Company, KontoNr, account_no, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97651', 97651, 'Bank G', 'Balance', 'Konto', 0, 0)");
                // SCOPE_IDENTITY gives the id of the row just inserted, and the postings then
                // store that id as text in Dim; the opening posting has an empty Dim.
                int a = Convert.ToInt32(Exec("INSERT INTO Dimensioner (Company, Value, Sortering) VALUES (1, 'G210A', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                int b = Convert.ToInt32(Exec("INSERT INTO Dimensioner (Company, Value, Sortering) VALUES (1, 'G210B', 2); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                Exec("INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV, BelobVAL, Dim) VALUES"
                    + " (1, '2026-02-10', 1, 'Primo', '97651', 1000, 1000, ''), (1, '2026-03-05', 2, 'A', '97651', 100, 100, '" + a + "'),"
                    + " (1, '2026-03-06', 3, 'B', '97651', 50, 50, '" + b + "')");
                LicenseUtils.ModDim = true;
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<Reports.UdskrivFinSpec>("Finance", "Udskriv konto specifikationer", "", 2);
                form.dtpListStartDate.Value = new DateTime(2026, 3, 1);
                form.dtpListSlutDate.Value = new DateTime(2026, 3, 31);
                SalesOrderJobTests.Field<UltraCombo>(form, "cbFinansKontoFra").Text = "97651";
                SalesOrderJobTests.Field<UltraCombo>(form, "cbFinansKontoTil").Text = "97651";
                MainFormHost.OnDialog = f =>
                {
                    if (f is Landaro.Function.Prompt_checklist dims) { Call(dims, "buMarkAllFrom_Click"); Call(dims, "buOk_Click"); return true; }
                    if (!(f is Functions.PromptPrint print)) return false;
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Preview;
                    print.DialogResult = DialogResult.OK;
                    return true;
                };
                // The hook is cleared even if the report throws, so it cannot answer dialogs in
                // later tests.
                try { FinanceMenuJobsTests.Call(form, "buOk_Click", null, EventArgs.Empty); }
                finally { MainFormHost.OnDialog = null; }

                Assert.Empty(MainFormHost.Errors);
                // The single expected value fails the test if a second row appears, and also if
                // the opening is counted per dimension, which would give 1000 × 2 + 100 + 50 =
                // 2150.
                Assert.Equal(new[] { 1150m }, form._dtFinansposterUltimo.Rows.Cast<System.Data.DataRow>()
                    .Where(r => Convert.ToString(r["KontoNr"]) == "97651").Select(r => Convert.ToDecimal(r["Belob"])));
            }
            finally
            {
                LicenseUtils.ModDim = dim;
                GlobalVar.PrintOutputTo = output;
                foreach (Form f in MainFormHost.Main.MdiChildren.OfType<Reports.PreviewReport>()) f.Close();
                Clean();
            }
        }
    }
}
