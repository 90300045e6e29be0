/*
 * Turns the rows of a DataTable of debtor records into typed debitor_with_balance objects and
 * returns only those whose id equals a requested id. The single method reads every column by name
 * and replaces database nulls with fixed defaults: 0 for whole numbers, 0.00m for decimals, false
 * for flags and today's date for dates. Text columns stay null. The table is only read, and a new
 * list is returned each time.
 */
using Landaro.Utilities.Enities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Landaro.Utilities.Enities.debitor_class;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Returns every row whose converted id equals _id, so duplicate ids give several entries
        /// and no match gives an empty list. An empty table also gives an empty list. Because a
        /// null id becomes 0, passing _id = 0 also returns rows whose id is null. For example, rows
        /// with ids 5, null and 5 give two entries for _id = 5 and one entry for _id = 0.
        /// </summary>
        public static List<debitor_with_balance> make_debitor_with_balance_list_from_table(DataTable dt_table, int _id)
        {
            // Each Field<T> call needs a column with exactly that name in the table, or it throws
            // ArgumentException. The stored type must match T, or it throws InvalidCastException.
            // The whole table is converted by the first ToList before the id filter runs, so one
            // bad row anywhere makes the call fail, even when that row's id would not have
            // matched. A null date becomes DateTime.Today at the moment of conversion, so it looks
            // the same as a real date of today. A null DebSaldo or ForfaldenDebSaldo reads as a
            // zero balance.
            List<debitor_with_balance> debitor_with_balances = dt_table.AsEnumerable().Select(row => new debitor_with_balance
            {
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                DebitorNr = row.Field<string>("DebitorNr"),
                Navn = row.Field<string>("Navn"),
                Adresse1 = row.Field<string>("Adresse1"),
                Adresse2 = row.Field<string>("Adresse2"),
                PostNr = row.Field<string>("PostNr"),
                Bynavn = row.Field<string>("Bynavn"),
                Telefon = row.Field<string>("Telefon"),
                SECVR = row.Field<string>("SECVR"),
                Email = row.Field<string>("Email"),
                Homepage = row.Field<string>("Homepage"),
                Valuta = row.Field<string>("Valuta"),
                Kontakt = row.Field<string>("Kontakt"),
                Gruppe = row.Field<int?>("Gruppe") ?? 0,
                Momskode = row.Field<int?>("Momskode") ?? 0,
                InclMoms = row.Field<bool?>("InclMoms") ?? false,
                EANNr = row.Field<string>("EANNr"),
                EANKontakt = row.Field<string>("EANKontakt"),
                FakturerTil = row.Field<string>("FakturerTil"),
                Betalingskode = row.Field<int?>("Betalingskode") ?? 0,
                Rykkerkode = row.Field<int?>("Rykkerkode") ?? 0,
                Rentesats = row.Field<decimal?>("Rentesats") ?? 0.00m,
                UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog") ?? false,
                KreditMax = row.Field<decimal?>("KreditMax") ?? 0.00m,
                CheckKreditMax = row.Field<bool?>("CheckKreditMax") ?? false,
                Dim = row.Field<string>("Dim"),
                Bem = row.Field<string>("Bem"),
                BSNr = row.Field<string>("BSNr"),
                Blocked = row.Field<bool?>("Blocked") ?? false,
                Bogftxt = row.Field<string>("Bogftxt"),
                PDF = row.Field<bool?>("PDF") ?? false,
                PDFMail = row.Field<string>("PDFMail"),
                SalgPrisKode = row.Field<string>("SalgPrisKode"),
                IndBetalingsId = row.Field<int?>("IndBetalingsId") ?? 0,
                Tekst0 = row.Field<string>("Tekst0"),
                Tekst1 = row.Field<string>("Tekst1"),
                Tekst2 = row.Field<string>("Tekst2"),
                Tekst4 = row.Field<string>("Tekst4"),
                Tekst3 = row.Field<string>("Tekst3"),
                Tekst5 = row.Field<string>("Tekst5"),
                Tekst6 = row.Field<string>("Tekst6"),
                Tekst7 = row.Field<string>("Tekst7"),
                Tekst8 = row.Field<string>("Tekst8"),
                Tekst9 = row.Field<string>("Tekst9"),
                Num0 = row.Field<decimal?>("Num0") ?? 0.00m,
                Num1 = row.Field<decimal?>("Num1") ?? 0.00m,
                Num2 = row.Field<decimal?>("Num2") ?? 0.00m,
                Num3 = row.Field<decimal?>("Num3") ?? 0.00m,
                Num4 = row.Field<decimal?>("Num4") ?? 0.00m,
                Num5 = row.Field<decimal?>("Num5") ?? 0.00m,
                Num6 = row.Field<decimal?>("Num6") ?? 0.00m,
                Num7 = row.Field<decimal?>("Num7") ?? 0.00m,
                Num8 = row.Field<decimal?>("Num8") ?? 0.00m,
                Num9 = row.Field<decimal?>("Num9") ?? 0.00m,
                Date0 = row.Field<DateTime?>("Date0") ?? DateTime.Today,
                Date1 = row.Field<DateTime?>("Date1") ?? DateTime.Today,
                Date2 = row.Field<DateTime?>("Date2") ?? DateTime.Today,
                Date3 = row.Field<DateTime?>("Date3") ?? DateTime.Today,
                Date4 = row.Field<DateTime?>("Date4") ?? DateTime.Today,
                Date5 = row.Field<DateTime?>("Date5") ?? DateTime.Today,
                Date6 = row.Field<DateTime?>("Date6") ?? DateTime.Today,
                Date7 = row.Field<DateTime?>("Date7") ?? DateTime.Today,
                Date8 = row.Field<DateTime?>("Date8") ?? DateTime.Today,
                Date9 = row.Field<DateTime?>("Date9") ?? DateTime.Today,
                addresse_id = row.Field<int?>("addresse_id") ?? 0,
                Land = row.Field<string>("Land"),
                PopupNotat = row.Field<string>("PopupNotat"),
                LineText = row.Field<string>("LineText"),
                DiscountGroupId = row.Field<int?>("DiscountGroupId") ?? 0,
                FixedDiscountProcent = row.Field<decimal?>("FixedDiscountProcent") ?? 0.00m,
                OIO_invoice = row.Field<bool?>("OIO_invoice") ?? false,
                print_invoice = row.Field<bool?>("print_invoice") ?? false,
                KundeReference = row.Field<string>("KundeReference"),
                OrdreReference = row.Field<string>("OrdreReference"),
                FinansKontoNo = row.Field<string>("FinansKontoNo"),
                AvanceGroupId = row.Field<int?>("AvanceGroupId") ?? 0,
                mobil_id = row.Field<string>("mobil_id"),
                order_processing = row.Field<int?>("order_processing") ?? 0,
                Mobil = row.Field<string>("Mobil"),
                is_active = row.Field<int?>("is_active") ?? 0,
                vat_code = row.Field<int?>("vat_code") ?? 0,
                use_for_template = row.Field<int?>("use_for_template") ?? 0,
                email_s_offer = row.Field<string>("email_s_offer"),
                email_s_order = row.Field<string>("email_s_order"),
                email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                email_s_book = row.Field<string>("email_s_book"),
                DebSaldo = row.Field<decimal?>("DebSaldo") ?? 0.00m,
                ForfaldenDebSaldo = row.Field<decimal?>("ForfaldenDebSaldo") ?? 0.00m,
            }).ToList().Where(x => x.id == _id).ToList();
            // The list is built by the second ToList, so callers get a list that no longer depends
            // on dt_table. Changes to the table after this call do not show up in the returned
            // objects.
            return debitor_with_balances;
        }

    }
}
