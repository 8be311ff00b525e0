/*
 * Sizes lumped matching networks between a complex source impedance and a complex load impedance
 * at one frequency: single L sections, two-section low-pass, high-pass and band-pass ladders, and
 * T and Pi networks. Each method splits both impedances into resistance and reactance and folds
 * one side's series reactance into an equivalent parallel resistance R_prime. It then picks the
 * resistance each step must reach and derives step factors of the form sqrt(ratio − 1). From those
 * it computes the element reactances and converts them to capacitances and inductances. The
 * methods share no state and never call each other; results come back only through out parameters,
 * with double.NaN marking an element that cannot be realised.
 */
using System;
using System.Windows.Forms;
using System.Numerics;

namespace SARK_Plots
{
    /// <summary>
    /// Output conventions for the whole class: capacitances are scaled by 1e12 and inductances by
    /// 1e9, which the file's own comments call picofarads and nanohenrys. A result that comes out
    /// negative is replaced by NaN. NaN or PositiveInfinity from earlier steps passes the negative
    /// test unchanged, because comparisons with NaN are false. Every element formula divides by w =
    /// 2πf, so callers must pass a nonzero frequency.
    /// </summary>
    public static class SARK_CMatch_Calcs
    {
        //******************
        //******************
        //******************
        //Bandpass 2

        // Lo-Hi
        public static void BandPass_LL_LoHi_2(Complex zSource, Complex zLoad, double freq, out double cs_out, out double ls_out, out double cl_out, out double ll_out)
        {
            // Two-step match that transforms the load side first: the load's series RL + jXL
            // becomes a parallel R_prime, and R0, the geometric mean of R_prime and RS, is the
            // intermediate resistance. Both steps therefore share the same ratio, and m1 equals m2
            // in exact arithmetic. Example with RS = 10, RL = 50 and no reactance: R_prime = 50,
            // R0 ≈ 22.36, m1 = m2 ≈ 1.112.
            double RS, XS, RL, XL, Q, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            // Q/R_prime equals the load's parallel susceptance −XL/(RL² + XL²). x2 later subtracts
            // it, so the load's own reactance counts toward the shunt capacitor. For XL = 0, Q is
            // zero and R_prime is just RL.
            Q = -XL / RL;
            double R_prime = (1.0 + Q * Q) * RL;
            double R0 = Math.Sqrt(R_prime * RS);

            // For positive resistances this test holds exactly when R_prime > RS, since R0 lies
            // between them. If R_prime·RS is negative, R0 is NaN, the comparison is false and all
            // four outputs become NaN.
            if (R_prime > R0)
            {

                double m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-double-prime
                double m2 = Math.Sqrt(R0 / RS - 1.0);
                double x2, x3, x1;
                x2 = (m1 / w / R_prime - Q / w / R_prime);
                // x3 and x1 are inductances whose reactances are R0·m1 and R0/m2, the series and
                // shunt reactances of the two steps that meet at R0.
                x3 = (m1 * R0 / w);
                x1 = (R0 / w / m2);
                // bcd is the capacitance whose reactance −1/(w·bcd) equals XS. It is infinite when
                // XS is zero, which is why it is only used inside the XS != 0 branch.
                double bcd = -1 / w / XS;
                double x0 = (1 / w / RS / m2);

                if (XS != 0)
                {

                    // Solves 1/C + 1/bcd = 1/x0 for the capacitor C that, in series with the
                    // source's own reactance, gives the required capacitance x0. Equal values
                    // would divide by zero, so they are mapped to an infinite capacitor.
                    if (bcd == x0)
                        x0 = double.PositiveInfinity;
                    else x0 = x0 * bcd / (bcd - x0);
                }


                cl_out = x2 * 1e12;    //C2
                if (cl_out < 0)
                    cl_out = double.NaN;

                ll_out = x3 * 1e9;    //L2
                if (ll_out < 0)
                    ll_out = double.NaN;
                ls_out = x1 * 1e9;     //L1
                if (ls_out < 0)
                    ls_out = double.NaN;

                cs_out = x0 * 1e12;    //C1
                if (cs_out < 0)
                    cs_out = double.NaN;

                return;
            }
            else
            {

                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }
        }

        // Hi-Lo
        public static void BandPass_LL_HiLo_2(Complex zSource, Complex zLoad, double freq, out double cs_out, out double ls_out, out double cl_out, out double ll_out)
        {
            // Same scheme as BandPass_LL_LoHi_2 with source and load swapped: the source's
            // reactance is folded into R_prime, R0 is the geometric mean of R_prime and RL, and XL
            // is absorbed by the final capacitor. The outputs are reassigned so that cs/ls stay on
            // the source side and cl/ll on the load side.
            double RS, XS, RL, XL, Q, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            Q = -XS / RS;
            double R_prime = (1.0 + Q * Q) * RS;
            double R0 = Math.Sqrt(R_prime * RL);
            if (R_prime > R0)
            {
                double m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-double-prime
                double m2 = Math.Sqrt(R0 / RL - 1.0);
                double x2, x3, x1;
                x2 = (m1 / w / R_prime - Q / w / R_prime);
                x3 = m1 * R0 / w;
                x1 = (R0 / w / m2);

                // Same series-capacitor solve as the Lo-Hi version, here against the load's
                // reactance. x0 becomes the C with 1/C + 1/bcd = 1/x0, or infinity when bcd equals
                // x0.
                double bcd = -1 / w / XL;
                double x0 = (1 / w / RL / m2);

                if (XL != 0)
                {

                    if (bcd == x0)
                        x0 = double.PositiveInfinity;
                    else x0 = x0 * bcd / (bcd - x0);
                }


                cs_out = x2 * 1e12;    // C1
                if (cs_out < 0)
                    cs_out = double.NaN;

                ls_out = x3 * 1e9;  //L1
                if (ls_out < 0)
                    ls_out = double.NaN;

                ll_out = x1 * 1e9;   // L2
                if (ll_out < 0)
                    ll_out = double.NaN;

                cl_out = x0 * 1e12;  // C2
                if (cl_out < 0)
                    cl_out = double.NaN;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }
        }
        //******************
        //******************
        //******************

        //******************
        //******************
        //******************
        //Bandpass 1

        //******************
        // Lo-Hi
        public static void BandPass_LL_LoHi_1(Complex zSource, Complex zLoad, double freq, out double cs_out, out double ls_out, out double cl_out, out double ll_out)
        {
            // Band-pass variant in which each step uses the opposite element types from
            // BandPass_LL_LoHi_2. The load side gets a capacitance of reactance R0·m1 and a shunt
            // inductance of reactance R_prime/m1. The source side gets a series inductance of
            // reactance RS·m2 and a capacitance of reactance R0/m2.
            double RS, XS, RL, XL, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;
            // RL + XL²/RL is the same parallel-equivalent resistance as (1 + Q²)·RL. Q here has
            // the opposite sign from the _2 methods and enters only through x2 = R_prime/(w·Q),
            // the load's parallel reactance expressed in henrys, which is infinite when XL is
            // zero.
            double R_prime = RL + XL * XL / RL;
            double R0 = Math.Sqrt(R_prime * RS);
            double Q = (XL / RL);
            double x3;
            double m1, m2;
            double x0, x1, x2;


            if (R_prime > R0)
            {
                m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-prime
                m2 = Math.Sqrt(R0 / RS - 1.0);

                x2 = (R_prime / w / Q);
                x3 = R_prime / w / m1;
                cl_out = 1e12 * (1 / w / R0 / m1);  // Cload
                if (cl_out < 0)
                    cl_out = double.NaN;

                ll_out = x3;

                if (XL != 0.0)
                {
                    // x0 is the required shunt reactance R_prime/m1, and x1 = RL·R_prime/XL is the
                    // load's own parallel-equivalent reactance. The formula solves 1/X + 1/x1 =
                    // 1/x0 for the inductor X that, in parallel with the load, gives x0, then
                    // divides by w to get henrys.
                    x0 = w * x3;
                    x1 = RL * R_prime / XL;
                    ll_out = (x0 * x1) / (x1 - x0) / w;
                    if (x2 == ll_out)
                        ll_out = double.PositiveInfinity;
                }
                if (ll_out < 0)   // Lload
                    ll_out = double.NaN;
                else ll_out = ll_out * 1e9;

                // The series inductor supplies reactance RS·m2 minus whatever XS the source
                // already contributes. A source reactance larger than RS·m2 gives a negative value
                // and therefore NaN.
                ls_out = (m2 * RS / w) - (XS / w); // Lsource
                if (ls_out < 0)
                    ls_out = double.NaN;
                else ls_out = ls_out * 1e9;

                cs_out = (m2 / w / R0) * 1e12; //Csource
                if (cs_out < 0)
                    cs_out = double.NaN;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }
        }

        //******************
        // Hi-Lo
        public static void BandPass_LL_HiLo_1(Complex zSource, Complex zLoad, double freq, out double cs_out, out double ls_out, out double cl_out, out double ll_out)
        {
            // Source-side counterpart of BandPass_LL_LoHi_1. The source reactance is folded into
            // R_prime, and the source side gets the capacitance 1/(w·R0·m1) plus the shunt
            // inductance. The load side gets a series inductance that absorbs XL and a capacitance
            // 1/(w·R0·m2).
            double RS, XS, RL, XL, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            double Q = (XS / RS);
            double R_prime = RS + XS * XS / RS;
            double R0 = Math.Sqrt(R_prime * RL);
            double m1, m2;
            double x0, x1, x2, x3;

            if (R_prime > R0)
            {
                m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-prime
                m2 = Math.Sqrt(R0 / RL - 1.0);


                x0 = (R_prime / w / Q);
                x3 = R_prime / w / m1;
                cs_out = 1e12 * (1 / w / R0 / m1);   // Cs
                if (cs_out < 0)
                    cs_out = double.NaN;

                ls_out = x3;

                if (XS != 0.0)
                {
                    // x0 = R_prime/(w·Q) is the source's parallel reactance as an inductance, and
                    // x3 is the required shunt inductance. When they are equal, x1 equals x2 below
                    // in exact arithmetic and the parallel solve would divide by zero, so the
                    // added inductor is set to infinity instead.
                    if (x0 == x3)
                        ls_out = double.PositiveInfinity;
                    else
                    {
                        // Solves 1/X + 1/x1 = 1/x2 for the reactance X added in parallel with the
                        // source's parallel reactance x1, then divides by w.
                        x1 = R_prime * RS / XS;
                        x2 = w * x3;
                        ls_out = (x1 * x2) / (x1 - x2) / w;  // Ls
                    }
                }
                if (ls_out < 0)
                    ls_out = double.NaN;
                else ls_out = ls_out * 1e9;

                // Series inductance on the load side: reactance RL·m2 less the load's own XL.
                ll_out = (m2 * RL / w) - (XL / w); // ll
                if (ll_out < 0)
                    ll_out = double.NaN;
                else ll_out = ll_out * 1e9;

                cl_out = (m2 / w / R0) * 1e12; // Cload
                if (cl_out < 0)
                    cl_out = double.NaN;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }


        }
        //******************
        //******************
        //******************

        //******************
        //******************
        //******************
        //Lowpass

        //******************
        // Lo-Hi
        public static void LowPass_LL_LoHi(Complex zSource, Complex zLoad, double freq, out double ls_out, out double cs_out, out double cl_out, out double ll_out)
        {
            // Two-step low-pass ladder that rejects negative resistances first. The load-side step
            // is a shunt capacitor across R_prime plus a series inductor of reactance R0·m1. The
            // source-side step is a series inductor of reactance RS·m2 that absorbs XS plus a
            // shunt capacitor of reactance R0/m2. The out order here is ls_out, cs_out, unlike the
            // band-pass methods. Example with RS = 10, RL = 50, no reactance and w = 1e8: cl ≈ 222
            // pF, ll ≈ 249 nH, ls ≈ 111 nH, cs ≈ 497 pF.
            double RS, XS, RL, XL, Q, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (RL < 0 || RS < 0)
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }

            // Q/R_prime is minus the load's parallel susceptance. Adding it to m1/R_prime in x2
            // means an inductive load (XL > 0) needs more shunt capacitance and a capacitive one
            // needs less.
            Q = (XL / RL);
            double R_prime = RL + XL * XL / RL;
            double R0 = Math.Sqrt(R_prime * RS);

            if (R_prime > R0)
            {
                double m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-prime
                double m2 = Math.Sqrt(R0 / RS - 1.0);
                double x0, x2, x3, x1;

                x2 = (m1 / w / R_prime + Q / w / R_prime);
                cl_out = x2 * 1e12;
                if (cl_out < 0)
                    cl_out = double.NaN;

                x3 = m1 * R0 / w;
                ll_out = x3 * 1e9;
                if (ll_out < 0)
                    ll_out = double.NaN;

                x1 = m2 * RS / w - XS / w;
                ls_out = x1 * 1e9;
                if (ls_out < 0)
                    ls_out = double.NaN;


                x0 = (m2 / w / R0);
                cs_out = x0 * 1e12;
                if (cs_out < 0)
                    cs_out = double.NaN;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }
        }
        //******************


        //******************
        // Hi-Lo
        public static void LowPass_LL_HiLo(Complex zSource, Complex zLoad, double freq, out double ls_out, out double cs_out, out double cl_out, out double ll_out)
        {
            // Source-side counterpart of LowPass_LL_LoHi: the source's reactance is folded into
            // R_prime, and R0 is the geometric mean of R_prime and RL. cs_out is the source-side
            // shunt capacitor, ls_out the series inductor of reactance R0·m1, ll_out the load-side
            // series inductor that absorbs XL, and cl_out the shunt capacitor of reactance R0/m2.
            // A negative R_prime·RL makes R0 NaN and sends every output to NaN through the else
            // branch.
            double RS, XS, RL, XL, Q, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            double R_prime = RS + XS * XS / RS;
            double R0 = Math.Sqrt(R_prime * RL);   // Common junction

            Q = (XS / RS);

            if (R_prime > R0)
            {
                double m1 = Math.Sqrt(R_prime / R0 - 1.0);  // m-prime
                double x0, x1, x2, m2, x3;

                m2 = Math.Sqrt(R0 / RL - 1.0);

                x0 = (Q / w / R_prime + m1 / w / R_prime);
                cs_out = x0 * 1e12;
                if (cs_out < 0)
                    cs_out = double.NaN;

                x1 = m1 * R0 / w;
                ls_out = x1 * 1e9;
                if (ls_out < 0)
                    ls_out = double.NaN;

                x2 = m2 * RL / w - XL / w;
                ll_out = x2 * 1e9;
                if (ll_out < 0)
                    ll_out = double.NaN;

                x3 = (m2 / w / R0);
                cl_out = x3 * 1e12;
                if (cl_out < 0)
                    cl_out = double.NaN;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }

        }
        //******************
        //******************
        //******************


        //******************
        //******************
        //******************
        //Highpass

        //******************
        // Lo_Hi
        public static void HighPass_LL_LoHi(Complex zSource, Complex zLoad, double freq, out double ls_out, out double cs_out, out double cl_out, out double ll_out)
        {
            // Two-step high-pass ladder. The load side has a series capacitor of reactance R0·m1
            // and a shunt inductor of reactance R_prime/m1, paralleled against the load's own
            // reactance. The source side has a shunt inductor of reactance R0/m2 and a series
            // capacitor of reactance RS·m2 combined with XS.
            double RS, XS, RL, XL, Q, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            double R_prime = RL + XL * XL / RL;
            double R0 = Math.Sqrt(R_prime * RS);

            Q = (XL / RL);
            double x3;
            double m1, m2;
            double x0, x1, x2;
            // bcd is computed before the feasibility test and is infinite when XS is zero; it is
            // only read inside the XS != 0.0 branch.
            double bcd = -1 / w / XS;

            if (R_prime > R0)
            {
                m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-double-prime
                m2 = Math.Sqrt(R0 / RS - 1.0);
                x2 = (R_prime / w / Q);
                x3 = (R_prime / w / m1);

                cl_out = (1 / w / R0 / m1) * 1e12;
                if (cl_out < 0)
                    cl_out = double.NaN;

                ll_out = x3;

                if (XL != 0.0)
                {
                    x0 = w * x3;
                    x1 = RL * R_prime / XL;
                    ll_out = (x0 * x1) / (x1 - x0) / w;
                    if (x2 == ll_out)
                        ll_out = double.PositiveInfinity;
                }
                if (ll_out < 0)
                    ll_out = double.NaN;
                else ll_out = ll_out * 1e9;

                x1 = R0 / w / m2;
                ls_out = x1;

                if (ls_out < 0)
                    ls_out = double.NaN;
                else ls_out = ls_out * 1e9;

                cs_out = (1 / w / RS / m2);

                // The added C satisfies 1/C + 1/bcd = 1/cs_out, where bcd is the capacitance
                // equivalent of XS. Scaling to picofarads happens only after the sign test, so an
                // infinite result stays infinite.
                if (XS != 0.0)
                {

                    if (bcd == cs_out)
                        cs_out = double.PositiveInfinity;
                    else cs_out = cs_out * bcd / (bcd - cs_out);
                }

                if (cs_out < 0)
                    cs_out = double.NaN;
                else cs_out = cs_out * 1e12;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }
        }
        //******************


        //******************
        // Hi_Lo
        public static void HighPass_LL_HiLo(Complex zSource, Complex zLoad, double freq, out double ls_out, out double cs_out, out double cl_out, out double ll_out)
        {
            // Source-side counterpart of HighPass_LL_LoHi. The source side gets the series
            // capacitor 1/(w·R0·m1) and the shunt inductor paralleled against the source's
            // reactance. The load side gets the shunt inductor R0/m2 and the series capacitor
            // combined with XL.
            double RS, XS, RL, XL, Q, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            double R_prime = RS + XS * XS / RS;
            double R0 = Math.Sqrt(RL * R_prime);

            Q = (XS / RS);
            double x3;
            double m1, m2;
            double x0, x1, x2;
            double bcd = -1 / w / XL;

            if (R_prime > R0)
            {
                m1 = Math.Sqrt(R_prime / R0 - 1.0); // m-double-prime
                m2 = Math.Sqrt(R0 / RL - 1.0);
                x2 = (R_prime / w / Q);
                x3 = (R_prime / w / m1);
                cs_out = (1 / w / R0 / m1) * 1e12;
                if (cs_out < 0)
                    cs_out = double.NaN;

                ls_out = x3;

                // Parallel solve against the source's parallel reactance x1 = RS·R_prime/XS, as
                // the Lo-Hi version does against the load.
                if (XS != 0.0)
                {
                    x0 = w * x3;
                    x1 = RS * R_prime / XS;
                    ls_out = (x0 * x1) / (x1 - x0) / w;
                    if (x2 == ls_out)
                        ls_out = double.PositiveInfinity;
                }
                if (ls_out < 0)
                    ls_out = double.NaN;
                else ls_out = ls_out * 1e9;

                x1 = R0 / w / m2;
                ll_out = x1;

                if (ll_out < 0)
                    ll_out = double.NaN;
                else ll_out = ll_out * 1e9;

                cl_out = (1 / w / RL / m2);

                if (XL != 0.0)
                {

                    if (bcd == cl_out)
                        cl_out = double.PositiveInfinity;
                    else cl_out = cl_out * bcd / (bcd - cl_out);
                }

                if (cl_out < 0)
                    cl_out = double.NaN;
                else cl_out = cl_out * 1e12;

                return;
            }
            else
            {
                cs_out = double.NaN;
                ls_out = double.NaN;
                cl_out = double.NaN;
                ll_out = double.NaN;

                return;
            }
        }
        //******************
        //******************
        //******************

        //******************
        //******************
        //******************
        // SARK_L_Match_Calcs.cs

        //T

        public static void T(Complex zSource, Complex zLoad, double freq, double Q, out double l_out, out double ls_out, out double ll_out, out double c_out, out double cs_out, out double cl_out)
        {
            
            // Computes two alternative T networks through a common resistance R_prime that must
            // exceed both RS and RL. One is built from the capacitances cs_out and cl_out with the
            // inductance l_out; the other from the inductances ls_out and ll_out with the
            // capacitance c_out. The requested Q is first divided by a reference value best_Q
            // chosen from how reactive the terminations are.
            double RS, XS, RL, XL;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (RS < 0 || RL < 0)
            {
                cs_out = double.NaN;
                cl_out = double.NaN;
                l_out = double.NaN;
                ls_out = double.NaN;
                ll_out = double.NaN;
                c_out = double.NaN;

                return;
            }


            // Negative Q is rejected here; Q of zero with equal resistances is rejected by the
            // next test.
            if (Q < 0)
            {
                cs_out = double.NaN;   
                cl_out = double.NaN;
                l_out = double.NaN;
                ls_out = double.NaN;
                ll_out = double.NaN;
                c_out = double.NaN;
                
                return;
            }



            if ((Q == 0) && (RS == RL))
            {
                cs_out = double.NaN;
                cl_out = double.NaN;
                l_out = double.NaN;
                ls_out = double.NaN;
                ll_out = double.NaN;
                c_out = double.NaN;

                return;
            }

            // If you get to this point, then nothing can be drawn. (because source and load
            //      impedance are essential the same (compared to the check that we did above).
            if (((Math.Max(RS, RL) / Math.Min(RS, RL)) - 1) < 0)
            {
                cs_out = double.NaN;
                cl_out = double.NaN;
                l_out = double.NaN;
                ls_out = double.NaN;
                ll_out = double.NaN;
                c_out = double.NaN;

                return;
            }
            double R_prime, R1, R2, m1, m2, f = freq, w = 2.0 * Math.PI * f;

            // R1 and R2 are the parallel-equivalent resistances of source and load, each R + X²/R.
            // Only the smaller of them sets R_prime.
            R1 = RS + XS * XS / RS;
            R2 = RL + XL * XL / RL;



            // Each later test overrides the earlier one, so the largest threshold exceeded by
            // either |XS/RS| or |XL/RL| sets best_Q. For example, a ratio of 6 exceeds 2.5 and 5.0
            // but not 7.5, giving 0.79.
            double best_Q = 0.707;

            if (Math.Abs(XS / RS) > 2.5 || Math.Abs(XL / RL) > 2.5)
                best_Q = 0.73;

            if (Math.Abs(XS / RS) > 5.0 || Math.Abs(XL / RL) > 5.0)
                best_Q = 0.79;

            if (Math.Abs(XS / RS) > 7.5 || Math.Abs(XL / RL) > 7.5)
                best_Q = 0.88;

            if (Math.Abs(XS / RS) > 10.0 || Math.Abs(XL / RL) > 10.0)
                best_Q = 1.0;

            // Dividing by best_Q turns an input Q equal to best_Q into 1. Example with RS = 10, RL
            // = 50, no reactance and input Q = 2.121: best_Q = 0.707, Q ≈ 3, R_prime = 10·(9 + 1)
            // = 100, m1 = 3 and m2 = 1.
            Q /= best_Q;

            R_prime = Math.Min(R1, R2) * (Q * Q + 1.0);
            w = 2.0 * Math.PI * freq;

            // Calculation of the two shunt capacitances

            double xs1, xl1, xs2, xl2;

            // m1 and m2 are the step factors from RS and RL up to R_prime. If R_prime is below
            // either resistance the square root is NaN, and the RS > R_prime and RL > R_prime
            // tests also force NaN outputs.
            m1 = Math.Sqrt(R_prime / RS - 1.0);  // m
            xs1 = (1.0 / w / RS / m1);
            // x3s = 1/(w·XS). The combination solves 1/C = 1/xs1 + w·XS for the capacitor that, in
            // series with the source reactance, gives a total reactance of −RS·m1.
            if (XS != 0.0)
            {
                double x3s;
                x3s = 1.0 / w / XS;
                xs1 = xs1 * x3s / (xs1 + x3s);
            }
            if (xs1 < 0 || RS > R_prime)
                cs_out = double.NaN;
            else cs_out = xs1 * 1e12;      // Cs

            xs2 = R_prime / w / m1;

            m2 = Math.Sqrt(R_prime / RL - 1.0);  // m
            xl1 = (1.0 / w / RL / m2);
            if (XL != 0.0)
            {
                double x3l;
                x3l = 1.0 / w / XL;
                xl1 = xl1 * x3l / (xl1 + x3l);
            }
            if (xl1 < 0 || RL > R_prime)
                cl_out = double.NaN;
            else cl_out = xl1 * 1e12;

            xl2 = R_prime / w / m2;
            double xs3;
            // xs2 = R_prime/(w·m1) and xl2 = R_prime/(w·m2) are the shunt inductances each half
            // needs at R_prime, merged as two inductors in parallel. In the example, 33.3/w and
            // 100/w combine to 25/w.
            xs3 = xs2 * xl2 / (xl2 + xs2);
            if (xs3 < 0 || RS > R_prime || RL > R_prime)
                l_out = double.NaN;
            else
                // Calculation of the series inductance

                l_out = xs3 * 1e9;      // L

            // Second T: the series inductors carry reactances RS·m1 − XS and RL·m2 − XL. The shunt
            // capacitance c_out is m1/(w·R_prime) + m2/(w·R_prime), two capacitors in parallel. In
            // the example that gives 30/w, 50/w and 0.04/w.
            m1 = Math.Sqrt(R_prime / RS - 1.0);  // m-double-prime
            xs1 = RS * m1 / w - XS / w;
            if (xs1 < 0 || RS > R_prime)
                ls_out = double.NaN;
            else ls_out = xs1 * 1e9;

            xs2 = m1 / w / R_prime;

            // Now calculate total shunt capacitance

            double x1l1, x2l;

            m2 = Math.Sqrt(R_prime / RL - 1.0);  // m-double-prime
            x1l1 = RL * m2 / w - XL / w;
            if (x1l1 < 0 || RL > R_prime)
                ll_out = double.NaN;
            else ll_out = x1l1 * 1e9;

            x2l = m2 / w / R_prime;

            double xc;
            xc = xs2 + x2l;

            if (xc < 0 || RS > R_prime || RL > R_prime)
                c_out = double.NaN;
            else

            c_out = xc * 1e12;        // C


            return;
        }




        //******************
        //******************
        //******************
        // SARK_Pi_Match_Calcs.cs

        public static void Pi(Complex zSource, Complex zLoad, double freq, double Q, out double l_out, out double ls_out, out double ll_out, out double c_out, out double cs_out, out double cl_out)
        {
            // Computes two alternative Pi networks through a common resistance R_prime that must
            // not exceed either parallel-equivalent resistance R1 or R2. One uses shunt
            // capacitances cs_out and cl_out with series inductance l_out; the other uses shunt
            // inductances ls_out and ll_out with series capacitance c_out. Q is scaled by best_Q
            // exactly as in T.
            double RS, XS, RL, XL;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (Q < 0 || RS < 0 || RL < 0)
            {
                cs_out = double.NaN;
                cl_out = double.NaN;
                l_out = double.NaN;
                ls_out = double.NaN;
                ll_out = double.NaN;
                c_out = double.NaN;

                return;
            }



            if (Q == 0 && RS == RL)
            {
                cs_out = double.NaN;
                cl_out = double.NaN;
                l_out = double.NaN;
                ls_out = double.NaN;
                ll_out = double.NaN;
                c_out = double.NaN;
                return;
            }

            // If you get to this point, then nothing can be drawn. (because source and load
            //      impedance are essential the same (compared to the check that we did above).
            if (((Math.Max(RS, RL) / Math.Min(RS, RL)) - 1) < 0)
            {
                // This exit returns 0.0 for every output, whereas the other early exits return
                // NaN.
                cs_out = 0.0;
                cl_out = 0.0;
                l_out = 0.0;
                ls_out = 0.0;
                ll_out = 0.0;
                c_out = 0.0;
                return;
            }

            double R_prime, R1, R2, m1, m2, f = freq;

            double best_Q = 0.707;

            if (Math.Abs(XS / RS) > 2.5 || Math.Abs(XL / RL) > 2.5)
                best_Q = 0.73;

            if (Math.Abs(XS / RS) > 5.0 || Math.Abs(XL / RL) > 5.0)
                best_Q = 0.79;

            if (Math.Abs(XS / RS) > 7.5 || Math.Abs(XL / RL) > 7.5)
                best_Q = 0.88;

            if (Math.Abs(XS / RS) > 10.0 || Math.Abs(XL / RL) > 10.0)
                best_Q = 1.0;



            double w = 2.0 * Math.PI * f;
            double x1 = -XS / RS;
            double x2 = -XL / RL;

            R1 = RS * (1.0 + x1 * x1);
            R2 = RL * (1.0 + x2 * x2);

            Q /= best_Q;

            // R_prime = max(R1, R2)/(Q² + 1), so Q must be large enough to bring it down to the
            // smaller of R1 and R2. Example with RS = 50, RL = 10, no reactance and input Q =
            // 2.121: Q ≈ 3, R_prime = 5, m1 = 3 and m2 = 1.
            R_prime = Math.Max(R1, R2) / (Q * Q + 1.0);

            // Calculation of the two shunt capacitances

            double csZero, clZero;

            // csZero and clZero are the existing parallel susceptances of source and load
            // expressed as capacitances, since x1/R1 = −XS/(RS² + XS²). The shunt capacitors
            // subtract them from the m/R totals.
            csZero = x1 / R1 / w;
            clZero = x2 / R2 / w;

            m1 = Math.Sqrt(R1 / R_prime - 1.0);
            double xs1 = (m1 / w / R1 - csZero);
            if (xs1 < 0 || R_prime > R1)
                cs_out = double.NaN;       // ( this is CS)
            else cs_out = xs1 * 1e12;

            double xs2 = m1 * R_prime / w;



            m2 = Math.Sqrt(R2 / R_prime - 1.0);
            double xl1 = (m2 / w / R2 - clZero);
            if (xl1 < 0 || R_prime > R2)
                cl_out = double.NaN;       // ( this is CL)
            else cl_out = xl1 * 1e12;



            // Calculation of the series inductance

            double xl2 = m2 * R_prime / w;
            // The series inductance is the sum of the step reactances m1·R_prime and m2·R_prime.
            // In the example that is 4·5 = 20 ohms, or 20/w henrys.
            double xsTotal = xl2 + xs2;       // L
            if (xsTotal < 0 || R_prime > R1 || R_prime > R2)
                l_out = double.NaN;
            else l_out = xsTotal * 1e9;      // L




            m1 = Math.Sqrt(R1 / R_prime - 1.0);  // m_prime
            xs1 = R1 / w / m1;
            // xs3 = R1/(x1·w) is minus the source's parallel reactance as an inductance. The
            // combination solves 1/L = 1/xs1 + 1/xs3 for the inductor that, in parallel with the
            // source reactance, gives R1/(w·m1).
            if (x1 != 0.0)
            {
                double xs3;
                xs3 = R1 / x1 / w;
                xs1 = xs1 * xs3 / (xs1 + xs3);
            }
            if (xs1 < 0 || R_prime > R1 || R_prime > R2)
                ls_out = double.NaN;   // L1
            else ls_out = xs1 * 1e9;



            xs2 = 1.0 / w / m1 / R_prime;

            m2 = Math.Sqrt(R2 / R_prime - 1.0);  // m-prime

            double xl3 = R2 / w / m2;
            // Same parallel solve on the load side, with xl4 derived from the load's parallel
            // reactance.
            if (x2 != 0.0)
            {
                double xl4;
                xl4 = R2 / x2 / w;
                xl3 = xl3 * xl4 / (xl3 + xl4);
            }
            if (xl3 < 0 || R_prime > R2)
                ll_out = double.NaN;   // L2
            else ll_out = xl3 * 1e9;



            xl2 = 1.0 / w / m2 / R_prime;

            // c_out combines 1/(w·m1·R_prime) and 1/(w·m2·R_prime) as two capacitors in series,
            // product over sum. In the example, 1/(15w) and 1/(5w) give 1/(20w).
            double xTest = xl2 * xs2 / (xl2 + xs2);

            if (xTest < 0 || R_prime > R1 || R_prime > R2)
                c_out = double.NaN;
            else c_out = xTest * 1e12;

            return;


        }







        //******************
        //******************
        //******************
        // SARK_CMatch_Calcs.cs

        //******************
        //******************
        //******************
        // Highpass

        // Lo-Hi
        public static void HighPass_LoHi(Complex zSource, Complex zLoad, double freq, out double c_out, out double l_out, out double q_out)
        {
            // Single L section stepping up from RS to the load's parallel resistance R0 = (1 +
            // q²)·RL. It uses a series capacitor of reactance RS·m2 corrected for XS and a shunt
            // inductor of reactance R0/m2 corrected for XL; q_out reports |m2|. Example with RS =
            // 10, RL = 50, no reactance and w = 1e8: m2 = 2, l_out = 250 nH, c_out = 500 pF, q_out
            // = 2.
            double RS, XS, RL, XL, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (RL < 0 || RS < 0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double q = XL / RL; // relevant for Lo-Hi match
            double R0, R_prime, X1;

            double xl, xl1, xl2;


            X1 = -1 / w / XS;

            // xl2 = (RL² + XL²)/(w·XL) is the load's parallel reactance as an inductance. For XL =
            // 0 it evaluates 0/0 = NaN, but it is only read when XL is nonzero.
            xl2 = (1.0 + q * q) * XL / w / q / q;

            R_prime = (1.0 + q * q) * RL;
            R0 = R_prime;

            // RS must not exceed R0, otherwise m2 would be the square root of a negative number.
            // RS equal to R0 gives m2 = 0 and infinite element values.
            if (RS > R0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double m2 = Math.Sqrt(R0 / RS - 1.0);

            xl = R0 / w / m2;
            xl1 = 1.0 / m2 / w / RS;

            // Series-capacitor solve: X1 is the capacitance equivalent of XS, and the result
            // satisfies 1/C + 1/X1 = 1/xl1.
            if (XS == 0.0)
                c_out = xl1 * 1e12;
            else if (X1 == xl1)
                c_out = double.PositiveInfinity;
            else c_out = X1 * xl1 / (X1 - xl1) * 1e12;

            // Solves 1/L + 1/xl2 = 1/xl for the inductor that, in parallel with the load's
            // reactance, gives xl. Equal values would divide by zero, so they yield infinity.
            if (XL == 0.0)
                l_out = xl * 1e9;
            else if (xl2 == xl)
                l_out = double.PositiveInfinity;
            else l_out = xl * xl2 / (xl2 - xl) * 1e9;

            if (c_out < 0)
                c_out = double.NaN;

            q_out = Math.Abs(m2);

            if (l_out < 0)
                l_out = double.NaN;

            return;
        }

        //******************
        //******************
        //******************
        // LowPass

        // Lo-Hi
        public static void LowPass_LoHi(Complex zSource, Complex zLoad, double freq, out double c_out, out double l_out, out double q_out)
        {
            // Single low-pass L section from RS up to the load's parallel resistance R0. A shunt
            // capacitor of susceptance m1/R0, less the load's own, sits across the load, and a
            // series inductor of reactance RS·m1 minus XS sits on the source side. Example with RS
            // = 10, RL = 50, no reactance and w = 1e8: m1 = 2, c_out = 400 pF, l_out = 200 nH,
            // q_out = 2.
            double RS, XS, RL, XL, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (RL < 0 || RS < 0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double q1 = -XL / RL;  // relevant for Lo_Hi match
            double R0, R_prime, X1;

            double xs, xl, xs2, xl1;

            R_prime = (1.0 + q1 * q1) * RL;
            R0 = R_prime;

            // xs = q1/(R0·w) is the load's parallel susceptance as a capacitance, so the shunt
            // capacitor only supplies the remainder.
            xs = q1 / R_prime / w;


            X1 = XS / w;


            if (RS > R0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double m1 = Math.Sqrt(R0 / RS - 1.0);

            xs2 = m1 / R0 / w;

            xl = (xs2 - xs) * 1e12; // capacitance in picoFarads

            xl1 = (m1 * RS / w - X1) * 1e9;  // inductance in nanoHenrys

            if (xl < 0)
                c_out = double.NaN;
            else c_out = xl;

            q_out = Math.Abs(m1);

            if (xl1 < 0)
                l_out = double.NaN;
            else l_out = xl1;

            return;
        }


        //******************
        //******************
        //******************
        // LowPass

        // Hi-Lo
        public static void LowPass_HiLo(Complex zSource, Complex zLoad, double freq, out double c_out, out double l_out, out double q_out)
        {
            // Source-side counterpart of LowPass_LoHi, stepping from RL up to the source's
            // parallel resistance R0. The shunt capacitor goes across the source, less the
            // source's own susceptance, and the series inductor of reactance RL·m1 absorbs XL.
            // With RS = 50, RL = 10 and w = 1e8 it gives 400 pF and 200 nH.
            double RS, XS, RL, XL, f = freq;
            double w = 2.0 * Math.PI * f;


            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (RS < 0 || RL < 0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double q = -XS / RS;
            double R_prime, R0, X1;

            double xs, xs1, xs2;

            R_prime = (1.0 + q * q) * RS;
            R0 = R_prime;

            xs = q / R_prime / w;


            X1 = XL / w;



            // RL above R0 would make m1 the square root of a negative number, so every output is
            // NaN.
            if (RL > R0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double m1 = Math.Sqrt(R0 / RL - 1.0);

            xs2 = m1 / R0 / w;

            xs = (xs2 - xs) * 1e12; // capacitance in picoFarads

            xs1 = (m1 * RL / w - X1) * 1e9;  // inductance in nanoHenrys

            if (xs < 0)
                c_out = double.NaN;
            else c_out = xs;

            q_out = Math.Abs(m1);

            if (xs1 < 0)
                l_out = double.NaN;
            else l_out = xs1;


            return;
        }


        //******************
        //******************
        //******************
        // HighPass

        // Hi-Lo
        public static void HighPass_HiLo(Complex zSource, Complex zLoad, double freq, out double c_out, out double l_out, out double q_out)
        {
            // Source-side counterpart of HighPass_LoHi, stepping from RL up to the source's
            // parallel resistance R0. c_out is the load-side series capacitor of reactance RL·m1
            // combined with XL, and l_out is the shunt inductor R0/m1 paralleled against the
            // source's reactance.
            double RS, XS, RL, XL, f = freq;
            double w = 2.0 * Math.PI * f;

            RS = zSource.Real;
            XS = zSource.Imaginary;
            RL = zLoad.Real;
            XL = zLoad.Imaginary;

            if (RS < 0 || RL < 0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double q1 = XS / RS;
            double R0, R_prime, X1;

            double xs, xs1, xs2;

            X1 = -1.0 / w / XL;

            // xs2 = (RS² + XS²)/(w·XS) is the source's parallel reactance as an inductance. It is
            // NaN for XS = 0 but only read when XS is nonzero.
            xs2 = (1.0 + q1 * q1) * XS / w / q1 / q1;

            R_prime = (1.0 + q1 * q1) * RS;
            R0 = R_prime;

            if (RL > R0)
            {
                c_out = double.NaN;
                l_out = double.NaN;
                q_out = double.NaN;

                return;
            }

            double m1 = Math.Sqrt(R0 / RL - 1.0);

            xs = R0 / w / m1;
            xs1 = 1.0 / m1 / w / RL;

            if (XL == 0.0)
                c_out = xs1 * 1e12;
            else if (X1 == xs1)
                c_out = double.PositiveInfinity;
            else c_out = X1 * xs1 / (X1 - xs1) * 1e12;

            // Solves 1/L + 1/xs2 = 1/xs; equal values would divide by zero and are mapped to
            // infinity.
            if (XS == 0.0)
                l_out = xs * 1e9;
            else if (xs2 == xs)
                l_out = double.PositiveInfinity;
            else l_out = xs * xs2 / (xs2 - xs) * 1e9;

            if (c_out < 0)
                c_out = double.NaN;

            q_out = Math.Abs(m1);

            if (l_out < 0)
                l_out = double.NaN;

            return;
        }


    }
}
