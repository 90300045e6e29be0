// Stand-in for the Infragistics grid library: the grid layout (bands, override settings, group-by box) and its
// saving and loading (own XML form: per band the columns' key, caption, visibility, width, position and sorting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridLayout
	{
		internal UltraGridBase grid;
		private readonly BandsCollection bands;

		public UltraGridLayout() { bands = new BandsCollection(this); }
		internal UltraGridLayout(UltraGridBase grid) : this() { this.grid = grid; }

		public UltraGridBase Grid => grid;
		public BandsCollection Bands => bands;
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public GroupByBox GroupByBox { get; } = new GroupByBox();
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance CaptionAppearance { get; set; } = new Appearance();
		public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
		public DefaultableBoolean CaptionVisible { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public AutoFitStyle AutoFitStyle { get; set; }
		public bool UseFixedHeaders { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public Color DefaultSelectedBackColor { get; set; }
		public Color DefaultSelectedForeColor { get; set; }
		public bool AllowAutoScrollOnMouseActivation { get; set; } = true;
		public bool ShowDeleteRowsPrompt { get; set; } = true;
		public int MaxBandDepth { get; set; } = 100;
		public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
		/// <summary>
		/// A new collection is built on each read, holding at most the grid's active region, so a
		/// region added to it is lost. The library keeps one lasting collection of all the column
		/// scroll regions.
		/// </summary>
		public ColScrollRegionsCollection ColScrollRegions => grid == null ? new ColScrollRegionsCollection() : new ColScrollRegionsCollection { grid.ActiveColScrollRegion };
		public UltraGridUIElement UIElement => grid?.CreateUIElement();
		public UltraGridRow ActiveRow => grid?.ActiveRow;
		public RowsCollection Rows => grid?.Rows;
		public string Key { get; set; }
		public object Tag { get; set; }
		public int Priority { get; set; }

		internal UltraGridBand GetBand(string key, bool create)
		{
			foreach (UltraGridBand b in bands) if (string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) return b;
			if (!create) return null;
			var band = new UltraGridBand(key, this, null);
			bands.Add(band);
			return band;
		}

		/// <summary>
		/// Only each column's settings are reset here, while the library's Reset returns every
		/// layout property, appearances and overrides included, to its default.
		/// </summary>
		public void Reset() { foreach (UltraGridBand b in bands) foreach (UltraGridColumn c in b.Columns) c.ResetSettings(); grid?.RequestSync(); }
		/// <summary>
		/// This stub clears every sorted column, not only the grouped ones. The library's method
		/// removes only the group-by columns and leaves the plain sorting in place.
		/// </summary>
		public void ClearGroupByColumns() { foreach (UltraGridBand b in bands) b.SortedColumns.Clear(); grid?.OnSortChanged(null); }
		public void RefreshFilters() { grid?.ApplyFiltersAndSort(); }

		// Copies the column settings (caption, visibility, width, position, sorting) band by band, column by column.
		public void CopyFrom(UltraGridLayout source) => CopyFrom(source, PropertyCategories.All);
		/// <summary>
		/// The categories argument is ignored here, and only what ToXml writes is copied. The
		/// library copies the layout properties of the chosen categories, appearances and override
		/// settings included.
		/// </summary>
		public void CopyFrom(UltraGridLayout source, PropertyCategories categories)
		{
			if (source == null || source == this) return;
			FromXml(source.ToXml());
		}

		public void Save(Stream stream) => Save(stream, PropertyCategories.All);
		/// <summary>
		/// The categories argument is ignored, and Save and SaveAsXml write the same XML here, so a
		/// file from either loads with Load or LoadFromXml. In the library, Save writes a binary
		/// form and SaveAsXml an XML one, and each is read back only by its own load method.
		/// </summary>
		public void Save(Stream stream, PropertyCategories categories) { ToXml().Save(stream); }
		public void Save(string fileName) => Save(fileName, PropertyCategories.All);
		public void Save(string fileName, PropertyCategories categories) { ToXml().Save(fileName); }
		public void SaveAsXml(Stream stream) => Save(stream);
		public void SaveAsXml(Stream stream, PropertyCategories categories) => Save(stream);
		public void SaveAsXml(string fileName) => Save(fileName);
		public void SaveAsXml(string fileName, PropertyCategories categories) => Save(fileName);
		public void Load(Stream stream) => Load(stream, PropertyCategories.All);
		public void Load(Stream stream, PropertyCategories categories) { FromXml(XDocument.Load(stream)); }
		public void Load(string fileName) => Load(fileName, PropertyCategories.All);
		public void Load(string fileName, PropertyCategories categories) { FromXml(XDocument.Load(fileName)); }
		public void LoadFromXml(Stream stream) => Load(stream);
		public void LoadFromXml(Stream stream, PropertyCategories categories) => Load(stream);
		public void LoadFromXml(string fileName) => Load(fileName);
		public void LoadFromXml(string fileName, PropertyCategories categories) => Load(fileName);
		public void Load(UltraGridLayout source) => CopyFrom(source);
		public void Load(UltraGridLayout source, PropertyCategories categories) => CopyFrom(source, categories);
		public DefaultableBoolean ColumnChooserEnabled { get; set; }

		internal XDocument ToXml()
		{
			var root = new XElement("GridLayout");
			foreach (UltraGridBand b in bands)
			{
				var be = new XElement("Band", new XAttribute("Key", b.Key ?? ""), new XAttribute("ColHeadersVisible", b.ColHeadersVisible));
				foreach (UltraGridColumn c in b.Columns)
					be.Add(new XElement("Column", new XAttribute("Key", c.Key ?? ""), new XAttribute("Caption", c.Header.Caption ?? ""),
						new XAttribute("Hidden", c.Hidden), new XAttribute("Width", c.Width), new XAttribute("VisiblePosition", c.Header.VisiblePosition),
						new XAttribute("Format", c.Format ?? ""), new XAttribute("Sort", c.SortIndicator), new XAttribute("Bound", c.IsBound)));
				foreach (UltraGridColumn c in b.SortedColumns)
					be.Add(new XElement("Sorted", new XAttribute("Key", c.Key ?? ""), new XAttribute("Descending", c.SortIndicator == SortIndicator.Descending), new XAttribute("GroupBy", c.IsGroupByColumn)));
				root.Add(be);
			}
			return new XDocument(root);
		}

		internal void FromXml(XDocument doc)
		{
			if (doc.Root == null) return;
			bool first = true;
			foreach (var be in doc.Root.Elements("Band"))
			{
				// The root band is matched even when its key (the table name) differs.
				var band = GetBand((string)be.Attribute("Key"), grid == null) ?? (first && bands.Count > 0 ? bands[0] : null);
				first = false;
				if (band == null) continue;
				band.ColHeadersVisible = (bool?)be.Attribute("ColHeadersVisible") ?? true;
				foreach (var ce in be.Elements("Column"))
				{
					string key = (string)ce.Attribute("Key");
					var col = band.Columns.Exists(key) ? band.Columns[key] : null;
					if (col == null)
					{
						if (grid != null && (bool?)ce.Attribute("Bound") == true) continue;
						col = band.Columns.Add(key);
					}
					col.Header.Caption = (string)ce.Attribute("Caption");
					col.Hidden = (bool)ce.Attribute("Hidden");
					col.Width = (int)ce.Attribute("Width");
					col.Header.VisiblePosition = (int)ce.Attribute("VisiblePosition");
					string fmt = (string)ce.Attribute("Format");
					col.Format = fmt == "" ? null : fmt;
					col.SortIndicatorCore = (SortIndicator)Enum.Parse(typeof(SortIndicator), (string)ce.Attribute("Sort"));
				}
				band.SortedColumns.ClearCore();
				foreach (var se in be.Elements("Sorted"))
				{
					string key = (string)se.Attribute("Key");
					if (band.Columns.Exists(key)) band.SortedColumns.AddCore(band.Columns[key], (bool)se.Attribute("Descending"), (bool)se.Attribute("GroupBy"));
				}
			}
			grid?.ApplyFiltersAndSort();
		}
	}

	public class BandsCollection : IEnumerable<UltraGridBand>, IEnumerable
	{
		private readonly List<UltraGridBand> list = new List<UltraGridBand>();
		internal readonly UltraGridLayout layout;
		internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
		public int Count => list.Count;
		public UltraGridBand this[int index] => index == 0 && list.Count == 0 ? layout.GetBand("Band 0", true) : list[index]; // an unbound grid has its root band
		public UltraGridBand this[string key] => layout.GetBand(key, false) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) => layout.GetBand(key, false) != null;
		public int IndexOf(UltraGridBand band) => list.IndexOf(band);
		internal void Add(UltraGridBand band) { band.layout = layout; list.Add(band); }
		internal void Remove(UltraGridBand band) => list.Remove(band);
		public IEnumerator<UltraGridBand> GetEnumerator() => list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	// The default settings of all bands (mostly display settings, kept as plain properties).
	public class UltraGridOverride
	{
		public CellClickAction CellClickAction { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public int CellPadding { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public Appearance RowSelectorHeaderAppearance { get; set; } = new Appearance();
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance ActiveRowAppearance { get; set; } = new Appearance();
		public Appearance ActiveRowCellAppearance { get; set; } = new Appearance();
		public Appearance GroupByRowAppearance { get; set; } = new Appearance();
		public Appearance RowAppearance { get; set; } = new Appearance();
		public Appearance RowAlternateAppearance { get; set; } = new Appearance();
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
		public Appearance ActiveCellAppearance { get; set; } = new Appearance();
		public Appearance CardAreaAppearance { get; set; } = new Appearance();
		public Appearance RowSelectorAppearance { get; set; } = new Appearance();
		public Appearance SelectedRowAppearance { get; set; } = new Appearance();
		public Appearance SummaryFooterCaptionAppearance { get; set; } = new Appearance();
		public Appearance FilterRowAppearance { get; set; } = new Appearance();
		public Appearance FilterCellAppearance { get; set; } = new Appearance();
		public Appearance HotTrackRowAppearance { get; set; } = new Appearance();
		public Appearance HotTrackHeaderAppearance { get; set; } = new Appearance();
		public Appearance CellButtonAppearance { get; set; } = new Appearance();
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public RowEditTemplateUIType RowEditTemplateUIType { get; set; }
		public ColumnSizingArea ColumnSizingArea { get; set; }
		public HeaderStyle RowSelectorStyle { get; set; }
		public Appearance FilterRowAppearanceActive { get; set; } = new Appearance();
		public Appearance FilterCellAppearanceActive { get; set; } = new Appearance();
		public AllowGroupMoving AllowGroupMoving { get; set; }
		public void ResetExpansionIndicator() => ExpansionIndicator = ShowExpansionIndicator.Default;
		public DefaultableBoolean AllowGroupBy { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public DefaultableBoolean ActiveAppearancesEnabled { get; set; }
		public DefaultableBoolean SelectedAppearancesEnabled { get; set; }
		public DefaultableBoolean ColumnAutoSizeMode { get; set; }
		public FilterUIType FilterUIType { get; set; }
		public CellDisplayStyle CellDisplayStyle { get; set; }
		public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
		public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
		public FixedRowSortOrder FixedRowSortOrder { get; set; }
		public FixedRowStyle FixedRowStyle { get; set; }
		public FixedRowIndicator FixedRowIndicator { get; set; }
		public RowFilterMode RowFilterMode { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
		public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
		public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
		public RowSizing RowSizing { get; set; }
		public int RowSelectorWidth { get; set; }
		public ShowExpansionIndicator ExpansionIndicator { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public FilterOperatorLocation FilterOperatorLocation { get; set; }
		public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
		public SpecialRowSeparator SpecialRowSeparator { get; set; }
		public TipStyle TipStyleCell { get; set; }
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
		public ButtonDisplayStyle ButtonStyle { get; set; }
		public object Tag { get; set; }
	}


	// The boxes shown above the rows (the group-by box): appearance and visibility.
	public abstract class SpecialBoxBase
	{
		public UIElementBorderStyle BorderStyle { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public bool Hidden { get; set; }
		public string Prompt { get; set; }
		public Appearance PromptAppearance { get; set; } = new Appearance();
	}

	public class GroupByBox : SpecialBoxBase
	{
		public Appearance BandLabelAppearance { get; set; } = new Appearance();
	}


	public class EmptyRowSettings
	{
		public bool ShowEmptyRows { get; set; }
		public EmptyRowStyle Style { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance RowAppearance { get; set; } = new Appearance();
		public Appearance RowSelectorAppearance { get; set; } = new Appearance();
	}

}
