/*
 * Four bar types numbered 1 to 4, so a zero value matches none.
 */
namespace Rcad.Common.Reinforcement
{
    public enum EBarType
    {
        Bar = 1,
        Stirrup = 2,
        Special = 3,
        Other = 4,
    }
}
