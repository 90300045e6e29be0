/*
 * Builds FastReport documents from sales records, exports them as PDF files and stores the
 * resulting bytes through DBReports. Both ReportToDatabase_invoice overloads follow the same path.
 * They load the FAKHVD row and its FAKLIN rows plus related tables, optionally collapse the lines
 * into one summary line, and register every table under the name the template expects. They then
 * choose copy names from the document type and the sign of Ialt, export a main PDF and, when
 * Copies is above 1, a separate copy PDF into a folder under the application directory. Finally
 * they store those files with the copy linked to the main file's id and delete the temporary
 * files. The first overload opens its own db_conn and returns the stored id. The second uses the
 * caller's adapter and connection, can attach further stored documents, and catches every failure
 * itself.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FastReport; 
using FastReport.Data;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using FastReport.Dialog;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.RichText;
using FastReport.Utils;
using SplashScreen;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Parameters;


namespace Landaro.Reports
{ 
    public partial class report_classes
    {
        /// <summary>
        /// Static, so a single wait form reference is shared by every instance of report_classes
        /// and every caller that reaches it.
        /// </summary>
        public static CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Only the report type is copied from RepDetail. The edit and create flags play no part in
        /// this body. A failure while reading ReportType is logged instead of thrown, so the object
        /// is still built with _reporttype left unset.
        /// </summary>
        public report_classes(ReportDetail RepDetail, bool edit, bool create)
        {
            try
            {
                _reporttype = RepDetail.ReportType;
            }
            catch (Exception e)
            {
                // The log name is the current time text with slashes and spaces turned into
                // underscores and colons removed, so it can serve as part of a file name; the
                // exact text depends on the current culture's date format.
                string tempFilNavn = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                Log_files.Error_log_email("TryCatch", tempFilNavn, "report_classes.cs report_classes 01 (#InitializeComponent)", e, "");
            }
        }

        
        #region Kun database
        
        #region Fakturaer

        /// <summary>
        /// Opens its own db_conn for all reads. It builds and exports the PDF and stores it,
        /// returning the id given by AddReportFile for the main file. It returns 0 when no FAKHVD
        /// row exists for FakHvd_id or when storing fails before an id is assigned. Exceptions
        /// raised before the storing block, such as in data loading or the decimal cast of Ialt,
        /// are not caught here.
        /// </summary>
        public int ReportToDatabase_invoice(string ReportName, string DocGroup, int FakHvd_id, int Copies, int FileInUse, string ShortLang, string FileType, string filename_extension, string sent_to, bool _otherLayoutPDF)
        {
            using (db_conn d = new db_conn())
            {
                // Stays 0 unless the main PDF is stored, so callers can treat 0 as nothing saved.
                int a_id = 0;

                Report Report = new Report();
                DesignerControl designerControl1 = new DesignerControl();
                
                DataTable FIRMINFO = new DataTable("FIRMINFO");
                // Each new DataTable is only a placeholder; the assignment replaces it with the
                // table returned by the data layer, so the names given in the constructors are not
                // the names used for reporting.
                FIRMINFO = db_firminfo_func.GetFirmInfo(d.da);

                #region Fakturering
                
                // Query the table and create a temporary copy of the desired records in a new DataTable.
                DataTable FAKHVD = new DataTable("FAKHVD");
                FAKHVD = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, d.da);

                // Without a FAKHVD row nothing is built, exported or stored; the method only
                // disposes the report objects and returns 0.
                if (FAKHVD.Rows.Count != 0)
                {

                    DataTable FAKLIN = new DataTable("FAKLIN");
                    FAKLIN = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, d.da);

                    int reportType = 4;
                    // If BilagsType does not parse, TryParse sets reportType to 0, so the enum
                    // cast then uses 0 rather than 4. The cast also accepts values with no named
                    // member, which GetDescription then receives as is.
                    int.TryParse(FAKHVD.Rows[0]["BilagsType"].ToString(), out reportType);
                    ReportDocTyper enumValue = ReportDocTyper.Faktura;
                    enumValue = (ReportDocTyper)reportType;
                    string docType = Landaro.Utilities.SystemEnums.GetDescription(enumValue);

                    int docNo = 0;
                    // docNo becomes the first part of the file name; an unparsable BilagsNr gives
                    // 0, e.g. 0_Faktura.pdf.
                    int.TryParse(FAKHVD.Rows[0]["BilagsNr"].ToString(), out docNo);

                    long trans_akt = 0;
                    // trans_akt selects the InvenTransactions rows registered for the report; 0 is
                    // used when TransAkt is empty or not numeric.
                    long.TryParse(FAKHVD.Rows[0]["TransAkt"].ToString(), out trans_akt);

                    DataTable COUNTRIES = new DataTable("Countries");
                    COUNTRIES = db_addresses_func.get_all_countries(d.da);

                    DataTable INVEN_TRANS = new DataTable("InvenTransactions");
                    INVEN_TRANS = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt (d.da, trans_akt);

                    int IndBetId = 0;

                    DataTable DEBINDBETAL = new DataTable("DebIndbetal");
                    // Starts as an empty table with the DebIndbetal schema, so the report always
                    // gets that data source even when the debtor has no IndBetalingsId.
                    DEBINDBETAL = db_get_empty_tables_func.get_empty_table(d.da, "DebIndbetal");

                    DataTable DEBITOR = new DataTable("Debitor");
                    // The debtor is only looked up when exactly one FAKHVD row came back;
                    // otherwise an empty Debitor table keeps the data source present with no rows.
                    if (FAKHVD.Rows.Count == 1)
                    {
                        try
                        {
                            if (FAKHVD.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                            {
                                // A null FakKundeNr skips the lookup. DEBITOR then keeps the blank
                                // table created above rather than the schema table used in the
                                // fallback branches.
                                DEBITOR = db_debitor_func.get_debitor_by_debitor_no(FAKHVD.Rows[0]["FakKundeNr"].ToString(), d.da);
                                if (DEBITOR.Rows.Count == 1)
                                {
                                    IndBetId = 0;
                                    if (DEBITOR.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                    {
                                        int.TryParse(DEBITOR.Rows[0]["IndBetalingsId"].ToString(), out IndBetId);
                                        DEBINDBETAL = db_debitor_func.get_debitor_indbetal_by_id(IndBetId, d.da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            DEBITOR = db_get_empty_tables_func.get_empty_table(d.da, "Debitor");
                        }
                    }
                    else
                    {
                        DEBITOR = db_get_empty_tables_func.get_empty_table(d.da, "Debitor");
                    }
                    
                    bool is_not_detail_invoice = false;
                    decimal nd_invoice_amount = 0.00m;
                    string nd_line_text = "";
                    // bool.TryParse accepts the text "True" or "False" in any letter case; a
                    // DBNull column yields empty text, which parses as false, so the lines are
                    // then printed in detail.
                    bool.TryParse(FAKHVD.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);
                    decimal.TryParse(FAKHVD.Rows[0]["not_detail_line_amount"].ToString(), out nd_invoice_amount);
                    nd_line_text = FAKHVD.Rows[0]["not_detail_line_text"].ToString();

                    if (is_not_detail_invoice)
                    {
                        // Copy followed by Rows.Clear keeps FAKLIN's columns with no rows, giving
                        // a table that matches the template's Fakturalinjer layout.
                        DataTable sales_report_mod_data = FAKLIN.Copy();
                        sales_report_mod_data.Rows.Clear();

                        // The sign of the amount picks the line. Example: 250 gives a line with
                        // 100.00 and 250 twice, -250 gives -100.00 with 250 twice. An amount of
                        // exactly 0 adds no summary line at all.
                        if (nd_invoice_amount > 0.00m)
                        {
                            BookingFuncs ubs_d = new BookingFuncs();
                            ubs_d.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, 100.00m, nd_invoice_amount, nd_invoice_amount, nd_line_text, FAKHVD, ref sales_report_mod_data);
                        }
                        else if (nd_invoice_amount < 0.00m)
                        {
                            BookingFuncs ubs_d = new BookingFuncs();
                            ubs_d.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, -100.00m, (nd_invoice_amount * -1), (nd_invoice_amount * -1), nd_line_text, FAKHVD, ref sales_report_mod_data);
                        }

                        // Only lines whose line_type_more is neither ordreline nor rabat are
                        // carried over after the summary line. Ordinary order lines and rabat
                        // lines are therefore represented solely by the single amount inserted
                        // above.
                        foreach (DataRow row in FAKLIN.Rows)
                        {
                            Landaro.Utilities.line_type_more enum_line_type_more = Landaro.Utilities.line_type_more.ordreline;
                            int type_line = 0;
                            // An unparsable line_type_more parses as 0 and is cast to the enum
                            // member with that value, so the filter compares against that member.
                            int.TryParse(row["line_type_more"].ToString(), out type_line);
                            enum_line_type_more = (Landaro.Utilities.line_type_more)type_line;

                            if (enum_line_type_more != Landaro.Utilities.line_type_more.ordreline && enum_line_type_more != Landaro.Utilities.line_type_more.rabat)
                            {
                                DataRow Linrow = sales_report_mod_data.NewRow();
                                // A DataRow belongs to one table, so its values are cloned into a
                                // new row of the target table instead of adding the source row
                                // itself.
                                Linrow.ItemArray = row.ItemArray.Clone() as object[];
                                sales_report_mod_data.Rows.Add(Linrow);
                            }
                        }
                        // FAKLIN is replaced, so the product lookup and the registered
                        // Fakturalinjer source both see the collapsed lines.
                        FAKLIN = sales_report_mod_data.Copy();
                    }

                    // Collects each distinct VareNr once, so the product query receives no
                    // duplicates. Example: lines with A, B, A give the list A, B.
                    List<string> products_no = new List<string>();
                    foreach (DataRow myRow in FAKLIN.Rows)
                    {
                        object productno = myRow["VareNr"];
                        // Convert to a string
                        string productnostr = System.Convert.ToString(productno);
                        if (!products_no.Contains(productnostr))
                            products_no.Add(productnostr);
                    }

                    DataTable DT_product_get = Landaro.DAL.db_products_func.get_product_by_no_list(products_no, d.da);
                    
                    // Runs after all data is loaded and before RegisterData. The report and
                    // designer are passed by ref, so the instances registered, exported and
                    // disposed afterwards are the ones GenerateReport leaves in these variables.
                    GenerateReport(ref Report, ReportName, _reporttype, FileInUse, ShortLang, ref designerControl1, _otherLayoutPDF, true);
                    
                    // The names given to RegisterData are the data source names the template
                    // refers to; a template expecting another name would not find these tables.
                    Report.RegisterData(FAKHVD, "Fakturahoved");
                    Report.RegisterData(FAKLIN, "Fakturalinjer");
                    Report.RegisterData(FIRMINFO, "Firmaoplysninger");
                    Report.RegisterData(DEBITOR, "Debitor");
                    Report.RegisterData(COUNTRIES, "Countries");
                    Report.RegisterData(DT_product_get, "Vare");
                    Report.RegisterData(INVEN_TRANS, "InvenTransactions");
                    Report.RegisterData(DEBINDBETAL, "DebIndbetal");
                    ((DataComponentBase)Report.GetDataSource("Firmaoplysninger")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Fakturahoved")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Fakturalinjer")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Debitor")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Countries")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Vare")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("InvenTransactions")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("DebIndbetal")).Enabled = true;

                    // CopyNames holds one name per printed copy by index. The choice follows the
                    // document type and the sign of Ialt. A faktura with a negative total gets
                    // KREDITNOTA names, and a kreditnota with a zero or positive total gets
                    // FAKTURA names. Any other type leaves all names null and docTitle empty.
                    string[] docText = new string[3];
                    string docTitle = "";

                    if (docType.ToLower() == "faktura")
                    {
                        // The direct decimal cast requires Ialt to hold a decimal; a DBNull or
                        // other type throws here.
                        if ((decimal)FAKHVD.Rows[0]["Ialt"] >= 0.00m)
                        {
                            docText[0] = docType ?? "";
                            docText[1] = docType + " KOPI";
                            docTitle = "Faktura";
                        }
                        else
                        {
                            docText[0] = "KREDITNOTA";
                            docText[1] = "KREDITNOTA KOPI";
                            docTitle = "Kreditnota";
                        }
                    }
                    else if (docType.ToLower() == "kreditnota")
                    {
                        if ((decimal)FAKHVD.Rows[0]["Ialt"] < 0.00m)
                        {
                            docText[0] = docType ?? "";
                            docText[1] = docType + " KOPI";
                            docTitle = "Kreditnota";
                        }
                        else
                        {
                            docText[0] = "FAKTURA";
                            docText[1] = "FAKTURA KOPI";
                            docTitle = "Faktura";
                        }
                    }

                    Report.PrintSettings.CopyNames = docText;
                    Report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(docTitle));
                    designerControl1.RefreshLayout();

                    // DoublePass makes FastReport prepare the report twice, so totals such as the
                    // page count are known while the pages are built.
                    Report.DoublePass = true;

                    string mappenavn = System.AppDomain.CurrentDomain.BaseDirectory;
                    // Files go to BaseDirectory\Doc\ActiveId\DocGroup\. Example: ActiveId 3 and
                    // DocGroup Faktura give ...\Doc\3\Faktura\.
                    mappenavn = mappenavn + @"Doc\" + GlobalVar.ActiveId + @"\" + DocGroup + @"\";

                    // Example: docNo 1042, DocGroup Faktura and an empty extension give
                    // 1042_Faktura, written as 1042_Faktura.pdf.
                    string filename = docNo + "_" + DocGroup + filename_extension;

                    // Only pdf produces a file here. For any other FileType the later read and
                    // delete use the same path without anything having been exported to it.
                    if (FileType == "pdf")
                    {
                        if (!Directory.Exists(mappenavn))
                            Directory.CreateDirectory(mappenavn);

                        PDFExport pdfExport = new PDFExport();
                        // AllowCopy false sets the PDF permission against copying content;
                        // compression, embedded fonts, background and print optimisation apply to
                        // both the main and the copy export.
                        pdfExport.AllowCopy = false;
                        pdfExport.Compressed = true;
                        pdfExport.EmbeddingFonts = true;
                        pdfExport.Background = true;
                        pdfExport.PrintOptimized = true;

                        pdfExport.Creator = "Landaro ERP";
                        pdfExport.Title = ToolCase.FirstCharToUpper(docType);
                        pdfExport.Author = GlobalVar.ActiveCompanyName;
                        pdfExport.Producer = "Landaro Software";
                        
                        Report.PrintSettings.CopyNames = docText;
                        // Inside the PDF branch DocType is set again from docType, overriding the
                        // docTitle value set above. The exported parameter therefore follows the
                        // stored document type even when the copy names were switched by the sign
                        // of Ialt.
                        Report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(docType));
                        designerControl1.RefreshLayout();
                        
                        // Prepare must run before Export; it builds the pages from the registered
                        // data with the copy names and parameter set at this point.
                        Report.Prepare();
                        Report.Export(pdfExport, mappenavn + filename + "." + FileType);

                        if (Copies > 1)
                        {
                            // The copy file is prepared again with the second copy name
                            // moved into the first slot, so its first page carries the " KOPI"
                            // text. Example: {"Faktura", "Faktura KOPI", null} becomes {"Faktura
                            // KOPI", "Faktura KOPI", null}.
                            docText[0] = docText[1];
                            Report.PrintSettings.CopyNames = docText;
                            Report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(docType));
                            // The copy file is limited to one copy, so it holds only the
                            // KOPI-named pages.
                            Report.PrintSettings.Copies = 1;
                            designerControl1.RefreshLayout();

                            PDFExport pdfExport_buffer = new PDFExport();
                            pdfExport_buffer.AllowCopy = false;
                            pdfExport_buffer.Compressed = true;
                            pdfExport_buffer.EmbeddingFonts = true;
                            pdfExport_buffer.Background = true;
                            pdfExport_buffer.PrintOptimized = true;
                            
                            pdfExport_buffer.Creator = "Landaro ERP";
                            pdfExport_buffer.Title = ToolCase.FirstCharToUpper(docType) + " kopi";
                            pdfExport_buffer.Author = GlobalVar.ActiveCompanyName;
                            pdfExport_buffer.Producer = "Landaro Software";

                            Report.Prepare();
                            Report.Export(pdfExport_buffer, mappenavn + filename + "_copy." + FileType);
                        }
                    }
                    // db
                    try
                    {
                        // The main file must be stored first because its id becomes the parent id
                        // of the copy and is written back to the FAKHVD record.
                        DBReports dBReports = new DBReports();
                        byte[] reportFile_fakHvd = Landaro.Utilities.file_tools.File_to_byte_path(mappenavn + filename + "." + FileType);
                        // A parent id of 0 marks the main file; FakHvd_id and FAKHVD tie the
                        // stored file to this record.
                        a_id = dBReports.AddReportFile(DocGroup, filename + "." + FileType, reportFile_fakHvd, 0, sent_to, true, FakHvd_id, "FAKHVD", 0);
                        
                        DBSalgsbilag salgsb = new DBSalgsbilag();
                        // Links the FAKHVD record to the stored file id, using a DBSalgsbilag
                        // instance outside this method's db_conn.
                        salgsb.Upd_FakHvd_ReportFile(a_id, FakHvd_id);

                        if (Copies > 1)
                        {
                            byte[] reportFile_fakLin_buffer = Landaro.Utilities.file_tools.File_to_byte_path(mappenavn + filename + "_copy." + FileType);
                            DBReports dBReports_buffer = new DBReports();
                            // The copy is stored as a child of a_id, so it can be found through
                            // the main file's record.
                            dBReports_buffer.AddReportFile(DocGroup, filename + "_copy." + FileType, reportFile_fakLin_buffer, a_id, sent_to, true, FakHvd_id, "FAKHVD", 0);
                        }
                    }
                    catch (Exception e)
                    {
                        // Storing errors are shown to the user and logged, not thrown; a_id keeps
                        // whatever value it had reached, possibly 0.
                        System.Windows.Forms.MessageBox.Show("Fejl: " + e.Message);
                        string tempFilNavn = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        Log_files.Error_log_email("TryCatch", tempFilNavn, "ReportEditor.cs ReportToDatabase_invoice (#ReportToDatabase_invoice)", e, "");
                    }
                    finally
                    {
                        // The exported files are only temporary; they are deleted whether or not
                        // storing succeeded, leaving the stored bytes as the only result.
                        File.Delete(mappenavn + filename + "." + FileType);
                        if (Copies > 1)
                        {
                            File.Delete(mappenavn + filename + "_copy." + FileType);
                        }
                    }
                }

                #endregion

                // Disposed only on the normal path; an exception thrown earlier outside the inner
                // try blocks leaves these objects undisposed while the using block still closes
                // the connection.
                Report.Dispose();
                designerControl1.Dispose();

                return a_id;
            }
        }
        /// <summary>
        /// Uses the caller's SqlDataAdapter and SqlConnection instead of opening a connection and
        /// returns nothing. The whole build runs inside one try, so any failure is shown and
        /// logged, and the report objects are always disposed. Unlike the first overload it can
        /// attach other stored documents when _SendOtherDocWith is true.
        /// </summary>
        public void ReportToDatabase_invoice(string ReportName, string DocGroup, int FakHvd_id, int Copies, int FileInUse, string ShortLang, string FileType, string filename_extension, string sent_to, bool _otherLayoutPDF, bool _SendOtherDocWith, SqlDataAdapter da, SqlConnection cn)
        {
            Report Report = new Report();
            DesignerControl designerControl1 = new DesignerControl();

            try
            {
                DataTable FIRMINFO = new DataTable("FIRMINFO");
                FIRMINFO = db_firminfo_func.GetFirmInfo(da);

                #region Fakturering

                // Query the table and create a temporary copy of the desired records in a new DataTable.
                DataTable FAKHVD = new DataTable("FAKHVD");
                // As in the first overload, no FAKHVD row means the body is skipped and only
                // disposal in the finally block runs.
                FAKHVD = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);

                if (FAKHVD.Rows.Count != 0)
                {

                    DataTable FAKLIN = new DataTable("FAKLIN");
                    FAKLIN = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);

                    int reportType = 4;
                    int.TryParse(FAKHVD.Rows[0]["BilagsType"].ToString(), out reportType);
                    ReportDocTyper enumValue = ReportDocTyper.Faktura;
                    enumValue = (ReportDocTyper)reportType;
                    string docType = Landaro.Utilities.SystemEnums.GetDescription(enumValue);

                    int docNo = 0;
                    int.TryParse(FAKHVD.Rows[0]["BilagsNr"].ToString(), out docNo);

                    long trans_akt = 0;
                    long.TryParse(FAKHVD.Rows[0]["TransAkt"].ToString(), out trans_akt);

                    DataTable COUNTRIES = new DataTable("Countries");
                    COUNTRIES = db_addresses_func.get_all_countries(da);

                    DataTable INVEN_TRANS = new DataTable("InvenTransactions");
                    INVEN_TRANS = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(da, trans_akt);

                    int IndBetId = 0;

                    DataTable DEBINDBETAL = new DataTable("DebIndbetal");
                    DEBINDBETAL = db_get_empty_tables_func.get_empty_table(da, "DebIndbetal");

                    DataTable DEBITOR = new DataTable("Debitor");
                    // Same debtor rule as above: one FAKHVD row with a FakKundeNr loads the
                    // debtor, and any lookup failure falls back to an empty Debitor table.
                    if (FAKHVD.Rows.Count == 1)
                    {
                        try
                        {
                            if (FAKHVD.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                            {
                                DEBITOR = db_debitor_func.get_debitor_by_debitor_no(FAKHVD.Rows[0]["FakKundeNr"].ToString(), da);
                                if (DEBITOR.Rows.Count == 1)
                                {
                                    IndBetId = 0;
                                    if (DEBITOR.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                    {
                                        int.TryParse(DEBITOR.Rows[0]["IndBetalingsId"].ToString(), out IndBetId);
                                        DEBINDBETAL = db_debitor_func.get_debitor_indbetal_by_id(IndBetId, da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            DEBITOR = db_get_empty_tables_func.get_empty_table(da, "Debitor");
                        }
                    }
                    else
                    {
                        DEBITOR = db_get_empty_tables_func.get_empty_table(da, "Debitor");
                    }

                    bool is_not_detail_invoice = false;
                    decimal nd_invoice_amount = 0.00m;
                    string nd_line_text = "";
                    bool.TryParse(FAKHVD.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);
                    decimal.TryParse(FAKHVD.Rows[0]["not_detail_line_amount"].ToString(), out nd_invoice_amount);
                    nd_line_text = FAKHVD.Rows[0]["not_detail_line_text"].ToString();

                    // The summary line rules match the first overload: positive amounts use
                    // 100.00, negative ones use -100.00 with the absolute amount, and 0 adds no
                    // summary line.
                    if (is_not_detail_invoice)
                    {
                        DataTable sales_report_mod_data = FAKLIN.Copy();
                        sales_report_mod_data.Rows.Clear();

                        if (nd_invoice_amount > 0.00m)
                        {
                            BookingFuncs ubs_d = new BookingFuncs();
                            ubs_d.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, 100.00m, nd_invoice_amount, nd_invoice_amount, nd_line_text, FAKHVD, ref sales_report_mod_data);
                        }
                        else if (nd_invoice_amount < 0.00m)
                        {
                            BookingFuncs ubs_d = new BookingFuncs();
                            ubs_d.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, -100.00m, (nd_invoice_amount * -1), (nd_invoice_amount * -1), nd_line_text, FAKHVD, ref sales_report_mod_data);
                        }

                        foreach (DataRow row in FAKLIN.Rows)
                        {
                            Landaro.Utilities.line_type_more enum_line_type_more = Landaro.Utilities.line_type_more.ordreline;
                            int type_line = 0;
                            int.TryParse(row["line_type_more"].ToString(), out type_line);
                            enum_line_type_more = (Landaro.Utilities.line_type_more)type_line;

                            if (enum_line_type_more != Landaro.Utilities.line_type_more.ordreline && enum_line_type_more != Landaro.Utilities.line_type_more.rabat)
                            {
                                DataRow Linrow = sales_report_mod_data.NewRow();
                                Linrow.ItemArray = row.ItemArray.Clone() as object[];
                                sales_report_mod_data.Rows.Add(Linrow);
                            }
                        }
                        FAKLIN = sales_report_mod_data.Copy();
                    }

                    List<string> products_no = new List<string>();
                    foreach (DataRow myRow in FAKLIN.Rows)
                    {
                        object productno = myRow["VareNr"];
                        // Convert to a string
                        string productnostr = System.Convert.ToString(productno);
                        if (!products_no.Contains(productnostr))
                            products_no.Add(productnostr);
                    }

                    DataTable DT_product_get = Landaro.DAL.db_products_func.get_product_by_no_list(products_no, da);

                    // Data loading must finish before this call, as the collapsed FAKLIN and the
                    // product list are registered on the report it prepares.
                    GenerateReport(ref Report, ReportName, _reporttype, FileInUse, ShortLang, ref designerControl1, _otherLayoutPDF, true);

                    Report.RegisterData(FAKHVD, "Fakturahoved");
                    Report.RegisterData(FAKLIN, "Fakturalinjer");
                    Report.RegisterData(FIRMINFO, "Firmaoplysninger");
                    Report.RegisterData(DEBITOR, "Debitor");
                    Report.RegisterData(COUNTRIES, "Countries");
                    Report.RegisterData(DT_product_get, "Vare");
                    Report.RegisterData(INVEN_TRANS, "InvenTransactions");
                    Report.RegisterData(DEBINDBETAL, "DebIndbetal");
                    ((DataComponentBase)Report.GetDataSource("Firmaoplysninger")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Fakturahoved")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Fakturalinjer")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Debitor")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Countries")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("Vare")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("InvenTransactions")).Enabled = true;
                    ((DataComponentBase)Report.GetDataSource("DebIndbetal")).Enabled = true;

                    // Copies
                    string[] docText = new string[3];
                    string docTitle = "";

                    // A faktura with a zero or positive total gets three names here, two originals
                    // and a KOPI. The other cases keep two names and leave index 2 null.
                    if (docType.ToLower() == "faktura")
                    {
                        if ((decimal)FAKHVD.Rows[0]["Ialt"] >= 0.00m)
                        {
                            docText[0] = docType ?? "";
                            docText[1] = docType ?? "";
                            docText[2] = docType + " KOPI";
                            docTitle = "Faktura";
                        }
                        else
                        {
                            docText[0] = "KREDITNOTA";
                            docText[1] = "KREDITNOTA";
                            docText[2] = "KREDITNOTA KOPI";
                            docTitle = "Kreditnota";
                        }
                    }
                    else if (docType.ToLower() == "kreditnota")
                    {
                        if ((decimal)FAKHVD.Rows[0]["Ialt"] < 0.00m)
                        {
                            docText[0] = docType ?? "";
                            docText[1] = docType + " KOPI";
                            docTitle = "Kreditnota";
                        }
                        else
                        {
                            docText[0] = "FAKTURA";
                            docText[1] = "FAKTURA KOPI";
                            docTitle = "Faktura";
                        }
                    }

                    Report.PrintSettings.CopyNames = docText;
                    Report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(docTitle));
                    designerControl1.RefreshLayout();

                    // Two preparation passes, as in the first overload, so page totals are known
                    // during the real pass.
                    Report.DoublePass = true;

                    string mappenavn = System.AppDomain.CurrentDomain.BaseDirectory;
                    mappenavn = mappenavn + @"Doc\" + GlobalVar.ActiveId + @"\" + DocGroup + @"\";

                    // The file name comes from the document number and docTitle, e.g.
                    // 1042_Faktura. A document type outside the two handled ones gives an empty
                    // docTitle and a name such as 1042_.
                    string filename = docNo + "_" + docTitle;

                    // Export errors are caught separately, so the storing block below still runs
                    // and attempts to read whatever file is at the path.
                    try
                    {
                        if (FileType == "pdf")
                        {
                            if (!Directory.Exists(mappenavn))
                                Directory.CreateDirectory(mappenavn);

                            PDFExport pdfExport = new PDFExport();
                            pdfExport.AllowCopy = false;
                            pdfExport.Compressed = true;
                            pdfExport.EmbeddingFonts = true;
                            pdfExport.Background = true;
                            pdfExport.PrintOptimized = true;

                            pdfExport.Creator = "Landaro ERP";
                            pdfExport.Title = ToolCase.FirstCharToUpper(docTitle);
                            pdfExport.Author = GlobalVar.ActiveCompanyName;
                            pdfExport.Producer = "Landaro Software";

                            // DocType is not reset in this branch, so the main PDF keeps the
                            // docTitle value while the copy PDF below sets it from docType.
                            Report.PrintSettings.CopyNames = docText;
                            designerControl1.RefreshLayout();

                            Report.Prepare();
                            Report.Export(pdfExport, mappenavn + filename + "." + FileType);

                            // Only above one copy is a second file produced. The main export uses
                            // the print copy count the report already holds, while the copy export
                            // is limited to one.
                            if (Copies > 1)
                            {
                                // The " KOPI" name is moved into index 0: index 2 when three names
                                // are set, otherwise index 1.
                                docText[0] = docText[2] ?? docText[1];
                                Report.PrintSettings.CopyNames = docText;
                                Report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(docType));
                                Report.PrintSettings.Copies = 1;
                                designerControl1.RefreshLayout();

                                PDFExport pdfExport_buffer = new PDFExport();
                                pdfExport_buffer.AllowCopy = false;
                                pdfExport_buffer.Compressed = true;
                                pdfExport_buffer.EmbeddingFonts = true;
                                pdfExport_buffer.Background = true;
                                pdfExport_buffer.PrintOptimized = true;

                                pdfExport_buffer.Creator = "Landaro ERP";
                                pdfExport_buffer.Title = ToolCase.FirstCharToUpper(docType) + " kopi";
                                pdfExport_buffer.Author = GlobalVar.ActiveCompanyName;
                                pdfExport_buffer.Producer = "Landaro Software";

                                Report.Prepare();
                                Report.Export(pdfExport_buffer, mappenavn + filename + "_copy." + FileType);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl: " + e.Message);
                        string tempFilNavn = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        Log_files.Error_log_email("TryCatch", tempFilNavn, "ReportEditor.cs ReportToDatabase_invoice (#FileType == pdf)", e, "");
                    }

                    // Storing reads the main file back as bytes; if the export failed and no file
                    // exists at the path, the failure lands in this block's catch.
                    try
                    {
                        byte[] reportFile_fakHvd = Landaro.Utilities.file_tools.File_to_byte_path(mappenavn + filename + "." + FileType);
                        int a_id = 0;
                        DBReports dBReports = new DBReports();
                        // a_id stays local here; it is only used as the parent id of attachments
                        // and the copy and for the FAKHVD link.
                        a_id = dBReports.AddReportFile(DocGroup, filename + "." + FileType, reportFile_fakHvd, 0, sent_to, true, FakHvd_id, "FAKHVD", 0);

                        // Attachments are looked up by the FakKundeNr, the FAKTURA module and
                        // submodule, and the document number as text. Each one is stored with a_id
                        // as parent, beside the generated PDF.
                        if (_SendOtherDocWith)
                        {
                            try
                            {
                                string faktkundenr = FAKHVD.Rows[0]["FakKundeNr"].ToString();
                                string bilagsnr = docNo.ToString();
                                DocumentFromModule _DocumentFromModule = DocumentFromModule.FAKTURA;
                                DocumentFromSubModule _DocumentFromSubModule = DocumentFromSubModule.FAKTURA;
                                DataTable files = DBDocumentsFunc.GetDocuments(faktkundenr, (int)_DocumentFromModule, (int)_DocumentFromSubModule, bilagsnr);
                                if (files.Rows.Count > 0)
                                {
                                    for (int i = 0; i < files.Rows.Count; i++)
                                    {
                                        // Each DocumentData value must already be a byte array;
                                        // the stored file keeps the attachment's own FileName.
                                        byte[] fileBytes = (byte[])files.Rows[i]["DocumentData"];
                                        string filenavn = files.Rows[i]["FileName"].ToString();
                                        DBReports reports_other_doc = new DBReports();
                                        reports_other_doc.AddReportFile(DocGroup, filenavn, fileBytes, a_id, sent_to, true, FakHvd_id, "FAKHVD", 0);
                                    }
                                }
                            }
                            catch { }
                        }

                        // Runs after the attachments and through the caller's adapter and
                        // connection, so the link is written in the caller's database context.
                        db_salgsbilag_func.Upd_FakHvd_ReportFile(a_id, FakHvd_id, da, cn);
                        if (Copies > 1)
                        {
                            byte[] reportFile_fakLin_buffer = Landaro.Utilities.file_tools.File_to_byte_path(mappenavn + filename + "_copy." + FileType);
                            DBReports dBReports_buffer = new DBReports();
                            dBReports_buffer.AddReportFile(DocGroup, filename + "_copy." + FileType, reportFile_fakLin_buffer, a_id, sent_to, true, FakHvd_id, "FAKHVD", 0);
                        }
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl: " + e.Message);
                        string tempFilNavn = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        Log_files.Error_log_email("TryCatch", tempFilNavn, "ReportEditor.cs ReportToDatabase_invoice (#ReportToDatabase_invoice)", e, "");
                    }
                    finally
                    {
                        // Temporary files are removed even after a storing failure, leaving only
                        // the stored bytes.
                        File.Delete(mappenavn + filename + "." + FileType);
                        if (Copies > 1)
                        {
                            File.Delete(mappenavn + filename + "_copy." + FileType);
                        }
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                // Catches failures in data loading, report generation and the Ialt cast; they are
                // shown and logged rather than passed to the caller.
                System.Windows.Forms.MessageBox.Show("Fejl: " + e.Message);
                string tempFilNavn = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                Log_files.Error_log_email("TryCatch", tempFilNavn, "ReportEditor.cs ReportToDatabase_invoice (#Build Report)", e, "");
            }
            finally
            {
                // Disposal happens on every path, including the no-row and failure cases.
                Report.Dispose();
                designerControl1.Dispose();
            }
        }

        #endregion

	   
        #endregion
    }
}
