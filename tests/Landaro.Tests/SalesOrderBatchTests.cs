/*
 * Drives the batch/serial number dialog of a sales order line against stock rows that each test
 * writes for one item. The constructor sets the globals the dialog reads and writes two batches of
 * that item: one with 5 left in stock and one used up. Dispose deletes them again, together with
 * any item lock. The tests cover which batches the dialog offers, how it takes a typed batch, and
 * how it treats a lock left by another user or by the current user.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // Behind the licence: the batch/serial number dialog that a sales order line opens (030
    // batch_serie_no_choose_form), on stock rows the test makes in the seeded database.
    [Collection("Database")]
    public class SalesOrderBatchTests : IDisposable
    {
        /// <summary>
        /// Every row that the tests write or delete is for this item number, so cleanup touches
        /// nothing else.
        /// </summary>
        private const string Item = "BATCH-T1";

        /// <summary>
        /// The tests share the database collection and so run one at a time. Each test starts from
        /// a cleanup, so rows left by an earlier failed test do not leak in.
        /// </summary>
        public SalesOrderBatchTests()
        {
            // The current user set here is the name that the dialog's lock is compared with, and
            // the name that the first test expects in closed_by_user.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            GlobalVar._CurrentUser = "admin";
            Cleanup();
            // B-100 has 5 pieces left and B-200 has none. This gives one batch that can be offered
            // and one that cannot.
            Batch("B-100", 5m);
            Batch("B-200", 0m);
        }

        /// <summary>
        /// Deletes the rows again after each test, including the lock that the dialog writes when
        /// it loads.
        /// </summary>
        public void Dispose() => Cleanup();

        private static void Cleanup()
        {
            // Stock rows and lock rows are both removed. A lock left behind would make the next
            // test's dialog see the item as held.
            DatabaseTests.Exec("DELETE FROM inven_serie_no WHERE Company = 1 AND item_no = @i", new SqlParameter("@i", Item));
            DatabaseTests.Exec("DELETE FROM inven_serie_no_closed WHERE Company = 1 AND item_no = @i", new SqlParameter("@i", Item));
        }

        // A purchased batch (line_module 1, line_type 0, no serial number) with the given rest in stock.
        private static void Batch(string batch, decimal rest) =>
            DatabaseTests.Exec(
                "INSERT INTO inven_serie_no (Company, line_module, line_type, item_no, batch_no, serie_number, purch_no, purch_quantity, rest_quantity, sales_quantity, mps_quantity) " +
                "VALUES (1, 1, 0, @i, @b, '', 4711, 5, @r, 0, 0)",
                new SqlParameter("@i", Item), new SqlParameter("@b", batch), new SqlParameter("@r", rest));

        [Fact]
        public void Batch_dialog_of_a_sales_line_offers_batches_in_stock_locks_the_item_and_takes_the_batch_typed()
        {
            // The dialog is opened for the sales module on the test item, for a line quantity of
            // 2.
            var dialog = new batch_serie_no_choose_form(MainModuls.Salg, Item, "Batchvare", 2m, 0, 0, 0, "", "",
                LagerBatch_SerieNrkoder.Salg, LagerBatch_SerieNrkoder.Ingen);
            try
            {
                // Showing the dialog and pumping messages runs its load and Shown steps, as they
                // run for a user.
                dialog.Show();
                Application.DoEvents();

                // Only the batch with stock left is offered; the item is locked for this user.
                Assert.Equal(new[] { "B-100" }, dialog.grid_batch_no_choose_from.Rows.Select(r => Convert.ToString(r.Cells["batch_no"].Value)).ToArray());
                // The item is not held by another user, so the dialog has set its lock rather than
                // refused one.
                Assert.False(dialog._closed_by_another_user);
                // Exec returns the first column of the first row, here the name on the lock row.
                Assert.Equal("admin", Convert.ToString(DatabaseTests.Exec(
                    "SELECT closed_by_user FROM inven_serie_no_closed WHERE Company = 1 AND item_no = @i", new SqlParameter("@i", Item))));

                // A batch typed in another case is found; one that is used up is not taken.
                dialog.tb_batch_no.Text = "b-200";
                // The add button is a private field, so Button fetches it by reflection and clicks
                // it. "b-200" finds B-200 regardless of case, but with no rest left it is not
                // added.
                Button(dialog, "bu_batch_no_add").PerformClick();
                Assert.Empty(dialog.list_batch_no_choosed_to_line);
                dialog.tb_batch_no.Text = "b-100";
                Button(dialog, "bu_batch_no_add").PerformClick();
                // The typed batch is stored in the batch's own case, B-100, both in the list and
                // in the box of chosen batches.
                Assert.Equal("B-100", Assert.Single(dialog.list_batch_no_choosed_to_line).batch_no);
                Assert.Equal("B-100", dialog.tb_batch_no_choosed.Text);

                // Taking it off again moves it to the removed list.
                Button(dialog, "bu_batch_no_remove").PerformClick();
                Assert.Empty(dialog.list_batch_no_choosed_to_line);
                Assert.Equal("B-100", Assert.Single(dialog.list_batch_no_choosed_to_line_removed).batch_no);
            }
            finally
            {
                // The dialog is closed and then disposed, because it was shown.
                dialog.Close();
                dialog.Dispose();
            }
        }

        [Fact]
        public void Batch_dialog_loads_nothing_while_another_user_holds_the_item()
        {
            // A lock by another user is written before the dialog is made, so the dialog finds the
            // item held when it loads.
            DatabaseTests.Exec("INSERT INTO inven_serie_no_closed (Company, item_no, closed, closed_date, closed_by_user) VALUES (1, @i, 1, GETDATE(), 'other')",
                new SqlParameter("@i", Item));
            var dialog = new batch_serie_no_choose_form(MainModuls.Salg, Item, "Batchvare", 2m, 0, 0, 0, "", "",
                LagerBatch_SerieNrkoder.Salg, LagerBatch_SerieNrkoder.Ingen);
            try
            {
                // The form's own load step, without showing the dialog (its Shown handler reports the lock in a message box).
                typeof(batch_serie_no_choose_form).GetMethod("get_data", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);

                // Because another user holds the lock, nothing is loaded into the grid.
                Assert.True(dialog._closed_by_another_user);
                Assert.Equal(0, dialog.grid_batch_no_choose_from.Rows.Count);
                // Exactly one lock row remains: the other user's lock stays, and the dialog has
                // added none of its own.
                Assert.Equal(1, Convert.ToInt32(DatabaseTests.Exec(
                    "SELECT COUNT(*) FROM inven_serie_no_closed WHERE Company = 1 AND item_no = @i", new SqlParameter("@i", Item))));
            }
            finally
            {
                // The dialog was never shown, so disposing it is enough.
                dialog.Dispose();
            }
        }

        [Fact]
        public void Batch_dialog_loads_when_the_lock_left_on_the_item_is_the_users_own()
        {
            // This lock is in the current user's own name, for example one left by a dialog that
            // was not closed. The dialog treats it as its own.
            DatabaseTests.Exec("INSERT INTO inven_serie_no_closed (Company, item_no, closed, closed_date, closed_by_user) VALUES (1, @i, 1, GETDATE(), 'admin')",
                new SqlParameter("@i", Item));
            var dialog = new batch_serie_no_choose_form(MainModuls.Salg, Item, "Batchvare", 2m, 0, 0, 0, "", "",
                LagerBatch_SerieNrkoder.Salg, LagerBatch_SerieNrkoder.Ingen);
            try
            {
                typeof(batch_serie_no_choose_form).GetMethod("get_data", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);

                // The user's own lock does not count as held, and the batch in stock is offered as
                // usual.
                Assert.False(dialog._closed_by_another_user);
                Assert.Equal(new[] { "B-100" }, dialog.grid_batch_no_choose_from.Rows.Select(r => Convert.ToString(r.Cells["batch_no"].Value)).ToArray());
            }
            finally
            {
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Gets a private button field by name. If no field has that name, GetField returns null
        /// and the call throws a NullReferenceException.
        /// </summary>
        private static UltraButton Button(Form form, string name) =>
            (UltraButton)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }
}
