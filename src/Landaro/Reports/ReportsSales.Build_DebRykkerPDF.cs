/*
 * Builds FastReport documents for sales: a debtor reminder letter, a sales document from a
 * temporary invoice header and its lines, and an overdue-items printout. Each method finds a
 * layout file through ReportDetail, loads it into a Report attached to a designer control, fills
 * DataTables, registers them under the names the layout uses, and sets report parameters. The two
 * Build methods return the filled report, or null, for the caller to output. Print_overdue_items
 * instead asks the user for an output target, stores it in GlobalVar and sends the report out
 * itself. All three share the _runWaitForm field, and each shows errors in a message box and logs
 * them.
 */
using System;
using System.Data;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using FastReport;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Returns a filled reminder report for one debtor, or null when no posts match the
        /// reminder code and date or when any step throws. Open posts due by _lastReminder get an
        /// outstanding amount, and their document numbers are joined into the RykkerFaktura
        /// parameter. A summary row with the column totals is appended to the posts. The caller
        /// owns the returned report and must dispose it.
        /// </summary>
        public Report Build_DebRykkerPDF(ReportDetailData RepDetail, string DebitorNr, int _reminderCode, DateTime _lastReminder, DateTime doc_Date, decimal _gebyrAmount, decimal _renteAmount, bool print_dialog, string _report_lang)
        {

            // All three queries below use this connection's data adapter; the tables are filled
            // before the using block ends, so the returned report does not depend on the
            // connection.
            using (db_conn conn = new db_conn())
            {

                Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designer1 = new FastReport.Design.StandardDesigner.DesignerControl();
                string RykkerFaktura = "";
                Report prnreport = new FastReport.Report();
                // Cleared before the try block so the catch block only closes a wait form that
                // this call created.
                _runWaitForm = null;
                try
                {

                    string fileNameWithPath = "";
                    RepOutputType repm = (RepOutputType)GlobalVar.PrintOutputTo;
                    DBReports dBReport = new DBReports();
                    DataTable repDetailTable = new DataTable();


                    // The report detail is looked up in the requested language, or "dk" when none is
                    // given, so the layout file checked and loaded below is that language's.
                    string l_report_lang = "dk";
                    if (_report_lang != "") l_report_lang = _report_lang;
                    ReportDetailData FindRepDetail = ReportDetail.GetReportDetail(null, "DebRykker", null, null, null, l_report_lang);
                    fileNameWithPath = FindRepDetail.FilePath;

                    // With OtherLayoutToPDF set, the path is rebuilt by GetReportPath with its
                    // last flag true; otherwise the FilePath stored on the report detail is kept.
                    // ReportExist runs in both branches before the layout is loaded at the path
                    // chosen here.
                    if (FindRepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(FindRepDetail.ReportName, FindRepDetail.ReportType, FindRepDetail.FileInUse, l_report_lang, FindRepDetail.OtherLayoutToPDF, true);
                        fileNameWithPath = ReportDetail.GetReportPath(FindRepDetail.ReportName, FindRepDetail.ReportType, FindRepDetail.FileInUse, l_report_lang, FindRepDetail.OtherLayoutToPDF, true);
                    }
                    else if (!FindRepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(FindRepDetail.ReportName, FindRepDetail.ReportType, FindRepDetail.FileInUse, l_report_lang, FindRepDetail.OtherLayoutToPDF, false);
                        fileNameWithPath = FindRepDetail.FilePath;
                    }
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere Rykker udskrift.", 200);

                    // Attaching the loaded report to designer1 is what lets RefreshLayout further
                    // down act on prnreport.
                    prnreport.Load(fileNameWithPath);
                    designer1.Report = prnreport;
                    
                    

                    // Three tables feed the report: the debtor record, the debtor's posts selected
                    // by reminder code and last reminder date, and the reminder text for that
                    // code.
                    DataTable DebitorLst = db_debitor_func.get_debitor_by_debitor_no(DebitorNr, conn.da);
                    DataTable DebitorPosterLst = db_debitorpost_func.get_debitor_posts_by_Rcode_Rdate(DebitorNr, _reminderCode, _lastReminder, conn.da);
                    DataTable DebitorRykkerTextLst = db_debitorpost_func.get_debitor_rykker_text(_reminderCode, conn.da);

                    // Two nullable decimal columns hold each post's outstanding amount. They are
                    // set only for posts that pass the due test below, so other rows stay DBNull,
                    // which the Sum aggregates skip.
                    DataColumn dc = new DataColumn("ForfaldenRV");
                    dc.DataType = typeof(decimal);
                    dc.AllowDBNull = true;
                    DebitorPosterLst.Columns.Add(dc);

                    DataColumn dc1 = new DataColumn("ForfaldenV");
                    dc1.DataType = typeof(decimal);
                    dc1.AllowDBNull = true;
                    DebitorPosterLst.Columns.Add(dc1);

                    DebitorPosterLst.AcceptChanges();

                    if (DebitorPosterLst.Rows.Count > 0)
                    {
                        // The loop walks the rows from last to first, so RykkerFaktura lists
                        // document numbers in reverse row order: rows with BilagsNr 101 then 102
                        // give "102, 101".
                        for (int g = DebitorPosterLst.Rows.Count - 1; g >= 0; g--)
                        {
                            DataRow dRow = DebitorPosterLst.Rows[g];
                            // A failure on one row, such as a Closed or Forfaldsdato value that
                            // cannot be cast, is swallowed. That row then keeps DBNull outstanding
                            // amounts and adds nothing to RykkerFaktura.
                            try
                            {
                                // DBNull turns into an empty string here, so a post without a due
                                // date gets a fixed early date and counts as overdue for any later
                                // reminder date.
                                if (string.IsNullOrEmpty(dRow["Forfaldsdato"].ToString()))
                                {
                                   dRow["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                }

                                string dueDateText = dRow["Forfaldsdato"].ToString();

                                // A post counts when it is not closed and its due date falls
                                // before the start of the day after _lastReminder. If
                                // _lastReminder is midnight of day D, any due time on day D still
                                // qualifies, but not midnight of D+1.
                                if (!(bool)dRow["Closed"] && !string.IsNullOrEmpty(dRow["Forfaldsdato"].ToString()) && (DateTime)dRow["Forfaldsdato"] < _lastReminder.AddDays(1))
                                {
                                    decimal bel = 0.00M;
                                    // TryParse leaves 0 for DBNull or unparsable text. The
                                    // outstanding amount is the booked amount minus the settled
                                    // amount, so 1000 booked and 250 settled gives 750. Both new
                                    // columns receive this same RV difference.
                                    decimal.TryParse(dRow["BelobRV"].ToString(), out bel);
                                    decimal udl = 0.00M;
                                    decimal.TryParse(dRow["UdlignetBelobRV"].ToString(), out udl);

                                    dRow["ForfaldenRV"] = bel - udl;
                                    dRow["ForfaldenV"] = bel - udl;

                                    // Builds a comma-separated list of the document numbers of the
                                    // overdue posts only.
                                    if (RykkerFaktura == "")
                                    {
                                        RykkerFaktura = dRow["BilagsNr"].ToString();
                                    }
                                    else
                                    {
                                        RykkerFaktura = RykkerFaktura + ", " + dRow["BilagsNr"].ToString();
                                    }
                                }
                            }
                            catch
                            { }
                        }

                        DebitorPosterLst.AcceptChanges();

                        object sumBelobRV;
                        object sumBelobVAL;
                        object sumForfaldenRV;
                        object sumForfaldenV;

                        // These totals are taken before the summary row is added, so that row is
                        // not counted in itself. BelobRV and BelobVAL sum every post, open or
                        // closed. A sum over only nulls gives DBNull, whose text is empty and
                        // becomes 0 when the row is filled.
                        sumBelobRV = DebitorPosterLst.Compute("Sum(BelobRV)", "");
                        string BelobRV = sumBelobRV.ToString();

                        sumBelobVAL = DebitorPosterLst.Compute("Sum(BelobVAL)", "");
                        string BelobVAL = sumBelobVAL.ToString();

                        sumForfaldenRV = DebitorPosterLst.Compute("Sum(ForfaldenRV)", "");
                        // TryParse turns a DBNull sum, where no row was overdue, into 0, so the
                        // summary row always gets a number for the outstanding totals.
                        decimal forfalden_rv = 0;
                        decimal.TryParse(sumForfaldenRV.ToString(), out forfalden_rv);
                        string sForfaldenRV = forfalden_rv.ToString();

                        sumForfaldenV = DebitorPosterLst.Compute("Sum(ForfaldenV)", "");
                        decimal forfalden_val = 0;
                        decimal.TryParse(sumForfaldenV.ToString(), out forfalden_val);
                        string sForfaldenV = forfalden_val.ToString();

                        // The summary row is dated the day after _lastReminder, carries BilagsNr 0
                        // and the text "Ultimo" plus the reminder date, and so sorts after the
                        // posts it sums if the layout orders by date.
                        DataRow toInsertSaldoForfalden = DebitorPosterLst.NewRow();

                        toInsertSaldoForfalden["Company"] = GlobalVar.ActiveId;
                        toInsertSaldoForfalden["Dato"] = _lastReminder.AddDays(1);
                        toInsertSaldoForfalden["Forfaldsdato"] = _lastReminder.AddDays(1);
                        toInsertSaldoForfalden["BilagsNr"] = 0;
                        toInsertSaldoForfalden["Tekst"] = "Ultimo " + _lastReminder.ToShortDateString();
                        toInsertSaldoForfalden["KontoNr"] = DebitorNr;
                        // The total is written to text and parsed back with the same current
                        // culture, so the round trip keeps its value. The empty-text test covers
                        // the DBNull sum.
                        toInsertSaldoForfalden["BelobRV"] = (BelobRV.ToString() != "") ? decimal.Parse(BelobRV) : 0.00M;
                        toInsertSaldoForfalden["MomsbelobRV"] = 0.00M;
                        toInsertSaldoForfalden["Valuta"] = "";
                        toInsertSaldoForfalden["BelobVAL"] = (BelobVAL.ToString() != "") ? decimal.Parse(BelobVAL) : 0.00M; ;
                        toInsertSaldoForfalden["MomsbelobVAL"] = 0.00M;
                        toInsertSaldoForfalden["Kurs"] = 0.00M;
                        toInsertSaldoForfalden["Dim"] = "";
                        toInsertSaldoForfalden["BilagsType"] = 0;
                        toInsertSaldoForfalden["UdligningsID"] = DBNull.Value;
                        toInsertSaldoForfalden["Closed"] = false;
                        toInsertSaldoForfalden["ForfaldenRV"] = (sForfaldenRV.ToString() != "") ? decimal.Parse(sForfaldenRV) : 0.00M;
                        toInsertSaldoForfalden["ForfaldenV"] = (sForfaldenV.ToString() != "") ? decimal.Parse(sForfaldenV) : 0.00M;

                        DebitorPosterLst.Rows.Add(toInsertSaldoForfalden);
                        DebitorPosterLst.AcceptChanges();

                        // A payment id is looked up only when exactly one debtor row exists and
                        // its IndBetalingsId is set. Otherwise BetalingsId is passed as an empty
                        // string. A non-numeric IndBetalingsId makes int.Parse throw, which ends
                        // in the catch block and a null result.
                        int betalingsID = -1;
                        string debitornr = "";
                        string documentdate = "";
                        string betalingsID_ = "";
                        if (DebitorLst.Rows.Count == 1)
                        {
                            if (DebitorLst.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                betalingsID = int.Parse(DebitorLst.Rows[0]["IndBetalingsId"].ToString());
                                debitornr = DebitorLst.Rows[0]["DebitorNr"].ToString();
                                documentdate = "0";

                                betalingsID_ = GlobalFunctionsFunc.GetPaymentMethodID(betalingsID, debitornr, documentdate);
                            }
                        }

                        // The single company record is wrapped in a list so ListConverter can turn
                        // it into a one-row table.
                        List<FIRMINFO> companyInfo = new List<FIRMINFO>();
                        companyInfo.Add(InMemoryLists.CompanyInfo());

                        // The registered names must be the data source names the layout file
                        // refers to. Each source is then enabled so the report reads it.
                        prnreport.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(companyInfo), "Firmaoplysninger");
                        prnreport.RegisterData(DebitorLst, "Debitor");
                        prnreport.RegisterData(DebitorPosterLst, "Debitorsposter");
                        prnreport.RegisterData(DebitorRykkerTextLst, "Rykkertekst");
                        // Enable data source
                        prnreport.GetDataSource("Firmaoplysninger").Enabled = true;
                        prnreport.GetDataSource("Debitor").Enabled = true;
                        prnreport.GetDataSource("Debitorsposter").Enabled = true;
                        prnreport.GetDataSource("Rykkertekst").Enabled = true;


                        prnreport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                        // DateTime.MinValue means no document date was given, so today's date is
                        // printed instead.
                        if (doc_Date == DateTime.MinValue) doc_Date = DateTime.Now.Date;
                        prnreport.SetParameterValue("doc_Date", doc_Date.ToShortDateString());
                        prnreport.SetParameterValue("Opgjort", _lastReminder.ToShortDateString());
                        prnreport.SetParameterValue("BetalingsId", betalingsID_);
                        prnreport.SetParameterValue("GebyrBelob", _gebyrAmount);
                        prnreport.SetParameterValue("RenteBelob", _renteAmount);
                        prnreport.SetParameterValue("RykkerFaktura", RykkerFaktura);
                        prnreport.SetParameterValue("RykkerKode", _reminderCode.ToString());
                        

                        // DoublePass makes FastReport prepare the report twice, so values only
                        // known after a full pass, such as page totals, can be printed.
                        prnreport.DoublePass = true;
                        designer1.RefreshLayout();
                        // The wait form is closed and disposed before the report is returned, so
                        // it is gone before the caller shows or prints the report.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        return prnreport;
                    }
                    else
                    {
                        // With no matching posts there is nothing to remind about, so the report
                        // is released and null is returned.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        prnreport.Dispose();
                        prnreport.Clear();
                        prnreport = null;
                        return prnreport;
                    }
                }
                catch (Exception ex)
                {
                    // The wait form exists only if the failure came after it was created; the null
                    // check covers earlier failures.
                    if (_runWaitForm != null)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    // The timestamp with slashes, spaces and colons removed is passed to the error
                    // log along with the method tag and the exception.
                    Log_files.Error_log_email("TryCatch",  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebRykkerPDF (#DebRykkerPDF)", ex);
                    prnreport.Dispose();
                    prnreport.Clear();
                    prnreport = null;
                    return prnreport;
                }
                finally
                {
                    // Only the helper report and the designer are disposed here. prnreport is
                    // either returned to the caller or already released in the branches above.
                    report.Dispose();
                    designer1.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns a sales document report built from one temporary invoice header and its lines,
        /// or null when no debtor row is found or any step throws. Non-detail invoices have their
        /// lines replaced by one summary line plus selected original lines. An excise tax line may
        /// be added when the sales settings ask for it. CopyNames label the first three printed
        /// copies.
        /// </summary>
        public Report Build_DebOrdreDoc(ReportDetailData RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string report_lang, string doc_title, string _repName)
        {
			using (db_conn conn = new db_conn())
			{
                Report report = new FastReport.Report();
                FastReport.Design.StandardDesigner.DesignerControl designer1 = new FastReport.Design.StandardDesigner.DesignerControl();

                Report prnreport = new FastReport.Report();
                try
                {

                    string fileNameWithPath = "";
                    RepOutputType repm = (RepOutputType)GlobalVar.PrintOutputTo;
                    DBReports dBReport = new DBReports();
                    DataTable repDetailTable = new DataTable();

                    _runWaitForm = null;
                    // The layout is looked up by the given report name and language; unlike the
                    // reminder method, no default language is used here.
                    ReportDetailData FindRepDetail = ReportDetail.GetReportDetail(null, _repName, null, null, null, report_lang);
                    fileNameWithPath = FindRepDetail.FilePath;

                    // The same path rule as in the reminder method applies: GetReportPath with its
                    // last flag true when OtherLayoutToPDF is set, and the detail's FilePath
                    // otherwise.
                    if (FindRepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(FindRepDetail.ReportName, FindRepDetail.ReportType, FindRepDetail.FileInUse, report_lang, FindRepDetail.OtherLayoutToPDF, true);
                        fileNameWithPath = ReportDetail.GetReportPath(FindRepDetail.ReportName, FindRepDetail.ReportType, FindRepDetail.FileInUse, report_lang, FindRepDetail.OtherLayoutToPDF, true);
                    }
                    else if (!FindRepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(FindRepDetail.ReportName, FindRepDetail.ReportType, FindRepDetail.FileInUse, report_lang, FindRepDetail.OtherLayoutToPDF, false);
                        fileNameWithPath = FindRepDetail.FilePath;
                    }

                    _runWaitForm = new Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere udskrift.", 200);
                    prnreport.Load(fileNameWithPath);
                    designer1.Report = prnreport;


                    DataTable FIndFakHvd = new DataTable("FAKHVD_TMP");
					// Rows[0] is read right after this query, so a header id with no row throws
					// and the method returns null from the catch block.
					FIndFakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);

                    int doc_num = 0;
                    // A null document number stays 0 and a null customer number stays empty; both
                    // are then used in the inventory transaction query below.
                    if (FIndFakHvd.Rows[0]["BilagsNr"] != DBNull.Value) int.TryParse(FIndFakHvd.Rows[0]["BilagsNr"].ToString(), out doc_num);

                    string debitorNO = "";
                    if (FIndFakHvd.Rows[0]["FakKundeNr"] != DBNull.Value) debitorNO = FIndFakHvd.Rows[0]["FakKundeNr"].ToString();

                    DataTable FindFakLin_ = new DataTable("FAKLIN_TMP");
					FindFakLin_ = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, conn.da);

					DataTable FindCountries = new DataTable("Countries");
					FindCountries = DBLandFunc.GetAllCountries();

					int selectedRow = 0;
                    DataTable FindDebitIndbetal = new DataTable("DebIndbetal");

					// An empty DebIndbetal table is registered so that this data source still
					// exists for the layout.
					FindDebitIndbetal = db_get_empty_tables_func.get_empty_table(conn.da, "DebIndbetal");

                    DataTable FindDebitor = new DataTable("Debitor");
                    // The debtor is looked up by the header's customer number only when exactly
                    // one header row exists. A failing lookup, or any other row count, falls back
                    // to a lookup with an empty number. If that debtor table has no rows, the
                    // method returns null further down.
                    if (FIndFakHvd.Rows.Count == 1)
                    {
                        try
                        {
							FindDebitor = db_debitor_func.get_debitor_by_debitor_no(FIndFakHvd.Rows[0]["FakKundeNr"].ToString(),conn.da);
                        }
                        catch
                        {
							FindDebitor = db_debitor_func.get_debitor_by_debitor_no("", conn.da);
                        }
                    }
                    else
                    {
						FindDebitor = db_debitor_func.get_debitor_by_debitor_no("", conn.da);
                    }

                   

     

                    DataTable FindInvenTrans = new DataTable("InvenTransactions");
                    // Finds inventory transactions of the outgoing-invoice type that match this
                    // document number and customer.
                    FindInvenTrans = db_inven_transactions_func.get_inven_transactions_by_annex_no(conn.da, doc_num,debitorNO, 0, (int)InvenTransType.investransFakturaUdgående);
                    
                    Int32 rowsInHved = FIndFakHvd.Rows.Count;
                    Int32 rowsInLin_ = FindFakLin_.Rows.Count;

                    bool  _is_not_detail_invoice = false;
                    // These four header fields drive the non-detail layout. Values that cannot be
                    // parsed leave false, 0, DateTime.MinValue and the field's text respectively.
                    bool.TryParse(FIndFakHvd.Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);
                    decimal _notdetailLineamount = 0.00M;
                    decimal.TryParse(FIndFakHvd.Rows[0]["not_detail_line_amount"].ToString(), out _notdetailLineamount);
                    DateTime _notdetail_line_date = DateTime.MinValue;
                    DateTime.TryParse(FIndFakHvd.Rows[0]["not_detail_line_date"].ToString(), out _notdetail_line_date);
                    string _notdetail_line_text = "";
                    _notdetail_line_text = FIndFakHvd.Rows[0]["not_detail_line_text"].ToString();


                    // For a non-detail invoice the lines are rebuilt in tmpFakLin, a copy with the
                    // same columns but no rows. First one summary line is inserted, then each
                    // original line whose line_type_more is neither Undefined nor AddOnLine is
                    // copied in. The result then replaces FindFakLin_.
                    if (_is_not_detail_invoice)
                    {

                        DataTable tmpFakLin = new DataTable(); 
                        tmpFakLin = FindFakLin_.Copy();
                        tmpFakLin.Rows.Clear();

                        // The summary line's sign goes into the quantity so the amounts passed are
                        // never negative. An amount of -500 gives quantity -1 with 500 as amount,
                        // and 0 takes the first branch with quantity 1.
                        if (_notdetailLineamount >= 0.00M)
                        {
                            BookingFuncs b_not_detail_invoice = new BookingFuncs();
                            b_not_detail_invoice.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no != "" ? Landaro.Parameters.sales_settings.detail_print_item_no : "", 1.00M, _notdetailLineamount, _notdetailLineamount, _notdetail_line_text, _notdetail_line_date, FIndFakHvd, ref tmpFakLin);
                        }
                        else if (_notdetailLineamount < 0.00M)
                        {
                            BookingFuncs b_not_detail_invoice = new BookingFuncs();
                            b_not_detail_invoice.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no != "" ? Landaro.Parameters.sales_settings.detail_print_item_no : "", -1.00M, _notdetailLineamount * -1.00M, _notdetailLineamount * -1.00M, _notdetail_line_text, _notdetail_line_date, FIndFakHvd, ref tmpFakLin);
                        }


                        foreach (DataRow rts in FindFakLin_.Rows)
                        {
                            Utilities.line_type_more _linetypemore = Utilities.line_type_more.Undefined;
                            int l_linetypemore = 0;
                            // A missing or unparsable line_type_more becomes 0 and is then cast to
                            // the enum.
                            int.TryParse(rts["line_type_more"].ToString(), out l_linetypemore);
                            _linetypemore = (Utilities.line_type_more)l_linetypemore;

                            if (_linetypemore != Utilities.line_type_more.Undefined)
                            {
                                if (_linetypemore != Utilities.line_type_more.AddOnLine)
                                {
                                    DataRow nr_ = tmpFakLin.NewRow();
                                    // The cloned value array fits the new row because tmpFakLin
                                    // was copied from FindFakLin_ and has the same columns.
                                    nr_.ItemArray = rts.ItemArray.Clone() as object[];
                                    tmpFakLin.Rows.Add(nr_);
                                }
                            }
                        }
                        FindFakLin_ = tmpFakLin.Copy();
                    }

                    // Sales settings are reloaded for the active company and current user before
                    // the excise tax flags are read.
                    Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);

                    // An excise tax line is added only when the calculation is enabled and an item
                    // number is configured. Both header amounts must share a sign; if either is
                    // zero or the signs differ, no line is added and the subtotals stay as they
                    // are.
                    if (Landaro.Parameters.sales_settings.excise_tax_caculate && Landaro.Parameters.sales_settings.excise_tax_item_no != "")
                    {
                        decimal l_excise_tax_hvd = 0.00M;
                        decimal.TryParse(FIndFakHvd.Rows[0]["excise_tax_hvd"].ToString(), out l_excise_tax_hvd);
                        decimal l_excise_tax_hvd_rv = 0.00M;
                        decimal.TryParse(FIndFakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out l_excise_tax_hvd_rv);

                        decimal _subtotal = 0.00M;
                        decimal.TryParse(FIndFakHvd.Rows[0]["subtotal"].ToString(), out _subtotal);
                        decimal _subtotalRV = 0.00M;
                        decimal.TryParse(FIndFakHvd.Rows[0]["subtotalRV"].ToString(), out _subtotalRV);

                        if (l_excise_tax_hvd > 0.00M && l_excise_tax_hvd_rv > 0.00M)
                        {

                            // For a positive tax such as 40 and 40 RV, a line with quantity 1 is
                            // added and both subtotals rise by 40. The negative branch adds
                            // quantity -1 with the amounts made positive, and the subtotals fall
                            // by the same amount.
                            BookingFuncs.InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no, 1.00M, l_excise_tax_hvd, l_excise_tax_hvd_rv, FIndFakHvd, ref FindFakLin_);

                            // Only the in-memory header table registered below is changed.
                            // AcceptChanges marks the edited row as unchanged.
                            FIndFakHvd.Rows[0]["Subtotal"] = _subtotal + l_excise_tax_hvd;
                            FIndFakHvd.Rows[0]["SubtotalRV"] = _subtotalRV + l_excise_tax_hvd_rv;
                            FIndFakHvd.AcceptChanges();
                        }
                        else if (l_excise_tax_hvd < 0.00M &&  l_excise_tax_hvd_rv < 0.00M)
                        {
                            BookingFuncs.InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no, -1.00M, l_excise_tax_hvd * -1.00M, l_excise_tax_hvd_rv * -1.00M, FIndFakHvd, ref FindFakLin_);

                            FIndFakHvd.Rows[0]["Subtotal"] = _subtotal + l_excise_tax_hvd;
                            FIndFakHvd.Rows[0]["SubtotalRV"] = _subtotalRV + l_excise_tax_hvd_rv;
                            FIndFakHvd.AcceptChanges();
                        }
                    }



                    // Without a debtor row the document is not built and null is returned.
                    if (FindDebitor.Rows.Count > 0)
                    {
                        // Collects each distinct item number from the final line set, including
                        // any summary or tax line added above, so a single product query covers
                        // every line.
                        List<string> varenr_list = new List<string>();
                        foreach (DataRow rts in FindFakLin_.Rows)
                        {
                            Object vnr__ = rts["VareNr"];
                            string vnr_ = Convert.ToString(vnr__);
                            if (!varenr_list.Contains(vnr_)) varenr_list.Add(vnr_);
                        }

                        DataTable FindVare = new DataTable("Vare");
						FindVare = db_products_func.get_product_by_no_list(varenr_list, conn.da);

						DataTable FindEmpoyees = Landaro.DAL.DBMedarbejderFunc.GetMedarbejdere();

                        List<FIRMINFO> companyInfo = new List<FIRMINFO>();
                        companyInfo.Add(InMemoryLists.CompanyInfo());
                        prnreport.RegisterData(Landaro.Utilities.ListConverter.ListConverter_ToDataTable<FIRMINFO>(companyInfo), "Firmaoplysninger");

                        prnreport.RegisterData(FIndFakHvd, "Fakturahoved");
                        prnreport.RegisterData(FindFakLin_, "Fakturalinjer");
                        prnreport.RegisterData(FindDebitor, "Debitor");
                        prnreport.RegisterData(FindCountries, "Countries");
                        prnreport.RegisterData(FindVare, "Vare");
                        prnreport.RegisterData(FindInvenTrans, "InvenTransactions");
                        prnreport.RegisterData(FindDebitIndbetal, "DebIndbetal");
                        prnreport.RegisterData(FindEmpoyees, "Medarbejder");

                        // Enable data source
                        prnreport.GetDataSource("Firmaoplysninger").Enabled = true;
                        prnreport.GetDataSource("Fakturahoved").Enabled = true;
                        prnreport.GetDataSource("Fakturalinjer").Enabled = true;
                        prnreport.GetDataSource("Debitor").Enabled = true;
                        prnreport.GetDataSource("Countries").Enabled = true;
                        prnreport.GetDataSource("Vare").Enabled = true;
                        prnreport.GetDataSource("InvenTransactions").Enabled = true;
                        prnreport.GetDataSource("DebIndbetal").Enabled = true;
                        prnreport.GetDataSource("Medarbejder").Enabled = true;

                        // The three copy names label the copies in order: the first has no label,
                        // the second shows doc_title, and the third adds " KOPI". A null doc_title
                        // gives an empty second name and " KOPI" as the third.
                        prnreport.PrintSettings.CopyNames = new[] { "", doc_title ?? "", doc_title + " KOPI" };


                        // DocType is doc_title with its first character upper-cased.
                        prnreport.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(doc_title));
                        prnreport.SetParameterValue("TilbudNr", _tilbudsNr.ToString());

                        prnreport.DoublePass = true;
                        designer1.RefreshLayout();
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        return prnreport;
					}
					else
                    {
						_runWaitForm.CloseWaitForm(200);
						_runWaitForm.Dispose();
						prnreport.Dispose();
						prnreport.Clear();
						prnreport = null;
						return prnreport;
					}
                }
                catch (Exception ex)
                {
					if (_runWaitForm != null)
					{
						_runWaitForm.CloseWaitForm(200);
						_runWaitForm.Dispose();
					}
					LandaroMessageBox.Show("Fejl: " + ex.Message);
					Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_DebOrdreDoc (#Build_DebOrdreDoc)", ex);
					prnreport.Dispose();
					prnreport.Clear();
					prnreport = null;
					return prnreport;
				}
				finally
				{
					report.Dispose();
					designer1.Dispose();
				}
			}
        }

        /// <summary>
        /// Asks the user where to send the overdue-items report, then loads the layout, fills it
        /// through Build_overdue_items and outputs it with ReportFunctions.OutPutReport_Mdi.
        /// Returns true only when a report was output. It returns false on cancel, on a failed
        /// build, on a null report or on an exception.
        /// </summary>
        public bool Print_overdue_items(ReportDetailData RepDetail, string _type, DateTime sel_date, string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, bool UseStartDate, DateTime StartDate, bool ActiveOnly, string report_lang)
        {
            Report report = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designer1 = new FastReport.Design.StandardDesigner.DesignerControl();


            string fileNameWithPath = "";
            // A one-sided range becomes a single value: from "" to "A100" becomes from "A100" to
            // "A100". Two empty bounds stay empty. The product group range follows the same rule.
            if (string.IsNullOrEmpty(sel_product_from) && !string.IsNullOrEmpty(sel_product_to)) sel_product_from = sel_product_to;
            if (string.IsNullOrEmpty(sel_product_to) && !string.IsNullOrEmpty(sel_product_from)) sel_product_to = sel_product_from;

            if (string.IsNullOrEmpty(sel_product_group_from) && !string.IsNullOrEmpty(sel_product_group_to)) sel_product_group_from = sel_product_group_to;
            if (string.IsNullOrEmpty(sel_product_group_to) && !string.IsNullOrEmpty(sel_product_group_from)) sel_product_group_to = sel_product_group_from;

            try
            {
                DBReports dBReport = new DBReports();
                DataTable repDetailTable = new DataTable();

                // Only null falls back to "dk"; an empty language string is passed on as it is.
                if (report_lang == null) report_lang = "dk";

                // This method always takes the path from GetReportPath with its last flag true,
                // whatever OtherLayoutToPDF holds.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);

                fileNameWithPath = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);

                // The print prompt hides the PDF, Excel and RTF export targets and starts with the
                // report detail's copy count.
                PromptPrint prompPrint = new PromptPrint();
                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                RemoveFromList.Add(RepOutputType.Export_ToPDF);
                RemoveFromList.Add(RepOutputType.Export_ToExcel);
                RemoveFromList.Add(RepOutputType.Export_ToRTF);
                prompPrint.RemoveFromList = RemoveFromList;

                prompPrint.tbNumberOfCopies.Value = RepDetail.NumCopies;
                DialogResult promptResult = prompPrint.ShowDialog();

                // OK stores the chosen list index as the output target, which is later cast to
                // RepOutputType. Cancel stores -1 for both values. Any other dialog result falls
                // back to target 0 and one copy.
                if (promptResult == DialogResult.OK)
                {
                    Utilities.GlobalVar.PrintOutputTo = prompPrint.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (Int32)prompPrint.tbNumberOfCopies.Value;

                }
                else if (promptResult == DialogResult.Cancel)
                {
                    Utilities.GlobalVar.PrintOutputTo = -1;
                    Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    Utilities.GlobalVar.PrintOutputTo = 0;
                    Utilities.GlobalVar.PrintCopies = 1;
                }
                prompPrint.Dispose();

                // The -1 set on cancel stops the method here without loading the layout.
                if (Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    report.Load(fileNameWithPath);
                    designer1.Report = report;

                    // Build_overdue_items receives the report by reference, so it may replace it;
                    // the null check below covers a report left unset.
                    if (Build_overdue_items(_type, sel_date, sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, UseStartDate, StartDate, ActiveOnly,"dk", ref report))
                    {
                        designer1.RefreshLayout();
                        RepOutputType cn = (RepOutputType)GlobalVar.PrintOutputTo;
                        if (report != null)
                        {
                            // Output goes to the target the user chose and stored in
                            // GlobalVar.PrintOutputTo.
                            ReportFunctions.OutPutReport_Mdi(report, cn, RepDetail);
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        report.Dispose();
                        return false;
                    }
                }
                else
                {
                    report.Dispose();
                    designer1.Dispose();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // _runWaitForm is the shared field; this method does not create a wait form
                // itself, so this closes one left by earlier code if present.
                if (_runWaitForm != null)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch",  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_overdue_items (#Print_overdue_items)", ex);
                if (report != null) report.Dispose();
                designer1.Dispose();
                
                return false;
            }
        }
    }
}
