/*
 * Lets the user compute and edit component values for sixteen matching-network layouts at one
 * sweep point, working on a copy of the parent form's match data. Load clones that data twice:
 * once as a working copy and once as a snapshot for Undo. It then picks the frequency and point
 * index from the cursor or the sweep centre and fills every text box. Calculate reads the measured
 * impedance at that index from the parent, and the calculation routines write their results
 * straight into the working copy, which is then shown. Each box's Leave handler parses edits back
 * into the working copy. OK and Apply hand a clone of it to the parent, and Undo hands back the
 * load-time snapshot.
 */
using System;
using System.Windows.Forms;
using System.Numerics;

namespace SARK_Plots
{
    public partial class SARK_Form_MatchingTool : Form
    {
        /// <summary>
        /// The parent supplies the measurement, the sweep settings, the reference impedance and the
        /// match data. OK, Apply and Undo write back into its m_Match_Data.
        /// </summary>
        private SARK_Form m_MyParentForm;
        /// <summary>
        /// Working copy that Calculate and the Leave handlers write into. The instance created here
        /// is replaced by a clone in the Load handler, so the parent sees none of its changes until
        /// OK or Apply.
        /// </summary>
        SARK_CMatch_Data m_Match_Data = new SARK_CMatch_Data();
        /// <summary>
        /// Snapshot of the parent's data as it was when the dialog loaded. Nothing in this class
        /// writes to it after Load, so Undo can restore the same state any number of times.
        /// </summary>
        SARK_CMatch_Data m_Match_Data_Save = new SARK_CMatch_Data();

        /// <summary>
        /// Hz, as the calculations take it; the label shows it in MHz.
        /// </summary>
        private double m_frequency;
        /// <summary>
        /// Sweep point whose measured impedance Calculate reads. It is set together with
        /// m_frequency in Load, so that the impedance and the frequency refer to the same point.
        /// </summary>
        private int m_index;


        /// <summary>
        /// Only builds the controls and leaves m_MyParentForm null. The Load handler and Calculate
        /// both read from the parent, so the parent is supplied through the other constructor.
        /// </summary>
        public SARK_Form_MatchingTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the parent before the controls are built. The Load handler dereferences it when
        /// the form is first shown.
        /// </summary>
        public SARK_Form_MatchingTool(SARK_Form MyParentForm )
        {
            m_MyParentForm = MyParentForm;
            InitializeComponent();
        }

        /// <summary>
        /// Loading the data here rather than in the constructor means the copies reflect the
        /// parent's state at the moment the dialog is shown.
        /// </summary>
        private void SARK_Form_MatchingTool_Load(object sender, EventArgs e)
        {
             // Clone is used so that edits in this dialog do not reach the parent's object
             // directly.
             m_Match_Data         = (SARK_CMatch_Data)m_MyParentForm.m_Match_Data.Clone();
             // Made by a second, separate Clone call. Edits to m_Match_Data therefore leave the
             // snapshot used by Undo as it was.
             m_Match_Data_Save    = (SARK_CMatch_Data)m_MyParentForm.m_Match_Data.Clone();

            // With the cursor on, the chosen point is the cursor's. Otherwise the sweep centre
            // frequency and the middle point index are used.
            if (m_MyParentForm.m_bCursorEnabled)
            {
                // The frequency is derived from the sweep start, the step and the cursor point, in
                // Hz. For example, start 7,000,000, step 100,000 and cursor 5 give 7,500,000.
                m_frequency = m_MyParentForm.m_StartFreq + m_MyParentForm.m_iCursorPos * m_MyParentForm.m_FreqStep;
                // Using the cursor position as the index keeps the impedance read by Calculate at
                // the same point as the frequency computed above.
                m_index     = m_MyParentForm.m_iCursorPos;

            }
            else
            {
                // Without a cursor the parent's centre frequency is used directly instead of being
                // derived from the start and step.
                m_frequency = m_MyParentForm.m_CenterFreq;
                // Integer division picks the middle point. For example, 101 points give index 50
                // and 200 points give index 100.
                m_index     = m_MyParentForm.m_NumPointsCurrent / 2;

            }

            // The label shows MHz to three decimals, so 7,500,000 Hz is shown as "7.500". This
            // affects only the label; m_frequency keeps full precision.
            label_CenterFreq.Text = "Frequency = " + (m_frequency / 1e6).ToString("n3") + " MHz\n";

            // put the data on display

            comboBoxSelectedNet.SelectedIndex = m_Match_Data.m_selected_net;

            // Shown with default formatting, not "f2", so the full stored Q appears. Its Leave
            // handler is the only one in this class that rejects zero or negative input.
            textBoxDesiredQ.Text = m_Match_Data.m_desired_q.ToString();

            // Boxes show two decimals ("f2"). Because a Leave handler parses the text back,
            // leaving an untouched box stores the rounded value. For example, 12.3456 is shown as
            // "12.35", and 12.35 is stored on Leave.
            textBox_C_lchp.Text = m_Match_Data.m_lchp.c.ToString("f2");
            textBox_L_lchp.Text = m_Match_Data.m_lchp.l.ToString("f2");
            textBox_Q_lchp.Text = m_Match_Data.m_lchp.q.ToString("f2");

            // Group 4 in the combo list ("High Pass - Lo Hi") is shown from m_clhp, while group 1
            // ("High Pass - Hi Lo") uses m_lchp above.
            textBox_C_clhp.Text = m_Match_Data.m_clhp.c.ToString("f2");
            textBox_L_clhp.Text = m_Match_Data.m_clhp.l.ToString("f2");
            textBox_Q_clhp.Text = m_Match_Data.m_clhp.q.ToString("f2");

            // m_cllp feeds group 2 ("Low Pass - Hi Lo") and m_lclp feeds group 3 ("Low Pass - Lo
            // Hi").
            textBox_C_cllp.Text = m_Match_Data.m_cllp.c.ToString("f2");
            textBox_L_cllp.Text = m_Match_Data.m_cllp.l.ToString("f2");
            textBox_Q_cllp.Text = m_Match_Data.m_cllp.q.ToString("f2");

            textBox_C_lclp.Text = m_Match_Data.m_lclp.c.ToString("f2");
            textBox_L_lclp.Text = m_Match_Data.m_lclp.l.ToString("f2");
            textBox_Q_lclp.Text = m_Match_Data.m_lclp.q.ToString("f2");

            // The four band pass LL sets have four values each: series and shunt capacitors and
            // inductors (cs, cl, ls, ll). m_bp4ll is group 16 and m_bp1ll is group 13.
            textBox_CL_bp4ll.Text = m_Match_Data.m_bp4ll.cl.ToString("f2");
            textBox_CS_bp4ll.Text = m_Match_Data.m_bp4ll.cs.ToString("f2");
            textBox_LL_bp4ll.Text = m_Match_Data.m_bp4ll.ll.ToString("f2");
            textBox_LS_bp4ll.Text = m_Match_Data.m_bp4ll.ls.ToString("f2");

            textBox_CL_bp3ll.Text = m_Match_Data.m_bp3ll.cl.ToString("f2");
            textBox_CS_bp3ll.Text = m_Match_Data.m_bp3ll.cs.ToString("f2");
            textBox_LL_bp3ll.Text = m_Match_Data.m_bp3ll.ll.ToString("f2");
            textBox_LS_bp3ll.Text = m_Match_Data.m_bp3ll.ls.ToString("f2");

            textBox_CL_bp2ll.Text = m_Match_Data.m_bp2ll.cl.ToString("f2");
            textBox_CS_bp2ll.Text = m_Match_Data.m_bp2ll.cs.ToString("f2");
            textBox_LL_bp2ll.Text = m_Match_Data.m_bp2ll.ll.ToString("f2");
            textBox_LS_bp2ll.Text = m_Match_Data.m_bp2ll.ls.ToString("f2");

            textBox_CL_bp1ll.Text = m_Match_Data.m_bp1ll.cl.ToString("f2");
            textBox_CS_bp1ll.Text = m_Match_Data.m_bp1ll.cs.ToString("f2");
            textBox_LL_bp1ll.Text = m_Match_Data.m_bp1ll.ll.ToString("f2");
            textBox_LS_bp1ll.Text = m_Match_Data.m_bp1ll.ls.ToString("f2");

            // m_lp2ll is group 12 ("Low Pass LL - Lo Hi") and m_lp1ll is group 11 ("Low Pass LL -
            // Hi Lo").
            textBox_CL_lp2ll.Text = m_Match_Data.m_lp2ll.cl.ToString("f2");
            textBox_CS_lp2ll.Text = m_Match_Data.m_lp2ll.cs.ToString("f2");
            textBox_LL_lp2ll.Text = m_Match_Data.m_lp2ll.ll.ToString("f2");
            textBox_LS_lp2ll.Text = m_Match_Data.m_lp2ll.ls.ToString("f2");

            textBox_CL_lp1ll.Text = m_Match_Data.m_lp1ll.cl.ToString("f2");
            textBox_CS_lp1ll.Text = m_Match_Data.m_lp1ll.cs.ToString("f2");
            textBox_LL_lp1ll.Text = m_Match_Data.m_lp1ll.ll.ToString("f2");
            textBox_LS_lp1ll.Text = m_Match_Data.m_lp1ll.ls.ToString("f2");

            // m_hp2ll is group 10 and m_hp1ll is group 9. Each has the same four fields as the
            // band pass sets.
            textBox_CL_hp2ll.Text = m_Match_Data.m_hp2ll.cl.ToString("f2");
            textBox_CS_hp2ll.Text = m_Match_Data.m_hp2ll.cs.ToString("f2");
            textBox_LL_hp2ll.Text = m_Match_Data.m_hp2ll.ll.ToString("f2");
            textBox_LS_hp2ll.Text = m_Match_Data.m_hp2ll.ls.ToString("f2");

            textBox_CL_hp1ll.Text = m_Match_Data.m_hp1ll.cl.ToString("f2");
            textBox_CS_hp1ll.Text = m_Match_Data.m_hp1ll.cs.ToString("f2");
            textBox_LL_hp1ll.Text = m_Match_Data.m_hp1ll.ll.ToString("f2");
            textBox_LS_hp1ll.Text = m_Match_Data.m_hp1ll.ls.ToString("f2");

            // The T and Pi sets have three values each. Their labels on the form use the same L,
            // LS, LL, C, CS and CL names as the fields shown here.
            textBox_L_hpt.Text  = m_Match_Data.m_hpt.l.ToString("f2");
            textBox_CS_hpt.Text = m_Match_Data.m_hpt.cs.ToString("f2");
            textBox_CL_hpt.Text = m_Match_Data.m_hpt.cl.ToString("f2");

            textBox_C_lpt.Text  = m_Match_Data.m_lpt.c.ToString("f2");
            textBox_LS_lpt.Text = m_Match_Data.m_lpt.ls.ToString("f2");
            textBox_LL_lpt.Text = m_Match_Data.m_lpt.ll.ToString("f2");

            textBox_C_hppi.Text  = m_Match_Data.m_hppi.c.ToString("f2");
            textBox_LS_hppi.Text = m_Match_Data.m_hppi.ls.ToString("f2");
            textBox_LL_hppi.Text = m_Match_Data.m_hppi.ll.ToString("f2");

            textBox_L_lppi.Text  = m_Match_Data.m_lppi.l.ToString("f2");
            textBox_CS_lppi.Text = m_Match_Data.m_lppi.cs.ToString("f2");
            textBox_CL_lppi.Text = m_Match_Data.m_lppi.cl.ToString("f2");

        }

        /// <summary>
        /// Stores the combo index: 0 is "None" and 1 to 16 follow the list order. It also fires
        /// when Load assigns SelectedIndex, which writes back the same value.
        /// </summary>
        private void comboBoxSelectedNet_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Match_Data.m_selected_net = comboBoxSelectedNet.SelectedIndex;

        }

        /// <summary>
        /// Only a parsed, strictly positive number is stored. For example, "0" or "-2" shows the
        /// positive-value message. Text that double.Parse rejects, including an empty box, shows
        /// the exception's message.
        /// </summary>
        private void textBoxDesiredQ_Leave(object sender, EventArgs e)
        {
            try
            {
                // double.Parse follows the current culture, so the decimal separator accepted
                // depends on the system settings.
                double value = double.Parse(textBoxDesiredQ.Text);

                if (value <= 0.0)
                {
                    // The rejected text stays in the box while m_desired_q keeps its previous
                    // value. The T and Pi calculations use m_desired_q, not the box text.
                    MessageBox.Show("Q has to be a positive value");
                    return;
                }
                else
                {
                    // This value is passed to the T and Pi calculations the next time Calculate
                    // runs. Stored values do not change until then.
                    m_Match_Data.m_desired_q = value;
                }
            }
            catch (Exception a)
            {
                // On a parse failure m_desired_q is left unchanged.
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// Every network is recalculated from the single impedance at m_index, using the parent's
        /// reference impedance m_cxZ0 and m_frequency. The results go into the working copy only,
        /// so the parent is unchanged until OK or Apply.
        /// </summary>
        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // The impedance comes from the parent at the point chosen in Load. A NaN real part is
            // taken as a sign that no measurement exists there.
            Complex Z = m_MyParentForm.GetRawTL_Z(m_index);

            // Returning here leaves all stored values and boxes, including the Z label, as they
            // were.
            if (double.IsNaN(Z.Real))
            {
                // Only the real part is tested. The calculations that follow run on whatever the
                // imaginary part holds.
                MessageBox.Show("No measurement data available");
                return;
            }

            // display current measured Z

            labelZ_Meas.Text = "Z load: " + Z.Real.ToString("f1");

            // The sign is written separately so the magnitude can be printed unsigned. For
            // example, 25 - 12.34j gives "Z load: 25.0 -j 12.3". An imaginary part of exactly zero
            // gets " +j ".
            if (Z.Imaginary < 0.0) labelZ_Meas.Text += " -j ";
            else labelZ_Meas.Text += " +j ";
            // Math.Abs keeps a negative imaginary part from printing a second minus sign after
            // "-j".
            labelZ_Meas.Text += Math.Abs(Z.Imaginary).ToString("f1");


            // four basic networs
            SARK_CMatch_Calcs.HighPass_HiLo(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_lchp.c, out m_Match_Data.m_lchp.l, out m_Match_Data.m_lchp.q);

            // The out parameters of the call above have already been assigned into m_lchp, so the
            // boxes show the stored values. This call fills group 1 ("High Pass - Hi Lo").
            textBox_C_lchp.Text = m_Match_Data.m_lchp.c.ToString("f2");
            textBox_L_lchp.Text = m_Match_Data.m_lchp.l.ToString("f2");
            textBox_Q_lchp.Text = m_Match_Data.m_lchp.q.ToString("f2");

            SARK_CMatch_Calcs.HighPass_LoHi(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_clhp.c, out m_Match_Data.m_clhp.l, out m_Match_Data.m_clhp.q);

            // HighPass_LoHi fills m_clhp, which appears as group 4 in the form and combo list.
            textBox_C_clhp.Text = m_Match_Data.m_clhp.c.ToString("f2");
            textBox_L_clhp.Text = m_Match_Data.m_clhp.l.ToString("f2");
            textBox_Q_clhp.Text = m_Match_Data.m_clhp.q.ToString("f2");

            SARK_CMatch_Calcs.LowPass_HiLo(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_cllp.c, out m_Match_Data.m_cllp.l, out m_Match_Data.m_cllp.q);

            // LowPass_HiLo fills m_cllp, shown as group 2.
            textBox_C_cllp.Text = m_Match_Data.m_cllp.c.ToString("f2");
            textBox_L_cllp.Text = m_Match_Data.m_cllp.l.ToString("f2");
            textBox_Q_cllp.Text = m_Match_Data.m_cllp.q.ToString("f2");

            SARK_CMatch_Calcs.LowPass_LoHi(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_lclp.c, out m_Match_Data.m_lclp.l, out m_Match_Data.m_lclp.q);

            // LowPass_LoHi fills m_lclp, shown as group 3.
            textBox_C_lclp.Text = m_Match_Data.m_lclp.c.ToString("f2");
            textBox_L_lclp.Text = m_Match_Data.m_lclp.l.ToString("f2");
            textBox_Q_lclp.Text = m_Match_Data.m_lclp.q.ToString("f2");


            // four additional bandpass networks

            SARK_CMatch_Calcs.BandPass_LL_LoHi_2(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_bp4ll.cs,
                out m_Match_Data.m_bp4ll.ls,
                out m_Match_Data.m_bp4ll.cl,
                out m_Match_Data.m_bp4ll.ll);

            // Band pass outputs come back in the order cs, ls, cl, ll. The low pass and high pass
            // LL calls below use ls, cs, cl, ll instead. Each out target must follow its own
            // routine's parameter order, or values land in the wrong fields without any error.
            textBox_CL_bp4ll.Text = m_Match_Data.m_bp4ll.cl.ToString("f2");
            textBox_CS_bp4ll.Text = m_Match_Data.m_bp4ll.cs.ToString("f2");
            textBox_LL_bp4ll.Text = m_Match_Data.m_bp4ll.ll.ToString("f2");
            textBox_LS_bp4ll.Text = m_Match_Data.m_bp4ll.ls.ToString("f2");

            SARK_CMatch_Calcs.BandPass_LL_HiLo_2(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_bp3ll.cs,
                out m_Match_Data.m_bp3ll.ls,
                out m_Match_Data.m_bp3ll.cl,
                out m_Match_Data.m_bp3ll.ll);

            // BandPass_LL_HiLo_2 fills m_bp3ll, which is group 15 on the form.
            textBox_CL_bp3ll.Text = m_Match_Data.m_bp3ll.cl.ToString("f2");
            textBox_CS_bp3ll.Text = m_Match_Data.m_bp3ll.cs.ToString("f2");
            textBox_LL_bp3ll.Text = m_Match_Data.m_bp3ll.ll.ToString("f2");
            textBox_LS_bp3ll.Text = m_Match_Data.m_bp3ll.ls.ToString("f2");

            SARK_CMatch_Calcs.BandPass_LL_LoHi_1(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_bp2ll.cs,
                out m_Match_Data.m_bp2ll.ls,
                out m_Match_Data.m_bp2ll.cl,
                out m_Match_Data.m_bp2ll.ll);

            // BandPass_LL_LoHi_1 fills m_bp2ll, which is group 14 on the form.
            textBox_CL_bp2ll.Text = m_Match_Data.m_bp2ll.cl.ToString("f2");
            textBox_CS_bp2ll.Text = m_Match_Data.m_bp2ll.cs.ToString("f2");
            textBox_LL_bp2ll.Text = m_Match_Data.m_bp2ll.ll.ToString("f2");
            textBox_LS_bp2ll.Text = m_Match_Data.m_bp2ll.ls.ToString("f2");

            SARK_CMatch_Calcs.BandPass_LL_HiLo_1(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_bp1ll.cs,
                out m_Match_Data.m_bp1ll.ls,
                out m_Match_Data.m_bp1ll.cl,
                out m_Match_Data.m_bp1ll.ll);

            // BandPass_LL_HiLo_1 fills m_bp1ll, which is group 13 on the form.
            textBox_CL_bp1ll.Text = m_Match_Data.m_bp1ll.cl.ToString("f2");
            textBox_CS_bp1ll.Text = m_Match_Data.m_bp1ll.cs.ToString("f2");
            textBox_LL_bp1ll.Text = m_Match_Data.m_bp1ll.ll.ToString("f2");
            textBox_LS_bp1ll.Text = m_Match_Data.m_bp1ll.ls.ToString("f2");


            // two additional low pass LL networks

            SARK_CMatch_Calcs.LowPass_LL_LoHi(
                m_MyParentForm.m_cxZ0,     Z, m_frequency,
                out m_Match_Data.m_lp2ll.ls, 
                out m_Match_Data.m_lp2ll.cs,
                out m_Match_Data.m_lp2ll.cl,
                out m_Match_Data.m_lp2ll.ll);

            // LowPass_LL_LoHi fills m_lp2ll (group 12), with its outputs in the order ls, cs, cl,
            // ll.
            textBox_CL_lp2ll.Text = m_Match_Data.m_lp2ll.cl.ToString("f2");
            textBox_CS_lp2ll.Text = m_Match_Data.m_lp2ll.cs.ToString("f2");
            textBox_LL_lp2ll.Text = m_Match_Data.m_lp2ll.ll.ToString("f2");
            textBox_LS_lp2ll.Text = m_Match_Data.m_lp2ll.ls.ToString("f2");

            SARK_CMatch_Calcs.LowPass_LL_HiLo(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_lp1ll.ls,
                out m_Match_Data.m_lp1ll.cs,
                out m_Match_Data.m_lp1ll.cl,
                out m_Match_Data.m_lp1ll.ll);

            // LowPass_LL_HiLo fills m_lp1ll (group 11) with the same output order.
            textBox_CL_lp1ll.Text = m_Match_Data.m_lp1ll.cl.ToString("f2");
            textBox_CS_lp1ll.Text = m_Match_Data.m_lp1ll.cs.ToString("f2");
            textBox_LL_lp1ll.Text = m_Match_Data.m_lp1ll.ll.ToString("f2");
            textBox_LS_lp1ll.Text = m_Match_Data.m_lp1ll.ls.ToString("f2");

            // two additional high pass LL networks

            SARK_CMatch_Calcs.HighPass_LL_LoHi(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_hp2ll.ls,
                out m_Match_Data.m_hp2ll.cs,
                out m_Match_Data.m_hp2ll.cl,
                out m_Match_Data.m_hp2ll.ll);

            // HighPass_LL_LoHi fills m_hp2ll (group 10).
            textBox_CL_hp2ll.Text = m_Match_Data.m_hp2ll.cl.ToString("f2");
            textBox_CS_hp2ll.Text = m_Match_Data.m_hp2ll.cs.ToString("f2");
            textBox_LL_hp2ll.Text = m_Match_Data.m_hp2ll.ll.ToString("f2");
            textBox_LS_hp2ll.Text = m_Match_Data.m_hp2ll.ls.ToString("f2");

            SARK_CMatch_Calcs.HighPass_LL_HiLo(
                m_MyParentForm.m_cxZ0, Z, m_frequency,
                out m_Match_Data.m_hp1ll.ls,
                out m_Match_Data.m_hp1ll.cs,
                out m_Match_Data.m_hp1ll.cl,
                out m_Match_Data.m_hp1ll.ll);

            // HighPass_LL_HiLo fills m_hp1ll (group 9).
            textBox_CL_hp1ll.Text = m_Match_Data.m_hp1ll.cl.ToString("f2");
            textBox_CS_hp1ll.Text = m_Match_Data.m_hp1ll.cs.ToString("f2");
            textBox_LL_hp1ll.Text = m_Match_Data.m_hp1ll.ll.ToString("f2");
            textBox_LS_hp1ll.Text = m_Match_Data.m_hp1ll.ls.ToString("f2");

            // two more complicated networks that also need the desired Q factor

            SARK_CMatch_Calcs.T(
                m_MyParentForm.m_cxZ0, Z, m_frequency, m_Match_Data.m_desired_q,
                out m_Match_Data.m_hpt.l,
                out m_Match_Data.m_lpt.ls, out m_Match_Data.m_lpt.ll,
                out m_Match_Data.m_lpt.c,
                out m_Match_Data.m_hpt.cs, out m_Match_Data.m_hpt.cl);

            // A single T call fills two sets, in the argument order hpt.l, lpt.ls, lpt.ll, lpt.c,
            // hpt.cs, hpt.cl. Both therefore depend on the same desired Q.
            textBox_L_hpt.Text  = m_Match_Data.m_hpt.l.ToString("f2");
            textBox_CS_hpt.Text = m_Match_Data.m_hpt.cs.ToString("f2");
            textBox_CL_hpt.Text = m_Match_Data.m_hpt.cl.ToString("f2");
            
            textBox_C_lpt.Text  = m_Match_Data.m_lpt.c.ToString("f2");
            textBox_LS_lpt.Text = m_Match_Data.m_lpt.ls.ToString("f2");
            textBox_LL_lpt.Text = m_Match_Data.m_lpt.ll.ToString("f2");

            // Like T, a single Pi call fills two sets, in the argument order lppi.l, hppi.ls,
            // hppi.ll, hppi.c, lppi.cs, lppi.cl. It uses the m_desired_q last accepted by its
            // Leave handler.
            SARK_CMatch_Calcs.Pi(
                m_MyParentForm.m_cxZ0, Z, m_frequency, m_Match_Data.m_desired_q,
                out m_Match_Data.m_lppi.l,
                out m_Match_Data.m_hppi.ls, out m_Match_Data.m_hppi.ll,
                out m_Match_Data.m_hppi.c,
                out m_Match_Data.m_lppi.cs, out m_Match_Data.m_lppi.cl);

            textBox_C_hppi.Text = m_Match_Data.m_hppi.c.ToString("f2");
            textBox_LS_hppi.Text = m_Match_Data.m_hppi.ls.ToString("f2");
            textBox_LL_hppi.Text = m_Match_Data.m_hppi.ll.ToString("f2");

            textBox_L_lppi.Text = m_Match_Data.m_lppi.l.ToString("f2");
            textBox_CS_lppi.Text = m_Match_Data.m_lppi.cs.ToString("f2");
            textBox_CL_lppi.Text = m_Match_Data.m_lppi.cl.ToString("f2");


        }

        /// <summary>
        /// Gives the parent a clone, so later edits in this dialog do not reach the parent's copy.
        /// The designer sets this button's DialogResult to OK, so a modal dialog closes after this
        /// handler runs.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            m_MyParentForm.m_Match_Data = (SARK_CMatch_Data)m_Match_Data.Clone();
        }

        /// <summary>
        /// Same transfer as OK, but the dialog stays open. Edits made afterwards reach the parent
        /// only on the next Apply or OK.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
             m_MyParentForm.m_Match_Data = (SARK_CMatch_Data)m_Match_Data.Clone();
        }

        /// <summary>
        /// Wired to the Close button. It passes nothing to the parent, so whatever Apply or OK
        /// already handed over stays there.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the parent to the state captured at Load. The working copy and the boxes keep
        /// their edited values, so a later Apply or OK hands those values over again.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            m_MyParentForm.m_Match_Data = (SARK_CMatch_Data)m_Match_Data_Save.Clone();
        }


        /// <summary>
        /// Each Leave handler follows the same pattern: it parses the box and stores the number in
        /// one field of the working copy. On a parse failure, including an empty box, it shows the
        /// exception message and keeps the old value. Unlike Desired Q, zero and negative numbers
        /// are accepted.
        /// </summary>
        private void textBox_L_lchp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Storing a value does not recalculate the related C or Q. Only Calculate derives
                // values, and it overwrites any manual edits.
                m_Match_Data.m_lchp.l = double.Parse(textBox_L_lchp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_C_lchp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lchp.c = double.Parse(textBox_C_lchp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_Q_lchp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The Q box is editable like the component values. A Q typed here is stored as it
                // is and is not checked against L or C.
                m_Match_Data.m_lchp.q = double.Parse(textBox_Q_lchp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        /// <summary>
        /// The handlers for group 2 (m_cllp) write to m_cllp only, even though group 3 (m_lclp) has
        /// the same three fields.
        /// </summary>
        private void textBox_L_cllp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_cllp.l = double.Parse(textBox_L_cllp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_C_cllp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_cllp.c = double.Parse(textBox_C_cllp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_Q_cllp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_cllp.q = double.Parse(textBox_Q_cllp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_L_lclp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lclp.l = double.Parse(textBox_L_lclp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_C_lclp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lclp.c = double.Parse(textBox_C_lclp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_Q_lclp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lclp.q = double.Parse(textBox_Q_lclp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_L_clhp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_clhp.l = double.Parse(textBox_L_clhp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_C_clhp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_clhp.c = double.Parse(textBox_C_clhp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_Q_clhp_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_clhp.q = double.Parse(textBox_Q_clhp.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        /// <summary>
        /// The high pass Pi handlers write to m_hppi. That set is otherwise produced only by the Pi
        /// call in Calculate, together with m_lppi.
        /// </summary>
        private void textBox_C_hppi_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hppi.c = double.Parse(textBox_C_hppi.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_LS_hppi_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hppi.ls = double.Parse(textBox_LS_hppi.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_LL_hppi_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hppi.ll = double.Parse(textBox_LL_hppi.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        /// <summary>
        /// The low pass Pi set takes L, CS and CL. Its Leave handlers follow the same
        /// parse-and-store pattern, with no range check.
        /// </summary>
        private void textBox_L_lppi_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lppi.l = double.Parse(textBox_L_lppi.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_CS_lppi_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lppi.cs = double.Parse(textBox_CS_lppi.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_CL_lppi_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lppi.cl = double.Parse(textBox_CL_lppi.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The high pass T handlers write to m_hpt. A later Calculate replaces these values with
        /// those from the T routine.
        /// </summary>
        private void textBox_L_hpt_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hpt.l = double.Parse(textBox_L_hpt.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_hpt_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hpt.cs = double.Parse(textBox_CS_hpt.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_hpt_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hpt.cl = double.Parse(textBox_CL_hpt.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        /// <summary>
        /// The low pass T set takes C, LS and LL. The designer places C in the top box of its
        /// group.
        /// </summary>
        private void textBox_C_lpt_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lpt.c = double.Parse(textBox_C_lpt.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_LS_lpt_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lpt.ls = double.Parse(textBox_LS_lpt.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_LL_lpt_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lpt.ll = double.Parse(textBox_LL_lpt.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// Each LL and band pass group has four boxes, with LS at the top and LL at the bottom.
        /// There is one handler per box.
        /// </summary>
        private void textBox_LS_hp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp1ll.ls = double.Parse(textBox_LS_hp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_hp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp1ll.cs = double.Parse(textBox_CS_hp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_hp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp1ll.cl = double.Parse(textBox_CL_hp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_hp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp1ll.ll = double.Parse(textBox_LL_hp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LS_hp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp2ll.ls = double.Parse(textBox_LS_hp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_hp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp2ll.cs = double.Parse(textBox_CS_hp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_hp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp2ll.cl = double.Parse(textBox_CL_hp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_hp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_hp2ll.ll = double.Parse(textBox_LL_hp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The low pass LL handlers for group 11 write to m_lp1ll, matching the LowPass_LL_HiLo
        /// outputs.
        /// </summary>
        private void textBox_LS_lp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp1ll.ls = double.Parse(textBox_LS_lp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_lp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp1ll.cs = double.Parse(textBox_CS_lp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_lp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp1ll.cl = double.Parse(textBox_CL_lp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_lp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp1ll.ll = double.Parse(textBox_LL_lp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The group 12 handlers write to m_lp2ll, the target of LowPass_LL_LoHi.
        /// </summary>
        private void textBox_LS_lp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp2ll.ls = double.Parse(textBox_LS_lp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_lp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp2ll.cs = double.Parse(textBox_CS_lp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_lp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp2ll.cl = double.Parse(textBox_CL_lp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_lp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_lp2ll.ll = double.Parse(textBox_LL_lp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The band pass handlers for group 13 write to m_bp1ll, which Calculate fills from
        /// BandPass_LL_HiLo_1.
        /// </summary>
        private void textBox_LS_bp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp1ll.ls = double.Parse(textBox_LS_bp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_bp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp1ll.cs = double.Parse(textBox_CS_bp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_bp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp1ll.cl = double.Parse(textBox_CL_bp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_bp1ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp1ll.ll = double.Parse(textBox_LL_bp1ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The group 14 handlers write to m_bp2ll, which Calculate fills from BandPass_LL_LoHi_1.
        /// </summary>
        private void textBox_LS_bp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp2ll.ls = double.Parse(textBox_LS_bp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_bp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp2ll.cs = double.Parse(textBox_CS_bp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_bp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp2ll.cl = double.Parse(textBox_CL_bp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_bp2ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp2ll.ll = double.Parse(textBox_LL_bp2ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The group 15 handlers write to m_bp3ll, which Calculate fills from BandPass_LL_HiLo_2.
        /// </summary>
        private void textBox_LS_bp3ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp3ll.ls = double.Parse(textBox_LS_bp3ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_bp3ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp3ll.cs = double.Parse(textBox_CS_bp3ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_bp3ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp3ll.cl = double.Parse(textBox_CL_bp3ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        private void textBox_LL_bp3ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp3ll.ll = double.Parse(textBox_LL_bp3ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// The group 16 handlers write to m_bp4ll, which Calculate fills from BandPass_LL_LoHi_2.
        /// </summary>
        private void textBox_LS_bp4ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp4ll.ls = double.Parse(textBox_LS_bp4ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CS_bp4ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp4ll.cs = double.Parse(textBox_CS_bp4ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }

        }

        private void textBox_CL_bp4ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp4ll.cl = double.Parse(textBox_CL_bp4ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// This is the last of the per-box handlers. Like the others, its parsed value reaches the
        /// parent only through Apply or OK.
        /// </summary>
        private void textBox_LL_bp4ll_Leave(object sender, EventArgs e)
        {
            try
            {
                m_Match_Data.m_bp4ll.ll = double.Parse(textBox_LL_bp4ll.Text);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

    }
}
