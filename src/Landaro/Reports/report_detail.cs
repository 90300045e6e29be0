/*
 * Loads one report's settings from the database into a mutable object and works out which printer
 * to use and where the report's .frx layout file lives. The constructor sets every field to a
 * default, asks db_reports_func.get_report_detail for matching rows, and copies the first row's
 * columns, skipping nulls so the defaults survive. It then picks the printer, either the Windows
 * default or the stored name, and passes the loaded name, type and file-in-use code to the static
 * GetReportPath to build the file path. Errors are not thrown: callers should check status, which
 * stays empty unless an exception was caught.
 */
using Landaro.Utilities;
using System;
using System.Data; 
using System.Drawing.Printing; 
using Landaro.DAL;
using System.Data.SqlClient;


namespace Landaro.Reports
{
    public class report_detail
    {
        private string _status;
        private int _report_id;
        private int _company;
        private int _report_type;
        private int _report_group;
        private int _document_type;
        private string _report_name;
        private int _num_copies;
        private bool _allow_edit;
        private int _file_in_use;
        private string _file_path;      
        private string _report_default_printer;
        private bool _printer_dialog;
        private bool _other_layout_to_PDF;

        private bool _UseWindowsDefault;

        private string _report_lang;

        private string _from_module;

        /// <summary>
        /// The nullable filters go straight to the query, and From_module is only stored, not used
        /// in the lookup. An empty result leaves every field at its default with status empty, so
        /// report_id stays 0.
        /// </summary>
        public report_detail(int? Report_Id, string Report_Name, int? Report_DocumentType, int? Report_Type, int? Report_Group, string Report_lang, string From_module, SqlDataAdapter da)
        {
            _status = "";
            _report_id = 0; 
            _company = 0; 
            _report_type = 0; 
            _report_group = 0; 
            _document_type = 0; 
            _report_name = "";
            _num_copies = 0;
            // allow_edit is the only flag that defaults to true, so a null AllowEdit column leaves
            // the report editable.
            _allow_edit = true;
            _file_in_use = 0;
            _file_path = "";                     
            _report_default_printer = "";
            _printer_dialog = false;
            _other_layout_to_PDF = false;
            _UseWindowsDefault = false;
            _report_lang = "";
            _from_module = "";

            // Any exception is logged and its message is put in status. Fields assigned before the failure keep their
            // new values, and the rest stay at their defaults.
            try
            {
                DataTable dt = new DataTable();
                dt = db_reports_func.get_report_detail(Report_Id, Report_Name, Report_DocumentType, Report_Type, Report_Group, Report_lang, da);
                if (dt.Rows.Count != 0)
                {
                    // The unboxing casts need the column to hold exactly Int32 (or Boolean below).
                    // Any other stored type throws InvalidCastException, which the catch turns
                    // into a status message, keeping only the fields already set.
                    if (dt.Rows[0]["Report_id"] != DBNull.Value) report_id = (int)dt.Rows[0]["Report_id"];                  
                    if (dt.Rows[0]["Company"] != DBNull.Value) company = (int)dt.Rows[0]["Company"];
                    if (dt.Rows[0]["ReportType"] != DBNull.Value) report_type = (int)dt.Rows[0]["ReportType"];
                    if (dt.Rows[0]["ReportGroup"] != DBNull.Value) report_group = (int)dt.Rows[0]["ReportGroup"];
                    if (dt.Rows[0]["DocumentType"] != DBNull.Value) document_type = (int)dt.Rows[0]["DocumentType"];
                    // ReportName has no DBNull check because DBNull.ToString returns an empty
                    // string.
                    report_name = dt.Rows[0]["ReportName"].ToString();
                    if (dt.Rows[0]["NumCopies"] != DBNull.Value) num_copies = (int)dt.Rows[0]["NumCopies"];
                    if (dt.Rows[0]["AllowEdit"] != DBNull.Value) allow_edit = (bool)dt.Rows[0]["AllowEdit"];
                    if (dt.Rows[0]["FileInUse"] != DBNull.Value) file_in_use = (int)dt.Rows[0]["FileInUse"];

                    if (dt.Rows[0]["OtherLayoutToPDF"] != DBNull.Value) other_layout_to_PDF = (bool)dt.Rows[0]["OtherLayoutToPDF"];

                    if (dt.Rows[0]["UseWindowsDefault"] != DBNull.Value) _UseWindowsDefault = (bool)dt.Rows[0]["UseWindowsDefault"];

                    // With UseWindowsDefault set, the stored RaportDefaultPrinter column is
                    // ignored and a fresh PrinterSettings supplies the system default printer's
                    // name.
                    if (_UseWindowsDefault)
                    {
                        PrinterSettings ps = new PrinterSettings();
                        report_default_printer = ps.PrinterName;
                    }
                    else
                        report_default_printer = dt.Rows[0]["RaportDefaultPrinter"].ToString();

                    // Having no printer name at all makes the caller show the print dialog.
                    if (string.IsNullOrEmpty(report_default_printer)) printer_dialog = true;

                    // The path is computed once here from the values just loaded. Later changes to
                    // report_name, report_type or file_in_use through their setters do not update
                    // file_path. _usePDF is false, so other_layout_to_PDF has no effect on this
                    // path.
                    file_path = GetReportPath(report_name, report_type, file_in_use, Report_lang, other_layout_to_PDF, false); 

                    // Both are assigned only when a row was found, so a failed or empty lookup
                    // leaves them empty.
                    report_lang = Report_lang;
                    from_module = From_module;
                }
            }
            catch (Exception ex)
            {               
                // The error is also written to a log under the application's base directory, in
                // addition to status.
                LogFile log = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
                log.WriteToErrorFile("get_report_detail: " + ex.Message);
                _status = "get_report_detail: " + ex.Message;
            }
        }

        /// <summary>
        /// Builds BaseDirectory + folder + fileName + ".frx". FileInUse 0 selects the _Org folder,
        /// 1 the type's own folder, and 2 the same folder with a GlobalVar.ActiveId prefix on the
        /// file name. Any other code leaves folder and fileName empty, giving BaseDirectory +
        /// ".frx".
        /// </summary>
        public static string GetReportPath(string ReportName, int ReportType, int FileInUse, string ShortLang, bool _otherLayoutPDF, bool _usePDF)
        {
            string folder = "";
            string fileName = "";
            // Enum.GetName returns null for a value not defined in ReportTypes. Concatenation
            // treats that null as empty, so the folder loses its type segment instead of throwing.
            string typeName = Enum.GetName(typeof(ReportTypes), ReportType);

            if (_usePDF)
            {
                // In PDF mode, _otherLayoutPDF moves codes 1 and 2 into a PDF subfolder. Code 0
                // always uses _Org and ignores it.
                switch (FileInUse)
                {
                    case 0:
                        folder = "\\Reports\\frx\\_Org\\" + typeName + "\\";
                        fileName = ReportName + "_" + ShortLang;
                        break;
                    case 1:
                        if (_otherLayoutPDF)
                            folder = "\\Reports\\frx\\" + typeName + "\\PDF\\";
                        else
                            folder = "\\Reports\\frx\\" + typeName + "\\";
                        fileName = ReportName + "_" + ShortLang;
                        break;
                    case 2:
                        if (_otherLayoutPDF)
                            folder = "\\Reports\\frx\\" + typeName + "\\PDF\\";
                        else
                            folder = "\\Reports\\frx\\" + typeName + "\\";
                        // Example: ActiveId 5, ReportName "Invoice", ShortLang "en" gives the file
                        // name "5_Invoice_en".
                        fileName = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                        break;
                }
            }
            else
            {
                // Without PDF, the folders match the PDF branch with _otherLayoutPDF false.
                switch (FileInUse)
                {
                    case 0:
                        folder = "\\Reports\\frx\\_Org\\" + typeName + "\\";
                        fileName = ReportName + "_" + ShortLang;
                        break;
                    case 1:
                        folder = "\\Reports\\frx\\" + typeName + "\\";
                        fileName = ReportName + "_" + ShortLang;
                        break;
                    case 2:
                        folder = "\\Reports\\frx\\" + typeName + "\\";
                        fileName = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                        break;
                }
            }

            // Example: FileInUse 1, "Invoice", "en" yields BaseDirectory + \Reports\frx\<type
            // name>\Invoice_en.frx.
            string startpath = AppDomain.CurrentDomain.BaseDirectory;
            return startpath + folder + fileName + ".frx";
        }

        /// <summary>
        /// Empty after a successful or empty lookup; holds "get_report_detail: " plus the exception
        /// message on failure.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        public int report_id
        {
            get { return _report_id; }
            set { _report_id = value; }
        }
        public int company
        {
            get { return _company; }
            set { _company = value; }
        }
        public int report_type
        {
            get { return _report_type; }
            set { _report_type = value; }
        }
        public int report_group
        {
            get { return _report_group; }
            set { _report_group = value; }
        }
        public int document_type
        {
            get { return _document_type; }
            set { _document_type = value; }
        }
        public string report_name
        {
            get { return _report_name; }
            set { _report_name = value; }
        }
        public int num_copies
        {
            get { return _num_copies; }
            set { _num_copies = value; }
        }
        public bool allow_edit
        {
            get { return _allow_edit; }
            set { _allow_edit = value; }
        }
        public int file_in_use
        {
            get { return _file_in_use; }
            set { _file_in_use = value; }
        }
        /// <summary>
        /// Setting this does not recompute printer_dialog, which the constructor derived from the
        /// loaded value.
        /// </summary>
        public string report_default_printer
        {
            get { return _report_default_printer; }
            set { _report_default_printer = value; }
        }
        public bool printer_dialog
        {
            get { return _printer_dialog; }
            set { _printer_dialog = value; }
        }
        /// <summary>
        /// Full .frx path from GetReportPath, always in non-PDF mode when set by the constructor.
        /// </summary>
        public string file_path     
        {
            get { return _file_path; }
            set { _file_path = value; }
        }
        public bool other_layout_to_PDF
        {
            get { return _other_layout_to_PDF; }
            set { _other_layout_to_PDF = value; }
        }
        /// <summary>
        /// After loading, this reflects the database flag, and report_default_printer already holds
        /// the system default printer's name when it is true.
        /// </summary>
        public bool UseWindowsDefault
        {
            get { return _UseWindowsDefault; }
            set { _UseWindowsDefault = value; }
        }
        public string report_lang
        {
            get { return _report_lang; }
            set { _report_lang = value; }
        }
        public string from_module
        {
            get { return _from_module; }
            set { _from_module = value; }
        }
    }
}
