/*
 * Turns the rows of a DataTable into a list of debitor_with_balance objects, one object per row
 * and in the table's row order. Every property is read from a column of the same name, and
 * database nulls are replaced with fixed defaults so that value-typed properties always get a
 * value. The single method builds a LINQ query over the rows and runs it at once with ToList.
 * Nothing is deferred, so every column lookup and cast happens before the method returns. The
 * using static directives bring nested entity types into scope, which lets debitor_with_balance be
 * named here without its enclosing class.
 */
using Landaro.Utilities.Enities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Landaro.Utilities.Enities.debitor_class;
using static Landaro.Utilities.Enities.interfaceerbLib;
using static Landaro.Utilities.Enities.inventory_class;
using static Landaro.Utilities.Enities.kredjournal_class;
using static Landaro.Utilities.Enities.Product_class;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        #region converts table to objects
        /// <summary>
        /// The caller must supply a table whose column names match every name read below, because
        /// DataRow.Field throws an ArgumentException for a column the table lacks. Each column must
        /// also hold the exact CLR type requested: Int32 for the int? reads, Decimal for the
        /// decimal? reads, Boolean for the bool? reads, DateTime for the date reads and String for
        /// the text reads. A mismatch such as a Decimal column read as int? throws an
        /// InvalidCastException instead of converting. Columns the table has but which are not
        /// listed here are ignored. A table with no rows yields an empty list rather than null.
        /// Because ToList runs inside this method, any of these exceptions surfaces from this call
        /// and never later during enumeration.
        /// </summary>
        public static List<debitor_with_balance> make_debitor_with_balance_list_from_table(DataTable dt_table)
        {
            // Create a list
            List<debitor_with_balance> debitor_list = (from DataRow row in dt_table.AsEnumerable()
                                                       select new debitor_with_balance()
                                                       {
                                                           id = row.Field<int?>("id") ?? default(int),
                                                           Company = row.Field<int?>("Company") ?? default(int),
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
                                                           Gruppe = row.Field<int?>("Gruppe") ?? default(int),
                                                           Momskode = row.Field<int?>("Momskode") ?? default(int),
                                                           InclMoms = row.Field<bool?>("InclMoms") ?? default(bool),
                                                           EANNr = row.Field<string>("EANNr"),
                                                           EANKontakt = row.Field<string>("EANKontakt"),
                                                           FakturerTil = row.Field<string>("FakturerTil"),
                                                           Betalingskode = row.Field<int?>("Betalingskode") ?? default(int),
                                                           Rykkerkode = row.Field<int?>("Rykkerkode") ?? default(int),
                                                           Rentesats = row.Field<decimal?>("Rentesats") ?? 0.00M,
                                                           UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog") ?? default(bool),
                                                           KreditMax = row.Field<decimal?>("KreditMax") ?? 0.00M,
                                                           CheckKreditMax = row.Field<bool?>("CheckKreditMax") ?? default(bool),
                                                           Dim = row.Field<string>("Dim"),
                                                           Bem = row.Field<string>("Bem"),
                                                           BSNr = row.Field<string>("BSNr"),
                                                           Blocked = row.Field<bool?>("Blocked") ?? default(bool),
                                                           Bogftxt = row.Field<string>("Bogftxt"),
                                                           PDF = row.Field<bool?>("PDF") ?? default(bool),
                                                           PDFMail = row.Field<string>("PDFMail"),
                                                           SalgPrisKode = row.Field<string>("SalgPrisKode"),
                                                           IndBetalingsId = row.Field<int?>("IndBetalingsId") ?? default(int),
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
                                                           Num0 = row.Field<decimal?>("Num0") ?? 0.00M,
                                                           Num1 = row.Field<decimal?>("Num1") ?? 0.00M,
                                                           Num2 = row.Field<decimal?>("Num2") ?? 0.00M,
                                                           Num3 = row.Field<decimal?>("Num3") ?? 0.00M,
                                                           Num4 = row.Field<decimal?>("Num4") ?? 0.00M,
                                                           Num5 = row.Field<decimal?>("Num5") ?? 0.00M,
                                                           Num6 = row.Field<decimal?>("Num6") ?? 0.00M,
                                                           Num7 = row.Field<decimal?>("Num7") ?? 0.00M,
                                                           Num8 = row.Field<decimal?>("Num8") ?? 0.00M,
                                                           Num9 = row.Field<decimal?>("Num9") ?? 0.00M,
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
                                                           addresse_id = row.Field<int?>("addresse_id") ?? default(int),
                                                           Land = row.Field<string>("Land"),
                                                           PopupNotat = row.Field<string>("PopupNotat"),
                                                           LineText = row.Field<string>("LineText"),
                                                           DiscountGroupId = row.Field<int?>("DiscountGroupId") ?? default(int),
                                                           FixedDiscountProcent = row.Field<decimal?>("FixedDiscountProcent") ?? 0.00M,
                                                           OIO_invoice = row.Field<bool?>("OIO_invoice") ?? default(bool),
                                                           print_invoice = row.Field<bool?>("print_invoice") ?? default(bool),
                                                           KundeReference = row.Field<string>("KundeReference"),
                                                           OrdreReference = row.Field<string>("OrdreReference"),
                                                           FinansKontoNo = row.Field<string>("FinansKontoNo"),
                                                           AvanceGroupId = row.Field<int?>("AvanceGroupId") ?? default(int),
                                                           mobil_id = row.Field<string>("mobil_id"),
                                                           order_processing = row.Field<int?>("order_processing") ?? default(int),
                                                           Mobil = row.Field<string>("Mobil"),
                                                           is_active = row.Field<int?>("is_active") ?? default(int),
                                                           vat_code = row.Field<int?>("vat_code") ?? default(int),
                                                           use_for_template = row.Field<int?>("use_for_template") ?? default(int),
                                                           email_s_offer = row.Field<string>("email_s_offer"),
                                                           email_s_order = row.Field<string>("email_s_order"),
                                                           email_s_delivery_note = row.Field<string>("email_s_delivery_note"),
                                                           email_s_book = row.Field<string>("email_s_book"),
                                                           DebSaldo = row.Field<decimal?>("DebSaldo") ?? 0.00M,
                                                           ForfaldenDebSaldo = row.Field<decimal?>("ForfaldenDebSaldo") ?? 0.00M,
                                                       }).ToList();

            // The list is a new List built by ToList, so adding or removing entries does not touch
            // the DataTable's rows. Its objects hold values copied out of the rows when the query
            // ran. Changes to the table after this call are not reflected in the returned objects,
            // and changing an object does not write back to its row. A caller that needs fresh
            // balances must call this method again on a reloaded table.
            return debitor_list;
        }

        #endregion converts table to objects
    }
}
