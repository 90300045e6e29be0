/*
 * Builds the record layouts for a bank payment file, writes and merges the export files, stores
 * the export settings, and checks a creditor payment row before it is exported. Each
 * CreateTableToSDC_FIK_* method returns a new, empty DataTable of string columns named Felt1,
 * Felt2 and so on, each with a fixed maximum length and a default value. CreateBankFile and
 * CreateBankFile_lines write a table to a new ".tmp" file in the chosen output folder: the first
 * as CSV, the second as one line of joined column values per row. Both show the _runWaitForm
 * progress window and leave the chosen path in _fileName. CheckThisCreditorPayment validates one
 * grid row by payment form and adds its messages to the row's ErrorText cell through
 * MakeNewErrorText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using ToolLib;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.GemDocuments;
using Landaro.Functions;
using Landaro.Utilities;


namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Returns a new empty table with 16 non-null string columns, Felt1 to Felt16, in that
        /// order. Felt1 defaults to "K006", Felt5 and Felt7 to "N", Felt13 to "01" and Felt15 to
        /// "001", and every other column to an empty string. The maximum lengths add up to 218, so
        /// a row joined column by column with no separator is at most 218 characters long.
        /// </summary>
        private static DataTable CreateTableToSDC_FIK_01_04_15()
        {
            // Table name.
            DataTable tmpTable = new DataTable();
            // Clear before use !!!!!.
            tmpTable.Clear();

            // Felt 1
            DataColumn col = new DataColumn("Felt1");
            col.DataType = System.Type.GetType("System.String");
            // Rows cannot hold DBNull here. A row created with NewRow still gets a value because
            // each column has a default.
            col.AllowDBNull = false;
            // If a string longer than MaxLength is stored in this column, the DataRow throws an
            // exception. The value is not cut to length. This applies to every column built in
            // this file.
            col.MaxLength = 4;
            // A new row starts with this literal value, so callers only need to set the columns
            // that have no fixed value.
            col.DefaultValue = "K006";
            tmpTable.Columns.Add(col);

            // Felt 2
            col = new DataColumn("Felt2");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 14;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 3
            col = new DataColumn("Felt3");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 4
            col = new DataColumn("Felt4");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 15;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 5
            col = new DataColumn("Felt5");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 1;
            col.DefaultValue = "N";
            tmpTable.Columns.Add(col);

            // Felt 6
            col = new DataColumn("Felt6");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 20;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 7
            col = new DataColumn("Felt7");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 1;
            col.DefaultValue = "N";
            tmpTable.Columns.Add(col);

            // Felt 8
            col = new DataColumn("Felt8");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 18;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);


            // Felt 9
            col = new DataColumn("Felt9");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 32;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 10
            col = new DataColumn("Felt10");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 32;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 11
            col = new DataColumn("Felt11");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 4;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 12
            col = new DataColumn("Felt12");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 10;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 13
            col = new DataColumn("Felt13");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 2;
            col.DefaultValue = "01";
            tmpTable.Columns.Add(col);

            // Felt 14
            col = new DataColumn("Felt14");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 19;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 15
            col = new DataColumn("Felt15");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 3;
            col.DefaultValue = "001";
            tmpTable.Columns.Add(col);

            // Felt 16
            col = new DataColumn("Felt16");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 35;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            return tmpTable;
        }
        /// <summary>
        /// Returns a new empty table with 9 non-null string columns, Felt1 to Felt9. Felt1 defaults
        /// to "K020", Felt5 to "N" and Felt8 to "71", and all other columns to an empty string. The
        /// maximum lengths add up to 87 characters per joined row. Felt1 to Felt6 have the same
        /// lengths as the first six columns of the other layouts.
        /// </summary>
        private static DataTable CreateTableToSDC_FIK_71()
        {
            // Table name.
            DataTable tmpTable = new DataTable();
            // Clear before use !!!!!.
            tmpTable.Clear();

            // Felt 1
            DataColumn col = new DataColumn("Felt1");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 4;
            col.DefaultValue = "K020";
            tmpTable.Columns.Add(col);

            // Felt 2
            col = new DataColumn("Felt2");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 14;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 3
            col = new DataColumn("Felt3");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 4
            col = new DataColumn("Felt4");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 15;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 5
            col = new DataColumn("Felt5");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 1;
            col.DefaultValue = "N";
            tmpTable.Columns.Add(col);

            // Felt 6
            col = new DataColumn("Felt6");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 20;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 7
            col = new DataColumn("Felt7");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 8
            col = new DataColumn("Felt8");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 2;
            col.DefaultValue = "71";
            tmpTable.Columns.Add(col);

            // Felt 9
            col = new DataColumn("Felt9");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 15;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);
            return tmpTable;
        }
        /// <summary>
        /// Returns a new empty table with 15 non-null string columns, Felt1 to Felt15. Felt1
        /// defaults to "K073", Felt5 and Felt9 to "N", Felt8 to "73" and Felt14 to "001", and the
        /// rest to an empty string. The maximum lengths add up to 197 characters per joined row.
        /// </summary>
        private static DataTable CreateTableToSDC_FIK_73()
        {
            // Table name.
            DataTable tmpTable = new DataTable();
            // Clear before use !!!!!.
            tmpTable.Clear();

            // Felt 1
            DataColumn col = new DataColumn("Felt1");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 4;
            col.DefaultValue = "K073";
            tmpTable.Columns.Add(col);

            // Felt 2
            col = new DataColumn("Felt2");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 14;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 3
            col = new DataColumn("Felt3");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 4
            col = new DataColumn("Felt4");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 15;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 5
            col = new DataColumn("Felt5");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 1;
            col.DefaultValue = "N";
            tmpTable.Columns.Add(col);

            // Felt 6
            col = new DataColumn("Felt6");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 20;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 7
            col = new DataColumn("Felt7");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 8
            col = new DataColumn("Felt8");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 2;
            col.DefaultValue = "73";
            tmpTable.Columns.Add(col);

            // Felt 9
            col = new DataColumn("Felt9");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 1;
            col.DefaultValue = "N";
            tmpTable.Columns.Add(col);

            // Felt 10
            col = new DataColumn("Felt10");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 18;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 11
            col = new DataColumn("Felt11");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 32;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 12
            col = new DataColumn("Felt12");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 32;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 13
            col = new DataColumn("Felt13");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 4;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 14
            col = new DataColumn("Felt14");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 3;
            col.DefaultValue = "001";
            tmpTable.Columns.Add(col);

            // Felt 15
            col = new DataColumn("Felt15");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 35;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            return tmpTable;
        }
        /// <summary>
        /// Returns a new empty table with 11 non-null string columns, Felt1 to Felt11. Felt1
        /// defaults to "K075", Felt5 to "N", Felt8 to "75" and Felt10 to "001", and the rest to an
        /// empty string. The maximum lengths add up to 126 characters per joined row.
        /// </summary>
        private static DataTable CreateTableToSDC_FIK_75()
        {
            // Table name.
            DataTable tmpTable = new DataTable();
            // Clear before use !!!!!.
            tmpTable.Clear();

            // Felt 1
            DataColumn col = new DataColumn("Felt1");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 4;
            col.DefaultValue = "K075";
            tmpTable.Columns.Add(col);

            // Felt 2
            col = new DataColumn("Felt2");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 14;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 3
            col = new DataColumn("Felt3");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 4
            col = new DataColumn("Felt4");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 15;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 5
            col = new DataColumn("Felt5");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 1;
            col.DefaultValue = "N";
            tmpTable.Columns.Add(col);

            // Felt 6
            col = new DataColumn("Felt6");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 20;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 7
            col = new DataColumn("Felt7");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 8;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 8
            col = new DataColumn("Felt8");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 2;
            col.DefaultValue = "75";
            tmpTable.Columns.Add(col);

            // Felt 9
            col = new DataColumn("Felt9");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 16;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            // Felt 10
            col = new DataColumn("Felt10");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 3;
            col.DefaultValue = "001";
            tmpTable.Columns.Add(col);

            // Felt 11
            col = new DataColumn("Felt11");
            col.DataType = System.Type.GetType("System.String");
            col.AllowDBNull = false;
            col.MaxLength = 35;
            col.DefaultValue = "";
            tmpTable.Columns.Add(col);

            return tmpTable;
        }
        /// <summary>
        /// Joins the contents of the source files, in array order, into one target file. The method
        /// returns true only when every copy finishes. With an empty array it creates an empty
        /// target file and returns true.
        /// </summary>
        public bool merge_files(string _to_file, string[] _from_files)
        {
            bool tmpret_val = false;
            try
            {
                // File.Create makes a new target or truncates an existing one, so any earlier
                // content of _to_file is lost before the first source is read.
                using (FileStream output = File.Create(_to_file))
                {
                    foreach (string file in _from_files)
                    {
                        using (FileStream input = File.OpenRead(file))
                        {
                            // Each source is appended at the current end of the output stream.
                            // With sources A and B, the target holds A's bytes followed by B's.
                            input.CopyTo(output);
                        }
                    }
                }
                tmpret_val = true;
            }
            catch
            {
                // Any exception, such as a missing source or a locked target, gives false. The
                // target file may already hold the sources copied before the failure.
                tmpret_val = false;
            }
            return tmpret_val;
        }
        /// <summary>
        /// Deletes the given files in array order and returns false as soon as one deletion throws.
        /// Files deleted before that point stay deleted, and later files are not tried.
        /// </summary>
        public bool delete_files(string[] _from_files)
        {
            bool tmpret_val = false;
            try
            {
                foreach (string file in _from_files)
                {
                    // File.Delete does not throw when the file does not exist, so a path that is
                    // already gone does not make the method return false.
                    File.Delete(file);
                }
                tmpret_val = true;
            }
            catch
            {
                tmpret_val = false;
            }
            return tmpret_val;
        }
        /// <summary>
        /// Copies a single source file into a newly created or truncated target. Unlike the array
        /// overload, this one has no catch, so any I/O exception reaches the caller.
        /// </summary>
        public void merge_files(string _to_file, string _from_files)
        {
            using (FileStream output = File.Create(_to_file))
            {
                using (FileStream input = File.OpenRead(_from_files))
                {
                    input.CopyTo(output);
                }
            }
        }
        /// <summary>
        /// Writes the rows of _dtSearch as a CSV file through GemFileFunctionsFunc.CreateCsvFile,
        /// using the separator, code page and decimal settings from the form's controls. It returns
        /// true on success and also when the table is empty. For an empty table no file is written
        /// and _fileName stays "". It returns false if any step throws.
        /// </summary>
        private bool CreateBankFile(DataTable _dtSearch)
        {
            bool tmpRetval = false;

            _fileName = "";


            // The wait form is created before the try block. It is closed and disposed either in
            // the catch block on failure or in the finally block on success, so it is closed
            // exactly once on each path.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Skriver CSV fil...til bank [START]", 500);

            try
            {
                // Only a table with at least one row leads to a file. An empty table still counts
                // as success.
                if (_dtSearch.Rows.Count > 0)
                {
                    // The form is disabled while the file is written. It is enabled again on both
                    // the success path and the failure path.
                    this.Enabled = false;
                    //- create file
                    SettingCSV tmpSetting = new SettingCSV();
                    // The separator combo's selected index is cast directly to
                    // GemBox.Spreadsheet.CsvType, so the order of the combo items must match the
                    // order of the enum values. buSaveOpsat_Click stores this same index.
                    tmpSetting.TypeSCV = (GemBox.Spreadsheet.CsvType)this.cbPrisFilTegnAdskiller.SelectedIndex;
                    // The code page comes from the text of the character-set combo. Text that is
                    // not an integer makes int.Parse throw, and the method then returns false.
                    tmpSetting.CodePage = (int.Parse(this.cbPrisFilTegnsat.Text));
                    tmpSetting.CountLinesToDef = 0;
                    tmpSetting.ReadToTable = "";
                    tmpSetting.ParseNumbers = false;
                    // Every value is quoted, numbers are not parsed, and together with
                    // ColumnHeaders set to false below, no header row is written.
                    tmpSetting.AlwaysQuoteValues = true;
                    tmpSetting.FileToRead = "";
                    tmpSetting.DecimalSeperator = this.cbPrisFilDecimal.Value.ToString();
                    tmpSetting.ColumnHeaders = false;
                    tmpSetting.StartRow = 1 ;

                    int tmpCount = 1;
                    // The path is the output folder text, then "B_", the active id, today's short
                    // date with "/" replaced by "-", "_", a counter and ".tmp". The folder text is
                    // joined directly, so it must end with a backslash, which buOutPutDir_Click
                    // adds. Only slashes are replaced, so a culture whose short date uses another
                    // separator keeps that separator in the name.
                    _fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + tmpCount.ToString() + ".tmp";
                    if (File.Exists(_fileName))
                    {
                        // The counter goes up until the name is free. If the files ending in
                        // _1.tmp and _2.tmp exist, the new file ends in _3.tmp.
                        while (File.Exists(_fileName))
                        {
                            tmpCount++;
                            _fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + tmpCount.ToString() + ".tmp";
                        }
                    }
                    // Any exception from writing the CSV jumps to the catch block with the form
                    // still disabled. The catch block enables it again.
                    GemFileFunctionsFunc.CreateCsvFile(_fileName, tmpSetting, _dtSearch);
                    this.Enabled = true;
                    tmpRetval = true;
                }
                else
                {
                    tmpRetval = true;
                }
            }
            catch
            {
                // On failure the wait form shows the error text before it closes. The finally
                // block skips its own close because tmpRetval is false.
                tmpRetval = false;
                this.Enabled = true;
                _runWaitForm.settext1("Skriver CSV fil...til bank [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                // This block runs on both paths but only acts on success, including the
                // empty-table case, so the wait form is not disposed twice.
                if (tmpRetval)
                {
                    _runWaitForm.settext1("Skriver CSV fil...til bank [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }

            return tmpRetval;
        }
        /// <summary>
        /// Writes _dtSearch to a new ".tmp" file with one text line per row, made by joining every
        /// column's string value in column order. It uses the same file naming, wait form handling,
        /// empty-table result and error handling as CreateBankFile. The column order of the table
        /// decides the layout of each line.
        /// </summary>
        private bool CreateBankFile_lines(DataTable _dtSearch)
        {
            bool tmpRetval = false;

            _fileName = "";
            TextWriter tw = null;


            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Skriver CSV fil...til bank [START]", 500);

            try
            {
                if (_dtSearch.Rows.Count > 0)
                {
                    this.Enabled = false;
                    //- create file

                    int tmpCount = 1;
                    // The name is built the same way as in CreateBankFile, with the counter raised
                    // until no file of that name exists.
                    _fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + tmpCount.ToString() + ".tmp";
                    if (File.Exists(_fileName))
                    {
                        while (File.Exists(_fileName))
                        {
                            tmpCount++;
                            _fileName = this.tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + tmpCount.ToString() + ".tmp";
                        }
                    }

                    string thisLine = "";
                    // The writer opens in append mode, but the loop above picked a name that does
                    // not exist, so the file starts empty. The writer uses StreamWriter's default
                    // encoding, not the code page chosen on the form.
                    tw = new StreamWriter(_fileName, true);
                    foreach (DataRow dr in _dtSearch.Rows)
                    {
                        thisLine = "";
                        foreach (DataColumn dc in _dtSearch.Columns)
                        {
                            // Values are joined with no separator and no padding, so any fixed
                            // width in the output line must already be present in the cell values.
                            // With "K020" in Felt1 and "12" in Felt2, the line starts "K02012".
                            thisLine += dr[dc].ToString();
                        }
                        // A row whose columns all join to an empty string writes no line. The
                        // flush after each row pushes the written lines to the file as they are
                        // written.
                        if (thisLine != "") tw.WriteLine(thisLine);
                        tw.Flush();
                    }
                    tw.Close();
                    tw.Dispose();


                    this.Enabled = true;
                    tmpRetval = true;
                }
                else
                {
                    tmpRetval = true;
                }
            }
            catch
            {
                tmpRetval = false;
                // tw is only set once the file is opened, so a failure during naming leaves it
                // null and there is nothing to dispose.
                if (tw != null)
                {
                    tw.Dispose();
                }
                this.Enabled = true;
                _runWaitForm.settext1("Skriver CSV fil...til bank [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (tmpRetval)
                {
                    _runWaitForm.settext1("Skriver CSV fil...til bank [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }

            return tmpRetval;
        }



        /// <summary>
        /// Lets the user pick the output folder and stores it in the "ExportDir" key of the
        /// "SettingLandaroBank" section for the active id. The value is written as soon as the
        /// dialog is confirmed, without waiting for buSaveOpsat_Click.
        /// </summary>
        private void buOutPutDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog tmpDialog = new FolderBrowserDialog();
            tmpDialog.Description = "Angiv sti og navn på export fil";
            tmpDialog.SelectedPath = this.tbOutPutDir.Text;
            if (tmpDialog.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is added because the bank file methods join this text
                // directly with the file name. If the folder text does not end in a backslash, the
                // file name is joined straight onto the last folder name.
                this.tbOutPutDir.Text = tmpDialog.SelectedPath + "\\";
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "ExportDir", this.tbOutPutDir.Text);
            }
        }
        /// <summary>
        /// Saves every export setting to the current company's ini section. A write failure is
        /// shown to the user.
        /// </summary>
        private void buSaveOpsat_Click(object sender, EventArgs e)
        {
            try
            {
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "ExportDir", this.tbOutPutDir.Text);
                // The separator is stored as the combo's index, the same number CreateBankFile
                // casts to CsvType, so a changed item order changes what a stored value means.
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "Adskiller", this.cbPrisFilTegnAdskiller.SelectedIndex.ToString());
                // The character-set text is stored as typed, and CreateBankFile later parses it as
                // an integer code page.
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "Tegnsat", this.cbPrisFilTegnsat.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "Decimal", this.cbPrisFilDecimal.Value.ToString());
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "Format", this.cbBankFormat.Value.ToString());
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "RegNr", this.tbPayFromRegno.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "Konto", this.tbPayFromKonto.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "Finanskonto", this.cbFinansKonto.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "FinanskontoNavn", this.cbFinansNavn.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "TextReceiver", this.tbTextToReceiver.Text);
                int tmpTemp = 0;
                // The checkbox is stored as "1" when checked and "0" otherwise.
                tmpTemp = (this.cbBilagInText.Checked == true ? 1 : 0);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId, "BilagInText", tmpTemp.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Opsætningen blev ikke gemt: " + ex.Message);
            }
        }
        /// <summary>
        /// On F5 in an editable account-number combo, shows the account search dialog and copies
        /// the chosen account number into the combo. The account list is read from the database
        /// only while _dtFinans has no rows, so later presses reuse the loaded table. _dtFinans
        /// must already be a table, even an empty one, because its Rows are read before any load.
        /// </summary>
        private void cbFinansKonto_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo tmpCombo = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5)
            {
                if (!tmpCombo.ReadOnly)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                    // If the database returns no accounts, _dtFinans stays empty and the next F5
                    // queries the database again.
                    if (_dtFinans.Rows.Count == 0)
                        _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult tmpResult = DialogResult.None;
                    // The search runs over the "KontoNr" column, starting from the combo's current
                    // text.
                    string tmpThisValue = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, tmpCombo.Text, ref tmpResult, "KontoNr");
                    // The combo only changes when the dialog ends with OK and returns a non-empty
                    // value. Cancelling, or choosing nothing, leaves the text as it was.
                    if (tmpResult == DialogResult.OK)
                    {
                        if (tmpThisValue != "")
                            tmpCombo.Text = tmpThisValue;
                    }
                }
            }
        }
        /// <summary>
        /// Works like cbFinansKonto_KeyDown, sharing the same cached _dtFinans. It searches the
        /// "Beskrivelse" column, so the value copied into the combo is the one search_of_accounts
        /// returns for that column.
        /// </summary>
        private void cbFinansNavn_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo tmpCombo = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5)
            {
                if (!tmpCombo.ReadOnly)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                    if (_dtFinans.Rows.Count == 0)
                        _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult tmpResult = DialogResult.None;
                    string tmpThisValue = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, tmpCombo.Text, ref tmpResult, "Beskrivelse");
                    if (tmpResult == DialogResult.OK)
                    {
                        if (tmpThisValue != "")
                            tmpCombo.Text = tmpThisValue;
                    }
                }
            }
        }
        /// <summary>
        /// Appends a new message to an existing error text on its own line. "" plus "- A" gives "-
        /// A". "- A" plus "- B" gives "- A", a newline, then "- B".
        /// </summary>
        private string MakeNewErrorText(string _thisError, string _newError)
        {
            string tmpNewError = "";
            if (_thisError == "")
            {
                tmpNewError = _newError;
            }
            else
            {
                tmpNewError = _thisError + Environment.NewLine + _newError;
            }
            return tmpNewError;
        }
        /// <summary>
        /// Validates one grid row for export according to its Betalingsform cell and returns true
        /// only if the checks for that payment form pass. Each failed check appends one message to
        /// the row's ErrorText cell. Within a branch, later checks run only while the earlier ones
        /// passed, so a row gains at most one new message per call. Payment forms other than
        /// KUN_BETALS, KUN_BETALS_UDLAND and FIK return false and add no message.
        /// </summary>
        private bool CheckThisCreditorPayment(UltraGridRow _thisRow)
        {
            BetalingsForm tmpBF = BetalingsForm.KUN_SEDLE;
            bool tmpRetVal = false;
            int tmpB = 0;
            try
            {
                // A value that is not an integer leaves tmpB at 0, and 0 is then cast to
                // BetalingsForm.
                int.TryParse(_thisRow.Cells["Betalingsform"].Value.ToString(), out tmpB);
                tmpBF = (BetalingsForm)tmpB;
                // A domestic account payment needs a registration number of at least 4 characters
                // that parses as a positive int. It also needs an account number that parses as a
                // positive long. "0400" passes the first check, while "400" fails on length and
                // "abcd" fails on the parse.
                if (tmpBF == BetalingsForm.KUN_BETALS)
                {
                    tmpRetVal = true;
                    decimal tmpValBelob = new decimal(0,0,0,false,2);
                    decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out tmpValBelob);
                    string tmpValReg = _thisRow.Cells["BankRegNr"].Value.ToString();
                    int tmpINTReg = 0;
                    int.TryParse(_thisRow.Cells["BankRegNr"].Value.ToString(), out tmpINTReg);
                    // The length check uses the raw cell text, so leading zeros count toward the 4
                    // characters.
                    if ( (tmpValReg.Length < 4) || (tmpINTReg <= 0))
                    {
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i registeringsnummer");
                        tmpRetVal = false;
                    }
                    // The account number is checked only after the registration number passed.
                    // This keeps the row to a single message.
                    if (tmpRetVal == true)
                    {
                        string tmpValKontoNr = _thisRow.Cells["BankKontoNr"].Value.ToString();
                        long tmpINTKonto = 0;
                        long.TryParse(_thisRow.Cells["BankKontoNr"].Value.ToString(), out tmpINTKonto);
                        if (tmpINTKonto <= 0)
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i kontonummer");
                            tmpRetVal = false;
                        }
                    }
                }
                // This check is separate from the one above, so a KUN_BETALS row also passes
                // through it. That row matches neither this branch nor the FIK branch, and the
                // value set above stays as it is.
                if (tmpBF == BetalingsForm.KUN_BETALS_UDLAND)
                {
                    tmpRetVal = true;
                    decimal tmpValBelob = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out tmpValBelob);
                    string tmpSWIFT = _thisRow.Cells["BankSWITFT"].Value.ToString();
                    string tmpIBAN = _thisRow.Cells["BankIBAN"].Value.ToString();

                    // A foreign payment only needs non-empty text in the "BankSWITFT" and
                    // "BankIBAN" cells. Their format is not checked, and the IBAN is checked only
                    // when the SWIFT is present.
                    if (tmpSWIFT == "")
                    {
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i switftnummer");
                        tmpRetVal = false;
                    }
                    if (tmpRetVal == true)
                    {
                        if (tmpIBAN == "")
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i ibannummer");
                            tmpRetVal = false;
                        }
                    }
                }
                else if (tmpBF == BetalingsForm.FIK)
                {
                    // A FIK payment is checked according to BankOcrArtId. Only the values 1 and 3
                    // are accepted, and they differ only in the required length of FIK_ID: 15 for
                    // 1 and 16 for 3.
                    tmpRetVal = true;
                    decimal tmpValBelob = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_thisRow.Cells["PayBelobVAL"].Value.ToString(), out tmpValBelob);
                    int tmpINTOCRART_ID = -1;
                    // TryParse sets its output to 0 when parsing fails, so the initial -1 never
                    // remains. A cell that is not a number is treated as type 0 and falls to the
                    // unsupported-type message.
                    int.TryParse(_thisRow.Cells["BankOcrArtId"].Value.ToString(), out tmpINTOCRART_ID);

                    // Type 1: the creditor number must be at least 7 characters and a positive
                    // int. FIK_ID must be a positive long, exactly 15 characters long, and equal
                    // to CalcCheckCiffer of its first 14 characters.
                    if (tmpINTOCRART_ID == 1)
                    {
                        string tmpValKontoNr = _thisRow.Cells["BankCreditorNoOCR"].Value.ToString();
                        int tmpINTKonto = 0;
                        int.TryParse(tmpValKontoNr, out tmpINTKonto);
                        // The creditor number is parsed as an int, so a number above 2147483647,
                        // such as "9999999999", fails the parse. It then counts as 0 and gets the
                        // account-number message.
                        if ( (tmpValKontoNr.Length < 7) || (tmpINTKonto <= 0) )
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i kreditor FI kontonummer");
                            tmpRetVal = false;
                        }
                        if (tmpRetVal == true)
                        {
                            string tmpFIID = _thisRow.Cells["FIK_ID"].Value.ToString();
                            long tmpFIIntID = 0;
                            long.TryParse(tmpFIID, out tmpFIIntID);
                            if (tmpFIIntID <= 0)
                            {
                                _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer");
                                tmpRetVal = false;
                            }
                            if (tmpRetVal == true)
                            {
                                // The check passes only when the string CalcCheckCiffer returns
                                // for the first 14 characters equals the whole 15-character
                                // FIK_ID, digit for digit.
                                if(tmpFIID.Length == 15)
                                {
                                    string tmpCheckVal = _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 14);
                                    string tmpNewFIID = GlobalFunctionsFunc.CalcCheckCiffer(tmpCheckVal);
                                    if (tmpFIID != tmpNewFIID)
                                    {
                                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (checkciffer)");
                                        tmpRetVal = false;
                                    }
                                }
                                else
                                {
                                    _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (Skal være 15 ciffer langt)");
                                    tmpRetVal = false;
                                }
                            }
                        }
                    }
                    else if (tmpINTOCRART_ID == 3)
                    {
                        // Type 3 uses the same creditor number rule as type 1. FIK_ID must be 16
                        // characters long and equal CalcCheckCiffer of its first 15 characters.
                        string tmpValKontoNr = _thisRow.Cells["BankCreditorNoOCR"].Value.ToString();
                        int tmpINTKonto = 0;
                        int.TryParse(tmpValKontoNr, out tmpINTKonto);
                        if ((tmpValKontoNr.Length < 7) || (tmpINTKonto <= 0))
                        {
                            _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i kreditor FI kontonummer");
                            tmpRetVal = false;
                        }
                        if (tmpRetVal == true)
                        {
                            string tmpFIID = _thisRow.Cells["FIK_ID"].Value.ToString();
                            long tmpFIIntID = 0;
                            long.TryParse(tmpFIID, out tmpFIIntID);
                            if (tmpFIIntID <= 0)
                            {
                                _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer");
                                tmpRetVal = false;
                            }
                            if (tmpRetVal == true)
                            {
                                // A FIK_ID that parses but has the wrong length gets a message
                                // with the required length instead of being checked against
                                // CalcCheckCiffer.
                                if (tmpFIID.Length == 16)
                                {
                                    string tmpCheckVal = _thisRow.Cells["FIK_ID"].Value.ToString().Substring(0, 15);
                                    string tmpNewFIID = GlobalFunctionsFunc.CalcCheckCiffer(tmpCheckVal);
                                    if (tmpFIID != tmpNewFIID)
                                    {
                                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (checkciffer)");
                                        tmpRetVal = false;
                                    }
                                }
                                else
                                {
                                    _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- Fejl i identifikationsnummer (Skal være 16 ciffer langt)");
                                    tmpRetVal = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other OCR type, including one that could not be parsed, is rejected
                        // with a message.
                        _thisRow.Cells["ErrorText"].Value = MakeNewErrorText(_thisRow.Cells["ErrorText"].Value.ToString(), "- FI Type understøttes ikke i Landaro bankmodul");
                        tmpRetVal = false;
                    }
                }
            }
            catch
            {
                // Any exception, for example a missing column or a null cell value, returns false
                // without adding a message to ErrorText.
                tmpRetVal = false;
            }
            return tmpRetVal;
        }
    }
}
