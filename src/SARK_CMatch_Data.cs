using System;

namespace SARK_Plots
{
    // Class for match data for program "Match Model"
    public class SARK_CMatch_Data : ICloneable
    {
        // Network types
        public enum EMATCH_NET
        {
            /// <summary>
            /// m_selected_net stores these as plain ints, so the numbers carry the selection, not
            /// the names. Keep each value fixed when adding or reordering members.
            /// </summary>
            MATCH_NONE = 0,
            MATCH_LCHP = 1,
            MATCH_CLLP = 2,
            MATCH_LCLP = 3,
            MATCH_CLHP = 4,
            MATCH_HPPI = 5,
            MATCH_LPPI = 6,
            MATCH_HPT = 7,
            MATCH_LPT = 8,
            MATCH_HP1LL = 9,
            MATCH_HP2LL = 10,
            MATCH_LP1LL = 11,
            MATCH_LP2LL = 12,
            MATCH_BP1LL = 13,
            MATCH_BP2LL = 14,
            MATCH_BP3LL = 15,
            MATCH_BP4LL = 16
        }

        // L, C, Q network structure
        public struct LCQ
        {
            public double l;
            public double c;
            public double q;
        }

        // High pass PI network structure
        public struct HI_PI
        {
            public double c;
            public double ls;
            public double ll;
        }

        // High pass T network structure
        public struct HI_T
        {
            public double l;
            public double cs;
            public double cl;
        }

        // Low pass PI network structure
        public struct LO_PI
        {
            public double l;
            public double cs;
            public double cl;
        }

        // Low pass T network structure
        public struct LO_T
        {
            public double c;
            public double ls;
            public double ll;
        }

        // Lumbed element network structure
        public struct LL
        {
            public double ls;
            public double cs;
            public double cl;
            public double ll;
        }

        /// <summary>
        /// This is an int, not EMATCH_NET, so compare it against the enum by casting. Nothing here
        /// limits it to the defined values.
        /// </summary>
        public int m_selected_net;  // Selected network type
        public double m_desired_q;   // Desired Q
        /// <summary>
        /// Each network type has its own field, so switching m_selected_net leaves the other
        /// networks' values in place.
        /// </summary>
        public LCQ m_lchp;   // L, C, Q network parameters for HPF
        public LCQ m_cllp;   // L, C, Q network parameters for CLLP
        public LCQ m_lclp;   // L, C, Q network parameters for LCLP
        public LCQ m_clhp;   // L, C, Q network parameters for CLHP
        public HI_PI m_hppi;   // High pass PI network parameters
        public LO_PI m_lppi;   // Low pass PI network parameters
        public HI_T m_hpt;   // High pass T network parameters
        public LO_T m_lpt;   // Low pass T network parameters
        public LL m_hp1ll;   // Lumped element HPF 1 network parameters
        public LL m_hp2ll;   // Lumped element HPF2 network parameters
        public LL m_lp1ll;   // Lumped element LPF1 network parameters
        public LL m_lp2ll;   // Lumped element LPF2 network parameters
        public LL m_bp1ll;   // Lumped element BPF1 network parameters
        public LL m_bp2ll;   // Lumped element BPF2 network parameters
        public LL m_bp3ll;   // Lumped element BPF3 network parameters
        public LL m_bp4ll;   // Lumped element BPF4 network parameters

        // Clone function
        public object Clone()
        {
            // Every field is an int, a double or a struct of doubles, so the shallow copy shares
            // no state with this instance. A reference-type field added later would be shared
            // between the clone and the original.
            return this.MemberwiseClone();
        }
    }
}
