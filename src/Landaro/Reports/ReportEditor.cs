/*
 * Renders sales and purchase documents with FastReport inside a Windows Forms form that holds one
 * Report (ReportSYS) and one designer control. Each print method opens a db_conn and reads the
 * DataTables the layout needs. It shows a small wait form, then calls GenerateReport to load the
 * layout file into ReportSYS and attach it to designerControl1. It then registers and enables
 * every table under a fixed data source name, prepares the report, sets copy names and parameters,
 * and passes the report to OutPutReport. OutPutReport adds the firm watermark when one is stored,
 * then previews or prints. Print methods report failures with a message box and a log entry, and
 * return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using FastReport;
using FastReport.Design;
using FastReport.Data;
using FastReport.Dialog;
using FastReport.Table;
using FastReport.Utils;
using FastReport.Design.StandardDesigner;
using FastReport.Preview;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using System.IO;
using System.Windows.Forms;
using Landaro.DAL;
using ToolLib;
using SplashScreen;
using Microsoft.Win32;
using Landaro.BusinessLogic;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Reports
{
    public partial class ReportEditor : System.Windows.Forms.Form
    {
        #region Current Properties
        /// <summary>
        /// Set from ReportId by the second and third constructors.
        /// </summary>
        public int RepId = 0;
        private int Progress = 0;
        /// <summary>
        /// Shared by all print methods. Each one creates a new wait form, closes and disposes it
        /// once the report is prepared, and disposes it again in its catch block when the field is
        /// not null.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        public bool NewReport = false;
        private bool _Edit = false;
        private bool _Print = false;
        private bool _Export = false;
        private bool _import = false;
        private bool _useDB = true;
        private string _name = "";
        private string _type = "";
        /// <summary>
        /// Passed to GenerateReport by every print method. Only the ReportDetail constructor
        /// assigns it, so with the other two constructors it stays 0.
        /// </summary>
        private int _reporttype = 0;
        /// <summary>
        /// Taken from RepDetail.ReportGroup by the first constructor.
        /// </summary>
        private int rgroup = 0;
        private bool reportprintedok = false;
        #endregion
        #region Designer Properties
        /// <summary>
        /// Single report instance reused by every print method. GenerateReport reloads its layout
        /// on each call, before any data is registered.
        /// </summary>
        private FastReport.Report ReportSYS;
        private FastReport.EnvironmentSettings ReportENV;
        /// <summary>
        /// GenerateReport casts this control to FastReport.Design.Designer and gives it the loaded
        /// report, and the print methods call RefreshLayout on it after preparing.
        /// </summary>
        private FastReport.Design.StandardDesigner.DesignerControl designerControl1;
        #endregion
        private System.ComponentModel.IContainer components = null;

        //------------------------------------------------------------------
        //                    Class Instructions
        //------------------------------------------------------------------
        public ReportEditor(ReportDetail RepDetail, bool edit, bool create)
        {
            // InitializeComponent runs inside the try block. If it throws, the error is logged and
            // the constructor still returns, leaving a partly built form.
            try
            {
                InitializeComponent();

                // Only this constructor sets _useDB to false; the other two keep its default of
                // true.
                _useDB = false; // New standard function for grabbing reports

                _Edit = edit;
                _Print = false;
                NewReport = create;
                _reporttype = RepDetail.ReportType;
                rgroup = RepDetail.ReportGroup;
            }
            catch (Exception e)
            {
                // The first log argument comes from DateTime.Now.ToString() with '/' and ' '
                // replaced by '_' and ':' removed. Its exact text therefore depends on the current
                // culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportEditor 01 (#InitializeComponent)", e, "");
            }
        }
        /// <summary>
        /// Stores the edit and print flags, report id, name and type string. _reporttype and rgroup
        /// keep their defaults.
        /// </summary>
        public ReportEditor(bool Edit, bool Print, int ReportId, bool Create, string name, string reporttype)
        {
            try
            {
                InitializeComponent();

                _Edit = Edit;
                _Print = Print;
                RepId = ReportId;
                NewReport = Create;
                _name = name;
                _type = reporttype;
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportEditor 02 (#InitializeComponent)", e, "");
            }
        }
        /// <summary>
        /// Same as the previous constructor, and also records the export and import flags.
        /// </summary>
        public ReportEditor(bool Edit, bool Print, int ReportId, bool Create, string name, string reporttype, bool export, bool import)
        {
            try
            {
                InitializeComponent();

                _Edit = Edit;
                _Print = Print;
                _name = name;
                _type = reporttype;
                _Export = export;
                _import = import;
                NewReport = Create;
                RepId = ReportId;
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportEditor 03 (#InitializeComponent)", e, "");
            }
        }

        /// <summary>
        /// Errors are logged, then rethrown, so callers show them and stop before registering data.
        /// </summary>
        public static void GenerateReport(Report FR_Report, string ReportName, int ReportType, int FileInUse, string ShortLang, DesignerControl FR_Designer, bool _OtherLayoutPDF, bool _printPDF)
        {
            // The existence check and the path lookup get identical arguments, so the checked file
            // is the one that gets loaded.
            try
            {
                // Check that reportfile exist before loading this file 
                ReportDetail.ReportExist(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                // Get report path
                string _path = ReportDetail.GetReportPath(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);

                // Loading the file replaces the report's layout, so callers must register their
                // tables after this call; all three print methods do it in that order.
                FR_Report.Load(_path);
                ((FastReport.Design.Designer)(FR_Designer)).Report = FR_Report;
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs GenerateReport (#GenerateReport)", e, "");
                // The bare throw keeps the original stack trace. Each caller's catch block then
                // turns the error into a message box and a false return.
                throw;
            }
        }

        /// <summary>
        /// Puts the firm watermark on the first report page when the firm record holds one, then
        /// shows or prints the report according to _typeOutput. The Fax case and any unlisted value
        /// produce no output.
        /// </summary>
        public void OutPutReport(Report ThisReport, RepOutputType _typeOutput, ReportDetail rep_detail)
        {
            // First() throws InvalidOperationException when the report has no ReportPage. That
            // happens before the null check on ThisReport is reached.
            ReportPage FRpage = ThisReport.Pages.OfType<ReportPage>().First() as FastReport.ReportPage;
            if (FRpage != null)
            {
                //  ********** START WATERMARK STUFF **********//
                DataTable Firmtable = DBFirminfoFunc.GetFirmInfo();
                // Only the first firm info row is used, and only when its watermark column is not
                // DBNull.
                if (Firmtable.Rows.Count > 0)
                {
                    if (Firmtable.Rows[0]["watermark"] != DBNull.Value)
                    {
                        byte[] dataWatermark = (byte[])Firmtable.Rows[0]["watermark"];
                        MemoryStream streamWatermark = new MemoryStream(dataWatermark);
                        // The stored bytes are decoded as an image through a MemoryStream.
                        Image returnImageWatermark = Image.FromStream(streamWatermark);

                        Watermark watermark = new Watermark();
                        watermark.Enabled = true;
                        // An Image read from a stream needs that stream for its whole lifetime.
                        // Copying it into a new Bitmap lets the decoded image and the stream be
                        // disposed on the next two lines.
                        watermark.Image = new Bitmap(returnImageWatermark);
                        returnImageWatermark.Dispose();
                        streamWatermark.Dispose();
                        FRpage.Watermark = watermark;
                    }
                }
                //  ********** END WATERMARK STUFF **********//
            }

            if (ThisReport != null)
            {
                // Screen and Preview share one branch and both open the FastReport preview window.
                switch (_typeOutput)
                {
                    case RepOutputType.Screen:
                    case RepOutputType.Preview:
                        // GlobalVar.PrintCopies replaces any Copies value the caller set just
                        // before this call. For example, PrintOrdreBilagKladde sets
                        // numberofcopies, and that value is overwritten here.
                        ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies; 
                        ThisReport.Show();
                        break;
                    case RepOutputType.Printer:
                        // When printer_dialog is false, output goes straight to the report's
                        // default printer with no dialog. Otherwise the report's own printer and
                        // dialog settings are kept.
                        if (rep_detail.printer_dialog == false)
                        {
                            ThisReport.PrintSettings.Printer = rep_detail.RaportDefaultPrinter;
                            ThisReport.PrintSettings.ShowDialog = false;
                        }
                        // This is a static FastReport setting, so it stays in force for later
                        // previews in the same process.
                        FastReport.Utils.Config.PreviewSettings.TopMost = true;
                        ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                        ThisReport.Print();
                        break;
                    case RepOutputType.Fax:
                        break;
                }

            }

        }
        #region Udskriv
        /// <summary>
        /// Printing bilag kladde
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="FakHvd_tmp_id"></param>
        /// <param name="numberofcopies"></param>
        /// <param name="_shortlang"></param>
        /// <param name="_OrdreStatus"></param>
        /// <returns></returns>
        public bool PrintOrdreBilagKladde(ReportDetail RepDetail, int FakHvd_tmp_id, int numberofcopies, string _shortlang, OrdreStatus _OrdreStatus)
        {
            // A single connection serves every read in this method. The using block disposes it on
            // both the return and the false path.
            using (db_conn conn = new db_conn())
            {
                try
                {
                    // The output target comes from the global setting, not from RepDetail.
                    RepOutputType _OutputType = (RepOutputType)GlobalVar.PrintOutputTo;

                    // The table built here is replaced by the returned one; the name given in the
                    // constructor is not carried over. The same pattern repeats for each table
                    // below.
                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = db_firminfo_func.GetFirmInfo(conn.da);

                    DataTable dtFakHvd = new DataTable("FAKHVD_TMP");
                    dtFakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);
                    DataTable dtFakLin = new DataTable("FAKLIN_TMP");
                    dtFakLin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id,conn.da);

                    ReportDocTyper _doctyper = ReportDocTyper.None;
                    // int.Parse and Rows[0] throw when the head row is missing or BilagsType is
                    // not numeric. The catch block then ends the method with false.
                    _doctyper = (ReportDocTyper)int.Parse(dtFakHvd.Rows[0]["BilagsType"].ToString());//BilagsType
                    string _typeOrigName = SystemEnums.GetDescription(_doctyper);
                    int _BilagsNr = 0;
                    // Null BilagsNr and FakKundeNr keep 0 and an empty string. These two values
                    // are the keys used below to look up inventory transactions.
                    if (dtFakHvd.Rows[0]["BilagsNr"] != DBNull.Value) 
                        int.TryParse(dtFakHvd.Rows[0]["BilagsNr"].ToString(), out _BilagsNr);
                    string _FakKundeNr = "";
                    if (dtFakHvd.Rows[0]["FakKundeNr"] != DBNull.Value) 
                        _FakKundeNr = dtFakHvd.Rows[0]["FakKundeNr"].ToString();

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere " + _typeOrigName + " KLADDE.", 200);
                    
                    DataTable dtCountries = new DataTable("Countries");
                    dtCountries = db_addresses_func.get_all_countries(conn.da);
                    
                    DataTable dtDebitIndbetal = new DataTable("DebIndbetal");
                    dtDebitIndbetal = db_get_empty_tables_func.get_empty_table(conn.da, "DebIndbetal");
                    
                    DataTable dtInvenTrans = new DataTable("InvenTransactions");
                    // Inventory transactions are fetched by voucher number and customer number.
                    // The purchase draft passes 1 and 4 as the last two arguments, while this call
                    // passes 0 and 3.
                    dtInvenTrans = db_inven_transactions_func.get_inven_transactions_by_annex_no(conn.da, _BilagsNr, _FakKundeNr, 0, 3);

                    DataTable dtDebitor = new DataTable("Debitor");
                    // The debitor is looked up only when exactly one head row exists. If the
                    // lookup throws, an empty Debitor table is used, so the layout's Debitor
                    // source is still registered.
                    if (dtFakHvd.Rows.Count == 1)
                    {
                        try
                        {
                            dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_FakKundeNr,conn.da);
                        }
                        catch
                        {
                            dtDebitor = db_get_empty_tables_func.get_empty_table(conn.da, "Debitor");
                        }
                    }
                    else
                    {
                        dtDebitor = db_get_empty_tables_func.get_empty_table(conn.da, "Debitor");
                    }

                    bool is_not_detail_invoice = false;
                    decimal not_detail_line_amount = 0.00m;
                    string not_detail_line_text = "";

                    // TryParse leaves false and 0 when a column is null or cannot be parsed, so
                    // those drafts skip the summary-line rebuild.
                    bool.TryParse(dtFakHvd.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);
                    decimal.TryParse(dtFakHvd.Rows[0]["not_detail_line_amount"].ToString(), out not_detail_line_amount);
                    not_detail_line_text = dtFakHvd.Rows[0]["not_detail_line_text"].ToString();

                    // Insert not detail line amount invoice
                    if (is_not_detail_invoice)
                    {
                        // Copy followed by Rows.Clear gives an empty table with the same columns
                        // as the draft lines.
                        DataTable dtFakLin_not_detail = dtFakLin.Copy();
                        dtFakLin_not_detail.Rows.Clear();

                        // The summary line's sign decides the quantity. For example, an amount of
                        // -250 is inserted with quantity -1.00 and both amounts as 250. An amount
                        // of zero adds no summary line.
                        if (not_detail_line_amount > 0)
                        {
                            BookingFuncs book = new BookingFuncs();

                            book.insert_not_detail_invoice_line(
                                    Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, 
                                    not_detail_line_amount, not_detail_line_amount, not_detail_line_text, 
                                    dtFakHvd, 
                                    ref dtFakLin_not_detail);
                        }
                        else if (not_detail_line_amount < 0)
                        {
                            BookingFuncs book1 = new BookingFuncs();
                            book1.insert_not_detail_invoice_line(
                                    Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, 
                                    -not_detail_line_amount, -not_detail_line_amount, not_detail_line_text, 
                                    dtFakHvd, 
                                    ref dtFakLin_not_detail);
                        }

                        // After the summary line, the loop keeps only the original lines whose
                        // line_type_more is neither detail type. Detail lines are dropped, so the
                        // printed lines become the summary line followed by the kept lines in
                        // their original order.
                        foreach (DataRow dr in dtFakLin.Rows)
                        {
                            line_type_more _line_type_more = line_type_more.is_detail_item;
                            int line_type_more_int = 0;
                            int.TryParse(dr["line_type_more"].ToString(), out line_type_more_int);
                            // A value that is missing or cannot be parsed becomes 0, which is then
                            // cast to line_type_more.
                            _line_type_more = (line_type_more)line_type_more_int;

                            if (_line_type_more != line_type_more.is_detail_item && _line_type_more != line_type_more.is_detail_item_for_not_detail_invoice )
                            {
                                DataRow newDataRow = dtFakLin_not_detail.NewRow();
                                // A DataRow can belong to only one table, so a new row is created
                                // in the target table and filled with the values of the source
                                // row.
                                newDataRow.ItemArray = dr.ItemArray.Clone() as object[]; // Copies content to new row (clone)
                                dtFakLin_not_detail.Rows.Add(newDataRow);
                            }
                        }

                        // From here on the rebuilt table is what gets registered as Fakturalinjer.
                        dtFakLin = dtFakLin_not_detail.Copy();
                    }

                    ////**************    Insert "Afgiftslinje – ekstra wine" til faklin TABLE   ********************//
                    Landaro.Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    // The excise line is added only when excise calculation is switched on and an
                    // excise item number is configured in the sales settings loaded just above.
                    if (Landaro.Parameters.sales_settings.excise_tax_caculate && ("" != Landaro.Parameters.sales_settings.excise_tax_item_no))
                    {
                        decimal excise_tax_hvd = 0.00m;
                        decimal.TryParse(dtFakHvd.Rows[0]["excise_tax_hvd"].ToString(), out excise_tax_hvd);
                        decimal excise_tax_hvd_RV = 0.00m;
                        decimal.TryParse(dtFakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out excise_tax_hvd_RV);

                        decimal subtotal = 0.00m;
                        decimal.TryParse(dtFakHvd.Rows[0]["subtotal"].ToString(), out subtotal);
                        decimal subtotalRV = 0.00m;
                        decimal.TryParse(dtFakHvd.Rows[0]["subtotalRV"].ToString(), out subtotalRV);

                        // Both excise amounts must share a sign. For example, 40 and 50 with
                        // subtotals of 1000 and 1250 add a quantity 1 line and make the subtotals
                        // 1040 and 1300. Mixed signs or zero leave the lines and subtotals
                        // unchanged.
                        if (excise_tax_hvd > 0 && excise_tax_hvd_RV > 0)
                        {
                            BookingFuncs.InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no,
                                                           1.00m, excise_tax_hvd, excise_tax_hvd_RV, 
                                                           dtFakHvd, 
                                                           ref dtFakLin);

                            dtFakHvd.Rows[0]["Subtotal"] = subtotal + excise_tax_hvd;
                            dtFakHvd.Rows[0]["SubtotalRV"] = subtotalRV + excise_tax_hvd_RV;
                            // Commits the edited subtotals as the row's current values before the
                            // table is registered.
                            dtFakHvd.AcceptChanges();
                        }
                        else if (excise_tax_hvd < 0 && excise_tax_hvd_RV < 0)
                        {
                            // For negative excise, the line is inserted with quantity -1 and
                            // positive amounts, while the subtotals still receive the negative
                            // amounts.
                            BookingFuncs.InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no,
                                                           -1.00m, -excise_tax_hvd, -excise_tax_hvd_RV, 
                                                           dtFakHvd,
                                                           ref dtFakLin);

                            dtFakHvd.Rows[0]["Subtotal"] = subtotal + excise_tax_hvd;
                            dtFakHvd.Rows[0]["SubtotalRV"] = subtotalRV + excise_tax_hvd_RV;
                            dtFakHvd.AcceptChanges();
                        }
                    }

                    // Collects each distinct item number from the final line list, so one product
                    // query returns all products the lines refer to.
                    List<string> _NoList = new List<string>();
                    foreach (DataRow dr in dtFakLin.Rows)
                    {
                        object item2 = dr["VareNr"];
                        String itemAsString = Convert.ToString(item2);
                        if (!_NoList.Contains(itemAsString))
                            _NoList.Add(itemAsString);
                    }
                    DataTable dtVare = new DataTable("Vare");
                    dtVare = db_products_func.get_product_by_no_list(_NoList, conn.da);


                    #region Report Register
                    // The layout must be loaded before registration. If GenerateReport rethrows,
                    // the error ends up in this method's catch block.
                    GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);
                    // These names are the data source names the layout refers to. Each source is
                    // then enabled explicitly so the report can use it.
                    ReportSYS.RegisterData(dtFakHvd, "Fakturahoved");
                    ReportSYS.RegisterData(dtFakLin, "Fakturalinjer");
                    ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ReportSYS.RegisterData(dtDebitor, "Debitor");
                    ReportSYS.RegisterData(dtCountries, "Countries");
                    ReportSYS.RegisterData(dtVare, "Vare");
                    ReportSYS.RegisterData(dtInvenTrans, "InvenTransactions");
                    ReportSYS.RegisterData(dtDebitIndbetal, "DebIndbetal");
                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                    ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                    ReportSYS.GetDataSource("Debitor").Enabled = true;
                    ReportSYS.GetDataSource("Countries").Enabled = true;
                    ReportSYS.GetDataSource("Vare").Enabled = true;
                    ReportSYS.GetDataSource("InvenTransactions").Enabled = true;
                    ReportSYS.GetDataSource("DebIndbetal").Enabled = true;
                    // Prepare builds the report pages from the registered data.
                    ReportSYS.Prepare();
                    string _CopyName0 = SystemEnums.GetDescription(_OrdreStatus);
                    int _CopyName1 = (int)_OrdreStatus;
                    // All three copy names are the description of _OrdreStatus. The DocType
                    // parameter gets the same text, and OrdreStatus gets the enum's integer value.
                    string[] _CopyNames = { _CopyName0, _CopyName0, _CopyName0 };
                    ReportSYS.PrintSettings.CopyNames = _CopyNames;
                    ReportSYS.SetParameterValue("DocType", _CopyName0);
                    ReportSYS.SetParameterValue("OrdreStatus", _CopyName1);
                    designerControl1.RefreshLayout();
                    // The wait form is closed and disposed before output starts. The catch block
                    // disposes it again only when an error occurs.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    #endregion
                    #region Preview_Print_E-mail_Fax_File
                    ReportSYS.PrintSettings.Copies = numberofcopies;
                    OutPutReport(ReportSYS, _OutputType, RepDetail);
                    #endregion


                    return true;
                }
                catch (Exception ex)
                {
                    // Runs for any failure after the connection opens, including a rethrow from
                    // GenerateReport. The user sees the message, the error is logged, and the
                    // method returns false.
                    if (_runWaitForm != null) _runWaitForm.Dispose();
                    MessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintOrdreBilagKladde (#OrdreBilagKladde)", ex, "");
                    return false;
                }
            }

        }
        /// <summary>
        /// Printing kreditor bilag
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="_hvd_id"></param>
        /// <param name="_bilagsnr"></param>
        /// <param name="numberofcopies"></param>
        /// <param name="_shortlang"></param>
        /// <returns></returns>
        public bool PrintPurchBilag(ReportDetail RepDetail, int _hvd_id, int _bilagsnr, int numberofcopies, string _shortlang)
        {
            // Unlike the sales draft, this method shows the wait form before opening the
            // connection.
            try
            {
                ReportDocTyper _doctyper = ReportDocTyper.None;
                // The document type here is always Purchase_Bilag, and its description drives the
                // copy names below.
                _doctyper = ReportDocTyper.Purchase_Bilag;
                string _typeOrigName = SystemEnums.GetDescription(_doctyper);

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere KØBS" + _typeOrigName + " UDSKRIFT.", 200);

                using (db_conn conn = new db_conn())
                {

                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = db_firminfo_func.GetFirmInfo(conn.da);

                    DataTable dtPurchTable = new DataTable("PurchTable");
                    dtPurchTable = db_purchase_func.get_PurchTable_on_id(_hvd_id, conn.da);
                    long transaktions_aktions;
                    // Rows[0] throws when no head row exists. A TransAkt that cannot be parsed
                    // leaves 0, which is then used to fetch the inventory transactions.
                    long.TryParse(dtPurchTable.Rows[0]["TransAkt"].ToString(), out transaktions_aktions);

                    DataTable dtPurchLine = new DataTable("PurchLine");
                    dtPurchLine = db_purchase_func.get_PurchLine_on_head_id(_hvd_id, conn.da);

                    DataTable dtCountries = new DataTable("Countries");
                    dtCountries = db_addresses_func.get_all_countries(conn.da);

                    DataTable dtInvenTrans = new DataTable("InvenTransactions");
                    dtInvenTrans = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(conn.da, transaktions_aktions);

                    DataTable dtKreditor = new DataTable("Kreditor");
                    // The creditor is looked up only when exactly one head row exists. A failed
                    // lookup falls back to an empty Kreditor table, so the data source is always
                    // registered.
                    if (dtPurchTable.Rows.Count == 1)
                    {
                        try
                        {
                            dtKreditor = db_creditor_func.get_creditor_by_no(dtPurchTable.Rows[0]["FakKundeNr"].ToString(), conn.da);
                        }
                        catch
                        {
                            dtKreditor = db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                        }
                    }
                    else
                    {
                        dtKreditor = db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                    }

                    #region Report Register
                    // The layout is loaded first and the six tables are registered and enabled
                    // after it, using the same source names as the sales draft where they overlap.
                    GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);

                    ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ReportSYS.RegisterData(dtPurchTable, "Fakturahoved");
                    ReportSYS.RegisterData(dtPurchLine, "Fakturalinjer");
                    ReportSYS.RegisterData(dtKreditor, "Kreditor");
                    ReportSYS.RegisterData(dtCountries, "Countries");
                    ReportSYS.RegisterData(dtInvenTrans, "InvenTransactions");
                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                    ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                    ReportSYS.GetDataSource("Kreditor").Enabled = true;
                    ReportSYS.GetDataSource("Countries").Enabled = true;
                    ReportSYS.GetDataSource("InvenTransactions").Enabled = true;
                    ReportSYS.Prepare();
                    // The copy names depend on the description, compared case-insensitively, and
                    // on the sign of Ialt. For example, "Faktura" with Ialt of -120 gives three
                    // KREDITNOTA names and DocType "Kreditnota". Any other description leaves the
                    // array as three nulls and DocType empty.
                    string[] _CopyNames = new string[3];
                    string _OriginalDoctypeStr = "";
                    if (_typeOrigName.ToLower() == "faktura")
                    {
                        // This unboxes Ialt directly as decimal, so a DBNull or non-decimal column
                        // throws and leads to the catch block.
                        if ((decimal)dtPurchTable.Rows[0]["Ialt"] >= 0.00m)
                        {
                            // ?? "" turns a null description into an empty copy name.
                            _CopyNames[0] = _typeOrigName ?? "";
                            _CopyNames[1] = _typeOrigName ?? "";
                            _CopyNames[2] = _typeOrigName + " KOPI";
                            _OriginalDoctypeStr = "Faktura";
                        }
                        else
                        {
                            _CopyNames[0] = "KREDITNOTA";
                            _CopyNames[1] = "KREDITNOTA";
                            _CopyNames[2] = "KREDITNOTA KOPI";
                            _OriginalDoctypeStr = "Kreditnota";
                        }
                    }
                    else if (_typeOrigName.ToLower() == "kreditnota")
                    {
                        if ((decimal)dtPurchTable.Rows[0]["Ialt"] < 0.00m)
                        {
                            _CopyNames[0] = _typeOrigName ?? "";
                            _CopyNames[1] = _typeOrigName ?? "";
                            _CopyNames[2] = _typeOrigName + " KOPI";
                            _OriginalDoctypeStr = "Kreditnota";
                        }
                        else
                        {
                            _CopyNames[0] = "FAKTURA";
                            _CopyNames[1] = "FAKTURA";
                            _CopyNames[2] = "FAKTURA KOPI";
                            _OriginalDoctypeStr = "Faktura";
                        }
                    }
                    ReportSYS.PrintSettings.CopyNames = _CopyNames;
                    // DocType gets the chosen document word with its first character in upper
                    // case.
                    ReportSYS.SetParameterValue("DocType", ToolCase.FirstCharToUpper(_OriginalDoctypeStr));
                    ((FastReport.Design.Designer)designerControl1).RefreshLayout();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The output target is read only at this point, after the report is prepared.
                    RepOutputType OutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                    OutPutReport(ReportSYS, OutputType, RepDetail);
                    #endregion

                    return true;
                }
            }
            catch (Exception e)
            {
                if (_runWaitForm != null) _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPurchBilag (#PurchBilag)", e, "");
                return false;
            }
        }
        /// <summary>
        /// Printing kreditor bilag kladde
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="_hvd_id"></param>
        /// <param name="_bilagsnr"></param>
        /// <param name="numberofcopies"></param>
        /// <param name="_shortlang"></param>
        /// <returns></returns>
        public bool PrintPurchBilagKladde(ReportDetail RepDetail, int _hvd_id, int _bilagsnr, int numberofcopies, string _shortlang)
        {
            try
            {
                RepOutputType _OutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper _doctyper = ReportDocTyper.None;
                // The document type comes from RepDetail.DocumentType, turned into text and parsed
                // with int.Parse; a non-numeric value throws into the catch block.
                _doctyper = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());//BilagsType
                string _typeOrigName = SystemEnums.GetDescription(_doctyper);

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere KØBS" + _typeOrigName + " KLADDE.", 200);

                using (db_conn conn = new db_conn())
                {

                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = db_firminfo_func.GetFirmInfo(conn.da);

                    DataTable dtPurchHvd = new DataTable("PurchTable_TMP");
                    dtPurchHvd = db_purchase_func.get_PurchTable_TMP_on_id(_hvd_id, conn.da);
                    long transaktions_aktions = 0;
                    // Each head column that may be null is checked before parsing, so null values
                    // leave 0 or an empty string in place of an exception.
                    if (dtPurchHvd.Rows[0]["TransAkt"] != DBNull.Value) 
                        long.TryParse(dtPurchHvd.Rows[0]["TransAkt"].ToString(), out transaktions_aktions);
                    int _BilagsNr = 0;
                    if (dtPurchHvd.Rows[0]["BilagsNr"] != DBNull.Value) 
                        int.TryParse(dtPurchHvd.Rows[0]["BilagsNr"].ToString(), out _BilagsNr);
                    string _FakKunde = "";
                    if (dtPurchHvd.Rows[0]["FakKundeNr"] != DBNull.Value) 
                        _FakKunde = dtPurchHvd.Rows[0]["FakKundeNr"].ToString();

                    DataTable dtPurchLin = new DataTable("PurchLine_TMP");
                    dtPurchLin = db_purchase_func.get_PurchLine_TMP_on_head_id(_hvd_id, conn.da);

                    DataTable dtCountries = new DataTable("Countries");
                    dtCountries = db_addresses_func.get_all_countries(conn.da);

                    DataTable dtInvenTrans = new DataTable("InvenTransactions");
                    // Inventory transactions for the draft are found by voucher number and
                    // supplier number, not by transaction action.
                    dtInvenTrans = db_inven_transactions_func.get_inven_transactions_by_annex_no(conn.da, _BilagsNr, _FakKunde, 1, 4);

                    DataTable dtCreditor = new DataTable("Kreditor");
                    // Same creditor rule as the posted purchase voucher: one head row gives a
                    // lookup, otherwise or on failure an empty Kreditor table is used.
                    if (dtPurchHvd.Rows.Count == 1)
                    {
                        try
                        {
                            dtCreditor = db_creditor_func.get_creditor_by_no(dtPurchHvd.Rows[0]["FakKundeNr"].ToString(), conn.da);
                        }
                        catch
                        {
                            dtCreditor = db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                        }
                    }
                    else
                    {
                        dtCreditor = db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                    }

                    #region Report Register
                    // The layout is loaded before the six tables are registered, enabled and
                    // prepared.
                    GenerateReport(ReportSYS, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, designerControl1, RepDetail.OtherLayoutToPDF, false);
                    ReportSYS.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ReportSYS.RegisterData(dtPurchHvd, "Fakturahoved");
                    ReportSYS.RegisterData(dtPurchLin, "Fakturalinjer");
                    ReportSYS.RegisterData(dtCreditor, "Kreditor");
                    ReportSYS.RegisterData(dtCountries, "Countries");
                    ReportSYS.RegisterData(dtInvenTrans, "InvenTransactions");
                    ReportSYS.GetDataSource("Firmaoplysninger").Enabled = true;
                    ReportSYS.GetDataSource("Fakturahoved").Enabled = true;
                    ReportSYS.GetDataSource("Fakturalinjer").Enabled = true;
                    ReportSYS.GetDataSource("Kreditor").Enabled = true;
                    ReportSYS.GetDataSource("Countries").Enabled = true;
                    ReportSYS.GetDataSource("InvenTransactions").Enabled = true;
                    ReportSYS.Prepare();
                    // Every copy gets the same draft name built from the description. The DocType
                    // parameter gets fixed text, not the document type.
                    string[] _CopyNames = new string[3];
                    _CopyNames[0] = "KØBS" + _typeOrigName + " KLADDE";
                    _CopyNames[1] = "KØBS" + _typeOrigName + " KLADDE";
                    _CopyNames[2] = "KØBS" + _typeOrigName + " KLADDE";
                    ReportSYS.PrintSettings.CopyNames = _CopyNames;
                    ReportSYS.SetParameterValue("DocType", "(Bilagsnr.)");
                    designerControl1.RefreshLayout();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    #endregion

                    //Preview or Print
                    ReportSYS.PrintSettings.Copies = numberofcopies;
                    // The Copies value set just above is replaced inside OutPutReport by
                    // GlobalVar.PrintCopies.
                    OutPutReport(ReportSYS, _OutputType, RepDetail);
                    return true;
                }

            }
            catch (Exception e)
            {
                // Any failure disposes the wait form when one exists, shows the message, logs it,
                // and returns false.
                if (_runWaitForm != null) _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + e.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPurchBilagKladde (#PurchBilagKladde)", e, "");
                return false;
            }
        }
        #endregion
    }
}
