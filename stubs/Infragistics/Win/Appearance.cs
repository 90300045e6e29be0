// Stand-in for the Infragistics Windows Forms library: appearance objects (colours, font, image, alignment, borders).
// Plain properties; controls of the stand-in read them when they paint or apply them to their Windows Forms base.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public abstract class AppearanceBase
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private HAlign textHAlign = HAlign.Default;
        private VAlign textVAlign = VAlign.Default;
        private object image;
        private FontData fontData;

        /// <summary>Raised when a property that changes the look of a control is set.</summary>
        internal event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// Only BackColor, ForeColor, TextHAlign, TextVAlign, Image and the font parts raise
        /// Changed in this stub. The other properties here are plain and notify nothing, unlike the
        /// library's appearance, where setting any property notifies its owner so the control
        /// repaints.
        /// </summary>
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color BackColorDisabled { get; set; } = Color.Empty;
        public Color BackColorDisabled2 { get; set; } = Color.Empty;
        public Color ForeColorDisabled { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BorderColor2 { get; set; } = Color.Empty;
        public Color BorderColor3DBase { get; set; } = Color.Empty;
        public Alpha BackColorAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public short AlphaLevel { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public HAlign TextHAlign { get => textHAlign; set { textHAlign = value; OnChanged(); } }
        public VAlign TextVAlign { get => textVAlign; set { textVAlign = value; OnChanged(); } }
        public string TextHAlignAsString
        {
            get => TextHAlign.ToString();
            set => TextHAlign = string.IsNullOrEmpty(value) ? HAlign.Default : (HAlign)Enum.Parse(typeof(HAlign), value, true);
        }
        public string TextVAlignAsString
        {
            get => TextVAlign.ToString();
            set => TextVAlign = string.IsNullOrEmpty(value) ? VAlign.Default : (VAlign)Enum.Parse(typeof(VAlign), value, true);
        }
        public TextTrimming TextTrimming { get; set; }
        public object Image { get => image; set { image = value; OnChanged(); } }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public Cursor Cursor { get; set; }
        public string StyleResourceName { get; set; }
        public string StyleLibraryName { get; set; }
        public FontData FontData
        {
            get
            {
                if (fontData == null) { fontData = new FontData(); fontData.Changed += (s, e) => OnChanged(); }
                return fontData;
            }
        }

        public void ResetBackColor() { BackColor = Color.Empty; }
        public void ResetForeColor() { ForeColor = Color.Empty; }
        public void ResetStyleResourceName() { StyleResourceName = null; }
        /// <summary>
        /// This stub's Reset clears only the colours, text alignments, both images and the font.
        /// Alpha, gradient, hatch, trimming, image alignment, cursor and style names keep their
        /// values, unlike the library's Reset, which restores every property to its default. It
        /// writes the backing fields directly, so Changed is raised once here rather than once per
        /// colour or alignment.
        /// </summary>
        public virtual void Reset()
        {
            backColor = foreColor = BackColor2 = BackColorDisabled = BackColorDisabled2 = ForeColorDisabled = Color.Empty;
            BorderColor = BorderColor2 = BorderColor3DBase = Color.Empty;
            textHAlign = HAlign.Default; textVAlign = VAlign.Default; image = null; ImageBackground = null;
            fontData?.Reset();
            OnChanged();
        }

        /// <summary>The image as a drawable picture, when it holds one.</summary>
        internal Image ImageAsImage => image as Image;

        /// <summary>Windows Forms content alignment for the text alignments set here (Default = left/top given).</summary>
        internal ContentAlignment ContentAlignment(ContentAlignment fallback)
        {
            int col = TextHAlign == HAlign.Default ? ((int)fallback & 0x111) != 0 ? 0 : ((int)fallback & 0x222) != 0 ? 1 : 2
                    : TextHAlign == HAlign.Left ? 0 : TextHAlign == HAlign.Center ? 1 : 2;
            int row = TextVAlign == VAlign.Default ? ((int)fallback & 0x7) != 0 ? 0 : ((int)fallback & 0x70) != 0 ? 1 : 2
                    : TextVAlign == VAlign.Top ? 0 : TextVAlign == VAlign.Middle ? 1 : 2;
            return (ContentAlignment)((1 << col) << (4 * row));
        }

        /// <summary>Horizontal text alignment for a text box (Default gives the fallback).</summary>
        internal System.Windows.Forms.HorizontalAlignment HorizontalAlignment(System.Windows.Forms.HorizontalAlignment fallback)
            => TextHAlign == HAlign.Left ? System.Windows.Forms.HorizontalAlignment.Left
             : TextHAlign == HAlign.Center ? System.Windows.Forms.HorizontalAlignment.Center
             : TextHAlign == HAlign.Right ? System.Windows.Forms.HorizontalAlignment.Right : fallback;

        /// <summary>Copies the colours and font onto a Windows Forms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (!BackColor.IsEmpty) { try { control.BackColor = BackColor; } catch (ArgumentException) { } }
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            if (fontData != null && fontData.IsSet) control.Font = fontData.ToFont(control.Font);
        }
    }

    public class Appearance : AppearanceBase
    {
        public enum IndentationStyle { Ultra, Standard }

        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Key ?? base.ToString();
    }

    /// <summary>Font settings of an appearance; unset parts keep the control's font.</summary>
    public class FontData
    {
        private DefaultableBoolean bold, italic, underline, strikeout;
        private float sizeInPoints;
        private string name;
        internal event EventHandler Changed;
        private void Set() { Changed?.Invoke(this, EventArgs.Empty); }

        public DefaultableBoolean Bold { get => bold; set { bold = value; Set(); } }
        public DefaultableBoolean Italic { get => italic; set { italic = value; Set(); } }
        public DefaultableBoolean Underline { get => underline; set { underline = value; Set(); } }
        public DefaultableBoolean Strikeout { get => strikeout; set { strikeout = value; Set(); } }
        public string BoldAsString { get => Bold.ToString(); set => Bold = Parse(value); }
        public string ItalicAsString { get => Italic.ToString(); set => Italic = Parse(value); }
        public string UnderlineAsString { get => Underline.ToString(); set => Underline = Parse(value); }
        public string StrikeoutAsString { get => Strikeout.ToString(); set => Strikeout = Parse(value); }
        public float SizeInPoints { get => sizeInPoints; set { sizeInPoints = value; Set(); } }
        public string Name { get => name; set { name = value; Set(); } }

        private static DefaultableBoolean Parse(string s)
            => string.IsNullOrEmpty(s) ? DefaultableBoolean.Default : (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), s, true);

        public void Reset() { bold = italic = underline = strikeout = DefaultableBoolean.Default; sizeInPoints = 0; name = null; Set(); }

        internal bool IsSet => bold != 0 || italic != 0 || underline != 0 || strikeout != 0 || sizeInPoints > 0 || !string.IsNullOrEmpty(name);

        /// <summary>The given font with the parts set here applied.</summary>
        public Font ToFont(Font baseFont)
        {
            baseFont = baseFont ?? Control.DefaultFont;
            FontStyle style = baseFont.Style;
            style = Flag(style, FontStyle.Bold, bold); style = Flag(style, FontStyle.Italic, italic);
            style = Flag(style, FontStyle.Underline, underline); style = Flag(style, FontStyle.Strikeout, strikeout);
            return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name,
                            sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
        }

        private static FontStyle Flag(FontStyle style, FontStyle flag, DefaultableBoolean b)
            => b == DefaultableBoolean.True ? style | flag : b == DefaultableBoolean.False ? style & ~flag : style;
    }

    /// <summary>A keyed list of appearances (as a layout or a control holds them).</summary>
    public class AppearancesCollection : System.Collections.ObjectModel.Collection<AppearanceBase>
    {
        public AppearanceBase this[string key]
        {
            get { foreach (AppearanceBase a in this) if ((a as Appearance)?.Key == key) return a; return null; }
        }
        public Appearance Add(string key) { var a = new Appearance(key); Add(a); return a; }
        public bool Exists(string key) => this[key] != null;
    }
}
