using FastReport;
using Landaro.Reports;
using Landaro.Utilities;

namespace Landaro.PrintVersionFiles
{
    /// <summary>
    /// A sales document built and prepared for output (PDF, mail, archive); it holds the report.
    /// </summary>
    public class DocumentContainer : System.IDisposable
    {
        public Report Report { get; }

        public DocumentContainer(Report report)
        {
            Report = report;
        }

        public void Dispose()
        {
            Report?.Dispose();
        }
    }

    /// <summary>
    /// Prints a sales order document to screen or printer (GlobalVarPrint.PrintOutputTo 0 or 1),
    /// with the layout of the report detail in the language given.
    /// </summary>
    public class order_report
    {
        public bool create_report(ReportDetailData reportDetail, int order_id, int document_no, int copies, string report_lang, string doc_title, string report_name)
        {
            ReportsSales reportsSales = new ReportsSales(reportDetail, false, false);
            return reportsSales.PrintSalgsBilagFlow(reportDetail, order_id, document_no, copies, report_lang, doc_title, true);
        }
    }

    /// <summary>The quote (OrdreTilbud) of a sales order.</summary>
    public class tilbud_order_report : order_report
    {
    }

    /// <summary>The order confirmation (OrdreOrdre) of a sales order.</summary>
    public class order_order_report : order_report
    {
    }
}
