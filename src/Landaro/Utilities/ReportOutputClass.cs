/*
 * Bundles into OutputSettings what a report output step needs: a FastReport report, an output
 * type, the report's ReportDetailData, a file-name identifier and whether to show a message box.
 */
namespace Landaro.Utilities {
    public class ReportOutputClass {
        public ReportOutputClass() {

        }
        public class OutputSettings {
            public FastReport.Report ThisReport { get; set; }
            public RepOutputType OutputType { get; set; }
            public ReportDetailData ReportDetail { get; set; }
            public string FileName_identification { get; set; }
            public bool ShowMessageBox { get; set; }
        }
    }
}
