// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. Event arguments, the drawing helper handed to paint handlers, and
// the result of a hit test.

using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Raised once per chart area, before (PrePaint) and after (PostPaint) its series are drawn.</summary>
    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(object chartElement, ChartGraphics chartGraphics)
        {
            ChartElement = chartElement;
            ChartGraphics = chartGraphics;
        }

        /// <summary>The ChartArea being painted.</summary>
        public object ChartElement { get; }
        public ChartGraphics ChartGraphics { get; }
    }

    /// <summary>
    /// The Graphics being painted on, and conversions between axis values, positions in percent
    /// of the whole chart (0-100) and pixels.
    /// </summary>
    public class ChartGraphics
    {
        private readonly Chart m_chart;

        internal ChartGraphics(Chart chart, Graphics graphics)
        {
            m_chart = chart;
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        /// <summary>Turns a position in percent of the chart into pixels.</summary>
        public PointF GetAbsolutePoint(PointF point)
        {
            RectangleF frame = m_chart.Frame;
            return new PointF(frame.X + point.X * frame.Width / 100f, frame.Y + point.Y * frame.Height / 100f);
        }

        /// <summary>Position in percent of the chart of a value on an axis of the named area.</summary>
        public double GetPositionFromAxis(string chartAreaName, AxisName axis, double axisValue)
        {
            ChartArea area = m_chart.ChartAreas[chartAreaName];
            return (axis == AxisName.X ? area.AxisX : area.AxisY).ValueToPosition(axisValue);
        }
    }

    public class CursorEventArgs : EventArgs
    {
        internal CursorEventArgs(double newPosition) => NewPosition = newPosition;

        /// <summary>The cursor's new X position in axis units.</summary>
        public double NewPosition { get; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        internal ToolTipEventArgs(HitTestResult hitTestResult) => HitTestResult = hitTestResult;

        public HitTestResult HitTestResult { get; }
        /// <summary>Set by the handler; empty shows no tooltip.</summary>
        public string Text { get; set; } = "";
    }

    public class HitTestResult
    {
        internal HitTestResult(ChartElementType type, Series series, int pointIndex)
        {
            ChartElementType = type;
            Series = series;
            PointIndex = pointIndex;
        }

        public ChartElementType ChartElementType { get; }
        /// <summary>Index of the point in Series.Points, or -1.</summary>
        public int PointIndex { get; }
        /// <summary>The series of the point hit, or null.</summary>
        public Series Series { get; }
    }

    /// <summary>Declared for the program's handler; this stand-in draws no scroll bars.</summary>
    public class ScrollBarEventArgs : EventArgs
    {
        internal ScrollBarEventArgs(ScrollBarButtonType buttonType) => ButtonType = buttonType;

        public ScrollBarButtonType ButtonType { get; }
        public bool IsHandled { get; set; }
    }
}
