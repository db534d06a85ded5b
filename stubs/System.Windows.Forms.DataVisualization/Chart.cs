// Stand-in for the chart library System.Windows.Forms.DataVisualization, which Mono does not
// implement (its version throws NotImplementedException). This file holds the Chart control,
// which paints its titles, legends and chart areas with their line and point series.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A control that draws series of points in chart areas, with titles and legends.</summary>
    public class Chart : Control, ISupportInitialize
    {
        internal static readonly Font DefaultElementFont = new Font(FontFamily.GenericSansSerif, 8F);

        // Colours for series whose Color is empty, taken by the series' index.
        private static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkOrchid, Color.Goldenrod,
            Color.Teal, Color.Crimson, Color.SaddleBrown, Color.SlateGray, Color.DeepPink,
        };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new NamedCollection<ChartArea>(this);
            Series = new NamedCollection<Series>(this);
            Legends = new NamedCollection<Legend>(this);
            Titles = new NamedCollection<Title>(this);
        }

        public NamedCollection<ChartArea> ChartAreas { get; }
        public NamedCollection<Series> Series { get; }
        public NamedCollection<Legend> Legends { get; }
        public NamedCollection<Title> Titles { get; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>Writes the chart, drawn at the control's size, to the file in the given format.</summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                // Unlike the library, which writes Tiff and the Emf formats as such, this stub
                // saves every format other than Png, Bmp and Gif as JPEG.
                bitmap.Save(imageFileName, format switch
                {
                    ChartImageFormat.Png => ImageFormat.Png,
                    ChartImageFormat.Bmp => ImageFormat.Bmp,
                    ChartImageFormat.Gif => ImageFormat.Gif,
                    _ => ImageFormat.Jpeg,
                });
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rest = Rectangle.Inflate(bounds, -4, -4);
            foreach (Title title in Titles)
                if (title.Visible && title.Text.Length > 0) rest = DrawTitle(g, title, rest);
            foreach (Legend legend in Legends)
                if (legend.Enabled) rest = DrawLegend(g, legend, bounds, rest);
            if (ChartAreas.Count == 0) return;
            int height = rest.Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
                DrawArea(g, ChartAreas[i], new Rectangle(rest.X, rest.Y + i * height, rest.Width, height));
        }

        // ---- titles and legends ----

        private Rectangle DrawTitle(Graphics g, Title title, Rectangle rest)
        {
            // Titles are measured and drawn in the control's Font and in black. The library uses
            // each Title's own Font and ForeColor instead.
            int size = (int)Math.Ceiling(g.MeasureString(title.Text, Font).Height) + 4;
            var format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            const ContentAlignment left = ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft;
            const ContentAlignment right = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
            if ((title.Alignment & left) != 0) format.Alignment = StringAlignment.Near;
            if ((title.Alignment & right) != 0) format.Alignment = StringAlignment.Far;

            if (title.Docking == Docking.Left)
            {
                var box = new Rectangle(rest.X, rest.Y, size, rest.Height);
                Fill(g, title.BackColor, box);
                DrawVerticalText(g, title.Text, Font, box, format);
                return Rectangle.FromLTRB(box.Right, rest.Top, rest.Right, rest.Bottom);
            }
            // Only Left and Bottom are handled apart here, so a title docked Right is laid out as
            // if docked Top, unlike the library.
            bool bottom = title.Docking == Docking.Bottom;
            var line = new Rectangle(rest.X, bottom ? rest.Bottom - size : rest.Y, rest.Width, size);
            Fill(g, title.BackColor, line);
            g.DrawString(title.Text, Font, Brushes.Black, line, format);
            return bottom ? Rectangle.FromLTRB(rest.Left, rest.Top, rest.Right, line.Top)
                          : Rectangle.FromLTRB(rest.Left, line.Bottom, rest.Right, rest.Bottom);
        }

        private Rectangle DrawLegend(Graphics g, Legend legend, Rectangle bounds, Rectangle rest)
        {
            var items = Series.Where(s => s.IsVisibleInLegend && LegendOf(s) == legend).ToList();
            if (items.Count == 0) return rest;
            const int pad = 4, symbol = 24;
            int lineHeight = Font.Height + 4;
            var widths = items.Select(s => symbol + 12 + (int)Math.Ceiling(g.MeasureString(LegendTextOf(s), Font).Width)).ToList();
            ElementPosition position = legend.Position;
            bool auto = position.Auto;
            bool column = auto && legend.Docking == Docking.Left && legend.LegendStyle != LegendStyle.Row;
            int room = auto ? (column ? rest.Width / 3 : rest.Width) - 2 * pad : (int)(bounds.Width * position.Width / 100) - 2 * pad;

            // Items go left to right, starting a new line when the next one does not fit.
            var lines = new List<List<int>>();
            int used = 0;
            for (int i = 0; i < items.Count; i++)
            {
                if (lines.Count == 0 || column || (used + widths[i] > room && used > 0)) { lines.Add(new List<int>()); used = 0; }
                lines[lines.Count - 1].Add(i);
                used += widths[i];
            }
            int width = Math.Min(room, lines.Max(l => l.Sum(i => widths[i]))) + 2 * pad;
            int height = lines.Count * lineHeight + 2 * pad;

            // A legend docked Right, the library's default, falls to the last branch here and is
            // placed along the top like a Top legend. The library places it at the right edge.
            Rectangle box;
            if (!auto)
                box = new Rectangle(bounds.X + (int)(bounds.Width * position.X / 100), bounds.Y + (int)(bounds.Height * position.Y / 100),
                                    (int)(bounds.Width * position.Width / 100), (int)(bounds.Height * position.Height / 100));
            else if (legend.Docking == Docking.Left)
                box = new Rectangle(rest.X, rest.Y + Offset(legend.Alignment, rest.Height, height), width, height);
            else
                box = new Rectangle(rest.X + Offset(legend.Alignment, rest.Width, width),
                                    legend.Docking == Docking.Bottom ? rest.Bottom - height : rest.Y, width, height);

            Fill(g, legend.BackColor, box);
            int y = box.Y + pad;
            foreach (List<int> line in lines)
            {
                int x = box.X + pad;
                foreach (int i in line)
                {
                    DrawLegendSymbol(g, items[i], new Rectangle(x, y, symbol, lineHeight));
                    g.DrawString(LegendTextOf(items[i]), Font, Brushes.Black, x + symbol + 4, y + 2);
                    x += widths[i];
                }
                y += lineHeight;
            }

            if (!auto) return rest;
            if (legend.Docking == Docking.Left) return Rectangle.FromLTRB(box.Right, rest.Top, rest.Right, rest.Bottom);
            if (legend.Docking == Docking.Bottom) return Rectangle.FromLTRB(rest.Left, rest.Top, rest.Right, box.Top);
            return Rectangle.FromLTRB(rest.Left, box.Bottom, rest.Right, rest.Bottom);
        }

        private void DrawLegendSymbol(Graphics g, Series s, Rectangle r)
        {
            Color color = ColorOf(s);
            float middle = r.Y + r.Height / 2f;
            if (!IsMarkerType(s))
                using (Pen pen = LinePen(s, color, Math.Min(s.BorderWidth, 4)))
                    if (pen != null) g.DrawLine(pen, r.Left, middle, r.Right, middle);
            if (IsMarkerType(s) || s.MarkerStyle != 0)
                DrawMarkers(g, s, color, new[] { new PointF(r.X + r.Width / 2f, middle) }, Math.Min(s.MarkerSize, r.Height - 4));
        }

        // ---- chart areas ----

        private void DrawArea(Graphics g, ChartArea area, Rectangle r)
        {
            var series = Series.Where(s => AreaOf(s) == area).ToList();
            double x0 = double.PositiveInfinity, x1 = double.NegativeInfinity;
            double y0 = double.PositiveInfinity, y1 = double.NegativeInfinity;
            foreach (Series s in series)
                foreach (DataPoint p in s.Points)
                {
                    double y = YOf(p);
                    if (!Finite(p.XValue) || !Finite(y)) continue;
                    x0 = Math.Min(x0, p.XValue); x1 = Math.Max(x1, p.XValue);
                    y0 = Math.Min(y0, y); y1 = Math.Max(y1, y);
                }
            var sx = new AxisRange(area.AxisX, x0, x1);
            var sy = new AxisRange(area.AxisY, y0, y1);

            Axis ax = area.AxisX, ay = area.AxisY;
            var yLabels = sy.Ticks(sy.Step).Select(v => (v, text: Label(ay, v))).ToList();
            float yLabelWidth = yLabels.Count == 0 ? 0 : yLabels.Max(l => g.MeasureString(l.text, ay.LabelStyle.Font).Width);
            int yTitleWidth = ay.Title.Length == 0 ? 0 : ay.TitleFont.Height + 4;
            int xTitleHeight = ax.Title.Length == 0 ? 0 : ax.TitleFont.Height + 4;
            Rectangle plot = Rectangle.FromLTRB(r.Left + yTitleWidth + (int)Math.Ceiling(yLabelWidth) + 8, r.Top + 8,
                                                r.Right - 16, r.Bottom - ax.LabelStyle.Font.Height - 8 - xTitleHeight);
            if (plot.Width < 10 || plot.Height < 10) return;

            float X(double v) => Clamp(plot.Left + (v - sx.Min) / (sx.Max - sx.Min) * plot.Width);
            float Y(double v) => Clamp(plot.Bottom - (v - sy.Min) / (sy.Max - sy.Min) * plot.Height);

            Fill(g, area.BackColor, plot);
            using (Pen grid = GridPen(ax.MajorGrid))
                if (grid != null)
                    foreach (double v in sx.Ticks(sx.GridStep)) g.DrawLine(grid, X(v), plot.Top, X(v), plot.Bottom);
            using (Pen grid = GridPen(ay.MajorGrid))
                if (grid != null)
                    foreach (double v in sy.Ticks(sy.GridStep)) g.DrawLine(grid, plot.Left, Y(v), plot.Right, Y(v));
            using (Pen line = AxisPen(ax))
                if (line != null) g.DrawLine(line, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            using (Pen line = AxisPen(ay))
                if (line != null) g.DrawLine(line, plot.Left, plot.Top, plot.Left, plot.Bottom);

            var below = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            var leftOf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            var centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            foreach (double v in sx.Ticks(sx.Step))
            {
                g.DrawLine(Pens.Black, X(v), plot.Bottom, X(v), plot.Bottom + 4);
                g.DrawString(Label(ax, v), ax.LabelStyle.Font, Brushes.Black, X(v), plot.Bottom + 5, below);
            }
            foreach (var (v, text) in yLabels)
            {
                g.DrawLine(Pens.Black, plot.Left - 4, Y(v), plot.Left, Y(v));
                g.DrawString(text, ay.LabelStyle.Font, Brushes.Black, plot.Left - 5, Y(v), leftOf);
            }
            if (xTitleHeight > 0)
                g.DrawString(ax.Title, ax.TitleFont, Brushes.Black, new RectangleF(plot.Left, r.Bottom - xTitleHeight, plot.Width, xTitleHeight), centred);
            if (yTitleWidth > 0)
                DrawVerticalText(g, ay.Title, ay.TitleFont, new Rectangle(r.Left, plot.Top, yTitleWidth, plot.Height), centred);

            GraphicsState state = g.Save();
            g.SetClip(Rectangle.Inflate(plot, 1, 1));
            foreach (Series s in series) DrawSeries(g, s, X, Y);
            g.Restore(state);
        }

        private void DrawSeries(Graphics g, Series s, Func<double, float> X, Func<double, float> Y)
        {
            Color color = ColorOf(s);
            bool markersOnly = IsMarkerType(s);
            var run = new List<PointF>();
            var all = new List<PointF>();
            using (Pen pen = markersOnly ? null : LinePen(s, color, s.BorderWidth))
            {
                foreach (DataPoint p in s.Points)
                {
                    double y = YOf(p);
                    if (Finite(p.XValue) && Finite(y))
                    {
                        var point = new PointF(X(p.XValue), Y(y));
                        run.Add(point);
                        all.Add(point);
                        continue;
                    }
                    DrawRun(g, pen, run, s.ChartType); // a NaN or infinite point breaks the line
                    run.Clear();
                }
                DrawRun(g, pen, run, s.ChartType);
            }
            if (markersOnly || s.MarkerStyle != 0) DrawMarkers(g, s, color, all, s.MarkerSize);
        }

        private static void DrawRun(Graphics g, Pen pen, List<PointF> run, SeriesChartType type)
        {
            if (pen == null || run.Count < 2) return;
            // Unlike the library, every chart type except Point, FastPoint and Spline is drawn
            // here as straight connected lines, including Column, Bar, Area and Pie.
            if (type == SeriesChartType.Spline && run.Count > 2) g.DrawCurve(pen, run.ToArray(), 0.5f);
            else g.DrawLines(pen, run.ToArray());
        }

        private static void DrawMarkers(Graphics g, Series s, Color color, IEnumerable<PointF> points, int size)
        {
            if (size <= 0) return;
            float r = size / 2f;
            using (var fill = new SolidBrush(s.MarkerColor.IsEmpty ? color : s.MarkerColor))
            using (Pen border = s.MarkerBorderColor.IsEmpty || s.MarkerBorderWidth <= 0 ? null : new Pen(s.MarkerBorderColor, s.MarkerBorderWidth))
                foreach (PointF p in points)
                {
                    PointF[] shape;
                    // Marker styles without a case here, such as Triangle, Cross, Star4, Star5 and
                    // Star10, are drawn as circles, unlike the library.
                    switch (s.MarkerStyle)
                    {
                        case MarkerStyle.Square:
                            shape = new[] { new PointF(p.X - r, p.Y - r), new PointF(p.X + r, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) };
                            break;
                        case MarkerStyle.Diamond:
                            shape = new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) };
                            break;
                        case MarkerStyle.Star6:
                            shape = new PointF[12];
                            for (int k = 0; k < 12; k++)
                            {
                                double angle = Math.PI * k / 6 - Math.PI / 2;
                                float radius = k % 2 == 0 ? r : r / 2;
                                shape[k] = new PointF(p.X + radius * (float)Math.Cos(angle), p.Y + radius * (float)Math.Sin(angle));
                            }
                            break;
                        default: // Circle, or no style on a Point series
                            g.FillEllipse(fill, p.X - r, p.Y - r, size, size);
                            if (border != null) g.DrawEllipse(border, p.X - r, p.Y - r, size, size);
                            continue;
                    }
                    g.FillPolygon(fill, shape);
                    if (border != null) g.DrawPolygon(border, shape);
                }
        }

        // ---- helpers ----

        /// <summary>The range and label/grid steps of one axis.</summary>
        private sealed class AxisRange
        {
            public readonly double Min, Max, Step, GridStep;

            public AxisRange(Axis axis, double dataMin, double dataMax)
            {
                if (!(dataMin <= dataMax)) { dataMin = 0; dataMax = 1; } // no data
                bool autoMin = !Finite(axis.Minimum), autoMax = !Finite(axis.Maximum);
                Min = autoMin ? dataMin : axis.Minimum;
                Max = autoMax ? dataMax : axis.Maximum;
                if (!(Max > Min))
                {
                    double keep = autoMin && !autoMax ? Max : Min;
                    double spread = keep != 0 ? Math.Abs(keep) / 10 : 1;
                    if (autoMin && !autoMax) Min = Max - spread; else Max = Min + spread;
                }
                if (!(Max > Min) || !Finite(Max - Min)) { Min = 0; Max = 1; }
                Step = Nice((Max - Min) / 5);
                if (autoMin) Min = Math.Floor(Min / Step) * Step;
                if (autoMax) Max = Math.Ceiling(Max / Step) * Step;
                if (axis.Interval > 0 && (Max - Min) / axis.Interval <= 50) Step = axis.Interval;
                double grid = axis.MajorGrid.Interval;
                GridStep = grid > 0 && (Max - Min) / grid <= 100 ? grid : Step;
            }

            /// <summary>Min, Min + step, ... up to Max.</summary>
            public IEnumerable<double> Ticks(double step)
            {
                for (int k = 0; k <= 200; k++)
                {
                    double v = Min + k * step;
                    if (v > Max + step * 1e-6) yield break;
                    yield return Math.Abs(v) < step * 1e-9 ? 0 : v;
                }
            }

            private static double Nice(double range)
            {
                double power = Math.Pow(10, Math.Floor(Math.Log10(range)));
                double m = range / power;
                return (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10) * power;
            }
        }

        private ChartArea AreaOf(Series s) => ChartAreas.Find(s.ChartArea) ?? (ChartAreas.Count > 0 ? ChartAreas[0] : null);
        private Legend LegendOf(Series s) => Legends.Find(s.Legend) ?? (Legends.Count > 0 ? Legends[0] : null);
        /// <summary>
        /// Series without a Color take colours from the fixed ten-entry list by their index. This
        /// stub does not read the library's Palette setting.
        /// </summary>
        private Color ColorOf(Series s) => s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color;
        private static string LegendTextOf(Series s) => s.LegendText.Length > 0 ? s.LegendText : s.Name;
        private static bool IsMarkerType(Series s) => s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.FastPoint;
        private static double YOf(DataPoint p) => p.YValues.Length > 0 ? p.YValues[0] : double.NaN;
        private static bool Finite(double v) => !double.IsNaN(v) && !double.IsInfinity(v);
        private static float Clamp(double v) => (float)Math.Max(-1e5, Math.Min(1e5, v));

        private static string Label(Axis axis, double v) =>
            axis.LabelStyle.Format.Length > 0 ? v.ToString(axis.LabelStyle.Format) : v.ToString("G6");

        private static int Offset(StringAlignment alignment, int room, int size) =>
            alignment == StringAlignment.Center ? (room - size) / 2 : alignment == StringAlignment.Far ? room - size : 0;

        private static DashStyle? ToDashStyle(ChartDashStyle style) => style switch
        {
            ChartDashStyle.Dash => DashStyle.Dash,
            ChartDashStyle.DashDot => DashStyle.DashDot,
            ChartDashStyle.DashDotDot => DashStyle.DashDotDot,
            ChartDashStyle.Dot => DashStyle.Dot,
            ChartDashStyle.Solid => DashStyle.Solid,
            _ => null, // NotSet: no line
        };

        private static Pen LinePen(Series s, Color color, int width)
        {
            DashStyle? dash = ToDashStyle(s.BorderDashStyle);
            return width <= 0 || dash == null ? null : new Pen(color, width) { DashStyle = dash.Value, LineJoin = LineJoin.Round };
        }

        private static Pen GridPen(Grid grid)
        {
            DashStyle? dash = ToDashStyle(grid.LineDashStyle);
            return grid.Enabled && dash != null ? new Pen(Color.DarkGray) { DashStyle = dash.Value } : null;
        }

        private static Pen AxisPen(Axis axis)
        {
            DashStyle? dash = ToDashStyle(axis.LineDashStyle);
            return dash == null ? null : new Pen(axis.LineColor.IsEmpty ? Color.Black : axis.LineColor) { DashStyle = dash.Value };
        }

        private static void Fill(Graphics g, Color color, Rectangle r)
        {
            if (color.IsEmpty || color.A == 0) return;
            using (var brush = new SolidBrush(color)) g.FillRectangle(brush, r);
        }

        /// <summary>Draws text turned to read upwards, laid out in the given box.</summary>
        private static void DrawVerticalText(Graphics g, string text, Font font, Rectangle box, StringFormat format)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(box.Left, box.Bottom);
            g.RotateTransform(-90);
            g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, box.Height, box.Width), format);
            g.Restore(state);
        }
    }
}
