/*
 * Posts a two-line rent journal through the journal screen, then runs the account specification
 * and the ledger entry search from their menu items against those entries. Clean removes accounts
 * 97601 and 97602 with everything on them and resets the period list. Each test calls Clean and
 * then Post, and calls Clean again in finally. The screens are driven through reflection, and
 * their dialogs are answered through MainFormHost.OnDialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The Finans menu's account specification (Udskrifter) and ledger entry search (Dagligt), each run from its item on
    // entries that a journal posted.
    [Collection("Database")]
    public class FinanceReportScreensTests
    {
        /// <summary>
        /// Searches the runtime type and each base type for the field, returning default(T) when
        /// none declares the name.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            return default(T);
        }

        /// <summary>
        /// Invokes a non-public instance handler of the runtime type, then pumps pending messages
        /// so its effects can be seen.
        /// </summary>
        private static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            Application.DoEvents();
        }

        private static void Clean()
        {
            // Journal lines go before their journals, and the accounts go last, after every row
            // that names them.
            Exec("DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn = 'Kladde FRS');"
                + " DELETE FROM KasseKladder WHERE Kladdenavn = 'Kladde FRS';"
                + " DELETE FROM KasseKladdeBogf WHERE DKontoNr IN ('97601', '97602');"
                + " DELETE FROM Finansposter WHERE KontoNr IN ('97601', '97602');"
                + " DELETE FROM FinansKonti WHERE KontoNr IN ('97601', '97602')");
            // The periods are read again, as the program holds them after the login (other tests leave none).
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
        }

        // Two accounts of the user's and a journal of the rent paid from the bank, posted as the journal posts it.
        private static void Post()
        {
            Exec("INSERT INTO FinansKonti (Company, KontoNr, account_no, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES"
                + " (1, '97601', 97601, 'Bank FRS', 'Balance', 'Konto', 0, 0), (1, '97602', 97602, 'Husleje FRS', 'Drift', 'Konto', 0, 0)");
            int journal = Convert.ToInt32(Exec("INSERT INTO KasseKladder (Company, Kladdenavn, UserName, InUse, Standing, Keep, NummerSerieName, UdligningerPopup, valuta_col, dim_col)"
                + " VALUES (1, 'Kladde FRS', '', 0, 0, 0, 'Bilagsnr', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // Both lines share voucher 1, the date and the text, and they balance: 800 on the rent
            // account 97602 and -800 on the bank account 97601.
            Exec("INSERT INTO KasseKladde (Company, KladdeId, Dato, BilagsNr, DType, DKontoNr, Tekst, MomsKode, MType, Mkonto, Dim, Eksternt_BilagsNr, Belob, BelobRV, Moms, Netto, Valuta, Kurs, line_no, post_type, due_date) VALUES"
                + " (1, @j, '2026-03-02', 1, 'Finans', '97602', 'Husleje marts', '', '', '', '', 'LEJE-3', 800, 800, 0, 0, 'DKK', 100, 1, 'Finance', '2026-03-02'),"
                + " (1, @j, '2026-03-02', 1, 'Finans', '97601', 'Husleje marts', '', '', '', '', 'LEJE-3', -800, -800, 0, 0, 'DKK', 100, 2, 'Finance', '2026-03-02')",
                new System.Data.SqlClient.SqlParameter("@j", journal));
            var main = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            int output = GlobalVar.PrintOutputTo;
            // Output is set to preview so that any print made by posting opens a preview; the old
            // value is restored in finally.
            GlobalVar.PrintOutputTo = (int)RepOutputType.Preview;
            var form = new FinansOpenKladde("", false, false, true, journal);
            try
            {
                form.Show();
                // About a second of message pumping (20 times 50 ms) lets the shown form post the
                // journal before its flag is read.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            finally { GlobalVar.PrintOutputTo = output; }
            // The flag confirms that the form posted. The form may already be disposed, hence the
            // check, and any preview windows left open are closed.
            Assert.True(form.AutomatiskBogfoert);
            if (!form.IsDisposed) form.Close();
            foreach (Form f in main.MdiChildren.OfType<Reports.PreviewReport>()) f.Close();
            Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter WHERE Company = 1 AND KontoNr IN ('97601', '97602')")));
        }

        // Without the accounts the specification says so and prints nothing; from the bank to the rent account it
        // prints both accounts with the balance that the posted rent left on each.
        [Fact]
        public void Account_specification_prints_the_posted_entries_of_the_chosen_accounts()
        {
            Clean();
            Post();
            // Output and copies are saved here and restored in finally, whatever the print did to
            // them.
            int output = GlobalVar.PrintOutputTo, copies = GlobalVar.PrintCopies;
            try
            {
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<Reports.UdskrivFinSpec>("Finance", "Udskriv konto specifikationer", "", 2);
                // The screen starts at 1 January 2026; the range is then narrowed to March.
                Assert.Equal(new DateTime(2026, 1, 1), Convert.ToDateTime(Field<UltraDateTimeEditor>(form, "dtpListStartDate").Value));
                Field<UltraDateTimeEditor>(form, "dtpListStartDate").Value = new DateTime(2026, 3, 1);
                Field<UltraDateTimeEditor>(form, "dtpListSlutDate").Value = new DateTime(2026, 3, 31);
                // The print prompt takes the preview; a message is read (Mono's message box keeps it in a field) and closed.
                var shown = new System.Collections.Generic.List<string>();
                MainFormHost.OnDialog = f =>
                {
                    if (f is Functions.PromptPrint print)
                    {
                        print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Preview;
                        print.DialogResult = DialogResult.OK;
                        return true;
                    }
                    // Convert.ToString turns a missing field into an empty string. The box is
                    // closed so that the click can return.
                    shown.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)));
                    f.Close();
                    return true;
                };
                try
                {
                    // With no accounts chosen, the click shows one message and keeps the screen
                    // open.
                    Call(form, "buOk_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Fejl i konti, både fra og til skal være valgt" }, shown);
                    Assert.False(form.IsDisposed);

                    // The range from the bank account to the rent account covers both new
                    // accounts.
                    Field<UltraCombo>(form, "cbFinansKontoFra").Text = "97601";
                    Field<UltraCombo>(form, "cbFinansKontoTil").Text = "97602";
                    Call(form, "buOk_Click", null, EventArgs.Empty);
                }
                finally { MainFormHost.OnDialog = null; }
                // The report went to the preview and the screen closed; the tables that it printed from hold the two
                // accounts and their balances at the end of March.
                Assert.Empty(MainFormHost.Errors);
                Assert.True(form.IsDisposed, string.Join(" / ", shown));
                // Filtering on "976" drops the other seeded accounts that the report tables also
                // hold.
                Assert.Equal(new[] { "97601", "97602" }, form._dtThisFinansKonti.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["KontoNr"])).Where(k => k.StartsWith("976")));
                // For the end of March, 97601 shows Belob -800 and BelobKredit 800, and 97602
                // shows Belob 800 and BelobKredit 0, following the signed lines that Post wrote.
                Assert.Equal(new[] { "97601|-800.00|800.00", "97602|800.00|0.00" }, form._dtFinansposterUltimo.Rows.Cast<System.Data.DataRow>()
                    .Where(r => Convert.ToString(r["KontoNr"]).StartsWith("976"))
                    .Select(r => r["KontoNr"] + "|" + Convert.ToDecimal(r["Belob"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                        + "|" + Convert.ToDecimal(r["BelobKredit"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            }
            finally
            {
                GlobalVar.PrintOutputTo = output;
                GlobalVar.PrintCopies = copies;
                Clean();
            }
        }

        // An empty search lists nothing; the text and then the account number of the posting find its entries.
        [Fact]
        public void Ledger_search_finds_the_posted_entries_by_text_and_account()
        {
            Clean();
            Post();
            try
            {
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<LandaroSearchMoreFinPost>("Finance", "Udvidet opgave søgning finansposter", "", 0);
                var search = Field<UltraTextEditor>(form, "tbFaqSearch");
                var grid = Field<UltraGrid>(form, "gridFaq");
                // find sets the search text and raises the Enter key handler directly. It returns
                // the grid's rows as KontoNr|Eksternt_BilagsNr, sorted so that the check does not
                // depend on row order.
                Func<string, string[]> find = text =>
                {
                    search.Text = text;
                    Call(form, "tbFaqSearch_KeyDown", search, new KeyEventArgs(Keys.Enter));
                    return grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["KontoNr"].Value + "|" + r.Cells["Eksternt_BilagsNr"].Value).OrderBy(s => s).ToArray();
                };
                Assert.Empty(find(""));
                Assert.Equal(new[] { "97601|LEJE-3", "97602|LEJE-3" }, find("Husleje marts"));
                // The account number matches only the rent line, not the bank line that shares its
                // text.
                Assert.Equal(new[] { "97602|LEJE-3" }, find("97602"));
                form.Close();
                Assert.Empty(MainFormHost.Errors);
            }
            finally { Clean(); }
        }
    }
}
