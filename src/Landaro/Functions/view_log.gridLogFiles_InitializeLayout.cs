/*
 * Event handlers for the log viewer form's Infragistics grids, covering the file lists, the detail
 * grids and the two error-file lists for export and import. Each InitializeLayout handler runs
 * when a grid's layout is set up: it picks the visible columns, gives them captions, widths,
 * positions and alignment, and then passes the grid to ultragrid.set_grid_override_settings. Each
 * InitializeRow handler fills in or colours a row as it is created, either from a computed weekday
 * column or from keywords in the log text. Activating a row in an error-file list reads the file
 * named in its FullName cell line by line into a list field and binds that list to the matching
 * _detail grid. Double-clicking a row in the main file list only switches the tab control to its
 * second tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.log_class;
using GlobalFormLib;
using ToolLib;

namespace Landaro.Functions
{
    public partial class view_log : Form
    {
        /// <summary>
        /// Shows five columns of the top band, in this order: LastWriteTime, the added DayText,
        /// Name, Length, FullName. Each one gets a caption, a width and an alignment. Every other
        /// bound column stays hidden.
        /// </summary>
        private void gridLogFiles_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // VisiblePosition counter; it is raised before each column, so the first visible
            // column gets position 1 and the fifth gets 5.
            var order = 0;
            gridLogFiles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFiles.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;
            gridLogFiles.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Only band 0 is set up, so every column reference below assumes the grid is bound to
            // a flat list with these property names; a missing key makes the indexer fail.
            Infragistics.Win.UltraWinGrid.UltraGridBand columnSetGroup = e.Layout.Bands[0];

            // Hides every bound column first, so only the columns unhidden below appear. DayText
            // is added after this loop and is not touched by it.
            for (var i = 0; i <= columnSetGroup.Columns.Count - 1; i++)
            {
                columnSetGroup.Columns[i].Hidden = true;
                // Each column is assigned in turn to the same static member, so after the loop it
                // holds the last column of the band.
                GridFilter.@default = columnSetGroup.Columns[i];
            }

            // Position 1: the file's last write time.
            order++;
            columnSetGroup.Columns["LastWriteTime"].Header.Caption = "Dato";
            columnSetGroup.Columns["LastWriteTime"].Width = 100;
            columnSetGroup.Columns["LastWriteTime"].Header.VisiblePosition = order;
            columnSetGroup.Columns["LastWriteTime"].Hidden = false;
            columnSetGroup.Columns["LastWriteTime"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            // DayText is an unbound column with no source field; gridLogFiles_InitializeRow fills
            // it for each row from LastWriteTime.
            columnSetGroup.Columns.Add("DayText");
            columnSetGroup.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            columnSetGroup.Columns["DayText"].CellDisplayStyle =
                Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            columnSetGroup.Columns["DayText"].DataType = typeof(string);
            columnSetGroup.Columns["DayText"].Hidden = false;
            columnSetGroup.Columns["DayText"].Header.VisiblePosition = order;
            columnSetGroup.Columns["DayText"].Header.Caption = "Ugedag";
            columnSetGroup.Columns["DayText"].Width = 80;
            columnSetGroup.Columns["DayText"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Center;
            // Disabled activation keeps the computed weekday from being edited or entered by the
            // user.
            columnSetGroup.Columns["DayText"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.Disabled;

            order++;
            columnSetGroup.Columns["Name"].Header.Caption = "Filnavn";
            columnSetGroup.Columns["Name"].Width = 200;
            columnSetGroup.Columns["Name"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Name"].Hidden = false;
            columnSetGroup.Columns["Name"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns["Length"].Header.Caption = "Størrelse";
            columnSetGroup.Columns["Length"].Width = 100;
            columnSetGroup.Columns["Length"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Length"].Hidden = false;
            columnSetGroup.Columns["Length"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Right;

            order++;
            columnSetGroup.Columns["FullName"].Header.Caption = "Fullname";
            columnSetGroup.Columns["FullName"].Width = 100;
            columnSetGroup.Columns["FullName"].Header.VisiblePosition = order;
            columnSetGroup.Columns["FullName"].Hidden = false;
            columnSetGroup.Columns["FullName"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;


            // Applied after the column setup, so any settings this call changes take effect on top
            // of the values set above.
            ultragrid.set_grid_override_settings(gridLogFiles, true, true, true, true,
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Unlike the file lists, this grid leaves every bound column visible. The five log-line
        /// columns are only moved to positions 1 to 5 ahead of the rest, and
        /// Line_file_locked_direction can be rewritten by gridLogFilesDetail_InitializeRow.
        /// </summary>
        private void gridLogFilesDetail_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var order = 0;
            gridLogFilesDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesDetail.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;
            gridLogFilesDetail.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            Infragistics.Win.UltraWinGrid.UltraGridBand columnSetGroup = e.Layout.Bands[0];

            // Sets Hidden to false, not true, so columns not named below still show after the five
            // positioned ones.
            for (var i = 0; i <= columnSetGroup.Columns.Count - 1; i++)
            {
                columnSetGroup.Columns[i].Hidden = false;
                GridFilter.@default = columnSetGroup.Columns[i];
            }

            order++;
            columnSetGroup.Columns["Line_date"].Header.Caption = "Dato";
            columnSetGroup.Columns["Line_date"].Width = 100;
            columnSetGroup.Columns["Line_date"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_date"].Hidden = false;
            columnSetGroup.Columns["Line_date"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns["Line_time"].Header.Caption = "Tid";
            columnSetGroup.Columns["Line_time"].Width = 100;
            columnSetGroup.Columns["Line_time"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_time"].Hidden = false;
            columnSetGroup.Columns["Line_time"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns["Line_file_name"].Header.Caption = "Filnavn";
            columnSetGroup.Columns["Line_file_name"].Width = 250;
            columnSetGroup.Columns["Line_file_name"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_file_name"].Hidden = false;
            columnSetGroup.Columns["Line_file_name"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Right;

            // This column is shown here and is overwritten with "FILES GO", "FILES DONE" or
            // "ERROR" by the row handler when Line_text matches.
            order++;
            columnSetGroup.Columns["Line_file_locked_direction"].Header.Caption = "Locked";
            columnSetGroup.Columns["Line_file_locked_direction"].Width = 80;
            columnSetGroup.Columns["Line_file_locked_direction"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_file_locked_direction"].Hidden = false;
            columnSetGroup.Columns["Line_file_locked_direction"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Center;

            order++;
            columnSetGroup.Columns["Line_text"].Header.Caption = "Beskrivelse";
            columnSetGroup.Columns["Line_text"].Width = 100;
            columnSetGroup.Columns["Line_text"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_text"].Hidden = false;
            columnSetGroup.Columns["Line_text"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            // Same call as for the file list, but with the fourth flag set to false.
            ultragrid.set_grid_override_settings(gridLogFilesDetail, true, true, true, false,
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Only changes the selected tab to index 1; the row that was double-clicked is not passed
        /// anywhere here.
        /// </summary>
        private void gridLogFiles_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            tc_log_files.SelectedTab = tc_log_files.Tabs[1];
        }

        /// <summary>
        /// Marks log lines by case-insensitive substrings of Line_text. Only the first matching
        /// branch runs, so a line containing both "sync move [go]" and "error mappe" only gets the
        /// first colour. Lines that match none keep their default look.
        /// </summary>
        private void gridLogFilesDetail_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Calls ToString on the cell value without a null check, so Line_text must hold a
            // value for every row. Lowercasing first lets "Sync Move [GO]" and "SYNC MOVE [go]"
            // both match.
            if (e.Row.Cells["Line_text"].Value.ToString().ToLower().Contains("sync move [go]"))
            {
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(139,195,74);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().Contains("sync move [done]"))
            {
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0,72, 129);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().Contains("processing files [go]"))
            {
                // Update commits the changed cell value back to the bound row object, so the text
                // also stays in the underlying data.
                e.Row.Cells["Line_file_locked_direction"].Value = "FILES GO";
                e.Row.Update();
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144,164,174);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().Contains("processing files [done]"))
            {
                e.Row.Cells["Line_file_locked_direction"].Value = "FILES DONE";
                e.Row.Update();
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144,164,174);
            }
            else if (e.Row.Cells["Line_text"].Value.ToString().ToLower().Contains("error mappe"))
            {
                e.Row.Cells["Line_file_locked_direction"].Value = "ERROR";
                e.Row.Update();
                // Only the error branch styles the whole row as well as the row selector.
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Red";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(229,115,115);
            }
        }

        /// <summary>
        /// Fills the computed DayText cell from LastWriteTime. DateTime.Parse runs on the cell's
        /// ToString output with the current culture and throws if the text cannot be parsed back,
        /// for example on a null or empty cell.
        /// </summary>
        private void gridLogFiles_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["DayText"].Value = DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["LastWriteTime"].Value.ToString()));
            // Commits the new DayText value before the check below reads it back from the cell.
            e.Row.Update();
            // The check is on the day name text itself, so any name returned with the letter ø
            // gets the amber style on that cell only.
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            }
        }

        /// <summary>
        /// Same column setup as gridLogFiles_InitializeLayout, except that Name is 350 wide instead
        /// of 200.
        /// </summary>
        private void gridLogFilesErrorExport_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var order = 0;
            gridLogFilesErrorExport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;
            gridLogFilesErrorExport.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            Infragistics.Win.UltraWinGrid.UltraGridBand columnSetGroup = e.Layout.Bands[0];

            // All bound columns are hidden first, and then only the five set below are shown
            // again.
            for (var i = 0; i <= columnSetGroup.Columns.Count - 1; i++)
            {
                columnSetGroup.Columns[i].Hidden = true;
               GridFilter.@default = columnSetGroup.Columns[i];
            }

            order++;
            columnSetGroup.Columns["LastWriteTime"].Header.Caption = "Dato";
            columnSetGroup.Columns["LastWriteTime"].Width = 100;
            columnSetGroup.Columns["LastWriteTime"].Header.VisiblePosition = order;
            columnSetGroup.Columns["LastWriteTime"].Hidden = false;
            columnSetGroup.Columns["LastWriteTime"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns.Add("DayText");
            columnSetGroup.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            columnSetGroup.Columns["DayText"].CellDisplayStyle =
                Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            columnSetGroup.Columns["DayText"].DataType = typeof(string);
            columnSetGroup.Columns["DayText"].Hidden = false;
            columnSetGroup.Columns["DayText"].Header.VisiblePosition = order;
            columnSetGroup.Columns["DayText"].Header.Caption = "Ugedag";
            columnSetGroup.Columns["DayText"].Width = 80;
            columnSetGroup.Columns["DayText"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Center;
            columnSetGroup.Columns["DayText"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.Disabled;

            order++;
            columnSetGroup.Columns["Name"].Header.Caption = "Filnavn";
            columnSetGroup.Columns["Name"].Width = 350;
            columnSetGroup.Columns["Name"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Name"].Hidden = false;
            columnSetGroup.Columns["Name"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns["Length"].Header.Caption = "Størrelse";
            columnSetGroup.Columns["Length"].Width = 100;
            columnSetGroup.Columns["Length"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Length"].Hidden = false;
            columnSetGroup.Columns["Length"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Right;

            order++;
            columnSetGroup.Columns["FullName"].Header.Caption = "Fullname";
            columnSetGroup.Columns["FullName"].Width = 100;
            columnSetGroup.Columns["FullName"].Header.VisiblePosition = order;
            columnSetGroup.Columns["FullName"].Hidden = false;
            columnSetGroup.Columns["FullName"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            ultragrid.set_grid_override_settings(gridLogFilesErrorExport, true, true, true, true,
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Same column setup as the export error list, applied to the import error grid with the
        /// same widths and order.
        /// </summary>
        private void gridLogFilesErrorImport_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var order = 0;
            gridLogFilesErrorImport.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorImport.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;
            gridLogFilesErrorImport.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            Infragistics.Win.UltraWinGrid.UltraGridBand columnSetGroup = e.Layout.Bands[0];

            for (var i = 0; i <= columnSetGroup.Columns.Count - 1; i++)
            {
                columnSetGroup.Columns[i].Hidden = true;
                GridFilter.@default = columnSetGroup.Columns[i];
            }

            order++;
            columnSetGroup.Columns["LastWriteTime"].Header.Caption = "Dato";
            columnSetGroup.Columns["LastWriteTime"].Width = 100;
            columnSetGroup.Columns["LastWriteTime"].Header.VisiblePosition = order;
            columnSetGroup.Columns["LastWriteTime"].Hidden = false;
            columnSetGroup.Columns["LastWriteTime"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns.Add("DayText");
            columnSetGroup.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            columnSetGroup.Columns["DayText"].CellDisplayStyle =
                Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            columnSetGroup.Columns["DayText"].DataType = typeof(string);
            columnSetGroup.Columns["DayText"].Hidden = false;
            columnSetGroup.Columns["DayText"].Header.VisiblePosition = order;
            columnSetGroup.Columns["DayText"].Header.Caption = "Ugedag";
            columnSetGroup.Columns["DayText"].Width = 80;
            columnSetGroup.Columns["DayText"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Center;
            columnSetGroup.Columns["DayText"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.Disabled;

            order++;
            columnSetGroup.Columns["Name"].Header.Caption = "Filnavn";
            columnSetGroup.Columns["Name"].Width = 350;
            columnSetGroup.Columns["Name"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Name"].Hidden = false;
            columnSetGroup.Columns["Name"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            order++;
            columnSetGroup.Columns["Length"].Header.Caption = "Størrelse";
            columnSetGroup.Columns["Length"].Width = 100;
            columnSetGroup.Columns["Length"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Length"].Hidden = false;
            columnSetGroup.Columns["Length"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Right;

            order++;
            columnSetGroup.Columns["FullName"].Header.Caption = "Fullname";
            columnSetGroup.Columns["FullName"].Width = 100;
            columnSetGroup.Columns["FullName"].Header.VisiblePosition = order;
            columnSetGroup.Columns["FullName"].Hidden = false;
            columnSetGroup.Columns["FullName"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            ultragrid.set_grid_override_settings(gridLogFilesErrorImport, true, true, true, true,
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Same weekday fill and amber marking as gridLogFiles_InitializeRow, for rows of the
        /// export error list.
        /// </summary>
        private void gridLogFilesErrorExport_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["DayText"].Value = DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["LastWriteTime"].Value.ToString()));
            e.Row.Update();
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            }
        }

        /// <summary>
        /// Same weekday fill and amber marking as gridLogFiles_InitializeRow, for rows of the
        /// import error list.
        /// </summary>
        private void gridLogFilesErrorImport_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["DayText"].Value = DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["LastWriteTime"].Value.ToString()));
            e.Row.Update();
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            }
        }

        /// <summary>
        /// Loads the whole text of the activated error file into
        /// _log_Class_Data_Type_1_list_export, one entry per line, and binds it to
        /// gridLogFilesErrorExport_detail. It runs again on each activation, so the detail grid
        /// always shows the file behind the current row.
        /// </summary>
        private void gridLogFilesErrorExport_AfterRowActivate(object sender, EventArgs e)
        {
            // Does nothing when there is no active row, or when the active row has a negative
            // index.
            if (gridLogFilesErrorExport.ActiveRow != null && gridLogFilesErrorExport.ActiveRow.Index >= 0)
            {
                var txt_complete_file_name = gridLogFilesErrorExport.ActiveRow.Cells["FullName"].Value.ToString();
                var filename = gridLogFilesErrorExport.ActiveRow.Cells["Name"].Value.ToString();
                string str;
                // The export file is read as Windows-1252; the using block closes the file before
                // the list is bound below.
                using (var sr = new StreamReader(txt_complete_file_name, Encoding.GetEncoding(1252)))
                {
                    // A new list is made on each activation, so lines from the previously shown
                    // file never carry over.
                    _log_Class_Data_Type_1_list_export = new List<log_class_data_type_1>();
                    var line_count = 0;
                    while ((str = sr.ReadLine()) != null)
                    {
                        // One-based line counter; it is stored as text in Line_time, so the third
                        // line of the file gets "3".
                        line_count = line_count + 1;
                        var log_Class_Data_Type_1 = new log_class_data_type_1();
                        var converted_date = DateTime.Today;
                        // The same LastWriteTime cell is parsed for every line, so all entries of
                        // one file share one date.
                        DateTime.TryParse(gridLogFilesErrorExport.ActiveRow.Cells["LastWriteTime"].Value.ToString(),
                            out converted_date);
                        log_Class_Data_Type_1.Line_date = converted_date;
                        log_Class_Data_Type_1.Line_time = line_count.ToString();
                        var text = str;
                        // Lines that contain a semicolon keep the text as read. Other lines are
                        // turned into UTF-16 bytes, converted to Windows-1252 bytes, and decoded
                        // as UTF-8.
                        if (!text.Contains(";"))
                        {
                            var originalEncoding = Encoding.Unicode;
                            var targetEncoding = Encoding.GetEncoding(1252); // ANSI
                            var tempStringBytes = Encoding.Unicode.GetBytes(text);
                            var targetBytes = Encoding.Convert(originalEncoding, targetEncoding, tempStringBytes);
                            // For pure ASCII text the bytes are the same in all three encodings,
                            // so "abc" comes back as "abc".
                            var targetString = Encoding.UTF8.GetString(targetBytes);
                            text = targetString;
                        }
                        log_Class_Data_Type_1.Line_file_name = filename;
                        log_Class_Data_Type_1.Line_text = text;
                        _log_Class_Data_Type_1_list_export.Add(log_Class_Data_Type_1);
                    }
                }

                // Clearing DataSource, DataMember and DataBindings before SetDataBinding drops the
                // old binding, so the grid rebinds to the new list.
                gridLogFilesErrorExport_detail.DataSource = null;
                gridLogFilesErrorExport_detail.DataMember = null;
                gridLogFilesErrorExport_detail.DataBindings.Clear();
                // The empty data member binds the list itself as the grid's top band, and its
                // properties become the columns that
                // gridLogFilesErrorExport_detail_InitializeLayout sets up.
                gridLogFilesErrorExport_detail.SetDataBinding(_log_Class_Data_Type_1_list_export, "");
            }
         
        }

        /// <summary>
        /// Same flow as the export handler: it reads the activated file into
        /// _log_Class_Data_Type_1_list_import and rebinds gridLogFilesErrorImport_detail.
        /// </summary>
        private void gridLogFilesErrorImport_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridLogFilesErrorImport.ActiveRow != null && gridLogFilesErrorImport.ActiveRow.Index >= 0)
            {
                var txt_complete_file_name = gridLogFilesErrorImport.ActiveRow.Cells["FullName"].Value.ToString();
                var filename = gridLogFilesErrorImport.ActiveRow.Cells["Name"].Value.ToString();
                string str;
                // The import file is read as UTF-8, while the export file is read as Windows-1252.
                using (var sr = new StreamReader(txt_complete_file_name, Encoding.UTF8))
                {
                    _log_Class_Data_Type_1_list_import = new List<log_class_data_type_1>();
                    var line_count = 0;
                    while ((str = sr.ReadLine()) != null)
                    {
                        line_count = line_count + 1;
                        var log_Class_Data_Type_1 = new log_class_data_type_1();
                        var converted_date = DateTime.Today;
                        DateTime.TryParse(gridLogFilesErrorImport.ActiveRow.Cells["LastWriteTime"].Value.ToString(),
                            out converted_date);
                        log_Class_Data_Type_1.Line_date = converted_date;
                        log_Class_Data_Type_1.Line_time = line_count.ToString();
                        // Each line is stored exactly as read; there is no re-encoding step like
                        // the one in the export handler.
                        var text = str;
                   
                        log_Class_Data_Type_1.Line_file_name = filename;
                        log_Class_Data_Type_1.Line_text = text;
                        _log_Class_Data_Type_1_list_import.Add(log_Class_Data_Type_1);
                    }
                }

                // Resets the binding fully before binding the new list, just as for the export
                // detail grid.
                gridLogFilesErrorImport_detail.DataSource = null;
                gridLogFilesErrorImport_detail.DataMember = null;
                gridLogFilesErrorImport_detail.DataBindings.Clear();
                gridLogFilesErrorImport_detail.SetDataBinding(_log_Class_Data_Type_1_list_import, "");
            }

        }

        /// <summary>
        /// Only the line number (Line_time, position 1, right-aligned) and the line text
        /// (Line_text, position 2) are shown. Every other property of the bound entries stays
        /// hidden.
        /// </summary>
        private void gridLogFilesErrorExport_detail_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var order = 0;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;
            gridLogFilesErrorExport_detail.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            Infragistics.Win.UltraWinGrid.UltraGridBand columnSetGroup = e.Layout.Bands[0];

            // Hides every column of the bound list first, so Line_date and Line_file_name, though
            // filled by the export handler, do not show.
            for (var i = 0; i <= columnSetGroup.Columns.Count - 1; i++)
            {
                columnSetGroup.Columns[i].Hidden = true;
                GridFilter.@default = columnSetGroup.Columns[i];
            }

            // Line_time holds the one-based line number set in
            // gridLogFilesErrorExport_AfterRowActivate, which is why it is right-aligned.
            order++;
            columnSetGroup.Columns["Line_time"].Header.Caption = "L.Nr";
            columnSetGroup.Columns["Line_time"].Width = 100;
            columnSetGroup.Columns["Line_time"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_time"].Hidden = false;
            columnSetGroup.Columns["Line_time"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Right;

            order++;
            columnSetGroup.Columns["Line_text"].Header.Caption = "Beskrivelse";
            columnSetGroup.Columns["Line_text"].Width = 100;
            columnSetGroup.Columns["Line_text"].Header.VisiblePosition = order;
            columnSetGroup.Columns["Line_text"].Hidden = false;
            columnSetGroup.Columns["Line_text"].CellAppearance.TextHAlign =
                Infragistics.Win.HAlign.Left;

            // Uses false for the fourth flag, the same as gridLogFilesDetail.
            ultragrid.set_grid_override_settings(gridLogFilesErrorExport_detail, true, true, true, false,
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }
    }
}
