/*
 * Draws reflection-coefficient data on a Windows Forms polar chart laid out as a Smith chart.
 * UpdateData and CaptureSnapshot fill the "Rho" and "SaveRho" series from the parent form's
 * measurement points, one point per frequency step, with the negated angle as X and the magnitude
 * as Y on a radial range of 0 to 1. The chart's own grids, ticks and labels are turned off in
 * Init. PrePaintEvent draws resistance circles, reactance arcs and scale labels underneath the
 * series. PostPaintEvent then draws the cursor, the markers and an optional SWR circle on top.
 * Both paint paths recompute the centre and radii from axis positions on every paint, and IsActive
 * decides whether the update methods repaint.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using System.Drawing;
using System.Drawing.Text;


namespace SARK_Plots
{
    /// <summary>
    /// Wraps one Chart and its parent form; it holds no measurement data of its own and reads
    /// frequencies, points, markers and SWR settings from the form whenever it fills series or
    /// paints.
    /// </summary>
    public class SARK_CPolar_Chart
    {
        /// <summary>
        /// Supplies the frequency grid (m_StartFreq, m_StopFreq, m_FreqStep, m_NumPointsCurrent),
        /// GetMeasPoint, m_cxZ0, Markers and the SWR circle settings.
        /// </summary>
        SARK_Form m_MyParentForm;
        Chart m_chart;
        /// <summary>
        /// Cursor state is set by UpdateCursor and read only at paint time by DrawCursor; the
        /// position is a point index, not a frequency, and starts at -1 with the cursor off.
        /// </summary>
        bool m_bCursorEnabled;
        int m_iCursorPos;

        /// <summary>
        /// When false, Refresh, UpdateData and UpdateCursor still update series and state but skip
        /// repainting; Reset still invalidates.
        /// </summary>
        bool m_IsActive;
        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
            set
            {
                m_IsActive = value;
            }
        }

        /// <summary>
        /// Only stores references; the chart is not styled until Init runs.
        /// </summary>
        public SARK_CPolar_Chart(SARK_Form MyParentForm, Chart chart)
        {
            m_MyParentForm = MyParentForm;
            m_chart = chart;
            m_bCursorEnabled = false;
            m_iCursorPos = -1;
            m_IsActive = false;
        }

        /// <summary>
        /// Styles the "ChartAreaPolar" area, the "Rho" and "SaveRho" series and the first title,
        /// then forces a repaint; all of them are looked up by name and must already exist in the
        /// chart.
        /// </summary>
        public void Init()
        {
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.LabelStyle.Font = new Font("Arial", 10, FontStyle.Regular);
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.LabelStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.Crossing = 90;
            // Twelve custom labels, all at position 0 with empty text; once an axis has custom
            // labels the chart draws those instead of its generated labels, so no angle values
            // appear around the rim and only the labels from DrawSmithChart show.
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.CustomLabels.Add(0.0, 0.0, "");

            // GRID
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MinorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MajorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MajorGrid.LineWidth = 1;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MajorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MinorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MinorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MajorGrid.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MajorGrid.LineWidth = 1;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MajorTickMark.LineColor = Color.Gray;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MinorTickMark.LineColor = Color.Gray;
            // The radial range 0 to 1 matches a reflection-coefficient magnitude, and the drawing
            // code relies on Y value 1 being the rim when it measures the radius.
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.Maximum = 1;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.Minimum = 0;
            // Axes, grids and tick marks are all hidden; the only grid shown is the one
            // PrePaintEvent draws by hand.
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.Enabled = AxisEnabled.False;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MajorGrid.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MinorGrid.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MajorTickMark.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisY.MinorTickMark.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MajorGrid.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MinorGrid.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MajorTickMark.Enabled = false;
            m_chart.ChartAreas["ChartAreaPolar"].AxisX.MinorTickMark.Enabled = false;

            // SERIES
            m_chart.Series["Rho"].Color = Color.Blue;
            m_chart.Series["Rho"].BorderWidth = 2;

            // The snapshot series starts hidden from the legend; CaptureSnapshot shows it and
            // ResetSnapshot hides it again.
            m_chart.Series["SaveRho"].Color = Color.LightBlue;
            m_chart.Series["SaveRho"].BorderWidth = 2;
            m_chart.Series["SaveRho"].IsVisibleInLegend = false;
            m_chart.Series["SaveRho"].LegendText = "Rho (Snap)";

            // Title
            m_chart.Titles[0].Font = new Font("Arial", 13, FontStyle.Bold);

            // Invalidate marks the chart for repaint and Refresh repaints it at once, without the
            // IsActive check used elsewhere.
            m_chart.Invalidate();
            m_chart.Refresh();
        }

        /// <summary>
        /// Queues a repaint only while the chart is active; nothing is redrawn synchronously.
        /// </summary>
        public void Refresh()
        {
            if (m_IsActive == false)
            {
                return;
            }
            // Refresh ...
            m_chart.Invalidate();
        }

        /// <summary>
        /// Rebuilds "Rho" from scratch. Point i is measured at m_StartFreq + i × m_FreqStep,
        /// tracked in iFreq, and the loop runs to m_NumPointsCurrent inclusive, so it adds
        /// m_NumPointsCurrent + 1 points. Example: start 1000, step 10, count 3 gives frequencies
        /// 1000, 1010, 1020 and 1030.
        /// </summary>
        public void UpdateData()
        {
            double dVal = 0;
            double dPhase = 0;

            // Refresh Points
            m_chart.Series["Rho"].Points.Clear();
            int iFreq = m_MyParentForm.m_StartFreq;
            for (int i = 0; i <= m_MyParentForm.m_NumPointsCurrent; i++)
            {
                dVal = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_MAG, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, iFreq);
                dPhase = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_ANGLE, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, iFreq);
                // X is the negated angle returned for PARAM_RHO_ANGLE and Y the magnitude; the
                // series is filled even when inactive, so the data is in place when the chart
                // becomes active.
                m_chart.Series["Rho"].Points.AddXY(-dPhase, dVal);
                iFreq += m_MyParentForm.m_FreqStep;
            }
            if (m_IsActive == false)
            {
                return;
            }
            m_chart.Refresh();
        }

        /// <summary>
        /// Stores the cursor state for the next paint; it draws nothing itself, and only an active
        /// chart is invalidated.
        /// </summary>
        public void UpdateCursor(bool bCursorEnabled, int iCursorPos)
        {
            m_bCursorEnabled = bCursorEnabled;
            m_iCursorPos = iCursorPos;
            if (m_IsActive == false)
            {
                return;
            }
            // Refresh ...
            m_chart.Invalidate();
        }

        /// <summary>
        /// Clears only the live "Rho" series; a captured snapshot in "SaveRho" stays. It
        /// invalidates even when inactive but forces an immediate Refresh only when active.
        /// </summary>
        public void Reset()
        {
            m_chart.Series["Rho"].Points.Clear();
            m_chart.Invalidate();
            if (m_IsActive == false)
            {
                return;
            }
            m_chart.Refresh();
        }

        /// <summary>
        /// Sets the text of the first title only; no repaint is requested, so the new text appears
        /// on the next paint.
        /// </summary>
        public void SetTitle(string text)
        {
            m_chart.Titles[0].Text = text;
        }

        // Draw Markers on Chart
        // --------------------------------------------------------
        private void DrawMarker(Graphics graph, ChartPaintEventArgs e, int iMarker, int iXMarker)
        {
            // Draws an orange triangle with the marker number at the marker's frequency. iXMarker
            // is a frequency, 0 means the slot is unused, and frequencies outside m_StartFreq to
            // m_StopFreq are skipped.
            if (iXMarker == 0)
            {
                return; // no marker active
            }
            if (iXMarker < m_MyParentForm.m_StartFreq ||
                iXMarker > m_MyParentForm.m_StopFreq)
            {
                return; // Marker not in range
            }

            // Calculate index of point to display
            int index = (iXMarker - m_MyParentForm.m_StartFreq) / m_MyParentForm.m_FreqStep;
            // The index uses integer division, so a frequency between grid points falls back to
            // the lower one: start 1000, step 10, marker 1027 gives 27 / 10 = 2. A point whose
            // impedance real part is NaN is not drawn.
            Complex cxZ = m_MyParentForm.GetMeasPoint(index).cxZ;
            if (double.IsNaN(cxZ.Real))
            {
                return; // no need to draw
            }

            // Calc. Points
            double dVal = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_MAG, m_MyParentForm.GetMeasPoint(index), m_MyParentForm.m_cxZ0, iXMarker);
            // The values are computed for the marker's own frequency, which may lie between grid
            // points, with the measurement point taken at the rounded-down index.
            double dPhase = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_ANGLE, m_MyParentForm.GetMeasPoint(index), m_MyParentForm.m_cxZ0, iXMarker);

            // Adding 90° here and crossing x and y below gives horizontal offset = magnitude ×
            // cos(angle) and upward offset = magnitude × sin(angle). Example: magnitude 0.5 at 90°
            // gives dPhaseRad = π, x = -0.5 and y = 0, so the point sits half a radius straight
            // above the centre.
            double dPhaseRad = (dPhase + 90.0) * (Math.PI / 180);

            double x = dVal * Math.Cos(dPhaseRad);
            double y = dVal * Math.Sin(dPhaseRad);

            // Convert yValue and xValue to Graph Coords
            float vcenterY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 0);
            // Centre and radii are in relative chart coordinates, a percentage of the chart's
            // width or height: Y value 0 is the vertical centre and Y value 1 the top rim, while
            // the X positions of 360 and 720 serve as the horizontal centre and the right rim.
            // Radii are kept per direction because the two percentages differ unless the chart is
            // square.
            float hcenterX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 360);
            float radiusY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 1);
            float radiusX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 2 * 360);
            float realradiusX = radiusX - hcenterX;
            float realradiusY = vcenterY - radiusY;

            // x equals −magnitude × sin(angle) and is added to a Y that grows downward, so
            // positive angles end up above the centre; y equals magnitude × cos(angle) and becomes
            // the horizontal offset.
            float y2 = (float)(x * realradiusY) + vcenterY;
            float x2 = (float)(y * realradiusX) + hcenterX;

            // Convert graph X and Y position to absolute coordinates required by the Graphics class
            PointF markerPoint = new PointF();
            markerPoint.X = x2;
            markerPoint.Y = y2;
            // GetAbsolutePoint turns the relative position into pixels for the Graphics object.
            markerPoint = e.ChartGraphics.GetAbsolutePoint(markerPoint);

            // The triangle's tip is 1 px below the point and its 10 px wide base is 7 px above it,
            // so it points down at the data point; the number goes in a 20 × 20 box starting 4 px
            // left of and 20 px above the point.
            float radius = 5;
            PointF[] MarkerPathPoints = new PointF[3];
            MarkerPathPoints[0].X = markerPoint.X - radius; MarkerPathPoints[0].Y = markerPoint.Y - radius - 2;
            MarkerPathPoints[1].X = markerPoint.X + radius; MarkerPathPoints[1].Y = markerPoint.Y - radius - 2;
            MarkerPathPoints[2].X = markerPoint.X; MarkerPathPoints[2].Y = markerPoint.Y + 1;
            Pen p = new Pen(Color.FromArgb(26, 59, 105), 1);
            graph.FillPolygon(Brushes.Orange, MarkerPathPoints);
            graph.DrawPolygon(p, MarkerPathPoints);
            p.Dispose();
            using (Font font = new Font("Arial", 8, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(26, 59, 105)))
            {
                // PostPaintEvent numbers markers from 1, so slot i shows i + 1.
                graph.DrawString(iMarker.ToString(), font,
                              brush,
                              new Rectangle(new Point((int)markerPoint.X - 4, (int)markerPoint.Y - 20), new Size(20, 20)));
            }
        }

        // Draw Cursor on Chart 
        // --------------------------------------------------------
        private void DrawCursor(Graphics graph, ChartPaintEventArgs e)
        {
            // Same placement as DrawMarker but from a point index: the frequency is m_iCursorPos ×
            // m_FreqStep + m_StartFreq, and the range check rules out positions off the grid. With
            // the initial position -1 and a positive step the frequency is below the start and
            // nothing is drawn.
            if (m_bCursorEnabled == false)
            {
                return;
            }
            int iXCursor = m_iCursorPos * m_MyParentForm.m_FreqStep + m_MyParentForm.m_StartFreq;
            if (iXCursor < m_MyParentForm.m_StartFreq ||
                iXCursor > m_MyParentForm.m_StopFreq)
            {
                return; // cursor not in range
            }

            // Calculate index of point to display
            int index = (iXCursor - m_MyParentForm.m_StartFreq) / m_MyParentForm.m_FreqStep;
            // For an in-range cursor the index works back to m_iCursorPos itself; as with markers,
            // a NaN real part suppresses drawing.
            Complex cxZ = m_MyParentForm.GetMeasPoint(index).cxZ;
            if (double.IsNaN(cxZ.Real))
            {
                return; // no need to draw
            }


            // Calc. Points
            double dVal = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_MAG, m_MyParentForm.GetMeasPoint(index), m_MyParentForm.m_cxZ0, iXCursor);
            double dPhase = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_ANGLE, m_MyParentForm.GetMeasPoint(index), m_MyParentForm.m_cxZ0, iXCursor);

            double dPhaseRad = (dPhase + 90.0) * (Math.PI / 180);

            double x = dVal * Math.Cos(dPhaseRad);
            double y = dVal * Math.Sin(dPhaseRad);

            // Convert yValue and xValue to Graph Coords
            float vcenterY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 0);
            float hcenterX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 360);
            float radiusY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 1);
            float radiusX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 2 * 360);
            float realradiusX = radiusX - hcenterX;
            float realradiusY = vcenterY - radiusY;

            float y2 = (float)(x * realradiusY) + vcenterY;
            float x2 = (float)(y * realradiusX) + hcenterX;

            // Convert graph X and Y position to absolute coordinates required by the Graphics class
            PointF cursorPoint = new PointF();
            cursorPoint.X = x2;
            cursorPoint.Y = y2;
            cursorPoint = e.ChartGraphics.GetAbsolutePoint(cursorPoint);

            // Same downward triangle as the markers, but filled yellow and labelled "C".
            float radius = 5; // radius of the arrow
            PointF[] CursorPathPoints = new PointF[3];
            CursorPathPoints[0].X = cursorPoint.X - radius;
            CursorPathPoints[0].Y = cursorPoint.Y - radius - 2;
            CursorPathPoints[1].X = cursorPoint.X + radius;
            CursorPathPoints[1].Y = cursorPoint.Y - radius - 2;
            CursorPathPoints[2].X = cursorPoint.X;
            CursorPathPoints[2].Y = cursorPoint.Y + 1;
            Pen p = new Pen(Color.FromArgb(26, 59, 105), 1);
            graph.FillPolygon(Brushes.Yellow, CursorPathPoints);
            graph.DrawPolygon(p, CursorPathPoints);
            p.Dispose();
            using (Font font = new Font("Arial", 8, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(26, 59, 105)))
            {
                graph.DrawString("C", font,
                              brush,
                              new Rectangle(new Point((int)cursorPoint.X - 4, (int)cursorPoint.Y - 20), new Size(20, 20)));
            }
        }

        /// <summary>
        /// Draws a red circle about the centre for the form's SWR value, only when m_IsSwrCircle is
        /// set.
        /// </summary>
        private void DrawSWRCircle(Graphics graph, ChartPaintEventArgs e)
        {
            if (m_MyParentForm.m_IsSwrCircle == false) return;

            // Converts SWR to reflection magnitude with (S − 1)/(S + 1): SWR 2 gives 1/3, SWR 3
            // gives 0.5, SWR 1 gives 0, and a very large SWR approaches the rim at 1.
            double radiusr = (m_MyParentForm.m_SwrCircleVal - 1.0) / (m_MyParentForm.m_SwrCircleVal + 1.0);

            // Convert yValue and xValue to Graph Coords
            float vcenterY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 0);
            float hcenterX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 360);
            float radiusY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 1);
            float radiusX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 2 * 360);

            float realradiusX = radiusX - hcenterX;
            float realradiusY = vcenterY - radiusY;

            // The multipliers are the rim radius per unit of magnitude, so multiplying by radiusr
            // gives the circle's relative radius in each direction.
            float multy = (float)((realradiusY) / 1.0);
            float multx = (float)((realradiusX) / 1.0);

            PointF vcenter = new PointF();
            vcenter.X = hcenterX;
            vcenter.Y = vcenterY;
            vcenter = e.ChartGraphics.GetAbsolutePoint(vcenter);

            PointF circleradius = new PointF();
            circleradius.X = (float)(multx * radiusr);
            circleradius.Y = (float)(multy * radiusr);
            // The radius pair goes through the same relative-to-pixel conversion as the centre
            // before the bounding box is built from centre minus radius and twice the radius.
            circleradius = e.ChartGraphics.GetAbsolutePoint(circleradius);

            Pen p = new Pen(Color.Red, 1);
            graph.DrawEllipse(p, vcenter.X - circleradius.X, vcenter.Y - circleradius.Y, circleradius.X * 2, circleradius.Y * 2);
            p.Dispose();
        }

        // Draw Special things inside Chart
        // --------------------------------------------------------
        public void PrePaintEvent(object sender, ChartPaintEventArgs e)
        {
            // Runs for each element before the chart paints it; only the area named ChartAreaPolar
            // gets the Smith grid, so the series lines are painted over it.
            if (e.ChartElement is ChartArea)
            {
                ChartArea area = (ChartArea)e.ChartElement;
                if (area.Name != "ChartAreaPolar")
                {
                    return;
                }

                // Get Graphics object to draw on
                Graphics graph = e.ChartGraphics.Graphics;

                // Draw Special things
                // -------------------------
                DrawSmithChart(graph, e);
            }
        }

        /// <summary>
        /// Draws the Smith grid in relative coordinates: the outer circle, seven resistance
        /// circles, fourteen reactance arcs (seven above and seven below the horizontal line), the
        /// horizontal line and the scale labels. Each helper converts to pixels on its own.
        /// </summary>
        private void DrawSmithChart(Graphics graph, ChartPaintEventArgs e)
        {
            float radiusr;
            float sweepAngle;

            // Convert yValue and xValue to Graph Coords
            float vcenterY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 0);
            float hcenterX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 360);
            float radiusY = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.Y, 1);
            float radiusX = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaPolar", AxisName.X, 2 * 360);

            float realradiusX = radiusX - hcenterX;
            float realradiusY = vcenterY - radiusY;

            // Each inner circle has its centre offset k of the radius to the right and radius (1 −
            // k), so all touch the right rim and cross the horizontal line at 2k − 1. Example: k =
            // 1/2 crosses at the centre, where "1" is drawn; k = 2/3 crosses at 1/3, where "2" is
            // drawn; k = 1/12 crosses at −5/6, where "0.1" is drawn.
            DrawSmithChartCircle(graph, e, hcenterX, vcenterY, realradiusX, realradiusY, Color.Gray);
            DrawSmithChartCircle(graph, e, hcenterX + (11 * realradiusX / 12), vcenterY, realradiusX - (11 * realradiusX / 12), realradiusY - (11 * realradiusY / 12), Color.LightGray);
            DrawSmithChartCircle(graph, e, hcenterX + (5 * realradiusX / 6), vcenterY, realradiusX - (5 * realradiusX / 6), realradiusY - (5 * realradiusY / 6), Color.LightGray);
            DrawSmithChartCircle(graph, e, hcenterX + (realradiusX - (realradiusX / 3)), vcenterY, realradiusX / 3, realradiusY / 3, Color.LightGray);
            DrawSmithChartCircle(graph, e, hcenterX + (realradiusX / 2), vcenterY, realradiusX / 2, realradiusY / 2, Color.LightGray);
            DrawSmithChartCircle(graph, e, hcenterX + (realradiusX / 3), vcenterY, realradiusX - (realradiusX / 3), realradiusY - (realradiusY / 3), Color.LightGray);
            DrawSmithChartCircle(graph, e, hcenterX + (realradiusX / 6), vcenterY, realradiusX - (realradiusX / 6), realradiusY - (realradiusY / 6), Color.LightGray);
            DrawSmithChartCircle(graph, e, hcenterX + (realradiusX / 12), vcenterY, realradiusX - (realradiusX / 12), realradiusY - (realradiusY / 12), Color.LightGray);

            // Upper arcs: radiusr is the arc circle's radius as a fraction of the chart radius.
            // The sweep equals 2 × atan(1 / radiusr) in degrees, rounded, which is where the arc
            // meets the outer circle: radiusr 1 gives 90, radiusr 10 gives 11.4 and radiusr 0.1
            // gives 168.6.
            for (int i = 0; i < 7; i++)
            {
                switch (i)
                {
                    case 0:
                        radiusr = 10; sweepAngle = 11.4f;
                        break;
                    case 1:
                        radiusr = 5; sweepAngle = 22.5f;
                        break;
                    case 2:
                        radiusr = 2; sweepAngle = 53;
                        break;
                    case 3:
                        radiusr = 1; sweepAngle = 90;
                        break;
                    case 4:
                        radiusr = 0.5f; sweepAngle = 127;
                        break;
                    case 5:
                        radiusr = 0.2f; sweepAngle = 158;
                        break;
                    case 6: default:
                        radiusr = 0.1f; sweepAngle = 168.6f;
                        break;
                }

                float width = 2 * realradiusX * radiusr;
                float height = 2 * realradiusY * radiusr;

                // The box is centred horizontally on the right rim and its bottom edge lies on
                // vcenterY, so the circle sits one radius above the line; start angle 90 is the
                // bottom of the ellipse in the clockwise-from-right convention of DrawArc, which
                // is the rim point.
                float arcx = hcenterX + (2 * realradiusX) - (width / 2) - realradiusX;
                float arcy = vcenterY + ((2 * realradiusY / 2) - height) - realradiusY;
                DrawSmithChartArc(graph, e, arcx, arcy, width, height, Color.LightGray, 90, sweepAngle);
            }
            // Lower arcs mirror the upper ones: the box's top edge lies on vcenterY, start angle
            // −90 is the top of the ellipse, and the negative sweeps run counter-clockwise into
            // the lower half of the outer circle.
            for (int i = 0; i < 7; i++)
            {
                switch (i)
                {
                    case 0:
                        radiusr = 10; sweepAngle = -11.4f;
                        break;
                    case 1:
                        radiusr = 5; sweepAngle = -22.5f;
                        break;
                    case 2:
                        radiusr = 2; sweepAngle = -53;
                        break;
                    case 3:
                        radiusr = 1; sweepAngle = -90;
                        break;
                    case 4:
                        radiusr = 0.5f; sweepAngle = -127;
                        break;
                    case 5:
                        radiusr = 0.2f; sweepAngle = -158;
                        break;
                    case 6: default:
                        radiusr = 0.1f; sweepAngle = -168.6f;
                        break;
                }

                float width = 2 * realradiusX * radiusr;
                float height = 2 * realradiusY * radiusr;

                float arcx = hcenterX + (2 * realradiusX) - (width / 2) - realradiusX;
                float arcy = vcenterY + (2 * realradiusY / 2) - realradiusY;
                DrawSmithChartArc(graph, e, arcx, arcy, width, height, Color.LightGray, -90, sweepAngle);
            }

            // Draw horizontal line
            PointF startline = new PointF();
            // The line spans the full diameter through the centre, from left rim to right rim.
            startline.X = hcenterX - realradiusX;
            startline.Y = vcenterY;
            startline = e.ChartGraphics.GetAbsolutePoint(startline);

            PointF endline = new PointF();
            endline.X = hcenterX + realradiusX;
            endline.Y = vcenterY;
            endline = e.ChartGraphics.GetAbsolutePoint(endline);
            graph.DrawLine(Pens.LightGray, startline, endline);

            // Draw legends
            DrawLegends(graph, e, "0", hcenterX - realradiusX - 1, vcenterY, Color.Black);
            DrawLegends(graph, e, "0.1", hcenterX - 5 * realradiusX / 6, vcenterY, Color.Black);
            DrawLegends(graph, e, "0.2", hcenterX - 2 * realradiusX / 3, vcenterY, Color.Black);
            DrawLegends(graph, e, "0.5", hcenterX - realradiusX / 3, vcenterY, Color.Black);
            DrawLegends(graph, e, "1", hcenterX, vcenterY, Color.Black);
            DrawLegends(graph, e, "2", hcenterX + realradiusX / 3, vcenterY, Color.Black);
            DrawLegends(graph, e, "5", hcenterX + 2 * realradiusX / 3, vcenterY, Color.Black);
            DrawLegends(graph, e, "10", hcenterX + 5 * realradiusX / 6, vcenterY, Color.Black);
            DrawLegends(graph, e, "∞", hcenterX + realradiusX + 1, vcenterY, Color.Black);

            // Labels near the rim are placed by fractions of the radius over 98; the negative
            // label of each pair goes below the line and the positive one above, moved 2 more
            // units up. "1" and "-1" sit a full radius above and below the centre, where the
            // radiusr 1 arcs meet the rim.
            DrawLegends(graph, e, "-0.1", hcenterX - realradiusX * 106 / 98, vcenterY + realradiusY * 18 / 98, Color.Black);
            DrawLegends(graph, e, "0.1", hcenterX - realradiusX * 106 / 98, vcenterY - realradiusY * 18 / 98 - 2, Color.Black);
            DrawLegends(graph, e, "-0.2", hcenterX - realradiusX * 100 / 98, vcenterY + realradiusY * 36 / 98, Color.Black);
            DrawLegends(graph, e, "0.2", hcenterX - realradiusX * 100 / 98, vcenterY - realradiusY * 36 / 98 - 2, Color.Black);

            DrawLegends(graph, e, "-5", hcenterX + realradiusX * 95 / 98, vcenterY + realradiusY * 37 / 98, Color.Black);
            DrawLegends(graph, e, "5", hcenterX + realradiusX * 95 / 98, vcenterY - realradiusY * 37 / 98 - 2, Color.Black);
            DrawLegends(graph, e, "-10", hcenterX + realradiusX * 100 / 98, vcenterY + realradiusY * 17 / 98, Color.Black);
            DrawLegends(graph, e, "10", hcenterX + realradiusX * 100 / 98, vcenterY - realradiusY * 17 / 98 - 2, Color.Black);

            DrawLegends(graph, e, "-0.5", hcenterX - realradiusX * 64 / 98, vcenterY + realradiusY * 80 / 98, Color.Black);
            DrawLegends(graph, e, "0.5", hcenterX - realradiusX * 64 / 98, vcenterY - realradiusY * 80 / 98 - 2, Color.Black);
            DrawLegends(graph, e, "-2", hcenterX + realradiusX * 60 / 98, vcenterY + realradiusY * 80 / 98, Color.Black);
            DrawLegends(graph, e, "2", hcenterX + realradiusX * 60 / 98, vcenterY - realradiusY * 80 / 98 - 2, Color.Black);

            DrawLegends(graph, e, "-1", hcenterX, vcenterY + realradiusY, Color.Black);
            DrawLegends(graph, e, "1", hcenterX, vcenterY - realradiusY - 3, Color.Black);
        }

        /// <summary>
        /// The 40 × 20 pixel text box starts 4 px left of and 2 px below the converted anchor, so
        /// text hangs just under and right of it; a font and brush are created and disposed for
        /// each label.
        /// </summary>
        private void DrawLegends(Graphics graph, ChartPaintEventArgs e, string text, float x, float y, Color color)
        {
            PointF legendpoint = new PointF();
            legendpoint.X = x;
            legendpoint.Y = y;
            legendpoint = e.ChartGraphics.GetAbsolutePoint(legendpoint);

            using (Font font = new Font("Arial", 9, FontStyle.Regular))
            using (SolidBrush brush = new SolidBrush(color))
            {
                graph.DrawString(text, font,
                                  brush,
                                  new Rectangle(new Point((int)legendpoint.X - 4, (int)legendpoint.Y + 2), new Size(40, 20)));
            }
        }

        /// <summary>
        /// Both the centre and the radii pass through GetAbsolutePoint before the bounding box is
        /// built from centre minus radius and twice the radius.
        /// </summary>
        private void DrawSmithChartCircle(Graphics graph, ChartPaintEventArgs e, float x, float y, float radx, float rady, Color color)
        {

            PointF center = new PointF();
            center.X = x;
            center.Y = y;
            center = e.ChartGraphics.GetAbsolutePoint(center);

            PointF circleradius = new PointF();
            circleradius.X = radx;
            circleradius.Y = rady;
            circleradius = e.ChartGraphics.GetAbsolutePoint(circleradius);

            Pen p = new Pen(color, 1);
            graph.DrawEllipse(p, center.X - circleradius.X, center.Y - circleradius.Y, circleradius.X * 2, circleradius.Y * 2);
            p.Dispose();
        }

        /// <summary>
        /// width and heigth are relative lengths converted like a point; the angles go unchanged to
        /// Graphics.DrawArc, which measures degrees clockwise from the positive x axis.
        /// </summary>
        private void DrawSmithChartArc(Graphics graph, ChartPaintEventArgs e, float x, float y, float width, float heigth, Color color, float startAngle, float sweepAngle)
        {
            PointF p1 = new PointF();
            p1.X = x;
            p1.Y = y;
            p1 = e.ChartGraphics.GetAbsolutePoint(p1);

            PointF p2 = new PointF();
            p2.X = width;
            p2.Y = heigth;
            p2 = e.ChartGraphics.GetAbsolutePoint(p2);

            Pen p = new Pen(color, 1);
            graph.DrawArc(p, p1.X, p1.Y, p2.X, p2.Y, startAngle, sweepAngle);
            p.Dispose();
        }




        // Draw Special things over Chart
        // --------------------------------------------------------
        public void PostPaintEvent(object sender, ChartPaintEventArgs e)
        {
            // Runs after an element is painted; for ChartAreaPolar it draws the cursor, then the
            // markers, then the SWR circle, so later items cover earlier ones where they overlap.
            if (e.ChartElement is ChartArea)
            {
                ChartArea area = (ChartArea)e.ChartElement;
                if (area.Name != "ChartAreaPolar")
                {
                    return;
                }

                // Get Graphics object to draw on
                Graphics graph = e.ChartGraphics.Graphics;

                // Draw Special things
                // -------------------------
                DrawCursor(graph, e);

                // draw all 4 markers
                for (int i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
                {
                    // Markers holds one frequency per slot for SARK_CDefs.NUM_MARKER_POINTS slots;
                    // slot i is labelled i + 1, and a value of 0 draws nothing.
                    DrawMarker(graph, e, i + 1, m_MyParentForm.Markers[i]);
                }

                DrawSWRCircle(graph, e);

            }
        }

        /// <summary>
        /// Copies the current curve into "SaveRho" with the same frequency walk and angle negation
        /// as UpdateData and shows it in the legend as "Rho (Snap)"; no repaint is requested here.
        /// </summary>
        public void CaptureSnapshot()
        {
            double dVal = 0;
            double dPhase = 0;

            // Refresh Reference Points
            m_chart.Series["SaveRho"].IsVisibleInLegend = true;
            m_chart.Series["SaveRho"].Points.Clear();
            int iFreq = m_MyParentForm.m_StartFreq;
            for (int i = 0; i <= m_MyParentForm.m_NumPointsCurrent; i++)
            {
                dVal = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_MAG, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, iFreq);
                dPhase = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_ANGLE, m_MyParentForm.GetMeasPoint(i), m_MyParentForm.m_cxZ0, iFreq);
                m_chart.Series["SaveRho"].Points.AddXY(-dPhase, dVal);
                iFreq += m_MyParentForm.m_FreqStep;
            }
        }

        /// <summary>
        /// Clears the snapshot and removes it from the legend; the chart is not invalidated here.
        /// </summary>
        public void ResetSnapshot()
        {
            m_chart.Series["SaveRho"].Points.Clear();
            m_chart.Series["SaveRho"].IsVisibleInLegend = false;
        }
    }
}
