// Stand-in for the Infragistics grid library: scroll regions, key mappings, printing, the cell proxy and row edit
// template controls, and the grid's UI element types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public enum RowArea { Cells, RowSelectorArea, PreviewArea, Other }
	public enum PosChanged { Moved, Swapped, Sized, HiddenStateChanged }
	public enum ErrorType { Data, Printing, Generic, MultiCellOperation }

	public class RowScrollRegion
	{
		internal Action<int> scrollTo;   // set by the grid: shows the row at this visible index first
		internal Func<int, UltraGridRow> rowAt;   // set by the grid: its row at this visible index
		private UltraGridRow firstRow;
		private int scrollPosition;
		public UltraGridRow FirstRow { get => rowAt?.Invoke(scrollPosition) ?? firstRow; set { firstRow = value; if (value != null) ScrollPosition = Math.Max(0, value.VisibleIndex); } }
		public int ScrollPosition { get => scrollPosition; set { scrollPosition = Math.Max(0, value); scrollTo?.Invoke(scrollPosition); } }
		internal void Scrolled(int position) => scrollPosition = Math.Max(0, position);
		public bool IsActiveScrollRegion => true;
		public int Height { get; set; }
		public bool Hidden { get; set; }
		public bool SizingMode { get; set; }
		public void Scroll(RowScrollAction action)
		{
			ScrollPosition = Math.Max(0, ScrollPosition + (action == RowScrollAction.LineDown || action == RowScrollAction.PageDown ? 1 : action == RowScrollAction.Top ? -ScrollPosition : -1));
		}
		public void ScrollRowIntoView(UltraGridRow row) { if (row != null) ScrollPosition = Math.Max(0, row.VisibleIndex); }
		public UltraGridRow[] VisibleRows => new UltraGridRow[0];
	}

	public class ColScrollRegion
	{
		public int Position { get; set; }
		public int Width { get; set; }
		public bool Hidden { get; set; }
	}


	public class ColScrollRegionsCollection : List<ColScrollRegion> { }

	// ---- key mappings ----
	public class GridKeyActionMapping : IDisposable
	{
		public void Dispose() { }
		public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
		{
			KeyCode = keyCode; ActionCode = actionCode; StateDisallowed = stateDisallowed; StateRequired = stateRequired;
			SpecialKeysDisallowed = specialKeysDisallowed; SpecialKeysRequired = specialKeysRequired;
		}
		public Keys KeyCode { get; set; }
		public UltraGridAction ActionCode { get; set; }
		public UltraGridState StateDisallowed { get; set; }
		public UltraGridState StateRequired { get; set; }
		public SpecialKeys SpecialKeysDisallowed { get; set; }
		public SpecialKeys SpecialKeysRequired { get; set; }

		internal bool Matches(Keys key, UltraGridState state, SpecialKeys special) =>
			key == KeyCode && (state & StateRequired) == StateRequired && (state & StateDisallowed) == 0 &&
			(special & SpecialKeysRequired) == SpecialKeysRequired && (special & SpecialKeysDisallowed) == 0;
	}

	public class GridKeyActionMappings : IEnumerable
	{
		private readonly List<GridKeyActionMapping> list = new List<GridKeyActionMapping>();
		public int Count => list.Count;
		public GridKeyActionMapping this[int index] => list[index];
		public int Add(GridKeyActionMapping mapping) { list.Add(mapping); return list.Count - 1; }
		public void Remove(GridKeyActionMapping mapping) => list.Remove(mapping);
		public void RemoveAt(int index) => list.RemoveAt(index);
		public void Clear() => list.Clear();
		public GridKeyActionMappingEnumerator GetEnumerator() => new GridKeyActionMappingEnumerator(list);
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		internal GridKeyActionMapping Find(Keys key, UltraGridState state, SpecialKeys special) => list.FirstOrDefault(m => m.Matches(key, state, special));

		public class GridKeyActionMappingEnumerator : IEnumerator, IDisposable
		{
			public void Dispose() { }
			private readonly List<GridKeyActionMapping> list;
			private int index = -1;
			internal GridKeyActionMappingEnumerator(List<GridKeyActionMapping> list) { this.list = list.ToList(); }
			public GridKeyActionMapping Current => list[index];
			object IEnumerator.Current => Current;
			public bool MoveNext() => ++index < list.Count;
			public void Reset() => index = -1;
		}
	}

	// ---- printing ----
	public class LogicalPageLayoutInfo
	{
		public string PageHeader { get; set; }
		public string PageFooter { get; set; }
		public int PageHeaderHeight { get; set; }
		public int PageFooterHeight { get; set; }
		public Appearance PageHeaderAppearance { get; set; } = new Appearance();
		public Appearance PageFooterAppearance { get; set; } = new Appearance();
		public int FitWidthToPages { get; set; }
	}

	public class PrintPreviewSettings
	{
		public double Zoom { get; set; } = 1;
	}

	// Prints the grid's visible rows and columns as a plain table, with the page header and footer texts.
	public class UltraGridPrintDocument : PrintDocument
	{
		private int nextRow;
		public UltraGridPrintDocument() { }
		public UltraGridPrintDocument(IContainer container) { container?.Add(this); }
		public UltraGrid Grid { get; set; }
		public string Header { get; set; }
		public string Footer { get; set; }
		public bool FitWidthToPages { get; set; }
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Page Page { get; } = new Page();

		protected override void OnBeginPrint(PrintEventArgs e) { nextRow = 0; base.OnBeginPrint(e); }
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (Grid == null || Grid.DisplayLayout.Bands.Count == 0) return;
			var cols = Grid.DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			var rows = Grid.Rows.Where(r => r.IsVisible).ToList();
			using (var font = new Font(FontFamily.GenericSansSerif, 8f))
			{
				float y = e.MarginBounds.Top, lh = font.GetHeight(e.Graphics) + 2;
				float total = Math.Max(1, cols.Sum(c => c.Width)), scale = Math.Min(1f, e.MarginBounds.Width / total);
				if (!string.IsNullOrEmpty(Header ?? Page.Header.TextLeft)) { e.Graphics.DrawString(Header ?? Page.Header.TextLeft, font, Brushes.Black, e.MarginBounds.Left, y); y += lh * 1.5f; }
				float x = e.MarginBounds.Left;
				foreach (var c in cols) { e.Graphics.DrawString(c.Header.Caption, font, Brushes.Black, new RectangleF(x, y, c.Width * scale, lh)); x += c.Width * scale; }
				y += lh;
				while (nextRow < rows.Count && y + lh < e.MarginBounds.Bottom)
				{
					x = e.MarginBounds.Left;
					foreach (var c in cols) { e.Graphics.DrawString(rows[nextRow].Cells[c].Text, font, Brushes.Black, new RectangleF(x, y, c.Width * scale, lh)); x += c.Width * scale; }
					y += lh; nextRow++;
				}
				if (!string.IsNullOrEmpty(Footer)) e.Graphics.DrawString(Footer, font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom);
			}
			e.HasMorePages = nextRow < rows.Count;
		}
	}

	public class Page
	{
		public PageSection Header { get; } = new PageSection();
		public PageSection Footer { get; } = new PageSection();
	}

	public class PageSection
	{
		public string TextLeft { get; set; }
		public int Height { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
	}

	// ---- a cell shown outside the grid (inside a row edit template) ----
	[ToolboxItem(true)]
	public class UltraGridCellProxy : TextBox, UltraControlBase, ISupportInitialize
	{
		private UltraGridCell cell;
		private string shown;   // the cell's text as the proxy last showed it
		public UltraGridCellProxy() { }
		public string ColumnKey { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public new UIElementBorderStyle BorderStyle { get; set; }
		public bool UseAppStyling { get; set; } = true;
		public DefaultableBoolean UseOsThemes { get; set; }
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;
		public UltraGridCell Cell => cell;
		public object Value { get => cell?.Value; set { if (cell != null) cell.Value = value; } }
		public void BeginInit() { }
		public void EndInit() { }

		internal void Attach(UltraGridRow row)
		{
			cell = row != null && ColumnKey != null && row.Cells.Exists(ColumnKey) ? row.Cells[ColumnKey] : null;
			Text = shown = cell?.Text ?? "";
			ReadOnly = cell == null || cell.IsReadOnly;
		}
		// The proxy shows its cell's value as the code sets it.
		internal void ShowValue(UltraGridCell changed) { if (changed == cell) Text = shown = cell.Text; }
		internal void Commit()
		{
			// Only a text edited in the proxy is written (not one it showed before the cell took another value); a template
			// that has closed writes nothing more (its focus leaving it after a cancel).
			if (cell == null || ReadOnly || Text == shown || Text == cell.Text || Parent is UltraGridRowEditTemplate { IsShown: false }) return;
			var row = cell.Row;
			cell.Value = Text;
			row.AddedUnmodified = false;
			// A value typed into the template add row adds the row, which the template then edits.
			if (row.IsTemplateAddRow && Parent is UltraGridRowEditTemplate t) t.Follow(row.Band?.Grid?.ActiveRow);
		}
		protected override void OnValidated(EventArgs e) { base.OnValidated(e); Commit(); }
		// Tab raises KeyDown as the other keys do (a TextBox takes it as a dialog key). Enter and Tab end the cell's edit:
		// the cell holds the typed text as the key's handlers read it; a Tab that KeyDown leaves unhandled moves to the
		// next field (Shift: the previous one).
		protected override bool IsInputKey(Keys keyData) => (keyData & ~Keys.Shift) == Keys.Tab || base.IsInputKey(keyData);
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) Commit();
			base.OnKeyDown(e);
			if (e.KeyCode != Keys.Tab || e.Control || e.Alt) return;
			bool handled = e.Handled;
			e.SuppressKeyPress = true;
			if (!handled) Parent?.SelectNextControl(this, !e.Shift, true, true, true);
		}
	}

	// A panel holding cell proxies that shows and edits one row of the grid; in a dialog form when it has a display mode.
	[ToolboxItem(true)]
	public class UltraGridRowEditTemplate : Panel, UltraControlBase, ISupportInitialize
	{
		private Form host;
		private Control homeParent;
		public UltraGridRowEditTemplate() { Visible = false; }
		public bool IsShown { get; private set; }
		public UltraGridRow Row { get; private set; }
		public RowEditTemplateDialogSettings DialogSettings { get; } = new RowEditTemplateDialogSettings();
		public Appearance Appearance { get; set; } = new Appearance();
		public bool UseAppStyling { get; set; } = true;
		public DefaultableBoolean UseOsThemes { get; set; }
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;
		public RowEditTemplateDisplayMode DisplayMode { get; set; }
		public void BeginInit() { }
		public void EndInit() { }

		public bool Show(UltraGridRow row)
		{
			if (row == null || IsShown) return false;
			var grid = row.Grid as UltraGrid;
			var before = new BeforeRowEditTemplateDisplayedEventArgs(this);
			grid?.FireTemplateEvent(before);
			if (before.Cancel) return false;
			Follow(row);
			if (grid != null) { grid.AfterCellUpdate += CellUpdated; grid.ActiveRowChanged += RowActivated; grid.KeyPress += Typed; }
			IsShown = true;
			if (DisplayMode != RowEditTemplateDisplayMode.Default && grid != null && grid.IsHandleCreated)
			{
				homeParent = Parent;
				host = new Form
				{
					Text = DialogSettings.Caption ?? "", FormBorderStyle = DialogSettings.FormBorderStyle, ShowInTaskbar = DialogSettings.ShowInTaskbar,
					MaximizeBox = DialogSettings.MaximizeBox, MinimizeBox = DialogSettings.MinimizeBox, StartPosition = FormStartPosition.CenterParent,
					ClientSize = DialogSettings.Size.IsEmpty ? Size : DialogSettings.Size, AcceptButton = DialogSettings.AcceptButton, CancelButton = DialogSettings.CancelButton
				};
				if (DialogSettings.Icon != null) host.Icon = DialogSettings.Icon;
				host.Controls.Add(this);
				Dock = DockStyle.Fill; Visible = true;
				host.Shown += (s, e) => grid.FireTemplateEvent(new AfterRowEditTemplateDisplayedEventArgs(this));
				host.FormClosing += (s, e) => { if (IsShown) Close(false); };
				if (DisplayMode == RowEditTemplateDisplayMode.Modal) host.ShowDialog(grid.FindForm());
				else host.Show(grid.FindForm());
				return true;
			}
			Visible = true; BringToFront();
			// The template takes the focus in its first field, so that the keys typed go to it and not to the grid's row.
			SelectNextControl(null, true, true, true, false);
			grid?.FireTemplateEvent(new AfterRowEditTemplateDisplayedEventArgs(this));
			return true;
		}

		internal void Follow(UltraGridRow row)
		{
			if (row == null) return;
			Row = row;
			foreach (var p in Controls.OfType<UltraGridCellProxy>()) p.Attach(row);
		}
		private void CellUpdated(object sender, CellEventArgs e) { foreach (var p in Controls.OfType<UltraGridCellProxy>()) p.ShowValue(e.Cell); }
		// The character of the key typed in the grid that showed the template goes to the template's field that has the focus.
		private void Typed(object sender, KeyPressEventArgs e)
		{
			if (e.Handled || char.IsControl(e.KeyChar) || !(Controls.OfType<UltraGridCellProxy>().FirstOrDefault(p => p.Focused) is UltraGridCellProxy field) || field.ReadOnly) return;
			field.SelectedText = e.KeyChar.ToString();
			e.Handled = true;
		}
		// The template is not left on a row the grid moved away from: it goes on to the row added from the template add
		// row it shows, and closes with its changes as the grid activates another row.
		private void RowActivated(object sender, EventArgs e)
		{
			var active = ((UltraGridBase)sender).ActiveRow;
			if (!IsShown || active == Row) return;
			if (Row.IsTemplateAddRow && active != null && active.IsAddRow) Follow(active);
			else Close(true);
		}

		public void Close() => Close(true);
		public void Close(bool saveChanges)
		{
			if (!IsShown) return;
			var grid = Row?.Grid as UltraGrid;
			var before = new BeforeRowEditTemplateClosedEventArgs(this, false);
			grid?.FireTemplateEvent(before);
			if (before.Cancel) return;
			if (saveChanges) { foreach (var p in Controls.OfType<UltraGridCellProxy>()) p.Commit(); Row?.Update(); }
			else Row?.CancelUpdate();
			// The focus that the template had goes back to its grid.
			bool focused = ContainsFocus;
			IsShown = false; Visible = false;
			if (focused && grid != null && host == null) grid.Focus();
			if (grid != null) { grid.AfterCellUpdate -= CellUpdated; grid.ActiveRowChanged -= RowActivated; grid.KeyPress -= Typed; }
			if (host != null)
			{
				var h = host; host = null;
				h.Controls.Remove(this);
				Dock = DockStyle.None;
				homeParent?.Controls.Add(this);
				h.Close(); h.Dispose();
			}
			grid?.FireTemplateEvent(new AfterRowEditTemplateClosedEventArgs(this));
		}
	}

	public class RowEditTemplateDialogSettings
	{
		public FormBorderStyle FormBorderStyle { get; set; }
		public string Caption { get; set; }
		public Size Size { get; set; }
		public FormStartPosition StartPosition { get; set; }
		public Point Location { get; set; }
		public bool ShowInTaskbar { get; set; }
		public bool MaximizeBox { get; set; }
		public bool MinimizeBox { get; set; }
		public bool ControlBox { get; set; }
		public Icon Icon { get; set; }
		public IButtonControl AcceptButton { get; set; }
		public IButtonControl CancelButton { get; set; }
		public AutoScaleMode AutoScaleMode { get; set; }
		public bool ShowIcon { get; set; }
	}

	// ---- element types (the grid draws through the hosted view, so these only carry what the code reads) ----
	public class UltraGridUIElement : UIElement
	{
		internal UltraGridBase grid;
		public UltraGridUIElement(UIElement parent) : base(parent) { }
		public override UIElement ElementFromPoint(Point point) => grid?.HitTest(point) ?? base.ElementFromPoint(point);
	}
	// Carries the column of a cell or header, so GetContext(typeof(UltraGridColumn)) finds it.
	internal class ColumnContextUIElement : UIElement { public ColumnContextUIElement(UIElement parent) : base(parent) { } }
	public class RowColRegionIntersectionUIElement : UIElement { public RowColRegionIntersectionUIElement(UIElement parent) : base(parent) { } }
	public class GridScrollbarIntersectionUIElement : UIElement { public GridScrollbarIntersectionUIElement(UIElement parent) : base(parent) { } }
	public class RowUIElement : UIElement { public RowUIElement(UIElement parent) : base(parent) { } public UltraGridRow Row => Context as UltraGridRow; }
	public class RowCellAreaUIElement : UIElement { public RowCellAreaUIElement(UIElement parent) : base(parent) { } public UltraGridRow Row => GetContext(typeof(UltraGridRow)) as UltraGridRow; }
	public class RowSelectorUIElement : UIElement { public RowSelectorUIElement(UIElement parent) : base(parent) { } public UltraGridRow Row => GetContext(typeof(UltraGridRow)) as UltraGridRow; }
	public class CellUIElement : UIElement
	{
		public CellUIElement(UIElement parent) : base(parent) { }
		public UltraGridCell Cell => Context as UltraGridCell;
		public UltraGridRow Row => Cell?.Row;
		public UltraGridColumn Column => Cell?.Column;
	}
	public class HeaderUIElement : UIElement
	{
		public HeaderUIElement(UIElement parent) : base(parent) { }
		public HeaderBase Header => Context as HeaderBase;
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The grid's customizable strings (prompts and captions).</summary>
	public static class Resources
	{
		public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
	}
}

namespace Infragistics.Win.UltraWinGrid.Design { internal static class DesignNamespace { } }
namespace Infragistics.Win.UltraWinGrid.Excel { internal static class ExcelNamespace { } }
