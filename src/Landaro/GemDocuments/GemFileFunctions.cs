using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

using GemBox.Spreadsheet;
using GemBox.Document;

using ToolLib;
using Landaro.Utilities;


namespace Landaro.GemDocuments
{
    /// <summary>
    /// Wraps a single open SqlConnection for the lifetime of the instance, plus the GemBox readers
    /// and writers that turn text files into DataTables. Dispose must be called so the connection
    /// is closed; the finalizer only passes false and therefore closes nothing.
    /// </summary>
    public class GemFileFunctions : System.IDisposable
    {
        SqlConnection cn;
        SqlDataAdapter da;

        public SplashScreen.CWaitFormSmall _runWaitForm;

        string defaultSQL = "";

        public GemFileFunctions()
        {
            // The connection is opened here and stays open until Dispose, so every GET method
            // below reuses it and constructing this class fails at once if the database cannot be
            // reached.
            cn = new SqlConnection(GlobalVar.ConnectionString);
            cn.Open();

            // The adapter is built on an empty select text, so it cannot fill anything until its
            // SelectCommand text is set by a caller.
            da = new SqlDataAdapter(defaultSQL, cn);

            // The builder attaches itself to the adapter, so the reference does not need to be
            // kept for it to generate insert, update and delete commands.
            new SqlCommandBuilder(da);

            // Both GemBox components need a license call before the first load or save, which is
            // why this sits in the constructor ahead of any read method.
            SpreadsheetInfo.SetLicense("YOUR-SPREADSHEET-LICENSE-KEY");
            ComponentInfo.SetLicense("YOUR-DOCUMENT-LICENSE-KEY");
        }

        /// <summary>
        /// Returns a private copy of the da-DK culture with only the decimal separators replaced,
        /// so numbers are parsed and written without changing the shared culture object.
        /// </summary>
        public System.Globalization.CultureInfo GetCultureInfo(SettingCSV _setting)
        {
            System.Globalization.CultureInfo myCInfo0;
            System.Globalization.CultureInfo myCInfo = new System.Globalization.CultureInfo("da-DK", false);
            // Cloning gives a writable copy, so the separator assignments below apply to this
            // instance only.
            myCInfo0 = myCInfo.Clone() as System.Globalization.CultureInfo;
            try
            {
                // An empty setting falls back to a comma, matching the da-DK default. For example,
                // "." makes "12.50" parse as twelve and a half, while an empty value keeps
                // "12,50".
                myCInfo0.NumberFormat.NumberDecimalSeparator = _setting.DecimalSeperator != "" ? _setting.DecimalSeperator : ",";
                myCInfo0.NumberFormat.CurrencyDecimalSeparator = _setting.DecimalSeperator != "" ? _setting.DecimalSeperator : ",";
            }
            catch (Exception iex)
            {
                System.Windows.Forms.MessageBox.Show(iex.Message);
            }
            return myCInfo0;

        }

        #region GET info from DB
        /// <summary>
        /// Returns an empty-schema-plus-one-row table for the named table, used to learn its
        /// columns. A failure is logged and an empty DataTable is returned, so callers must check
        /// for zero columns rather than catch an exception.
        /// </summary>
        public DataTable GetDestinationTable(string _tableName)
        {
            // The name is passed as a parameter and only rebuilt through OBJECT_ID and QUOTENAME,
            // so the dynamic SELECT names an existing object. If the name does not resolve,
            // OBJECT_ID gives NULL, the whole string becomes NULL and nothing is returned.
            SqlCommand cmd = new SqlCommand(
                "DECLARE @objectId int = OBJECT_ID(@tableName); " +
                "DECLARE @sql nvarchar(max) = N'SELECT TOP 1 * FROM ' + QUOTENAME(OBJECT_SCHEMA_NAME(@objectId)) + N'.' + QUOTENAME(OBJECT_NAME(@objectId)); " +
                "EXEC sp_executesql @sql;", cn);
            // A null table name is sent as DBNull, which makes OBJECT_ID return NULL instead of
            // the call throwing on a missing parameter value.
            cmd.Parameters.AddWithValue("@tableName", (object)_tableName ?? DBNull.Value);
            SqlDataReader dr;


            DataTable dt = new DataTable();
            try
            {
                cmd.Connection = cn;
                // The reader is never closed explicitly; DataTable.Load reads it to the end, which
                // frees the shared connection for the next command.
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                return dt;
            }
            catch (Exception ex0)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
               "GemFileFunctions.cs GetDestinationTable (#SQLconnect)", ex0, ""
               );
                return dt;
            }
        }
        /// <summary>
        /// Lists the column metadata rows for every table with this name, across all schemas, since
        /// only TABLE_NAME is filtered. A failure returns an empty table after logging.
        /// </summary>
        public DataTable GetSysColumnList(string _table_name)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@tableName", cn);
            cmd.Parameters.AddWithValue("@tableName", (object)_table_name ?? DBNull.Value);
            SqlDataReader dr;


            DataTable dt = new DataTable();
            try
            {
                cmd.Connection = cn;
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                return dt;
            }
            catch (Exception ex0)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
               "GemFileFunctions.cs GetSysColumnList (#SQLConnect)", ex0, ""
               );
                return dt;
            }
        }
        /// <summary>
        /// Lists every table and view visible to the connection, sorted by name. A failure returns
        /// an empty table after logging.
        /// </summary>
        public DataTable GetSysTableList()
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME", cn);
            SqlDataReader dr;


            DataTable dt = new DataTable();
            try
            {
                cmd.Connection = cn;
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                return dt;
            }
            catch (Exception ex0)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "GemFileFunctions.cs GetSysTableList (#ExecuteReader)", ex0, ""
                );
                return dt;
            }
        }
        #endregion

        #region Read CSV (GemBox)
        /// <summary>
        /// Builds a text dump of a fixed file with each cell's value followed by its parsed .NET
        /// type name, one line per row. The path and the comma type are fixed here and do not come
        /// from SettingCSV.
        /// </summary>
        public StringBuilder ReadCsvFile()
        {
            CsvLoadOptions _loadOptions;
            _loadOptions = new CsvLoadOptions(CsvType.CommaDelimited);
            // Code page 1252 is used whatever the file really holds, so characters outside that
            // page will be misread.
            _loadOptions.Encoding = System.Text.Encoding.GetEncoding(1252);

            var _document = ExcelFile.Load(@"E:\GEMFiles\RABATFIL.csv", _loadOptions);

            StringBuilder _sc = new StringBuilder();

            // The wait form is only created after the load, so a failure inside ExcelFile.Load
            // throws out of this method without any form being shown.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("CSV files..TJEK", 500);
            try
            {
                // Iterate through all rows and cells in the worksheet,
                // reading the data for each.
                foreach (ExcelWorksheet worksheet in _document.Worksheets)
                {
                    // Each worksheet starts with a blank line, and each row adds another, so the
                    // output begins with two line breaks.
                    _sc.AppendLine();

                    int LineCount = worksheet.Rows.Count;
                    int ij = 0;
                    foreach (ExcelRow excelrow in worksheet.Rows)
                    {
                        ij++;
                        _sc.AppendLine();
                        string _Linetxt = "";
                        foreach (ExcelCell cell in excelrow.AllocatedCells)
                        {

                            // The separator is added only once the line already has text. An empty
                            // first cell still adds " (UNDEFINED)", so every later cell does get a
                            // ";" in front.
                            if (_Linetxt != "")
                            {
                                _Linetxt = _Linetxt + ";";
                            }

                            if (cell.Value != null)
                            {

                                // The type name shows how GemBox parsed the cell, for example "12
                                // (Double)" against "12 (String)", which is what this check is
                                // for.
                                _Linetxt = _Linetxt + cell.Value.ToString() + " (" + cell.Value.GetType().Name.ToString() + ")\t";
                            }
                            else
                            {
                                // (UNDEFINED)  
                                _Linetxt = _Linetxt + " (UNDEFINED)\t";

                            }
                        }
                        _sc.Append(_Linetxt);
                        // The label shows the current row number against the total, for example
                        // "Linje (3 - 120)".
                        _runWaitForm.settext1("Linje (" + ij.ToString() + " - " + LineCount.ToString() + ") [ '" + _Linetxt + "' ]", 50);
                    }
                }
            }
            catch
            {
                // On failure the form is closed here and then closed and disposed again by the
                // finally block, which runs after the catch. Any error is swallowed and the
                // partial text is returned.
                _runWaitForm.settext1("CSV files..TJEK [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                _runWaitForm.settext1("CSV files..TJEK OK", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }

            return _sc;
        }
        /// <summary>
        /// Counts the allocated cells in the first row only. It returns -1 for a sheet with no rows
        /// or on any error, and otherwise the count starts from zero. For example, a first row with
        /// 5 allocated cells gives 5. Rows wider than the first row lose their extra columns.
        /// </summary>
        private int GetCellCount(ExcelWorksheet _workSheet)
        {
            int _cellCount = -1;
            try
            {
                if (_workSheet.Rows.Count > 0)
                {
                    ExcelRow _firstRow;
                    _firstRow = _workSheet.Rows[0];
                    _cellCount++;
                    foreach (ExcelCell cell in _firstRow.AllocatedCells)
                    {
                        _cellCount++;
                    }
                }
            }
            catch
            {
                _cellCount = -1;
            }
            return _cellCount;

        }
        /// <summary>
        /// Reads a delimited file for import setup using the delimiter, code page, number parsing
        /// and decimal separator in the setting. At most CountLinesToDef rows are taken, or all
        /// rows when it is 0. Load errors show a message box and an empty table is returned.
        /// </summary>
        public DataTable ReadCsvFileAndCreateDataTable(string _fileName, SettingCSV _setting, bool HasColumnHeader)
        {

            // Create a new data table from the Csv file.
            DataTable dataTable = new DataTable();

            // Load the workbook from CSV file.
            CsvLoadOptions _loadOptions;
            _loadOptions = new CsvLoadOptions(_setting.TypeSCV);
            _loadOptions.Encoding = System.Text.Encoding.GetEncoding(_setting.CodePage);
            _loadOptions.ParseNumbers = _setting.ParseNumbers;
            // The format provider only affects parsing when ParseNumbers is true; it decides which
            // character is read as the decimal mark.
            _loadOptions.ParseFormatProvider = GetCultureInfo(_setting);
            try
            {
                // The file is loaded before the wait form exists, so a load failure goes straight
                // to the outer catch with no form to close.
                var _document = ExcelFile.Load(_fileName, _loadOptions);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Læser CSV fil...til opsætning [START]", 500);
                try
                {
                    // Take the first worksheet.
                    var worksheet = _document.Worksheets[0];
                    // A -1 from GetCellCount, meaning an empty sheet or an error, is passed on to
                    // NumberOfColumns, which the inner catch then absorbs and leaves the table
                    // empty.
                    int headCount = GetCellCount(worksheet);
                    int lineCount = 0;
                    if (_setting.CountLinesToDef == 0)
                    {
                        lineCount = worksheet.Rows.Count;
                    }
                    else
                    {
                        // CountLinesToDef caps the row count. For example, with 500 rows and a
                        // limit of 20, 20 rows are taken, and with 8 rows and a limit of 20, 8
                        // rows are taken.
                        lineCount = worksheet.Rows.Count > _setting.CountLinesToDef ? _setting.CountLinesToDef : worksheet.Rows.Count;
                    }
                    // Create a new data table from the Excel worksheet.
                    // Use custom CreateDataTableOptions.
                    CreateDataTableOptions createDataTableOptions = new CreateDataTableOptions();
                    // True if the cells in the first row represent a column header; otherwise, false.
                    createDataTableOptions.ColumnHeaders = HasColumnHeader;
                    // The number of columns to import in the data table.
                    createDataTableOptions.NumberOfColumns = headCount;
                    // The number of rows to import in the data table.
                    createDataTableOptions.NumberOfRows = lineCount;
                    // Gets or sets the resolution of column type.
                    createDataTableOptions.Resolution = ColumnTypeResolution.AutoPreserveWhiteSpace;

                    createDataTableOptions.StartRow = 0;
                    createDataTableOptions.StartColumn = 0;
                    dataTable = worksheet.CreateDataTable(createDataTableOptions);

                }
                catch
                {

                    // The catch closes and disposes the form, and the finally then runs against
                    // the same form again and always writes the OK text, even after an error.
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [ 'Fejl' ]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                }
                finally
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
            }
            return dataTable;

        }

        /// <summary>
        /// The import variant reads its settings from the first row of a settings table. That table
        /// must have at least one row with TypeSCV, CodePage, CountLinesToDef, ReadToTable,
        /// DecimalSeperator and ColumnHeaders, and these assignments sit outside the try, so bad
        /// casts or a missing row throw to the caller.
        /// </summary>
        public DataTable ReadCsvFileAndCreateDataTable(string _fileName, DataTable _dtSetting)
        {
            // Create a new data table from the Csv file.
            DataTable dataTable = new DataTable();
            SettingCSV _setting = new SettingCSV();
            // The unboxing casts need the stored types to match exactly, an int-compatible
            // CsvType, an int and a bool. A DBNull or a different numeric type throws
            // InvalidCastException.
            _setting.TypeSCV = (CsvType)_dtSetting.Rows[0]["TypeSCV"];
            _setting.CodePage = int.Parse(_dtSetting.Rows[0]["CodePage"].ToString());
            _setting.CountLinesToDef = (int)_dtSetting.Rows[0]["CountLinesToDef"];
            _setting.ReadToTable = _dtSetting.Rows[0]["ReadToTable"].ToString();
            // Number parsing is always off for import, so every cell arrives as text whatever the
            // stored settings say.
            _setting.ParseNumbers = false;
            _setting.FileToRead = _fileName;
            _setting.DecimalSeperator = _dtSetting.Rows[0]["DecimalSeperator"].ToString();
            _setting.ColumnHeaders = (bool)_dtSetting.Rows[0]["ColumnHeaders"];
            // Load the workbook from CSV file.
            CsvLoadOptions _loadOptions;
            _loadOptions = new CsvLoadOptions(_setting.TypeSCV);
            _loadOptions.Encoding = System.Text.Encoding.GetEncoding(_setting.CodePage);
            _loadOptions.ParseNumbers = _setting.ParseNumbers;
            _loadOptions.ParseFormatProvider = GetCultureInfo(_setting);
            
            try
            {
                var _document = ExcelFile.Load(_fileName, _loadOptions);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Læser fil...til import [START]", 500);
                try
                {
                    // Take the first worksheet.
                    var worksheet = _document.Worksheets[0];
                    int headCount = GetCellCount(worksheet);
                    // All rows are imported here, and CountLinesToDef is read but not applied to
                    // the row range.
                    int lineCount = worksheet.Rows.Count;
                    // Create a new data table from the Excel worksheet.
                    // Use custom CreateDataTableOptions.
                    CreateDataTableOptions createDataTableOptions = new CreateDataTableOptions();
                    // True if the cells in the first row represent a column header; otherwise, false.
                    createDataTableOptions.ColumnHeaders = _setting.ColumnHeaders;
                    // The number of columns to import in the data table.
                    createDataTableOptions.NumberOfColumns = headCount;
                    // The number of rows to import in the data table.
                    createDataTableOptions.NumberOfRows = lineCount;
                    // Gets or sets the resolution of column type.
                    createDataTableOptions.Resolution = ColumnTypeResolution.AutoPreserveWhiteSpace;

                    createDataTableOptions.StartRow = 0;
                    createDataTableOptions.StartColumn = 0;
                    dataTable = worksheet.CreateDataTable(createDataTableOptions);

                }
                catch
                {


                    _runWaitForm.settext1("Læser fil...til import [ 'Fejl' ]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                }
                finally
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
            }
            return dataTable;

        }

        /// <summary>
        /// Builds a preview text of the first sheet with each row shown as "Linje-N)" followed by
        /// its cells joined by the chosen delimiter. Reading stops after CountLinesToDef rows.
        /// </summary>
        public StringBuilder ReadCsvFileToView(string _fileName, SettingCSV _setting)
        {



            // Load the workbook from CSV file.
            CsvLoadOptions _loadOptions;
            _loadOptions = new CsvLoadOptions(_setting.TypeSCV);
            _loadOptions.Encoding = System.Text.Encoding.GetEncoding(_setting.CodePage);
            _loadOptions.ParseNumbers = _setting.ParseNumbers;
            _loadOptions.ParseFormatProvider = GetCultureInfo(_setting);
            StringBuilder _sc = new StringBuilder();
            try
            {
                var _document = ExcelFile.Load(_fileName, _loadOptions);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Læser CSV fil...til opsætning [START]", 500);
                try
                {
                    // Iterate through all rows and cells in the worksheet,
                    // reading the data for each.
                    string _separator = "";
                    // Fixed-width or other CSV types match none of these branches, so cells are
                    // then joined with no separator.
                    if (_setting.TypeSCV == CsvType.CommaDelimited)
                    {
                        _separator = ",";
                    }
                    else if (_setting.TypeSCV == CsvType.SemicolonDelimited)
                    {
                        _separator = ";";
                    }
                    else if (_setting.TypeSCV == CsvType.TabDelimited)
                    {
                        _separator = "\t";
                    }


                    // Take the first worksheet.
                    var worksheet = _document.Worksheets[0];


                    _sc.AppendFormat("--------- {0} ---------", worksheet.Name);

                    int LineCount = 0;
                    foreach (ExcelRow excelrow in worksheet.Rows)
                    {
                        LineCount++;
                        _sc.AppendLine();
                        string _Linetxt = "Linje-"+LineCount + ")  " ;
                        bool _firstValue = true;
                        foreach (ExcelCell cell in excelrow.AllocatedCells)
                        {

                            // Empty cells still add a separator, which keeps the column positions
                            // visible in the preview. For example, cells "A", empty, "C" show as
                            // "A,,C".
                            if (cell.Value != null)
                            {
                                if (!_firstValue)
                                {
                                    _Linetxt = _Linetxt + _separator;
                                }
                                _Linetxt = _Linetxt + cell.Value;
                                _firstValue = false;
                            }
                            else
                            {
                                if (!_firstValue)
                                {
                                    _Linetxt = _Linetxt + _separator;
                                }
                                _firstValue = false;
                            }
                        }
                        _sc.Append(_Linetxt);
                        _runWaitForm.settext1("Linje [ '" + _Linetxt + "' ]", 100);
                        // The check runs after the row is added, so a CountLinesToDef of 0 or less
                        // still shows one row before stopping, not the whole file.
                        if (LineCount >= _setting.CountLinesToDef) break;

                    }


                }
                catch
                {

                    _runWaitForm.settext1("Læser CSV fil...til opsætning [ 'Fejl' ]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                }
                finally
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
            }
            return _sc;

        }

        /// <summary>
        /// Reads a fixed-width SEK2 file where _lineFormat picks one of the record layouts below.
        /// An unknown format leaves the column list empty, and that load then fails into the
        /// message box and returns an empty table.
        /// </summary>
        public DataTable ReadSEK2FileAndCreateDataTable(string _fileName, SettingCSV _setting, string _lineFormat)
        {
            // Create a new data table from the Csv file.
            DataTable dataTable = new DataTable();
            // Load the workbook from CSV file.
            List<FixedWidthColumn> _listcolumns = new List<FixedWidthColumn>();

            switch (_lineFormat)
            {
                // Widths in each layout must add up to the record length, and here they sum to
                // 128. The layouts for 020, 030, 080 and 090 also each sum to 128, so a change to
                // one width must be balanced elsewhere.
                case "010":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    //Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(10));   //Fri tekst kan angives så alle hilser 
                    _listcolumns.Add(new FixedWidthColumn(10));   //Fri tekst kan være ref til bestilling 
                    _listcolumns.Add(new FixedWidthColumn(10));   //Fri tekst kan være bemærkning til bestilling
                    _listcolumns.Add(new FixedWidthColumn(8));    //Bestillingsdato (Format ÅÅÅÅMMDD)
                    _listcolumns.Add(new FixedWidthColumn(4));    //Tabelnummer tal fra 0001-9999 
                    _listcolumns.Add(new FixedWidthColumn(2));    // ' 01'
                    _listcolumns.Add(new FixedWidthColumn(1));    // Brug dette felt til evt. prioritering.
                    // This last column takes the rest of the record, so trailing spaces that are
                    // kept by the whitespace-preserving resolution below stay part of its value.
                    _listcolumns.Add(new FixedWidthColumn(70));   // Filerne bruges live så spaces skal meget gerne være med ! ellers vil det visse systemer ikke være glade for

                    break;
                case "020":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type Jobnr er "X96"
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(14));   // Event 1 er leveringslager nummeret
                    _listcolumns.Add(new FixedWidthColumn(14));   // Event 2 er linierne som ordren indeholder
                    _listcolumns.Add(new FixedWidthColumn(10));   // Event 3 er afsenderfeltet som nu er medlemsnr(7/8)
                    _listcolumns.Add(new FixedWidthColumn(8));    // Teknisk dato  - brug dagsdato til nuværende dato
                    _listcolumns.Add(new FixedWidthColumn(4));    // Tabellen er det nummer som fremkommer af pakvejledningen
                    _listcolumns.Add(new FixedWidthColumn(2));    // '01'
                    _listcolumns.Add(new FixedWidthColumn(63));   // Adresser
                    break;
                case "030":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(2));    //Ordre type skal være 'U' eller 'N'
                    _listcolumns.Add(new FixedWidthColumn(19));   //Fri tekst 
                    _listcolumns.Add(new FixedWidthColumn(22));   //Fri tekst 
                    _listcolumns.Add(new FixedWidthColumn(8));    // Teknisk dato  - brug dagsdato til nuværende dato
                    _listcolumns.Add(new FixedWidthColumn(15));   //Kan resættes hvis flere firmaer indgår
                    _listcolumns.Add(new FixedWidthColumn(22));   //Bemærkning til ordre som flyttes til udlevering 
                    _listcolumns.Add(new FixedWidthColumn(2));    //Ordre prioritering. (01-99) 
                    _listcolumns.Add(new FixedWidthColumn(9));    //Der er spaces indsat hvis der ønskes taillift folk hjælper til
                    _listcolumns.Add(new FixedWidthColumn(1));    //Bemærkning til kunde (K) bemærkning til tjenesten (F)
                    _listcolumns.Add(new FixedWidthColumn(15));   //Her kan indsættes et løbenr til reference (Tidligere Ordrenr I flet)
                    break;
                case "080":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(11));   // Tabellen er det nummer første 4 som fremkommer af pakvejledningen
                    _listcolumns.Add(new FixedWidthColumn(15));   // Codepallet ID
                    _listcolumns.Add(new FixedWidthColumn(15));   // Linier på Codepallet ID
                    _listcolumns.Add(new FixedWidthColumn(74));   // Somepo indtil videre.
                    break;
                case "090":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(10));   // Ordre nummer hentet fra pakvejledningen
                    _listcolumns.Add(new FixedWidthColumn(10));   // Dato yydddd
                    _listcolumns.Add(new FixedWidthColumn(11));   // Vægt angives i træk format 30200 (305 kilo)
                    _listcolumns.Add(new FixedWidthColumn(11));   // baseline Fragt
                    _listcolumns.Add(new FixedWidthColumn(73));   // Somepor indtil videre
                    break;
            }

            FixedWidthLoadOptions _loadOptions;
            _loadOptions = new FixedWidthLoadOptions(_listcolumns);
            // Code page 1252 and text-only cells are fixed for this format, so leading zeros in
            // numbers such as "0001" survive.
            _loadOptions.Encoding = System.Text.Encoding.GetEncoding(1252);
            _loadOptions.ParseNumbers = false;


            try
            {
                var _document = ExcelFile.Load(_fileName, _loadOptions);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Læser CSV fil...til opsætning [START]", 500);
                try
                {
                    // Take the first worksheet.
                    var worksheet = _document.Worksheets[0];
                    // The column count comes from the cells actually allocated in the first row,
                    // so trailing blank fields that were not allocated are dropped from every row.
                    int headCount = GetCellCount(worksheet);
                    int lineCount = 0;
                    int _startRow = 0;
                    // Every known format currently starts at row 0 and takes all rows. The
                    // per-format switch is where a format with a header or trailer record would
                    // set a different range.
                    switch (_lineFormat)
                    {
                        case "010":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;

                            break;
                        case "020":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                        case "030":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                        case "080":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                        case "090":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                    }




                    // Create a new data table from the Excel worksheet.
                    // Use custom CreateDataTableOptions.
                    CreateDataTableOptions createDataTableOptions = new CreateDataTableOptions();
                    // True if the cells in the first row represent a column header; otherwise, false.
                    createDataTableOptions.ColumnHeaders = false;
                    // The number of columns to import in the data table.
                    createDataTableOptions.NumberOfColumns = headCount;
                    // The number of rows to import in the data table.
                    createDataTableOptions.NumberOfRows = lineCount;
                    // Gets or sets the resolution of column type.
                    createDataTableOptions.Resolution = ColumnTypeResolution.AutoPreserveWhiteSpace;

                    createDataTableOptions.StartRow = _startRow;
                    createDataTableOptions.StartColumn = 0;
                    dataTable = worksheet.CreateDataTable(createDataTableOptions);

                }
                catch
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [ 'Fejl' ]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                }
                finally
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
            }
            return dataTable;

        }
        /// <summary>
        /// The same fixed-width reader driven by a settings table. Nothing is read from _dtSetting
        /// in the shown body, so the result is the same as the SettingCSV overload.
        /// </summary>
        public DataTable ReadSEK2FileAndCreateDataTable(string _fileName, System.Data.DataTable _dtSetting, string _lineFormat)
        {
            // Create a new data table from the Csv file.
            DataTable dataTable = new DataTable();
            // Load the workbook from CSV file.
            List<FixedWidthColumn> _listcolumns = new List<FixedWidthColumn>();

            switch (_lineFormat)
            {
                case "010":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    //Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(10));   //Fri tekst kan angives så alle hilser 
                    _listcolumns.Add(new FixedWidthColumn(10));   //Fri tekst kan være ref til bestilling 
                    _listcolumns.Add(new FixedWidthColumn(10));   //Fri tekst kan være bemærkning til bestilling
                    _listcolumns.Add(new FixedWidthColumn(8));    //Bestillingsdato (Format ÅÅÅÅMMDD)
                    _listcolumns.Add(new FixedWidthColumn(4));    //Tabelnummer tal fra 0001-9999 
                    _listcolumns.Add(new FixedWidthColumn(2));    // ' 01'
                    _listcolumns.Add(new FixedWidthColumn(1));    // Brug dette felt til evt. prioritering.
                    _listcolumns.Add(new FixedWidthColumn(70));   // Filerne bruges live så spaces skal meget gerne være med ! ellers vil det visse systemer ikke være glade for

                    break;
                case "020":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type Jobnr er "X96"
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(14));   // Event 1 er leveringslager nummeret
                    _listcolumns.Add(new FixedWidthColumn(14));   // Event 2 er linierne som ordren indeholder
                    _listcolumns.Add(new FixedWidthColumn(10));   // Event 3 er afsenderfeltet som nu er medlemsnr(7/8)
                    _listcolumns.Add(new FixedWidthColumn(8));    // Teknisk dato  - brug dagsdato til nuværende dato
                    _listcolumns.Add(new FixedWidthColumn(4));    // Tabellen er det nummer som fremkommer af pakvejledningen
                    _listcolumns.Add(new FixedWidthColumn(2));    // '01'
                    _listcolumns.Add(new FixedWidthColumn(63));   // Adresser
                    break;
                case "030":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(2));    //Ordre type skal være 'U' eller 'N'
                    _listcolumns.Add(new FixedWidthColumn(19));   //Fri tekst 
                    _listcolumns.Add(new FixedWidthColumn(22));   //Fri tekst 
                    _listcolumns.Add(new FixedWidthColumn(8));    // Teknisk dato  - brug dagsdato til nuværende dato
                    _listcolumns.Add(new FixedWidthColumn(15));   //Kan resættes hvis flere firmaer indgår
                    _listcolumns.Add(new FixedWidthColumn(22));   //Bemærkning til ordre som flyttes til udlevering 
                    _listcolumns.Add(new FixedWidthColumn(2));    //Ordre prioritering. (01-99) 
                    _listcolumns.Add(new FixedWidthColumn(9));    //Der er spaces indsat hvis der ønskes taillift folk hjælper til
                    _listcolumns.Add(new FixedWidthColumn(1));    //Bemærkning til kunde (K) bemærkning til tjenesten (F)
                    _listcolumns.Add(new FixedWidthColumn(15));   //Her kan indsættes et løbenr til reference (Tidligere Ordrenr I flet)
                    break;
                case "080":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(11));   // Tabellen er det nummer første 4 som fremkommer af pakvejledningen
                    _listcolumns.Add(new FixedWidthColumn(15));   // Codepallet ID
                    _listcolumns.Add(new FixedWidthColumn(15));   // Linier på Codepallet ID
                    _listcolumns.Add(new FixedWidthColumn(74));   // Somepo indtil videre.
                    break;
                case "090":
                    _listcolumns.Add(new FixedWidthColumn(2));    //Var job
                    _listcolumns.Add(new FixedWidthColumn(3));    // id+saenummer+type
                    _listcolumns.Add(new FixedWidthColumn(8));    // Firma og kundenummer
                    _listcolumns.Add(new FixedWidthColumn(10));   // Ordre nummer hentet fra pakvejledningen
                    _listcolumns.Add(new FixedWidthColumn(10));   // Dato yydddd
                    _listcolumns.Add(new FixedWidthColumn(11));   // Vægt angives i træk format 30200 (305 kilo)
                    _listcolumns.Add(new FixedWidthColumn(11));   // baseline Fragt
                    _listcolumns.Add(new FixedWidthColumn(73));   // Somepor indtil videre
                    break;
            }

            FixedWidthLoadOptions _loadOptions;
            _loadOptions = new FixedWidthLoadOptions(_listcolumns);
            _loadOptions.Encoding = System.Text.Encoding.GetEncoding(1252);
            _loadOptions.ParseNumbers = false;


            try
            {
                var _document = ExcelFile.Load(_fileName, _loadOptions);

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Læser CSV fil...til opsætning [START]", 500);
                try
                {
                    // Take the first worksheet.
                    var worksheet = _document.Worksheets[0];
                    int headCount = GetCellCount(worksheet);
                    int lineCount = 0;
                    int _startRow = 0;
                    switch (_lineFormat)
                    {
                        case "010":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;

                            break;
                        case "020":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                        case "030":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                        case "080":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                        case "090":
                            _startRow = 0;
                            lineCount = worksheet.Rows.Count;
                            break;
                    }




                    // Create a new data table from the Excel worksheet.
                    // Use custom CreateDataTableOptions.
                    CreateDataTableOptions createDataTableOptions = new CreateDataTableOptions();
                    // True if the cells in the first row represent a column header; otherwise, false.
                    createDataTableOptions.ColumnHeaders = createDataTableOptions.ColumnHeaders;
                    // The number of columns to import in the data table.
                    createDataTableOptions.NumberOfColumns = headCount;
                    // The number of rows to import in the data table.
                    createDataTableOptions.NumberOfRows = lineCount;
                    // Gets or sets the resolution of column type.
                    createDataTableOptions.Resolution = ColumnTypeResolution.AutoPreserveWhiteSpace;

                    createDataTableOptions.StartRow = _startRow;
                    createDataTableOptions.StartColumn = 0;
                    dataTable = worksheet.CreateDataTable(createDataTableOptions);

                }
                catch
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [ 'Fejl' ]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                }
                finally
                {
                    _runWaitForm.settext1("Læser CSV fil...til opsætning [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.Message);
            }
            return dataTable;

        }
        #endregion

        /// <summary>
        /// Writes the table as one sheet to a delimited file using the setting's delimiter, code
        /// page, quoting and decimal separator. It returns true whenever no exception is thrown;
        /// failures are not caught and reach the caller.
        /// </summary>
        public bool CreateCsvFile(string _fileName, SettingCSV _setting, DataTable _dt)
        {

            CsvSaveOptions _saveOptions = new CsvSaveOptions(_setting.TypeSCV);
            _saveOptions.Encoding = System.Text.Encoding.GetEncoding(_setting.CodePage);
            _saveOptions.AlwaysQuoteValues = _setting.AlwaysQuoteValues;
            // Numbers are written with the setting's decimal separator. For example, with "," set,
            // 3.5 is written as "3,5", and with a semicolon delimiter that value needs no quoting.
            _saveOptions.FormatProvider = GetCultureInfo(_setting);
            
            ExcelFile _document = new ExcelFile();


            var _worksheet = _document.Worksheets.Add("Insert DataTable");
            // The data starts at A1, and with ColumnHeaders set the column names take the first
            // line and push every data row down one.
            _worksheet.InsertDataTable(_dt, new InsertDataTableOptions { StartColumn = 0, ColumnHeaders = _setting.ColumnHeaders, StartRow = 0 });
            _document.Save(_fileName, _saveOptions);


            return true;
        }

        #region IDisposable Support
        /// <summary>
        /// Only the explicit Dispose path closes resources, and managed objects are left alone when
        /// this is called from the finalizer. The connection is closed without a null check because
        /// the constructor always creates it.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after a full dispose avoids a second, no-op Dispose(false)
            // call later.
            System.GC.SuppressFinalize(this);
        }

        ~GemFileFunctions()
        {
            Dispose(false);
        }
        #endregion
    }
}
