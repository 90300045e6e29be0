/*
 * Uploads outbound OIOUBL XML files from a disk folder to IDSolution and sorts them by outcome.
 * The folder comes from the diskfileconnector outbound entry of the OIO configuration. SendOIOUBL
 * first moves every .xml file into a Processing subfolder. It then sends each file found there
 * through IDSolutionAPI.DocumentSend and moves it to a Done, Abort or Ignore subfolder, or back to
 * the outbound folder, according to the result. RunSendOIOUBL is the fire-and-forget entry point
 * that runs this work on a thread-pool thread.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty.OIO_Purchase;
using Landaro.Utilities;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Landaro.ThirdParty.IDSolution
{
    public class IDSolutionFunctions
    {
        /// <summary>
        /// An async void method cannot be awaited, so its exceptions must be caught here. An
        /// uncaught one would be raised on the caller's synchronization context instead of reaching
        /// any caller.
        /// </summary>
        public static async void RunSendOIOUBL()
        {
            try
            {
                // The Progress instance captures the calling thread's synchronization context, but
                // its handler is empty, so upload progress reports are discarded.
                Progress<string> progress = new Progress<string>(p_progress_text =>
                {
                });
                await Task.Run(() => SendOIOUBL(progress));

            }
            catch (Exception ex_log)
            {
                Log_files.DebugErrorDialoge("", ex_log);
            }
        }

        public static async Task SendOIOUBL(IProgress<string> progress)
        {
            try
            {
                string main_path = oio_config.GetSectionOIOConfig("diskfileconnector", "outbound");

                // The existence checks must come first because IsDirectoryEmpty enumerates the
                // folder and throws DirectoryNotFoundException for a missing path.
                if (Directory.Exists(main_path))
                {
                    if (!IsDirectoryEmpty(main_path, "*.xml"))
                    {
                        string[] txtFiles = Directory.GetFiles(main_path, "*.xml").Select(path => Path.GetFileName(path)).ToArray();
                        foreach (string file in txtFiles)
                        {
                            // Directory.GetFiles with a three-letter extension pattern also
                            // matches longer extensions such as .xmlx, so the name is checked
                            // again here.
                            if (file.ToLower().Trim().EndsWith(".xml"))
                            {
                                // The trailing separator makes Directory resolve to the Processing
                                // folder itself, which Create makes if it does not exist yet.
                                FileInfo file_info_processing = new FileInfo(main_path + "\\Processing\\");
                                file_info_processing.Directory.Create();
                                if (File.Exists(main_path + "\\" + file))
                                {
                                    // File.Move throws if the target already exists. On a name
                                    // clash in Processing, a random prefix from 0 to 9999 is added
                                    // instead, so invoice.xml might become 4821_invoice.xml.
                                    if (File.Exists(file_info_processing.FullName + "\\" + file))
                                    {
                                        Random rnd_excist = new Random();
                                        File.Move(main_path + "\\" + file, file_info_processing.FullName + "\\" + rnd_excist.Next(10000).ToString() + "_" + file);
                                    }
                                    else
                                        File.Move(main_path + "\\" + file, file_info_processing.FullName + "\\" + file);
                                }
                            }
                        }
                        // Every .xml file in Processing is sent, including files left there by an
                        // earlier run that stopped before moving them on.
                        if (Directory.Exists(main_path + "\\Processing\\"))
                        {
                            if (!IsDirectoryEmpty(main_path + "\\Processing\\", "*.xml"))
                            {
                                string[] processing_files = Directory.GetFiles(main_path + "\\Processing\\", "*.xml").Select(path => Path.GetFileName(path)).ToArray();
                                DialogResult merge_status = DialogResult.Cancel;
                                foreach (string file in processing_files)
                                {
                                    if (File.Exists(main_path + "\\Processing\\" + file))
                                    {
                                        try
                                        {
                                            string FilePath = main_path + "\\Processing\\" + file;

                                            // A null or empty reply counts as a successful upload.
                                            // Any other text is treated as an error message, shown
                                            // to the user, and the file goes to Abort.
                                            string ReturnString = await IDSolutionAPI.DocumentSend(FilePath, progress);
                                            if (string.IsNullOrEmpty(ReturnString))
                                                merge_status = DialogResult.OK;
                                            else
                                            {
                                                LandaroMessageBox.Show(ReturnString, "www.vendor.example", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                                merge_status = DialogResult.Abort;
                                            }

                                        }
                                        catch (Exception ex_upload)
                                        {
                                            // A thrown upload error is logged and the file is also
                                            // routed to Abort, so one failing file does not stop
                                            // the rest.
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "IDSolutionFunctions.cs SendOIOUBL DocumentSend", ex_upload, "");
                                            merge_status = DialogResult.Abort;
                                        }

                                    }
                                    FileInfo file_info_done;
                                    // The result picks the target folder: OK goes to Done, Abort
                                    // to Abort, Ignore to Ignore, and Cancel or anything else goes
                                    // back to the outbound folder. A file sent back there is
                                    // picked up again by the next run.
                                    if (merge_status == DialogResult.OK)
                                        file_info_done = new FileInfo(main_path + "\\Done\\");
                                    else if (merge_status == DialogResult.Cancel)
                                        file_info_done = new FileInfo(main_path);
                                    else if (merge_status == DialogResult.Ignore)
                                        file_info_done = new FileInfo(main_path + "\\Ignore\\");
                                    else if (merge_status == DialogResult.Abort)
                                        file_info_done = new FileInfo(main_path + "\\Abort\\");
                                    else
                                        file_info_done = new FileInfo(main_path);

                                    file_info_done.Directory.Create();
                                    // This uses the same clash handling as the move into
                                    // Processing: a random prefix replaces an existing target
                                    // name.
                                    if (!File.Exists(file_info_done.FullName + "\\" + file))
                                        File.Move(main_path + "\\Processing\\" + file, file_info_done.FullName + "\\" + file);
                                    else
                                    {
                                        Random rnd_excist = new Random();
                                        File.Move(main_path + "\\Processing\\" + file, file_info_done.FullName + "\\" + rnd_excist.Next(10000).ToString() + "_" + file);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex_log)
            {
                // Exceptions outside the per-file upload, such as a failed move, end the run.
                // Files not yet handled stay where they are until the next call.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "IDSolutionFunctions.cs SendOIOUBL (#apacta_refresh_all)", ex_log, "");
            }
        }
        /// <summary>
        /// Returns true when no file or subfolder name in path matches searchpattern. The path must
        /// exist.
        /// </summary>
        public static bool IsDirectoryEmpty(string path, string searchpattern)
        {
            return !Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
        }
    }
}
