/*
 * Holds the tables of one sales document, keyed by name, and turns their columns into the named
 * text values that document builders ask for through GetValueByName. The subclass fills the tables
 * in LoadTables, which the constructor calls. Header, payment, supplier and customer values come
 * from the first row of the fakhvd, oioubl, debitor and FIRMINFO tables, often falling back from
 * one table to the next. Line values come from the faklin row chosen by the last MoveToLine call,
 * so a caller reads LineCount and calls MoveToLine for each index before asking for line values.
 * Missing tables, rows, columns and DB nulls give empty text or a zero amount rather than null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
    /// <summary>
    /// The tables of one sales document, loaded by the subclass through the current accounting
    /// connection, and the named values the document builders read from them. Line values are
    /// read from the current row of the faklin table.
    /// </summary>
    public abstract class DataDocument : IDataDocument
    {
        /// <summary>
        /// Filled by the subclass in LoadTables. The default dictionary comparer is case-sensitive,
        /// so each table must be stored under the exact name the lookups use.
        /// </summary>
        protected Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
        private readonly IPaymentMeans payments;
        protected readonly int documentType;
        private SqlConnection connection;
        /// <summary>
        /// Index into the faklin rows. It starts at 0, and an index at or past LineCount gives
        /// empty line values instead of throwing.
        /// </summary>
        private int currentLine;

        /// <summary>
        /// The subclass constructor body runs only after this constructor, so its LoadTables
        /// override runs before that body has set anything.
        /// </summary>
        protected DataDocument(string documentNo, string userName, IPaymentMeans payments, int documentType)
        {
            // A null argument is replaced by a plain PaymentMeans, so PaymentMeans never returns
            // null.
            this.payments = payments ?? new PaymentMeans();
            this.documentType = documentType;
            LoadTables(documentNo, userName);
        }

        /// <summary>
        /// Must store the document's tables in tables. The parameter named invoiceNo receives the
        /// documentNo given to the constructor.
        /// </summary>
        protected abstract void LoadTables(string invoiceNo, string userName);

        public SqlConnection CurrentAccountConnection
        {
            get
            {
                // Created on first use from the global connection string and then reused. The
                // getter never opens it.
                if (connection == null)
                    connection = new SqlConnection(Landaro.Utilities.GlobalVar.ConnectionString);
                return connection;
            }
        }

        /// <summary>
        /// Runs the query on the open connection and returns its rows as a table with the given name.
        /// </summary>
        protected DataTable LoadTable(SqlConnection conn, string tableName, string sql)
        {
            DataTable table = new DataTable(tableName);
            // Fill opens a closed connection for the query and closes it again, so the connection
            // is left in the state it was in before.
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(sql, conn)))
                adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// The value as an SQL string literal, quotes doubled: O'Hara gives 'O''Hara'.
        /// </summary>
        protected static string SqlText(string value)
        {
            // Null is written as the empty literal ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        public IPaymentMeans PaymentMeans { get { return payments; } }

        /// <summary>
        /// Zero when no faklin table was loaded, so a builder looping over the lines writes none.
        /// </summary>
        public int LineCount { get { return Table("faklin") == null ? 0 : Table("faklin").Rows.Count; } }

        /// <summary>
        /// No range check here. GetValueByName compares the index with LineCount before it reads a
        /// row.
        /// </summary>
        public void MoveToLine(int index) { currentLine = index; }

        public IList<string> Notes
        {
            get
            {
                List<string> notes = new List<string>();
                // Each non-blank Betegnelse becomes one note, in row order. Text trims its result,
                // so rows holding only spaces are skipped.
                if (Table("notes") != null)
                    foreach (DataRow row in Table("notes").Rows)
                        if (Text(row, "Betegnelse") != "")
                            notes.Add(Text(row, "Betegnelse"));
                return notes;
            }
        }

        public string GetValueByName(string name)
        {
            // The four first rows are looked up again on every call. Any of them may be null; the
            // helpers then return empty values.
            DataRow head = FirstRow("fakhvd"), oio = FirstRow("oioubl"), deb = FirstRow("debitor"), firm = FirstRow("FIRMINFO");
            // With two lines, MoveToLine(3) makes line null, and every line value then comes out
            // as empty text or 0.00.
            DataRow line = LineCount > currentLine ? Table("faklin").Rows[currentLine] : null;
            switch (name)
            {
                // Header
                case "BilagsNr": return Text(head, "BilagsNr");
                case "BilagsDato": return Date(head, "BilagsDato");
                case "LeveringsDato": return Date(head, "LeveringsDato");
                case "BetalingsDato": return Date(head, "ForfaldsDato");
                // The currency falls back from the document to the company and finally to DKK, so
                // it is never empty.
                case "Valuta": return First(Text(head, "Valuta"), Text(firm, "Valuta"), "DKK");
                case "FinansStreng": return Text(head, "FinansKontoNo");
                case "OrdreReference": return First(Text(head, "OrdreReference"), Text(head, "KundeReference"));
                case "Moms": return Amount(head, "Moms");
                case "Momspligtigt": return Amount(head, "Momspligtigt");
                case "MomsPct": return Percent(head, "MomsPct");
                case "Punktafgift": return Amount(head, "excise_tax_hvd");
                case "Subtotal": return Amount(head, "Subtotal");
                // A Subtotal of 1000 with a BundRabatPct of 2.5 gives 1000 * 2.5 / 100 = 25, which
                // is rounded to two decimals and written as 25.00.
                case "Rabat": return Format(Round(Number(head, "Subtotal") * Number(head, "BundRabatPct") / 100m));
                case "Gebyr": return Amount(head, "Fragt");
                case "Ialt": return Amount(head, "Ialt");
                case "ForfaldenBeløb": return Amount(head, "Ialt");
                case "BetalingsBetingelseTekst": return Text(head, "BetalBetTxt");
                // Payment
                case "BetalingsID": return FikPart(Text(head, "FIK_ID"), 0);
                // For a FIK_ID of +71<000012345678+87654321<, the creditor is 87654321. Without a
                // creditor part, the value comes from oioubl and then from FIRMINFO.
                case "BetalingsKreditorID": return First(FikPart(Text(head, "FIK_ID"), 1), Text(oio, "FIKKreditorID"), Text(firm, "OcrCreditorNo"));
                case "betalingskontonr": return First(Text(oio, "BankKontoNr"), Text(firm, "Bankkonto"));
                case "betalingsregnr": return Text(oio, "BankRegNr");
                case "AdviseringLang": return Text(oio, "AdviseringsTekst");
                // The short advice is the first 20 characters of the trimmed long text, or the
                // whole text when it is shorter.
                case "AdviseringKort": return Text(oio, "AdviseringsTekst").Length > 20 ? Text(oio, "AdviseringsTekst").Substring(0, 20) : Text(oio, "AdviseringsTekst");
                // Supplier (the company's OIOUBL settings)
                case "LevEndPointID": return Text(oio, "EndPointID");
                case "LevMomsNr": return First(Text(oio, "MomsNr"), Text(firm, "CvrNr"));
                case "LevNavn": return First(Text(oio, "Firmanavn"), Text(firm, "Navn"));
                case "LevGade": return First(Text(oio, "Gade"), Text(firm, "Adresse1"));
                case "LevPostNr": return First(Text(oio, "PostNr"), Text(firm, "PostNr"));
                case "LevBy": return First(Text(oio, "ByNavn"), Text(firm, "Bynavn"));
                // Customer
                case "KundeEAN": return First(Text(head, "EANNr"), Text(deb, "EANNr"));
                case "KundeCVR": return Text(deb, "SECVR");
                case "KundeNavn": return First(Text(head, "FakKundeNavn"), Text(deb, "Navn"));
                case "KundeGade": return First(Text(head, "FakKundeAdr1"), Text(deb, "Adresse1"));
                case "KundePostNr": return First(Text(head, "FakKundePostNr"), Text(deb, "PostNr"));
                case "KundeBy": return First(Text(head, "FakKundeBy"), Text(deb, "Bynavn"));
                // The contact is the first non-empty of the header EAN contact, the debtor EAN
                // contact, the invoice attention and the customer reference.
                case "KundeKontakt": return First(Text(head, "EANKontakt"), Text(deb, "EANKontakt"), Text(head, "FakKundeAtt"), Text(head, "KundeReference"));
                // Current line
                case "LinieNr": return Text(line, "LinieNr");
                case "LinieAntal": return Quantity(line, "Antal");
                case "LinieEnhedsPris": return Amount(line, "Pris");
                case "LinieBelob":
                case "LinieTotalExMoms": return Amount(line, "Ialt");
                // Computed from the columns: Antal 3, Pris 19.99 and RabatPct 10 give 5.997, which
                // rounds to 6.00.
                case "LinieRabat": return Format(Round(Number(line, "Antal") * Number(line, "Pris") * Number(line, "RabatPct") / 100m));
                // Always 0.00.
                case "LinieGebyr": return Format(0m);
                case "LinieMoms": return Amount(line, "Moms");
                case "LinieMomsPct": return Percent(line, "MomsPct");
                case "LinieAfgiftPrEnhedIalt": return Amount(line, "AfgiftPrLine");
                case "LinieBeskrivelse": return Text(line, "Betegnelse");
                case "SælgersVareNr": return Text(line, "VareNr");
                // Prefers the vare table's Navn for the line's VareNr and falls back to the line
                // description.
                case "VareNavn": return First(ItemName(Text(line, "VareNr")), Text(line, "Betegnelse"));
                // A misspelt name in a builder fails here when the document is created, instead of
                // writing empty text.
                default: throw new ArgumentException("Unknown document value: " + name, "name");
            }
        }

        #region helpers
        private DataTable Table(string name)
        {
            DataTable table;
            // A null tables field reads as a document with no tables.
            return tables != null && tables.TryGetValue(name, out table) ? table : null;
        }

        private DataRow FirstRow(string name)
        {
            DataTable table = Table(name);
            return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        private string ItemName(string itemNo)
        {
            DataTable vare = Table("vare");
            if (vare == null || itemNo == "") return "";
            // Linear scan over the vare table. The first row whose trimmed VareNr equals the item
            // number wins.
            foreach (DataRow row in vare.Rows)
                if (Text(row, "VareNr") == itemNo) return Text(row, "Navn");
            return "";
        }

        private static string Text(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return "";
            // Trimmed, so padding from the column never reaches the XML or the comparisons in
            // ItemName and First.
            return Convert.ToString(row[column], CultureInfo.InvariantCulture).Trim();
        }

        private static decimal Number(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return 0m;
            // Throws when the column holds text that is not a number.
            return Convert.ToDecimal(row[column], CultureInfo.InvariantCulture);
        }

        private static string Date(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return "";
            // Dates are written as yyyy-MM-dd whatever the culture.
            return Convert.ToDateTime(row[column], CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Midpoints round away from zero: 2.345 gives 2.35 and -2.345 gives -2.35.
        /// </summary>
        private static decimal Round(decimal value) { return Math.Round(value, 2, MidpointRounding.AwayFromZero); }
        /// <summary>
        /// Always two decimals. The culture is the same one NES5Document uses to parse amounts
        /// back.
        /// </summary>
        private static string Format(decimal value) { return value.ToString("0.00", OIOFormatting.GetCulture); }
        private static string Amount(DataRow row, string column) { return Format(Number(row, column)); }
        /// <summary>
        /// Up to four decimals without trailing zeros: 2.5 stays 2.5 and 3.0000 gives 3.
        /// </summary>
        private static string Quantity(DataRow row, string column) { return Number(row, column).ToString("0.####", OIOFormatting.GetCulture); }
        /// <summary>
        /// 25.00 gives 25, and 12.5 stays 12.5.
        /// </summary>
        private static string Percent(DataRow row, string column) { return Number(row, column).ToString("0.##", OIOFormatting.GetCulture); }

        private static string First(params string[] values)
        {
            // Returns the first argument that is neither null nor empty, and "" when there is
            // none.
            foreach (string value in values)
                if (!string.IsNullOrEmpty(value)) return value;
            return "";
        }

        /// <summary>
        /// A FIK code "+71&lt;payment id+creditor&lt;" split in its parts: part 0 is the payment id,
        /// part 1 the creditor number; empty when the code has no such part.
        /// </summary>
        internal static string FikPart(string fik, int part)
        {
            int start = fik.IndexOf('<');
            if (start < 0) return "";
            // For +71<123+456<, everything up to the first '<' is dropped and the trailing '<' is
            // removed. Splitting 123+456 on '+' gives 123 as part 0 and 456 as part 1.
            string[] parts = fik.Substring(start + 1).TrimEnd('<').Split('+');
            return parts.Length > part ? parts[part].Trim() : "";
        }
        #endregion
    }
}
