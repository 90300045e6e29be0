/*
 * Imports inventory journal lines from CSV files. ImportFiles can first download files by FTP,
 * then moves matching CSV files from the configured local folder into a Processing subfolder, and
 * processing_files handles every file found there. For each file, BuildLineList loads the import
 * profile and its stored file and column settings, reads the CSV into a DataTable, validates rows
 * and copies mapped columns onto new journal lines by reflection. AddToLinesJounal then inserts
 * the lines one by one. All shared data sits in static fields: the settings, the profile and
 * SingleFileMsgList, whose BreakSwitch messages decide whether a file is inserted and which folder
 * it moves to afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;
using Landaro.ImportDef.Forms;
using Landaro.Functions;
using static Landaro.Utilities.ProductEnities;
using System.Reflection;
using Infragistics.Win;
using Landaro.DAL.InventoryJournal_ClassLibrary;
using Landaro.Utilities.Resources;
using Landaro.Utilities.Loader;
using System.Windows.Forms;

using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
using SettingCSV = Landaro.GemDocuments.SettingCSV;
namespace Landaro.ImportDef.Classes
{
    /// <summary>
    /// Every member is static and the constructor is empty, so all callers share one set of
    /// settings, one profile and the same message lists. Two imports running at once would write to
    /// the same state.
    /// </summary>
    public class InventoryJournalImport
    {
        /// <summary>
        /// Each processed file's messages are appended here once its outcome is known. Within this
        /// class the list is only added to, so it grows across runs unless other code clears it.
        /// </summary>
        public static List<MsgList> FullMsgList = new List<MsgList>();
        /// <summary>
        /// Holds the messages for the file now being processed. processing_files replaces it with a
        /// new list before each file, and the other methods add to it. Any message with BreakSwitch
        /// set makes processing_files refuse the file.
        /// </summary>
        public static List<MsgList> SingleFileMsgList = new List<MsgList>();
        /// <summary>
        /// Must be filled before ImportFiles runs. It supplies the auto-import folder and file-name
        /// prefix, the FTP settings, the journal id, the sign option and the profile id read by
        /// Build_ImportProfil.
        /// </summary>
        public static InventoryJournalSettings _InventoryJournalSettings = new InventoryJournalSettings();
        /// <summary>
        /// Replaced by Build_ImportProfil at the start of every BuildLineList call. Its Name goes
        /// into every message, and its stored setting and column-definition blobs decide how files
        /// are read.
        /// </summary>
        public static ImportDef_dbRow _ImportProfil = new ImportDef_dbRow();

        public InventoryJournalImport()
        {

        }
        
        /// <summary>
        /// Entry point for an automatic run. The journal id and sign option are copied from the
        /// auto-import settings first, because BuildLineList and AddToLinesJounal read them from
        /// the top level of the settings object. Nothing else happens unless UseAutoImport is set.
        /// </summary>
        public static void ImportFiles(WaitFormSmall _runWaitForm)
        {
            _InventoryJournalSettings.Journal_Id = _InventoryJournalSettings.AutoImportSettings.Journal_Id;
            _InventoryJournalSettings.OppositeSign = _InventoryJournalSettings.AutoImportSettings.OppositeSign;

            if (_InventoryJournalSettings != null)
            {
                if (_InventoryJournalSettings.AutoImportSettings.UseAutoImport)
                {
                    // A failed download is only shown in a message box. The run then continues
                    // with whatever files are already in the local folder.
                    if (_InventoryJournalSettings.FtpSettings.Ftp_UseFtpImport)
                    {
                        try
                        {
                            Landaro.Functions.oio_toolbox.download_from_ftp(_InventoryJournalSettings.FtpSettings.Ftp_LocalFolder, _InventoryJournalSettings.FtpSettings.Ftp_ServerAddress, _InventoryJournalSettings.FtpSettings.Ftp_ServerFolder, _InventoryJournalSettings.FtpSettings.Ftp_Username, _InventoryJournalSettings.FtpSettings.Ftp_Password);
                        }
                        catch (Exception d)
                        {
                            Landaro.Utilities.LandaroMessageBox.Show(d.Message, "Download Error");
                        }
                    }

                    // If the local folder does not exist, the whole run is skipped, including any
                    // files still lying in Processing.
                    if (Directory.Exists(_InventoryJournalSettings.AutoImportSettings.LocalFolder))
                    {
                        try
                        {
                            // Only names that start with the configured prefix are considered.
                            // IsDirectoryEmpty uses the same pattern, so listing and moving are
                            // skipped when nothing matches.
                            if (!IsDirectoryEmpty(_InventoryJournalSettings.AutoImportSettings.LocalFolder, _InventoryJournalSettings.AutoImportSettings.FileStartsWith + "*.*"))
                            {
                                // Full paths are reduced to bare file names so each name can be
                                // joined to either the local folder or Processing below.
                                string[] Filelist = Directory.GetFiles(_InventoryJournalSettings.AutoImportSettings.LocalFolder, _InventoryJournalSettings.AutoImportSettings.FileStartsWith + "*.*").Select(path => Path.GetFileName(path)).ToArray();

                                int counter = 0;

                                foreach (string file in Filelist)
                                {
                                    // Only names ending in .csv, ignoring case and surrounding
                                    // spaces, are moved. Other files that match the prefix stay in
                                    // the local folder.
                                    if (file.ToLower().Trim().EndsWith(".csv"))
                                    {
                                        // The counter is post-incremented, so with three CSV files
                                        // the text shows 0 / 3, 1 / 3 and 2 / 3.
                                        _runWaitForm.SetLoaderText("Kopier filer til indlæsning [" + (counter++) + " / " + Filelist.Length + "]");

                                        // The FileInfo path ends in a separator and is used only
                                        // for its Directory, so the Create call below makes the
                                        // Processing subfolder under the local folder.
                                        FileInfo aDir = new FileInfo(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\");

                                        aDir.Directory.Create(); // If the directory already exists, this method does nothing.
                                        // Existence is checked again because the file can be gone
                                        // between listing and moving. A missing file is simply
                                        // skipped.
                                        if (File.Exists(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\" + file))
                                        {
                                            // If Processing already holds a file of that name, the
                                            // moved file gets a random prefix from 0 to 9999 plus
                                            // an underscore (for example 4711_stock.csv), so the
                                            // move does not collide with the existing file.
                                            if (File.Exists(aDir.FullName + "\\" + file))
                                            {
                                                Random rand = new Random();
                                                File.Move(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\" + file, aDir.FullName + "\\" + rand.Next(10000) + "_" + file);
                                            }
                                            else
                                            {
                                                File.Move(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\" + file, aDir.FullName + "\\" + file);
                                            }
                                        }
                                    }
                                }
                            }

                            // This runs even when no new files were moved, so files still in
                            // Processing from an earlier run are handled as well.
                            processing_files(_runWaitForm);
                        }
                        catch (Exception getfilesEx)
                        {
                            // An exception while moving files also skips processing_files, and one
                            // escaping processing_files stops the remaining files. The second
                            // argument is the current time as text, with slashes and spaces turned
                            // into underscores and colons removed.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_files (#get_files)", getfilesEx, "");
                        }



                    }
                }
            }
        }
        /// <summary>
        /// Each file ends in Done when lines were added, in Error when any message has BreakSwitch,
        /// in Ignore on an exception, and in LocalFolder when AddToLinesJounal returned false without one.
        /// </summary>
        private static void processing_files(WaitFormSmall _runWaitForm)
        {
            // Works on every .csv file in Processing, not only the ones ImportFiles has just moved
            // there.
            if (Directory.Exists(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\"))
            {
                if (!IsDirectoryEmpty(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\", "*.csv"))
                {
                    string[] Filelist = Directory.GetFiles(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\", "*.csv").Select(path => Path.GetFileName(path)).ToArray();

                    int counter = 0;
                    // The file's outcome is carried as a DialogResult. OK, Cancel, Ignore and None
                    // select the target folder after processing.
                    DialogResult userresult = DialogResult.None;

                    foreach (string _FileToProcess in Filelist)
                    {
                        // Reset for each file, so BreakSwitch messages from an earlier file cannot
                        // decide this one.
                        SingleFileMsgList = new List<MsgList>();

                        _runWaitForm.SetLoaderText("Indlæser file [" + (counter++) + " / " + Filelist.Length + "]");


                        if (File.Exists(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\" + _FileToProcess))
                        {
                            try
                            {
                                List<InventoryJournal_Line> LineList = BuildLineList(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\" + _FileToProcess, _runWaitForm, "AutoImport");
                                List<MsgList> FilterlistThrow = SingleFileMsgList.Where(w => w.BreakSwitch).ToList(); //Filter på message objektet hvor Breakswicth = TRUE. Hvis filtereringen indeholder fejl, så skal den reserverede fil flyttes til fejlmappen.

                                // Any BreakSwitch message from reading, profile loading,
                                // validation or mapping stops the file before anything is
                                // inserted. A file is therefore either rejected as a whole here or
                                // handed to AddToLinesJounal.
                                if (FilterlistThrow.Count() == 0)
                                {
                                    // AddToLinesJounal adds a BreakSwitch message only when it
                                    // fails after inserting at least one line, so that partial
                                    // insert sends the file to Error. A failure before any insert,
                                    // or a missing journal id, yields None. The file then goes
                                    // back to the local folder, where the next run picks it up
                                    // again if its name still matches the prefix.
                                    if (AddToLinesJounal(LineList, _runWaitForm))
                                        userresult = DialogResult.OK;
                                    else if (SingleFileMsgList.Any(w => w.BreakSwitch))
                                        userresult = DialogResult.Cancel;
                                    else
                                        userresult = DialogResult.None;
                                }
                                else
                                {
                                    userresult = DialogResult.Cancel;
                                }

                                // Only this file's messages are copied into FullMsgList, and only
                                // once the outcome has been decided without an exception.
                                if (SingleFileMsgList.Count > 0)
                                    FullMsgList.AddRange(SingleFileMsgList);

                            }
                            catch (Exception ex)
                            {
                                // Exceptions escaping BuildLineList or AddToLinesJounal send the
                                // file to Ignore. The AddRange above is skipped in that case, so
                                // this file's messages never reach FullMsgList.
                                Log_files.DebugErrorDialoge("", ex);
                                userresult = DialogResult.Ignore;
                            }

                        }
                        FileInfo _NewPath;

                        // For example, a file whose lines were all inserted moves to
                        // LocalFolder\Done\, while one with a validation error moves to
                        // LocalFolder\Error\.
                        if (userresult == DialogResult.OK)
                        {
                            _NewPath = new FileInfo(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Done\\");
                        }
                        else if (userresult == DialogResult.Cancel)
                        {
                            _NewPath = new FileInfo(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Error\\");
                        }
                        else if (userresult == DialogResult.Ignore)
                        {
                            _NewPath = new FileInfo(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Ignore\\");
                        }
                        else if (userresult == DialogResult.None)
                        {
                            // Here FileInfo points at the local folder itself. Directory.Create
                            // below therefore acts on that folder's parent, and FullName still
                            // gives the local folder as the move target.
                            _NewPath = new FileInfo(_InventoryJournalSettings.AutoImportSettings.LocalFolder);
                        }
                        else
                        {
                            _NewPath = new FileInfo(_InventoryJournalSettings.AutoImportSettings.LocalFolder);
                        }

                        _NewPath.Directory.Create(); // If the directory already exists, this method does nothing.
                        // As in ImportFiles, a name clash in the target folder gets a random 0 to
                        // 9999 prefix. A File.Move failure here is not caught in this method and
                        // ends the whole loop in ImportFiles.
                        if (!File.Exists(_NewPath.FullName + "\\" + _FileToProcess))
                        {
                            File.Move(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\" + _FileToProcess, _NewPath.FullName + "\\" + _FileToProcess);
                        }
                        else
                        {
                            Random rand = new Random();
                            File.Move(_InventoryJournalSettings.AutoImportSettings.LocalFolder + "\\Processing\\" + _FileToProcess, _NewPath.FullName + "\\" + rand.Next(10000) + "_" + _FileToProcess);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when no entry in path matches the pattern. Subdirectories count as entries
        /// as well as files, because the method enumerates file-system entries.
        /// </summary>
        private static bool IsDirectoryEmpty(string path, string searchpattern)
        {
            return !Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
        }
        /// <summary>
        /// Reads one CSV file into a DataTable using the reader settings taken from the profile. An
        /// empty path or a missing file returns an empty table without any message, and
        /// BuildLineList then treats it as a file with no rows.
        /// </summary>
        public static DataTable BuildFileData(string FilePath, Landaro.GemDocuments.FilProfileSettings _FileSettings)
        {
            DataTable res = new DataTable();

            try
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    if (File.Exists(FilePath))
                    {
                        SettingCSV aScv = new SettingCSV();

                        aScv.TypeSCV = (GemBox.Spreadsheet.CsvType)_FileSettings.TypeSCV;
                        aScv.CodePage = _FileSettings.CodePage;
                        // CountLinesToDef and ParseNumbers are fixed here, so the profile's own
                        // values for them are not used. Conversion to the line's property types
                        // happens later, in DataFromFileToDataRow_list.
                        aScv.CountLinesToDef = 0;
                        aScv.ReadToTable = _FileSettings.ReadToTable;
                        aScv.ParseNumbers = false;
                        aScv.FileToRead = FilePath;
                        aScv.DecimalSeperator = _FileSettings.DecimalSeperator;
                        // The header flag on the settings object is set to false, while the
                        // profile's ColumnHeaders value is passed to the reader as a separate
                        // argument.
                        aScv.ColumnHeaders = false;


                        res = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(aScv.FileToRead, aScv, _FileSettings.ColumnHeaders);

                    }
                }
            }
            catch (Exception exlof)
            {
                // After a read failure the empty table is returned and a BreakSwitch message is
                // added, so processing_files moves the file to Error. ExtraText is the file path
                // with every occurrence of "Processing" replaced by "Error", which is where the
                // file will end up.
                Log_files.DebugErrorDialoge("", exlof);
                MsgList m = new MsgList();
                m.Type = "ERROR";
                m.NameLabel = "Import profil";
                m.Name = _ImportProfil.Name;
                m.ShortText = "Fil";
                m.Text = "Filen kunne ikke læses." + "\r\n" + exlof.Message;
                m.ExtraText = FilePath.Replace("Processing", "Error");
                m.BreakSwitch = true;
                SingleFileMsgList.Add(m);
            }
            return res;
        }
        /// <summary>
        /// Turns one CSV file into journal lines in memory; nothing is written to the journal here.
        /// Problems are not thrown to the caller but added to SingleFileMsgList, so the caller must
        /// check those messages before inserting the returned list.
        /// </summary>
        public static List<InventoryJournal_Line> BuildLineList(string FilePath, Landaro.Utilities.Loader.WaitFormSmall _runWaitForm, string camefrom)
        {
            InventoryJournal_Header _InvenJouHeader = new InventoryJournal_Header(_InventoryJournalSettings.Journal_Id);
            List<InventoryJournal_Line> BuildInsert_Items = new List<InventoryJournal_Line>();
            // The profile is reloaded on every call, so the setting and column blobs used below
            // belong to the current ImportProfil_Id.
            Build_ImportProfil();

            // GetFilProfileSettings copies the column-definition blob into fileSettings only when
            // the setting table has a row. A missing or empty setting blob therefore also leads to
            // the missing-definition message below.
            FilProfileSettings fileSettings = GetFilProfileSettings(_ImportProfil.ImportSettingFile, _ImportProfil.ImportDefFile, _ImportProfil.ImportFileType, FilePath);
            bool _ok = true;


            try
            {
                using (db_conn conn = new db_conn())
                {
                    //// BUILD DATA FROM FIL //////
                    List<ColumnSettings> ColumnSettingsFromDB = new List<ColumnSettings>();

                    // The column definition is stored as DataTable XML. Each of its rows becomes
                    // one ColumnSettings entry that maps a file column (FromFeltNavn) to a line
                    // property (ToFeltNavn).
                    if (fileSettings.ImportDefFile != null)
                    {
                        byte[] getColumnSettings = fileSettings.ImportDefFile;

                        DataTable dtgetColumnSettings = new DataTable();

                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(getColumnSettings))
                        {
                            dtgetColumnSettings.Clear();
                            dtgetColumnSettings.ReadXml(ms);
                        }

                        ColumnSettingsFromDB = gen_ColumnSettings_list(dtgetColumnSettings);
                    }
                    else
                    {
                        MsgList m = new MsgList();
                        m = new MsgList();
                        m.Type = "ERROR";
                        m.NameLabel = "Import profil";
                        m.Name = _ImportProfil.Name;
                        m.ShortText = "Filopsætningen.";
                        m.Text = "Import mangler filopsætningen.\r\nÅben Import opsætning og opret Fil opsætning på " + _ImportProfil.Name;
                        m.ExtraText = FilePath.Replace("Processing", "Error");
                        m.BreakSwitch = true;
                        SingleFileMsgList.Add(m);

                        _ok = false;
                    }

                    if (_ok)
                    {
                        DataTable dt = BuildFileData(FilePath, fileSettings);

                        // An empty file produces no lines and no message. With no BreakSwitch
                        // message raised, the empty list still goes on to AddToLinesJounal.
                        if (dt.Rows.Count > 0 && ColumnSettingsFromDB != null)
                        {
                            string gridvarenr = "";
                            foreach (ColumnSettings s in ColumnSettingsFromDB)
                            {
                                if (s.ToFeltNavn == "item_number" && s.DataToColoumn)
                                    gridvarenr = s.FromFeltNavn;
                            }
                            int TOTCount = 0;
                            int BUILDCount = 0;
                            int INSERTCount = 0;
                            int ERRORCount = 0;
                            int chunkSize = 1000;
                            int stepCount = dt.Rows.Count;
                            int remainder = (int)Math.Floor((double)(stepCount / chunkSize));
                            int remainder2 = stepCount - (remainder * chunkSize);
                            int chunksize = -1;



                            // New line numbers continue after the value this call returns for the
                            // journal. For example, 40 gives 41, 42 and so on. Each number is
                            // taken before mapping, so a row that then fails mapping still uses
                            // one up.
                            int linenumber = db_inven_journal_func.get_inventory_journal_Last_line_number(_InventoryJournalSettings.Journal_Id, conn.da);

                            // The annex counter starts at the header's current annex number and is
                            // raised before each row that has an item number. With 7 as the
                            // current value, three such rows get 8, 9 and 10, unless the file maps
                            // its own annex_no, which then overwrites the value.
                            int currentannex = _InvenJouHeader.annex_no_current;
                            int.TryParse(Convert.ToString(currentannex), out int annex);
                            // With more than one row, the file-level profile check uses the second
                            // row (index 1); a single-row file is checked on row 0. If that check
                            // fails, a BreakSwitch summary message is added and no row is mapped.
                            int startfile = 0;
                            if (stepCount > 1)
                                startfile = 1;


                            //Validere data
                            if (dt.Rows.Count > 0 && ValidateFileProfil(dt.Rows[startfile], ColumnSettingsFromDB, FilePath, true, ""))
                            {
                                //If, validation OK.
                                foreach (DataRow drImportFileData in dt.Rows)
                                {
                                    // The item number comes from the first mapped column whose
                                    // target is item_number, compared without case. A row without
                                    // one is skipped entirely and uses neither an annex number nor
                                    // a line number.
                                    string item_number = "";

                                    foreach (ColumnSettings s in ColumnSettingsFromDB)
                                    {
                                        string FeltNavn = s.ToFeltNavn;
                                        bool IsDataToColoumn = s.DataToColoumn;


                                        if (FeltNavn != "" & IsDataToColoumn)
                                        {
                                            string filedata = drImportFileData[s.FromFeltNavn].ToString();

                                            if (FeltNavn.ToLower() == "item_number".ToLower())
                                            {
                                                item_number = filedata;
                                                break;
                                            }

                                        }
                                    }

                                    if (!string.IsNullOrEmpty(item_number))
                                    {
                                        annex++;

                                        bool FeedDataToLandaro = true;

                                        try
                                        {
                                            if (TOTCount < stepCount)
                                            {
                                                if (chunksize == -1)
                                                {
                                                    if (stepCount - TOTCount > chunkSize)
                                                        chunksize = chunkSize;
                                                    else
                                                        chunksize = stepCount - TOTCount;
                                                }
                                                TOTCount++;
                                                BUILDCount++;
                                                int i = 0;
                                                if (INSERTCount != 0)
                                                    i = INSERTCount + 1;

                                                wait_form.set_counter(TOTCount, stepCount, ref _runWaitForm, "Laver linjer: ", "");

                                                try
                                                {
                                                    InventoryJournal_Line using_data_to_edit = new InventoryJournal_Line();

                                                    // Each line starts from the defaults in
                                                    // set_insert_default. Mapped file columns then
                                                    // overwrite any of these values, including dato and
                                                    // annex_no set just below.
                                                    using_data_to_edit = set_insert_default(_InvenJouHeader);
                                                    using_data_to_edit.line_number = ++linenumber;
                                                    using_data_to_edit.annex_no = annex;

                                                    // A row that fails here is left out of the list.
                                                    // Validation failures were already recorded as
                                                    // BreakSwitch messages, which reject the whole file
                                                    // later. A mapping exception, by contrast, is only
                                                    // shown through the error dialog.
                                                    if (DataFromFileToDataRow_list(drImportFileData, using_data_to_edit, ColumnSettingsFromDB, fileSettings, FilePath, item_number, conn.da))
                                                    {
                                                        // Only quantity is negated, before RowValuesUpdate
                                                        // computes amount_total from it.
                                                        if (_InventoryJournalSettings.OppositeSign)
                                                            using_data_to_edit.quantity = using_data_to_edit.quantity * (decimal)(-1);

                                                        RowValuesUpdate(ref using_data_to_edit);

                                                        BuildInsert_Items.Add(using_data_to_edit);
                                                        INSERTCount++;
                                                    }
                                                    else
                                                    {
                                                        FeedDataToLandaro = false;
                                                    }
                                                }
                                                catch (Exception existtry)
                                                {
                                                    // An exception while building one line becomes a
                                                    // BreakSwitch message (id:1) and the loop moves on.
                                                    // Later rows still get lines, even though the file
                                                    // will be rejected afterwards.
                                                    MsgList m = new MsgList();
                                                    m = new MsgList();
                                                    m.Type = "ERROR";
                                                    m.NameLabel = "Import profil";
                                                    m.Name = _ImportProfil.Name;
                                                    m.ShortText = "Ukendt fejl";
                                                    m.Text = "Der er sket en ukendt fejl i import af en fil via importprofil " + _ImportProfil.Name + "\r\nFejlbesked (id:1): " + "\r\n" +
                                                        existtry.Message;
                                                    m.ExtraText = FilePath.Replace("Processing", "Error");
                                                    m.BreakSwitch = true;
                                                    SingleFileMsgList.Add(m);
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        catch (Exception existtry)
                                        {
                                            // Exceptions from this row's counter and chunk
                                            // handling, outside the inner block, become message
                                            // id:2, which is also BreakSwitch.
                                            MsgList m = new MsgList();
                                            m = new MsgList();
                                            m.Type = "ERROR";
                                            m.NameLabel = "Import profil";
                                            m.Name = _ImportProfil.Name;
                                            m.ShortText = "Ukendt fejl";
                                            m.Text = "Der er sket en ukendt fejl i import af en fil via importprofil " + _ImportProfil.Name + "\r\nFejlbesked (id:2): " + "\r\n" +
                                                existtry.Message;
                                            m.ExtraText = FilePath.Replace("Processing", "Error");
                                            m.BreakSwitch = true;
                                            SingleFileMsgList.Add(m);


                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exlof)
            {
                // Exceptions outside the row loop end up here, for example column-definition XML
                // that cannot be read. Lines already built are still returned, as the comment at
                // the end explains.
                Log_files.DebugErrorDialoge("", exlof);
                MsgList m = new MsgList();
                m.Type = "ERROR";
                m.NameLabel = "Import profil";
                m.Name = _ImportProfil.Name;
                m.ShortText = "Fil / Filopsætningen";
                m.Text = "Der er sket en fejl i import af en fil via importprofil " + _ImportProfil.Name + "\r\n" + exlof.Message;
                m.ExtraText = FilePath.Replace("Processing", "Error");
                m.BreakSwitch = true;
                SingleFileMsgList.Add(m);
            }


            // On an exception the lines built so far are still returned; the exception is logged
            // and added as a message with BreakSwitch true.
            return BuildInsert_Items;


        }
        /// <summary>
        /// Inserts the given lines into the journal chosen by Journal_Id, with one DoInsert call
        /// per line. It returns true when the loop finishes without an exception. A journal id of
        /// zero or less shows a message and returns false without inserting anything.
        /// </summary>
        public static bool AddToLinesJounal(List<InventoryJournal_Line> Insert_Items, Landaro.Utilities.Loader.WaitFormSmall _runWaitForm)
        {
            bool tmp = false;
            WaitFormSmall ownWaitForm = null;
            int insertedLines = 0;
            using (db_conn conn = new Landaro.DAL.db_conn())
            {
                try
                {
                    decimal Totalammount = 0.00M;
                    if (_InventoryJournalSettings.Journal_Id > 0)
                    {
                        // dt supplies the column layout for NewRow. Each new row is added to it
                        // and then inserted from it by index.
                        DataTable dt = db_inven_jour_entries_func.get_inven_jour_entries_by_id(conn.da, _InventoryJournalSettings.Journal_Id);

                        // The wait form passed in is replaced by a new one created here.
                        // ownWaitForm keeps a reference to it so the catch can close it, and the
                        // caller's own form is never closed by this method.
                        _runWaitForm = new WaitFormSmall();
                        ownWaitForm = _runWaitForm;
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Loading.. [ Opretter ]..", 500);

                        int TOTCount = 0;
                        int INSERTCount = 0;
                        int ERRORCount = 0;
                        int annex_no = 0;
                        string reportFolder = "";
                        string TimeNow = string.Format("{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now);
                        string fullfolder = reportFolder + "\\DONE\\" + TimeNow;

                        foreach (InventoryJournal_Line _gi in Insert_Items)
                        {
                            TOTCount++;
                            wait_form.set_counter(TOTCount, Insert_Items.Count, ref _runWaitForm, "Opretter linjer: ", "");

                            Totalammount = Totalammount + _gi.amount;

                            DataRow _nr = dt.NewRow();
                            // Company is taken from the active company value rather than from the
                            // line, although set_insert_default filled it the same way.
                            _nr["Company"] = GlobalVar.ActiveId;
                            _nr["inven_jour_id"] = _gi.inven_jour_id;
                            _nr["line_number"] = _gi.line_number;
                            _nr["dato"] = _gi.dato;
                            _nr["line_type"] = _gi.line_type;
                            _nr["annex_no"] = _gi.annex_no;
                            _nr["item_number"] = _gi.item_number;
                            _nr["posting_text"] = _gi.posting_text;
                            _nr["quantity"] = _gi.quantity;
                            _nr["location_id"] = _gi.location_id;
                            _nr["amount"] = _gi.amount;
                            _nr["currency"] = _gi.currency;
                            _nr["exchange_rate"] = _gi.exchange_rate;
                            _nr["vat_code"] = _gi.vat_code;
                            _nr["vat_amount"] = _gi.vat_amount;
                            _nr["amount_total"] = _gi.amount_total;
                            _nr["location_to_id"] = _gi.location_to_id;
                            _nr["force_location"] = _gi.force_location;

                            dt.Rows.Add(_nr);
                            // AcceptChanges marks the new row as unchanged before DoInsert.
                            // DoInsert receives the row's position explicitly as dt.Rows.Count -
                            // 1, the index of the row just added.
                            dt.AcceptChanges();

                            int result = DbFunctionsAll.DoInsert(dt, dt.Rows.Count - 1, 1, true);
                            // insertedLines counts the DoInsert calls that returned without an
                            // exception. The catch uses it to tell a partial insert from a failure
                            // before any line was inserted.
                            insertedLines++;

                            annex_no = _gi.annex_no;


                        }
                        // On success the form is closed and disposed here, so the catch only has
                        // to close it when an exception comes earlier.
                        _runWaitForm.SetLoaderText("Opret kladde. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        tmp = true;
                    }
                    else
                    {
                        tmp = false;
                        LandaroMessageBox.Show("Valg af kladde mangler!" + "\n" + "eller" + "\n" + "modkonto findes ikke", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.DebugErrorDialoge("", ex);
                    if (ownWaitForm != null)
                    {
                        ownWaitForm.CloseWaitForm(200);
                        ownWaitForm.Dispose();
                    }
                    // Example: an exception on the 4th of 10 lines leaves 3 inserted. A
                    // BreakSwitch message then reports 3 lines, and processing_files moves the
                    // file to Error. With 0 inserted, no message is added and the file returns to
                    // the local folder.
                    if (insertedLines > 0)
                    {
                        MsgList m = new MsgList();
                        m.Type = "ERROR";
                        m.NameLabel = "Import profil";
                        m.Name = _ImportProfil.Name;
                        m.ShortText = "Delvis indlæst";
                        m.Text = "Indlæsningen stoppede efter " + insertedLines + " linjer." + "\r\n" + ex.Message;
                        m.BreakSwitch = true;
                        SingleFileMsgList.Add(m);
                    }
                    tmp = false;
                }

            }
            return tmp;

        }

        /// <summary>
        /// Builds reader settings from the first row of the profile's setting blob, which is stored
        /// as DataTable XML. Values that do not parse fall back to 0 or false. An exception, such
        /// as a missing column, is logged and the settings filled so far are returned.
        /// </summary>
        public static Landaro.GemDocuments.FilProfileSettings GetFilProfileSettings(byte[] ImportSettingFile, byte[] ImportDefFile, int ImportFileType, string FilePath)
        {
            Landaro.GemDocuments.FilProfileSettings aFileSetting = new Landaro.GemDocuments.FilProfileSettings();

            DataTable dtFileSetting = new DataTable();
            if (ImportSettingFile != null)
            {
                try
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(ImportSettingFile);
                    dtFileSetting.ReadXml(ms);

                    if (dtFileSetting.Rows.Count == 0)
                    {
                        // An empty setting table only shows a warning. The returned object then
                        // gets none of the values below, so BuildLineList reports the missing file
                        // setup.
                        Landaro.Utilities.LandaroMessageBox.Show("Der mangler en fil definition for denne import profil!", "www.landaro.example",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                    {
                        aFileSetting.SelectedFileToImport = Convert.ToString(FilePath);

                        if (ImportDefFile != null)
                            aFileSetting.ImportDefFile = ImportDefFile;


                        int TypeSCV = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["TypeSCV"]), out TypeSCV);
                        aFileSetting.TypeSCV = TypeSCV;

                        // TypeSCV selects the column separator: 0 is a comma, 1 a semicolon and 2
                        // a tab. Any other value leaves ColumnSeperator unset. BuildFileData casts
                        // the same number to the reader's CSV type.
                        if (TypeSCV == 0)
                            aFileSetting.ColumnSeperator = ",";
                        else if (TypeSCV == 1)
                            aFileSetting.ColumnSeperator = ";";
                        else if (TypeSCV == 2)
                            aFileSetting.ColumnSeperator = "\t";

                        aFileSetting.DecimalSeperator = Convert.ToString(dtFileSetting.Rows[0]["DecimalSeperator"]);

                        int CodePage = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["CodePage"]), out CodePage);
                        aFileSetting.CodePage = CodePage;

                        bool ParseNumbers = false;
                        bool.TryParse(Convert.ToString(dtFileSetting.Rows[0]["ParseNumbers"]), out ParseNumbers);
                        aFileSetting.ParseNumbers = ParseNumbers;

                        aFileSetting.ReadToTable = Convert.ToString(dtFileSetting.Rows[0]["ReadToTable"]);

                        int CountLinesToDef = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["CountLinesToDef"]), out CountLinesToDef);
                        aFileSetting.CountLinesToDef = CountLinesToDef;

                        aFileSetting.FileNameToRead = Convert.ToString(dtFileSetting.Rows[0]["FileNameToRead"]);

                        // Byte columns are copied only when they are not DBNull, so a missing
                        // value keeps the property's default.
                        if (dtFileSetting.Rows[0]["FileToRead"] != DBNull.Value)
                            aFileSetting.FileToRead = (byte[])dtFileSetting.Rows[0]["FileToRead"];
                        if (dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                            aFileSetting.ActionSettings = (byte[])dtFileSetting.Rows[0]["ActionSettings"];
                        bool ColumnHeaders = false;
                        bool.TryParse(Convert.ToString(dtFileSetting.Rows[0]["ColumnHeaders"]), out ColumnHeaders);
                        aFileSetting.ColumnHeaders = ColumnHeaders;

                        int NumberOfColumns = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["NumberOfColumns"]), out NumberOfColumns);
                        aFileSetting.NumberOfColumns = NumberOfColumns;

                        int NumberOfRows = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["NumberOfRows"]), out NumberOfRows);
                        aFileSetting.NumberOfRows = NumberOfRows;

                        aFileSetting.Resolution = Convert.ToString(dtFileSetting.Rows[0]["Resolution"]);

                        int StartRow = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["StartRow"]), out StartRow);
                        aFileSetting.StartRow = StartRow;

                        int StartColumn = 0;
                        int.TryParse(Convert.ToString(dtFileSetting.Rows[0]["StartColumn"]), out StartColumn);
                        aFileSetting.StartColumn = StartColumn;
                    }
                }
                catch (Exception exGetFilProfileSettings)
                {
                    Log_files.DebugErrorDialoge("", exGetFilProfileSettings);
                }
            }
            return aFileSetting;
        }

        /// <summary>
        /// Downloads files with the configured protocol and returns the count reported by the
        /// download helper. The protocol text is compared in upper case, so "sftp" and "SFTP" match
        /// alike. FTP turned off, any other protocol or an exception all give 0.
        /// </summary>
        public static int GetFilesFromFTP()
        {
            int count = 0;
            try
            {
                if (_InventoryJournalSettings.FtpSettings.Ftp_UseFtpImport)
                {
                    if (_InventoryJournalSettings.FtpSettings.Ftp_ProtocolType.ToUpper() == "FTP")
                        count = Landaro.ImportDef.Forms.Ftp_files.DownloadFromFtp(_InventoryJournalSettings.FtpSettings);
                    else if (_InventoryJournalSettings.FtpSettings.Ftp_ProtocolType.ToUpper() == "SFTP")
                        count = Landaro.ImportDef.Forms.SFtp_files.DownloadFromSFtp(_InventoryJournalSettings.FtpSettings);
                }

            }
            catch (Exception exGetFilesFromFTP)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InventoryJournalImport.cs GetFilesFromFTP (#FULL)", exGetFilesFromFTP, "");
            }
            return count;
        }

        /// <summary>
        /// Creates the defaults every imported line starts from: the active company, the header's
        /// journal id, today's date without time, empty posting text, line type 0, the active
        /// standard currency, exchange rate 100 and the configured no-VAT code.
        /// </summary>
        private static InventoryJournal_Line set_insert_default(InventoryJournal_Header JournalHeader)
        {
            InventoryJournal_Line new_lines = new InventoryJournal_Line();


            new_lines.Company = GlobalVar.ActiveId;
            new_lines.inven_jour_id = JournalHeader.id;
            new_lines.dato = DateTime.Now.Date;
            new_lines.posting_text = "";
            new_lines.line_type = 0;

            new_lines.currency = Landaro.Utilities.GlobalVar.ActiveStdValuta;
            new_lines.exchange_rate = 100;
            new_lines.vat_code = Convert.ToString(Landaro.Parameters.finance_settings.default_no_vat);

            return new_lines;
        }

        /// <summary>
        /// Completes a mapped line from the cached product list. The item number may be a product
        /// number, quick number or barcode, and is replaced by the product number. Locations and
        /// cost are filled only where the file left them zero or below, and then amount_total is
        /// set.
        /// </summary>
        private static void RowValuesUpdate(ref InventoryJournal_Line Line)
        {
            try
            {
                if (!string.IsNullOrEmpty(Line.item_number))
                {
                    DataTable dt = new DataTable();
                    var ItemNumber = Line.item_number;

                    //check first from global product list, if number is found there
                    var GlobalProductLine = GlobalVar.ProductList.AsEnumerable()
                            .Select(s => new
                            {
                                VareNr = s.VareNr,
                                QuickNr = s.QuickNr,
                                Barcode = s.Barcode,
                                Navn = s.Navn,
                                Lokation = s.Lokation,
                                StdKost = s.StdKost == null ? 0 : s.StdKost
                            }).Where(w => w.VareNr == ItemNumber || w.QuickNr == ItemNumber || w.Barcode == ItemNumber);

                    // The query is deferred, so Count and each Where below run over the product
                    // list again.
                    if (GlobalProductLine.Count() > 0)
                    {
                        // Matches are tried in a fixed order: product number, then quick number,
                        // then barcode. A value that is the barcode of one product and the number
                        // of another therefore resolves to the product whose number it is.
                        var GetGlobalProductLine = GlobalProductLine.Where(x => x.VareNr == ItemNumber).FirstOrDefault();
                        if (GetGlobalProductLine == null)
                            GetGlobalProductLine = GlobalProductLine.Where(x => x.QuickNr == ItemNumber).FirstOrDefault();
                        if (GetGlobalProductLine == null)
                            GetGlobalProductLine = GlobalProductLine.Where(x => x.Barcode == ItemNumber).FirstOrDefault();

                        if (GetGlobalProductLine != null)
                        {

                            if (GetGlobalProductLine.VareNr != Line.item_number)
                                Line.item_number = GetGlobalProductLine.VareNr;

                            // A product location that is empty, cannot be parsed or is zero or
                            // below falls back to the default inventory location.
                            int.TryParse(Convert.ToString(GetGlobalProductLine.Lokation), out int location_id);


                            if (location_id <= 0)
                                location_id = Landaro.Parameters.inventory_settings.default_location;

                            // Values from the file win. The location fields are filled only while
                            // the line still holds 0 or less, and both get the same location.
                            if (Line.location_id <= 0)
                                Line.location_id = location_id;
                            if (Line.location_to_id <= 0)
                                Line.location_to_id = location_id;

                            // A cost of zero, whether from the file or because no cost column is
                            // mapped, takes the product's standard cost, with null counting as 0.
                            if (Line.amount == 0.00M)
                            {
                                decimal.TryParse(Convert.ToString(GetGlobalProductLine.StdKost), out decimal StdCost);
                                Line.amount = StdCost;
                            }
                            // Example: quantity 3 and cost 12.50 give 37.50. With OppositeSign the
                            // quantity is -3, giving -37.50.
                            Line.amount_total = Line.quantity * Line.amount;
                        }
                    }
                    else
                    {
                        // An unknown item number is only a warning with BreakSwitch false. The
                        // line is still inserted, but without the location, cost and total fill-in
                        // above.
                        MsgList m = new MsgList();
                        m = new MsgList();
                        m.Type = "ERROR";
                        m.NameLabel = "Import profil";
                        m.Name = _ImportProfil.Name;
                        m.ShortText = "Varenummer";
                        m.Text = "Varenummer " + Line.item_number + " findes ikke." + "\r\n" +
                            "Linjen bliver stadigvæk indlæst i kladden, med mindre kørslen bliver afbrudt af en anden grund." + "\r\n" + "\r\n" + "Nummeret " + Line.item_number + " er blevet tjekket i produktkartotek felterne:" + "\r\n" + "Varenummer" + "\r\n" + "Quicknummer" + "\r\n" + "EAN nr.";
                        m.BreakSwitch = false;
                        SingleFileMsgList.Add(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged together with the item number, and the line stays as it
                // was.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenInventoryJournal.cs RowValuesUpdate (#Vare)", ex, "gridvarenr: " + Line.item_number);
            }

        }

        /// <summary>
        /// Validates one file row, then copies each mapped column onto the line property named by
        /// ToFeltNavn, converting the text according to the property's current runtime type. It
        /// returns false when validation returns false or when an assignment throws. Properties set
        /// before the exception stay on the line, but BuildLineList then drops the line.
        /// </summary>
        private static bool DataFromFileToDataRow_list(DataRow _drImportFileData, InventoryJournal_Line Line, List<ColumnSettings> ColumnSettings_list, Landaro.GemDocuments.FilProfileSettings ClassFileSetting, string FilePath, string item_number, System.Data.SqlClient.SqlDataAdapter da)
        {


            bool _validFileProfil = ValidateFileProfil(_drImportFileData, ColumnSettings_list, FilePath, false, item_number);


            if (_validFileProfil)
            {
                string Tablename = ""; //added to get debug the right way
                string Fromfeltnavn = "";
                string Tofeltnavn = "";

                try
                {
                    foreach (ColumnSettings s in ColumnSettings_list)
                    {
                        Tablename = "1";
                        Fromfeltnavn = s.FromFeltNavn;
                        Tofeltnavn = s.ToFeltNavn;
                        Tablename = "2";

                        if (s.ToFeltNavn != "" && s.DataToColoumn)
                        {
                            Type ProductImportType = typeof(product_class_library.full_product_catalog_import);
                            product_class_library.full_product_catalog_import update_r = new product_class_library.full_product_catalog_import();

                            foreach (DataColumn c in _drImportFileData.Table.Columns)
                            {
                                foreach (PropertyInfo pr in ProductImportType.GetProperties())
                                    if (pr.Name == c.ColumnName)
                                        pr.SetValue(update_r, _drImportFileData[c.ColumnName], null);
                                    else
                                        continue;
                            }

                            Tablename = "3";

                            Tablename = "4";
                            Tablename = "5";


                            // The target type is read from the value the property holds now, not
                            // from its declared type. A null value is treated as a string. A
                            // property whose type is not one of the five handled below is not
                            // assigned.
                            object newDynamicCell = (from prop in Line.GetType().GetProperties()
                                                     where prop.Name == s.ToFeltNavn
                                                     select prop.GetValue(Line, null)).FirstOrDefault();

                            Type DataTableType;
                            if (newDynamicCell == null)
                                DataTableType = typeof(String);
                            else
                                DataTableType = newDynamicCell.GetType();




                            Tablename = "6";


                            // The cell is read by the column name stored in the profile. A name
                            // missing from the table throws, and the catch marks the row invalid.
                            var newCellData = _drImportFileData[Fromfeltnavn];



                            string myValue = Convert.ToString(newCellData);


                            // decimal.TryParse uses the current culture. When the profile's
                            // separator is "." the dots are turned into the current culture's
                            // decimal separator, so "12.5" parses as 12.5.
                            if (DataTableType == typeof(decimal)) //TYPE decimal
                            {
                                if (ClassFileSetting.DecimalSeperator == ".")
                                {
                                    if (_drImportFileData[Fromfeltnavn].ToString().Contains("."))
                                    {
                                        myValue = myValue.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    }
                                }
                                // A value that does not parse as decimal leaves the property
                                // unchanged. Without the replacement above, a culture that uses
                                // "." for digit grouping would read "12.5" as 125.
                                if (decimal.TryParse(myValue, out Decimal _decimal))
                                {
                                    PropertyInfo prop = Line.GetType().GetProperty(s.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(_decimal, prop.PropertyType), null);
                                }

                            }
                            else if (DataTableType == typeof(Int32)) //TYPE int
                            {
                                int _int32 = 0;
                                // The same applies to int: a value such as "7.0", or an empty
                                // cell, leaves the property unchanged.
                                if (int.TryParse(myValue, out _int32))
                                {

                                    PropertyInfo prop = Line.GetType().GetProperty(s.ToFeltNavn);
                                    prop.SetValue(Line, Convert.ChangeType(_int32, prop.PropertyType), null);
                                }
                            }
                            else if (DataTableType == typeof(String)) //TYPE string
                            {
                                // Text is assigned as it is. A target name that is not a property
                                // of the line reaches this branch through a null value, so
                                // GetProperty gives null, SetValue throws, and the catch returns
                                // false.
                                PropertyInfo prop = Line.GetType().GetProperty(s.ToFeltNavn);
                                prop.SetValue(Line, Convert.ChangeType(myValue, prop.PropertyType), null);

                            }
                            else if (DataTableType == typeof(bool)) //TYPE bool
                            {
                                // Unlike decimal and int, bool and DateTime are assigned even when
                                // parsing fails: the bool becomes false and the date becomes
                                // DateTime.MinValue. Dates are parsed with the current culture.
                                bool.TryParse(myValue, out bool createJob);

                                PropertyInfo prop = Line.GetType().GetProperty(s.ToFeltNavn);
                                prop.SetValue(Line, Convert.ChangeType(createJob, prop.PropertyType), null);
                            }
                            else if (DataTableType == typeof(DateTime)) //TYPE Datetime
                            {
                                DateTime.TryParse(myValue, out DateTime createJob);



                                PropertyInfo prop = Line.GetType().GetProperty(s.ToFeltNavn);
                                prop.SetValue(Line, Convert.ChangeType(createJob, prop.PropertyType), null);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    Log_files.DebugErrorDialoge("", ex);
                    Tofeltnavn = Tablename + " " + Fromfeltnavn + " " + Tofeltnavn;
                    _validFileProfil = false;
                }

            }
            return _validFileProfil;
        }

        /// <summary>
        /// Turns the column-definition table into mappings, with a missing DataToColoumn or
        /// ActionColoumn value counting as false. If a column is missing, the exception is logged
        /// and an empty list is returned, so no row gets an item number and no lines are built.
        /// </summary>
        private static List<ColumnSettings> gen_ColumnSettings_list(DataTable dt)
        {
            List<ColumnSettings> aColumnSetting_list = new List<ColumnSettings>();


            try
            {
                aColumnSetting_list = dt.AsEnumerable()
                .Select(row => new ColumnSettings
                {
                    FromFeltNavn = row.Field<string>("FromFeltNavn"),
                    FromFeltType = row.Field<string>("FromFeltType"),
                    DataFromFile = row.Field<string>("DataFromFile"),
                    DataToColoumn = row.Field<bool?>("DataToColoumn") ?? false,
                    ToFeltNavn = row.Field<string>("ToFeltNavn"),
                    ToFeltType = row.Field<string>("ToFeltType"),
                    ActionColoumn = row.Field<bool?>("ActionColoumn") ?? false
                }
                ).ToList();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportInventoryJournal.cs gen_product_list (#FULL)", ex, "");
            }

            return aColumnSetting_list;

        }

        /// <summary>
        /// Loads the profile for ImportProfil_Id into _ImportProfil. With several rows the last one
        /// wins; with no rows, or after an exception, the previous profile stays in place.
        /// </summary>
        private static void Build_ImportProfil()
        {
            try
            {
                DataTable dtProfiles = Landaro.DAL.DBImportDefFunc.GetImportDefBy_id(_InventoryJournalSettings.ImportProfil_Id, "");

                // Null integer columns become 0. The int? check comes first so a DBNull value does
                // not throw in Field<int>.
                var newListLines = dtProfiles.AsEnumerable()
                    .Select(r => new
                    {
                        Id = r.Field<int?>("Id").HasValue ? r.Field<int>("Id") : 0,
                        Company = r.Field<int?>("Company").HasValue ? r.Field<int>("Company") : 0,
                        Name = r.Field<string>("Name"),
                        Text = r.Field<string>("Text"),
                        ImportType = r.Field<int?>("ImportType").HasValue ? r.Field<int>("ImportType") : 0,
                        ImportFileType = r.Field<int?>("ImportFileType").HasValue ? r.Field<int>("ImportFileType") : 0,
                        ImportDefFile = r.Field<byte[]>("ImportDefFile"),
                        ImportSettingFile = r.Field<byte[]>("ImportSettingFile"),
                        DefaultVareNr = r.Field<string>("DefaultVareNr"),
                        ImportFixedBankFileType = r.Field<int?>("ImportFixedBankFileType").HasValue ? r.Field<int>("ImportFixedBankFileType") : 0,
                        CustomSettings = r.Field<string>("CustomSettings")
                    }).ToList();


                foreach (var l in newListLines)
                {
                    ImportDef_dbRow newListLine = new ImportDef_dbRow
                    {
                        Id = l.Id,
                        Company = l.Company,
                        Name = l.Name,
                        Text = l.Text,
                        ImportType = l.ImportType,
                        ImportFileType = l.ImportFileType,
                        ImportDefFile = l.ImportDefFile,
                        ImportSettingFile = l.ImportSettingFile,
                        DefaultVareNr = l.DefaultVareNr,
                        ImportFixedBankFileType = l.ImportFixedBankFileType,
                        CustomSettings = l.CustomSettings
                    };
                    _ImportProfil = newListLine;
                }
            }
            catch (Exception exBuild_ImportProfil)
            {
                Log_files.DebugErrorDialoge("", exBuild_ImportProfil);
            }

        }

        /// <summary>
        /// Checks one row against the type rules for the mapped target fields. With
        /// CheckOnlyFileProfile it stops at the first failing column and adds one summary message;
        /// otherwise it adds a message for each failing column and carries on.
        /// </summary>
        private static bool ValidateFileProfil(DataRow _drImportFileData, List<ColumnSettings> ColumnSettings_list, string FilePath, bool CheckOnlyFileProfile, string item_number)
        {
            bool validationpassed = true;

            // When no item number is passed in, it is looked up the same way BuildLineList does,
            // so the messages can name it.
            if (string.IsNullOrEmpty(item_number))
            {
                foreach (ColumnSettings s in ColumnSettings_list)
                {
                    string FeltNavn = s.ToFeltNavn;
                    bool IsDataToColoumn = s.DataToColoumn;


                    if (FeltNavn != "" & IsDataToColoumn)
                    {
                        string filedata = _drImportFileData[s.FromFeltNavn].ToString();

                        if (FeltNavn.ToLower() == "item_number".ToLower())
                        {
                            item_number = filedata;
                            break;
                        }

                    }
                }
            }



            string validationError = "";

            foreach (ColumnSettings s in ColumnSettings_list)
            {
                // The flag and the message text are reset for each column. The summary after the
                // loop therefore carries the text of the column that broke the loop.
                validationpassed = true;
                validationError = "";

                string FeltNavn = s.ToFeltNavn;
                bool IsDataToColoumn = s.DataToColoumn;

                if (FeltNavn != "" & IsDataToColoumn)
                {
                    string filedata = _drImportFileData[s.FromFeltNavn].ToString();

                    validationError = "Varenummer: " + item_number + "\r\n" + "filedata: " + filedata + "\r\n";

                    // Target names are compared without case. Only these seven fields have rules,
                    // and every other mapped field passes.
                    if (FeltNavn.ToLower() == "Dato".ToLower())
                    {
                        if (!DateTime.TryParse(Convert.ToString(filedata), out DateTime _dt))
                        {
                            validationpassed = false;
                            validationError += "Dato er ikke en valid dato";


                        }
                    }
                    else if (FeltNavn.ToLower() == "annex_no".ToLower())
                    {
                        if (!int.TryParse(Convert.ToString(filedata), out int _int))
                        {
                            validationpassed = false;
                            validationError += "BilagNr. skal være et helt tal";
                        }

                    }
                    else if (FeltNavn.ToLower() == "item_number".ToLower())
                    {
                        // item_number is checked only for length: 21 characters or more fails, and
                        // an empty value passes.
                        if (filedata.Length > 20)
                        {
                            validationpassed = false;
                            validationError += "Varenummer må ikke være længere end 20 tegn";
                        }
                    }
                    else if (FeltNavn.ToLower() == "quantity".ToLower())
                    {
                        // These checks use the current culture, before DataFromFileToDataRow_list
                        // replaces any decimal separator. With "." as the profile separator and a
                        // culture whose decimal mark is ",", the value "12.5" still passes here,
                        // because "." is read as grouping.
                        if (!decimal.TryParse(Convert.ToString(filedata), out decimal _qty))
                        {
                            validationpassed = false;
                            validationError += "Antal skal være et helt tal eller et decimal tal";
                        }
                    }
                    else if (FeltNavn.ToLower() == "location_id".ToLower())
                    {
                        if (!int.TryParse(Convert.ToString(filedata), out int _int))
                        {
                            validationpassed = false;
                            validationError += "Lagersted  skal være et lokationene id i Landaro";
                        }
                    }
                    else if (FeltNavn.ToLower() == "amount".ToLower())
                    {
                        if (!decimal.TryParse(Convert.ToString(filedata), out decimal _qty))
                        {
                            validationpassed = false;
                            validationError += "Kostpris skal være et helt tal eller et decimal tal";
                        }
                    }
                    else if (FeltNavn.ToLower() == "location_to_id".ToLower())
                    {
                        if (!int.TryParse(Convert.ToString(filedata), out int _int))
                        {
                            validationpassed = false;
                            validationError += "2.Lagersted skal være et lokationene id i Landaro";
                        }
                    }


                    if (!validationpassed)
                    {
                        // In profile mode no per-column message is added. The break keeps
                        // validationpassed false for the summary below.
                        if (CheckOnlyFileProfile)
                        {
                            break;
                        }
                        else
                        {
                            MsgList m = new MsgList();
                            m = new MsgList();
                            m.Type = "ERROR";
                            m.NameLabel = "Import profil";
                            m.Name = _ImportProfil.Name;
                            m.ShortText = "Fil data";
                            m.Text = validationError;
                            m.BreakSwitch = true;
                            m.ExtraText = FilePath.Replace("Processing", "Error");

                            SingleFileMsgList.Add(m);

                        }
                    }
                }
            }

            // The summary message is added only in profile mode. It puts a general hint about the
            // file setup in front of the failing column's text.
            if (!validationpassed & CheckOnlyFileProfile)
            {
                MsgList m = new MsgList();
                m = new MsgList();
                m.Type = "ERROR";
                m.NameLabel = "Import profil";
                m.Name = _ImportProfil.Name;
                m.ShortText = "Fil / Filopsætningen";
                m.Text = "Filen passer ikke med filopsætningen. Tjek indholdet i filen eller tjek filopsætningen i Import opsætning" + "\r\n" + validationError;
                m.BreakSwitch = true;
                m.ExtraText = FilePath.Replace("Processing", "Error");

                SingleFileMsgList.Add(m);
            }

            return validationpassed;

        }

    }
}
