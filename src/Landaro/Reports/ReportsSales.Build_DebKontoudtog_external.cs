/*
 * Builds FastReport account-statement and reminder printouts for one debtor. Each method loads a
 * layout file, fills DataTables of ledger posts, adds computed overdue columns and summary rows,
 * and registers those tables and parameters under the names the layout binds to.
 * Build_DebKontoudtog_external returns the prepared Report to its caller, or null after an error,
 * while PrintDebRykker sends its report to output itself and reports success as true or false.
 * Both methods open a db_conn whose adapter the data-access calls share, and both use the
 * class-level _runWaitForm loader, which they close on their success paths and in their catch
 * blocks. In each, the layout is loaded before data and parameters are registered on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using FastReport;
using Landaro.Utilities.EF;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        #region Kontoudtog Eksternt

        /// <summary>
        /// Returns a prepared but not yet shown statement for DebitorNr covering _startDate to
        /// _endDate, with an opening row, the period posts and a closing row. show_open and
        /// show_closed are passed through to both post queries. RepDetail is overwritten with the
        /// looked-up report details so the caller has them for output, and the return value is null
        /// if anything throws.
        /// </summary>
        public static Report Build_DebKontoudtog_external(ref Utilities.ReportDetailData RepDetail, string DebitorNr, DateTime _startDate, DateTime _endDate, Boolean show_open, Boolean show_closed, string report_lang, bool ShowLoader = false)
        {
            // The connection's adapter, db_c.da, is handed to each post query below, and the using
            // block disposes the connection whether the method returns the report or null.
            using (Landaro.DAL.db_conn db_c = new DAL.db_conn())
            {
                Report report = new Report();
                // Tracks whether the loader exists, so the catch block only closes a form that
                // this call opened.
                bool _waitFormCreated = false;
                try
                {
                    string _reportPath = "";

                    Landaro.DAL.DBReports dBReports = new DAL.DBReports();
                    DataTable dt_Items_Reports = new DataTable();

                    // Report details are looked up by the fixed key "DebKontoudtogEkstern" in the
                    // requested language, and the result replaces whatever the caller passed in
                    // RepDetail.
                    RepDetail = ReportDetail.GetReportDetail(null, "DebKontoudtogEkstern", null, null, null, report_lang);
                    _reportPath = RepDetail.FilePath;
                    // With OtherLayoutToPDF set, the layout path comes from GetReportPath with its
                    // last flag true; otherwise the FilePath from the looked-up details is used.
                    // ReportExist is called first in both branches with the matching flag.
                    if (RepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                        _reportPath = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                    }
                    else if (!RepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                        _reportPath = RepDetail.FilePath;
                    }
                    // The loader is optional here; when ShowLoader is false no form is created and
                    // the closing calls further down are skipped as well.
                    if (ShowLoader)
                    {
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        _waitFormCreated = true;
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Generere Kontoudtog udskrift.");
                    }
                    // Loading comes before RegisterData and SetParameterValue, since those act on
                    // the data sources and parameters the layout defines.
                    report.Load(_reportPath);
                    Landaro.DAL.DBDebitor _db = new DAL.DBDebitor();
                    // Matches the debtor number case-insensitively against the cached customer
                    // list. Take(1) keeps at most one entry, so a Count of one later means the
                    // customer was found and zero means it was not.
                    List<Debitor> _lstDeb = Landaro.Functions.InMemoryLists.Customers(false).Where(w => w.DebitorNr.ToLower() == DebitorNr.ToLower()).Take(1).ToList();
                    using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // This overload takes only the start date. The sums of its rows become the
                        // opening balance, and its open, due rows give the opening overdue
                        // amounts.
                        DataTable dt_Debitors_posts = Landaro.DAL.db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, show_open, show_closed, db_c.da);
                        string _greatAmount = "";
                        string _foreignCurrency = "";
                        //Record set
                        DataTable tblPrimo = Landaro.DAL.db_debitorpost_func.get_debitor_posts(DebitorNr, _startDate, _endDate, show_open, show_closed, db_c.da);

                        // ADD COLUMNS
                        DataColumn ForfaldenRV = new DataColumn("ForfaldenRV");
                        // The two overdue columns are added to the period table so the layout can
                        // bind to them. AllowDBNull leaves them empty on rows the overdue pass
                        // skips, and Compute's Sum ignores those empty cells.
                        ForfaldenRV.DataType = System.Type.GetType("System.Decimal");
                        ForfaldenRV.AllowDBNull = true;
                        tblPrimo.Columns.Add(ForfaldenRV);

                        DataColumn ForfaldenV = new DataColumn("ForfaldenV");
                        ForfaldenV.DataType = System.Type.GetType("System.Decimal");
                        ForfaldenV.AllowDBNull = true;
                        tblPrimo.Columns.Add(ForfaldenV);

                        tblPrimo.AcceptChanges();

                        // Running totals of what is still outstanding across the opening query's
                        // rows, later stored on the opening line.
                        decimal _overdueRV = 0.00M, _overdueVal = 0.00M;
                        if (dt_Debitors_posts.Rows.Count > 0)
                        {
                            // Compute returns DBNull when the column holds no values, so its
                            // ToString is an empty string. The opening row tests for that and
                            // falls back to zero instead of calling decimal.Parse on it.
                            object _sumRV_primo = dt_Debitors_posts.Compute("Sum(BelobRV)", "");
                            _greatAmount = _sumRV_primo.ToString();
                            object _sumVal_primo = dt_Debitors_posts.Compute("Sum(BelobVAL)", "");
                            _foreignCurrency = _sumVal_primo.ToString();
                            // Each row is handled in its own try, so a row that throws, such as
                            // one whose Closed cell cannot be cast to bool, is left out of the
                            // totals and the loop goes on.
                            foreach (DataRow dr in dt_Debitors_posts.Rows)
                            {
                                try
                                {
                                    // An empty due date is replaced with a fixed early date, which
                                    // makes the row count as due by any end date.
                                    if (String.IsNullOrEmpty(dr["Forfaldsdato"].ToString()))
                                    {
                                        dr["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                    }
                                    String s_ff = dr["Forfaldsdato"].ToString();
                                    // A row counts when it is open and falls due before the day
                                    // after _endDate, that is, on or before _endDate at any time
                                    // of day. Example: with _endDate at midnight on the 31st, a
                                    // due date on the 31st at noon still passes.
                                    if ((bool)dr["Closed"] == false
                                        && !String.IsNullOrEmpty(dr["Forfaldsdato"].ToString())
                                        && (DateTime)dr["Forfaldsdato"] < _endDate.AddDays(1))
                                    {
                                        decimal _amountRV = 0.00M;
                                        // A failed parse leaves the amount at zero, so a blank
                                        // UdlignetBelobRV counts as nothing settled.
                                        Decimal.TryParse(dr["BelobRV"].ToString(), out _amountRV);
                                        decimal _amountRV_paid = 0.00M;
                                        Decimal.TryParse(dr["UdlignetBelobRV"].ToString(), out _amountRV_paid);
                                        decimal _amountVal = 0.00M;
                                        Decimal.TryParse(dr["BelobVAL"].ToString(), out _amountVal);
                                        var _courseVal = dr["Kurs"];
                                        decimal _courseVal_ForConvertTo_Rv = 0.00M;
                                        Decimal.TryParse(Convert.ToString(_courseVal), out _courseVal_ForConvertTo_Rv);
                                        // Kurs is taken as a rate per 100 foreign units, so the
                                        // settled amount is divided by Kurs/100. Example: 745 paid
                                        // at Kurs 745 gives 100. A Kurs of zero or one that fails
                                        // to parse gives no converted amount, so the foreign
                                        // overdue becomes the full BelobVAL.
                                        decimal _convertGreatAmount_From_Val_To_RV = _courseVal_ForConvertTo_Rv != 0 ? _amountRV_paid / (_courseVal_ForConvertTo_Rv / 100.00M) : 0.00M;
                                        // Example: an open row of 1000 with 400 settled and one of
                                        // 500 with nothing settled add 600 and 500, giving an
                                        // opening overdue of 1100.
                                        _overdueRV = _overdueRV + (_amountRV - _amountRV_paid);
                                        _overdueVal = _overdueVal + (_amountVal - _convertGreatAmount_From_Val_To_RV);
                                    }
                                }
                                catch
                                {

                                }
                            }
                            // Commits the due-date replacements made in the loop above.
                            dt_Debitors_posts.AcceptChanges();

                            // The opening row goes into the period table so the report shows it as
                            // the first line. Its early due date keeps it counted as due in the
                            // pass below, and that pass skips it as the table's last row.
                            DataRow PrimoValue = tblPrimo.NewRow();
                            PrimoValue["Company"] = Utilities.GlobalVar.ActiveId;
                            PrimoValue["Dato"] = _startDate;
                            PrimoValue["Forfaldsdato"] = new DateTime(2001, 1, 1);
                            PrimoValue["BilagsNr"] = 0;
                            PrimoValue["Tekst"] = "Primo " + _startDate.ToShortDateString();
                            PrimoValue["KontoNr"] = DebitorNr;
                            // The sums were turned into strings above. An empty string means
                            // Compute found no values, and the opening balance then becomes zero.
                            PrimoValue["BelobRV"] = _greatAmount.ToString() != "" ? decimal.Parse(_greatAmount) : 0.00M;
                            PrimoValue["MomsbelobRV"] = 0.00M;
                            PrimoValue["Valuta"] = "";
                            PrimoValue["BelobVAL"] = _foreignCurrency.ToString() != "" ? decimal.Parse(_foreignCurrency) : 0.00M;
                            PrimoValue["MomsbelobVAL"] = 0.00M;
                            PrimoValue["Kurs"] = 0.00M;
                            PrimoValue["Dim"] = "";
                            PrimoValue["BilagsType"] = 0;
                            PrimoValue["UdligningsID"] = DBNull.Value;
                            PrimoValue["Closed"] = false;
                            PrimoValue["ForfaldenRV"] = _overdueRV;
                            PrimoValue["ForfaldenV"] = _overdueVal;

                            tblPrimo.Rows.Add(PrimoValue);
                            tblPrimo.AcceptChanges();
                        }
                        else
                        {
                            // add primo
                            DataRow PrimoValue = tblPrimo.NewRow();
                            // With no earlier posts, the opening row carries zeros and uses
                            // _startDate as its due date. It is still the table's last row, so the
                            // pass below skips it just the same.
                            PrimoValue["Company"] = Utilities.GlobalVar.ActiveId;
                            PrimoValue["Dato"] = _startDate;
                            PrimoValue["Forfaldsdato"] = _startDate;
                            PrimoValue["BilagsNr"] = 0;
                            PrimoValue["Tekst"] = "Primo " + _startDate.ToShortDateString();
                            PrimoValue["KontoNr"] = DebitorNr;
                            PrimoValue["BelobRV"] = 0.00M;
                            PrimoValue["MomsbelobRV"] = 0.00M;
                            PrimoValue["Valuta"] = "";
                            PrimoValue["BelobVAL"] = 0.00M;
                            PrimoValue["MomsbelobVAL"] = 0.00M;
                            PrimoValue["Kurs"] = 0.00M;
                            PrimoValue["Dim"] = "";
                            PrimoValue["BilagsType"] = 0;
                            PrimoValue["UdligningsID"] = DBNull.Value;
                            PrimoValue["Closed"] = false;
                            PrimoValue["ForfaldenRV"] = 0.00M;
                            PrimoValue["ForfaldenV"] = 0.00M;

                            tblPrimo.Rows.Add(PrimoValue);
                            tblPrimo.AcceptChanges();
                        }
                        // In this second pass over the period posts, each open row due by _endDate
                        // gets its own outstanding amount, while closed or not-yet-due rows keep
                        // empty overdue cells.
                        foreach (DataRow dr in tblPrimo.Rows)
                        {
                            try
                            {
                                if (String.IsNullOrEmpty(dr["Forfaldsdato"].ToString()))
                                {
                                    dr["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                }
                                String s_ff = dr["Forfaldsdato"].ToString();
                                if ((bool)dr["Closed"] == false
                                    && !String.IsNullOrEmpty(dr["Forfaldsdato"].ToString())
                                    && (DateTime)dr["Forfaldsdato"] < _endDate.AddDays(1)
                                    && dr != tblPrimo.Rows[tblPrimo.Rows.Count - 1])
                                {
                                    decimal _amountRv = 0.00M;
                                    Decimal.TryParse(dr["BelobRV"].ToString(), out _amountRv);
                                    decimal _amountRv_paid = 0.00M;
                                    Decimal.TryParse(dr["UdlignetBelobRV"].ToString(), out _amountRv_paid);
                                    decimal _amountVal = 0.00M;
                                    Decimal.TryParse(dr["BelobVAL"].ToString(), out _amountVal);
                                    decimal _course = 100.00M;
                                    Decimal.TryParse(dr["KUrs"].ToString(), out _course);
                                    // Here the settled amount is divided by Kurs/100, as in
                                    // the opening pass. If
                                    // "KUrs" fails to parse, TryParse sets _course to 0 and the
                                    // foreign overdue becomes the full BelobVAL.
                                    decimal _convertGreatAmount = _course != 0 ? _amountRv_paid / (_course / 100.00M) : 0.00M;

                                    // Example: a row of 2000 with 1500 settled shows 500 as
                                    // overdue in local currency.
                                    dr["ForfaldenRV"] = _amountRv - _amountRv_paid;
                                    dr["ForfaldenV"] = _amountVal - _convertGreatAmount;
                                }
                            }
                            catch
                            {

                            }
                        }
                        tblPrimo.AcceptChanges();

                        // The sums are taken after the opening row was added. The closing balance
                        // therefore equals the opening balance plus the period posts, and the
                        // overdue sums include the opening overdue.
                        object _sumRV_all = tblPrimo.Compute("Sum(BelobRV)", "");
                        string _sumRV = _sumRV_all.ToString();
                        object _sumVal_all = tblPrimo.Compute("Sum(BelobVAL)", "");
                        string _sumVal = _sumVal_all.ToString();

                        object _sumOverdueRV_all = tblPrimo.Compute("Sum(ForfaldenRV)", "");
                        decimal _overDueRV = 0.00M;
                        // TryParse turns an empty sum into zero, so the string written to the
                        // closing row is never empty.
                        decimal.TryParse(_sumOverdueRV_all.ToString(), out _overDueRV);
                        string _overdueRv = _overDueRV.ToString();

                        object _sumOverdueVal_all = tblPrimo.Compute("Sum(ForfaldenV)", "");
                        decimal _overDueVal = 0.00M;
                        decimal.TryParse(_sumOverdueVal_all.ToString(), out _overDueVal);
                        string _overdueValStr = _overDueVal.ToString();

                        // The closing row is dated the day after _endDate so it follows the period
                        // posts. It is added only after the sums, so it is not counted in itself.
                        DataRow rowUltima = tblPrimo.NewRow();
                        rowUltima["Company"] = Utilities.GlobalVar.ActiveId;
                        rowUltima["Dato"] = _endDate.AddDays(1);
                        rowUltima["Forfaldsdato"] = _endDate.AddDays(1);
                        rowUltima["BilagsNr"] = 0;
                        rowUltima["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                        rowUltima["KontoNr"] = DebitorNr;
                        rowUltima["BelobRV"] = _sumRV.ToString() != "" ? decimal.Parse(_sumRV) : 0.00M;
                        rowUltima["MomsbelobRV"] = 0.00M;
                        rowUltima["Valuta"] = "";
                        rowUltima["BelobVAL"] = _sumVal.ToString() != "" ? decimal.Parse(_sumVal) : 0.00M;
                        rowUltima["MomsbelobVAL"] = 0.00M;
                        rowUltima["Kurs"] = 0.00M;
                        rowUltima["Dim"] = "";
                        rowUltima["BilagsType"] = 0;
                        rowUltima["UdligningsID"] = DBNull.Value;
                        rowUltima["Closed"] = false;
                        rowUltima["ForfaldenRV"] = _overdueRv.ToString() != "" ? decimal.Parse(_overdueRv) : 0.00M;
                        rowUltima["ForfaldenV"] = _overdueValStr.ToString() != "" ? decimal.Parse(_overdueValStr) : 0.00M;
                        tblPrimo.Rows.Add(rowUltima);
                        tblPrimo.AcceptChanges();

                        #region Get deb.payment id for barcode
                        // These defaults apply when the customer is not found or has no
                        // IndBetalingsId; the BetalingsId and Valuta parameters are then empty
                        // strings.
                        int _dprompt = -1;
                        string _ddebitor = "";
                        string _dinvoice = "";
                        string _dPaymentId = "";
                        string _ValCodeDebitor = "";
                        if (_lstDeb.Count == 1)
                        {
                            if (_lstDeb[0].IndBetalingsId.ToString() != "")
                            {
                                // int.Parse throws on a non-numeric IndBetalingsId, which sends
                                // control to the catch block and makes the method return null. The
                                // payment id is built from this number, the debtor number and a
                                // fixed invoice value of "0".
                                _dprompt = int.Parse(_lstDeb[0].IndBetalingsId.ToString());
                                _ddebitor = _lstDeb[0].DebitorNr.ToString();
                                _dinvoice = "0";
                                _dPaymentId = Landaro.Functions.GlobalFunctionsFunc.GetPaymentMethodID(_dprompt, _ddebitor, _dinvoice);
                            }
                            if (_lstDeb[0].Valuta.ToString() != "")
                                _ValCodeDebitor = _lstDeb[0].Valuta.ToString();
                        }
                        #endregion
                        // Company info goes in as a one-item list converted to a DataTable, so the
                        // layout sees a single row.
                        List<FIRMINFO> _cMpy = new List<FIRMINFO>();

                        _cMpy.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                        // The names given to RegisterData must match the data sources in the
                        // layout, and each one is enabled so it takes part when the report is
                        // prepared.
                        report.RegisterData(Utilities.ListConverter.ListConverter_ToDataTable<FIRMINFO>(_cMpy), "Firmaoplysninger");
                        report.RegisterData(Utilities.ListConverter.ListConverter_ToDataTable<Debitor>(_lstDeb), "Debitor");
                        report.RegisterData(tblPrimo, "Debitorsposter");

                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Debitor").Enabled = true;
                        report.GetDataSource("Debitorsposter").Enabled = true;

                        // Parameter names must likewise exist in the layout. Opgjort shows the end
                        // date in the current culture's short date format.
                        report.SetParameterValue("DataConnection", Utilities.GlobalVar.ConnectionString);
                        report.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                        report.SetParameterValue("BetalingsId", _dPaymentId);
                        report.SetParameterValue("Valuta", _ValCodeDebitor);
                        // DoublePass makes FastReport prepare the report twice, which layouts need
                        // when they print totals such as the page count.
                        report.DoublePass = true;
                        if (ShowLoader)
                        {
                            // The loader is closed before returning, so it does not stay open
                            // while the caller shows or exports the report.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }

                        return report;
                    }
                }
                catch (Exception ex)
                {
                    // Only a form this call created is closed; an exception thrown before the
                    // loader was made leaves _waitFormCreated false.
                    if (ShowLoader && _waitFormCreated)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    Landaro.Utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The error is shown to the user, then logged with a timestamp string that has
                    // its slashes, spaces and colons replaced.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebKontoudtog_external (#DebKontoudtogEkstern_dk)", ex, "");
                    report.Dispose();
                    report.Clear();
                    // Callers get null after any failure and need to check for it before
                    // outputting.
                    report = null;
                    return report;
                }
            }
        }
        #endregion

        /// <summary>
        /// Print Rykker
        /// </summary>
        /// <param name="DebitorNr">Debitornr.</param>
        /// <param name="_reminderCode">*1/2/3</param>
        /// <param name="_lastReminder">Udskriv tilgode, og *forfaldne på en given rykker dato</param>
        /// <returns>(True/False)</returns>
        public bool PrintDebRykker(Utilities.ReportDetailData RepDetail, string DebitorNr, int _reminderCode, DateTime _lastReminder, DateTime doc_Date, decimal _gebyrAmount, decimal _renteAmount, bool print_dialog, string _report_lang)
        {
            // This method sends the report to output itself and returns true only when it does.
            // With no matching posts it returns false without output. The RepDetail passed in, not
            // the details looked up below, goes to the output call.
            using (Landaro.DAL.db_conn db_c = new DAL.db_conn())
            {
                Report report = new Report();
                bool _waitFormCreated = false;
                // A designer control is bound to the report and refreshed before output, and the
                // finally block disposes it.
                FastReport.Design.StandardDesigner.DesignerControl designer1 = new FastReport.Design.StandardDesigner.DesignerControl();
                try
                {
                    string _invoiceNr = "";

                    // The global PrintOutputTo setting is cast to RepOutputType and decides how
                    // OutPutReport_Mdi delivers the report.
                    Utilities.RepOutputType _outPutType = (Landaro.Utilities.RepOutputType)Utilities.GlobalVar.PrintOutputTo;

                    Landaro.DAL.DBReports dBReports = new DAL.DBReports();
                    DataTable dt_Items_Reports = new DataTable();

                    string lang_iso = "dk";
                    // The details are looked up in the chosen language, or in "dk" when none is
                    // given, and the existence check uses the same language.
                    if (_report_lang != "")
                        lang_iso = _report_lang;
                    // The details are looked up in the chosen language, or in "dk" when none is
                    // given, and the existence check uses the same language.
                    Utilities.ReportDetailData rykkerDetail = ReportDetail.GetReportDetail(null, "DebRykker", null, null, null, lang_iso);

                    ReportDetail.ReportExist(rykkerDetail.ReportName, rykkerDetail.ReportType, rykkerDetail.FileInUse, lang_iso, rykkerDetail.OtherLayoutToPDF, false);
                    // The loader is always shown here. _waitFormCreated is set right after
                    // creating it, so the catch block knows whether to close it.
                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _waitFormCreated = true;
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere Rykker udskrift.", 200);
                    report.Load(rykkerDetail.FilePath);

                    // Attach report to Designer Control
                    designer1.Report = report;

                    DataTable tblDeb = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(DebitorNr, db_c.da);
                    // Posts are selected by debtor, reminder code and reminder date, while the
                    // reminder text depends on the reminder code alone.
                    DataTable tblPosts = Landaro.DAL.db_debitorpost_func.get_debitor_posts_by_Rcode_Rdate(DebitorNr, _reminderCode, _lastReminder, db_c.da);
                    DataTable tblText = Landaro.DAL.db_debitorpost_func.get_debitor_rykker_text(_reminderCode, db_c.da);

                    // Add columns
                    DataColumn ForfaldenRV = new DataColumn("ForfaldenRV");
                    ForfaldenRV.DataType = System.Type.GetType("System.Decimal");
                    ForfaldenRV.AllowDBNull = true;
                    tblPosts.Columns.Add(ForfaldenRV);

                    DataColumn ForfaldenV = new DataColumn("ForfaldenV");
                    ForfaldenV.DataType = System.Type.GetType("System.Decimal");
                    ForfaldenV.AllowDBNull = true;
                    tblPosts.Columns.Add(ForfaldenV);

                    tblPosts.AcceptChanges();

                    // A doc_Date left at DateTime.MinValue is taken as no date, and today's date
                    // is printed instead.
                    if (doc_Date == DateTime.MinValue)
                        doc_Date = DateTime.Now.Date;
                    if (tblPosts.Rows.Count > 0)
                    {
                        foreach (DataRow dr in tblPosts.Rows)
                        {
                            try
                            {
                                if (String.IsNullOrEmpty(dr["Forfaldsdato"].ToString()))
                                {
                                    dr["Forfaldsdato"] = new DateTime(2001, 1, 1);
                                }
                                String s_ff = dr["Forfaldsdato"].ToString();
                                // A post counts as overdue when it is open and due on or before
                                // _lastReminder, using the same day-after comparison as the
                                // statement.
                                if ((bool)dr["Closed"] == false
                                    && !String.IsNullOrEmpty(dr["Forfaldsdato"].ToString())
                                    && (DateTime)dr["Forfaldsdato"] < _lastReminder.AddDays(1))
                                {
                                    decimal _amountRV = 0.00M;
                                    Decimal.TryParse(dr["BelobRV"].ToString(), out _amountRV);
                                    decimal _amountRV_paid = 0.00M;
                                    Decimal.TryParse(dr["UdlignetBelobRV"].ToString(), out _amountRV_paid);

                                    // A failed parse counts as zero. Example: a post of 800 with
                                    // 300 settled gives 500.
                                    dr["ForfaldenRV"] = _amountRV - _amountRV_paid;
                                    dr["ForfaldenV"] = _amountRV - _amountRV_paid;

                                    // Collects the document numbers of the overdue posts as a
                                    // comma-separated list for the RykkerFaktura parameter.
                                    // Example: posts 1001 and 1005 give "1001, 1005".
                                    if (_invoiceNr == "")
                                    {
                                        _invoiceNr = dr["BilagsNr"].ToString();
                                    }
                                    else
                                    {
                                        _invoiceNr = _invoiceNr + ", " + dr["BilagsNr"].ToString();
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                        tblPosts.AcceptChanges();

                        // As in the statement, an empty Compute result gives an empty string, and
                        // the closing row then falls back to zero.
                        object sumObj = tblPosts.Compute("Sum(BelobRV)", "");
                        string _sumRV = sumObj.ToString();
                        sumObj = tblPosts.Compute("Sum(BelobVAL)", "");
                        string _sumVal = sumObj.ToString();

                        object sumOverRV = tblPosts.Compute("Sum(ForfaldenRV)", "");
                        decimal _overDueRV = 0.00M;
                        decimal.TryParse(sumOverRV.ToString(), out _overDueRV);
                        string _overDueRvStr = _overDueRV.ToString();
                        sumOverRV = tblPosts.Compute("Sum(ForfaldenV)", "");
                        decimal _overDueVal = 0.00M;
                        decimal.TryParse(sumOverRV.ToString(), out _overDueVal);
                        string _overDueVlaStr = _overDueVal.ToString();
                        // No opening row is added here; the closing row, dated the day after
                        // _lastReminder, holds the sums of the selected posts only.
                        DataRow drRow = tblPosts.NewRow();
                        drRow["Company"] = Utilities.GlobalVar.ActiveId;
                        drRow["Dato"] = _lastReminder.AddDays(1);
                        drRow["Forfaldsdato"] = _lastReminder.AddDays(1);
                        drRow["BilagsNr"] = 0;
                        drRow["Tekst"] = "Ultimo " + _lastReminder.ToShortDateString();
                        drRow["KontoNr"] = DebitorNr;
                        drRow["BelobRV"] = _sumRV.ToString() != "" ? decimal.Parse(_sumRV) : 0.00M;
                        drRow["MomsbelobRV"] = 0.00M;
                        drRow["Valuta"] = "";
                        drRow["BelobVAL"] = _sumVal.ToString() != "" ? decimal.Parse(_sumVal) : 0.00M;
                        drRow["MomsbelobVAL"] = 0.00M;
                        drRow["Kurs"] = 0.00M;
                        drRow["Dim"] = "";
                        drRow["BilagsType"] = 0;
                        drRow["UdligningsID"] = DBNull.Value;
                        drRow["Closed"] = false;
                        drRow["ForfaldenRV"] = _overDueRvStr.ToString() != "" ? decimal.Parse(_overDueRvStr) : 0.00M;
                        drRow["ForfaldenV"] = _overDueVlaStr.ToString() != "" ? decimal.Parse(_overDueVlaStr) : 0.00M;
                        tblPosts.Rows.Add(drRow);
                        tblPosts.AcceptChanges();

                        #region Get Debitor payment id for barcode
                        int dPrompt = -1;
                        string dDebitor = "";
                        string dInvoice = "";
                        string dPaymentId = "";
                        // The customer row comes from a database query rather than the cached
                        // list. The payment id is built only when exactly one row is found and
                        // IndBetalingsId is not empty, and a non-numeric value makes int.Parse
                        // throw so that the catch block returns false.
                        if (tblDeb.Rows.Count == 1)
                        {
                            if (tblDeb.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                dPrompt = int.Parse(tblDeb.Rows[0]["IndBetalingsId"].ToString());
                                dDebitor = tblDeb.Rows[0]["DebitorNr"].ToString();
                                dInvoice = "0";
                                dPaymentId = Landaro.Functions.GlobalFunctionsFunc.GetPaymentMethodID(dPrompt, dDebitor, dInvoice);
                            }
                        }
                        #endregion
                        List<FIRMINFO> cMpy = new List<FIRMINFO>();

                        cMpy.Add(Landaro.Functions.InMemoryLists.CompanyInfo());
                        // The data source names match those of the statement, with Rykkertekst
                        // added for the reminder text.
                        report.RegisterData(Utilities.ListConverter.ListConverter_ToDataTable<FIRMINFO>(cMpy), "Firmaoplysninger");
                        report.RegisterData(tblDeb, "Debitor");
                        report.RegisterData(tblPosts, "Debitorsposter");
                        report.RegisterData(tblText, "Rykkertekst");

                        report.GetDataSource("Firmaoplysninger").Enabled = true;
                        report.GetDataSource("Debitor").Enabled = true;
                        report.GetDataSource("Debitorsposter").Enabled = true;
                        report.GetDataSource("Rykkertekst").Enabled = true;

                        report.SetParameterValue("DataConnection", Utilities.GlobalVar.ConnectionString);
                        report.SetParameterValue("doc_Date", doc_Date.ToShortDateString());
                        report.SetParameterValue("Opgjort", _lastReminder.ToShortDateString());
                        report.SetParameterValue("BetalingsId", dPaymentId);
                        // Fee and interest amounts are passed as decimals, and the reminder code
                        // as text.
                        report.SetParameterValue("GebyrBelob", _gebyrAmount);    // gebyr
                        report.SetParameterValue("RenteBelob", _renteAmount);    // rente
                        report.SetParameterValue("RykkerFaktura", _invoiceNr);  // Invoicenr
                        report.SetParameterValue("RykkerKode", _reminderCode.ToString());

                        report.DoublePass = true;
                        // The layout is refreshed through the designer after all parameters are
                        // set and before the loader closes.
                        designer1.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        if (report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(report, _outPutType, RepDetail);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // With no posts the loader is closed and the report disposed, so nothing
                        // is shown and false is returned.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        report.Dispose();
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // As in the statement, only a loader this call created is closed.
                    if (_waitFormCreated)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    Landaro.Utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebRykker (#DebRykker)", ex, "");
                    // After an error the user sees the message, the error is logged and false is
                    // returned.
                    report.Dispose();
                    return false;
                }
                finally
                {
                    // Runs after every return, so the designer is disposed whether output
                    // succeeded, no posts were found or an exception was caught.
                    designer1.Dispose();
                }
            }
        }
    }
}
