/*
 * Builds invoice and credit-note PDFs and stores them. Each overload reads one sales header, its
 * lines, the customer and payment rows, countries, stock transactions and products, and binds them
 * under fixed names to a FastReport layout. It then exports a main PDF, plus a "_copy" PDF when
 * more than one copy is asked for, saves the bytes through DBReports and writes the new file id
 * back to the header. The constructor only records the report type in a static field that both
 * overloads pass to GenerateReport. The first overload opens its own db_conn and returns the id;
 * the second uses the caller's adapter and connection and can attach customer documents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GlobalCacheAll;
using Infragistics.Win;
using System.Data.SqlClient;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Linq;
using System.Dynamic;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Utils;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.BusinessLogic;
using Landaro.Utilities.DataAccess;
using Landaro.Parameters;
using ToolLib;

using Loader = Landaro.Utilities.Loader;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
namespace Landaro.Reports
{
	public partial class ReportsSales
    {
        /// <summary>
        /// Set by every constructor and read by both ReportToDatabase_invoice overloads, so the
        /// most recently constructed instance decides the layout type for all instances.
        /// </summary>
        static int _reporttype;

        public static Loader.WaitFormSmall _runWaitForm;

        /// <summary>
        /// Passes false for both flags to the three-argument constructor.
        /// </summary>
        public ReportsSales(ReportDetailData RepDetail) : this(RepDetail, false, false)
        {
        }

        /// <summary>
        /// Only the report type is kept, in a static field shared by every instance; the edit and
        /// create flags are not used.
        /// </summary>
        public ReportsSales(ReportDetailData RepDetail, bool edit = false, bool create = false)
        {
            try
            {
                // A null RepDetail throws here; the error is logged and _reporttype keeps its
                // previous value, which starts at 0.
                _reporttype = RepDetail.ReportType;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", ex, "");
            }

        }


        /// <summary>
        /// Returns the id of the stored main file, or 0 when no header row is found or the save
        /// fails.
        /// </summary>
        public int ReportToDatabase_invoice(string ReportName, string DocGroup, int FakHvd_id, int Copies, int FileInUse, string ShortLang, string FileType, string filename_extension, string sent_to, bool _otherLayoutPDF)
        {
            // The connection wrapper is disposed after the inner finally has disposed the report
            // and designer.
            using (db_conn dbc = new db_conn())
            {
                // Stays 0 unless AddReportFile returns an id; it is returned even when the save
                // step fails and is only logged.
                int _docid = 0;
                FastReport.Report _rep = new FastReport.Report();
                // The designer is passed to GenerateReport by ref, and RefreshLayout is called on
                // it after each change to the copy names.
                FastReport.Design.StandardDesigner.DesignerControl designerControl = new FastReport.Design.StandardDesigner.DesignerControl();
                // This try has only a finally, so build errors outside the inner catch, such as a
                // failing Ialt cast, reach the caller after disposal.
                try
                {

                // The named empty table is discarded at once; only the table returned by the DAL
                // is used.
                DataTable _FAKHVD = new DataTable("FAKHVD");
                _FAKHVD = DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, dbc.da);

                if (_FAKHVD.Rows.Count != 0)
                {
                    DataTable _FAKLIN = new DataTable("FAKLIN");
                    _FAKLIN = DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, dbc.da);

                    int _doc_type = 4;
                    // If BilagsType does not parse, TryParse sets the value to 0, not 4, and 0 is
                    // cast to the document type enum.
                    int.TryParse(_FAKHVD.Rows[0]["BilagsType"].ToString(), out _doc_type);
                    // The Faktura default is overwritten by the cast; the resulting description is
                    // the text that the lowercase "faktura" and "kreditnota" tests below compare.
                    ReportDocTyper _ht = ReportDocTyper.Faktura;
                    _ht = (ReportDocTyper)_doc_type;
                    string _bilagsType = SystemEnums.GetDescription(_ht);

                    // An unparsable BilagsNr leaves 0, so the file name then starts with "0_".
                    int _doc_nr = 0;
                    int.TryParse(_FAKHVD.Rows[0]["BilagsNr"].ToString(), out _doc_nr);
                    long _TransAkt = 0;
                    // TransAkt selects the stock transactions for the layout; an unparsable value
                    // queries with 0.
                    long.TryParse(_FAKHVD.Rows[0]["TransAkt"].ToString(), out _TransAkt);

                    DataTable _Countries = new DataTable("Countries");
                    // Every country is loaded, not only those of this invoice.
                    _Countries = DAL.db_addresses_func.get_all_countries(dbc.da);

                    DataTable _InvenFAKLIN = new DataTable("InvenTransactions");
                    _InvenFAKLIN = DAL.db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(dbc.da, _TransAkt);

                    int debbookind_id = 0;
                    DataTable _debbookind = new DataTable("DebIndbetal");
                    // An empty "DebIndbetal" table is registered when the customer has no payment
                    // id, so the data source name always exists for the layout.
                    _debbookind = DAL.db_get_empty_tables_func.get_empty_table(dbc.da, "DebIndbetal");

                    DataTable _debitor = new DataTable("Debitor");
                    // Customer and payment data are loaded only for exactly one header row; any
                    // error on that path falls back to an empty "Debitor" table so the layout
                    // still binds.
                    if (_FAKHVD.Rows.Count == 1)
                    {
                        try
                        {
                            // A DBNull customer number skips the lookup and leaves _debitor as the
                            // new table that has no columns, and that table is what gets
                            // registered.
                            if (_FAKHVD.Rows[0]["FakKundeNr"] != DBNull.Value)
                            {
                                _debitor = DAL.db_debitor_func.get_debitor_by_debitor_no(_FAKHVD.Rows[0]["FakKundeNr"].ToString(), dbc.da);

                                // When the lookup finds no row or several rows, the empty payment
                                // table loaded above is kept.
                                if (_debitor.Rows.Count == 1)
                                {
                                    debbookind_id = 0;
                                    if (_debitor.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                    {
                                        // An IndBetalingsId that does not parse queries payment id
                                        // 0.
                                        int.TryParse(_debitor.Rows[0]["IndBetalingsId"].ToString(), out debbookind_id);
                                        _debbookind = DAL.db_debitor_func.get_debitor_indbetal_by_id(debbookind_id, dbc.da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            _debitor = DAL.db_get_empty_tables_func.get_empty_table(dbc.da, "Debitor");
                        }
                    }
                    else
                    {
                        _debitor = DAL.db_get_empty_tables_func.get_empty_table(dbc.da, "Debitor");
                    }

                    #region 'is_not_detail_invoice' section
                    // All four fields are read on every call but used only when the flag parses as
                    // true; a DBNull or non-boolean text gives false.
                    bool is_not_detail_invoice = false;
                    bool.TryParse(_FAKHVD.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);
                    decimal not_detail_line_amount = 0.00M;
                    decimal.TryParse(_FAKHVD.Rows[0]["not_detail_line_amount"].ToString(), out not_detail_line_amount);
                    DateTime not_detail_line_date = new DateTime();
                    // An unparsable or DBNull date leaves DateTime.MinValue, which is passed to
                    // the summary line as it is.
                    DateTime.TryParse(_FAKHVD.Rows[0]["not_detail_line_date"].ToString(), out not_detail_line_date);
                    String not_detail_line_text = "";
                    not_detail_line_text = _FAKHVD.Rows[0]["not_detail_line_text"].ToString();


                    // On a summary invoice all product lines and empty lines are replaced by one
                    // line holding the summary amount; every other line type is kept after it.
                    if (is_not_detail_invoice)
                    {
                        // Copy followed by Rows.Clear keeps the line table's columns with no rows,
                        // so the summary line and the kept lines share one schema.
                        DataTable dt_FAKLIN = _FAKLIN.Copy();
                        dt_FAKLIN.Rows.Clear();


                        // A negative summary amount becomes quantity -1 with a positive price,
                        // e.g. -500.00 gives -1 × 500.00, so the line total keeps its sign.
                        if (not_detail_line_amount >= 0.00M)
                        {
                            BookingFuncs bkf = new BookingFuncs();
                            bkf.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, 1.00M, not_detail_line_amount, not_detail_line_amount, not_detail_line_text, not_detail_line_date, _FAKHVD, ref dt_FAKLIN);
                        }
                        else if (not_detail_line_amount < 0.00M)
                        {
                            BookingFuncs bkf = new BookingFuncs();
                            bkf.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, -1.00M, not_detail_line_amount * -1, not_detail_line_amount * -1, not_detail_line_text, not_detail_line_date, _FAKHVD, ref dt_FAKLIN);
                        }

                        // The loop reads the original table, so the summary line inserted above
                        // comes before every kept line.
                        foreach (DataRow dr_FAKLIN in _FAKLIN.Rows)
                        {
                            line_type_more _lineType = line_type_more.empty;
                            int _line_type_more = 0;
                            // A line_type_more that does not parse becomes 0 before the cast to
                            // the enum.
                            int.TryParse(dr_FAKLIN["line_type_more"].ToString(), out _line_type_more);
                            _lineType = (line_type_more)_line_type_more;

                            if (_lineType != line_type_more.empty && _lineType != line_type_more.product)
                            {
                                DataRow newdr_FAKLIN = dt_FAKLIN.NewRow();
                                // ItemArray is cloned so the new row gets its own value array; the
                                // row is added to the copied table, which has the same columns.
                                newdr_FAKLIN.ItemArray = dr_FAKLIN.ItemArray.Clone() as object[];
                                dt_FAKLIN.Rows.Add(newdr_FAKLIN);
                            }
                        }

                        // The filtered table replaces the line table before product numbers are
                        // collected, so only products of the kept lines are loaded.
                        _FAKLIN = dt_FAKLIN.Copy();
                    }
                    #endregion

                    List<string> _itemNoList = new List<string>();

                    // Product numbers are gathered without repeats; a DBNull VareNr becomes an
                    // empty string and is passed on as such.
                    foreach (DataRow dr in _FAKLIN.Rows)
                    {
                        object _no = dr["VareNr"];
                        string no = Convert.ToString(_no);
                        if (!_itemNoList.Contains(no)) _itemNoList.Add(no);
                    }

                    DataTable _VARER = new DataTable("Vare");
                    // The product table holds only the numbers in the list, so on a summary
                    // invoice it reflects the summary line's item number and the kept lines.
                    _VARER = DAL.db_products_func.get_product_by_no_list(_itemNoList, dbc.da);

                    // The layout is loaded first because RegisterData and GetDataSource below bind
                    // tables to names the loaded layout refers to.
                    ReportFunctions.GenerateReport(ref _rep, ReportName, _reporttype, FileInUse, ShortLang, ref designerControl, _otherLayoutPDF, true);

                    // The company info is one in-memory record turned into a one-row table.
                    List<FIRMINFO> _company_info = new List<FIRMINFO>();
                    _company_info.Add(Landaro.Functions.InMemoryLists.CompanyInfo());

                    // These names must match the data source names in the report layout;
                    // GetDataSource below returns null for a name the layout lacks.
                    _rep.RegisterData(_FAKHVD, "Fakturahoved");
                    _rep.RegisterData(_FAKLIN, "Fakturalinjer");
                    _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_company_info), "Firmaoplysninger");
                    _rep.RegisterData(_debitor, "Debitor");
                    _rep.RegisterData(_Countries, "Countries");
                    _rep.RegisterData(_VARER, "Vare");
                    _rep.RegisterData(_InvenFAKLIN, "InvenTransactions");
                    _rep.RegisterData(_debbookind, "DebIndbetal");

                    _rep.GetDataSource("Firmaoplysninger").Enabled = true;
                    _rep.GetDataSource("Fakturahoved").Enabled = true;
                    _rep.GetDataSource("Fakturalinjer").Enabled = true;
                    _rep.GetDataSource("Debitor").Enabled = true;
                    _rep.GetDataSource("Countries").Enabled = true;
                    _rep.GetDataSource("Vare").Enabled = true;
                    _rep.GetDataSource("InvenTransactions").Enabled = true;
                    _rep.GetDataSource("DebIndbetal").Enabled = true;

                    // Three slots are made, but this overload fills only two of them, and
                    // CopyNames receives the whole array with its null slot.
                    string[] _printList = new string[3];
                    string _docName = "";


                    // If the description matches neither "faktura" nor "kreditnota", the copy
                    // names stay null and DocType is set to an empty string.
                    if (_bilagsType.ToLower() == "faktura")
                    {
                        // The cast expects Ialt to hold a decimal; a DBNull or another numeric
                        // type throws here, and this overload has no catch around this step.
                        if ((decimal)_FAKHVD.Rows[0]["Ialt"] >= 0)
                        {
                            // The ?? only matters if GetDescription returns null, and in that case
                            // the ToLower call above would already have thrown.
                            _printList[0] = _bilagsType ?? "";
                            _printList[1] = _bilagsType + " KOPI";
                            _docName = "Faktura";
                        }
                        else
                        {
                            _printList[0] = "KREDITNOTA";
                            _printList[1] = "KREDITNOTA KOPI";
                            _docName = "Kreditnota";
                        }
                    }
                    else if (_bilagsType.ToLower() == "kreditnota")
                    {
                        // The printed type follows the sign of Ialt, not only the stored
                        // BilagsType: a "kreditnota" with a total of zero or more prints as
                        // FAKTURA, and a "faktura" with a negative total prints as KREDITNOTA.
                        if ((decimal)_FAKHVD.Rows[0]["Ialt"] < 0)
                        {
                            _printList[0] = _bilagsType ?? "";
                            _printList[1] = _bilagsType + " KOPI";
                            _docName = "Kreditnota";
                        }
                        else
                        {
                            _printList[0] = "FAKTURA";
                            _printList[1] = "FAKTURA KOPI";
                            _docName = "Faktura";
                        }
                    }

                    // CopyNames and DocType are set here for the designer refresh, and set again
                    // before each export below.
                    _rep.PrintSettings.CopyNames = _printList;
                    _rep.SetParameterValue("DocType", _docName.FirstCharToUpper());

                    designerControl.RefreshLayout();

                    // Double pass lets the layout know the total page count while the pages are
                    // built.
                    _rep.DoublePass = true;

                    // Files go under the application base directory, e.g. a base of C:\App\,
                    // active id 7 and DocGroup "Salg" give C:\App\Doc\7\Salg\.
                    string _path = AppDomain.CurrentDomain.BaseDirectory;
                    string _localPath = _path + @"Doc\" + GlobalVar.ActiveId.ToString() + @"\" + DocGroup + @"\";
                    // The file name joins the document number, the document group and the caller's
                    // extension, e.g. 1042 with "Salg" and "" gives "1042_Salg", saved as
                    // "1042_Salg.pdf".
                    string _fileName = _doc_nr.ToString() + "_" + DocGroup + filename_extension;

                    // The test is case-sensitive, so "PDF" skips the export and the directory
                    // creation.
                    if (FileType == "pdf")
                    {
                        if (!Directory.Exists(_localPath))
                            Directory.CreateDirectory(_localPath);

                        PDFExport _pdfe = new PDFExport();

                        // Every export uses these same settings: copying is blocked, output is
                        // compressed, fonts are embedded, and background and print optimisation
                        // are on.
                        _pdfe.AllowCopy = false;
                        _pdfe.Compressed = true;
                        _pdfe.EmbeddingFonts = true;
                        _pdfe.Background = true;
                        _pdfe.PrintOptimized = true;
                        _pdfe.Creator = "Landaro ERP";

                        // The title uses the stored type's description, so a faktura with a
                        // negative total keeps that description in the title while DocType says
                        // Kreditnota.
                        _pdfe.Title = _bilagsType.FirstCharToUpper();
                        _pdfe.Author = GlobalVar.ActiveCompanyName;
                        _pdfe.Producer = "Landaro Software";

                        _rep.PrintSettings.CopyNames = _printList;
                        // DocType is set again here with the sign-based document name.
                        _rep.SetParameterValue("DocType", _docName.FirstCharToUpper());

                        designerControl.RefreshLayout();
                        // Prepare builds the pages using the copy names just set; Export then
                        // writes them to the main file name with ".pdf".
                        _rep.Prepare();
                        _rep.Export(_pdfe, _localPath + _fileName +"." + FileType);

                        if (Copies > 1)
                        {

                            // The second slot is moved into the first, e.g. {"FAKTURA", "FAKTURA
                            // KOPI", null} becomes {"FAKTURA KOPI", "FAKTURA KOPI", null}, so the
                            // copy file prints with the copy label.
                            _printList[0] = _printList[1];

                            _rep.PrintSettings.CopyNames = _printList;
                            _rep.SetParameterValue("DocType", _docName.FirstCharToUpper());
                            // One copy is forced so the second export holds a single labelled set,
                            // whatever PrintSettings.Copies held before.
                            _rep.PrintSettings.Copies = 1;
                            designerControl.RefreshLayout();

                            PDFExport _pdfec = new PDFExport();
                            _pdfec.AllowCopy = false;
                            _pdfec.Compressed = true;
                            _pdfec.EmbeddingFonts = true;
                            _pdfec.Background = true;
                            _pdfec.PrintOptimized = true;
                            _pdfec.Creator = "Landaro ERP";

                            // Only the title separates the copy's metadata from the main file's.
                            _pdfec.Title = _bilagsType.FirstCharToUpper() + " kopi";
                            _pdfec.Author = GlobalVar.ActiveCompanyName;
                            _pdfec.Producer = "Landaro Software";

                            _rep.Prepare();
                            // The copy file gets the same base name with "_copy" before the
                            // extension, e.g. "1042_Salg_copy.pdf".
                            _rep.Export(_pdfec, _localPath + _fileName + "_copy." + FileType);
                        }
                    }

                    // The local files are deleted in the finally block even when the database save
                    // fails, so after an error only the log and the message box remain.
                    try
                    {
                        try
                        {
                            // When FileType is not "pdf" no file is written above, so this read
                            // expects a file of that name to be present already.
                            Byte[] _bytesfile = file_tools.File_to_byte_path(_localPath + _fileName + "." + FileType);

                            // The owner is given as the FakHvd_id in table "FAKHVD", which links
                            // the stored file to this header.
                            DBReports _dbf = new DBReports();
                            // The main file is stored with parent id 0; the id it returns is the
                            // parent for the copy and is written back to the FAKHVD row.
                            _docid = _dbf.AddReportFile(DocGroup, _fileName + "." + FileType, _bytesfile, 0, sent_to, true, FakHvd_id, "FAKHVD", 0);

                            DBSalgsbilag _sb = new DBSalgsbilag();
                            // The header update goes through DBSalgsbilag and not through the dbc
                            // adapter opened above.
                            _sb.Upd_FakHvd_ReportFile(_docid, FakHvd_id);

                            // Copies greater than one still produce only one extra "_copy" file;
                            // the count only decides whether the copy is made.
                            if (Copies > 1)
                            {
                                // The copy is stored with the main file's id as its parent.
                                Byte[] _bytesfilecopy = file_tools.File_to_byte_path(_localPath + _fileName + "_copy." + FileType);
                                DBReports _dbfcopy = new DBReports();
                                _dbfcopy.AddReportFile(DocGroup, _fileName + "_copy." + FileType, _bytesfilecopy, _docid, sent_to, true, FakHvd_id, "FAKHVD", 0);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Storage errors are shown and logged but not rethrown, so the caller
                            // gets whatever _docid held when the error happened.
                            LandaroMessageBox.Show("Fejl: " + ex.Message);
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase_invoice (#ReportToDatabase_invoice)", ex, "");
                        }
                    }
                    finally
                    {
                        // File.Delete does not throw for a missing file in an existing folder, so
                        // the delete also runs when no copy or no export was written.
                        File.Delete(_localPath + _fileName + "." + FileType);

                        if (Copies > 1)
                        {
                            File.Delete(_localPath + _fileName + "_copy." + FileType);
                        }

                    }

                }

                // The return comes after the inner try, so a failed save still returns the current
                // _docid and a missing header returns 0.
                return _docid;
                }
                finally
                {
                    // Disposed on every path, including when an exception leaves the method.
                    _rep.Dispose();
                    designerControl.Dispose();
                }

            }
        }





        /// <summary>
        /// Same flow as the overload above, but on the caller's adapter and connection, with
        /// optional customer documents attached; the report and designer are disposed on every
        /// path.
        /// </summary>
        public void ReportToDatabase_invoice(string ReportName, string DocGroup, int FakHvd_id, int Copies, int FileInUse, string ShortLang, string FileType, string filename_extension, string sent_to, bool _otherLayoutPDF, bool _SendOtherDocWith, SqlDataAdapter da, SqlConnection cn)
        {

            // Both objects are created before the try so that the outer finally can dispose them
            // even if the header read throws.
            FastReport.Report _rep = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designerControl = new FastReport.Design.StandardDesigner.DesignerControl();

            // Errors not caught further in, e.g. a failing Ialt cast or a layout without one of
            // the names below, are shown, logged as "Build Report" and swallowed; the caller gets
            // no result.
            try
            {
                DataTable _FAKHVD = new DataTable("FAKHVD");
                // All reads in this overload go through the caller's adapter instead of a new
                // db_conn.
                _FAKHVD = DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);

                if (_FAKHVD.Rows.Count != 0)
                {
                    DataTable _FAKLIN = new DataTable("FAKLIN");
                    _FAKLIN = DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);

                    int _doc_type = 4;
                    int.TryParse(_FAKHVD.Rows[0]["BilagsType"].ToString(), out _doc_type);
                    ReportDocTyper _ht = ReportDocTyper.Faktura;
                    _ht = (ReportDocTyper)_doc_type;
                    string _bilagsType = SystemEnums.GetDescription(_ht);

                    int _doc_nr = 0;
                    int.TryParse(_FAKHVD.Rows[0]["BilagsNr"].ToString(), out _doc_nr);
                    long _TransAkt = 0;
                    long.TryParse(_FAKHVD.Rows[0]["TransAkt"].ToString(), out _TransAkt);

                    DataTable _Countries = new DataTable("Countries");
                    _Countries = DAL.db_addresses_func.get_all_countries(da);

                    DataTable _InvenFAKLIN = new DataTable("InvenTransactions");
                    _InvenFAKLIN = DAL.db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(da, _TransAkt);

                    int debbookind_id = 0;
                    DataTable _debbookind = new DataTable("DebIndbetal");
                    // Registered even when unused, as in the other overload, so the "DebIndbetal"
                    // name always has a table.
                    _debbookind = DAL.db_get_empty_tables_func.get_empty_table(da, "DebIndbetal");

                    DataTable _debitor = new DataTable("Debitor");
                    // As in the other overload, only exactly one header row loads customer data,
                    // and any error on that path falls back to an empty "Debitor" table.
                    if (_FAKHVD.Rows.Count == 1)
                    {
                        try
                        {
                            if (_FAKHVD.Rows[0]["FakKundeNr"] != DBNull.Value)
                            {
                                _debitor = DAL.db_debitor_func.get_debitor_by_debitor_no(_FAKHVD.Rows[0]["FakKundeNr"].ToString(), da);

                                if (_debitor.Rows.Count == 1)
                                {
                                    debbookind_id = 0;
                                    if (_debitor.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                    {
                                        int.TryParse(_debitor.Rows[0]["IndBetalingsId"].ToString(), out debbookind_id);
                                        _debbookind = DAL.db_debitor_func.get_debitor_indbetal_by_id(debbookind_id, da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            _debitor = DAL.db_get_empty_tables_func.get_empty_table(da, "Debitor");
                        }
                    }
                    else
                    {
                        _debitor = DAL.db_get_empty_tables_func.get_empty_table(da, "Debitor");
                    }

                    #region 'is_not_detail_invoice' section
                    bool is_not_detail_invoice = false;
                    bool.TryParse(_FAKHVD.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);
                    decimal not_detail_line_amount = 0.00M;
                    decimal.TryParse(_FAKHVD.Rows[0]["not_detail_line_amount"].ToString(), out not_detail_line_amount);
                    DateTime not_detail_line_date = new DateTime();
                    DateTime.TryParse(_FAKHVD.Rows[0]["not_detail_line_date"].ToString(), out not_detail_line_date);
                    String not_detail_line_text = "";
                    not_detail_line_text = _FAKHVD.Rows[0]["not_detail_line_text"].ToString();

                    // Same collapse as in the other overload: product and empty lines give way to
                    // one summary line, and every other line type follows it.
                    if (is_not_detail_invoice)
                    {
                        DataTable dt_FAKLIN = _FAKLIN.Copy();
                        dt_FAKLIN.Rows.Clear();


                        // A negative amount becomes quantity -1 with the amount negated, e.g.
                        // -250.00 gives -1 × 250.00.
                        if (not_detail_line_amount >= 0.00M)
                        {
                            BookingFuncs bkf = new BookingFuncs();
                            bkf.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, 1.00M, not_detail_line_amount, not_detail_line_amount, not_detail_line_text, not_detail_line_date, _FAKHVD, ref dt_FAKLIN);
                        }
                        else if (not_detail_line_amount < 0.00M)
                        {
                            BookingFuncs bkf = new BookingFuncs();
                            bkf.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, -1.00M, not_detail_line_amount * -1, not_detail_line_amount * -1, not_detail_line_text, not_detail_line_date, _FAKHVD, ref dt_FAKLIN);
                        }

                        foreach (DataRow dr_FAKLIN in _FAKLIN.Rows)
                        {
                            line_type_more _lineType = line_type_more.empty;
                            int _line_type_more = 0;
                            int.TryParse(dr_FAKLIN["line_type_more"].ToString(), out _line_type_more);
                            _lineType = (line_type_more)_line_type_more;

                            if (_lineType != line_type_more.empty && _lineType != line_type_more.product)
                            {
                                DataRow newdr_FAKLIN = dt_FAKLIN.NewRow();
                                newdr_FAKLIN.ItemArray = dr_FAKLIN.ItemArray.Clone() as object[];
                                dt_FAKLIN.Rows.Add(newdr_FAKLIN);
                            }
                        }

                        _FAKLIN = dt_FAKLIN.Copy();
                    }
                    #endregion

                    List<string> _itemNoList = new List<string>();

                    // Product numbers are collected without repeats from the possibly collapsed
                    // lines; a DBNull VareNr becomes an empty string.
                    foreach (DataRow dr in _FAKLIN.Rows)
                    {
                        object _no = dr["VareNr"];
                        string no = Convert.ToString(_no);
                        if (!_itemNoList.Contains(no)) _itemNoList.Add(no);
                    }

                    DataTable _VARER = new DataTable("Vare");
                    _VARER = DAL.db_products_func.get_product_by_no_list(_itemNoList, da);

                    // The layout is loaded before registration so the data names below bind to it;
                    // _reporttype is the value from the latest constructor call.
                    ReportFunctions.GenerateReport(ref _rep, ReportName, _reporttype, FileInUse, ShortLang, ref designerControl, _otherLayoutPDF, true);

                    List<FIRMINFO> _company_info = new List<FIRMINFO>();
                    _company_info.Add(Landaro.Functions.InMemoryLists.CompanyInfo());



                    // These are the same eight names as in the other overload; GetDataSource
                    // returns null for a name the layout lacks, and the Enabled assignment then
                    // throws into the outer catch.
                    _rep.RegisterData(ListConverter.ListConverter_ToDataTable(_company_info), "Firmaoplysninger");
                    _rep.RegisterData(_FAKHVD, "Fakturahoved");
                    _rep.RegisterData(_FAKLIN, "Fakturalinjer");
                    _rep.RegisterData(_debitor, "Debitor");
                    _rep.RegisterData(_Countries, "Countries");
                    _rep.RegisterData(_VARER, "Vare");
                    _rep.RegisterData(_InvenFAKLIN, "InvenTransactions");
                    _rep.RegisterData(_debbookind, "DebIndbetal");

                    _rep.GetDataSource("Firmaoplysninger").Enabled = true;
                    _rep.GetDataSource("Fakturahoved").Enabled = true;
                    _rep.GetDataSource("Fakturalinjer").Enabled = true;
                    _rep.GetDataSource("Debitor").Enabled = true;
                    _rep.GetDataSource("Countries").Enabled = true;
                    _rep.GetDataSource("Vare").Enabled = true;
                    _rep.GetDataSource("InvenTransactions").Enabled = true;
                    _rep.GetDataSource("DebIndbetal").Enabled = true;

                    // Both faktura branches fill three slots here, while the kreditnota branches
                    // fill two and leave the third slot null.
                    string[] _printList = new string[3];
                    string _docName = "";


                    if (_bilagsType.ToLower() == "faktura")
                    {
                        if ((decimal)_FAKHVD.Rows[0]["Ialt"] >= 0)
                        {
                            _printList[0] = _bilagsType ?? "";
                            _printList[1] = _bilagsType ?? "";
                            // This branch fills all three copy names, the first two with the plain
                            // document type, while every other branch fills two and leaves the
                            // third null.
                            _printList[2] = _bilagsType + " KOPI";
                            _docName = "Faktura";
                        }
                        else
                        {
                            _printList[0] = "KREDITNOTA";
                            _printList[1] = "KREDITNOTA";
                            _printList[2] = "KREDITNOTA KOPI";
                            _docName = "Kreditnota";
                        }
                    }
                    else if (_bilagsType.ToLower() == "kreditnota")
                    {
                        // The printed type follows the sign of Ialt: a kreditnota with a total of
                        // zero or more prints as FAKTURA, and a negative one keeps its
                        // description.
                        if ((decimal)_FAKHVD.Rows[0]["Ialt"] < 0)
                        {
                            _printList[0] = _bilagsType ?? "";
                            _printList[1] = _bilagsType + " KOPI";
                            _docName = "Kreditnota";
                        }
                        else
                        {
                            _printList[0] = "FAKTURA";
                            _printList[1] = "FAKTURA KOPI";
                            _docName = "Faktura";
                        }
                    }

                    // If the description is neither "faktura" nor "kreditnota", the copy names
                    // stay null and _docName is empty, so DocType and the file name suffix are
                    // empty too.
                    _rep.PrintSettings.CopyNames = _printList;
                    _rep.SetParameterValue("DocType", _docName.FirstCharToUpper());

                    designerControl.RefreshLayout();

                    _rep.DoublePass = true;

                    string _path = AppDomain.CurrentDomain.BaseDirectory;
                    // Same folder layout as the other overload: Doc\<active id>\<DocGroup>\ under
                    // the application base directory.
                    string _localPath = _path + @"Doc\" + GlobalVar.ActiveId.ToString() + @"\" + DocGroup + @"\";
                    // Unlike the other overload, the file name ends in the sign-based document
                    // name, e.g. 1042 with a negative faktura gives "1042_Kreditnota".
                    string _fileName = _doc_nr.ToString() + "_" + _docName;

                    // Export errors are shown and logged here and do not stop the storage step
                    // that follows.
                    try
                    {

                        // The export writes a fixed ".pdf" name while the reads below use "." +
                        // FileType, so the two paths match only when FileType is exactly "pdf".
                        if (FileType == "pdf")
                        {
                            if (!Directory.Exists(_localPath))
                                Directory.CreateDirectory(_localPath);

                            PDFExport _pdfe = new PDFExport();

                            _pdfe.AllowCopy = false;
                            _pdfe.Compressed = true;
                            _pdfe.EmbeddingFonts = true;
                            _pdfe.Background = true;
                            _pdfe.PrintOptimized = true;
                            _pdfe.Creator = "Landaro ERP";

                            // The main title uses the sign-based _docName, while the copy title
                            // below uses the stored type's description.
                            _pdfe.Title = _docName.FirstCharToUpper();
                            _pdfe.Author = GlobalVar.ActiveCompanyName;
                            _pdfe.Producer = "Landaro Software";

                            // DocType is not set again before this export; the value set after
                            // registration is used.
                            _rep.PrintSettings.CopyNames = _printList;

                            designerControl.RefreshLayout();
                            _rep.Prepare();
                            _rep.Export(_pdfe, _localPath + _fileName + ".pdf");

                            if (Copies > 1)
                            {

                                // In both faktura branches slots 0 and 1 already match, so the
                                // copy keeps the plain label with "KOPI" in slot 2; in the
                                // kreditnota branches {"FAKTURA", "FAKTURA KOPI", null} becomes
                                // {"FAKTURA KOPI", "FAKTURA KOPI", null}.
                                _printList[0] = _printList[1];

                                _rep.PrintSettings.CopyNames = _printList;
                                _rep.SetParameterValue("DocType", _docName.FirstCharToUpper());
                                // A single copy is forced for the copy export, as in the other
                                // overload.
                                _rep.PrintSettings.Copies = 1;
                                designerControl.RefreshLayout();

                                PDFExport _pdfec = new PDFExport();
                                _pdfec.AllowCopy = false;
                                _pdfec.Compressed = true;
                                _pdfec.EmbeddingFonts = true;
                                _pdfec.Background = true;
                                _pdfec.PrintOptimized = true;
                                _pdfec.Creator = "Landaro ERP";

                                _pdfec.Title = _bilagsType.FirstCharToUpper() + " kopi";
                                _pdfec.Author = GlobalVar.ActiveCompanyName;
                                _pdfec.Producer = "Landaro Software";

                                _rep.Prepare();
                                _rep.Export(_pdfec, _localPath + _fileName + "_copy.pdf");
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LandaroMessageBox.Show("Fejl: " + ex.Message);
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase_invoice (#FileType == pdf)", ex, "");
                    }

                    try
                    {
                        try
                        {
                            // This runs even if the export above failed and was only logged; the
                            // read then fails and is caught by the inner catch below.
                            Byte[] _bytesfile = file_tools.File_to_byte_path(_localPath + _fileName + "." + FileType);

                            int _docid = 0;
                            DBReports _dbf = new DBReports();
                            // The main file is stored with parent id 0; its returned id becomes
                            // the parent of the attachments and of the copy, and is written back
                            // to the header.
                            _docid = _dbf.AddReportFile(DocGroup, _fileName + "." + FileType, _bytesfile, 0, sent_to, true, FakHvd_id, "FAKHVD", 0);


                            // hent eventuelle filer i documents og smides med

                            if (_SendOtherDocWith)
                            {
                                // Attachment errors are only logged, with no message box, so the
                                // header update and the copy still run.
                                try
                                {
                                    // Documents are looked up by the customer number, the document
                                    // number as text and the Debitor/FakHvd module pair, passed as
                                    // ints.
                                    string sub_module_no = _FAKHVD.Rows[0]["FakKundeNr"].ToString();
                                    string doc_module_sub_id = _doc_nr.ToString();
                                    DocumentFromModule _documentFromModule = DocumentFromModule.Debitor;
                                    DocumentFromSubModule _documentFromSubModule = DocumentFromSubModule.FakHvd;

                                    DataTable _dt = DBDocumentsFunc.GetDocuments(sub_module_no, (int)_documentFromModule, (int)_documentFromSubModule,
                                                                                            doc_module_sub_id, true);

                                    if (_dt.Rows.Count > 0)
                                    {
                                        for (int ii = 0; ii < _dt.Rows.Count; ii++)
                                        {
                                            // Each DocumentData cell is cast to byte[]; a DBNull
                                            // there throws and ends the loop, and the attachments
                                            // already stored stay stored.
                                            byte[] _bytedoc = (byte[])_dt.Rows[ii]["DocumentData"];
                                            string attname = _dt.Rows[ii]["FileName"].ToString();

                                            DBReports _dbd = new DBReports();
                                            // Each attachment keeps its own file name and is
                                            // stored under the main file's id.
                                            _dbd.AddReportFile(DocGroup, attname, _bytedoc, _docid, sent_to, true, FakHvd_id, "FAKHVD", 0);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase_invoice (#SendOtherDocWith)", ex, "");
                                }

                            }


                            // The report file id is written back through the caller's adapter and
                            // connection, so this overload works inside the caller's database
                            // session.
                            DAL.db_salgsbilag_func.Upd_FakHvd_ReportFile(_docid, FakHvd_id, da, cn);


                            if (Copies > 1)
                            {
                                // Reads the "_copy" file written by the export; if that export
                                // failed, this read throws and the inner catch logs it after the
                                // header was already updated.
                                Byte[] _bytesfilecopy = file_tools.File_to_byte_path(_localPath + _fileName + "_copy." + FileType);
                                DBReports _dbfcopy = new DBReports();
                                _dbfcopy.AddReportFile(DocGroup, _fileName + "_copy." + FileType, _bytesfilecopy, _docid, sent_to, true, FakHvd_id, "FAKHVD", 0);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Storage errors are shown and logged and end here; the finally below
                            // still deletes the local files.
                            LandaroMessageBox.Show("Fejl: " + ex.Message);
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase_invoice (#ReportToDatabase_invoice)", ex, "");
                        }
                    }
                    finally
                    {
                        // The local files are removed whether the save succeeded or not, so after
                        // an error only the log remains.
                        File.Delete(_localPath + _fileName + "." + FileType);

                        if (Copies > 1)
                        {
                            File.Delete(_localPath + _fileName + "_copy." + FileType);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Logged with the "Build Report" label, which tells these errors apart from the
                // export and storage errors caught further in.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase_invoice (#Build Report)", ex, "");
            }
            finally
            {
                // Disposed on every path, after the files are deleted and any error has been
                // logged.
                _rep.Dispose();
                designerControl.Dispose();
            }
        }



    }







}
