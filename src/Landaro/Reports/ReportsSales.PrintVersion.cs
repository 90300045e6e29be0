using Landaro.Utilities;

namespace Landaro.Reports
{
    public partial class ReportsSales
    {
        /// <summary>
        /// Builds the quote of a sales order for PDF and mail; null when it could not be built.
        /// </summary>
        public PrintVersionFiles.DocumentContainer PrintSalgsBilag_TilbudEmail(ReportDetailData RepDetail, int FakHvd_tmp_id, int _tilbudsNr, int numberofcopies, string report_lang, string doc_title, string _repName, bool show_loader)
        {
            FastReport.Report report = Build_DebOrdreDoc(RepDetail, FakHvd_tmp_id, _tilbudsNr, numberofcopies, report_lang, doc_title, _repName);
            return report == null ? null : new PrintVersionFiles.DocumentContainer(report);
        }

        /// <summary>
        /// Builds the order confirmation of a sales order for PDF and mail; null when it could not
        /// be built.
        /// </summary>
        public PrintVersionFiles.DocumentContainer PrintSalgsBilag_OrderEmail(ReportDetailData RepDetail, int FakHvd_tmp_id, int _ordreNr, int numberofcopies, string report_lang, string doc_title, string _repName, bool show_loader)
        {
            FastReport.Report report = Build_DebOrdreDoc(RepDetail, FakHvd_tmp_id, _ordreNr, numberofcopies, report_lang, doc_title, _repName);
            return report == null ? null : new PrintVersionFiles.DocumentContainer(report);
        }
    }
}
