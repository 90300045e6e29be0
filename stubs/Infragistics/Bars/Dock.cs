// Stand-in for the Infragistics Windows Forms library: the dock manager with its dock area panes. No pane is docked
// by the program's designers, so the manager keeps the panes it is given and its edge areas take no room.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
    public enum WindowStyle { Default, Windows, VisualStudio2005, Office2003, VisualStudio2008, Office2007, VisualStudio2010, Office2010, Office2013, Windows8 }
    public enum AnimationSpeed { Slow, Medium, Normal, Fast, StandardSpeed }

    public class DockAreaPane
    {
        public DockAreaPane(DockedLocation location) { DockedLocation = location; }
        public DockAreaPane(DockedLocation location, string key) : this(location) { Key = key; }
        public DockedLocation DockedLocation { get; set; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Size Size { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
    }

    public class DockAreasCollection : Collection<DockAreaPane>
    {
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) : this() { container?.Add(this); }

        public Control HostControl { get; set; }
        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public string SettingsKey { get; set; }
        public int AutoHideDelay { get; set; }
        public bool AnimationEnabled { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public bool ShowCloseButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool ShowPinButton { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public int SplitterBarWidth { get; set; }
        public UIElementBorderStyle BorderStyleSplitterBars { get; set; }
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The strip at a host's edge for unpinned panes: empty here, so it takes no room.</summary>
    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) height = 0; else width = 0;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    /// <summary>The slide-out area for unpinned panes: hidden while no pane slides out.</summary>
    public class AutoHideControl : Control
    {
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }
}
