/*
 * Builds FastReport account statements for one debitor. Each builder loads a layout file, fetches
 * company info, the debitor row and the debitor's posts, and then frames the posts with an opening
 * "Primo" row and a closing "Ultimo" row. Overdue amounts in local and foreign currency go into
 * two added columns, ForfaldenRV and ForfaldenV. They are first summed into the opening row, then
 * computed per post, and their totals go into the closing row. The tables and parameters are
 * registered on the loaded report, which is returned, or null once an error has been shown and
 * logged. PrintDebKontoudtog_external builds the external variant and sends it to the output
 * chosen by GlobalVar.PrintOutputTo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ToolLib;

using Landaro.DAL;
using Landaro.Utilities;
using FastReport;
using FastReport.Design;


namespace Landaro.Reports
{
    public partial class report_classes
    {
        #region Method: PrintDebKontoudtog
        /// <summary>
        /// Returns a loaded and filled report that has not been prepared yet, or null after an
        /// error. Steps run in a fixed order: load the layout, fetch the tables, add the opening
        /// row, compute per-row overdue amounts, add the closing row, then register the data and
        /// set the parameters. The opening-row step must come before the per-row loop, because that
        /// loop finds the opening row by its position as the last row.
        /// </summary>
        public FastReport.Report Build_DebKontoudtog(ReportDetail RepDetail, string DebitorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, string report_lang)
        {
            // The connection is handed to the debitor and post queries through cnn.da. It is
            // disposed when the method leaves by either the success return or the error return.
            using (db_conn cnn = new db_conn())
            {
                // Three objects are involved. reportEdit receives the layout and data and is
                // handed back to the caller. designer wraps reportEdit for RefreshLayout. report
                // and designer are disposed in the finally block, but reportEdit is not, because
                // the caller owns it.
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
                FastReport.Report reportEdit = new FastReport.Report();
                try
                {
                    // Holds the path of the layout file that is later passed to reportEdit.Load.
                    string preparedPagesText = "";

                    Landaro.DAL.DBReports dBReports = new Landaro.DAL.DBReports();
                    DataTable dataTable = new DataTable();

                    // The layout is chosen from the fixed report name "DebKontoudtog" and the
                    // report_lang argument.
                    ReportDetail repDetail = new ReportDetail(null, "DebKontoudtog", null, null, null, report_lang); 
                    preparedPagesText = repDetail.FilePath;

                    #region Sætter DataConnection og sti til rapporten
                    // When OtherLayoutToPDF is set, the path comes from GetReportPath with its
                    // last flag true. Otherwise the FilePath already read above is kept, after
                    // ReportExist is called with the flag false.
                    if (repDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, report_lang, repDetail.OtherLayoutToPDF, true);
                        preparedPagesText = ReportDetail.GetReportPath(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, report_lang, repDetail.OtherLayoutToPDF, true);
                    }
                    else if (repDetail.OtherLayoutToPDF == false)
                    {
                        ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, report_lang, repDetail.OtherLayoutToPDF, false);
                        preparedPagesText = repDetail.FilePath;
                    }
                    #endregion

                    // opretter SplashScreen 
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    // The wait form is stored in the _runWaitForm field and closed and disposed on
                    // both the success path and the error path.
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere Kontoudtog udskrift.", 200);

                    // The layout is loaded first, so the data registration, data source enabling
                    // and parameter values below all apply to the loaded layout.
                    reportEdit.Load(preparedPagesText);
                    designer.Report = reportEdit;

                    // Henter firmaoplysninger
                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                    DBDebitor debitor = new DBDebitor();
                    // Only a result with exactly one row is used further down, to look up the
                    // payment id.
                    DataTable dtDebitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, cnn.da);

                    // Two post queries run with different arguments. dtPost_open feeds only the
                    // opening "Primo" row. dtPosts holds the posts shown on the statement and
                    // later receives the opening and closing rows.
                    DataTable dtPost_open = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, show_open, show_closed, cnn.da);
                    DataTable dtPosts = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, _endDate, show_open, show_closed, cnn.da);

                    // Both columns allow DBNull. Rows that are closed, not yet due, or fail in the
                    // loops keep DBNull here, and DataTable.Compute's Sum skips those values.
                    DataColumn ColForfaldetRV = new DataColumn("ForfaldenRV");
                    ColForfaldetRV.DataType = typeof(decimal);
                    ColForfaldetRV.AllowDBNull = true;
                    dtPosts.Columns.Add(ColForfaldetRV);

                    DataColumn ColForfaldetV = new DataColumn("ForfaldenV");
                    ColForfaldetV.DataType = typeof(decimal);
                    ColForfaldetV.AllowDBNull = true;
                    dtPosts.Columns.Add(ColForfaldetV);
                    dtPosts.AcceptChanges();

                    // Running totals of the overdue part of the opening posts. They end up only in
                    // the opening row.
                    decimal forfaldenRV = 0.00m;
                    decimal forfaldenV = 0.00m;

                    // Each holds the Compute result as text. Sum over rows that are all null
                    // yields DBNull, whose ToString is "", and the opening row then falls back to
                    // 0.
                    string sumRV = "";
                    string sumV = "";
                    // Henter primosaldo
                    if (dtPost_open.Rows.Count > 0)
                    {
                        object sum;

                        // The totals take every opening row, closed or open, so the opening row's
                        // BelobRV is the full opening balance. Only the overdue part is limited to
                        // open rows that are due.
                        sum = dtPost_open.Compute("Sum(BelobRV)", "");
                        sumRV = sum.ToString();
                        sum = dtPost_open.Compute("Sum(BelobVAL)", "");
                        sumV = sum.ToString();

                        // Accumulates forfaldenRV and forfaldenV over the opening posts. A row
                        // that throws, for example one whose Closed is DBNull so the bool cast
                        // fails, is skipped by the empty catch and adds nothing.
                        foreach (DataRow row in dtPost_open.Rows)
                        {
                            try
                            {
                                // A missing due date (DBNull prints as "") is replaced by a fixed
                                // early date, so an open row without a due date counts as overdue
                                // in the test below.
                                if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                                {
                                    row["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                }
                                string str = row["Forfaldsdato"].ToString();
                                // A row counts as overdue when it is not closed and its due date
                                // lies before the start of the day after _endDate. With a midnight
                                // _endDate, a post due on _endDate is included and one due the
                                // next day is not.
                                if (!(bool)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && (DateTime)row["Forfaldsdato"] < _endDate.AddDays(1))
                                {
                                    decimal belobRV = 0.00m;
                                    // A value that fails to parse leaves the amount at 0 and does
                                    // not stop the row.
                                    Decimal.TryParse(row["BelobRV"].ToString(), out belobRV);
                                    decimal udlignetBelobRV = 0.00m;
                                    Decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlignetBelobRV);

                                    decimal belobVAL = 0.00m;
                                    Decimal.TryParse(row["BelobVAL"].ToString(), out belobVAL);
                                    decimal kurs;
                                    Decimal.TryParse(row["Kurs"].ToString(), out kurs);
                                    // Example: BelobRV 1000 with UdlignetBelobRV 400 adds 600 to
                                    // forfaldenRV.
                                    forfaldenRV += belobRV - udlignetBelobRV;
                                    // The foreign-currency opening overdue amount converts the
                                    // settled local amount by dividing it by Kurs/100.
                                    forfaldenV += belobVAL - (kurs != 0 ? udlignetBelobRV / (kurs / 100) : 0.00m);
                                }
                            }
                            catch { }
                        }
                        dtPost_open.AcceptChanges();

                        // The opening row carries the summed opening balance and the summed
                        // overdue amounts. Kurs and the VAT amounts are 0, and UdligningsID is
                        // DBNull. Rows.Add appends it, so it is the last row when the per-row loop
                        // starts.
                        DataRow dr = dtPosts.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Dato"] = _startDate;
                        // With earlier entries present, the opening row gets a fixed early due
                        // date. Without them, it gets _startDate. Either way it passes the overdue
                        // test of the loop below and is then skipped there as the opening row.
                        dr["Forfaldsdato"] = new DateTime(2001, 1, 1);
                        dr["BilagsNr"] = 0;
                        dr["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        dr["KontoNr"] = DebitorNr;
                        // The sum is round-tripped through text. An empty string means the sum was
                        // DBNull, and the value becomes 0.
                        dr["BelobRV"] = (sumRV.ToString() != "") ? Decimal.Parse(sumRV) : 0.00m;
                        dr["MomsbelobRV"] = 0.00m;
                        dr["Valuta"] = "";
                        dr["BelobVAL"] = (sumV.ToString() != "") ? Decimal.Parse(sumV) : 0.00m;
                        dr["MomsbelobVAL"] = 0.00m;
                        dr["Kurs"] = 0.00m;
                        dr["Dim"] = "";
                        dr["BilagsType"] = 0;
                        dr["UdligningsID"] = DBNull.Value;
                        dr["Closed"] = false;
                        dr["ForfaldenRV"] = forfaldenRV;
                        dr["ForfaldenV"] = forfaldenV;
                        dtPosts.Rows.Add(dr);
                        dtPosts.AcceptChanges();
                    }
                    else
                    {
                        // With no opening posts, a zero opening row is still appended. Both
                        // branches therefore leave an opening row as the last row, which the skip
                        // check in the next loop depends on.
                        DataRow dr = dtPosts.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Dato"] = _startDate;
                        dr["Forfaldsdato"] = _startDate;
                        dr["BilagsNr"] = 0;
                        dr["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        dr["KontoNr"] = DebitorNr;
                        dr["BelobRV"] = 0.00m;
                        dr["MomsbelobRV"] = 0.00m;
                        dr["Valuta"] = "";
                        dr["BelobVAL"] = 0.00m;
                        dr["MomsbelobVAL"] = 0.00m;
                        dr["Kurs"] = 0.00m;
                        dr["Dim"] = "";
                        dr["BilagsType"] = 0;
                        dr["UdligningsID"] = DBNull.Value;
                        dr["Closed"] = false;
                        dr["ForfaldenRV"] = 0.00m;
                        dr["ForfaldenV"] = 0.00m;
                        dtPosts.Rows.Add(dr);
                        dtPosts.AcceptChanges();
                    }


                    // Tilføj forfaldsdag til gamle rækker
                    foreach (DataRow row in dtPosts.Rows)
                    {
                        // Each row is handled on its own. A row that throws keeps DBNull in both
                        // overdue columns and drops out of the later sums.
                        try
                        {
                            // Same due-date default as in the opening loop, applied to the
                            // statement rows.
                            if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                            {
                                row["Forfaldsdato"] = new DateTime(2001, 1, 1);
                            }
                            string str = row["Forfaldsdato"].ToString();
                            // Same overdue test as the opening loop: not closed and due on or
                            // before _endDate.
                            if (!(bool)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && (DateTime)row["Forfaldsdato"] < _endDate.AddDays(1))
                            {
                                // The opening row was added to this same table just above and
                                // already carries its summed overdue amounts. It is the last row
                                // of the table, and skipping that row keeps this loop from
                                // overwriting them.
                                if (row != dtPosts.Rows[dtPosts.Rows.Count - 1])
                                {
                                    decimal belobRV = 0.00m;
                                    Decimal.TryParse(row["BelobRV"].ToString(), out belobRV);
                                    decimal udlignetBelobRV = 0.00m;
                                    Decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlignetBelobRV);
                                    decimal belobVAL = 0.00m;
                                    Decimal.TryParse(row["BelobVAL"].ToString(), out belobVAL);
                                    decimal kurs = 100m;
                                    // DataTable column lookup falls back to a case-insensitive
                                    // match, so "KUrs" reads the Kurs column.
                                    Decimal.TryParse(row["KUrs"].ToString(), out kurs);
                                    // Per-row overdue amount in foreign currency: the settled
                                    // local amount is divided by Kurs/100. Example: 250 settled
                                    // at Kurs 750 gives 250 / 7.5 = 33.33 to subtract from
                                    // BelobVAL. If TryParse fails, kurs becomes 0 and not the
                                    // preset 100, so the full BelobVAL counts as overdue.
                                    decimal udlignetbelobVal = kurs != 0 ? udlignetBelobRV / (kurs / 100) : 0.00m;
                                    // Each overdue row gets its own open amount. Example: BelobRV
                                    // 500 with UdlignetBelobRV 200 gives ForfaldenRV 300.
                                    row["ForfaldenRV"] = belobRV - udlignetBelobRV;
                                    row["ForfaldenV"] = belobVAL - udlignetbelobVal;
                                }
                            }
                         }
                        catch { }
                    }
                    dtPosts.AcceptChanges();

                    

                    object sum1;
                    // These sums include the opening row. Example: an opening BelobRV of 1000 plus
                    // period posts of 200 and -50 gives a closing BelobRV of 1150.
                    sum1 = dtPosts.Compute("Sum(BelobRV)", "");
                    string sRV = sum1.ToString();
                    sum1 = dtPosts.Compute("Sum(BelobVAL)", "");
                    string sV = sum1.ToString();
                    // The overdue sum covers the opening row's summed amount plus every row given
                    // a value in the loop. DBNull cells are skipped. If every cell is DBNull,
                    // TryParse of "" leaves 0.
                    sum1 = dtPosts.Compute("Sum(ForfaldenRV)", "");
                    decimal forfRV;
                    Decimal.TryParse(sum1.ToString(), out forfRV);
                    string forfaldenSumRV = forfRV.ToString();
                    sum1 = dtPosts.Compute("Sum(ForfaldenV)", "");
                    decimal forfV;
                    Decimal.TryParse(sum1.ToString(), out forfV);
                    string forfaldenSumV = forfV.ToString();

                    // Tilføj slutsaldo
                    DataRow drSlut = dtPosts.NewRow();
                    drSlut["Company"] = GlobalVar.ActiveId;
                    // The closing row is dated the day after _endDate, matching the exclusive
                    // limit used in the overdue test.
                    drSlut["Dato"] = _endDate.AddDays(1);
                    drSlut["Forfaldsdato"] = _endDate.AddDays(1);
                    drSlut["BilagsNr"] = 0;
                    drSlut["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                    drSlut["KontoNr"] = DebitorNr;
                    drSlut["BelobRV"] = (sRV.ToString() != "") ? Decimal.Parse(sRV) : 0.00m;
                    drSlut["MomsbelobRV"] = 0.00m;
                    drSlut["Valuta"] = "";
                    drSlut["BelobVAL"] = (sV.ToString() != "") ? Decimal.Parse(sV) : 0.00m;
                    drSlut["MomsbelobVAL"] = 0.00m;
                    drSlut["Kurs"] = 0.00m;
                    drSlut["Dim"] = "";
                    drSlut["BilagsType"] = 0;
                    drSlut["UdligningsID"] = DBNull.Value;
                    drSlut["Closed"] = false;
                    drSlut["ForfaldenRV"] = (forfaldenSumRV.ToString() != "") ? Decimal.Parse(forfaldenSumRV) : 0.00m;
                    drSlut["ForfaldenV"] = (forfaldenSumV.ToString() != "") ? Decimal.Parse(forfaldenSumV) : 0.00m;
                    dtPosts.Rows.Add(drSlut);
                    dtPosts.AcceptChanges();


                    // These defaults stay in place unless the debitor lookup returned exactly one
                    // row with a non-empty IndBetalingsId. In that case BetalingsId is passed as
                    // "".
                    int indbetalingsId = -1;
                    string debitorNr = "";
                    string corrInvoice = "";
                    string paymentMethodId = "";

                    if (dtDebitor.Rows.Count == 1)
                    {
                        if (dtDebitor.Rows[0]["IndBetalingsId"].ToString() != "")
                        {
                            // Int32.Parse throws on a non-numeric value, which sends control to
                            // the catch and makes the method return null.
                            indbetalingsId = Int32.Parse(dtDebitor.Rows[0]["IndBetalingsId"].ToString());
                            debitorNr = dtDebitor.Rows[0]["DebitorNr"].ToString();
                            corrInvoice = "0";
                            // The invoice argument is fixed at "0" for the statement. The result
                            // becomes the BetalingsId report parameter.
                            paymentMethodId = Landaro.Functions.GlobalFunctionsFunc.GetPaymentMethodID(indbetalingsId, debitorNr, corrInvoice);
                        }
                    }

                    // The names given here are the ones that GetDataSource looks up below and that
                    // the loaded layout refers to.
                    reportEdit.RegisterData(dtDebitor, "Debitor");
                    reportEdit.RegisterData(dtPosts, "Debitorsposter");
                    reportEdit.RegisterData(dtFirminfo, "Firmaoplysninger");

                    // Each of the three registered sources is switched on by name.
                    reportEdit.GetDataSource("Firmaoplysninger").Enabled = true;
                    reportEdit.GetDataSource("Debitor").Enabled = true;
                    reportEdit.GetDataSource("Debitorsposter").Enabled = true;

                    // Opgjort shows _endDate as a short date string in the current culture.
                    reportEdit.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    reportEdit.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                    reportEdit.SetParameterValue("BetalingsId", paymentMethodId);
                    // Double pass has FastReport prepare the report twice, so values known only
                    // after a full pass, such as total page counts, can be printed.
                    reportEdit.DoublePass = true;

                    designer.RefreshLayout();

                    // The wait form is closed before the report is handed back, because preparing
                    // and output happen in the caller.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The caller owns the returned report and must dispose of it.
                    return reportEdit;
                }
                catch (Exception ex)
                {
                    // On any exception, the user sees the message, the error is logged, and the
                    // method returns null instead of throwing.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Fejl: " + ex.Message);

                    // The log entry name is built from the current time, with '/' and ' ' turned
                    // into '_' and ':' removed.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebKontoudtog (#DebKontoudtog)", ex, "");

                    // reportEdit is disposed and set to null, so the caller gets null as the
                    // failure signal.
                    reportEdit.Dispose();
                    reportEdit.Clear();
                    reportEdit = null;
                    return reportEdit;
                }
                finally
                {
                    // This runs on both paths. It disposes only the helper objects, never the
                    // returned reportEdit.
                    report.Dispose();
                    designer.Dispose();
                }
            }
        }


        /// <summary>
        /// Builds the external statement and sends it to the configured output. It returns true
        /// when output ran and false when the build returned null or anything threw. The id
        /// argument is used only in the error log text.
        /// </summary>
        public bool PrintDebKontoudtog_external(ReportDetail RepDetail, int id, string DebitorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, string report_lang)
        {
            try
            {
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

                // The output target is read from the GlobalVar.PrintOutputTo setting and cast to
                // RepOutputType.
                RepOutputType RepOp = (RepOutputType)GlobalVar.PrintOutputTo;

                // The report variable is then reassigned to the builder's result.
                report.Dispose();
                designer.Dispose();
                report = Build_DebKontoudtog_external(RepDetail, DebitorNr, _startDate, _endDate, show_open, show_closed, report_lang);

                // A null report means the builder has already shown and logged its error, so false
                // is returned without a second message.
                if (report != null)
                {
                    try
                    {
                        // The finally block disposes of the report even if output throws. The
                        // exception then reaches the outer catch, which returns false.
                        OutPutReport(report, RepOp, RepDetail);
                    }
                    finally
                    {
                        report.Dispose();
                    }
                    return true;
                }
                else { return false; }
            }
            catch (Exception ex)
            {
                // This catch handles errors from output or from the builder call itself. It closes
                // the wait form held in the shared field before reporting.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                string SqlParameterString = "";
                try
                {
                    // The call arguments are collected as text so the error log shows what the
                    // statement was built for. Building this text may not fail the handler, hence
                    // its own empty catch.
                    SqlParameterString = "id: " + id + Environment.NewLine +
                        "DebitorNr: " + DebitorNr + Environment.NewLine +
                        "_startDate: " + _startDate + Environment.NewLine +
                        "_endDate: " + _endDate + Environment.NewLine +
                        "show_open: " + show_open.ToString() + Environment.NewLine +
                        "show_closed: " + show_closed.ToString() + Environment.NewLine +
                        "report_lang: " + report_lang;
                }
                catch { }
                MessageBox.Show("Fejl: " + ex.Message);
                // The log entry name follows the same time-based pattern as in the builders, with
                // this method's name and the argument text added.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebKontoudtog_external (#DebKontoudtogEkstern_dk)", ex, SqlParameterString);

                return false;
            }
        }

        /// <summary>
        /// Works like Build_DebKontoudtog, with three differences. It loads the
        /// "DebKontoudtogEkstern" layout, it reads Kurs in the opening loop through
        /// Convert.ToString, and it also sets a Valuta report parameter from the debitor row. The
        /// same order of steps applies, and it returns null after an error.
        /// </summary>
        public FastReport.Report Build_DebKontoudtog_external(ReportDetail RepDetail, string DebitorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, string report_lang)
        {
            // As in the other builder, the connection reaches the queries through cnn.da and is
            // disposed on both return paths.
            using (db_conn cnn = new db_conn())
            {
                FastReport.Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();
                FastReport.Report reportEdit = new FastReport.Report();
                try
                {
                    string preparedPagesText = "";
                
                    Landaro.DAL.DBReports dBReports = new Landaro.DAL.DBReports();
                    DataTable dataTable = new DataTable();

                    // The external layout is picked by this fixed report name together with
                    // report_lang.
                    ReportDetail repDetail = new ReportDetail(null, "DebKontoudtogEkstern", null, null, null, report_lang); 
                    preparedPagesText = repDetail.FilePath;

                    #region Sætter DataConnection og sti til rapporten
                    // The layout path is selected the same way as in Build_DebKontoudtog.
                    if (repDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, report_lang, repDetail.OtherLayoutToPDF, true);
                        preparedPagesText = ReportDetail.GetReportPath(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, report_lang, repDetail.OtherLayoutToPDF, true);
                    }
                    else if (repDetail.OtherLayoutToPDF == false)
                    {
                        ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, report_lang, repDetail.OtherLayoutToPDF, false);
                        preparedPagesText = repDetail.FilePath;
                    }
                    #endregion

                    // opretter SplashScreen 
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    // The shared _runWaitForm field is set here and closed on both the success
                    // path and the error path.
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere Kontoudtog udskrift.", 200);

                    // Loading must come before data registration and parameter values, which apply
                    // to the loaded layout.
                    reportEdit.Load(preparedPagesText);
                    designer.Report = reportEdit;

                    // Henter firmaoplysninger
                    DataTable dtFirminfo = new DataTable("FIRMINFO");
                    dtFirminfo = DBFirminfoFunc.GetFirmInfo();

                    DBDebitor debitor = new DBDebitor();
                    DataTable dtDebitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, cnn.da);

                    // dtPost_open feeds only the opening row. dtPosts holds the statement posts
                    // and later the opening and closing rows.
                    DataTable dtPost_open = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, show_open, show_closed, cnn.da);
                    DataTable dtPosts = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, _endDate, show_open, show_closed, cnn.da);

                    // Nullable overdue columns. Rows that get no value stay DBNull and are skipped
                    // by Sum.
                    DataColumn ColForfaldetRV = new DataColumn("ForfaldenRV");
                    ColForfaldetRV.DataType = typeof(decimal);
                    ColForfaldetRV.AllowDBNull = true;
                    dtPosts.Columns.Add(ColForfaldetRV);

                    DataColumn ColForfaldetV = new DataColumn("ForfaldenV");
                    ColForfaldetV.DataType = typeof(decimal);
                    ColForfaldetV.AllowDBNull = true;
                    dtPosts.Columns.Add(ColForfaldetV);
                    dtPosts.AcceptChanges();

                    decimal forfaldenRV = 0.00m;
                    decimal forfaldenV = 0.00m;

                    string sumRV = "";
                    string sumV = "";
                    // Henter primosaldo
                    if (dtPost_open.Rows.Count > 0)
                    {
                        object sum;

                        // The opening balance sums every opening row, closed or open. Only the
                        // overdue part below is limited to open, due rows.
                        sum = dtPost_open.Compute("Sum(BelobRV)", "");
                        sumRV = sum.ToString();
                        sum = dtPost_open.Compute("Sum(BelobVAL)", "");
                        sumV = sum.ToString();

                        // A row that throws in this loop, for example on a DBNull Closed, is
                        // skipped and adds nothing to the opening overdue totals.
                        foreach (DataRow row in dtPost_open.Rows)
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                                {
                                    row["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                }
                                string str = row["Forfaldsdato"].ToString();
                                // A row is overdue when it is not closed and due on or before
                                // _endDate, as in the per-row loop.
                                if (!(bool)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && (DateTime)row["Forfaldsdato"] < _endDate.AddDays(1))
                                {
                                    decimal belobRV = 0.00m;
                                    Decimal.TryParse(row["BelobRV"].ToString(), out belobRV);
                                    decimal udlignetBelobRV = 0.00m;
                                    Decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlignetBelobRV);
                                    decimal belobVAL = 0.00m;
                                    Decimal.TryParse(row["BelobVAL"].ToString(), out belobVAL);
                                    object kurs = row["Kurs"];
                                    decimal testkrs;
                                    Decimal.TryParse(Convert.ToString(kurs), out testkrs);
                                    // Opening-balance overdue amount in foreign currency: the
                                    // settled local amount is divided by Kurs/100. Example: 250
                                    // settled at Kurs 750 gives 250 / 7.5 = 33.33. The per-row
                                    // step further down converts the same way. A Kurs that is
                                    // empty, zero or unparsable leaves testkrs at 0, and then
                                    // nothing is subtracted from BelobVAL.
                                    decimal udlignetbelobVal = testkrs != 0 ? udlignetBelobRV / (testkrs / 100) : 0.00m;
                                    // Example: BelobRV 1000 with UdlignetBelobRV 400 adds 600 to
                                    // forfaldenRV.
                                    forfaldenRV += belobRV - udlignetBelobRV;
                                    forfaldenV += belobVAL - udlignetbelobVal;
                                    
                                }
                            }
                            catch { }
                        }
                        dtPost_open.AcceptChanges();

                        // The opening row is appended last, so the per-row loop below recognizes
                        // it by position and leaves its summed overdue amounts untouched.
                        DataRow dr = dtPosts.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Dato"] = _startDate;
                        dr["Forfaldsdato"] = new DateTime(2001, 1, 1);
                        dr["BilagsNr"] = 0;
                        dr["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        dr["KontoNr"] = DebitorNr;
                        dr["BelobRV"] = (sumRV.ToString() != "") ? Decimal.Parse(sumRV) : 0.00m;
                        dr["MomsbelobRV"] = 0.00m;
                        dr["Valuta"] = "";
                        dr["BelobVAL"] = (sumV.ToString() != "") ? Decimal.Parse(sumV) : 0.00m;
                        dr["MomsbelobVAL"] = 0.00m;
                        dr["Kurs"] = 0.00m;
                        dr["Dim"] = "";
                        dr["BilagsType"] = 0;
                        dr["UdligningsID"] = DBNull.Value;
                        dr["Closed"] = false;
                        dr["ForfaldenRV"] = forfaldenRV;
                        dr["ForfaldenV"] = forfaldenV;
                        dtPosts.Rows.Add(dr);
                        dtPosts.AcceptChanges();
                    }
                    else
                    {
                        // An opening row is added even when there are no opening posts, so the
                        // last-row skip check still lands on it.
                        DataRow dr = dtPosts.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Dato"] = _startDate;
                        dr["Forfaldsdato"] = _startDate;
                        dr["BilagsNr"] = 0;
                        dr["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        dr["KontoNr"] = DebitorNr;
                        dr["BelobRV"] = 0.00m;
                        dr["MomsbelobRV"] = 0.00m;
                        dr["Valuta"] = "";
                        dr["BelobVAL"] = 0.00m;
                        dr["MomsbelobVAL"] = 0.00m;
                        dr["Kurs"] = 0.00m;
                        dr["Dim"] = "";
                        dr["BilagsType"] = 0;
                        dr["UdligningsID"] = DBNull.Value;
                        dr["Closed"] = false;
                        dr["ForfaldenRV"] = 0.00m;
                        dr["ForfaldenV"] = 0.00m;
                        dtPosts.Rows.Add(dr);
                        dtPosts.AcceptChanges();
                    }


                    // Tilføj forfaldsdag til gamle rækker
                    foreach (DataRow row in dtPosts.Rows)
                    {
                        // A failing row keeps DBNull overdue values and drops out of the closing
                        // totals.
                        try
                        {
                            if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                            {
                                row["Forfaldsdato"] = new DateTime(2001, 1, 1);
                            }
                            string str = row["Forfaldsdato"].ToString();
                            // Only open rows due on or before _endDate receive per-row overdue
                            // amounts.
                            if (!(bool)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && (DateTime)row["Forfaldsdato"] < _endDate.AddDays(1))
                            {
                                // The opening row is skipped here because it already holds the
                                // summed opening overdue amounts.
                                if (row != dtPosts.Rows[dtPosts.Rows.Count - 1])
                                {
                                    decimal belobRV = 0.00m;
                                    Decimal.TryParse(row["BelobRV"].ToString(), out belobRV);
                                    decimal udlignetBelobRV = 0.00m;
                                    Decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlignetBelobRV);
                                    decimal belobVAL = 0.00m;
                                    Decimal.TryParse(row["BelobVAL"].ToString(), out belobVAL);
                                    decimal kurs = 100m;
                                    // The lookup resolves to the Kurs column through DataTable's
                                    // case-insensitive name fallback. A failed parse sets kurs to
                                    // 0, overriding the preset 100.
                                    Decimal.TryParse(row["KUrs"].ToString(), out kurs);
                                    decimal udlignetbelobVal = kurs != 0 ? udlignetBelobRV / (kurs / 100) : 0.00m;
                                    // Example: BelobRV 500 with UdlignetBelobRV 200 gives
                                    // ForfaldenRV 300.
                                    row["ForfaldenRV"] = belobRV - udlignetBelobRV;
                                    row["ForfaldenV"] = belobVAL - udlignetbelobVal;
                                }
                            }
                        }
                        catch { }
                    }
                    dtPosts.AcceptChanges();

                    // Tilføj ultimosaldo
                    object sum1;
                    // These sums include the opening row, so the closing balance equals the
                    // opening balance plus the period posts.
                    sum1 = dtPosts.Compute("Sum(BelobRV)", "");
                    string sRV = sum1.ToString();
                    sum1 = dtPosts.Compute("Sum(BelobVAL)", "");
                    string sV = sum1.ToString();
                    // The overdue sums skip DBNull cells. An all-DBNull column gives "", which
                    // TryParse turns into 0.
                    sum1 = dtPosts.Compute("Sum(ForfaldenRV)", "");
                    decimal forfRV;
                    Decimal.TryParse(sum1.ToString(), out forfRV);
                    string forfaldenSumRV = forfRV.ToString();
                    sum1 = dtPosts.Compute("Sum(ForfaldenV)", "");
                    decimal forfV;
                    Decimal.TryParse(sum1.ToString(), out forfV);
                    string forfaldenSumV = forfV.ToString();

                    // The closing row is dated the day after _endDate and, being added after the
                    // loop, holds only the totals computed above.
                    DataRow drSlut = dtPosts.NewRow();
                    drSlut["Company"] = GlobalVar.ActiveId;
                    drSlut["Dato"] = _endDate.AddDays(1);
                    drSlut["Forfaldsdato"] = _endDate.AddDays(1);
                    drSlut["BilagsNr"] = 0;
                    drSlut["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                    drSlut["KontoNr"] = DebitorNr;
                    drSlut["BelobRV"] = (sRV.ToString() != "") ? Decimal.Parse(sRV) : 0.00m;
                    drSlut["MomsbelobRV"] = 0.00m;
                    drSlut["Valuta"] = "";
                    drSlut["BelobVAL"] = (sV.ToString() != "") ? Decimal.Parse(sV) : 0.00m;
                    drSlut["MomsbelobVAL"] = 0.00m;
                    drSlut["Kurs"] = 0.00m;
                    drSlut["Dim"] = "";
                    drSlut["BilagsType"] = 0;
                    drSlut["UdligningsID"] = DBNull.Value;
                    drSlut["Closed"] = false;
                    drSlut["ForfaldenRV"] = (forfaldenSumRV.ToString() != "") ? Decimal.Parse(forfaldenSumRV) : 0.00m;
                    drSlut["ForfaldenV"] = (forfaldenSumV.ToString() != "") ? Decimal.Parse(forfaldenSumV) : 0.00m;
                    dtPosts.Rows.Add(drSlut);
                    dtPosts.AcceptChanges();

                    int indbetalingsId = -1;
                    string debitorNr = "";
                    string corrInvoice = "";
                    string paymentMethodId = "";
                    // Valuta stays "" unless exactly one debitor row was found and its Valuta is
                    // not empty.
                    string valuta = "";

                    if (dtDebitor.Rows.Count == 1)
                    {
                        if (dtDebitor.Rows[0]["IndBetalingsId"].ToString() != "")
                        {
                            indbetalingsId = Int32.Parse(dtDebitor.Rows[0]["IndBetalingsId"].ToString());
                            debitorNr = dtDebitor.Rows[0]["DebitorNr"].ToString();
                            corrInvoice = "0";
                            // The payment id is looked up only when IndBetalingsId is present.
                            // Int32.Parse throws on a non-numeric value, and the method then
                            // returns null.
                            paymentMethodId = Landaro.Functions.GlobalFunctionsFunc.GetPaymentMethodID(indbetalingsId, debitorNr, corrInvoice);
                        }
                        if (dtDebitor.Rows[0]["Valuta"].ToString() != "")
                            valuta = dtDebitor.Rows[0]["Valuta"].ToString();
                    }
                    


                    // These names must match what GetDataSource looks up next and what the
                    // external layout refers to.
                    reportEdit.RegisterData(dtDebitor, "Debitor");
                    reportEdit.RegisterData(dtPosts, "Debitorsposter");
                    reportEdit.RegisterData(dtFirminfo, "Firmaoplysninger");

                    reportEdit.GetDataSource("Firmaoplysninger").Enabled = true;
                    reportEdit.GetDataSource("Debitor").Enabled = true;
                    reportEdit.GetDataSource("Debitorsposter").Enabled = true;

                    reportEdit.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    reportEdit.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                    reportEdit.SetParameterValue("BetalingsId", paymentMethodId);
                    // This parameter exists only in the external builder. It gives the layout the
                    // debitor's currency, or "" when none applies.
                    reportEdit.SetParameterValue("Valuta", valuta);
                    reportEdit.DoublePass = true;

                    designer.RefreshLayout();

                    // The wait form closes before returning. Preparing and output are left to the
                    // caller, such as PrintDebKontoudtog_external.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    return reportEdit;
                }
                catch (Exception ex)
                {
                    // On any exception, the user sees the message, the error is logged, and null
                    // is returned. PrintDebKontoudtog_external turns that null into false.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Fejl: " + ex.Message);

                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebKontoudtog_external (#DebKontoudtogEkstern_dk)", ex, "");

                    // The report is released and set to null, so the caller receives the null
                    // failure signal.
                    reportEdit.Dispose();
                    reportEdit.Clear();
                    reportEdit = null;
                    return reportEdit;
                }
                finally
                {
                    // Only the helper report and the designer are disposed here. The returned
                    // reportEdit belongs to the caller.
                    report.Dispose();
                    designer.Dispose();
                }
            }
        }
        #endregion
    }
}
