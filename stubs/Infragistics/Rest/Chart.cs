// Stand-in for the Infragistics library: the chart control (a plain control that holds its settings and data
// source and draws nothing special) and the chart data types that the first commit's own chart series files
// (src/Infragistics/UltraChart/Data/Series) build on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType { ColumnChart, BarChart, AreaChart, LineChart, PieChart, PieChart3D, DoughnutChart, DoughnutChart3D, ScatterChart, StackColumnChart, StackBarChart, GanttChart, TreeMapChart, Composite }
    public enum ChartTypeData { Y, X, AccordingToRow, AccordingToColumn, Default }
    public enum ColorModels { SystemLinear, CustomLinear, CustomRandom, LinearRange, CustomSkin, PureRandom, Grayscale, Office2007Style }
    public enum LineDrawStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public enum AxisLabelLayoutBehaviors { None, Auto, UseCollection }
    public enum TextOrientation { Horizontal, VerticalLeftFacing, VerticalRightFacing, Custom }
    public enum AxisTickStyle { Smart, Percentage, DataInterval }
    public enum PaintElementType { None, SolidFill, Gradient, Hatch, Texture, Image, CustomBrush }
    public enum AxisRangeType { Automatic, Custom }
    public enum LegendLocation { Left, Right, Top, Bottom }
    public enum NullHandling { Zero, DontPlot, InterpolateSimple, InterpolateCustom }
    public enum CacheLevel { NoCache, LayerLevelCache, FullCache }
}

namespace Infragistics.UltraChart.Shared.Styles.Orthogonal { internal static class NamespaceAnchor { } }

namespace Infragistics.UltraChart.Shared.Serializers
{
    public enum PersistenceMode { Attribute, InnerProperty, InnerDefaultProperty, EncodedInnerDefaultProperty }

    /// <summary>How a property is written when a chart's settings are saved.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PersistenceModeAttribute : Attribute
    {
        public PersistenceModeAttribute(PersistenceMode mode) { Mode = mode; }
        public PersistenceMode Mode { get; }
    }

    /// <summary>Shows a chart collection as its type name in property grids.</summary>
    public class ChartCollectionObjectConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null) return "(" + value.GetType().Name + ")";
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace Infragistics.UltraChart.Shared.Serialization { internal static class NamespaceAnchor { } }

namespace Infragistics.UltraChart.Shared.Events
{
    public delegate void FillSceneGraphEventHandler(object sender, FillSceneGraphEventArgs e);

    public class FillSceneGraphEventArgs : EventArgs
    {
        public FillSceneGraphEventArgs(List<Infragistics.UltraChart.Core.Primitives.Primitive> sceneGraph) { SceneGraph = sceneGraph; }
        public List<Infragistics.UltraChart.Core.Primitives.Primitive> SceneGraph { get; }
        public Hashtable Grid { get; } = new Hashtable();
    }
}

namespace Infragistics.UltraChart.Core { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Core.Layers { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Core.Presentation { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data.Util { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data.Serialization { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data.SQLData { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data.Programmatic { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data.Internal { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Data.Extensions { internal static class NamespaceAnchor { } }
namespace Infragistics.UltraChart.Resources.Editor { internal static class NamespaceAnchor { } }

namespace Infragistics.UltraChart.Core.Primitives
{
    /// <summary>One drawn shape of a chart.</summary>
    public class Primitive
    {
        /// <summary>Where the shape sits in the chart's layout, e.g. "Border.Title.Grid.X".</summary>
        public string Path { get; set; }
        public Rectangle bounds;
        public PaintElement PE { get; set; } = new PaintElement();
        public object Value { get; set; }
        public int Row { get; set; } = -1;
        public int Column { get; set; } = -1;
        public string Caption { get; set; }
    }
    public class Text : Primitive
    {
        public Text() { }
        public Text(Point point, string text) { Point = point; SetTextString(text); }
        public Point Point { get; set; }
        public string TextString { get; private set; }
        public void SetTextString(string text) { TextString = text; }
    }
}

namespace Infragistics.UltraChart.Resources
{
    /// <summary>The chart a chart object belongs to, told to redraw when the object changes.</summary>
    public interface IChartComponent
    {
        void Invalidate(CacheLevel level);
    }

    public interface IProvideChartComponent
    {
        IChartComponent ChartComponent { get; set; }
    }

    /// <summary>A description looked up by resource name (the name is kept as the description).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Unlike the real attribute, which looks the name up in the library's resources, this stub
        /// returns the resource name itself as the description.
        /// </summary>
        public LocalizedDescriptionAttribute(string resourceName) : base(resourceName) { }
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class PaintElement
    {
        public PaintElement() { }
        public PaintElement(Color fill) { Fill = fill; ElementType = PaintElementType.SolidFill; }
        public PaintElementType ElementType { get; set; }
        public Color Fill { get; set; }
    }

    public class PaintElementCollection : List<PaintElement>
    {
        public PaintElementCollection() { }
        public PaintElementCollection(IChartComponent component) { Component = component; }
        public IChartComponent Component { get; set; }
    }

    public class GradientEffect
    {
        public bool Enabled { get; set; } = true;
    }

    public class EffectsAppearance
    {
        public List<object> Effects { get; } = new List<object>();
        public bool Enabled { get; set; } = true;
    }

    public class View3DAppearance
    {
        public float XRotation { get; set; }
        public float YRotation { get; set; }
        public float Scale { get; set; } = 100;
        public float Perspective { get; set; }
        public bool Light { get; set; }
    }

    public class ChartTextAppearance
    {
        public ChartTextAppearance() { }
        public ChartTextAppearance(IChartComponent component, int row, int column, bool visible, Font font, Color color, string itemFormatString)
        {
            Row = row; Column = column; Visible = visible; ChartTextFont = font; FontColor = color; ItemFormatString = itemFormatString;
        }
        public int Row { get; set; } = -2;
        public int Column { get; set; } = -2;
        public bool Visible { get; set; }
        public Font ChartTextFont { get; set; }
        public Color FontColor { get; set; }
        public string ItemFormatString { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
    }

    /// <summary>Base of a data point; DataBound marks a point that came from a bound data source.</summary>
    public abstract class DataPointBase : ICloneable
    {
        public bool DataBound { get; set; }
        public string Label { get; set; }
        public PaintElement PE { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }
    public class XYDataPoint : DataPointBase
    {
        public XYDataPoint() { }
        public XYDataPoint(double x, double y, string label, bool empty) { ValueX = x; ValueY = y; Label = label; Empty = empty; }
        public double ValueX { get; set; }
        public double ValueY { get; set; }
        public bool Empty { get; set; }
        public new XYDataPoint Clone() { return (XYDataPoint)base.Clone(); }
    }
    public class XYZDataPoint : XYDataPoint
    {
        public XYZDataPoint() { }
        public XYZDataPoint(double x, double y, double z, string label, bool empty) : base(x, y, label, empty) { ValueZ = z; }
        public double ValueZ { get; set; }
        public new XYZDataPoint Clone() { return (XYZDataPoint)base.Clone(); }
    }
    public class TreeMapDataPoint : DataPointBase
    {
        public TreeMapDataPoint() { }
        public TreeMapDataPoint(string label, double sizeValue, double colorValue) { Label = label; SizeValue = sizeValue; ColorValue = colorValue; }
        public double SizeValue { get; set; }
        public double ColorValue { get; set; }
        public new TreeMapDataPoint Clone() { return (TreeMapDataPoint)base.Clone(); }
    }
}

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>Something that hands out a list of data points.</summary>
    public interface IProvideDataPoints
    {
        int Count { get; }
        object this[int index] { get; }
    }

    /// <summary>A series of a chart.</summary>
    public interface ISeries : ICloneable
    {
        IProvideDataPoints GetPoints();
        string Key { get; set; }
        string Label { get; set; }
        bool Visible { get; set; }
    }

    /// <summary>A list of data points of one series; the chart is told to redraw when points are added or removed.</summary>
    public abstract class DataPointCollection : IEnumerable, IProvideDataPoints, IProvideChartComponent, ICloneable
    {
        private bool _noUpdate;
        protected readonly ArrayList List = new ArrayList();
        protected DataPointCollection(IChartComponent chartComponent) { ChartComponent = chartComponent; }

        public IChartComponent ChartComponent { get; set; }
        public int Count { get { return List.Count; } }
        object IProvideDataPoints.this[int index] { get { return List[index]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
        public void CopyTo(Array array, int index) { List.CopyTo(array, index); }
        public void Remove(object point) { List.Remove(point); Invalidate(); }
        public void RemoveAt(int index) { List.RemoveAt(index); Invalidate(); }
        public void Clear() { List.Clear(); Invalidate(); }
        public object AddNew() { return OnAddNew(); }
        object ICloneable.Clone() { return OnClone(); }
        public void SetNoUpdate(bool noUpdate) { _noUpdate = noUpdate; if (!noUpdate) Invalidate(); }

        protected int AddPoint(object point) { int i = List.Add(point); Invalidate(); return i; }
        protected abstract DataPointCollection OnClone();
        protected abstract object OnAddNew();
        private void Invalidate() { if (!_noUpdate) ChartComponent?.Invalidate(CacheLevel.LayerLevelCache); }
    }

    /// <summary>The data source and label column a series takes its points from.</summary>
    public class SeriesDataAppearance : IProvideChartComponent
    {
        public SeriesDataAppearance() : this(null) { }
        public SeriesDataAppearance(IChartComponent chartComponent) { ChartComponent = chartComponent; }
        public IChartComponent ChartComponent { get; set; }
        public object DataSource { get; set; }
    }
}

namespace Infragistics.Win.UltraWinChart
{
    public class AxisGridLines
    {
        public bool Visible { get; set; }
        public LineDrawStyle DrawStyle { get; set; }
        public Color Color { get; set; }
        public byte AlphaLevel { get; set; }
    }

    public class AxisLabelLayout
    {
        public AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    public class AxisLabelsBase
    {
        public bool Visible { get; set; } = true;
        public AxisLabelLayout Layout { get; } = new AxisLabelLayout();
        public TextOrientation Orientation { get; set; }
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public string FormatString { get; set; }
        public string ItemFormatString { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
    }
    public class AxisSeriesLabels : AxisLabelsBase { }
    public class AxisLabels : AxisLabelsBase
    {
        public AxisSeriesLabels SeriesLabels { get; } = new AxisSeriesLabels();
    }

    public class AxisItem
    {
        public bool Visible { get; set; } = true;
        public AxisTickStyle TickmarkStyle { get; set; }
        public double TickmarkInterval { get; set; }
        public AxisGridLines MajorGridLines { get; } = new AxisGridLines();
        public AxisGridLines MinorGridLines { get; } = new AxisGridLines();
        public AxisLabels Labels { get; } = new AxisLabels();
        public int LineThickness { get; set; } = 1;
        public int Extent { get; set; }
        public AxisRangeType RangeType { get; set; }
        public double RangeMin { get; set; }
        public double RangeMax { get; set; }
        public AxisMargins Margin { get; } = new AxisMargins();
    }

    public class AxisMargin { public double Value { get; set; } }
    public class AxisMargins
    {
        public AxisMargin Near { get; } = new AxisMargin();
        public AxisMargin Far { get; } = new AxisMargin();
    }

    public class AxisAppearance
    {
        public System.Drawing.Color BackColor { get; set; }
        public AxisItem X { get; } = new AxisItem();
        public AxisItem Y { get; } = new AxisItem();
        public AxisItem Z { get; } = new AxisItem();
        public AxisItem X2 { get; } = new AxisItem();
        public AxisItem Y2 { get; } = new AxisItem();
        public AxisItem Z2 { get; } = new AxisItem();
        public PaintElement PE { get; set; } = new PaintElement();
    }

    public class ColorAppearance
    {
        public ColorModels ModelStyle { get; set; }
        public Color ColorBegin { get; set; }
        public Color ColorEnd { get; set; }
        public byte AlphaLevel { get; set; } = 255;
    }

    public class LegendAppearance
    {
        public bool Visible { get; set; }
        public ChartTypeData DataAssociation { get; set; }
        public LegendLocation Location { get; set; }
        public int SpanPercentage { get; set; }
        public int BorderThickness { get; set; }
        public Color BackgroundColor { get; set; }
    }

    public class TitleAppearance
    {
        public bool Visible { get; set; } = true;
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public class TooltipsAppearance
    {
        public Color HighlightOutlineColor { get; set; }
        public Color HighlightFillColor { get; set; }
    }

    public class DataAppearance
    {
        public bool SwapRowsAndColumns { get; set; }
    }

    public class LineChartAppearance
    {
        public NullHandling NullHandling { get; set; }
        public List<ChartTextAppearance> ChartText { get; } = new List<ChartTextAppearance>();
    }

    /// <summary>A plain control that holds the chart's settings and data; it draws no chart.</summary>
    public class UltraChart : Control, ISupportInitialize, IChartComponent
    {
        public ChartType ChartType { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public AxisAppearance Axis { get; } = new AxisAppearance();
        public ColorAppearance ColorModel { get; } = new ColorAppearance();
        public LegendAppearance Legend { get; } = new LegendAppearance();
        public TitleAppearance TitleTop { get; } = new TitleAppearance();
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public DataAppearance Data { get; } = new DataAppearance();
        public LineChartAppearance LineChart { get; } = new LineChartAppearance();
        public EffectsAppearance Effects { get; } = new EffectsAppearance();
        public View3DAppearance Transform3D { get; set; } = new View3DAppearance();

        /// <summary>
        /// FillSceneGraph is declared but never raised in this stub, while the real chart raises it
        /// after building its scene graph of primitives and before drawing.
        /// </summary>
        public event Infragistics.UltraChart.Shared.Events.FillSceneGraphEventHandler FillSceneGraph;

        /// <summary>
        /// DataBind only repaints the control here, whereas the real chart rereads DataSource and
        /// DataMember to rebuild its data.
        /// </summary>
        public void DataBind() { Invalidate(); }
        public void Invalidate(CacheLevel level) { Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
