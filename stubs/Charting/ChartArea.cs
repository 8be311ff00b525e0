// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. A chart area with its axes, axis parts and the vertical cursor.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public ChartArea()
        {
            Name = "";
            AxisX = new Axis();
            AxisY = new Axis();
            AxisY2 = new Axis();
            CursorX = new Cursor();
        }

        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }

        // Filled in by the chart's layout: the plot rectangle in pixels and, for a polar area, the
        // centre and radius of the circle.
        internal bool IsPolar;
        internal RectangleF Bounds;
        internal RectangleF Plot;
        internal PointF Centre;
        internal float Radius;
        internal bool ShowY;
        internal bool ShowY2;
    }

    public class Axis
    {
        internal Axis()
        {
            Maximum = double.NaN;
            Minimum = double.NaN;
            Crossing = double.NaN;
            LogarithmBase = 10;
            Title = "";
            TitleFont = new Font(FontFamily.GenericSansSerif, 8.25f);
            LineColor = Color.Black;
            LineWidth = 1;
            IsLabelAutoFit = true;
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid(true);
            MinorGrid = new Grid(false);
            MajorTickMark = new TickMark(true);
            MinorTickMark = new TickMark(false);
            CustomLabels = new CustomLabelsCollection();
            ScaleView = new AxisScaleView(this);
            Lo = FullLo = 0;
            Hi = FullHi = 1;
            PixelLength = FrameLength = 1;
        }

        /// <summary>NaN means the limit is taken from the data.</summary>
        public double Maximum { get; set; }
        /// <summary>NaN means the limit is taken from the data.</summary>
        public double Minimum { get; set; }
        public bool IsLogarithmic { get; set; }
        public double LogarithmBase { get; set; }
        /// <summary>On a polar area's X axis: the screen angle, clockwise from the top, of angle 0.</summary>
        public double Crossing { get; set; }
        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public TickMark MinorTickMark { get; private set; }
        public CustomLabelsCollection CustomLabels { get; private set; }
        public AxisScaleView ScaleView { get; private set; }

        /// <summary>Position of a value in percent of the chart's width (X) or height (Y).</summary>
        public double ValueToPosition(double value)
        {
            return (ToPixel(value) - FrameStart) / FrameLength * 100.0;
        }

        // Range drawn (Lo..Hi, narrowed by a zoom) and whole range (FullLo..FullHi), both resolved
        // by the layout; PixelStart/PixelLength place Lo..Hi on the screen, and FrameStart and
        // FrameLength are the chart's own extent along this axis, for percent positions.
        internal double Lo, Hi, FullLo, FullHi;
        internal double PixelStart, PixelLength, FrameStart, FrameLength;
        internal readonly List<KeyValuePair<double, string>> Ticks = new List<KeyValuePair<double, string>>();
        internal readonly List<double> MinorTicks = new List<double>();

        internal bool IsShown
        {
            get { return Enabled != AxisEnabled.False; }
        }

        internal bool IsLog
        {
            get { return IsLogarithmic && LogarithmBase > 1; }
        }

        internal double Scale(double value)
        {
            return IsLog ? Math.Log(value, LogarithmBase) : value;
        }

        internal double ToPixel(double value)
        {
            double lo = Scale(Lo), hi = Scale(Hi);
            return PixelStart + (Scale(value) - lo) / (hi - lo) * PixelLength;
        }

        internal double FromPixel(double pixel)
        {
            double lo = Scale(Lo), hi = Scale(Hi);
            double t = lo + (pixel - PixelStart) / PixelLength * (hi - lo);
            return IsLog ? Math.Pow(LogarithmBase, t) : t;
        }

        /// <summary>
        /// Works out the whole range from the given limits and the data: a log axis is widened to
        /// whole powers of its base, an automatic linear limit is rounded to a tick step.
        /// </summary>
        internal void Resolve(List<double> data, bool fromZero)
        {
            double lo = Minimum, hi = Maximum;
            double dataLo = double.PositiveInfinity, dataHi = double.NegativeInfinity;
            foreach (double v in data)
            {
                if (double.IsNaN(v) || double.IsInfinity(v) || (IsLog && v <= 0))
                    continue;
                dataLo = Math.Min(dataLo, v);
                dataHi = Math.Max(dataHi, v);
            }
            if (fromZero && double.IsNaN(lo))
                lo = 0;
            if (IsLog)
            {
                double b = LogarithmBase;
                if (double.IsNaN(lo) || lo <= 0)
                    lo = dataLo <= dataHi ? dataLo : 1;
                if (double.IsNaN(hi) || hi <= lo)
                    hi = dataHi > lo ? dataHi : lo * b;
                lo = Math.Pow(b, Math.Floor(Math.Log(lo, b) + 1e-9));
                hi = Math.Pow(b, Math.Ceiling(Math.Log(hi, b) - 1e-9));
                if (hi <= lo)
                    hi = lo * b;
            }
            else
            {
                if (double.IsNaN(lo) || double.IsNaN(hi))
                {
                    if (dataLo > dataHi)
                    {
                        dataLo = 0;
                        dataHi = 1;
                    }
                    if (!double.IsNaN(lo)) dataLo = Math.Min(dataLo, lo);
                    if (!double.IsNaN(hi)) dataHi = Math.Max(dataHi, hi);
                    if (dataHi - dataLo < 1e-12)
                    {
                        dataLo -= 1;
                        dataHi += 1;
                    }
                    double step = NiceStep((dataHi - dataLo) / 5);
                    if (double.IsNaN(lo)) lo = Math.Floor(dataLo / step) * step;
                    if (double.IsNaN(hi)) hi = Math.Ceiling(dataHi / step) * step;
                }
                if (!(hi > lo))
                    hi = lo + 1;
            }
            FullLo = lo;
            FullHi = hi;
            Lo = ScaleView.IsZoomed ? ScaleView.ZoomLo : lo;
            Hi = ScaleView.IsZoomed ? ScaleView.ZoomHi : hi;
            if (!(Hi > Lo))
                Hi = Lo + 1;
        }

        /// <summary>Chooses about <paramref name="count"/> labelled ticks across Lo..Hi.</summary>
        internal void MakeTicks(int count)
        {
            Ticks.Clear();
            MinorTicks.Clear();
            if (CustomLabels.Count > 0)
            {
                foreach (CustomLabel label in CustomLabels)
                    Ticks.Add(new KeyValuePair<double, string>((label.From + label.To) / 2, label.Text));
                return;
            }
            if (IsLog)
            {
                for (double k = Math.Ceiling(Scale(Lo) - 1e-9); k <= Scale(Hi) + 1e-9; k++)
                    AddTick(Math.Pow(LogarithmBase, k), 0);
                return;
            }
            double step = NiceStep((Hi - Lo) / Math.Max(1, count));
            for (double k = Math.Ceiling(Lo / step - 1e-9); k * step <= Hi + step * 1e-9; k++)
            {
                AddTick(k * step, step);
                for (int m = 1; m < 5; m++)
                {
                    double minor = (k + m / 5.0) * step;
                    if (minor <= Hi)
                        MinorTicks.Add(minor);
                }
            }
        }

        private void AddTick(double value, double step)
        {
            if (Math.Abs(value) < step * 1e-9)
                value = 0;
            Ticks.Add(new KeyValuePair<double, string>(value, Label(value)));
        }

        internal string Label(double value)
        {
            return value.ToString(string.IsNullOrEmpty(LabelStyle.Format) ? "G6" : LabelStyle.Format);
        }

        internal static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw))
                return 1;
            double unit = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / unit;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * unit;
        }
    }

    public class AxisScaleView
    {
        private readonly Axis m_axis;

        internal AxisScaleView(Axis axis)
        {
            m_axis = axis;
        }

        internal bool IsZoomed;
        internal double ZoomLo, ZoomHi;

        public double ViewMinimum
        {
            get { return IsZoomed ? ZoomLo : m_axis.FullLo; }
        }

        public double ViewMaximum
        {
            get { return IsZoomed ? ZoomHi : m_axis.FullHi; }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            IsZoomed = true;
            ZoomLo = Math.Min(viewStart, viewEnd);
            ZoomHi = Math.Max(viewStart, viewEnd);
        }

        public void ZoomReset()
        {
            IsZoomed = false;
        }
    }

    public class LabelStyle
    {
        internal LabelStyle()
        {
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            Enabled = true;
            Format = "";
            ForeColor = Color.Black;
        }

        public Font Font { get; set; }
        public bool Enabled { get; set; }
        public string Format { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Grid
    {
        internal Grid(bool enabled)
        {
            Enabled = enabled;
            LineColor = Color.Black;
            LineWidth = 1;
        }

        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
    }

    public class TickMark
    {
        internal TickMark(bool enabled)
        {
            Enabled = enabled;
            LineColor = Color.Black;
        }

        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class CustomLabel
    {
        internal CustomLabel(double from, double to, string text)
        {
            From = from;
            To = to;
            Text = text ?? "";
        }

        internal readonly double From, To;
        internal readonly string Text;
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        internal CustomLabelsCollection()
        {
        }

        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            CustomLabel label = new CustomLabel(fromPosition, toPosition, text);
            Add(label);
            return label;
        }
    }

    /// <summary>The vertical cursor of a chart area, moved by a left click in the plot.</summary>
    public class Cursor
    {
        internal Cursor()
        {
            Position = double.NaN;
            Interval = 1;
            LineWidth = 1;
            LineColor = Color.Red;
            SelectionColor = Color.LightGray;
        }

        /// <summary>X axis value the cursor line is drawn at; NaN hides it.</summary>
        public double Position { get; set; }
        /// <summary>A position set by the mouse is rounded to a multiple of this when above 0.</summary>
        public double Interval { get; set; }
        public AxisType AxisType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public int LineWidth { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public Color SelectionColor { get; set; }
    }
}
