/*
 * Moves XML exports from the configured import folder into a Processing subfolder, then reads each
 * one as an XDocument and passes it to add_annex.EdivaAddPurchaseInvoice. The DialogResult that
 * comes back decides where the file goes next: the after-loaded folder, back to the import folder,
 * or an Ignore subfolder. get_files has to run first because it does the move and then calls
 * processing_files itself. set_EdivaExportData and set_EdivaExportDataLine turn the Export/Data
 * element and its DataLine children into EdivaExportData and EdivaExportDataLine objects. Folder
 * paths come from Parameters.company_settings, and the loader text is shown on the WaitFormSmall
 * passed in.
 */
using Landaro.ThirdParty;
using Landaro.ThirdParty.OIO_Purchase;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Landaro.ThirdParty.Ediva
{
    class data
    {
    }

    /// <summary>
    /// Invoice header as filled by set_EdivaExportData, where each FieldN property comes from the
    /// element of the same name under Data. A missing element leaves a string as "", a date as
    /// DateTime.MinValue and an amount as 0. When no Export/Data element exists, every property
    /// keeps its type default.
    /// </summary>
    public class EdivaExportData
    {
        /// <summary>
        /// Stays 0 when the Id element is missing or is not an integer.
        /// </summary>
        public int Id { get; set; }
        public string Field1_Selskab { get; set; }
        public string Field2_Leverandørnummer { get; set; }
        public string Field3_Leverandørnavn { get; set; }
        /// <summary>
        /// The three dates are parsed with the current culture, so the same text can give different
        /// days on machines set to different cultures.
        /// </summary>
        public DateTime Field4_Fakturadato { get; set; }
        public DateTime Field5_Bogføringsdato { get; set; }
        public DateTime Field6_Forfaldsdato { get; set; }
        /// <summary>
        /// The three header amounts are parsed with decimal.TryParse and the current culture, and
        /// an unreadable amount becomes 0 without any error.
        /// </summary>
        public decimal Field7_Nettobeløb { get; set; }
        public decimal Field8_Momsbeløb { get; set; }
        public decimal Field9_Fakturabeløb { get; set; }
        public string Field10_Valuta { get; set; }
        public string Field11_Fakturanummer { get; set; }
        public string Field12_Type { get; set; }
        public string Field13_Betalingsid { get; set; }
        public string Field14_Kasserabat { get; set; }
        public string Field15_Bilagsnummer { get; set; }
        public string Field16 { get; set; }
        public string Field17 { get; set; }
        public string Field18 { get; set; }
        public string Field19 { get; set; }
        public string Field20 { get; set; }
        public string Field21 { get; set; }
        public string Field22_Bogføringsbeskrivelse { get; set; }
        public string Field23 { get; set; }
        public string Field24 { get; set; }
        public string Field25 { get; set; }
        public string Field26 { get; set; }

        /// <summary>
        /// Holds one entry per DataLine in document order. It is an empty list when there are no
        /// lines, and it stays null when the document has no Export/Data element, because it is
        /// only assigned inside that branch.
        /// </summary>
        public List<EdivaExportDataLine> DataLines { get; set; }
    }

    /// <summary>
    /// One account line read by set_EdivaExportDataLine. Every string is "" when its element is
    /// missing, while the amount must parse or the whole read throws.
    /// </summary>
    public class EdivaExportDataLine
    {
        public string Field1 { get; set; }
        public string Field2_KontoNummer { get; set; }
        public string Field3_Kontonavn { get; set; }
        public string Field4 { get; set; }
        public string Field5_Momskode { get; set; }
        public decimal Field6_Beløb { get; set; }
        public string Field7_Tekst { get; set; }
        public string Field8 { get; set; }
    }

    public class EdivaImportSupplier
    {
        public string LeverandørNummer { get; set; }
        public string LeverandørNavn { get; set; }
        public string LeverandørSelskab { get; set; }
        public string LeverandørValuta { get; set; }

        /// <summary>
        /// Each of the four import record classes starts every instance with its own fixed DataId.
        /// It is a writable field, not a property.
        /// </summary>
        public int DataId = 2678;
    }

    public class EdivaImportAccount
    {
        public string KontoNummer { get; set; }
        public string KontoNavn { get; set; }
        public string KontoMomskode { get; set; }
        public string KontoSelskab { get; set; }

        public int DataId = 2683;
    }

    public class EdivaImportVAT
    {
        public string MomskodeNummer { get; set; }
        public string MomskodeNavn { get; set; }
        public string MomskodeSats { get; set; }
        public string MomskodeSelskab { get; set; }

        public int DataId = 2690;
    }

    public class EdivaImportCurrency
    {
        public string ValutaKode { get; set; }
        public string ValutaNavn { get; set; }
        public string ValutaKurs { get; set; }
        public string ValutaSelskab { get; set; }

        public int DataId = 3195;
    }

    public class EdivaFiles
    {
    /// <summary>
    /// Does nothing when the import folder does not exist. Any exception from the moves or from
    /// processing_files is logged by email and swallowed, so the caller never sees it.
    /// processing_files runs even when no new files arrived, so files left in Processing by an
    /// earlier interrupted run are picked up.
    /// </summary>
    public static void get_files(WaitFormSmall _runWaitForm)
    {
        // The settings selector is set to the active id before the folder paths below are read
        // from the same settings object.
        Parameters.company_settings.settings = GlobalVar.ActiveId;

        string main_path = Parameters.company_settings.ediva_import_folder;
        string eDocument_path = Parameters.company_settings.ediva_document_folder;
        string export_path = Parameters.company_settings.ediva_export_folder;


        GlobalVar.split_char_oio_order_reference = "";
        GlobalVar.start_char_oio_order_reference = "";

        if (System.IO.Directory.Exists(main_path))
        {
            try
            {
                    // A pattern with a three-letter extension also matches longer extensions on
                    // Windows, so a.xmlbak is listed here. The EndsWith check inside the loop then
                    // skips it.
                    if (!IsDirectoryEmpty(main_path, "*.xml"))
                    {
                        var files = System.IO.Directory.GetFiles(main_path, "*.xml")
                                    .Select(path => System.IO.Path.GetFileName(path)).ToArray();


                        // The counter is increased after it is shown, so with 3 files the text
                        // reads 0 / 3, 1 / 3, 2 / 3.
                        var index = 0;
                        foreach (string file in files)
                        {
                            if (file.ToLower().Trim().EndsWith(".xml"))
                            {
                                _runWaitForm.SetLoaderText("Kopier EDIVA filer til indlæsning [" + index++ + " / " + files.Length + "]");

                                // The trailing backslash makes Directory point at Processing
                                // itself, and Create does nothing if the folder already exists.
                                // FullName keeps the trailing backslash, so the joined paths
                                // contain a double backslash, which Windows accepts.
                                System.IO.FileInfo Processing_dir = new System.IO.FileInfo(main_path + "\\" + "Processing" + "\\");
                                Processing_dir.Directory.Create();

                                // Guards against a file that disappeared between the listing and
                                // the move.
                                if (System.IO.File.Exists(main_path + "\\" + file))
                                {
                                    // A name clash gets one random 0 to 9999 prefix that is not
                                    // checked again. If that name is also taken, Move throws, the
                                    // outer catch logs it, and the remaining files and
                                    // processing_files are skipped for this run.
                                    if (System.IO.File.Exists(Processing_dir.FullName + "\\" + file))
                                    {
                                        Random random = new Random();

                                        System.IO.File.Move(main_path + "\\" + file, Processing_dir.FullName + "\\" + random.Next(10000) + "_" + file);
                                    }
                                    else
                                    {
                                        System.IO.File.Move(main_path + "\\" + file, Processing_dir.FullName + "\\" + file);
                                    }
                                }
                            }

                        }
                    }


                processing_files(main_path, _runWaitForm);
            }
            catch (Exception ex)
            {
                // The timestamp is made usable as a name: slashes and spaces become underscores
                // and colons are removed.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_files (#get_files)", ex, "");
            }
        }
    }
    /// <summary>
    /// Reads every XML in Processing, lets EdivaAddPurchaseInvoice decide the result, and moves the
    /// file out of Processing. Exceptions from the moves are not caught here and reach the catch in
    /// get_files.
    /// </summary>
    private static void processing_files(string main_path, WaitFormSmall _runWaitForm)
    {
        if (System.IO.Directory.Exists(main_path + "\\" + "Processing" + "\\"))
        {
            if (!IsDirectoryEmpty(main_path + "\\" + "Processing" + "\\", "*.xml"))
            {
                var files = System.IO.Directory.GetFiles(main_path + "\\" + "Processing" + "\\", "*.xml")
                            .Select(path => System.IO.Path.GetFileName(path)).ToArray();

                var index = 0;
                // Starts as Cancel and is not reset per file. Every branch where the file exists
                // assigns it, so a carried-over value only matters for a file that vanished before
                // the check below.
                System.Windows.Forms.DialogResult DialogResult = System.Windows.Forms.DialogResult.Cancel;
                foreach (string file in files)
                {
                    _runWaitForm.SetLoaderText("Indlæser Ediva [" + index++ + " / " + files.Length + "]");

                    if (System.IO.File.Exists(main_path + "\\" + "Processing" + "\\" + file))
                    {
                        // The reader picks the encoding from a byte order mark, or UTF-8 when
                        // there is none, before XDocument sees the text. The using block closes
                        // the file before the move below, which is needed because an open handle
                        // makes File.Move fail.
                        using (var reader = new System.IO.StreamReader(main_path + "\\" + "Processing" + "\\" + file, true))
                        {
                            // An empty file is sent to Ignore without being parsed.
                            if (!reader.EndOfStream)
                            {
                                try
                                {
                                    // A parse error or any exception thrown while adding the
                                    // invoice shows a debug dialog and marks the file Ignore, so
                                    // one bad file does not stop the loop.
                                    var xDocument = XDocument.Load(reader);
                                    DialogResult = add_annex.EdivaAddPurchaseInvoice(xDocument);
                                }
                                catch(Exception ex)
                                {
                                    Log_files.DebugErrorDialoge("", ex);
                                    DialogResult = System.Windows.Forms.DialogResult.Ignore;
                                }


                            }
                            else
                            {
                                DialogResult = System.Windows.Forms.DialogResult.Ignore;
                            }
                        }
                    }

                    // Read again for every file. When the setting is null or empty, loaded files
                    // go to a Done subfolder of the import folder.
                    string path_after_loaded = Parameters.company_settings.ediva_after_loaded_folder;

                    if (string.IsNullOrEmpty(path_after_loaded))
                    {
                        path_after_loaded = main_path + "\\" + "Done" + "\\";
                    }

                    System.IO.FileInfo directory;

                    // OK goes to the after-loaded folder, and Ignore goes to the Ignore subfolder.
                    // Cancel and any other result go back to the import folder, where the next
                    // get_files call moves them into Processing and tries them again.
                    if (DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // The setting should end with a backslash. Without one, Directory is its
                        // parent, so Create makes only the parent while the move still targets the
                        // setting's folder.
                        directory = new System.IO.FileInfo(path_after_loaded);
                    }
                    else if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // main_path has no trailing backslash, but it is known to exist, so the
                        // parent that Create makes already exists and FullName is the import
                        // folder itself.
                        directory = new System.IO.FileInfo(main_path);
                    }
                    else if (DialogResult == System.Windows.Forms.DialogResult.Ignore)
                    {
                        directory = new System.IO.FileInfo(main_path + "\\" + "Ignore" + "\\");
                    }
                    else
                    {
                        directory = new System.IO.FileInfo(main_path);
                    }

                    directory.Directory.Create();

                    // If the target name is taken the file gets a random 0 to 9999 prefix,
                    // drawn again until the prefixed name is free.
                    if (!System.IO.File.Exists(directory.FullName + "\\" + file))
                    {
                        System.IO.File.Move(main_path + "\\" + "Processing" + "\\" + file, directory.FullName + "\\" + file);
                    }
                    else
                    {
                        Random random = new Random();

                        string target_name;
                        do
                        {
                            target_name = directory.FullName + "\\" + random.Next(10000) + "_" + file;
                        }
                        while (System.IO.File.Exists(target_name));

                        // The source is always the Processing copy, because files are only ever
                        // read from there.
                        System.IO.File.Move(main_path + "\\" + "Processing" + "\\" + file, target_name);
                    }


                }

            }

        }
    }

    /// <summary>
    /// True when no file or folder matches the pattern, so a folder named x.xml also counts as an
    /// entry. Throws when the path does not exist, which is why both callers check Directory.Exists
    /// first.
    /// </summary>
    private static bool IsDirectoryEmpty(string path, string searchpattern)
    {
        return !System.IO.Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
    }

        /// <summary>
        /// Reads the invoice header from Export/Data and returns an object, even for an empty
        /// document; an account line that cannot be read throws.
        /// </summary>
        public static EdivaExportData set_EdivaExportData(XDocument _XDocument)
        {
            EdivaExportData EdivaExportData = new EdivaExportData();
            try
            {
                // Descendants finds Export and Data at any depth, but only by names without a
                // namespace. A document with a default namespace matches nothing and yields the
                // empty object.
                if (_XDocument.Descendants("Export").Descendants("Data").Any())
                {
                    // Only direct children named Field1 to Field26 are read, by case-sensitive
                    // name. An element that is present but empty also gives "". If several Data
                    // elements exist, First takes the header from the first one only.
                    var values = _XDocument.Descendants("Export").Descendants("Data")
                                 .Select(data => new
                                 {
                                     _Id = data.Elements("Id").Any() ? (string)data.Elements("Id").First() : "",
                                     _Field1 = data.Elements("Field1").Any() ? (string)data.Elements("Field1").First() : "",
                                     _Field2 = data.Elements("Field2").Any() ? (string)data.Elements("Field2").First() : "",
                                     _Field3 = data.Elements("Field3").Any() ? (string)data.Elements("Field3").First() : "",
                                     _Field4 = data.Elements("Field4").Any() ? (string)data.Elements("Field4").First() : "",
                                     _Field5 = data.Elements("Field5").Any() ? (string)data.Elements("Field5").First() : "",
                                     _Field6 = data.Elements("Field6").Any() ? (string)data.Elements("Field6").First() : "",
                                     _Field7 = data.Elements("Field7").Any() ? (string)data.Elements("Field7").First() : "",
                                     _Field8 = data.Elements("Field8").Any() ? (string)data.Elements("Field8").First() : "",
                                     _Field9 = data.Elements("Field9").Any() ? (string)data.Elements("Field9").First() : "",
                                     _Field10 = data.Elements("Field10").Any() ? (string)data.Elements("Field10").First() : "",
                                     _Field11 = data.Elements("Field11").Any() ? (string)data.Elements("Field11").First() : "",
                                     _Field12 = data.Elements("Field12").Any() ? (string)data.Elements("Field12").First() : "",
                                     _Field13 = data.Elements("Field13").Any() ? (string)data.Elements("Field13").First() : "",
                                     _Field14 = data.Elements("Field14").Any() ? (string)data.Elements("Field14").First() : "",
                                     _Field15 = data.Elements("Field15").Any() ? (string)data.Elements("Field15").First() : "",
                                     _Field16 = data.Elements("Field16").Any() ? (string)data.Elements("Field16").First() : "",
                                     _Field17 = data.Elements("Field17").Any() ? (string)data.Elements("Field17").First() : "",
                                     _Field18 = data.Elements("Field18").Any() ? (string)data.Elements("Field18").First() : "",
                                     _Field19 = data.Elements("Field19").Any() ? (string)data.Elements("Field19").First() : "",
                                     _Field20 = data.Elements("Field20").Any() ? (string)data.Elements("Field20").First() : "",
                                     _Field21 = data.Elements("Field21").Any() ? (string)data.Elements("Field21").First() : "",
                                     _Field22 = data.Elements("Field22").Any() ? (string)data.Elements("Field22").First() : "",
                                     _Field23 = data.Elements("Field23").Any() ? (string)data.Elements("Field23").First() : "",
                                     _Field24 = data.Elements("Field24").Any() ? (string)data.Elements("Field24").First() : "",
                                     _Field25 = data.Elements("Field25").Any() ? (string)data.Elements("Field25").First() : "",
                                     _Field26 = data.Elements("Field26").Any() ? (string)data.Elements("Field26").First() : ""
                                 }).First();


                    int Id = 0;
                    // TryParse sets Id to 0 on failure, so the initial value is not what protects
                    // against bad text.
                    int.TryParse(values._Id, out Id);
                    EdivaExportData.Id = Id;

                    EdivaExportData.Field1_Selskab = values._Field1;
                    EdivaExportData.Field2_Leverandørnummer = values._Field2;
                    EdivaExportData.Field3_Leverandørnavn = values._Field3;


                    DateTime FDatoTime;
                    // On failure, TryParse sets the result to DateTime.MinValue.
                    DateTime.TryParse(values._Field4, out FDatoTime);
                    EdivaExportData.Field4_Fakturadato = FDatoTime;

                    DateTime BDatoTime;
                    DateTime.TryParse(values._Field5, out BDatoTime);
                    EdivaExportData.Field5_Bogføringsdato = BDatoTime;

                    DateTime FoDatoTime;
                    DateTime.TryParse(values._Field6, out FoDatoTime);
                    EdivaExportData.Field6_Forfaldsdato = FoDatoTime;

                    decimal Nettobeløb = 0;
                    // The default number style allows group separators. Under a culture where "."
                    // is the group separator, the text 1250.50 parses as 125050.
                    decimal.TryParse(values._Field7, out Nettobeløb);
                    EdivaExportData.Field7_Nettobeløb = Nettobeløb;

                    decimal Momsbeløb = 0;
                    decimal.TryParse(values._Field8, out Momsbeløb);
                    EdivaExportData.Field8_Momsbeløb = Momsbeløb;

                    decimal Fakturabeløb = 0;
                    decimal.TryParse(values._Field9, out Fakturabeløb);
                    EdivaExportData.Field9_Fakturabeløb = Fakturabeløb;

                    EdivaExportData.Field10_Valuta = values._Field10;
                    EdivaExportData.Field11_Fakturanummer = values._Field11;
                    EdivaExportData.Field12_Type = values._Field12;
                    EdivaExportData.Field13_Betalingsid = values._Field13;
                    EdivaExportData.Field14_Kasserabat = values._Field14;
                    EdivaExportData.Field15_Bilagsnummer = values._Field15;
                    EdivaExportData.Field16 = values._Field16;
                    EdivaExportData.Field17 = values._Field17;
                    EdivaExportData.Field18 = values._Field18;
                    EdivaExportData.Field19 = values._Field19;
                    EdivaExportData.Field20 = values._Field20;
                    EdivaExportData.Field21 = values._Field21;
                    EdivaExportData.Field22_Bogføringsbeskrivelse = values._Field22;
                    EdivaExportData.Field23 = values._Field23;
                    EdivaExportData.Field24 = values._Field24;
                    EdivaExportData.Field25 = values._Field25;
                    EdivaExportData.Field26 = values._Field26;
                    // The line list is read from the whole document, not only from the first Data
                    // element that gave the header.
                    EdivaExportData.DataLines = set_EdivaExportDataLine(_XDocument);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "import.cs set_EdivaExportData (#EDIVA)", ex, "");
                // The exception is rethrown with its stack after the email, so callers still have
                // to handle it.
                throw;
            }


            return EdivaExportData;
        }

        /// <summary>
        /// Collects DataLine elements at any depth below any Data under any Export and returns an
        /// empty list when there are none. A DataLine nested inside two Data or two Export elements
        /// is returned once for each enclosing pair.
        /// </summary>
        public static List<EdivaExportDataLine> set_EdivaExportDataLine(XDocument _XDocument)
        {
            List<EdivaExportDataLine> EdivaExportDataLines = new List<EdivaExportDataLine>();
            try
            {
                if (_XDocument.Descendants("Export").Descendants("Data").Descendants("DataLine").Any())
                {
                    var lines = _XDocument.Descendants("Export").Descendants("Data").Descendants("DataLine")
                                 .Select(data => new
                                 {
                                     _Field1 = data.Elements("Field1").Any() ? (string)data.Elements("Field1").First() : "",
                                     _Field2 = data.Elements("Field2").Any() ? (string)data.Elements("Field2").First() : "",
                                     _Field3 = data.Elements("Field3").Any() ? (string)data.Elements("Field3").First() : "",
                                     _Field4 = data.Elements("Field4").Any() ? (string)data.Elements("Field4").First() : "",
                                     _Field5 = data.Elements("Field5").Any() ? (string)data.Elements("Field5").First() : "",
                                     _Field6 = data.Elements("Field6").Any() ? (string)data.Elements("Field6").First() : "",
                                     _Field7 = data.Elements("Field7").Any() ? (string)data.Elements("Field7").First() : "",
                                     _Field8 = data.Elements("Field8").Any() ? (string)data.Elements("Field8").First() : ""
                                 }).ToList();

                    foreach (var _export in lines)
                    {
                        // Field6_Beløb is parsed with decimal.Parse, unlike the header amounts: an
                        // empty or non-numeric amount on any line throws, the catch below logs it
                        // and throws it on, so no partial line list is returned.
                        EdivaExportDataLines.Add(new EdivaExportDataLine()
                        {
                            Field1 = string.IsNullOrEmpty(_export._Field1) ? "" : _export._Field1,
                            Field2_KontoNummer = string.IsNullOrEmpty(_export._Field2) ? "" : _export._Field2,
                            Field3_Kontonavn = string.IsNullOrEmpty(_export._Field3) ? "" : _export._Field3,
                            Field4 = string.IsNullOrEmpty(_export._Field4) ? "" : _export._Field4,
                            Field5_Momskode = string.IsNullOrEmpty(_export._Field5) ? "" : _export._Field5,
                            Field6_Beløb = decimal.Parse(_export._Field6),
                            Field7_Tekst = string.IsNullOrEmpty(_export._Field7) ? "" : _export._Field7,
                            Field8 = string.IsNullOrEmpty(_export._Field8) ? "" : _export._Field8
                        });
                    }
                }

            }
            catch (Exception ex)
            {
                // When this runs through set_EdivaExportData, its catch logs the same exception
                // again, so one bad line sends two log emails.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_Invoice_AllowanceCharge)", ex, "");
                throw;
            }

            return EdivaExportDataLines;
        }

    }
}
