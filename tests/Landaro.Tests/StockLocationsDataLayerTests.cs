/*
 * Runs get_not_added_inven_locations for item I2-V1 through a db_conn on the test database with
 * company 1 active. A location inserted for company 2 must not appear in the result, while company
 * 1's Hovedlager must.
 */
using System;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Data layer: the stock locations an item still lacks.
    [Collection("Database")]
    public class StockLocationsDataLayerTests
    {
        /// <summary>
        /// Deletes the company-2 location by its name, both before the test so a leftover row
        /// cannot skew it and again in finally.
        /// </summary>
        private static void Clean() => Exec("DELETE FROM InvenLocation WHERE LocationName = 'I2 andet firma'");

        // Another company's location is not offered for an item of the active company.
        [Fact]
        public void Locations_to_add_are_the_active_company_s_own()
        {
            Clean();
            // The test connection and active company 1 are set before the db_conn is made; the
            // assertions take company 1 as the active one.
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            try
            {
                Exec("INSERT INTO InvenLocation (Company, LocationName) VALUES (2, 'I2 andet firma')");
                using (var c = new db_conn("test", false))
                {
                    var names = db_inven_locations_func.get_not_added_inven_locations("I2-V1", c.da).Rows.Cast<DataRow>().Select(r => (string)r["LocationName"]).ToList();
                    // Hovedlager is expected to exist already for company 1, so its presence shows
                    // the list is not simply empty.
                    Assert.Contains("Hovedlager", names);
                    Assert.DoesNotContain("I2 andet firma", names);
                }
            }
            finally { Clean(); }
        }
    }
}
