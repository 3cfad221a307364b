/*
 * Numbers the 28 keys of the Dim indexer on IRConcrBeamSegment. Each key crosses to COM as its
 * integer, for example I_BSD_BEAM_SECTION_DIM_B as 8, and selects one double on the segment. The
 * values run without gaps from 1 to 28, so casting each int from 1 to 28 to this enum visits every
 * named key exactly once.
 */
namespace RobotOM
{
    public enum IRConcrBeamSectionDimType
    {
        
        I_BSD_BEAM_SECTION_DIM_L = 1,
        
        I_BSD_BEAM_SECTION_DIM_H1 = 2,
        
        I_BSD_BEAM_SECTION_DIM_H2 = 3,
        
        I_BSD_BEAM_SECTION_DIM_OFFY1 = 4,
        
        I_BSD_BEAM_SECTION_DIM_OFFY2 = 5,
        
        I_BSD_BEAM_SECTION_DIM_OFFZ1 = 6,
        
        I_BSD_BEAM_SECTION_DIM_OFFZ2 = 7,
        
        I_BSD_BEAM_SECTION_DIM_B = 8,
        
        I_BSD_BEAM_SECTION_DIM_EL1 = 9,
        
        I_BSD_BEAM_SECTION_DIM_EL2 = 10,
        
        I_BSD_BEAM_SECTION_DIM_PL = 11,
        
        I_BSD_BEAM_SECTION_DIM_RL = 12,
        
        I_BSD_BEAM_SECTION_DIM_HG1 = 13,
        
        I_BSD_BEAM_SECTION_DIM_BG1 = 14,
        
        I_BSD_BEAM_SECTION_DIM_HG2 = 15,
        
        I_BSD_BEAM_SECTION_DIM_BG2 = 16,
        
        I_BSD_BEAM_SECTION_DIM_ER1 = 17,
        
        I_BSD_BEAM_SECTION_DIM_ER2 = 18,
        
        I_BSD_BEAM_SECTION_DIM_PR = 19,
        
        I_BSD_BEAM_SECTION_DIM_RR = 20,
        
        I_BSD_BEAM_SECTION_DIM_HG3 = 21,
        
        I_BSD_BEAM_SECTION_DIM_BG3 = 22,
        
        I_BSD_BEAM_SECTION_DIM_HG4 = 23,
        
        I_BSD_BEAM_SECTION_DIM_BG4 = 24,
        
        I_BSD_BEAM_SECTION_DIM_PL_CALC = 25,
        
        I_BSD_BEAM_SECTION_DIM_PR_CALC = 26,
        
        I_BSD_BEAM_SECTION_DIM_CL = 27,
        
        /// <summary>
        /// I_BSD_BEAM_SECTION_DIM_CR is the last and highest value, 28, and Enum.GetValues lists
        /// all 28 members in ascending order from 1.
        /// </summary>
        I_BSD_BEAM_SECTION_DIM_CR = 28,
    }
}
