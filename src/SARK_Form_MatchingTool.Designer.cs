using System.Windows.Forms;

namespace SARK_Plots
{
    partial class SARK_Form_MatchingTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_clhp = new System.Windows.Forms.GroupBox();
            this.textBox_Q_clhp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_C_clhp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_L_clhp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox_lclp = new System.Windows.Forms.GroupBox();
            this.textBox_Q_lclp = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_C_lclp = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_L_lclp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox_cllp = new System.Windows.Forms.GroupBox();
            this.textBox_Q_cllp = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_C_cllp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_L_cllp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBox_lchp = new System.Windows.Forms.GroupBox();
            this.textBox_Q_lchp = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_C_lchp = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_L_lchp = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox_lchp = new System.Windows.Forms.PictureBox();
            this.groupBox_hppi = new System.Windows.Forms.GroupBox();
            this.textBox_LL_hppi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_LS_hppi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_C_hppi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox_lppi = new System.Windows.Forms.GroupBox();
            this.textBox_CL_lppi = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_CS_lppi = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_L_lppi = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.groupBox_hpt = new System.Windows.Forms.GroupBox();
            this.textBox_CL_hpt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_CS_hpt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_L_hpt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.groupBox_lpt = new System.Windows.Forms.GroupBox();
            this.textBox_LL_lpt = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_LS_lpt = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_C_lpt = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label_CenterFreq = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBoxSelectedNet = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_hp1ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_hp1ll = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox_CL_hp1ll = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox_CS_hp1ll = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox_LS_hp1ll = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.groupBox_hp2ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_hp2ll = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox_CL_hp2ll = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox_CS_hp2ll = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox_LS_hp2ll = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.groupBox_bp1ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_bp1ll = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox_CL_bp1ll = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox_CS_bp1ll = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox_LS_bp1ll = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.groupBox_lp1ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_lp1ll = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox_CL_lp1ll = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox_CS_lp1ll = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox_LS_lp1ll = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.groupBox_bp2ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_bp2ll = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_CL_bp2ll = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_CS_bp2ll = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox_LS_bp2ll = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.groupBox_lp2ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_lp2ll = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox_CL_lp2ll = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox_CS_lp2ll = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox_LS_lp2ll = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.groupBox_bp3ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_bp3ll = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_CL_bp3ll = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox_CS_bp3ll = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox_LS_bp3ll = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.groupBox_bp4ll = new System.Windows.Forms.GroupBox();
            this.textBox_LL_bp4ll = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_CL_bp4ll = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_CS_bp4ll = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_LS_bp4ll = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.buttonCalculate = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxDesiredQ = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.labelZ_Meas = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.label_units = new System.Windows.Forms.Label();
            this.groupBox_clhp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_lclp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox_cllp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox_lchp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lchp)).BeginInit();
            this.groupBox_hppi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox_lppi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.groupBox_hpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.groupBox_lpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_hp1ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.groupBox_hp2ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.groupBox_bp1ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.groupBox_lp1ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            this.groupBox_bp2ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.groupBox_lp2ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            this.groupBox_bp3ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.groupBox_bp4ll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_clhp
            // 
            this.groupBox_clhp.Controls.Add(this.textBox_Q_clhp);
            this.groupBox_clhp.Controls.Add(this.label4);
            this.groupBox_clhp.Controls.Add(this.textBox_C_clhp);
            this.groupBox_clhp.Controls.Add(this.label5);
            this.groupBox_clhp.Controls.Add(this.textBox_L_clhp);
            this.groupBox_clhp.Controls.Add(this.label6);
            this.groupBox_clhp.Controls.Add(this.pictureBox1);
            this.groupBox_clhp.Location = new System.Drawing.Point(553, 5);
            this.groupBox_clhp.Name = "groupBox_clhp";
            this.groupBox_clhp.Size = new System.Drawing.Size(175, 216);
            this.groupBox_clhp.TabIndex = 10;
            this.groupBox_clhp.TabStop = false;
            this.groupBox_clhp.Text = "4. High Pass - Lo Hi";
            // 
            // textBox_Q_clhp
            // 
            this.textBox_Q_clhp.Location = new System.Drawing.Point(57, 148);
            this.textBox_Q_clhp.Name = "textBox_Q_clhp";
            this.textBox_Q_clhp.Size = new System.Drawing.Size(100, 20);
            this.textBox_Q_clhp.TabIndex = 6;
            this.textBox_Q_clhp.Leave += new System.EventHandler(this.textBox_Q_clhp_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Q Value";
            // 
            // textBox_C_clhp
            // 
            this.textBox_C_clhp.Location = new System.Drawing.Point(57, 122);
            this.textBox_C_clhp.Name = "textBox_C_clhp";
            this.textBox_C_clhp.Size = new System.Drawing.Size(100, 20);
            this.textBox_C_clhp.TabIndex = 4;
            this.textBox_C_clhp.Leave += new System.EventHandler(this.textBox_C_clhp_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "C Value";
            // 
            // textBox_L_clhp
            // 
            this.textBox_L_clhp.Location = new System.Drawing.Point(57, 96);
            this.textBox_L_clhp.Name = "textBox_L_clhp";
            this.textBox_L_clhp.Size = new System.Drawing.Size(100, 20);
            this.textBox_L_clhp.TabIndex = 2;
            this.textBox_L_clhp.Leave += new System.EventHandler(this.textBox_L_clhp_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "L Value";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = global::SARK_Plots.Properties.Resources.clhp;
            this.pictureBox1.Location = new System.Drawing.Point(18, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(129, 71);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox_lclp
            // 
            this.groupBox_lclp.Controls.Add(this.textBox_Q_lclp);
            this.groupBox_lclp.Controls.Add(this.label7);
            this.groupBox_lclp.Controls.Add(this.textBox_C_lclp);
            this.groupBox_lclp.Controls.Add(this.label8);
            this.groupBox_lclp.Controls.Add(this.textBox_L_lclp);
            this.groupBox_lclp.Controls.Add(this.label9);
            this.groupBox_lclp.Controls.Add(this.pictureBox2);
            this.groupBox_lclp.Location = new System.Drawing.Point(372, 5);
            this.groupBox_lclp.Name = "groupBox_lclp";
            this.groupBox_lclp.Size = new System.Drawing.Size(175, 216);
            this.groupBox_lclp.TabIndex = 9;
            this.groupBox_lclp.TabStop = false;
            this.groupBox_lclp.Text = "3. Low Pass - Low Hi";
            // 
            // textBox_Q_lclp
            // 
            this.textBox_Q_lclp.Location = new System.Drawing.Point(57, 148);
            this.textBox_Q_lclp.Name = "textBox_Q_lclp";
            this.textBox_Q_lclp.Size = new System.Drawing.Size(100, 20);
            this.textBox_Q_lclp.TabIndex = 6;
            this.textBox_Q_lclp.Leave += new System.EventHandler(this.textBox_Q_lclp_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 151);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Q Value";
            // 
            // textBox_C_lclp
            // 
            this.textBox_C_lclp.Location = new System.Drawing.Point(57, 122);
            this.textBox_C_lclp.Name = "textBox_C_lclp";
            this.textBox_C_lclp.Size = new System.Drawing.Size(100, 20);
            this.textBox_C_lclp.TabIndex = 4;
            this.textBox_C_lclp.Leave += new System.EventHandler(this.textBox_C_lclp_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "C Value";
            // 
            // textBox_L_lclp
            // 
            this.textBox_L_lclp.Location = new System.Drawing.Point(57, 96);
            this.textBox_L_lclp.Name = "textBox_L_lclp";
            this.textBox_L_lclp.Size = new System.Drawing.Size(100, 20);
            this.textBox_L_lclp.TabIndex = 2;
            this.textBox_L_lclp.Leave += new System.EventHandler(this.textBox_L_lclp_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 99);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "L Value";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Image = global::SARK_Plots.Properties.Resources.lclp;
            this.pictureBox2.Location = new System.Drawing.Point(18, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(129, 71);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox_cllp
            // 
            this.groupBox_cllp.Controls.Add(this.textBox_Q_cllp);
            this.groupBox_cllp.Controls.Add(this.label10);
            this.groupBox_cllp.Controls.Add(this.textBox_C_cllp);
            this.groupBox_cllp.Controls.Add(this.label11);
            this.groupBox_cllp.Controls.Add(this.textBox_L_cllp);
            this.groupBox_cllp.Controls.Add(this.label12);
            this.groupBox_cllp.Controls.Add(this.pictureBox3);
            this.groupBox_cllp.Location = new System.Drawing.Point(191, 5);
            this.groupBox_cllp.Name = "groupBox_cllp";
            this.groupBox_cllp.Size = new System.Drawing.Size(175, 216);
            this.groupBox_cllp.TabIndex = 8;
            this.groupBox_cllp.TabStop = false;
            this.groupBox_cllp.Text = "2. Low Pass - Hi Lo";
            // 
            // textBox_Q_cllp
            // 
            this.textBox_Q_cllp.Location = new System.Drawing.Point(57, 148);
            this.textBox_Q_cllp.Name = "textBox_Q_cllp";
            this.textBox_Q_cllp.Size = new System.Drawing.Size(100, 20);
            this.textBox_Q_cllp.TabIndex = 6;
            this.textBox_Q_cllp.Leave += new System.EventHandler(this.textBox_Q_cllp_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Q Value";
            // 
            // textBox_C_cllp
            // 
            this.textBox_C_cllp.Location = new System.Drawing.Point(57, 122);
            this.textBox_C_cllp.Name = "textBox_C_cllp";
            this.textBox_C_cllp.Size = new System.Drawing.Size(100, 20);
            this.textBox_C_cllp.TabIndex = 4;
            this.textBox_C_cllp.Leave += new System.EventHandler(this.textBox_C_cllp_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 125);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "C Value";
            // 
            // textBox_L_cllp
            // 
            this.textBox_L_cllp.Location = new System.Drawing.Point(57, 96);
            this.textBox_L_cllp.Name = "textBox_L_cllp";
            this.textBox_L_cllp.Size = new System.Drawing.Size(100, 20);
            this.textBox_L_cllp.TabIndex = 2;
            this.textBox_L_cllp.Leave += new System.EventHandler(this.textBox_L_cllp_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 99);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "L Value";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox3.Image = global::SARK_Plots.Properties.Resources.cllp;
            this.pictureBox3.Location = new System.Drawing.Point(18, 19);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(129, 71);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // groupBox_lchp
            // 
            this.groupBox_lchp.Controls.Add(this.textBox_Q_lchp);
            this.groupBox_lchp.Controls.Add(this.label13);
            this.groupBox_lchp.Controls.Add(this.textBox_C_lchp);
            this.groupBox_lchp.Controls.Add(this.label14);
            this.groupBox_lchp.Controls.Add(this.textBox_L_lchp);
            this.groupBox_lchp.Controls.Add(this.label15);
            this.groupBox_lchp.Controls.Add(this.pictureBox_lchp);
            this.groupBox_lchp.Location = new System.Drawing.Point(10, 5);
            this.groupBox_lchp.Name = "groupBox_lchp";
            this.groupBox_lchp.Size = new System.Drawing.Size(175, 216);
            this.groupBox_lchp.TabIndex = 7;
            this.groupBox_lchp.TabStop = false;
            this.groupBox_lchp.Text = "1. High Pass - Hi Lo";
            // 
            // textBox_Q_lchp
            // 
            this.textBox_Q_lchp.Location = new System.Drawing.Point(57, 148);
            this.textBox_Q_lchp.Name = "textBox_Q_lchp";
            this.textBox_Q_lchp.Size = new System.Drawing.Size(100, 20);
            this.textBox_Q_lchp.TabIndex = 6;
            this.textBox_Q_lchp.Leave += new System.EventHandler(this.textBox_Q_lchp_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 151);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Q Value";
            // 
            // textBox_C_lchp
            // 
            this.textBox_C_lchp.Location = new System.Drawing.Point(57, 122);
            this.textBox_C_lchp.Name = "textBox_C_lchp";
            this.textBox_C_lchp.Size = new System.Drawing.Size(100, 20);
            this.textBox_C_lchp.TabIndex = 4;
            this.textBox_C_lchp.Leave += new System.EventHandler(this.textBox_C_lchp_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 125);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "C Value";
            // 
            // textBox_L_lchp
            // 
            this.textBox_L_lchp.Location = new System.Drawing.Point(57, 96);
            this.textBox_L_lchp.Name = "textBox_L_lchp";
            this.textBox_L_lchp.Size = new System.Drawing.Size(100, 20);
            this.textBox_L_lchp.TabIndex = 2;
            this.textBox_L_lchp.Leave += new System.EventHandler(this.textBox_L_lchp_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 99);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "L Value";
            // 
            // pictureBox_lchp
            // 
            this.pictureBox_lchp.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_lchp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_lchp.Image = global::SARK_Plots.Properties.Resources.lchp;
            this.pictureBox_lchp.Location = new System.Drawing.Point(18, 19);
            this.pictureBox_lchp.Name = "pictureBox_lchp";
            this.pictureBox_lchp.Size = new System.Drawing.Size(129, 71);
            this.pictureBox_lchp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_lchp.TabIndex = 0;
            this.pictureBox_lchp.TabStop = false;
            // 
            // groupBox_hppi
            // 
            this.groupBox_hppi.Controls.Add(this.textBox_LL_hppi);
            this.groupBox_hppi.Controls.Add(this.label1);
            this.groupBox_hppi.Controls.Add(this.textBox_LS_hppi);
            this.groupBox_hppi.Controls.Add(this.label2);
            this.groupBox_hppi.Controls.Add(this.textBox_C_hppi);
            this.groupBox_hppi.Controls.Add(this.label3);
            this.groupBox_hppi.Controls.Add(this.pictureBox5);
            this.groupBox_hppi.Location = new System.Drawing.Point(10, 227);
            this.groupBox_hppi.Name = "groupBox_hppi";
            this.groupBox_hppi.Size = new System.Drawing.Size(175, 216);
            this.groupBox_hppi.TabIndex = 11;
            this.groupBox_hppi.TabStop = false;
            this.groupBox_hppi.Text = "5. High Pass - PI";
            // 
            // textBox_LL_hppi
            // 
            this.textBox_LL_hppi.Location = new System.Drawing.Point(57, 148);
            this.textBox_LL_hppi.Name = "textBox_LL_hppi";
            this.textBox_LL_hppi.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_hppi.TabIndex = 6;
            this.textBox_LL_hppi.Leave += new System.EventHandler(this.textBox_LL_hppi_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "LL Value";
            // 
            // textBox_LS_hppi
            // 
            this.textBox_LS_hppi.Location = new System.Drawing.Point(57, 122);
            this.textBox_LS_hppi.Name = "textBox_LS_hppi";
            this.textBox_LS_hppi.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_hppi.TabIndex = 4;
            this.textBox_LS_hppi.Leave += new System.EventHandler(this.textBox_LS_hppi_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "LS Value";
            // 
            // textBox_C_hppi
            // 
            this.textBox_C_hppi.Location = new System.Drawing.Point(57, 96);
            this.textBox_C_hppi.Name = "textBox_C_hppi";
            this.textBox_C_hppi.Size = new System.Drawing.Size(100, 20);
            this.textBox_C_hppi.TabIndex = 2;
            this.textBox_C_hppi.Leave += new System.EventHandler(this.textBox_C_hppi_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "C Value";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox5.Image = global::SARK_Plots.Properties.Resources.hppi;
            this.pictureBox5.Location = new System.Drawing.Point(18, 19);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(129, 71);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox_lppi
            // 
            this.groupBox_lppi.Controls.Add(this.textBox_CL_lppi);
            this.groupBox_lppi.Controls.Add(this.label16);
            this.groupBox_lppi.Controls.Add(this.textBox_CS_lppi);
            this.groupBox_lppi.Controls.Add(this.label17);
            this.groupBox_lppi.Controls.Add(this.textBox_L_lppi);
            this.groupBox_lppi.Controls.Add(this.label18);
            this.groupBox_lppi.Controls.Add(this.pictureBox6);
            this.groupBox_lppi.Location = new System.Drawing.Point(191, 227);
            this.groupBox_lppi.Name = "groupBox_lppi";
            this.groupBox_lppi.Size = new System.Drawing.Size(175, 216);
            this.groupBox_lppi.TabIndex = 12;
            this.groupBox_lppi.TabStop = false;
            this.groupBox_lppi.Text = "6. Low Pass - PI";
            // 
            // textBox_CL_lppi
            // 
            this.textBox_CL_lppi.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_lppi.Name = "textBox_CL_lppi";
            this.textBox_CL_lppi.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_lppi.TabIndex = 6;
            this.textBox_CL_lppi.Leave += new System.EventHandler(this.textBox_CL_lppi_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 151);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "CL Value";
            // 
            // textBox_CS_lppi
            // 
            this.textBox_CS_lppi.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_lppi.Name = "textBox_CS_lppi";
            this.textBox_CS_lppi.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_lppi.TabIndex = 4;
            this.textBox_CS_lppi.Leave += new System.EventHandler(this.textBox_CS_lppi_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 125);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "CS Value";
            // 
            // textBox_L_lppi
            // 
            this.textBox_L_lppi.Location = new System.Drawing.Point(57, 96);
            this.textBox_L_lppi.Name = "textBox_L_lppi";
            this.textBox_L_lppi.Size = new System.Drawing.Size(100, 20);
            this.textBox_L_lppi.TabIndex = 2;
            this.textBox_L_lppi.Leave += new System.EventHandler(this.textBox_L_lppi_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 99);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "L Value";
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox6.Image = global::SARK_Plots.Properties.Resources.lppi;
            this.pictureBox6.Location = new System.Drawing.Point(18, 19);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(129, 71);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 0;
            this.pictureBox6.TabStop = false;
            // 
            // groupBox_hpt
            // 
            this.groupBox_hpt.Controls.Add(this.textBox_CL_hpt);
            this.groupBox_hpt.Controls.Add(this.label19);
            this.groupBox_hpt.Controls.Add(this.textBox_CS_hpt);
            this.groupBox_hpt.Controls.Add(this.label20);
            this.groupBox_hpt.Controls.Add(this.textBox_L_hpt);
            this.groupBox_hpt.Controls.Add(this.label21);
            this.groupBox_hpt.Controls.Add(this.pictureBox7);
            this.groupBox_hpt.Location = new System.Drawing.Point(372, 227);
            this.groupBox_hpt.Name = "groupBox_hpt";
            this.groupBox_hpt.Size = new System.Drawing.Size(175, 216);
            this.groupBox_hpt.TabIndex = 13;
            this.groupBox_hpt.TabStop = false;
            this.groupBox_hpt.Text = "7. High Pass - T";
            // 
            // textBox_CL_hpt
            // 
            this.textBox_CL_hpt.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_hpt.Name = "textBox_CL_hpt";
            this.textBox_CL_hpt.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_hpt.TabIndex = 6;
            this.textBox_CL_hpt.Leave += new System.EventHandler(this.textBox_CL_hpt_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 151);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 5;
            this.label19.Text = "CL Value";
            // 
            // textBox_CS_hpt
            // 
            this.textBox_CS_hpt.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_hpt.Name = "textBox_CS_hpt";
            this.textBox_CS_hpt.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_hpt.TabIndex = 4;
            this.textBox_CS_hpt.Leave += new System.EventHandler(this.textBox_CS_hpt_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 125);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "CS Value";
            // 
            // textBox_L_hpt
            // 
            this.textBox_L_hpt.Location = new System.Drawing.Point(57, 96);
            this.textBox_L_hpt.Name = "textBox_L_hpt";
            this.textBox_L_hpt.Size = new System.Drawing.Size(100, 20);
            this.textBox_L_hpt.TabIndex = 2;
            this.textBox_L_hpt.Leave += new System.EventHandler(this.textBox_L_hpt_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 99);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "L Value";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox7.Image = global::SARK_Plots.Properties.Resources.hpt;
            this.pictureBox7.Location = new System.Drawing.Point(18, 19);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(129, 71);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 0;
            this.pictureBox7.TabStop = false;
            // 
            // groupBox_lpt
            // 
            this.groupBox_lpt.Controls.Add(this.textBox_LL_lpt);
            this.groupBox_lpt.Controls.Add(this.label22);
            this.groupBox_lpt.Controls.Add(this.textBox_LS_lpt);
            this.groupBox_lpt.Controls.Add(this.label23);
            this.groupBox_lpt.Controls.Add(this.textBox_C_lpt);
            this.groupBox_lpt.Controls.Add(this.label24);
            this.groupBox_lpt.Controls.Add(this.pictureBox8);
            this.groupBox_lpt.Location = new System.Drawing.Point(553, 227);
            this.groupBox_lpt.Name = "groupBox_lpt";
            this.groupBox_lpt.Size = new System.Drawing.Size(175, 216);
            this.groupBox_lpt.TabIndex = 14;
            this.groupBox_lpt.TabStop = false;
            this.groupBox_lpt.Text = "8. Low Pass - T";
            // 
            // textBox_LL_lpt
            // 
            this.textBox_LL_lpt.Location = new System.Drawing.Point(57, 148);
            this.textBox_LL_lpt.Name = "textBox_LL_lpt";
            this.textBox_LL_lpt.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_lpt.TabIndex = 6;
            this.textBox_LL_lpt.Leave += new System.EventHandler(this.textBox_LL_lpt_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 151);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "LL Value";
            // 
            // textBox_LS_lpt
            // 
            this.textBox_LS_lpt.Location = new System.Drawing.Point(57, 122);
            this.textBox_LS_lpt.Name = "textBox_LS_lpt";
            this.textBox_LS_lpt.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_lpt.TabIndex = 4;
            this.textBox_LS_lpt.Leave += new System.EventHandler(this.textBox_LS_lpt_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 125);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(50, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "LS Value";
            // 
            // textBox_C_lpt
            // 
            this.textBox_C_lpt.Location = new System.Drawing.Point(57, 96);
            this.textBox_C_lpt.Name = "textBox_C_lpt";
            this.textBox_C_lpt.Size = new System.Drawing.Size(100, 20);
            this.textBox_C_lpt.TabIndex = 2;
            this.textBox_C_lpt.Leave += new System.EventHandler(this.textBox_C_lpt_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 99);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(44, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "C Value";
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox8.Image = global::SARK_Plots.Properties.Resources.lpt;
            this.pictureBox8.Location = new System.Drawing.Point(18, 19);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(129, 71);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 0;
            this.pictureBox8.TabStop = false;
            // 
            // label_CenterFreq
            // 
            this.label_CenterFreq.AutoSize = true;
            this.label_CenterFreq.Location = new System.Drawing.Point(2, 110);
            this.label_CenterFreq.Name = "label_CenterFreq";
            this.label_CenterFreq.Size = new System.Drawing.Size(112, 13);
            this.label_CenterFreq.TabIndex = 12;
            this.label_CenterFreq.Text = "Frequency = ??? MHz";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 13);
            this.label26.TabIndex = 13;
            this.label26.Text = "Selected Network";
            // 
            // comboBoxSelectedNet
            // 
            this.comboBoxSelectedNet.FormattingEnabled = true;
            this.comboBoxSelectedNet.Items.AddRange(new object[] {
            "None",
            "1. High Pass - Hi Lo",
            "2. Low Pass - Hi Lo",
            "3. Low Pass - Lo Hi",
            "4. High Pass - Lo Hi",
            "5. High Pass - PI",
            "6. Low Pass - PI",
            "7. High Pass - T",
            "8. Low Pass - T",
            "9. High Pass LL - Hi Lo",
            "10. High Pass LL - Lo Hi",
            "11. Low Pass LL - Hi Lo",
            "12. Low Pass LL - Lo Hi",
            "13. Band Pass LL - Hi Lo",
            "14. Band Pass LL - Lo Hi",
            "15. Band Pass LL - Hi Lo",
            "16. Band Pass LL - Lo Hi"});
            this.comboBoxSelectedNet.Location = new System.Drawing.Point(5, 25);
            this.comboBoxSelectedNet.Name = "comboBoxSelectedNet";
            this.comboBoxSelectedNet.Size = new System.Drawing.Size(148, 21);
            this.comboBoxSelectedNet.TabIndex = 0;
            this.comboBoxSelectedNet.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedNet_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBox_hp1ll);
            this.panel1.Controls.Add(this.groupBox_hp2ll);
            this.panel1.Controls.Add(this.groupBox_bp1ll);
            this.panel1.Controls.Add(this.groupBox_lp1ll);
            this.panel1.Controls.Add(this.groupBox_bp2ll);
            this.panel1.Controls.Add(this.groupBox_lp2ll);
            this.panel1.Controls.Add(this.groupBox_bp3ll);
            this.panel1.Controls.Add(this.groupBox_bp4ll);
            this.panel1.Controls.Add(this.groupBox_lchp);
            this.panel1.Controls.Add(this.groupBox_hppi);
            this.panel1.Controls.Add(this.groupBox_clhp);
            this.panel1.Controls.Add(this.groupBox_lpt);
            this.panel1.Controls.Add(this.groupBox_hpt);
            this.panel1.Controls.Add(this.groupBox_lppi);
            this.panel1.Controls.Add(this.groupBox_cllp);
            this.panel1.Controls.Add(this.groupBox_lclp);
            this.panel1.Location = new System.Drawing.Point(166, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(754, 226);
            this.panel1.TabIndex = 15;
            // 
            // groupBox_hp1ll
            // 
            this.groupBox_hp1ll.Controls.Add(this.textBox_LL_hp1ll);
            this.groupBox_hp1ll.Controls.Add(this.label43);
            this.groupBox_hp1ll.Controls.Add(this.textBox_CL_hp1ll);
            this.groupBox_hp1ll.Controls.Add(this.label44);
            this.groupBox_hp1ll.Controls.Add(this.textBox_CS_hp1ll);
            this.groupBox_hp1ll.Controls.Add(this.label45);
            this.groupBox_hp1ll.Controls.Add(this.textBox_LS_hp1ll);
            this.groupBox_hp1ll.Controls.Add(this.label46);
            this.groupBox_hp1ll.Controls.Add(this.pictureBox13);
            this.groupBox_hp1ll.Location = new System.Drawing.Point(10, 449);
            this.groupBox_hp1ll.Name = "groupBox_hp1ll";
            this.groupBox_hp1ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_hp1ll.TabIndex = 15;
            this.groupBox_hp1ll.TabStop = false;
            this.groupBox_hp1ll.Text = "9. High Pass LL - Hi Lo";
            // 
            // textBox_LL_hp1ll
            // 
            this.textBox_LL_hp1ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_hp1ll.Name = "textBox_LL_hp1ll";
            this.textBox_LL_hp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_hp1ll.TabIndex = 8;
            this.textBox_LL_hp1ll.Leave += new System.EventHandler(this.textBox_LL_hp1ll_Leave);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(7, 177);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(49, 13);
            this.label43.TabIndex = 7;
            this.label43.Text = "LL Value";
            // 
            // textBox_CL_hp1ll
            // 
            this.textBox_CL_hp1ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_hp1ll.Name = "textBox_CL_hp1ll";
            this.textBox_CL_hp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_hp1ll.TabIndex = 6;
            this.textBox_CL_hp1ll.Leave += new System.EventHandler(this.textBox_CL_hp1ll_Leave);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(7, 151);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(50, 13);
            this.label44.TabIndex = 5;
            this.label44.Text = "CL Value";
            // 
            // textBox_CS_hp1ll
            // 
            this.textBox_CS_hp1ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_hp1ll.Name = "textBox_CS_hp1ll";
            this.textBox_CS_hp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_hp1ll.TabIndex = 4;
            this.textBox_CS_hp1ll.Leave += new System.EventHandler(this.textBox_CS_hp1ll_Leave);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(7, 125);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(51, 13);
            this.label45.TabIndex = 3;
            this.label45.Text = "CS Value";
            // 
            // textBox_LS_hp1ll
            // 
            this.textBox_LS_hp1ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_hp1ll.Name = "textBox_LS_hp1ll";
            this.textBox_LS_hp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_hp1ll.TabIndex = 2;
            this.textBox_LS_hp1ll.Leave += new System.EventHandler(this.textBox_LS_hp1ll_Leave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(7, 99);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(50, 13);
            this.label46.TabIndex = 1;
            this.label46.Text = "LS Value";
            // 
            // pictureBox13
            // 
            this.pictureBox13.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox13.Image = global::SARK_Plots.Properties.Resources.hp1ll;
            this.pictureBox13.Location = new System.Drawing.Point(18, 19);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(129, 71);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox13.TabIndex = 0;
            this.pictureBox13.TabStop = false;
            // 
            // groupBox_hp2ll
            // 
            this.groupBox_hp2ll.Controls.Add(this.textBox_LL_hp2ll);
            this.groupBox_hp2ll.Controls.Add(this.label47);
            this.groupBox_hp2ll.Controls.Add(this.textBox_CL_hp2ll);
            this.groupBox_hp2ll.Controls.Add(this.label48);
            this.groupBox_hp2ll.Controls.Add(this.textBox_CS_hp2ll);
            this.groupBox_hp2ll.Controls.Add(this.label49);
            this.groupBox_hp2ll.Controls.Add(this.textBox_LS_hp2ll);
            this.groupBox_hp2ll.Controls.Add(this.label50);
            this.groupBox_hp2ll.Controls.Add(this.pictureBox14);
            this.groupBox_hp2ll.Location = new System.Drawing.Point(191, 449);
            this.groupBox_hp2ll.Name = "groupBox_hp2ll";
            this.groupBox_hp2ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_hp2ll.TabIndex = 16;
            this.groupBox_hp2ll.TabStop = false;
            this.groupBox_hp2ll.Text = "10. High Pass LL - Lo Hi";
            // 
            // textBox_LL_hp2ll
            // 
            this.textBox_LL_hp2ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_hp2ll.Name = "textBox_LL_hp2ll";
            this.textBox_LL_hp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_hp2ll.TabIndex = 8;
            this.textBox_LL_hp2ll.Leave += new System.EventHandler(this.textBox_LL_hp2ll_Leave);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(7, 177);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(49, 13);
            this.label47.TabIndex = 7;
            this.label47.Text = "LL Value";
            // 
            // textBox_CL_hp2ll
            // 
            this.textBox_CL_hp2ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_hp2ll.Name = "textBox_CL_hp2ll";
            this.textBox_CL_hp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_hp2ll.TabIndex = 6;
            this.textBox_CL_hp2ll.Leave += new System.EventHandler(this.textBox_CL_hp2ll_Leave);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 151);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(50, 13);
            this.label48.TabIndex = 5;
            this.label48.Text = "CL Value";
            // 
            // textBox_CS_hp2ll
            // 
            this.textBox_CS_hp2ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_hp2ll.Name = "textBox_CS_hp2ll";
            this.textBox_CS_hp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_hp2ll.TabIndex = 4;
            this.textBox_CS_hp2ll.Leave += new System.EventHandler(this.textBox_CS_hp2ll_Leave);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(7, 125);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(51, 13);
            this.label49.TabIndex = 3;
            this.label49.Text = "CS Value";
            // 
            // textBox_LS_hp2ll
            // 
            this.textBox_LS_hp2ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_hp2ll.Name = "textBox_LS_hp2ll";
            this.textBox_LS_hp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_hp2ll.TabIndex = 2;
            this.textBox_LS_hp2ll.Leave += new System.EventHandler(this.textBox_LS_hp2ll_Leave);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(7, 99);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(50, 13);
            this.label50.TabIndex = 1;
            this.label50.Text = "LS Value";
            // 
            // pictureBox14
            // 
            this.pictureBox14.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox14.Image = global::SARK_Plots.Properties.Resources.hp2ll;
            this.pictureBox14.Location = new System.Drawing.Point(18, 19);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(129, 71);
            this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox14.TabIndex = 0;
            this.pictureBox14.TabStop = false;
            // 
            // groupBox_bp1ll
            // 
            this.groupBox_bp1ll.Controls.Add(this.textBox_LL_bp1ll);
            this.groupBox_bp1ll.Controls.Add(this.label39);
            this.groupBox_bp1ll.Controls.Add(this.textBox_CL_bp1ll);
            this.groupBox_bp1ll.Controls.Add(this.label40);
            this.groupBox_bp1ll.Controls.Add(this.textBox_CS_bp1ll);
            this.groupBox_bp1ll.Controls.Add(this.label41);
            this.groupBox_bp1ll.Controls.Add(this.textBox_LS_bp1ll);
            this.groupBox_bp1ll.Controls.Add(this.label42);
            this.groupBox_bp1ll.Controls.Add(this.pictureBox12);
            this.groupBox_bp1ll.Location = new System.Drawing.Point(10, 671);
            this.groupBox_bp1ll.Name = "groupBox_bp1ll";
            this.groupBox_bp1ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_bp1ll.TabIndex = 19;
            this.groupBox_bp1ll.TabStop = false;
            this.groupBox_bp1ll.Text = "13. Band Pass LL - Hi Lo";
            // 
            // textBox_LL_bp1ll
            // 
            this.textBox_LL_bp1ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_bp1ll.Name = "textBox_LL_bp1ll";
            this.textBox_LL_bp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_bp1ll.TabIndex = 8;
            this.textBox_LL_bp1ll.Leave += new System.EventHandler(this.textBox_LL_bp1ll_Leave);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(7, 177);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(49, 13);
            this.label39.TabIndex = 7;
            this.label39.Text = "LL Value";
            // 
            // textBox_CL_bp1ll
            // 
            this.textBox_CL_bp1ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_bp1ll.Name = "textBox_CL_bp1ll";
            this.textBox_CL_bp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_bp1ll.TabIndex = 6;
            this.textBox_CL_bp1ll.Leave += new System.EventHandler(this.textBox_CL_bp1ll_Leave);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 151);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(50, 13);
            this.label40.TabIndex = 5;
            this.label40.Text = "CL Value";
            // 
            // textBox_CS_bp1ll
            // 
            this.textBox_CS_bp1ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_bp1ll.Name = "textBox_CS_bp1ll";
            this.textBox_CS_bp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_bp1ll.TabIndex = 4;
            this.textBox_CS_bp1ll.Leave += new System.EventHandler(this.textBox_CS_bp1ll_Leave);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(7, 125);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(51, 13);
            this.label41.TabIndex = 3;
            this.label41.Text = "CS Value";
            // 
            // textBox_LS_bp1ll
            // 
            this.textBox_LS_bp1ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_bp1ll.Name = "textBox_LS_bp1ll";
            this.textBox_LS_bp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_bp1ll.TabIndex = 2;
            this.textBox_LS_bp1ll.Leave += new System.EventHandler(this.textBox_LS_bp1ll_Leave);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(7, 99);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(50, 13);
            this.label42.TabIndex = 1;
            this.label42.Text = "LS Value";
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox12.Image = global::SARK_Plots.Properties.Resources.bp1ll;
            this.pictureBox12.Location = new System.Drawing.Point(18, 19);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(129, 71);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 0;
            this.pictureBox12.TabStop = false;
            // 
            // groupBox_lp1ll
            // 
            this.groupBox_lp1ll.Controls.Add(this.textBox_LL_lp1ll);
            this.groupBox_lp1ll.Controls.Add(this.label51);
            this.groupBox_lp1ll.Controls.Add(this.textBox_CL_lp1ll);
            this.groupBox_lp1ll.Controls.Add(this.label52);
            this.groupBox_lp1ll.Controls.Add(this.textBox_CS_lp1ll);
            this.groupBox_lp1ll.Controls.Add(this.label53);
            this.groupBox_lp1ll.Controls.Add(this.textBox_LS_lp1ll);
            this.groupBox_lp1ll.Controls.Add(this.label54);
            this.groupBox_lp1ll.Controls.Add(this.pictureBox15);
            this.groupBox_lp1ll.Location = new System.Drawing.Point(372, 449);
            this.groupBox_lp1ll.Name = "groupBox_lp1ll";
            this.groupBox_lp1ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_lp1ll.TabIndex = 17;
            this.groupBox_lp1ll.TabStop = false;
            this.groupBox_lp1ll.Text = "11. Low Pass LL - Hi Lo";
            // 
            // textBox_LL_lp1ll
            // 
            this.textBox_LL_lp1ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_lp1ll.Name = "textBox_LL_lp1ll";
            this.textBox_LL_lp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_lp1ll.TabIndex = 8;
            this.textBox_LL_lp1ll.Leave += new System.EventHandler(this.textBox_LL_lp1ll_Leave);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(7, 177);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(49, 13);
            this.label51.TabIndex = 7;
            this.label51.Text = "LL Value";
            // 
            // textBox_CL_lp1ll
            // 
            this.textBox_CL_lp1ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_lp1ll.Name = "textBox_CL_lp1ll";
            this.textBox_CL_lp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_lp1ll.TabIndex = 6;
            this.textBox_CL_lp1ll.Leave += new System.EventHandler(this.textBox_CL_lp1ll_Leave);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(7, 151);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(50, 13);
            this.label52.TabIndex = 5;
            this.label52.Text = "CL Value";
            // 
            // textBox_CS_lp1ll
            // 
            this.textBox_CS_lp1ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_lp1ll.Name = "textBox_CS_lp1ll";
            this.textBox_CS_lp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_lp1ll.TabIndex = 4;
            this.textBox_CS_lp1ll.Leave += new System.EventHandler(this.textBox_CS_lp1ll_Leave);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(7, 125);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(51, 13);
            this.label53.TabIndex = 3;
            this.label53.Text = "CS Value";
            // 
            // textBox_LS_lp1ll
            // 
            this.textBox_LS_lp1ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_lp1ll.Name = "textBox_LS_lp1ll";
            this.textBox_LS_lp1ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_lp1ll.TabIndex = 2;
            this.textBox_LS_lp1ll.Leave += new System.EventHandler(this.textBox_LS_lp1ll_Leave);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(7, 99);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(50, 13);
            this.label54.TabIndex = 1;
            this.label54.Text = "LS Value";
            // 
            // pictureBox15
            // 
            this.pictureBox15.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox15.Image = global::SARK_Plots.Properties.Resources.lp1ll;
            this.pictureBox15.Location = new System.Drawing.Point(18, 19);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(129, 71);
            this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox15.TabIndex = 0;
            this.pictureBox15.TabStop = false;
            // 
            // groupBox_bp2ll
            // 
            this.groupBox_bp2ll.Controls.Add(this.textBox_LL_bp2ll);
            this.groupBox_bp2ll.Controls.Add(this.label35);
            this.groupBox_bp2ll.Controls.Add(this.textBox_CL_bp2ll);
            this.groupBox_bp2ll.Controls.Add(this.label36);
            this.groupBox_bp2ll.Controls.Add(this.textBox_CS_bp2ll);
            this.groupBox_bp2ll.Controls.Add(this.label37);
            this.groupBox_bp2ll.Controls.Add(this.textBox_LS_bp2ll);
            this.groupBox_bp2ll.Controls.Add(this.label38);
            this.groupBox_bp2ll.Controls.Add(this.pictureBox11);
            this.groupBox_bp2ll.Location = new System.Drawing.Point(191, 671);
            this.groupBox_bp2ll.Name = "groupBox_bp2ll";
            this.groupBox_bp2ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_bp2ll.TabIndex = 20;
            this.groupBox_bp2ll.TabStop = false;
            this.groupBox_bp2ll.Text = "14. Band Pass LL - Lo Hi";
            // 
            // textBox_LL_bp2ll
            // 
            this.textBox_LL_bp2ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_bp2ll.Name = "textBox_LL_bp2ll";
            this.textBox_LL_bp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_bp2ll.TabIndex = 8;
            this.textBox_LL_bp2ll.Leave += new System.EventHandler(this.textBox_LL_bp2ll_Leave);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 177);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 13);
            this.label35.TabIndex = 7;
            this.label35.Text = "LL Value";
            // 
            // textBox_CL_bp2ll
            // 
            this.textBox_CL_bp2ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_bp2ll.Name = "textBox_CL_bp2ll";
            this.textBox_CL_bp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_bp2ll.TabIndex = 6;
            this.textBox_CL_bp2ll.Leave += new System.EventHandler(this.textBox_CL_bp2ll_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(7, 151);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 13);
            this.label36.TabIndex = 5;
            this.label36.Text = "CL Value";
            // 
            // textBox_CS_bp2ll
            // 
            this.textBox_CS_bp2ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_bp2ll.Name = "textBox_CS_bp2ll";
            this.textBox_CS_bp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_bp2ll.TabIndex = 4;
            this.textBox_CS_bp2ll.Leave += new System.EventHandler(this.textBox_CS_bp2ll_Leave);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 125);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(51, 13);
            this.label37.TabIndex = 3;
            this.label37.Text = "CS Value";
            // 
            // textBox_LS_bp2ll
            // 
            this.textBox_LS_bp2ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_bp2ll.Name = "textBox_LS_bp2ll";
            this.textBox_LS_bp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_bp2ll.TabIndex = 2;
            this.textBox_LS_bp2ll.Leave += new System.EventHandler(this.textBox_LS_bp2ll_Leave);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(7, 99);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 13);
            this.label38.TabIndex = 1;
            this.label38.Text = "LS Value";
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox11.Image = global::SARK_Plots.Properties.Resources.bp2ll;
            this.pictureBox11.Location = new System.Drawing.Point(18, 19);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(129, 71);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 0;
            this.pictureBox11.TabStop = false;
            // 
            // groupBox_lp2ll
            // 
            this.groupBox_lp2ll.Controls.Add(this.textBox_LL_lp2ll);
            this.groupBox_lp2ll.Controls.Add(this.label55);
            this.groupBox_lp2ll.Controls.Add(this.textBox_CL_lp2ll);
            this.groupBox_lp2ll.Controls.Add(this.label56);
            this.groupBox_lp2ll.Controls.Add(this.textBox_CS_lp2ll);
            this.groupBox_lp2ll.Controls.Add(this.label57);
            this.groupBox_lp2ll.Controls.Add(this.textBox_LS_lp2ll);
            this.groupBox_lp2ll.Controls.Add(this.label58);
            this.groupBox_lp2ll.Controls.Add(this.pictureBox16);
            this.groupBox_lp2ll.Location = new System.Drawing.Point(553, 449);
            this.groupBox_lp2ll.Name = "groupBox_lp2ll";
            this.groupBox_lp2ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_lp2ll.TabIndex = 18;
            this.groupBox_lp2ll.TabStop = false;
            this.groupBox_lp2ll.Text = "12. Low Pass LL - Lo Hi";
            // 
            // textBox_LL_lp2ll
            // 
            this.textBox_LL_lp2ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_lp2ll.Name = "textBox_LL_lp2ll";
            this.textBox_LL_lp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_lp2ll.TabIndex = 8;
            this.textBox_LL_lp2ll.Leave += new System.EventHandler(this.textBox_LL_lp2ll_Leave);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(7, 177);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(49, 13);
            this.label55.TabIndex = 7;
            this.label55.Text = "LL Value";
            // 
            // textBox_CL_lp2ll
            // 
            this.textBox_CL_lp2ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_lp2ll.Name = "textBox_CL_lp2ll";
            this.textBox_CL_lp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_lp2ll.TabIndex = 6;
            this.textBox_CL_lp2ll.Leave += new System.EventHandler(this.textBox_CL_lp2ll_Leave);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(7, 151);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(50, 13);
            this.label56.TabIndex = 5;
            this.label56.Text = "CL Value";
            // 
            // textBox_CS_lp2ll
            // 
            this.textBox_CS_lp2ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_lp2ll.Name = "textBox_CS_lp2ll";
            this.textBox_CS_lp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_lp2ll.TabIndex = 4;
            this.textBox_CS_lp2ll.Leave += new System.EventHandler(this.textBox_CS_lp2ll_Leave);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(7, 125);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(51, 13);
            this.label57.TabIndex = 3;
            this.label57.Text = "CS Value";
            // 
            // textBox_LS_lp2ll
            // 
            this.textBox_LS_lp2ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_lp2ll.Name = "textBox_LS_lp2ll";
            this.textBox_LS_lp2ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_lp2ll.TabIndex = 2;
            this.textBox_LS_lp2ll.Leave += new System.EventHandler(this.textBox_LS_lp2ll_Leave);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(7, 99);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(50, 13);
            this.label58.TabIndex = 1;
            this.label58.Text = "LS Value";
            // 
            // pictureBox16
            // 
            this.pictureBox16.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox16.Image = global::SARK_Plots.Properties.Resources.lp2ll;
            this.pictureBox16.Location = new System.Drawing.Point(18, 19);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(129, 71);
            this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox16.TabIndex = 0;
            this.pictureBox16.TabStop = false;
            // 
            // groupBox_bp3ll
            // 
            this.groupBox_bp3ll.Controls.Add(this.textBox_LL_bp3ll);
            this.groupBox_bp3ll.Controls.Add(this.label31);
            this.groupBox_bp3ll.Controls.Add(this.textBox_CL_bp3ll);
            this.groupBox_bp3ll.Controls.Add(this.label32);
            this.groupBox_bp3ll.Controls.Add(this.textBox_CS_bp3ll);
            this.groupBox_bp3ll.Controls.Add(this.label33);
            this.groupBox_bp3ll.Controls.Add(this.textBox_LS_bp3ll);
            this.groupBox_bp3ll.Controls.Add(this.label34);
            this.groupBox_bp3ll.Controls.Add(this.pictureBox10);
            this.groupBox_bp3ll.Location = new System.Drawing.Point(372, 671);
            this.groupBox_bp3ll.Name = "groupBox_bp3ll";
            this.groupBox_bp3ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_bp3ll.TabIndex = 21;
            this.groupBox_bp3ll.TabStop = false;
            this.groupBox_bp3ll.Text = "15. Band Pass LL - Hi Lo";
            // 
            // textBox_LL_bp3ll
            // 
            this.textBox_LL_bp3ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_bp3ll.Name = "textBox_LL_bp3ll";
            this.textBox_LL_bp3ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_bp3ll.TabIndex = 8;
            this.textBox_LL_bp3ll.Leave += new System.EventHandler(this.textBox_LL_bp3ll_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 177);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(49, 13);
            this.label31.TabIndex = 7;
            this.label31.Text = "LL Value";
            // 
            // textBox_CL_bp3ll
            // 
            this.textBox_CL_bp3ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_bp3ll.Name = "textBox_CL_bp3ll";
            this.textBox_CL_bp3ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_bp3ll.TabIndex = 6;
            this.textBox_CL_bp3ll.Leave += new System.EventHandler(this.textBox_CL_bp3ll_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(7, 151);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(50, 13);
            this.label32.TabIndex = 5;
            this.label32.Text = "CL Value";
            // 
            // textBox_CS_bp3ll
            // 
            this.textBox_CS_bp3ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_bp3ll.Name = "textBox_CS_bp3ll";
            this.textBox_CS_bp3ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_bp3ll.TabIndex = 4;
            this.textBox_CS_bp3ll.Leave += new System.EventHandler(this.textBox_CS_bp3ll_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 125);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(51, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "CS Value";
            // 
            // textBox_LS_bp3ll
            // 
            this.textBox_LS_bp3ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_bp3ll.Name = "textBox_LS_bp3ll";
            this.textBox_LS_bp3ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_bp3ll.TabIndex = 2;
            this.textBox_LS_bp3ll.Leave += new System.EventHandler(this.textBox_LS_bp3ll_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(7, 99);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(50, 13);
            this.label34.TabIndex = 1;
            this.label34.Text = "LS Value";
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox10.Image = global::SARK_Plots.Properties.Resources.bp3ll;
            this.pictureBox10.Location = new System.Drawing.Point(18, 19);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(129, 71);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 0;
            this.pictureBox10.TabStop = false;
            // 
            // groupBox_bp4ll
            // 
            this.groupBox_bp4ll.Controls.Add(this.textBox_LL_bp4ll);
            this.groupBox_bp4ll.Controls.Add(this.label30);
            this.groupBox_bp4ll.Controls.Add(this.textBox_CL_bp4ll);
            this.groupBox_bp4ll.Controls.Add(this.label27);
            this.groupBox_bp4ll.Controls.Add(this.textBox_CS_bp4ll);
            this.groupBox_bp4ll.Controls.Add(this.label28);
            this.groupBox_bp4ll.Controls.Add(this.textBox_LS_bp4ll);
            this.groupBox_bp4ll.Controls.Add(this.label29);
            this.groupBox_bp4ll.Controls.Add(this.pictureBox9);
            this.groupBox_bp4ll.Location = new System.Drawing.Point(553, 671);
            this.groupBox_bp4ll.Name = "groupBox_bp4ll";
            this.groupBox_bp4ll.Size = new System.Drawing.Size(175, 216);
            this.groupBox_bp4ll.TabIndex = 22;
            this.groupBox_bp4ll.TabStop = false;
            this.groupBox_bp4ll.Text = "16. Band Pass LL - Lo Hi";
            // 
            // textBox_LL_bp4ll
            // 
            this.textBox_LL_bp4ll.Location = new System.Drawing.Point(57, 174);
            this.textBox_LL_bp4ll.Name = "textBox_LL_bp4ll";
            this.textBox_LL_bp4ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LL_bp4ll.TabIndex = 8;
            this.textBox_LL_bp4ll.Leave += new System.EventHandler(this.textBox_LL_bp4ll_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 177);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(49, 13);
            this.label30.TabIndex = 7;
            this.label30.Text = "LL Value";
            // 
            // textBox_CL_bp4ll
            // 
            this.textBox_CL_bp4ll.Location = new System.Drawing.Point(57, 148);
            this.textBox_CL_bp4ll.Name = "textBox_CL_bp4ll";
            this.textBox_CL_bp4ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CL_bp4ll.TabIndex = 6;
            this.textBox_CL_bp4ll.Leave += new System.EventHandler(this.textBox_CL_bp4ll_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 151);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(50, 13);
            this.label27.TabIndex = 5;
            this.label27.Text = "CL Value";
            // 
            // textBox_CS_bp4ll
            // 
            this.textBox_CS_bp4ll.Location = new System.Drawing.Point(57, 122);
            this.textBox_CS_bp4ll.Name = "textBox_CS_bp4ll";
            this.textBox_CS_bp4ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_CS_bp4ll.TabIndex = 4;
            this.textBox_CS_bp4ll.Leave += new System.EventHandler(this.textBox_CS_bp4ll_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(7, 125);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(51, 13);
            this.label28.TabIndex = 3;
            this.label28.Text = "CS Value";
            // 
            // textBox_LS_bp4ll
            // 
            this.textBox_LS_bp4ll.Location = new System.Drawing.Point(57, 96);
            this.textBox_LS_bp4ll.Name = "textBox_LS_bp4ll";
            this.textBox_LS_bp4ll.Size = new System.Drawing.Size(100, 20);
            this.textBox_LS_bp4ll.TabIndex = 2;
            this.textBox_LS_bp4ll.Leave += new System.EventHandler(this.textBox_LS_bp4ll_Leave);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(7, 99);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(50, 13);
            this.label29.TabIndex = 1;
            this.label29.Text = "LS Value";
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox9.Image = global::SARK_Plots.Properties.Resources.bp4ll;
            this.pictureBox9.Location = new System.Drawing.Point(18, 19);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(129, 71);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 0;
            this.pictureBox9.TabStop = false;
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.Location = new System.Drawing.Point(12, 229);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(141, 36);
            this.buttonCalculate.TabIndex = 2;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(177, 240);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(258, 240);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxDesiredQ
            // 
            this.textBoxDesiredQ.Location = new System.Drawing.Point(5, 65);
            this.textBoxDesiredQ.Name = "textBoxDesiredQ";
            this.textBoxDesiredQ.Size = new System.Drawing.Size(100, 20);
            this.textBoxDesiredQ.TabIndex = 1;
            this.textBoxDesiredQ.Leave += new System.EventHandler(this.textBoxDesiredQ_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 49);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(94, 13);
            this.label25.TabIndex = 20;
            this.label25.Text = "Desired Q (Pi or T)";
            // 
            // labelZ_Meas
            // 
            this.labelZ_Meas.Location = new System.Drawing.Point(2, 132);
            this.labelZ_Meas.Name = "labelZ_Meas";
            this.labelZ_Meas.Size = new System.Drawing.Size(158, 23);
            this.labelZ_Meas.TabIndex = 21;
            this.labelZ_Meas.Text = "Z load: ";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(339, 240);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 5;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Location = new System.Drawing.Point(420, 240);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(75, 23);
            this.buttonUndo.TabIndex = 6;
            this.buttonUndo.Text = "Undo";
            this.buttonUndo.UseVisualStyleBackColor = true;
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // label_units
            // 
            this.label_units.AutoSize = true;
            this.label_units.Location = new System.Drawing.Point(2, 158);
            this.label_units.Name = "label_units";
            this.label_units.Size = new System.Drawing.Size(39, 52);
            this.label_units.TabIndex = 24;
            this.label_units.Text = "Units:\r\n\r\n- L: nH\r\n- C: pF";
            // 
            // SARK_Form_MatchingTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 270);
            this.Controls.Add(this.label_units);
            this.Controls.Add(this.buttonUndo);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.labelZ_Meas);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.textBoxDesiredQ);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCalculate);
            this.Controls.Add(this.comboBoxSelectedNet);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label_CenterFreq);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SARK_Form_MatchingTool";
            this.Opacity = 0.95;
            this.Text = "Matching Tool";
            this.Load += new System.EventHandler(this.SARK_Form_MatchingTool_Load);
            this.groupBox_clhp.ResumeLayout(false);
            this.groupBox_clhp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_lclp.ResumeLayout(false);
            this.groupBox_lclp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox_cllp.ResumeLayout(false);
            this.groupBox_cllp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox_lchp.ResumeLayout(false);
            this.groupBox_lchp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lchp)).EndInit();
            this.groupBox_hppi.ResumeLayout(false);
            this.groupBox_hppi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox_lppi.ResumeLayout(false);
            this.groupBox_lppi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.groupBox_hpt.ResumeLayout(false);
            this.groupBox_hpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.groupBox_lpt.ResumeLayout(false);
            this.groupBox_lpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_hp1ll.ResumeLayout(false);
            this.groupBox_hp1ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.groupBox_hp2ll.ResumeLayout(false);
            this.groupBox_hp2ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.groupBox_bp1ll.ResumeLayout(false);
            this.groupBox_bp1ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.groupBox_lp1ll.ResumeLayout(false);
            this.groupBox_lp1ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.groupBox_bp2ll.ResumeLayout(false);
            this.groupBox_bp2ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.groupBox_lp2ll.ResumeLayout(false);
            this.groupBox_lp2ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            this.groupBox_bp3ll.ResumeLayout(false);
            this.groupBox_bp3ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.groupBox_bp4ll.ResumeLayout(false);
            this.groupBox_bp4ll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox groupBox_clhp;
        private TextBox textBox_Q_clhp;
        private Label label4;
        private TextBox textBox_C_clhp;
        private Label label5;
        private TextBox textBox_L_clhp;
        private Label label6;
        private PictureBox pictureBox1;
        private GroupBox groupBox_lclp;
        private TextBox textBox_Q_lclp;
        private Label label7;
        private TextBox textBox_C_lclp;
        private Label label8;
        private TextBox textBox_L_lclp;
        private Label label9;
        private PictureBox pictureBox2;
        private GroupBox groupBox_cllp;
        private TextBox textBox_Q_cllp;
        private Label label10;
        private TextBox textBox_C_cllp;
        private Label label11;
        private TextBox textBox_L_cllp;
        private Label label12;
        private PictureBox pictureBox3;
        private GroupBox groupBox_lchp;
        private TextBox textBox_Q_lchp;
        private Label label13;
        private TextBox textBox_C_lchp;
        private Label label14;
        private TextBox textBox_L_lchp;
        private Label label15;
        private PictureBox pictureBox_lchp;
        private GroupBox groupBox_hppi;
        private TextBox textBox_LL_hppi;
        private Label label1;
        private TextBox textBox_LS_hppi;
        private Label label2;
        private TextBox textBox_C_hppi;
        private Label label3;
        private PictureBox pictureBox5;
        private GroupBox groupBox_lppi;
        private TextBox textBox_CL_lppi;
        private Label label16;
        private TextBox textBox_CS_lppi;
        private Label label17;
        private TextBox textBox_L_lppi;
        private Label label18;
        private PictureBox pictureBox6;
        private GroupBox groupBox_hpt;
        private TextBox textBox_CL_hpt;
        private Label label19;
        private TextBox textBox_CS_hpt;
        private Label label20;
        private TextBox textBox_L_hpt;
        private Label label21;
        private PictureBox pictureBox7;
        private GroupBox groupBox_lpt;
        private TextBox textBox_LL_lpt;
        private Label label22;
        private TextBox textBox_LS_lpt;
        private Label label23;
        private TextBox textBox_C_lpt;
        private Label label24;
        private PictureBox pictureBox8;
        private Label label_CenterFreq;
        private Label label26;
        private ComboBox comboBoxSelectedNet;
        private Panel panel1;
        private GroupBox groupBox_bp4ll;
        private TextBox textBox_LL_bp4ll;
        private Label label30;
        private TextBox textBox_CL_bp4ll;
        private Label label27;
        private TextBox textBox_CS_bp4ll;
        private Label label28;
        private TextBox textBox_LS_bp4ll;
        private Label label29;
        private PictureBox pictureBox9;
        private GroupBox groupBox_hp1ll;
        private TextBox textBox_LL_hp1ll;
        private Label label43;
        private TextBox textBox_CL_hp1ll;
        private Label label44;
        private TextBox textBox_CS_hp1ll;
        private Label label45;
        private TextBox textBox_LS_hp1ll;
        private Label label46;
        private PictureBox pictureBox13;
        private GroupBox groupBox_hp2ll;
        private TextBox textBox_LL_hp2ll;
        private Label label47;
        private TextBox textBox_CL_hp2ll;
        private Label label48;
        private TextBox textBox_CS_hp2ll;
        private Label label49;
        private TextBox textBox_LS_hp2ll;
        private Label label50;
        private PictureBox pictureBox14;
        private GroupBox groupBox_bp1ll;
        private TextBox textBox_LL_bp1ll;
        private Label label39;
        private TextBox textBox_CL_bp1ll;
        private Label label40;
        private TextBox textBox_CS_bp1ll;
        private Label label41;
        private TextBox textBox_LS_bp1ll;
        private Label label42;
        private PictureBox pictureBox12;
        private GroupBox groupBox_lp1ll;
        private TextBox textBox_LL_lp1ll;
        private Label label51;
        private TextBox textBox_CL_lp1ll;
        private Label label52;
        private TextBox textBox_CS_lp1ll;
        private Label label53;
        private TextBox textBox_LS_lp1ll;
        private Label label54;
        private PictureBox pictureBox15;
        private GroupBox groupBox_bp2ll;
        private TextBox textBox_LL_bp2ll;
        private Label label35;
        private TextBox textBox_CL_bp2ll;
        private Label label36;
        private TextBox textBox_CS_bp2ll;
        private Label label37;
        private TextBox textBox_LS_bp2ll;
        private Label label38;
        private PictureBox pictureBox11;
        private GroupBox groupBox_lp2ll;
        private TextBox textBox_LL_lp2ll;
        private Label label55;
        private TextBox textBox_CL_lp2ll;
        private Label label56;
        private TextBox textBox_CS_lp2ll;
        private Label label57;
        private TextBox textBox_LS_lp2ll;
        private Label label58;
        private PictureBox pictureBox16;
        private GroupBox groupBox_bp3ll;
        private TextBox textBox_LL_bp3ll;
        private Label label31;
        private TextBox textBox_CL_bp3ll;
        private Label label32;
        private TextBox textBox_CS_bp3ll;
        private Label label33;
        private TextBox textBox_LS_bp3ll;
        private Label label34;
        private PictureBox pictureBox10;
        private Button buttonCalculate;
        private Button buttonOk;
        private Button buttonClose;
        private TextBox textBoxDesiredQ;
        private Label label25;
        private Label labelZ_Meas;
        private Button buttonApply;
        private Button buttonUndo;
        private Label label_units;

    }
}
