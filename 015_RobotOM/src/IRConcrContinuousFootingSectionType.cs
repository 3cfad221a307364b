/*
 * Footing section kinds; NP is 1 and the rest follow in order, so BP is 4.
 */
namespace RobotOM
{
    public enum IRConcrContinuousFootingSectionType : int
    {
        I_CBS_CFOOT_SECTION_NP = 1,
        I_CBS_CFOOT_SECTION_LP,
        I_CBS_CFOOT_SECTION_RP,
        I_CBS_CFOOT_SECTION_BP
    }
}
