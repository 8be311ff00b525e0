/*
 * Converts a measured load impedance into the impedance seen at the input of a chosen LC matching
 * network, at one frequency. Apply reads the selected network index and its component values from
 * a SARK_CMatch_Data instance and passes them to one of the static topology methods. Each topology
 * method builds reactances from capacitance in picofarads and inductance in nanohenries. It then
 * folds the elements onto the load starting at the load end: series elements are added, and shunt
 * elements are combined as the reciprocal of summed reciprocals. No state is kept between calls.
 */
using System;
using System.Numerics;


namespace SARK_Plots
{
    /// <summary>
    /// Apply matching network to complex number. The measured value is the antenna/DUT impedance.
    /// Therefore calculations here are for antenna impedance calculated to network impedance - that means calcualtion is in reverse order of how matching network would be built.
    /// </summary>
    public static class SARK_CMatch_Apply
    {
        /// <summary>
        /// The branches test m_selected_net against each EMATCH_NET value cast to int, and the
        /// first equal value wins. An index equal to none of them falls through to the final return
        /// with z unchanged. Each branch passes its own per-network record's fields in the called
        /// method's parameter order, so reordering a method's parameters means changing its call
        /// here too.
        /// </summary>
        public static Complex Apply(Complex z, double freq, SARK_CMatch_Data match_data)
        {
            // Only the real part is tested. A NaN real part returns the point as is, while a NaN
            // only in the imaginary part still goes through the network math.
            if (System.Double.IsNaN(z.Real))
                return z;

            if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_NONE)
                return z;
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LCHP)
            {
                z = HighPass_HiLo(z, freq, match_data.m_lchp.l, match_data.m_lchp.c);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_CLHP)
            {
                z = HighPass_LoHi(z, freq, match_data.m_clhp.c, match_data.m_clhp.l);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LCLP)
            {
                z = LowPass_LoHi(z, freq, match_data.m_lclp.c, match_data.m_lclp.l);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_CLLP)
            {
                z = LowPass_HiLo(z, freq, match_data.m_cllp.c, match_data.m_cllp.l);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP4LL)
            {
                z = BandPass_LL_LoHi_2(z, freq, match_data.m_bp4ll.cs, match_data.m_bp4ll.ls, match_data.m_bp4ll.cl, match_data.m_bp4ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP3LL)
            {
                z = BandPass_LL_HiLo_2(z, freq, match_data.m_bp3ll.cs, match_data.m_bp3ll.ls, match_data.m_bp3ll.cl, match_data.m_bp3ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP2LL)
            {
                z = BandPass_LL_LoHi_1(z, freq, match_data.m_bp2ll.cs, match_data.m_bp2ll.ls, match_data.m_bp2ll.cl, match_data.m_bp2ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP1LL)
            {
                z = BandPass_LL_HiLo_1(z, freq, match_data.m_bp1ll.cs, match_data.m_bp1ll.ls, match_data.m_bp1ll.cl, match_data.m_bp1ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LP2LL)
            {
                // The LowPass_LL and HighPass_LL methods take ls before cs, unlike the band-pass
                // methods above, which take cs first. The argument lists here follow each
                // signature.
                z = LowPass_LL_LoHi(z, freq, match_data.m_lp2ll.ls, match_data.m_lp2ll.cs, match_data.m_lp2ll.cl, match_data.m_lp2ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LP1LL)
            {
                z = LowPass_LL_HiLo(z, freq, match_data.m_lp1ll.ls, match_data.m_lp1ll.cs, match_data.m_lp1ll.cl, match_data.m_lp1ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HP2LL)
            {
                z = HighPass_LL_LoHi(z, freq, match_data.m_hp2ll.ls, match_data.m_hp2ll.cs, match_data.m_hp2ll.cl, match_data.m_hp2ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HP1LL)
            {
                z = HighPass_LL_HiLo(z, freq, match_data.m_hp1ll.ls, match_data.m_hp1ll.cs, match_data.m_hp1ll.cl, match_data.m_hp1ll.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HPT)
            {
                z = HP_T(z, freq, match_data.m_hpt.l, match_data.m_hpt.cs, match_data.m_hpt.cl);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LPT)
            {
                z = LP_T(z, freq, match_data.m_lpt.c, match_data.m_lpt.ls, match_data.m_lpt.ll);
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LPPI)
            {
                z = LP_Pi(z, freq, match_data.m_lppi.l, match_data.m_lppi.cs, match_data.m_lppi.cl);          
            }
            else if (match_data.m_selected_net == (int)SARK_CMatch_Data.EMATCH_NET.MATCH_HPPI)
            {
                z = HP_Pi(z, freq, match_data.m_hppi.c, match_data.m_hppi.ls, match_data.m_hppi.ll);     
            }

            return z;
        }

        /// <summary>
        /// Low pass filter - HI-LO
        /// </summary>
        public static Complex LowPass_HiLo(Complex zLoad, double freq, double c, double l)
        {
            // Capacitor reactance is −1/(2πfC), with c scaled from pF, so freq must be in hertz
            // for the result to be in ohms. For example, 10 MHz and 100 pF give about −159.2 Ω. A
            // zero c or freq makes the divisor zero and the reactance negative infinity.
            Complex zc = new Complex(0, -1 / (2 * Math.PI * freq * c * 1E-12));
            // Inductor reactance is 2πfL, with l scaled from nH. For example, 10 MHz and 1000 nH
            // give about +62.8 Ω.
            Complex zl = new Complex(0, 2 * Math.PI * freq * l * 1E-9);
            // The series L sits next to the load, and the shunt C is placed across that sum at the
            // input. Example: zLoad 50 Ω, zl j50 and zc −j100 give 1/(50+j50) = 0.01−j0.01; adding
            // 1/zc = j0.01 leaves 0.01, so the input sees 100 Ω.
            Complex z = 1/(1/zc + 1/(zl + zLoad));
            return z;
        }

        /// <summary>
        /// Low pass filter - LO-HI
        /// </summary>
        public static Complex LowPass_LoHi(Complex zLoad, double freq, double c, double l)
        {
            Complex zc = new Complex(0, -1 / (2 * Math.PI * freq * c * 1E-12));
            Complex zl = new Complex(0, 2 * Math.PI * freq * l * 1E-9);

            // The shunt C is across the load itself and the series L is added at the input.
            // Example: zLoad 100 Ω with zc −j100 gives a parallel value of 50−j50, and zl j50
            // cancels the reactive part, leaving 50 Ω.
            Complex z = 1 / ((1 / zc + 1 / zLoad)) + zl;
            return z;

        }


        /// <summary>
        /// High pass filter - LO-HI
        /// </summary>
        public static Complex HighPass_LoHi(Complex zLoad, double freq, double c, double l)
        {
            Complex zc = new Complex(0, -1 / (2 * Math.PI * freq * c * 1E-12));
            Complex zl = new Complex(0, 2 * Math.PI * freq * l * 1E-9);
            // This is the same fold as LowPass_LoHi with the element types swapped: the shunt L is
            // across the load and the series C is at the input.
            Complex z = 1 / ((1 / zl + 1 / zLoad)) + zc;
            return z;
        }

        /// <summary>
        /// Pi section: ll shunts the load, c is added in series, and ls shunts the result at the
        /// input. Elements suffixed l are combined with the load first and those suffixed s are
        /// applied last, and this pattern holds in all the three- and four-element methods below.
        /// </summary>
        public static Complex HP_Pi(Complex zLoad, double freq, double c, double ls, double ll)
        {
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex Zc = new Complex(0, -1 / (2 * Math.PI * freq * c * 1E-12));

            Complex Zx = 1/ ((1 / zll + 1 / zLoad)) + Zc;

            Complex z = 1 / (1 / zls + 1 / Zx);

            return z;
        }

        /// <summary>
        /// Capacitor form of HP_Pi: cl across the load, l in series, cs across the input.
        /// </summary>
        public static Complex LP_Pi(Complex zLoad, double freq, double l, double cs, double cl)
        {
            Complex ZSerial = new Complex(0, 2 * Math.PI * freq * l * 1E-9);
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));

            Complex Zx = 1 / ((1 / zcl + 1 / zLoad)) + ZSerial;

            Complex z = 1 / (1 / zcs + 1 / Zx);

            return z;
        }

        /// <summary>
        /// T section folded from the load: ll in series with the load, c shunted across that sum,
        /// ls added in series at the input.
        /// </summary>
        public static Complex LP_T(Complex zLoad, double freq, double c, double ls, double ll)
        {
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex Zc = new Complex(0, -1 / (2 * Math.PI * freq * c * 1E-12));

            Complex Zx = 1 / ((1 / Zc + 1 / (zLoad + zll))) + zls;

            return Zx;           
        }

        /// <summary>
        /// Capacitor T: cl in series with the load, l shunted across, cs in series at the input.
        /// </summary>
        public static Complex HP_T(Complex zLoad, double freq, double l, double cs, double cl)
        {
            Complex zl = new Complex(0, 2 * Math.PI * freq * l * 1E-9);
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));

            Complex zx = 1 / (1 / zl + 1 / (zLoad + zcl)) + zcs;

            return zx;
        }

        /// <summary>
        /// Two cascaded L-sections: cl in series at the load, ll shunt, cs series, then ls shunt at
        /// the input. zx is the impedance at the joint between the two sections.
        /// </summary>
        public static Complex HighPass_LL_HiLo(Complex zLoad, double freq, double ls, double cs, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);

            Complex zx = 1/(1/zll + 1/(zLoad+zcl)) + zcs;

            Complex z = 1 / (1 / zx + 1 / zls);
            return z;
        }


        /// <summary>
        /// Same four element kinds, but starting with a shunt: ll across the load, cl series, ls
        /// shunt, cs series at the input.
        /// </summary>
        public static Complex HighPass_LL_LoHi(Complex zLoad, double freq, double ls, double cs, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx= 1 / (1 / zLoad + 1 / zll) + zcl;
            Complex z = 1 / (1 / zx + 1 / zls)+zcs;        
            return z;
        }
        
        /// <summary>
        /// Inductor/capacitor mirror of HighPass_LL_HiLo: ll series at the load, cl shunt, ls
        /// series, cs shunt at the input.
        /// </summary>
        public static Complex LowPass_LL_HiLo(Complex zLoad, double freq, double ls, double cs, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx = 1 / (1 / zcl + 1 / (zLoad + zll)) + zls;
            Complex z = 1 / (1 / zx + 1 / zcs);
            return z;
        }

        /// <summary>
        /// Shunt-first low-pass cascade: cl across the load, ll series, cs shunt, ls series at the
        /// input.
        /// </summary>
        public static Complex LowPass_LL_LoHi(Complex zLoad, double freq, double ls, double cs, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx = 1 / (1 / zLoad + 1 / zcl) + zll;
            Complex z = 1 / (1 / zx + 1 / zcs)+ zls;
            return z;

        }

        /// <summary>
        /// Mixes section types: the load side is series ll then shunt cl, and the input side is
        /// series cs then shunt ls. A low-pass L-section thus feeds a high-pass one.
        /// </summary>
        public static Complex BandPass_LL_HiLo_1(Complex zLoad, double freq, double cs, double ls, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx = zcs + 1 / (1 / zcl + 1 / (zll + zLoad));
            Complex z = 1 / (1 / zx + 1 / zls);
            return z;
        }

        /// <summary>
        /// Shunt ll across the load, series cl, shunt cs, series ls at the input. The load-side
        /// pair is high-pass and the input-side pair low-pass.
        /// </summary>
        public static Complex BandPass_LL_LoHi_1(Complex zLoad, double freq, double cs, double ls, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx = zcl + 1 / (1 / zLoad + 1 / zll);
            Complex z = zls + 1 / (1 / zx + 1 / zcs);
            return z;
        }

        /// <summary>
        /// Series cl at the load, shunt ll, series ls, shunt cs at the input. zx + zls is formed
        /// before the final parallel step.
        /// </summary>
        public static Complex BandPass_LL_HiLo_2(Complex zLoad, double freq, double cs, double ls, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx = 1 / (1 / (zLoad + zcl) + 1 / zll);
            Complex z = 1 / (1 / (zx + zls) + 1 / zcs);
            return z;
        }

        /// <summary>
        /// Shunt cl across the load, series ll, shunt ls, series cs at the input.
        /// </summary>
        public static Complex BandPass_LL_LoHi_2(Complex zLoad, double freq, double cs, double ls, double cl, double ll)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zcl = new Complex(0, -1 / (2 * Math.PI * freq * cl * 1E-12));
            Complex zls = new Complex(0, 2 * Math.PI * freq * ls * 1E-9);
            Complex zll = new Complex(0, 2 * Math.PI * freq * ll * 1E-9);
            Complex zx = 1 / (1 / zcl + 1 / zLoad) + zll;
            Complex z = 1 / (1 / zx + 1 / zls) + zcs;
            return z;
        }

        /// <summary>
        /// High pass filter - HI-LO
        /// </summary>
        public static Complex HighPass_HiLo(Complex zLoad, double freq, double lp, double cs)
        {
            Complex zcs = new Complex(0, -1 / (2 * Math.PI * freq * cs * 1E-12));
            Complex zlp = new Complex(0, 2 * Math.PI * freq * lp * 1E-9);
            // The series cs sits next to the load and lp is shunted across it at the input. The
            // parameters are taken as lp then cs, which is how Apply passes the LCHP record's l
            // and c fields.
            Complex z = 1 / (1 / (zcs + zLoad) + 1 / zlp);

            return z;
        }







    }
}
