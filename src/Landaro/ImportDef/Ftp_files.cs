/*
 * Downloads the files of one FTP server folder into a local folder and then moves each downloaded
 * file into a "Done" subfolder on the server. DownloadFromFtp runs the whole job: it lists the
 * folder, makes sure Done exists, and then downloads and renames one file at a time. Every request
 * is built from the same FtpSettings (address, server folder, credentials, local folder) and opens
 * its own connection. A file whose download throws is skipped and left in the server folder, so a
 * later run tries it again.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.Utilities;


namespace  Landaro.ImportDef
{
   public class Ftp_files
   {
       public static int DownloadFromFtp(FtpSettings _FtpSettings)
       {
           int counter = 0;
           string[] Ftpfiles = get_file_list(_FtpSettings);
           if (Ftpfiles != null)
           {
               string WorkAreaDirectory = "Done";
               // The result is ignored. If the folder cannot be made, each rename below simply
               // fails and returns false.
               create_ftp_directory(WorkAreaDirectory, _FtpSettings);

               counter = Ftpfiles.Count();
               foreach (string file in Ftpfiles)
               {
                   try
                   {
                       download_file_from_ftp(file, _FtpSettings);
                   }
                   catch (Exception)
                   {
                       // The download has already shown its error. Skipping the move keeps the
                       // file on the server.
                       continue;
                   }
                   // This move also runs when the download returned early without throwing.
                   move_fil_on_ftp(file, _FtpSettings.Ftp_ServerFolder, WorkAreaDirectory, _FtpSettings);

               }

           }
           return counter;
       }



       /// <summary>
       /// Returns the names in the server folder that contain a dot, or null on any error. Names
       /// without a dot are left out.
       /// </summary>
       public static string[] get_file_list(FtpSettings _FtpSettings)
       {

           StringBuilder result = new StringBuilder();
           WebResponse response = null;
           StreamReader reader = null;

           try
           {

               string ftp_url = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + _FtpSettings.Ftp_ServerFolder + "/";

               FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ftp_url));
               request.UseBinary = true;
               request.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
               // ListDirectory returns bare names, one per line, which the caller appends to the
               // folder URL.
               request.Method = WebRequestMethods.Ftp.ListDirectory;
               request.Proxy = null;
               request.KeepAlive = false;
               request.UsePassive = true;
               



               response = request.GetResponse();

               reader = new StreamReader(response.GetResponseStream());
               string line = reader.ReadLine();
               while (line != null)
               {
                   if (line.Contains("."))
                   {
                       result.Append(line);
                       result.Append("\n");
                   }
                   line = reader.ReadLine();
               }
               // to remove the trailing '\n'
               result.Remove(result.ToString().LastIndexOf('\n'), 1);

               reader.Close();
               response.Close();
               return result.ToString().Split('\n');
           }
           catch (Exception)
           {
               if (reader != null)
               {
                   reader.Close();
               }
               if (response != null)
               {
                   response.Close();
               }
               return null;
           }






       }

       /// <summary>
       /// Writes one remote file into the local folder and overwrites any local file of the same
       /// name. Errors are shown and then rethrown, so the caller knows to skip the move.
       /// </summary>
       static private  void download_file_from_ftp(string file, FtpSettings _FtpSettings)
       {
           try
           {
               string ftp_url = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + _FtpSettings.Ftp_ServerFolder + "/" + file;
               Uri serverUri = new Uri(ftp_url);

               // A name that makes the URL resolve to another scheme is silently skipped.
               if (serverUri.Scheme != Uri.UriSchemeFtp)
               {
                   return;
               }

               // The trailing separator makes the prefix check match whole folder names only.
               string local_folder = Path.GetFullPath(_FtpSettings.Ftp_LocalFolder + "\\");
               string local_file = Path.GetFullPath(_FtpSettings.Ftp_LocalFolder + "\\" + file);
               // The resolved local path must lie strictly inside the local folder. Names that
               // climb out with ".." or resolve to the folder itself are skipped without an error.
               if (!local_file.StartsWith(local_folder, StringComparison.OrdinalIgnoreCase) || local_file.Length == local_folder.Length)
               {
                   return;
               }

               FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ftp_url));
               request.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
               request.KeepAlive = false;
               request.Method = WebRequestMethods.Ftp.DownloadFile;
               request.UseBinary = true;
               request.Proxy = null;
               request.UsePassive = true;


               using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
               using (FileStream writeStream = new FileStream(local_file, FileMode.Create))
               {
               Stream responseStream = response.GetResponseStream();
               // The file is copied in 2048-byte chunks until Read returns 0 at the end of the
               // stream.
               int Length = 2048;
               Byte[] buffer = new Byte[Length];
               int bytesRead = responseStream.Read(buffer, 0, Length);
               while (bytesRead > 0)
               {
                   writeStream.Write(buffer, 0, bytesRead);
                   bytesRead = responseStream.Read(buffer, 0, Length);
               }
               writeStream.Close();
               response.Close();
               }

           }
           catch (WebException ex)
           {
                 Landaro.Utilities.MessageBoxLandaro.Show(ex.Message,"download_file_from_ftp");
                 throw;
           }
           catch (Exception ex)
           {
              Landaro.Utilities.MessageBoxLandaro.Show(ex.Message,"download_file_from_ftp");
              throw;
           }


       }

       /// <summary>
       /// Returns true when the folder was made or the server answers 550, which servers commonly
       /// send when the folder already exists. It returns false on other server errors and on
       /// failures that come with no response.
       /// </summary>
       private static bool create_ftp_directory(string directory, FtpSettings _FtpSettings)
       {
           try
           {
               string ftp_url = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + _FtpSettings.Ftp_ServerFolder + "/" + directory + "/";
               FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ftp_url));
               request.Method = WebRequestMethods.Ftp.MakeDirectory;
               request.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
               request.UsePassive = true;
               request.UseBinary = true;
               request.KeepAlive = false;

               FtpWebResponse response = (FtpWebResponse)request.GetResponse();
               Stream ftpStream = response.GetResponseStream();
               ftpStream.Close();
               response.Close();
               return true;
           }
           catch (WebException webex)
           {
               // Network failures such as DNS or timeout errors carry no response and end up as
               // false.
               FtpWebResponse response = (FtpWebResponse)webex.Response;
               if (response == null)
                   return false;
               if (response.StatusCode ==
               FtpStatusCode.ActionNotTakenFileUnavailable)
               {
                   response.Close();
                   return true;
               }
               response.Close();
               return false;
           }
       }

       /// <summary>
       /// Renames the file into the target subfolder of the same server folder. It returns true on
       /// success and also on a 550 reply, so a file that is already gone counts as moved.
       /// </summary>
       private static bool move_fil_on_ftp(string file, string ftp_from_directory, string ftp_to_directory, FtpSettings _FtpSettings)
       {
           string full_ftp_from_file = "";
           string full_ftp_to_file = "";
           try
           {
               full_ftp_from_file = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + ftp_from_directory + "/" + file;
               full_ftp_to_file = "ftp://" + _FtpSettings.Ftp_ServerAddress + "/" + ftp_from_directory + "/" + ftp_to_directory + "/" + file;



               Uri serverUri = new Uri(full_ftp_from_file);
               FtpWebRequest request = (FtpWebRequest)WebRequest.Create(serverUri);
               request.Method = WebRequestMethods.Ftp.Rename;
               request.UseBinary = true;
               request.Credentials = new NetworkCredential(_FtpSettings.Ftp_Username, _FtpSettings.Ftp_Password);
               // RenameTo is resolved relative to the source folder, so "Done/a.csv" places the
               // file in ServerFolder/Done.
               request.RenameTo = ftp_to_directory + "/" + file;
               FtpWebResponse response = (FtpWebResponse)request.GetResponse();
               response.Close();
               return true;
           }
           catch (WebException webex)
           {
               FtpWebResponse response = (FtpWebResponse)webex.Response;
               if (response == null)
                   return false;
               // A 550 reply is handled the same way as in create_ftp_directory.
               if (response.StatusCode ==
               FtpStatusCode.ActionNotTakenFileUnavailable)
               {
                   response.Close();
                   return true;
               }
               response.Close();
               return false;
           }
       }
   }
}
