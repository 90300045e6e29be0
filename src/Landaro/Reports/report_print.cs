/*
 * Finds FastReport .frx templates on disk, restores or creates them when they are missing, fills
 * them with data tables from the data layer and sends them to screen, printer, PDF archive or
 * mail. get_report_path turns report type, file-in-use mode, language and the two PDF flags into a
 * full template path. report_exist checks that same path and, if the file is absent, copies a
 * template from the _Org folder or a blank one. Each print_* method loads the template only when
 * report_exist returns true, registers its tables and parameters, and hands the report to
 * output_report. The MPS and work-order printers share the static wait form: they show it before
 * fetching data and close it before the template check.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SplashScreen;
using ToolLib;
using FastReport;
using FastReport.Export.Pdf;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.DAL;

namespace Landaro.Reports
{
    /// <summary>
    /// Has only static members, so every caller shares _runWaitForm and the GlobalVar settings read
    /// here; no per-instance state exists.
    /// </summary>
    public class report_print
    {
        /// <summary>
        /// The wait dialog shown by print_mps_print, print_mps_list and print_work_order. It is
        /// replaced on each call, so two of these prints running at once would share one reference.
        /// </summary>
        public static CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Builds the absolute template path as base directory + folder (es) + file stem (fs) +
        /// ".frx". FileInUse 0 points at the _Org originals, 1 at the standard copy, and 2 at a
        /// copy whose name is prefixed with GlobalVar.ActiveId. The PDF subfolder is chosen only
        /// when both _usePDF and _otherLayoutPDF are true.
        /// </summary>
        public static string get_report_path(string ReportName, int ReportType, int FileInUse, string ShortLang, bool _otherLayoutPDF, bool _usePDF)
        {
            string es = "";
            string fs = "";

            // The enum name of ReportType becomes the folder name, so a template file must sit in
            // a folder named exactly like the ReportTypes member. If the value is not a defined
            // member, GetName returns null and it concatenates as an empty folder name.
            string typeDesc = Enum.GetName(typeof(ReportTypes), ReportType);

            // The PDF branch differs from the non-PDF branch below only in that it can choose the
            // \PDF\ subfolder for modes 1 and 2; mode 0 is the same in both.
            if (_usePDF)
            {
                switch (FileInUse)
                {
                    // Originals are always read from the _Org tree, whatever the PDF flags say,
                    // and are never prefixed with ActiveId.
                    case 0:     //Orginal
                        es = @"\Reports\frx\_Org\" + typeDesc + @"\";
                        fs = ReportName + "_" + ShortLang;
                        break;
                    case 1:     //Standard
                        // With a separate PDF layout the standard template lives in a PDF
                        // subfolder, so a report can have one layout for printing and another for
                        // PDF output.
                        if (_otherLayoutPDF)
                        {
                            es = @"\Reports\frx\" + typeDesc + @"\PDF\";
                            fs = ReportName + "_" + ShortLang;
                        }
                        else if (!_otherLayoutPDF)
                        {
                            es = @"\Reports\frx\" + typeDesc + @"\";
                            fs = ReportName + "_" + ShortLang;

                        }
                        break;
                    // Mode 2 uses the same folders as mode 1 but a different file name, so each
                    // active id can keep its own variant next to the standard file.
                    case 2:     //Aktivment
                        if (_otherLayoutPDF)
                        {
                            es = @"\Reports\frx\" + typeDesc + @"\PDF\";
                        }
                        else if (!_otherLayoutPDF)
                        {
                            es = @"\Reports\frx\" + typeDesc + @"\";
                        }
                        // For example, ActiveId 7, ReportName "Invoice" and ShortLang "dk" give
                        // the stem "7_Invoice_dk".
                        fs = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;

                        break;
                }
            }
            else if (!_usePDF)
            {
                // Without _usePDF the \PDF\ subfolder is never chosen, even when the report has
                // another PDF layout.
                switch (FileInUse)
                {
                    case 0:     //Orginal
                        es = @"\Reports\frx\_Org\" + typeDesc + @"\";
                        fs = ReportName + "_" + ShortLang;
                        break;
                    case 1:     //Standard
                        es = @"\Reports\frx\" + typeDesc + @"\";
                        fs = ReportName + "_" + ShortLang;
                        break;
                    case 2:     //Aktivment
                        es = @"\Reports\frx\" + typeDesc + @"\";
                        fs = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;

                        break;
                }
            }

            // For example, type name "Sales", FileInUse 1, _usePDF and _otherLayoutPDF both true,
            // ReportName "Invoice" and ShortLang "en" give base +
            // \Reports\frx\Sales\PDF\Invoice_en.frx.
            string s = AppDomain.CurrentDomain.BaseDirectory;

            // A FileInUse value other than 0, 1 or 2 leaves es and fs empty, so the result is just
            // the base directory followed by ".frx".
            return s + es + fs + ".frx";
        }

        /// <summary>
        /// Overwrites the report's working template, and its PDF-layout copy if it has one, with
        /// the Danish _Org original after the user confirms. ReportId picks the report through
        /// report_detail. A report already in mode 0 is refused, because its path is the original
        /// itself.
        /// </summary>
        public static void replace_report_with_org(int ReportId, SqlDataAdapter da)
        {
            string languageDefault = "dk"; //Standard rapporter i Landaro er Dansk ikke bruger Val af Regnskabsprofil (regnskabsland)

            // rp supplies report_name, report_type, file_in_use and other_layout_to_PDF for the
            // path logic below. The language is fixed to "dk" rather than taken from the
            // accounting profile.
            report_detail rp = new report_detail(ReportId, null, null, null, null, languageDefault, "", da);

            // file_in_use 0 would make the target path equal the _Org source, so only modes 1 and
            // 2 proceed to the copy.
            if (rp.file_in_use != 0)
            {
                DialogResult result = MessageBox.Show("Ønsker du at overskrive " + rp.report_name + "\n\r med den orginale LANDARO version af " + rp.report_name + "?", "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    string typeDescription = Enum.GetName(typeof(ReportTypes), rp.report_type);
                    // The target is computed with _usePDF false, so it is the standard-folder file
                    // for mode 1, or the ActiveId-prefixed file for mode 2; the PDF-folder copy is
                    // handled separately further down.
                    string SrcReportFile = report_print.get_report_path(rp.report_name, rp.report_type, rp.file_in_use, "dk", rp.other_layout_to_PDF,false);
                    string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    // RepOrgPath is the source folder; the two standard paths are the possible
                    // targets and are created below if they do not exist.
                    string RepOrgPath = BaseDirectory + @"\Reports\frx\_Org\" + typeDescription + @"\";
                    string RepStandardPath = BaseDirectory + @"\Reports\frx\" + typeDescription + @"\";
                    string RepStandardPathPDF = BaseDirectory + @"\Reports\frx\" + typeDescription + @"\PDF\";
                    // The source file name always ends in "_dk", matching languageDefault,
                    // whatever language the target file uses.
                    string replacereport = rp.report_name + "_" + languageDefault;

                    //Opret folder hvis den ikke findes
                    if (!Directory.Exists(RepStandardPath)) Directory.CreateDirectory(RepStandardPath);
                    // Both target folders are created even when the report has no separate PDF
                    // layout, so the PDF folder may end up empty.
                    if (!Directory.Exists(RepStandardPathPDF)) Directory.CreateDirectory(RepStandardPathPDF);

                    // Without the _Org source nothing is copied and the user only gets a message;
                    // the existing working templates stay as they are.
                    if (File.Exists(Path.Combine(RepOrgPath, replacereport + ".frx")))
                    {
                        // The overwrite flag true replaces the current template silently once the
                        // user has said Yes. Path.Combine with one argument returns the path
                        // unchanged.
                        File.Copy(Path.Combine(RepOrgPath, replacereport + ".frx"), Path.Combine(SrcReportFile), true);
                        // A report with its own PDF layout also gets its PDF-folder copy reset, to
                        // the plain name without any ActiveId prefix, so both layouts start again
                        // from the same original.
                        if (rp.other_layout_to_PDF)
                        {
                            string repnameandpath = RepStandardPathPDF + replacereport + ".frx";
                            File.Copy(Path.Combine(RepOrgPath, replacereport + ".frx"), Path.Combine(repnameandpath), true);
                        }
                    }
                    else
                    {
                        // This is reached only after a Yes, so the user learns that the reset did
                        // nothing.
                        MessageBox.Show("Der findes ikke nogen orginal Landaro rapport for " + rp.report_name);
                    }
                }
            }
            else MessageBox.Show("Der er ikke muligt at erstatte en orginal Landaro rapport med en orginal Landaro rapport");

        }

        /// <summary>
        /// Returns true only when the report had no row and copy_report succeeded. An existing row
        /// gives false. Any exception is passed on to the caller.
        /// </summary>
        public static bool add_report_to_database(string ReportName, int DocumentType, SqlDataAdapter da)
        {
            bool ret = false;
            DataTable dt = new DataTable();

            try
            {
                // get_report_by_name gives one row per match; zero rows is the only case where
                // copy_report is tried.
                dt = db_reports_func.get_report_by_name(ReportName, DocumentType, da);
                if (dt.Rows.Count == 0) //Rapporten findes ikke i databasen
                {
                    // The 1 passed to copy_report is passed on unchanged; its result becomes the
                    // method's return value.
                    if (db_reports_func.copy_report(ReportName, 1, DocumentType, da)) ret = true;
                    else ret = false;
                }
            }
            catch
            {
                throw;
            }
            return ret;
        }

        /// <summary>
        /// Returns the text between the first "_" and the last "." of a file name. For example,
        /// "Invoice_dk.frx" gives IndexOf 7 + 1 = 8 and LastIndexOf 10, so Substring(8, 2) is "dk";
        /// "7_Invoice_dk.frx" gives "Invoice_dk", because only the first underscore counts.
        /// </summary>
        public static string get_report_suffix(string filename)
        {
            string s = "_";
            string e = ".";
            // With no "_" at all, IndexOf returns -1, so sIndex becomes 0 and the whole name
            // before the last dot comes back.
            int sIndex = filename.IndexOf(s) + s.Length;
            int eIndex = filename.LastIndexOf(e);
            // The name needs a "." after the first underscore; otherwise the length is negative
            // and Substring throws ArgumentOutOfRangeException.
            return filename.Substring(sIndex, eIndex - sIndex);
        }

        /// <summary>
        /// Returns false when no template is found and the user answers No, or when no blank file
        /// can be created. When the requested
        /// file is missing, it first copies the _Org template in ShortLang, and then the Danish
        /// one. If neither exists, it offers to register the report and copy _Blank.frx. Every
        /// caller loads the file only when this returns true.
        /// </summary>
        public static bool report_exist
            (
            string ReportName,
            int ReportType,
            int FileInUse,
            string ShortLang,
            bool _OtherLayoutPDF,
            bool _usePDF,
            SqlDataAdapter da
            )
        {
            // Danish is the fallback language when the _Org folder has no template in the
            // requested language.
            string ShortLang_Standard = "dk";
            // ret starts true, so an existing template returns true at once, without touching the
            // disk or asking anything.
            bool ret = true;
            string SrcReportFile = "";
            string typeDescription = Enum.GetName(typeof(ReportTypes), ReportType);

            // The same path builder as the print methods use, so the file this method checks or
            // creates is exactly the file the caller then loads.
            SrcReportFile = report_print.get_report_path
                    (
                    ReportName,
                    ReportType,
                    FileInUse,
                    ShortLang,
                    _OtherLayoutPDF,
                    _usePDF
                    );
            // Everything below runs only when the target template is missing.
            if (!File.Exists(SrcReportFile))
            {
                string RepStandardPath = "";
                // replacereport is the source stem in the requested language; replacereportdk is
                // the stem of the Danish fallback. Unlike the mode-2 target, neither has an
                // ActiveId prefix.
                string replacereport = ReportName + "_" + ShortLang;
                string replacereportdk = ReportName + "_" + ShortLang_Standard;
                string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // The _Org source folder; the second assignment below writes the same value again.
                string RepOrgPath = BaseDirectory + @"\Reports\frx\_Org\" + typeDescription + @"\";

                RepOrgPath = BaseDirectory + @"\Reports\frx\_Org\" + typeDescription + @"\";
                // Picks the folder of the target file the same way get_report_path does for modes
                // 1 and 2, so the created folder matches the folder of SrcReportFile. For mode 0
                // the target lies in the _Org tree instead, and this folder is created but not
                // used.
                if (_usePDF)
                {
                    if (_OtherLayoutPDF)
                    {
                        RepStandardPath = BaseDirectory + @"\Reports\frx\" + typeDescription + @"\PDF\";
                    }
                    else
                    {
                        RepStandardPath = BaseDirectory + @"\Reports\frx\" + typeDescription + @"\";
                    }
                }
                else
                {
                    RepStandardPath = BaseDirectory + @"\Reports\frx\" + typeDescription + @"\";
                }

                //Opret folder hvis den ikke findes
                if (!Directory.Exists(RepStandardPath)) Directory.CreateDirectory(RepStandardPath);

                // f records whether a usable source was found; the fallback and the blank-file
                // step below depend on it.
                Boolean f = File.Exists(Path.Combine(RepOrgPath, replacereport + ".frx"));

                // SrcReportFile is already an absolute path built from the base directory, so
                // Path.Combine returns it unchanged and the copy lands exactly where
                // get_report_path points.
                if (f == true) File.Copy(Path.Combine(RepOrgPath, replacereport + ".frx"), Path.Combine(RepStandardPath, SrcReportFile), true);

                else if ((f == false) && (ShortLang != ShortLang_Standard))
                {
                    // The Danish fallback is tried only when the requested language is not Danish
                    // already, since otherwise it would check the same file twice.
                    f = File.Exists(Path.Combine(RepOrgPath, replacereportdk + ".frx"));
                    if (f == true) File.Copy(Path.Combine(RepOrgPath, replacereportdk + ".frx"), Path.Combine(RepStandardPath, SrcReportFile), true);
                }

                // Reached when neither the language template nor the Danish one exists in _Org.
                if (f == false)
                {
                    // Yes leads to registering the report in the database and copying _Blank.frx
                    // as a start layout; No makes the method return false.
                    DialogResult result = MessageBox.Show("Der findes ingen rapportfiler med navnet: " + ReportName + "\n\rØnsker du at oprette en ny rapportfil", "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        // ret becomes false on Yes when add_report_to_database returns false and
                        // no blank file is copied.
                        if (add_report_to_database(ReportName, ReportType, da)) File.Copy(Path.Combine(BaseDirectory + @"\Reports\frx\_Org\", "_Blank.frx"), Path.Combine(RepStandardPath, SrcReportFile), true);
                        else ret = false;
                    }
                    else
                    {
                        // No template and no new file, so the caller must skip loading.
                        ret = false;
                    }
                }
            }
            // True means the template existed or was just created.
            return ret;
        }

        /// <summary>
        /// Sends an already loaded report to screen, printer or PDF. A null report does nothing.
        /// RepOutputType values other than the ones listed are ignored.
        /// </summary>
        public static void output_report(Report ThisReport, RepOutputType _typeOutput, report_detail _report_detail, string _doc_identification, bool _show_message_box)
        {
            // A null report ends the call without any output or message.
            if (ThisReport != null)
            {
                switch (_typeOutput)
                {
                    // Vis and Preview behave the same: they set the copy count and open the
                    // FastReport preview window.
                    case RepOutputType.Vis:
                    case RepOutputType.Preview:
                        // The copy count comes from the global setting, not from report_detail;
                        // for Print it is set again below.
                        ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                        ThisReport.Show();
                        break;
                    case RepOutputType.Print:
                        // When the report wants no printer dialog, the stored default printer is
                        // forced and the dialog is switched off. Otherwise the report's current
                        // PrintSettings decide, including any printer a POS method set before
                        // calling this.
                        if (!(_report_detail.printer_dialog))
                        {
                            ThisReport.PrintSettings.Printer = _report_detail.report_default_printer;
                            ThisReport.PrintSettings.ShowDialog = false;
                        }
                        // This is a global FastReport setting, so it stays in force for every
                        // later preview in the process, not just for this report.
                        FastReport.Utils.Config.PreviewSettings.TopMost = true;
                        ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                        ThisReport.Print();
                        break;
                    case RepOutputType.PDF_Arkiv:
                        // Prepare builds the pages before the export, as a prepared report is
                        // needed to write the PDF.
                        ThisReport.Prepare();
                        if (_report_detail.from_module == "") //Hvis hverken tilbud,faktura,kreditnota osv. er sat, sættes der 'file' som andet valg
                        {
                            // The caller's report_detail object is changed here, so after the call
                            // its from_module is "file" when it was empty before.
                            _report_detail.from_module = "file";
                        }

                        string ext = "pdf";
                        string _name = _report_detail.from_module; //fakura,tilbud,kreditnota osv.
                        // The folder is based on the current working directory, not on the
                        // application base directory used for templates, and is split by active id
                        // and module. For example, ActiveId 7 and module "faktura" give
                        // <cwd>\Doc\7\faktura\.
                        string PdfSaveDirectory = Directory.GetCurrentDirectory() + @"\Doc\" + GlobalVar.ActiveId + @"\" + _name + @"\";
                        // The default file stem is the document id plus the module, for example
                        // "1001_faktura".
                        string PdfSaveFile = _doc_identification + "_" + _name;
                        // ext is the constant "pdf", so this block runs on every PDF_Arkiv call.
                        if (ext == "pdf")
                        {
                            //If the directory doesn't already exist, create it
                            if (!Directory.Exists(PdfSaveDirectory)) Directory.CreateDirectory(PdfSaveDirectory);

                            //If the file exists already, a numbered file name is used
                            if (File.Exists(PdfSaveDirectory + PdfSaveFile + "." + ext))
                            {
                                // Existing files are never overwritten: with "1001_faktura.pdf"
                                // present, the loop tries "1001_1_faktura", then "1001_2_faktura",
                                // and so on, until it finds a free name.
                                int cnt = 1;
                                while (File.Exists(PdfSaveDirectory + PdfSaveFile + "." + ext))
                                {
                                    PdfSaveFile = _doc_identification + "_" + cnt.ToString() + "_" + _name;
                                    cnt++;
                                }

                            }


                            // Export settings: compressed, with embedded fonts, copying not
                            // permitted, and the module name and active company name written as
                            // title and author.
                            PDFExport PDF = new PDFExport();
                            PDF.AllowCopy = false;
                            PDF.Compressed = true;
                            PDF.EmbeddingFonts = true;
                            PDF.Creator = "Landaro Business+";
                            PDF.Title = _name;
                            PDF.Author = GlobalVar.ActiveCompanyName;
                            PDF.Producer = "Landaro Software ApS";

                            ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                            ThisReport.Export(PDF, PdfSaveDirectory + PdfSaveFile + "." + ext);
                            // The exporter is disposed only after a successful Export; if Export
                            // throws, the exception goes on to the caller.
                            PDF.Dispose();
                            // Every exported path is added to the shared GlobalVar.files_to_mail
                            // list, which is not cleared here, so the list grows across calls.
                            GlobalVar.files_to_mail.Add(PdfSaveDirectory + PdfSaveFile + "." + ext);

                            // POS and list callers pass false, so only callers that ask for it see
                            // the confirmation with the final file name and folder.
                            if (_show_message_box) MessageBoxLandaroUtil.Show("PDF Fil oprettet!", PdfSaveFile + "." + ext + " er oprettet!\n\nFilen findes i mappen\n( " + PdfSaveDirectory + " )", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    // Email runs the same steps as PDF_Arkiv and sends nothing itself; the file
                    // only reaches files_to_mail for later sending.
                    case RepOutputType.Email:
                        ThisReport.Prepare();

                        if (_report_detail.from_module == "") //Hvis hverken tilbud,faktura,kreditnota osv. er sat, sættes der 'file' som andet valg
                        {
                            _report_detail.from_module = "file";
                        }

                        string ext1 = "pdf";
                        string _name1 = _report_detail.from_module; //fakura,tilbud,kreditnota osv.
                        // Same folder layout as in PDF_Arkiv, so archived and mailed PDFs for one
                        // module end up in the same folder and share the numbering.
                        string PdfSaveDirectory1 = Directory.GetCurrentDirectory() + @"\Doc\" + GlobalVar.ActiveId + @"\" + _name1 + @"\";
                        string PdfSaveFile1 = _doc_identification + "_" + _name1;
                        if (ext1 == "pdf")
                        {
                            //If the directory doesn't already exist, create it
                            if (!Directory.Exists(PdfSaveDirectory1)) Directory.CreateDirectory(PdfSaveDirectory1);

                            //If the file exists already, a numbered file name is used
                            if (File.Exists(PdfSaveDirectory1 + PdfSaveFile1 + "." + ext1))
                            {
                                // Same numbering rule as in the PDF_Arkiv case.
                                int cnt = 1;
                                while (File.Exists(PdfSaveDirectory1 + PdfSaveFile1+ "." + ext1))
                                {
                                    PdfSaveFile1 = _doc_identification + "_" + cnt.ToString() + "_" + _name1;
                                    cnt++;
                                }
                            }

                            PDFExport PDF = new PDFExport();
                            PDF.AllowCopy = false;
                            PDF.Compressed = true;
                            PDF.EmbeddingFonts = true;
                            PDF.Creator = "Landaro Business+";
                            PDF.Title = _name1;
                            PDF.Author = GlobalVar.ActiveCompanyName;
                            PDF.Producer = "Landaro Software ApS";

                            // Copies, as in PDF_Arkiv, are set from the global setting just before
                            // the export.
                            ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                            ThisReport.Export(PDF, PdfSaveDirectory1 + PdfSaveFile1 + "." + ext1);
                            PDF.Dispose();
                            GlobalVar.files_to_mail.Add(PdfSaveDirectory1 + PdfSaveFile1 + "." + ext1);

                            if (_show_message_box) MessageBoxLandaroUtil.Show("PDF Fil oprettet!", PdfSaveFile1 + "." + ext1 + " er oprettet!\n\nFilen findes i mappen\n( " + PdfSaveDirectory1 + " )", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Prints a POS gift-card slip from the POS tables of id, passing the card number as the
        /// parameter giftCardNo. The output is always sent to the printer, and the method returns
        /// false only when an exception was caught and reported.
        /// </summary>
        public static bool print_pos_gift_card(report_detail RepDetail, string id, string _copyText, string _shortlang, string _giftCardNo, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                // The POS methods always print and ignore GlobalVar.PrintOutputTo, which the MPS
                // and work-order methods use instead.
                RepOutputType TypeOutput = RepOutputType.Print;

                // The using block disposes the report, including the prepared pages, once
                // output_report returns.
                using (Report report = new Report())
                {


                    DataTable FIRMINFO = new DataTable("FIRMINFO");
                    DataTable PosKart = new DataTable("PosKart");
                    DataTable PosLine = new DataTable("PosLine");
                    DataTable PosPayLine = new DataTable("PosPayLine");
                    
                    // All four tables are fetched before the template check, so the database is
                    // queried even when no template turns out to exist.
                    FIRMINFO = Landaro.DAL.db_firminfo_func.GetFirmInfo(da);
                    PosKart = Landaro.DAL.db_pos_func.GetPosKartForId(id, da);
                    PosLine = Landaro.DAL.db_pos_func.GetPosLineForId(id, da);
                    // The pay lines come from the variant without rounding, which the template
                    // then gets as PosPayLine.
                    PosPayLine = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da);


                    // _usePDF is false here, so the PDF subfolder is never used for POS slips,
                    // even for reports with a separate PDF layout.
                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        // Rebuilds the same path report_exist has just checked or created, so Load
                        // opens that file.
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        // The names given to RegisterData must match the data source names stored
                        // in the template, or GetDataSource below returns nothing to enable.
                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        report.RegisterData(PosKart, "PosKart");
                        report.RegisterData(PosLine, "PosLine");
                        report.RegisterData(PosPayLine, "PosPayLine");
                        // Registered sources are enabled explicitly, so that the template can bind
                        // to them.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("PosKart").Enabled = true;
                        report.GetDataSource("PosLine").Enabled = true;
                        report.GetDataSource("PosPayLine").Enabled = true;

                        // The connection string and currency go in as report parameters;
                        // ByttePenge is set to a fixed decimal zero.
                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        report.SetParameterValue("ByttePenge", 0.00m);
                        report.SetParameterValue("CopyText", _copyText);
                        // The template reads the card number from a parameter named giftCardNo;
                        // print_pos_committee fills the same parameter name.
                        report.SetParameterValue("giftCardNo", _giftCardNo);   //Added because of gavekort 

                        // An empty default printer leaves the printer and dialog settings stored
                        // in the template unchanged.
                        if (RepDetail.report_default_printer != "")
                        {
                            report.PrintSettings.Printer = RepDetail.report_default_printer;
                            report.PrintSettings.ShowDialog = false;
                        }
                        // A "copy" slip, in any casing, turns the print dialog back on even when a
                        // default printer was forced just above. A null _copyText throws here and
                        // ends in the catch.
                        if (_copyText.ToLower() == "copy")
                        {
                            report.PrintSettings.ShowDialog = true;
                        }
                        // The POS id is passed as document id, and the PDF message is off; with
                        // RepOutputType.Print neither of them is used.
                        report_print.output_report(report, TypeOutput, RepDetail, id, false);

                    }

                    // ret turns true even when report_exist returned false and nothing was
                    // printed, so true only means that no exception occurred.
                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                // Any failure from data fetch, template check, load or printing ends here: the
                // user sees the message, a log is written, and false comes back.
                ret = false;
                MessageBox.Show("Fejl: " + e.Message);
                // The second argument is a time stamp made from DateTime.Now.ToString(), with "/"
                // and spaces turned into "_" and ":" removed, so the text can be used in a file
                // name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPosReceipt (#PosReceipt)", e, "");
                return ret;
            }
        }


        /// <summary>
        /// Prints a POS receipt for id with the same tables and settings as print_pos_gift_card,
        /// without the giftCardNo parameter. It also returns true when no template was available.
        /// </summary>
        public static bool print_pos_receipt(report_detail RepDetail, string id, string _copyText, string _shortlang, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                RepOutputType TypeOutput = RepOutputType.Print;

                using (Report report = new Report())
                {


                    DataTable FIRMINFO = new DataTable("FIRMINFO");
                    DataTable PosKart = new DataTable("PosKart");
                    DataTable PosLine = new DataTable("PosLine");
                    DataTable PosPayLine = new DataTable("PosPayLine");
                    
                    FIRMINFO = Landaro.DAL.db_firminfo_func.GetFirmInfo(da);
                    // The card, lines and pay lines are all fetched for the same id, so the
                    // template relates them through that id.
                    PosKart = Landaro.DAL.db_pos_func.GetPosKartForId(id, da);
                    PosLine = Landaro.DAL.db_pos_func.GetPosLineForId(id, da);
                    PosPayLine = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da);


                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        // Loads the file that report_exist has just made sure of.
                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        report.RegisterData(PosKart, "PosKart");
                        report.RegisterData(PosLine, "PosLine");
                        report.RegisterData(PosPayLine, "PosPayLine");
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("PosKart").Enabled = true;
                        report.GetDataSource("PosLine").Enabled = true;
                        report.GetDataSource("PosPayLine").Enabled = true;

                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        report.SetParameterValue("ByttePenge", 0.00m);
                        // CopyText goes into the template as given; only the "copy" check below
                        // looks at it for case.
                        report.SetParameterValue("CopyText", _copyText);

                        if (RepDetail.report_default_printer != "")
                        {
                            report.PrintSettings.Printer = RepDetail.report_default_printer;
                            report.PrintSettings.ShowDialog = false;
                        }
                        // A "copy" receipt opens the print dialog, so the user can choose where
                        // the copy goes.
                        if (_copyText.ToLower() == "copy")
                        {
                            report.PrintSettings.ShowDialog = true;
                        }
                        report_print.output_report(report, TypeOutput, RepDetail, id, false);

                    }

                    // As in the other POS methods, true does not tell whether a template existed.
                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                ret = false;
                MessageBox.Show("Fejl: " + e.Message);
                // The log text names the receipt method, and the time stamp is made the same way
                // as in the gift-card method.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPosReceipt (#PosReceipt)", e, "");
                return ret;
            }
        }

        /// <summary>
        /// Prints a POS commission slip for id, like print_pos_receipt, but with _committeeNo in
        /// the parameter giftCardNo. It returns false only after an exception has been shown and
        /// logged.
        /// </summary>
        public static bool print_pos_committee(report_detail RepDetail, string id, string _copyText, string _committeeNo, string _shortlang, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                RepOutputType TypeOutput = RepOutputType.Print;

                using (Report report = new Report())
                {


                    DataTable FIRMINFO = new DataTable("FIRMINFO");
                    DataTable PosKart = new DataTable("PosKart");
                    DataTable PosLine = new DataTable("PosLine");
                    DataTable PosPayLine = new DataTable("PosPayLine");
                    
                    FIRMINFO = Landaro.DAL.db_firminfo_func.GetFirmInfo(da);
                    PosKart = Landaro.DAL.db_pos_func.GetPosKartForId(id, da);
                    PosLine = Landaro.DAL.db_pos_func.GetPosLineForId(id, da);
                    // The pay lines come from the variant without rounding, the same as in the
                    // receipt.
                    PosPayLine = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da);


                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        report.RegisterData(PosKart, "PosKart");
                        report.RegisterData(PosLine, "PosLine");
                        report.RegisterData(PosPayLine, "PosPayLine");
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("PosKart").Enabled = true;
                        report.GetDataSource("PosLine").Enabled = true;
                        report.GetDataSource("PosPayLine").Enabled = true;

                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                        report.SetParameterValue("ByttePenge", 0.00m);
                        report.SetParameterValue("CopyText", _copyText);
                        // The commission number goes into the parameter giftCardNo, so a
                        // commission template has to read that name.
                        report.SetParameterValue("giftCardNo", _committeeNo);  //added because of commission

                        if (RepDetail.report_default_printer != "")
                        {
                            report.PrintSettings.Printer = RepDetail.report_default_printer;
                            report.PrintSettings.ShowDialog = false;
                        }
                        // Like the receipt, a "copy" slip re-enables the print dialog after a
                        // default printer was set.
                        if (_copyText.ToLower() == "copy")
                        {
                            report.PrintSettings.ShowDialog = true;
                        }
                        report_print.output_report(report, TypeOutput, RepDetail, id, false);

                    }

                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                ret = false;
                MessageBox.Show("Fejl: " + e.Message);
                // Logged under the receipt label, with the same time stamp scheme.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPosReceipt (#PosReceipt)", e, "");
                return ret;
            }
        }

        /// <summary>
        /// Prints a template that gets only the company data, for example one laid out to trigger
        /// the cash drawer on the receipt printer. There is no document id and no "copy" handling,
        /// so the dialog setting depends only on the default printer and the template.
        /// </summary>
        public static bool print_pos_cash_drawer_open(report_detail RepDetail, string _shortlang, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                RepOutputType TypeOutput = RepOutputType.Print;

                using (Report report = new Report())
                {
                    DataTable FIRMINFO = new DataTable("FIRMINFO");

                    // Only the company table is needed, so this is the single query before the
                    // template check.
                    FIRMINFO = Landaro.DAL.db_firminfo_func.GetFirmInfo(da);

                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        // Only Firmaoplysninger is registered; a template that refers to other
                        // data sources gets no data for them.
                        report.GetDataSource("Firmaoplysninger").Enabled = true;

                        report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                        if (RepDetail.report_default_printer != "")
                        {
                            report.PrintSettings.Printer = RepDetail.report_default_printer;
                            report.PrintSettings.ShowDialog = false;
                        }
                        
                        // An empty document id is passed, as no POS record belongs to this print.
                        report_print.output_report
                            (
                            report,
                            TypeOutput,
                            RepDetail,
                            "",
                            false
                            );
                    }

                    // As in the other POS methods, true only means that no exception occurred.
                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                ret = false;
                MessageBox.Show("Fejl: " + e.Message);
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPosCashDrawerOpen (#PosCashDrawerOpen)", e, "");
                return ret;
            }
        }

        /// <summary>
        /// Prints one MPS (production) record, _hvd_id, to the output chosen in
        /// GlobalVar.PrintOutputTo. _finishTask picks between the temporary tables and the final
        /// tables. Serial numbers are split into a table of their own, and a company watermark is
        /// set on the first page when one is stored.
        /// </summary>
        public static bool print_mps_print(report_detail RepDetail, Int32 _hvd_id, int numberofcopies, string _shortlang, bool _finishTask, bool _show_message_box, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                // The global int is cast to RepOutputType, so a value outside the enum reaches
                // output_report's switch and produces no output.
                RepOutputType TypeOutput = (RepOutputType)(GlobalVar.PrintOutputTo);

                ReportDocTyper DoctypeName = 0;
                // The document type is converted through its string form to int; a value that does
                // not parse throws and ends in the catch. typer is the description text used in
                // the wait text.
                DoctypeName = (ReportDocTyper)(int.Parse(RepDetail.document_type.ToString()));
                string typer = DoctypeName.GetDescription();

                //Udskrift start
                #region Vis Wait dialog
                _runWaitForm = new CWaitFormSmall();
                // The wait form is shown before any data is fetched and closed again before
                // report_exist, which may open its own dialog.
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere " + typer + " UDSKRIFT.", 200);
                #endregion
                using (Report report = new Report())
                {
                    DataTable FIRMINFO = new DataTable();
                    DataTable PROD = new DataTable();
                    DataTable LIN = new DataTable();
                    DataTable EMP = new DataTable();
                    DataTable statuslist = new DataTable();


                    FIRMINFO = db_firminfo_func.GetFirmInfo(da);
                    // Open tasks are read from the temporary tables and finished ones from the
                    // final tables; both go to the same data source names.
                    if (!_finishTask)
                    {
                        PROD = db_mps_func.get_mps_table_tmp(_hvd_id, da);
                        LIN = db_mps_func.get_mps_line_tmp(_hvd_id, da);
                    }
                    else if (_finishTask)
                    {
                        PROD = db_mps_func.get_mps_table(_hvd_id, da);
                        LIN = db_mps_func.get_mps_line(_hvd_id, da);
                    }
                    EMP = db_employees_func.get_all_employees(da);
                    // The mps_status enum becomes a table registered as MpsStatus, so the template
                    // can look up status texts.
                    mps_status mpsstatus = 0;
                    statuslist = SystemEnums.EnumToDataTable((mpsstatus.GetType()));
                    #region Serienumre
                    // The Serienummer table has one non-null string column, Serienr, and gets one
                    // row per serial number.
                    DataTable SerieNumre = new DataTable();
                    SerieNumre.Clear();
                    SerieNumre.TableName = "Serienummer";

                    DataColumn dc = new DataColumn("Serienr");
                    dc.DataType = typeof(string);
                    dc.AllowDBNull = false;
                    SerieNumre.Columns.Add(dc);
                    SerieNumre.AcceptChanges();

                    // Serial numbers are split out only when exactly one production row came back;
                    // with zero or several rows the table stays empty but is still registered.
                    if (PROD.Rows.Count == 1)
                    {
                        if (PROD.Rows[0]["serial_number"] != System.DBNull.Value)
                        {
                            if (PROD.Rows[0]["serial_number"].ToString() != "")
                            {
                                string t = PROD.Rows[0]["serial_number"].ToString();

                                // The field holds serial numbers separated by "|": "A1|B2" gives
                                // two rows, "A1" and "B2", and "A1||B2" also gives an empty row in
                                // between.
                                string[] words = t.Split('|');
                                foreach (string s in words)
                                {
                                    DataRow newrow = SerieNumre.NewRow();
                                    newrow["Serienr"] = s;

                                    SerieNumre.Rows.Add(newrow);
                                    // AcceptChanges after each row marks the rows as unchanged; it
                                    // has no effect on what the report sees.
                                    SerieNumre.AcceptChanges();
                                }
                            }
                        }
                    }
                    #endregion

                    // These parameters are set before the template is loaded; StartDato is today
                    // and SlutDato one month later, both short-date strings in the current
                    // culture.
                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                    #region Luk Wait dialog
                    // Closed here on the normal path, so the form is gone before report_exist can
                    // ask the user anything.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    #endregion

                    // Without a template, and when the user declines to create one, nothing is
                    // loaded or sent, yet the method still returns true.
                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        report.RegisterData(PROD, "Produktion");
                        report.RegisterData(LIN, "Linjer");
                        report.RegisterData(EMP, "Medarbejder");
                        report.RegisterData(statuslist, "MpsStatus");
                        report.RegisterData(SerieNumre, "Serienummer");
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Produktion").Enabled = true;
                        report.GetDataSource("Linjer").Enabled = true;
                        report.GetDataSource("Medarbejder").Enabled = true;
                        report.GetDataSource("MpsStatus").Enabled = true;
                        report.GetDataSource("Serienummer").Enabled = true;
                        // The copy count comes from the numberofcopies argument instead of
                        // GlobalVar.PrintCopies; output_report overwrites it with the global value
                        // for preview, print and PDF output.
                        report.PrintSettings.Copies = numberofcopies;
                        //Udskrift slut

#region Watermark
                        var page = report.Pages.OfType<ReportPage>().First();
                        // The watermark is applied only when company data exists and its watermark
                        // column is not DBNull; it goes on the first ReportPage only.
                        if (page != null)
                        {
                            if (FIRMINFO.Rows.Count > 0)
                            {
                                if (FIRMINFO.Rows[0]["watermark"] != DBNull.Value)
                                {
                                    // The column is read as a byte array and decoded as an image;
                                    // bytes that are not an image make FromStream throw, which
                                    // ends in the catch.
                                    using (MemoryStream ms = new MemoryStream((Byte[])FIRMINFO.Rows[0]["watermark"]))
                                    using (Image fromStream = Image.FromStream(ms))
                                    {
                                        Watermark wm = new Watermark();
                                        wm.Enabled = true;
                                        // new Bitmap copies the pixels, so the watermark stays
                                        // usable after the stream and the decoded image are
                                        // disposed when the using blocks end.
                                        wm.Image = new Bitmap(fromStream);
                                        page.Watermark = wm;
                                    }
                                }
                            }
                        }
#endregion

                        // The MPS id, as a string, is the document id, which becomes the start of
                        // the PDF file name.
                        report_print.output_report(report, TypeOutput, RepDetail, _hvd_id.ToString(), _show_message_box);
                    }

                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                #region Luk Wait dialog
                // Closes the wait form when an exception was raised, so that it does not stay on
                // screen.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion

                MessageBox.Show("Fejl: " + e.Message);
                // Logged with the work-order label and the same time-stamp scheme as the other
                // methods.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", e, "");
                ret = false;
                return ret;
            }
        }

        /// <summary>
        /// Prints a list of MPS records after the user picks open, finished or all records in a
        /// dialog with three buttons. The list goes to the output chosen in GlobalVar.PrintOutputTo
        /// and has no serial-number or line tables.
        /// </summary>
        public static bool print_mps_list(report_detail RepDetail, int numberofcopies, string _shortlang, bool _show_message_box, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                RepOutputType TypeOutput = (RepOutputType)(GlobalVar.PrintOutputTo);

                ReportDocTyper DoctypeName = 0;
                DoctypeName = (ReportDocTyper)(int.Parse(RepDetail.document_type.ToString()));
                // typer only feeds the text of the wait form in this method.
                string typer = DoctypeName.GetDescription();

                //Udskrift start
                #region Vis Wait dialog
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere " + typer + " UDSKRIFT.", 200);
                #endregion
                using (Report report = new Report())
                {
                    DataTable FIRMINFO = new DataTable();
                    DataTable PROD = new DataTable();
                    DataTable PRODFinish = new DataTable();
                    DataTable EMP = new DataTable();
                    DataTable statuslist = new DataTable();


                    FIRMINFO = db_firminfo_func.GetFirmInfo(da);

                    //Show a Yes/No/Cancel dialog with own captions
                    #region MessageBox
                    MessageBoxButton_caption_Landaro MsgBoxCaption = new MessageBoxButton_caption_Landaro();
                    // Replaces the button texts for this one dialog: Yes reads open, No reads
                    // finished and Cancel reads all.
                    MsgBoxCaption.use_MessageBoxButtonYes_caption = true;
                    MsgBoxCaption.MessageBoxButtonYes_caption = "Åbne";
                    MsgBoxCaption.MessageBoxButtonNo_caption = "Afsluttede";
                    MsgBoxCaption.MessageBoxButtonCancel_caption = "Alle";

                    // The wait form is still shown while this dialog is open, as it is closed only
                    // further down.
                    DialogResult result = MessageBoxLandaroUtil.Show_caption("Udskrift!", "Vælg MPS status for denne udskrift?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MsgBoxCaption);
                    // No (finished) reads the final MPS table.
                    if (result == DialogResult.No)
                    {
                        PROD = db_mps_func.get_mps_table(da);
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // Yes (open) reads the temporary table.
                        PROD = db_mps_func.get_mps_table_tmp(da);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel (all) reads both tables and combines them through
                        // DataTableMergeRows; PROD is what gets registered, and the finished table
                        // is passed only when it has rows.
                        PROD = db_mps_func.get_mps_table_tmp(da);
                        PRODFinish = db_mps_func.get_mps_table(da);
                        if (PRODFinish.Rows.Count > 0) DbFunctionsAll.DataTableMergeRows(PRODFinish, PROD);
                    }

                    // use_MessageBoxButtonYes_caption was set to true above, so this reset call
                    // runs after every choice.
                    if (MsgBoxCaption.use_MessageBoxButtonYes_caption) MessageBoxLandaroUtil.nulstil_caption();

                    #endregion


                    EMP = db_employees_func.get_all_employees(da);

                    mps_status mpsstatus = 0;
                    // The status table is built from the mps_status enum, as in print_mps_print.
                    statuslist = SystemEnums.EnumToDataTable((mpsstatus.GetType()));



                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    // As in print_mps_print, the date range runs from today to one month later, as
                    // culture-formatted short dates.
                    report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                    #region Luk Wait dialog
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    #endregion

                    // As in the other printers, a missing template that the user declines to
                    // create skips the output, yet ret becomes true.
                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        report.RegisterData(PROD, "Produktion");
                        report.RegisterData(EMP, "Medarbejder");
                        report.RegisterData(statuslist, "MpsStatus");
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Produktion").Enabled = true;
                        report.GetDataSource("Medarbejder").Enabled = true;
                        report.GetDataSource("MpsStatus").Enabled = true;
                        // numberofcopies applies here but is replaced in output_report by
                        // GlobalVar.PrintCopies for preview, print and PDF output.
                        report.PrintSettings.Copies = numberofcopies;
                        //Udskrift slut

                        #region Watermark
                        var page = report.Pages.OfType<ReportPage>().First();
                        if (page != null)
                        {
                            if (FIRMINFO.Rows.Count > 0)
                            {
                                // The watermark comes from the first company row, with the same
                                // decoding and Bitmap copy as in print_mps_print.
                                if (FIRMINFO.Rows[0]["watermark"] != System.DBNull.Value)
                                {
                                    using (MemoryStream ms = new MemoryStream((Byte[])FIRMINFO.Rows[0]["watermark"]))
                                    using (Image fromStream = Image.FromStream(ms))
                                    {
                                        Watermark wm = new Watermark();
                                        wm.Enabled = true;
                                        wm.Image = new Bitmap(fromStream);
                                        page.Watermark = wm;
                                    }
                                }
                            }
                        }
                        #endregion


                        // There is no single document id for a list, so an empty id is passed and
                        // a PDF file name starts with "_".
                        report_print.output_report(report, TypeOutput, RepDetail, "", _show_message_box);
                    }

                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                #region Luk Wait dialog
                // Closes the wait form after an exception, as in print_mps_print.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion

                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", e, "");
                ret = false;
                return ret;
            }
        }

        /// <summary>
        /// Prints one work order, identified by its annex number _bilagsnr, from the temporary or
        /// the final tables. It also names the printed copies after the document type and the sign
        /// of the total: a negative invoice prints as a credit note and a positive credit note as
        /// an invoice.
        /// </summary>
        public static bool print_work_order(report_detail RepDetail, Int32 _bilagsnr, int numberofcopies, string _shortlang, bool _finishTask, bool _show_message_box, SqlDataAdapter da)
        {
            bool ret = false;

            try
            {
                string SrcReportFile = "";
                RepOutputType TypeOutput = (RepOutputType)(GlobalVar.PrintOutputTo);

                ReportDocTyper DoctypeName = 0;
                DoctypeName = (ReportDocTyper)(int.Parse(RepDetail.document_type.ToString()));
                // typer is both the wait-form text and the switch for the copy names below,
                // compared without regard to case.
                string typer = DoctypeName.GetDescription();

                //Udskrift start
                #region Vis Wait dialog
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere " + typer + " UDSKRIFT.", 200);
                #endregion
                using (Report report = new Report())
                {
                    DataTable FIRMINFO = new DataTable();
                    DataTable OPGHVD = new DataTable();
                    DataTable OPGLIN = new DataTable();
                    DataTable EMP = new DataTable();
                    DataTable statuslist = new DataTable();


                    FIRMINFO = db_firminfo_func.GetFirmInfo(da);
                    if (!_finishTask) 
                    {
                        // The 0 given to these queries is passed unchanged; the annex number picks
                        // the work order.
                        OPGHVD = db_work_order_func.get_opghvd_tmp_on_annex_no(0, _bilagsnr, da);
                        OPGLIN = db_work_order_func.get_opglin_tmp_on_annex_no(0, _bilagsnr, da);
                    }
                    else if (_finishTask)
                    {
                        OPGHVD = db_work_order_func.get_opghvd(0, _bilagsnr, da);
                        OPGLIN = db_work_order_func.get_opglin(0, _bilagsnr, da);
                    }
                    EMP = db_employees_func.get_all_employees(da);
                    // The OpgaveStatusTypes enum is turned into a table, registered as
                    // OpgaveStatus, for status texts in the template.
                    OpgaveStatusTypes typstatus = 0;
                    statuslist = SystemEnums.EnumToDataTable((typstatus.GetType()));

                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    report.SetParameterValue("StartDato", DateTime.Today.Date.ToShortDateString());
                    report.SetParameterValue("SlutDato", DateTime.Today.Date.AddMonths(1).ToShortDateString());
                    report.SetParameterValue("ByUser", GlobalVar._CurrentUser);

                    #region Luk Wait dialog
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    #endregion

                    if (report_exist
                        (
                        RepDetail.report_name,
                        RepDetail.report_type,
                        RepDetail.file_in_use,
                        _shortlang,
                        RepDetail.other_layout_to_PDF,
                        false,
                        da
                            ))
                    {
                        SrcReportFile = report_print.get_report_path
                            (
                            RepDetail.report_name,
                            RepDetail.report_type,
                            RepDetail.file_in_use,
                            _shortlang,
                            RepDetail.other_layout_to_PDF,
                            false
                            );

                        report.Load(SrcReportFile);
                        report.RegisterData(FIRMINFO, "Firmaoplysninger");
                        report.RegisterData(OPGHVD, "Opgaver");
                        report.RegisterData(OPGLIN, "OpgaveLinjer");
                        report.RegisterData(EMP, "Medarbejder");
                        report.RegisterData(statuslist, "OpgaveStatus");
                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Opgaver").Enabled = true;
                        report.GetDataSource("OpgaveLinjer").Enabled = true;
                        report.GetDataSource("Medarbejder").Enabled = true;
                        report.GetDataSource("OpgaveStatus").Enabled = true;
                        // The array has three slots; only indexes 1 and 2 are filled, and for
                        // types other than invoice or credit note all three stay null.
                        string[] s = new string[3];
                        // An invoice keeps its own name when the total is zero or more. For
                        // example, Ialt -250 switches it to "KREDITNOTA" and "KREDITNOTA KOPI".
                        if (typer.ToLower() == "faktura")
                        {
                            // The first header row must exist and Ialt must hold a decimal; an
                            // empty result or DBNull throws, and the method then returns false
                            // through the catch.
                            if ((decimal)OPGHVD.Rows[0]["Ialt"] >= (decimal)0)
                            {
                                s[1] = typer ?? "";
                                s[2] = typer + " KOPI";
                            }
                            else
                            {
                                s[1] = "KREDITNOTA";
                                s[2] = "KREDITNOTA KOPI";
                            }
                        }
                        else if (typer.ToLower() == "kreditnota")
                        {
                            // A credit note keeps its name only when the total is below zero; zero
                            // or more prints it as "FAKTURA" and "FAKTURA KOPI".
                            if ((decimal)OPGHVD.Rows[0]["Ialt"] < (decimal)0)
                            {
                                s[1] = typer ?? "";
                                s[2] = typer + " KOPI";
                            }
                            else
                            {
                                s[1] = "FAKTURA";
                                s[2] = "FAKTURA KOPI";
                            }
                        }
                        // The copy names are handed to FastReport together with the copy count set
                        // below.
                        report.PrintSettings.CopyNames = s;
                        // The template also gets the document type as text, passed through
                        // FirstCharToUpper.
                        report.SetParameterValue("DocType", typer.FirstCharToUpper());
                        // As in the MPS methods, output_report replaces this value with
                        // GlobalVar.PrintCopies for preview, print and PDF output.
                        report.PrintSettings.Copies = numberofcopies;
                        //Udskrift slut

                        #region Watermark
                        var page = report.Pages.OfType<ReportPage>().First();
                        if (page != null)
                        {
                            if (FIRMINFO.Rows.Count > 0)
                            {
                                if (FIRMINFO.Rows[0]["watermark"] != System.DBNull.Value)
                                {
                                    using (MemoryStream ms = new MemoryStream((Byte[])FIRMINFO.Rows[0]["watermark"]))
                                    using (Image fromStream = Image.FromStream(ms))
                                    {
                                        Watermark wm = new Watermark();
                                        wm.Enabled = true;
                                        wm.Image = new Bitmap(fromStream);
                                        page.Watermark = wm;
                                    }
                                }
                            }
                        }
                        #endregion



                        // The annex number becomes the document id, so an exported PDF is named
                        // like "1001_faktura.pdf" when from_module is "faktura".
                        report_print.output_report(report, TypeOutput, RepDetail, _bilagsnr.ToString(), _show_message_box);
                    }

                    ret = true;
                }
                return ret;
            }
            catch (Exception e)
            {
                #region Luk Wait dialog
                // Closes the wait form after an exception before the error is shown and logged.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion

                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_print.cs print_work_order (#print_work_order)", e, "");
                ret = false;
                return ret;
            }
        }

    }
}
