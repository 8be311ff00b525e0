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
    public class Chart : Control, ISupportInitialize
    {
        private const float TickLength = 5;
        private const float HitRadius = 5;

        private static readonly Color[] s_palette =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrange, Color.Purple, Color.Teal
        };

        private static readonly Graphics s_measure = Graphics.FromImage(new Bitmap(1, 1));

        private readonly ToolTip m_toolTip = new ToolTip();
        private string m_toolTipKey = "";
        private ChartArea m_cursorArea;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection();
            Series = new SeriesCollection();
            Legends = new LegendCollection();
            Titles = new TitleCollection();
            BorderSkin = new BorderSkin();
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

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        public BorderSkin BorderSkin { get; private set; }
        public PrintingManager Printing { get; private set; }

        /// <summary>The rectangle the chart was last laid out in; percent positions refer to it.</summary>
        internal RectangleF Frame { get; private set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Tells what is at a pixel: the nearest data point within a few pixels, else the plot
        /// area, else nothing.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            Arrange(ClientRectangle);
            Series bestSeries = null;
            int bestIndex = -1;
            float bestDistance = HitRadius * HitRadius;
            foreach (ChartArea area in ChartAreas)
            {
                RectangleF plot = RectangleF.Inflate(area.Plot, 1, 1);
                foreach (Series series in SeriesOf(area))
                {
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        PointF p;
                        if (!MapPoint(area, series, series.Points[i], out p) || !plot.Contains(p))
                            continue;
                        float distance = (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y);
                        if (distance <= bestDistance)
                        {
                            bestDistance = distance;
                            bestSeries = series;
                            bestIndex = i;
                        }
                    }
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
            {
                MoveCursor(e.X);
                return;
            }
            if (GetToolTipText == null)
                return;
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
            if (e.Button != MouseButtons.Left || m_cursorArea == null)
                return;
            ChartArea area = m_cursorArea;
            m_cursorArea = null;
            if (CursorPositionChanged != null)
                CursorPositionChanged(this, new CursorEventArgs(area.CursorX.Position));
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
            Axis axis = area.AxisX;
            double value = axis.FromPixel(Math.Max(area.Plot.Left, Math.Min(area.Plot.Right, x)));
            double interval = area.CursorX.Interval;
            if (interval > 0)
                value = Math.Round(value / interval) * interval;
            if (CursorPositionChanging != null)
                CursorPositionChanging(this, new CursorEventArgs(value));
            area.CursorX.Position = value;
            Invalidate();
        }

        private IEnumerable<Series> SeriesOf(ChartArea area)
        {
            foreach (Series series in Series)
            {
                bool inArea = series.ChartArea == area.Name
                    || (string.IsNullOrEmpty(series.ChartArea) && ChartAreas.IndexOf(area) == 0);
                if (inArea && series.Enabled)
                    yield return series;
            }
        }

        private List<Series> LegendItems(Legend legend)
        {
            List<Series> items = new List<Series>();
            foreach (Series series in Series)
            {
                bool inLegend = series.Legend == legend.Name
                    || (string.IsNullOrEmpty(series.Legend) && Legends.IndexOf(legend) == 0);
                if (inLegend && series.Enabled && series.IsVisibleInLegend)
                    items.Add(series);
            }
            return items;
        }

        private Color ColorOf(Series series)
        {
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

        /// <summary>Pixel position of a point, false when it cannot be placed (NaN, log of a non-positive value).</summary>
        private static bool MapPoint(ChartArea area, Series series, DataPoint point, out PointF p)
        {
            double x = point.XValue, y = point.YValues[0];
            double px, py;
            if (area.IsPolar)
            {
                Axis radial = area.AxisY;
                double r = (y - radial.Lo) / (radial.Hi - radial.Lo) * area.Radius;
                double start = double.IsNaN(area.AxisX.Crossing) ? 0 : area.AxisX.Crossing;
                double angle = (x + start) * Math.PI / 180;
                px = area.Centre.X + r * Math.Sin(angle);
                py = area.Centre.Y - r * Math.Cos(angle);
            }
            else
            {
                Axis axisY = series.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                if (axisY.IsLog && y <= 0)
                {
                    p = PointF.Empty;
                    return false;
                }
                px = area.AxisX.ToPixel(x);
                py = axisY.ToPixel(y);
            }
            const double limit = 1e6;
            p = new PointF((float)Math.Max(-limit, Math.Min(limit, px)), (float)Math.Max(-limit, Math.Min(limit, py)));
            return !(double.IsNaN(px) || double.IsNaN(py) || double.IsInfinity(px) || double.IsInfinity(py));
        }

        /// <summary>
        /// Lays the chart out in the given rectangle: titles and legends along the top, then the
        /// chart areas one below the other, each with its axis ranges, ticks and plot rectangle.
        /// </summary>
        private void Arrange(Rectangle bounds)
        {
            Frame = bounds;
            RectangleF content = RectangleF.Inflate(bounds, -6, -6);
            float top = content.Top;
            foreach (Title title in Titles)
                if (!string.IsNullOrEmpty(title.Text))
                    top += title.Font.Height + 4;
            foreach (Legend legend in Legends)
                if (LegendItems(legend).Count > 0)
                    top += Font.Height + 6;
            if (ChartAreas.Count == 0)
                return;
            float height = (content.Bottom - top) / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
                ArrangeArea(ChartAreas[i], new RectangleF(content.Left, top + i * height, content.Width, height));
        }

        private void ArrangeArea(ChartArea area, RectangleF bounds)
        {
            area.Bounds = bounds;
            area.IsPolar = false;
            List<double> xs = new List<double>(), ys = new List<double>(), y2s = new List<double>();
            bool anyPrimary = false, anySecondary = false;
            foreach (Series series in SeriesOf(area))
            {
                if (series.ChartType == SeriesChartType.Polar)
                    area.IsPolar = true;
                bool secondary = series.YAxisType == AxisType.Secondary;
                anyPrimary |= !secondary;
                anySecondary |= secondary;
                foreach (DataPoint point in series.Points)
                {
                    xs.Add(point.XValue);
                    (secondary ? y2s : ys).Add(point.YValues[0]);
                }
            }
            foreach (Axis axis in new[] { area.AxisX, area.AxisY, area.AxisY2 })
            {
                bool horizontal = axis == area.AxisX;
                axis.FrameStart = horizontal ? Frame.X : Frame.Y;
                axis.FrameLength = Math.Max(1, horizontal ? Frame.Width : Frame.Height);
            }

            if (area.IsPolar)
            {
                // A square plot centred in the area, with room round the circle for labels. X runs
                // 0..720 across the circle's width, so 360 is the centre; Y is the radius.
                ys.AddRange(y2s);
                float radius = Math.Max(10, Math.Min(bounds.Width - 100, bounds.Height - 50) / 2);
                area.Radius = radius;
                area.Centre = new PointF(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
                area.Plot = new RectangleF(area.Centre.X - radius, area.Centre.Y - radius, 2 * radius, 2 * radius);
                area.AxisX.Lo = area.AxisX.FullLo = 0;
                area.AxisX.Hi = area.AxisX.FullHi = 720;
                area.AxisX.PixelStart = area.Centre.X - radius;
                area.AxisX.PixelLength = 2 * radius;
                area.AxisY.Resolve(ys, true);
                area.AxisY.PixelStart = area.Centre.Y;
                area.AxisY.PixelLength = -radius;
                area.AxisY.MakeTicks(4);
                return;
            }

            area.AxisX.Resolve(xs, false);
            area.AxisY.Resolve(ys, false);
            area.AxisY2.Resolve(y2s, false);
            area.ShowY = area.AxisY.IsShown && (anyPrimary || !anySecondary);
            area.ShowY2 = area.AxisY2.IsShown && anySecondary;

            float bottomSpace = 4;
            if (area.AxisX.IsShown)
            {
                bottomSpace += TickLength + 2 + area.AxisX.LabelStyle.Font.Height;
                if (!string.IsNullOrEmpty(area.AxisX.Title))
                    bottomSpace += area.AxisX.TitleFont.Height + 2;
            }
            float plotTop = bounds.Top + 10, plotBottom = bounds.Bottom - bottomSpace;
            float plotHeight = Math.Max(10, plotBottom - plotTop);
            float left = bounds.Left + SideSpace(area.AxisY, area.ShowY, plotHeight, 10);
            // Room on the right for the Y2 labels, or at least for half of the last X label.
            float lastLabel = area.AxisX.IsShown ? Measure(area.AxisX.Label(area.AxisX.Hi), area.AxisX.LabelStyle.Font).Width / 2 + 4 : 10;
            float right = bounds.Right - SideSpace(area.AxisY2, area.ShowY2, plotHeight, lastLabel);
            area.Plot = new RectangleF(left, plotTop, Math.Max(10, right - left), plotHeight);

            foreach (Axis axis in new[] { area.AxisY, area.AxisY2 })
            {
                axis.PixelStart = area.Plot.Bottom;
                axis.PixelLength = -area.Plot.Height;
            }
            Axis axisX = area.AxisX;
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
            if (!shown)
                return least;
            float widest = 0;
            if (axis.LabelStyle.Enabled)
                foreach (KeyValuePair<double, string> tick in axis.Ticks)
                    widest = Math.Max(widest, Measure(tick.Value, axis.LabelStyle.Font).Width);
            if (!string.IsNullOrEmpty(axis.Title))
                widest += axis.TitleFont.Height + 2;
            return Math.Max(least, widest + TickLength + 4);
        }

        private void PaintChart(Graphics g, Rectangle bounds)
        {
            Arrange(bounds);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            if (BorderSkin.SkinStyle == BorderSkinStyle.Emboss)
            {
                Rectangle edge = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
                g.DrawRectangle(Pens.Gray, edge);
                g.DrawLine(Pens.White, edge.Left + 1, edge.Top + 1, edge.Right - 1, edge.Top + 1);
                g.DrawLine(Pens.White, edge.Left + 1, edge.Top + 1, edge.Left + 1, edge.Bottom - 1);
            }

            float top = bounds.Top + 6;
            foreach (Title title in Titles)
            {
                if (string.IsNullOrEmpty(title.Text))
                    continue;
                SizeF size = Measure(title.Text, title.Font);
                g.DrawString(title.Text, title.Font, Brushes.Black, bounds.Left + (bounds.Width - size.Width) / 2, top);
                top += title.Font.Height + 4;
            }
            foreach (Legend legend in Legends)
            {
                List<Series> items = LegendItems(legend);
                if (items.Count == 0)
                    continue;
                float width = 0;
                foreach (Series series in items)
                    width += 24 + Measure(LegendTextOf(series), Font).Width + 12;
                float x = bounds.Left + (bounds.Width - width) / 2, y = top + Font.Height / 2f;
                foreach (Series series in items)
                {
                    using (Pen pen = new Pen(ColorOf(series), Math.Max(2, series.BorderWidth)))
                        g.DrawLine(pen, x, y, x + 20, y);
                    g.DrawString(LegendTextOf(series), Font, Brushes.Black, x + 24, top);
                    x += 24 + Measure(LegendTextOf(series), Font).Width + 12;
                }
                top += Font.Height + 6;
            }

            foreach (ChartArea area in ChartAreas)
            {
                if (area.IsPolar)
                    DrawPolarFrame(g, area);
                else
                    DrawAxes(g, area);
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

        private void DrawSeries(Graphics g, ChartArea area, Series series)
        {
            List<PointF> run = new List<PointF>();
            using (Pen pen = new Pen(ColorOf(series), Math.Max(1, series.BorderWidth)))
            {
                pen.LineJoin = LineJoin.Round;
                for (int i = 0; i <= series.Points.Count; i++)
                {
                    PointF p;
                    if (i < series.Points.Count && MapPoint(area, series, series.Points[i], out p))
                    {
                        run.Add(p);
                        continue;
                    }
                    // A point that cannot be placed breaks the line.
                    if (run.Count > 1)
                        g.DrawLines(pen, run.ToArray());
                    run.Clear();
                }
            }
        }

        private void DrawCursor(Graphics g, ChartArea area)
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

        private static void DrawAxes(Graphics g, ChartArea area)
        {
            RectangleF plot = area.Plot;
            g.DrawRectangle(Pens.DarkGray, plot.X, plot.Y, plot.Width, plot.Height);
            Axis x = area.AxisX;
            if (x.IsShown)
            {
                DrawGridAndTicks(g, x, true, plot.Bottom, plot.Top, 1);
                if (x.LabelStyle.Enabled)
                {
                    using (Brush brush = new SolidBrush(x.LabelStyle.ForeColor))
                        foreach (KeyValuePair<double, string> tick in x.Ticks)
                        {
                            SizeF size = Measure(tick.Value, x.LabelStyle.Font);
                            float px = (float)x.ToPixel(tick.Key);
                            g.DrawString(tick.Value, x.LabelStyle.Font, brush, px - size.Width / 2, plot.Bottom + TickLength + 1);
                        }
                }
                if (!string.IsNullOrEmpty(x.Title))
                {
                    SizeF size = Measure(x.Title, x.TitleFont);
                    float y = plot.Bottom + TickLength + 3 + x.LabelStyle.Font.Height;
                    g.DrawString(x.Title, x.TitleFont, Brushes.Black, plot.Left + (plot.Width - size.Width) / 2, y);
                }
                DrawAxisLine(g, x, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
            if (area.ShowY)
                DrawYAxis(g, area.AxisY, plot, plot.Left, -1);
            if (area.ShowY2)
                DrawYAxis(g, area.AxisY2, plot, plot.Right, 1);
        }

        private static void DrawYAxis(Graphics g, Axis axis, RectangleF plot, float at, int side)
        {
            DrawGridAndTicks(g, axis, false, at, side < 0 ? plot.Right : plot.Left, side);
            float widest = 0;
            if (axis.LabelStyle.Enabled)
            {
                using (Brush brush = new SolidBrush(axis.LabelStyle.ForeColor))
                    foreach (KeyValuePair<double, string> tick in axis.Ticks)
                    {
                        SizeF size = Measure(tick.Value, axis.LabelStyle.Font);
                        widest = Math.Max(widest, size.Width);
                        float py = (float)axis.ToPixel(tick.Key) - size.Height / 2;
                        float px = side < 0 ? at - TickLength - 2 - size.Width : at + TickLength + 2;
                        g.DrawString(tick.Value, axis.LabelStyle.Font, brush, px, py);
                    }
            }
            if (!string.IsNullOrEmpty(axis.Title))
            {
                float px = side < 0 ? at - TickLength - 4 - widest - axis.TitleFont.Height : at + TickLength + 4 + widest;
                using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical))
                    g.DrawString(axis.Title, axis.TitleFont, Brushes.Black, px, plot.Top, format);
            }
            DrawAxisLine(g, axis, at, plot.Top, at, plot.Bottom);
        }

        /// <summary>
        /// Grid lines across the plot and tick marks outside it. The axis runs along the line
        /// "at" (a Y for the X axis, an X for a Y axis), "across" is the opposite edge of the plot
        /// and "outward" (+1 or -1) the side the ticks point to.
        /// </summary>
        private static void DrawGridAndTicks(Graphics g, Axis axis, bool horizontal, float at, float across, int outward)
        {
            List<double> majors = new List<double>();
            foreach (KeyValuePair<double, string> tick in axis.Ticks)
                majors.Add(tick.Key);
            DrawLines(g, axis.MajorGrid.Enabled, axis.MajorGrid.LineColor, axis.MajorGrid.LineWidth, axis, majors, horizontal, at, across);
            DrawLines(g, axis.MinorGrid.Enabled, axis.MinorGrid.LineColor, axis.MinorGrid.LineWidth, axis, axis.MinorTicks, horizontal, at, across);
            DrawLines(g, axis.MajorTickMark.Enabled, axis.MajorTickMark.LineColor, 1, axis, majors, horizontal, at, at + outward * TickLength);
            DrawLines(g, axis.MinorTickMark.Enabled, axis.MinorTickMark.LineColor, 1, axis, axis.MinorTicks, horizontal, at, at + outward * TickLength * 0.6f);
        }

        private static void DrawLines(Graphics g, bool enabled, Color color, int width, Axis axis, List<double> values, bool horizontal, float from, float to)
        {
            if (!enabled)
                return;
            using (Pen pen = new Pen(color, Math.Max(1, width)))
                foreach (double value in values)
                {
                    if (value < axis.Lo || value > axis.Hi)
                        continue;
                    float p = (float)axis.ToPixel(value);
                    if (horizontal)
                        g.DrawLine(pen, p, from, p, to);
                    else
                        g.DrawLine(pen, from, p, to, p);
                }
        }

        private static void DrawAxisLine(Graphics g, Axis axis, float x1, float y1, float x2, float y2)
        {
            using (Pen pen = new Pen(axis.LineColor, Math.Max(1, axis.LineWidth)))
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        /// <summary>The circle of a polar area, its grid if enabled, and the angle labels.</summary>
        private static void DrawPolarFrame(Graphics g, ChartArea area)
        {
            PointF c = area.Centre;
            float r = area.Radius;
            Axis angles = area.AxisX, radii = area.AxisY;
            double start = double.IsNaN(angles.Crossing) ? 0 : angles.Crossing;
            if (radii.IsShown && radii.MajorGrid.Enabled)
                using (Pen pen = new Pen(radii.MajorGrid.LineColor, radii.MajorGrid.LineWidth))
                    foreach (KeyValuePair<double, string> tick in radii.Ticks)
                    {
                        float rr = (float)((tick.Key - radii.Lo) / (radii.Hi - radii.Lo) * r);
                        if (rr > 0 && rr < r)
                            g.DrawEllipse(pen, c.X - rr, c.Y - rr, 2 * rr, 2 * rr);
                    }
            if (angles.IsShown && angles.MajorGrid.Enabled)
                using (Pen pen = new Pen(angles.MajorGrid.LineColor, angles.MajorGrid.LineWidth))
                    for (int a = 0; a < 360; a += 30)
                    {
                        double rad = (a + start) * Math.PI / 180;
                        g.DrawLine(pen, c.X, c.Y, c.X + r * (float)Math.Sin(rad), c.Y - r * (float)Math.Cos(rad));
                    }
            if (angles.IsShown)
            {
                using (Pen pen = new Pen(angles.LineColor, Math.Max(1, angles.LineWidth)))
                    g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                if (angles.LabelStyle.Enabled)
                    using (Brush brush = new SolidBrush(angles.LabelStyle.ForeColor))
                        for (int i = 0; i < 12; i++)
                        {
                            // Custom labels, when given, stand in for the twelve automatic ones.
                            string text = (i * 30).ToString();
                            double angle = i * 30;
                            if (angles.CustomLabels.Count > 0)
                            {
                                if (i >= angles.CustomLabels.Count)
                                    break;
                                text = angles.CustomLabels[i].Text;
                                angle = (angles.CustomLabels[i].From + angles.CustomLabels[i].To) / 2;
                            }
                            if (text.Length == 0)
                                continue;
                            SizeF size = Measure(text, angles.LabelStyle.Font);
                            double rad = (angle + start) * Math.PI / 180;
                            float lx = c.X + (r + 4 + size.Width / 2) * (float)Math.Sin(rad);
                            float ly = c.Y - (r + 4 + size.Height / 2) * (float)Math.Cos(rad);
                            g.DrawString(text, angles.LabelStyle.Font, brush, lx - size.Width / 2, ly - size.Height / 2);
                        }
            }
        }
    }
}
