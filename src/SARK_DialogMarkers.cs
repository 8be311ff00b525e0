/*
 * A modal dialog for editing the marker positions: four integer frequency markers for the
 * rectangular/polar views and four TDR distance markers. On load it copies the parent form's
 * Markers and MarkersTDR arrays into local working arrays and shows them in text boxes, scaling
 * distances to feet when the parent's unit flag is set. Each text box's Leave handler parses its
 * text into the working array, converting feet back to meters. OK copies the working arrays back
 * to the parent, and Cancel closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SARK_Plots
{
    public class SARK_DialogMarkers : Form
    {
        private IContainer components = null;
        private GroupBox groupBoxRectPolar;
        private TextBox textBoxMarker4Rect;
        private TextBox textBoxMarker3Rect;
        private TextBox textBoxMarker2Rect;
        private TextBox textBoxMarker1Rect;
        private Label labelFrequency;
        private Label labelMarker1;
        private Label labelMarker2;
        private Label labelMarker3;
        private Label labelMarker4;
        private Button buttonOk;
        private Button buttonCancel;
        private GroupBox groupBoxTDR;
        private TextBox textBoxMarker4TDR;
        private TextBox textBoxMarker3TDR;
        private TextBox textBoxMarker2TDR;
        private TextBox textBoxMarker1TDR;
        private Label labelDistance;

        private SARK_Form m_MyParentForm;

        /// <summary>
        /// Working copy of the frequency markers. Load fills it, the Rect Leave handlers edit it,
        /// and only the OK button writes it back to the parent.
        /// </summary>
        private int[] m_iMarkers = new int[SARK_CDefs.NUM_MARKER_POINTS];
        /// <summary>
        /// Working copy of the TDR markers, always held in meters. Feet exist only in the text
        /// boxes.
        /// </summary>
        private double[] m_fMarkersTDR = new double[SARK_CDefs.NUM_MARKER_POINTS];

        public SARK_DialogMarkers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load and the handlers read m_MyParentForm, so the dialog must be built with this
        /// constructor, not the parameterless one.
        /// </summary>
        public SARK_DialogMarkers(SARK_Form MyParentForm)
        {
            m_MyParentForm = MyParentForm;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxRectPolar = new GroupBox();
            this.textBoxMarker4Rect = new TextBox();
            this.textBoxMarker3Rect = new TextBox();
            this.textBoxMarker2Rect = new TextBox();
            this.textBoxMarker1Rect = new TextBox();
            this.labelFrequency = new Label();
            this.labelMarker1 = new Label();
            this.labelMarker2 = new Label();
            this.labelMarker3 = new Label();
            this.labelMarker4 = new Label();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.groupBoxTDR = new GroupBox();
            this.textBoxMarker4TDR = new TextBox();
            this.textBoxMarker3TDR = new TextBox();
            this.textBoxMarker2TDR = new TextBox();
            this.textBoxMarker1TDR = new TextBox();
            this.labelDistance = new Label();
            this.groupBoxRectPolar.SuspendLayout();
            this.groupBoxTDR.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRectPolar
            // 
            this.groupBoxRectPolar.Controls.Add(this.textBoxMarker4Rect);
            this.groupBoxRectPolar.Controls.Add(this.textBoxMarker3Rect);
            this.groupBoxRectPolar.Controls.Add(this.textBoxMarker2Rect);
            this.groupBoxRectPolar.Controls.Add(this.textBoxMarker1Rect);
            this.groupBoxRectPolar.Controls.Add(this.labelFrequency);
            this.groupBoxRectPolar.Location = new Point(12, 12);
            this.groupBoxRectPolar.Name = "groupBoxRectPolar";
            this.groupBoxRectPolar.Size = new Size(128, 159);
            this.groupBoxRectPolar.TabIndex = 0;
            this.groupBoxRectPolar.TabStop = false;
            this.groupBoxRectPolar.Text = "Rectangular / Polar";
            // 
            // textBoxMarker4Rect
            // 
            this.textBoxMarker4Rect.Location = new Point(10, 126);
            this.textBoxMarker4Rect.Name = "textBoxMarker4Rect";
            this.textBoxMarker4Rect.Size = new Size(100, 20);
            this.textBoxMarker4Rect.TabIndex = 4;
            this.textBoxMarker4Rect.Leave += new EventHandler(this.textBoxMarker4Rect_Leave);
            // 
            // textBoxMarker3Rect
            // 
            this.textBoxMarker3Rect.Location = new Point(10, 100);
            this.textBoxMarker3Rect.Name = "textBoxMarker3Rect";
            this.textBoxMarker3Rect.Size = new Size(100, 20);
            this.textBoxMarker3Rect.TabIndex = 3;
            this.textBoxMarker3Rect.Leave += new EventHandler(this.textBoxMarker3Rect_Leave);
            // 
            // textBoxMarker2Rect
            // 
            this.textBoxMarker2Rect.Location = new Point(10, 74);
            this.textBoxMarker2Rect.Name = "textBoxMarker2Rect";
            this.textBoxMarker2Rect.Size = new Size(100, 20);
            this.textBoxMarker2Rect.TabIndex = 2;
            this.textBoxMarker2Rect.Leave += new EventHandler(this.textBoxMarker2Rect_Leave);
            // 
            // textBoxMarker1Rect
            // 
            this.textBoxMarker1Rect.Location = new Point(10, 48);
            this.textBoxMarker1Rect.Name = "textBoxMarker1Rect";
            this.textBoxMarker1Rect.Size = new Size(100, 20);
            this.textBoxMarker1Rect.TabIndex = 1;
            this.textBoxMarker1Rect.Leave += new EventHandler(this.textBoxMarker1Rect_Leave);
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new Point(17, 32);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new Size(84, 13);
            this.labelFrequency.TabIndex = 0;
            this.labelFrequency.Text = "Frequency in Hz";
            // 
            // labelMarker1
            // 
            this.labelMarker1.AutoSize = true;
            this.labelMarker1.Location = new Point(146, 67);
            this.labelMarker1.Name = "labelMarker1";
            this.labelMarker1.Size = new Size(49, 13);
            this.labelMarker1.TabIndex = 1;
            this.labelMarker1.Text = "Marker 1";
            // 
            // labelMarker2
            // 
            this.labelMarker2.AutoSize = true;
            this.labelMarker2.Location = new Point(146, 93);
            this.labelMarker2.Name = "labelMarker2";
            this.labelMarker2.Size = new Size(49, 13);
            this.labelMarker2.TabIndex = 2;
            this.labelMarker2.Text = "Marker 2";
            // 
            // labelMarker3
            // 
            this.labelMarker3.AutoSize = true;
            this.labelMarker3.Location = new Point(146, 119);
            this.labelMarker3.Name = "labelMarker3";
            this.labelMarker3.Size = new Size(49, 13);
            this.labelMarker3.TabIndex = 3;
            this.labelMarker3.Text = "Marker 3";
            // 
            // labelMarker4
            // 
            this.labelMarker4.AutoSize = true;
            this.labelMarker4.Location = new Point(146, 145);
            this.labelMarker4.Name = "labelMarker4";
            this.labelMarker4.Size = new Size(49, 13);
            this.labelMarker4.TabIndex = 4;
            this.labelMarker4.Text = "Marker 4";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(65, 180);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(201, 180);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxTDR
            // 
            this.groupBoxTDR.Controls.Add(this.textBoxMarker4TDR);
            this.groupBoxTDR.Controls.Add(this.textBoxMarker3TDR);
            this.groupBoxTDR.Controls.Add(this.textBoxMarker2TDR);
            this.groupBoxTDR.Controls.Add(this.textBoxMarker1TDR);
            this.groupBoxTDR.Controls.Add(this.labelDistance);
            this.groupBoxTDR.Location = new Point(201, 12);
            this.groupBoxTDR.Name = "groupBoxTDR";
            this.groupBoxTDR.Size = new Size(128, 159);
            this.groupBoxTDR.TabIndex = 6;
            this.groupBoxTDR.TabStop = false;
            this.groupBoxTDR.Text = "TDR";
            // 
            // textBoxMarker4TDR
            // 
            this.textBoxMarker4TDR.Location = new Point(10, 126);
            this.textBoxMarker4TDR.Name = "textBoxMarker4TDR";
            this.textBoxMarker4TDR.Size = new Size(100, 20);
            this.textBoxMarker4TDR.TabIndex = 4;
            this.textBoxMarker4TDR.Leave += new EventHandler(this.textBoxMarker4TDR_Leave);
            // 
            // textBoxMarker3TDR
            // 
            this.textBoxMarker3TDR.Location = new Point(10, 100);
            this.textBoxMarker3TDR.Name = "textBoxMarker3TDR";
            this.textBoxMarker3TDR.Size = new Size(100, 20);
            this.textBoxMarker3TDR.TabIndex = 3;
            this.textBoxMarker3TDR.Leave += new EventHandler(this.textBoxMarker3TDR_Leave);
            // 
            // textBoxMarker2TDR
            // 
            this.textBoxMarker2TDR.Location = new Point(10, 74);
            this.textBoxMarker2TDR.Name = "textBoxMarker2TDR";
            this.textBoxMarker2TDR.Size = new Size(100, 20);
            this.textBoxMarker2TDR.TabIndex = 2;
            this.textBoxMarker2TDR.Leave += new EventHandler(this.textBoxMarker2TDR_Leave);
            // 
            // textBoxMarker1TDR
            // 
            this.textBoxMarker1TDR.Location = new Point(10, 48);
            this.textBoxMarker1TDR.Name = "textBoxMarker1TDR";
            this.textBoxMarker1TDR.Size = new Size(100, 20);
            this.textBoxMarker1TDR.TabIndex = 1;
            this.textBoxMarker1TDR.Leave += new EventHandler(this.textBoxMarker1TDR_Leave);
            // 
            // labelDistance
            // 
            this.labelDistance.AutoSize = true;
            this.labelDistance.Location = new Point(13, 32);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new Size(94, 13);
            this.labelDistance.TabIndex = 0;
            this.labelDistance.Text = "Distance in meters";
            // 
            // SARK_DialogMarkers
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 214);
            this.Controls.Add(this.groupBoxTDR);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelMarker4);
            this.Controls.Add(this.labelMarker3);
            this.Controls.Add(this.labelMarker2);
            this.Controls.Add(this.labelMarker1);
            this.Controls.Add(this.groupBoxRectPolar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SARK_DialogMarkers";
            this.Text = "Markers Entry";
            this.Load += new EventHandler(this.SARK_DialogMarkers_Load);
            this.groupBoxRectPolar.ResumeLayout(false);
            this.groupBoxRectPolar.PerformLayout();
            this.groupBoxTDR.ResumeLayout(false);
            this.groupBoxTDR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the distance label and display factor from the parent's unit flag, then loads both
        /// marker sets into the text boxes. The text boxes cover indices 0 to 3.
        /// </summary>
        private void SARK_DialogMarkers_Load(object sender, EventArgs e)
        {
            double fUnitFactor;

            if (m_MyParentForm.m_bUnitsFeet)
            {
                labelDistance.Text = "Distance in feet";
                // Stored meters are multiplied by this factor for display, so a stored 10 shows as
                // 10 × METER2FEET. The TDR Leave handlers undo this with FEET2METER.
                fUnitFactor = SARK_CDefs.METER2FEET;
            }
            else
            {
                labelDistance.Text = "Distance in meters";
                fUnitFactor = 1.0;
            }

            // The values are copied, not referenced, so edits stay local until OK is clicked. That
            // is what lets Cancel discard them.
            Array.Copy(m_MyParentForm.Markers, m_iMarkers, SARK_CDefs.NUM_MARKER_POINTS);

            textBoxMarker1Rect.Text = m_iMarkers[0].ToString();
            textBoxMarker2Rect.Text = m_iMarkers[1].ToString();
            textBoxMarker3Rect.Text = m_iMarkers[2].ToString();
            textBoxMarker4Rect.Text = m_iMarkers[3].ToString();

            Array.Copy(m_MyParentForm.MarkersTDR, m_fMarkersTDR, SARK_CDefs.NUM_MARKER_POINTS);

            textBoxMarker1TDR.Text = (m_fMarkersTDR[0] * fUnitFactor).ToString();
            textBoxMarker2TDR.Text = (m_fMarkersTDR[1] * fUnitFactor).ToString();
            textBoxMarker3TDR.Text = (m_fMarkersTDR[2] * fUnitFactor).ToString();
            textBoxMarker4TDR.Text = (m_fMarkersTDR[3] * fUnitFactor).ToString();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Text boxes commit on Leave, and clicking this button takes focus from the active box
            // first, so its last edit is already in the working arrays. If a field failed to
            // parse, its previous value is what gets copied.
            Array.Copy(m_iMarkers, m_MyParentForm.Markers, SARK_CDefs.NUM_MARKER_POINTS);
            Array.Copy(m_fMarkersTDR, m_MyParentForm.MarkersTDR, SARK_CDefs.NUM_MARKER_POINTS);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing was written to the parent, so closing discards all edits.
            Close();
        }

        /// <summary>
        /// Parses marker 1's frequency. On bad or overflowing text, int.Parse throws, the error
        /// message is shown, and m_iMarkers[0] keeps its previous value while the box keeps the bad
        /// text.
        /// </summary>
        private void textBoxMarker1Rect_Leave(object sender, EventArgs e)
        {
            try
            {
                m_iMarkers[0] = int.Parse(textBoxMarker1Rect.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxMarker2Rect_Leave(object sender, EventArgs e)
        {
            try
            {
                m_iMarkers[1] = int.Parse(textBoxMarker2Rect.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxMarker3Rect_Leave(object sender, EventArgs e)
        {
            try
            {
                m_iMarkers[2] = int.Parse(textBoxMarker3Rect.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void textBoxMarker4Rect_Leave(object sender, EventArgs e)
        {
            try
            {
                m_iMarkers[3] = int.Parse(textBoxMarker4Rect.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Parses marker 1's distance in the displayed unit and converts it to meters for storage.
        /// For example, 10 typed in feet mode is stored as 10 × FEET2METER. On a parse failure the
        /// stored value is left unchanged.
        /// </summary>
        private void textBoxMarker1TDR_Leave(object sender, EventArgs e)
        {
            try
            {
                m_fMarkersTDR[0] = double.Parse(textBoxMarker1TDR.Text);
                if (m_MyParentForm.m_bUnitsFeet)
                {
                    m_fMarkersTDR[0] *= SARK_CDefs.FEET2METER;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same conversion as marker 1, for index 1.
        /// </summary>
        private void textBoxMarker2TDR_Leave(object sender, EventArgs e)
        {
            try
            {
                m_fMarkersTDR[1] = double.Parse(textBoxMarker2TDR.Text);
                if (m_MyParentForm.m_bUnitsFeet)
                {
                    m_fMarkersTDR[1] *= SARK_CDefs.FEET2METER;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same conversion as marker 1, for index 2.
        /// </summary>
        private void textBoxMarker3TDR_Leave(object sender, EventArgs e)
        {
            try
            {
                m_fMarkersTDR[2] = double.Parse(textBoxMarker3TDR.Text);
                if (m_MyParentForm.m_bUnitsFeet)
                {
                    m_fMarkersTDR[2] *= SARK_CDefs.FEET2METER;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same conversion as marker 1, for index 3.
        /// </summary>
        private void textBoxMarker4TDR_Leave(object sender, EventArgs e)
        {
            try
            {
                m_fMarkersTDR[3] = double.Parse(textBoxMarker4TDR.Text);
                if (m_MyParentForm.m_bUnitsFeet)
                {
                    m_fMarkersTDR[3] *= SARK_CDefs.FEET2METER;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
