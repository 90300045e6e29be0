// Stand-in for the Infragistics Windows Forms library: the element tree of a control (rectangles with the object
// each shows), hit testing, and the draw/creation filter hooks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class UIElement
    {
        public UIElement() { }
        public UIElement(UIElement parent) { Parent = parent; parent?.ChildElements.Add(this); }
        public UIElement(UIElement parent, Rectangle rect, object context) : this(parent) { Rect = rect; Context = context; }

        public UIElement Parent { get; set; }
        public List<UIElement> ChildElements { get; } = new List<UIElement>();
        public Rectangle Rect { get; set; }
        public virtual Rectangle RectInsideBorders => Rect;
        public Rectangle ClipRect => Parent == null ? Rect : Rectangle.Intersect(Rect, Parent.ClipRect);
        /// <summary>The object this element shows (a row, a cell, a column, an item...).</summary>
        public object Context { get; set; }
        public virtual Control Control { get => control ?? Parent?.Control; set => control = value; }
        private Control control;
        /// <summary>The element the mouse entered last (kept on the main element of a control).</summary>
        public UIElement LastElementEntered { get; set; }
        public bool Enabled { get; set; } = true;

        public object GetContext() => Context;
        public object GetContext(Type type) => GetContext(type, true);
        public virtual object GetContext(Type type, bool checkParentElementContexts)
        {
            for (UIElement e = this; e != null; e = checkParentElementContexts ? e.Parent : null)
                if (e.Context != null && (type == null || type.IsInstanceOfType(e.Context))) return e.Context;
            return null;
        }

        public UIElement GetAncestor(Type type)
        {
            for (UIElement e = Parent; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
            return null;
        }

        public UIElement GetDescendant(Type type) => GetDescendant(type, null);
        public UIElement GetDescendant(Type type, object context)
        {
            foreach (var c in ChildElements)
            {
                if (type.IsInstanceOfType(c) && (context == null || Equals(c.Context, context))) return c;
                var d = c.GetDescendant(type, context);
                if (d != null) return d;
            }
            return null;
        }

        /// <summary>The innermost element containing the point (client coordinates of the control).</summary>
        public virtual UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point)) return null;
            for (int i = ChildElements.Count - 1; i >= 0; i--)
            {
                var hit = ChildElements[i].ElementFromPoint(point);
                if (hit != null) return hit;
            }
            return this;
        }

        public virtual void Invalidate() { Control?.Invalidate(Rect); }
        /// <summary>
        /// Here DirtyChildElements only repaints the element's rectangle. The library's version
        /// also marks the child elements so they are rebuilt before the next paint.
        /// </summary>
        public void DirtyChildElements() { Invalidate(); }
    }

    public struct UIElementDrawParams
    {
        public UIElement Element { get; set; }
        public Graphics Graphics { get; set; }
        public AppearanceData AppObj { get; set; }
        public Rectangle ElementDrawingRect => Element?.Rect ?? Rectangle.Empty;
        public Rectangle InvalidRect { get; set; }
        /// <summary>
        /// This stub ignores the style (apart from None) and the sides. It draws a one-pixel solid
        /// border round the whole rectangle, in the border colour or ControlDark when none is set,
        /// whereas the library draws the requested style on the requested sides only.
        /// </summary>
        public void DrawBorders(UIElementBorderStyle style, Border3DSide sides)
        {
            if (Graphics != null && Element != null && style != UIElementBorderStyle.None)
                ControlPaint.DrawBorder(Graphics, Element.Rect, AppObj.BorderColor.IsEmpty ? SystemColors.ControlDark : AppObj.BorderColor, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>The resolved colours an element is drawn with.</summary>
    public struct AppearanceData
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
    }

    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>The check box drawn inside a cell or an item.</summary>
    public class CheckIndicatorUIElement : UIElement
    {
        public CheckIndicatorUIElement(UIElement parent) : base(parent) { }
        public CheckState CheckState { get; set; }
    }

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(object propId) { PropId = propId; }
        public object PropId { get; }
        public PropChangeInfo ChangeInfo => new PropChangeInfo(PropId);
    }
    public class PropChangeInfo
    {
        public PropChangeInfo(object propId) { PropId = propId; }
        public object PropId { get; }
        /// <summary>
        /// Always null in this stub. In the library, Trigger leads to the change on a sub-object
        /// that caused this one, so a handler can walk down the chain of changes.
        /// </summary>
        public PropChangeInfo Trigger => null;
    }
    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection) { Degrees = degrees; FlowDirection = flowDirection; }
        public int Degrees { get; set; }
        public TextFlowDirection FlowDirection { get; set; }
    }

    /// <summary>A condition on a value (operator and operand), as value-based appearances test them.</summary>
    public class OperatorCondition
    {
        public OperatorCondition() { }
        public OperatorCondition(ConditionOperator op, object compareValue) { ComparisonOperator = op; CompareValue = compareValue; }
        public OperatorCondition(ConditionOperator op, object compareValue, bool caseSensitive) : this(op, compareValue) { CaseSensitive = caseSensitive; }
        public ConditionOperator ComparisonOperator { get; set; }
        public object CompareValue { get; set; }
        public bool CaseSensitive { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    /// <summary>The parts shared by the library's controls that the program casts to.</summary>
    public interface UltraControlBase
    {
        bool UseAppStyling { get; set; }
        DefaultableBoolean UseOsThemes { get; set; }
        event UIElementEventHandler MouseEnterElement;
        event UIElementEventHandler MouseLeaveElement;
    }

    /// <summary>The colours of the Office 2007 look; ColorScheme is the one setting the program changes.</summary>
    public static class Office2007ColorTable
    {
        public static Office2007ColorScheme ColorScheme { get; set; } = Office2007ColorScheme.Blue;
    }
}
