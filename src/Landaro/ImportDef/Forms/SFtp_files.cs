/*
 * Fetches plain files from an SFTP server folder into a local folder with the SSH.NET SftpClient
 * and moves each fetched file into a "Done" subfolder on the server. DownloadFromSFtp opens the
 * connection and hands the client to DownloadDirectory, which lists the folder and calls
 * DownloadFile for each file. DownloadFile makes sure "Done" exists, copies the file, then renames
 * it into "Done". An exception at any step ends the whole run in DownloadFromSFtp, which logs it
 * and shows one message, so files after the failing one wait for a later run.
 */
using GemBox.Spreadsheet;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Landaro.Utilities;
using System.IO;

namespace Landaro.ImportDef.Forms
{
    public class SFtp_files
    {
        public static int DownloadFromSFtp(FtpSettings _FtpSettings)
        {
            int ret = 0;
            // Disposing the client at the end of the using block also covers runs where Connect or
            // a download throws and Disconnect is skipped.
            using (var client = new SftpClient(_FtpSettings.Ftp_ServerAddress, _FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password))
            {
                try
                {
                    client.Connect();

                    DownloadDirectory(client, _FtpSettings, false);

                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // The log call gets the current time as text, with "/" and spaces turned into
                    // "_" and ":" removed.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDefFtp.cs SFtp_files (#DownloadFromSFtp)", ex, "");
                    LandaroMessageBox.Show("Kunne ikke få forbindelse til filerne på ftp'en", "sftp adgang");
                }
            }
            return ret;
        }

        private static int DownloadDirectory(SftpClient client, FtpSettings _FtpSettings, bool recursive = false)
        {
            var files = client.ListDirectory(_FtpSettings.Ftp_ServerFolder);
            // The count is taken before filtering, so it includes directories, links and skipped
            // names.
            int ret = files.Count();
            foreach (var file in files)
            {
                // Only regular files with a plain name are fetched; subfolders such as "Done"
                // itself are left alone.
                if (!file.IsDirectory && !file.IsSymbolicLink && IsPlainFileName(file.Name))
                {
                    DownloadFile(client, file, _FtpSettings);
                }
            }
            return ret;
        }

        // a listed name may only be a single file name, without any folder part
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name == Path.GetFileName(name);
        }
        private static void DownloadFile(SftpClient client, Renci.SshNet.Sftp.SftpFile file, FtpSettings _FtpSettings)
        {
            Console.WriteLine("Downloading {0}", file.FullName);

            // Create truncates, so an older local copy with the same name is fully replaced.
            using (Stream fileStream = File.Create(Path.Combine(_FtpSettings.Ftp_LocalFolder, file.Name)))
            {
                try
                {
                    // GetAttributes throws SftpPathNotFoundException when "Done" is missing, and
                    // the catch then creates it. An existing non-folder named "Done" throws
                    // instead and ends the run. The check repeats for every file.
                    SftpFileAttributes attributes = client.GetAttributes(_FtpSettings.Ftp_ServerFolder + "/Done");
                    if (!attributes.IsDirectory)
                        throw new Exception("not directory");
                }
                catch (SftpPathNotFoundException)
                {
                    client.CreateDirectory(_FtpSettings.Ftp_ServerFolder + "/Done");
                }

                // The remote file is written into the local stream opened above; the move below
                // happens only after this returns.
                client.DownloadFile(file.FullName, fileStream);

                // An older copy with the same name in "Done" is deleted first, so the rename has a
                // free target.
                if (client.Exists(_FtpSettings.Ftp_ServerFolder + "/Done/" + file.Name))
                    client.DeleteFile(_FtpSettings.Ftp_ServerFolder + "/Done/" + file.Name);
                client.RenameFile(file.FullName, _FtpSettings.Ftp_ServerFolder + "/Done/" + file.Name);
            }
        }

        /// <summary>
        /// Example: DeleteDirectory(client, "in", false) deletes every file and subfolder under
        /// "in" but keeps "in" itself. Subfolders are always removed because the recursive call
        /// passes true, and a path that does not exist is ignored.
        /// </summary>
        private static void DeleteDirectory(SftpClient client, string path, bool DeleteMainDirectory)
        {
            try
            {
                var attributes = client.GetAttributes(path);
                if (attributes.IsDirectory)
                {
                    foreach (var file in client.ListDirectory(path))
                    {
                        // Listings can hold "." and ".."; recursing into them would revisit the
                        // same folder or its parent.
                        if (file.Name != "." && file.Name != "..")
                        {
                            if (file.IsDirectory)
                                DeleteDirectory(client, file.FullName, true);
                            else
                                client.DeleteFile(file.FullName);
                        }
                    }
                    if (DeleteMainDirectory)
                        client.DeleteDirectory(path);
                }
            }
            catch (SftpPathNotFoundException) { }
        }

    }
}
