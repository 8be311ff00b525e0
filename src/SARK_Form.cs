/*
 * Declares the main window's state as plain fields and releases its component container on
 * disposal. The fields fall into three groups: the Windows Forms controls (tabs, charts, menus,
 * frequency inputs, status labels, print dialogs), the measurement settings (frequencies, cursor,
 * aperture, units, axis parameters), and the objects behind them (USB client, capture thread,
 * chart wrappers, persisted settings). Nothing here assigns any of them, so every field starts at
 * its language default (null, 0, false, or the zero enum value) until set elsewhere. Dispose is
 * the only method and follows the standard pattern: it frees the component container only on an
 * explicit dispose and then always defers to the base Form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;
using System.Xml.Serialization;
using System.Windows.Forms.VisualStyles;

namespace SARK_Plots
{
    public partial class SARK_Form : Form
    {
        /// <summary>
        /// Container whose members are disposed in Dispose; it may stay null, which Dispose allows.
        /// </summary>
        private IContainer components;
        private TabControl tabMain;
        private TabPage tabScalar;
        private TabPage tabPolarChart;
        private MenuStrip menuMain;
        private GroupBox groupBoxFrequency;
        private Label labelSpan;
        private Label labelCenter;
        private Label labelStop;
        private Label labelStart;
        private Button buttonStop;
        private Button buttonRun;
        private ComboBox comboBoxRightScale;
        private ComboBox comboBoxLeftScale;
        private TabPage tabTDR;
        /// <summary>
        /// Fully qualified so it names the Windows Forms UI-thread timer and not another framework
        /// Timer type.
        /// </summary>
        private System.Windows.Forms.Timer timerGraphRefresh;
        private Button buttonDisconnect;
        private Button buttonConnect;
        private GroupBox groupBoxRun;
        private RadioButton radioButtonContinuous;
        private RadioButton radioButtonSingle;
        private NumericUpDown numericUpDownCenterFreq;
        private NumericUpDown numericUpDownStopFreq;
        private NumericUpDown numericUpDownStartFreq;
        private NumericUpDown numericUpDownSpan;
        private StatusStrip statusStripMain;
        private ToolStripStatusLabel toolStripStatusLabelConnect;
        private ToolStripStatusLabel toolStripStatusLabelRun;
        private GroupBox groupBoxComm;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Label labelPreset;
        private ComboBox comboBoxPreset;
        private GroupBox groupBoxCursor;
        private CheckBox checkBoxCursorEnabled;
        private TrackBar trackBarCursor;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemAbout;
        private ToolStripMenuItem toolStripMenuItemSettings;
        private ToolStripMenuItem toolStripMenuItemScales;
        private ToolStripMenuItem toolStripMenuItemParameters;
        private ToolStripMenuItem toolStripMenuItemOpenCSV;
        private ToolStripMenuItem toolStripMenuItemSaveCSV;
        private ToolStripMenuItem toolStripMenuItemView;
        private ToolStripMenuItem toolStripMenuItemScalar;
        private ToolStripMenuItem toolStripMenuItemPolar;
        private ToolStripMenuItem toolStripMenuItemTDR;
        private ToolStripStatusLabel toolStripStatusLabelZ0;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartPolar;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartScalar;
        /// <summary>
        /// Holds persisted settings; it is null until assigned, so code reading it before then
        /// would fail.
        /// </summary>
        private PersistentSettings m_Settings;
        private Button buttonScales;
        private Label labelCursor;
        private GroupBox groupBoxLeftY;
        private GroupBox groupBoxRightY;
        private Label labelMinRight;
        private Label labelMaxRight;
        private CheckBox checkBoxMaxRight;
        private CheckBox checkBoxMinRight;
        private Label labelMinLeft;
        private Label labelMaxLeft;
        private CheckBox checkBoxMinLeft;
        private CheckBox checkBoxMaxLeft;
        private ToolStripMenuItem toolStripMenuItemSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemMarker;
        private ToolStripMenuItem toolStripMenuItemChangeMarkers;
        private ToolStripMenuItem toolStripMenuItemClearMarker;
        /// <summary>
        /// Public, so other classes can read or change which tab is treated as selected; defaults
        /// to the enum's zero value.
        /// </summary>
        public eSelectedTab m_SelectedTab;
        private GroupBox groupBoxMarkers;
        private Label labelMarker4;
        private Label labelMarker2;
        private Label labelMarker3;
        private Label labelMarker1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartTDR;
        /// <summary>
        /// Two separate point counts are kept: one as configured, one for the data currently held.
        /// Both start at 0.
        /// </summary>
        public int m_NumPointsParm;
        public int m_NumPointsCurrent;
        private ToolStripStatusLabel toolStripStatusLabelVf;
        private ToolStripStatusLabel toolStripStatusLabelTL;
        private ToolStripStatusLabel toolStripStatusLabelMatch;
        private ToolStripStatusLabel toolStripStatusLabelNumPoints;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem printSetupToolStripMenuItem;
        private PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private Button buttonReset;
        public bool m_bUnitsFeet;
        private Button buttonSnapshot;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemUnits;
        private ToolStripMenuItem metersToolStripMenuItem;
        private ToolStripMenuItem feetToolStripMenuItem;
        /// <summary>
        /// Reference impedance stored as a System.Numerics Complex, so it carries both a real and
        /// an imaginary part; default is 0 + 0i.
        /// </summary>
        public Complex m_cxZ0;
        private ToolStripMenuItem toolStripMenuItemTools;
        private ToolStripMenuItem toolStripMenuItemSubstractTxLine;
        private ToolStripMenuItem toolStripMenuItemMatchingTool;
        /// <summary>
        /// Preset table; null until loaded, so it must be assigned before it is indexed.
        /// </summary>
        public SARK_CDefs.FreqPreset[] m_FreqPresets;
        private GroupBox groupBoxZoom;
        private Button buttonZoomReset;
        private Button buttonZoomIn1;
        private Button buttonZoomIn2;
        private Label labelZoom;
        private Button buttonZoomIn3;
        /// <summary>
        /// Separate cursor enable/position pairs for the general charts and for TDR, so moving one
        /// cursor leaves the other where it was.
        /// </summary>
        public bool m_bCursorEnabled;
        public int m_iCursorPos;
        private bool m_bCursorTDREnabled;
        private int m_iCursorTDRPos;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItemAperture;
        private ToolStripMenuItem toolStripMenuItemAperture1;
        private ToolStripMenuItem toolStripMenuItemAperture4;
        private ToolStripMenuItem toolStripMenuItemAperture16;
        private ToolStripMenuItem toolStripMenuItemAperture64;
        public bool m_bIsLogXAxis;
        private ToolStripProgressBar toolStripProgressBarCapture;
        public bool m_bDark;

        public string m_szModelVariant;

        public string m_szPresetsFile;

        SARK110_USBClient m_Sark110_USB;

        /// <summary>
        /// Frequencies are kept as 32-bit ints, so any value in whatever unit is used must stay at
        /// or below 2,147,483,647.
        /// </summary>
        public int m_StartFreq;
        public int m_StopFreq;
        public int m_CenterFreq;
        public int m_Span;
        public int m_FreqStep;

        /// <summary>
        /// SWR circle flag with its ratio; defaults are false and 0.0.
        /// </summary>
        public bool m_IsSwrCircle;
        public double m_SwrCircleVal;

        private int m_Progress;

        /// <summary>
        /// Background capture thread, with plain bool fields tracking whether it should keep
        /// looping, whether a sweep is running or single, and whether a device is connected.
        /// </summary>
        private System.Threading.Thread m_CaptureThread;
        private bool m_bRunCaptureThread;
        private bool m_bIsRunning;
        private bool m_bIsConnected;
        private bool m_bIsRunningSingle;
        /// <summary>
        /// Aperture is an int with default 0 until set.
        /// </summary>
        private int m_Aperture;

        /// <summary>
        /// Measured parameter drawn on each of the two Y axes of the scalar chart.
        /// </summary>
        private SARK_CCalcs.eMeasParam m_eLeftAxis;
        private SARK_CCalcs.eMeasParam m_eRightAxis;

        public SARK_CPolar_Chart m_polar_chart;
        public SARK_CScalar_Chart m_scalar_chart;
        public SARK_CTDR_Chart m_tdr_chart;

        /// <summary>
        /// Separate remembered CSV file names for the general data and for TDR data.
        /// </summary>
        private string m_sOpenFilenameCSV;
        private string m_sOpenFilenameCSV_TDR;

        /// <summary>
        /// Standard dispose pattern: disposing is true for an explicit Dispose call and false from
        /// a finalizer, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the container and its members only on an explicit dispose and only when the
            // container exists; from a finalizer, or with no container, this block is skipped.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always reached, even when the block above is skipped, so the base Form still
            // releases its own resources, including the window handle.
            base.Dispose(disposing);
        }
    }
}
