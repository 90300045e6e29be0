/*
 * Static helpers that move documents between disk folders and a document table in the database.
 * They decode Base64 payloads, build per-customer document folder paths for sales and work orders,
 * and copy, merge, delete and open files and folders. Many of the file helpers report failure by
 * returning false, writing to the console or showing a message box, but MoveDirectoryContents
 * throws and MergeDirectories lets its exceptions through. MoveDocToDatabase reads a file into a
 * Documents row and deletes the file only after the save. MoveDocToFolder goes the other way: it
 * writes the row's bytes with ByteArrayToFile and removes the row only when that write succeeds.
 * The path builders take folder roots from Parameters, and when a customer has no stored folder
 * name they derive one from the customer name and save it back to the database.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Landaro.Utilities.Controls;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Data.Entity;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Transactions;
using System.Linq;
using System.Text.RegularExpressions;

namespace Landaro.Functions
{
    /// <summary>
    /// Holds only static helpers; the constructor does nothing, so no instance state exists.
    /// </summary>
    public class Document_tools
    {
        public Document_tools()
        {
        }

        /// <summary>
        /// Returns the decoded bytes, or null if the input is null, shorter than five characters or
        /// not valid Base64; FileType is set as a side result.
        /// </summary>
        public static System.Byte[] Base64ToByteArray(string Base64, ref string FileType)
        {
            System.Byte[] _ByteArray = null;

            try
            {
                // A null or too-short input throws here and goes to the catch, so FileType keeps
                // whatever value the caller passed in.
                string First15 = Base64.Substring(0, 5);

                // The prefix is lowercased before matching, which is why every case label is
                // written in lowercase.
                switch (First15.ToLower())
                {
                    case "ivbor":
                        FileType = "png";
                        break;
                    case "/9j/4":
                        FileType = "jpg";
                        break;
                    case "aaaaf":
                        FileType = "mp4";
                        break;
                    case "jvber":
                        FileType = "pdf";
                        break;
                    case "aaaba":
                        FileType = "ico";
                        break;
                    case "umfyi":
                        FileType = "rar";
                        break;
                    case "e1xyd":
                        FileType = "rtf";
                        break;
                    case "u1pkc":
                        FileType = "txt";
                        break;
                    case "mqowm":
                        FileType = "srt";
                        break;
                    case "77u/m":
                        FileType = "srt";
                        break;
                    // An unrecognised prefix still decodes; the caller gets the bytes with an
                    // empty FileType.
                    default:
                        FileType = string.Empty;
                        break;
                }

                // The type is decided before decoding, so if decoding fails FileType may already
                // hold an extension even though the method returns null.
                _ByteArray = Convert.FromBase64String(Base64);
            }
            catch (Exception)
            {
                _ByteArray = null;
            }


            return _ByteArray;
        }

        /// <summary>
        /// Creates the whole folder chain if it is missing; any failure is silently ignored, so
        /// callers must check Directory.Exists themselves.
        /// </summary>
        public static void CreateDirectories(string FolderPath)
        {
            if (!System.IO.Directory.Exists(FolderPath))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(FolderPath); ;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// A missing folder counts as empty; RenameDirectory and MergeDirectories rely on this when
        /// they choose between delete and move.
        /// </summary>
        public static bool IsDirectoryEmpty(string FolderPath)
        {
            if (Directory.Exists(FolderPath))
            {
                // Check for files and subdirectories
                return Directory.GetFiles(FolderPath).Length == 0 &&
                       Directory.GetDirectories(FolderPath).Length == 0;
            }
            else
            {
                // The directory doesn't exist
                return true;
            }
        }

        /// <summary>
        /// Example: for C:\a\b\c where only C:\a exists, the loop strips c and then b and returns
        /// C:\a. If nothing exists, GetDirectoryName of the root gives null and the method returns
        /// an empty string.
        /// </summary>
        public static string GetLastExistingFolderPath(string path)
        {
            // Walk up the path until an existing directory is found
            while (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                path = Path.GetDirectoryName(path);
            }

            // If we reach the root, return an empty string
            return string.IsNullOrEmpty(path) ? "" : path;
        }

        /// <summary>
        /// Checks only that the drive or share root exists and that the path can be normalised;
        /// folders below the root do not need to exist.
        /// </summary>
        public static bool CheckCouldPathExist(string path)
        {
            try
            {
                // Get the root of the path
                string root = Path.GetPathRoot(path);

                // Check if the root of the path is valid and exists
                if (!string.IsNullOrEmpty(root) && !Directory.Exists(root))
                {
                    return false;
                }

                // Check if the entire path is valid by trying to get its full path
                string fullPath = Path.GetFullPath(path);
                // GetFullPath throws on malformed input, and the catch turns that into false.
                return !string.IsNullOrEmpty(fullPath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the characters rather than replacing them, because replaceby is empty. This
        /// covers the platform's invalid path characters, every forward slash, each doubled
        /// backslash and every comma; for example, A,B/C becomes ABC.
        /// </summary>
        public static string ReplaceInvalidPathChars(string FolderPath)
        {
            string replaceby = "";

            char[] invalid = Path.GetInvalidPathChars();

            foreach (char c in invalid)
                FolderPath = FolderPath.Replace(Convert.ToString(c), replaceby);

            // Because this runs on whole paths in the path builders, any comma or forward slash
            // anywhere in the root setting or the customer name is dropped as well.
            FolderPath = FolderPath.Replace("//", replaceby).Replace("/", replaceby).Replace("\\\\", replaceby).Replace(",", replaceby);

            return FolderPath;
        }

        /// <summary>
        /// Returns false with no message when the file is missing. Process.Start on a file path
        /// hands it to the shell, so the program associated with the extension opens it.
        /// </summary>
        public static bool OpenFile(string FilePath)
        {
            if (System.IO.File.Exists(FilePath))
            {
                try
                {
                    Process.Start(FilePath);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to open file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// A missing file counts as success and returns true, so callers such as MoveDocToDatabase
        /// cannot tell a deleted file from one that was never there.
        /// </summary>
        public static bool DeleteFile(string FilePath)
        {
            try
            {
                // Check if the file exists before attempting to delete it
                if (System.IO.File.Exists(FilePath))
                {
                    // Clearing the attributes to Normal lets a read-only file be deleted; without
                    // it File.Delete would raise UnauthorizedAccessException.
                    System.IO.File.SetAttributes(FilePath, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(FilePath);
                }
                else
                {
                }

                return true;
            }
            catch (UnauthorizedAccessException ex)
            {
                LandaroMessageBox.Show("Error: Access to the file is denied. " + ex.Message);
                return false;
            }
            catch (System.IO.IOException ex)
            {
                LandaroMessageBox.Show("Error: An I/O error occurred. " + ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("An unexpected error occurred. " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Tries to create the folder first when the path looks plausible, so a missing document
        /// folder still opens in Explorer once it has been made.
        /// </summary>
        public static bool OpenDirectory(string FolderPath)
        {
            if (!Directory.Exists(FolderPath) && CheckCouldPathExist(FolderPath))
                CreateDirectories(FolderPath);

            try
            {
                // Re-checked because CreateDirectories swallows its errors; a folder that could
                // not be made returns false without a message.
                if (Directory.Exists(FolderPath))
                {
                    // Use Process.Start to open the folder in File Explorer
                    Process.Start("explorer.exe", FolderPath);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to open folder: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Directory.Delete is called without the recursive flag, so a folder that still holds
        /// files or subfolders raises IOException, which is shown to the user here.
        /// </summary>
        public static void DeleteDirectory(string FolderPath)
        {
            try
            {
                // Check if the folder exists before attempting to delete it
                if (Directory.Exists(FolderPath))
                {
                    // Use Directory.Delete to delete the folder
                    Directory.Delete(FolderPath);
                }
                else
                {
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                LandaroMessageBox.Show("Error: Access to the folder is denied. " + ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                LandaroMessageBox.Show("Error: An I/O error occurred. " + ex.Message);
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("An unexpected error occurred. " + ex.Message);
            }
        }

        /// <summary>
        /// Errors go only to the console, so the user sees nothing if the move fails.
        /// </summary>
        public static void RenameDirectory(string SourcePath, string DestinationPath, bool DeleteIfEmpty)
        {
            try
            {
                // The single & evaluates IsDirectoryEmpty even when DeleteIfEmpty is false. A
                // missing source counts as empty, so with DeleteIfEmpty set it reaches
                // DeleteDirectory, which does nothing for a missing folder.
                if (IsDirectoryEmpty(SourcePath) & DeleteIfEmpty)
                    DeleteDirectory(SourcePath);
                else
                {
                    // Move the source folder to the destination folder
                    if (Directory.Exists(SourcePath) && !Directory.Exists(DestinationPath))
                        Directory.Move(SourcePath, DestinationPath);
                    else if (Directory.Exists(SourcePath) && Directory.Exists(DestinationPath))
                        MergeDirectories(SourcePath, DestinationPath);
                }
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("Access denied: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Unexpected error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns null for a root such as C:\, which has no parent.
        /// </summary>
        public static string GetParentFolderPath(string SourceFolderPath)
        {
            // Get the parent directory of the specified folder path
            DirectoryInfo parentDirectory = Directory.GetParent(SourceFolderPath);

            // Return null when there is no parent directory
            return (parentDirectory != null) ? parentDirectory.FullName : null;
        }

        /// <summary>
        /// Nothing is caught here, so exceptions from MoveDirectoryContents, such as a file name
        /// that already exists in the destination, reach the caller.
        /// </summary>
        public static void MergeDirectories(string SourcePath, string DestinationPath)
        {
            string ParentFolder = GetParentFolderPath(DestinationPath);

            // The body runs when the two paths differ or when the source is the destination's
            // parent; two identical paths skip it.
            if (ParentFolder == SourcePath || SourcePath != DestinationPath)
            {
                // If the destination folder doesn't exist, delete an empty source or move its contents
                if (Directory.Exists(SourcePath) && !Directory.Exists(DestinationPath))
                {
                    // An empty source with no destination is just deleted, so no empty destination
                    // folder is created.
                    if (Document_tools.IsDirectoryEmpty(SourcePath))
                        DeleteDirectory(SourcePath);
                    else
                        MoveDirectoryContents(SourcePath, DestinationPath);
                }
                else if (Directory.Exists(SourcePath) && Directory.Exists(DestinationPath))
                {
                    // Runs before DeleteDirectory because that delete is not recursive and
                    // succeeds only once the source has been emptied.
                    MoveDirectoryContents(SourcePath, DestinationPath);

                    // Delete the source directory as it's merged
                    DeleteDirectory(SourcePath);
                }
            }
        }

        /// <summary>
        /// Moves only the top-level entries; each subfolder moves as a whole. The emptied source
        /// folder is left in place for the caller to delete.
        /// </summary>
        public static void MoveDirectoryContents(string SourcePath, string DestinationPath)
        {
            // Ensure the source directory exists
            if (!Directory.Exists(SourcePath))
            {
                throw new DirectoryNotFoundException("Source directory does not exist: " + SourcePath);
            }

            // If the destination directory doesn't exist, create it
            if (!Directory.Exists(DestinationPath))
            {
                Directory.CreateDirectory(DestinationPath);
            }

            // Move all files in the source directory to the destination directory
            foreach (var file in Directory.GetFiles(SourcePath))
            {
                var fileName = Path.GetFileName(file);
                var destFile = Path.Combine(DestinationPath, fileName);
                // File.Move does not overwrite, so a name already present in the destination
                // throws and stops the loop, leaving some files moved and some not.
                File.Move(file, destFile);
            }

            // Move all subdirectories from the source directory to the destination directory
            foreach (var dir in Directory.GetDirectories(SourcePath))
            {
                var dirName = Path.GetFileName(dir);
                var destDir = Path.Combine(DestinationPath, dirName);
                // Directory.Move also fails when a folder of that name already exists in the
                // destination; same-named subfolders are not merged.
                Directory.Move(dir, destDir);
            }
        }

        /// <summary>
        /// Counts only files directly inside the folder, not those in subfolders, and returns 0 for
        /// a missing folder.
        /// </summary>
        public static int CountFilesInDirectory(string FolderPath)
        {
            // Check if the directory exists
            if (Directory.Exists(FolderPath))
            {
                // Get all files in the directory
                string[] filesPath = Directory.GetFiles(FolderPath);
                return filesPath.Length;
            }
            else
            {
                Console.WriteLine("The specified folder does not exist.");

                return 0;
            }
        }

        /// <summary>
        /// Copies only when both the source file and the destination folder exist, overwriting any
        /// file of the same name; otherwise it writes a console line and copies nothing.
        /// </summary>
        public static void CopyFileToPath(string SourceFilePath, string DestinationFolderPath, string FileName)
        {
            try
            {
                // Joining with a backslash and then collapsing doubles means a folder given with
                // or without a trailing backslash yields a single separator.
                string DestinationFilePath = (DestinationFolderPath + @"\" + FileName).Replace(@"\\", @"\");

                // Check if the source file exists
                if (File.Exists(SourceFilePath) && Directory.Exists(DestinationFolderPath))
                {
                    // Copy the file to the destination directory
                    File.Copy(SourceFilePath, DestinationFilePath,true);
                    Console.WriteLine("File copied successfully.");
                }
                else
                {
                    Console.WriteLine("The source file does not exist.");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the destination folder if needed. The prefix is added only when the file name
        /// does not already contain it.
        /// </summary>
        public static void CopyAndRenameFileWithNextNumber(string SourceFilePath, string DestinationFolderPath, string Prefix)
        {
            try
            {
                // Check if the source file exists
                if (File.Exists(SourceFilePath))
                {
                    // Ensure the destination directory exists
                    if (!Directory.Exists(DestinationFolderPath))
                    {
                        Directory.CreateDirectory(DestinationFolderPath);
                    }

                    string SourceFileName = Path.GetFileName(SourceFilePath);
                    if (!string.IsNullOrEmpty(Prefix) && !SourceFileName.Contains(Prefix))
                        SourceFileName = Prefix + "_" + SourceFileName;

                    // Define the destination file path
                    string DestinationFilePath = Path.Combine(DestinationFolderPath,SourceFileName);

                    // Check if a file with the same name already exists in the destination
                    string[] existingFiles = Directory.GetFiles(DestinationFolderPath, SourceFileName);

                    // The numbered name is built from the source file's own name and extension,
                    // without the prefix added above.
                    if (existingFiles.Count() > 0)
                    {
                        // Find the next available number using LINQ
                        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(SourceFilePath);
                        string fileExtension = Path.GetExtension(SourceFilePath);
                        string[] existingFilesWithPostfix = Directory.GetFiles(DestinationFolderPath, fileNameWithoutExtension + "_*" + fileExtension);

                        // Regular expression to match the number in the file name
                        Regex regex = new Regex(Regex.Escape(fileNameWithoutExtension) + @"_(\d+)" + Regex.Escape(fileExtension));
                        // Example: with report.pdf, report_1.pdf and report_3.pdf already present,
                        // the matches give 1 and 3, Max is 3, and the copy becomes report_4.pdf.
                        // DefaultIfEmpty(0) makes the first numbered copy _1.
                        int nextNumber = existingFilesWithPostfix
                            .Select(file => regex.Match(file))
                            .Where(match => match.Success)
                            .Select(match => int.Parse(match.Groups[1].Value))
                            .DefaultIfEmpty(0)
                            .Max() + 1;

                        // Define a new destination file path with the next available number
                        string NewFileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, nextNumber, fileExtension);
                        DestinationFilePath = Path.Combine(DestinationFolderPath, NewFileName);
                    }

                    // Copy the file to the destination directory
                    File.Copy(SourceFilePath, DestinationFilePath,true);
                    Console.WriteLine("File copied and renamed successfully with the next available number as postfix.");
                }
                else
                {
                    Console.WriteLine("The source file does not exist.");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }

        /// <summary>
        /// FileName is passed back with its invalid characters removed, but not with any number
        /// added below, so the caller sees the cleaned name rather than the name actually written.
        /// </summary>
        public static bool ByteArrayToFile(string FolderPath, ref string FileName, byte[] ByteArray)
        {
            try
            {
                FileName = RemoveInvalidCharacters(FileName);

                // Define the destination file path
                string DestinationFilePath = Path.Combine(FolderPath, FileName);

                // Check if a file with the same name already exists in the destination
                string[] existingFiles = Directory.GetFiles(FolderPath, FileName);

                if (existingFiles.Count() > 0)
                {
                    // Find the next available number using LINQ
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(FileName);
                    string fileExtension = Path.GetExtension(FileName);
                    string[] existingFilesWithPostfix = Directory.GetFiles(FolderPath, fileNameWithoutExtension + "_*" + fileExtension);

                    // Regular expression to match the number in the file name
                    Regex regex = new Regex(Regex.Escape(fileNameWithoutExtension) + @"_(\d+)" + Regex.Escape(fileExtension));
                    // Uses the same numbering as CopyAndRenameFileWithNextNumber: the highest _n
                    // already present plus one, or 1 if there is none. The regex is not anchored
                    // and runs against full paths.
                    int nextNumber = existingFilesWithPostfix
                        .Select(file => regex.Match(file))
                        .Where(match => match.Success)
                        .Select(match => int.Parse(match.Groups[1].Value))
                        .DefaultIfEmpty(0)
                        .Max() + 1;

                    // Define a new destination file path with the next available number
                    string NewFileName = string.Format("{0}_{1}{2}", fileNameWithoutExtension, nextNumber, fileExtension);
                    DestinationFilePath = Path.Combine(FolderPath, NewFileName);
                }

                // Convert the byte array to a file
                FileStream fileStream = new FileStream(DestinationFilePath, FileMode.Create, FileAccess.Write);

                // Write the byte array to the file
                fileStream.Write(ByteArray, 0, ByteArray.Length);

                // Close the file stream
                fileStream.Close();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught in process: {0}", ex.ToString());
            }
            // Reached only from the catch, which also covers a FolderPath that does not exist,
            // since GetFiles throws for it.
            return false;
        }

        /// <summary>
        /// Keeps the remaining characters in their original order; a name made only of invalid
        /// characters becomes an empty string.
        /// </summary>
        public static string RemoveInvalidCharacters(string fileName)
        {
            // Define a list of invalid characters for file names
            char[] invalidChars = Path.GetInvalidFileNameChars();

            // Remove invalid characters from the file name
            return new string(fileName.Where(c => !invalidChars.Contains(c)).ToArray());
        }

        /// <summary>
        /// Returns an empty string when the developer setting checked first is off or no customer
        /// has this number; otherwise returns doc_path_so, then the customer folder, then the sales
        /// order number. Unlike BuildWoDocPath, it never creates the folder.
        /// </summary>
        public static string BuildSoDocPath(string CustomerNo, int SalesOrderNo)
        {
            string doc_path_so_folder = "";
            if (Parameters.developer_settings.CustomerSettingLormebexDocFolder)
            {
                Debitor CurrentCustomer = InMemoryLists.Customers(false).FirstOrDefault(w => w.DebitorNr == CustomerNo);

                if (CurrentCustomer != null)
                {
                    // A stored folder name is reused as it is, so later renaming of the customer
                    // does not move its documents.
                    string CustomerFolderName = CurrentCustomer.doc_folder_name;

                    if (String.IsNullOrEmpty(CustomerFolderName))
                    {
                        // The first time a customer needs a folder, the name is derived from the
                        // database row's Navn and saved to doc_folder_name, so later calls skip
                        // this lookup.
                        using (LandaroStdDirectoriesEntities landaro_entity_std = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            Debitor cu = landaro_entity_std.Debitor.FirstOrDefault(w => w.id == CurrentCustomer.id);

                            // Example: the name Alpha, Beta/Gamma loses its comma and slash and
                            // becomes Alpha BetaGamma.
                            CustomerFolderName = ReplaceInvalidPathChars(cu.Navn).Replace("/", "").Replace(@"\", "");

                            cu.doc_folder_name = CustomerFolderName;
                            landaro_entity_std.SaveChanges();
                        }
                    }

                    // Example: doc_path_so D:\Docs\, customer folder Alpha Beta and order 1042
                    // join to D:\Docs\\Alpha Beta\1042. The doubled backslash collapses to
                    // D:\Docs\Alpha Beta\1042, and ReplaceInvalidPathChars then removes any commas
                    // or forward slashes left in the path.
                    doc_path_so_folder = Functions.Document_tools.ReplaceInvalidPathChars((Parameters.generally_settings.doc_path_so + @"\" + CustomerFolderName + @"\" + SalesOrderNo.ToString()).Replace(@"\\", @"\"));
                }
            }

            return doc_path_so_folder;
        }

        /// <summary>
        /// Passes an empty case number, so the work order number decides the folder-name prefix.
        /// </summary>
        public static string BuildWoDocPath(string CustomerNo, int WorkOrderNo, string WoTitel, bool CreateFolder)
        {
            return BuildWoDocPath(CustomerNo, WorkOrderNo, "", WoTitel, CreateFolder);
        }

        /// <summary>
        /// Discards the customer and work order folder names that the full overload returns through
        /// its ref parameters.
        /// </summary>
        public static string BuildWoDocPath(string CustomerNo, int WorkOrderNo, string CaseNo, string WoTitel, bool CreateFolder)
        {
            string CustomerFolderName = "";
            string WoFolderName = "";

            return BuildWoDocPath(CustomerNo, WorkOrderNo, CaseNo, WoTitel, CreateFolder, ref CustomerFolderName, ref WoFolderName);
        }

        /// <summary>
        /// Builds doc_path_wo, then the customer folder, then a work order folder. The folder names
        /// come back through the ref parameters; they are left unchanged when the setting is off or
        /// the customer is not found, in which case the result is an empty string.
        /// </summary>
        public static string BuildWoDocPath(string CustomerNo, int WorkOrderNo, string CaseNo, string WoTitel, bool CreateFolder, ref string CustomerFolderName, ref string WoFolderName)
        {
            string doc_path_wo_folder = "";

            if (Parameters.developer_settings.CustomerSettingLormebexDocFolder)
            {
                Debitor CurrentCustomer = InMemoryLists.Customers(false).FirstOrDefault(w => w.DebitorNr == CustomerNo);

                if (CurrentCustomer != null)
                {
                    CustomerFolderName = CurrentCustomer.doc_folder_name;

                    if (String.IsNullOrEmpty(CustomerFolderName))
                    {
                        using (LandaroStdDirectoriesEntities landaro_entity_std = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            Debitor cu = landaro_entity_std.Debitor.FirstOrDefault(w => w.id == CurrentCustomer.id);

                            CustomerFolderName = ReplaceInvalidPathChars(cu.Navn).Replace("/", "").Replace(@"\", "");

                            cu.doc_folder_name = CustomerFolderName;
                            landaro_entity_std.SaveChanges();
                        }
                    }

                    // A case number takes priority over the work order number when choosing the
                    // folder prefix.
                    if (!string.IsNullOrEmpty(CaseNo))
                    {
                        // Avoids repeating the case number. Example: case C-17 with title Pump
                        // repair gives C-17 Pump repair, while a title that already reads C-17
                        // Pump repair is used as it is.
                        if (WoTitel.Contains(Convert.ToString(CaseNo).Trim()))
                            WoFolderName = WoTitel.Trim();
                        else
                            WoFolderName = CaseNo + " " + WoTitel.Trim();
                    }
                    else if (WorkOrderNo > 0)
                    {
                        // Same rule for the work order number: order 305 with title Pump gives 305
                        // Pump, and a title that already contains 305 is kept as it is.
                        if (WoTitel.Contains(Convert.ToString(WorkOrderNo).Trim()))
                            WoFolderName = WoTitel.Trim();
                        else
                            WoFolderName = WorkOrderNo.ToString() + " " + WoTitel.Trim();
                    }
                    else
                        WoFolderName = WoTitel.Trim();

                    // ReplaceInvalidPathChars strips commas and forward slashes from the whole
                    // path here too, including any in the title.
                    doc_path_wo_folder = ReplaceInvalidPathChars((Parameters.generally_settings.doc_path_wo + @"\" + CustomerFolderName + @"\" + WoFolderName).Replace(@"\\", @"\"));

                    // Folder creation failures are ignored by CreateDirectories, so the returned
                    // path may not exist.
                    if (CreateFolder)
                        Document_tools.CreateDirectories(doc_path_wo_folder);
                }
            }

            return doc_path_wo_folder;
        }

        /// <summary>
        /// Does nothing with a file that another process holds locked. Otherwise it stores the
        /// file's bytes in the document table and then deletes the file.
        /// </summary>
        public static bool MoveDocToDatabase(string FilePath, Landaro.Utilities.EF.Documents Document)
        {
            bool IsOpen = true;
            System.IO.FileInfo file_info = new System.IO.FileInfo(FilePath);

            bool FileLocked = DocumentsClass.IsFileLocked(file_info);

            string FileName = file_info.Name;

            if (!FileLocked)
            {
                string DocumentType = DocumentsClass.get_document_type(file_info.Extension);
                byte[] ByteArray = null;

                // Image types are routed through ScaleImage and everything else through
                // File_to_byte, so image rows may not hold the file's exact bytes.
                if (DocumentType == "BMP" || DocumentType == "JPG" || DocumentType == "JPEG" || DocumentType == "GIF" || DocumentType == "PNG")
                    ByteArray = DocumentsClass.ScaleImage(FilePath).ToArray();
                else
                    ByteArray = DocumentsClass.File_to_byte(FilePath, ref FileLocked);

                using (LandaroStdDirectoriesEntities LandaroStdDirectories = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    Landaro.Utilities.EF.Documents DocWrite = new Landaro.Utilities.EF.Documents();

                    // An existing document keeps all its other columns; only DocumentData is
                    // replaced with the new bytes.
                    if (Document.DocumentId > 0)
                    {
                        DocWrite = LandaroStdDirectories.Documents.FirstOrDefault(w => w.DocumentId == Document.DocumentId);
                        DocWrite.DocumentData = ByteArray;

                        LandaroStdDirectories.SaveChanges();
                        DeleteFile(FilePath);
                    } 
                    else if (Document.DocumentId == 0)
                    {
                        // The new row takes its owner links from the passed Document but its name,
                        // size and dates from the file on disk, and the company comes from
                        // GlobalVar.ActiveId.
                        DocWrite = new Landaro.Utilities.EF.Documents()
                        {
                            DocumentId = 0,
                            Company = GlobalVar.ActiveId,
                            DocumentTypesId = 0,
                            DocumentData = ByteArray,
                            FromModule = Document.FromModule,
                            FromSubModule = Document.FromSubModule,
                            FromLinkId = Document.FromLinkId,
                            KontoNr = Document.KontoNr,
                            FileName = file_info.Name,
                            FileExtension = file_info.Extension.Replace(".",""),
                            FileSize = Convert.ToString(file_info.Length),
                            Description = null,
                            CreatedDate = file_info.CreationTime,
                            ModifiedDate = file_info.LastWriteTime,
                            CreatedBy = null,
                            ModifiedBy = null,
                            Locked = false,
                            LockedBy = null,
                            mobil_id = null,
                            file_path = null,
                            forms_array = null,
                        };

                        // For a new document, as for an existing one, the row is saved before the
                        // file is deleted, so a failed save leaves the file in place.
                        LandaroStdDirectories.Documents.Add(DocWrite);
                        LandaroStdDirectories.SaveChanges();
                        DeleteFile(FilePath);
                    }
                }

                return true;
            }
            else
            {
                // Shows a message with the file name, tells the user the file is open elsewhere,
                // and leaves the file untouched.
                LandaroMessageBox.Show(FileName + " er åbnet fra et andet program", "Error");
                return IsOpen;
            }
        }

        /// <summary>
        /// Writes a stored document back to disk and then deletes its row. The row is found only
        /// within the active company, and the method returns false for a non-positive id or a
        /// failed write.
        /// </summary>
        public static bool MoveDocToFolder(string FolderPath, int DocumentId)
        {
            if (DocumentId > 0)
            {
                using (LandaroStdDirectoriesEntities LandaroStdDirectories = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    Landaro.Utilities.EF.Documents DocumentsDto = LandaroStdDirectories.Documents.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.DocumentId == DocumentId);
                    // Check if the directory to save the file exists, if not, create it
                    if (!Directory.Exists(FolderPath))
                        Directory.CreateDirectory(FolderPath);

                    var data = DocumentsDto.DocumentData;
                    string FileName = DocumentsDto.FileName;
                    // ByteArrayToFile may add a number to avoid overwriting an existing file; the
                    // row is removed only when it reports success, so a failed write keeps the
                    // document in the database.
                    if (ByteArrayToFile(FolderPath, ref FileName, data))
                    {
                        LandaroStdDirectories.Documents.Remove(DocumentsDto);
                        LandaroStdDirectories.SaveChanges();

                        return true;
                    }
                }
            }
            return false;
        }
    }
}
