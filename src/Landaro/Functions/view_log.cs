/*
 * A Windows Forms window that lists text files from five folders next to a configured work folder
 * and shows the contents of a chosen log file as parsed rows. When the form loads with the source
 * "reeft", it loads settings, sets a default date range and calls get_data. get_data finds the
 * parent of the configured folder, collects the files in each subfolder whose last write time
 * falls in the range, and binds each set to its own grid. Activating a row in the log file grid
 * reads that file line by line into log_class_data_type_1 records and shows them in the detail
 * grid. The parsed records and file arrays are kept in fields, and each call replaces them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using System.IO;
using Landaro.Utilities;
using Landaro.Parameters;
using GlobalFormLib;
using static Landaro.Utilities.Enities.log_class;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Functions
{
    public partial class view_log : Form
    {
        /// <summary>
        /// Designer-created controls. get_data binds five of these grids to file lists, and the row
        /// handler fills gridLogFilesDetail, so the other grids, editors and labels are not filled
        /// here.
        /// </summary>
        private UltraTabControl tc_log_files;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridLogFiles;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid gridLogFilesDetail;
        private UltraGroupBox gb_log_files;
        private UltraTabControl tc_log_files_all;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabControl tc_log_files_export_error;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGrid gridLogFilesErrorExport;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGrid gridLogFilesErrorExport_detail;
        private UltraTabControl tc_log_files_import_error;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraGrid gridLogFilesErrorImport;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraGrid gridLogFilesErrorImport_detail;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraTabControl tc_log_files_export_done;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage5;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraGrid gridLogFilesDoneExport;
        private UltraTabPageControl ultraTabPageControl13;
        private UltraGrid gridLogFilesDoneExport_detail;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraTabControl tc_log_files_import_done;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage6;
        private UltraTabPageControl ultraTabPageControl14;
        private UltraGrid gridLogFilesDoneImport;
        private UltraTabPageControl ultraTabPageControl15;
        private UltraGrid gridLogFilesDoneImport_detail;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem visAlleLinjerToolStripMenuItem;
        private UltraTabPageControl ultraTabPageControl16;
        private UltraGrid gridLogFilesDoneExport_detail_all;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel5;
        private UltraNumericEditor tb_r2a_e_count_type_total;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraNumericEditor tb_r2a_e_count_type24;
        private UltraNumericEditor tb_r2a_e_count_type10;
        private UltraNumericEditor tb_r2a_e_count_type3;
        private UltraNumericEditor tb_r2a_e_count_type2;
        private UltraLabel ultraLabel7;
        private UltraNumericEditor tb_r2a_e_count_type_total_files;
        private UltraLabel ultraLabel8;
        private UltraNumericEditor tb_r2a_e_count_type_other;
        private UltraTabPageControl ultraTabPageControl17;
        private UltraGrid gridLogFilesDoneImport_detail_all;
        private UltraGroupBox ultraGroupBox2;
        private UltraLabel ultraLabel9;
        private UltraNumericEditor tb_a2r_i_count_type_other;
        private UltraLabel ultraLabel10;
        private UltraNumericEditor tb_a2r_i_count_type_total_files;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraNumericEditor tb_a2r_i_count_type_total;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraNumericEditor tb_a2r_i_count_type24;
        private UltraNumericEditor tb_a2r_i_count_type10;
        private UltraNumericEditor tb_a2r_i_count_type3;
        private UltraNumericEditor tb_a2r_i_count_type2;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel19;
        private UltraNumericEditor tb_a2r_i_count_type6;
        private UltraNumericEditor tb_a2r_i_count_type5;
        private UltraNumericEditor tb_a2r_i_count_type4;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel22;
        private UltraNumericEditor tb_r2a_e_count_type6;
        private UltraNumericEditor tb_r2a_e_count_type5;
        private UltraNumericEditor tb_r2a_e_count_type4;
        private UltraTabPageControl ultraTabPageControl19;
        private UltraGrid gridLogFilesErrorExport_detail_all;
        private UltraGroupBox ultraGroupBox3;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel24;
        private UltraLabel ultraLabel25;
        private UltraNumericEditor tb_r2a_e_err_count_type6;
        private UltraNumericEditor tb_r2a_e_err_count_type5;
        private UltraNumericEditor tb_r2a_e_err_count_type4;
        private UltraLabel ultraLabel26;
        private UltraNumericEditor tb_r2a_e_err_count_type_other;
        private UltraLabel ultraLabel27;
        private UltraNumericEditor tb_r2a_e_err_count_type_total_files;
        private UltraLabel ultraLabel28;
        private UltraLabel ultraLabel29;
        private UltraLabel ultraLabel30;
        private UltraNumericEditor tb_r2a_e_err_count_type_total;
        private UltraLabel ultraLabel31;
        private UltraLabel ultraLabel32;
        private UltraLabel ultraLabel33;
        private UltraNumericEditor tb_r2a_e_err_count_type24;
        private UltraNumericEditor tb_r2a_e_err_count_type10;
        private UltraNumericEditor tb_r2a_e_err_count_type3;
        private UltraNumericEditor tb_r2a_e_err_count_type2;
        private UltraTabPageControl ultraTabPageControl18;
        private UltraGrid gridLogFilesErrorImport_detail_all;
        private UltraGroupBox ultraGroupBox4;
        private UltraLabel ultraLabel34;
        private UltraLabel ultraLabel35;
        private UltraLabel ultraLabel36;
        private UltraNumericEditor tb_a2r_i_err_count_type6;
        private UltraNumericEditor tb_a2r_i_err_count_type5;
        private UltraNumericEditor tb_a2r_i_err_count_type4;
        private UltraLabel ultraLabel37;
        private UltraNumericEditor tb_a2r_i_err_count_type_other;
        private UltraLabel ultraLabel38;
        private UltraNumericEditor tb_a2r_i_err_count_type_total_files;
        private UltraLabel ultraLabel39;
        private UltraLabel ultraLabel40;
        private UltraLabel ultraLabel41;
        private UltraNumericEditor tb_a2r_i_err_count_type_total;
        private UltraLabel ultraLabel42;
        private UltraLabel ultraLabel43;
        private UltraLabel ultraLabel44;
        private UltraNumericEditor tb_a2r_i_err_count_type24;
        private UltraNumericEditor tb_a2r_i_err_count_type10;
        private UltraNumericEditor tb_a2r_i_err_count_type3;
        private UltraNumericEditor tb_a2r_i_err_count_type2;
        private UltraLabel ultraLabel45;
        private UltraCalendarCombo cb_to_date;
        private UltraCalendarCombo cb_from_date;
        private UltraButton bu_update_data;
        private UltraButton bu_update_data_all;

        /// <summary>
        /// Set to empty at the end of every get_data call.
        /// </summary>
        String active_grid = "";
        /// <summary>
        /// Source name given to the constructor; the Load handler only fills anything when this
        /// equals "reeft", ignoring case.
        /// </summary>
        String _read_from = "";
        /// <summary>
        /// Parent folder of the configured work folder, with a trailing backslash, as worked out by
        /// get_data; the five subfolder paths are built from it.
        /// </summary>
        string procesing_directory = "";

        /// <summary>
        /// Last file lists found by get_data, one per subfolder, newest first; each is also the
        /// data source of its grid.
        /// </summary>
        FileInfo[] fiArray = null;
        FileInfo[] fiArray_export = null;
        FileInfo[] fiArray_import = null;
        FileInfo[] fiArray_done_export = null;
        FileInfo[] fiArray_done_import = null;

        /// <summary>
        /// Parsed lines of the log file chosen in gridLogFiles. The row handler assigns a new list
        /// each time, so a list read earlier is left as it was.
        /// </summary>
        List<log_class_data_type_1> _log_Class_Data_Type_1_list = new List<log_class_data_type_1>();
        List<log_class_data_type_1> _log_Class_Data_Type_1_list_export = new List<log_class_data_type_1>();
        List<log_class_data_type_1> _log_Class_Data_Type_1_list_import = new List<log_class_data_type_1>();
        List<log_class_data_type_1> _log_Class_Data_Type_1_list_done_export = new List<log_class_data_type_1>();
        List<log_class_data_type_1> _log_Class_Data_Type_1_list_done_import = new List<log_class_data_type_1>();

        private IContainer components = null;

        /// <summary>
        /// Whatever the parameter holds is stored after InitializeComponent; the form's grids stay
        /// empty until Load runs get_data.
        /// </summary>
        public view_log(string _read_from_parm)
        {
            InitializeComponent();
            _read_from = _read_from_parm;
        }

        private void view_log_Load(object sender, EventArgs e)
        {
            // The form gets key events before the focused control does.
            this.KeyPreview = true;
            this.Text = "Landaro2Reeft logfiler";
            if (_read_from.ToLower() == "reeft")
            {
                gb_log_files.Text = "Landaro2Reeft logfiler";
                // This has to run before get_data, which reads wo_reeft_2_landaro_folder from the
                // same settings.
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // Default range starts on the first day of the month six months back. A day in the
                // ninth month gives the first day of the third month, and AddMonths moves back
                // into the previous year when needed.
                DateTime _from_date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                _from_date = _from_date.AddMonths(-6);
                // The end is midnight at the start of the last day of the current year, and
                // get_data compares against it inclusively. A file written later on that last day
                // is newer than this value, so it is left out.
                DateTime _to_date = new DateTime(DateTime.Today.Year, 12, 31);
                cb_from_date.Value = _from_date;
                cb_to_date.Value = _to_date;

                // Uses the same values just shown in the date pickers, so the lists match what the
                // user sees.
                get_data(_from_date, _to_date);

            }
        }

        /// <summary>
        /// Called by Load. It throws from GetFiles if any of the five subfolders is missing, and
        /// nothing is rebound when that happens because the arrays are all read before any grid is
        /// touched.
        /// </summary>
        private void get_data(DateTime _from_date_parm, DateTime _to_date_parm)
        {
            // Keeps everything up to the last backslash, then adds one back. "C:\work\in" becomes
            // "C:\work\". A value that already ends in a backslash keeps its own folder, so
            // "C:\work\in\" stays "C:\work\in\".
            procesing_directory = workorder_settings.wo_reeft_2_landaro_folder;
            int intPos = procesing_directory.LastIndexOf(@"\");
            procesing_directory = procesing_directory.Substring(0, intPos) + "\\";


            // Fixed subfolder names under the parent folder: one for the log files and two pairs
            // of Export and Import folders split into Error and Done.
            DirectoryInfo diSource = new DirectoryInfo(procesing_directory + @"\log_landaro\");
            DirectoryInfo diSource_export_error = new DirectoryInfo(procesing_directory + @"\Export\Error\");
            DirectoryInfo diSource_import_error = new DirectoryInfo(procesing_directory + @"\Import\Error\");
            DirectoryInfo diSource_export_done = new DirectoryInfo(procesing_directory + @"\Export\Done\");
            DirectoryInfo diSource_import_done = new DirectoryInfo(procesing_directory + @"\Import\Done\");

            DateTime _from_date = _from_date_parm;
            DateTime _to_date = _to_date_parm;

            // Both ends of the date range are inclusive and compared with the file's local last
            // write time. Results are sorted newest first, so the first grid row is the latest
            // file. Only the Import\Error folder is searched for *.err; the other four folders are
            // searched for *.txt.
            fiArray = diSource.GetFiles("*.txt").Where(fi => fi.LastWriteTime >= _from_date && fi.LastWriteTime <= _to_date).OrderByDescending(fi2 => fi2.LastWriteTime).Distinct().ToArray();
            fiArray_export = diSource_export_error.GetFiles("*.txt").Where(fi => fi.LastWriteTime >= _from_date && fi.LastWriteTime <= _to_date).OrderByDescending(fi2 => fi2.LastWriteTime).Distinct().ToArray();
            fiArray_import = diSource_import_error.GetFiles("*.err").Where(fi => fi.LastWriteTime >= _from_date && fi.LastWriteTime <= _to_date).OrderByDescending(fi2 => fi2.LastWriteTime).Distinct().ToArray();
            fiArray_done_export = diSource_export_done.GetFiles("*.txt").Where(fi => fi.LastWriteTime >= _from_date && fi.LastWriteTime <= _to_date).OrderByDescending(fi2 => fi2.LastWriteTime).Distinct().ToArray();
            fiArray_done_import = diSource_import_done.GetFiles("*.txt").Where(fi => fi.LastWriteTime >= _from_date && fi.LastWriteTime <= _to_date).OrderByDescending(fi2 => fi2.LastWriteTime).Distinct().ToArray();

            // Clearing the source, member and bindings before SetDataBinding makes the grid drop
            // the old array's rows and columns and build them again from the new FileInfo array.
            // Its columns are FileInfo properties, and the row handler reads one of them,
            // FullName.
            gridLogFiles.DataSource = null;
            gridLogFiles.DataMember = null;
            gridLogFiles.DataBindings.Clear();
            gridLogFiles.SetDataBinding(fiArray, "");

            // The same rebinding is repeated for each of the other four grids, each with its own
            // array.
            gridLogFilesErrorExport.DataSource = null;
            gridLogFilesErrorExport.DataMember = null;
            gridLogFilesErrorExport.DataBindings.Clear();
            gridLogFilesErrorExport.SetDataBinding(fiArray_export, "");

            gridLogFilesErrorImport.DataSource = null;
            gridLogFilesErrorImport.DataMember = null;
            gridLogFilesErrorImport.DataBindings.Clear();
            gridLogFilesErrorImport.SetDataBinding(fiArray_import, "");

            gridLogFilesDoneExport.DataSource = null;
            gridLogFilesDoneExport.DataMember = null;
            gridLogFilesDoneExport.DataBindings.Clear();
            gridLogFilesDoneExport.SetDataBinding(fiArray_done_export, "");

            gridLogFilesDoneImport.DataSource = null;
            gridLogFilesDoneImport.DataMember = null;
            gridLogFilesDoneImport.DataBindings.Clear();
            gridLogFilesDoneImport.SetDataBinding(fiArray_done_import, "");

            active_grid = "";
        }

        /// <summary>
        /// Runs when a row in gridLogFiles becomes active. It opens the file at that row's
        /// FullName, turns each line into one record and binds the result to gridLogFilesDetail.
        /// The file is read completely before the grid is rebound.
        /// </summary>
        private void gridLogFiles_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridLogFiles.ActiveRow != null)
            {
                if (gridLogFiles.ActiveRow.Index >= 0)
                {
                    char _seperator = '|';
                    // The full path comes from the FileInfo bound in get_data, so the file is
                    // opened where it was found. If the file has been removed since the list was
                    // built, the reader throws here.
                    string _file_name_locator = gridLogFiles.ActiveRow.Cells["FullName"].Value.ToString();
                    string line;
                    // The reader is closed after the loop, even if reading fails.
                    System.IO.StreamReader sw_log = new System.IO.StreamReader(_file_name_locator);
                    string[] words = null;

                    _log_Class_Data_Type_1_list = new List<log_class_data_type_1>();
                    // Declared outside the loop but set again on every line in both branches, so
                    // no direction carries over from one line to the next.
                    String _line_file_locked_direction = "";
                    try
                    {
                    while ((line = sw_log.ReadLine()) != null)
                    {
                        // A line that contains any pipe is read as pipe-separated fields; every
                        // other line is read as space-separated with a fixed-width prefix.
                        if (line.Contains("|"))
                        {
                            _seperator = '|';
                            // Double quotes are removed before splitting, so quoted fields lose
                            // their quotes and a quoted pipe still splits.
                            words = line.Replace("\"", "").Split(_seperator);

                            log_class_data_type_1 _log_class_data_2 = new log_class_data_type_1();
                            DateTime _line_date = DateTime.Today;
                            // If parsing fails, TryParse sets the value to DateTime.MinValue, not
                            // to the Today value given above.
                            DateTime.TryParse(words[0], out _line_date);
                            _log_class_data_2.Line_date = _line_date;
                            // Time and text come from the second and third fields only when there
                            // are at least three fields. A line such as "a|b" gets both
                            // placeholders and has no file name taken from it.
                            _log_class_data_2.Line_time = words.Length >= 3 ? words[1] : @"00:00:00:00";
                            _log_class_data_2.Line_text = words.Length >= 3 ? words[2] : @"-----------";

                            // This check is case-sensitive here, while the space branch lowercases
                            // the text first.
                            if (_log_class_data_2.Line_text.Contains("locked_")) _line_file_locked_direction = "TO_LCK"; else _line_file_locked_direction = "";

                            String _line_file_name = "";
                            if (words.Length >= 3)
                            {
                                _seperator = '[';
                                // File names are only taken from text containing "[sbs", "[rft" or
                                // "[wo", in any case. Text without any of these keeps an empty
                                // file name.
                                if (words[2].ToLower().Contains("[sbs") || words[2].ToLower().Contains("[rft") || words[2].ToLower().Contains("[wo"))
                                {
                                    String[] w = null;
                                    w = words[2].Replace("\"", "").Split(_seperator);
                                    // With three or more '[' pieces the third piece is used and
                                    // the direction becomes FROM_LCK, replacing any TO_LCK set
                                    // above. For "moved [x] [wo12]" the pieces are "moved ", "x] "
                                    // and "wo12]", so "wo12]" is used.
                                    if (w.Length >= 3)
                                    {
                                        _line_file_name = w.Length >= 3 ? w[2] : @"***";
                                        _line_file_locked_direction = "FROM_LCK";
                                    }
                                    else
                                        _line_file_name = w.Length >= 2 ? w[1] : @"***";
                                    // The name is cut at the first ']' only when it contains
                                    // ".txt]" or starts with "wo" and has a ']'. "sbs_a.txt] ok"
                                    // becomes "sbs_a.txt" and "wo12]" becomes "wo12". Other names
                                    // keep everything after their '[', including any text after
                                    // the bracket.
                                    if (_line_file_name.ToLower().Contains(".txt]") || (_line_file_name.ToLower().Contains("]") && _line_file_name.ToLower().StartsWith("wo")))
                                    {
                                        _seperator = ']';
                                        w = null;
                                        w = _line_file_name.Replace("\"", "").Split(_seperator);
                                        if (w.Length >= 1)
                                            _line_file_name = w[0];
                                    }
                                }
                            }
                            // Names starting with "wo" get ".txt" added, so "wo12" becomes
                            // "wo12.txt". Others are stored as they were cut.
                            _log_class_data_2.Line_file_name = _line_file_name.ToLower().StartsWith("wo") ? _line_file_name + ".txt" : _line_file_name;
                            _log_class_data_2.Line_file_locked_direction = _line_file_locked_direction;
                            _log_Class_Data_Type_1_list.Add(_log_class_data_2);
                        }
                        else
                        {
                            // Space branch: the first token is the date and the second is the
                            // time, with three zeros added when there are at least three tokens.
                            _seperator = ' ';
                            words = line.Replace("\"", "").Split(_seperator);

                            log_class_data_type_1 _log_class_data_2 = new log_class_data_type_1();
                            DateTime _line_date = DateTime.Today;
                            DateTime.TryParse(words[0], out _line_date);
                            _log_class_data_2.Line_date = _line_date;
                            _log_class_data_2.Line_time = words.Length >= 3 ? words[1] + "000" : @"00:00:00:000";

                            // The message is everything from character 21 on, so the parser
                            // expects a fixed-width date and time prefix of that length. Lines of
                            // 21 characters or fewer get empty text, so neither a direction nor a
                            // file name is found.
                            String _line_text = line.Length > 21 ? line.Substring(21, line.Length - 21) : "";
                            if (_line_text.ToLower().Contains("locked_")) _line_file_locked_direction = "TO_LCK"; else _line_file_locked_direction = "";

                            String _line_file_name = "";
                            _seperator = '[';
                            // The name extraction rules are the same as in the pipe branch, but
                            // they work on the text after the prefix and the match ignores case.
                            if (_line_text.ToLower().Contains("[sbs") || _line_text.ToLower().Contains("[rft") || _line_text.ToLower().Contains("[wo"))
                            {
                                String[] w = null;
                                w = _line_text.Replace("\"", "").Split(_seperator);
                                if (w.Length >= 3)
                                {
                                    _line_file_name = w.Length >= 3 ? w[2] : @"***";
                                    _line_file_locked_direction = "FROM_LCK";
                                }
                                else
                                    _line_file_name = w.Length >= 2 ? w[1] : @"***";
                                if (_line_file_name.ToLower().Contains(".txt]") || (_line_file_name.ToLower().Contains("]") && _line_file_name.ToLower().StartsWith("wo")))
                                {
                                    _seperator = ']';
                                    w = null;
                                    w = _line_file_name.Replace("\"", "").Split(_seperator);
                                    if (w.Length >= 1)
                                        _line_file_name = w[0];
                                }
                            }
                            _log_class_data_2.Line_file_name = _line_file_name.ToLower().StartsWith("wo") ? _line_file_name + ".txt" : _line_file_name;
                            _log_class_data_2.Line_file_locked_direction = _line_file_locked_direction;
                            // Unlike the pipe branch, the stored text is the text after the prefix
                            // with its quotes kept, because only the copy used for splitting had
                            // them removed.
                            _log_class_data_2.Line_text = _line_text;
                            _log_Class_Data_Type_1_list.Add(_log_class_data_2);
                        }
                    }
                    }
                    finally
                    {
                        sw_log.Close();
                    }

                    // The detail grid is rebound to the new list only after the whole file has
                    // been read, so it never shows a partly filled list. If a line throws during
                    // reading, the reader is still closed, but the grid keeps showing the previous
                    // file.
                    gridLogFilesDetail.DataSource = null;
                    gridLogFilesDetail.DataMember = null;
                    gridLogFilesDetail.DataBindings.Clear();
                    gridLogFilesDetail.SetDataBinding(_log_Class_Data_Type_1_list, "");
                }
            }
        }
    }
}
