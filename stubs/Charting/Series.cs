// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. A data series and its points.

using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public Series()
        {
            Name = "";
            ChartArea = "";
            Legend = "";
            LegendText = "";
            BorderWidth = 1;
            Enabled = true;
            IsVisibleInLegend = true;
            Points = new DataPointCollection();
        }

        public string Name { get; set; }
        /// <summary>Name of the chart area it is drawn in; empty means the first one.</summary>
        public string ChartArea { get; set; }
        /// <summary>Name of the legend it is listed in; empty means the first one.</summary>
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        /// <summary>Line colour; Color.Empty picks one by the series' place in the chart.</summary>
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public bool Enabled { get; set; }
        public bool IsVisibleInLegend { get; set; }
        /// <summary>Text shown in the legend; empty means the name.</summary>
        public string LegendText { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        internal DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }

        public double XValue { get; private set; }
        public double[] YValues { get; private set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal DataPointCollection()
        {
        }

        /// <summary>Appends a point and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>The point with the smallest first Y value (the first such), or null when empty.</summary>
        public DataPoint FindMinByValue()
        {
            return FindExtreme(-1);
        }

        /// <summary>The point with the largest first Y value (the first such), or null when empty.</summary>
        public DataPoint FindMaxByValue()
        {
            return FindExtreme(1);
        }

        private DataPoint FindExtreme(int sign)
        {
            DataPoint best = null;
            foreach (DataPoint point in this)
            {
                double y = point.YValues[0];
                if (double.IsNaN(y))
                    continue;
                if (best == null || sign * (y - best.YValues[0]) > 0)
                    best = point;
            }
            return best;
        }
    }
}
