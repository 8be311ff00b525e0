/*
 * Keeps the scalar, polar and TDR chart views in step with the selected tab, the shared cursor
 * trackbar, the stats checkboxes and the four marker labels. m_SelectedTab decides which chart
 * each handler drives and which cursor state it uses: scalar and polar share m_iCursorPos and
 * m_bCursorEnabled, while TDR keeps m_iCursorTDRPos and m_bCursorTDREnabled. Each tab Enter
 * handler sets m_SelectedTab, moves the shared controls onto its page, lays them out with
 * DisplayGroups and calls LaunchThread. The Update*Chart methods redraw the active chart, then
 * rewrite the marker and min/max labels by turning frequencies or distances into data indexes.
 * ResetGraph fills the sample buffers with NaN, and the other methods read NaN as "no data yet".
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Deployment.Application;
using System.Numerics;

namespace SARK_Plots
{
    public partial class SARK_Form : Form
    {

        #region Checkbox and Radiogroup

        // Cursor enabled on/off
        private void checkBoxCursorEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The TDR tab keeps its own cursor flag and position, while scalar and polar share one
            // pair, so the branch picks which pair to change.
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                // A branch acts only when the checkbox and the stored flag disagree. The tab Enter
                // handlers set Checked from the stored flag after m_SelectedTab is set, so the
                // CheckedChanged they may raise changes nothing.
                if (checkBoxCursorEnabled.Checked == true && m_bCursorTDREnabled == false)
                {
                    m_bCursorTDREnabled = true;
                    labelCursor.Visible = true;
                    m_tdr_chart.UpdateCursor(m_bCursorTDREnabled, m_iCursorTDRPos);
                }
                else if (checkBoxCursorEnabled.Checked == false && m_bCursorTDREnabled == true)
                {
                    m_bCursorTDREnabled = false;
                    labelCursor.Visible = false;
                    m_tdr_chart.UpdateCursor(m_bCursorTDREnabled, m_iCursorTDRPos);
                }
            }
            else
            {
                if (checkBoxCursorEnabled.Checked == true && m_bCursorEnabled == false)
                {
                    m_bCursorEnabled = true;
                    labelCursor.Visible = true;
                    // Scalar and polar share the cursor, so both charts are updated even though
                    // only one of them is visible.
                    m_polar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                    m_scalar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                }
                else if (checkBoxCursorEnabled.Checked == false && m_bCursorEnabled == true)
                {
                    m_bCursorEnabled = false;
                    labelCursor.Visible = false;
                    m_polar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                    m_scalar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                }
            }
        }

        #endregion

        #region TrackBar
        /// <summary>
        /// The trackbar value is a data index: a sweep point index on scalar and polar, an FFT bin
        /// on TDR.
        /// </summary>
        private void trackBarCursor_Scroll(object sender, EventArgs e)
        {
            if (m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                m_iCursorTDRPos = trackBarCursor.Value;
                m_tdr_chart.UpdateCursor(m_bCursorTDREnabled, m_iCursorTDRPos);
            }
            else
            {
                m_iCursorPos = trackBarCursor.Value;
                m_polar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
                m_scalar_chart.UpdateCursor(m_bCursorEnabled, m_iCursorPos);
            }
        }

        // Update cursor index and label from graph position
        private void chartScalar_CursorPositionChanging(object sender, CursorEventArgs e)
        {
            // The chart reports the cursor as an X-axis frequency, which is turned back into a
            // point index. With a 1,000,000 Hz start and a 100,000 Hz step, a cursor at 1,250,000
            // Hz gives 2.5, cut to index 2.
            double fFreq = e.NewPosition;
            fFreq -= m_StartFreq;
            m_iCursorPos = (int)(fFreq / m_FreqStep);
            // Setting Value in code does not raise the trackbar's Scroll event, so UpdateCursor is
            // not called again here.
            trackBarCursor.Value = m_iCursorPos;
        }

        /// <summary>
        /// The final position is handled the same way as a position during a drag.
        /// </summary>
        private void chartScalar_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            chartScalar_CursorPositionChanging(sender, e);
        }

        private void chartTDR_CursorPositionChanging(object sender, CursorEventArgs e)
        {
            double distance = e.NewPosition;
            double DistStep;

            // Distance per FFT bin is the distance span from 0 Hz to FREQ_MAX divided by the bin
            // count. For example, a 100 m span over 1000 bins gives 0.1 m, so a cursor at 25.37 m
            // lands in bin 253 once the 0 Hz offset is removed.
            DistStep = (m_tdr_chart.Freq2Distance(SARK_CDefs.FREQ_MAX) - m_tdr_chart.Freq2Distance(0)) / SARK_CDefs.NUM_FFT_POINTS;
            distance -= m_tdr_chart.Freq2Distance(0);
            m_iCursorTDRPos = (int)(distance / DistStep);
            trackBarCursor.Value = m_iCursorTDRPos;
        }

        private void chartTDR_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            chartTDR_CursorPositionChanging(sender, e);
        }
        #endregion

        #region Menu Events

        private void toolStripMenuItemScales_Click(object sender, EventArgs e)
        {
            // The dialog gets this form. On OK the new limits are read back from m_YAxisScaleTDR
            // or m_YAxisScale and pushed to the active chart. On Cancel nothing is rescaled.
            using (SARK_ScaleForm dlg = new SARK_ScaleForm(this))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (m_SelectedTab == eSelectedTab.TAB_TDR)
                    {
                        // TDR scale entry 0 drives the impulse (left) axis and entry 1 drives the
                        // step (right) axis, matching the "Impulse" and "Step" group titles set on
                        // the TDR tab.
                        m_tdr_chart.SetImpulseScale(m_YAxisScaleTDR[0].m_fMin, m_YAxisScaleTDR[0].m_fMax, m_YAxisScaleTDR[0].m_isLog, m_YAxisScaleTDR[0].m_isAuto);
                        m_tdr_chart.SetStepScale(m_YAxisScaleTDR[1].m_fMin, m_YAxisScaleTDR[1].m_fMax, m_YAxisScaleTDR[1].m_isLog, m_YAxisScaleTDR[1].m_isAuto);
                        UpdateTDRChart();
                    }
                    else
                    {
                        // m_YAxisScale is indexed by the eMeasParam value of the chosen axis, so
                        // each parameter keeps its own legend, range, log and auto settings.
                        m_scalar_chart.SetLeftScale(m_eLeftAxis, m_YAxisScale[(int)m_eLeftAxis].m_sLegend, m_YAxisScale[(int)m_eLeftAxis].m_fMin, m_YAxisScale[(int)m_eLeftAxis].m_fMax, m_YAxisScale[(int)m_eLeftAxis].m_isLog, m_YAxisScale[(int)m_eLeftAxis].m_isAuto);
                        m_scalar_chart.SetRightScale(m_eRightAxis, m_YAxisScale[(int)m_eRightAxis].m_sLegend, m_YAxisScale[(int)m_eRightAxis].m_fMin, m_YAxisScale[(int)m_eRightAxis].m_fMax, m_YAxisScale[(int)m_eRightAxis].m_isLog, m_YAxisScale[(int)m_eRightAxis].m_isAuto);
                        UpdateScalarChart();
                    }
                }
            }
        }

        /// <summary>
        /// The Scales button reuses the menu handler, so both paths behave the same.
        /// </summary>
        private void buttonScales_Click(object sender, EventArgs e)
        {
            toolStripMenuItemScales_Click(sender, e);
        }
        
        private void toolStripMenuItemParameters_Click(object sender, EventArgs e)
        {
            using (SARK_Params dlg = new SARK_Params(this))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Presets are read again from the file and the combo is rebuilt, so combo item
                    // i matches m_FreqPresets[i].
                    ReadFilePresets(m_szPresetsFile);
                    comboBoxPreset.Items.Clear();
                    for (int i = 0; i < m_FreqPresets.GetLength(0); i++)
                    {
                        comboBoxPreset.Items.Add(m_FreqPresets[i].m_sLegend);
                    }

                    // A new point count takes effect at once only while running, and the frequency
                    // step is recomputed from the span; e.g. a 10,000,000 Hz span over 100 points
                    // gives a 100,000 Hz step. Both are int, so the step is truncated.
                    if (m_bIsRunning)
                    {
                        m_NumPointsCurrent = m_NumPointsParm;
                        m_FreqStep = m_Span / m_NumPointsCurrent;
                    }

                    // The cursor range follows the active tab: FFT bins for TDR, sweep points
                    // otherwise.
                    if (m_SelectedTab == eSelectedTab.TAB_TDR)
                    {
                        trackBarCursor.Maximum = SARK_CDefs.NUM_FFT_POINTS;
                    }
                    else
                    {
                        trackBarCursor.Maximum = m_NumPointsCurrent;
                    }

                    // Labels are refreshed and all three charts are repainted, not just the
                    // visible one, since the parameters apply to every view.
                    UpdateLabelZ0();
                    UpdateLabelVf();

                    m_polar_chart.Refresh();
                    m_scalar_chart.Refresh();
                    m_tdr_chart.Refresh();
                }
            }
        }

        // Reset all datas and graphs
        private void ResetGraph()
        {
            // isRun saves the running flag so it can be restored after the buffers are cleared.
            bool isRun;

            if (m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                isRun = m_bIsRunning;
                // A NaN in element 0 is taken to mean the TDR buffers are already cleared, so
                // nothing is done and the chart is not reset again.
                if (double.IsNaN(m_cxZ_TDR[0].Real))
                {
                    return;
                }
                // Running is set false while the buffers are overwritten with NaN, giving the
                // acquisition loop about 50 ms to pause first, and restored afterwards.
                m_bIsRunning = false;
                Thread.Sleep(50);

                // The complex TDR impedance, step and impulse buffers all share the NUM_FFT_POINTS
                // index range used by the TDR cursor.
                for (int i = 0; i < SARK_CDefs.NUM_FFT_POINTS; i++)
                {
                    m_cxZ_TDR[i] = Double.NaN;
                    m_Step[i] = Double.NaN;
                    m_Impulse[i] = Double.NaN;
                }
                m_bIsRunning = isRun;

                // The chart is reset only after the data is cleared and running is restored.
                m_tdr_chart.Reset();
            }
            else
            {
                isRun = m_bIsRunning;
                // Same early exit for the sweep data: NaN in the first impedance point means
                // nothing is left to clear.
                if (double.IsNaN(m_cxZ[0].Real))
                {
                    return;
                }
                m_bIsRunning = false;
                Thread.Sleep(50);

                // Both the impedance and S21 sweeps are cleared, since the polar and scalar charts
                // read from them.
                for (int i = 0; i <= SARK_CDefs.MAX_DATA_POINTS; i++)
                {
                    m_cxZ[i] = Double.NaN;
                    m_cxS21[i] = Double.NaN;
                }
                m_bIsRunning = isRun;

                m_polar_chart.Reset();
                m_scalar_chart.Reset();
            }
        }

        // Scalar page
        private void tabScalar_Enter(object sender, EventArgs e)
        {
            // m_SelectedTab is set before the checkbox assignments below. Their CheckedChanged
            // handlers use it to pick the chart, so setting it later would write these values into
            // the previous tab's chart.
            m_SelectedTab = SARK_Form.eSelectedTab.TAB_SCALAR;
            toolStripMenuItemScalar.Checked = true;
            toolStripMenuItemPolar.Checked = false;
            toolStripMenuItemTDR.Checked = false;

            // Controls shared by the tabs are moved by reparenting, because a control has only one
            // parent.
            groupBoxRun.Parent = tabScalar;

            trackBarCursor.Maximum = m_NumPointsCurrent;
            // The cursor is clamped to the new maximum before trackBarCursor.Value is assigned
            // below, because a Value above Maximum is rejected by the trackbar.
            if (m_iCursorPos > m_NumPointsCurrent)
            {
                m_iCursorPos = m_NumPointsCurrent;
            }

            buttonSnapshot.Parent = tabScalar;
            buttonSnapshot.BringToFront();

            buttonReset.Parent = tabScalar;
            buttonReset.BringToFront();

            buttonScales.Parent = tabScalar;
            buttonScales.BringToFront();

            // The stats checkboxes show this chart's stored min/max flags. Their handlers write
            // the same values back, which changes nothing.
            checkBoxMinLeft.Checked = m_scalar_chart.IsMinLeft;
            checkBoxMaxLeft.Checked = m_scalar_chart.IsMaxLeft;
            checkBoxMinRight.Checked = m_scalar_chart.IsMinRight;
            checkBoxMaxRight.Checked = m_scalar_chart.IsMaxRight;

            // The axis selector combos are shown only here, and hidden on TDR, whose axes are
            // fixed to impulse and step.
            comboBoxLeftScale.Visible = true;
            comboBoxRightScale.Visible = true;

            groupBoxLeftY.Text = "Left Y";
            groupBoxRightY.Text = "Right Y";

            groupBoxLeftY.Parent = tabScalar;
            groupBoxRightY.Parent = tabScalar;
            groupBoxComm.Parent = tabScalar;
            groupBoxFrequency.Parent = tabScalar;
            groupBoxCursor.Parent = tabScalar;
            statusStripMain.Parent = tabScalar;
            chartScalar.Parent = tabScalar;
            labelCursor.Parent = groupBoxCursor;
            labelCursor.BringToFront();

            groupBoxMarkers.Parent = tabScalar;

            // Exactly one chart wrapper is marked active at a time.
            this.m_scalar_chart.IsActive = true;
            this.m_polar_chart.IsActive = false;
            this.m_tdr_chart.IsActive = false;
            checkBoxCursorEnabled.Checked = this.m_bCursorEnabled;
            trackBarCursor.Value = this.m_iCursorPos;

            // Layout runs after the controls have been moved, then LaunchThread is called.
            DisplayGroups();
            LaunchThread();
        }

        // Polar page
        private void tabSmithChart_Enter(object sender, EventArgs e)
        {
            // The polar page does not take the Y-axis groups or the Scales button, so its stats
            // and scale controls are not shown here.
            m_SelectedTab = SARK_Form.eSelectedTab.TAB_POLAR;
            groupBoxRun.Parent = tabPolarChart;
            toolStripMenuItemScalar.Checked = false;
            toolStripMenuItemPolar.Checked = true;
            toolStripMenuItemTDR.Checked = false;

            // Polar uses the same sweep point range and cursor position as scalar.
            trackBarCursor.Maximum = m_NumPointsCurrent;

            if (m_iCursorPos > m_NumPointsCurrent)
            {
                m_iCursorPos = m_NumPointsCurrent;
            }

            buttonSnapshot.Parent = tabPolarChart;
            buttonSnapshot.BringToFront();

            buttonReset.Parent = tabPolarChart;
            buttonReset.BringToFront();

            groupBoxComm.Parent = tabPolarChart;
            groupBoxFrequency.Parent = tabPolarChart;
            groupBoxCursor.Parent = tabPolarChart;
            labelCursor.Parent = groupBoxCursor;
            labelCursor.BringToFront();
            statusStripMain.Parent = tabPolarChart;
            chartPolar.Parent = tabPolarChart;

            groupBoxMarkers.Parent = tabPolarChart;
            // The markers group is brought to the front because DisplayGroups places it inside the
            // polar chart's area.
            groupBoxMarkers.BringToFront();

            this.m_scalar_chart.IsActive = false;
            this.m_polar_chart.IsActive = true;
            this.m_tdr_chart.IsActive = false;
            checkBoxCursorEnabled.Checked = this.m_bCursorEnabled;
            trackBarCursor.Value = this.m_iCursorPos;

            DisplayGroups();
            LaunchThread();
        }

        // TDR page
        private void tabTDR_Enter(object sender, EventArgs e)
        {
            // TDR clamps and restores its own cursor position against the FFT bin count instead of
            // the sweep point count.
            m_SelectedTab = eSelectedTab.TAB_TDR;
            this.groupBoxRun.Parent = tabTDR;
            toolStripMenuItemScalar.Checked = false;
            toolStripMenuItemPolar.Checked = false;
            toolStripMenuItemTDR.Checked = true;

            trackBarCursor.Maximum = SARK_CDefs.NUM_FFT_POINTS;

            if (m_iCursorTDRPos > SARK_CDefs.NUM_FFT_POINTS)
            {
                m_iCursorTDRPos = SARK_CDefs.NUM_FFT_POINTS;
            }

            buttonSnapshot.Parent = tabTDR;
            buttonSnapshot.BringToFront();

            buttonReset.Parent = tabTDR;
            buttonReset.BringToFront();

            buttonScales.Parent = tabTDR;
            buttonScales.BringToFront();

            // As on the scalar tab, the checkboxes show the TDR chart's stored flags. The handlers
            // route them back to m_tdr_chart because m_SelectedTab is already TAB_TDR.
            checkBoxMinLeft.Checked = m_tdr_chart.IsMinLeft;
            checkBoxMaxLeft.Checked = m_tdr_chart.IsMaxLeft;
            checkBoxMinRight.Checked = m_tdr_chart.IsMinRight;
            checkBoxMaxRight.Checked = m_tdr_chart.IsMaxRight;

            comboBoxLeftScale.Visible = false;
            comboBoxRightScale.Visible = false;

            // The left group carries impulse statistics and the right group carries step
            // statistics, matching m_YAxisScaleTDR entries 0 and 1.
            groupBoxLeftY.Text = "Impulse";
            groupBoxRightY.Text = "Step";

            groupBoxLeftY.Parent = tabTDR;
            groupBoxRightY.Parent = tabTDR;
            groupBoxMarkers.Parent = tabTDR;
            groupBoxMarkers.BringToFront();
            groupBoxComm.Parent = tabTDR;
            groupBoxCursor.Parent = tabTDR;
            statusStripMain.Parent = tabTDR;

            this.m_scalar_chart.IsActive = false;
            this.m_polar_chart.IsActive = false;
            this.m_tdr_chart.IsActive = true;
            checkBoxCursorEnabled.Checked = m_bCursorTDREnabled;

            this.labelCursor.Parent = groupBoxCursor;
            this.labelCursor.BringToFront();
            trackBarCursor.Value = m_iCursorTDRPos;

            DisplayGroups();
            LaunchThread();
        }

        /// <summary>
        /// Sizes every chart and group from the form size. It is called after a tab switch so the
        /// newly moved controls are placed.
        /// </summary>
        private void DisplayGroups()
        {
            // Skipped while minimized, when Width and Height do not describe the visible layout.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            // The tab control fills the form minus fixed margins, and each chart starts 5 px right
            // of the comm group. For example, a 1200 px form with groupBoxComm.Right at 200 gives
            // a 1186 px tab and a chart 205 px from the left, 971 px wide.
            tabMain.Width = Width - 14;
            tabMain.Height = Height - (tabMain.Top + statusStripMain.Height + 14);

            chartPolar.Left = groupBoxComm.Right + 5;
            chartPolar.Top = 7;
            chartPolar.Width = tabMain.Width - chartPolar.Left - 10;
            chartPolar.Height = tabMain.Height - (chartPolar.Top + 65);

            chartScalar.Left = groupBoxComm.Right + 5;
            chartScalar.Top = 7;
            chartScalar.Width = tabMain.Width - chartScalar.Left - 10;
            // The scalar and TDR charts leave room for the Y groups below them; the polar chart
            // uses the full height.
            chartScalar.Height = tabMain.Height - (groupBoxLeftY.Height + chartScalar.Top + 65);

            chartTDR.Left = groupBoxComm.Right + 5;
            chartTDR.Top = 7;
            chartTDR.Width = tabMain.Width - chartTDR.Left - 10;
            chartTDR.Height = tabMain.Height - (groupBoxLeftY.Height + chartTDR.Top + 65);

            // The Y groups are placed under chartScalar even on the TDR tab. This works because
            // chartTDR uses the same top and height formula, so both charts end at the same
            // bottom.
            groupBoxLeftY.Top = chartScalar.Bottom + 1;
            groupBoxRightY.Top = chartScalar.Bottom + 1;
            groupBoxRightY.Left = chartScalar.Right - groupBoxRightY.Width - 5;

            if (m_SelectedTab == eSelectedTab.TAB_SCALAR || m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                groupBoxMarkers.Top = chartScalar.Bottom + 1;
                // The markers box is centred between the centres of the two Y groups. With centres
                // at 355 and 1050 the midpoint is 702, and a 200 px wide box starts at 602. All
                // arithmetic is integer.
                groupBoxMarkers.Left = ((groupBoxLeftY.Left + groupBoxLeftY.Width / 2) + (groupBoxRightY.Left + groupBoxRightY.Width / 2)) / 2 - groupBoxMarkers.Width / 2;
            }
            else if (m_SelectedTab == eSelectedTab.TAB_POLAR)
            {
                // On polar, the markers sit inside the chart's bottom-right corner, inset by 20
                // px.
                groupBoxMarkers.Top = chartPolar.Top + chartPolar.Height - groupBoxMarkers.Height - 20;
                groupBoxMarkers.Left = chartPolar.Left + chartPolar.Width - groupBoxMarkers.Width - 20;
            }

            buttonScales.Left = Width - 150;
        }

        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            SaveProperties();
        }

        /// <summary>
        /// These menu items only switch the tab page; the check marks and chart state are set in
        /// the tab Enter handlers.
        /// </summary>
        private void toolStripMenuItemScalar_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabScalar;
        }

        private void toolStripMenuItemPolar_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabPolarChart;
        }

        private void toolStripMenuItemTDR_Click(object sender, EventArgs e)
        {
            tabMain.SelectedTab = tabTDR;
        }

        private void toolStripMenuItemSubstractTxLine_Click(object sender, EventArgs e)
        {
            // Modal dialog given this form; its result is not used here.
            using (SARK_FormAddSubTL dlg = new SARK_FormAddSubTL(this))
            {
                dlg.ShowDialog();
            }
        }

        private void toolStripMenuItemMeasTxParam_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not implemented");
        }

        private void toolStripMenuItemDevice_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not implemented");
        }

        private void toolStripMenuItemCalInstrument_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not implemented");
        }

        private void toolStripMenuItemCalOSL_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not implemented");
        }

        private void toolStripMenuItemCalDet_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not implemented");
        }

        #endregion

        #region Marker Display
        private void toolStripMenuItemMarkerTrack_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not implemented");
        }
        #endregion

        #region Stats

        /// <summary>
        /// The stats checkboxes act only on the scalar and TDR charts, whose pages host the Y
        /// groups; on polar they change nothing.
        /// </summary>
        private void checkBoxMaxLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SelectedTab == SARK_Form.eSelectedTab.TAB_SCALAR)
            {
                m_scalar_chart.IsMaxLeft = checkBoxMaxLeft.Checked;
            }
            else if (this.m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                this.m_tdr_chart.IsMaxLeft = checkBoxMaxLeft.Checked;
            }
        }

        private void checkBoxMinLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SelectedTab == SARK_Form.eSelectedTab.TAB_SCALAR)
            {
                m_scalar_chart.IsMinLeft = checkBoxMinLeft.Checked;
            }
            else if (this.m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                this.m_tdr_chart.IsMinLeft = checkBoxMinLeft.Checked;
            }
        }

        private void checkBoxMaxRight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SelectedTab == SARK_Form.eSelectedTab.TAB_SCALAR)
            {
                m_scalar_chart.IsMaxRight = checkBoxMaxRight.Checked;
            }
            else if (this.m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                this.m_tdr_chart.IsMaxRight = checkBoxMaxRight.Checked;
            }
        }

        private void checkBoxMinRight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SelectedTab == SARK_Form.eSelectedTab.TAB_SCALAR)
            {
                m_scalar_chart.IsMinRight = checkBoxMinRight.Checked;
            }
            else if (this.m_SelectedTab == eSelectedTab.TAB_TDR)
            {
                this.m_tdr_chart.IsMinRight = checkBoxMinRight.Checked;
            }
        }

        private void UpdateMarkerData(int numMarker, int iMarkerFreq, Label label)
        {
            // The label is reset to its "Mn:" prefix first, so every early return leaves just the
            // prefix.
            label.Text = "M" + numMarker.ToString() + ":";

            // A frequency of 0 marks an unused marker slot, the same value ScalarChart_MouseDown
            // checks when it assigns a free slot.
            if (iMarkerFreq == 0)
            {
                return;
            }

            if (iMarkerFreq < m_StartFreq || iMarkerFreq > m_StopFreq)
            {
                return;
            }

            // Integer division turns the frequency back into a sweep index. With a 1,000,000 Hz
            // start and a 100,000 Hz step, a marker at 1,300,000 Hz gives index 3.
            int index = (iMarkerFreq - m_StartFreq) / m_FreqStep;

            double Rho, Angle, AngleRad, Rho_i, Rho_q;
            Complex measure = GetMeasPoint(index).cxZ;
            // A NaN point has no measurement yet, for example after ResetGraph, so only the prefix
            // is shown.
            if (double.IsNaN(measure.Real))
            {
                return;
            }

            label.Text += iMarkerFreq.ToString("n0") + " Hz\n";
            // The scalar view lists the values plotted on the left and right axes under their
            // legends, skipping an axis set to PARAM_NONE.
            if (m_SelectedTab == eSelectedTab.TAB_SCALAR)
            {
                if (m_eLeftAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                {
                    label.Text += m_YAxisScale[(int)m_eLeftAxis].m_sLegend + ": ";
                    label.Text += SARK_CCalcs.GetParmVal(m_eLeftAxis, GetMeasPoint(index), this.m_cxZ0, iMarkerFreq).ToString("f2");
                    label.Text += "\n";
                }
                if (m_eRightAxis != SARK_CCalcs.eMeasParam.PARAM_NONE)
                {
                    label.Text += m_YAxisScale[(int)m_eRightAxis].m_sLegend + ": ";
                    label.Text += SARK_CCalcs.GetParmVal(m_eRightAxis, GetMeasPoint(index), this.m_cxZ0, iMarkerFreq).ToString("f2");
                    label.Text += "\n";
                }
            }
            else
            {
                // The polar view shows series impedance as R ± jX. The sign is written as text and
                // the magnitude printed, so a reactance of -3 shows as "-j 3.00" rather than "+j
                // -3.00".
                label.Text += "Z: " + SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RS, GetMeasPoint(index), this.m_cxZ0, iMarkerFreq).ToString("f2");
                if (SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_XS, GetMeasPoint(index), this.m_cxZ0, iMarkerFreq) < 0)
                {
                    label.Text += " -j ";
                }
                else
                {
                    label.Text += " +j ";
                }
                label.Text += Math.Abs(SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_XS, GetMeasPoint(index), this.m_cxZ0, iMarkerFreq)).ToString("f2") + "\n";
                Rho = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_MAG, GetMeasPoint(index), m_cxZ0, iMarkerFreq);
                Angle = SARK_CCalcs.GetParmVal(SARK_CCalcs.eMeasParam.PARAM_RHO_ANGLE, GetMeasPoint(index), m_cxZ0, iMarkerFreq);
                // The reflection coefficient comes as magnitude and angle in degrees and is turned
                // into real and imaginary parts. For example, magnitude 0.5 at 90° gives "0.00 +j
                // 0.50".
                AngleRad = Angle * (Math.PI / 180);
                Rho_i = Rho * Math.Cos(AngleRad);
                Rho_q = Rho * Math.Sin(AngleRad);
                label.Text += "Rho: " + Rho_i.ToString("f2");
                if (Rho_q < 0)
                {
                    label.Text += " -j ";
                }
                else
                {
                    label.Text += " +j ";
                }

                label.Text += Math.Abs(Rho_q).ToString("f2");
            }
        }

        /// <summary>
        /// Redraws TDR data and labels, but only while the TDR tab is selected.
        /// </summary>
        private void UpdateTDRChart()
        {
            if (m_SelectedTab != eSelectedTab.TAB_TDR)
            {
                return;
            }
            m_tdr_chart.UpdateData();

            // TDR markers are distances in meters (m_fMarkersTDR), not frequencies, so they use
            // their own label routine.
            UpdateMarkerTDRData(1, m_fMarkersTDR[0], labelMarker1);
            UpdateMarkerTDRData(2, m_fMarkersTDR[1], labelMarker2);
            UpdateMarkerTDRData(3, m_fMarkersTDR[2], labelMarker3);
            UpdateMarkerTDRData(4, m_fMarkersTDR[3], labelMarker4);

            // A NaN statistic means the chart has no value, so the label is blanked. The distance
            // is printed as the chart gives it; only the unit word follows m_bUnitsFeet.
            if (!double.IsNaN(m_tdr_chart.MaxLeft.val))
            {
                if (m_bUnitsFeet == true)
                {
                    labelMaxLeft.Text = m_tdr_chart.MaxLeft.distance.ToString("f1") + " feet " + m_tdr_chart.MaxLeft.val.ToString("f3");
                }
                else
                {
                    labelMaxLeft.Text = m_tdr_chart.MaxLeft.distance.ToString("f1") + " meters " + m_tdr_chart.MaxLeft.val.ToString("f3");
                }
            }
            else
            {
                labelMaxLeft.Text = "";
            }

            if (!double.IsNaN(m_tdr_chart.MinLeft.val))
            {
                if (m_bUnitsFeet == true)
                {
                    labelMinLeft.Text = m_tdr_chart.MinLeft.distance.ToString("f1") + " feet " + m_tdr_chart.MinLeft.val.ToString("f3");
                }
                else
                {
                    labelMinLeft.Text = m_tdr_chart.MinLeft.distance.ToString("f1") + " meters " + m_tdr_chart.MinLeft.val.ToString("f3");
                }
            }
            else
            {
                labelMinLeft.Text = "";
            }
 
            if (!double.IsNaN(m_tdr_chart.MaxRight.val))
            {
                if (m_bUnitsFeet == true)
                {
                    labelMaxRight.Text = m_tdr_chart.MaxRight.distance.ToString("f1") + " feet " + m_tdr_chart.MaxRight.val.ToString("f3");
                }
                else
                {
                    labelMaxRight.Text = m_tdr_chart.MaxRight.distance.ToString("f1") + " meters " + m_tdr_chart.MaxRight.val.ToString("f3");
                }
            }
            else
            {
                labelMaxRight.Text = "";
            }

            if (!double.IsNaN(m_tdr_chart.MinRight.val))
            {
                if (m_bUnitsFeet == true)
                {
                    labelMinRight.Text = m_tdr_chart.MinRight.distance.ToString("f1") + " feet " + m_tdr_chart.MinRight.val.ToString("f3");
                }
                else
                {
                    labelMinRight.Text = m_tdr_chart.MinRight.distance.ToString("f1") + " meters " + m_tdr_chart.MinRight.val.ToString("f3");
                }
            }
            else
            {
                labelMinRight.Text = "";
            }          
        }

        private void UpdatePolarChart()
        {
            // Polar shows marker labels only; it has no min/max labels.
            if (m_SelectedTab != eSelectedTab.TAB_POLAR)
                return;

            m_polar_chart.UpdateData();
            
            // First marker
            UpdateMarkerData(1, m_iMarkers[0], labelMarker1);
            UpdateMarkerData(2, m_iMarkers[1], labelMarker2);
            UpdateMarkerData(3, m_iMarkers[2], labelMarker3);
            UpdateMarkerData(4, m_iMarkers[3], labelMarker4);
        }

        private void UpdateScalarChart()
        {
            // Runs only on the scalar tab; otherwise the chart and labels are left as they are.
            if (m_SelectedTab != eSelectedTab.TAB_SCALAR)
                return;

            m_scalar_chart.UpdateData();

            // First marker
            UpdateMarkerData(1, m_iMarkers[0], labelMarker1);
            UpdateMarkerData(2, m_iMarkers[1], labelMarker2);
            UpdateMarkerData(3, m_iMarkers[2], labelMarker3);
            UpdateMarkerData(4, m_iMarkers[3], labelMarker4);

            // Display max/min if data available
            if (!double.IsNaN(m_scalar_chart.MaxLeft.val))
            {
                // Scalar statistics are reported at a frequency with two decimals, while TDR uses
                // a distance with three.
                labelMaxLeft.Text = m_scalar_chart.MaxLeft.freq.ToString("n0") + " Hz " + m_scalar_chart.MaxLeft.val.ToString("f2");
            }
            else
            {
                labelMaxLeft.Text = "";
            }
            if (!double.IsNaN(m_scalar_chart.MinLeft.val))
            {
                labelMinLeft.Text = m_scalar_chart.MinLeft.freq.ToString("n0") + " Hz " + m_scalar_chart.MinLeft.val.ToString("f2");
            }
            else
            {
                labelMinLeft.Text = "";
            }

            if (!double.IsNaN(m_scalar_chart.MaxRight.val))
            {
                labelMaxRight.Text = m_scalar_chart.MaxRight.freq.ToString("n0") + " Hz " + m_scalar_chart.MaxRight.val.ToString("f2");
            }
            else
            {
                labelMaxRight.Text = "";
            }

            if (!double.IsNaN(m_scalar_chart.MinRight.val))
            {
                labelMinRight.Text = m_scalar_chart.MinRight.freq.ToString("n0") + " Hz " + m_scalar_chart.MinRight.val.ToString("f2");
            }
            else
            {
                labelMinRight.Text = "";
            }
        }

        /// <summary>
        /// Fills a TDR marker label with the marker's distance, then the impulse and step values at
        /// the matching FFT bin.
        /// </summary>
        private void UpdateMarkerTDRData(int numMarker, double markerDistance, Label label)
        {
            int iNumStep;

            label.Text = "M" + numMarker.ToString() + ":";

            // A distance of 0 marks an unused TDR marker slot.
            if (markerDistance == 0)
            {
                return;
            }

            // Get Index in datas
            double DistStep = (m_tdr_chart.Freq2Distance(SARK_CDefs.FREQ_MAX) - m_tdr_chart.Freq2Distance(0)) / SARK_CDefs.NUM_FFT_POINTS;
            if (m_bUnitsFeet == true)
            {
                // Marker distances are stored in meters and converted to feet for display only; 10
                // m shows as 32.8 feet. The step is in feet here, so it is scaled to meters.
                label.Text += (markerDistance * SARK_CDefs.METER2FEET).ToString("f1") + " feet\n";
                DistStep *= SARK_CDefs.FEET2METER;
            }
            else
            {
                label.Text += markerDistance.ToString("f1") + " meters\n";
            }
            // The distance at 0 Hz is removed and the rest is divided by the per-bin step. With a
            // 0.1 m step and no offset, a 10 m marker maps to bin 100.
            iNumStep = (int)((markerDistance - m_tdr_chart.Freq2Distance(0)) / DistStep);

            // Outside the TDR span, or NaN (the slot has no TDR data yet), only the distance is
            // shown.
            if (iNumStep < 0 || iNumStep >= m_Impulse.Length || double.IsNaN(m_Impulse[iNumStep]))
            {
                return;
            }
            // Impulse and step are read at the same bin, since both buffers share the FFT index
            // range.
            label.Text += "Impulse: " + m_Impulse[iNumStep].ToString("f3") + "\n";
            label.Text += "Step: " + m_Step[iNumStep].ToString("f3");
        }

        #endregion

        #region Chart painting
        

        /// <summary>
        /// The paint handlers pass the chart events to the matching chart wrapper, which does the
        /// custom drawing.
        /// </summary>
        private void ScalarChart_PostPaint(object sender, ChartPaintEventArgs e)
        {
            m_scalar_chart.PostPaintEvent(sender, e);
        }

        // Polar chart
        private void PolarChart_PrePaint(object sender, ChartPaintEventArgs e)
        {
            // Only the polar chart takes a pre-paint pass as well as a post-paint pass.
            m_polar_chart.PrePaintEvent(sender, e);
        }

        private void PolarChart_PostPaint(object sender, ChartPaintEventArgs e)
        {
            m_polar_chart.PostPaintEvent(sender, e);
            
        }

        private void TDRChart_PostPaint(object sender, ChartPaintEventArgs e)
        {
            this.m_tdr_chart.PostPaintEvent(sender, e);
        }

        #endregion

        #region MouseEvent
        private void ScalarChart_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click places a marker.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

           // The click must hit a data point; clicks elsewhere on the chart are ignored.
           HitTestResult result = chartScalar.HitTest(e.X, e.Y);
           if (result.ChartElementType == ChartElementType.DataPoint )
           {
               // Assign the point to the first free marker
               for (int i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
               {
                   if (m_iMarkers[i] == 0)
                   {
                       // The point index becomes a marker frequency: index 3 with a 100,000 Hz
                       // step and a 1,000,000 Hz start gives 1,300,000 Hz. UpdateMarkerData gets
                       // index 3 back from it. Both charts are refreshed because they share the
                       // markers. If every slot is taken, the click does nothing.
                       m_iMarkers[i] = result.PointIndex * m_FreqStep + m_StartFreq;
                       m_scalar_chart.Refresh();
                       m_polar_chart.Refresh();
                       return;
                   }
               }
           }
        }

        #endregion
    }
}
