/*
 * Public enum numbered from 1, so zero matches no defined code.
 */
namespace REX.Common.Robot.Reinforcement
{
    public enum eRobotRnfCode
    {
        PN = 1,
        BA = 2,
        BS = 3
    }
}
