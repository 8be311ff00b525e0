/*
 * Plots two traces read from the owning form, impulse on the primary Y axis and step on the
 * secondary Y axis, against a distance axis built by Freq2Distance from the sweep frequency, the
 * cable velocity factor and the chosen units. Init styles the chart once and expects a title at
 * index 0, an area "ChartAreaTDR" and four named series. UpdateData then rebuilds both series from
 * the form's arrays and records each trace's extremes, which PostPaintEvent draws as small
 * triangles together with numbered markers after the chart paints its area. The m_IsActive flag
 * only gates redraws, so scale, zoom and unit changes still reach the chart while inactive and
 * show at the next redraw. Points keep the x values computed when they were added, so a later
 * change of CableVF or units needs another UpdateData to respace them.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SARK_Plots
{
  public class SARK_CTDR_Chart
  {
    /// <summary>
    /// Factor used in Freq2Distance, multiplied by the velocity factor, a half and the tick count.
    /// </summary>
    private const double METERSPERNSEC = 0.2998;
    /// <summary>
    /// Per-tick factor in Freq2Distance; its product with the tick count scales the distance.
    /// </summary>
    private const double TDRTIMETICK = 2.1739130434782608;

    private Chart m_chart;
    private bool m_bUnitsFeet;
    /// <summary>
    /// Cursor position as a sample index, not a distance, kept so SetUnits can place the cursor
    /// again in the new units.
    /// </summary>
    private int m_iCursorPosition;
    private bool m_bCursorEnabled;
    /// <summary>
    /// Current zoom divisor passed to ZoomIn; 0 means no zoom, and SetUnits then skips reapplying
    /// it.
    /// </summary>
    private int m_Zoom;
    private SARK_Form m_MyParentForm;
    /// <summary>
    /// Velocity factor used by every Freq2Distance call; changing it alters distances computed
    /// afterwards only.
    /// </summary>
    private double m_VF = SARK_CDefs.DEF_VF;
    private int m_CableIdx = -1;
    /// <summary>
    /// When false, methods still change chart settings but skip Invalidate and Refresh.
    /// </summary>
    private bool m_IsActive;

    private bool m_IsMaxLeft;
    private bool m_IsMinLeft;
    private bool m_IsMaxRight;
    private bool m_IsMinRight;

    /// <summary>
    /// One extreme of a trace: distance is its x value in the axis units in use when UpdateData
    /// ran, val is its y value, and a NaN val means there is nothing to draw.
    /// </summary>
    public struct MaxMinData
    {
      public double distance;
      public double val;
    }

    /// <summary>
    /// Left extremes come from the impulse series (primary Y axis), right extremes from the step
    /// series (secondary Y axis).
    /// </summary>
    private MaxMinData m_MaxLeft;
    private MaxMinData m_MinLeft;
    private MaxMinData m_MaxRight;
    private MaxMinData m_MinRight;

    public double CableVF
    {
      get
      {
        return m_VF;
      }
      set
      {
        m_VF = value;
      }
    }

    public int CableIdx
    {
      get
      {
        return m_CableIdx;
      }
      set
      {
        m_CableIdx = value;
      }
    }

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

    public bool IsMaxLeft
    {
      get { return m_IsMaxLeft; }
      set { m_IsMaxLeft = value; }
    }

    public bool IsMinLeft
    {
      get { return m_IsMinLeft; }
      set { m_IsMinLeft = value; }
    }

    public bool IsMaxRight
    {
      get { return m_IsMaxRight; }
      set { m_IsMaxRight = value; }
    }

    public bool IsMinRight
    {
      get { return m_IsMinRight; }
      set { m_IsMinRight = value; }
    }

    public MaxMinData MaxLeft
    {
      get { return m_MaxLeft; }
    }

    public MaxMinData MinLeft
    {
      get { return m_MinLeft; }
    }

    public MaxMinData MaxRight
    {
      get { return m_MaxRight; }
    }

    public MaxMinData MinRight
    {
      get { return m_MinRight; }
    }

    /// <summary>
    /// The chart is drawn on only after Init; the owning form supplies the data arrays and marker
    /// positions read later.
    /// </summary>
    public SARK_CTDR_Chart(SARK_Form MyParentForm, Chart chart)
    {
      m_MyParentForm = MyParentForm;
      m_chart = chart;
      m_IsActive = false;

      // NaN values make PostPaintEvent skip every extreme triangle until the first UpdateData.
      m_MaxLeft.distance = double.NaN;
      m_MaxLeft.val = double.NaN;
      m_MinLeft.distance = double.NaN;
      m_MinLeft.val = double.NaN;
      m_MaxRight.distance = double.NaN;
      m_MaxRight.val = double.NaN;
      m_MinRight.distance = double.NaN;
      m_MinRight.val = double.NaN;

      m_IsMinLeft = false;
      m_IsMaxLeft = false;
      m_IsMinRight = false;
      m_IsMaxRight = false;


    }

    /// <summary>
    /// Styles axes, series and the X cursor; must run before the other methods, since they rely on
    /// the names and title it touches existing.
    /// </summary>
    public void Init()
    {
      m_chart.Titles[0].Font = new Font("Arial", 13, FontStyle.Bold);
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.TitleFont = new Font("Arial", 10, FontStyle.Bold);

      m_chart.ChartAreas["ChartAreaTDR"].AxisX.IsLabelAutoFit = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.WordWrap;

      m_chart.ChartAreas["ChartAreaTDR"].AxisX.LineWidth = 1;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.LabelStyle.Font = new Font("Arial", 10);
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.LabelStyle.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.LabelStyle.Format = "N0";
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.LabelStyle.ForeColor = Color.Black;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.MajorGrid.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.MajorTickMark.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.MajorTickMark.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.MinorTickMark.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.MinorTickMark.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.MinorGrid.Enabled = false;

      m_chart.ChartAreas["ChartAreaTDR"].AxisY.LineColor = Color.Black;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.LineWidth = 1;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.LabelStyle.Font = new Font("Arial", 10);
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.LabelStyle.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.LabelStyle.ForeColor = Color.Black;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.MajorGrid.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.MajorTickMark.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.MajorTickMark.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.MinorTickMark.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.MinorTickMark.LineColor = Color.Gray;

      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.LineColor = Color.Black;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.LineWidth = 1;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.LabelStyle.Font = new Font("Arial", 10);
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.LabelStyle.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.LabelStyle.ForeColor = Color.Black;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.MajorGrid.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.MajorTickMark.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.MajorTickMark.LineColor = Color.Gray;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.MinorTickMark.Enabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.MinorTickMark.LineColor = Color.Gray;

      // NaN limits let the chart scale both Y axes automatically until SetImpulseScale or
      // SetStepScale sets fixed limits.
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.IsLogarithmic = false;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.Maximum = double.NaN;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY.Minimum = double.NaN;

      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.IsLogarithmic = false;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.Maximum = double.NaN;
      m_chart.ChartAreas["ChartAreaTDR"].AxisY2.Minimum = double.NaN;

      m_chart.Series["SeriesImpulse"].LegendText = "Impulse";
      m_chart.Series["SeriesImpulse"].Color = Color.Blue;
      m_chart.Series["SeriesImpulse"].BorderWidth = 1;

      m_chart.Series["SeriesStep"].LegendText = "Step";
      m_chart.Series["SeriesStep"].Color = Color.Red;
      m_chart.Series["SeriesStep"].BorderWidth = 1;

      // The snapshot series start hidden from the legend; CaptureSnapshot shows them and
      // ResetSnapshot hides them again.
      m_chart.Series["SeriesImpulseSave"].Color = Color.LightBlue;
      m_chart.Series["SeriesImpulseSave"].BorderWidth = 1;
      m_chart.Series["SeriesImpulseSave"].LegendText = "Impulse (Snap)";
      m_chart.Series["SeriesImpulseSave"].IsVisibleInLegend = false;

      m_chart.Series["SeriesStepSave"].Color = Color.Orange;
      m_chart.Series["SeriesStepSave"].BorderWidth = 1;
      m_chart.Series["SeriesStepSave"].LegendText = "Step (Snap)";
      m_chart.Series["SeriesStepSave"].IsVisibleInLegend = false;

      Cursor cr = m_chart.ChartAreas["ChartAreaTDR"].CursorX;

      cr.LineWidth = 1;
      cr.LineDashStyle = ChartDashStyle.Dot;
      cr.LineColor = Color.Orange;
      cr.SelectionColor = Color.Yellow;

      m_chart.ChartAreas["ChartAreaTDR"].CursorX.SelectionColor = Color.Yellow;
      // Initial cursor position in axis units; UpdateCursor later replaces it with a position
      // derived from a sample index.
      m_chart.ChartAreas["ChartAreaTDR"].CursorX.Position = 100;
      m_chart.ChartAreas["ChartAreaTDR"].CursorX.AxisType = AxisType.Primary;
      m_chart.ChartAreas["ChartAreaTDR"].CursorX.Interval = 1.0;
      m_chart.ChartAreas["ChartAreaTDR"].CursorX.IsUserEnabled = true;
      m_chart.ChartAreas["ChartAreaTDR"].CursorX.IsUserSelectionEnabled = false;

      m_chart.Invalidate();
      m_chart.Refresh();
    }

    public void Refresh()
    {
      if (m_IsActive == false) return;

      // The X range runs from Freq2Distance(0), which is always 0, to the distance of the highest
      // frequency, so it follows the current velocity factor and units.
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.Maximum = Freq2Distance(SARK_CDefs.FREQ_MAX);
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.Minimum = Freq2Distance(0);
      m_chart.Invalidate();
    }

    /// <summary>
    /// Applies to the primary Y axis that carries the impulse trace; auto ignores min and max and
    /// returns both limits to NaN so the chart scales itself.
    /// </summary>
    public void SetImpulseScale(float min, float max, bool log, bool auto)
    {
      if (log)
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.IsLogarithmic = true;
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.LogarithmBase = 10.0;
      }
      else
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.IsLogarithmic = false;
      }

      if (auto == true)
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.Maximum = double.NaN;
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.Minimum = double.NaN;
      }
      else
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.Maximum = max;
        m_chart.ChartAreas["ChartAreaTDR"].AxisY.Minimum = min;
      }

      // The axis settings above are kept even while inactive; only the redraw is skipped.
      if (m_IsActive == false) return;

      m_chart.Invalidate();
      m_chart.Refresh();
    }

    /// <summary>
    /// Same as SetImpulseScale but for the secondary Y axis that carries the step trace.
    /// </summary>
    public void SetStepScale(float min, float max, bool log, bool auto)
    {
      if (log)
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.IsLogarithmic = true;
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.LogarithmBase = 10.0;
      }
      else
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.IsLogarithmic = false;
      }

      if (auto == true)
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.Maximum = double.NaN;
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.Minimum = double.NaN;
      }
      else
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.Maximum = max;
        m_chart.ChartAreas["ChartAreaTDR"].AxisY2.Minimum = min;
      }

      if (m_IsActive == false) return;

      m_chart.Invalidate();
      m_chart.Refresh();
    }

    /// <summary>
    /// Shows the range from 0 to the distance of FREQ_MAX / level, so level 2 shows about the first
    /// half and level 4 the first quarter; level must be positive, and the integer division plus
    /// tick truncation in Freq2Distance can trim the end slightly.
    /// </summary>
    public void ZoomIn(int level)
    {
      // Stored so SetUnits can zoom again after the axis has been rescaled.
      m_Zoom = level;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.ScaleView.Zoom(0, Freq2Distance(SARK_CDefs.FREQ_MAX / level));
      if (m_IsActive == false) return;
      m_chart.Invalidate();
    }

    public void ZoomReset()
    {
      // Zero marks the zoom as cleared, so SetUnits will not zoom again.
      m_Zoom = 0;
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.ScaleView.ZoomReset();
      if (m_IsActive == false) return;
      m_chart.Invalidate();
    }

    /// <summary>
    /// Rebuilds both live series from the form's m_Impulse and m_Step, which must hold at least
    /// NUM_FFT_POINTS values, and then records the extremes of each trace.
    /// </summary>
    public void UpdateData()
    {
      m_chart.Series["SeriesImpulse"].Points.Clear();
      m_chart.Series["SeriesStep"].Points.Clear();

      // Spacing between samples in axis units: the full distance range split into NUM_FFT_POINTS
      // steps; because Freq2Distance(0) is 0, x starts at 0.
      double scalediv = (Freq2Distance(SARK_CDefs.FREQ_MAX) - Freq2Distance(0)) / SARK_CDefs.NUM_FFT_POINTS;

      double x = 0.0;
      for (int i = 0; i < SARK_CDefs.NUM_FFT_POINTS; i++)
      {
        m_chart.Series["SeriesImpulse"].Points.AddXY(x, m_MyParentForm.m_Impulse[i]);
        m_chart.Series["SeriesStep"].Points.AddXY(x, m_MyParentForm.m_Step[i]);
        x += scalediv;
      }

      // Extremes are cleared before the search; if a series is empty FindMinByValue and
      // FindMaxByValue return null, val stays NaN, and PostPaintEvent draws nothing for it.
      m_MaxLeft.distance = Int32.MaxValue;
      m_MaxLeft.val = double.NaN;
      m_MinLeft.distance = Int32.MaxValue;
      m_MinLeft.val = double.NaN;
      m_MaxRight.distance = Int32.MaxValue;
      m_MaxRight.val = double.NaN;
      m_MinRight.distance = Int32.MaxValue;
      m_MinRight.val = double.NaN;

      // With equal values FindMinByValue and FindMaxByValue give one point each, so each extreme
      // records a single distance.
      DataPoint dp = m_chart.Series["SeriesImpulse"].Points.FindMinByValue();

      if (dp != null)
      {
        m_MinLeft.distance = dp.XValue;
        m_MinLeft.val = dp.YValues[0];
      }

      dp = m_chart.Series["SeriesImpulse"].Points.FindMaxByValue();

      if (dp != null)
      {
        m_MaxLeft.distance = dp.XValue;
        m_MaxLeft.val = dp.YValues[0];
      }

      dp = m_chart.Series["SeriesStep"].Points.FindMinByValue();

      if (dp != null)
      {
        m_MinRight.distance = dp.XValue;
        m_MinRight.val = dp.YValues[0];
      }

      dp = m_chart.Series["SeriesStep"].Points.FindMaxByValue();

      if (dp != null)
      {
        m_MaxRight.distance = dp.XValue;
        m_MaxRight.val = dp.YValues[0];
      }

      if (m_IsActive == false) return;
      m_chart.Refresh();
    }

    /// <summary>
    /// Converts a frequency in Hz to a distance on the X axis: the frequency becomes a whole tick
    /// count out of NUM_FFT_POINTS across 230 MHz, and the count is scaled by the constants and
    /// m_VF, then by METER2FEET when feet are chosen.
    /// </summary>
    public double Freq2Distance(int freq)
    {
      double distance;
      int iTick;

      // The cast truncates: with 1000 points, 115,000,000 Hz gives exactly 500 ticks, and
      // 115,100,000 Hz gives 500.43, which is cut to 500; freq 0 always gives 0 ticks and so
      // distance 0.
      iTick = (int)((freq / 230000000.0) * SARK_CDefs.NUM_FFT_POINTS);

      // Linear in both velocity factor and tick count, so doubling m_VF doubles every distance on
      // the axis.
      distance = METERSPERNSEC * m_VF * 0.5 * iTick * TDRTIMETICK;

      if (m_bUnitsFeet == true)
        distance *= SARK_CDefs.METER2FEET;

      return (distance);
    }

    /// <summary>
    /// Moves the X cursor to the distance of sample iCursorPosition, or hides it at 0 when
    /// disabled, and stores both arguments for SetUnits.
    /// </summary>
    public void UpdateCursor(bool bCursorEnabled, int iCursorPosition)
    {
      double scalediv = (Freq2Distance(SARK_CDefs.FREQ_MAX) - Freq2Distance(0)) / SARK_CDefs.NUM_FFT_POINTS;

      // The distance is truncated to an int, so with a spacing of 0.3 units, sample 10 maps to 3
      // and sample 11 (3.3) also maps to 3.
      int value = (int)(Freq2Distance(0) + (iCursorPosition * scalediv));

      if (bCursorEnabled == true)
      {
        m_chart.ChartAreas["ChartAreaTDR"].CursorX.IsUserEnabled = true;
        m_chart.ChartAreas["ChartAreaTDR"].CursorX.Position = value;
      }
      else
      {
        m_chart.ChartAreas["ChartAreaTDR"].CursorX.IsUserEnabled = false;
        m_chart.ChartAreas["ChartAreaTDR"].CursorX.Position = 0;
      }

      m_iCursorPosition = iCursorPosition;
      m_bCursorEnabled = bCursorEnabled;
    }

    public void SetTitle(string text)
    {
      m_chart.Titles[0].Text = text;
    }

    /// <summary>
    /// Only repaints the chart when active; no data, scale or marker state is changed.
    /// </summary>
    public void Reset()
    {
      if (m_IsActive == false) return;

      m_chart.Invalidate();
      m_chart.Refresh();
    }

    /// <summary>
    /// Draws marker number iMarker as a downward triangle at the top of the plot, a dotted line
    /// down to the Y minimum, and an "M" label above it, all worked out in relative chart
    /// coordinates and turned into pixels with GetAbsolutePoint.
    /// </summary>
    void DrawMarker(Graphics graph, ChartPaintEventArgs e, int iMarker, double fXMarker)
    {
      ChartArea area = (ChartArea)e.ChartElement;

      // A position of exactly 0 means the marker is unset.
      if (fXMarker == 0) return;                  // dont draw markers which arent used

      // Marker positions arrive in meters and are converted here to match an axis shown in feet.
      if (m_bUnitsFeet == true) fXMarker *= SARK_CDefs.METER2FEET;  // convert to feet

      // Skips markers outside the axis range or outside the zoomed view, so nothing is drawn
      // beyond the plot.
      if (fXMarker < area.AxisX.Minimum || fXMarker > area.AxisX.Maximum) return;
      if (fXMarker < area.AxisX.ScaleView.ViewMinimum || fXMarker > area.AxisX.ScaleView.ViewMaximum) return;
      // Markers are only drawn when the primary Y axis has limits. With auto scaling both
      // limits are NaN until the axis has been drawn, and no marker appears before that.
      if (double.IsNaN(area.AxisY.Maximum) || double.IsNaN(area.AxisY.Minimum)) return;

      float xVal = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaTDR", AxisName.X, fXMarker);

      double maxy = area.AxisY.Maximum;

      // On a log axis the top is rounded up to the next power of ten, for example a maximum of 350
      // gives log10 2.54, ceiling 3, and 1000.
      if (area.AxisY.IsLogarithmic == true)
      {
        maxy = Math.Log10(maxy);
        maxy = Math.Ceiling(maxy);
        maxy = Math.Pow(10, maxy);
      }

      // Relative Y position of the top of the plot; the +1 puts the triangle tip just inside the
      // plot.
      float yTopVal = (float)m_chart.ChartAreas["ChartAreaTDR"].AxisY.ValueToPosition(maxy) + 1;

      float yBottomVal = (float)m_chart.ChartAreas["ChartAreaTDR"].AxisY.ValueToPosition(area.AxisY.Minimum);

      float size = 1;

      PointF[] points = new PointF[3];

      // The tip of the triangle (points[2]) sits at the top, and the base lies size + 2 units
      // higher, so it points down at the trace.
      points[0].X = xVal - size;
      points[0].Y = yTopVal - size - 2;
      points[1].X = xVal + size;
      points[1].Y = yTopVal - size - 2;
      points[2].X = xVal;
      points[2].Y = yTopVal - 1;

      points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
      points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
      points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

      Pen borderPen = new Pen(Color.FromArgb(0x1A, 0x3B, 0x69), 1);
      graph.FillPolygon(Brushes.Orange, points);
      graph.DrawPolygon(borderPen, points);
      borderPen.Dispose();

      PointF LinePoint = new PointF();

      LinePoint.X = xVal;
      LinePoint.Y = yBottomVal;

      LinePoint = e.ChartGraphics.GetAbsolutePoint(LinePoint);

      Pen dotPen = new Pen(Color.Gray, 1);
      dotPen.DashStyle = DashStyle.Dot;
      graph.DrawLine(dotPen, points[2], LinePoint);
      dotPen.Dispose();

      PointF TextPoint = new PointF();

      TextPoint.X = xVal - 1;
      TextPoint.Y = yTopVal - 6;

      TextPoint = e.ChartGraphics.GetAbsolutePoint(TextPoint);

      Point TopLeft = new Point();

      TopLeft.X = (int)TextPoint.X;
      TopLeft.Y = (int)TextPoint.Y;

      using (Font font = new Font("Arial", 8))
      using (SolidBrush brush = new SolidBrush(Color.FromArgb(0x1A, 0x3B, 0x69)))
      {
        // The label is clipped to a 25 by 20 pixel box at the text point.
        graph.DrawString("M" + iMarker, font, brush, new Rectangle(TopLeft, new Size(25, 20)));
      }
    }

    /// <summary>
    /// Handler for the chart's post-paint event; acts only for the "ChartAreaTDR" area and draws
    /// over the finished plot, first the markers, then any extreme triangles whose flag is set.
    /// </summary>
    public void PostPaintEvent(object sender, ChartPaintEventArgs e)
    {
      if (e.ChartElement is ChartArea)
      {
        ChartArea area = (ChartArea)e.ChartElement;

        if (area.Name == "ChartAreaTDR")
        {
          double yVal;

          double xVal;
          float size;
          Graphics graph = e.ChartGraphics.Graphics;

          // Marker numbers shown start at 1, while MarkersTDR is read from index 0.
          for (int i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
          {
            DrawMarker(graph, e, i + 1, m_MyParentForm.MarkersTDR[i]);
          }

          if (m_IsMinLeft == true)
          {
            if (double.IsNaN(m_MinLeft.val) == false)
            {
              yVal = m_MinLeft.val;
              xVal = m_MinLeft.distance;

              // Strict comparisons, so an extreme lying exactly on a view edge is not drawn;
              // extremes outside the zoomed view are skipped too.
              if (xVal > area.AxisX.ScaleView.ViewMinimum && xVal < area.AxisX.ScaleView.ViewMaximum)
              {
                {
                  // Left extremes are placed with the primary Y axis, which carries the impulse
                  // trace.
                  float fyPosition = (float)m_chart.ChartAreas["ChartAreaTDR"].AxisY.ValueToPosition(yVal);
                  float fxPosition = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaTDR", AxisName.X, xVal);

                  size = 1;

                  PointF[] points = new PointF[3];

                  // A minimum gets its triangle below the point, since relative Y grows downward,
                  // with the tip pointing up at the value.
                  points[0].X = fxPosition - size;
                  points[0].Y = fyPosition + size + 2;
                  points[1].X = fxPosition + size;
                  points[1].Y = fyPosition + size + 2;
                  points[2].X = fxPosition;
                  points[2].Y = fyPosition + 1;

                  points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
                  points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
                  points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

                  Pen borderPen = new Pen(Color.FromArgb(0x1A, 0x3B, 0x69), 1);
                  graph.FillPolygon(Brushes.Blue, points);
                  graph.DrawPolygon(borderPen, points);
                  borderPen.Dispose();
                }
              }
            }
          }

          if (m_IsMaxLeft == true)
          {
            if (double.IsNaN(m_MaxLeft.val) == false)
            {
              yVal = m_MaxLeft.val;
              xVal = m_MaxLeft.distance;

              if (xVal > area.AxisX.ScaleView.ViewMinimum && xVal < area.AxisX.ScaleView.ViewMaximum)
              {
                {
                  float fyPosition = (float)m_chart.ChartAreas["ChartAreaTDR"].AxisY.ValueToPosition(yVal);
                  float fxPosition = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaTDR", AxisName.X, xVal);

                  size = 1;

                  PointF[] points = new PointF[3];

                  // A maximum gets its triangle above the point, with the tip pointing down at the
                  // value.
                  points[0].X = fxPosition - size;
                  points[0].Y = fyPosition - size - 2;
                  points[1].X = fxPosition + size;
                  points[1].Y = fyPosition - size - 2;
                  points[2].X = fxPosition;
                  points[2].Y = fyPosition - 1;

                  points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
                  points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
                  points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

                  Pen borderPen = new Pen(Color.FromArgb(0x1A, 0x3B, 0x69), 1);
                  graph.FillPolygon(Brushes.Blue, points);
                  graph.DrawPolygon(borderPen, points);
                  borderPen.Dispose();
                }
              }
            }
          }

          if (m_IsMinRight == true)
          {
            if (double.IsNaN(m_MinRight.val) == false)
            {
              yVal = m_MinRight.val;
              xVal = m_MinRight.distance;

              if (xVal > area.AxisX.ScaleView.ViewMinimum && xVal < area.AxisX.ScaleView.ViewMaximum)
              {
                {
                  // Right extremes belong to the step trace and so use the secondary Y axis, and
                  // they are filled in OrangeRed instead of blue.
                  float fyPosition = (float)m_chart.ChartAreas["ChartAreaTDR"].AxisY2.ValueToPosition(yVal);
                  float fxPosition = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaTDR", AxisName.X, xVal);

                  size = 1;

                  PointF[] points = new PointF[3];
                  points[0].X = fxPosition - size;
                  points[0].Y = fyPosition + size + 2;
                  points[1].X = fxPosition + size;
                  points[1].Y = fyPosition + size + 2;
                  points[2].X = fxPosition;
                  points[2].Y = fyPosition + 1;

                  points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
                  points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
                  points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

                  Pen borderPen = new Pen(Color.FromArgb(0x1A, 0x3B, 0x69), 1);
                  graph.FillPolygon(Brushes.OrangeRed, points);
                  graph.DrawPolygon(borderPen, points);
                  borderPen.Dispose();
                }
              }
            }
          }

          if (m_IsMaxRight == true)
          {
            if (double.IsNaN(m_MaxRight.val) == false)
            {
              yVal = m_MaxRight.val;
              xVal = m_MaxRight.distance;

              if (xVal > area.AxisX.ScaleView.ViewMinimum && xVal < area.AxisX.ScaleView.ViewMaximum)
              {
                {
                  float fyPosition = (float)m_chart.ChartAreas["ChartAreaTDR"].AxisY2.ValueToPosition(yVal);
                  float fxPosition = (float)e.ChartGraphics.GetPositionFromAxis("ChartAreaTDR", AxisName.X, xVal);

                  size = 1;

                  PointF[] points = new PointF[3];
                  points[0].X = fxPosition - size;
                  points[0].Y = fyPosition - size - 2;
                  points[1].X = fxPosition + size;
                  points[1].Y = fyPosition - size - 2;
                  points[2].X = fxPosition;
                  points[2].Y = fyPosition - 1;

                  points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
                  points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
                  points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

                  Pen borderPen = new Pen(Color.FromArgb(0x1A, 0x3B, 0x69), 1);
                  graph.FillPolygon(Brushes.OrangeRed, points);
                  graph.DrawPolygon(borderPen, points);
                  borderPen.Dispose();
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies the form's current arrays into the snapshot series with the same spacing as
    /// UpdateData, and shows them in the legend; it does not repaint by itself.
    /// </summary>
    public void CaptureSnapshot()
    {
      m_chart.Series["SeriesImpulseSave"].IsVisibleInLegend = true;
      m_chart.Series["SeriesImpulseSave"].Points.Clear();

      m_chart.Series["SeriesStepSave"].IsVisibleInLegend = true;
      m_chart.Series["SeriesStepSave"].Points.Clear();

      double scalediv = (Freq2Distance(SARK_CDefs.FREQ_MAX) - Freq2Distance(0)) / SARK_CDefs.NUM_FFT_POINTS;

      double x = 0.0;
      for (int i = 0; i < SARK_CDefs.NUM_FFT_POINTS; i++)
      {
        m_chart.Series["SeriesImpulseSave"].Points.AddXY(x, m_MyParentForm.m_Impulse[i]);
        m_chart.Series["SeriesStepSave"].Points.AddXY(x, m_MyParentForm.m_Step[i]);
        x += scalediv;
      }
    }

    /// <summary>
    /// Empties both snapshot series and hides them from the legend again.
    /// </summary>
    public void ResetSnapshot()
    {
      m_chart.Series["SeriesImpulseSave"].Points.Clear();
      m_chart.Series["SeriesImpulseSave"].IsVisibleInLegend = false;
      m_chart.Series["SeriesStepSave"].Points.Clear();
      m_chart.Series["SeriesStepSave"].IsVisibleInLegend = false;
    }

    /// <summary>
    /// Switches the X axis between meters and feet and rebuilds everything that depends on
    /// distance: the axis range, the zoom window and the cursor position.
    /// </summary>
    public void SetUnits(bool bUnitsFeet)
    {
      m_bUnitsFeet = bUnitsFeet;

      if (m_bUnitsFeet == true)
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisX.Title = "Distance feet";
      }
      else
      {
        m_chart.ChartAreas["ChartAreaTDR"].AxisX.Title = "Distance meters";
      }

      // Set regardless of m_IsActive, since Freq2Distance now returns values in the new units.
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.Maximum = Freq2Distance(SARK_CDefs.FREQ_MAX);
      m_chart.ChartAreas["ChartAreaTDR"].AxisX.Minimum = Freq2Distance(0);

      // The zoom window is held in distance units, so it must be recomputed after the range
      // changes.
      if (m_Zoom != 0)
        ZoomIn(m_Zoom);

      // The stored sample index is turned back into a distance in the new units.
      UpdateCursor(m_bCursorEnabled, m_iCursorPosition);
    }
  }
}
