/*
 * Enriches a sales journal table with per-invoice revenue, cost and margin figures, prints a
 * twelve-month item sales statistic, and turns prepared FastReport reports into PDF or CSV files.
 * The journal builder reads each invoice head row, fetches its invoice lines through the same
 * database connection, sums them by item type and writes the totals back into columns it adds to
 * the head table. The PDF methods export to a per-company folder under the application directory,
 * read the file back as bytes for the database or document history, and delete it in a finally
 * block. GenerateReport loads a layout into a report and designer pair that the caller then fills
 * with data, and OutPutReport adds the company watermark before showing or printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using FastReport.Export.Pdf;
using FastReport;
using FastReport.Design;
using FastReport.Export;
using FastReport.Preview;
using System.IO;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using MenuToolLib;
using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;
using Landaro.Reports.RepData;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.BusinessLogic;
using GlobalCacheAll;
using GlobalFunctions = Landaro.Functions.GlobalFunctions;
using GlobalFormLib;
using LandaroCache;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Resources;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;


namespace Landaro.Reports
{
    public partial class report_classes
    {
        #region get data
        /// <summary>
        /// Returns true only when the journal has at least one row and every row was processed; an
        /// empty journal or any exception gives false. The table is passed by ref so that, when the
        /// caller passes null, the freshly queried journal is handed back to it; a table that is
        /// passed in is extended in place.
        /// </summary>
        public static bool build_Sales_Journal_data(DateTime _startDate, DateTime _endDate, ref DataTable dt_head, string Order_by, int? SQL_TOP_select = null)
        {
            // The connection's data adapter is used for every invoice-line and customer-group
            // lookup inside the row loop and is released when the method leaves.
            using (db_conn db = new db_conn())
            {
                // Records whether the wait form was opened, so the catch block closes it only in
                // that case.
                bool _wait_form_shown = false;
                try
                {
                    RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;

                    // Only a null table triggers the query; Order_by and SQL_TOP_select are passed
                    // through unchanged and have no effect when a table is supplied.
                    if (dt_head == null)
                    {
                        DBSale dbs = new DBSale();
                        dt_head = dbs.get_sales_journal(_startDate, _endDate, Order_by, SQL_TOP_select);
                    }

                    /// tilfojelse af kolonner til datatable
                    DataColumn new_T_columns;
                    // Each added column is a nullable decimal defaulting to 0, so existing rows
                    // start at zero until the loop fills them. Calling this method twice on the
                    // same table makes Columns.Add throw for the duplicate name, which ends in the
                    // catch and a false result.
                    new_T_columns = new DataColumn();
                    new_T_columns = new DataColumn("sale_services");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    new_T_columns = new DataColumn("DG_services");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    new_T_columns = new DataColumn("sale_products");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    new_T_columns = new DataColumn("DG_products");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    new_T_columns = new DataColumn("DB_total");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    new_T_columns = new DataColumn("DG_total");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    new_T_columns = new DataColumn("cost_total");
                    new_T_columns.DataType = typeof(Decimal);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    // Stays at its default for any row whose customer group is not found by the
                    // lookup further down.
                    new_T_columns = new DataColumn("FakKundeGruppe_name");
                    new_T_columns.DataType = typeof(string);
                    new_T_columns.AllowDBNull = true;
                    new_T_columns.DefaultValue = 0.00m;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    // Integer copy of the dim value so the report can sort or group numerically;
                    // it is non-nullable and defaults to 0.
                    new_T_columns = new DataColumn("dim_int");
                    new_T_columns.DataType = typeof(int);
                    new_T_columns.AllowDBNull = false;
                    new_T_columns.DefaultValue = 0;
                    dt_head.Columns.Add(new_T_columns);
                    dt_head.AcceptChanges();

                    // The wait form is only created for a non-empty journal. On an exception
                    // inside the loop it is closed by the catch below.
                    if (dt_head.Rows.Count > 0)
                    {
                        // The wait form is held in a shared field of the class rather than a
                        // local, which is why the catch block can reach it.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _wait_form_shown = true;
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Generere salgsjournal UDSKRIFT.", 200);

                        decimal Antal_dec;
                        Antal_dec = 0.00m;
                        decimal cost_amount_dec;
                        cost_amount_dec = 0.00m;
                        decimal VareKøbsPris_dec;
                        VareKøbsPris_dec = 0.00m;
                        int _count = 0;
                        // Each head row is one invoice; all figures written into it come from that
                        // invoice's own lines.
                        foreach (DataRow row in dt_head.Rows)
                        {
                            // Updates the progress text with the position out of the total row
                            // count before the row is worked on.
                            wait_form.set_counter(_count++, dt_head.Rows.Count, ref _runWaitForm, "Udregner DB: (", ")");

                            int FakHvd_id = 0;
                            // An id that does not parse leaves FakHvd_id at 0, and the line query
                            // then runs with 0.
                            int.TryParse(row["id"].ToString(), out FakHvd_id);
                            // disse linjer skal sammenholdes med fakturaen
                            var _dim = row["dim"];
                            int _dim_int;
                            // A dim that is empty or not an integer is stored as 0 in dim_int.
                            int.TryParse(Convert.ToString(_dim), out _dim_int);
                            row["dim_int"] = _dim_int;

                            // A new line table is fetched for every head row, so the four columns
                            // below are added to a fresh table each time and cannot collide.
                            DataTable dtLin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, db.da);

                            // line_cost_amount must exist before the cost-price routine runs on
                            // this table, because the product and service sums below read that
                            // column.
                            DataColumn newcol = new DataColumn("line_cost_amount");
                            newcol.DataType = Type.GetType("System.Decimal");
                            newcol.AllowDBNull = true;
                            newcol.DefaultValue = 0.00m;
                            dtLin.Columns.Add(newcol);
                            dtLin.AcceptChanges();

                            newcol = new DataColumn("line_DB_amount");
                            newcol.DataType = Type.GetType("System.Decimal");
                            newcol.AllowDBNull = true;
                            newcol.DefaultValue = 0.00m;
                            dtLin.Columns.Add(newcol);
                            dtLin.AcceptChanges();

                            newcol = new DataColumn("line_DG_amount");
                            newcol.DataType = Type.GetType("System.Decimal");
                            newcol.AllowDBNull = true;
                            newcol.DefaultValue = 0.00m;
                            dtLin.Columns.Add(newcol);
                            dtLin.AcceptChanges();

                            newcol = new DataColumn("is_hours");
                            newcol.DataType = Type.GetType("System.Boolean");
                            newcol.AllowDBNull = true;
                            newcol.DefaultValue = false;
                            dtLin.Columns.Add(newcol);
                            dtLin.AcceptChanges();

                            Decimal sum_ialt_products = 0.00m;
                            Decimal sum_cost_amount_products = 0.00m;
                            Decimal sum_ialt_services = 0.00m;
                            Decimal sum_cost_amount_services = 0.00m;

                            // udregn kostpris på linjerne i udskrift
                            Landaro.Functions.realized_values_AO.SumCostPrise(dtLin, CostPriceFrom.Faktura_og_salgsbilag_ej_Debitorkartotek, false, false);

                            //udregn Products
                            sum_cost_amount_products = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dtLin, "Varetype<>'1'");
                            // Lines whose Varetype is anything other than '1' count as products;
                            // the same filter is applied to both the cost sum and the Ialt sales
                            // sum so the two stay comparable.
                            sum_ialt_products = datatable_tools.SumCollunmInDataTableWhere("Ialt", dtLin, "Varetype<>'1'");

                            //udregn services
                            sum_cost_amount_services = datatable_tools.SumCollunmInDataTableWhere("line_cost_amount", dtLin, "Varetype='1'");
                            // Lines with Varetype '1' count as services, which with the filter
                            // above splits every line into exactly one of the two groups.
                            sum_ialt_services = datatable_tools.SumCollunmInDataTableWhere("Ialt", dtLin, "Varetype='1'");

                            // Margin percent is (sales − cost) / sales × 100, forced to 0 when
                            // sales are 0 to avoid dividing by zero. For example, services sales
                            // of 1000 with cost 600 give (1000 − 600) / 1000 × 100 = 40.00. The
                            // values are formatted to two decimals before being stored in the
                            // decimal columns.
                            row["sale_services"] = sum_ialt_services.ToString("#,##0.00");
                            row["DG_services"] = (sum_ialt_services != 0 ? (sum_ialt_services - sum_cost_amount_services) / sum_ialt_services * 100 : 0).ToString("#,##0.00");
                            row["sale_products"] = sum_ialt_products.ToString("#,##0.00");
                            row["DG_products"] = (sum_ialt_products != 0 ? (sum_ialt_products - sum_cost_amount_products) / sum_ialt_products * 100 : 0).ToString("#,##0.00");


                            decimal _calc_costpriceamount, _calc_db;
                            _calc_costpriceamount = _calc_db = 0.00m;
                            decimal _sum_totalcostprice = 0.00m;

                            // The invoice totals are computed from Antal and VareKøbsPris on each
                            // line, not from the line_cost_amount column that the product and
                            // service split uses, so cost_total can differ from the sum of the two
                            // group costs.
                            foreach (DataRow rowLin in dtLin.Rows)
                            {
                                Antal_dec = 0.00m;
                                // A value that does not parse leaves the variable at 0 because it
                                // was reset just before, so one bad line adds nothing to the cost
                                // total and only its Ialt to the margin.
                                decimal.TryParse(rowLin["Antal"].ToString(), out Antal_dec);
                                cost_amount_dec = 0.00m;
                                decimal.TryParse(rowLin["Ialt"].ToString(), out cost_amount_dec);
                                // Despite its name, this accumulates the line sales amounts (Ialt)
                                // and is the base of the total margin percentage.
                                _sum_totalcostprice += cost_amount_dec;
                                VareKøbsPris_dec = 0.00m;
                                decimal.TryParse(rowLin["VareKøbsPris"].ToString(), out VareKøbsPris_dec);
                                // The purchase price is made positive, so the sign of a line's
                                // cost follows Antal alone; a line with negative quantity
                                // therefore reduces the cost total.
                                VareKøbsPris_dec = Math.Abs(VareKøbsPris_dec);
                                _calc_costpriceamount += Antal_dec * VareKøbsPris_dec;
                                // The contribution of one line is its sales amount minus quantity
                                // times unit purchase price, summed over all lines of the invoice.
                                _calc_db += cost_amount_dec - Antal_dec * VareKøbsPris_dec;
                            }
                            row["cost_total"] = _calc_costpriceamount;
                            row["DB_total"] = _calc_db;

                            // For example, lines (Antal 2, VareKøbsPris 150, Ialt 500) and (Antal
                            // 1, VareKøbsPris 100, Ialt 200) give cost 400, DB 300 and DG 300 /
                            // 700 × 100 ≈ 42.86; an invoice whose line sales sum to 0 gets 0.
                            decimal _calc_DG = _sum_totalcostprice != 0 ? (_calc_db / _sum_totalcostprice * 100) : 0;
                            row["DG_total"] = _calc_DG;

                            int fakturakundegruppeint = 0;
                            // An unparsable customer-group value becomes 0 and is still looked up.
                            int.TryParse(row["FakKundeGruppe"].ToString(), out fakturakundegruppeint);

                            var dt_debitor_group = db_debitor_func.get_debitor_group(fakturakundegruppeint, db.da);
                            // Only the first matching group row is used; with no match the column
                            // keeps its default.
                            if (dt_debitor_group.Rows.Count > 0)
                                row["FakKundeGruppe_name"] = dt_debitor_group.Rows[0]["Navn"].ToString();

                        }
                        // Reached only after all rows are done, so the wait form is closed exactly
                        // once on success.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        return true;
                    }
                    else
                        return false;

                }
                catch (Exception Fejl)
                {
                    // The wait form is closed here because an exception inside the loop skips the
                    // close above.
                    if (_wait_form_shown)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    MessageBox.Show("Fejl: " + Fejl.Message);
                    // The timestamp has slashes, spaces and colons removed so it can serve as part
                    // of a log identifier.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs build_Sales_Journal_data (#Sales_Journal)", Fejl, "");
                    return false;
                }
            }


        }
        
        #endregion
        #region Item_sold_stat
       
        /// <summary>
        /// Loads the layout from the given report detail, feeds it item sales statistics for twelve
        /// months from StartDate together with company info, and sends it to the output selected in
        /// GlobalVar.PrintOutputTo. Returns false when no output is selected or when anything
        /// throws. product_groups is passed to the statistics query; report_lang is not used in
        /// this method.
        /// </summary>
        public bool Print_item_sold_stat(ReportDetail GetRepDetail, DateTime StartDate, List<int> product_groups, string report_lang)
        {
            using (db_conn db = new db_conn())
            {
                Report FR_Report = new Report();
                FastReport.Design.StandardDesigner.DesignerControl FR_Designer = new FastReport.Design.StandardDesigner.DesignerControl();
                
                try
                {
                    DBReports DBR = new DBReports();
                    DataTable DBRT = new DataTable();

                    // A negative PrintOutputTo means no output target is chosen, and then nothing
                    // is loaded or printed.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;

                        FR_Report.Load(GetRepDetail.FilePath);

                        FR_Designer.Report = FR_Report;

                        DataTable Firmainfoskema = new DataTable("FIRMINFO");
                        Firmainfoskema = DBFirminfoFunc.GetFirmInfo();
                        DataTable statistik = new DataTable();

                        // The query receives the day after the twelve-month window as its end
                        // value, while the report's "to" parameter shows the last day inside it.
                        statistik = db_salgsbilag_func.get_faklin_item_sold_stat(StartDate, StartDate.AddMonths(12), product_groups, db.da);


                        FR_Report.SetParameterValue("from", StartDate);
                        // For a start on the first of a month, the end is the last day of the
                        // eleventh following month, so the range shown covers exactly twelve
                        // months.
                        FR_Report.SetParameterValue("to", StartDate.AddMonths(12).AddDays(-1));

                        // The registration names must match the data source names in the loaded
                        // layout, since GetDataSource looks them up by those names to enable them.
                        FR_Report.RegisterData(statistik, "item_sold_stat");
                        FR_Report.RegisterData(Firmainfoskema, "Firmaoplysninger");

                        ((FastReport.Data.DataComponentBase)FR_Report.GetDataSource("item_sold_stat")).Enabled = true;
                        ((FastReport.Data.DataComponentBase)FR_Report.GetDataSource("Firmaoplysninger")).Enabled = true;

                        FR_Designer.RefreshLayout();

                        // Output happens before the report is disposed, so on-screen viewing and
                        // printing use the live report object.
                        OutPutReport(FR_Report, _typeOutput, GetRepDetail);

                        // The report is disposed on both the success path and in the catch block.
                        FR_Report.Dispose();
                        return true;
                    }
                    else
                        return false;

                }
                catch (Exception Fejl)
                {
                    FR_Report.Dispose();
                    MessageBox.Show("Fejl: " + Fejl.Message);
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "report_classes.cs Print_Sales_Journal (#Sales_Journal)", Fejl, "");
                    return false;
                }
            }
        }

        #endregion

        #region Report to Database

        /// <summary>
        /// Exports the prepared report as a PDF into the company's document folder, stores the
        /// bytes through DBReports and returns the new record's id, or 0 when storing did not
        /// happen. When more than one copy is requested a second PDF with a copy caption is
        /// produced and stored as a child of the first record. The temporary files are deleted in
        /// all cases.
        /// </summary>
        public int ReportToDatabase(FastReport.Report reports, string doc_id, string doc_group, string doc_name, int doc_copies, string file_type, string sent_to, int from_id, string from_id_tablename, int mailform_id)
        {
            Report FR_Report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl FR_Designer = new FastReport.Design.StandardDesigner.DesignerControl();
            // Copy names are given to FastReport in order: the first copy shows doc_name and a
            // second copy shows the name followed by " KOPI".
            string[] copies = new string[3];
            copies[0] = (doc_name != null ? doc_name : "");
            copies[1] = doc_name + " KOPI";

            // set ny directory for reportfilerne - hvis denne ikke findes
            string appdir = AppDomain.CurrentDomain.BaseDirectory;
            // Files are placed under the application base directory in a folder per active company
            // id and per document group.
            string pdfdir = appdir + "/Doc/" + GlobalVar.ActiveId + "/" + doc_group + "/";
            string filname = doc_id + "_" + doc_name;

            int _lastid = 0;

            // Only the "pdf" file type produces an export; for other types the steps below still
            // try to read and delete a file at the computed path.
            if (file_type == "pdf")
            {
                if (!Directory.Exists(pdfdir))
                    Directory.CreateDirectory(pdfdir);


                // Copying out of the document is disallowed, fonts are embedded and the output is
                // compressed.
                PDFExport _pdf = new PDFExport();
                _pdf.AllowCopy = false;
                _pdf.Compressed = true;
                _pdf.EmbeddingFonts = true;
                _pdf.Creator = "Landaro ERP";
                _pdf.Title = doc_name.FirstCharToUpper();
                _pdf.Author = GlobalVar.ActiveCompanyName;
                _pdf.Producer = "Landaro Software";

                // CopyNames and the DocType parameter must be set before Prepare, because prepared
                // pages carry the caption and parameter values that were in effect at that time.
                reports.PrintSettings.CopyNames = copies;
                reports.SetParameterValue("DocType", doc_name.FirstCharToUpper());


                FR_Designer.RefreshLayout();

                // The report is prepared again before the copy export below, so the changed
                // caption and parameter apply there.
                reports.Prepare();


                reports.Export(_pdf, pdfdir + filname + "." + file_type);

                // The copy file is produced only for two or more copies, and the upload and
                // deletion steps below use the same condition so the copy file is never looked for
                // when it was not made.
                if (doc_copies > 1)
                {

                    // Shifting the " KOPI" name into the first slot and forcing one copy makes the
                    // single printed copy of this export carry the copy caption.
                    copies[0] = copies[1];
                    reports.PrintSettings.CopyNames = copies;
                    reports.SetParameterValue("DocType", doc_name.FirstCharToUpper());
                    reports.PrintSettings.Copies = 1;

                    FR_Designer.RefreshLayout();
                    PDFExport _pdfcopy = new PDFExport();
                    _pdfcopy.AllowCopy = false;
                    _pdfcopy.Compressed = true;
                    _pdfcopy.EmbeddingFonts = true;
                    _pdfcopy.Creator = "Landaro ERP";
                    _pdfcopy.Title = doc_name.FirstCharToUpper() + " kopi";
                    _pdfcopy.Author = GlobalVar.ActiveCompanyName;
                    _pdfcopy.Producer = "Landaro Software";
                    reports.Prepare();
                    reports.Export(_pdfcopy, pdfdir + filname + "_copy." + file_type);
                }
            }
            
            // indsæt rapport i databasen
            try
            {
                // The file is read back from disk after export so its bytes can be stored in the
                // database.
                Byte[] reportarray = file_tools.File_to_byte_path(pdfdir + filname + "." + file_type);
                DBReports DBA = new DBReports();
                // The first record is stored with 0 in the link argument, while the copy below
                // passes this record's id there.
                _lastid = DBA.AddReportFile(doc_group, filname + "." + file_type, reportarray, 0, sent_to, false, from_id, from_id_tablename, mailform_id);

                if (doc_copies > 1)
                {
                    Byte[] reportarraycopy = file_tools.File_to_byte_path(pdfdir + filname + "_copy." + file_type);
                    DBReports DBACopy = new DBReports();
                    // Linking by _lastid keeps the copy attached to the original record it belongs
                    // to.
                    DBACopy.AddReportFile(doc_group, filname + "_copy." + file_type, reportarraycopy, _lastid, sent_to, false, from_id, from_id_tablename, mailform_id);
                }
            }
            catch (Exception Fejl)
            {
                MessageBox.Show("Fejl: " + Fejl.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase (#ReportToDatabase)", Fejl, "");
            }
            finally
            {
                // Deletion runs in finally, so the exported files are removed even when storing
                // fails.
                System.IO.File.Delete(pdfdir + filname + "." + file_type);

                if (doc_copies > 1)
                {
                    System.IO.File.Delete(pdfdir + filname + "_copy." + file_type);
                }
            }

            // Stays 0 if the database insert was never reached or threw.
            return _lastid;
        }

        
        #endregion
        #region ReportToDatabase (Ordrebekræftelse)
        /// <summary>
        /// Exports one PDF named after the voucher number and document id, then either stores it
        /// and records a document-history entry as sent by mail, or only records a history entry as
        /// printed, depending on _saveToMail. Debtor document types are logged under the
        /// Debitor_Bilag module and creditor types under Kreditor_Bilag; any other type logs and
        /// stores nothing. The temporary PDF is always deleted afterwards.
        /// </summary>
        public int ReportToDatabaseOrderDoc(FastReport.Report reports, string doc_id, string doc_group, string doc_name, int doc_copies, string file_type, string sent_to, int from_id, string from_id_tablename, int mailform_id,
            string _konto_link, int _FakHvd_id, bool _saveToMail, DocHistoryDocTypes _DocHistoryDocTypes, string _bilagsNr)
        {
            int _lastid = 0;

            Report FR_Report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl FR_Designer = new FastReport.Design.StandardDesigner.DesignerControl();
            string[] copies = new string[3];
            copies[0] = (doc_name != null ? doc_name : "");
            copies[1] = doc_name + " KOPI";

            // set ny directory for reportfilerne - hvis denne ikke findes
            string appdir = AppDomain.CurrentDomain.BaseDirectory;
            string pdfdir = appdir + "/Doc/" + GlobalVar.ActiveId + "/" + doc_group + "/";
            // The voucher number prefix keeps files of different vouchers with the same document
            // id and name apart.
            string filname = _bilagsNr + "-" + doc_id + "_" + doc_name;


            if (file_type == "pdf")
            {
                if (!Directory.Exists(pdfdir))
                    Directory.CreateDirectory(pdfdir);


                PDFExport _pdf = new PDFExport();
                _pdf.AllowCopy = false;
                _pdf.Compressed = true;
                _pdf.EmbeddingFonts = true;
                _pdf.Creator = "Landaro ERP";
                _pdf.Title = doc_name.FirstCharToUpper();
                _pdf.Author = GlobalVar.ActiveCompanyName;
                _pdf.Producer = "Landaro Software";

                reports.PrintSettings.CopyNames = copies;
                reports.SetParameterValue("DocType", doc_name.FirstCharToUpper());


                FR_Designer.RefreshLayout();

                // Only one export is made here; unlike ReportToDatabase no copy file is created.
                reports.Prepare();


                reports.Export(_pdf, pdfdir + filname + "." + file_type);
            }

            // indsæt rapport i databasen
            try
            {
                // The bytes are read once and reused for both the database record and the
                // document-history entry.
                Byte[] reportarray = file_tools.File_to_byte_path(pdfdir + filname + "." + file_type);

                //hvis der skal gemmes ned til dokumentmappen
                if (_saveToMail)
                {
                    // OE_SalgsOrdre, Debitor_Fakture and Debitor_SalgsOrdre are the debtor-side
                    // types; for them the file record is stored and its id returned.
                    if (_DocHistoryDocTypes == DocHistoryDocTypes.OE_SalgsOrdre || _DocHistoryDocTypes == DocHistoryDocTypes.Debitor_Fakture || _DocHistoryDocTypes == DocHistoryDocTypes.Debitor_SalgsOrdre)
                    {
                        DBReports DBA = new DBReports();
                        _lastid = DBA.AddReportFile(doc_group, filname + "." + file_type, reportarray, 0, sent_to, false, from_id, from_id_tablename, mailform_id);
                        BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor_Bilag, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Sendt " + doc_name + " på PDF til Mail: " + sent_to, reportarray, _FakHvd_id);
                    }
                    else if (_DocHistoryDocTypes == DocHistoryDocTypes.Kredit_Faktura || _DocHistoryDocTypes == DocHistoryDocTypes.Kredit_Salgsordre || _DocHistoryDocTypes == DocHistoryDocTypes.Kreditor_Bilag)
                    {
                        // Kredit_Faktura, Kredit_Salgsordre and Kreditor_Bilag follow the same
                        // steps as the debtor branch but are logged under the creditor module.
                        DBReports DBA = new DBReports();
                        _lastid = DBA.AddReportFile(doc_group, filname + "." + file_type, reportarray, 0, sent_to, false, from_id, from_id_tablename, mailform_id);
                        BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Kreditor_Bilag, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Sendt " + doc_name + " på PDF til Mail: " + sent_to, reportarray, _FakHvd_id);
                    }
                }
                else //ellers sendes den til printer
                {
                    // On the printer path no report record is stored, so the method returns 0, and
                    // the history entry text says the document was printed instead of mailed.
                    if (_DocHistoryDocTypes == DocHistoryDocTypes.OE_SalgsOrdre || _DocHistoryDocTypes == DocHistoryDocTypes.Debitor_Fakture || _DocHistoryDocTypes == DocHistoryDocTypes.Debitor_SalgsOrdre)
                    {
                        BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor_Bilag, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Udskrevet " + doc_name + " på printer", reportarray, _FakHvd_id);
                    }
                    else if (_DocHistoryDocTypes == DocHistoryDocTypes.Kredit_Faktura || _DocHistoryDocTypes == DocHistoryDocTypes.Kredit_Salgsordre || _DocHistoryDocTypes == DocHistoryDocTypes.Kreditor_Bilag)
                    {
                        BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Kreditor_Bilag, _konto_link, _DocHistoryDocTypes, doc_name + " " + _bilagsNr + "-" + doc_id, "Udskrevet " + doc_name + " på printer", reportarray, _FakHvd_id);
                    }
                }
            }
            catch (Exception Fejl)
            {
                MessageBox.Show("Fejl: " + Fejl.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabaseOrderDoc (#ReportToDatabaseOrderDoc)", Fejl, "");
            }
            finally
            {
                System.IO.File.Delete(pdfdir + filname + "." + file_type);
            }

            // Non-zero only when the mail path stored a record for a recognised document type.
            return _lastid;
        }

        
        #endregion
        #region ReporttoCSVFile
        /// <summary>
        /// Builds a finance export report and writes it as a semicolon-separated CSV file. For
        /// FinansPosterExp the user picks a date range and postings in it are loaded; for
        /// FinansKartotekExp the account list with balances for the fiscal year is loaded and its
        /// period columns are rearranged. Cancelling the date dialog returns without any export,
        /// and a FileType other than "csv" prepares the report but writes no file.
        /// </summary>
        public void ReportToCSVFile(string ReportName, string DocGroup, int DocType, int DocNo,  int Copies, int FileInUse, string ShortLang, string FileType, string FileNameFrom, bool OtherLayoutPDF)
        {
            Report FR_Report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl FR_Designer = new FastReport.Design.StandardDesigner.DesignerControl();


            ReportDocTyper _typeReport = default(ReportDocTyper);
            // The integer is converted to text and parsed back, giving the same value cast to the
            // ReportDocTyper enum.
            _typeReport = (ReportDocTyper)int.Parse(DocType.ToString());

            // The enum's description text is used as the DocType caption parameter further down.
            string docType = _typeReport.GetDescription();

            DataTable Firmainfoskema = new DataTable("FIRMINFO");
            Firmainfoskema = DBFirminfoFunc.GetFirmInfo();

            DBFinansKonti DBFK = new DBFinansKonti();
            DataTable fKonti = new DataTable();
            DBFinansposter DBFPoster = new DBFinansposter();
            DataTable fPoster = new DataTable();

            #region FinansPosterEXP

            // Matching uses Contains, so any report name including this text takes the postings
            // branch.
            if (ReportName.Contains("FinansPosterExp"))
            {
                SelectFromToDates sfd = new SelectFromToDates();
                sfd.dtpListStartDate.DateTime = Convert.ToDateTime(GlobalVar.FromYear).Date;
                sfd.lbl_from_date.Text = "Fra dato";
                sfd.dtpListSlutDate.DateTime = Convert.ToDateTime(GlobalVar.ToYear).Date;
                sfd.lbl_to_date.Text = "Til dato";
                sfd.cb_01.Visible = false;
                sfd.cb_02.Visible = false;
                sfd._thisMode = "tastdates";

                DateTime thisfishcal;
                thisfishcal = DateTime.MinValue;
                // A FromYear value that is not a date leaves MinValue as the fiscal-year start
                // handed to the dialog.
                DateTime.TryParse(GlobalVar.FromYear, out thisfishcal);

                sfd.ThisFiscalYear_start = thisfishcal; 

                // The dialog opens with the current fiscal year's start and end dates as defaults.
                DialogResult res = sfd.ShowDialog();

                if (res == DialogResult.OK)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    DateTime from_date = sfd.dtpListStartDate.DateTime;
                    DateTime to_date = sfd.dtpListSlutDate.DateTime;

                    using (Landaro.DAL.db_conn db = new db_conn())
                    {
                        // Only the date part of the chosen range is passed to the postings query.
                        fPoster = db_finance_poster_func.GetAllFinansPoster(Convert.ToDateTime(from_date).Date, Convert.ToDateTime(to_date).Date, db.da);
                    }
                }
                else
                {
                    // On cancel the designer and report are disposed before returning, since no
                    // export follows.
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    FR_Designer.Dispose();
                    FR_Report.Dispose();
                    return;
                }

            }
            else if (ReportName.Contains("FinansKartotekExp"))
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Balances are taken over the current fiscal year from GlobalVar.FromYear to
                // GlobalVar.ToYear.
                fKonti = DBFinansKontiFunc.GetFinansKontiWithSaldo(Convert.ToDateTime(GlobalVar.FromYear).Date, Convert.ToDateTime(GlobalVar.ToYear).Date);
                //beregn total, da denne er anderledes i csv-filen
                if (fKonti.Rows.Count > 0)
                {
                    try
                    {
                        // If the totaling throws, the exception is ignored and the untotaled table
                        // is exported.
                        fKonti = GlobalFunctionsFunc.BalanceCalculateTotaling(fKonti);
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        // The rearrangement below applies only when the totaled table carries a
                        // PERIODE column.
                        bool hasPeriodColumn = false;
                        foreach (DataColumn col in fKonti.Columns)
                        {
                            if (col.ColumnName == "PERIODE")
                            {
                                hasPeriodColumn = true;
                                break;
                            }
                        }

                        if (hasPeriodColumn)
                        {
                            // The old Perioden and Saldo columns are removed before the renames,
                            // because renaming a column to a name already in the table throws; if
                            // either column is missing, Remove throws and only a message is shown.
                            fKonti.Columns.Remove("Perioden");
                            fKonti.Columns.Remove("Saldo");
                            fKonti.Columns["PERIODE"].ColumnName = "Perioden";
                            fKonti.Columns["TOTAL"].ColumnName = "Saldo";
                            fKonti.AcceptChanges();
                        }
                    }
                    catch (Exception Fejl)
                    {
                        MessageBox.Show(Fejl.Message);
                    }
                }
            }
            #endregion

            // The layout is chosen from the report name, the _reporttype member, file-in-use flag
            // and language; errors inside GenerateReport are shown and logged there, not thrown
            // back here.
            GenerateReport(ref FR_Report, (ReportName), _reporttype, FileInUse, ShortLang, ref FR_Designer, OtherLayoutPDF, false);

            FR_Report.RegisterData(Firmainfoskema, "Firmaoplysninger");

            // Company info is registered for every report name, but the data sources are enabled
            // only for the two export names.
            if (ReportName.Contains("FinansPosterExp"))
            {
                FR_Report.RegisterData(fPoster, "Finansposter");

                ((FastReport.Data.DataComponentBase)FR_Report.GetDataSource("Finansposter")).Enabled = true;
                ((FastReport.Data.DataComponentBase)FR_Report.GetDataSource("Firmaoplysninger")).Enabled = true;
            }
            else if (ReportName.Contains("FinansKartotekExp"))
            {
                FR_Report.RegisterData(fKonti, "Finanskonti");

                ((FastReport.Data.DataComponentBase)FR_Report.GetDataSource("Finanskonti")).Enabled = true;
                ((FastReport.Data.DataComponentBase)FR_Report.GetDataSource("Firmaoplysninger")).Enabled = true;
            }

            FR_Report.SetParameterValue("DocType", docType.FirstCharToUpper());

            FR_Designer.RefreshLayout();

            // With two passes FastReport can fill in values such as total page counts that are
            // known only after a first layout pass.
            FR_Report.DoublePass = true;

            // set ny directory for reportfilerne - hvis denne ikke findes
            string appdir = AppDomain.CurrentDomain.BaseDirectory;
            string pdfdir = appdir + "/Doc/" + GlobalVar.ActiveId + "/" + DocGroup + "/";
            // Used only when no target file name is given, giving names in the form
            // "DocNo_DocGroup" in the company's document folder.
            string filname = DocNo.ToString() + "_" + DocGroup;


            if (FileType == "csv")
            {
                // The document folder is created only when the export goes there, not when the
                // caller supplies its own path.
                if (FileNameFrom == "")
                {
                    if (!Directory.Exists(pdfdir))
                        Directory.CreateDirectory(pdfdir);
                }
                // DataOnly off exports headers and footers along with data bands.
                FastReport.Export.Csv.CSVExport _pdf = new FastReport.Export.Csv.CSVExport();
                _pdf.DataOnly = false;
                _pdf.Separator = ";";
                _pdf.ShowProgress = true; 

                FR_Report.SetParameterValue("DocType", docType.FirstCharToUpper());

                FR_Designer.RefreshLayout();

                FR_Report.Prepare();

                // A caller path lacking ".csv" gets the file type appended; a path already
                // containing it is used as given.
                if (FileNameFrom != "") 
                {
                    if (!FileNameFrom.ToLower().Contains(".csv"))
                        FR_Report.Export(_pdf, FileNameFrom + "." + FileType);
                    else
                        FR_Report.Export(_pdf, FileNameFrom);
                }
                else
                {
                    if (!filname.ToLower().Contains(".csv"))
                        FR_Report.Export(_pdf, pdfdir + filname + "." + FileType);
                    else
                        FR_Report.Export(_pdf, pdfdir + filname);
                }

                System.Windows.Forms.Cursor.Current = Cursors.Default;


            }

            // Only the report is disposed here; on the cancel path earlier the designer is
            // disposed as well.
            FR_Report.Dispose();

        }
        #endregion
        #region Generate Report
        /// <summary>
        /// ReportExist runs before GetReportPath for the same arguments, and the path found is
        /// loaded into the report and attached to the designer. Any failure is shown and logged but
        /// not rethrown, so the caller continues with the report as it was before the call.
        /// </summary>
        public static void GenerateReport(ref Report FR_Report, string ReportName, int ReportType, int FileInUse, string ShortLang, ref FastReport.Design.StandardDesigner.DesignerControl FR_Designer, bool _OtherLayoutPDF, bool _printPDF = false)
        {
            try
            {
                ReportDetail.ReportExist(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                string strPath = ReportDetail.GetReportPath(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _printPDF);
                FR_Report.Load(strPath);
                FR_Designer.Report = FR_Report;


            }
            catch (Exception Fejl)
            {
                MessageBox.Show("Fejl: " + Fejl.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs GenerateReport (#GenerateReport)", Fejl, "");
            }
        }

        #endregion
        #region OutputReport
       
        /// <summary>
        /// Adds the company watermark to the first report page when firm info holds one, then shows
        /// the report, prints it, or does nothing for the PDF output type. Exceptions are shown and
        /// logged, not rethrown.
        /// </summary>
        public static void OutPutReport(FastReport.Report ThisReport, RepOutputType _typeOutput, ReportDetail rep_detail)
        {
            try
            {
                // First throws when the report has no ReportPage, and that exception lands in the
                // catch below before any output happens.
                ReportPage page1 = (from x in ThisReport.Pages.OfType<ReportPage>() select x).First();
                if (page1 != null)
                {
                    DataTable Dbfirm = new DataTable();
                    Dbfirm = DBFirminfoFunc.GetFirmInfo();
                    // A watermark is applied only when firm info has at least one row and its
                    // watermark field is not DBNull; the field is read as image bytes.
                    if (Dbfirm.Rows.Count > 0 && Dbfirm.Rows[0]["watermark"] != System.DBNull.Value)
                    {
                        using (MemoryStream ms = new MemoryStream((byte[])Dbfirm.Rows[0]["watermark"]))
                        using (Image img = Image.FromStream(ms))
                        {
                        Watermark wmarkfoot = new Watermark();
                        wmarkfoot.Enabled = true;
                        // A new Bitmap copies the pixels, so the watermark stays valid after the
                        // stream and the source image are disposed at the end of the using blocks.
                        wmarkfoot.Image = new System.Drawing.Bitmap(img);
                        page1.Watermark = wmarkfoot;
                        }
                    }
                }
                //Show report on screen or print directly to printer
                if (ThisReport != null)
                {
                    // Both the screen and printer paths take the copy count from
                    // GlobalVar.PrintCopies.
                    switch (_typeOutput)
                    {
                        case RepOutputType.ViewOnScreen:
                            ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                            ThisReport.Show();
                            break;
                        case RepOutputType.PrintDirectlyToPrinter:
                            // Without the printer dialog flag the report's default printer is used
                            // silently; with it the user picks the printer.
                            if (!rep_detail.printer_dialog)
                            {
                                ThisReport.PrintSettings.Printer = rep_detail.RaportDefaultPrinter;
                                ThisReport.PrintSettings.ShowDialog = false;
                            }
                            else
                                ThisReport.PrintSettings.ShowDialog = true;

                            // Keeps FastReport's preview and print windows above the application's
                            // other windows.
                            FastReport.Utils.Config.PreviewSettings.TopMost = true;
                            ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                            ThisReport.Print();

                            // Stores the printer actually used, which may be the one the user
                            // picked in the dialog.
                            GlobalVar.PrintLastUsed = ThisReport.PrintSettings.Printer;
                            break;
                        // The PDF output type does nothing here, so for it the caller is
                        // responsible for any export.
                        case RepOutputType.SaveAsPDFFile:
                            break;
                    }
                }
            }
            catch (Exception Fejl)
            {
                MessageBox.Show("Fejl: " + Fejl.Message);
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs OutPutReport (#OutPutReport)", Fejl, "");
            }

        }

        #endregion
    }
}
