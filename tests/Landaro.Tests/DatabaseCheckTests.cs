/*
 * Runs repair jobs of the database check screen against rows the tests insert. Each test opens the
 * screen as an MDI child of the main form and sets the screen's private input controls by
 * reflection where a job reads them. It then invokes a button's private click handler and reads
 * the result from the database. Post adds customer entries, Closed reads them back, and
 * WorkOrderWithoutNumber creates an unnumbered work order. Each test deletes its rows and closes
 * the screen in a finally block, and accounts such as DBC-9001 and document number 987651 keep the
 * rows apart from other data.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The database check/repair screen (001 DataBase_check): nothing opens it from a menu, so it is opened as an
    // MDI child of the main form and its buttons' handlers are run as their clicks run them.
    [Collection("Database")]
    public class DatabaseCheckTests
    {
        private static DataBase_check OpenCheck()
        {
            // Show followed by DoEvents lets the form finish loading before a handler is invoked.
            var check = new DataBase_check { MdiParent = MainFormHost.Main };
            check.Show();
            Application.DoEvents();
            return check;
        }

        /// <summary>
        /// Calls a private handler with the form as sender and empty event arguments, as a click
        /// would.
        /// </summary>
        private static void Click(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        [Fact]
        public void Header_id_repair_sets_the_sales_order_id_on_its_lines_of_the_active_company_only()
        {
            var check = OpenCheck();
            try
            {
                // The same document number gets a header and a line in both company 1 and company
                // 2, so the repair must match on company as well as type and number.
                int head = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr) VALUES (1, 0, 987651); SELECT SCOPE_IDENTITY()"));
                int other = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr) VALUES (2, 0, 987651); SELECT SCOPE_IDENTITY()"));
                int line = Convert.ToInt32(Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr) VALUES (1, 0, 987651); SELECT SCOPE_IDENTITY()"));
                int otherLine = Convert.ToInt32(Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr) VALUES (2, 0, 987651); SELECT SCOPE_IDENTITY()"));

                Click(check, "BtnCopyCompanySO_Click");

                // The company 1 line gets the id of its company 1 header.
                Assert.Equal(head, Convert.ToInt32(Exec("SELECT FakHvd_id FROM FAKLIN_TMP WHERE id = @id", new SqlParameter("@id", line))));
                // The company 2 line keeps no header id, because only the active company is
                // repaired.
                Assert.Equal(DBNull.Value, Exec("SELECT FakHvd_id FROM FAKLIN_TMP WHERE id = @id", new SqlParameter("@id", otherLine)));
                // other is used only to check that the second header was inserted.
                Assert.NotEqual(0, other);
            }
            finally
            {
                Exec("DELETE FROM FAKLIN_TMP WHERE BilagsNr = 987651; DELETE FROM FAKHVD_TMP WHERE BilagsNr = 987651");
                check.Close();
            }
        }
        /// <summary>
        /// Adds a receivable entry on a day in March 2024, with the same amount in both amount
        /// columns, and returns its id.
        /// </summary>
        private static int Post(string account, decimal amount, bool closed, int day = 1) =>
            Convert.ToInt32(Exec("INSERT INTO Debpost (Company, KontoNr, Dato, BelobRV, BelobVAL, Closed) VALUES (1, @k, @d, @b, @b, @c); SELECT SCOPE_IDENTITY()",
                new SqlParameter("@k", account), new SqlParameter("@d", new DateTime(2024, 3, day)), new SqlParameter("@b", amount), new SqlParameter("@c", closed)));

        private static bool Closed(int post) => Convert.ToBoolean(Exec("SELECT Closed FROM Debpost WHERE id = @id", new SqlParameter("@id", post)));

        [Fact]
        public void Cancelling_offsets_with_a_difference_reopens_their_entries_and_closed_entries_without_an_offset()
        {
            const string account = "DBC-9001";
            var check = OpenCheck();
            try
            {
                // Three closed entries: the offset below pairs 100 with -60, which leaves 40, and
                // lone gets no offset.
                int invoice = Post(account, 100m, true), payment = Post(account, -60m, true), lone = Post(account, 25m, true);
                // A second closed pair, 50 - 50 = 0, which the job must leave as it is.
                int paid = Post(account, 50m, true), payment2 = Post(account, -50m, true);
                // Each tuple becomes an offset row pointing at its entry through PostRef, and
                // TransAkt groups the rows of one offset.
                foreach (var (post, amount, trans) in new[] { (invoice, 100m, 987001L), (payment, -60m, 987001L), (paid, 50m, 987002L), (payment2, -50m, 987002L) })
                    Exec("INSERT INTO Udligninger (Company, PostType, KontoNr, TransAkt, Dato, BelobRV, BelobVAL, PostRef) VALUES (1, 0, @k, @t, @d, @b, @b, @p)",
                        new SqlParameter("@k", account), new SqlParameter("@t", trans), new SqlParameter("@d", new DateTime(2024, 3, 2)),
                        new SqlParameter("@b", amount), new SqlParameter("@p", (long)post));
                ((Control)typeof(DataBase_check).GetField("TbxOnlyThis", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check)).Text = account;

                // The account in TbxOnlyThis limits the job to this test's entries.
                Click(check, "ultraButton37_Click");

                // The unbalanced offset (100 against -60) is undone and its entries are open again; the lone closed
                // entry had no offset and is reopened; the balanced offset stays with its entries closed.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Udligninger WHERE TransAkt = 987001")));
                Assert.False(Closed(invoice));
                Assert.False(Closed(payment));
                Assert.False(Closed(lone));
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Udligninger WHERE TransAkt = 987002")));
                Assert.True(Closed(paid));
                Assert.True(Closed(payment2));
            }
            finally
            {
                Exec("DELETE FROM Udligninger WHERE KontoNr = @k; DELETE FROM Debpost WHERE KontoNr = @k", new SqlParameter("@k", account));
                check.Close();
            }
        }
        [Fact]
        public void Automatic_offset_of_receivables_closes_an_entry_and_its_counter_entry_as_one_offset()
        {
            const string account = "DBC-9002";
            var check = OpenCheck();
            try
            {
                // 80 and -80 cancel out; 15 has no counter entry and must stay open.
                int invoice = Post(account, 80m, false), payment = Post(account, -80m, false), other = Post(account, 15m, false);
                ((Control)typeof(DataBase_check).GetField("TbxOnlyThis", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check)).Text = account;

                Click(check, "ultraButton48_Click");

                Assert.True(Closed(invoice));
                Assert.True(Closed(payment));
                Assert.False(Closed(other));
                // Both closed entries share one TransAkt, and the offset rows sum to 80 - 80 = 0.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(DISTINCT TransAkt) FROM Udligninger WHERE KontoNr = @k", new SqlParameter("@k", account))));
                Assert.Equal(0m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Udligninger WHERE KontoNr = @k", new SqlParameter("@k", account))));

                // A payment of 150 against invoices of 100, 30 and 50 on later days: it is offset with the two it sums up to.
                int first = Post(account + "B", 100m, false, 1), small = Post(account + "B", 30m, false, 2), third = Post(account + "B", 50m, false, 3), paid = Post(account + "B", -150m, false, 4);
                ((Control)typeof(DataBase_check).GetField("TbxOnlyThis", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check)).Text = account + "B";

                // On account B, 100 + 50 = 150 matches the payment, so 30 on day 2 stays open
                // although it lies between them.
                Click(check, "ultraButton48_Click");

                // The order is first, small, third, paid.
                Assert.Equal(new[] { true, false, true, true }, new[] { Closed(first), Closed(small), Closed(third), Closed(paid) });
            }
            finally
            {
                // @k + 'B' is built in SQL, so one parameter covers both accounts.
                Exec("DELETE FROM Udligninger WHERE KontoNr IN (@k, @k + 'B'); DELETE FROM Debpost WHERE KontoNr IN (@k, @k + 'B')", new SqlParameter("@k", account));
                check.Close();
            }
        }

        [Fact]
        public void Payment_method_remap_points_copied_customers_at_the_active_company_method_of_the_same_name()
        {
            // A customer copied from another company still holds that company's payment method id.
            int source = Convert.ToInt32(Exec("INSERT INTO Companies (NAME) VALUES (N'DBC Kilde ApS'); SELECT SCOPE_IDENTITY()"));
            // Both companies get a payment method named DBC-Giro, each with its own id.
            int own = Convert.ToInt32(Exec("INSERT INTO DebIndbetal (Company, Navn) VALUES (1, N'DBC-Giro'); SELECT SCOPE_IDENTITY()"));
            int copied = Convert.ToInt32(Exec("INSERT INTO DebIndbetal (Company, Navn) VALUES (@c, N'DBC-Giro'); SELECT SCOPE_IDENTITY()", new SqlParameter("@c", source)));
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta, IndBetalingsId) VALUES (1, 'DBC-9004', 'Kopieret kunde', 1, 'DKK', @p)", new SqlParameter("@p", copied));
            var check = OpenCheck();
            try
            {
                ((Infragistics.Win.UltraWinEditors.UltraComboEditor)typeof(DataBase_check).GetField("CbCopyCompanyFromCompany", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check)).Value = source;

                // The source company chosen in CbCopyCompanyFromCompany tells the job whose method
                // ids to remap.
                Click(check, "BtnChangePaymentMethod_Click");

                // The customer now holds the id of the company 1 method with the same name.
                Assert.Equal(own, Convert.ToInt32(Exec("SELECT IndBetalingsId FROM Debitor WHERE Company = 1 AND DebitorNr = 'DBC-9004'")));
            }
            finally
            {
                // The source company is deleted last, after the rows that refer to it.
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'DBC-9004'; DELETE FROM DebIndbetal WHERE Navn = N'DBC-Giro'; DELETE FROM Companies WHERE id = @c", new SqlParameter("@c", source));
                check.Close();
            }
        }

        private static int WorkOrderWithoutNumber()
        {
            // Head and line both have BilagsNr 0, and wo_head_id ties the line to its head.
            int head = Convert.ToInt32(Exec("INSERT INTO OPGHVD (Company, BilagsType, BilagsNr) VALUES (1, 0, 0); SELECT SCOPE_IDENTITY()"));
            Exec("INSERT INTO OPGLIN (Company, BilagsType, BilagsNr, wo_head_id) VALUES (1, 0, 0, @h)", new SqlParameter("@h", head));
            return head;
        }

        [Fact]
        public void Numbering_work_orders_without_a_number_keeps_the_drawn_number_when_no_invoice_matches()
        {
            var check = OpenCheck();
            int head = WorkOrderWithoutNumber();
            try
            {
                // No invoice carries the number that is drawn, so the work order must keep it.
                Click(check, "ultraButton46_Click");

                int number = Convert.ToInt32(Exec("SELECT BilagsNr FROM OPGHVD WHERE Id = @h", new SqlParameter("@h", head)));
                Assert.True(number > 0);
                // The line gets the same number as its head.
                Assert.Equal(number, Convert.ToInt32(Exec("SELECT BilagsNr FROM OPGLIN WHERE wo_head_id = @h", new SqlParameter("@h", head))));
            }
            finally
            {
                Exec("DELETE FROM OPGLIN WHERE wo_head_id = @h; DELETE FROM OPGHVD WHERE Id = @h", new SqlParameter("@h", head));
                check.Close();
            }
        }

        [Fact]
        public void Refilling_work_orders_from_a_customer_with_detail_invoices_marks_them_as_detail_invoices()
        {
            var check = OpenCheck();
            int head = WorkOrderWithoutNumber();
            try
            {
                // DetailInvoice 1 gives the customer detail invoices.
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active, DetailInvoice) VALUES (1, 'DBC-9003', 'Detaljekunde', 1, 'DKK', 1, 1, 1)");
                ((Control)typeof(DataBase_check).GetField("ultraTextEditor2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(check)).Text = "DBC-9003";

                // The customer number put in ultraTextEditor2 above is the one the job copies onto
                // the work order.
                Click(check, "ultraButton47_Click");

                Assert.Equal("DBC-9003", Convert.ToString(Exec("SELECT FakKundeNr FROM OPGHVD WHERE Id = @h", new SqlParameter("@h", head))));
                // is_not_detail_invoice false means the work order is marked as a detail invoice.
                Assert.False(Convert.ToBoolean(Exec("SELECT is_not_detail_invoice FROM OPGHVD WHERE Id = @h", new SqlParameter("@h", head))));
            }
            finally
            {
                Exec("DELETE FROM OPGLIN WHERE wo_head_id = @h; DELETE FROM OPGHVD WHERE Id = @h; DELETE FROM Debitor WHERE DebitorNr = 'DBC-9003'", new SqlParameter("@h", head));
                check.Close();
            }
        }
    }
}
