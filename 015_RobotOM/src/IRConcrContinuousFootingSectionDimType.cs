/*
 * Keys for the segment's Dim indexer. After L = 1 and H1 = 2 the rest count up by one, so H2 is 3,
 * B is 4 and RR ends at 10.
 */
namespace RobotOM
{
    public enum IRConcrContinuousFootingSectionDimType : int
    {
        I_BSD_CFOOT_SECTION_DIM_L = 1,
        I_BSD_CFOOT_SECTION_DIM_H1 = 2,
        I_BSD_CFOOT_SECTION_DIM_H2,
        I_BSD_CFOOT_SECTION_DIM_B,
        I_BSD_CFOOT_SECTION_DIM_EL1,
        I_BSD_CFOOT_SECTION_DIM_ER1,
        I_BSD_CFOOT_SECTION_DIM_PL,
        I_BSD_CFOOT_SECTION_DIM_RL,
        I_BSD_CFOOT_SECTION_DIM_PR,
        I_BSD_CFOOT_SECTION_DIM_RR
    }
}
