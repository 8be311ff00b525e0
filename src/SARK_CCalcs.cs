using System;
using System.Numerics;

namespace SARK_Plots
{
    /// <summary>
    /// Measurement calculations: every chart value, cursor and marker readout is computed here
    /// from one measured point.
    /// </summary>
    public static class SARK_CCalcs
    {
        /// <summary>
        /// One member per entry of SARK_CDefs.m_YAxisScaleDef, in that table's order: the value is
        /// the index of that table and of the Left Y / Right Y boxes.
        /// </summary>
        public enum eMeasParam
        {
            PARAM_RS,
            PARAM_XS,
            PARAM_RP,
            PARAM_XP,
            PARAM_ZS_MAG,
            PARAM_ZS_ANGLE,
            PARAM_VSWR,
            PARAM_RL_DB,
            PARAM_CL_DB,
            PARAM_RHO_MAG,
            PARAM_RHO_ANGLE,
            PARAM_REF_PWR,
            PARAM_Q,
            PARAM_CS,
            PARAM_LS,
            PARAM_CP,
            PARAM_LP,
            PARAM_S11_DB,
            PARAM_S11_ANGLE,
            PARAM_S21_DB,
            PARAM_S21_ANGLE,
            PARAM_TGR,
            PARAM_NONE = 22
        }

        /// <summary>
        /// One measured point: impedance, S21 and group delay (ns).
        /// </summary>
        public struct MeasData
        {
            public Complex cxZ;
            public Complex cxS21;
            public double dfTgr;
        }

        /// <summary>
        /// Reflection coefficient of the impedance z against the reference z0.
        /// </summary>
        public static Complex Z2Rho(Complex z, Complex z0)
        {
            return (z - z0) / (z + z0);
        }

        /// <summary>
        /// Value of a parameter at one point, in the units of the scale table. Angles are in
        /// degrees, capacitances in pF and inductances in nH; freq is in Hz. A point not measured
        /// (NaN) gives NaN.
        /// </summary>
        public static double GetParmVal(eMeasParam param, MeasData meas, Complex cxZ0, double freq)
        {
            Complex z = meas.cxZ;
            // a point not measured holds NaN in its real part
            if (double.IsNaN(z.Real))
                return double.NaN;
            Complex rho = Z2Rho(z, cxZ0);
            double w = 2 * Math.PI * freq;
            double zMag2 = z.Magnitude * z.Magnitude;
            double xp = zMag2 / z.Imaginary;

            switch (param)
            {
                case eMeasParam.PARAM_RS:
                    return z.Real;
                case eMeasParam.PARAM_XS:
                    return z.Imaginary;
                case eMeasParam.PARAM_RP:
                    return zMag2 / z.Real;
                case eMeasParam.PARAM_XP:
                    return xp;
                case eMeasParam.PARAM_ZS_MAG:
                    return z.Magnitude;
                case eMeasParam.PARAM_ZS_ANGLE:
                    return Rad2Deg(z);
                case eMeasParam.PARAM_VSWR:
                    return (1 + rho.Magnitude) / (1 - rho.Magnitude);
                case eMeasParam.PARAM_RL_DB:
                case eMeasParam.PARAM_S11_DB:
                    return 20 * Math.Log10(rho.Magnitude);
                case eMeasParam.PARAM_CL_DB:
                    return -10 * Math.Log10(rho.Magnitude);
                case eMeasParam.PARAM_RHO_MAG:
                    return rho.Magnitude;
                case eMeasParam.PARAM_RHO_ANGLE:
                case eMeasParam.PARAM_S11_ANGLE:
                    return Rad2Deg(rho);
                case eMeasParam.PARAM_REF_PWR:
                    return 100 * rho.Magnitude * rho.Magnitude;
                case eMeasParam.PARAM_Q:
                    return Math.Abs(z.Imaginary) / z.Real;
                case eMeasParam.PARAM_CS:
                    return -1e12 / (w * z.Imaginary);
                case eMeasParam.PARAM_LS:
                    return 1e9 * z.Imaginary / w;
                case eMeasParam.PARAM_CP:
                    return -1e12 / (w * xp);
                case eMeasParam.PARAM_LP:
                    return 1e9 * xp / w;
                case eMeasParam.PARAM_S21_DB:
                    return 20 * Math.Log10(meas.cxS21.Magnitude);
                case eMeasParam.PARAM_S21_ANGLE:
                    return Rad2Deg(meas.cxS21);
                case eMeasParam.PARAM_TGR:
                    return meas.dfTgr;
                default:
                    return double.NaN;
            }
        }

        private static double Rad2Deg(Complex cx)
        {
            return cx.Phase * 180 / Math.PI;
        }
    }
}
