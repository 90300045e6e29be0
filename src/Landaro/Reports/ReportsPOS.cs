/*
 * Builds and outputs point-of-sale documents with FastReport: card payment slips, counted-till
 * reports, turnover reports, receipts, gift card and committee slips, and a cash drawer print.
 * Each print method first gets a report layout. It either loads the file named by a report-detail
 * lookup or has ReportFunctions generate it. It then fetches POS tables through the DAL and
 * registers them under fixed data source names that the layout binds to, together with a one-row
 * company info table. Finally it sets report parameters and prints, previews, or passes the
 * prepared report to ReportFunctions for output. The counted-till reports are split into two
 * steps: an instance method loads the layout and handles output, and a static Build_ method fills
 * the data into the report it receives by ref. Every method begins by setting the shared
 * GlobalVar.PrintCopies to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime;

using System.Runtime.InteropServices;


using FastReport;
using FastReport.Utils;

using FastReport.Design.StandardDesigner;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.PosEntities;

using ToolLib;

using utilities = Landaro.Utilities;


namespace Landaro.Reports
{
    /// <summary>
    /// Groups the POS print routines. The static ones use the SqlDataAdapter passed in by the
    /// caller, while the instance ones open their own db_conn or call DAL methods that take no
    /// adapter.
    /// </summary>
    public class ReportsPOS
    {
        /// <summary>
        /// Static, so one value is shared by every ReportsPOS instance and by the static methods.
        /// </summary>
        public static Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        /// <summary>
        /// Win32 import from User32. GetGuiResources returns how many GDI or USER handles the given
        /// process holds, with uiFlags choosing which kind is counted.
        /// </summary>
        [DllImport("User32.dll")]
        static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        public ReportsPOS(ReportDetailData RepDetail, bool edit, bool create)
        {
            try
            {
            }
            catch (Exception ex)
            {
                // The timestamp passed to the logger is DateTime.Now as text with slashes and
                // spaces turned into underscores and colons removed, so a time part such as
                // 14:07:09 becomes 140709. The same formatting is used by every error log call in
                // this class.
                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "report_classes.cs report_classes 01 (#InitializeComponent)",
                                                ex, "");
            }
        }

        /// <summary>
        /// Looks up the "PosBetalingsKort" layout, loads it from its file, registers the payment
        /// data for id and posKartId plus company info, and sets CopyText. With a printer name it
        /// prints straight to that printer without a dialog; otherwise it opens a preview. It
        /// returns true when no exception occurs, and false after showing the message and logging
        /// the error.
        /// </summary>
        public bool PrintPosBetalingsKort(string id, String posKartId, String _printer, String _copyText)
        {
            // PrintCopies is a global shared with the rest of the program, so this reset also
            // affects any print that reads it later.
            utilities.GlobalVar.PrintCopies = 1;

            try
            {
                // 1. Build the Report and open Designer
                Report thisReport = new Report();
                // The designer control hosts the loaded report so that RefreshLayout can be called
                // on it after the data is registered.
                DesignerControl designer = new DesignerControl();

                DBReports dbRep = new DBReports();
                DataTable dtData = new DataTable();
                String _shortlang = "dk";

                // 2.2 Get ReportString for Executables
                utilities.ReportDetailData RepDetail = new utilities.ReportDetailData();
                // The lookup result replaces the instance created on the line above; only the
                // report name and the language code "dk" are supplied.
                RepDetail = ReportDetail.GetReportDetail(null, "PosBetalingsKort", null, null, null, _shortlang);                               // Find general inlook for raport

                // 3. Set design any Save Report
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);
                // ReportExist is called first with the Danish language code. Load then reads the
                // layout from RepDetail.FilePath, so that path must point to a readable layout
                // file by this point.
                thisReport.Load(RepDetail.FilePath);
                designer.Report = thisReport;

                // 4. Load Data
                System.Data.DataTable PosBonPayDataTable = new System.Data.DataTable("PosBonPayData");
                // The DAL call replaces the table created above. The name the report uses comes
                // from the RegisterData call below, not from the DataTable's own name.
                PosBonPayDataTable = Landaro.DAL.DBPosFunc.GetPosBonPayData(id, posKartId);

                List<FIRMINFO> _firmaInfo = new List<FIRMINFO>();
                // Company info is wrapped in a one-element list so ListConverter can turn it into
                // a single-row DataTable for RegisterData.
                _firmaInfo.Add(InMemoryLists.CompanyInfo());

                // These names must match the data source names used inside the layout, or its
                // bands and expressions find no data.
                thisReport.RegisterData(ListConverter.ListConverter_ToDataTable(_firmaInfo), "Firmaoplysninger");
                thisReport.RegisterData(PosBonPayDataTable, "PosBonPayData");

                // Registered sources are enabled explicitly so the layout can use them even when
                // it does not already mark them as in use.
                thisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                thisReport.GetDataSource("PosBonPayData").Enabled = true;

                // Passes the global connection string into the report as a parameter, next to the
                // copy label text.
                thisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                thisReport.SetParameterValue("CopyText", _copyText);

                designer.RefreshLayout();

                // Only the empty string selects the preview branch. A null printer is not equal to
                // "", so null takes the direct-print branch with a null printer name.
                if (_printer != "")
                {
                    thisReport.PrintSettings.Printer = _printer;
                    thisReport.PrintSettings.ShowDialog = false;
                    thisReport.Print();
                }
                else
                {
                    // The preview path turns the print dialog on, so printing from the preview
                    // asks for a printer.
                    thisReport.PrintSettings.ShowDialog = true;
                    thisReport.Show();
                }

                return true;
            }
            catch (Exception ex)
            {
                // The user sees the exception message prefixed with the Danish "Fejl: ", and the
                // full exception is then passed to the error logger.
                LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosBetalingsKort (#PosBetalingsKort)",
                                                ex, "");
                return false;
            }
        }



        /// <summary>
        /// Loads the layout named by the caller's RepDetail and fills it through
        /// Build_PrintPosCounted_old. It then prepares the report in double-pass mode and sends it
        /// to the output type stored in GlobalVar.PrintOutputTo. It returns false if the build
        /// fails or Prepare fails, and true only after output has been started.
        /// </summary>
        public bool PrintPosCounted_old(string id, string _copyText, DateTime _thisDate, int CashRegister, utilities.ReportDetailData RepDetail, List<(DateTime date, string ValutaGroup, decimal ValutaAmount, bool IsAddition)> PaymentDetailList, List<(DateTime date, string ValutaGroup, decimal ValutaAmount, int ArtKasseblok)> WithDrawDetailList)
        {
            utilities.GlobalVar.PrintCopies = 1;

            try
            {
                // 1. Build the Report and open Designer
                Report thisReport = new Report();
                DesignerControl designer = new DesignerControl();

                // GlobalVar.PrintOutputTo is stored as a number and cast to the RepOutputType enum
                // here, so its value must match one of that enum's members.
                utilities.RepOutputType RepOutputTo = (utilities.RepOutputType)GlobalVar.PrintOutputTo;
                String _shortlang = "dk";

                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                thisReport.Load(RepDetail.FilePath);
                designer.Report = thisReport;

                // The report is passed by ref so the build step registers its data on this loaded
                // layout. A false result means the build caught an exception, and no message is
                // shown in that case.
                if (Build_PrintPosCounted_old(id, _copyText, _thisDate, CashRegister, ref thisReport, PaymentDetailList, WithDrawDetailList))
                {
                    designer.RefreshLayout();
                    // DoublePass makes FastReport run the report twice, so values known only at
                    // the end, such as total page counts, are available on the first pages. The
                    // layout is refreshed before and after the switch.
                    thisReport.DoublePass = true;
                    designer.RefreshLayout();

                    if (thisReport != null && thisReport.Prepare())
                    {
                        // Output is handed over with the chosen type and the report details, which
                        // hold the layout's name and settings.
                        ReportFunctions.OutPutReport_Mdi(thisReport, RepOutputTo, RepDetail);
                        return true;
                    }

                    return false;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosCounted (#PrintPosCounted)",
                                                ex, "");
                return false;
            }
        }



        /// <summary>
        /// Fills the given report with the data for one day and one cash register. It loads the
        /// payment lines for id, the counted rows and sales headers for the window from _thisDate
        /// to _thisDate plus one day, and the item lines of each sale in that window. It computes a
        /// sold amount per product group and sums the two caller-supplied lists by currency group.
        /// Eight data sources and three parameters are set. Any exception is swallowed and reported
        /// only as a false result.
        /// </summary>
        public static bool Build_PrintPosCounted_old(string id,string _copyText, DateTime _thisDate, int CashRegister, ref Report fast_report, List<(DateTime date, string ValutaGroup, decimal ValutaAmount, bool IsAddition)> PaymentDetailList, List<(DateTime date, string ValutaGroup, decimal ValutaAmount, int ArtKasseblok)> WithDrawDetailList)
        {

            utilities.GlobalVar.PrintCopies = 1;

            try
            {
                System.Data.DataTable _posPosCountedTable = new System.Data.DataTable();
                System.Data.DataTable _posKartTable = new System.Data.DataTable("PosKart");
                System.Data.DataTable _posLineTable = new System.Data.DataTable("PosLine");
                System.Data.DataTable _posPayLineTable = new System.Data.DataTable("PosPayLine");
                System.Data.DataTable _productGroupTable = new System.Data.DataTable();

                // All DAL reads and the per-sale line queries share this one connection, and it is
                // disposed before the report registration starts.
                using (Landaro.DAL.db_conn da = new Landaro.DAL.db_conn()) //Using because of lots of connections in SQL otherwise
                {
                    _posPayLineTable = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da.da);
                    // The window is exactly one day long from _thisDate. A date at midnight covers
                    // that calendar day, while a date with a time part starts the window at that
                    // time. Whether each bound is inclusive is decided by the DAL query.
                    _posPosCountedTable = Landaro.DAL.db_pos_func.GetPosCounted(_thisDate, _thisDate.AddDays(1), CashRegister, da.da);
                    _posKartTable = Landaro.DAL.db_pos_func.GetPosKartForToday(_thisDate, _thisDate.AddDays(1), CashRegister, da.da);
                    // GetPosLineForId is called with an empty id. The returned table then gets the
                    // Varegruppe column and becomes the target into which each sale's grouped
                    // lines are merged.
                    _posLineTable = Landaro.DAL.db_pos_func.GetPosLineForId("", da.da);



                    // The added Varegruppe int column is the one the per-group filter below tests.
                    // AcceptChanges marks the current rows as unchanged.
                    _posLineTable.Columns.Add("Varegruppe", typeof(System.Int32));
                    _posLineTable.AcceptChanges();

                    _productGroupTable = Landaro.DAL.db_products_func.get_all_products_groups(da.da);
                    // AmountSold is filled in for every group row below and is read by the layout
                    // through the PosProductGroups source.
                    _productGroupTable.Columns.Add("AmountSold", typeof(decimal));
                    _productGroupTable.AcceptChanges();


                    if (_posKartTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in _posKartTable.Rows)
                        {
                            // One query runs per sale header, each keyed by that header's Id, so a
                            // day with 200 sales makes 200 round trips on the shared connection.
                            // Empty results are skipped before merging.
                            DataTable _dtSingle = Landaro.DAL.db_pos_func.GetPosLineForIdWithItemGroup(Row["Id"].ToString(), da.da);
                            if (_dtSingle.Rows.Count > 0)
                            {
                                ToolLib.DbFunctionsAll.DataTableMergeRows(_dtSingle, _posLineTable);
                            }
                        }
                    }

                    if (_productGroupTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in _productGroupTable.Rows)
                        {
                            int _grpNr = -1;
                            // int.TryParse writes 0 to _grpNr when parsing fails, overwriting the
                            // -1, so the else branch is reached only for a negative group number.
                            int.TryParse(Row["GruppeNr"].ToString(), out _grpNr);

                            if (_grpNr >= 0)
                            {
                                // A group with GruppeNr 12 gets the sum of ItemAmount over the
                                // merged lines matching the filter text "Varegruppe=12".
                                Row["AmountSold"] = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", _posLineTable, "Varegruppe=" + _grpNr.ToString());
                            }
                            else
                            {
                                Row["AmountSold"] = 0.00m;
                            }
                        }
                    }
                } //Using because of lots of connections in SQL otherwise

                // Sums the payment entries per currency group and ignores their date and
                // IsAddition flag. For example, ("DKK",100), ("DKK",50) and ("EUR",20) become
                // {DKK,150} and {EUR,20}. The property names Prefix and Amount become the field
                // names that the layout reads.
                var queryPaymentDetails =
                                PaymentDetailList.GroupBy(a => a.ValutaGroup)
                                .Select(p => new { Prefix = p.Key, Amount = p.Sum(q => q.ValutaAmount) });

                // ToList runs the deferred query once, so the registered list does not change if
                // the caller later changes PaymentDetailList.
                var _paymentDetailList = queryPaymentDetails.ToList();

                // Withdrawals are summed per currency group in the same way, and their date and
                // ArtKasseblok values are dropped.
                var queryWithdrawDetails =
                                WithDrawDetailList.GroupBy(a => a.ValutaGroup)
                                .Select(p => new { Prefix = p.Key, Amount = p.Sum(q => q.ValutaAmount) });

                var _withdrawDetailList = queryWithdrawDetails.ToList();


                // Marks the AmountSold values written above as accepted, so the group rows are
                // handed to the report in the unchanged state.
                _productGroupTable.AcceptChanges();

                List<FIRMINFO> _currFirm = new List<FIRMINFO>();
                _currFirm.Add(InMemoryLists.CompanyInfo());

                fast_report.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");
                fast_report.RegisterData(_posKartTable, "PosKart");
                fast_report.RegisterData(_posLineTable, "PosLine");
                fast_report.RegisterData(_posPayLineTable, "PosPayLine");
                fast_report.RegisterData(_productGroupTable, "PosProductGroups");
                fast_report.RegisterData(_posPosCountedTable, "PosCounted");
                // The two aggregated lists are registered as business objects rather than
                // DataTables, so FastReport reads their Prefix and Amount properties as columns.
                fast_report.RegisterData(_paymentDetailList, "PosPaymentDetails");
                fast_report.RegisterData(_withdrawDetailList, "PosWithdrawsDetails");

                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("PosKart").Enabled = true;
                fast_report.GetDataSource("PosLine").Enabled = true;
                fast_report.GetDataSource("PosPayLine").Enabled = true;
                fast_report.GetDataSource("PosProductGroups").Enabled = true;
                fast_report.GetDataSource("PosCounted").Enabled = true;
                fast_report.GetDataSource("PosPaymentDetails").Enabled = true;
                fast_report.GetDataSource("PosWithdrawsDetails").Enabled = true;

                fast_report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                // StandardValuta receives the active standard currency, in addition to the
                // connection string and the copy label text.
                fast_report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                fast_report.SetParameterValue("CopyText", _copyText);

                return true;

            }
            catch (Exception)
            {
                // The exception is neither shown nor logged here; the caller only sees false and
                // returns false in turn.
                return false;
            }
        }






        /// <summary>
        /// Same flow as PrintPosCounted_old, but with an explicit FromDate to ToDate range and a
        /// single list of payment details. The aggregation of that list is done inside
        /// Build_PrintPosCounted.
        /// </summary>
        public bool PrintPosCounted(string id, string _copyText, DateTime FromDate, DateTime ToDate, int CashRegister, utilities.ReportDetailData RepDetail, List<PosPaymentDetails> _PosPaymentDetails)
        {
            utilities.GlobalVar.PrintCopies = 1;

            try
            {
                // 1. Build the Report and open Designer
                Report thisReport = new Report();
                DesignerControl designer = new DesignerControl();

                // The cast from the stored global value to RepOutputType decides whether
                // OutPutReport_Mdi prints, previews or exports.
                utilities.RepOutputType RepOutputTo = (utilities.RepOutputType)GlobalVar.PrintOutputTo;
                String _shortlang = "dk";

                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                thisReport.Load(RepDetail.FilePath);
                designer.Report = thisReport;

                // False here means the build caught an exception; the report is then neither
                // prepared nor output.
                if (Build_PrintPosCounted(id, _copyText, FromDate, ToDate, CashRegister, ref thisReport, _PosPaymentDetails))
                {
                    designer.RefreshLayout();
                    // Double pass is switched on between two layout refreshes, as in the
                    // single-day variant.
                    thisReport.DoublePass = true;
                    designer.RefreshLayout();

                    if (thisReport != null && thisReport.Prepare())
                    {
                        ReportFunctions.OutPutReport_Mdi(thisReport, RepOutputTo, RepDetail);
                        return true;
                    }

                    return false;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosCounted (#PrintPosCounted)",
                                                ex, "");
                return false;
            }
        }



        /// <summary>
        /// Fills the report for an explicit date range and cash register with the same tables,
        /// product group sums, data source names and parameters as the single-day build. The two
        /// payment sources are derived from the PosPaymentDetails list rather than from separate
        /// caller-supplied lists. Any exception is swallowed and turned into false.
        /// </summary>
        public static bool Build_PrintPosCounted(string id, string _copyText, DateTime FromDate, DateTime ToDate, int CashRegister, ref Report fast_report, List<PosPaymentDetails> _PosPaymentDetails)
        {

            utilities.GlobalVar.PrintCopies = 1;

            try
            {
                System.Data.DataTable _posPosCountedTable = new System.Data.DataTable();
                System.Data.DataTable _posKartTable = new System.Data.DataTable("PosKart");
                System.Data.DataTable _posLineTable = new System.Data.DataTable("PosLine");
                System.Data.DataTable _posPayLineTable = new System.Data.DataTable("PosPayLine");
                System.Data.DataTable _productGroupTable = new System.Data.DataTable();

                using (Landaro.DAL.db_conn da = new Landaro.DAL.db_conn()) //Using because of lots of connections in SQL otherwise
                {
                    _posPayLineTable = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da.da);
                    // The counted rows and the sales headers both use the caller's FromDate and
                    // ToDate unchanged, so the caller sets the length of the window.
                    _posPosCountedTable = Landaro.DAL.db_pos_func.GetPosCounted(FromDate, ToDate, CashRegister, da.da);
                    _posKartTable = Landaro.DAL.db_pos_func.GetPosKartForToday(FromDate, ToDate, CashRegister, da.da);
                    _posLineTable = Landaro.DAL.db_pos_func.GetPosLineForId("", da.da);



                    _posLineTable.Columns.Add("Varegruppe", typeof(System.Int32));
                    _posLineTable.AcceptChanges();

                    _productGroupTable = Landaro.DAL.db_products_func.get_all_products_groups(da.da);
                    _productGroupTable.Columns.Add("AmountSold", typeof(decimal));
                    _productGroupTable.AcceptChanges();


                    if (_posKartTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in _posKartTable.Rows)
                        {
                            DataTable _dtSingle = Landaro.DAL.db_pos_func.GetPosLineForIdWithItemGroup(Row["Id"].ToString(), da.da);
                            if (_dtSingle.Rows.Count > 0)
                            {
                                // Each sale's lines, which carry their item group, are merged into
                                // the shared line table that the per-group sums read below.
                                ToolLib.DbFunctionsAll.DataTableMergeRows(_dtSingle, _posLineTable);
                            }
                        }
                    }

                    if (_productGroupTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in _productGroupTable.Rows)
                        {
                            int _grpNr = -1;
                            // As in the single-day build, a GruppeNr that fails to parse becomes 0
                            // and is summed as group 0.
                            int.TryParse(Row["GruppeNr"].ToString(), out _grpNr);

                            if (_grpNr >= 0)
                            {
                                Row["AmountSold"] = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", _posLineTable, "Varegruppe=" + _grpNr.ToString());
                            }
                            else
                            {
                                Row["AmountSold"] = 0.00m;
                            }
                        }
                    }
                } //Using because of lots of connections in SQL otherwise

                /********************************************************************/
                var PaymentDetailsCountQuery = _PosPaymentDetails.Where(w => w.ImmediateSale == false)       //Only placed-orders
                                                                 .GroupBy(a => a.PayLineList.FirstOrDefault().PayType).Select(p => new { Prefix = p.Key, Amount = p.Sum(q => q.AmountTotal) });

                // The query above runs here. It keeps details whose ImmediateSale is false, groups
                // them by the PayType of their first pay line, and sums AmountTotal per pay type.
                // A detail with an empty PayLineList gives a null first line, so reading PayType
                // throws. The catch below then turns that into false.
                var PaymentDetailsCountList = PaymentDetailsCountQuery.ToList();


                var PaymentDetailsChecksQuery = _PosPaymentDetails.Where(w => w.ImmediateSale == false  //Only placed-orders
                                                                   && w.BonSalesType == (int?)BonSalesTypeEnum.Ordreforslag
                                                                   && w.PayLineList.FirstOrDefault().IsCountType != true)
                                                                 .GroupBy(a => a.PayLineList.FirstOrDefault().PayType)
                                                                 .Select(p => new { Prefix = p.Key, Amount = p.Sum(q => q.PayLineList.FirstOrDefault().MoneyChangeOther) });

                // The query above keeps non-immediate details whose BonSalesType equals
                // Ordreforslag and whose first pay line has IsCountType false or null. It groups
                // them by PayType and sums MoneyChangeOther from the first pay line. For example,
                // two such orders with the same pay type and MoneyChangeOther of 30 and 20 give
                // Amount 50 for that type.
                var PaymentDetailsChecksList = PaymentDetailsChecksQuery.ToList();


                // Accepts the AmountSold values before the group table is registered.
                _productGroupTable.AcceptChanges();

                List<FIRMINFO> _currFirm = new List<FIRMINFO>();
                _currFirm.Add(InMemoryLists.CompanyInfo());

                fast_report.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");
                fast_report.RegisterData(_posKartTable, "PosKart");
                fast_report.RegisterData(_posLineTable, "PosLine");
                fast_report.RegisterData(_posPayLineTable, "PosPayLine");
                fast_report.RegisterData(_posPosCountedTable, "PosCounted");
                fast_report.RegisterData(_productGroupTable, "PosProductGroups");

                fast_report.RegisterData(PaymentDetailsCountList, "PosPaymentDetails");                 //Counted       (the relevant group for open till)
                fast_report.RegisterData(PaymentDetailsChecksList, "PosWithdrawsDetails");              //Other, customer checks


                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("PosKart").Enabled = true;
                fast_report.GetDataSource("PosLine").Enabled = true;
                fast_report.GetDataSource("PosPayLine").Enabled = true;
                fast_report.GetDataSource("PosCounted").Enabled = true;

                fast_report.GetDataSource("PosProductGroups").Enabled = true;
                fast_report.GetDataSource("PosPaymentDetails").Enabled = true;
                fast_report.GetDataSource("PosWithdrawsDetails").Enabled = true;

                // The same three parameters as the single-day build are set, so one layout can
                // read either variant's data.
                fast_report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                fast_report.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                fast_report.SetParameterValue("CopyText", _copyText);

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Loads the "PosTurnover" layout and reads the counted rows, sales headers and merged item
        /// lines for the day window starting at _thisDate on register _kasseNr. It sums the sold
        /// amount per product group and prints the report. It returns true when no exception
        /// occurs, and false after showing and logging the error.
        /// </summary>
        public bool PrintPosPosTurnover(string id, string _printer, string _copyText, DateTime _thisDate, int _kasseNr)
        {
            utilities.GlobalVar.PrintCopies = 1;

            try
            {
                // 1. Build the Report and open Designer
                Report thisReport = new Report();
                DesignerControl designer = new DesignerControl();

                DBReports dbRep = new DBReports();
                DataTable dtData = new DataTable();
                String _shortlang = "dk";

                // 2.2 Get ReportString for Executables
                utilities.ReportDetailData RepDetail = new utilities.ReportDetailData();
                // Only the report name and the language code "dk" are given to the lookup.
                RepDetail = ReportDetail.GetReportDetail(null, "PosTurnover", null, null, null, _shortlang);                               // Find general inlook for raport

                // 3. Set design any Save Report
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                thisReport.Load(RepDetail.FilePath);
                designer.Report = thisReport;

                //Data Load.

                DataTable _posKartTable = new DataTable();
                DataTable _posCountedTable = new DataTable();
                DataTable _groupTabel = new DataTable();
                DataTable _posLineTable = new DataTable();


                using (Landaro.DAL.db_conn da = new Landaro.DAL.db_conn()) //Using because of lots of connections in SQL otherwise
                {
                    // Same one-day window as the counted report: from _thisDate to _thisDate plus
                    // one day, limited to the register number _kasseNr.
                    _posCountedTable = Landaro.DAL.db_pos_func.GetPosCounted(_thisDate, _thisDate.AddDays(1), _kasseNr, da.da);
                    _posKartTable = Landaro.DAL.db_pos_func.GetPosKartForToday(_thisDate, _thisDate.AddDays(1), _kasseNr, da.da);
                    _posLineTable = Landaro.DAL.db_pos_func.GetPosLineForId("", da.da);

                    _posLineTable.Columns.Add("Varegruppe", typeof(System.Int32));
                    _posLineTable.AcceptChanges();

                    _groupTabel = Landaro.DAL.db_products_func.get_all_products_groups(da.da);
                    _groupTabel.Columns.Add("AmountSold", typeof(decimal));
                    _groupTabel.AcceptChanges();

                    if (_posKartTable.Rows.Count > 0)
                    {
                        foreach (DataRow Row in _posKartTable.Rows)
                        {
                            DataTable _dtSingle = Landaro.DAL.db_pos_func.GetPosLineForIdWithItemGroup(Row["Id"].ToString(), da.da);

                            // Each sale's lines are queried on the shared connection and merged
                            // only when the result has rows.
                            if (_dtSingle.Rows.Count > 0) { ToolLib.DbFunctionsAll.DataTableMergeRows(_dtSingle, _posLineTable); }
                        }
                    }
                } //Using because of lots of connections in SQL otherwise

                // The connection is already disposed here. The group sums below work only on the
                // merged in-memory table.
                _posLineTable.AcceptChanges();

                if (_groupTabel.Rows.Count > 0)
                {
                    foreach (DataRow Row in _groupTabel.Rows)
                    {
                        int _grpNr = -1;
                        // A GruppeNr that fails to parse leaves _grpNr at 0, so that row is summed
                        // as group 0 rather than set to zero.
                        int.TryParse(Row["GruppeNr"].ToString(), out _grpNr);

                        if (_grpNr >= 0)
                        {
                            // The sum uses the Varegruppe values of the merged lines; a group with
                            // no matching lines gets whatever the helper returns for no rows.
                            Row["AmountSold"] = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", _posLineTable, "Varegruppe=" + _grpNr.ToString());
                        }
                        else
                        {
                            Row["AmountSold"] = 0.00m;
                        }
                    }
                }

                _groupTabel.AcceptChanges();

                List<Landaro.Utilities.EF.FIRMINFO> _currFirm = new List<Landaro.Utilities.EF.FIRMINFO>();
                _currFirm.Add(InMemoryLists.CompanyInfo());

                thisReport.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");
                thisReport.RegisterData(_posKartTable, "PosKart");
                thisReport.RegisterData(_posLineTable, "PosLine");
                // Here the product groups are registered as "VARGRP" rather than
                // "PosProductGroups", so this layout binds to a different source name than the
                // counted reports.
                thisReport.RegisterData(_groupTabel, "VARGRP");
                thisReport.RegisterData(_posCountedTable, "PosCounted");

                thisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                thisReport.GetDataSource("PosKart").Enabled = true;
                thisReport.GetDataSource("PosLine").Enabled = true;
                thisReport.GetDataSource("VARGRP").Enabled = true;
                thisReport.GetDataSource("PosCounted").Enabled = true;

                // CopyText is set to an empty string here instead of taking the _copyText
                // argument.
                thisReport.SetParameterValue("CopyText", "");
                thisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                designer.RefreshLayout();

                // With a printer name the dialog is suppressed. Without one, the print settings
                // stored in the layout are left as they are.
                if (_printer != "")
                {
                    thisReport.PrintSettings.Printer = _printer;
                    thisReport.PrintSettings.ShowDialog = false;
                }

                // Print runs on both paths, so the report is never previewed here, unlike the card
                // payment slip.
                thisReport.Print();

                return true;
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosPosTurnover (#PrintPosPosTurnover)",
                                                ex, "");

                return false;
            }
        }

        /// <summary>
        /// Prints a gift card slip for the sale id using the caller's adapter. It loads the sale
        /// header, lines and pay lines, generates the layout if report_exist succeeds, and
        /// registers the data with gift card parameters. It then prepares the report and sends it
        /// to the printer output. It returns false without any message when report_exist is false
        /// or Prepare fails.
        /// </summary>
        public static bool print_pos_gift_card(utilities.ReportDetailData RepDetail, string id, string _copyText, string _shortlang, string _giftCardNo, SqlDataAdapter da)
        {
            utilities.GlobalVar.PrintCopies = 1;
            bool _done = false;

            try
            {
                Report thisReport = new Report();
                DesignerControl designer = new DesignerControl();
                utilities.RepOutputType _output = utilities.RepOutputType.Printer;
                System.Data.DataTable _posKartTable = new System.Data.DataTable("PosKart");
                System.Data.DataTable _posLineTable = new System.Data.DataTable("PosLine");
                System.Data.DataTable _posPayLineTable = new System.Data.DataTable("PosPayLine");

                // The three tables are read before the layout check, so the queries run even when
                // report_exist later returns false.
                _posKartTable = Landaro.DAL.db_pos_func.GetPosKartForId(id, da);
                _posLineTable = Landaro.DAL.db_pos_func.GetPosLineForId(id, da);
                _posPayLineTable = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da);

                // The adapter is passed on, so the layout check uses the caller's connection.
                if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))     //Creates the database-raport-version if not exist
                {
                    // GenerateReport fills thisReport and designer through ref parameters, so the
                    // layout has to be in place before data is registered on it.
                    ReportFunctions.GenerateReport(ref thisReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                    List<Landaro.Utilities.EF.FIRMINFO> _currFirm = new List<Landaro.Utilities.EF.FIRMINFO>();
                    _currFirm.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                    thisReport.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");

                    thisReport.RegisterData(_posKartTable, "PosKart");
                    thisReport.RegisterData(_posLineTable, "PosLine");
                    thisReport.RegisterData(_posPayLineTable, "PosPayLine");

                    thisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    thisReport.GetDataSource("PosKart").Enabled = true;
                    thisReport.GetDataSource("PosLine").Enabled = true;
                    thisReport.GetDataSource("PosPayLine").Enabled = true;

                    thisReport.SetParameterValue("DataConnection", utilities.GlobalVar.ConnectionString);
                    thisReport.SetParameterValue("StandardValuta", utilities.GlobalVar.ActiveStdValuta);
                    // ByttePenge is always 0 here; the change amount is not taken from the pay
                    // lines.
                    thisReport.SetParameterValue("ByttePenge", 0.00m);
                    thisReport.SetParameterValue("CopyText", _copyText);
                    thisReport.SetParameterValue("giftCardNo", _giftCardNo);

                    // A default printer from the report details suppresses the dialog. With no
                    // default, the layout's own dialog setting stays.
                    if (RepDetail.RaportDefaultPrinter != "")
                    {
                        thisReport.PrintSettings.Printer = RepDetail.RaportDefaultPrinter;
                        thisReport.PrintSettings.ShowDialog = false;
                    }

                    // This check runs after the printer block, so a copy always shows the print
                    // dialog, even when a default printer is set. The comparison ignores case, so
                    // "Copy" and "COPY" match too. A null _copyText throws on ToLower, and the
                    // catch turns that into false.
                    if (_copyText.ToLower() == "copy") { thisReport.PrintSettings.ShowDialog = true; }

                    if (thisReport != null && thisReport.Prepare())
                    {
                        // The output settings fix the output to the printer, tag the output with
                        // the sale id as its file name identification, and turn off the output
                        // step's message box.
                        ReportOutputClass.OutputSettings _settings = new ReportOutputClass.OutputSettings()
                        {
                            ThisReport = thisReport,
                            OutputType = _output,
                            ReportDetail = RepDetail,
                            FileName_identification = id,
                            ShowMessageBox = false
                        };

                        ReportFunctions.OutPutReport_Mdi(_settings);
                        _done = true;
                    }
                    else { _done = false; }
                }

                return _done;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised in the DAL reads, ends here, is shown and
                // logged, and gives false.
                _done = false;

                utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosReceipt (#PosReceipt)",
                                                ex, "");

                return _done;
            }
        }

        /// <summary>
        /// Prints the receipt for the sale id with the caller's adapter. The steps are the same as
        /// for the gift card slip, without the gift card number parameter. It returns false when
        /// report_exist is false, when Prepare fails, or after a shown and logged exception.
        /// </summary>
        public static bool print_pos_receipt(utilities.ReportDetailData RepDetail, string id, string _copyText, string _shortlang, SqlDataAdapter da)
        {
            utilities.GlobalVar.PrintCopies = 1;

            bool _done = false;

            try
            {
                Report thisReport = new Report();
                DesignerControl designer = new DesignerControl();
                utilities.RepOutputType _output = utilities.RepOutputType.Printer;
                System.Data.DataTable _posKartTable = new System.Data.DataTable("PosKart");
                System.Data.DataTable _posLineTable = new System.Data.DataTable("PosLine");
                System.Data.DataTable _posPayLineTable = new System.Data.DataTable("PosPayLine");

                _posKartTable = Landaro.DAL.db_pos_func.GetPosKartForId(id, da);
                _posLineTable = Landaro.DAL.db_pos_func.GetPosLineForId(id, da);
                _posPayLineTable = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da);

                // Layout generation happens only when this check returns true; otherwise _done
                // stays false and nothing is printed.
                if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))     //Creates the database-raport-version if not exist
                {
                    ReportFunctions.GenerateReport(ref thisReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                    List<Landaro.Utilities.EF.FIRMINFO> _currFirm = new List<Landaro.Utilities.EF.FIRMINFO>();
                    _currFirm.Add(InMemoryLists.CompanyInfo());
                    thisReport.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");

                    thisReport.RegisterData(_posKartTable, "PosKart");
                    thisReport.RegisterData(_posLineTable, "PosLine");
                    thisReport.RegisterData(_posPayLineTable, "PosPayLine");

                    thisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    thisReport.GetDataSource("PosKart").Enabled = true;
                    thisReport.GetDataSource("PosLine").Enabled = true;
                    thisReport.GetDataSource("PosPayLine").Enabled = true;

                    thisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    thisReport.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                    // ByttePenge is fixed at 0 for the receipt as well.
                    thisReport.SetParameterValue("ByttePenge", 0.00m);
                    thisReport.SetParameterValue("CopyText", _copyText);

                    if (RepDetail.RaportDefaultPrinter != "")
                    {
                        thisReport.PrintSettings.Printer = RepDetail.RaportDefaultPrinter;
                        thisReport.PrintSettings.ShowDialog = false;
                    }

                    // For a copy, the print dialog is forced on after any default printer has been
                    // applied, as in the gift card slip.
                    if (_copyText.ToLower() == "copy") { thisReport.PrintSettings.ShowDialog = true; }

                    if (thisReport != null && thisReport.Prepare())
                    {
                        ReportOutputClass.OutputSettings _settings = new ReportOutputClass.OutputSettings()
                        {
                            ThisReport = thisReport,
                            OutputType = _output,
                            ReportDetail = RepDetail,
                            FileName_identification = id,
                            ShowMessageBox = false
                        };

                        // The prepared receipt goes to the printer output type, with the sale id
                        // used as its file name identification.
                        ReportFunctions.OutPutReport_Mdi(_settings);
                        _done = true;
                    }
                    else { _done = false; }
                }

                return _done;
            }
            catch (Exception ex)
            {
                _done = false;

                utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosReceipt (#PosReceipt)",
                                                ex, "");

                return _done;
            }
        }

        /// <summary>
        /// Prints a committee slip for the sale id with the same data and output steps as the
        /// receipt. The committee number is passed as an extra parameter. It returns false when
        /// report_exist is false, when Prepare fails, or after a shown and logged exception.
        /// </summary>
        public static bool print_pos_committee(utilities.ReportDetailData RepDetail, string id, string _copyText, string _committeeNo, string _shortlang, SqlDataAdapter da)
        {
            utilities.GlobalVar.PrintCopies = 1;

            bool _done = false;

            try
            {
                Report thisReport = new Report();
                DesignerControl designer = new DesignerControl();
                utilities.RepOutputType _output = utilities.RepOutputType.Printer;
                System.Data.DataTable _posKartTable = new System.Data.DataTable("PosKart");
                System.Data.DataTable _posLineTable = new System.Data.DataTable("PosLine");
                System.Data.DataTable _posPayLineTable = new System.Data.DataTable("PosPayLine");

                _posKartTable = Landaro.DAL.db_pos_func.GetPosKartForId(id, da);
                _posLineTable = Landaro.DAL.db_pos_func.GetPosLineForId(id, da);
                _posPayLineTable = Landaro.DAL.db_pos_func.GetPosPayLineForIdUdenAfrundning(id, da);

                if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))     //Creates the database-raport-version if not exist
                {
                    // The layout is generated from the report details and language code, and the
                    // designer is filled through its ref parameter.
                    ReportFunctions.GenerateReport(ref thisReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                    List<FIRMINFO> _currFirm = new List<FIRMINFO>();
                    _currFirm.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                    thisReport.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");

                    thisReport.RegisterData(_posKartTable, "PosKart");
                    thisReport.RegisterData(_posLineTable, "PosLine");
                    thisReport.RegisterData(_posPayLineTable, "PosPayLine");

                    thisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    thisReport.GetDataSource("PosKart").Enabled = true;
                    thisReport.GetDataSource("PosLine").Enabled = true;
                    thisReport.GetDataSource("PosPayLine").Enabled = true;

                    thisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    thisReport.SetParameterValue("StandardValuta", GlobalVar.ActiveStdValuta);
                    thisReport.SetParameterValue("ByttePenge", 0.00m);
                    thisReport.SetParameterValue("CopyText", _copyText);
                    // The committee number is passed under the parameter name giftCardNo, so this
                    // layout reads the same parameter as the gift card slip.
                    thisReport.SetParameterValue("giftCardNo", _committeeNo);

                    if (RepDetail.RaportDefaultPrinter != "")
                    {
                        thisReport.PrintSettings.Printer = RepDetail.RaportDefaultPrinter;
                        thisReport.PrintSettings.ShowDialog = false;
                    }

                    // A copy forces the print dialog after the default printer step, as in the
                    // other slips.
                    if (_copyText.ToLower() == "copy") { thisReport.PrintSettings.ShowDialog = true; }

                    if (thisReport != null && thisReport.Prepare())
                    {
                        ReportOutputClass.OutputSettings _settings = new ReportOutputClass.OutputSettings()
                        {
                            ThisReport = thisReport,
                            OutputType = _output,
                            ReportDetail = RepDetail,
                            FileName_identification = id,
                            ShowMessageBox = false
                        };

                        // Output goes to the printer type with the sale id as its file name
                        // identification and with the message box turned off.
                        ReportFunctions.OutPutReport_Mdi(_settings);
                        _done = true;
                    }
                    else { _done = false; }
                }

                return _done;
            }
            catch (Exception ex)
            {
                _done = false;

                utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);

                utilities.Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "ReportEditor.cs PrintPosReceipt (#PosReceipt)",
                                                ex, "");

                return _done;
            }
        }

        /// <summary>
        /// Opens the cash drawer through its print (DoPrint true).
        /// </summary>
        public static bool print_pos_cash_drawer_open(utilities.ReportDetailData RepDetail, string _shortlang, SqlDataAdapter da)
        {
            // Always asks the full overload to print.
            return print_pos_cash_drawer_open(RepDetail, _shortlang, da, true);
        }

        /// <summary>
        /// When DoPrint is false, it returns true at once without resetting PrintCopies or touching
        /// the report. When DoPrint is true, it generates the layout, registers only company info
        /// and the connection string, and prints to the printer output type. That print returns
        /// true only when report_exist passes and Prepare succeeds.
        /// </summary>
        public static bool print_pos_cash_drawer_open(utilities.ReportDetailData RepDetail, string _shortlang, SqlDataAdapter da, bool DoPrint)
        {
            if (DoPrint == true)
            {
                utilities.GlobalVar.PrintCopies = 1;

                bool _done = false;

                try
                {
                    // The report and designer are disposed at the end of the using block, so
                    // OutPutReport_Mdi must finish all its work with the report before this block
                    // exits.
                    using (Report thisReport = new Report())
                    using (DesignerControl designer = new DesignerControl())
                    {
                        string _printPath = "";
                        utilities.RepOutputType _output = utilities.RepOutputType.Printer;

                        if (ReportFunctions.report_exist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, RepDetail.OtherLayoutToPDF, false, da))     //Creates the database-raport-version if not exist
                        {
                            // This GenerateReport call takes the report and designer directly
                            // rather than by ref, because the using variables here cannot be
                            // passed by ref.
                            ReportFunctions.GenerateReport(thisReport, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, designer, RepDetail.OtherLayoutToPDF, false);

                            List<FIRMINFO> _currFirm = new List<FIRMINFO>();
                            _currFirm.Add(InMemoryLists.CompanyInfo());
                            // Company info is the only data source, since this print carries no
                            // sale data.
                            thisReport.RegisterData(utilities.ListConverter.ListConverter_ToDataTable(_currFirm), "Firmaoplysninger");

                            thisReport.GetDataSource("Firmaoplysninger").Enabled = true;

                            thisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                            // A default printer suppresses the dialog. No copy override exists
                            // here, because this method has no copy text.
                            if (RepDetail.RaportDefaultPrinter != "")
                            {
                                thisReport.PrintSettings.Printer = RepDetail.RaportDefaultPrinter;
                                thisReport.PrintSettings.ShowDialog = false;
                            }

                            if (thisReport != null && thisReport.Prepare())
                            {
                                // The empty file name identification stands where the slip methods
                                // pass a sale id, since this print has none.
                                ReportOutputClass.OutputSettings _settings = new ReportOutputClass.OutputSettings()
                                {
                                    ThisReport = thisReport,
                                    OutputType = _output,
                                    ReportDetail = RepDetail,
                                    FileName_identification = "",
                                    ShowMessageBox = false
                                };

                                ReportFunctions.OutPutReport_Mdi(_settings);
                                _done = true;
                            }
                            else { _done = false; }
                        }
                    }

                    // _done is read after the using block has already disposed the report and
                    // designer.
                    return _done;
                }
                catch (Exception ex)
                {
                    // An exception from generation, preparation or output is shown, logged and
                    // returned as false.
                    _done = false;

                    utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);

                    utilities.Log_files.Error_log_email("TryCatch",
                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "ReportEditor.cs PrintPosCashDrawerOpen (#PosCashDrawerOpen)",
                                                    ex, "");
                    return _done;
                }
            }
            else { return true; }
        }

    }
}
