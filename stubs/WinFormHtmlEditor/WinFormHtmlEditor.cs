// Stand-in for the WinForms HTML editor control (no registry serves it): a control with two toolbars, a footer and
// a text box that holds and edits the HTML of the document body. It doesn't render the HTML; the option and
// spell-check settings are kept as set.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SpiceLogic.HtmlEditorControl.Domain.BOs;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.NetSpell.Spelling;

namespace SpiceLogic.HtmlEditorControl.Domain.BOs
{
    public enum ScrollBarVisibility
    {
        Default,
        Auto,
        Yes,
        No
    }
}

namespace SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck.NetSpell.Spelling
{
    public enum SuggestionEnum
    {
        PhoneticNearMiss,
        NearMiss
    }
}

namespace SpiceLogic.WinHTMLEditor.WinForm
{
    public class FTPSettings
    {
        public string Host { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string RemoteFolderPath { get; set; }
        public string UrlOfTheRemoteFolderPath { get; set; }
    }

    public class EditorOptions
    {
        public bool ConvertFileUrlsToLocalPaths { get; set; }
        public Font FooterTagNavigatorFont { get; set; }
        public Color FooterTagNavigatorTextColor { get; set; }
        public FTPSettings FTPSettingsForRemoteResources { get; } = new FTPSettings();
        public string YouTubeVideoIFrameDefaultCSS { get; set; }
    }

    public class SpellCheckOptions
    {
        public string DictionaryFilePath { get; set; }
        public SuggestionEnum SuggestionMode { get; set; }
        public string WaitAlertMessage { get; set; }
    }

    public class WinFormHtmlEditor : UserControl
    {
        private static readonly Regex BodyRegex = new Regex(@"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex TitleRegex = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly TextBox _editor;

        public WinFormHtmlEditor()
        {
            Toolbar1 = new ToolStrip { Name = "WinFormHtmlEditor_Toolbar1", Dock = DockStyle.Top };
            Toolbar2 = new ToolStrip { Name = "WinFormHtmlEditor_Toolbar2", Dock = DockStyle.Top };
            ToolbarFooter = new ToolStrip { Name = "WinFormHtmlEditor_ToolbarFooter", Dock = DockStyle.Bottom };
            _editor = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, AcceptsReturn = true, AcceptsTab = true, Dock = DockStyle.Fill };
            _editor.TextChanged += (s, e) => OnHtmlChanged(EventArgs.Empty);
            Controls.Add(_editor);
            Controls.Add(ToolbarFooter);
            Controls.Add(Toolbar2);
            Controls.Add(Toolbar1);
        }

        /// <summary>Raised when the body HTML changes.</summary>
        public event EventHandler HtmlChanged;

        protected virtual void OnHtmlChanged(EventArgs e) { HtmlChanged?.Invoke(this, e); }

        /// <summary>The HTML inside the document's body.</summary>
        public string BodyHtml
        {
            get { return _editor.Text; }
            set { _editor.Text = value ?? ""; }
        }

        /// <summary>The body's plain text: the body HTML without its tags.</summary>
        public string BodyText => System.Net.WebUtility.HtmlDecode(Regex.Replace(BodyHtml.Replace("<br>", Environment.NewLine), "<[^>]+>", ""));

        /// <summary>The whole document: a title, the style and CSS settings and the body HTML.</summary>
        public string DocumentHtml
        {
            get
            {
                string css = string.IsNullOrEmpty(DocumentCSSFilePath) ? "" : "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + DocumentCSSFilePath + "\">";
                string style = string.IsNullOrEmpty(BodyStyle) ? "" : " style=\"" + BodyStyle + "\"";
                return "<html><head><title>" + (DocumentTitle ?? "") + "</title>" + css + "</head><body" + style + ">" + BodyHtml + "</body></html>";
            }
            set
            {
                string html = value ?? "";
                Match title = TitleRegex.Match(html);
                if (title.Success) DocumentTitle = title.Groups[1].Value;
                Match body = BodyRegex.Match(html);
                BodyHtml = body.Success ? body.Groups[1].Value : html;
            }
        }

        public string DocumentTitle { get; set; } = "";
        public string BodyStyle { get; set; } = "";
        public Color BodyColor { get; set; } = Color.White;
        public string BackgroundImagePath { get; set; } = "";
        public string BaseUrl { get; set; } = "";
        public string Charset { get; set; } = "unicode";
        /// <summary>
        /// In WinForms, Control.DefaultForeColor is a static, read-only property that gives the
        /// system's default text colour. This one hides it with an instance setting that is only
        /// kept. It is applied neither to the control nor to the text box.
        /// </summary>
        public new Color DefaultForeColor { get; set; } = Color.Black;
        public string DocumentCSSFilePath { get; set; } = "";
        public ContextMenuStrip EditorContextMenuStrip { get => _editor.ContextMenuStrip; set => _editor.ContextMenuStrip = value; }
        public ContextMenuStrip ToolbarContextMenuStrip { get; set; }
        public EditorOptions Options { get; } = new EditorOptions();
        public SpellCheckOptions SpellCheckOptions { get; } = new SpellCheckOptions();
        public ScrollBarVisibility ScrollBarSetting { get; set; } = ScrollBarVisibility.Default;
        public ToolStrip Toolbar1 { get; }
        public ToolStrip Toolbar2 { get; }
        public ToolStrip ToolbarFooter { get; }
        public bool z__ignore { get; set; }
    }
}
