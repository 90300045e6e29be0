// Stand-in for GemBox.Spreadsheet (no registry serves it). The program reads delimited (CSV) and fixed-width text
// files into a worksheet, turns a worksheet into a DataTable, and writes a DataTable out as a delimited file; this
// does that reading and writing in plain code. The licence key is kept as given and unlocks nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace GemBox.Spreadsheet
{
    public static class SpreadsheetInfo
    {
        public static string LicenseKey { get; private set; }

        public static void SetLicense(string serialKey)
        {
            LicenseKey = serialKey;
        }
    }

    /// <summary>The field delimiter of a delimited file. Each value equals its position in the list.</summary>
    public enum CsvType
    {
        CommaDelimited = 0,
        SemicolonDelimited = 1,
        TabDelimited = 2
    }

    public enum ColumnTypeResolution
    {
        /// <summary>Each column takes the type of its value in the first data row (text is trimmed).</summary>
        FirstRow,
        /// <summary>Each column takes the type all its values share, else object (text is trimmed).</summary>
        Auto,
        /// <summary>As Auto, but text keeps its leading and trailing white space.</summary>
        AutoPreserveWhiteSpace,
        /// <summary>Every column is object and every value as read.</summary>
        Object,
        /// <summary>Every column is text, each value converted with the current culture.</summary>
        String
    }

    public abstract class LoadOptions
    {
        public Encoding Encoding { get; set; } = Encoding.UTF8;

        /// <summary>When true, a value that reads as a number becomes a double.</summary>
        public bool ParseNumbers { get; set; } = true;

        /// <summary>The culture numbers are read with (decimal and group separators).</summary>
        public IFormatProvider ParseFormatProvider { get; set; } = CultureInfo.CurrentCulture;

        internal object ParseValue(string text)
        {
            if (text == null || text.Length == 0) return null;
            if (ParseNumbers && double.TryParse(text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, ParseFormatProvider ?? CultureInfo.CurrentCulture, out double d) && text.Trim().Length > 0)
                return d;
            return text;
        }

        internal abstract void Read(TextReader reader, ExcelWorksheet sheet);
    }

    public abstract class SaveOptions
    {
        internal abstract void Write(ExcelFile file, Stream stream);
    }

    public static class CsvDelimiter
    {
        public static char Of(CsvType type)
        {
            switch (type)
            {
                case CsvType.SemicolonDelimited: return ';';
                case CsvType.TabDelimited: return '\t';
                default: return ',';
            }
        }
    }

    public class CsvLoadOptions : LoadOptions
    {
        public CsvLoadOptions(CsvType csvType) : this(CsvDelimiter.Of(csvType)) { CsvType = csvType; }

        public CsvLoadOptions(char separator) { Separator = separator; }

        public CsvType CsvType { get; }

        public char Separator { get; set; }

        /// <summary>Reads one record per line; quoted fields may hold the separator, doubled quotes and line breaks.</summary>
        internal override void Read(TextReader reader, ExcelWorksheet sheet)
        {
            int rowIndex = 0;
            var fields = new List<string>();
            var field = new StringBuilder();
            bool inQuotes = false, anyInRecord = false, quotedField = false;
            int c;
            while ((c = reader.Read()) != -1)
            {
                char ch = (char)c;
                if (inQuotes)
                {
                    if (ch == '"')
                    {
                        if (reader.Peek() == '"') { field.Append('"'); reader.Read(); }
                        else inQuotes = false;
                    }
                    else field.Append(ch);
                    continue;
                }
                if (ch == '"' && field.Length == 0 && !quotedField) { inQuotes = true; quotedField = true; anyInRecord = true; }
                else if (ch == Separator) { fields.Add(field.ToString()); field.Clear(); quotedField = false; anyInRecord = true; }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n') reader.Read();
                    if (anyInRecord || field.Length > 0)
                    {
                        fields.Add(field.ToString());
                        Store(sheet, rowIndex, fields);
                    }
                    rowIndex++;
                    fields.Clear(); field.Clear(); quotedField = false; anyInRecord = false;
                }
                else { field.Append(ch); anyInRecord = true; }
            }
            if (anyInRecord || field.Length > 0)
            {
                fields.Add(field.ToString());
                Store(sheet, rowIndex, fields);
            }
        }

        private void Store(ExcelWorksheet sheet, int rowIndex, List<string> fields)
        {
            ExcelRow row = sheet.Rows[rowIndex];
            for (int i = 0; i < fields.Count; i++)
                row.Cells[i].Value = ParseValue(fields[i]);
        }
    }

    /// <summary>One field of a fixed-width record: its width in characters.</summary>
    public class FixedWidthColumn
    {
        public FixedWidthColumn(int width)
        {
            if (width <= 0) throw new ArgumentOutOfRangeException(nameof(width));
            Width = width;
        }

        public int Width { get; }
    }

    public class FixedWidthLoadOptions : LoadOptions
    {
        public FixedWidthLoadOptions(IEnumerable<FixedWidthColumn> columns)
        {
            Columns = (columns ?? throw new ArgumentNullException(nameof(columns))).ToList();
            if (Columns.Count == 0) throw new ArgumentException("At least one column width is needed.", nameof(columns));
        }

        public IList<FixedWidthColumn> Columns { get; }

        /// <summary>Cuts each line into the column widths, left to right; a short line leaves the later cells empty.</summary>
        internal override void Read(TextReader reader, ExcelWorksheet sheet)
        {
            string line;
            int rowIndex = 0;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length > 0)
                {
                    ExcelRow row = sheet.Rows[rowIndex];
                    int pos = 0;
                    for (int i = 0; i < Columns.Count && pos < line.Length; i++)
                    {
                        int len = Math.Min(Columns[i].Width, line.Length - pos);
                        row.Cells[i].Value = ParseValue(line.Substring(pos, len));
                        pos += len;
                    }
                }
                rowIndex++;
            }
        }
    }

    public class CsvSaveOptions : SaveOptions
    {
        public CsvSaveOptions(CsvType csvType) : this(CsvDelimiter.Of(csvType)) { CsvType = csvType; }

        public CsvSaveOptions(char separator) { Separator = separator; }

        public CsvType CsvType { get; }

        public char Separator { get; set; }

        public Encoding Encoding { get; set; } = Encoding.UTF8;

        /// <summary>When true every value is written in quotes; else only values that need them.</summary>
        public bool AlwaysQuoteValues { get; set; }

        /// <summary>The culture numbers and dates are written with.</summary>
        public IFormatProvider FormatProvider { get; set; } = CultureInfo.CurrentCulture;

        /// <summary>Writes the first worksheet, one line per row up to the last allocated row.</summary>
        internal override void Write(ExcelFile file, Stream stream)
        {
            var writer = new StreamWriter(stream, Encoding ?? Encoding.UTF8);
            if (file.Worksheets.Count > 0)
            {
                ExcelWorksheet sheet = file.Worksheets[0];
                for (int r = 0; r < sheet.Rows.Count; r++)
                {
                    ExcelRow row = sheet.Rows[r];
                    var parts = new List<string>();
                    foreach (ExcelCell cell in row.AllocatedCells)
                        parts.Add(Quote(Format(cell.Value)));
                    writer.Write(string.Join(Separator.ToString(), parts));
                    writer.Write("\r\n");
                }
            }
            writer.Flush();
        }

        private string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (value is IFormattable f) return f.ToString(null, FormatProvider ?? CultureInfo.CurrentCulture);
            return value.ToString();
        }

        private string Quote(string text)
        {
            bool needs = AlwaysQuoteValues || text.IndexOf(Separator) >= 0 || text.IndexOf('"') >= 0 || text.IndexOf('\n') >= 0 || text.IndexOf('\r') >= 0;
            return needs ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
        }
    }

    public class CreateDataTableOptions
    {
        public CreateDataTableOptions() { }

        public CreateDataTableOptions(int startRow, int startColumn, int numberOfRows, int numberOfColumns)
        {
            StartRow = startRow;
            StartColumn = startColumn;
            NumberOfRows = numberOfRows;
            NumberOfColumns = numberOfColumns;
        }

        /// <summary>True when the first row of the range holds the column names.</summary>
        public bool ColumnHeaders { get; set; }

        public int StartRow { get; set; }

        public int StartColumn { get; set; }

        /// <summary>Rows taken, header included; -1 (or less) means up to the last allocated row.</summary>
        public int NumberOfRows { get; set; } = -1;

        /// <summary>Columns taken; -1 (or less) means up to the widest allocated row.</summary>
        public int NumberOfColumns { get; set; } = -1;

        public ColumnTypeResolution Resolution { get; set; } = ColumnTypeResolution.Auto;
    }

    public class InsertDataTableOptions
    {
        public int StartRow { get; set; }

        public int StartColumn { get; set; }

        /// <summary>True to write the column names as the first row.</summary>
        public bool ColumnHeaders { get; set; }
    }

    public class ExcelCell
    {
        public object Value { get; set; }

        public override string ToString() { return Value?.ToString() ?? ""; }
    }

    public class ExcelCellCollection
    {
        private readonly List<ExcelCell> _cells = new List<ExcelCell>();

        /// <summary>The cell at that column; asking for it allocates it and the cells before it.</summary>
        public ExcelCell this[int column]
        {
            get
            {
                if (column < 0) throw new ArgumentOutOfRangeException(nameof(column));
                while (_cells.Count <= column) _cells.Add(new ExcelCell());
                return _cells[column];
            }
        }

        internal int AllocatedCount => _cells.Count;

        internal IEnumerable<ExcelCell> Allocated => _cells;
    }

    public class ExcelRow
    {
        public ExcelCellCollection Cells { get; } = new ExcelCellCollection();

        /// <summary>The row's cells from the first column to the last one that was set or asked for.</summary>
        public IEnumerable<ExcelCell> AllocatedCells => Cells.Allocated;
    }

    public class ExcelRowCollection : IEnumerable<ExcelRow>
    {
        private readonly List<ExcelRow> _rows = new List<ExcelRow>();

        /// <summary>The row at that index; asking for it allocates it and the rows before it.</summary>
        public ExcelRow this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
                while (_rows.Count <= index) _rows.Add(new ExcelRow());
                return _rows[index];
            }
        }

        /// <summary>The number of allocated rows.</summary>
        public int Count => _rows.Count;

        public IEnumerator<ExcelRow> GetEnumerator() { return _rows.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(string name) { Name = name; }

        public string Name { get; set; }

        public ExcelRowCollection Rows { get; } = new ExcelRowCollection();

        /// <summary>Writes the table's rows (and, when asked, its column names first) into the sheet.</summary>
        public void InsertDataTable(DataTable dataTable, InsertDataTableOptions options)
        {
            if (dataTable == null) throw new ArgumentNullException(nameof(dataTable));
            options = options ?? new InsertDataTableOptions();
            int r = options.StartRow;
            if (options.ColumnHeaders)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    Rows[r].Cells[options.StartColumn + c].Value = dataTable.Columns[c].ColumnName;
                r++;
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    Rows[r].Cells[options.StartColumn + c].Value = dr[c] == DBNull.Value ? null : dr[c];
                r++;
            }
        }

        /// <summary>Builds a DataTable from a range of the sheet: column names from the header row or
        /// Column1, Column2, ..; column types chosen by the options' Resolution.</summary>
        public DataTable CreateDataTable(CreateDataTableOptions options)
        {
            options = options ?? new CreateDataTableOptions();
            if (options.StartRow < 0 || options.StartColumn < 0) throw new ArgumentOutOfRangeException(nameof(options));
            int lastRow = options.NumberOfRows < 0 ? Rows.Count : Math.Min(Rows.Count, options.StartRow + options.NumberOfRows);
            int width = options.NumberOfColumns;
            if (width < 0)
            {
                width = 0;
                for (int r = options.StartRow; r < lastRow; r++)
                    width = Math.Max(width, Rows[r].Cells.AllocatedCount - options.StartColumn);
            }

            bool preserve = options.Resolution == ColumnTypeResolution.AutoPreserveWhiteSpace || options.Resolution == ColumnTypeResolution.Object;
            int firstData = options.ColumnHeaders ? options.StartRow + 1 : options.StartRow;
            var values = new List<object[]>();
            for (int r = firstData; r < lastRow; r++)
            {
                var rowValues = new object[width];
                ExcelRow row = Rows[r];
                for (int c = 0; c < width; c++)
                {
                    int col = options.StartColumn + c;
                    object v = col < row.Cells.AllocatedCount ? row.Cells[col].Value : null;
                    if (v is string s && !preserve) v = s.Trim();
                    rowValues[c] = v;
                }
                values.Add(rowValues);
            }

            var table = new DataTable();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int c = 0; c < width; c++)
            {
                string name = null;
                if (options.ColumnHeaders && options.StartRow < Rows.Count)
                {
                    ExcelRow header = Rows[options.StartRow];
                    int col = options.StartColumn + c;
                    if (col < header.Cells.AllocatedCount) name = Convert.ToString(header.Cells[col].Value, CultureInfo.CurrentCulture)?.Trim();
                }
                if (string.IsNullOrEmpty(name)) name = ExcelColumnName(options.StartColumn + c);
                string unique = name;
                for (int n = 2; names.Contains(unique); n++) unique = name + n;
                names.Add(unique);
                table.Columns.Add(unique, ColumnType(values, c, options.Resolution));
            }

            foreach (object[] rowValues in values)
            {
                DataRow dr = table.NewRow();
                for (int c = 0; c < width; c++)
                {
                    object v = rowValues[c];
                    Type t = table.Columns[c].DataType;
                    if (v == null) dr[c] = DBNull.Value;
                    else if (t == typeof(object) || t == v.GetType()) dr[c] = v;
                    else if (t == typeof(string)) dr[c] = Convert.ToString(v, CultureInfo.CurrentCulture);
                    else dr[c] = Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
                }
                table.Rows.Add(dr);
            }
            return table;
        }

        // The sheet's own column name (A, B, ..., Z, AA, ...), which a column without a header takes.
        private static string ExcelColumnName(int index)
        {
            string name = "";
            for (int n = index + 1; n > 0; n = (n - 1) / 26) name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }

        private static Type ColumnType(List<object[]> values, int column, ColumnTypeResolution resolution)
        {
            switch (resolution)
            {
                case ColumnTypeResolution.Object:
                    return typeof(object);
                case ColumnTypeResolution.String:
                    return typeof(string);
                case ColumnTypeResolution.FirstRow:
                    object first = values.Count > 0 ? values[0][column] : null;
                    if (first == null) return typeof(string);
                    Type ft = first.GetType();
                    // A later value of another type must still fit; else the column falls back to text.
                    return values.All(v => v[column] == null || v[column].GetType() == ft) ? ft : typeof(string);
                default:
                    Type shared = null;
                    foreach (object[] v in values)
                    {
                        if (v[column] == null) continue;
                        Type vt = v[column].GetType();
                        if (shared == null) shared = vt;
                        else if (shared != vt) return typeof(object);
                    }
                    return shared ?? typeof(string);
            }
        }
    }

    public class ExcelWorksheetCollection : IEnumerable<ExcelWorksheet>
    {
        private readonly List<ExcelWorksheet> _sheets = new List<ExcelWorksheet>();

        public ExcelWorksheet this[int index] => _sheets[index];

        public ExcelWorksheet this[string name] => _sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

        public int Count => _sheets.Count;

        public ExcelWorksheet Add(string name)
        {
            if (_sheets.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("A worksheet named '" + name + "' already exists.", nameof(name));
            var sheet = new ExcelWorksheet(name);
            _sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator<ExcelWorksheet> GetEnumerator() { return _sheets.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A workbook: its worksheets, loaded from and saved to text files.</summary>
    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        /// <summary>Reads a delimited or fixed-width text file into one worksheet named after the file.</summary>
        public static ExcelFile Load(string path, LoadOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            using (var stream = File.OpenRead(path))
            {
                var file = Load(stream, options);
                file.Worksheets[0].Name = Path.GetFileNameWithoutExtension(path);
                return file;
            }
        }

        public static ExcelFile Load(Stream stream, LoadOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            var file = new ExcelFile();
            ExcelWorksheet sheet = file.Worksheets.Add("Sheet1");
            using (var reader = new StreamReader(stream, options.Encoding ?? Encoding.UTF8, true))
            {
                options.Read(reader, sheet);
            }
            return file;
        }

        public void Save(string path, SaveOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            using (var stream = File.Create(path))
            {
                options.Write(this, stream);
            }
        }

        public void Save(Stream stream, SaveOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            options.Write(this, stream);
        }
    }
}
