/*
 * Funktion til håndtering af divese opgaver i csv/txt filer og database 
 * */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;



using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities.Database;
using Landaro.Utilities;
using Landaro.Utilities.Common;

namespace Landaro.GemDocuments
{
    /// <summary>
    /// Static entry points over GemFileFunctions: each wrapper creates its own instance inside a
    /// using block, so it is disposed after the single call, and swallows any exception, so callers
    /// get an empty result instead of an error.
    /// </summary>
    public class GemFileFunctionsFunc
    {
        /// <summary>
        /// Create a DataTable, holding definitions of the free from file
        /// </summary>
        public static DataTable CreateDefDataTable()
        {
            // The table keeps the name FileDefTable, because PutDataToDefDataTable later looks it
            // up by that name inside the DataSet.
            DataTable dtDef = new DataTable();
            dtDef.Clear();
            dtDef.TableName = "FileDefTable";

            DataColumn myColumn;
            //From data
            myColumn = new DataColumn("FromFeltNavn");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            // MaxLength applies to every value assigned later, so a source column name longer than
            // 20 characters makes PutDataToDefDataTable throw when it fills this field.
            myColumn.MaxLength = 20;
            dtDef.Columns.Add(myColumn);

            myColumn = new DataColumn("FromFeltType");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            myColumn.MaxLength = 20;
            dtDef.Columns.Add(myColumn);

            myColumn = new DataColumn("DataFromFile");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            // Sample values are limited to 200 characters; a longer first-row value in the file is
            // rejected when it is assigned.
            myColumn.MaxLength = 200;
            dtDef.Columns.Add(myColumn);

            //To Data
            myColumn = new DataColumn("DataToColoumn");
            myColumn.DataType = typeof(bool);
            myColumn.AllowDBNull = false;
            // With AllowDBNull false, the default of false lets new rows be added without setting
            // this flag explicitly.
            myColumn.DefaultValue = false;
            dtDef.Columns.Add(myColumn);

            myColumn = new DataColumn("ToFeltNavn");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            myColumn.MaxLength = 20;
            dtDef.Columns.Add(myColumn);

            myColumn = new DataColumn("ToFeltType");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            myColumn.MaxLength = 20;
            dtDef.Columns.Add(myColumn);

            //Data action colummn
            myColumn = new DataColumn("ActionColoumn");
            myColumn.DataType = typeof(bool);
            // Unlike the other fields this one may hold DBNull, but new rows still start at false
            // from the default.
            myColumn.AllowDBNull = true;
            myColumn.DefaultValue = false;
            dtDef.Columns.Add(myColumn);

            return dtDef;

        }

        public static StringBuilder ReadCsvFile()
        {
            StringBuilder rowData = new StringBuilder();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // If the call throws, the empty StringBuilder created above is returned
                    // unchanged.
                    rowData = _fileFunc.ReadCsvFile();
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return rowData;
        }

        public static DataTable ReadCsvFileAndCreateDataTable(string _fileName, SettingCSV _setting )
        {
            DataTable dtData = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // The header flag comes from _setting.ColumnHeaders, so this overload is the
                    // same as the one below with that flag passed in.
                    dtData = _fileFunc.ReadCsvFileAndCreateDataTable(_fileName, _setting, _setting.ColumnHeaders);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dtData;
        }

        public static DataTable ReadCsvFileAndCreateDataTable(string _fileName, SettingCSV _setting, bool HasColumnHeader)
        {
            DataTable dtData = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // On any failure the empty DataTable created above is returned, with no
                    // columns and no rows.
                    dtData = _fileFunc.ReadCsvFileAndCreateDataTable(_fileName, _setting, HasColumnHeader);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dtData;
        }

        public static DataTable ReadCsvFileAndCreateDataTable(string _fileName, DataTable _dtSetting)
        {
            DataTable dtData = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // Here the settings stay as a DataTable and are passed through, unlike the
                    // overload below, which turns them into a SettingCSV first.
                    dtData = _fileFunc.ReadCsvFileAndCreateDataTable(_fileName, _dtSetting);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dtData;
        }

        /// <summary>
        /// Reads with the settings in the first row of _dtSetting, but with the header flag and
        /// number parsing given here; UseLineLimit takes at most CountLinesToDef rows, else all.
        /// </summary>
        public static DataTable ReadCsvFileAndCreateDataTable(string _fileName, DataTable _dtSetting, bool HasColumnHeader, bool ParseNumbers, bool UseLineLimit)
        {
            DataTable dtData = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    SettingCSV _setting = new SettingCSV();
                    // An empty _dtSetting makes Rows[0] throw; the catch below then returns an
                    // empty table. TypeSCV is stored as a number and cast to the GemBox CsvType
                    // enum.
                    _setting.TypeSCV = (GemBox.Spreadsheet.CsvType)Convert.ToInt32(_dtSetting.Rows[0]["TypeSCV"]);
                    // int.Parse on the string form throws for an empty or DBNull CodePage, which
                    // again ends in the empty result.
                    _setting.CodePage = int.Parse(_dtSetting.Rows[0]["CodePage"].ToString());
                    _setting.CountLinesToDef = UseLineLimit ? Convert.ToInt32(_dtSetting.Rows[0]["CountLinesToDef"]) : 0;
                    _setting.ReadToTable = _dtSetting.Rows[0]["ReadToTable"].ToString();
                    _setting.DecimalSeperator = _dtSetting.Rows[0]["DecimalSeperator"].ToString();
                    _setting.ParseNumbers = ParseNumbers;
                    _setting.ColumnHeaders = HasColumnHeader;
                    _setting.FileToRead = _fileName;
                    // HasColumnHeader is both stored in _setting.ColumnHeaders and passed
                    // separately, so the two stay the same for this call.
                    dtData = _fileFunc.ReadCsvFileAndCreateDataTable(_fileName, _setting, HasColumnHeader);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dtData;
        }

        public static DataTable ReadSEK2FileAndCreateDataTable(string _fileName, SettingCSV _setting, string _lineFormat)
        {
            DataTable dtData = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // The line format string is passed on unchanged; how it is applied to SEK2
                    // lines is decided inside GemFileFunctions.
                    dtData = _fileFunc.ReadSEK2FileAndCreateDataTable(_fileName, _setting, _lineFormat);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dtData;
        }

        public static DataTable ReadSEK2FileAndCreateDataTable(string _fileName, DataTable _dtSetting, string _lineFormat)
        {
            DataTable dtData = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // Same as the SettingCSV overload, except the settings are given as a
                    // DataTable.
                    dtData = _fileFunc.ReadSEK2FileAndCreateDataTable(_fileName, _dtSetting, _lineFormat);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dtData;
        }

        public static StringBuilder ReadCsvFileToView(string _fileName, SettingCSV _setting)
        {
            StringBuilder rowData = new StringBuilder();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // Returns the file content as text for display rather than as a table; an
                    // empty StringBuilder means the read failed or produced nothing.
                    rowData = _fileFunc.ReadCsvFileToView(_fileName, _setting);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return rowData;
        }
        
        public static DataTable GetSysTableList()
        {
            DataTable dt = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // The list comes from GemFileFunctions; the query-based version of this lookup
                    // follows further down.
                    dt = _fileFunc.GetSysTableList();
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dt;
        }

        public static DataTable GetSysColumnList(string _tableName)
        {
            DataTable dt = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // An empty table is returned both when the table has no columns and when the
                    // lookup throws, so callers cannot tell the two apart.
                    dt = _fileFunc.GetSysColumnList(_tableName);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dt;
        }

        public static DataTable GetSysTableList_OLD()
        {
            // Talks to SQL Server directly through clsConnectSqlServer instead of going through
            // GemFileFunctions.
            clsConnectSqlServer func = new clsConnectSqlServer();
            clsSingleQuote singleQoute = new clsSingleQuote();

            LogFile Log = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            // INFORMATION_SCHEMA.TABLES lists views as well as base tables, sorted by name.
            SqlCommand _sqlCmd = new SqlCommand("SELECT * FROM INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME", func.sqlCon);

            SqlDataReader dr;
            DataTable dt = new DataTable();

            try
            {
                //open database
                func.connect();
                // The command was built with func.sqlCon before connect() ran, so it is set again
                // here to use the connection object as it is after connecting.
                _sqlCmd.Connection = func.sqlCon;

                dr = _sqlCmd.ExecuteReader();

                // Load reads the reader to its end and fills the table's columns from the result
                // set.
                dt.Load(dr);
                return dt;
            }
            catch (Exception ex)
            {
                // Both the message and the SQL text are logged, and the possibly partly filled
                // table is returned instead of rethrowing.
                Log.WriteToErrorFile("GetVareList: " + ex.Message);
                Log.WriteToErrorFile(_sqlCmd.CommandText);
                return dt;
            }
            finally
            {
                // The finally block runs on both the success and the error path, so the connection
                // is closed and the command disposed even after a return.
                func.disConnect();

                _sqlCmd.Dispose();


            }

        }

        public static DataTable GetDestinationTable(string _tableName)
        {
            DataTable dt = new DataTable();
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // Returns whatever GemFileFunctions builds for _tableName; the result is what
                    // CreateDestinationColumnAndTypes expects as its input.
                    dt = _fileFunc.GetDestinationTable(_tableName);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Add a row to the FileDefTable in _dsDef for each column in _dtDataFile,
        /// with the column name, type and sample data from the first row
        /// </summary>
        public static bool PutDataToDefDataTable(ref DataSet _dsDef, DataTable _dtDataFile)
        {
            // The rows are read from a copy, so _dtDataFile itself is never touched.
            DataTable dtDataFile = _dtDataFile.Copy();
            var columns = dtDataFile.Columns;
            foreach (DataColumn column in columns)
            {
                // Needs a DataSet holding a FileDefTable with the schema from CreateDefDataTable;
                // if that table is missing, the lookup gives null and NewRow throws.
                DataRow dataRow = _dsDef.Tables["FileDefTable"].NewRow();
                dataRow["FromFeltNavn"] = column.ColumnName;
                // The type is stored as its full .NET name, for example System.String or
                // System.Int32, which fits within the 20-character limit.
                dataRow["FromFeltType"] = column.DataType.ToString();
                if (dtDataFile.Rows.Count > 0)
                {
                    // Only the first data row supplies the sample. An empty value and an empty
                    // file get different placeholder texts, so the user can tell the two cases
                    // apart.
                    if (dtDataFile.Rows[0][column.ColumnName].ToString() != "")
                    {
                        dataRow["DataFromFile"] = dtDataFile.Rows[0][column.ColumnName].ToString();
                    }
                    else 
                    {
                        dataRow["DataFromFile"] = "Ingen eksempel data i kolonne";
                    }
                }
                else 
                {
                    dataRow["DataFromFile"] = "Ingen eksempel data linje 1";
                }
                //To Data
                dataRow["ToFeltNavn"] = "";
                dataRow["ToFeltType"] = "";
                _dsDef.Tables["FileDefTable"].Rows.Add(dataRow);
            }
            // AcceptChanges applies to the whole DataSet, so every table in it, not only
            // FileDefTable, is marked unchanged. The method returns true whenever it gets this
            // far.
            _dsDef.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Create a DataTable with a row holding name and type
        /// for each column in _dtToData
        /// </summary>
        public static DataTable CreateDestinationColumnAndTypes(DataTable _dtToData)
        {
            DataTable dtToData = new DataTable();
            dtToData.Clear();
            // The table name is used as it stands: DestnationTable.
            dtToData.TableName = "DestnationTable";

            DataColumn myColumn;
            

            myColumn = new DataColumn("ToFeltNavn");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            myColumn.MaxLength = 20;
            dtToData.Columns.Add(myColumn);

            myColumn = new DataColumn("ToFeltType");
            myColumn.DataType = typeof(String);
            myColumn.AllowDBNull = false;
            myColumn.MaxLength = 20;
            dtToData.Columns.Add(myColumn);

            
            //To Data
            var columns = _dtToData.Columns;
            // Only the schema of _dtToData is used and its rows are ignored. For example, columns
            // Id (int) and Navn (string) give two rows: Id with System.Int32, and Navn with
            // System.String.
            foreach (DataColumn column in columns)
            {
                DataRow dataRow = dtToData.NewRow();
                dataRow["ToFeltNavn"] = column.ColumnName;
                // A column name longer than 20 characters breaks the MaxLength limit on ToFeltNavn
                // and throws here, because this method has no catch.
                dataRow["ToFeltType"] = column.DataType.ToString();
                dtToData.Rows.Add(dataRow);
            }
            // AcceptChanges marks the new rows as unchanged, so later edits to this list can be
            // picked out by row state.
            dtToData.AcceptChanges();
            return dtToData;
        }

        public static bool CreateCsvFile(string _fileName, SettingCSV _setting, DataTable _dt)
        {
            bool blnStatus = false;
            using (GemFileFunctions _fileFunc = new GemFileFunctions())
            {
                try
                {
                    // A false result can come from GemFileFunctions itself or from an exception
                    // caught below, since blnStatus keeps its starting value when the call throws.
                    blnStatus = _fileFunc.CreateCsvFile( _fileName, _setting, _dt);
                }
                catch (Exception er)
                {
                    string message = er.Message;
                }
            }
            return blnStatus;
        }

    }
}
