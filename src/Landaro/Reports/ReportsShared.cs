/*
 * Builds debitor or kreditor ledger reports and sends them to FastReport output: overdue items, a
 * turnover list, and aged balances (the aged balances can also go to a grid window). Most Print
 * methods first ask for an output kind and copy count through PromptPrint and store the choice in
 * GlobalVar.PrintOutputTo and GlobalVar.PrintCopies. They then load a layout and call a static
 * Build method, which fetches rows, works out per-account balances and registers named data
 * sources on the report it gets by ref. The static _runWaitForm field is shared by every method
 * that shows progress; each such method creates and closes it, and several catch blocks close it
 * when an exception leaves it open. On an exception each Print method logs through Log_files,
 * shows the message and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using GlobalFormLib;
using Landaro.Utilities.Loader;

namespace Landaro.Reports
{

    public class ReportsShared
    {
        public ReportsShared(ReportDetailData RepDetail, bool edit, bool create)
        {
            try
            {
            }
            catch (Exception exEx)
            {
                // The date text becomes part of the log entry name. Replacing "/" and spaces with
                // "_" and dropping ":" turns a time part such as 13:45:10 into 134510. The exact
                // result depends on the current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", exEx, "");
            }
        }

        /// <summary>
        /// Static, so one progress window is shared by every instance and by the static builders.
        /// Each method that shows progress overwrites it with a new WaitFormSmall. The catch blocks
        /// check both null and IsDisposed before closing it, because the field may still hold a
        /// window that was closed and disposed earlier.
        /// </summary>
        public static WaitFormSmall _runWaitForm;

        #region OverdueItems
        /// <summary>
        /// Fills in the account and group ranges, asks the user for an output kind, loads the
        /// layout and lets Build_overdue_items fill the report. The report is output only if the
        /// build succeeded. Returns true only when the report reached
        /// ReportFunctions.OutPutReport_Mdi; a cancelled prompt, an empty result or an exception
        /// returns false.
        /// </summary>
        public bool Print_overdue_items(ReportDetailData RepDetail, string _type, DateTime sel_date, string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, bool UseStartDate, DateTime StartDate, bool ActiveOnly, string report_lang)
        {
            FastReport.Report fast_report = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

            // A one-sided range is made into a single-value range by copying the given end. For
            // example, from "" and to "1000" both become "1000". When both ends are empty they
            // stay empty. The product-group pair below follows the same rule.
            if (string.IsNullOrEmpty(sel_product_from) && !string.IsNullOrEmpty(sel_product_to))
            {
                sel_product_from = sel_product_to;
            }
            if (string.IsNullOrEmpty(sel_product_to) && !string.IsNullOrEmpty(sel_product_from))
            {
                sel_product_to = sel_product_from;
            }

            if (string.IsNullOrEmpty(sel_product_group_from) && !string.IsNullOrEmpty(sel_product_group_to))
            {
                sel_product_group_from = sel_product_group_to;
            }
            if (string.IsNullOrEmpty(sel_product_group_to) && !string.IsNullOrEmpty(sel_product_group_from))
            {
                sel_product_group_to = sel_product_group_from;
            }

            try
            {
                Landaro.DAL.DBReports dbReports = new Landaro.DAL.DBReports();
                DataTable report_detail = new DataTable();

                // A null language falls back to "dk". Only this method's layout lookup uses
                // report_lang; the build call further down always passes "dk".
                if (report_lang == null)
                {
                    report_lang = "dk";
                }

                // The same name, type, file, language and OtherLayoutToPDF values go to both
                // calls, which differ only in the final flag. The path returned by GetReportPath
                // is the file that fast_report.Load opens once the user confirms.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                string report_path = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);

                // The three removed output types are not offered in the prompt. The copy count
                // starts from the report's configured NumCopies.
                Landaro.Functions.PromptPrint promptPrint = new Landaro.Functions.PromptPrint();
                List<RepOutputType> removePrint = new List<RepOutputType>();
                removePrint.Add(RepOutputType.Email);
                removePrint.Add(RepOutputType.E_trans_GetFileLocation);
                removePrint.Add(RepOutputType.EmailOutlookSelectFile);
                promptPrint.RemoveFromList = removePrint;
                promptPrint.tbNumberOfCopies.Value = RepDetail.NumCopies;

                DialogResult result = promptPrint.ShowDialog();

                // The prompt's result is kept in the global print settings. OK takes the selected
                // index and copy count, Cancel stores -1 for both, and any other result falls back
                // to output 0 with one copy. The selected index is later cast directly to
                // RepOutputType, so the order of entries in the prompt decides which output kind
                // is used.
                if (result == DialogResult.OK)
                {
                    // User clicked OK.
                    GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                }
                else if (result == DialogResult.Cancel)
                {
                    // Escape pressed
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                // The prompt is disposed only after its combo and copy values have been copied
                // into GlobalVar.
                promptPrint.Dispose();

                // Only a cancelled prompt stores -1, so only a cancel skips loading and building.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    fast_report.Load(report_path);
                    designer.Report = fast_report;

                    // The layout must be loaded before this call, because the builder sets
                    // parameters and registers data sources on the loaded report. The report is
                    // passed by ref, and SelectTop 0 is passed to the data functions.
                    bool build_ok = Build_overdue_items(_type, sel_date, sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, UseStartDate, StartDate, ActiveOnly, "dk", ref fast_report, 0);

                    if (build_ok)
                    {
                        designer.RefreshLayout();

                        RepOutputType output = (RepOutputType)GlobalVar.PrintOutputTo;

                        // The report was passed by ref to the builder, so it is checked again here
                        // before it is handed to the output routine.
                        if (fast_report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(fast_report, output, RepDetail);
                            return true;
                        }
                        else
                            return false;
                        }
                    else
                    {
                        // The builder returned false after showing its own "not found" message, so
                        // the unused report is released here.
                        fast_report.Dispose();
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception exEx)
            {
                // An exception thrown inside Build_overdue_items propagates to this catch, since
                // the builder has no try of its own. A conversion error in the per-post loop, for
                // example, can leave the progress window open, so it is closed here before the
                // message is shown.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + exEx.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_overdue_items (#Print_overdue_items)", exEx, "");

                return false;
            }

        }

        /// <summary>
        /// Loads the accounts for the chosen type and all their posts up to sel_date. For each
        /// account it works out Saldo (posts dated on or before sel_date) and Forfalden_Saldo (open
        /// amounts due on or before sel_date), writing both into new columns of report_detail. It
        /// then registers report_detail as "objects", the posts as "items" and company info as
        /// "Firmaoplysninger". Returns false, after telling the user, when no accounts or no posts
        /// are found.
        /// </summary>
        public static bool Build_overdue_items(string _type, DateTime sel_date, string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, bool UseStartDate, DateTime StartDate, bool ActiveOnly, string report_lang, ref FastReport.Report fast_report, int SelectTop)
        {
            bool totalist_ok = true;
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

            // One connection serves both DAL calls through conn.da and is released when the method
            // leaves the block.
            using (db_conn conn = new db_conn())
            {
                DataTable report_detail = new DataTable();
                DataTable dtAssetMov = new DataTable();

                // With no start date chosen, the posts query gets DateTime.MinValue as its first
                // period argument, so posts of any age up to sel_date are read.
                if (UseStartDate == false)
                    StartDate = DateTime.MinValue;

                // _type is compared in lower case, so "Debitor" and "DEBITOR" both match. Any
                // other value leaves report_detail as an empty table, which ends in the "not
                // found" message below.
                if (_type.ToLower() == "debitor")
                {
                    report_detail = db_debitor_func.get_debitor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, ActiveOnly, conn.da, SelectTop);
                    dtAssetMov = db_debitorpost_func.get_all_debitor_posts_in_period(StartDate, sel_date, conn.da);
                    // Both account tables have their number column renamed to "Nr". The
                    // per-account loop and the report layout can then use one column name for
                    // either type.
                    report_detail.Columns["DebitorNr"].ColumnName = "Nr";
                }
                else if (_type.ToLower() == "kreditor")
                {
                    report_detail = db_creditor_func.get_creditor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, ActiveOnly, conn.da, SelectTop);
                    dtAssetMov = db_creditorpost_func.get_all_creditor_posts_in_period(StartDate, sel_date, conn.da);
                    report_detail.Columns["KreditorNr"].ColumnName = "Nr";
                }

                // Both the account list and the post list must have rows; otherwise a message is
                // shown and false is returned, with no progress window opened.
                if (report_detail.Rows.Count != 0)
                {
                    if (dtAssetMov.Rows.Count != 0)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Generere UDSKRIFT.", 200);

                        // These columns are added only to the in-memory table and are filled per
                        // account in the loop below.
                        report_detail.Columns.Add("Forfalden_Saldo", typeof(decimal));
                        report_detail.Columns.Add("Saldo", typeof(decimal));

                        int counter = 0;
                        foreach (DataRow drAsset in report_detail.Rows)
                        {
                            DataTable dtAssets = new DataTable();
                            string acountNo = drAsset["Nr"].ToString();

                            // The counter is advanced for each account, and the label is built
                            // from the upper-cased type.
                            wait_form.set_counter(counter++, report_detail.Rows.Count, ref _runWaitForm, _type.ToUpper() + ": (", ")");

                            if (_type.ToLower() == "debitor")
                            {
                                DataView dv = new DataView(dtAssetMov);
                                // Single quotes are doubled to keep the RowFilter expression
                                // valid. For example, account O'Hara becomes the literal
                                // 'O''Hara'. The kreditor branch below builds the same filter.
                                dv.RowFilter = "KontoNr = '" + acountNo.Replace("'", "''") + "'";

                                // ToTable returns a new table holding only this account's posts.
                                // Changes made to its rows below do not reach dtAssetMov, which is
                                // registered as "items".
                                dtAssets = dv.ToTable();
                            }
                            else if (_type.ToLower() == "kreditor")
                            {
                                DataView dv = new DataView(dtAssetMov);
                                dv.RowFilter = "KontoNr = '" + acountNo.Replace("'", "''") + "'";

                                dtAssets = dv.ToTable();
                            }

                            // Both totals start at zero for each account before its posts are
                            // summed.
                            drAsset["Saldo"] = 0.00M;
                            drAsset["Forfalden_Saldo"] = 0.00M;

                            foreach (DataRow drAssetDuePost in dtAssets.Rows)
                            {
                                DateTime postdate;
                                // A Dato that fails to parse leaves postdate at DateTime.MinValue.
                                // That is always on or before sel_date, so such a post is still
                                // added to Saldo.
                                DateTime.TryParse(drAssetDuePost["Dato"].ToString(), out postdate);

                                //Saldo  frem til og med dato
                                if (postdate <= sel_date)
                                {
                                    // The amounts are added through their text forms with
                                    // Convert.ToDecimal. An empty or non-numeric BelobRV therefore
                                    // throws, which ends the build in the caller's catch.
                                    drAsset["Saldo"] = Convert.ToDecimal(drAsset["Saldo"].ToString()) + Convert.ToDecimal(drAssetDuePost["BelobRV"].ToString());
                                }


                                DateTime forfallsdate;
                                // A missing or unreadable due date parses to DateTime.MinValue, so
                                // the post date is used as the due date. The value is written only
                                // into the per-account copy.
                                DateTime.TryParse(drAssetDuePost["Forfaldsdato"].ToString(), out forfallsdate);

                                if (forfallsdate == new DateTime(1, 1, 1, 0, 0, 0, 0))
                                {
                                    drAssetDuePost["Forfaldsdato"] = postdate;
                                    forfallsdate = postdate;
                                }

                                bool Closed = false;
                                // bool.TryParse accepts only true/false text. Any other text in
                                // Closed, such as a number, leaves Closed false, so the post is
                                // treated as open.
                                bool.TryParse(drAssetDuePost["Closed"].ToString(), out Closed);

                                // A post adds to the overdue balance only when its due date is on
                                // or before sel_date. The amounts are parsed with TryParse, so
                                // unreadable values count as 0.
                                if (forfallsdate <= sel_date)
                                {
                                    decimal _forfaldsaldo = 0.00M;
                                    decimal.TryParse(drAsset["Forfalden_Saldo"].ToString(), out _forfaldsaldo);

                                    decimal _BelobRV = 0.00M;
                                    decimal.TryParse(drAssetDuePost["BelobRV"].ToString(), out _BelobRV);

                                    decimal _UdlignetBelobRV = 0.00M;
                                    decimal.TryParse(drAssetDuePost["UdlignetBelobRV"].ToString(), out _UdlignetBelobRV);

                                    // Only open posts count toward the overdue balance, and any
                                    // settled part is subtracted. For example, BelobRV 500 with
                                    // 200 settled adds 300. If the settled amount equals the
                                    // amount, nothing is added.
                                    if (_UdlignetBelobRV != _BelobRV && Closed == false)
                                        drAsset["Forfalden_Saldo"] = _forfaldsaldo + _BelobRV - _UdlignetBelobRV;
                                    else if (Closed == false)
                                        drAsset["Forfalden_Saldo"] = _forfaldsaldo + _BelobRV - _UdlignetBelobRV;
                                }
                            }

                            // Saldo is read back through its text form and stored again as a
                            // decimal. A value that does not parse becomes 0.
                            decimal _Saldo = 0.00M;
                            decimal.TryParse(drAsset["Saldo"].ToString(), out _Saldo);
                            drAsset["Saldo"] = _Saldo;

                            decimal _Forfalden_Saldo = 0.00M;
                            decimal.TryParse(drAsset["Forfalden_Saldo"].ToString(), out _Forfalden_Saldo);
                        }

                        DataView dvLastTransaction = new DataView(dtAssetMov);
                        // Selects the posts of sel_product_from that have Closed = 0. The ?? ""
                        // keeps Replace from being called on null when no account range was given,
                        // and the quotes are doubled as in the per-account filter.
                        dvLastTransaction.RowFilter = "KontoNr = '" + (sel_product_from ?? "").Replace("'", "''") + "' AND Closed = 0";
                        DataTable dtLastTransaction = dvLastTransaction.ToTable();

                        // The progress window is closed before the report is set up, so it does
                        // not stay open while the report is output.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // The parameter names must match the parameters defined in the loaded
                        // layout. StartDate is DateTime.MinValue here when no start date was
                        // chosen.
                        fast_report.SetParameterValue("sel_type", _type.ToUpper());
                        fast_report.SetParameterValue("sel_date", sel_date);
                        fast_report.SetParameterValue("UseStartDate", UseStartDate);
                        fast_report.SetParameterValue("StartDate", StartDate);

                        // The company record is wrapped in a one-item list so ListConverter can
                        // turn it into a one-row table for the layout.
                        List<FIRMINFO> dtFirma = new List<FIRMINFO>();
                        dtFirma.Add(InMemoryLists.CompanyInfo());
                        fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(dtFirma), "Firmaoplysninger");

                        // "objects" holds one row per account with the two computed balances.
                        // "items" holds every post read for the period, not only the filtered
                        // per-account copies.
                        fast_report.RegisterData(report_detail, "objects");
                        fast_report.RegisterData(dtAssetMov, "items");

                        fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        fast_report.GetDataSource("objects").Enabled = true;
                        fast_report.GetDataSource("items").Enabled = true;
                    }
                    else
                    {
                        // No posts were found for the period, so the caller gets false and
                        // disposes the report.
                        totalist_ok = false;
                        LandaroMessageBox.Show(_type + "poster", "Der blev ikke fundet nogen " + _type + "poster", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // No accounts matched the selection or the type, so the caller gets false and
                    // disposes the report.
                    totalist_ok = false;
                    LandaroMessageBox.Show(_type, "Der blev ikke fundet nogen " + _type + "er", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return totalist_ok;
        }

        #endregion

        /// <summary>
        /// Prints a turnover list from a table the caller has already built. The company info is
        /// registered as "Firmaoplysninger", the table as "List", plus the customer or supplier
        /// master list picked by Type. The report is prepared and sent out, and the result is true
        /// once it reaches ReportFunctions.OutPutReport_Mdi.
        /// </summary>
        public bool PrintTurnoverList(ReportDetailData RepDetail, DataTable _dt, int numberofcopies, string _shortlang, bool _finishTask, TurnoverListType Type)
        {
            FastReport.Report fast_report = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

            try
            {
                // No prompt is shown here, so the output kind is whatever GlobalVar.PrintOutputTo
                // holds when this method is called.
                RepOutputType PrintOutput = (RepOutputType)GlobalVar.PrintOutputTo;

                ReportDocTyper tempType = 0;
                // DocumentType is parsed through its text form with int.Parse, so a non-numeric
                // value throws into the catch below. The enum's description is used only as the
                // progress window text.
                tempType = (ReportDocTyper)int.Parse(RepDetail.DocumentType.ToString());
                string reportName = SystemEnums.GetDescription(tempType);

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Udskriver " + reportName, 200);

                // GenerateReport fills both the report and the designer through ref, using the
                // caller's language code rather than a fixed one.
                ReportFunctions.GenerateReport(ref fast_report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref designer, RepDetail.OtherLayoutToPDF, false);

                #region Firmaoplysninger
                List<FIRMINFO> dtFirma = new List<FIRMINFO>();
                dtFirma.Add(InMemoryLists.CompanyInfo());
                fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(dtFirma), "Firmaoplysninger");
                #endregion

                // Data sources must be registered before they can be looked up and enabled by
                // name. These names are the ones the layout binds to.
                fast_report.RegisterData(_dt, "List");
                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("List").Enabled = true;

                // Only the master list for the chosen type is registered. A Type other than
                // Debitor or Kreditor adds neither list.
                if (Type == TurnoverListType.Debitor)
                {
                    DataTable dtCustomers = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false));
                    fast_report.RegisterData(dtCustomers, "Customers");
                    fast_report.GetDataSource("Customers").Enabled = true;
                }
                else if (Type == TurnoverListType.Kreditor)
                {
                    DataTable dtSuppliers = ListConverter.ListConverter_ToDataTable(InMemoryLists.Suppliers(false));
                    fast_report.RegisterData(dtSuppliers, "Suppliers");
                    fast_report.GetDataSource("Suppliers").Enabled = true;
                }

                // The report is prepared here, before output, and the progress window stays open
                // until preparation has finished.
                fast_report.Prepare();
                designer.RefreshLayout();

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The copy count comes from the numberofcopies argument, not from
                // GlobalVar.PrintCopies.
                fast_report.PrintSettings.Copies = numberofcopies;

                if (fast_report != null)
                {
                    ReportFunctions.OutPutReport_Mdi(fast_report, PrintOutput, RepDetail, "Omsætningsliste", false);
                    return true;
                }
                else
                    return false;

            }
            catch (Exception exEx)
            {
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + exEx.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintTurnoverList (#TurnoverList)", exEx, "");
                return false;
            }
        }

        /// <summary>
        /// Prompts for an output kind and loads the layout from RepDetail.FilePath. It then gets
        /// the aged rows from Build_Aldersopdelt, and sends them to FastReport for output 0 or 1,
        /// or to a grid window for output 4. Returns false when the prompt is cancelled, when no
        /// account has a nonzero total, or when any other output kind is chosen.
        /// </summary>
        public bool Print_Aldersopdelt(ReportDetailData RepDetail, string LoopType, DateTime FromDate, DateTime ToDate, bool _notAllPoster)
        {
            FastReport.Report fast_report = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

            try
            {
                Landaro.DAL.DBReports dbReports = new Landaro.DAL.DBReports();
                DataTable dtReportDetail = new DataTable();

                // The existence check always uses "dk", but the file loaded later comes from
                // RepDetail.FilePath, not from GetReportPath.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                // Only Email and E_trans_GetFileLocation are removed from the prompt, so
                // EmailOutlookSelectFile stays selectable here.
                Landaro.Functions.PromptPrint promptPrint = new Landaro.Functions.PromptPrint();
                List<RepOutputType> removePrint = new List<RepOutputType>();
                removePrint.Add(RepOutputType.Email);
                removePrint.Add(RepOutputType.E_trans_GetFileLocation);
                promptPrint.RemoveFromList = removePrint;
                promptPrint.tbNumberOfCopies.Value = RepDetail.NumCopies;

                DialogResult result = promptPrint.ShowDialog();

                // Unlike the other prompts in this class, the OK branch reads the combo's Value
                // rather than its SelectedIndex. Both values go through text and TryParse, so an
                // empty or non-numeric value becomes output 0 or 0 copies.
                if (result == DialogResult.OK)
                {
                    // User clicked OK.
                    int printType = 0;
                    int number_of_copies = 0;
                    int.TryParse(Convert.ToString(promptPrint.cbPrintTypeOutput.Value), out printType);
                    int.TryParse(Convert.ToString(promptPrint.tbNumberOfCopies.Value), out number_of_copies);

                    GlobalVar.PrintOutputTo = printType;
                    GlobalVar.PrintCopies = number_of_copies;
                }
                else if (result == DialogResult.Cancel)
                {
                    // Escape pressed
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                promptPrint.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType output = (RepOutputType)GlobalVar.PrintOutputTo;

                    fast_report.Load(RepDetail.FilePath);
                    designer.Report = fast_report;

                    List<FIRMINFO> dtFirma = new List<FIRMINFO>();
                    // TopTake 0 keeps every active debitor. The builder replaces dtFirma through
                    // ref with the company rows read from the database. If the builder fails, it
                    // disposes this same fast_report and returns an empty list.
                    List<ReportsSharedClass.Aldersopdelt_Report> dtAldersopdelt = Build_Aldersopdelt(LoopType, 0, ref fast_report, FromDate, ToDate, _notAllPoster, ref dtFirma);

                    // An empty list means no account had a nonzero total, or the builder hit an
                    // exception.
                    if (dtAldersopdelt.Count != 0)
                    {
                        if (GlobalVar.PrintOutputTo == 0 || GlobalVar.PrintOutputTo == 1)
                        {
                            fast_report.SetParameterValue("Type", LoopType.ToUpper());
                            fast_report.SetParameterValue("from", FromDate);
                            fast_report.SetParameterValue("to", ToDate);
                            // The rows are sorted by the string account number using the default
                            // string comparison, so "10" sorts before "9".
                            fast_report.RegisterData(dtAldersopdelt.OrderBy(ob => ob.no), "Aldersopdelt");

                            // Here the company data is the list filled by the builder, registered
                            // directly rather than converted to a DataTable as the other reports
                            // do.
                            fast_report.RegisterData(dtFirma, "Firmaoplysninger");

                            fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                            fast_report.GetDataSource("Aldersopdelt").Enabled = true;
                            designer.RefreshLayout();

                            if (fast_report != null)
                            {
                                ReportFunctions.OutPutReport_Mdi(fast_report, output, RepDetail);
                                return true;
                            }
                            else
                                return false;
                        }
                        else if (GlobalVar.PrintOutputTo == 4) //Gridudskrift
                        {
                            // Each Key must equal a property name of Aldersopdelt_Report for the
                            // grid to bind its column. The saldo keys follow the field mapping in
                            // Build_Aldersopdelt, where saldo31 holds the 31-60 band.
                            List<GridColumnSettings> columns = new List<GridColumnSettings>();
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "no",
                                HeaderCaption = "Kundenr.",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(int),
                                Width = 100,
                                Position = 0,
                                HAlign = Infragistics.Win.HAlign.Left
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "name",
                                HeaderCaption = "Navn",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(string),
                                Width = 250,
                                Position = 1,
                                HAlign = Infragistics.Win.HAlign.Left
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldo30",
                                HeaderCaption = "1-30 dage",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 2,
                                HAlign = Infragistics.Win.HAlign.Right
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldo31",
                                HeaderCaption = "31-60 dage",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 3,
                                HAlign = Infragistics.Win.HAlign.Right
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldo61",
                                HeaderCaption = "61-90 dage ",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 4,
                                HAlign = Infragistics.Win.HAlign.Right
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldo91",
                                HeaderCaption = "91-120 dage",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 5,
                                HAlign = Infragistics.Win.HAlign.Right
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldo120",
                                HeaderCaption = "> 120 dage",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 6,
                                HAlign = Infragistics.Win.HAlign.Right
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldoForfald",
                                HeaderCaption = "Forfald saldo",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 7,
                                HAlign = Infragistics.Win.HAlign.Right
                            });
                            columns.Add(new GridColumnSettings()
                            {
                                Key = "saldoTotal",
                                HeaderCaption = "Saldo",
                                Hidden = false,
                                ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
                                DataType = typeof(decimal),
                                Width = 100,
                                Position = 8,
                                HAlign = Infragistics.Win.HAlign.Right
                            });

                            List<GridRowSettings> rows = new List<GridRowSettings>();

                            // The grid opens as a child of the main MDI form, bound to the
                            // unsorted list, so its rows come in loop order rather than sorted by
                            // account number.
                            grid_to_excel f1 = new grid_to_excel();
                            f1.Text = RepDetail.ReportName;
                            f1.grid_display_name = RepDetail.ReportName;
                            f1.MdiParent = GlobalVar.MainForm;
                            f1.Top = 0;
                            f1.Left = 0;
                            f1.ColumnSettings = columns;
                            f1.RowSettings = rows;
                            f1.bs_grid_to_excel.DataSource = dtAldersopdelt;
                            f1.Show();

                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception exEx)
            {
                // The report is released here, and false tells the caller that nothing was output.
                fast_report.Dispose();
                LandaroMessageBox.Show("Fejl: " + exEx.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Aldersopdelt (#Aldersopdelt)", exEx, "");
                return false;
            }

        }

        /// <summary>
        /// Reads the accounts, their posts and their settlement rows (Udligninger) for the active
        /// company once, each with Dato before GetToDate. Then, per account, it joins posts to
        /// settlements, works out each post's open balance and adds it to one age band. Returns one
        /// row per account whose rounded total is nonzero. On an exception it disposes the caller's
        /// report, closes the progress window and returns an empty list. CompanyData is filled
        /// through ref for the caller to register.
        /// </summary>
        public static List<ReportsSharedClass.Aldersopdelt_Report> Build_Aldersopdelt(string LoopType, int TopTake, ref FastReport.Report fast_report, DateTime FromDate, DateTime ToDate, bool _notAllPoster, ref List<FIRMINFO> CompanyData)
        {

            // The date filters below use "< GetToDate", which is the same as "<= ToDate" for any
            // time of day on ToDate. For example, with ToDate 31 March 00:00, GetToDate is 1 April
            // 00:00, so a post at 31 March 15:00 is still counted.
            DateTime GetToDate = ToDate.AddDays(1);

            List<ReportsSharedClass.Aldersopdelt_Report> dtAldersopdelt = new List<ReportsSharedClass.Aldersopdelt_Report>();

            //Create Aldersopdelt ReportItems
            try
            {
                // The entity context uses the connection string returned by EF_Tools.ChangeConnStr
                // and is disposed at the end of the using block.
                using (LandaroStdDirectoriesEntities dbEFNavision = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere Aldersopdelt UDSKRIFT.", 200);

                    _runWaitForm.SetLoaderText("Henter firma informationer");
                    // Every FIRMINFO row of the active company is returned to the caller through
                    // CompanyData.
                    CompanyData = dbEFNavision.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    // dtLoop holds the accounts to report, dtRecord their posts and dtOffset the
                    // settlement rows. Each list is loaded in its own try. A failed query is
                    // logged and leaves that list empty, and the build goes on with what it has.
                    List<ReportsSharedClass.Aldersopdelt_Loop> dtLoop = new List<ReportsSharedClass.Aldersopdelt_Loop>();
                    List<ReportsSharedClass.Aldersopdelt_Records> dtRecord = new List<ReportsSharedClass.Aldersopdelt_Records>();
                    List<ReportsSharedClass.Aldersopdelt_Offsets> dtOffset = new List<ReportsSharedClass.Aldersopdelt_Offsets>();

                    string DebKreNo = "";

                    if (LoopType.ToLower() == "debitor")
                    {
                        _runWaitForm.SetLoaderText("Henter debitor");
                        #region Loop
                        try
                        {
                            // Only active debitors are read. TopTake greater than zero keeps the
                            // first TopTake accounts in the order the query returned them.
                            dtLoop = dbEFNavision.Debitor
                                            .Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1)
                                            .Select(p => new ReportsSharedClass.Aldersopdelt_Loop { no = p.DebitorNr, name = p.Navn }).ToList();
                            if (TopTake > 0)
                                dtLoop = dtLoop.Take(TopTake).ToList();
                            if (!string.IsNullOrEmpty(DebKreNo))
                                dtLoop = dtLoop.Where(w => w.no == DebKreNo).ToList();
                        }
                        catch (Exception exLoop)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Build_Aldersopdelt.cs (#CustomersLoop)", exLoop, "");
                        }
                        #endregion

                        _runWaitForm.SetLoaderText("Henter debitorposter");
                        #region Records
                        try
                        {
                            // Posts are read for all accounts of the active company at once and
                            // matched to accounts in memory below.
                            dtRecord = dbEFNavision.Debpost
                                                .Where(w => w.Company == GlobalVar.ActiveId && w.Dato < GetToDate)
                                                .Select(p => new ReportsSharedClass.Aldersopdelt_Records
                                                {
                                                    id = p.id,
                                                    Company = p.Company,
                                                    Dato = p.Dato,
                                                    Forfaldsdato = p.Forfaldsdato,
                                                    BilagsNr = p.BilagsNr,
                                                    KontoNr = p.KontoNr,
                                                    BelobRV = p.BelobRV,
                                                    Closed = p.Closed,
                                                    UdlignetBelobRV = p.UdlignetBelobRV
                                                }).ToList();
                        }
                        catch (Exception exRecord)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Build_Aldersopdelt.cs (#CustomersRecords)", exRecord, "");
                        }
                        #endregion

                        _runWaitForm.SetLoaderText("Henter debitor udligninger");
                        #region Offsets
                        try
                        {
                            // PostType 0 selects the debitor settlement rows. Null columns are
                            // replaced in the projection with 0, "", DateTime.MinValue or false,
                            // so later comparisons need no null checks.
                            var Posts = dbEFNavision.Udligninger
                                    .Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 0 && w.Dato < GetToDate)
                                    .Select(p => new ReportsSharedClass.Aldersopdelt_Offsets()
                                    {
                                        BelobRV = p.BelobRV != null ? p.BelobRV : 0.00M,
                                        KontoNr = p.KontoNr != null ? p.KontoNr : "",
                                        Dato = p.Dato != null ? p.Dato : DateTime.MinValue,
                                        BelobVAL = p.BelobVAL != null ? p.BelobVAL : 0.00M,
                                        Ophaevet = p.Ophaevet != null ? p.Ophaevet : false,
                                        PostRef = p.PostRef != null ? p.PostRef : 0,
                                        TransAkt = p.TransAkt != null ? p.TransAkt : 0
                                    }).ToList();

                            dtOffset = Posts;
                        }
                        catch (Exception exOffset)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Build_Aldersopdelt.cs (#CustomersOffsets)", exOffset, "");
                        }
                        #endregion
                    }
                    else if (LoopType.ToLower() == "kreditor")
                    {
                        _runWaitForm.SetLoaderText("Henter kreditor");
                        #region Loop
                        try
                        {
                            // Unlike the debitor branch, every kreditor of the active company is
                            // read, without the is_active filter, and TopTake is not applied.
                            dtLoop = dbEFNavision.Kreditor
                                            .Where(w => w.Company == GlobalVar.ActiveId)
                                            .Select(p => new ReportsSharedClass.Aldersopdelt_Loop { no = p.KreditorNr, name = p.Navn }).ToList();
                        }
                        catch (Exception exLoop)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Build_Aldersopdelt.cs (#SuppliersLoop)", exLoop, "");
                        }
                        #endregion

                        _runWaitForm.SetLoaderText("Henter kreditorposter");
                        #region Records
                        try
                        {
                            dtRecord = dbEFNavision.Krepost
                                            .Where(w => w.Company == GlobalVar.ActiveId && w.Dato < GetToDate)
                                            .Select(p => new ReportsSharedClass.Aldersopdelt_Records
                                            {
                                                id = p.id,
                                                Company = p.Company,
                                                Dato = p.Dato,
                                                Forfaldsdato = p.Forfaldsdato,
                                                BilagsNr = p.BilagsNr,
                                                KontoNr = p.KontoNr,
                                                BelobRV = p.BelobRV,
                                                Closed = p.Closed,
                                                UdlignetBelobRV = p.UdlignetBelobRV
                                            }).ToList();
                        }
                        catch (Exception exRecord)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Build_Aldersopdelt.cs (#SuppliersRecords)", exRecord, "");
                        }
                        #endregion

                        _runWaitForm.SetLoaderText("Henter kreditor udligninger");
                        #region Offsets
                        try
                        {
                            // PostType 1 selects the kreditor settlement rows, with the same null
                            // replacements as the debitor branch.
                            var Posts = dbEFNavision.Udligninger
                                    .Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 1 && w.Dato < GetToDate)
                                    .Select(p => new ReportsSharedClass.Aldersopdelt_Offsets()
                                    {
                                        BelobRV = p.BelobRV != null ? p.BelobRV : 0.00M,
                                        KontoNr = p.KontoNr != null ? p.KontoNr : "",
                                        Dato = p.Dato != null ? p.Dato : DateTime.MinValue,
                                        BelobVAL = p.BelobVAL != null ? p.BelobVAL : 0.00M,
                                        Ophaevet = p.Ophaevet != null ? p.Ophaevet : false,
                                        PostRef = p.PostRef != null ? p.PostRef : 0,
                                        TransAkt = p.TransAkt != null ? p.TransAkt : 0
                                    }).ToList();

                            dtOffset = Posts;
                        }
                        catch (Exception exOffset)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Build_Aldersopdelt.cs (#SuppliersOffsets)", exOffset, "");
                        }
                        #endregion
                    }

                    _runWaitForm.SetLoaderText("Bygger udskriften");
                    int counter = 0;
                    // Each account yields at most one report row. The counter advances for every
                    // account so the progress window tracks dtLoop.Count.
                    foreach (ReportsSharedClass.Aldersopdelt_Loop rep_item in dtLoop)
                    {
                        bool _continue = false;

                        if (_continue == false || (_continue == true && rep_item.no == "Aldersopdelt"))
                        {
                            wait_form.set_counter(counter++, dtLoop.Count, ref _runWaitForm, "Generere Aldersopdelt [" + LoopType + ": ", "]");

                            #region Aldersopdelt
                            double _30_forfalden = 0.00;
                            double _60_forfalden = 0.00;
                            double _90_forfalden = 0.00;
                            double _120_forfalden = 0.00;
                            double _mere_forfalden = 0.00;

                            double _forfalden = 0.00;
                            double _total_forfalden = 0.00;


                            DateTime CurrentDate = DateTime.Today;
                            DBDebitorFunc dbDebitorFunc = new DBDebitorFunc();

                            #region Add records by loop


                            string ItemNo = rep_item.no.Trim();

                            // Posts match when their trimmed, lower-cased KontoNr equals the
                            // account number; for example " AB1 " matches "ab1". A post with a
                            // null KontoNr throws here and ends the whole build in the outer
                            // catch.
                            List<ReportsSharedClass.Aldersopdelt_Records> Posts = dtRecord.Where(w => w.KontoNr.Trim().ToLower() == ItemNo.Trim().ToLower()).ToList();

                            // Matched posts are removed from dtRecord. This shrinks the scan for
                            // later accounts and means a post is counted for only the first
                            // account in dtLoop that matches it.
                            foreach (var item in Posts)
                            {
                                dtRecord.Remove(item);
                            }

                            // Sum skips null amounts. If the account's posts net to zero, for
                            // example 500 and -500, the account is skipped entirely and gets no
                            // row.
                            Nullable<decimal> _sum = Posts.Sum(s => s.BelobRV);

                            decimal _tal;
                            decimal.TryParse(Convert.ToString(_sum), out _tal);

                            if (_tal != 0.00M)
                            {
                                #region offsets
                                // Settlements are matched by exact KontoNr, without the trimming
                                // and lower-casing used for posts.
                                List<ReportsSharedClass.Aldersopdelt_Offsets> Offsets = dtOffset.Where(w => w.KontoNr == ItemNo).ToList();
                                #endregion

                                #region join

                                List<ReportsSharedClass.Aldersopdelt_JoinedList> innerJoinQuery = new List<ReportsSharedClass.Aldersopdelt_JoinedList>();

                                try
                                {
                                    // Left join of posts to settlements on post id = PostRef, so a
                                    // post without settlements still appears once, with null
                                    // settlement fields. Groups are keyed by the post's fields
                                    // plus the settlement's KontoNr and Ophaevet flag. A post
                                    // whose settlements differ in those two values therefore
                                    // yields more than one row. If the query throws, the empty
                                    // catches leave the list empty and the account adds nothing.
                                    innerJoinQuery = (
                                        from x in Posts
                                        join y in Offsets on x.id equals y.PostRef into yjoin1
                                        from yjoin2 in yjoin1.DefaultIfEmpty()
                                        group new { x, yjoin2 } by new
                                        {
                                            x.id,
                                            x.Company,
                                            x.Dato,
                                            x.Forfaldsdato,
                                            x.BilagsNr,
                                            x.KontoNr,
                                            x.BelobRV,
                                            x.UdlignetBelobRV,
                                            x.Closed,
                                            udligningskontonr = (yjoin2 == null ? "" : yjoin2.KontoNr),
                                            Ophaevet = (yjoin2 != null && yjoin2.Ophaevet)
                                        }
                                        into a
                                        select new ReportsSharedClass.Aldersopdelt_JoinedList
                                        {
                                            // Post fields come from the group's first row.
                                            // udligningsdato is the latest settlement date,
                                            // udligningsbelobval the sum of settlement BelobVAL,
                                            // and TransAkt is taken from the first settlement.
                                            // Rows are then ordered by udligningsdato, and the
                                            // null dates of posts without settlements sort first.
                                            id = a.FirstOrDefault().x.id,
                                            Company = a.FirstOrDefault().x.Company,
                                            Dato = a.FirstOrDefault().x.Dato,
                                            Forfaldsdato = a.FirstOrDefault().x.Forfaldsdato,
                                            BilagsNr = a.FirstOrDefault().x.BilagsNr,
                                            KontoNr = a.FirstOrDefault().x.KontoNr,
                                            BelobRV = a.FirstOrDefault().x.BelobRV,
                                            UdlignetBelobRV = a.FirstOrDefault().x.UdlignetBelobRV,
                                            Closed = a.FirstOrDefault().x.Closed,
                                            udligningskontonr = (a.FirstOrDefault().yjoin2 != null ? a.FirstOrDefault().yjoin2.KontoNr : null),
                                            udligningsdato = (a.FirstOrDefault().yjoin2 == null ? (DateTime?)null : (from w in a
                                                                                                                    where w.yjoin2.Dato != null
                                                                                                                    orderby w.yjoin2.Dato descending
                                                                                                                    select w).FirstOrDefault().yjoin2.Dato),
                                            udligningsbelobval = (a.FirstOrDefault().yjoin2 == null ? (decimal?)null : a.Sum(s => s.yjoin2.BelobVAL)),
                                            Ophaevet = (a.FirstOrDefault().yjoin2 == null ? (bool?)null : a.FirstOrDefault().yjoin2.Ophaevet),
                                            TransAkt = (a.FirstOrDefault().yjoin2 == null ? (long?)null : a.FirstOrDefault().yjoin2.TransAkt)
                                        }).OrderBy(ob => ob.udligningsdato).ToList();
                                }
                                catch (System.Data.EntityException)
                                {
                                }
                                catch (Exception)
                                {
                                }

                                #endregion

                                // With an empty join the bands and totals stay zero, so the
                                // account gets no row.
                                if (innerJoinQuery.Count != 0)
                                {
                                    _forfalden = 0.00;
                                    foreach (ReportsSharedClass.Aldersopdelt_JoinedList ReportItem in innerJoinQuery)
                                    {
                                        // Null or unreadable dates parse to DateTime.MinValue,
                                        // which equals new DateTime(1, 1, 1). In that case the
                                        // post date stands in as the due date, so aging starts
                                        // from the posting day.
                                        DateTime.TryParse(Convert.ToString(ReportItem.Forfaldsdato), out DateTime drsForfaldsDato);
                                        DateTime.TryParse(Convert.ToString(ReportItem.Dato), out DateTime drsPostDato);

                                        if (drsForfaldsDato == new DateTime(1, 1, 1))
                                            drsForfaldsDato = drsPostDato;

                                        DateTime _30tillaegdage = drsForfaldsDato.AddDays(30);
                                        DateTime _60tillaegdage = drsForfaldsDato.AddDays(60);
                                        DateTime _90tillaegdage = drsForfaldsDato.AddDays(90);
                                        DateTime _120tillaegdage = drsForfaldsDato.AddDays(120);
                                        DateTime _120MOREtillaegdage = drsForfaldsDato.AddDays(121);

                                        bool drClosed = false;
                                        bool.TryParse(Convert.ToString(ReportItem.Closed), out drClosed);

                                        // A post with no settlement date is treated as open even
                                        // if its Closed flag is set. For example, Closed true with
                                        // no matching settlement rows still counts toward the
                                        // bands.
                                        DateTime? udligningsDato = ReportItem.udligningsdato;
                                        if (!udligningsDato.HasValue)
                                            drClosed = false;

                                        // A missing settlement date parses to DateTime.MinValue,
                                        // which is always before GetToDate.
                                        DateTime.TryParse(Convert.ToString(ReportItem.udligningsdato), out DateTime dr_udligningsdato);

                                        double _BelobVal = 0.00;
                                        double.TryParse(Convert.ToString(ReportItem.BelobRV), out _BelobVal);
                                        double _opgorelseBelobVal = 0.00;
                                        double.TryParse(Convert.ToString(ReportItem.UdlignetBelobRV), out _opgorelseBelobVal);
                                        bool udspiltIterm;
                                        bool.TryParse(Convert.ToString(ReportItem.Ophaevet), out udspiltIterm);
                                        // By default the whole posted amount is the open balance;
                                        // it is reduced only in the branch below.
                                        double _Balance = _BelobVal;


                                        decimal? outlist = null;

                                        // The settled amount is considered only when it is nonzero
                                        // and the latest settlement is dated on or before ToDate.
                                        // All settlements of this account that share the post's
                                        // TransAkt are then summed.
                                        if (_opgorelseBelobVal != 0.00 && dr_udligningsdato < GetToDate)
                                        {

                                            if (ReportItem.TransAkt != null && ReportItem.TransAkt != 0)
                                            {
                                                var __ss = Offsets.Where(w => w.TransAkt == ReportItem.TransAkt).ToList();

                                                if (__ss.Count != 0)
                                                {
                                                    outlist = __ss.Sum(s => s.BelobRV);
                                                }
                                            }

                                            // outlist stays null when TransAkt is null, zero or
                                            // unmatched, and a null compared with 0.00M is false.
                                            // The balance is therefore reduced only when the
                                            // shared-TransAkt settlements sum to exactly zero. For
                                            // example, BelobRV 1000 and UdlignetBelobRV 400 with
                                            // such offsets leaves 600.
                                            if (outlist == 0.00M && (drClosed == true || _opgorelseBelobVal != 0.00))
                                                _Balance = _BelobVal - _opgorelseBelobVal;


                                        }

                                        // The age bands are counted in days from the due date to
                                        // the cut-off, with each band's upper edge inclusive. For
                                        // example, with a due date of 1 March and ToDate of 31
                                        // March, ToDate is on 1 March + 30 days, so the amount
                                        // goes in 1-30. With ToDate of 1 April it goes in 31-60.
                                        if (drsPostDato < GetToDate && _Balance != 0.00 && drClosed == false)
                                        {
                                            // A due date after ToDate also passes this first test,
                                            // so amounts not yet due are placed in the 1-30 band.
                                            if (ToDate <= _30tillaegdage)
                                            {
                                                _30_forfalden = _30_forfalden + _Balance;
                                            }
                                            else if (ToDate <= _60tillaegdage)
                                            {
                                                _60_forfalden = _60_forfalden + _Balance;
                                            }
                                            else if (ToDate <= _90tillaegdage)
                                            {
                                                _90_forfalden = _90_forfalden + _Balance;
                                            }
                                            else if (ToDate <= _120tillaegdage)
                                            {
                                                _120_forfalden = _120_forfalden + _Balance;
                                            }
                                            else
                                            {
                                                _mere_forfalden = _mere_forfalden + _Balance;
                                            }
                                        }

                                        // The overdue total takes only balances whose due date is
                                        // on or before ToDate, so not-yet-due amounts appear in a
                                        // band but not here.
                                        if (drsForfaldsDato < GetToDate && _Balance != 0.00 && drClosed == false)
                                        {
                                            _forfalden += _Balance;
                                        }
                                        // The total adds the full posted amount of every joined
                                        // row, closed or open, once per row. A post split into
                                        // several groups adds its amount once per group.
                                        _total_forfalden = _total_forfalden + _BelobVal;
                                    }
                                }
                            }

                            #endregion

                            // The double sums are rounded half away from zero to two decimals. For
                            // example, 10.125, which double holds exactly, becomes 10.13.
                            _30_forfalden = System.Math.Round(_30_forfalden, 2, MidpointRounding.AwayFromZero);
                            _60_forfalden = System.Math.Round(_60_forfalden, 2, MidpointRounding.AwayFromZero);
                            _90_forfalden = System.Math.Round(_90_forfalden, 2, MidpointRounding.AwayFromZero);
                            _120_forfalden = System.Math.Round(_120_forfalden, 2, MidpointRounding.AwayFromZero);
                            _mere_forfalden = System.Math.Round(_mere_forfalden, 2, MidpointRounding.AwayFromZero);
                            _forfalden = System.Math.Round(_forfalden, 2, MidpointRounding.AwayFromZero);
                            _total_forfalden = System.Math.Round(_total_forfalden, 2, MidpointRounding.AwayFromZero);

                            // An account whose rounded total is zero gets no row, even when some
                            // of its bands are nonzero; for example, a total of 0.004 rounds to
                            // 0.00 and the row is dropped.
                            if (_total_forfalden != 0)
                            {
                                ReportsSharedClass.Aldersopdelt_Report reportRow = new ReportsSharedClass.Aldersopdelt_Report();
                                reportRow.no = ItemNo;
                                reportRow.name = rep_item.name;

                                // Formatting to two decimals and converting back both use the
                                // current culture, so the text round-trips into a decimal with two
                                // places. For example, 1234.5 becomes 1234.50.
                                reportRow.saldo30 = Convert.ToDecimal(string.Format("{0:0.00}", _30_forfalden));
                                reportRow.saldo31 = Convert.ToDecimal(string.Format("{0:0.00}", _60_forfalden));
                                reportRow.saldo61 = Convert.ToDecimal(string.Format("{0:0.00}", _90_forfalden));
                                reportRow.saldo91 = Convert.ToDecimal(string.Format("{0:0.00}", _120_forfalden));
                                reportRow.saldo120 = Convert.ToDecimal(string.Format("{0:0.00}", _mere_forfalden));

                                reportRow.saldoForfald = Convert.ToDecimal(string.Format("{0:0.00}", _forfalden));
                                reportRow.saldoTotal = Convert.ToDecimal(string.Format("{0:0.00}", _total_forfalden));
                                dtAldersopdelt.Add(reportRow);
                            }

                            #endregion

                        }
                    }

                    // The progress window is closed only after every account has been processed.
                    // On an exception the catch below closes it instead.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception exEx)
            {
                // This disposes the caller's report object, passed in by ref. The empty list
                // returned next makes Print_Aldersopdelt return false without using that report.
                fast_report.Dispose();
                LandaroMessageBox.Show("Fejl: " + exEx.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Aldersopdelt (#Aldersopdelt)", exEx, "");
                dtAldersopdelt = new List<ReportsSharedClass.Aldersopdelt_Report>();
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }

            return dtAldersopdelt;

        }

        /// <summary>
        /// Earlier DataTable version of the aged balances, built from saldo lists and per-account
        /// post queries. As in Build_Aldersopdelt, the band edges here are inclusive and measured
        /// to _endDate. For example, a due date of 1 March with _endDate of 31 March falls in 1-30,
        /// since 31 March is on or before 1 March + 30 days.
        /// </summary>
        public bool Print_Aldersopdelt_old(ReportDetailData RepDetail, string _type, DateTime _startDate, DateTime _endDate, bool _notAllPoster)
        {
            FastReport.Report fast_report = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl designer = new FastReport.Design.StandardDesigner.DesignerControl();

            // The try sits inside the using, so the connection used by the debitor queries is
            // released on both success and exception.
            using (db_conn conn = new db_conn())
            {
                try
                {
                    Landaro.DAL.DBReports dbReports = new Landaro.DAL.DBReports();
                    DataTable report_detail = new DataTable();

                    ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", RepDetail.OtherLayoutToPDF, false);

                    Landaro.Functions.PromptPrint promptPrint = new Landaro.Functions.PromptPrint();
                    List<RepOutputType> removePrint = new List<RepOutputType>();
                    removePrint.Add(RepOutputType.Email);
                    removePrint.Add(RepOutputType.E_trans_GetFileLocation);
                    removePrint.Add(RepOutputType.EmailOutlookSelectFile);
                    promptPrint.RemoveFromList = removePrint;
                    promptPrint.tbNumberOfCopies.Value = RepDetail.NumCopies;

                    DialogResult result = promptPrint.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        // User clicked OK.
                        GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Escape pressed
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }

                    promptPrint.Dispose();

                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        RepOutputType output = (RepOutputType)GlobalVar.PrintOutputTo;

                        fast_report.Load(RepDetail.FilePath);
                        designer.Report = fast_report;

                        DataTable dtAssetMov = new DataTable();

                        // Debitors come from a saldo list read through conn.da. Kreditors come
                        // from DBKreditor, given the day after _endDate.
                        if (_type.ToLower() == "debitor")
                        {
                            dtAssetMov = db_debitor_func.get_debitor_saldo_list(conn.da);
                        }
                        else if (_type.ToLower() == "kreditor")
                        {
                            Landaro.DAL.DBKreditor dbKreditor = new Landaro.DAL.DBKreditor();
                            dtAssetMov = dbKreditor.GetKreditorSaldoListe(_endDate.AddDays(1));
                        }

                        if (dtAssetMov.Rows.Count != 0)
                        {
                            // The column names match the Aldersopdelt_Report properties, so the
                            // same layout data source name "Aldersopdelt" binds to either version.
                            DataTable dtAldersopdelt = new DataTable();
                            dtAldersopdelt.TableName = "Aldersopdelt";
                            dtAldersopdelt.Columns.Add("no", typeof(string));
                            dtAldersopdelt.Columns.Add("name", typeof(string));
                            dtAldersopdelt.Columns.Add("saldo30", typeof(decimal));
                            dtAldersopdelt.Columns.Add("saldo31", typeof(decimal));
                            dtAldersopdelt.Columns.Add("saldo61", typeof(decimal));
                            dtAldersopdelt.Columns.Add("saldo91", typeof(decimal));
                            dtAldersopdelt.Columns.Add("saldo120", typeof(decimal));
                            dtAldersopdelt.Columns.Add("saldoForfald", typeof(decimal));
                            dtAldersopdelt.Columns.Add("saldoTotal", typeof(decimal));


                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Generere Aldersopdelt UDSKRIFT.", 200);

                            int counter = 0;
                            // Each row of the saldo list is one account. Its posts are read with a
                            // separate query, and the account number column depends on the type.
                            foreach (DataRow drAldersopdelt in dtAssetMov.Rows)
                            {
                                wait_form.set_counter(counter++, dtAssetMov.Rows.Count, ref _runWaitForm, "Generere Aldersopdelt [" + _type + ": ", "]");

                                DateTime _30tillaegdage, _60tillaegdage, _90tillaegdage, _120tillaegdage, _120MOREtillaegdage;
                                double _30_forfalden = 0.00;
                                double _60_forfalden = 0.00;
                                double _90_forfalden = 0.00;
                                double _120_forfalden = 0.00;
                                double _mere_forfalden = 0.00;

                                double _forfalden = 0.00;
                                double _total_forfalden = 0.00;

                                DateTime CurrentDate;
                                DateTime.TryParse(DateTime.Today.ToShortDateString(), out CurrentDate);


                                Landaro.DAL.DBDebitorFunc dbDebitorFunc = new Landaro.DAL.DBDebitorFunc();
                                string KontoNR = "";

                                if (_type.ToLower() == "debitor")
                                    KontoNR = drAldersopdelt["DebitorNr"].ToString();
                                else if (_type.ToLower() == "kreditor")
                                    KontoNR = drAldersopdelt["KreditorNr"].ToString();

                                DataTable dtPostsAccount = new DataTable();

                                // Posts are fetched one account at a time with the chosen start
                                // and end dates, and each must supply the columns read below,
                                // including udligningsdato and Ophaevet.
                                if (_type.ToLower() == "debitor")
                                    dtPostsAccount = db_debitorpost_func.get_debitor_posts_aldersopdelt(drAldersopdelt["DebitorNr"].ToString(), _startDate, _endDate, conn.da);
                                else if (_type.ToLower() == "kreditor")
                                    dtPostsAccount = DBKreditorpostFunc.GetKrePoster_aldersopdelt(drAldersopdelt["KreditorNr"].ToString(), _startDate, _endDate);


                                if (dtPostsAccount.Rows.Count != 0)
                                {
                                    _forfalden = 0.00;
                                    foreach (DataRow drpost_row in dtPostsAccount.Rows)
                                    {
                                        DateTime drsForfaldsDato;
                                        DateTime drsPostDato;

                                        DateTime.TryParse(drpost_row["Forfaldsdato"].ToString(), out drsForfaldsDato);
                                        DateTime.TryParse(drpost_row["Dato"].ToString(), out drsPostDato);

                                        if (drsForfaldsDato == new DateTime(1, 1, 1))
                                            drsForfaldsDato = drsPostDato;

                                        _30tillaegdage = drsForfaldsDato.AddDays(30);
                                        _60tillaegdage = drsForfaldsDato.AddDays(60);
                                        _90tillaegdage = drsForfaldsDato.AddDays(90);
                                        _120tillaegdage = drsForfaldsDato.AddDays(120);
                                        _120MOREtillaegdage = drsForfaldsDato.AddDays(121);

                                        bool _notAllPosts = _notAllPoster;
                                        bool drClosed = false;
                                        bool.TryParse(drpost_row["Closed"].ToString(), out drClosed);

                                        // With _notAllPoster false, every post is treated as open.
                                        // With it true, posts marked Closed are skipped entirely,
                                        // including from the total.
                                        if (_notAllPosts == false)
                                            drClosed = false;

                                        DateTime dr_udligningsdato = new DateTime();
                                        // A DBNull or unreadable settlement date leaves
                                        // dr_udligningsdato at DateTime.MinValue.
                                        DateTime.TryParse(drpost_row["udligningsdato"].ToString(), out dr_udligningsdato);

                                        if (drClosed == false)
                                        {
                                            double _BelobVal = 0.00;
                                            double.TryParse(drpost_row["BelobRV"].ToString(), out _BelobVal);
                                            double _opgorelseBelobVal = 0.00;
                                            double.TryParse(drpost_row["UdlignetBelobRV"].ToString(), out _opgorelseBelobVal);
                                            bool udspiltIterm;
                                            bool.TryParse(drpost_row["Ophaevet"].ToString(), out udspiltIterm);
                                            double _Balance = 0.00;

                                            // A settlement dated on or before _endDate, or a
                                            // missing settlement date, subtracts the settled
                                            // amount; a later settlement keeps the full amount.
                                            // For example, 1000 posted with 400 settled gives 600.
                                            if (dr_udligningsdato < _endDate.AddDays(1) && drClosed == false)
                                                _Balance = _BelobVal - _opgorelseBelobVal;
                                            else
                                            {
                                                _Balance = _BelobVal;
                                                _opgorelseBelobVal = 0.00;
                                            }

                                            // Here the post date is compared with _endDate itself.
                                            // If _endDate carries no time, a post at 15:00 on that
                                            // day is left out of the bands.
                                            if (drsPostDato <= _endDate && _Balance != 0.00 && drClosed == false)
                                            {
                                                if (_endDate <= _30tillaegdage)
                                                {
                                                    _30_forfalden = _30_forfalden + _Balance;
                                                }
                                                else if (_endDate <= _60tillaegdage)
                                                {
                                                    _60_forfalden = _60_forfalden + _Balance;
                                                }
                                                else if (_endDate <= _90tillaegdage)
                                                {
                                                    _90_forfalden = _90_forfalden + _Balance;
                                                }
                                                else if (_endDate <= _120tillaegdage)
                                                {
                                                    _120_forfalden = _120_forfalden + _Balance;
                                                }
                                                else
                                                {
                                                    _mere_forfalden = _mere_forfalden + _Balance;
                                                }
                                            }

                                            // Only balances due on or before _endDate count as
                                            // overdue; not-yet-due amounts still go into a band
                                            // above.
                                            if (drsForfaldsDato <= _endDate && _Balance != 0.00 && drClosed == false)
                                            {
                                                _forfalden += _Balance;
                                            }
                                            // Unlike the newer builder, the total here adds only
                                            // the posted amounts of posts treated as open.
                                            _total_forfalden = _total_forfalden + _BelobVal;
                                        }
                                    }
                                }

                                string Customersnr = "";

                                if (_type.ToLower() == "debitor")
                                    Customersnr = drAldersopdelt["DebitorNr"].ToString();
                                else if (_type.ToLower() == "kreditor")
                                    Customersnr = drAldersopdelt["KreditorNr"].ToString();

                                _30_forfalden = System.Math.Round(_30_forfalden, 2, MidpointRounding.AwayFromZero);
                                _60_forfalden = System.Math.Round(_60_forfalden, 2, MidpointRounding.AwayFromZero);
                                _90_forfalden = System.Math.Round(_90_forfalden, 2, MidpointRounding.AwayFromZero);
                                _120_forfalden = System.Math.Round(_120_forfalden, 2, MidpointRounding.AwayFromZero);
                                _mere_forfalden = System.Math.Round(_mere_forfalden, 2, MidpointRounding.AwayFromZero);
                                _forfalden = System.Math.Round(_forfalden, 2, MidpointRounding.AwayFromZero);
                                _total_forfalden = System.Math.Round(_total_forfalden, 2, MidpointRounding.AwayFromZero);

                                // The formatted text values are stored into decimal columns, and
                                // DataTable converts them on Rows.Add. The row order follows the
                                // order of the saldo list.
                                if (_total_forfalden != 0)
                                    dtAldersopdelt.Rows.Add(
                                        new object[] { 
                                        Customersnr
                                        , drAldersopdelt["Navn"].ToString()
                                        , string.Format("{0:0.00}", _30_forfalden)
                                        , string.Format("{0:0.00}", _60_forfalden)
                                        , string.Format("{0:0.00}", _90_forfalden)
                                        , string.Format("{0:0.00}", _120_forfalden)
                                        , string.Format("{0:0.00}", _mere_forfalden)
                                        , string.Format("{0:0.00}", _forfalden)
                                        , string.Format("{0:0.00}", _total_forfalden)
                                    }
                                    );
                            }

                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();


                            // The from and to parameters carry the chosen period, and the layout
                            // reads them by these names.
                            fast_report.SetParameterValue("Type", _type.ToUpper());
                            fast_report.SetParameterValue("from", _startDate);
                            fast_report.SetParameterValue("to", _endDate);

                            List<FIRMINFO> dtFirma = new List<FIRMINFO>();
                            dtFirma.Add(InMemoryLists.CompanyInfo());
                            fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(dtFirma), "Firmaoplysninger");

                            fast_report.RegisterData(dtAldersopdelt, "Aldersopdelt");
                            fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                            fast_report.GetDataSource("Aldersopdelt").Enabled = true;
                            designer.RefreshLayout();

                            if (fast_report != null)
                            {
                                ReportFunctions.OutPutReport_Mdi(fast_report, output, RepDetail);
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            return false;


                    }
                    else
                        return false;
                }
                catch (Exception exEx)
                {
                    // The report is released and false is returned. The using block still disposes
                    // the connection afterwards.
                    fast_report.Dispose();
                    LandaroMessageBox.Show("Fejl: " + exEx.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Aldersopdelt (#Aldersopdelt)", exEx, "");
                    return false;
                }
            }
        }


    }
}
