/*
 * Copies debitor data out of ADO.NET DataTable rows into the debitor entity types. The first
 * method overwrites a caller-supplied debitor_with_balance in place from the table's first row.
 * The second projects every row of a group table into a new debitor_group list. Both read columns
 * by name through DataRowExtensions.Field<T>, so the column names and types must match the query
 * that filled the table. Nullable columns are turned into fixed defaults rather than kept as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Landaro.Utilities.Enities;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Mutates the passed object instead of creating one, so the caller keeps ownership and any
        /// properties not listed here keep their earlier values. Only row 0 is read and extra rows
        /// are ignored. An empty table makes Rows[0] throw. A missing column throws
        /// ArgumentException, and a column whose stored type differs from the requested T throws
        /// InvalidCastException.
        /// </summary>
        public static bool update_debitor_with_balance_list_from_table(DataTable dt_table, debitor_class.debitor_with_balance debitor_With_Balances)
        {
            var row = dt_table.Rows[0];
            // Field<Int32?> returns null for DBNull, and Convert.ToInt32 of a null object yields
            // 0, so a null id ends up as 0 just like the ?? 0 fields below. This reads the same
            // row as the row variable.
            debitor_With_Balances.id = Convert.ToInt32(dt_table.Rows[0].Field<Int32?>("id"));
            // Value-type columns are read as nullable and coalesced, because Field<int> on a
            // DBNull cell would throw. For example, a NULL Company becomes 0.
            debitor_With_Balances.Company = row.Field<Int32?>("Company") ?? 0;
            // String columns are not coalesced, so DBNull leaves the property null rather than
            // empty. Callers must be prepared for null text.
            debitor_With_Balances.DebitorNr = row.Field<string>("DebitorNr");
            debitor_With_Balances.Navn = row.Field<string>("Navn");
            debitor_With_Balances.Adresse1 = row.Field<string>("Adresse1");
            debitor_With_Balances.Adresse2 = row.Field<string>("Adresse2");
            debitor_With_Balances.PostNr = row.Field<string>("PostNr");
            debitor_With_Balances.Bynavn = row.Field<string>("Bynavn");
            debitor_With_Balances.Telefon = row.Field<string>("Telefon");
            debitor_With_Balances.SECVR = row.Field<string>("SECVR");
            debitor_With_Balances.Email = row.Field<string>("Email");
            debitor_With_Balances.Homepage = row.Field<string>("Homepage");
            debitor_With_Balances.Valuta = row.Field<string>("Valuta");
            debitor_With_Balances.Kontakt = row.Field<string>("Kontakt");
            debitor_With_Balances.Gruppe = row.Field<Int32?>("Gruppe") ?? 0;
            debitor_With_Balances.Momskode = row.Field<Int32?>("Momskode") ?? 0;
            // A NULL flag is treated as false, so it cannot be told apart from an explicit false
            // after loading.
            debitor_With_Balances.InclMoms = row.Field<bool?>("InclMoms")??false;
            debitor_With_Balances.EANNr = row.Field<string>("EANNr");
            debitor_With_Balances.EANKontakt = row.Field<string>("EANKontakt");
            debitor_With_Balances.FakturerTil = row.Field<string>("FakturerTil");
            debitor_With_Balances.Betalingskode = row.Field<Int32?>("Betalingskode") ?? 0;
            debitor_With_Balances.Rykkerkode = row.Field<Int32?>("Rykkerkode") ?? 0;
            // Decimal columns default to 0.00m. A NULL interest rate or credit limit therefore
            // reads as zero.
            debitor_With_Balances.Rentesats = row.Field<decimal?>("Rentesats") ?? 0.00m;
            debitor_With_Balances.UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog") ?? false;
            debitor_With_Balances.KreditMax = row.Field<decimal?>("KreditMax") ?? 0.00m;
            debitor_With_Balances.CheckKreditMax = row.Field<bool?>("CheckKreditMax") ?? false;
            debitor_With_Balances.Dim = row.Field<string>("Dim");
            debitor_With_Balances.Bem = row.Field<string>("Bem");
            debitor_With_Balances.BSNr = row.Field<string>("BSNr");
            debitor_With_Balances.Blocked = row.Field<bool?>("Blocked")??false;
            debitor_With_Balances.Bogftxt = row.Field<string>("Bogftxt");
            debitor_With_Balances.PDF = row.Field<bool?>("PDF") ?? false;
            debitor_With_Balances.PDFMail = row.Field<string>("PDFMail");
            debitor_With_Balances.SalgPrisKode = row.Field<string>("SalgPrisKode");
            debitor_With_Balances.IndBetalingsId = row.Field<Int32?>("IndBetalingsId") ?? 0;
            debitor_With_Balances.Tekst0 = row.Field<string>("Tekst0");
            debitor_With_Balances.Tekst1 = row.Field<string>("Tekst1");
            debitor_With_Balances.Tekst2 = row.Field<string>("Tekst2");
            debitor_With_Balances.Tekst4 = row.Field<string>("Tekst4");
            debitor_With_Balances.Tekst3 = row.Field<string>("Tekst3");
            debitor_With_Balances.Tekst5 = row.Field<string>("Tekst5");
            debitor_With_Balances.Tekst6 = row.Field<string>("Tekst6");
            debitor_With_Balances.Tekst7 = row.Field<string>("Tekst7");
            debitor_With_Balances.Tekst8 = row.Field<string>("Tekst8");
            debitor_With_Balances.Tekst9 = row.Field<string>("Tekst9");
            debitor_With_Balances.Num0 = row.Field<decimal?>("Num0") ?? 0.00m;
            debitor_With_Balances.Num1 = row.Field<decimal?>("Num1") ?? 0.00m;
            debitor_With_Balances.Num2 = row.Field<decimal?>("Num2") ?? 0.00m;
            debitor_With_Balances.Num3 = row.Field<decimal?>("Num3") ?? 0.00m;
            debitor_With_Balances.Num4 = row.Field<decimal?>("Num4") ?? 0.00m;
            debitor_With_Balances.Num5 = row.Field<decimal?>("Num5") ?? 0.00m;
            debitor_With_Balances.Num6 = row.Field<decimal?>("Num6") ?? 0.00m;
            debitor_With_Balances.Num7 = row.Field<decimal?>("Num7") ?? 0.00m;
            debitor_With_Balances.Num8 = row.Field<decimal?>("Num8") ?? 0.00m;
            debitor_With_Balances.Num9 = row.Field<decimal?>("Num9") ?? 0.00m;
            // A NULL date becomes DateTime.Today. Today is read again on each line, at local
            // midnight of the day of the call. A stored NULL then looks like a real date, and
            // saving the object back would write today's date.
            debitor_With_Balances.Date0 = row.Field<DateTime?>("Date0") ?? DateTime.Today;
            debitor_With_Balances.Date1 = row.Field<DateTime?>("Date1") ?? DateTime.Today;
            debitor_With_Balances.Date2 = row.Field<DateTime?>("Date2") ?? DateTime.Today;
            debitor_With_Balances.Date3 = row.Field<DateTime?>("Date3") ?? DateTime.Today;
            debitor_With_Balances.Date4 = row.Field<DateTime?>("Date4") ?? DateTime.Today;
            debitor_With_Balances.Date5 = row.Field<DateTime?>("Date5") ?? DateTime.Today;
            debitor_With_Balances.Date6 = row.Field<DateTime?>("Date6") ?? DateTime.Today;
            debitor_With_Balances.Date7 = row.Field<DateTime?>("Date7") ?? DateTime.Today;
            debitor_With_Balances.Date8 = row.Field<DateTime?>("Date8") ?? DateTime.Today;
            debitor_With_Balances.Date9 = row.Field<DateTime?>("Date9") ?? DateTime.Today;
            debitor_With_Balances.addresse_id = row.Field<Int32?>("addresse_id")?? 0;
            debitor_With_Balances.Land = row.Field<string>("Land");
            debitor_With_Balances.PopupNotat = row.Field<string>("PopupNotat");
            debitor_With_Balances.LineText = row.Field<string>("LineText");
            debitor_With_Balances.DiscountGroupId = row.Field<Int32?>("DiscountGroupId")?? 0;
            debitor_With_Balances.FixedDiscountProcent = row.Field<decimal?>("FixedDiscountProcent")?? 0.00m;
            debitor_With_Balances.OIO_invoice = row.Field<bool?>("OIO_invoice")??false;
            debitor_With_Balances.print_invoice = row.Field<bool?>("print_invoice")??false;
            debitor_With_Balances.KundeReference = row.Field<string>("KundeReference");
            debitor_With_Balances.OrdreReference = row.Field<string>("OrdreReference");
            debitor_With_Balances.FinansKontoNo = row.Field<string>("FinansKontoNo");
            debitor_With_Balances.AvanceGroupId = row.Field<Int32?>("AvanceGroupId")?? 0;
            debitor_With_Balances.mobil_id = row.Field<string>("mobil_id");
            debitor_With_Balances.order_processing = row.Field<Int32?>("order_processing")?? 0;
            debitor_With_Balances.Mobil = row.Field<string>("Mobil");
            // is_active is read as an Int32 column, not as bool, and defaults to 0 when NULL.
            debitor_With_Balances.is_active = row.Field<Int32?>("is_active")?? 0;
            debitor_With_Balances.vat_code = row.Field<Int32?>("vat_code")?? 0;
            debitor_With_Balances.use_for_template = row.Field<Int32?>("use_for_template")?? 0;
            debitor_With_Balances.email_s_offer = row.Field<string>("email_s_offer");
            debitor_With_Balances.email_s_order = row.Field<string>("email_s_order");
            debitor_With_Balances.email_s_delivery_note = row.Field<string>("email_s_delivery_note");
            debitor_With_Balances.email_s_book = row.Field<string>("email_s_book");

            // Always true once reached, because every failure above surfaces as an exception
            // rather than as a false return.
            return true;
        }

        /// <summary>
        /// Returns a new list with one debitor_group per row, in table order. An empty table gives
        /// an empty list, not null.
        /// </summary>
        public static List<debitor_class.debitor_group> make_debitor_group_list_from_table(DataTable dt_table)
        {
            // ToList forces the deferred LINQ projection to run immediately. All rows are read
            // during this call and not later, when the table might have changed.
            var list_of_debitor = dt_table.AsEnumerable()
                .Select(row => new debitor_class.debitor_group
                {
                    GruppeNr = row.Field<Int16?>("GruppeNr")??0,
                    Company = row.Field<Int32?>("Company") ?? 0,
                    Navn = row.Field<string>("Navn"),
                    Bemærkning = row.Field<string>("Bemærkning"),
                    SamleFinansNr = row.Field<string>("SamleFinansNr"),
                })
                .ToList();
            // String fields such as Navn and SamleFinansNr stay null for NULL cells, because only
            // the numeric fields are coalesced.
            return list_of_debitor;
        }
    }
}
