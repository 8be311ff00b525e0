/*
 * Handles mouse, tooltip and menu events for the scalar, polar and TDR charts. It also derives
 * each measurement point from the stored sweep arrays, loads frequency presets, prints the
 * selected chart and saves or opens sweep data files. State shared across these handlers includes
 * the sweep arrays m_cxZ and m_cxS21, and the sweep geometry m_StartFreq, m_FreqStep and
 * m_NumPointsCurrent, where m_NumPointsCurrent is the index of the last valid point. Markers use 0
 * to mean an empty slot. OpenFileCSV rewrites the sweep geometry and arrays that GetMeasPoint and
 * GetGroupDelay read later. InitializePrint has to run before printing, because it is what
 * attaches the page painter to printDocument.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Numerics;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;

namespace SARK_Plots
{
  public partial class SARK_Form : Form
  {
    /// <summary>
    /// Places a marker on the first free slot when the user right-clicks a polar data point; the
    /// marker is stored as a frequency in Hz and shared with the scalar chart.
    /// </summary>
    private void PolarChart_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right)
        return;

      var result = chartPolar.HitTest(e.X, e.Y);

      // Clicks on anything but a data point, or clicks when every slot is already non-zero, leave
      // the markers unchanged.
      if (result.ChartElementType == ChartElementType.DataPoint)
      {
        for (var i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
          if (m_iMarkers[i] == 0)
          {
            // The point index maps back to frequency, e.g. start 1,000,000 Hz, step 10,000 Hz,
            // index 50 gives 1,500,000 Hz; a result of exactly 0 would read as an empty slot.
            m_iMarkers[i] = result.PointIndex*m_FreqStep + m_StartFreq;
            // Both charts are redrawn because m_iMarkers is drawn by each of them.
            m_scalar_chart.Refresh();
            m_polar_chart.Refresh();
            break;
          }
      }
    }


    /// <summary>
    /// Places a TDR marker, stored as a distance in meters, at the first zero slot when a TDR data
    /// point is right-clicked.
    /// </summary>
    private void TDRChart_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right)
        return;

      var result = chartTDR.HitTest(e.X, e.Y);

      if (result.ChartElementType == ChartElementType.DataPoint)
      {
        for (var i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
          if (m_fMarkersTDR[i] == 0)
          {
            // step distance per point
            var fStepSize = (m_tdr_chart.Freq2Distance(SARK_CDefs.FREQ_MAX) - m_tdr_chart.Freq2Distance(0))/SARK_CDefs.NUM_FFT_POINTS;
            // In feet the step is scaled back to meters, in which markers are stored. The offset
            // Freq2Distance(0) is zero in either unit.
            if (m_bUnitsFeet)
              fStepSize *= SARK_CDefs.FEET2METER;
            // Distance is the point index times the per-point step plus the distance at zero
            // frequency.
            m_fMarkersTDR[i] = result.PointIndex*fStepSize + m_tdr_chart.Freq2Distance(0);
            m_tdr_chart.Refresh();
            break;
          }
      }
    }

    /// <summary>
    /// Builds hover text as frequency plus the legend of the axis the series belongs to; live and
    /// saved series of the same side share that side's legend.
    /// </summary>
    private void ScalarChart_GetToolTipText(object sender, ToolTipEventArgs e)
    {
      //Check selected chart element and set tooltip text for it.
      switch (e.HitTestResult.ChartElementType)
      {
        case ChartElementType.DataPoint:
          var dataPointIndex = e.HitTestResult.PointIndex;
          var dataPoint = e.HitTestResult.Series.Points[dataPointIndex];
          if (e.HitTestResult.Series.Name == "SeriesLeft")
            e.Text = dataPoint.XValue.ToString("n0")
                     + " Hz "
                     + m_YAxisScale[(int) m_eLeftAxis].m_sLegend
                     + ": "
                     + dataPoint.YValues[0].ToString("f2");
          else if (e.HitTestResult.Series.Name == "SeriesRight")
            e.Text = dataPoint.XValue.ToString("n0")
                     + " Hz "
                     + m_YAxisScale[(int) m_eRightAxis].m_sLegend
                     + ": "
                     + dataPoint.YValues[0].ToString("f2");
          else if (e.HitTestResult.Series.Name == "SaveLeft")
            e.Text = dataPoint.XValue.ToString("n0")
                     + " Hz "
                     + m_YAxisScale[(int) m_eLeftAxis].m_sLegend
                     + ": "
                     + dataPoint.YValues[0].ToString("f2");
          else if (e.HitTestResult.Series.Name == "SaveRight")
            e.Text = dataPoint.XValue.ToString("n0")
                     + " Hz "
                     + m_YAxisScale[(int) m_eRightAxis].m_sLegend
                     + ": "
                     + dataPoint.YValues[0].ToString("f2");
          break;
      }
    }


    private void PolarChart_GetToolTipText(object sender, ToolTipEventArgs e)
    {
      //Check selected chart element and set tooltip text for it.
      switch (e.HitTestResult.ChartElementType)
      {
        case ChartElementType.DataPoint:
          var dataPointIndex = e.HitTestResult.PointIndex;
          var dataPoint = e.HitTestResult.Series.Points[dataPointIndex];
          // The angle is shown with the sign of the point's X value flipped.
          e.Text = "Rho: " + dataPoint.YValues[0].ToString("f2") + " <" + (-dataPoint.XValue).ToString("f2");
          break;
      }
    }


    /// <summary>
    /// TDR hover text depends on the series: impulse and step series show distance in the current
    /// unit with three decimals, while the Rho series show frequency in Hz.
    /// </summary>
    private void TDRChart_GetToolTipText(object sender, ToolTipEventArgs e)
    {
      //Check selected chart element and set tooltip text for it.
      switch (e.HitTestResult.ChartElementType)
      {
        case ChartElementType.DataPoint:
          var dataPointIndex = e.HitTestResult.PointIndex;
          var dataPoint = e.HitTestResult.Series.Points[dataPointIndex];
          string sUnits;
          if (m_bUnitsFeet)
            sUnits = " feet ";
          else
            sUnits = " meters ";

          if (e.HitTestResult.Series.Name == "SeriesImpulse")
            e.Text = dataPoint.XValue.ToString("n0") + sUnits + "Impulse: " + dataPoint.YValues[0].ToString("f3");
          else if (e.HitTestResult.Series.Name == "SeriesStep")
            e.Text = dataPoint.XValue.ToString("n0") + sUnits + "Step: " + dataPoint.YValues[0].ToString("f3");
          else if (e.HitTestResult.Series.Name == "SeriesImpulseSave")
            e.Text = dataPoint.XValue.ToString("n0") + sUnits + "Impulse: " + dataPoint.YValues[0].ToString("f3");
          else if (e.HitTestResult.Series.Name == "SeriesStepSave")
            e.Text = dataPoint.XValue.ToString("n0") + sUnits + "Step: " + dataPoint.YValues[0].ToString("f3");
          else if (e.HitTestResult.Series.Name == "SeriesRhoRe")
            e.Text = dataPoint.XValue.ToString("n0") + " Hz Rho Re: " + dataPoint.YValues[0].ToString("f2");
          else if (e.HitTestResult.Series.Name == "SeriesRhoImag")
            e.Text = dataPoint.XValue.ToString("n0") + " Hz Rho Imag: " + dataPoint.YValues[0].ToString("f2");
          break;
      }
    }


    private void ScalarChart_MouseMove(object sender, MouseEventArgs e)
    {
      // Call HitTest
      var result = chartScalar.HitTest(e.X, e.Y);

      // A hand cursor is used over data points, legend items and any other element except empty
      // space and the plotting area, which get the default cursor.
      if (
        result.ChartElementType != ChartElementType.DataPoint
        && result.ChartElementType != ChartElementType.LegendItem
        )
        if (
          result.ChartElementType == ChartElementType.Nothing
          || result.ChartElementType == ChartElementType.PlottingArea
          )
        {
          this.Cursor = Cursors.Default;
          return;
        }
        else
        {
          this.Cursor = Cursors.Hand;
          return;
        }

      this.Cursor = Cursors.Hand;
    }


    private void PolarChart_MouseMove(object sender, MouseEventArgs e)
    {
      // Call HitTest
      var result = chartPolar.HitTest(e.X, e.Y);

      if (
        result.ChartElementType != ChartElementType.DataPoint
        && result.ChartElementType != ChartElementType.LegendItem
        )
        if (
          result.ChartElementType == ChartElementType.Nothing
          || result.ChartElementType == ChartElementType.PlottingArea
          )
        {
          this.Cursor = Cursors.Default;
          return;
        }
        else
        {
          this.Cursor = Cursors.Hand;
          return;
        }

      this.Cursor = Cursors.Hand;
    }


    private void TDRChart_MouseMove(object sender, MouseEventArgs e)
    {
      // Call HitTest
      var result = chartTDR.HitTest(e.X, e.Y);

      if (
        result.ChartElementType != ChartElementType.DataPoint
        && result.ChartElementType != ChartElementType.LegendItem
        )
        if (
          result.ChartElementType == ChartElementType.Nothing
          || result.ChartElementType == ChartElementType.PlottingArea
          )
        {
          this.Cursor = Cursors.Default;
          return;
        }
        else
        {
          this.Cursor = Cursors.Hand;
          return;
        }

      this.Cursor = Cursors.Hand;
    }

    private void toolStripMenuItemClearMarker_Click(object sender, EventArgs e)
    {
      // Clears both the scalar/polar markers and the TDR markers, and redraws every chart.
      for (var i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
      {
        m_iMarkers[i] = 0;
        m_fMarkersTDR[i] = 0;
      }
      m_scalar_chart.Refresh();
      m_polar_chart.Refresh();
      m_tdr_chart.Refresh();
    }


    /// <summary>
    /// The markers dialog receives this form; on OK only the scalar and polar charts are redrawn,
    /// since it edits m_iMarkers, not the TDR markers.
    /// </summary>
    private void toolStripMenuItemChangeMarkers_Click(object sender, EventArgs e)
    {
      using (SARK_DialogMarkers dlg = new SARK_DialogMarkers(this))
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          m_scalar_chart.Refresh();
          m_polar_chart.Refresh();
        }
      }
    }


    /// <summary>
    /// Returns stored impedance with no line or matching adjustment; any index past
    /// m_NumPointsCurrent reads the last measured point.
    /// </summary>
    public Complex GetRawZ(int index)
    {
      // requested index beyond n. of measured points, use last point
      if (index > m_NumPointsCurrent)
        index = m_NumPointsCurrent;

      return m_cxZ[index];
    }

    /// <summary>
    /// Returns impedance with a transmission line added or removed, depending on m_TL_data.tlop.
    /// </summary>
    public Complex GetRawTL_Z(int index)
    {
      // requested index beyond n. of measured points, use last point
      if (index > m_NumPointsCurrent)
        index = m_NumPointsCurrent;

      // no data, return as is
      if (Double.IsNaN(m_cxZ[index].Real))
        return m_cxZ[index];

      if (m_TL_data.tlop == TL_Parms_Data.TL_OP.TL_ADD)
      {
        // The line model takes frequency in MHz, e.g. start 1,000,000 Hz, step 50,000 Hz, index 20
        // gives 2.0 MHz.
        var fFreq = (m_StartFreq + (double) (index*m_FreqStep))/1e6;
        return SARK_CTL_Calcs.AddSubstractTL(m_cxZ[index], fFreq, m_TL_data.lenFt,
          m_TL_data.zo, m_TL_data.vf, m_TL_data.k1, m_TL_data.k2, m_TL_data.k0);
      }
      // Subtraction reuses the add routine with a negated line length.
      if (m_TL_data.tlop == TL_Parms_Data.TL_OP.TL_SUBSTRACT)
      {
        var fFreq = (m_StartFreq + (double) (index*m_FreqStep))/1e6;
        return SARK_CTL_Calcs.AddSubstractTL(m_cxZ[index], fFreq, -m_TL_data.lenFt,
          m_TL_data.zo, m_TL_data.vf, m_TL_data.k1, m_TL_data.k2, m_TL_data.k0);
      }

      // no TL calc selected, raw data
      return m_cxZ[index];
    }


    /// <summary>
    /// Builds one display point: line-adjusted impedance, then matching, with S21 and group delay
    /// attached.
    /// </summary>
    public SARK_CCalcs.MeasData GetMeasPoint(int index)
    {
      var cxZ_TL = GetRawTL_Z(index);
      SARK_CCalcs.MeasData meas = default(SARK_CCalcs.MeasData);

      // optional matching calcs
      var fFreq = (double) m_StartFreq + index*m_FreqStep;
      // Unlike the line model, the matching step is given frequency in Hz.
      meas.cxZ = SARK_CMatch_Apply.Apply(cxZ_TL, fFreq, m_Match_Data);
      // S21 is taken straight from the array, with no line or matching adjustment; a NaN real part
      // means the sweep had no S21.
      meas.cxS21 = m_cxS21[index];

      // if S21 data available, calc group delay at point
      if (!Double.IsNaN(meas.cxS21.Real))
        meas.dfTgr = GetGroupDelay(index);
      else
        meas.dfTgr = Double.NaN;

      return meas;
    }


    /// <summary>
    /// Estimates group delay in ns at a point from the S21 phase slope over a window of m_Aperture
    /// steps ending at that point.
    /// </summary>
    private double GetGroupDelay(int iIdx)
    {
      double d1, d2, fGD;
      int n1, n2, F1, F2;
      // N is the window width chosen by the aperture menu items: 1, 4, 16 or 64 steps.
      var N = m_Aperture;
      var npoints = m_NumPointsCurrent;

      // Exception: first point, no lower frequency available for reference
      if (iIdx == 0)
        iIdx = 1;

      // Avoid exception: using first point in this case
      if (N == 1)
        n1 = iIdx - 1;
      else
        n1 = iIdx - N;
      // Near the start the window is truncated, e.g. iIdx 10 with N 16 gives n1 -6, clamped to 0.
      if (n1 < 0)
        n1 = 0;

      n2 = iIdx;
      // An index at or past npoints is moved one step back so n2 stays in range.
      if (n2 >= npoints)
        n2--;
      // With at most one step between the ends, the simple two-point difference is used; e.g. iIdx
      // 1 with N 4 gives n1 0 and n2 1.
      if (n2 - n1 <= 1)
        N = 1;


      // Phase is converted to degrees so the 25 and 360 degree wrap checks below work in degrees.
      d1 = m_cxS21[n1].Phase/Math.PI*180;
      F1 = m_StartFreq + m_FreqStep*n1;

      d2 = m_cxS21[n2].Phase/Math.PI*180;
      F2 = m_StartFreq + m_FreqStep*n2;

      var fSeriesD = 0.0;
      var d_prev = d1;
      // The wide window sums successive phase differences from n1 up to n2-1, and F2 follows the
      // last point visited so the frequency span matches the summed phase.
      if (N > 1) // circle iterations
      {
        for (var i = n1 + 1; i < n2; i++)
        {
          var fTmp = m_cxS21[i].Phase/Math.PI*180;
          F2 = m_StartFreq + m_FreqStep*i;
          // A rise of more than 25 degrees between neighbours is taken as a wrap, so 360 is taken
          // off that step.
          if (fTmp - d_prev > 25) // circle around jump
            fSeriesD -= d_prev + 360 - fTmp;
          else
            fSeriesD -= d_prev - fTmp;
          d_prev = fTmp;
        }
      }
      else
      {
        // Same wrap rule for two points: e.g. d1 -170 and d2 170 gives d1 190 and a delta of -20
        // degrees.
        if (d2 > d1 + 25) // circle around jump
          d1 += 360;
        fSeriesD = d2 - d1; // delta phase
      }
      // Delay is minus phase change over frequency change in cycles; e.g. -36 degrees over
      // 1,000,000 Hz gives 1e-7 s.
      fGD = -(fSeriesD/(F2 - F1)/360);
      // Negative results are clamped to zero, so the output is never below 0.
      if (fGD < 0)
        fGD = 0;

      // Continuing the example above, 1e-7 s becomes 100 ns.
      fGD *= 1000000000; // in ns
      return fGD;
    }


    /// <summary>
    /// Opens the matching tool with this form; on OK the scalar and polar charts are redrawn so the
    /// new matching in m_Match_Data shows.
    /// </summary>
    private void toolStripMenuItemMatchingTool_Click(object sender, EventArgs e)
    {
      using (var fm_matchingTool = new SARK_Form_MatchingTool(this))
      {
        if (fm_matchingTool.ShowDialog() == DialogResult.OK)
        {
          // Update scalar view
          m_scalar_chart.Refresh();
          m_polar_chart.Refresh();
        }
      }
    }


    /// <summary>
    /// Stores a snapshot of the visible chart, but only when that chart's data array holds data at
    /// point 0.
    /// </summary>
    private void buttonSnapshot_Click(object sender, EventArgs e)
    {
      // Scalar
      if (m_SelectedTab == eSelectedTab.TAB_SCALAR && !Double.IsNaN(m_cxZ[0].Real))
        m_scalar_chart.CaptureSnapshot(m_YAxisScale[(int) m_eLeftAxis].m_sLegend,
          m_YAxisScale[(int) m_eRightAxis].m_sLegend);
      // Polar
      if (m_SelectedTab == eSelectedTab.TAB_POLAR && !Double.IsNaN(m_cxZ[0].Real))
        m_polar_chart.CaptureSnapshot();
      // TDR
      if (m_SelectedTab == eSelectedTab.TAB_TDR && !Double.IsNaN(m_cxZ_TDR[0].Real))
        m_tdr_chart.CaptureSnapshot();
    }

    /// <summary>
    /// Clears the stored snapshot of the chart on the selected tab.
    /// </summary>
    private void buttonReset_Click(object sender, EventArgs e)
    {
      // Scalar
      if (m_SelectedTab == eSelectedTab.TAB_SCALAR)
        m_scalar_chart.ResetSnapshot();

      // Polar
      if (m_SelectedTab == eSelectedTab.TAB_POLAR)
        m_polar_chart.ResetSnapshot();

      // TDR
      if (m_SelectedTab == eSelectedTab.TAB_TDR)
        m_tdr_chart.ResetSnapshot();
    }

    /// <summary>
    /// The meters and feet handlers keep the two menu checks exclusive and pass the unit to the TDR
    /// chart; stored TDR markers stay in meters either way.
    /// </summary>
    private void metersToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_bUnitsFeet = false;
      metersToolStripMenuItem.Checked = true;
      feetToolStripMenuItem.Checked = false;
      m_tdr_chart.SetUnits(m_bUnitsFeet);
    }

    private void feetToolStripMenuItem_Click(object sender, EventArgs e)
    {
      m_bUnitsFeet = true;
      metersToolStripMenuItem.Checked = false;
      feetToolStripMenuItem.Checked = true;
      m_tdr_chart.SetUnits(m_bUnitsFeet);
    }

    /// <summary>
    /// The three zoom buttons apply factors 2, 4 and 8, and set the label to match.
    /// </summary>
    private void buttonZoomIn1_Click(object sender, EventArgs e)
    {
      m_tdr_chart.ZoomIn(2);
      labelZoom.Text = "Zoom: x2";
    }

    private void buttonZoomReset_Click(object sender, EventArgs e)
    {
      m_tdr_chart.ZoomReset();
      labelZoom.Text = "Zoom: none";
    }


    private void buttonZoomIn2_Click(object sender, EventArgs e)
    {
      m_tdr_chart.ZoomIn(4);
      labelZoom.Text = "Zoom: x4";
    }

    private void buttonZoomIn3_Click(object sender, EventArgs e)
    {
      m_tdr_chart.ZoomIn(8);
      labelZoom.Text = "Zoom: x8";
    }

    /// <summary>
    /// Setting IsHandled stops the chart's own zoom reset, so the TDR chart and the label are reset
    /// together here.
    /// </summary>
    private void TDRChart_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
    {
      // back to zoom off
      if (e.ButtonType == ScrollBarButtonType.ZoomReset)
      {
        e.IsHandled = true;
        m_tdr_chart.ZoomReset();
        labelZoom.Text = "Zoom: none";
      }
    }

    /// <summary>
    /// The four aperture handlers set the window width used by GetGroupDelay and keep exactly one
    /// menu item checked.
    /// </summary>
    private void toolStripMenuItemAperture1_Click(object sender, EventArgs e)
    {
      m_Aperture = 1;
      toolStripMenuItemAperture1.Checked = true;
      toolStripMenuItemAperture4.Checked = false;
      toolStripMenuItemAperture16.Checked = false;
      toolStripMenuItemAperture64.Checked = false;
    }

    private void toolStripMenuItemAperture4_Click(object sender, EventArgs e)
    {
      m_Aperture = 4;
      toolStripMenuItemAperture1.Checked = false;
      toolStripMenuItemAperture4.Checked = true;
      toolStripMenuItemAperture16.Checked = false;
      toolStripMenuItemAperture64.Checked = false;
    }

    private void toolStripMenuItemAperture16_Click(object sender, EventArgs e)
    {
      m_Aperture = 16;
      toolStripMenuItemAperture1.Checked = false;
      toolStripMenuItemAperture4.Checked = false;
      toolStripMenuItemAperture16.Checked = true;
      toolStripMenuItemAperture64.Checked = false;
    }

    private void toolStripMenuItemAperture64_Click(object sender, EventArgs e)
    {
      m_Aperture = 64;
      toolStripMenuItemAperture1.Checked = false;
      toolStripMenuItemAperture4.Checked = false;
      toolStripMenuItemAperture16.Checked = false;
      toolStripMenuItemAperture64.Checked = true;
    }

    /// <summary>
    /// Loads frequency presets from a comma-separated file, falling back to the built-in defaults.
    /// </summary>
    public void ReadFilePresets(string fileName)
    {
      bool bRes = true;
      // Defaults are installed first, so an empty file name, a format error or an exception all
      // leave the default presets in place.
      m_FreqPresets = new SARK_CDefs.FreqPreset[SARK_CDefs.m_FreqPresetsDef.GetLength(0)];
      Array.Copy(SARK_CDefs.m_FreqPresetsDef, m_FreqPresets, SARK_CDefs.m_FreqPresetsDef.GetLength(0));

      if (fileName == "")
        return;

      // The file is read twice: once to count lines for sizing the array, then once to parse them.
      try
      {
        int iNumLines;
        // read and count lines
        using (StreamReader sr = new StreamReader(fileName))
        {
          iNumLines = 0;
          while (true)
          {
            string sLine = sr.ReadLine();
            if (sLine == null)
              break;
            iNumLines++;
          }
        }

        int i;
        // Parsed rows go into a temporary array and replace m_FreqPresets only when every row is
        // valid.
        var sFrqPresetTmp = new SARK_CDefs.FreqPreset[iNumLines];

        using (var sr = new StreamReader(fileName))
        {
          for (i = 0; i < iNumLines; i++)
          {
            string sLine = sr.ReadLine();
            if (sLine == null)
              break;

            string[] parts = Regex.Split(sLine, ",");

            // Each row needs at least seven fields; a blank line splits into one field and so
            // fails the whole file.
            if (parts.Length < 7)
            {
              bRes = false;
              break;
            }

            string sLegend = parts[0];
            // Start and stop are given in MHz and stored as whole Hz, e.g. 1.8 gives 1,800,000.
            var iStartFREQ = (int) (Convert.ToDouble(parts[1],
              CultureInfo.InvariantCulture)*1E6);
            var iStopFREQ = (int) (Convert.ToDouble(parts[2],
              CultureInfo.InvariantCulture)*1E6);

            // Fields 3 to 6 must still parse; if they do not, the exception goes to the catch
            // below.
            short iRefreshChart = Convert.ToInt16(parts[3]);
            short iRefreshChartPoints = Convert.ToInt16(parts[4]);
            var fMarkerStart = Convert.ToDouble(parts[5],
              CultureInfo.InvariantCulture);
            var fMarkerStop = Convert.ToDouble(parts[6],
              CultureInfo.InvariantCulture);

            // A row whose start is not below its stop rejects the file.
            if (iStartFREQ >= iStopFREQ)
            {
              bRes = false;
              break;
            }
            sFrqPresetTmp[i].m_sLegend = sLegend;
            sFrqPresetTmp[i].m_iStartFreq = iStartFREQ;
            sFrqPresetTmp[i].m_iStopFreq = iStopFREQ;
          }
        }
        if (bRes == true)
        {
          m_FreqPresets = new SARK_CDefs.FreqPreset[iNumLines];
          Array.Copy(sFrqPresetTmp, m_FreqPresets, iNumLines);
        }
      }
      catch (Exception errmsg)
      {
        // After an exception bRes is still true, so only the exception message is shown, not the
        // format error as well.
        MessageBox.Show(errmsg.Message);
      }
      if (bRes == false)
        MessageBox.Show("Error: File format error");
    }

    private void printToolStripMenuItem_Click(object sender, EventArgs e)
    {
      printDocument.Print();
    }

    /// <summary>
    /// Paints the selected tab's chart into a fixed 1200 by 600 area, then puts status text, cursor
    /// text and marker labels below it.
    /// </summary>
    void pd_PrintPage(object sender, PrintPageEventArgs ev)
    {
      // Start at the child component of this container
      int yPos = 0;

      int iPageWidth = 1200;
      int iPageHeight = 600;

      // Area to fit plot
      Rectangle prect = new Rectangle(0, 0, iPageWidth, iPageHeight);

      // Font to use
      Font printFont = new Font("Arial", 10);

      // Joins the status-bar fields into one line printed under the chart.
      string sExtra = this.toolStripStatusLabelNumPoints.Text + " " + this.toolStripStatusLabelZ0.Text + " " + this.toolStripStatusLabelVf.Text
                      + " " + this.toolStripStatusLabelTL.Text + " " + this.toolStripStatusLabelMatch.Text;

      if (m_SelectedTab == eSelectedTab.TAB_SCALAR)
      {
        chartScalar.Printing.PrintPaint(ev.Graphics, prect);
        // cursor info
        yPos = iPageHeight + 10;
        // The status line sits 10 units under the chart, and the cursor text goes one font height
        // plus 2 lower.
        ev.Graphics.DrawString(sExtra, printFont, Brushes.Black, 10, yPos);
        yPos = yPos + printFont.Height + 2;
        if (m_bCursorEnabled)
        {
          ev.Graphics.DrawString(this.labelCursor.Text, printFont, Brushes.Black, 10, yPos);
        }
      }
      if (m_SelectedTab == eSelectedTab.TAB_POLAR)
      {
        chartPolar.Printing.PrintPaint(ev.Graphics, prect);
        // cursor info
        yPos = iPageHeight + 10;
        ev.Graphics.DrawString(sExtra, printFont, Brushes.Black, 10, yPos);
        yPos = yPos + printFont.Height + 2;
        if (m_bCursorEnabled)
        {
          ev.Graphics.DrawString(this.labelCursor.Text, printFont, Brushes.Black, 10, yPos);
        }
      }
      if (m_SelectedTab == eSelectedTab.TAB_TDR)
      {
        chartTDR.Printing.PrintPaint(ev.Graphics, prect);
        // cursor info
        yPos = iPageHeight + 10;
        ev.Graphics.DrawString(sExtra, printFont, Brushes.Black, 10, yPos);
        yPos = yPos + printFont.Height + 2;
        // The TDR tab checks its own cursor flag, while the scalar and polar tabs share
        // m_bCursorEnabled.
        if (m_bCursorTDREnabled)
        {
          ev.Graphics.DrawString(this.labelCursor.Text, printFont, Brushes.Black, 10, yPos);
        }
      }

      // marker info

      int iPosX = 400;
      // Markers are laid out in a 2 by 2 grid starting at the cursor-text row: labels 1 and 3 in
      // the column at x 400, and labels 2 and 4 in the column at x 600.
      int yPos0 = yPos;

      for (int i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
      {
        string sTmp;
        switch (i)
        {
          case 0:
            sTmp = this.labelMarker1.Text;
            break;

          case 1:
            sTmp = this.labelMarker3.Text;
            // Each lower grid row is three font heights plus 5 below the row above it.
            yPos = yPos + printFont.Height*3 + 5;
            break;

          case 2:
            yPos = yPos0;
            iPosX = iPosX + 200;
            sTmp = this.labelMarker2.Text;
            break;

          case 3:
            yPos = yPos + printFont.Height*3 + 5;
            sTmp = this.labelMarker4.Text;
            break;

          // Marker slots past the fourth are not printed.
          default:
            continue;
        }
        ev.Graphics.DrawString(sTmp, printFont, Brushes.Black, iPosX, yPos);
      }
      // The font is created on each page call, so it is disposed here.
      printFont.Dispose();
    }

    /// <summary>
    /// Only the printer name and copy count are taken from the setup dialog.
    /// </summary>
    private void printSetupToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (printDialog.ShowDialog() == DialogResult.OK)
      {
        printDocument.PrinterSettings.PrinterName = printDialog.PrinterSettings.PrinterName;
        printDocument.PrinterSettings.Copies = printDialog.PrinterSettings.Copies;
      }
    }

    private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
    {
      printPreviewDialog.Document = printDocument;
      printPreviewDialog.ShowDialog();
    }

    /// <summary>
    /// Attaches the page painter and sets landscape pages; run it once, since each extra run
    /// attaches pd_PrintPage again.
    /// </summary>
    private void InitializePrint()
    {
      printDocument.PrintPage += pd_PrintPage;

      printDocument.DefaultPageSettings.Landscape = true;

      printPreviewDialog.ClientSize = new System.Drawing.Size(600, 500);
      printPreviewDialog.Location = new System.Drawing.Point(29, 29);
      printPreviewDialog.Name = "PrintPreviewDialog";
      printPreviewDialog.MinimumSize = new System.Drawing.Size(375, 250);
      printPreviewDialog.UseAntiAlias = true;
    }

    /// <summary>
    /// Saves the selected tab's data: TDR data goes to a .tdr file and sweep data to a .csv file.
    /// </summary>
    private void toolStripMenuItemSaveCSV_Click(object sender, EventArgs e)
    {
      try
      {
        using (SaveFileDialog dlg = new SaveFileDialog())
        {
          dlg.FilterIndex = 1;
          dlg.RestoreDirectory = false;
          dlg.InitialDirectory = m_sDefaultDataFolder;
          string sFilenameDefault;
          if (m_SelectedTab == eSelectedTab.TAB_TDR)
          {
            dlg.Filter = @"SARK TDR files (*.tdr)|*.tdr|All files (*.*)|*.*";
            // The default name is SARK_ followed by month, day, hour and minute.
            sFilenameDefault = "SARK_" + DateTime.Now.ToString("MMddHHmm") + ".tdr";
          }
          else
          {
            dlg.Filter = @"SARK CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            sFilenameDefault = "SARK_" + DateTime.Now.ToString("MMddHHmm") + ".csv";
          }
          dlg.FileName = sFilenameDefault;
          if (dlg.ShowDialog() == DialogResult.OK)
          {
            // The chosen folder becomes the start folder next time. TDR data is written as 512
            // points over 0 to FREQ_MAX with a single NaN S21 entry, while sweep data uses the
            // current range and point count.
            m_sDefaultDataFolder = Path.GetDirectoryName(dlg.FileName);
            // CSV files
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
              // TDR data have no S21
              SaveFileCSV(dlg.FileName, m_cxZ_TDR, new Complex[] { double.NaN }, 512, 0, SARK_CDefs.FREQ_MAX);
            else
              SaveFileCSV(dlg.FileName, m_cxZ, m_cxS21, m_NumPointsCurrent, m_StartFreq, m_StopFreq);
          }
        }
      }
      catch (Exception errmsg)
      {
        MessageBox.Show(errmsg.Message);
      }
    }

    /// <summary>
    /// Opens a .tdr file when the TDR tab is selected and a .csv file otherwise, and remembers the
    /// folder.
    /// </summary>
    private void toolStripMenuItemOpenCSV_Click(object sender, EventArgs e)
    {
      try
      {
        using (OpenFileDialog dlg = new OpenFileDialog())
        {
          if (m_SelectedTab == eSelectedTab.TAB_TDR)
            dlg.Filter = @"SARK TDR files (*.tdr)|*.tdr|All files (*.*)|*.*";
          else
            dlg.Filter = @"SARK CSV files (*.csv)|*.csv|All files (*.*)|*.*";
          dlg.FilterIndex = 1;
          dlg.RestoreDirectory = false;
          dlg.InitialDirectory = m_sDefaultDataFolder;
          if (dlg.ShowDialog() == DialogResult.OK)
          {
            // save for next
            m_sDefaultDataFolder = Path.GetDirectoryName(dlg.FileName);
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
              OpenFileCSV_TDR(dlg.FileName);
            else
              OpenFileCSV(dlg.FileName);
          }
        }
      }
      catch (Exception errmsg)
      {
        MessageBox.Show(errmsg.Message);
      }
    }

    /// <summary>
    /// Loads a sweep file into the live arrays and rebuilds the sweep geometry from the frequencies
    /// in the file.
    /// </summary>
    private void OpenFileCSV(string sFilename)
    {
      bool bDataOk = true;
      bool bS21Active = false;

      try
      {
        using (StreamReader sr = new StreamReader(sFilename))
        {
          // The first line must match the header exactly; an empty file gives a null line, so
          // Equals throws and only the exception message is shown.
          var line = sr.ReadLine();
          if (!line.Equals("\"Zplots Generated Data\""))
            bDataOk = false;
          else
          {
            line = sr.ReadLine();
            // The second header picks the layout: five columns include S21, three do not.
            if (line.Equals("\"Freq(MHz)\",\"Rs\",\"Xs\",\"S21re\",\"S21im\"")) // + part with S21 data
              bS21Active = true;
            else if (!line.Equals("\"Freq(MHz)\",\"Rs\",\"Xs\""))
            {
              bDataOk = false;
            }
            if (bDataOk)
            {
              // Rows are parsed into temporary arrays so a rejected file does not change the
              // current data.
              var cxTmpZ = new Complex[SARK_CDefs.MAX_DATA_POINTS + 1];
              var cxTmp21 = new Complex[SARK_CDefs.MAX_DATA_POINTS + 1];

              int iStartFREQ = 0;
              int iStopFREQ = 0;

              int i;
              // Reads up to MAX_DATA_POINTS + 1 rows and stops at end of file or at a row with
              // fewer than three fields.
              for (i = 0; i <= SARK_CDefs.MAX_DATA_POINTS; i++)
              {
                line = sr.ReadLine();
                if (line == null)
                  break;
                var parts = Regex.Split(line, ",");
                if (parts.Length < 3)
                  break;

                // Frequency is read in MHz and converted to whole Hz.
                var iFREQ = (int) (Convert.ToDouble(parts[0], CultureInfo.InvariantCulture)*1000000.0);
                var Rs = Convert.ToDouble(parts[1], CultureInfo.InvariantCulture);
                var Xs = Convert.ToDouble(parts[2], CultureInfo.InvariantCulture);
                double S21re = Double.NaN, S21im = Double.NaN;
                // Without S21 columns both parts stay NaN, which later makes GetMeasPoint skip
                // group delay; with S21 declared, a short row throws and is reported by the catch.
                if (bS21Active)
                {
                  S21re = Convert.ToDouble(parts[3], CultureInfo.InvariantCulture);
                  S21im = Convert.ToDouble(parts[4], CultureInfo.InvariantCulture);
                }
                // Any frequency outside FREQ_MIN to FREQ_MAX rejects the whole file.
                if (iFREQ < SARK_CDefs.FREQ_MIN
                    || iFREQ > SARK_CDefs.FREQ_MAX
                  )
                {
                  bDataOk = false;
                  break;
                }

                if (i == 0)
                  iStartFREQ = iFREQ;
                cxTmpZ[i] = new Complex(Rs, Xs);
                cxTmp21[i] = new Complex(S21re, S21im);
                // The last frequency read becomes the stop frequency.
                iStopFREQ = iFREQ;
              }
              // i ends as the number of rows read, and fewer than 100 rows is treated as a bad
              // file.
              if (i < 100)
                // just a test, that file contains something
                bDataOk = false;

              if (bDataOk)
              {
                // m_NumPointsCurrent is the last index, e.g. 201 rows from 1 MHz to 30 MHz gives
                // 200 points, span 29,000,000, centre 15,500,000 and step 145,000 Hz.
                m_NumPointsCurrent = i - 1;
                m_StartFreq = iStartFREQ;
                m_StopFreq = iStopFREQ;
                m_Span = m_StopFreq - m_StartFreq;
                m_CenterFreq = (m_StartFreq + m_StopFreq)/2;
                // Step uses integer division, so a span that does not divide evenly loses its
                // remainder.
                m_FreqStep = m_Span/m_NumPointsCurrent;
                trackBarCursor.Maximum = m_NumPointsCurrent;
                // The cursor is pulled back inside the new range if it was beyond the last point.
                if (m_iCursorPos > m_NumPointsCurrent)
                {
                  m_iCursorPos = m_NumPointsCurrent;
                  trackBarCursor.Value = m_iCursorPos;
                }
                numericUpDownStartFreq.Text = m_StartFreq.ToString();
                numericUpDownStopFreq.Text = m_StopFreq.ToString();
                numericUpDownCenterFreq.Text = m_CenterFreq.ToString();
                numericUpDownSpan.Text = m_Span.ToString();

                // The running flag is cleared and 50 ms pass before m_cxZ and m_cxS21 are
                // overwritten.
                m_bIsRunning = false;
                Thread.Sleep(50);
                m_sOpenFilenameCSV = sFilename;
                // Copies m_NumPointsCurrent + 1 points, so the last index is included.
                Array.Copy(cxTmpZ, m_cxZ, m_NumPointsCurrent + 1);
                Array.Copy(cxTmp21, m_cxS21, m_NumPointsCurrent + 1);

                m_polar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                m_scalar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);
                m_scalar_chart.Refresh();
                m_polar_chart.Refresh();
              }
            }
          }
        }
      }

      catch (Exception errmsg)
      {
        MessageBox.Show(errmsg.Message);
      }
      // A bad header, an out-of-range frequency or too few rows all end with this message.
      if (bDataOk == false)
        MessageBox.Show("Error: File format not supported");
    }
  }
}
