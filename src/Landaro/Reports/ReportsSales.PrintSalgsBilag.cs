/*
 * Builds and outputs a FastReport print of a sales document. PrintSalgsBilag works from a stored
 * invoice header and its lines, and PrintSalgsBilagFlow works from the temporary header and line
 * tables. Both read the header first, then the debtor and its payment record, the countries, the
 * inventory transactions and the products used on the lines. Both reshape the lines in memory when
 * the header asks for a one-line summary print, then fill the report layout and register every
 * table under a fixed data source name. They end with copy titles, the DocType parameter and the
 * copy count before output. Both methods share the class's _runWaitForm field and _reporttype.
 * PrintSalgsBilag can also hand the prepared report to the global print queue instead of printing
 * it.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.BusinessLogic;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Design.StandardDesigner;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {

        /// <summary>
        /// Print salgsbilag udskrift.
        /// </summary>
        public bool PrintSalgsBilag(
                    ReportDetailData RepDetail,
                    Int32 FakHvd_id, 
                    Int32 numberofcopies, 
                    string _shortlang, 
                    bool show_loader,
                    SqlDataAdapter da,
                    bool AddToQueue)
        {
            //Declaring a FastReport local report
            Report report = new Report();
            // The designer is passed by ref into GenerateReport together with the report and is
            // refreshed once the report is prepared.
            DesignerControl designer = new DesignerControl();
            Boolean success = false;
            // Tracks whether the wait form is open, so that the catch block only closes a form
            // this call opened and has not closed yet.
            bool loaderShown = false;

            try
            {

                DataTable fakhvd = new DataTable("FAKHVD");

                //Finding fak record
                fakhvd = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);

                //Finding fakline records
                DataTable faklin   = new DataTable("FAKLIN");
                faklin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);

                //Henter transakt op
                Int64 transakt = 0;
                // Row 0 is read with no check that a row exists. An id with no header row makes
                // this throw, and the outer catch turns that into a message and a false result. A
                // TransAkt value that cannot be parsed leaves transakt at 0, which then drives the
                // inventory lookup below.
                Int64.TryParse(fakhvd.Rows[0]["TransAkt"].ToString(), out transakt);

                //Finding bilagsType
                ReportDocTyper bilagsType = new ReportDocTyper();
                // int.Parse throws on an empty or non-numeric BilagsType, which ends the method
                // through the outer catch. Casting to the enum accepts any integer, so
                // GetDescription decides the text used for the loader and for the title choice
                // further down.
                bilagsType = (ReportDocTyper)int.Parse(fakhvd.Rows[0]["BilagsType"].ToString());
                string _doc_type = SystemEnums.GetDescription(bilagsType);

                //if loading control - start
                if (show_loader == true)
                {
                    // The form is stored in the shared field, so it must be closed and disposed on
                    // every path once it is shown. The success path closes it before output and
                    // the catch closes it on failure.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    loaderShown = true;
                    _runWaitForm.SetLoaderText("Generere " + _doc_type + " UDSKRIFT.", 200);
                }

                //Finding Countries
                DataTable countries = new DataTable("Countries");
                countries = db_addresses_func.get_all_countries(da);

                //Finding Debitor
                Int32 IndbetalID   = 0;
                DataTable DebIndbetal = new DataTable("DebIndbetal");
                // Starts as an empty table with the DebIndbetal schema, so the report always gets
                // a data source even when the debtor has no payment record.
                DebIndbetal = db_get_empty_tables_func.get_empty_table(da, "DebIndbetal");

                DataTable debitor = new DataTable("Debitor");

                // Debtor data is only looked up when exactly one header row came back. Any other
                // count registers an empty Debitor table.
                if (fakhvd.Rows.Count == 1)
                {
                    try
                    {
                            // A header without a customer number leaves debitor as the schema-less
                            // table created above, not the empty-schema one.
                            if (!(fakhvd.Rows[0]["FakKundeNr"] == DBNull.Value))
                            {
                                debitor = db_debitor_func.get_debitor_by_debitor_no(fakhvd.Rows[0]["FakKundeNr"].ToString(), da);

                                if (debitor.Rows.Count == 1)
                                {
                                    //Finding IndbetalID
                                    IndbetalID = 0;
                                    // The payment record is only loaded when exactly one debtor
                                    // matched and that debtor has an IndBetalingsId. Otherwise the
                                    // empty DebIndbetal table stays in place.
                                    if (!(debitor.Rows[0]["IndBetalingsId"] == DBNull.Value))
                                    {
                                        Int32.TryParse(debitor.Rows[0]["IndBetalingsId"].ToString(), out IndbetalID);
                                        DebIndbetal = db_debitor_func.get_debitor_indbetal_by_id(IndbetalID, da);
                                    }
                                }
                            }
                    }
                    catch
                    {
                        // Any failure while loading the debtor or its payment record is swallowed
                        // here, and the debtor is replaced by an empty table. DebIndbetal keeps
                        // whatever it held when the failure happened.
                        debitor = db_get_empty_tables_func.get_empty_table(da, "Debitor");
                    }
                }
                else
                {
                    debitor = db_get_empty_tables_func.get_empty_table(da, "Debitor");
                }

                //InvenTransactions
                DataTable invenTransactions = new DataTable("InvenTransactions");
                // Looks up inventory transactions by the header's TransAkt value parsed above.
                invenTransactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(da, transakt);


                #region Lav betalings detail linje ud fra "is_not_detail_invoice"

                bool is_not_detail_invoice = false;
                // These four header fields only matter when is_not_detail_invoice is true. Each
                // TryParse leaves its default value (false, zero, the default DateTime) when the
                // field is null or cannot be parsed.
                Boolean.TryParse(fakhvd.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);

                decimal amount_not_detail_invoice = 0.00m;
                decimal.TryParse(fakhvd.Rows[0]["not_detail_line_amount"].ToString(), out amount_not_detail_invoice);

                DateTime date_not_detail_invoice = new DateTime();
                DateTime.TryParse(fakhvd.Rows[0]["not_detail_line_date"].ToString(), out date_not_detail_invoice);

                string text_not_detail_invoice = "";
                text_not_detail_invoice = fakhvd.Rows[0]["not_detail_line_text"].ToString();

                // A summary print replaces every priced line with one line that carries the
                // header's summary amount, text and date. Only the note and sub lines are kept
                // after it.
                if (is_not_detail_invoice == true)
                {
                    // Copying and then clearing keeps the FAKLIN schema with no rows, so the
                    // summary line and the kept lines can be added with the same columns.
                    DataTable tmpdt = faklin.Copy();
                    tmpdt.Rows.Clear();

                    // The sign of the amount is carried by the quantity, and the price stays
                    // positive. For example, 500 gives quantity 1 at 500, while -250 gives
                    // quantity -1 at 250, so both keep the same line total as the header amount.
                    if (amount_not_detail_invoice >= 0.00m)
                    {
                        BookingFuncs bookingFuncs = new BookingFuncs();
                        bookingFuncs.insert_not_detail_invoice_line(
                               Landaro.Parameters.sales_settings.detail_print_item_no,
                               1.00m,
                               amount_not_detail_invoice,
                               amount_not_detail_invoice,
                               text_not_detail_invoice,
                               date_not_detail_invoice,
                               fakhvd,
                               ref tmpdt);
                    }
                    else if (amount_not_detail_invoice < 0.00m)
                    {
                        BookingFuncs bookingFuncs = new BookingFuncs();
                        bookingFuncs.insert_not_detail_invoice_line(
                               Landaro.Parameters.sales_settings.detail_print_item_no,
                               -1.00m,
                               amount_not_detail_invoice * -1,
                               amount_not_detail_invoice * -1,
                               text_not_detail_invoice,
                               date_not_detail_invoice,
                               fakhvd,
                               ref tmpdt);
                    }


                    //Tilfæjer alle note og sub linjer
                    foreach (DataRow row in faklin.Rows)
                    {
                        line_type_more lin_type_more = new line_type_more();
                        int _lin_type_more = 0;

                        Int32.TryParse(row["line_type_more"].ToString(), out _lin_type_more);
                        lin_type_more = (line_type_more)_lin_type_more;

                        // Normal lines and kursus_forside lines are dropped because the summary
                        // line replaces them. Any other line_type_more value is copied after the
                        // summary line, in its original order. A value that cannot be parsed
                        // becomes 0 and is then compared like any other value.
                        if (lin_type_more != line_type_more.normal_line && lin_type_more != line_type_more.kursus_forside)
                        {
                            DataRow newRow = tmpdt.NewRow();
                            // A row that belongs to faklin cannot be added to tmpdt, so a new row
                            // is made and given a copy of the values.
                            newRow.ItemArray = row.ItemArray.Clone() as object[];
                            tmpdt.Rows.Add(newRow);
                        }
                    }

                    //Sætter den nye linje ind i fakurlinjerne
                    faklin = tmpdt.Copy();

                }

                #endregion

                //Finding VareNr
                List<string> VareNrList = new List<string>();

                // Collects the distinct product numbers from the final line set, in order of first
                // appearance. A summary print therefore fetches the summary item instead of the
                // original items.
                foreach (DataRow row in faklin.Rows)
                {
                    var valueVareNr = row["VareNr"];
                    string VareNr = Convert.ToString(valueVareNr);

                    // List.Contains is a linear scan, so this is quadratic in the number of lines.
                    // Duplicates are skipped, so each number is passed only once to
                    // get_product_by_no_list.
                    if (!VareNrList.Contains(VareNr))
                        VareNrList.Add(VareNr);
                }


                //Finding Vare
                DataTable vare = db_products_func.get_product_by_no_list(VareNrList, da);

                //Generating the report
                ReportFunctions.GenerateReport(ref report,
                                               RepDetail.ReportName,
                                               _reporttype,
                                               RepDetail.FileInUse,
                                               _shortlang,
                                               ref designer,
                                               RepDetail.OtherLayoutToPDF,
                                               false);

                //Getting Firminformations from Cache
                List<FIRMINFO> fiList = new List<FIRMINFO>();
                // The company info comes from the in-memory cache and is wrapped in a one-item
                // list, because ListConverter_ToDataTable needs a list to build the single-row
                // Firmaoplysninger table.
                fiList.Add(InMemoryLists.CompanyInfo());

                //Register data tables
                report.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(fiList), "Firmaoplysninger");
                // These names must match the data sources in the loaded layout, because the next
                // block looks each one up by the same name to enable it.
                report.RegisterData(fakhvd, "Fakturahoved");
                report.RegisterData(faklin, "Fakturalinjer");
                report.RegisterData(debitor, "Debitor");
                report.RegisterData(countries, "Countries");
                report.RegisterData(vare, "Vare");
                report.RegisterData(invenTransactions, "InvenTransactions");
                report.RegisterData(DebIndbetal, "DebIndbetal");

                //Enable data datasources
                report.GetDataSource("Firmaoplysninger").Enabled = true;
                report.GetDataSource("Fakturahoved").Enabled = true;
                report.GetDataSource("Fakturalinjer").Enabled = true;
                report.GetDataSource("Debitor").Enabled = true;
                report.GetDataSource("Countries").Enabled = true;
                report.GetDataSource("Vare").Enabled = true;
                report.GetDataSource("InvenTransactions").Enabled = true;
                report.GetDataSource("DebIndbetal").Enabled = true;

                //Preparing the report
                report.Prepare();

                //Setting up different doctypes
                string[] _copyNames = new string[3];
                // Holds the title that goes into the DocType parameter. It is only set when the
                // document type is faktura or kreditnota.
                string _doc_build_tyoe = "";


                // The type text comes from the enum description and is compared in lower case, so
                // the case of the description does not matter.
                if (_doc_type.ToLower() == "faktura")
                {
                    // Ialt is cast straight to decimal, so a null or non-decimal total throws and
                    // ends the method through the outer catch. A total of exactly 0 counts as an
                    // invoice here.
                    if ((decimal)fakhvd.Rows[0]["Ialt"] >= 0m)
                    {
                        _copyNames[0] = _doc_type;
                        _copyNames[1] = _doc_type;
                        _copyNames[2] = _doc_type + " KOPI";
                        
                        _doc_build_tyoe = "Faktura";
                    }
                    else
                    {
                        // An invoice with a negative total prints as a credit note. For example,
                        // Ialt -100 gives the titles KREDITNOTA, KREDITNOTA and KREDITNOTA KOPI,
                        // and Kreditnota as DocType.
                        _copyNames[0] = "KREDITNOTA";
                        _copyNames[1] = "KREDITNOTA";
                        _copyNames[2] = "KREDITNOTA KOPI";
                        
                        _doc_build_tyoe = "Kreditnota";
                    }
                }
                else if (_doc_type.ToLower() == "kreditnota")
                {
                    // A credit note with a total of zero or more prints under the invoice titles.
                    // In this branch all three copy names are set.
                    if ((decimal)fakhvd.Rows[0]["Ialt"] < 0m)
                    {
                        _copyNames[0] = _doc_type;
                        _copyNames[1] = _doc_type;
                        _copyNames[2] = _doc_type + " KOPI";
                        
                        _doc_build_tyoe = "Kreditnota";
                    }
                    else
                    {
                        // Here the titles are fixed upper-case text, not the type description, so
                        // they read FAKTURA whatever case the description uses.
                        _copyNames[0] = "FAKTURA";
                        _copyNames[1] = "FAKTURA";
                        _copyNames[2] = "FAKTURA KOPI";
                        
                        _doc_build_tyoe = "Faktura";
                    }
                }

                // FastReport takes the copy name for each printed copy from this array, so the
                // third copy and later carry the KOPI title.
                report.PrintSettings.CopyNames = _copyNames;
                // FirstCharToUpper is applied to the already-capitalised Faktura or Kreditnota
                // before it is passed to the report as DocType.
                report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(_doc_build_tyoe));
                // The requested copy count is applied on top of the copy titles set above.
                report.PrintSettings.Copies = numberofcopies;

                designer.RefreshLayout();

                if (show_loader == true)
                {
                    // The wait form is closed before output, so that the output step (a preview
                    // window, for example) is not covered by the loader. Clearing loaderShown
                    // keeps the catch from closing it a second time.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    loaderShown = false;
                }

                // The output target is the global setting cast to RepOutputType. The caller cannot
                // choose it per call.
                RepOutputType _outputTo = (RepOutputType)GlobalVar.PrintOutputTo;

                // When queuing, the prepared report is handed over in the settings object and
                // returned at once with true. Output happens later, wherever the queue is
                // processed.
                if (AddToQueue == true)
                {
                    //Adds the report to the print queue.
                    ReportOutputClass.OutputSettings _RepOutSetting = new ReportOutputClass.OutputSettings
                    {
                        ThisReport = report,
                        OutputType = _outputTo,
                        ReportDetail = RepDetail,
                        FileName_identification = "",
                        ShowMessageBox = true
                    };
                    // The queue keeps a reference to this report. The report is not disposed here,
                    // because the queue still needs it.
                    GlobalVar.ReportPrintQueue.Add(_RepOutSetting);
                    return true;
                }
                else
                {

                    if (report != null)
                    {

                        // Sends the prepared report to the selected target. The same
                        // ReportDetailData used to load the layout is passed along.
                        ReportFunctions.OutPutReport_Mdi(report, _outputTo, RepDetail);

                        success = true;
                    }
                    else
                        success = false;

                    success = true;
                }

            }
            catch (Exception ex)
            {
                // The wait form is closed only when it was created here and is still open.
                if (show_loader == true && loaderShown)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                // The user sees the exception message, and the full exception is passed to the
                // error log with the method tag.
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The timestamp is made file-name friendly: slashes and spaces become underscores
                // and colons are dropped. The exact text depends on the current culture's date
                // format.
                Log_files.Error_log_email(
                                "TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "ReportEditor.cs PrintSalgsBilag (#SalgsBilag)",
                                ex,
                                "");
 
                success = false;
            }

            // The queue path returns early with true. All other paths reach this line with the
            // value set in the try or the catch.
            return success;
        }


        /// <summary>
        /// Prints a document from the temporary header and line tables, using doc_title for the
        /// copy titles and DocType, and _tilbudsNr as the TilbudNr parameter. Unlike
        /// PrintSalgsBilag, it always shows the wait form and has no queue option. It can also add
        /// an excise tax line and raise the header subtotals by that tax. When
        /// use_global_printOutTo is false, it prints with report.Print() instead of the global
        /// output route. It returns true after output and false when an exception is caught.
        /// </summary>
        public bool PrintSalgsBilagFlow(
                    ReportDetailData RepDetail,
                    Int32 FakHvd_tmp_id, 
                    Int32 _tilbudsNr, 
                    Int32 numberofcopies, 
                    string _shortlang, 
                    string doc_title,
                    bool use_global_printOutTo)

        {
            // One connection serves every lookup in this method through its adapter, and the using
            // block releases it on all return paths.
            using (db_conn connection = new db_conn())
            {
                //Declaring a FastReport local report
                Report report = new Report();
                DesignerControl designer = new DesignerControl();

                //Loading settings
                sales_settings.get_settings(GlobalVar.ActiveId, 0,  GlobalVar._CurrentUserId);
                
                // Settings must be loaded before the try body, because it reads
                // detail_print_item_no, excise_tax_caculate and excise_tax_item_no from
                // sales_settings.
                try
                {
                    //if loading control - start
                    _runWaitForm = new WaitFormSmall();
                    // Unlike PrintSalgsBilag, the loader is always shown, and the text uses the
                    // report name rather than the document type.
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Generere " + RepDetail.ReportName + " UDSKRIFT.", 200);

                    //FAKHVD_tmp
                    DataTable fakhvd = new DataTable("FAKHVD_TMP");
                    fakhvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, connection.da);

                    //Annexe Id
                    int annexeID = 0;
                    // Row 0 is read with no row check. A temporary id with no header row throws
                    // here, and the catch reports it and returns false. A null or non-numeric
                    // BilagsNr leaves annexeID at 0.
                    if (!(fakhvd.Rows[0]["BilagsNr"] == DBNull.Value))
                        Int32.TryParse(fakhvd.Rows[0]["BilagsNr"].ToString(), out annexeID);

                    //DebitorNo
                    string debitorNo = "";
                    // debitorNo keeps its initial empty value when the header has no customer
                    // number. It is used only for the inventory lookup below.
                    if (!(fakhvd.Rows[0]["FakKundeNr"] == DBNull.Value))
                        debitorNo = fakhvd.Rows[0]["FakKundeNr"].ToString();

                    //FAKLIN_tmp
                    DataTable faklin = new DataTable("FAKLIN_TMP");
                    faklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, connection.da);

                    //Finding Countries
                    DataTable countries = new DataTable("Countries");
                    countries = db_addresses_func.get_all_countries(connection.da);

                    //Finding Debitor
                    Int32 IndbetalID    = 0;
                    DataTable DebIndbetal   = new DataTable("DebIndbetal");
                    // The empty table with the payment record schema stays registered unless
                    // exactly one debtor with an IndBetalingsId is found below.
                    DebIndbetal = db_get_empty_tables_func.get_empty_table(connection.da, "DebIndbetal");
                    
                    DataTable debitor = new DataTable("Debitor");

                    // Same debtor rules as in PrintSalgsBilag: exactly one header row, a customer
                    // number, and exactly one matching debtor before the payment record is loaded.
                    if (fakhvd.Rows.Count == 1)
                    {
                        try
                        {
                            if (!(fakhvd.Rows[0]["FakKundeNr"] == DBNull.Value))
                            {
                                debitor = db_debitor_func.get_debitor_by_debitor_no(fakhvd.Rows[0]["FakKundeNr"].ToString(), connection.da);

                                if (debitor.Rows.Count == 1)
                                {
                                    //Finding IndbetalID
                                    IndbetalID = 0;
                                    if (!(debitor.Rows[0]["IndBetalingsId"] == DBNull.Value))
                                    {
                                        Int32.TryParse(debitor.Rows[0]["IndBetalingsId"].ToString(), out IndbetalID);
                                        DebIndbetal = db_debitor_func.get_debitor_indbetal_by_id(IndbetalID, connection.da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any lookup failure falls back to an empty Debitor table instead of
                            // ending the print.
                            debitor = db_get_empty_tables_func.get_empty_table(connection.da, "Debitor");
                        }
                    }
                    else
                    {
                        debitor = db_get_empty_tables_func.get_empty_table(connection.da, "Debitor");
                    }

                    //InvenTransactions
                    DataTable invenTransactions = new DataTable("InvenTransactions");
                    // Inventory transactions are looked up by document number and customer number
                    // here, not by TransAkt as in PrintSalgsBilag.
                    invenTransactions = db_inven_transactions_func.get_inven_transactions_by_annex_no(connection.da, annexeID, debitorNo, 0, 3);

                    int fakhvd_count = fakhvd.Rows.Count;

                    int faklin_count = faklin.Rows.Count;

                    var annexeValue = fakhvd.Rows[0]["BilagsNr"];
                    string annexe_no = annexeValue.ToString();

                    //Er udskrift bilag
                    bool is_not_detail_invoice = false;
                    // As in PrintSalgsBilag, each TryParse leaves its default when the field is
                    // null or cannot be parsed, and only a true flag changes the lines.
                    Boolean.TryParse(fakhvd.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);

                    decimal amount_not_detail_invoice = 0.00m;
                    decimal.TryParse(fakhvd.Rows[0]["not_detail_line_amount"].ToString(), out amount_not_detail_invoice);

                    DateTime date_not_detail_invoice = new DateTime();
                    DateTime.TryParse(fakhvd.Rows[0]["not_detail_line_date"].ToString(), out date_not_detail_invoice);

                    string text_not_detail_invoice = "";
                    text_not_detail_invoice = fakhvd.Rows[0]["not_detail_line_text"].ToString();

                    // The line set is collapsed into one summary line followed by the note and sub
                    // lines. This must run before the excise step, so that the excise line is
                    // added to the final set and is not dropped as a normal line.
                    if (is_not_detail_invoice == true)
                    {
                        DataTable tmpdt = faklin.Copy();
                        tmpdt.Rows.Clear();

                        // The quantity carries the sign and the amounts stay positive. For
                        // example, -80 becomes quantity -1 at 80.
                        if (amount_not_detail_invoice >= 0.00m)
                        {
                            BookingFuncs bookingFuncs = new BookingFuncs();
                            bookingFuncs.insert_not_detail_invoice_line(
                                   Landaro.Parameters.sales_settings.detail_print_item_no,
                                   1.00m,
                                   amount_not_detail_invoice,
                                   amount_not_detail_invoice,
                                   text_not_detail_invoice,
                                   date_not_detail_invoice,
                                   fakhvd,
                                   ref tmpdt);
                        }
                        else if (amount_not_detail_invoice < 0.00m)
                        {
                            BookingFuncs bookingFuncs = new BookingFuncs();
                            bookingFuncs.insert_not_detail_invoice_line(
                                   Landaro.Parameters.sales_settings.detail_print_item_no,
                                   -1.00m,
                                   amount_not_detail_invoice  * -1,
                                   amount_not_detail_invoice * -1,
                                   text_not_detail_invoice,
                                   date_not_detail_invoice,
                                   fakhvd,
                                   ref tmpdt);
                        }

                        //Tilfæjer alle note og sub linjer
                        foreach (DataRow row in faklin.Rows)
                        {
                            line_type_more lin_type_more = new line_type_more();
                            int _lin_type_more = 0;

                            Int32.TryParse(row["line_type_more"].ToString(), out _lin_type_more);
                            lin_type_more = (line_type_more)_lin_type_more;

                            // Normal and kursus_forside lines are left out. Every other line type
                            // is copied behind the summary line.
                            if (lin_type_more != line_type_more.normal_line && lin_type_more != line_type_more.kursus_forside)
                            {
                                DataRow newRow = tmpdt.NewRow();
                                newRow.ItemArray = row.ItemArray.Clone() as object[];
                                tmpdt.Rows.Add(newRow);
                            }
                        }

                        //Sætter den nye linje ind i fakurlinjerne
                        faklin = tmpdt.Copy();
                        
                    }


                    //Er udskrift afgive
                    if (Landaro.Parameters.sales_settings.excise_tax_caculate && Landaro.Parameters.sales_settings.excise_tax_item_no != "")
                    {
                        // The excise step only runs when excise calculation is switched on and an
                        // excise item number is set. The four header values default to 0 when they
                        // cannot be parsed.
                        decimal IalHvd = 0.00m;
                        Decimal.TryParse(fakhvd.Rows[0]["excise_tax_hvd"].ToString(), out IalHvd);

                        decimal IalRVHvd = 0.00m;
                        Decimal.TryParse(fakhvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out IalRVHvd);

                        decimal subHvd = 0.00m;
                        Decimal.TryParse(fakhvd.Rows[0]["subtotal"].ToString(), out subHvd);

                        decimal subRVHvd = 0.00m;
                        Decimal.TryParse(fakhvd.Rows[0]["subtotalRV"].ToString(), out subRVHvd);

                        // A line is only added when both excise amounts have the same sign. Zero
                        // or mixed signs add no line and leave the subtotals as they are.
                        if (IalHvd > 0m && IalRVHvd > 0m)
                        {

                            BookingFuncs.InsertAfgiftLinje(
                                    Landaro.Parameters.sales_settings.excise_tax_item_no,
                                    1.00m,
                                    IalHvd,
                                    IalRVHvd,
                                    fakhvd,
                                    ref faklin);

                            // Both subtotals grow by the signed excise amount. For example,
                            // subtotal 1000 with excise 50 becomes 1050. DataRow column lookup
                            // ignores case when the name is unique, so Subtotal refers to the same
                            // column read above as subtotal.
                            fakhvd.Rows[0]["Subtotal"] = subHvd + IalHvd;
                            fakhvd.Rows[0]["SubtotalRV"] = subRVHvd + IalRVHvd;
                            // AcceptChanges marks the edited header row as unchanged in memory, so
                            // the new subtotals become its current values. Nothing here writes
                            // them back through the adapter.
                            fakhvd.AcceptChanges();
                          
                        }
                        else if (IalHvd < 0m && IalRVHvd < 0m)
                        {
                            
                            // For negative excise the line gets quantity -1 and positive amounts.
                            // For example, excise -50 gives quantity -1 at 50, and subtotal -1000
                            // becomes -1050.
                            BookingFuncs.InsertAfgiftLinje(
                                   Landaro.Parameters.sales_settings.excise_tax_item_no,
                                   -1.00m,
                                   IalHvd * -1,
                                   IalRVHvd * -1,
                                   fakhvd,
                                   ref faklin);

                            fakhvd.Rows[0]["Subtotal"] = subHvd + IalHvd;
                            fakhvd.Rows[0]["SubtotalRV"] = subRVHvd + IalRVHvd;
                            fakhvd.AcceptChanges();

                        }
                    }

                    //Finding VareNr
                    List<string> VareNrList = new List<string>();

                    // Product numbers are gathered after both the summary and excise steps, so the
                    // summary and excise items are included in the Vare table.
                    foreach (DataRow row in faklin.Rows)
                    {
                        var valueVareNr = row["VareNr"];
                        string VareNr = Convert.ToString(valueVareNr);

                        // Duplicates are skipped, so each product number is requested once.
                        if (!VareNrList.Contains(VareNr))
                            VareNrList.Add(VareNr);
                    }

                    //Finding Vare
                    DataTable vare = db_products_func.get_product_by_no_list(VareNrList, connection.da);

                    //Generating the report
                    ReportFunctions.GenerateReport(ref report, 
                                                   RepDetail.ReportName,
                                                   _reporttype, 
                                                   RepDetail.FileInUse, 
                                                   _shortlang, 
                                                   ref designer,
                                                   RepDetail.OtherLayoutToPDF,
                                                   false );

                    // Loads the employees that are not archived and exposes them to the layout as
                    // the Medarbejder data source.
                    DataTable medarbejder = DBMedarbejderFunc.GetMedarbejdere(active_status.Vis_kun_dem_der_ikke_er_arkiverede);

                    //copies
                    string[] _copyNames = new string[3];
                    // Every copy gets the document title.
                    _copyNames[0] = doc_title;
                    _copyNames[1] = doc_title;
                    _copyNames[2] = doc_title + " KOPI";

                    //Getting Firminformations from Cache
                    List<FIRMINFO> fiList = new List<FIRMINFO>();
                    // The company info is wrapped in a one-item list so that it becomes a
                    // single-row Firmaoplysninger table.
                    fiList.Add(InMemoryLists.CompanyInfo());

                    //Register data tables
                    report.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(fiList), "Firmaoplysninger");
                    report.RegisterData(fakhvd, "Fakturahoved");
                    report.RegisterData(faklin, "Fakturalinjer");
                    report.RegisterData(debitor, "Debitor");
                    report.RegisterData(countries, "Countries");
                    report.RegisterData(vare, "Vare");
                    report.RegisterData(invenTransactions, "InvenTransactions");
                    report.RegisterData(DebIndbetal, "DebIndbetal");
                    // This method adds a ninth data source, Medarbejder, to the eight that
                    // PrintSalgsBilag registers.
                    report.RegisterData(medarbejder, "Medarbejder");

                    report.GetDataSource("Firmaoplysninger").Enabled = true;
                    report.GetDataSource("Fakturahoved").Enabled = true;
                    report.GetDataSource("Fakturalinjer").Enabled = true;
                    report.GetDataSource("Debitor").Enabled = true;
                    report.GetDataSource("Countries").Enabled = true;
                    report.GetDataSource("Vare").Enabled = true;
                    report.GetDataSource("InvenTransactions").Enabled = true;
                    report.GetDataSource("DebIndbetal").Enabled = true;
                    report.GetDataSource("Medarbejder").Enabled = true;

                    report.PrintSettings.CopyNames = _copyNames;
                    // Both parameters are set before Prepare, so the layout can use DocType and
                    // TilbudNr while it is being prepared.
                    report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(doc_title));
                    report.SetParameterValue("TilbudNr", _tilbudsNr.ToString());
                    report.Prepare();

                    designer.RefreshLayout();


                    #region Print

                    
                            // The wait form is closed before output, so a preview or print dialog
                            // is not covered by the loader.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                    

                    // The number of copies is applied here, before output.
                    report.PrintSettings.Copies = numberofcopies;
                    
                    // The caller chooses between the global output setting and a direct print.
                    if (use_global_printOutTo)
                    {
                        // The global setting is cast to RepOutputType and decides where the
                        // prepared report goes.
                        RepOutputType _outputTo = (RepOutputType)GlobalVar.PrintOutputTo;

                        if (report != null)
                        {

                            // Same output route as PrintSalgsBilag, and the same ReportDetailData
                            // is passed on.
                            ReportFunctions.OutPutReport_Mdi(report, _outputTo, RepDetail);

                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        // Prints the prepared report directly with FastReport, using the copy
                        // count and copy titles set above.
                        report.Print();
                        return true;
                    }

                    


                    #endregion

                }
                catch (Exception ex)
                {
                    // Closes the shared wait form before the error message, so the message is not
                    // hidden behind the loader.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email(
                                    "TryCatch",
                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "ReportEditor.cs PrintSalgsBilagFlow (#FULL)",
                                    ex,
                                    "");

                    // The user has already seen the message and the error has been logged, so the
                    // caller only receives false.
                    return false;
                }
            }
        }
    }
}
