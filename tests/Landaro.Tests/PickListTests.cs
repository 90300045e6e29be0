/*
 * Saves one pick-list row in a tracked transaction that is committed and a second one, differing
 * only in line_id, in a tracked transaction that is rolled back. It then reads back through the
 * same data functions that only the first row exists, with its item, original item, kit item and
 * quantity.
 */
using System;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The variable pick list of a sales line (mps_sales_pick_list_form), saved row by row in one
    // tracked transaction as the sales order saves it.
    [Collection("Database")]
    public class PickListTests
    {
        [Fact]
        public void Pick_list_rows_are_kept_on_commit_and_dropped_on_rollback()
        {
            // Points the program's globals at the test database and company 1 before the data
            // functions run.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            Exec("DELETE FROM mps_sales_pick_list WHERE hvd_id = 9201");
            var row = new mps_class.mps_sales_pick_list_class
            {
                Company = 1, SamleVareNr = "SAMLE-1", VareNr = "DEL-2", VareNr_org = "DEL-1", Navn = "Del", Antal = 2m, LinieNr = 1, hvd_id = 9201, line_id = 1
            };
            try
            {
                DBTransactionTracking.StartTracking();
                Assert.True(db_mps_func.create_mps_sales_pick_list(row));
                DBTransactionTracking.CommitTransAction();

                // The same object is reused with only line_id changed, so the second row differs
                // from the first in its line number alone.
                row.line_id = 2;
                DBTransactionTracking.StartTracking();
                Assert.True(db_mps_func.create_mps_sales_pick_list(row));
                DBTransactionTracking.RollBackTracking();

                using (var c = new db_conn("test", false))
                {
                    DataRow saved = Assert.Single(db_mps_func.get_mps_sales_pick_list(9201, 1, c.da).Rows.Cast<DataRow>());
                    Assert.Equal("DEL-2|DEL-1|SAMLE-1|2", saved["VareNr"] + "|" + saved["VareNr_org"] + "|" + saved["SamleVareNr"] + "|" + Convert.ToDecimal(saved["Antal"]).ToString("0"));
                    Assert.Empty(db_mps_func.get_mps_sales_pick_list(9201, 2, c.da).Rows);
                }
            }
            finally
            {
                Exec("DELETE FROM mps_sales_pick_list WHERE hvd_id = 9201");
            }
        }
    }
}
