/*
 * Builds a merged line view for one selected log file and colors its rows in four detail_all
 * grids. The click handler uses active_grid to pick one of four file grids and its FileInfo array.
 * It turns the active row's Name into a key with get_ao_number_from_file_name and collects every
 * file whose lower-cased name starts with one of ten key-based prefixes. It reads those files line
 * by line into log_class.log_class_data_type_1 items, counts lines by their leading number, binds
 * the list to the branch's detail grid and writes the counts to ten boxes. The InitializeLayout
 * and InitializeRow handlers named for those detail grids show five columns and fill the Type
 * column from each line's prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using System.IO;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinChart;
using Infragistics.Documents.Report;
using Infragistics.Documents.Report.Layout;
using Infragistics.Documents.Report.Text;
using Infragistics.Shared;
using Infragistics.Win;
using System.Data.Common;

namespace Landaro.Functions
{
    public partial class view_log : Form
    {
        #region Menu mousedown -> gem videresend
        /// <summary>
        /// Does nothing if active_grid matches none of the four grid names, the chosen grid has no
        /// active row, or its file array is empty; the count boxes then keep their old values. Past
        /// those checks the ten boxes are always rewritten, even when no file matched.
        /// </summary>
        private void visAlleLinjerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One counter for each recognised prefix, one catch-all, a line total and a file
            // total. Whichever branch runs uses them and resets them again inside it.
            int count_type2 = 0;
            int count_type3 = 0;
            int count_type4 = 0;
            int count_type5 = 0;
            int count_type6 = 0;
            int count_type10 = 0;
            int count_type24 = 0;
            int count_type_other = 0;
            int count_type_total = 0;
            int count_type_total_files = 0;

            // Each branch has its own set: DoneExport uses fiArray_done_export,
            // gridLogFilesDoneExport_detail_all, tc_log_files_export_done and tb_r2a_e_*;
            // DoneImport uses fiArray_done_import and tb_a2r_i_*; ErrorExport uses fiArray_export
            // and tb_r2a_e_err_*; ErrorImport uses fiArray_import and tb_a2r_i_err_*.
            if (active_grid == "gridLogFilesDoneExport")
            {
                if (gridLogFilesDoneExport.ActiveRow != null)
                {
                    // An empty file set skips the branch: no message is shown and the boxes are
                    // left alone.
                    if (fiArray_done_export.Count() > 0)
                    {
                        // The Name cell is read as text. get_ao_number_from_file_name turns it
                        // into the key that all ten prefixes are built from.
                        string log_file_name_ao = gridLogFilesDoneExport.ActiveRow.Cells["Name"].Value.ToString();
                        string log_file_name_just_ao = get_ao_number_from_file_name(log_file_name_ao);

                        count_type2 = 0;
                        count_type3 = 0;
                        count_type4 = 0;
                        count_type5 = 0;
                        count_type6 = 0;
                        count_type10 = 0;
                        count_type24 = 0;
                        count_type_other = 0;
                        count_type_total = 0;
                        count_type_total_files = 0;

                        // With an empty key no file is read and no message is shown, but the zeros
                        // below are still written to the boxes.
                        if (log_file_name_just_ao != "")
                        {
                            #region Ikke tom streng
                            FileInfo[] fiArray_one_ao = null;
                            // Five base prefixes and their err_ variants, each ending in the key.
                            // With key 123, the name ERR_WO_123_x is lower-cased to err_wo_123_x
                            // and matches err_wo_123. Matching is by prefix only, so with key 12 a
                            // file named wo_123 also matches.
                            string[] searchPatterns_ao = { "sbs_" + log_file_name_just_ao, "wo_" + log_file_name_just_ao, "wo_lines_" + log_file_name_just_ao, "invupd_" + log_file_name_just_ao, "jobreportupd_" + log_file_name_just_ao, "err_sbs_" + log_file_name_just_ao, "err_wo_" + log_file_name_just_ao, "err_wo_lines_" + log_file_name_just_ao, "err_invupd_" + log_file_name_just_ao, "err_jobreportupd_" + log_file_name_just_ao };

                            // Files are sorted by newest LastWriteTime first. The grid therefore
                            // lists the most recently written file's lines first, and each file's
                            // lines keep their order in the file.
                            fiArray_one_ao = (from x in fiArray_done_export
                                              where x.Name.ToLower().StartsWithAny(searchPatterns_ao)
                                              orderby x.LastWriteTime descending
                                              select x).ToArray();

                            // If no file matches, a message is shown and the detail grid keeps its
                            // previous binding.
                            if (fiArray_one_ao.Count() > 0)
                            {
                                // Gets one item for each line of every matched file and becomes
                                // the detail grid's data source.
                                List<log_class.log_class_data_type_1> listCategories = new List<log_class.log_class_data_type_1>();

                                foreach (FileInfo fileInfo_one in fiArray_one_ao)
                                {
                                    // Counts every file opened, including empty files that add no
                                    // rows.
                                    count_type_total_files++;

                                    string filePath = fileInfo_one.FullName;
                                    string fileName = fileInfo_one.Name;
                                    string text;
                                    // Read as code page 1252, as in the done-import and
                                    // error-export branches; only the error-import branch reads
                                    // UTF-8.
                                    StreamReader stream = new StreamReader(filePath, System.Text.Encoding.GetEncoding(1252));
                                    // Per-file line number: it restarts at 0 for each file, so the
                                    // first line is 1.
                                    int count = 0;
                                    while ((text = stream.ReadLine()) != null)
                                    {
                                        // Each line raises exactly one of the eight prefix or
                                        // other counters, so count_type_total always equals their
                                        // sum across all files.
                                        count_type_total++;
                                        count++;
                                        log_class.log_class_data_type_1 log_Type = new log_class.log_class_data_type_1();

                                        // Every line of a file gets that file's LastWriteTime. The
                                        // ToString/TryParse round trip drops fractions of a
                                        // second, e.g. 10:15:30.750 becomes 10:15:30.
                                        DateTime temp_date = DateTime.Today;
                                        DateTime.TryParse(fileInfo_one.LastWriteTime.ToString(), out temp_date);
                                        log_Type.Line_date = temp_date;
                                        // Stored as text in Line_time, which the grid shows as
                                        // L.Nr.
                                        log_Type.Line_time = count.ToString();

                                        string String4 = text;
                                        // Each prefix includes its semicolon, so a line starting
                                        // 24; is not counted as 2;. Any line without one of the
                                        // seven prefixes, including an empty line, counts as
                                        // other.
                                        if (String4.StartsWith("2;"))
                                            count_type2++;
                                        else if (String4.StartsWith("3;"))
                                            count_type3++;
                                        else if (String4.StartsWith("4;"))
                                            count_type4++;
                                        else if (String4.StartsWith("5;"))
                                            count_type5++;
                                        else if (String4.StartsWith("6;"))
                                            count_type6++;
                                        else if (String4.StartsWith("10;"))
                                            count_type10++;
                                        else if (String4.StartsWith("24;"))
                                            count_type24++;
                                        else
                                            count_type_other++;

                                        // Line_file_locked_direction is not set here; the row
                                        // initializer fills it from the same prefix of Line_text.
                                        log_Type.Line_file_name = fileName;
                                        log_Type.Line_text = String4;

                                        listCategories.Add(log_Type);
                                    }
                                    stream.Close();
                                }

                                // The old data source, member and bindings are cleared first. The
                                // new list is then bound with an empty data member, meaning the
                                // list itself.
                                gridLogFilesDoneExport_detail_all.DataSource = null;
                                gridLogFilesDoneExport_detail_all.DataMember = null;
                                gridLogFilesDoneExport_detail_all.DataBindings.Clear();
                                gridLogFilesDoneExport_detail_all.SetDataBinding(listCategories, "");

                                // Tabs[2] is the third tab, so the tab control must have at least
                                // three tabs.
                                tc_log_files_export_done.SelectedTab = tc_log_files_export_done.Tabs[2];
                            }
                            else
                            {
                                // Shown when no file in the array starts with any of the ten
                                // prefixes.
                                MessageBoxLandaroUtil.Show("Information", "Der findes ingen linjer til denne fil");
                            }
                            #endregion
                        }

                        // Written whether or not files matched, so an empty key or no match shows
                        // all zeros.
                        tb_r2a_e_count_type2.Value = count_type2;
                        tb_r2a_e_count_type3.Value = count_type3;
                        tb_r2a_e_count_type4.Value = count_type4;
                        tb_r2a_e_count_type5.Value = count_type5;
                        tb_r2a_e_count_type6.Value = count_type6;
                        tb_r2a_e_count_type10.Value = count_type10;
                        tb_r2a_e_count_type24.Value = count_type24;
                        tb_r2a_e_count_type_other.Value = count_type_other;
                        tb_r2a_e_count_type_total.Value = count_type_total;
                        tb_r2a_e_count_type_total_files.Value = count_type_total_files;
                    }
                }
            }
            else if (active_grid == "gridLogFilesDoneImport")
            {
                // Same steps as the done-export branch, using the import-done grid,
                // fiArray_done_import and the tb_a2r_i_ boxes.
                if (gridLogFilesDoneImport.ActiveRow != null)
                {
                    if (fiArray_done_import.Count() > 0)
                    {
                        string log_file_name_ao = gridLogFilesDoneImport.ActiveRow.Cells["Name"].Value.ToString();
                        string log_file_name_just_ao = get_ao_number_from_file_name(log_file_name_ao);

                        count_type2 = 0;
                        count_type3 = 0;
                        count_type4 = 0;
                        count_type5 = 0;
                        count_type6 = 0;
                        count_type10 = 0;
                        count_type24 = 0;
                        count_type_other = 0;
                        count_type_total = 0;
                        count_type_total_files = 0;

                        if (log_file_name_just_ao != "")
                        {
                            #region Ikke tom streng
                            FileInfo[] fiArray_one_ao = null;
                            string[] searchPatterns_ao = { "sbs_" + log_file_name_just_ao, "wo_" + log_file_name_just_ao, "wo_lines_" + log_file_name_just_ao, "invupd_" + log_file_name_just_ao, "jobreportupd_" + log_file_name_just_ao, "err_sbs_" + log_file_name_just_ao, "err_wo_" + log_file_name_just_ao, "err_wo_lines_" + log_file_name_just_ao, "err_invupd_" + log_file_name_just_ao, "err_jobreportupd_" + log_file_name_just_ao };

                            fiArray_one_ao = (from x in fiArray_done_import
                                              where x.Name.ToLower().StartsWithAny(searchPatterns_ao)
                                              orderby x.LastWriteTime descending
                                              select x).ToArray();

                            if (fiArray_one_ao.Count() > 0)
                            {
                                List<log_class.log_class_data_type_1> listCategories = new List<log_class.log_class_data_type_1>();

                                foreach (FileInfo fileInfo_one in fiArray_one_ao)
                                {
                                    count_type_total_files++;

                                    string filePath = fileInfo_one.FullName;
                                    string fileName = fileInfo_one.Name;
                                    string text;
                                    // Code page 1252, as in the done-export branch.
                                    StreamReader stream = new StreamReader(filePath, System.Text.Encoding.GetEncoding(1252));
                                    int count = 0;
                                    while ((text = stream.ReadLine()) != null)
                                    {
                                        count_type_total++;
                                        count++;
                                        log_class.log_class_data_type_1 log_Type = new log_class.log_class_data_type_1();

                                        DateTime temp_date = DateTime.Today;
                                        DateTime.TryParse(fileInfo_one.LastWriteTime.ToString(), out temp_date);
                                        log_Type.Line_date = temp_date;
                                        log_Type.Line_time = count.ToString();

                                        string String4 = text;
                                        if (String4.StartsWith("2;"))
                                            count_type2++;
                                        else if (String4.StartsWith("3;"))
                                            count_type3++;
                                        else if (String4.StartsWith("4;"))
                                            count_type4++;
                                        else if (String4.StartsWith("5;"))
                                            count_type5++;
                                        else if (String4.StartsWith("6;"))
                                            count_type6++;
                                        else if (String4.StartsWith("10;"))
                                            count_type10++;
                                        else if (String4.StartsWith("24;"))
                                            count_type24++;
                                        else
                                            count_type_other++;

                                        log_Type.Line_file_name = fileName;
                                        log_Type.Line_text = String4;

                                        listCategories.Add(log_Type);
                                    }
                                    stream.Close();
                                }

                                // Rebinds gridLogFilesDoneImport_detail_all the same way as the
                                // export-done detail grid.
                                gridLogFilesDoneImport_detail_all.DataSource = null;
                                gridLogFilesDoneImport_detail_all.DataMember = null;
                                gridLogFilesDoneImport_detail_all.DataBindings.Clear();
                                gridLogFilesDoneImport_detail_all.SetDataBinding(listCategories, "");

                                // Third tab of tc_log_files_import_done.
                                tc_log_files_import_done.SelectedTab = tc_log_files_import_done.Tabs[2];
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Information", "Der findes ingen linjer til denne fil");
                            }
                            #endregion
                        }

                        // Written even when the key was empty or nothing matched, so stale counts
                        // from an earlier selection are cleared.
                        tb_a2r_i_count_type2.Value = count_type2;
                        tb_a2r_i_count_type3.Value = count_type3;
                        tb_a2r_i_count_type4.Value = count_type4;
                        tb_a2r_i_count_type5.Value = count_type5;
                        tb_a2r_i_count_type6.Value = count_type6;
                        tb_a2r_i_count_type10.Value = count_type10;
                        tb_a2r_i_count_type24.Value = count_type24;
                        tb_a2r_i_count_type_other.Value = count_type_other;
                        tb_a2r_i_count_type_total.Value = count_type_total;
                        tb_a2r_i_count_type_total_files.Value = count_type_total_files;
                    }
                }
            }
            else if (active_grid == "gridLogFilesErrorExport")
            {
                // Same steps as the done-export branch, except that lines without a semicolon are
                // re-decoded before counting.
                if (gridLogFilesErrorExport.ActiveRow != null)
                {
                    // Uses fiArray_export, not fiArray_done_export.
                    if (fiArray_export.Count() > 0)
                    {
                        string log_file_name_ao = gridLogFilesErrorExport.ActiveRow.Cells["Name"].Value.ToString();
                        string log_file_name_just_ao = get_ao_number_from_file_name(log_file_name_ao);

                        count_type2 = 0;
                        count_type3 = 0;
                        count_type4 = 0;
                        count_type5 = 0;
                        count_type6 = 0;
                        count_type10 = 0;
                        count_type24 = 0;
                        count_type_other = 0;
                        count_type_total = 0;
                        count_type_total_files = 0;

                        if (log_file_name_just_ao != "")
                        {
                            #region Ikke tom streng
                            FileInfo[] fiArray_one_ao = null;
                            string[] searchPatterns_ao = { "sbs_" + log_file_name_just_ao, "wo_" + log_file_name_just_ao, "wo_lines_" + log_file_name_just_ao, "invupd_" + log_file_name_just_ao, "jobreportupd_" + log_file_name_just_ao, "err_sbs_" + log_file_name_just_ao, "err_wo_" + log_file_name_just_ao, "err_wo_lines_" + log_file_name_just_ao, "err_invupd_" + log_file_name_just_ao, "err_jobreportupd_" + log_file_name_just_ao };

                            fiArray_one_ao = (from x in fiArray_export
                                              where x.Name.ToLower().StartsWithAny(searchPatterns_ao)
                                              orderby x.LastWriteTime descending
                                              select x).ToArray();

                            if (fiArray_one_ao.Count() > 0)
                            {
                                List<log_class.log_class_data_type_1> listCategories = new List<log_class.log_class_data_type_1>();

                                foreach (FileInfo fileInfo_one in fiArray_one_ao)
                                {
                                    count_type_total_files++;

                                    string filePath = fileInfo_one.FullName;
                                    string fileName = fileInfo_one.Name;
                                    string text;
                                    // Read as code page 1252 first; the block below reinterprets
                                    // some lines afterwards.
                                    StreamReader stream = new StreamReader(filePath, System.Text.Encoding.GetEncoding(1252));
                                    int count = 0;
                                    while ((text = stream.ReadLine()) != null)
                                    {
                                        count_type_total++;
                                        count++;
                                        log_class.log_class_data_type_1 log_Type = new log_class.log_class_data_type_1();

                                        DateTime temp_date = DateTime.Today;
                                        DateTime.TryParse(fileInfo_one.LastWriteTime.ToString(), out temp_date);
                                        log_Type.Line_date = temp_date;
                                        log_Type.Line_time = count.ToString();

                                        string String4 = text;

                                        // Only lines with no semicolon are reinterpreted. A line
                                        // containing a semicolon keeps its 1252 reading.
                                        if (!String4.Contains(";"))
                                        {
                                            // The text is turned back into its 1252 bytes, and
                                            // those bytes are decoded as UTF-8. Example: UTF-8
                                            // bytes C3 A6 read as 1252 give "Ã¦"; converted back
                                            // they are C3 A6 again, and UTF-8 decoding gives "æ".
                                            byte[] utf8Bytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(1252), Encoding.Unicode.GetBytes(String4));
                                            string asUTF8 = Encoding.UTF8.GetString(utf8Bytes);
                                            String4 = asUTF8;
                                        }

                                        // A re-decoded line still has no semicolon, so it always
                                        // falls through to count_type_other.
                                        if (String4.StartsWith("2;"))
                                            count_type2++;
                                        else if (String4.StartsWith("3;"))
                                            count_type3++;
                                        else if (String4.StartsWith("4;"))
                                            count_type4++;
                                        else if (String4.StartsWith("5;"))
                                            count_type5++;
                                        else if (String4.StartsWith("6;"))
                                            count_type6++;
                                        else if (String4.StartsWith("10;"))
                                            count_type10++;
                                        else if (String4.StartsWith("24;"))
                                            count_type24++;
                                        else
                                            count_type_other++;

                                        log_Type.Line_file_name = fileName;
                                        log_Type.Line_text = String4;

                                        listCategories.Add(log_Type);
                                    }
                                    stream.Close();
                                }

                                // Binds the list to the error-export detail grid, using the same
                                // sequence as the other branches.
                                gridLogFilesErrorExport_detail_all.DataSource = null;
                                gridLogFilesErrorExport_detail_all.DataMember = null;
                                gridLogFilesErrorExport_detail_all.DataBindings.Clear();
                                gridLogFilesErrorExport_detail_all.SetDataBinding(listCategories, "");

                                tc_log_files_export_error.SelectedTab = tc_log_files_export_error.Tabs[2];
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Information", "Der findes ingen linjer til denne fil");
                            }
                            #endregion
                        }

                        // Error-export counts go to the tb_r2a_e_err_ boxes.
                        tb_r2a_e_err_count_type2.Value = count_type2;
                        tb_r2a_e_err_count_type3.Value = count_type3;
                        tb_r2a_e_err_count_type4.Value = count_type4;
                        tb_r2a_e_err_count_type5.Value = count_type5;
                        tb_r2a_e_err_count_type6.Value = count_type6;
                        tb_r2a_e_err_count_type10.Value = count_type10;
                        tb_r2a_e_err_count_type24.Value = count_type24;
                        tb_r2a_e_err_count_type_other.Value = count_type_other;
                        tb_r2a_e_err_count_type_total.Value = count_type_total;
                        tb_r2a_e_err_count_type_total_files.Value = count_type_total_files;
                    }
                }
            }
            else if (active_grid == "gridLogFilesErrorImport")
            {
                if (gridLogFilesErrorImport.ActiveRow != null)
                {
                    // Uses fiArray_import, the error-import file set.
                    if (fiArray_import.Count() > 0)
                    {
                        string log_file_name_ao = gridLogFilesErrorImport.ActiveRow.Cells["Name"].Value.ToString();
                        string log_file_name_just_ao = get_ao_number_from_file_name(log_file_name_ao);

                        count_type2 = 0;
                        count_type3 = 0;
                        count_type4 = 0;
                        count_type5 = 0;
                        count_type6 = 0;
                        count_type10 = 0;
                        count_type24 = 0;
                        count_type_other = 0;
                        count_type_total = 0;
                        count_type_total_files = 0;

                        if (log_file_name_just_ao != "")
                        {
                            #region Ikke tom streng
                            FileInfo[] fiArray_one_ao = null;
                            string[] searchPatterns_ao = { "sbs_" + log_file_name_just_ao, "wo_" + log_file_name_just_ao, "wo_lines_" + log_file_name_just_ao, "invupd_" + log_file_name_just_ao, "jobreportupd_" + log_file_name_just_ao, "err_sbs_" + log_file_name_just_ao, "err_wo_" + log_file_name_just_ao, "err_wo_lines_" + log_file_name_just_ao, "err_invupd_" + log_file_name_just_ao, "err_jobreportupd_" + log_file_name_just_ao };

                            fiArray_one_ao = (from x in fiArray_import
                                              where x.Name.ToLower().StartsWithAny(searchPatterns_ao)
                                              orderby x.LastWriteTime descending
                                              select x).ToArray();

                            if (fiArray_one_ao.Count() > 0)
                            {
                                List<log_class.log_class_data_type_1> listCategories = new List<log_class.log_class_data_type_1>();

                                foreach (FileInfo fileInfo_one in fiArray_one_ao)
                                {
                                    count_type_total_files++;

                                    string filePath = fileInfo_one.FullName;
                                    string fileName = fileInfo_one.Name;
                                    string text;
                                    // Read as UTF-8, unlike the other three branches, and without
                                    // the error-export re-decoding.
                                    StreamReader stream = new StreamReader(filePath, System.Text.Encoding.UTF8);
                                    int count = 0;
                                    while ((text = stream.ReadLine()) != null)
                                    {
                                        count_type_total++;
                                        count++;
                                        log_class.log_class_data_type_1 log_Type = new log_class.log_class_data_type_1();

                                        DateTime temp_date = DateTime.Today;
                                        DateTime.TryParse(fileInfo_one.LastWriteTime.ToString(), out temp_date);
                                        log_Type.Line_date = temp_date;
                                        log_Type.Line_time = count.ToString();

                                        string String4 = text;
                                        if (String4.StartsWith("2;"))
                                            count_type2++;
                                        else if (String4.StartsWith("3;"))
                                            count_type3++;
                                        else if (String4.StartsWith("4;"))
                                            count_type4++;
                                        else if (String4.StartsWith("5;"))
                                            count_type5++;
                                        else if (String4.StartsWith("6;"))
                                            count_type6++;
                                        else if (String4.StartsWith("10;"))
                                            count_type10++;
                                        else if (String4.StartsWith("24;"))
                                            count_type24++;
                                        else
                                            count_type_other++;

                                        log_Type.Line_file_name = fileName;
                                        log_Type.Line_text = String4;

                                        listCategories.Add(log_Type);
                                    }
                                    stream.Close();
                                }

                                // Binds the list to the error-import detail grid, using the same
                                // sequence as the other branches.
                                gridLogFilesErrorImport_detail_all.DataSource = null;
                                gridLogFilesErrorImport_detail_all.DataMember = null;
                                gridLogFilesErrorImport_detail_all.DataBindings.Clear();
                                gridLogFilesErrorImport_detail_all.SetDataBinding(listCategories, "");

                                // Third tab of tc_log_files_import_error.
                                tc_log_files_import_error.SelectedTab = tc_log_files_import_error.Tabs[2];
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Information", "Der findes ingen linjer til denne fil");
                            }
                            #endregion
                        }

                        // Error-import counts go to the tb_a2r_i_err_ boxes.
                        tb_a2r_i_err_count_type2.Value = count_type2;
                        tb_a2r_i_err_count_type3.Value = count_type3;
                        tb_a2r_i_err_count_type4.Value = count_type4;
                        tb_a2r_i_err_count_type5.Value = count_type5;
                        tb_a2r_i_err_count_type6.Value = count_type6;
                        tb_a2r_i_err_count_type10.Value = count_type10;
                        tb_a2r_i_err_count_type24.Value = count_type24;
                        tb_a2r_i_err_count_type_other.Value = count_type_other;
                        tb_a2r_i_err_count_type_total.Value = count_type_total;
                        tb_a2r_i_err_count_type_total_files.Value = count_type_total_files;
                    }
                }
            }
        }
        #endregion

        #region Grid settings
        /// <summary>
        /// Hides every column of the bound item type, then shows five columns at positions 1 to 5:
        /// Dato, Fil, Type, L.Nr and Beskrivelse. Any column to change here must also be changed in
        /// detail_all_InitializeLayout to keep the four grids alike.
        /// </summary>
        private void gridLogFilesDoneExport_detail_all_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_column_position = 0;

            // Row selectors are turned on because the row initializer colors them by line type.
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridLogFilesDoneExport_detail_all.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Only one row can be selected at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden and passed to GridFilter.ColumnHandler. Only the five columns
            // unhidden below stay visible; any other property of the item type stays hidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.ColumnHandler = band.Columns[i];
            }

            // Incremented before each use, so visible positions run from 1 to 5 in the order set
            // below.
            visible_column_position++;
            band.Columns["Line_date"].Header.Caption = "Dato";
            band.Columns["Line_date"].Width = 100;
            band.Columns["Line_date"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_date"].Hidden = false;
            band.Columns["Line_date"].CellAppearance.TextHAlign = HAlign.Left;

            visible_column_position++;
            band.Columns["Line_file_name"].Header.Caption = "Fil";
            band.Columns["Line_file_name"].Width = 250;
            band.Columns["Line_file_name"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_file_name"].Hidden = false;
            band.Columns["Line_file_name"].CellAppearance.TextHAlign = HAlign.Left;

            visible_column_position++;
            // Captioned Type. The row initializer fills it; it stays empty for a line with no
            // recognised prefix.
            band.Columns["Line_file_locked_direction"].Header.Caption = "Type";
            band.Columns["Line_file_locked_direction"].Width = 80;
            band.Columns["Line_file_locked_direction"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_file_locked_direction"].Hidden = false;
            band.Columns["Line_file_locked_direction"].CellAppearance.TextHAlign = HAlign.Left;

            visible_column_position++;
            // Holds the per-file line number as text and is right-aligned like a number.
            band.Columns["Line_time"].Header.Caption = "L.Nr";
            band.Columns["Line_time"].Width = 50;
            band.Columns["Line_time"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_time"].Hidden = false;
            band.Columns["Line_time"].CellAppearance.TextHAlign = HAlign.Right;

            visible_column_position++;
            // Holds the raw log line and sits in the last visible position.
            band.Columns["Line_text"].Header.Caption = "Beskrivelse";
            band.Columns["Line_text"].Width = 100;
            band.Columns["Line_text"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_text"].Hidden = false;
            band.Columns["Line_text"].CellAppearance.TextHAlign = HAlign.Left;

            // Called after the columns are set up. Its arguments match the call in
            // detail_all_InitializeLayout.
            ultragrid.set_grid_override_settings(gridLogFilesDoneExport_detail_all, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Maps the start of Line_text to a Type label and colors: 10; STATUS, 3; LINE, 24; FILES,
        /// 2; HEAD, 4; MEDAR., 5; DEBITOR, 6; PRODUKT. Example: "3;..." gets LINE with the Deep
        /// Blue style and selector color. Any other line keeps an empty Type and the default
        /// selector color. The other three detail grids reuse this handler.
        /// </summary>
        private void gridLogFilesDoneExport_detail_all_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // ToLower does not change these digit prefixes. Each prefix ends in a semicolon, so no
            // line can pass two tests and reordering them changes no result.
            if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("10;"))
            {
                e.Row.Cells["Line_file_locked_direction"].Value = "STATUS";
                // Update commits the new cell value to the bound item before its appearance is
                // set.
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 12 Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("3;"))
            {
                e.Row.Cells["Line_file_locked_direction"].Value = "LINE";
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("24;"))
            {
                // Lines starting 24; are labelled FILES; the 2; test further down cannot catch
                // them because their second character is 4.
                e.Row.Cells["Line_file_locked_direction"].Value = "FILES";
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("2;"))
            {
                // Lines starting 2; get the HEAD label and the yellow style.
                e.Row.Cells["Line_file_locked_direction"].Value = "HEAD";
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("4;"))
            {
                // STATUS, MEDAR., DEBITOR and PRODUKT share the same green style and selector
                // color, so only the Type text tells them apart.
                e.Row.Cells["Line_file_locked_direction"].Value = "MEDAR.";
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 12 Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("5;"))
            {
                e.Row.Cells["Line_file_locked_direction"].Value = "DEBITOR";
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 12 Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().StartsWith("6;"))
            {
                // 6; is the last recognised prefix; anything after this falls through with no
                // label.
                e.Row.Cells["Line_file_locked_direction"].Value = "PRODUKT";
                e.Row.Update();
                e.Row.Cells["Line_file_locked_direction"].Appearance.StyleResourceName = "Rainbow 12 Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139, 195, 74);
            }
        }

        /// <summary>
        /// The other detail_all grids get the same layout and row labels as gridLogFilesDoneExport_detail_all.
        /// </summary>
        private void detail_all_InitializeLayout(UltraGrid grid, InitializeLayoutEventArgs e)
        {
            // Same steps as gridLogFilesDoneExport_detail_all_InitializeLayout, but uses the grid
            // passed in. Changes to columns, captions or widths must be made in both.
            int visible_column_position = 0;

            // Turned on so the shared row initializer's selector colors are visible.
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            // Hides and hands each column to GridFilter.ColumnHandler before the five display
            // columns are unhidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.ColumnHandler = band.Columns[i];
            }

            visible_column_position++;
            band.Columns["Line_date"].Header.Caption = "Dato";
            band.Columns["Line_date"].Width = 100;
            band.Columns["Line_date"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_date"].Hidden = false;
            band.Columns["Line_date"].CellAppearance.TextHAlign = HAlign.Left;

            visible_column_position++;
            band.Columns["Line_file_name"].Header.Caption = "Fil";
            band.Columns["Line_file_name"].Width = 250;
            band.Columns["Line_file_name"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_file_name"].Hidden = false;
            band.Columns["Line_file_name"].CellAppearance.TextHAlign = HAlign.Left;

            visible_column_position++;
            band.Columns["Line_file_locked_direction"].Header.Caption = "Type";
            band.Columns["Line_file_locked_direction"].Width = 80;
            band.Columns["Line_file_locked_direction"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_file_locked_direction"].Hidden = false;
            band.Columns["Line_file_locked_direction"].CellAppearance.TextHAlign = HAlign.Left;

            visible_column_position++;
            band.Columns["Line_time"].Header.Caption = "L.Nr";
            band.Columns["Line_time"].Width = 50;
            band.Columns["Line_time"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_time"].Hidden = false;
            band.Columns["Line_time"].CellAppearance.TextHAlign = HAlign.Right;

            visible_column_position++;
            band.Columns["Line_text"].Header.Caption = "Beskrivelse";
            band.Columns["Line_text"].Width = 100;
            band.Columns["Line_text"].Header.VisiblePosition = visible_column_position;
            band.Columns["Line_text"].Hidden = false;
            band.Columns["Line_text"].CellAppearance.TextHAlign = HAlign.Left;

            // Uses the grid parameter, so each wrapper's own grid gets the override settings.
            ultragrid.set_grid_override_settings(grid, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Each wrapper passes the grid field it is named for, so the helper configures the grid
        /// whose layout is being initialized.
        /// </summary>
        private void gridLogFilesDoneImport_detail_all_InitializeLayout(object sender, InitializeLayoutEventArgs e) => detail_all_InitializeLayout(gridLogFilesDoneImport_detail_all, e);
        /// <summary>
        /// The done-export row handler reads and writes only e.Row, so it serves any grid bound to
        /// the same item type. Changing it changes all four grids.
        /// </summary>
        private void gridLogFilesDoneImport_detail_all_InitializeRow(object sender, InitializeRowEventArgs e) => gridLogFilesDoneExport_detail_all_InitializeRow(sender, e);

        private void gridLogFilesErrorExport_detail_all_InitializeLayout(object sender, InitializeLayoutEventArgs e) => detail_all_InitializeLayout(gridLogFilesErrorExport_detail_all, e);
        private void gridLogFilesErrorExport_detail_all_InitializeRow(object sender, InitializeRowEventArgs e) => gridLogFilesDoneExport_detail_all_InitializeRow(sender, e);

        private void gridLogFilesErrorImport_detail_all_InitializeLayout(object sender, InitializeLayoutEventArgs e) => detail_all_InitializeLayout(gridLogFilesErrorImport_detail_all, e);
        private void gridLogFilesErrorImport_detail_all_InitializeRow(object sender, InitializeRowEventArgs e) => gridLogFilesDoneExport_detail_all_InitializeRow(sender, e);
        #endregion
    }
}
