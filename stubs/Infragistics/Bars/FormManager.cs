// Stand-in for the Infragistics Windows Forms library: the form manager that would draw a styled caption and border.
// Here the form keeps its own caption and border, so the manager does nothing and its dock areas take no room.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinForm
{
    public enum DockedPosition { Top, Bottom, Left, Right }

    public class UltraFormManager : Component, ISupportInitialize
    {
        public UltraFormManager() { }
        public UltraFormManager(IContainer container) : this() { container?.Add(this); }

        public Form Form { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }
        public FormStyleSettings FormStyleSettings { get; } = new FormStyleSettings();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FormStyleSettings
    {
        public Infragistics.Win.UltraWinToolbars.FormDisplayStyle FormDisplayStyle { get; set; }
    }

    /// <summary>An edge of a managed form; it takes no room since the form keeps its own frame.</summary>
    public class UltraFormDockArea : Control
    {
        private DockedPosition dockedPosition;

        public UltraFormDockArea() { Visible = false; }

        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                SetBounds(Left, Top, Width, Height);
            }
        }

        public UltraFormManager FormManager { get; set; }
        public int InitialResizeAreaExtent { get; set; }
        public bool UseAppStyling { get; set; } = true;

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom) height = 0;
            else width = 0;
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}
