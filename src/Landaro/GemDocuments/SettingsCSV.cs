/*
 * Holds CSV import settings in two shapes. SettingCSV is a plain in-memory holder with one backing
 * field per property. SettingCSVFile and ImportActionSetting each build an empty DataTable that
 * has columns but no rows. Most SettingTable columns share names with SettingCSV properties, but
 * the GemBox enums TypeSCV and Resolution are stored as Int32, FileToRead and ActionSettings
 * become nullable byte arrays, a separate FileNameToRead string is added, and AlwaysQuoteValues
 * has no column. Moving data between the object and the table therefore needs casts and
 * conversions done by the caller.
 */
using System;
using System.Data;
using GemBox.Spreadsheet;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.GemDocuments
{
    #region Класс SettingCSV
    /// <summary>
    /// Every property reads and writes its own field directly with no validation. A new instance
    /// therefore holds CLR defaults: null strings, false flags, zero counts and whichever enum
    /// members have the value 0.
    /// </summary>
    public class SettingCSV
    {
        #region Variables
        private GemBox.Spreadsheet.CsvType _typeCSV;
        private string _decimalSeperator;
        private int _codePage;
        private bool _parseNumbers;
        private string _readToTable;
        private bool _alwaysQuoteValues;
        private int _countLinesToDef;
        private string _fileToRead;
        private string _actionSettings;
        private bool _columnHeaders;
        private int _numberOfColumns;
        private int _numberOfRows;
        private GemBox.Spreadsheet.ColumnTypeResolution _resolution;
        private int _startRow;
        private int _startColumn;
        #endregion

        #region public property
        /// <summary>
        /// The property is spelled TypeSCV, and the SettingTable column uses the same spelling, so
        /// copying by name still matches.
        /// </summary>
        public GemBox.Spreadsheet.CsvType TypeSCV
        {
            set { _typeCSV = value; }
            get { return _typeCSV; }
        }

        /// <summary>
        /// This is a string here, but the matching table column accepts at most one character, so a
        /// longer value cannot be stored in a row.
        /// </summary>
        public string DecimalSeperator
        {
            set { _decimalSeperator = value; }
            get { return _decimalSeperator; }
        }

        public int CodePage
        {
            set { _codePage = value; }
            get { return _codePage; }
        }

        public bool ParseNumbers
        {
            set { _parseNumbers = value; }
            get { return _parseNumbers; }
        }

        public string ReadToTable
        {
            set { _readToTable = value; }
            get { return _readToTable; }
        }

        public bool AlwaysQuoteValues
        {
            set { _alwaysQuoteValues = value; }
            get { return _alwaysQuoteValues; }
        }

        public int CountLinesToDef
        {
            set { _countLinesToDef = value; }
            get { return _countLinesToDef; }
        }

        public string FileToRead
        {
            set { _fileToRead = value; }
            get { return _fileToRead; }
        }
        public string ActionSettings
        {
            set { _actionSettings = value; }
            get { return _actionSettings; }
        }

        public bool ColumnHeaders
        {
            set { _columnHeaders = value; }
            get { return _columnHeaders; }
        }

        public int NumberOfColumns
        {
            set { _numberOfColumns = value; }
            get { return _numberOfColumns; }
        }

        public int NumberOfRows
        {
            set { _numberOfRows = value; }
            get { return _numberOfRows; }
        }

        public GemBox.Spreadsheet.ColumnTypeResolution Resolution
        {
            set { _resolution = value; }
            get { return _resolution; }
        }

        public int StartRow
        {
            set { _startRow = value; }
            get { return _startRow; }
        }

        public int StartColumn
        {
            set { _startColumn = value; }
            get { return _startColumn; }
        }

        #endregion
    }
    #endregion

    public class SettingCSVFile
    {
        /// <summary>
        /// Builds a new table on every call, so callers never share an instance. The result has
        /// fifteen columns and no rows.
        /// </summary>
        public DataTable CreteSettingCSVFile()
        {
            System.Data.DataTable mgrid_CSVSettings = new DataTable();
            mgrid_CSVSettings.Clear();
            mgrid_CSVSettings.TableName = "SettingTable";

            // Type.GetType with a core type name resolves to the same type as typeof(int). Because
            // a new DataColumn defaults to DBNull, every column marked AllowDBNull false must get
            // a value before the row is added, or Rows.Add throws NoNullAllowedException.
            System.Data.DataColumn dc = new DataColumn("TypeSCV");
            // Holds the CsvType enum as an integer, so callers cast the enum to int when writing
            // and back when reading.
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("DecimalSeperator");
            dc.DataType = System.Type.GetType("System.String");
            dc.AllowDBNull = false;
            // MaxLength makes the table reject longer strings with an ArgumentException. For
            // example "," is accepted but ", " is not.
            dc.MaxLength = 1;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("CodePage");
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("ParseNumbers");
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("ReadToTable");
            dc.DataType = System.Type.GetType("System.String");
            dc.AllowDBNull = false;
            // The target table name may be at most 50 characters.
            dc.MaxLength = 50;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("CountLinesToDef");
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            // The file name lives in its own string column of up to 200 characters, apart from the
            // FileToRead column below.
            dc = new DataColumn("FileNameToRead");
            dc.DataType = System.Type.GetType("System.String");
            dc.AllowDBNull = false;
            dc.MaxLength = 200;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("FileToRead");
            // FileToRead and ActionSettings are the only columns here that allow DBNull, so a row
            // can be added without file bytes or action data.
            dc.DataType = System.Type.GetType("System.Byte[]");
            dc.AllowDBNull = true;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("ActionSettings");
            dc.DataType = System.Type.GetType("System.Byte[]");
            dc.AllowDBNull = true;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("ColumnHeaders");
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("NumberOfColumns");
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("NumberOfRows");
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("Resolution");
            // Like TypeSCV, the ColumnTypeResolution enum is stored as an integer and must be cast
            // in both directions.
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("StartRow");
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            dc = new DataColumn("StartColumn");
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            mgrid_CSVSettings.Columns.Add(dc);

            mgrid_CSVSettings.AcceptChanges();
            return mgrid_CSVSettings;
        }
    }

    #region ImportActionSetting
    public class ImportActionSetting
    {
        #region CreteActionSetting
        /// <summary>
        /// Returns a fresh, rowless table with three required columns. Each row pairs a column name
        /// with an integer action type and a text value.
        /// </summary>
        public DataTable CreteActionSetting()
        {
            System.Data.DataTable dt_actionSetting = new DataTable();
            dt_actionSetting.Clear();
            dt_actionSetting.TableName = "ActionSettingTable";

            System.Data.DataColumn dc = new DataColumn("ActionColumn");
            dc.DataType = System.Type.GetType("System.String");
            dc.AllowDBNull = false;
            dt_actionSetting.Columns.Add(dc);

            dc = new DataColumn("ActionType");
            // Stored as a plain integer. Nothing in this table limits which numbers are allowed.
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            dt_actionSetting.Columns.Add(dc);

            dc = new DataColumn("ActionValue");
            dc.DataType = System.Type.GetType("System.String");
            dc.AllowDBNull = false;
            // Action values longer than 100 characters are rejected when assigned to a row.
            dc.MaxLength = 100;
            dt_actionSetting.Columns.Add(dc);

            dt_actionSetting.AcceptChanges();
            return dt_actionSetting;
        }
        #endregion
    }
    #endregion
}
