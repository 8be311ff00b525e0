using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SARK_Plots
{
    /// <summary>
    /// This wrapper class controls the plotting of the scalar plots into
    /// the view the SARK-110 Control.
    /// </summary>
    public class SARK_CScalar_Chart
    {
        private Chart m_chart;

        private SARK_Form m_MyParentForm = null;

        /// <summary>
        /// While this is false, calls that change the chart skip redrawing. The owner sets it when
        /// this chart becomes the visible view.
        /// </summary>
        private bool m_IsActive;
        private bool m_IsMaxLeft, m_IsMinLeft;
        private bool m_IsMaxRight, m_IsMinRight;

        /// <summary>
        /// Holds one extreme: the frequency in Hz where it occurs and the plotted value there.
        /// </summary>
        public struct MaxMinData
        {
            public int freq;
            public double val;
        };

        private MaxMinData m_MaxLeft, m_MinLeft;
        private MaxMinData m_MaxRight, m_MinRight;

        public bool IsActive { get { return m_IsActive; } set { m_IsActive = value; } }

        public bool IsMaxLeft { get { return m_IsMaxLeft; } set { m_IsMaxLeft = value; } }
        public bool IsMinLeft { get { return m_IsMinLeft; } set { m_IsMinLeft = value; } }
        public bool IsMaxRight { get { return m_IsMaxRight; } set { m_IsMaxRight = value; } }
        public bool IsMinRight { get { return m_IsMinRight; } set { m_IsMinRight = value; } }

        public MaxMinData MaxLeft { get { return m_MaxLeft; } }
        public MaxMinData MinLeft { get { return m_MinLeft; } }
        public MaxMinData MaxRight { get { return m_MaxRight; } }
        public MaxMinData MinRight { get { return m_MinRight; } }

        /// <summary>
        /// This value determines what is plotted on the left hand scale.
        /// This value can be changed using the SetLeftScale method.
        /// </summary>
        private SARK_CCalcs.eMeasParam m_eLeftAxis = SARK_CCalcs.eMeasParam.PARAM_VSWR;

        /// <summary>
        /// This value determines what is plotted on the right hand scale.
        /// This value can be changed using the SetRightScale method.
        /// </summary>
        private SARK_CCalcs.eMeasParam m_eRightAxis = SARK_CCalcs.eMeasParam.PARAM_ZS_MAG;

        /// <summary>
        /// The chart must already contain the area ChartAreaScalar and the series SeriesLeft,
        /// SeriesRight, SaveLeft and SaveRight, because every method looks them up by name.
        /// </summary>
        public SARK_CScalar_Chart(SARK_Form MyParentForm, Chart chart)
        {
            m_MyParentForm = MyParentForm;
            m_chart = chart;
            m_IsActive = false;
            // Int32.MaxValue for the frequency and NaN for the value mean that no minimum or
            // maximum has been found yet. The painting code checks for NaN and skips these
            // entries.
            m_MaxLeft.freq = Int32.MaxValue;
            m_MaxLeft.val = Double.NaN;
            m_MinLeft.freq = Int32.MaxValue;
            m_MinLeft.val = Double.NaN;
            m_MaxRight.freq = Int32.MaxValue;
            m_MaxRight.val = Double.NaN;
            m_MinRight.freq = Int32.MaxValue;
            m_MinRight.val = Double.NaN;

            m_IsMinLeft = m_IsMaxLeft = false;
            m_IsMinRight = m_IsMaxRight = false;
        }

        /// <summary>
        /// This method sets up the display options for the chart and it's underlying
        /// chart area. It is called from the main window initialization.
        /// </summary>
        public void Init()
        {
            // Titles[0] must already exist on the chart. SetTitle also writes to it.
            m_chart.Titles[0].Font = new Font("Arial", 13, FontStyle.Bold);

            // Set up the X Axis
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.IsLabelAutoFit = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.LabelAutoFitStyle =
                          LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont
                          | LabelAutoFitStyles.WordWrap;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.Title = "Frequency Hz";
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.TitleFont = new Font("Arial", 10, FontStyle.Bold);
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.LineWidth = 1;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.LabelStyle.Font = new Font("Arial", 10);
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.LabelStyle.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.LabelStyle.Format = "N0";
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.LabelStyle.ForeColor = Color.Black;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.MajorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.MajorTickMark.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.MajorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.MinorTickMark.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.MinorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.MinorGrid.Enabled = false;

            // Set up the left hand Y Axis
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.LineColor = Color.Black;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.LineWidth = 1;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.LabelStyle.Font = new Font("Arial", 10);
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.LabelStyle.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.LabelStyle.ForeColor = Color.Black;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.MajorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.MajorTickMark.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.MajorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.MinorTickMark.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY.MinorTickMark.LineColor = Color.Gray;

            // Set up the right hand Y Axis
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.LineColor = Color.Black;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.LineWidth = 1;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.LabelStyle.Font = new Font("Arial", 10);
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.LabelStyle.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.LabelStyle.ForeColor = Color.Black;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.MajorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.MajorTickMark.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.MajorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.MinorTickMark.Enabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].AxisY2.MinorTickMark.LineColor = Color.Gray;

            // Setup the data series
            m_chart.Series["SeriesLeft"].Color = Color.Blue;
            m_chart.Series["SeriesLeft"].BorderWidth = 2;
            m_chart.Series["SeriesRight"].Color = Color.Red;
            m_chart.Series["SeriesRight"].BorderWidth = 2;

            m_chart.Series["SaveLeft"].Color = Color.LightBlue;
            m_chart.Series["SaveLeft"].BorderWidth = 2;
            m_chart.Series["SaveLeft"].IsVisibleInLegend = false;
            m_chart.Series["SaveRight"].Color = Color.Orange;
            m_chart.Series["SaveRight"].BorderWidth = 2;
            m_chart.Series["SaveRight"].IsVisibleInLegend = false;

            // Setup the vertical cursor
            System.Windows.Forms.DataVisualization.Charting.Cursor cursor = m_chart.ChartAreas["ChartAreaScalar"].CursorX;
            cursor.LineWidth = 1;
            cursor.LineDashStyle = ChartDashStyle.Dot;
            cursor.LineColor = Color.Orange;
            cursor.SelectionColor = Color.Yellow;
            // This repeats the selection colour set on the same cursor object just above.
            m_chart.ChartAreas["ChartAreaScalar"].CursorX.SelectionColor = Color.Yellow;
            // This is the starting cursor position in Hz before the first cursor update arrives. A
            // cursor Interval of 1 lets the user move it in 1 Hz steps.
            m_chart.ChartAreas["ChartAreaScalar"].CursorX.Position = 14e6;
            m_chart.ChartAreas["ChartAreaScalar"].CursorX.AxisType = AxisType.Primary;
            m_chart.ChartAreas["ChartAreaScalar"].CursorX.Interval = 1;
            m_chart.ChartAreas["ChartAreaScalar"].CursorX.IsUserEnabled = true;
            m_chart.ChartAreas["ChartAreaScalar"].CursorX.IsUserSelectionEnabled = false;

            m_chart.Invalidate();
            m_chart.Refresh();
        }

        /// <summary>
        /// This method sets the X Axis (horizontal) scale of the plot by
        /// frequency in Hertz.
        /// </summary>
        /// <param name="start">The starting frequency in Hz.</param>
        /// <param name="end">The ending frequency in Hz.</param>
        public void SetXAxis(int start, int end)
        {
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.Maximum = end;
            m_chart.ChartAreas["ChartAreaScalar"].AxisX.Minimum = start;
            // Redrawing happens only while the chart is active. Otherwise the new range is applied
            // the next time the chart is painted.
            if (m_IsActive)
            {
                m_chart.Invalidate();
                m_chart.Refresh();
            }
        }

        /// <summary>
        /// This method is used to set the characteristics of the left hand Y Axis.
        /// </summary>
        /// <param name="param">The parameter to be plotted.</param>
        /// <param name="text">The title to be displayed.</param>
        /// <param name="min">The minimum value on the scale.</param>
        /// <param name="max">The maximum value on the scale.</param>
        /// <param name="log">Flag to indicate if the scale should be logarithmic.</param>
        /// <param name="auto">Flag to indicate if the scale should be automatically set.</param>
        public void SetLeftScale(SARK_CCalcs.eMeasParam param, String text, float min, float max, bool log, bool auto)
        {
            // The new parameter takes effect on the plotted points only after the next UpdateData
            // or CaptureSnapshot, because this method does not recompute the series.
            m_eLeftAxis = param;
            if (log)
            {
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.IsLogarithmic = true;
                // A base-10 logarithmic scale needs positive values. Zero or negative readings
                // cannot be placed on it.
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.LogarithmBase = 10;
            }
            else
            {
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.IsLogarithmic = false;
            }

            if (auto)
            {
                // A NaN maximum and minimum hand the range back to automatic scaling. DrawMarker
                // relies on this: it draws nothing while the left limits are NaN.
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.Maximum = double.NaN;
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.Minimum = double.NaN;
            }
            else
            {
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.Maximum = max;
                m_chart.ChartAreas["ChartAreaScalar"].AxisY.Minimum = min;
            }

            m_chart.Series["SeriesLeft"].LegendText = text;

            // PARAM_NONE hides both the live series and its snapshot, so a stale comparison trace
            // never shows against an empty scale.
            if (m_eLeftAxis == SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                m_chart.Series["SeriesLeft"].Enabled = false;
                m_chart.Series["SaveLeft"].Enabled = false;
            }
            else
            {
                m_chart.Series["SeriesLeft"].Enabled = true;
                m_chart.Series["SaveLeft"].Enabled = true;
            }

            if (m_IsActive)
            {
                m_chart.Invalidate();
                m_chart.Refresh();
            }
        }

        /// <summary>
        /// This method is used to set the characteristics of the right hand Y Axis.
        /// </summary>
        /// <param name="param">The parameter to be plotted.</param>
        /// <param name="text">The title to be displayed.</param>
        /// <param name="min">The minimum value on the scale.</param>
        /// <param name="max">The maximum value on the scale.</param>
        /// <param name="log">Flag to indicate if the scale should be logarithmic.</param>
        /// <param name="auto">Flag to indicate if the scale should be automatically set.</param>
        public void SetRightScale(SARK_CCalcs.eMeasParam param, String text, float min, float max, bool log, bool auto)
        {
            // The new parameter takes effect on the plotted points only after the next UpdateData
            // or CaptureSnapshot, because this method does not recompute the series.
            m_eRightAxis = param;
            if (log)
            {
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.IsLogarithmic = true;
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.LogarithmBase = 10;
            }
            else
            {
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.IsLogarithmic = false;
            }

            if (auto)
            {
                // NaN limits return the right scale to automatic mode.
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.Maximum = double.NaN;
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.Minimum = double.NaN;
            }
            else
            {
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.Maximum = max;
                m_chart.ChartAreas["ChartAreaScalar"].AxisY2.Minimum = min;
            }

            m_chart.Series["SeriesRight"].LegendText = text;

            if (m_eRightAxis == SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                m_chart.Series["SeriesRight"].Enabled = false;
                m_chart.Series["SaveRight"].Enabled = false;
            }
            else
            {
                m_chart.Series["SeriesRight"].Enabled = true;
                m_chart.Series["SaveRight"].Enabled = true;
            }

            if (m_IsActive)
            {
                m_chart.Invalidate();
                m_chart.Refresh();
            }
        }

        /// <summary>
        ///  Invalidate the chart window.
        /// </summary>
        public void Refresh()
        {
            if (!m_IsActive)
                return;
            m_chart.Invalidate();
        }

        /// <summary>
        /// This method allows the chart to rereferesh the data that it displays.
        /// The underlying model data is accessible in the parent form class.
        /// </summary>
        public void UpdateData()
        {
            double vleft = 0;
            double vright = 0;

            // Clear the first series
            if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                m_chart.Series["SeriesLeft"].Points.Clear();
            }

            if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                m_chart.Series["SeriesRight"].Points.Clear();
            }

            // Scan the model and plot the requested data in the view
            int freq = m_MyParentForm.m_StartFreq;
            // Point i is plotted at m_StartFreq + i * m_FreqStep. For example, a start of
            // 1,000,000 and a step of 10,000 put point 3 at 1,030,000 Hz.
            for (int i = 0; i <= m_MyParentForm.m_NumPointsCurrent; i++)
            {
                // Both values are computed on every pass, even when an axis is PARAM_NONE. Only
                // the adding of points below depends on the axis choice.
                vleft = SARK_CCalcs.GetParmVal(m_eLeftAxis, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, freq);
                vright = SARK_CCalcs.GetParmVal(m_eRightAxis, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, freq);
                if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                {
                    m_chart.Series["SeriesLeft"].Points.AddXY(freq, vleft);
                }

                if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                {
                    m_chart.Series["SeriesRight"].Points.AddXY(freq, vright);
                }

                freq += m_MyParentForm.m_FreqStep;
            }
            // The previous extremes are cleared before the search. An axis set to PARAM_NONE, or
            // an empty series, then keeps NaN and draws no indicator instead of showing a stale
            // one.
            m_MaxLeft.freq = Int32.MaxValue;
            m_MaxLeft.val = Double.NaN;
            m_MinLeft.freq = Int32.MaxValue;
            m_MinLeft.val = Double.NaN;
            m_MaxRight.freq = Int32.MaxValue;
            m_MaxRight.val = Double.NaN;
            m_MinRight.freq = Int32.MaxValue;
            m_MinRight.val = Double.NaN;
            DataPoint maxpoint;
            DataPoint minpoint;
            if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                // FindMinByValue and FindMaxByValue return null when the series holds no points.
                // That is why the result is checked before it is read.
                minpoint = m_chart.Series["SeriesLeft"].Points.FindMinByValue();
                if (minpoint != null)
                {
                    // The frequency is stored as int because the points were added with integer
                    // frequencies, so the cast does not lose anything.
                    m_MinLeft.freq = (int)minpoint.XValue;
                    m_MinLeft.val = minpoint.YValues[0];
                }
                maxpoint = m_chart.Series["SeriesLeft"].Points.FindMaxByValue();
                if (maxpoint != null)
                {
                    m_MaxLeft.freq = (int)maxpoint.XValue;
                    m_MaxLeft.val = maxpoint.YValues[0];
                }
            }
            if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                minpoint = m_chart.Series["SeriesRight"].Points.FindMinByValue();
                if (minpoint != null)
                {
                    m_MinRight.freq = (int)minpoint.XValue;
                    m_MinRight.val = minpoint.YValues[0];
                }
                maxpoint = m_chart.Series["SeriesRight"].Points.FindMaxByValue();
                if (maxpoint != null)
                {
                    m_MaxRight.freq = (int)maxpoint.XValue;
                    m_MaxRight.val = maxpoint.YValues[0];
                }
            }

            // Update the chart if it is the visible tab
            if (!m_IsActive)
                return;
            m_chart.Refresh();
        }

        /// <summary>
        /// This method is used to updated the vertical cursor position, and visibility.
        /// </summary>
        /// <param name="bCursorEnabled">Flag to indicate if the cursor should be enabled.</param>
        /// <param name="iCursorPos">The frequency point index.</param>
        public void UpdateCursor(Boolean bCursorEnabled, int iCursorPos)
        {
            // If the cursor is enabled make sure the it is visible
            int freq = m_MyParentForm.m_StartFreq + (iCursorPos * m_MyParentForm.m_FreqStep);
            if (bCursorEnabled == true)
            {
                m_chart.ChartAreas["ChartAreaScalar"].CursorX.IsUserEnabled = true;
                m_chart.ChartAreas["ChartAreaScalar"].CursorX.Position = freq;
            }
            else
            {
                m_chart.ChartAreas["ChartAreaScalar"].CursorX.IsUserEnabled = false;
                // Position 0 places the cursor outside any real sweep, so a disabled cursor stays
                // out of view.
                m_chart.ChartAreas["ChartAreaScalar"].CursorX.Position = 0;
            }
        }

        /// <summary>
        /// This method is used to update the title of the chart.
        /// </summary>
        /// <param name="text">The new chart title.</param>
        public void SetTitle(String text)
        {
            m_chart.Titles[0].Text = text;
        }

        /// <summary>
        /// This method is used to capture a snapshot of the scalar data for
        /// the purpose of comparing it against the next set of data being captured.
        /// </summary>
        public void CaptureSnapshot(String legendLeft, String legendRight)
        {
            double vleft = 0.0;
            double vright = 0.0;
            // Clear the second series
            if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                m_chart.Series["SaveLeft"].IsVisibleInLegend = true;
                m_chart.Series["SaveLeft"].Points.Clear();
                m_chart.Series["SaveLeft"].LegendText = legendLeft + " (Snap)";
            }
            if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
            {
                m_chart.Series["SaveRight"].Points.Clear();
                m_chart.Series["SaveRight"].IsVisibleInLegend = true;
                m_chart.Series["SaveRight"].LegendText = legendRight + " (Snap)";
            }
            // Scan the model and plot the requested data in the view
            int freq = m_MyParentForm.m_StartFreq;
            for (int i = 0; i <= m_MyParentForm.m_NumPointsCurrent; i++)
            {
                vleft = SARK_CCalcs.GetParmVal(m_eLeftAxis, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, freq);
                vright = SARK_CCalcs.GetParmVal(m_eRightAxis, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, freq);
                if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                {
                    m_chart.Series["SaveLeft"].Points.AddXY(freq, vleft);
                }

                if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                {
                    m_chart.Series["SaveRight"].Points.AddXY(freq, vright);
                }

                freq += m_MyParentForm.m_FreqStep;
            }
        }

        /// <summary>
        /// This method is used to clear out the snapshot of the scalar data.
        /// </summary>
        public void ResetSnapshot()
        {
            m_chart.Series["SaveLeft"].Points.Clear();
            m_chart.Series["SaveLeft"].IsVisibleInLegend = false;
            m_chart.Series["SaveRight"].Points.Clear();
            m_chart.Series["SaveRight"].IsVisibleInLegend = false;
        }

        /// <summary>
        /// This method is used to clear out the scalar data.
        /// </summary>
        public void Reset()
        {
            m_chart.Series["SeriesLeft"].Points.Clear();
            m_chart.Series["SeriesRight"].Points.Clear();
            if (!m_IsActive)
                return;
            m_chart.Invalidate();
            m_chart.Refresh();
        }

        /// <summary>
        /// This method is used to draw a single marker on the plot.
        /// </summary>
        /// <param name="graph">The graphics object to be drawn into.</param>
        /// <param name="e">The post paint event arguments.</param>
        /// <param name="iMarker">The marker number (1-4).</param>
        /// <param name="iXMarker">The frequency value in Hz for the position of the marker.</param>
        private void DrawMarker(Graphics graph, ChartPaintEventArgs e, int iMarker, int iXMarker)
        {
            // Render a marker on the horizontal axis at the specified frequency
            ChartArea chartArea = (ChartArea)e.ChartElement;

            // Guard agianst drawing markers that are out of bounds or not selected
            if (iXMarker == 0) return;
            // Markers outside the current frequency span are skipped, so a marker left over from
            // an earlier sweep is not drawn beyond the plot edges.
            if (iXMarker < chartArea.AxisX.Minimum || iXMarker > chartArea.AxisX.Maximum) return;
            // A NaN limit means the left scale has not been drawn yet. In automatic mode the chart
            // reports the range it last drew, so there is no top or bottom before the first paint.
            if (Double.IsNaN(chartArea.AxisY.Maximum) || Double.IsNaN(chartArea.AxisY.Minimum)) return;

            // Converts the marker frequency into a chart-relative position in percent of the
            // chart. The triangle offsets below are in those same units, not in pixels.
            float valuePositionX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaScalar", AxisName.X, iXMarker);

            double topValue = chartArea.AxisY.Maximum;
            // On a log scale the top is rounded up to the next power of ten. For example, a
            // maximum of 35 gives log10 = 1.54, ceiling 2, and a top of 100. This places the
            // triangle at the top decade line.
            if (chartArea.AxisY.IsLogarithmic)
            {
                topValue = Math.Log10(topValue);
                topValue = Math.Ceiling(topValue);
                topValue = Math.Pow(10, topValue);
            }
            // The +1 moves the triangle tip slightly below the top edge, so it stays inside the
            // plot area.
            float topY = (float)m_chart.ChartAreas["ChartAreaScalar"].AxisY.ValueToPosition(topValue) + 1;

            float bottomY = (float)m_chart.ChartAreas["ChartAreaScalar"].AxisY.ValueToPosition(chartArea.AxisY.Minimum);

            // triangle at the top
            float triangleSize = 1f;
            // The triangle is 2 units wide and points downward. Its tip sits at topY - 1, and the
            // dotted line runs from that tip to the bottom of the scale.
            PointF[] trianglePoints = new PointF[3];
            trianglePoints[0].X = valuePositionX - triangleSize;
            trianglePoints[0].Y = topY - triangleSize - 2;
            trianglePoints[1].X = valuePositionX + triangleSize;
            trianglePoints[1].Y = topY - triangleSize - 2;
            trianglePoints[2].X = valuePositionX;
            trianglePoints[2].Y = topY - 1;
            // Convert to Absolute
            trianglePoints[0] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[0]);
            trianglePoints[1] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[1]);
            trianglePoints[2] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[2]);
            Pen trianglePen = new Pen(Color.FromArgb(26, 59, 105), 1);
            graph.FillPolygon(Brushes.Orange, trianglePoints);
            graph.DrawPolygon(trianglePen, trianglePoints);
            trianglePen.Dispose();

            // vertical line from triangle to x-axis
            PointF lineTop = new PointF();
            lineTop.X = valuePositionX;
            lineTop.Y = bottomY;
            lineTop = e.ChartGraphics.GetAbsolutePoint(lineTop);
            Pen linePen = new Pen(Color.Gray, 1);
            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            graph.DrawLine(linePen, trianglePoints[2], lineTop);
            linePen.Dispose();

            // text
            PointF referencePoint = new PointF();
            referencePoint.X = valuePositionX - 1;
            referencePoint.Y = topY - 6;
            referencePoint = e.ChartGraphics.GetAbsolutePoint(referencePoint);
            // The label is drawn about 6 units above the top position, inside a fixed 25 by 20
            // pixel box next to the triangle.
            Point textLocation = new Point((int)referencePoint.X, (int)referencePoint.Y);
            using (Font font = new Font("Arial", 8))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(26, 59, 105)))
            {
                graph.DrawString("M" + iMarker, font, brush,
                                  new Rectangle(textLocation, new Size(25, 20)));
            }
        }

        /// <summary>
        /// This method is called after the chart is drawn and before displayed. This allows the markers
        /// to be overlaid onto the chart completing the chart display.
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Chart paint event arguments.</param>
        public void PostPaintEvent(object sender, ChartPaintEventArgs e)
        {
            // The post-paint event fires for every chart element. Overlays are drawn only once,
            // for the scalar chart area.
            if (e.ChartElement is ChartArea)
            {
                ChartArea chartArea = (ChartArea)e.ChartElement;
                if (chartArea.Name == "ChartAreaScalar")
                {
                    Graphics graph = e.ChartGraphics.Graphics;

                    // Draw the four markers
                    for (int i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
                        DrawMarker(graph, e, i + 1, m_MyParentForm.Markers[i]);

                    // Minimum and maximum indicators use the left scale's ValueToPosition. They
                    // are drawn in blue to match SeriesLeft.
                    if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                    {
                        if (m_IsMinLeft)
                        {
                            // NaN means no extreme has been found since the last update, so the
                            // indicator is skipped.
                            if (!Double.IsNaN(m_MinLeft.val))
                            {
                                float vpminy = (float)m_chart.ChartAreas["ChartAreaScalar"].AxisY.ValueToPosition(m_MinLeft.val);
                                float vpminx = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaScalar", AxisName.X, m_MinLeft.freq);

                                // triangle at the bottom
                                float triangleSize2 = 1f;
                                PointF[] trianglePoints2 = new PointF[3];

                                // The minimum triangle sits just below the point with its tip
                                // pointing up. Relative Y grows downward, so +1 to +3 puts it
                                // beneath the value.
                                trianglePoints2[0].X = vpminx - triangleSize2;
                                trianglePoints2[0].Y = vpminy + triangleSize2 + 2;
                                trianglePoints2[1].X = vpminx + triangleSize2;
                                trianglePoints2[1].Y = vpminy + triangleSize2 + 2;
                                trianglePoints2[2].X = vpminx;
                                trianglePoints2[2].Y = vpminy + 1;

                                // Convert to Absolute
                                trianglePoints2[0] = e.ChartGraphics.GetAbsolutePoint(trianglePoints2[0]);
                                trianglePoints2[1] = e.ChartGraphics.GetAbsolutePoint(trianglePoints2[1]);
                                trianglePoints2[2] = e.ChartGraphics.GetAbsolutePoint(trianglePoints2[2]);

                                Pen trianglePen2 = new Pen(Color.FromArgb(26, 59, 105), 1);
                                graph.FillPolygon(Brushes.Blue, trianglePoints2);
                                graph.DrawPolygon(trianglePen2, trianglePoints2);
                                trianglePen2.Dispose();
                            }
                        }

                        if (m_IsMaxLeft)
                        {
                            if (!Double.IsNaN(m_MaxLeft.val))
                            {
                                float vpmaxy = (float)m_chart.ChartAreas["ChartAreaScalar"].AxisY.ValueToPosition(m_MaxLeft.val);
                                float vpmaxx = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaScalar", AxisName.X, m_MaxLeft.freq);

                                // triangle at the top
                                float triangleSize = 1f;
                                PointF[] trianglePoints = new PointF[3];

                                // The maximum triangle sits just above the point with its tip
                                // pointing down, at 1 to 3 units above the value.
                                trianglePoints[0].X = vpmaxx - triangleSize;
                                trianglePoints[0].Y = vpmaxy - triangleSize - 2;
                                trianglePoints[1].X = vpmaxx + triangleSize;
                                trianglePoints[1].Y = vpmaxy - triangleSize - 2;
                                trianglePoints[2].X = vpmaxx;
                                trianglePoints[2].Y = vpmaxy - 1;
                                // Convert to Absolute
                                trianglePoints[0] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[0]);
                                trianglePoints[1] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[1]);
                                trianglePoints[2] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[2]);

                                Pen trianglePen = new Pen(Color.FromArgb(26, 59, 105), 1);
                                graph.FillPolygon(Brushes.Blue, trianglePoints);
                                graph.DrawPolygon(trianglePen, trianglePoints);
                                trianglePen.Dispose();
                            }
                        }
                    }
                    // The right-scale indicators are positioned with AxisY2. They are drawn in
                    // OrangeRed to sit near the red SeriesRight.
                    if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                    {
                        if (m_IsMinRight)
                        {
                            if (!Double.IsNaN(m_MinRight.val))
                            {
                                float vpminy = (float)m_chart.ChartAreas["ChartAreaScalar"].AxisY2.ValueToPosition(m_MinRight.val);
                                float vpminx = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaScalar", AxisName.X, m_MinRight.freq);

                                // triangle at the bottom
                                float triangleSize2 = 1f;
                                PointF[] trianglePoints2 = new PointF[3];

                                trianglePoints2[0].X = vpminx - triangleSize2;
                                trianglePoints2[0].Y = vpminy + triangleSize2 + 2;
                                trianglePoints2[1].X = vpminx + triangleSize2;
                                trianglePoints2[1].Y = vpminy + triangleSize2 + 2;
                                trianglePoints2[2].X = vpminx;
                                trianglePoints2[2].Y = vpminy + 1;

                                // Convert to Absolute
                                trianglePoints2[0] = e.ChartGraphics.GetAbsolutePoint(trianglePoints2[0]);
                                trianglePoints2[1] = e.ChartGraphics.GetAbsolutePoint(trianglePoints2[1]);
                                trianglePoints2[2] = e.ChartGraphics.GetAbsolutePoint(trianglePoints2[2]);

                                Pen trianglePen2 = new Pen(Color.FromArgb(26, 59, 105), 1);
                                graph.FillPolygon(Brushes.OrangeRed, trianglePoints2);
                                graph.DrawPolygon(trianglePen2, trianglePoints2);
                                trianglePen2.Dispose();
                            }
                        }

                        if (m_IsMaxRight)
                        {
                            if (!Double.IsNaN(m_MaxRight.val))
                            {
                                float vpmaxy = (float)m_chart.ChartAreas["ChartAreaScalar"].AxisY2.ValueToPosition(m_MaxRight.val);
                                float vpmaxx = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaScalar", AxisName.X, m_MaxRight.freq);

                                // triangle at the top
                                float triangleSize = 1f;
                                PointF[] trianglePoints = new PointF[3];
                                trianglePoints[0].X = vpmaxx - triangleSize;
                                trianglePoints[0].Y = vpmaxy - triangleSize - 2;
                                trianglePoints[1].X = vpmaxx + triangleSize;
                                trianglePoints[1].Y = vpmaxy - triangleSize - 2;
                                trianglePoints[2].X = vpmaxx;
                                trianglePoints[2].Y = vpmaxy - 1;
                                // Convert to Absolute
                                trianglePoints[0] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[0]);
                                trianglePoints[1] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[1]);
                                trianglePoints[2] = e.ChartGraphics.GetAbsolutePoint(trianglePoints[2]);

                                Pen trianglePen = new Pen(Color.FromArgb(26, 59, 105), 1);
                                graph.FillPolygon(Brushes.OrangeRed, trianglePoints);
                                graph.DrawPolygon(trianglePen, trianglePoints);
                                trianglePen.Dispose();
                            }
                        }
                    }
                }
            }
        }
    }
}
