/*
 * Drives four Finans set-up screens through their toolbars against the shared test database and
 * checks what lands in the tables. Each test clears its own rows, opens the screen through
 * MainFormHost, fills the form's fields by reflection, and then presses add and save for each
 * record through the screen's own ToolClick handler. The captured Errors and Dialogs lists are
 * cleared before the records are entered and checked afterwards. Read flattens a query result into
 * one comparable string, and a second opening shows the grid reading the saved rows back. The
 * finally blocks delete the same rows again, so the shared seed stays as it was for the other
 * tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The set-up screens of the Finans menu's Tilpasning: VAT accounts, other duties, finance groups and bank file
    // definitions, each opened from its menu item, two records typed in and saved, one mistake refused, and the
    // records read again at the next opening.
    [Collection("Database")]
    public class FinanceSetupScreensTests
    {
        /// <summary>
        /// Reads an instance field of the form by name, public or not. A wrong name makes GetField
        /// return null, so the call fails with a NullReferenceException, and a wrong T fails the
        /// cast.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Stands in for a toolbar button press: the form's private click handler is called with
        /// the form's own toolbars manager as sender and a new button tool carrying only the key.
        /// The handler therefore sees the same key a real click would give it.
        /// </summary>
        private static void Tool(Form form, string key)
        {
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });
            // Lets pending window messages run before the next step reads the form.
            Application.DoEvents();
        }

        private static string Read(string sql)
        {
            var dt = new System.Data.DataTable();
            new System.Data.SqlClient.SqlDataAdapter(sql, Conn).Fill(dt);
            // Each row becomes its values joined by "|", and the rows are joined by a space.
            // Decimals print with "0.##", so 25.00 reads "25" and 12.50 reads "12.5", and a
            // database NULL turns into an empty string, as in "1395|Kulafgift|".
            return string.Join(" ", dt.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : Convert.ToString(v)))));
        }

        // VAT code 1 of another currency beside the seed's DKK code 1, and a code 2 in DKK; code 1 in DKK once more is
        // refused by the table's key (Company, Valuta, Nr) and nothing is written.
        [Fact]
        public void Vat_accounts_are_saved_per_currency_and_a_code_twice_in_one_currency_is_refused()
        {
            // Removes EUR rows and code-2 rows that a stopped run may have left, then adds the EUR
            // currency at rate 746 that the first record uses.
            Exec("DELETE FROM KONTMOMS WHERE Company = 1 AND (Valuta = 'EUR' OR Nr = 2); DELETE FROM VALUTA WHERE Company = 1 AND Valuta = 'EUR';"
                + " INSERT INTO VALUTA (Company, Valuta, Kurs, Beskrivelse, VarePrisIValuta) VALUES (1, 'EUR', 746, 'Euro', 0)");
            try
            {
                // Cleared so that the counts below hold only what this test's screen reported.
                MainFormHost.Errors.Clear();
                MainFormHost.Dialogs.Clear();
                var form = MainFormHost.Open<Momskonti>("Finance", "Momskonti", "", 4);
                // Each record is number, currency, text and percentage; the third repeats DKK code
                // 1 from the seed.
                foreach (var vat in new[] { new object[] { "1", "EUR", "Moms EUR", "25" }, new object[] { "2", "DKK", "Momsfri", "0" }, new object[] { "1", "DKK", "Dublet", "25" } })
                {
                    Tool(form, "add");
                    Field<TextBox>(form, "eNr").Text = (string)vat[0];
                    Field<UltraComboEditor>(form, "eValuta").Value = vat[1];
                    Field<TextBox>(form, "eTekst").Text = (string)vat[2];
                    Field<TextBox>(form, "eMomsPct").Text = (string)vat[3];
                    // Every record gets the same incoming and outgoing finance accounts.
                    Field<UltraCombo>(form, "eIndgFinansKonto").Value = "14200";
                    Field<UltraCombo>(form, "eUdgFinansKonto").Value = "14100";
                    Tool(form, "save");
                }
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                // The insert's error message, for the third.
                Assert.Single(MainFormHost.Dialogs);
                // Rows come ordered by Nr, then Valuta: the seed's DKK 0 and 1, then the new EUR 1
                // and DKK 2. The seed's text for DKK 1 is unchanged, so the duplicate wrote
                // nothing.
                Assert.Equal("DKK|0|Moms|25 DKK|1|Moms 25%|25 EUR|1|Moms EUR|25 DKK|2|Momsfri|0",
                    Read("SELECT Valuta, Nr, Tekst, MomsPct FROM KONTMOMS WHERE Company = 1 ORDER BY Nr, Valuta"));
                // The EUR row is the only one in that currency, so it shows the two accounts
                // picked in the combos.
                Assert.Equal("14200|14100", Read("SELECT IndgåendeFinansNr, UdgåendeFinansNr FROM KONTMOMS WHERE Company = 1 AND Valuta = 'EUR'"));

                form = MainFormHost.Open<Momskonti>("Finance", "Momskonti", "", 4);
                // The fresh screen's grid shows the four codes in its own order, with two of them
                // numbered 1.
                Assert.Equal("0 1 1 2", string.Join(" ", Field<UltraGrid>(form, "gridMomskonti").Rows.Cast<UltraGridRow>().Select(r => r.Cells["Nr"].Value)));
                form.Close();
            }
            finally
            {
                // Runs even after a failed assert, leaving KONTMOMS and VALUTA as the seed had
                // them.
                Exec("DELETE FROM KONTMOMS WHERE Company = 1 AND (Valuta = 'EUR' OR Nr = 2); DELETE FROM VALUTA WHERE Company = 1 AND Valuta = 'EUR'");
            }
        }

        // Two duty accounts, one with its place in the VAT report and one saved without it; a third typed in error is
        // cancelled and not written.
        [Fact]
        public void Other_duties_are_saved_and_a_cancelled_one_is_not()
        {
            // Company 1 starts with no duty accounts, so the grid count and the table read below
            // cover only this test's records.
            Exec("DELETE FROM TaxMore WHERE Company = 1");
            try
            {
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<Landaro.Shared_forms.FinansTaxOther>("Finance", "FinansTaxOther", "", 4);
                // The box of the duty's place in the VAT report names the six duties.
                Assert.Equal(" |Olie- og flaskegasafgift|Elafgift|Naturgas- og bygasafgift|Kulafgift|CO2-afgift|Vandafgift",
                    string.Join("|", ((System.Data.DataTable)Field<UltraCombo>(form, "Cb_InReport").DataSource).Rows.Cast<System.Data.DataRow>().Take(7).Select(r => r["Description"])));
                // Each record is account number, description and the place in the VAT report; null
                // leaves the report box untouched.
                foreach (var duty in new[] { new object[] { "1320", "Elafgift", 2 }, new object[] { "1395", "Kulafgift", null }, new object[] { "1090", "Fejl", 1 } })
                {
                    Tool(form, "add");
                    Field<UltraCombo>(form, "cbKonto").Text = (string)duty[0];
                    Field<UltraTextEditor>(form, "tbBeskrivelse").Text = (string)duty[1];
                    if (duty[2] != null) Field<UltraCombo>(form, "Cb_InReport").Value = duty[2];
                    // The record named Fejl is cancelled instead of saved.
                    Tool(form, (string)duty[1] == "Fejl" ? "cancel" : "save");
                }
                // Only the two saved duties are in the screen's grid.
                Assert.Equal(2, Field<UltraGrid>(form, "gridTaxOrher").Rows.Count);
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                // The second duty's report place was never set, so the column is NULL and Read
                // prints it as empty.
                Assert.Equal("1320|Elafgift|2 1395|Kulafgift|", Read("SELECT KontoNr, Beskrivelse, tax_in_report FROM TaxMore WHERE Company = 1 ORDER BY KontoNr"));

                form = MainFormHost.Open<Landaro.Shared_forms.FinansTaxOther>("Finance", "FinansTaxOther", "", 4);
                // Sorted here so that the check does not depend on the grid's own row order.
                Assert.Equal("1320 1395", string.Join(" ", Field<UltraGrid>(form, "gridTaxOrher").Rows.Cast<UltraGridRow>().Select(r => r.Cells["KontoNr"].Value).OrderBy(v => v)));
                form.Close();
            }
            finally
            {
                Exec("DELETE FROM TaxMore WHERE Company = 1");
            }
        }

        // Groups 10 and 20; a group number that exists is refused by the screen's check and not saved.
        [Fact]
        public void Finance_groups_are_saved_and_a_number_that_exists_is_refused()
        {
            // Company 1 starts with no finance groups.
            Exec("DELETE FROM finance_groups WHERE Company = 1");
            try
            {
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<FormFinanceGroups>("Finance", "finance_groups", "", 4);
                // The third group repeats number 10 under another name.
                foreach (var group in new[] { new[] { "10", "Drift" }, new[] { "20", "Balance" }, new[] { "10", "Dublet" } })
                {
                    Tool(form, "add");
                    Field<UltraTextEditor>(form, "TbxGroupNo").Text = group[0];
                    Field<UltraTextEditor>(form, "TbxGroupName").Text = group[1];
                    Field<UltraTextEditor>(form, "TbxGroupDescription").Text = group[1] + " konti";
                    Tool(form, "save");
                }
                // The refused group stays open in the screen until the user cancels it.
                Assert.True(Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["save"].SharedProps.Enabled);
                // Cancelling drops the refused group before the screen is closed.
                Tool(form, "cancel");
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                // Group 10 keeps the name Drift, so the refused duplicate changed nothing.
                Assert.Equal("10|Drift|Drift konti 20|Balance|Balance konti", Read("SELECT No, Name, Description FROM finance_groups WHERE Company = 1 ORDER BY No"));

                form = MainFormHost.Open<FormFinanceGroups>("Finance", "finance_groups", "", 4);
                // The numbers are compared as text and sorted, which gives "10 20".
                Assert.Equal("10 20", string.Join(" ", Field<UltraGrid>(form, "GridFinanceGroups").Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["No"].Value)).OrderBy(v => v)));
                form.Close();
            }
            finally
            {
                Exec("DELETE FROM finance_groups WHERE Company = 1");
            }
        }

        // Two bank file definitions (the bank reconciliation's profiles) with their bank's fixed file type; a name that
        // does not begin with the bank's name is refused.
        [Fact]
        public void Bank_definitions_are_saved_and_a_name_without_the_banks_is_refused()
        {
            // Only company 1's bank reconciliation definitions are removed; the enum value is cast
            // to its number to go into the SQL.
            Exec("DELETE FROM ImportDef WHERE Company = 1 AND ImportType = " + (int)Landaro.Utilities.ImportDefType.BankReconciliation);
            try
            {
                MainFormHost.Errors.Clear();
                MainFormHost.Dialogs.Clear();
                var form = MainFormHost.Open<LandaroBankDef>("Finance", "LandaroBankDef", "", 4);
                // Each record is the fixed bank file type and the name; the third name,
                // Hovedkonto, is the one the screen refuses.
                foreach (var bank in new[] { new object[] { 1, "Nordea Erhverv" }, new object[] { 0, "BEC Driftskonto" }, new object[] { 2, "Hovedkonto" } })
                {
                    Tool(form, "add");
                    Field<UltraComboEditor>(form, "cbBankFileType").Value = bank[0];
                    Field<UltraTextEditor>(form, "tbNavn").Text = (string)bank[1];
                    Field<UltraTextEditor>(form, "tbText").Text = "Kontoudtog";
                    Tool(form, "save");
                }
                // "Navn skal starte med [Fast Bank filtype] tekst!", and the definition stays open until it is cancelled.
                Assert.Single(MainFormHost.Dialogs);
                Assert.True(Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["save"].SharedProps.Enabled);
                Tool(form, "cancel");
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                // Both accepted definitions keep the file type chosen for them.
                Assert.Equal("BEC Driftskonto|0 Nordea Erhverv|1", Read("SELECT Name, ImportFixedBankFileType FROM ImportDef WHERE Company = 1 AND ImportType = "
                    + (int)Landaro.Utilities.ImportDefType.BankReconciliation + " ORDER BY Name"));

                form = MainFormHost.Open<LandaroBankDef>("Finance", "LandaroBankDef", "", 4);
                Assert.Equal("BEC Driftskonto Nordea Erhverv", string.Join(" ", Field<UltraGrid>(form, "gridImportDef").Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells["Name"].Value)).OrderBy(v => v)));
                form.Close();
            }
            finally
            {
                // The same delete as the set-up, run whether the test passed or not.
                Exec("DELETE FROM ImportDef WHERE Company = 1 AND ImportType = " + (int)Landaro.Utilities.ImportDefType.BankReconciliation);
            }
        }
    }
}
