/*
 * Loads one report row from the Rapporter table for the company in GlobalVar.ActiveId and exposes
 * its columns through properties, along with the resolved .frx layout path. The constructor builds
 * its query from whichever filters are given. When a name is given, it first calls AddReportToDB
 * so that the name gets a row. Static helpers build the layout path from the application base
 * directory, the ReportTypes name and the FileInUse variant. ReportExist fills in a missing layout
 * from the _Org folder, or from a blank template after asking the user. ReplaceReportWithOrg
 * overwrites a customised layout with the _Org copy, and the GetReportDetail overloads and the
 * implicit operator flatten an instance into ReportDetailData.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using System.Data.SqlClient;
using Landaro.Utilities.Database;
using Landaro.Utilities;

namespace Landaro.Reports
{
    /// <summary>
    /// Holds the first matching report row. When no row matches, every field keeps its initial
    /// value below, so FilePath stays empty and AllowEdit stays true.
    /// </summary>
    public class ReportDetail
    {        

        #region RapportDetail
        /// <summary>
        /// Receives the SQL text the constructor built, whether or not a row is found.
        /// </summary>
        private string _status = "";
        private int _Report_id = 0;
        private int _Company = 0;
        private int _ReportType = 0;
        private int _ReportGroup = 0;
        private int _DocumentType = 0;
        private string _ReportName = "";
        private int _NumCopies = 0;
        private bool _AllowEdit = true;
        /// <summary>
        /// Selects the layout variant in GetReportPath: 0 is the _Org copy, 1 is the shared copy in
        /// the type folder, and 2 is the copy prefixed with the active company id.
        /// </summary>
        private int _FileInUse = 0;
        private string _FilePath = "";
        private string _RaportDefaultPrinter = "";
        /// <summary>
        /// Set to true by the constructor only when no printer name could be resolved.
        /// </summary>
        private bool _printer_dialog = false;
        private bool _OtherLayoutToPDF = false;
        private bool _UseWindowsDefault = false;
        #endregion

        #region static property

        /// <summary>
        /// Builds BaseDirectory + folder + file name + ".frx". For example, with ReportName
        /// "Invoice", a type named X, FileInUse 1, ShortLang "dk" and no PDF, the result is
        /// base\Reports\frx\X\Invoice_dk.frx. With FileInUse 2 and ActiveId 5, the file is
        /// 5_Invoice_dk.frx instead. A FileInUse outside 0–2 leaves both parts empty, which yields
        /// base + ".frx".
        /// </summary>
        public static string GetReportPath(string ReportName, int ReportType, int FileInUse, string ShortLang, bool _otherLayoutPDF, bool _usePDF = false)
        {
            /////////////
            // Stien til den aktuelle brugte rapport fil...
            string part1 ="";
            string part2="";

            // If ReportType is not a defined ReportTypes value, GetName returns null and the
            // folder segment becomes empty.
            string RaportType = System.Enum.GetName(typeof(ReportTypes), ReportType);

            // The PDF flag changes the result only when FileInUse is 1 or 2 and _otherLayoutPDF is
            // also set; in that case a PDF subfolder is added. Case 0 builds the same path either
            // way.
            if (_usePDF)
            {
                switch (FileInUse)
                {
                    case 0: //Der bruges den orginale Landaro version..
                        part1 = "\\Reports\\frx\\_Org\\"+RaportType+"\\";
                        part2 = ReportName + "_" + ShortLang;
                        break;
                    case 1: //Der bruges den globale version..                        
                        if(_otherLayoutPDF)
                        {
                            part1 = "\\Reports\\frx\\" + RaportType + "\\PDF\\";
                            part2 = ReportName + "_" + ShortLang;
                        }
                        else if(!_otherLayoutPDF)
                        {
                            part1 = "\\Reports\\frx\\" + RaportType + "\\";
                            part2 = ReportName + "_" + ShortLang;
                        }
                        
                        break;
                    case 2: //Der bruges en special version..                        
                        if(_otherLayoutPDF)
                        {
                            part1 = "\\Reports\\frx\\" + RaportType + "\\PDF\\";
                        }
                        else if (!_otherLayoutPDF)
                        {
                            part1 = "\\Reports\\frx\\" + RaportType + "\\";
                        }
                        // The special variant keeps the normal folder logic but prefixes the file
                        // with the active company id, so each company gets its own copy.
                        part2 = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                        break;
                }
            }
            else if (!_usePDF)
            {
                switch (FileInUse)
                {
                    case 0: //Der bruges den orginale Landaro version..
                        part1 = "\\Reports\\frx\\_Org\\" + RaportType + "\\";                        
                        part2 = ReportName + "_" + ShortLang;
                        break;
                    case 1: //Der bruges den globale version..
                        part1 = "\\Reports\\frx\\" + RaportType + "\\";
                        part2 = ReportName + "_" + ShortLang;
                        break;
                    case 2: //Der bruges en special version..
                        part1 = "\\Reports\\frx\\" + RaportType + "\\";
                        part2 = GlobalVar.ActiveId + "_" + ReportName + "_" + ShortLang;
                        break;
                }
            }


            string tst = AppDomain.CurrentDomain.BaseDirectory;


            return tst  + part1 + part2 + ".frx";
        }

        //Tjekker om der findes en rapport fil..
        public static bool ReportExist(string ReportName, int ReportType, int FileInUse, string ShortLang, bool _OtherLayoutPDF, bool _usePDF = false)
        {
            // The fallback language used when no _Org layout exists in the requested language. The
            // method returns true when the file already exists, or once it has been copied or
            // created from the blank template.
            string EnDefaultLang = "dk";

            bool ret = true;

            string raportPath = "";

            string RaportType = System.Enum.GetName(typeof(ReportTypes), ReportType);

            //Tjekker om der findes en rapport for den valgte dokument folder, hvis ikke defaulter den til den orginale Landaro rapport..                        
            raportPath = GetReportPath(ReportName, ReportType, FileInUse, ShortLang, _OtherLayoutPDF, _usePDF);

            // Copying is attempted only when the resolved file is missing; an existing customised
            // file is never touched here.
            if (!File.Exists(raportPath))
            {
                //Der findes ingen fil i den inddikerede folder, derfor skal den data man gerne vil have  kopieret
                //til den folder, defaulter den til den orginale LANDARO versiondfra Global folderen
                string path_from = "";
                string _path = "";
                string _raportFileLang = ReportName + "_" + ShortLang;
                string _raportFileDk = ReportName + "_" + EnDefaultLang;

                string tmp_base_dir = AppDomain.CurrentDomain.BaseDirectory;
                // The source is always the _Org folder of the report type, under the plain
                // ReportName_lang name, even when the target is the company-prefixed variant.
                path_from = tmp_base_dir + "\\Reports\\frx\\_Org\\" + RaportType + "\\";
                // Chooses the same target folder that GetReportPath used, so that
                // Directory.CreateDirectory prepares the folder that raportPath lives in.
                if (_usePDF)
                {
                    if (_OtherLayoutPDF)
                    {
                        _path = tmp_base_dir + "\\Reports\\frx\\" + RaportType + "\\PDF\\";
                    }
                    else
                    {
                        _path = tmp_base_dir + "\\Reports\\frx\\" + RaportType + "\\";
                    }
                }
                else
                {
                    _path = tmp_base_dir + "\\Reports\\frx\\" + RaportType + "\\";
                }
                //Hvis der ikke findes nogen folder der hvor den skal overføres til, skal den oprettes..
                if (!Directory.Exists(_path))
                    Directory.CreateDirectory(_path);

                //Der skal først findes en file som der svarer til den valgte sproglige version..
                bool isSourceFileExistLang = File.Exists(Path.Combine(path_from, _raportFileLang + ".frx"));
                // raportPath is already absolute, so Path.Combine returns it unchanged and the
                // copy lands exactly at the path GetReportPath resolved. The copy overwrites any
                // existing file.
                if (isSourceFileExistLang)
                    File.Copy(Path.Combine(path_from, _raportFileLang + ".frx"), Path.Combine(_path, raportPath), true);
                else if (!isSourceFileExistLang)
                {
                    // The "dk" fallback is tried only when another language was asked for. With
                    // "dk" itself, a missing source goes straight to the prompt.
                    if (ShortLang != EnDefaultLang)
                    {
                        isSourceFileExistLang = File.Exists(Path.Combine(path_from, _raportFileDk + ".frx"));
                        if (isSourceFileExistLang)
                            File.Copy(Path.Combine(path_from, _raportFileDk + ".frx"), Path.Combine(_path, raportPath), true);
                    }
                }

                //Hvis der slet ikke findes den valgte rapport..
                //kommer der en der spørger om der ønskes et tomt rapport ark til at starte fra..
                if (!isSourceFileExistLang)
                {
                    //Har der ikke været nogen custom rapport inden, spørges om der skal dannes en..
                    DialogResult result2;
                    // Reached only when neither the requested language nor the "dk" fallback
                    // exists in _Org.
                    result2 = MessageBox.Show("Der findes ingen rapportfiler med navnet: " + ReportName + "\n\rØnsker du at oprette en ny rapportfil"
                                                         , "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result2 == DialogResult.Yes)
                    {
                        // Answering Yes copies _Blank.frx from the _Org root to the target path.
                        // It then registers the name through AddReportToDB with ReportType as its
                        // second argument.
                        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "\\Reports\\frx\\_Org\\", "_Blank.frx"), Path.Combine(_path, raportPath), true);
                        AddReportToDB(ReportName, ReportType);
                    }
                    else
                    {
                        // Declining is the only path that returns false, which tells the caller
                        // that no layout file is available.
                        ret = false;
                    }
                }
            }

            return ret;
        }

        //Repace med en orginal Landaro rapport..
        public static void ReplaceReportWithOrg(int ReportId)
        {
            string EnDefaultLang = "dk";
            // Loads the row by id alone. Passing "dk" affects only the FilePath of this instance,
            // not which row is read.
            ReportDetail _r = new ReportDetail(ReportId, null, null, null, null, EnDefaultLang);

            // FileInUse 0 already resolves to the _Org file (see GetReportPath case 0), so there
            // is nothing to replace.
            if (_r.FileInUse != 0)
            {
                DialogResult result2;
                result2 = MessageBox.Show("Ønsker du at overskrive " + _r.ReportName + "\n\r med den orginale LANDARO version af " + _r.ReportName + "?"
                                                     , "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result2 == DialogResult.Yes)
                {
                    string RaportType = System.Enum.GetName(typeof(ReportTypes), _r.ReportType);
                    // The destination is the non-PDF variant path for the row's FileInUse, always
                    // in "dk".
                    string path_to = GetReportPath(_r.ReportName, _r.ReportType, _r.FileInUse,"dk", _r.OtherLayoutToPDF,false);
                    string tmp_base_dir = AppDomain.CurrentDomain.BaseDirectory;
                    string path_from = tmp_base_dir + "\\Reports\\frx\\_Org\\" + RaportType + "\\";
                    string _path = tmp_base_dir + "\\Reports\\frx\\" + RaportType + "\\";
                    string _path2 = tmp_base_dir + "\\Reports\\frx\\" + RaportType + "\\PDF\\";
                    string _raportFileLang = _r.ReportName + "_" + "dk";
                    //Den kopierede fil reporten skal kopieres til..
                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                    // Both the type folder and its PDF subfolder are created up front, because
                    // either may be written below.
                    if (!Directory.Exists(_path2))
                        Directory.CreateDirectory(_path2);
                    // Only the "dk" original is considered; layouts in other languages are not
                    // replaced by this method.
                    if (File.Exists(Path.Combine(path_from, _raportFileLang + ".frx")))
                    {
                        File.Copy(Path.Combine(path_from, _raportFileLang + ".frx"), Path.Combine(new string[] { path_to }), true);
                        // With a separate PDF layout, the PDF folder also gets the original under
                        // the name that matches the FileInUse value.
                        if(_r.OtherLayoutToPDF)
                        {
                            // With FileInUse 1 or 2 and the PDF flag set, this resolves into the
                            // PDF subfolder, so both layouts receive the same original.
                            string tmp = GetReportPath(_r.ReportName, _r.ReportType, _r.FileInUse, "dk", true, true);
                            File.Copy(Path.Combine(path_from, _raportFileLang + ".frx"), Path.Combine(new string[] { tmp }), true);
                        }
                    }
                    else
                    {
                        // Shown when the user agreed but no "dk" original exists; no file is
                        // changed.
                        MessageBox.Show("Der findes ikke nogen orginal Landaro rapport for " + _r.ReportName);
                    }
                }
            }
            else
                MessageBox.Show("Der er ikke muligt at erstatte en orginal Landaro rapport med en orginal Landaro rapport");
        }

        //Hvis der laves en custom rapport skal den tilføjes i rapport tabelen..
        public static void AddReportToDB(string ReportName, int DocumentType)
        {
            DataTable dtReport;

            Landaro.DAL.DBReports d = new Landaro.DAL.DBReports();
            // Looks the report up by name and type. CopyReport runs only when no row is found, so
            // repeated calls for the same name add no duplicate rows.
            dtReport = d.GetReportByName(ReportName, DocumentType);

            if ((dtReport.Rows.Count == 0))
            {
                d.CopyReport(ReportName, 1, DocumentType);
            }

        }

        /// <summary>
        /// Returns the text between the first "_" and the last ".". For example, "Invoice_dk.frx"
        /// gives "dk", and "5_Invoice_dk.frx" gives "Invoice_dk". Without any "_", start becomes 0
        /// and the whole name before the last "." is returned. If there is no "." or it comes
        /// before the "_", the length is negative and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static string get_report_suffix(string filename)
        {
            string pattern_start = "_";
            string pattern_end = ".";

            int start = filename.IndexOf(pattern_start) + pattern_start.Length;
            int end = filename.LastIndexOf(pattern_end);

            return filename.Substring(start, end - start);

        }
        #endregion

        /// <summary>
        /// The numeric argument filters on ReportType, not DocumentType. Note that the id, document
        /// type and group filters are left unset.
        /// </summary>
        public static ReportDetailData GetReportDetail(string _report_name, int _report_type_Id, string _langcode)
        {
            return GetReportDetail(null, _report_name, null, _report_type_Id, null, _langcode);
        }

        /// <summary>
        /// The report's row (see the constructor) as a plain ReportDetailData, with the language
        /// it was asked in.
        /// </summary>
        public static ReportDetailData GetReportDetail(string rapportnavn, string language)
        {
            return GetReportDetail(null, rapportnavn, null, null, null, language);
        }

        /// <summary>
        /// Each call runs the full constructor, including the possible AddReportToDB insert and a
        /// database round trip. This is the only conversion that fills ReportLanguage.
        /// </summary>
        public static ReportDetailData GetReportDetail(int? Report_Id = null, string V_Reportname = null, int? Report_DocumentType = null,
            int? Report_Type = null, int? Report_Group = null, string Language = "dk")
        {
            ReportDetail rd = new ReportDetail(Report_Id, V_Reportname, Report_DocumentType, Report_Type, Report_Group, Language);
            return new ReportDetailData
            {
                status = rd.status,
                Report_id = rd.Report_id,
                Company = rd.Company,
                ReportType = rd.ReportType,
                ReportGroup = rd.ReportGroup,
                DocumentType = rd.DocumentType,
                ReportName = rd.ReportName,
                NumCopies = rd.NumCopies,
                AllowEdit = rd.AllowEdit,
                FileInUse = rd.FileInUse,
                RaportDefaultPrinter = rd.RaportDefaultPrinter,
                printer_dialog = rd.printer_dialog,
                FilePath = rd.FilePath,
                OtherLayoutToPDF = rd.OtherLayoutToPDF,
                ReportLanguage = Language
            };
        }

        /// <summary>
        /// The same report row as a plain ReportDetailData, for the callers that hold a ReportDetail.
        /// </summary>
        public static implicit operator ReportDetailData(ReportDetail rd)
        {
            // ReportLanguage stays unset here, because the instance does not keep the language it
            // was built with.
            return new ReportDetailData
            {
                status = rd.status,
                Report_id = rd.Report_id,
                Company = rd.Company,
                ReportType = rd.ReportType,
                ReportGroup = rd.ReportGroup,
                DocumentType = rd.DocumentType,
                ReportName = rd.ReportName,
                NumCopies = rd.NumCopies,
                AllowEdit = rd.AllowEdit,
                FileInUse = rd.FileInUse,
                RaportDefaultPrinter = rd.RaportDefaultPrinter,
                printer_dialog = rd.printer_dialog,
                FilePath = rd.FilePath,
                OtherLayoutToPDF = rd.OtherLayoutToPDF
            };
        }

        #region RapportDetail
        #region constructor

        /// <summary>
        /// Constructor that accept all variables available in the Report table
        /// </summary>
        /// <param name="Report_Id">The id in the report table</param>
        /// <param name="Report_Name">The ReportName to get</param>
        /// <param name="Report_DocumentType">The type of records user want to get, null = all records</param>
        /// <param name="Report_Type">The type of records user want to get, null = all records</param>
        /// <param name="Report_Group">The which group the user want to get records from, null = all records</param>
        public ReportDetail(int? Report_Id, string Report_Name, int? Report_DocumentType,
            int? Report_Type, int? Report_Group, string report_lang)
        {
            // Holds the document type handed to AddReportToDB. When Report_DocumentType is null,
            // its ToString is empty, TryParse fails and dt stays 0.
            var dt = 0;
            //Confirms that the Reports named eksist i the Report table
            if (Report_Name != null)
                int.TryParse(Report_DocumentType.ToString(), out dt);
            // Registers the name before the query runs, so a name that has no row yet is added
            // through AddReportToDB before the lookup.
            if (Report_Name != null) AddReportToDB(Report_Name, dt);
            clsConnectSqlServer cCon = new clsConnectSqlServer();                        
                        
            // The company filter is always applied, and the other filters are appended only when
            // they have a value. The name goes in as the @ReportName parameter, while the numeric
            // filters are written into the text as integers.
            string sql = "SELECT * FROM Rapporter WHERE Company = " + GlobalVar.ActiveId.ToString() + " ";
            if (Report_Id.HasValue)
                sql = sql + "AND Report_Id = " + Report_Id.ToString() + " ";
            if (Report_Name != null)
                sql = sql + "AND ReportName = @ReportName ";
            if (Report_DocumentType.HasValue)
                sql = sql + "AND DocumentType = " + Report_DocumentType.ToString() + " ";
            if (Report_Type.HasValue)
                sql = sql + "AND ReportType = " + Report_Type.ToString() + " ";
            if (Report_Group.HasValue)
                sql = sql + "AND ReportGroup = " + Report_Group.ToString() + " ";

            //debug..
            _status=sql;


            SqlCommand Cmd = new SqlCommand(sql, cCon.sqlCon);
            if (Report_Name != null)
                Cmd.Parameters.AddWithValue("@ReportName", Report_Name);

            SqlDataReader dataRead;

            DataTable dtReport = new DataTable("Rapport");
            try
            {
                cCon.connect();
      
                // The command gets its connection again after connect(), so it uses cCon.sqlCon as
                // it stands once the connection is open.
                Cmd.Connection = cCon.sqlCon;
                dataRead = Cmd.ExecuteReader();

                // All matching rows are loaded but only the first is read, so filters that match
                // several rows give whichever one the reader returns first. With no rows, the
                // fields keep their defaults.
                dtReport.Load(dataRead);

                //Indhold..
                if (dtReport.Rows.Count != 0)
                {
                    //Report_id..
                    if (dtReport.Rows[0]["Report_id"] != System.DBNull.Value)                        
                        _Report_id = (int)dtReport.Rows[0]["Report_id"];                        
                    //Company..
                    if (dtReport.Rows[0]["Company"] != System.DBNull.Value)
                        _Company = (int)dtReport.Rows[0]["Company"];
                    //ReportType..
                    if (dtReport.Rows[0]["ReportType"] != System.DBNull.Value)
                        _ReportType = (int)dtReport.Rows[0]["ReportType"];
                    //ReportGroup..
                    if (dtReport.Rows[0]["ReportGroup"] != System.DBNull.Value)
                        _ReportGroup = (int)dtReport.Rows[0]["ReportGroup"];
                    //DocumentType..
                    if (dtReport.Rows[0]["DocumentType"] != System.DBNull.Value)
                        _DocumentType = (int)dtReport.Rows[0]["DocumentType"];
                    //ReportName..                        
                    _ReportName = dtReport.Rows[0]["ReportName"].ToString();
                    //NumCopies..
                    if (dtReport.Rows[0]["NumCopies"] != System.DBNull.Value)
                        _NumCopies = (int)dtReport.Rows[0]["NumCopies"];
                    //AllowEdit..
                    if (dtReport.Rows[0]["AllowEdit"] != System.DBNull.Value)
                        _AllowEdit = (bool)dtReport.Rows[0]["AllowEdit"];
                    //FileInUse..
                    if (dtReport.Rows[0]["FileInUse"] != System.DBNull.Value)
                        _FileInUse = (int)dtReport.Rows[0]["FileInUse"];
                    //OtherLayoutToPDF..
                    if (dtReport.Rows[0]["OtherLayoutToPDF"] != System.DBNull.Value)
                        _OtherLayoutToPDF = (bool)dtReport.Rows[0]["OtherLayoutToPDF"];
                    //UseWindowsDefault..
                    if (dtReport.Rows[0]["UseWindowsDefault"] != System.DBNull.Value)
                        _UseWindowsDefault = (bool)dtReport.Rows[0]["UseWindowsDefault"];

                    // When the Windows default is chosen, a new PrinterSettings supplies the
                    // system default printer name; otherwise the stored printer name is used.
                    if (_UseWindowsDefault)
                    {
                        System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

                        _RaportDefaultPrinter = settings.PrinterName;
                    }
                    else
                        _RaportDefaultPrinter = dtReport.Rows[0]["RaportDefaultPrinter"].ToString();

                    // An empty name from either source makes printer_dialog true, so the caller
                    // can let the user pick a printer.
                    if (string.IsNullOrEmpty(_RaportDefaultPrinter))
                        _printer_dialog = true;

                    // FilePath always uses the non-PDF variant in the language the caller asked
                    // for.
                    _FilePath = GetReportPath(_ReportName, _ReportType, _FileInUse, report_lang, _OtherLayoutToPDF,false);
                }
            }
            catch (Exception e)
            {
                // The message and the SQL text are logged to the error file before the exception
                // is rethrown unchanged.
                LogFile log = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
                log.WriteToErrorFile("GetSystemFileReports: " + e.Message);
                log.WriteToErrorFile(Cmd.CommandText);
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed and the command is
                // disposed even after the rethrow.
                cCon.disConnect();
                Cmd.Dispose();
            }
        }

        #endregion

        #region property
        /// <summary>
        /// Holds the SQL text from the constructor, not a result state.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        public int Report_id
        {
            get { return _Report_id; }
            set { _Report_id = value; }
        }
        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        public int ReportType
        {
            get { return _ReportType; }
            set { _ReportType = value; }
        }
        public int ReportGroup
        {
            get { return _ReportGroup; }
            set { _ReportGroup = value; }
        }
        public int DocumentType
        {
            get { return _DocumentType; }
            set { _DocumentType = value; }
        }
        public string ReportName
        {
            get { return _ReportName; }
            set { _ReportName = value; }
        }
        public int NumCopies
        {
            get { return _NumCopies; }
            set { _NumCopies = value; }
        }
        public bool AllowEdit
        {
            get { return _AllowEdit; }
            set { _AllowEdit = value; }
        }
        public int FileInUse
        {
            get { return _FileInUse; }
            set { _FileInUse = value; }
        }
        public string RaportDefaultPrinter
        {
            get { return _RaportDefaultPrinter; }
            set { _RaportDefaultPrinter = value; }
        }
        /// <summary>
        /// Becomes true when no printer name was resolved; callers can also set it directly.
        /// </summary>
        public bool printer_dialog
        {
            get { return _printer_dialog; }
            set { _printer_dialog = value; }
        }
        /// <summary>
        /// Empty unless the constructor found a row. It is not updated when ReportName, ReportType,
        /// FileInUse or OtherLayoutToPDF change afterwards.
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }
        public bool OtherLayoutToPDF
        {
            get { return _OtherLayoutToPDF; }
            set { _OtherLayoutToPDF = value; }
        }
        

        #endregion
        #endregion
    }
}
