// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinEditors picture box (on the Windows
// Forms PictureBox) and colour picker (a button showing the colour that opens the colour dialog).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraPictureBox : PictureBox, UltraControlBase
    {
        private ScaleImage scaleImage;

        public UltraPictureBox() { SizeMode = PictureBoxSizeMode.CenterImage; }

        /// <summary>The picture: an Image, or the bytes or path of one.</summary>
        public new object Image
        {
            get => base.Image;
            set
            {
                if (value is Image img) base.Image = img;
                else if (value is byte[] bytes && bytes.Length > 0) base.Image = System.Drawing.Image.FromStream(new MemoryStream(bytes));
                else if (value is string path && File.Exists(path)) base.Image = System.Drawing.Image.FromFile(path);
                else base.Image = null;
            }
        }
        public Image DefaultImage { get; set; }
        public ScaleImage ScaleImage
        {
            get => scaleImage;
            set { scaleImage = value; SizeMode = value == ScaleImage.Always || value == ScaleImage.OnlyWhenNeeded ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage; }
        }
        public Color BorderShadowColor { get; set; }
        /// <summary>
        /// ImageTransparentColor is only stored in this stub, and OnPaint never makes that colour
        /// transparent. In Infragistics, that colour is drawn as transparent in the picture.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        /// <summary>The space around the picture, as width and height: sets the control's padding.</summary>
        public new Size Padding { get => new Size(base.Padding.Left, base.Padding.Top); set => base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private UIElementBorderStyle borderStyle;
        /// <summary>
        /// Appearance and UseAppStyling are only stored here and never change how the picture is
        /// drawn, unlike the Infragistics control, which styles itself from them.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// These fire only when the pointer enters or leaves the whole control, with its client
        /// rectangle as the element. Infragistics raises them for each UI element inside the
        /// control.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (base.Image == null && DefaultImage != null) pe.Graphics.DrawImage(DefaultImage, ClientRectangle);
            base.OnPaint(pe);
        }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
    }

    public class UltraColorPicker : Button, ISupportInitialize
    {
        private Color color = Color.Black;

        public UltraColorPicker() { TextAlign = ContentAlignment.MiddleRight; Text = ""; }

        public Color Color
        {
            get => color;
            set { if (color == value) return; color = value; Invalidate(); ColorChanged?.Invoke(this, EventArgs.Empty); }
        }
        public object Value { get => Color; set => Color = value is Color c ? c : value is string s && s.Length > 0 ? ColorTranslator.FromHtml(s) : Color.Empty; }
        public bool ReadOnly { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public event EventHandler ColorChanged;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ReadOnly) return;
            using (var dlg = new ColorDialog { Color = color, FullOpen = true })
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            var swatch = new Rectangle(4, 4, Math.Max(0, Height - 8) * 2, Math.Max(0, Height - 8));
            using (var b = new SolidBrush(color)) pevent.Graphics.FillRectangle(b, swatch);
            pevent.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
        }
    }
}
