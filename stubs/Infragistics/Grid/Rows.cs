// Stand-in for the Infragistics grid library: rows, cells and selections over the bound list. A row wraps one item
// of the data source (a DataRowView, or any object); its cells read and write that item's fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public class RowsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable<UltraGridRow>
	{
		internal readonly UltraGridBase grid;
		private readonly UltraGridBand band;
		private readonly UltraGridRow parentRow;
		internal IList source;
		private List<UltraGridRow> rows = new List<UltraGridRow>();
		private int sourceCount = -1;
		private Dictionary<object, UltraGridRow> byKey = new Dictionary<object, UltraGridRow>();
		internal UltraGridRow FindByKey(object key) => key != null && byKey.TryGetValue(key, out var r) ? r : null;

		internal RowsCollection(UltraGridBase grid, UltraGridBand band, UltraGridRow parentRow)
		{
			this.grid = grid; this.band = band; this.parentRow = parentRow;
			FilterRow = new UltraGridFilterRow(this);
		}

		public UltraGridBand Band => band;
		public UltraGridRow ParentRow => parentRow;
		public UltraGridBase Grid => grid;
		public override int Count { get { Missed(); return rows.Count; } }
		public UltraGridRow this[int index] { get { Missed(); return rows[index]; } }
		// A list change whose notice did not come (Mono's data classes drop it for the listeners after one that
		// throws, such as a control bound to a null field; .NET reports that as the binding's DataError) is taken
		// up when the rows are next read.
		private void Missed() { if (parentRow == null && source != null && sourceCount >= 0 && source.Count != sourceCount) Sync(false); }
		public UltraGridRow GetItem(int index) => rows[index];
		public int IndexOf(UltraGridRow row) => rows.IndexOf(row);
		public bool Contains(UltraGridRow row) => rows.Contains(row);
		public int VisibleRowCount => rows.Count(r => r.IsVisible);
		public int FilteredInRowCount => rows.Count(r => !r.IsFilteredOut);
		public ColumnFiltersCollection ColumnFilters => band?.ColumnFilters;
		public UltraGridFilterRow FilterRow { get; }
		private UltraGridRow templateRow;
		// The empty row for adding (when the band allows adding with a template): a value set in it adds an item.
		public UltraGridRow TemplateAddRow
		{
			get
			{
				var mode = band == null ? AllowAddNew.Default : band.Override.AllowAddNew != AllowAddNew.Default ? band.Override.AllowAddNew : band.Layout?.Override.AllowAddNew ?? AllowAddNew.Default;
				bool on = mode == AllowAddNew.TemplateOnBottom || mode == AllowAddNew.TemplateOnTop || mode == AllowAddNew.TemplateOnTopWithTabRepeat || mode == AllowAddNew.FixedAddRowOnTop || mode == AllowAddNew.FixedAddRowOnBottom;
				if (!on) return null;
				return templateRow ?? (templateRow = new UltraGridRow(this) { IsTemplateCore = true, ListIndex = -1 });
			}
		}

		public UltraGridRow GetRowAtVisibleIndex(int visibleIndex) => rows.Where(r => r.IsVisible).ElementAtOrDefault(visibleIndex);
		public UltraGridRow GetRowWithListIndex(int listIndex) { Missed(); return rows.FirstOrDefault(r => r.ListIndex == listIndex); }
		public UltraGridRow[] GetFilteredInNonGroupByRows() => rows.Where(r => !r.IsFilteredOut).ToArray();
		public UltraGridRow[] GetAllNonGroupByRows() => rows.ToArray();
		/// <summary>
		/// The row type and the highest band are ignored here. A null lowest band gives only this
		/// collection's own rows, and a band gives just that band's rows. Infragistics instead
		/// returns rows of the given type from every band between the lowest and the highest.
		/// </summary>
		public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowType, UltraGridBand lowestBand, UltraGridBand highestBand) => Flatten(lowestBand).ToList();
		/// <summary>
		/// The row type is ignored: every row of this collection comes back, in its current order.
		/// In Infragistics the type limits which kinds of rows are returned.
		/// </summary>
		public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowType) => rows.ToList();
		private IEnumerable<UltraGridRow> Flatten(UltraGridBand onlyBand)
		{
			foreach (var r in rows)
			{
				if (onlyBand == null || r.Band == onlyBand) yield return r;
				if (onlyBand != null && onlyBand != band && band != null)
					foreach (var cb in r.ChildBands) foreach (var c in cb.Rows.Flatten(onlyBand)) yield return c;
			}
		}

		public void Refresh(RefreshRow action) => Refresh(action, false);
		/// <summary>
		/// The recursive flag is ignored, so child row collections are not refreshed by this call.
		/// Only ReloadData, RefetchFromDataSource and FireInitializeRow act beyond requesting a
		/// redraw.
		/// </summary>
		public void Refresh(RefreshRow action, bool recursive)
		{
			if (action == RefreshRow.ReloadData || action == RefreshRow.RefetchFromDataSource) Sync(true);
			if (action == RefreshRow.FireInitializeRow) foreach (var r in rows.ToList()) grid?.FireInitializeRow(r, true);
			grid?.RequestSync();
		}
		/// <summary>
		/// The recursive flag is ignored: each row's ExpandAll also expands all its descendants. In
		/// Infragistics, false expands only these rows.
		/// </summary>
		public void ExpandAll(bool recursive) { foreach (var r in rows) r.ExpandAll(); }
		public void CollapseAll(bool recursive) { foreach (var r in rows) r.CollapseAll(); }

		public void Move(UltraGridRow row, int index) => Move(row, index, false);
		/// <summary>
		/// The fireEvents flag is ignored, so no events are raised either way. The index is clamped
		/// into the range of the list.
		/// </summary>
		public void Move(UltraGridRow row, int index, bool fireEvents)
		{
			if (!rows.Remove(row)) return;
			rows.Insert(Math.Max(0, Math.Min(index, rows.Count)), row);
			Reindex();
			grid?.RequestSync();
		}

		// Adds an item to the bound list (AddNew on binding lists and DataViews), as the add-row does.
		internal UltraGridRow AddNewRow()
		{
			var ins = new BeforeRowInsertEventArgs(band, parentRow);
			grid?.FireBeforeRowInsert(ins);
			if (ins.Cancel) return null;
			grid?.DropUnmodified();
			var list = source;
			if (list == null) return null;
			object item;
			if (list is IBindingList bl && bl.AllowNew) item = bl.AddNew();
			else
			{
				var t = System.Windows.Forms.ListBindingHelper.GetListItemType(list);
				item = Activator.CreateInstance(t);
				list.Add(item);
			}
			if (item is IEditableObject eo && !(item is DataRowView)) eo.EndEdit();
			Sync(false);
			var row = rows.FirstOrDefault(r => ReferenceEquals(r.ListObject, item) || UltraGridBase.KeyOf(r.ListObject) == UltraGridBase.KeyOf(item));
			if (row == null) return null;
			row.IsAddRowCore = true;
			grid?.FireAfterRowInsert(row);
			row.Activate();
			return row;
		}

		internal IList CurrentSource()
		{
			if (parentRow == null) return source;
			if (band?.listProperty == null || parentRow.ListObject == null) return null;
			return UltraGridBase.AsList(band.listProperty.GetValue(parentRow.ListObject));
		}

		internal void EnsureSynced()
		{
			if (parentRow == null) return;
			var list = CurrentSource();
			if (!ReferenceEquals(list, source) || (list?.Count ?? 0) != sourceCount) { source = list; Sync(false); }
		}

		// Brings the rows in line with the list, keeping the row objects of items still there; new rows get InitializeRow.
		internal void Sync(bool reinitializeAll)
		{
			if (parentRow != null) source = CurrentSource();
			var old = new Dictionary<object, UltraGridRow>();
			foreach (var r in rows) { var k = UltraGridBase.KeyOf(r.ListObject); if (k != null && !old.ContainsKey(k)) old[k] = r; }
			var fresh = new List<UltraGridRow>();
			var added = new List<UltraGridRow>();
			int n = source?.Count ?? 0;
			for (int i = 0; i < n; i++)
			{
				object item = source[i];
				var k = UltraGridBase.KeyOf(item);
				if (k != null && old.TryGetValue(k, out var row)) old.Remove(k);
				else { row = new UltraGridRow(this); added.Add(row); }
				row.ListObject = item; row.ListIndex = i;
				fresh.Add(row);
			}
			foreach (var gone in old.Values) gone.Detach();
			rows = fresh;
			byKey = new Dictionary<object, UltraGridRow>();
			foreach (var r in fresh) { var k = UltraGridBase.KeyOf(r.ListObject); if (k != null && !byKey.ContainsKey(k)) byKey[k] = r; }
			sourceCount = n;
			ApplyFilterAndSort();
			// A row added to rows already shown is appended at the end, not sorted in, until the sort is applied again.
			if (fresh.Count > added.Count && added.Count > 0 && band?.SortedColumns.Count > 0) { rows = rows.Except(added).Concat(added).ToList(); Reindex(); }
			if (grid != null)
				foreach (var r in rows.ToList())
					if (added.Contains(r)) grid.FireInitializeRow(r, false);
					else if (reinitializeAll) grid.FireInitializeRow(r, true);
		}

		internal void ApplyFilterAndSort()
		{
			if (band == null) return;
			var filters = band.ColumnFilters.Active.ToList();
			bool or = band.ColumnFilters.LogicalOperator == FilterLogicalOperator.Or;
			foreach (var r in rows)
				r.filteredOut = filters.Count > 0 && (or ? !filters.Any(f => f.Matches(r)) : !filters.All(f => f.Matches(r)));
			var sorted = band.SortedColumns.ToList();
			if (sorted.Count == 0) { rows = rows.OrderBy(r => r.ListIndex).ToList(); Reindex(); return; }
			IOrderedEnumerable<UltraGridRow> q = null;
			foreach (var c in sorted)
			{
				var col = c;
				var cmp = col.SortComparer != null ? Comparer<object>.Create((a, b) => col.SortComparer.Compare(a, b)) : Comparer<object>.Create(FilterCondition.Compare);
				Func<UltraGridRow, object> key = r => col.SortComparer != null ? (object)r.Cells[col] : r.GetCellValue(col);
				bool desc = col.SortIndicator == SortIndicator.Descending;
				q = q == null ? (desc ? rows.OrderByDescending(key, cmp) : rows.OrderBy(key, cmp)) : (desc ? q.ThenByDescending(key, cmp) : q.ThenBy(key, cmp));
			}
			rows = q.ThenBy(r => r.ListIndex).ToList();
			Reindex();
		}

		private void Reindex() { for (int i = 0; i < rows.Count; i++) rows[i].indexCache = i; }

		internal void RemoveRow(UltraGridRow row) { if (rows.Remove(row)) Reindex(); row.Detach(); }

		public new IEnumerator<UltraGridRow> GetEnumerator() => rows.ToList().GetEnumerator();
		IEnumerator<UltraGridRow> IEnumerable<UltraGridRow>.GetEnumerator() => GetEnumerator();
	}

	// The filter row above the rows: its cells hold the column filters' operands.
	public class UltraGridFilterRow : UltraGridRow
	{
		private readonly RowsCollection rows;
		internal UltraGridFilterRow(RowsCollection rows) : base(rows) { this.rows = rows; }
		public ColumnFiltersCollection ColumnFilters => rows.ColumnFilters;
	}

	// The base type of the rows: selection and activation reached through it act on the row.
	public abstract class GridItemBase
	{
		public bool Selected { get => ((UltraGridRow)this).Selected; set => ((UltraGridRow)this).Selected = value; }
		public bool Activated { get => ((UltraGridRow)this).Activated; set => ((UltraGridRow)this).Activated = value; }
	}

	public class UltraGridRow : GridItemBase
	{
		private readonly RowsCollection parentCollection;
		private CellsCollection cells;
		private Dictionary<UltraGridBand, RowsCollection> children;
		internal readonly Dictionary<UltraGridColumn, object> unbound = new Dictionary<UltraGridColumn, object>();
		internal bool filteredOut;
		private bool selected, hidden;
		internal bool detached, initializing;
		internal int initCount;

		internal UltraGridRow(RowsCollection parentCollection) { this.parentCollection = parentCollection; }

		public object ListObject { get; internal set; }
		public int ListIndex { get; internal set; }
		public UltraGridBand Band => parentCollection.Band;
		public RowsCollection ParentCollection => parentCollection;
		public UltraGridRow ParentRow => parentCollection.ParentRow;
		internal int indexCache = -1;
		public int Index => detached ? -1 : indexCache >= 0 ? indexCache : parentCollection.IndexOf(this);
		public int VisibleIndex => parentCollection.Where(r => r.IsVisible).ToList().IndexOf(this);
		public int ScrollPosition => VisibleIndex;
		public CellsCollection Cells => cells ?? (cells = new CellsCollection(this));
		internal UltraGridBase Grid => parentCollection.grid;
		// Also while one of its cells' editors holds a changed value, as that cell's DataChanged reads (the template add row
		// never: what is typed there is a new row's).
		private bool dataChanged;
		public bool DataChanged { get => dataChanged || !IsTemplateCore && Grid is UltraGrid g && g.ActiveCell?.Row == this && g.EditChanged(g.ActiveCell); internal set => dataChanged = value; }
		public bool IsFilteredOut => filteredOut;
		public bool IsVisible => !hidden && !filteredOut && !detached;
		public bool HiddenResolved => !IsVisible;
		public bool AllAncestorsExpanded => ParentRow == null || (ParentRow.Expanded && ParentRow.AllAncestorsExpanded);
		public bool ShowEditTemplate() => ShowEditTemplate(false);
		/// <summary>
		/// The throwExceptionOnError flag is ignored. Without a RowEditTemplate on the band this
		/// returns false and does not throw.
		/// </summary>
		public bool ShowEditTemplate(bool throwExceptionOnError) { var t = Band?.RowEditTemplate; if (t == null) return false; Activate(); return t.Show(this); }
		public bool Hidden { get => hidden; set { hidden = value; Grid?.RequestSync(); } }
		public bool IsAddRow => IsAddRowCore;
		internal bool IsAddRowCore { get; set; }
		internal bool IsTemplateCore { get; set; }
		public bool IsTemplateAddRow => IsTemplateCore;
		public bool IsUnmodifiedTemplateAddRow => IsTemplateCore || AddedUnmodified;
		// An add-row added from the template add row (by a click, or by a value the code set in its active cell), not yet modified by the user.
		internal bool AddedUnmodified { get; set; }
		/// <summary>
		/// This is fixed at true here, even for the filter row and the template add row.
		/// Infragistics gives false for special rows such as the filter row.
		/// </summary>
		public bool IsDataRow => true;
		public bool IsFilterRow => this is UltraGridFilterRow;
		public bool IsActiveRow => Grid?.ActiveRow == this;
		public bool Fixed { get; set; }
		public bool Expanded { get; set; }
		public bool HasChildRows => ChildBands.Any(b => b.Rows.Count > 0);
		public int Height { get; set; } = 20;
		public string Description { get; set; }
		public string ToolTipText { get; set; }
		public object Tag { get; set; }
		public Activation Activation { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance RowSelectorAppearance { get; set; } = new Appearance();
		public bool Activated { get => IsActiveRow; set { if (value) Activate(); } }
		public bool Selected
		{
			get => selected;
			set
			{
				if (selected == value || Grid is UltraGrid g && g.SelectRows(() => Selected = value)) return;
				var sel = Grid?.Selected.Rows;
				// A row selected on a band that selects single rows unselects the others.
				var type = Band == null ? SelectType.Default : Band.Override.SelectTypeRow != SelectType.Default ? Band.Override.SelectTypeRow : Band.Layout?.Override.SelectTypeRow ?? SelectType.Default;
				if (value && (type == SelectType.Single || type == SelectType.SingleAutoDrag)) sel?.Clear();
				selected = value;
				if (sel != null) { if (value) sel.AddCore(this); else sel.RemoveCore(this); }
			}
		}
		internal void SetSelectedCore(bool value) => selected = value;

		public void Activate() { if (Grid != null) Grid.ActiveRow = this; }
		public void Refresh() => Grid?.RequestSync();
		public void Refresh(RefreshRow action)
		{
			if (action == RefreshRow.FireInitializeRow || action == RefreshRow.ReloadData) Grid?.FireInitializeRow(this, true);
			Grid?.RequestSync();
		}
		public void Refresh(RefreshRow action, bool recursive) => Refresh(action);

		public object GetCellValue(UltraGridColumn column) => column == null ? null : ReadValue(column);
		public object GetCellValue(string key) => ReadValue(Band.Columns[key]);

		internal object ReadValue(UltraGridColumn column)
		{
			if (column.property != null && ListObject != null && column.Band == Band)
			{
				try { return column.property.GetValue(ListObject); }
				catch (RowNotInTableException) { return DBNull.Value; }
				catch (DeletedRowInaccessibleException) { return DBNull.Value; }
				// A row of a table that replaced the one the columns were bound to: read it by the column's name.
				catch (ArgumentException) { var own = TypeDescriptor.GetProperties(ListObject)[column.property.Name]; if (own != null) return own.GetValue(ListObject); throw; }
			}
			// An unbound check box column (DataType bool) reads false until its cell is set.
			return unbound.TryGetValue(column, out var v) ? v : column.DefaultCellValue ?? (column.DataType == typeof(bool) ? (object)false : null);
		}

		// Writes a value into the bound item, converted to the field's type (empty text or null becomes DBNull/null).
		internal void WriteValue(UltraGridColumn column, object value)
		{
			if (column.property == null || ListObject == null) { unbound[column] = value; return; }
			if (ListObject is DataRowView drv && drv.Row.Table.Columns.Contains(column.property.Name))
			{
				var dc = drv.Row.Table.Columns[column.property.Name];
				drv.Row[dc] = ConvertTo(value, dc.DataType, true);
				return;
			}
			var t = column.property.PropertyType;
			column.property.SetValue(ListObject, ConvertTo(value, t, false));
		}

		internal static object ConvertTo(object value, Type type, bool dbNull)
		{
			var under = System.Nullable.GetUnderlyingType(type) ?? type;
			bool empty = value == null || value is DBNull || (value is string s && s.Length == 0 && under != typeof(string));
			if (empty) return dbNull ? (object)DBNull.Value : (type.IsValueType && System.Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null);
			if (under.IsInstanceOfType(value)) return value;
			if (under.IsEnum) return value is string es ? Enum.Parse(under, es) : Enum.ToObject(under, value);
			if (value is string str)
			{
				var conv = TypeDescriptor.GetConverter(under);
				if (conv.CanConvertFrom(typeof(string))) return conv.ConvertFromString(null, CultureInfo.CurrentCulture, str);
			}
			return Convert.ChangeType(value, under, CultureInfo.CurrentCulture);
		}

		public ChildBandsCollection ChildBands => new ChildBandsCollection(this);
		internal RowsCollection GetChildRows(UltraGridBand band)
		{
			if (children == null) children = new Dictionary<UltraGridBand, RowsCollection>();
			if (!children.TryGetValue(band, out var rc)) children[band] = rc = new RowsCollection(Grid, band, this);
			rc.EnsureSynced();
			return rc;
		}
		public UltraGridRow GetChild(ChildRow which) => GetChild(which, null);
		public UltraGridRow GetChild(ChildRow which, UltraGridBand band)
		{
			var cb = band != null ? GetChildRows(band) : ChildBands.FirstOrDefault()?.Rows;
			if (cb == null || cb.Count == 0) return null;
			return which == ChildRow.First ? cb[0] : cb[cb.Count - 1];
		}
		public bool HasChild() => HasChildRows;
		public bool HasChild(UltraGridBand band) => band != null && GetChildRows(band).Count > 0;
		/// <summary>
		/// The excludeHidden flag is ignored: hidden or filtered-out child rows still count.
		/// </summary>
		public bool HasChild(bool excludeHidden) => HasChildRows;
		public void ExpandAll() { Expanded = true; foreach (var cb in ChildBands) cb.Rows.ExpandAll(true); }
		public void CollapseAll() { Expanded = false; foreach (var cb in ChildBands) cb.Rows.CollapseAll(true); }

		public UltraGridRow GetSibling(SiblingRow which) => GetSibling(which, false);
		public UltraGridRow GetSibling(SiblingRow which, bool spanBands) => GetSibling(which, spanBands, false);
		/// <summary>
		/// The spanBands flag is ignored, so siblings come only from this row's own collection and
		/// never cross into another band.
		/// </summary>
		public UltraGridRow GetSibling(SiblingRow which, bool spanBands, bool excludeHidden)
		{
			var list = parentCollection.Where(r => !excludeHidden || r.IsVisible).ToList();
			int i = list.IndexOf(this);
			switch (which)
			{
				case SiblingRow.First: return list.FirstOrDefault();
				case SiblingRow.Last: return list.LastOrDefault();
				case SiblingRow.Next: return i >= 0 && i + 1 < list.Count ? list[i + 1] : null;
				default: return i > 0 ? list[i - 1] : null;
			}
		}
		public bool HasNextSibling() => GetSibling(SiblingRow.Next) != null;
		public bool HasNextSibling(bool spanBands) => HasNextSibling();
		public bool HasNextSibling(bool spanBands, bool excludeHidden) => GetSibling(SiblingRow.Next, spanBands, excludeHidden) != null;
		public bool HasPrevSibling() => GetSibling(SiblingRow.Previous) != null;
		public bool HasPrevSibling(bool spanBands) => HasPrevSibling();
		public bool HasPrevSibling(bool spanBands, bool excludeHidden) => GetSibling(SiblingRow.Previous, spanBands, excludeHidden) != null;

		public bool Update() { Grid?.EndOpenEdit(this); return Grid?.UpdateRow(this) ?? true; }
		public void CancelUpdate() { Grid?.CancelRowUpdate(this); }
		public bool Delete() => Delete(true);
		public bool Delete(bool displayPrompt) => Grid?.DeleteRows(new[] { this }, displayPrompt) ?? false;
		public void Refresh(bool a) => Refresh();

		internal void Detach()
		{
			detached = true;
			if (selected) { selected = false; Grid?.Selected.Rows.RemoveCore(this); }
			Grid?.OnRowDetached(this);
		}

		public override string ToString() => ListObject?.ToString() ?? base.ToString();
	}

	public class UltraGridChildBand
	{
		private readonly UltraGridRow parent;
		internal UltraGridChildBand(UltraGridRow parent, UltraGridBand band) { this.parent = parent; Band = band; }
		public UltraGridBand Band { get; }
		public UltraGridRow ParentRow => parent;
		public RowsCollection Rows => parent.GetChildRows(Band);
		public bool Expanded { get; set; }
		public string Key => Band.Key;
	}

	public class ChildBandsCollection : IEnumerable<UltraGridChildBand>, IEnumerable
	{
		private readonly List<UltraGridChildBand> list;
		internal ChildBandsCollection(UltraGridRow row)
		{
			var layout = row.Band?.Layout;
			list = layout == null ? new List<UltraGridChildBand>() :
				layout.Bands.Where(b => b.ParentBand == row.Band).Select(b => new UltraGridChildBand(row, b)).ToList();
		}
		public int Count => list.Count;
		public UltraGridChildBand this[int index] => list[index];
		public UltraGridChildBand this[string key] => list.First(c => c.Key == key);
		public UltraGridChildBand this[UltraGridBand band] => list.First(c => c.Band == band);
		public bool Exists(string key) => list.Any(c => c.Key == key);
		public UltraGridChildBand FirstRow => list.FirstOrDefault();
		public IEnumerator<UltraGridChildBand> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public class CellsCollection : IEnumerable<UltraGridCell>, IEnumerable
	{
		private readonly UltraGridRow row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> map = new Dictionary<UltraGridColumn, UltraGridCell>();
		internal CellsCollection(UltraGridRow row) { this.row = row; }
		public int Count => row.Band?.Columns.Count ?? 0;
		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				if (column == null) throw new ArgumentNullException(nameof(column));
				if (column.Band != row.Band && row.Band != null) column = row.Band.Columns[column.Key];
				if (!map.TryGetValue(column, out var cell)) map[column] = cell = new UltraGridCell(row, column);
				return cell;
			}
		}
		public UltraGridCell this[string key] => this[row.Band.Columns[key]];
		public UltraGridCell this[int index] => this[row.Band.Columns[index]];
		public bool Exists(string key) => row.Band != null && row.Band.Columns.Exists(key);
		public bool Exists(UltraGridColumn column) => column != null && row.Band != null && row.Band.Columns.Contains(column);
		public IEnumerator<UltraGridCell> GetEnumerator() => (row.Band?.Columns ?? Enumerable.Empty<UltraGridColumn>()).Select(c => this[c]).ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class UltraGridCell
	{
		private readonly UltraGridRow row;
		private readonly UltraGridColumn column;
		private object original;
		private bool hasOriginal;
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { this.row = row; this.column = column; }

		public UltraGridRow Row => row;
		public UltraGridColumn Column => column;
		public UltraGridBand Band => row.Band;
		public object Value { get => row.ReadValue(column); set => SetValue(value, false); }
		public object OriginalValue => hasOriginal ? original : Value;
		public bool DataChanged => hasOriginal || (row.Grid is UltraGrid g && g.EditChanged(this));
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ActiveAppearance { get; set; } = new Appearance();
		public Activation Activation { get; set; }
		/// <summary>Default follows the column's TabStop; False skips this cell when tabbing.</summary>
		public DefaultableBoolean TabStop { get; set; }
		public bool Hidden { get; set; }
		public bool Selected { get; set; }
		public bool IsInEditMode => Row.Grid is UltraGrid g && g.ActiveCell == this && g.InEditMode;
		public bool IsActiveCell => Row.Grid?.ActiveCell == this;
		public bool Activated { get => IsActiveCell; set { if (value) Activate(); } }
		public bool DroppedDown { get; set; }
		public int SelStart { get; set; }
		public int SelLength { get; set; }
		public IValueList ValueList { get; set; }
		public ColumnStyle Style { get; set; }
		public object Tag { get; set; }
		public string ToolTipText { get; set; }
		public EmbeddableEditorBase Editor => new EmbeddableEditorBase(this);
		public ColumnStyle StyleResolved => Style == ColumnStyle.Default ? column.Style : Style;
		/// <summary>
		/// This is fixed at true here, including cells of the filter row.
		/// </summary>
		public bool IsDataCell => true;
		internal bool IsTabStop => TabStop == DefaultableBoolean.Default ? column.TabStop : TabStop == DefaultableBoolean.True;
		public bool IsReadOnly => column.IsReadOnly || Activation == Activation.NoEdit || Activation == Activation.Disabled;

		// The text as shown: a value list's display text, else the value formatted with the column's Format.
		public string Text
		{
			get
			{
				if (Row.Grid is UltraGrid g && g.ActiveCell == this && g.EditShown(this) is string typed) return typed;
				object v = Value;
				var vl = ValueList ?? column.ValueList;
				if (vl != null && v != null && !(v is DBNull))
				{
					string t = vl.GetText(v);
					if (t != null) return t;
				}
				if (v == null || v is DBNull) return column.NullText ?? "";
				if (!string.IsNullOrEmpty(column.Format) && v is IFormattable f) return f.ToString(column.Format, column.FormatInfo ?? CultureInfo.CurrentCulture);
				return Convert.ToString(v, CultureInfo.CurrentCulture);
			}
		}

		public void SetValue(object value, bool storeInUndoStatck) => SetValue(value, storeInUndoStatck, false);
		/// <summary>
		/// The undo flag and the error prompt flag are both ignored. No undo entry is stored and no
		/// prompt is suppressed or shown by this method itself.
		/// </summary>
		public void SetValue(object value, bool storeInUndoStatck, bool suppressErrorMessagePrompt)
		{
			var grid = row.Grid;
			if (grid != null) grid.SetCellValue(this, value);
			else WriteThrough(value);
		}
		internal void WriteThrough(object value)
		{
			if (!hasOriginal) { original = Value; hasOriginal = true; }
			row.WriteValue(column, value);
			if (column.IsBound) row.DataChanged = true; // an unbound cell's value stays in the grid: nothing to commit
		}
		internal void ClearOriginal() { hasOriginal = false; original = null; }
		internal void RestoreOriginal() { if (hasOriginal) { row.WriteValue(column, original); ClearOriginal(); } }

		public void Activate() { if (row.Grid != null) row.Grid.ActiveCell = this; }
		public void CancelUpdate() { row.Grid?.DropOpenEdit(row, this); RestoreOriginal(); row.Grid?.RequestSync(); }
		public void Refresh() => row.Grid?.RequestSync();
		public void SelectAll() { SelStart = 0; SelLength = Text.Length; }
		public override string ToString() => Text;
	}


	public class Selected
	{
		internal Selected(UltraGridBase grid) { Rows = new SelectedRowsCollection(grid); }
		public SelectedRowsCollection Rows { get; }
		public SelectedCellsCollection Cells { get; } = new SelectedCellsCollection();
		public SelectedColsCollection Columns { get; } = new SelectedColsCollection();
	}

	public class SelectedRowsCollection : IEnumerable<UltraGridRow>, IEnumerable
	{
		private readonly UltraGridBase grid;
		private readonly List<UltraGridRow> list = new List<UltraGridRow>();
		internal SelectedRowsCollection(UltraGridBase grid) { this.grid = grid; }
		public int Count => list.Count;
		public UltraGridRow this[int index] => list[index];
		public bool Contains(UltraGridRow row) => list.Contains(row);
		public int IndexOf(UltraGridRow row) => list.IndexOf(row);
		public void Add(UltraGridRow row) { if (row != null) row.Selected = true; }
		public void AddRange(UltraGridRow[] rows) { foreach (var r in rows) Add(r); }
		/// <summary>
		/// The ordering and duplicate flags are ignored. The rows keep the order in which they were
		/// selected, and a row already selected is not added twice, because AddCore skips it.
		/// </summary>
		public void AddRange(UltraGridRow[] rows, bool ensureRowsOrdered, bool ensureNoDuplicates) => AddRange(rows);
		public void Remove(UltraGridRow row) { if (row != null) row.Selected = false; }
		public void Clear() { if (list.Count == 0 || !(grid is UltraGrid g && g.SelectRows(ClearCore))) ClearCore(); }
		internal void ClearCore() { foreach (var r in list.ToList()) r.SetSelectedCore(false); list.Clear(); grid?.RequestSync(); }
		public UltraGridRow[] All => list.ToArray();
		public void Sort() => list.Sort((a, b) => a.Index.CompareTo(b.Index));
		internal void AddCore(UltraGridRow row) { if (!list.Contains(row)) list.Add(row); grid?.RequestSync(); }
		internal void RemoveCore(UltraGridRow row) { list.Remove(row); grid?.RequestSync(); }
		public IEnumerator<UltraGridRow> GetEnumerator() => list.ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class SelectedCellsCollection : List<UltraGridCell>
	{
		public void AddRange(UltraGridCell[] cells) => base.AddRange(cells);
		public UltraGridCell[] All => ToArray();
	}

	public class SelectedColsCollection : List<ColumnHeader>
	{
		public ColumnHeader[] All => ToArray();
	}
}

namespace Infragistics.Win
{
	/// <summary>The editor of a cell: exiting it ends the grid's edit mode when that cell is in it.</summary>
	public class EmbeddableEditorBase
	{
		private readonly UltraWinGrid.UltraGridCell cell;
		internal EmbeddableEditorBase(UltraWinGrid.UltraGridCell cell) { this.cell = cell; }
		/// <summary>
		/// The forceExit and applyChanges arguments are ignored. When the cell is in edit mode this
		/// performs the grid's plain ExitEditMode action, and when it is not, it returns true.
		/// </summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges) => !cell.IsInEditMode || ((UltraWinGrid.UltraGrid)cell.Row.Grid).PerformAction(UltraWinGrid.UltraGridAction.ExitEditMode);
	}
}
