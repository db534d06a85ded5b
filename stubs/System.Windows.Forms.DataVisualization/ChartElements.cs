// Stand-in for the chart library System.Windows.Forms.DataVisualization, which Mono does not
// implement (its version throws NotImplementedException). Only the types and members that
// Field_Analysis uses are here; Chart.cs draws them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn; Line is the default.</summary>
    public enum SeriesChartType { Line, Point, FastLine, FastPoint, Spline }

    /// <summary>Marker shape; the default value 0 means no marker (Point series then draw circles).</summary>
    public enum MarkerStyle { Circle = 1, Square, Diamond, Star6 }

    /// <summary>Line dash style; NotSet draws no line.</summary>
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    /// <summary>Side of the chart a title or legend is placed on; Top is the default.</summary>
    public enum Docking { Top, Bottom, Left }

    /// <summary>Legend layout; the default value 0 lays the items out by docking.</summary>
    public enum LegendStyle { Row = 1 }

    /// <summary>Axis arrow; the default value 0 means none.</summary>
    public enum AxisArrowStyle { Lines = 1 }

    /// <summary>How automatic intervals are chosen; the default value 0 means a fixed count.</summary>
    public enum IntervalAutoMode { VariableCount = 1 }

    /// <summary>File format for Chart.SaveImage.</summary>
    public enum ChartImageFormat { Jpeg, Png, Bmp, Gif }

    internal interface INamedElement
    {
        string Name { get; }
        Chart Owner { set; }
    }

    /// <summary>A list of chart elements (areas, series, legends, titles) that can also be indexed by name.</summary>
    public class NamedCollection<T> : Collection<T> where T : class
    {
        private readonly Chart chart;

        internal NamedCollection(Chart chart) { this.chart = chart; }

        /// <summary>The element with the given Name; throws ArgumentException when there is none.</summary>
        public T this[string name]
        {
            get
            {
                T item = Find(name);
                if (item == null) throw new ArgumentException("The chart has no element named \"" + name + "\".", nameof(name));
                return item;
            }
        }

        internal T Find(string name)
        {
            if (!string.IsNullOrEmpty(name))
                foreach (T item in this)
                    if (((INamedElement)item).Name == name) return item;
            return null;
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Adopt(item, chart); }
        protected override void SetItem(int index, T item) { Adopt(this[index], null); base.SetItem(index, item); Adopt(item, chart); }
        protected override void RemoveItem(int index) { Adopt(this[index], null); base.RemoveItem(index); }

        protected override void ClearItems()
        {
            foreach (T item in this) Adopt(item, null);
            base.ClearItems();
        }

        private void Adopt(T item, Chart owner)
        {
            if (item is INamedElement element) element.Owner = owner;
            chart.Invalidate();
        }
    }

    /// <summary>A plotting rectangle with its axes.</summary>
    public class ChartArea : INamedElement
    {
        internal Chart owner;
        private Color backColor;

        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }

        public string Name { get; set; } = "";
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        /// <summary>Kept for the designer code; the secondary Y axis is not drawn.</summary>
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color BackColor { get => backColor; set { backColor = value; owner?.Invalidate(); } }
        public Color BackSecondaryColor { get; set; }
        public Color ShadowColor { get; set; }
        public bool IsSameFontSizeForAllAxes { get; set; }

        Chart INamedElement.Owner { set => owner = value; }
    }

    /// <summary>An axis. Minimum and Maximum are NaN for automatic scaling from the data.</summary>
    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN, maximum = double.NaN, interval;
        private string title = "";
        private Font titleFont = Chart.DefaultElementFont;
        private Color lineColor = Color.Black;
        private ChartDashStyle lineDashStyle = ChartDashStyle.Solid;

        internal Axis(ChartArea area)
        {
            this.area = area;
            LabelStyle = new LabelStyle(this);
            MajorGrid = new Grid(this, true);
            MinorGrid = new Grid(this, false);
        }

        public double Minimum { get => minimum; set { minimum = value; Changed(); } }
        public double Maximum { get => maximum; set { maximum = value; Changed(); } }
        /// <summary>Distance between labels; 0 means automatic.</summary>
        public double Interval { get => interval; set { interval = value; Changed(); } }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public string Title { get => title; set { title = value ?? ""; Changed(); } }
        public Font TitleFont { get => titleFont; set { titleFont = value ?? Chart.DefaultElementFont; Changed(); } }
        public LabelStyle LabelStyle { get; }
        public Grid MajorGrid { get; }
        public Grid MinorGrid { get; }
        public TickMark MinorTickMark { get; } = new TickMark();
        public bool IsMarginVisible { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public float MaximumAutoSize { get; set; } = 75F;
        public AxisArrowStyle ArrowStyle { get; set; }
        public Color LineColor { get => lineColor; set { lineColor = value; Changed(); } }
        public ChartDashStyle LineDashStyle { get => lineDashStyle; set { lineDashStyle = value; Changed(); } }

        internal void Changed() => area.owner?.Invalidate();
    }

    /// <summary>Grid lines of an axis. Interval 0 means the axis label interval.</summary>
    public class Grid
    {
        private readonly Axis axis;
        private bool enabled;
        private double interval;
        private ChartDashStyle lineDashStyle = ChartDashStyle.Solid;

        internal Grid(Axis axis, bool enabled) { this.axis = axis; this.enabled = enabled; }

        public bool Enabled { get => enabled; set { enabled = value; axis.Changed(); } }
        public double Interval { get => interval; set { interval = value; axis.Changed(); } }
        public ChartDashStyle LineDashStyle { get => lineDashStyle; set { lineDashStyle = value; axis.Changed(); } }
    }

    /// <summary>Minor tick marks; kept, not drawn.</summary>
    public class TickMark
    {
        internal TickMark() { }

        public bool Enabled { get; set; }
    }

    /// <summary>Font and number format of the axis labels.</summary>
    public class LabelStyle
    {
        private readonly Axis axis;
        private Font font = Chart.DefaultElementFont;
        private string format = "";

        internal LabelStyle(Axis axis) { this.axis = axis; }

        public Font Font { get => font; set { font = value ?? Chart.DefaultElementFont; axis.Changed(); } }
        public string Format { get => format; set { format = value ?? ""; axis.Changed(); } }
    }

    /// <summary>Selection cursor settings; kept, the stand-in offers no selection or zoom.</summary>
    public class Cursor
    {
        internal Cursor() { }

        public bool IsUserSelectionEnabled { get; set; }
        public double Interval { get; set; } = 1;
    }

    /// <summary>Position of an element in percent of the chart; Auto lets the chart place it.</summary>
    public class ElementPosition
    {
        internal ElementPosition() { }

        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>A legend listing the series whose IsVisibleInLegend is true.</summary>
    public class Legend : INamedElement
    {
        private Chart owner;
        private bool enabled = true;

        public string Name { get; set; } = "";
        public bool Enabled { get => enabled; set { enabled = value; owner?.Invalidate(); } }
        public Docking Docking { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public StringAlignment Alignment { get; set; }
        public int AutoFitMinFontSize { get; set; } = 7;
        public bool IsTextAutoFit { get; set; } = true;
        public Color BackColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();

        Chart INamedElement.Owner { set => owner = value; }
    }

    /// <summary>A line of text at one side of the chart.</summary>
    public class Title : INamedElement
    {
        private Chart owner;
        private string text = "";
        private bool visible = true;

        public string Name { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; owner?.Invalidate(); } }
        public bool Visible { get => visible; set { visible = value; owner?.Invalidate(); } }
        public Docking Docking { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color BackColor { get; set; }

        Chart INamedElement.Owner { set => owner = value; }
    }

    /// <summary>A named list of points drawn in the chart area named by ChartArea (or the first one).</summary>
    public class Series : INamedElement
    {
        private Chart owner;
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();
        private SeriesChartType chartType;
        private Color color;
        private int borderWidth = 1, markerSize = 5;
        private ChartDashStyle borderDashStyle = ChartDashStyle.Solid;
        private MarkerStyle markerStyle;
        private Color markerColor;
        private bool isVisibleInLegend = true;
        private string legendText = "";

        public Series() { Points = new DataPointCollection(this); }

        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; }
        public SeriesChartType ChartType { get => chartType; set { chartType = value; Changed(); } }
        /// <summary>Empty means a colour from the chart's palette.</summary>
        public Color Color { get => color; set { color = value; Changed(); } }
        public int BorderWidth { get => borderWidth; set { borderWidth = value; Changed(); } }
        public ChartDashStyle BorderDashStyle { get => borderDashStyle; set { borderDashStyle = value; Changed(); } }
        public MarkerStyle MarkerStyle { get => markerStyle; set { markerStyle = value; Changed(); } }
        public int MarkerSize { get => markerSize; set { markerSize = value; Changed(); } }
        public Color MarkerColor { get => markerColor; set { markerColor = value; Changed(); } }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get => isVisibleInLegend; set { isVisibleInLegend = value; Changed(); } }
        /// <summary>Text shown in the legend; empty means the Name.</summary>
        public string LegendText { get => legendText; set { legendText = value ?? ""; Changed(); } }
        public Color BorderColor { get; set; }
        public Color ShadowColor { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LabelBorderWidth { get; set; } = 1;
        public int YValuesPerPoint { get; set; } = 1;

        /// <summary>Custom properties such as "PointWidth"; kept, not drawn. Null when not set.</summary>
        public string this[string name]
        {
            get => customProperties.TryGetValue(name, out string value) ? value : null;
            set => customProperties[name] = value;
        }

        Chart INamedElement.Owner { set => owner = value; }
        internal void Changed() => owner?.Invalidate();
    }

    /// <summary>One point: an X value and its Y values (YValues[0] is the one drawn).</summary>
    public class DataPoint
    {
        internal DataPoint(double xValue, double[] yValues) { XValue = xValue; YValues = yValues; }

        public double XValue { get; }
        public double[] YValues { get; }
        /// <summary>Kept; the stand-in shows no point tool tips.</summary>
        public string ToolTip { get; set; } = "";
    }

    /// <summary>The points of a series, in the order they were added.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        /// <summary>Appends the point (x, y) and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            var yValues = new double[Math.Max(1, series.YValuesPerPoint)];
            yValues[0] = yValue;
            Add(new DataPoint(xValue, yValues));
            return Count - 1;
        }

        /// <summary>The first point with the largest Y, NaN skipped; null when there is none.</summary>
        public DataPoint FindMaxByValue() => FindExtreme(1);

        /// <summary>The first point with the smallest Y, NaN skipped; null when there is none.</summary>
        public DataPoint FindMinByValue() => FindExtreme(-1);

        private DataPoint FindExtreme(int sign)
        {
            DataPoint best = null;
            foreach (DataPoint p in this)
            {
                double y = p.YValues[0];
                if (double.IsNaN(y)) continue;
                if (best == null || (sign > 0 ? y > best.YValues[0] : y < best.YValues[0])) best = p;
            }
            return best;
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }
}
