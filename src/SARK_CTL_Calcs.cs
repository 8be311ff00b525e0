using System;
using System.Linq;
using System.Numerics;

namespace SARK_Plots
{
    // Static class with CTL related static functions
    public static class SARK_CTL_Calcs
    {
        // constants
        public const double SL = 983.571056430446; // speed of light in feet per microsecond
        /// <summary>
        /// SL times 1e6: feet per second, for use with angular frequency in rad/s.
        /// </summary>
        public const double SLFPS = 983571056.430446;
        /// <summary>
        /// Nepers to dB: 1 Np = 8.6859 dB. Divide a dB figure by this to get nepers.
        /// </summary>
        public const double NEPER = 8.68588963806504; // = 20 * Math.Log10(Math.E);

        // static functions
        // calc transmission line with added series or substracted shunt (Xfmr)
        public static Complex AddSubstractTL(Complex zload, double freq, double lenFt,
            double zohf, double vfhf, double k1, double k2, double k0)
        {
            // calc line impedance, VF, and loss
            Complex zo; double vf; double loss;
            // The arguments run k1, k2, k0, matching GetTLParms, so callers must pass k0 last. The
            // loss that comes back covers the whole lenFt, so alpha below is total nepers, not per
            // foot.
            GetTLParms(freq, lenFt, zohf, vfhf, k1, k2, k0,
                out zo, out vf, out loss);

            // calc line phase and attenuation
            double alpha = loss / NEPER;
            // Total electrical length in radians, with freq in MHz and SL in ft/us. Example: 10
            // MHz, vf 0.66, 10 ft gives 62.83 / 649.16 * 10 = 0.968 rad.
            double beta = ((2.0 * Math.PI * freq) / (SL * vf)) * lenFt;
            // a1 = sinh(alpha + j*beta) and a2 = cosh(alpha + j*beta), written out so loss and
            // phase stay separate inputs.
            Complex a1 = new Complex(Math.Cos(beta) * Math.Sinh(alpha),
                Math.Sin(beta) * Math.Cosh(alpha));
            Complex a2 = new Complex(Math.Cos(beta) * Math.Cosh(alpha),
                Math.Sin(beta) * Math.Sinh(alpha));

            // calc transmitted value via tline
            return zo * ((zload * a2 + zo * a1) /
                (zo * a2 + zload * a1));
        }

        // common estimation function for others
        // search along locus for 0 degree crossings (opens and shorts)
        public static double EstimateVF(double lenFt,
            Complex[] sc, Complex cxZ0,
            int startFreq, int stopFreq)
        {
            int count = 0;
            double totalVf = 0.0;
            int npoints = sc.Length;
            // Integer step, so any remainder of the span is dropped. Point i is taken to sit at
            // startFreq + i*increment.
            int increment = (stopFreq - startFreq) / npoints;

            int lastFreq = 0;
            double VFguess = 0.25;
            int freq = startFreq;
            // Stops one short of the end because each pass compares point i with point i+1.
            for (int i = 0; i < npoints - 1; i++)
            {
                double rho_angle;
                double next_angle;

                Complex cxRho;

                cxRho = SARK_CCalcs.Z2Rho(sc[i], cxZ0);

                // Phase comes in (-180, 180] degrees. A sign change between neighbours marks a
                // crossing of 0 or +/-180 degrees.
                rho_angle = (cxRho.Phase / Math.PI) * 180;

                next_angle = (SARK_CCalcs.Z2Rho(sc[i + 1], cxZ0).Phase / Math.PI) * 180;

                if (Math.Sign(rho_angle) != Math.Sign(next_angle))
                {
                    count++;
                    // use second crossing and beyond
                    // (first one is often a bogus crossing up from 180 degrees
                    // very low frequency)
                    if (count >= 2)
                        totalVf += lenFt * (freq - lastFreq) /
                            (VFguess * SL);
                    lastFreq = freq;
                }

                freq += increment;
            }

            // count-1 terms were summed, one for each crossing after the first. With fewer than
            // two crossings the result is NaN, so callers must test with double.IsNaN, since NaN
            // fails every comparison.
            if (count >= 2)
                totalVf /= (count - 1);
            else
                totalVf = Double.NaN;

            return totalVf;
        }

        /// <summary>
        /// sc and oc must be the same length and non-empty. vfEst must be close enough for the
        /// phase unwrapping below to choose the right half-wave.
        /// </summary>
        public static void CalcDontKnow(double lenFt, Complex[] sc, Complex[] oc, 
            Complex cxZ0, double vfEst, 
            int startFreq, int stopFreq)
        {
            int iDataPoints = sc.Length;
            int freqInc = (stopFreq - startFreq) / iDataPoints;


            Complex[] cxZc = new Complex[iDataPoints];
            for (int i = 0; i < iDataPoints; i++)
            {
                // sqrt(Zsc * Zoc) is the open/short characteristic impedance, taken on the
                // principal root.
                cxZc[i] = Complex.Sqrt(sc[i] * oc[i]);
            }

            //   Propagation (gamma) and impedance (Zo) calculations
            //
            Complex z0 = new Complex(0.0, 0.0);
            Complex[] cxGam = new Complex[iDataPoints];
            double[] alpha = new double[iDataPoints];
            double[] beta = new double[iDataPoints];
            double[] pointVf = new double[iDataPoints];
            int i1 = 0; int freq = startFreq;
            while (i1 < iDataPoints)
            {
                Complex s = sc[i1];
                // With z0 at zero this reduces to Atanh(s / cxZc). Since Zsc = Zc tanh(gamma*l),
                // that gives gamma*l.
                cxGam[i1] = Atanh(cxZc[i1] * (z0 - s) / (z0 * s - cxZc[i1] * cxZc[i1]));
                // Total dB over the whole line, not per foot.
                alpha[i1] = cxGam[i1].Real * NEPER;
                // Atanh returns only the principal phase, which wraps every half wavelength. The
                // next three lines add the multiple of pi/lenFt that lands nearest the phase
                // predicted from vfEst.
                double length_angle = cxGam[i1].Imaginary / lenFt;
                double w = (2.0 * Math.PI * freq) / (SL * vfEst);
                double v = Math.Round(((lenFt / Math.PI) * (w - length_angle)), 0);
                double x = length_angle + v * Math.PI / lenFt;
                // The value stored is 2*pi*f / (SL * x), the velocity factor implied by the
                // unwrapped phase.
                pointVf[i1] = (2.0 * Math.PI * freq) / (SL * x);
                // Each point seeds the next so the unwrapping tracks a slowly changing value. Only
                // the first point relies on the caller's vfEst.
                vfEst = pointVf[i1];
                // From here the real part is still total nepers while the imaginary part is rad
                // per foot. The next loop divides the real part by lenFt so both become per-foot.
                cxGam[i1] = new Complex(cxGam[i1].Real, x);
                i1++;
                freq += freqInc;
            }
            double[] g_cs = new double[iDataPoints];
            double[] g_ls = new double[iDataPoints];
            double[] g_cp = new double[iDataPoints];
            double[] g_lp = new double[iDataPoints];
            double[] delay = new double[iDataPoints];
            int i2 = 0; freq = startFreq;
            while (i2 < iDataPoints)
            {
                double w2 = 2.0 * Math.PI * freq * 1e6; // angular frequency radians units
                Complex cxZ = new Complex(cxGam[i2].Real / lenFt, cxGam[i2].Imaginary);
                // gamma = sqrt(ZY) and Zc = sqrt(Z/Y), so gamma*Zc gives series Z and gamma/Zc
                // gives shunt Y.
                Complex series_Z = cxZ * cxZc[i2]; // series Z
                Complex shunt_Y = cxZ / cxZc[i2]; // shunt Y
                g_cs[i2] = series_Z.Real * 1000.0; // ohms/kft
                g_ls[i2] = series_Z.Imaginary / (w2 * 1e9); // nH/kft
                g_cp[i2] = shunt_Y.Real * 1e6; // micromhos/kft
                g_lp[i2] = shunt_Y.Imaginary / (w2 * 1e12); // uF/kft
                delay[i2] = lenFt / (SLFPS * pointVf[i2]) * 1e9;   // time in ns/kft
                i2++;
                freq += freqInc;
            }

            //									  
            // Calculate ZIN for terminating resistor equal to Zo
            // (to estimate dB loss through the paper).
            //
            double Ro = 50.0;
            double[] s_loss = new double[iDataPoints];
            int i3 = 0; freq = startFreq;
            while (i3 < iDataPoints)
            {
                double a = cxGam[i3].Real;
                double b = cxGam[i3].Imaginary * lenFt;
                Complex sinhg = new Complex(Math.Cos(b) * Math.Sinh(a), Math.Sin(b) * Math.Cosh(a));
                Complex coshg = new Complex(Math.Cos(b) * Math.Cosh(a), Math.Sin(b) * Math.Sinh(a));
                Complex K = 2.0 * Ro * cxZc[i3] * coshg + (Math.Pow(Ro, 2) + cxZc[i3] * cxZc[i3]) * sinhg;
                s_loss[i3] = -20.0 * Math.Log10(Complex.Abs(2.0 * Ro * cxZc[i3] / K));
                i3++;
                freq += freqInc;
            }

            //
            //   Loss per length, derived from FPS tline attenuation in dB
            //   and ZIN in rho form
            //
            double[] loss_100 = new double[iDataPoints];
            for (int i = 0; i < iDataPoints; i++)
            {
                loss_100[i] = alpha[i] * 100.0 / lenFt;
            }

            //
            //   Average characteristic impedance
            //
            double averageZ0 = 0.0;
            for (int i = 0; i < iDataPoints; i++)
            {
                // Only the real part of each impedance is averaged.
                averageZ0 += cxZc[i].Real;
            }
            averageZ0 /= iDataPoints;

            //
            //   Last VF data point
            //
            double VFhighestFreq = pointVf[iDataPoints - 1];

            // Start as a pure skin-effect model: k1 scales sqrt(f) to hit the top-frequency loss,
            // with the other two terms zero.
            double[] guesses = new double[3] { 0.0, loss_100[iDataPoints - 1] / Math.Sqrt(stopFreq), 0.0 };
            double[] final_parms = NelderMead(guesses, startFreq, stopFreq, iDataPoints, loss_100, averageZ0, VFhighestFreq);

            double k0 = final_parms[0];
            double loss_factor = final_parms[1];
            double dielectric_loss = final_parms[2];

            // A fit with any term outside [-10, 10], or with all three negative, falls back to the
            // skin-effect-only starting model.
            if (Math.Max(k0, Math.Max(loss_factor, dielectric_loss)) > 10.0 || Math.Min(k0, Math.Min(loss_factor, dielectric_loss)) < -10 || Math.Max(k0, Math.Max(loss_factor, dielectric_loss)) < 0.0)
            {
                k0 = 0.0;
                loss_factor = loss_100[iDataPoints - 1] / Math.Sqrt(stopFreq);
                dielectric_loss = 0.0;
            }
        }


        public static void Calc(double lenFt, Complex[] sc, Complex[] oc,
            Complex cxZ0, int startFreq, int stopFreq)
        {
        }

        static double CalcSSE(double[] parms, int startFreq, int stopFreq,
            int iDataPoints,
            double[] loss100, double zohf, double vfhf)
        {
            double k0 = parms[0], k1 = parms[1], k2 = parms[2];

            // enforce constraints
            if (k0 < 0.0 || k1 < 0.0)
                return Double.MaxValue;

            // calc SSE data at every step size data points
            int freqInc = (stopFreq - startFreq) / iDataPoints;
            // Samples about 40 points. Example: 401 points gives step 10 and 41 samples, while 100
            // points gives step 2 and 50 samples.
            int step = Math.Max(1, iDataPoints / 40);
            double sse = 0.0;
            for (int i = 0; i < iDataPoints; i += step)
            {
                int freq = i * freqInc + startFreq;
                // R = 2*alpha*Z0 and G = 2*alpha/Z0 follow from the low-loss forms alpha = R/2Z0
                // and alpha = G*Z0/2. k/100/NEPER turns a dB figure per 100 units into nepers per
                // unit.
                double r_dc = 2.0 * (k0 / 100.0 / NEPER) * zohf;
                double r_hf = 2.0 * (k1 / 100.0 / NEPER * Math.Sqrt(freq)) * zohf;
                // L = Z0/v and C = 1/(Z0*v), with v in ft/s, give back sqrt(L/C) = Z0 and
                // 1/sqrt(LC) = v.
                double L_hf = zohf / (SLFPS * vfhf);
                double g_hf = 2.0 * (k2 / 100.0 / NEPER * freq) / zohf;
                double C_hf = 1.0 / (zohf * SLFPS * vfhf);
                double w = 2.0 * Math.PI * freq * 1e6; // angular frequency radians units

                Complex z1 = Complex.Sqrt(
                    new Complex(r_dc * r_dc, 0.0) +
                    new Complex(r_hf, r_hf) * new Complex(r_hf, r_hf));
                Complex z2 = z1 + new Complex(0.0, w * L_hf);
                Complex y2 = new Complex(g_hf, w * C_hf);

                Complex cxGam = Complex.Sqrt(z2 * y2);

                double loss = cxGam.Real * NEPER * 100.0;

                // calc residual
                double error = loss100[i] / loss - 1.0;

                // square residual and add to running total SSE value
                sse += error * error;
            }

            return sse;
        }

        /// <summary>
        /// Each simplex row holds the cost in column 0 and the parameters after it. If maxIter
        /// passes without converging, starParms itself is returned.
        /// </summary>
        static double[] NelderMead(double[] starParms, int startFreq, int stopFreq,
            int iDataPoints,
            double[] loss100, double zohf, double vfhf)
        {
            // Nelder-Mead numerical optimization

            int maxIter = 1000;     // maximum number of iterations
            // Absolute difference between best and worst cost.
            double tol = 1e-8;         // convergence tolerance
            double alpha = 1.0;        // reflect parameter
            double gamma = 2.0;        // expand parameter
            double rho = 0.5;          // contract parameter
            double sigma = 0.5;        // shrink parameter

            int n = starParms.Length; // number of fit parameters

            double[,] simplex = new double[n + 1, n + 1]; // initial simplex
            double[] maxVert = new double[n]; // second worst vertex
            double[] avgVert = new double[n]; // centroid vertex
            double[] Rvert = new double[n]; // reflected vertex
            double[] Evert = new double[n]; // expanded vertex
            double[] Cvert = new double[n]; // contracted vertex
            double[] Svert = new double[n]; // shrunk vertex
            double[] Xvert = new double[n]; // final parms
            double[] tmpVert = new double[n];
            double Rcost, fitFuncMin = 0.0;

            // initial fit parameters are the first vertex of the simplex,
            // subsequent vertices are the original parms with each parameter
            // incremented by 5% in turn
            for (int i = 0; i < n; i++)
            {
                // fit parameters from curve fit function
                // has to be 3 parameters for this simplex
                simplex[0, i + 1] = starParms[i];
            }

            // vertex fit function results placed in first column of simplex
            simplex[0, 0] = CalcSSE(starParms, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);

            // other vertices in simplex
            for (int j = 0; j < n; j++)
            {
                for (int k = 0; k < n; k++)
                {
                    if (k == j)
                    {
                        // Scaling by 5% would leave a zero parameter at zero, so 0.05 is used as
                        // an absolute step instead.
                        if (starParms[k] == 0.0)
                            simplex[j + 1, k + 1] = 0.05;
                        else
                            simplex[j + 1, k + 1] = starParms[k] * 1.05;
                    }
                    else
                        simplex[j + 1, k + 1] = starParms[k];
                    Rvert[k] = simplex[j + 1, k + 1];
                }

                // place fit function results in first column of simplex
                simplex[j + 1, 0] = CalcSSE(Rvert, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);
            }

            int kIter = 0;
            for (; kIter < maxIter; kIter++)
            {
                // sort simplex from smallest to largest
                simplex = BubSortRows(simplex);

                // test for convergence
                if (Math.Abs(simplex[0, 0] - simplex[n, 0]) < tol)
                {
                    break;
                }

                // get the best vertex of the simplex
                double simplexMinStart = simplex[0, 0];
                for (int i = 0; i < n; i++)
                {
                    avgVert[i] = simplex[0, i + 1];
                }

                // get the second worst vertex of the simplex
                double simplexMaxStart = simplex[n - 1, 0];
                for (int i = 0; i < n; i++)
                {
                    maxVert[i] = simplex[n - 1, i + 1];
                }

                // get fit function value at worst vertex
                double simplexFAMax = simplex[n, 0];
                for (int i = 0; i < n; i++)
                {
                    Cvert[i] = simplex[n, i + 1];
                }

                // find the centroid of the simplex vertices
                // except the one with the highest fit function value
                for (int j = 0; j < n; j++)
                {
                    avgVert[j] = 0.0;
                    for (int i = 0; i < n; i++)
                    {
                        avgVert[j] = avgVert[j] + simplex[i, j + 1];
                    }
                    avgVert[j] = avgVert[j] / n;
                }

                // find the reflected vertex
                for (int j = 0; j < n; j++)
                {
                    Rvert[j] = avgVert[j] + alpha * (avgVert[j] - Cvert[j]);
                }

                // calculate fit function value of the reflected vertex
                Rcost = CalcSSE(Rvert, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);

                // we have three scenarios at this point:
                //   1. reflected vertex is not better than the best vertex, but better than the
                //        second worst vertex, so replace the worst vertex with the reflected vertex
                //   2. reflected vertex is better than the best vertex, so try the expanded
                //        vertex and keep the better of the two
                //   3. reflected vertex is not better than the second worst vertex, so try a
                //        contracted vertex or shrink the simplex
                bool shrink = false;

                if (Rcost >= simplexMinStart && Rcost < simplexMaxStart)
                {
                    // Xvert now refers to Rvert's array, not a copy. Its values are copied into
                    // the simplex further down, before Rvert is overwritten.
                    Xvert = Rvert;
                    fitFuncMin = Rcost;
                }
                else if (Rcost < simplexMinStart)
                {
                    // try one more point, the expanded reflected vertex
                    for (int i = 0; i < n; i++)
                    {
                        Evert[i] = avgVert[i] + gamma * (Rvert[i] - avgVert[i]);
                    }
                    
                    // if no improvement revert to reflected vertex
                    // else keep expanded vertex
                    double cost = CalcSSE(Evert, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);
                    if (cost < Rcost)
                    {
                        Xvert = Evert;
                        fitFuncMin = cost;
                    }
                    else
                    {
                        Xvert = Rvert;
                        fitFuncMin = Rcost;
                    }
                }
                else if (Rcost >= simplexMaxStart)
                {
                    // try one more point, the contracted vertex
                    if (Rcost >= simplexMaxStart && Rcost < simplexFAMax)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            Cvert[i] = avgVert[i] + rho * (Rvert[i] - avgVert[i]);
                        }
                        // keep contracted vertex if it improves on the reflected vertex
                        // or shrink the simplex
                        double cost = CalcSSE(Cvert, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);
                        if (cost < Rcost)
                        {
                            Xvert = Cvert;
                            fitFuncMin = cost;
                        }
                        else
                            shrink = true;
                    }
                    else
                    {
                        for (int i = 0; i < n; i++)
                        {
                            tmpVert[i] = avgVert[i] - rho * (avgVert[i] - Cvert[i]);
                        }
                        double cost = CalcSSE(tmpVert, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);
                        if (cost < simplexFAMax)
                        {
                            Xvert = tmpVert;
                            fitFuncMin= cost;
                        }
                        else
                            shrink = true;
                    }
                }

                // if can't find improvement then shrink simplex
                if (shrink)
                {
                    for (int i = 1; i < n + 1; i++)
                    {
                        for (int j = 0; j < n; j++)
                        {
                            simplex[i, j + 1] =
                                simplex[0, j + 1] + sigma * (simplex[i, j + 1] - simplex[0, j + 1]);
                            Svert[j] = simplex[i, j + 1];
                        }
                        simplex[i, 0] = CalcSSE(Svert, startFreq, stopFreq, iDataPoints, loss100, zohf, vfhf);
                    }
                }
                // if found better vertex then place it in the simplex
                else
                {
                    for (int i = 0; i < n; i++)
                    {
                        simplex[n, i + 1] = Xvert[i];
                    }
                    simplex[n, 0] = fitFuncMin;
                }
            }

            // if kIter == maximum number of iterations then no solution
            // return starting parms
            if (kIter >= maxIter)
            {
                // The caller gets back its own array instance.
                return starParms;
            }
            // if better fit parms are found then return them
            else
            {
                simplex = BubSortRows(simplex);
                for (int i = 1; i < n + 1; i++)
                {
                    Svert[i - 1] = simplex[0, i];
                }
                return Svert;
            }
        }

        /// <summary>
        /// Bubble sort of whole rows, ascending by column 0, done in place. The strict &gt; keeps
        /// rows with equal costs in their existing order.
        /// </summary>
        static double[,] BubSortRows(double[,] simplex)
        {
            int m = simplex.GetLength(0), n = simplex.GetLength(1);
            double[] tmp = new double[n];

            for (int i = m - 1; i >= 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    if (simplex[j, 0] > simplex[j + 1, 0])
                    {
                        for (int k = 0; k < n; k++)
                        {
                            tmp[k] = simplex[j + 1, k];
                            simplex[j + 1, k] = simplex[j, k];
                            simplex[j, k] = tmp[k];
                        }
                    }
                }
            }
            return simplex;
        }

        /// <summary>
        /// freq is in MHz. lenft affects only loss. zo and vf come from the per-foot R, L, G, C.
        /// </summary>
        public static void GetTLParms(double freq, double lenft, double zohf, double vfhf,
            double k1, double k2, double k0,
            out Complex zo, out double vf, out double loss)
        {
            double r_dc = 2.0 * (k0 / 100.0 / NEPER) * zohf;
            double r_hf = 2.0 * (k1 / 100.0 / NEPER * Math.Sqrt(freq)) * zohf;
            double L_hf = zohf / (SLFPS * vfhf);
            double g_hf = 2.0 * (k2 / 100.0 / NEPER * freq) / zohf;
            double C_hf = 1.0 / (zohf * SLFPS * vfhf);
            double w = 2.0 * Math.PI * freq * 1e6; // angular frequency radians units

            // (r_hf(1+j))^2 = 2j*r_hf^2 is the square of a skin-effect impedance with equal
            // resistance and reactance. It is combined with r_dc under the root so the larger term
            // dominates.
            Complex z1 = Complex.Sqrt(
                new Complex(r_dc * r_dc, 0.0) +
                new Complex(r_hf, r_hf) * new Complex(r_hf, r_hf));
            Complex z2 = z1 + new Complex(0.0, w * L_hf);
            Complex y2 = new Complex(g_hf, w * C_hf);

            zo = Complex.Sqrt(z2 / y2); // characteristic Z

            Complex cxGam = Complex.Sqrt(z2 * y2);
            // v = omega/beta, with beta in rad/ft and SLFPS in ft/s.
            vf = w / (SLFPS * cxGam.Imaginary); // velocity factor
            loss = cxGam.Real * NEPER * lenft; // loss dB per line length
        }

        // hyperbolic inverse tangent
        public static Complex Atanh(Complex a)
        {
            // atanh(a) = 1/2 [ln(1+a) - ln(1-a)]. It is infinite at a = +/-1, and its imaginary
            // part is limited to the principal range.
            return (Complex.Log(new Complex(1.0, 0.0) + a) -
                Complex.Log(new Complex(1.0, 0.0) - a)) / new Complex(2.0, 0.0);
        }
    }
}
