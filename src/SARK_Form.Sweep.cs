/*
 * Runs the main form's sweep workflow for a SARK-110 analyzer: form setup and teardown, the
 * background capture loops, status and cursor readouts, and the frequency-range controls. A
 * background thread reads a frequency sweep into m_cxZ/m_cxS21, or runs a TDR sweep and inverse
 * FFT into m_Impulse/m_Step. The UI thread steers it only through shared fields:
 * m_bRunCaptureThread, m_bIsRunning, m_bIsConnected, m_bIsRunningSingle, m_NumPointsCurrent and
 * m_FreqStep. A timer on the UI thread rereads the same arrays to redraw the charts and labels.
 * The frequency handlers keep m_StartFreq, m_StopFreq, m_CenterFreq, m_Span and m_FreqStep
 * consistent with one another and with the numeric boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Numerics;
using System.Media;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace SARK_Plots
{
    public partial class SARK_Form : Form
    {
        /// <summary>
        /// Method for building form.
        /// </summary>
        private void SARK_Form_Load(object sender, EventArgs e)
        {
            // The scale defaults are copied before LoadProperties runs, so swapping the two steps
            // would overwrite anything LoadProperties stores in these arrays. The 23 entries here
            // are also the entries listed in both scale combo boxes further down.
            Array.Copy(SARK_CDefs.m_YAxisScaleDef, m_YAxisScale, 23); // copy to working variable from constant
            Array.Copy(SARK_CDefs.m_YAxisScaleDefTDR, m_YAxisScaleTDR, 2); // copy to working variable from constant
            LoadProperties();

            // Only apertures 1, 4, 16 and 64 check a menu item; any other value leaves all four
            // unchecked.
            switch (m_Aperture)
            {
                case 1:
                    toolStripMenuItemAperture1.Checked = true;
                    break;
                case 4:
                    toolStripMenuItemAperture4.Checked = true;
                    break;
                case 16:
                    toolStripMenuItemAperture16.Checked = true;
                    break;
                case 64:
                    toolStripMenuItemAperture64.Checked = true;
                    break;
                default:
                    break;
            }

            if (m_bUnitsFeet)
            {
                metersToolStripMenuItem.Checked = false;
                feetToolStripMenuItem.Checked = true;
            }
            else
            {
                metersToolStripMenuItem.Checked = true;
                feetToolStripMenuItem.Checked = false;
            }

            // Make dummy data.
            m_NumPointsCurrent = m_NumPointsParm;
            // The bound is inclusive, so these arrays must hold MAX_DATA_POINTS + 1 entries. Each
            // double NaN converts to a Complex with a NaN real part, and UpdateCursorVal tests
            // that real part to detect "no data yet".
            for (int k = 0; k <= SARK_CDefs.MAX_DATA_POINTS; k++)
            {
                m_cxZ[k] = double.NaN;
                m_cxS21[k] = double.NaN;
            }
            // Same inclusive bound, so the TDR arrays need NUM_FFT_POINTS + 1 entries.
            for (int k = 0; k <= SARK_CDefs.NUM_FFT_POINTS; k++)
            {
                m_cxZ_TDR[k] = double.NaN;
                m_Step[k] = double.NaN;
                m_Impulse[k] = double.NaN;
            }

            m_bIsConnected = false;
            m_Sark110_USB = new SARK110_USBClient();
            // On a failed connect the run flag is cleared, so no capture loop sweeps until a later
            // connect and Run.
            if (m_Sark110_USB.Connect())
            {
                m_bIsConnected = true;
                m_MaxFrequency = m_Sark110_USB.GetMaxFrequency;
                m_MinFrequency = m_Sark110_USB.GetMinFrequency;
                m_szModelVariant = m_Sark110_USB.GetModel;
            }
            else
            {
                m_bIsRunning = false;
            }

            timerGraphRefresh.Enabled = true;

            // Integer arithmetic: a start of 1,000,000 Hz, a stop of 2,000,000 Hz and 300 points
            // give a span of 1,000,000, a center of 1,500,000 and a step of 3333. Point N then
            // lands at 1,999,900 Hz, just under the stop.
            m_Span = m_StopFreq - m_StartFreq;
            m_CenterFreq = (m_StartFreq + m_StopFreq) / 2;
            m_FreqStep = m_Span / m_NumPointsCurrent;

            m_polar_chart.Init();
            m_polar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);

            m_scalar_chart.Init();
            // The enum value of each axis indexes m_YAxisScale, so the enum order must match the
            // order of the scale table.
            m_scalar_chart.SetLeftScale(m_eLeftAxis, m_YAxisScale[(int)m_eLeftAxis].m_sLegend, m_YAxisScale[(int)m_eLeftAxis].m_fMin, m_YAxisScale[(int)m_eLeftAxis].m_fMax, m_YAxisScale[(int)m_eLeftAxis].m_isLog, m_YAxisScale[(int)m_eLeftAxis].m_isAuto);
            m_scalar_chart.SetRightScale(m_eRightAxis, m_YAxisScale[(int)m_eRightAxis].m_sLegend, m_YAxisScale[(int)m_eRightAxis].m_fMin, m_YAxisScale[(int)m_eRightAxis].m_fMax, m_YAxisScale[(int)m_eRightAxis].m_isLog, m_YAxisScale[(int)m_eRightAxis].m_isAuto);
            m_scalar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
            m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);

            m_tdr_chart.Init();
            m_tdr_chart.UpdateCursor(m_bCursorTDREnabled, m_iCursorTDRPos);
            m_tdr_chart.SetUnits(m_bUnitsFeet);
            m_tdr_chart.SetImpulseScale(m_YAxisScaleTDR[0].m_fMin, m_YAxisScaleTDR[0].m_fMax, m_YAxisScaleTDR[0].m_isLog, m_YAxisScaleTDR[0].m_isAuto);
            m_tdr_chart.SetStepScale(m_YAxisScaleTDR[1].m_fMin, m_YAxisScaleTDR[1].m_fMax, m_YAxisScaleTDR[1].m_isLog, m_YAxisScaleTDR[1].m_isAuto);

            UpdateLabelStatus();

            if (m_bIsRunningSingle == true)
            {
                radioButtonSingle.Checked = true;
                radioButtonContinuous.Checked = false;
            }
            else
            {
                radioButtonSingle.Checked = false;
                radioButtonContinuous.Checked = true;
            }

            // The cursor is clamped before it is written to the track bar, because a TrackBar
            // throws if Value exceeds Maximum.
            if (m_iCursorPos > m_NumPointsCurrent)
                m_iCursorPos = m_NumPointsCurrent;
            trackBarCursor.Maximum = m_NumPointsCurrent;
            trackBarCursor.Value = m_iCursorPos;
            checkBoxCursorEnabled.Checked = m_bCursorEnabled;

            numericUpDownStartFreq.Value = m_StartFreq;
            numericUpDownStopFreq.Value = m_StopFreq;
            numericUpDownCenterFreq.Value = m_CenterFreq;
            numericUpDownSpan.Value = m_Span;

            comboBoxLeftScale.Items.Clear();
            // The combo items follow the table order, so a combo SelectedIndex can be cast
            // straight back to eMeasParam by the SelectedIndexChanged handlers.
            for (int k = 0; k < 23; k++)
            {
                comboBoxLeftScale.Items.Add(SARK_CDefs.m_YAxisScaleDef[k].m_sLegend);
            }

            comboBoxRightScale.Items.Clear();
            for (int k = 0; k < 23; k++)
            {
                comboBoxRightScale.Items.Add(SARK_CDefs.m_YAxisScaleDef[k].m_sLegend);
            }

            // Setting SelectedIndex here can raise the SelectedIndexChanged handlers, which apply
            // the scale to the chart again.
            comboBoxLeftScale.SelectedIndex = (int)m_eLeftAxis;
            comboBoxRightScale.SelectedIndex = (int)m_eRightAxis;

            checkBoxMinLeft.Checked = m_scalar_chart.IsMinLeft;
            checkBoxMaxLeft.Checked = m_scalar_chart.IsMaxLeft;
            checkBoxMinRight.Checked = m_scalar_chart.IsMinRight;
            checkBoxMaxRight.Checked = m_scalar_chart.IsMaxRight;


            // The presets must be read before the combo is filled. The combo holds one item per
            // m_FreqPresets row in the same order, which lets comboBoxPreset_SelectedIndexChanged
            // use its index on the array.
            ReadFilePresets(m_szPresetsFile);

            comboBoxPreset.Items.Clear();
            for (int k = 0; k < m_FreqPresets.GetLength(0); k++)
            {
                comboBoxPreset.Items.Add(m_FreqPresets[k].m_sLegend);
            }
            UpdateLabelZ0();
            UpdateLabelVf();
            InitializePrint();
        }

        /// <summary>
        /// Method for closing.
        /// </summary>
        private void SARK_Form_Closing(object sender, EventArgs e)
        {
            // The capture loops test this flag on each pass. The short sleep gives a running loop
            // a chance to leave before Abort, then the device is released and the settings are
            // saved.
            m_bRunCaptureThread = false;
            System.Threading.Thread.Sleep(50);
            m_CaptureThread.Abort();
            m_Sark110_USB.Disconnect();
            SaveProperties();
        }

        /// <summary>
        /// Method for cable Z label.
        /// </summary>
        private void UpdateLabelZ0()
        {
            // The sign is written as " -j " or " +j " and the magnitude is printed separately, so
            // a reactance of -25 shows as "-j 25" rather than "+j -25".
            if (m_cxZ0.Imaginary < 0)
                toolStripStatusLabelZ0.Text = "Z0: " + m_cxZ0.Real + " -j " + Math.Abs(m_cxZ0.Imaginary);
            else
                toolStripStatusLabelZ0.Text = "Z0: " + m_cxZ0.Real + " +j " + Math.Abs(m_cxZ0.Imaginary);
        }

        /// <summary>
        /// Method for displaying number of points.
        /// </summary>
        private void UpdateLabelNumPoints()
        {
            // The TDR tab always reports the fixed FFT length, whatever sweep point count is in
            // effect.
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
                toolStripStatusLabelNumPoints.Text = "Points: " + SARK_CDefs.NUM_FFT_POINTS.ToString();
            else
                toolStripStatusLabelNumPoints.Text = "Points: " + m_NumPointsCurrent;
        }
        /// <summary>
        /// Method for displaying velocity factor.
        /// </summary>
        private void UpdateLabelVf()
        {
            toolStripStatusLabelVf.Text = "Vf: " + m_tdr_chart.CableVF;
        }

        /// <summary>
        /// Method for displaying cursor data.
        /// </summary>
        private void UpdateCursorVal()
        {
            Label label = labelCursor;
            int iPos;
            double distance;
            double flen;
            // In TDR mode the cursor indexes the FFT output arrays. In the other modes it indexes
            // the frequency sweep.
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                if (m_bCursorTDREnabled == false)
                    return;
                label.Text = "Cursor: ";

                // Distance is linear across the FFT bins. For example, if Freq2Distance gave 0 at
                // 0 Hz and 512 at FREQ_MAX with 1024 bins, flen is 0.5 and cursor position 100
                // reads 50.0.
                flen = (double)(m_tdr_chart.Freq2Distance(SARK_CDefs.FREQ_MAX) - m_tdr_chart.Freq2Distance(0)) / SARK_CDefs.NUM_FFT_POINTS;
                distance = m_tdr_chart.Freq2Distance(0) + (m_iCursorTDRPos * flen);

                if (m_bUnitsFeet)
                {
                    label.Text += (distance).ToString("f1") + " feet\n";
                }
                else
                {
                    label.Text += (distance).ToString("f1") + " meters\n";
                }

                iPos = (m_iCursorTDRPos * 1024) / 1024;

                // A NaN impulse value means no TDR sweep has finished since load. Only the
                // distance line is shown then.
                if (double.IsNaN(m_Impulse[iPos]))
                    return;

                label.Text += "Impulse: " + m_Impulse[iPos].ToString("f3") + "\n";
                label.Text += "Step: " + m_Step[iPos].ToString("f3");
            }
            else
            {
                if (m_bCursorEnabled == false)
                    return;

                label.Text = "Cursor: ";

                // The cursor frequency uses the same integer grid as the sweep. For example, a
                // start of 1,000,000 Hz, a step of 10,000 and a cursor at 50 give 1,500,000 Hz.
                int nFreq = m_StartFreq + m_iCursorPos * m_FreqStep;

                label.Text += nFreq.ToString("n0") + " Hz\n";

                Complex cxZ = GetMeasPoint(m_iCursorPos).cxZ;
                // A NaN real part marks a point not yet measured. The label then keeps only the
                // frequency line.
                if (double.IsNaN(cxZ.Real))
                    return;

                // The scalar tab lists the values of both chosen axes plus impedance and VSWR. The
                // other tab shows impedance, rho in rectangular form and VSWR.
                if( m_SelectedTab == eSelectedTab.TAB_SCALAR)
                {
                    if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                    {
                        label.Text += m_YAxisScale[(int)m_eLeftAxis].m_sLegend + ": ";
                        label.Text += SARK_CCalcs.GetParmVal(m_eLeftAxis, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq).ToString("f2");
                        label.Text += "\n";
                    }
                    if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                    {
                        label.Text += m_YAxisScale[(int)m_eRightAxis].m_sLegend + ": ";
                        label.Text += SARK_CCalcs.GetParmVal(m_eRightAxis, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq).ToString("f2");
                        label.Text += "\n";
                    }

                    label.Text += "Impedance: " + SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RS, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq).ToString("f2");
                    if (SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_XS, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq) < 0)
                        label.Text += " -j ";
                    else
                        label.Text += " +j ";
                    label.Text += (Math.Abs(SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_XS, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq))).ToString("f2") + "\n";
                    label.Text += "VSWR: " + SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_VSWR, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq).ToString("f2") + " :1";
                }
                else
                {
                    label.Text += "Impedance: " + SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RS, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq).ToString("f2");
                    if (SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_XS, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq) < 0)
                        label.Text += " -j ";
                    else
                        label.Text += " +j ";
                    label.Text += (Math.Abs(SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_XS, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq))).ToString("f2") + "\n";

                    // Rho arrives as magnitude and angle in degrees and is converted to
                    // rectangular form. For example, magnitude 0.5 at 90 degrees gives cos of
                    // about 6e-17 and sin of 1, printed as "0.00 +j 0.50".
                    double dblRhoMag, dblRhoPhs_Degs, dblRhoPhs_Rads, dblRhoR, dblRhoI;
                    dblRhoMag = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_MAG, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq);
                    dblRhoPhs_Degs = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_ANGLE, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq);
                    dblRhoPhs_Rads = (dblRhoPhs_Degs * (Math.PI / 180));
                    dblRhoR = dblRhoMag * Math.Cos(dblRhoPhs_Rads);
                    dblRhoI = dblRhoMag * Math.Sin(dblRhoPhs_Rads);

                    label.Text += "Rho: " + (dblRhoR).ToString("f2");
                    if (dblRhoI < 0)
                        label.Text += " -j ";
                    else
                        label.Text += " +j ";
                    label.Text += (Math.Abs(dblRhoI)).ToString("f2") + "\n";
                    label.Text += "VSWR: " + SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_VSWR, GetMeasPoint(m_iCursorPos), m_cxZ0, nFreq).ToString("f2") + " :1";
                }
            }
        }

        /// <summary>
        /// Frequency scan thread
        /// </summary> 
        private void CaptureThreadfunc()
        {
            float fR, fX, fS21_R, fS21_X;

            // The outer loop lives until m_bRunCaptureThread is cleared. It sweeps only while
            // running and connected, and otherwise polls every 100 ms.
            while (m_bRunCaptureThread == true)
            {
                if ((m_bIsRunning) && (m_bIsConnected))
                {
                    m_Progress = 0;
                    int iFreq = m_StartFreq;

                    // The sweep covers N+1 points, indices 0..N, at start + k * step. Results are
                    // written in place, so the refresh timer can draw a sweep that is partly new
                    // and partly from the previous pass.
                    for (int k = 0; k <= m_NumPointsCurrent; k++)
                    {
                        // These flags are checked before every point, so Stop, Disconnect or
                        // closing the form takes effect at the next point rather than at the end
                        // of the sweep.
                        if ((m_bIsRunning == false) || (m_bIsConnected == false) || (m_bRunCaptureThread == false))
                            break;

                        // A failed read is treated as a lost connection. The loop then idles until
                        // m_bIsConnected is set again.
                        if (!m_Sark110_USB.Meas_Rx(iFreq, true, out fR, out fX, out fS21_R, out fS21_X))
                        {
                            m_bIsConnected = false;
                            break;
                        }

                        m_cxZ[k] = new Complex(fR, fX);
                        m_cxS21[k] = new Complex(fS21_R , fS21_X);

                        // Progress is 0..100. With k running 0..N it reaches exactly 100 on the
                        // last point. The (int) cast truncates the percentage.
                        m_Progress = (int)(100 * ((double)k / m_NumPointsCurrent));
                        // m_FreqStep is read again at every step, so a range change from the UI
                        // during a sweep alters the spacing of the points that remain.
                        iFreq += m_FreqStep;
                    }

                    // In single mode the run flag is cleared after any pass, including one cut
                    // short by a failed read.
                    if (m_bIsRunningSingle)
                        m_bIsRunning = false;
                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// TDR scan thread
        /// </summary> 
        private void CaptureThreadfuncTDR()
        {
            float fR, fX, fS21_R, fS21_X;
            int freq;
            while (m_bRunCaptureThread == true)
            {
                if ((m_bIsRunning) && (m_bIsConnected))
                {
                    // Readings that come back NaN are replaced by the last valid one. If the first
                    // reading is NaN, it stays NaN because no valid value exists yet.
                    float fLastGoodR = float.NaN, fLastGoodX = float.NaN;
                    // 230 MHz split into 512 steps gives a spacing of 449218 Hz (integer division
                    // drops the remainder). Index k is measured at k * 449218 Hz, so k = 512 lands
                    // just under 230 MHz. Freq2Distance(FREQ_MAX) in UpdateCursorVal assumes this
                    // same 0..230 MHz grid.
                    int freqStep = 230000000 / 512;
                    freq = 0;
                    // Index 0 is the DC bin and is set to 0 instead of being measured. Indices
                    // 1..512 are measured, and progress peaks at 99 because 512/513 truncates
                    // down.
                    for (int k = 0; k < 513; k++)
                    {
                        if ((m_bIsRunning == false) || (m_bIsConnected == false) || (m_bRunCaptureThread == false))
                            break;

                        if (k >= 1)
                        {
                            if (m_Sark110_USB.Meas_Rx(freq, true, out fR, out fX, out fS21_R, out fS21_X))
                            {
                                if (float.IsNaN(fR) == true)
                                {
                                    fR = fLastGoodR;
                                    fX = fLastGoodX;
                                }
                                else
                                {
                                    fLastGoodR = fR;
                                    fLastGoodX = fX;
                                }
                                m_cxZ_TDR[k] = new Complex(fR, fX);
                            }
                            else
                            {
                                m_bIsConnected = false;
                                break;
                            }
                            m_Progress = (int)(100 * ((double)k / 513));
                            freq += freqStep;
                        }
                        else
                        {
                            m_cxZ_TDR[k] = new Complex(0, 0);
                            freq += freqStep;
                        }
                    } // for

                    // The transform runs only after a full, uninterrupted sweep. Otherwise
                    // m_Impulse and m_Step keep the previous results.
                    if ((m_bIsRunning == true) && (m_bIsConnected) && (m_bRunCaptureThread == true))
                    {
                        double[] x = new double[SARK_CDefs.NUM_FFT_POINTS];
                        double[] y = new double[SARK_CDefs.NUM_FFT_POINTS];

                        // Slots 0..512 of x and y are written here, so NUM_FFT_POINTS must be at
                        // least 513.
                        for (int k = 0; k < 513; k++)
                        {
                            Complex cxRho = SARK_CCalcs.Z2Rho(m_cxZ_TDR[k], m_cxZ0);
                            x[k] = cxRho.Real;
                            y[k] = cxRho.Imaginary;
                        }

                        // Scale the "zero" frequency data from the sweep to be zero.
                        // The real parts tend to be large compared to the magnitude
                        // of the TDR curve.
                        for( int i = 0; i < 1; i++ ) {
                            x[ i ] = x[ 1 ];
                            y[ i ] = y[ 1 ] * 0.2 * i;
                        }

                        // Slots N-1 down to N/2+1 take the complex conjugates of slots 1..N/2-1,
                        // while slots 0 and N/2 keep their own values. This Hermitian symmetry
                        // makes the inverse FFT output real, which is why only x is used
                        // afterwards.
                        for( int i = 1; i < SARK_CDefs.NUM_FFT_POINTS / 2; i++ ) {
                            x[SARK_CDefs.NUM_FFT_POINTS - i] = x[i];
                            y[SARK_CDefs.NUM_FFT_POINTS - i] = -y[i];
                        }

                        FFT2 fft2 = new FFT2();
                        fft2.init(SARK_CDefs.LOGN_FFT_POINTS /* 2^10 = 1024 */);
                        fft2.run(x, y, true /* true = inverse = TDR mode*/);

                        // Copy results into impulse array
                        for (int k = 0; k < SARK_CDefs.NUM_FFT_POINTS; k++)
                            m_Impulse[k] = x[k];

                        // Create TDR waveform
                        m_Step[0] = 0.0;
                        // The step response is the running sum of the impulse. The first 10
                        // samples and any sample under 0.02 in magnitude are zeroed first, so the
                        // sum stays flat where the impulse is small.
                        for (int k = 1; k < SARK_CDefs.NUM_FFT_POINTS; k++)
                        {
                            if (k < (10))
                                x[k] = 0;
                            if (Math.Abs(x[k]) < 0.02)
                                x[k] = 0;
                            m_Step[k] = x[k] + m_Step[k - 1];
                        }
                    }

                    if (m_bIsRunningSingle)
                        m_bIsRunning = false;
                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Method for displaying current status.
        /// </summary>
        private void UpdateLabelStatus()
        {
            string status;
            // Priority runs as follows: running first, then an open file for the current tab, then
            // stopped or disconnected. The TDR tab checks only the TDR file name, and every other
            // tab checks only the sweep file name.
            if (m_bIsConnected)
            {
                if (m_bIsRunning)
                    status = "SARK-110 Running";
                else
                    if ((m_sOpenFilenameCSV_TDR != null) && (m_SelectedTab == eSelectedTab.TAB_TDR))
                        status = "File";
                    else if ((m_sOpenFilenameCSV != null) && (m_SelectedTab != eSelectedTab.TAB_TDR))
                        status = "File";
                    else
                        status = "SARK-110 Stop";
            }
            else
            {
                if ((m_sOpenFilenameCSV_TDR != null) && (m_SelectedTab == eSelectedTab.TAB_TDR))
                    status = "File";
                else if ((m_sOpenFilenameCSV != null) && (m_SelectedTab != eSelectedTab.TAB_TDR))
                    status = "File";
                else
                    status = "SARK-110 Disconnected";
            }
            m_scalar_chart.SetTitle(status);
            m_polar_chart.SetTitle(status);
            m_tdr_chart.SetTitle(status);

            if (m_bIsConnected)
                toolStripStatusLabelConnect.Text = "Connected (" + m_szModelVariant + ")";
            else
                toolStripStatusLabelConnect.Text = "Disconnected";

            if (m_bIsRunning)
                toolStripStatusLabelRun.Text = "Running";
            else if ((m_sOpenFilenameCSV_TDR != null) && (m_SelectedTab == eSelectedTab.TAB_TDR))
                toolStripStatusLabelRun.Text = "File: " + m_sOpenFilenameCSV_TDR;
            else if ((m_sOpenFilenameCSV != null) && (m_SelectedTab != eSelectedTab.TAB_TDR))
                toolStripStatusLabelRun.Text = "File: " + m_sOpenFilenameCSV;
            else
                toolStripStatusLabelRun.Text = "Stop";
            // Only the add and subtract operations have their own text. Any other value shows "TL:
            // None".
            if (m_TL_data.tlop == TL_Parms_Data.TL_OP.TL_ADD)
                toolStripStatusLabelTL.Text = "TL: Add";
            else if (m_TL_data.tlop == TL_Parms_Data.TL_OP.TL_SUBSTRACT)
                toolStripStatusLabelTL.Text = "TL: Substract";
            else
                toolStripStatusLabelTL.Text = "TL: None";

            // Each known match-network value maps to a fixed numbered label. An unmatched value
            // shows "Net: None".
            if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LCHP)
                toolStripStatusLabelMatch.Text = "Net: 1. High Pass - Hi Lo";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_CLLP)
                toolStripStatusLabelMatch.Text = "Net: 2. Low Pass - Hi Lo";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LCLP)
                toolStripStatusLabelMatch.Text = "Net: 3. Low Pass - Lo Hi";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_CLHP)
                toolStripStatusLabelMatch.Text = "Net: 4. High Pass - Lo Hi";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HPPI)
                toolStripStatusLabelMatch.Text = "Net: 5. High Pass - PI";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LPPI)
                toolStripStatusLabelMatch.Text = "Net: 6. Low Pass - PI";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HPT)
                toolStripStatusLabelMatch.Text = "Net: 7. High Pass - T";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LPT)
                toolStripStatusLabelMatch.Text = "Net: 8. Low Pass - T";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HP1LL)
                toolStripStatusLabelMatch.Text = "Net: 9. High Pass LL - Hi Lo";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HP2LL)
                toolStripStatusLabelMatch.Text = "Net: 10. High Pass LL - Lo Hi";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LP1LL)
                toolStripStatusLabelMatch.Text = "Net: 11. Low Pass LL - Hi Lo";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LP2LL)
                toolStripStatusLabelMatch.Text = "Net: 12. Low Pass LL - Lo Hi";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP1LL)
                toolStripStatusLabelMatch.Text = "Net: 13. Band Pass LL - Hi Lo";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP2LL)
                toolStripStatusLabelMatch.Text = "Net: 14. Band Pass LL - Lo Hi";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP3LL)
                toolStripStatusLabelMatch.Text = "Net: 15. Band Pass LL - Hi Lo";
            else if (m_Match_Data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP4LL)
                toolStripStatusLabelMatch.Text = "Net: 16. Band Pass LL - Lo Hi";
            else
                toolStripStatusLabelMatch.Text = "Net: None";

            UpdateLabelNumPoints();

            // The progress bar is updated only while running, so after a stop it keeps the last
            // value it showed.
            if (m_bIsRunning)
                toolStripProgressBarCapture.Value = m_Progress;
        }

        /// <summary>
        /// Method for dealing with an event.
        /// </summary>
        private void SARK_Form_Resize(object sender, EventArgs e)
        {
            DisplayGroups();
        }

        /// <summary>
        /// Timer for updating the graph and labels.
        /// </summary>
        private void timerGraphRefresh_Tick(object sender, EventArgs e)
        {
            // All redraws are skipped while minimized. Otherwise the cursor text, status and three
            // charts are refreshed on every tick from the arrays the capture thread fills.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                return;

            UpdateCursorVal();
            UpdateLabelStatus();
            UpdateScalarChart();
            UpdatePolarChart();
            UpdateTDRChart();
        }

        /// <summary>
        /// Method for setting the left y axis.
        /// </summary>
        private void comboBoxLeftScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast straight to eMeasParam, which relies on the combo listing
            // the scale table in enum order.
            m_eLeftAxis = (SARK_CCalcs.eMeasParam)comboBoxLeftScale.SelectedIndex;
            m_scalar_chart.SetLeftScale(m_eLeftAxis, m_YAxisScale[(int)m_eLeftAxis].m_sLegend, m_YAxisScale[(int)m_eLeftAxis].m_fMin, m_YAxisScale[(int)m_eLeftAxis].m_fMax, m_YAxisScale[(int)m_eLeftAxis].m_isLog, m_YAxisScale[(int)m_eLeftAxis].m_isAuto);
            UpdateScalarChart();
        }

        /// <summary>
        /// Method for setting the right y axis.
        /// </summary>
        private void comboBoxRightScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_eRightAxis = (SARK_CCalcs.eMeasParam)comboBoxRightScale.SelectedIndex;
            m_scalar_chart.SetRightScale(m_eRightAxis, m_YAxisScale[(int)m_eRightAxis].m_sLegend, m_YAxisScale[(int)m_eRightAxis].m_fMin, m_YAxisScale[(int)m_eRightAxis].m_fMax, m_YAxisScale[(int)m_eRightAxis].m_isLog, m_YAxisScale[(int)m_eRightAxis].m_isAuto);
            UpdateScalarChart();
        }

        /// <summary>
        /// Run button handler. Initiates frequency scan.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            // Run does nothing without a device.
            if (m_bIsConnected == false)
                return;

            // Briefly clearing the run flag lets a sweep in progress stop at its next point check.
            // The outer capture loop then starts a fresh sweep with the new point count.
            m_bIsRunning = false;
            System.Threading.Thread.Sleep(50);
            m_bIsRunning = true;
            m_NumPointsCurrent = m_NumPointsParm;
            // The step is recomputed because the point count may have changed since the last range
            // edit.
            m_FreqStep = m_Span / m_NumPointsCurrent;

            // Clearing both file names makes the status show live data again.
            m_sOpenFilenameCSV = null;
            m_sOpenFilenameCSV_TDR = null;
            ResetGraph();
        }

        private void LaunchThread()
        {
            // Only one capture thread is kept. Any existing thread is told to stop and then
            // aborted before the replacement starts.
            if (m_CaptureThread != null)
            {
                m_bRunCaptureThread = false;
                System.Threading.Thread.Sleep(50);
                m_CaptureThread.Abort();
            }

            m_bRunCaptureThread = true;
            // The selected tab decides which loop runs: the TDR loop for the TDR tab, and the
            // frequency sweep loop for every other tab.
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                ThreadStart tsTDR = new ThreadStart(CaptureThreadfuncTDR);
                m_CaptureThread = new Thread(tsTDR);
            }
            else
            {
                ThreadStart ts = new ThreadStart(CaptureThreadfunc);
                m_CaptureThread = new Thread(ts);
            }
            m_CaptureThread.Start();
        }

        /// <summary>
        /// Stop button handler. Stops frequency scan.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // The capture loop sees this flag at its next point and ends the sweep.
            m_bIsRunning = false;
        }

        /// <summary>
        /// Connect button handler. Connects to SARK-110.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // A successful connect refreshes the device's frequency limits and model, which the
            // range handlers then use for validation.
            if (m_Sark110_USB.Connect())
            {
                m_bIsConnected = true;
                m_MaxFrequency = m_Sark110_USB.GetMaxFrequency;
                m_MinFrequency = m_Sark110_USB.GetMinFrequency;
                m_szModelVariant = m_Sark110_USB.GetModel;
            }
            else
            {
                m_bIsConnected = false;
            }
        }

        /// <summary>
        /// Disconnect button handler. Disconnects from SARK-110 .
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the device is released, so the capture loop stops issuing
            // reads at its next check.
            m_bIsConnected = false;
            m_Sark110_USB.Disconnect();
        }

        /// <summary>
        /// Handler sets single scan run.
        /// </summary>
        private void radioButtonSingle_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on any change of the button's Checked state, whether it was checked or
            // unchecked.
            m_bIsRunningSingle = true;
        }

        /// <summary>
        /// Handler sets continuous scan run.
        /// </summary>
        private void radioButtonContinuous_CheckedChanged(object sender, EventArgs e)
        {
            m_bIsRunningSingle = false;
        }

        /// <summary>
        /// Method for displaying program version/copyright.
        /// </summary>
        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            using (SARK_AboutBox aboutBox = new SARK_AboutBox())
            {
                aboutBox.ShowDialog();
            }
        }

        /// <summary>
        /// Method for quiting from menu.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handler for preset dropdown. Sets frequency range.
        /// </summary>
        private void comboBoxPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectedIndex = comboBoxPreset.SelectedIndex;
            // Writing -1 below re-enters this handler, and this check makes that second call
            // return at once.
            if (iSelectedIndex == -1)
                return;
            int iStartFreq = m_FreqPresets[iSelectedIndex].m_iStartFreq;
            int iStopFreq = m_FreqPresets[iSelectedIndex].m_iStopFreq;
            // The preset is clamped to the device range. If what is left is narrower than
            // SPAN_MIN, the preset is rejected with a beep.
            if (iStartFreq < m_MinFrequency)
                iStartFreq = m_MinFrequency;
            if (iStopFreq > m_MaxFrequency)
                iStopFreq = m_MaxFrequency;
            int nSpan;
            nSpan = iStopFreq - iStartFreq;
            if (nSpan < SARK_CDefs.SPAN_MIN)
            {
                comboBoxPreset.SelectedIndex = -1;
                SystemSounds.Beep.Play();
                return;
            }
            // The fields are set before the numeric boxes. Each box's ValueChanged handler then
            // finds its value equal to the field and returns early, so those handlers do not run
            // their own validation or ResetGraph.
            m_StartFreq = iStartFreq;
            m_StopFreq = iStopFreq;
            m_Span = nSpan;
            m_CenterFreq = (m_StartFreq + m_StopFreq) / 2;
            m_FreqStep = m_Span / m_NumPointsCurrent;
            numericUpDownStartFreq.Value = m_StartFreq;
            numericUpDownStopFreq.Value = m_StopFreq;
            numericUpDownCenterFreq.Value = m_CenterFreq;
            numericUpDownSpan.Value = m_Span;
            m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);
            // Clearing the selection lets the same preset be picked again later.
            comboBoxPreset.SelectedIndex = -1;
        }

        /// <summary>
        /// Numeric box for frequency range. Center frequency.
        /// </summary>
        private void numericUpDownCenterFreq_ValueChanged(object sender, EventArgs e)
        {
            int nCenterFreq = decimal.ToInt32(numericUpDownCenterFreq.Value);
            if (nCenterFreq == m_CenterFreq)
                return;
            // The center must sit more than 500 Hz inside the device range. Otherwise the box is
            // reverted to the old center.
            if ((nCenterFreq - 500 < m_MinFrequency) || (nCenterFreq + 500 > m_MaxFrequency))
            {
                numericUpDownCenterFreq.Value = m_CenterFreq;
                SystemSounds.Beep.Play();
                return;
            }
            // The span shrinks so both edges fit. For example, with a minimum of 100,000 Hz, a
            // span of 2,000,000 Hz and a new center of 600,000 Hz, the span becomes 1,000,000 Hz,
            // giving a start of 100,000 Hz and a stop of 1,100,000 Hz.
            if (nCenterFreq - m_Span / 2 < m_MinFrequency)
                m_Span = (nCenterFreq - m_MinFrequency) * 2;
            if (nCenterFreq + m_Span / 2 > m_MaxFrequency)
                m_Span = (m_MaxFrequency - nCenterFreq) * 2;
            m_CenterFreq = nCenterFreq;
            m_FreqStep = m_Span / m_NumPointsCurrent;
            // Halving uses integer division, so an odd span such as 1,000,001 gives start and stop
            // 1,000,000 apart.
            m_StartFreq = m_CenterFreq - m_Span / 2;
            m_StopFreq = m_CenterFreq + m_Span / 2;
            numericUpDownStartFreq.Value = m_StartFreq;
            numericUpDownStopFreq.Value = m_StopFreq;
            numericUpDownSpan.Value = m_Span;
            m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);

            m_sOpenFilenameCSV = null;
            m_sOpenFilenameCSV_TDR = null;
            ResetGraph();
        }

        /// <summary>
        /// Numeric box for frequency. Span.
        /// </summary>
        private void numericUpDownSpan_ValueChanged(object sender, EventArgs e)
        {
            int nSpan = decimal.ToInt32(numericUpDownSpan.Value);
            if (nSpan == m_Span)
                return;
            // The limits are tested against the current start and stop, while the new edges are
            // then placed around the unchanged center.
            if ((nSpan < SARK_CDefs.SPAN_MIN) || (m_StartFreq + nSpan > m_MaxFrequency) || (m_StopFreq - nSpan < m_MinFrequency))
            {
                numericUpDownSpan.Value = m_Span;
                SystemSounds.Beep.Play();
                return;
            }
            m_Span = nSpan;
            m_FreqStep = m_Span / m_NumPointsCurrent;
            // For example, a center of 10,000,000 Hz and a span of 2,000,000 Hz give a start of
            // 9,000,000 Hz and a stop of 11,000,000 Hz.
            m_StartFreq = m_CenterFreq - m_Span / 2;
            m_StopFreq = m_CenterFreq + m_Span / 2;
            numericUpDownStartFreq.Value = m_StartFreq;
            numericUpDownStopFreq.Value = m_StopFreq;
            numericUpDownCenterFreq.Value = m_CenterFreq;
            m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);

            m_sOpenFilenameCSV = null;
            m_sOpenFilenameCSV_TDR = null;
            ResetGraph();
        }

        /// <summary>
        /// Numeric box for frequency. Start.
        /// </summary>
        private void numericUpDownStartFreq_ValueChanged(object sender, EventArgs e)
        {
            int nStartFreq = decimal.ToInt32(numericUpDownStartFreq.Value);
            if (nStartFreq == m_StartFreq)
                return;
            // The start must be at or above the device minimum and at least SPAN_MIN below the
            // current stop. Otherwise the box reverts with a beep.
            if ((nStartFreq < m_MinFrequency) || (nStartFreq + SARK_CDefs.SPAN_MIN > m_StopFreq))
            {
                numericUpDownStartFreq.Value = m_StartFreq;
                SystemSounds.Beep.Play();
                return;
            }
            m_StartFreq = nStartFreq;
            m_Span = m_StopFreq - m_StartFreq;
            // Integer midpoint: a start of 1,000,000 Hz and a stop of 2,000,001 Hz give a center
            // of 1,500,000 Hz.
            m_CenterFreq = (m_StartFreq + m_StopFreq) / 2;
            m_FreqStep = m_Span / m_NumPointsCurrent;

            // The other boxes are written after the fields, so their handlers see matching values
            // and return without acting.
            numericUpDownStopFreq.Value = m_StopFreq;
            numericUpDownCenterFreq.Value = m_CenterFreq;
            numericUpDownSpan.Value = m_Span;

            m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);

            m_sOpenFilenameCSV = null;
            m_sOpenFilenameCSV_TDR = null;
            ResetGraph();
        }

        /// <summary>
        /// Numeric box for frequency. Stop.
        /// </summary>
        private void numericUpDownStopFreq_ValueChanged(object sender, EventArgs e)
        {
            int nStopFreq = decimal.ToInt32(numericUpDownStopFreq.Value);
            if (nStopFreq == m_StopFreq)
                return;
            // The stop frequency must stay within the device's range and at least 1000 Hz above
            // the start.
            if ((nStopFreq > m_MaxFrequency) || (m_StartFreq + SARK_CDefs.SPAN_MIN > nStopFreq))
            {
                numericUpDownStopFreq.Value = m_StopFreq;
                SystemSounds.Beep.Play();
                return;
            }
            // This reads back the same value already held in nStopFreq.
            m_StopFreq = decimal.ToInt32(numericUpDownStopFreq.Value);
            m_Span = m_StopFreq - m_StartFreq;
            m_CenterFreq = (m_StartFreq + m_StopFreq) / 2;
            m_FreqStep = m_Span / m_NumPointsCurrent;

            // As in the start handler, writing the boxes after the fields keeps their ValueChanged
            // handlers from acting again.
            numericUpDownStartFreq.Value = m_StartFreq;
            numericUpDownCenterFreq.Value = m_CenterFreq;
            numericUpDownSpan.Value = m_Span;

            m_scalar_chart.SetXAxis(m_StartFreq, m_StopFreq);

            m_sOpenFilenameCSV = null;
            m_sOpenFilenameCSV_TDR = null;
            ResetGraph();
        }

    }
}
