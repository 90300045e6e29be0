/*
 * Builds FastReport documents for the purchase side: posted and draft purchase bills, creditor
 * labels, creditor account statements, purchase order documents and a creditor balance list. Most
 * methods follow one path: load a layout, fetch DataTables from the DAL, register them under fixed
 * data source names, enable those sources, set parameters, then hand the report to
 * ReportFunctions.OutPutReport_Mdi, the shared print queue or Print. The output target is read
 * from GlobalVar.PrintOutputTo, which the label and balance list methods set from a PromptPrint
 * dialog and the others expect callers to have set. The static _runWaitForm is shared: a method
 * that creates it closes and disposes it before output or in its catch. Errors are shown in a
 * message box, logged, and returned as false or null.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using GlobalCacheAll.UpdateData;
using GlobalFormLib;
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ToolLib;


namespace Landaro.Reports
{
    /// <summary>
    /// Instances hold no fields of their own, so each method works only on its arguments, the
    /// static wait form and the GlobalVar settings; the account statement and label builders are
    /// static and can be called without an instance.
    /// </summary>
    public class ReportsPurchase
    {
        /// <summary>
        /// One static wait form serves every method. Each method that shows progress assigns a new
        /// form here, so the reference always points at the latest one; a catch that closes it may
        /// therefore close a form another call created, and a method that never creates one can
        /// still find an old form here.
        /// </summary>
        public static WaitFormSmall _runWaitForm;

        public ReportsPurchase(ReportDetailData RepDetail)
        {
            try
            {

            }
            catch (Exception ex)
            {
                // The current time text is made compact by turning slashes and spaces into
                // underscores and dropping colons; every logging catch in the class passes the
                // same token as the second argument of Error_log_email.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs report_classes 01 (#InitializeComponent)", ex, "");
            }
        }

        #region Print KREDITOR PURCH DOCUMENTS
        


        /// <summary>
        /// Prints a posted purchase bill whose head has id _hvd_id. The document type is fixed to
        /// PurchBill and the sign of the head's Ialt total decides whether copies are labelled as
        /// invoice or credit note. With AddToQueue the prepared report is put on
        /// GlobalVar.ReportPrintQueue, with _bilagsnr as file name token, instead of being output;
        /// either way the return is true, and any exception gives a message, a log entry and false.
        /// </summary>
        public bool PrintPurchBilag(ReportDetailData RepDetail, int _hvd_id, int _bilagsnr, int numberofcopies, string _shortlang, bool AddToQueue)
        {
            try
            {
                Report Fast_report = new Report();
                // The designer control is passed by reference to GenerateReport together with the
                // report and is refreshed after the copy names are set.
                DesignerControl Fast_designer = new DesignerControl();

                //Set local params
                ReportDocTyper docType = (ReportDocTyper)0;
                // The enum value is cast through Landaro.Utilities.ReportDocTyper into the local
                // enum; its description, not the enum value, is what the label logic below
                // compares with "faktura" and "kreditnota".
                docType = (ReportDocTyper)(Landaro.Utilities.ReportDocTyper)DocType.PurchBill;
                string doc_type = SystemEnums.GetDescription(docType);

                // The wait form is shown before any database work so it covers the fetches, layout
                // load and Prepare.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere KØBS" + doc_type + " UDSKRIFT.", 200);

                // The connection's adapter conn.da is handed to every DAL call below; the using
                // block disposes the connection on each return path, including the early return
                // after queueing.
                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
                {
                    //fetch PurchTable (purchase order/head)
                    DataTable PurchTable = new DataTable("PurchTable");
                    // The head is expected to have exactly one row; with none, the Rows[0] access
                    // on the next line throws IndexOutOfRangeException and the method ends in the
                    // catch with false.
                    PurchTable = Landaro.DAL.db_purchase_func.get_PurchTable_on_id(_hvd_id, conn.da);

                    //fetch InvenTrans id
                    long pTransAkt = 0;
                    // TryParse leaves pTransAkt at 0 when TransAkt is empty or not a number, and
                    // that 0 is then used for the transaction lookup.
                    long.TryParse(PurchTable.Rows[0]["TransAkt"].ToString(), out pTransAkt);

                    //fetch PurchLines (purchase order/lines)
                    DataTable PurchLine = new DataTable("PurchLine");
                    PurchLine = Landaro.DAL.db_purchase_func.get_PurchLine_on_head_id(_hvd_id, conn.da);

                    //fetch Countries
                    DataTable Countries = new DataTable("Countries");
                    Countries = Landaro.DAL.db_addresses_func.get_all_countries(conn.da);

                    //fetch InventranDocRef
                    DataTable InventranDocRef = new DataTable("InvenTransactions");
                    // Inventory transactions are found through the head's TransAkt value, not
                    // through the head id.
                    InventranDocRef = Landaro.DAL.db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(conn.da, pTransAkt);

                    //fetch creditor
                    DataTable Creditor = new DataTable("Kreditor");
                    // A creditor lookup is tried only for a single head row; when it throws, or
                    // the head count differs, an empty table named Kreditor is fetched instead so
                    // the layout still finds a Kreditor data source.
                    if (PurchTable.Rows.Count == 1)
                    {
                        try
                        {
                            Creditor = Landaro.DAL.db_creditor_func.get_creditor_by_no(PurchTable.Rows[0]["FakKundeNr"].ToString(), conn.da);
                        }
                        catch
                        {
                            Creditor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                        }
                    }
                    else
                    {
                        Creditor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                    }

                    //Get print design
                    ReportFunctions.GenerateReport(ref Fast_report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref Fast_designer, RepDetail.OtherLayoutToPDF, false);

                    //register firminfo
                    List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                    ltFirm.Add(InMemoryLists.CompanyInfo());
                    // The company info is a single FIRMINFO object placed in a list so
                    // ListConverter can turn it into a one-row table.
                    Fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");

                    //register data
                    Fast_report.RegisterData(PurchTable, "Fakturahoved");
                    Fast_report.RegisterData(PurchLine, "Fakturalinjer");
                    Fast_report.RegisterData(Creditor, "Kreditor");
                    Fast_report.RegisterData(Countries, "Countries");
                    Fast_report.RegisterData(InventranDocRef, "InvenTransactions");

                    // Registered sources are enabled one by one; if a name were not found,
                    // GetDataSource would give null and setting Enabled would throw into the
                    // catch.
                    Fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    Fast_report.GetDataSource("Fakturahoved").Enabled = true;
                    Fast_report.GetDataSource("Fakturalinjer").Enabled = true;
                    Fast_report.GetDataSource("Kreditor").Enabled = true;
                    Fast_report.GetDataSource("Countries").Enabled = true;
                    Fast_report.GetDataSource("InvenTransactions").Enabled = true;

                    // Prepare builds the pages from the registered data; the copy names and the
                    // DocType parameter are set after this call.
                    Fast_report.Prepare();

                    // The index of each name decides which printed copy gets that label.
                    string[] copyNames = new string[3];
                    string trasnDocTyp = "";
                    // Worked case: doc_type "Faktura" with Ialt -250.00 fails the >= 0 test, so
                    // all three labels read KREDITNOTA (the last with KOPI) and DocType becomes
                    // "Kreditnota". Ialt is unboxed straight to decimal, so a null total throws
                    // InvalidCastException into the catch.
                    if (doc_type.ToLower() == "faktura")
                    {
                        if ((decimal)PurchTable.Rows[0]["Ialt"] >= 0)
                        {
                            copyNames[0] = doc_type + "";
                            copyNames[1] = doc_type + "";
                            copyNames[2] = doc_type + " KOPI";
                            trasnDocTyp = "Faktura";
                        }
                        else
                        {
                            copyNames[0] = "KREDITNOTA";
                            copyNames[1] = "KREDITNOTA";
                            copyNames[2] = "KREDITNOTA KOPI";
                            trasnDocTyp = "Kreditnota";
                        }
                    }
                    else if (doc_type.ToLower() == "kreditnota")
                    {
                        // Zero counts as an invoice in both branches: with doc_type "kreditnota"
                        // and Ialt 0.00 the < 0 test fails, so the labels become FAKTURA. When
                        // doc_type matches neither word, the labels stay null and DocType is set
                        // from an empty string.
                        if ((decimal)PurchTable.Rows[0]["Ialt"] < 0)
                        {
                            copyNames[0] = doc_type + "";
                            copyNames[1] = doc_type + "";
                            copyNames[2] = doc_type + " KOPI";
                            trasnDocTyp = "Kreditnota";
                        }
                        else
                        {
                            copyNames[0] = "FAKTURA";
                            copyNames[1] = "FAKTURA";
                            copyNames[2] = "FAKTURA KOPI";
                            trasnDocTyp = "Faktura";
                        }
                    }
                    Fast_report.PrintSettings.CopyNames = copyNames;
                    Fast_report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(trasnDocTyp));

                    Fast_designer.RefreshLayout();

                    // The wait form is closed before output so it does not stay over a preview or
                    // print dialog.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The int in GlobalVar.PrintOutputTo is cast to the enum without checks; its
                    // value comes from whatever the caller or an earlier dialog stored there.
                    RepOutputType ReportOutPutTo = (RepOutputType)GlobalVar.PrintOutputTo;
                    // Queued reports are not output here; the settings object keeps the prepared
                    // report alive in the global queue, and ShowMessageBox is set on it for when
                    // the queue processes it.
                    if (AddToQueue)
                    {
                        ReportOutputClass.OutputSettings rptSettings = new ReportOutputClass.OutputSettings
                        {
                            ThisReport = Fast_report,
                            OutputType = ReportOutPutTo,
                            ReportDetail = RepDetail,
                            FileName_identification = "" + _bilagsnr.ToString().Trim() + "",
                            ShowMessageBox = true
                        };
                        Landaro.Utilities.GlobalVar.ReportPrintQueue.Add(rptSettings);

                        return true;
                    }
                    else
                    {
                        if (Fast_report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(Fast_report, ReportOutPutTo, RepDetail);
                            return true;
                        }
                        else return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The form may already be disposed if the exception came after the normal close,
                // hence the IsDisposed test before closing again.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPurchBilag (#PurchBilag)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Prints a draft purchase bill from the temporary tables for head id _hvd_id. Unlike the
        /// posted version, the document type comes from RepDetail.DocumentType, inventory
        /// transactions are looked up by voucher number and creditor number, the output always goes
        /// straight to OutPutReport_Mdi, and the copy labels read as drafts with DocType set to
        /// "(Bilagsnr.)".
        /// </summary>
        public bool PrintPurchBilagKladde(ReportDetailData RepDetail, int _hvd_id, int _bilagsnr, int numberofcopies, string _shortlang)
        {
            try
            {
                Report Fast_report = new Report();
                DesignerControl Fast_designer = new DesignerControl();

                //Set local params
                RepOutputType ReportPrintOutputTo = (RepOutputType)GlobalVar.PrintOutputTo;
                ReportDocTyper docType = (ReportDocTyper)0;
                // DocumentType is turned to text and parsed as an int, so its text must be
                // numeric; otherwise int.Parse throws FormatException and the method returns false
                // through the catch.
                docType = (ReportDocTyper)
                    int.Parse(RepDetail.DocumentType.ToString());
                // The description is lowercased here, so the wait text and copy labels contain it
                // in lower case after "Købs".
                string doc_type = SystemEnums.GetDescription(docType).ToLower(); ;

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere Købs" + doc_type + " KLADDE.", 200);

                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
                {
                    //fetch PurchTable (purchase order/head)
                    DataTable PurchTable = new DataTable("PurchTable_TMP");
                    // As in the posted version, an empty result makes the Rows[0] reads below
                    // throw, ending in the catch.
                    PurchTable = Landaro.DAL.db_purchase_func.get_PurchTable_TMP_on_id(_hvd_id, conn.da);
                    long pTransAkt = 0;
                    // Each head field is read only when it is not DBNull; a missing value leaves
                    // the default 0 or empty string, and an unparsable number also leaves 0
                    // because TryParse writes 0 on failure.
                    if (PurchTable.Rows[0]["TransAkt"] != DBNull.Value) long.TryParse(PurchTable.Rows[0]["TransAkt"].ToString(), out pTransAkt);
                    int pBilagsNr = 0;
                    if (PurchTable.Rows[0]["BilagsNr"] != DBNull.Value) int.TryParse(PurchTable.Rows[0]["BilagsNr"].ToString(), out pBilagsNr);
                    string pKreditorNr = "";
                    if (PurchTable.Rows[0]["FakKundeNr"] != DBNull.Value) pKreditorNr = PurchTable.Rows[0]["FakKundeNr"].ToString();

                    //fetch PurchLines (purchase order/lines)
                    DataTable PurchLine = new DataTable("PurchLine_TMP");
                    PurchLine = Landaro.DAL.db_purchase_func.get_PurchLine_TMP_on_head_id(_hvd_id, conn.da);

                    //fetch Countries
                    DataTable Countries = new DataTable("Countries");
                    Countries = Landaro.DAL.db_addresses_func.get_all_countries(conn.da);

                    //fetch InventranDocRef
                    DataTable InventranDocRef = new DataTable("InvenTransactions");
                    // The lookup uses the head's BilagsNr and FakKundeNr with the fixed arguments
                    // 1 and 4, in place of the TransAkt lookup of the posted version.
                    InventranDocRef = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_annex_no(conn.da, pBilagsNr, pKreditorNr, 1, 4);

                    //fetch creditor
                    DataTable Kreditor = new DataTable("Kreditor");
                    // Same fallback as the posted bill: a failed lookup or a head count other than
                    // one gives an empty Kreditor table.
                    if (PurchTable.Rows.Count == 1)
                    {
                        try
                        {
                            Kreditor = Landaro.DAL.db_creditor_func.get_creditor_by_no(PurchTable.Rows[0]["FakKundeNr"].ToString(), conn.da);
                        }
                        catch
                        {
                            Kreditor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                        }
                    }
                    else
                    {
                        Kreditor = Landaro.DAL.db_get_empty_tables_func.get_empty_table(conn.da, "Kreditor");
                    }

                    //Get print design
                    ReportFunctions.GenerateReport(ref Fast_report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref Fast_designer, RepDetail.OtherLayoutToPDF, false);

                    //register firminfo
                    List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                    ltFirm.Add(InMemoryLists.CompanyInfo());
                    Fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");

                    //register data
                    Fast_report.RegisterData(PurchTable, "Fakturahoved");
                    Fast_report.RegisterData(PurchLine, "Fakturalinjer");
                    Fast_report.RegisterData(Kreditor, "Kreditor");
                    Fast_report.RegisterData(Countries, "Countries");
                    Fast_report.RegisterData(InventranDocRef, "InvenTransactions");

                    Fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    Fast_report.GetDataSource("Fakturahoved").Enabled = true;
                    Fast_report.GetDataSource("Fakturalinjer").Enabled = true;
                    Fast_report.GetDataSource("Kreditor").Enabled = true;
                    Fast_report.GetDataSource("Countries").Enabled = true;
                    Fast_report.GetDataSource("InvenTransactions").Enabled = true;

                    // Prepare runs before the labels and the DocType parameter are set, the same
                    // order as PrintPurchBilag.
                    Fast_report.Prepare();

                    // Only the first two labels are filled, each as "Købs" plus the lowercased
                    // description plus " KLADDE".
                    string[] copyNames = new string[3];
                    copyNames[0] = "Købs" + doc_type + " KLADDE";
                    copyNames[1] = "Købs" + doc_type + " KLADDE";
                    Fast_report.PrintSettings.CopyNames = copyNames;
                    Fast_report.SetParameterValue("DocType", "(Bilagsnr.)");

                    Fast_designer.RefreshLayout();

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The draft path has no queue option; it always outputs to the target read
                    // from GlobalVar.PrintOutputTo at the start.
                    if (Fast_report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(Fast_report, ReportPrintOutputTo, RepDetail);
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception ex)
            {
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPurchBilagKladde (#PurchBilagKladde)", ex, "");
                return false;
            }
        }

        #endregion

        #region Print CREDITOR Documents

        /// <summary>
        /// Prints labels for the rows of creditor_list. The user first picks output type and copies
        /// in a PromptPrint dialog, and the choice is stored in GlobalVar so it outlives this call;
        /// a cancel stores -1 and returns false. The layout is then loaded from the path for
        /// report_lang, Build_Creditor_labels registers the data, and the report is output; an
        /// empty list gives false after an information message.
        /// </summary>
        public bool Print_Creditor_labels(ReportDetailData RepDetail, DataTable creditor_list, bool print_dialog, string report_lang)
        {
            Report Fast_report = new Report();
            DesignerControl Fast_designer = new DesignerControl();

            try
            {
                //set local params
                DBReports db = new DBReports();
                DataTable rep_design = new DataTable();
                // A null language falls back to "dk" before both report lookups use it.
                if (report_lang == null) report_lang = "dk";

                // ReportExist is called with the same arguments before the path is resolved, and
                // the path call differs only in its last flag.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                string FileName = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);

                PromptPrint pp = new PromptPrint();

                // File output, queue output and preview-to-file are removed from the dialog's
                // choices for labels.
                List<RepOutputType> _removeFromList = new List<RepOutputType>();
                _removeFromList.Add(RepOutputType.ToFile);
                _removeFromList.Add(RepOutputType.ToQue);
                _removeFromList.Add(RepOutputType.PrintPreviewToFile);

                pp.RemoveFromList = _removeFromList;

                // The copy count field starts from the report's configured NumCopies and may be
                // changed by the user.
                pp.tbNumberOfCopies.Value = RepDetail.NumCopies;

                System.Windows.Forms.DialogResult dialogResult = pp.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The selected combo index is stored as is and later cast to RepOutputType, so
                    // it is treated as an enum value.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                    Landaro.Utilities.GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                }
                else if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    // -1 is the cancel marker tested below; it also stays in GlobalVar for later
                    // methods that read PrintOutputTo without asking.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                    Landaro.Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any result other than OK or Cancel falls back to print preview with one
                    // copy.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.PrintPreview;
                    Landaro.Utilities.GlobalVar.PrintCopies = 1;
                }
                pp.Dispose();

                if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    // The layout is loaded only once the user has confirmed an output, so a cancel
                    // never touches the report file.
                    Fast_report.Load(FileName);
                    Fast_designer.Report = Fast_report;

                    // A false result means the list had no rows; the report is disposed and
                    // nothing is output.
                    if (Build_Creditor_labels(creditor_list, print_dialog, report_lang, ref Fast_report))
                    {
                        Fast_designer.RefreshLayout();

                        if (Fast_report != null)
                        {
                            if (Fast_report != null)
                            {
                                // The output target is read back from GlobalVar, which the dialog
                                // above has just set.
                                RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                                ReportFunctions.OutPutReport_Mdi(Fast_report, reportOutPutTo, RepDetail);
                                return true;
                            }
                            else return false;
                        }
                        else return false;
                    }
                    else
                    {
                        Fast_report.Dispose();
                        return false;
                    }
                }
                else return false;

            }
            catch (Exception ex)
            {
                // _runWaitForm is static and shared, so it is closed only when it exists and is not
                // yet disposed. It can also close a form left over from an earlier report.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_Deb_labels (#Print_Deb_labels)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Registers company info and creditor_list on a report already loaded by the caller.
        /// Returns false and shows an information message when the list is empty, in which case
        /// nothing is registered. A null list throws at Rows.Count, which is not caught here and
        /// reaches the caller's catch.
        /// </summary>
        public static bool Build_Creditor_labels(DataTable creditor_list, bool print_dialog, string report_lang, ref Report fast_report)
        {
            bool DataExist = true;
            DesignerControl Fast_designer = new DesignerControl();
            if (creditor_list.Rows.Count != 0)
            {
                // The wait form is shown only on the path with data, so the empty path leaves
                // _runWaitForm as it was.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere UDSKRIFT.", 200);

                List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                ltFirm.Add(InMemoryLists.CompanyInfo());
                fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");

                //register data
                fast_report.RegisterData(creditor_list, "Kreditor");
                fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                fast_report.GetDataSource("Kreditor").Enabled = true;

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            else
            {
                DataExist = false;
                LandaroMessageBox.Show("Kreditorer", "Der blev ikke fundet nogen kreditorer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return DataExist;
        }

        /// <summary>
        /// Builds a creditor account statement through BuildCreditorAccountStatement and outputs it
        /// to the target read from GlobalVar.PrintOutputTo before building. A null from the
        /// builder, which has already shown its own error, gives false.
        /// </summary>
        public bool PrintCreditorInternalAccountStatement(ReportDetailData RepDetail, int id, string CreditorNo, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, string report_lang)
        {
            Report Fast_report = new Report();
            try
            {
                // The target is read before building, so it reflects what the caller set earlier,
                // not anything set during the build.
                RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                Fast_report = BuildCreditorAccountStatement(RepDetail, CreditorNo, _startDate, _endDate, show_open, show_closed, report_lang);

                if (Fast_report != null)
                {
                    if (Fast_report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(Fast_report, reportOutPutTo, RepDetail);
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreKontoudtog (#KreKontoudtog)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Produces a statement through the same builder and output path as the internal one, with
        /// the layout decided by the RepDetail passed in. Its catch also logs the call's arguments
        /// to help trace the failing creditor and period.
        /// </summary>
        public bool PrintCreditorExternalAccountStatement(ReportDetailData RepDetail, int id, string CreditorNo, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, string report_lang)
        {
            try
            {
                Report Fast_report = new Report();
                DesignerControl Fast_designer = new DesignerControl();

                RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                Fast_report = BuildCreditorAccountStatement(RepDetail, CreditorNo, _startDate, _endDate, show_open, show_closed, report_lang);

                if (Fast_report != null)
                {
                    if (Fast_report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(Fast_report, reportOutPutTo, RepDetail);
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                string ErrorString = "";
                // Building the argument text sits in its own try so a failure there still lets the
                // message and log below run.
                try
                {
                    ErrorString = "id: " + id.ToString() + Environment.NewLine +
                    "CreditorNo: " + CreditorNo + Environment.NewLine +
                    "_startDate: " + _startDate.ToString() + Environment.NewLine +
                    "_endDate: " + _endDate.ToString() + Environment.NewLine +
                    "show_open: " + show_open.ToString() + Environment.NewLine +
                    "show_closed: " + show_closed.ToString() + Environment.NewLine +
                    "report_lang: " + report_lang;
                }
                catch { }

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintDebKontoudtog_external (#DebKontoudtogEkstern_dk)", ex, ErrorString);
                return false;
            }
        }

        /// <summary>
        /// Builds a creditor account statement for CreditorNo between _startDate and _endDate.
        /// Posts before the period are summed into an opening row, posts in the period are listed
        /// with their own overdue amounts, and a closing row holds the period table's totals.
        /// Overdue amounts are kept in the home currency (ForfaldenRV) and the post's currency
        /// (ForfaldenV). Returns the prepared report, not yet output, or null after an error
        /// message.
        /// </summary>
        public static Report BuildCreditorAccountStatement(ReportDetailData RepDetail, string CreditorNo, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, string report_lang)
        {
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
            {
                Report Fast_report = new Report();
                DesignerControl Fast_designer = new DesignerControl();
                // The lower-case fast_report is the one loaded, filled and returned.
                Report fast_report = new Report();
                try
                {
                    string specific_report = "";
                    //set local params
                    DBReports db = new DBReports();
                    DataTable rep_design = new DataTable();

                    specific_report = RepDetail.FilePath;

                    // The two branches cover both values of OtherLayoutToPDF: with it set the path
                    // is looked up by language and layout flag, otherwise RepDetail.FilePath is
                    // used.
                    if (RepDetail.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                        specific_report = ReportDetail.GetReportPath(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, true);
                    }
                    else if (RepDetail.OtherLayoutToPDF == false)
                    {
                        ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);
                        specific_report = RepDetail.FilePath;
                    }

                    // The wait form is created after the layout checks, so an exception before
                    // this line reaches the catch with whatever form _runWaitForm held before.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere Kontoudtog udskrift.", 200);

                    fast_report.Load(specific_report);
                    Fast_designer.Report = fast_report;

                    //fetch Creditor
                    DataTable dt_creditor = Landaro.DAL.db_creditor_func.get_creditor_by_no(CreditorNo, conn.da);

                    // The call with only the start date supplies the posts that form the opening
                    // row; the call with both dates supplies the statement lines.
                    DataTable dt_creditorposts = Landaro.DAL.db_creditorpost_func.get_creditor_posts(CreditorNo, _startDate, show_open, show_closed, conn.da); //Primo

                    DataTable dt_creditorposts_2 = Landaro.DAL.db_creditorpost_func.get_creditor_posts(CreditorNo, _startDate, _endDate, show_open, show_closed, conn.da);

                    //add columns
                    DataColumn OverdueC1 = new DataColumn("ForfaldenRV");
                    OverdueC1.DataType = typeof(decimal);
                    OverdueC1.AllowDBNull = true;
                    dt_creditorposts_2.Columns.Add(OverdueC1);
                    DataColumn OverdueC2 = new DataColumn("ForfaldenV");
                    OverdueC2.DataType = typeof(decimal);
                    OverdueC2.AllowDBNull = true;
                    dt_creditorposts_2.Columns.Add(OverdueC2);
                    dt_creditorposts_2.AcceptChanges();

                    // vrv and vvv collect the open, due amounts of the posts before the period, in
                    // home and foreign currency.
                    decimal vrv = 0.00M;
                    decimal vvv = 0.00M;
                    string start_date = "";
                    string end_date = "";

                    if (dt_creditorposts.Rows.Count > 0)
                    {
                        object sumObject;
                        // Compute gives DBNull when no row has a value, and its ToString is then
                        // empty; the opening row below turns an empty string into 0.00.
                        sumObject = dt_creditorposts.Compute("Sum(BelobRV)", "");
                        string rv_balance = sumObject.ToString();

                        sumObject = dt_creditorposts.Compute("Sum(BelobVAL)", "");
                        string vv_balance = sumObject.ToString();

                        foreach (DataRow row in dt_creditorposts.Rows)
                        {
                            try
                            {
                                // A blank due date is replaced with a fixed early date, so the
                                // post passes the due-date test below for any later end date.
                                if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                                {
                                    row["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                }
                                string strForfalsDato = (row["Forfaldsdato"].ToString());

                                // A post counts when it is not closed and due before the day after
                                // _endDate, so anything due on the end date itself is included. A
                                // DBNull in Closed makes the bool cast throw, and the empty catch
                                // then skips that row.
                                if (((bool)row["Closed"] == false) && !(string.IsNullOrEmpty(row["Forfaldsdato"].ToString())) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)))//then
                                {
                                    decimal rv_amount = 0.00M;
                                    // Each amount defaults to 0 when its text cannot be parsed, so
                                    // a missing settled amount counts the full post as
                                    // outstanding.
                                    decimal.TryParse(row["BelobRV"].ToString(), out rv_amount);

                                    decimal udlrv_amount = 0.00M;
                                    decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlrv_amount);

                                    decimal vv_course = 0.00M;
                                    decimal.TryParse(row["Kurs"].ToString(), out vv_course);

                                    decimal vv_amount = 0.00M;
                                    decimal.TryParse(row["BelobVAL"].ToString(), out vv_amount);


                                    // Converts the settled home-currency amount into the post's
                                    // currency, treating Kurs as the home-currency price of 100
                                    // units. Example: 500.00 settled at Kurs 750 gives 500 / 7.5 =
                                    // 66.67 in the foreign currency. A Kurs of zero or one that
                                    // fails to parse is treated as 100.
                                    if (vv_course == 0) vv_course = 100.0M;
                                    decimal udl_vv = udlrv_amount / (vv_course / 100.0M);

                                    // Worked case: BelobRV 750.00, UdlignetBelobRV 300.00,
                                    // BelobVAL 100.00, Kurs 750: vrv grows by 450.00, the settled
                                    // part in foreign currency is 300 / 7.5 = 40.00, and vvv grows
                                    // by 60.00.
                                    vrv = vrv + (rv_amount - udlrv_amount);
                                    vvv = vvv + (vv_amount - udl_vv);
                                }
                            }
                            catch { }
                        }
                        // Commits the blank-date replacements on the opening table before it is
                        // left behind; only its sums and vrv and vvv go forward.
                        dt_creditorposts.AcceptChanges();

                        //ADD PRIMO
                        DataRow NewPrimoRow = dt_creditorposts_2.NewRow();
                        NewPrimoRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        NewPrimoRow["Dato"] = _startDate;
                        // The opening row gets the same early due date as blank posts, but the
                        // loop below skips it as the last row, so its overdue figures are not
                        // recalculated.
                        NewPrimoRow["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                        NewPrimoRow["BilagsNr"] = 0;
                        NewPrimoRow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        NewPrimoRow["KontoNr"] = CreditorNo;
                        // Worked case: opening posts of 1000.00 and -200.00 give rv_balance "800"
                        // and an opening BelobRV of 800.00; with no values the string is empty and
                        // the amount is 0.00.
                        NewPrimoRow["BelobRV"] = (rv_balance.ToString() != "") ? decimal.Parse(rv_balance) : 0.00M;
                        NewPrimoRow["MomsbelobRV"] = 0.00M;
                        NewPrimoRow["Valuta"] = "";
                        NewPrimoRow["BelobVAL"] = (vv_balance.ToString() != "") ? decimal.Parse(vv_balance) : 0.00M;
                        NewPrimoRow["MomsbelobVAL"] = 0.00M;
                        NewPrimoRow["Kurs"] = 0.00M;
                        NewPrimoRow["Dim"] = "";
                        NewPrimoRow["BilagsType"] = 0;
                        NewPrimoRow["UdligningsID"] = DBNull.Value;
                        NewPrimoRow["Closed"] = false;
                        NewPrimoRow["ForfaldenRV"] = vrv;
                        NewPrimoRow["ForfaldenV"] = vvv;
                        dt_creditorposts_2.Rows.Add(NewPrimoRow);
                        dt_creditorposts_2.AcceptChanges();
                    }
                    else
                    {
                        //ADD PRIMO
                        DataRow NewPrimoRow = dt_creditorposts_2.NewRow();
                        NewPrimoRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        NewPrimoRow["Dato"] = _startDate;
                        NewPrimoRow["Forfaldsdato"] = _startDate;
                        NewPrimoRow["BilagsNr"] = 0;
                        NewPrimoRow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        NewPrimoRow["KontoNr"] = CreditorNo;
                        NewPrimoRow["BelobRV"] = 0.00M;
                        NewPrimoRow["MomsbelobRV"] = 0.00M;
                        NewPrimoRow["Valuta"] = "";
                        NewPrimoRow["BelobVAL"] = 0.00M;
                        NewPrimoRow["MomsbelobVAL"] = 0.00M;
                        NewPrimoRow["Kurs"] = 0.00M;
                        NewPrimoRow["Dim"] = "";
                        NewPrimoRow["BilagsType"] = 0;
                        NewPrimoRow["UdligningsID"] = DBNull.Value;
                        NewPrimoRow["Closed"] = false;
                        NewPrimoRow["ForfaldenRV"] = 0.00M;
                        NewPrimoRow["ForfaldenV"] = 0.00M;
                        dt_creditorposts_2.Rows.Add(NewPrimoRow);
                        dt_creditorposts_2.AcceptChanges();
                    }

                    // Fills the overdue columns row by row for period posts that are open and due
                    // by the end date; other rows keep DBNull there, which the sums further down
                    // ignore. Errors on a single row are swallowed so one bad post does not stop
                    // the statement.
                    foreach (DataRow row in dt_creditorposts_2.Rows)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                            {
                                row["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                            }
                            string strForfalsDato = (row["Forfaldsdato"].ToString());

                            // The opening row, the table's last, is skipped because it already
                            // carries its own overdue figures from the earlier period.
                            // Recomputing them here would overwrite those figures with the row's
                            // own BelobRV.
                            if (((bool)row["Closed"] == false) && !(string.IsNullOrEmpty(row["Forfaldsdato"].ToString())) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)) && row != dt_creditorposts_2.Rows[dt_creditorposts_2.Rows.Count - 1])//then
                            {
                                decimal rv_amount = 0.00M;
                                decimal.TryParse(row["BelobRV"].ToString(), out rv_amount);
                                decimal udlrv_amount = 0.00M;
                                decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlrv_amount);
                                decimal vv_amount = 0.00M;
                                decimal.TryParse(row["BelobVAL"].ToString(), out vv_amount);
                                // TryParse always writes its out argument and leaves zero on
                                // failure, so a missing, unreadable or zero Kurs is set back to
                                // 100 before dividing.
                                decimal vv_course = 100.0M;
                                decimal.TryParse(row["Kurs"].ToString(), out vv_course);
                                if (vv_course == 0) vv_course = 100.0M;

                                // Same conversion as for the opening posts: with Kurs 750 a
                                // settled 300.00 becomes 40.00 in the post's currency.
                                decimal vv_udl = udlrv_amount / (vv_course / 100.0M);

                                // Each qualifying row shows its own remainder, for example 750.00
                                // - 300.00 = 450.00 in ForfaldenRV.
                                row["ForfaldenRV"] = rv_amount - udlrv_amount;
                                row["ForfaldenV"] = vv_amount - vv_udl;
                            }
                        }
                        catch { }
                    }
                    dt_creditorposts_2.AcceptChanges();

                    // ADD BALANCE

                    object sumObject2;
                    // These sums include the opening row, since it is already in the table. Worked
                    // case: opening 800.00 plus period posts of 200.00 and -50.00 gives a closing
                    // BelobRV of 950.00.
                    sumObject2 = dt_creditorposts_2.Compute("Sum(BelobRV)", "");
                    string saldo_rv = sumObject2.ToString();

                    sumObject2 = dt_creditorposts_2.Compute("Sum(BelobVAL)", "");
                    string saldo_vv = sumObject2.ToString();

                    sumObject2 = dt_creditorposts_2.Compute("Sum(ForfaldenRV)", "");
                    decimal OverdueRV = 0.00M;
                    // When no row has an overdue value, Compute gives DBNull, TryParse leaves 0,
                    // and the closing row gets 0.
                    decimal.TryParse(sumObject2.ToString(), out OverdueRV);
                    string sum_forfaldenrv = OverdueRV.ToString();

                    sumObject2 = dt_creditorposts_2.Compute("Sum(ForfaldenV)", "");
                    decimal OverdueV = 0.00M;
                    decimal.TryParse(sumObject2.ToString(), out OverdueV);
                    string sum_forfaldenv = OverdueV.ToString();

                    // The closing row is dated the day after the end date, both as date and due
                    // date, and is appended as the table's last row.
                    DataRow NewBalanceRow = dt_creditorposts_2.NewRow();
                    NewBalanceRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    NewBalanceRow["Dato"] = _endDate.AddDays(1);
                    NewBalanceRow["Forfaldsdato"] = _endDate.AddDays(1);
                    NewBalanceRow["BilagsNr"] = 0;
                    NewBalanceRow["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                    NewBalanceRow["KontoNr"] = CreditorNo;
                    NewBalanceRow["BelobRV"] = (saldo_rv.ToString() != "") ? decimal.Parse(saldo_rv) : 0.00M;
                    NewBalanceRow["MomsbelobRV"] = 0.00M;
                    NewBalanceRow["Valuta"] = "";
                    NewBalanceRow["BelobVAL"] = (saldo_vv.ToString() != "") ? decimal.Parse(saldo_vv) : 0.00M;
                    NewBalanceRow["MomsbelobVAL"] = 0.00M;
                    NewBalanceRow["Kurs"] = 0.00M;
                    NewBalanceRow["Dim"] = "";
                    NewBalanceRow["BilagsType"] = 0;
                    NewBalanceRow["UdligningsID"] = DBNull.Value;
                    NewBalanceRow["Closed"] = false;
                    NewBalanceRow["ForfaldenRV"] = (sum_forfaldenrv.ToString() != "") ? decimal.Parse(sum_forfaldenrv) : 0.00M;
                    NewBalanceRow["ForfaldenV"] = (sum_forfaldenv.ToString() != "") ? decimal.Parse(sum_forfaldenv) : 0.00M;
                    dt_creditorposts_2.Rows.Add(NewBalanceRow);
                    dt_creditorposts_2.AcceptChanges();

                    int ii = -1;
                    string file_logo = "";
                    string file_logo_background = "";
                    string currency = "";

                    // The currency parameter is taken from the creditor's Valuta only when exactly
                    // one creditor row is found; otherwise it stays empty.
                    if (dt_creditor.Rows.Count == 1)
                    {
                        if (dt_creditor.Rows[0]["Valuta"].ToString() != "")
                            currency = dt_creditor.Rows[0]["Valuta"].ToString();
                    }

                    //registers firminfo
                    List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                    ltFirm.Add(InMemoryLists.CompanyInfo());
                    fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");

                    fast_report.RegisterData(dt_creditor, "Kreditor");
                    fast_report.RegisterData(dt_creditorposts_2, "KreditorPoster");

                    fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    fast_report.GetDataSource("Kreditor").Enabled = true;
                    fast_report.GetDataSource("KreditorPoster").Enabled = true;

                    // The layout gets the connection string and the end date as text alongside the
                    // registered tables.
                    fast_report.SetParameterValue("DataConnection", Landaro.Utilities.GlobalVar.ConnectionString);
                    fast_report.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                    fast_report.SetParameterValue("Valuta", currency);
                    // Double pass lets the layout use totals such as the page count that are only
                    // known after a first pass.
                    fast_report.DoublePass = true;
                    Fast_designer.RefreshLayout();

                    // The form is closed before returning, since output happens in the caller.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    return fast_report;
                }
                catch (Exception ex)
                {
                    // On any error the report is discarded and null is returned, which every
                    // caller shown here checks before output.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs BuildCreditorInternalAccountStatement (#BuildCreditorInternalAccountStatement)", ex, "");
                    fast_report.Dispose(); fast_report.Clear(); fast_report = null;
                    return fast_report;
                }
            }
        }

        //Udgået
        public bool PrintKreKontoudtog(ReportDetailData RepDetail, int id, string KreditorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed)
        {
            // Builds the statement with Build_KreKontoudtog and outputs it to the target held in
            // GlobalVar.PrintOutputTo; a null from the builder gives false.
            try
            {
                Report Fast_report = new Report();

                RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                Fast_report = Build_KreKontoudtog(RepDetail, KreditorNr, _startDate, _endDate, show_open, show_closed);

                if (Fast_report != null)
                {
                    if (Fast_report != null)
                    {
                        ReportFunctions.OutPutReport_Mdi(Fast_report, reportOutPutTo, RepDetail);
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreKontoudtog (#KreKontoudtog)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Builds a creditor statement with the layout named KreKontoudtog in language "dk", using
        /// the DBKreditor and DBKreditorpost classes. Unlike BuildCreditorAccountStatement it adds
        /// an opening row only when both show_open and show_closed are set, fills both overdue
        /// columns from home-currency amounts, recognises the opening row by its text, and sets no
        /// currency parameter. Returns the prepared report, or null after an error message.
        /// </summary>
        public Report Build_KreKontoudtog(ReportDetailData RepDetail, string KreditorNr, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed)
        {
            Report Fast_report = new Report();
            DesignerControl Fast_designer = new DesignerControl();

            try
            {
                //set local params
                DBReports db = new DBReports();
                DataTable rep_design = new DataTable();

                string report_lang = "dk";

                // The layout details are looked up by report name and language alone; the other
                // lookup criteria are passed as null.
                ReportDetailData repStr = ReportDetail.GetReportDetail(null, "KreKontoudtog", null, null, null, report_lang);

                // ReportExist is called for the "dk" layout before its file path is loaded below.
                ReportDetail.ReportExist(repStr.ReportName, repStr.ReportType, repStr.FileInUse, "dk", repStr.OtherLayoutToPDF, false);

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere Kontoudtog udskrift.", 200);

                Fast_report.Load(repStr.FilePath);
                Fast_designer.Report = Fast_report;

                DBKreditor _dbKreditor = new DBKreditor();
                //fetch creditor
                DataTable dt_creditor = _dbKreditor.GetKreditorByKreditorNumber(KreditorNr);

                DBKreditorpost _dbKreditorpost = new DBKreditorpost();
                // The call with only the start date gives the posts that form the opening row; the
                // period call also applies the open and closed filters.
                DataTable dt_Debposts = _dbKreditorpost.GetKrePoster(KreditorNr, _startDate); //Primo
                DataTable dt_Debposts_2 = _dbKreditorpost.GetKrePoster(KreditorNr, _startDate, _endDate, show_open, show_closed);

                //add columns
                DataColumn OverdueC1 = new DataColumn("ForfaldenRV");
                OverdueC1.DataType = typeof(decimal);
                OverdueC1.AllowDBNull = true;
                dt_Debposts_2.Columns.Add(OverdueC1);
                DataColumn OverdueC2 = new DataColumn("ForfaldenV");
                OverdueC2.DataType = typeof(decimal);
                OverdueC2.AllowDBNull = true;
                dt_Debposts_2.Columns.Add(OverdueC2);
                dt_Debposts_2.AcceptChanges();

                decimal vrv = 0.00M;
                decimal vvv = 0.00M;
                string start_date = "";
                string end_date = "";

                if (dt_Debposts.Rows.Count > 0)
                {
                    // With either flag off no opening row is added at all, so the closing totals
                    // cover only the period rows. Worked case: period posts of 200.00 and -50.00
                    // with show_closed off give a closing BelobRV of 150.00.
                    if ((show_open == true) && (show_closed == true)) //then
                    {
                        object sumObject;
                        sumObject = dt_Debposts.Compute("Sum(BelobRV)", "");
                        string rv_balance = sumObject.ToString();

                        sumObject = dt_Debposts.Compute("Sum(BelobVAL)", "");
                        string vv_balance = sumObject.ToString();

                        foreach (DataRow row in dt_Debposts.Rows)
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                                {
                                    row["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                                }
                                string strForfalsDato = (row["Forfaldsdato"].ToString());

                                if (((bool)row["Closed"] == false) && !(string.IsNullOrEmpty(row["Forfaldsdato"].ToString())) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)))//then
                                {
                                    decimal rv_amount = 0.00M;
                                    decimal.TryParse(row["BelobRV"].ToString(), out rv_amount);
                                    decimal udlrv_amount = 0.00M;
                                    decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlrv_amount);
                                    // Both totals take the home-currency remainder, so ForfaldenV
                                    // on the opening row always equals ForfaldenRV here.
                                    vrv = vrv + (rv_amount - udlrv_amount);
                                    vvv = vvv + (rv_amount - udlrv_amount);
                                }
                            }
                            catch { }
                        }
                        dt_Debposts.AcceptChanges();

                        //ADD PRIMO
                        DataRow NewPrimoRow = dt_Debposts_2.NewRow();
                        NewPrimoRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        NewPrimoRow["Dato"] = _startDate;
                        // The opening row's due date is left null; the loop below replaces it with
                        // the fixed early date and then excludes the row by its text.
                        NewPrimoRow["Forfaldsdato"] = DBNull.Value;
                        NewPrimoRow["BilagsNr"] = 0;
                        NewPrimoRow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        NewPrimoRow["KontoNr"] = KreditorNr;
                        NewPrimoRow["BelobRV"] = (rv_balance.ToString() != "") ? decimal.Parse(rv_balance) : 0.00M;
                        NewPrimoRow["MomsbelobRV"] = 0.00M;
                        NewPrimoRow["Valuta"] = "";
                        NewPrimoRow["BelobVAL"] = (vv_balance.ToString() != "") ? decimal.Parse(vv_balance) : 0.00M;
                        NewPrimoRow["MomsbelobVAL"] = 0.00M;
                        NewPrimoRow["Kurs"] = 0.00M;
                        NewPrimoRow["Dim"] = "";
                        NewPrimoRow["BilagsType"] = 0;
                        NewPrimoRow["UdligningsID"] = DBNull.Value;
                        NewPrimoRow["Closed"] = false;
                        NewPrimoRow["ForfaldenRV"] = vrv;
                        NewPrimoRow["ForfaldenV"] = vvv;
                        dt_Debposts_2.Rows.Add(NewPrimoRow);
                        dt_Debposts_2.AcceptChanges();
                    }
                }
                else
                {
                    // With no opening posts a zero opening row is still added, but only when both
                    // flags are set, as above.
                    if ((show_open == true) && (show_closed == true)) //then
                    {
                        //ADD PRIMO
                        DataRow NewPrimoRow = dt_Debposts_2.NewRow();
                        NewPrimoRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        NewPrimoRow["Dato"] = _startDate;
                        NewPrimoRow["Forfaldsdato"] = _startDate;
                        NewPrimoRow["BilagsNr"] = 0;
                        NewPrimoRow["Tekst"] = "Primo " + _startDate.ToShortDateString();
                        NewPrimoRow["KontoNr"] = KreditorNr;
                        NewPrimoRow["BelobRV"] = 0.00M;
                        NewPrimoRow["MomsbelobRV"] = 0.00M;
                        NewPrimoRow["Valuta"] = "";
                        NewPrimoRow["BelobVAL"] = 0.00M;
                        NewPrimoRow["MomsbelobVAL"] = 0.00M;
                        NewPrimoRow["Kurs"] = 0.00M;
                        NewPrimoRow["Dim"] = "";
                        NewPrimoRow["BilagsType"] = 0;
                        NewPrimoRow["UdligningsID"] = DBNull.Value;
                        NewPrimoRow["Closed"] = false;
                        NewPrimoRow["ForfaldenRV"] = 0.00M;
                        NewPrimoRow["ForfaldenV"] = 0.00M;
                        dt_Debposts_2.Rows.Add(NewPrimoRow);
                        dt_Debposts_2.AcceptChanges();
                    }
                }

                foreach (DataRow row in dt_Debposts_2.Rows)
                {
                    try
                    {
                        if (string.IsNullOrEmpty(row["Forfaldsdato"].ToString()))
                        {
                            row["Forfaldsdato"] = new DateTime(2001, 1, 1, 0, 0, 0, 0);
                        }
                        string strForfalsDato = (row["Forfaldsdato"].ToString());

                        // The opening row is excluded by its text starting with "Primo" rather
                        // than by its position, so it keeps the totals computed above.
                        if (((bool)row["Closed"] == false) && !(string.IsNullOrEmpty(row["Forfaldsdato"].ToString())) && ((DateTime)row["Forfaldsdato"] < _endDate.AddDays(1)) && !(row["Tekst"].ToString().StartsWith("Primo")))//then
                        {
                            decimal rv_amount = 0.00M;
                            decimal.TryParse(row["BelobRV"].ToString(), out rv_amount);
                            decimal udlrv_amount = 0.00M;
                            decimal.TryParse(row["UdlignetBelobRV"].ToString(), out udlrv_amount);
                            // Both overdue columns get the same home-currency remainder, for
                            // example 750.00 - 300.00 = 450.00 in each.
                            row["ForfaldenRV"] = rv_amount - udlrv_amount;
                            row["ForfaldenV"] = rv_amount - udlrv_amount;
                        }
                    }
                    catch { }
                }

                dt_Debposts_2.AcceptChanges();

                // ADD BALANCE

                object sumObject2;
                // The sums include the opening row when one was added, the same as in
                // BuildCreditorAccountStatement.
                sumObject2 = dt_Debposts_2.Compute("Sum(BelobRV)", "");
                string saldo_rv = sumObject2.ToString();

                sumObject2 = dt_Debposts_2.Compute("Sum(BelobVAL)", "");
                string saldo_vv = sumObject2.ToString();

                sumObject2 = dt_Debposts_2.Compute("Sum(ForfaldenRV)", "");
                decimal OverdueRV = 0.00M;
                decimal.TryParse(sumObject2.ToString(), out OverdueRV);
                string sum_forfaldenrv = OverdueRV.ToString();

                sumObject2 = dt_Debposts_2.Compute("Sum(ForfaldenV)", "");
                decimal OverdueV = 0.00M;
                decimal.TryParse(sumObject2.ToString(), out OverdueV);
                string sum_forfaldenv = OverdueV.ToString();

                // The closing row is appended last, dated the day after the end date, with the
                // sums computed above.
                DataRow NewBalanceRow = dt_Debposts_2.NewRow();
                NewBalanceRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                NewBalanceRow["Dato"] = _endDate.AddDays(1);
                NewBalanceRow["Forfaldsdato"] = _endDate.AddDays(1);
                NewBalanceRow["BilagsNr"] = 0;
                NewBalanceRow["Tekst"] = "Ultimo " + _endDate.ToShortDateString();
                NewBalanceRow["KontoNr"] = KreditorNr;
                NewBalanceRow["BelobRV"] = (saldo_rv.ToString() != "") ? decimal.Parse(saldo_rv) : 0.00M;
                NewBalanceRow["MomsbelobRV"] = 0.00M;
                NewBalanceRow["Valuta"] = "";
                NewBalanceRow["BelobVAL"] = (saldo_vv.ToString() != "") ? decimal.Parse(saldo_vv) : 0.00M;
                NewBalanceRow["MomsbelobVAL"] = 0.00M;
                NewBalanceRow["Kurs"] = 0.00M;
                NewBalanceRow["Dim"] = "";
                NewBalanceRow["BilagsType"] = 0;
                NewBalanceRow["UdligningsID"] = DBNull.Value;
                NewBalanceRow["Closed"] = false;
                NewBalanceRow["ForfaldenRV"] = (sum_forfaldenrv.ToString() != "") ? decimal.Parse(sum_forfaldenrv) : 0.00M;
                NewBalanceRow["ForfaldenV"] = (sum_forfaldenv.ToString() != "") ? decimal.Parse(sum_forfaldenv) : 0.00M;
                dt_Debposts_2.Rows.Add(NewBalanceRow);
                dt_Debposts_2.AcceptChanges();

                //registers firminfo
                List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                ltFirm.Add(InMemoryLists.CompanyInfo());
                Fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");

                Fast_report.RegisterData(dt_creditor, "Kreditor");
                Fast_report.RegisterData(dt_Debposts_2, "KreditorPoster");

                Fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                Fast_report.GetDataSource("Kreditor").Enabled = true;
                Fast_report.GetDataSource("KreditorPoster").Enabled = true;

                // Only the connection string and the end date are passed as parameters; this
                // variant sets no currency.
                Fast_report.SetParameterValue("DataConnection", Landaro.Utilities.GlobalVar.ConnectionString);
                Fast_report.SetParameterValue("Opgjort", _endDate.ToShortDateString());
                Fast_report.DoublePass = true;
                Fast_designer.RefreshLayout();

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                return Fast_report;
            }
            catch (Exception ex)
            {
                // The catch disposes the report and returns null; callers shown here treat null as
                // failure.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KreKontoudtog (#KreKontoudtog)", ex, "");
                Fast_report.Dispose(); Fast_report.Clear(); Fast_report = null;
                return Fast_report;
            }
        }
        #endregion

        #region Print PURCH
        /// <summary>
        /// Builds a purchase document, such as an offer or order, from the temporary head and line
        /// tables for FakHvd_tmp_id, with the layout looked up by _repName and report_lang. It
        /// registers the head, lines, creditor, countries and the global product list, sets the
        /// DocType and TilbudNr parameters and returns the report without output. When no creditor
        /// row is found it returns null without a message.
        /// </summary>
        public FastReport.Report Build_KrePurchDoc(ReportDetailData RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string report_lang, string doc_title, string _repName)
        {
            // A connection object is opened for the whole build and disposed at the end; the DAL
            // calls below take no adapter from it.
            using (new Landaro.DAL.db_conn())
            {
                DesignerControl Fast_designer = new DesignerControl();
                Report fast_report = new Report();
                try
                {
                    string specific_report = "";
                    //set local params
                    RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                    DBReports db = new DBReports();
                    DataTable rep_design = new DataTable();

                    ReportDetailData repStr = ReportDetail.GetReportDetail(null, _repName, null, null, null, report_lang);

                    specific_report = repStr.FilePath;

                    // As in BuildCreditorAccountStatement, the flag decides between a path looked
                    // up by language and the stored FilePath.
                    if (repStr.OtherLayoutToPDF)
                    {
                        ReportDetail.ReportExist(repStr.ReportName, repStr.ReportType, repStr.FileInUse, report_lang, repStr.OtherLayoutToPDF, true);
                        specific_report = ReportDetail.GetReportPath(repStr.ReportName, repStr.ReportType, repStr.FileInUse, report_lang, repStr.OtherLayoutToPDF, true);
                    }
                    else if (repStr.OtherLayoutToPDF == false)
                    {
                        ReportDetail.ReportExist(repStr.ReportName, repStr.ReportType, repStr.FileInUse, report_lang, repStr.OtherLayoutToPDF, false);
                        specific_report = repStr.FilePath;
                    }

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere udskrift.", 200);

                    fast_report.Load(specific_report);
                    Fast_designer.Report = fast_report;

                    //fetch PurchTable (purchase offer/head)
                    DataTable FakHvd = new DataTable("PurchTable_TMP");
                    // The temporary head is fetched by id; the creditor lookup below uses its
                    // FakKundeNr only when exactly one row comes back.
                    FakHvd = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(FakHvd_tmp_id);

                    //fetch PurchLine (purchase offer/lines)
                    DataTable FakLin = new DataTable("PurchLine_TMP");
                    FakLin = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(FakHvd_tmp_id);

                    //fetch Countries
                    DataTable Countries = new DataTable("Countries");
                    Countries = Landaro.DAL.DBLandFunc.GetAllCountries();

                    //fetch creditor
                    DataTable Kreditor = new DataTable("Kreditor");
                    // A head count other than one, or a failing lookup, falls back to a lookup
                    // with an empty number; the row check below then decides whether the report is
                    // built at all.
                    if (FakHvd.Rows.Count == 1)
                    {
                        try
                        {
                            Kreditor = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber(FakHvd.Rows[0]["FakKundeNr"].ToString());
                        }
                        catch
                        {
                            Kreditor = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber("");
                        }
                    }
                    else
                    {
                        Kreditor = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber("");
                    }

                    // The report is filled only when a creditor row exists; otherwise it is
                    // disposed and null is returned.
                    if (Kreditor.Rows.Count > 0)
                    {
                        //registers firminfo
                        List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                        ltFirm.Add(InMemoryLists.CompanyInfo());
                        fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");
                        fast_report.RegisterData(FakHvd, "Fakturahoved");
                        fast_report.RegisterData(FakLin, "Fakturalinjer");
                        fast_report.RegisterData(Kreditor, "Kreditor");
                        fast_report.RegisterData(Countries, "Countries");
                        // GlobalVar.ProductList is converted as it is at this moment; unlike
                        // PrintPurchOrderFlow, this method does not reload it first.
                        fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(GlobalVar.ProductList), "Vare");
                        fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        fast_report.GetDataSource("Fakturahoved").Enabled = true;
                        fast_report.GetDataSource("Fakturalinjer").Enabled = true;
                        fast_report.GetDataSource("Kreditor").Enabled = true;
                        fast_report.GetDataSource("Countries").Enabled = true;
                        fast_report.GetDataSource("Vare").Enabled = true;
                        // The second label is doc_title and the third doc_title with " KOPI".
                        string[] copyNames = new string[3];
                        copyNames[1] = doc_title + "";
                        copyNames[2] = doc_title + " KOPI";
                        fast_report.PrintSettings.CopyNames = copyNames;
                        // DocType gets doc_title with its first letter upper-cased; TilbudNr gets
                        // the number passed in as text.
                        fast_report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title));
                        fast_report.SetParameterValue("TilbudNr", _tilbudsNr.ToString());
                        // Double pass is set but Prepare is not called here, so the report is
                        // prepared by whoever outputs it.
                        fast_report.DoublePass = true;
                        Fast_designer.RefreshLayout();

                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        return fast_report;
                    }
                    else
                    {
                        // The no-creditor path closes the wait form itself, since it returns
                        // before the normal close.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        fast_report.Dispose(); fast_report.Clear(); fast_report = null;
                        return fast_report;
                    }

                }
                catch (Exception ex)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_KrePurchDoc (#Build_KrePurchDoc)", ex, "");
                    fast_report.Dispose(); fast_report.Clear(); fast_report = null;
                    return fast_report;
                }
            }
        }


        /// <summary>
        /// Prints a purchase order document from the temporary tables for FakHvd_tmp_id, using the
        /// layout from RepDetail and _shortlang. The product list is reloaded before registration,
        /// the report is prepared with doc_title and _tilbudsNr as parameters, and the copy count
        /// is set to numberofcopies. With use_global_printOutTo the output goes through
        /// OutPutReport_Mdi to the target in GlobalVar; otherwise it is sent straight to Print.
        /// </summary>
        public bool PrintPurchOrderFlow(ReportDetailData RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string _shortlang, string doc_title, bool use_global_printOutTo)
        {
            using (new Landaro.DAL.db_conn())
            {
                Report Fast_report = new Report();
                DesignerControl Fast_designer = new DesignerControl();

                try
                {

                    _runWaitForm = new WaitFormSmall();
                    // The wait text includes the report name from RepDetail.
                    _runWaitForm.Show(); _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    //fetch PurchTable (purchase order/head)
                    DataTable FakHvd = new DataTable("PurchTable_TMP");
                    FakHvd = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(FakHvd_tmp_id);

                    //fetch PurchLines (purchase order/lines)
                    DataTable FakLin = new DataTable("PurchLine_TMP");
                    FakLin = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(FakHvd_tmp_id);

                    //fetch Countries
                    DataTable Countries = new DataTable("Countries");
                    Countries = Landaro.DAL.DBLandFunc.GetAllCountries();

                    //fetch creditor
                    DataTable Creditor = new DataTable("Kreditor");
                    // Same creditor fallback as Build_KrePurchDoc, but the result is used even
                    // when it has no rows.
                    if (FakHvd.Rows.Count == 1)
                    {
                        try
                        {
                            Creditor = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber(FakHvd.Rows[0]["FakKundeNr"].ToString());
                        }
                        catch
                        {
                            Creditor = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber("");
                        }
                    }
                    else
                    {
                        Creditor = Landaro.DAL.DBKreditorFunc.GetKreditorByKreditorNumber("");
                    }

                    // The layout is loaded before any RegisterData call, so the tables are bound
                    // to it.
                    ReportFunctions.GenerateReport(ref Fast_report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, _shortlang, ref Fast_designer, RepDetail.OtherLayoutToPDF, false);

                    string[] copyNames = new string[3];
                    copyNames[1] = doc_title + "";
                    copyNames[2] = doc_title + " KOPI";

                    // Reloads the static product list so the product table registered below
                    // reflects current data.
                    ProductTools.GetStaticProductsList(true);

                    //registers firminfo
                    List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                    ltFirm.Add(InMemoryLists.CompanyInfo());
                    Fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");
                    Fast_report.RegisterData(FakHvd, "Fakturahoved");
                    Fast_report.RegisterData(FakLin, "Fakturalinjer");
                    Fast_report.RegisterData(Creditor, "Kreditor");
                    Fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(GlobalVar.ProductList), "Vare");
                    Fast_report.RegisterData(Countries, "Countries");
                    Fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    Fast_report.GetDataSource("Fakturahoved").Enabled = true;
                    Fast_report.GetDataSource("Fakturalinjer").Enabled = true;
                    Fast_report.GetDataSource("Kreditor").Enabled = true;
                    Fast_report.GetDataSource("Countries").Enabled = true;
                    Fast_report.PrintSettings.CopyNames = copyNames;
                    Fast_report.SetParameterValue("DocType", ToolCase.FirstCharToUpper(doc_title));
                    Fast_report.SetParameterValue("TilbudNr", _tilbudsNr.ToString());
                    // Prepare runs after all data and parameters are set, so the pages contain
                    // them.
                    Fast_report.Prepare();
                    Fast_designer.RefreshLayout();

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The copy count is set after Prepare and applies to printing, whether through
                    // OutPutReport_Mdi or Print.
                    Fast_report.PrintSettings.Copies = numberofcopies;

                    if (use_global_printOutTo)
                    {
                        RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;
                        if (Fast_report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(Fast_report, reportOutPutTo, RepDetail);
                            return true;
                        }
                        else return false;
                    }
                    else
                    {
                        // Direct printing bypasses the output target stored in GlobalVar.
                        Fast_report.Print();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintPurchOrderFlow (#PrintPurchOrderFlow)", ex, "");
                    return false;
                }
            }
        }

        /// <summary>
        /// Prints the creditor balance list as of a date the user picks. The first dialog sets the
        /// output type and copies in GlobalVar, and a cancel stores -1 and returns false; a second
        /// dialog asks for the date, and a cancel there returns false while the stored output
        /// choice remains. The layout is loaded from RepDetail.FilePath, the balance list for the
        /// chosen date is registered and output. No wait form is created.
        /// </summary>
        public bool PrintKreSaldoList(ReportDetailData RepDetail, int id, string report_lang)
        {
            Report Fast_report = new Report();
            DesignerControl Fast_designer = new DesignerControl();

            try
            {
                //set local params
                DBReports db = new DBReports();
                DataTable rep_design = new DataTable();

                // ReportExist is called for report_lang before the dialogs; the layout is later
                // loaded from RepDetail.FilePath.
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);

                PromptPrint pp = new PromptPrint();

                // The same three output types as for labels are removed from the dialog's choices.
                List<RepOutputType> _removeFromList = new List<RepOutputType>();
                _removeFromList.Add(RepOutputType.ToFile);
                _removeFromList.Add(RepOutputType.ToQue);
                _removeFromList.Add(RepOutputType.PrintPreviewToFile);

                pp.RemoveFromList = _removeFromList;

                pp.tbNumberOfCopies.Value = RepDetail.NumCopies;
                pp.Text = "Saldoliste - køb";

                System.Windows.Forms.DialogResult dialogResult = pp.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen index and copy count are stored globally, as in
                    // Print_Creditor_labels.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                    Landaro.Utilities.GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                }
                else if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    Landaro.Utilities.GlobalVar.PrintOutputTo = -1;
                    Landaro.Utilities.GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any result other than OK or Cancel falls back to print preview with one
                    // copy.
                    Landaro.Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.PrintPreview;
                    Landaro.Utilities.GlobalVar.PrintCopies = 1;
                }
                pp.Dispose();

                if (Landaro.Utilities.GlobalVar.PrintOutputTo > -1)
                {
                    RepOutputType reportOutPutTo = (RepOutputType)Landaro.Utilities.GlobalVar.PrintOutputTo;

                    // The date picker starts at today and can be edited by the user.
                    GlobalFormLib.SelectToDate datepick = new GlobalFormLib.SelectToDate();
                    datepick.dtpList_date.DateTime = System.DateTime.Today;
                    datepick.dtpList_date.ReadOnly = false;
                    System.Windows.Forms.DialogResult res = datepick.ShowDialog();
                    if (res == System.Windows.Forms.DialogResult.OK)
                    {
                        // The dialog is disposed only after its selected date has been read.
                        System.DateTime FinalDate = datepick.selected_full_date;
                        datepick.Dispose();

                        Fast_report.Load(RepDetail.FilePath);
                        Fast_designer.Report = Fast_report;

                        //fetch creditor
                        Landaro.DAL.DBKreditor _dbKreditor = new Landaro.DAL.DBKreditor();
                        // The balance list is computed for the chosen date; the parameter below
                        // passes only its date part to the layout.
                        DataTable CreditorList = _dbKreditor.GetKreditorSaldoListe(FinalDate);

                        Fast_report.DoublePass = true;

                        Fast_report.SetParameterValue("pTilPeriode", FinalDate.Date);

                        //registers firminfo
                        List<FIRMINFO> ltFirm = new List<FIRMINFO>();
                        ltFirm.Add(InMemoryLists.CompanyInfo());
                        Fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(ltFirm), "Firmaoplysninger");
                        Fast_report.RegisterData(CreditorList, "KreditorSaldoliste");
                        Fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        Fast_report.GetDataSource("KreditorSaldoliste").Enabled = true;
                        Fast_report.SetParameterValue("DataConnection", Landaro.Utilities.GlobalVar.ConnectionString);
                        Fast_designer.RefreshLayout();

                        if (Fast_report != null)
                        {
                            ReportFunctions.OutPutReport_Mdi(Fast_report, reportOutPutTo, RepDetail);
                            return true;
                        }
                        else return false;
                    }
                    else
                    {
                        // A cancelled date leaves GlobalVar.PrintOutputTo at the value chosen in
                        // the first dialog.
                        datepick.Dispose();
                        return false;
                    }
                }
                else return false;
            }

            catch (Exception ex)
            {
                // Only the report is disposed here; this method never creates the shared wait
                // form, so it does not touch it.
                Fast_report.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreSaldoList (#KreSaldoList)", ex, "");
                return false;
            }
        }


        #endregion

    }
}
