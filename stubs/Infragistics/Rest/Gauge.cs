// Stand-in for the Infragistics library: the gauge control and its gauge/scale/marker/brush objects. The objects
// hold what the program sets (marker values, digital text); the control draws nothing special. The enums,
// interfaces and delegates of Infragistics.UltraGauge.Resources are the first commit's own (src/Infragistics/UltraGauge/Resources).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.UltraGauge.Resources
{
    public class Margin
    {
        public Margin() { }
        public Margin(double left, double top, double right, double bottom, Measure measure) { Left = left; Top = top; Right = right; Bottom = bottom; Measure = measure; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public Measure Measure { get; set; }
    }

    public abstract class BrushElement
    {
        public Rectangle RelativeBounds { get; set; }
        public Measure RelativeBoundsMeasure { get; set; }
        public Measure RelativeClipBoundsMeasure { get; set; }
    }
    public class BrushElementCollection : List<BrushElement> { }
    public class SolidFillBrushElement : BrushElement
    {
        public SolidFillBrushElement() { }
        public SolidFillBrushElement(Color color) { Color = color; }
        public Color Color { get; set; }
    }
    public class SimpleGradientBrushElement : BrushElement
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Gradient GradientStyle { get; set; }
    }
    public class ColorStop
    {
        public ColorStop() { }
        public ColorStop(Color color, float stop) { Color = color; Stop = stop; }
        public Color Color { get; set; }
        public float Stop { get; set; }
    }
    public class ColorStopCollection : List<ColorStop> { }
    public class MultiStopLinearGradientBrushElement : BrushElement
    {
        public float Angle { get; set; }
        public ColorStopCollection ColorStops { get; } = new ColorStopCollection();
    }
    public class BrushElementGroup : BrushElement
    {
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }
    public class StrokeElement
    {
        public Color Color { get; set; }
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }

    public class Shadow
    {
        public int Depth { get; set; }
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }

    public class ScaleTickmarks
    {
        public double StartExtent { get; set; }
        public double EndExtent { get; set; }
        public double StartWidth { get; set; }
        public double EndWidth { get; set; }
        public double Frequency { get; set; }
        public StrokeElement StrokeElement { get; set; } = new StrokeElement();
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }

    public class ScaleLabels
    {
        public LinearTickmarkZPosition ZPosition { get; set; }
        public Shadow Shadow { get; } = new Shadow();
        public Font Font { get; set; }
        public double Extent { get; set; }
        public string FormatString { get; set; }
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }

    public abstract class Axis
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; } = 100;
        public double TickmarkInterval { get; set; } = 10;
    }
    public class NumericAxis : Axis
    {
        public NumericAxis() { }
        public NumericAxis(double start, double end, double interval) { StartValue = start; EndValue = end; TickmarkInterval = interval; }
    }
    public class AxisCollection : List<Axis> { }

    public class GaugeMarker
    {
        public event MarkerEventHandler ValueChanged;
        private object _value;
        /// <summary>The marked value (a number, as the designer and the code set it).</summary>
        public object Value { get { return _value; } set { _value = value; ValueChanged?.Invoke(this, new MarkerEventArgs(this)); } }
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
        public string Key { get; set; }
    }
    public class MarkerBackground
    {
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }
    public class LinearGaugeBarMarker : GaugeMarker
    {
        public double SegmentSpan { get; set; }
        public double OuterExtent { get; set; }
        public double InnerExtent { get; set; }
        public double BulbSpan { get; set; }
        public MarkerBackground Background { get; } = new MarkerBackground();
    }
    public class LinearGaugeNeedleMarker : GaugeMarker { }
    public class GaugeMarkerCollection : List<GaugeMarker> { }

    public abstract class GaugeScale
    {
        public double StartExtent { get; set; }
        public double EndExtent { get; set; }
        public AxisCollection Axes { get; } = new AxisCollection();
        public ScaleTickmarks MajorTickmarks { get; } = new ScaleTickmarks();
        public ScaleTickmarks MinorTickmarks { get; } = new ScaleTickmarks();
        public ScaleLabels Labels { get; } = new ScaleLabels();
        public GaugeMarkerCollection Markers { get; } = new GaugeMarkerCollection();
        public StrokeElement StrokeElement { get; set; } = new StrokeElement();
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
    }
    public class LinearGaugeScale : GaugeScale { }
    public class RadialGaugeScale : GaugeScale { }
    public class LinearGaugeScaleCollection : List<LinearGaugeScale>
    {
        /// <summary>The designer hands the scales over as base-typed array; each is a linear scale.</summary>
        public void AddRange(GaugeScale[] scales) { foreach (GaugeScale s in scales) Add((LinearGaugeScale)s); }
    }
    public class RadialGaugeScaleCollection : List<RadialGaugeScale> { }

    public abstract class Gauge
    {
        public string Key { get; set; }
        public Margin Margin { get; set; } = new Margin();
        public double CornerExtent { get; set; }
        public BrushElementCollection BrushElements { get; } = new BrushElementCollection();
        public StrokeElement StrokeElement { get; set; } = new StrokeElement();
        public Rectangle Bounds { get; set; }
    }
    public class LinearGauge : Gauge
    {
        public LinearOrientation Orientation { get; set; }
        public LinearGaugeScaleCollection Scales { get; } = new LinearGaugeScaleCollection();
    }
    public class RadialGauge : Gauge
    {
        public DialShape DialShape { get; set; }
        public RadialGaugeScaleCollection Scales { get; } = new RadialGaugeScaleCollection();
    }
    public class SegmentedDigitalGauge : Gauge
    {
        public string Text { get; set; } = "";
        public int Digits { get; set; }
        public SegmentMode Mode { get; set; }
        public BrushElementCollection UnlitBrushElements { get; } = new BrushElementCollection();
        public BrushElementCollection FontBrushElements { get; } = new BrushElementCollection();
    }

    public class GaugeCollection : List<Gauge> { }
    public class GaugeEffectCollection : List<object> { }
    public class GaugeAnnotationCollection : List<object> { }

    public class MarkerEventArgs : EventArgs
    {
        public MarkerEventArgs(GaugeMarker marker) { Marker = marker; }
        public GaugeMarker Marker { get; }
    }
    public class RenderLabelEventArgs : EventArgs
    {
        public double Value { get; set; }
    }
    public class RangeEventArgs : EventArgs { public object Range { get; set; } }
    public class GaugePrimitiveMouseEventArgs : MouseEventArgs
    {
        public GaugePrimitiveMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public object Primitive { get; set; }
    }
    public class GaugeCollectionItemAddedEventArgs : EventArgs { public Gauge Gauge { get; set; } }
}

namespace Infragistics.UltraGauge.Resources.Property_Pages { internal static class NamespaceAnchor { } }

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>A plain control holding its gauges.</summary>
    public class UltraGauge : Control, ISupportInitialize
    {
        /// <summary>
        /// Gauges, annotations and effects are only kept in these lists. This stub paints none of
        /// them, unlike the Infragistics control, which renders its gauges, scales, markers and
        /// digital text.
        /// </summary>
        public UltraGauge() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public Infragistics.UltraGauge.Resources.GaugeCollection Gauges { get; } = new Infragistics.UltraGauge.Resources.GaugeCollection();
        public Infragistics.UltraGauge.Resources.GaugeAnnotationCollection Annotations { get; } = new Infragistics.UltraGauge.Resources.GaugeAnnotationCollection();
        public Infragistics.UltraGauge.Resources.GaugeEffectCollection Effects { get; } = new Infragistics.UltraGauge.Resources.GaugeEffectCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
