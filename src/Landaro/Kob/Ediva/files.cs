/*
 * Moves the .xml files waiting in the company's scan import folder into a Processing subfolder,
 * then reads each one and passes the parsed document to add_annex.EdivaAddPurchaseInvoice. The
 * DialogResult it returns decides where the file goes next: OK sends it to the after-loaded (or
 * Done) folder, Ignore to an Ignore subfolder, and any other value back to the import folder.
 * Empty or unreadable XML goes to Ignore without that call. set_EdivaExportData and
 * set_EdivaExportDataLine turn an Export/Data XML document into an EdivaExportData header with its
 * EdivaExportDataLine list, parsing dates and amounts from text. The remaining classes hold
 * supplier, account, VAT and currency values as plain strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Kob.BusinessLogic;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Kob.Ediva
{
    /// <summary>
    /// Header of one invoice read from an Export/Data element by set_EdivaExportData, with each
    /// numbered suffix matching a child element Field1 to Field26. Dates and amounts are already
    /// parsed, so a missing or unparsable value shows up here as DateTime.MinValue or 0 rather than
    /// as an error.
    /// </summary>
    public class EdivaExportData
    {
        /// <summary>
        /// Zero when the Id element is missing or does not parse as a whole number, e.g. "12a".
        /// </summary>
        public int Id { get; set; }
        public string Field1_Selskab { get; set; }
        public string Field2_Leverandørnummer { get; set; }
        public string Field3_Leverandørnavn { get; set; }
        public DateTime Field4_Fakturadato { get; set; }
        public DateTime Field5_Bogføringsdato { get; set; }
        public DateTime Field6_Forfaldsdato { get; set; }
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
        /// Stays null when the document has no Export/Data element; otherwise it is a list,
        /// possibly empty.
        /// </summary>
        public List<EdivaExportDataLine> DataLines { get; set; }
    }

    /// <summary>
    /// One posting line read from a DataLine element. Every text field is "" rather than null when
    /// its element is missing, while the amount must always parse (see set_EdivaExportDataLine).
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

    /// <summary>
    /// DataId is a public field, not a property, so each instance starts with the fixed value shown
    /// but can overwrite it. All other values are kept as strings with no parsing.
    /// </summary>
    public class EdivaImportSupplier
    {
        public int DataId = 2678;
        public string LeverandørNummer { get; set; }
        public string LeverandørNavn { get; set; }
        public string LeverandørSelskab { get; set; }
        public string LeverandørValuta { get; set; }
    }

    public class EdivaImportAccount
    {
        public int DataId = 2683;
        public string KontoNummer { get; set; }
        public string KontoNavn { get; set; }
        public string KontoMomskode { get; set; }
        public string KontoSelskab { get; set; }
    }

    public class EdivaImportVAT
    {
        public int DataId = 2690;
        public string MomskodeNummer { get; set; }
        public string MomskodeNavn { get; set; }
        public string MomskodeSats { get; set; }
        public string MomskodeSelskab { get; set; }
    }

    public class EdivaImportCurrency
    {
        public int DataId = 3195;
        public string ValutaKode { get; set; }
        public string ValutaNavn { get; set; }
        /// <summary>
        /// Kept as text, so any number conversion is left to whoever reads it.
        /// </summary>
        public string ValutaKurs { get; set; }
        public string ValutaSelskab { get; set; }
    }

    public class EdivaFiles
    {
        /// <summary>
        /// Entry point. It moves the waiting .xml files from the import folder into its Processing
        /// subfolder and then runs processing_files on them. Nothing happens when the import folder
        /// does not exist. The wait form receives progress text for each file, so it must be a live
        /// instance.
        /// </summary>
        public static void get_files(SplashScreen.CWaitFormSmall _runWaitForm)
        {

            Parameters.company_settings.settings = GlobalVar.ActiveId;

            string main_path = Parameters.company_settings.doc_scan_import_folder;

            string path_export = Parameters.company_settings.doc_scan_export_folder;

            string path_BilagA = Parameters.company_settings.doc_scan_document_folder;

            // Clears three shared GlobalVar values before the import, so a value set by an earlier
            // run does not carry into this one.
            Utilities.GlobalVar.split_char_oio_order_reference = "";
            Utilities.GlobalVar.start_char_oio_order_reference = "";
            Utilities.GlobalVar.put_line_to_module = "";

            if (System.IO.Directory.Exists(main_path) == true)
            {
                try
                {

                    // When the import folder holds no match, the move loop is skipped but
                    // processing_files still runs, so files left in Processing by an earlier run
                    // are still read.
                    if (IsDirectoryEmpty(main_path, "*.xml") == false)
                    {
                        //get all files from company import path.

                        string[] files = Directory.GetFiles(main_path, "*.xml").Select(path => Path.GetFileName(path)).ToArray();

                        int i = 0;

                        foreach (string _file in files)
                        {
                            // On Windows the three-letter pattern "*.xml" can also match longer
                            // extensions such as ".xmlx", so names are checked again here. The
                            // lower-casing lets "INV.XML" pass too.
                            if (_file.ToLower().Trim().EndsWith(".xml"))
                            {
                                // i++ is read before it is incremented, so the first file shows as
                                // "[0 / n]" and the last as "[n-1 / n]".
                                _runWaitForm.settext1("Kopier EDIVA filer til indlæsning [" + i++ + " / " + files.Length + "]");

                                // The trailing backslash makes Directory the Processing folder
                                // itself, so Create makes that folder. Without it, Create would
                                // target main_path instead.
                                FileInfo oio_import_processing_file = new FileInfo(main_path + @"\Processing\");
                                oio_import_processing_file.Directory.Create(); //If the directory already exists, this method does nothing

                                // Skips a name that is no longer present at the moment of the
                                // move.
                                if (File.Exists(main_path + @"\" + _file))
                                {
                                    //if file exist, but has the same name, add random numbers to the existing file
                                    if (File.Exists(oio_import_processing_file.FullName + @"\" + _file))
                                    {
                                        Random rnd = new Random();
                                        // Example: with "inv.xml" already in Processing, the new
                                        // file arrives as, say, "532_inv.xml". The prefix is a
                                        // single draw below 10000, and the prefixed name is not
                                        // checked before the move.
                                        File.Move(main_path + @"\" + _file, oio_import_processing_file.FullName + @"\" + rnd.Next(10000) + "_" + _file);
                                    }
                                    else
                                    {
                                        //If there is no conflict with the filename, put the .xml file to processing folder
                                        File.Move(main_path + @"\" + _file, oio_import_processing_file.FullName + @"\" + _file);
                                    }
                                }
                            }
                        }
                    }

                    // Runs after the move loop whether or not this call moved any file.
                    processing_files(main_path,_runWaitForm);
                }
                catch (Exception ex)
                {
                    // Any exception from listing, moving or processing ends the run. Files not yet
                    // handled stay where they are, and processing_files is skipped if the failure
                    // came during the move loop. The error is logged with the current time as
                    // text, its slashes and spaces turned into underscores and its colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_files (#get_files)", ex, "");
                }
            }
        }

        /// <summary>
        /// Reads each .xml file in Processing, hands it to add_annex.EdivaAddPurchaseInvoice and
        /// then moves it out of Processing to a folder chosen by the result. The method has no
        /// try/catch around the moves, so a failing File.Move propagates to the handler in
        /// get_files and stops the remaining files.
        /// </summary>
        private static void processing_files(string main_path, SplashScreen.CWaitFormSmall _runWaitForm)
        {
            if (System.IO.Directory.Exists(main_path + @"\Processing\") == true)
            {
                if (IsDirectoryEmpty(main_path + @"\Processing\", "*.xml") == false)
                {
                    string[] files = Directory.GetFiles(main_path + @"\Processing\", "*.xml").Select(path => Path.GetFileName(path)).ToArray();

                    int i = 0;
                    // Starts as Cancel, the value that sends a file back to main_path.
                    DialogResult dr = DialogResult.Cancel;

                    foreach (string _file in files)
                    {
                        _runWaitForm.settext1("Indlæser Ediva [" + i++ + " / " + files.Length + "]");

                        if (File.Exists(main_path + @"\Processing\" + _file))
                        {
                            //if the xml file not is empty.
                            using (StreamReader sr = new StreamReader(main_path + @"\Processing\" + _file, true))
                            {
                                if (sr.EndOfStream == false)
                                {
                                    //try Read the xml file
                                    try
                                    {
                                        // Any exception from loading or from
                                        // EdivaAddPurchaseInvoice lands in the catch below, so the
                                        // file goes to Ignore instead of stopping the loop.
                                        var oio_import_data_filexml = System.Xml.Linq.XDocument.Load(sr);

                                        // OK moves the file to the after-loaded folder, Cancel
                                        // moves it back to the import folder, Ignore moves it to
                                        // the Ignore subfolder, and any other value also returns
                                        // it to the import folder.
                                        dr = add_annex.EdivaAddPurchaseInvoice(oio_import_data_filexml);
                                    }
                                    catch (System.Exception)
                                    {
                                        // The exception is dropped without being logged; only the
                                        // move to Ignore records the failure.
                                        dr = DialogResult.Ignore;
                                    }
                                }
                                else
                                {
                                    //the file is empty. put the file in the ignore folder
                                    dr = DialogResult.Ignore;
                                }
                            }
                        }

                        //If the UBL xml file is added.

                        string add_pdf_to_arkade_if_exist_after_loaded = Parameters.company_settings.doc_scan_after_loaded_folder;

                        // An empty or missing setting falls back to main_path plus "\Done\"; the
                        // trailing backslash matters for the folder creation below.
                        if (String.IsNullOrEmpty(add_pdf_to_arkade_if_exist_after_loaded))
                        {
                            add_pdf_to_arkade_if_exist_after_loaded = main_path + @"\Done\";
                        }

                        FileInfo move_to_folder;

                        if (dr == DialogResult.OK)
                        {
                            //Move file finish
                            move_to_folder = new FileInfo(add_pdf_to_arkade_if_exist_after_loaded);
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            // A FileInfo on main_path without a trailing backslash treats the
                            // folder as a file name, so FullName is main_path itself. The file
                            // returns to the import folder, where the next get_files run picks it
                            // up again.
                            move_to_folder = new FileInfo(main_path);
                        }
                        else if (dr == DialogResult.Ignore)
                        {
                            //if Xml was not to read data, move file to ignore folder
                            move_to_folder = new FileInfo(main_path + @"\Ignore\");
                        }
                        else
                        {
                            move_to_folder = new FileInfo(main_path);
                        }

                        // Directory is the folder part of the path. For a path ending in a
                        // backslash that is the target folder itself; for main_path it is the
                        // parent. A configured after-loaded folder therefore needs a trailing
                        // backslash to be created here.
                        move_to_folder.Directory.Create();

                        // If the target folder already holds this name, a random prefix below
                        // 10000 is added, e.g. "4711_inv.xml", drawn again until the prefixed
                        // name is free.
                        if (!File.Exists(move_to_folder.FullName + @"\" + _file))
                        {
                            File.Move(main_path + @"\Processing\" + _file, move_to_folder.FullName + @"\" + _file);
                        }
                        else
                        {
                            //if file exist, but has the same name, add random numbers to the moved file
                            Random rnd = new Random();
                            string target_name;
                            do
                            {
                                target_name = move_to_folder.FullName + @"\" + rnd.Next(10000) + "_" + _file;
                            }
                            while (File.Exists(target_name));

                            File.Move(main_path + @"\Processing\" + _file, target_name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when path holds no file or folder whose name matches searchpattern. The path must
        /// exist, or the enumeration throws.
        /// </summary>
        private static bool IsDirectoryEmpty(string path, string searchpattern)
        {
            // Any stops at the first match, so a large folder is not listed in full.
            return !Directory.EnumerateFileSystemEntries(path, searchpattern).Any();
        }

        /// <summary>
        /// Builds one EdivaExportData from the first Data element found under any Export element.
        /// Each header value is the text of the first child with the matching name, or "" when that
        /// child is missing. Lines are then read from every DataLine under every Data element. A
        /// document with two Data elements therefore gets the header of the first and the lines of
        /// both. With no Data element, the result keeps default values and null DataLines.
        /// </summary>
        public static Ediva.EdivaExportData set_EdivaExportData(System.Xml.Linq.XDocument _XDocument)
        {
            EdivaExportData _returnResult = new EdivaExportData();

            try
            {
                if (_XDocument.Descendants("Export").Descendants("Data").Any() == true)
                {
                    var cbc = (from data in _XDocument.Descendants("Export").Descendants("Data")
                               select new
                               {
                                   // Casting an XElement to string gives its whole text content,
                                   // including the text of any nested elements.
                                   _Id = data.Elements("Id").Any() ? (string)data.Elements("Id").First() : "",
                                   _Field1 = data.Elements("Field1").Any() ? (string)data.Elements("Field1").First() : "", //Selskab
                                   _Field2 = data.Elements("Field2").Any() ? (string)data.Elements("Field2").First() : "", //Leverandørnummer
                                   _Field3 = data.Elements("Field3").Any() ? (string)data.Elements("Field3").First() : "", //Leverandørnavn
                                   _Field4 = data.Elements("Field4").Any() ? (string)data.Elements("Field4").First() : "", //Fakturadato
                                   _Field5 = data.Elements("Field5").Any() ? (string)data.Elements("Field5").First() : "", //Bogføringsdato
                                   _Field6 = data.Elements("Field6").Any() ? (string)data.Elements("Field6").First() : "", //Forfaldsdato
                                   _Field7 = data.Elements("Field7").Any() ? (string)data.Elements("Field7").First() : "", //Nettobeløb
                                   _Field8 = data.Elements("Field8").Any() ? (string)data.Elements("Field8").First() : "", //Momsbeløb
                                   _Field9 = data.Elements("Field9").Any() ? (string)data.Elements("Field9").First() : "", //Fakturabeløb
                                   _Field10 = data.Elements("Field10").Any() ? (string)data.Elements("Field10").First() : "", //Valuta
                                   _Field11 = data.Elements("Field11").Any() ? (string)data.Elements("Field11").First() : "", //Fakturanummer
                                   _Field12 = data.Elements("Field12").Any() ? (string)data.Elements("Field12").First() : "", //Type
                                   _Field13 = data.Elements("Field13").Any() ? (string)data.Elements("Field13").First() : "", //Betalingsid
                                   _Field14 = data.Elements("Field14").Any() ? (string)data.Elements("Field14").First() : "", //Kasserabat
                                   _Field15 = data.Elements("Field15").Any() ? (string)data.Elements("Field15").First() : "", //Bilagsnummer
                                   _Field16 = data.Elements("Field16").Any() ? (string)data.Elements("Field16").First() : "", //Field16
                                   _Field17 = data.Elements("Field17").Any() ? (string)data.Elements("Field17").First() : "", //Field17
                                   _Field18 = data.Elements("Field18").Any() ? (string)data.Elements("Field18").First() : "", //Field18
                                   _Field19 = data.Elements("Field19").Any() ? (string)data.Elements("Field19").First() : "", //Field19
                                   _Field20 = data.Elements("Field20").Any() ? (string)data.Elements("Field20").First() : "", //Field20
                                   _Field21 = data.Elements("Field21").Any() ? (string)data.Elements("Field21").First() : "", //Field21
                                   _Field22 = data.Elements("Field22").Any() ? (string)data.Elements("Field22").First() : "", //Bogføringsbeskrivelse
                                   _Field23 = data.Elements("Field23").Any() ? (string)data.Elements("Field23").First() : "", //Field23
                                   _Field24 = data.Elements("Field24").Any() ? (string)data.Elements("Field24").First() : "", //Field24
                                   _Field25 = data.Elements("Field25").Any() ? (string)data.Elements("Field25").First() : "", //Field25
                                   _Field26 = data.Elements("Field26").Any() ? (string)data.Elements("Field26").First() : "", //Field26
                               }).First();

                    //Id,
                    int.TryParse(cbc._Id, out int _Id);
                    _returnResult.Id = _Id;
                    _returnResult.Field1_Selskab = cbc._Field1;
                    _returnResult.Field2_Leverandørnummer = cbc._Field2;
                    _returnResult.Field3_Leverandørnavn = cbc._Field3;
                    // Dates parse in the current culture. Text that does not parse, including the
                    // "" of a missing element, leaves DateTime.MinValue with no error.
                    DateTime.TryParse(cbc._Field4, out DateTime _Field4);
                    _returnResult.Field4_Fakturadato = _Field4;
                    DateTime.TryParse(cbc._Field5, out DateTime _Field5);
                    _returnResult.Field5_Bogføringsdato = _Field5;
                    DateTime.TryParse(cbc._Field6, out DateTime _Field6);
                    _returnResult.Field6_Forfaldsdato = _Field6;
                    // Amounts also follow the current culture and allow group separators. For
                    // example, "1234,50" reads as 1234.50 under a Danish culture but as 123450
                    // under en-US. Unparsable text gives 0.
                    decimal.TryParse(cbc._Field7, out decimal _Field7);
                    _returnResult.Field7_Nettobeløb = _Field7;
                    decimal.TryParse(cbc._Field8, out decimal _Field8);
                    _returnResult.Field8_Momsbeløb = _Field8;
                    decimal.TryParse(cbc._Field9, out decimal _Field9);
                    _returnResult.Field9_Fakturabeløb = _Field9;
                    _returnResult.Field10_Valuta = cbc._Field10;
                    _returnResult.Field11_Fakturanummer = cbc._Field11;
                    _returnResult.Field12_Type = cbc._Field12;
                    _returnResult.Field13_Betalingsid = cbc._Field13;
                    _returnResult.Field14_Kasserabat = cbc._Field14;
                    _returnResult.Field15_Bilagsnummer = cbc._Field15;
                    _returnResult.Field16 = cbc._Field16;
                    _returnResult.Field17 = cbc._Field17;
                    _returnResult.Field18 = cbc._Field18;
                    _returnResult.Field19 = cbc._Field19;
                    _returnResult.Field20 = cbc._Field20;
                    _returnResult.Field21 = cbc._Field21;
                    _returnResult.Field22_Bogføringsbeskrivelse = cbc._Field22;
                    _returnResult.Field23 = cbc._Field23;
                    _returnResult.Field24 = cbc._Field24;
                    _returnResult.Field25 = cbc._Field25;
                    _returnResult.Field26 = cbc._Field26;

                    // Reads lines from the whole document, not only from the Data element used for
                    // the header above.
                    _returnResult.DataLines = set_EdivaExportDataLine(_XDocument);
                }
            }
            catch (Exception ex)
            {
                // An error here is logged and thrown on, so no partly read invoice is booked.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "import.cs set_EdivaExportData (#EDIVA)", ex, "");
                throw;
            }

            return _returnResult;
        }

        /// <summary>
        /// Collects every DataLine below any Export/Data path, in document order, and returns an
        /// empty list when there are none. The query is lazy and only runs in the foreach, so
        /// errors raised while reading lines land in the catch below. When set_EdivaExportData is
        /// the caller, it logs and rethrows the same exception again.
        /// </summary>
        public static List<EdivaExportDataLine> set_EdivaExportDataLine(System.Xml.Linq.XDocument _XDocument)
        {
            List<EdivaExportDataLine> _returnResult = new List<EdivaExportDataLine>();

            try
            {
                if (_XDocument.Descendants("Export").Descendants("Data").Descendants("DataLine").Any() == true)
                {
                    var cbc = (from data in _XDocument.Descendants("Export").Descendants("Data").Descendants("DataLine")
                               select new
                               {
                                   _Field1 = data.Elements("Field1").Any() ? (string)data.Elements("Field1").First() : "",
                                   _Field2 = data.Elements("Field2").Any() ? (string)data.Elements("Field2").First() : "", //Kontonummer
                                   _Field3 = data.Elements("Field3").Any() ? (string)data.Elements("Field3").First() : "", //Kontonavn
                                   _Field4 = data.Elements("Field4").Any() ? (string)data.Elements("Field4").First() : "",
                                   _Field5 = data.Elements("Field5").Any() ? (string)data.Elements("Field5").First() : "", //Momskode
                                   _Field6 = data.Elements("Field6").Any() ? (string)data.Elements("Field6").First() : "", //Beløb
                                   _Field7 = data.Elements("Field7").Any() ? (string)data.Elements("Field7").First() : "", //Tekst
                                   _Field8 = data.Elements("Field8").Any() ? (string)data.Elements("Field8").First() : "",

                               });

                    // Each pass evaluates one DataLine and parses its amount. A failure on any
                    // line discards the lines collected before it, because the list is never
                    // returned.
                    foreach (var cb in cbc)
                    {
                        _returnResult.Add(new EdivaExportDataLine
                        {
                            Field1 = string.IsNullOrEmpty(cb._Field1) ? "" : cb._Field1,
                            Field2_KontoNummer = string.IsNullOrEmpty(cb._Field2) ? "" : cb._Field2,
                            Field3_Kontonavn = string.IsNullOrEmpty(cb._Field3) ? "" : cb._Field3,
                            Field4 = string.IsNullOrEmpty(cb._Field4) ? "" : cb._Field4,
                            Field5_Momskode = string.IsNullOrEmpty(cb._Field5) ? "" : cb._Field5,
                            Field6_Beløb = decimal.Parse(cb._Field6),
                            Field7_Tekst = string.IsNullOrEmpty(cb._Field7) ? "" : cb._Field7,
                            Field8 = string.IsNullOrEmpty(cb._Field8) ? "" : cb._Field8
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and thrown on, so no partial line list is returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_Invoice_AllowanceCharge)", ex, "");
                // Rethrowing with throw keeps the original stack trace for the caller.
                throw;
            }

            return _returnResult;
        }
    }
}
