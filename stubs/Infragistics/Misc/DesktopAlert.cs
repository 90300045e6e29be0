// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.Misc desktop alerts (small pop-up windows
// near the screen edge that close themselves after a delay or by their close button; clicking their caption, text or
// footer is reported).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum MultipleWindowDisplayStyle
    {
        Default, Tiled, Stacked, Cascade, Cascaded, WrappedTiled, StackAllWindowsFromNewest, SideBySide, OverlapStacking,
        OffsetWindows, Accordion
    }
    public enum DesktopAlertStyle { Default, Office2003, Office2007, Office2013, WindowsLive, Blend, Yellow, Visual, Plain, MacOffice2008, Basic, AlertWindow }
    public enum AnimationStyle
    {
        Default, None, Fade, FadeIn, Scroll, FadeAndScroll, Slide, SlideLeft, SlideIn, SlideBottom, SlideTowardsBottomRight,
        Unfurl, FromBottomRight, CircleOut
    }
    public enum AnimationSpeed { Default, Slow, Medium, Normal, Fast }
    public enum ScreenPosition { Default, BottomRight, BottomLeft, TopRight, TopLeft, TopCenter, Manual, Indeterminate, AboveTaskbar }
    public enum DesktopAlertLinkType { None, Caption, Text, Footer, ClickFooter, ClickBody, LaunchURL }
    public enum DesktopAlertDisplayStyle { Default, Automatic, Standard, Office2007, Office2013 }

    /// <summary>What to show in one alert window.</summary>
    public class UltraDesktopAlertShowWindowInfo
    {
        public UltraDesktopAlertShowWindowInfo() { }
        public UltraDesktopAlertShowWindowInfo(Image image, string caption, string text, string footerText)
        { Image = image; Caption = caption; Text = text; FooterText = footerText; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string FooterText { get; set; }
        public string Key { get; set; }
        public Image Image { get; set; }
        public object Data { get; set; }
        public ScreenPosition ScreenPosition { get; set; }
        public Point ScreenLocation { get; set; }
        /// <summary>
        /// PlaySound is never read by Show in this stub, so no sound plays when an alert opens,
        /// unlike Infragistics.
        /// </summary>
        public bool PlaySound { get; set; }
    }

    /// <summary>An alert window that is open.</summary>
    public class UltraDesktopAlertWindowInfo
    {
        internal Form Window;
        public string Key { get; internal set; }
        public string Caption { get; internal set; }
        public string Text { get; internal set; }
        public bool Pinned { get; set; }
        public object Data { get; internal set; }
        public bool IsOpen => Window != null && !Window.IsDisposed && Window.Visible;
        /// <summary>Where the window stands on the screen (its last place once closed).</summary>
        public Rectangle Bounds => Window?.Bounds ?? Rectangle.Empty;
        public void Close() { if (Window != null && !Window.IsDisposed) Window.Close(); }
    }

    public class LinkClickedArgs
    {
        public bool OpenLink { get; set; } = true;
    }

    public class DesktopAlertLinkClickedEventArgs : EventArgs
    {
        public DesktopAlertLinkClickedEventArgs(UltraDesktopAlertWindowInfo info, DesktopAlertLinkType linkType, string caption, string text)
        { WindowInfo = info; LinkType = linkType; Caption = caption; Text = text; }
        public UltraDesktopAlertWindowInfo WindowInfo { get; }
        public DesktopAlertLinkType LinkType { get; }
        public string Caption { get; }
        public string Text { get; }
        public bool CloseWindow { get; set; }
        public LinkClickedArgs LinkClickedArgs { get; } = new LinkClickedArgs();
    }
    public delegate void DesktopAlertLinkClickedHandler(object sender, DesktopAlertLinkClickedEventArgs e);

    public class UltraDesktopAlert : Component, ISupportInitialize
    {
        private readonly List<UltraDesktopAlertWindowInfo> windows = new List<UltraDesktopAlertWindowInfo>();

        public UltraDesktopAlert() { }
        public UltraDesktopAlert(IContainer container) : this() { container?.Add(this); }

        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public Appearance CaptionAreaAppearance { get; set; } = new Appearance();
        public Appearance TextAppearance { get; set; } = new Appearance();
        public Appearance FooterTextAppearance { get; set; } = new Appearance();
        public Appearance GripAreaAppearance { get; set; } = new Appearance();
        public Size CaptionAreaImageSize { get; set; }
        public Size ImageSize { get; set; } = new Size(32, 32);
        public Size FixedSize { get; set; }
        public float Opacity { get; set; } = 1f;
        public DefaultableBoolean AutoClose { get; set; }
        public int AutoCloseDelay { get; set; } = 5000;
        public MultipleWindowDisplayStyle MultipleWindowDisplayStyle { get; set; }
        /// <summary>
        /// The animation settings are stored only: Show displays the window at once and Close
        /// removes it at once, whereas Infragistics animates the window in and out as these
        /// settings say.
        /// </summary>
        public AnimationSpeed AnimationSpeed { get; set; }
        public AnimationStyle AnimationStyle { get; set; }
        public AnimationStyle AnimationStyleShow { get; set; }
        public AnimationStyle AnimationStyleAutoClose { get; set; }
        public DefaultableBoolean ReverseAnimationStyle { get; set; }
        public DesktopAlertStyle Style { get; set; }
        public DesktopAlertStyle StyleResolved => Style == DesktopAlertStyle.Default ? DesktopAlertStyle.Office2007 : Style;
        public DesktopAlertDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// These button switches have no effect except ShowCloseButton: only a close button is
        /// drawn, while Infragistics can also show pin, options and drop-down buttons on the alert.
        /// </summary>
        public DefaultableBoolean DropDownButtonVisible { get; set; }
        public DefaultableBoolean ShowOptionsButton { get; set; }
        public DefaultableBoolean ShowPinButton { get; set; }
        public DefaultableBoolean ShowCloseButton { get; set; }
        public DefaultableBoolean TreatCaptionAsLink { get; set; }
        public DefaultableBoolean TreatTextAsLink { get; set; }
        public DefaultableBoolean TreatFooterTextAsLink { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public event DesktopAlertLinkClickedHandler DesktopAlertLinkClicked;

        public bool HasOpenWindows { get { windows.RemoveAll(w => !w.IsOpen); return windows.Count > 0; } }
        public IList<UltraDesktopAlertWindowInfo> OpenWindows { get { windows.RemoveAll(w => !w.IsOpen); return windows.AsReadOnly(); } }

        public void BeginInit() { }
        public void EndInit() { }

        public void CloseAll() { foreach (var w in windows.ToArray()) w.Close(); windows.Clear(); }

        public UltraDesktopAlertWindowInfo Show(string caption, string text) => Show(new UltraDesktopAlertShowWindowInfo(null, caption, text, null));
        public UltraDesktopAlertWindowInfo Show(string caption, string text, string footerText) => Show(new UltraDesktopAlertShowWindowInfo(null, caption, text, footerText));

        /// <summary>Opens an alert window at the screen position asked for; it closes itself after AutoCloseDelay.</summary>
        public UltraDesktopAlertWindowInfo Show(UltraDesktopAlertShowWindowInfo info)
        {
            var wi = new UltraDesktopAlertWindowInfo { Key = info.Key, Caption = info.Caption, Text = info.Text, Data = info.Data };
            Size size = FixedSize.IsEmpty ? new Size(300, 140) : FixedSize;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual,
                Size = size, Opacity = Opacity <= 0 ? 1 : Opacity,
                BackColor = Appearance.BackColor.IsEmpty ? SystemColors.Info : Appearance.BackColor
            };
            var caption = new Label { Dock = DockStyle.Top, Height = 28, Text = info.Caption ?? "", Padding = new Padding(4),
                                      BackColor = CaptionAreaAppearance.BackColor.IsEmpty ? SystemColors.ActiveCaption : CaptionAreaAppearance.BackColor,
                                      ForeColor = CaptionAppearance.ForeColor.IsEmpty ? SystemColors.ActiveCaptionText : CaptionAppearance.ForeColor };
            caption.Font = CaptionAppearance.FontData.ToFont(new Font(caption.Font, FontStyle.Bold));
            var footer = new Label { Dock = DockStyle.Bottom, Height = 22, Text = info.FooterText ?? "", Padding = new Padding(4) };
            footer.Font = FooterTextAppearance.FontData.ToFont(footer.Font);
            // Text is shown plain here, with tags removed and line-break tags turned into new
            // lines, whereas Infragistics renders the alert text's formatting markup such as bold
            // text.
            var text = new Label { Dock = DockStyle.Fill, Text = StripMarkup(info.Text), Padding = new Padding(6) };
            text.Font = TextAppearance.FontData.ToFont(text.Font);
            var close = new Button { Dock = DockStyle.Right, Width = 28, Text = "X", FlatStyle = FlatStyle.Flat, Visible = ShowCloseButton != DefaultableBoolean.False };
            close.Click += (s, e) => wi.Close();
            caption.Controls.Add(close);
            if (info.Image != null) form.Controls.Add(new PictureBox { Dock = DockStyle.Left, Image = info.Image, SizeMode = PictureBoxSizeMode.Zoom, Width = ImageSize.Width > 0 ? ImageSize.Width + 8 : 40 });
            form.Controls.Add(text); form.Controls.Add(footer); form.Controls.Add(caption);
            text.BringToFront();
            caption.Click += (s, e) => LinkClicked(wi, DesktopAlertLinkType.Caption);
            text.Click += (s, e) => LinkClicked(wi, DesktopAlertLinkType.Text);
            footer.Click += (s, e) => LinkClicked(wi, DesktopAlertLinkType.Footer);

            // Only the primary screen's working area is used, and each new window is offset by the
            // number of open ones whatever MultipleWindowDisplayStyle says, where Infragistics
            // arranges the windows by that style.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int stack = windows.FindAll(w => w.IsOpen).Count;
            Point loc;
            switch (info.ScreenPosition)
            {
                case ScreenPosition.Manual: loc = info.ScreenLocation; break;
                case ScreenPosition.TopLeft: loc = new Point(area.Left + 4, area.Top + 4 + stack * (size.Height + 4)); break;
                case ScreenPosition.TopRight: loc = new Point(area.Right - size.Width - 4, area.Top + 4 + stack * (size.Height + 4)); break;
                case ScreenPosition.TopCenter: loc = new Point(area.Left + (area.Width - size.Width) / 2, area.Top + 4 + stack * (size.Height + 4)); break;
                case ScreenPosition.BottomLeft: loc = new Point(area.Left + 4, area.Bottom - (stack + 1) * (size.Height + 4)); break;
                default: loc = new Point(area.Right - size.Width - 4, area.Bottom - (stack + 1) * (size.Height + 4)); break;
            }
            form.Location = loc;
            wi.Window = form;
            windows.Add(wi);
            if (AutoClose != DefaultableBoolean.False)
            {
                var timer = new Timer { Interval = Math.Max(1, AutoCloseDelay) };
                timer.Tick += (s, e) => { timer.Stop(); timer.Dispose(); if (!wi.Pinned) wi.Close(); };
                timer.Start();
            }
            form.FormClosed += (s, e) => windows.Remove(wi);
            form.Show();
            return wi;
        }

        private void LinkClicked(UltraDesktopAlertWindowInfo wi, DesktopAlertLinkType type)
        {
            var args = new DesktopAlertLinkClickedEventArgs(wi, type, wi.Caption, wi.Text);
            DesktopAlertLinkClicked?.Invoke(this, args);
            if (args.CloseWindow) wi.Close();
        }

        /// <summary>The alert text may hold simple formatting tags; the plain text is shown.</summary>
        private static string StripMarkup(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<br\s*/?>", Environment.NewLine, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]+>", "");
            return System.Net.WebUtility.HtmlDecode(text);
        }

        protected override void Dispose(bool disposing) { if (disposing) CloseAll(); base.Dispose(disposing); }
    }
}
