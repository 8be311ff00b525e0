/*
 * Wraps the native SARK110_DLL.dll entry points in a managed client that reports success as a bool
 * and returns readings through out parameters. Connect opens the link, reads a 16-bit version word
 * into m_version and calls GetDeviceParameters, which derives the frequency limits, a hex model
 * string and the MK1 flag from that word. Meas_Rx reads the MK1 flag, so Connect should succeed
 * before measuring. No wrapper checks whether a connection exists. Every wrapper returns false on
 * an exception or a negative status other than -2.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SARK_Plots
{
    class SARK110_USBClient
    {
        #region "DLL"
        /// <summary>
        /// Every import uses the Cdecl convention and returns an int status. The wrappers below
        /// treat a negative status as failure and handle -2 separately.
        /// </summary>
        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Connect();

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Close();

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Version(out UInt16 ver);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Meas_Rx(UInt32 u32Freq, Byte bCal, out float pfR, out float pfX, out float pfS21re, out float pfS21im);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Meas_Vect(UInt32 u32Freq, out float pfV, out float pfPhV, out float pfI, out float pfPhI);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Meas_Vect_Thru(UInt32 u32Freq, out float pfVout, out float pfPhVout, out float pfVin,
                                                        out float pfPhVin);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Battery_Status(out byte pbVbus, out UInt16 pu16Volt, out byte pbChr);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_GetKey(out byte pu8Key);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_DiskInfo(out uint u32Tot, out uint u32Fre);

        [DllImport("SARK110_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SARK110_Buzzer(UInt16 u16Freq, UInt16 u16Duration);

        #endregion

        /// <summary>
        /// Set only by a successful version read in Connect, so it stays 0 until then.
        /// </summary>
        private UInt16 m_version;
        public UInt16 GetVersion { get { return m_version; } }
        /// <summary>
        /// These defaults, 230 MHz and 10 kHz, apply until the first Connect, after which
        /// GetDeviceParameters overwrites both limits.
        /// </summary>
        private int m_MaxFrequency = 230000000;
        public int GetMaxFrequency { get { return m_MaxFrequency; } }
        private int m_MinFrequency = 10000;
        public int GetMinFrequency { get { return m_MinFrequency; } }
        private string m_szModelVariant;
        public string GetModel { get { return m_szModelVariant; } }
        /// <summary>
        /// Decides whether Meas_Rx passes the S21 outputs through or replaces them with NaN.
        /// </summary>
        private bool m_bIsMK1 = false;

        private void GetDeviceParameters()
        {
            // preset so as to handle multiple connect/disconnect cycles
            // most importantly to clear the MK1 flag
            m_bIsMK1 = false;

            // Only the high byte picks the case. For example, 0x0312 & 0xff00 = 0x0300 selects the
            // MK1 branch, with limits of 230 MHz and 10 kHz.
            switch (m_version & 0xff00)
            {
                case (0x0100):
                    // SARK-110 1st version
                    m_MaxFrequency = 200000000; // 200MHz
                    m_MinFrequency = 100000; // 100KHz
                    break;
                case (0x0200):
                    // SARK-110 2nd version
                    m_MaxFrequency = 230000000; // 230MHz
                    m_MinFrequency = 10000; // 10KHz
                    break;
                case (0x0300):
                    // SARK-110 MK1 version
                    m_MaxFrequency = 230000000; // 230MHz
                    m_MinFrequency = 10000; // 10KHz
                    m_bIsMK1 = true;
                    break;

                // Catches any high byte other than 0x01, 0x02 or 0x03, including 0x00, and gives
                // 230 MHz with a 100 kHz minimum.
                default:
                    // SARK-110 3rd version
                    m_MaxFrequency = 230000000; // 230MHz
                    m_MinFrequency = 100000; // 100KHz
                    break;
            } // end-switch

            // since the model variant info is contained in the RevID, just dump it into a string
          m_szModelVariant = m_version.ToString("x4"); // x4 = 4 char wide hex num.
        }

        public bool Connect()
        {
            int iResult;
            try
            {
                // A negative status or any exception, such as a DLL that cannot be loaded, returns
                // false with no message and leaves the version and limits unchanged.
                iResult = SARK110_Connect();
                if (iResult < 0)
                {
                    return (false);
                }
            }
            catch (Exception)
            {
                return (false);
            }

            // success from here -- snag the version assuming there are no exceptions
            UInt16 ver;
            int status;
            try
            {
                status = SARK110_Version(out ver);
                if (status < 0)
                {
                    // The link is already open at this point, so it is closed before reporting
                    // failure.
                    Disconnect();
                    return (false);
                }
                m_version = ver;

                // Must run after m_version is stored, because it decodes that field.
                GetDeviceParameters();
            }
            catch (Exception errVersion)
            {
                MessageBox.Show(errVersion.Message);
                Disconnect();
                return (false);
            }
            return (true);
        } // end-Connect

        public void Disconnect()
        {
            try
            {
                // The return status of Close is ignored. Only an exception is reported, through a
                // message box.
                SARK110_Close();

            }
            catch (Exception errClose)
            {
                MessageBox.Show(errClose.Message);

            }

        } // end-Disconnect

        public bool Meas_Rx(int freq, bool bCal, out float fR, out float fX,
                            out float fS21re, out float fS21im)
        {
            // failure values -- user caller might not check the return status
            fR = (float)0.0;
            fX = (float)0.0;
            fS21re = (float)0.0;
            fS21im = (float)0.0;

            byte cal;
            // The native call takes the calibration choice as a byte, 1 for true and 0 for false.
            if (bCal) { cal = (byte)0x01; } else { cal = (byte)0x00; };

            try
            {
                // A negative freq becomes a large unsigned value under C#'s default unchecked
                // conversion. The caller's limits from GetMinFrequency and GetMaxFrequency are not
                // enforced here.
                int status = SARK110_Meas_Rx((UInt32)freq, cal, out fR, out fX, out fS21re, out fS21im);
                // With status -2, all four outputs become NaN but the method still returns true.
                // Any other negative status returns false and leaves whatever the native call
                // wrote.
                if (status == -2)
                {
                    fR = float.NaN;
                    fX = float.NaN;
                    fS21re = float.NaN;
                    fS21im = float.NaN;
                }
                else if (status < 0)
                {
                    return (false);
                }

                // This runs after both the success and the -2 paths, so on a device that is not
                // MK1 the S21 pair is always NaN whenever the method returns true.
                if (!m_bIsMK1)
                {
                    // unless  MK1
                    fS21re = float.NaN;
                    fS21im = float.NaN;
                }
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        public bool Meas_Vect(int freq, out float fV, out float fPhV,
                              out float fI, out float fPhI)
        {
            fV = (float)0.0;
            fPhV = (float)0.0;
            fI = (float)0.0;
            fPhI = (float)0.0;

            try
            {
                // Same convention as Meas_Rx: -2 gives four NaN values and true, other negatives
                // give false, and the MK1 flag is not consulted.
                int status = SARK110_Meas_Vect((UInt32)freq, out fV, out fPhV, out fI, out fPhI);
                if (status == -2)
                {
                    fV = float.NaN;
                    fPhV = float.NaN;
                    fI = float.NaN;
                    fPhI = float.NaN;
                }
                else if (status < 0)
                {
                    return (false);
                }
            }
            catch (Exception)
            {
                return (false);
            }
            return (true);
        }

        public bool Meas_Vect_Thru(int freq, out float fVout, out float fPhVout,
                              out float fVin, out float fPhVin)
        {

            fVout = (float)0.0;
            fPhVout = (float)0.0;
            fVin = (float)0.0;
            fPhVin = (float)0.0;

            try
            {
                // Follows the Meas_Vect convention for the output and input voltage and phase
                // pairs.
                int status = SARK110_Meas_Vect_Thru((UInt32)freq, out fVout, out fPhVout, out fVin, out fPhVin);
                if (status == -2)
                {
                    fVout = float.NaN;
                    fPhVout = float.NaN;
                    fVin = float.NaN;
                    fPhVin = float.NaN;
                }
                else if (status < 0)
                {
                    return (false);
                }
            }
            catch (Exception)
            {
                return (false);
            }
            return (true);
        }

        public bool BatteryStatus(out byte pbVbus, out UInt16 pu16Volt, out byte pbChr)
        {
            pbVbus = (byte)0;
            pu16Volt = (UInt16)0;
            pbChr = ((byte)0);

            try
            {
                // Unlike the measurements, status -2 zeroes all three outputs instead of setting
                // NaN, and the method still returns true.
                int status = SARK110_Battery_Status(out pbVbus, out pu16Volt, out pbChr);
                if (status == -2)
                {
                    pbVbus = (byte)0;
                    pu16Volt = (UInt16)0;
                    pbChr = (byte)0;
                }
                else if (status < 0)
                {
                    return (false);
                }

            }
            catch (Exception)
            {
                return (false);
            }
            return (true);
        }

        public bool GetKey(out byte pbKey)
        {
            pbKey = (byte)0;

            try
            {
                // Status -2 yields key 0 with a true result. Other negative statuses return false.
                int status = SARK110_GetKey(out pbKey);
                if (status == -2)
                {
                    pbKey = (byte)0;
                }
                else if (status < 0)
                {
                    return (false);
                }

            }
            catch (Exception)
            {
                return (false);
            }
            return (true);
        }

        public bool DiskInfo(out uint u32Tot, out uint u32Fre)
        {
            u32Tot = (uint)0;
            u32Fre = (uint)0;

            try
            {
                // Status -2 reports both totals as 0 and returns true.
                int status = SARK110_DiskInfo(out u32Tot, out u32Fre);
                if (status == -2)
                {
                    u32Tot = (uint)0;
                    u32Fre = (uint)0;
                }
                else if (status < 0)
                {
                    return (false);
                }

            }
            catch (Exception)
            {
                return (false);
            }
            return (true);
        }

        public bool Buzzer(UInt16 u16Freq, UInt16 u16Dur)
        {
            try
            {
                int status = SARK110_Buzzer(u16Freq, u16Dur);
                // Only negative statuses other than -2 count as failure, so -2 is treated the same
                // as success.
                if (status != -2 && status < 0)
                {
                    return (false);
                }

            }
            catch (Exception)
            {
                return (false);
            }
            return (true);
        }

    }
}
