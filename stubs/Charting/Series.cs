// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. A data series and its points.

using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public string Name { get; set; } = "";
        /// <summary>Name of the chart area it is drawn in; empty means the first one.</summary>
        public string ChartArea { get; set; } = "";
        /// <summary>Name of the legend it is listed in; empty means the first one.</summary>
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        /// <summary>Line colour; Color.Empty picks one by the series' place in the chart.</summary>
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool Enabled { get; set; } = true;
        public bool IsVisibleInLegend { get; set; } = true;
        /// <summary>Text shown in the legend; empty means the name.</summary>
        public string LegendText { get; set; } = "";
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        internal DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }

        public double XValue { get; }
        public double[] YValues { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal DataPointCollection() { }

        /// <summary>Appends a point and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>The (first) point with the smallest first Y value, or null when empty.</summary>
        public DataPoint FindMinByValue() => FindExtreme(-1);

        /// <summary>The (first) point with the largest first Y value, or null when empty.</summary>
        public DataPoint FindMaxByValue() => FindExtreme(1);

        private DataPoint FindExtreme(int sign)
        {
            DataPoint best = null;
            foreach (DataPoint point in this)
                if (!double.IsNaN(point.YValues[0]) && (best == null || sign * (point.YValues[0] - best.YValues[0]) > 0))
                    best = point;
            return best;
        }
    }
}
