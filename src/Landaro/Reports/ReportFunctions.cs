/*
 * Turns FastReport templates into previews, printouts, PDF files and CSV files, and archives
 * exported PDFs in the database. get_report_path builds the .frx path for a template, and
 * report_exist makes sure that file is there by copying an original from the _Org folder or, after
 * asking, a blank template. GenerateReport loads a template, using a path it gets from
 * ReportDetail, into a Report and can attach it to a designer control. The output methods add the
 * company watermark and export below Doc\<ActiveId>. They then either hand the bytes to DBReports
 * and the document history and delete the files, or leave the files on disk and list them in
 * GlobalVar.files_to_mail. Shared settings come from GlobalVar and InMemoryLists, and the only
 * instance state is the report type that ReportToCSVFile uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Export.Pdf;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using ToolLib;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Reports
{
    /// <summary>
    /// Each instance keeps the report type it was constructed with, and ReportToCSVFile reads
    /// it.
    /// </summary>
    public class ReportFunctions
    {
        /// <summary>
        /// Holds the report type set by the constructor. It stays 0 when the constructor cannot
        /// read it, and ReportToCSVFile passes it to GenerateReport to pick the template's type
        /// folder.
        /// </summary>
        private int _reporttype;
        public static WaitFormSmall _runWaitForm;

        /// <summary>
        /// Rapport klassse til at udskrive, gemme og mailrapporter i
        /// </summary>
        public ReportFunctions(ReportDetailData RepDetail, Boolean edit = false, Boolean create = false)
        {
            // A failure reading RepDetail.ReportType, such as a null RepDetail, is logged with a
            // timestamp stripped of slashes, spaces and colons and is not rethrown, so the
            // instance is still created.
            try
            {
                // This sets the report type that this instance later passes to GenerateReport.
                _reporttype = RepDetail.ReportType;
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", ex, ""); }
        }

        /// <summary>
        /// Gemmer rapporter til databasen
        /// </summary>
        /// <param name="reports">Her sendes rapportfilen "Reports"</param>
        /// <param name="file_type">Typen af fil ( pdf, ... )</param>
        public int ReportToDatabase(Report reports, string doc_id, string doc_group, string doc_name, int doc_copies, string file_type, string sent_to, int from_id = 0, string from_id_tablename = "", int mailform_id = 0)
        {
            // Copy captions for the print settings: slot 0 is the caption of the main export and
            // slot 1 the caption of the copy. A null doc_name gives an empty caption in slot 0 and
            // " KOPI" alone in slot 1.
            string[] _copyNames = new string[3];
            _copyNames[0] = doc_name??"";
            _copyNames[1] = doc_name + " KOPI";
            string curr_path = AppDomain.CurrentDomain.BaseDirectory;
            // Exports go to Doc/<ActiveId>/<doc_group>/ under the application folder, and the name
            // is doc_id, an underscore and doc_name. For example doc_id "15" and doc_name
            // "faktura" give 15_faktura.pdf, and the copy becomes 15_faktura_copy.pdf.
            string filepath = curr_path + "/Doc/" + GlobalVar.ActiveId + "/" + doc_group + "/";
            string filename = doc_id + "_" + doc_name;
            int lastUploadedInt;

            // Only the pdf type is exported here, while the archive step below always reads the
            // file back from the same path.
            if (file_type == "pdf")
            {
                if (!Directory.Exists(filepath)) System.IO.Directory.CreateDirectory(filepath);

                PDFExport pdfExport = new PDFExport();
                pdfExport.AllowCopy = false;
                pdfExport.Compressed = true;
                pdfExport.EmbeddingFonts = true;
                pdfExport.Creator = "Landaro ERP";
                pdfExport.Title = doc_name.FirstCharToUpper();
                pdfExport.Author = GlobalVar.ActiveCompanyName;
                pdfExport.Producer = "Landaro Software";

                // Captions and the DocType parameter are set before Prepare so the prepared pages
                // show them.
                reports.PrintSettings.CopyNames = _copyNames;
                reports.SetParameterValue("DocType", doc_name.FirstCharToUpper());
                        // The report is prepared again before the copy export below, so the
                        // changed caption and parameter apply there.
                        reports.Prepare();
                reports.Export(pdfExport, filepath + filename + "." + file_type);

                if (doc_copies > 1)
                {
                    // Moving the " KOPI" caption into slot 0 makes the second export carry it, and
                    // Copies = 1 keeps that file to a single copy.
                    _copyNames[0] = _copyNames[1];
                    reports.PrintSettings.CopyNames = _copyNames;
                    reports.SetParameterValue("DocType", doc_name.FirstCharToUpper());
                    reports.PrintSettings.Copies = 1;

                    PDFExport pdfExport2 = new PDFExport();
                    pdfExport2.AllowCopy = false;
                    pdfExport2.Compressed = true;
                    pdfExport2.EmbeddingFonts = true;
                    pdfExport2.Creator = "Landaro ERP";
                    pdfExport2.Title = doc_name.FirstCharToUpper() + " kopi";
                    pdfExport2.Author = GlobalVar.ActiveCompanyName;
                    pdfExport2.Producer = "Landaro Software";
                    reports.Prepare();
                    reports.Export(pdfExport2, filepath + filename + "_copy." + file_type);
                }
            }

            // Stays 0 when archiving fails, so the method returns 0 instead of a file id in that
            // case.
            lastUploadedInt = 0;
            try
            {
                byte[] lastUploadedFile = file_tools.File_to_byte_path(filepath + filename + "." + file_type);
                var dbr = new DBReports();
                // The main file is archived with parent id 0 and its new id is kept. The copy is
                // archived with that id as its parent, which links the two rows.
                lastUploadedInt = dbr.AddReportFile(doc_group, filename + "." + file_type, lastUploadedFile, 0, sent_to, false, from_id, from_id_tablename, mailform_id);

                if (doc_copies > 1)
                {
                    byte[] lastUploadedFile2 = file_tools.File_to_byte_path(filepath + filename + "_copy." + file_type);
                    var dbr2 = new DBReports();
                    dbr2.AddReportFile(doc_group, filename + "_copy." + file_type, lastUploadedFile2, lastUploadedInt, sent_to, false, from_id, from_id_tablename, mailform_id);
                }
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase (#ReportToDatabase)", ex, "");
            }
            finally
            {
                // The exported files are removed both after a successful upload and after a
                // failure, so only the database row remains.
                System.IO.File.Delete(filepath + filename + "." + file_type);
                if (doc_copies > 1) { System.IO.File.Delete(filepath + filename + "_copy." + file_type); }
            }

            return lastUploadedInt;
        }

        /// <summary>
        /// Exports one PDF of an order document and, depending on the document kind and
        /// _saveToMail, archives it and writes a document-history entry. It returns the archive id
        /// only when the file was archived for mail, and 0 otherwise.
        /// </summary>
        public int ReportToDatabaseOrderDoc(Report reports, string doc_id, string doc_group, string doc_name, int doc_copies, string file_type, string sent_to, int from_id, string from_id_tablename, int mailform_id, string _konto_link, int _FakHvd_id, bool _saveToMail, DocHistoryDocTypes _DocHistoryDocTypes, string _bilagsNr)
        {
            int lastUploadedInt = 0;
            FastReport.Design.StandardDesigner.DesignerControl fr_designer = new FastReport.Design.StandardDesigner.DesignerControl();

            string[] _copyNames = new string[3];
            _copyNames[0] = doc_name ?? "";
            _copyNames[1] = doc_name + " KOPI";
            string curr_path = AppDomain.CurrentDomain.BaseDirectory;
            string filepath = curr_path + "/Doc/" + GlobalVar.ActiveId + "/" + doc_group + "/";
            // _bilagsNr comes first in the name: _bilagsNr "2", doc_id "15" and doc_name "faktura"
            // give 2-15_faktura.pdf, and the history title below becomes "faktura 2-15".
            string filename = _bilagsNr + "-" + doc_id + "_" + doc_name;

            if (file_type == "pdf")
            {
                if (!Directory.Exists(filepath)) System.IO.Directory.CreateDirectory(filepath);

                PDFExport pdfExport = new PDFExport();
                pdfExport.AllowCopy = false;
                pdfExport.Compressed = true;
                pdfExport.EmbeddingFonts = true;
                pdfExport.Creator = "Landaro ERP";
                pdfExport.Title = doc_name.FirstCharToUpper();
                pdfExport.Author = GlobalVar.ActiveCompanyName;
                pdfExport.Producer = "Landaro Software";

                reports.PrintSettings.CopyNames = _copyNames;
                reports.SetParameterValue("DocType", doc_name.FirstCharToUpper());
                fr_designer.RefreshLayout();
                reports.Prepare();
                reports.Export(pdfExport, filepath + filename + "." + file_type);
            }

            try
            {
                byte[] lastUploadedFile = file_tools.File_to_byte_path(filepath + filename + "." + file_type);
                // The document kind picks the history module: Salgsfakturaer, Salgsordre and
                // Salgstilbud link to Debitor, and Indkøbsordre and Kreditorfakturaer link to
                // Kreditor. Any other kind records nothing, although the exported file is still
                // read and then deleted.
                switch (_DocHistoryDocTypes)
                {
                    case DocHistoryDocTypes.Salgsfakturaer:
                    case DocHistoryDocTypes.Salgsordre:
                    case DocHistoryDocTypes.Salgstilbud:
                        // Only the mail path stores the file with DBReports and sets the return
                        // value. Both paths keep the PDF bytes in the history entry, with a text
                        // saying whether the file was mailed to sent_to or printed.
                        if (_saveToMail)
                        {
                            var dbr = new DBReports();
                            lastUploadedInt = dbr.AddReportFile(doc_group, filename + "." + file_type, lastUploadedFile, 0, sent_to, false, from_id, from_id_tablename, mailform_id);
                            BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Sendt " + doc_name + " på PDF til Mail: " + sent_to, lastUploadedFile, _FakHvd_id);
                        }
                        else 
                        {
                            BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Udskrevet " + doc_name + " på printer", lastUploadedFile, _FakHvd_id);
                        }
                        break;
                    
                    case DocHistoryDocTypes.Indkøbsordre:
                    case DocHistoryDocTypes.Kreditorfakturaer:
                        if (_saveToMail)
                        {
                            var dbr = new DBReports();
                            lastUploadedInt = dbr.AddReportFile(doc_group, filename + "." + file_type, lastUploadedFile, 0, sent_to, false, from_id, from_id_tablename, mailform_id);
                            BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Kreditor, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Sendt " + doc_name + " på PDF til Mail: " + sent_to, lastUploadedFile, _FakHvd_id);
                        }
                        else
                        {
                            BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Kreditor, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Udskrevet " + doc_name + " på printer", lastUploadedFile, _FakHvd_id);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabaseOrderDoc (#ReportToDatabaseOrderDoc)", ex, "");
            }
            finally
            {
                // The temporary PDF is deleted whether or not archiving succeeded.
                System.IO.File.Delete(filepath + filename + "." + file_type);
            }

            return lastUploadedInt;
        }

        /// <summary>
        /// <param name="DocNo">Skal angives med det ID som rapporten er defineret ud fra (fakturanr, ordrenr, mm)</param>
        /// <param name="FileInUse">Skal angives med en integer: 0 for standardfil, 1 for eksternfil (anden styles mappe), 2 for firma origanalfil</param>
        /// <param name="FileType">Skal angives med en string (csv, ...)</param>
        /// <param name="FileNameFrom">Hvis der ønskes at gemme med et helt specielt navn stil, angives det her</param>
        /// </summary>
        public void ReportToCSVFile(string ReportName, string DocGroup, int DocType, int DocNo, int Copies, int FileInUse, string ShortLang, string FileType, string FileNameFrom, Boolean OtherLayoutPDF)
        {
            // The designer control receives the loaded report from GenerateReport and is refreshed
            // after the data and parameters change.
            Report fr_report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl fr_designer = new FastReport.Design.StandardDesigner.DesignerControl();

            //--------------------------
            ReportDocTyper thisType = new ReportDocTyper();//standard must be speciefied
            // DocType is cast to ReportDocTyper, and that value's description text becomes the
            // DocType report parameter set further down.
            thisType = (ReportDocTyper)int.Parse(DocType.ToString());
            string _doctype = SystemEnums.GetDescription(thisType);

            //--------------------------
            //Filterdatabase
            DBFinansKonti dbFin = new DBFinansKonti();
            DataTable finKonti = new DataTable();

            DBFinansposter dbFinansposter = new DBFinansposter();
            DataTable finPosterTable = new DataTable();

            // Report names are matched by substring, so any name containing FinansPosterExp or
            // FinansKartotekExp gets that data. Other names load their template without these
            // tables.
            if (ReportName.Contains("FinansPosterExp"))
            {
                // The date dialog starts on the fiscal year from GlobalVar.FromYear to
                // GlobalVar.ToYear, with both check boxes hidden. A text that is not a date makes
                // Convert.ToDateTime throw before the dialog opens.
                SelectFromToDates Datut = new SelectFromToDates();
                Datut.dtpListStartDate.DateTime = Convert.ToDateTime(GlobalVar.FromYear).Date;
                Datut.lbl_from_date.Text = "Fra dato";
                Datut.dtpListSlutDate.DateTime = Convert.ToDateTime(GlobalVar.ToYear).Date;
                Datut.lbl_to_date.Text = "Til dato";
                Datut.cb_01.Visible = false;
                Datut.cb_02.Visible = false;
                Datut._thisMode = "tastdates";
                DateTime tempthisDate = new DateTime();
                DateTime.TryParse(GlobalVar.FromYear, out tempthisDate);
                Datut.ThisFiscalYear_start = tempthisDate;
                // Cancelling the dialog ends the export early and disposes the report and
                // designer, so no file is written.
                DialogResult dr = Datut.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    DateTime FromDate = Datut.dtpListStartDate.DateTime;
                    DateTime ToDate = Datut.dtpListSlutDate.DateTime;

                    using (var db = new DAL.db_conn())
                    {
                        // Postings are fetched for whole days, with time parts dropped, from the
                        // chosen start date to the chosen end date.
                        finPosterTable = DAL.db_finance_poster_func.GetAllFinansPoster(Convert.ToDateTime(FromDate).Date, Convert.ToDateTime(ToDate).Date, true, db.da);
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    fr_designer.Dispose();
                    fr_report.Dispose();
                    return;
                }
            }
            else if (ReportName.Contains("FinansKartotekExp"))
            {
                Cursor.Current = Cursors.WaitCursor;
                // Gets the accounts with balances for the fiscal year. The totaling and the column
                // swap below run only when rows came back.
                finKonti = DBFinansKontiFunc.GetFinansKontiWithSaldo(Convert.ToDateTime(GlobalVar.FromYear).Date, Convert.ToDateTime(GlobalVar.ToYear).Date);
                if (finKonti.Rows.Count > 0)
                {
                    //Totaling the columms
                    try//cath duplicate columns if any
                    {
                        finKonti = GlobalFunctionsFunc.BalanceCalculateTotaling(finKonti);//Vises ved startbalance / Primosaldo
                    }
                    catch (Exception) { /* Eder exception */ }
                    try//cath duplicate columns if any
                    {
                        //delete columns in report
                        Boolean findColumn = false;
                        // When the totaling has added PERIODE and TOTAL columns, these replace the
                        // old Perioden and Saldo columns and take over their names, so the column
                        // names the template uses still match.
                        foreach (DataColumn xRow in finKonti.Columns) { if (xRow.ColumnName == "PERIODE") { findColumn = true; break; } }
                        if (findColumn)
                        {
                            finKonti.Columns.Remove("Perioden");
                            finKonti.Columns.Remove("Saldo");
                            finKonti.Columns["PERIODE"].ColumnName = "Perioden";
                            finKonti.Columns["TOTAL"].ColumnName = "Saldo";
                            finKonti.AcceptChanges();
                        }
                    }
                    catch (Exception ex) { LandaroMessageBox.Show(ex.Message); /* Eder exception */ }
                }
            }

            //--------------------------

            /*------------------------------*/
            try
            {
                // Loads the template with the report type stored at construction. On failure the
                // report and designer are disposed before the exception is rethrown to the caller.
                GenerateReport(ref fr_report, ReportName, _reporttype, FileInUse, ShortLang, ref fr_designer, OtherLayoutPDF, false);
            }
            catch
            {
                fr_designer.Dispose();
                fr_report.Dispose();
                throw;
            }
            /*------------------------------*/

            List<FIRMINFO> my_fir_info = new List<FIRMINFO>();
            // Company information is registered as a one-row table named Firmaoplysninger for
            // every report, but it is enabled only in the two branches below.
            my_fir_info.Add(InMemoryLists.CompanyInfo());
            fr_report.RegisterData(my_fir_info.ListConverter_ToDataTable(), "Firmaoplysninger");
            if (ReportName.Contains("FinansPosterExp"))
            {
                fr_report.RegisterData(finPosterTable, "Finansposter");
                fr_report.GetDataSource("Finansposter").Enabled = true;
                fr_report.GetDataSource("Firmaoplysninger").Enabled = true;
            }
            else if (ReportName.Contains("FinansKartotekExp"))
            {
                fr_report.RegisterData(finKonti, "Finanskonti");
                fr_report.GetDataSource("Finanskonti").Enabled = true;//2013-06-28 er nødvendig for bruge størrelsen af afgivet datatable
                fr_report.GetDataSource("Firmaoplysninger").Enabled = true;
            }
            fr_report.SetParameterValue("DocType", _doctype.FirstCharToUpper());
            fr_designer.RefreshLayout();
            // DoublePass makes FastReport prepare the report twice, so values known only after a
            // full pass, such as the total page count, can be printed.
            fr_report.DoublePass = true;

            /*------------------------------*/

            string curr_path = AppDomain.CurrentDomain.BaseDirectory;
            string filepath = curr_path + "/Doc/" + GlobalVar.ActiveId + "/" + DocGroup + "/";
            string filename = DocNo + "_" + DocGroup;//must have the same name as the template, but one _ less

            // A non-empty FileNameFrom replaces the whole name and is used as a path on its own,
            // not below filepath. Without it, DocNo 42 and DocGroup "Finans" give 42_Finans.csv in
            // the Doc folder.
            if (FileNameFrom != "") { filename = FileNameFrom; }

            // Only csv is exported. For any other FileType nothing is written and the report is
            // just disposed.
            if (FileType == "csv")
            {
                if (FileNameFrom == "")
                {
                    //only create path if no customized path
                    if (!Directory.Exists(filepath)) System.IO.Directory.CreateDirectory(filepath);
                }

                FastReport.Export.Csv.CSVExport thisExportFile = new FastReport.Export.Csv.CSVExport();
                thisExportFile.DataOnly = false;
                // Fields are separated by semicolons, and with DataOnly false the export is not
                // limited to the data bands.
                thisExportFile.Separator = ";";
                thisExportFile.ShowProgress = true;

                fr_report.SetParameterValue("DocType", _doctype.FirstCharToUpper());
                fr_designer.RefreshLayout();
                fr_report.Prepare();
                if (FileNameFrom != "")
                {
                    // A name that already contains .csv, in any case, is used as given, and
                    // otherwise .csv is appended. So "list" becomes list.csv and "list.CSV" stays
                    // unchanged.
                    if (!FileNameFrom.ToLower().Contains(".csv")) fr_report.Export(thisExportFile, FileNameFrom + "." + FileType);
                    else fr_report.Export(thisExportFile, FileNameFrom);
                }
                else
                {
                    if (!filename.ToLower().Contains(".csv")) fr_report.Export(thisExportFile, filepath + filename + "." + FileType);
                    else fr_report.Export(thisExportFile, filepath + filename);
                }


                Cursor.Current = Cursors.Default;
            }

            fr_report.Dispose();
        }

        /// <summary>
        /// Loads the template for the given name, type, file choice and language into FR_Report and
        /// attaches the report to the designer. ReportDetail.ReportExist is called first with the
        /// same arguments and its result is not checked, and the path to load comes from
        /// ReportDetail.GetReportPath.
        /// </summary>
        public static void GenerateReport(ref Report FR_Report, string ReportName, int ReportType, int FileInUse, string ShortLang, ref FastReport.Design.StandardDesigner.DesignerControl FR_Designer, Boolean _OtherLayoutPDF, Boolean _printPDF = false)
        {
            try
            {
                ReportDetail.ReportExist(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                string _styleToUse = ReportDetail.GetReportPath(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                FR_Report.Load(_styleToUse);
                FR_Designer.Report = FR_Report;
            }
            catch (Exception ex)
            {
                // Errors are shown, logged and rethrown, so the caller still sees the failure and
                // can release its objects.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs GenerateReport (#GenerateReport)", ex, "");
                throw;
            }
        }

        /// <summary>
        /// Does the same load as the ref overload but does not attach a designer, and here
        /// _printPDF must be given.
        /// </summary>
        public static void GenerateReport(Report FR_Report, string ReportName, int ReportType, int FileInUse, string ShortLang, FastReport.Design.StandardDesigner.DesignerControl FR_Designer, Boolean _OtherLayoutPDF, Boolean _printPDF)
        {
            try
            {
                ReportDetail.ReportExist(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                string _styleToUse = ReportDetail.GetReportPath(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                FR_Report.Load(_styleToUse);
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs GenerateReport (#GenerateReport)", ex, "");
                throw;
            }
        }

        /// <summary>
        /// Denne funktion angiver hvordan en rapport skal sendes...
        /// </summary>
        /// <param name="_typeOutput">
        /// type = 0 - viser i preview
        /// type = 1 - vælger printeropsætning og udskriver rapport
        /// </param>
        public static void OutPutReport(Report ThisReport, RepOutputType _typeOutput, ReportDetailData rep_detail)
        {
            try
            {
                // The watermark goes on the first ReportPage. First throws when the report has no
                // such page, and the catch below then reports it, so nothing is shown or printed.
                ReportPage page = ThisReport.Pages.OfType<ReportPage>().First();

                if (page != null)
                {
                    if (InMemoryLists.CompanyInfo() != null && InMemoryLists.CompanyInfo().watermark != null)
                    {
                        // The image decoded from the company's watermark bytes is copied into a
                        // new Bitmap because an image read with Image.FromStream needs its stream
                        // open, and both the stream and the image are disposed when the using
                        // block ends.
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(InMemoryLists.CompanyInfo().watermark))
                        using (Image image = Image.FromStream(ms))
                        {
                            Watermark watermark = new Watermark();
                            watermark.Enabled = true;
                            watermark.Image = new Bitmap(image);
                            page.Watermark = watermark;
                        }
                    }
                }

                if (ThisReport != null)
                {
                    // Only Show and Print are handled here, and any other output type does
                    // nothing.
                    switch (_typeOutput)
                    {
                        case RepOutputType.Show:
                            // The number of copies always comes from GlobalVar.PrintCopies, not
                            // from the template.
                            ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                            ThisReport.Show();
                            break;
                            
                        case RepOutputType.Print:
                            // Without the printer dialog, the default printer from rep_detail is
                            // used directly. With it, the user picks the printer.
                            if (rep_detail.printer_dialog == false)
                            {
                                ThisReport.PrintSettings.Printer = rep_detail.RaportDefaultPrinter;
                                ThisReport.PrintSettings.ShowDialog = false;
                            }
                            else ThisReport.PrintSettings.ShowDialog = true;
                            // TopMost is a global FastReport setting, so it stays set for later
                            // previews as well.
                            FastReport.Utils.Config.PreviewSettings.TopMost = true;

                            ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                            ThisReport.Print();
                            // The printer actually used, which may have been chosen in the dialog,
                            // is stored in GlobalVar.PrintLastUsed.
                            GlobalVar.PrintLastUsed = ThisReport.PrintSettings.Printer;
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so callers get no sign of whether
                // output succeeded.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs OutPutReport (#OutPutReport)", ex, "");
            }
        }

        /// <summary>
        /// Denne funktion angiver hvordan en rapport skal sendes...
        /// </summary>
        /// <param name="_typeOutput">
        /// type = 0 - viser i preview
        /// type = 1 - vælger printeropsætning og udskriver rapport
        /// </param>
        public static void OutPutReport_Mdi(Report ThisReport, RepOutputType _typeOutput, ReportDetailData rep_detail)
        {
            // Uses an empty file identification and shows the confirmation message.
            OutPutReport_Mdi(ThisReport, _typeOutput, rep_detail, "", true);
        }
        public static void OutPutReport_Mdi(Report ThisReport, RepOutputType _typeOutput, ReportDetailData rep_detail, string FileName_identification, bool ShowMessageBox)
        {
            ReportOutputClass.OutputSettings thisfunc = new ReportOutputClass.OutputSettings()
            {
                ThisReport = ThisReport,
                OutputType = _typeOutput,
                ReportDetail = rep_detail,
                FileName_identification = FileName_identification,
                ShowMessageBox = ShowMessageBox
            };
            OutPutReport_Mdi(thisfunc);
        }
        /// <summary>
        /// Unlike OutPutReport, this version has no try block, so exceptions such as a report
        /// without a ReportPage reach the caller.
        /// </summary>
        public static void OutPutReport_Mdi(ReportOutputClass.OutputSettings _OutputClass)
        {
            ReportPage page = _OutputClass.ThisReport.Pages.OfType<ReportPage>().First();
            
            //add watermark
            if (page != null)
            {
                if (InMemoryLists.CompanyInfo() != null && InMemoryLists.CompanyInfo().watermark != null)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(InMemoryLists.CompanyInfo().watermark))
                    using (Image image = Image.FromStream(ms))
                    {
                        Watermark watermark = new Watermark();
                        watermark.Enabled = true;
                        watermark.Image = new Bitmap(image);
                        page.Watermark = watermark;
                    }
                }
            }
            //add watermark eof

            if (_OutputClass.ThisReport != null)
            {
                // The title for the window and the file falls back from ReportNameShow to
                // ReportDisplayName and then to ReportName, each time the previous one is null or
                // empty.
                string _reporTitle = _OutputClass.ReportDetail.ReportNameShow;
                if (string.IsNullOrEmpty(_reporTitle)) _reporTitle = _OutputClass.ReportDetail.ReportDisplayName;
                if (string.IsNullOrEmpty(_reporTitle)) _reporTitle = _OutputClass.ReportDetail.ReportName;
                string folderName, fileName, FileName_identification;
                switch (_OutputClass.OutputType)
                {
                    case RepOutputType.Preview:
                    case RepOutputType.Show:

                        PreviewReport PreviewReportForm;
                        PreviewReportForm = new PreviewReport() { Text = "Udskrift (" + _reporTitle + ")", StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 };
                        PreviewReportForm.previewControl.StatusbarVisible = false;
                        // XOR toggles the Email button flag, so it is removed when the default
                        // button set includes it.
                        PreviewReportForm.previewControl.Buttons = PreviewReportForm.previewControl.Buttons ^ PreviewButtons.Email;
                        // When the method is called off the UI thread, setting the MDI parent and
                        // showing the report and the form are marshalled to the main form's thread
                        // with Invoke, in the same order as the direct branch.
                        if (GlobalVar.MainForm.InvokeRequired)
                        {
                            GlobalVar.MainForm.Invoke(new MethodInvoker(delegate { PreviewReportForm.MdiParent = GlobalVar.MainForm; }));
                            // Linking the preview control before Show makes the report render into
                            // this MDI child form.
                            _OutputClass.ThisReport.Preview = PreviewReportForm.previewControl;
                            GlobalVar.MainForm.Invoke(new MethodInvoker(delegate { _OutputClass.ThisReport.Show(); }));
                            GlobalVar.MainForm.Invoke(new MethodInvoker(delegate { PreviewReportForm.Show(); }));
                        }
                        else
                        {
                            PreviewReportForm.MdiParent = GlobalVar.MainForm;
                            _OutputClass.ThisReport.Preview = PreviewReportForm.previewControl;
                            _OutputClass.ThisReport.Show();
                            PreviewReportForm.Show();
                        }
                        break;
                    case RepOutputType.Print:
                        // With printer_dialog true, the report's own dialog setting is left as it
                        // is. Unlike OutPutReport, the printer used is not stored in
                        // PrintLastUsed.
                        if (_OutputClass.ReportDetail.printer_dialog == false)
                        {
                            _OutputClass.ThisReport.PrintSettings.Printer = _OutputClass.ReportDetail.RaportDefaultPrinter;
                            _OutputClass.ThisReport.PrintSettings.ShowDialog = false;
                        }
                        FastReport.Utils.Config.PreviewSettings.TopMost = true;
                        _OutputClass.ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                        _OutputClass.ThisReport.Print();
                        break;
                    case RepOutputType.Pdf:
                        {
                            // The report is prepared before export. An empty FromModule is
                            // replaced with "file" on the passed ReportDetail itself, and that
                            // name serves as both the subfolder and the PDF title.
                            _OutputClass.ThisReport.Prepare();
                            if (_OutputClass.ReportDetail.FromModule == "") _OutputClass.ReportDetail.FromModule = "file";
                            string thisfiletype = "pdf";
                            folderName = _OutputClass.ReportDetail.FromModule;
                            // This folder is built from the current working directory, not the
                            // application base directory that the other methods use. The two match
                            // only when the working directory is the application folder.
                            string curr_path = Directory.GetCurrentDirectory() + "\\Doc\\" + GlobalVar.ActiveId + "\\" + folderName + "\\";
                            FileName_identification = _OutputClass.FileName_identification;
                            // Characters that are invalid in file names are dropped from the
                            // title, so identification "12" and title "Faktura: A/B" give
                            // 12_Faktura AB.
                            fileName = FileName_identification + "_" + String.Concat(_reporTitle.Split(Path.GetInvalidFileNameChars()));

                            string fileName2 = fileName;
                            if (thisfiletype == "pdf")//hvis filen bruges til en mail skal den udskrives som pdf
                            {
                                if (!Directory.Exists(curr_path)) System.IO.Directory.CreateDirectory(curr_path);

                                //check for file exists allready
                                if (File.Exists(curr_path + fileName2 + "." + thisfiletype))
                                {
                                    int counter = 1;
                                    // An existing file is never overwritten: if 12_Faktura.pdf
                                    // exists, 12_Faktura_1.pdf is tried, then _2 and so on until a
                                    // free name is found.
                                    while (File.Exists(curr_path + fileName2 + "." + thisfiletype))
                                    {
                                        fileName2 = fileName + "_" + counter.ToString();
                                        counter++;
                                    }
                                }
                                PDFExport pdfExport = new PDFExport();
                                pdfExport.AllowCopy = false;
                                pdfExport.Compressed = true;
                                pdfExport.EmbeddingFonts = true;
                                pdfExport.Creator = "Landaro Business+";
                                pdfExport.Title = folderName;
                                pdfExport.Author = GlobalVar.ActiveCompanyName;
                                pdfExport.Producer = "Landaro Software ApS";

                                _OutputClass.ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                                _OutputClass.ThisReport.Export(pdfExport, curr_path + fileName2 + "." + thisfiletype);
                                pdfExport.Dispose();
                            }

                            // The final path is appended to GlobalVar.files_to_mail, and the file
                            // itself stays on disk.
                            GlobalVar.files_to_mail.Add(curr_path + fileName2 + "." + thisfiletype);
                            if (_OutputClass.ShowMessageBox) LandaroMessageBox.Show("PDF Fil oprettet!", fileName2 + "." + thisfiletype + " er oprettet!\n\nFilen findes i mappen\n( " + curr_path + " )", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case RepOutputType.Pdf_NoDialog:
                        {
                            _OutputClass.ThisReport.Prepare();
                            if (_OutputClass.ReportDetail.FromModule == "") _OutputClass.ReportDetail.FromModule = "file";
                            string thisfiletype = "pdf";
                            folderName = _OutputClass.ReportDetail.FromModule;
                            string curr_path = Directory.GetCurrentDirectory() + "\\Doc\\" + GlobalVar.ActiveId + "\\" + folderName + "\\";
                            FileName_identification = _OutputClass.FileName_identification;
                            // This variant names the file after the folder instead of the title,
                            // for example 12_file.pdf. It puts the counter in the middle, giving
                            // 12_1_file.pdf, 12_2_file.pdf and so on.
                            fileName = FileName_identification + "_" + folderName;
                            string fileName2 = fileName;
                            if (thisfiletype == "pdf")//hvis filen bruges til en mail skal den udskrives som pdf
                            {
                                if (!Directory.Exists(curr_path)) System.IO.Directory.CreateDirectory(curr_path);

                                //check for file exists allready
                                if (File.Exists(curr_path + fileName2 + "." + thisfiletype))
                                {
                                    int counter = 1;
                                    while (File.Exists(curr_path + fileName2 + "." + thisfiletype))
                                    {
                                        fileName2 = FileName_identification + "_" + counter.ToString() + "_" + folderName;
                                        counter++;
                                    }
                                }
                                PDFExport pdfExport = new PDFExport();
                                pdfExport.AllowCopy = false;
                                pdfExport.Compressed = true;
                                pdfExport.EmbeddingFonts = true;
                                pdfExport.Creator = "Landaro Business+";
                                pdfExport.Title = folderName;
                                pdfExport.Author = GlobalVar.ActiveCompanyName;
                                pdfExport.Producer = "Landaro Software ApS";

                                _OutputClass.ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                                _OutputClass.ThisReport.Export(pdfExport, curr_path + fileName2 + "." + thisfiletype);
                                pdfExport.Dispose();
                            }

                            GlobalVar.files_to_mail.Add(curr_path + fileName2 + "." + thisfiletype);
                            if (_OutputClass.ShowMessageBox) LandaroMessageBox.Show("PDF Fil oprettet!", fileName2 + "." + thisfiletype + " er oprettet!\n\nFilen findes i mappen\n( " + curr_path + " )", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the full .frx path for a template without checking that it exists. FileInUse 0
        /// points to the _Org originals, 1 to the report type's folder, and 2 to the same folder
        /// with ActiveId prefixed to the name. With both _usePDF and _otherLayoutPDF set, 1 and 2
        /// use the PDF subfolder instead.
        /// </summary>
        public static string get_report_path(string ReportName, int ReportType, int FileInUse, string ShortLang, Boolean _otherLayoutPDF, Boolean _usePDF)
        {
            string file_path = "";
            string file_name = "";
            string _reportName = "";
            // An undefined ReportType gives a null name, which concatenates as empty text, so the
            // path loses its type folder.
            string _reportType = System.Enum.GetName(typeof(ReportTypes), ReportType);
            if (_usePDF)
            {
                switch (FileInUse) // 0 = OriginalFil, 1 = ordineret i styles mappe, 2 = ordineret i firmamappe
                {
                    case 0: // 0 = OriginalFil
                        file_path = @"\Reports\frx\_Org\" + _reportType + @"\";
                        file_name = ReportName + "_" + ShortLang;
                        break;
                    case 1: // 1 = ordineret i styles mappe
                        if (_otherLayoutPDF)
                        {
                            file_path = @"\Reports\frx\" + _reportType + @"\PDF\";
                            file_name = ReportName + "_" + ShortLang;
                        }
                        else if (!_otherLayoutPDF)
                        {
                            file_path = @"\Reports\frx\" + _reportType + @"\";
                            file_name = ReportName + "_" + ShortLang;
                        }
                        break;
                    case 2: // 2 = ordineret i firmamappe
                        if (_otherLayoutPDF)
                        {
                            file_path = @"\Reports\frx\" + _reportType + @"\PDF\";
                        }
                        else if (!_otherLayoutPDF)
                        {
                            file_path = @"\Reports\frx\" + _reportType + @"\";
                        }
                        file_name = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                        break;
                }
            }
            else if (!_usePDF)
            {
                switch (FileInUse) // 0 = OriginalFil, 1 = ordineret i styles mappe, 2 = ordineret i firmamappe
                {
                    case 0: // 0 = OriginalFil
                        file_path = @"\Reports\frx\_Org\" + _reportType + @"\";
                        file_name = ReportName + "_" + ShortLang;
                        break;
                    case 1: // 1 = ordineret i styles mappe
                        file_path = @"\Reports\frx\" + _reportType + @"\";
                        file_name = ReportName + "_" + ShortLang;
                        break;
                    case 2: // 2 = ordineret i firmamappe
                        file_path = @"\Reports\frx\" + _reportType + @"\";
                        file_name = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                        break;
                }
            }
            // Example: ReportName "Faktura", ShortLang "dk", FileInUse 2 and ActiveId 7 give
            // <base>\Reports\frx\<type>\7_Faktura_dk.frx. A FileInUse outside 0 to 2 leaves both
            // the path and the name empty, which gives <base>.frx.
            string _styleToUse = System.AppDomain.CurrentDomain.BaseDirectory + file_path + file_name + ".frx";
            // BaseDirectory normally ends in a backslash and file_path starts with one, so
            // replacing the doubled backslash keeps a single separator.
            _styleToUse = _styleToUse.Replace("\\\\", "\\");
            return _styleToUse;
        }

        /// <summary>
        /// Makes sure the resolved template exists. If it is missing, it is copied from the _Org
        /// folder, or from the "dk" original, or created blank after the user agrees. Returns false
        /// when the user declines or no blank file can be created.
        /// </summary>
        public static Boolean report_exist(string ReportName, int ReportType, int FileInUse, string ShortLang, Boolean _OtherLayoutPDF, Boolean _usePDF, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Language of the original templates, used as the fallback when the requested language
            // has no original.
            string _OrgShortLang = "dk";

            Boolean _exist = true;
            string reportPath = "";
            string _reportType = System.Enum.GetName(typeof(ReportTypes), ReportType);
            reportPath = get_report_path(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _usePDF);
            // When the file already exists, the method returns true at once without copying
            // anything or asking the user.
            if (!System.IO.File.Exists(reportPath))
            {
                string _bas_path = "";
                string _new_path = "";
                string _filename = ReportName + "_" + ShortLang;
                string _filename_Org = ReportName + "_" + _OrgShortLang;
                string curr_path = AppDomain.CurrentDomain.BaseDirectory;
                // Originals are always taken from _Org\<type>\, even when FileInUse is 0 and the
                // missing file is itself in _Org.
                _bas_path = curr_path + "\\Reports\\frx\\_Org\\" + _reportType + "\\";
                if (_usePDF)
                {
                    if (_OtherLayoutPDF)
                    {
                        _new_path = curr_path + "\\Reports\\frx\\" + _reportType + "\\" + "PDF" + "\\";
                    }
                    else 
                    {
                        _new_path = curr_path + "\\Reports\\frx\\" + _reportType + "\\";
                    }
                }
                else
                {
                    _new_path = curr_path + "\\Reports\\frx\\" + _reportType + "\\";
                }

                if (!Directory.Exists(_new_path)) System.IO.Directory.CreateDirectory(_new_path);

                Boolean FileNameExist = File.Exists(Path.Combine(_bas_path, _filename + ".frx"));
                // reportPath is already rooted, so Path.Combine returns it unchanged and the copy
                // lands exactly where get_report_path points. The source name has no ActiveId
                // prefix, so a company file (FileInUse 2) starts as a copy of the original.
                if (FileNameExist) File.Copy(Path.Combine(_bas_path, _filename + ".frx"), Path.Combine(_new_path, reportPath), true);
                else if (!FileNameExist && ShortLang != _OrgShortLang)//if file does not exists fetch it from dk shortlang (orginal)
                {
                    // Fallback: when a Faktura_en original is missing, Faktura_dk is copied to the
                    // path of the requested language instead.
                    FileNameExist = File.Exists(Path.Combine(_bas_path, _filename_Org + ".frx"));
                    if (FileNameExist) File.Copy(Path.Combine(_bas_path, _filename_Org + ".frx"), Path.Combine(_new_path, reportPath), true);
                }
                
                if (!FileNameExist)
                {
                    // Reached only when neither original exists, and the user decides whether a
                    // blank template is created.
                    DialogResult dr = LandaroMessageBox.Show("Der findes ingen rapportfiler med navnet: " + ReportName + "\n\rØnsker du at oprette en ny rapportfil", "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.Yes)
                    {
                        // The blank template is copied only if the database row was added. If it
                        // was not, no file exists and the method returns false.
                        if (add_report_to_database(ReportName, ReportType, da)) File.Copy(Path.Combine(curr_path + "\\Reports\\frx\\_Org\\", "_Blank.frx"), Path.Combine(_new_path, reportPath), true);
                        else _exist = false;
                    }
                    else
                    {
                        _exist = false;
                    }
                }
            }
            return _exist;
        }


        /// <summary>
        /// Adds a report row only when no row with this name and type exists. Returns false for an
        /// existing row or a failed copy; an exception is passed on to the caller.
        /// </summary>
        public static Boolean add_report_to_database(string ReportName, int DocumentType, System.Data.SqlClient.SqlDataAdapter da)
        {
            Boolean success = false;
            DataTable dt = new DataTable();
            try
            {
                // Looks for an existing row by name and type, and only an empty result leads to
                // copy_report.
                dt = DAL.db_reports_func.get_report_by_name(ReportName, DocumentType, da);
                if (dt.Rows.Count == 0)
                {
                    if (DAL.db_reports_func.copy_report(ReportName, 1, DocumentType, da)) success = true; else success = false;
                }
            }
            catch { throw; }

            return success;
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot, so "12_Faktura_dk.frx"
        /// gives "Faktura_dk". Without an underscore the result starts at index 0. Without a dot,
        /// or with the last dot before the first underscore, the length is negative and Substring
        /// throws. Null or empty input gives "".
        /// </summary>
        public static string GetReportFilenameSuffix(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                string startTag = "_";
                string endTag = ".";
                int startIndex = filename.IndexOf(startTag) + startTag.Length;
                int endIndex = filename.LastIndexOf(endTag);
                return filename.Substring(startIndex, endIndex - startIndex);
            }
            return "";
        }

        #region Quarters

        public static void make_quarter(int year, int quarter, ref DateTime _fromDate, ref DateTime _toData)
        {
            DateTime _firstDay, _lastDay;
            // Quarters start in April: quarter 1 gives month 4, 2 gives 7, 3 gives 10, and 4 gives
            // (4 + 9) % 12 = 1, January of the same year passed in. Quarter -1 gives month -2, and
            // the DateTime constructor then throws.
            int startMonth = (4 + 3 * (quarter - 1)) % 12;
            _firstDay = new DateTime(year, startMonth, 1);
            // The last day is three months after the first day, minus one day, so quarter 1 runs
            // from the first of month 4 to the last day of month 6. Both dates are written back
            // through the ref parameters.
            _lastDay = _firstDay.AddMonths(3).AddDays(-1);

            _fromDate = _firstDay;
            _toData = _lastDay;
        }
        #endregion
        /// <summary>
        /// Archives a document built by the print version (ReportsSales.PrintSalgsBilag_*Email) as
        /// ReportToDatabaseOrderDoc does with a report, and returns the id of the archived file.
        /// _files_saved_to is not used by the archive.
        /// </summary>
        public int ReportToDatabaseOrderDoc2(PrintVersionFiles.DocumentContainer document, int doc_id, string doc_group, string doc_name, int doc_copies, string file_type, string sent_to, int from_id, string from_id_tablename, int mailform_id, string _konto_link, int _FakHvd_id, bool _saveToMail, DocHistoryDocTypes _DocHistoryDocTypes, int _bilagsNr, string _files_saved_to)
        {
            // The numbers are turned into text, so doc_id 15 and _bilagsNr 2 name the file
            // 2-15_<doc_name>.pdf, the same as a direct call with those strings.
            return ReportToDatabaseOrderDoc(document.Report, doc_id.ToString(), doc_group, doc_name, doc_copies, file_type, sent_to, from_id, from_id_tablename, mailform_id, _konto_link, _FakHvd_id, _saveToMail, _DocHistoryDocTypes, _bilagsNr.ToString());
        }
    }
}
