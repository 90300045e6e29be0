// Stand-in for the Infragistics grid library: the grid enumerations the program names.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
	public enum CellDisplayStyle { Default, FullEditorDisplay, FormattedText, PlainText, FormattedValue, FullEditing, TextBox, CheckBox, MaskedText, ValueList, FormattedTextWithAppliedRowFormatting }
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
	public enum UltraGridAction { AboutBox, AboveCell, AboveRow, AcceptChanges, ActivateCellAbove, AddNew, AddNewRow, BelowCell, BelowRow, ClearSortColumns, CloseDropDown, ColumnFilterClear, CommitRow, DeactivateActiveCell, DeactivateCell, DeleteRows, DropDown, EnterEditMode, EnterEditModeAndDropdown, ExitEditMode, FirstCellInRow, FirstRowInGrid, LastRowFirstCell, LastRowInBand, LastRowInGrid, NextCell, NextCellByTab, NextCellInRow, NextRow, NextRowByFilter, PrevCell, PrevCellByTab, PrevRow, RedoLastEditEscape, Refresh, ReloadRow, ToggleCellDropdown, ToggleCheckSelectedRows, ToggleCheckbox, ToggleDropdown, UpdateData, UndoCell, UndoRow }
	public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
	public enum ExcludeFromColumnChooser { Default, False, True, Always, Never, Yes, No, Exclude_Already_Added_In_Grid }
	public enum FilterOperatorDefaultValue { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, Match, StartsWith, Contains, EndsWith, StartsWithWild }
	public enum SortComparisonType { Default, CaseSensitive, CaseInsensitive }
	public enum FilterOperatorLocation { Default, WithOperand, AboveOperand, Hidden }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
	public enum GridRowType { DataRow, GroupByRow }
	public enum RowScrollAction { LineUp, LineDown, PageUp, PageDown, Top, Bottom }
	public enum ScrollStyle { Default, Deferred, Immediate }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ViewStyle { SingleBand, MultiBand, MultiBandDisplay, List, Timeline }
	public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy, ClassicAlwaysExpanded }
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum ColumnStyle { Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button, Date, DateTime, DateWithoutDropDown, DateWithSpin, DateWithTime, Double, DoubleNonNegative, DecimalWithSpin, NumericSpinner, Image, UnboundImage, Text, TextBox, TextWithNumericContent, ComboBox, CurrencyPositiveWithoutTrailingZeros, DataValue, EditButtonWithAutoComplete, EditButtonWithDropDown, Integer, IntegerNonNegative, Currency, Time, URL }
	public enum Nullable { Automatic, Null, EmptyString, Nothing, Disallow, SetDBNullValue, Empty }
	public enum FilterUIType { Default, HeaderIcons, FilterRow }
	public enum FilterEvaluationTrigger { Default, OnCellValueChange, OnEnterKey, OnLeaveCell, OnLeaveRow, OnEnterKeyOrLeaveCell, OnEnterKeyOrLeaveRow, OnCellValueChangeOrEnterKey, OnRowFilterChanged }
	public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
	public enum UltraComboStyle { Default, DropDown, DropDownList, DropDownValidate }
	public enum FilterClearButtonLocation { Default, Hidden, Row, Cell, RowAndCell, RowAndCellWithMousePosition, RowAndFilterCell, WhenApplied, WhenUsingStyleLookupUI, WithEmptyRow, WithOperand, WithText, None }
	public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AllowColSizing { Default, None, Free, Synchronized }
	public enum FixedRowSortOrder { Default, Sorted, FixOrder, FixedOrder, NotSorted, Unsorted }
	public enum AllowAddNew { Default, Yes, No, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
	public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, RowsAndCells, RowsCellsAndCompatibleUI }
	public enum RowSelectorNumberStyle { Default, None, RowIndex, ListIndex, VisibleIndex, DataRowIndex, PositionNumber, RowNumbers, SelectedRowIndex, SelectedRowSequentialNumber, VisibleRowNumber }
	public enum RowSelectorHeaderStyle { Default, None, SeparateElement, ExtendFirstColumn, ExtendLastColumn, ColumnChooserButton, ColumnChooserButtonFixedSize }
	public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree, Sychronized }
	public enum FixedRowStyle { Default, Top, Bottom }
	public enum TabNavigation { NextCell, NextControl, NextRow }
	public enum RefreshRow { FireInitializeRow, RefreshDisplay, ReloadData, RefetchFromDataSource }
	/// <summary>
	/// PropertyCategories has All as its only member, with the value 1. In the library, All
	/// combines several separate category flags, so code here cannot pick out a single category.
	/// </summary>
	[Flags]
	public enum PropertyCategories { All = 1 }
	public enum TipStyle { Default, Show, Hide }
	public enum FixedRowIndicator { Default, None, Button }
	[Flags]
	public enum SummaryDisplayAreas { None = 0, Default = 1, Top = 2, Bottom = 4, TopFixed = 8, BottomFixed = 16, InGroupByRows = 32, GroupByRowsFooter = 64 }
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
	public enum EmptyRowStyle { Default, AlignWithDataRows, AlwaysShowCellDisplayValue, AlwaysShowColumnLines, ExtendFirstCell, ExtendRowSelector, HideRowSelector, PrefixWithEmptyCell }
	public enum AllowRowSummaries { Default, False, True }
	public enum SummaryType { Average, Count, Custom, Formula, Maximum, Minimum, Sum }
	public enum SiblingRow { First, Last, Next, Previous }
	[Flags]
	public enum UltraGridState { ActiveCell = 1, Cell = 2, HasActiveRow = 4, InAddNewRow = 8, InEdit = 16, PerformingInsert = 32, Row = 64, RowDirty = 128 }
	public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
	[Flags] public enum RowEditTemplateUIType { Default = 0, None = 1, OnDoubleClickRow = 2, OnDoubleClickRowSelector = 4, OnEnterEditMode = 8, RowSelectorImage = 16, Dialog = 32, FixedHideUnused = 64, Form = 128, InCell = 256, RowTemplate = 512 }
	public enum RowEditTemplateDisplayMode { Default, AutoHide, Modal, Modeless }
	public enum SpecialRowSeparator { Default, None, All }
	public enum SummaryPosition { Left, Center, Right, UseSummaryPositionColumn }
	public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
	public enum ColumnSizingArea { Default, EntireColumn, HeadersOnly, CellsOnly }
	public enum ColHeaderLines { One, Two }
	[Flags]
	public enum AutoResizeColumnWidthOptions { IncludeCells = 1, IncludeHeader = 2, IncludeSummaryRows = 4, All = 7 }
	public enum ChildRow { First, Last }
	public enum VisibleRelation { First, Last, Next, Previous }
	public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, Custom }
	public enum FilterLogicalOperator { And, Or }
	public enum ProcessMode { Synchronous, SynchronousExpanded, Lazy }
	public enum AllowGroupMoving { Default, NotAllowed, WithinBand, WithinGroup }
}
