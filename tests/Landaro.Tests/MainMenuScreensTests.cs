/*
 * Opens or constructs screens reached from the main menu and checks their effects through SQL on
 * the test database. The constructor sets the session's connection string and active company 1,
 * then writes a connection file named DbConnectAll.xml into the base directory. Dispose deletes
 * that file, and since xUnit makes a new instance for each test, the file exists during every
 * test. Each test removes its rows by fixed numbers both before and after it runs, the second time
 * in a finally block, so rows from a failed run cannot clash with the next run.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Landaro.ImportDef.Forms;
using Landaro.Salg.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The screens that the main form's menus open and that no other file held: mass finishing of work orders,
    // data between companies and the chart of accounts import, run on rows the tests make.
    [Collection("Database")]
    public class MainMenuScreensTests : IDisposable
    {
        /// <summary>
        /// The constructor writes this file and Dispose deletes it.
        /// </summary>
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");

        public MainMenuScreensTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            WriteConnectionFile(_file, Conn);
        }

        public void Dispose() => File.Delete(_file);

        [Fact]
        public void Mass_finish_archives_only_the_marked_work_orders()
        {
            // Any leftovers are removed from both tables, then two unfinished orders are inserted
            // into OPGHVD_TMP.
            Exec("DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (99101, 99102); DELETE FROM OPGHVD WHERE BilagsNr IN (99101, 99102)");
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr) VALUES (1, 0, 99101), (1, 0, 99102)");
            try
            {
                using (var form = new MassFinishWorkorders())
                {
                    form.GetData();
                    // Only 99101 is marked in the form's select column. FinishSelected returns the
                    // number of orders finished, which is expected to be 1.
                    form.dtWorkOrders.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["BilagsNr"]) == 99101)[MassFinishWorkorders.SelectColumn] = true;
                    Assert.Equal(1, form.FinishSelected());
                }
                // 99101 must now be in OPGHVD for company 1 and gone from OPGHVD_TMP, while the
                // unmarked 99102 is still in OPGHVD_TMP.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD WHERE BilagsNr = 99101 AND Company = 1")));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE BilagsNr = 99101")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE BilagsNr = 99102")));
            }
            finally
            {
                Exec("DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (99101, 99102); DELETE FROM OPGHVD WHERE BilagsNr IN (99101, 99102)");
            }
        }

        [Fact]
        public void Data_between_companies_copies_missing_customers_once_and_keeps_existing_ones()
        {
            // Creates a second company and reads its new identity with SCOPE_IDENTITY in the same
            // batch.
            int other = Convert.ToInt32(Exec("INSERT INTO Companies (NAME) VALUES ('Sync test'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Exec("DELETE FROM Debitor WHERE DebitorNr IN ('SYNC1', 'SYNC2')");
            // SYNC1 exists only in the other company. SYNC2 exists in both companies under
            // different names, which tests that an existing customer is kept.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn) VALUES (@c, 'SYNC1', 'Ny kunde'), (@c, 'SYNC2', 'Kopi'), (1, 'SYNC2', 'Egen')",
                new System.Data.SqlClient.SqlParameter("@c", other));
            try
            {
                // The first copy returns 1 because only SYNC1 is missing. The second returns 0
                // because SYNC1 now exists in company 1.
                Assert.Equal(1, Sync_between_companies.CopyFromCompany(other, new[] { "Debitorer" }));
                Assert.Equal("Ny kunde", Convert.ToString(Exec("SELECT Navn FROM Debitor WHERE Company = 1 AND DebitorNr = 'SYNC1'")));
                Assert.Equal("Egen", Convert.ToString(Exec("SELECT Navn FROM Debitor WHERE Company = 1 AND DebitorNr = 'SYNC2'")));
                Assert.Equal(0, Sync_between_companies.CopyFromCompany(other, new[] { "Debitorer" }));
            }
            finally
            {
                Exec("DELETE FROM Debitor WHERE DebitorNr IN ('SYNC1', 'SYNC2')");
                Exec("DELETE FROM Companies WHERE id = @c", new System.Data.SqlClient.SqlParameter("@c", other));
            }
        }

        // "Data import": its prompt offers every import type but the removed IT engross; the chart of accounts chosen,
        // its import adds the accounts of the file that the company lacks.
        [Fact]
        public void Chart_of_accounts_import_adds_the_accounts_of_the_file_that_the_company_lacks()
        {
            string csv = Path.GetTempFileName();
            // The file has a header row and account 99801 twice. Both rows are read, so dtFile has
            // 2 rows, but only one account is added, and it gets the first row's description.
            File.WriteAllText(csv, "KontoNr;Beskrivelse;Blocked\n99801;Importkonto;0\n99801;Dublet;0\n");
            Exec("DELETE FROM FinansKonti WHERE KontoNr = '99801'");
            var offered = new System.Collections.Generic.List<int>();
            // The dialog hook answers only the data import prompt and returns false for any other
            // form. For that prompt it records every offered import type, picks the chart of
            // accounts and closes with OK.
            MainFormHost.OnDialog = f =>
            {
                var prompt = f as Prompt_data_import;
                if (prompt == null) return false;
                offered.AddRange(prompt.rdo_data_import.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => (int)i.DataValue));
                prompt.rdo_data_import.Value = (int)ImportDefType.FinancialAccounts;
                prompt.DialogResult = System.Windows.Forms.DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<ImportFinancialAccounts>("Settings", "Data import", "", 3))
                {
                    Assert.Contains((int)ImportDefType.FinancialAccounts, offered);
                    Assert.DoesNotContain((int)ImportDefType.ITengross, offered);
                    Assert.DoesNotContain((int)ImportDefType.UNDEFINED, offered);
                    form.ReadFile(csv);
                    Assert.Equal(2, form.dtFile.Rows.Count);
                    Assert.Equal(1, form.ImportAccounts());
                    // A second import adds nothing because account 99801 now exists in the
                    // company.
                    Assert.Equal(0, form.ImportAccounts());
                }
                Assert.Equal("Importkonto", Convert.ToString(Exec("SELECT Beskrivelse FROM FinansKonti WHERE Company = 1 AND KontoNr = '99801'")));
            }
            finally
            {
                // The hook is cleared so that no later test's dialogs are answered by it.
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM FinansKonti WHERE KontoNr = '99801'");
                File.Delete(csv);
            }
        }
    }
}
