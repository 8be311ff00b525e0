/*
 * Edits sweep settings held directly on the parent SARK_Form. Load copies the parent's current
 * values into the controls, and Browse only fills the path box. OK parses all text entries first,
 * then writes them to the parent and has the TDR chart rescale its distances for the new velocity
 * factor. Cancel writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;

namespace SARK_Plots
{
    /// <summary>
    /// Dialog to set the sweep parameters: number of points, reference impedance, velocity
    /// factor, SWR circle and presets file
    /// </summary>
    public class SARK_Params : Form
    {
        private IContainer components;
        private Label labelPoints;
        private NumericUpDown numericUpDownPoints;
        private Label labelZ0;
        private TextBox textBoxZ0Real;
        private Label labelZ0Imag;
        private TextBox textBoxZ0Imag;
        private Label labelVf;
        private TextBox textBoxVf;
        private CheckBox checkBoxSwrCircle;
        private TextBox textBoxSwrCircle;
        private Label labelPresets;
        private TextBox textBoxPresetsFile;
        private Button buttonBrowse;
        private Button buttonOk;
        private Button buttonCancel;
        private SARK_Form m_MyParentForm;

        /// <summary>
        /// Load and OK read and write the parent form's values, so the dialog must be built
        /// through this constructor.
        /// </summary>
        public SARK_Params(SARK_Form MyParentForm)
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
            this.labelPoints = new Label();
            this.numericUpDownPoints = new NumericUpDown();
            this.labelZ0 = new Label();
            this.textBoxZ0Real = new TextBox();
            this.labelZ0Imag = new Label();
            this.textBoxZ0Imag = new TextBox();
            this.labelVf = new Label();
            this.textBoxVf = new TextBox();
            this.checkBoxSwrCircle = new CheckBox();
            this.textBoxSwrCircle = new TextBox();
            this.labelPresets = new Label();
            this.textBoxPresetsFile = new TextBox();
            this.buttonBrowse = new Button();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            ((ISupportInitialize)(this.numericUpDownPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPoints
            // 
            this.labelPoints.AutoSize = true;
            this.labelPoints.Location = new Point(12, 15);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.Text = "Number of points";
            // 
            // numericUpDownPoints
            // 
            this.numericUpDownPoints.Location = new Point(130, 12);
            this.numericUpDownPoints.Minimum = SARK_CDefs.MIN_DATA_POINTS;
            this.numericUpDownPoints.Maximum = SARK_CDefs.MAX_DATA_POINTS;
            this.numericUpDownPoints.Name = "numericUpDownPoints";
            this.numericUpDownPoints.Size = new Size(75, 20);
            this.numericUpDownPoints.TabIndex = 0;
            // 
            // labelZ0
            // 
            this.labelZ0.AutoSize = true;
            this.labelZ0.Location = new Point(12, 44);
            this.labelZ0.Name = "labelZ0";
            this.labelZ0.Text = "Z0 (ohm)";
            // 
            // textBoxZ0Real
            // 
            this.textBoxZ0Real.Location = new Point(130, 41);
            this.textBoxZ0Real.Name = "textBoxZ0Real";
            this.textBoxZ0Real.Size = new Size(75, 20);
            this.textBoxZ0Real.TabIndex = 1;
            // 
            // labelZ0Imag
            // 
            this.labelZ0Imag.AutoSize = true;
            this.labelZ0Imag.Location = new Point(211, 44);
            this.labelZ0Imag.Name = "labelZ0Imag";
            this.labelZ0Imag.Text = "+j";
            // 
            // textBoxZ0Imag
            // 
            this.textBoxZ0Imag.Location = new Point(231, 41);
            this.textBoxZ0Imag.Name = "textBoxZ0Imag";
            this.textBoxZ0Imag.Size = new Size(75, 20);
            this.textBoxZ0Imag.TabIndex = 2;
            // 
            // labelVf
            // 
            this.labelVf.AutoSize = true;
            this.labelVf.Location = new Point(12, 73);
            this.labelVf.Name = "labelVf";
            this.labelVf.Text = "Velocity factor";
            // 
            // textBoxVf
            // 
            this.textBoxVf.Location = new Point(130, 70);
            this.textBoxVf.Name = "textBoxVf";
            this.textBoxVf.Size = new Size(75, 20);
            this.textBoxVf.TabIndex = 3;
            // 
            // checkBoxSwrCircle
            // 
            this.checkBoxSwrCircle.AutoSize = true;
            this.checkBoxSwrCircle.Location = new Point(12, 101);
            this.checkBoxSwrCircle.Name = "checkBoxSwrCircle";
            this.checkBoxSwrCircle.TabIndex = 4;
            this.checkBoxSwrCircle.Text = "SWR circle";
            this.checkBoxSwrCircle.UseVisualStyleBackColor = true;
            // 
            // textBoxSwrCircle
            // 
            this.textBoxSwrCircle.Location = new Point(130, 99);
            this.textBoxSwrCircle.Name = "textBoxSwrCircle";
            this.textBoxSwrCircle.Size = new Size(75, 20);
            this.textBoxSwrCircle.TabIndex = 5;
            // 
            // labelPresets
            // 
            this.labelPresets.AutoSize = true;
            this.labelPresets.Location = new Point(12, 131);
            this.labelPresets.Name = "labelPresets";
            this.labelPresets.Text = "Presets file";
            // 
            // textBoxPresetsFile
            // 
            this.textBoxPresetsFile.Location = new Point(130, 128);
            this.textBoxPresetsFile.Name = "textBoxPresetsFile";
            this.textBoxPresetsFile.Size = new Size(176, 20);
            this.textBoxPresetsFile.TabIndex = 6;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new Point(312, 126);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new Size(75, 23);
            this.buttonBrowse.TabIndex = 7;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(100, 165);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(220, 165);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SARK_Params
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(399, 200);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.numericUpDownPoints);
            this.Controls.Add(this.labelZ0);
            this.Controls.Add(this.textBoxZ0Real);
            this.Controls.Add(this.labelZ0Imag);
            this.Controls.Add(this.textBoxZ0Imag);
            this.Controls.Add(this.labelVf);
            this.Controls.Add(this.textBoxVf);
            this.Controls.Add(this.checkBoxSwrCircle);
            this.Controls.Add(this.textBoxSwrCircle);
            this.Controls.Add(this.labelPresets);
            this.Controls.Add(this.textBoxPresetsFile);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SARK_Params";
            this.Text = "Parameters";
            this.Load += new EventHandler(this.SARK_Params_Load);
            ((ISupportInitialize)(this.numericUpDownPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The form is about to be displayed, so we copy over the parent's current values.
        /// </summary>
        private void SARK_Params_Load(object sender, EventArgs e)
        {
            // Clamped into the control's range because assigning a Value outside Minimum..Maximum
            // throws; a stored count above MAX_DATA_POINTS shows as MAX_DATA_POINTS.
            numericUpDownPoints.Value = Math.Max(SARK_CDefs.MIN_DATA_POINTS, Math.Min(SARK_CDefs.MAX_DATA_POINTS, m_MyParentForm.m_NumPointsParm));
            // Numbers are shown in the current culture, the same culture double.Parse uses on OK.
            textBoxZ0Real.Text = m_MyParentForm.m_cxZ0.Real.ToString();
            textBoxZ0Imag.Text = m_MyParentForm.m_cxZ0.Imaginary.ToString();
            textBoxVf.Text = m_MyParentForm.m_tdr_chart.CableVF.ToString();
            checkBoxSwrCircle.Checked = m_MyParentForm.m_IsSwrCircle;
            textBoxSwrCircle.Text = m_MyParentForm.m_SwrCircleVal.ToString();
            textBoxPresetsFile.Text = m_MyParentForm.m_szPresetsFile;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = @"Presets files (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
                // The dialog opens at the current path; the file is not opened here, only its name
                // is kept.
                dlg.FileName = textBoxPresetsFile.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxPresetsFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// All values are parsed before any is written, so a bad entry changes nothing and the
        /// dialog stays open.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or malformed box makes Parse throw, which is caught below before any
                // parent field changes.
                Complex cxZ0 = new Complex(double.Parse(textBoxZ0Real.Text), double.Parse(textBoxZ0Imag.Text));
                double vf = double.Parse(textBoxVf.Text);
                // Parsed even when the circle box is unchecked, so a bad value here blocks OK
                // either way.
                double swrCircleVal = double.Parse(textBoxSwrCircle.Text);

                // The control's range keeps this within MIN_DATA_POINTS..MAX_DATA_POINTS.
                m_MyParentForm.m_NumPointsParm = decimal.ToInt32(numericUpDownPoints.Value);
                m_MyParentForm.m_cxZ0 = cxZ0;
                // CableVF is set before SetUnits runs, so the rescale uses the new factor; the
                // feet or meters choice passed in is the parent's current one.
                m_MyParentForm.m_tdr_chart.CableVF = vf;
                // The distance axis, zoom and cursor are brought to the new velocity factor.
                m_MyParentForm.m_tdr_chart.SetUnits(m_MyParentForm.m_bUnitsFeet);
                m_MyParentForm.m_IsSwrCircle = checkBoxSwrCircle.Checked;
                m_MyParentForm.m_SwrCircleVal = swrCircleVal;
                m_MyParentForm.m_szPresetsFile = textBoxPresetsFile.Text;
                // Setting DialogResult closes the modal dialog; buttonOk has none of its own, so a
                // failed parse leaves the dialog open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ee)
            {
                // Shows the parse exception's message; the entries stay as typed so they can be
                // corrected.
                MessageBox.Show(ee.Message);
            }
        }
    }
}
