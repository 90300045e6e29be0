/*
 * Carries one report's settings as a flat set of auto-properties with no initializers or logic.
 * These include identifiers and type codes, names for display and lookup, a copy count, the
 * printer choice, a file path, the language and several flags. Strings start as null, ints as 0
 * and bools as false.
 */
namespace Landaro.Utilities {
    public class ReportDetailData {
        public string status { get; set; }
        public int Report_id { get; set; }
        public int Company { get; set; }
        public int ReportType { get; set; }
        public int ReportGroup { get; set; }
        public int DocumentType { get; set; }
        public string ReportName { get; set; }
        public int NumCopies { get; set; }
        public bool AllowEdit { get; set; }
        public int FileInUse { get; set; }
        public string RaportDefaultPrinter { get; set; }
        public bool printer_dialog { get; set; }
        public string FilePath { get; set; }
        public bool OtherLayoutToPDF { get; set; }
        public string ReportDisplayName { get; set; }
        public bool UseWindowsDefault { get; set; }
        public string ReportLanguage { get; set; }
        public string FromModule { get; set; }
        public string ReportNameShow { get; set; }
    }
}
