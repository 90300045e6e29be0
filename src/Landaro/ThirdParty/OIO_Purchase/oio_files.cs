/*
 * Imports supplier purchase documents for one import configuration. get_files reads the
 * configuration row by id, can first download files by FTP or SFTP into the import folder, and
 * then moves every XML file from that folder into a Processing subfolder. processing_files parses
 * each file in Processing and passes the document to the add_annex handler chosen by the
 * configured format. It then moves the file according to the DialogResult returned: OK to Done,
 * Ignore to Ignore, and anything else back into the import folder, where the next run picks it up
 * again. The wait form is only updated when WithLoader is true.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.DAL;

namespace Landaro.ThirdParty.OIO_Purchase
{
    /// <summary>
    /// Static helper with no fields; per-run state lives in locals and in the GlobalVar values set
    /// at the start of get_files.
    /// </summary>
    public class oio_files
    {
        /// <summary>
        /// _runWaitForm is only used when WithLoader is true, so a caller without a loader can pass
        /// null with WithLoader false. An id with no row returns at once. Otherwise
        /// processing_files runs, provided the import folder exists and the move loop does not
        /// throw.
        /// </summary>
        public static void get_files(Int32 _id, WaitFormSmall _runWaitForm, Boolean WithLoader)
        {
            //File help
            //https://www.anskaffelser.dk/cppid/elektronisk-handel/dokumentation/ubl-photran/documentsamples
            //https://ubl.xml.org/
            //UBL examples:
            //https://docs.peppol.eu/poacc/billing/3.0/examples/


            var eopl_buy_dt = DBOioImportFunc.get_single_oio_import(_id);
            if (eopl_buy_dt.Rows.Count == 0)
                return;

            string path_import = eopl_buy_dt.Rows[0]["path_import"].ToString();
            string creditor = eopl_buy_dt.Rows[0]["creditor"].ToString();
            string product = eopl_buy_dt.Rows[0]["product"].ToString();
            int import_formats;
            // A format that is not a number leaves import_formats at 0. That value is cast to the
            // enum below, and any value not named in processing_files' switch goes to the default
            // handler.
            Int32.TryParse(eopl_buy_dt.Rows[0]["format"].ToString(), out import_formats);


            Boolean use_ftp_import = false;
            // A missing or non-boolean ftp_import value leaves the download step off.
            Boolean.TryParse(eopl_buy_dt.Rows[0]["ftp_import"].ToString(), out use_ftp_import);

            // The order-reference split and start characters are cleared and then copied from
            // OIO_import_setting_xml once get_settings has loaded ParmXmlFile, so GlobalVar holds
            // this configuration's values while its files are parsed.
            GlobalVar.split_char_oio_order_reference = "";
            GlobalVar.start_char_oio_order_reference = "";
            string ParmXmlFile = (eopl_buy_dt.Rows[0]["ParmXmlFile"] != null) ? eopl_buy_dt.Rows[0]["ParmXmlFile"].ToString() : "";
            OIO_import_setting_xml.get_settings(ParmXmlFile);
            GlobalVar.split_char_oio_order_reference = OIO_import_setting_xml.split_char_oio_order_reference;
            GlobalVar.start_char_oio_order_reference = OIO_import_setting_xml.start_char_oio_order_reference;

            oio_purchase_import_formats oio_purchase_import_format;

            if (use_ftp_import)
            {
                try
                {
                    var _FtpSetting = new Landaro.ImportDef.Forms.FtpSettings();

                    // Downloads land in the import folder itself, so the loop below sweeps them
                    // into Processing together with any files already there.
                    _FtpSetting.Ftp_LocalFolder = path_import;
                    _FtpSetting.Ftp_Password = eopl_buy_dt.Rows[0]["ftp_password"].ToString();
                    _FtpSetting.Ftp_ProtocolType = eopl_buy_dt.Rows[0]["ftp_protocol_type"].ToString();
                    _FtpSetting.Ftp_ServerAddress = eopl_buy_dt.Rows[0]["ftp_address"].ToString();
                    _FtpSetting.Ftp_ServerFolder = eopl_buy_dt.Rows[0]["ftp_folder_invoice"].ToString();
                    _FtpSetting.Ftp_UseFtpExport = false;
                    _FtpSetting.Ftp_UseFtpImport = use_ftp_import;
                    _FtpSetting.Ftp_Username = eopl_buy_dt.Rows[0]["ftp_username"].ToString();

                    int downloadCount = 0;
                    // The protocol is matched case-insensitively. Any value other than FTP or SFTP
                    // downloads nothing, and the import carries on with the local files.
                    if (_FtpSetting.Ftp_ProtocolType.ToUpper() == "FTP")
                        downloadCount = Landaro.ImportDef.Forms.Ftp_files.DownloadFromFtp(_FtpSetting);
                    else if (_FtpSetting.Ftp_ProtocolType.ToUpper() == "SFTP")
                        downloadCount = Landaro.ImportDef.Forms.SFtp_files.DownloadFromSFtp(_FtpSetting);
                }
                catch (System.Exception ex)
                {
                    // A failed download is only shown to the user; the files already in the folder
                    // are still imported.
                    LandaroMessageBox.Show(ex.Message, "Download Error");
                }
            }


            oio_purchase_import_format = (oio_purchase_import_formats)import_formats;

            if (Directory.Exists(path_import))
            {
                try
                {
                    // The move step is skipped when no *.xml entry exists, but Processing is still
                    // handled below.
                    if (!IsDirectoryEmpty(path_import, "*.xml"))
                    {
                        String[] filenames = System.IO.Directory.GetFiles(path_import, "*.xml")
                            .Select(path => Path.GetFileName(path)).ToArray();

                        int cnt = 0;
                        foreach (string filename in filenames)
                        {
                            // The *.xml search pattern can also return extensions that only start
                            // with xml, such as .xmlx, so the name is checked again here. The
                            // check ignores case and trailing spaces.
                            if (filename.ToLower().Trim().EndsWith(".xml"))
                            {
                                if (WithLoader)
                                    _runWaitForm.SetLoaderText("Kopier " + oio_purchase_import_format.ToString() + "filer til indlæsning [" + (cnt++) + " / " + filenames.Length + "]");

                                //move to processing
                                var file_processing_dir = new FileInfo(path_import + "\\Processing\\");
                                // A FileInfo on a path ending in a backslash has that folder as
                                // its Directory, so this creates Processing when it is missing.
                                // Once the folder exists, repeating the call for each file changes
                                // nothing.
                                file_processing_dir.Directory.Create();

                                if (File.Exists(path_import + "\\" + filename))
                                {
                                    // When the name is already taken in Processing, the file gets
                                    // a random prefix from 0 to 9999, such as 123_invoice.xml, so
                                    // the earlier file is not overwritten.
                                    if (File.Exists(file_processing_dir.FullName + "\\" + filename))
                                    {
                                        Random R = new Random();
                                        File.Move(path_import + "\\" + filename, file_processing_dir.FullName + "\\" + R.Next(10000) + "_" + filename);
                                    }
                                    else
                                        File.Move(path_import + "\\" + filename, file_processing_dir.FullName + "\\" + filename);
                                }
                            }
                        }
                    }


                    // Runs even when nothing new was moved, so files left in Processing by an
                    // interrupted run are processed as well.
                    processing_files(path_import, creditor, product, oio_purchase_import_format, _runWaitForm, WithLoader);
                }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_files (#get_files)", ex, ""); }
            }
        }

        /// <summary>
        /// Parses each XML file in main_path\Processing and files it by its handler's result. A
        /// parse or handler exception and an empty file both become Ignore, so such a file is set
        /// aside instead of being retried.
        /// </summary>
        private static void processing_files(string main_path, string creditor_no, string product_no, oio_purchase_import_formats import_format, WaitFormSmall _runWaitForm, Boolean WithLoader)
        {
            if (Directory.Exists(main_path + "\\Processing\\"))
            {
                if (!IsDirectoryEmpty(main_path + "\\Processing\\", "*.xml"))
                {
                    String[] processingfilenames = System.IO.Directory.GetFiles(main_path + "\\Processing\\", "*.xml")
                        .Select(path => Path.GetFileName(path)).ToArray();

                    int cnt = 0;
                    DialogResult Result = DialogResult.Cancel;
                    foreach (string xmlfile in processingfilenames)
                    {
                        if (WithLoader)
                            _runWaitForm.SetLoaderText("Indlæser " + import_format.ToString() + " [" + (cnt++) + " / " + processingfilenames.Length + "]");

                        if (File.Exists(main_path + "\\Processing\\" + xmlfile))

                            using (StreamReader reader = new StreamReader(main_path + "\\Processing\\" + xmlfile, true))
                            {
                                // Reading EndOfStream fills the reader's buffer and moves the base
                                // stream forward, which is why the stream is rewound before
                                // loading. An empty file goes to Ignore without being parsed.
                                if (!reader.EndOfStream)
                                {
                                    try
                                    {

                                        // The file is parsed from its raw bytes, so a byte order
                                        // mark or the XML declaration decides the encoding.
                                        reader.BaseStream.Position = 0;
                                        XDocument xmlDoc = XDocument.Load(reader.BaseStream);

                                        // The configured format picks the handler. The two Ubl
                                        // variants share one handler that is given the format to
                                        // tell them apart. Any other value, including 0 from an
                                        // unparseable format, uses the default handler, which
                                        // receives only the product number.
                                        switch (import_format)
                                        {
                                            case oio_purchase_import_formats.LMe:
                                                Result = add_annex.LMe_add_buy_annex(xmlDoc, creditor_no, product_no);
                                                break;
                                            case oio_purchase_import_formats.Solar:
                                                Result = add_annex.solar_add_buy_annex(xmlDoc, creditor_no, product_no);
                                                break;
                                            case oio_purchase_import_formats.AO:
                                                Result = add_annex.AO_add_buy_annex(xmlDoc, creditor_no, product_no);
                                                break;
                                            case oio_purchase_import_formats.JensA_Ubl2:
                                            case oio_purchase_import_formats.JensA_Ubl21:
                                                Result = add_annex.JensA_add_buy_annex(xmlDoc, creditor_no, product_no, import_format);
                                                break;
                                            case oio_purchase_import_formats.IDSolution:
                                                // This handler receives an empty string in place of
                                                // the product number.
                                                Result = add_annex.IDSolutionAddPurchaseInvoice(xmlDoc, creditor_no, "");
                                                break;
                                            default:
                                                Result = add_annex.Default_add_buy_annex(xmlDoc, product_no);
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A malformed file or a failing handler is logged and
                                        // filed under Ignore, so one bad file does not stop the
                                        // rest of the batch.
                                        Log_files.DebugErrorDialoge("", ex);
                                        Result = DialogResult.Ignore;
                                    }
                                }
                                else
                                    Result = DialogResult.Ignore;
                            }


                        //OK === Done
                        //Cancel === Fejl / Til gennemsyn
                        //Ignore === Ignorer

                        FileInfo file_done_dir;

                        // OK goes to Done and Ignore goes to Ignore. Cancel and any other result
                        // send the file back to main_path, because new FileInfo(main_path) has
                        // main_path itself as FullName. From there the next get_files run moves it
                        // into Processing again.
                        if (Result == DialogResult.OK)
                            file_done_dir = new FileInfo(main_path + "\\Done\\");
                        else if (Result == DialogResult.Cancel)
                            file_done_dir = new FileInfo(main_path);
                        else if (Result == DialogResult.Ignore)
                            file_done_dir = new FileInfo(main_path + "\\Ignore\\");
                        else
                            file_done_dir = new FileInfo(main_path);

                        file_done_dir.Directory.Create();


                        // A file of the same name already in the target gets a random 0 to 9999
                        // prefix instead of being overwritten, as in get_files.
                        if (!File.Exists(file_done_dir.FullName + "\\" + xmlfile))
                            File.Move(main_path + "\\Processing\\" + xmlfile, file_done_dir.FullName + "\\" + xmlfile);
                        else
                        {
                            Random R = new Random();
                            File.Move(main_path + "\\Processing\\" + xmlfile, file_done_dir.FullName + "\\" + R.Next(10000) + "_" + xmlfile);
                        }



                    }
                }
            }
        }

        /// <summary>
        /// Matches both files and folders against the pattern and returns true when none match, so
        /// callers skip the listing for a folder with nothing to import.
        /// </summary>
        private static bool IsDirectoryEmpty(string path, string searchpattern)
        {
            return !Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
        }

    }
}
