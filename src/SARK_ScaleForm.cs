/*
 * Lets the user edit the Y axis scale of each plotted parameter (min, max, logarithmic, auto
 * range) for whichever tab the parent form has selected. On load it fills the parameter combo box
 * with legends from SARK_CDefs and copies the parent's scale array into m_YAxisScale. From then
 * on, the combo's selected index picks the entry that every handler reads or writes. The text box
 * Leave handlers parse and store min or max, the check boxes store their flags directly, and the
 * reset buttons copy defaults from SARK_CDefs. Only OK copies m_YAxisScale back into the parent's
 * array; Cancel closes without copying.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SARK_Plots
{
    /// <summary>
    /// Dialog to select scales for displayed plots
    /// </summary>
    public class SARK_ScaleForm : Form
    {
        private IContainer components;
        private GroupBox groupBoxYAxisScale;
        private TextBox textBoxYMax;
        private Label label2;
        private TextBox textBoxYMin;
        private Label label3;
        private CheckBox checkBoxYLog;
        private Button buttonYReset;
        private Label label1;
        private ComboBox comboBoxYParameter;
        private Button buttonResetAll;
        private Button buttonOk;
        private Button buttonCancel;
        private CheckBox checkBoxAuto;
        /// <summary>
        /// Supplies the selected tab and the arrays read on load and written on OK; it must be set
        /// before Load, and only the constructor that takes a SARK_Form sets it.
        /// </summary>
        private SARK_Form m_MyParentForm;

        /// <summary>
        /// Scales being edited, indexed by the combo box position: entries 0 to 1 in TDR mode, 0 to
        /// 22 otherwise.
        /// </summary>
        private SARK_CDefs.YAxisScale[] m_YAxisScale = new SARK_CDefs.YAxisScale[23];

        public SARK_ScaleForm()
        {
            InitializeComponent();
        }

        public SARK_ScaleForm(SARK_Form MyParentForm)
        {
            this.m_MyParentForm = MyParentForm;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxYAxisScale = new GroupBox();
            this.checkBoxAuto = new CheckBox();
            this.buttonYReset = new Button();
            this.label1 = new Label();
            this.comboBoxYParameter = new ComboBox();
            this.checkBoxYLog = new CheckBox();
            this.label3 = new Label();
            this.textBoxYMax = new TextBox();
            this.label2 = new Label();
            this.textBoxYMin = new TextBox();
            this.buttonResetAll = new Button();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.groupBoxYAxisScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxYAxisScale
            // 
            this.groupBoxYAxisScale.Controls.Add(this.checkBoxAuto);
            this.groupBoxYAxisScale.Controls.Add(this.buttonYReset);
            this.groupBoxYAxisScale.Controls.Add(this.label1);
            this.groupBoxYAxisScale.Controls.Add(this.comboBoxYParameter);
            this.groupBoxYAxisScale.Controls.Add(this.checkBoxYLog);
            this.groupBoxYAxisScale.Controls.Add(this.label3);
            this.groupBoxYAxisScale.Controls.Add(this.textBoxYMax);
            this.groupBoxYAxisScale.Controls.Add(this.label2);
            this.groupBoxYAxisScale.Controls.Add(this.textBoxYMin);
            this.groupBoxYAxisScale.Location = new Point(12, 3);
            this.groupBoxYAxisScale.Name = "groupBoxYAxisScale";
            this.groupBoxYAxisScale.Size = new Size(363, 140);
            this.groupBoxYAxisScale.TabIndex = 0;
            this.groupBoxYAxisScale.TabStop = false;
            this.groupBoxYAxisScale.Text = "Y axis scale";
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Location = new Point(258, 58);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new Size(83, 17);
            this.checkBoxAuto.TabIndex = 5;
            this.checkBoxAuto.Text = "Auto Range";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.CheckedChanged += new EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonYReset
            // 
            this.buttonYReset.Location = new Point(258, 91);
            this.buttonYReset.Name = "buttonYReset";
            this.buttonYReset.Size = new Size(75, 23);
            this.buttonYReset.TabIndex = 6;
            this.buttonYReset.Text = "Reset";
            this.buttonYReset.UseVisualStyleBackColor = true;
            this.buttonYReset.Click += new EventHandler(this.buttonYReset_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(45, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Parameter";
            // 
            // comboBoxYParameter
            // 
            this.comboBoxYParameter.FormattingEnabled = true;
            this.comboBoxYParameter.Location = new Point(106, 24);
            this.comboBoxYParameter.Name = "comboBoxYParameter";
            this.comboBoxYParameter.Size = new Size(121, 21);
            this.comboBoxYParameter.TabIndex = 1;
            this.comboBoxYParameter.SelectedIndexChanged += new EventHandler(this.comboBoxYParameter_SelectedIndexChanged);
            // 
            // checkBoxYLog
            // 
            this.checkBoxYLog.AutoSize = true;
            this.checkBoxYLog.Location = new Point(258, 28);
            this.checkBoxYLog.Name = "checkBoxYLog";
            this.checkBoxYLog.Size = new Size(80, 17);
            this.checkBoxYLog.TabIndex = 4;
            this.checkBoxYLog.Text = "Logarithmic";
            this.checkBoxYLog.UseVisualStyleBackColor = true;
            this.checkBoxYLog.CheckedChanged += new EventHandler(this.checkBoxYLog_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(98, 91);
            this.label3.Name = "label3";
            this.label3.Size = new Size(51, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max (top)";
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Location = new Point(152, 88);
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new Size(75, 20);
            this.textBoxYMax.TabIndex = 3;
            this.textBoxYMax.Leave += new EventHandler(this.textBoxYMax_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(98, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Min (bot)";
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Location = new Point(152, 58);
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new Size(75, 20);
            this.textBoxYMin.TabIndex = 2;
            this.textBoxYMin.Leave += new EventHandler(this.textBoxYMin_Leave);
            // 
            // buttonResetAll
            // 
            this.buttonResetAll.Location = new Point(300, 149);
            this.buttonResetAll.Name = "buttonResetAll";
            this.buttonResetAll.Size = new Size(75, 43);
            this.buttonResetAll.TabIndex = 9;
            this.buttonResetAll.Text = "Reset All";
            this.buttonResetAll.UseVisualStyleBackColor = true;
            this.buttonResetAll.Click += new EventHandler(this.buttonResetAll_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(60, 208);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(207, 208);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // SARK_ScaleForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 238);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonResetAll);
            this.Controls.Add(this.groupBoxYAxisScale);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SARK_ScaleForm";
            this.Text = "Set Scales";
            this.Load += new EventHandler(this.SARK_ScaleForm_Load);
            this.groupBoxYAxisScale.ResumeLayout(false);
            this.groupBoxYAxisScale.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The form is about to be displayed, so we copy over any scale choices already made.
        /// </summary>
        private void SARK_ScaleForm_Load(object sender, EventArgs e)
        {
            // The TDR tab uses two parameters with their own defaults and parent array; every
            // other tab shares the general set.
            if (m_MyParentForm.m_SelectedTab == SARK_Form.eSelectedTab.TAB_TDR)
            {
                comboBoxYParameter.Items.Clear();
                for (int i = 0; i < 2; i++)
                {
                    comboBoxYParameter.Items.Add(SARK_CDefs.m_YAxisScaleDefTDR[i].m_sLegend);
                }
                Array.Copy(m_MyParentForm.m_YAxisScaleTDR, m_YAxisScale, 2);
            }
            else
            {
                comboBoxYParameter.Items.Clear();
                for (int i = 0; i < 22; i++)
                {
                    comboBoxYParameter.Items.Add(SARK_CDefs.m_YAxisScaleDef[i].m_sLegend);
                }
                Array.Copy(m_MyParentForm.m_YAxisScale, m_YAxisScale, 23);
            }
            // After Items.Clear the index is -1, so setting it to 0 raises SelectedIndexChanged,
            // which fills the controls before any handler indexes m_YAxisScale.
            comboBoxYParameter.SelectedIndex = 0;
            UpdateYInitVals();
        }

        /// <summary>
        /// Reset the displayed parameter choices when the combo box has been changed.
        /// </summary>
        private void UpdateYInitVals()
        {
            int item = comboBoxYParameter.SelectedIndex;
            // Setting Checked below raises the check box handlers, which write the same value back
            // into the entry being shown.
            textBoxYMin.Text  = m_YAxisScale[item].m_fMin.ToString();
            textBoxYMax.Text = m_YAxisScale[item].m_fMax.ToString();
            checkBoxYLog.Checked = m_YAxisScale[item].m_isLog;
            checkBoxAuto.Checked = m_YAxisScale[item].m_isAuto;
            // Log scaling is offered only when both bounds are positive; for example min 0.1 and
            // max 100 enable it, while min 0 and max 100 disable it.
            if (m_YAxisScale[item].m_fMin <= 0 || m_YAxisScale[item].m_fMax <= 0)
            {
                checkBoxYLog.Enabled = false;
            }
            else
            {
                checkBoxYLog.Enabled = true;
            }
        }

        private void comboBoxYParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateYInitVals();
        }

        /// <summary>
        /// Update the scale value from the text box, when the text has been changed.
        /// </summary>
        private void textBoxYMin_Leave(object sender, EventArgs e)
        {
            int item = comboBoxYParameter.SelectedIndex;
            try
            {
                // Parsing follows the current culture. On bad text the message is shown and the
                // stored min stays unchanged, though the box keeps the bad text until the next
                // refresh.
                float min = float.Parse(textBoxYMin.Text);
                // For example, entering -5 clears m_isLog and stores -5, and the refresh below
                // then disables the Logarithmic box.
                if (min <= 0)
                {
                    // cannot log scale a negative number
                    m_YAxisScale[item].m_isLog = false;
                }
                m_YAxisScale[item].m_fMin = min;
                UpdateYInitVals();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Update the scale value from the text box, when the text has been changed.
        /// </summary>
        private void textBoxYMax_Leave(object sender, EventArgs e)
        {
            int item = comboBoxYParameter.SelectedIndex;
            try
            {
                float max = Single.Parse(textBoxYMax.Text);
                // The refresh below also recomputes Enabled from both bounds, so a positive max
                // with a non-positive min still leaves log disabled.
                if (max <= 0)
                {
                    // we can log scale only if both max & min are positive
                    checkBoxYLog.Enabled = false;
                    m_YAxisScale[item].m_isLog = false;
                }
                m_YAxisScale[item].m_fMax = max;
                UpdateYInitVals();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// Reset it to the default scale
        /// </summary>
        private void buttonYReset_Click(object sender, EventArgs e)
        {
            // Only the selected parameter is reset, taken from the default table that matches the
            // current tab.
            int item = comboBoxYParameter.SelectedIndex;
            if (m_MyParentForm.m_SelectedTab == SARK_Form.eSelectedTab.TAB_TDR)
            {
                m_YAxisScale[item] = SARK_CDefs.m_YAxisScaleDefTDR[item];
            }
            else
            {
                m_YAxisScale[item] = SARK_CDefs.m_YAxisScaleDef[item];
            }
            UpdateYInitVals();
        }

        /// <summary>
        /// Set or rest the logarithmic scale for this
        /// </summary>
        private void checkBoxYLog_CheckedChanged(object sender, EventArgs e)
        {
            int item = comboBoxYParameter.SelectedIndex;
            m_YAxisScale[item].m_isLog = checkBoxYLog.Checked;
        }

        /// <summary>
        /// Reset all of the scales to the default scales.
        /// </summary>
        private void buttonResetAll_Click(object sender, EventArgs e)
        {
            if (m_MyParentForm.m_SelectedTab == SARK_Form.eSelectedTab.TAB_TDR)
            {
                // The copy length matches the one used on load, so only the entries this tab edits
                // are reset.
                Array.Copy(SARK_CDefs.m_YAxisScaleDefTDR, m_YAxisScale, 2);
            }
            else
            {
                Array.Copy(SARK_CDefs.m_YAxisScaleDef, m_YAxisScale, 23);
            }
            UpdateYInitVals();
        }

        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            int item = comboBoxYParameter.SelectedIndex;
            m_YAxisScale[item].m_isAuto = checkBoxAuto.Checked;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Edits reach the parent only here; the OK button's DialogResult makes ShowDialog
            // return OK once Close runs.
            if (m_MyParentForm.m_SelectedTab == SARK_Form.eSelectedTab.TAB_TDR)
            {
                Array.Copy(m_YAxisScale, m_MyParentForm.m_YAxisScaleTDR, 2);
            }
            else
            {
                Array.Copy(m_YAxisScale, m_MyParentForm.m_YAxisScale, 23);
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without copying m_YAxisScale back, so edits made in this dialog are not
            // written to the parent's arrays.
            Close();
        }
    }
}
