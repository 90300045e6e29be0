/*
 * Defines data classes for stock transactions, two kinds of account entries, the Kreditors records
 * and product search rows. It also has two functions that turn a DataTable of stock transactions
 * into typed objects. The two gen_inven_transactions_list overloads read each row's columns by
 * literal name into new InvenTransactions objects, putting 0, 0.00M, false or DateTime.Today in
 * place of database nulls while null strings stay null. The second overload then keeps only the
 * objects whose id matches the argument. No state is shared: the static functions depend only on
 * their arguments, and the other classes are plain property holders without logic.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Landaro.Utilities
{
    /// <summary>
    /// Acts only as a container for nested types and static functions; it has no fields, so the
    /// functions take all their input as arguments and can be called in any order.
    /// </summary>
    public class inven_transaction
    {
        /// <summary>
        /// Derives from InvenTransactions and adds no members, so an instance carries exactly the
        /// same properties and can be passed wherever an InvenTransactions is expected.
        /// </summary>
        public class InvenTransactions_Entity : InvenTransactions { }
        /// <summary>
        /// A stock transaction with the country of its supplier or customer, for the quantity report.
        /// </summary>
        public class InventoryQuantityReporting
        {
            /// <summary>
            /// Company and trans_date are value types that always hold a value; the other numeric
            /// properties are nullable, so a missing value stays distinct from zero.
            /// </summary>
            public Int32 Company { get; set; }
            public DateTime trans_date { get; set; }
            public String item_number { get; set; }
            public Int32? line_type { get; set; }
            public Int32? line_status { get; set; }
            public Int32? annex_no { get; set; }
            public String currency { get; set; }
            public decimal? exchange_rate { get; set; }
            public decimal? quantity { get; set; }
            public String account { get; set; }
            public String account_name { get; set; }
            public String account_country { get; set; }
            public Int32? line_action { get; set; }
        }
        /// <summary>
        /// One product's row of the quantity report file; the names are the file's column headers
        /// with '(', ')' and '/' written as their character codes 0040, 0041 and 0047.
        /// </summary>
        public class InventoryQuantityReportingFile
        {
            public String Produkt_nummer { get; set; }
            public String Handelsnavn { get; set; }
            /// <summary>
            /// The kilogram columns are Int32, so any fractional quantity must be rounded or
            /// truncated before it is stored here.
            /// </summary>
            public Int32 Produceret_0040Kg0041 { get; set; }
            public Int32 Importeret_0040Kg0041 { get; set; }
            public Int32 Leveret_til_Danmark_0040Kg0041 { get; set; }
            public Int32 Eget_brug_0040Kg0041 { get; set; }
            public Int32 Eksporteret_0040Kg0041 { get; set; }
            /// <summary>
            /// Unlike the kilogram columns, this column is text rather than a number.
            /// </summary>
            public String Vil_blive_annulleret0047ophævet { get; set; }
        }
        /// <summary>
        /// Both mapping functions read columns whose literal names equal these property names, so a
        /// property added here must be added to both object initializers and must exist as a column
        /// in the source table.
        /// </summary>
        public class InvenTransactions
        {
            /// <summary>
            /// The filtered overload compares this Int64 with an Int32 argument, which is widened
            /// before the comparison.
            /// </summary>
            public Int64 id { get; set; }
            public Int32 Company { get; set; }
            public DateTime trans_date { get; set; }
            public String item_number { get; set; }
            public String posting_text { get; set; }
            /// <summary>
            /// Although location_id and the other value-type properties are nullable, they never
            /// hold null when filled by gen_inven_transactions_list, because it substitutes 0,
            /// 0.00M or false for missing values.
            /// </summary>
            public Int32? location_id { get; set; }
            public Int32? line_type { get; set; }
            public Int32? line_status { get; set; }
            public Int32? annex_no { get; set; }
            public String currency { get; set; }
            public decimal? exchange_rate { get; set; }
            public decimal? quantity { get; set; }
            public String dimension { get; set; }
            public String serial_number { get; set; }
            public String batch_number { get; set; }
            public Boolean? closed { get; set; }
            public decimal? cost_price { get; set; }
            public decimal? sales_price { get; set; }
            public decimal? sales_price_rv { get; set; }
            public decimal? amount_total { get; set; }
            public decimal? amount_total_rv { get; set; }
            public String vat_code { get; set; }
            public decimal? vat_amount { get; set; }
            public decimal? vat_amount_rv { get; set; }
            public decimal? line_discount { get; set; }
            public decimal? bottom_discount { get; set; }
            public String account { get; set; }
            public String account_name { get; set; }
            public Int32? line_action { get; set; }
            public Int64? trans_akt { get; set; }
            public Int64? identification_id { get; set; }
            /// <summary>
            /// The mapper fills c_date and m_date with DateTime.Today when the column is null. An
            /// object therefore cannot show whether a date was missing or was recorded as midnight
            /// of the current day.
            /// </summary>
            public DateTime? c_date { get; set; }
            public Int32? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public Int32? m_by { get; set; }
            public Int32? tax_code { get; set; }
        }

        /// <summary>
        /// Projects every DataRow of _dt into an InvenTransactions object, in table order.
        /// row.Field&lt;T&gt; unboxes the stored value, so a column whose type differs from T (for
        /// example an Int32 column read as Int64?) throws InvalidCastException, and a missing
        /// column name throws ArgumentException. An empty table gives an empty list, and a null
        /// table makes AsEnumerable throw ArgumentNullException.
        /// </summary>
        public static List<InvenTransactions> gen_inven_transactions_list(DataTable _dt)
        {
            // ToList runs the projection at once, so later edits to the DataTable do not change
            // the returned objects.
            List<InvenTransactions> invenTransaction_list = _dt.AsEnumerable().Select(row =>
            new InvenTransactions
            {
                id = row.Field<Int64?>("id") ?? 0,
                Company = row.Field<Int32?>("Company") ?? 0,
                trans_date = row.Field<DateTime?>("trans_date") ?? DateTime.Today,
                item_number = row.Field<String>("item_number"),
                posting_text = row.Field<String>("posting_text"),
                location_id = row.Field<Int32?>("location_id") ?? 0,
                line_type = row.Field<Int32?>("line_type") ?? 0,
                line_status = row.Field<Int32?>("line_status") ?? 0,
                annex_no = row.Field<Int32?>("annex_no") ?? 0,
                currency = row.Field<String>("currency"),
                exchange_rate = row.Field<Decimal?>("exchange_rate") ?? 0.00M,
                quantity = row.Field<Decimal?>("quantity") ?? 0.00M,
                dimension = row.Field<String>("dimension"),
                serial_number = row.Field<String>("serial_number"),
                batch_number = row.Field<String>("batch_number"),
                closed = row.Field<Boolean?>("closed") ?? false,
                cost_price = row.Field<Decimal?>("cost_price") ?? 0.00M,
                sales_price = row.Field<Decimal?>("sales_price") ?? 0.00M,
                sales_price_rv = row.Field<Decimal?>("sales_price_rv") ?? 0.00M,
                amount_total = row.Field<Decimal?>("amount_total") ?? 0.00M,
                amount_total_rv = row.Field<Decimal?>("amount_total_rv") ?? 0.00M,
                vat_code = row.Field<String>("vat_code"),
                vat_amount = row.Field<Decimal?>("vat_amount") ?? 0.00M,
                vat_amount_rv = row.Field<Decimal?>("vat_amount_rv") ?? 0.00M,
                line_discount = row.Field<Decimal?>("line_discount") ?? 0.00M,
                bottom_discount = row.Field<Decimal?>("bottom_discount") ?? 0.00M,
                account = row.Field<String>("account"),
                account_name = row.Field<String>("account_name"),
                line_action = row.Field<Int32?>("line_action") ?? 0,
                trans_akt = row.Field<Int64?>("trans_akt") ?? 0,
                identification_id = row.Field<Int64?>("identification_id") ?? 0,
                c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                c_by = row.Field<Int32?>("c_by") ?? 0,
                m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                m_by = row.Field<Int32?>("m_by") ?? 0,
                tax_code = row.Field<Int32?>("tax_code") ?? 0
            })
            .ToList();

            return invenTransaction_list;
        }

        /// <summary>
        /// Uses the same column mapping as the overload above, then keeps only objects whose id
        /// equals _id. The filter runs after mapping, so every row is converted even when only one
        /// matches. Because a null id becomes 0, a call with _id 0 matches those rows: with ids 5,
        /// null and 7, the result holds the single null row, now with id 0. Ids above
        /// Int32.MaxValue can never be matched, because _id is Int32.
        /// </summary>
        public static List<InvenTransactions> gen_inven_transactions_list(DataTable _dt, Int32 _id)
        {
            List<InvenTransactions> invenTransaction_list = _dt.AsEnumerable().Select(row =>
            new InvenTransactions
            {
                id = row.Field<Int64?>("id") ?? 0,
                Company = row.Field<Int32?>("Company") ?? 0,
                trans_date = row.Field<DateTime?>("trans_date") ?? DateTime.Today,
                item_number = row.Field<String>("item_number"),
                posting_text = row.Field<String>("posting_text"),
                location_id = row.Field<Int32?>("location_id") ?? 0,
                line_type = row.Field<Int32?>("line_type") ?? 0,
                line_status = row.Field<Int32?>("line_status") ?? 0,
                annex_no = row.Field<Int32?>("annex_no") ?? 0,
                currency = row.Field<String>("currency"),
                exchange_rate = row.Field<Decimal?>("exchange_rate") ?? 0.00M,
                quantity = row.Field<Decimal?>("quantity") ?? 0.00M,
                dimension = row.Field<String>("dimension"),
                serial_number = row.Field<String>("serial_number"),
                batch_number = row.Field<String>("batch_number"),
                closed = row.Field<Boolean?>("closed") ?? false,
                cost_price = row.Field<Decimal?>("cost_price") ?? 0.00M,
                sales_price = row.Field<Decimal?>("sales_price") ?? 0.00M,
                sales_price_rv = row.Field<Decimal?>("sales_price_rv") ?? 0.00M,
                amount_total = row.Field<Decimal?>("amount_total") ?? 0.00M,
                amount_total_rv = row.Field<Decimal?>("amount_total_rv") ?? 0.00M,
                vat_code = row.Field<String>("vat_code"),
                vat_amount = row.Field<Decimal?>("vat_amount") ?? 0.00M,
                vat_amount_rv = row.Field<Decimal?>("vat_amount_rv") ?? 0.00M,
                line_discount = row.Field<Decimal?>("line_discount") ?? 0.00M,
                bottom_discount = row.Field<Decimal?>("bottom_discount") ?? 0.00M,
                account = row.Field<String>("account"),
                account_name = row.Field<String>("account_name"),
                line_action = row.Field<Int32?>("line_action") ?? 0,
                trans_akt = row.Field<Int64?>("trans_akt") ?? 0,
                identification_id = row.Field<Int64?>("identification_id") ?? 0,
                c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                c_by = row.Field<Int32?>("c_by") ?? 0,
                m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                m_by = row.Field<Int32?>("m_by") ?? 0,
                tax_code = row.Field<Int32?>("tax_code") ?? 0
            })
            .Where(x => x.id == _id)
            .ToList();

            // The list is never null. It is empty when no id matches, and it holds several objects
            // when the table repeats an id.
            return invenTransaction_list;
        }
    }

    /// <summary>
    /// Each property is a bare get/set over its own private field with no checks, so any value,
    /// including null strings or negative amounts, is accepted as given. Unset DateTime fields keep
    /// DateTime.MinValue and unset numbers keep zero.
    /// </summary>
    public class KreditorPost
    {
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _company;

        public int company
        {
            get { return _company; }
            set { _company = value; }
        }
        private DateTime _dato;

        public DateTime dato
        {
            get { return _dato; }
            set { _dato = value; }
        }
        private DateTime _forfaldsdato;

        public DateTime forfaldsdato
        {
            get { return _forfaldsdato; }
            set { _forfaldsdato = value; }
        }
        private int _bilagsnr;

        public int bilagsnr
        {
            get { return _bilagsnr; }
            set { _bilagsnr = value; }
        }
        private int _doc_type;

        public int doc_type
        {
            get { return _doc_type; }
            set { _doc_type = value; }
        }
        private string _tekst;

        public string tekst
        {
            get { return _tekst; }
            set { _tekst = value; }
        }
        private string _kontonr;

        public string kontonr
        {
            get { return _kontonr; }
            set { _kontonr = value; }
        }
        private decimal _belobrv;

        public decimal belobrv
        {
            get { return _belobrv; }
            set { _belobrv = value; }
        }
        private decimal _momsbelobrv;

        public decimal momsbelobrv
        {
            get { return _momsbelobrv; }
            set { _momsbelobrv = value; }
        }
        private string _valuta;

        public string valuta
        {
            get { return _valuta; }
            set { _valuta = value; }
        }
        private decimal _belobval;

        public decimal belobval
        {
            get { return _belobval; }
            set { _belobval = value; }
        }
        private decimal _momsbelobval;

        public decimal momsbelobval
        {
            get { return _momsbelobval; }
            set { _momsbelobval = value; }
        }
        private decimal _kurs;

        public decimal kurs
        {
            get { return _kurs; }
            set { _kurs = value; }
        }
        private string _dim;

        public string dim
        {
            get { return _dim; }
            set { _dim = value; }
        }
        private string _bilagstype;

        public string bilagstype
        {
            get { return _bilagstype; }
            set { _bilagstype = value; }
        }
        private int _udligningsid;

        public int udligningsid
        {
            get { return _udligningsid; }
            set { _udligningsid = value; }
        }
        private bool _closed;

        public bool closed
        {
            get { return _closed; }
            set { _closed = value; }
        }
        private string _krebilagsnr;

        public string krebilagsnr
        {
            get { return _krebilagsnr; }
            set { _krebilagsnr = value; }
        }
        private long _TransAkt;

        public long TransAkt
        {
            get { return _TransAkt; }
            set { _TransAkt = value; }
        }
        private int _AppUsers_id;

        public int AppUsers_id
        {
            get { return _AppUsers_id; }
            set { _AppUsers_id = value; }
        }
        /// <summary>
        /// MomsKode is nullable here while Kreditors.momskode is a plain int, so code that copies
        /// one into the other must decide what null becomes.
        /// </summary>
        private Nullable<int> _MomsKode;

        public Nullable<int> MomsKode
        {
            get { return _MomsKode; }
            set { _MomsKode = value; }
        }
        private decimal _MomsPct;

        public decimal MomsPct
        {
            get { return _MomsPct; }
            set { _MomsPct = value; }
        }
        private Guid _unique_guid;

        public Guid unique_guid
        {
            get { return _unique_guid; }
            set { _unique_guid = value; }
        }
        private long _proj_hvd_id;

        public long proj_hvd_id
        {
            get { return _proj_hvd_id; }
            set { _proj_hvd_id = value; }
        }
        private int _art_id;

        public int art_id
        {
            get { return _art_id; }
            set { _art_id = value; }
        }
        private int _employee_id;

        public int employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        /// <summary>
        /// The explicit 0.00m equals the decimal default in value, but it carries a scale of two,
        /// so ToString on an unset value gives "0.00" rather than "0".
        /// </summary>
        private decimal _udlignetBelobRV = 0.00m;

        public decimal udlignetBelobRV
        {
            get { return _udlignetBelobRV; }
            set { _udlignetBelobRV = value; }
        }
        private int _tax_code;

        public int tax_code
        {
            get { return _tax_code; }
            set { _tax_code = value; }
        }
    }

    /// <summary>
    /// Holds one Kreditors record as plain properties without validation. Strings default to null
    /// and numbers to zero until they are assigned.
    /// </summary>
    public class Kreditors
    {
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _company;

        public int company
        {
            get { return _company; }
            set { _company = value; }
        }
        private string _kreditorNr;

        public string kreditorNr
        {
            get { return _kreditorNr; }
            set { _kreditorNr = value; }
        }
        private string _navn;

        public string navn
        {
            get { return _navn; }
            set { _navn = value; }
        }
        private string _adresse1;

        public string adresse1
        {
            get { return _adresse1; }
            set { _adresse1 = value; }
        }
        private string _adresse2;

        public string adresse2
        {
            get { return _adresse2; }
            set { _adresse2 = value; }
        }
        private string _postnr;

        public string postnr
        {
            get { return _postnr; }
            set { _postnr = value; }
        }
        private string _bynavn;

        public string bynavn
        {
            get { return _bynavn; }
            set { _bynavn = value; }
        }
        private string _telefon;

        public string telefon
        {
            get { return _telefon; }
            set { _telefon = value; }
        }
        private string _secvr;

        public string secvr
        {
            get { return _secvr; }
            set { _secvr = value; }
        }
        private string _email;

        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        private string _homepage;

        public string homepage
        {
            get { return _homepage; }
            set { _homepage = value; }
        }
        private string _valuta;

        public string valuta
        {
            get { return _valuta; }
            set { _valuta = value; }
        }
        private string _kontakt;

        public string kontakt
        {
            get { return _kontakt; }
            set { _kontakt = value; }
        }
        private int _gruppe;

        public int gruppe
        {
            get { return _gruppe; }
            set { _gruppe = value; }
        }
        /// <summary>
        /// momskode is a non-nullable int, so a record with no code cannot be told apart from one
        /// with code 0.
        /// </summary>
        private int _momskode;

        public int momskode
        {
            get { return _momskode; }
            set { _momskode = value; }
        }
        private bool _inclmoms;

        public bool inclmoms
        {
            get { return _inclmoms; }
            set { _inclmoms = value; }
        }
        private string _eannr;

        public string eannr
        {
            get { return _eannr; }
            set { _eannr = value; }
        }
        private string _eankontakt;

        public string eankontakt
        {
            get { return _eankontakt; }
            set { _eankontakt = value; }
        }
        private int _betalingskode;

        public int betalingskode
        {
            get { return _betalingskode; }
            set { _betalingskode = value; }
        }
        private decimal _rentesats;

        public decimal rentesats
        {
            get { return _rentesats; }
            set { _rentesats = value; }
        }
        private bool _udskrivkontoudtog;

        public bool udskrivkontoudtog
        {
            get { return _udskrivkontoudtog; }
            set { _udskrivkontoudtog = value; }
        }
        private string _dim;

        public string dim
        {
            get { return _dim; }
            set { _dim = value; }
        }
    }

    /// <summary>
    /// Every property here also exists in KreditorPost with the same name and type. The two classes
    /// share no base type, though, so code that handles both must treat each class separately.
    /// </summary>
    public class Medpost
    {
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _company;

        public int company
        {
            get { return _company; }
            set { _company = value; }
        }
        private DateTime _dato;

        public DateTime dato
        {
            get { return _dato; }
            set { _dato = value; }
        }
        private int _bilagsnr;

        public int bilagsnr
        {
            get { return _bilagsnr; }
            set { _bilagsnr = value; }
        }

        private string _tekst;

        public string tekst
        {
            get { return _tekst; }
            set { _tekst = value; }
        }
        private string _kontonr;

        public string kontonr
        {
            get { return _kontonr; }
            set { _kontonr = value; }
        }
        private decimal _belobrv;

        public decimal belobrv
        {
            get { return _belobrv; }
            set { _belobrv = value; }
        }
        private decimal _momsbelobrv;

        public decimal momsbelobrv
        {
            get { return _momsbelobrv; }
            set { _momsbelobrv = value; }
        }
        private string _valuta;

        public string valuta
        {
            get { return _valuta; }
            set { _valuta = value; }
        }
        private decimal _belobval;

        public decimal belobval
        {
            get { return _belobval; }
            set { _belobval = value; }
        }
        private decimal _momsbelobval;

        public decimal momsbelobval
        {
            get { return _momsbelobval; }
            set { _momsbelobval = value; }
        }
        private decimal _kurs;

        public decimal kurs
        {
            get { return _kurs; }
            set { _kurs = value; }
        }
        private string _dim;

        public string dim
        {
            get { return _dim; }
            set { _dim = value; }
        }
        private string _bilagstype;

        public string bilagstype
        {
            get { return _bilagstype; }
            set { _bilagstype = value; }
        }
        private int _udligningsid;

        public int udligningsid
        {
            get { return _udligningsid; }
            set { _udligningsid = value; }
        }
        private bool _closed;

        public bool closed
        {
            get { return _closed; }
            set { _closed = value; }
        }
    }

    /// <summary>
    /// Holds one row for a product search. Inventory and the three price fields are non-nullable
    /// decimals, so a missing value and zero look the same once a row is filled.
    /// </summary>
    public class product_F5_search
    {
        public String VareNr { get; set; }
        public String Navn { get; set; }
        public String QuickNr { get; set; }
        public String Barcode { get; set; }
        public decimal Inventory { get; set; }
        public decimal StdKost { get; set; }
        public decimal StdSalg { get; set; }
        public decimal StdKostDiscount { get; set; }
        public String Search_content { get; set; }
        public string name_02 { get; set; }
        /// <summary>
        /// Gruppe, VareType and LagerKode are plain ints, so an unassigned value reads as 0.
        /// </summary>
        public int Gruppe { get; set; }
        public int VareType { get; set; }
        public int LagerKode { get; set; }
        public string VareMrk { get; set; }
    }
}
