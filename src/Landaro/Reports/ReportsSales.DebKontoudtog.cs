/*
 * Fills FastReport layouts with company, customer and entry data, then prints them or hands them
 * to the shared output routine. For a sales order, the caller's header and line lists plus the
 * product list are registered, the company watermark goes on the first page, and the report is
 * prepared before it is printed. For an account statement, Build_DebKontoudtog loads the layout,
 * queries the customer and two sets of entries, and places an opening row and a closing row around
 * the period entries, with overdue amounts worked out per row. The print wrappers send the built
 * report to the output type in GlobalVar.PrintOutputTo. The class-level _runWaitForm is shown
 * while a report is built and closed on success or in the catch blocks.
 */
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Email;
using System.IO;
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using Landaro.Utilities.Enities.layout_scanning_class;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.Loader;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using Landaro.Parameters;
using Landaro.Reports;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Returns true once the report is printed or passed on, and false when an exception is
        /// caught after a message box and an error log. ProductLines and InvoiceHeader are
        /// registered as given, with no filtering here.
        /// </summary>
        public Boolean print_sales_order_line(ReportDetailData RepDetail, Int32 numberofcopies, String _shortlang, Boolean use_global_printOutTo, List<FAKHVD_TMP> InvoiceHeader, List<FAKLIN_TMP> ProductLines)
        {
            List<InvenPositionClass> _inven_positionclassesALL_SO = new List<InvenPositionClass>();
            Report report = new Report();
            DesignerControl designer = new DesignerControl();
            // Runs before the try block, so an exception thrown here reaches the caller instead of
            // the message box below.
            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            try
            {
                #region GenReport
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);
                // Loads the layout into report and attaches it to designer. Both are passed by ref
                // so the loaded instances come back to this method.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);
                #endregion
                // The argument true makes this refresh GlobalVar.ProductList, which is registered
                // below as "Vare".
                ProductTools.GetStaticProductsList(true);

                // FastReport registers tables, so the single company record is wrapped in a
                // one-item list and converted to a one-row table.
                List<FIRMINFO> _t = new List<FIRMINFO>();
                _t.Add(InMemoryLists.CompanyInfo());


                // The names given here are the data source names the layout refers to, so they
                // must match the layout file.
                report.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(_t), "Firmaoplysninger");
                report.RegisterData(ListConverter.ListConverter_ToDataTable<FAKHVD_TMP>(InvoiceHeader), "Fakturahoved");
                report.RegisterData(ListConverter.ListConverter_ToDataTable<FAKLIN_TMP>(ProductLines), "Fakturalinjer");
                report.RegisterData(ListConverter.ListConverter_ToDataTable<product_static_list>(GlobalVar.ProductList), "Vare");


                ((FastReport.Data.DataComponentBase)report.GetDataSource("Firmaoplysninger")).Enabled = true;
                ((FastReport.Data.DataComponentBase)report.GetDataSource("Fakturahoved")).Enabled = true;
                ((FastReport.Data.DataComponentBase)report.GetDataSource("Fakturalinjer")).Enabled = true;
                ((FastReport.Data.DataComponentBase)report.GetDataSource("Vare")).Enabled = true;


                // The watermark goes on the first ReportPage only. Any other pages keep whatever
                // watermark the layout defines.
                ReportPage _page = report.Pages.OfType<ReportPage>().First();
                if (_page != null)
                {
                    if (InMemoryLists.CompanyInfo() != null && InMemoryLists.CompanyInfo().watermark != null)
                    {
                        // The watermark bytes are decoded through a memory stream.
                        // Image.FromStream needs its stream to stay open as long as the image
                        // lives, so the image is copied into a new Bitmap before both the image
                        // and the stream are disposed.
                        System.IO.MemoryStream str = new System.IO.MemoryStream(InMemoryLists.CompanyInfo().watermark);
                        System.Drawing.Image _watermarkImage = System.Drawing.Image.FromStream(str);

                        Watermark wm = new Watermark();
                        wm.Enabled = true;
                        wm.Image = new System.Drawing.Bitmap(_watermarkImage);
                        _page.Watermark = wm;
                        _watermarkImage.Dispose();
                        str.Dispose();
                    }
                }

                // Prepare builds the finished pages. Copies is set only afterwards, because it
                // affects printing and not preparation.
                report.Prepare();
                designer.RefreshLayout();
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                report.PrintSettings.Copies = numberofcopies;

                // When true, the output target comes from the global setting and the report goes
                // through OutPutReport_Mdi. When false, it goes straight to Print.
                if (use_global_printOutTo)
                {
                    RepOutputType PrintOutPutType = (RepOutputType)GlobalVar.PrintOutputTo;
                    if (report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(report, PrintOutPutType, RepDetail);
                        return true;
                    }
                    return false;
                }
                else
                {
                    report.Print();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed here as well, so it does not stay open after a failure.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The timestamp becomes part of a name: slashes and spaces turn into underscores
                // and colons are removed, so a time such as 14:07:09 becomes 140709.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs print_sales_order_pick_list (#FULL)", ex, "");
                return false;
            }
        }
        /// <summary>
        /// Builds the statement and sends it to the globally configured output. It returns false
        /// when the builder returns null.
        /// </summary>
        public Boolean PrintDebKontoudtog(ReportDetailData RepDetail, Int32 id, String DebitorNr, DateTime _startDate, DateTime _endDate, Boolean show_open, Boolean show_closed, String report_lang)
        {

            try
            {
                Report report_lin = new Report();
                DesignerControl designer = new DesignerControl();

                RepOutputType PrintOutPutType = (RepOutputType)GlobalVar.PrintOutputTo;

                // RepDetail is passed by ref, and the builder replaces it with the detail it looks
                // up for "DebKontoudtog" in report_lang. The output call below therefore uses that
                // looked-up detail, not the caller's.
                report_lin = Build_DebKontoudtog(ref RepDetail, DebitorNr, _startDate, _endDate, show_open, show_closed, report_lang);
                if (report_lin != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report_lin, PrintOutPutType, RepDetail);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebKontoudtog (#DebKontoudtog)", ex, "");
                return false;
            }
        }
        /// <summary>
        /// Returns a loaded, unprepared report with data sources and parameters set, or null after
        /// an error has been shown and logged. The db_conn context is disposed when the method
        /// returns, but the DataTables it filled stay with the report.
        /// </summary>
        public Report Build_DebKontoudtog(ref ReportDetailData RepDetail, String DebitorNr, DateTime _startDate, DateTime _endDate, Boolean show_open, Boolean show_closed, String report_lang)
        {
            using (var _DataContext = new db_conn())
            {
                Report rep = new Report();
                DesignerControl designer = new DesignerControl();
                Report report_lin = new Report();

                try
                {
                    String path = "";
                    DBReports _DBReports = new DBReports();
                    DataTable _dtLin_Rep = new DataTable();

                    #region GetReportFormPath
                    // This replaces the caller's detail object through the ref parameter.
                    RepDetail = ReportDetail.GetReportDetail(V_Reportname: "DebKontoudtog", Language: report_lang);
                    path = RepDetail.FilePath;

                    // When OtherLayoutToPDF is true, the layout path comes from GetReportPath with
                    // the final flag set. When it is false, the stored FilePath is used. In both
                    // cases ReportExist is called first with the same arguments.
                    if (RepDetail.OtherLayoutToPDF == true)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                        path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                    }
                    else if (RepDetail.OtherLayoutToPDF == false)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                        path = RepDetail.FilePath;
                    }


                    #endregion
                    #region GenReport
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere Kontoudtog udskrift.", 200);

                    // Load reads the layout from the chosen path, and designer is then pointed at
                    // the loaded report.
                    report_lin.Load(path);

                    designer.Report = report_lin;


                    #endregion

                    DBDebitor _DBDebitor = new DBDebitor();


                    // All three queries share the context's da. The first entry query takes only
                    // the start date, while the second takes both dates. The second result is the
                    // table the report shows.
                    DataTable _dtdebitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, _DataContext.da);
                    DataTable _dtdebitorpost = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, show_open, show_closed, _DataContext.da);
                    DataTable _dtdebitorpost_new = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, _endDate, show_open, show_closed, _DataContext.da);


                    #region Primotilføjelse
                    // The two nullable decimal columns hold per-row overdue amounts. Rows that are
                    // never given a value keep DBNull, which Sum skips.
                    DataColumn _forfaldenRV = new DataColumn("ForfaldenRV");
                    _forfaldenRV.DataType = typeof(decimal);
                    _forfaldenRV.AllowDBNull = true;
                    _dtdebitorpost_new.Columns.Add(_forfaldenRV);

                    DataColumn _forfaldenV = new DataColumn("ForfaldenV");
                    _forfaldenV.DataType = typeof(decimal);
                    _forfaldenV.AllowDBNull = true;
                    _dtdebitorpost_new.Columns.Add(_forfaldenV);

                    // AcceptChanges commits the new columns so that later rows are added to a
                    // table with no pending changes.
                    _dtdebitorpost_new.AcceptChanges();

                    // The decimal constructor takes three 32-bit parts, a sign and a scale.
                    // All-zero parts with scale 2 give zero written as 0.00.
                    Decimal _forfaldenRVPrimo = new decimal(0, 0, 0, false, 2);
                    Decimal _forfaldenVPrimo = new decimal(0, 0, 0, false, 2);

                    String _bilagsnr = "";
                    String _text = "";

                    // With earlier entries, the opening row carries their summed amounts and
                    // overdue totals. Without them, an all-zero opening row is added instead.
                    if (_dtdebitorpost.Rows.Count > 0)
                    {
                        // Compute returns DBNull when every BelobRV is null. Its ToString is then
                        // empty, which the opening row below turns into 0.00.
                        object sumBelobRV = _dtdebitorpost.Compute("Sum(BelobRV)", "");
                        String _sum_BelobRV = sumBelobRV.ToString();

                        object sumBelobVAL = _dtdebitorpost.Compute("Sum(BelobVAL)", "");
                        String _sum_BelobVAL = sumBelobVAL.ToString();

                        // A failing row is skipped by the empty catch. For example, a DBNull in
                        // Closed makes the bool cast throw, so that row adds nothing to the
                        // overdue totals.
                        foreach (DataRow item in _dtdebitorpost.Rows)
                        {
                            try
                            {
                                // Entries without a Forfaldsdato get the fixed fallback date. That
                                // date lies before any later end date, so such entries count as
                                // overdue.
                                if (String.IsNullOrEmpty(item["Forfaldsdato"].ToString()))
                                {
                                    item["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                }

                                String _fd = item["Forfaldsdato"].ToString();

                                // Only open entries due before the day after the end date count.
                                // With an end date at midnight, an entry due at any time on the
                                // end date is included, and one due the next day is not.
                                if ((bool)item["Closed"] == false && !String.IsNullOrEmpty(item["Forfaldsdato"].ToString()) && (DateTime)item["Forfaldsdato"] < _endDate.AddDays(1))
                                {
                                    Decimal _belobrv = new decimal(0, 0, 0, false, 2);
                                    // A value that does not parse leaves zero, so an empty
                                    // UdlignetBelobRV means nothing has been settled.
                                    Decimal.TryParse(item["BelobRV"].ToString(), out _belobrv);

                                    Decimal _udlignbelobrv = new decimal(0, 0, 0, false, 2);
                                    Decimal.TryParse(item["UdlignetBelobRV"].ToString(), out _udlignbelobrv);

                                    Decimal _belobval = new decimal(0, 0, 0, false, 2);
                                    Decimal.TryParse(item["BelobVAL"].ToString(), out _belobval);

                                    Decimal _kurs;
                                    // DataRow lookup by name falls back to a case-insensitive
                                    // match, so "KUrs" reads the Kurs column. When the value does
                                    // not parse, 100 is used, which gives a ratio of 1 and leaves
                                    // the settled amount unchanged.
                                    if (!Decimal.TryParse(item["KUrs"].ToString(), out _kurs))
                                    {
                                        _kurs = new decimal(100);
                                    }


                                    // Adds what is still open in the posting currency. For
                                    // example, BelobRV 1,000.00 with 400.00 settled adds 600.00.
                                    _forfaldenRVPrimo = _forfaldenRVPrimo + (_belobrv - _udlignbelobrv);
                                    // ForfaldenVPrimo is built from the entry currency amount,
                                    // with the settled amount converted by Kurs per 100.
                                    _forfaldenVPrimo = _forfaldenVPrimo + (_belobval - (_kurs != 0 ? _udlignbelobrv / (_kurs / new decimal(100)) : new decimal(0, 0, 0, false, 2)));

                                }

                            }
                            catch
                            {

                            }

                        }

                        // Commits the fallback due dates written above.
                        _dtdebitorpost.AcceptChanges();


                        // The opening row is dated at the start date. Its BelobRV and BelobVAL are
                        // the sums of the earlier entries, and its overdue columns are the totals
                        // accumulated above.
                        DataRow _row_to_add = _dtdebitorpost_new.NewRow();

                        _row_to_add["Company"] = GlobalVar.ActiveId;
                        _row_to_add["Dato"] = _startDate;
                        // Its due date of 2001-01-01 keeps the opening row in the overdue range in
                        // the loop below, which skips it as the last row so that its
                        // precomputed values are not overwritten.
                        _row_to_add["Forfaldsdato"] = new DateTime(2001, 1, 1);
                        _row_to_add["BilagsNr"] = 0;
                        _row_to_add["Tekst"] = "Primo "+_startDate.ToShortDateString();
                        _row_to_add["KontoNr"] = DebitorNr; ;
                        // When the sum is empty, 0.00 is used instead. Otherwise the string is
                        // parsed back into a decimal.
                        _row_to_add["BelobRV"] = _sum_BelobRV.ToString() != "" ? Decimal.Parse(_sum_BelobRV) : new decimal(0, 0, 0, false, 2);
                        _row_to_add["MomsbelobRV"] = new decimal(0, 0, 0, false, 2); ;
                        _row_to_add["Valuta"] = "";
                        _row_to_add["BelobVAL"] = _sum_BelobVAL.ToString() != "" ? Decimal.Parse(_sum_BelobVAL) : new decimal(0, 0, 0, false, 2);
                        _row_to_add["MomsbelobVAL"] = new decimal(0, 0, 0, false, 2); ;
                        // Kurs is 0.00 on this row, but the loop below never reads it, because it
                        // skips this row.
                        _row_to_add["Kurs"] = new decimal(0, 0, 0, false, 2);  
                        _row_to_add["Dim"] = ""; ;
                        _row_to_add["BilagsType"] = 0;
                        _row_to_add["UdligningsID"] = DBNull.Value;
                        _row_to_add["Closed"] = false;
                        _row_to_add["ForfaldenRV"] = _forfaldenRVPrimo;
                        _row_to_add["ForfaldenV"] = _forfaldenVPrimo;

                        // Rows.Add appends, so the opening row is the table's last row until the
                        // closing row is added. The check in the next loop depends on that.
                        _dtdebitorpost_new.Rows.Add(_row_to_add);

                        _dtdebitorpost_new.AcceptChanges();
                    }
                    else
                    {
                        // With no earlier entries, the opening row is all zeros and is due on the
                        // start date. Being last, it is skipped by the loop below as well.
                        DataRow _row_to_add = _dtdebitorpost_new.NewRow();

                        _row_to_add["Company"] = GlobalVar.ActiveId;
                        _row_to_add["Dato"] = _startDate;
                        _row_to_add["Forfaldsdato"] = _startDate;
                        _row_to_add["BilagsNr"] = 0;
                        _row_to_add["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        _row_to_add["KontoNr"] = DebitorNr; ;
                        _row_to_add["BelobRV"] = new decimal(0, 0, 0, false, 2);
                        _row_to_add["MomsbelobRV"] = new decimal(0, 0, 0, false, 2); ;
                        _row_to_add["Valuta"] = "";
                        _row_to_add["BelobVAL"] = new decimal(0, 0, 0, false, 2);
                        _row_to_add["MomsbelobVAL"] = new decimal(0, 0, 0, false, 2); ;
                        _row_to_add["Kurs"] = new decimal(0, 0, 0, false, 2);
                        _row_to_add["Dim"] = ""; ;
                        _row_to_add["BilagsType"] = 0;
                        _row_to_add["UdligningsID"] = DBNull.Value;
                        _row_to_add["Closed"] = false;
                        _row_to_add["ForfaldenRV"] = new decimal(0, 0, 0, false, 2);
                        _row_to_add["ForfaldenV"] = new decimal(0, 0, 0, false, 2);

                        _dtdebitorpost_new.Rows.Add(_row_to_add);

                        _dtdebitorpost_new.AcceptChanges();
                    }

                    // Sets the two overdue columns on each open period entry that is due by the
                    // end date. Other rows keep DBNull, which the sums below ignore.
                    foreach (DataRow row_item in _dtdebitorpost_new.Rows)
                    {
                        try
                        {
                            if (String.IsNullOrEmpty(row_item["Forfaldsdato"].ToString()))
                            {
                                row_item["Forfaldsdato"] = new DateTime(2001, 1, 1);
                            }

                            // Only the value is written to _fd. The test below reads the column
                            // again.
                            String _fd = row_item["Forfaldsdato"].ToString();

                            // The opening row, the last row of the table, is skipped so it
                            // keeps its overdue totals.
                            if ((bool)row_item["Closed"] == false && !String.IsNullOrEmpty(row_item["Forfaldsdato"].ToString()) && (DateTime)row_item["Forfaldsdato"] < _endDate.AddDays(1) && row_item != _dtdebitorpost_new.Rows[_dtdebitorpost_new.Rows.Count - 1])
                            {
                                Decimal _belobrv = new decimal(0, 0, 0, false, 2);
                                Decimal.TryParse(row_item["BelobRV"].ToString(), out _belobrv);

                                Decimal _udlignbelobrv = new decimal(0, 0, 0, false, 2);
                                Decimal.TryParse(row_item["UdlignetBelobRV"].ToString(), out _udlignbelobrv);

                                Decimal _Belobval = new decimal(0, 0, 0, false, 2);
                                Decimal.TryParse(row_item["BelobVAL"].ToString(), out _Belobval);

                                // The default of 100 is kept when the value is missing or does
                                // not parse.
                                Decimal _KUrs = new decimal(100);
                                // TryParse writes 0 into _KUrs when it fails, so 100 has to be set
                                // again here. Without it, the zero guard below would treat the
                                // whole settled amount as 0.00.
                                if (!Decimal.TryParse(row_item["KUrs"].ToString(), out _KUrs))
                                {
                                    _KUrs = new decimal(100);
                                }

                                // Turns the settled amount into the entry currency by treating
                                // Kurs as a rate per 100. For example, 744.00 settled at Kurs 744
                                // gives 744 / 7.44 = 100.00, which is then subtracted from
                                // BelobVAL.
                                Decimal _udlignbelobval = _KUrs != 0 ? _udlignbelobrv / (_KUrs / new decimal(100)) : new decimal(0, 0, 0, false, 2);


                                // Both values are stored per row, so the closing row's sums
                                // include each period entry's overdue amount.
                                row_item["ForfaldenRV"] = (_belobrv - _udlignbelobrv);
                                row_item["ForfaldenV"] = (_Belobval - _udlignbelobval);

                            }

                        }
                        catch
                        {

                        }
                    }


                    #endregion


                    // Commits the per-row overdue values before the closing totals are computed.
                    _dtdebitorpost_new.AcceptChanges();


                    #region Ultimotilføjelse

                    // The sums include the opening row, so the closing row is the opening balance
                    // plus the period. For example, an opening of 1,000.00 with period entries of
                    // 250.00 and -100.00 gives 1,150.00.
                    object sumBelobRV_new = _dtdebitorpost_new.Compute("Sum(BelobRV)", "");
                    String _sum_BelobRV_new = sumBelobRV_new.ToString();

                    object sumBelobVAL_new = _dtdebitorpost_new.Compute("Sum(BelobVAL)", "");
                    String _sum_BelobVAL_new = sumBelobVAL_new.ToString();

                    // If every ForfaldenRV is DBNull, Compute returns DBNull, TryParse fails and
                    // the total becomes 0.
                    object sumForfaldenRV_new = _dtdebitorpost_new.Compute("Sum(ForfaldenRV)", "");

                    Decimal _forfaldenRV_out;
                    Decimal.TryParse(sumForfaldenRV_new.ToString(), out _forfaldenRV_out);
                    String _return_forfaldenRV = _forfaldenRV_out.ToString();

                    object sumForfaldenV_new = _dtdebitorpost_new.Compute("Sum(ForfaldenV)", "");

                    Decimal _forfaldenV_out;
                    Decimal.TryParse(sumForfaldenV_new.ToString(), out _forfaldenV_out);
                    String _return_forfaldenV = _forfaldenV_out.ToString();


                    // The closing row is dated one day after the end date and appended after the
                    // opening row. It carries the summed amounts and overdue totals.
                    DataRow _row_to_add_2 = _dtdebitorpost_new.NewRow();

                    _row_to_add_2["Company"] = GlobalVar.ActiveId;
                    _row_to_add_2["Dato"] = _endDate.AddDays(1);
                    _row_to_add_2["Forfaldsdato"] = _endDate.AddDays(1);
                    _row_to_add_2["BilagsNr"] = 0;
                    _row_to_add_2["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                    _row_to_add_2["KontoNr"] = DebitorNr; ;
                    _row_to_add_2["BelobRV"] = _sum_BelobRV_new.ToString() != "" ? Decimal.Parse(_sum_BelobRV_new) : new decimal(0, 0, 0, false, 2);
                    _row_to_add_2["MomsbelobRV"] = new decimal(0, 0, 0, false, 2); ;
                    _row_to_add_2["Valuta"] = "";
                    _row_to_add_2["BelobVAL"] = _sum_BelobVAL_new.ToString() != "" ? Decimal.Parse(_sum_BelobVAL_new) : new decimal(0, 0, 0, false, 2);
                    _row_to_add_2["MomsbelobVAL"] = new decimal(0, 0, 0, false, 2); ;
                    _row_to_add_2["Kurs"] = new decimal(0, 0, 0, false, 2);
                    _row_to_add_2["Dim"] = ""; ;
                    _row_to_add_2["BilagsType"] = 0;
                    _row_to_add_2["UdligningsID"] = DBNull.Value;
                    _row_to_add_2["Closed"] = false;
                    // The overdue totals go through their string form and are parsed back. The
                    // decimal ToString never yields an empty string, so Parse is the branch taken
                    // here.
                    _row_to_add_2["ForfaldenRV"] = _return_forfaldenRV.ToString() != "" ? Decimal.Parse(_return_forfaldenRV) : new decimal(0, 0, 0, false, 2);
                    _row_to_add_2["ForfaldenV"] = _return_forfaldenV.ToString() != "" ? Decimal.Parse(_return_forfaldenV) : new decimal(0, 0, 0, false, 2);

                    _dtdebitorpost_new.Rows.Add(_row_to_add_2);

                    _dtdebitorpost_new.AcceptChanges();

                    #endregion

                    Int32 _method_id = -1;
                    String _form_kunde = "";
                    String _VisID = "";
                    String _Betalings_id = "";
                    // The payment id is looked up only when exactly one customer row is found and
                    // IndBetalingsId is filled. Otherwise BetalingsId is passed to the report as
                    // an empty string.
                    if (_dtdebitor.Rows.Count == 1)
                    {
                        if (_dtdebitor.Rows[0]["IndBetalingsId"].ToString() != "")
                        {
                            // int.Parse throws on a non-numeric value. The outer catch then shows
                            // the error and the method returns null.
                            _method_id = int.Parse(_dtdebitor.Rows[0]["IndBetalingsId"].ToString());
                            _form_kunde = _dtdebitor.Rows[0]["DebitorNr"].ToString();
                            _VisID = "0";

                            _Betalings_id = GlobalFunctionsFunc.GetPaymentMethodID(_method_id, _form_kunde, _VisID);
                        }
                    }
                    List<FIRMINFO> _t = new List<FIRMINFO>();
                    _t.Add(InMemoryLists.CompanyInfo());

                    // These registered names are what the statement layout binds to, and each
                    // source is then enabled for use.
                    report_lin.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(_t), "Firmaoplysninger");
                    report_lin.RegisterData(_dtdebitor, "Debitor");
                    report_lin.RegisterData(_dtdebitorpost_new, "Debitorsposter");

                    ((FastReport.Data.DataComponentBase)report_lin.GetDataSource("Firmaoplysninger")).Enabled = true;
                    ((FastReport.Data.DataComponentBase)report_lin.GetDataSource("Debitor")).Enabled = true;
                    ((FastReport.Data.DataComponentBase)report_lin.GetDataSource("Debitorsposter")).Enabled = true;

                    // Opgjort is the end date as a short date string in the current culture.
                    report_lin.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    report_lin.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                    report_lin.SetParameterValue("BetalingsId", _Betalings_id);
                    // DoublePass makes FastReport prepare the report twice, so values known only
                    // after a first pass, such as total page counts, are filled in when it is
                    // prepared.
                    report_lin.DoublePass = true;

                    // The report is returned without calling Prepare here.
                    designer.RefreshLayout();
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    return report_lin;

                }
                catch (Exception ex)
                {
                    // The report is disposed and cleared, and null is returned. PrintDebKontoudtog
                    // then returns false without showing a second message.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebKontoudtog (#DebKontoudtog)", ex, "");
                    report_lin.Dispose();
                    report_lin.Clear();
                    report_lin = null;
                    return report_lin;
                }
            }
        }
        /// <summary>
        /// Works like PrintDebKontoudtog, but builds through Build_DebKontoudtog_external and
        /// passes on ShowLoader. It also logs its input values when it fails.
        /// </summary>
        public Boolean PrintDebKontoudtog_external(ReportDetailData RepDetail, Int32 id, String DebitorNr, DateTime _startDate, DateTime _endDate, Boolean show_open, Boolean show_closed, String report_lang, Boolean ShowLoader = false)
        {

            try
            {
                Report report_lin = new Report();

                RepOutputType PrintOutPutType = (RepOutputType)GlobalVar.PrintOutputTo;

                // RepDetail is passed by ref, so the output call below uses whatever detail the
                // external builder leaves in it.
                report_lin = Build_DebKontoudtog_external(ref RepDetail, DebitorNr, _startDate, _endDate, show_open, show_closed, report_lang, ShowLoader);
                if (report_lin != null)
                {
                    ReportFunctions.OutPutReport_Mdi(report_lin, PrintOutPutType, RepDetail);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The class-level wait form is closed here, which covers failures thrown by the
                // build or output calls.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                String detail_str = "";

                // The parameter summary is built in its own try with an empty catch, so a failure
                // here leaves detail_str empty and the error is still shown and logged.
                try
                {
                    // Each parameter goes on its own line as a name and value, joined with
                    // Environment.NewLine, and the text is attached to the error log below.
                    detail_str = "id: "+ id.ToString()+System.Environment.NewLine+
                        "DebitorNr: "+ DebitorNr + System.Environment.NewLine +
                        "_startDate: "+ _startDate.ToString() + System.Environment.NewLine +
                        "_endDate: "+ _endDate.ToString() + System.Environment.NewLine +
                        "show_open: "+ show_open.ToString() + System.Environment.NewLine +
                        "show_closed: "+ show_closed.ToString() + System.Environment.NewLine +
                        "report_lang: "+ report_lang
                        ;
                }
                catch
                {
                }


                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // Unlike the other handlers, this one passes the parameter summary as the log's
                // final argument.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebKontoudtog_external (#DebKontoudtogEkstern_dk)", ex, detail_str);
                return false;
            }
        }
    }
}
