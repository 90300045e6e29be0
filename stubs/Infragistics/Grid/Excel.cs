// Stand-in for the Infragistics spreadsheet library (Infragistics.Documents.Excel): a workbook of worksheets with
// cell values, saved as a real .xlsx (or .xls for the 97-2003 format) through the NPOI package.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Infragistics.Documents.Excel
{
	public enum WorkbookFormat { Excel97To2003, Excel2007, Excel2007MacroEnabled, Excel2007Template, Excel2007MacroEnabledTemplate, Excel97To2003Template, StrictOpenXml }
	public enum FileFormat { Excel97To2003, Excel2007, Excel2007MacroEnabled, Excel2007Template, Excel2007MacroEnabledTemplate, Excel97To2003Template, StrictOpenXml }
	[Flags] public enum SaveFlags { None = 0 }
	public enum CellReferenceMode { A1, R1C1 }
	public enum WorkbookPaperSize { Undefined, Letter, LetterSmall, Tabloid, Ledger, Legal, Statement, Executive, A3, A4, A4Small, A5, B4, B5 }
	public enum PageOrientation { Default, Portrait, Landscape }
	public enum MarginName { Top, Bottom, Left, Right, Header, Footer }
	public enum PageOrder { DownThenOver, OverThenDown }
	public enum HorizontalAlignment { Default, General, Left, Center, Right, Fill, Justify, CenterAcrossSelection, Distributed }
	public enum VerticalAlignment { Default, Top, Center, Bottom, Justify, Distributed }

	public class Workbook
	{
		public Workbook() : this(WorkbookFormat.Excel2007) { }
		public Workbook(WorkbookFormat format) { CurrentFormat = format; Worksheets = new WorksheetCollection(this); }
		public WorkbookFormat CurrentFormat { get; private set; }
		public WorksheetCollection Worksheets { get; }
		public CellReferenceMode CellReferenceMode { get; set; }

		public void Save(string fileName)
		{
			using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) Save(fs);
		}
		public void Save(Stream stream)
		{
			// Only the two 97-2003 formats produce the binary HSSF file. Every other format,
			// including the macro-enabled and template ones, is written as a plain XSSF workbook.
			// The library instead writes each of those formats with its own package type.
			IWorkbook book = CurrentFormat == WorkbookFormat.Excel97To2003 || CurrentFormat == WorkbookFormat.Excel97To2003Template ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
			var dateStyle = book.CreateCellStyle();
			dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd-mm-yyyy");
			foreach (var ws in Worksheets)
			{
				var sheet = book.CreateSheet(ws.Name);
				// Only cell values and column widths are written. Row Height and Hidden, column
				// Hidden, cell Comment and CellReferenceMode never reach the file, so they are
				// lost on save. The library stores these in the saved workbook.
				foreach (var kv in ws.Rows.Used)
				{
					var row = sheet.CreateRow(kv.Key);
					foreach (var cv in kv.Value.Cells.Used)
					{
						var cell = row.CreateCell(cv.Key);
						object v = cv.Value.Value;
						switch (v)
						{
							case null: case DBNull _: break;
							case bool b: cell.SetCellValue(b); break;
							case DateTime d: cell.SetCellValue(d); cell.CellStyle = dateStyle; break;
							case string s: cell.SetCellValue(s); break;
							case IConvertible c when IsNumber(v): cell.SetCellValue(Convert.ToDouble(c)); break;
							default: cell.SetCellValue(Convert.ToString(v)); break;
						}
					}
				}
				foreach (var kv in ws.Columns.Widths) sheet.SetColumnWidth(kv.Key, Math.Min(255 * 256, kv.Value));
			}
			book.Write(stream);
		}

		private static bool IsNumber(object v) => v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;

		public static Workbook Load(string fileName) { using (var fs = File.OpenRead(fileName)) return Load(fs); }
		public static Workbook Load(Stream stream)
		{
			var book = WorkbookFactory.Create(stream);
			// Any non-HSSF file is reported as Excel2007, so a macro-enabled or template file
			// loads as a plain 2007 workbook. The library reports the format it actually read.
			var wb = new Workbook(book is HSSFWorkbook ? WorkbookFormat.Excel97To2003 : WorkbookFormat.Excel2007);
			for (int s = 0; s < book.NumberOfSheets; s++)
			{
				var sheet = book.GetSheetAt(s);
				var ws = wb.Worksheets.Add(sheet.SheetName);
				for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
				{
					var row = sheet.GetRow(r);
					if (row == null) continue;
					foreach (var cell in row.Cells)
					{
						object v;
						switch (cell.CellType)
						{
							case CellType.Numeric: v = DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue; break;
							case CellType.Boolean: v = cell.BooleanCellValue; break;
							case CellType.Blank: v = null; break;
							// Formula cells fall through to here and keep NPOI's text for the
							// cell, which is the formula itself. The library gives a formula
							// cell's calculated result as its value.
							default: v = cell.ToString(); break;
						}
						ws.Rows[r].Cells[cell.ColumnIndex].Value = v;
					}
				}
			}
			return wb;
		}
	}

	public class WorksheetCollection : IEnumerable<Worksheet>
	{
		private readonly List<Worksheet> list = new List<Worksheet>();
		private readonly Workbook book;
		internal WorksheetCollection(Workbook book) { this.book = book; }
		public int Count => list.Count;
		public Worksheet this[int index] => list[index];
		public Worksheet this[string name] => list.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
		/// <summary>
		/// Duplicate names are accepted here, while the library rejects a second sheet with the
		/// same name when it is added. With this stub the failure shows up later, because NPOI's
		/// CreateSheet throws for the duplicate during Save.
		/// </summary>
		public Worksheet Add(string name) { var w = new Worksheet(book, name); list.Add(w); return w; }
		public bool Exists(string name) => this[name] != null;
		public void Remove(Worksheet sheet) => list.Remove(sheet);
		public void Clear() => list.Clear();
		public IEnumerator<Worksheet> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public class Worksheet
	{
		internal Worksheet(Workbook book, string name) { Workbook = book; Name = name; }
		public Workbook Workbook { get; }
		public string Name { get; set; }
		public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
		public WorksheetColumnCollection Columns { get; } = new WorksheetColumnCollection();
	}

	public class WorksheetRowCollection : IEnumerable<WorksheetRow>
	{
		internal readonly SortedDictionary<int, WorksheetRow> Used = new SortedDictionary<int, WorksheetRow>();
		public WorksheetRow this[int index] { get { if (!Used.TryGetValue(index, out var r)) Used[index] = r = new WorksheetRow(index); return r; } }
		public IEnumerator<WorksheetRow> GetEnumerator() => Used.Values.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class WorksheetRow
	{
		internal WorksheetRow(int index) { Index = index; Cells = new WorksheetCellCollection(this); }
		public int Index { get; }
		public WorksheetCellCollection Cells { get; }
		public int Height { get; set; }
		public bool Hidden { get; set; }
		public object GetCellValue(int column) => Cells[column].Value;
		public void SetCellValue(int column, object value) => Cells[column].Value = value;
	}

	public class WorksheetCellCollection : IEnumerable<WorksheetCell>
	{
		private readonly WorksheetRow row;
		internal readonly SortedDictionary<int, WorksheetCell> Used = new SortedDictionary<int, WorksheetCell>();
		internal WorksheetCellCollection(WorksheetRow row) { this.row = row; }
		public WorksheetCell this[int index] { get { if (!Used.TryGetValue(index, out var c)) Used[index] = c = new WorksheetCell(row, index); return c; } }
		public IEnumerator<WorksheetCell> GetEnumerator() => Used.Values.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class WorksheetCell
	{
		internal WorksheetCell(WorksheetRow row, int columnIndex) { Row = row; ColumnIndex = columnIndex; }
		public WorksheetRow Row { get; }
		public int RowIndex => Row.Index;
		public int ColumnIndex { get; }
		public object Value { get; set; }
		public string Comment { get; set; }
		public string GetText() => Convert.ToString(Value);
		public override string ToString() => GetText();
	}

	public class WorksheetColumnCollection
	{
		internal readonly SortedDictionary<int, int> Widths = new SortedDictionary<int, int>();
		public WorksheetColumn this[int index] => new WorksheetColumn(this, index);
	}

	public class WorksheetColumn
	{
		private readonly WorksheetColumnCollection owner;
		internal WorksheetColumn(WorksheetColumnCollection owner, int index) { this.owner = owner; Index = index; }
		public int Index { get; }
		public int Width { get => owner.Widths.TryGetValue(Index, out var w) ? w : 2304; set => owner.Widths[Index] = value; }
		public bool Hidden { get; set; }
	}

	public static class ExcelFactory
	{
		public static Workbook Create(WorkbookFormat format) => new Workbook(format);
	}
}

namespace Infragistics.Documents.Excel.Serialization { internal static class SerializationNamespace { } }
namespace Infragistics.Documents.Excel.FormulaUtilities { internal static class FormulaUtilitiesNamespace { } }
namespace Infragistics.Documents.Opc { internal static class OpcNamespace { } }
// Older names of the spreadsheet and exporter namespaces, still imported by a few files.
namespace Infragistics.Excel { internal static class OlderExcelNamespace { } }
namespace Infragistics.Win.Excel { internal static class OlderWinExcelNamespace { } }
namespace Infragistics.Win.UltraWinGridExcelExport { internal static class OlderExcelExportNamespace { } }
// Other document namespaces imported (unused) next to the spreadsheet one.
namespace Infragistics.Documents.Report { internal static class ReportNamespace { } }
namespace Infragistics.Documents.Report.Layout { internal static class ReportLayoutNamespace { } }
namespace Infragistics.Documents.Report.Text { internal static class ReportTextNamespace { } }
namespace Infragistics.Documents.Word { internal static class WordNamespace { } }
