/*
 * Builds debtor reminder documents and sales order or quote documents with FastReport. Each method
 * finds a report layout through ReportDetail, fills DataTables from the data-access helpers and
 * adjusts them in memory. It then registers them under fixed data-source names and sets named
 * report parameters. PrintDebRykker sends the reminder straight to the configured output and
 * returns whether it did. Build_DebRykkerPDF and Build_DebOrdreDoc instead return the filled
 * Report for the caller to render, or null when there is nothing to print or an exception occurs.
 * All three show the shared _runWaitForm field while working and close and dispose it on each
 * return path.
 */
#region Using directives

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using GlobalCacheAll;
using SplashScreen;
using System;
using System.Collections.Generic;
using ToolLib;
using System.Windows.Forms;
using System.Linq;

using Landaro.Parameters;
using System.Data;
using System.Data.SqlClient;

using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

#endregion Using directives

namespace Landaro.Reports
{
    public partial class report_classes
    {
        /// <summary>
        /// Print Debitor Rykker
        /// </summary>
        /// <param name="DebitorNr"></param>
        /// <param name="_reminderCode"></param>
        /// <param name="_lastReminder"></param>
        /// <param name="doc_Date"></param>
        /// <param name="_gebyrAmount"></param>
        /// <param name="_renteAmount"></param>
        public Boolean PrintDebRykker(ReportDetail RepDetail, string DebitorNr, int _reminderCode, DateTime _lastReminder, DateTime doc_Date, decimal _gebyrAmount, decimal _renteAmount, bool print_dialog, string _report_lang)
        {
            // Returns true after the reminder has been handed to OutPutReport. It returns false
            // when the debtor has no postings for the reminder code and date, or when any step
            // throws. The connection, report and designer control are disposed when the block
            // ends, whatever the outcome.
            using (var tdb = new db_conn())
            using (var rep = new Report())
            using (var designer = new DesignerControl())
            {

                // Any exception from locating or loading the layout, querying, or parsing ends in
                // the catch below. That catch reports it to the user and the error log and returns
                // false.
                try
                {
                    string b = "";

                    //Get Printer Connection
                    RepOutputType outputType = (RepOutputType)GlobalVar.PrintOutputTo;
                    var dbr = new DBReports();

                    var dt = new DataTable();

                    string lang_code = "dk";

                    // The layout is described under the report name DebRykker with lang_code still
                    // holding its default. RepDetail1.FilePath is the file loaded further down.
                    ReportDetail RepDetail1 = new ReportDetail(null, "DebRykker", null, null, null, lang_code);

                    // A non-empty _report_lang replaces the default only for this ReportExist
                    // check, which is made with the PDF-layout flag false.
                    if (_report_lang != "") lang_code = _report_lang;
                    ReportDetail.ReportExist(RepDetail1.ReportName, RepDetail1.ReportType, RepDetail1.FileInUse, lang_code, RepDetail1.OtherLayoutToPDF, false);


                    // The form is kept in the shared _runWaitForm field so the catch block can
                    // close it as well.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                    _runWaitForm.settext1("Generere Rykker udskrift.", 200);

                    // The layout is loaded into rep before any data is registered, because
                    // RegisterData and GetDataSource act on the loaded report's dictionary.
                    rep.Load(RepDetail1.FilePath);

                    designer.Report = rep;

                    //Firminformatioen
                    var firmInfo = new DataTable("FIRMINFO");
                    // GetFirmInfo returns its own table, replacing the empty FIRMINFO table
                    // created on the line above.
                    firmInfo = DBFirminfoFunc.GetFirmInfo();

                    // The three lookups share the open connection's adapter. They fetch the debtor
                    // row, the postings selected by debtor, reminder code and last reminder date,
                    // and the reminder text for the code.
                    var debitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, tdb.da);
                    var debPost = db_debitorpost_func.get_debitor_posts_by_Rcode_Rdate(DebitorNr, _reminderCode, _lastReminder, tdb.da);
                    var getrykkertekst = Landaro.DAL.db_debitorpost_func.get_debitor_rykker_text(_reminderCode, tdb.da);

                    // ForfaldenRV and ForfaldenV are nullable decimal columns. Rows that are not
                    // due keep DBNull in them, and the Sum computations below skip DBNull.
                    DataColumn _forfaldenRV = new DataColumn("ForfaldenRV");
                    _forfaldenRV.DataType = typeof(decimal);
                    _forfaldenRV.AllowDBNull = true;
                    debPost.Columns.Add(_forfaldenRV);

                    DataColumn _forfaldenV = new DataColumn("ForfaldenV");
                    _forfaldenV.DataType = typeof(decimal);
                    _forfaldenV.AllowDBNull = true;
                    debPost.Columns.Add(_forfaldenV);
                    // AcceptChanges marks the fetched rows and the new columns as unchanged before
                    // the rows are edited.
                    debPost.AcceptChanges();

                    // A DateTime.MinValue doc_Date means no document date was given, so today's
                    // date without a time part is printed instead.
                    if (doc_Date == DateTime.MinValue) doc_Date = DateTime.Now.Date;

                    // With no postings nothing is printed: the else branch closes the wait form
                    // and returns false.
                    if (debPost.Rows.Count > 0)
                    {
                        foreach (DataRow rdr in debPost.Rows)
                        {
                            // Each row has its own try, so a row with an unreadable Closed or due
                            // date is passed over without stopping the loop. Such a row keeps
                            // DBNull outstanding amounts and its voucher number is left out of the
                            // list.
                            try
                            {
                                // A missing due date is filled with a fixed early date, so the
                                // DateTime cast below can succeed and the row is treated as due.
                                if (String.IsNullOrEmpty(rdr["Forfaldsdato"].ToString()))
                                {
                                    rdr["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                }
                                string _temp = rdr["Forfaldsdato"].ToString();
                                // A row is due when it is not closed and its due date is before
                                // the day after _lastReminder. For a _lastReminder at midnight of
                                // day D, the cutoff is midnight of D+1, so postings due on D
                                // itself are included.
                                if ((!(bool)rdr["Closed"] && (!String.IsNullOrEmpty(rdr["Forfaldsdato"].ToString()) && (DateTime)rdr["Forfaldsdato"] < _lastReminder.AddDays(1))))
                                {
                                    // Outstanding is the posted amount minus the settled amount,
                                    // with unparsable values read as zero. For example, BelobRV
                                    // 1000 and UdlignetBelobRV 400 give 600. The same
                                    // local-currency figure is also written into ForfaldenV.
                                    decimal docbelobrv = 0.00M;
                                    decimal.TryParse(rdr["BelobRV"].ToString(), out docbelobrv);
                                    decimal udlbelobrv = 0.00M;
                                    decimal.TryParse(rdr["UdlignetBelobRV"].ToString(), out udlbelobrv);
                                    rdr["ForfaldenRV"] = docbelobrv - udlbelobrv;
                                    rdr["ForfaldenV"] = docbelobrv - udlbelobrv;
                                    // Due voucher numbers are joined with a comma and a space in
                                    // table order. For example, 1001 then 1005 gives "1001, 1005",
                                    // which is passed to the layout as RykkerFaktura.
                                    if (b == "")
                                    {
                                        b = rdr["BilagsNr"].ToString();
                                    }
                                    else
                                    {
                                        b = b + ", " + rdr["BilagsNr"].ToString();
                                    }
                                }
                            }
                            catch { }
                        }
                        debPost.AcceptChanges();

                        // The BelobRV and BelobVAL sums cover every fetched row, including closed
                        // rows and rows not yet due. The Forfalden sums cover only the due rows
                        // filled in above. If a column is null in every row, Compute returns
                        // DBNull, whose text is empty.
                        var totforfaldrv = debPost.Compute("Sum(BelobRV)", "");
                        string restBelobRV = totforfaldrv.ToString();

                        totforfaldrv = debPost.Compute("Sum(BelobVAL)", "");
                        string restBelobVAL = totforfaldrv.ToString();

                        totforfaldrv = debPost.Compute("Sum(ForfaldenRV)", "");
                        // When Compute returns DBNull, TryParse fails and leaves zero, so with no
                        // due rows the outstanding totals are 0.
                        decimal forfaldrvtotal = 0.00M;
                        decimal.TryParse(totforfaldrv.ToString(), out forfaldrvtotal);
                        string forfaldenRV = forfaldrvtotal.ToString();

                        totforfaldrv = debPost.Compute("Sum(ForfaldenV)", "");
                        decimal forfaldvtotal = 0.00M;
                        decimal.TryParse(totforfaldrv.ToString(), out forfaldvtotal);
                        string forfaldenV = forfaldvtotal.ToString();


                        // The summary row is added after the sums are taken, so it is not counted
                        // in them. It is dated the day after _lastReminder, has voucher number 0
                        // and an "Ultimo" text with the reminder date. It carries the computed
                        // totals for the layout to show.
                        DataRow dr = debPost.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Dato"] = _lastReminder.AddDays(1);
                        dr["Forfaldsdato"] = _lastReminder.AddDays(1);
                        dr["BilagsNr"] = 0;
                        dr["Tekst"] = "Ultimo " + _lastReminder.ToShortDateString();
                        dr["KontoNr"] = DebitorNr;
                        // An empty sum text means every BelobRV was null; zero is stored then, so
                        // Decimal.Parse is never called on empty text.
                        dr["BelobRV"] = ((restBelobRV.ToString() != "") ? Decimal.Parse(restBelobRV) : 0.00M);
                        dr["MomsbelobRV"] = 0.00M;
                        dr["Valuta"] = "";
                        dr["BelobVAL"] = ((restBelobVAL.ToString() != "") ? Decimal.Parse(restBelobVAL) : 0.00M);
                        dr["MomsbelobVAL"] = 0.00M;
                        dr["Kurs"] = 0.00M;
                        dr["Dim"] = "";
                        dr["BilagsType"] = 0;
                        // The row gets no settlement link and is not closed, matching the open
                        // postings it sums.
                        dr["UdligningsID"] = DBNull.Value;
                        dr["Closed"] = false;
                        dr["ForfaldenRV"] = ((forfaldenRV.ToString() != "") ? Decimal.Parse(forfaldenRV) : 0.00M);
                        dr["ForfaldenV"] = ((forfaldenV.ToString() != "") ? Decimal.Parse(forfaldenV) : 0.00M);

                        debPost.Rows.Add(dr);
                        debPost.AcceptChanges();

                        // The payment ID text stays empty unless exactly one debtor row is found
                        // and its IndBetalingsId is not empty. A non-numeric IndBetalingsId makes
                        // int.Parse throw into the outer catch, so nothing is printed.
                        // GetPaymentMethodID is called with the amount text "0".
                        int _betalingsid = -1;
                        string _debNr = "";
                        string _fAktura = "";
                        string _fAmount = "0";

                        if (debitor.Rows.Count == 1)
                        {
                            if (debitor.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                _betalingsid = int.Parse(debitor.Rows[0]["IndBetalingsId"].ToString());
                                _debNr = debitor.Rows[0]["DebitorNr"].ToString();
                                _fAmount = "0";

                                _fAktura = Landaro.Functions.GlobalFunctionsFunc.GetPaymentMethodID(_betalingsid, _debNr, _fAmount);
                            }
                        }

                        // These names are the data-source names the DebRykker layout binds to.
                        // Renaming one means changing the matching references in the layout.
                        rep.RegisterData(debitor, "Debitor");
                        rep.RegisterData(debPost, "Debitorsposter");

                        rep.RegisterData(firmInfo, "Firmaoplysninger");
                        rep.RegisterData(getrykkertekst, "Rykkertekst");

                        // GetDataSource finds each table by the name it was registered under, and
                        // enabling it lets the layout use its rows.
                        rep.GetDataSource("Firmaoplysninger").Enabled = true;
                        rep.GetDataSource("Debitor").Enabled = true;
                        rep.GetDataSource("Debitorsposter").Enabled = true;
                        rep.GetDataSource("Rykkertekst").Enabled = true;

                        // Parameters are matched by name in the layout. Dates are passed as short
                        // date strings in the current culture, while the fee and interest amounts
                        // are passed as decimals.
                        rep.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        rep.SetParameterValue("doc_Date", doc_Date.ToShortDateString());
                        rep.SetParameterValue("Opgjort", _lastReminder.ToShortDateString());
                        rep.SetParameterValue("BetalingsId", _fAktura);
                        rep.SetParameterValue("GebyrBelob", _gebyrAmount);
                        rep.SetParameterValue("RenteBelob", _renteAmount);
                        rep.SetParameterValue("RykkerFaktura", b);
                        rep.SetParameterValue("RykkerKode", _reminderCode.ToString());

                        // DoublePass makes FastReport prepare the report twice, so totals known
                        // only at the end, such as the page count, can appear on earlier pages.
                        rep.DoublePass = true;

                        designer.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);

                        _runWaitForm.Dispose();


                        // The output target comes from GlobalVar.PrintOutputTo, and the caller's
                        // RepDetail is handed to OutPutReport rather than RepDetail1.
                        OutPutReport(rep, outputType, RepDetail);

                        rep.Dispose();

                        return true;
                    }
                    else
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        return false;
                    }

                }
                catch (Exception g)
                {
                    // The log entry name is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    MessageBox.Show("Fejl: " + g.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebRykker (#DebRykker)", g, "");

                    return false;
                }
            }
        }

        /// <summary>
        /// Print Debitor Rykker PDF
        /// </summary>
        /// <param name="DebitorNr"></param>
        /// <param name="_reminderCode"></param>
        /// <param name="_lastReminder"></param>
        /// <param name="doc_Date"></param>
        /// <param name="_gebyrAmount"></param>
        /// <param name="_renteAmount"></param>
        public Report Build_DebRykkerPDF(ReportDetail RepDetail, string DebitorNr, int _reminderCode, DateTime _lastReminder, DateTime doc_Date, decimal _gebyrAmount, decimal _renteAmount, bool print_dialog, string _report_lang)
        {
            // Builds the same reminder as PrintDebRykker but returns the filled Report instead of
            // sending it to output. It returns null when there are no postings or when an
            // exception occurs.
            using (var tdb = new db_conn())
            using (var rep = new Report())
            using (var designer = new DesignerControl())
            {

                string b = "";

                // tmp_report is the report that is loaded, filled and returned. It is not one of
                // the using resources, so only rep, the designer and the connection are disposed
                // here, and the caller owns the returned report.
                Report tmp_report = new Report();

                try
                {
                    string reportPath = "";

                    //Get Printer Connection
                    RepOutputType outputType = (RepOutputType)GlobalVar.PrintOutputTo;
                    var dbr = new DBReports();

                    var dt = new DataTable();

                    string lang_code = "dk";



                    ReportDetail RepDetail1 = new ReportDetail(null, "DebRykker", null, null, null, lang_code);
                    reportPath = RepDetail1.FilePath;

                    if (_report_lang != "") lang_code = _report_lang;
                    // When the report definition has OtherLayoutToPDF set, the path comes from
                    // GetReportPath with the PDF flag true and the chosen language. Otherwise
                    // FilePath is used after the same ReportExist check with the flag false.
                    if (RepDetail1.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail1.ReportName, RepDetail1.ReportType, RepDetail1.FileInUse, lang_code, RepDetail1.OtherLayoutToPDF, true);
                        reportPath = ReportDetail.GetReportPath(RepDetail1.ReportName, RepDetail1.ReportType, RepDetail1.FileInUse, lang_code, RepDetail1.OtherLayoutToPDF, true);
                    }
                    else if (!RepDetail1.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail1.ReportName, RepDetail1.ReportType, RepDetail1.FileInUse, lang_code, RepDetail1.OtherLayoutToPDF, false);
                        reportPath = RepDetail1.FilePath;
                    }


                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                    _runWaitForm.settext1("Generere Rykker udskrift.", 200);

                    // The layout is loaded into tmp_report; rep from the using block is never
                    // loaded or filled.
                    tmp_report.Load(reportPath);

                    designer.Report = tmp_report;



                    //Firminformatioen
                    var firmInfo = new DataTable("FIRMINFO");
                    firmInfo = DBFirminfoFunc.GetFirmInfo();

                    var debitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, tdb.da);
                    var debPost = db_debitorpost_func.get_debitor_posts_by_Rcode_Rdate(DebitorNr, _reminderCode, _lastReminder, tdb.da);
                    var getrykkertekst = Landaro.DAL.db_debitorpost_func.get_debitor_rykker_text(_reminderCode, tdb.da);

                    DataColumn _forfaldenRV = new DataColumn("ForfaldenRV");
                    _forfaldenRV.DataType = typeof(decimal);
                    _forfaldenRV.AllowDBNull = true;
                    debPost.Columns.Add(_forfaldenRV);

                    DataColumn _forfaldenV = new DataColumn("ForfaldenV");
                    _forfaldenV.DataType = typeof(decimal);
                    _forfaldenV.AllowDBNull = true;
                    debPost.Columns.Add(_forfaldenV);
                    debPost.AcceptChanges();


                    // The posting calculation below matches PrintDebRykker step for step, so a
                    // change to the due rule, the voucher list or the summary row has to be made
                    // in both methods.
                    if (debPost.Rows.Count > 0)
                    {
                        foreach (DataRow rdr in debPost.Rows)
                        {
                            try
                            {
                                if (String.IsNullOrEmpty(rdr["Forfaldsdato"].ToString()))
                                {
                                    rdr["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                }
                                string _temp = rdr["Forfaldsdato"].ToString();
                                if ((!(bool)rdr["Closed"] && (!String.IsNullOrEmpty(rdr["Forfaldsdato"].ToString()) && (DateTime)rdr["Forfaldsdato"] < _lastReminder.AddDays(1))))
                                {
                                    decimal docbelobrv = 0.00M;
                                    decimal.TryParse(rdr["BelobRV"].ToString(), out docbelobrv);
                                    decimal udlbelobrv = 0.00M;
                                    decimal.TryParse(rdr["UdlignetBelobRV"].ToString(), out udlbelobrv);
                                    rdr["ForfaldenRV"] = docbelobrv - udlbelobrv;
                                    rdr["ForfaldenV"] = docbelobrv - udlbelobrv;
                                    if (b == "")
                                    {
                                        b = rdr["BilagsNr"].ToString();
                                    }
                                    else
                                    {
                                        b = b + ", " + rdr["BilagsNr"].ToString();
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        debPost.AcceptChanges();

                        var totforfaldrv = debPost.Compute("Sum(BelobRV)", "");
                        string restBelobRV = totforfaldrv.ToString();

                        totforfaldrv = debPost.Compute("Sum(BelobVAL)", "");
                        string restBelobVAL = totforfaldrv.ToString();

                        totforfaldrv = debPost.Compute("Sum(ForfaldenRV)", "");
                        decimal forfaldrvtotal = 0.00M;
                        decimal.TryParse(totforfaldrv.ToString(), out forfaldrvtotal);
                        string forfaldenRV = forfaldrvtotal.ToString();

                        totforfaldrv = debPost.Compute("Sum(ForfaldenV)", "");
                        decimal forfaldvtotal = 0.00M;
                        decimal.TryParse(totforfaldrv.ToString(), out forfaldvtotal);
                        string forfaldenV = forfaldvtotal.ToString();


                        DataRow dr = debPost.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Dato"] = _lastReminder.AddDays(1);
                        dr["Forfaldsdato"] = _lastReminder.AddDays(1);
                        dr["BilagsNr"] = 0;
                        dr["Tekst"] = "Ultimo " + _lastReminder.ToShortDateString();
                        dr["KontoNr"] = DebitorNr;
                        dr["BelobRV"] = ((restBelobRV.ToString() != "") ? Decimal.Parse(restBelobRV) : 0.00M);
                        dr["MomsbelobRV"] = 0.00M;
                        dr["Valuta"] = "";
                        dr["BelobVAL"] = ((restBelobVAL.ToString() != "") ? Decimal.Parse(restBelobVAL) : 0.00M);
                        dr["MomsbelobVAL"] = 0.00M;
                        dr["Kurs"] = 0.00M;
                        dr["Dim"] = "";
                        dr["BilagsType"] = 0;
                        dr["UdligningsID"] = DBNull.Value;
                        dr["Closed"] = false;
                        dr["ForfaldenRV"] = ((forfaldenRV.ToString() != "") ? Decimal.Parse(forfaldenRV) : 0.00M);
                        dr["ForfaldenV"] = ((forfaldenV.ToString() != "") ? Decimal.Parse(forfaldenV) : 0.00M);

                        debPost.Rows.Add(dr);
                        debPost.AcceptChanges();

                        int _betalingsid = -1;
                        string _debNr = "";
                        string _fAktura = "";
                        string _fAmount = "0";

                        if (debitor.Rows.Count == 1)
                        {
                            if (debitor.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                _betalingsid = int.Parse(debitor.Rows[0]["IndBetalingsId"].ToString());
                                _debNr = debitor.Rows[0]["DebitorNr"].ToString();
                                _fAmount = "0";

                                _fAktura = Landaro.Functions.GlobalFunctionsFunc.GetPaymentMethodID(_betalingsid, _debNr, _fAmount);
                            }
                        }


                        tmp_report.RegisterData(debitor, "Debitor");
                        tmp_report.RegisterData(debPost, "Debitorsposter");
                        tmp_report.RegisterData(firmInfo, "Firmaoplysninger");
                        tmp_report.RegisterData(getrykkertekst, "Rykkertekst");

                        tmp_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        tmp_report.GetDataSource("Debitor").Enabled = true;
                        tmp_report.GetDataSource("Debitorsposter").Enabled = true;
                        tmp_report.GetDataSource("Rykkertekst").Enabled = true;

                        tmp_report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // Here the empty-date default is applied only on the success path, just
                        // before the parameter is set.
                        if (doc_Date == DateTime.MinValue) doc_Date = DateTime.Now.Date;
                        tmp_report.SetParameterValue("doc_Date", doc_Date.ToShortDateString());
                        tmp_report.SetParameterValue("Opgjort", _lastReminder.ToShortDateString());
                        tmp_report.SetParameterValue("BetalingsId", _fAktura);
                        tmp_report.SetParameterValue("GebyrBelob", _gebyrAmount);
                        tmp_report.SetParameterValue("RenteBelob", _renteAmount);
                        tmp_report.SetParameterValue("RykkerFaktura", b);
                        tmp_report.SetParameterValue("RykkerKode", _reminderCode.ToString());

                        // The report is returned unprepared, so preparing, rendering and exporting
                        // it are left to the caller.
                        tmp_report.DoublePass = true;

                        designer.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);

                        _runWaitForm.Dispose();

                        return tmp_report;

                    }
                    else
                    {
                        // The unused report is disposed and cleared, and null is returned so the
                        // caller can tell that no reminder was built.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        tmp_report.Dispose();
                        tmp_report.Clear();
                        tmp_report = null;
                        return tmp_report;
                    }

                }
                catch (Exception g)
                {
                    // As in the empty case, the error path returns null after reporting the
                    // exception and logging it under its own method tag.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    MessageBox.Show("Fejl: " + g.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebRykkerPDF (#DebRykkerPDF)", g, "");

                    tmp_report.Dispose();
                    tmp_report.Clear();
                    tmp_report = null;
                    return tmp_report;
                }
            }
        }

        /// <summary>
        ///Sales Order and "Tilbud"
        /// </summary>
        public Report Build_DebOrdreDoc(ReportDetail RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string report_lang, string doc_title, string _repName)
        {
            // Builds a sales order or quote document from the temporary invoice header and lines
            // for FakHvd_tmp_id, using the layout named _repName in report_lang. It returns the
            // filled Report, or null when no debtor rows are found or an exception occurs.
            using (var tdb = new db_conn())
            using (var rep = new Report())
            using (var designer = new DesignerControl())
            {

                Report tmp_report = new Report();

                try
                {
                    string ReportPath = "";

                    //Get Printer Connection
                    RepOutputType outputType = (RepOutputType)GlobalVar.PrintOutputTo;
                    var dbr = new DBReports();


                    var dt = new DataTable();

                    // The RepDetail argument is replaced by a new ReportDetail, so only _repName
                    // and report_lang decide which layout is used.
                    RepDetail = new ReportDetail(null, _repName, null, null, null, report_lang);
                    ReportPath = RepDetail.FilePath;
                    // Path selection follows the same OtherLayoutToPDF rule as the reminder PDF
                    // method, with report_lang as the language.
                    if (RepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                        ReportPath = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                    }
                    else if (!RepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                        ReportPath = RepDetail.FilePath;
                    }



                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                    _runWaitForm.settext1("Generere udskrift.", 200);

                    tmp_report.Load(ReportPath);
                    designer.Report = tmp_report;

                    //Firminformatioen
                    var firmInfo = new DataTable("FIRMINFO");
                    firmInfo = DBFirminfoFunc.GetFirmInfo();

                    //headers
                    var headerdt = new DataTable("FAKHVD_TMP");
                    // The header and lines come from the temporary invoice tables keyed by
                    // FakHvd_tmp_id. The header is fetched through DBSalgsbilagFunc and the lines
                    // through the open connection's adapter.
                    headerdt = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id);

                    //lines
                    var linedt = new DataTable("FAKLIN_TMP");
                    linedt = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, tdb.da);

                    var countryDt = new DataTable("Countries");
                    countryDt = DBLandFunc.GetAllCountries();

                    var debdt = new DataTable("Debitor");
                    // The debtor is looked up by the header's FakKundeNr only when exactly one
                    // header row exists. Otherwise, or if that lookup throws, it is looked up with
                    // an empty number, and the rows returned decide the branch at debdt.Rows.Count
                    // below.
                    if (headerdt.Rows.Count == 1)
                    {
                        try
                        {
                            debdt = db_debitor_func.get_debitor_by_debitor_no(headerdt.Rows[0]["FakKundeNr"].ToString(), tdb.da);
                        }
                        catch
                        {
                            debdt = db_debitor_func.get_debitor_by_debitor_no("", tdb.da);
                        }
                    }
                    else
                    {
                        debdt = db_debitor_func.get_debitor_by_debitor_no("", tdb.da);
                    }


                    int hvdcount = headerdt.Rows.Count;
                    int count = linedt.Rows.Count;
                    bool hvd_is_not_detail_invoice = false;
                    decimal hvd_not_detail_invoice_amount = 0.00M;
                    string hvd_not_detail_invoice_text = "";

                    // The non-detail settings are read from the first header row; with no header
                    // row these reads throw and the catch returns null. Unparsable values leave
                    // the flag false and the amount 0.
                    bool.TryParse(headerdt.Rows[0]["is_not_detail_invoice"].ToString(), out hvd_is_not_detail_invoice);
                    decimal.TryParse(headerdt.Rows[0]["not_detail_line_amount"].ToString(), out hvd_not_detail_invoice_amount);
                    hvd_not_detail_invoice_text = headerdt.Rows[0]["not_detail_line_text"].ToString();

                    //---------- Ikke detaileret faktura---------
                    if (hvd_is_not_detail_invoice)
                    {

                        //Copy Fakeline table
                        DataTable temp_fakline = linedt.Copy();
                        // Copying and then clearing keeps the line table's columns with no rows.
                        // The summary line therefore comes first, and the kept lines follow in
                        // their original order.
                        temp_fakline.Rows.Clear();

                        //insert detail positiv line
                        if (hvd_not_detail_invoice_amount > 0.00M)
                        {
                            // A positive amount becomes one line with quantity 1 at that amount,
                            // so 250 gives 1 x 250.
                            Landaro.BusinessLogic.BookingFuncs cls_book = new BookingFuncs();
                            cls_book.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00M, hvd_not_detail_invoice_amount, hvd_not_detail_invoice_amount, hvd_not_detail_invoice_text, headerdt, ref temp_fakline);
                        }
                        else if (hvd_not_detail_invoice_amount < 0.00M)
                        {
                            // A negative amount is entered as quantity -1 with the amount made
                            // positive, so -250 gives -1 x 250 and the line total keeps the sign.
                            // An amount of zero adds no summary line.
                            Landaro.BusinessLogic.BookingFuncs cls_book = new BookingFuncs();
                            cls_book.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00M, hvd_not_detail_invoice_amount * -1, hvd_not_detail_invoice_amount * -1, hvd_not_detail_invoice_text, headerdt, ref temp_fakline);
                        }

                        //Loop Fakline table
                        foreach (DataRow dr in linedt.Rows)
                        {
                            // The line type is parsed as an integer and cast to the enum, so an
                            // unparsable value becomes 0.
                            line_type_more linetype = line_type_more.Tom_linje;

                            int tempnum = 0;
                            int.TryParse(dr["line_type_more"].ToString(),out tempnum);

                            linetype = (line_type_more)tempnum;

                            if (linetype != line_type_more.Tom_linje && linetype != line_type_more.Kommentar)
                            {
                                //do not print "empty"- and text lines (both types)
                                DataRow insertrow = temp_fakline.NewRow();
                                // The cloned value array fills a new row owned by temp_fakline,
                                // because a DataRow belongs to a single table.
                                insertrow.ItemArray = dr.ItemArray.Clone() as object[];
                                temp_fakline.Rows.Add(insertrow);
                            }

                        }

                        //Assign to line table
                        linedt = temp_fakline.Copy();
                    }
                    //---------- Ikke detaileret faktura---------

                    sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                    // get_settings, called just above, loads the sales settings for the active
                    // company and user into sales_settings. It must run before the excise fields
                    // are read here.
                    if (sales_settings.excise_tax_caculate && sales_settings.excise_tax_item_no != "")
                    {
                        decimal headeramount = 0.00M;
                        decimal.TryParse(headerdt.Rows[0]["excise_tax_hvd"].ToString(), out headeramount);

                        decimal headeramountRV = 0.00M;
                        decimal.TryParse(headerdt.Rows[0]["excise_tax_hvd_RV"].ToString(), out headeramountRV);

                        decimal subtotal = 0.00M;
                        decimal.TryParse(headerdt.Rows[0]["subtotal"].ToString(), out subtotal);

                        decimal subtotalRV = 0.00M;
                        decimal.TryParse(headerdt.Rows[0]["subtotalRV"].ToString(), out subtotalRV);

                        // The excise line is added only when both currency amounts have the same
                        // sign. A positive pair adds quantity 1, a negative pair adds quantity -1
                        // with positive amounts, and a mixed or zero pair changes nothing. The
                        // subtotals then include the tax: subtotal 1000 with tax 50 becomes 1050,
                        // and with -50 becomes 950.
                        if (headeramount > 0.00M && headeramountRV > 0.00M)
                        {

                            BookingFuncs.InsertAfgiftLinje(sales_settings.excise_tax_item_no, 1.00M, headeramount, headeramountRV, headerdt, ref linedt);
                            // Subtotal and SubtotalRV are written here but read as subtotal and
                            // subtotalRV. DataTable column lookup falls back to a case-insensitive
                            // match, so both spellings reach one column when only one exists.
                            headerdt.Rows[0]["Subtotal"] = subtotal + headeramount;
                            headerdt.Rows[0]["SubtotalRV"] = subtotalRV + headeramountRV;
                            headerdt.AcceptChanges();
                        }
                        else if (headeramount < 0.00M && headeramountRV < 0.00M)
                        {
                            BookingFuncs.InsertAfgiftLinje(sales_settings.excise_tax_item_no, -1.00M, headeramount * -1, headeramountRV * -1, headerdt, ref linedt);
                            headerdt.Rows[0]["Subtotal"] = subtotal + headeramount;
                            headerdt.Rows[0]["SubtotalRV"] = subtotalRV + headeramountRV;
                            headerdt.AcceptChanges();
                        }

                    }

                    // With no debtor row nothing is registered, and the else branch returns null.
                    if (debdt.Rows.Count > 0)
                    {
                        // Get Products for countryof and weight

                        List<string> items = new List<string>();

                        // Item numbers are collected without duplicates from the final line table,
                        // including any summary or excise line, so the products are fetched in one
                        // call.
                        foreach (DataRow rdr in linedt.Rows)
                        {

                            object VareNr = rdr["VareNr"];
                            string VareNr_str = Convert.ToString(VareNr);

                            if (!items.Contains(VareNr_str))
                                items.Add(VareNr_str);

                        }

                        DataTable VareDt = db_products_func.get_product_by_no_list(items, tdb.da);


                        // These registered names are the data-source names the chosen layout binds
                        // to.
                        tmp_report.RegisterData(headerdt, "Fakturahoved");
                        tmp_report.RegisterData(linedt, "Fakturalinjer");
                        tmp_report.RegisterData(firmInfo, "Firmaoplysninger");
                        tmp_report.RegisterData(debdt, "Debitor");
                        tmp_report.RegisterData(countryDt, "Countries");
                        tmp_report.RegisterData(VareDt, "Vare");

                        tmp_report.GetDataSource("Fakturahoved").Enabled = true;
                        tmp_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        tmp_report.GetDataSource("Fakturalinjer").Enabled = true;
                        tmp_report.GetDataSource("Debitor").Enabled = true;
                        tmp_report.GetDataSource("Countries").Enabled = true;
                        tmp_report.GetDataSource("Vare").Enabled = true;

                        // CopyNames labels each printed copy by position: the first copy gets no
                        // name, the second doc_title, and the third doc_title with " KOPI". For
                        // example, doc_title Tilbud gives Tilbud, then Tilbud KOPI.
                        string[] copyname = { null, doc_title ?? "", doc_title + " KOPI" };

                        tmp_report.PrintSettings.CopyNames = copyname;


                        // DocType is the title with its first character upper-cased by
                        // FirstCharToUpper, and TilbudNr is the quote number as text.
                        tmp_report.SetParameterValue("DocType", doc_title.FirstCharToUpper());
                        tmp_report.SetParameterValue("TilbudNr", _tilbudsNr.ToString());

                        tmp_report.DoublePass = true;

                        designer.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);

                        _runWaitForm.Dispose();

                        return tmp_report;
                    }
                    else
                    {
                        // The unused report is disposed and cleared, and null tells the caller
                        // that no document was built.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        tmp_report.Dispose();
                        tmp_report.Clear();
                        tmp_report = null;
                        return tmp_report;
                    }
                }
                catch (Exception g)
                {
                    // The error is shown, logged under the Build_DebOrdreDoc tag with a time-based
                    // entry name, and null is returned.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    MessageBox.Show("Fejl: " + g.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebOrdreDoc (#Build_DebOrdreDoc)", g, "");

                    tmp_report.Dispose();
                    tmp_report.Clear();
                    tmp_report = null;
                    return tmp_report;
                }
            }
        }
    }
}
