using System;
using System.Numerics;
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
            SARK_CCalcs.MeasData meas = new SARK_CCalcs.MeasData
            {
                cxZ = new Complex(25, 25),
                cxS21 = Complex.FromPolarCoordinates(0.5, -Math.PI / 6),
                dfTgr = 12
            };
            Complex z0 = new Complex(50, 0);
            double w = 2 * Math.PI * 10e6;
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
            foreach (var (param, value) in expected)
                Assert.True(Math.Abs(SARK_CCalcs.GetParmVal(param, meas, z0, 10e6) - value) < 1e-6 * Math.Max(1, Math.Abs(value)), param.ToString());

            Assert.True(double.IsNaN(SARK_CCalcs.GetParmVal(P.PARAM_NONE, meas, z0, 10e6)));
            meas.cxZ = double.NaN;
            for (P param = P.PARAM_RS; param <= P.PARAM_NONE; param++)
                Assert.True(double.IsNaN(SARK_CCalcs.GetParmVal(param, meas, z0, 10e6)), param.ToString());
        }
    }
}
