/*
 * Holds the shared tables and limits for the plots: y-axis scale rows for the sweep view and the
 * time-domain view, frequency presets, and numeric bounds for point counts, frequency, FFT size
 * and unit conversion. Rows in the tables are found by array position, so inserting or reordering
 * a row shifts every index after it. The scale tables are readonly, but the preset array reference
 * is only static and can be reassigned.
 */
using System;

namespace SARK_Plots
{
    public static class SARK_CDefs
    {
        /// <summary>
        /// One y-axis setup: a name, the legend text, a default range from m_fMin to m_fMax, and
        /// flags for logarithmic and automatic scaling; every row in both tables below passes false
        /// for log and true for auto.
        /// </summary>
        public struct YAxisScale
        {
            public string m_sName;
            public string m_sLegend;
            public float m_fMin;
            public float m_fMax;
            public bool m_isLog;
            public bool m_isAuto;
            public YAxisScale(string name, string legend, float min, float max, bool log, bool auto)
            {
                m_sName = name;
                m_sLegend = legend;
                m_fMin = min;
                m_fMax = max;
                m_isLog = log;
                m_isAuto = auto;
            }
        }
        /// <summary>
        /// Sweep quantities in 23 rows, indexes 0 to 22 as bracketed. The last row, None, has min
        /// and max both 0, an empty range. Signed quantities are symmetric about zero, for example
        /// Xs from -500 to 500 and the phase rows from -180 to 180.
        /// </summary>
        public static readonly YAxisScale[] m_YAxisScaleDef = new YAxisScale[]
        { /*name       legend     min    max   log    auto */
  /*   0 */ new YAxisScale("RS",         "Rs",    0.0F,  1000.0F,       false,true),
  /*   1 */ new YAxisScale("XS",         "Xs",  -500.0F,   500.0F,       false,true),
  /*   2 */ new YAxisScale("RP",         "Rp",    0.0F,  1000.0F,       false,true),
  /*   3 */ new YAxisScale("XP",         "Xp",  -500.0F,   500.0F,       false,true),
  /*   4 */ new YAxisScale("ZS_MAG",     "|Zs|",    1.0F,  1000.0F,       false,true),
  /*   5 */ new YAxisScale("ZS_ANGLE",   "<Zs",   -90.0F,    90.0F,       false,true),
  /*   6 */ new YAxisScale("VSWR",       "VSWR",    1.0F,    10.0F,       false,true),
  /*   7 */ new YAxisScale("RL_dB",      "RL(dB)", -60.0F,     0.0F,       false,true),
  /*   8 */ new YAxisScale("CL_dB",      "CL(dB)",   0.0F,    30.0F,       false,true),
  /*   9 */ new YAxisScale("RHO_MAG",    "|Rho|",    0.0F,     1.0F,       false,true),
  /*  10 */ new YAxisScale("RHO_ANGLE",  "<Rho",  -180.0F,   180.0F,       false,true),
  /*  11 */ new YAxisScale("REF_PWR",    "%Ref Pwr",  0.0F,   100.0F,       false,true),
  /*  12 */ new YAxisScale("Q",          "Q",         0.0F,    30.0F,       false,true),
  /*  13 */ new YAxisScale("CS",         "Cs",  -100000F,100000.0F,       false,true),
  /*  14 */ new YAxisScale("LS",         "Ls",  -100000F,100000.0F,       false,true),
  /*  15 */ new YAxisScale("CP",         "Cp",  -100000F,100000.0F,       false,true),
  /*  16 */ new YAxisScale("LP",         "Lp",  -100000F,100000.0F,       false,true),
  /*  17 */ new YAxisScale("S11_DB",     "S11",  -60.0F,     0.0F,       false,true),
  /*  18 */ new YAxisScale("S11_ANGLE",  "<S11", -180.0F,   180.0F,       false,true),
  /*  19 */ new YAxisScale("S21_DB",     "S21",  -60.0F,     0.0F,       false,true),
  /*  20 */ new YAxisScale("S21_ANGLE",  "<S21", -180.0F,   180.0F,       false,true),
  /*  21 */ new YAxisScale("TGR",        "TGR",    0.0F,  1000.0F,       false,true),
  /*  22 */ new YAxisScale("None",       "None",    0.0F,    0.0F,       false,true),
        }; //should match up with the chart indexes


        /// <summary>
        /// Time-domain scales in three rows with the same layout: Impulse spans -0.5 to 0.5, Step
        /// spans -1 to 1, and None ends the table with an empty range.
        /// </summary>
        public static readonly YAxisScale[] m_YAxisScaleDefTDR = new YAxisScale[]
        { /*name       legend     min    max   log    auto */
  /*   0 */ new YAxisScale("Impulse",    "Impulse",    -0.5F,  0.5F,       false,true),
  /*   1 */ new YAxisScale("Step",       "Step",      -1.0F,   1.0F,       false,true),
  /*   2 */ new YAxisScale("None",       "None",       0.0F,    0.0F,       false,true),
        };

        public const int MAX_DATA_POINTS = 10000;
        public const int MIN_DATA_POINTS = 100;
        public const int DEF_DATA_POINTS = 258;
        /// <summary>
        /// NaN marks a slot with no data; tests must use Double.IsNaN, since NaN compares unequal
        /// even to itself.
        /// </summary>
        public const Double DEFAULT_Z_VAL = Double.NaN;
        public const int NUM_CURSORS = 1;
        public const int NUM_MARKER_POINTS = 4;
        /// <summary>
        /// LOGN_FFT_POINTS must stay the base-2 log of NUM_FFT_POINTS: 2 to the 10th is 1024, and
        /// the FFT is set up with the log while its buffers are sized with the count.
        /// </summary>
        public const int NUM_FFT_POINTS = 1024;
        public const int LOGN_FFT_POINTS = 10;
        /// <summary>
        /// Frequency limits in Hz: 10000 is 10 kHz and 230000000 is 230 MHz, the same range as the
        /// Full Span preset.
        /// </summary>
        public const int FREQ_MIN = 10000;
        public const int FREQ_MAX = 230000000;
        public const int SPAN_MIN = 1000;
        public const double DEF_VF = 0.87;
        /// <summary>
        /// Each factor is close to the reciprocal of the other, 1 / 3.2808399 being about 0.3048.
        /// </summary>
        public const double METER2FEET = 3.2808399;
        public const double FEET2METER = 0.304799999536704;

        public struct FreqPreset
        {
            public String m_sLegend;
            public int m_iStartFreq;
            public int m_iStopFreq;
            public FreqPreset(String legend, int start, int stop)
            {
                m_sLegend = legend;
                m_iStartFreq = start;
                m_iStopFreq = stop;
            }
        }

        /// <summary>
        /// Start and stop are in Hz. Most presets are a window around the frequency in the legend,
        /// for example 40M: 7.1 MHz runs from 5.1 to 9.1 MHz, 2 MHz either side; the last two cover
        /// 10 kHz to 32 MHz and the full 10 kHz to 230 MHz.
        /// </summary>
        public static FreqPreset[] m_FreqPresetsDef = new FreqPreset[]
        { 
           new FreqPreset("10 - 100 kHz",                       10000,     100000),
           new FreqPreset("600M: 500 kHz",                     100000,     900000),
           new FreqPreset("160M: 1.8 MHz",                    1300000,    2300000),
           new FreqPreset("80M: 3.6 MHz",                     1600000,    5600000),
           new FreqPreset("60M: 5.3 MHz",                     3300000,    7300000),
           new FreqPreset("40M: 7.1 MHz",                     5100000,    9100000),
           new FreqPreset("30M: 10.1 MHz",                    8100000,   12100000),
           new FreqPreset("HF RFID: 13.5 MHz",               11500000,   15600000),
           new FreqPreset("20M: 14.2 MHz",                   12200000,   16200000),
           new FreqPreset("17M: 18.1 MHz",                   16100000,   20100000),
           new FreqPreset("15M: 21.2 MHz",                   19200000,   23200000),
           new FreqPreset("12M: 24.9 MHz",                   22900000,   26900000),
           new FreqPreset("11M: 27.8 MHz",                   25800000,   29800000),
           new FreqPreset("10M: 29 MHz",                     26000000,   32000000),
           new FreqPreset("6M: 51 MHz",                      48000000,   54000000),
           new FreqPreset("4M: 70.1 MHz",                    68100000,   72100000),
           new FreqPreset("2M: 145 MHz",                    142000000,  148000000),
           new FreqPreset("Full HF",                            10000,   32000000),
           new FreqPreset("Full Span",                          10000,  230000000)
        };

        /// <summary>
        /// A legend paired with a float Vf value, in the same form as DEF_VF's 0.87.
        /// </summary>
        public struct CableVfPresets
        {
            public String m_sLegend;
            public float m_fVf;
            public CableVfPresets(String legend, float vf)
            {
                m_sLegend = legend;
                m_fVf = vf;
            }
        }

    }

}
