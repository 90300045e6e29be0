/*
 * Loads FastReport layouts, registers in-memory data as named data sources, sets report parameters
 * and passes the report to ReportFunctions.OutPutReport_Mdi, which sends it to an output target of
 * type RepOutputType. PrintBankSupplierSelectedPosts asks the user for the target and copy count
 * through PromptPrint and stores the answer in GlobalVar.PrintOutputTo and GlobalVar.PrintCopies.
 * The two cash journal methods read GlobalVar.PrintOutputTo on entry, so a caller has to set it
 * before calling them, while PrintFinansStam always sends its report to TilMDI. Each method
 * catches any exception, shows the message, logs it and returns false. The three private classes
 * at the end are plain property holders with no behaviour.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using FastReport;
using FastReport.Design.StandardDesigner;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Reports
{
    public partial class ReportsFinance
    {
        /// <summary>
        /// Udskriv udvalgte Bank Kreditorposteringer
        /// </summary>
        public bool PrintBankSupplierSelectedPosts(ReportDetailData RepDetail,
                                                   List<LandaroKasseKladdePost> JournalPostList,
                                                   string report_lang)
        {
            // The report is created before the try block so that the catch block can still dispose
            // it.
            Report report = new Report();
            // The designer control is given the report and has its layout refreshed once all data
            // is registered.
            DesignerControl designercontrol = new DesignerControl();

            try
            {
                DBReports dbApi = new DBReports();
                DataTable reports = new DataTable();

                // Hent rapport og rapportinfo, gå udfra at alle nødvendigt filer findes - vi skal kun skrive ud
                ReportDetail.ReportExist(RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, report_lang, RepDetail.OtherLayoutToPDF, false);

                // The print dialog lists the output types that remain after the three in
                // RemoveFromList are taken out, and it is prefilled with the copy count from
                // RepDetail.
                PromptPrint promptfrm = new PromptPrint();
                promptfrm.RemoveFromList = new List<RepOutputType>() { RepOutputType.TilMDI, RepOutputType.PreviewTilMDI, RepOutputType.TilPDF };
                promptfrm.tbNumberOfCopies.Value = RepDetail.NumCopies;
                promptfrm.Text = "Bank Kreditor";
                DialogResult dialog = promptfrm.ShowDialog();
                if (dialog == DialogResult.OK)
                {
                    // The selected combo box index is stored as a plain int and later cast
                    // straight to RepOutputType, so the index is used as the enum value.
                    GlobalVar.PrintOutputTo = promptfrm.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)promptfrm.tbNumberOfCopies.Value;
                }
                else if (dialog == DialogResult.Cancel)
                {
                    // -1 is the marker for cancel. The check below then returns false before any
                    // layout is loaded.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any dialog result other than OK or Cancel falls back to index 0 and one
                    // copy.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                // The dialog is disposed only after its control values have been copied into
                // GlobalVar.
                promptfrm.Dispose();

                // Only a non-negative choice goes on to build the report. A cancelled dialog makes
                // the method return false.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The cast is the point where the stored index becomes an output target for
                    // OutPutReport_Mdi.
                    RepOutputType OutPutReportTo = (RepOutputType)GlobalVar.PrintOutputTo;

                    // Load report from path (Lige nu meget hårdt - skal gøres dynamisk)
                    report.Load(RepDetail.FilePath);

                    // Giv designeren rapporten
                    designercontrol.Report = report;

                    // Sæt Double pass til true ellers er QR virker PDF-reference ikke på flere sider
                    report.DoublePass = true;

                    // Firma oplysninger til aktuelle rapportsprog
                    List<FIRMINFO> _CompanyInfo = new List<FIRMINFO>();
                    // The single company record is wrapped in a one-element list so that
                    // ListConverter can turn it into a DataTable with one row.
                    _CompanyInfo.Add(InMemoryLists.CompanyInfo());

                    // Tilføj datakilder til rapporten (lokalisering sker via SQL-Functioner og Table-Valued funktioner, (nær verden))
                    report.RegisterData(ListConverter.ListConverter_ToDataTable(_CompanyInfo), "Firmaoplysninger");
                    // The caller's list is registered directly as a business-object source. Its
                    // name must match the data source name the layout file refers to.
                    report.RegisterData(JournalPostList, "BankKreditorPoster");
                    report.RegisterData(InMemoryLists.Suppliers(false), "Kreditor");
                    report.RegisterData(InMemoryLists.VatCodes(), "MomsKoder");

                    // Each source is looked up by the exact name given to RegisterData above and
                    // switched on, so a renamed source has to be renamed in both places.
                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("BankKreditorPoster").Enabled = true;
                    report.GetDataSource("Kreditor").Enabled = true;
                    report.GetDataSource("MomsKoder").Enabled = true;

                    // The connection string is passed to the layout as the DataConnection
                    // parameter.
                    report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);

                    // The layout is refreshed after every source and parameter is in place, so the
                    // designer sees the final data dictionary.
                    designercontrol.RefreshLayout();

                    if (report != null)
                    {
                        // Here the report goes to OutPutReport_Mdi without a Prepare call,
                        // together with the chosen target and RepDetail. The report is not
                        // disposed on this path.
                        ReportFunctions.OutPutReport_Mdi(report, OutPutReportTo, RepDetail);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // The report is disposed only on the failure path. On success it stays alive for
                // the output routine.
                report.Dispose();
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The log key is the current-culture time string with slashes and spaces turned
                // into underscores and colons removed, so a time such as 14:05:09 becomes 140509.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKreSaldoList (#KreSaldoList)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Udskriv Finanskonti
        /// </summary>
        public bool PrintFinansStam(int id)
        {
            try
            {
                // Here the report is created inside the try block, so the catch block has no
                // reference to dispose.
                Report report = new Report();
                DesignerControl designercontrol = new DesignerControl();
                DBReports dbApi = new DBReports();
                DataTable reports = new DataTable();
                // This listing always uses the "dk" layout language.
                string report_lang = "dk";

                // Report details are looked up only by the name "FinKontoStam", with null for
                // every other key. FilePath and the other fields come from this result.
                ReportDetailData repdet = ReportDetail.GetReportDetail(null, "FinKontoStam", null, null, null, report_lang);

                // Hent rapport og rapportinfo, gå udfra at alle nødvendigt filer findes - vi skal kun skrive ud
                ReportDetail.ReportExist(repdet.ReportName, repdet.ReportType, repdet.FileInUse, report_lang, repdet.OtherLayoutToPDF, false);

                // ReportExist runs before this line so that the layout file at FilePath is in
                // place before it is loaded.
                report.Load(repdet.FilePath);

                // Giv designeren rapporten
                designercontrol.Report = report;

                // Finanskonti
                DataTable dataTableFinanceAccounts;
                // Financial accounts come from the in-memory cache and are sorted by account_no in
                // ascending order before they are converted, so the report prints in account
                // number order.
                var item = InMemoryLists.FinancialAccounts();
                dataTableFinanceAccounts = ListConverter.ListConverter_ToDataTable(item.OrderBy(ob => ob.account_no).ToList(), "Finanskonti");

                // Firma oplysninger til aktuelle rapportsprog
                List<FIRMINFO> _CompanyInfo = new List<FIRMINFO>();
                _CompanyInfo.Add(InMemoryLists.CompanyInfo());

                // Tilføj datakilder til rapporten (lokalisering sker via SQL-Functioner og Table-Valued funktioner, (nær verden))
                report.RegisterData(ListConverter.ListConverter_ToDataTable(_CompanyInfo), "Firmaoplysninger");
                report.RegisterData(dataTableFinanceAccounts, "Finanskonti");
                // VAT codes are registered here as "TaxCodeList", while the journal layouts expect
                // the same list as "MomsKoder". Each layout must use the name its method
                // registers.
                report.RegisterData(InMemoryLists.VatCodes(), "TaxCodeList");
                // This method does not enable its data sources by name, unlike the other three.
                report.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                designercontrol.RefreshLayout();

                // Prepare builds the report pages. If it returns false, nothing is output and the
                // method returns false.
                if (report != null && report.Prepare())
                {
                    // The finance account listing skips the print prompt and always goes to
                    // TilMDI.
                    ReportFunctions.OutPutReport_Mdi(report, RepOutputType.TilMDI, repdet);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintFinansStam (#FinansStam)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Kassekladde med alle posteringer på nye kladdetyper.
        /// Se i metoden: GetKladde_on_id i DAL laget for Select
        /// </summary>
        public bool PrintKasseKladde(decimal debet, decimal kredit, decimal balance,
                                     string konto1, decimal konto1_før, decimal konto1_bev, decimal konto1_efter,
                                     string konto2, decimal konto2_før, decimal konto2_bev, decimal konto2_efter,
                                     string konto3, decimal konto3_før, decimal konto3_bev, decimal konto3_efter,
                                     string konto4, decimal konto4_før, decimal konto4_bev, decimal konto4_efter,
                                     string konto5, decimal konto5_før, decimal konto5_bev, decimal konto5_efter,
                                     string konto6, decimal konto6_før, decimal konto6_bev, decimal konto6_efter,
                                     string konto7, decimal konto7_før, decimal konto7_bev, decimal konto7_efter,
                                     string konto8, decimal konto8_før, decimal konto8_bev, decimal konto8_efter,
                                     string konto9, decimal konto9_før, decimal konto9_bev, decimal konto9_efter,
                                     int numberofcopies, int kassekladde_id, ReportDetailData RepDetail)
        {
            // The output target is read at entry from GlobalVar.PrintOutputTo, so the value must
            // already hold the caller's earlier choice.
            RepOutputType OutPutReportTo = (RepOutputType)GlobalVar.PrintOutputTo;
            bool result = false;
            bool go_is_true = true;

            try
            {
                Report report = new Report();
                DesignerControl designercontrol = new DesignerControl();

                // GenerateReport fills the report and the designer control through ref, using the
                // report name, type, file in use, the "dk" language and the PDF layout option from
                // RepDetail.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", ref designercontrol, RepDetail.OtherLayoutToPDF);

                // Giv designeren rapporten
                designercontrol.Report = report;

                if (go_is_true)
                {
                    // Giv designeren rapporten
                    designercontrol.Report = report;
                    DBKassekladde dbApi = new DBKassekladde();

                    // Journal lines for the given journal id are fetched as a DataTable. The row
                    // set comes from GetKladde_on_id.
                    DataTable dtKladdeData = dbApi.GetKladde_on_id(kassekladde_id);

                    // Skaf moms korttekst
                    dtKladdeData.Columns.Add("vat_short_code", typeof(string));

                    // The vat_short_code column is added before this loop, so every row has it. A
                    // tax_code that is DBNull or empty becomes "" through Convert.ToString, fails
                    // TryParse, stays 0 and leaves the column as DBNull. For example, "3" parses
                    // to 3 and is looked up.
                    foreach (DataRow dRow in dtKladdeData.Rows)
                    {
                        int.TryParse(Convert.ToString(dRow["tax_code"]), out int kp_TaxCode);
                        if (kp_TaxCode > 0)
                        {
                            // The first cached VAT code whose id equals the row's code supplies
                            // the short code. The cached list is fetched again for each row that
                            // has a code.
                            var momsCode = InMemoryLists.VatCodes().Where(w => w.id == kp_TaxCode).FirstOrDefault().vat_short_code;
                            dRow["vat_short_code"] = momsCode;
                        }
                    }

                    // Firma oplysninger til aktuelle rapportsprog
                    List<FIRMINFO> _CompanyInfo = new List<FIRMINFO>();
                    _CompanyInfo.Add(InMemoryLists.CompanyInfo());

                    // Tilføj datakilder til rapporten (lokalisering sker via SQL-Funktioner og Table-Valued funktioner, (nær verden))
                    report.RegisterData(ListConverter.ListConverter_ToDataTable(_CompanyInfo), "Firmaoplysninger");
                    // The table with the added vat_short_code column is registered as
                    // "Kassekladde", the name this layout binds its lines to.
                    report.RegisterData(dtKladdeData, "Kassekladde");
                    report.RegisterData(InMemoryLists.VatCodes(), "MomsKoder");

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Kassekladde").Enabled = true;
                    report.GetDataSource("MomsKoder").Enabled = true;

                    // The journal layouts receive the connection string as the GLOBEDATA
                    // parameter, not as DataConnection.
                    report.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);

                    // Sæt parameter værdier i rapporten
                    report.Report.SetParameterValue("pDebet", debet);
                    report.Report.SetParameterValue("pKredit", kredit);
                    report.Report.SetParameterValue("pBalance", balance);

                    // The nine account slots are passed as four parameter groups. For each slot n,
                    // pKonton takes konton, pKontonf takes konton_før, pKontonb takes konton_bev
                    // and pKontone takes konton_efter. These names must match the layout's
                    // parameters.
                    report.Report.SetParameterValue("pKonto1", konto1);
                    report.Report.SetParameterValue("pKonto2", konto2);
                    report.Report.SetParameterValue("pKonto3", konto3);
                    report.Report.SetParameterValue("pKonto4", konto4);
                    report.Report.SetParameterValue("pKonto5", konto5);
                    report.Report.SetParameterValue("pKonto6", konto6);
                    report.Report.SetParameterValue("pKonto7", konto7);
                    report.Report.SetParameterValue("pKonto8", konto8);
                    report.Report.SetParameterValue("pKonto9", konto9);

                    // The f-suffixed parameters carry the _før amounts for slots 1 to 9.
                    report.Report.SetParameterValue("pKonto1f", konto1_før);
                    report.Report.SetParameterValue("pKonto2f", konto2_før);
                    report.Report.SetParameterValue("pKonto3f", konto3_før);
                    report.Report.SetParameterValue("pKonto4f", konto4_før);
                    report.Report.SetParameterValue("pKonto5f", konto5_før);
                    report.Report.SetParameterValue("pKonto6f", konto6_før);
                    report.Report.SetParameterValue("pKonto7f", konto7_før);
                    report.Report.SetParameterValue("pKonto8f", konto8_før);
                    report.Report.SetParameterValue("pKonto9f", konto9_før);

                    // The b-suffixed parameters carry the _bev amounts for slots 1 to 9.
                    report.Report.SetParameterValue("pKonto1b", konto1_bev);
                    report.Report.SetParameterValue("pKonto2b", konto2_bev);
                    report.Report.SetParameterValue("pKonto3b", konto3_bev);
                    report.Report.SetParameterValue("pKonto4b", konto4_bev);
                    report.Report.SetParameterValue("pKonto5b", konto5_bev);
                    report.Report.SetParameterValue("pKonto6b", konto6_bev);
                    report.Report.SetParameterValue("pKonto7b", konto7_bev);
                    report.Report.SetParameterValue("pKonto8b", konto8_bev);
                    report.Report.SetParameterValue("pKonto9b", konto9_bev);

                    // The e-suffixed parameters carry the _efter amounts for slots 1 to 9.
                    report.Report.SetParameterValue("pKonto1e", konto1_efter);
                    report.Report.SetParameterValue("pKonto2e", konto2_efter);
                    report.Report.SetParameterValue("pKonto3e", konto3_efter);
                    report.Report.SetParameterValue("pKonto4e", konto4_efter);
                    report.Report.SetParameterValue("pKonto5e", konto5_efter);
                    report.Report.SetParameterValue("pKonto6e", konto6_efter);
                    report.Report.SetParameterValue("pKonto7e", konto7_efter);
                    report.Report.SetParameterValue("pKonto8e", konto8_efter);
                    report.Report.SetParameterValue("pKonto9e", konto9_efter);

                    // The active standard currency is passed so the layout can label amounts with
                    // it.
                    report.Report.SetParameterValue("StdValuta", GlobalVar.ActiveStdValuta);

                    // The layout is refreshed only after all data and parameters are set, just
                    // before Prepare.
                    designercontrol.RefreshLayout();

                    // Output happens only when Prepare succeeds. Otherwise the method returns
                    // false and nothing is shown.
                    if (report != null && report.Prepare())
                    {
                        // The report goes to the target read from GlobalVar at entry, with
                        // RepDetail passed along.
                        ReportFunctions.OutPutReport_Mdi(report, OutPutReportTo, RepDetail);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return result;
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The log entry tags this method with "#FULL" and uses the same time-string key as
                // the other methods.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKasseKladde (#FULL)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Kassekladde med alle posteringer
        /// </summary>
        public bool PrintKasseKladdeBogf(decimal debet, decimal kredit, decimal balance,
                                         string konto1, decimal konto1_før, decimal konto1_bev, decimal konto1_efter,
                                         string konto2, decimal konto2_før, decimal konto2_bev, decimal konto2_efter,
                                         string konto3, decimal konto3_før, decimal konto3_bev, decimal konto3_efter,
                                         string konto4, decimal konto4_før, decimal konto4_bev, decimal konto4_efter,
                                         string konto5, decimal konto5_før, decimal konto5_bev, decimal konto5_efter,
                                         string konto6, decimal konto6_før, decimal konto6_bev, decimal konto6_efter,
                                         string konto7, decimal konto7_før, decimal konto7_bev, decimal konto7_efter,
                                         string konto8, decimal konto8_før, decimal konto8_bev, decimal konto8_efter,
                                         string konto9, decimal konto9_før, decimal konto9_bev, decimal konto9_efter,
                                         int numberofcopies, int kassekladde_id, ReportDetailData RepDetail)
        {
            // Every step from here mirrors PrintKasseKladde, including the output target read from
            // GlobalVar on entry. A change to parameter or source names in one method has to be
            // repeated in the other.
            RepOutputType OutPutReportTo = (RepOutputType)GlobalVar.PrintOutputTo;
            bool result = false;
            bool go_is_true = true;

            try
            {
                Report report = new Report();
                DesignerControl designercontrol = new DesignerControl();

                // The layout is resolved through GenerateReport in the same way as the other
                // journal print, with the "dk" language.
                ReportFunctions.GenerateReport(ref report, RepDetail.ReportName, RepDetail.ReportType, RepDetail.FileInUse, "dk", ref designercontrol, RepDetail.OtherLayoutToPDF);


                // Giv designeren rapporten
                designercontrol.Report = report;

                if (go_is_true)
                {
                    // Giv designeren rapporten
                    designercontrol.Report = report;
                    DBKassekladde dbApi = new DBKassekladde();

                    // The only data difference from PrintKasseKladde is that the lines come from
                    // GetKasseKladdeBogf_on_id for the given journal id.
                    DataTable dtKladdeData = dbApi.GetKasseKladdeBogf_on_id(kassekladde_id);

                    // Skaf moms korttekst
                    dtKladdeData.Columns.Add("vat_short_code", typeof(string));

                    // As in PrintKasseKladde, a tax_code that is missing, not numeric or not above
                    // 0 leaves vat_short_code as DBNull.
                    foreach (DataRow dRow in dtKladdeData.Rows)
                    {
                        int.TryParse(Convert.ToString(dRow["tax_code"]), out int kp_TaxCode);
                        if (kp_TaxCode > 0)
                        {
                            // The first cached VAT code with a matching id supplies the short code
                            // shown on the line.
                            var momsCode = InMemoryLists.VatCodes().Where(w => w.id == kp_TaxCode).FirstOrDefault().vat_short_code;
                            dRow["vat_short_code"] = momsCode;
                        }
                    }

                    // Firma oplysninger til aktuelle rapportsprog
                    List<FIRMINFO> _CompanyInfo = new List<FIRMINFO>();
                    _CompanyInfo.Add(InMemoryLists.CompanyInfo());

                    // Tilføj datakilder til rapporten (lokalisering sker via SQL-Funktioner og Table-Valued funktioner, (nær verden))
                    report.RegisterData(ListConverter.ListConverter_ToDataTable(_CompanyInfo), "Firmaoplysninger");
                    // The source name "Kassekladde" is shared with PrintKasseKladde, so one layout
                    // design can bind to either method's data.
                    report.RegisterData(dtKladdeData, "Kassekladde");
                    report.RegisterData(InMemoryLists.VatCodes(), "MomsKoder");

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Kassekladde").Enabled = true;
                    report.GetDataSource("MomsKoder").Enabled = true;

                    // The connection string is passed as GLOBEDATA, as in the other journal print.
                    report.SetParameterValue("GLOBEDATA", GlobalVar.ConnectionString);

                    // Sæt parameter værdier i rapporten
                    report.Report.SetParameterValue("pDebet", debet);
                    report.Report.SetParameterValue("pKredit", kredit);
                    report.Report.SetParameterValue("pBalance", balance);

                    // The slot parameters use the same pKonton, f, b and e naming as
                    // PrintKasseKladde.
                    report.Report.SetParameterValue("pKonto1", konto1);
                    report.Report.SetParameterValue("pKonto2", konto2);
                    report.Report.SetParameterValue("pKonto3", konto3);
                    report.Report.SetParameterValue("pKonto4", konto4);
                    report.Report.SetParameterValue("pKonto5", konto5);
                    report.Report.SetParameterValue("pKonto6", konto6);
                    report.Report.SetParameterValue("pKonto7", konto7);
                    report.Report.SetParameterValue("pKonto8", konto8);
                    report.Report.SetParameterValue("pKonto9", konto9);

                    report.Report.SetParameterValue("pKonto1f", konto1_før);
                    report.Report.SetParameterValue("pKonto2f", konto2_før);
                    report.Report.SetParameterValue("pKonto3f", konto3_før);
                    report.Report.SetParameterValue("pKonto4f", konto4_før);
                    report.Report.SetParameterValue("pKonto5f", konto5_før);
                    report.Report.SetParameterValue("pKonto6f", konto6_før);
                    report.Report.SetParameterValue("pKonto7f", konto7_før);
                    report.Report.SetParameterValue("pKonto8f", konto8_før);
                    report.Report.SetParameterValue("pKonto9f", konto9_før);

                    report.Report.SetParameterValue("pKonto1b", konto1_bev);
                    report.Report.SetParameterValue("pKonto2b", konto2_bev);
                    report.Report.SetParameterValue("pKonto3b", konto3_bev);
                    report.Report.SetParameterValue("pKonto4b", konto4_bev);
                    report.Report.SetParameterValue("pKonto5b", konto5_bev);
                    report.Report.SetParameterValue("pKonto6b", konto6_bev);
                    report.Report.SetParameterValue("pKonto7b", konto7_bev);
                    report.Report.SetParameterValue("pKonto8b", konto8_bev);
                    report.Report.SetParameterValue("pKonto9b", konto9_bev);

                    report.Report.SetParameterValue("pKonto1e", konto1_efter);
                    report.Report.SetParameterValue("pKonto2e", konto2_efter);
                    report.Report.SetParameterValue("pKonto3e", konto3_efter);
                    report.Report.SetParameterValue("pKonto4e", konto4_efter);
                    report.Report.SetParameterValue("pKonto5e", konto5_efter);
                    report.Report.SetParameterValue("pKonto6e", konto6_efter);
                    report.Report.SetParameterValue("pKonto7e", konto7_efter);
                    report.Report.SetParameterValue("pKonto8e", konto8_efter);
                    report.Report.SetParameterValue("pKonto9e", konto9_efter);

                    // The standard currency comes from GlobalVar.ActiveStdValuta at print time.
                    report.Report.SetParameterValue("StdValuta", GlobalVar.ActiveStdValuta);

                    designercontrol.RefreshLayout();

                    // Prepare has to succeed before any output. Otherwise false is returned.
                    if (report != null && report.Prepare())
                    {
                        ReportFunctions.OutPutReport_Mdi(report, OutPutReportTo, RepDetail);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return result;
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The log entry names this method so its failures can be told apart from those of
                // PrintKasseKladde.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs PrintKasseKladdeBogf (#FULL)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// A property bag for a single account row with an account number, description, type, tax
        /// code with description, in and out amounts, and an OffsetAccount flag that defaults to
        /// false.
        /// </summary>
        private class TaxSettlementDetail
        {
            public int account_no { get; set; }
            public string description { get; set; }
            public string type { get; set; }
            public int tax_code { get; set; }
            public string tax_code_description { get; set; }
            public bool OffsetAccount { get; set; } = false;
            public decimal In { get; set; }
            public decimal Out { get; set; }
        }

        /// <summary>
        /// A property bag for summed rows: amount and VAT sums per item group, VAT type and tax
        /// code, plus the account and offset account numbers and the tax code's geographic and
        /// product-or-service values.
        /// </summary>
        private class TaxSettlementList
        {
            public string ItemGroup { get; set; }
            public int VatType { get; set; }
            public int InReport { get; set; }
            public decimal AmountSum { get; set; }
            public decimal VatAmountSum { get; set; }
            public int AccountNo { get; set; }
            /// <summary>
            /// OffsetAccount starts as false, so only rows that set it explicitly are marked.
            /// </summary>
            public bool OffsetAccount { get; set; } = false;
            public int OffSetAccountNo { get; set; }
            public int TaxCode { get; set; }
            public string TaxCodeShortDescription { get; set; }
            public string TaxCodeDescription { get; set; }
            public int TaxCodeGeoGraphic { get; set; }
            public int TaxCodeProductService { get; set; }
        }

        /// <summary>
        /// A property bag for single finance lines. Date, ItemNumber, Amount, VatAmount, TransAkt
        /// and VatCode are nullable, so a line may leave them unset.
        /// </summary>
        private class TaxSettlementFinanceItemList
        {
            public string ItemGroup { get; set; }
            public int VatType { get; set; }
            public int InReport { get; set; }
            public DateTime? Date { get; set; }
            public int? ItemNumber { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// AccountNo is a string here, whereas the other two classes store account numbers as
            /// int.
            /// </summary>
            public string AccountNo { get; set; }
            public decimal? Amount { get; set; }
            public decimal? VatAmount { get; set; }
            public string Currency { get; set; }
            public string PostType { get; set; }
            public long? TransAkt { get; set; }
            public int? VatCode { get; set; }
        }
    }
}
