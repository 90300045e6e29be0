// Stand-in for the Infragistics library: the live tile view, a panel that shows its groups' tiles as buttons
// (text of the tile's current frame) and raises TileClick when one is clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinLiveTileView
{
    /// <summary>
    /// Imitates the live tile view with a FlowLayoutPanel. Each change to a group's tiles or to the
    /// groups list rebuilds every visible group as an optional text label followed by a row of
    /// plain buttons sized by each tile's CurrentSize, and clicking a button raises TileClick with
    /// its tile. The appearances, resolution scale, creation filter and draw filter are stored but
    /// never read, unlike the library, which draws tiles with them.
    /// </summary>
    public enum TileSize { Small, SmallSquare, Medium, Wide, Large }
    public enum TileSizing { Default, Both, Wide, WideOnly, Large, LargeOnly, Medium }
    public enum TileFrameAnimation { Default, None, WipeRight, WipeLeft, WipeUp, WipeDown, RotateX, RotateY, Fade }
    public enum ResolutionScale { Default, Scale80Percent, Scale100Percent, Scale140Percent, Scale180Percent, ScaleBy100Percent }
    public enum ExpandCollapseButtonVisibility { Default, Always, Never }

    public delegate void TileClickHandler(object sender, TileClickEventArgs e);

    public class TileClickEventArgs : EventArgs
    {
        public TileClickEventArgs(TileBase tile) { Tile = tile; }
        public TileBase Tile { get; }
    }

    /// <summary>Appearances of a tile or group by state.</summary>
    public class TileAppearances
    {
        public Infragistics.Win.Appearance Normal { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance HotTracking { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance Selected { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance Pressed { get; set; } = new Infragistics.Win.Appearance();
    }

    public class TileImage { public Image Image { get; set; } }
    public class TileImages
    {
        public TileImage Scale80Percent { get; } = new TileImage();
        public TileImage Scale100Percent { get; } = new TileImage();
        public TileImage All { get; } = new TileImage();
    }

    public class TextBlock { public string Text { get; set; } = ""; }

    /// <summary>What a live tile frame shows.</summary>
    public abstract class TileContent
    {
        internal abstract string Describe();
    }
    public class TileWideBlockAndText01 : TileContent
    {
        public TextBlock TextBlock { get; } = new TextBlock();
        public TextBlock TextSubBlock { get; } = new TextBlock();
        public TextBlock TextBody1 { get; } = new TextBlock();
        public TextBlock TextBody2 { get; } = new TextBlock();
        public TextBlock TextBody3 { get; } = new TextBlock();
        public TextBlock TextBody4 { get; } = new TextBlock();
        internal override string Describe()
        {
            return string.Join(Environment.NewLine, new[] { TextBlock.Text, TextSubBlock.Text, TextBody1.Text, TextBody2.Text, TextBody3.Text, TextBody4.Text }.Where(t => !string.IsNullOrEmpty(t)));
        }
    }

    public abstract class LiveTileFrame
    {
        public TileContent Content { get; set; }
        public TimeSpan Interval { get; set; } = TimeSpan.FromSeconds(5);
        public TileFrameAnimation Animation { get; set; }
    }
    public class LiveTileFrameWide : LiveTileFrame { }
    public class LiveTileFrameLarge : LiveTileFrame { }

    public class StaticTileView
    {
        public string Text { get; set; }
        public TileImages Image { get; } = new TileImages();
    }
    public class LiveTileView
    {
        public List<LiveTileFrameWide> WideFrames { get; } = new List<LiveTileFrameWide>();
        public List<LiveTileFrameLarge> LargeFrames { get; } = new List<LiveTileFrameLarge>();
        public string Text { get; set; }
    }

    public abstract class TileBase
    {
        internal TileGroup Group;
        public string Key { get; set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public TileSize CurrentSize { get; set; } = TileSize.Medium;
        public TileSizing Sizing { get; set; }
        public bool Visible { get; set; } = true;
        public TileAppearances Appearance { get; } = new TileAppearances();
        internal abstract string DisplayText { get; }
        internal abstract Image DisplayImage { get; }
    }
    public class StaticTile : TileBase
    {
        public StaticTileView DefaultView { get; } = new StaticTileView();
        internal override string DisplayText { get { return DefaultView.Text ?? Key; } }
        internal override Image DisplayImage { get { return DefaultView.Image.Scale100Percent.Image ?? DefaultView.Image.Scale80Percent.Image ?? DefaultView.Image.All.Image; } }
    }
    public class LiveTile : TileBase
    {
        public LiveTileView DefaultView { get; } = new LiveTileView();
        internal override string DisplayText
        {
            get
            {
                // Only the first frame of the chosen list is shown, and Interval and Animation are
                // never read, so a tile's text never changes over time; the library instead cycles
                // through a live tile's frames.
                LiveTileFrame f = CurrentSize == TileSize.Large ? (LiveTileFrame)DefaultView.LargeFrames.FirstOrDefault() : DefaultView.WideFrames.FirstOrDefault();
                f = f ?? DefaultView.WideFrames.FirstOrDefault() ?? (LiveTileFrame)DefaultView.LargeFrames.FirstOrDefault();
                return f?.Content?.Describe() ?? DefaultView.Text ?? Key;
            }
        }
        /// <summary>
        /// A live tile shows no image here, whatever its frames hold.
        /// </summary>
        internal override Image DisplayImage { get { return null; } }
    }

    public class TilesCollection : IEnumerable<TileBase>
    {
        private readonly TileGroup _group;
        private readonly List<TileBase> _items = new List<TileBase>();
        internal TilesCollection(TileGroup group) { _group = group; }
        public int Count { get { return _items.Count; } }
        public TileBase this[int index] { get { return _items[index]; } }
        public TileBase this[string key] { get { return _items.FirstOrDefault(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public LiveTile AddLiveTile(string key) { return Add(new LiveTile { Key = key }); }
        public StaticTile AddStaticTile(string key) { return Add(new StaticTile { Key = key }); }
        private T Add<T>(T tile) where T : TileBase { tile.Group = _group; _items.Add(tile); _group.Changed(); return tile; }
        public void Remove(string key) { var t = this[key]; if (t != null) Remove(t); }
        public void Remove(TileBase tile) { if (_items.Remove(tile)) _group.Changed(); }
        public void Clear() { _items.Clear(); _group.Changed(); }
        public bool Exists(string key) { return this[key] != null; }
        public IEnumerator<TileBase> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class TileGroup
    {
        internal UltraLiveTileView View;
        public TileGroup() { Tiles = new TilesCollection(this); }
        public TileGroup(string key) : this() { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public TilesCollection Tiles { get; }
        public TileAppearances Appearance { get; } = new TileAppearances();
        public TileAppearances TextAreaAppearance { get; } = new TileAppearances();
        internal void Changed() { View?.Rebuild(); }
    }

    public class TileGroupsCollection : IEnumerable<TileGroup>
    {
        private readonly UltraLiveTileView _view;
        private readonly List<TileGroup> _items = new List<TileGroup>();
        internal TileGroupsCollection(UltraLiveTileView view) { _view = view; }
        public int Count { get { return _items.Count; } }
        public TileGroup this[int index] { get { return _items[index]; } }
        public TileGroup this[string key] { get { return _items.FirstOrDefault(g => string.Equals(g.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public TileGroup Add(string key) { var g = new TileGroup(key); Add(g); return g; }
        public void Add(TileGroup group) { group.View = _view; _items.Add(group); _view.Rebuild(); }
        public void AddRange(TileGroup[] groups) { foreach (var g in groups) Add(g); }
        public void Remove(TileGroup group) { if (_items.Remove(group)) _view.Rebuild(); }
        public void Clear() { _items.Clear(); _view.Rebuild(); }
        public bool Exists(string key) { return this[key] != null; }
        public IEnumerator<TileGroup> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>The element of a tile, for creation filters.</summary>
    public class TileUIElement : Infragistics.Win.UIElement
    {
        public TileBase Tile { get; set; }
    }

    public class UltraLiveTileView : FlowLayoutPanel, ISupportInitialize
    {
        private readonly ToolTip _tips = new ToolTip();
        public UltraLiveTileView() { Groups = new TileGroupsCollection(this); AutoScroll = true; }

        public TileGroupsCollection Groups { get; }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public TileAppearances GroupAppearance { get; } = new TileAppearances();
        public ResolutionScale ResolutionScale { get; set; }
        public ExpandCollapseButtonVisibility CollapseButtonVisibility { get; set; }
        public bool UseAppStyling { get; set; }
        public Infragistics.Win.IUIElementCreationFilter CreationFilter { get; set; }
        public Infragistics.Win.IUIElementDrawFilter DrawFilter { get; set; }

        public event TileClickHandler TileClick;

        internal void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (var g in Groups.Where(g => g.Visible))
            {
                if (!string.IsNullOrEmpty(g.Text)) { var l = new Label { Text = g.Text, AutoSize = true }; Controls.Add(l); SetFlowBreak(l, true); }
                Control last = null;
                foreach (var t in g.Tiles.Where(t => t.Visible))
                {
                    var tile = t;
                    var size = t.CurrentSize == TileSize.Large ? new Size(250, 250) : t.CurrentSize == TileSize.Wide ? new Size(250, 120) : new Size(120, 120);
                    var b = new Button { Text = t.DisplayText, Image = t.DisplayImage, Size = size, TextImageRelation = TextImageRelation.ImageAboveText, Tag = t };
                    b.Click += (s, e) => TileClick?.Invoke(this, new TileClickEventArgs(tile));
                    if (!string.IsNullOrEmpty(t.ToolTipText)) _tips.SetToolTip(b, t.ToolTipText);
                    Controls.Add(b);
                    last = b;
                }
                if (last != null) SetFlowBreak(last, true);
            }
            ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }
}

namespace Infragistics.Win.UltraWinLiveTileView.UIElements { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.LiveTiles { internal static class NamespaceAnchor { } }
