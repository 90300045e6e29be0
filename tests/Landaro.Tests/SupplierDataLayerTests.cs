/*
 * Tests of the data layer's supplier reads, run under company 96. xUnit builds a new instance for
 * each test, so the constructor cleans and seeds the suppliers K1 and K2 before every test, and
 * Dispose removes them and sets the active company back to 1. Cleanup covers company 96 and the
 * next number, 97, because the movement test posts in 97.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The supplier reads of the data layer, under a company of their own.
    [Collection("Database")]
    public class SupplierDataLayerTests : IDisposable
    {
        /// <summary>
        /// The tests' company; Cleanup also clears Company + 1.
        /// </summary>
        private const int Company = 96;

        public SupplierDataLayerTests()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = Company;
            // Rows left by an earlier failed run are removed before the seed.
            Cleanup();
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn, Adresse1, Adresse2, PostNr, Bynavn, Telefon, Homepage, Kontakt, Gruppe, Momskode, InclMoms,"
                + " Betalingskode, Rentesats, UdskrivKontoudtog, Dim) VALUES (@c, 'K1', 'Lev Et', 'Vej 1', NULL, '8000', 'Aarhus', '12345678', NULL, 'Ole', 1, 1, 0, 1, 0, 0, 'D1'),"
                + " (@c, 'K2', 'Lev To', 'Vej 2', NULL, '8000', 'Aarhus', '', NULL, '', 1, 1, 0, 1, 0, 0, '')", new SqlParameter("@c", Company));
        }

        /// <summary>
        /// Cleans the seeded rows and sets the active company back to 1 after each test.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
            GlobalVar.ActiveId = 1;
        }

        /// <summary>
        /// Deletes the supplier and supplier posting rows of companies 96 and 97.
        /// </summary>
        private static void Cleanup()
        {
            foreach (string table in new[] { "Kreditor", "Krepost" })
                Exec("DELETE FROM " + table + " WHERE Company IN (@c, @c + 1)", new SqlParameter("@c", Company));
        }

        // A supplier with no second address and no homepage is read whole.
        [Fact]
        public void Supplier_with_empty_optional_columns_is_read_whole()
        {
            using (var db = new DBKreditor())
            {
                Kreditors k = db.GetKreditor("K1");
                // K1 has NULL in Adresse2 and Homepage; the fields read after them must still hold
                // K1's values.
                Assert.Equal("8000|Aarhus|12345678|Ole|D1", string.Join("|", k.postnr, k.bynavn, k.telefon, k.kontakt, k.dim));
            }
        }

        // December 2023: K1 posted on the 31st, K2 only on 1 January, K3 only in another company on the same number.
        [Fact]
        public void Suppliers_with_movement_are_those_posted_in_the_period_in_the_active_company()
        {
            // K3 exists as a supplier in company 96 but is posted only in company 97.
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn) VALUES (@c, 'K3', 'Lev Tre'); INSERT INTO Krepost (Company, KontoNr, Dato, BelobRV) VALUES"
                + " (@c, 'K1', '2023-12-31', 100), (@c, 'K2', '2024-01-01', 100), (@c + 1, 'K3', '2023-12-15', 100)", new SqlParameter("@c", Company));
            DataTable dt = DBKreditorFunc.get_kre_with_movement(new DateTime(2023, 12, 1), new DateTime(2023, 12, 31));
            // Only K1: posted on the period's last day, so that day counts; K2 is posted one day
            // after it, and K3 is posted in another company.
            Assert.Equal(new[] { "K1" }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["KreditorNr"])));
        }
    }
}
