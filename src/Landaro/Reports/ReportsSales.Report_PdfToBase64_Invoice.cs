/*
 * Builds an invoice or credit note PDF for one sales header and returns it as a Base64 string, or
 * an empty string when the header is not found or a step fails. The header, its lines, the
 * customer and its payment record, countries, products and inventory transactions are loaded for
 * the active company and turned into DataTables. These are registered under fixed names that the
 * report layout binds to. The report is then set up, prepared, titled by document type and the
 * sign of the total, optionally stripped of pictures, and exported to PDF in memory, with errors
 * logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Landaro.Parameters;
using Landaro.Functions;
using Res = Landaro.Reports.Properties.Resources;
using GV = Landaro.Utilities.GlobalVar;
using GT = Landaro.Utilities.GlobalTools;
using CI = Landaro.Utilities.CInfo.CompanyInfo;
using PCG = GlobalCacheAll.ProductCacheClass;
using AFI = Landaro.Functions.InMemoryLists;
using ALC = Landaro.Utilities.ListConverter;
using ECC = Landaro.Utilities.EaiCustomerCare;
using SEnum = Landaro.Utilities.SystemEnums;
using Strings_Char = System.Char;
using Strings = System.String;
using FastReport;
using FastReport.Design.StandardDesigner;
using FastReport.Export.Html;
using FastReport.Utils;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using System.IO;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Returns the PDF of header FakHvd_id as Base64; ReportDetailData supplies the layout
        /// name, file, language and layout option passed to GenerateReport, and RemovePicObj hides
        /// every picture object before export.
        /// </summary>
        public string Report_PdfToBase64_Invoice(ReportDetailData ReportDetailData, int FakHvd_id, bool RemovePicObj)
        {
            string FileType = "pdf";
            // Stays empty on every path that does not reach the final Base64 conversion, so
            // callers get "" for a missing header or any caught error.
            string pdfbytes = "";

            // Report and designer are created outside the using block so both live for the whole
            // build. They are disposed in the finally block on every path.
            FastReport.Report autoReport = new FastReport.Report();
            FastReport.Design.StandardDesigner.DesignerControl autoDesigner = new FastReport.Design.StandardDesigner.DesignerControl();

            try
            {
                // The context is disposed when this block ends; every query below is materialised
                // with ToList first, so the DataTables do not depend on it afterwards.
                using (LandaroSalesOrdersEntities _db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    // Only the active company's header with this id is read; row 0 of this table
                    // is used as the header throughout the rest of the method.
                    DataTable dt_FAKHVD = ListConverter.ListConverter_ToDataTable(_db.FAKHVD.Where(w => w.Company == GlobalVar.ActiveId && w.id == FakHvd_id).ToList(), "FAKHVD");

                    // With no matching header nothing is built and the method falls through to
                    // return the empty string.
                    if (dt_FAKHVD.Rows.Count == 0)
                    {
                    }
                    else
                    {
                        DataTable dt_fakLin = ListConverter.ListConverter_ToDataTable(_db.FAKLIN.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == FakHvd_id).ToList(), "FAKLIN");

                        //Sættes til faktura som default.
                        int iBilagsType = 4;
                        // If BilagsType is null or not numeric, the default 4 assigned above is
                        // restored.
                        if (!int.TryParse(dt_FAKHVD.Rows[0]["BilagsType"].ToString(), out iBilagsType))
                            iBilagsType = 4;

                        // A number with no matching enum member still casts, and its description
                        // then matches neither title checked further down.
                        ReportDocTyper DocType = new ReportDocTyper();
                        DocType = (ReportDocTyper)iBilagsType;
                        string title = SEnum.GetDescription(DocType);


                        int BilagsNr = 0;
                        // TryParse leaves BilagsNr at 0 when the column is null or not numeric.
                        int.TryParse(dt_FAKHVD.Rows[0]["BilagsNr"].ToString(), out BilagsNr);

                        long _trans_akt = 0;
                        // TransAkt links the header to its inventory transactions; a value that
                        // fails to parse leaves 0, which is then used as the filter.
                        long.TryParse(dt_FAKHVD.Rows[0]["TransAkt"].ToString(), out _trans_akt);

                        DataTable dt_countries = ListConverter.ListConverter_ToDataTable(_db.Countries.OrderBy(ob => ob.Name).ToList(), "Countries");
                        // Transactions are ordered by item number, then location, and that is the
                        // order the report receives them in.
                        DataTable dt_vare = ListConverter.ListConverter_ToDataTable(_db.InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId && w.trans_akt == _trans_akt).OrderBy(ob => ob.item_number).ThenBy(tb => tb.location_id).ToList(), "InvenTransactions");

                        DataTable dt_DebIndbetal = new DataTable();
                        // Built from an empty list so the report still gets a DebIndbetal table
                        // with its columns when no payment record is found.
                        dt_DebIndbetal = ListConverter.ListConverter_ToDataTable(new List<DebIndbetal>(), "DebIndbetal");

                        int _IndBetalingsId = 0;

                        // Same reason as the payment table: an empty customer table with the right
                        // columns is the fallback.
                        DataTable dt_debitor = ListConverter.ListConverter_ToDataTable(new List<Debitor>(), "Debitor");

                        // The customer lookup runs only when exactly one header row matched;
                        // otherwise the empty customer table is kept.
                        if (dt_FAKHVD.Rows.Count == 1)
                        {
                            try
                            {
                                if (dt_FAKHVD.Rows[0]["FakKundeNr"] != DBNull.Value)
                                {
                                    // The customer is matched in the in-memory customer list by
                                    // comparing DebitorNr with the header's FakKundeNr as text.
                                    dt_debitor = ListConverter.ListConverter_ToDataTable(AFI.Customers(false).Where(w => w.DebitorNr == dt_FAKHVD.Rows[0]["FakKundeNr"].ToString()).ToList(), "Debitor");

                                    // The payment record is loaded only for a single customer
                                    // match; with zero or several matches DebIndbetal stays empty.
                                    if (dt_debitor.Rows.Count == 1)
                                    {
                                        _IndBetalingsId = 0;

                                        if (dt_debitor.Rows[0]["IndBetalingsId"] != DBNull.Value)
                                        {
                                            // A payment id that fails to parse stays 0 and is
                                            // still used in the query below.
                                            int.TryParse(dt_debitor.Rows[0]["IndBetalingsId"].ToString(), out _IndBetalingsId);

                                            dt_DebIndbetal = ListConverter.ListConverter_ToDataTable(_db.DebIndbetal.Where(w => w.Company == GlobalVar.ActiveId && w.Id == _IndBetalingsId).ToList(), "DebIndbetal");
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // Any error during the lookup resets the customer table to empty
                                // so the report can still be built.
                                dt_debitor = ListConverter.ListConverter_ToDataTable(new List<Debitor>(), "Debitor");
                            }
                        }
                        else
                        {
                            dt_debitor = ListConverter.ListConverter_ToDataTable(new List<Debitor>(), "Debitor");
                        }

                        //Fakturalinje ændringer hvis det er en faktura med enkelt linjebudgivning. Denne siger faktura udstedes uden specifikation
                        bool is_not_detail_invoice = false;
                        // Failed parses leave these settings at false, 0 and DateTime.MinValue, so
                        // a header without them prints as a normal detailed invoice.
                        bool.TryParse(dt_FAKHVD.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);

                        decimal not_detail_line_amount = 0.00M;
                        decimal.TryParse(dt_FAKHVD.Rows[0]["not_detail_line_amount"].ToString(), out not_detail_line_amount);

                        DateTime not_detail_line_date = new DateTime();
                        DateTime.TryParse(dt_FAKHVD.Rows[0]["not_detail_line_date"].ToString(), out not_detail_line_date);

                        string not_detail_line_text = "";
                        not_detail_line_text = dt_FAKHVD.Rows[0]["not_detail_line_text"].ToString();

                        // A non-detailed invoice prints one summary line in place of the detail
                        // lines, plus every line that is not a detail type.
                        if (is_not_detail_invoice == true)
                        {
                            // Copy then Clear keeps the line table's schema with no rows, ready to
                            // receive the summary line and the kept lines.
                            DataTable fakturalinjer = dt_fakLin.Copy();
                            fakturalinjer.Rows.Clear();

                            // Zero or positive amounts become an invoice line with quantity 1; a
                            // negative amount becomes quantity -1 with a positive price, e.g. -250
                            // gives quantity -1, price 250 and amount 250.
                            if (not_detail_line_amount >= 0.00M)
                            {
                                //Indsættelse af Faktura
                                Landaro.BusinessLogic.BookingFuncs not_detail_insertFKLIN = new Landaro.BusinessLogic.BookingFuncs();
                                not_detail_insertFKLIN.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, 1.00M, not_detail_line_amount, not_detail_line_amount, not_detail_line_text, not_detail_line_date, dt_FAKHVD, ref fakturalinjer);
                            }
                            else if (not_detail_line_amount < 0.00M)
                            {
                                //Indsættelse af kreditnota
                                Landaro.BusinessLogic.BookingFuncs not_detail_insertFKLIN = new Landaro.BusinessLogic.BookingFuncs();
                                not_detail_insertFKLIN.insert_not_detail_invoice_line(sales_settings.detail_print_item_no, -1.00M, (not_detail_line_amount * -1.00M), (not_detail_line_amount * -1.00M), not_detail_line_text, not_detail_line_date, dt_FAKHVD, ref fakturalinjer);
                            }

                            //Indsættes fakturalinjer som skal medtages i fakturaen. Bortset fra linje typen detail 
                            foreach (DataRow item in dt_fakLin.Rows)
                            {
                                line_type_more line_type_more = new line_type_more();
                                int int_line_type_more = 0;

                                int.TryParse(item["line_type_more"].ToString(), out int_line_type_more);
                                line_type_more = (line_type_more)int_line_type_more;

                                // Lines of type DETAIL and DETAIL_PACK are left out; all other
                                // lines are copied after the summary line.
                                if (line_type_more != line_type_more.DETAIL && line_type_more != line_type_more.DETAIL_PACK)
                                {
                                    // A DataRow belongs to its own table, so the values are copied
                                    // into a new row of the target table instead of adding the
                                    // original row.
                                    DataRow _item = fakturalinjer.NewRow();
                                    _item.ItemArray = item.ItemArray.Clone() as object[];

                                    fakturalinjer.Rows.Add(_item);
                                }
                            }

                            //Fakturalinjerne overføres til dt_fakLin som derefter bliver brugt i rapporten.
                            dt_fakLin = fakturalinjer.Copy();
                        }

                        // Collects each distinct item number once, e.g. lines A, B, A give [A, B];
                        // a null VareNr becomes an empty string.
                        List<string> invoice_products = new List<string>();
                        foreach (DataRow fakLin in dt_fakLin.Rows)
                        {
                            var varenumnerRaw = fakLin["VareNr"];
                            string varenummer = Convert.ToString(varenumnerRaw);

                            if (!invoice_products.Contains(varenummer)) invoice_products.Add(varenummer);
                        }

                        // Products come from the cached global product list, limited to items that
                        // appear on the lines actually printed.
                        DataTable dt_Vare = ListConverter.ListConverter_ToDataTable(Landaro.Utilities.GlobalVar.ProductList.Where(w => invoice_products.Contains(w.VareNr)).ToList(), "Vare");

                        // The report and designer are passed by reference so the layout is loaded
                        // into the same objects that are exported and disposed later.
                        ReportFunctions.GenerateReport(ref autoReport, ReportDetailData.ReportName, _reporttype, ReportDetailData.FileInUse, ReportDetailData.ReportLanguage, ref autoDesigner, ReportDetailData.OtherLayoutToPDF, true);

                        List<FIRMINFO> fiLst = new List<FIRMINFO>();
                        fiLst.Add(AFI.CompanyInfo());

                        // The names given here must match the data source names in the layout,
                        // since the report looks each source up by name.
                        autoReport.RegisterData(ListConverter.ListConverter_ToDataTable(fiLst), "Firmaoplysninger");
                        autoReport.RegisterData(dt_FAKHVD, "Fakturahoved");
                        autoReport.RegisterData(dt_fakLin, "Fakturalinjer");
                        autoReport.RegisterData(dt_debitor, "Debitor");
                        autoReport.RegisterData(dt_countries, "Countries");
                        autoReport.RegisterData(dt_Vare, "Vare");
                        autoReport.RegisterData(dt_vare, "InvenTransactions");
                        autoReport.RegisterData(dt_DebIndbetal, "DebIndbetal");

                        // Each source is enabled so Prepare includes its data when building the
                        // pages.
                        autoReport.GetDataSource("Firmaoplysninger").Enabled = true;
                        autoReport.GetDataSource("Fakturahoved").Enabled = true;
                        autoReport.GetDataSource("Fakturalinjer").Enabled = true;
                        autoReport.GetDataSource("Debitor").Enabled = true;
                        autoReport.GetDataSource("Countries").Enabled = true;
                        autoReport.GetDataSource("Vare").Enabled = true;
                        autoReport.GetDataSource("InvenTransactions").Enabled = true;
                        autoReport.GetDataSource("DebIndbetal").Enabled = true;

                        // Prepare builds the pages from the data registered above. Pictures hidden
                        // later are applied by preparing again.
                        autoReport.Prepare();

                        // Only the first copy name is set; the other two entries stay null.
                        string[] CopyNames = new string[3];
                        string InvoiceTitle = "";

                        // The sign of the total overrides the document type, e.g. type faktura
                        // with Ialt -100 prints KREDITNOTA, and type kreditnota with Ialt 100
                        // prints FAKTURA. Any other title leaves the copy name null and
                        // InvoiceTitle empty.
                        if (title.ToLower() == "faktura")
                        {
                            // The cast needs Ialt to be a decimal; a null or another type throws
                            // here, and the outer catch logs it and returns "".
                            if ((Decimal)dt_FAKHVD.Rows[0]["Ialt"] >= 0)
                            {
                                CopyNames[0] = title ?? "";
                                InvoiceTitle = "Faktura";
                            }
                            else
                            {
                                CopyNames[0] = "KREDITNOTA";
                                InvoiceTitle = "Kreditnota";
                            }
                        }
                        else if (title.ToLower() == "kreditnota")
                        {
                            if ((Decimal)dt_FAKHVD.Rows[0]["Ialt"] < 0)
                            {
                                CopyNames[0] = title ?? "";
                                InvoiceTitle = "Kreditnota";
                            }
                            else
                            {
                                CopyNames[0] = "FAKTURA";
                                InvoiceTitle = "Faktura";
                            }
                        }

                        autoReport.PrintSettings.CopyNames = CopyNames;
                        // The layout reads the printed document title from the DocType parameter.
                        autoReport.SetParameterValue("DocType", ToolLib.ToolCase.FirstCharToUpper(InvoiceTitle));

                        autoDesigner.RefreshLayout();

                        string activeDirectory = AppDomain.CurrentDomain.BaseDirectory;

                        try
                        {
                            if (FileType == "pdf")
                            {
                                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();

                                // The file blocks copying, is compressed and embeds its fonts, so
                                // it displays the same without the fonts installed.
                                pdfExport.AllowCopy = false;
                                pdfExport.Compressed = true;
                                pdfExport.EmbeddingFonts = true;

                                pdfExport.Background = true;
                                pdfExport.PrintOptimized = true;

                                pdfExport.Creator = "Landaro ERP";
                                pdfExport.Title = ToolLib.ToolCase.FirstCharToUpper(InvoiceTitle);
                                pdfExport.Author = Landaro.Utilities.GlobalVar.ActiveCompanyName;
                                pdfExport.Producer = "Landaro Software";

                                // The copy names and layout are applied again right before export.
                                autoReport.PrintSettings.CopyNames = CopyNames;
                                autoDesigner.RefreshLayout();

                                if (RemovePicObj)
                                {
                                    // A snapshot of all objects is iterated; the exact type check
                                    // skips classes derived from PictureObject.
                                    object[] AllObjList = autoReport.AllObjects.ToArray();

                                    foreach (var item in AllObjList)
                                    {
                                        if (item.GetType() == typeof(FastReport.PictureObject))
                                        {
                                            FastReport.PictureObject PictureObject = item as FastReport.PictureObject;

                                            PictureObject.Visible = false;
                                        }
                                    }

                                    autoReport.Prepare();
                                }

                                byte[] pdfdata;

                                // The PDF is written to memory only; ToArray copies the bytes out
                                // before the stream is disposed.
                                using (var stream = new MemoryStream())
                                {
                                    autoReport.Export(pdfExport, stream);

                                    pdfdata = stream.ToArray();
                                }

                                // The Base64 text is the method's only result; nothing is written
                                // to disk.
                                pdfbytes = Convert.ToBase64String(pdfdata);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Export errors are logged here and pdfbytes stays empty; the
                            // timestamp string drops "/", spaces and ":" from the
                            // culture-dependent DateTime text.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Report_PdfToBase64_Invoice (#FileType == pdf)", ex, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while loading data or building the report end up here and are logged the
                // same way, with the empty result returned after the finally block.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs ReportToDatabase_invoice (#Build Report)", ex, "");
            }
            finally
            {
                autoReport.Dispose();
                autoDesigner.Dispose();
            }

            return pdfbytes;
        }
    }
}
