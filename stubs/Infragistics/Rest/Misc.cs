// Stand-in for the Infragistics library: formatted text/link labels, progress bar, print preview, message box,
// application styling (a no-op: style libraries are not loaded), touch provider, context menu and the namespaces
// the program only imports.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    /// Imitates several Infragistics controls with their nearest Windows Forms base classes. Most
    /// library-only properties are stored and never read. The message box manager builds its own
    /// dialog form from the info object and takes its button captions from the customized strings.
    /// </summary>
    public enum UnderlineLink { Always, Never, WhenHovered }
    public enum TreatValueAs { Auto, FormattedText, URL, Text }
    public enum TextSmoothingMode { SystemDefault, AntiAlias, ClearType }

    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef) { LinkRef = linkRef; }
        public string LinkRef { get; }
        public bool OpenLink { get; set; } = true;
    }

    /// <summary>A text box showing (formatted) text; Value is the text.</summary>
    public class UltraFormattedTextEditor : TextBox, ISupportInitialize
    {
        public UltraFormattedTextEditor() { Multiline = true; }
        [Bindable(true)]
        public object Value { get { return Text; } set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); } }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public bool UseAppStyling { get; set; }
        public bool ShowOverflowIndicator { get; set; }
        public bool Scrollbars { get { return ScrollBars != System.Windows.Forms.ScrollBars.None; } set { ScrollBars = value ? System.Windows.Forms.ScrollBars.Vertical : System.Windows.Forms.ScrollBars.None; } }
        public TreatValueAs TreatValueAs { get; set; }
        /// <summary>Space around the text: Width left and right, Height top and bottom.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }
        public event LinkClickedEventHandler LinkClicked;
        /// <summary>
        /// Nothing in this stub calls OnLinkClicked, so LinkClicked is never raised, unlike the
        /// library, where clicking a link inside the formatted text raises it.
        /// </summary>
        protected void OnLinkClicked(string link) { LinkClicked?.Invoke(this, new LinkClickedEventArgs(link)); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A link label: a click raises LinkClicked and opens the link (a URL) unless the handler says not to.</summary>
    public class UltraFormattedLinkLabel : LinkLabel, ISupportInitialize
    {
        public object Value { get { return Text; } set { Text = Convert.ToString(value); } }
        public UnderlineLink UnderlineLinks { get; set; }
        public TreatValueAs TreatValueAs { get; set; }
        public TextSmoothingMode TextSmoothingMode { get; set; }
        public Infragistics.Win.ShowInkButton ShowInkButton { get; set; }
        /// <summary>Space around the text: Width left and right, Height top and bottom.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance LinkAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance VisitedLinkAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance HotTrackLinkAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance ActiveLinkAppearance { get; set; } = new Infragistics.Win.Appearance();
        public new event LinkClickedEventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            // The whole Text is passed as LinkRef and is opened only when TreatValueAs is URL,
            // whereas the library passes the target of the link that was clicked.
            var args = new LinkClickedEventArgs(Text);
            LinkClicked?.Invoke(this, args);
            if (args.OpenLink && TreatValueAs == TreatValueAs.URL && Uri.IsWellFormedUriString(Text, UriKind.Absolute))
                try { Process.Start(Text); } catch (Exception) { }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        /// <summary>
        /// A Windows Forms ProgressBar does not draw its Text, so this text never appears, unlike
        /// the library's progress bar, which draws text over the bar.
        /// </summary>
        public new string Text { get { return base.Text; } set { base.Text = value; } }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.Printing
{
    /// <summary>The print preview dialog of Windows Forms under the library's name.</summary>
    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog() { }
        public UltraPrintPreviewDialog(IContainer container) : this() { container?.Add(this); }
        public object Style { get; set; }
        public bool UseAppStyling { get; set; }
    }
}

namespace Infragistics.Win.UltraWinPrintPreviewDialog
{
    public class UltraPrintPreviewDialog : Infragistics.Win.Printing.UltraPrintPreviewDialog
    {
        public UltraPrintPreviewDialog() { }
        public UltraPrintPreviewDialog(IContainer container) : base(container) { }
    }
}

namespace Infragistics.Win.UltraMessageBox
{
    public enum MessageBoxStyle { Default, Standard, Vista }

    /// <summary>What a message box shows: caption, header, text, footer, buttons and icon.</summary>
    public class UltraMessageBoxInfo : IDisposable
    {
        public MessageBoxStyle Style { get; set; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string TextFormatted { get; set; }
        public string Caption { get; set; }
        public string Header { get; set; }
        public string HeaderFormatted { get; set; }
        public string Footer { get; set; }
        public string FooterFormatted { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public Infragistics.Win.DefaultableBoolean ShowHelpButton { get; set; }
        public Infragistics.Win.DefaultableBoolean EnableSounds { get; set; }
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        public void Dispose() { }
    }

    /// <summary>Shows a message box built from an UltraMessageBoxInfo; button captions come from the customized strings when set.</summary>
    public class UltraMessageBoxManager : Component
    {
        public UltraMessageBoxManager() { }
        public UltraMessageBoxManager(IContainer container) : this() { container?.Add(this); }
        public Control ContainingControl { get; set; }
        public MessageBoxStyle Style { get; set; }

        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            using (var form = new Form { Text = info.Caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
                int width = Math.Max(info.MinimumWidth, 300);
                if (info.MaximumWidth > 0) width = Math.Min(width, info.MaximumWidth);
                var icon = IconOf(info.Icon);
                if (icon != null) panel.Controls.Add(new PictureBox { Image = icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
                string header = info.Header ?? info.HeaderFormatted;
                if (!string.IsNullOrEmpty(header)) panel.Controls.Add(new Label { Text = header, AutoSize = true, MaximumSize = new Size(width, 0), Font = new Font(form.Font, FontStyle.Bold) });
                panel.Controls.Add(new Label { Text = info.Text ?? info.TextFormatted ?? "", AutoSize = true, MaximumSize = new Size(width, 0) });
                string footer = info.Footer ?? info.FooterFormatted;
                if (!string.IsNullOrEmpty(footer)) panel.Controls.Add(new Label { Text = footer, AutoSize = true, MaximumSize = new Size(width, 0) });
                var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, MinimumSize = new Size(width, 0) };
                var results = ResultsOf(info.Buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var b = new Button { Text = CaptionOf(results[i]), DialogResult = results[i], AutoSize = true };
                    buttons.Controls.Add(b);
                    if (i == (int)info.DefaultButton / 0x100) form.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results.Length == 1) form.CancelButton = b;
                }
                panel.Controls.Add(buttons);
                form.Controls.Add(panel);
                var owner = info.Owner ?? ContainingControl?.FindForm();
                return owner != null ? form.ShowDialog(owner) : form.ShowDialog();
            }
        }

        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static string CaptionOf(DialogResult r)
        {
            string custom = Infragistics.Win.Resources.Customizer.GetCustomizedString("MessageBoxButton" + r);
            if (!string.IsNullOrEmpty(custom)) return custom;
            return r == DialogResult.OK ? "OK" : r.ToString();
        }
    }
}

namespace Infragistics.Win.AppStyling
{
    /// <summary>Application style libraries (.isl) are not read: loading one changes nothing.</summary>
    public static class StyleManager
    {
        public static void Load(string fileName) { }
        public static void Load(string fileName, bool updateApplication) { }
        public static void Load(string fileName, bool updateApplication, string styleLibraryName) { }
        public static void Reset() { }
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    public class AppStylistRuntime : Component
    {
        public AppStylistRuntime() { }
        public AppStylistRuntime(IContainer container) : this() { container?.Add(this); }
        public bool Enabled { get; set; }
    }
}

namespace Infragistics.Win.Touch
{
    public class UltraTouchProvider : Component, ISupportInitialize
    {
        public UltraTouchProvider() { }
        public UltraTouchProvider(IContainer container) : this() { container?.Add(this); }
        public Control ContainingControl { get; set; }
        /// <summary>
        /// Enabled changes nothing here, while the library's touch provider enlarges the metrics of
        /// the controls it covers.
        /// </summary>
        public bool Enabled { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.IGControls
{
    public enum MenuStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }

    public class IGContextMenu : ContextMenu
    {
        /// <summary>
        /// Style, ZoomFactor and TouchMetricsEnabled are never read, so the menu always draws as a
        /// plain ContextMenu, unlike the library, which draws it in the chosen style.
        /// </summary>
        public MenuStyle Style { get; set; }
        public float? ZoomFactor { get; set; } = 1f;
        public bool TouchMetricsEnabled { get; set; }
        public ImageList ImageList { get; set; }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollArrowUIElement : Infragistics.Win.UIElement { }
    public class ScrollThumbUIElement : Infragistics.Win.UIElement { }
    public class ScrollTrackSubAreaUIElement : Infragistics.Win.UIElement { }
}

// Namespaces the program imports without naming a type of them.
namespace Infragistics.Win.UltraWinTree { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinTree.Search { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinTree.ScrollTips { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinDataSource { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.Layout { internal static class NamespaceAnchor { } }
namespace Infragistics.Shared.Serialization { internal static class NamespaceAnchor { } }
namespace Infragistics.Shared.Persistence { internal static class NamespaceAnchor { } }
