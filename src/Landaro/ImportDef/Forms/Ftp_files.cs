/*
 * Pulls import files from a plain FTP server folder into a local folder, then moves each fetched
 * file into a "Done" subfolder on the server. DownloadFromFtp drives the run: it gets a name list
 * from get_file_list and makes sure "Done" exists with create_ftp_directory. Then, for each name
 * that passes IsPlainFileName, it downloads the file and only afterwards renames it into "Done".
 * Each step is its own FtpWebRequest built from the same FtpSettings address, folder and
 * credentials. A failed download leaves its file on the server, so a later run finds it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Landaro.Utilities;
using System.IO;
using System.Net;

namespace Landaro.ImportDef.Forms
{
    public class Ftp_files
    {
        /// <summary>
        /// Download filer fra FTP-serveren
        /// </summary>
        public static int DownloadFromFtp(FtpSettings _FtpSettings)
        {
            // ret becomes the number of listed names, including names later skipped or whose
            // download fails; it stays 0 when the listing comes back null.
            int ret = 0;

            // puts a list of files in local array
            string[] files = get_file_list(_FtpSettings);

            // get_file_list returns null both on a connection error and when no name passes its
            // filter, so in either case nothing is created, fetched or moved.
            if (files != null)
            {

                // Create new directory
                string ftpDoneDir = "Done";
                // "Done" is created before any download so that the renames below have a target;
                // an already existing "Done" is reported as success by create_ftp_directory.
                create_ftp_directory(ftpDoneDir, _FtpSettings);

                int file_count = files.Count<string>();
                ret = file_count;

                foreach (string strFile in files)
                {
                    // Names with a folder part or invalid characters are dropped before they are
                    // put into a server URI or a local path.
                    if (!IsPlainFileName(strFile))
                    {
                        continue;
                    }

                    // downloads files from ftp server and saves on ftp local folder
                    try
                    {
                        // The move below runs only when this returns normally, so a file reaches
                        // "Done" only after its local copy has been written.
                        download_file_from_ftp(strFile, _FtpSettings);
                    }
                    catch (Exception)
                    {
                        // already shown to the user; the file stays on the server for the next run
                        continue;
                    }

                    // Move file on ftp server
                    move_fil_on_ftp(strFile, _FtpSettings.Ftp_ServerFolder, ftpDoneDir, _FtpSettings);
                }
            }

            return ret;

        }

        // a listed name may only be a single file name, without any folder part
        private static bool IsPlainFileName(string name)
        {
            // Example: "a.csv" passes, while "sub/a.csv" fails because Path.GetFileName returns
            // "a.csv", which differs from the whole name.
            return !string.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name == Path.GetFileName(name);
        }

        // lists all files in the server folder
        public static string[] get_file_list(FtpSettings _FtpSettings)
        {
            string[] Ftp_PackPlusImporter;

            // Accepted names are gathered as newline-joined text and split into an array at the
            // end.
            StringBuilder result = new StringBuilder();
            WebResponse response = null;
            StreamReader reader = null;
            try
            {
                // The trailing slash marks the URI as the folder to list.
                string strUri = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + _FtpSettings.Ftp_ServerFolder + "/";
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(strUri));

                request.UseBinary = true;
                request.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
                // ListDirectory asks for bare names, one per line, without sizes or dates.
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                // A null Proxy sends the request straight to the server rather than through a
                // default proxy.
                request.Proxy = null;
                request.KeepAlive = false;
                request.UsePassive = true;

                response = request.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadLine();
                while (line != null)
                {
                    // Only names containing a dot are kept, so "a.csv" stays while "Done" and
                    // other extensionless entries drop out; "." and ".." contain a dot themselves,
                    // hence the explicit checks.
                    if (line != "." && line != ".." && line.Contains('.'))
                    {
                        result.Append(line);
                        result.Append("\n");
                    }
                    line = reader.ReadLine();
                }
                // Drops the final newline so Split adds no empty last entry: "a.csv\nb.csv\n"
                // becomes "a.csv\nb.csv", which gives two names. When nothing was kept,
                // LastIndexOf returns -1, Remove throws, and the catch returns null.
                result.Remove(result.ToString().LastIndexOf('\n'), 1);
                reader.Close();
                response.Close();
                return result.ToString().Split('\n');
            }
            catch (Exception ex)
            {
                // Any failure, including the empty-listing case above, is passed to
                // Log_files.DebugErrorDialoge and turned into a null result.
                Log_files.DebugErrorDialoge("", ex);

                // reader or response is still null when the failure came before it was opened,
                // hence the checks.
                if (reader != null)
                { reader.Close(); }
                if (response != null)
                { response.Close(); }
                Ftp_PackPlusImporter = null;
                return Ftp_PackPlusImporter;
            }

        }

        // downloads the file from ftp server to ftp local folder
        private static void download_file_from_ftp(string file, FtpSettings _FtpSettings)
        {
            try
            {
                string strFile = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + _FtpSettings.Ftp_ServerFolder + "/" + file;
                Uri uri = new Uri(strFile);
                if (uri.Scheme != Uri.UriSchemeFtp)
                {
                    return;
                }

                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(new Uri(strFile));
                req.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
                req.KeepAlive = false;
                req.Method = WebRequestMethods.Ftp.DownloadFile;
                req.UseBinary = true;
                req.Proxy = null;
                req.UsePassive = true;

                // The using blocks dispose the response, the network stream and the local file
                // even when reading throws. The local file is Ftp_LocalFolder, a backslash and the
                // name, and FileMode.Create replaces any existing file with that name.
                using (FtpWebResponse response = (FtpWebResponse)req.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream fs = new FileStream(_FtpSettings.Ftp_LocalFolder + "\\" + file, FileMode.Create))
                {
                    // Copies in 2048-byte chunks; a short read writes only bytesRead bytes, and
                    // Read returns 0 at the end of the stream, which ends the loop.
                    int BufferSize = 2048;
                    byte[] ByteBuffer = new byte[BufferSize];

                    int bytesRead = stream.Read(ByteBuffer, 0, BufferSize);
                    while (bytesRead > 0)
                    {
                        fs.Write(ByteBuffer, 0, bytesRead);
                        bytesRead = stream.Read(ByteBuffer, 0, BufferSize);
                    }
                    fs.Close();
                    response.Close();
                }

            }
            catch (WebException webex)
            {
                // Errors are shown to the user and rethrown, so the caller can tell the
                // download failed.
                LandaroMessageBox.Show(webex.Message, "download_file_from_ftp");
                throw;
            }
            catch (Exception ex)
            {
                // Other failures, such as a local file that cannot be created, are shown and
                // rethrown the same way.
                LandaroMessageBox.Show(ex.Message, "download_file_from_ftp");
                throw;
            }
        }


        // Creates new directory in the ftp folder
        static bool create_ftp_directory(string directory, FtpSettings _FtpSettings)
        {
            try
            {
                // The URI names "<server folder>/<directory>/", e.g. "in/Done/" when
                // Ftp_ServerFolder is "in".
                string strUri = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + _FtpSettings.Ftp_ServerFolder + "/" + directory + "/";

                FtpWebRequest reqFTP;
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(strUri));
                reqFTP.Method = WebRequestMethods.Ftp.MakeDirectory;
                reqFTP.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
                reqFTP.UsePassive = true;
                reqFTP.UseBinary = true;
                reqFTP.KeepAlive = false;
                // The reply body is not read; the stream and the response are closed right away.
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Stream ftpStream = response.GetResponseStream();
                ftpStream.Close();
                response.Close();

                return true;
            }
            catch (WebException ex)
            {
                // ex.Response is null when no FTP reply came, such as a connect failure; that
                // counts as a failed create.
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                if (response == null)
                {
                    return false;
                }
                if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    //directory already exist I know that is weird, but this is what the status code means.
                    response.Close();
                    return true;
                }
                else
                {
                    // Any other FTP status counts as a failed create.
                    response.Close();
                    return false;
                }
            }
        }

        // Move file on ftp server
        static bool move_fil_on_ftp(string file, string ftp_from_directory, string ftp_to_directory, FtpSettings _FtpSettings)
        {

            string strUri = "";
            string new_strUri = "";

            try
            {
                // The source is the file inside ftp_from_directory; DownloadFromFtp passes
                // Ftp_ServerFolder here, which matches the folder the name was listed from.
                strUri = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + ftp_from_directory + "/" + file;
                new_strUri = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + ftp_from_directory + "/" + ftp_to_directory + "/" + file;

                Uri ftpfileuri = new Uri(strUri);

                FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(ftpfileuri);
                ftpWebRequest.Method = WebRequestMethods.Ftp.Rename;
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
                ftpWebRequest.RenameTo = ftp_to_directory + "/" + file;

                // No proxy, passive or keep-alive settings are set on this request, so their
                // defaults apply.
                FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                ftpWebResponse.Close();
                return true;
            }
            catch (WebException ex)
            {
                // As in create_ftp_directory, an ActionNotTakenFileUnavailable reply gives true,
                // any other status gives false, and no reply at all gives false.
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                if (response == null)
                {
                    return false;
                }
                if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    response.Close();
                    return true;
                }
                else
                {
                    response.Close();
                    return false;
                }
            }
        }


    }
}
