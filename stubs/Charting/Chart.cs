// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. The control itself: layout, painting, hit testing and the mouse
// cursor.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Paints a chart as lines on plain axes and answers mouse input. Each paint, hit test and left
    /// mouse press first runs Arrange, which lays out the titles, legends and areas and sets each
    /// axis's range, ticks and pixel mapping. MapPoint then turns data values into pixels from that
    /// state, both for drawing and for hit testing. A left press picks the area, if any, whose
    /// cursor follows the mouse until the button is released. CursorPositionChanging is raised
    /// while the cursor moves and CursorPositionChanged when the button goes up.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private const float TickLength = 5;
        private const float HitRadius = 5;
        private static readonly Color[] s_palette = { Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrange };
        private static readonly Graphics s_measure = Graphics.FromImage(new Bitmap(1, 1));

        private readonly ToolTip m_toolTip = new ToolTip { ShowAlways = true };
        private string m_toolTipKey = "";
        private ChartArea m_cursorArea;

        public Chart()
        {
            Printing = new PrintingManager(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public event EventHandler<ChartPaintEventArgs> PrePaint;
        public event EventHandler<ChartPaintEventArgs> PostPaint;
        public event EventHandler<CursorEventArgs> CursorPositionChanging;
        public event EventHandler<CursorEventArgs> CursorPositionChanged;
#pragma warning disable 67
        /// <summary>Declared for the program's handler; never raised, as no scroll bars are drawn.</summary>
        public event EventHandler<ScrollBarEventArgs> AxisScrollBarClicked;
#pragma warning restore 67
        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public PrintingManager Printing { get; }

        /// <summary>The rectangle the chart was last laid out in; percent positions refer to it.</summary>
        internal RectangleF Frame { get; private set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>What is at a pixel: the nearest data point within a few pixels, else a plot area, else nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // This stub reports only a data point, a plotting area or nothing. The real chart also
            // reports titles, legends, axes, axis labels and grid lines at the pixel.
            Arrange(ClientRectangle);
            Series bestSeries = null;
            int bestIndex = -1;
            float bestDistanceSquared = HitRadius * HitRadius;
            foreach (ChartArea area in ChartAreas)
                foreach (Series series in SeriesOf(area))
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        PointF p;
                        if (!MapPoint(area, series, series.Points[i], out p) || !RectangleF.Inflate(area.Plot, 1, 1).Contains(p))
                            continue;
                        float distanceSquared = (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y);
                        if (distanceSquared <= bestDistanceSquared)
                        {
                            bestDistanceSquared = distanceSquared;
                            bestSeries = series;
                            bestIndex = i;
                        }
                    }
            if (bestSeries != null)
                return new HitTestResult(ChartElementType.DataPoint, bestSeries, bestIndex);
            foreach (ChartArea area in ChartAreas)
                if (area.Plot.Contains(x, y))
                    return new HitTestResult(ChartElementType.PlottingArea, null, -1);
            return new HitTestResult(ChartElementType.Nothing, null, -1);
        }

        internal void PaintPrinted(Graphics g, Rectangle bounds)
        {
            PaintChart(g, bounds);
            Arrange(ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintChart(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            // Only CursorX.IsUserEnabled is read here, so IsUserSelectionEnabled has no effect in
            // this stub. In the real chart, that setting lets a drag select and shade a range of
            // the axis.
            Arrange(ClientRectangle);
            m_cursorArea = null;
            foreach (ChartArea area in ChartAreas)
                if (!area.IsPolar && area.CursorX.IsUserEnabled && area.Plot.Contains(e.X, e.Y))
                    m_cursorArea = area;
            MoveCursor(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                MoveCursor(e.X);
            if (e.Button != MouseButtons.None || GetToolTipText == null)
                return;
            // The tooltip is asked for again only when the element under the mouse changes.
            HitTestResult hit = HitTest(e.X, e.Y);
            string key = hit.ChartElementType + "/" + (hit.Series == null ? "" : hit.Series.Name) + "/" + hit.PointIndex;
            if (key == m_toolTipKey)
                return;
            m_toolTipKey = key;
            ToolTipEventArgs args = new ToolTipEventArgs(hit);
            GetToolTipText(this, args);
            m_toolTip.SetToolTip(this, args.Text ?? "");
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ChartArea area = m_cursorArea;
            m_cursorArea = null;
            if (e.Button == MouseButtons.Left && area != null)
                CursorPositionChanged?.Invoke(this, new CursorEventArgs(area.CursorX.Position));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_toolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Moves the cursor of the area clicked in to the X value under the mouse.</summary>
        private void MoveCursor(int x)
        {
            ChartArea area = m_cursorArea;
            if (area == null)
                return;
            double value = area.AxisX.FromPixel(Math.Max(area.Plot.Left, Math.Min(area.Plot.Right, x)));
            if (area.CursorX.Interval > 0)
                value = Math.Round(value / area.CursorX.Interval) * area.CursorX.Interval;
            CursorPositionChanging?.Invoke(this, new CursorEventArgs(value));
            area.CursorX.Position = value;
            Invalidate();
        }

        private IEnumerable<Series> SeriesOf(ChartArea area)
        {
            foreach (Series series in Series)
                if (series.Enabled && (series.ChartArea == area.Name || (series.ChartArea == "" && ChartAreas.IndexOf(area) == 0)))
                    yield return series;
        }

        private List<Series> LegendItems(Legend legend)
        {
            List<Series> items = new List<Series>();
            foreach (Series series in Series)
                if (series.Enabled && series.IsVisibleInLegend
                    && (series.Legend == legend.Name || (series.Legend == "" && Legends.IndexOf(legend) == 0)))
                    items.Add(series);
            return items;
        }

        private Color ColorOf(Series series)
        {
            // A series without a colour cycles through four fixed colours in this stub. The real
            // chart takes such colours from its palette, BrightPastel by default.
            return series.Color.IsEmpty ? s_palette[Series.IndexOf(series) % s_palette.Length] : series.Color;
        }

        private static string LegendTextOf(Series series)
        {
            return string.IsNullOrEmpty(series.LegendText) ? series.Name : series.LegendText;
        }

        private static SizeF Measure(string text, Font font)
        {
            lock (s_measure)
                return s_measure.MeasureString(text, font);
        }

        /// <summary>Pixel position of a point; false when it cannot be placed (NaN, log of a non-positive value).</summary>
        private static bool MapPoint(ChartArea area, Series series, DataPoint point, out PointF p)
        {
            double x = point.XValue, y = point.YValues[0], px, py;
            if (area.IsPolar)
            {
                // Angle x in degrees clockwise from the top, turned by the X axis' Crossing; radius y.
                double r = (y - area.AxisY.Lo) / (area.AxisY.Hi - area.AxisY.Lo) * area.Radius;
                double angle = (x + (double.IsNaN(area.AxisX.Crossing) ? 0 : area.AxisX.Crossing)) * Math.PI / 180;
                px = area.Centre.X + r * Math.Sin(angle);
                py = area.Centre.Y - r * Math.Cos(angle);
            }
            else
            {
                Axis axisY = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                px = area.AxisX.ToPixel(x);
                // On a log axis, a zero or negative value leaves a gap in the line in this stub,
                // whereas the real chart throws an exception for such values.
                py = axisY.IsLog && y <= 0 ? double.NaN : axisY.ToPixel(y);
            }
            const double limit = 1e6;
            p = new PointF((float)Math.Max(-limit, Math.Min(limit, px)), (float)Math.Max(-limit, Math.Min(limit, py)));
            return !(double.IsNaN(px) || double.IsNaN(py) || double.IsInfinity(px) || double.IsInfinity(py));
        }

        /// <summary>
        /// Lays the chart out in the given rectangle: titles and legends along the top, then the
        /// chart areas one below the other.
        /// </summary>
        private void Arrange(Rectangle bounds)
        {
            Frame = bounds;
            RectangleF content = RectangleF.Inflate(bounds, -6, -6);
            float top = content.Top;
            foreach (Title title in Titles)
                if (!string.IsNullOrEmpty(title.Text))
                    top += title.Font.Height + 4;
            // Every legend is laid out as a centred row under the titles. The real chart places a
            // legend by its Docking setting, which is at the right by default.
            foreach (Legend legend in Legends)
                if (LegendItems(legend).Count > 0)
                    top += Font.Height + 6;
            float height = (content.Bottom - top) / Math.Max(1, ChartAreas.Count);
            for (int i = 0; i < ChartAreas.Count; i++)
                ArrangeArea(ChartAreas[i], new RectangleF(content.Left, top + i * height, content.Width, height));
        }

        /// <summary>Works out an area's axis ranges, ticks and plot rectangle.</summary>
        private void ArrangeArea(ChartArea area, RectangleF bounds)
        {
            area.Bounds = bounds;
            area.IsPolar = false;
            List<double> xs = new List<double>(), ys = new List<double>(), y2s = new List<double>();
            bool anyPrimary = false, anySecondary = false;
            foreach (Series series in SeriesOf(area))
            {
                bool secondary = series.YAxisType == AxisType.Secondary;
                area.IsPolar |= series.ChartType == SeriesChartType.Polar;
                anyPrimary |= !secondary;
                anySecondary |= secondary;
                foreach (DataPoint point in series.Points)
                {
                    xs.Add(point.XValue);
                    (secondary ? y2s : ys).Add(point.YValues[0]);
                }
            }
            area.AxisX.FrameStart = Frame.X;
            area.AxisX.FrameLength = Math.Max(1, Frame.Width);
            area.AxisY.FrameStart = area.AxisY2.FrameStart = Frame.Y;
            area.AxisY.FrameLength = area.AxisY2.FrameLength = Math.Max(1, Frame.Height);

            if (area.IsPolar)
            {
                // A square plot centred in the area, with room round the circle for labels. X runs
                // 0..720 across the circle's width, so 360 is the centre; Y is the radius.
                float radius = Math.Max(10, Math.Min(bounds.Width - 100, bounds.Height - 50) / 2);
                area.Radius = radius;
                area.Centre = new PointF(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
                area.Plot = new RectangleF(area.Centre.X - radius, area.Centre.Y - radius, 2 * radius, 2 * radius);
                area.AxisX.Lo = area.AxisX.FullLo = 0;
                area.AxisX.Hi = area.AxisX.FullHi = 720;
                area.AxisX.PixelStart = area.Centre.X - radius;
                area.AxisX.PixelLength = 2 * radius;
                ys.AddRange(y2s);
                area.AxisY.Resolve(ys, true);
                area.AxisY.PixelStart = area.Centre.Y;
                area.AxisY.PixelLength = -radius;
                return;
            }

            Axis axisX = area.AxisX;
            axisX.Resolve(xs, false);
            area.AxisY.Resolve(ys, false);
            area.AxisY2.Resolve(y2s, false);
            area.ShowY = area.AxisY.IsShown && (anyPrimary || !anySecondary);
            area.ShowY2 = area.AxisY2.IsShown && anySecondary;
            float bottomSpace = 4;
            if (axisX.IsShown)
                bottomSpace += TickLength + 2 + axisX.LabelStyle.Font.Height
                    + (string.IsNullOrEmpty(axisX.Title) ? 0 : axisX.TitleFont.Height + 2);
            float plotTop = bounds.Top + 10;
            float plotHeight = Math.Max(10, bounds.Bottom - bottomSpace - plotTop);
            // Room on the right for the Y2 labels, or at least for half of the last X label.
            float lastLabel = axisX.IsShown ? Measure(axisX.Label(axisX.Hi), axisX.LabelStyle.Font).Width / 2 + 4 : 10;
            float left = bounds.Left + SideSpace(area.AxisY, area.ShowY, plotHeight, 10);
            float right = bounds.Right - SideSpace(area.AxisY2, area.ShowY2, plotHeight, lastLabel);
            area.Plot = new RectangleF(left, plotTop, Math.Max(10, right - left), plotHeight);
            area.AxisY.PixelStart = area.AxisY2.PixelStart = area.Plot.Bottom;
            area.AxisY.PixelLength = area.AxisY2.PixelLength = -area.Plot.Height;
            axisX.PixelStart = area.Plot.Left;
            axisX.PixelLength = area.Plot.Width;
            // As many X labels as fit side by side.
            for (int count = (int)(area.Plot.Width / 60); ; count--)
            {
                axisX.MakeTicks(Math.Max(1, count));
                float widest = 0;
                foreach (KeyValuePair<double, string> tick in axisX.Ticks)
                    widest = Math.Max(widest, Measure(tick.Value, axisX.LabelStyle.Font).Width);
                if (count <= 1 || (widest + 16) * axisX.Ticks.Count <= area.Plot.Width)
                    break;
            }
        }

        /// <summary>Makes the ticks of a Y axis and returns the width its labels need beside the plot.</summary>
        private static float SideSpace(Axis axis, bool shown, float plotHeight, float least)
        {
            axis.MakeTicks((int)Math.Max(2, plotHeight / 40));
            float widest = 0;
            if (shown && axis.LabelStyle.Enabled)
                foreach (KeyValuePair<double, string> tick in axis.Ticks)
                    widest = Math.Max(widest, Measure(tick.Value, axis.LabelStyle.Font).Width);
            return shown ? Math.Max(least, widest + TickLength + 4) : least;
        }

        private void PaintChart(Graphics g, Rectangle bounds)
        {
            Arrange(bounds);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            if (BorderSkin.SkinStyle == BorderSkinStyle.Emboss)
            {
                g.DrawRectangle(Pens.Gray, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
                g.DrawLine(Pens.White, bounds.X + 2, bounds.Y + 2, bounds.Right - 3, bounds.Y + 2);
                g.DrawLine(Pens.White, bounds.X + 2, bounds.Y + 2, bounds.X + 2, bounds.Bottom - 3);
            }

            float top = bounds.Top + 6;
            foreach (Title title in Titles)
                if (!string.IsNullOrEmpty(title.Text))
                {
                    float width = Measure(title.Text, title.Font).Width;
                    g.DrawString(title.Text, title.Font, Brushes.Black, bounds.Left + (bounds.Width - width) / 2, top);
                    top += title.Font.Height + 4;
                }
            foreach (Legend legend in Legends)
            {
                List<Series> items = LegendItems(legend);
                if (items.Count == 0)
                    continue;
                float width = 0;
                foreach (Series series in items)
                    width += 36 + Measure(LegendTextOf(series), Font).Width;
                float x = bounds.Left + (bounds.Width - width) / 2;
                foreach (Series series in items)
                {
                    using (Pen pen = new Pen(ColorOf(series), Math.Max(2, series.BorderWidth)))
                        g.DrawLine(pen, x, top + Font.Height / 2f, x + 20, top + Font.Height / 2f);
                    g.DrawString(LegendTextOf(series), Font, Brushes.Black, x + 24, top);
                    x += 36 + Measure(LegendTextOf(series), Font).Width;
                }
                top += Font.Height + 6;
            }

            foreach (ChartArea area in ChartAreas)
            {
                if (area.IsPolar)
                    DrawPolarFrame(g, area);
                else
                    DrawAxes(g, area);
                // PrePaint and PostPaint are raised once per chart area here, with that area as
                // the element. The real chart raises them for the chart itself and for its other
                // elements too, such as legends and titles.
                Raise(PrePaint, g, area);
                GraphicsState state = g.Save();
                g.SetClip(area.IsPolar ? area.Bounds : RectangleF.Inflate(area.Plot, 1, 1));
                foreach (Series series in SeriesOf(area))
                    DrawSeries(g, area, series);
                g.Restore(state);
                if (!area.IsPolar)
                    DrawCursor(g, area);
                Raise(PostPaint, g, area);
            }
        }

        private void Raise(EventHandler<ChartPaintEventArgs> handler, Graphics g, ChartArea area)
        {
            if (handler == null)
                return;
            GraphicsState state = g.Save();
            handler(this, new ChartPaintEventArgs(area, new ChartGraphics(this, g)));
            g.Restore(state);
        }

        /// <summary>A line through the points; a point that cannot be placed breaks it.</summary>
        private void DrawSeries(Graphics g, ChartArea area, Series series)
        {
            // Every series is drawn as a plain line through its points, whatever its ChartType and
            // without markers. The real chart draws each chart type in its own way.
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(ColorOf(series), Math.Max(1, series.BorderWidth)) { LineJoin = LineJoin.Round })
                for (int i = 0; i <= series.Points.Count; i++)
                {
                    PointF p;
                    if (i < series.Points.Count && MapPoint(area, series, series.Points[i], out p))
                        run.Add(p);
                    else
                    {
                        if (run.Count > 1)
                            g.DrawLines(pen, run.ToArray());
                        run.Clear();
                    }
                }
        }

        private static void DrawCursor(Graphics g, ChartArea area)
        {
            Cursor cursor = area.CursorX;
            if (double.IsNaN(cursor.Position) || cursor.Position < area.AxisX.Lo || cursor.Position > area.AxisX.Hi)
                return;
            float x = (float)area.AxisX.ToPixel(cursor.Position);
            using (Pen pen = new Pen(cursor.LineColor, Math.Max(1, cursor.LineWidth)))
            {
                if (cursor.LineDashStyle == ChartDashStyle.Dot)
                    pen.DashStyle = DashStyle.Dot;
                g.DrawLine(pen, x, area.Plot.Top, x, area.Plot.Bottom);
            }
        }

        /// <summary>The plot frame, grid lines, tick marks, labels and axis lines of a plain area.</summary>
        private static void DrawAxes(Graphics g, ChartArea area)
        {
            RectangleF plot = area.Plot;
            g.DrawRectangle(Pens.DarkGray, plot.X, plot.Y, plot.Width, plot.Height);
            Axis x = area.AxisX;
            if (x.IsShown)
            {
                foreach (KeyValuePair<double, string> tick in x.Ticks)
                {
                    float px = (float)x.ToPixel(tick.Key);
                    DrawTick(g, x, px, plot.Top, px, plot.Bottom, px, plot.Bottom + TickLength);
                    SizeF size = Measure(tick.Value, x.LabelStyle.Font);
                    DrawLabel(g, x, tick.Value, px - size.Width / 2, plot.Bottom + TickLength + 1);
                }
                if (!string.IsNullOrEmpty(x.Title))
                    g.DrawString(x.Title, x.TitleFont, Brushes.Black, plot.Left + (plot.Width - Measure(x.Title, x.TitleFont).Width) / 2,
                        plot.Bottom + TickLength + 3 + x.LabelStyle.Font.Height);
                DrawAxisLine(g, x, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
            for (int side = -1; side <= 1; side += 2)
            {
                Axis y = side < 0 ? area.AxisY : area.AxisY2;
                if (!(side < 0 ? area.ShowY : area.ShowY2))
                    continue;
                float at = side < 0 ? plot.Left : plot.Right, across = side < 0 ? plot.Right : plot.Left;
                foreach (KeyValuePair<double, string> tick in y.Ticks)
                {
                    float py = (float)y.ToPixel(tick.Key);
                    DrawTick(g, y, at, py, across, py, at + side * TickLength, py);
                    SizeF size = Measure(tick.Value, y.LabelStyle.Font);
                    DrawLabel(g, y, tick.Value, side < 0 ? at - TickLength - 2 - size.Width : at + TickLength + 2, py - size.Height / 2);
                }
                DrawAxisLine(g, y, at, plot.Top, at, plot.Bottom);
            }
        }

        /// <summary>A grid line from (x1, y1) across to (x2, y2) and a tick mark from (x1, y1) out to (tx, ty).</summary>
        private static void DrawTick(Graphics g, Axis axis, float x1, float y1, float x2, float y2, float tx, float ty)
        {
            if (axis.MajorGrid.Enabled)
                using (Pen pen = new Pen(axis.MajorGrid.LineColor, Math.Max(1, axis.MajorGrid.LineWidth)))
                    g.DrawLine(pen, x1, y1, x2, y2);
            if (axis.MajorTickMark.Enabled)
                using (Pen pen = new Pen(axis.MajorTickMark.LineColor))
                    g.DrawLine(pen, x1, y1, tx, ty);
        }

        private static void DrawLabel(Graphics g, Axis axis, string text, float x, float y)
        {
            if (axis.LabelStyle.Enabled && text.Length > 0)
                using (Brush brush = new SolidBrush(axis.LabelStyle.ForeColor))
                    g.DrawString(text, axis.LabelStyle.Font, brush, x, y);
        }

        private static void DrawAxisLine(Graphics g, Axis axis, float x1, float y1, float x2, float y2)
        {
            using (Pen pen = new Pen(axis.LineColor, Math.Max(1, axis.LineWidth)))
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>The circle of a polar area and, when it has custom labels, those round it.</summary>
        private static void DrawPolarFrame(Graphics g, ChartArea area)
        {
            Axis angles = area.AxisX;
            if (!angles.IsShown)
                return;
            PointF c = area.Centre;
            float r = area.Radius;
            using (Pen pen = new Pen(angles.LineColor, Math.Max(1, angles.LineWidth)))
                g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
            foreach (CustomLabel label in angles.CustomLabels)
            {
                SizeF size = Measure(label.Text, angles.LabelStyle.Font);
                double angle = ((label.From + label.To) / 2 + (double.IsNaN(angles.Crossing) ? 0 : angles.Crossing)) * Math.PI / 180;
                float x = c.X + (r + 4 + size.Width / 2) * (float)Math.Sin(angle) - size.Width / 2;
                float y = c.Y - (r + 4 + size.Height / 2) * (float)Math.Cos(angle) - size.Height / 2;
                DrawLabel(g, angles, label.Text, x, y);
            }
        }
    }
}
