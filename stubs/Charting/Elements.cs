// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. The chart's collections, legend, title, border skin and printing.

using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartAreaCollection : Collection<ChartArea>
    {
        internal ChartAreaCollection() { }

        public ChartArea this[string name]
        {
            get
            {
                foreach (ChartArea area in this)
                    if (area.Name == name)
                        return area;
                throw new ArgumentException("No chart area named '" + name + "'.");
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        internal SeriesCollection() { }

        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                    if (series.Name == name)
                        return series;
                throw new ArgumentException("No series named '" + name + "'.");
            }
        }
    }

    public class LegendCollection : Collection<Legend>
    {
        internal LegendCollection() { }
    }

    public class TitleCollection : Collection<Title>
    {
        internal TitleCollection() { }
    }

    /// <summary>A row of series names with their line colours; always drawn along the top.</summary>
    public class Legend
    {
        public string Name { get; set; } = "";
        public Docking Docking { get; set; }
    }

    public class Title
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8.25f);
    }

    public class BorderSkin
    {
        internal BorderSkin() { }

        /// <summary>Emboss draws a raised frame round the chart.</summary>
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class PrintingManager
    {
        private readonly Chart m_chart;

        internal PrintingManager(Chart chart) => m_chart = chart;

        /// <summary>Paints the chart, with its PrePaint and PostPaint drawing, into the rectangle.</summary>
        public void PrintPaint(Graphics graphics, Rectangle position)
        {
            m_chart.PaintPrinted(graphics, position);
        }
    }
}
