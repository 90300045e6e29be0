// Stand-in for the Infragistics grid library: the common base of the grid, combo and drop-down. It binds a data
// source (DataTable, DataView, DataSet + member, BindingSource, any list) into bands, columns and rows, follows the
// list's changes and raises the data events (InitializeLayout, InitializeRow, Before/AfterCellUpdate, row events).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public abstract class UltraGridBase : Control, UltraControlBase, ISupportInitialize, IContainerControl
	{
		private object dataSource;
		private string dataMember = "";
		private IBindingList notifying;
		private UltraGridLayout layout;
		private RowsCollection rows;
		private UltraGridRow activeRow;
		private UltraGridCell activeCell;
		private int updateDepth;
		private CurrencyManager currency;
		private bool fromCurrency;
		private bool syncPending;
		private bool bindPending;   // a DataSet was set and its DataMember may follow: bind on first use
		private bool activationPending;   // a grid's binding has left no row active: its current row is activated on first use

		protected UltraGridBase()
		{
			layout = new UltraGridLayout(this);
			rows = new RowsCollection(this, null, null);
			Selected = new Selected(this);
			EventManager = new GridEventManager(this);
		}

		public UltraGridLayout DisplayLayout => layout;
		public UltraGridLayout Layout => layout;
		public RowsCollection Rows { get { if (bindPending) Bind(); return rows; } }
		public Selected Selected { get; }
		public GridEventManager EventManager { get; }
		public RowScrollRegion ActiveRowScrollRegion { get; } = new RowScrollRegion();
		public ColScrollRegion ActiveColScrollRegion { get; } = new ColScrollRegion();
		private bool syncWithCurrency = true;
		public bool SyncWithCurrencyManager { get => syncWithCurrency; set { syncWithCurrency = value; if (dataSource != null) HookCurrency(); } }
		public string Caption { get => Text; set => Text = value; }
		public Appearance Appearance { get => layout.Appearance; set => layout.Appearance = value; }
		public string StyleSetName { get; set; }
		public string StyleLibraryName { get; set; }
		public bool UseAppStyling { get; set; } = true;
		public DefaultableBoolean UseOsThemes { get; set; }
		public UIElementBorderStyle BorderStyle { get => layout.BorderStyle; set => layout.BorderStyle = value; }
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;

		public event InitializeLayoutEventHandler InitializeLayout;
		public event InitializeRowEventHandler InitializeRow;
		public event CellEventHandler AfterCellUpdate;
		public event BeforeCellUpdateEventHandler BeforeCellUpdate;
		public event CellEventHandler AfterCellCancelUpdate;
		public event RowEventHandler AfterRowUpdate;
		public event CancelableRowEventHandler BeforeRowUpdate;
		public event RowEventHandler AfterRowCancelUpdate;
		public event RowEventHandler AfterRowInsert;
		public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
		public event EventHandler AfterRowsDeleted;
		public event RowEventHandler BeforeRowActivate;
		public event EventHandler AfterRowActivate;
		public event CancelEventHandler BeforeRowDeactivate;
		public event CancelableCellEventHandler BeforeCellActivate;
		public event EventHandler AfterCellActivate;
		public event CancelEventHandler BeforeCellDeactivate;
		public event ErrorEventHandler Error;

		// ---- binding ----
		[DefaultValue(null)]
		public object DataSource
		{
			get => dataSource;
			set { if (inLayout && ReferenceEquals(value, dataSource)) return; dataSource = value; if (value is DataSet && dataMember.Length == 0) bindPending = true; else Bind(); }
		}
		[DefaultValue("")]
		public string DataMember { get => dataMember; set { dataMember = value ?? ""; if (dataSource != null) Bind(); else bindPending = false; } }

		public void SetDataBinding(object dataSource, string dataMember) => SetDataBinding(dataSource, dataMember, false, false);
		public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns) => SetDataBinding(dataSource, dataMember, hideNewColumns, false);
		public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns, bool hideNewBands)
		{
			this.dataSource = dataSource; this.dataMember = dataMember ?? "";
			Bind(hideNewColumns);
		}
		public void DataBind() => Bind();

		internal static IList AsList(object source)
		{
			if (source == null) return null;
			if (source is IList l) return l;
			if (source is IListSource ls) return ls.GetList();
			if (source is IEnumerable e && !(source is string))
			{
				// A typed sequence gives a list of its item type, whose properties are the columns even with no items.
				var type = source.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
				var typed = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type ?? typeof(object)));
				foreach (var item in e) typed.Add(item);
				return typed;
			}
			return new ArrayList { source };
		}

		internal static object KeyOf(object item) => item is DataRowView drv ? drv.Row : item;

		private IList ResolveList()
		{
			if (dataSource == null) return null;
			if (dataSource is DataSet ds && dataMember.Length == 0)
				return ds.Tables.Count == 0 ? null : (ds.Tables.Cast<DataTable>().FirstOrDefault(t => t.ParentRelations.Count == 0) ?? ds.Tables[0]).DefaultView;
			var related = RelationView();
			if (related != null) return related;
			object list = dataMember.Length == 0 ? ListBindingHelper.GetList(dataSource) : ListBindingHelper.GetList(dataSource, dataMember);
			if (list is DataTable dt) list = dt.DefaultView;
			return AsList(list);
		}

		// A data member that runs through a DataSet's relations ("table.relation.relation", or a BindingSource chained
		// to another by a relation name) is resolved by the grid itself: each level shows the children of the level
		// above's current row (its BindingSource's current item, else the binding context's, else the first row), and a
		// level with no current row still gives the child table's columns, with no rows. The grid follows the parents.
		private readonly List<BindingSource> relationParents = new List<BindingSource>();
		private DataView relationView;
		private DataView RelationView()
		{
			foreach (var p in relationParents) p.CurrentChanged -= OnRelationParentChanged;
			relationParents.Clear();
			relationView = null;
			var names = new List<string>(dataMember.Length > 0 ? dataMember.Split('.') : new string[0]);
			var owners = new List<BindingSource>(names.Select(n => (BindingSource)null));
			object root = dataSource;
			for (var bs = root as BindingSource; bs != null; root = bs.DataSource, bs = root as BindingSource)
			{
				var member = string.IsNullOrEmpty(bs.DataMember) ? new string[0] : bs.DataMember.Split('.');
				names.InsertRange(0, member);
				owners.InsertRange(0, member.Select((n, i) => i == member.Length - 1 && bs != dataSource ? bs : null));
				if (bs != dataSource) relationParents.Add(bs);
			}
			if (!(root is DataSet ds) || names.Count < 2 || !ds.Tables.Contains(names[0])) return null;
			var view = owners[0]?.List is DataView top && top.Table == ds.Tables[names[0]] ? top : ds.Tables[names[0]].DefaultView;
			for (int i = 1; i < names.Count; i++)
			{
				var rel = view.Table.ChildRelations.Cast<DataRelation>().FirstOrDefault(r => string.Equals(r.RelationName, names[i], StringComparison.OrdinalIgnoreCase));
				if (rel == null) return null;
				var current = CurrentRow(owners[i - 1], ds, string.Join(".", names.Take(i)), view);
				view = current != null ? current.CreateChildView(rel) : new DataView(rel.ChildTable, "1 = 0", null, DataViewRowState.CurrentRows);
			}
			foreach (var p in relationParents) p.CurrentChanged += OnRelationParentChanged;
			// A BindingSource that holds these rows, or takes them as it follows its parent (Mono's chained BindingSource does so
			// only after the parent's CurrentChanged), is kept, so that its position follows the active row.
			if (dataSource is BindingSource own && ListBindingHelper.GetList(own.DataSource, own.DataMember) is DataView same && SameRows(same, view)) return null;
			return relationView = view;
		}

		// Two views that show the same rows of one table, in the same order.
		private static bool SameRows(DataView a, DataView b) =>
			a.Table == b.Table && a.Count == b.Count && Enumerable.Range(0, a.Count).All(i => a[i].Row == b[i].Row);

		private DataRowView CurrentRow(BindingSource owner, DataSet ds, string path, DataView view)
		{
			if (view.Count == 0) return null;
			object item = null;
			try
			{
				var cm = owner != null ? owner.CurrencyManager : BindingContext?[ds, path];
				if (cm != null && cm.Position >= 0 && cm.Position < cm.Count) item = cm.Current;
			}
			catch (Exception ex) when (ex is ArgumentException || ex is IndexOutOfRangeException || ex is InvalidOperationException) { }
			return item is DataRowView drv && Enumerable.Range(0, view.Count).Any(i => view[i].Row == drv.Row) ? drv : view[0];
		}

		private void OnRelationParentChanged(object sender, EventArgs e)
		{
			// Mono's chained BindingSource keeps its position as it takes the parent's new rows: a position past them is brought
			// to the first row first, so that its bindings read a row that exists.
			if (dataSource is BindingSource own && own.Position > 0 && ListBindingHelper.GetList(own.DataSource, own.DataMember) is IList next && own.Position >= next.Count) own.Position = 0;
			if (inLayout || bindPending) return;
			var list = ResolveList();
			if (list is DataView a && rows.source is DataView b && SameRows(a, b)) return;
			if (notifying != null) notifying.ListChanged -= OnListChanged;
			notifying = list as IBindingList;
			if (notifying != null) notifying.ListChanged += OnListChanged;
			rows.source = list;
			rows.Sync(false);
			if (activeRow != null && activeRow.detached) { activeRow = null; activeCell = null; }
			HookCurrency();
			RequestSync();
		}

		private bool inLayout;
		private void Bind() => Bind(false);
		private void Bind(bool hideNewColumns)
		{
			bindPending = false;
			// The active row is left as the grid takes its new rows: its open edit ends and its edits are committed, as on leaving a row.
			EndOpenEdit(null);
			if (activeRow != null && !activeRow.detached) UpdateRow(activeRow);
			if (notifying != null) notifying.ListChanged -= OnListChanged;
			notifying = null;
			var list = ResolveList();
			string key = dataMember.Length > 0 ? dataMember : (list as DataView)?.Table?.TableName ?? (list as ITypedList)?.GetListName(null) ?? "Band 0";
			var props = list == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(list);
			// A list of strings or numbers shows its items themselves, in one column "Value".
			var itemType = list == null ? null : ListBindingHelper.GetListItemType(list);
			if (itemType != null && (itemType == typeof(string) || itemType.IsPrimitive || itemType == typeof(decimal)))
				props = new PropertyDescriptorCollection(new PropertyDescriptor[] { new ItemValueDescriptor(itemType) });
			var band0 = layout.Bands.Count > 0 ? layout.Bands[0] : layout.GetBand(key, true);
			band0.Key = key;
			foreach (var b in layout.Bands.Where(b => b != band0).ToList()) layout.Bands.Remove(b);
			if (list == null) foreach (var c in band0.Columns.Where(c => c.property == null).ToList()) band0.Columns.Remove(c); // a cleared data source takes the code's unbound columns with its layout
			BindBand(band0, list, props, hideNewColumns, new PropertyDescriptor[0]);
			boundFields = FieldNames(props);
			activeRow = null; activeCell = null; activationPending = false;
			Selected.Rows.ClearCore();
			rows = new RowsCollection(this, band0, null) { source = list };
			if (list is IBindingList bl && bl.SupportsChangeNotification) { notifying = bl; bl.ListChanged += OnListChanged; }
			// A grid whose data source is cleared has no layout to initialize.
			// The same data source set again from InitializeLayout does not bind again.
			inLayout = true;
			try { if (list != null) OnInitializeLayout(new InitializeLayoutEventArgs(layout)); } finally { inLayout = false; }
			rows.Sync(false);
			HookCurrency();
			OnDataBound();
			RequestSync();
		}

		// The active row follows the data source's current position (BindingSource, or the form's binding context)
		// and moves it in turn, as the code reads the current item from the BindingSource.
		private void HookCurrency()
		{
			if (currency != null) currency.PositionChanged -= OnCurrencyPositionChanged;
			currency = null;
			if (!SyncWithCurrencyManager || dataSource == null) return;
			try
			{
				if (dataSource is BindingSource bs && dataMember.Length == 0) currency = bs.CurrencyManager;
				else if (BindingContext != null) currency = BindingContext[dataSource, dataMember] as CurrencyManager;
			}
			catch (ArgumentException) { currency = null; }
			if (currency != null && !(dataSource is BindingSource && relationView == null) && !ReferenceEquals(currency.List, rows.source) &&
				!(currency.List is DataView a && rows.source is DataView b && a.Table == b.Table)) currency = null;
			if (currency == null) return;
			currency.PositionChanged += OnCurrencyPositionChanged;
			// A grid with no active row raises no activation as it binds: the current row becomes active, with its
			// events, when the code or the screen first asks for the active row, unless the code activates a row first.
			if (activeRow == null && this is UltraGrid) activationPending = true;
			else OnCurrencyPositionChanged(currency, EventArgs.Empty);
		}

		private void OnCurrencyPositionChanged(object sender, EventArgs e)
		{
			if (fromCurrency || currency == null) return;
			int pos = currency.Position;
			var row = pos < 0 || pos >= (rows.source?.Count ?? 0) ? null : rows.FindByKey(KeyOf(rows.source[pos]));
			if (row == null || row == activeRow) return;
			fromCurrency = true;
			try { ActiveRow = row; } finally { fromCurrency = false; }
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			if (dataSource != null && !(dataSource is BindingSource)) HookCurrency();
		}

		private void BindBand(UltraGridBand band, IList list, PropertyDescriptorCollection props, bool hideNew, PropertyDescriptor[] chain)
		{
			var seen = new HashSet<UltraGridColumn>();
			foreach (PropertyDescriptor p in props)
			{
				// A byte[] field (an image or a stored file) is a column, not a child band.
				if (p.PropertyType != typeof(byte[]) && (typeof(IList).IsAssignableFrom(p.PropertyType) || typeof(IListSource).IsAssignableFrom(p.PropertyType)))
				{
					if (chain.Length >= 4 || chain.Length + 1 >= layout.MaxBandDepth) continue;
					var child = layout.GetBand(p.Name, false);
					if (child != null && child.ParentBand != band) child = null;
					if (child == null) { child = new UltraGridBand(p.Name, layout, band); layout.Bands.Add(child); }
					child.listProperty = p;
					var sub = chain.Concat(new[] { p }).ToArray();
					PropertyDescriptorCollection childProps;
					try { childProps = ListBindingHelper.GetListItemProperties(list, sub); }
					catch (Exception) { childProps = new PropertyDescriptorCollection(null); }
					BindBand(child, list, childProps, hideNew, sub);
					continue;
				}
				var col = band.Columns.Find(p.Name);
				if (col == null) { col = new UltraGridColumn(p.Name); col.Hidden = hideNew; band.Columns.AddCore(col); }
				col.property = p;
				seen.Add(col);
			}
			foreach (var c in band.Columns.ToList())
				if (c.property != null && !seen.Contains(c)) band.Columns.Remove(c);
		}

		// The field names the band was bound to: a child list that follows its parent's current row reports a
		// metadata change with the same fields, which keeps its layout and only takes the new rows.
		private string boundFields;
		private static string FieldNames(PropertyDescriptorCollection props) => string.Join("|", props.Cast<PropertyDescriptor>().Select(p => p.Name));

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged && e.PropertyDescriptor == null
				&& FieldNames(ListBindingHelper.GetListItemProperties(notifying)) == boundFields)
				e = new ListChangedEventArgs(ListChangedType.Reset, -1);
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemChanged:
					if (e.NewIndex >= 0 && e.NewIndex < notifying.Count)
					{
						var row = rows.FindByKey(KeyOf(notifying[e.NewIndex]));
						if (row != null) { row.ListObject = notifying[e.NewIndex]; FireInitializeRow(row, true); }
						else rows.Sync(false);
					}
					break;
				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorDeleted:
				case ListChangedType.PropertyDescriptorChanged:
					Bind();
					return;
				default:
					rows.Sync(false);
					if (activeRow != null && activeRow.detached) activeRow = null;
					break;
			}
			RequestSync();
		}

		internal void FireInitializeRow(UltraGridRow row, bool reInitialize)
		{
			if (row.initializing || row.detached) return;
			row.initializing = true;
			row.initCount++;
			try { OnInitializeRow(new InitializeRowEventArgs(row, reInitialize)); }
			finally { row.initializing = false; }
		}

		internal void FireAfterRowInsert(UltraGridRow row) => OnAfterRowInsert(new RowEventArgs(row));
		internal virtual void FireBeforeRowInsert(BeforeRowInsertEventArgs e) { }
		internal virtual void CellSet(UltraGridCell cell) { }
		internal virtual void EndOpenEdit(UltraGridRow row) { }
		internal virtual void DropOpenEdit(UltraGridRow row, UltraGridCell cell) { }
		internal virtual UltraGridRow AddRowFrom(UltraGridCell cell) => cell.Row.ParentCollection.AddNewRow();

		// ---- cells and rows ----
		internal bool SetCellValue(UltraGridCell cell, object value)
		{
			if (cell.Row.IsTemplateAddRow)
			{
				// A value typed into the add-row makes a new item in the list, which takes the value.
				var added = AddRowFrom(cell);
				return added != null && SetCellValue(added.Cells[cell.Column], value);
			}
			var before = new BeforeCellUpdateEventArgs(cell, value);
			OnBeforeCellUpdate(before);
			if (before.Cancel) { OnAfterCellCancelUpdate(new CellEventArgs(cell)); return false; }
			int inits = cell.Row.initCount;
			try { cell.WriteThrough(before.NewValue); }
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException || ex is NoNullAllowedException)
			{
				var err = new CellDataErrorEventArgs(false);
				OnCellDataError(err);
				if (err.RaiseErrorEvent) OnError(new ErrorEventArgs(ex.Message, ErrorType.Data, ex));
				return false;
			}
			// A list that does not report its changes still gets the row's InitializeRow, as a DataView's change does.
			if (cell.Row.initCount == inits) FireInitializeRow(cell.Row, true);
			// The open editor takes the value first: AfterCellUpdate's handlers read the cell's Text, the editor's while it is open.
			CellSet(cell);
			OnAfterCellUpdate(new CellEventArgs(cell));
			RequestSync();
			return true;
		}

		internal bool UpdateRow(UltraGridRow row)
		{
			if (row == null || !row.DataChanged) return true;
			var e = new CancelableRowEventArgs(row);
			OnBeforeRowUpdate(e);
			if (e.Cancel) return false;
			if (row.ListObject is IEditableObject eo) eo.EndEdit();
			row.DataChanged = false;
			row.IsAddRowCore = row.AddedUnmodified = false;
			foreach (UltraGridCell c in row.Cells) c.ClearOriginal();
			OnAfterRowUpdate(new RowEventArgs(row));
			return true;
		}

		// A new row is taken back also where none of its cells was written: it leaves the list, and the template add
		// row it was typed in is active again, in the same column.
		internal void CancelRowUpdate(UltraGridRow row)
		{
			if (row == null || !row.DataChanged && !row.IsAddRow) return;
			var col = activeCell?.Row == row ? activeCell.Column : null;
			DropOpenEdit(row, null);
			foreach (UltraGridCell c in row.Cells) c.RestoreOriginal();
			if (row.ListObject is IEditableObject eo) eo.CancelEdit();
			row.DataChanged = false;
			OnAfterRowCancelUpdate(new RowEventArgs(row));
			if (row.detached && row.ParentCollection.TemplateAddRow is UltraGridRow add) { ActiveRow = add; if (col != null) ActiveCell = add.Cells[col]; }
			RequestSync();
		}

		// Deletes rows from the bound list, after BeforeRowsDeleted (which may cancel) and with the prompt if asked.
		internal bool DeleteRows(UltraGridRow[] toDelete, bool displayPrompt)
		{
			if (toDelete.Length == 0) return false;
			var e = new BeforeRowsDeletedEventArgs(toDelete, displayPrompt && layout.ShowDeleteRowsPrompt);
			OnBeforeRowsDeleted(e);
			if (e.Cancel) return false;
			if (e.DisplayPromptMsg && !PromptDelete(toDelete.Length)) return false;
			foreach (var r in toDelete) Drop(r);
			OnAfterRowsDeleted(EventArgs.Empty);
			RequestSync();
			return true;
		}

		// An add-row added from the template add row and left unmodified by the user is not committed: it leaves the list as
		// another row is activated or added. A row committed (Update) is no add-row any more.
		internal void DropUnmodified()
		{
			if (activeRow == null || !activeRow.AddedUnmodified) return;
			fromCurrency = true;
			try { Drop(activeRow); } finally { fromCurrency = false; }
		}

		// A row's item taken out of the bound list.
		private static void Drop(UltraGridRow r)
		{
			var list = r.ParentCollection.source;
			if (r.ListObject is DataRowView drv) drv.Delete();
			else if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(r.ListObject);
			r.ParentCollection.RemoveRow(r);
		}

		protected virtual bool PromptDelete(int count) =>
			!Environment.UserInteractive || !IsHandleCreated ||
			MessageBox.Show(this, $"You have selected {count} row(s) for deletion.\nDelete them?", "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

		public void DeleteSelectedRows() => DeleteSelectedRows(true);
		public void DeleteSelectedRows(bool displayPrompt) => DeleteRows(Selected.Rows.ToArray(), displayPrompt);

		internal void OnRowDetached(UltraGridRow row)
		{
			if (activeRow == row) { activeRow = null; activeCell = null; }
		}

		public virtual UltraGridRow ActiveRow
		{
			get
			{
				if (activationPending) { activationPending = false; OnCurrencyPositionChanged(currency, EventArgs.Empty); }
				return activeRow;
			}
			set
			{
				// The grid shows no filter row: activating it (or a cell of it) leaves the active row as it is.
				if (value is UltraGridFilterRow) return;
				activationPending = false;
				if (value == activeRow) return;
				if (activeRow != null)
				{
					var ce = new CancelEventArgs();
					OnBeforeRowDeactivate(ce);
					if (ce.Cancel) return;
					if (activeRow?.AddedUnmodified == true) DropUnmodified();
					else UpdateRow(activeRow);
				}
				// The template add row becomes a row of the list, activated with its events, as a click lands on it or a value is
				// typed into it; a row added so is the data source's current item already as its activation begins, and the active
				// row while the bound controls take its values (as the template add row it came from is).
				bool events = value != null && !value.IsTemplateAddRow;
				if (events && value.IsAddRow && currency != null && !fromCurrency && value.ListIndex < currency.Count)
				{
					var was = activeRow;
					fromCurrency = true; activeRow = value;
					try { currency.Position = value.ListIndex; } finally { fromCurrency = false; activeRow = was; }
				}
				if (events) OnBeforeRowActivate(new RowEventArgs(value));
				activeRow = value;
				if (activeCell != null && activeCell.Row != value) activeCell = null;
				OnActiveRowChanged();
				// The template add row is no item of the list: the data source's current item stays where it is.
				if (value != null && currency != null && !fromCurrency && value.ParentRow == null && value.ListIndex >= 0 && value.ListIndex < currency.Count && currency.Position != value.ListIndex)
				{
					fromCurrency = true;
					try { currency.Position = value.ListIndex; } finally { fromCurrency = false; }
				}
				if (events) OnAfterRowActivate(EventArgs.Empty);
				ActiveRowChanged?.Invoke(this, EventArgs.Empty);
				RequestSync();
			}
		}
		// Raised as any row (the template add row too) has become the active row: the row edit template follows it.
		internal event EventHandler ActiveRowChanged;

		public virtual UltraGridCell ActiveCell
		{
			get => activeCell;
			set
			{
				if (value == activeCell || value?.Row is UltraGridFilterRow) return;
				if (activeCell != null) { var de = new CancelEventArgs(); OnBeforeCellDeactivate(de); if (de.Cancel) return; }
				if (value != null)
				{
					var ce = new CancelableCellEventArgs(value);
					OnBeforeCellActivate(ce);
					if (ce.Cancel) return;
					ActiveRow = value.Row;
					if (activeRow != value.Row) return;
					// A cell of the row that a handler of its activation entered gives way to this one, the edit open on it ended.
					if (activeCell != null && activeCell != value) EndOpenEdit(activeRow);
				}
				activeCell = value;
				if (value != null) OnAfterCellActivate(EventArgs.Empty);
				RequestSync();
			}
		}

		protected virtual void OnActiveRowChanged() { }
		protected virtual void OnDataBound() { }

		public void UpdateData()
		{
			// Each row edited so far is committed once, the active row first, its open cell edit ended.
			EndOpenEdit(null);
			var edited = rows.Where(r => r.DataChanged && r != activeRow).ToList();
			if (activeRow != null) UpdateRow(activeRow);
			foreach (var r in edited) UpdateRow(r);
		}

		public void BeginUpdate() => updateDepth++;
		public void EndUpdate() => EndUpdate(true);
		public void EndUpdate(bool invalidate) { if (updateDepth > 0) updateDepth--; if (updateDepth == 0) RequestSync(); }
		public void BeginInit() { }
		public void EndInit() { }

		internal void ApplyFiltersAndSort() { rows.ApplyFilterAndSort(); RequestSync(); }
		internal virtual void OnSortChanged(UltraGridBand band) { rows.ApplyFilterAndSort(); RequestSync(); }

		// Display: the grid and combo show the rows on the next idle moment once they have a window.
		internal void RequestSync()
		{
			if (updateDepth > 0 || syncPending || !IsHandleCreated || IsDisposed) return;
			syncPending = true;
			BeginInvoke((MethodInvoker)(() => { syncPending = false; if (!IsDisposed) SyncView(); }));
		}
		protected virtual void SyncView() { }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (bindPending) Bind(); SyncView(); }

		private UltraGridUIElement rootElement;
		internal UltraGridUIElement CreateUIElement()
		{
			if (rootElement == null) { rootElement = new UltraGridUIElement(null) { Context = this }; rootElement.Control = this; rootElement.grid = this; }
			rootElement.Rect = ClientRectangle;
			return rootElement;
		}
		// The element under a point (rows, cells, headers as the shown view has them); null outside the data.
		internal virtual UIElement HitTest(System.Drawing.Point point) => null;
		protected void RaiseMouseEnterElement(UIElement element) => MouseEnterElement?.Invoke(this, new UIElementEventArgs(element));
		protected void RaiseMouseLeaveElement(UIElement element) => MouseLeaveElement?.Invoke(this, new UIElementEventArgs(element));
		


		// ---- event raisers ----
		protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) { if (EventManager.IsEnabled(GridEventIds.InitializeLayout)) InitializeLayout?.Invoke(this, e); }
		protected virtual void OnInitializeRow(InitializeRowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.InitializeRow)) InitializeRow?.Invoke(this, e); }
		protected virtual void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e) { if (EventManager.IsEnabled(GridEventIds.BeforeCellUpdate)) BeforeCellUpdate?.Invoke(this, e); }
		protected virtual void OnAfterCellUpdate(CellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterCellUpdate)) AfterCellUpdate?.Invoke(this, e); }
		protected virtual void OnAfterCellCancelUpdate(CellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterCellCancelUpdate)) AfterCellCancelUpdate?.Invoke(this, e); }
		protected virtual void OnBeforeRowUpdate(CancelableRowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.BeforeRowUpdate)) BeforeRowUpdate?.Invoke(this, e); }
		protected virtual void OnAfterRowUpdate(RowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterRowUpdate)) AfterRowUpdate?.Invoke(this, e); }
		protected virtual void OnAfterRowCancelUpdate(RowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterRowCancelUpdate)) AfterRowCancelUpdate?.Invoke(this, e); }
		protected virtual void OnAfterRowInsert(RowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterRowInsert)) AfterRowInsert?.Invoke(this, e); }
		protected virtual void OnBeforeRowsDeleted(BeforeRowsDeletedEventArgs e) { if (EventManager.IsEnabled(GridEventIds.BeforeRowsDeleted)) BeforeRowsDeleted?.Invoke(this, e); }
		protected virtual void OnAfterRowsDeleted(EventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterRowsDeleted)) AfterRowsDeleted?.Invoke(this, e); }
		protected virtual void OnBeforeRowActivate(RowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.BeforeRowActivate)) BeforeRowActivate?.Invoke(this, e); }
		protected virtual void OnAfterRowActivate(EventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterRowActivate)) AfterRowActivate?.Invoke(this, e); }
		protected virtual void OnBeforeRowDeactivate(CancelEventArgs e) { if (EventManager.IsEnabled(GridEventIds.BeforeRowDeactivate)) BeforeRowDeactivate?.Invoke(this, e); }
		protected virtual void OnBeforeCellActivate(CancelableCellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.BeforeCellActivate)) BeforeCellActivate?.Invoke(this, e); }
		protected virtual void OnAfterCellActivate(EventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterCellActivate)) AfterCellActivate?.Invoke(this, e); }
		protected virtual void OnBeforeCellDeactivate(CancelEventArgs e) => BeforeCellDeactivate?.Invoke(this, e);
		protected virtual void OnCellDataError(CellDataErrorEventArgs e) { }
		protected virtual void OnError(ErrorEventArgs e) => Error?.Invoke(this, e);

		// ---- focus ----
		// A grid that shows its rows through a control of its own (ControlStyles.ContainerControl) is, as in the library,
		// the one control that takes the focus: Windows Forms selects that control, or a cell's editor in it, through
		// the grid, which leaves the grid as its form's ActiveControl (with the grid's Enter, Leave and validation) and
		// hands the focus on to it; the focus given to the grid itself goes on to the control that had it last.
		private Control focusedInside;
		Control IContainerControl.ActiveControl
		{
			get => focusedInside;
			set
			{
				var was = focusedInside;
				focusedInside = value;
				if (Parent?.GetContainerControl() is IContainerControl outer && !IsActiveOf(outer))
				{
					outer.ActiveControl = this;
					// A control that failed its validation keeps the focus.
					if (!IsActiveOf(outer)) { focusedInside = was; return; }
				}
				if (value != null && !value.Focused) value.Focus();
			}
		}
		bool IContainerControl.ActivateControl(Control active) { ((IContainerControl)this).ActiveControl = active; return focusedInside == active; }

		// The grid is the innermost active control of its form (or outer container), through the nested containers' own.
		private bool IsActiveOf(IContainerControl outer)
		{
			Control active = (FindForm() ?? outer as Control as ContainerControl)?.ActiveControl;
			while (active is ContainerControl c && c.ActiveControl != null) active = c.ActiveControl;
			return active == this;
		}

		// Mono raises Leave up from a form's active control also as the form, or its MDI parent, is activated again (after a
		// modal dialog), with the focus staying where it was: the focus moves on only where the form, or a container in it
		// beside the grid, now holds another active control (Mono clears a container's own as the focus leaves it).
		internal bool FocusMovesOn()
		{
			IEnumerable<ContainerControl> Inner(Control c) => c.Controls.Cast<Control>().SelectMany(x => (x is ContainerControl cc ? new[] { cc } : new ContainerControl[0]).Concat(Inner(x)));
			var form = FindForm();
			return form == null || !IsActiveOf(form) || Inner(form).Any(c => c.ActiveControl != null && !c.Contains(this));
		}

		protected override void Select(bool directed, bool forward)
		{
			if (!GetStyle(ControlStyles.ContainerControl)) base.Select(directed, forward);
			else if (Parent?.GetContainerControl() is IContainerControl outer) outer.ActiveControl = this;
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_SETFOCUS = 7;
			var to = m.Msg != WM_SETFOCUS || !GetStyle(ControlStyles.ContainerControl) ? null :
				focusedInside != null && Contains(focusedInside) && focusedInside.CanFocus ? focusedInside : Controls.Count > 0 ? Controls[0] : null;
			if (to != null) to.Focus();
			else base.WndProc(ref m);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && notifying != null) { notifying.ListChanged -= OnListChanged; notifying = null; }
			if (disposing && currency != null) { currency.PositionChanged -= OnCurrencyPositionChanged; currency = null; }
			base.Dispose(disposing);
		}
	}

	// Lets the code switch the grid's events off and on (a disabled event is not raised).
	public class GridEventManager : Infragistics.Shared.EventManagerBase
	{
		private readonly UltraGridBase grid;
		private readonly HashSet<GridEventIds> disabled = new HashSet<GridEventIds>();
		internal GridEventManager(UltraGridBase grid) { this.grid = grid; }
		public void SetEnabled(GridEventIds id, bool enabled) { if (enabled) disabled.Remove(id); else disabled.Add(id); }
		public bool IsEnabled(GridEventIds id) =>
			AllEventsEnabled && !disabled.Contains(id);
		public bool InProgress(GridEventIds id) => false;
	}

	public enum GridEventIds
	{
		InitializeLayout, InitializeRow, AfterCellUpdate, BeforeCellUpdate, CellChange, AfterRowActivate, BeforeRowActivate,
		AfterRowUpdate, BeforeRowUpdate, AfterSelectChange, BeforeSelectChange, ClickCell, DoubleClickRow, DoubleClickCell,
		AfterRowInsert, BeforeRowsDeleted, AfterRowsDeleted, AfterCellActivate, BeforeCellActivate, AfterCellListCloseUp,
		CellListSelect, AfterExitEditMode, BeforeExitEditMode, AfterEnterEditMode, BeforeEnterEditMode, AfterSortChange,
		BeforeSortChange, AfterRowFilterChanged, BeforeRowFilterChanged, ClickCellButton, AfterCellCancelUpdate, AfterRowCancelUpdate,
		InitializeTemplateAddRow, BeforeRowDeactivate, RowSelected, ValueChanged, AfterColPosChanged, SummaryValueChanged,
		RowUpdating, CellDataChanged, CellChangingInformActiveCell
	}

	// The "Value" column of a list of strings or numbers: the item itself, read-only.
	internal sealed class ItemValueDescriptor : PropertyDescriptor
	{
		private readonly Type type;
		internal ItemValueDescriptor(Type type) : base("Value", null) { this.type = type; }
		public override Type ComponentType => typeof(object);
		public override Type PropertyType => type;
		public override bool IsReadOnly => true;
		public override object GetValue(object component) => component;
		public override void SetValue(object component, object value) => throw new NotSupportedException("The items of the list are read-only.");
		public override bool CanResetValue(object component) => false;
		public override void ResetValue(object component) { }
		public override bool ShouldSerializeValue(object component) => false;
	}
}
