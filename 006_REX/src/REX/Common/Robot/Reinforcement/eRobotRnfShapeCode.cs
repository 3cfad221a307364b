/*
 * Six shape codes numbered 1 to 6; zero matches none of them.
 */
namespace REX.Common.Robot.Reinforcement
{
    public enum eRobotRnfShapeCode
    {
        ISO = 1,
        ACI_2009 = 2,
        NF = 3,
        BS = 4,
        NS = 5,
        SABS = 6
    }
}
