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
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();

        // Set by the chart's layout: the area and its plot rectangle in pixels, and for a polar
        // area the centre and radius of the circle.
        internal bool IsPolar, ShowY, ShowY2;
        internal RectangleF Bounds, Plot;
        internal PointF Centre;
        internal float Radius;
    }

    public class Axis
    {
        internal Axis() => ScaleView = new AxisScaleView(this);

        // The limits as set; NaN means the limit is taken from the data. An automatic limit reads
        // as the one last drawn, and as NaN before the axis has been drawn or after NaN is set.
        private double m_maximum = double.NaN, m_minimum = double.NaN;
        private bool m_drawn;

        public double Maximum
        {
            get => double.IsNaN(m_maximum) && m_drawn ? FullHi : m_maximum;
            set { m_maximum = value; m_drawn &= !double.IsNaN(value); }
        }
        public double Minimum
        {
            get => double.IsNaN(m_minimum) && m_drawn ? FullLo : m_minimum;
            set { m_minimum = value; m_drawn &= !double.IsNaN(value); }
        }
        public bool IsLogarithmic { get; set; }
        public double LogarithmBase { get; set; } = 10;
        /// <summary>On a polar area's X axis: the screen angle, clockwise from the top, of angle 0.</summary>
        public double Crossing { get; set; } = double.NaN;
        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8.25f);
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };
        public TickMark MinorTickMark { get; } = new TickMark();
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
        public AxisScaleView ScaleView { get; }

        /// <summary>Position of a value in percent of the chart's width (X) or height (Y).</summary>
        public double ValueToPosition(double value)
        {
            return (ToPixel(value) - FrameStart) / FrameLength * 100.0;
        }

        // Set by the layout: the range drawn (Lo..Hi, narrowed by a zoom) and the whole range
        // (FullLo..FullHi); PixelStart/PixelLength place Lo..Hi on the screen, FrameStart and
        // FrameLength are the chart's own extent along this axis, for percent positions.
        internal double Lo = 0, Hi = 1, FullLo = 0, FullHi = 1;
        internal double PixelStart = 0, PixelLength = 1, FrameStart = 0, FrameLength = 1;
        internal readonly List<KeyValuePair<double, string>> Ticks = new List<KeyValuePair<double, string>>();

        internal bool IsShown => Enabled != AxisEnabled.False;
        internal bool IsLog => IsLogarithmic && LogarithmBase > 1;

        internal double Scale(double value) => IsLog ? Math.Log(value, LogarithmBase) : value;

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

        internal string Label(double value)
        {
            return value.ToString(string.IsNullOrEmpty(LabelStyle.Format) ? "G6" : LabelStyle.Format);
        }

        /// <summary>
        /// Works out the whole range from the given limits and the data: a log axis is widened to
        /// whole powers of its base, an automatic linear limit is rounded to a tick step.
        /// </summary>
        internal void Resolve(List<double> data, bool fromZero)
        {
            double lo = fromZero && double.IsNaN(m_minimum) ? 0 : m_minimum, hi = m_maximum;
            double dataLo = double.PositiveInfinity, dataHi = double.NegativeInfinity;
            foreach (double v in data)
                if (!double.IsNaN(v) && !double.IsInfinity(v) && !(IsLog && v <= 0))
                {
                    dataLo = Math.Min(dataLo, v);
                    dataHi = Math.Max(dataHi, v);
                }
            if (IsLog)
            {
                double b = LogarithmBase;
                if (double.IsNaN(lo) || lo <= 0)
                    lo = dataLo <= dataHi ? dataLo : 1;
                if (double.IsNaN(hi) || hi <= lo)
                    hi = dataHi > lo ? dataHi : lo * b;
                lo = Math.Pow(b, Math.Floor(Math.Log(lo, b) + 1e-9));
                hi = Math.Pow(b, Math.Ceiling(Math.Log(hi, b) - 1e-9));
            }
            else if (double.IsNaN(lo) || double.IsNaN(hi))
            {
                if (dataLo > dataHi)
                {
                    dataLo = 0;
                    dataHi = 1;
                }
                dataLo = double.IsNaN(lo) ? dataLo : Math.Min(dataLo, lo);
                dataHi = double.IsNaN(hi) ? dataHi : Math.Max(dataHi, hi);
                if (dataHi - dataLo < 1e-12)
                {
                    dataLo -= 1;
                    dataHi += 1;
                }
                double step = NiceStep((dataHi - dataLo) / 5);
                lo = double.IsNaN(lo) ? Math.Floor(dataLo / step) * step : lo;
                hi = double.IsNaN(hi) ? Math.Ceiling(dataHi / step) * step : hi;
            }
            FullLo = lo;
            FullHi = hi > lo ? hi : IsLog ? lo * LogarithmBase : lo + 1;
            Lo = ScaleView.IsZoomed ? ScaleView.ZoomLo : FullLo;
            Hi = ScaleView.IsZoomed ? ScaleView.ZoomHi : FullHi;
            if (!(Hi > Lo))
                Hi = Lo + 1;
            m_drawn = true;
        }

        /// <summary>Chooses about <paramref name="count"/> labelled ticks across Lo..Hi.</summary>
        internal void MakeTicks(int count)
        {
            Ticks.Clear();
            if (CustomLabels.Count > 0)
            {
                foreach (CustomLabel label in CustomLabels)
                    Ticks.Add(new KeyValuePair<double, string>((label.From + label.To) / 2, label.Text));
                return;
            }
            if (IsLog)
            {
                for (double k = Math.Ceiling(Scale(Lo) - 1e-9); k <= Scale(Hi) + 1e-9; k++)
                    Ticks.Add(new KeyValuePair<double, string>(Math.Pow(LogarithmBase, k), Label(Math.Pow(LogarithmBase, k))));
                return;
            }
            double step = NiceStep((Hi - Lo) / Math.Max(1, count));
            for (double k = Math.Ceiling(Lo / step - 1e-9); k * step <= Hi + step * 1e-9; k++)
            {
                double value = Math.Abs(k) < 1e-9 ? 0 : k * step;
                Ticks.Add(new KeyValuePair<double, string>(value, Label(value)));
            }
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
        internal bool IsZoomed;
        internal double ZoomLo, ZoomHi;

        internal AxisScaleView(Axis axis) => m_axis = axis;

        public double ViewMinimum => IsZoomed ? ZoomLo : m_axis.FullLo;
        public double ViewMaximum => IsZoomed ? ZoomHi : m_axis.FullHi;

        public void Zoom(double viewStart, double viewEnd)
        {
            IsZoomed = true;
            ZoomLo = Math.Min(viewStart, viewEnd);
            ZoomHi = Math.Max(viewStart, viewEnd);
        }

        public void ZoomReset() => IsZoomed = false;
    }

    public class LabelStyle
    {
        internal LabelStyle() { }

        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8.25f);
        public bool Enabled { get; set; } = true;
        public string Format { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Grid
    {
        internal Grid() { }

        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
    }

    public class TickMark
    {
        internal TickMark() { }

        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }

    public class CustomLabel
    {
        internal readonly double From, To;
        internal readonly string Text;

        internal CustomLabel(double from, double to, string text)
        {
            From = from;
            To = to;
            Text = text ?? "";
        }
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        internal CustomLabelsCollection() { }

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
        internal Cursor() { }

        /// <summary>X axis value the cursor line is drawn at; NaN hides it.</summary>
        public double Position { get; set; } = double.NaN;
        /// <summary>A position set by the mouse is rounded to a multiple of this when above 0.</summary>
        public double Interval { get; set; } = 1;
        public AxisType AxisType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public int LineWidth { get; set; } = 1;
        public Color LineColor { get; set; } = Color.Red;
        public ChartDashStyle LineDashStyle { get; set; }
        public Color SelectionColor { get; set; } = Color.LightGray;
    }
}
