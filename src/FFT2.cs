using System;

namespace SARK_Plots
{
    /// <summary>
    /// In-place radix-2 complex FFT on separate real and imaginary arrays. The inverse transform is
    /// scaled by 1/N, so a reflection that appears at one delay gives an impulse of its own height.
    /// </summary>
    public class FFT2
    {
        private int m_N;

        /// <summary>
        /// Sets the length to 2^logN points.
        /// </summary>
        public void init(uint logN)
        {
            m_N = 1 << (int)logN;
        }

        /// <summary>
        /// Transforms re and im in place; inverse selects the inverse transform (TDR mode).
        /// </summary>
        public void run(double[] re, double[] im, bool inverse)
        {
            // bit-reversal permutation
            for (int i = 0, j = 0; i < m_N; i++)
            {
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
                int bit = m_N >> 1;
                while ((j & bit) != 0)
                {
                    j ^= bit;
                    bit >>= 1;
                }
                j |= bit;
            }

            // butterflies
            double sign = inverse ? 1.0 : -1.0;
            for (int len = 2; len <= m_N; len <<= 1)
            {
                double ang = sign * 2 * Math.PI / len;
                for (int start = 0; start < m_N; start += len)
                {
                    for (int k = 0; k < len / 2; k++)
                    {
                        double wr = Math.Cos(ang * k);
                        double wi = Math.Sin(ang * k);
                        int a = start + k;
                        int b = a + len / 2;
                        double tr = re[b] * wr - im[b] * wi;
                        double ti = re[b] * wi + im[b] * wr;
                        re[b] = re[a] - tr;
                        im[b] = im[a] - ti;
                        re[a] += tr;
                        im[a] += ti;
                    }
                }
            }

            if (inverse)
            {
                for (int i = 0; i < m_N; i++)
                {
                    re[i] /= m_N;
                    im[i] /= m_N;
                }
            }
        }
    }
}
