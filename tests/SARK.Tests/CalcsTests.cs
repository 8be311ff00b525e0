/*
 * Checks SARK_CCalcs.GetParmVal against hand-worked values for one measured point, then runs the
 * SARK_CTL_Calcs line estimates on synthetic data of a shorted and an open line. The expected
 * values are worked by hand from Z = 25 + j25 against 50 ohm. The private NelderMead fit is
 * reached through reflection and checked on loss samples made by GetTLParms.
 */
using System;
using System.Numerics;
using System.Reflection;
using Xunit;
using P = SARK_Plots.SARK_CCalcs.eMeasParam;

namespace SARK_Plots.Tests
{
    public class CalcsTests
    {
        /// <summary>
        /// Z = 25 + j25 against 50 ohm at 10 MHz: rho = -0.2 + j0.4 (|rho|² = 0.2); S21 = 0.5 at -30°.
        /// </summary>
        [Fact]
        public void EveryParameterOfOnePoint()
        {
            // ρ = (Z−50)/(Z+50) = (−25+j25)/(75+j25) = (−1250+j2500)/6250 = −0.2+j0.4.
            SARK_CCalcs.MeasData meas = new SARK_CCalcs.MeasData
            {
                cxZ = new Complex(25, 25),
                cxS21 = Complex.FromPolarCoordinates(0.5, -Math.PI / 6),
                dfTgr = 12
            };
            Complex z0 = new Complex(50, 0);
            double w = 2 * Math.PI * 10e6;
            // Rp = Xp = |Z|²/25 = 1250/25 = 50. Q = X/R = 1. Reflected power is 100·|ρ|² = 20. The
            // L and C values are scaled by 1e9 and 1e12. Return loss is 10·log10(0.2), about
            // −6.99, and the CL value is −5·log10(0.2), about 3.49.
            var expected = new (P, double)[]
            {
                (P.PARAM_RS, 25), (P.PARAM_XS, 25), (P.PARAM_RP, 50), (P.PARAM_XP, 50),
                (P.PARAM_ZS_MAG, Math.Sqrt(1250)), (P.PARAM_ZS_ANGLE, 45),
                (P.PARAM_VSWR, (1 + Math.Sqrt(0.2)) / (1 - Math.Sqrt(0.2))),
                (P.PARAM_RL_DB, 10 * Math.Log10(0.2)), (P.PARAM_CL_DB, -5 * Math.Log10(0.2)),
                (P.PARAM_RHO_MAG, Math.Sqrt(0.2)), (P.PARAM_RHO_ANGLE, 180 - Math.Atan(2) * 180 / Math.PI),
                (P.PARAM_REF_PWR, 20), (P.PARAM_Q, 1),
                (P.PARAM_CS, -1e12 / (w * 25)), (P.PARAM_LS, 1e9 * 25 / w),
                (P.PARAM_CP, -1e12 / (w * 50)), (P.PARAM_LP, 1e9 * 50 / w),
                (P.PARAM_S11_DB, 10 * Math.Log10(0.2)), (P.PARAM_S11_ANGLE, 180 - Math.Atan(2) * 180 / Math.PI),
                (P.PARAM_S21_DB, 20 * Math.Log10(0.5)), (P.PARAM_S21_ANGLE, -30), (P.PARAM_TGR, 12)
            };
            // Each parameter must agree to 1e-6 relative, with an absolute floor of 1e-6.
            foreach (var (param, value) in expected)
                Assert.True(Math.Abs(SARK_CCalcs.GetParmVal(param, meas, z0, 10e6) - value) < 1e-6 * Math.Max(1, Math.Abs(value)), param.ToString());

            // PARAM_NONE has no value and gives NaN.
            Assert.True(double.IsNaN(SARK_CCalcs.GetParmVal(P.PARAM_NONE, meas, z0, 10e6)));
            // Converts implicitly to Complex(NaN, 0).
            meas.cxZ = double.NaN;
            // With no impedance, every parameter from PARAM_RS through PARAM_NONE must come out
            // NaN.
            for (P param = P.PARAM_RS; param <= P.PARAM_NONE; param++)
                Assert.True(double.IsNaN(SARK_CCalcs.GetParmVal(param, meas, z0, 10e6)), param.ToString());
        }

        /// <summary>
        /// A shorted 10 ft line of Vf 0.66, 1 to 1001 MHz: its reflection crosses 0 or 180 degrees
        /// every quarter wave. The loss fit finds back the loss of a known RG-58-like line, and
        /// CalcDontKnow runs its whole fit on open/short data of that line.
        /// </summary>
        [Fact]
        public void TransmissionLineEstimates()
        {
            double lenFt = 10, vf = 0.66;
            Complex z0 = new Complex(50, 0);
            Complex[] sc = new Complex[1000], oc = new Complex[1000];
            for (int i = 0; i < sc.Length; i++)
            {
                // γl = α + jβl, with a fixed total loss of 0.001 neper and β built from frequency
                // (1 + i) in MHz, as in ThroughLine.
                Complex gl = new Complex(0.001, 2 * Math.PI * (1 + i) / (SARK_CTL_Calcs.SL * vf) * lenFt);
                // Shorted line Z0·tanh(γl); the open line uses coth.
                sc[i] = z0 * Complex.Tanh(gl);
                oc[i] = z0 / Complex.Tanh(gl);
            }
            // The velocity factor must come back as 0.66 within ±0.01.
            Assert.InRange(SARK_CTL_Calcs.EstimateVF(lenFt, sc, z0, 1, 1001), 0.65, 0.67);

            // The coefficient array is passed to GetTLParms as k[1], k[2], k[0] (see Loss100), so
            // the order here is not the call order.
            double[] parms = { 0.1, 0.4, 0.005 }, loss100 = new double[200];
            for (int i = 0; i < loss100.Length; i++)
                loss100[i] = Loss100(1 + i, parms);
            MethodInfo fit = typeof(SARK_CTL_Calcs).GetMethod("NelderMead", BindingFlags.Static | BindingFlags.NonPublic);
            // The start point gives zero to the first and last coefficients and loss100[199]/√201
            // to the middle one.
            double[] found = (double[])fit.Invoke(null, new object[] { new[] { 0.0, loss100[199] / Math.Sqrt(201), 0.0 }, 1, 201, 200, loss100, 50.0, vf });
            // Every 20th sample of the fitted loss must be within 1% of the loss it was fitted to.
            for (int i = 0; i < loss100.Length; i += 20)
                Assert.InRange(Loss100(1 + i, found) / loss100[i], 0.99, 1.01);

            // Only has to finish without throwing.
            SARK_CTL_Calcs.CalcDontKnow(lenFt, sc, oc, z0, vf, 1, 1001);
        }

        private static double Loss100(double freq, double[] k)
        {
            SARK_CTL_Calcs.GetTLParms(freq, 100, 50, 0.66, k[1], k[2], k[0], out Complex zo, out double vf, out double loss);
            return loss;
        }
    }
}
