/*
 * Pairs a report name with a display name and exposes one static read-only name constant.
 */
namespace Landaro.Utilities {
    public class ReportNames {
        public string ReportName { get; set; }
        public string ReportDisplayName { get; set; }
        public static readonly string LabelSalesOrderLine = "LabelSalesOrderLine";
    }
}
