/*
 * Imports CSV files produced by scanners from a configured local folder and turns their rows into
 * sales order lines, work order lines or lines for a separate CSV line import. ImportFiles first
 * moves each .csv file into a Processing subfolder. processing_files then handles each file there
 * in turn: BuildLineList loads the import profile and its file settings, reads the file into a
 * DataTable and maps rows to FilesFromScanner_Line objects, and AddLines creates the lines. Each
 * step reports problems by adding MsgList entries to the static SingleFileMsgList, and any entry
 * with BreakSwitch set sends the file to the Error folder instead of Done. The static settings,
 * storage location profile id and mail recipient are read by these methods, so they are expected
 * to be set before ImportFiles runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GemBox.Spreadsheet;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
using ImportCsvLineFunc = Landaro.Functions.ImportCsvLineFunc;
using SalesFunctions = Landaro.Functions.SalesFunctions;
using WoFunctions = Landaro.Functions.WoFunctions;
using product_static_list = Landaro.Utilities.ProductEnities.product_static_list;
using db_conn = Landaro.DAL.db_conn;
using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;

namespace Landaro.ImportDef.Classes
{
    /// <summary>
    /// All state is static, so the class acts as one shared import session. Two runs at the same
    /// time would write into the same message lists and replace each other's import profile. The
    /// public methods BuildLineList, AddLines, BuildFileData and GetFilProfileSettings can be
    /// called on their own, but their messages still land in SingleFileMsgList.
    /// </summary>
    public class FilesFromScannerImport
    {
        /// <summary>
        /// Messages are added here after each file and nothing in this class clears the list.
        /// The mail sent for a file contains only that file's messages, taken from SingleFileMsgList.
        /// </summary>
        public static List<Functions.MsgList> FullMsgList = new List<Functions.MsgList>();
        /// <summary>
        /// Holds the messages for the file being processed. processing_files replaces it with a new
        /// list before each file, and BuildFileData, BuildLineList, AddLines and ValidateFileProfil
        /// append to it. Whether a file counts as failed is decided only by scanning this list for
        /// BreakSwitch entries.
        /// </summary>
        public static List<Functions.MsgList> SingleFileMsgList = new List<Functions.MsgList>();
        /// <summary>
        /// Supplies the local folder to import from (FtpSettings.Ftp_LocalFolder) and the id of the
        /// import profile that Build_ImportProfil loads. ImportFiles does nothing when this is null
        /// or the folder is empty.
        /// </summary>
        public static Forms.FilesFromScannerSettings _FilesFromScannerSettings = new Forms.FilesFromScannerSettings();
        /// <summary>
        /// Replaced by Build_ImportProfil at the start of each BuildLineList call. Its Name is
        /// written into every message, and its DefaultVareNr is the fallback product number when a
        /// scanned EAN matches no product.
        /// </summary>
        public static Forms.ImportDef_dbRow _ImportProfil = new Forms.ImportDef_dbRow();
        /// <summary>
        /// Passed to ImportCsvLineFunc.AddCsvLine for type 3 lines. It stays 0 unless a caller sets
        /// it.
        /// </summary>
        public static int StorageLocationFilProfileId = 0;
        /// <summary>
        /// Recipient of the per-file message mail sent by processing_files. It stays empty unless a
        /// caller sets it.
        /// </summary>
        public static string ErrorLogEmailTo = "";

        /// <summary>
        /// Entry point of an import run. It moves the waiting .csv files into
        /// LocalFolder\Processing and then calls processing_files, which works on everything in
        /// Processing. Files left there by an earlier interrupted run are therefore processed as
        /// well. _runWaitForm is only used when WithLoader is true, so a caller without a loader
        /// may pass null.
        /// </summary>
        public static void ImportFiles(WaitFormSmall _runWaitForm, bool WithLoader)
        {
            // When the settings are missing or no local folder is configured, the method returns
            // at once and logs nothing.
            if (_FilesFromScannerSettings != null
                && !string.IsNullOrEmpty(_FilesFromScannerSettings.FtpSettings.Ftp_LocalFolder))
            {
                string LocalFolder = _FilesFromScannerSettings.FtpSettings.Ftp_LocalFolder;

                // A configured folder that does not exist is also skipped silently.
                if (Directory.Exists(LocalFolder))
                {
                    try
                    {
                        // An empty local folder skips only the move step. processing_files below
                        // still runs, so leftovers in Processing are still imported.
                        if (!IsDirectoryEmpty(LocalFolder, "*.csv"))
                        {
                            // Only bare file names are kept. Every path below is rebuilt from
                            // LocalFolder and the name.
                            var FileList = Directory.GetFiles(LocalFolder, "*.csv").Select(Path.GetFileName).ToArray();
                            int FileCounter = 0;

                            foreach (var FileName in FileList)
                            {
                                // For a three-letter extension pattern such as "*.csv",
                                // Directory.GetFiles also returns names whose extension only
                                // starts with "csv", for example ".csvx". This check keeps just
                                // the names that really end in .csv, compared without regard to
                                // case or trailing spaces.
                                if (FileName.ToLower().Trim().EndsWith(".csv"))
                                {
                                    // FileCounter is raised only when the loader is shown, so
                                    // without a loader it stays 0.
                                    if (WithLoader)
                                        _runWaitForm.SetLoaderText("Kopier filer til indlæsning [" + FileCounter++ +
                                                                   " / " + FileList.Length + "]");

                                    // The path ends in a separator, so Directory refers to the
                                    // Processing folder itself. Create makes it if it is missing
                                    // and does nothing if it exists.
                                    FileInfo Processing = new FileInfo(LocalFolder + "\\" + @"Processing" + @"\");
                                    Processing.Directory.Create();
                                    // Re-checks the source, because the file may have been removed
                                    // between the listing and this move.
                                    if (File.Exists(LocalFolder + "\\" + FileName))
                                    {
                                        // File.Move throws when the target exists. A name clash in
                                        // Processing is avoided by giving the moved file a random
                                        // prefix.
                                        if (File.Exists(Processing.FullName + "\\" + FileName))
                                        {
                                            // rnd.Next(10000) gives 0 to 9999, so "scan.csv" may
                                            // become "4721_scan.csv". The prefix may repeat, in
                                            // which case File.Move throws and the catch below ends
                                            // the whole run.
                                            Random rnd = new Random();
                                            File.Move(LocalFolder + "\\" + FileName,
                                                Processing.FullName + "\\" + rnd.Next(10000).ToString() + "_" +
                                                FileName);
                                        }
                                        else
                                            File.Move(LocalFolder + "\\" + FileName,
                                                Processing.FullName + "\\" + FileName);
                                    }
                                }
                            }
                        }

                        // Runs after all moves. Any exception during a move skips this call,
                        // because both sit in the same try.
                        processing_files(LocalFolder, _runWaitForm, WithLoader);
                    }
                    catch (Exception OVEREXVEB)
                    {
                        // The timestamp is DateTime.Now as text with "/" and spaces turned into
                        // "_" and ":" removed, so it can serve in a file name. The exception is
                        // passed on to the mail logger and not rethrown.
                        Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "oio_import.cs oio_files (#get_files)", OVEREXVEB, "");
                    }
                }
            }
        }

        /// <summary>
        /// Processes each .csv file in LocalFolder\Processing in turn. For each file it resets
        /// SingleFileMsgList, builds and adds the lines, and picks a result. It then mails that
        /// file's messages and moves the file to Done (OK), Error (Cancel), Ignore (Ignore) or back
        /// into LocalFolder (any other result). Files are processed one after another and share the
        /// static message lists, so the order of steps inside the loop matters.
        /// </summary>
        private static void processing_files(string LocalFolder, WaitFormSmall _runWaitForm, bool WithLoader)
        {
            if (Directory.Exists(LocalFolder + @"\" + @"Processing" + @"\"))
            {
                // An empty Processing folder means nothing to do. Directory entries matching the
                // pattern also count as non-empty, see IsDirectoryEmpty.
                if (!IsDirectoryEmpty(LocalFolder + @"\" + @"Processing" + @"\", "*.csv"))
                {
                    // The file list is fixed here. Files arriving in Processing during the loop
                    // wait for the next run.
                    var FileList = Directory.GetFiles(LocalFolder + @"\" + @"Processing" + @"\", "*.csv")
                        .Select(Path.GetFileName).ToArray();
                    int FileCounter = 0;
                    // Declared once outside the loop, so a value from one file stays in place
                    // until the next assignment.
                    DialogResult result = DialogResult.None;
                    foreach (var FileName in FileList)
                    {
                        // A fresh list per file keeps each mail and each BreakSwitch check limited
                        // to this file. FullMsgList keeps the history.
                        SingleFileMsgList = new List<Functions.MsgList>();
                        if (WithLoader)
                            _runWaitForm.SetLoaderText("Indlæser file [" + FileCounter++ + " / " + FileList.Length +
                                                       "]");
                        // Set from result further down, and then used only for its directory and
                        // FullName.
                        FileInfo Will_Be_Moved = null;


                        //filen eksistere
                        if (File.Exists(LocalFolder + @"\" + @"Processing" + @"\" + FileName))
                        {
                            try
                            {
                                // BuildLineList catches its own exceptions and reports row
                                // problems as BreakSwitch messages. It returns the lines that
                                // parsed, which may be fewer than the rows in the file.
                                List<FilesFromScanner_Line> Insert_List = BuildLineList(
                                    LocalFolder + @"\" + @"Processing" + @"\" + FileName, _runWaitForm, "AutoImport", WithLoader);

                                // Any BreakSwitch message from reading or parsing stops the file
                                // before any line is created. One bad row therefore sends the
                                // whole file to Error with nothing imported.
                                List<Functions.MsgList> WithBreakList = SingleFileMsgList.Where(w => w.BreakSwitch).ToList();
                                if (WithBreakList.Count() == 0)
                                {
                                    // Reached only when reading gave no BreakSwitch message. An
                                    // empty Insert_List, as from a file with no rows, creates
                                    // nothing and ends as OK, so the file moves to Done.
                                    AddLines(Insert_List, _runWaitForm, WithLoader);

                                    //Har der været breakSwith i med dataen i filen
                                    WithBreakList = SingleFileMsgList.Where(w => w.BreakSwitch).ToList();
                                    // The list is scanned again because AddLines appends its own
                                    // messages. Lines before a failing one have already been
                                    // handed to CreateInvoiceLine or CreateOpenWoLine, so a file
                                    // that ends up in Error may still have produced some lines.
                                    if (WithBreakList.Count() == 0)
                                        result = DialogResult.OK;
                                    else
                                        result = DialogResult.Cancel;
                                }
                                else
                                    result = DialogResult.Cancel;

                                // The per-file messages are added to the run history before the
                                // mail is built below.
                                if (SingleFileMsgList.Count > 0)
                                    FullMsgList.AddRange(SingleFileMsgList);
                            }
                            catch (Exception OVEREXVEB)
                            {
                                Log_files.DebugErrorDialoge("", OVEREXVEB);
                                // An exception escaping BuildLineList, AddLines or the list
                                // handling marks the file Ignore, and it moves to the Ignore
                                // folder.
                                result = DialogResult.Ignore;
                            }
                        }

                        // The mail holds only the messages for this file, and is sent only when
                        // this file produced any.
                        if (SingleFileMsgList.Count > 0)
                        {
                            // Each message becomes one block of lines: file name, then type, label
                            // and name, then the short text, text and extra text, each followed by
                            // a blank line, and a dashed separator at the end.
                            StringBuilder MsgText = new StringBuilder();
                            foreach (var item in SingleFileMsgList)
                            {
                                // The file name is written again for each message, so a file with
                                // three messages shows it three times.
                                MsgText.AppendLine("Filenavn: " + FileName + Environment.NewLine);
                                MsgText.AppendLine(item.Type + " | " + item.NameLabel + " | " + item.Name +
                                                   Environment.NewLine);
                                MsgText.AppendLine(item.ShortText + Environment.NewLine);
                                MsgText.AppendLine(item.Text + Environment.NewLine);
                                MsgText.AppendLine(item.ExtraText + Environment.NewLine);
                                MsgText.AppendLine("-------------------" + Environment.NewLine);
                                MsgText.AppendLine();
                            }

                            string SendText = MsgText.ToString();
                            // Sent to ErrorLogEmailTo with the fixed subject "Fil fra scanner".
                            // The trailing false is passed unchanged to SendErrorMail.
                            Log_files.SendErrorMail("noreply@mailer.example", "LANDARO Business+", ErrorLogEmailTo,
                                "Fil fra scanner", SendText, false);
                        }

                        // Picks the target folder from result. For any other result, such as None,
                        // FileInfo(LocalFolder) has no trailing separator, so its FullName is
                        // LocalFolder itself. The file then moves back into the folder ImportFiles
                        // reads, and the next run picks it up again.
                        if (result == DialogResult.OK)
                            Will_Be_Moved = new FileInfo(LocalFolder + @"\" + @"Done" + @"\");
                        else if (result == DialogResult.Cancel)
                            Will_Be_Moved = new FileInfo(LocalFolder + @"\" + @"Error" + @"\");
                        else if (result == DialogResult.Ignore)
                            Will_Be_Moved = new FileInfo(LocalFolder + @"\" + @"Ignore" + @"\");
                        else if (result == DialogResult.None)
                            Will_Be_Moved = new FileInfo(LocalFolder);
                        else
                            Will_Be_Moved = new FileInfo(LocalFolder);


                        // Makes sure the target folder exists. For the LocalFolder case, Directory
                        // is the parent of LocalFolder, which already exists, so the call does
                        // nothing.
                        Will_Be_Moved.Directory.Create();

                        // An existing file of the same name in the target folder would make
                        // File.Move throw, so a random 0 to 9999 prefix is added instead, as in
                        // ImportFiles. Outside any try, a failure here propagates out of
                        // processing_files to the catch in ImportFiles.
                        if (!File.Exists(Will_Be_Moved.FullName + "\\" + FileName))
                            File.Move(LocalFolder + @"\" + @"Processing" + @"\" + FileName,
                                Will_Be_Moved.FullName + "\\" + FileName);
                        else
                        {
                            Random rnd = new Random();
                            File.Move(LocalFolder + @"\" + @"Processing" + @"\" + FileName,
                                Will_Be_Moved.FullName + "\\" + rnd.Next(10000).ToString() + "_" + FileName);
                        }


                    }
                }
            }
        }

        /// <summary>
        /// True when no file or directory in path matches searchpattern. Only the top level is
        /// searched, and the search stops at the first match found.
        /// </summary>
        private static bool IsDirectoryEmpty(string path, string searchpattern)
        {
            return !Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
        }



        /// <summary>
        /// Reads a CSV file into a DataTable using the delimiter type, code page, target table and
        /// decimal separator from the profile's file settings. ParseNumbers is off, so cells come
        /// back as text and BuildLineList parses them itself. A null or empty path or a missing
        /// file returns an empty table and adds no message, and the file then counts as OK with no
        /// lines. A read failure also returns an empty table, but adds a BreakSwitch message, so
        /// the file goes to Error.
        /// </summary>
        public static DataTable BuildFileData(string FilePath, FilProfileSettings _FileSettings)
        {
            DataTable dtBuiledFileData = new DataTable();

            try
            {

                if (!string.IsNullOrEmpty(FilePath) && File.Exists(FilePath))
                {
                    // The SettingCSV is filled from _FileSettings field by field. The values set
                    // to fixed constants here ignore what the profile holds for them.
                    Landaro.GemDocuments.SettingCSV _SettingCSV = new Landaro.GemDocuments.SettingCSV();
                    _SettingCSV.TypeSCV = (CsvType)_FileSettings.TypeSCV;
                    _SettingCSV.CodePage = _FileSettings.CodePage;
                    // 0 is passed for the number of lines used to define the layout, whatever the
                    // profile's CountLinesToDef says.
                    _SettingCSV.CountLinesToDef = 0;
                    _SettingCSV.ReadToTable = _FileSettings.ReadToTable;
                    _SettingCSV.ParseNumbers = false;
                    _SettingCSV.FileToRead = FilePath;
                    _SettingCSV.DecimalSeperator = _FileSettings.DecimalSeperator;
                    // ColumnHeaders is fixed to false on the SettingCSV, while the profile's own
                    // ColumnHeaders value is passed separately as the third argument below.
                    _SettingCSV.ColumnHeaders = false;

                    // FileToRead was set to FilePath just above, so the path and the settings
                    // refer to the same file.
                    dtBuiledFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(_SettingCSV.FileToRead,
                        _SettingCSV, _FileSettings.ColumnHeaders);
                }
            }
            catch (Exception FEJLMSGEX)
            {
                // Shows or logs the exception through DebugErrorDialoge, then records it as a
                // per-file message.
                Log_files.DebugErrorDialoge("", FEJLMSGEX);

                var _msr = new Landaro.Functions.MsgList();
                _msr.Type = "ERROR";
                _msr.NameLabel = "Import profil";
                _msr.Name = _ImportProfil.Name;
                _msr.ShortText = "Fil kunne ikke indlæses";
                _msr.Text = "Filen kunne ikke indlæses via importprofil " + _ImportProfil.Name +
                            Environment.NewLine + "Fejlbesked: " + Environment.NewLine + FEJLMSGEX.Message;
                // ExtraText names the path the file will have after processing_files moves it to
                // Error. Replace changes every "Processing" in the path, so a folder elsewhere in
                // the path with that name would change too.
                _msr.ExtraText = FilePath.Replace("Processing", "Error");
                // BreakSwitch makes processing_files skip AddLines and move the file to Error.
                _msr.BreakSwitch = true;
                SingleFileMsgList.Add(_msr);
            }

            return dtBuiledFileData;
        }

        /// <summary>
        /// Builds one FilesFromScanner_Line per row of the file. It first reloads the import
        /// profile and its file settings, so a change to the profile takes effect from the next
        /// file on. Columns named A to G feed type, reference number, EAN, quantity, date, device
        /// name and note, and other columns are ignored. A row that fails to parse adds a
        /// BreakSwitch message and is left out, and the other rows are still returned. camefrom is
        /// not used in the method body.
        /// </summary>
        public static List<FilesFromScanner_Line> BuildLineList(string FilePath, WaitFormSmall _runWaitForm, string camefrom,
            bool WithLoader)
        {
            // Build_ImportProfil, called right after this, replaces _ImportProfil before
            // GetFilProfileSettings reads its setting and definition bytes.
            List<FilesFromScanner_Line> RS_lines = new List<FilesFromScanner_Line>();

            //Build import profil
            Build_ImportProfil();

            // When the profile has no setting file, or reading it fails, this returns a
            // FilProfileSettings with default values, and BuildFileData works from those.
            FilProfileSettings _FileSettings = GetFilProfileSettings(_ImportProfil.ImportSettingFile, _ImportProfil.ImportDefFile, _ImportProfil.ImportFileType, FilePath);

            try
            {
                // The whole read runs inside a db_conn instance that the using block disposes
                // afterwards.
                using (new DAL.db_conn())
                {
                    // Never null. On any problem it is an empty table, and the row loop below is
                    // then skipped.
                    DataTable dt = BuildFileData(FilePath, _FileSettings);
                    //All rows in DataTable
                    if (dt.Rows.Count > 0)
                    {
                        int row_Counter = 0;
                        int row_count = dt.Rows.Count;

                        if (_FileSettings.ColumnHeaders && row_count > 1 || row_count > 0)
                        {
                            // Each row is handled on its own. A failure skips only that row, and
                            // the loop goes on.
                            foreach (DataRow dr in dt.Rows)
                            {
                                try
                                {
                                    // row_Counter is passed as it is and is not increased in this
                                    // loop.
                                    if (WithLoader)
                                        wait_form.set_counter(row_Counter, row_count, ref _runWaitForm, "Laver linjer: ");

                                    try
                                    {
                                        // Defaults for cells the file lacks: type 0 (which
                                        // AddLines ignores), quantity 1 and the current time as
                                        // date.
                                        FilesFromScanner_Line _FilesFromScanner_Line = new FilesFromScanner_Line()
                                        {
                                            type = 0,
                                            reference_number = "",
                                            quantity = 1,
                                            ean =  "",
                                            date = DateTime.Now,
                                            device_name = "",
                                            note  =  ""
                                        };

                                        // Cells are matched by column name, not by position. A
                                        // file read with other column names yields only the
                                        // default values for those fields.
                                        for (int i = 0; i < dt.Columns.Count; i++)
                                        {
                                            if (dt.Columns[i].ColumnName == "A")
                                            {
                                                // int.Parse throws on an empty or non-numeric cell.
                                                // The catch below then records the row as an error,
                                                // and the row is not added.
                                                _FilesFromScanner_Line.type = int.Parse(Convert.ToString(dr.ItemArray[i]));
                                            }
                                            else if (dt.Columns[i].ColumnName == "B")
                                            {
                                                // Kept as text. AddLines turns it into the order
                                                // number with int.TryParse, and a non-numeric value
                                                // there means the line is skipped.
                                                _FilesFromScanner_Line.reference_number = Convert.ToString(dr.ItemArray[i]);
                                            }
                                            else if (dt.Columns[i].ColumnName == "C")
                                            {
                                                _FilesFromScanner_Line.ean = Convert.ToString(dr.ItemArray[i]);
                                            }
                                            else if (dt.Columns[i].ColumnName == "D")
                                            {
                                                // The dot is swapped for the current culture's
                                                // decimal separator before parsing, so "2.5"
                                                // parses as 2.5.
                                                _FilesFromScanner_Line.quantity = decimal.Parse(Convert.ToString(dr.ItemArray[i]).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                            }
                                            else if (dt.Columns[i].ColumnName == "E")
                                            {
                                                // DateTime.Parse uses the current culture, so a
                                                // value such as "03/04/2024" is read by the
                                                // machine's date order. An invalid value throws and
                                                // drops the row.
                                                _FilesFromScanner_Line.date = DateTime.Parse(Convert.ToString(dr.ItemArray[i]));
                                            }                                                
                                            else if (dt.Columns[i].ColumnName == "F")
                                            {
                                                _FilesFromScanner_Line.device_name = Convert.ToString(dr.ItemArray[i]);
                                            }
                                            else if (dt.Columns[i].ColumnName == "G")
                                            {
                                                _FilesFromScanner_Line.note = Convert.ToString(dr.ItemArray[i]);
                                            }
                                        }

                                        // Added only when every mapped cell parsed, so a row is
                                        // kept whole or not at all.
                                        RS_lines.Add(_FilesFromScanner_Line);
                                                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        // Parse failures of a single row land here, marked
                                        // "(id:1)" in the text, and the message carries
                                        // BreakSwitch so the file will go to Error.
                                        var _msr = new Landaro.Functions.MsgList();
                                        _msr = new Landaro.Functions.MsgList();
                                        _msr.Type = "ERROR";
                                        _msr.NameLabel = "Import profil";
                                        _msr.Name = _ImportProfil.Name;
                                        _msr.ShortText = "Ukendt fejl";
                                        _msr.Text =
                                            "Der er sket en ukendt fejl i import af en fil via importprofil " +
                                            _ImportProfil.Name + Environment.NewLine + "Fejlbesked (id:1): " +
                                            Environment.NewLine + ex.Message;
                                        _msr.ExtraText = FilePath.Replace("Processing", "Error");
                                        _msr.BreakSwitch = true;
                                        SingleFileMsgList.Add(_msr);

                                    }
                                }
                                catch (Exception rowEx)
                                {
                                    // Catches exceptions from outside the cell parsing, such as
                                    // the loader update, and marks them "(id:2)" to tell them
                                    // apart from parse errors.
                                    var _msr = new Landaro.Functions.MsgList();
                                    _msr = new Landaro.Functions.MsgList();
                                    _msr.Type = "ERROR";
                                    _msr.NameLabel = "Import profil";
                                    _msr.Name = _ImportProfil.Name;
                                    _msr.ShortText = "Ukendt fejl";
                                    _msr.Text =
                                        "Der er sket en ukendt fejl i import af en fil via importprofil " +
                                        _ImportProfil.Name + Environment.NewLine + "Fejlbesked (id:2): " +
                                        Environment.NewLine + rowEx.Message;
                                    _msr.ExtraText = FilePath.Replace("Processing", "Error");
                                    _msr.BreakSwitch = true;
                                    SingleFileMsgList.Add(_msr);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the row loop are only shown or logged, and no message is added.
                // The lines collected so far are returned, and the file is not marked as failed by
                // this path.
                Log_files.DebugErrorDialoge("", ex);
            }



            return RS_lines;
        }


        /// <summary>
        /// Creates an order line for each scanner line according to its type: 1 adds a sales order
        /// line, 2 adds a work order line, and 3 collects the line for ImportCsvLineFunc, which is
        /// called once after the loop. Any other type, including the default 0, is skipped without
        /// a message. Each problem adds a BreakSwitch message and the loop moves on to the next
        /// line, so one failure does not stop the others. With WithLoader the method opens and
        /// closes its own wait form.
        /// </summary>
        public static void AddLines(List<FilesFromScanner_Line> Insert_Items, WaitFormSmall _runWaitForm, bool WithLoader)
        {
            // Written into the avance field of every sales order line before
            // calc_sales_line_avance recalculates it.
            int sales_res_price_pct = 100;

            using (new DAL.db_conn())
            {
                // Remembers the form this method created, so the catch closes only that form and
                // never the caller's.
                WaitFormSmall ownWaitForm = null;
                try
                {

                    if (WithLoader)
                    {
                        // The caller's _runWaitForm is replaced by a new form for the length of
                        // this method. The form passed in is not updated here.
                        _runWaitForm = new WaitFormSmall();
                        ownWaitForm = _runWaitForm;
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Loading.. [ Opretter ]..", 500);
                    }

                    int counter = 0;
                    string tt = "";
                    // Formats the current time as, for example, "2024-03-05_14-07-09". Neither
                    // this nor DonePath is read later in the method.
                    string FileNameDatePart = String.Format("{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now);
                    string DonePath = tt + @"\" + @"DONE" + @"\" + FileNameDatePart;

                    // Type 3 lines collect here as semicolon-joined text and are passed on
                    // together after the loop.
                    var ParseCsv = new List<string>();

                    foreach (FilesFromScanner_Line _Insert_Line in Insert_Items)
                    {
                        counter++;

                        if (WithLoader)
                        {
                            wait_form.set_counter(counter, Insert_Items.Count, ref _runWaitForm, "Opretter linjer: ");
                        }

                        // A line whose type is not 1, 2 or 3 matches no case and is dropped
                        // without any message.
                        switch (_Insert_Line.type)
                        {
                            //salgsordre linje
                            case 1:

                                // reference_number > ordre nummer
                                //quantity > Antal
                                //ean > varenr. Eventuelt kan man sende et fast varenr med i den foreach man vil have brugt til alle. Hvis man har brug 
                                //date > dato 
                                //device_name > scannernavn

                                int RefrenceNo = 0;

                                // A reference that is not a positive whole number leaves
                                // RefrenceNo at 0 or below, and the line is skipped without a
                                // message.
                                int.TryParse(_Insert_Line.reference_number, out RefrenceNo);
                                if (RefrenceNo > 0)
                                {
                                    //Vi finder ordren i Landaro
                                    short NextLineNrFak = 0;
                                    FAKHVD_TMP FakHvd = new FAKHVD_TMP();
                                    // The connection string comes from EF_Tools.ChangeConnStr. The
                                    // context is disposed before the line is built, so FakHvd is
                                    // used below as a detached entity.
                                    using (LandaroSalesOrdersEntities state = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                    {
                                        // The order is matched by company and document number.
                                        // FirstOrDefault returns null when no order matches, which
                                        // replaces the placeholder object created above.
                                        FakHvd = state.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == RefrenceNo);

                                        if (FakHvd != null)
                                        {
                                            // The next line number is the highest existing LinieNr
                                            // plus one. For example, lines numbered 0, 1 and 2
                                            // give 3. An order with no lines keeps 0. It is looked
                                            // up again for each scanner line.
                                            var TestLine = state.FAKLIN_TMP.OrderByDescending(ob => ob.LinieNr)
                                                .FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == FakHvd.id);

                                            // The prefix ++ raises LinieNr on the loaded entity
                                            // and uses the new value. The context is not saved in
                                            // this block.
                                            if (TestLine != null)
                                                NextLineNrFak = (short)(++TestLine.LinieNr);
                                        }
                                    }


                                    // A missing order falls through to the "findes ikke" message
                                    // further down.
                                    if (FakHvd != null)
                                    {

                                        //Produktets tal er default 0...
                                        short LineType = 0;
                                        string VareNr = "";
                                        int VareGruppe = 0;
                                        decimal Antal = 1;
                                        decimal VareKøbsPris = 0.00M;
                                        decimal list_price = 0.00M;
                                        decimal Pris = 0.00M;
                                        decimal MomsPct = 0.00M;
                                        decimal Moms = 0.00M;
                                        decimal Ialt = 0.00M;
                                        string Enhed = "";
                                        decimal RabatPct = 0.00M;

                                        //Hvis datoen er tom eller mindre end minimum vil vi have dags dato
                                        if (_Insert_Line.date <= DateTime.MinValue)
                                            _Insert_Line.date = DateTime.Now.Date;

                                        // The EAN from the scanner is tried first as the product
                                        // number.
                                        VareNr = _Insert_Line.ean;
                                        // The second argument true and the tag string are passed
                                        // unchanged to ProductTools.
                                        product_static_list _product_static_list = ProductTools.GetStaticProductByNo(_Insert_Line.ean, true, "(#FilesFromScannetImport01)");
                                       
                                        if (_product_static_list == null)
                                        {
                                            // When the EAN matches no product, the profile's
                                            // DefaultVareNr is tried instead. The error message
                                            // below then names this number, not the EAN.
                                            VareNr = _ImportProfil.DefaultVareNr;
                                            _product_static_list = ProductTools.GetStaticProductByNo(VareNr, true, "(#FilesFromScannetImport02)");
                                        }

                                        // Only a found product leads to a line. Otherwise a
                                        // "Produkt ... findes ikke" message is added and nothing
                                        // is created.
                                        if (_product_static_list != null)
                                        {
                                            // LineType stays 0 unless a product is found, and a
                                            // line is only built after this point.
                                            LineType = 1;
                                            VareNr = _product_static_list.VareNr;
                                            VareGruppe = _product_static_list.Gruppe.HasValue
                                                ? _product_static_list.Gruppe.Value
                                                : 0;

                                            // The scanned quantity replaces the default of 1. With
                                            // column D missing it is the 1 set in BuildLineList.
                                            Antal = _Insert_Line.quantity;

                                            //Vare kost og salgspriser
                                            VareKøbsPris =
                                                _product_static_list.StdKost
                                                    .GetValueOrDefault();
                                            // list_price is filled from the product's
                                            // StdKostDiscount, while VareKøbsPris above takes
                                            // StdKost. GetValueOrDefault turns a missing value
                                            // into 0.
                                            list_price =
                                                _product_static_list.StdKostDiscount
                                                    .GetValueOrDefault();
                                            // The sales price is the product's standard sales
                                            // price. No customer or order pricing is applied here.
                                            Pris =
                                                _product_static_list.StdSalg
                                                    .GetValueOrDefault();

                                            //Vi finder den momssats der svare til priserne
                                            MomsPct = FakHvd.MomsPct.GetValueOrDefault();
                                            // Moms and Ialt start at 0 and are filled by the
                                            // calculation calls after the line is built.
                                            Moms = 0.00M;
                                            Ialt = 0.00M;

                                            Enhed = _product_static_list.Enhedsalg;
                                            RabatPct = 0.00M;

                                            // Turns the two-character sequences backslash-n and
                                            // backslash-r in the stored product name into real
                                            // line break characters.
                                            string VareBeskrivelse = _product_static_list.Navn.Replace("\\n", "\n")
                                                .Replace("\\r", "\r");
                                            // Most fields get fixed empty or zero values. Order,
                                            // document number, line number, product, prices, VAT
                                            // rate and tax code come from the order header and the
                                            // product. LevAntal is set to the same quantity as
                                            // Antal.
                                            FAKLIN_TMP Fak = new FAKLIN_TMP
                                            {
                                                Company = GlobalVar.ActiveId,
                                                FakHvd_id = FakHvd.id,
                                                BilagsNr = FakHvd.BilagsNr,
                                                BilagsType = 4,
                                                LeveringsDato = _Insert_Line.date,
                                                LinieType = LineType,
                                                LinieNr = NextLineNrFak,
                                                VareNr = VareNr,
                                                VareGruppe = VareGruppe,
                                                Betegnelse = VareBeskrivelse,
                                                Antal = Antal,
                                                LevAntal = Antal,
                                                FakAntal = 0.00M,
                                                FlgseddelAntal = 0.00M,
                                                LevAntal_tmp = 0.00M,
                                                OrdreAntal = 0.00M,
                                                RestAntal = 0.00M,
                                                VareKøbsPris = VareKøbsPris,
                                                list_price = list_price,
                                                Pris = Pris,
                                                MomsPct = MomsPct,
                                                Moms = Moms,
                                                Ialt = Ialt,
                                                RabatPct = RabatPct,
                                                c_date = DateTime.Now,
                                                Enhed = Enhed,
                                                note = "",
                                                came_from = "",
                                                VareMomsKode = 0,
                                                VareSalgsFinansNr = "",
                                                VareForbrugFinansNr = "",
                                                LagerFinansNr = "",
                                                VægtPrEnhed = 0.00M,
                                                LagerKode = 0,
                                                Lokation = "",
                                                IntrastatLøbeNr = 0.00M,
                                                TransaktionsArt = "F",
                                                TransportMåde = "",
                                                Lager = "",
                                                BatchNr = "",
                                                SnBnKode = 0,
                                                AfgiftPrEnhed = 0.00M,
                                                EkspNr = "",
                                                StrTab = 0,
                                                StrKod = 0,
                                                Varetype = 0,
                                                HovedVareNr = "",
                                                InColli = false,
                                                avance = sales_res_price_pct,
                                                identification_id = 0,
                                                line_action = 0,
                                                AfgiftPrEnhedRV = 0.00M,
                                                AfgiftPrLine = 0.00M,
                                                AfgiftPrLineRV = 0.00M,
                                                line_type_more = 0,
                                                time_entry_id = 0,
                                                Dim = "",
                                                serial_number = "",
                                                batch_number = "",
                                                remark = "",
                                                NetWeight = 0.00M,
                                                GrossWeight = 0.00M,
                                                tax_code = FakHvd.tax_code
                                            };

                                            //Beregning i linjer
                                            order_calculate.calc_sales_line_price_RV(FakHvd, Fak);
                                            // The calculation order matters: price first, then
                                            // line total, then excise, then VAT. Each step works
                                            // on values the step before it filled into Fak.
                                            order_calculate.calc_sales_line_total(Fak);
                                            order_calculate.calc_sales_line_excise_total(FakHvd, Fak);
                                            order_calculate.calc_sales_line_vat_total(Fak, true);

                                            // An exception from the margin calculation is ignored,
                                            // and the line is still created with the margin from
                                            // the earlier steps.
                                            try
                                            {
                                                // cal_avance_from from the sales settings selects
                                                // the value that the margin is computed from.
                                                Landaro.Utilities.order_calculate.calc_sales_line_avance(Fak, Landaro.Parameters.sales_settings.cal_avance_from);
                                            }
                                            catch
                                            {

                                            }

                                            // The line returned by CreateInvoiceLine replaces Fak.
                                            // Nothing after this point reads it.
                                            Fak = SalesFunctions.CreateInvoiceLine(FakHvd, Fak);

                                        }
                                        else
                                        {
                                            // Raised when neither the EAN nor the default product
                                            // number is found. Text holds the scanner line joined
                                            // by semicolons, so it can be put back into a file by
                                            // hand.
                                            var _msr = new Landaro.Functions.MsgList();
                                            _msr = new Landaro.Functions.MsgList();
                                            _msr.Type = "ERROR";
                                            _msr.NameLabel = "Salgsordre linje import";
                                            _msr.Name = _ImportProfil.Name;
                                            _msr.ShortText = "Produkt " + VareNr + " findes ikke.";
                                            _msr.Text = _Insert_Line.type + ";" + _Insert_Line.reference_number + ";" +
                                                        _Insert_Line.ean + ";" + _Insert_Line.quantity + ";" +
                                                        _Insert_Line.date + ";" + _Insert_Line.device_name + ";" +
                                                        _Insert_Line.note;

                                            _msr.ExtraText = "";
                                            _msr.BreakSwitch = true;
                                            SingleFileMsgList.Add(_msr);
                                        }
                                    }
                                    else
                                    {
                                        // The order number parsed, but no sales order with that
                                        // number exists for the active company.
                                        var _msr = new Landaro.Functions.MsgList();
                                        _msr = new Landaro.Functions.MsgList();
                                        _msr.Type = "ERROR";
                                        _msr.NameLabel = "Salgsordre import";
                                        _msr.Name = _ImportProfil.Name;
                                        _msr.ShortText = "Salgsordre med " + RefrenceNo + " findes ikke.";
                                        _msr.Text = _Insert_Line.type + ";" + _Insert_Line.reference_number + ";" +
                                                    _Insert_Line.ean + ";" + _Insert_Line.quantity + ";" +
                                                    _Insert_Line.date + ";" + _Insert_Line.device_name + ";" +
                                                    _Insert_Line.note;

                                        _msr.ExtraText = "";
                                        _msr.BreakSwitch = true;
                                        SingleFileMsgList.Add(_msr);
                                    }
                                }
                                break;
                            //arbejdsorde linje
                            case 2:

                                // reference_number > ordre nummer
                                //quantity > Antal
                                //ean > varenr. Eventuelt kan man sende et fast varenr med i den foreach man vil have brugt til alle. Hvis man har brug 
                                //date > dato 
                                //device_name > scannernavn

                                int RefrenceNoWo = 0;

                                // Same rule as for sales orders: a reference that is not a
                                // positive whole number drops the line without a message.
                                int.TryParse(_Insert_Line.reference_number, out RefrenceNoWo);
                                if (RefrenceNoWo > 0)
                                {
                                    //Vi finder ordren i Landaro
                                    short NextLineNrWo = 0;
                                    OPGHVD_TMP WoHvd = new OPGHVD_TMP();
                                    // Work orders are read through a different context than sales
                                    // orders, with its own connection string.
                                    using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities state = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        // Matched by company and document number. A null result
                                        // leads to the "Arbejdsordre ... findes ikke" message
                                        // below.
                                        WoHvd = state.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == RefrenceNoWo);

                                        if (WoHvd != null)
                                        {
                                            // Same next line number rule as for sales orders:
                                            // highest LinieNr plus one, or 0 for an order without
                                            // lines.
                                            var TestLine = state.OPGLIN_TMP.OrderByDescending(ob => ob.LinieNr)
                                                .FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == WoHvd.Id);

                                            if (TestLine != null)
                                                NextLineNrWo = (short)(++TestLine.LinieNr);
                                        }
                                    }

                                    // Everything from the date default to the product fallback
                                    // repeats the sales order steps, with the work order header in
                                    // place of the sales order header.
                                    if (WoHvd != null)
                                    {

                                        //Produktets tal er default 0...
                                        short LineType = 0;
                                        string VareNr = "";
                                        int VareGruppe = 0;
                                        decimal Antal = 1;
                                        decimal VareKøbsPris = 0.00M;
                                        decimal list_price = 0.00M;
                                        decimal Pris = 0.00M;
                                        decimal MomsPct = 0.00M;
                                        decimal Moms = 0.00M;
                                        decimal Ialt = 0.00M;
                                        string Enhed = "";
                                        decimal RabatPct = 0.00M;

                                        //Hvis datoen er tom eller mindre end minimum vil vi have dags dato
                                        if (_Insert_Line.date <= DateTime.MinValue)
                                            _Insert_Line.date = DateTime.Now.Date;

                                        VareNr = _Insert_Line.ean;
                                        // The lookup tags are the same as in the sales case, so a
                                        // log entry with a tag does not show which case produced
                                        // it.
                                        product_static_list _product_static_list = ProductTools.GetStaticProductByNo(_Insert_Line.ean, true, "(#FilesFromScannetImport01)");
                                        
                                        if (_product_static_list == null)
                                        {
                                            VareNr = _ImportProfil.DefaultVareNr;
                                            _product_static_list = ProductTools.GetStaticProductByNo(VareNr, true, "(#FilesFromScannetImport02)");
                                        }

                                        // Only a found product leads to a work order line.
                                        if (_product_static_list != null)
                                        {
                                            LineType = 1;
                                            VareNr = _product_static_list.VareNr;
                                            VareGruppe = _product_static_list.Gruppe.HasValue
                                                ? _product_static_list.Gruppe.Value
                                                : 0;
                                            // The scanned quantity, or 1 when the file had no
                                            // quantity column.
                                            Antal = _Insert_Line.quantity;

                                            //Vare kost og salgspriser
                                            VareKøbsPris =
                                                _product_static_list.StdKost
                                                    .GetValueOrDefault();
                                            list_price =
                                                _product_static_list.StdKostDiscount
                                                    .GetValueOrDefault();
                                            Pris =
                                                _product_static_list.StdSalg
                                                    .GetValueOrDefault();

                                            //Vi finder den momssats der svare til priserne
                                            MomsPct = WoHvd.MomsPct.GetValueOrDefault();
                                            // The VAT rate comes from the work order header. Moms
                                            // and Ialt are filled by the calculations after the
                                            // line is built.
                                            Moms = 0.00M;
                                            Ialt = 0.00M;

                                            Enhed = _product_static_list.Enhedsalg;
                                            RabatPct = 0.00M;

                                            // Same line break conversion as for sales lines.
                                            string VareBeskrivelse = _product_static_list.Navn.Replace("\\n", "\n")
                                                .Replace("\\r", "\r");
                                            // avance is set to the fixed 100 here and not to
                                            // sales_res_price_pct. No tax_code is set on work
                                            // order lines.
                                            OPGLIN_TMP Fak = new OPGLIN_TMP
                                            {
                                                Company = GlobalVar.ActiveId,
                                                wo_head_id = WoHvd.Id,
                                                BilagsNr = WoHvd.BilagsNr,
                                                BilagsType = 4,
                                                LeveringsDato = _Insert_Line.date,
                                                LinieType = LineType,
                                                LinieNr = NextLineNrWo,

                                                VareNr = VareNr,
                                                VareGruppe = VareGruppe,
                                                Betegnelse = VareBeskrivelse,
                                                Antal = Antal,
                                                LevAntal = Antal,
                                                OrdreAntal = 0.00M,
                                                RestAntal = 0.00M,
                                                VareKøbsPris = VareKøbsPris,
                                                list_price = list_price,
                                                Pris = Pris,
                                                MomsPct = MomsPct,
                                                Moms = Moms,
                                                Ialt = Ialt,
                                                RabatPct = RabatPct,
                                                c_date = DateTime.Now,
                                                Enhed = Enhed,
                                                note = "",
                                                came_from = "",
                                                VareMomsKode = 0,
                                                VareSalgsFinansNr = "",
                                                VareForbrugFinansNr = "",
                                                LagerFinansNr = "",
                                                VægtPrEnhed = 0.00M,
                                                LagerKode = 0,
                                                Lokation = "",
                                                IntrastatLøbeNr = 0.00M,
                                                TransaktionsArt = "F",
                                                TransportMåde = "",
                                                Lager = "",
                                                BatchNr = "",
                                                SnBnKode = 0,
                                                AfgiftPrEnhed = 0.00M,
                                                EkspNr = "",
                                                StrTab = 0,
                                                StrKod = 0,
                                                Varetype = 0,
                                                HovedVareNr = "",
                                                InColli = false,
                                                avance = 100,
                                                identification_id = 0,
                                                line_action = 0,
                                                AfgiftPrEnhedRV = 0.00M,
                                                AfgiftPrLine = 0.00M,
                                                AfgiftPrLineRV = 0.00M,
                                                line_type_more = 0,
                                                time_entry_id = 0,
                                                Dim = "",
                                                serial_number = "",
                                                batch_number = "",
                                                remark = "",
                                                NetWeight = 0.00M,
                                                GrossWeight = 0.00M
                                            };


                                            //Beregning i linjer
                                            order_calculate.calc_workorder_line_total(Fak);
                                            // Work order lines run total, excise and VAT, with no
                                            // price step before them and no margin step after.
                                            order_calculate.calc_workorder_line_excise_total(WoHvd, Fak);
                                            order_calculate.calc_workorder_vat_total(Fak, true);

                                            string CreateOpenWoLineTxt = "";
                                            // A non-empty text returned through
                                            // CreateOpenWoLineTxt counts as failure. "Scanner" and
                                            // true are passed unchanged.
                                            WoFunctions.CreateOpenWoLine(WoHvd, ref Fak, ref CreateOpenWoLineTxt,
                                                true, "Scanner");

                                            // The message records the scanner line but not the
                                            // text returned by CreateOpenWoLine.
                                            if (!string.IsNullOrEmpty(CreateOpenWoLineTxt))
                                            {
                                                var _msr = new Landaro.Functions.MsgList();
                                                _msr = new Landaro.Functions.MsgList();
                                                _msr.Type = "ERROR";
                                                _msr.NameLabel = "Arbejdsordre linje import";
                                                _msr.Name = _ImportProfil.Name;
                                                _msr.ShortText = "Produkt " + VareNr + " findes ikke.";
                                                _msr.Text = _Insert_Line.type + ";" + _Insert_Line.reference_number +
                                                            ";" + _Insert_Line.ean + ";" + _Insert_Line.quantity + ";" +
                                                            _Insert_Line.date + ";" + _Insert_Line.device_name + ";" +
                                                            _Insert_Line.note;

                                                _msr.ExtraText = "";
                                                _msr.BreakSwitch = true;
                                                SingleFileMsgList.Add(_msr);
                                            }

                                        }
                                        else
                                        {
                                            // Raised when neither the EAN nor the default product
                                            // number is found for a work order line.
                                            var _msr = new Landaro.Functions.MsgList();
                                            _msr = new Landaro.Functions.MsgList();
                                            _msr.Type = "ERROR";
                                            _msr.NameLabel = "Arbejdsordre linje import";
                                            _msr.Name = _ImportProfil.Name;
                                            _msr.ShortText = "Produkt " + VareNr + " findes ikke.";
                                            _msr.Text = _Insert_Line.type + ";" + _Insert_Line.reference_number + ";" +
                                                        _Insert_Line.ean + ";" + _Insert_Line.quantity + ";" +
                                                        _Insert_Line.date + ";" + _Insert_Line.device_name + ";" +
                                                        _Insert_Line.note;

                                            _msr.ExtraText = "";
                                            _msr.BreakSwitch = true;
                                            SingleFileMsgList.Add(_msr);
                                        }
                                    }
                                    else
                                    {
                                        // The number parsed, but no work order with that number
                                        // exists for the active company.
                                        var _msr = new Landaro.Functions.MsgList();
                                        _msr = new Landaro.Functions.MsgList();
                                        _msr.Type = "ERROR";
                                        _msr.NameLabel = "Arbejdsordre import";
                                        _msr.Name = _ImportProfil.Name;
                                        _msr.ShortText = "Arbejdsordre med " + RefrenceNoWo + " findes ikke.";
                                        _msr.Text = _Insert_Line.type + ";" + _Insert_Line.reference_number + ";" +
                                                    _Insert_Line.ean + ";" + _Insert_Line.quantity + ";" +
                                                    _Insert_Line.date + ";" + _Insert_Line.device_name + ";" +
                                                    _Insert_Line.note;

                                        _msr.ExtraText = "";
                                        _msr.BreakSwitch = true;
                                        SingleFileMsgList.Add(_msr);
                                    }
                                }
                                break;
                            //Overfør til csv - indlæsning
                            case 3:

                                // The fields are joined with ";" in file order. quantity and date
                                // are turned into text with the current culture, so the date is
                                // written in the machine's format and not as it was in the file.
                                ParseCsv.Add(_Insert_Line.type + ";" + _Insert_Line.reference_number + ";" + _Insert_Line.ean + ";" + _Insert_Line.quantity + ";" + _Insert_Line.date + ";" + _Insert_Line.device_name + ";" + _Insert_Line.note);
                                break;
                        }

                    }

                    // ImportCsvLineFunc runs only when at least one type 3 line exists, and then
                    // once for all of them.
                    if (ParseCsv.Any())
                    {
                        char Seperator = ';';

                        // This local variable has the same name as the static field and takes its
                        // value.
                        int StorageLocationFilProfileId = Landaro.ImportDef.Classes.FilesFromScannerImport.StorageLocationFilProfileId;
                        // The separator passed here must match the ";" used to join the lines
                        // above.
                        ImportCsvLineFunc.AddCsvLine(ParseCsv, Seperator, StorageLocationFilProfileId);

                        // Messages from the CSV line import are copied into this file's list, so
                        // their BreakSwitch flags also decide whether the file goes to Error.
                        List<Functions.MsgList> MsgListForParseCsv= ImportCsvLineFunc.GetType3MsgList();

                        if (MsgListForParseCsv.Any())
                            SingleFileMsgList.AddRange(MsgListForParseCsv);
                    }

                    // Closes the form this method opened. On an exception the catch closes it
                    // instead.
                    if (WithLoader)
                    {
                        _runWaitForm.SetLoaderText("Opret kladde. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }

                catch (Exception ex)
                {
                    // Only a form this method created is closed. The caller's form is left open.
                    if (ownWaitForm != null)
                    {
                        ownWaitForm.CloseWaitForm(200);
                        ownWaitForm.Dispose();
                    }

                    // Any exception stops the remaining lines. It adds one BreakSwitch message, so
                    // the file goes to Error, and lines already created stay as they are.
                    Log_files.DebugErrorDialoge("", ex);

                    var _msr = new Landaro.Functions.MsgList();
                    _msr.Type = "ERROR";
                    _msr.NameLabel = "Linje import";
                    _msr.Name = _ImportProfil.Name;
                    _msr.ShortText = "Ukendt fejl";
                    _msr.Text = "Der er sket en ukendt fejl ved oprettelse af linjer via importprofil " +
                                _ImportProfil.Name + Environment.NewLine + "Fejlbesked: " +
                                Environment.NewLine + ex.Message;
                    _msr.ExtraText = "";
                    _msr.BreakSwitch = true;
                    SingleFileMsgList.Add(_msr);
                }
            }
        }


        /// <summary>
        /// Reads the profile's file settings from ImportSettingFile, which is parsed as a DataTable
        /// in XML form, and copies the values of its first row into a FilProfileSettings. A null
        /// setting file returns default settings. A file without rows shows an error message box
        /// and also returns defaults. Values that fail to parse become 0 or false. A missing column
        /// or another exception is shown or logged, and the settings filled up to that point are
        /// returned. ImportFileType is not used in the method body.
        /// </summary>
        public static FilProfileSettings GetFilProfileSettings(Byte[] ImportSettingFile, Byte[] ImportDefFile, int ImportFileType, string FilePath)
        {
            FilProfileSettings _FileSettings = new FilProfileSettings();
            DataTable dtSetting = new DataTable();

            if (ImportSettingFile != null)
            {
                try
                {

                    // The stream only wraps the byte array. ReadXml needs the XML to hold a schema
                    // or rows it can turn into columns.
                    MemoryStream stream = new MemoryStream(ImportSettingFile);
                    dtSetting.ReadXml(stream);

                    // The message box waits for the user even during an automatic import.
                    if (dtSetting.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.vendor.example",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The file being imported is recorded in the settings, along with the
                        // definition bytes when the profile has them.
                        _FileSettings.SelectedFileToImport = Convert.ToString(FilePath);

                        if (ImportDefFile != null) _FileSettings.ImportDefFile = ImportDefFile;

                        int TypeScv = 0;
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["TypeSCV"]), out TypeScv);
                        _FileSettings.TypeSCV = TypeScv;
                        // 0 selects ",", 1 selects ";" and 2 selects a tab. Any other value leaves
                        // ColumnSeperator at its default, while TypeSCV still takes the number and
                        // is what BuildFileData passes on as the CSV type.
                        if (TypeScv == 0) _FileSettings.ColumnSeperator = ",";
                        else if (TypeScv == 1) _FileSettings.ColumnSeperator = ";";
                        else if (TypeScv == 2) _FileSettings.ColumnSeperator = "\t";

                        // Kept as text. BuildFileData passes it to the CSV reader as it is.
                        _FileSettings.DecimalSeperator =
                            Convert.ToString(dtSetting.Rows[0]["DecimalSeperator"]);

                        int CodePage = 0;
                        // A missing or non-numeric value gives code page 0, and the CSV reader
                        // decides what 0 means.
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["CodePage"]), out CodePage);
                        _FileSettings.CodePage = CodePage;

                        bool temp = false;
                        // Stored here, though BuildFileData fixes ParseNumbers to false for the
                        // scanner import.
                        bool.TryParse(Convert.ToString(dtSetting.Rows[0]["ParseNumbers"]), out temp);
                        _FileSettings.ParseNumbers = temp;

                        _FileSettings.ReadToTable =
                            Convert.ToString(dtSetting.Rows[0]["ReadToTable"]);

                        // Stored here, though BuildFileData passes 0 for the scanner import.
                        int CountLinesToDef = 0;
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["CountLinesToDef"]), out CountLinesToDef);
                        _FileSettings.CountLinesToDef = CountLinesToDef;

                        _FileSettings.FileNameToRead =
                            Convert.ToString(dtSetting.Rows[0]["FileNameToRead"]);

                        // The byte columns are copied only when they hold a value. Otherwise the
                        // defaults from the FilProfileSettings constructor stay.
                        if (dtSetting.Rows[0]["FileToRead"] != DBNull.Value)
                            _FileSettings.FileToRead = (Byte[])dtSetting.Rows[0]["FileToRead"];

                        if (dtSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                            _FileSettings.ActionSettings = (Byte[])dtSetting.Rows[0]["ActionSettings"];


                        //Excel
                        bool tempColumnHeaders = false;
                        // The values from here on describe an Excel layout. Of these, only
                        // ColumnHeaders is used by BuildFileData.
                        bool.TryParse(Convert.ToString(dtSetting.Rows[0]["ColumnHeaders"]), out tempColumnHeaders);
                        _FileSettings.ColumnHeaders = tempColumnHeaders;

                        // NumberOfColumns and NumberOfRows fall back to 0 when missing or not
                        // numeric.
                        int NumberOfColumns = 0;
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["NumberOfColumns"]), out NumberOfColumns);
                        _FileSettings.NumberOfColumns = NumberOfColumns;

                        int NumberOfRows = 0;
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["NumberOfRows"]),
                            out NumberOfRows);
                        _FileSettings.NumberOfRows = NumberOfRows;

                        // Copied as text, with no checks.
                        _FileSettings.Resolution =
                            Convert.ToString(dtSetting.Rows[0]["Resolution"]);

                        // StartRow and StartColumn fall back to 0 in the same way.
                        int StartRow = 0;
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["StartRow"]),
                            out StartRow);
                        _FileSettings.StartRow = StartRow;

                        int StartColumn = 0;
                        int.TryParse(Convert.ToString(dtSetting.Rows[0]["StartColumn"]),
                            out StartColumn);
                        _FileSettings.StartColumn = StartColumn;
                    }
                }
                catch (Exception FEJLMSGEX)
                {
                    Log_files.DebugErrorDialoge("", FEJLMSGEX);
                }
            }

            // Never null. Callers always get an object, even when nothing could be read.
            return _FileSettings;
        }




        /// <summary>
        /// Maps the rows of a column definition table to ColumnSettings objects, one per row in
        /// table order. A null in DataToColoumn or ActionColoumn becomes false. A missing column or
        /// a type mismatch is logged by mail, and the method returns an empty list.
        /// </summary>
        private static List<Landaro.GemDocuments.ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<Landaro.GemDocuments.ColumnSettings> tmp_list = new List<Landaro.GemDocuments.ColumnSettings>();

            try
            {
                // Field<T> throws when a column is missing or holds another type, and the catch
                // below then handles it.
                tmp_list = dt.AsEnumerable().Select(row => new Landaro.GemDocuments.ColumnSettings
                {
                    FromFeltNavn = row.Field<string>("FromFeltNavn"),
                    FromFeltType = row.Field<string>("FromFeltType"),
                    DataFromFile = row.Field<string>("DataFromFile"),
                    DataToColoumn = row.Field<bool?>("DataToColoumn") ?? default,
                    ToFeltNavn = row.Field<string>("ToFeltNavn"),
                    ToFeltType = row.Field<string>("ToFeltType"),
                    ActionColoumn = row.Field<bool?>("ActionColoumn") ?? default
                }).ToList();

            }
            catch (Exception OVEREX)
            {
                // The log text names gen_product_list, so mail logs from this method appear under
                // that name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "ImportFilesFromScanner.cs gen_product_list (#FULL)", OVEREX, "");
            }

            return tmp_list;
        }


        /// <summary>
        /// Loads the import profile with the id from _FilesFromScannerSettings and stores it in
        /// _ImportProfil. For each returned row it builds a new object and replaces the field, so
        /// the last row wins. With no rows, the profile from an earlier call stays. Null numbers
        /// become 0. An exception is only shown or logged, so callers go on with whatever profile
        /// was loaded before.
        /// </summary>
        private static void Build_ImportProfil()
        {
            try
            {
                // A null _FilesFromScannerSettings makes this throw, and the catch below then
                // handles it.
                DataTable dt = DBImportDefFunc.GetImportDefBy_id(_FilesFromScannerSettings.ImportProfil_Id);

                // The eleven-part tuple lists the columns in the order the ImportDef_dbRow
                // properties are filled below. Item1 is Id and Item11 is CustomSettings.
                List<(int, int, string, string, int, int, Byte[], Byte[], string, int, string)> RS_list =
                    dt.AsEnumerable().Select(r => (r.Field<int?>("Id").HasValue ? r.Field<int>("Id") : 0,
                        r.Field<int?>("Company").HasValue ? r.Field<int>("Company") : 0,
                        r.Field<string>("Name"),
                        r.Field<string>("Text"),
                        r.Field<int?>("ImportType").HasValue ? r.Field<int>("ImportType") : 0,
                        r.Field<int?>("ImportFileType").HasValue ? r.Field<int>("ImportFileType") : 0,
                        r.Field<Byte[]>("ImportDefFile"),
                        r.Field<Byte[]>("ImportSettingFile"), 
                        r.Field<string>("DefaultVareNr"),
                        r.Field<int?>("ImportFixedBankFileType").HasValue ? r.Field<int>("ImportFixedBankFileType") : 0,
                        r.Field<string>("CustomSettings"))).ToList();

                foreach (var RS in RS_list)
                {
                    Forms.ImportDef_dbRow ImportDef_dbRow = new Forms.ImportDef_dbRow()
                    {
                        Id = RS.Item1,
                        Company = RS.Item2,
                        Name = RS.Item3,
                        Text = RS.Item4,
                        ImportType = RS.Item5,
                        ImportFileType = RS.Item6,
                        ImportDefFile = RS.Item7,
                        ImportSettingFile = RS.Item8,
                        DefaultVareNr = RS.Item9,
                        ImportFixedBankFileType = RS.Item10,
                        CustomSettings = RS.Item11
                    };

                    // Replaces the shared profile that BuildLineList, AddLines and the messages
                    // read.
                    _ImportProfil = ImportDef_dbRow;
                }
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("", ex);
            }
        }


        /// <summary>
        /// Checks one data row against the column mapping. Each mapped target field is tested on
        /// its value: Dato must parse as a date, annex_no, location_id and location_to_id as whole
        /// numbers, quantity and amount as decimals, and item_number may be at most 20 characters.
        /// Field names are compared without regard to case. With CheckOnlyFileProfile the check
        /// stops at the first bad value and adds one summary message. Otherwise it adds one message
        /// per bad value.
        /// </summary>
        private static bool ValidateFileProfil(DataRow _drImportFileData, List<Landaro.GemDocuments.ColumnSettings> ColumnSettings_list, string FilePath, bool CheckOnlyFileProfile, string item_number)
        {
            bool valid = true;

            // When no item number is given, it is taken from the first mapped column whose target
            // is item_number, so every message can name it. It stays empty when no column maps to
            // item_number.
            if (string.IsNullOrEmpty(item_number))
            {
                foreach (var _ColumnSettings in ColumnSettings_list)
                {
                    //Vi skal bruge item_number
                    string ToFeltNavn = _ColumnSettings.ToFeltNavn;
                    bool DataToColoumn = _ColumnSettings.DataToColoumn;

                    // Only columns with a target name and DataToColoumn set are checked. The
                    // single & evaluates both sides.
                    if (ToFeltNavn != "" & DataToColoumn)
                    {
                        // Indexing by FromFeltNavn throws when the row has no such column.
                        string dataval = _drImportFileData[_ColumnSettings.FromFeltNavn].ToString();

                        if (ToFeltNavn.ToLower() == ("item_number").ToLower())
                        {
                            item_number = dataval;
                            break;
                        }
                    }
                }
            }

            // Holds the text for the column under check. After the loop it is used in the summary
            // message when the check stopped early.
            var tHolderString = "";
            foreach (var _ColumnSettings in ColumnSettings_list)
            {
                // Both values are reset for each column, so each message describes only its own
                // column.
                valid = true;
                tHolderString = "";
                string ToFeltNavn = _ColumnSettings.ToFeltNavn;
                bool DataToColoumn = _ColumnSettings.DataToColoumn;

                if (ToFeltNavn != "" & DataToColoumn)
                {


                    string dataval = _drImportFileData[_ColumnSettings.FromFeltNavn].ToString();
                    // Each message starts with the item number and the raw value, for example
                    // "Varenummer: 1042" followed by "filedata: abc".
                    tHolderString = "Varenummer: " + item_number + Environment.NewLine + "filedata: " + dataval +
                                    Environment.NewLine;

                    // Parsing uses the current culture, the same as in BuildLineList.
                    if (ToFeltNavn.ToLower() == ("Dato").ToLower())
                    {
                        DateTime DT;
                        if (!DateTime.TryParse(Convert.ToString(dataval), out DT))
                        {
                            valid = false;
                            tHolderString += "Dato er ikke en valid dato";
                        }
                    }
                    else if (ToFeltNavn.ToLower() == ("annex_no").ToLower())
                    {
                        int intV;
                        if (!int.TryParse(Convert.ToString(dataval), out intV))
                        {
                            valid = false;
                            tHolderString += "BilagNr. skal være et helt tal";
                        }
                    }
                    else if (ToFeltNavn.ToLower() == ("item_number").ToLower())
                    {
                        // A value of exactly 20 characters passes, and 21 fails.
                        if (dataval.Length > 20)
                        {
                            valid = false;
                            tHolderString += "Varenummer må ikke være længere end 20 tegn";
                        }
                    }
                    else if (ToFeltNavn.ToLower() == ("quantity").ToLower())
                    {
                        decimal decV;
                        if (!decimal.TryParse(Convert.ToString(dataval), out decV))
                        {
                            valid = false;
                            tHolderString += "Antal skal være et helt tal eller et decimal tal";
                        }
                    }
                    else if (ToFeltNavn.ToLower() == ("location_id").ToLower())
                    {
                        int intV;
                        if (!int.TryParse(Convert.ToString(dataval), out intV))
                        {
                            valid = false;
                            tHolderString += "Lagersted  skal være et lokationene id i Landaro";
                        }
                    }
                    else if (ToFeltNavn.ToLower() == ("amount").ToLower())
                    {
                        decimal decV;
                        if (!decimal.TryParse(Convert.ToString(dataval), out decV))
                        {
                            valid = false;
                            tHolderString += "Kostpris skal være et helt tal eller et decimal tal";
                        }
                    }
                    else if (ToFeltNavn.ToLower() == ("location_to_id").ToLower())
                    {
                        int intV;
                        if (!int.TryParse(Convert.ToString(dataval), out intV))
                        {
                            valid = false;
                            tHolderString += "2.Lagersted skal være et lokationene id i Landaro";
                        }
                    }


                    // A failed check either ends the loop, in profile-only mode, or records the
                    // column and goes on.
                    if (!valid)
                    {
                        if (CheckOnlyFileProfile)
                        {
                            break;
                        }
                        else
                        {
                            // In full mode each invalid column adds its own BreakSwitch message
                            // pointing to the file's path in Error.
                            var _msr = new Landaro.Functions.MsgList();
                            _msr = new Landaro.Functions.MsgList();
                            _msr.Type = "ERROR";
                            _msr.NameLabel = "Import profil";
                            _msr.Name = _ImportProfil.Name;
                            _msr.ShortText = "Fil data";
                            _msr.Text = tHolderString;
                            _msr.BreakSwitch = true;
                            _msr.ExtraText = FilePath.Replace("Processing", "Error");
                            SingleFileMsgList.Add(_msr);
                        }

                    }

                }
            }

            //Error
            if (!valid && CheckOnlyFileProfile)
            {
                // Raised only when the loop stopped early on a bad value. The summary adds the
                // text of that value to a general note that the file does not match the file
                // setup.
                var _msr = new Landaro.Functions.MsgList();
                _msr = new Landaro.Functions.MsgList();
                _msr.Type = "ERROR";
                _msr.NameLabel = "Import profil";
                _msr.Name = _ImportProfil.Name;
                _msr.ShortText = "Fil / Filopsætningen";
                _msr.Text =
                    "Filen passer ikke med filopsætningen. Tjek indholdet i filen eller tjek filopsætningen i Import opsætning" +
                    Environment.NewLine + tHolderString;

                _msr.BreakSwitch = true;
                _msr.ExtraText = FilePath.Replace("Processing", "Error");
                SingleFileMsgList.Add(_msr);
            }

            // Returns the result of the last column checked. In profile-only mode that is the
            // column that failed.
            return valid;
        }
    }
}
