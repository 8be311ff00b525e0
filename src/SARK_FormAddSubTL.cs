/*
 * Edits the transmission-line settings on a clone of the parent form's m_TL_data, so nothing
 * reaches the parent until OK succeeds. Load copies the clone into the controls. Switching the
 * unit converts the typed length through the old unit before the new one is stored. OK parses
 * every box, then replaces the parent's object with the clone; Cancel drops the clone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SARK_Plots
{
    /// <summary>
    /// Unit in which the line length is shown to the user. The length itself is kept in feet.
    /// </summary>
    public enum UnitsMultiplier
    {
        UM_NONE = 0,
        /// <summary>
        /// These values are also the item indices of the unit combo box: feet at 0, meters at 1.
        /// </summary>
        UM_METERS = 1
    }

    /// <summary>
    /// Dialog to add or substract a transmission line to every plotted point
    /// </summary>
    public class SARK_FormAddSubTL : Form
    {
        private IContainer components;
        private Label labelOperation;
        private ComboBox comboBoxOperation;
        private Label labelLength;
        private TextBox textBoxLength;
        private ComboBox comboBoxLengthUnit;
        private Label labelZo;
        private TextBox textBoxZo;
        private Label labelVf;
        private TextBox textBoxVf;
        private Label labelLoss;
        private TextBox textBoxK0;
        private TextBox textBoxK1;
        private TextBox textBoxK2;
        private Button buttonOk;
        private Button buttonCancel;
        private SARK_Form m_MyParentForm;

        /// <summary>
        /// The working copy edited by this dialog; OK hands it to the form.
        /// </summary>
        private SARK_Form.TL_Parms_Data m_TL_data;

        public SARK_FormAddSubTL(SARK_Form MyParentForm)
        {
            this.m_MyParentForm = MyParentForm;
            this.m_TL_data = (SARK_Form.TL_Parms_Data)MyParentForm.m_TL_data.Clone();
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
            this.labelOperation = new Label();
            this.comboBoxOperation = new ComboBox();
            this.labelLength = new Label();
            this.textBoxLength = new TextBox();
            this.comboBoxLengthUnit = new ComboBox();
            this.labelZo = new Label();
            this.textBoxZo = new TextBox();
            this.labelVf = new Label();
            this.textBoxVf = new TextBox();
            this.labelLoss = new Label();
            this.textBoxK0 = new TextBox();
            this.textBoxK1 = new TextBox();
            this.textBoxK2 = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelOperation
            // 
            this.labelOperation.AutoSize = true;
            this.labelOperation.Location = new Point(12, 15);
            this.labelOperation.Name = "labelOperation";
            this.labelOperation.Text = "Operation";
            // 
            // comboBoxOperation
            // 
            this.comboBoxOperation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOperation.Items.AddRange(new object[] { "None", "Add", "Substract" });
            this.comboBoxOperation.Location = new Point(130, 12);
            this.comboBoxOperation.Name = "comboBoxOperation";
            this.comboBoxOperation.Size = new Size(100, 21);
            this.comboBoxOperation.TabIndex = 0;
            // 
            // labelLength
            // 
            this.labelLength.AutoSize = true;
            this.labelLength.Location = new Point(12, 44);
            this.labelLength.Name = "labelLength";
            this.labelLength.Text = "Length";
            // 
            // textBoxLength
            // 
            this.textBoxLength.Location = new Point(130, 41);
            this.textBoxLength.Name = "textBoxLength";
            this.textBoxLength.Size = new Size(75, 20);
            this.textBoxLength.TabIndex = 1;
            // 
            // comboBoxLengthUnit
            // 
            this.comboBoxLengthUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLengthUnit.Items.AddRange(new object[] { "feet", "meters" });
            this.comboBoxLengthUnit.Location = new Point(211, 41);
            this.comboBoxLengthUnit.Name = "comboBoxLengthUnit";
            this.comboBoxLengthUnit.Size = new Size(75, 21);
            this.comboBoxLengthUnit.TabIndex = 2;
            this.comboBoxLengthUnit.SelectedIndexChanged += new EventHandler(this.comboBoxLengthUnit_SelectedIndexChanged);
            // 
            // labelZo
            // 
            this.labelZo.AutoSize = true;
            this.labelZo.Location = new Point(12, 73);
            this.labelZo.Name = "labelZo";
            this.labelZo.Text = "Zo (ohm)";
            // 
            // textBoxZo
            // 
            this.textBoxZo.Location = new Point(130, 70);
            this.textBoxZo.Name = "textBoxZo";
            this.textBoxZo.Size = new Size(75, 20);
            this.textBoxZo.TabIndex = 3;
            // 
            // labelVf
            // 
            this.labelVf.AutoSize = true;
            this.labelVf.Location = new Point(12, 102);
            this.labelVf.Name = "labelVf";
            this.labelVf.Text = "Velocity factor";
            // 
            // textBoxVf
            // 
            this.textBoxVf.Location = new Point(130, 99);
            this.textBoxVf.Name = "textBoxVf";
            this.textBoxVf.Size = new Size(75, 20);
            this.textBoxVf.TabIndex = 4;
            // 
            // labelLoss
            // 
            this.labelLoss.Location = new Point(12, 128);
            this.labelLoss.Name = "labelLoss";
            this.labelLoss.Size = new Size(112, 42);
            this.labelLoss.Text = "Loss dB/100 ft: k0, k1 (x sqrt MHz), k2 (x MHz)";
            // 
            // textBoxK0
            // 
            this.textBoxK0.Location = new Point(130, 128);
            this.textBoxK0.Name = "textBoxK0";
            this.textBoxK0.Size = new Size(60, 20);
            this.textBoxK0.TabIndex = 5;
            // 
            // textBoxK1
            // 
            this.textBoxK1.Location = new Point(196, 128);
            this.textBoxK1.Name = "textBoxK1";
            this.textBoxK1.Size = new Size(60, 20);
            this.textBoxK1.TabIndex = 6;
            // 
            // textBoxK2
            // 
            this.textBoxK2.Location = new Point(262, 128);
            this.textBoxK2.Name = "textBoxK2";
            this.textBoxK2.Size = new Size(60, 20);
            this.textBoxK2.TabIndex = 7;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(80, 180);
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
            this.buttonCancel.Location = new Point(190, 180);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SARK_FormAddSubTL
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 215);
            this.Controls.Add(this.labelOperation);
            this.Controls.Add(this.comboBoxOperation);
            this.Controls.Add(this.labelLength);
            this.Controls.Add(this.textBoxLength);
            this.Controls.Add(this.comboBoxLengthUnit);
            this.Controls.Add(this.labelZo);
            this.Controls.Add(this.textBoxZo);
            this.Controls.Add(this.labelVf);
            this.Controls.Add(this.textBoxVf);
            this.Controls.Add(this.labelLoss);
            this.Controls.Add(this.textBoxK0);
            this.Controls.Add(this.textBoxK1);
            this.Controls.Add(this.textBoxK2);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SARK_FormAddSubTL";
            this.Text = "Add substract transmission line";
            this.Load += new EventHandler(this.SARK_FormAddSubTL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The form is about to be displayed, so we show the working copy.
        /// </summary>
        private void SARK_FormAddSubTL_Load(object sender, EventArgs e)
        {
            // The cast treats the TL_OP value as the item index of None, Add, Substract; OK casts
            // the index back the same way.
            comboBoxOperation.SelectedIndex = (int)m_TL_data.tlop;
            // Setting this index fires the unit handler while the length box is still empty, so
            // TryParse fails, lenFt is kept, and only lenmult and the shown text are set.
            comboBoxLengthUnit.SelectedIndex = (m_TL_data.lenmult == (int)UnitsMultiplier.UM_METERS) ? 1 : 0;
            ShowLength();
            textBoxZo.Text = m_TL_data.zo.ToString();
            textBoxVf.Text = m_TL_data.vf.ToString();
            textBoxK0.Text = m_TL_data.k0.ToString();
            textBoxK1.Text = m_TL_data.k1.ToString();
            textBoxK2.Text = m_TL_data.k2.ToString();
        }

        /// <summary>
        /// Shows the length kept in feet in the unit chosen.
        /// </summary>
        private void ShowLength()
        {
            // Reads the combo index rather than lenmult; the two agree once the change handler has
            // run.
            if (comboBoxLengthUnit.SelectedIndex == (int)UnitsMultiplier.UM_METERS)
                textBoxLength.Text = (m_TL_data.lenFt * SARK_CDefs.FEET2METER).ToString();
            else
                textBoxLength.Text = m_TL_data.lenFt.ToString();
        }

        /// <summary>
        /// A length typed in the unit shown (lenmult), in feet.
        /// </summary>
        private double ToFeet(double len)
        {
            // Relies on lenmult still naming the unit the text was typed in.
            return (m_TL_data.lenmult == (int)UnitsMultiplier.UM_METERS) ? len * SARK_CDefs.METER2FEET : len;
        }

        /// <summary>
        /// The length typed so far is taken in the unit it was typed in, then shown in the new one.
        /// </summary>
        private void comboBoxLengthUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            double len;
            if (double.TryParse(textBoxLength.Text, out len))
                m_TL_data.lenFt = ToFeet(len);
            // Must come after ToFeet. Example: "10" shown in feet, then meters is picked: lenFt
            // stays 10, lenmult becomes meters, and the box shows 10 × FEET2METER. Text that does
            // not parse is dropped and replaced by the stored length.
            m_TL_data.lenmult = comboBoxLengthUnit.SelectedIndex;
            ShowLength();
        }

        /// <summary>
        /// All values are parsed before the copy is handed to the form, so a bad entry changes
        /// nothing and the dialog stays open.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                m_TL_data.lenFt = ToFeet(double.Parse(textBoxLength.Text));
                m_TL_data.tlop = (SARK_Form.TL_Parms_Data.TL_OP)comboBoxOperation.SelectedIndex;
                m_TL_data.zo = double.Parse(textBoxZo.Text);
                m_TL_data.vf = double.Parse(textBoxVf.Text);
                m_TL_data.k0 = double.Parse(textBoxK0.Text);
                m_TL_data.k1 = double.Parse(textBoxK1.Text);
                m_TL_data.k2 = double.Parse(textBoxK2.Text);
                // The parent receives this object itself, not a copy.
                m_MyParentForm.m_TL_data = m_TL_data;
                // buttonOk has no DialogResult of its own, so the dialog closes only here, after
                // every parse has passed.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
    }
}
