/*
 * Drives two sales jobs end to end against the test database: merging one order's lines into
 * another, and mass invoicing with a check of the finance period. Each test calls Main first,
 * which clears the host's recorded errors and dialogs, removes leftovers of the test customer and
 * inserts that customer again. Order then builds open orders for the customer. Prompt opens a
 * job's modal form through the main form's dispatch and runs the test's actions inside it, reading
 * and calling the form's private members through Field and Call. Each test ends in CleanUp,
 * whatever its outcome.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The sales run jobs of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked): the collective invoice and mass invoicing, opened
    // through the main form's dispatch and run on orders the test makes.
    [Collection("Database")]
    public class SalesRunJobsTests
    {
        /// <summary>
        /// Every row the helpers insert, query or delete is keyed on this customer number, so
        /// CleanUp finds the tests' rows by it.
        /// </summary>
        internal const string Customer = "SRJ-D1";

        /// <summary>
        /// Reads a field of any visibility by reflection; for an unknown name GetField returns
        /// null, so the call then fails with a NullReferenceException rather than yielding a
        /// default.
        /// </summary>
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Invokes a non-public instance method the way an event would run it; public methods are
        /// not found with these flags, and an exception raised inside arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        internal static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // An open order (status 4, færdigmeldt) of the test's customer with lines of the given amounts, numbered 1, 2, ….
        internal static int Order(int bilagsNr, params decimal[] amounts)
        {
            // Header totals are derived from the line amounts at 25% VAT: for amounts 100 and 200,
            // net is 300, VAT 75 and the total 375.
            decimal net = amounts.Sum();
            // SCOPE_IDENTITY yields the new header's id, which the lines below store as FakHvd_id
            // and the caller uses to pick the order.
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code, VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id,"
                + " hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV, invoice_type, excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id, Locked)"
                + " VALUES (1, 2, @nr, @d, @d, @d, 1, @k, 'Kørsel Kunde', 1, 'DKK', 100, @net, 0, 0, @net, 25, @vat, @ialt, @net, 1, 0, 0, 0, 4,"
                + " 0, 0, @net, @vat, @ialt, 0, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@nr", bilagsNr), new SqlParameter("@d", DateTime.Today), new SqlParameter("@k", Customer), new SqlParameter("@net", net),
                new SqlParameter("@vat", net / 4), new SqlParameter("@ialt", net * 1.25m)));
            // Lines are numbered from 1 in the order of the amounts and described as "Linje
            // <bilagsNr>.<n>", which the merge test reads back to tell whose line is whose.
            for (int i = 0; i < amounts.Length; i++)
                Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris,"
                    + " LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from)"
                    + " VALUES (1, 2, @nr, @l, 0, '', @b, 1, 'stk', 0, @p, @p, 1, 1, 0, @d, 25, @m, 1, 1, 0, 1, @id, @p, @p, @m, 1, 0, 0, '')",
                    new SqlParameter("@nr", bilagsNr), new SqlParameter("@l", i + 1), new SqlParameter("@b", "Linje " + bilagsNr + "." + (i + 1)), new SqlParameter("@p", amounts[i]),
                    new SqlParameter("@d", DateTime.Today), new SqlParameter("@m", amounts[i] / 4), new SqlParameter("@id", id));
            return id;
        }

        /// <summary>
        /// Fills a table from a parameterised query on the shared connection, for assertions that
        /// span several rows.
        /// </summary>
        private static System.Data.DataTable Rows(string sql, params SqlParameter[] p)
        {
            using (var da = new SqlDataAdapter(sql, Conn))
            {
                da.SelectCommand.Parameters.AddRange(p);
                var dt = new System.Data.DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        internal static void CleanUp()
        {
            // Lines are deleted first because they are found through their headers' customer
            // number; once the headers are gone, the subquery would match nothing and the lines
            // would stay.
            Exec("DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = @k); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = @k; DELETE FROM Debitor WHERE DebitorNr = @k",
                new SqlParameter("@k", Customer));
        }

        internal static MainformLandaro Main()
        {
            // Clearing the recorded errors and dialogs first lets each test assert only on what
            // its own run produced.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var main = MainFormHost.Main;
            // Leftovers of an earlier run are removed before the customer is inserted again.
            CleanUp();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, @k, 'Kørsel Kunde', 1)", new SqlParameter("@k", Customer));
            return main;
        }

        // Runs the modal prompt that the key opens through the dispatch, and acts on it once it shows.
        // It runs from the prompt's own loop, so that the messages it shows are closed too.
        internal static void Prompt<T>(string key, Action<T> act) where T : Form
        {
            // done makes the actions run for the first form of type T only; failed carries an
            // exception out of the posted delegate, where it would not otherwise reach the test.
            bool done = false;
            Exception failed = null;
            MainFormHost.OnDialog = f =>
            {
                // Forms of any other type are declined by returning false.
                if (!(f is T prompt)) return false;
                if (done) return true;
                done = true;
                // BeginInvoke queues the actions on the prompt's own loop, so they run once it is
                // showing, and dialogs they open reach this handler again from within that loop.
                prompt.BeginInvoke((Action)(() =>
                {
                    try { act(prompt); }
                    catch (Exception ex) { failed = ex; }
                    // The prompt is closed after the actions unless they already disposed it, so
                    // that the modal Open call can return.
                    if (!prompt.IsDisposed) prompt.Close();
                }));
                return true;
            };
            // Open returns once the modal prompt has closed; the handler is reset even if Open
            // throws, so later tests meet no stale handler.
            try { MainFormHost.Open<Form>("Sales", key, "", 3); }
            finally { MainFormHost.OnDialog = null; }
            // Fails if the prompt never showed; an exception from the actions is then rethrown as
            // the inner exception.
            Assert.True(done);
            if (failed != null) throw new Exception("The prompt's run failed", failed);
        }

        [Fact]
        public void Samlefaktura_moves_the_orders_lines_to_the_main_order_after_a_blank_line_numbered_on()
        {
            Main();
            try
            {
                // Main order 98101 has lines of 100 and 200; the other order, 98102, has one line
                // of 50.
                int main = Order(98101, 100m, 200m), sub = Order(98102, 50m);
                Prompt<Salg.SamleFakPrompt>("Samlefaktura", p =>
                {
                    Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(p, "cb_debitor").Value = Customer;
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(p, "cb_main_invoice").Value = main;
                    // The list offers the customer's orders with only the other order checked,
                    // leaving out the chosen main order.
                    Assert.Equal(new[] { Convert.ToString(sub) }, Field<UltraListView>(p, "lv_invoices").Items.Cast<UltraListViewItem>()
                        .Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Tag)));
                    Call(p, "Btn_submit_Click", p, EventArgs.Empty);
                });
                Assert.Empty(MainFormHost.Errors);
                var lines = Rows("SELECT LinieNr, Betegnelse, BilagsNr FROM FAKLIN_TMP WHERE FakHvd_id = @id ORDER BY LinieNr", new SqlParameter("@id", main));
                Assert.Equal(new[] { "1 Linje 98101.1", "2 Linje 98101.2", "3 ", "4 Linje 98102.1" },
                    lines.Rows.Cast<System.Data.DataRow>().Select(r => r["LinieNr"] + " " + r["Betegnelse"]));
                Assert.All(lines.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal(98101, Convert.ToInt32(r["BilagsNr"])));
                // The merged order's header is gone, and the main order's total covers all lines:
                // (100 + 200 + 50) x 1.25 = 437.5.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", sub))));
                Assert.Equal(437.5m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", main))));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void MassInvoicing_refuses_without_an_open_period_and_then_locks_and_queues_the_chosen_orders()
        {
            Main();
            // The booking queue is global state, emptied so the later assertion sees only this
            // run's orders.
            GlobalVar.SalesOrderToBook.Clear();
            // The first day of the current month, matched against the period's start_date below.
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The work date that the main form's SetStatusBarInfos sets after the login (the host leaves it unset).
            DateTime workDate = GlobalVar.WorkDate;
            // Today falls in the month whose period is hidden and then restored below.
            GlobalVar.WorkDate = DateTime.Today;
            try
            {
                int a = Order(98111, 100m), b = Order(98112, 80m);
                Prompt<Salg.Forms.MassInvoicing>("MassInvoicing", p =>
                {
                    // Only orders a and b are checked; every other listed order is unchecked so it
                    // cannot be queued.
                    foreach (UltraListViewItem i in Field<UltraListView>(p, "lv_invoices").Items)
                        i.CheckState = Convert.ToString(i.Tag) == Convert.ToString(a) || Convert.ToString(i.Tag) == Convert.ToString(b) ? CheckState.Checked : CheckState.Unchecked;
                    // No finance period holds the day (the month's period set aside): refused with a message, nothing locked or queued.
                    Exec("UPDATE finance_period SET Company = -1 WHERE Company = 1 AND month BETWEEN 1 AND 12 AND start_date = @s", new SqlParameter("@s", month));
                    // The period list is emptied after each change to the table, so it holds no
                    // periods read before the change.
                    GlobalVar.finance_period_list.Clear();
                    Call(p, "Btn_submit_Click", p, EventArgs.Empty);
                    // The refusal shows one message and queues nothing.
                    Assert.Single(MainFormHost.Dialogs);
                    Assert.Empty(GlobalVar.SalesOrderToBook);
                    // The month's open period back in place.
                    Exec("UPDATE finance_period SET Company = 1 WHERE Company = -1");
                    GlobalVar.finance_period_list.Clear();
                    // With the period restored, the same submit now goes through.
                    Call(p, "Btn_submit_Click", p, EventArgs.Empty);
                });
                Assert.Empty(MainFormHost.Errors);
                // Still one dialog: the successful run adds no message to the refusal's.
                Assert.Single(MainFormHost.Dialogs);
                // Sorted, because the order in which orders sit in the queue is not asserted.
                Assert.Equal(new[] { a, b }, GlobalVar.SalesOrderToBook.Select(o => o.Id).OrderBy(i => i));
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = @k AND Locked = 1 AND AutoBookSettings IS NOT NULL", new SqlParameter("@k", Customer))));
            }
            finally
            {
                // The work date, the queue, the hidden period and the period list are restored
                // even on failure, so later tests start from the same state.
                GlobalVar.WorkDate = workDate;
                GlobalVar.SalesOrderToBook.Clear();
                Exec("UPDATE finance_period SET Company = 1 WHERE Company = -1");
                GlobalVar.finance_period_list.Clear();
                CleanUp();
            }
        }
    }
}
