/*
 * Restores and stores the main form's persistent state through the PersistentSettings object held
 * in m_Settings, which is backed by SARK_Settings.xml in a SARK folder under APPDATA.
 * LoadProperties builds the folder paths and creates the folders, opens the settings object, then
 * copies each saved value into form fields and chart wrappers, and finishes with GetSettingScale
 * for the axis scales. The saved values cover the window, frequency range, axes, cursors, Z0,
 * markers, transmission line and matching network. SaveProperties writes the same values back
 * under the same slash-separated keys and finishes with PutSettingScale, so every key string must
 * match between the two methods. The constructor builds the chart wrappers that both methods read
 * and write, so it must run before either of them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;

namespace SARK_Plots
{
    public partial class SARK_Form : Form
    {
        //
        // Local Variables
        //
        private String m_sAppDataFolder = "";
        /// <summary>
        /// Folder offered for data files; it is loaded from the settings or, when none is stored,
        /// set to a SARK folder under the user's documents folder.
        /// </summary>
        private String m_sDefaultDataFolder = "";
        /// <summary>
        /// Full path of the XML settings file, built from m_sAppDataFolder in LoadProperties before
        /// the PersistentSettings object is created from it.
        /// </summary>
        private String m_sSettingsFile = "";
        /// <summary>
        /// One integer per marker, persisted as Common_Settings/Markers/M1, M2 and so on. The
        /// Markers property can replace this array, so its length must stay at least
        /// NUM_MARKER_POINTS or the load and save loops throw IndexOutOfRangeException.
        /// </summary>
        private int[] m_iMarkers = new int[SARK_CDefs.NUM_MARKER_POINTS];
        /// <summary>
        /// TDR marker values as doubles, persisted under Common_Settings/MarkersTDR with the same
        /// 1-based key names and the same length requirement as m_iMarkers.
        /// </summary>
        private double[] m_fMarkersTDR = new double[SARK_CDefs.NUM_MARKER_POINTS];
        /// <summary>
        /// Working Y axis scale entries for the scalar parameters. GetSettingScale fills them by
        /// index from the saved values, falling back to the entry at the same index of
        /// SARK_CDefs.m_YAxisScaleDef, and PutSettingScale writes them back.
        /// </summary>
        public SARK_CDefs.YAxisScale[] m_YAxisScale = new SARK_CDefs.YAxisScale[23];
        /// <summary>
        /// Scale entries for the two TDR traces, paired by index with SARK_CDefs.m_YAxisScaleDefTDR
        /// in the same way.
        /// </summary>
        public SARK_CDefs.YAxisScale[] m_YAxisScaleTDR = new SARK_CDefs.YAxisScale[2];
        /// <summary>
        /// Holds MAX_DATA_POINTS + 1 entries; readonly fixes only the array reference, and its
        /// elements stay writable.
        /// </summary>
        private readonly Complex[] m_cxZ = new Complex[SARK_CDefs.MAX_DATA_POINTS + 1];
        private readonly Complex[] m_cxS21 = new Complex[SARK_CDefs.MAX_DATA_POINTS + 1];
        /// <summary>
        /// Public and NUM_FFT_POINTS + 1 entries long, like m_Step and m_Impulse below; other code
        /// can change the elements but cannot replace the arrays.
        /// </summary>
        public readonly Complex[] m_cxZ_TDR = new Complex[SARK_CDefs.NUM_FFT_POINTS + 1];
        public readonly double[] m_Step = new double[SARK_CDefs.NUM_FFT_POINTS + 1];
        public readonly double[] m_Impulse = new double[SARK_CDefs.NUM_FFT_POINTS + 1];
        /// <summary>
        /// These start as the fixed limits from SARK_CDefs. LoadProperties clamps the stored start
        /// and stop frequencies against the SARK_CDefs constants, not against these fields.
        /// </summary>
        public int m_MaxFrequency = SARK_CDefs.FREQ_MAX;
        public int m_MinFrequency = SARK_CDefs.FREQ_MIN;
        /// <summary>
        /// Transmission line parameters, restored field by field from Common_Settings/TLParms and
        /// written back in SaveProperties.
        /// </summary>
        public TL_Parms_Data m_TL_data = new TL_Parms_Data();
        /// <summary>
        /// Matching network configuration, all under Common_Settings/Match: the selected network,
        /// the desired Q and the component values of each network type.
        /// </summary>
        public SARK_CMatch_Data m_Match_Data = new SARK_CMatch_Data();

        //
        // Handles the loading of persistent data
        //
        private void LoadProperties()
        {
            //
            // Load the Application Data Folder
            //
            m_sAppDataFolder = Environment.GetEnvironmentVariable("APPDATA") + @"\SARK";
            // APPDATA may already end in a backslash. Collapsing doubled separators keeps the path
            // well formed, for example "C:\Users\x\AppData\Roaming\\SARK" becomes
            // "...\Roaming\SARK". The first character is left out, so that a share path
            // ("\\server\share") keeps its leading double backslash.
            m_sAppDataFolder = m_sAppDataFolder.Substring(0, 1) + m_sAppDataFolder.Substring(1).Replace(@"\\", @"\");
            // A failure to create the folder is only reported in a message box, and loading goes
            // on with the same path.
            try
            {
                // CreateDirectory leaves an existing folder as it is, so this step can run on
                // every start.
                Directory.CreateDirectory(m_sAppDataFolder);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            //
            // Location of persistent settings file
            //
            m_sSettingsFile = m_sAppDataFolder + @"\SARK_Settings.xml";

            //
            // Load the Persistent Settings File
            //
            m_Settings = new PersistentSettings(m_sSettingsFile);

            //
            // Load the Default Data Folder
            //
            m_sDefaultDataFolder = m_Settings.GetSetting("Common_Settings/DefaultDataFolder", "");
            // An empty string is the default passed in and means no folder has been saved; only
            // then is a folder chosen and created. A non-empty stored path is used as it is and is
            // neither created nor checked here.
            if (m_sDefaultDataFolder == "")
            {
                // Environment.SpecialFolder.Personal is the user's documents folder on Windows.
                m_sDefaultDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SARK";
                // Same separator collapsing as for the application data folder, keeping the first
                // character so that a share path keeps its leading double backslash.
                m_sDefaultDataFolder = m_sDefaultDataFolder.Substring(0, 1) + m_sDefaultDataFolder.Substring(1).Replace(@"\\", @"\");
                // As above, a failure is shown to the user and loading continues.
                try
                {
                    Directory.CreateDirectory(m_sDefaultDataFolder);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }

            /////////////////////////////////////////////////////
            // Form Settings
            /////////////////////////////////////////////////////
            //
            // Form Window State
            //
            this.WindowState = (FormWindowState)m_Settings.GetSetting("Common_Settings/Form/State", (int)FormWindowState.Normal);

            //
            // Form Size
            //
            int width = m_Settings.GetSetting("Common_Settings/Form/Width", 956);
            // Width and height fall back to 956 by 606 when nothing is stored.
            int height = m_Settings.GetSetting("Common_Settings/Form/Height", 606);
            // The stored values go straight into Size without any check of their own; Windows
            // Forms still applies the form's MinimumSize and MaximumSize when those are set.
            this.Size = new System.Drawing.Size(width, height);

            /////////////////////////////////////////////////////
            // Common Settings
            /////////////////////////////////////////////////////
            //
            // Presets File
            //
            m_szPresetsFile = m_Settings.GetSetting("Common_Settings/PresetsFile", "");

            //
            // Frequency Range
            //
            m_StartFreq = m_Settings.GetSetting("Common_Settings/StartFreq", SARK_CDefs.FREQ_MIN);
            // Each end is clamped only on its own side: a start below FREQ_MIN is raised to it,
            // and a stop above FREQ_MAX is lowered to it.
            if (m_StartFreq < SARK_CDefs.FREQ_MIN) m_StartFreq = SARK_CDefs.FREQ_MIN;
            m_StopFreq = m_Settings.GetSetting("Common_Settings/StopFreq", SARK_CDefs.FREQ_MAX);
            if (m_StopFreq > SARK_CDefs.FREQ_MAX) m_StopFreq = SARK_CDefs.FREQ_MAX;
            // After clamping, a span shorter than SPAN_MIN resets both ends to the full range
            // rather than moving one end. With made-up values SPAN_MIN = 1000, start = 5000 and
            // stop = 5500, the sum 6000 exceeds 5500, so both reset. A start stored above the stop
            // also lands here as long as SPAN_MIN is not negative.
            if (m_StartFreq + SARK_CDefs.SPAN_MIN > m_StopFreq)
            {
                m_StartFreq = SARK_CDefs.FREQ_MIN;
                m_StopFreq = SARK_CDefs.FREQ_MAX;
            }

            //
            // Distance Units
            //
            m_bUnitsFeet = m_Settings.GetSetting("Common_Settings/UnitsFeet", false);

            //
            // TGR
            //
            m_Aperture = m_Settings.GetSetting("Common_Settings/TGR_Aperture", 1);

            //
            // Number of Points
            //
            m_NumPointsParm = m_Settings.GetSetting("Common_Settings/NumPoints", SARK_CDefs.DEF_DATA_POINTS);

            //
            // Update Graphs On Startup
            //
            m_bIsRunning = m_Settings.GetSetting("Common_Settings/IsRunning", false);

            //
            // Update Graphs on Startup - Single Trace
            //
            m_bIsRunningSingle = m_Settings.GetSetting("Common_Settings/IsRunningSingle", false);

            //
            // Dark Mode
            //
            m_bDark = m_Settings.GetSetting("Common_Settings/DarkMode", false);

            //
            // Axes Settings
            //
            m_eLeftAxis  = (SARK_CCalcs.eMeasParam)m_Settings.GetSetting("Common_Settings/LeftAxis/Param",  (int)SARK_CCalcs.eMeasParam.PARAM_RL_DB);
            // These flags go straight into the scalar chart wrapper, so m_scalar_chart must
            // already exist. The constructor creates it, and calling LoadProperties before that
            // throws NullReferenceException.
            m_scalar_chart.IsMinLeft = m_Settings.GetSetting("Common_Settings/LeftAxis/IsMin", false);
            m_scalar_chart.IsMaxLeft = m_Settings.GetSetting("Common_Settings/LeftAxis/IsMax", false);
            // Casting an int to an enum does not check that the value is a defined member, so a
            // hand-edited number comes through unchanged, here and for m_eLeftAxis above.
            m_eRightAxis = (SARK_CCalcs.eMeasParam)m_Settings.GetSetting("Common_Settings/RightAxis/Param", (int)SARK_CCalcs.eMeasParam.PARAM_ZS_ANGLE);
            m_scalar_chart.IsMinRight = m_Settings.GetSetting("Common_Settings/RightAxis/IsMin", false);
            m_scalar_chart.IsMaxRight = m_Settings.GetSetting("Common_Settings/RightAxis/IsMax", false);

            //
            // Axes Settings: TDR
            //
            m_tdr_chart.IsMinLeft  = m_Settings.GetSetting("Common_Settings/Impulse/IsMin", false);
            // Impulse keys map to the TDR chart's left-axis flags and Step keys to its right-axis
            // flags; SaveProperties uses the same pairing.
            m_tdr_chart.IsMaxLeft  = m_Settings.GetSetting("Common_Settings/Impulse/IsMax", false);
            m_tdr_chart.IsMinRight = m_Settings.GetSetting("Common_Settings/Step/IsMin", false);
            m_tdr_chart.IsMaxRight = m_Settings.GetSetting("Common_Settings/Step/IsMax", false);

            //
            // Cursor Setting
            //
            m_bCursorEnabled = m_Settings.GetSetting("Common_Settings/Cursor/Enabled", true);
            // Both cursor positions default to 86 when nothing is stored, and the stored value is
            // not range-checked here.
            m_iCursorPos = m_Settings.GetSetting("Common_Settings/Cursor/Position", 86);
            m_bCursorTDREnabled = m_Settings.GetSetting("Common_Settings/CursorTDR/Enabled", true);
            m_iCursorTDRPos = m_Settings.GetSetting("Common_Settings/CursorTDR/Position", 86);

            //
            // Z0
            //
            double fZ0_Real = m_Settings.GetSetting("Common_Settings/Z0_Real", 50.0);
            double fZ0_Imag = m_Settings.GetSetting("Common_Settings/Z0_Imag", 0.0);
            // Z0 is kept as two double keys, real and imaginary, and rebuilt here as one Complex;
            // with nothing stored it becomes 50 + 0i.
            m_cxZ0 = new Complex(fZ0_Real, fZ0_Imag);

            //
            // TDR VF & Cable Index
            //
            m_tdr_chart.CableVF = m_Settings.GetSetting("Common_Settings/TDR/VF", SARK_CDefs.DEF_VF);
            // The TDR cable index defaults to -1 when none is stored.
            m_tdr_chart.CableIdx = m_Settings.GetSetting("Common_Settings/TDR/CableIdx", -1);
            //
            // MKRS
            //
            int i;
            // Marker keys are 1-based while the array is 0-based: index 0 reads
            // Common_Settings/Markers/M1, index 1 reads M2, and markers with no saved value become
            // 0.
            for (i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
            {
                m_iMarkers[i] = m_Settings.GetSetting("Common_Settings/Markers/M" + (i + 1).ToString(), 0);
            }

            //
            // MKRS: TDR
            //
            for (i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
            {
                // The TDR markers use a double default of 0.0 and are read as doubles under
                // MarkersTDR/M1 and onward.
                m_fMarkersTDR[i] = m_Settings.GetSetting("Common_Settings/MarkersTDR/M" + (i + 1).ToString(), 0.0);
            }

            /////////////////////////////////////////////////////
            // Menu Item Settings
            /////////////////////////////////////////////////////
            //
            // S11(SWR)->CIRCLE
            //
            m_IsSwrCircle = m_Settings.GetSetting("Common_Settings/IsSWRCircle", false);
            // The SWR circle flag and its value are restored together; the value defaults to 2.0.
            m_SwrCircleVal = m_Settings.GetSetting("Common_Settings/SWRCircleVal", 2.0);

            /////////////////////////////////////////////////////
            // Transmission Line Values
            /////////////////////////////////////////////////////
            //
            // Operation
            //
            m_TL_data.tlop = (TL_Parms_Data.TL_OP)m_Settings.GetSetting("Common_Settings/TLParms/OP", (int)TL_Parms_Data.TL_OP.TL_NONE);
            // The operation comes back through an int-to-enum cast with no check of the value and
            // defaults to TL_NONE. The cable index defaults to -1, and lenmult is kept as the int
            // value of a UnitsMultiplier, UM_NONE when unset.
            m_TL_data.cableIdx = m_Settings.GetSetting("Common_Settings/TLParms/CABLEIDX", -1);
            m_TL_data.lenmult = m_Settings.GetSetting("Common_Settings/TLParms/LENMUL", (int)UnitsMultiplier.UM_NONE);
            // Length, impedance, velocity factor and k0 to k2 all default to 0.0 when no value is
            // stored.
            m_TL_data.lenFt = m_Settings.GetSetting("Common_Settings/TLParms/LENFT", 0.0);
            m_TL_data.zo = m_Settings.GetSetting("Common_Settings/TLParms/ZO", 0.0);
            m_TL_data.vf = m_Settings.GetSetting("Common_Settings/TLParms/VF", 0.0);
            m_TL_data.k0 = m_Settings.GetSetting("Common_Settings/TLParms/K0", 0.0);
            m_TL_data.k1 = m_Settings.GetSetting("Common_Settings/TLParms/K1", 0.0);
            m_TL_data.k2 = m_Settings.GetSetting("Common_Settings/TLParms/K2", 0.0);

            //
            // Matching Configuration
            //
            m_Match_Data.m_selected_net = m_Settings.GetSetting("Common_Settings/Match/SelectedNet", 0);
            // With no saved values, the selected network index is 0 and the desired Q is 3.0.
            m_Match_Data.m_desired_q = m_Settings.GetSetting("Common_Settings/Match/DesiredQ", 3.0);
            // Each network's components follow the key pattern
            // Common_Settings/Match/<network>/<component>, with a default of 0.0. SaveProperties
            // writes the same keys line for line, so adding a component means adding both a read
            // here and a write there with an identical key string.
            m_Match_Data.m_lchp.c = m_Settings.GetSetting("Common_Settings/Match/LCHP/C", 0.0);
            m_Match_Data.m_lchp.l = m_Settings.GetSetting("Common_Settings/Match/LCHP/L", 0.0);
            m_Match_Data.m_lchp.q = m_Settings.GetSetting("Common_Settings/Match/LCHP/Q", 0.0);
            m_Match_Data.m_bp1ll.cl = m_Settings.GetSetting("Common_Settings/Match/BP1LL/CL", 0.0);
            m_Match_Data.m_bp1ll.cs = m_Settings.GetSetting("Common_Settings/Match/BP1LL/CS", 0.0);
            m_Match_Data.m_bp1ll.ll = m_Settings.GetSetting("Common_Settings/Match/BP1LL/LL", 0.0);
            m_Match_Data.m_bp1ll.ls = m_Settings.GetSetting("Common_Settings/Match/BP1LL/LS", 0.0);
            m_Match_Data.m_bp2ll.cl = m_Settings.GetSetting("Common_Settings/Match/BP2LL/CL", 0.0);
            m_Match_Data.m_bp2ll.cs = m_Settings.GetSetting("Common_Settings/Match/BP2LL/CS", 0.0);
            m_Match_Data.m_bp2ll.ll = m_Settings.GetSetting("Common_Settings/Match/BP2LL/LL", 0.0);
            m_Match_Data.m_bp2ll.ls = m_Settings.GetSetting("Common_Settings/Match/BP2LL/LS", 0.0);
            m_Match_Data.m_bp3ll.cl = m_Settings.GetSetting("Common_Settings/Match/BP3LL/CL", 0.0);
            m_Match_Data.m_bp3ll.cs = m_Settings.GetSetting("Common_Settings/Match/BP3LL/CS", 0.0);
            m_Match_Data.m_bp3ll.ll = m_Settings.GetSetting("Common_Settings/Match/BP3LL/LL", 0.0);
            m_Match_Data.m_bp3ll.ls = m_Settings.GetSetting("Common_Settings/Match/BP3LL/LS", 0.0);
            m_Match_Data.m_bp4ll.cl = m_Settings.GetSetting("Common_Settings/Match/BP4LL/CL", 0.0);
            m_Match_Data.m_bp4ll.cs = m_Settings.GetSetting("Common_Settings/Match/BP4LL/CS", 0.0);
            m_Match_Data.m_bp4ll.ll = m_Settings.GetSetting("Common_Settings/Match/BP4LL/LL", 0.0);
            m_Match_Data.m_bp4ll.ls = m_Settings.GetSetting("Common_Settings/Match/BP4LL/LS", 0.0);
            m_Match_Data.m_clhp.c = m_Settings.GetSetting("Common_Settings/Match/CLHP/C", 0.0);
            m_Match_Data.m_clhp.l = m_Settings.GetSetting("Common_Settings/Match/CLHP/L", 0.0);
            m_Match_Data.m_clhp.q = m_Settings.GetSetting("Common_Settings/Match/CLHP/Q", 0.0);
            m_Match_Data.m_cllp.c = m_Settings.GetSetting("Common_Settings/Match/CLLP/C", 0.0);
            m_Match_Data.m_cllp.l = m_Settings.GetSetting("Common_Settings/Match/CLLP/L", 0.0);
            m_Match_Data.m_cllp.q = m_Settings.GetSetting("Common_Settings/Match/CLLP/Q", 0.0);
            m_Match_Data.m_hp1ll.cl = m_Settings.GetSetting("Common_Settings/Match/HP1LL/CL", 0.0);
            m_Match_Data.m_hp1ll.cs = m_Settings.GetSetting("Common_Settings/Match/HP1LL/CS", 0.0);
            m_Match_Data.m_hp1ll.ll = m_Settings.GetSetting("Common_Settings/Match/HP1LL/LL", 0.0);
            m_Match_Data.m_hp1ll.ls = m_Settings.GetSetting("Common_Settings/Match/HP1LL/LS", 0.0);
            m_Match_Data.m_hp2ll.cl = m_Settings.GetSetting("Common_Settings/Match/HP2LL/CL", 0.0);
            m_Match_Data.m_hp2ll.cs = m_Settings.GetSetting("Common_Settings/Match/HP2LL/CS", 0.0);
            m_Match_Data.m_hp2ll.ll = m_Settings.GetSetting("Common_Settings/Match/HP2LL/LL", 0.0);
            m_Match_Data.m_hp2ll.ls = m_Settings.GetSetting("Common_Settings/Match/HP2LL/LS", 0.0);
            m_Match_Data.m_hppi.c = m_Settings.GetSetting("Common_Settings/Match/HPPI/C", 0.0);
            m_Match_Data.m_hppi.ll = m_Settings.GetSetting("Common_Settings/Match/HPPI/LL", 0.0);
            m_Match_Data.m_hppi.ls = m_Settings.GetSetting("Common_Settings/Match/HPPI/LS", 0.0);
            m_Match_Data.m_hpt.l = m_Settings.GetSetting("Common_Settings/Match/HPT/L", 0.0);
            m_Match_Data.m_hpt.cs = m_Settings.GetSetting("Common_Settings/Match/HPT/CS", 0.0);
            m_Match_Data.m_hpt.cl = m_Settings.GetSetting("Common_Settings/Match/HPT/CL", 0.0);
            m_Match_Data.m_lclp.l = m_Settings.GetSetting("Common_Settings/Match/LCLP/L", 0.0);
            m_Match_Data.m_lclp.c = m_Settings.GetSetting("Common_Settings/Match/LCLP/C", 0.0);
            m_Match_Data.m_lclp.q = m_Settings.GetSetting("Common_Settings/Match/LCLP/Q", 0.0);
            m_Match_Data.m_lp1ll.cl = m_Settings.GetSetting("Common_Settings/Match/LP1LL/CL", 0.0);
            m_Match_Data.m_lp1ll.cs = m_Settings.GetSetting("Common_Settings/Match/LP1LL/CS", 0.0);
            m_Match_Data.m_lp1ll.ll = m_Settings.GetSetting("Common_Settings/Match/LP1LL/LL", 0.0);
            m_Match_Data.m_lp1ll.ls = m_Settings.GetSetting("Common_Settings/Match/LP1LL/LS", 0.0);
            m_Match_Data.m_lp2ll.cl = m_Settings.GetSetting("Common_Settings/Match/LP2LL/CL", 0.0);
            m_Match_Data.m_lp2ll.cs = m_Settings.GetSetting("Common_Settings/Match/LP2LL/CS", 0.0);
            m_Match_Data.m_lp2ll.ll = m_Settings.GetSetting("Common_Settings/Match/LP2LL/LL", 0.0);
            m_Match_Data.m_lp2ll.ls = m_Settings.GetSetting("Common_Settings/Match/LP2LL/LS", 0.0);
            m_Match_Data.m_lppi.l = m_Settings.GetSetting("Common_Settings/Match/LPPI/L", 0.0);
            m_Match_Data.m_lppi.cs = m_Settings.GetSetting("Common_Settings/Match/LPPI/CS", 0.0);
            m_Match_Data.m_lppi.cl = m_Settings.GetSetting("Common_Settings/Match/LPPI/CL", 0.0);
            m_Match_Data.m_lpt.c = m_Settings.GetSetting("Common_Settings/Match/LPT/C", 0.0);
            m_Match_Data.m_lpt.ll = m_Settings.GetSetting("Common_Settings/Match/LPT/LL", 0.0);
            m_Match_Data.m_lpt.ls = m_Settings.GetSetting("Common_Settings/Match/LPT/LS", 0.0);

            // The axis scales are read last, after m_Settings has been created above.
            GetSettingScale();
        }

        /// <summary>
        /// Writes back each value that LoadProperties reads, under identical keys, through
        /// m_Settings, so it depends on LoadProperties having created m_Settings first. Values are
        /// written exactly as they stand in the fields, and any clamping is left to the next load.
        /// </summary>
        private void SaveProperties()
        {
            /////////////////////////////////////////////////////
            // Common Settings
            /////////////////////////////////////////////////////
            //
            // Default Data Folder
            //
            m_Settings.PutSetting("Common_Settings/DefaultDataFolder", m_sDefaultDataFolder);

            /////////////////////////////////////////////////////
            // Form Settings
            /////////////////////////////////////////////////////
            //
            // Form Window State
            //
            m_Settings.PutSetting("Common_Settings/Form/State", (int)this.WindowState);

            //
            // Form Size
            //
            m_Settings.PutSetting("Common_Settings/Form/Width", this.Size.Width);
            m_Settings.PutSetting("Common_Settings/Form/Height", this.Size.Height);

            /////////////////////////////////////////////////////
            // Common Settings
            /////////////////////////////////////////////////////
            //
            // Presets File
            //
            m_Settings.PutSetting("Common_Settings/PresetsFile", m_szPresetsFile);

            //
            // Frequency Range
            //
            m_Settings.PutSetting("Common_Settings/StartFreq", m_StartFreq);
            // The frequencies are saved without checks; LoadProperties clamps them and resets a
            // too-narrow span when it reads them back.
            m_Settings.PutSetting("Common_Settings/StopFreq", m_StopFreq);

            //
            // Number of Points
            //
            m_Settings.PutSetting("Common_Settings/NumPoints", m_NumPointsParm);

            //
            // Distance Units
            //
            m_Settings.PutSetting("Common_Settings/UnitsFeet", m_bUnitsFeet);

            //
            // TGR: Aperture in P/NP Ratio
            //
            m_Settings.PutSetting("Common_Settings/TGR_Aperture", m_Aperture);

            //
            // Update Graphs
            //
            m_Settings.PutSetting("Common_Settings/IsRunning", m_bIsRunning);

            //
            // Update Graphs - Single Trace
            //
            m_Settings.PutSetting("Common_Settings/IsRunningSingle", m_bIsRunningSingle);

            //
            // Dark Mode
            //
            m_Settings.PutSetting("Common_Settings/DarkMode", m_bDark);

            //
            // Axes Settings
            //
            m_Settings.PutSetting("Common_Settings/LeftAxis/Param",  (int)m_eLeftAxis);
            // Axis parameters are written as ints, the form that LoadProperties casts back to
            // eMeasParam. The IsMin and IsMax flags come from the scalar chart wrapper, which must
            // still exist at this point.
            m_Settings.PutSetting("Common_Settings/LeftAxis/IsMin",  m_scalar_chart.IsMinLeft);
            m_Settings.PutSetting("Common_Settings/LeftAxis/IsMax",  m_scalar_chart.IsMaxLeft);
            m_Settings.PutSetting("Common_Settings/RightAxis/Param",  (int)m_eRightAxis);
            m_Settings.PutSetting("Common_Settings/RightAxis/IsMin", m_scalar_chart.IsMinRight);
            m_Settings.PutSetting("Common_Settings/RightAxis/IsMax", m_scalar_chart.IsMaxRight);

            //
            // Axes Settings: TDR
            //
            m_Settings.PutSetting("Common_Settings/Impulse/IsMin", m_tdr_chart.IsMinLeft);
            // The TDR chart's left flags go under Impulse and its right flags under Step,
            // mirroring the load.
            m_Settings.PutSetting("Common_Settings/Impulse/IsMax", m_tdr_chart.IsMaxLeft);
            m_Settings.PutSetting("Common_Settings/Step/IsMin",    m_tdr_chart.IsMinRight);
            m_Settings.PutSetting("Common_Settings/Step/IsMax",    m_tdr_chart.IsMaxRight);

            //
            // Cursor Setting
            //
            m_Settings.PutSetting("Common_Settings/Cursor/Enabled", m_bCursorEnabled);
            m_Settings.PutSetting("Common_Settings/Cursor/Position", m_iCursorPos);
            m_Settings.PutSetting("Common_Settings/CursorTDR/Enabled", m_bCursorTDREnabled);
            m_Settings.PutSetting("Common_Settings/CursorTDR/Position", m_iCursorTDRPos);

            //
            // Z0
            //
            m_Settings.PutSetting("Common_Settings/Z0_Real", m_cxZ0.Real);
            // Z0 is split into its real and imaginary parts because it is stored as two double
            // keys.
            m_Settings.PutSetting("Common_Settings/Z0_Imag", m_cxZ0.Imaginary);

            //
            // TDR VF & Cable Index
            //
            m_Settings.PutSetting("Common_Settings/TDR/VF", m_tdr_chart.CableVF);
            // The TDR velocity factor and cable index are read from the TDR chart wrapper at save
            // time, so the values currently held by the chart are the ones that persist.
            m_Settings.PutSetting("Common_Settings/TDR/CableIdx", m_tdr_chart.CableIdx);

            //
            // MKRS
            //
            int i;
            // Same 1-based key names as on load: index i is written as M(i + 1), so the array must
            // hold at least NUM_MARKER_POINTS entries.
            for (i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
            {
                m_Settings.PutSetting("Common_Settings/Markers/M" + (i + 1).ToString(), m_iMarkers[i]);
            }

            //
            // MKRS: TDR
            //
            for (i = 0; i < SARK_CDefs.NUM_MARKER_POINTS; i++)
            {
                // The TDR markers use the same key numbering under MarkersTDR and are written as
                // doubles.
                m_Settings.PutSetting("Common_Settings/MarkersTDR/M" + (i + 1).ToString(), m_fMarkersTDR[i]);
            }

            /////////////////////////////////////////////////////
            // Menu Item Settings
            /////////////////////////////////////////////////////
            //
            // S11(SWR)->CIRCLE
            //
            m_Settings.PutSetting("Common_Settings/IsSWRCircle", m_IsSwrCircle);
            m_Settings.PutSetting("Common_Settings/SWRCircleVal", m_SwrCircleVal);

            /////////////////////////////////////////////////////
            // Transmission Line Values
            /////////////////////////////////////////////////////
            //
            // Operation
            //
            m_Settings.PutSetting("Common_Settings/TLParms/OP", (int)m_TL_data.tlop);
            // tlop is written as an int to match the cast on load; lenmult is already an int.
            m_Settings.PutSetting("Common_Settings/TLParms/CABLEIDX", m_TL_data.cableIdx);
            m_Settings.PutSetting("Common_Settings/TLParms/LENMUL", m_TL_data.lenmult);
            m_Settings.PutSetting("Common_Settings/TLParms/LENFT", m_TL_data.lenFt);
            m_Settings.PutSetting("Common_Settings/TLParms/ZO", m_TL_data.zo);
            m_Settings.PutSetting("Common_Settings/TLParms/VF", m_TL_data.vf);
            m_Settings.PutSetting("Common_Settings/TLParms/K0", m_TL_data.k0);
            m_Settings.PutSetting("Common_Settings/TLParms/K1", m_TL_data.k1);
            m_Settings.PutSetting("Common_Settings/TLParms/K2", m_TL_data.k2);

            // Matching Configuration Values
            m_Settings.PutSetting("Common_Settings/Match/SelectedNet", m_Match_Data.m_selected_net);
            // The matching values below mirror the load block entry for entry. A key spelled
            // differently here would be saved under one name and read back under another, leaving
            // the loaded value at its default.
            m_Settings.PutSetting("Common_Settings/Match/DesiredQ", m_Match_Data.m_desired_q);
            m_Settings.PutSetting("Common_Settings/Match/LCHP/C", m_Match_Data.m_lchp.c);
            m_Settings.PutSetting("Common_Settings/Match/LCHP/L", m_Match_Data.m_lchp.l);
            m_Settings.PutSetting("Common_Settings/Match/LCHP/Q", m_Match_Data.m_lchp.q);
            m_Settings.PutSetting("Common_Settings/Match/BP1LL/CL", m_Match_Data.m_bp1ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/BP1LL/CS", m_Match_Data.m_bp1ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/BP1LL/LL", m_Match_Data.m_bp1ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/BP1LL/LS", m_Match_Data.m_bp1ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/BP2LL/CL", m_Match_Data.m_bp2ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/BP2LL/CS", m_Match_Data.m_bp2ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/BP2LL/LL", m_Match_Data.m_bp2ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/BP2LL/LS", m_Match_Data.m_bp2ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/BP3LL/CL", m_Match_Data.m_bp3ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/BP3LL/CS", m_Match_Data.m_bp3ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/BP3LL/LL", m_Match_Data.m_bp3ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/BP3LL/LS", m_Match_Data.m_bp3ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/BP4LL/CL", m_Match_Data.m_bp4ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/BP4LL/CS", m_Match_Data.m_bp4ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/BP4LL/LL", m_Match_Data.m_bp4ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/BP4LL/LS", m_Match_Data.m_bp4ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/CLHP/C", m_Match_Data.m_clhp.c);
            m_Settings.PutSetting("Common_Settings/Match/CLHP/L", m_Match_Data.m_clhp.l);
            m_Settings.PutSetting("Common_Settings/Match/CLHP/Q", m_Match_Data.m_clhp.q);
            m_Settings.PutSetting("Common_Settings/Match/CLLP/C", m_Match_Data.m_cllp.c);
            m_Settings.PutSetting("Common_Settings/Match/CLLP/L", m_Match_Data.m_cllp.l);
            m_Settings.PutSetting("Common_Settings/Match/CLLP/Q", m_Match_Data.m_cllp.q);
            m_Settings.PutSetting("Common_Settings/Match/HP1LL/CL", m_Match_Data.m_hp1ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/HP1LL/CS", m_Match_Data.m_hp1ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/HP1LL/LL", m_Match_Data.m_hp1ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/HP1LL/LS", m_Match_Data.m_hp1ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/HP2LL/CL", m_Match_Data.m_hp2ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/HP2LL/CS", m_Match_Data.m_hp2ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/HP2LL/LL", m_Match_Data.m_hp2ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/HP2LL/LS", m_Match_Data.m_hp2ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/HPPI/C", m_Match_Data.m_hppi.c);
            m_Settings.PutSetting("Common_Settings/Match/HPPI/LL", m_Match_Data.m_hppi.ll);
            m_Settings.PutSetting("Common_Settings/Match/HPPI/LS", m_Match_Data.m_hppi.ls);
            m_Settings.PutSetting("Common_Settings/Match/HPT/L", m_Match_Data.m_hpt.l);
            m_Settings.PutSetting("Common_Settings/Match/HPT/CS", m_Match_Data.m_hpt.cs);
            m_Settings.PutSetting("Common_Settings/Match/HPT/CL", m_Match_Data.m_hpt.cl);
            m_Settings.PutSetting("Common_Settings/Match/LCLP/L", m_Match_Data.m_lclp.l);
            m_Settings.PutSetting("Common_Settings/Match/LCLP/C", m_Match_Data.m_lclp.c);
            m_Settings.PutSetting("Common_Settings/Match/LCLP/Q", m_Match_Data.m_lclp.q);
            m_Settings.PutSetting("Common_Settings/Match/LP1LL/CL", m_Match_Data.m_lp1ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/LP1LL/CS", m_Match_Data.m_lp1ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/LP1LL/LL", m_Match_Data.m_lp1ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/LP1LL/LS", m_Match_Data.m_lp1ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/LP2LL/CL", m_Match_Data.m_lp2ll.cl);
            m_Settings.PutSetting("Common_Settings/Match/LP2LL/CS", m_Match_Data.m_lp2ll.cs);
            m_Settings.PutSetting("Common_Settings/Match/LP2LL/LL", m_Match_Data.m_lp2ll.ll);
            m_Settings.PutSetting("Common_Settings/Match/LP2LL/LS", m_Match_Data.m_lp2ll.ls);
            m_Settings.PutSetting("Common_Settings/Match/LPPI/L", m_Match_Data.m_lppi.l);
            m_Settings.PutSetting("Common_Settings/Match/LPPI/CS", m_Match_Data.m_lppi.cs);
            m_Settings.PutSetting("Common_Settings/Match/LPPI/CL", m_Match_Data.m_lppi.cl);
            m_Settings.PutSetting("Common_Settings/Match/LPT/C", m_Match_Data.m_lpt.c);
            m_Settings.PutSetting("Common_Settings/Match/LPT/LL", m_Match_Data.m_lpt.ll);
            m_Settings.PutSetting("Common_Settings/Match/LPT/LS", m_Match_Data.m_lpt.ls);

            // The scales are saved last, as they are on load.
            PutSettingScale();
        }

        /// <summary>
        /// Writes the Max, Min, Log and Auto parts of each scale entry under
        /// Scale_Settings/&lt;name&gt;/..., taking each name from the default table at the same
        /// index. The default tables and the working arrays must therefore stay in the same order.
        /// </summary>
        private void PutSettingScale()
        {
            // Covers indices 0 to 21 of m_YAxisScale and of SARK_CDefs.m_YAxisScaleDef, so both
            // arrays must hold at least 22 entries.
            for (int i = 0; i < 22; i++)
            {
                // Max and Min are widened to double for storage. Widening a float to double is
                // exact, so a value that is saved and read back returns the same float.
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Max",  (double)m_YAxisScale[i].m_fMax);
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Min",  (double)m_YAxisScale[i].m_fMin);
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Log",  m_YAxisScale[i].m_isLog);
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Auto", m_YAxisScale[i].m_isAuto);
            }

            for (int i = 0; i < 2; i++)
            {
                // The two TDR scales are stored the same way, with names taken from
                // m_YAxisScaleDefTDR.
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Max", (double)m_YAxisScaleTDR[i].m_fMax);
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Min", (double)m_YAxisScaleTDR[i].m_fMin);
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Log", m_YAxisScaleTDR[i].m_isLog);
                m_Settings.PutSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Auto", m_YAxisScaleTDR[i].m_isAuto);
            }
        }

        /// <summary>
        /// Reverse of PutSettingScale: for each index it reads the four parts under the same keys,
        /// passing the entry at the same index of the default table as the fallback value.
        /// </summary>
        private void GetSettingScale()
        {
            for (int i = 0; i < 22; i++)
            {
                // The default is passed as a double and the result is narrowed to float, so a
                // default float round-trips exactly. A hand-edited value with more precision is
                // rounded to the nearest float; for example, 0.1 becomes 0.100000001490116.
                m_YAxisScale[i].m_fMax  = (float)m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Max",  (double)SARK_CDefs.m_YAxisScaleDef[i].m_fMax);
                m_YAxisScale[i].m_fMin  = (float)m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Min",  (double)SARK_CDefs.m_YAxisScaleDef[i].m_fMin);
                m_YAxisScale[i].m_isLog = m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Log",  SARK_CDefs.m_YAxisScaleDef[i].m_isLog);
                m_YAxisScale[i].m_isAuto = m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDef[i].m_sName + "/Auto", SARK_CDefs.m_YAxisScaleDef[i].m_isAuto);
            }

            for (int i = 0; i < 2; i++)
            {
                // TDR scale entries 0 and 1 are restored the same way from m_YAxisScaleDefTDR.
                m_YAxisScaleTDR[i].m_fMax  = (float)m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Max", (double)SARK_CDefs.m_YAxisScaleDefTDR[i].m_fMax);
                m_YAxisScaleTDR[i].m_fMin  = (float)m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Min", (double)SARK_CDefs.m_YAxisScaleDefTDR[i].m_fMin);
                m_YAxisScaleTDR[i].m_isLog = m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Log", SARK_CDefs.m_YAxisScaleDefTDR[i].m_isLog);
                m_YAxisScaleTDR[i].m_isAuto = m_Settings.GetSetting("Scale_Settings/" + SARK_CDefs.m_YAxisScaleDefTDR[i].m_sName + "/Auto", SARK_CDefs.m_YAxisScaleDefTDR[i].m_isAuto);
            }
        }

        /// <summary>
        /// Returns the marker array itself, not a copy, so changes a caller makes to its elements
        /// are what SaveProperties writes. The setter swaps in a new array, which must be at least
        /// NUM_MARKER_POINTS long for the load and save loops.
        /// </summary>
        public int[] Markers
        {
            set
            {
                m_iMarkers = value;
            }
            get
            {
                return m_iMarkers;
            }
        }

        /// <summary>
        /// Same by-reference access for the TDR marker array, with the same length rule.
        /// </summary>
        public double[] MarkersTDR
        {
            set
            {
                m_fMarkersTDR = value;
            }
            get
            {
                return m_fMarkersTDR;
            }
        }

        // Main App Constructor
        public SARK_Form()
        {
            // InitializeComponent sets up the designer controls, and the chart controls passed to
            // the wrappers below must exist by the time they are built.
            InitializeComponent();

            // Clear Markers
            foreach (int i in m_iMarkers)
                m_iMarkers[i] = 0;
            // Clear Markers TDR
            foreach (double i in m_fMarkersTDR)
                m_fMarkersTDR[(int)i] = 0.0;

            // Create Charts
            m_polar_chart  = new SARK_CPolar_Chart (this, chartPolar );
            // Each wrapper receives the form and its chart control. LoadProperties and
            // SaveProperties reach into m_scalar_chart and m_tdr_chart, so both must be built
            // before either method runs.
            m_scalar_chart = new SARK_CScalar_Chart(this, chartScalar);
            // m_tdr_chart carries the cable velocity factor, cable index and axis flags that the
            // settings methods copy in and out.
            m_tdr_chart    = new SARK_CTDR_Chart   (this, chartTDR   );
        }
    }
}
