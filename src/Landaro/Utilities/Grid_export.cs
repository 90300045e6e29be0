/*
 * Writes an UltraGrid to an Excel workbook through UltraGridExcelExporter and can keep an HTML log
 * of formula export events. One excel overload asks for the target file in a save dialog and
 * exports as Excel 97-2003 with a log; the other writes to a given path with no log. Export
 * attaches the logging handlers and raises the static IsExporting flag for the length of the
 * export. Whether or not the export fails, it then detaches the handlers, disposes the exporter,
 * lowers the flag and closes the log. Export returns true on errors, and the path overload turns
 * that into a success flag.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.IO;

namespace Landaro.Utilities
{
    public class Grid_export
    {
        private UltraGrid grid = null;
        private string fileName = string.Empty;
        private FileStream logStream = null;
        /// <summary>
        /// Set by the catch block or by the formula-error handler, and returned by Export.
        /// </summary>
        private bool hasErrors = false;
        // True while a grid is being written out, so row handlers can skip their work.
        public static bool IsExporting = false;

        public Grid_export(UltraGrid grid, string fileName)
        {
            this.grid = grid;
            this.fileName = fileName;
        }

        /// <summary>
        /// Returns true once the user picked a file and Export ran, and false on Cancel or an
        /// exception; errors reported by Export do not change the result. file_path is set only
        /// when a file was picked.
        /// </summary>
        public static Boolean excel(UltraGrid _grid, ref String file_path)
        {
            try
            {
                using (SaveFileDialog _saveFileDialog1 = new SaveFileDialog())
                {

                _saveFileDialog1.Filter = "All files (*.*)|*.*|Excel (*.xls)|*.xls";
                // FilterIndex is one-based, so 2 preselects the Excel entry.
                _saveFileDialog1.FilterIndex = 2;
                _saveFileDialog1.RestoreDirectory = true;

                if (_saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    file_path = _saveFileDialog1.FileName;
                    Grid_export _excel = new Grid_export(_grid, _saveFileDialog1.FileName);
                    // The log name has no folder, so the file is created relative to the process's
                    // current directory and replaced on each export.
                    _excel.Export(WorkbookFormat.Excel97To2003, "ErrorLog.htm");

                    return true;
                }
                return false;
                }
            }
            catch (Exception e)
            {
                // In the timestamp, slashes and spaces become underscores and colons are removed,
                // giving text that can be used in a file name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GridFunction.cs Grid_export/excel (#excel)", e, "fra:" + _grid.Parent.Name);
                return false;

            }

        }



        /// <summary>
        /// Exports to the given file with no dialog (an .xlsx name as Excel 2007, else Excel
        /// 97-2003); true when the export ran without errors.
        /// </summary>
        public static Boolean excel(UltraGrid _grid, String file_path)
        {
            Grid_export _excel = new Grid_export(_grid, file_path);
            // Export returns true on errors, so its result is negated. For example, "a.XLSX" is
            // written as Excel 2007 and "a.xls" as Excel 97-2003. The empty log name means no log
            // file.
            return !_excel.Export(file_path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? WorkbookFormat.Excel2007 : WorkbookFormat.Excel97To2003, "");
        }

        public bool Export(WorkbookFormat workbookFormat, string log)
        {
            this.hasErrors = false;
            // Each call starts with no errors. FileMode.Create empties an existing log file.
            if (!string.IsNullOrEmpty(log))
                this.logStream = new FileStream(log, FileMode.Create, FileAccess.ReadWrite);

            UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
            excelExporter.ExportFormulas = true;
            try
            {
                excelExporter.FormulaExporting += new EventHandler<FormulaExportingEventArgs>(excelExporter_FormulaExporting);
                excelExporter.FormulaExported += new EventHandler<FormulaExportedEventArgs>(excelExporter_FormulaExported);
                excelExporter.FormulaExportError += new EventHandler<FormulaExportErrorEventArgs>(excelExporter_FormulaExportError);
                excelExporter.InitializeSummary += new EventHandler<InitializeSummaryEventArgs>(excelExporter_InitializeSummary);

                if (this.logStream != null)
                    this.WriteToLog("<HTML><BODY>");

                // Set just before the export and cleared in finally, so the flag is lowered even
                // when the export throws.
                IsExporting = true;
                excelExporter.Export(this.grid, fileName, workbookFormat);

                if (this.logStream != null)
                    this.WriteToLog("</BODY></HTML>");

            }
            catch
            {
                // Any exception is swallowed and reported only through the return value; the
                // closing HTML tags are then not written.
                this.hasErrors = true;
            }
            finally
            {
                IsExporting = false;
                // Each -= builds a new delegate for the same instance method, which compares equal
                // to the attached one, so the handler is removed and the exporter keeps no
                // reference to this instance.
                excelExporter.FormulaExporting -= new EventHandler<FormulaExportingEventArgs>(excelExporter_FormulaExporting);
                excelExporter.FormulaExported -= new EventHandler<FormulaExportedEventArgs>(excelExporter_FormulaExported);
                excelExporter.FormulaExportError -= new EventHandler<FormulaExportErrorEventArgs>(excelExporter_FormulaExportError);
                excelExporter.InitializeSummary -= new EventHandler<InitializeSummaryEventArgs>(excelExporter_InitializeSummary);
                excelExporter.Dispose();

                if (this.logStream != null)
                {
                    this.logStream.Close();
                    this.logStream.Dispose();
                    this.logStream = null;
                }

            }

            return this.hasErrors;
        }

        #region Event handlers for logging


        private void excelExporter_InitializeSummary(object sender, InitializeSummaryEventArgs e)
        {
            string message = string.Format(
                "Initializing summary '{0}' (Excel format string = '{1}', .NET format string = '{2}')...",
                e.Summary.Key, e.ExcelFormatStr, e.FrameworkFormatStr);
            this.WriteToLog(message, false);
        }

        private void excelExporter_FormulaExporting(object sender, FormulaExportingEventArgs e)
        {
            // Grid formulas are translated into Excel formula syntax as they are exported.
            e.Action = FormulaExportAction.ExportUsingExcelFormulaSyntax;
            string message = string.Format(
                "Exporting formula '{0}' for cell '{1}' (Context = {2})",
                e.GridFormula, e.WorksheetCell, e.Context);
            this.WriteToLog(message, false);
        }

        private void excelExporter_FormulaExported(object sender, FormulaExportedEventArgs e)
        {
            string message = string.Format(
                "Exported formula '{0}' for cell '{1}' (Context = {2})",
                e.GridFormula, e.WorksheetCell, e.Context);
            this.WriteToLog(message, false);
        }

        private void excelExporter_FormulaExportError(object sender, FormulaExportErrorEventArgs e)
        {
            // A single failing formula makes Export return true, even though the file is still
            // written.
            this.hasErrors = true;

            // The cell receives the formula's computed value instead of the formula that failed.
            e.Action = FormulaExportErrorAction.ExportFormulaValue;
            e.ApplyInvalidFormulaIfPossible = false;
            string message = string.Format(
                "Error exporting grid formula '{0}' to excel formula '{1}' for cell '{2}' (Error = {3}, Description = '{4}')",
                new object[] { e.GridFormula, e.ExcelFormula, e.WorksheetCell, e.Error, e.ErrorText });
            this.WriteToLog(message, true);
        }

        private void WriteToLog(string s)
        {
            this.WriteToLog(s, false);
        }

        private void WriteToLog(string s, bool isError)
        {
            // Errors are wrapped in red font, and every entry ends with a line-break tag and a
            // newline.
            if (isError)
                s = string.Format("{0}{1}{2}", "<font color=\"#FF0000\">", s, "</font>");

            s = string.Format("{0}{1}{2}", s, "<br>", Environment.NewLine);
            // Without a log stream, as in the no-dialog export, entries are dropped.
            if (this.logStream != null)
            {
                // ASCII encoding writes any non-ASCII character, such as æ, ø or å in a formula or
                // cell name, as '?'.
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] b = ascii.GetBytes(s);
                this.logStream.Write(b, 0, b.Length);
            }
        }

        #endregion Event handlers for logging
    }
}
