// Stand-in for the Infragistics grid library: bands, columns, headers, groups, column filters and summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridBand
	{
		internal UltraGridLayout layout;
		internal PropertyDescriptor listProperty;   // the child list property of the parent band (null for band 0)
		private readonly ColumnsCollection columns;

		public UltraGridBand(string key, int parentIndex) : this(key, null, null) { }
		internal UltraGridBand(string key, UltraGridLayout layout, UltraGridBand parent)
		{
			Key = key; this.layout = layout; ParentBand = parent;
			columns = new ColumnsCollection(this);
			SortedColumns = new SortedColumnsCollection(this);
			ColumnFilters = new ColumnFiltersCollection(this);
			Summaries = new SummarySettingsCollection(this);
		}

		public string Key { get; set; }
		public UltraGridLayout Layout => layout;
		public UltraGridBase Grid => layout?.grid;
		public UltraGridBand ParentBand { get; }
		public int Index => layout == null ? 0 : layout.Bands.IndexOf(this);
		public ColumnsCollection Columns => columns;
		public SortedColumnsCollection SortedColumns { get; }
		public ColumnFiltersCollection ColumnFilters { get; }
		public SummarySettingsCollection Summaries { get; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public GroupsCollection Groups { get; } = new GroupsCollection();
		public BandHeader Header { get; } = new BandHeader();
		public bool ColHeadersVisible { get; set; } = true;
		public bool GroupHeadersVisible { get; set; } = true;
		public bool Hidden { get; set; }
		public bool HeaderVisible { get; set; }
		public int ColHeaderLines { get; set; } = 1;
		public RowLayoutStyle RowLayoutStyle { get; set; }
		public UltraGridRowEditTemplate RowEditTemplate { get; set; }
		public string SummaryFooterCaption { get; set; }
		public int LevelCount { get; set; } = 1;
		public object Tag { get; set; }

		/// <summary>
		/// The region and includeAllCardColumns arguments are ignored in this stub, which returns
		/// the unhidden column with the lowest VisiblePosition, whereas Infragistics takes both
		/// arguments into account.
		/// </summary>
		public UltraGridColumn GetFirstVisibleCol(ColScrollRegion region, bool includeAllCardColumns) =>
			columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).FirstOrDefault();

		// Rows of this band across the grid (for band 0 the grid's rows; for a child band the rows under every parent row).
		internal IEnumerable<UltraGridRow> AllRows()
		{
			var grid = Grid;
			if (grid == null) yield break;
			if (ParentBand == null) { foreach (UltraGridRow r in grid.Rows) yield return r; yield break; }
			foreach (var p in ParentBand.AllRows())
				foreach (UltraGridRow r in p.GetChildRows(this)) yield return r;
		}

		/// <summary>
		/// The rowType argument, and on the next overload the band range, are ignored in this stub,
		/// which returns every row of this band, unlike Infragistics, which returns only rows of
		/// the requested type.
		/// </summary>
		public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowType) => AllRows().ToList();
		public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowType, UltraGridBand lowestBand, UltraGridBand highestBand) => AllRows().ToList();

		public UltraGridRow AddNew()
		{
			var grid = Grid;
			if (grid == null) return null;
			return ParentBand == null ? grid.Rows.AddNewRow() : grid.ActiveRow?.ParentRow?.GetChildRows(this)?.AddNewRow();
		}

		public override string ToString() => Key;
	}

	public class BandHeader
	{
		public string Caption { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class ColumnsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable<UltraGridColumn>
	{
		private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
		private readonly UltraGridBand band;
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }

		public override int Count => list.Count;
		public UltraGridBand Band => band;
		public UltraGridColumn this[int index] => list[index];
		public UltraGridColumn this[string key] => Find(key) ?? throw new ArgumentException("Key not found: " + key, nameof(key));
		public UltraGridColumn this[UltraGridColumn column] => column;
		internal UltraGridColumn Find(string key) => list.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
		public bool Exists(string key) => Find(key) != null;
		public int IndexOf(string key) => list.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
		public int IndexOf(UltraGridColumn column) => list.IndexOf(column);
		public bool Contains(UltraGridColumn column) => list.Contains(column);

		public UltraGridColumn Add() => Add("Column" + list.Count);
		public UltraGridColumn Add(string key) => Add(key, key);
		public UltraGridColumn Add(string key, string caption)
		{
			var col = Find(key);
			if (col != null) throw new ArgumentException("Key already exists: " + key, nameof(key));
			col = new UltraGridColumn(key) { };
			col.Header.Caption = caption;
			AddCore(col);
			band.Grid?.RequestSync();
			return col;
		}
		public void AddRange(object[] columns) { foreach (UltraGridColumn c in columns) AddCore(c); }
		internal void AddCore(UltraGridColumn col)
		{
			col.band = band;
			if (col.Header.VisiblePosition < 0) col.Header.VisiblePosition = list.Count;
			list.Add(col);
		}
		public void Remove(string key) { var c = Find(key); if (c != null) Remove(c); }
		public void Remove(UltraGridColumn column) { list.Remove(column); band.Grid?.RequestSync(); }
		public void RemoveAt(int index) => Remove(list[index]);
		public UltraGridColumn[] All => list.ToArray();
		public new IEnumerator<UltraGridColumn> GetEnumerator() => list.ToList().GetEnumerator();
		IEnumerator<UltraGridColumn> IEnumerable<UltraGridColumn>.GetEnumerator() => GetEnumerator();
	}

	public abstract class HeaderBase
	{
		private string caption;
		public string Caption { get => caption ?? DefaultCaption; set { caption = value; Changed(); } }
		internal virtual string DefaultCaption => null;
		public int VisiblePosition { get; set; } = -1;
		public Appearance Appearance { get; set; } = new Appearance();
		public string ToolTipText { get; set; }
		public bool Fixed { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Selected { get; set; }
		public virtual UltraGridColumn Column => null;
		public virtual UltraGridBand Band => null;
		public UltraGridGroup Group { get; internal set; }
		public SortIndicator SortIndicator { get => Column?.SortIndicator ?? SortIndicator.None; set { if (Column != null) Column.SortIndicator = value; } }
		public HAlign TextOrientation { get; set; }
		public int Height { get; set; }
		internal virtual void Changed() { }
		public void Activate() { }
	}


	public class ColumnHeader : HeaderBase
	{
		private readonly UltraGridColumn column;
		internal ColumnHeader(UltraGridColumn column) { this.column = column; }
		public override UltraGridColumn Column => column;
		public override UltraGridBand Band => column.Band;
		internal override string DefaultCaption => column.Key;
		internal override void Changed() => column.Band?.Grid?.RequestSync();
	}

	public class GroupHeader : HeaderBase
	{
		private readonly UltraGridGroup group;
		internal GroupHeader(UltraGridGroup group) { this.group = group; }
		internal override string DefaultCaption => group.Key;
	}

	public class UltraGridGroup
	{
		public UltraGridGroup() : this(null) { }
		public UltraGridGroup(string key) { Key = key; Header = new GroupHeader(this); }
		public string Key { get; set; }
		public GroupHeader Header { get; }
		public bool Hidden { get; set; }
		public int Width { get; set; }
		public GroupColumnsCollection Columns { get; } = new GroupColumnsCollection();
		public RowLayoutGroupInfo RowLayoutGroupInfo { get; } = new RowLayoutGroupInfo();
	}

	public class GroupColumnsCollection : List<UltraGridColumn>
	{
		/// <summary>Puts the column into the group at the given position (the level is the row within the group).</summary>
		public void Add(UltraGridColumn column, int visiblePosition, int level)
		{
			Remove(column);
			// The level argument is ignored in this stub, and only the column's position in the
			// list changes, whereas Infragistics places the column on that level within the group.
			Insert(Math.Max(0, Math.Min(visiblePosition, Count)), column);
		}
	}

	public class RowLayoutGroupInfo
	{
		public UltraGridGroup ParentGroup { get; set; }
	}

	public class RowLayoutColumnInfo : RowLayoutGroupInfo
	{
	}


	public class GroupsCollection : IEnumerable<UltraGridGroup>, IEnumerable
	{
		private readonly List<UltraGridGroup> list = new List<UltraGridGroup>();
		public int Count => list.Count;
		public UltraGridGroup this[int index] => list[index];
		public UltraGridGroup this[string key] => list.FirstOrDefault(g => g.Key == key) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) => list.Any(g => g.Key == key);
		public UltraGridGroup Add(string key) { var g = new UltraGridGroup(key); list.Add(g); return g; }
		public UltraGridGroup Add(string key, string caption) { var g = Add(key); g.Header.Caption = caption; return g; }
		public void Add(UltraGridGroup group) => list.Add(group);
		public void Remove(string key) => list.RemoveAll(g => g.Key == key);
		public void Clear() => list.Clear();
		public IEnumerator<UltraGridGroup> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public class UltraGridColumn : Infragistics.Shared.KeyedSubObjectBase
	{
		internal UltraGridBand band;
		internal PropertyDescriptor property;   // set while the column is bound to a field of the data source
		private bool hidden;
		private int width = 100;
		private SortIndicator sortIndicator;
		private Type dataType;

		public UltraGridColumn() : this(null) { }
		public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); }
		public UltraGridColumn(string key, int visiblePosition, object a, int b, bool c) : this(key) { Header.VisiblePosition = visiblePosition; }

		public ColumnHeader Header { get; }
		public UltraGridBand Band => band;
		public int Index => band?.Columns.IndexOf(this) ?? -1;
		public bool IsBound => property != null;
		public PropertyDescriptor PropertyDescriptor => property;
		public bool Hidden { get => hidden; set { hidden = value; band?.Grid?.RequestSync(); } }
		public int Width { get => width; set { width = value; band?.Grid?.RequestSync(); } }
		public int MinWidth { get; set; }
		public int MaxWidth { get; set; }
		public Type DataType { get => dataType ?? property?.PropertyType ?? typeof(string); set => dataType = value; }
		public Activation CellActivation { get; set; }
		public bool TabStop { get; set; } = true;
		public ColumnStyle Style { get; set; }
		public CellDisplayStyle CellDisplayStyle { get; set; }
		public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
		public string Format { get; set; }
		public IFormatProvider FormatInfo { get; set; }
		public Nullable Nullable { get; set; }
		public string NullText { get; set; }
		public IValueList ValueList { get; set; }
		public object DefaultCellValue { get; set; }
		public string MaskInput { get; set; }
		public char PadChar { get; set; }
		public char PromptChar { get; set; }
		public int MaxLength { get; set; }
		public object MinValue { get; set; }
		public object MaxValue { get; set; }
		public bool IsReadOnly => CellActivation == Activation.NoEdit || CellActivation == Activation.Disabled || CellActivation == Activation.ActivateOnly || (property?.IsReadOnly ?? false);
		public bool IsGroupByColumn => band != null && band.SortedColumns.IsGroupBy(this);
		public bool IsChaptered => property != null && typeof(IList).IsAssignableFrom(property.PropertyType);
		public bool Selected { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// The height is always 20 in this stub, whereas Infragistics works out the cell size from
		/// the row layout.
		/// </summary>
		public Size CellSizeResolved => new Size(width, 20);
		public int MinLength { get; set; }
		public TipStyle TipStyleCell { get; set; }
		public string ColumnChooserCaption { get; set; }
		public void ResetFilterOperatorDefaultValue() => FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public DefaultableBoolean AllowGroupBy { get; set; }
		public DefaultableBoolean FilterClearButtonVisible { get; set; }
		public DefaultableBoolean WrapText { get; set; }
		public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
		public FilterOperatorLocation FilterOperatorLocation { get; set; }
		public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public AutoCompleteMode AutoCompleteMode { get; set; }
		public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
		public IComparer SortComparer { get; set; }
		public SortComparisonType SortComparisonType { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance CellButtonAppearance { get; set; } = new Appearance();
		public Appearance FilterCellAppearance { get; set; } = new Appearance();
		public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
		public UltraGridGroup Group { get; set; }
		public int Level { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public object Editor { get; set; }
		public System.Windows.Forms.Control EditorComponent { get; set; }
		public System.Windows.Forms.Control EditorControl { get => EditorComponent; set => EditorComponent = value; }

		public SortIndicator SortIndicator
		{
			get => sortIndicator;
			set
			{
				sortIndicator = value;
				if (band == null) return;
				if (value == SortIndicator.Ascending || value == SortIndicator.Descending) band.SortedColumns.AddCore(this, value == SortIndicator.Descending, IsGroupByColumn);
				else band.SortedColumns.RemoveCore(this);
				band.Grid?.OnSortChanged(band);
			}
		}
		internal SortIndicator SortIndicatorCore { set => sortIndicator = value; }

		/// <summary>
		/// The size type is ignored in this stub, which estimates the width as 7 pixels per
		/// character plus 12, counting only band 0 rows. For example, a widest text of 10
		/// characters gives 82. Infragistics measures the rendered text instead.
		/// </summary>
		public int CalculateAutoResizeWidth(PerformAutoSizeType type, bool includeHeader)
		{
			int chars = includeHeader ? (Header.Caption ?? "").Length : 0;
			var grid = band?.Grid;
			if (grid != null && band.ParentBand == null)
				foreach (UltraGridRow r in grid.Rows) chars = Math.Max(chars, (r.Cells[this].Text ?? "").Length);
			return Math.Max(MinWidth, 7 * chars + 12);
		}
		public int CalculateAutoResizeWidth(PerformAutoSizeType type, AutoResizeColumnWidthOptions options) =>
			CalculateAutoResizeWidth(type, (options & AutoResizeColumnWidthOptions.IncludeHeader) != 0);
		public void PerformAutoResize() => PerformAutoResize(PerformAutoSizeType.VisibleRows);
		public void PerformAutoResize(PerformAutoSizeType type) { Width = CalculateAutoResizeWidth(type, true); }
		public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader) { Width = CalculateAutoResizeWidth(type, includeHeader); }
		public void PerformAutoResize(PerformAutoSizeType type, AutoResizeColumnWidthOptions options) { Width = CalculateAutoResizeWidth(type, options); }
		/// <summary>
		/// The rows count is ignored in this stub, which resizes as for visible rows, whereas
		/// Infragistics sizes the column from that many rows.
		/// </summary>
		public void PerformAutoResize(int rows) => PerformAutoResize(PerformAutoSizeType.VisibleRows);
		public UltraGridColumn GetRelatedVisibleColumn(VisibleRelation relation)
		{
			if (band == null) return null;
			var vis = band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			int i = vis.IndexOf(this);
			switch (relation)
			{
				case VisibleRelation.First: return vis.FirstOrDefault();
				case VisibleRelation.Last: return vis.LastOrDefault();
				case VisibleRelation.Next: return i >= 0 && i + 1 < vis.Count ? vis[i + 1] : null;
				default: return i > 0 ? vis[i - 1] : null;
			}
		}
		internal void ResetSettings() { hidden = false; width = 100; sortIndicator = SortIndicator.None; }
		public override string ToString() => Key;
	}


	public class SortedColumnsCollection : IEnumerable<UltraGridColumn>, IEnumerable
	{
		private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
		private readonly HashSet<UltraGridColumn> groupBy = new HashSet<UltraGridColumn>();
		private readonly UltraGridBand band;
		internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }
		public int Count => list.Count;
		public UltraGridColumn this[int index] => list[index];
		public UltraGridColumn this[string key] => list.First(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
		public bool Exists(string key) => list.Any(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
		public bool Contains(UltraGridColumn column) => list.Contains(column);
		internal bool IsGroupBy(UltraGridColumn c) => groupBy.Contains(c);
		public int Add(UltraGridColumn column, bool descending) => Add(column, descending, false);
		public int Add(UltraGridColumn column, bool descending, bool groupBy)
		{
			AddCore(column, descending, groupBy);
			band.Grid?.OnSortChanged(band);
			return list.IndexOf(column);
		}
		public int Add(string key, bool descending) => Add(band.Columns[key], descending, false);
		public int Add(string key, bool descending, bool groupBy) => Add(band.Columns[key], descending, groupBy);
		internal void AddCore(UltraGridColumn column, bool descending, bool isGroupBy)
		{
			if (!list.Contains(column)) list.Add(column);
			column.SortIndicatorCore = descending ? SortIndicator.Descending : SortIndicator.Ascending;
			if (isGroupBy) groupBy.Add(column); else groupBy.Remove(column);
		}
		internal void RemoveCore(UltraGridColumn column) { list.Remove(column); groupBy.Remove(column); }
		internal void ClearCore() { foreach (var c in list) c.SortIndicatorCore = SortIndicator.None; list.Clear(); groupBy.Clear(); }
		public void Remove(UltraGridColumn column) { RemoveCore(column); column.SortIndicatorCore = SortIndicator.None; band.Grid?.OnSortChanged(band); }
		public void Remove(string key) { if (Exists(key)) Remove(this[key]); }
		public void Clear() { ClearCore(); band.Grid?.OnSortChanged(band); }
		public void RefreshSort(bool regroup) => band.Grid?.OnSortChanged(band);
		public IEnumerator<UltraGridColumn> GetEnumerator() => list.ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	// ---- filters ----
	public class ColumnFiltersCollection : IEnumerable<ColumnFilter>, IEnumerable
	{
		private readonly Dictionary<UltraGridColumn, ColumnFilter> map = new Dictionary<UltraGridColumn, ColumnFilter>();
		private readonly UltraGridBand band;
		internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }
		public ColumnFilter this[UltraGridColumn column] { get { if (!map.TryGetValue(column, out var f)) map[column] = f = new ColumnFilter(column, band); return f; } }
		public ColumnFilter this[string key] => this[band.Columns[key]];
		public ColumnFilter this[int index] => this[band.Columns[index]];
		public int Count => band.Columns.Count;
		public FilterLogicalOperator LogicalOperator { get; set; } = FilterLogicalOperator.And;
		public void ClearAllFilters() { foreach (var f in map.Values) f.FilterConditions.ClearCore(); band.Grid?.ApplyFiltersAndSort(); }
		internal IEnumerable<ColumnFilter> Active => map.Values.Where(f => f.FilterConditions.Count > 0);
		public IEnumerator<ColumnFilter> GetEnumerator() => band.Columns.Select(c => this[c]).ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class ColumnFilter
	{
		public string Key => Column?.Key;
		internal ColumnFilter(UltraGridColumn column, UltraGridBand band) { Column = column; Band = band; FilterConditions = new FilterConditionsCollection(this); }
		public UltraGridColumn Column { get; }
		public UltraGridBand Band { get; }
		public FilterConditionsCollection FilterConditions { get; }
		public FilterLogicalOperator LogicalOperator { get; set; } = FilterLogicalOperator.Or;
		public void ClearFilterConditions() { FilterConditions.Clear(); }
		internal void Changed() => Band?.Grid?.ApplyFiltersAndSort();

		internal bool Matches(UltraGridRow row)
		{
			if (FilterConditions.Count == 0) return true;
			bool and = LogicalOperator == FilterLogicalOperator.And;
			foreach (FilterCondition c in FilterConditions)
			{
				bool m = c.MeetsCriteria(row);
				if (and && !m) return false;
				if (!and && m) return true;
			}
			return and;
		}
	}

	public class FilterConditionsCollection : IEnumerable<FilterCondition>, IEnumerable
	{
		private readonly List<FilterCondition> list = new List<FilterCondition>();
		private readonly ColumnFilter filter;
		internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }
		public int Count => list.Count;
		public FilterCondition this[int index] => list[index];
		public FilterCondition Add(FilterComparisionOperator op, object value) => Add(new FilterCondition(filter.Column, op, value));
		public FilterCondition Add(FilterCondition condition)
		{
			condition.Column = condition.Column ?? filter.Column;
			list.Add(condition);
			filter.Changed();
			return condition;
		}
		public void Remove(FilterCondition condition) { list.Remove(condition); filter.Changed(); }
		public void Clear() { list.Clear(); filter.Changed(); }
		internal void ClearCore() => list.Clear();
		public IEnumerator<FilterCondition> GetEnumerator() => list.ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class FilterCondition
	{
		public FilterCondition() { }
		public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue) { ComparisionOperator = comparisionOperator; CompareValue = compareValue; }
		public FilterCondition(UltraGridColumn column, FilterComparisionOperator comparisionOperator, object compareValue) : this(comparisionOperator, compareValue) { Column = column; }
		public UltraGridColumn Column { get; set; }
		public FilterComparisionOperator ComparisionOperator { get; set; }
		public object CompareValue { get; set; }

		public bool MeetsCriteria(UltraGridRow row)
		{
			if (Column == null || row == null) return true;
			object v = row.GetCellValue(Column);
			string op = ComparisionOperator.ToString();
			string sv = Convert.ToString(v) ?? "", sc = Convert.ToString(CompareValue) ?? "";
			switch (op)
			{
				case "Contains": return sv.IndexOf(sc, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case "DoesNotContain": return sv.IndexOf(sc, StringComparison.CurrentCultureIgnoreCase) < 0;
				case "StartsWith": return sv.StartsWith(sc, StringComparison.CurrentCultureIgnoreCase);
				case "DoesNotStartWith": return !sv.StartsWith(sc, StringComparison.CurrentCultureIgnoreCase);
				case "EndsWith": return sv.EndsWith(sc, StringComparison.CurrentCultureIgnoreCase);
				case "DoesNotEndWith": return !sv.EndsWith(sc, StringComparison.CurrentCultureIgnoreCase);
				case "Like": return System.Text.RegularExpressions.Regex.IsMatch(sv, "^" + System.Text.RegularExpressions.Regex.Escape(sc).Replace("\\*", ".*").Replace("\\?", ".") + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				case "Match": return System.Text.RegularExpressions.Regex.IsMatch(sv, sc);
			}
			int cmp = Compare(v, CompareValue);
			switch (op)
			{
				case "Equals": return cmp == 0;
				case "NotEquals": return cmp != 0;
				case "LessThan": return cmp < 0;
				case "LessThanOrEqualTo": return cmp <= 0;
				case "GreaterThan": return cmp > 0;
				case "GreaterThanOrEqualTo": return cmp >= 0;
			}
			return true;
		}

		internal static int Compare(object a, object b)
		{
			bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
			if (an || bn) return an && bn ? 0 : an ? -1 : 1;
			if (a.GetType() != b.GetType())
			{
				try { b = Convert.ChangeType(b, a.GetType()); } catch { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase); }
			}
			if (a is string sa) return string.Compare(sa, (string)b, StringComparison.CurrentCultureIgnoreCase);
			return a is IComparable ca ? ca.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}
	}

	// ---- summaries ----
	public class SummarySettingsCollection : IEnumerable<SummarySettings>, IEnumerable
	{
		private readonly List<SummarySettings> list = new List<SummarySettings>();
		private readonly UltraGridBand band;
		internal SummarySettingsCollection(UltraGridBand band) { this.band = band; }
		public int Count => list.Count;
		public SummarySettings this[int index] => list[index];
		public SummarySettings this[string key] => list.FirstOrDefault(s => s.Key == key) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) => list.Any(s => s.Key == key);
		public SummarySettings Add(SummaryType type, UltraGridColumn column) => Add(null, type, column, SummaryPosition.UseSummaryPositionColumn);
		public SummarySettings Add(SummaryType type, UltraGridColumn column, SummaryPosition position) => Add(null, type, column, position);
		public SummarySettings Add(string key, SummaryType type, UltraGridColumn column) => Add(key, type, column, SummaryPosition.UseSummaryPositionColumn);
		public SummarySettings Add(string key, SummaryType type, UltraGridColumn column, SummaryPosition position)
		{
			var s = new SummarySettings(band) { Key = key, SummaryType = type, SourceColumn = column, SummaryPosition = position, SummaryPositionColumn = column };
			list.Add(s);
			return s;
		}
		public SummarySettings Add(string key, SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn column, SummaryPosition position, UltraGridColumn positionColumn)
		{
			var s = Add(key, type, column, position);
			s.CustomSummaryCalculator = calculator; s.SummaryPositionColumn = positionColumn;
			return s;
		}
		public SummarySettings Add(string key, string formula, SummaryPosition position, UltraGridColumn positionColumn)
		{
			var s = Add(key, SummaryType.Formula, null, position);
			s.Formula = formula; s.SummaryPositionColumn = positionColumn;
			return s;
		}
		public void Remove(string key) => list.RemoveAll(s => s.Key == key);
		public void Remove(SummarySettings summary) => list.Remove(summary);
		public void Clear() => list.Clear();
		public IEnumerator<SummarySettings> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public interface ICustomSummaryCalculator
	{
		void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
		void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
		object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
	}

	public class SummarySettings
	{
		private readonly UltraGridBand band;
		internal SummarySettings(UltraGridBand band) { this.band = band; }
		public string Key { get; set; }
		public UltraGridBand Band => band;
		public SummaryType SummaryType { get; set; }
		public UltraGridColumn SourceColumn { get; set; }
		public SummaryPosition SummaryPosition { get; set; }
		public UltraGridColumn SummaryPositionColumn { get; set; }
		public ICustomSummaryCalculator CustomSummaryCalculator { get; set; }
		public string Formula { get; set; }
		public string DisplayFormat { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public int Lines { get; set; } = 1;
		public bool Hidden { get; set; }
		public string ToolTipText { get; set; }
		public object Tag { get; set; }

		// The summary's value over the given rows (filtered-out rows left out).
		public object Calculate(RowsCollection rows)
		{
			var data = rows.Cast<UltraGridRow>().Where(r => !r.IsFilteredOut).ToList();
			if (SummaryType == SummaryType.Custom && CustomSummaryCalculator != null)
			{
				CustomSummaryCalculator.BeginCustomSummary(this, rows);
				foreach (var r in data) CustomSummaryCalculator.AggregateCustomSummary(this, r);
				return CustomSummaryCalculator.EndCustomSummary(this, rows);
			}
			if (SummaryType == SummaryType.Count) return data.Count;
			var vals = data.Select(r => SourceColumn == null ? null : r.GetCellValue(SourceColumn)).Where(v => v != null && !(v is DBNull)).ToList();
			switch (SummaryType)
			{
				case SummaryType.Minimum: return vals.Count == 0 ? null : vals.OrderBy(v => v, Comparer<object>.Create(FilterCondition.Compare)).First();
				case SummaryType.Maximum: return vals.Count == 0 ? null : vals.OrderBy(v => v, Comparer<object>.Create(FilterCondition.Compare)).Last();
			}
			// A Formula summary is never evaluated in this stub. It has no source column, so it
			// reaches this sum with no values and gives 0, whereas Infragistics computes the
			// formula.
			decimal sum = 0;
			foreach (var v in vals) { try { sum += Convert.ToDecimal(v); } catch (FormatException) { } catch (InvalidCastException) { } }
			if (SummaryType == SummaryType.Average) return vals.Count == 0 ? 0m : sum / vals.Count;
			return sum;
		}
	}

	public class SummaryValue
	{
		private readonly RowsCollection rows;
		internal SummaryValue(SummarySettings settings, RowsCollection rows) { SummarySettings = settings; this.rows = rows; }
		public SummarySettings SummarySettings { get; }
		public object Value => SummarySettings.Calculate(rows);
		public Appearance Appearance { get; set; } = new Appearance();
		public string Key => SummarySettings.Key;
		public void Refresh() { }
	}

}
