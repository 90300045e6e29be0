/*
 * Calls SalesFunctions.CreateInvoiceHeader directly against the shared test database with one
 * fixed ApiInvoiceData, and checks the FAKHVD_TMP header row it writes. The constructor runs
 * before each test: it writes the connection file, sets the global connection, company and user,
 * turns on error-message suppression, and resets two customers, one of them with a customer
 * reference. Dispose turns suppression off again and deletes the connection file.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using ToolLib;
using Xunit;

namespace Landaro.Tests
{
    // The data-import loop's API invoice header (MainformLandaro bw_DataImport: SalesFunctions.CreateInvoiceHeader)
    // against the seeded database.
    [Collection("Database")]
    public class IntegrationsTests : IDisposable
    {
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");

        public IntegrationsTests()
        {
            DatabaseTests.WriteConnectionFile(_file, DatabaseTests.Conn);
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            GlobalVar._CurrentUserId = 1;
            DbFunctionsAll.supresserrormessages = true;
            // Old headers for both customers are deleted before the customers themselves, so each
            // test starts with no header for them; IT-D1 carries the KundeReference Deb-ref and
            // IT-FB has none.
            DatabaseTests.Exec("DELETE FROM FAKHVD_TMP WHERE Company = 1 AND FakKundeNr IN ('IT-D1', 'IT-FB');"
                + " DELETE FROM Debitor WHERE DebitorNr IN ('IT-D1', 'IT-FB');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, KundeReference) VALUES (1, 'IT-D1', 'Import Kunde', 1, 'DKK', 1, 'Deb-ref');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode) VALUES (1, 'IT-FB', 'Fallback Kunde', 1, 'DKK', 1);");
        }

        public void Dispose()
        {
            DbFunctionsAll.supresserrormessages = false;
            File.Delete(_file);
        }

        /// <summary>
        /// Every call gets this same data; its References, delivery name and city, and freeText1
        /// are the values the first test finds in the header.
        /// </summary>
        private static ApiInvoiceData Invoice() => new ApiInvoiceData
        {
            Date = new DateTime(2026, 6, 15),
            References = "REF-7",
            freeText1 = "Web",
            Delivery = new Delivery { Name = "Lager Nord", Address = "Vej 1", Zip = "8000", City = "Aarhus" },
        };

        [Fact]
        public void Api_import_saves_an_invoice_header_for_the_customer_with_the_imported_values()
        {
            // IT-D1 exists, so the header is made for it and the second number, IT-FB, is not
            // used.
            FAKHVD_TMP header = SalesFunctions.CreateInvoiceHeader("IT-D1", "IT-FB", "api", OrdreStatus.Faktura, null, new db_conn(), Invoice());

            // A positive id shows that a row was inserted; it is then read back by that id.
            Assert.True(header.id > 0);
            var p = new SqlParameter("@id", header.id);
            // One concatenated string checks eight columns at once: customer number and name,
            // BilagsType 4, KundeReference taken from the invoice's REF-7 rather than the
            // customer's Deb-ref, delivery name and city, Alfa1 from freeText1, and OrdreStatus_id
            // 4. A NULL column would make the whole string NULL and fail the comparison.
            Assert.Equal("IT-D1|Import Kunde|4|REF-7|Lager Nord|Aarhus|Web|4",
                Convert.ToString(DatabaseTests.Exec("SELECT FakKundeNr + '|' + FakKundeNavn + '|' + CAST(BilagsType AS varchar(5)) + '|' + KundeReference + '|' + LevKundeNavn + '|' + LevKundeBy + '|' + Alfa1 + '|' + CAST(OrdreStatus_id AS varchar(5)) FROM FAKHVD_TMP WHERE id = @id", p)));
        }

        [Fact]
        public void Api_import_takes_the_fallback_customer_and_gives_id_0_when_neither_exists()
        {
            // IT-NONE doesn't exist, so the header falls to the second number, IT-FB.
            FAKHVD_TMP fallback = SalesFunctions.CreateInvoiceHeader("IT-NONE", "IT-FB", "api", OrdreStatus.Faktura, null, new db_conn(), Invoice());
            Assert.True(fallback.id > 0);
            Assert.Equal("IT-FB", Convert.ToString(DatabaseTests.Exec("SELECT FakKundeNr FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", fallback.id))));

            // With neither number present, nothing is saved and the returned header keeps id 0.
            FAKHVD_TMP none = SalesFunctions.CreateInvoiceHeader("IT-NONE", "IT-NONE2", "api", OrdreStatus.Faktura, null, new db_conn(), Invoice());
            Assert.Equal(0, none.id);
            // Exactly one header exists for the two seeded customers, the fallback one, because
            // the constructor cleared them and no call was made for IT-D1 in this test.
            Assert.Equal(1, Convert.ToInt32(DatabaseTests.Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE Company = 1 AND FakKundeNr IN ('IT-D1', 'IT-FB')")));
        }
    }
}
