/*
 * Turns the rows of an ADO.NET DataTable into typed lists of creditor and creditor_group objects,
 * copying each column by name onto the property of the same name. Each method builds a LINQ
 * projection over dt_table.AsEnumerable() and runs it with ToList, so the table is read once, in
 * row order, when the method is called. Nullable Field reads combined with ?? replace DBNull with
 * a default: zero for numbers, false for flags and the current date for dates, while string
 * columns stay null. The overload that takes an id maps every row first and filters afterwards. No
 * state is shared between calls, so the static methods can be called in any order.
 */
using static Landaro.Utilities.Enities.creditor_class;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Returns one creditor per row, in table order, and an empty list for a table with no
        /// rows. Every column named below must exist in dt_table, or Field throws
        /// ArgumentException. Each column's stored type must also match the requested type exactly:
        /// reading an Int64 or Int16 column through Field&lt;int?&gt; throws InvalidCastException
        /// rather than converting. A null dt_table makes AsEnumerable throw ArgumentNullException.
        /// </summary>
        public static List<creditor> make_creditor_list_from_table(DataTable dt_table)
        {
            // The query is deferred, so no row is read until ToList runs it below. The assignment
            // order inside the initializer has no effect, because each property reads only its own
            // column. Null date columns fall back to System.DateTime.Today, which is evaluated
            // again for each row when the query runs. A stored null in Date0 therefore loads as
            // the current local date at midnight, and it gives a different value on a different
            // day.
            var q = from row in dt_table.AsEnumerable() select new creditor()
            {
                // Field<int?> yields null for DBNull, and ?? turns that into 0. As a result, a row
                // whose id is null cannot be told apart from a row whose id really is 0.
                id = row.Field<int?>("id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                KreditorNr = row.Field<string>("KreditorNr"),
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
                Betalingskode = row.Field<int?>("Betalingskode") ?? 0,
                Rentesats = row.Field<decimal?>("Rentesats") ?? 0.00m,
                UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog") ?? false,
                Dim = row.Field<string>("Dim"),
                VortNr = row.Field<string>("VortNr"),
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
                Date0 = row.Field<System.DateTime?>("Date0") ?? System.DateTime.Today,
                Date1 = row.Field<System.DateTime?>("Date1") ?? System.DateTime.Today,
                Date2 = row.Field<System.DateTime?>("Date2") ?? System.DateTime.Today,
                Date3 = row.Field<System.DateTime?>("Date3") ?? System.DateTime.Today,
                Date4 = row.Field<System.DateTime?>("Date4") ?? System.DateTime.Today,
                Date5 = row.Field<System.DateTime?>("Date5") ?? System.DateTime.Today,
                Date6 = row.Field<System.DateTime?>("Date6") ?? System.DateTime.Today,
                Date7 = row.Field<System.DateTime?>("Date7") ?? System.DateTime.Today,
                Date8 = row.Field<System.DateTime?>("Date8") ?? System.DateTime.Today,
                Date9 = row.Field<System.DateTime?>("Date9") ?? System.DateTime.Today,
                addresse_id = row.Field<int?>("addresse_id") ?? 0,
                Land = row.Field<string>("Land"),
                PopupNotat = row.Field<string>("PopupNotat"),
                BankOcrLinje = row.Field<bool?>("BankOcrLinje") ?? false,
                BankOcrArtId = row.Field<int?>("BankOcrArtId") ?? 0,
                BankCreditorNoOCR = row.Field<string>("BankCreditorNoOCR"),
                BankRegNr = row.Field<string>("BankRegNr"),
                BankKontoNr = row.Field<string>("BankKontoNr"),
                BankNavn = row.Field<string>("BankNavn"),
                BankAdr1 = row.Field<string>("BankAdr1"),
                BankAdr2 = row.Field<string>("BankAdr2"),
                BankLand = row.Field<string>("BankLand"),
                BankIBAN = row.Field<string>("BankIBAN"),
                BankSWITFT = row.Field<string>("BankSWITFT"),
                BankPopupFinKladde = row.Field<bool?>("BankPopupFinKladde") ?? false,
                LineText = row.Field<string>("LineText"),
                BankForslag = row.Field<int?>("BankForslag") ?? 0,
                order_processing = row.Field<int?>("order_processing") ?? 0,
                BankPaymentProposals = row.Field<int?>("BankPaymentProposals") ?? 0,
                is_active = row.Field<int?>("is_active") ?? 0,

                // split load
                vat_code = row.Field<int?>("vat_code") ?? 0,
                email_p_default = row.Field<string>("email_p_default"),
                email_p_request = row.Field<string>("email_p_request"),
                email_p_requisition = row.Field<string>("email_p_requisition"),
                email_p_delivery_note = row.Field<string>("email_p_delivery_note"),

                // transfer lines
                invoice_line_type = row.Field<int?>("invoice_line_type") ?? 0,
                invoice_line_number = row.Field<string>("invoice_line_number"),
                invoice_line_action = row.Field<int?>("invoice_line_action") ?? 0

            };

            // ToList runs the projection and copies the values into new objects. Changes made to
            // dt_table afterwards are not reflected in the returned creditors.
            List<creditor> list = q.ToList();

            // The caller receives a new list that it owns; the converter keeps no reference to it.
            return list;
        }

        /// <summary>
        /// Maps rows exactly as the single-argument overload does, then keeps only the creditors
        /// whose id equals _id. For example, with rows whose ids are 3, 7 and 7, passing _id = 7
        /// returns two creditors in table order, and passing 5 returns an empty list. Because a
        /// null id maps to 0, passing _id = 0 also returns every row whose id column is null.
        /// </summary>
        public static List<creditor> make_creditor_list_from_table(DataTable dt_table, int _id)
        {
            // This column-to-property mapping repeats the one in the first overload line for line.
            // A column added to or removed from one must be changed in the other too, or the two
            // overloads will return creditors with different contents.
            var q = from row in dt_table.AsEnumerable()
                    select new creditor
                    {
                        // Defaulting a null id to 0 here happens before the filter runs, which is
                        // why rows with a null id match _id = 0.
                        id = row.Field<int?>("id") ?? 0,
                        Company = row.Field<int?>("Company") ?? 0,
                        KreditorNr = row.Field<string>("KreditorNr"),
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
                        Betalingskode = row.Field<int?>("Betalingskode") ?? 0,
                        Rentesats = row.Field<decimal?>("Rentesats") ?? 0.00m,
                        UdskrivKontoudtog = row.Field<bool?>("UdskrivKontoudtog") ?? false,
                        Dim = row.Field<string>("Dim"),
                        VortNr = row.Field<string>("VortNr"),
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
                        Date0 = row.Field<System.DateTime?>("Date0") ?? System.DateTime.Today,
                        Date1 = row.Field<System.DateTime?>("Date1") ?? System.DateTime.Today,
                        Date2 = row.Field<System.DateTime?>("Date2") ?? System.DateTime.Today,
                        Date3 = row.Field<System.DateTime?>("Date3") ?? System.DateTime.Today,
                        Date4 = row.Field<System.DateTime?>("Date4") ?? System.DateTime.Today,
                        Date5 = row.Field<System.DateTime?>("Date5") ?? System.DateTime.Today,
                        Date6 = row.Field<System.DateTime?>("Date6") ?? System.DateTime.Today,
                        Date7 = row.Field<System.DateTime?>("Date7") ?? System.DateTime.Today,
                        Date8 = row.Field<System.DateTime?>("Date8") ?? System.DateTime.Today,
                        Date9 = row.Field<System.DateTime?>("Date9") ?? System.DateTime.Today,
                        addresse_id = row.Field<int?>("addresse_id") ?? 0,
                        Land = row.Field<string>("Land"),
                        PopupNotat = row.Field<string>("PopupNotat"),
                        BankOcrLinje = row.Field<bool?>("BankOcrLinje") ?? false,
                        BankOcrArtId = row.Field<int?>("BankOcrArtId") ?? 0,
                        BankCreditorNoOCR = row.Field<string>("BankCreditorNoOCR"),
                        BankRegNr = row.Field<string>("BankRegNr"),
                        BankKontoNr = row.Field<string>("BankKontoNr"),
                        BankNavn = row.Field<string>("BankNavn"),
                        BankAdr1 = row.Field<string>("BankAdr1"),
                        BankAdr2 = row.Field<string>("BankAdr2"),
                        BankLand = row.Field<string>("BankLand"),
                        BankIBAN = row.Field<string>("BankIBAN"),
                        BankSWITFT = row.Field<string>("BankSWITFT"),
                        BankPopupFinKladde = row.Field<bool?>("BankPopupFinKladde") ?? false,
                        LineText = row.Field<string>("LineText"),
                        BankForslag = row.Field<int?>("BankForslag") ?? 0,
                        order_processing = row.Field<int?>("order_processing") ?? 0,
                        BankPaymentProposals = row.Field<int?>("BankPaymentProposals") ?? 0,
                        is_active = row.Field<int?>("is_active") ?? 0,

                        // split load
                        vat_code = row.Field<int?>("vat_code") ?? 0,
                        email_p_default = row.Field<string>("email_p_default"),
                        email_p_request = row.Field<string>("email_p_request"),
                        email_p_requisition = row.Field<string>("email_p_requisition"),
                        email_p_delivery_note = row.Field<string>("email_p_delivery_note"),

                        // transfer lines
                        invoice_line_type = row.Field<int?>("invoice_line_type") ?? 0,
                        invoice_line_number = row.Field<string>("invoice_line_number"),
                        invoice_line_action = row.Field<int?>("invoice_line_action") ?? 0
                    };

            // The first ToList builds a creditor for every row before Where tests the ids. Column
            // and type errors are therefore raised even for rows that would not match, and the
            // cost grows with the size of the whole table rather than the number of hits.
            // Duplicate ids are all kept.
            List<creditor> list = q.ToList().Where(x => x.id == _id).ToList();

            // The result is never null; when no id matches, it is an empty list.
            return list;
        }

        /// <summary>
        /// Builds one creditor_group per row from the Company, GruppeNr, Navn, Bemærkning and
        /// SamleFinansNr columns, following the same rules as the creditor mapping. Each of these
        /// columns must exist, and an empty table yields an empty list.
        /// </summary>
        public static List<Landaro.Utilities.Enities.creditor_class.creditor_group> make_creditor_group_list_from_table(DataTable dt_table)
        {
            // Deferred like the creditor queries, this projection only runs when ToList is
            // reached.
            var q = from row in dt_table.AsEnumerable()
                    select new Enities.creditor_class.creditor_group()
                    {
                        // A null Company becomes 0. GruppeNr below is read as short?, so its
                        // column must be stored as Int16 exactly; an Int32 column throws
                        // InvalidCastException instead of narrowing. A null GruppeNr also becomes
                        // 0, and Navn, Bemærkning and SamleFinansNr stay null when empty in the
                        // database.
                        Company = row.Field<int?>("Company") ?? 0,
                        GruppeNr = row.Field<short?>("GruppeNr") ?? 0,
                        Navn = row.Field<string>("Navn"),
                        Bemærkning = row.Field<string>("Bemærkning"),
                        SamleFinansNr = row.Field<string>("SamleFinansNr"),
                    };

            // Materializing here means every row's casts are checked before the method returns. A
            // bad row fails the whole call rather than surfacing later when the caller iterates
            // the list.
            List<Landaro.Utilities.Enities.creditor_class.creditor_group> list = q.ToList();

            // Returns the new list in table row order, with no sorting by Company or GruppeNr.
            return list;
        }
    }
}
