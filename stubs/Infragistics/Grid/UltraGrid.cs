// Stand-in for the Infragistics grid library: the grid control. It shows band 0 of its data in a hosted
// DataGridView (virtual mode, fed from the grid's own rows and columns) and turns the user's clicks, edits,
// selections and deletions into the grid's events and data changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	[ToolboxItem(true)]
	public class UltraGrid : UltraGridBase
	{
		private readonly DataGridView view;
		private List<UltraGridColumn> viewColumns = new List<UltraGridColumn>();
		private List<UltraGridRow> viewRows = new List<UltraGridRow>();
		private bool syncing, resyncAfterEdit, userInput, pushing, fetching;
		private object opened; // the text the open editor opened with

		public UltraGrid()
		{
			view = new GridView
			{
				Dock = DockStyle.Fill, VirtualMode = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
				AllowUserToDeleteRows = true, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
			};
			// The view asks for the cell's own value (also to fill a cell's editor as it opens), not the text being typed.
			view.CellValueNeeded += (s, e) => e.Value = CellAt(e.RowIndex, e.ColumnIndex) is UltraGridCell c ? Shown(c) : null;
			view.CellValuePushed += (s, e) =>
			{
				// The edit is being committed: the cell's update events that end the edit again do not commit it twice.
				if (pushing) return;
				pushing = true;
				try { PushValue(e); } finally { pushing = false; }
			};
			void PushValue(DataGridViewCellValueEventArgs e)
			{
				if (!(CellAt(e.RowIndex, e.ColumnIndex) is UltraGridCell c) || Equals(e.Value, opened)) return; // an edit ended with the text it opened with writes nothing
				var vl = c.ValueList ?? c.Column.ValueList;
				object v = e.Value;
				// A drop-down list takes the item that the text typed begins (ignoring case); a text that begins none leaves the cell as it was.
				if (vl != null && v is string text && (v = vl.GetValue(text) ?? (c.StyleResolved == ColumnStyle.DropDownList && text.Length > 0 ? Begun(vl, text) : text)) == null) { if (vl is UltraCombo held) held.Value = c.Value; return; }
				// A combo that is the cell's list is its drop-down: the value picked in the cell is the combo's value.
				if (vl is UltraCombo combo) combo.Value = v;
				c.Value = v;
			}
			view.CellClick += (s, e) =>
			{
				if (syncing || e.RowIndex < 0) return;
				var c = CellOrAddAt(e.RowIndex, Math.Max(0, e.ColumnIndex));
				if (c == null) return;
				// A click on a cell of the template add row adds its item to the list at once: the new row, the list's current
				// item, is the row clicked, unmodified until the user types into it.
				if (c.Row.IsTemplateAddRow && AddAllowed() && AddEdited(c.Column) is UltraGridRow added) { added.AddedUnmodified = true; c = added.Cells[c.Column]; }
				// The cell that the button's down made the current cell was activated then (or refused it, or a handler moved on
				// from it), as in the library: the click activates only a cell that was the current cell already.
				else if (!((GridView)view).Moved) ActiveCell = c;
				OnClickCell(new ClickCellEventArgs(c));
				if (c.Column.Style == ColumnStyle.Button || c.Column.Style == ColumnStyle.EditButton) OnClickCellButton(new CellEventArgs(c));
			};
			view.CellDoubleClick += (s, e) =>
			{
				if (e.RowIndex < 0 || e.RowIndex >= viewRows.Count) { if (e.RowIndex < 0 && e.ColumnIndex >= 0 && e.ColumnIndex < viewColumns.Count) OnDoubleClickHeader(new DoubleClickHeaderEventArgs(viewColumns[e.ColumnIndex].Header)); return; }
				// The row double-clicked is the one its events and its template get, also where a handler rebinds the grid.
				var row = viewRows[e.RowIndex]; var c = CellAt(e.RowIndex, Math.Max(0, e.ColumnIndex));
				if (c != null) OnDoubleClickCell(new DoubleClickCellEventArgs(c));
				OnDoubleClickRow(new DoubleClickRowEventArgs(row, e.ColumnIndex < 0 ? RowArea.RowSelectorArea : RowArea.Cells));
				TemplateOn(e.ColumnIndex < 0 ? RowEditTemplateUIType.OnDoubleClickRowSelector | RowEditTemplateUIType.OnDoubleClickRow : RowEditTemplateUIType.OnDoubleClickRow, row);
			};
			// Each change of the text being typed raises CellChange; the cell's Text reads the typed text meanwhile. A row
			// typed into the new row at the bottom is an item of the list from the first change of the text.
			EventHandler typed = (s, e) =>
			{
				if (syncing || view.CurrentCell == null) return;
				if (ActiveRow != null) ActiveRow.AddedUnmodified = false;
				if (view.CurrentCell.RowIndex == viewRows.Count && view.CurrentCell.ColumnIndex < viewColumns.Count && AddAllowed())
				{
					AddEdited(viewColumns[view.CurrentCell.ColumnIndex]);
				}
				if (!(CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex) is UltraGridCell c)) return;
				if (ListCombo(c) is UltraCombo combo && view.EditingControl != null) combo.Text = view.EditingControl.Text;
				OnCellChange(new CellEventArgs(c));
			};
			view.EditingControlShowing += (s, e) => { e.Control.TextChanged -= typed; e.Control.TextChanged += typed; };
			view.CurrentCellDirtyStateChanged += (s, e) => { if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell) typed(s, e); };
			view.CellBeginEdit += (s, e) =>
			{
				var c = CellAt(e.RowIndex, e.ColumnIndex);
				// A click on the current cell opens its editor only where the cell's click action edits.
				if (((GridView)view).Clicking && !ClickEdits(CellOrAddAt(e.RowIndex, e.ColumnIndex)?.Column)) { e.Cancel = true; return; }
				// Entering a cell of a row (the add row too) shows the band's row edit template instead, where the band shows it so.
				if (TemplateOn(RowEditTemplateUIType.OnEnterEditMode, CellOrAddAt(e.RowIndex, e.ColumnIndex)?.Row)) { e.Cancel = true; return; }
				if (c == null && e.RowIndex == viewRows.Count && e.ColumnIndex < viewColumns.Count && AddAllowed() && !viewColumns[e.ColumnIndex].IsReadOnly) { InEditMode = true; opened = null; return; }
				if (c == null || c.IsReadOnly || c.Row.Activation == Activation.NoEdit || c.Row.Activation == Activation.Disabled) { e.Cancel = true; return; }
				var be = new CancelEventArgs(); BeforeEnterEditMode?.Invoke(this, be);
				if (be.Cancel) { e.Cancel = true; return; }
				InEditMode = true; opened = Shown(c); AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
			};
			view.CurrentCellChanged += (s, e) =>
			{
				if (syncing || view.CurrentCell == null) return;
				// The arrows and Home move along the template add row, its cell active, as along any row.
				var c = ActiveCell?.Row.IsTemplateAddRow == true ? CellOrAddAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex) : CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
				if (c != null && c != ActiveCell) ActiveCell = c;
			};
			view.CellFormatting += (s, e) =>
			{
				var c = CellAt(e.RowIndex, e.ColumnIndex);
				if (c == null) return;
				Color back = FirstColor(c.Appearance.BackColor, c.Row.Appearance.BackColor, c.Column.CellAppearance.BackColor);
				Color fore = FirstColor(c.Appearance.ForeColor, c.Row.Appearance.ForeColor, c.Column.CellAppearance.ForeColor);
				if (!back.IsEmpty) e.CellStyle.BackColor = back;
				if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
				var align = c.Appearance.TextHAlign != HAlign.Default ? c.Appearance.TextHAlign : c.Column.CellAppearance.TextHAlign;
				if (align == HAlign.Right) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				else if (align == HAlign.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			};
			view.CellEndEdit += (s, e) => { InEditMode = false; AfterExitEditMode?.Invoke(this, EventArgs.Empty); if (resyncAfterEdit) { resyncAfterEdit = false; RequestSync(); } };
			view.CancelRowEdit += (s, e) => { if (ActiveRow != null && ActiveRow.IsAddRow) ActiveRow.CancelUpdate(); };
			view.SelectionChanged += (s, e) => SelectionFromView();
			// Rows are selected by the user or the code, not by becoming the current row: the view's selection of
			// its current row (as it takes a current cell when bound or shown) is taken only from mouse and keys.
			view.MouseDown += (s, e) => userInput = true; view.MouseUp += (s, e) => userInput = false;
			view.PreviewKeyDown += (s, e) => userInput = true; view.KeyUp += (s, e) => userInput = false;
			view.ColumnHeaderMouseClick += (s, e) => HeaderClicked(e.ColumnIndex);
			view.UserDeletingRow += (s, e) => { e.Cancel = true; BeginInvoke((MethodInvoker)(() => DeleteSelectedRows(true))); };
			view.Scroll += (s, e) =>
			{
				if (e.ScrollOrientation != ScrollOrientation.VerticalScroll) return;
				ActiveRowScrollRegion.Scrolled(view.FirstDisplayedScrollingRowIndex);
				AfterRowRegionScroll?.Invoke(this, new RowScrollRegionEventArgs(ActiveRowScrollRegion));
			};
			// Enter on a row that is not in edit moves no row (Mono's view would move down; the mappings decide other moves).
			view.KeyDown += (s, e) => { ((GridView)view).Keyed(e); e.Handled |= e.KeyCode == Keys.Enter && !view.IsCurrentCellInEditMode; };
			((GridView)view).Keyed = e =>
			{
				OnKeyDown(e);
				if (e.Handled) return;
				var special = (e.Shift ? SpecialKeys.Shift : 0) | (e.Control ? SpecialKeys.Ctrl : 0) | (e.Alt ? SpecialKeys.Alt : 0);
				var m = KeyActionMappings.Find(e.KeyCode, CurrentState, special);
				if (m != null) { e.Handled = true; PerformAction(m.ActionCode, e.Shift, e.Control); }
				// Tab left unhandled moves to the next (Shift: previous) cell that is a tab stop, whose editor opens if one was open.
				else if (e.KeyCode == Keys.Tab && !e.Control && ActiveCell != null)
				{
					bool edit = InEditMode;
					if ((e.Handled = PerformAction(e.Shift ? UltraGridAction.PrevCellByTab : UltraGridAction.NextCellByTab)) && edit) PerformAction(UltraGridAction.EnterEditMode);
				}
			};
			view.KeyUp += (s, e) => OnKeyUp(e);
			view.KeyPress += (s, e) => OnKeyPress(e);
			view.MouseDown += (s, e) => OnMouseDown(e);
			// A click on a row's selector makes that row the active row, the active column kept, before the view selects it, as
			// a click on a cell does (Mono's view moves its current cell only for a cell).
			view.MouseDown += (s, e) => { var hit = view.HitTest(e.X, e.Y); if (hit.Type == DataGridViewHitTestType.RowHeader && hit.RowIndex < viewRows.Count && view.EndEdit()) { MoveTo(viewRows[hit.RowIndex]); SyncView(); } };
			view.MouseMove += (s, e) => { TrackMouse(e.Location); OnMouseMove(e); };
			view.MouseUp += (s, e) => OnMouseUp(e);
			view.MouseClick += (s, e) => OnMouseClick(e);
			view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			// The grid's DoubleClick comes after the DoubleClickRow of a row double-clicked (the view raises its cell's after it).
			view.DoubleClick += (s, e) => BeginInvoke((MethodInvoker)(() => OnDoubleClick(e)));
			view.Click += (s, e) => OnClick(e);
			Controls.Add(view);
			SetStyle(ControlStyles.ContainerControl, true); // the grid takes the focus for its view (UltraGridBase)
			ActiveRowScrollRegion.rowAt = i => Rows.GetRowAtVisibleIndex(i);
			ActiveRowScrollRegion.scrollTo = i => { if (IsHandleCreated && i < view.RowCount) try { view.FirstDisplayedScrollingRowIndex = i; } catch (InvalidOperationException) { } };
		}

		private bool inEdit;
		// A cell entering edit mode clears the selected rows, as in the library.
		public bool InEditMode { get => inEdit; internal set { inEdit = value; if (!value && ActiveCell != null) ActiveCell.DroppedDown = false; if (value && Selected.Rows.Count > 0) Selected.Rows.ClearCore(); } }
		internal string EditText => InEditMode && !fetching && view.EditingControl != null ? view.EditingControl.Text : null;
		// The cell's editor holds a text other than the cell's own.
		internal bool EditChanged(UltraGridCell c) => ActiveCell == c && EditText is string text && !Equals(text, Shown(c));
		// The cell's value as the grid shows it, not its editor's text.
		private object Shown(UltraGridCell c) { fetching = true; try { return DisplayValue(c); } finally { fetching = false; } }

		// The view takes Enter, Tab and Esc as dialog keys, and a cell's editor takes every key before the view, so
		// that they raise no KeyDown of the grid: here these keys and every key typed in a cell's editor raise its KeyDown
		// first, and only a key that KeyDown left unhandled gets the view's (or the editor's) processing, as in the library.
		// As in Windows Forms, a key that KeyDown handled still types its character (only SuppressKeyPress stops that): it
		// goes on to the editor it was typed in, which skips its own handling of the key. Where KeyDown ended and opened the
		// edit again, that editor is gone (Mono's view makes a new one) and the character goes to the editor that has the focus.
		private sealed class GridView : DataGridView
		{
			internal Action<KeyEventArgs> Keyed;
			private Keys raised, typed;
			private static bool GridKey(Keys k) => Array.IndexOf(new[] { Keys.Enter, Keys.Tab, Keys.Escape, Keys.Left, Keys.Right, Keys.Up, Keys.Down }, k & Keys.KeyCode) >= 0;
			// The library raises KeyDown as the key's message is handled, where an exception that a handler lets out goes to
			// Application.ThreadException and the key is spent; from the key's pre-processing, where this runs, Mono hands it to none.
			private KeyEventArgs Raise(Keys keyData)
			{
				raised = keyData; var e = new KeyEventArgs(keyData);
				try { Keyed(e); } catch (Exception ex) { e.SuppressKeyPress = true; Application.OnThreadException(ex); }
				return e;
			}
			protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
			{
				raised = typed = Keys.None;
				if (EditingControl == null || !EditingControl.ContainsFocus || !(Raise(keyData) is KeyEventArgs e && e.Handled)) return base.ProcessCmdKey(ref msg, keyData);
				if (e.SuppressKeyPress || GridKey(keyData) || EditingControl?.ContainsFocus != true) return true;
				if (EditingControl.Handle == msg.HWnd) typed = keyData;
				else if (EditingControl is TextBoxBase box && CharOf(keyData) is string ch) box.SelectedText = ch;
				return typed == Keys.None;
			}
			// The character a key types: letters, digits and the signs of numbers and dates.
			private static string CharOf(Keys k)
			{
				Keys c = k & Keys.KeyCode; bool shift = (k & Keys.Shift) != 0;
				if ((k & (Keys.Control | Keys.Alt)) != 0) return null;
				if (c >= Keys.A && c <= Keys.Z) return shift ? c.ToString() : c.ToString().ToLowerInvariant();
				if (c >= Keys.NumPad0 && c <= Keys.NumPad9 || c >= Keys.D0 && c <= Keys.D9 && !shift) return (c - (c >= Keys.NumPad0 ? Keys.NumPad0 : Keys.D0)).ToString();
				int i = Array.IndexOf(new[] { Keys.Space, Keys.OemMinus, Keys.Subtract, Keys.OemPeriod, Keys.Oemcomma, Keys.Add }, c);
				return i < 0 || shift && i > 0 ? null : " --.,+"[i].ToString();
			}
			protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
			{
				e.Control.KeyDown -= TypedKeyDown; e.Control.KeyDown += TypedKeyDown;
				base.OnEditingControlShowing(e);
			}
			private void TypedKeyDown(object sender, KeyEventArgs e) { if (e.KeyData == typed) e.Handled = true; typed = Keys.None; }
			// Esc that takes back the open edit ends it with CellEndEdit, as in .NET (Mono's view raises none), and the focus
			// stays in the grid as its editor closes (Mono's view leaves it nowhere).
			protected override bool ProcessDialogKey(Keys keyData)
			{
				if (raised != keyData && GridKey(keyData) && Raise(keyData).Handled) return true;
				bool open = keyData == Keys.Escape && EditingControl?.ContainsFocus == true;
				bool done = base.ProcessDialogKey(keyData);
				if (open && !IsCurrentCellInEditMode && CurrentCell != null) { OnCellEndEdit(new DataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex)); Focus(); }
				return done;
			}
			protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.Handled || base.ProcessDataGridViewKey(e);
			// Mono's view opens the editor of the current cell as it is clicked again (Clicking while it does). Moved: the
			// button's down being handled moved the current cell to the cell clicked (Mono raises CellClick after that).
			internal bool Clicking, Moved;
			protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
			{
				Clicking = throughMouseClick && CurrentCellAddress == new Point(columnIndex, rowIndex);
				if (throughMouseClick) Moved = !Clicking;
				try { return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick); } finally { Clicking = false; }
			}
			// Mono's view ends the open edit before it finds the cell clicked, and an edit ended on its new row moves it to a
			// next new row, scrolling a view that stands at its end: that edit ends first here, and the click goes to the row
			// that was under the mouse, where it now stands.
			protected override void OnMouseDown(MouseEventArgs e)
			{
				int row = HitTest(e.X, e.Y).RowIndex, top = row >= 0 ? GetRowDisplayRectangle(row, false).Top : 0;
				if (row >= 0 && IsCurrentCellInEditMode && CurrentCell.RowIndex == NewRowIndex && EndEdit() && GetRowDisplayRectangle(row, false) is Rectangle r && !r.IsEmpty)
					e = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y + r.Top - top, e.Delta);
				try { base.OnMouseDown(e); } finally { Moved = false; }
			}
		}

		// Activating a cell or row by code ends the edit open on another cell; the view then moves there. A combo that is
		// the cell's list is its editor: it holds the cell's value as the cell is entered, and follows the text typed in it.
		public override UltraGridCell ActiveCell { get => base.ActiveCell; set { EndEditFor(value?.Row, value); base.ActiveCell = value; if (value != null && value == ActiveCell && ListCombo(value) is UltraCombo combo) combo.Value = value.Value; } }
		private static UltraCombo ListCombo(UltraGridCell c) => (c.ValueList ?? c.Column.ValueList) as UltraCombo;
		private static object Begun(IValueList vl, string text) => vl is ValueList list ? list.ValueListItems.FirstOrDefault(i => i.DisplayText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))?.DataValue
			: vl is UltraDropDownBase dd ? dd.ValueOf(dd.FindRowBegun(text)) : null;
		// A drop-down list's open editor shows the item that the text typed begins, else the cell's own item (null).
		internal string EditShown(UltraGridCell c) => !(EditText is string text) || c.StyleResolved != ColumnStyle.DropDownList || text.Length == 0 || !((c.ValueList ?? c.Column.ValueList) is IValueList vl) ? EditText
			: (vl.GetValue(text) ?? Begun(vl, text)) is object v ? vl.GetText(v) : null;
		public override UltraGridRow ActiveRow { get => base.ActiveRow; set { EndEditFor(value, null); base.ActiveRow = value; } }
		private void EndEditFor(UltraGridRow row, UltraGridCell cell)
		{
			if (syncing || pushing || !InEditMode || !view.IsCurrentCellInEditMode) return;
			var editing = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
			if (editing == null ? row != null && row.IsTemplateAddRow && cell == null : editing.Row == row && (cell == null || cell == editing)) return;
			PerformAction(UltraGridAction.ExitEditMode);
		}
		// A value set on the add-row's active cell adds the row as typing into the cell does: the new row's cell stays
		// the active cell, its editor open, so that the typing goes on in it. The value that the code set is no change by the user.
		internal override UltraGridRow AddRowFrom(UltraGridCell cell)
		{
			if (cell != ActiveCell) return base.AddRowFrom(cell);
			var added = AddEdited(cell.Column);
			if (added != null) added.AddedUnmodified = true;
			return added;
		}
		private UltraGridRow AddEdited(UltraGridColumn col)
		{
			pushing = true;
			try { if (Rows.AddNewRow() is UltraGridRow added) { viewRows.Add(added); ActiveCell = added.Cells[col]; return added; } return null; }
			finally { pushing = false; }
		}
		// The open cell edit ends, its editor's text written, as the grid binds, commits its rows or updates the row edited.
		internal override void EndOpenEdit(UltraGridRow row) { if (InEditMode && !pushing && IsHandleCreated && view.IsCurrentCellInEditMode && (row == null || row == ActiveRow)) PerformAction(UltraGridAction.ExitEditMode); }
		// A row's or a cell's edits taken back (CancelUpdate) take the text of an editor open on it with them, unwritten; the focus stays on the grid.
		internal override void DropOpenEdit(UltraGridRow row, UltraGridCell cell)
		{
			if (!view.IsCurrentCellInEditMode || view.CurrentCell.RowIndex >= viewRows.Count || viewRows[view.CurrentCell.RowIndex] != row || cell != null && cell.Column != viewColumns[view.CurrentCell.ColumnIndex]) return;
			bool focused = view.EditingControl?.ContainsFocus == true;
			pushing = true;
			try { view.CancelEdit(); view.EndEdit(); } finally { pushing = false; }
			if (focused) view.Focus();
			if (InEditMode) { InEditMode = false; AfterExitEditMode?.Invoke(this, EventArgs.Empty); }
		}
		// A value that the code sets on the cell being edited is the editor's text, which ending the edit then keeps; an
		// editor whose whole text was selected (as it opens) has the new text selected, so that typing replaces it.
		internal override void CellSet(UltraGridCell c)
		{
			if (pushing || !InEditMode || view.EditingControl == null || CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex) != c) return;
			syncing = true;
			var box = view.EditingControl as TextBoxBase;
			bool all = box != null && box.SelectionLength == box.TextLength;
			try { view.EditingControl.Text = Convert.ToString(opened = Shown(c)); if (all) box.SelectAll(); } finally { syncing = false; }
		}
		public IUIElementDrawFilter DrawFilter { get; set; }
		public IUIElementCreationFilter CreationFilter { get; set; }
		public UltraGridPrintDocument PrintDocument { get; set; }
		public Infragistics.Win.UltraWinGrid.UltraGridState CurrentState =>
			(ActiveRow != null ? UltraGridState.Row | UltraGridState.HasActiveRow : 0) | (ActiveCell != null ? UltraGridState.Cell | UltraGridState.ActiveCell : 0) |
			(InEditMode ? UltraGridState.InEdit : 0) | (ActiveRow?.DataChanged == true ? UltraGridState.RowDirty : 0) | (ActiveRow?.IsAddRow == true ? UltraGridState.InAddNewRow : 0);
		// The library's default mappings that the grid's own handling of the keys does not give: Down moves to the row below,
		// and Esc on a new row with no cell in edit takes the row back.
		public GridKeyActionMappings KeyActionMappings { get; } = new GridKeyActionMappings { new GridKeyActionMapping(Keys.Down, UltraGridAction.NextRow, 0, UltraGridState.Row, SpecialKeys.All, 0),
			new GridKeyActionMapping(Keys.Escape, UltraGridAction.UndoRow, UltraGridState.InEdit, UltraGridState.InAddNewRow, SpecialKeys.All, 0) };
		public DataGridView InnerView => view;

		public event ClickCellEventHandler ClickCell;
		public event CellEventHandler ClickCellButton;
		public event CellEventHandler CellChange;
		public event CellEventHandler AfterCellListCloseUp;
		public event CellEventHandler CellListSelect;
		public event DoubleClickRowEventHandler DoubleClickRow;
		public event DoubleClickCellEventHandler DoubleClickCell;
		public event DoubleClickHeaderEventHandler DoubleClickHeader;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event BeforeSelectChangeEventHandler BeforeSelectChange;
		public event BeforeColumnChooserDisplayedEventHandler BeforeColumnChooserDisplayed;
		public event AfterColPosChangedEventHandler AfterColPosChanged;
		public event BeforeColPosChangedEventHandler BeforeColPosChanged;
		public event RowScrollRegionEventHandler AfterRowRegionScroll;
		public event BeforeRowRegionScrollEventHandler BeforeRowRegionScroll;
		public event CancelEventHandler SelectionDrag;
		public event CellDataErrorEventHandler CellDataError;
		public event BeforeRowEditTemplateDisplayedEventHandler BeforeRowEditTemplateDisplayed;
		public event AfterRowEditTemplateDisplayedEventHandler AfterRowEditTemplateDisplayed;
		public event BeforeRowEditTemplateClosedEventHandler BeforeRowEditTemplateClosed;
		public event AfterRowEditTemplateClosedEventHandler AfterRowEditTemplateClosed;
		public event InitializeTemplateAddRowEventHandler InitializeTemplateAddRow;
		public event SummaryValueChangedEventHandler SummaryValueChanged;
		public event InitializePrintEventHandler InitializePrint;
		public event InitializePrintPreviewEventHandler InitializePrintPreview;
		public event InitializeLogicalPrintPageEventHandler InitializeLogicalPrintPage;
		public event BandEventHandler AfterSortChange;
		public event BeforeSortChangeEventHandler BeforeSortChange;
		public event EventHandler AfterExitEditMode;
		public event CancelEventHandler BeforeExitEditMode;
		public event EventHandler AfterEnterEditMode;
		public event CancelEventHandler BeforeEnterEditMode;
		public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
		public event BeforeRowFilterChangedEventHandler BeforeRowFilterChanged;
		public event BeforeRowFilterDropDownEventHandler BeforeRowFilterDropDown;
		public event BeforeCellListDropDownEventHandler BeforeCellListDropDown;
		public event BeforeRowInsertEventHandler BeforeRowInsert;
		internal override void FireBeforeRowInsert(BeforeRowInsertEventArgs e) => BeforeRowInsert?.Invoke(this, e);
		internal void FireTemplateEvent(EventArgs e)
		{
			switch (e)
			{
				case BeforeRowEditTemplateDisplayedEventArgs b: BeforeRowEditTemplateDisplayed?.Invoke(this, b); break;
				case AfterRowEditTemplateDisplayedEventArgs a: AfterRowEditTemplateDisplayed?.Invoke(this, a); break;
				case BeforeRowEditTemplateClosedEventArgs bc: BeforeRowEditTemplateClosed?.Invoke(this, bc); break;
				case AfterRowEditTemplateClosedEventArgs ac: AfterRowEditTemplateClosed?.Invoke(this, ac); break;
			}
		}
		private bool TemplateOn(RowEditTemplateUIType trigger, UltraGridRow row)
		{
			var t = row?.Band?.RowEditTemplate;
			if (t == null) return false;
			// The row that the shown template edits is not edited in the grid's cells.
			if (t.IsShown) return t.Row == row;
			var ui = row.Band.Override.RowEditTemplateUIType != RowEditTemplateUIType.Default ? row.Band.Override.RowEditTemplateUIType : DisplayLayout.Override.RowEditTemplateUIType;
			if (ui == RowEditTemplateUIType.Default) ui = RowEditTemplateUIType.OnDoubleClickRow | RowEditTemplateUIType.RowSelectorImage;
			// FixedHideUnused shows the template as the code enters edit mode on a row, in a window of its own (not in the form,
			// whose grid keeps the focus and its active row behind it).
			if (ui == RowEditTemplateUIType.FixedHideUnused) { ui = RowEditTemplateUIType.OnEnterEditMode; if (t.DisplayMode == RowEditTemplateDisplayMode.Default) t.DisplayMode = RowEditTemplateDisplayMode.Modeless; }
			return (ui & trigger) != 0 && t.Show(row);
		}
		public event CancelableRowEventHandler BeforeRowExpanded;
		public event CancelableRowEventHandler BeforeRowCollapsed;
		public event RowEventHandler AfterRowExpanded;
		public event RowEventHandler AfterRowCollapsed;
		public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;
		public event BeforeCustomRowFilterDialogEventHandler BeforeCustomRowFilterDialog;
		public event BeforeDisplayDataErrorTooltipEventHandler BeforeDisplayDataErrorTooltip;

		protected virtual void OnClickCell(ClickCellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.ClickCell)) ClickCell?.Invoke(this, e); }
		protected virtual void OnClickCellButton(CellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.ClickCellButton)) ClickCellButton?.Invoke(this, e); }
		protected virtual void OnCellChange(CellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.CellChange)) CellChange?.Invoke(this, e); }
		protected virtual void OnDoubleClickRow(DoubleClickRowEventArgs e) { if (EventManager.IsEnabled(GridEventIds.DoubleClickRow)) DoubleClickRow?.Invoke(this, e); }
		protected virtual void OnDoubleClickCell(DoubleClickCellEventArgs e) { if (EventManager.IsEnabled(GridEventIds.DoubleClickCell)) DoubleClickCell?.Invoke(this, e); }
		protected virtual void OnDoubleClickHeader(DoubleClickHeaderEventArgs e) => DoubleClickHeader?.Invoke(this, e);
		protected virtual void OnAfterSelectChange(AfterSelectChangeEventArgs e) { if (EventManager.IsEnabled(GridEventIds.AfterSelectChange)) AfterSelectChange?.Invoke(this, e); }
		protected override void OnCellDataError(CellDataErrorEventArgs e) => CellDataError?.Invoke(this, e);

		// ---- user actions ----
		private UltraGridCell CellAt(int rowIndex, int colIndex) =>
			rowIndex >= 0 && rowIndex < viewRows.Count && colIndex >= 0 && colIndex < viewColumns.Count && !viewRows[rowIndex].detached ? viewRows[rowIndex].Cells[viewColumns[colIndex]] : null;
		// The view's new row at the bottom is the band's template add row, which the user clicks.
		private UltraGridCell CellOrAddAt(int rowIndex, int colIndex) => CellAt(rowIndex, colIndex) ??
			(rowIndex == viewRows.Count && colIndex >= 0 && colIndex < viewColumns.Count && view.AllowUserToAddRows ? Rows.TemplateAddRow?.Cells[viewColumns[colIndex]] : null);

		// Only the template and fixed add-row modes show the add row; with Yes the screen's own code adds the rows. The add
		// row adds through the binding list's AddNew: a plain list (List<T>, no IBindingList) offers none.
		private bool AddAllowed()
		{
			if (Rows.TemplateAddRow == null || DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False) return false;
			return Rows.source is System.ComponentModel.IBindingList bl && bl.AllowNew;
		}

		// The click action of a column's cells: its own, else its band's, else the layout's; Edit where none is set.
		private bool ClickEdits(UltraGridColumn col)
		{
			var a = col?.CellClickAction ?? CellClickAction.Default;
			if (a == CellClickAction.Default) a = col?.Band?.Override.CellClickAction ?? CellClickAction.Default;
			if (a == CellClickAction.Default) a = DisplayLayout.Override.CellClickAction;
			return a != CellClickAction.CellSelect && a != CellClickAction.RowSelect;
		}

		private static Color FirstColor(params Color[] colors) => colors.FirstOrDefault(c => !c.IsEmpty && c.A > 0);

		private static object DisplayValue(UltraGridCell c)
		{
			var t = System.Nullable.GetUnderlyingType(c.Column.DataType) ?? c.Column.DataType;
			if (t == typeof(bool)) return c.Value is bool b && b;
			return c.Text;
		}

		private void SelectionFromView()
		{
			if (syncing || !userInput) return;
			var picked = view.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(i => i < viewRows.Count).Select(i => viewRows[i]).ToList();
			SelectRows(() =>
			{
				Selected.Rows.Clear();
				foreach (var r in picked) r.Selected = true;
				if (view.CurrentCell != null && view.CurrentCell.RowIndex < viewRows.Count) ActiveRow = viewRows[view.CurrentCell.RowIndex];
			});
		}

		// A selection made by the user or the code raises BeforeSelectChange (which may cancel it) and AfterSelectChange once:
		// the steps it takes meanwhile raise none (false: such a step, which its caller takes itself).
		private bool selecting;
		internal bool SelectRows(Action change)
		{
			if (selecting) return false;
			var be = new BeforeSelectChangeEventArgs(typeof(UltraGridRow), Selected);
			BeforeSelectChange?.Invoke(this, be);
			if (be.Cancel) return true;
			selecting = true;
			try { change(); } finally { selecting = false; }
			OnAfterSelectChange(new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
			return true;
		}

		private void HeaderClicked(int colIndex)
		{
			if (colIndex < 0 || colIndex >= viewColumns.Count) return;
			var col = viewColumns[colIndex];
			var action = DisplayLayout.Bands[0].Override.HeaderClickAction != HeaderClickAction.Default ? DisplayLayout.Bands[0].Override.HeaderClickAction : DisplayLayout.Override.HeaderClickAction;
			if (action != HeaderClickAction.SortSingle && action != HeaderClickAction.SortMulti) return;
			if (col.SortIndicator == SortIndicator.Disabled) return;
			var band = col.Band;
			var be = new BeforeSortChangeEventArgs(band, band.SortedColumns);
			BeforeSortChange?.Invoke(this, be);
			if (be.Cancel) return;
			bool desc = col.SortIndicator == SortIndicator.Ascending;
			if (action == HeaderClickAction.SortSingle || (ModifierKeys & Keys.Control) == 0) band.SortedColumns.ClearCore();
			band.SortedColumns.AddCore(col, desc, false);
			OnSortChanged(band);
			AfterSortChange?.Invoke(this, new BandEventArgs(band));
		}

		// ---- actions the code performs ----
		public bool PerformAction(UltraGridAction action) => PerformAction(action, false, false);
		public bool PerformAction(UltraGridAction action, bool shift, bool control)
		{
			var visible = Rows.Where(r => r.IsVisible).ToList();
			int i = ActiveRow == null ? -1 : visible.IndexOf(ActiveRow);
			switch (action)
			{
				case UltraGridAction.NextRow: case UltraGridAction.BelowRow: case UltraGridAction.BelowCell: case UltraGridAction.NextRowByFilter:
					// Below the last row stands the template add row, where the grid offers one.
					if (i + 1 >= visible.Count && ActiveRow != null && !ActiveRow.IsTemplateAddRow && AddAllowed() && Rows.TemplateAddRow is UltraGridRow add) { MoveTo(add); return true; }
					if (i + 1 >= visible.Count || ActiveRow?.IsTemplateAddRow == true) return false;
					MoveTo(visible[i + 1]); return true;
				case UltraGridAction.PrevRow: case UltraGridAction.AboveRow: case UltraGridAction.AboveCell: case UltraGridAction.ActivateCellAbove:
					if (i <= 0) return false;
					MoveTo(visible[i - 1]); return true;
				case UltraGridAction.FirstRowInGrid: if (visible.Count == 0) return false; MoveTo(visible[0]); return true;
				case UltraGridAction.LastRowInGrid: case UltraGridAction.LastRowInBand: case UltraGridAction.LastRowFirstCell:
					if (visible.Count == 0) return false; MoveTo(visible[visible.Count - 1]); return true;
				case UltraGridAction.NextCell: case UltraGridAction.NextCellByTab: case UltraGridAction.NextCellInRow: return StepCell(1);
				case UltraGridAction.PrevCell: case UltraGridAction.PrevCellByTab: return StepCell(-1);
				case UltraGridAction.FirstCellInRow:
					if (ActiveRow == null) return false;
					var first = DisplayLayout.Bands[0].GetFirstVisibleCol(null, false);
					if (first != null) ActiveCell = ActiveRow.Cells[first];
					return true;
				case UltraGridAction.EnterEditMode: case UltraGridAction.EnterEditModeAndDropdown:
					// An attempt to edit a read-only cell shows the row's template where the band shows it so (as a cell entered does).
					if (ActiveCell == null || ActiveCell.IsReadOnly) return ActiveCell != null && TemplateOn(RowEditTemplateUIType.OnEnterEditMode, ActiveRow);
					var bee = new CancelEventArgs(); BeforeEnterEditMode?.Invoke(this, bee); if (bee.Cancel) return false;
					if (TemplateOn(RowEditTemplateUIType.OnEnterEditMode, ActiveRow)) return true;
					// The view shows the rows added meanwhile before the active cell's editor opens on them.
					InEditMode = true; if (IsHandleCreated) { SyncView(); view.BeginEdit(true); }
					AfterEnterEditMode?.Invoke(this, EventArgs.Empty); return true;
				case UltraGridAction.ExitEditMode:
					if (!InEditMode) return false;
					var bex = new CancelEventArgs(); BeforeExitEditMode?.Invoke(this, bex); if (bex.Cancel) return false;
					// The keyboard focus stays on the grid as its editor closes, and where it is if the editor had it not (an edit
					// that Mono's view ends other than as its focus leaves takes the focus, also from another form).
					if (IsHandleCreated) { bool focused = view.EditingControl?.ContainsFocus == true; view.EndEdit(focused ? DataGridViewDataErrorContexts.Commit : DataGridViewDataErrorContexts.LeaveControl); if (focused) view.Focus(); }
					InEditMode = false; AfterExitEditMode?.Invoke(this, EventArgs.Empty); return true;
				case UltraGridAction.CommitRow: case UltraGridAction.UpdateData: case UltraGridAction.AcceptChanges:
					if (InEditMode) PerformAction(UltraGridAction.ExitEditMode);
					UpdateData(); return true;
				case UltraGridAction.DeleteRows: DeleteSelectedRows(true); return true;
				case UltraGridAction.DeactivateCell: case UltraGridAction.DeactivateActiveCell:
					if (InEditMode) PerformAction(UltraGridAction.ExitEditMode);
					ActiveCell = null; return true;
				case UltraGridAction.ToggleCheckbox:
					if (ActiveCell == null || !(ActiveCell.Value is bool b)) return false;
					ActiveCell.Value = !b; return true;
				case UltraGridAction.UndoCell: case UltraGridAction.RedoLastEditEscape: ActiveCell?.CancelUpdate(); return true;
				case UltraGridAction.UndoRow: ActiveRow?.CancelUpdate(); return true;
				case UltraGridAction.ClearSortColumns: DisplayLayout.ClearGroupByColumns(); return true;
				case UltraGridAction.ColumnFilterClear: foreach (UltraGridBand band in DisplayLayout.Bands) band.ColumnFilters.ClearAllFilters(); return true;
				case UltraGridAction.AddNew: case UltraGridAction.AddNewRow: return DisplayLayout.Bands.Count > 0 && DisplayLayout.Bands[0].AddNew() != null;
				case UltraGridAction.ReloadRow: case UltraGridAction.Refresh: Rows.Refresh(RefreshRow.ReloadData); return true;
				// Dropping a cell's list down opens the cell's editor with its list; ending the edit closes it.
				case UltraGridAction.ToggleDropdown: case UltraGridAction.ToggleCellDropdown: case UltraGridAction.DropDown: case UltraGridAction.CloseDropDown:
					if (ActiveCell == null) return false;
					if (action == UltraGridAction.CloseDropDown || ActiveCell.DroppedDown && action != UltraGridAction.DropDown) { ActiveCell.DroppedDown = false; return true; }
					if (!InEditMode && !PerformAction(UltraGridAction.EnterEditMode)) return false;
					ActiveCell.DroppedDown = true; return true;
			}
			return false;
		}

		private void MoveTo(UltraGridRow row)
		{
			var col = ActiveCell?.Column;
			ActiveRow = row;
			if (ActiveRow == row && col != null) ActiveCell = row.Cells[col];
		}

		private bool StepCell(int step)
		{
			if (ActiveRow == null) return false;
			var cols = ActiveRow.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			if (cols.Count == 0) return false;
			int ci = ActiveCell == null ? -1 : cols.IndexOf(ActiveCell.Column);
			for (ci += step; ci >= 0 && ci < cols.Count; ci += step)
				if (ActiveRow.Cells[cols[ci]].IsTabStop) { ActiveCell = ActiveRow.Cells[cols[ci]]; return true; }
			var visible = Rows.Where(r => r.IsVisible).ToList();
			// The template add row stands below the last row: Tab from its last cell leaves the grid.
			int ri = (ActiveRow.IsTemplateAddRow ? visible.Count : visible.IndexOf(ActiveRow)) + step;
			// Past the last row stands the template add row, where the grid offers one.
			var next = ri >= 0 && ri < visible.Count ? visible[ri] : ri == visible.Count && step > 0 && AddAllowed() ? Rows.TemplateAddRow : null;
			if (next == null || next == ActiveRow) return false;
			ActiveRow = next;
			if (ActiveRow == null) return false;
			var stops = cols.Where(c => ActiveRow.Cells[c].IsTabStop).ToList();
			if (stops.Count > 0) ActiveCell = ActiveRow.Cells[stops[step > 0 ? 0 : stops.Count - 1]];
			return true;
		}

		public void ShowColumnChooser() => ShowColumnChooser(null, false);
		public void ShowColumnChooser(string caption) => ShowColumnChooser(caption, false);
		public void ShowColumnChooser(string caption, bool a)
		{
			var dialog = new ColumnChooserDialog(this) { Text = caption ?? "Columns" };
			var e = new BeforeColumnChooserDisplayedEventArgs(dialog);
			BeforeColumnChooserDisplayed?.Invoke(this, e);
			if (!e.Cancel) dialog.Show(FindForm());
		}

		public void Print() => Print(DisplayLayout, null, false);
		public void Print(UltraGridLayout layout) => Print(layout, null, false);
		public void Print(UltraGridLayout layout, PrintDocument document) => Print(layout, document, false);
		public void Print(UltraGridLayout layout, PrintDocument document, bool showPrintDialog)
		{
			var doc = document ?? new UltraGridPrintDocument { Grid = this };
			if (doc is UltraGridPrintDocument gd) gd.Grid = this;
			var e = new CancelablePrintEventArgs(new LogicalPageLayoutInfo(), doc, layout ?? DisplayLayout);
			InitializePrint?.Invoke(this, e);
			if (!e.Cancel) doc.Print();
		}
		public void PrintPreview() => PrintPreview(DisplayLayout, null);
		public void PrintPreview(UltraGridLayout layout, PrintDocument document)
		{
			var doc = document ?? new UltraGridPrintDocument { Grid = this };
			if (doc is UltraGridPrintDocument gd) gd.Grid = this;
			var e = new CancelablePrintPreviewEventArgs(new PrintPreviewSettings()) { DefaultLogicalPageLayoutInfo = new LogicalPageLayoutInfo(), PrintDocument = doc, PrintLayout = layout ?? DisplayLayout };
			InitializePrintPreview?.Invoke(this, e);
			if (e.Cancel) return;
			using (var dlg = new PrintPreviewDialog { Document = doc }) dlg.ShowDialog(FindForm());
		}

		public UltraGridRow GetRow(ChildRow which) => Rows.Count == 0 ? null : which == ChildRow.First ? Rows[0] : Rows[Rows.Count - 1];

		public override void Refresh() { SyncView(); base.Refresh(); }

		// ---- showing the rows ----
		protected override void SyncView()
		{
			if (!IsHandleCreated || syncing) return;
			_ = ActiveRow; // the grid shown: its current row becomes active if none is
			// A row that left the list while its cell was edited takes its edit with it, unwritten.
			if (view.IsCurrentCellInEditMode && view.CurrentCell.RowIndex < viewRows.Count && !Rows.Contains(viewRows[view.CurrentCell.RowIndex])) DropOpenEdit(viewRows[view.CurrentCell.RowIndex], null);
			if (view.IsCurrentCellInEditMode) { resyncAfterEdit = true; view.Invalidate(); return; }
			syncing = true;
			try
			{
				var band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
				var cols = band == null ? new List<UltraGridColumn>() : band.Columns.Where(c => !c.Hidden && !c.IsChaptered).OrderBy(c => c.Header.VisiblePosition).ToList();
				if (!cols.SequenceEqual(viewColumns) || view.Columns.Count != cols.Count)
				{
					// Mono's view lets go of its new row being added only as its current cell leaves that row, not as its add row goes.
					view.CurrentCell = null;
					view.AllowUserToAddRows = false;
					view.RowCount = 0;
					view.Columns.Clear();
					foreach (var c in cols)
					{
						var t = System.Nullable.GetUnderlyingType(c.DataType) ?? c.DataType;
						DataGridViewColumn dc = t == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
						dc.Name = c.Key;
						view.Columns.Add(dc);
					}
					viewColumns = cols;
				}
				var ov = DisplayLayout.Override;
				view.MultiSelect = ov.SelectTypeRow != SelectType.Single && ov.SelectTypeRow != SelectType.SingleAutoDrag && ov.SelectTypeRow != SelectType.None;
				view.ColumnHeadersVisible = band == null || band.ColHeadersVisible;
				// Without columns no row selectors: Mono's DataGridView reads its first column for the horizontal
				// scroll bar that row selectors wider than the grid call for.
				view.RowHeadersVisible = ov.RowSelectors != DefaultableBoolean.False && cols.Count > 0;
				for (int i = 0; i < cols.Count; i++)
				{
					var dc = view.Columns[i];
					dc.HeaderText = cols[i].Header.Caption;
					dc.Width = Math.Max(cols[i].Width, 5);
					dc.ReadOnly = cols[i].IsReadOnly || ov.AllowUpdate == DefaultableBoolean.False;
					dc.SortMode = DataGridViewColumnSortMode.Programmatic;
					dc.HeaderCell.SortGlyphDirection = cols[i].SortIndicator == SortIndicator.Ascending ? System.Windows.Forms.SortOrder.Ascending : cols[i].SortIndicator == SortIndicator.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.None;
				}
				if (DisplayLayout.AutoFitStyle != AutoFitStyle.None && cols.Count > 0)
				{
					if (DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns) foreach (DataGridViewColumn dc in view.Columns) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					else view.Columns[view.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
				viewRows = Rows.Where(r => r.IsVisible).ToList();
				view.AllowUserToAddRows = AddAllowed();
				view.RowCount = viewRows.Count + (view.AllowUserToAddRows ? 1 : 0);
				int ai = ActiveRow == null ? -1 : ActiveRow.IsTemplateAddRow && view.AllowUserToAddRows ? viewRows.Count : viewRows.IndexOf(ActiveRow);
				if (ai >= 0 && view.Columns.Count > 0)
				{
					int ci = ActiveCell == null ? 0 : Math.Max(0, viewColumns.IndexOf(ActiveCell.Column));
					view.CurrentCell = view.Rows[ai].Cells[ci];
				}
				// The view selects the row it makes current: its selection is the grid's selected rows, so that a click on the current row selects it.
				view.ClearSelection();
				for (int i = 0; i < viewRows.Count; i++) if (viewRows[i].Selected) view.Rows[i].Selected = true;
				view.Invalidate();
			}
			finally { syncing = false; }
		}

		protected override void OnActiveRowChanged() { }

		// The grid's default update mode (OnRowChangeOrLostFocus): the active row's edits are committed as focus leaves the grid,
		// before its Leave. The cell edit open in the view ends first, as the view's own Leave ends it. Leave comes only as the
		// focus moves to another control of the form, not as the form is activated again with the grid its active control.
		// A row added from the add row and left unmodified by the user is not committed, as on activating another row.
		protected override void OnLeave(EventArgs e)
		{
			if (!FocusMovesOn()) return;
			if (view.IsCurrentCellInEditMode) view.EndEdit(DataGridViewDataErrorContexts.LeaveControl);
			focusIn = false;
			if (ActiveRow != null && !ActiveRow.AddedUnmodified) UpdateRow(ActiveRow);
			base.OnLeave(e);
		}
		// Enter is raised once as focus comes into the grid, not again as it moves between the view and a cell's editor.
		private bool focusIn;
		protected override void OnEnter(EventArgs e) { if (focusIn) return; focusIn = true; base.OnEnter(e); }

		internal override UIElement HitTest(Point point)
		{
			if (!IsHandleCreated) return null;
			var root = CreateUIElement();
			root.ChildElements.Clear();
			var pt = view.PointToClient(PointToScreen(point));
			var hit = view.HitTest(pt.X, pt.Y);
			bool validRow = hit.RowIndex >= 0 && hit.RowIndex < viewRows.Count, validCol = hit.ColumnIndex >= 0 && hit.ColumnIndex < viewColumns.Count;
			switch (hit.Type)
			{
				case DataGridViewHitTestType.Cell when validRow && validCol:
				{
					var row = viewRows[hit.RowIndex];
					var re = new RowUIElement(root) { Context = row, Rect = view.GetRowDisplayRectangle(hit.RowIndex, false) };
					var area = new RowCellAreaUIElement(re) { Rect = re.Rect };
					var ce = new ColumnContextUIElement(area) { Context = viewColumns[hit.ColumnIndex], Rect = view.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false) };
					return new CellUIElement(ce) { Context = row.Cells[viewColumns[hit.ColumnIndex]], Rect = ce.Rect };
				}
				case DataGridViewHitTestType.RowHeader when validRow:
				{
					var re = new RowUIElement(root) { Context = viewRows[hit.RowIndex], Rect = view.GetRowDisplayRectangle(hit.RowIndex, false) };
					return new RowSelectorUIElement(re) { Rect = re.Rect };
				}
				case DataGridViewHitTestType.ColumnHeader when validCol:
				{
					var ce = new ColumnContextUIElement(root) { Context = viewColumns[hit.ColumnIndex], Rect = view.GetCellDisplayRectangle(hit.ColumnIndex, -1, false) };
					return new HeaderUIElement(ce) { Context = viewColumns[hit.ColumnIndex].Header, Rect = ce.Rect };
				}
				// The empty area of the data (below the rows, beside the columns) is the row and column regions' intersection.
				case DataGridViewHitTestType.None:
					return new RowColRegionIntersectionUIElement(root) { Rect = view.DisplayRectangle };
			}
			return null;
		}

		private object lastEntered;
		private void TrackMouse(Point viewPoint)
		{
			var el = HitTest(PointToClient(view.PointToScreen(viewPoint)));
			var ctx = el?.Context;
			if (Equals(ctx, lastEntered)) return;
			var root = CreateUIElement();
			if (root.LastElementEntered != null) RaiseMouseLeaveElement(root.LastElementEntered);
			root.LastElementEntered = el;
			lastEntered = ctx;
			if (el != null) RaiseMouseEnterElement(el);
		}
	}

	public class ColumnChooserDialog : Form
	{
		private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		public ColumnChooserDialog(UltraGrid grid)
		{
			Grid = grid;
			FormBorderStyle = FormBorderStyle.SizableToolWindow; Size = new Size(220, 320); StartPosition = FormStartPosition.CenterParent;
			Controls.Add(list);
			var band = grid.DisplayLayout.Bands.Count > 0 ? grid.DisplayLayout.Bands[0] : null;
			if (band != null)
				foreach (UltraGridColumn c in band.Columns)
					if (c.ExcludeFromColumnChooser != ExcludeFromColumnChooser.True && c.ExcludeFromColumnChooser != ExcludeFromColumnChooser.Always)
						list.Items.Add(new ChooserItem(c), !c.Hidden);
			list.ItemCheck += (s, e) => ((ChooserItem)list.Items[e.Index]).Column.Hidden = e.NewValue != CheckState.Checked;
		}
		public UltraGrid Grid { get; }
		private sealed class ChooserItem
		{
			public ChooserItem(UltraGridColumn c) { Column = c; }
			public UltraGridColumn Column { get; }
			public override string ToString() => Column.Header.Caption;
		}
	}

}
