/*
 * Exchanges work-order data with a mobile app through text files in two configured folders.
 * Writers build semicolon-separated lines whose first field is a line type (2 order, 3 order line,
 * 4 employee, 5 customer, 6 product, 24 document) in code page 1252, close the .txt file and then
 * create an empty .fin file of the same name; the wo_head methods chain the *_add_to_open_file
 * helpers on one open writer. On the incoming side, move_reeft_files_and_process_files stages .txt
 * files into Processing, and processing_files applies each line through wo_update,
 * wo_update_status and data-layer calls, then moves the file to Done, Locked or Error. Both sides
 * read the static workorder_settings fields.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.ThirdParty.Reeft
{
    public class landaro_2_reeft
    {
        /// <summary>
        /// Shared by both halves of the incoming run: move_reeft_files_and_process_files replaces
        /// it with a fresh form at the start of each run, hands it to processing_files for progress
        /// text, and closes and disposes it at the end. Between runs the field therefore holds a
        /// disposed form, and it must be replaced before it is shown again.
        /// </summary>
        public static WaitFormSmall loader_runWaitForm = new WaitFormSmall();
        /// <summary>
        /// Returns true only when the folder setting is filled in and the folder exists on this
        /// machine; in every other case it shows a blocking message box and returns false.
        /// </summary>
        public static bool check_reeft_folder(string _folder)
        {
            // The result starts as false and is set on each branch, so the single return at the
            // end gives true only after Directory.Exists has succeeded.
            bool _back = false;

            // A string of spaces is not empty for this test, so it goes on to Directory.Exists,
            // which reports false for it, and the second message is shown instead of the first.
            if (String.IsNullOrEmpty(_folder))
            {
                _back = false;
                // The message box is modal, so a writer method that calls this check waits here
                // until the user confirms, then gets false and writes no file at all.
                LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!" +
                    "\nMappe skal være udfyld, samt mappe skal være oprettet, og tilgængelig på denne klient!" +
                    "\n\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør" +
                    "\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Directory.Exists answers false instead of throwing when the path is malformed,
                // cannot be reached or may not be read, so every unusable setting ends in the
                // message branch below rather than in an exception.
                if (System.IO.Directory.Exists(_folder))
                {
                    _back = true;
                }
                else
                {
                    _back = false;
                    // The configured path is put into the message so the user can see which folder
                    // setting could not be found on this client.
                    LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!" +
                        "\nMappe " + _folder + " findes ikke på denne klient!" +
                        "\n\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør" +
                        "\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return _back;
        }
        /// <summary>
        /// Returns true when nothing in the folder matches the pattern. Throws if the folder does
        /// not exist, so callers create the folder first or check Directory.Exists.
        /// </summary>
        public static bool IsDirectoryEmpty(string path, string searchpattern)
        {
            // EnumerateFileSystemEntries is lazy, so Any stops at the first match instead of
            // listing the whole folder. Subfolders whose names match the pattern count as entries
            // too, and a pattern with a three-letter extension such as *.txt also matches longer
            // extensions that start with it, such as .txtx.
            return !Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
        }
        /// <summary>
        /// Entry point for the incoming side: reloads settings, empties Files\Reeft2Landaro, moves
        /// Locked files and then new files into Processing, and processes everything found there.
        /// </summary>
        public static void move_reeft_files_and_process_files()
        {
            // Called first so that every workorder_settings value used in the rest of this run,
            // including both folder paths and the two logging flags, is read after it; the
            // arguments are the active company id, 0 and the current user id.
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // Both folder settings must be filled in; when either one is empty nothing is staged
            // or processed and only the message at the end of this method is shown, without a wait
            // form.
            if (workorder_settings.wo_landaro_2_reeft_folder != "" && workorder_settings.wo_reeft_2_landaro_folder != "")
            {
                // A fresh form is needed on every run because the previous run disposed the one
                // that was stored in the shared field.
                loader_runWaitForm = new WaitFormSmall();
                loader_runWaitForm.Show();
                loader_runWaitForm.SetLoaderText("Tjekker.. [ Reeft filer ]..");
                // Everything from here to the end of processing sits in one try, so the first
                // exception from any file operation or from processing_files stops the whole run
                // at that point and goes to the catch at the end.
                try
                {
                    // The parent folder is the incoming folder minus its last path segment; for
                    // example "C:\Share\Reeft2Landaro" gives "C:\Share\". Logs and the Files
                    // folder live under it.
                    string parent_path = workorder_settings.wo_reeft_2_landaro_folder;
                    // A path with no backslash gives -1 here, and the Substring below then throws;
                    // the outer catch turns that into an error dialog.
                    int index_2 = parent_path.LastIndexOf("\\");
                    // With a trailing backslash in the setting, for example C:\Share\In\, the last
                    // backslash is the trailing one, so the parent becomes the incoming folder
                    // itself rather than the folder above it, and the logs and Files folder are
                    // placed inside it.
                    parent_path = parent_path.Substring(0, index_2) + "\\";

                    // True only when Processing held no .txt file at the moment of the check; this
                    // one value decides whether anything is deleted, staged or processed in this
                    // run.
                    bool ind = false;

                    // Incoming files are only picked up when Processing holds no .txt file, so a
                    // batch left there by an earlier run that stopped midway blocks new work until
                    // it is cleared by hand.
                    Directory.CreateDirectory(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\");
                    // The folder is created first because IsDirectoryEmpty enumerates it and would
                    // throw on a missing folder; CreateDirectory does nothing when the folder
                    // already exists, so this is harmless on later runs.
                    if (!IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", "*.txt")) ind = false;
                    else ind = true;

                    // When Processing was not empty, only the else branch at the end runs, and it
                    // writes its warning only with both logging flags on, so a blocked run leaves
                    // no trace in the log when detail logging is off.
                    if (ind)
                    {
                        // Detail log lines need both wo_reeft_logging_enable and
                        // wo_reeft_detail_logging_enable. The log file name is built from the
                        // culture's short date, which gives one process log per day, and the log
                        // folder is the parent folder plus log_landaro.
                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move [GO]", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                        // --- Slet alle filer i Files\\Reeft2Landaro --- START ---
                        {
                            // A FileInfo on a path ending in a backslash has the folder itself as
                            // its Directory, so Directory.Create makes that folder and does
                            // nothing if it already exists.
                            FileInfo f = new FileInfo(parent_path + "\\Files\\Reeft2Landaro\\");
                            f.Directory.Create();

                            // Test if directory is empty
                            if (!IsDirectoryEmpty(f.FullName, "*.*"))
                            {
                                // Get files of specified directory
                                string[] files = Directory.GetFiles(f.FullName, "*.*")
                                                 .Select(path => Path.GetFileName(path))
                                                 .ToArray();

                                // The pattern *.* used in the test above matches every file,
                                // including files without an extension, so the document folder is
                                // emptied completely before new documents are moved into it.
                                loader_runWaitForm.SetLoaderText("Sletter dokumenter som tidligere er indlæst...");
                                // Documents moved here on an earlier run have already been stored
                                // in the database as bytes, so clearing the folder before a new
                                // run loses nothing that is still needed.
                                foreach (string file in files)
                                {
                                    // If a delete fails, for example because the file is open in
                                    // another program, the exception leaves this loop and reaches
                                    // the outer catch, so nothing is staged or processed in this
                                    // run.
                                    File.Delete(f.FullName + "\\" + file);
                                    // One log line is written per deleted file, and only when both
                                    // logging flags are on.
                                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move Slettet [" + file + "] fra Files\\Reeft2Landaro!", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                }
                            }
                        }
                        // --- Slet alle filer i Files\\Reeft2Landaro --- END ---

                        bool fil_fundet = false;

                        // flyt filer fra locked til processing folder
                        {
                            // Locked is created before it is checked so that IsDirectoryEmpty does
                            // not throw on a first run where the folder does not exist yet.
                            FileInfo ff = new FileInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\");
                            ff.Directory.Create();

                            // Only .txt files are looked at; any other file left in Locked stays
                            // there and is never moved by this method.
                            if (!IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\", "*.txt"))
                            {
                                // Get files of specified directory
                                string[] files = Directory.GetFiles(workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\", "*.txt")
                                                 .Select(path => Path.GetFileName(path))
                                                 .ToArray();

                                // Move all files from Locked to Processing
                                foreach (string file in files)
                                {
                                    // Locked files are named "locked_<name>#<random>.txt". Cutting
                                    // at '#' and dropping the prefix gives back the name, so
                                    // "locked_wo_12#4711.txt" becomes "wo_12.txt". A name without
                                    // '#' makes IndexOf return -1 and Remove throw.
                                    int index1 = file.IndexOf("#");
                                    int index2 = file.IndexOf(".txt");
                                    int length = file.Length;
                                    string full_name = file;
                                    // Remove keeps the text before the first '#', so a name with
                                    // more than one '#' is cut at the first one; for example
                                    // locked_a#b#123.txt becomes locked_a, and then a.txt after
                                    // the steps below.
                                    full_name = full_name.Remove(index1, full_name.Length - index1);
                                    // Replace takes out every occurrence of locked_, not only the
                                    // prefix, so the text also disappears from the middle of a
                                    // name that happens to contain it.
                                    full_name = full_name.Replace("locked_", "");
                                    // Replacing the whole string with itself plus ".txt" simply
                                    // appends the extension.
                                    full_name = full_name.Replace(full_name, full_name + ".txt");

                                    loader_runWaitForm.SetLoaderText("Flytter lock_filer til processing folder");
                                    // GetFiles with *.txt also returns names whose extension only
                                    // starts with txt, so this check is what keeps files such as
                                    // a.txtx out of Processing; ToLower and Trim let names ending
                                    // in .TXT through as well.
                                    if (file.ToLower().Trim().EndsWith(".txt"))
                                    {
                                        FileInfo ffx = new FileInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\");
                                        // Creating the Processing folder runs once per file and
                                        // does nothing once the folder exists; it also covers the
                                        // case where the folder disappeared while the run was
                                        // going.
                                        ffx.Directory.Create();

                                        // The file may have been removed since the list was taken;
                                        // a file that is no longer there is skipped without error
                                        // instead of making File.Move throw.
                                        if (File.Exists(workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\" + file))
                                        {
                                            // A file whose restored name already exists in
                                            // Processing stays in Locked and is tried again on a
                                            // later run.
                                            if (!File.Exists(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + full_name))
                                            {
                                                // The restored name is the target, so the file gets
                                                // back the name it had when processing_files moved
                                                // it to Locked, and the lock table row stored under
                                                // that name can be found again when the file is
                                                // processed.
                                                File.Move(workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\" + file, ffx.FullName + "\\" + full_name);
                                                fil_fundet = true;
                                                // The log line names both the locked name and the
                                                // restored name, which links the Locked folder entry
                                                // to the Processing file.
                                                if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move Flyttet fra locked [" + file + "] til [" + full_name + "] Processing!", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // flyt filer fra input til processing folder
                        bool fil_fundet_2 = false;

                        // Locked files are moved back first, so a job that was blocked by a user
                        // lock is retried before newer files from the mobile app.
                        if (!IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder, "*.txt"))
                        {
                            // Get files of specified directory
                            string[] files = Directory.GetFiles(workorder_settings.wo_reeft_2_landaro_folder, "*.txt")
                                             .Select(path => Path.GetFileName(path))
                                             .ToArray();
                            // Move all files from input to Processing
                            foreach (string file in files)
                            {
                                loader_runWaitForm.SetLoaderText("Flytter filer til processing folder");
                                // Same extension check as for the Locked files, for the same
                                // reason: the *.txt pattern alone also lets longer extensions
                                // through.
                                if (file.ToLower().Trim().EndsWith(".txt"))
                                {
                                    FileInfo ffx = new FileInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\");
                                    ffx.Directory.Create();

                                    // Skips a file that is no longer in the incoming folder after
                                    // the listing was taken, instead of letting File.Move throw.
                                    if (File.Exists(workorder_settings.wo_reeft_2_landaro_folder + "\\" + file))
                                    {
                                        // File.Move throws if a file of the same name is already
                                        // in Processing; the outer catch then ends the whole run.
                                        File.Move(workorder_settings.wo_reeft_2_landaro_folder + "\\" + file, ffx.FullName + "\\" + file);
                                        // The flag only records that at least one new file was
                                        // staged in this run.
                                        fil_fundet_2 = true;
                                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move Flyttet [" + file + "] til Processing!", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                    }
                                }
                            }
                        }
                        // proccessing filer..

                        if (!IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", "*.txt"))
                        {
                            // Processing is tested again after staging; because it was empty
                            // before, it now holds exactly the files staged in this run, and an
                            // empty result only writes the no-files line.
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move Processing files [GO]...!", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                            // processing_files gets the same wait form, so its per-file texts
                            // appear in the dialog the user already sees.
                            loader_runWaitForm.SetLoaderText("Læser filer fra processing folder");
                            // Each file is parsed and then moved to Done, Locked or Error; see
                            // processing_files.
                            processing_files(loader_runWaitForm);

                            // This line depends on both logging flags, while the two [DONE] lines
                            // below are written whatever the flags say, so every run that passed
                            // the Processing check leaves at least one line in the daily log.
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move Processing files [DONE]...!", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                            LogFile.WriteProcessLog("-> Sync move [DONE]", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                        }
                        else LogFile.WriteProcessLog("-> Sync move [DONE] No files", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                    }
                    else
                    {
                        // Reached when Processing still held a .txt file at the start; nothing is
                        // deleted, staged or processed in this run.
                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Sync move [GO] Advarsel, processing folder not empty!!", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                    }

                    // proccessing filer..
                    loader_runWaitForm.SetLoaderText("Reeft filer tjekket..  [ 'ok' ]", 200);
                    // The wait form is closed and disposed on both the success path and the catch
                    // path, so the dialog does not stay on screen after an error.
                    loader_runWaitForm.CloseWaitForm(200);
                    loader_runWaitForm.Dispose();
                }
                catch (Exception ex)
                {
                    // Files moved before the exception stay where they ended up; any .txt file
                    // left in Processing makes the next run skip staging, as the emptiness check
                    // above requires.
                    Log_files.DebugErrorDialoge("", ex);
                    loader_runWaitForm.SetLoaderText("Reeft filer tjekket..  [ 'fejl' ]", 200);
                    loader_runWaitForm.CloseWaitForm(200);
                    loader_runWaitForm.Dispose();
                }
            }
            else
            {
                // Shown when either folder setting is empty; no wait form exists on this path, so
                // nothing has to be closed.
                LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!" +
                        "\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør" +
                        "\nden nødvendige opsætning!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Maps a file extension, with its dot, to the upper-case type name used in stored file
        /// names. Matching ignores case, and unknown extensions give "UKENDT".
        /// ".tiff" has no entry.
        /// </summary>
        public static string get_document_type(string file_extension)
        {
            // The default stays when no case matches, so a file without an extension, whose
            // FileInfo.Extension is the empty string, also gives the default name.
            string strReturn = "UKENDT";

            // ToLower makes .PDF and .pdf the same case; a null argument would throw here, but
            // FileInfo.Extension, which the callers in this class pass, is never null.
            switch (file_extension.ToLower())
            {
                case ".doc":
                    strReturn = "DOC";
                    break;
                case ".docx":
                    strReturn = "DOCX";
                    break;
                case ".xls":
                    strReturn = "XLS";
                    break;
                case ".xlsx":
                    strReturn = "XLSX";
                    break;
                case ".xlsm":
                    strReturn = "XLSM";
                    break;
                // The returned names are upper case; processing_files uses them as the extension
                // of the renamed file and compares them with the five image names when deciding
                // whether to scale.
                case ".pdf":
                    strReturn = "PDF";
                    break;
                case ".ppt":
                    strReturn = "PPT";
                    break;
                case ".pptx":
                    strReturn = "PPTX";
                    break;
                case ".eml":
                    strReturn = "EML";
                    break;
                case ".msg":
                    strReturn = "MSG";
                    break;
                case ".txt":
                    strReturn = "TXT";
                    break;
                case ".html":
                    strReturn = "HTML";
                    break;
                case ".htm":
                    strReturn = "HTM";
                    break;
                case ".xml":
                    strReturn = "XML";
                    break;
                case ".bmp":
                    strReturn = "BMP";
                    break;
                // .jpg and .jpeg give different names, so a renamed file keeps the spelling of the
                // source extension.
                case ".jpg":
                    strReturn = "JPG";
                    break;
                case ".jpeg":
                    strReturn = "JPEG";
                    break;
                case ".gif":
                    strReturn = "GIF";
                    break;
                case ".png":
                    strReturn = "PNG";
                    break;
                default:
                    break;
            }

            return strReturn;
        }
        /// <summary>
        /// Both paths are made absolute first, so "..\" segments cannot lead outside the folder.
        /// The trailing separator stops "C:\Share2" from matching "C:\Share".
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            // GetFullPath resolves a relative path against the process's current directory and
            // removes .. segments; an invalid path makes it throw, and in processing_files that
            // exception only ends the current line.
            string full_path = Path.GetFullPath(path);
            // Separators at the end are trimmed and one backslash is added back, so C:\Share and
            // C:\Share\ give the same base.
            string base_dir = Path.GetFullPath(folder).TrimEnd('\\', '/') + "\\";
            // OrdinalIgnoreCase treats c:\share\x.pdf as inside C:\Share\, matching the way
            // Windows ignores the case of path names.
            return full_path.StartsWith(base_dir, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// A file counts as locked when it cannot be opened for exclusive read and write. A file
        /// that is missing also raises an IOException here and therefore reports as locked.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            // Only IOException is caught below. Opening a read-only file, or one the process may
            // not write, throws UnauthorizedAccessException, which passes straight to the caller.
            try
            {
                // FileShare.None fails if any other handle is open, including read-only ones.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                // Close runs only when Open succeeded; in that case the method goes on after the
                // finally and reports the file as free.
                if (stream != null)
                {
                    stream.Close();
                }
            }

            //file is not locked
            return false;
        }
        /// <summary>
        /// Re-encodes an image with its own codec and shrinks it until the encoded result is at
        /// most 2 MiB (2,097,152 bytes).
        /// </summary>
        public static MemoryStream ScaleImage(string file_sPath)
        {
            // The limit is 2 * 1024 * 1024 bytes and is compared with the length of the encoded
            // output, not with the size of the file on disk.
            int imageMaxSize = 2097152;

            // outStream holds the current encoding; the loop empties it and writes it again on
            // each pass.
            using (MemoryStream outStream = new MemoryStream())
            {
                // This FileStream constructor opens with read and write access, so a file that may
                // only be read cannot be scaled and the open throws.
                using (FileStream output = new FileStream(file_sPath, FileMode.Open))
                {
                    // The source stream must stay open while a bitmap from FromStream is in use,
                    // which is why the bitmap is used and disposed inside this using block.
                    Bitmap bmp = (Bitmap)System.Drawing.Image.FromStream(output);
                    // The first encoding uses quality 100 and every later pass does too, so the
                    // size only comes down by shrinking the pixel size.
                    SaveTemporary(bmp, outStream, 100, file_sPath);

                    // An image whose encoding is already 2 MiB or less skips the loop and is
                    // returned re-encoded at its full size.
                    while (outStream.Length > imageMaxSize)
                    {
                        // Pixel count grows with the square of the side length, so the side is
                        // scaled by the square root of the size ratio. For example, 8 MiB encoded
                        // gives sqrt(2/8) = 0.5, so each side is halved and the area becomes a
                        // quarter. Compression does not scale exactly, so the loop may run more
                        // than once.
                        double temp = Math.Sqrt(imageMaxSize / (double)outStream.Length);
                        // The stream is emptied before it is written again, so it holds only the
                        // latest encoding.
                        outStream.SetLength(0);
                        // Each pass scales the current, already shrunk bitmap, so passes compound;
                        // two passes at 0.9 each leave 0.81 of each side.
                        Bitmap scaled = ScaleImage(bmp, temp);
                        // The previous bitmap is disposed as soon as its smaller copy exists, so
                        // at most two decoded images are held at the same time.
                        bmp.Dispose();
                        bmp = scaled;
                        SaveTemporary(bmp, outStream, 100, file_sPath);
                    }
                    // The stream is returned from inside its using block, so it is already
                    // disposed when the caller gets it. MemoryStream.ToArray still works on a
                    // disposed stream, which is how the only caller reads it.
                    bmp.Dispose();
                    return outStream;
                }
            }
        }
        /// <summary>
        /// Draws the image into a new 24-bit RGB bitmap at the given scale and keeps the original
        /// DPI. Any alpha channel is dropped. A scale that rounds a side down to 0 makes the Bitmap
        /// constructor throw.
        /// </summary>
        public static Bitmap ScaleImage(Bitmap image, double scale)
        {
            // The cast truncates, so a side of 1001 pixels at scale 0.5 gives 500, not 501.
            int newWidth = (int)(image.Width * scale);
            int newHeight = (int)(image.Height * scale);
            Bitmap resized = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            resized.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resized))
            {
                // These four settings choose the high-quality GDI+ paths for resampling, blending,
                // edges and pixel offsets, trading speed for a smoother image at the smaller size.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // The whole source is drawn into the whole target rectangle; the aspect ratio is
                // kept only because both sides were scaled by the same factor.
                g.DrawImage(image, 0, 0, resized.Width, resized.Height);
            }

            // The caller owns the returned bitmap and has to dispose it; ScaleImage(string) does
            // so on its next pass or after the loop.
            return resized;
        }
        /// <summary>
        /// Saves the bitmap into the stream with the given quality parameter. A null codec, which
        /// is what unknown extensions produce, makes Save throw.
        /// </summary>
        public static void SaveTemporary(Bitmap bmp, MemoryStream ms, int quality, string file_sPath)
        {
            // The int quality is widened to the long that EncoderParameter takes for
            // Encoder.Quality.
            EncoderParameter encodeParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

            // The codec comes from the extension of the path, not from the image data, so the
            // image is written in the format its name claims.
            ImageCodecInfo codecInfo = GetImageCodecInfo(file_sPath);

            EncoderParameters eps = new EncoderParameters(1);
            eps.Param[0] = encodeParam;

            // The encoding is written at the stream's current position; ScaleImage(string) sets
            // the length to 0 before each later call, which also moves the position back to the
            // start.
            bmp.Save(ms, codecInfo, eps);
        }
        /// <summary>
        /// Picks an encoder by its position in GDI+'s encoder list; the order BMP, JPEG, GIF, TIFF,
        /// PNG is the one GDI+ reports on Windows. Returns null for any other extension.
        /// </summary>
        public static ImageCodecInfo GetImageCodecInfo(string file_sPath)
        {
            // FileInfo is used only to get the extension; the file does not have to exist for this
            // lookup.
            FileInfo fi = new FileInfo(file_sPath);
            switch (fi.Extension.ToLower())
            {
                case ".bmp":
                    // GetImageEncoders builds a new array on every call, so each case asks GDI+
                    // for the full list again.
                    return ImageCodecInfo.GetImageEncoders()[0];
                case ".jpg":
                case ".jpeg":
                    return ImageCodecInfo.GetImageEncoders()[1];
                case ".gif":
                    return ImageCodecInfo.GetImageEncoders()[2];
                // get_document_type gives .tiff the default name, so processing_files never treats
                // a TIFF as an image and does not reach this case.
                case ".tiff":
                    return ImageCodecInfo.GetImageEncoders()[3];
                case ".png":
                    return ImageCodecInfo.GetImageEncoders()[4];
                default:
                    return null;
            }
        }
        /// <summary>
        /// Reads the whole file into memory. The length is cast to int, so files of 2 GiB or more
        /// do not fit.
        /// </summary>
        public static byte[] File_to_byte(string sPath)
        {
            byte[] FileToByte = null;

            FileInfo fileInfo = new FileInfo(sPath);
            // The length is taken before the file is opened; the read below asks for exactly that
            // many bytes.
            long numBytes = fileInfo.Length;


            using (FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fStream))
            {
                // ReadBytes returns an empty array for an empty file, and fewer bytes only if the
                // file got shorter after its length was read.
                FileToByte = br.ReadBytes((int)numBytes);
            }
            return FileToByte;
        }
        /// <summary>
        /// Processes every .txt file in Processing, oldest first by last write time. Each line
        /// starts with a line type: 2 is a work order (create, update or finish), 3 is a material
        /// line, 10 is a status change and 24 is a document. Errors are collected per file in
        /// _error. The file is then moved to Done when there are no errors, to Locked when the
        /// errors mention a user lock, and to Error otherwise, with the error text appended.
        /// </summary>
        public static void processing_files(WaitFormSmall _runWaitForm)
        {
            // Stays empty unless Processing exists and holds a .txt file; otherwise no file is
            // touched and the method returns without logging.
            string parent_path = "";
            // wo_id and wo_ann_no are declared outside the file loop, so they keep their values
            // from the previous file until a line in the current file sets them; the lock-table
            // step after each file reads whatever value is there.
            int wo_id = 0;
            int wo_ann_no = 0;
            try
            {
                // A missing Processing folder means there is nothing to do; no error is raised.
                if (System.IO.Directory.Exists(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\"))
                {
                    if (!IsDirectoryEmpty(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", "*.txt"))
                    {
                        parent_path = workorder_settings.wo_reeft_2_landaro_folder;
                        int index_2 = parent_path.LastIndexOf("\\");
                        // Same parent-folder rule as in move_reeft_files_and_process_files; the
                        // log folder and the Files folder used for documents sit under this path.
                        parent_path = parent_path.Substring(0, index_2) + "\\";


                        DirectoryInfo di = new DirectoryInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\");
                        // Distinct has no effect on FileInfo objects, because FileInfo compares by
                        // reference and each entry is already a separate object.
                        FileInfo[] files = di.GetFiles("*.txt").OrderBy(fi => fi.LastWriteTime).Distinct().ToArray();
                        // Files are handled one after another, oldest write time first, and each
                        // file is read, applied and moved before the next one is opened.
                        foreach (FileInfo fi in files)
                        {
                            // A file listed at the start may be gone when its turn comes; such a
                            // file is skipped without error.
                            if (File.Exists(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + fi.Name))
                            {
                                // UTF-8 is tried first and code page 1252 is the fallback, which
                                // is also the encoding the outgoing writers in this class use.
                                Encoding enc2 = Encoding.UTF8;
                                string search_text = "";
                                try
                                {
                                    // The whole file is read once only to choose the encoding; the
                                    // StreamReader below reads it again. An IOException here, such
                                    // as a file still open elsewhere, is not taken by the catch
                                    // below and ends processing of this and all later files.
                                    search_text = File.ReadAllText(fi.FullName, enc2);

                                    // Encoding.UTF8 replaces bytes that are not valid UTF-8 with
                                    // U+FFFD instead of throwing, so finding that character is
                                    // what switches to code page 1252; a UTF-8 file that really
                                    // contains U+FFFD is also read as 1252.
                                    if (search_text.Contains("�")) enc2 = Encoding.GetEncoding(1252);
                                }
                                catch (DecoderFallbackException) { enc2 = Encoding.GetEncoding("Windows-1252"); }

                                _runWaitForm.SetLoaderText("Læser filen..... " + @"\Processing\" + fi.Name);
                                if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read file [" + fi.Name + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                string line;

                                Random rand = new Random();
                                // This number is used only as a prefix when a file of the same
                                // name already exists in Done.
                                int locked_int = rand.Next(1000000, 9999999);

                                // The reader is closed only after the loop ends normally. If an
                                // exception escapes the loop, the outer empty catch swallows it
                                // and the file handle stays open.
                                System.IO.StreamReader file = new System.IO.StreamReader(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + fi.Name, enc2);
                                // The field separator matches the ';' written by the writer
                                // methods of this class.
                                char seperator = ';';
                                // export_type keeps its value across the lines of one file, so a
                                // status line after an order line logs the export type of that
                                // order line.
                                int export_type = 0;
                                // _error collects every problem of the file; it is reset per file,
                                // and its content alone decides whether the file goes to Done,
                                // Locked or Error.
                                string _error = "";
                                // line_num holds the order's document number for the current line
                                // and appears in error texts, including the one written by the
                                // line's catch.
                                int line_num = 0;
                                string linje_type = "";

                                // ReadLine ends a line at \r, \n or \r\n, so a field cannot hold a
                                // raw line break; text fields with line breaks arrive with them
                                // written as the two characters \n.
                                while ((line = file.ReadLine()) != null)
                                {
                                    // All double quotes are removed before splitting on ';'. A
                                    // field that contains a ';' inside quotes is therefore split
                                    // into two fields.
                                    string[] line_values = line.Replace("\"", "").Split(seperator);
                                    // A blank line splits into one empty field, parses as type 0
                                    // and adds the unsupported-type error further down, which
                                    // sends the whole file to Error.
                                    if (line_values.Count() > 0)
                                    {
                                        // The parsed type is also turned into linje_type before
                                        // the try, so log and error texts from any branch,
                                        // including the catch, name the right line type.
                                        int type = 0;
                                        // A first field that is not a number gives type 0, which
                                        // falls to the unsupported branch below.
                                        int.TryParse(line_values[0], out type);

                                        // fin værdi på linje
                                        linje_type = type.ToString();

                                        // Every line is wrapped in its own try, so one bad line
                                        // adds to _error and the remaining lines are still
                                        // processed.
                                        if (type != 0)
                                        {
                                            // START TRY
                                            try
                                            {

                                                // Dispatches on the numeric line type; each case
                                                // parses the raw line with its own class and then
                                                // calls the matching update or create method.
                                                switch (type)  // type = linjetype 
                                                {
                                                    case 2:

                                                        // fin værdi på linje
                                                        linje_type = "2";

                                                        // The constructor gets the original line with its
                                                        // quotes, not line_values, so the quote removal
                                                        // above only affects the line type test.
                                                        reeft_ordre line_data = new reeft_ordre(line, seperator);
                                                        // EksportType picks create, update or finish below;
                                                        // any other value is reported as not supported.
                                                        export_type = line_data.EksportType;
                                                        // A new work order line type resets the annex number
                                                        // that line type 24 uses for the lock table.
                                                        wo_ann_no = 0;

                                                        switch (export_type)
                                                        {
                                                            case 1: // opret arbejdsordre

                                                                int opghdv_id = 0;

                                                                // line_num is reset so a failed create logs 0
                                                                // instead of the number of an earlier line.
                                                                line_num = 0;

                                                                _runWaitForm.SetLoaderText("Opretter arbejdsordre....");
                                                                // opghdv_id and _error are filled in by the callee.
                                                                // A table with no rows means nothing was created.
                                                                DataTable dt_opgha = WoFunctions.create_wo_from_reeft(line_data, ref opghdv_id, ref _error, parent_path, fi.Name);
                                                                // A table with rows means the order was created;
                                                                // only its first row is used for the number and for
                                                                // sending it back.
                                                                if (dt_opgha.Rows.Count > 0)
                                                                {
                                                                    // The document number given to the new order is read
                                                                    // from the row; a value that is not a number leaves
                                                                    // 0, which then appears in the log and in any error
                                                                    // text.
                                                                    int.TryParse(dt_opgha.Rows[0]["BilagsNr"].ToString(), out line_num);
                                                                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (OPRET) " + line_num.ToString() + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                                                                    // sender til reeft.....
                                                                    if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                    {
                                                                        // The new id is written into the row before sending,
                                                                        // because wo_head reads "id" to look up the
                                                                        // employees and lines. AcceptChanges keeps the row
                                                                        // from being seen as modified.
                                                                        dt_opgha.Rows[0]["id"] = opghdv_id;
                                                                        dt_opgha.AcceptChanges();

                                                                        // Reached only when the outgoing folder is set;
                                                                        // without it the order is created but not sent back,
                                                                        // and this step adds no error, so the file can still
                                                                        // reach Done.
                                                                        _runWaitForm.SetLoaderText("Sender arbejdsordre....");
                                                                        // The created order is sent straight back to the app
                                                                        // so that the app receives Landaro's document
                                                                        // number.
                                                                        if (!landaro_2_reeft.wo_head(dt_opgha, false))
                                                                        {
                                                                            // A failed send adds to _error, so the file goes to
                                                                            // Error even though the order was already created by
                                                                            // the call above.
                                                                            _error = _error + Environment.NewLine + "sagsnr: " + line_num.ToString() + " linje type: " + linje_type + Environment.NewLine + "- Kunne ikke sendes til reeft!";
                                                                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> FEJL Write line [" + fi.Name + "] Arbejdsordre " + line_num.ToString() + " - kunne ikke sendes til reeft <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                        }
                                                                        else
                                                                        {
                                                                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Write line [" + fi.Name + "] Arbejdsordre " + line_num.ToString() + " - sendes til Reeft <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // The text is added to _error, which sends the whole
                                                                    // file to the Error folder.
                                                                    _error = _error + Environment.NewLine + "Fil: " + fi.Name + " med linje type: " + linje_type + Environment.NewLine + "- kunne oprettes i Landaro!";
                                                                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Fejl [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (OPRET) Arbejdsordre IKKE oprettet!" + line_num.ToString() + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                }



                                                                break;
                                                            case 2: // opdater arbejdsordre

                                                                // A case number that does not parse gives 0;
                                                                // wo_update then does nothing and adds no error for
                                                                // that line.
                                                                int.TryParse(line_data.Sagsnummer, out line_num);
                                                                // wo_id is cleared before the call so a failed
                                                                // lookup does not leave the id of an earlier line
                                                                // for the lock-table step.
                                                                wo_id = 0;

                                                                _runWaitForm.SetLoaderText("Opdatere arbejdsordre....");
                                                                // wo_update appends to _error and sets wo_id. A
                                                                // non-zero wo_id is what lets the lock row or delete
                                                                // step further down find the order.
                                                                wo_update(line_data, ref _error, false, ref wo_id);
                                                                // The success log is skipped as soon as _error holds
                                                                // anything, including errors from earlier lines of
                                                                // the same file.
                                                                if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (OPDATER) " + line_data.Sagsnummer + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                                                                break;
                                                            case 3: // færdigmelde arbejdsordre
                                                                int.TryParse(line_data.Sagsnummer, out line_num);
                                                                // Cleared for the same reason as in the update case.
                                                                wo_id = 0;

                                                                _runWaitForm.SetLoaderText("Færdigmelder arbejdsordre....");
                                                                // Passing true also sets the order status to Finish.
                                                                wo_update(line_data, ref _error, true, ref wo_id);
                                                                if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (OPDATER og FÆRDIGMELD) " + line_data.Sagsnummer + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                                                                break;
                                                            default:
                                                                // The error text starts and ends with a line break,
                                                                // so entries stay apart when several are appended to
                                                                // the same file's _error.
                                                                _error = _error + Environment.NewLine + " export type: " + export_type.ToString() + " er ikke supporteret i Landaro Business+" + Environment.NewLine;
                                                                break;
                                                        }

                                                        break;
                                                    case 3:

                                                        // fin værdi på linje
                                                        linje_type = "3";

                                                        // Material lines are parsed from the raw line; their
                                                        // case number and product number are read below.
                                                        reeft_vare line_data_vare = new reeft_vare(line, seperator);
                                                        // A case number that does not parse leaves line_num
                                                        // at 0; here it is only used for messages.
                                                        int.TryParse(line_data_vare.Sagsnummer, out line_num);
                                                        // wo_id starts at 0 and is passed by ref to
                                                        // create_wo_line_from_reeft; after an F line it
                                                        // stays 0, so the lock-table step skips this line.
                                                        wo_id = 0;

                                                        // A product number of "F" creates no line; only the
                                                        // log entry below is written for it.
                                                        if (line_data_vare.Varenummer.ToUpper() != "F")
                                                        {

                                                            List<string> varenr_and_price = new List<string>();
                                                            _runWaitForm.SetLoaderText("Opretter varelinje....");
                                                            WoFunctions.create_wo_line_from_reeft(line_data_vare, ref _error, ref wo_id, ref varenr_and_price);
                                                        }

                                                        // This log line is written for an F line too,
                                                        // because it sits outside the product-number test.
                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " (OPRET LINJE) " + line_data_vare.Sagsnummer + " - Varenummer: " + line_data_vare.Varenummer + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                        break;
                                                    case 10:
                                                        // fin værdi på linje
                                                        linje_type = "10";

                                                        reeft_status line_data_status = new reeft_status(line, seperator);
                                                        // The job number is the order's document number and
                                                        // is what wo_update_status uses to find the order.
                                                        int.TryParse(line_data_status.job_no, out line_num);
                                                        // Cleared so the lock-table step only sees an id
                                                        // that wo_update_status set for this line.
                                                        wo_id = 0;


                                                        // A job number of 0 or one that does not parse is
                                                        // ignored without adding to _error.
                                                        if (line_num > 0)
                                                        {
                                                            // Only status codes 5, 10, 20 and 35 can change the
                                                            // order; any other code reaches the default branch
                                                            // and is only logged.
                                                            switch (line_data_status.status_code)
                                                            {
                                                                case 5: //The job is set before starting to report log entries from  Landaro+.
                                                                    // With status 5, only the texts "modtaget" and
                                                                    // "importeret" change the order; any other text is
                                                                    // just logged.
                                                                    if ((line_data_status.error_code_text.ToLower() == "modtaget") || (line_data_status.error_code_text.ToLower() == "importeret"))
                                                                    {
                                                                        _runWaitForm.SetLoaderText("Opdatere arbejdsordre modtaget/importeret i Reeft....");
                                                                        // wo_update_status looks the order up again from the
                                                                        // job number and reports lock and lookup problems
                                                                        // through _error.
                                                                        landaro_2_reeft.wo_update_status(line_data_status, ref _error, ref wo_id);
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (UPDATE/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    else
                                                                    {
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (NOACTION/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    break;
                                                                case 10: //Reporting has been started.
                                                                    // The text is compared in lower case, so the app may
                                                                    // send it in any letter case.
                                                                    if (line_data_status.error_code_text.ToLower() == "medarbejderopdatering")
                                                                    {
                                                                        _runWaitForm.SetLoaderText("Opdatere arbejdsordre udførende medarbejder(e)....");
                                                                        landaro_2_reeft.wo_update_status(line_data_status, ref _error, ref wo_id);
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (UPDATE/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    else if ((line_data_status.error_code_text.ToLower() == "modtaget") || (line_data_status.error_code_text.ToLower() == "importeret"))
                                                                    {
                                                                        _runWaitForm.SetLoaderText("Opdatere arbejdsordre modtaget/importeret i Reeft....");
                                                                        landaro_2_reeft.wo_update_status(line_data_status, ref _error, ref wo_id);
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (UPDATE/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    else
                                                                    {
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (NOACTION/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    break;
                                                                case 20: //Reporting is waited.
                                                                    // Only this text, in any case, lets status 20 change
                                                                    // the order.
                                                                    if (line_data_status.error_code_text.ToLower() == "midlertidigt stop")
                                                                    {
                                                                        _runWaitForm.SetLoaderText("Opdatere arbejdsordre midlertidigt stop....");
                                                                        landaro_2_reeft.wo_update_status(line_data_status, ref _error, ref wo_id);
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (UPDATE/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    else
                                                                    {
                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (NOACTION/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    }
                                                                    break;
                                                                // Status 35 is applied whatever the text says.
                                                                case 35: //The job is completed on the backend system.
                                                                    _runWaitForm.SetLoaderText("Opdatere arbejdsordre status....");
                                                                    landaro_2_reeft.wo_update_status(line_data_status, ref _error, ref wo_id);
                                                                    if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (UPDATE/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    break;
                                                                default:
                                                                    if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " - Exporttype" + export_type.ToString() + " (NOACTION/" + line_data_status.error_code_text + "): Code=" + line_data_status.status_code.ToString() + " AO=" + line_data_status.job_no + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                    break;
                                                            }

                                                        }


                                                        break;
                                                    case 24:  // dokument fra reeft mobil

                                                        _runWaitForm.SetLoaderText("indlæser fil....");

                                                        // These values mark the stored document as belonging
                                                        // to a work order received from the app; they go
                                                        // into fromModule and fromSubModule below.
                                                        DocumentFromModule documentModul = DocumentFromModule.Undefined;
                                                        DocumentFromSubModule documentModul_sub = DocumentFromSubModule.Undefined;
                                                        documentModul = DocumentFromModule.Wo;
                                                        documentModul_sub = DocumentFromSubModule.Wo_reeft;

                                                        // These three are filled from the order row found
                                                        // below and keep their defaults when no single order
                                                        // is found.
                                                        bool opLocked = false;
                                                        string faktura_kunde_no = "";
                                                        int wo_ann_noh = 0;

                                                        // fin værdi på linje
                                                        linje_type = "24";

                                                        // The line is parsed by reeft_files from the raw
                                                        // text; job_no, path_file_name, file_name, file_type
                                                        // and org_file_name are read from it below.
                                                        reeft_files line_data_filer = new reeft_files(line, seperator);
                                                        int.TryParse(line_data_filer.job_no, out line_num);
                                                        // A line with no usable job number is skipped
                                                        // without adding to _error.
                                                        if (line_num != 0)
                                                        {
                                                            // Remembered for the lock table, so a file sent to
                                                            // Locked records the job number of its last document
                                                            // line.
                                                            wo_ann_no = line_num;
                                                            // Unlike most log lines in this method, this one
                                                            // needs only the main logging flag, not the detail
                                                            // flag.
                                                            if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " (OPRET DOKUMENT) " + line_data_filer.job_no + " - Filename: " + line_data_filer.file_name + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                                                            // The using block closes this connection when the
                                                            // line is finished, whether or not a document was
                                                            // stored.
                                                            using (db_conn da1 = new db_conn())
                                                            {
                                                                if (wo_ann_no != 0)
                                                                {
                                                                    // wo_ann_noh is always 0 here and is passed as the
                                                                    // annex argument, with the job number as the
                                                                    // document number.
                                                                    DataTable dt = db_work_order_func.get_opghvd_tmp_on_annex_no(wo_ann_noh, wo_ann_no, da1.da);
                                                                    // Exactly one open order must match; with none or
                                                                    // with several, the line is skipped without any
                                                                    // error, so such a file can still end in Done.
                                                                    if (dt.Rows.Count == 1)
                                                                    {
                                                                        opLocked = false;
                                                                        // A DBNull Locked value becomes an empty string,
                                                                        // which does not parse, so the order counts as not
                                                                        // locked.
                                                                        bool.TryParse(dt.Rows[0]["Locked"].ToString(), out opLocked);
                                                                        wo_id = 0;
                                                                        int.TryParse(dt.Rows[0]["id"].ToString(), out wo_id);
                                                                        // The invoice customer number becomes the document's
                                                                        // account number; an empty value stops the document
                                                                        // from being stored.
                                                                        faktura_kunde_no = dt.Rows[0]["FakKundeNr"].ToString();
                                                                        if (!opLocked)
                                                                        {
                                                                            if (wo_id > 0 && faktura_kunde_no != "")
                                                                            {
                                                                                bool copy_file_done = false;
                                                                                // newfilepath starts as the path given in the line
                                                                                // and is replaced by the moved file's path once the
                                                                                // move has happened.
                                                                                string newfilepath = line_data_filer.path_file_name;

                                                                                FileInfo f = new FileInfo(parent_path + "\\Files\\Reeft2Landaro\\");
                                                                                // The target folder is created before the move so
                                                                                // File.Move has a folder to move into.
                                                                                f.Directory.Create();

                                                                                // The path in the line must point inside the shared
                                                                                // parent folder and must exist. Otherwise the line
                                                                                // is reported as a missing file and nothing is
                                                                                // moved.
                                                                                if (!String.IsNullOrEmpty(line_data_filer.path_file_name) && IsInsideFolder(line_data_filer.path_file_name, parent_path) && File.Exists(line_data_filer.path_file_name))
                                                                                {
                                                                                    Random rand_file = new Random();

                                                                                    FileInfo fil_info = new FileInfo(line_data_filer.path_file_name);
                                                                                    // doc_type is the upper-case name for the source
                                                                                    // extension and becomes the extension of the new
                                                                                    // name.
                                                                                    string doc_type = get_document_type(fil_info.Extension);
                                                                                    // For example job 1234 with file type 2 and a .pdf
                                                                                    // source gives a name such as ao_1234_2_52817.PDF.
                                                                                    // The random part runs from 1 to 99999; an existing
                                                                                    // file with that name makes File.Move throw, which
                                                                                    // the line's catch turns into an error. An unknown
                                                                                    // extension gives the extension UKENDT.
                                                                                    line_data_filer.file_name = "ao_" + line_data_filer.job_no + "_" + line_data_filer.file_type.ToString() + "_" + rand_file.Next(1, 100000) + "." + doc_type;
                                                                                    // The source file is moved, not copied, so on a
                                                                                    // retry the same line reports that the file is
                                                                                    // missing.
                                                                                    File.Move(line_data_filer.path_file_name, f.FullName + "\\" + line_data_filer.file_name);
                                                                                    copy_file_done = true;
                                                                                    if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " (OPRET DOKUMENT) " + line_data_filer.job_no + " - Filename: " + line_data_filer.file_name + " er flyttet og navngivet!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                                }
                                                                                else
                                                                                {
                                                                                    // The message names file_name from the line, because
                                                                                    // the rename above has not happened on this path.
                                                                                    _error = _error + Environment.NewLine + " linje type: " + linje_type + " filen " + line_data_filer.file_name + " findes ikke!" + Environment.NewLine;
                                                                                }

                                                                                //opret dokument på arbejdsordre

                                                                                if (copy_file_done)
                                                                                {
                                                                                    // The path of the moved file replaces the path from
                                                                                    // the line for every step below.
                                                                                    newfilepath = f.FullName + "\\" + line_data_filer.file_name;
                                                                                    FileInfo fil_info = new FileInfo(newfilepath);

                                                                                    // Images are scaled below 2 MiB before they are
                                                                                    // stored. Other files are stored as they are.
                                                                                    if (!IsFileLocked(fil_info))
                                                                                    {
                                                                                        if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " (OPRET DOKUMENT) " + line_data_filer.job_no + " - Dokument oprettes: " + line_data_filer.file_name + "!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                                                                                        // The new extension is already one of the upper-case
                                                                                        // names, so get_document_type maps it back to the
                                                                                        // same name.
                                                                                        string doc_type = get_document_type(fil_info.Extension);
                                                                                        byte[] _file_to_put = null;

                                                                                        // Only these five names are scaled, and ToArray
                                                                                        // copies the encoded bytes out of the stream
                                                                                        // ScaleImage returns; TIFF and all other types are
                                                                                        // stored byte for byte.
                                                                                        if (doc_type == "BMP" || doc_type == "JPG" || doc_type == "JPEG" || doc_type == "GIF" || doc_type == "PNG")
                                                                                            _file_to_put = ScaleImage(newfilepath).ToArray();
                                                                                        else
                                                                                            _file_to_put = File_to_byte(newfilepath);

                                                                                        // The stored file name is the new ao_ name, possibly
                                                                                        // with a prefix below; the name from org_file_name
                                                                                        // goes into the description.
                                                                                        string filename = fil_info.Name;

                                                                                        // tilføje Jobrapport_ eller Tjekliste_
                                                                                        if (line_data_filer.org_file_name.ToLower().StartsWith("job") || line_data_filer.org_file_name.ToLower().StartsWith("tjek"))
                                                                                        {
                                                                                            // The prefix depends on how org_file_name starts,
                                                                                            // ignoring case: a name starting with job gives, for
                                                                                            // example, Jobrapport_ao_1234_2_52817.PDF; names
                                                                                            // starting with anything else keep the plain new
                                                                                            // name.
                                                                                            if (line_data_filer.org_file_name.ToLower().StartsWith("job"))
                                                                                                filename = "Jobrapport_" + filename;
                                                                                            else if (line_data_filer.org_file_name.ToLower().StartsWith("tjek"))
                                                                                                filename = "Tjekliste_" + filename;
                                                                                        }

                                                                                        // The entity carries the document bytes together
                                                                                        // with its link data and is written in one call to
                                                                                        // OpretDocuments below.
                                                                                        DocumentsEntities dbEntity = new DocumentsEntities();
                                                                                        dbEntity.company = GlobalVar.ActiveId;
                                                                                        // createdBy is the employee id of the user running
                                                                                        // the import, not anyone from the app.
                                                                                        dbEntity.createdBy = GlobalVar._CurrentMedarbejderId;
                                                                                        dbEntity.createdDate = DateTime.Now;
                                                                                        // An empty org_file_name falls back to a fixed
                                                                                        // description text.
                                                                                        dbEntity.description = line_data_filer.org_file_name != "" ? line_data_filer.org_file_name : "Fil fra Reeft mobile";
                                                                                        // documentData holds the scaled bytes for images and
                                                                                        // the raw file bytes for every other type.
                                                                                        dbEntity.documentData = _file_to_put;
                                                                                        dbEntity.documentTypesId = 0;
                                                                                        dbEntity.fileName = filename;
                                                                                        // The extension is stored without its dot, for
                                                                                        // example PDF.
                                                                                        dbEntity.fileExtension = fil_info.Extension.Replace(".", "");
                                                                                        // fileSize is the length of the moved file on disk,
                                                                                        // so for a scaled image it is the size before
                                                                                        // scaling, not the length of documentData.
                                                                                        dbEntity.fileSize = fil_info.Length;
                                                                                        // The document is linked by job number, not by the
                                                                                        // internal order id.
                                                                                        dbEntity.fromLinkId = line_num.ToString();
                                                                                        dbEntity.fromModule = (int)documentModul;
                                                                                        dbEntity.fromSubModule = (int)documentModul_sub;
                                                                                        // The account number is the invoice customer number
                                                                                        // read from the order row.
                                                                                        dbEntity.kontoNr = faktura_kunde_no;
                                                                                        dbEntity.locked = false;
                                                                                        dbEntity.lockedBy = -1;
                                                                                        dbEntity.modifiedBy = -1;
                                                                                        dbEntity.modifiedDate = DateTime.Now;
                                                                                        // A fixed marker text is stored in mobil_id for
                                                                                        // documents created by this import.
                                                                                        dbEntity.mobil_id = "from reeft";

                                                                                        DBDocuments dbDoc = new DBDocuments();
                                                                                        // When OpretDocuments returns false, nothing is
                                                                                        // logged and nothing is added to _error, so the file
                                                                                        // can still go to Done.
                                                                                        if (dbDoc.OpretDocuments(dbEntity))
                                                                                        {
                                                                                            if (String.IsNullOrEmpty(_error)) if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Read line [" + fi.Name + "] Linjetype" + linje_type + " (OPRET DOKUMENT) " + line_data_filer.job_no + " - Dokument er oprettet: " + filename + "!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // fil_info is put into the text as its path string.
                                                                                        _error = _error + Environment.NewLine + " linje type: " + linje_type + " filen " + fil_info + " er åbnet fra et andet program!" + Environment.NewLine;
                                                                                    }
                                                                                }

                                                                            }
                                                                            else
                                                                            {
                                                                                // Reached when the order has no usable id or no
                                                                                // invoice account; nothing is moved in that case and
                                                                                // the file goes to Error.
                                                                                _error = _error + Environment.NewLine + " linje type: " + linje_type + " arbejdsordre id eller faktuakonto kunne ikke hentets i Landaro Business+" + Environment.NewLine;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // This exact wording is what sends the file to the
                                                                            // Locked folder further down, so the text must stay
                                                                            // the same as the check on "låst af en anden
                                                                            // bruger".
                                                                            _error = _error + Environment.NewLine + "sagsnr: " + wo_ann_no.ToString() + " - er låst af en anden bruger!";
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    default:
                                                        // Known line types outside 2, 3, 10 and 24 end here,
                                                        // for example customer or product lines if such a
                                                        // file arrives in the incoming folder.
                                                        _error = _error + Environment.NewLine + " linje type: " + linje_type + " er ikke supporteret i Landaro Business+" + Environment.NewLine;
                                                        break;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An exception adds its message and inner exception
                                                // to _error, so the file goes to Error (or to Locked
                                                // if a lock text is already in _error).
                                                _error = _error + Environment.NewLine + "sagsnr: " + line_num.ToString() + " linje type: " + linje_type + Environment.NewLine + ex.Message + Environment.NewLine + ex.InnerException;
                                            }
                                        }
                                        else
                                        {
                                            // A line whose first field is not a number, including
                                            // a blank line, ends here.
                                            _error = _error + Environment.NewLine + " linje type: " + linje_type + " er ikke supporteret i Landaro Business+" + Environment.NewLine;
                                        }
                                    }


                                }
                                // The reader must be closed before the file is moved, otherwise
                                // File.Move fails because the file is in use.
                                file.Close();

                                // This connection is used only for the lock-table and delete calls
                                // after the file has been read and closed.
                                using (db_conn da = new db_conn())
                                {
                                    // Any text in _error, even from a single line, keeps the file
                                    // out of Done.
                                    if (!String.IsNullOrEmpty(_error))
                                    {
                                        // A lock error anywhere in the file sends the whole file
                                        // to Locked, even when other errors are also present. On
                                        // the next run it is renamed back into Processing and
                                        // tried again.
                                        if (_error.Contains("låst af en anden bruger"))
                                        {

                                            // Locked is created if needed before the move.
                                            FileInfo ff = new FileInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\");
                                            ff.Directory.Create();

                                            Random rand_locked = new Random();
                                            // For example "wo_12.txt" becomes
                                            // "locked_wo_12#48213.txt". The '#' is what
                                            // move_reeft_files_and_process_files cuts at to
                                            // restore the name.
                                            string file_name_locked = "locked_" + fi.Name.Replace(".txt", "#" + rand_locked.Next(0, 99999999).ToString() + ".txt");

                                            // Check if file already exists. If it does not...
                                            if (!File.Exists(ff.FullName + "\\" + file_name_locked))
                                                File.Move(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + fi.Name, ff.FullName + "\\" + file_name_locked);

                                            // The log names the new locked name, which is what the
                                            // next run of move_reeft_files_and_process_files
                                            // restores from.
                                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Flyt fil [" + fi.Name + "] til LOCKED mappe, ny fil " + file_name_locked + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");

                                            // wo_id is the value from the last line that set it,
                                            // so the lock table only tracks one order per file.
                                            if (wo_id > 0)
                                            {
                                                // The empty table is replaced by the query result on
                                                // the next line.
                                                DataTable dt_mobile_lock = new DataTable();
                                                dt_mobile_lock = db_mobile_provider_func.get_mobile_provider_lock_by_hvd_id(da.da, wo_id);
                                                // With rows for this order, a row with a matching
                                                // file name is updated; otherwise a new row is
                                                // added.
                                                if (dt_mobile_lock.Rows.Count > 0)
                                                {
                                                    int row_index = -1;
                                                    bool row_find = false;

                                                    // The search runs from the last row backwards, so
                                                    // the newest matching row for this file name is the
                                                    // one updated.
                                                    for (int row = dt_mobile_lock.Rows.Count - 1; row >= 0; row--)
                                                    {
                                                        // The row is matched on the name the file had in
                                                        // Processing, which is also the name it gets back
                                                        // when restored from Locked, so repeated locks of
                                                        // the same file update one row instead of adding new
                                                        // ones.
                                                        if (dt_mobile_lock.Rows[row]["file_name"].ToString() == fi.Name)
                                                        {
                                                            row_find = true;
                                                            row_index = row;
                                                            break;
                                                        }
                                                    }
                                                    if (row_find && row_index >= 0)
                                                    {
                                                        // On every repeated lock the try date and both the
                                                        // created and modified fields are set to today.
                                                        dt_mobile_lock.Rows[row_index]["try_sync_date"] = DateTime.Today;
                                                        dt_mobile_lock.Rows[row_index]["c_date"] = DateTime.Today;
                                                        dt_mobile_lock.Rows[row_index]["c_by"] = GlobalVar._CurrentUserId;
                                                        dt_mobile_lock.Rows[row_index]["m_date"] = DateTime.Today;
                                                        dt_mobile_lock.Rows[row_index]["m_by"] = GlobalVar._CurrentUserId;

                                                        dt_mobile_lock.AcceptChanges();
                                                        // Changes are written through the helper by row
                                                        // index. AcceptChanges has already cleared the row
                                                        // state, so the helper is the only thing that writes
                                                        // them.
                                                        int r1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_mobile_lock, row_index, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);

                                                    }
                                                    else
                                                    {
                                                        // NewRow takes the columns of the queried table, so
                                                        // the column names set here must exist in that
                                                        // table.
                                                        DataRow row = dt_mobile_lock.NewRow();
                                                        row["Company"] = GlobalVar.ActiveId;
                                                        row["wo_hvd_id"] = wo_id;
                                                        // annex_no is wo_ann_no: the job number of the last
                                                        // document line in this file, 0 after an order line,
                                                        // or a value kept from an earlier file.
                                                        row["annex_no"] = wo_ann_no;
                                                        row["try_sync_date"] = DateTime.Today;
                                                        row["file_name"] = fi.Name;
                                                        // The provider name is a fixed lower-case text for
                                                        // rows written by this import.
                                                        row["mobile_provider"] = "reeft";
                                                        row["c_date"] = DateTime.Today;
                                                        row["c_by"] = GlobalVar._CurrentUserId;
                                                        row["m_date"] = DateTime.Today;
                                                        row["m_by"] = GlobalVar._CurrentUserId;

                                                        dt_mobile_lock.Rows.Add(row);
                                                        dt_mobile_lock.AcceptChanges();

                                                        // The new row is the last one in the table, so its
                                                        // index is Rows.Count - 1.
                                                        int r2 = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_mobile_lock, dt_mobile_lock.Rows.Count - 1, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, da.cn);


                                                    }
                                                }
                                                else
                                                {
                                                    // Same row as above, for an order that has no lock
                                                    // rows yet.
                                                    DataRow row = dt_mobile_lock.NewRow();
                                                    row["Company"] = GlobalVar.ActiveId;
                                                    row["wo_hvd_id"] = wo_id;
                                                    row["annex_no"] = wo_ann_no;
                                                    row["try_sync_date"] = DateTime.Today;
                                                    row["file_name"] = fi.Name;
                                                    row["mobile_provider"] = "reeft";
                                                    row["c_date"] = DateTime.Today;
                                                    row["c_by"] = GlobalVar._CurrentUserId;
                                                    row["m_date"] = DateTime.Today;
                                                    row["m_by"] = GlobalVar._CurrentUserId;

                                                    dt_mobile_lock.Rows.Add(row);
                                                    dt_mobile_lock.AcceptChanges();

                                                    int r2 = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_mobile_lock, dt_mobile_lock.Rows.Count - 1, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, da.cn);


                                                }
                                            }
                                        }
                                        else // hvis ikke låst af anden bruger..
                                        {
                                            // The folder name is written in lower case; Windows
                                            // folder names ignore case, so this is the same folder
                                            // whatever case it was created with.
                                            FileInfo ff = new FileInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\error\\");
                                            ff.Directory.Create();

                                            Random rand_err = new Random();
                                            // For example "wo_12.txt" becomes
                                            // "err_wo_12_48213.txt", and the collected error text
                                            // is appended to the moved file for inspection.
                                            string file_name_locked = "err_" + fi.Name.Replace(".txt", "_" + rand_err.Next(0, 99999999).ToString() + ".txt");

                                            // Check if file already exists. If it does not...
                                            if (!File.Exists(ff.FullName + "\\" + file_name_locked))
                                                File.Move(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + fi.Name, ff.FullName + "\\" + file_name_locked);

                                            // The log names the err_ file, which holds the line
                                            // text followed by the collected errors.
                                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Flyt fil [" + fi.Name + "] til ERROR mappe, ny fil " + file_name_locked + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");


                                            // If the file was not moved because the name was
                                            // taken, this creates a new file that holds only the
                                            // error text.
                                            System.IO.File.AppendAllText(ff.FullName + "\\" + file_name_locked, _error);
                                        }
                                    }
                                    else
                                    {   //  Going to "Done directory after a succesfull processing operation..."
                                        // Done is created if needed before the move.
                                        FileInfo ff = new FileInfo(workorder_settings.wo_reeft_2_landaro_folder + "\\Done\\");
                                        ff.Directory.Create();

                                        // A name clash in Done gets the random prefix from the
                                        // start of this file, so older runs are not overwritten.
                                        if (!File.Exists(ff.FullName + "\\" + fi.Name))
                                            File.Move(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + fi.Name, ff.FullName + "\\" + fi.Name);
                                        else
                                        {
                                            // The prefix is the seven-digit number drawn at the
                                            // start of this file, for example 5123456_wo_12.txt;
                                            // if that name is also taken, File.Move throws and the
                                            // outer catch stops all remaining files.
                                            File.Move(workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\" + fi.Name, ff.FullName + "\\" + locked_int.ToString() + "_" + fi.Name);
                                        }
                                        // A file that succeeds releases any lock rows recorded for
                                        // its order.
                                        if (wo_id > 0)
                                        {
                                            // delete_mobile_provider_lock_by_hvd_id is called with
                                            // wo_id, which may come from any line of this file or
                                            // be kept from an earlier file.
                                            DataTable dt_mobile_lock = new DataTable();
                                            dt_mobile_lock = db_mobile_provider_func.delete_mobile_provider_lock_by_hvd_id(da.da, wo_id);

                                        }
                                        // Logged after the move and the lock-row call, so the log
                                        // line only appears when both calls returned.
                                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> Flyt fil [" + fi.Name + "] til DONE mappe <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", parent_path + "\\log_landaro\\");
                                    }

                                }

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // One exception here ends the whole method, so later files are not processed in
                // this run; the current file is left in Processing, which makes the next run skip
                // staging.
                Log_files.DebugErrorDialoge("", ex);
            }

        }
        /// <summary>
        /// Returns the encoding that StreamReader detects from a byte order mark. Reading one
        /// character is required, because CurrentEncoding is only set after the first read. Files
        /// without a byte order mark report UTF-8.
        /// </summary>
        public static Encoding GetEncoding(FileInfo File)
        {
            // Passing true lets the reader switch to UTF-8, UTF-16 or UTF-32 when the file starts
            // with a byte order mark; without one it keeps its default UTF-8.
            using (StreamReader Reader = new StreamReader(File.FullName, true))
            {
                if (Reader.Peek() >= 0) // you need this!
                    Reader.Read();

                return Reader.CurrentEncoding;
            }
        }

        /// <summary>
        /// Builds a comma-separated list of user names for the order's employees, in the order they
        /// are assigned. A user name already in the list is not added again.
        /// </summary>
        public static string get_medarbej_to_reeft(DataTable _dt_all, DataTable _dt_this_wo)
        {
            // An order with no assigned employees, or whose employees are not in _dt_all, gives
            // the empty string, which the wo_head methods then widen according to the settings.
            string strReturn = "";


            foreach (DataRow dr in _dt_this_wo.Rows)
            {
                int medarbejder_id = 0;
                // A missing or non-numeric id gives 0, and such rows are skipped.
                int.TryParse(dr["MedarbejderId"].ToString(), out medarbejder_id);
                if (medarbejder_id > 0)
                {
                    // Each assigned employee is looked up by a full scan of _dt_all, so the cost
                    // grows with both table sizes.
                    foreach (DataRow drx in _dt_all.Rows)
                    {
                        int id = 0;
                        int.TryParse(drx["Id"].ToString(), out id);

                        if (medarbejder_id == id)
                        {
                            // The test compares whole names after splitting, so bo is not taken as
                            // present in bodil,anna. On the first pass the empty string splits
                            // into one empty entry, which no real name matches.
                            if (!strReturn.Split(',').Contains(drx["Username"].ToString()))
                            {
                                if (strReturn == "")
                                    strReturn = drx["Username"].ToString();
                                else strReturn = strReturn + "," + drx["Username"].ToString();
                            }
                            // Only the first row with a matching id is used.
                            break;
                        }
                    }
                }
            }

            return strReturn;
        }
        /// <summary>
        /// Same as get_medarbej_to_reeft, but looks up employees in an in-memory list.
        /// </summary>
        public static string get_medarbej_to_reeft_optimized(List<Medarbejder> list_employees, DataTable _dt_this_wo)
        {
            string strReturn = "";

            foreach (DataRow dr in _dt_this_wo.Rows)
            {
                int medarbejder_id = 0;
                int.TryParse(dr["MedarbejderId"].ToString(), out medarbejder_id);
                if (medarbejder_id > 0)
                {
                    foreach (Medarbejder em in list_employees)
                    {
                        // Ids are compared with em.Id directly, without parsing any text.
                        if (medarbejder_id == em.Id)
                        {
                            // Same whole-name test as in get_medarbej_to_reeft.
                            if (!strReturn.Split(',').Contains(em.Username))
                            {
                                if (strReturn == "")
                                    strReturn = em.Username;
                                else strReturn = strReturn + "," + em.Username;
                            }
                            break;
                        }
                    }
                }
            }

            return strReturn;
        }
        /// <summary>
        /// Returns the user name of the responsible employee, or "" when the id is 0 or lower or
        /// not found.
        /// </summary>
        public static string get_responsible_to_reeft(DataTable _dt_all, int _responsible_id)
        {
            string strReturn = "";

            int responsible_wo_id = _responsible_id;

            // Ids of 0 and below are never looked up.
            if (responsible_wo_id > 0)
            {
                foreach (DataRow drx in _dt_all.Rows)
                {
                    int id = 0;
                    int.TryParse(drx["Id"].ToString(), out id);

                    if (responsible_wo_id == id)
                    {
                        // The first matching row wins.
                        strReturn = drx["Username"].ToString();
                        break;
                    }
                }
            }
            return strReturn;
        }
        /// <summary>
        /// List version of get_responsible_to_reeft: returns the user name of the first employee
        /// whose Id equals the responsible id, or the empty string when the id is 0 or lower or no
        /// employee matches.
        /// </summary>
        public static string get_responsible_to_reeft_optimized(List<Medarbejder> list_employees, int _responsible_id)
        {
            string strReturn = "";

            int responsible_wo_id = _responsible_id;

            if (responsible_wo_id > 0)
            {
                foreach (Medarbejder em in list_employees)
                {
                    if (responsible_wo_id == em.Id)
                    {
                        strReturn = em.Username;
                        break;
                    }
                }
            }
            return strReturn;
        }
        /// <summary>
        /// Returns the id of the first employee whose user name matches exactly, with case
        /// counting, or 0 when there is no match or the name is empty.
        /// </summary>
        public static int get_employee_id_from_username(DataTable _dt_all, string _employee_name)
        {
            int id = 0;

            // An empty name is not looked up, so it never matches an employee whose user name is
            // empty.
            if (_employee_name != "")
            {
                foreach (DataRow drx in _dt_all.Rows)
                {
                    // The comparison is ordinal and case-sensitive, so a name that differs only in
                    // case gives 0, and wo_update and wo_update_status then do not add that
                    // employee.
                    if (_employee_name == drx["Username"].ToString())
                    {
                        // Reset before parsing so a matching row with a non-numeric id gives 0.
                        id = 0;
                        int.TryParse(drx["Id"].ToString(), out id);
                        break;
                    }
                }
            }
            return id;
        }
        /// <summary>
        /// Returns the name column of the task type whose Id equals the given id, or the empty
        /// string when the id is 0 or lower or not found; the wo_head methods write the result as
        /// the order's task type field.
        /// </summary>
        public static string get_tasktype_to_reeft(DataTable _dt_all, int _task_id)
        {
            string strReturn = "";

            int task_id = _task_id;

            if (task_id > 0)
            {
                foreach (DataRow drx in _dt_all.Rows)
                {
                    int id = 0;
                    int.TryParse(drx["Id"].ToString(), out id);

                    if (task_id == id)
                    {
                        strReturn = drx["name"].ToString();
                        break;
                    }
                }
            }
            return strReturn;
        }
        /// <summary>
        /// The location name is cut to fit the app's field; names longer than 20 characters are cut
        /// to their first 19.
        /// </summary>
        public static string get_inven_location_name(DataTable _dt_all_locations, string _location_id)
        {
            string back = "";
            int loc_id = 0;
            // The id arrives as text; a value that does not parse gives 0 and an empty name.
            int.TryParse(_location_id, out loc_id);
            if (loc_id > 0)
            {
                foreach (DataRow dr in _dt_all_locations.Rows)
                {
                    int id = 0;
                    int.TryParse(dr["Id"].ToString(), out id);

                    if (loc_id == id)
                    {
                        // A name of exactly 20 characters is kept whole; one of 25 characters is
                        // cut to its first 19.
                        back = (dr["LocationName"].ToString().Length <= 20 ? dr["LocationName"].ToString() : dr["LocationName"].ToString().Substring(0, 19));
                        break;
                    }
                }
            }

            return back;
        }
        /// <summary>
        /// Same as the location lookup, with a limit of 40 characters; longer names keep their
        /// first 39.
        /// </summary>
        public static string get_department_name_from_id(DataTable _dt_all_departments, string _department_id)
        {
            string back = "";
            int dep_id = 0;
            int.TryParse(_department_id, out dep_id);
            if (dep_id > 0)
            {
                foreach (DataRow dr in _dt_all_departments.Rows)
                {
                    int id = 0;
                    int.TryParse(dr["Id"].ToString(), out id);

                    if (dep_id == id)
                    {
                        // For example a department name of 45 characters is cut to its first 39.
                        back = (dr["name"].ToString().Length <= 40 ? dr["name"].ToString() : dr["name"].ToString().Substring(0, 39));
                        break;
                    }
                }
            }

            return back;
        }
        /// <summary>
        /// Strings up to MaxLength are returned as they are; longer ones keep MaxLength - 1
        /// characters, so 40 gives 39. A null string throws.
        /// </summary>
        public static string CheckStringLength(string strValue, int MaxLength)
        {
            string strReturn = "";
            // With MaxLength 1 a longer string becomes empty, and with MaxLength 0 any non-empty
            // string makes Substring receive -1 and throw.
            strReturn = strValue.Length <= MaxLength ? strValue : strValue.Substring(0, MaxLength - 1);

            return strReturn;

        }
        /// <summary>
        /// Department names are matched exactly, with case counting. Returns 0 when there is no
        /// match.
        /// </summary>
        public static int get_department_id_from_name(DataTable _dt_all_departments, string _department_name)
        {
            int strReturn = 0;

            if (_department_name != "")
            {
                foreach (DataRow dro in _dt_all_departments.Rows)
                {
                    string name = dro["name"].ToString();

                    // Exact, case-sensitive comparison; the first matching department wins.
                    if (name == _department_name)
                    {
                        // The value is parsed from the id column; a value that does not parse
                        // leaves 0 and still ends the search.
                        int.TryParse(dro["id"].ToString(), out strReturn);
                        break;
                    }
                }
            }
            return strReturn;
        }
        /// <summary>
        /// Returns the length of the file, or 0 when it does not exist, so the wo_head methods
        /// treat a missing file the same as an empty one.
        /// </summary>
        private static long GetFileSize(string FilePath)
        {
            if (System.IO.File.Exists(FilePath))
            {
                return new System.IO.FileInfo(FilePath).Length;
            }
            return 0;
        }

        /// <summary>
        /// Writes a type 24 line for one record into a new time-stamped file, then an empty .fin
        /// file of the same name. The .fin marker is written last, so the app only sees it once the
        /// .txt file is closed.
        /// </summary>
        public static bool document_file_line(DataRow _dr_file)
        {
            bool IsComplete = false;

            // The outgoing folder comes from the current workorder_settings values; this method
            // does not call get_settings first.
            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;

            if (check_reeft_folder(strFolderPath))
            {
                // The file name comes from the local date and time with '/', ' ' and ':' replaced
                // or removed, followed by a unique suffix so two files in the same second get
                // different names. The result depends on the machine's culture settings.
                string f_fileName = "doc_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "") + "_" + Guid.NewGuid().ToString("N");

                // strFileDir ends in a backslash and the writer adds a forward slash after it,
                // giving a path such as C:\Out\/doc_x.txt; Windows path handling accepts the
                // mixed, doubled separator.
                string strFileDir = strFolderPath + "\\";
                string seperator = ";";

                // Code page 1252 holds only Western European characters, so characters outside it
                // cannot be written as they are.
                System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));


                // With a null row, the .txt file is still created empty, a .fin file is still
                // written and the method returns true.
                if (_dr_file != null)
                {
                    // The line type comes first and is not quoted; every text field after it is
                    // wrapped in double quotes.
                    file.Write("24");
                    file.Write(seperator);
                    // Fields follow in the fixed order of the layout, separated by ';'; a value
                    // that itself contains a double quote or a ';' is written as it is.
                    file.Write("\"" + _dr_file["DebitorNr"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Navn"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Adresse1"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Adresse2"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["PostNr"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Bynavn"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Telefon"].ToString() + "\"");
                    file.Write(seperator);
                    // An empty quoted field keeps the column positions of the layout.
                    file.Write("\"\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Email"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Mobil"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Kontakt"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["PopupNotat"].ToString() + "\"");
                    file.Write(seperator);
                    // The customer number is written a second time at this position.
                    file.Write("\"" + _dr_file["DebitorNr"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"\"");
                    file.Write(seperator);
                    file.Write("\"" + _dr_file["Land"].ToString() + "\"");
                    // Each record ends with the writer's NewLine, which on Windows is \r\n.
                    file.Write(file.NewLine);

                }



                // The .txt file is closed before the .fin file is created, so its content is
                // complete on disk when the marker appears.
                file.Close();

                // The marker is created with no content; its name equals the .txt name apart from
                // the extension.
                System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                file_fin.Close();

                IsComplete = true;
            }

            return IsComplete;
        }
        /// <summary>
        /// Writes one type 5 customer line per row. The active field is inverted: activate=true
        /// writes 0 and false writes 1.
        /// </summary>
        public static bool debitor_line(bool activate, DataTable dt_debitor)
        {
            bool IsComplete = false;

            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;

            if (check_reeft_folder(strFolderPath))
            {
                // Unlike document_file_line there is no unique suffix, so two calls in the same
                // second give the same name, and the second call overwrites the first file because
                // the writer opens with append set to false.
                string f_fileName = "cu_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                string strFileDir = strFolderPath + "\\";
                string seperator = ";";

                System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));
                // An empty table still produces an empty .txt file and its .fin marker.
                foreach (DataRow dr in dt_debitor.Rows)
                {
                    file.Write("5");
                    file.Write(seperator);
                    file.Write("\"" + dr["DebitorNr"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Navn"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Adresse1"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Adresse2"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["PostNr"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Bynavn"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Telefon"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"\"");
                    file.Write(seperator);
                    // document_file_line writes the same columns without this flag, so its lines
                    // have one field fewer after the empty field.
                    if (activate)
                        file.Write("0");
                    else file.Write("1");
                    file.Write(seperator);
                    file.Write("\"" + dr["Email"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Mobil"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Kontakt"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["PopupNotat"].ToString() + "\"");
                    file.Write(seperator);
                    // Second copy of the customer number, as in document_file_line.
                    file.Write("\"" + dr["DebitorNr"].ToString() + "\"");
                    file.Write(seperator);
                    file.Write("\"\"");
                    file.Write(seperator);
                    file.Write("\"" + dr["Land"].ToString() + "\"");
                    file.Write(file.NewLine);

                }



                // Closed before the marker is created, for the same reason as in
                // document_file_line.
                file.Close();

                System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                file_fin.Close();

                IsComplete = true;
            }

            return IsComplete;

        }
        /// <summary>
        /// Appends customer lines to a file the caller has open. Always returns false, so callers
        /// cannot use the result.
        /// </summary>
        public static bool debitor_line_add_to_open_file(bool activate, DataTable dt_debitor, System.IO.StreamWriter txt, string separator, string procesing_directory)
        {
            bool IsComplete = false;

            // The caller owns the writer: this method writes to it but does not close it, and the
            // caller decides when the .fin marker is written.
            foreach (DataRow dr in dt_debitor.Rows)
            {
                //linje type
                txt.Write("5");
                txt.Write(separator);
                // The line layout is the same as in debitor_line, including the inverted active
                // flag.
                txt.Write("\"" + dr["DebitorNr"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Navn"].ToString() + "\"");
                txt.Write(separator);
                // adr.
                txt.Write("\"" + dr["Adresse1"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Adresse2"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["PostNr"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Bynavn"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Telefon"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                //aktiv
                if (activate)
                    txt.Write("0");
                else txt.Write("1");
                txt.Write(separator);
                txt.Write("\"" + dr["Email"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Mobil"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Kontakt"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["PopupNotat"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"" + dr["DebitorNr"].ToString() + "\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"" + dr["Land"].ToString() + "\"");
                txt.Write(txt.NewLine);

                // procesing_directory is the parent of the incoming folder as worked out by the
                // wo_head methods, so this line lands in the same daily log as the incoming run.
                if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT5) Debitorstamdata [" + dr["DebitorNr"].ToString() + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

            }
            return IsComplete;

        }
        /// <summary>
        /// Appends one customer line from an object. Null writes nothing. Always returns false.
        /// </summary>
        public static bool debitor_line_add_to_open_file_optimized(bool activate, Debitor Debitor, System.IO.StreamWriter txt, string separator, string procesing_directory)
        {
            bool IsComplete = false;

            // A null customer writes nothing and still returns false, the same result as a written
            // line.
            if (Debitor != null)
            {
                //linje type
                txt.Write("5");
                txt.Write(separator);
                // String concatenation treats a null value as empty, so a field without a value is
                // written as an empty quoted field.
                txt.Write("\"" + Convert.ToString(Debitor.DebitorNr) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Navn) + "\"");
                txt.Write(separator);
                // adr.
                txt.Write("\"" + Convert.ToString(Debitor.Adresse1) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Adresse2) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.PostNr) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Bynavn) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Telefon) + "\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                //aktiv
                if (activate)
                    txt.Write("0");
                else txt.Write("1");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Email) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Mobil) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Kontakt) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.PopupNotat) + "\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.DebitorNr) + "\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(Debitor.Land) + "\"");
                txt.Write(txt.NewLine);

                if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT5) Debitorstamdata [" + Debitor.DebitorNr + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
            }
            return IsComplete;

        }
        /// <summary>
        /// Writes type 4 employee lines for active employees marked for the app. With no rows it
        /// shows a message and writes no file.
        /// </summary>
        public static bool employee_line(bool activate, DataTable dt_medarbejder, DataTable _dt_inven_locations, DataTable _dt_departments)
        {
            bool IsComplete = false;

            // Both names are set on each written row, to a lookup result or to the empty string,
            // so no value from an earlier employee is reused.
            string inven_location_name = "";
            string department_name = "";


            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;

            if (check_reeft_folder(strFolderPath))
            {
                if (dt_medarbejder.Rows.Count > 0)
                {
                    string f_fileName = "em_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    string strFileDir = strFolderPath + "\\";
                    string seperator = ";";

                    System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));
                    foreach (DataRow dr in dt_medarbejder.Rows)
                    {
                        int show_on_mobilapp = 0;
                        // A show_on_mobilapp value that is not an integer, such as the text True,
                        // parses as 0 and the employee is left out.
                        int.TryParse(dr["show_on_mobilapp"].ToString(), out show_on_mobilapp);

                        bool is_active = false;
                        // IsActive must read as True or False; a numeric 1 or 0 does not parse and
                        // counts as inactive.
                        bool.TryParse(dr["IsActive"].ToString(), out is_active);

                        int inven_location_id = 0;
                        // Location and department ids that do not parse become 0 and give empty
                        // names below.
                        int.TryParse(dr["Lokation"].ToString(), out inven_location_id);

                        int department_id = 0;
                        int.TryParse(dr["department"].ToString(), out department_id);

                        // Both conditions are always evaluated here, because & does not
                        // short-circuit; the result is the same as with &&.
                        if ((show_on_mobilapp == 1) & (is_active))
                        {
                            // The location name is looked up only when the id is set and the
                            // location table has rows.
                            if (inven_location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                                inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, inven_location_id.ToString());
                            else inven_location_name = "";

                            if (department_id > 0 && _dt_departments.Rows.Count > 0)
                                department_name = landaro_2_reeft.get_department_name_from_id(_dt_departments, department_id.ToString());
                            else department_name = "";


                            //linje type
                            file.Write("4");
                            file.Write(seperator);
                            // The user name comes first after the line type; the employee list
                            // field of the order line uses the same user names.
                            file.Write("\"" + dr["Username"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["Name"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + department_name + "\"");
                            file.Write(seperator);
                            file.Write("\"" + inven_location_name + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["mobile"].ToString() + "\"");
                            file.Write(seperator);
                            // This field is empty and, unlike the others, written without quotes.
                            file.Write("");
                            file.Write(seperator);
                            file.Write("\"" + dr["email"].ToString() + "\"");
                            file.Write(seperator);
                            // Inverted flag as in the customer lines: activate true writes 0.
                            if (activate)
                                file.Write("0");
                            else
                                file.Write("1");
                            file.Write(seperator);
                            // The last field is a fixed unquoted 0.
                            file.Write("0");
                            file.Write(file.NewLine);
                        }
                    }

                    file.Close();

                    System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                    file_fin.Close();

                    // True is returned once the file is written, even if every row was filtered
                    // out and the file is empty.
                    IsComplete = true;
                }
                else LandaroMessageBox.Show("Der blev ikke fundet nogen medarbejder på regnskab " + GlobalVar.ActiveId.ToString() + ".");
            }
            return IsComplete;

        }
        /// <summary>
        /// Returns true once any row has been looked at, whether or not a line was written.
        /// </summary>
        public static bool employee_line_add_to_open_file(bool activate, DataTable dt_medarbejder, System.IO.StreamWriter txt, string separator, DataTable _dt_inven_locations, DataTable _dt_departments)
        {
            bool IsComplete = false;
            string inven_location_name = "";
            string department_name = "";

            if (dt_medarbejder.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_medarbejder.Rows)
                {

                    int show_on_mobilapp = 0;
                    int.TryParse(dr["show_on_mobilapp"].ToString(), out show_on_mobilapp);

                    bool is_active = false;
                    bool.TryParse(dr["IsActive"].ToString(), out is_active);

                    int inven_location_id = 0;
                    int.TryParse(dr["Lokation"].ToString(), out inven_location_id);

                    int department_id = 0;
                    int.TryParse(dr["department"].ToString(), out department_id);

                    // Same filter as employee_line: shown in the app and active.
                    if ((show_on_mobilapp == 1) & (is_active))
                    {
                        if (inven_location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                            inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, inven_location_id.ToString());
                        else inven_location_name = "";

                        if (department_id > 0 && _dt_departments.Rows.Count > 0)
                            department_name = landaro_2_reeft.get_department_name_from_id(_dt_departments, department_id.ToString());
                        else department_name = "";

                        //linje type
                        txt.Write("4");
                        txt.Write(separator);
                        // Same field layout as employee_line.
                        txt.Write("\"" + dr["Username"].ToString() + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + dr["Name"].ToString() + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + department_name + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + inven_location_name + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + dr["mobile"].ToString() + "\"");
                        txt.Write(separator);
                        txt.Write("");
                        txt.Write(separator);
                        txt.Write("\"" + dr["email"].ToString() + "\"");
                        txt.Write(separator);
                        if (activate)
                            txt.Write("0");
                        else
                            txt.Write("1");
                        txt.Write(separator);
                        txt.Write("0");
                        txt.Write(txt.NewLine);
                    }
                    IsComplete = true;
                }
            }

            return IsComplete;

        }
        /// <summary>
        /// Writes only the responsible employee, and only when that employee is active and shown in
        /// the app. Returns true only when that line is written.
        /// </summary>
        public static bool employee_line_add_to_open_file_wo_responsible(bool activate, DataTable dt_medarbejder, System.IO.StreamWriter txt, string separator, int _responsible_id
            , DataTable _dt_inven_locations
            , DataTable _dt_departments
            , string procesing_directory)
        {
            bool IsComplete = false;

            string inven_location_name = "";
            string department_name = "";

            if (dt_medarbejder.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_medarbejder.Rows)
                {
                    int id = 0;
                    // The employee id is read from the id column; a row whose id does not parse
                    // gives 0 and only matches a responsible id of 0.
                    int.TryParse(dr["id"].ToString(), out id);

                    int show_on_mobilapp = 0;
                    int.TryParse(dr["show_on_mobilapp"].ToString(), out show_on_mobilapp);

                    bool is_active = false;
                    bool.TryParse(dr["IsActive"].ToString(), out is_active);

                    int inven_location_id = 0;
                    int.TryParse(dr["Lokation"].ToString(), out inven_location_id);

                    int department_id = 0;
                    int.TryParse(dr["department"].ToString(), out department_id);

                    if ((show_on_mobilapp == 1) & (is_active))
                    {
                        // Only the responsible employee passes; every other active employee is
                        // left for the executive writer.
                        if (id == _responsible_id)
                        {
                            if (inven_location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                                inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, inven_location_id.ToString());
                            else inven_location_name = "";

                            if (department_id > 0 && _dt_departments.Rows.Count > 0)
                                department_name = landaro_2_reeft.get_department_name_from_id(_dt_departments, department_id.ToString());
                            else department_name = "";

                            //linje type
                            txt.Write("4");
                            txt.Write(separator);
                            txt.Write("\"" + dr["Username"].ToString() + "\"");
                            txt.Write(separator);
                            txt.Write("\"" + dr["Name"].ToString() + "\"");
                            txt.Write(separator);
                            txt.Write("\"" + department_name + "\"");
                            txt.Write(separator);
                            txt.Write("\"" + inven_location_name + "\"");
                            txt.Write(separator);
                            txt.Write("\"" + dr["mobile"].ToString() + "\"");
                            txt.Write(separator);
                            txt.Write("");
                            txt.Write(separator);
                            txt.Write("\"" + dr["email"].ToString() + "\"");
                            txt.Write(separator);
                            if (activate)
                                txt.Write("0");
                            else
                                txt.Write("1");
                            txt.Write(separator);
                            txt.Write("0");
                            txt.Write(txt.NewLine);

                            // The log marks this employee line as the responsible one.
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT4) Medarbejderstamdata [" + dr["Username"].ToString() + "] Ansvarlig <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                            IsComplete = true;
                            // The loop stops at the first match, so only one line is written even
                            // if the table lists the same employee twice.
                            break;
                        }
                    }

                }
            }

            return IsComplete;

        }
        /// <summary>
        /// Same as above for an employee list. When no department matches, department_name keeps
        /// its value from before, which is "" on the first pass.
        /// </summary>
        public static bool employee_line_add_to_open_file_wo_responsible_optimized(bool activate, List<Medarbejder> list_employees, System.IO.StreamWriter txt, string separator, int _responsible_id
            , DataTable _dt_inven_locations
            , List<Departments> list_department
            , string procesing_directory)
        {
            bool IsComplete = false;

            string inven_location_name = "";
            string department_name = "";

            foreach (Medarbejder em in list_employees)
            {
                int show_on_mobilapp = 0;
                // The properties are turned into text and parsed again, so they may be of any type
                // whose text form is an integer or True or False.
                int.TryParse(Convert.ToString(em.show_on_mobilapp), out show_on_mobilapp);

                bool is_active = false;
                bool.TryParse(Convert.ToString(em.IsActive), out is_active);

                int inven_location_id = 0;
                int.TryParse(Convert.ToString(em.Lokation), out inven_location_id);

                int _department_id = 0;
                int.TryParse(Convert.ToString(em.department), out _department_id);

                // & binds tighter than &&, so this reads as (shown & active) && matching id.
                if ((show_on_mobilapp == 1) & (is_active) && em.Id == _responsible_id)
                {
                    if (inven_location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                        inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, inven_location_id.ToString());
                    else inven_location_name = "";

                    if (_department_id > 0 && list_department.Count > 0)
                    {
                        // The first department in the list with the same id is used.
                        var dep = list_department.Where(d => d.id == _department_id).FirstOrDefault();

                        // CheckStringLength with 40 keeps names up to 40 characters and cuts
                        // longer ones to 39, the same rule as get_department_name_from_id.
                        if (dep != null)
                            department_name = CheckStringLength(dep.name, 40);
                    }
                    else
                        department_name = "";


                    //linje type
                    txt.Write("4");
                    txt.Write(separator);
                    txt.Write("\"" + Convert.ToString(em.Username) + "\"");
                    txt.Write(separator);
                    txt.Write("\"" + Convert.ToString(em.Name) + "\"");
                    txt.Write(separator);
                    txt.Write("\"" + department_name + "\"");
                    txt.Write(separator);
                    txt.Write("\"" + inven_location_name + "\"");
                    txt.Write(separator);
                    txt.Write("\"" + Convert.ToString(em.mobile) + "\"");
                    txt.Write(separator);
                    txt.Write("");
                    txt.Write(separator);
                    txt.Write("\"" + Convert.ToString(em.email) + "\"");
                    txt.Write(separator);
                    if (activate)
                        txt.Write("0");
                    else
                        txt.Write("1");
                    txt.Write(separator);
                    txt.Write("0");
                    txt.Write(txt.NewLine);

                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT4) Medarbejderstamdata [" + em.Username + "] Ansvarlig <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                    IsComplete = true;
                    break;
                }
            }

            return IsComplete;

        }
        /// <summary>
        /// Writes one line per executing employee who is not also the responsible one, so the
        /// responsible employee is not written twice. Always returns false.
        /// </summary>
        public static bool employee_line_add_to_open_file_wo_executive(bool activate, DataTable dt_medarbejder, System.IO.StreamWriter txt, string separator, int _responsible_id, DataTable _dt_executive_employee
            , DataTable _dt_inven_locations
            , DataTable _dt_departments
            , string procesing_directory)
        {
            bool IsComplete = false;

            string inven_location_name = "";
            string department_name = "";

            // Nothing is written when the order has no assigned employees or the employee table is
            // empty.
            if (_dt_executive_employee.Rows.Count > 0 && dt_medarbejder.Rows.Count > 0)
            {
                foreach (DataRow dre in _dt_executive_employee.Rows)
                {
                    int executive_id = 0;
                    // The assigned employee id comes from the order's employee rows; a value that
                    // does not parse gives 0 and is skipped.
                    int.TryParse(dre["MedarbejderId"].ToString(), out executive_id);

                    // The responsible employee is skipped here because
                    // employee_line_add_to_open_file_wo_responsible writes that line.
                    if (executive_id > 0 && executive_id != _responsible_id)
                    {

                        foreach (DataRow dr in dt_medarbejder.Rows)
                        {
                            int id = 0;
                            int.TryParse(dr["id"].ToString(), out id);

                            int show_on_mobilapp = 0;
                            int.TryParse(dr["show_on_mobilapp"].ToString(), out show_on_mobilapp);

                            bool is_active = false;
                            bool.TryParse(dr["IsActive"].ToString(), out is_active);

                            int inven_location_id = 0;
                            int.TryParse(dr["Lokation"].ToString(), out inven_location_id);

                            int department_id = 0;
                            int.TryParse(dr["department"].ToString(), out department_id);

                            if ((show_on_mobilapp == 1) & (is_active))
                            {
                                // Only an active employee shown in the app with the assigned id is
                                // written.
                                if (id == executive_id)
                                {
                                    if (inven_location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                                        inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, inven_location_id.ToString());
                                    else inven_location_name = "";

                                    if (department_id > 0 && _dt_departments.Rows.Count > 0)
                                        department_name = landaro_2_reeft.get_department_name_from_id(_dt_departments, department_id.ToString());
                                    else department_name = "";

                                    //linje type
                                    txt.Write("4");
                                    txt.Write(separator);
                                    txt.Write("\"" + dr["Username"].ToString() + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + dr["Name"].ToString() + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + department_name + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + inven_location_name + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + dr["mobile"].ToString() + "\"");
                                    txt.Write(separator);
                                    txt.Write("");
                                    txt.Write(separator);
                                    txt.Write("\"" + dr["email"].ToString() + "\"");
                                    txt.Write(separator);
                                    if (activate)
                                        txt.Write("0");
                                    else
                                        txt.Write("1");
                                    txt.Write(separator);
                                    txt.Write("0");
                                    txt.Write(txt.NewLine);

                                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT4) Medarbejderstamdata [" + dr["Username"].ToString() + "] Udførende <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                                    // The break ends the search for this assigned employee only;
                                    // the outer loop goes on with the next one, so an id listed
                                    // twice is written twice.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return IsComplete;

        }
        /// <summary>
        /// List-based version of the executing-employee writer. Always returns false.
        /// </summary>
        public static bool employee_line_add_to_open_file_wo_executive_optimized(bool activate, List<Medarbejder> list_employee, System.IO.StreamWriter txt, string separator, int _responsible_id, DataTable _dt_executive_employee
            , DataTable _dt_inven_locations
            , List<Departments> list_department
            , string procesing_directory)
        {
            bool IsComplete = false;

            string inven_location_name = "";
            string department_name = "";

            if (_dt_executive_employee.Rows.Count > 0 && list_employee.Count > 0)
            {
                foreach (DataRow dre in _dt_executive_employee.Rows)
                {
                    int executive_id = 0;
                    int.TryParse(dre["MedarbejderId"].ToString(), out executive_id);

                    // Same exclusion of 0 and of the responsible employee as in the DataTable
                    // version.
                    if (executive_id > 0 && executive_id != _responsible_id)
                    {
                        foreach (Medarbejder em in list_employee)
                        {
                            int show_on_mobilapp = 0;
                            int.TryParse(Convert.ToString(em.show_on_mobilapp), out show_on_mobilapp);

                            bool is_active = false;
                            bool.TryParse(Convert.ToString(em.IsActive), out is_active);

                            int inven_location_id = 0;
                            int.TryParse(Convert.ToString(em.Lokation), out inven_location_id);

                            int _department_id = 0;
                            int.TryParse(Convert.ToString(em.department), out _department_id);

                            if ((show_on_mobilapp == 1) & (is_active))
                            {
                                // Ids are compared directly with em.Id.
                                if (em.Id == executive_id)
                                {
                                    if (inven_location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                                        inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, inven_location_id.ToString());
                                    else inven_location_name = "";

                                    if (_department_id > 0 && list_department.Count > 0)
                                    {
                                        var dep = list_department.Where(d => d.id == _department_id).FirstOrDefault();

                                        // When no department matches, department_name keeps the
                                        // value from an earlier employee in this call.
                                        if (dep != null)
                                            department_name = CheckStringLength(dep.name, 40);
                                    }
                                    else
                                        department_name = "";


                                    //linje type
                                    txt.Write("4");
                                    txt.Write(separator);
                                    txt.Write("\"" + Convert.ToString(em.Username) + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + Convert.ToString(em.Name) + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + department_name + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + inven_location_name + "\"");
                                    txt.Write(separator);
                                    txt.Write("\"" + Convert.ToString(em.mobile) + "\"");
                                    txt.Write(separator);
                                    txt.Write("");
                                    txt.Write(separator);
                                    txt.Write("\"" + Convert.ToString(em.email) + "\"");
                                    txt.Write(separator);
                                    if (activate)
                                        txt.Write("0");
                                    else
                                        txt.Write("1");
                                    txt.Write(separator);
                                    txt.Write("0");
                                    txt.Write(txt.NewLine);

                                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT4) Medarbejderstamdata [" + em.Username + "] Udførende <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return IsComplete;

        }
        /// <summary>
        /// Writes type 6 product lines for products shown in the app. When the force-active setting
        /// is on, inactive products shown in the app are sent as well.
        /// </summary>
        public static bool product_line(DataTable dt_product)
        {
            bool IsComplete = false;

            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;

            if (check_reeft_folder(strFolderPath))
            {
                // Same time-based file name as the other writers, with no unique suffix.
                string f_fileName = "items_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                string strFileDir = strFolderPath + "\\";
                string seperator = ";";

                System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));
                foreach (DataRow dr in dt_product.Rows)
                {
                    int show_on_mobilapp = 0;
                    int.TryParse(dr["show_on_mobilapp"].ToString(), out show_on_mobilapp);

                    bool is_active = false;
                    // is_active must read as True or False; a numeric value counts as inactive
                    // unless the force-active setting applies, whereas
                    // product_line_add_to_open_file accepts both forms.
                    bool.TryParse(dr["is_active"].ToString(), out is_active);

                    // hvis tvunget aktiv
                    if (workorder_settings.wo_reeft_item_non_active && show_on_mobilapp == 1)
                        is_active = true;

                    // Only products shown in the app are written, whatever the force-active
                    // setting says.
                    if ((show_on_mobilapp == 1) & (is_active))
                    {
                        //linje type
                        file.Write("6");
                        file.Write(seperator);
                        file.Write("\"" + dr["VareNr"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["Navn"].ToString() + "\"");
                        file.Write(seperator);
                        // Enhedsalg is written as stored, as text.
                        file.Write("\"" + dr["Enhedsalg"].ToString() + "\"");
                        file.Write(seperator);
                        // new decimal(0.00) is zero and stays the value when the parse below
                        // fails.
                        decimal price = new decimal(0.00);
                        // The price is parsed from its text form with the current culture, so a
                        // value that does not parse is written as zero in the culture's format.
                        decimal.TryParse(dr["StdSalg"].ToString(), out price);
                        // "#,##0.00" uses the current culture's separators, so the same price
                        // appears as "1.234,50" or "1,234.50" depending on the machine.
                        file.Write("\"" + price.ToString("#,##0.00") + "\"");
                        file.Write(seperator);
                        decimal _inventory = new decimal(0.00);
                        decimal.TryParse(dr["inventory"].ToString(), out _inventory);
                        // The stock quantity uses the same culture-dependent number format as the
                        // price.
                        file.Write("\"" + _inventory.ToString("#,##0.00") + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["Beskrivelse"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["Gruppe"].ToString() + "\"");
                        file.Write(seperator);
                        // An empty field keeps the position of a column this writer does not fill.
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["Barcode"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["QuickNr"].ToString() + "\"");
                        file.Write(seperator);
                        // Seven empty quoted fields end the line, so every product line has the
                        // same number of fields.
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(file.NewLine);
                    }
                }
                // Closed before the marker, as in the other writers.
                file.Close();

                System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                file_fin.Close();
                IsComplete = true;
            }
            return IsComplete;
        }
        /// <summary>
        /// Same filter as product_line; is_active may be an integer or a boolean value.
        /// Always returns true.
        /// </summary>
        public static bool product_line_add_to_open_file(DataTable dt_product, System.IO.StreamWriter txt, string separator, string procesing_directory)
        {
            bool IsComplete = false;

            foreach (DataRow dr in dt_product.Rows)
            {
                int show_on_mobilapp = 0;
                int.TryParse(dr["show_on_mobilapp"].ToString(), out show_on_mobilapp);

                int is_active = 0;
                // is_active is first read as an integer, so 1 counts as active.
                int.TryParse(dr["is_active"].ToString(), out is_active);
                bool is_active_bool = false;
                // A value that reads as True also counts, so a boolean column works too; False and
                // anything else leave the integer result.
                if (bool.TryParse(dr["is_active"].ToString(), out is_active_bool) && is_active_bool)
                    is_active = 1;

                // hvis tvunget aktiv
                if (workorder_settings.wo_reeft_item_non_active && show_on_mobilapp == 1)
                    is_active = 1;

                // Shown in the app and active, with the force-active setting able to turn active
                // on.
                if ((show_on_mobilapp == 1) && (is_active == 1))
                {
                    //linje typ
                    txt.Write("6");
                    //varenummer
                    txt.Write(separator);
                    // The layout matches product_line field for field.
                    txt.Write("\"" + dr["VareNr"].ToString() + "\"");
                    //varenavn
                    txt.Write(separator);
                    txt.Write("\"" + dr["Navn"].ToString() + "\"");
                    //enhedsalg
                    txt.Write(separator);
                    txt.Write("\"" + dr["Enhedsalg"].ToString() + "\"");
                    //salgspris
                    txt.Write(separator);
                    decimal price = new decimal(0.00);
                    decimal.TryParse(dr["StdSalg"].ToString(), out price);
                    txt.Write("\"" + price.ToString("#,##0.00") + "\"");
                    //Beholdning
                    txt.Write(separator);
                    decimal _inventory = new decimal(0.00);
                    decimal.TryParse(dr["inventory"].ToString(), out _inventory);
                    txt.Write("\"" + _inventory.ToString("#,##0.00") + "\"");
                    //Beskrivelse
                    txt.Write(separator);
                    txt.Write("\"" + dr["Beskrivelse"].ToString() + "\"");
                    //VareMrk
                    txt.Write(separator);
                    txt.Write("\"" + dr["Gruppe"].ToString() + "\"");
                    //Levnr
                    txt.Write(separator);
                    txt.Write("\"\"");
                    //Barcode
                    txt.Write(separator);
                    txt.Write("\"" + dr["Barcode"].ToString() + "\"");
                    //QuickNr
                    txt.Write(separator);
                    txt.Write("\"" + dr["QuickNr"].ToString() + "\"");
                    //Lagerkode
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(separator);
                    txt.Write("\"\"");
                    txt.Write(txt.NewLine);
                    // The detail log names the product number of each written line.
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT6) Varestamdata [" + dr["VareNr"].ToString() + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                }
            }
            IsComplete = true;

            return IsComplete;
        }
        /// <summary>
        /// One product from the cached list. Always returns true, so callers treat it as written
        /// even when the filter skips it.
        /// </summary>
        public static bool product_line_add_to_open_file_optimized(StaticProductList StaticProduct, System.IO.StreamWriter txt, string separator, string procesing_directory)
        {
            bool IsComplete = false;

            // If show_on_mobilapp is a boolean, true becomes 1; a null value becomes 0, so such a
            // product is left out.
            int show_on_mobilapp = Convert.ToInt32(StaticProduct.show_on_mobilapp);
            // is_active comes from GenStaticProductList as 1, 0 or null, and null becomes 0 here.
            int is_active = Convert.ToInt32(StaticProduct.is_active);

            // hvis tvunget aktiv
            if (workorder_settings.wo_reeft_item_non_active && show_on_mobilapp == 1)
                is_active = 1;

            if ((show_on_mobilapp == 1) && (is_active == 1))
            {
                //linje typ
                txt.Write("6");
                //varenummer
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.VareNr) + "\"");
                //varenavn
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.Navn) + "\"");
                //enhedsalg
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.Enhedsalg) + "\"");
                //salgspris
                txt.Write(separator);
                decimal price = new decimal(0.00);
                // The price goes through its text form and back, so it is written the same way as
                // in the DataTable versions.
                decimal.TryParse(Convert.ToString(StaticProduct.StdSalg), out price);
                txt.Write("\"" + price.ToString("#,##0.00") + "\"");
                //Beholdning
                txt.Write(separator);
                decimal _inventory = new decimal(0.00);
                decimal.TryParse(Convert.ToString(StaticProduct.inventory), out _inventory);
                txt.Write("\"" + _inventory.ToString("#,##0.00") + "\"");
                //Beskrivelse
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.Beskrivelse) + "\"");
                //VareMrk
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.Gruppe) + "\"");
                //Levnr
                txt.Write(separator);
                txt.Write("\"\"");
                //Barcode
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.Barcode) + "\"");
                //QuickNr
                txt.Write(separator);
                txt.Write("\"" + Convert.ToString(StaticProduct.QuickNr) + "\"");
                //Lagerkode
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(separator);
                txt.Write("\"\"");
                txt.Write(txt.NewLine);
                if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT6) Varestamdata [" + StaticProduct.VareNr + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
            }
            IsComplete = true;

            return IsComplete;
        }
        /// <summary>
        /// Writes type 3 lines only for rows with line type 1. The last field is 0 when the setting
        /// for locked lines is on and 1 when it is off.
        /// </summary>
        public static bool wo_lines(DataTable dt_wo_lines, DataTable _dt_inven_locations)
        {
            bool IsComplete = false;

            string inven_location_name = "";
            // locked starts at 1 and is set from the setting once the table has rows.
            int locked = 1;

            // An empty table writes no file at all and returns false.
            if (dt_wo_lines.Rows.Count > 0)
            {
                // The settings are read again here, so the folder and the locked-line flag below
                // use current values.
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                string f_fileName = "wo_l_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                // There is no check_reeft_folder call here, so a missing outgoing folder makes the
                // StreamWriter constructor throw to the caller instead of showing the setup
                // message.
                string strFileDir = workorder_settings.wo_landaro_2_reeft_folder + "\\";
                string seperator = ";";

                locked = workorder_settings.wo_reeft_edi_line_is_locked ? 0 : 1;

                System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));
                foreach (DataRow dr in dt_wo_lines.Rows)
                {
                    int location_id = 0;
                    // The location name is worked out for every row, including rows that are then
                    // skipped.
                    int.TryParse(dr["Lokation"].ToString(), out location_id);
                    if (location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                        inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, location_id.ToString());
                    else inven_location_name = "";

                    int line_type = 0;
                    // Only line type 1 is sent; rows of any other line type produce no line.
                    int.TryParse(dr["LinieType"].ToString(), out line_type);

                    if (line_type == 1)
                    {
                        //linje type
                        file.Write("3");
                        file.Write(seperator);
                        // BilagsNr ties the line to its order's document number.
                        file.Write("\"" + dr["BilagsNr"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["VareNr"].ToString() + "\"");
                        //Beskrivelse
                        file.Write(seperator);
                        file.Write("\"" + dr["Betegnelse"].ToString() + "\"");
                        // antal
                        file.Write(seperator);
                        decimal quantity = new decimal(0.00);
                        decimal.TryParse(dr["Antal"].ToString(), out quantity);
                        // Quantity uses the same culture-dependent number format as the prices.
                        file.Write("\"" + quantity.ToString("#,##0.00") + "\"");
                        file.Write(seperator);
                        // The line's own Id is written so each line in the file carries its
                        // database id.
                        file.Write("\"" + dr["Id"].ToString() + "\"");
                        // varenr
                        file.Write(seperator);
                        file.Write("\"\"");
                        // enhed.
                        file.Write(seperator);
                        file.Write("\"\"");
                        // Lokation
                        file.Write(seperator);
                        file.Write("\"" + inven_location_name + "\"");
                        // indkobspris
                        file.Write(seperator);
                        file.Write("\"\"");
                        // Id varsel
                        file.Write(seperator);
                        file.Write("\"\"");
                        // Mobil afsnd. af varen eller work
                        file.Write(seperator);
                        file.Write("\"\"");
                        // Dont change pris
                        file.Write(seperator);
                        decimal price = new decimal(0.00);
                        decimal.TryParse(dr["Pris"].ToString(), out price);
                        // The price is formatted like the quantity.
                        file.Write("\"" + price.ToString("#,##0.00") + "\"");
                        file.Write(seperator);
                        // Unlike the employee and product flags, this value is quoted.
                        file.Write("\"" + locked.ToString() + "\"");
                        file.Write(file.NewLine);
                    }
                }

                file.Close();

                // The marker is written after the .txt file is closed.
                System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                file_fin.Close();

                IsComplete = true;
            }

            return IsComplete;

        }
        /// <summary>
        /// Before each line type 1 that has no mobile id, the product line is written once per
        /// product number in this call, so the app knows the product before it gets a line that
        /// uses it. Lines that already have a mobile id are skipped completely.
        /// </summary>
        public static bool wo_lines_add_to_open_file(DataTable dt_wo_lines, DataTable _dt_inven_locations, System.IO.StreamWriter txt, string separator, SqlDataAdapter da, string procesing_directory)
        {
            // product_added is local to one call, so a product is written at most once per call;
            // the wo_head methods call this once per order, so the same product can appear again
            // for the next order in the same file.
            string product_added = "";
            bool IsComplete = false;

            string inven_location_name = "";
            int locked = 1;

            if (dt_wo_lines.Rows.Count > 0)
            {
                // Settings are read again on every call, that is once per order when called from
                // wo_head.
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                foreach (DataRow dr in dt_wo_lines.Rows)
                {
                    // tilføj varen inden hvis den ikke findes
                    string vare_nr = "";
                    vare_nr = dr["VareNr"].ToString();
                    int line_type = 0;
                    int.TryParse(dr["LinieType"].ToString(), out line_type);
                    string mobil_delivery_id = "";
                    // A DBNull mobile id is treated as empty.
                    if (dr["mobil_id"] != DBNull.Value) mobil_delivery_id = dr["mobil_id"].ToString();
                    // Only type 1 lines the app does not know yet, those with no mobile id, are
                    // written.
                    if ((line_type == 1) && (mobil_delivery_id == ""))
                    {
                        // An empty product number skips the product line, but the order line below
                        // is still written.
                        if (vare_nr != "")
                        {
                            bool no_find = true;
                            if (product_added != "")
                            {
                                // The list of products already added is joined with '|'; for
                                // example "A1|B2|". The check compares whole entries, so "A" does
                                // not match "A1".
                                string[] vare_nr_split = product_added.Split('|');
                                // The trailing '|' leaves an empty last entry, which never equals
                                // a non-empty product number.
                                foreach (string vare in vare_nr_split)
                                {
                                    if (vare == vare_nr)
                                    {
                                        no_find = false;
                                        break;
                                    }
                                }
                            }
                            if (no_find)
                            {
                                // A product number with no match writes no product line and is not
                                // recorded, so it is looked up again if a later line uses it.
                                DataTable dt_product = db_products_func.get_product_by_product_no(vare_nr, true, da);
                                // product_line_add_to_open_file returns true in every case, so
                                // every product found here is recorded as added.
                                if (dt_product.Rows.Count > 0)
                                {
                                    // tilføj varen
                                    if (product_line_add_to_open_file(dt_product, txt, separator, procesing_directory))
                                    {
                                        // tilføj til add list.
                                        if (product_added == "") product_added = vare_nr + "|";
                                        else product_added = product_added + vare_nr + "|";
                                    }
                                }
                            }
                        }

                        int location_id = 0;
                        int.TryParse(dr["Lokation"].ToString(), out location_id);

                        // til mobil skal placeringen ikke sættes som låst!
                        locked = workorder_settings.wo_reeft_edi_line_is_locked ? 0 : 1;

                        //  A+ linjer SKAL låses - giver problemer ellers..
                        if (mobil_delivery_id != "") locked = 0;

                        if (location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                            inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, location_id.ToString());
                        else inven_location_name = "";

                        //linje type
                        txt.Write("3");
                        txt.Write(separator);
                        txt.Write("\"" + dr["BilagsNr"].ToString() + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + dr["VareNr"].ToString() + "\"");
                        //Beskrivelse
                        txt.Write(separator);
                        txt.Write("\"" + dr["Betegnelse"].ToString() + "\"");
                        // antal
                        txt.Write(separator);
                        decimal quantity = new decimal(0.00);
                        decimal.TryParse(dr["Antal"].ToString(), out quantity);
                        txt.Write("\"" + quantity.ToString("#,##0.00") + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + dr["Id"].ToString() + "\"");
                        // varenr
                        txt.Write(separator);
                        txt.Write("\"\"");
                        txt.Write(separator);
                        // The mobile id field is read from the row, as the app refers to lines by
                        // it.
                        txt.Write("\"" + dr["mobil_id"].ToString() + "\"");
                        // Lokation på arbejds-/tilbudssted
                        txt.Write(separator);
                        txt.Write("\"" + inven_location_name + "\"");
                        // indkobspris
                        txt.Write(separator);
                        txt.Write("\"\"");
                        // Id varsel
                        txt.Write(separator);
                        txt.Write("\"\"");
                        // Mobil afsnd. af varen eller work
                        txt.Write(separator);
                        txt.Write("\"\"");
                        // Dont change pris
                        txt.Write(separator);
                        decimal price = new decimal(0.00);
                        decimal.TryParse(dr["Pris"].ToString(), out price);
                        txt.Write("\"" + price.ToString("#,##0.00") + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + locked.ToString() + "\"");
                        txt.Write(txt.NewLine);

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT3) Arbejdsordre linje [" + vare_nr + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                }
                // True whenever the table had rows, even if no line passed the filter.
                IsComplete = true;
            }
            return IsComplete;

        }
        /// <summary>
        /// List-based version. Products come from the global product cache instead of the database.
        /// </summary>
        public static bool wo_lines_add_to_open_file_optimized(OPGHVD_TMP WorkOrderDetail, List<OPGLIN_TMP> WorkOrderLines, DataTable _dt_inven_locations, System.IO.StreamWriter txt, string separator, SqlDataAdapter da, string procesing_directory)
        {
            string product_added = "";
            bool IsComplete = false;

            string inven_location_name = "";
            int locked = 1;
            // The product list is rebuilt from the global cache on every call.
            List<StaticProductList> ProductStaticList = GenStaticProductList();

            if (WorkOrderLines.Count() > 0)
            {
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                foreach (OPGLIN_TMP line in WorkOrderLines)
                {
                    // tilføj varen inden hvis den ikke findes
                    string vare_nr = "";
                    vare_nr = line.VareNr;

                    // Lines without a line type are skipped, as are lines with a mobile id.
                    if(line.LinieType != null && line.LinieType == 1 && String.IsNullOrEmpty(line.mobil_id))
                    {
                        if (vare_nr != "")
                        {
                            bool no_find = true;
                            if (product_added != "")
                            {
                                string[] vare_nr_split = product_added.Split('|');
                                foreach (string vare in vare_nr_split)
                                {
                                    if (vare == vare_nr)
                                    {
                                        no_find = false;
                                        break;
                                    }
                                }
                            }
                            if (no_find)
                            {
                                // The lookup is a linear search of the list by product number,
                                // with case-sensitive comparison.
                                var StaticProduct = ProductStaticList.Where(p => p.VareNr == vare_nr).FirstOrDefault();
                                if (StaticProduct != null)
                                {
                                    // tilføj varen
                                    if (product_line_add_to_open_file_optimized(StaticProduct, txt, separator, procesing_directory))
                                    {
                                        // tilføj til add list.
                                        if (product_added == "") product_added = line.VareNr + "|";
                                        else product_added = product_added + line.VareNr + "|";
                                    }
                                }
                            }
                        }

                        int location_id = 0;
                        int.TryParse(Convert.ToString(line.Lokation), out location_id);

                        // til mobil skal placeringen ikke sættes som låst!
                        locked = workorder_settings.wo_reeft_edi_line_is_locked ? 0 : 1;

                        //  A+ linjer SKAL låses - giver problemer ellers..
                        if (!String.IsNullOrEmpty(line.mobil_id)) locked = 0;

                        if (location_id > 0 && _dt_inven_locations.Rows.Count > 0)
                            inven_location_name = landaro_2_reeft.get_inven_location_name(_dt_inven_locations, location_id.ToString());
                        else inven_location_name = "";

                        //linje type
                        txt.Write("3");
                        txt.Write(separator);
                        txt.Write("\"" + Convert.ToString(line.BilagsNr) + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + Convert.ToString(line.VareNr) + "\"");
                        //Beskrivelse
                        txt.Write(separator);
                        txt.Write("\"" + Convert.ToString(line.Betegnelse) + "\"");
                        // antal
                        txt.Write(separator);
                        // Quantity and price come straight from the line object and use the same
                        // number format as the DataTable version.
                        txt.Write("\"" + line.Antal.ToString("#,##0.00") + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + Convert.ToString(line.Id) + "\"");
                        // varenr
                        txt.Write(separator);
                        txt.Write("\"\"");
                        txt.Write(separator);
                        txt.Write("\"" + Convert.ToString(line.mobil_id) + "\"");
                        // Lokation på arbejds-/tilbudssted
                        txt.Write(separator);
                        txt.Write("\"" + inven_location_name + "\"");
                        // indkobspris
                        txt.Write(separator);
                        txt.Write("\"\"");
                        // Id varsel
                        txt.Write(separator);
                        txt.Write("\"\"");
                        // Mobil afsnd. af varen eller work
                        txt.Write(separator);
                        txt.Write("\"\"");
                        // Dont change pris
                        txt.Write(separator);
                        txt.Write("\"" + line.Pris.ToString("#,##0.00") + "\"");
                        txt.Write(separator);
                        txt.Write("\"" + locked.ToString() + "\"");
                        txt.Write(txt.NewLine);

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT3) Arbejdsordre linje [" + line.VareNr + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                }
                IsComplete = true;
            }
            return IsComplete;

        }
        /// <summary>
        /// Loads the global product cache if it is empty, then copies it into StaticProductList
        /// items. On an error the error is logged and an empty list is returned.
        /// </summary>
        private static List<StaticProductList> GenStaticProductList()
        {
            // GetStaticProductsList is called only when the cache is null or empty; the check
            // below reads GlobalVar.ProductList again, so if it is still empty the result is an
            // empty list.
            if (GlobalVar.ProductList == null || GlobalVar.ProductList.Count() == 0)
                ProductTools.GetStaticProductsList(false);

            List<StaticProductList> lstProduct = new List<StaticProductList>();

            try
            {
                // Start : Build the static product list from the loaded product list
                if (GlobalVar.ProductList != null && GlobalVar.ProductList.Count() > 0)
                {
                    // Each cached product becomes one StaticProductList; VareNr fills both Vare_nr
                    // and VareNr, and is_active turns null into null, true into 1 and false into
                    // 0, which product_line_add_to_open_file_optimized reads.
                    lstProduct = GlobalVar.ProductList.Select(row => new StaticProductList()
                    {
                        Vare_nr = row.VareNr,
                        Id = row.id,
                        Company = row.Company,
                        VareNr = row.VareNr,
                        Gruppe = row.Gruppe,
                        Varegruppe = row.GruppeNavn,
                        Navn = row.Navn,
                        VareType = row.VareType,
                        LevNr = row.LevNr,
                        Beholdning = row.Beholdning,
                        StdKostDiscount = row.StdKostDiscount,
                        Enhedkøb = row.Enhedkøb,
                        Enhedsalg = row.Enhedsalg,
                        StdKost = row.StdKost,
                        StdSalg = row.StdSalg,
                        Barcode = row.Barcode,
                        Beskrivelse = row.Beskrivelse,
                        QuickNr = row.QuickNr,
                        VareMrk = row.VareMrk,
                        LagerKode = row.Lagerkode,
                        is_active = row.is_active == null ? (int?)null : (row.is_active == true ? 1 : 0),
                        c_date = row.c_date,
                        c_by = row.c_by,
                        m_date = row.m_date,
                        m_by = row.m_by,
                        inventory = row.inventory,
                        reserved = row.reserved,
                        ordered = row.ordered,
                        delivered = row.delivered,
                        received = row.received,
                        sales_line = row.sales_line,
                        purch_line = row.purch_line,
                        sales_work_line = row.sales_work_line,
                        sales_project_line = row.sales_project_line,
                        inventory_value = row.inventory_value,
                        delivered_value = row.delivered_value,
                        received_value = row.received_value,
                        name_02 = row.name_02,
                        show_on_mobilapp = row.show_on_mobilapp,
                        show_in_webshop = row.show_in_webshop,
                        show_in_POS = row.show_in_POS,
                        reg_calculate_this_item = row.reg_calculate_this_item,
                    }).ToList();
                }
                // Slut : build the static product list
            }
            catch (Exception ex)
            {
                // The error is logged and the method goes on to return the list, which is empty
                // when the projection failed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "landaro_2_reeft.cs GenStaticProductList (#FULL)", ex, "");
            }

            return lstProduct;
        }
        /// <summary>
        /// Writes one file that holds, for each work order, its customer, responsible and executing
        /// employees, the type 2 order line, and optionally its type 3 lines. With _lines_only set,
        /// only the lines are written. An empty result file is deleted and gets no .fin file.
        /// </summary>
        public static bool wo_head(DataTable dt_work_order, bool _lines_only)
        {
            // Holds the parent of the incoming folder, used only as the base of the log path.
            string procesing_directory = "";

            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            bool IsComplete = false;

            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;
            string responsible_wo_name = "";
            string inven_location_name = "";
            string department_name = "";

            // With the outgoing folder unusable, the setup message is shown and false is returned
            // without opening a connection.
            if (check_reeft_folder(strFolderPath))
            {
                using (db_conn da = new db_conn())
                {

                    // Only active employees are loaded, so an inactive responsible or assigned
                    // employee gives no user name and no employee line.
                    DataTable dt_medarbejder = db_employees_func.get_all_employees_by_active_status(active_status.active, da.da);
                    // Locations and departments are loaded once for all orders in the table.
                    DataTable _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da.da);
                    DataTable _dt_departments = db_departments_func.get_all_departments(da.da);
                    // This first value is replaced by one of the two names below.
                    string f_fileName = "wo_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    // The wo_lines_ prefix marks a file that holds only order lines.
                    if (_lines_only)
                        f_fileName = "wo_lines_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    else
                        f_fileName = "wo_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    // A single order puts its document number in the file name, for example
                    // "wo_1234_<timestamp>".
                    if (dt_work_order.Rows.Count == 1)
                    {
                        // For a single order the document number goes into the name; a value that
                        // does not parse gives 0, as in wo_0_ followed by the time.
                        int bilagsnr = 0;
                        int.TryParse(dt_work_order.Rows[0]["BilagsNr"].ToString(), out bilagsnr);
                        if (_lines_only)
                            f_fileName = "wo_lines_" + bilagsnr.ToString() + "_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        else
                            f_fileName = "wo_" + bilagsnr.ToString() + "_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    }

                    string strFileDir = strFolderPath + "\\";
                    string seperator = ";";

                    // The file is opened before the loop, so with no orders it stays empty and is
                    // deleted after closing.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));

                    procesing_directory = workorder_settings.wo_reeft_2_landaro_folder;
                    int index_2 = procesing_directory.LastIndexOf("\\");
                    procesing_directory = procesing_directory.Substring(0, index_2) + "\\";

                    // The FILE START and FILE END log lines bracket every detail line written for
                    // this file.
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE START *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");


                    // For each order the file gets, in this order, its customer line, responsible
                    // employee, executing employees, order line and then its lines, so the
                    // customer and employees the order line names are written before it.
                    foreach (DataRow dr in dt_work_order.Rows)
                    {
                        int bilagsnr = 0;
                        int.TryParse(dr["BilagsNr"].ToString(), out bilagsnr);

                        int id = 0;
                        // The order's database id selects its employees and its lines below.
                        int.TryParse(dr["id"].ToString(), out id);

                        string fakkundenr = dr["FakKundeNr"].ToString();
                        // The customer is read by the order's invoice customer number.
                        DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(fakkundenr, da.da);


                        // medarbejdere...


                        DataTable dt_contact_person = db_work_order_func.get_work_order_employees_by_hvd_id(id, false, da.da);

                        // The user names come from the order's assigned employees, found in the
                        // active employee table.
                        string user_name_list = get_medarbej_to_reeft(dt_medarbejder, dt_contact_person);

                        DateTime dt_created = DateTime.Today;
                        // Empty or unparsable dates fall back to today at midnight.
                        DateTime.TryParse(dr["OpgCreatedDate"].ToString(), out dt_created);

                        DateTime dt_plan_start = DateTime.Today;
                        DateTime.TryParse(dr["OpgPlanStartDate"].ToString(), out dt_plan_start);

                        DateTime dt_plan_end = DateTime.Today;
                        // If the end is before the start, for example when only the start is set,
                        // the difference is negative; the hh:mm format shows no sign, so minus 2
                        // hours 30 is written as 02:30.
                        DateTime.TryParse(dr["OpgPlanSlutDate"].ToString(), out dt_plan_end);

                        bool _is_critical = false;
                        // Convert.ToString gives an empty string for DBNull, which does not parse,
                        // so such an order is not critical.
                        bool.TryParse(Convert.ToString(dr["is_critical"]), out _is_critical);
                        // The critical flag is sent as 1 or 0 in the status field of the order
                        // line.
                        int is_status = 0;
                        if (_is_critical)
                            is_status = 1;

                        string mobile_id_is_empty = "";
                        // The mobile id decides below whether the title comes from the description
                        // or from OpgTitle.
                        mobile_id_is_empty = dr["mobil_id"].ToString();

                        // The duration is written as hours and minutes. Under a day it is "hh:mm",
                        // for example "02:30". From one day up the hours are totalled and the
                        // minutes are not padded, so 1 day 3 h 5 min gives "27:5".
                        TimeSpan ts = dt_plan_end.Subtract(dt_plan_start);
                        // The hh:mm format shows only the hours within one day, so a span of a day
                        // or more is rebuilt below.
                        string time_span = ts.ToString("hh\\:mm");
                        if (ts.Days > 0)
                        {
                            int minutes = ts.Minutes;
                            int hours = ts.Hours;
                            int days = ts.Days;
                            int total_hours = 0;
                            // For example 1 day and 3 hours gives 27 hours.
                            total_hours = days * 24 + hours;
                            time_span = total_hours.ToString() + ":" + minutes.ToString() + "";
                        }

                        // Fixed value; every order line is written with N in this field.
                        string job_and_budget = "N";

                        int responsible_wo_id = 0;
                        int.TryParse(dr["OpgAnsvarlig"].ToString(), out responsible_wo_id);
                        // The responsible name is the empty string when the id is 0, the employee
                        // is not active, or the id is unknown.
                        responsible_wo_name = get_responsible_to_reeft(dt_medarbejder, responsible_wo_id);
                        // The employee list can be widened in three steps, in this order: the
                        // responsible employee is always added when the setting is on; otherwise
                        // the responsible employee is added when nobody is assigned; otherwise the
                        // pool user text is used. Each later step only applies if the list is
                        // still empty.
                        if (workorder_settings.wo_reeft_always_responsible)
                        {
                            if (user_name_list == "")
                            {
                                user_name_list = responsible_wo_name;
                            }
                            else if (user_name_list != "")
                            {
                                // Contains is a substring test on the whole list, so a responsible
                                // user bo is treated as present in bodil, and an empty responsible
                                // name is always found and never put in front.
                                if (!user_name_list.Contains(responsible_wo_name))
                                    user_name_list = responsible_wo_name + "," + user_name_list;
                            }
                        }
                        if (workorder_settings.wo_reeft_responsible_when_only)
                        {
                            if (user_name_list == "")
                            {
                                user_name_list = responsible_wo_name;
                            }
                        }
                        if (workorder_settings.wo_reeft_pulje_job_user)
                        {
                            if (user_name_list == "")
                            {
                                // The pool user text is used as the list only when the list is
                                // still empty after the two steps above.
                                user_name_list = workorder_settings.wo_reeft_pulje_job_user_text;
                            }
                        }

                        // The task types are reloaded for every order row.
                        DataTable dt_worktype = db_work_order_func.get_all_taskTypes(da.da);
                        int worktype_no = 0;

                        int.TryParse(dr["ProjType"].ToString(), out worktype_no);
                        // The task type name is the empty string when the type id is 0 or unknown.
                        string worktype_name = get_tasktype_to_reeft(dt_worktype, worktype_no);

                        int department_id = 0;
                        department_name = "";
                        int.TryParse(dr["department"].ToString(), out department_id);
                        // The department name is cut to 40 or 39 characters by
                        // get_department_name_from_id.
                        if (department_id > 0 && _dt_departments.Rows.Count > 0)
                            department_name = landaro_2_reeft.get_department_name_from_id(_dt_departments, department_id.ToString());
                        else department_name = "";

                        // Lines are read by the order's database id; wo_head_full_file reads them
                        // by document number instead.
                        DataTable dt_lines = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(id, da.da);

                        string deb_phone = "";
                        string deb_mob = "";
                        string deb_email = "";
                        // tilføj debitor.
                        if (dt_debitor.Rows.Count > 0 && !_lines_only)
                        {
                            // Only the first customer row supplies the phone, mobile and email
                            // used in the order line, but every row in dt_debitor is written as a
                            // customer line.
                            deb_phone = dt_debitor.Rows[0]["Telefon"].ToString();
                            deb_mob = dt_debitor.Rows[0]["Mobil"].ToString();
                            deb_email = dt_debitor.Rows[0]["Email"].ToString();
                            if (landaro_2_reeft.debitor_line_add_to_open_file(true, dt_debitor, file, seperator, procesing_directory))
                            {
                            }

                        }
                        // add employees to file
                        if (!_lines_only)
                        {
                            // The responsible employee is written only if active and shown in the
                            // app.
                            if (landaro_2_reeft.employee_line_add_to_open_file_wo_responsible(true, dt_medarbejder, file, seperator, responsible_wo_id, _dt_inven_locations, _dt_departments, procesing_directory))
                            {
                            }
                        }

                        // tilføj 'udførende' medarbejder
                        if (!_lines_only)
                        {
                            // Executing employees other than the responsible one follow, under the
                            // same filter.
                            if (landaro_2_reeft.employee_line_add_to_open_file_wo_executive(true, dt_medarbejder, file, seperator, responsible_wo_id, dt_contact_person, _dt_inven_locations, _dt_departments, procesing_directory))
                            {
                            }
                        }

                        // add work order to file

                        if (!_lines_only)
                        {
                            //linje type
                            file.Write("2");
                            file.Write(seperator);
                            // The order's document number, which the app's lines and status
                            // messages refer back to.
                            file.Write("\"" + dr["BilagsNr"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            // The app's own id for the order, empty for orders it has not received
                            // yet.
                            file.Write("\"" + dr["mobil_id"].ToString() + "\"");
                            file.Write(seperator);
                            // The invoice customer number, the same value as the number in the
                            // customer line written above.
                            file.Write("\"" + dr["FakKundeNr"].ToString() + "\"");
                            file.Write(seperator);
                            // The employee list as built above, comma separated.
                            file.Write("\"" + user_name_list + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["KundeReference"].ToString() + "\"");
                            file.Write(seperator);
                            // The format uses '.' as a literal, so the date is written as year,
                            // month and day separated by points on every machine.
                            file.Write("\"" + dt_created.ToString("yyyy.MM.dd") + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dt_plan_start.ToString("yyyy.MM.dd") + "\"");
                            file.Write(seperator);
                            // ToShortTimeString follows the current culture, so the format of the
                            // start time depends on the machine.
                            file.Write("\"" + dt_plan_start.ToShortTimeString() + "\"");
                            file.Write(seperator);
                            // The duration text from above, hh:mm or total hours and minutes.
                            file.Write("\"" + time_span + "\"");
                            file.Write(seperator);
                            // Debitors contact
                            file.Write("\"" + dr["FakKundeAtt"].ToString() + "\"");
                            file.Write(seperator);
                            // Department name as looked up above, empty when not set.
                            file.Write("\"" + department_name + "\"");
                            file.Write(seperator);
                            // The delivery address fields follow, street lines first, then
                            // postcode and town.
                            file.Write("\"" + dr["LevKundeAdr1"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["LevKundeAdr2"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["LevKundePostNr"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["LevKundeBy"].ToString() + "\"");
                            // opgaveart
                            file.Write(seperator);
                            // Task type name from get_tasktype_to_reeft.
                            file.Write("\"" + worktype_name + "\"");
                            file.Write(seperator);

                            // Orders not yet known to the app send the first 39 characters of the
                            // description as the title; orders the app already knows send their
                            // own title. Line breaks become spaces.
                            if (mobile_id_is_empty == "")
                            {
                                string _opgTitle = "";
                                // Titles of up to 40 characters are kept, longer ones are cut to
                                // 39 before line breaks are replaced.
                                _opgTitle = dr["OpgBeskrivelse"].ToString().Length <= 40 ? dr["OpgBeskrivelse"].ToString() : dr["OpgBeskrivelse"].ToString().Substring(0, 39);
                                // Line breaks become the text \n and then every \n text becomes a
                                // space, so a title of Fix and pump on two lines ends as Fix pump,
                                // and a literal \n already in the text also becomes a space.
                                _opgTitle = _opgTitle.Replace(Environment.NewLine, @"\n").Replace(@"\n", " ");
                                // TrimEnd removes spaces left at the end after the cut or the
                                // replacement.
                                _opgTitle = _opgTitle.TrimEnd();
                                file.Write("\"" + _opgTitle + "\"");
                                file.Write(seperator);
                            }
                            else
                            {
                                string _opgTitle = "";
                                // Same rules for an order the app already knows, using its stored
                                // title.
                                _opgTitle = dr["OpgTitle"].ToString().Length <= 40 ? dr["OpgTitle"].ToString() : dr["OpgTitle"].ToString().Substring(0, 39);
                                _opgTitle = _opgTitle.Replace(Environment.NewLine, @"\n").Replace(@"\n", " ");
                                _opgTitle = _opgTitle.TrimEnd();
                                file.Write("\"" + _opgTitle + "\"");
                                file.Write(seperator);
                            }

                            file.Write("\"\"");
                            file.Write(seperator);
                            // The fixed N from above.
                            file.Write("\"" + job_and_budget + "\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            // Beskrivelse ledetekst
                            string _opgText = dr["OpgBeskrivelse"].ToString();
                            // Line breaks are sent as the two characters "\n". wo_update turns
                            // them back into line breaks.
                            _opgText = _opgText.Replace(Environment.NewLine, @"\n");
                            // The full description follows the shortened title, with line breaks
                            // as \n text.
                            file.Write("\"" + _opgText + "\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            // The responsible user name gets its own field, separate from the
                            // employee list.
                            file.Write("\"" + responsible_wo_name + "\"");
                            file.Write(seperator);
                            // OrdreId
                            file.Write("\"\"");
                            file.Write(seperator);
                            // Addresse
                            file.Write("\"\"");
                            file.Write(seperator);
                            // Customer phone and mobile from the first customer row, empty when
                            // the customer was not found.
                            file.Write("\"" + deb_phone + "\"");
                            file.Write(seperator);
                            file.Write("\"" + deb_mob + "\"");
                            file.Write(seperator);
                            // 1 for a critical order, otherwise 0.
                            file.Write("\"" + is_status.ToString() + "\"");
                            file.Write(seperator);
                            // Delivery name, contact, phone and mobile follow.
                            file.Write("\"" + dr["LevKundeNavn"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["LevKundeAtt"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["LevKundeTlf"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"" + dr["LevKundeMobil"].ToString() + "\"");
                            file.Write(seperator);
                            // Ten empty quoted fields fill columns this writer does not use.
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            // Invoice customer country.
                            file.Write("\"" + dr["FakKundeLand"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            // Customer email from the first customer row.
                            file.Write("\"" + deb_email + "\"");
                            file.Write(seperator);
                            // Delivery email of the order.
                            file.Write("\"" + dr["LevKundeEmail"].ToString() + "\"");
                            file.Write(seperator);
                            file.Write("\"\"");
                            file.Write(seperator);
                            // An unquoted 0 in this position.
                            file.Write("0");
                            file.Write(seperator);
                            // The internal text is written here as stored, line breaks included;
                            // the next field holds the same text with line breaks written as \n.
                            file.Write("\"" + dr["OpgInternTxt"].ToString() + "\"");
                            file.Write(seperator);
                            //jobleder
                            string _intr_text = dr["OpgInternTxt"].ToString();
                            _intr_text = _intr_text.Replace(Environment.NewLine, @"\n");
                            file.Write("\"" + _intr_text + "\"");
                            file.Write(file.NewLine);
                        }

                        // The detail log line is written for every order, also when only lines are
                        // sent.
                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT2) Arbejdsordre [" + bilagsnr.ToString() + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        // Both branches below add the lines the same way; the line-type and
                        // mobile-id filters are inside wo_lines_add_to_open_file.
                        if (!_lines_only)
                        {
                            if (dt_lines.Rows.Count > 0)
                            {
                                // Lines are sent only with the send-lines setting on; with it off,
                                // a lines-only file stays empty and is deleted below.
                                if (workorder_settings.wo_reeft_send_edi_line)
                                {
                                    if (landaro_2_reeft.wo_lines_add_to_open_file(dt_lines, _dt_inven_locations, file, seperator, da.da, procesing_directory))
                                    {
                                    }
                                }
                            }
                        }
                        else if (_lines_only)
                        {
                            if (dt_lines.Rows.Count > 0)
                            {
                                if (workorder_settings.wo_reeft_send_edi_line)
                                {
                                    if (landaro_2_reeft.wo_lines_add_to_open_file(dt_lines, _dt_inven_locations, file, seperator, da.da, procesing_directory))
                                    {
                                    }
                                }
                            }
                        }
                    }

                    // The file is closed before its size is checked, so the size covers everything
                    // written.
                    file.Close();

                    // slet fil hvis der ikke er nogen ordre linjer skrevet til fil
                    if (GetFileSize(strFileDir + @"/" + f_fileName + ".txt") == 0)
                    {
                        // A zero-size file is deleted and no .fin marker is written, so the app
                        // never sees it; the method still returns true.
                        System.IO.File.Delete(strFileDir + @"/" + f_fileName + ".txt");
                        IsComplete = true;

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write filename [" + f_fileName + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE END *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                    else
                    {
                        // The .fin marker is written only after the .txt file is closed.
                        System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                        file_fin.Close();
                        IsComplete = true;

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write filename [" + f_fileName + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE END *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                }
            }
            return IsComplete;

        }
        /// <summary>
        /// wo_head_optimized with the order's own lines, read in line order.
        /// </summary>
        public static bool wo_head_optimized(OPGHVD_TMP WorkOrderDetail, List<Debitor> list_debtors, List<Medarbejder> list_employees, List<Departments> list_department, bool _lines_only)
        {
            List<OPGLIN_TMP> WorkOrderLines;
            using (var stdContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // ToList loads the lines while the context is still open; they are filtered by
                // order id and active company and sorted by line number.
                WorkOrderLines = stdContext.OPGLIN_TMP.Where(w => w.wo_head_id == WorkOrderDetail.Id && w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.LinieNr).ToList();
            }
            return wo_head_optimized(WorkOrderDetail, WorkOrderLines, list_debtors, list_employees, list_department, _lines_only);
        }

        /// <summary>
        /// wo_head_optimized for an order read through LINQ to SQL (work_order_2019): the order, its
        /// lines and the listed customers, employees and departments are read by their keys from the
        /// entity model, and the order is written as the entity version writes it.
        /// </summary>
        public static bool wo_head_optimized(Landaro.Utilities.Data_class.WO.Work_order_tmp_detail WorkOrderDetail, List<Landaro.Utilities.Data_class.WO.Debitor> list_debtors, List<Landaro.Utilities.Data_class.WO.Medarbejder> list_employees, List<Landaro.Utilities.Data_class.WO.Department> list_department, bool _lines_only)
        {
            // The keys are collected first so that the queries below can filter with Contains on
            // plain lists.
            List<string> debtor_nos = list_debtors.Select(d => d.DebitorNr).ToList();
            List<int> employee_ids = list_employees.Select(m => m.Id).ToList();
            List<int> department_ids = list_department.Select(d => d.id).ToList();

            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The header is read by id alone, and FirstOrDefault gives null when no header
                // matches.
                OPGHVD_TMP header = context.OPGHVD_TMP.FirstOrDefault(h => h.Id == WorkOrderDetail.Id);
                // The lines are filtered by order id only, without the company filter and the
                // ordering used by the other overload.
                List<OPGLIN_TMP> lines = context.OPGLIN_TMP.Where(l => l.wo_head_id == WorkOrderDetail.Id).ToList();
                // Each ToList runs its query before the context is disposed at the end of the
                // using block.
                return wo_head_optimized(header, lines,
                    context.Debitor.Where(d => d.Company == GlobalVar.ActiveId && debtor_nos.Contains(d.DebitorNr)).ToList(),
                    context.Medarbejder.Where(m => employee_ids.Contains(m.Id)).ToList(),
                    context.Departments.Where(d => department_ids.Contains(d.id)).ToList(), _lines_only);
            }
        }

        /// <summary>
        /// One-order version of wo_head that uses preloaded lists. WorkOrderDetail is used before
        /// its null check, so null is not supported.
        /// </summary>
        public static bool wo_head_optimized(OPGHVD_TMP WorkOrderDetail, List<OPGLIN_TMP> WorkOrderLines, List<Debitor> list_debtors, List<Medarbejder> list_employees, List<Departments> list_department, bool _lines_only)
        {
            string procesing_directory = "";

            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            bool IsComplete = false;

            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;
            string responsible_wo_name = "";
            string inven_location_name = "";
            string department_name = "";

            if (check_reeft_folder(strFolderPath))
            {
                using (db_conn da = new db_conn())
                {

                    // The assigned employees are read from the database by order id even though an
                    // employee list is passed in.
                    DataTable dt_contact_person = db_work_order_func.get_work_order_employees_by_hvd_id(WorkOrderDetail.Id, false, da.da);
                    DataTable _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da.da);
                    // Task types are loaded once for this order.
                    DataTable _dt_task_types = db_work_order_func.get_all_taskTypes(da.da);

                    string f_fileName = "wo_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    if (_lines_only)
                        f_fileName = "wo_lines_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    else
                        f_fileName = "wo_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    if (WorkOrderDetail != null)
                    {
                        if (_lines_only)
                            f_fileName = "wo_lines_" + WorkOrderDetail.BilagsNr.ToString() + "_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        else
                            f_fileName = "wo_" + WorkOrderDetail.BilagsNr.ToString() + "_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    }

                    string strFileDir = strFolderPath + "\\";
                    string seperator = ";";

                    // Opened before any record is written; it is closed and checked for size at
                    // the end.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));

                    procesing_directory = workorder_settings.wo_reeft_2_landaro_folder;
                    int index_2 = procesing_directory.LastIndexOf("\\");
                    procesing_directory = procesing_directory.Substring(0, index_2) + "\\";

                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE START *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                    // The customer is taken from the passed list by invoice customer number; null
                    // means no customer line and empty phone, mobile and email fields.
                    var debitor = list_debtors.Where(d => d.DebitorNr == WorkOrderDetail.FakKundeNr).FirstOrDefault();

                    // User names come from the passed employee list, not from the active-employee
                    // table that wo_head uses.
                    string user_name_list = get_medarbej_to_reeft_optimized(list_employees, dt_contact_person);

                    DateTime dt_created = DateTime.Today;
                    // The date goes through its text form and is parsed back with the same
                    // culture; a null value gives an empty string and today's date.
                    DateTime.TryParse(Convert.ToString(WorkOrderDetail.OpgCreatedDate), out dt_created);

                    DateTime dt_plan_start = DateTime.Today;
                    DateTime.TryParse(Convert.ToString(WorkOrderDetail.OpgPlanStartDate), out dt_plan_start);

                    DateTime dt_plan_end = DateTime.Today;
                    DateTime.TryParse(Convert.ToString(WorkOrderDetail.OpgPlanSlutDate), out dt_plan_end);

                    bool _is_critical = false;
                    bool.TryParse(Convert.ToString(WorkOrderDetail.is_critical), out _is_critical);
                    int is_status = 0;
                    if (_is_critical)
                        is_status = 1;

                    // Same duration rule as in wo_head.
                    TimeSpan ts = dt_plan_end.Subtract(dt_plan_start);
                    string time_span = ts.ToString("hh\\:mm");
                    if (ts.Days > 0)
                    {
                        int minutes = ts.Minutes;
                        int hours = ts.Hours;
                        int days = ts.Days;
                        int total_hours = 0;
                        total_hours = days * 24 + hours;
                        time_span = total_hours.ToString() + ":" + minutes.ToString() + "";
                    }

                    string job_and_budget = "N";

                    int responsible_wo_id = 0;
                    int.TryParse(Convert.ToString(WorkOrderDetail.OpgAnsvarlig), out responsible_wo_id);
                    // The responsible name comes from the passed list, so only employees in that
                    // list can be named.
                    responsible_wo_name = get_responsible_to_reeft_optimized(list_employees, responsible_wo_id);

                    if (workorder_settings.wo_reeft_always_responsible)
                    {
                        if (user_name_list == "")
                        {
                            user_name_list = responsible_wo_name;
                        }
                        else if (user_name_list != "")
                        {
                            if (!user_name_list.Contains(responsible_wo_name))
                                user_name_list = responsible_wo_name + "," + user_name_list;
                        }
                    }
                    if (workorder_settings.wo_reeft_responsible_when_only)
                    {
                        if (user_name_list == "")
                        {
                            user_name_list = responsible_wo_name;
                        }
                    }
                    if (workorder_settings.wo_reeft_pulje_job_user)
                    {
                        if (user_name_list == "")
                        {
                            user_name_list = workorder_settings.wo_reeft_pulje_job_user_text;
                        }
                    }

                    int worktype_no = 0;

                    int.TryParse(Convert.ToString(WorkOrderDetail.ProjType), out worktype_no);
                    // Task type name from the table loaded above.
                    string worktype_name = get_tasktype_to_reeft(_dt_task_types, worktype_no);

                    int _department_id = 0;
                    // department_name is reset for the order, so it stays empty when the id
                    // matches no department in the list.
                    department_name = "";
                    int.TryParse(Convert.ToString(WorkOrderDetail.department), out _department_id);

                    if (_department_id > 0 && list_department.Count > 0)
                    {
                        var dep = list_department.Where(d => d.id == _department_id).FirstOrDefault();

                        if (dep != null)
                            department_name = CheckStringLength(dep.name, 40);
                    }
                    else
                        department_name = "";

                    string deb_phone = "";
                    string deb_mob = "";
                    string deb_email = "";
                    // tilføj debitor.
                    if (debitor != null && !_lines_only)
                    {
                        // Phone, mobile and email come straight from the customer object.
                        deb_phone = debitor.Telefon;
                        deb_mob = debitor.Mobil;
                        deb_email = debitor.Email;
                        if (landaro_2_reeft.debitor_line_add_to_open_file_optimized(true, debitor, file, seperator, procesing_directory))
                        {
                        }

                    }
                    // add employees to file
                    if (!_lines_only)
                    {
                        // The responsible employee line uses the passed employee and department
                        // lists.
                        if (landaro_2_reeft.employee_line_add_to_open_file_wo_responsible_optimized(true, list_employees, file, seperator, responsible_wo_id, _dt_inven_locations, list_department, procesing_directory))
                        {
                        }
                    }

                    // tilføj 'udførende' medarbejder
                    if (!_lines_only)
                    {
                        // Executing employees come from the database rows read above, looked up in
                        // the passed list.
                        if (landaro_2_reeft.employee_line_add_to_open_file_wo_executive_optimized(true, list_employees, file, seperator, responsible_wo_id, dt_contact_person, _dt_inven_locations, list_department, procesing_directory))
                        {
                        }
                    }

                    // add work order to file

                    if (!_lines_only)
                    {
                        //linje type
                        file.Write("2");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.BilagsNr) + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.mobil_id) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.FakKundeNr) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + user_name_list + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.KundeReference) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dt_created.ToString("yyyy.MM.dd") + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dt_plan_start.ToString("yyyy.MM.dd") + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dt_plan_start.ToShortTimeString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + time_span + "\"");
                        file.Write(seperator);
                        // Debitors contact
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.FakKundeAtt) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + department_name + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeAdr1) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeAdr2) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundePostNr) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeBy) + "\"");
                        // opgaveart
                        file.Write(seperator);
                        file.Write("\"" + worktype_name + "\"");
                        file.Write(seperator);

                        // IsNullOrEmpty decides which title is sent, like the empty-text test in
                        // wo_head.
                        if (String.IsNullOrEmpty(WorkOrderDetail.mobil_id))
                        {
                            string _opgTitle = "";
                            // A null description or title throws here.
                            _opgTitle = WorkOrderDetail.OpgBeskrivelse.Length <= 40 ? WorkOrderDetail.OpgBeskrivelse : WorkOrderDetail.OpgBeskrivelse.Substring(0, 39);
                            _opgTitle = _opgTitle.Replace(Environment.NewLine, @"\n").Replace(@"\n", " ");
                            _opgTitle = _opgTitle.TrimEnd();
                            file.Write("\"" + _opgTitle + "\"");
                            file.Write(seperator);
                        }
                        else
                        {
                            string _opgTitle = "";
                            _opgTitle = WorkOrderDetail.OpgTitle.Length <= 40 ? WorkOrderDetail.OpgTitle : WorkOrderDetail.OpgTitle.Substring(0, 39);
                            _opgTitle = _opgTitle.Replace(Environment.NewLine, @"\n").Replace(@"\n", " ");
                            _opgTitle = _opgTitle.TrimEnd();
                            file.Write("\"" + _opgTitle + "\"");
                            file.Write(seperator);
                        }

                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + job_and_budget + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        // Beskrivelse ledetekst
                        string _opgText = WorkOrderDetail.OpgBeskrivelse;
                        _opgText = _opgText.Replace(Environment.NewLine, @"\n");
                        file.Write("\"" + _opgText + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + responsible_wo_name + "\"");
                        file.Write(seperator);
                        // OrdreId
                        file.Write("\"\"");
                        file.Write(seperator);
                        // Addresse
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + deb_phone + "\"");
                        file.Write(seperator);
                        file.Write("\"" + deb_mob + "\"");
                        file.Write(seperator);
                        file.Write("\"" + is_status.ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeNavn) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeAtt) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeTlf) + "\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.LevKundeMobil) + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.FakKundeLand) + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + deb_email + "\"");
                        file.Write(seperator);
                        // This position holds the delivery email in wo_head; here it is written
                        // empty.
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        // An unquoted 0, as in wo_head.
                        file.Write("0");
                        file.Write(seperator);
                        file.Write("\"" + Convert.ToString(WorkOrderDetail.OpgInternTxt) + "\"");
                        file.Write(seperator);
                        //jobleder
                        string _intr_text = WorkOrderDetail.OpgInternTxt;
                        _intr_text = _intr_text.Replace(Environment.NewLine, @"\n");
                        file.Write("\"" + _intr_text + "\"");
                        file.Write(file.NewLine);
                    }



                    // The detail log line is written whether or not the order line itself was
                    // written.
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT2) Arbejdsordre [" + WorkOrderDetail.BilagsNr.ToString() + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                    if (!_lines_only)
                    {
                        if (WorkOrderLines.Count > 0)
                        {
                            if (workorder_settings.wo_reeft_send_edi_line)
                            {
                                // Lines and their products come from the passed line list and the
                                // product cache.
                                if (landaro_2_reeft.wo_lines_add_to_open_file_optimized(WorkOrderDetail, WorkOrderLines, _dt_inven_locations, file, seperator, da.da, procesing_directory))
                                {
                                }
                            }
                        }
                    }
                    else if (_lines_only)
                    {
                        if (WorkOrderLines.Count > 0)
                        {
                            if (workorder_settings.wo_reeft_send_edi_line)
                            {
                                if (landaro_2_reeft.wo_lines_add_to_open_file_optimized(WorkOrderDetail, WorkOrderLines, _dt_inven_locations, file, seperator, da.da, procesing_directory))
                                {
                                }
                            }
                        }
                    }

                    // Closed before the size check below.
                    file.Close();

                    // slet fil hvis der ikke er nogen ordre linjer skrevet til fil
                    if (GetFileSize(strFileDir + @"/" + f_fileName + ".txt") == 0)
                    {
                        // An empty file is deleted without a .fin marker, as in wo_head.
                        System.IO.File.Delete(strFileDir + @"/" + f_fileName + ".txt");
                        IsComplete = true;

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write filename [" + f_fileName + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE END *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                    else
                    {
                        System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                        file_fin.Close();
                        IsComplete = true;

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write filename [" + f_fileName + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE END *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                }
            }
            return IsComplete;

        }
        /// <summary>
        /// Full resend of the orders in the table. Customer and employee lines are always written,
        /// lines are found by document number, and the .fin file is written even when the file is
        /// empty.
        /// </summary>
        public static bool wo_head_full_file(DataTable dt_work_order)
        {
            string procesing_directory = "";

            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            bool IsComplete = false;

            string strFolderPath = workorder_settings.wo_landaro_2_reeft_folder;
            string responsible_wo_name = "";
            string inven_location_name = "";
            string department_name = "";

            if (check_reeft_folder(strFolderPath))
            {
                using (db_conn da = new db_conn())
                {

                    DataTable dt_medarbejder = db_employees_func.get_all_employees_by_active_status(active_status.active, da.da);
                    DataTable _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da.da);
                    DataTable _dt_departments = db_departments_func.get_all_departments(da.da);


                    // There is no lines-only variant here, so every name starts with wo_.
                    string f_fileName = "wo_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    if (dt_work_order.Rows.Count == 1)
                    {
                        int bilagsnr = 0;
                        int.TryParse(dt_work_order.Rows[0]["BilagsNr"].ToString(), out bilagsnr);
                        f_fileName = "wo_" + bilagsnr.ToString() + "_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    }

                    string strFileDir = strFolderPath + "\\";
                    string seperator = ";";

                    // Opened before the loop, as in wo_head.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".txt", false, Encoding.GetEncoding(1252));

                    procesing_directory = workorder_settings.wo_reeft_2_landaro_folder;
                    int index_2 = procesing_directory.LastIndexOf("\\");
                    procesing_directory = procesing_directory.Substring(0, index_2) + "\\";

                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE START *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");


                    // Without a lines-only switch, each order gets its customer, employee and
                    // order lines.
                    foreach (DataRow dr in dt_work_order.Rows)
                    {
                        int bilagsnr = 0;
                        int.TryParse(dr["BilagsNr"].ToString(), out bilagsnr);

                        int id = 0;
                        int.TryParse(dr["id"].ToString(), out id);

                        string fakkundenr = dr["FakKundeNr"].ToString();
                        DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(fakkundenr, da.da);


                        // medarbejdere...


                        DataTable dt_contact_person = db_work_order_func.get_work_order_employees_by_hvd_id(id, false, da.da);

                        string user_name_list = get_medarbej_to_reeft(dt_medarbejder, dt_contact_person);

                        DateTime dt_created = DateTime.Today;
                        DateTime.TryParse(dr["OpgCreatedDate"].ToString(), out dt_created);

                        DateTime dt_plan_start = DateTime.Today;
                        DateTime.TryParse(dr["OpgPlanStartDate"].ToString(), out dt_plan_start);

                        DateTime dt_plan_end = DateTime.Today;
                        DateTime.TryParse(dr["OpgPlanSlutDate"].ToString(), out dt_plan_end);

                        bool _is_critical = false;
                        bool.TryParse(Convert.ToString(dr["is_critical"]), out _is_critical);
                        int is_status = 0;
                        if (_is_critical)
                            is_status = 1;

                        string mobile_id_is_empty = "";
                        mobile_id_is_empty = dr["mobil_id"].ToString();

                        // Same duration rule as in wo_head.
                        TimeSpan ts = dt_plan_end.Subtract(dt_plan_start);
                        string time_span = ts.ToString("hh\\:mm");
                        if (ts.Days > 0)
                        {
                            int minutes = ts.Minutes;
                            int hours = ts.Hours;
                            int days = ts.Days;
                            int total_hours = 0;
                            total_hours = days * 24 + hours;
                            time_span = total_hours.ToString() + ":" + minutes.ToString() + "";
                        }

                        string job_and_budget = "N";

                        int responsible_wo_id = 0;
                        int.TryParse(dr["OpgAnsvarlig"].ToString(), out responsible_wo_id);
                        responsible_wo_name = get_responsible_to_reeft(dt_medarbejder, responsible_wo_id);
                        if (workorder_settings.wo_reeft_always_responsible)
                        {
                            if (user_name_list == "")
                            {
                                user_name_list = responsible_wo_name;
                            }
                            else if (user_name_list != "")
                            {
                                if (!user_name_list.Contains(responsible_wo_name))
                                    user_name_list = responsible_wo_name + "," + user_name_list;
                            }
                        }
                        if (workorder_settings.wo_reeft_responsible_when_only)
                        {
                            if (user_name_list == "")
                            {
                                user_name_list = responsible_wo_name;
                            }
                        }
                        if (workorder_settings.wo_reeft_pulje_job_user)
                        {
                            if (user_name_list == "")
                            {
                                user_name_list = workorder_settings.wo_reeft_pulje_job_user_text;
                            }
                        }

                        // Task types are reloaded for each order row, as in wo_head.
                        DataTable dt_worktype = db_work_order_func.get_all_taskTypes(da.da);
                        int worktype_no = 0;

                        int.TryParse(dr["ProjType"].ToString(), out worktype_no);
                        string worktype_name = get_tasktype_to_reeft(dt_worktype, worktype_no);

                        int department_id = 0;
                        department_name = "";
                        int.TryParse(dr["department"].ToString(), out department_id);
                        if (department_id > 0 && _dt_departments.Rows.Count > 0)
                            department_name = landaro_2_reeft.get_department_name_from_id(_dt_departments, department_id.ToString());
                        else department_name = "";

                        // Lines are read by the document number, not by the order's database id.
                        DataTable dt_lines = db_work_order_func.get_opglin_tmp_by_annex_no(bilagsnr, da.da);

                        string deb_phone = "";
                        string deb_mob = "";
                        string deb_email = "";
                        // tilføj debitor.
                        if (dt_debitor.Rows.Count > 0)
                        {
                            deb_phone = dt_debitor.Rows[0]["Telefon"].ToString();
                            deb_mob = dt_debitor.Rows[0]["Mobil"].ToString();
                            deb_email = dt_debitor.Rows[0]["Email"].ToString();
                            if (landaro_2_reeft.debitor_line_add_to_open_file(true, dt_debitor, file, seperator, procesing_directory))
                            {
                            }

                        }
                        // add employees to file
                        if (landaro_2_reeft.employee_line_add_to_open_file_wo_responsible(true, dt_medarbejder, file, seperator, responsible_wo_id, _dt_inven_locations, _dt_departments, procesing_directory))
                        {
                        }

                        // tilføj 'udførende' medarbejder
                        if (landaro_2_reeft.employee_line_add_to_open_file_wo_executive(true, dt_medarbejder, file, seperator, responsible_wo_id, dt_contact_person, _dt_inven_locations, _dt_departments, procesing_directory))
                        {
                        }

                        // add work order to file

                        //linje type
                        file.Write("2");
                        file.Write(seperator);
                        file.Write("\"" + dr["BilagsNr"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["mobil_id"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["FakKundeNr"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + user_name_list + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["KundeReference"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dt_created.ToString("yyyy.MM.dd") + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dt_plan_start.ToString("yyyy.MM.dd") + "\"");
                        file.Write(seperator);
                        // The time text follows the current culture, as in wo_head.
                        file.Write("\"" + dt_plan_start.ToShortTimeString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + time_span + "\"");
                        file.Write(seperator);
                        // Debitors contact
                        file.Write("\"" + dr["FakKundeAtt"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + department_name + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeAdr1"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeAdr2"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundePostNr"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeBy"].ToString() + "\"");
                        // opgaveart
                        file.Write(seperator);
                        file.Write("\"" + worktype_name + "\"");
                        file.Write(seperator);
                        if (mobile_id_is_empty == "")
                        {
                            string _opgTitle = "";
                            _opgTitle = dr["OpgBeskrivelse"].ToString().Length <= 40 ? dr["OpgBeskrivelse"].ToString() : dr["OpgBeskrivelse"].ToString().Substring(0, 39);
                            _opgTitle = _opgTitle.Replace(Environment.NewLine, @"\n").Replace(@"\n", " ");
                            _opgTitle = _opgTitle.TrimEnd();
                            file.Write("\"" + _opgTitle + "\"");
                            file.Write(seperator);
                        }
                        else
                        {
                            string _opgTitle = "";
                            _opgTitle = dr["OpgTitle"].ToString().Length <= 40 ? dr["OpgTitle"].ToString() : dr["OpgTitle"].ToString().Substring(0, 39);
                            _opgTitle = _opgTitle.Replace(Environment.NewLine, @"\n").Replace(@"\n", " ");
                            _opgTitle = _opgTitle.TrimEnd();
                            file.Write("\"" + _opgTitle + "\"");
                            file.Write(seperator);
                        }

                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + job_and_budget + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        // Beskrivelse ledetekst
                        string _opgText = dr["OpgBeskrivelse"].ToString();
                        _opgText = _opgText.Replace(Environment.NewLine, @"\n");
                        file.Write("\"" + _opgText + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + responsible_wo_name + "\"");
                        file.Write(seperator);
                        // OrdreId
                        file.Write("\"\"");
                        file.Write(seperator);
                        // Addresse
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + deb_phone + "\"");
                        file.Write(seperator);
                        file.Write("\"" + deb_mob + "\"");
                        file.Write(seperator);
                        file.Write("\"" + is_status.ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeNavn"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeAtt"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeTlf"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["LevKundeMobil"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + dr["FakKundeLand"].ToString() + "\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"" + deb_email + "\"");
                        file.Write(seperator);
                        // Two empty fields here, where wo_head writes the delivery email in the
                        // first of them.
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("\"\"");
                        file.Write(seperator);
                        file.Write("0");
                        file.Write(seperator);
                        file.Write("\"" + dr["OpgInternTxt"].ToString() + "\"");
                        file.Write(seperator);
                        //jobleder
                        string _intr_text = dr["OpgInternTxt"].ToString();
                        _intr_text = _intr_text.Replace(Environment.NewLine, @"\n");
                        file.Write("\"" + _intr_text + "\"");
                        file.Write(file.NewLine);

                        if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write (LT2) Arbejdsordre [" + bilagsnr.ToString() + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        if (dt_lines.Rows.Count > 0)
                        {
                            if (workorder_settings.wo_reeft_send_edi_line)
                            {
                                if (landaro_2_reeft.wo_lines_add_to_open_file(dt_lines, _dt_inven_locations, file, seperator, da.da, procesing_directory))
                                {
                                }
                            }
                        }
                    }

                    file.Close();

                    // The .fin marker is written even for an empty file, so the app is notified in
                    // every case.
                    System.IO.StreamWriter file_fin = new System.IO.StreamWriter(strFileDir + @"/" + f_fileName + ".fin", false);

                    file_fin.Close();
                    IsComplete = true;

                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("-> *** DETAIL *** Write filename [" + f_fileName + "] <-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable) LogFile.WriteProcessLog("********* FILE END *********", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                }
            }
            return IsComplete;

        }
        /// <summary>
        /// Applies an order line from the app to the open order with the same document number. It
        /// updates the department, reference, title, texts, dates and employees, and sets the
        /// status to Finish when asked. Lock and lookup problems are added to line_error.
        /// </summary>
        public static bool wo_update(reeft_ordre _data, ref string line_error, bool _finish_wo, ref int _wo_hvd_id)
        {
            bool IsComplete = false;
            // A case number that does not parse leaves wo_no at 0, and the method returns false
            // without adding to line_error, so such a line does not stop the file from reaching
            // Done.
            int wo_no = 0;
            int.TryParse(_data.Sagsnummer, out wo_no);
            // The annex value is 0 throughout this method and is passed as the first lookup
            // argument.
            int wo_annex_no = 0;
            // Settings are read again so the comment setting below uses current values.
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);


            using (db_conn da = new db_conn())
            {
                if (wo_no != 0)
                {
                    DataTable dt_wo = db_work_order_func.get_opghvd_tmp_on_annex_no(wo_annex_no, wo_no, da.da);
                    // Exactly one open order must match; the other counts get their own messages
                    // at the end.
                    if (dt_wo.Rows.Count == 1)
                    {
                        bool opLocked = false;
                        bool.TryParse(dt_wo.Rows[0]["Locked"].ToString(), out opLocked);

                        _wo_hvd_id = 0;
                        // The id is set before the lock test, so the caller gets it even for a
                        // locked order; processing_files uses it for the lock table.
                        int.TryParse(dt_wo.Rows[0]["id"].ToString(), out _wo_hvd_id);

                        if (!opLocked)
                        {

                            DataTable dt_department = db_departments_func.get_all_departments(da.da);
                            // All employees are loaded, not only active ones, so names from the
                            // app can match inactive employees too.
                            DataTable dt_medarbejder = db_employees_func.get_all_employees(da.da);
                            DataTable dt_contact_person = db_work_order_func.get_work_order_employees_by_hvd_id(_wo_hvd_id, false, da.da);

                            int wo_dep_id = 0;
                            // The department is looked up by exact name; an empty name or no match
                            // sets the department to NULL below.
                            if (dt_department.Rows.Count > 0 && _data.Afdeling != "")
                                wo_dep_id = landaro_2_reeft.get_department_id_from_name(dt_department, _data.Afdeling);
                            if (wo_dep_id > 0)
                                dt_wo.Rows[0]["department"] = wo_dep_id;
                            else dt_wo.Rows[0]["department"] = DBNull.Value;

                            // The requisition number goes into both Alfa1 and KundeReference.
                            dt_wo.Rows[0]["Alfa1"] = _data.Rekvisitionsnr;
                            dt_wo.Rows[0]["KundeReference"] = _data.Rekvisitionsnr;
                            // The text \r\n is first turned into \n, and every \n text then
                            // becomes a real line break, undoing the escaping done by the wo_head
                            // methods.
                            dt_wo.Rows[0]["OpgTitle"] = _data.Jobnavn.Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                            // wo_memo holds the app's comment with line breaks restored; where it
                            // goes depends on the setting below.
                            string wo_memo = _data.Kommentar.Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                            // With the comment setting on, the app's comment is put under the
                            // description below a dashed line, and it is cleared so it is not also
                            // added to the internal text. With the setting off, the comment goes
                            // under the internal text.
                            if (workorder_settings.wo_reeft_2_landaro_comment)
                            {
                                string wo_text = dt_wo.Rows[0]["OpgBeskrivelse"].ToString();
                                string wo_des_text = _data.JobBeskrivelse.Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                                if (wo_memo != "")
                                    wo_des_text = wo_des_text + Environment.NewLine + "------------------------------------" + Environment.NewLine + wo_memo;
                                // Cleared so the comment is not appended a second time to the
                                // internal text further down.
                                wo_memo = "";
                                // An empty description from the app keeps the stored text.
                                if (wo_text != wo_des_text && wo_des_text != "")
                                {
                                    wo_text = wo_des_text;
                                }
                                // The description row value is set in both branches, either to the
                                // stored text or to the app's text.
                                dt_wo.Rows[0]["OpgBeskrivelse"] = wo_text;
                            }
                            else if (!workorder_settings.wo_reeft_2_landaro_comment)
                            {
                                string wo_text = dt_wo.Rows[0]["OpgBeskrivelse"].ToString();
                                string wo_des_text = _data.JobBeskrivelse.Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                                if (wo_text != wo_des_text && wo_des_text != "")
                                {
                                    wo_text = wo_des_text;
                                }
                                dt_wo.Rows[0]["OpgBeskrivelse"] = wo_text;
                            }

                            // The internal text is replaced by the app's text even when that text
                            // is empty, unlike the description, which keeps the stored text when
                            // the app sends none.
                            string opg_text = dt_wo.Rows[0]["OpgInternTxt"].ToString();
                            string opg_text_i = _data.intern_text.Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                            if (wo_memo != "")
                                opg_text_i = opg_text_i + Environment.NewLine + "------------------------------------" + Environment.NewLine + wo_memo;
                            if (opg_text != opg_text_i)
                            {
                                opg_text = opg_text_i;
                            }

                            dt_wo.Rows[0]["OpgInternTxt"] = opg_text;

                            // Only the date part of Start_dato is used; end and delivery start on
                            // the same day and get their times from the helper call below.
                            DateTime wo_start_dato = new DateTime(_data.Start_dato.Year, _data.Start_dato.Month, _data.Start_dato.Day);
                            DateTime wo_end_dato = new DateTime(_data.Start_dato.Year, _data.Start_dato.Month, _data.Start_dato.Day);
                            DateTime wo_mali_dato = new DateTime(_data.Start_dato.Year, _data.Start_dato.Month, _data.Start_dato.Day);

                            int wo_day_count = 0;
                            int.TryParse(_data.Varighed.ToString(), out wo_day_count);

                            // hvis wo_start_data er før en næste dato, gå tilbage
                            if (wo_start_dato < DateTime.Today)
                            {
                                // A start date before today is replaced by today for both start
                                // and end.
                                wo_start_dato = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                wo_end_dato = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            }

                            // When the helper fails, the order is set to today 07:00 to 08:00,
                            // with a delivery date one day after the end.
                            if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref wo_start_dato, ref wo_end_dato, _data.Start_tid, _data.Varighed, ref wo_mali_dato))
                            {
                                wo_start_dato = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                wo_end_dato = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                wo_start_dato = wo_start_dato.AddHours(7);
                                wo_end_dato = wo_end_dato.AddHours(8);
                                wo_mali_dato = wo_end_dato.AddDays(1);

                            }

                            // LeveringsDato gets wo_mali_dato, which the helper sets or which
                            // falls back to one day after the end.
                            dt_wo.Rows[0]["LeveringsDato"] = wo_mali_dato;
                            dt_wo.Rows[0]["OpgPlanStartDate"] = wo_start_dato;
                            dt_wo.Rows[0]["OpgPlanSlutDate"] = wo_end_dato;


                            char seperator = ',';
                            string value = _data.Medarbejder;
                            // Names are split on ',' without trimming, so anna, bo gives the name
                            // with a leading space, which does not match bo.
                            string[] employee_name = value.Split(seperator);
                            // Both arrays are split from the same list, so employee_id has one
                            // slot for every name and can be filled in place.
                            string[] employee_id = value.Split(seperator);

                            if (_data.Medarbejder != "")
                            {
                                try
                                {
                                    // Both branches give the same result for one name; with commas
                                    // each name's id goes into the slot of the same index.
                                    if (_data.Medarbejder.Contains(","))
                                    {
                                        int number_of_employees = 0;

                                        foreach (string employees in employee_name)
                                        {
                                            // Names that are not found become "0", which the
                                            // insert step skips.
                                            employee_id[number_of_employees] = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, employees).ToString();
                                            number_of_employees++;
                                        }

                                    }
                                    else
                                    {
                                        employee_id[0] = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, _data.Medarbejder).ToString();
                                    }
                                }
                                catch { }
                            }

                            dt_wo.Rows[0]["m_date"] = DateTime.Now;
                            if (_finish_wo) dt_wo.Rows[0]["OpgStatus"] = (int)OpgaveStatusTypes.Finish;
                            dt_wo.AcceptChanges();
                            // The order row is written through DoUpdate_WOC before the employees
                            // are synced, so an exception during the sync returns false after that
                            // call has already run.
                            int r = DbFunctionsAll.DoUpdate_WOC(dt_wo, 0, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);

                            try
                            {
                                if (employee_id.Length > 0)
                                {
                                    // employee_id now holds one id text per name, with 0 for names
                                    // that were not found.
                                    foreach (String employee_no in employee_id)
                                    {
                                        bool new_employee = true;
                                        int employee_id_input = 0;
                                        // A name that was not found became 0 and parses as 0, so
                                        // it is neither inserted nor matched.
                                        int.TryParse(employee_no, out employee_id_input);

                                        if (dt_contact_person.Rows.Count > 0)
                                        {
                                            foreach (DataRow drc in dt_contact_person.Rows)
                                            {
                                                int employee_id_exist = 0;
                                                int.TryParse(drc["MedarbejderId"].ToString(), out employee_id_exist);

                                                if (employee_id_exist == employee_id_input)
                                                {
                                                    new_employee = false;
                                                    break;
                                                }
                                            }
                                        }

                                        // An empty employee list splits into one empty entry, so
                                        // Length is always at least 1 and the branch below it that
                                        // clears all employees is not reached with an empty list.
                                        if (employee_id_input > 0 & new_employee)
                                        {
                                            // insert
                                            DataRow _dr = dt_contact_person.NewRow();

                                            _dr["Company"] = GlobalVar.ActiveId;
                                            _dr["OpgaveId"] = _wo_hvd_id;
                                            _dr["MedarbejderId"] = employee_id_input;

                                            dt_contact_person.Rows.Add(_dr);
                                            dt_contact_person.AcceptChanges();
                                            // The added row stays in dt_contact_person, so a name
                                            // listed twice is inserted only once and the delete
                                            // pass below keeps the new row.
                                            int c = DbFunctionsAll.DoInsert_WOC(dt_contact_person, dt_contact_person.Rows.Count - 1, Convert.ToInt32(GlobalVar.tabOeda_Sql), true, da.cn);
                                        }
                                    }
                                    // check if someone need to be deleted..
                                    if (dt_contact_person.Rows.Count > 0)
                                    {
                                        // e follows the row position, so DoDelete_WOC gets the
                                        // index of the row being checked.
                                        int e = -1;
                                        // Every assigned employee whose id is not in the new list
                                        // is removed; for example assigned ids 5 and 7 with a list
                                        // whose only name maps to 5 remove 7.
                                        foreach (DataRow dro in dt_contact_person.Rows)
                                        {
                                            // delete
                                            e++;
                                            bool new_employee = true;
                                            int employee_id_row = 0;
                                            int.TryParse(dro["MedarbejderId"].ToString(), out employee_id_row);

                                            foreach (String employee_no in employee_id)
                                            {
                                                int employee_id_input = 0;
                                                int.TryParse(employee_no, out employee_id_input);

                                                if (employee_id_row == employee_id_input)
                                                {
                                                    new_employee = false;
                                                    break;
                                                }
                                            }
                                            if (new_employee)
                                            {
                                                // DoDelete_WOC gets the table and the index e of the
                                                // row being checked.
                                                int d = DbFunctionsAll.DoDelete_WOC(dt_contact_person, e, "id", da.cn);
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    db_work_order_func.delete_work_order_employees_by_hvd_id(_wo_hvd_id, da.da, da.cn);

                                    int emp_id = -1;
                                    if (dt_medarbejder.Rows.Count > 0)
                                    {
                                        if (_data.Sagsansvarlig != "")
                                        {
                                            emp_id = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, _data.Sagsansvarlig);
                                        }
                                    }

                                    if (emp_id <= 0)
                                    {
                                        if (dt_medarbejder.Rows.Count > 0)
                                        {
                                            if (_data.Oprettet_af != "")
                                            {
                                                emp_id = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, _data.Oprettet_af);
                                            }
                                        }
                                    }
                                    if (emp_id > 0)
                                    {
                                        DataRow _dr = dt_contact_person.NewRow();

                                        _dr["Company"] = GlobalVar.ActiveId;
                                        _dr["OpgaveId"] = _wo_hvd_id;
                                        _dr["MedarbejderId"] = emp_id;

                                        dt_contact_person.Rows.Add(_dr);
                                        dt_contact_person.AcceptChanges();
                                        int c = DbFunctionsAll.DoInsert_WOC(dt_contact_person, dt_contact_person.Rows.Count - 1, Convert.ToInt32(GlobalVar.tabOeda_Sql), true, da.cn);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The exception text goes into line_error and the method returns
                                // false at once.
                                line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - " + ex.Message;
                                return false;
                            }
                            // True only after both the order update and the employee sync ran
                            // without an exception.
                            IsComplete = true;

                        }
                        else if (opLocked)
                        {
                            // This wording is what processing_files looks for when it sends a file
                            // to Locked.
                            line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - er låst af en anden bruger!";
                            IsComplete = false;
                        }
                    }
                    else if (dt_wo.Rows.Count > 1)
                    {
                        // Two or more open orders with the same number: nothing is changed.
                        line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - Findes mere end en med samme bilagsnummer!";
                        IsComplete = false;
                    }
                    else
                    {
                        // When no open order matches, a second lookup picks the message: not found
                        // at all, or found with its m_date.
                        DataTable dt_wo_f = db_work_order_func.get_opghvd(wo_annex_no, wo_no, da.da);
                        if (dt_wo_f.Rows.Count == 0)
                            line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - Kunne ikke opdatere arbejdsordre da den ikke findes i Arbejdsordre eller arbejdsordre arkivet!";
                        else line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - Kunne ikke opdatere arbejdsordre da er blevet arkiveret d. " + dt_wo_f.Rows[0]["m_date"]?.ToString();
                        IsComplete = false;
                    }
                }
            }
            return IsComplete;
        }
        /// <summary>
        /// Applies a status line from the app. Status 5 or 10 with "modtaget" or "importeret"
        /// raises the status to TakenOver only if it is lower. Status 20 "midlertidigt stop" moves
        /// Start to Dormant. Status 35 sets Finish unless the status is already higher. Status 10
        /// "medarbejderopdatering" syncs the employee list.
        /// </summary>
        public static bool wo_update_status(reeft_status _data, ref string line_error, ref int _wo_hvd_id)
        {
            bool IsComplete = false;
            int wo_no = 0;
            // As in wo_update, a job number that does not parse makes the method return false with
            // no error text.
            int.TryParse(_data.job_no, out wo_no);
            int wo_annex_no = 0;
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);


            using (db_conn da = new db_conn())
            {
                if (wo_no != 0)
                {
                    DataTable dt_wo = db_work_order_func.get_opghvd_tmp_on_annex_no(wo_annex_no, wo_no, da.da);
                    if (dt_wo.Rows.Count == 1)
                    {
                        bool opLocked = false;
                        bool.TryParse(dt_wo.Rows[0]["Locked"].ToString(), out opLocked);

                        _wo_hvd_id = 0;
                        // The id is set before the lock test, as in wo_update.
                        int.TryParse(dt_wo.Rows[0]["id"].ToString(), out _wo_hvd_id);

                        if (!opLocked)
                        {

                            // Status codes other than 5, 10, 20 and 35 change nothing and still
                            // return true.
                            switch (_data.status_code)
                            {
                                case 5: //The job is set before starting to report log entries from  Landaro+.
                                    switch (_data.error_code_text.ToLower())
                                    {
                                        // ORDRE modtaget;
                                        case "modtaget":
                                        case "importeret":
                                            OpgaveStatusTypes old_wo_status = OpgaveStatusTypes.Undefined;
                                            OpgaveStatusTypes new_wo_status = OpgaveStatusTypes.Undefined;
                                            old_wo_status = OpgaveStatusTypes.Undefined;
                                            int status_code_type = 0;
                                            // A NULL status reads as 0, which is cast to the
                                            // status type and compared by its number.
                                            if (dt_wo.Rows[0]["OpgStatus"] != System.DBNull.Value) int.TryParse(dt_wo.Rows[0]["OpgStatus"].ToString(), out status_code_type);
                                            old_wo_status = (OpgaveStatusTypes)status_code_type;
                                            // The status is only raised: an order already at
                                            // TakenOver or beyond keeps its status.
                                            if ((int)old_wo_status < (int)OpgaveStatusTypes.TakenOver)
                                            {
                                                new_wo_status = OpgaveStatusTypes.Undefined;
                                                new_wo_status = OpgaveStatusTypes.TakenOver;
                                                dt_wo.Rows[0]["m_date"] = DateTime.Now;
                                                dt_wo.Rows[0]["OpgStatus"] = (int)new_wo_status;
                                                dt_wo.AcceptChanges();
                                                int r = DbFunctionsAll.DoUpdate_WOC(dt_wo, 0, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);
                                            }

                                            break;
                                    }
                                    break;
                                case 10: //Reporting has been started.
                                    switch (_data.error_code_text.ToLower())
                                    {
                                        // Udførende medarbejder(e) er ændret
                                        case "medarbejderopdatering":
                                            DataTable dt_department = db_departments_func.get_all_departments(da.da);
                                            // All employees, not only active ones, are used for
                                            // the name lookup.
                                            DataTable dt_medarbejder = db_employees_func.get_all_employees(da.da);
                                            DataTable dt_contact_person = db_work_order_func.get_work_order_employees_by_hvd_id(_wo_hvd_id, false, da.da);

                                            char seperator = ',';
                                            string value = _data.employee_liste;
                                            // Same comma split as in wo_update, without trimming
                                            // the names.
                                            string[] employee_name = value.Split(seperator);
                                            string[] employee_id = value.Split(seperator);

                                            if (_data.employee_liste != "")
                                            {
                                                try
                                                {
                                                    if (_data.employee_liste.Contains(","))
                                                    {
                                                        int number_of_employees = 0;

                                                        foreach (string employees in employee_name)
                                                        {
                                                            employee_id[number_of_employees] = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, employees).ToString();
                                                            number_of_employees++;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        employee_id[0] = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, _data.employee_liste).ToString();
                                                    }
                                                }
                                                catch { }
                                            }

                                            // Same insert-then-delete sync as in wo_update: listed
                                            // ids that are not assigned are inserted, assigned ids
                                            // not in the list are removed.
                                            try
                                            {
                                                if (employee_id.Length > 0)
                                                {
                                                    foreach (String employee_no in employee_id)
                                                    {
                                                        bool new_employee = true;
                                                        int employee_id_input = 0;
                                                        int.TryParse(employee_no, out employee_id_input);

                                                        if (dt_contact_person.Rows.Count > 0)
                                                        {
                                                            foreach (DataRow drc in dt_contact_person.Rows)
                                                            {
                                                                int employee_id_exist = 0;
                                                                int.TryParse(drc["MedarbejderId"].ToString(), out employee_id_exist);

                                                                if (employee_id_exist == employee_id_input)
                                                                {
                                                                    new_employee = false;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (employee_id_input > 0 & new_employee)
                                                        {
                                                            // insert
                                                            DataRow _dr = dt_contact_person.NewRow();

                                                            _dr["Company"] = GlobalVar.ActiveId;
                                                            _dr["OpgaveId"] = _wo_hvd_id;
                                                            _dr["MedarbejderId"] = employee_id_input;

                                                            dt_contact_person.Rows.Add(_dr);
                                                            dt_contact_person.AcceptChanges();
                                                            int c = DbFunctionsAll.DoInsert_WOC(dt_contact_person, dt_contact_person.Rows.Count - 1, Convert.ToInt32(GlobalVar.tabOeda_Sql), true, da.cn);
                                                        }
                                                    }
                                                    // check if someone need to be deleted..
                                                    if (dt_contact_person.Rows.Count > 0)
                                                    {
                                                        int e = -1;
                                                        foreach (DataRow dr in dt_contact_person.Rows)
                                                        {
                                                            // delete
                                                            e++;
                                                            bool new_employee = true;
                                                            int employee_id_row = 0;
                                                            int.TryParse(dr["MedarbejderId"].ToString(), out employee_id_row);

                                                            foreach (String employee_no in employee_id)
                                                            {
                                                                int employee_id_input = 0;
                                                                int.TryParse(employee_no, out employee_id_input);

                                                                if (employee_id_row == employee_id_input)
                                                                {
                                                                    new_employee = false;
                                                                    break;
                                                                }
                                                            }
                                                            if (new_employee)
                                                            {
                                                                int d = DbFunctionsAll.DoDelete_WOC(dt_contact_person, e, "id", da.cn);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    db_work_order_func.delete_work_order_employees_by_hvd_id(_wo_hvd_id, da.da, da.cn);
                                                }
                                            }
                                            catch { }
                                            // m_date is set and the row written even when the
                                            // employee sync failed inside the empty catch above,
                                            // so the line counts as applied.
                                            dt_wo.Rows[0]["m_date"] = DateTime.Now;
                                            dt_wo.AcceptChanges();
                                            int r2 = DbFunctionsAll.DoUpdate_WOC(dt_wo, 0, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);
                                            break;

                                        // ORDRE modtaget;//ORDRE aktiveret;
                                        case "modtaget":
                                        case "importeret":
                                            OpgaveStatusTypes old_wo_status = OpgaveStatusTypes.Undefined;
                                            OpgaveStatusTypes new_wo_status = OpgaveStatusTypes.Undefined;
                                            old_wo_status = OpgaveStatusTypes.Undefined;
                                            int status_code_type = 0;
                                            if (dt_wo.Rows[0]["OpgStatus"] != System.DBNull.Value) int.TryParse(dt_wo.Rows[0]["OpgStatus"].ToString(), out status_code_type);
                                            old_wo_status = (OpgaveStatusTypes)status_code_type;
                                            if ((int)old_wo_status < (int)OpgaveStatusTypes.TakenOver)
                                            {
                                                new_wo_status = OpgaveStatusTypes.Undefined;
                                                new_wo_status = OpgaveStatusTypes.TakenOver;
                                                dt_wo.Rows[0]["m_date"] = DateTime.Now;
                                                dt_wo.Rows[0]["OpgStatus"] = (int)new_wo_status;
                                                dt_wo.AcceptChanges();
                                                int r = DbFunctionsAll.DoUpdate_WOC(dt_wo, 0, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);
                                            }

                                            break;
                                    }

                                    break;
                                case 20: //Reporting is waited.
                                    switch (_data.error_code_text.ToLower())
                                    {
                                        // ORDRE midlertidigt stop;
                                        case "midlertidigt stop":
                                            OpgaveStatusTypes old_wo_status = OpgaveStatusTypes.Undefined;
                                            OpgaveStatusTypes new_wo_status = OpgaveStatusTypes.Undefined;
                                            old_wo_status = OpgaveStatusTypes.Undefined;
                                            int status_code_type = 0;
                                            if (dt_wo.Rows[0]["OpgStatus"] != System.DBNull.Value) int.TryParse(dt_wo.Rows[0]["OpgStatus"].ToString(), out status_code_type);
                                            old_wo_status = (OpgaveStatusTypes)status_code_type;
                                            // Only an order in Start goes to Dormant; any other
                                            // status is left as it is.
                                            if (old_wo_status == OpgaveStatusTypes.Start)
                                            {
                                                new_wo_status = OpgaveStatusTypes.Undefined;
                                                new_wo_status = OpgaveStatusTypes.Dormant;
                                                dt_wo.Rows[0]["m_date"] = DateTime.Now;
                                                dt_wo.Rows[0]["OpgStatus"] = (int)new_wo_status;
                                                dt_wo.AcceptChanges();
                                                int r = DbFunctionsAll.DoUpdate_WOC(dt_wo, 0, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);
                                            }

                                            break;
                                    }
                                    break;
                                case 35: //The job is completed on the backend system.

                                    OpgaveStatusTypes old_wo_status_35 = OpgaveStatusTypes.Undefined;
                                    OpgaveStatusTypes new_wo_status_35 = OpgaveStatusTypes.Undefined;
                                    old_wo_status_35 = OpgaveStatusTypes.Undefined;
                                    int status_code_type_35 = 0;
                                    if (dt_wo.Rows[0]["OpgStatus"] != System.DBNull.Value) int.TryParse(dt_wo.Rows[0]["OpgStatus"].ToString(), out status_code_type_35);
                                    old_wo_status_35 = (OpgaveStatusTypes)status_code_type_35;
                                    // Statuses above Finish are left as they are, so a later
                                    // status set in Landaro is not moved back.
                                    if ((int)old_wo_status_35 <= (int)OpgaveStatusTypes.Finish)
                                    {
                                        new_wo_status_35 = OpgaveStatusTypes.Undefined;
                                        new_wo_status_35 = OpgaveStatusTypes.Finish;
                                        dt_wo.Rows[0]["m_date"] = DateTime.Now;
                                        dt_wo.Rows[0]["OpgStatus"] = (int)new_wo_status_35;
                                        // The status is set in the row here but written only by
                                        // the update at the end of this case, after the employee
                                        // step.
                                        dt_wo.AcceptChanges();

                                        // Assigned employees are read fresh for this order before
                                        // deciding whether to take them from the status line.
                                        DataTable dt_contact_person_35 = db_work_order_func.get_work_order_employees_by_hvd_id(_wo_hvd_id, false, da.da);
                                        // Employees are only taken from the status line when the
                                        // order has none, so existing assignments are kept when
                                        // the order is completed.
                                        if (dt_contact_person_35.Rows.Count == 0)
                                        {
                                            DataTable dt_department = db_departments_func.get_all_departments(da.da);
                                            DataTable dt_medarbejder = db_employees_func.get_all_employees(da.da);


                                            char seperator = ',';
                                            string value = _data.employee_liste;
                                            string[] employee_name = value.Split(seperator);
                                            string[] employee_id = value.Split(seperator);

                                            if (_data.employee_liste != "")
                                            {
                                                try
                                                {
                                                    if (_data.employee_liste.Contains(","))
                                                    {
                                                        int number_of_employees = 0;

                                                        foreach (string employees in employee_name)
                                                        {
                                                            employee_id[number_of_employees] = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, employees).ToString();
                                                            number_of_employees++;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        employee_id[0] = landaro_2_reeft.get_employee_id_from_username(dt_medarbejder, _data.employee_liste).ToString();
                                                    }
                                                }
                                                catch { }
                                            }

                                            try
                                            {
                                                if (employee_id.Length > 0)
                                                {
                                                    foreach (String employee_no in employee_id)
                                                    {
                                                        bool new_employee = true;
                                                        int employee_id_input = 0;
                                                        int.TryParse(employee_no, out employee_id_input);

                                                        if (dt_contact_person_35.Rows.Count > 0)
                                                        {
                                                            foreach (DataRow drc in dt_contact_person_35.Rows)
                                                            {
                                                                int employee_id_exist = 0;
                                                                int.TryParse(drc["MedarbejderId"].ToString(), out employee_id_exist);

                                                                if (employee_id_exist == employee_id_input)
                                                                {
                                                                    new_employee = false;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (employee_id_input > 0 & new_employee)
                                                        {
                                                            // insert
                                                            DataRow _dr = dt_contact_person_35.NewRow();

                                                            _dr["Company"] = GlobalVar.ActiveId;
                                                            _dr["OpgaveId"] = _wo_hvd_id;
                                                            _dr["MedarbejderId"] = employee_id_input;

                                                            dt_contact_person_35.Rows.Add(_dr);
                                                            dt_contact_person_35.AcceptChanges();
                                                            int c = DbFunctionsAll.DoInsert_WOC(dt_contact_person_35, dt_contact_person_35.Rows.Count - 1, Convert.ToInt32(GlobalVar.tabOeda_Sql), true, da.cn);
                                                        }
                                                    }
                                                    // check if someone need to be deleted..
                                                    if (dt_contact_person_35.Rows.Count > 0)
                                                    {
                                                        // The table held no rows before this case added
                                                        // them, so every row the delete pass sees has an id
                                                        // from the list and nothing is removed.
                                                        int e = -1;
                                                        foreach (DataRow dr in dt_contact_person_35.Rows)
                                                        {
                                                            // delete
                                                            e++;
                                                            bool new_employee = true;
                                                            int employee_id_row = 0;
                                                            int.TryParse(dr["MedarbejderId"].ToString(), out employee_id_row);

                                                            foreach (String employee_no in employee_id)
                                                            {
                                                                int employee_id_input = 0;
                                                                int.TryParse(employee_no, out employee_id_input);

                                                                if (employee_id_row == employee_id_input)
                                                                {
                                                                    new_employee = false;
                                                                    break;
                                                                }
                                                            }
                                                            if (new_employee)
                                                            {
                                                                int d = DbFunctionsAll.DoDelete_WOC(dt_contact_person_35, e, "id", da.cn);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    db_work_order_func.delete_work_order_employees_by_hvd_id(_wo_hvd_id, da.da, da.cn);
                                                }
                                            }
                                            catch { }
                                        }

                                        // The single update for status 35 writes the Finish status
                                        // and m_date together.
                                        int r = DbFunctionsAll.DoUpdate_WOC(dt_wo, 0, Convert.ToInt32(GlobalVar.tabWoda_Sql), true, "id", da.cn);
                                    }

                                    break;
                            }
                            // True means the order was found and not locked, whether or not its
                            // status changed.
                            IsComplete = true;

                        }
                        else if (opLocked)
                        {
                            // Same lock wording as in wo_update, so processing_files sends the
                            // file to Locked.
                            line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - er låst af en anden bruger!";
                            IsComplete = false;
                        }
                    }
                    else if (dt_wo.Rows.Count > 1)
                    {
                        line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - Findes mere end en med samme bilagsnummer!";
                        IsComplete = false;
                    }
                    else
                    {
                        DataTable dt_wo_f = db_work_order_func.get_opghvd(wo_annex_no, wo_no, da.da);
                        if (dt_wo_f.Rows.Count == 0)
                            line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - Kunne ikke opdatere arbejdsordre da den ikke findes i Arbejdsordre eller arbejdsordre arkivet!";
                        else line_error = line_error + Environment.NewLine + "sagsnr: " + wo_no.ToString() + " - Kunne ikke opdatere arbejdsordre da er blevet arkiveret d. " + dt_wo_f.Rows[0]["m_date"]?.ToString();
                        IsComplete = false;
                    }
                }
            }
            return IsComplete;
        }
    }
}
