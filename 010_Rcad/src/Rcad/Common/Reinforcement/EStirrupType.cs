/*
 * Four stirrup types numbered 1 to 4, so a zero value matches none.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EStirrupType
    {
        Rectangular = 1,
        Round = 2,
        FreeShape = 3,
        Spring = 4,
    }
}
