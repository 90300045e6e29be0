/*
 * Runs two data-layer checks against the shared test database. The first gives one customer a
 * running contract and an ended contract, then checks that every overload of the invoice-line
 * query returns only the running one. The second gives a draft invoice head batch and serial temp
 * rows, then checks that the post-booking cleanup leaves no serial rows. Both tests run Clean
 * before seeding and again in finally.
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
    // Data layer: service contracts to invoice, serial number temp rows after a booking.
    [Collection("Database")]
    public class ServiceAndSerialDataLayerTests
    {
        /// <summary>
        /// Deletes only by the fixed numbers and codes the tests insert, so rows left by an aborted
        /// run are gone before seeding and the shared database is left as it was afterwards.
        /// </summary>
        private static void Clean() => Exec("DELETE FROM ServiceKartotek WHERE ServiceNo IN (921441, 921442); DELETE FROM Debitor WHERE DebitorNr = 'I2144-D1';"
            + " DELETE FROM FakLine_serie_TMP WHERE serie_no = 'I2144-S'; DELETE FROM FakLine_batch_TMP WHERE batch_no = 'I2144-B'; DELETE FROM FAKHVD_TMP WHERE BilagsNr = 921443");

        // March 2026: contract 921441 runs to the end of the year, 921442 ended in 2025; only the running one is invoiced.
        [Fact]
        public void Service_invoicing_lists_running_contracts_and_not_ended_ones()
        {
            Clean();
            // The data layer reads the global connection string and active company, so both are
            // set before any query; company 1 matches the seeded rows.
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            try
            {
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I2144-D1', 'Servicekunde', 1, 'DKK', 1, 1);"
                    + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, ServiceType, StartDate, SlutDate, NextDate, Interval, is_active) VALUES"
                    + " (1, 921441, 'I2144-D1', 1, '2026-01-01', '2026-12-31', '2026-03-15', 12, 1), (1, 921442, 'I2144-D1', 1, '2025-01-01', '2025-12-31', '2026-03-10', 12, 1)");
                // Contract 921441 runs from 2026-01-01 to 2026-12-31 with next date 15 March, so
                // it falls in this window. Contract 921442 has next date 10 March, also inside the
                // window, but ended 2025-12-31, so only its end date keeps it out.
                DateTime from = new DateTime(2026, 3, 1), to = new DateTime(2026, 3, 31);
                // The same expectation is checked for all three overloads, and the filter to
                // numbers 921441 to 921442 ignores any other contracts already in the database.
                using (var c = new db_conn("ServiceAndSerialDataLayerTests", false))
                    foreach (DataTable dt in new[] { db_service_func.get_service_lines_to_invoice(from, to, false, c.da),
                        db_service_func.get_service_lines_to_invoice(from, to, true, "1", c.da), db_service_func.get_service_lines_to_invoice(from, to, false, "1", c.da) })
                        Assert.Equal(new[] { 921441 }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ServiceNo"])).Where(n => n > 921440 && n < 921443).ToArray());
            }
            finally { Clean(); }
        }

        // The full-booked cleanup removes the draft's serial number rows as well as its batch rows.
        [Fact]
        public void Booked_draft_cleanup_removes_its_serial_number_rows()
        {
            Clean();
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            // SCOPE_IDENTITY gives the id of the head just inserted, which links the batch and
            // serial rows to it through fak_table_id.
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr) VALUES (1, 4, 921443); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Exec("INSERT INTO FakLine_batch_TMP (Company, fak_line_id, batch_no, fak_table_id) VALUES (1, 1, 'I2144-B', " + id + ");"
                + " INSERT INTO FakLine_serie_TMP (Company, fak_line_id, serie_no, fak_table_id) VALUES (1, 1, 'I2144-S', " + id + ")");
            // The delete runs on the tracked connection, and disConnectTracking(false) sits in
            // finally so tracking ends even when the assert fails.
            GlobalVar.ConnectWithTracking();
            try { Assert.True(db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(id)); }
            finally { GlobalVar.disConnectTracking(false); }
            // Only the serial table is counted here; the batch rows share the same fak_table_id
            // and Clean removes them either way.
            try { Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FakLine_serie_TMP WHERE fak_table_id = " + id))); }
            finally { Clean(); }
        }
    }
}
