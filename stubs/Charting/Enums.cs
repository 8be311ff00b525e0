// Stand-in for the chart control: a plain renderer so the program runs under Mono, written from
// how the program calls it. Only the enum values the program names are declared; where the
// program relies on a default that it never names, that default is the unnamed value 0.

using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Whether an axis is shown; 0 (unnamed) means automatic.</summary>
    public enum AxisEnabled { False = 1 }

    public enum AxisName { X = 0, Y = 1 }

    public enum AxisType { Primary = 0, Secondary = 1 }

    /// <summary>0 (unnamed) means no skin.</summary>
    public enum BorderSkinStyle { Emboss = 1 }

    /// <summary>0 (unnamed) means a solid line.</summary>
    public enum ChartDashStyle { Dot = 1 }

    public enum ChartElementType { Nothing = 0, PlottingArea = 1, DataPoint = 2, LegendItem = 3 }

    /// <summary>0 (unnamed) means automatic.</summary>
    public enum ChartValueType { Double = 1 }

    /// <summary>Legends are always drawn along the top.</summary>
    public enum Docking { Top = 0 }

    [Flags]
    public enum LabelAutoFitStyles { IncreaseFont = 1, DecreaseFont = 2, WordWrap = 4 }

    public enum ScrollBarButtonType { ZoomReset = 1 }

    public enum SeriesChartType { Line = 0, Polar = 1 }
}
