/*
 * Reinforcement code and shape code lists, numbered from 1, so zero has no name.
 */
namespace REX.Common.Robot.Reinforcement
{
    public enum eRobotRnfCode
    {
        PN = 1,
        BA = 2,
        BS = 3,
    }

    public enum eRobotRnfShapeCode
    {
        ISO = 1,
        ACI_2009 = 2,
        NF = 3,
        BS = 4,
        NS = 5,
        SABS = 6,
    }
}
