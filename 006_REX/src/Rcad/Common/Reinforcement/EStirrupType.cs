/*
 * Four stirrup kinds numbered 1 to 4; zero is not defined.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EStirrupType
    {
        Rectangular = 1,
        Round = 2,
        FreeShape = 3,
        Spring = 4
    }
}
