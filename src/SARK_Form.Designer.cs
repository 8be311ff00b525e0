using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SARK_Plots
{
    /* --------------------------------------------------------------------------------------
     * Main form for SARK1.10x Plotting
     * 
     * Includes Scalar View, Polar Plot and TDR.
     */

    public partial class SARK_Form : Form
    {
        /// <summary>
        /// Builds every control, series and event hook; series names like SeriesLeft and SaveRho
        /// are the keys other code looks up, so renaming breaks lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SARK_Form));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabScalar = new System.Windows.Forms.TabPage();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonSnapshot = new System.Windows.Forms.Button();
            this.groupBoxMarkers = new System.Windows.Forms.GroupBox();
            this.labelMarker4 = new System.Windows.Forms.Label();
            this.labelMarker2 = new System.Windows.Forms.Label();
            this.labelMarker3 = new System.Windows.Forms.Label();
            this.labelMarker1 = new System.Windows.Forms.Label();
            this.groupBoxRightY = new System.Windows.Forms.GroupBox();
            this.labelMinRight = new System.Windows.Forms.Label();
            this.comboBoxRightScale = new System.Windows.Forms.ComboBox();
            this.labelMaxRight = new System.Windows.Forms.Label();
            this.checkBoxMaxRight = new System.Windows.Forms.CheckBox();
            this.checkBoxMinRight = new System.Windows.Forms.CheckBox();
            this.groupBoxLeftY = new System.Windows.Forms.GroupBox();
            this.labelMinLeft = new System.Windows.Forms.Label();
            this.labelMaxLeft = new System.Windows.Forms.Label();
            this.checkBoxMinLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxMaxLeft = new System.Windows.Forms.CheckBox();
            this.comboBoxLeftScale = new System.Windows.Forms.ComboBox();
            this.buttonScales = new System.Windows.Forms.Button();
            this.groupBoxCursor = new System.Windows.Forms.GroupBox();
            this.labelCursor = new System.Windows.Forms.Label();
            this.trackBarCursor = new System.Windows.Forms.TrackBar();
            this.checkBoxCursorEnabled = new System.Windows.Forms.CheckBox();
            this.groupBoxComm = new System.Windows.Forms.GroupBox();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRun = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarCapture = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelNumPoints = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelZ0 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelVf = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTL = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMatch = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxRun = new System.Windows.Forms.GroupBox();
            this.radioButtonContinuous = new System.Windows.Forms.RadioButton();
            this.radioButtonSingle = new System.Windows.Forms.RadioButton();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.groupBoxFrequency = new System.Windows.Forms.GroupBox();
            this.labelPreset = new System.Windows.Forms.Label();
            this.comboBoxPreset = new System.Windows.Forms.ComboBox();
            this.numericUpDownStopFreq = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStartFreq = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSpan = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCenterFreq = new System.Windows.Forms.NumericUpDown();
            this.labelStop = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelSpan = new System.Windows.Forms.Label();
            this.labelCenter = new System.Windows.Forms.Label();
            this.chartScalar = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabPolarChart = new System.Windows.Forms.TabPage();
            this.chartPolar = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabTDR = new System.Windows.Forms.TabPage();
            this.groupBoxZoom = new System.Windows.Forms.GroupBox();
            this.labelZoom = new System.Windows.Forms.Label();
            this.buttonZoomIn3 = new System.Windows.Forms.Button();
            this.buttonZoomIn2 = new System.Windows.Forms.Button();
            this.buttonZoomReset = new System.Windows.Forms.Button();
            this.buttonZoomIn1 = new System.Windows.Forms.Button();
            this.chartTDR = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemOpenCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScalar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPolar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTDR = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeMarkers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScales = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemUnits = new System.Windows.Forms.ToolStripMenuItem();
            this.metersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAperture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAperture1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAperture4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAperture16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAperture64 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSubstractTxLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMatchingTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timerGraphRefresh = new System.Windows.Forms.Timer(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.tabMain.SuspendLayout();
            this.tabScalar.SuspendLayout();
            this.groupBoxMarkers.SuspendLayout();
            this.groupBoxRightY.SuspendLayout();
            this.groupBoxLeftY.SuspendLayout();
            this.groupBoxCursor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCursor)).BeginInit();
            this.groupBoxComm.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.groupBoxRun.SuspendLayout();
            this.groupBoxFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStopFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCenterFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartScalar)).BeginInit();
            this.tabPolarChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPolar)).BeginInit();
            this.tabTDR.SuspendLayout();
            this.groupBoxZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTDR)).BeginInit();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabScalar);
            this.tabMain.Controls.Add(this.tabPolarChart);
            this.tabMain.Controls.Add(this.tabTDR);
            this.tabMain.Location = new System.Drawing.Point(0, 27);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(940, 520);
            this.tabMain.TabIndex = 0;
            // 
            // tabScalar
            // 
            this.tabScalar.Controls.Add(this.buttonReset);
            this.tabScalar.Controls.Add(this.buttonSnapshot);
            this.tabScalar.Controls.Add(this.groupBoxMarkers);
            this.tabScalar.Controls.Add(this.groupBoxRightY);
            this.tabScalar.Controls.Add(this.groupBoxLeftY);
            this.tabScalar.Controls.Add(this.buttonScales);
            this.tabScalar.Controls.Add(this.groupBoxCursor);
            this.tabScalar.Controls.Add(this.groupBoxComm);
            this.tabScalar.Controls.Add(this.statusStripMain);
            this.tabScalar.Controls.Add(this.groupBoxRun);
            this.tabScalar.Controls.Add(this.groupBoxFrequency);
            this.tabScalar.Controls.Add(this.chartScalar);
            this.tabScalar.Location = new System.Drawing.Point(4, 22);
            this.tabScalar.Name = "tabScalar";
            this.tabScalar.Padding = new System.Windows.Forms.Padding(3);
            this.tabScalar.Size = new System.Drawing.Size(932, 494);
            this.tabScalar.TabIndex = 0;
            this.tabScalar.Text = "Scalar";
            this.tabScalar.UseVisualStyleBackColor = true;
            this.tabScalar.Enter += new System.EventHandler(this.tabScalar_Enter);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(314, 14);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(60, 23);
            this.buttonReset.TabIndex = 25;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonSnapshot
            // 
            this.buttonSnapshot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSnapshot.Location = new System.Drawing.Point(244, 14);
            this.buttonSnapshot.Name = "buttonSnapshot";
            this.buttonSnapshot.Size = new System.Drawing.Size(64, 23);
            this.buttonSnapshot.TabIndex = 24;
            this.buttonSnapshot.Text = "Snapshot";
            this.buttonSnapshot.UseVisualStyleBackColor = true;
            this.buttonSnapshot.Click += new System.EventHandler(this.buttonSnapshot_Click);
            // 
            // groupBoxMarkers
            // 
            this.groupBoxMarkers.Controls.Add(this.labelMarker4);
            this.groupBoxMarkers.Controls.Add(this.labelMarker2);
            this.groupBoxMarkers.Controls.Add(this.labelMarker3);
            this.groupBoxMarkers.Controls.Add(this.labelMarker1);
            this.groupBoxMarkers.Location = new System.Drawing.Point(448, 360);
            this.groupBoxMarkers.Name = "groupBoxMarkers";
            this.groupBoxMarkers.Size = new System.Drawing.Size(236, 97);
            this.groupBoxMarkers.TabIndex = 21;
            this.groupBoxMarkers.TabStop = false;
            this.groupBoxMarkers.Text = "Markers";
            // 
            // labelMarker4
            // 
            this.labelMarker4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMarker4.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelMarker4.Location = new System.Drawing.Point(134, 54);
            this.labelMarker4.Name = "labelMarker4";
            this.labelMarker4.Size = new System.Drawing.Size(129, 38);
            this.labelMarker4.TabIndex = 3;
            this.labelMarker4.Text = "M4: 14.456.000MHz\r\nZ = 123.2 +j123.5\r\nRho = 0.5 + j.07";
            // 
            // labelMarker2
            // 
            this.labelMarker2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMarker2.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelMarker2.Location = new System.Drawing.Point(134, 16);
            this.labelMarker2.Name = "labelMarker2";
            this.labelMarker2.Size = new System.Drawing.Size(129, 38);
            this.labelMarker2.TabIndex = 2;
            this.labelMarker2.Text = "M2: 14.456.000MHz\r\nZ = 123.2 +j123.5\r\nRho = 0.5 + j.07";
            // 
            // labelMarker3
            // 
            this.labelMarker3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMarker3.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelMarker3.Location = new System.Drawing.Point(7, 56);
            this.labelMarker3.Name = "labelMarker3";
            this.labelMarker3.Size = new System.Drawing.Size(129, 38);
            this.labelMarker3.TabIndex = 1;
            this.labelMarker3.Text = "M3: 14.456.000MHz\r\nZ = 123.2 +j123.5\r\nRho = 0.5 + j.07";
            // 
            // labelMarker1
            // 
            this.labelMarker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMarker1.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelMarker1.Location = new System.Drawing.Point(7, 18);
            this.labelMarker1.Name = "labelMarker1";
            this.labelMarker1.Size = new System.Drawing.Size(129, 38);
            this.labelMarker1.TabIndex = 0;
            this.labelMarker1.Text = "M1: 14.456.000MHz\r\nZ = 123.2 +j123.5\r\nRho = 0.5 + j.07";
            // 
            // groupBoxRightY
            // 
            this.groupBoxRightY.Controls.Add(this.labelMinRight);
            this.groupBoxRightY.Controls.Add(this.comboBoxRightScale);
            this.groupBoxRightY.Controls.Add(this.labelMaxRight);
            this.groupBoxRightY.Controls.Add(this.checkBoxMaxRight);
            this.groupBoxRightY.Controls.Add(this.checkBoxMinRight);
            this.groupBoxRightY.Location = new System.Drawing.Point(710, 360);
            this.groupBoxRightY.Name = "groupBoxRightY";
            this.groupBoxRightY.Size = new System.Drawing.Size(214, 97);
            this.groupBoxRightY.TabIndex = 20;
            this.groupBoxRightY.TabStop = false;
            this.groupBoxRightY.Text = "Right Y";
            // 
            // labelMinRight
            // 
            this.labelMinRight.Location = new System.Drawing.Point(52, 73);
            this.labelMinRight.Name = "labelMinRight";
            this.labelMinRight.Size = new System.Drawing.Size(154, 19);
            this.labelMinRight.TabIndex = 17;
            this.labelMinRight.Text = "Min Right";
            // 
            // comboBoxRightScale
            // 
            this.comboBoxRightScale.FormattingEnabled = true;
            this.comboBoxRightScale.Location = new System.Drawing.Point(6, 19);
            this.comboBoxRightScale.Name = "comboBoxRightScale";
            this.comboBoxRightScale.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRightScale.TabIndex = 21;
            this.comboBoxRightScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxRightScale_SelectedIndexChanged);
            // 
            // labelMaxRight
            // 
            this.labelMaxRight.Location = new System.Drawing.Point(52, 49);
            this.labelMaxRight.Name = "labelMaxRight";
            this.labelMaxRight.Size = new System.Drawing.Size(154, 18);
            this.labelMaxRight.TabIndex = 16;
            this.labelMaxRight.Text = "Max Right";
            // 
            // checkBoxMaxRight
            // 
            this.checkBoxMaxRight.AutoSize = true;
            this.checkBoxMaxRight.Location = new System.Drawing.Point(6, 49);
            this.checkBoxMaxRight.Name = "checkBoxMaxRight";
            this.checkBoxMaxRight.Size = new System.Drawing.Size(46, 17);
            this.checkBoxMaxRight.TabIndex = 22;
            this.checkBoxMaxRight.Text = "Max";
            this.checkBoxMaxRight.UseVisualStyleBackColor = true;
            this.checkBoxMaxRight.CheckedChanged += new System.EventHandler(this.checkBoxMaxRight_CheckedChanged);
            // 
            // checkBoxMinRight
            // 
            this.checkBoxMinRight.AutoSize = true;
            this.checkBoxMinRight.Location = new System.Drawing.Point(6, 72);
            this.checkBoxMinRight.Name = "checkBoxMinRight";
            this.checkBoxMinRight.Size = new System.Drawing.Size(43, 17);
            this.checkBoxMinRight.TabIndex = 23;
            this.checkBoxMinRight.Text = "Min";
            this.checkBoxMinRight.UseVisualStyleBackColor = true;
            this.checkBoxMinRight.CheckedChanged += new System.EventHandler(this.checkBoxMinRight_CheckedChanged);
            // 
            // groupBoxLeftY
            // 
            this.groupBoxLeftY.Controls.Add(this.labelMinLeft);
            this.groupBoxLeftY.Controls.Add(this.labelMaxLeft);
            this.groupBoxLeftY.Controls.Add(this.checkBoxMinLeft);
            this.groupBoxLeftY.Controls.Add(this.checkBoxMaxLeft);
            this.groupBoxLeftY.Controls.Add(this.comboBoxLeftScale);
            this.groupBoxLeftY.Location = new System.Drawing.Point(215, 360);
            this.groupBoxLeftY.Name = "groupBoxLeftY";
            this.groupBoxLeftY.Size = new System.Drawing.Size(214, 97);
            this.groupBoxLeftY.TabIndex = 17;
            this.groupBoxLeftY.TabStop = false;
            this.groupBoxLeftY.Text = "Left Y";
            // 
            // labelMinLeft
            // 
            this.labelMinLeft.Location = new System.Drawing.Point(52, 72);
            this.labelMinLeft.Name = "labelMinLeft";
            this.labelMinLeft.Size = new System.Drawing.Size(154, 19);
            this.labelMinLeft.TabIndex = 11;
            this.labelMinLeft.Text = "Min Left";
            // 
            // labelMaxLeft
            // 
            this.labelMaxLeft.Location = new System.Drawing.Point(52, 48);
            this.labelMaxLeft.Name = "labelMaxLeft";
            this.labelMaxLeft.Size = new System.Drawing.Size(154, 18);
            this.labelMaxLeft.TabIndex = 10;
            this.labelMaxLeft.Text = "Max Left";
            // 
            // checkBoxMinLeft
            // 
            this.checkBoxMinLeft.AutoSize = true;
            this.checkBoxMinLeft.Location = new System.Drawing.Point(6, 71);
            this.checkBoxMinLeft.Name = "checkBoxMinLeft";
            this.checkBoxMinLeft.Size = new System.Drawing.Size(43, 17);
            this.checkBoxMinLeft.TabIndex = 20;
            this.checkBoxMinLeft.Text = "Min";
            this.checkBoxMinLeft.UseVisualStyleBackColor = true;
            this.checkBoxMinLeft.CheckedChanged += new System.EventHandler(this.checkBoxMinLeft_CheckedChanged);
            // 
            // checkBoxMaxLeft
            // 
            this.checkBoxMaxLeft.AutoSize = true;
            this.checkBoxMaxLeft.Location = new System.Drawing.Point(6, 48);
            this.checkBoxMaxLeft.Name = "checkBoxMaxLeft";
            this.checkBoxMaxLeft.Size = new System.Drawing.Size(46, 17);
            this.checkBoxMaxLeft.TabIndex = 19;
            this.checkBoxMaxLeft.Text = "Max";
            this.checkBoxMaxLeft.UseVisualStyleBackColor = true;
            this.checkBoxMaxLeft.CheckedChanged += new System.EventHandler(this.checkBoxMaxLeft_CheckedChanged);
            // 
            // comboBoxLeftScale
            // 
            this.comboBoxLeftScale.FormattingEnabled = true;
            this.comboBoxLeftScale.Location = new System.Drawing.Point(6, 19);
            this.comboBoxLeftScale.Name = "comboBoxLeftScale";
            this.comboBoxLeftScale.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLeftScale.TabIndex = 18;
            this.comboBoxLeftScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxLeftScale_SelectedIndexChanged);
            // 
            // buttonScales
            // 
            this.buttonScales.Location = new System.Drawing.Point(824, 47);
            this.buttonScales.Name = "buttonScales";
            this.buttonScales.Size = new System.Drawing.Size(75, 23);
            this.buttonScales.TabIndex = 26;
            this.buttonScales.Text = "Scales";
            this.buttonScales.UseVisualStyleBackColor = true;
            this.buttonScales.Click += new System.EventHandler(this.buttonScales_Click);
            // 
            // groupBoxCursor
            // 
            this.groupBoxCursor.Controls.Add(this.labelCursor);
            this.groupBoxCursor.Controls.Add(this.trackBarCursor);
            this.groupBoxCursor.Controls.Add(this.checkBoxCursorEnabled);
            this.groupBoxCursor.Location = new System.Drawing.Point(9, 306);
            this.groupBoxCursor.Name = "groupBoxCursor";
            this.groupBoxCursor.Size = new System.Drawing.Size(200, 151);
            this.groupBoxCursor.TabIndex = 13;
            this.groupBoxCursor.TabStop = false;
            this.groupBoxCursor.Text = "Cursor";
            // 
            // labelCursor
            // 
            this.labelCursor.BackColor = System.Drawing.Color.Transparent;
            this.labelCursor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCursor.Location = new System.Drawing.Point(6, 68);
            this.labelCursor.Name = "labelCursor";
            this.labelCursor.Size = new System.Drawing.Size(188, 72);
            this.labelCursor.TabIndex = 16;
            this.labelCursor.Text = "Cursor";
            // 
            // trackBarCursor
            // 
            this.trackBarCursor.Location = new System.Drawing.Point(83, 19);
            this.trackBarCursor.Maximum = 258;
            this.trackBarCursor.Name = "trackBarCursor";
            this.trackBarCursor.Size = new System.Drawing.Size(111, 45);
            this.trackBarCursor.TabIndex = 15;
            this.trackBarCursor.Scroll += new System.EventHandler(this.trackBarCursor_Scroll);
            // 
            // checkBoxCursorEnabled
            // 
            this.checkBoxCursorEnabled.AutoSize = true;
            this.checkBoxCursorEnabled.Location = new System.Drawing.Point(6, 31);
            this.checkBoxCursorEnabled.Name = "checkBoxCursorEnabled";
            this.checkBoxCursorEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkBoxCursorEnabled.TabIndex = 14;
            this.checkBoxCursorEnabled.Text = "Enabled";
            this.checkBoxCursorEnabled.UseVisualStyleBackColor = true;
            this.checkBoxCursorEnabled.CheckedChanged += new System.EventHandler(this.checkBoxCursorEnabled_CheckedChanged);
            // 
            // groupBoxComm
            // 
            this.groupBoxComm.Controls.Add(this.buttonDisconnect);
            this.groupBoxComm.Controls.Add(this.buttonConnect);
            this.groupBoxComm.Location = new System.Drawing.Point(9, 3);
            this.groupBoxComm.Name = "groupBoxComm";
            this.groupBoxComm.Size = new System.Drawing.Size(200, 50);
            this.groupBoxComm.TabIndex = 1;
            this.groupBoxComm.TabStop = false;
            this.groupBoxComm.Text = "Communication";
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(105, 19);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(75, 23);
            this.buttonDisconnect.TabIndex = 3;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(6, 19);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 2;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConnect,
            this.toolStripStatusLabelRun,
            this.toolStripProgressBarCapture,
            this.toolStripStatusLabelNumPoints,
            this.toolStripStatusLabelZ0,
            this.toolStripStatusLabelVf,
            this.toolStripStatusLabelTL,
            this.toolStripStatusLabelMatch});
            this.statusStripMain.Location = new System.Drawing.Point(3, 469);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(926, 22);
            this.statusStripMain.TabIndex = 11;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // toolStripStatusLabelConnect
            // 
            this.toolStripStatusLabelConnect.Name = "toolStripStatusLabelConnect";
            this.toolStripStatusLabelConnect.Size = new System.Drawing.Size(79, 17);
            this.toolStripStatusLabelConnect.Text = "Disconnected";
            // 
            // toolStripStatusLabelRun
            // 
            this.toolStripStatusLabelRun.Name = "toolStripStatusLabelRun";
            this.toolStripStatusLabelRun.Size = new System.Drawing.Size(31, 17);
            this.toolStripStatusLabelRun.Text = "Stop";
            // 
            // toolStripProgressBarCapture
            // 
            this.toolStripProgressBarCapture.Name = "toolStripProgressBarCapture";
            this.toolStripProgressBarCapture.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabelNumPoints
            // 
            this.toolStripStatusLabelNumPoints.Name = "toolStripStatusLabelNumPoints";
            this.toolStripStatusLabelNumPoints.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabelNumPoints.Text = "Points:";
            // 
            // toolStripStatusLabelZ0
            // 
            this.toolStripStatusLabelZ0.Name = "toolStripStatusLabelZ0";
            this.toolStripStatusLabelZ0.Size = new System.Drawing.Size(55, 17);
            this.toolStripStatusLabelZ0.Text = "Z0: 50+j0";
            // 
            // toolStripStatusLabelVf
            // 
            this.toolStripStatusLabelVf.Name = "toolStripStatusLabelVf";
            this.toolStripStatusLabelVf.Size = new System.Drawing.Size(21, 17);
            this.toolStripStatusLabelVf.Text = "Vf:";
            // 
            // toolStripStatusLabelTL
            // 
            this.toolStripStatusLabelTL.Name = "toolStripStatusLabelTL";
            this.toolStripStatusLabelTL.Size = new System.Drawing.Size(52, 17);
            this.toolStripStatusLabelTL.Text = "TL None";
            // 
            // toolStripStatusLabelMatch
            // 
            this.toolStripStatusLabelMatch.Name = "toolStripStatusLabelMatch";
            this.toolStripStatusLabelMatch.Size = new System.Drawing.Size(58, 17);
            this.toolStripStatusLabelMatch.Text = "Net None";
            // 
            // groupBoxRun
            // 
            this.groupBoxRun.Controls.Add(this.radioButtonContinuous);
            this.groupBoxRun.Controls.Add(this.radioButtonSingle);
            this.groupBoxRun.Controls.Add(this.buttonRun);
            this.groupBoxRun.Controls.Add(this.buttonStop);
            this.groupBoxRun.Location = new System.Drawing.Point(9, 60);
            this.groupBoxRun.Name = "groupBoxRun";
            this.groupBoxRun.Size = new System.Drawing.Size(200, 78);
            this.groupBoxRun.TabIndex = 4;
            this.groupBoxRun.TabStop = false;
            this.groupBoxRun.Text = "Run Control";
            // 
            // radioButtonContinuous
            // 
            this.radioButtonContinuous.AutoSize = true;
            this.radioButtonContinuous.Location = new System.Drawing.Point(105, 51);
            this.radioButtonContinuous.Name = "radioButtonContinuous";
            this.radioButtonContinuous.Size = new System.Drawing.Size(78, 17);
            this.radioButtonContinuous.TabIndex = 8;
            this.radioButtonContinuous.TabStop = true;
            this.radioButtonContinuous.Text = "Continuous";
            this.radioButtonContinuous.UseVisualStyleBackColor = true;
            this.radioButtonContinuous.CheckedChanged += new System.EventHandler(this.radioButtonContinuous_CheckedChanged);
            // 
            // radioButtonSingle
            // 
            this.radioButtonSingle.AutoSize = true;
            this.radioButtonSingle.Location = new System.Drawing.Point(105, 22);
            this.radioButtonSingle.Name = "radioButtonSingle";
            this.radioButtonSingle.Size = new System.Drawing.Size(54, 17);
            this.radioButtonSingle.TabIndex = 7;
            this.radioButtonSingle.TabStop = true;
            this.radioButtonSingle.Text = "Single";
            this.radioButtonSingle.UseVisualStyleBackColor = true;
            this.radioButtonSingle.CheckedChanged += new System.EventHandler(this.radioButtonSingle_CheckedChanged);
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(6, 19);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 5;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(6, 48);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.TabIndex = 6;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // groupBoxFrequency
            // 
            this.groupBoxFrequency.Controls.Add(this.labelPreset);
            this.groupBoxFrequency.Controls.Add(this.comboBoxPreset);
            this.groupBoxFrequency.Controls.Add(this.numericUpDownStopFreq);
            this.groupBoxFrequency.Controls.Add(this.numericUpDownStartFreq);
            this.groupBoxFrequency.Controls.Add(this.numericUpDownSpan);
            this.groupBoxFrequency.Controls.Add(this.numericUpDownCenterFreq);
            this.groupBoxFrequency.Controls.Add(this.labelStop);
            this.groupBoxFrequency.Controls.Add(this.labelStart);
            this.groupBoxFrequency.Controls.Add(this.labelSpan);
            this.groupBoxFrequency.Controls.Add(this.labelCenter);
            this.groupBoxFrequency.Location = new System.Drawing.Point(9, 145);
            this.groupBoxFrequency.Name = "groupBoxFrequency";
            this.groupBoxFrequency.Size = new System.Drawing.Size(200, 154);
            this.groupBoxFrequency.TabIndex = 2;
            this.groupBoxFrequency.TabStop = false;
            this.groupBoxFrequency.Text = "Frequency Control";
            // 
            // labelPreset
            // 
            this.labelPreset.AutoSize = true;
            this.labelPreset.Location = new System.Drawing.Point(6, 128);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(42, 13);
            this.labelPreset.TabIndex = 16;
            this.labelPreset.Text = "Presets";
            // 
            // comboBoxPreset
            // 
            this.comboBoxPreset.FormattingEnabled = true;
            this.comboBoxPreset.Location = new System.Drawing.Point(60, 126);
            this.comboBoxPreset.Name = "comboBoxPreset";
            this.comboBoxPreset.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPreset.TabIndex = 13;
            this.comboBoxPreset.SelectedIndexChanged += new System.EventHandler(this.comboBoxPreset_SelectedIndexChanged);
            // 
            // numericUpDownStopFreq
            // 
            this.numericUpDownStopFreq.BackColor = System.Drawing.Color.RoyalBlue;
            this.numericUpDownStopFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownStopFreq.ForeColor = System.Drawing.Color.White;
            this.numericUpDownStopFreq.Increment = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownStopFreq.Location = new System.Drawing.Point(60, 99);
            this.numericUpDownStopFreq.Maximum = new decimal(new int[] {
            230000000,
            0,
            0,
            0});
            this.numericUpDownStopFreq.Name = "numericUpDownStopFreq";
            this.numericUpDownStopFreq.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStopFreq.TabIndex = 12;
            this.numericUpDownStopFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStopFreq.ThousandsSeparator = true;
            this.numericUpDownStopFreq.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownStopFreq.ValueChanged += new System.EventHandler(this.numericUpDownStopFreq_ValueChanged);
            // 
            // numericUpDownStartFreq
            // 
            this.numericUpDownStartFreq.BackColor = System.Drawing.Color.RoyalBlue;
            this.numericUpDownStartFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownStartFreq.ForeColor = System.Drawing.Color.White;
            this.numericUpDownStartFreq.Increment = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownStartFreq.Location = new System.Drawing.Point(60, 72);
            this.numericUpDownStartFreq.Maximum = new decimal(new int[] {
            230000000,
            0,
            0,
            0});
            this.numericUpDownStartFreq.Name = "numericUpDownStartFreq";
            this.numericUpDownStartFreq.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownStartFreq.TabIndex = 11;
            this.numericUpDownStartFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStartFreq.ThousandsSeparator = true;
            this.numericUpDownStartFreq.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownStartFreq.ValueChanged += new System.EventHandler(this.numericUpDownStartFreq_ValueChanged);
            // 
            // numericUpDownSpan
            // 
            this.numericUpDownSpan.BackColor = System.Drawing.Color.RoyalBlue;
            this.numericUpDownSpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownSpan.ForeColor = System.Drawing.Color.White;
            this.numericUpDownSpan.Increment = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownSpan.Location = new System.Drawing.Point(60, 46);
            this.numericUpDownSpan.Maximum = new decimal(new int[] {
            230000000,
            0,
            0,
            0});
            this.numericUpDownSpan.Name = "numericUpDownSpan";
            this.numericUpDownSpan.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownSpan.TabIndex = 10;
            this.numericUpDownSpan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSpan.ThousandsSeparator = true;
            this.numericUpDownSpan.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownSpan.ValueChanged += new System.EventHandler(this.numericUpDownSpan_ValueChanged);
            // 
            // numericUpDownCenterFreq
            // 
            this.numericUpDownCenterFreq.BackColor = System.Drawing.Color.RoyalBlue;
            this.numericUpDownCenterFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownCenterFreq.ForeColor = System.Drawing.Color.White;
            this.numericUpDownCenterFreq.Increment = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCenterFreq.Location = new System.Drawing.Point(60, 19);
            this.numericUpDownCenterFreq.Maximum = new decimal(new int[] {
            230000000,
            0,
            0,
            0});
            this.numericUpDownCenterFreq.Name = "numericUpDownCenterFreq";
            this.numericUpDownCenterFreq.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownCenterFreq.TabIndex = 9;
            this.numericUpDownCenterFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCenterFreq.ThousandsSeparator = true;
            this.numericUpDownCenterFreq.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownCenterFreq.ValueChanged += new System.EventHandler(this.numericUpDownCenterFreq_ValueChanged);
            // 
            // labelStop
            // 
            this.labelStop.AutoSize = true;
            this.labelStop.Location = new System.Drawing.Point(6, 102);
            this.labelStop.Name = "labelStop";
            this.labelStop.Size = new System.Drawing.Size(29, 13);
            this.labelStop.TabIndex = 7;
            this.labelStop.Text = "Stop";
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(6, 76);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(29, 13);
            this.labelStart.TabIndex = 6;
            this.labelStart.Text = "Start";
            // 
            // labelSpan
            // 
            this.labelSpan.AutoSize = true;
            this.labelSpan.Location = new System.Drawing.Point(6, 49);
            this.labelSpan.Name = "labelSpan";
            this.labelSpan.Size = new System.Drawing.Size(32, 13);
            this.labelSpan.TabIndex = 2;
            this.labelSpan.Text = "Span";
            // 
            // labelCenter
            // 
            this.labelCenter.AutoSize = true;
            this.labelCenter.Location = new System.Drawing.Point(6, 22);
            this.labelCenter.Name = "labelCenter";
            this.labelCenter.Size = new System.Drawing.Size(38, 13);
            this.labelCenter.TabIndex = 0;
            this.labelCenter.Text = "Center";
            // 
            // chartScalar
            // 
            this.chartScalar.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.Name = "ChartAreaScalar";
            this.chartScalar.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "LegendScalarChart";
            this.chartScalar.Legends.Add(legend1);
            this.chartScalar.Location = new System.Drawing.Point(215, 7);
            this.chartScalar.Name = "chartScalar";
            series1.ChartArea = "ChartAreaScalar";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "LegendScalarChart";
            series1.Name = "SeriesLeft";
            series2.ChartArea = "ChartAreaScalar";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "LegendScalarChart";
            series2.Name = "SeriesRight";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.ChartArea = "ChartAreaScalar";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "LegendScalarChart";
            series3.Name = "SaveLeft";
            series4.ChartArea = "ChartAreaScalar";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Legend = "LegendScalarChart";
            series4.Name = "SaveRight";
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chartScalar.Series.Add(series1);
            this.chartScalar.Series.Add(series2);
            this.chartScalar.Series.Add(series3);
            this.chartScalar.Series.Add(series4);
            this.chartScalar.Size = new System.Drawing.Size(711, 347);
            this.chartScalar.TabIndex = 17;
            this.chartScalar.Text = "chart1";
            title1.Name = "TitleScalar";
            title1.Text = "Title";
            this.chartScalar.Titles.Add(title1);
            this.chartScalar.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.ScalarChart_GetToolTipText);
            this.chartScalar.CursorPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartScalar_CursorPositionChanging);
            this.chartScalar.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartScalar_CursorPositionChanged);
            this.chartScalar.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.ScalarChart_PostPaint);
            this.chartScalar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScalarChart_MouseDown);
            this.chartScalar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScalarChart_MouseMove);
            // 
            // tabPolarChart
            // 
            this.tabPolarChart.Controls.Add(this.chartPolar);
            this.tabPolarChart.Location = new System.Drawing.Point(4, 22);
            this.tabPolarChart.Name = "tabPolarChart";
            this.tabPolarChart.Padding = new System.Windows.Forms.Padding(3);
            this.tabPolarChart.Size = new System.Drawing.Size(932, 494);
            this.tabPolarChart.TabIndex = 1;
            this.tabPolarChart.Text = "Smith Chart";
            this.tabPolarChart.UseVisualStyleBackColor = true;
            this.tabPolarChart.Enter += new System.EventHandler(this.tabSmithChart_Enter);
            // 
            // chartPolar
            // 
            this.chartPolar.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea2.Name = "ChartAreaPolar";
            this.chartPolar.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chartPolar.Legends.Add(legend2);
            this.chartPolar.Location = new System.Drawing.Point(215, 7);
            this.chartPolar.Name = "chartPolar";
            series5.ChartArea = "ChartAreaPolar";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series5.Legend = "Legend1";
            series5.Name = "Rho";
            series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series5.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.ChartArea = "ChartAreaPolar";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series6.Legend = "Legend1";
            series6.Name = "SaveRho";
            series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series6.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chartPolar.Series.Add(series5);
            this.chartPolar.Series.Add(series6);
            this.chartPolar.Size = new System.Drawing.Size(711, 452);
            this.chartPolar.TabIndex = 1;
            this.chartPolar.Text = "Polar Chart";
            title2.Name = "TitlePolar";
            this.chartPolar.Titles.Add(title2);
            this.chartPolar.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.PolarChart_GetToolTipText);
            this.chartPolar.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.PolarChart_PostPaint);
            this.chartPolar.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.PolarChart_PrePaint);
            this.chartPolar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PolarChart_MouseDown);
            this.chartPolar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PolarChart_MouseMove);
            // 
            // tabTDR
            // 
            this.tabTDR.Controls.Add(this.groupBoxZoom);
            this.tabTDR.Controls.Add(this.chartTDR);
            this.tabTDR.Location = new System.Drawing.Point(4, 22);
            this.tabTDR.Name = "tabTDR";
            this.tabTDR.Size = new System.Drawing.Size(932, 494);
            this.tabTDR.TabIndex = 2;
            this.tabTDR.Text = "TDR";
            this.tabTDR.UseVisualStyleBackColor = true;
            this.tabTDR.Enter += new System.EventHandler(this.tabTDR_Enter);
            // 
            // groupBoxZoom
            // 
            this.groupBoxZoom.Controls.Add(this.labelZoom);
            this.groupBoxZoom.Controls.Add(this.buttonZoomIn3);
            this.groupBoxZoom.Controls.Add(this.buttonZoomIn2);
            this.groupBoxZoom.Controls.Add(this.buttonZoomReset);
            this.groupBoxZoom.Controls.Add(this.buttonZoomIn1);
            this.groupBoxZoom.Location = new System.Drawing.Point(9, 145);
            this.groupBoxZoom.Name = "groupBoxZoom";
            this.groupBoxZoom.Size = new System.Drawing.Size(200, 154);
            this.groupBoxZoom.TabIndex = 1;
            this.groupBoxZoom.TabStop = false;
            this.groupBoxZoom.Text = "Zoom";
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(98, 130);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(64, 13);
            this.labelZoom.TabIndex = 4;
            this.labelZoom.Text = "Zoom: none";
            // 
            // buttonZoomIn3
            // 
            this.buttonZoomIn3.Location = new System.Drawing.Point(6, 79);
            this.buttonZoomIn3.Name = "buttonZoomIn3";
            this.buttonZoomIn3.Size = new System.Drawing.Size(75, 23);
            this.buttonZoomIn3.TabIndex = 3;
            this.buttonZoomIn3.Text = "Zoom x8";
            this.buttonZoomIn3.UseVisualStyleBackColor = true;
            this.buttonZoomIn3.Click += new System.EventHandler(this.buttonZoomIn3_Click);
            // 
            // buttonZoomIn2
            // 
            this.buttonZoomIn2.Location = new System.Drawing.Point(6, 49);
            this.buttonZoomIn2.Name = "buttonZoomIn2";
            this.buttonZoomIn2.Size = new System.Drawing.Size(75, 23);
            this.buttonZoomIn2.TabIndex = 2;
            this.buttonZoomIn2.Text = "Zoom x4";
            this.buttonZoomIn2.UseVisualStyleBackColor = true;
            this.buttonZoomIn2.Click += new System.EventHandler(this.buttonZoomIn2_Click);
            // 
            // buttonZoomReset
            // 
            this.buttonZoomReset.Location = new System.Drawing.Point(6, 125);
            this.buttonZoomReset.Name = "buttonZoomReset";
            this.buttonZoomReset.Size = new System.Drawing.Size(75, 23);
            this.buttonZoomReset.TabIndex = 1;
            this.buttonZoomReset.Text = "Reset";
            this.buttonZoomReset.UseVisualStyleBackColor = true;
            this.buttonZoomReset.Click += new System.EventHandler(this.buttonZoomReset_Click);
            // 
            // buttonZoomIn1
            // 
            this.buttonZoomIn1.Location = new System.Drawing.Point(6, 19);
            this.buttonZoomIn1.Name = "buttonZoomIn1";
            this.buttonZoomIn1.Size = new System.Drawing.Size(75, 23);
            this.buttonZoomIn1.TabIndex = 0;
            this.buttonZoomIn1.Text = "Zoom x2";
            this.buttonZoomIn1.UseVisualStyleBackColor = true;
            this.buttonZoomIn1.Click += new System.EventHandler(this.buttonZoomIn1_Click);
            // 
            // chartTDR
            // 
            this.chartTDR.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea3.Name = "ChartAreaTDR";
            this.chartTDR.ChartAreas.Add(chartArea3);
            legend3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend3.Name = "Legend1";
            this.chartTDR.Legends.Add(legend3);
            this.chartTDR.Location = new System.Drawing.Point(215, 7);
            this.chartTDR.Name = "chartTDR";
            series7.ChartArea = "ChartAreaTDR";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Legend = "Legend1";
            series7.Name = "SeriesImpulse";
            series8.ChartArea = "ChartAreaTDR";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Legend = "Legend1";
            series8.Name = "SeriesStep";
            series8.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series9.ChartArea = "ChartAreaTDR";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Legend = "Legend1";
            series9.Name = "SeriesImpulseSave";
            series10.ChartArea = "ChartAreaTDR";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Legend = "Legend1";
            series10.Name = "SeriesStepSave";
            series10.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chartTDR.Series.Add(series7);
            this.chartTDR.Series.Add(series8);
            this.chartTDR.Series.Add(series9);
            this.chartTDR.Series.Add(series10);
            this.chartTDR.Size = new System.Drawing.Size(711, 347);
            this.chartTDR.TabIndex = 0;
            this.chartTDR.Text = "chart1";
            title3.Name = "Title1";
            this.chartTDR.Titles.Add(title3);
            this.chartTDR.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.TDRChart_GetToolTipText);
            this.chartTDR.CursorPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartTDR_CursorPositionChanging);
            this.chartTDR.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartTDR_CursorPositionChanged);
            this.chartTDR.AxisScrollBarClicked += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ScrollBarEventArgs>(this.TDRChart_AxisScrollBarClicked);
            this.chartTDR.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.TDRChart_PostPaint);
            this.chartTDR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TDRChart_MouseDown);
            this.chartTDR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TDRChart_MouseMove);
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItemView,
            this.toolStripMenuItemMarker,
            this.toolStripMenuItemSettings,
            this.toolStripMenuItemTools,
            this.toolStripMenuItemHelp});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(940, 24);
            this.menuMain.TabIndex = 1;
            this.menuMain.Text = "Menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSave,
            this.toolStripSeparator1,
            this.toolStripMenuItemOpenCSV,
            this.toolStripMenuItemSaveCSV,
            this.toolStripSeparator2,
            this.printSetupToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItemSave.Text = "Save Configuration";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // toolStripMenuItemOpenCSV
            // 
            this.toolStripMenuItemOpenCSV.Name = "toolStripMenuItemOpenCSV";
            this.toolStripMenuItemOpenCSV.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItemOpenCSV.Text = "Open File";
            this.toolStripMenuItemOpenCSV.Click += new System.EventHandler(this.toolStripMenuItemOpenCSV_Click);
            // 
            // toolStripMenuItemSaveCSV
            // 
            this.toolStripMenuItemSaveCSV.Name = "toolStripMenuItemSaveCSV";
            this.toolStripMenuItemSaveCSV.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItemSaveCSV.Text = "Save File";
            this.toolStripMenuItemSaveCSV.Click += new System.EventHandler(this.toolStripMenuItemSaveCSV_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // printSetupToolStripMenuItem
            // 
            this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
            this.printSetupToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printSetupToolStripMenuItem.Text = "Print Setup";
            this.printSetupToolStripMenuItem.Click += new System.EventHandler(this.printSetupToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Preview";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemScalar,
            this.toolStripMenuItemPolar,
            this.toolStripMenuItemTDR});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemView.Text = "View";
            // 
            // toolStripMenuItemScalar
            // 
            this.toolStripMenuItemScalar.Name = "toolStripMenuItemScalar";
            this.toolStripMenuItemScalar.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItemScalar.Text = "Scalar";
            this.toolStripMenuItemScalar.Click += new System.EventHandler(this.toolStripMenuItemScalar_Click);
            // 
            // toolStripMenuItemPolar
            // 
            this.toolStripMenuItemPolar.Name = "toolStripMenuItemPolar";
            this.toolStripMenuItemPolar.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItemPolar.Text = "Smith";
            this.toolStripMenuItemPolar.Click += new System.EventHandler(this.toolStripMenuItemPolar_Click);
            // 
            // toolStripMenuItemTDR
            // 
            this.toolStripMenuItemTDR.Name = "toolStripMenuItemTDR";
            this.toolStripMenuItemTDR.Size = new System.Drawing.Size(105, 22);
            this.toolStripMenuItemTDR.Text = "TDR";
            this.toolStripMenuItemTDR.Click += new System.EventHandler(this.toolStripMenuItemTDR_Click);
            // 
            // toolStripMenuItemMarker
            // 
            this.toolStripMenuItemMarker.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChangeMarkers,
            this.toolStripMenuItemClearMarker});
            this.toolStripMenuItemMarker.Name = "toolStripMenuItemMarker";
            this.toolStripMenuItemMarker.Size = new System.Drawing.Size(56, 20);
            this.toolStripMenuItemMarker.Text = "Marker";
            // 
            // toolStripMenuItemChangeMarkers
            // 
            this.toolStripMenuItemChangeMarkers.Name = "toolStripMenuItemChangeMarkers";
            this.toolStripMenuItemChangeMarkers.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItemChangeMarkers.Text = "Change Marker Points";
            this.toolStripMenuItemChangeMarkers.Click += new System.EventHandler(this.toolStripMenuItemChangeMarkers_Click);
            // 
            // toolStripMenuItemClearMarker
            // 
            this.toolStripMenuItemClearMarker.Name = "toolStripMenuItemClearMarker";
            this.toolStripMenuItemClearMarker.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItemClearMarker.Text = "Clear All Marker Points";
            this.toolStripMenuItemClearMarker.Click += new System.EventHandler(this.toolStripMenuItemClearMarker_Click);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemScales,
            this.toolStripMenuItemParameters,
            this.toolStripSeparator4,
            this.toolStripMenuItemUnits,
            this.toolStripSeparator5,
            this.toolStripMenuItemAperture});
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            this.toolStripMenuItemSettings.Size = new System.Drawing.Size(61, 20);
            this.toolStripMenuItemSettings.Text = "Settings";
            // 
            // toolStripMenuItemScales
            // 
            this.toolStripMenuItemScales.Name = "toolStripMenuItemScales";
            this.toolStripMenuItemScales.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemScales.Text = "Scales";
            this.toolStripMenuItemScales.Click += new System.EventHandler(this.toolStripMenuItemScales_Click);
            // 
            // toolStripMenuItemParameters
            // 
            this.toolStripMenuItemParameters.Name = "toolStripMenuItemParameters";
            this.toolStripMenuItemParameters.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemParameters.Text = "Parameters";
            this.toolStripMenuItemParameters.Click += new System.EventHandler(this.toolStripMenuItemParameters_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(185, 6);
            // 
            // toolStripMenuItemUnits
            // 
            this.toolStripMenuItemUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.metersToolStripMenuItem,
            this.feetToolStripMenuItem});
            this.toolStripMenuItemUnits.Name = "toolStripMenuItemUnits";
            this.toolStripMenuItemUnits.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemUnits.Text = "Units";
            // 
            // metersToolStripMenuItem
            // 
            this.metersToolStripMenuItem.Name = "metersToolStripMenuItem";
            this.metersToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.metersToolStripMenuItem.Text = "Meters";
            this.metersToolStripMenuItem.Click += new System.EventHandler(this.metersToolStripMenuItem_Click);
            // 
            // feetToolStripMenuItem
            // 
            this.feetToolStripMenuItem.Name = "feetToolStripMenuItem";
            this.feetToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.feetToolStripMenuItem.Text = "Feet";
            this.feetToolStripMenuItem.Click += new System.EventHandler(this.feetToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(185, 6);
            // 
            // toolStripMenuItemAperture
            // 
            this.toolStripMenuItemAperture.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAperture1,
            this.toolStripMenuItemAperture4,
            this.toolStripMenuItemAperture16,
            this.toolStripMenuItemAperture64});
            this.toolStripMenuItemAperture.Name = "toolStripMenuItemAperture";
            this.toolStripMenuItemAperture.Size = new System.Drawing.Size(188, 22);
            this.toolStripMenuItemAperture.Text = "Group Delay Aperture";
            // 
            // toolStripMenuItemAperture1
            // 
            this.toolStripMenuItemAperture1.Name = "toolStripMenuItemAperture1";
            this.toolStripMenuItemAperture1.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemAperture1.Text = "1";
            this.toolStripMenuItemAperture1.Click += new System.EventHandler(this.toolStripMenuItemAperture1_Click);
            // 
            // toolStripMenuItemAperture4
            // 
            this.toolStripMenuItemAperture4.Name = "toolStripMenuItemAperture4";
            this.toolStripMenuItemAperture4.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemAperture4.Text = "4";
            this.toolStripMenuItemAperture4.Click += new System.EventHandler(this.toolStripMenuItemAperture4_Click);
            // 
            // toolStripMenuItemAperture16
            // 
            this.toolStripMenuItemAperture16.Name = "toolStripMenuItemAperture16";
            this.toolStripMenuItemAperture16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemAperture16.Text = "16";
            this.toolStripMenuItemAperture16.Click += new System.EventHandler(this.toolStripMenuItemAperture16_Click);
            // 
            // toolStripMenuItemAperture64
            // 
            this.toolStripMenuItemAperture64.Name = "toolStripMenuItemAperture64";
            this.toolStripMenuItemAperture64.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemAperture64.Text = "64";
            this.toolStripMenuItemAperture64.Click += new System.EventHandler(this.toolStripMenuItemAperture64_Click);
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSubstractTxLine,
            this.toolStripMenuItemMatchingTool});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            this.toolStripMenuItemTools.Size = new System.Drawing.Size(48, 20);
            this.toolStripMenuItemTools.Text = "Tools";
            // 
            // toolStripMenuItemSubstractTxLine
            // 
            this.toolStripMenuItemSubstractTxLine.Name = "toolStripMenuItemSubstractTxLine";
            this.toolStripMenuItemSubstractTxLine.Size = new System.Drawing.Size(239, 22);
            this.toolStripMenuItemSubstractTxLine.Text = "Add substract transmission line";
            this.toolStripMenuItemSubstractTxLine.Click += new System.EventHandler(this.toolStripMenuItemSubstractTxLine_Click);
            // 
            // toolStripMenuItemMatchingTool
            // 
            this.toolStripMenuItemMatchingTool.Name = "toolStripMenuItemMatchingTool";
            this.toolStripMenuItemMatchingTool.Size = new System.Drawing.Size(239, 22);
            this.toolStripMenuItemMatchingTool.Text = "Matching Tool";
            this.toolStripMenuItemMatchingTool.Click += new System.EventHandler(this.toolStripMenuItemMatchingTool_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbout});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemHelp.Text = "Help";
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItemAbout.Text = "A&bout SARK Plots...";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // timerGraphRefresh
            // 
            this.timerGraphRefresh.Interval = 200;
            this.timerGraphRefresh.Tick += new System.EventHandler(this.timerGraphRefresh_Tick);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // SARK_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 557);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.menuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.MinimumSize = new System.Drawing.Size(956, 595);
            this.Name = "SARK_Form";
            this.Text = "SARK Plots";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SARK_Form_Closing);
            this.Load += new System.EventHandler(this.SARK_Form_Load);
            this.Resize += new System.EventHandler(this.SARK_Form_Resize);
            this.tabMain.ResumeLayout(false);
            this.tabScalar.ResumeLayout(false);
            this.tabScalar.PerformLayout();
            this.groupBoxMarkers.ResumeLayout(false);
            this.groupBoxRightY.ResumeLayout(false);
            this.groupBoxRightY.PerformLayout();
            this.groupBoxLeftY.ResumeLayout(false);
            this.groupBoxLeftY.PerformLayout();
            this.groupBoxCursor.ResumeLayout(false);
            this.groupBoxCursor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCursor)).EndInit();
            this.groupBoxComm.ResumeLayout(false);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.groupBoxRun.ResumeLayout(false);
            this.groupBoxRun.PerformLayout();
            this.groupBoxFrequency.ResumeLayout(false);
            this.groupBoxFrequency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStopFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCenterFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartScalar)).EndInit();
            this.tabPolarChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartPolar)).EndInit();
            this.tabTDR.ResumeLayout(false);
            this.groupBoxZoom.ResumeLayout(false);
            this.groupBoxZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartTDR)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
