/*
 * Builds a printable sales document (invoice or credit note) with FastReport from a stored invoice
 * header and its lines. Both methods gather the same kinds of data: the header, its lines, the
 * customer and the customer's payment details, countries, inventory transactions and the products
 * on the lines. They can collapse the lines into one summary line, register the data under fixed
 * source names and pick the document title from the document type and the sign of the total.
 * Report_PdfToBase64_Invoice_old reads through Entity Framework and in-memory lists and returns
 * the PDF as a base64 string. PrintSalgsBilag reads through db_conn helper functions, shows an
 * optional wait form, sets descProdInvoiceFunctions.running_desc while it works, and sends the
 * report to the configured output. Both take the layout type from the class's _reporttype value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Windows.Forms;
using FastReport;
using FastReport.Utils;
using Landaro.Functions;
using Landaro.Functions.Enums;
using Landaro.DAL;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Returns the invoice with FakHvd_id, in the active company, as a base64 PDF string;
        /// returns "" when no header is found or any step throws. When RemovePicObj is true, every
        /// picture object in the layout is hidden before export.
        /// </summary>
        public string Report_PdfToBase64_Invoice_old(ReportDetailData ReportDetailData, int FakHvd_id, bool RemovePicObj)
        {
            // Fixed to "pdf", so the export branch further down always runs.
            string filetype = "pdf";
            string _r_base64string = "";

            // The report and designer are created before the try so that the finally block can
            // dispose them on every path.
            Report _report = new Report();
            FastReport.Design.StandardDesigner.DesignerControl _designerControl = new FastReport.Design.StandardDesigner.DesignerControl();

            try
            {
                #region get the invoice data we need to build the report

                // The context is disposed at the end of this block, so every query below is
                // materialized with ToList inside it.
                using (var _LandaroSalesOrdersEntities = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    // The header is filtered by active company and id and turned into a DataTable,
                    // so later code and the layout read columns by name; an empty result skips all
                    // work and leaves the return value "".
                    System.Data.DataTable FakHvd = ListConverter.ListConverter_ToDataTable(_LandaroSalesOrdersEntities.FAKHVD.Where(w => w.Company == GlobalVar.ActiveId && w.id == FakHvd_id).ToList(), "FAKHVD");
                    if (FakHvd.Rows.Count != 0)
                    {
                        //get the invoice lines
                        DataTable FakLin = ListConverter.ListConverter_ToDataTable(_LandaroSalesOrdersEntities.FAKLIN.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == FakHvd_id).ToList(), "FAKLIN");

                        int _reporttype_int = 4;
                        // int.TryParse sets the out value to 0 when parsing fails, so the starting
                        // 4 never survives: a value "abc" gives 0, and that 0 is then cast to
                        // ReportDocTyper.
                        int.TryParse(FakHvd.Rows[0]["BilagsType"].ToString(), out _reporttype_int);
                        ReportDocTyper _d = new ReportDocTyper();
                        // The cast does not check that the number is a defined ReportDocTyper
                        // member; an undefined number still produces an enum value.
                        _d = (ReportDocTyper)_reporttype_int;
                        //get the document type of the faktura
                        string _doc_type_s = _d.GetDescription();

                        int _fak_hvd_doc_number = 0;
                        int.TryParse(FakHvd.Rows[0]["BilagsNr"].ToString(), out _fak_hvd_doc_number);

                        Int64 _trans_akt = 0;
                        // TransAkt links the header to its inventory transactions; a null or
                        // unparseable value becomes 0, and the query below then looks for
                        // transactions with trans_akt 0.
                        Int64.TryParse(FakHvd.Rows[0]["TransAkt"].ToString(), out _trans_akt);


                        #region build DataTables to mix in report

                        // Countries are not filtered by company and are sorted by name for the
                        // layout.
                        DataTable Countries = ListConverter.ListConverter_ToDataTable(_LandaroSalesOrdersEntities.Countries.OrderBy(ob => ob.Name).ToList(), "Countries");

                        DataTable InvenTransactions = ListConverter.ListConverter_ToDataTable(_LandaroSalesOrdersEntities.InvenTransactions
                            .Where(w => w.Company == GlobalVar.ActiveId && w.trans_akt == _trans_akt)
                            .OrderBy(ob => ob.item_number)
                            .ThenBy(tb => tb.location_id)
                            .ToList(), "InvenTransactions");

                        // DebIndbetal and Debitor below start as empty tables built from empty
                        // lists, so the report gets these sources with their columns even when the
                        // lookups find nothing.
                        int _IndBetalingsId = 0;

                        //read the debtor's debit payment details
                        DataTable DebIndbetal = ListConverter.ListConverter_ToDataTable(new List<DebIndbetal>(), "DebIndbetal");

                        //read the debtor
                        System.Data.DataTable Debitor = ListConverter.ListConverter_ToDataTable(new List<Debitor>(), "Debitor");


                        // The customer lookup runs only when exactly one header row came back;
                        // otherwise Debitor stays empty.
                        if (FakHvd.Rows.Count == 1)
                        {
                            try
                            {
                                if (FakHvd.Rows[0]["FakKundeNr"] != DBNull.Value)
                                {
                                    // The customer is matched on DebitorNr against the header's
                                    // FakKundeNr as a string; all matching customers end up in the
                                    // table.
                                    Debitor = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.DebitorNr == FakHvd.Rows[0]["FakKundeNr"].ToString()).ToList(), "Debitor");

                                    // Payment details are fetched only when the match is unique;
                                    // with several matches Debitor keeps them all but DebIndbetal
                                    // stays empty.
                                    if (Debitor.Rows.Count == 1)
                                    {
                                        _IndBetalingsId = 0;
                                        if (Debitor.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                        {
                                            // A value that fails to parse leaves 0, and the query
                                            // then asks for DebIndbetal Id 0.
                                            int.TryParse(Debitor.Rows[0]["IndBetalingsId"].ToString(), out _IndBetalingsId);
                                            DebIndbetal = ListConverter.ListConverter_ToDataTable(_LandaroSalesOrdersEntities.DebIndbetal.Where(w => w.Company == GlobalVar.ActiveId && w.Id == _IndBetalingsId).ToList(), "DebIndbetal");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The log name comes from the current time as text, with slashes
                                // and spaces turned into underscores and colons dropped, so
                                // 13:45:10 becomes 134510.
                                Log_files.Error_log_email("TryCatch",
                                                         DateTime.Now.ToString()
                                                        .Replace("/", "_")
                                                        .Replace(" ", "_")
                                                        .Replace(":", ""),
                                                         "ReportEditor.cs Report_PdfToBase64_Invoice (#Debitor)",
                                                         ex,
                                                         ""
                                );
                                // Debitor is reset to an empty table so the report still gets the
                                // source; DebIndbetal keeps whatever was loaded before the
                                // exception.
                                Debitor = ListConverter.ListConverter_ToDataTable(new List<Debitor>(), "Debitor");
                            }
                        }
                        else
                        {
                            Debitor = ListConverter.ListConverter_ToDataTable(new List<Debitor>(), "Debitor");
                        }

                        #endregion

                        #region make detail or line print on not detail faktura

                        //If the system parameter is set to print the faktura with not detail
                        bool _is_not_detail_invoice = false;
                        // A DBNull column gives "" and a value such as "1" fails bool.TryParse, so
                        // both leave the flag false; only text such as "True" or "true" turns it
                        // on.
                        bool.TryParse(FakHvd.Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);

                        decimal _not_detail_line_amount = new decimal(0.00);
                        // A missing or unparseable amount becomes 0, which takes the non-negative
                        // branch below and adds a summary line of 0.
                        decimal.TryParse(FakHvd.Rows[0]["not_detail_line_amount"].ToString(), out _not_detail_line_amount);

                        DateTime _not_detail_line_date = new DateTime();
                        // A failed parse leaves DateTime.MinValue as the summary line's date.
                        DateTime.TryParse(FakHvd.Rows[0]["not_detail_line_date"].ToString(), out _not_detail_line_date);

                        string _not_detail_line_text = "";
                        _not_detail_line_text = FakHvd.Rows[0]["not_detail_line_text"].ToString();

                        //Only if the param is set to true and if it is detail sales many lines on 1 invoice then add a value
                        if (_is_not_detail_invoice)
                        {
                            // Copying and then clearing keeps the column layout of the lines
                            // without their rows.
                            System.Data.DataTable temp = FakLin.Copy();
                            temp.Rows.Clear();
                            // The summary amount is always passed as a non-negative price, and the
                            // sign moves into the quantity: an amount of -250 becomes quantity -1
                            // with price 250, and 250 becomes quantity 1 with price 250.
                            if (_not_detail_line_amount >= new decimal(0.00))
                            {
                                var o = new BookingFuncs();
                                o.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, _not_detail_line_amount, _not_detail_line_amount, _not_detail_line_text, _not_detail_line_date, FakHvd, ref temp);
                            }
                            else if (_not_detail_line_amount < new decimal(0.00))
                            {
                                var p = new BookingFuncs();
                                p.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, (_not_detail_line_amount * (-1)), (_not_detail_line_amount * (-1)), _not_detail_line_text, _not_detail_line_date, FakHvd, ref temp);
                            }

                            // After the summary line, every original line is copied across except
                            // those of type Normally or LngSalePrice, which the summary replaces.
                            foreach (DataRow dr in FakLin.Rows)
                            {
                                line_type_more _line_type_more = new line_type_more();
                                int _i_line_type_more = 0;
                                // A line_type_more that fails to parse becomes 0 before the cast.
                                int.TryParse(dr["line_type_more"].ToString(), out _i_line_type_more);
                                _line_type_more = (line_type_more)_i_line_type_more;

                                if (_line_type_more != line_type_more.Normally && _line_type_more != line_type_more.LngSalePrice)
                                {
                                    var _r = temp.NewRow();
                                    // The cloned ItemArray copies the values, so the new row is
                                    // not tied to the row in FakLin.
                                    _r.ItemArray = (dr.ItemArray.Clone() as object[]);
                                    temp.Rows.Add(_r);
                                }
                            }
                            // From here on FakLin holds the summary line plus the kept special
                            // lines instead of the stored lines.
                            FakLin = temp.Copy();
                        }
                        #endregion

                        //Generate a list with all product numbers
                        List<string> invoice_products = new List<string>();
                        // Collects each distinct item number once; Convert.ToString turns a DBNull
                        // VareNr into "".
                        foreach (DataRow dr in FakLin.Rows)
                        {
                            object val = dr["VareNr"];
                            string var_s = Convert.ToString(val);
                            if (!invoice_products.Contains(var_s))
                                invoice_products.Add(var_s);
                        }
                        //Generate a list with all products needet for this print
                        DataTable DbVare = ListConverter.ListConverter_ToDataTable(GlobalVar.ProductList.Where(w => invoice_products.Contains(w.VareNr)).ToList(), "Vare");

                        // GenerateReport fills _report and _designerControl through ref with the
                        // chosen layout; the last argument here is true, while PrintSalgsBilag
                        // passes false.
                        ReportFunctions.GenerateReport(ref _report, ReportDetailData.ReportName, _reporttype, ReportDetailData.FileInUse, ReportDetailData.ReportLanguage, ref _designerControl, ReportDetailData.OtherLayoutToPDF, true);

                        var FirmInformation = new List<FIRMINFO>();
                        FirmInformation.Add(InMemoryLists.CompanyInfo());
                        // The names given to RegisterData are the data source names the layout
                        // refers to, so renaming one breaks the matching band or field in the
                        // layout.
                        _report.RegisterData(ListConverter.ListConverter_ToDataTable(FirmInformation), "Firmaoplysninger");
                        _report.RegisterData(FakHvd, "Fakturahoved");
                        _report.RegisterData(FakLin, "Fakturalinjer");
                        _report.RegisterData(Debitor, "Debitor");
                        _report.RegisterData(Countries, "Countries");
                        _report.RegisterData(DbVare, "Vare");
                        _report.RegisterData(InvenTransactions, "InvenTransactions");
                        _report.RegisterData(DebIndbetal, "DebIndbetal");

                        // Each registered source is enabled by name so the layout can use it;
                        // GetDataSource must find the same name used in RegisterData.
                        _report.GetDataSource("Firmaoplysninger").Enabled = true;
                        _report.GetDataSource("Fakturahoved").Enabled = true;
                        _report.GetDataSource("Fakturalinjer").Enabled = true;
                        _report.GetDataSource("Debitor").Enabled = true;
                        _report.GetDataSource("Countries").Enabled = true;
                        _report.GetDataSource("Vare").Enabled = true;
                        _report.GetDataSource("InvenTransactions").Enabled = true;
                        _report.GetDataSource("DebIndbetal").Enabled = true;

                        // Three copy names are allocated but only the first is filled here; the
                        // others stay null.
                        string[] s = new string[3];
                        string inv_types = "";
                        // The title follows the sign of the total, not only the stored type: a
                        // "faktura" with Ialt -120 is titled KREDITNOTA, and a "kreditnota" with
                        // Ialt 80 is titled FAKTURA. Any other type leaves s[0] null and DocType
                        // "".
                        if (_doc_type_s.ToLower() == "faktura")
                        {
                            // The cast needs Ialt to hold a boxed decimal; DBNull or another type
                            // throws InvalidCastException, which the outer catch handles, and ""
                            // is returned.
                            if ((decimal)FakHvd.Rows[0]["Ialt"] >= decimal.Zero)
                            {
                                s[0] = _doc_type_s ?? "";
                                inv_types = "Faktura";
                            }
                            else
                            {
                                s[0] = "KREDITNOTA";
                                inv_types = "Kreditnota";
                            }
                        }
                        else if (_doc_type_s.ToLower() == "kreditnota")
                        {
                            if ((decimal)FakHvd.Rows[0]["Ialt"] < decimal.Zero)
                            {
                                s[0] = _doc_type_s ?? "";
                                inv_types = "Kreditnota";
                            }
                            else
                            {
                                s[0] = "FAKTURA";
                                inv_types = "Faktura";
                            }
                        }
                        _report.PrintSettings.CopyNames = s;
                        // DocType gets the chosen document kind with its first letter upper-cased,
                        // for the layout to show.
                        _report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(inv_types));
                        _designerControl.RefreshLayout();

                        // Two passes let the layout use values, such as the total page count, that
                        // are only known after a first pass.
                        _report.DoublePass = true;

                        string BaseDir = System.AppDomain.CurrentDomain.BaseDirectory;

                        try
                        {
                            if (filetype == "pdf")
                            {
                                // The PDF is compressed with embedded fonts and marked so that its
                                // text cannot be copied; the title and author metadata come from
                                // the document kind and the active company.
                                var _pdf = new FastReport.Export.Pdf.PDFExport();
                                _pdf.AllowCopy = false;
                                _pdf.Compressed = true;
                                _pdf.EmbeddingFonts = true;

                                _pdf.Background = true;
                                _pdf.PrintOptimized = true;
                                _pdf.Creator = "Landaro ERP";
                                _pdf.Title = ToolLib.ToolCase.FirstCharToUpper(inv_types);
                                _pdf.Author = Utilities.GlobalVar.ActiveCompanyName;
                                _pdf.Producer = "Landaro Software";

                                // Copy names are applied and the layout refreshed again right
                                // before the picture hiding and Prepare.
                                _report.PrintSettings.CopyNames = s;
                                _designerControl.RefreshLayout();

                                if (RemovePicObj)
                                {
                                    // The objects are copied to an array first, so changing them
                                    // does not disturb the collection being walked.
                                    object[] objs = _report.AllObjects.ToArray();

                                    foreach (var o in objs)
                                    {
                                        // The exact type is compared, so objects of types derived
                                        // from PictureObject are not hidden.
                                        if (o.GetType() == typeof(FastReport.PictureObject))
                                        {
                                            FastReport.PictureObject po = o as FastReport.PictureObject;
                                            po.Visible = false;
                                        }
                                    }
                                }

                                // Prepare builds the pages from the registered data, so it must
                                // run after the data, parameters, copy names and picture hiding
                                // are set.
                                _report.Prepare();

                                byte[] bytes;
                                using (var stream = new System.IO.MemoryStream())
                                {
                                    // The prepared report is exported into memory only, and no
                                    // file is written.
                                    _report.Export(_pdf, stream);
                                    bytes = stream.ToArray();
                                }

                                _r_base64string = Convert.ToBase64String(bytes);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An export failure is shown, logged and swallowed, and the method
                            // still returns "".
                            Utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);
                            Log_files.Error_log_email("TryCatch",
                                                                      DateTime.Now.ToString()
                                                                        .Replace("/", "_")
                                                                        .Replace(" ", "_")
                                                                        .Replace(":", ""),
                                                                      "ReportEditor.cs Report_PdfToBase64_Invoice (#FileType == pdf)",
                                                                      ex,
                                                                      ""
                                                                      );
                        }
                        // The report and designer are disposed in the finally block below.
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Failures while loading data or building the report end here, and the method
                // returns "".
                Utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);
                Log_files.Error_log_email("TryCatch",
                                         DateTime.Now.ToString()
                                        .Replace("/", "_")
                                        .Replace(" ", "_")
                                        .Replace(":", ""),
                                         "ReportEditor.cs ReportToDatabase_invoice_old (#Build Report)",
                                         ex,
                                         ""
                );
            }
            finally
            {
                // Both the report and the designer are disposed whether the method succeeded or
                // not.
                _report.Dispose();
                _designerControl.Dispose();
            }
            // Holds the base64 PDF only if export finished; otherwise it is still "".
            return _r_base64string;
        }

        /// <summary>
        /// Builds the sales document FakHvd_id with language _shortlang and hands it to the
        /// configured output; returns true once it is handed over and false when an exception is
        /// caught. show_loader controls the wait form.
        /// </summary>
        public bool PrintSalgsBilag(Utilities.ReportDetailData RepDetail, int FakHvd_id, int numberofcopies, string _shortlang, bool show_loader)
        {
            // The connection's da is passed to every helper call below, and the connection is
            // disposed when the method returns.
            using (db_conn db = new db_conn())
            {
                Report _report = new Report();
                FastReport.Design.StandardDesigner.DesignerControl _designerControl = new FastReport.Design.StandardDesigner.DesignerControl();

                bool return_var = false;
                #region get the sales bilag
                try
                {
                    System.Data.DataTable FakturaHoved = new System.Data.DataTable("FAKHVD");
                    // Rows[0] is read below without a row count check, so an id with no header
                    // throws IndexOutOfRangeException, which the catch handles, and false is
                    // returned.
                    FakturaHoved = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, db.da);

                    //get the invoice lines
                    System.Data.DataTable FakturaLinjer = new System.Data.DataTable("FAKLIN");
                    FakturaLinjer = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, db.da);

                    Int64 trans_akt = 0;
                    // A null or unparseable TransAkt becomes 0 for the inventory transaction
                    // lookup.
                    Int64.TryParse(FakturaHoved.Rows[0]["TransAkt"].ToString(), out trans_akt);

                    Utilities.ReportDocTyper inv_type = new Utilities.ReportDocTyper();
                    // Unlike the PDF method, int.Parse throws on a non-numeric BilagsType, so such
                    // a header ends in the catch.
                    inv_type = (Utilities.ReportDocTyper)int.Parse(FakturaHoved.Rows[0]["BilagsType"].ToString());
                    //get the document type of the faktura
                    string _doc_type_s = inv_type.GetDescription();

                    if (show_loader)
                    {
                        // The form is kept in _runWaitForm so the catch block can close it if
                        // building fails.
                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Generere " + _doc_type_s + " UDSKRIFT.", 200);
                    }

                    #region build DataTables to mix in report

                    // The flag stays set while the data is built and is cleared after the layout
                    // refresh, or in the catch.
                    descProdInvoiceFunctions.running_desc = true;//let the description thred do its work
                    System.Data.DataTable Countries = new System.Data.DataTable("Countries");
                    Countries = db_addresses_func.get_all_countries(db.da);

                    //read the debtor's debit payment details
                    int _IndBetalingsId = 0;

                    System.Data.DataTable DebIndbetal = new System.Data.DataTable("DebIndbetal");
                    // Starts as an empty DebIndbetal table from the database, so the report gets
                    // the source even when no payment details are found.
                    DebIndbetal = db_get_empty_tables_func.get_empty_table(db.da, "DebIndbetal");

                    //read the debtor
                    System.Data.DataTable Debitor = new System.Data.DataTable("Debitor");

                    // The same rule as in the PDF method: the customer lookup runs only for
                    // exactly one header row.
                    if (FakturaHoved.Rows.Count == 1)
                    {
                        try
                        {
                            if (FakturaHoved.Rows[0]["FakKundeNr"] != DBNull.Value)
                            {
                                Debitor = db_debitor_func.get_debitor_by_debitor_no(FakturaHoved.Rows[0]["FakKundeNr"].ToString(), db.da);

                                // Payment details are read only for a unique customer; otherwise
                                // DebIndbetal stays the empty table.
                                if (Debitor.Rows.Count == 1)
                                {
                                    _IndBetalingsId = 0;
                                    if (Debitor.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                    {
                                        int.TryParse(Debitor.Rows[0]["IndBetalingsId"].ToString(), out _IndBetalingsId);
                                        DebIndbetal = db_debitor_func.get_debitor_indbetal_by_id(_IndBetalingsId, db.da);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any lookup error is swallowed without logging, and Debitor becomes
                            // an empty table.
                            Debitor = db_get_empty_tables_func.get_empty_table(db.da, "Debitor"); ;
                        }
                    }
                    else
                    {
                        // Without exactly one header row, Debitor is an empty table.
                        Debitor = db_get_empty_tables_func.get_empty_table(db.da, "Debitor"); ;
                    }

                    System.Data.DataTable InvenTransactions = new System.Data.DataTable("InvenTransactions");
                    InvenTransactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(db.da, trans_akt);

                    #endregion

                    #region make detail or line print on not detail faktura

                    //If the system parameter is set to print the faktura with not detail
                    bool _is_not_detail_invoice = false;
                    // The summary-line handling below follows the same parsing and sign rules as
                    // in the PDF method: a failed parse gives false, 0 or DateTime.MinValue.
                    bool.TryParse(FakturaHoved.Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);

                    decimal _not_detail_line_amount = new decimal(0.00);
                    decimal.TryParse(FakturaHoved.Rows[0]["not_detail_line_amount"].ToString(), out _not_detail_line_amount);

                    DateTime _not_detail_line_date = new DateTime();
                    DateTime.TryParse(FakturaHoved.Rows[0]["not_detail_line_date"].ToString(), out _not_detail_line_date);

                    string _not_detail_line_text = "";
                    _not_detail_line_text = FakturaHoved.Rows[0]["not_detail_line_text"].ToString();

                    //Only if the param is set to true and if it is detail sales many lines on 1 invoice then add a value
                    if (_is_not_detail_invoice)
                    {
                        System.Data.DataTable temp = FakturaLinjer.Copy();
                        temp.Rows.Clear();
                        // The sign moves into the quantity, so the price passed is never negative:
                        // -250 becomes quantity -1 at 250.
                        if (_not_detail_line_amount >= new decimal(0.00))
                        {
                            BookingFuncs bf1 = new BookingFuncs();
                            bf1.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, _not_detail_line_amount, _not_detail_line_amount, _not_detail_line_text, _not_detail_line_date, FakturaHoved, ref temp);
                        }
                        else if (_not_detail_line_amount < new decimal(0.00))
                        {
                            BookingFuncs bf2 = new BookingFuncs();
                            bf2.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, (_not_detail_line_amount * (-1)), (_not_detail_line_amount * (-1)), _not_detail_line_text, _not_detail_line_date, FakturaHoved, ref temp);
                        }

                        foreach (DataRow dr in FakturaLinjer.Rows)
                        {
                            Utilities.line_type_more _line_type_more = new Utilities.line_type_more();

                            int _i_line_type_more = 0;
                            int.TryParse(dr["line_type_more"].ToString(), out _i_line_type_more);
                            _line_type_more = (Utilities.line_type_more)_i_line_type_more;

                            // Lines of type Normally and LngSalePrice are dropped in favour of the
                            // summary line; all other lines are kept after it.
                            if (_line_type_more != Utilities.line_type_more.Normally && _line_type_more != Utilities.line_type_more.LngSalePrice)
                            {
                                var _r = temp.NewRow();
                                _r.ItemArray = (dr.ItemArray.Clone() as object[]);
                                temp.Rows.Add(_r);
                            }
                        }
                        FakturaLinjer = temp.Copy();
                    }
                    #endregion

                    //Generate a list with all product numbers
                    List<string> invoice_products = new List<string>();
                    // Distinct item numbers from the lines, which may be the summary lines, decide
                    // which products are loaded.
                    foreach (DataRow dr in FakturaLinjer.Rows)
                    {
                        object val = dr["VareNr"];
                        string var_s = Convert.ToString(val);
                        if (!invoice_products.Contains(var_s))
                            invoice_products.Add(var_s);
                    }

                    //Generate a list with all products needet for this print
                    System.Data.DataTable DbVare = db_products_func.get_product_by_no_list(invoice_products, db.da);

                    // The language comes from _shortlang instead of RepDetail.ReportLanguage, and
                    // the last argument is false.
                    ReportFunctions.GenerateReport(ref _report, RepDetail.ReportName, _reporttype, RepDetail.FileInUse, _shortlang, ref _designerControl, RepDetail.OtherLayoutToPDF, false);

                    // The name is set here whichever branch above produced the Debitor table.
                    Debitor.TableName = "Debitor";
                    System.Data.DataTable ptsb = new System.Data.DataTable();
                    // An empty SuppBank table is supplied so the layout's bank source exists; it
                    // is registered and enabled under the name "Suppbank".
                    ptsb = db_get_empty_tables_func.get_empty_table(db.da, "SuppBank");
                    ptsb.TableName = "SuppBank"; 


                    // Only employees with active status are offered to the layout as
                    // "Medarbejder".
                    System.Data.DataTable medarbejder = DBMedarbejderFunc.GetMedarbejdere(Utilities.active_status.Active);

                    var FirmInformation = new List<FIRMINFO>();
                    FirmInformation.Add(InMemoryLists.CompanyInfo());
                    _report.RegisterData(ListConverter.ListConverter_ToDataTable(FirmInformation), "Firmaoplysninger");
                    _report.RegisterData(FakturaHoved, "Fakturahoved");
                    _report.RegisterData(FakturaLinjer, "Fakturalinjer");
                    _report.RegisterData(Debitor, "Debitor");
                    _report.RegisterData(medarbejder, "Medarbejder");
                    _report.RegisterData(Countries, "Countries");
                    _report.RegisterData(DbVare, "Vare");
                    _report.RegisterData(InvenTransactions, "InvenTransactions");
                    _report.RegisterData(DebIndbetal, "DebIndbetal");
                    _report.RegisterData(ptsb, "Suppbank");

                    _report.GetDataSource("Firmaoplysninger").Enabled = true;
                    _report.GetDataSource("Fakturahoved").Enabled = true;
                    _report.GetDataSource("Fakturalinjer").Enabled = true;
                    _report.GetDataSource("Debitor").Enabled = true;
                    _report.GetDataSource("Medarbejder").Enabled = true;
                    _report.GetDataSource("Countries").Enabled = true;
                    _report.GetDataSource("Vare").Enabled = true;
                    _report.GetDataSource("InvenTransactions").Enabled = true;
                    _report.GetDataSource("DebIndbetal").Enabled = true;
                    _report.GetDataSource("Suppbank").Enabled = true;

                    // Prepare runs here, before the copy names and the DocType parameter below are
                    // assigned.
                    _report.Prepare();

                    // All three copy names are filled here, the third marked KOPI: a "faktura"
                    // with a negative Ialt gives KREDITNOTA, KREDITNOTA, KREDITNOTA KOPI. Any
                    // other type leaves all three null and DocType "".
                    string[] s = new string[3];
                    string inv_types = "";
                    if (_doc_type_s.ToLower() == "faktura")
                    {
                        // As in the PDF method, a DBNull or non-decimal Ialt throws
                        // InvalidCastException and ends in the catch.
                        if ((decimal)FakturaHoved.Rows[0]["Ialt"] >= decimal.Zero)
                        {
                            s[0] = _doc_type_s ?? "";
                            s[1] = _doc_type_s ?? "";
                            s[2] = _doc_type_s + " KOPI";
                            inv_types = "Faktura";
                        }
                        else
                        {
                            s[0] = "KREDITNOTA";
                            s[1] = "KREDITNOTA";
                            s[2] = "KREDITNOTA KOPI";
                            inv_types = "Kreditnota";
                        }
                    }
                    else if (_doc_type_s.ToLower() == "kreditnota")
                    {
                        // In this branch all three copy names are set, as for Faktura.
                        if ((decimal)FakturaHoved.Rows[0]["Ialt"] < decimal.Zero)
                        {
                            s[0] = _doc_type_s ?? "";
                            s[1] = _doc_type_s ?? "";
                            s[2] = _doc_type_s + " KOPI";
                            inv_types = "Kreditnota";
                        }
                        else
                        {
                            s[0] = "FAKTURA";
                            s[1] = "FAKTURA";
                            s[2] = "FAKTURA KOPI";
                            inv_types = "Faktura";
                        }
                    }
                    _report.PrintSettings.CopyNames = s;
                    _report.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(inv_types));
                    _designerControl.RefreshLayout();

                    // Cleared only after the layout refresh, so the flag covers the whole data and
                    // layout build.
                    descProdInvoiceFunctions.running_desc = false;

                    if (show_loader)
                    {
                        // The wait form is closed and released before the output step, which may
                        // show its own window.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        _runWaitForm = null;
                    }

                    Utilities.RepOutputType repouttype = new Utilities.RepOutputType();
                    // The global output setting is cast to RepOutputType without checking that it
                    // is a defined member.
                    repouttype = (Utilities.RepOutputType)Utilities.GlobalVar.PrintOutputTo;

                    if (_report != null)
                    {
                        // OutPutReport_Mdi receives the report together with RepDetail and decides
                        // where it goes; return_var becomes true once it returns without throwing.
                        ReportFunctions.OutPutReport_Mdi(_report, repouttype, RepDetail);
                        return_var = true;
                    }
                    else
                        return_var = false;
                }
                catch (Exception ex)
                {
                    // The flag and the wait form are reset here too, so a failure leaves neither
                    // set nor open.
                    descProdInvoiceFunctions.running_desc = false;
                    if (show_loader && _runWaitForm != null)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        _runWaitForm = null;
                    }
                    Utilities.LandaroMessageBox.Show("Fejl: " + ex.Message);
                    Log_files.Error_log_email("TryCatch",
                                               DateTime.Now.ToString()
                                                 .Replace("/", "_")
                                                 .Replace(" ", "_")
                                                 .Replace(":", ""),
                                               "ReportEditor.cs PrintSalgsBilag (#SalgsBilag)",
                                               ex,
                                               ""
                                               );
                    return_var = false;
                }
                finally
                {
                    // Only the designer is disposed; the report passed to OutPutReport_Mdi is not
                    // disposed in this method.
                    _designerControl.Dispose();
                }
                #endregion

                // Returns false when an exception was caught, and true otherwise.
                return return_var;
            }
        }
    }
}
