/*
 * Builds FastReport reports from account postings for one debtor or one creditor, and either
 * returns them or shows them in the editor's designer control. Each builder follows the same
 * steps. It loads a layout, fetches company, party and posting tables, and adds two nullable
 * decimal columns to the posting table. It then inserts a "Primo" opening row, fills the two
 * columns on open rows due by the end date, appends an "Ultimo" closing row, and registers the
 * tables and parameters on the report. The builders share the `_runWaitForm` field: each creates
 * and shows it, then closes and disposes it before returning or on failure. On failure they also
 * show a message, log the exception and return null, which `PrintKreKontoudtog` checks before
 * output.
 */
namespace Landaro.Reports
{
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Utilities;
    using FastReport;
    using FastReport.Data;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ToolLib;

    using SplashScreen;

    public partial class ReportEditor : Form
    {
        #region === PRIVATE METHODS ===

        /// <summary>
        /// Output debitor rykker
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="DebitorNr"></param>
        /// <param name="_startDate"></param>
        /// <param name="_endDate"></param>
        /// <param name="show_open"></param>
        /// <param name="show_closed"></param>
        /// <param name="print_dialog"></param>
        /// <param name="_gebyrAmount"></param>
        /// <param name="_rykkerCode"></param>
        /// <returns></returns>
        public Report Build_DebRykker(ReportDetail RepDetail, string DebitorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, bool print_dialog, decimal _gebyrAmount, int _rykkerCode)
        {
            // The connection is opened for the whole build and its data adapter is handed to the
            // debtor lookups. The `using` block disposes it on every return path, including the
            // null returns.
            using (db_conn conn = new db_conn())
            {
                // Created before the try block so that the catch block can dispose it; on success
                // this same instance is returned to the caller.
                Report dr = new Report();

                try
                {
                    string Filepath = "";
                    RepOutputType repOutput = (RepOutputType)GlobalVar.PrintOutputTo;


                    DBReports objReport = new DBReports();
                    DataTable dt = new DataTable();
                    string lang = "dk";

                    // The layout is chosen from the "DebRykker" report definition in Danish, not
                    // from the `RepDetail` argument.
                    ReportDetail rdetail = new ReportDetail(null, "DebRykker", null, null, null, lang);
                    Filepath = rdetail.FilePath;

                    // When `OtherLayoutToPDF` is set, the alternative layout path comes from
                    // `GetReportPath`; otherwise the definition's own `FilePath` is kept.
                    if (rdetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(rdetail.ReportName, rdetail.ReportType, rdetail.FileInUse, "dk", rdetail.OtherLayoutToPDF, true);
                        Filepath = ReportDetail.GetReportPath(rdetail.ReportName, rdetail.ReportType, rdetail.FileInUse, "dk", rdetail.OtherLayoutToPDF, true);
                    }
                    else if (!rdetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(rdetail.ReportName, rdetail.ReportType, rdetail.FileInUse, "dk", rdetail.OtherLayoutToPDF, false);
                        Filepath = rdetail.FilePath;
                    }

                    // The wait form is stored in a shared field and must be closed and disposed on
                    // each exit below, or it stays on screen.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Generere rykker udskrift.", 200);


                    // Loading the layout throws if the path is missing, which ends in the catch
                    // block with a null result.
                    dr.Load(Filepath);


                    // Binds the designer to this report, so the later `RefreshLayout` call shows
                    // the registered data sources.
                    designerControl1.Report = dr;



                    DataTable dt_firma = new DataTable("FIRMINFO");
                    dt_firma = DBFirminfoFunc.GetFirmInfo();

                    // Expected to yield one row; the payment id lookup further down only runs when
                    // exactly one row comes back.
                    DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, conn.da);

                    // The two-argument lookup feeds only the opening balance figures. The period
                    // rows that the report lists come from the next lookup, which also takes the
                    // end date and the open/closed filters.
                    DataTable dt_kontoudtog = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, show_open, show_closed, conn.da);

                    DataTable dt_kontoudtog_sum = db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, _endDate, show_open, show_closed, conn.da);

                    // `ForfaldenRV` and `ForfaldenV` hold the amount still due per row. They stay
                    // null on rows that are not open and due, and `Sum` in `DataTable.Compute`
                    // skips nulls.
                    DataColumn dc = new DataColumn("ForfaldenRV");
                    dc.DataType = typeof(System.Decimal);
                    dc.AllowDBNull = true;
                    dt_kontoudtog_sum.Columns.Add(dc);

                    DataColumn dcV = new DataColumn("ForfaldenV");
                    dcV.DataType = typeof(System.Decimal);
                    dcV.AllowDBNull = true;
                    dt_kontoudtog_sum.Columns.Add(dcV);

                    dt_kontoudtog_sum.AcceptChanges();


                    // Starts empty and is only filled when opening postings exist. An empty string
                    // parses as zero through the `TryParse` calls further down.
                    string sumtotalRV = "";
                    string sumtotalVAL = "";

                    // With no postings in the period the method builds nothing and returns null
                    // through the else branch, so no reminder is produced for that debtor.
                    if (dt_kontoudtog_sum.Rows.Count > 0)
                    {
                        // `Compute` returns `DBNull` when no row matches, and `DBNull.ToString()`
                        // is "", which is why each result below is tested against "" before
                        // `decimal.Parse`.
                        if (dt_kontoudtog.Rows.Count > 0)
                        {
                            // Samlet udsum uanset betalingsstatus
                            object sumRV = dt_kontoudtog.Compute("Sum(BelobRV)", "");
                            string sTotalAmountRV = sumRV.ToString();

                            sumRV = dt_kontoudtog.Compute("Sum(BelobVAL)", "");
                            string sTotalAmountVAL = sumRV.ToString();


                            // Samlet udsum for poster frem til dato
                            sumRV = dt_kontoudtog.Compute("Sum(BelobRV)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                            // The filter counts only rows with Closed false that are due before
                            // the day after `_endDate`, so a posting due at any time on `_endDate`
                            // itself is included.
                            sumtotalRV = sumRV.ToString();

                            sumRV = dt_kontoudtog.Compute("Sum(BelobVAL)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                            sumtotalVAL = sumRV.ToString();


                            // The opening row carries the full opening total in the amount columns
                            // and the still-due opening total in the `Forfalden` columns. Its due
                            // date is `DBNull`, so it fails the due-date filters computed later on
                            // this table.
                            DataRow drow = dt_kontoudtog_sum.NewRow();
                            drow["Company"] = GlobalVar.ActiveId;
                            drow["Dato"] = _startDate;
                            drow["Forfaldsdato"] = DBNull.Value;
                            drow["BilagsNr"] = 0;
                            drow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                            drow["KontoNr"] = DebitorNr;
                            // Example: opening rows with `BelobRV` 1000 and -250 give `Compute`
                            // "750", so this row's `BelobRV` is 750.
                            drow["BelobRV"] = sTotalAmountRV.ToString() != "" ? decimal.Parse(sTotalAmountRV) : 0.00M;
                            drow["MomsbelobRV"] = 0.00M;
                            drow["Valuta"] = "";
                            drow["BelobVAL"] = sTotalAmountVAL.ToString() != "" ? decimal.Parse(sTotalAmountVAL) : 0.00M;
                            drow["MomsbelobVAL"] = 0.00M;
                            drow["Kurs"] = 0.00M;
                            drow["Dim"] = "";
                            drow["BilagsType"] = 0;
                            drow["UdligningsID"] = DBNull.Value;
                            drow["Closed"] = false;
                            drow["ForfaldenRV"] = sumtotalRV.ToString() != "" ? decimal.Parse(sumtotalRV) : 0.00M;
                            drow["ForfaldenV"] = sumtotalVAL.ToString() != "" ? decimal.Parse(sumtotalVAL) : 0.00M;

                            dt_kontoudtog_sum.Rows.Add(drow);
                            dt_kontoudtog_sum.AcceptChanges();
                        }
                        else
                        {
                            // With no opening postings, a zero opening row is still added so the
                            // report always starts with a "Primo" line. Its due date is
                            // `_startDate` and its amount is zero, so it adds nothing to later
                            // sums.
                            DataRow drow = dt_kontoudtog_sum.NewRow();
                            drow["Company"] = GlobalVar.ActiveId;
                            drow["Dato"] = _startDate;
                            drow["Forfaldsdato"] = _startDate;
                            drow["BilagsNr"] = 0;
                            drow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                            drow["KontoNr"] = DebitorNr;
                            drow["BelobRV"] = 0.00M;
                            drow["MomsbelobRV"] = 0.00M;
                            drow["Valuta"] = "";
                            drow["BelobVAL"] = 0.00M;
                            drow["MomsbelobVAL"] = 0.00M;
                            drow["Kurs"] = 0.00M;
                            drow["Dim"] = "";
                            drow["BilagsType"] = 0;
                            drow["UdligningsID"] = DBNull.Value;
                            drow["Closed"] = false;
                            drow["ForfaldenRV"] = 0.00M;
                            drow["ForfaldenV"] = 0.00M;

                            dt_kontoudtog_sum.Rows.Add(drow);
                            dt_kontoudtog_sum.AcceptChanges();
                        }

                        //PrimaCalc
                        foreach (DataRow row in dt_kontoudtog_sum.Rows)
                        {
                            try
                            {
                                string f = row["Forfaldsdato"].ToString();
                                // Skips closed rows, rows without a due date, rows due after the
                                // end date, and the last row, which is the opening row just
                                // appended. A row whose `Closed` or `Forfaldsdato` cannot be cast
                                // throws, is skipped by the empty catch, and keeps a null due
                                // amount.
                                if (!(Boolean)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)) && row != dt_kontoudtog_sum.Rows[dt_kontoudtog_sum.Rows.Count - 1])
                                {
                                    decimal RV = 0.00M;
                                    decimal.TryParse(row["BelobRV"].ToString(), out RV);

                                    decimal UDRV = 0.00M;
                                    decimal.TryParse(row["UdlignetBelobRV"].ToString(), out UDRV);

                                    // The due amount is the booked amount minus the settled
                                    // amount. For example, `BelobRV` 1000 with `UdlignetBelobRV`
                                    // 400 gives 600. `ForfaldenV` receives the same figure,
                                    // derived from the RV columns.
                                    row["ForfaldenRV"] = RV - UDRV;

                                    row["ForfaldenV"] = RV - UDRV;
                                }
                            }
                            catch { }
                        }

                        dt_kontoudtog_sum.AcceptChanges();



                        /// Bestem udsum totalbeløb op til dato
                        /// 
                        object sumO = dt_kontoudtog_sum.Compute("Sum(BelobRV)", "");
                        // The sum includes the opening row's `BelobRV`, so the closing amount is
                        // the opening total plus all period postings.
                        string sTotalAmount = sumO.ToString();

                        sumO = dt_kontoudtog_sum.Compute("Sum(BelobVAL)", "");
                        string sTotalAmountV = sumO.ToString();



                        // This sums `BelobRV` of open period rows due by the cutoff; the opening
                        // row drops out because of its null or zero values.
                        sumO = dt_kontoudtog_sum.Compute("Sum(BelobRV)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                        decimal sumtRV = 0.0M; decimal.TryParse(sumO.ToString(), out sumtRV);
                        decimal totalPrimaRV = 0.0M; decimal.TryParse(sumtotalRV, out totalPrimaRV);
                        // Example: opening still-due 500 plus open, due period amounts 300 gives
                        // an "Ultimo" `ForfaldenRV` of 800.
                        sumtotalRV = (sumtRV + totalPrimaRV).ToString();

                        sumO = dt_kontoudtog_sum.Compute("Sum(BelobVAL)", "Closed='False' AND Forfaldsdato<'" + _endDate.AddDays(1).ToShortDateString() + "'");
                        decimal sumtV = 0M; decimal.TryParse(sumO.ToString(), out sumtV);
                        decimal totalPrimaV = 0.0M; decimal.TryParse(sumtotalVAL, out totalPrimaV);
                        sumtotalVAL = (sumtV + totalPrimaV).ToString();

                        // Tilføj udsum række til datakilde
                        DataRow drowu = dt_kontoudtog_sum.NewRow();
                        // The closing row is dated the day after `_endDate` so that it sorts after
                        // every posting in the period.
                        drowu["Company"] = GlobalVar.ActiveId;
                        drowu["Dato"] = _endDate.AddDays(1);
                        drowu["Forfaldsdato"] = _endDate.AddDays(1);
                        drowu["BilagsNr"] = 0;
                        drowu["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                        drowu["KontoNr"] = DebitorNr;
                        // `decimal.Parse` uses the current culture, matching the culture that
                        // produced the string through `ToString` above.
                        drowu["BelobRV"] = sTotalAmount.ToString() != "" ? decimal.Parse(sTotalAmount) : 0.00M;
                        drowu["MomsbelobRV"] = 0.00M;
                        drowu["Valuta"] = "";
                        drowu["BelobVAL"] = sTotalAmountV.ToString() != "" ? decimal.Parse(sTotalAmountV) : 0.00M;
                        drowu["MomsbelobVAL"] = 0.00M;
                        drowu["Kurs"] = 0.00M;
                        drowu["Dim"] = "";
                        drowu["BilagsType"] = 0;
                        drowu["UdligningsID"] = DBNull.Value;
                        drowu["Closed"] = false;
                        drowu["ForfaldenRV"] = sumtotalRV.ToString() != "" ? decimal.Parse(sumtotalRV) : 0.00M;
                        drowu["ForfaldenV"] = sumtotalVAL.ToString() != "" ? decimal.Parse(sumtotalVAL) : 0.00M;


                        dt_kontoudtog_sum.Rows.Add(drowu);
                        dt_kontoudtog_sum.AcceptChanges();

                        // -1 marks "no payment method"; `BetalingsId` then stays an empty string.
                        int girobetalingsid = -1;

                        string debitornr_kontoudtog = "";
                        string primo_kontoudtog = "";
                        string totalbelob_kontiudtog = "";


                        // More than one or zero matching debtor rows leaves `BetalingsId` empty.
                        if (dt_debitor.Rows.Count == 1)
                        {
                            if (dt_debitor.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                // A non-numeric `IndBetalingsId` throws here and the whole build
                                // fails into the catch block.
                                girobetalingsid = int.Parse(dt_debitor.Rows[0]["IndBetalingsId"].ToString());

                                debitornr_kontoudtog = dt_debitor.Rows[0]["DebitorNr"].ToString();
                                primo_kontoudtog = "0";



                                // The opening amount is passed as the fixed string "0". The
                                // returned string becomes the report's `BetalingsId` parameter.
                                totalbelob_kontiudtog = GlobalFunctionsFunc.GetPaymentMethodID(girobetalingsid, debitornr_kontoudtog, primo_kontoudtog);
                            }
                        }



                        /// Registrer datakilder
                        dr.RegisterData(dt_debitor, "Debitor");
                        // Registration names must match the data source names used in the layout
                        // file, or its bands show no data.
                        dr.RegisterData(dt_kontoudtog_sum, "Debitorsposter");

                        dr.RegisterData(dt_firma, "Firmaoplysninger");

                        ((DataComponentBase)dr.GetDataSource("Firmaoplysninger")).Enabled = true;
                        ((DataComponentBase)dr.GetDataSource("Debitor")).Enabled = true;
                        ((DataComponentBase)dr.GetDataSource("Debitorsposter")).Enabled = true;

                        /// Serversættelser
                        dr.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // `Opgjort` receives the end date as a short date string in the current
                        // culture.
                        dr.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                        dr.SetParameterValue("BetalingsId", totalbelob_kontiudtog);
                        // The fee amount goes to the layout unchanged. No fee row is added to the
                        // posting table.
                        dr.SetParameterValue("GebyrBelob", _gebyrAmount);

                        // Enables FastReport's double pass, so values such as the total page count
                        // are known when the final pass renders.
                        dr.DoublePass = true;

                        this.designerControl1.RefreshLayout();

                        // The wait form is closed before returning the report, which the caller
                        // renders or outputs.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        return dr;
                    }
                    else
                    {
                        // Empty period: the wait form is closed and the report disposed before
                        // null is returned.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        dr.Dispose();
                        dr.Clear();
                        dr = null;

                        return dr;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the build, including parse and cast errors, ends here with
                    // a message box, an error log entry and a null result.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    MessageBox.Show("Fejl: " + ex.Message);
                    // The timestamp argument is made file-name friendly by replacing slashes and
                    // spaces with underscores and removing colons.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebRykker (#DebRykker)", ex, "");

                    dr.Dispose();
                    dr.Clear();
                    dr = null;

                    return dr;
                }
            }
        }



        /// <summary>
        /// Kreditor kontoudtog udskrift
        /// </summary>
        /// <param name="id"></param>
        /// <param name="KreditorNr"></param>
        /// <returns></returns>
        public bool PrintKreKontoudtog(int id, string KreditorNr)
        {
            // The report id selects the layout file. The report goes to the shared `ReportSYS`
            // field and is shown at once, with no date range or totals rows.
            try
            {
                DBReports DBRep = new DBReports();
                // If no row matches `id`, `dt.Rows[0]` throws and the method returns false through
                // the catch block.
                DataTable dt = DBRep.GetReportsById(id);
                string basePath = AppDomain.CurrentDomain.BaseDirectory;

                // The path is the application base directory plus the system report folder, the
                // stored file name and the Danish "_dk.frx" suffix.
                ReportSYS.Load(basePath + "\\Reports\\frx\\System\\" + (string)dt.Rows[0]["ReportFileName"] + "_dk.frx");

                // The designer is pointed at the shared `ReportSYS` instance, so its previous
                // content is replaced.
                this.designerControl1.Report = this.ReportSYS;


                DBKreditor DbKreditor = new DBKreditor();
                // Creditor data comes through the `DBKreditor` and `DBKreditorpost` classes, not
                // through a shared connection as in the debtor build.
                DataTable dtKreditor = DbKreditor.GetKreditorByKreditorNumber(KreditorNr);

                DBKreditorpost DbKreditorpost = new DBKreditorpost();
                DataTable dtKontoudtog = DbKreditorpost.GetKreposter(KreditorNr);

                /// Registrer datakilder
                ReportSYS.RegisterData(dtKreditor, "Kreditor");
                ReportSYS.RegisterData(dtKontoudtog, "Kreditorposter");


                /// Serversættelser
                ReportSYS.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);

                // The layout is refreshed before `Show()`, so the designer reflects the newly
                // registered data.
                this.designerControl1.RefreshLayout();
                ReportSYS.Show();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is reported to the user and logged, and false tells the caller
                // nothing was shown.
                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreKontoudtog (#KreKontoudtog)", ex, "");

                return false;
            }
        }



        /// <summary>
        /// Print kontoudtog for kreditor
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="id"></param>
        /// <param name="KreditorNr"></param>
        /// <param name="_startDate"></param>
        /// <param name="_endDate"></param>
        /// <param name="show_open"></param>
        /// <param name="show_closed"></param>
        /// <returns></returns>
        public bool PrintKreKontoudtog(ReportDetail RepDetail, int id, string KreditorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed)
        {
            try
            {
                // The global output setting is cast to `RepOutputType` and decides how
                // `OutPutReport` delivers the built report.
                RepOutputType repOutput = (RepOutputType)GlobalVar.PrintOutputTo;

                // The built report replaces whatever `ReportSYS` held; a null result means the
                // build failed and already reported its error.
                ReportSYS = Build_KreKontoudtog(RepDetail, KreditorNr, _startDate, _endDate, show_open, show_closed);

                if (ReportSYS != null)
                {
                    // The report is disposed right after output, so `ReportSYS` must not be used
                    // again until it is rebuilt.
                    OutPutReport(ReportSYS, repOutput, RepDetail);
                    ReportSYS.Dispose();
                    return true;
                }
                else
                    return false;
            }

            catch (Exception ex)
            {
                // Also closes the wait form that `Build_KreKontoudtog` opens, in case an exception
                // escapes after the build.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreKontoudtog (#KreKontoudtog)", ex, "");

                return false;
            }
        }



        /// <summary>
        /// Bygger kreditor kontoudtog
        /// </summary>
        /// <param name="RepDetail"></param>
        /// <param name="KreditorNr"></param>
        /// <param name="_startDate"></param>
        /// <param name="_endDate"></param>
        /// <param name="show_open"></param>
        /// <param name="show_closed"></param>
        /// <returns></returns>
        public Report Build_KreKontoudtog(ReportDetail RepDetail, string KreditorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed)
        {

            // Created outside the try block so the catch block can dispose it before returning
            // null.
            Report dr = new Report();

            try
            {
                DBReports DBRep = new DBReports();
                DataTable dt = new DataTable();
                string lang = "dk";
                // Always uses the "KreKontoudtog" definition in Danish; the `RepDetail` argument
                // does not affect which layout is loaded.
                ReportDetail rdetail = new ReportDetail(null, "KreKontoudtog", null, null, null, lang);

                // Unlike the debtor build, the plain `FilePath` is always used here, and
                // `ReportExist` gets false for its last argument.
                ReportDetail.ReportExist(rdetail.ReportName, rdetail.ReportType, rdetail.FileInUse, "dk", rdetail.OtherLayoutToPDF, false);

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Generere Kontoudtog udskrift.", 200);

                // Loading from `rdetail.FilePath` throws on a missing file, which leads to the
                // catch block.
                dr.Load(rdetail.FilePath);


                this.designerControl1.Report = dr;



                DataTable dt_firma = new DataTable("FIRMINFO");
                dt_firma = DBFirminfoFunc.GetFirmInfo();

                // The creditor table is held in `dt_debitor` and registered below as "Kreditor".
                DBKreditor DbKreditor = new DBKreditor();
                DataTable dt_debitor = DbKreditor.GetKreditorByKreditorNumber(KreditorNr);

                DBKreditorpost DbKreditorpost = new DBKreditorpost();
                // Feeds only the opening balance; the listed period rows come from the
                // five-argument lookup on the next line.
                DataTable dt_kontoudtog = DbKreditorpost.GetKrePoster(KreditorNr, _startDate);

                // The two due-amount columns added next start null on every fetched row.
                DataTable dt_kontoudtog_sum = DbKreditorpost.GetKrePoster(KreditorNr, _startDate, _endDate, show_open, show_closed);

                DataColumn dc = new DataColumn("ForfaldenRV");
                dc.DataType = typeof(System.Decimal);
                dc.AllowDBNull = true;
                dt_kontoudtog_sum.Columns.Add(dc);

                DataColumn dcV = new DataColumn("ForfaldenV");
                dcV.DataType = typeof(System.Decimal);
                dcV.AllowDBNull = true;
                dt_kontoudtog_sum.Columns.Add(dcV);

                dt_kontoudtog_sum.AcceptChanges();


                // Accumulated in the loop below instead of using `Compute`, because the due amount
                // per row is booked minus settled.
                decimal totalAmountRV = 0.0M;
                decimal totalAmountV = 0.0M;

                string sumtotalRV = "";
                string sumtotalVAL = "";

                // Without opening postings, a zero opening row is still added, but only when both
                // open and closed postings are shown.
                if (dt_kontoudtog.Rows.Count > 0)
                {
                    // An opening row is only added when both open and closed postings are
                    // requested. With either filter alone, the table has no "Primo" row and the
                    // closing totals cover the period rows only.
                    if (show_open && show_closed)
                    {
                        // Samlet udsum uanset betalingsstatus
                        object sumRV = dt_kontoudtog.Compute("Sum(BelobRV)", "");
                        // `Compute` over zero matching values returns `DBNull`, whose string ""
                        // becomes zero in the opening row.
                        string sTotalAmountRV = sumRV.ToString();

                        sumRV = dt_kontoudtog.Compute("Sum(BelobVAL)", "");
                        string sTotalAmountVAL = sumRV.ToString();

                        // Samlet udsum for poster frem til dato
                        foreach (DataRow row in dt_kontoudtog.Rows)
                        {
                            try
                            {
                                // A blank due date is replaced by a fixed early date so the
                                // `DateTime` cast below succeeds and the row counts as due.
                                if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                                {
                                    row["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                }

                                string f = row["Forfaldsdato"].ToString();
                                // Only open rows due before the day after `_endDate` add to the
                                // opening due total.
                                if (!(Boolean)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)))
                                {
                                    decimal RV = 0.00M;
                                    decimal.TryParse(row["BelobRV"].ToString(), out RV);

                                    decimal UDRV = 0.00M;
                                    decimal.TryParse(row["UdlignetBelobRV"].ToString(), out UDRV);

                                    // Example: two open opening rows, 1000 with 400 settled and
                                    // 200 with none, give a total of 600 + 200 = 800.
                                    totalAmountRV += (RV - UDRV);
                                    totalAmountV += (RV - UDRV);
                                }
                            }
                            catch { }

                        }
                        // Commits the due-date replacements made in the loop; this table is not
                        // registered with the report.
                        dt_kontoudtog.AcceptChanges();

                        // The opening row keeps a null due date. The following loop then gives it
                        // the fixed early date, and the "Primo" test still keeps its due amounts.
                        DataRow drow = dt_kontoudtog_sum.NewRow();
                        drow["Company"] = GlobalVar.ActiveId;
                        drow["Dato"] = _startDate;
                        drow["Forfaldsdato"] = DBNull.Value;
                        drow["BilagsNr"] = 0;
                        drow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        drow["KontoNr"] = KreditorNr;
                        drow["BelobRV"] = sTotalAmountRV.ToString() != "" ? decimal.Parse(sTotalAmountRV) : 0.00M;
                        drow["MomsbelobRV"] = 0.00M;
                        drow["Valuta"] = "";
                        drow["BelobVAL"] = sTotalAmountVAL.ToString() != "" ? decimal.Parse(sTotalAmountVAL) : 0.00M;
                        drow["MomsbelobVAL"] = 0.00M;
                        drow["Kurs"] = 0.00M;
                        drow["Dim"] = "";
                        drow["BilagsType"] = 0;

                        drow["UdligningsID"] = DBNull.Value;
                        drow["Closed"] = false;
                        // The opening row's due amounts come from the loop above rather than from
                        // a filtered `Compute`.
                        drow["ForfaldenRV"] = totalAmountRV;
                        drow["ForfaldenV"] = totalAmountV;

                        dt_kontoudtog_sum.Rows.Add(drow);
                        dt_kontoudtog_sum.AcceptChanges();
                    }
                    else
                    {
                    }
                }
                else
                {
                    // Same rule as above: the zero opening row is only added when both open and
                    // closed postings are shown.
                    if (show_open && show_closed)
                    {
                        // Its due amounts are zero, so it adds nothing to the closing `Forfalden`
                        // sums.
                        DataRow drow = dt_kontoudtog_sum.NewRow();
                        drow["Company"] = GlobalVar.ActiveId;
                        drow["Dato"] = _startDate;
                        drow["Forfaldsdato"] = _startDate;
                        drow["BilagsNr"] = 0;
                        drow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        drow["KontoNr"] = KreditorNr;
                        drow["BelobRV"] = 0.00M;
                        drow["MomsbelobRV"] = 0.00M;
                        drow["Valuta"] = "";
                        drow["BelobVAL"] = 0.00M;
                        drow["MomsbelobVAL"] = 0.00M;
                        drow["Kurs"] = 0.00M;
                        drow["Dim"] = "";
                        drow["BilagsType"] = 0;
                        drow["UdligningsID"] = DBNull.Value;
                        drow["Closed"] = false;
                        drow["ForfaldenRV"] = 0.00M;
                        drow["ForfaldenV"] = 0.00M;

                        dt_kontoudtog_sum.Rows.Add(drow);
                        dt_kontoudtog_sum.AcceptChanges();
                    }
                    else
                    {
                    }
                }


                //PrimaCalc
                foreach (DataRow row in dt_kontoudtog_sum.Rows)
                {
                    try
                    {
                        // The same fixed early date is applied to blank due dates in the period
                        // table, so rows without a due date count as due.
                        if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                        {
                            row["Forfaldsdato"] = new DateTime(2001, 1, 1);
                        }


                        string f = row["Forfaldsdato"].ToString();
                        // Rows whose text starts with "Primo" are skipped so the opening row keeps
                        // its precomputed due amounts. Casting failures are swallowed by the empty
                        // catch and leave that row's due amount null.
                        if (!(Boolean)row["Closed"] && !string.IsNullOrEmpty(row["Forfaldsdato"].ToString()) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)) && !row["Tekst"].ToString().StartsWith("Primo"))
                        {
                            decimal RV = 0.00M;
                            decimal.TryParse(row["BelobRV"].ToString(), out RV);

                            decimal UDRV = 0.00M;
                            decimal.TryParse(row["UdlignetBelobRV"].ToString(), out UDRV);

                            // Example: `BelobRV` 500 with `UdlignetBelobRV` 500 gives 0, so a
                            // fully settled but still open row adds nothing.
                            row["ForfaldenRV"] = RV - UDRV;

                            row["ForfaldenV"] = RV - UDRV;
                        }
                    }
                    catch { }
                }


                dt_kontoudtog_sum.AcceptChanges();



                /// Bestem udsum totalbeløb op til dato
                /// 
                object sumO = dt_kontoudtog_sum.Compute("Sum(BelobRV)", "");
                // The amount totals include the opening row, so the closing amount is the opening
                // total plus all listed period postings.
                string sTotalAmount = sumO.ToString();

                sumO = dt_kontoudtog_sum.Compute("Sum(BelobVAL)", "");
                string sTotalAmountV = sumO.ToString();



                // Unlike the debtor build, the closing due total sums the per-row `ForfaldenRV`
                // values, including the opening row. Null cells are ignored and an all-null column
                // yields "", which becomes zero.
                sumO = dt_kontoudtog_sum.Compute("Sum(ForfaldenRV)", "");
                decimal sumtRV = 0.0M; decimal.TryParse(sumO.ToString(), out sumtRV);
                // Example: opening due 800 plus period rows due 600 and 0 gives a closing
                // `ForfaldenRV` of 1400.
                sumtotalRV = sumtRV.ToString();

                sumO = dt_kontoudtog_sum.Compute("Sum(ForfaldenV)", "");
                decimal sumtV = 0.0M; decimal.TryParse(sumO.ToString(), out sumtV);
                sumtotalVAL = sumtV.ToString();


                // Tilføj udsum række til datakilde
                DataRow drowu = dt_kontoudtog_sum.NewRow();
                drowu["Company"] = GlobalVar.ActiveId;
                // Dated one day after `_endDate` so the closing row sorts after all postings.
                drowu["Dato"] = _endDate.AddDays(1);
                drowu["Forfaldsdato"] = _endDate.AddDays(1);
                drowu["BilagsNr"] = 0;
                // The label shows `_endDate` itself, while the row's dates are one day later.
                drowu["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                drowu["KontoNr"] = KreditorNr;
                drowu["BelobRV"] = sTotalAmount.ToString() != "" ? decimal.Parse(sTotalAmount) : 0.00M;
                drowu["MomsbelobRV"] = 0.00M;
                drowu["Valuta"] = "";
                drowu["BelobVAL"] = sTotalAmountV.ToString() != "" ? decimal.Parse(sTotalAmountV) : 0.00M;
                drowu["MomsbelobVAL"] = 0.00M;
                drowu["Kurs"] = 0.00M;
                drowu["Dim"] = "";
                drowu["BilagsType"] = 0;
                drowu["UdligningsID"] = DBNull.Value;
                drowu["Closed"] = false;
                // `sumtotalRV` is always set above, so the "" branch only guards an empty string
                // conversion.
                drowu["ForfaldenRV"] = sumtotalRV.ToString() != "" ? decimal.Parse(sumtotalRV) : 0.00M;
                drowu["ForfaldenV"] = sumtotalVAL.ToString() != "" ? decimal.Parse(sumtotalVAL) : 0.00M;

                dt_kontoudtog_sum.Rows.Add(drowu);
                dt_kontoudtog_sum.AcceptChanges();



                /// Registrer datakilder
                dr.RegisterData(dt_debitor, "Kreditor");
                // Registered as "Kreditorsposter", which differs from the "Kreditorposter" name
                // used by the other print method, so each name must match its own layout.
                dr.RegisterData(dt_kontoudtog_sum, "Kreditorsposter");

                dr.RegisterData(dt_firma, "Firmaoplysninger");

                ((DataComponentBase)dr.GetDataSource("Firmaoplysninger")).Enabled = true;
                ((DataComponentBase)dr.GetDataSource("Kreditor")).Enabled = true;
                ((DataComponentBase)dr.GetDataSource("Kreditorsposter")).Enabled = true;

                /// Serversættelser
                dr.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                dr.SetParameterValue("Opgjort", _endDate.ToShortDateString());

                // Enables FastReport's double pass so values such as the total page count are
                // known when the final pass renders.
                dr.DoublePass = true;

                this.designerControl1.RefreshLayout();


                // The wait form is closed before the report is returned for output by the caller.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                return dr;
            }

            catch (Exception ex)
            {
                // Any exception in the build is shown and logged here, and the half-built report
                // is discarded.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                MessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", ex, "");

                // The report is disposed and null is returned, which `PrintKreKontoudtog` treats
                // as "nothing to output".
                dr.Dispose();
                dr.Clear();
                dr = null;

                return dr;
            }
        }

        #endregion
    }
}
