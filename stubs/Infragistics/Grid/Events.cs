// Stand-in for the Infragistics grid library: the grid's event arguments and event handler delegates.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Every property in these event arguments has a public setter. In the library, most of these
	/// arguments, such as the row, cell, band or layout, are read-only on the event object.
	/// </summary>
	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; set; }
	}
	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
		public UltraGridRow Row { get; set; }
		public bool ReInitialize { get; set; }
	}
	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; set; }
	}
	public class CancelableCellEventArgs : CancelEventArgs
	{
		public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; set; }
	}
	public class ClickCellEventArgs : EventArgs
	{
		public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; set; }
	}
	public class DoubleClickCellEventArgs : EventArgs
	{
		public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; set; }
	}
	public class BeforeCellUpdateEventArgs : CancelEventArgs
	{
		public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
		public UltraGridCell Cell { get; set; }
		public object NewValue { get; set; }
	}
	public class BeforeCellListDropDownEventArgs : CancelEventArgs
	{
		public BeforeCellListDropDownEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; set; }
	}
	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; set; }
	}
	public class CancelableRowEventArgs : CancelEventArgs
	{
		public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; set; }
	}
	public class DoubleClickRowEventArgs : EventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row, RowArea rowArea) { Row = row; RowArea = rowArea; }
		public UltraGridRow Row { get; set; }
		public RowArea RowArea { get; set; }
	}
	public class RowSelectedEventArgs : EventArgs
	{
		public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; set; }
	}
	public class BeforeRowsDeletedEventArgs : CancelEventArgs
	{
		public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
		public UltraGridRow[] Rows { get; set; }
		public bool DisplayPromptMsg { get; set; }
	}
	public class AfterSelectChangeEventArgs : EventArgs
	{
		public AfterSelectChangeEventArgs(Type type) { Type = type; }
		public Type Type { get; set; }
	}
	public class BeforeSelectChangeEventArgs : CancelEventArgs
	{
		public BeforeSelectChangeEventArgs(Type type, Selected newSelections) { Type = type; NewSelections = newSelections; }
		public Type Type { get; set; }
		public Selected NewSelections { get; set; }
	}
	public class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs
	{
		public BeforeColumnChooserDisplayedEventArgs(ColumnChooserDialog dialog) { Dialog = dialog; }
		public ColumnChooserDialog Dialog { get; set; }
	}
	public class AfterColPosChangedEventArgs : EventArgs
	{
		public AfterColPosChangedEventArgs(PosChanged posChanged, ColumnHeader[] columnHeaders) { PosChanged = posChanged; ColumnHeaders = columnHeaders; }
		public PosChanged PosChanged { get; set; }
		public ColumnHeader[] ColumnHeaders { get; set; }
	}
	public class BeforeColPosChangedEventArgs : CancelEventArgs
	{
		public BeforeColPosChangedEventArgs(PosChanged posChanged, ColumnHeader[] columnHeaders) { PosChanged = posChanged; ColumnHeaders = columnHeaders; }
		public PosChanged PosChanged { get; set; }
		public ColumnHeader[] ColumnHeaders { get; set; }
	}
	public class DoubleClickHeaderEventArgs : EventArgs
	{
		public DoubleClickHeaderEventArgs(HeaderBase header) { Header = header; }
		public HeaderBase Header { get; set; }
	}
	public class InitializeTemplateAddRowEventArgs : EventArgs
	{
		public InitializeTemplateAddRowEventArgs(UltraGridRow templateAddRow) { TemplateAddRow = templateAddRow; }
		public UltraGridRow TemplateAddRow { get; set; }
	}
	public class BeforeRowEditTemplateDisplayedEventArgs : CancelEventArgs
	{
		public BeforeRowEditTemplateDisplayedEventArgs(UltraGridRowEditTemplate template) { Template = template; }
		public UltraGridRowEditTemplate Template { get; set; }
	}
	public class AfterRowEditTemplateDisplayedEventArgs : EventArgs
	{
		public AfterRowEditTemplateDisplayedEventArgs(UltraGridRowEditTemplate template) { Template = template; }
		public UltraGridRowEditTemplate Template { get; set; }
	}
	public class BeforeRowEditTemplateClosedEventArgs : CancelEventArgs
	{
		public BeforeRowEditTemplateClosedEventArgs(UltraGridRowEditTemplate template, bool forceClosing) { Template = template; ForceClosing = forceClosing; }
		public UltraGridRowEditTemplate Template { get; set; }
		public bool ForceClosing { get; set; }
	}
	public class AfterRowEditTemplateClosedEventArgs : EventArgs
	{
		public AfterRowEditTemplateClosedEventArgs(UltraGridRowEditTemplate template) { Template = template; }
		public UltraGridRowEditTemplate Template { get; set; }
	}
	public class CellDataErrorEventArgs : EventArgs
	{
		public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; }
		public bool ForceExit { get; set; }
		public bool RaiseErrorEvent { get; set; } = true;
		public bool RestoreOriginalValue { get; set; } = true;
		public bool StayInEditMode { get; set; } = true;
	}
	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(string errorText, ErrorType errorType, Exception exception) { ErrorText = errorText; ErrorType = errorType; Exception = exception; }
		public string ErrorText { get; set; }
		public ErrorType ErrorType { get; set; }
		public Exception Exception { get; set; }
	}
	public class SummaryValueChangedEventArgs : EventArgs
	{
		public SummaryValueChangedEventArgs(SummaryValue summaryValue) { SummaryValue = summaryValue; }
		public SummaryValue SummaryValue { get; set; }
	}
	public class RowScrollRegionEventArgs : EventArgs
	{
		public RowScrollRegionEventArgs(RowScrollRegion rowScrollRegion) { RowScrollRegion = rowScrollRegion; }
		public RowScrollRegion RowScrollRegion { get; set; }
	}
	public class BeforeRowRegionScrollEventArgs : CancelEventArgs
	{
		public BeforeRowRegionScrollEventArgs(RowScrollRegion newState, RowScrollRegion oldState) { NewState = newState; OldState = oldState; }
		public RowScrollRegion NewState { get; set; }
		public RowScrollRegion OldState { get; set; }
	}
	public class BeforeSortChangeEventArgs : CancelEventArgs
	{
		public ProcessMode ProcessMode { get; set; }
		public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection sortedColumns) { Band = band; SortedColumns = sortedColumns; }
		public UltraGridBand Band { get; set; }
		public SortedColumnsCollection SortedColumns { get; set; }
	}
	public class BandEventArgs : EventArgs
	{
		public BandEventArgs(UltraGridBand band) { Band = band; }
		public UltraGridBand Band { get; set; }
	}
	public class BeforeRowFilterChangedEventArgs : CancelEventArgs
	{
		public ProcessMode ProcessMode { get; set; }
		public BeforeRowFilterChangedEventArgs(ColumnFilter newColumnFilter) { NewColumnFilter = newColumnFilter; }
		public ColumnFilter NewColumnFilter { get; set; }
	}
	public class AfterRowFilterChangedEventArgs : EventArgs
	{
		public AfterRowFilterChangedEventArgs(UltraGridColumn column, ColumnFilter newColumnFilter) { Column = column; NewColumnFilter = newColumnFilter; }
		public UltraGridColumn Column { get; set; }
		public ColumnFilter NewColumnFilter { get; set; }
	}
	public class BeforeRowFilterDropDownEventArgs : CancelEventArgs
	{
		public BeforeRowFilterDropDownEventArgs(UltraGridColumn column, ValueList valueList) { Column = column; ValueList = valueList; }
		public UltraGridColumn Column { get; set; }
		public ValueList ValueList { get; set; }
	}
	public class CancelablePrintEventArgs : CancelEventArgs
	{
		public CancelablePrintEventArgs(LogicalPageLayoutInfo defaultLogicalPageLayoutInfo, System.Drawing.Printing.PrintDocument printDocument, UltraGridLayout printLayout) { DefaultLogicalPageLayoutInfo = defaultLogicalPageLayoutInfo; PrintDocument = printDocument; PrintLayout = printLayout; }
		public LogicalPageLayoutInfo DefaultLogicalPageLayoutInfo { get; set; }
		public System.Drawing.Printing.PrintDocument PrintDocument { get; set; }
		public UltraGridLayout PrintLayout { get; set; }
	}
	public class CancelablePrintPreviewEventArgs : CancelablePrintEventArgs
	{
		public CancelablePrintEventArgs CancelablePrintEventArgs => this;
		/// <summary>
		/// All three base values are passed as null, so DefaultLogicalPageLayoutInfo, PrintDocument
		/// and PrintLayout are always null for preview handlers. In the library, the grid fills
		/// these in before it raises InitializePrintPreview, and handlers commonly set page headers
		/// through DefaultLogicalPageLayoutInfo.
		/// </summary>
		public CancelablePrintPreviewEventArgs(PrintPreviewSettings printPreviewSettings) : base(null, null, null) { PrintPreviewSettings = printPreviewSettings; }
		public PrintPreviewSettings PrintPreviewSettings { get; set; }
	}
	public class InitializeLogicalPrintPageEventArgs : CancelEventArgs
	{
		public InitializeLogicalPrintPageEventArgs(LogicalPageLayoutInfo logicalPageLayoutInfo, int logicalPageNumber) { LogicalPageLayoutInfo = logicalPageLayoutInfo; LogicalPageNumber = logicalPageNumber; }
		public LogicalPageLayoutInfo LogicalPageLayoutInfo { get; set; }
		public int LogicalPageNumber { get; set; }
	}
	public class AfterHeaderCheckStateChangedEventArgs : EventArgs
	{
		public AfterHeaderCheckStateChangedEventArgs(UltraGridColumn column, RowsCollection rows) { Column = column; Rows = rows; }
		public UltraGridColumn Column { get; set; }
		public RowsCollection Rows { get; set; }
	}
	public class BeforeCustomRowFilterDialogEventArgs : CancelEventArgs
	{
		public BeforeCustomRowFilterDialogEventArgs(UltraGridColumn column, RowsCollection rows) { Column = column; Rows = rows; }
		public UltraGridColumn Column { get; set; }
		public RowsCollection Rows { get; set; }
	}
	public class BeforeRowInsertEventArgs : CancelEventArgs
	{
		public BeforeRowInsertEventArgs(UltraGridBand band, UltraGridRow parentRow) { Band = band; ParentRow = parentRow; }
		public UltraGridBand Band { get; set; }
		public UltraGridRow ParentRow { get; set; }
	}
	public class BeforeDisplayDataErrorTooltipEventArgs : CancelEventArgs
	{
		public BeforeDisplayDataErrorTooltipEventArgs(UltraGridCell cell, UltraGridRow row) { Cell = cell; Row = row; }
		public UltraGridCell Cell { get; set; }
		public UltraGridRow Row { get; set; }
	}
	public class DropDownEventArgs : EventArgs
	{
	}
	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
	public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
	public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
	public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
	public delegate void BeforeCellListDropDownEventHandler(object sender, BeforeCellListDropDownEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);
	public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
	public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);
	public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);
	public delegate void BeforeColumnChooserDisplayedEventHandler(object sender, BeforeColumnChooserDisplayedEventArgs e);
	public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
	public delegate void BeforeColPosChangedEventHandler(object sender, BeforeColPosChangedEventArgs e);
	public delegate void DoubleClickHeaderEventHandler(object sender, DoubleClickHeaderEventArgs e);
	public delegate void InitializeTemplateAddRowEventHandler(object sender, InitializeTemplateAddRowEventArgs e);
	public delegate void BeforeRowEditTemplateDisplayedEventHandler(object sender, BeforeRowEditTemplateDisplayedEventArgs e);
	public delegate void AfterRowEditTemplateDisplayedEventHandler(object sender, AfterRowEditTemplateDisplayedEventArgs e);
	public delegate void BeforeRowEditTemplateClosedEventHandler(object sender, BeforeRowEditTemplateClosedEventArgs e);
	public delegate void AfterRowEditTemplateClosedEventHandler(object sender, AfterRowEditTemplateClosedEventArgs e);
	public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
	public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
	public delegate void SummaryValueChangedEventHandler(object sender, SummaryValueChangedEventArgs e);
	public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);
	public delegate void BeforeRowRegionScrollEventHandler(object sender, BeforeRowRegionScrollEventArgs e);
	public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);
	public delegate void BandEventHandler(object sender, BandEventArgs e);
	public delegate void BeforeRowFilterChangedEventHandler(object sender, BeforeRowFilterChangedEventArgs e);
	public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);
	public delegate void BeforeRowFilterDropDownEventHandler(object sender, BeforeRowFilterDropDownEventArgs e);
	public delegate void InitializePrintEventHandler(object sender, CancelablePrintEventArgs e);
	public delegate void InitializePrintPreviewEventHandler(object sender, CancelablePrintPreviewEventArgs e);
	public delegate void InitializeLogicalPrintPageEventHandler(object sender, InitializeLogicalPrintPageEventArgs e);
	public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);
	public delegate void BeforeCustomRowFilterDialogEventHandler(object sender, BeforeCustomRowFilterDialogEventArgs e);
	public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
	public delegate void BeforeDisplayDataErrorTooltipEventHandler(object sender, BeforeDisplayDataErrorTooltipEventArgs e);
	public delegate void DropDownEventHandler(object sender, DropDownEventArgs e);
}
