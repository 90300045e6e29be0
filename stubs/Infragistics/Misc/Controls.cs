// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.Misc controls (button, label, panel, group
// boxes, splitter) built on plain Windows Forms controls; appearance settings are applied to the base control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxExpansionIndicator { Default, None, Near, Far, CheckBox, CheckBoxes, CollapseButton }
    public enum GroupBoxBorderStyle
    {
        Default, None, Rectangular3D, RectangularSolid, RectangularDoubleSolid, Rounded1, RoundedSolid, HeaderSolid,
        HeaderDoubleSolid, HeaderUltraFlat, HeaderLeftAlignedWithAllSidesEtched
    }

    /// <summary>Base of the stand-in's painted controls (button and label): appearance and styling switches.</summary>
    public class ControlBase : Control, UltraControlBase, ISupportInitialize
    {
        private Appearance appearance;

        public ControlBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= AppearanceChanged;
                appearance = value;
                if (appearance != null) appearance.Changed += AppearanceChanged;
                Invalidate();
            }
        }
        /// <summary>
        /// HotTrackAppearance is stored but never read when painting in this stub, unlike
        /// Infragistics, which applies it while the mouse is over the control.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        /// <summary>
        /// UseAppStyling has no effect in this stub, which loads no application style library;
        /// Infragistics styles the control from the loaded style library when this is true.
        /// </summary>
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>Space around the content: Width left and right, Height top and bottom.</summary>
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);
        }
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        /// <summary>
        /// The DrawFilter is kept but never called in this stub, whereas Infragistics hands it the
        /// drawing phases of each UI element so it can alter or replace that drawing.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        private void AppearanceChanged(object sender, EventArgs e) { Invalidate(); }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); }
        protected override void OnAutoSizeChanged(EventArgs e) { base.OnAutoSizeChanged(e); if (AutoSize) Size = GetPreferredSize(Size.Empty); }
        /// <summary>
        /// This stub raises MouseEnterElement and MouseLeaveElement once per enter and leave of the
        /// whole control, with one element covering the client area; Infragistics raises them for
        /// each inner UI element the mouse moves into and out of.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(Text ?? "", EffectiveFont);
            Image img = appearance?.ImageAsImage;
            return new Size(text.Width + base.Padding.Horizontal + (img != null ? ImageSize.Width + 4 : 0) + 4,
                            Math.Max(text.Height, img != null ? ImageSize.Height : 0) + base.Padding.Vertical + 4);
        }

        internal Font EffectiveFont => appearance != null && appearance.FontData.IsSet ? appearance.FontData.ToFont(Font) : Font;
        internal Color EffectiveBackColor => appearance == null || appearance.BackColor.IsEmpty ? BackColor : appearance.BackColor;
        internal Color EffectiveForeColor
            => !Enabled ? (appearance == null || appearance.ForeColorDisabled.IsEmpty ? SystemColors.GrayText : appearance.ForeColorDisabled)
             : appearance == null || appearance.ForeColor.IsEmpty ? ForeColor : appearance.ForeColor;

        /// <summary>Paints the background, image and text as the appearance says, inside the given rectangle.</summary>
        protected void PaintContent(Graphics g, Rectangle rect, ContentAlignment defaultAlign)
        {
            ContentAlignment align = appearance == null ? defaultAlign : appearance.ContentAlignment(defaultAlign);
            Image img = appearance?.ImageAsImage;
            if (img != null)
            {
                Size sz = ImageSize.IsEmpty ? img.Size : ImageSize;
                var r = new Rectangle(rect.X + 2, rect.Y + (rect.Height - sz.Height) / 2, sz.Width, sz.Height);
                if (string.IsNullOrEmpty(Text)) r.X = rect.X + (rect.Width - sz.Width) / 2;
                g.DrawImage(img, r);
                if (!string.IsNullOrEmpty(Text)) { rect.X += sz.Width + 4; rect.Width -= sz.Width + 4; }
            }
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            flags |= (align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0 ? TextFormatFlags.HorizontalCenter
                   : (align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= (align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0 ? TextFormatFlags.VerticalCenter
                   : (align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            TextRenderer.DrawText(g, Text ?? "", EffectiveFont, rect, EffectiveForeColor, flags);
        }

        protected void PaintBackground(Graphics g, Rectangle rect)
        {
            Color back = EffectiveBackColor, back2 = appearance?.BackColor2 ?? Color.Empty;
            if (!Enabled && appearance != null && !appearance.BackColorDisabled.IsEmpty) { back = appearance.BackColorDisabled; back2 = Color.Empty; }
            if (back.A == 0 && back2.IsEmpty) return;
            if (!back2.IsEmpty && appearance.BackGradientStyle != GradientStyle.None && appearance.BackGradientStyle != GradientStyle.Default && rect.Width > 0 && rect.Height > 0)
            {
                var mode = appearance.BackGradientStyle == GradientStyle.Horizontal ? System.Drawing.Drawing2D.LinearGradientMode.Horizontal : System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(rect, back, back2, mode)) g.FillRectangle(b, rect);
            }
            else using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
        }

        protected void PaintBorder(Graphics g, Rectangle rect, UIElementBorderStyle style)
        {
            if (style == UIElementBorderStyle.None || style == UIElementBorderStyle.Default) return;
            Color c = appearance == null || appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : appearance.BorderColor;
            if (appearance != null && appearance.BorderAlpha == Alpha.Transparent) return;
            ButtonBorderStyle bs = style == UIElementBorderStyle.Dotted ? ButtonBorderStyle.Dotted : style == UIElementBorderStyle.Dashed ? ButtonBorderStyle.Dashed
                                 : style == UIElementBorderStyle.Inset || style == UIElementBorderStyle.InsetSoft ? ButtonBorderStyle.Inset
                                 : style == UIElementBorderStyle.Raised || style == UIElementBorderStyle.RaisedSoft ? ButtonBorderStyle.Outset : ButtonBorderStyle.Solid;
            ControlPaint.DrawBorder(g, rect, c, bs);
        }
    }

    /// <summary>A push button: raises Click, closes its dialog with DialogResult, serves as a form's accept/cancel button.</summary>
    public class UltraButton : ControlBase, IButtonControl
    {
        private bool pressed, hot, isDefault;
        private Timer repeatTimer;

        public UltraButton() { SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true); Size = new Size(75, 23); }

        public DialogResult DialogResult { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowOutline { get; set; } = true;
        public bool ShowFocusRect { get; set; } = true;
        public bool AutoRepeat { get; set; }
        public string Key { get; set; }
        public int KeyCodeValue { get; set; }
        public int KeyCodeAlternateValue { get; set; }

        public void NotifyDefault(bool value) { isDefault = value; Invalidate(); }

        public void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            pressed = true; Invalidate();
            if (AutoRepeat)
            {
                repeatTimer = repeatTimer ?? new Timer { Interval = 100 };
                repeatTimer.Tick -= RepeatTick; repeatTimer.Tick += RepeatTick; repeatTimer.Start();
            }
        }
        private void RepeatTick(object sender, EventArgs e) { if (pressed) OnClick(EventArgs.Empty); }
        protected override void OnMouseUp(MouseEventArgs e) { repeatTimer?.Stop(); pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && e.KeyCode == Keys.Space) { e.Handled = true; PerformClick(); }
        }
        protected override bool ProcessMnemonic(char charCode)
        {
            if (CanSelect && IsMnemonic(charCode, Text)) { PerformClick(); return true; }
            return base.ProcessMnemonic(charCode);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            bool flat = ButtonStyle == UIElementButtonStyle.FlatBorderless || ButtonStyle == UIElementButtonStyle.Borderless || ButtonStyle == UIElementButtonStyle.Flat
                        || ButtonStyle == UIElementButtonStyle.OfficeXPToolbarButton || UseFlatMode == DefaultableBoolean.True;
            bool customBack = !Appearance.BackColor.IsEmpty;
            if (flat || customBack)
            {
                PaintBackground(e.Graphics, r);
                if (hot || pressed) using (var b = new SolidBrush(Color.FromArgb(pressed ? 60 : 30, SystemColors.Highlight))) e.Graphics.FillRectangle(b, r);
                if (ButtonStyle != UIElementButtonStyle.Borderless && ButtonStyle != UIElementButtonStyle.FlatBorderless && ShowOutline)
                    PaintBorder(e.Graphics, r, UIElementBorderStyle.Solid);
            }
            else ControlPaint.DrawButton(e.Graphics, r, pressed ? ButtonState.Pushed : !Enabled ? ButtonState.Inactive : ButtonState.Normal);
            if (isDefault && ShowOutline) ControlPaint.DrawBorder(e.Graphics, r, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
            Rectangle content = Rectangle.Inflate(r, -3 - Padding.Width, -3 - Padding.Height);
            if (pressed) content.Offset(1, 1);
            PaintContent(e.Graphics, content, ContentAlignment.MiddleCenter);
            if (Focused && ShowFocusRect && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -3, -3));
        }

        protected override void Dispose(bool disposing) { if (disposing) repeatTimer?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A text label painted with its appearance (colours, font, alignment, image, borders).</summary>
    public class UltraLabel : ControlBase
    {
        public UltraLabel() { SetStyle(ControlStyles.Selectable, false); TabStop = false; Size = new Size(100, 23); }

        public UIElementBorderStyle BorderStyleOuter { get; set; } = UIElementBorderStyle.None;
        public UIElementBorderStyle BorderStyleInner { get; set; } = UIElementBorderStyle.None;
        /// <summary>
        /// WrapText is never read: PaintContent always passes WordBreak, so text wraps even when
        /// this is false, whereas Infragistics keeps the text on one line then.
        /// </summary>
        public bool WrapText { get; set; } = true;
        public string StyleLibraryName { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintBackground(e.Graphics, ClientRectangle);
            PaintBorder(e.Graphics, ClientRectangle, BorderStyleOuter);
            PaintBorder(e.Graphics, Rectangle.Inflate(ClientRectangle, -1, -1), BorderStyleInner);
            PaintContent(e.Graphics, Rectangle.Inflate(ClientRectangle, -1 - Padding.Width, -1 - Padding.Height), ContentAlignment.TopLeft);
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            if (UseMnemonic && IsMnemonic(charCode, Text) && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, false);
                return true;
            }
            return base.ProcessMnemonic(charCode);
        }
        public bool UseMnemonic { get; set; } = true;
    }

    /// <summary>Scroll settings of a panel's scroll bars.</summary>
    public class ScrollBarProperties
    {
        private readonly ScrollProperties props;
        internal ScrollBarProperties(ScrollProperties props) { this.props = props; }
        public int Value { get => props.Value; set => props.Value = value; }
        public int Minimum { get => props.Minimum; set => props.Minimum = value; }
        public int Maximum { get => props.Maximum; set => props.Maximum = value; }
        public int SmallChange { get => props.SmallChange; set => props.SmallChange = value; }
        public int LargeChange { get => props.LargeChange; set => props.LargeChange = value; }
        public bool Visible { get => props.Visible; set => props.Visible = value; }
    }

    /// <summary>A panel whose child controls live in its ClientArea.</summary>
    public class UltraPanel : Panel, UltraControlBase, ISupportInitialize
    {
        private Appearance appearance;
        private readonly ClientAreaPanel clientArea;

        public UltraPanel()
        {
            clientArea = new ClientAreaPanel { Dock = DockStyle.Fill, Name = "ClientArea" };
            Controls.Add(clientArea);
        }

        /// <summary>The inner panel that holds the panel's controls.</summary>
        public ClientAreaPanel ClientArea => clientArea;
        public string StyleLibraryName { get; set; }
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= AppearanceChanged;
                appearance = value;
                if (appearance != null) { appearance.Changed += AppearanceChanged; AppearanceChanged(null, EventArgs.Empty); }
            }
        }
        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private UIElementBorderStyle borderStyle;
        public override bool AutoScroll { get => clientArea.AutoScroll; set => clientArea.AutoScroll = value; }
        public new Size AutoScrollMargin { get => clientArea.AutoScrollMargin; set => clientArea.AutoScrollMargin = value; }
        public new Size AutoScrollMinSize { get => clientArea.AutoScrollMinSize; set => clientArea.AutoScrollMinSize = value; }
        public ScrollBarProperties VerticalScrollProperties => new ScrollBarProperties(clientArea.VerticalScroll);
        public ScrollBarProperties HorizontalScrollProperties => new ScrollBarProperties(clientArea.HorizontalScroll);
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;
        public void BeginInit() { }
        public void EndInit() { }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null) return;
            if (!appearance.BackColor.IsEmpty) { try { BackColor = appearance.BackColor; } catch (ArgumentException) { } }
            if (appearance.ImageBackground != null) BackgroundImage = appearance.ImageBackground;
        }
        // The client area has the panel's size as that changes, also while its layout is suspended (its controls anchor to it).
        protected override void OnClientSizeChanged(EventArgs e) { clientArea.Bounds = DisplayRectangle; base.OnClientSizeChanged(e); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }

        public class ClientAreaPanel : Panel { }
    }

    /// <summary>Padding of a group box's content area, set side by side.</summary>
    public class GroupBoxContentPadding
    {
        private readonly Control owner;
        internal GroupBoxContentPadding(Control owner) { this.owner = owner; }
        public int Left { get => owner.Padding.Left; set => owner.Padding = new Padding(value, owner.Padding.Top, owner.Padding.Right, owner.Padding.Bottom); }
        public int Top { get => owner.Padding.Top; set => owner.Padding = new Padding(owner.Padding.Left, value, owner.Padding.Right, owner.Padding.Bottom); }
        public int Right { get => owner.Padding.Right; set => owner.Padding = new Padding(owner.Padding.Left, owner.Padding.Top, value, owner.Padding.Bottom); }
        public int Bottom { get => owner.Padding.Bottom; set => owner.Padding = new Padding(owner.Padding.Left, owner.Padding.Top, owner.Padding.Right, value); }
    }

    public class UltraGroupBox : GroupBox, UltraControlBase, ISupportInitialize
    {
        private Appearance appearance, headerAppearance;
        public UltraGroupBox() { ContentPadding = new GroupBoxContentPadding(this); }

        public GroupBoxContentPadding ContentPadding { get; }
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= AppearanceChanged;
                appearance = value;
                if (appearance != null) { appearance.Changed += AppearanceChanged; AppearanceChanged(null, EventArgs.Empty); }
            }
        }
        /// <summary>
        /// Header and content-area appearances are stored but not painted in this stub, since
        /// AppearanceChanged applies only the main background colour; Infragistics paints the
        /// header and content area with them.
        /// </summary>
        public Appearance HeaderAppearance
        {
            get { if (headerAppearance == null) HeaderAppearance = new Appearance(); return headerAppearance; }
            set
            {
                if (headerAppearance != null) headerAppearance.Changed -= AppearanceChanged;
                headerAppearance = value;
                if (headerAppearance != null) { headerAppearance.Changed += AppearanceChanged; AppearanceChanged(null, EventArgs.Empty); }
            }
        }
        public Appearance ContentAreaAppearance { get; set; } = new Appearance();
        /// <summary>
        /// This BorderStyle is stored only, and the plain GroupBox frame is always drawn, whereas
        /// Infragistics draws the chosen group box border style.
        /// </summary>
        public new GroupBoxBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Only the background is applied: colours and fonts set on a group box would pass on to its controls.</summary>
        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (appearance != null && !appearance.BackColor.IsEmpty) { try { BackColor = appearance.BackColor; } catch (ArgumentException) { } }
        }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
    }

    /// <summary>The panel inside an expandable group box that holds its controls.</summary>
    public class UltraExpandableGroupBoxPanel : Panel { }

    /// <summary>A group box that collapses to its header when Expanded is turned off (or its header is clicked).</summary>
    public class UltraExpandableGroupBox : UltraGroupBox
    {
        private bool expanded = true;
        private Size expandedSize;
        private const int HeaderHeight = 20;

        public Size ExpandedSize { get => expanded ? Size : expandedSize; set { expandedSize = value; if (expanded) Size = value; } }
        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                var args = new CancelEventArgs();
                ExpandedStateChanging?.Invoke(this, args);
                if (args.Cancel) return;
                if (!value) expandedSize = Size;
                expanded = value;
                foreach (Control c in Controls) c.Visible = value;
                Size = value ? expandedSize : new Size(Width, HeaderHeight);
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event CancelEventHandler ExpandedStateChanging;
        public event EventHandler ExpandedStateChanged;

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (!expanded) e.Control.Visible = false; }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HeaderHeight && ExpansionIndicator != GroupBoxExpansionIndicator.None) Expanded = !Expanded;
        }
    }

    /// <summary>A splitter that can also collapse the control it sizes (Collapsed) and give back its size.</summary>
    public class UltraSplitter : Splitter, ISupportInitialize
    {
        private bool collapsed;
        private int restoreExtent;

        public bool Collapsed
        {
            get => collapsed;
            set
            {
                if (collapsed == value) return;
                CollapsedChanging?.Invoke(this, EventArgs.Empty);
                Control target = Target();
                if (target != null)
                {
                    bool horizontal = Dock == DockStyle.Left || Dock == DockStyle.Right;
                    if (value) { restoreExtent = horizontal ? target.Width : target.Height; target.Visible = false; }
                    else
                    {
                        target.Visible = true;
                        int extent = RestoreExtent > 0 ? RestoreExtent : restoreExtent;
                        if (extent > 0) { if (horizontal) target.Width = extent; else target.Height = extent; }
                    }
                }
                collapsed = value;
                CollapsedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public int RestoreExtent { get; set; }
        /// <summary>
        /// ButtonExtent is stored only, because this stub draws no collapse button and collapses
        /// through Collapsed or a double-click; Infragistics draws a collapse button on the
        /// splitter and sizes it with this value.
        /// </summary>
        public int ButtonExtent { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public event EventHandler CollapsedChanging;
        public event EventHandler CollapsedChanged;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The control this splitter sizes: the one docked to the same side just before it.</summary>
        private Control Target()
        {
            if (Parent == null) return null;
            int me = Parent.Controls.GetChildIndex(this);
            for (int i = me + 1; i < Parent.Controls.Count; i++)
                if (Parent.Controls[i].Dock == Dock) return Parent.Controls[i];
            return null;
        }

        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); Collapsed = !Collapsed; }
    }
}
