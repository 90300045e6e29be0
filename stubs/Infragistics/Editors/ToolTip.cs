// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinToolTip (tool tips with a title and
// an image per control), on the Windows Forms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>The tool tip shown for one control.</summary>
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage) : this(toolTipText, toolTipImage, null, DefaultableBoolean.Default) { }
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        { ToolTipText = toolTipText; ToolTipImage = toolTipImage; ToolTipTitle = toolTipTitle; Enabled = enabled; }
        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public Image ToolTipImageCustom { get; set; }
        public ToolTipTextStyle ToolTipTextStyle { get; set; }
        public DefaultableBoolean Enabled { get; set; }
        public UltraToolTipStyle Style { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ToolTipTitleAppearance { get; set; } = new Appearance();
        public int Interval { get; set; }
    }

    /// <summary>Holds a tool tip for each control it is given and shows it on hover or on demand.</summary>
    public class UltraToolTipManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private readonly ToolTip tip = new ToolTip();
        private Control shownOn;

        public UltraToolTipManager()
        {
            tip.Popup += (s, e) =>
            {
                if (e.AssociatedControl != null && infos.TryGetValue(e.AssociatedControl, out var info)) ApplyTitle(info);
            };
        }
        public UltraToolTipManager(IContainer container) : this() { container?.Add(this); }

        public Control ContainingControl { get; set; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public bool Enabled { get => tip.Active; set => tip.Active = value; }
        public ToolTipDisplayStyle DisplayStyle { get => displayStyle; set { displayStyle = value; tip.IsBalloon = value == ToolTipDisplayStyle.BalloonTip; } }
        private ToolTipDisplayStyle displayStyle;
        public ToolTipImage ToolTipImage { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public void BeginInit() { }
        public void EndInit() { }

        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            if (!infos.TryGetValue(control, out var info)) SetUltraToolTip(control, info = new UltraToolTipInfo());
            return info;
        }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (control == null) return;
            if (info == null) { infos.Remove(control); tip.SetToolTip(control, null); return; }
            infos[control] = info;
            tip.SetToolTip(control, info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
        }

        /// <summary>Shows the control's tool tip now, below the mouse pointer.</summary>
        public void ShowToolTip(Control control) => ShowToolTip(control, Cursor.Position);
        public void ShowToolTip(Control control, Point screenLocation)
        {
            if (control == null || !infos.TryGetValue(control, out var info) || string.IsNullOrEmpty(info.ToolTipText)) return;
            ApplyTitle(info);
            Point p = control.PointToClient(screenLocation);
            shownOn = control;
            tip.Show(info.ToolTipText, control, p.X, p.Y + 20, info.Interval > 0 ? info.Interval : Math.Max(tip.AutoPopDelay, 5000));
        }

        public void HideToolTip()
        {
            if (shownOn != null && !shownOn.IsDisposed) tip.Hide(shownOn);
            shownOn = null;
        }

        /// <summary>
        /// Only the title and the Info, Warning and Error images reach the Windows Forms tip in
        /// this stub; ToolTipImageCustom, ToolTipTextStyle, Style and both Appearance objects are
        /// stored but never drawn, unlike Infragistics, which renders them.
        /// </summary>
        private void ApplyTitle(UltraToolTipInfo info)
        {
            tip.ToolTipTitle = info.ToolTipTitle ?? "";
            ToolTipImage image = info.ToolTipImage != ToolTipImage.Default ? info.ToolTipImage : ToolTipImage;
            tip.ToolTipIcon = image == ToolTipImage.Info ? ToolTipIcon.Info : image == ToolTipImage.Warning ? ToolTipIcon.Warning
                            : image == ToolTipImage.Error ? ToolTipIcon.Error : ToolTipIcon.None;
        }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
