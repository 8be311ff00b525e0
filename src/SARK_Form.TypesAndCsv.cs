/*
 * Reads and writes impedance sweep data as CSV for the form. OpenFileCSV_TDR checks the header,
 * loads 513 rows of resistance and reactance starting at 0 Hz, converts each with
 * SARK_CCalcs.Z2Rho against m_cxZ0, mirrors them into a 1024-point conjugate-symmetric spectrum,
 * transforms it with FFT2, and keeps the real result as the impulse and its running sum as the
 * step before redrawing the TDR chart. SaveFileCSV writes the same banner, header and number
 * format, so a file saved without S21 columns passes the loader's header check. A cloneable TL
 * parameter holder and the tab enum are declared here too.
 */
using System;
using System.Windows.Forms;
using System.Deployment.Application;
using System.Threading;
using System.Net.Sockets;
using System.Numerics;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace SARK_Plots
{
    public partial class SARK_Form : Form
    {
        /// <summary>
        /// Every field is a value type, so the MemberwiseClone in Clone yields a fully independent
        /// copy; changing the clone never touches the original.
        /// </summary>
        public class TL_Parms_Data : ICloneable
        {
            public enum TL_OP
            {
                TL_NONE,
                TL_ADD,
                TL_SUBSTRACT
            }
            public TL_OP tlop;
            public int lenmult;
            public int cableIdx;
            public double lenFt;
            public double zo;
            public double vf;
            public double k0;
            public double k1;
            public double k2;

            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }

        private void OpenFileCSV_TDR(string sFilename)
        {
            bool isGood = true;
            try
            {
                using (StreamReader reader = new StreamReader(sFilename))
                {
                    String fileline;

                    fileline = reader.ReadLine();
                    if (!fileline.Equals("\"Zplots Generated Data\""))
                    {
                        isGood = false;
                    }
                    else
                    {
                        fileline = reader.ReadLine();
                        if (!fileline.Equals("\"Freq(MHz)\",\"Rs\",\"Xs\""))
                        {
                            isGood = false;
                        }
                        else
                        {
                            // Sized 1025, though only the first 513 slots, NUM_FFT_POINTS / 2 + 1,
                            // are read; the rest stay Complex zero and are copied too, so
                            // m_cxZ_TDR must hold at least 1025 entries.
                            Complex[] cxZVal = new Complex[SARK_CDefs.NUM_FFT_POINTS + 1];

                            for (int i = 0; i < 513; i++)
                            {
                                fileline = reader.ReadLine();
                                String[] splitline = Regex.Split(fileline, ",");
                                if (splitline.Length < 3)
                                {
                                    isGood = false;
                                    break;
                                }

                                // MHz is scaled to Hz and truncated, so 0.5 becomes 500000. The
                                // first row must be exactly 0 Hz, and any row above FREQ_MAX
                                // rejects the file.
                                int freq = (int)(Convert.ToDouble(splitline[0], CultureInfo.InvariantCulture) * 1000000);
                                double re = Convert.ToDouble(splitline[1], CultureInfo.InvariantCulture);
                                double im = Convert.ToDouble(splitline[2], CultureInfo.InvariantCulture);

                                if (freq > SARK_CDefs.FREQ_MAX)
                                {
                                    isGood = false;
                                    break;
                                }
                                if (i == 0 && freq != 0)
                                {
                                    isGood = false;
                                    break;
                                }

                                cxZVal[i] = new Complex(re, im);
                            }
                            if (isGood == true)
                            {
                                // Reached only after all 513 rows pass, so a rejected file leaves
                                // m_cxZ_TDR and the charts unchanged.
                                m_bIsRunning = false;
                                Thread.Sleep(50);
                                m_sOpenFilenameCSV_TDR = sFilename;
                                Array.Copy(cxZVal, m_cxZ_TDR, SARK_CDefs.NUM_FFT_POINTS + 1);

                           
                                //compute IFFT
                                double[] Re = new double[SARK_CDefs.NUM_FFT_POINTS];
                                double[] Im = new double[SARK_CDefs.NUM_FFT_POINTS];

                                

                                for (int i = 0; i < 513; i++)
                                {
                                    Complex cx = SARK_CCalcs.Z2Rho(m_cxZ_TDR[i], m_cxZ0);
                                    Re[i] = cx.Real;
                                    Im[i] = cx.Imaginary;
                                }
                                // Runs once, for i = 0 only: bin 0 takes the real part of bin 5
                                // and, since 0.2 * 0 is 0, a zero imaginary part.
                                for (int i = 0; i < 1; i++)
                                {
                                    Re[i] = Re[5];
                                    Im[i] = Im[5] * 0.2 * i;
                                }

                                // Mirrors bins 1 to 511 into 1023 down to 513 as conjugates, for
                                // example bin 1 into 1023, while bins 0 and 512 pair with
                                // themselves. This symmetry makes the transform's output real, so
                                // only Re is kept afterwards.
                                for (int i = 1; i < SARK_CDefs.NUM_FFT_POINTS / 2; i++)
                                {
                                    Re[SARK_CDefs.NUM_FFT_POINTS - i] = Re[i];
                                    Im[SARK_CDefs.NUM_FFT_POINTS - i] = -Im[i];
                                }
                                FFT2 fft = new FFT2();
                                fft.init(SARK_CDefs.LOGN_FFT_POINTS);
                                fft.run(Re, Im, true);

                                for (int i = 0; i < SARK_CDefs.NUM_FFT_POINTS; i++)
                                {
                                    m_Impulse[i] = Re[i];
                                }

                                // Samples 1 to 9 are forced to 0 and any sample under 0.02 in
                                // magnitude is dropped, so with Re[10] = 0.3 and Re[11] = 0.01 the
                                // step is 0 through index 9, then 0.3 at 10 and still 0.3 at 11.
                                m_Step[0] = 0;
                                for (int i = 1; i < SARK_CDefs.NUM_FFT_POINTS; i++)
                                {
                                    double cur;
                                    if (i < 10)
                                        cur = 0;
                                    else
                                        cur = Re[i] ;
                                    if (Math.Abs(cur) < 0.02)           //filter out low level noise components
                                        cur = 0;
                                    m_Step[i] = cur + m_Step[i - 1];
                                }
                                // A stored cursor position beyond the new maximum of 1024 is
                                // clamped before the chart cursor is updated and redrawn.
                                trackBarCursor.Maximum = SARK_CDefs.NUM_FFT_POINTS;
                                if (m_iCursorTDRPos > SARK_CDefs.NUM_FFT_POINTS)
                                {
                                    m_iCursorTDRPos = SARK_CDefs.NUM_FFT_POINTS;
                                    trackBarCursor.Value = m_iCursorTDRPos;
                                }
                                m_tdr_chart.UpdateCursor(m_bCursorTDREnabled, m_iCursorTDRPos);
                                m_tdr_chart.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            if (isGood == false)
            {
                MessageBox.Show("Error: File format not supported");
            }
        }

        /// <summary>
        /// Writes numPoints + 1 rows, from startFreq up to stopFreq inclusive. cxZ must hold at
        /// least numPoints + 1 entries, and so must cxS21 unless its first value is NaN: that means
        /// no S21 data, and no S21 columns are written (a one-value array is enough then).
        /// </summary>
        private void SaveFileCSV(string sFilename, Complex[] cxZ, Complex[] cxS21, int numPoints, int startFreq, int stopFreq)
        {
            //Error checking
            for (int i = 0; i <= numPoints; i++)
            {
                // Any NaN real part among the numPoints + 1 entries means no capture, and nothing
                // is written.
                if (Double.IsNaN(cxZ[i].Real))
                {
                    MessageBox.Show("Error: No captured data to save");
                    return;
                }
            }
            bool isS21Data = false;
            if (Double.IsNaN(cxS21[0].Real) == false) isS21Data = true;

            try
            {
                // A bare filename (no backslash, not a rooted path) is placed in the default data
                // folder. A doubled separator from the join is collapsed.
                if (sFilename.IndexOf("\\") < 0 && !Path.IsPathRooted(sFilename))
                {
                    sFilename = m_sDefaultDataFolder + "\\" + sFilename;
                    sFilename = sFilename.Replace(@"\\", @"\");
                }
                // The writer opens in append mode, so without this delete new rows would follow
                // the old file's contents.
                if (File.Exists(sFilename))
                {
                    File.Delete(sFilename);
                }
                using (StreamWriter writer = new StreamWriter(sFilename, true))
                {
                    writer.WriteLine("\"Zplots Generated Data\"");
                    if (isS21Data == true)
                        writer.WriteLine("\"Freq(MHz)\",\"Rs\",\"Xs\",\"S21re\",\"S21im\"");
                    else
                        writer.WriteLine("\"Freq(MHz)\",\"Rs\",\"Xs\"");
                    // Integer step in Hz, so numPoints must be above 0. With startFreq 1000000,
                    // stopFreq 2000000 and 300 points the step is 3333 and row 299 is 1996567 Hz,
                    // written 1.996567; the last row comes from stopFreq directly, so it reads
                    // 2.000000 despite the truncated step.
                    int incfreq = (stopFreq - startFreq) / numPoints;

                    for (int i = 0; i <= numPoints; i++)
                    {
                        double cur;
                        if (i == numPoints)
                            cur = stopFreq / 1000000.0;
                        else
                            cur = (double)(startFreq + i * incfreq) / 1000000F;
                        if (isS21Data == true)
                        {
                            // Six decimals in the invariant culture always give a period as
                            // decimal point, matching the invariant parsing in OpenFileCSV_TDR.
                            writer.WriteLine(cur.ToString("f6", CultureInfo.InvariantCulture) + "," + cxZ[i].Real.ToString("f6", CultureInfo.InvariantCulture) + "," + cxZ[i].Imaginary.ToString("f6", CultureInfo.InvariantCulture) + ","
                                + cxS21[i].Real.ToString("f6", CultureInfo.InvariantCulture) + "," + cxS21[i].Imaginary.ToString("f6", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            writer.WriteLine(cur.ToString("f6", CultureInfo.InvariantCulture) + "," + cxZ[i].Real.ToString("f6", CultureInfo.InvariantCulture) + "," + cxZ[i].Imaginary.ToString("f6", CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        public enum eSelectedTab
        {
            TAB_SCALAR = 0,
            TAB_POLAR = 1,
            TAB_TDR = 2
        };
    }
}
