/*
 * Checks data-layer rules against fixed inputs. The finance-period checks run on an in-memory
 * period list put into GlobalVar, and the journal balance check runs on a DataTable built in the
 * test. The other tests insert marked rows into the database, call the data functions with a
 * SqlDataAdapter on an open connection, and then delete the rows. A test that changes
 * GlobalVar.finance_period_list or GlobalVar.ActiveId puts the saved value back in a finally
 * block, because that value is static and would otherwise carry into later tests. Test rows carry
 * prefixes such as AVG-, SORT-, AT- and DISC-, so cleanup can delete by prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Rules held by the data layer (025 db_* files): the finance period checks before posting, the journal balance
    // check, the average cost price, the sort lists that reach the SQL and the discount rules that apply to a customer.
    [Collection("Database")]
    public class DataAccessRulesTests
    {
        /// <summary>
        /// Builds a company 1 period whose status defaults to 0; Periods passes 1 only for March
        /// 2023, and the test expects posting to be refused only there.
        /// </summary>
        private static finance_period_class.finance_period_data Period(int month, DateTime start, DateTime end, int status = 0) =>
            new finance_period_class.finance_period_data { Company = 1, month = month, start_date = start, end_date = end, status_type = status };

        // Year 2023 complete (opening, twelve months with March closed, closing); 2024 opened with January only.
        private static List<finance_period_class.finance_period_data> Periods()
        {
            // Month 0 is the year's opening period, a single day on 1 January; month 100, added
            // below, is the closing period on 31 December.
            var list = new List<finance_period_class.finance_period_data> { Period(0, new DateTime(2023, 1, 1), new DateTime(2023, 1, 1)) };
            for (int m = 1; m <= 12; m++)
            {
                var first = new DateTime(2023, m, 1);
                // Each month runs from its first day to the day before the next month starts, so
                // February 2023 gives 1 to 28 February; only March gets status 1.
                list.Add(Period(m, first, first.AddMonths(1).AddDays(-1), m == 3 ? 1 : 0));
            }
            list.Add(Period(100, new DateTime(2023, 12, 31), new DateTime(2023, 12, 31)));
            // 2024 gets an opening period and January but no month 100, and the last assertion of
            // the period test depends on that.
            list.Add(Period(0, new DateTime(2024, 1, 1), new DateTime(2024, 1, 1)));
            list.Add(Period(1, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31)));
            return list;
        }

        [Fact]
        public void Posting_date_needs_an_open_period_of_its_month_and_the_year_its_opening_and_closing_periods()
        {
            // The period list is static, so it is saved here and put back in the finally block.
            var saved = GlobalVar.finance_period_list;
            GlobalVar.finance_period_list = Periods();
            try
            {
                string msg = "";
                // 14 February 2023 lies in February's period, which has status 0, so posting is
                // allowed even with a time of day on the date.
                Assert.True(db_finance_period_func.CheckFinancePeriode(new DateTime(2023, 2, 14, 16, 30, 0), ref msg));
                // March has status 1, so the check fails and msg receives the text the next line
                // compares.
                Assert.False(db_finance_period_func.CheckFinancePeriode(new DateTime(2023, 3, 10), ref msg));
                Assert.Equal("Bogføring er ikke tilladt på den angivne dato", msg);
                // No period covers 2025 at all, which gives a different message from a closed
                // period.
                Assert.False(db_finance_period_func.CheckFinancePeriode(new DateTime(2025, 6, 1), ref msg));
                Assert.Equal("Der findes ikke nogen finansperiode med den angivne dato", msg);

                DateTime primo = DateTime.MinValue, ultimo = DateTime.MinValue;
                msg = "";
                // For 20 May 2023, primo and ultimo come back as the dates of 2023's month 0 and
                // month 100 periods.
                Assert.True(db_finance_period_func.check_finance_periode_primo_ultimo(new DateTime(2023, 5, 20), ref primo, ref ultimo, ref msg));
                Assert.Equal(new DateTime(2023, 1, 1), primo);
                Assert.Equal(new DateTime(2023, 12, 31), ultimo);

                // January 2024 takes 2024's opening period, and its year has no closing period yet.
                Assert.False(db_finance_period_func.check_finance_periode_primo_ultimo(new DateTime(2024, 1, 15), ref primo, ref ultimo, ref msg));
                // primo is already set from 2024's opening period when the missing closing period
                // makes the call return false.
                Assert.Equal(new DateTime(2024, 1, 1), primo);
                Assert.Equal("Der findes ikke nogen finans-ultimoperiode med den angivne dato", msg);
            }
            finally
            {
                GlobalVar.finance_period_list = saved;
            }
        }

        [Fact]
        public void System_journal_balances_only_when_both_amount_columns_sum_to_zero()
        {
            // The three rows give 125.50 - 100.00 - 25.50 = 0 in both BelobVAL and BelobRV, so the
            // table balances.
            var dt = new DataTable();
            dt.Columns.Add("Konto", typeof(int));
            dt.Columns.Add("BelobVAL", typeof(decimal));
            dt.Columns.Add("BelobRV", typeof(decimal));
            dt.Rows.Add(1000, 125.50m, 125.50m);
            dt.Rows.Add(2000, -100.00m, -100.00m);
            dt.Rows.Add(3000, -25.50m, -25.50m);
            Assert.True(db_system_kladde_func.SysKladdeInBlanceSales(dt));
            // The filter keeps accounts 2000 and 3000: -100.00 + -25.50 = -125.50.
            Assert.Equal(-125.50m, db_system_kladde_func.SumCollunmInDataTableWhere("BelobRV", dt, "Konto >= 2000"));

            // A cent in BelobRV alone leaves BelobVAL summing to zero, yet the check fails, so
            // BelobRV must balance too.
            dt.Rows.Add(4000, 0.00m, 0.01m);
            Assert.False(db_system_kladde_func.SysKladdeInBlanceSales(dt));
            // Moving the cent to BelobVAL also fails, so BelobVAL must balance as well.
            dt.Rows[3]["BelobRV"] = 0.00m;
            dt.Rows[3]["BelobVAL"] = -0.01m;
            Assert.False(db_system_kladde_func.SysKladdeInBlanceSales(dt));

            // A column the table lacks sums to 0 and does not throw.
            Assert.Equal(0m, db_system_kladde_func.SumCollunmInDataTable("NoSuchColumn", dt));
        }

        [Fact]
        public void Average_cost_price_divides_the_closed_receipts_amount_by_their_quantity()
        {
            // The test rows belong to company 1, so ActiveId is set to 1 for the calls and
            // restored in finally.
            int savedCompany = GlobalVar.ActiveId;
            GlobalVar.ActiveId = 1;
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            using (var da = new SqlDataAdapter("SELECT 1", cn))
            {
                cn.Open();
                try
                {
                    // Receipts 10 for 250 and 6 for 150; an open receipt and a sale do not count.
                    Exec("INSERT INTO InvenTransactions (Company, item_number, line_status, closed, line_action, quantity, amount_total_rv) VALUES " +
                             "(1, 'AVG-1', 0, 1, 1, 10, 250), (1, 'AVG-1', 0, 1, 1, 6, 150), (1, 'AVG-1', 0, 0, 1, 5, 999), (1, 'AVG-1', 0, 1, 2, -3, -75), " +
                             "(1, 'AVG-2', 0, 1, 1, 10, -50)");
                    // Both values start at 99, so the assertions show that the function overwrites
                    // both ref values.
                    decimal qty = 99m, amount = 99m;
                    // Only the closed rows with line_action 1 count: (250 + 150) / (10 + 6) = 400
                    // / 16 = 25.
                    Assert.Equal(25m, db_inven_transactions_func.calc_average_cost_price_this_item_no(da, "AVG-1", ref qty, ref amount));
                    Assert.Equal(new[] { 16m, 400m }, new[] { qty, amount });

                    // Quantity and amount of opposite signs give no price; an item without receipts gives zeros.
                    Assert.Equal(0m, db_inven_transactions_func.calc_average_cost_price_this_item_no(da, "AVG-2", ref qty, ref amount));
                    // After AVG-NONE both ref values are zero rather than the values left by the
                    // AVG-2 call.
                    Assert.Equal(0m, db_inven_transactions_func.calc_average_cost_price_this_item_no(da, "AVG-NONE", ref qty, ref amount));
                    Assert.Equal(new[] { 0m, 0m }, new[] { qty, amount });
                }
                finally
                {
                    // Runs even when an assertion fails and deletes every row with the AVG-
                    // prefix.
                    Exec("DELETE FROM InvenTransactions WHERE item_number LIKE 'AVG-%'");
                    GlobalVar.ActiveId = savedCompany;
                }
            }
        }

        [Fact]
        public void Sort_lists_reach_the_sql_only_as_quoted_columns_with_asc_or_desc()
        {
            int savedCompany = GlobalVar.ActiveId;
            GlobalVar.ActiveId = 1;
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            using (var da = new SqlDataAdapter("SELECT 1", cn))
            {
                cn.Open();
                try
                {
                    // SORT-2 is inactive and named Beta, while SORT-1 and SORT-3 are both named
                    // Alfa, so the second sort key decides their order.
                    Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'SORT-1', 'Alfa', 1), (1, 'SORT-2', 'Beta', 0), (1, 'SORT-3', 'Alfa', 1)");
                    Exec("INSERT INTO InvenSum (Company, item_number, location_id) VALUES (1, 'SORT-A', 1), (1, 'SORT-B', 1)");
                    // Joins the given column of the rows whose value starts with SORT-, so other
                    // rows in the tables do not affect the comparison.
                    Func<DataTable, string, string> nos = (dt, col) => string.Join(",", dt.Rows.Cast<DataRow>().Select(r => (string)r[col]).Where(n => n.StartsWith("SORT-")));
                    using (var deb = new db_debitor())
                    {
                        // Navn desc puts Beta (SORT-2) first, then the two Alfa rows in ascending
                        // [DebitorNr] order; a bracketed column name is accepted.
                        Assert.Equal("SORT-2,SORT-1,SORT-3", nos(deb.get_all_debitor(active_status.both, "Navn desc, [DebitorNr]", da), "DebitorNr"));
                        // Only the active customers remain, and a table-qualified column with
                        // upper-case DESC is accepted, giving SORT-3 before SORT-1.
                        Assert.Equal("SORT-3,SORT-1", nos(deb.get_all_debitor(active_status.active, "Debitor.DebitorNr DESC", da), "DebitorNr"));
                        // A statement separator, a direction other than asc or desc, and an empty
                        // item between commas each throw ArgumentException.
                        foreach (string bad in new[] { "Navn; DELETE FROM Debitor", "Navn sideways", "Navn,,DebitorNr" })
                            Assert.Throws<ArgumentException>(() => deb.get_all_debitor(active_status.both, bad, da));
                    }

                    // The inventory summary takes only the table's own columns, in the table's spelling.
                    using (var sum = new db_inven_sum())
                    {
                        // The upper-case ITEM_NUMBER is accepted for item_number, and desc puts
                        // SORT-B before SORT-A.
                        Assert.Equal("SORT-B,SORT-A", nos(sum.get_inven_sum(da, 1, 1, "ITEM_NUMBER desc, [location_id]"), "item_number"));
                        // A name that is not a column of the table throws.
                        Assert.Throws<ArgumentException>(() => sum.get_inven_sum(da, 1, 1, "no_such_column"));
                    }
                }
                finally
                {
                    Exec("DELETE FROM Debitor WHERE DebitorNr LIKE 'SORT-%'; DELETE FROM InvenSum WHERE item_number LIKE 'SORT-%'");
                    GlobalVar.ActiveId = savedCompany;
                }
            }
        }

        // The action type asked for by its id, out of the company's two (CRM: "document" ticked on a new action).
        [Fact]
        public void Crm_action_type_by_id_gives_that_type_alone()
        {
            int savedCompany = GlobalVar.ActiveId;
            GlobalVar.ActiveId = 1;
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            using (var da = new SqlDataAdapter("SELECT 1", cn))
            {
                cn.Open();
                try
                {
                    // AT-Ring is inserted first, so there is a second type that the lookup must
                    // leave out.
                    Exec("INSERT INTO CRMActionTypes (Company, Text) VALUES (1, 'AT-Ring')");
                    // SCOPE_IDENTITY gives the id of AT-Mail, the row inserted in this same batch.
                    int id = Convert.ToInt32(Exec("INSERT INTO CRMActionTypes (Company, Text) VALUES (1, 'AT-Mail'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                    // Assert.Single fails if the id filter returned both types.
                    DataRow row = Assert.Single(db_CRM_func.get_CRM_action_types(id, da).Rows.Cast<DataRow>());
                    Assert.Equal("AT-Mail", row["Text"]);
                }
                finally
                {
                    Exec("DELETE FROM CRMActionTypes WHERE Text LIKE 'AT-%'");
                    GlobalVar.ActiveId = savedCompany;
                }
            }
        }

        [Fact]
        public void Discount_rules_of_a_customer_are_its_own_its_groups_and_the_general_ones_in_priority_order()
        {
            int savedCompany = GlobalVar.ActiveId;
            GlobalVar.ActiveId = 1;
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            using (var da = new SqlDataAdapter("SELECT 1", cn))
            {
                cn.Open();
                try
                {
                    // The customer's Gruppe 3 and DiscountGroupId 7 are the values the
                    // customer-group and discount-group rules below refer to.
                    Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Gruppe, DiscountGroupId) VALUES (1, 'DISC-1', 'Rabat', 1, 3, 7)");
                    // The new customer's id is read back because the customer rules use it as
                    // their AccountRelation.
                    int id = (int)Exec("SELECT id FROM Debitor WHERE DebitorNr = 'DISC-1'");
                    // DiscType marks each rule: 1-4 apply (customer, discount group, customer group, everyone), 91-93 do not
                    // (another customer, another discount group, another company).
                    Exec("INSERT INTO VareCustDiscount (Company, ItemCode, ItemRelation, AccountCode, AccountRelation, DiscType, Qty) VALUES " +
                             "(1, '0', '5', '0', '" + id + "', 1, 'T'), (1, '1', '2', '1', '7', 2, 'T'), (1, '2', '4', '2', '3', 3, 'T'), (1, '3', '0', '3', '0', 4, 'T'), " +
                             "(1, '0', '5', '0', '" + (id + 1000) + "', 91, 'T'), (1, '1', '2', '1', '8', 92, 'T'), (2, '3', '0', '3', '0', 93, 'T')");

                    // The item number matches no rule, and filtering on Qty 'T' keeps only this
                    // test's rules, which must come back in the order 1,2,3,4.
                    DataTable rules = db_price_discount_func.get_discount_this_debitor("NO-ITEM", "DISC-1", da);
                    Assert.Equal("1,2,3,4", string.Join(",", rules.Rows.Cast<DataRow>().Where(r => (string)r["Qty"] == "T").Select(r => r["DiscType"].ToString())));
                }
                finally
                {
                    // Qty 'T' marks every rule this test inserted, so this delete removes them
                    // all.
                    Exec("DELETE FROM VareCustDiscount WHERE Qty = 'T'; DELETE FROM Debitor WHERE DebitorNr = 'DISC-1'");
                    GlobalVar.ActiveId = savedCompany;
                }
            }
        }
    }
}
