/*
 * Fixed-size dialog showing a bold title and the running assembly's version; OK carries
 * DialogResult.OK and is the AcceptButton, so a click or Enter closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SARK_Plots
{
    /// <summary>
    /// Dialog showing the program's title and version
    /// </summary>
    public class SARK_AboutBox : Form
    {
        private IContainer components;
        private Label labelTitle;
        private Label labelVersion;
        private Button buttonOk;

        public SARK_AboutBox()
        {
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
            this.labelTitle = new Label();
            this.labelVersion = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.labelTitle.Location = new Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Text = "SARK Plots";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(12, 44);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(97, 72);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // SARK_AboutBox
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 107);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SARK_AboutBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About SARK Plots";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
