// Stand-in for the Infragistics grid-to-Excel exporter: writes the grid's visible columns (captions as the first
// row) and its visible rows into a workbook and saves it (.xlsx, or .xls for the 97-2003 format).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	[ToolboxItem(true)]
	public class UltraGridExcelExporter : Component
	{
		public UltraGridExcelExporter() { }
		public UltraGridExcelExporter(IContainer container) { container?.Add(this); }

		public bool ExportFormulas { get; set; }
		/// <summary>
		/// ExportFormulas is never read and none of the three formula events is raised in this
		/// stub, while the library's exporter exports grid formulas and raises these events.
		/// </summary>
		public event EventHandler<FormulaExportingEventArgs> FormulaExporting;
		public event EventHandler<FormulaExportedEventArgs> FormulaExported;
		public event EventHandler<FormulaExportErrorEventArgs> FormulaExportError;
		public event EventHandler<InitializeSummaryEventArgs> InitializeSummary;

		public Workbook Export(UltraGrid grid, string fileName) => Export(grid, fileName, FormatFor(fileName));
		public Workbook Export(UltraGrid grid, string fileName, WorkbookFormat format)
		{
			var book = Export(grid, new Workbook(format));
			book.Save(fileName);
			return book;
		}
		public Workbook Export(UltraGrid grid) => Export(grid, new Workbook(WorkbookFormat.Excel2007));
		public Workbook Export(UltraGrid grid, Workbook workbook) => Export(grid, workbook.Worksheets.Count > 0 ? workbook.Worksheets[0] : workbook.Worksheets.Add("Sheet1"), 0, 0).Workbook;
		public Workbook Export(UltraGrid grid, Worksheet worksheet) => Export(grid, worksheet, 0, 0).Workbook;

		/// <summary>
		/// Only the first band's top-level visible rows are written, with no cell formatting, while
		/// the library's exporter also writes the rows of child bands.
		/// </summary>
		public Worksheet Export(UltraGrid grid, Worksheet sheet, int startRow, int startColumn)
		{
			var layout = grid.DisplayLayout;
			var band = layout.Bands.Count > 0 ? layout.Bands[0] : null;
			if (band != null)
			{
				var cols = band.Columns.Where(c => !c.Hidden && !c.IsChaptered).OrderBy(c => c.Header.VisiblePosition).ToList();
				for (int c = 0; c < cols.Count; c++)
				{
					sheet.Rows[startRow].Cells[startColumn + c].Value = cols[c].Header.Caption;
					sheet.Columns[startColumn + c].Width = Math.Max(cols[c].Width, 20) * 40;
				}
				int r = startRow + 1;
				foreach (var row in grid.Rows.Where(x => x.IsVisible))
				{
					for (int c = 0; c < cols.Count; c++)
					{
						object v = row.GetCellValue(cols[c]);
						if (cols[c].ValueList != null) v = row.Cells[cols[c]].Text;
						sheet.Rows[r].Cells[startColumn + c].Value = v is DBNull ? null : v;
					}
					r++;
				}
				foreach (SummarySettings s in band.Summaries)
				{
					var e = new InitializeSummaryEventArgs(s, s.DisplayFormat, s.DisplayFormat);
					// Any ExcelFormatStr a handler sets here is not applied to the summary cell in
					// this stub, unlike the library, which formats the cell with it.
					InitializeSummary?.Invoke(this, e);
					int c = cols.IndexOf(s.SummaryPositionColumn ?? s.SourceColumn);
					if (c >= 0) sheet.Rows[r].Cells[startColumn + c].Value = s.Calculate(grid.Rows);
				}
			}
			return sheet;
		}

		private static WorkbookFormat FormatFor(string fileName) =>
			string.Equals(Path.GetExtension(fileName ?? ""), ".xls", StringComparison.OrdinalIgnoreCase) ? WorkbookFormat.Excel97To2003 : WorkbookFormat.Excel2007;
	}

	public enum FormulaExportAction { ExportUsingExcelFormulaSyntax, ExportFormulaValue, SkipFormula }
	public enum FormulaExportErrorAction { ExportFormulaValue, SkipFormula, ThrowException }

	public class FormulaExportingEventArgs : EventArgs
	{
		public FormulaExportingEventArgs(string gridFormula, WorksheetCell worksheetCell, object context) { GridFormula = gridFormula; WorksheetCell = worksheetCell; Context = context; }
		public string GridFormula { get; }
		public WorksheetCell WorksheetCell { get; }
		public object Context { get; }
		public FormulaExportAction Action { get; set; }
	}

	public class FormulaExportedEventArgs : EventArgs
	{
		public FormulaExportedEventArgs(string gridFormula, WorksheetCell worksheetCell, object context) { GridFormula = gridFormula; WorksheetCell = worksheetCell; Context = context; }
		public string GridFormula { get; }
		public WorksheetCell WorksheetCell { get; }
		public object Context { get; }
	}

	public class FormulaExportErrorEventArgs : EventArgs
	{
		public FormulaExportErrorEventArgs(string gridFormula, string excelFormula, WorksheetCell worksheetCell, object error, string errorText)
		{ GridFormula = gridFormula; ExcelFormula = excelFormula; WorksheetCell = worksheetCell; Error = error; ErrorText = errorText; }
		public string GridFormula { get; }
		public string ExcelFormula { get; }
		public WorksheetCell WorksheetCell { get; }
		public object Error { get; }
		public string ErrorText { get; }
		public object Context { get; set; }
		public FormulaExportErrorAction Action { get; set; }
		public bool ApplyInvalidFormulaIfPossible { get; set; }
	}

	public class InitializeSummaryEventArgs : EventArgs
	{
		public InitializeSummaryEventArgs(SummarySettings summary, string excelFormatStr, string frameworkFormatStr) { Summary = summary; ExcelFormatStr = excelFormatStr; FrameworkFormatStr = frameworkFormatStr; }
		public SummarySettings Summary { get; }
		public string ExcelFormatStr { get; set; }
		public string FrameworkFormatStr { get; }
	}

}
