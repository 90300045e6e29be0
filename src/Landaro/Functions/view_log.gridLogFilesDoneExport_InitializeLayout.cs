/*
 * Configures the log viewer's Infragistics grids and handles their events. The two file-list grids
 * (done export and done import) show file metadata plus an added weekday column that is filled as
 * each row initializes. Activating a row in either file-list grid reads that file line by line
 * into a list field, which is then bound to the matching detail grid; the five detail and file
 * layouts hide every column and re-show only the ones they need. Double-clicking a row moves its
 * tab control to the second tab, and changing the outer tab moves all five inner tab controls back
 * to their first tab. MouseDown handlers on four grids record the clicked grid's name in
 * active_grid and activate the row under the pointer, and a helper pulls a token out of log file
 * names by prefix.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Functions
{
    public partial class view_log : Form
    {
        #region Init

        /// <summary>
        /// Lays out the import-error detail grid so that only the line-number and line-text columns
        /// show, in that order, with single-row selection and plain-text cells.
        /// </summary>
        private void gridLogFilesErrorImport_detail_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running display position. It is incremented before each shown column, so the first
            // column gets position 1 and the second gets position 2.
            int check_visible_index = 0;

            gridLogFilesErrorImport_detail.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLogFilesErrorImport_detail.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            gridLogFilesErrorImport_detail.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column of the first band is hidden first, so whatever else the bound data
            // exposes stays out of view and only the columns re-shown below appear.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            check_visible_index++;
            // Columns are looked up by key, so the bound rows must expose properties named
            // Line_time and Line_text, as the log_class_data_type_1 entries built in the
            // AfterRowActivate handlers do.
            band.Columns["Line_time"].Header.Caption = "L.Nr";
            band.Columns["Line_time"].Width = 100;
            band.Columns["Line_time"].Header.VisiblePosition = check_visible_index;
            band.Columns["Line_time"].Hidden = false;
            band.Columns["Line_time"].CellAppearance.TextHAlign = HAlign.Right;

            check_visible_index++;
            band.Columns["Line_text"].Header.Caption = "Beskrivelse";
            band.Columns["Line_text"].Width = 100;
            band.Columns["Line_text"].Header.VisiblePosition = check_visible_index;
            band.Columns["Line_text"].Hidden = false;
            band.Columns["Line_text"].CellAppearance.TextHAlign = HAlign.Left;


            // Shared helper applied after the columns are set. The detail grids pass false as the
            // fourth flag, where the file-list grids pass true; the other arguments match.
            ultragrid.set_grid_override_settings(this.gridLogFilesErrorImport_detail, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);

        }
        /// <summary>
        /// Whenever the outer tab changes, each of the five inner log tab controls is put back on
        /// its first tab, so a detail tab opened by a row double-click does not stay open across
        /// tab switches.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

            tc_log_files.SelectedTab = tc_log_files.Tabs[0];
            tc_log_files_export_error.SelectedTab = tc_log_files_export_error.Tabs[0];
            tc_log_files_import_error.SelectedTab = tc_log_files_import_error.Tabs[0];
            tc_log_files_export_done.SelectedTab = tc_log_files_export_done.Tabs[0];
            tc_log_files_import_done.SelectedTab = tc_log_files_import_done.Tabs[0];

        }

        /// <summary>
        /// Only switches the export-error tab control to its second tab; no data is loaded by this
        /// handler.
        /// </summary>
        private void gridLogFilesErrorExport_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            tc_log_files_export_error.SelectedTab = tc_log_files_export_error.Tabs[1];

        }
        /// <summary>
        /// Only switches the import-error tab control to its second tab; no data is loaded by this
        /// handler.
        /// </summary>
        private void gridLogFilesErrorImport_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            tc_log_files_import_error.SelectedTab = tc_log_files_import_error.Tabs[1];

        }

        /// <summary>
        /// Lays out the exported-files grid with five visible columns: date, an added weekday
        /// column, file name, size and full path.
        /// </summary>
        private void gridLogFilesDoneExport_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int check_visible_index = 0;

            gridLogFilesDoneExport.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLogFilesDoneExport.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            gridLogFilesDoneExport.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // With the counter starting at 0, the positions come out as LastWriteTime 1, DayText
            // 2, Name 3, Length 4 and FullName 5.
            check_visible_index++;
            band.Columns["LastWriteTime"].Header.Caption = "Dato";
            band.Columns["LastWriteTime"].Width = 100;
            band.Columns["LastWriteTime"].Header.VisiblePosition = check_visible_index;
            band.Columns["LastWriteTime"].Hidden = false;
            band.Columns["LastWriteTime"].CellAppearance.TextHAlign = HAlign.Left;

            check_visible_index++; 
            // DayText is an unbound column that the data source does not supply. Its text is
            // written for each row in gridLogFilesDoneExport_InitializeRow, and NoEdit keeps users
            // from typing into it.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = ColumnStyle.Default;
            // FormattedText overrides, for this column only, the grid-wide PlainText display style
            // set above.
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = check_visible_index;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 80;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;

            check_visible_index++;
            band.Columns["Name"].Header.Caption = "Filnavn";
            band.Columns["Name"].Width = 350;
            band.Columns["Name"].Header.VisiblePosition = check_visible_index;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            check_visible_index++;
            band.Columns["Length"].Header.Caption = "Størrelse";
            band.Columns["Length"].Width = 100;
            band.Columns["Length"].Header.VisiblePosition = check_visible_index;
            band.Columns["Length"].Hidden = false;
            band.Columns["Length"].CellAppearance.TextHAlign = HAlign.Right;

            check_visible_index++;
            // FullName must remain a column because gridLogFilesDoneExport_AfterRowActivate reads
            // the file path from it. That handler also reads the Name and LastWriteTime cells.
            band.Columns["FullName"].Header.Caption = "Fullname";
            band.Columns["FullName"].Width = 100;
            band.Columns["FullName"].Header.VisiblePosition = check_visible_index;
            band.Columns["FullName"].Hidden = false;
            band.Columns["FullName"].CellAppearance.TextHAlign = HAlign.Left;


            // Same shared helper as the detail grids, but with true as the fourth flag.
            ultragrid.set_grid_override_settings(this.gridLogFilesDoneExport, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);
        }
        /// <summary>
        /// Import counterpart of the exported-files layout. It applies the same columns, positions,
        /// widths and helper call to gridLogFilesDoneImport.
        /// </summary>
        private void gridLogFilesDoneImport_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int check_visible_index = 0;

            gridLogFilesDoneImport.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLogFilesDoneImport.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            gridLogFilesDoneImport.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            check_visible_index++;
            band.Columns["LastWriteTime"].Header.Caption = "Dato";
            band.Columns["LastWriteTime"].Width = 100;
            band.Columns["LastWriteTime"].Header.VisiblePosition = check_visible_index;
            band.Columns["LastWriteTime"].Hidden = false;
            band.Columns["LastWriteTime"].CellAppearance.TextHAlign = HAlign.Left;

            check_visible_index++; 
            // As in the export grid, DayText is added here and filled by
            // gridLogFilesDoneImport_InitializeRow.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = check_visible_index;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 80;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;

            check_visible_index++;
            band.Columns["Name"].Header.Caption = "Filnavn";
            band.Columns["Name"].Width = 350;
            band.Columns["Name"].Header.VisiblePosition = check_visible_index;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            check_visible_index++;
            band.Columns["Length"].Header.Caption = "Størrelse";
            band.Columns["Length"].Width = 100;
            band.Columns["Length"].Header.VisiblePosition = check_visible_index;
            band.Columns["Length"].Hidden = false;
            band.Columns["Length"].CellAppearance.TextHAlign = HAlign.Right;

            check_visible_index++;
            band.Columns["FullName"].Header.Caption = "Fullname";
            band.Columns["FullName"].Width = 100;
            band.Columns["FullName"].Header.VisiblePosition = check_visible_index;
            band.Columns["FullName"].Hidden = false;
            band.Columns["FullName"].CellAppearance.TextHAlign = HAlign.Left;


            ultragrid.set_grid_override_settings(this.gridLogFilesDoneImport, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);
        }

        /// <summary>
        /// Runs as the grid initializes each row and fills the unbound DayText cell with the
        /// weekday name returned for that row's LastWriteTime.
        /// </summary>
        private void gridLogFilesDoneExport_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The date goes through ToString and DateTime.Parse under the current culture. A null
            // cell value, or text that does not parse as a date, throws here instead of leaving
            // the cell empty.
            e.Row.Cells["DayText"].Value = ToolLib.DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["LastWriteTime"].Value.ToString()));
            // Update commits the newly written DayText value to the row.
            e.Row.Update();
            // Only the DayText cell is styled, not the whole row; day names without the letter ø
            // keep the default appearance.
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            }
        }
        /// <summary>
        /// Import counterpart of the row handler above. It does the same weekday fill and ø-based
        /// styling for gridLogFilesDoneImport.
        /// </summary>
        private void gridLogFilesDoneImport_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            e.Row.Cells["DayText"].Value = ToolLib.DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["LastWriteTime"].Value.ToString()));
            e.Row.Update();
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            }
        }



        /// <summary>
        /// Reads the whole selected log file into the detail list, one entry per line, numbered
        /// from 1. The file is read with code page 1252. The file is closed even if reading
        /// fails.
        /// </summary>
        private void gridLogFilesDoneExport_AfterRowActivate(object sender, EventArgs e)
        {
            // When no row is active, nothing is read and the detail grid keeps whatever it showed
            // before.
            if (gridLogFilesDoneExport.ActiveRow != null)
            {
                // Rows with a negative index are skipped too, so a file is opened only for a row
                // that has a position in the rows collection.
                if (gridLogFilesDoneExport.ActiveRow.Index >= 0)
                {
                    string filePath = gridLogFilesDoneExport.ActiveRow.Cells["FullName"].Value.ToString();
                    string filename = gridLogFilesDoneExport.ActiveRow.Cells["Name"].Value.ToString();
                    string line;

                    // The reader is opened before the try block. If the path is missing or cannot
                    // be opened, the constructor throws, and the list field from the previous file
                    // is left unchanged.
                    StreamReader file = new StreamReader(filePath, Encoding.GetEncoding(1252));
                    // A fresh list replaces the previous one on each activation, so the detail
                    // grid never mixes lines from two files.
                    _log_Class_Data_Type_1_list_done_export = new List<Landaro.Utilities.Enities.log_class.log_class_data_type_1>();
                    int counter = 0;

                    try
                    {
                    while ((line = file.ReadLine()) != null)
                    {
                        // The counter is incremented before use, so a three-line file yields
                        // Line_time values "1", "2" and "3", stored as strings.
                        counter++;

                        Landaro.Utilities.Enities.log_class.log_class_data_type_1 _log_Class_Data_Type_1 = new Landaro.Utilities.Enities.log_class.log_class_data_type_1();

                        // The LastWriteTime cell is parsed once per line and gives the same date
                        // on every entry. A failed TryParse sets the out value to
                        // DateTime.MinValue, so the DateTime.Today default does not survive a
                        // parse failure.
                        DateTime _date_time = DateTime.Today;
                        DateTime.TryParse(gridLogFilesDoneExport.ActiveRow.Cells["LastWriteTime"].Value.ToString(), out _date_time);
                        _log_Class_Data_Type_1.Line_date = _date_time;

                        _log_Class_Data_Type_1.Line_time = counter.ToString();
                        string _line = line;

                        // Each entry carries the short file name from the Name cell; the path from
                        // FullName is used only to open the file.
                        _log_Class_Data_Type_1.Line_file_name = filename;
                        _log_Class_Data_Type_1.Line_text = _line;

                        _log_Class_Data_Type_1_list_done_export.Add(_log_Class_Data_Type_1);
                    }
                    }
                    finally
                    {
                        file.Close();
                    }

                    // The old data source, data member and bindings are cleared before the new
                    // list is bound.
                    gridLogFilesDoneExport_detail.DataSource = null;
                    gridLogFilesDoneExport_detail.DataMember = null;
                    gridLogFilesDoneExport_detail.DataBindings.Clear();

                    // An empty file produces an empty list, which still binds and leaves the
                    // detail grid with no rows.
                    gridLogFilesDoneExport_detail.SetDataBinding(_log_Class_Data_Type_1_list_done_export, "");

                }

            }
        }
        /// <summary>
        /// Import counterpart of the handler above. It reads the file named by the active row of
        /// gridLogFilesDoneImport with code page 1252 into _log_Class_Data_Type_1_list_done_import,
        /// one numbered entry per line, and binds that list to gridLogFilesDoneImport_detail.
        /// </summary>
        private void gridLogFilesDoneImport_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridLogFilesDoneImport.ActiveRow != null)
            {
                if (gridLogFilesDoneImport.ActiveRow.Index >= 0)
                {
                    string filePath = gridLogFilesDoneImport.ActiveRow.Cells["FullName"].Value.ToString();
                    string filename = gridLogFilesDoneImport.ActiveRow.Cells["Name"].Value.ToString();
                    string line;

                    // As in the export handler, a missing or unreadable file throws here, before
                    // the list field is replaced.
                    StreamReader file = new StreamReader(filePath, Encoding.GetEncoding(1252));
                    _log_Class_Data_Type_1_list_done_import = new List<Landaro.Utilities.Enities.log_class.log_class_data_type_1>();
                    int counter = 0;

                    try
                    {
                    while ((line = file.ReadLine()) != null)
                    {
                        counter++;

                        Landaro.Utilities.Enities.log_class.log_class_data_type_1 _log_Class_Data_Type_1 = new Landaro.Utilities.Enities.log_class.log_class_data_type_1();

                        DateTime _date_time = DateTime.Today;
                        // A failed parse leaves DateTime.MinValue in Line_date, the same as in the
                        // export handler.
                        DateTime.TryParse(gridLogFilesDoneImport.ActiveRow.Cells["LastWriteTime"].Value.ToString(), out _date_time);
                        _log_Class_Data_Type_1.Line_date = _date_time;

                        _log_Class_Data_Type_1.Line_time = counter.ToString();
                        string _line = line;

                        _log_Class_Data_Type_1.Line_file_name = filename;
                        _log_Class_Data_Type_1.Line_text = _line;

                        _log_Class_Data_Type_1_list_done_import.Add(_log_Class_Data_Type_1);
                    }
                    }
                    finally
                    {
                        // Runs even when ReadLine throws, so the file handle is released before
                        // the exception propagates.
                        file.Close();
                    }

                    // The previous binding is cleared before the new list is bound.
                    gridLogFilesDoneImport_detail.DataSource = null;
                    gridLogFilesDoneImport_detail.DataMember = null;
                    gridLogFilesDoneImport_detail.DataBindings.Clear();

                    gridLogFilesDoneImport_detail.SetDataBinding(_log_Class_Data_Type_1_list_done_import, "");

                }

            }
        }


        /// <summary>
        /// Shows the second tab of the done-export tab control. The MouseDown handler has already
        /// activated the clicked row by this point, and that activation loads the lines through
        /// AfterRowActivate.
        /// </summary>
        private void gridLogFilesDoneExport_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            tc_log_files_export_done.SelectedTab = tc_log_files_export_done.Tabs[1];

        }
        /// <summary>
        /// Import counterpart: shows the second tab of the done-import tab control, whose detail
        /// grid was filled when the row became active.
        /// </summary>
        private void gridLogFilesDoneImport_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            tc_log_files_import_done.SelectedTab = tc_log_files_import_done.Tabs[1];

        }


        /// <summary>
        /// Lays out the exported-file detail grid. Line_time and Line_text show in positions 1 and
        /// 2, and every other property of the log_class_data_type_1 entries, such as Line_date and
        /// Line_file_name, stays hidden.
        /// </summary>
        private void gridLogFilesDoneExport_detail_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int check_visible_index = 0;

            gridLogFilesDoneExport_detail.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            gridLogFilesDoneExport_detail.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            check_visible_index++;
            band.Columns["Line_time"].Header.Caption = "L.Nr";
            band.Columns["Line_time"].Width = 100;
            band.Columns["Line_time"].Header.VisiblePosition = check_visible_index;
            band.Columns["Line_time"].Hidden = false;
            band.Columns["Line_time"].CellAppearance.TextHAlign = HAlign.Right;

            check_visible_index++;
            band.Columns["Line_text"].Header.Caption = "Beskrivelse";
            band.Columns["Line_text"].Width = 100;
            band.Columns["Line_text"].Header.VisiblePosition = check_visible_index;
            band.Columns["Line_text"].Hidden = false;
            band.Columns["Line_text"].CellAppearance.TextHAlign = HAlign.Left;


            ultragrid.set_grid_override_settings(this.gridLogFilesDoneExport_detail, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);

        }
        /// <summary>
        /// Import counterpart of the detail layout above. It applies the same two visible columns
        /// and helper flags to gridLogFilesDoneImport_detail.
        /// </summary>
        private void gridLogFilesDoneImport_detail_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int check_visible_index = 0;

            gridLogFilesDoneImport_detail.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            gridLogFilesDoneImport_detail.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            check_visible_index++;
            band.Columns["Line_time"].Header.Caption = "L.Nr";
            band.Columns["Line_time"].Width = 100;
            band.Columns["Line_time"].Header.VisiblePosition = check_visible_index;
            band.Columns["Line_time"].Hidden = false;
            band.Columns["Line_time"].CellAppearance.TextHAlign = HAlign.Right;

            check_visible_index++;
            band.Columns["Line_text"].Header.Caption = "Beskrivelse";
            band.Columns["Line_text"].Width = 100;
            band.Columns["Line_text"].Header.VisiblePosition = check_visible_index;
            band.Columns["Line_text"].Hidden = false;
            band.Columns["Line_text"].CellAppearance.TextHAlign = HAlign.Left;


            ultragrid.set_grid_override_settings(this.gridLogFilesDoneImport_detail, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);

        }
        #endregion

        /// <summary>
        /// Hit-tests the mouse position to find the row under the pointer. Because MouseDown fires
        /// for any button, a right-click also makes the clicked row active.
        /// </summary>
        private void gridLogFilesErrorExport_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UIElement element = this.gridLogFilesErrorExport.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            // GetContext yields null when the point is not inside a row, and IsDataRow excludes
            // rows such as group-by rows, so active_grid changes only when a data row was hit.
            Infragistics.Win.UltraWinGrid.UltraGridRow row = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) as Infragistics.Win.UltraWinGrid.UltraGridRow;
            if (row != null && row.IsDataRow)
            {
                // Records which grid was clicked, using the control's name as a string.
                active_grid = "gridLogFilesErrorExport";
                // A disabled row is not activated, although active_grid has already been set for
                // it.
                if (row.Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                    row.Activated = true;
            }
        }

        /// <summary>
        /// Same hit-test and activation as the export-error handler, applied to the import-error
        /// grid.
        /// </summary>
        private void gridLogFilesErrorImport_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UIElement element = this.gridLogFilesErrorImport.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            Infragistics.Win.UltraWinGrid.UltraGridRow row = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) as Infragistics.Win.UltraWinGrid.UltraGridRow;
            if (row != null && row.IsDataRow)
            {
                active_grid = "gridLogFilesErrorImport";
                if (row.Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                    row.Activated = true;
            }
        }

        /// <summary>
        /// Same hit-test as above. Activating a row here fires
        /// gridLogFilesDoneExport_AfterRowActivate, which loads the file into the detail grid.
        /// </summary>
        private void gridLogFilesDoneExport_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UIElement element = this.gridLogFilesDoneExport.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            Infragistics.Win.UltraWinGrid.UltraGridRow row = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) as Infragistics.Win.UltraWinGrid.UltraGridRow;
            if (row != null && row.IsDataRow)
            {
                active_grid = "gridLogFilesDoneExport";
                if (row.Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                    row.Activated = true;
            }
        }

        /// <summary>
        /// Same hit-test as above for the import grid. Activation fires
        /// gridLogFilesDoneImport_AfterRowActivate and loads that file's lines.
        /// </summary>
        private void gridLogFilesDoneImport_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UIElement element = this.gridLogFilesDoneImport.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            Infragistics.Win.UltraWinGrid.UltraGridRow row = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) as Infragistics.Win.UltraWinGrid.UltraGridRow;
            if (row != null && row.IsDataRow)
            {
                active_grid = "gridLogFilesDoneImport";
                if (row.Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                    row.Activated = true;
            }
        }


        /// <summary>
        /// Extracts a token from a log file name according to its prefix, with prefixes matched
        /// case-insensitively. It returns an empty string when no prefix rule matches or the rule's
        /// delimiters are absent.
        /// </summary>
        private string get_ao_number_from_file_name(string filename)
        {
            String _ret_string = "";

            string[] delimiters = new string[] { "_", "-" };

            // A leading "err_" in any case is removed first, so "ERR_sbs_12345-1.txt" is then
            // handled as "sbs_12345-1.txt".
            if (filename.ToLower().StartsWith("err_"))
            {
                filename = filename.Remove(0, 4);
            }

            // The sbs_, wo_lines_ and wo_ tests form one else-if chain. wo_lines_ must be tested
            // before wo_ because any name starting with "wo_lines_" also starts with "wo_"; if the
            // two branches were swapped, that name would return "lines".
            if (filename.ToLower().StartsWith("sbs_"))
            {
                // This rule applies only when ContainsAll accepts both the "_" and "-" delimiters.
                if (filename.ContainsAll(delimiters))
                {
                    // For "sbs_12345-1.txt" the first '_' is at 3 and the first '-' is at 9, so
                    // Substring(4, 5) returns "12345", the text between them.
                    int _index_1 = filename.IndexOf('_');
                    int _index_2 = filename.IndexOf('-');
                    if (_index_1 < _index_2)
                    {
                        _ret_string = filename.Substring(_index_1 + 1, _index_2 - _index_1 - 1);
                    }
                }
            }
            else if (filename.ToLower().StartsWith("wo_lines_"))
            {
                char[] delimit = new char[] { '_' };
                // Double quotes are stripped before splitting on '_'. "wo_lines_777_a.csv" splits
                // into "wo", "lines", "777" and "a.csv" and returns "777", while
                // "wo_lines_777.csv" returns "777.csv".
                String[] words = filename.Replace("\"", "").Split(delimit);

                // Names with fewer than three pieces leave the result empty.
                if (words.Length >= 3)
                {
                    _ret_string = words[2];
                }
            }
            else if (filename.ToLower().StartsWith("wo_"))
            {
                char[] delimit = new char[] { '_' };
                // "wo_555_x.csv" returns "555", while "wo_555.csv" returns "555.csv" because no
                // further '_' separates the extension.
                String[] words = filename.Replace("\"", "").Split(delimit);

                if (words.Length >= 2)
                {
                    _ret_string = words[1];
                }
            }


            // The invupd_ and jobreportupd_ tests are separate if statements outside the chain. No
            // name can start with two of the five prefixes, so at most one rule sets the result.
            if (filename.ToLower().StartsWith("invupd_"))
            {
                if (filename.ContainsAll(delimiters))
                {
                    // For "invupd_42-1.xml" the positions are 6 and 9, so Substring(7, 2) returns
                    // "42".
                    int _index_1 = filename.IndexOf('_');
                    int _index_2 = filename.IndexOf('-');
                    if (_index_1 < _index_2)
                    {
                        _ret_string = filename.Substring(_index_1 + 1, _index_2 - _index_1 - 1);
                    }
                }
            }
            if (filename.ToLower().StartsWith("jobreportupd_"))
            {
                if (filename.ContainsAll(delimiters))
                {
                    // In "jobreportupd_9001-x" the first '_' is at 12 and the first '-' is at 17,
                    // so Substring(13, 4) returns "9001".
                    int _index_1 = filename.IndexOf('_');
                    int _index_2 = filename.IndexOf('-');
                    if (_index_1 < _index_2)
                    {
                        _ret_string = filename.Substring(_index_1 + 1, _index_2 - _index_1 - 1);
                    }
                }
            }


            // The result is "" when nothing matched. A null filename does not reach this line,
            // because it throws at the first ToLower call.
            return _ret_string;
        }
    }
}
