/*
 * Runs four sales reports from start to finish. Each test clears the host's recorded errors and
 * dialogs, then seeds a customer with open entries or invoice headers. It opens the sales key
 * through the main form host with a dialog handler installed and checks the data the report was
 * prepared with. Answer installs the handler on MainFormHost.OnDialog, and ShowReport removes it
 * whatever happens, so no later test inherits it. The print prompt is always set to screen output,
 * so a preview form appears and its report can be taken before the preview closes. Each test drops
 * its customer both before and after, so rows from an aborted run are removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The sales report and run keys of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked) that the other sales tests leave:
    // opened through the main form's dispatch, run on rows the test makes, read back from the report stand-in,
    // the screen or the database.
    [Collection("Database")]
    public class SalesReportJobsTests
    {
        /// <summary>
        /// Finds the method by name among public and non-public instance members. An unknown name
        /// makes GetMethod return null, so the call then fails at Invoke with a
        /// NullReferenceException.
        /// </summary>
        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, args);

        /// <summary>
        /// Empties the host's error and dialog records first, so later assertions on them see only
        /// what this test produced.
        /// </summary>
        private static MainformLandaro Main()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            return MainFormHost.Main;
        }

        // An active customer of group 1 with its open entries (date, due date, amount).
        private static void Customer(string no, params (string dato, string forfald, decimal belob)[] posts)
        {
            // The customer is inserted before its entries, which refer to it by account number
            // through KontoNr.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, @no, 'Rapport Kunde', 1, 'DKK', 1, 1)", new SqlParameter("@no", no));
            // Voucher numbers restart at 990900 on every call and rise by one per entry, so three
            // entries take 990900, 990901 and 990902. They are unique only within one customer.
            int bilag = 990900;
            // Each entry is an open DKK invoice: nothing settled, no VAT, rate 100, and the same
            // amount in the local and currency columns.
            foreach (var p in posts)
                Exec("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                    + " VALUES (1, @d, @f, @b, 'Faktura', @no, @a, 0, 'DKK', @a, 0, 100, '4', 0, 0)",
                    new SqlParameter("@d", DateTime.Parse(p.dato)), new SqlParameter("@f", DateTime.Parse(p.forfald)), new SqlParameter("@b", bilag++),
                    new SqlParameter("@no", no), new SqlParameter("@a", p.belob));
        }

        /// <summary>
        /// Removes entries and invoice headers before the customer row. Invoice lines are not
        /// touched, so a test that adds FAKLIN rows deletes them itself first.
        /// </summary>
        private static void DropCustomer(string no) =>
            Exec("DELETE FROM Debpost WHERE Company = 1 AND KontoNr = @no; DELETE FROM FAKHVD WHERE Company = 1 AND FakKundeNr = @no; DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = @no",
                new SqlParameter("@no", no));

        // Answers each modal dialog once: the print prompt with the screen, any other by `answer` (or it is cancelled).
        private static void Answer(Func<Form, bool> answer)
        {
            // Forms already handled are remembered, so a dialog raised again for the same form
            // returns true without being answered a second time.
            var answered = new HashSet<Form>();
            // A false return from the hook leaves the dialog unanswered; the comment above says it
            // is then cancelled.
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (f is Functions.PromptPrint print)
                {
                    // Choosing screen output makes the report open in a preview form, which
                    // ShowReport then looks for.
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.DialogResult = DialogResult.OK;
                    return true;
                }
                return answer(f);
            };
        }

        // Clicks a sales key with the dialogs answered; gives the report that it showed on the screen.
        private static FastReport.Report ShowReport(string key, int subGroup, Func<Form, bool> answer)
        {
            Answer(answer);
            // The finally block removes the handler even when opening throws.
            try
            {
                // Opens the key from the Sales menu with the given sub-group. A null result means
                // no preview appeared, and the callers' NotNull assertions then fail.
                var preview = MainFormHost.Open<Reports.PreviewReport>("Sales", key, "", subGroup);
                if (preview == null) return null;
                // The report is taken before Close, and the tests read its data sources after the
                // preview has gone.
                FastReport.Report report = preview.previewControl.Report;
                preview.Close();
                return report;
            }
            finally { MainFormHost.OnDialog = null; }
        }

        /// <summary>
        /// Casts the named source's data to a DataTable, so it throws on a source holding anything
        /// else. The aged balance source is a typed list and is read directly instead.
        /// </summary>
        private static IEnumerable<DataRow> Rows(FastReport.Report report, string source) =>
            ((DataTable)report.GetDataSource(source).Data).Rows.Cast<DataRow>();

        // "Aldersopdelt": each customer's open entries up to the date chosen, split by how long they are overdue.
        [Fact]
        public void Aged_balance_splits_the_open_entries_by_days_overdue_at_the_chosen_date()
        {
            Main();
            DropCustomer("SR-D1");
            try
            {
                // At 31 March: due 20 March is 1-30 days overdue, due 10 January 61-90; the April invoice comes after the date.
                Customer("SR-D1", ("2026-01-01", "2026-01-10", 500m), ("2026-03-01", "2026-03-20", 300m), ("2026-04-10", "2026-05-10", 1000m));

                // Sub-group 2 is passed for this key, as for every report key in this class.
                FastReport.Report report = ShowReport("Aldersopdelt", 2, f =>
                {
                    // Only the date dialog is answered here; the print prompt is handled by Answer
                    // itself.
                    if (!(f is GlobalFormLib.SelectFromToDates dates)) return false;
                    // Only the end date is set, because aging is measured against that single
                    // date.
                    dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                    dates.DialogResult = DialogResult.OK;
                    return true;
                });

                Assert.NotNull(report);
                var row = ((IEnumerable<Reports.ReportsSharedClass.Aldersopdelt_Report>)report.GetDataSource("Aldersopdelt").Data).Single(r => r.no == "SR-D1");
                // Traced at 31 March: due 20 March is 11 days overdue, giving saldo30 = 300. Due
                // 10 January is 21 + 28 + 31 = 80 days overdue, giving saldo61 = 500. The invoice
                // dated 10 April is after the date and stays out, so the overdue and total sums
                // are both 800.
                Assert.Equal(new[] { 300m, 0m, 500m, 0m, 0m, 800m, 800m }, new[] { row.saldo30, row.saldo31, row.saldo61, row.saldo91, row.saldo120, row.saldoForfald, row.saldoTotal });
            }
            finally
            {
                DropCustomer("SR-D1");
            }
        }

        // "Aldersopdelt": an entry due exactly 30 days before the chosen date is 1-30 days overdue.
        [Fact]
        public void Aged_balance_puts_an_entry_30_days_overdue_in_1_to_30_days()
        {
            Main();
            DropCustomer("SR-D3");
            try
            {
                // Due 1 March is exactly 30 days before 31 March, because March has 31 days. This
                // is the boundary case.
                Customer("SR-D3", ("2026-02-01", "2026-03-01", 400m));

                FastReport.Report report = ShowReport("Aldersopdelt", 2, f =>
                {
                    if (!(f is GlobalFormLib.SelectFromToDates dates)) return false;
                    dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                    dates.DialogResult = DialogResult.OK;
                    return true;
                });

                var row = ((IEnumerable<Reports.ReportsSharedClass.Aldersopdelt_Report>)report.GetDataSource("Aldersopdelt").Data).Single(r => r.no == "SR-D3");
                // Zero in saldo31 shows the first bucket's upper bound of 30 days is inclusive.
                Assert.Equal((400m, 0m), (row.saldo30, row.saldo31));
            }
            finally
            {
                DropCustomer("SR-D3");
            }
        }

        // "Forfaldsliste": the customers chosen, each with its entries due up to the date chosen: their sum, and what of it
        // is still open (less what is settled); an entry due later stays out.
        [Fact]
        public void Overdue_list_shows_the_chosen_customers_entries_due_and_what_of_them_is_open()
        {
            Main();
            DropCustomer("SR-D2");
            try
            {
                Customer("SR-D2", ("2026-01-01", "2026-01-10", 500m), ("2026-03-01", "2026-03-20", 300m), ("2026-03-15", "2026-04-20", 1000m));
                // Settles 200 of the 500 entry, so only 300 of it remains open.
                Exec("UPDATE Debpost SET UdlignetBelobRV = 200 WHERE KontoNr = 'SR-D2' AND BelobRV = 500");

                FastReport.Report report = ShowReport("Forfaldsliste", 2, f =>
                {
                    if (!(f is Functions.prompt_overdue_items prompt)) return false;
                    prompt.cal_date.Value = new DateTime(2026, 3, 31);
                    // Only the from field of the customer range is filled in.
                    prompt.tbx_debkre_from.Text = "SR-D2";
                    prompt.DialogResult = DialogResult.OK;
                    return true;
                });

                Assert.NotNull(report);
                DataRow row = Rows(report, "objects").Single();
                // Traced: by 31 March the 500 and 300 entries are due, so Saldo is 800. The open
                // part is 800 - 200 = 600. The 1000 entry due 20 April is excluded.
                Assert.Equal("SR-D2|800|600", row["Nr"] + "|" + Convert.ToDecimal(row["Saldo"]).ToString("0") + "|" + Convert.ToDecimal(row["Forfalden_Saldo"]).ToString("0"));
                // Exactly two detail rows for the customer: one per entry due by the date.
                Assert.Equal(2, Rows(report, "items").Count(r => (string)r["KontoNr"] == "SR-D2"));
            }
            finally
            {
                DropCustomer("SR-D2");
            }
        }

        // "Omsætningsliste": each customer's invoiced turnover in the period chosen.
        [Fact]
        public void Turnover_list_sums_each_customers_invoices_in_the_chosen_period()
        {
            Main();
            DropCustomer("SR-D3");
            try
            {
                // The customer gets no entries; only invoice headers are added below.
                Customer("SR-D3");
                // The header of 1 May lies outside January to March.
                foreach (var (bilag, dato, belob) in new[] { (990951, "2026-02-10", 400m), (990952, "2026-03-05", 250m), (990953, "2026-05-01", 999m) })
                    Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Subtotal, SubtotalRV) VALUES (1, 4, @b, @d, 'SR-D3', 'Rapport Kunde', @a, @a)",
                        new SqlParameter("@b", bilag), new SqlParameter("@d", DateTime.Parse(dato)), new SqlParameter("@a", belob));

                FastReport.Report report = ShowReport("Omsætningsliste", 2, f =>
                {
                    if (!(f is Functions.PrintTurnoverPrompt prompt)) return false;
                    prompt.cal_from_period.Value = new DateTime(2026, 1, 1);
                    prompt.cal_to_period.Value = new DateTime(2026, 3, 31);
                    prompt.DialogResult = DialogResult.OK;
                    return true;
                });

                Assert.NotNull(report);
                DataRow row = Rows(report, "List").Single(r => (string)r["number"] == "SR-D3");
                // Traced: 400 + 250 = 650. The 999 invoice of 1 May is left out.
                Assert.Equal(650m, Convert.ToDecimal(row["sumrv"]));
            }
            finally
            {
                DropCustomer("SR-D3");
            }
        }

        // "Salgsjournal": the invoices of the customers marked in the journal screen, in the period chosen, with their cost
        // and contribution.
        [Fact]
        public void Sales_journal_prints_the_marked_customers_invoices_in_the_period()
        {
            Main();
            DropCustomer("SR-D4");
            try
            {
                Customer("SR-D4");
                // Refreshes the in-memory customer list after the insert; the finally block
                // refreshes it again after the delete.
                Landaro.Functions.InMemoryLists.Customers(true);
                foreach (var (bilag, dato) in new[] { (990961, "2026-03-10"), (990962, "2026-06-10") })
                    Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Subtotal, SubtotalRV) VALUES (1, 4, @b, @d, 'SR-D4', 'Rapport Kunde', 100, 100)",
                        new SqlParameter("@b", bilag), new SqlParameter("@d", DateTime.Parse(dato)));
                // INSERT…SELECT takes the header's generated id for FakHvd_id. The line is 3 units
                // at purchase price 50, with a total of 240.
                Exec("INSERT INTO FAKLIN (Company, BilagsType, BilagsNr, LinieNr, FakHvd_id, LinieType, VareNr, Varetype, Antal, VareKøbsPris, Ialt)"
                    + " SELECT 1, 4, 990961, 1, id, 1, 'SR-V1', 0, 3, 50, 240 FROM FAKHVD WHERE Company = 1 AND BilagsNr = 990961");

                FastReport.Report report = ShowReport("Salgsjournal", 2, f =>
                {
                    // Two dialogs arrive in turn: first the date range, then the journal screen.
                    if (f is GlobalFormLib.SelectFromToDates dates)
                    {
                        dates.dtpListStartDate.DateTime = new DateTime(2026, 3, 1);
                        dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                        dates.DialogResult = DialogResult.OK;
                    }
                    else if (f is Landaro.Salg.Forms.Sales_journal journal)
                    {
                        // The customer list is a private field, read by reflection.
                        var list = (Infragistics.Win.UltraWinListView.UltraListView)typeof(Landaro.Salg.Forms.Sales_journal).GetField("lv_debitor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(journal);
                        // Single throws unless SR-D4 appears exactly once; only that customer is
                        // checked.
                        list.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "SR-D4").CheckState = CheckState.Checked;
                        // BeginInvoke queues the submit click, so it runs from the form's message
                        // loop after this handler has returned rather than inside the hook.
                        journal.BeginInvoke((Action)(() => Call(journal, "Btn_submit_Click", null, EventArgs.Empty)));
                    }
                    else
                        return false;
                    return true;
                });

                Assert.NotNull(report);
                // Only 990961 is listed; the June invoice lies outside the March period.
                Assert.Equal(new[] { 990961 }, Rows(report, "Sales_Journal").Where(r => (string)r["FakKundeNr"] == "SR-D4").Select(r => Convert.ToInt32(r["BilagsNr"])).ToArray());
                // Its line's cost (3 × 50) and contribution (240 - 150), worked out with no error shown.
                DataRow invoice = Rows(report, "Sales_Journal").Single(r => (string)r["FakKundeNr"] == "SR-D4");
                Assert.Equal(new[] { 150m, 90m }, new[] { Convert.ToDecimal(invoice["cost_total"]), Convert.ToDecimal(invoice["DB_total"]) });
                // No dialog text was recorded during the run.
                Assert.Empty(MainFormHost.Dialogs);
            }
            finally
            {
                // Lines go first because DropCustomer does not delete them.
                Exec("DELETE FROM FAKLIN WHERE Company = 1 AND BilagsNr = 990961");
                DropCustomer("SR-D4");
                Landaro.Functions.InMemoryLists.Customers(true);
            }
        }
    }
}
