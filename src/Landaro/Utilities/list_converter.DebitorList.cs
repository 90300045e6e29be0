/*
 * Turns the rows of a DataTable into a list of debitor objects, one object per row, in the table's
 * row order. There are two overloads. The one-argument overload maps every row. The two-argument
 * overload does the same mapping and then keeps only the objects whose id equals the requested
 * value. Each column is read by name through DataRow.Field, so the table must contain every named
 * column with a compatible type. A missing column makes Field throw ArgumentException, and a
 * column whose stored type does not match the requested type makes it throw InvalidCastException.
 * Nothing is cached or shared between calls; each call builds a fresh list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.debitor_class;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Maps every row of dt_table to a debitor. An empty table yields an empty list. A null
        /// table makes AsEnumerable throw ArgumentNullException before any row is read. The mapping
        /// decides each default from the column's requested type. A DBNull in a nullable int,
        /// decimal or bool column becomes null, and GetValueOrDefault turns that into 0, 0m or
        /// false. String columns are read as string, so DBNull stays null rather than becoming an
        /// empty string.
        /// </summary>
        public static List<debitor> make_debitor_list_from_table(DataTable dt_table)
        {
            // The Select is lazy, so no row is read until ToList runs at the end. Any cast or
            // missing-column exception therefore surfaces inside this statement, and no partial
            // list is returned. The ten Date columns use the DateTime.Today overload, so a null
            // date becomes the current local date at midnight, not DateTime.MinValue. For example,
            // a row with id = DBNull, Blocked = DBNull and Date3 = DBNull gives id 0, Blocked
            // false and Date3 equal to today at 00:00. DateTime.Today is read separately for each
            // date field of each row. delivery_id is the one value member assigned without
            // GetValueOrDefault, so a DBNull there stays null on the object.
            List<debitor> list1 = dt_table.AsEnumerable().Select((DataRow row) => new debitor()
            {
                id = row.Field<int?>("id").GetValueOrDefault(),
                Company = row.Field<int?>("Company").GetValueOrDefault(),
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
                Gruppe = row.Field<int?>("Gruppe").GetValueOrDefault(),
                Momskode = row.Field<int?>("Momskode").GetValueOrDefault(),
                InclMoms = row.Field<bool?>("InclMoms").GetValueOrDefault(),
                EANNr = row.Field<string>("EANNr"),
                EANKontakt = row.Field<string>("EANKontakt"),
                FakturerTil = row.Field<string>("FakturerTil"),
                Betalingskode = row.Field<int?>("Betalingskode").GetValueOrDefault(),
                Rykkerkode = row.Field<int?>("Rykkerkode").GetValueOrDefault(),
                Rentesats = row.Field<decimal?>("Rentesats").GetValueOrDefault(),
                UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog").GetValueOrDefault(),
                KreditMax = row.Field<decimal?>("KreditMax").GetValueOrDefault(),
                CheckKreditMax = row.Field<bool?>("CheckKreditMax").GetValueOrDefault(),
                Dim = row.Field<string>("Dim"),
                Bem = row.Field<string>("Bem"),
                BSNr = row.Field<string>("BSNr"),
                Blocked = row.Field<bool?>("Blocked").GetValueOrDefault(),
                Bogftxt = row.Field<string>("Bogftxt"),
                PDF = row.Field<bool?>("PDF").GetValueOrDefault(),
                PDFMail = row.Field<string>("PDFMail"),
                SalgPrisKode = row.Field<string>("SalgPrisKode"),
                IndBetalingsId = row.Field<int?>("IndBetalingsId").GetValueOrDefault(),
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
                Num0 = row.Field<decimal?>("Num0").GetValueOrDefault(),
                Num1 = row.Field<decimal?>("Num1").GetValueOrDefault(),
                Num2 = row.Field<decimal?>("Num2").GetValueOrDefault(),
                Num3 = row.Field<decimal?>("Num3").GetValueOrDefault(),
                Num4 = row.Field<decimal?>("Num4").GetValueOrDefault(),
                Num5 = row.Field<decimal?>("Num5").GetValueOrDefault(),
                Num6 = row.Field<decimal?>("Num6").GetValueOrDefault(),
                Num7 = row.Field<decimal?>("Num7").GetValueOrDefault(),
                Num8 = row.Field<decimal?>("Num8").GetValueOrDefault(),
                Num9 = row.Field<decimal?>("Num9").GetValueOrDefault(),
                Date0 = row.Field<DateTime?>("Date0").GetValueOrDefault(DateTime.Today),
                Date1 = row.Field<DateTime?>("Date1").GetValueOrDefault(DateTime.Today),
                Date2 = row.Field<DateTime?>("Date2").GetValueOrDefault(DateTime.Today),
                Date3 = row.Field<DateTime?>("Date3").GetValueOrDefault(DateTime.Today),
                Date4 = row.Field<DateTime?>("Date4").GetValueOrDefault(DateTime.Today),
                Date5 = row.Field<DateTime?>("Date5").GetValueOrDefault(DateTime.Today),
                Date6 = row.Field<DateTime?>("Date6").GetValueOrDefault(DateTime.Today),
                Date7 = row.Field<DateTime?>("Date7").GetValueOrDefault(DateTime.Today),
                Date8 = row.Field<DateTime?>("Date8").GetValueOrDefault(DateTime.Today),
                Date9 = row.Field<DateTime?>("Date9").GetValueOrDefault(DateTime.Today),
                addresse_id = row.Field<int?>("addresse_id").GetValueOrDefault(),
                Land = row.Field<string>("Land"),
                PopupNotat = row.Field<string>("PopupNotat"),
                LineText = row.Field<string>("LineText"),
                DiscountGroupId = row.Field<int?>("DiscountGroupId").GetValueOrDefault(),
                FixedDiscountProcent = row.Field<decimal?>("FixedDiscountProcent").GetValueOrDefault(),
                OIO_invoice = row.Field<bool?>("OIO_invoice").GetValueOrDefault(),
                print_invoice = row.Field<bool?>("print_invoice").GetValueOrDefault(),
                KundeReference = row.Field<string>("KundeReference"),
                OrdreReference = row.Field<string>("OrdreReference"),
                FinansKontoNo = row.Field<string>("FinansKontoNo"),
                AvanceGroupId = row.Field<int?>("AvanceGroupId").GetValueOrDefault(),
                mobil_id = row.Field<string>("mobil_id"),
                order_processing = row.Field<int?>("order_processing").GetValueOrDefault(),
                Mobil = row.Field<string>("Mobil"),
                is_active = row.Field<int?>("is_active").GetValueOrDefault(),
                vat_code = row.Field<int?>("vat_code").GetValueOrDefault(),
                use_for_template = row.Field<int?>("use_for_template").GetValueOrDefault(),
                email_s_offer = row.Field<string>("email_s_offer"),
                email_s_order = row.Field<string>("email_s_order"),
                email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                email_s_book = row.Field<string>("email_s_book"),
                delivery_id = row.Field<int?>("delivery_id")
            }).ToList();
            // The list is newly allocated by ToList, so callers can add or remove items without
            // affecting dt_table. Its objects are also detached from the rows: later edits to the
            // table do not show up in them.
            return list1;
        }

        /// <summary>
        /// Returns only the debitors whose id equals _id, mapped with the same column rules as the
        /// one-argument overload. The match is by equality, not by key, so the result has zero, one
        /// or several items. It is empty when no row matches, and it holds every matching row, in
        /// table order, when ids repeat. Because a DBNull id is defaulted to 0 before comparison,
        /// calling this with _id = 0 also returns every row whose id column is null.
        /// </summary>
        public static List<debitor> make_debitor_list_from_table(DataTable dt_table, int _id)
        {
            // The mapping here repeats the one above field by field except that delivery_id is not
            // assigned, so that member keeps whatever value the debitor type gives it on
            // construction. The full table is converted to a list first, and only then filtered
            // with Where and a second ToList. Every row is therefore cast and read even if it is
            // filtered out. A bad value in any row, matching or not, throws here. The id
            // comparison uses the already defaulted int, so the null-to-0 rule applies to the
            // filter as well: a row whose id is DBNull is compared as 0. For example, with rows
            // whose ids are 5, DBNull and 5 and _id = 5, the result holds two objects, the first
            // and third rows in that order. With _id = 0 the same table gives the single object
            // built from the DBNull row.
            List<debitor> list1 = dt_table.AsEnumerable().Select((DataRow row) => new debitor()
            {
                id = row.Field<int?>("id").GetValueOrDefault(),
                Company = row.Field<int?>("Company").GetValueOrDefault(),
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
                Gruppe = row.Field<int?>("Gruppe").GetValueOrDefault(),
                Momskode = row.Field<int?>("Momskode").GetValueOrDefault(),
                InclMoms = row.Field<bool?>("InclMoms").GetValueOrDefault(),
                EANNr = row.Field<string>("EANNr"),
                EANKontakt = row.Field<string>("EANKontakt"),
                FakturerTil = row.Field<string>("FakturerTil"),
                Betalingskode = row.Field<int?>("Betalingskode").GetValueOrDefault(),
                Rykkerkode = row.Field<int?>("Rykkerkode").GetValueOrDefault(),
                Rentesats = row.Field<decimal?>("Rentesats").GetValueOrDefault(),
                UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog").GetValueOrDefault(),
                KreditMax = row.Field<decimal?>("KreditMax").GetValueOrDefault(),
                CheckKreditMax = row.Field<bool?>("CheckKreditMax").GetValueOrDefault(),
                Dim = row.Field<string>("Dim"),
                Bem = row.Field<string>("Bem"),
                BSNr = row.Field<string>("BSNr"),
                Blocked = row.Field<bool?>("Blocked").GetValueOrDefault(),
                Bogftxt = row.Field<string>("Bogftxt"),
                PDF = row.Field<bool?>("PDF").GetValueOrDefault(),
                PDFMail = row.Field<string>("PDFMail"),
                SalgPrisKode = row.Field<string>("SalgPrisKode"),
                IndBetalingsId = row.Field<int?>("IndBetalingsId").GetValueOrDefault(),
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
                Num0 = row.Field<decimal?>("Num0").GetValueOrDefault(),
                Num1 = row.Field<decimal?>("Num1").GetValueOrDefault(),
                Num2 = row.Field<decimal?>("Num2").GetValueOrDefault(),
                Num3 = row.Field<decimal?>("Num3").GetValueOrDefault(),
                Num4 = row.Field<decimal?>("Num4").GetValueOrDefault(),
                Num5 = row.Field<decimal?>("Num5").GetValueOrDefault(),
                Num6 = row.Field<decimal?>("Num6").GetValueOrDefault(),
                Num7 = row.Field<decimal?>("Num7").GetValueOrDefault(),
                Num8 = row.Field<decimal?>("Num8").GetValueOrDefault(),
                Num9 = row.Field<decimal?>("Num9").GetValueOrDefault(),
                Date0 = row.Field<DateTime?>("Date0").GetValueOrDefault(DateTime.Today),
                Date1 = row.Field<DateTime?>("Date1").GetValueOrDefault(DateTime.Today),
                Date2 = row.Field<DateTime?>("Date2").GetValueOrDefault(DateTime.Today),
                Date3 = row.Field<DateTime?>("Date3").GetValueOrDefault(DateTime.Today),
                Date4 = row.Field<DateTime?>("Date4").GetValueOrDefault(DateTime.Today),
                Date5 = row.Field<DateTime?>("Date5").GetValueOrDefault(DateTime.Today),
                Date6 = row.Field<DateTime?>("Date6").GetValueOrDefault(DateTime.Today),
                Date7 = row.Field<DateTime?>("Date7").GetValueOrDefault(DateTime.Today),
                Date8 = row.Field<DateTime?>("Date8").GetValueOrDefault(DateTime.Today),
                Date9 = row.Field<DateTime?>("Date9").GetValueOrDefault(DateTime.Today),
                addresse_id = row.Field<int?>("addresse_id").GetValueOrDefault(),
                Land = row.Field<string>("Land"),
                PopupNotat = row.Field<string>("PopupNotat"),
                LineText = row.Field<string>("LineText"),
                DiscountGroupId = row.Field<int?>("DiscountGroupId").GetValueOrDefault(),
                FixedDiscountProcent = row.Field<decimal?>("FixedDiscountProcent").GetValueOrDefault(),
                OIO_invoice = row.Field<bool?>("OIO_invoice").GetValueOrDefault(),
                print_invoice = row.Field<bool?>("print_invoice").GetValueOrDefault(),
                KundeReference = row.Field<string>("KundeReference"),
                OrdreReference = row.Field<string>("OrdreReference"),
                FinansKontoNo = row.Field<string>("FinansKontoNo"),
                AvanceGroupId = row.Field<int?>("AvanceGroupId").GetValueOrDefault(),
                mobil_id = row.Field<string>("mobil_id"),
                order_processing = row.Field<int?>("order_processing").GetValueOrDefault(),
                Mobil = row.Field<string>("Mobil"),
                is_active = row.Field<int?>("is_active").GetValueOrDefault(),
                vat_code = row.Field<int?>("vat_code").GetValueOrDefault(),
                use_for_template = row.Field<int?>("use_for_template").GetValueOrDefault(),
                email_s_offer = row.Field<string>("email_s_offer"),
                email_s_order = row.Field<string>("email_s_order"),
                email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                email_s_book = row.Field<string>("email_s_book")
            }).ToList().Where(x => x.id == _id).ToList();
            // Like the other overload, this returns a new list that shares nothing with dt_table,
            // so callers may change the list freely. An empty list, not null, is returned when
            // nothing matches or when the table has no rows. Callers that expect a single debitor
            // must handle the empty and multiple cases themselves, since no uniqueness is enforced
            // here.
            return list1;
        }
    }
}
